/*
 * Exposes the Windows Media Format function that creates a profile manager, returning its HRESULT
 * and the manager interface.
 */
using System;
using System.Runtime.InteropServices;

namespace MonitoringCameras.ThirdParties
{
	/// <summary>
	/// Windows Media Format entry points.
	/// </summary>
	public static class NativeMethods
	{
		[DllImport("WMVCore.dll", EntryPoint = "WMCreateProfileManager")]
		public static extern int WMCreateProfileManager([Out, MarshalAs(UnmanagedType.Interface)] out IWMProfileManager ppProfileManager);
	}
}

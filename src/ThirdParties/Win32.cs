using System;
using System.Runtime.InteropServices;

namespace MonitoringCameras.ThirdParties
{
	/// <summary>
	/// Native helpers. memcpy takes raw 32-bit addresses, as WebCamStream.BufferCB hands them.
	/// </summary>
	public static class Win32
	{
		[DllImport("msvcrt.dll", EntryPoint = "memcpy", CallingConvention = CallingConvention.Cdecl)]
		public static extern int memcpy(int dest, int src, int count);
	}
}

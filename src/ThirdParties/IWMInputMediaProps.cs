/*
 * Interop declaration of input media properties, adding connection and group names to
 * IWMMediaProps.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace MonitoringCameras.ThirdParties
{
	[ComImport, Guid("96406BD5-2B2B-11d3-B36B-00C04F6108FF"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	interface IWMInputMediaProps : IWMMediaProps
	{
		/// <summary>
		/// Base methods are redeclared with new, in base order, so the COM vtable lists them before
		/// the added ones.
		/// </summary>
		new void GetType(out Guid pguidType);
		new void GetMediaType([Out] IntPtr pType, [In, Out] ref uint pcbType);
		new void SetMediaType([In]WmMediaType pType);
		void GetConnectionName([MarshalAs(UnmanagedType.LPWStr),Out]StringBuilder pwszName, [In,Out]ref int pcchName);
		void GetGroupName([MarshalAs(UnmanagedType.LPWStr),Out] StringBuilder pwszName, [In, Out] ref int pcchName);
	}
}

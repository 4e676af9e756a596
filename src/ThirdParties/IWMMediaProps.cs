/*
 * Interop declaration for reading and setting a stream's media type; GetMediaType fills a caller
 * buffer sized by pcbType.
 */
using System;
using System.Runtime.InteropServices;

namespace MonitoringCameras.ThirdParties
{
	[ComImport, Guid("96406BCE-2B2B-11d3-B36B-00C04F6108FF"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	interface IWMMediaProps
	{
		void GetType(out Guid pguidType);
		void GetMediaType([Out] IntPtr pType, [In, Out]ref uint pcbType);
		void SetMediaType([In] WmMediaType pType);
	}
}

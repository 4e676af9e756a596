/*
 * Interop declarations for Windows Media codec enumeration and sample buffers.
 */
using System;
using System.Runtime.InteropServices;

namespace MonitoringCameras.ThirdParties
{
	/// <summary>
	/// Each method returns an HRESULT; lengths are byte counts.
	/// </summary>
	[ComImport, Guid("E1CD3524-03D7-11d2-9EED-006097D2D7CF"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface INSSBuffer
	{
		[PreserveSig]
		int GetLength(out uint length);

		[PreserveSig]
		int SetLength([In] uint length);

		[PreserveSig]
		int GetMaxLength(out uint length);

		[PreserveSig]
		int GetBuffer(out IntPtr buffer);

		[PreserveSig]
		int GetBufferAndLength(out IntPtr buffer, out uint length);
	}

	[ComImport, Guid("A970F41E-34DE-4a98-B3BA-E4B3CA7528F0"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	interface IWMCodecInfo
	{
		/// <summary>
		/// Without PreserveSig, a failing HRESULT is thrown as an exception; guidType selects the
		/// media type, and indices run below the counts returned.
		/// </summary>
		void GetCodecInfoCount([In] ref Guid guidType, out uint pcCodecs);
		void GetCodecFormatCount([In] ref Guid guidType,[In] uint dwCodecIndex, out uint pcFormat);
		void GetCodecFormat([In] ref Guid guidType, [In] uint dwCodecIndex, [In] uint dwFormatIndex,[MarshalAs(UnmanagedType.Interface)]out IWMStreamConfig ppIStreamConfig);
	}
}

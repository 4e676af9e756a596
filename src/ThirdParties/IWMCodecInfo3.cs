/*
 * Interop declaration of the codec-info interface that adds codec names, format descriptions, and
 * access to properties and enumeration settings by codec and format index.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace MonitoringCameras.ThirdParties
{
	/// <summary>
	/// The type does not inherit here, so the base-interface methods are declared first and in
	/// order to keep the COM vtable layout; reordering them shifts every call.
	/// </summary>
	[ComImport, Guid("7e51f487-4d93-4f98-8ab4-27d0565adc51"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	interface IWMCodecInfo3
	{
		void GetCodecInfoCount([In] ref Guid guidType, out uint pcCodecs);
		void GetCodecFormatCount([In] ref Guid guidType, [In] uint dwCodecIndex, out uint pcFormat);
		void GetCodecFormat([In] ref Guid guidType, [In] uint dwCodecIndex, [In] uint dwFormatIndex, [Out] out IWMStreamConfig ppIStreamConfig);
		/// <summary>
		/// The callee writes the name into the buffer, which carries pcchName characters.
		/// </summary>
		void GetCodecName([In] ref Guid guidType, [In] uint dwCodecIndex, [MarshalAs(UnmanagedType.LPWStr), Out] StringBuilder wszName, [In, Out] ref uint pcchName);
		void GetCodecFormatDesc([In] ref Guid guidType, [In] uint dwCodecIndex, [In] uint dwFormatIndex, [Out] out IWMStreamConfig ppIStreamConfig, [MarshalAs(UnmanagedType.LPWStr), Out] StringBuilder wszDesc, [In, Out] ref uint pcchName);
		/// <summary>
		/// pType tells how to read the bytes placed in pValue; pdwSize is passed in and updated by
		/// the callee.
		/// </summary>
		void GetCodecFormatProp([In] ref Guid guidType, [In] uint dwCodecIndex, [In] uint dwFormatIndex, [In, MarshalAs(UnmanagedType.LPWStr)] string pszName, out AttrDataType pType, [Out, MarshalAs(UnmanagedType.LPArray)] byte[] pValue, [In, Out] ref uint pdwSize);
		void GetCodecProp([In] ref Guid guidType, [In] uint dwCodecIndex, [In, MarshalAs(UnmanagedType.LPWStr)] string pszName, out AttrDataType pType, [Out, MarshalAs(UnmanagedType.LPArray)] byte[] pValue, [In, Out] ref uint pdwSize);
		/// <summary>
		/// Unlike the other methods, this one returns its HRESULT instead of throwing on failure.
		/// </summary>
		[PreserveSig]
		int SetCodecEnumerationSetting([In] ref Guid guidType, [In] uint dwCodecIndex, [In, MarshalAs(UnmanagedType.LPWStr)] string pszName, [In] AttrDataType Type, [In, MarshalAs(UnmanagedType.LPArray)] byte[] pValue, [In] uint dwSize);
		void GetCodecEnumerationSetting([In] ref Guid guidType, [In] uint dwCodecIndex, [In, MarshalAs(UnmanagedType.LPWStr)] string pszName, out AttrDataType Type, [Out, MarshalAs(UnmanagedType.LPArray)] byte[] pValue, [In, Out] ref uint dwSize);
	}
}

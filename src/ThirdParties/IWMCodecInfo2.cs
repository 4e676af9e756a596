using System;
using System.Runtime.InteropServices;

namespace MonitoringCameras.ThirdParties
{
	[ComImport, Guid("AA65E273-B686-4056-91EC-DD768D4DF710"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	interface IWMCodecInfo2 : IWMCodecInfo
	{
		/// <summary>
		/// Fills the name buffer; pcchName carries its size in and the required length out.
		/// </summary>
		uint GetCodecName([In] ref Guid guidType, [In] uint dwCodecIndex,[MarshalAs(UnmanagedType.LPArray)][Out] char[] wszName,[In, Out] ref uint pcchName);
	}
}

using System;
using System.Runtime.InteropServices;

namespace MonitoringCameras.ThirdParties
{
	[ComImport, Guid("AA65E273-B686-4056-91EC-DD768D4DF710"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	interface IWMCodecInfo2 : IWMCodecInfo
	{
		// COM does not see the base interface here, so its methods are declared again in vtable order.
		new void GetCodecInfoCount([In] ref Guid guidType, out uint pcCodecs);
		new void GetCodecFormatCount([In] ref Guid guidType,[In] uint dwCodecIndex, out uint pcFormat);
		new void GetCodecFormat([In] ref Guid guidType, [In] uint dwCodecIndex, [In] uint dwFormatIndex,[MarshalAs(UnmanagedType.Interface)]out IWMStreamConfig ppIStreamConfig);
		/// <summary>
		/// Fills the name buffer; pcchName carries its size in and the required length out.
		/// </summary>
		void GetCodecName([In] ref Guid guidType, [In] uint dwCodecIndex,[MarshalAs(UnmanagedType.LPArray)][Out] char[] wszName,[In, Out] ref uint pcchName);
	}
}

using System;
using System.Runtime.InteropServices;

namespace MonitoringCameras.ThirdParties
{
	/// <summary>
	/// Creates and loads Windows Media profiles. The slots are declared in vtable order up to
	/// LoadProfileByData, the last one the program calls.
	/// </summary>
	[ComImport, Guid("D16679F2-6CA0-472D-8D31-2F5D55AEE155"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IWMProfileManager
	{
		[PreserveSig]
		int CreateEmptyProfile([In] int dwVersion, [Out, MarshalAs(UnmanagedType.Interface)] out IWMProfile ppProfile);
		[PreserveSig]
		int LoadProfileByID([In] ref Guid guidProfile, [Out, MarshalAs(UnmanagedType.Interface)] out IWMProfile ppProfile);
		[PreserveSig]
		int LoadProfileByData([In, MarshalAs(UnmanagedType.LPWStr)] string pwszProfile, [Out, MarshalAs(UnmanagedType.Interface)] out IWMProfile ppProfile);
	}

	/// <summary>
	/// A Windows Media profile; the program only hands it to IConfigAsfWriter.
	/// </summary>
	[ComImport, Guid("96406BDB-2B2B-11D3-B36B-00C04F6108FF"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IWMProfile
	{
	}

	/// <summary>
	/// One stream of a profile, as IWMCodecInfo returns it.
	/// </summary>
	[ComImport, Guid("96406BDC-2B2B-11D3-B36B-00C04F6108FF"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IWMStreamConfig
	{
	}

	/// <summary>
	/// WM_MEDIA_TYPE, passed by reference.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class WmMediaType
	{
		public Guid majortype;
		public Guid subtype;
		[MarshalAs(UnmanagedType.Bool)]
		public bool bFixedSizeSamples;
		[MarshalAs(UnmanagedType.Bool)]
		public bool bTemporalCompression;
		public uint lSampleSize;
		public Guid formattype;
		public IntPtr pUnk;
		public uint cbFormat;
		public IntPtr pbFormat;
	}
}

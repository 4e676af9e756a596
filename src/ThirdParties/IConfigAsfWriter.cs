/*
 * COM interop view of the ASF writer filter's configuration interface, reached by casting the
 * writer created in WebCamStream.ConfigAsf. Every method returns its HRESULT, so failures surface
 * only if the caller checks that value.
 */
using System;
using System.Runtime.InteropServices;

namespace MonitoringCameras.ThirdParties
{
	[Guid("45086030-F7E4-486a-B504-826BB5792A3B"),
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IConfigAsfWriter
	{
		[PreserveSig]
		Int32 ConfigureFilterUsingProfileId([In] Int32 dwProfileId);
		[PreserveSig]
		Int32 GetCurrentProfileId(out Int32 pdwProfileId);
		[PreserveSig]
		Int32 ConfigureFilterUsingProfileGuid([In, MarshalAs(UnmanagedType.LPStruct)] Guid guidProfile);
		[PreserveSig]
		Int32 GetCurrentProfileGuid(out Guid pProfileGuid);
		[PreserveSig]
		Int32 ConfigureFilterUsingProfile([In] IWMProfile pProfile);
		[PreserveSig]
		Int32 GetCurrentProfile(out IWMProfile ppProfile);
		[PreserveSig]
		Int32 SetIndexMode([In, MarshalAs(UnmanagedType.Bool)] bool bIndexFile);
		[PreserveSig]
		Int32 GetIndexMode([MarshalAs(UnmanagedType.Bool)] out bool pbIndexFile);
	}
}

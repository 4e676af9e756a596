/*
 * Type tags for codec attribute values, used by IWMCodecInfo3 calls.
 */
namespace MonitoringCameras.ThirdParties
{
	public enum AttrDataType : int
	{
		DWORD = 0,
		STRING = 1,
		BINARY = 2,
		BOOL = 3,
		QWORD = 4,
		WORD = 5,
		GUID = 6
	}
}

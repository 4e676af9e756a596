// Stand-in for DirectShowLib (not served here; DirectShow and COM do not exist on this host):
// the declarations that WebCamStream, DsHelp and GestionnaireOptions use. GetDevicesOfCat finds
// no device, so the webcam path is followed through the code, not run.
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace DirectShowLib
{
    public class DsDevice : IDisposable
    {
        public string Name { get; private set; }
        public IMoniker Mon { get; private set; }

        /// <summary>There is no DirectShow device enumerator on this host: no device is found.</summary>
        public static DsDevice[] GetDevicesOfCat(Guid a_Category)
        {
            return new DsDevice[0];
        }

        public void Dispose()
        {
            // DirectShowLib releases the COM moniker in Dispose; this stub only drops the
            // reference. Name is never set here, so it stays null.
            Mon = null;
        }
    }

    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    public static class MediaType
    {
        public static readonly Guid Video = new Guid("73646976-0000-0010-8000-00AA00389B71");
    }

    public static class MediaSubType
    {
        public static readonly Guid RGB24 = new Guid("E436EB7D-524F-11CE-9F53-0020AF0BA770");
        public static readonly Guid Asf = new Guid("3DB80F90-9412-11D1-ADED-0000F8754B99");
    }

    public static class FormatType
    {
        public static readonly Guid VideoInfo = new Guid("05589F80-C356-11CE-BF01-00AA0055595A");
    }

    public static class PinCategory
    {
        public static readonly Guid Capture = new Guid("FB6C4281-0353-11D1-905F-0000C0CC16BA");
    }

    public class DsGuid
    {
        private Guid m_Guid;

        public DsGuid(Guid a_Guid)
        {
            m_Guid = a_Guid;
        }

        public static implicit operator DsGuid(Guid a_Guid)
        {
            return new DsGuid(a_Guid);
        }

        public static implicit operator Guid(DsGuid a_Guid)
        {
            return a_Guid.m_Guid;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public class AMMediaType
    {
        public Guid majorType;
        public Guid subType;
        public bool fixedSizeSamples;
        public bool temporalCompression;
        public int sampleSize;
        public Guid formatType;
        public IntPtr unkPtr;
        public int formatSize;
        public IntPtr formatPtr;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct BitmapInfoHeader
    {
        public int Size;
        public int Width;
        public int Height;
        public short Planes;
        public short BitCount;
        public int Compression;
        public int ImageSize;
        public int XPelsPerMeter;
        public int YPelsPerMeter;
        public int ClrUsed;
        public int ClrImportant;
    }

    [StructLayout(LayoutKind.Sequential)]
    public class VideoInfoHeader
    {
        public DsRect SrcRect;
        public DsRect TargetRect;
        public int BitRate;
        public int BitErrorRate;
        public long AvgTimePerFrame;
        public BitmapInfoHeader BmiHeader;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct DsRect
    {
        public int Left, Top, Right, Bottom;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct FilterInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string achName;
        public IFilterGraph pGraph;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct DsCAUUID
    {
        public int cElems;
        public IntPtr pElems;
    }

    public enum OABool
    {
        False = 0,
        True = -1
    }

    public enum PinConnectedStatus
    {
        Unconnected,
        Connected
    }

    public enum VfwCompressDialogs
    {
        Config = 0x01,
        About = 0x02,
        QueryConfig = 0x04,
        QueryAbout = 0x08
    }

    public interface IMediaSample { }

    public interface IPin { }

    public interface IFileSinkFilter { }

    public interface IBaseFilter
    {
        int QueryFilterInfo(out FilterInfo pInfo);
    }

    public interface IFilterGraph
    {
        int AddFilter(IBaseFilter pFilter, string pName);
    }

    public interface IGraphBuilder : IFilterGraph { }

    public interface IFilterGraph2 : IGraphBuilder
    {
        int ConnectDirect(IPin ppinOut, IPin ppinIn, AMMediaType pmt);
    }

    public interface IMediaControl
    {
        int Run();
        int Stop();
        int StopWhenReady();
    }

    public interface IVideoWindow
    {
        int put_Visible(OABool Visible);
        int put_Owner(IntPtr Owner);
    }

    public interface IMediaEventEx
    {
        int SetNotifyWindow(IntPtr hwnd, int lMsg, IntPtr lInstanceData);
    }

    public interface ISampleGrabberCB
    {
        int SampleCB(double SampleTime, IMediaSample pSample);
        int BufferCB(double SampleTime, IntPtr pBuffer, int BufferLen);
    }

    public interface ISampleGrabber
    {
        int SetMediaType(AMMediaType pType);
        int GetConnectedMediaType(AMMediaType pType);
        int SetCallback(ISampleGrabberCB pCallback, int WhichMethodToCallback);
    }

    public interface ICaptureGraphBuilder2
    {
        int SetFiltergraph(IGraphBuilder pfg);
        int SetOutputFileName(DsGuid pType, string lpstrFile, out IBaseFilter ppbf, out IFileSinkFilter ppSink);
        int FindInterface(DsGuid pCategory, DsGuid pType, IBaseFilter pbf, Guid riid, out object ppint);
    }

    public interface IAMStreamConfig
    {
        int SetFormat(AMMediaType pmt);
        int GetFormat(out AMMediaType pmt);
        int GetNumberOfCapabilities(out int piCount, out int piSize);
        int GetStreamCaps(int iIndex, out AMMediaType ppmt, IntPtr pSCC);
    }

    public interface ISpecifyPropertyPages
    {
        int GetPages(out DsCAUUID pPages);
    }

    public interface IAMVfwCompressDialogs
    {
        int ShowDialog(VfwCompressDialogs iDialog, IntPtr hwnd);
    }

    /// <summary>The COM classes: on this host nothing implements their interfaces.</summary>
    public class FilterGraph { }

    public class CaptureGraphBuilder2 { }

    public class SampleGrabber { }

    public class DsROTEntry : IDisposable
    {
        /// <summary>
        /// An empty body here. DirectShowLib's DsROTEntry registers a filter graph in the Running
        /// Object Table when built and revokes that entry on Dispose; this one has no graph and
        /// revokes nothing.
        /// </summary>
        public void Dispose() { }
    }

    public static class DsError
    {
        public static void ThrowExceptionForHR(int hr)
        {
            if (hr < 0)
            {
                Marshal.ThrowExceptionForHR(hr);
            }
        }

        public static string GetErrorText(int hr)
        {
            // DirectShowLib asks DirectShow for a message text for the code. This stub gives only
            // the hex value for a failure code and null for any other code.
            return hr < 0 ? "HRESULT 0x" + hr.ToString("X8") : null;
        }
    }

    public static class DsFindPin
    {
        /// <summary>No filter exposes pins on this host.</summary>
        public static IPin ByConnectionStatus(IBaseFilter vSource, PinConnectedStatus vStat, int iIndex)
        {
            // DirectShowLib walks the filter's pins and returns the iIndex-th pin with the given
            // connection status; here the result is always null.
            return null;
        }
    }

    public static class DsUtils
    {
        public static void FreeAMMediaType(AMMediaType mt)
        {
            if (mt.formatPtr != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(mt.formatPtr);
                mt.formatPtr = IntPtr.Zero;
            }
        }
    }
}

/*
 * Drives one DirectShow webcam by building a filter graph from the device moniker and connecting
 * its capture pin straight to a sample grabber in 24-bit RGB. Each grabbed buffer becomes a Bitmap
 * passed to AddImage. Start builds and runs the graph, choosing the largest 24-bit capture
 * capability that fits the current width and height, then reading back the size actually
 * negotiated. The graph objects live in fields shared by the capture, dialog, preview and teardown
 * code, so those paths need CaptureVideo to have run and Close not yet. Device property pages and
 * a capture-pin format dialog are also offered.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using DirectShowLib;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using MonitoringCameras.ThirdParties;

namespace MonitoringCameras.Modele
{
	public class WebCamStream : BaseStream, ISampleGrabberCB
	{
		/// <summary>
		/// Message id WM_APP + 1; CloseInterfaces passes it while detaching the graph's notify
		/// window.
		/// </summary>
		public const int WM_GRAPHNOTIFY = 0x8000 + 1;
		private delegate void UCShowTunerPinDialog();

		/// <summary>
		/// Shows the OLE property-sheet frame for the given objects and page CLSIDs;
		/// DisplayPropertyPage passes the device filter and the page list from
		/// ISpecifyPropertyPages, then checks the returned HRESULT.
		/// </summary>
		[DllImport("oleaut32.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
		public static extern int OleCreatePropertyFrame(IntPtr hwndOwner, int x, int y,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszCaption, int cObjects,
			[MarshalAs(UnmanagedType.Interface)]
			ref object ppUnk, int cPages, IntPtr lpPageClsID, int lcid, int dwReserved, IntPtr lpvReserved);

		private DsDevice         m_WebCamDevice   = null;
		/// <summary>
		/// Requested format: RGB24 video from the constructor, replaced by SetConfigParms with the
		/// chosen capability; it is also the grabber's media type and the type ConnectDirect uses.
		/// </summary>
		private AMMediaType      m_MediaType		  = null;
		/// <summary>
		/// The graph objects are created by GetInterfaces and CaptureVideo, then released and
		/// nulled by CloseInterfaces; videoWindow, mediaControl and mediaEventEx are all casts of
		/// the one graphBuilder object.
		/// </summary>
		private IVideoWindow     videoWindow      = null;
		private IMediaControl    mediaControl     = null;
		private IMediaEventEx    mediaEventEx     = null;
		private IFilterGraph2    graphBuilder     = null;
		public  IBaseFilter      sourceFilter     = null;
		private IFileSinkFilter  pSink		      = null;
		private IBaseFilter      asfWriter        = null;
		private ISampleGrabber   sampGrabber	  = null;
		public ICaptureGraphBuilder2 captureGraphBuilder = null;
		private PlayState		 currentState;
		/// <summary>
		/// Starts true, so a Close before any capture still runs teardown; CloseInterfaces clears
		/// it so that later calls do nothing until CaptureVideo sets it again.
		/// </summary>
		private bool			 m_bNeedToCloseInterface	= true;
		private DsROTEntry		 rot			  = null;
		/// <summary>
		/// Bytes per row as reported by the grabber, e.g. 640 pixels at 24 bits give 1920.
		/// </summary>
		private int				m_stride;


		/// <summary>
		///		Initializes a new instance of WebCamStream
		/// </summary>
		/// <param name="a_WebCamDevice">WebCam Device</param>
		public WebCamStream(DsDevice a_WebCamDevice)
			{
				// Init member value 
				m_WebCamDevice = a_WebCamDevice;
				m_MediaType = new AMMediaType();
				m_MediaType.majorType = MediaType.Video;
				m_MediaType.subType = MediaSubType.RGB24;
				m_MediaType.formatType = FormatType.VideoInfo;
					
			}
		/// <summary>
		/// Finalizer releases the device object when the stream is collected.
		/// </summary>
		~WebCamStream()
		{
			m_WebCamDevice.Dispose();
		}
		/// <summary>
		/// Return the Webcam name
		/// </summary>
		public override string GetName()
		{
			return m_WebCamDevice.Name;
		}

    public override string GetCamType()
    {
      return "WebCam";
    }

		/// <summary>
		/// Return the WebCamDevice
		/// </summary>
		/// <returns>WebCam Device</returns>
		public DsDevice GetWebCamDevice()
		{
			return m_WebCamDevice;
		}

		/// <summary>
		/// Return the Media Type to use
		/// </summary>
		/// <returns>Media Type</returns>
		public AMMediaType GetMediaType ()
		{
			return m_MediaType;
		}

		/// <summary>
		/// Change the Media Type to use
		/// </summary>
		/// <param name="a_Val">Media Type</param>
		public void SetMediaType (AMMediaType a_Val)
		{
			m_MediaType = a_Val;
		}

      
		/// <summary>
		///		Display the PropertyPage of the Device
		/// </summary>
		/// <param name="a_Handle">Owner form</param>
		public void DisplayPropertyPage(IntPtr a_Handle)
		{
			// Get the selected device
			IBaseFilter		  lDevice = FindCaptureDevice();
			if(lDevice == null)
				MessageBox.Show("Properties are not available");

			// Get the ISpecifyPropertyPages for the selected device
			ISpecifyPropertyPages	pProp = lDevice as ISpecifyPropertyPages;

			// Two paths follow: a filter exposing ISpecifyPropertyPages gets an OLE property
			// frame; otherwise the VFW configuration dialog is tried, and if that interface is
			// absent too, nothing is shown.
			int hr = 0;
			// If the device has no property pages, it may be a VFW device.
			// Let's show it's VFW property pages
			if (pProp == null )
			{
				// Invoke the filter's vfw property page
        IAMVfwCompressDialogs pDialog = lDevice as IAMVfwCompressDialogs;
        if(pDialog != null)
        {
			  hr = pDialog.ShowDialog(VfwCompressDialogs.Config, IntPtr.Zero);
			  DsError.ThrowExceptionForHR(hr);
        }
				if (lDevice != null)
					Marshal.ReleaseComObject(lDevice);
				return;
			}

			// Get the name of the filter from the FilterInfo struct
			FilterInfo FilterInfo;

			// QueryFilterInfo adds a reference to pGraph, which is released below when it is
			// non-null.
			hr = lDevice.QueryFilterInfo(out FilterInfo);
			DsError.ThrowExceptionForHR(hr);

			// Get the propertypages from the property bag
			DsCAUUID caGUID;

			hr = pProp.GetPages (out caGUID);
			DsError.ThrowExceptionForHR(hr);

			// Create and display the OlePropertyFrame
			object oDevice = lDevice;
			// cElems and pElems list the page CLSIDs; pElems is COM task memory and is freed right
			// after.
			hr = OleCreatePropertyFrame(a_Handle, 0, 0, FilterInfo.achName, 1, ref oDevice, caGUID.cElems, caGUID.pElems, 0, 0, IntPtr.Zero);

			// Release COM objects
			Marshal.FreeCoTaskMem(caGUID.pElems);
			Marshal.ReleaseComObject (pProp);
			if (FilterInfo.pGraph != null)
				Marshal.ReleaseComObject(FilterInfo.pGraph);
			// A failed frame is reported once everything above is released.
			DsError.ThrowExceptionForHR(hr);
    }

		/// <summary>
		/// Binds the device moniker to a new IBaseFilter on each call; any exception yields null,
		/// and the caller holds the returned reference.
		/// </summary>
		public IBaseFilter FindCaptureDevice()
		{
			object source = null;

			// Bind the Webcam moniker to a filter
		  try
			{
				DsDevice dev = this.GetWebCamDevice();

				Guid filterId = typeof(IBaseFilter).GUID;
				dev.Mon.BindToObject(null, null, ref filterId, out source);
			}
			catch
			{
				source = null;
			}
			return (IBaseFilter) source;
		}

		public void ShowTunerPinDialog()
    {
      // BeginInvoke posts the dialog to the control's UI thread and returns at once.
      GetWebCamUC().BeginInvoke(new UCShowTunerPinDialog(ShowTunerPinDialogNow));

    }
    
    private void ShowTunerPinDialogNow()
    {
      //We need to stop the graph.
      int hr = mediaControl.Stop();
      DsError.ThrowExceptionForHR(hr);

      // Shows the capture pin's format dialog; when it returns a stream config, the chosen width
      // and height are read back, the video window is resized and the graph runs again. A null
      // result leaves the graph stopped.
      IAMStreamConfig asc =	DsHelp.GetStreamConfigAndShowCapPinDialog(captureGraphBuilder, sourceFilter, 
												  GetWebCamUC().Handle, PinCategory.Capture, true);
      if (asc != null)
      {
				AMMediaType mediaType;
				asc.GetFormat(out mediaType);

				// Copies the format block into a managed header before FreeAMMediaType releases
				// it.
				VideoInfoHeader vih = (VideoInfoHeader)Marshal.PtrToStructure(mediaType.formatPtr, typeof(VideoInfoHeader));
				DsUtils.FreeAMMediaType(mediaType);
				Marshal.ReleaseComObject(asc);

				SetVideoWidth(vih.BmiHeader.Width);
				SetVideoHeight(vih.BmiHeader.Height);
				ResizeVideoWindow();

        hr = mediaControl.Run();
        DsError.ThrowExceptionForHR(hr);
				currentState = PlayState.Running;
      }
    }
		
		/// <summary>
		/// Makes the capture builder create an ASF writer and file sink for the file, stored in
		/// asfWriter and pSink, then loads a profile built from the embedded resource text into the
		/// writer.
		/// </summary>
		private DirectShowLib.IBaseFilter ConfigAsf(ICaptureGraphBuilder2 capGraph, string szOutputFileName)
		{
			int hr = capGraph.SetOutputFileName(MediaSubType.Asf, szOutputFileName, out asfWriter, out pSink);
			Marshal.ThrowExceptionForHR(hr);
			
			ThirdParties.IConfigAsfWriter ConfigAsf = asfWriter as ThirdParties.IConfigAsfWriter;
			IWMProfileManager pProfileManager = null;
			NativeMethods.WMCreateProfileManager(out pProfileManager);
			IWMProfile pProfile;
			Stream ressourceFile = Assembly.GetAssembly(GetType()).GetManifestResourceStream("MonitoringCameras.Ressources.resources");
			StreamReader rt = new StreamReader(ressourceFile);
			string ressource = rt.ReadToEnd();
			rt.Close();
			// Drops everything before the first "<PRX>"; if that marker is missing, IndexOf
			// returns -1 and Remove throws ArgumentOutOfRangeException.
			int nIndex = ressource.IndexOf("<PRX>");
			ressource = ressource.Remove(0,nIndex);
			// Each Replace swaps every occurrence of that literal digit text anywhere in the
			// profile, for the current width, the height, width*height*3 or a fixed value; at 640
			// x 480 the third becomes 921600.
			ressource= ressource.Replace("240",this.GetVideoWidth()+"");
			ressource= ressource.Replace("176",this.GetVideoHeight()+"");
			ressource= ressource.Replace("126720",this.GetVideoHeight()*this.GetVideoWidth()*3+"");
			ressource= ressource.Replace("32000","1459000");
			hr = pProfileManager.LoadProfileByData(ressource,out pProfile);
			Marshal.ThrowExceptionForHR(hr);
			
			ConfigAsf.ConfigureFilterUsingProfile(pProfile);
			
			return asfWriter;
		
		}
	
		/// <summary>
		/// Capture WebCam
		/// </summary>
		public void CaptureVideo()
		{
			int hr = 0;

			try
			{
				// Order matters: the graph and capture builder must exist and be linked before the
				// source is configured, and SetConfigParms must set m_MediaType before
				// ConnectDirect uses it.
				GetInterfaces();
				hr = captureGraphBuilder.SetFiltergraph( (IGraphBuilder) graphBuilder );
				DsError.ThrowExceptionForHR(hr);

				// Find Webcam Device and Create from it a Base Filters
				sourceFilter = this.FindCaptureDevice();

				// The current width and height act as upper bounds for the capability
				// SetConfigParms selects.
				this.SetConfigParms(captureGraphBuilder, sourceFilter, 0, GetVideoWidth(), GetVideoHeight(), PinCategory.Capture);

				// SampleGrabber
				sampGrabber = (ISampleGrabber) new SampleGrabber();
				this.ConfigureSampleGrabber(sampGrabber, this.GetMediaType());
				hr = graphBuilder.AddFilter (sourceFilter, "Video Capture" + this.GetWebCamDevice().Name);
				DsError.ThrowExceptionForHR(hr);
				// The first unconnected pin of each filter is joined directly with m_MediaType, so
				// no converter is inserted; a mismatch throws through ThrowExceptionForHR.
				IPin SourcePin = DsFindPin.ByConnectionStatus(sourceFilter, PinConnectedStatus.Unconnected, 0) ;
				IPin GrabberPin = DsFindPin.ByConnectionStatus((IBaseFilter)sampGrabber, PinConnectedStatus.Unconnected, 0);
				hr = graphBuilder.ConnectDirect(SourcePin, GrabberPin, m_MediaType);
				DsError.GetErrorText(hr);
				DsError.ThrowExceptionForHR(hr);
				// Reads back the negotiated size, which may be smaller than the one requested.
				this.SaveSizeInfo(sampGrabber);

				hr = mediaControl.Run();
				DsError.ThrowExceptionForHR(hr);
				currentState = PlayState.Running;
				m_bNeedToCloseInterface = true;
			}
			catch(Exception ex)
			{
				// Any failure in the steps above is written to the console and shown in a message
				// box; currentState and the close flag are left unchanged.
				Console.WriteLine(ex.ToString());
				MessageBox.Show("An unrecoverable error has occurred.  Please check you camera drivers.");
			}
		}

		
		public void GetInterfaces()
		{
			// Creates a fresh graph and capture builder on each call; the control, window and
			// event interfaces are casts of the same graph object.
			graphBuilder = (IFilterGraph2) new FilterGraph ();
			captureGraphBuilder = (ICaptureGraphBuilder2) new CaptureGraphBuilder2();
			mediaControl = (IMediaControl) graphBuilder;
			videoWindow = (IVideoWindow) graphBuilder;
			mediaEventEx = (IMediaEventEx) graphBuilder;
		}

		public override void Close()
		{
			CloseInterfaces();
		}

		public void CloseInterfaces()
		{
			if( m_bNeedToCloseInterface == true )
			{
				if (mediaControl != null) mediaControl.StopWhenReady();
				currentState = PlayState.Stopped;

				// Stop capturing and media events
				if(mediaEventEx != null)
					mediaEventEx.SetNotifyWindow(IntPtr.Zero, WM_GRAPHNOTIFY, IntPtr.Zero);

				// Relinquish ownership (IMPORTANT!) after hiding video window
				if(videoWindow != null)
				{
					videoWindow.put_Visible(OABool.False);
					videoWindow.put_Owner(IntPtr.Zero);
				}

				if (rot != null)
				{
					rot.Dispose();
					rot = null;
				}

				if( mediaControl != null )
				{
					Marshal.ReleaseComObject(mediaControl);
					mediaControl = null;
				}
				if( mediaEventEx != null )
				{
					Marshal.ReleaseComObject(mediaEventEx);
					mediaEventEx = null;
				}
				if( videoWindow != null )
				{
					Marshal.ReleaseComObject(videoWindow);
					videoWindow = null;
				}
				if( graphBuilder != null )
				{
					Marshal.ReleaseComObject(graphBuilder);
					graphBuilder = null;
				}
				if( captureGraphBuilder != null )
				{
					Marshal.ReleaseComObject(captureGraphBuilder);
					captureGraphBuilder = null;
				}
				if( sourceFilter != null )
				{
					Marshal.ReleaseComObject(sourceFilter); 
					sourceFilter = null;
				}
				if( sampGrabber != null )
				{
					Marshal.ReleaseComObject(sampGrabber);
					sampGrabber = null;
				}
				if	( pSink != null )
				{
					Marshal.ReleaseComObject(pSink);
				}
				
				m_bNeedToCloseInterface = false;
			}
		}

		/// <summary>
		/// Sets the grabber's accepted media type, registers this object for callbacks with mode 1,
		/// which selects BufferCB in DirectShow, and adds the grabber to the graph.
		/// </summary>
		private void ConfigureSampleGrabber( ISampleGrabber sampGrabber, AMMediaType media)
		{
			int hr = sampGrabber.SetMediaType(media);
			DsError.ThrowExceptionForHR(hr);
			hr = sampGrabber.SetCallback (this, 1);
			DsError.ThrowExceptionForHR(hr);
			graphBuilder.AddFilter ((IBaseFilter)sampGrabber, "SampleGrabber" + this.GetWebCamDevice().Name );
			}

		/// <summary>
		/// Reads the connected format; anything other than a VideoInfo block with a format pointer
		/// throws NotSupportedException.
		/// </summary>
		private void SaveSizeInfo(ISampleGrabber sampGrabber)
		{
			int hr;      
			AMMediaType media = new AMMediaType();
			// Get the media type from the SampleGrabber
			hr = sampGrabber.GetConnectedMediaType(media);
			DsError.ThrowExceptionForHR(hr);

			// Make sure we've got a valid size
			if ((media.formatType != FormatType.VideoInfo) || (media.formatPtr == IntPtr.Zero))
			{
				throw new  NotSupportedException("Unknown Grabber Media Format");
			}
			VideoInfoHeader videoInfoHeader = (VideoInfoHeader) Marshal.PtrToStructure(media.formatPtr, typeof(VideoInfoHeader));
			this.SetVideoWidth(videoInfoHeader.BmiHeader.Width);
			this.SetVideoHeight(videoInfoHeader.BmiHeader.Height);
			// E.g. Width 640 and BitCount 24 give 640 * 3 = 1920 bytes.
			m_stride = videoInfoHeader.BmiHeader.Width * (videoInfoHeader.BmiHeader.BitCount / 8);
			DsUtils.FreeAMMediaType(media);
			media = null;
		}
		
		
		/// <summary>
		/// Walks the capture pin's capabilities and applies each one that is 24-bit, fits within
		/// iWidth x iHeight and is larger in both dimensions than the best so far; the last one
		/// applied becomes m_MediaType. With a 640 x 480 limit and caps 320x240, 800x600, 640x480:
		/// 320x240 is set, 800x600 is skipped, 640x480 is set and kept.
		/// </summary>
		private unsafe void SetConfigParms(ICaptureGraphBuilder2 capGraph, IBaseFilter capFilter, int iFrameRate, int iWidth, int iHeight, DsGuid guid)
		{
			int hr=-1;
			object streamConfigObject;
			hr = capGraph.FindInterface (guid, GetMediaType().majorType, capFilter, typeof(IAMStreamConfig).GUID, out streamConfigObject );

			IAMStreamConfig streamConfig = streamConfigObject as IAMStreamConfig;
			int iMaxHeight = 0, iMaxWidth = 0;
			
			try
			{
				if( streamConfig == null )
					throw new Exception("Failed to get IAMStreamConfig");

				int iSize;
				int iCount;

				streamConfig.GetNumberOfCapabilities( out iCount, out iSize );

				for(int i = 0; i < iCount; i++)
				{
					AMMediaType mediaType;
					// Each capability's config structure is written into a pinned buffer of the
					// size GetNumberOfCapabilities reported; only the media type is used
					// afterwards.
					byte[] scc = new byte[iSize];
					fixed(byte* fscc = scc)  
					{
						IntPtr p = (IntPtr)fscc;
						streamConfig.GetStreamCaps(i, out mediaType, p);
					}
					VideoInfoHeader v = new VideoInfoHeader();
					Marshal.PtrToStructure(mediaType.formatPtr, v);
						
					Console.WriteLine("Cap" + i + ":"  + v.BmiHeader.Width + " x " + v.BmiHeader.Height);
					// Both dimensions must grow strictly: after 320x240 is taken, a 640x240 cap is
					// rejected because its height is not larger.
					if( (v.BmiHeader.Width <= iWidth) &&
						(v.BmiHeader.Height <= iHeight) &&
						(v.BmiHeader.BitCount == 24) &&
						(v.BmiHeader.Width > iMaxWidth) &&
						(v.BmiHeader.Height > iMaxHeight)
						)
					{
						iMaxWidth = v.BmiHeader.Width;
						iMaxHeight = v.BmiHeader.Height;
						hr = streamConfig.SetFormat(mediaType);
						DsError.ThrowExceptionForHR(hr);
						// The former choice is freed as it is replaced.
						DsUtils.FreeAMMediaType(GetMediaType());
						this.SetMediaType(mediaType);
					}
					else
					{
						DsUtils.FreeAMMediaType(mediaType);
					}
				}
			}
			finally
			{
				// The stream config reference is released even when the loop throws.
				if (streamConfig != null)
					Marshal.ReleaseComObject(streamConfig);
			}
		}
		
		/// <summary>
		/// Release the sample
		/// </summary>
		int ISampleGrabberCB.SampleCB( double SampleTime, IMediaSample pSample )
		{
			// Release Sample
			Marshal.ReleaseComObject(pSample);
			return 0;
		}
		

		/// <summary>
		/// Called on the streaming thread for each frame. Rows are copied one stride at a time into
		/// a new 24-bit Bitmap, starting at its last row and moving up, which reverses the row
		/// order; the image then goes to AddImage, and the control is invalidated to repaint.
		/// </summary>
		int ISampleGrabberCB.BufferCB(double SampleTime, IntPtr pBuffer,int BufferLen)
		{
			Bitmap bmp = new Bitmap(this.GetVideoWidth(), this.GetVideoHeight(), PixelFormat.Format24bppRgb);	
			BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
			// Row length is the Bitmap's stride, which GDI+ rounds to 4 bytes; when width*3 is
			// already a multiple of 4 it equals m_stride, e.g. 1920 at 640 pixels.
			int LineLen = bmpData.Stride;
			int FrameSize = bmpData.Stride;
			// Address of the Bitmap's last row; the destination moves up one stride per source
			// row.
			int LastBufferRow = bmpData.Scan0.ToInt32() + FrameSize * (GetVideoHeight() - 1);
			int sampleLocation = pBuffer.ToInt32();
			for (int Scanline = 0; Scanline < this.GetVideoHeight(); Scanline++,sampleLocation += LineLen,LastBufferRow-= FrameSize )
			{	
				Win32.memcpy(LastBufferRow, sampleLocation, LineLen);	
			}
			bmp.UnlockBits(bmpData);	
			
			this.AddImage(bmp);	
			this.GetWebCamUC().Invalidate();

			return 0;
		}

		/// <summary>
		/// Runs the graph only when it is not already running, and requests a stop whatever the
		/// state; does nothing while mediaControl is null, before CaptureVideo or after
		/// CloseInterfaces.
		/// </summary>
		public void ChangePreviewState(bool showVideo)
		{
			// If the media control interface isn't ready, don't call it
			if (mediaControl == null)
				return;

			if(showVideo)
			{
				if (currentState != PlayState.Running)
				{
					// Start previewing video data
					mediaControl.Run();
					currentState = PlayState.Running;
				}
			}
			else
			{        
				// Stop previewing video data
				mediaControl.StopWhenReady();
				currentState = PlayState.Stopped;
			}
		}

		/// <summary>
		/// Each Start builds a new graph through CaptureVideo.
		/// </summary>
		public override void Start()
		{
			CaptureVideo();
		}

	}
}

/*
 * Holds one camera stream's display and recording settings and processes its incoming frames.
 * AddImage receives each frame: while surveillance is active, TraiteImage runs block-based motion
 * detection, stamps the date and time overlay, stores the frame in a bounded history and notifies
 * observers, among them the surveillance manager registered in the constructor; otherwise the
 * frame is only stored. While video capture is flagged, frames also go to an AVI writer opened by
 * StartRecordFile, repeated as needed to fill its 15 frames per second. Subclasses supply the
 * camera source by overriding the empty virtual methods, and Lock and Unlock expose the instance's
 * monitor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using MonitoringCameras.Vue;
using MonitoringCameras.Controleur;
using MonitoringCameras.ThirdParties;
using System.Windows.Forms;

namespace MonitoringCameras.Modele
{
    public class BaseStream : Subject
    {
        protected enum PlayState
        {
            Stopped,
            Paused,
            Running,
            Init
        };
        
        private ucWebCam m_WebCamUC;
        /// <summary>
        /// Copied from MotionLevel at the end of TraiteImage; stays at 0 until a frame is processed
        /// while surveillance is active.
        /// </summary>
        protected double m_dCurrentMotionLevel;
        /// <summary>
        /// Frame history, oldest first; SetDerniereImage caps its length by the email image-count
        /// option.
        /// </summary>
        private List<Bitmap> m_aImages;
        /// <summary>
        /// Smoothed frames per second, starting at 25 and updated in AddImage.
        /// </summary>
        private int m_nCurrentAverageFPS;
        private DateTime m_LastFrameReceivedTime;

        private ImageFormat m_ImageFormat;

        private int m_nRotation;
        private bool m_bHighlightMovingObject;

        private string m_szOverlay;
        private int m_nOverlayFontSize;
        private Font m_OverlayFont;
        private SolidBrush m_OverlayBrush;
        private float m_fOverlayHeightOffset;
        private float m_fOverlayWidthOffset;

        private string m_szName;
        private int m_nWebCamID;
        private int m_videoWidth;
        private int m_videoHeight;

        private bool m_bVideoCaptureStarted;
        private bool m_bNeedReSize;

        /// <summary>
        /// Open AVI writer while recording, null otherwise; videoTimer holds the time frames were
        /// last written to it.
        /// </summary>
        private AVIWriter  writer = null;
        private DateTime   videoTimer;

        

        /// <summary>
        /// Motion detection data, one byte per 8x8 block: backgroundFrame is the slowly adapting
        /// gray level, currentFrame holds the new gray level and then a 0/255 change mask, and
        /// currentFrameDilatated holds that mask grown by one block.
        /// </summary>
        private byte[] backgroundFrame = null;
        private byte[] currentFrame = null;
        private byte[] currentFrameDilatated = null;
        /// <summary>
        /// Counts compared frames so the background adapts on every second one.
        /// </summary>
        private int    counter = 0;
        private int    width;
        private int    height;
        /// <summary>
        /// Changed pixels of the last compared frame, counted as 64 per changed block.
        /// </summary>
        private int    pixelsChanged;

        private string m_szCurrentVideoName;
        private string m_szFileNameOnlyVideo;

        public ucWebCam GetWebCamUC()
        {
            return m_WebCamUC;
        }

        public void SetWebCamUC(ucWebCam a_Val)
        {
            m_WebCamUC = a_Val;
        }

        public int GetCurrentAverageFPS()
        {
            return m_nCurrentAverageFPS;
        }

        public int GetRotation()
        {
            return m_nRotation;
        }
        public void SetRotation(int a_nVal)
        {
            m_nRotation = a_nVal;
            
        }
        public bool IsMovingObjectHighlight()
        {
            return m_bHighlightMovingObject;
        }
        public void SetMovingObjectHighlight(bool a_bVal)
        {
            m_bHighlightMovingObject = a_bVal;
        }
        public ImageFormat GetImageFormat()
        {
            return m_ImageFormat;
        }
        
        public void SetImageFormat(ImageFormat a_Format)
        {
            m_ImageFormat = a_Format;
        }
        public string GetOverlay()
        {
            return m_szOverlay;
        }
        public void SetOverlay(string a_Val)
        {
            m_szOverlay = a_Val;
        }

        public int GetOverlayFontSize()
        {
            return m_nOverlayFontSize;
        }
        public void SetOverlayFontSize(int a_nVal)
        {
            m_nOverlayFontSize = a_nVal;
            // The font is recreated in Arial at the new size, replacing the Times New Roman font
            // set by the constructor.
            m_OverlayFont = new Font("Arial", m_nOverlayFontSize, FontStyle.Bold, GraphicsUnit.Point);
        }
        public Font GetOverlayFont()
        {
            return m_OverlayFont;
        }
        public SolidBrush GetOverlayBrush()
        {
            return m_OverlayBrush;
        }
        public void SetOverlayBrush(SolidBrush a_Brush)
        {
            m_OverlayBrush = a_Brush;
        }

        public float GetOverlayHeightOffset()
        {
            return m_fOverlayHeightOffset;
        }
        public void SetOverlayHeightOffset(float a_fVal)
        {
            m_fOverlayHeightOffset = a_fVal;
        }

        public float GetOverlayWidthOffset()
        {
            return m_fOverlayWidthOffset;
        }
        public void SetOverlayWidthOffset(float a_fVal)
        {
            m_fOverlayWidthOffset = a_fVal;
        }
        public void SetVideoWidth(int a_nVal)
        {
            m_videoWidth = a_nVal;
        }

        public int GetVideoWidth()
        {
            return m_videoWidth;
        }
        public void SetVideoHeight(int a_nVal)
        {
            m_videoHeight = a_nVal;
        }
        public int GetVideoHeight()
        {
            return m_videoHeight;
        }

        public bool IsVideoCaptureStarted()
        {
            return m_bVideoCaptureStarted;
        }
        /// <summary>
        /// Only sets the flag; AddImage then reads writer.FrameRate, so StartRecordFile must have
        /// opened a writer first.
        /// </summary>
        public void StartVideoCapture()
        {
            m_bVideoCaptureStarted = true;
        }
        public void StopVideoCapture()
        {
            m_bVideoCaptureStarted = false;
        }
        public void SetNeedResize(bool a_bVal)
        {
            m_bNeedReSize = a_bVal;
        }
        public bool NeedReSize()
        {
            return m_bNeedReSize;
        }
        public double GetCurrentMotionLevel()
        {
            return m_dCurrentMotionLevel;
        }

        public virtual void SetName(String a_szName)
        {
            m_szName = a_szName;
        }

        public virtual String GetName()
        {
            return m_szName;
        }

        public void SetWebCamID(int a_nVal)
        {
            m_nWebCamID = a_nVal;
        }
        public int GetWebCamID()
        {
            return m_nWebCamID;
        }

        public virtual String GetCamType()
        {
            return "Base";
        }

        public BaseStream()
        {
            m_LastFrameReceivedTime = DateTime.Now;
            m_nCurrentAverageFPS = 25;
            m_WebCamUC = null;
            m_aImages = new List<Bitmap>();
            m_ImageFormat = ImageFormat.Jpeg;
            m_nRotation = 0;
            m_bHighlightMovingObject = false;
            // %DATE% and %TIME% are replaced with the short date and time each time a frame is
            // stamped.
            m_szOverlay = "Monitoring-Cameras : %DATE% %TIME%";
            m_nOverlayFontSize = 8;
            m_OverlayFont = new Font("Times New Roman", m_nOverlayFontSize, FontStyle.Bold, GraphicsUnit.Point);
            m_OverlayBrush = new SolidBrush(Color.Red);
            m_fOverlayHeightOffset = 5.0f;
            m_fOverlayWidthOffset = 5.0f;
            m_videoWidth = 640;
            m_videoHeight = 480;
            m_szName = "";
            m_nWebCamID = 1;
            m_bVideoCaptureStarted = false;
            m_bNeedReSize = true;
            videoTimer  = new DateTime( );
            
            // The surveillance manager singleton becomes an observer and is notified for each
            // frame TraiteImage processes.
            RegisterObserver(GestionnaireSurveillance.Instance);
           
        }

        ~BaseStream()
        {
            if (writer != null)
            {
                writer.Dispose();
                writer = null;
            }

            // SignalToStop is virtual, so a subclass can stop its source from the finalizer.
            SignalToStop();
        }


        // New frame has arrived
        public void AddImage(Bitmap a_Image)
        {
            // Motion detection and the overlay run only while surveillance is active; other frames
            // are stored unmodified.
            if (GestionnaireSurveillance.Instance.GetStatutCourant() == GestionnaireSurveillance.Statut.eActif)
            {
                TraiteImage(a_Image);
            }
            else
            {
                SetDerniereImage(a_Image);
            }

            DateTime curentime = DateTime.Now;
            if (this.IsVideoCaptureStarted())
            {
                double frameRate = 1.0 / writer.FrameRate;
                TimeSpan span = curentime - videoTimer;
                if (span.TotalSeconds >= frameRate)
                {
                    // Elapsed time becomes a rounded number of copies so the file keeps real-time
                    // pace. Example: at 15 fps the interval is about 0.0667 s, and 0.2 s since the
                    // last write gives 3.0 + 0.49999, so 3 copies. A frame arriving sooner than
                    // the interval is skipped and videoTimer is left unchanged, so the gap grows
                    // until the next write.
                    uint framesToAdd = (uint)(span.TotalSeconds / frameRate + 0.49999);
                    this.writer.AddFrame(a_Image, framesToAdd);
                    videoTimer = curentime; 
                }
            }

            // update average frame rate
            TimeSpan ts = curentime - m_LastFrameReceivedTime;
            // Two frames within the same clock tick give no rate, so the average is kept.
            if (ts.Ticks <= 0)
            {
                return;
            }
            if(m_nCurrentAverageFPS != 0) { 
                // Averages the instant rate with the previous value. Example: a previous 25 and
                // 0.05 s since the last frame (20 fps) give (20 + 25) * 0.5 = 22.5, truncated to
                // 22.
                m_nCurrentAverageFPS = (int)((1.0 / ts.TotalSeconds + m_nCurrentAverageFPS) * 0.5);
            }
            else {
                // With an average of 0 the instant rate is used alone.
                m_nCurrentAverageFPS = (int)(1.0 / ts.TotalSeconds);
            }
            m_LastFrameReceivedTime = curentime;
        }

        public List<Bitmap> GetImages()
        {
            return m_aImages;
        }

        public Bitmap GetDerniereImage()
        {
            if (m_aImages.Count > 0)
            {
                return m_aImages[m_aImages.Count - 1];
            }
            else
            {
                return null;
            }
        }

        public void SetDerniereImage(Bitmap bit)
        {
            // For an option value N of 1 or more, keeps at most N frames by dropping the oldest
            // before adding. Only one is dropped per call, so lowering the option does not shrink
            // a longer list.
            if (m_aImages.Count >= GestionnaireOptions.Instance.GetOptions().GetEmailNbImagesToSend())
            {
                m_aImages.RemoveAt(0);
            }

            m_aImages.Add(bit);
        }

        private delegate void UpdateMotionLabel();


        /// <summary>
        /// ProcessFrame reads the frame before the overlay and rotation are drawn, so the stamp
        /// text does not enter motion detection, while any highlight borders it draws stay in the
        /// image. Returns false in every case.
        /// </summary>
        private bool TraiteImage(Bitmap a_Image)
        {
   
            ProcessFrame(a_Image);
            
            Graphics g = Graphics.FromImage(a_Image);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Rotate180FlipX is a vertical flip. The same flip after the overlay undoes it, and the
            // -1 y scale in the overlay transform draws the text mirrored. As a result, the stamp
            // reads upright near the top-left corner of the final image.
            a_Image.RotateFlip(RotateFlipType.Rotate180FlipX);

            // The text is placed from the bottom of the flipped image; after a 90 or 270 rotation
            // the image width becomes its height.
            float height = a_Image.Height;
            // Only 90, 180 and 270 rotate the frame; any other value draws it unrotated.
            if (GetRotation() == 90)
            {
                a_Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                g.DrawImage(a_Image, new Rectangle(0, 0, a_Image.Height, a_Image.Width));
                height = a_Image.Width; 
            }
            else if (GetRotation() == 270)
            {
                a_Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                g.DrawImage(a_Image, new Rectangle(0, 0, a_Image.Height, a_Image.Width));
                height = a_Image.Width;
            }
            else if (GetRotation() == 180)
            {
                a_Image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                g.DrawImage(a_Image, new Rectangle(0, 0, a_Image.Width, a_Image.Height));
            }
            else
            {
                g.DrawImage(a_Image, new Rectangle(0, 0, a_Image.Width, a_Image.Height));
            }

            String szText = GetOverlay().Replace("%TIME%", DateTime.Now.ToShortTimeString());
            szText = szText.Replace("%DATE%", DateTime.Now.ToShortDateString());
            SizeF stringSize = g.MeasureString(szText, GetOverlayFont());

            // The text origin is at (width offset, height minus height offset). Example: with the
            // default offsets of 5 on a 480-pixel-high frame the origin is at y = 475, which lies
            // about 5 pixels below the top after the final flip.
            g.Transform = new System.Drawing.Drawing2D.Matrix(1.0f, 0.0f, 0.0f, -1.0f, GetOverlayWidthOffset(), height - GetOverlayHeightOffset());
            g.DrawString(szText, GetOverlayFont(), GetOverlayBrush(), 0, 0,
                       StringFormat.GenericTypographic);

            g.Dispose();

            a_Image.RotateFlip(RotateFlipType.Rotate180FlipX);

            // The history receives the stamped frame.
            SetDerniereImage(a_Image);

            NotifyObservers();
            // MotionLevel was already computed by ProcessFrame; this field copy is taken only
            // after observers have been notified.
            m_dCurrentMotionLevel = this.MotionLevel;

            try
            {
                // The label update is posted to the control's UI thread; any exception from
                // posting, including one from a null control, is caught and discarded so frame
                // processing continues.
                m_WebCamUC.BeginInvoke(new UpdateMotionLabel(UpdateMotionStatusText));
            }
            catch (System.Exception e)
            {
                e.ToString();
            }

            return false;
        }

        public void UpdateMotionStatusText()
        {
            // Runs on the UI thread; the text reads like "Motion Level: 0.01 @ 22fps".
            this.GetWebCamUC().GetWebCamParentForm().GetStatusLabel().Text = "Motion Level: " + String.Format("{0:0.00}", GetCurrentMotionLevel()) + " @ " + GetCurrentAverageFPS() + "fps";
        }

        public double MotionLevel
        {
            // Changed pixels over frame area. Example: a 640x480 frame has 80x60 blocks, and 48
            // changed blocks give 3072 / 307200 = 0.01. Before any frame has been processed, width
            // and height are 0 and the result is NaN.
            get { return ((double)pixelsChanged) / (width * height); }
        }

        // Reset motion detector
        public void Reset( )
        {
            // The next ProcessFrame call then rebuilds the background from its frame and reports
            // no new motion.
            backgroundFrame     = null;
            currentFrame        = null;
            currentFrameDilatated = null;
            counter             = 0;
        }

        // Process new video frame
        public void ProcessFrame( Bitmap image )
        {
            // get size
            width  = image.Width;
            // The block arrays are sized from the first frame after a Reset, so later frames must
            // keep that size until the next Reset.
            height = image.Height;
            
            // Ceiling division by 8: 640 pixels give 80 blocks, and 642 give 81 with a partial
            // last block.
            int blocksInWidth  = ( width  - 1 ) / 8 + 1;
            int blocksInHeight = ( height - 1 ) / 8 + 1;
            int totalBlocks    = blocksInWidth * blocksInHeight;
            
            // allocate background frame if it is not done´yet
            if ( backgroundFrame == null )
            {
                // allocate memory for background frame
                backgroundFrame			= new byte[totalBlocks];
                // allocate memory for current and temporary frames
                currentFrame			= new byte[totalBlocks];
                currentFrameDilatated 	= new byte[totalBlocks];

                // reserve enough memory for the image
                BitmapData bitmapData = image.LockBits(
                    new Rectangle(0, 0, width, height),
                    ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb );
                
                // gray scale it and put into the backgound frame
                PreprocessInputImage( bitmapData, width, height, backgroundFrame );
                image.UnlockBits(bitmapData);
                // The first frame only seeds the background; pixelsChanged keeps its earlier
                // value.
                return;
            }
          
            // reserve enough memory for the image
            BitmapData bitmapData1 = image.LockBits(
                new Rectangle(0, 0, width, height),
                ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb );

            // gray scale it (into different buffer)
            PreprocessInputImage( bitmapData1, width, height, currentFrame );

            // Every second frame moves each background block one gray level toward the current
            // one, so a lasting change is absorbed. Example: a block that jumps by 30 stays
            // detected until the difference drops below 15, which takes 16 steps, or about 32
            // frames.
            if ( ++counter == 2 )
            {
                counter = 0;
                
                // adjust background frame
                for ( int i = 0; i < totalBlocks; i++ )
                {
                    int d = currentFrame[i] - backgroundFrame[i];

                    if ( d > 0 )
                    {
                        backgroundFrame[i]++;
                    }
                    else if ( d < 0 )
                    {
                        backgroundFrame[i]--;
                    }
                }
            }

            pixelsChanged = 0;

            // difference and thresholding
            for ( int i = 0; i < totalBlocks; i++)
            {
                int d = currentFrame[i] - backgroundFrame[i];

                if ( d < 0 )
                    d = -d;

                // A block whose gray level differs from the background by 15 or more counts as
                // changed; its gray value is overwritten by the 0/255 mask.
                if ( d >= 15 )
                {
                    pixelsChanged++;                   
                    currentFrame[i] = (byte) 255;                    
                }
                else
                {
                    currentFrame[i] = (byte) 0;
                }
            }

            // 8x8 => diff value
            pixelsChanged *= 64;           

            // dilatation filter, any neighbour pixel make center pixel white
            for (int y = 0; y < blocksInHeight; y++)
            {
               for (int x = 0; x < blocksInWidth; x++)
               {
                  int pos = y * blocksInWidth + x;
                  // Reading from currentFrame and writing to a separate buffer limits the growth
                  // to one block, and the edge tests skip neighbours outside the grid. A single
                  // changed block becomes a 3x3 area, and a sum of at most nine 255 values fits
                  // easily in an int.
                  int sum = currentFrame[pos];

                  if (x > 0)
                  {
                     sum += currentFrame[pos - 1];
                     if (y > 0)
                        sum += currentFrame[pos - blocksInWidth - 1];
                     if (y < blocksInHeight - 1)
                        sum += currentFrame[pos + blocksInWidth - 1];
                  }
                  if (x < blocksInWidth - 1)
                  {
                     sum += currentFrame[pos + 1];
                     if (y > 0)
                        sum += currentFrame[pos - blocksInWidth + 1];
                     if (y < blocksInHeight - 1)
                        sum += currentFrame[pos + blocksInWidth + 1];
                  }
                  if (y > 0)
                     sum += currentFrame[pos - blocksInWidth];
                  if (y < blocksInHeight - 1)
                     sum += currentFrame[pos + blocksInWidth];
                  
                  currentFrameDilatated[pos] = (sum != 0) ? (byte) 255 : (byte) 0;
               }
            }

            // draw borders for found motion areas
            if (m_bHighlightMovingObject)
            {
                // Borders are written through the still-locked bitmap data, which is why this
                // frame is locked read-write.
                PostprocessInputImage(bitmapData1, width, height, currentFrameDilatated);
            }                        

            // unlock image
            image.UnlockBits( bitmapData1 );
        }

        // Gray scale the image and average it into 8x8 blocks
        unsafe private void PreprocessInputImage(BitmapData data, int width, int height, byte[] allocatedframe)
        {
            // get image dimension
            int stride = data.Stride;
            // Padding bytes after each row's pixels. Example: width 641 uses 1923 bytes per row,
            // and with a 1924-byte stride the offset is 1.
            int offset = stride - width * 3;

            int blocksInWidth         = ( width - 1 ) / 8 + 1;
            // Pixels in the last column of blocks: width 100 gives 4, and width 640 gives 8.
            int lastWidthPixelInblock = (width - 1) % 8 + 1;
            
            int[] blocks = new int[blocksInWidth];

            int pixelValue, blockPixels, lastHeightBlockPixels,outPos = 0;            
            byte * src = (byte *) data.Scan0.ToPointer();

            for ( int y = 0; y < height; )
            {
                // reset block values
                Array.Clear( blocks, 0, blocksInWidth );

                int yb;
                // Up to 8 rows are summed into one row of blocks; when the height is not a
                // multiple of 8, the last row of blocks has fewer rows and yb holds that count.
                for ( yb = 0; yb < 8 && y < height; yb++, y++ )
                {
                    for ( int x = 0; x < width; x++ )
                    {
                        // for this to be spot on, incoming image need to be either GRAY8 or RGB24
                        pixelValue = (int)(
                            0.2125f * src[2] +
                            0.7154f * src[1] +
                            0.0721f * src[0] );

                        // In 24bpp data the bytes run blue, green, red, so src[2] is weighted as
                        // red; the weighted gray value is added to the sum of its block column.
                        blocks[x / 8] += pixelValue;
                        src += 3;
                    }
                    src += offset;
                }

                // average pixel values for destination image
                blockPixels = yb * 8;
                // Dividing by the real pixel count averages partial blocks correctly. Example: a
                // 100x100 frame ends with a corner block of 4 rows by 4 columns, divided by 16,
                // while a full block is divided by 64.
                lastHeightBlockPixels = yb * lastWidthPixelInblock;

                int index = 0;
                while (index < blocksInWidth - 1)
                {
                    allocatedframe[outPos] = (byte) (blocks[index] / blockPixels);
                    index++;
                    outPos++;
                }

                // last block
                allocatedframe[outPos++] = (byte) (blocks[index] / lastHeightBlockPixels);
            }
        }

        // Post processing moving frame pass, higlighting moving object in the actual image
        unsafe private void PostprocessInputImage(BitmapData data, int width, int height, byte[] allocatedframe)
        {
            
            int stride = data.Stride;
            int offset = stride - width * 3;

            int blocksInWidth   = (width - 1) / 8 + 1;
            int lastBlockIndex  = blocksInWidth - 1;
            // Here blocksInHeight is the index of the last row of blocks, not a count: height 480
            // gives 59, matching blockY on the bottom row.
            int blocksInHeight  = (height - 1) / 8;

            int blockY, blockIndex;


            byte * src = (byte *) data.Scan0.ToPointer();
            
            // process pixels
            for (int y = 0; y < height ; y++)
            {
                blockY = y / 8;

                // for X pixels - examine motion blocks
                for (int x = 0; x < width; x++ )
                {
                    // A pixel in a mask block is tinted when it lies on that block's left, right,
                    // top or bottom edge and the block on that side is outside the grid or not in
                    // the mask, so each moving area gets a one-pixel outline. Only the red byte is
                    // set, so green and blue keep the frame's values.
                    blockIndex = blockY * blocksInWidth + x / 8;

                    // change to border color if the pixel is on the motion border
                    if (allocatedframe[blockIndex] == 255)
                    {
                        // checking if the current pixel is on the bound
                            if ( ((x % 8 == 0) && ((x / 8 == 0) || allocatedframe[blockIndex - 1] == 0)) ||
                                 ((x % 8 == 7) && ((x / 8 == lastBlockIndex) || allocatedframe[blockIndex + 1] == 0)) ||
                                 ((y % 8 == 0) && ((blockY == 0) || allocatedframe[blockIndex - blocksInWidth] == 0)) ||
                                 ((y % 8 == 7) && ((blockY == blocksInHeight) || allocatedframe[blockIndex + blocksInWidth] == 0))
                               )
                            {
                                // red valid for BGR colorspace
                                src[2] = 255;
                            }
                     }

                    src += 3;  
                }

                // Skips the row padding so src starts the next row.
                src += offset;
            }
        }

        /// <summary>
        /// Empty hooks for subclasses that own the camera source.
        /// </summary>
        public virtual void Start() { }

        public virtual void SignalToStop() { }

        public virtual void Close() { }

        public virtual void ResizeVideoWindow() { }

        public String GetCurrentVideoName()
        {
            return m_szCurrentVideoName;
        }

        public String GetFileNameOnlyVideo()
        {
            return m_szFileNameOnlyVideo;
        }

        /// <summary>
        /// The first attempt uses the codec identifier "msvc" and the configured quality, and any
        /// failure disposes that writer. In the fallback only ApplicationException is caught,
        /// disposed and rethrown, while other exceptions propagate. On success the names are stored
        /// and videoTimer restarts, so frame repeats in AddImage count from the open time.
        /// </summary>
        public void StartRecordFile(String a_szVideoName, String a_szFileNameOnlyVideo)
        {
            // Try with the configured codec and quality
            try
            {
                this.writer = new AVIWriter("msvc");
                // AddImage repeats frames to fill this rate, whatever rate the camera delivers.
                writer.FrameRate = 15;
                writer.Quality = GestionnaireOptions.Instance.GetOptions().GetLocalVideoQuality();
                writer.Open(a_szVideoName, this.GetVideoWidth(), this.GetVideoHeight());
                m_szCurrentVideoName = a_szVideoName;
                m_szFileNameOnlyVideo = a_szFileNameOnlyVideo;
                videoTimer = DateTime.Now;
            }
            catch
            {
                if (writer != null)
                {
                    writer.Dispose();
                    writer = null;
                }
            }
            // If that fails, fall back to the default writer
            if (writer == null)
            {
                try
                {
                    this.writer = new AVIWriter();
                    writer.FrameRate = 15;
                    writer.Open(a_szVideoName, this.GetVideoWidth(), this.GetVideoHeight());
                    m_szCurrentVideoName = a_szVideoName;
                    m_szFileNameOnlyVideo = a_szFileNameOnlyVideo;
                    videoTimer = DateTime.Now;
                }
                catch (ApplicationException ex)
                {
                    if (writer != null)
                    {
                        writer.Dispose();
                        writer = null;
                    }
                    throw ex;
                }
            }
        }

        /// <summary>
        /// AddImage uses the writer whenever the capture flag is set, so the flag should be cleared
        /// with StopVideoCapture before the writer is released here.
        /// </summary>
        public void StopRecording()
        {
            if (writer != null)
            {
                writer.Dispose();
                writer = null;
            }
        }
      
        /// <summary>
        /// Enters the monitor on this instance; each Lock needs a matching Unlock on the same
        /// thread, and Unlock without a held lock throws SynchronizationLockException.
        /// </summary>
        public void Lock()
        {
            System.Threading.Monitor.Enter(this);
        }

        public void Unlock()
        {
            System.Threading.Monitor.Exit(this);
        }        
    }
}

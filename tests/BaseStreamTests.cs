/*
 * Tests BaseStream directly. The first test records four frames through a JPEGStream, reads the
 * resulting AVI back byte by byte, and checks the header sizes, the frame size, the rate and the
 * frame counts against the number of 00db chunks found. The other tests call ProcessFrame on pairs
 * of frames: one checks that MotionLevel stays zero for identical frames, the other that a red
 * border is drawn on the frame only when highlighting is on.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using MonitoringCameras.Modele;
using Xunit;

namespace MonitoringCameras.Tests
{
    public class BaseStreamTests
    {
        public BaseStreamTests()
        {
            Outils.Reinitialise();
        }

        private static int Entier(byte[] a_Data, int a_nPos)
        {
            return BitConverter.ToInt32(a_Data, a_nPos);
        }

        [Fact]
        public void RecordingWritesAnAviWithTheFrameSizeRateAndFramesWritten()
        {
            JPEGStream l_Stream = new JPEGStream();
            l_Stream.SetVideoWidth(64);
            l_Stream.SetVideoHeight(48);
            string l_szFichier = Path.Combine(Outils.Dossier, "record.avi");
            Directory.CreateDirectory(Outils.Dossier);

            l_Stream.StartRecordFile(l_szFichier, "record.avi");
            l_Stream.StartVideoCapture();
            for (int i = 0; i < 4; i++)
            {
                Thread.Sleep(150);
                l_Stream.AddImage(Outils.Image(64, 48, i * 8));
            }
            l_Stream.StopVideoCapture();
            l_Stream.StopRecording();

            byte[] l_Avi = File.ReadAllBytes(l_szFichier);
            Assert.Equal("RIFF", Encoding.ASCII.GetString(l_Avi, 0, 4));
            Assert.Equal(l_Avi.Length - 8, Entier(l_Avi, 4));
            // 32 is where the avih data starts: twelve bytes for RIFF, its size and "AVI ", twelve
            // for LIST, its size and "hdrl", then eight for avih and its size. The microseconds
            // per frame sit at +0, the total frames at +16, the width at +32 and the height at
            // +36.
            int l_nAvih = 32;
            // 1000000 / 15 = 66666 µs, so the recording runs at 15 frames per second.
            Assert.Equal(1000000 / 15, Entier(l_Avi, l_nAvih));
            Assert.Equal(64, Entier(l_Avi, l_nAvih + 32));
            Assert.Equal(48, Entier(l_Avi, l_nAvih + 36));

            int l_nMovi = Encoding.ASCII.GetString(l_Avi).IndexOf("movi");
            int l_nChunks = 0;
            // Each chunk is an 8-byte header followed by its data, so the loop jumps 8 plus the
            // size each time. It stops at the first tag that is not 00db, which is where idx1
            // begins.
            for (int pos = l_nMovi + 4; Encoding.ASCII.GetString(l_Avi, pos, 4) == "00db"; pos += 8 + Entier(l_Avi, pos + 4))
            {
                // 64 * 3 = 192 bytes a row, already a multiple of 4, times 48 rows gives 9216
                // bytes.
                Assert.Equal(64 * 3 * 48, Entier(l_Avi, pos + 4));
                l_nChunks++;
            }
            // About 0.15 s a frame at 15 fps: two frames written each time.
            Assert.InRange(l_nChunks, 6, 12);
            Assert.Equal(l_nChunks, Entier(l_Avi, l_nAvih + 16));
            // The strh data starts 8 bytes after its tag. The rate sits at +24, after the type,
            // the handler, the flags, the priority and language, the initial frames and the scale;
            // the length sits at +32.
            int l_nStrh = Encoding.ASCII.GetString(l_Avi).IndexOf("strh") + 8;
            Assert.Equal(15, Entier(l_Avi, l_nStrh + 24));
            Assert.Equal(l_nChunks, Entier(l_Avi, l_nStrh + 32));
        }

        [Fact]
        public void MotionIsMeasuredBetweenDifferentFramesOnly()
        {
            BaseStream l_Stream = new BaseStream();
            l_Stream.ProcessFrame(Outils.Image(64, 64, 0));
            // Two identical frames must leave the motion level at exactly zero.
            l_Stream.ProcessFrame(Outils.Image(64, 64, 0));
            Assert.Equal(0.0, l_Stream.MotionLevel);

            l_Stream.ProcessFrame(Outils.Image(64, 64, 32));
            Assert.True(l_Stream.MotionLevel > 0.0);
        }

        [Fact]
        public void TheRedBorderIsDrawnOnlyWithHighlighting()
        {
            foreach (bool l_bHighlight in new[] { false, true })
            {
                BaseStream l_Stream = new BaseStream();
                l_Stream.SetMovingObjectHighlight(l_bHighlight);
                l_Stream.ProcessFrame(Outils.Image(64, 64, 0));
                Bitmap l_Image = Outils.Image(64, 64, 32);
                // ProcessFrame draws on the bitmap it is given, so the test reads the border back
                // from l_Image.
                l_Stream.ProcessFrame(l_Image);

                int l_nRouges = 0;
                for (int x = 0; x < 64; x++)
                {
                    for (int y = 0; y < 64; y++)
                    {
                        Color c = l_Image.GetPixel(x, y);
                        // A pixel counts as red when R is 255 and G is not. The test expects such
                        // pixels exactly when highlighting is on.
                        if (c.R == 255 && c.G != 255)
                        {
                            l_nRouges++;
                        }
                    }
                }
                Assert.Equal(l_bHighlight, l_nRouges > 0);
            }
        }
    }
}

// Replacement for the third-party VFW AVI writer (Video for Windows does not exist on this host):
// a small managed writer of AVI (RIFF) files holding uncompressed 24-bit frames, with the members
// that BaseStream calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace MonitoringCameras.ThirdParties
{
    public class AVIWriter : IDisposable
    {
        private const int AVIF_HASINDEX = 0x10;
        private const int AVIIF_KEYFRAME = 0x10;

        private readonly string m_szCodec;
        private BinaryWriter m_Writer;
        private int m_nWidth;
        private int m_nHeight;
        private int m_nStride;
        private long m_lRiffSizePos;
        private long m_lTotalFramesPos;
        private long m_lLengthPos;
        private long m_lMoviSizePos;
        private readonly List<long> m_aFrameOffsets = new List<long>();

        public AVIWriter()
            : this(null)
        {
        }

        /// <summary>Only uncompressed frames are written: any codec fails in Open.</summary>
        public AVIWriter(string a_szCodec)
        {
            m_szCodec = a_szCodec;
            FrameRate = 25;
            Quality = -1;
        }

        public int FrameRate { get; set; }

        public int Quality { get; set; }

        public void Open(string a_szFileName, int a_nWidth, int a_nHeight)
        {
            if (m_szCodec != null)
            {
                throw new ApplicationException("Failed creating compressed stream: no " + m_szCodec + " compressor");
            }
            m_nWidth = a_nWidth;
            m_nHeight = a_nHeight;
            m_nStride = (a_nWidth * 3 + 3) & ~3;
            try
            {
                m_Writer = new BinaryWriter(new FileStream(a_szFileName, FileMode.Create, FileAccess.Write));
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Failed opening the file " + a_szFileName, ex);
            }

            BinaryWriter w = m_Writer;
            w.Write(FourCC("RIFF"));
            m_lRiffSizePos = w.BaseStream.Position;
            w.Write(0);
            w.Write(FourCC("AVI "));

            w.Write(FourCC("LIST"));
            w.Write(4 + (8 + 56) + (12 + (8 + 56) + (8 + 40)));
            w.Write(FourCC("hdrl"));

            w.Write(FourCC("avih"));
            w.Write(56);
            w.Write(1000000 / FrameRate);
            w.Write(m_nStride * m_nHeight * FrameRate);
            w.Write(0);
            w.Write(AVIF_HASINDEX);
            m_lTotalFramesPos = w.BaseStream.Position;
            w.Write(0);
            w.Write(0);
            w.Write(1);
            w.Write(m_nStride * m_nHeight);
            w.Write(m_nWidth);
            w.Write(m_nHeight);
            w.Write(new byte[16]);

            w.Write(FourCC("LIST"));
            w.Write(4 + (8 + 56) + (8 + 40));
            w.Write(FourCC("strl"));

            w.Write(FourCC("strh"));
            w.Write(56);
            w.Write(FourCC("vids"));
            w.Write(FourCC("DIB "));
            w.Write(0);
            w.Write((short)0);
            w.Write((short)0);
            w.Write(0);
            w.Write(1);
            w.Write(FrameRate);
            w.Write(0);
            m_lLengthPos = w.BaseStream.Position;
            w.Write(0);
            w.Write(m_nStride * m_nHeight);
            w.Write(Quality);
            w.Write(0);
            w.Write((short)0);
            w.Write((short)0);
            w.Write((short)m_nWidth);
            w.Write((short)m_nHeight);

            w.Write(FourCC("strf"));
            w.Write(40);
            w.Write(40);
            w.Write(m_nWidth);
            w.Write(m_nHeight);
            w.Write((short)1);
            w.Write((short)24);
            w.Write(0);
            w.Write(m_nStride * m_nHeight);
            w.Write(0);
            w.Write(0);
            w.Write(0);
            w.Write(0);

            w.Write(FourCC("LIST"));
            m_lMoviSizePos = w.BaseStream.Position;
            w.Write(0);
            w.Write(FourCC("movi"));
        }

        /// <summary>Writes the frame a_nCount times, rows bottom-up as a DIB holds them.</summary>
        public void AddFrame(Bitmap a_Frame, uint a_nCount)
        {
            if (m_Writer == null)
            {
                throw new ApplicationException("The AVI file is not open");
            }
            if (a_Frame.Width != m_nWidth || a_Frame.Height != m_nHeight)
            {
                throw new ArgumentException("The frame is " + a_Frame.Width + "x" + a_Frame.Height + ", the video " + m_nWidth + "x" + m_nHeight);
            }

            byte[] data = new byte[m_nStride * m_nHeight];
            BitmapData bits = a_Frame.LockBits(new System.Drawing.Rectangle(0, 0, m_nWidth, m_nHeight), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            try
            {
                for (int y = 0; y < m_nHeight; y++)
                {
                    Marshal.Copy(new IntPtr(bits.Scan0.ToInt64() + (long)y * bits.Stride), data, (m_nHeight - 1 - y) * m_nStride, m_nWidth * 3);
                }
            }
            finally
            {
                a_Frame.UnlockBits(bits);
            }

            for (uint i = 0; i < a_nCount; i++)
            {
                m_aFrameOffsets.Add(m_Writer.BaseStream.Position - (m_lMoviSizePos + 4));
                m_Writer.Write(FourCC("00db"));
                m_Writer.Write(data.Length);
                m_Writer.Write(data);
            }
        }

        /// <summary>
        /// Writes the index and the final sizes, then closes the file. From a finalizer the file
        /// may already be closed: it is then left as it is.
        /// </summary>
        public void Dispose()
        {
            if (m_Writer == null)
            {
                return;
            }
            BinaryWriter w = m_Writer;
            m_Writer = null;
            try
            {
                long moviEnd = w.BaseStream.Position;

                w.Write(FourCC("idx1"));
                w.Write(m_aFrameOffsets.Count * 16);
                foreach (long offset in m_aFrameOffsets)
                {
                    w.Write(FourCC("00db"));
                    w.Write(AVIIF_KEYFRAME);
                    w.Write((int)offset);
                    w.Write(m_nStride * m_nHeight);
                }
                long end = w.BaseStream.Position;

                w.Seek((int)m_lRiffSizePos, SeekOrigin.Begin);
                w.Write((int)(end - 8));
                w.Seek((int)m_lTotalFramesPos, SeekOrigin.Begin);
                w.Write(m_aFrameOffsets.Count);
                w.Seek((int)m_lLengthPos, SeekOrigin.Begin);
                w.Write(m_aFrameOffsets.Count);
                w.Seek((int)m_lMoviSizePos, SeekOrigin.Begin);
                w.Write((int)(moviEnd - m_lMoviSizePos - 4));
                w.Close();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private static int FourCC(string a_sz)
        {
            return BitConverter.ToInt32(Encoding.ASCII.GetBytes(a_sz), 0);
        }
    }
}

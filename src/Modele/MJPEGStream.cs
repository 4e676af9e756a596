using System;
using System.IO;
using System.Net;
using System.Text;

namespace MonitoringCameras.Modele
{
    /// <summary>
    /// IP camera that serves a multipart/x-mixed-replace stream of JPEG pictures: one request
    /// stays open and each part is a frame.
    /// </summary>
    public class MJPEGStream : JPEGStream
    {
        public override string GetCamType()
        {
            return "MJPEG";
        }

        protected override void ReadFrames(HttpWebResponse a_Response, Stream a_Stream)
        {
            string szContentType = a_Response.ContentType;
            int nIndex = szContentType.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (nIndex < 0)
            {
                throw new WebException("No multipart boundary in " + szContentType);
            }
            string szBoundary = szContentType.Substring(nIndex + 9).Split(';')[0].Trim().Trim('"');
            if (!szBoundary.StartsWith("--"))
            {
                szBoundary = "--" + szBoundary;
            }
            byte[] boundary = Encoding.ASCII.GetBytes(szBoundary);

            BufferedStream input = new BufferedStream(a_Stream);
            // Everything before the first boundary is a preamble.
            MemoryStream part = new MemoryStream();
            bool bFirst = true;
            while (!IsStopping())
            {
                if (!ReadToBoundary(input, boundary, part))
                {
                    return;
                }
                if (!bFirst)
                {
                    NewFrame(PartBody(part.ToArray()));
                }
                bFirst = false;
                part.SetLength(0);
            }
        }

        /// <summary>
        /// Copies the bytes up to the next boundary into a_Part; false at the end of the stream.
        /// </summary>
        private static bool ReadToBoundary(Stream a_Input, byte[] a_Boundary, MemoryStream a_Part)
        {
            int nMatched = 0;
            int b;
            while ((b = a_Input.ReadByte()) >= 0)
            {
                if (b == a_Boundary[nMatched])
                {
                    if (++nMatched == a_Boundary.Length)
                    {
                        return true;
                    }
                }
                else
                {
                    a_Part.Write(a_Boundary, 0, nMatched);
                    nMatched = 0;
                    if (b == a_Boundary[0])
                    {
                        nMatched = 1;
                    }
                    else
                    {
                        a_Part.WriteByte((byte)b);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A part is its headers, a blank line, then the picture followed by the line break that
        /// precedes the next boundary.
        /// </summary>
        private static byte[] PartBody(byte[] a_Part)
        {
            int nStart = 0;
            for (int i = 0; i + 3 < a_Part.Length; i++)
            {
                if (a_Part[i] == '\r' && a_Part[i + 1] == '\n' && a_Part[i + 2] == '\r' && a_Part[i + 3] == '\n')
                {
                    nStart = i + 4;
                    break;
                }
            }
            int nEnd = a_Part.Length;
            if (nEnd >= 2 && a_Part[nEnd - 2] == '\r' && a_Part[nEnd - 1] == '\n')
            {
                nEnd -= 2;
            }
            byte[] body = new byte[Math.Max(0, nEnd - nStart)];
            Array.Copy(a_Part, nStart, body, 0, body.Length);
            return body;
        }
    }
}

// Stand-in for DirectShowLib, the managed binding of Windows' DirectShow, which is Windows-only and
// which no package registry here serves. It holds only the members that Video calls. Its media
// detector reads the streams and the frame size through Debian's ffprobe and writes the frame at a
// given second through Debian's ffmpeg.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    public static class MediaType
    {
        public static readonly Guid Video = new Guid("73646976-0000-0010-8000-00AA00389B71");
    }

    [StructLayout(LayoutKind.Sequential)]
    public class AMMediaType
    {
        public IntPtr formatPtr;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct BitmapInfoHeader
    {
        public int Width;
        public int Height;
    }

    [StructLayout(LayoutKind.Sequential)]
    public class VideoInfoHeader
    {
        public BitmapInfoHeader BmiHeader;
    }

    public static class DsUtils
    {
        public static void FreeAMMediaType(AMMediaType mediaType)
        {
            Marshal.FreeCoTaskMem(mediaType.formatPtr);
            mediaType.formatPtr = IntPtr.Zero;
        }
    }

    public interface IMediaDet
    {
        int put_Filename(string newVal);
        int get_OutputStreams(out int pVal);
        int put_CurrentStream(int newVal);
        int get_StreamType(out Guid pVal);
        int get_StreamMediaType(AMMediaType pVal);
        int WriteBitmapBits(double StreamTime, int Width, int Height, string Filename);
    }

    public class MediaDet : IMediaDet
    {
        private const int E_FAIL = unchecked((int)0x80004005);
        private string _fileName;
        // One line a stream, as ffprobe writes it: "video,320,240" or "audio".
        private string[] _streams = new string[0];
        private int _current;

        public int put_Filename(string newVal)
        {
            string output;
            if (Run("ffprobe", "-v error -show_entries stream=codec_type,width,height -of csv=p=0 \"" + newVal + "\"", out output) != 0)
                return E_FAIL;
            _fileName = newVal;
            _streams = output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            return 0;
        }

        public int get_OutputStreams(out int pVal)
        {
            pVal = _streams.Length;
            return 0;
        }

        public int put_CurrentStream(int newVal)
        {
            _current = newVal;
            return 0;
        }

        /// <summary>
        /// MediaType.Video for a video stream; other streams have no type here.
        /// </summary>
        public int get_StreamType(out Guid pVal)
        {
            pVal = _streams[_current].StartsWith("video,") ? MediaType.Video : Guid.Empty;
            return 0;
        }

        public int get_StreamMediaType(AMMediaType pVal)
        {
            string[] fields = _streams[_current].Trim().Split(',');
            VideoInfoHeader videoInfo = new VideoInfoHeader();
            videoInfo.BmiHeader.Width = int.Parse(fields[1]);
            videoInfo.BmiHeader.Height = int.Parse(fields[2]);
            pVal.formatPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(VideoInfoHeader)));
            Marshal.StructureToPtr(videoInfo, pVal.formatPtr, false);
            return 0;
        }

        /// <summary>
        /// Writes the frame at StreamTime seconds as a bitmap of Width x Height; fails where
        /// ffmpeg writes nothing, as past the end of the stream.
        /// </summary>
        public int WriteBitmapBits(double StreamTime, int Width, int Height, string Filename)
        {
            string output;
            File.Delete(Filename);
            Run("ffmpeg", "-nostdin -v error -ss " + StreamTime.ToString(CultureInfo.InvariantCulture) + " -i \"" + _fileName
                + "\" -frames:v 1 -s " + Width + "x" + Height + " -y \"" + Filename + "\"", out output);
            return File.Exists(Filename) && new FileInfo(Filename).Length > 0 ? 0 : E_FAIL;
        }

        private static int Run(string fileName, string arguments, out string output)
        {
            ProcessStartInfo psi = new ProcessStartInfo(fileName, arguments);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (Process proc = Process.Start(psi))
            {
                output = proc.StandardOutput.ReadToEnd();
                proc.WaitForExit();
                return proc.ExitCode;
            }
        }
    }
}

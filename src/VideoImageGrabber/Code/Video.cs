using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using DirectShowLib;

namespace VideoImageGrabber.Code
{
    /// <summary>
    /// Grabs a frame of a video through DirectShow's media detector.
    /// </summary>
    class Video : IDisposable
    {
        private IMediaDet _mediaDet = (IMediaDet)new MediaDet();
        // The reason of the last failure, shown in the Log tab.
        public string stdError = "";

        /// <summary>
        /// Saves the frame at aSeconds of the first video stream as a JPEG at aImageFile. Returns
        /// false, with the reason in stdError, when that fails.
        /// </summary>
        public bool GetSnapShot(string aVideoFile, double aSeconds, string aImageFile)
        {
            try
            {
                int hr = _mediaDet.put_Filename(aVideoFile);
                if (hr < 0)
                    return Fail("cannot open the file", hr);
                int streamCount;
                _mediaDet.get_OutputStreams(out streamCount);
                for (int i = 0; i < streamCount; i++)
                {
                    Guid streamType;
                    _mediaDet.put_CurrentStream(i);
                    _mediaDet.get_StreamType(out streamType);
                    if (streamType != MediaType.Video)
                        continue;

                    AMMediaType mediaType = new AMMediaType();
                    _mediaDet.get_StreamMediaType(mediaType);
                    VideoInfoHeader videoInfo = (VideoInfoHeader)Marshal.PtrToStructure(mediaType.formatPtr, typeof(VideoInfoHeader));
                    DsUtils.FreeAMMediaType(mediaType);

                    // The detector writes the frame as a bitmap, which is saved again as JPEG.
                    string bmpFile = Path.ChangeExtension(aImageFile, ".bmp");
                    hr = _mediaDet.WriteBitmapBits(aSeconds, videoInfo.BmiHeader.Width, videoInfo.BmiHeader.Height, bmpFile);
                    if (hr < 0)
                        return Fail("no frame at " + aSeconds.ToString() + " s", hr);
                    using (Bitmap bm = new Bitmap(bmpFile))
                        bm.Save(aImageFile, ImageFormat.Jpeg);
                    File.Delete(bmpFile);
                    return true;
                }
                stdError = "no video stream";
            }
            catch (Exception e)
            {
                stdError = e.Message;
            }
            return false;
        }

        private bool Fail(string aReason, int hr)
        {
            stdError = aReason + " (0x" + hr.ToString("X8") + ")";
            return false;
        }

        public void Dispose()
        {
            if (Marshal.IsComObject(_mediaDet))
                Marshal.ReleaseComObject(_mediaDet);
        }
    }
}

using System;
using System.Drawing;
using Microsoft.WindowsAPICodePack.Shell;

namespace VideoImageGrabber.Code
{
    /// <summary>
    /// Asks the shell for a file's thumbnail.
    /// </summary>
    class ThumbnailCreator : IDisposable
    {
        private ShellObject _shellObject;

        /// <summary>
        /// The shell's extra-large thumbnail of the file, or null where it has none.
        /// </summary>
        public Image GetThumbNail(string fileName)
        {
            _shellObject = ShellObject.FromParsingName(fileName);
            return _shellObject.Thumbnail.ExtraLargeBitmap;
        }

        public void Dispose()
        {
            if (_shellObject != null)
                _shellObject.Dispose();
        }
    }
}

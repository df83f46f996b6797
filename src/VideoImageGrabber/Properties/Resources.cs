using System.Drawing;

namespace VideoImageGrabber.Properties
{
    /// <summary>
    /// Serves the images that the designers read as resources, from the files embedded under Images.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap folder
        {
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("VideoImageGrabber.Images.folder.png")); }
        }
    }
}

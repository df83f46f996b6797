// Stand-in for Microsoft.WindowsAPICodePack.Shell, the Windows shell's managed binding, which needs
// the Windows shell and which no package registry here serves. It holds only the members that the
// program calls. The libraries are read from the .library-ms files of the Libraries folder, their
// folder type named by the registry as the shell names it, and a thumbnail is the file's first
// video frame, made by Debian's ffmpeg.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Xml;
using Microsoft.Win32;

namespace Microsoft.WindowsAPICodePack.Shell
{
    public enum LibraryFolderType { Generic, Pictures, Videos }

    public class ShellObject : IDisposable
    {
        public string Name { get; internal set; }
        public string ParsingName { get; internal set; }

        public static ShellObject FromParsingName(string parsingName)
        {
            return new ShellObject { Name = Path.GetFileName(parsingName), ParsingName = parsingName };
        }

        public ShellThumbnail Thumbnail
        {
            get { return new ShellThumbnail(ParsingName); }
        }

        public void Dispose()
        {
        }
    }

    public class ShellFolder : ShellObject
    {
    }

    /// <summary>
    /// A known folder of the file system, listing the libraries it holds.
    /// </summary>
    public class KnownFolder : IEnumerable<ShellObject>
    {
        public string Path { get; private set; }

        internal KnownFolder(string path)
        {
            Path = path;
        }

        public IEnumerator<ShellObject> GetEnumerator()
        {
            foreach (string file in Directory.GetFiles(Path, "*" + ShellLibrary.FileExtension))
                yield return new ShellObject { Name = System.IO.Path.GetFileNameWithoutExtension(file), ParsingName = file };
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ShellLibrary : ShellObject, IEnumerable<ShellFolder>
    {
        internal const string FileExtension = ".library-ms";
        private readonly List<ShellFolder> _folders = new List<ShellFolder>();

        public LibraryFolderType LibraryType { get; private set; }

        /// <summary>
        /// %APPDATA%\Microsoft\Windows\Libraries, as on Windows.
        /// </summary>
        public static KnownFolder LibrariesKnownFolder
        {
            get { return new KnownFolder(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "Windows", "Libraries")); }
        }

        public static ShellLibrary Load(string libraryName, bool isReadOnly)
        {
            string fileName = Path.Combine(LibrariesKnownFolder.Path, libraryName + FileExtension);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(fileName);

            ShellLibrary library = new ShellLibrary { Name = libraryName, ParsingName = fileName };
            // templateInfo/folderType holds the GUID of a folder type, whose FolderTypes key names it.
            XmlNodeList folderType = doc.GetElementsByTagName("folderType");
            LibraryFolderType type;
            if (folderType.Count > 0 && Enum.TryParse((string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\FolderTypes\" + folderType[0].InnerText.Trim(), "CanonicalName", null), out type))
                library.LibraryType = type;
            foreach (XmlNode location in doc.GetElementsByTagName("simpleLocation"))
            {
                if (location["url"] != null)
                    library._folders.Add(new ShellFolder { Name = Path.GetFileName(location["url"].InnerText), ParsingName = location["url"].InnerText });
            }
            return library;
        }

        public IEnumerator<ShellFolder> GetEnumerator()
        {
            return _folders.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ShellThumbnail
    {
        private readonly string _parsingName;

        internal ShellThumbnail(string parsingName)
        {
            _parsingName = parsingName;
        }

        /// <summary>
        /// The file's first video frame, fitted in 256x256 as the shell's extra-large thumbnail, or
        /// null for a file with no video.
        /// </summary>
        public Bitmap ExtraLargeBitmap
        {
            get
            {
                ProcessStartInfo psi = new ProcessStartInfo("ffmpeg", "-nostdin -v quiet -i \"" + _parsingName
                    + "\" -frames:v 1 -vf scale=256:256:force_original_aspect_ratio=decrease -f image2pipe -vcodec png -");
                psi.UseShellExecute = false;
                psi.RedirectStandardOutput = true;
                MemoryStream png = new MemoryStream();
                using (Process proc = Process.Start(psi))
                {
                    proc.StandardOutput.BaseStream.CopyTo(png);
                    proc.WaitForExit();
                }
                if (png.Length == 0)
                    return null;
                return new Bitmap(png);
            }
        }
    }
}

/*
 * Checks Refresh Library when no processing command is set. In library mode it reads .library-ms
 * files from a folder under XDG_CONFIG_HOME and lists the media of the Videos library. In folder
 * mode it follows .lnk shortcuts to their targets. Frames come from the DirectShow grab or, when
 * that fails, from the shell thumbnail. Shortcut builds the smallest shortcut bytes that
 * SLink.ResolveShortcut reads.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace VideoImageGrabber.Tests
{
    /// <summary>
    /// Refresh Library over the Windows libraries, a folder and its shortcuts, and the frames it
    /// grabs with no processing command.
    /// </summary>
    public class ScanTests
    {
        /// <summary>
        /// Writes a library description with the given folder type and one simpleLocation url per
        /// folder, which are the elements ShellLibrary.Load reads.
        /// </summary>
        private static void Library(string aLibraries, string aName, string aFolderType, params string[] aFolders)
        {
            Directory.CreateDirectory(aLibraries);
            File.WriteAllText(Path.Combine(aLibraries, aName + ".library-ms"),
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<libraryDescription xmlns=\"http://schemas.microsoft.com/windows/2009/library\">\n"
                + "  <templateInfo>\n    <folderType>" + aFolderType + "</folderType>\n  </templateInfo>\n  <searchConnectorDescriptionList>\n"
                + string.Concat(aFolders.Select(f => "    <searchConnectorDescription>\n      <simpleLocation>\n        <url>" + f + "</url>\n      </simpleLocation>\n    </searchConnectorDescription>\n"))
                + "  </searchConnectorDescriptionList>\n</libraryDescription>\n");
        }

        [Fact]
        public void LibraryModeListsTheMediaOfTheVideosLibrariesSortedByTitle()
        {
            string root = Ui.NewFolder();
            // On Linux, ApplicationData follows XDG_CONFIG_HOME, so the Libraries folder moves
            // under this test's root.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "config"));
            string libraries = Path.Combine(root, "config", "Microsoft", "Windows", "Libraries");
            string zeta = Ui.Media(Path.Combine(root, "films", "zeta.mp3"), 1, false);
            string alpha = Ui.Media(Path.Combine(root, "more", "alpha.mp3"), 1, false);
            Ui.Media(Path.Combine(root, "photos", "beta.mp3"), 1, false);
            // Only the Videos library's two folders should be listed; the Pictures library's beta
            // is left out.
            Library(libraries, "Videos", "{5fa96407-7e77-483c-ac93-691d05850de8}", Path.Combine(root, "films"), Path.Combine(root, "more"));
            Library(libraries, "Pictures", "{b3690e58-e961-423b-b687-386ebfd83239}", Path.Combine(root, "photos"));
            // This library has no folderType, so it keeps the Generic type. Its url, the whole
            // root, must add nothing to the list.
            File.WriteAllText(Path.Combine(libraries, "General.library-ms"), "<libraryDescription><simpleLocation><url>" + root + "</url></simpleLocation></libraryDescription>");

            using (frmMain form = Ui.Main(null))
            {
                ListView list = Ui.Refresh(form);
                // Sorted by title, alpha comes before zeta even though zeta's folder is listed
                // first.
                Assert.Equal(new[] { alpha, zeta }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void LibraryModeWithNoLibrariesFolderReportsTheError()
        {
            string root = Ui.NewFolder();
            // The config folder is set but holds no Libraries folder, so listing library files
            // throws.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "config"));
            using (frmMain form = Ui.Main(null))
            {
                var captions = Ui.Answering(() => Ui.Get<Button>(form, "btnBuildLibrary").PerformClick());
                Assert.Equal(new[] { "Error getting Library folders" }, captions);
            }
            // The error is also written to LastError.txt under the temp data folder.
            Assert.Contains("NLError", File.ReadAllText(Path.Combine(root, "temp", "VideoImageGrabberData", "LastError.txt")));
        }

        [Fact]
        public void AClipShorterThanTheGrabSecondGetsTheShellThumbnail()
        {
            string root = Ui.NewFolder();
            // On a 2-second clip the DirectShow grab writes no frame, so the shell thumbnail, the
            // clip's first frame, is used instead.
            string clip = Ui.Media(Path.Combine(root, "Short.mkv"), 2);
            using (frmMain form = Ui.Main(root))
            {
                Assert.Equal("Found", Ui.Status(Ui.Refresh(form), clip));
                // The fallback is noted in the Log tab.
                Assert.Contains("trying from thumbnail", Ui.Get<TextBox>(form, "txtError").Text);
            }
        }

        [Fact]
        public void DirectShowGrabsTheFrameAndGrabImageTakesAnotherSecond()
        {
            string root = Ui.NewFolder();
            string clip = Ui.Media(Path.Combine(root, "clip.mp4"), 8);
            using (frmMain form = Ui.Main(root))
            {
                Assert.Equal("Found", Ui.Status(Ui.Refresh(form), clip));
                Ui.Select(form, clip);
                Assert.Equal("320x240", Ui.Get<Label>(form, "lblSize").Text);
                byte[] first = File.ReadAllBytes(Ui.TmpImage(clip));

                Ui.Get<TabControl>(form, "tcMedias").SelectedIndex = 1;
                // A grab at 6 seconds must change the temp image's bytes while the size label
                // still reads 320x240.
                Ui.Get<NumericUpDown>(form, "nudSeconds").Value = 6;
                Ui.Get<Button>(form, "btnGrabImage").PerformClick();
                Assert.NotEqual(first, File.ReadAllBytes(Ui.TmpImage(clip)));
                Assert.Equal("320x240", Ui.Get<Label>(form, "lblSize").Text);
            }
        }

        [Fact]
        public void ASoundOnlyFileHasNoImageAndTheReasonInTheLog()
        {
            string root = Ui.NewFolder();
            string song = Ui.Media(Path.Combine(root, "song.mp3"), 1, false);
            string other = Ui.Media(Path.Combine(root, "other.mp3"), 1, false);
            // A text file named like a cover does not count, so other stays No Image.
            File.WriteAllText(Path.Combine(root, "other.jpg"), "not a picture");
            using (frmMain form = Ui.Main(root))
            {
                ListView list = Ui.Refresh(form);
                Assert.Equal("No Image", Ui.Status(list, song));
                // Video.GetSnapShot finds no video stream, and its reason reaches the log box.
                Assert.Contains("no video stream", Ui.Get<TextBox>(form, "txtError").Text);
                Assert.Equal("No Image", Ui.Status(list, other));
            }
        }

        /// <summary>
        /// The bytes of a shortcut whose LinkInfo holds aBasePath and aSuffix.
        /// </summary>
        private static byte[] Shortcut(string aBasePath, string aSuffix)
        {
            // Both strings carry their null terminator. With base "/e/" (4 bytes) and suffix
            // "s.mp3" (6 bytes), the array is 76+28+4+6 = 114 bytes.
            byte[] basePath = Encoding.Default.GetBytes(aBasePath + "\0"), suffix = Encoding.Default.GetBytes(aSuffix + "\0");
            byte[] data = new byte[76 + 28 + basePath.Length + suffix.Length];
            BitConverter.GetBytes(76).CopyTo(data, 0);
            // Flags 0x2 is HasLinkInfo alone, so no ID list follows the 76-byte header and
            // LinkInfo starts at byte 76.
            BitConverter.GetBytes(0x2).CopyTo(data, 20);
            // LinkInfo fields are: size, header size 28, flags 0x1 for a local base path, volume
            // ID offset, base path offset 28, network offset, then suffix offset. In the example
            // the suffix offset is 32, which points to byte 108.
            int[] linkInfo = { data.Length - 76, 28, 0x1, 0, 28, 0, 28 + basePath.Length };
            for (int i = 0; i < linkInfo.Length; i++)
                BitConverter.GetBytes(linkInfo[i]).CopyTo(data, 76 + 4 * i);
            // The base path starts at 76+28 = 104, and the suffix follows right after it.
            basePath.CopyTo(data, 104);
            suffix.CopyTo(data, 104 + basePath.Length);
            return data;
        }

        [Fact]
        public void AFolderScanFollowsShortcutsToMediaAndSkipsTheOthers()
        {
            string root = Ui.NewFolder();
            string scanned = Path.Combine(root, "scanned");
            string song = Ui.Media(Path.Combine(root, "elsewhere", "song.mp3"), 1, false);
            string own = Ui.Media(Path.Combine(scanned, "zz.mp3"), 1, false);
            File.WriteAllText(Path.Combine(root, "elsewhere", "notes.txt"), "text");
            // The base path ends in '/', so base plus suffix joins into the song's full path.
            File.WriteAllBytes(Path.Combine(scanned, "a song.lnk"), Shortcut(Path.Combine(root, "elsewhere") + "/", "song.mp3"));
            // This shortcut resolves to a text file, which the scan must skip.
            File.WriteAllBytes(Path.Combine(scanned, "b notes.lnk"), Shortcut(Path.Combine(root, "elsewhere", "notes.txt"), ""));
            // Cut to 90 bytes, so reading the base-path offset at byte 92 throws and
            // ResolveShortcut returns an empty string.
            File.WriteAllBytes(Path.Combine(scanned, "c damaged.lnk"), Shortcut(song, "").Take(90).ToArray());

            using (frmMain form = Ui.Main(scanned))
            {
                ListView list = Ui.Refresh(form);
                // The list shows the shortcut's target path rather than the .lnk, with the
                // folder's own file after it.
                Assert.Equal(new[] { song, own }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }
    }
}

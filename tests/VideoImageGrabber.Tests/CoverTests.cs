/*
 * Drives the main form with a processing command, either the ffmpeg binary or a shell script
 * wrapped around it, and checks what the grabs leave on disk. It covers grabs kept in the temp
 * folder, covers saved beside the videos by the save buttons, a dropped picture, and sorting by
 * status. Each test starts from a new folder and asserts on the item statuses and on the files.
 * Private event handlers are raised through reflection.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VideoImageGrabber.Tests
{
    /// <summary>
    /// Grabs through the processing command, and the covers saved beside the videos.
    /// </summary>
    public class CoverTests
    {
        private const string Ffmpeg = "/usr/bin/ffmpeg";

        /// <summary>
        /// Calls the form's private handler named aName, with the form as sender and args as event
        /// data. A wrong name makes GetMethod return null, and the Invoke then throws.
        /// </summary>
        private static void Handler(frmMain form, string aName, object args)
        {
            typeof(frmMain).GetMethod(aName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new[] { form, args });
        }

        [Fact]
        public void SaveThisImageMovesTheGrabBesideTheVideoAndTheNextRefreshFindsIt()
        {
            string root = Ui.NewFolder();
            string clip = Ui.Media(Path.Combine(root, "videos", "clip.mp4"), 8);
            string cover = Path.Combine(root, "videos", "clip.jpg");
            using (frmMain form = Ui.Main(root, Ffmpeg))
            {
                ListView list = Ui.Refresh(form);
                Assert.Equal("Found", Ui.Status(list, clip));
                // The grab's temp name is the video's full path with each '/' turned into '~'. For
                // example, root /t/r gives ~t~r~videos~clip.jpg.
                string tmp = Path.Combine(root, "temp", "VideoImageGrabber", root.Replace('/', '~') + "~videos~clip.jpg");
                Assert.True(File.Exists(tmp));

                Ui.Select(form, clip);
                // Index 1 is the Image tab, where Save Image moves the grab to clip.jpg beside the
                // video and marks the item ok.
                Ui.Get<TabControl>(form, "tcMedias").SelectedIndex = 1;
                Ui.Get<Button>(form, "btnSaveImage").PerformClick();
                Assert.Equal("ok", Ui.Status(list, clip));
                Assert.True(File.Exists(cover));
                Assert.False(File.Exists(tmp));

                // Back on the first tab, a new refresh still reads ok, so the saved cover is found
                // on its own.
                Ui.Get<TabControl>(form, "tcMedias").SelectedIndex = 0;
                Assert.Equal("ok", Ui.Status(Ui.Refresh(form), clip));
            }
        }

        [Fact]
        public void ACommandThatWritesMuchToItsOutputStillGrabs()
        {
            string root = Ui.NewFolder();
            string clip = Ui.Media(Path.Combine(root, "videos", "clip.mp4"), 8);
            string noisy = Path.Combine(root, "noisy.sh");
            // The script writes a million zero bytes to its output and then runs ffmpeg with the
            // same arguments. If that output goes unread, head blocks on the full pipe, timeout
            // stops it after 10 seconds and the script exits 1, so no Found status.
            File.WriteAllText(noisy, "timeout 10 head -c 1000000 /dev/zero || exit 1\nexec " + Ffmpeg + " \"$@\"\n");
            using (frmMain form = Ui.Main(Path.Combine(root, "videos"), "/bin/sh"))
            {
                frmSettings settings = Ui.Get<frmSettings>(form, "frmSet");
                // Prefixing the script path makes /bin/sh run the script, passing the usual
                // parameters on as its arguments.
                settings.ProcessParam = "\"" + noisy + "\" " + settings.ProcessParam;
                Assert.Equal("Found", Ui.Status(Ui.Refresh(form), clip));
            }
        }

        [Fact]
        public void GrabAndSaveSelectedSavesACoverForEachSelectedItem()
        {
            string root = Ui.NewFolder();
            string first = Ui.Media(Path.Combine(root, "a", "first.mp4"), 8);
            string second = Ui.Media(Path.Combine(root, "b", "second.mp4"), 8);
            using (frmMain form = Ui.Main(root, Ffmpeg))
            {
                ListView list = Ui.Refresh(form);
                Ui.Select(form, first, second);
                Ui.Get<Button>(form, "btnGrabSave").PerformClick();
                Assert.Equal(new[] { "ok", "ok" }, new[] { Ui.Status(list, first), Ui.Status(list, second) });
            }
            // Checked after the form is disposed: each cover lands in its own video's folder,
            // named after the video with .jpg.
            Assert.True(File.Exists(Path.Combine(root, "a", "first.jpg")));
            Assert.True(File.Exists(Path.Combine(root, "b", "second.jpg")));
        }

        [Fact]
        public void SaveAllImagesMovesEveryGrabWithNoCoverAndKeepsTheCovers()
        {
            string root = Ui.NewFolder();
            string first = Ui.Media(Path.Combine(root, "first.mp4"), 8);
            string second = Ui.Media(Path.Combine(root, "second.mp4"), 8);
            string secondCover = Path.Combine(root, "second.jpg");
            using (frmMain form = Ui.Main(root, Ffmpeg))
            {
                Ui.Refresh(form);
                // Written after the refresh, so second already has a cover when Save All Images
                // runs, while first has only its grab.
                File.WriteAllText(secondCover, "kept");
                Ui.Select(form, first);
                Ui.Answering(() => Ui.Get<Button>(form, "btnSaveAllImage").PerformClick());
                // The picture shown before is released, and the Image tab still paints.
                Assert.Empty(Ui.PaintErrors(() => Ui.Get<TabControl>(form, "tcMedias").SelectedIndex = 1));
            }
            // first's grab became first.jpg and left the temp folder. second's cover is untouched
            // and its grab stays in the temp folder.
            Assert.True(File.Exists(Path.Combine(root, "first.jpg")));
            Assert.False(File.Exists(Ui.TmpImage(first)));
            Assert.Equal("kept", File.ReadAllText(secondCover));
            Assert.True(File.Exists(Ui.TmpImage(second)));
        }

        [Fact]
        public void ADroppedImageBecomesTheSelectedMediasPicture()
        {
            string root = Ui.NewFolder();
            string clip = Ui.Media(Path.Combine(root, "videos", "clip.mp4"), 2);
            string dropped = Path.Combine(root, "dropped.png");
            using (Bitmap bm = new Bitmap(100, 50))
                bm.Save(dropped);
            using (frmMain form = Ui.Main(Path.Combine(root, "videos"), Ffmpeg))
            {
                ListView list = Ui.Refresh(form);
                Assert.Equal("No Image", Ui.Status(list, clip));
                Ui.Select(form, clip);
                // Raises the drop as if a file were dragged onto the picture box, with Move both
                // allowed and chosen.
                Handler(form, "pictBox_DragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { dropped }), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Equal("Found", Ui.Status(list, clip));
            }
            // The saved grab keeps the dropped image's 100x50 size, so the dropped file is taken
            // rather than a new frame.
            using (Bitmap saved = new Bitmap(Ui.TmpImage(clip)))
                Assert.Equal(new Size(100, 50), saved.Size);
        }

        [Fact]
        public void AClickOnTheStatusHeaderSortsByStatus()
        {
            string root = Ui.NewFolder();
            string song = Ui.Media(Path.Combine(root, "a song.mp3"), 1, false);
            string clip = Ui.Media(Path.Combine(root, "z clip.mp4"), 8);
            using (frmMain form = Ui.Main(root, Ffmpeg))
            {
                ListView list = Ui.Refresh(form);
                // Items start sorted by name, so the song comes first.
                Assert.Equal(new[] { song, clip }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                // A click on column 1 sorts by status, which puts the clip before the song.
                Handler(form, "lvMedias_ColumnClick", new ColumnClickEventArgs(1));
                Assert.Equal(new[] { clip, song }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }
    }
}

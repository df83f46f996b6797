/*
 * Checks the main form's start-up resources, the About box and the Preferences dialog. For
 * Preferences, OK stores the settings in the current user's registry key, where a new dialog reads
 * them back. OK with a missing folder and a missing command leaves the dialog open. Each dialog a
 * click opens is handled in a callback, and the captions seen are checked.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace VideoImageGrabber.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainWindowIsCreatedWithItsResources()
        {
            Ui.NewFolder();
            using (frmMain form = Ui.Main(null))
            {
                // The form icon and the settings dialog's process-button image must both be loaded
                // once the form is built.
                Assert.NotNull(form.Icon);
                Assert.NotNull(Ui.Get<Button>(Ui.Get<frmSettings>(form, "frmSet"), "btnProcess").Image);
            }
        }

        [Fact]
        public void AboutBoxShowsNameAndVersion()
        {
            Ui.NewFolder();
            string[] texts = null;
            using (frmMain form = Ui.Main(null))
            {
                var captions = Ui.Answering(() => Ui.Get<ToolStripMenuItem>(form, "aboutBoxToolStripMenuItem").PerformClick(), about =>
                {
                    // Reads every control's text before closing the box with its OK button.
                    texts = about.Controls.Cast<Control>().Select(c => c.Text).ToArray();
                    about.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                    return true;
                });
                // Only the About box opens, titled as its designer sets it.
                Assert.Equal(new[] { "About Video Image Grabber" }, captions);
            }
            // The name comes from the assembly's product attribute, and the version is "Version "
            // followed by the assembly version.
            Assert.Contains("Video Image Grabber", texts);
            Assert.Contains("Version 1.0.0.0", texts);
        }

        [Fact]
        public void PreferencesOkStoresTheSettingsAndANewDialogLoadsThem()
        {
            string folder = Ui.NewFolder();
            using (frmMain form = Ui.Main(null))
            {
                Ui.Answering(() => Ui.Get<ToolStripMenuItem>(form, "preferencesToolStripMenuItem").PerformClick(), dialog =>
                {
                    frmSettings settings = (frmSettings)dialog;
                    // Sets each setting, then closes the dialog with OK so the settings are
                    // stored.
                    settings.IsSpecificFolder = true;
                    settings.SpecificFolder = folder;
                    settings.IsProcess = true;
                    settings.ProcessPath = "/usr/bin/ffmpeg";
                    settings.ProcessParam = "-i \"<1>\"";
                    settings.LibraryCheck = 1;
                    return Ui.Ok(dialog);
                });
            }
            // The scan folder is stored in the current user's registry key under ScanFolder.
            Assert.Equal(folder, Registry.GetValue(@"HKEY_CURRENT_USER\Software\Northwind Tools\VideoImageGrabber", "ScanFolder", null));
            // A fresh dialog reads every setting back from storage.
            using (frmSettings loaded = new frmSettings())
            {
                Assert.True(loaded.IsSpecificFolder);
                Assert.Equal(folder, loaded.SpecificFolder);
                Assert.True(loaded.IsProcess);
                Assert.Equal("/usr/bin/ffmpeg", loaded.ProcessPath);
                Assert.Equal("-i \"<1>\"", loaded.ProcessParam);
                Assert.Equal(1, loaded.LibraryCheck);
            }
        }

        [Fact]
        public void PreferencesOkWithAMissingFolderAndCommandKeepsTheDialogOpen()
        {
            string folder = Ui.NewFolder();
            bool stayedOpen = false;
            int oks = 0;
            using (frmMain form = Ui.Main(null))
            {
                var captions = Ui.Answering(() => Ui.Get<ToolStripMenuItem>(form, "preferencesToolStripMenuItem").PerformClick(), dialog =>
                {
                    frmSettings settings = dialog as frmSettings;
                    if (settings == null)
                        return Ui.Ok(dialog);
                    // oks counts the calls made with the settings dialog. The first call sets a
                    // missing folder and a missing command and sets DialogResult to OK. A second
                    // call with the same dialog can only come if it stayed open.
                    if (oks++ == 0)
                    {
                        settings.IsSpecificFolder = true;
                        settings.SpecificFolder = folder + "/missing";
                        settings.IsProcess = true;
                        settings.ProcessPath = folder + "/nocommand";
                        settings.DialogResult = DialogResult.OK;
                        return false;
                    }
                    // Reaching this point shows the dialog stayed open after OK; Cancel then
                    // closes it.
                    stayedOpen = true;
                    settings.DialogResult = DialogResult.Cancel;
                    return true;
                });
                // The settings dialog opens once, and two message boxes with that caption follow
                // the refused OK.
                Assert.Equal(new[] { "Settings", "Press OK to procede", "Press OK to procede" }, captions);
            }
            Assert.True(stayedOpen);
        }
    }
}

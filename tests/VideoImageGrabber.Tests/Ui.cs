using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VideoImageGrabber.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would, and makes the files a test scans.
    /// </summary>
    static class Ui
    {
        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Runs act. The modal dialog on top is handed to answer until answer returns true; by
        /// default OK is pressed. Returns the captions of the dialogs met, in order.
        /// </summary>
        public static List<string> Answering(Action act, Func<Form, bool> answer = null)
        {
            List<Form> met = new List<Form>(), done = new List<Form>();
            List<string> captions = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            bool pending = false;
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !done.Contains(f));
                if (top == null || pending)
                    return;
                if (!met.Contains(top))
                {
                    met.Add(top);
                    captions.Add(top.Text);
                }
                // Answered outside the tick, since a dialog that the answer opens stops the ticks
                // until it closes.
                pending = true;
                top.BeginInvoke((Action)(() =>
                {
                    pending = false;
                    if ((answer ?? Ok)(top))
                        done.Add(top);
                }));
            };
            timer.Start();
            try { act(); }
            finally { timer.Dispose(); }
            return captions;
        }

        /// <summary>
        /// Runs act and lets the windows paint. Returns the errors that reached the message loop.
        /// </summary>
        public static List<Exception> PaintErrors(Action act)
        {
            List<Exception> errors = new List<Exception>();
            System.Threading.ThreadExceptionEventHandler handler = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += handler;
            try
            {
                act();
                Application.DoEvents();
            }
            finally { Application.ThreadException -= handler; }
            return errors;
        }

        public static bool Ok(Form dialog)
        {
            dialog.DialogResult = DialogResult.OK;
            return true;
        }

        /// <summary>
        /// A shown main window whose preferences scan aFolder, grabbing through aProcess when given.
        /// </summary>
        public static frmMain Main(string aFolder, string aProcess = null)
        {
            frmMain form = new frmMain();
            frmSettings settings = Get<frmSettings>(form, "frmSet");
            settings.IsSpecificFolder = aFolder != null;
            settings.SpecificFolder = aFolder ?? "";
            settings.LibraryCheck = 0;
            settings.IsProcess = aProcess != null;
            settings.ProcessPath = aProcess ?? "";
            settings.ProcessParam = "-v error -ss <3> -i \"<1>\" -frames:v 1 -y \"<2>\"";
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static ListView Refresh(frmMain form)
        {
            Answering(() => Get<Button>(form, "btnBuildLibrary").PerformClick());
            return Get<ListView>(form, "lvMedias");
        }

        public static string Status(ListView list, string fullName)
        {
            return list.Items.Cast<ListViewItem>().Single(i => i.Text == fullName).SubItems[1].Text;
        }

        public static void Select(frmMain form, params string[] fullNames)
        {
            ListView list = Get<ListView>(form, "lvMedias");
            foreach (ListViewItem item in list.Items)
            {
                if (fullNames.Contains(item.Text))
                    list.FocusedItem = item;
                item.Selected = fullNames.Contains(item.Text);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// A fresh folder for one test, which also holds the program's TEMP.
        /// </summary>
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "VideoImageGrabber.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("TEMP", Path.Combine(folder, "temp"));
            return folder;
        }

        /// <summary>
        /// Makes a 320x240 test video whose frames show the second, or a sound when aVideo is false.
        /// </summary>
        public static string Media(string aFileName, int aSeconds, bool aVideo = true)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(aFileName));
            string source = aVideo ? "testsrc=duration=" + aSeconds + ":size=320x240:rate=10" : "sine=duration=" + aSeconds;
            using (Process proc = Process.Start(new ProcessStartInfo("ffmpeg", "-nostdin -v error -f lavfi -i " + source + " -y \"" + aFileName + "\"") { UseShellExecute = false }))
                proc.WaitForExit();
            return aFileName;
        }

        public static string TmpImage(string aFileName)
        {
            string cover = Path.Combine(Path.GetDirectoryName(aFileName), Path.GetFileNameWithoutExtension(aFileName) + ".jpg");
            return Path.Combine(Environment.GetEnvironmentVariable("TEMP"), "VideoImageGrabber", cover.Replace('/', '~'));
        }
    }
}

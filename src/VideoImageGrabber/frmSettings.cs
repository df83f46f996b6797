/*
 * Shows a settings dialog whose values live under one current-user registry key. The constructor
 * builds the controls and calls LoadParam, and the Load event calls it again, copying the stored
 * values into the controls and syncing which inputs are enabled. The radio buttons and the
 * processing checkbox keep those enabled states in step while the dialog is open. Closing with OK
 * checks the folder and command paths, keeps the dialog open if either check fails, and otherwise
 * writes all six values back to the registry.
 */
using System;

using System.Windows.Forms;
using DrateDex.Code;
using Microsoft.Win32;

namespace VideoImageGrabber
{
    public partial class frmSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// This is a full path that includes the hive, which is the form Registry.GetValue and
        /// SetValue expect. SetValue creates the key if it is missing.
        /// </summary>
        private const string regKeyName = "HKEY_CURRENT_USER\\Software\\Northwind Tools\\VideoImageGrabber";

        public void LoadParam()
        {
            // lerr records the last step reached, and MyTrace.SaveError receives it together with
            // the exception.
            int lerr = 0;
            try
            {
                lerr = 1;
                lerr = 2;
                // GetValue returns null when the key is absent, and a null Text leaves the box
                // empty.
                txtSpecificFolder.Text = (string)Registry.GetValue(regKeyName, "ScanFolder", string.Empty);
                lerr = 3;
                txtProcess.Text = (string)Registry.GetValue(regKeyName, "ProcessPath", string.Empty);
                lerr = 4;
                txtArg.Text = (string)Registry.GetValue(regKeyName, "ProcessParam", string.Empty);
                lerr = 5;
                try
                {
                    lerr = 55;
                    // The index is stored as a DWORD. If the key is missing, the null cannot be
                    // unboxed to int and the inner catch selects index 0.
                    cbFolderLibrary.SelectedIndex = (int)Registry.GetValue(regKeyName, "LibraryCheck", 0);
                }
                catch (Exception)
                {
                    lerr = 56;
                    cbFolderLibrary.SelectedIndex = 0;
                }
                lerr = 6;
                // Booleans come back as the strings "True" or "False" because SetValue stored them
                // through ToString. Setting Checked from code does not raise Click, so the enabled
                // states are set by hand on the next lines.
                rbFolder.Checked = (string)Registry.GetValue(regKeyName, "IsScanFolder", "False") == "True";
                lerr = 7;
                txtSpecificFolder.Enabled = rbFolder.Checked;
                lerr = 8;
                btnSpecficFolder.Enabled = rbFolder.Checked;
                lerr = 9;
                cbFolderLibrary.Enabled = !rbFolder.Checked;
                lerr = 10;
                // CheckedChanged fires only when the value actually changes, so the explicit lines
                // below also cover a stored "False".
                cbProcessing.Checked = (string)Registry.GetValue(regKeyName, "IsProcess", "False") == "True";
                lerr = 11;
                txtProcess.Enabled = cbProcessing.Checked;
                lerr = 12;
                btnProcess.Enabled = cbProcessing.Checked;
                lerr = 13;
                txtArg.Enabled = cbProcessing.Checked;
                lerr = 14;
            }
            catch (Exception ex)
            {
                string err = MyTrace.SaveError(ex, "SeError", "Init", lerr);
                MessageBox.Show(err, "Error");
            }
        }
        public frmSettings()
        {
            int lerr = 0;
            try
            {
                lerr = 1;
                InitializeComponent();
                lerr = 2;
                LoadParam();
                lerr = 3;
            }
            catch (Exception ex)
            {
                string err = MyTrace.SaveError(ex, "FSError", "Init", lerr);
                MessageBox.Show(err, "Error");
            }
        }

        /// <summary>
        /// Values are read again here, so anything assigned through the properties between
        /// construction and showing is overwritten.
        /// </summary>
        private void frmSettings_Load(object sender, EventArgs e)
        {
            LoadParam();
        }
        

        private void btnOK_Click(object sender, EventArgs e)
        {

        }

        private void frmSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((DialogResult == System.Windows.Forms.DialogResult.OK))
            {
                // A single trailing backslash is removed, so "C:\Videos\" becomes "C:\Videos",
                // while a lone "\" is left as it is.
                if ((txtSpecificFolder.Text.Length > 1 & txtSpecificFolder.Text.EndsWith("\\")))
                {
                    txtSpecificFolder.Text = txtSpecificFolder.Text.Substring(0, txtSpecificFolder.Text.Length - 1);
                }
                // The folder is checked only in folder mode. Both checks can fail on the same
                // close and show two messages.
                if ((rbFolder.Checked & !System.IO.Directory.Exists(txtSpecificFolder.Text)))
                {
                    MessageBox.Show("You must specify a valid folder, the specified folder does not exists",
                        "Press OK to procede");
                    e.Cancel = true;
                }
                if ((cbProcessing.Checked & !System.IO.File.Exists(txtProcess.Text)))
                {
                    MessageBox.Show("You must specify a valid command, the specified path does not exists",
                        "Press OK to procede");
                    e.Cancel = true;
                }
                // Settings are written only after the existence checks pass, so a refused close
                // stores nothing.
                if (e.Cancel)
                    return;
                // Nothing is written when the dialog closes with Cancel.
                Registry.SetValue(regKeyName, "ScanFolder", txtSpecificFolder.Text);
                Registry.SetValue(regKeyName, "IsScanFolder", rbFolder.Checked);
                Registry.SetValue(regKeyName, "ProcessPath", txtProcess.Text);
                Registry.SetValue(regKeyName, "ProcessParam", txtArg.Text);
                Registry.SetValue(regKeyName, "IsProcess", cbProcessing.Checked);
                Registry.SetValue(regKeyName, "LibraryCheck", cbFolderLibrary.SelectedIndex);
            }
        }

        /// <summary>
        /// Mirrors the library-mode state that LoadParam sets.
        /// </summary>
        private void rbUseLibrary_Click(object sender, EventArgs e)
        {
            txtSpecificFolder.Enabled = false;
            btnSpecficFolder.Enabled = false;
            cbFolderLibrary.Enabled = true;
        }

        private void rbFolder_Click(object sender, EventArgs e)
        {
            txtSpecificFolder.Enabled = true;
            btnSpecficFolder.Enabled = true;
            cbFolderLibrary.Enabled = false;
        }

        private void btnSpecficFolder_Click(object sender, EventArgs e)
        {
            // The picker opens at the current text, and the box changes only when the user presses
            // OK.
            FolderBrowserDialog fb = new FolderBrowserDialog();
            fb.SelectedPath = txtSpecificFolder.Text;
            fb.RootFolder = Environment.SpecialFolder.Desktop;

            if ((fb.ShowDialog() == DialogResult.OK))
            {
                txtSpecificFolder.Text = fb.SelectedPath;
            }

            fb.Dispose();
        }

        private void btnProcess_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current command path, and the first filter, .exe files,
            // is preselected.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = txtProcess.Text;
            openFileDialog1.Filter = "Exe Files (*.exe)|*.exe|bat Files (*.bat)|*.bat|All Files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtProcess.Text = openFileDialog1.FileName;
            }
            openFileDialog1.Dispose();

        }

        /// <summary>
        /// Runs both for user clicks and for LoadParam's assignment, keeping the three process
        /// inputs enabled together.
        /// </summary>
        private void cbProcessing_CheckedChanged_1(object sender, EventArgs e)
        {
            txtProcess.Enabled = cbProcessing.Checked;
            btnProcess.Enabled = cbProcessing.Checked;
            txtArg.Enabled = cbProcessing.Checked;
        }
    }

}

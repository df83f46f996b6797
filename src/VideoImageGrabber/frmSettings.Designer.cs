namespace VideoImageGrabber
{
    public partial class frmSettings : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbFolder;
        private System.Windows.Forms.Button btnSpecficFolder;
        private System.Windows.Forms.TextBox txtSpecificFolder;
        private System.Windows.Forms.RadioButton rbFolder;
        private System.Windows.Forms.RadioButton rbUseLibrary;
        private System.Windows.Forms.GroupBox gbProcess;
        private System.Windows.Forms.Label lblParam2;
        private System.Windows.Forms.Label lblPathProcess;
        private System.Windows.Forms.Label lblArg;
        private System.Windows.Forms.TextBox txtArg;
        private System.Windows.Forms.Button btnProcess;
        private System.Windows.Forms.TextBox txtProcess;
        private System.Windows.Forms.CheckBox cbProcessing;
        private System.Windows.Forms.ComboBox cbFolderLibrary;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbFolder = new System.Windows.Forms.GroupBox();
            this.btnSpecficFolder = new System.Windows.Forms.Button();
            this.txtSpecificFolder = new System.Windows.Forms.TextBox();
            this.rbFolder = new System.Windows.Forms.RadioButton();
            this.rbUseLibrary = new System.Windows.Forms.RadioButton();
            this.gbProcess = new System.Windows.Forms.GroupBox();
            this.cbProcessing = new System.Windows.Forms.CheckBox();
            this.lblParam2 = new System.Windows.Forms.Label();
            this.lblPathProcess = new System.Windows.Forms.Label();
            this.lblArg = new System.Windows.Forms.Label();
            this.txtArg = new System.Windows.Forms.TextBox();
            this.btnProcess = new System.Windows.Forms.Button();
            this.txtProcess = new System.Windows.Forms.TextBox();
            this.cbFolderLibrary = new System.Windows.Forms.ComboBox();
            this.gbFolder.SuspendLayout();
            this.gbProcess.SuspendLayout();
            this.SuspendLayout();
            //
            //btnOK
            //
            this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(316, 300);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            //btnCancel
            //
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(440, 300);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            //gbFolder
            //
            this.gbFolder.Controls.Add(this.cbFolderLibrary);
            this.gbFolder.Controls.Add(this.btnSpecficFolder);
            this.gbFolder.Controls.Add(this.txtSpecificFolder);
            this.gbFolder.Controls.Add(this.rbFolder);
            this.gbFolder.Controls.Add(this.rbUseLibrary);
            this.gbFolder.Location = new System.Drawing.Point(8, 20);
            this.gbFolder.Name = "gbFolder";
            this.gbFolder.Size = new System.Drawing.Size(517, 91);
            this.gbFolder.TabIndex = 17;
            this.gbFolder.TabStop = false;
            this.gbFolder.Text = "Folder to scan";
            //
            //btnSpecficFolder
            //
            this.btnSpecficFolder.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnSpecficFolder.Image = VideoImageGrabber.Properties.Resources.folder;
            this.btnSpecficFolder.Location = new System.Drawing.Point(485, 60);
            this.btnSpecficFolder.Name = "btnSpecficFolder";
            this.btnSpecficFolder.Size = new System.Drawing.Size(26, 23);
            this.btnSpecficFolder.TabIndex = 19;
            this.btnSpecficFolder.UseVisualStyleBackColor = true;
            this.btnSpecficFolder.Click += new System.EventHandler(this.btnSpecficFolder_Click);
            //
            //txtSpecificFolder
            //
            this.txtSpecificFolder.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtSpecificFolder.Enabled = false;
            this.txtSpecificFolder.Location = new System.Drawing.Point(35, 60);
            this.txtSpecificFolder.Name = "txtSpecificFolder";
            this.txtSpecificFolder.Size = new System.Drawing.Size(436, 20);
            this.txtSpecificFolder.TabIndex = 18;
            //
            //rbFolder
            //
            this.rbFolder.AutoSize = true;
            this.rbFolder.Location = new System.Drawing.Point(6, 63);
            this.rbFolder.Name = "rbFolder";
            this.rbFolder.Size = new System.Drawing.Size(14, 13);
            this.rbFolder.TabIndex = 17;
            this.rbFolder.UseVisualStyleBackColor = true;
            this.rbFolder.Click += new System.EventHandler(this.rbFolder_Click);
            //
            //rbUseLibrary
            //
            this.rbUseLibrary.AutoSize = true;
            this.rbUseLibrary.Checked = true;
            this.rbUseLibrary.Location = new System.Drawing.Point(6, 29);
            this.rbUseLibrary.Name = "rbUseLibrary";
            this.rbUseLibrary.Size = new System.Drawing.Size(14, 13);
            this.rbUseLibrary.TabIndex = 16;
            this.rbUseLibrary.TabStop = true;
            this.rbUseLibrary.UseVisualStyleBackColor = true;
            this.rbUseLibrary.Click += new System.EventHandler(this.rbUseLibrary_Click);
            //
            //gbProcess
            //
            this.gbProcess.Controls.Add(this.cbProcessing);
            this.gbProcess.Controls.Add(this.lblParam2);
            this.gbProcess.Controls.Add(this.lblPathProcess);
            this.gbProcess.Controls.Add(this.lblArg);
            this.gbProcess.Controls.Add(this.txtArg);
            this.gbProcess.Controls.Add(this.btnProcess);
            this.gbProcess.Controls.Add(this.txtProcess);
            this.gbProcess.Location = new System.Drawing.Point(8, 134);
            this.gbProcess.Name = "gbProcess";
            this.gbProcess.Size = new System.Drawing.Size(517, 152);
            this.gbProcess.TabIndex = 23;
            this.gbProcess.TabStop = false;
            //
            //cbProcessing
            //
            this.cbProcessing.AutoSize = true;
            this.cbProcessing.Location = new System.Drawing.Point(9, 0);
            this.cbProcessing.Name = "cbProcessing";
            this.cbProcessing.Size = new System.Drawing.Size(374, 17);
            this.cbProcessing.TabIndex = 29;
            this.cbProcessing.Text = "Use this Processing command to retrieve the image instead of DirectShow";
            this.cbProcessing.UseVisualStyleBackColor = true;
            this.cbProcessing.CheckedChanged += new System.EventHandler(this.cbProcessing_CheckedChanged_1);
            //
            //lblParam2
            //
            this.lblParam2.AutoSize = true;
            this.lblParam2.Location = new System.Drawing.Point(6, 103);
            this.lblParam2.Name = "lblParam2";
            this.lblParam2.Size = new System.Drawing.Size(193, 13);
            this.lblParam2.TabIndex = 28;
            this.lblParam2.Text = "Ex: -input \"<1>\" -output \"<2>\" -sec <3>";
            //
            //lblPathProcess
            //
            this.lblPathProcess.AutoSize = true;
            this.lblPathProcess.Location = new System.Drawing.Point(6, 40);
            this.lblPathProcess.Name = "lblPathProcess";
            this.lblPathProcess.Size = new System.Drawing.Size(145, 13);
            this.lblPathProcess.TabIndex = 27;
            this.lblPathProcess.Text = "Path to Processing command";
            //
            //lblArg
            //
            this.lblArg.AutoSize = true;
            this.lblArg.Location = new System.Drawing.Point(6, 90);
            this.lblArg.Name = "lblArg";
            this.lblArg.Size = new System.Drawing.Size(418, 13);
            this.lblArg.TabIndex = 26;
            this.lblArg.Text = "Parameters :  <1> = VideoFileName, <2> = ImageFileName, <3>=Seconds  for snapshot" +
                "";
            //
            //txtArg
            //
            this.txtArg.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtArg.Enabled = false;
            this.txtArg.Location = new System.Drawing.Point(5, 119);
            this.txtArg.Name = "txtArg";
            this.txtArg.Size = new System.Drawing.Size(465, 20);
            this.txtArg.TabIndex = 25;
            //
            //btnProcess
            //
            this.btnProcess.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnProcess.Image = VideoImageGrabber.Properties.Resources.folder;
            this.btnProcess.Location = new System.Drawing.Point(484, 56);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(26, 23);
            this.btnProcess.TabIndex = 24;
            this.btnProcess.UseVisualStyleBackColor = true;
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            //
            //txtProcess
            //
            this.txtProcess.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtProcess.Enabled = false;
            this.txtProcess.Location = new System.Drawing.Point(5, 56);
            this.txtProcess.Name = "txtProcess";
            this.txtProcess.Size = new System.Drawing.Size(465, 20);
            this.txtProcess.TabIndex = 23;
            //
            //cbFolderLibrary
            //
            this.cbFolderLibrary.FormattingEnabled = true;
            this.cbFolderLibrary.Items.AddRange(new object[] {
                        "\\Libraries\\Videos",
                        "\\Libraries\\Pictures"});
            this.cbFolderLibrary.Location = new System.Drawing.Point(35, 26);
            this.cbFolderLibrary.Name = "cbFolderLibrary";
            this.cbFolderLibrary.Size = new System.Drawing.Size(436, 21);
            this.cbFolderLibrary.TabIndex = 21;
            //
            //frmSettings
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(533, 335);
            this.Controls.Add(this.gbProcess);
            this.Controls.Add(this.gbFolder);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Name = "frmSettings";
            this.ShowIcon = false;
            this.Text = "Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSettings_FormClosing);
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.gbFolder.ResumeLayout(false);
            this.gbFolder.PerformLayout();
            this.gbProcess.ResumeLayout(false);
            this.gbProcess.PerformLayout();
            this.ResumeLayout(false);
        }
        public string SpecificFolder
        {
            get { return txtSpecificFolder.Text; }
            set { txtSpecificFolder.Text = value; }
        }
        public bool IsSpecificFolder
        {
            get { return rbFolder.Checked; }
            set { rbFolder.Checked = value; }
        }
        public int LibraryCheck
        {
            get { return cbFolderLibrary.SelectedIndex; }
            set { cbFolderLibrary.SelectedIndex = value; }
        }
        public string ProcessPath
        {
            get { return txtProcess.Text; }
            set { txtProcess.Text = value; }
        }
        public string ProcessParam
        {
            get { return txtArg.Text; }
            set { txtArg.Text = value; }
        }
        public bool IsProcess
        {
            get { return cbProcessing.Checked; }
            set { cbProcessing.Checked = value; }
        }
    }
}

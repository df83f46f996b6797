namespace VideoImageGrabber
{
    partial class frmMain
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.btnBuildLibrary = new System.Windows.Forms.Button();
            this.Status = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnSaveAllImage = new System.Windows.Forms.Button();
            this.tcMedias = new System.Windows.Forms.TabControl();
            this.tbSel = new System.Windows.Forms.TabPage();
            this.lvMedias = new System.Windows.Forms.ListView();
            this.chMedias = new System.Windows.Forms.ColumnHeader();
            this.chStatus = new System.Windows.Forms.ColumnHeader();
            this.cntxtMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exploreThisFolderContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startThisVideoContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.googleThisVideoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.tbImage = new System.Windows.Forms.TabPage();
            this.btnGoogle = new System.Windows.Forms.Button();
            this.lblDrag = new System.Windows.Forms.Label();
            this.lblImageWarning = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.btnGrabImage = new System.Windows.Forms.Button();
            this.btnSaveImage = new System.Windows.Forms.Button();
            this.lblSecond = new System.Windows.Forms.Label();
            this.nudSeconds = new System.Windows.Forms.NumericUpDown();
            this.pictBox = new System.Windows.Forms.PictureBox();
            this.tbLog = new System.Windows.Forms.TabPage();
            this.txtError = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grabSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchOnGoogleImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exploreThisFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startSelectedVideoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.explorerTemporaryImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnAbort = new System.Windows.Forms.Button();
            this.btnGrabSave = new System.Windows.Forms.Button();
            this.Status.SuspendLayout();
            this.tcMedias.SuspendLayout();
            this.tbSel.SuspendLayout();
            this.cntxtMenu.SuspendLayout();
            this.tbImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox)).BeginInit();
            this.tbLog.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBuildLibrary
            // 
            this.btnBuildLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBuildLibrary.Location = new System.Drawing.Point(12, 508);
            this.btnBuildLibrary.Name = "btnBuildLibrary";
            this.btnBuildLibrary.Size = new System.Drawing.Size(116, 31);
            this.btnBuildLibrary.TabIndex = 1;
            this.btnBuildLibrary.Text = "Refresh Library";
            this.btnBuildLibrary.UseVisualStyleBackColor = true;
            this.btnBuildLibrary.Click += new System.EventHandler(this.btnBuildLibrary_Click);
            // 
            // Status
            // 
            this.Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.Status.Location = new System.Drawing.Point(0, 553);
            this.Status.Name = "Status";
            this.Status.Size = new System.Drawing.Size(803, 22);
            this.Status.TabIndex = 3;
            this.Status.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // btnSaveAllImage
            // 
            this.btnSaveAllImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAllImage.Location = new System.Drawing.Point(622, 508);
            this.btnSaveAllImage.Name = "btnSaveAllImage";
            this.btnSaveAllImage.Size = new System.Drawing.Size(160, 31);
            this.btnSaveAllImage.TabIndex = 5;
            this.btnSaveAllImage.Text = "Save all images ";
            this.btnSaveAllImage.UseVisualStyleBackColor = true;
            this.btnSaveAllImage.Click += new System.EventHandler(this.btnSaveAllImage_Click);
            // 
            // tcMedias
            // 
            this.tcMedias.AllowDrop = true;
            this.tcMedias.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcMedias.Controls.Add(this.tbSel);
            this.tcMedias.Controls.Add(this.tbImage);
            this.tcMedias.Controls.Add(this.tbLog);
            this.tcMedias.Location = new System.Drawing.Point(12, 55);
            this.tcMedias.Name = "tcMedias";
            this.tcMedias.SelectedIndex = 0;
            this.tcMedias.Size = new System.Drawing.Size(780, 447);
            this.tcMedias.TabIndex = 7;
            // 
            // tbSel
            // 
            this.tbSel.Controls.Add(this.lvMedias);
            this.tbSel.Location = new System.Drawing.Point(4, 22);
            this.tbSel.Name = "tbSel";
            this.tbSel.Padding = new System.Windows.Forms.Padding(3);
            this.tbSel.Size = new System.Drawing.Size(772, 421);
            this.tbSel.TabIndex = 0;
            this.tbSel.Text = "Selection";
            this.tbSel.UseVisualStyleBackColor = true;
            // 
            // lvMedias
            // 
            this.lvMedias.AllowColumnReorder = true;
            this.lvMedias.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvMedias.AutoArrange = false;
            this.lvMedias.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chMedias,
            this.chStatus});
            this.lvMedias.ContextMenuStrip = this.cntxtMenu;
            this.lvMedias.GridLines = true;
            this.lvMedias.Location = new System.Drawing.Point(6, 17);
            this.lvMedias.LargeImageList = this.imgList;
            this.lvMedias.Margin = new System.Windows.Forms.Padding(0);
            this.lvMedias.Name = "lvMedias";
            this.lvMedias.SmallImageList = this.imgList;
            this.lvMedias.StateImageList = this.imgList;
            this.lvMedias.Size = new System.Drawing.Size(760, 401);
            this.lvMedias.TabIndex = 3;
            this.lvMedias.UseCompatibleStateImageBehavior = false;
            this.lvMedias.View = System.Windows.Forms.View.Details;
            this.lvMedias.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvMedias_ColumnClick);
            this.lvMedias.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvMedias_ItemSelectionChanged);
            this.lvMedias.SelectedIndexChanged += new System.EventHandler(this.lvMedias_SelectedIndexChanged);
            // 
            // chMedias
            // 
            this.chMedias.Text = "Medias";
            this.chMedias.Width = 641;
            // 
            // chStatus
            // 
            this.chStatus.Text = "Status";
            // 
            // cntxtMenu
            // 
            this.cntxtMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exploreThisFolderContextMenuItem,
            this.startThisVideoContextMenuItem,
            this.googleThisVideoToolStripMenuItem});
            this.cntxtMenu.Name = "tart";
            this.cntxtMenu.Size = new System.Drawing.Size(169, 70);
            // 
            // exploreThisFolderContextMenuItem
            // 
            this.exploreThisFolderContextMenuItem.Name = "exploreThisFolderContextMenuItem";
            this.exploreThisFolderContextMenuItem.Size = new System.Drawing.Size(168, 22);
            this.exploreThisFolderContextMenuItem.Text = "Explore this folder";
            this.exploreThisFolderContextMenuItem.Click += new System.EventHandler(this.exploreThisFolderContextMenuItem_Click);
            // 
            // startThisVideoContextMenuItem
            // 
            this.startThisVideoContextMenuItem.Name = "startThisVideoContextMenuItem";
            this.startThisVideoContextMenuItem.Size = new System.Drawing.Size(168, 22);
            this.startThisVideoContextMenuItem.Text = "Start this video";
            this.startThisVideoContextMenuItem.Click += new System.EventHandler(this.startThisVideoContextMenuItem_Click);
            // 
            // googleThisVideoToolStripMenuItem
            // 
            this.googleThisVideoToolStripMenuItem.Name = "googleThisVideoToolStripMenuItem";
            this.googleThisVideoToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.googleThisVideoToolStripMenuItem.Text = "Google this video";
            this.googleThisVideoToolStripMenuItem.Click += new System.EventHandler(this.googleThisVideoToolStripMenuItem_Click);
            // 
            // imgList
            // 
            this.imgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgList.ImageSize = new System.Drawing.Size(16, 16);
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tbImage
            // 
            this.tbImage.AllowDrop = true;
            this.tbImage.Controls.Add(this.btnGoogle);
            this.tbImage.Controls.Add(this.lblDrag);
            this.tbImage.Controls.Add(this.lblImageWarning);
            this.tbImage.Controls.Add(this.lblSize);
            this.tbImage.Controls.Add(this.btnGrabImage);
            this.tbImage.Controls.Add(this.btnSaveImage);
            this.tbImage.Controls.Add(this.lblSecond);
            this.tbImage.Controls.Add(this.nudSeconds);
            this.tbImage.Controls.Add(this.pictBox);
            this.tbImage.Location = new System.Drawing.Point(4, 22);
            this.tbImage.Name = "tbImage";
            this.tbImage.Padding = new System.Windows.Forms.Padding(3);
            this.tbImage.Size = new System.Drawing.Size(772, 421);
            this.tbImage.TabIndex = 1;
            this.tbImage.Text = "Image";
            this.tbImage.UseVisualStyleBackColor = true;
            this.tbImage.DragDrop += new System.Windows.Forms.DragEventHandler(this.tbImage_DragDrop);
            this.tbImage.DragOver += new System.Windows.Forms.DragEventHandler(this.tbImage_DragOver);
            // 
            // btnGoogle
            // 
            this.btnGoogle.Location = new System.Drawing.Point(266, 11);
            this.btnGoogle.Name = "btnGoogle";
            this.btnGoogle.Size = new System.Drawing.Size(95, 23);
            this.btnGoogle.TabIndex = 15;
            this.btnGoogle.Text = "Google Image";
            this.btnGoogle.UseVisualStyleBackColor = true;
            this.btnGoogle.Click += new System.EventHandler(this.btnGoogle_Click);
            // 
            // lblDrag
            // 
            this.lblDrag.AutoSize = true;
            this.lblDrag.Location = new System.Drawing.Point(6, 49);
            this.lblDrag.Name = "lblDrag";
            this.lblDrag.Size = new System.Drawing.Size(304, 13);
            this.lblDrag.TabIndex = 14;
            this.lblDrag.Text = "You can drag and drop over image or click here to paste image";
            this.lblDrag.Click += new System.EventHandler(this.lblDrag_Click);
            // 
            // lblImageWarning
            // 
            this.lblImageWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblImageWarning.AutoSize = true;
            this.lblImageWarning.ForeColor = System.Drawing.Color.Red;
            this.lblImageWarning.Location = new System.Drawing.Point(617, 37);
            this.lblImageWarning.Name = "lblImageWarning";
            this.lblImageWarning.Size = new System.Drawing.Size(137, 13);
            this.lblImageWarning.TabIndex = 13;
            this.lblImageWarning.Text = "This image is already saved";
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(412, 16);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(16, 13);
            this.lblSize.TabIndex = 12;
            this.lblSize.Text = "...";
            // 
            // btnGrabImage
            // 
            this.btnGrabImage.Location = new System.Drawing.Point(136, 11);
            this.btnGrabImage.Name = "btnGrabImage";
            this.btnGrabImage.Size = new System.Drawing.Size(90, 23);
            this.btnGrabImage.TabIndex = 11;
            this.btnGrabImage.Text = "Grab Image";
            this.btnGrabImage.UseVisualStyleBackColor = true;
            this.btnGrabImage.Click += new System.EventHandler(this.btnGrabImage_Click);
            // 
            // btnSaveImage
            // 
            this.btnSaveImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveImage.Location = new System.Drawing.Point(628, 11);
            this.btnSaveImage.Name = "btnSaveImage";
            this.btnSaveImage.Size = new System.Drawing.Size(126, 23);
            this.btnSaveImage.TabIndex = 10;
            this.btnSaveImage.Text = "Save this Image";
            this.btnSaveImage.UseVisualStyleBackColor = true;
            this.btnSaveImage.Click += new System.EventHandler(this.btnSaveImage_Click);
            // 
            // lblSecond
            // 
            this.lblSecond.AutoSize = true;
            this.lblSecond.Location = new System.Drawing.Point(6, 16);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Size = new System.Drawing.Size(49, 13);
            this.lblSecond.TabIndex = 9;
            this.lblSecond.Text = "Seconds";
            // 
            // nudSeconds
            // 
            this.nudSeconds.Location = new System.Drawing.Point(61, 14);
            this.nudSeconds.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudSeconds.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSeconds.Name = "nudSeconds";
            this.nudSeconds.Size = new System.Drawing.Size(47, 20);
            this.nudSeconds.TabIndex = 8;
            this.nudSeconds.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // pictBox
            // 
            this.pictBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictBox.Location = new System.Drawing.Point(9, 65);
            this.pictBox.Name = "pictBox";
            this.pictBox.Size = new System.Drawing.Size(745, 350);
            this.pictBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pictBox.TabIndex = 7;
            this.pictBox.TabStop = false;
            this.pictBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictBox_DragDrop);
            this.pictBox.DragOver += new System.Windows.Forms.DragEventHandler(this.pictBox_DragOver);
            // 
            // tbLog
            // 
            this.tbLog.Controls.Add(this.txtError);
            this.tbLog.Location = new System.Drawing.Point(4, 22);
            this.tbLog.Name = "tbLog";
            this.tbLog.Padding = new System.Windows.Forms.Padding(3);
            this.tbLog.Size = new System.Drawing.Size(772, 421);
            this.tbLog.TabIndex = 2;
            this.tbLog.Text = "Log";
            this.tbLog.UseVisualStyleBackColor = true;
            // 
            // txtError
            // 
            this.txtError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtError.Location = new System.Drawing.Point(6, 6);
            this.txtError.Multiline = true;
            this.txtError.Name = "txtError";
            this.txtError.ReadOnly = true;
            this.txtError.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtError.Size = new System.Drawing.Size(763, 409);
            this.txtError.TabIndex = 0;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(803, 24);
            this.menuStrip1.TabIndex = 8;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.preferencesToolStripMenuItem,
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            this.preferencesToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.preferencesToolStripMenuItem.Text = "Preferences";
            this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.preferencesToolStripMenuItem_Click);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.quitToolStripMenuItem.Text = "Exit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pasteImageToolStripMenuItem,
            this.grabSaveToolStripMenuItem,
            this.searchOnGoogleImagesToolStripMenuItem,
            this.exploreThisFolderToolStripMenuItem,
            this.startSelectedVideoToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // pasteImageToolStripMenuItem
            // 
            this.pasteImageToolStripMenuItem.Name = "pasteImageToolStripMenuItem";
            this.pasteImageToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            this.pasteImageToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.pasteImageToolStripMenuItem.Text = "Paste image";
            this.pasteImageToolStripMenuItem.Click += new System.EventHandler(this.pasteImageToolStripMenuItem_Click);
            // 
            // grabSaveToolStripMenuItem
            // 
            this.grabSaveToolStripMenuItem.Name = "grabSaveToolStripMenuItem";
            this.grabSaveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control)));
            this.grabSaveToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.grabSaveToolStripMenuItem.Text = "Grab + Save Selected";
            this.grabSaveToolStripMenuItem.Click += new System.EventHandler(this.grabSaveToolStripMenuItem_Click);
            // 
            // searchOnGoogleImagesToolStripMenuItem
            // 
            this.searchOnGoogleImagesToolStripMenuItem.Name = "searchOnGoogleImagesToolStripMenuItem";
            this.searchOnGoogleImagesToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.G | System.Windows.Forms.Keys.Control)));
            this.searchOnGoogleImagesToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.searchOnGoogleImagesToolStripMenuItem.Text = "Search on google images";
            this.searchOnGoogleImagesToolStripMenuItem.Click += new System.EventHandler(this.searchOnGoogleImagesToolStripMenuItem_Click_1);
            // 
            // exploreThisFolderToolStripMenuItem
            // 
            this.exploreThisFolderToolStripMenuItem.Name = "exploreThisFolderToolStripMenuItem";
            this.exploreThisFolderToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control)));
            this.exploreThisFolderToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.exploreThisFolderToolStripMenuItem.Text = "Explore this folder";
            this.exploreThisFolderToolStripMenuItem.Click += new System.EventHandler(this.exploreThisFolderToolStripMenuItem_Click_1);
            // 
            // startSelectedVideoToolStripMenuItem
            // 
            this.startSelectedVideoToolStripMenuItem.Name = "startSelectedVideoToolStripMenuItem";
            this.startSelectedVideoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.startSelectedVideoToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.startSelectedVideoToolStripMenuItem.Text = "Start Selected video";
            this.startSelectedVideoToolStripMenuItem.Click += new System.EventHandler(this.startSelectedVideoToolStripMenuItem_Click_1);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.explorerTemporaryImageToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // explorerTemporaryImageToolStripMenuItem
            // 
            this.explorerTemporaryImageToolStripMenuItem.Name = "explorerTemporaryImageToolStripMenuItem";
            this.explorerTemporaryImageToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.explorerTemporaryImageToolStripMenuItem.Text = "Explore temporary image";
            this.explorerTemporaryImageToolStripMenuItem.Click += new System.EventHandler(this.explorerTemporaryImageToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutBoxToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutBoxToolStripMenuItem
            // 
            this.aboutBoxToolStripMenuItem.Name = "aboutBoxToolStripMenuItem";
            this.aboutBoxToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.aboutBoxToolStripMenuItem.Text = "About Video Image Grabber";
            this.aboutBoxToolStripMenuItem.Click += new System.EventHandler(this.aboutBoxToolStripMenuItem_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(16, 28);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(0, 16);
            this.lblTitle.TabIndex = 9;
            // 
            // btnAbort
            // 
            this.btnAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAbort.Location = new System.Drawing.Point(135, 508);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(96, 31);
            this.btnAbort.TabIndex = 10;
            this.btnAbort.Text = "Abort";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Visible = false;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // btnGrabSave
            // 
            this.btnGrabSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGrabSave.Location = new System.Drawing.Point(326, 508);
            this.btnGrabSave.Name = "btnGrabSave";
            this.btnGrabSave.Size = new System.Drawing.Size(156, 31);
            this.btnGrabSave.TabIndex = 11;
            this.btnGrabSave.Text = "Grab + Save Selected";
            this.btnGrabSave.UseVisualStyleBackColor = true;
            this.btnGrabSave.Visible = false;
            this.btnGrabSave.Click += new System.EventHandler(this.btnGrabSave_Click);
            // 
            // frmMain
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 575);
            this.Controls.Add(this.btnGrabSave);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.tcMedias);
            this.Controls.Add(this.btnSaveAllImage);
            this.Controls.Add(this.Status);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.btnBuildLibrary);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.Text = "Video Image Grabber";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Status.ResumeLayout(false);
            this.Status.PerformLayout();
            this.tcMedias.ResumeLayout(false);
            this.tbSel.ResumeLayout(false);
            this.cntxtMenu.ResumeLayout(false);
            this.tbImage.ResumeLayout(false);
            this.tbImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox)).EndInit();
            this.tbLog.ResumeLayout(false);
            this.tbLog.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnBuildLibrary;
        private System.Windows.Forms.StatusStrip Status;
        private System.Windows.Forms.Button btnSaveAllImage;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.TabControl tcMedias;
        private System.Windows.Forms.TabPage tbSel;
        private System.Windows.Forms.TabPage tbImage;
        private System.Windows.Forms.Button btnSaveImage;
        private System.Windows.Forms.Label lblSecond;
        private System.Windows.Forms.NumericUpDown nudSeconds;
        private System.Windows.Forms.PictureBox pictBox;
        private System.Windows.Forms.Button btnGrabImage;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.Label lblImageWarning;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem explorerTemporaryImageToolStripMenuItem;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDrag;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteImageToolStripMenuItem;
        private System.Windows.Forms.ListView lvMedias;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.ColumnHeader chMedias;
        private System.Windows.Forms.ColumnHeader chStatus;
        private System.Windows.Forms.Button btnAbort;
        private System.Windows.Forms.Button btnGoogle;
        private System.Windows.Forms.ToolStripMenuItem grabSaveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutBoxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchOnGoogleImagesToolStripMenuItem;
        private System.Windows.Forms.Button btnGrabSave;
        private System.Windows.Forms.TabPage tbLog;
        private System.Windows.Forms.TextBox txtError;
        private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cntxtMenu;
        private System.Windows.Forms.ToolStripMenuItem exploreThisFolderContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startThisVideoContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem googleThisVideoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exploreThisFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startSelectedVideoToolStripMenuItem;
    }
}

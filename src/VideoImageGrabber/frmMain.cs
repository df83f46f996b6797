/*
 * Main window logic that collects video files into a static media list, shows them in a list view
 * with icons, and grabs, previews, pastes and saves one JPEG image per video next to the video
 * file. BuildTree fills the list from a chosen folder or a Windows library through
 * AjoutRepertoire, and btnBuildLibrary_Click then calls GrabImage for each media to fill the list
 * view and its image list. GrabImage reuses an existing final or temporary JPEG, or builds a new
 * temporary one with an external process, a video snapshot or a shell thumbnail, and records the
 * paths on the Media. SaveImageFromBox and btnSaveAllImage_Click later move temporary files to
 * their final place beside the video. Long loops call Application.DoEvents and treat
 * btnBuildLibrary.Enabled turning true, which btnAbort_Click does, as the stop signal. List rows
 * are matched to medias by their text, which is the media's full path.
 */
using System;
using System.Collections.Generic;
using DrateDex.Code;
using Microsoft.WindowsAPICodePack.Shell;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using VideoImageGrabber.Code;

using System.Drawing.Imaging;

namespace VideoImageGrabber
{
    public partial class frmMain : Form
    {
        // to store medias
        static private List<Media> _ListMedias = new List<Media>();
        /// <summary>
        /// Temp folder path with a trailing separator, set by LoadSettings during Load; GrabImage
        /// and SaveImageToTmp build temp file names by plain concatenation onto it, so it must be
        /// set before any grab.
        /// </summary>
        private string TmpFolder;
        // setting form
        frmSettings frmSet = new frmSettings();
        public frmMain()
        {
            // Controls exist only after this call; TmpFolder is not set until the Load event.
            InitializeComponent();
        }

        private void LoadSettings()
        {
            // The trailing separator lets GrabImage append file names directly. CreateDirectory
            // does nothing if the folder already exists.
            TmpFolder = Path.Combine(System.Environment.GetEnvironmentVariable("TEMP"), "VideoImageGrabber") + Path.DirectorySeparatorChar;
            System.IO.Directory.CreateDirectory(TmpFolder);
        }

        /// <summary>
        /// Load-time setup; a failure is traced with the step number and shown, and the form stays
        /// open.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Section is passed to MyTrace.SaveError so the saved error tells which step was
            // running: 1 while LoadSettings runs, 2 while drops are enabled on the picture box.
            int Section =0;
            try
            {
                Section = 1;
                LoadSettings();
                Section =2;
                // The designer turns AllowDrop on for the form, the tab control and the Image tab
                // but not for pictBox, so the picture box accepts drops only from here.
                pictBox.AllowDrop = true;
                Section =3;
            }
            catch (System.Exception x)
            {
                // SaveError gives back the message text that is then shown to the user.
                string errormes = MyTrace.SaveError(x, "FMError", "Init", Section);
                MessageBox.Show(errormes, "Error");
            }
        }

        /// <summary>
        /// Adds every media file found under AStrFolder and all its subfolders to _ListMedias; a
        /// folder that does not exist adds nothing. Shortcuts are replaced by their target, so the
        /// media path, title and image lookup all refer to the target file. Nothing removes
        /// duplicates, so a file reached both directly and through a shortcut is listed twice.
        /// </summary>
        public void AjoutRepertoire(string AStrFolder)
        {
            DirectoryInfo sdDir = new DirectoryInfo(AStrFolder);
            if (!sdDir.Exists)
                return;


            string imageFilename;
            string strShortOrFile;

            // List all files in all sub folders
            FileInfo[] infosFile = sdDir.GetFiles("*.*", SearchOption.AllDirectories);
            Media med;
            // The whole tree is listed by GetFiles before this loop starts, so an abort only takes
            // effect once the listing is complete.
            foreach (FileInfo infoFile in infosFile)
            {
                strShortOrFile = infoFile.FullName;
                Status.Items[0].Text = strShortOrFile;
                // DoEvents keeps the window responsive and lets an Abort click run; the build
                // button being enabled again means abort.
                Application.DoEvents();
                // Returns at once, leaving the medias already added in the list.
                if (btnBuildLibrary.Enabled)
                    return;
                if (DetectMedia.IsShortcut(infoFile.FullName))
                {
                    strShortOrFile = SLink.ResolveShortcut(infoFile.FullName);
                    DetectMedia.IsMediaFile(strShortOrFile);

                }
                // The DVDID.XML test ignores case through ToUpper and applies to the resolved
                // path, not to the shortcut.
                if ( !(strShortOrFile.ToUpper().EndsWith("DVDID.XML")) && DetectMedia.IsMediaFile(strShortOrFile))
                 {
                    // we have a media
                    med =  new Media();
                    med.FullName = strShortOrFile;
                    med.Title = Path.GetFileNameWithoutExtension(strShortOrFile);
                    // The image of a media is a JPEG with the same base name in the same folder,
                    // e.g. D:\Films\Heat.mkv gives D:\Films\Heat.jpg; ImageFileName is set only
                    // when that file already exists.
                    imageFilename = Path.Combine(Path.GetDirectoryName(med.FullName), med.Title + ".jpg");
                    if (File.Exists(imageFilename))
                        med.ImageFileName = imageFilename;

                    _ListMedias.Add(med);
                }
            }
            return;
        }

        
        
        /// <summary>
        /// Rebuilds _ListMedias from scratch, either from the single folder set in preferences or
        /// from every folder of the Windows Videos library (LibraryCheck 0) or Pictures library
        /// (any other value). If the library lookup returns an error text, it is shown and the list
        /// stays empty.
        /// </summary>
        public void BuildTree()
        {
            List<string> ListLibraryQuery = new List<string>();
            
            _ListMedias.Clear();

            if (frmSet.IsSpecificFolder)
            {
                AjoutRepertoire(frmSet.SpecificFolder);
                
            }
            else
            {
                string error;
                if (frmSet.LibraryCheck == 0)
                    error = WLibrary.GetNewWinLibrary(LibraryFolderType.Videos, ref ListLibraryQuery);
                else
                    error = WLibrary.GetNewWinLibrary(LibraryFolderType.Pictures, ref ListLibraryQuery);
                if (error!= "")
                {
                    MessageBox.Show(error, "Error getting Library folders", MessageBoxButtons.OK);
                    return;
                }
                

                // Library folders are scanned in turn; an abort stops before the next folder, and
                // whatever was collected is still sorted.
                foreach (string q in ListLibraryQuery)
                {
                    Status.Items[0].Text = q;
                    Application.DoEvents();
                    if (btnBuildLibrary.Enabled)
                        break;
                    AjoutRepertoire(q);
                }
            }
            // Sorting relies on Media's own ordering; the list view rows take this order when
            // btnBuildLibrary_Click adds them.
            _ListMedias.Sort();
           
        }
        
        /// <summary>
        /// Abort callback that GetThumbnailImage requires; returning false never asks it to stop.
        /// </summary>
        public bool ThumbnailCallback()
        {
          return false;
        }
        /// <summary>
        /// Refreshes the whole library: rebuilds the media list, then fills the list view with one
        /// row per media, a status text and an icon. Each media goes through GrabImage with 4
        /// seconds and no overwrite, so existing final or temp images are reused and only medias
        /// with neither are processed.
        /// </summary>
        private void btnBuildLibrary_Click(object sender, EventArgs e)
        {
            if (!ValidateProcess())
                return;
            Image.GetThumbnailImageAbort myCallback;
            myCallback = new Image.GetThumbnailImageAbort(ThumbnailCallback);

            // Confirmation is asked only when rows are already shown.
            if (lvMedias.Items.Count > 0)
            {
                if (MessageBox.Show("This will refresh the library", "Press OK to procede", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    return;
            }
            // Disabling the button marks the work as running; btnAbort_Click re-enables it, which
            // every loop here treats as the stop signal. An abort pressed during BuildTree is
            // still seen by the loop below, which then stops after its first media.
            btnBuildLibrary.Enabled = false;
            btnAbort.Visible = true;
            // first build the tree
            BuildTree();
            
            // second, add all the existing images
            lvMedias.Items.Clear();
            imgList.Images.Clear();
            // The list stores every added image at 64x64, so the 100x100 thumbnails below are
            // scaled down to it.
            imgList.ImageSize = new Size(64,64); 
            
            Stream st = this.GetType().Assembly.GetManifestResourceStream("VideoImageGrabber.Images.NoImageE.png");
            Bitmap bm = new Bitmap(st);
            st.Close();
            // Image index 0 is the embedded no-image picture, used by rows that have no image.
            imgList.Images.Add(bm);

            ListViewItem lvitem;
            int i = 0;
            Bitmap img;
            string imageState;
            foreach (Media med in _ListMedias)
            {
                // The log is cleared for each media, so after the run the Log tab holds only the
                // last media's messages.
                txtError.Text = "";
                img = GrabImage(med, 4, false);

                if (img == null)
                {
                    imageState = "No Image";
                }
                else
                {
                    // ok means a final JPEG next to the video is recorded on the media; Found
                    // means only a temp image was produced or reused.
                    if (med.ImageFileName != "")
                    {
                        imageState = "ok";
                    }
                    else
                    {
                        imageState = "Found";
                    }
                }
                lvitem = lvMedias.Items.Add(med.FullName);
                lvitem.SubItems.Add(imageState);
                if (img != null)
                {
                    imgList.Images.Add(img.GetThumbnailImage(100, 100, myCallback, System.IntPtr.Zero));
                    // The row points at the thumbnail just appended, which is always the last
                    // index.
                    lvitem.ImageIndex = imgList.Images.Count - 1;
                }
                else
                    lvitem.ImageIndex = 0;
                 
                i++;
                Status.Items[0].Text = i.ToString() + " / " + _ListMedias.Count.ToString() + " " + med.FullName;
                // The full-size bitmap is released once its thumbnail exists, which also frees the
                // lock kept on a file it was loaded from.
                if (img != null)
                    img.Dispose();
                Application.DoEvents();
                if (btnBuildLibrary.Enabled)
                    break;
            }
            

            btnBuildLibrary.Enabled = true;
            btnAbort.Visible = false;
            // i counts medias actually processed, e.g. 12/40 when the run was aborted at the
            // twelfth.
            Status.Items[0].Text = i.ToString() + "/" + _ListMedias.Count.ToString() + " processed";
            // Focusing the first row gives the Image tab and the menu commands an item to act on.
            if (lvMedias.Items.Count > 0)
                lvMedias.FocusedItem = lvMedias.Items[0];
        }
        
        /// <summary>
        /// Only sets the flag; the running loop notices it at its next DoEvents check.
        /// </summary>
        private void btnAbort_Click(object sender, EventArgs e)
        {
            btnBuildLibrary.Enabled = true;
        }
        
        /// <summary>
        /// True only for an existing file of non-zero length; a null or empty path gives false
        /// because File.Exists returns false for it, which callers rely on for medias with no temp
        /// or final image.
        /// </summary>
        public bool FichierValide(string AFilename)
        {
            bool retBool = false;
            if (File.Exists(AFilename))
            {
                FileStream fs = File.OpenRead(AFilename);
                if (fs.Length != 0)
                    retBool = true;
                fs.Close();
            }

            return retBool;

        }

        /// <summary>
        /// When preferences select an external process whose executable is missing, the user is
        /// told, the preferences dialog opens, and the caller's action is cancelled, so it must be
        /// started again afterwards.
        /// </summary>
        private bool ValidateProcess()
        {

            if ((frmSet.IsProcess) & (!System.IO.File.Exists(frmSet.ProcessPath)))
            {
                MessageBox.Show("The specified Process does not exists", "Press OK to procede");
                frmSet.ShowDialog();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns a bitmap for the media, or null, and records on med where it came from. Without
        /// overwrite it first reuses the final JPEG next to the video, then the temp JPEG;
        /// otherwise, or when neither is a non-empty file, it builds a new temp image. A newly
        /// built image clears ImageFileName, which callers read as unsaved (Found). Log text is
        /// appended to txtError.
        /// </summary>
        public Bitmap GrabImage(Media med, double seconds, bool overwrite)
        {
            Bitmap ret = null;
            string imageFilename;
            string tmpImageFilename;
            string output ="";
            bool isOk = false;
            imageFilename = Path.Combine(Path.GetDirectoryName(med.FullName), med.Title + ".jpg");
            // The temp name flattens the full final path, e.g. C:\Videos\Film.jpg becomes
            // C~Videos~Film.jpg with the colon turned to a dash, giving C-~Videos~Film.jpg inside
            // TmpFolder, so equal titles in different folders do not clash.
            tmpImageFilename = TmpFolder + imageFilename.Replace(Path.DirectorySeparatorChar.ToString(), "~").Replace(":", "-");
                        
            if ((FichierValide(imageFilename)) & (!overwrite))
            {
                // the final file exist
                med.ImageFileName = imageFilename;
                try
                {
                    // A bitmap loaded from a file keeps that file locked until it is disposed; an
                    // unreadable file leaves the result null.
                    ret = new Bitmap(imageFilename);
                }
                catch { }
            }
            else if ((FichierValide(tmpImageFilename)) & (!overwrite))
            {
                // the tmp file exist
                med.TmpImageFileName = tmpImageFilename;
                try
                {
                    ret = new Bitmap(tmpImageFilename);
                }
                catch { }

            }
            else
            {
                // we have to build it
                if (File.Exists(tmpImageFilename)) File.Delete(tmpImageFilename);
                // The stale temp file was deleted just before, so a failed grab cannot leave an
                // old picture to be picked up later.
                txtError.Text += "====> Processing " + med.FullName + "\r\n";
                if (frmSet.IsProcess)
                {
                    // build the params for the process
                    string proc = frmSet.ProcessParam.Replace("<1>", med.FullName).Replace("<2>", tmpImageFilename).Replace("<3>", seconds.ToString());
                    // seconds.ToString() follows the current culture; callers pass whole numbers
                    // (4, or the 1 to 1000 spinner), so e.g. 4 becomes "4" in the parameters.
                    txtError.Text = txtError.Text + frmSet.ProcessPath + " " + proc + "\r\n";
                    // A successful process run is not enough: the temp file must also be non-empty
                    // before it is loaded, else the result is null.
                    if (ProcessUtil.RunProcess(frmSet.ProcessPath, proc, ref output))
                    {
                        med.TmpImageFileName = tmpImageFilename;
                        med.ImageFileName = "";
                        if (FichierValide(tmpImageFilename))
                        {
                            try
                            {
                                ret = new Bitmap(tmpImageFilename);
                            }
                            catch
                            {
                                ret = null;
                            }
                        }
                        else
                            ret = null;
                    }
                    else
                        ret = null;
                txtError.Text = txtError.Text + output;
                }
                else
                {

                    // no process, so use directshow source filter
                    Video vidSnapShot = new Video();
                    // GetSnapShot writes the frame at the given second straight to the temp file
                    // and reports whether it succeeded.
                    isOk = vidSnapShot.GetSnapShot(med.FullName, seconds, tmpImageFilename);
                    txtError.Text += vidSnapShot.stdError;
                    if (isOk)
                    {
                        ret = new Bitmap(tmpImageFilename);
                        med.TmpImageFileName = tmpImageFilename;
                        med.ImageFileName = "";
                    }
                    else
                    {
                        // did not work, so try by getting thumbnail in windows
                        // by default, try getting the thumbnail from windows
                        txtError.Text += " trying from thumbnail";
                        Image img = null;
                        ThumbnailCreator tc = new ThumbnailCreator();
                        try
                        {
                            img = tc.GetThumbNail(med.FullName);
                            if (img != null)
                            {
                                // we can save the image
                                img.Save(tmpImageFilename, System.Drawing.Imaging.ImageFormat.Jpeg);
                                // Recorded like a grabbed frame, so SaveImageFromBox can later
                                // move the thumbnail into place the same way.
                                med.TmpImageFileName = tmpImageFilename;
                                med.ImageFileName = "";

                                MemoryStream ms = new MemoryStream();
                                img.Save(ms, ImageFormat.Jpeg);
                                // A bitmap read from a stream needs the stream while it lives, so
                                // a copy is returned and the stream can go.
                                using (Bitmap fromStream = new Bitmap(ms))
                                    ret = new Bitmap(fromStream);
                                ms.Dispose();
                            }
                            else
                               txtError.Text += " no thumbnail";
                        }
                        catch (Exception e)
                        {
                            txtError.Text += " " + e.Message;
                            ret = null;
                        }
                        // The thumbnail image and its creator are disposed whether or not the
                        // thumbnail worked.
                        if (img != null)
                            img.Dispose();
                        tc.Dispose();
                    }
                    txtError.Text += "\r\n";
                    // cleanup
                    vidSnapShot.Dispose();
                }
            }
            return ret;
        }

        /// <summary>
        /// Linear, case-sensitive match on the full path, which is the text of each list view row;
        /// returns the first match, or null.
        /// </summary>
        public Media FindMediaByName(string AName)
        {
            // get the associate media from the list
            foreach (Media m in _ListMedias)
            {
                if (m.FullName == AName)
                    return m;
            }
            return null;
        }
        /// <summary>
        /// Regrabs the row's media at the spinner's second, always overwriting, and shows the
        /// result in the picture box and as the row's icon. A successful rebuild always clears
        /// ImageFileName, so the row then reads Found until saved. On failure it shows the final
        /// image if ImageFileName still names a valid file, else the embedded no-image picture.
        /// </summary>
        private void GrabImageToBox(ListViewItem lv)
        {
            Bitmap bm;
            // delete the current bitmap if any
            Media med = FindMediaByName(lv.Text);

            // The old picture is released before grabbing so the file it was loaded from is not
            // locked while GrabImage deletes and rewrites the temp image.
            if (pictBox.Image != null)
                pictBox.Image.Dispose();
            bm = GrabImage(med, Convert.ToDouble(nudSeconds.Value), true);
            if (bm != null)
            {

                if (pictBox.Image != null)
                    pictBox.Image.Dispose();
                pictBox.Image = bm;
                imgList.Images.Add(bm);
                // The row's icon becomes the newly appended image.
                lv.ImageIndex = imgList.Images.Count - 1;
                // give the size of the image (scaled or not, retrive from original image)
                if (pictBox.Image != null)
                {
                    lblSize.Text = pictBox.Image.Width.ToString() + "x" + pictBox.Image.Height.ToString();
                    if (med.ImageFileName != "")
                    {
                        // The image exist
                        lv.SubItems[1].Text = "ok";
                    }
                    else
                    {
                        // The image is temp
                        lv.SubItems[1].Text = "Found";
                    }
                }
                else
                    lv.SubItems[1].Text = "No Image";
                lblImageWarning.Visible = false;
            }
            else
            {
                // did not work, so maybe the image is already saved to disk
                if (FichierValide(med.ImageFileName))
                {
                    // Loaded with the Bitmap file constructor, so the final file stays locked
                    // while it is shown.
                    pictBox.Image = new Bitmap(med.ImageFileName);
                }
                else
                {
                    // no image
                    Stream st = this.GetType().Assembly.GetManifestResourceStream("VideoImageGrabber.Images.NoImageE.png");
                    pictBox.Image = new Bitmap(st);
                    st.Close();
                }
            }

        }

        /// <summary>
        /// Needs a focused row; the process check comes first so a missing executable opens the
        /// preferences instead.
        /// </summary>
        private void btnGrabImage_Click(object sender, EventArgs e)
        {

            if (!ValidateProcess())
                return;

            if (lvMedias.FocusedItem == null)
                return;
            GrabImageToBox(lvMedias.FocusedItem);

        }

        private void lvMedias_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // The Grab + Save button is shown only while at least one row is selected.
            btnGrabSave.Visible = (lvMedias.SelectedItems.Count > 0);
        }

        /// <summary>
        /// Checks the external process setting, then runs the same grab and save as the Ctrl+Z menu
        /// command.
        /// </summary>
        private void btnGrabSave_Click(object sender, EventArgs e)
        {
            if (!ValidateProcess())
                return;
            grabSaveToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Grabs a fresh image for each selected row and moves it straight to its final place next
        /// to the video. With two or more rows selected it loops over the selection, polling the
        /// abort flag before each row; otherwise it uses the focused row. The build button and
        /// Abort are switched as in a library refresh, which also keeps the selection preview off
        /// meanwhile.
        /// </summary>
        private void grabSaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txtError.Text = "";
            int i=0;
            if (lvMedias.FocusedItem == null)
                return;

            btnBuildLibrary.Enabled = false;
            btnAbort.Visible = true;

            if (lvMedias.SelectedItems.Count > 1) {
                foreach (ListViewItem li in lvMedias.SelectedItems)
                {
                    // for all items selected
                    i++;
                    Status.Items[0].Text = i.ToString() + " / " + lvMedias.SelectedItems.Count.ToString() + " " + li.Text;
                    Application.DoEvents();
                    if (btnBuildLibrary.Enabled)
                    {
                        // The row counted but not processed is taken back, so the final status
                        // counts only finished rows.
                        i--;
                        break;
                    }
                    GrabImageToBox(li);
                    SaveImageFromBox(li);
                }

            }
            else
            {
                // one item selected
                i++;
                Status.Items[0].Text = i.ToString() + " /1 " + lvMedias.FocusedItem.Text;
                Application.DoEvents();
                GrabImageToBox(lvMedias.FocusedItem);
                SaveImageFromBox(lvMedias.FocusedItem);
            }
                
            btnAbort.Visible = false;

            btnBuildLibrary.Enabled = true;
            Status.Items[0].Text = i.ToString() + " items processed";
        }
        // save the current image to be changed later by user
        private void SaveImageToTmp()
        {
            // Save manually the image to disk to be saved later
            Media m = FindMediaByName(lvMedias.FocusedItem.Text);
            string imageFilename;
            imageFilename = Path.Combine(Path.GetDirectoryName(m.FullName), m.Title + ".jpg");
            // Same flattened temp name as GrabImage, so GrabImage, SaveImageFromBox and Save all
            // images find this picture.
            m.TmpImageFileName = TmpFolder + imageFilename.Replace(Path.DirectorySeparatorChar.ToString(), "~").Replace(":", "-");
            if (File.Exists(m.TmpImageFileName))
                File.Delete(m.TmpImageFileName);
            try
            {
                // The pasted or dropped picture is re-encoded as JPEG whatever its source format;
                // only the temp file is written, and the final file waits for a save.
                pictBox.Image.Save(m.TmpImageFileName, ImageFormat.Jpeg);
                imgList.Images.Add(pictBox.Image);
                lvMedias.FocusedItem.ImageIndex = imgList.Images.Count - 1;
                if (pictBox.Image != null)
                {
                    lblSize.Text = pictBox.Image.Width.ToString() + "x" + pictBox.Image.Height.ToString();
                    // ImageFileName is left as it was, so a media that already has a saved image
                    // reads ok here even though the new picture is only in the temp file.
                    if (m.ImageFileName != "")
                    {
                        // The image exist
                        lvMedias.FocusedItem.SubItems[1].Text = "ok";
                    }
                    else
                    {
                        // The image is temp
                        lvMedias.FocusedItem.SubItems[1].Text = "Found";
                    }
                }
                else
                    lvMedias.FocusedItem.SubItems[1].Text = "No Image";
                lblImageWarning.Visible = false;
            }
            catch (Exception e)
            {
                // Drag-and-drop shows this message. lblDrag_Click does not catch it.
                throw new System.InvalidOperationException("Problem with image format (" + e.Message + ")");
            }
            
        }
        
        
        // Save the bitmap in the box and clear it
        private void SaveImageFromBox(ListViewItem lv)
        {
            // Nothing is written and no message appears unless the media has a non-empty temp
            // file.
            string imageFilename;
            // save the current displayed image
            Media m = FindMediaByName(lv.Text);
            // first test if a old image exists
            // save to the new image path
            imageFilename = Path.Combine(Path.GetDirectoryName(m.FullName), m.Title + ".jpg");
            try
            {
                // now, Move (and overwrite if necessary) the temp file to the image file
                if ((m.TmpImageFileName != "") & (FichierValide(m.TmpImageFileName)))
                {
                    // The shown bitmap may hold a lock on the temp or final file, so it is
                    // released before those files are deleted and moved.
                    if (pictBox.Image != null)
                        pictBox.Image.Dispose();
                    pictBox.Image = null;
                    // let's try anyway to delete the image
                    if (File.Exists(imageFilename)) File.Delete(imageFilename);
                    // The final JPEG is deleted first because File.Move fails when the target
                    // already exists.
                    File.Move(m.TmpImageFileName, imageFilename);
                    m.ImageFileName = imageFilename;
                    if (File.Exists(m.TmpImageFileName)) File.Delete(m.TmpImageFileName);
                    m.TmpImageFileName = "";
                    lv.SubItems[1].Text = "ok";
                    // The saved file is shown again and the warning marks the media as saved;
                    // Image.FromFile keeps this file locked until the picture is replaced.
                    pictBox.Image = Image.FromFile(imageFilename);
                    lblImageWarning.Visible = true;
                   
                }

            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show("Unauthorized acces, verifiy your read/write acces to " + imageFilename, "Press OK to continue");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Press OK to continue");
            }
        }
        private void btnSaveImage_Click(object sender, EventArgs e)
        {
            if (lvMedias.FocusedItem == null)
                return;
            SaveImageFromBox(lvMedias.FocusedItem);
        }

        /// <summary>
        /// Moves every pending temp image into place for all medias in the list, not only the
        /// selected rows, skipping those whose final JPEG is already a non-empty file. The picture
        /// box is emptied first so it holds no file lock. i counts each attempted move, failed ones
        /// included.
        /// </summary>
        private void btnSaveAllImage_Click(object sender, EventArgs e)
        {
            string imageFilename;
            int i = 0;
            if (MessageBox.Show("This will save all images (not already saved) in your video folders", "Press OK to procede", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            lvMedias.FocusedItem = null;
            if (pictBox.Image != null)
                pictBox.Image.Dispose();
            pictBox.Image = null;
            foreach (Media m in _ListMedias)
            {
                // does the image already exist
                imageFilename = Path.Combine(Path.GetDirectoryName(m.FullName), m.Title + ".jpg");
                if ((!FichierValide(imageFilename)) && (FichierValide(m.TmpImageFileName)))
                {
                    // no image file but a temp file
                    i++;
                    try
                    {

                        // File.Move does not overwrite here; since it runs only when no valid
                        // final file exists, an existing empty final file makes it fail and the
                        // error is shown.
                        File.Move(m.TmpImageFileName, imageFilename);
                        Status.Items[0].Text = i.ToString() + " / " + m.FullName;
                        Application.DoEvents();
                        m.ImageFileName = imageFilename;
                        if (File.Exists(m.TmpImageFileName)) File.Delete(m.TmpImageFileName);
                        m.TmpImageFileName = "";
                        
                    }
                    catch (UnauthorizedAccessException)
                    {
                        MessageBox.Show("Unauthorized acces, verifiy your read/write acces to " + imageFilename, "Press OK to continue");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Press OK to continue");
                    }
                }
            }
            Status.Items[0].Text = i.ToString() + " processed";
        }


        private void pictBox_DragOver(object sender, DragEventArgs e)
        {
            // Only file drops that allow a move are accepted, and they get the move cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) &&
                    (e.AllowedEffect & DragDropEffects.Move) != 0)
            {
                e.Effect = DragDropEffects.Move;
            }

        }

        private void pictBox_DragDrop(object sender, DragEventArgs e)
        {
            // A drop needs a focused row to attach the picture to.
            if (lvMedias.FocusedItem == null)
                return;
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    String[] strList = (System.String[])e.Data.GetData(DataFormats.FileDrop);
                    // Only the first dropped file is used, and Image.FromFile keeps it locked
                    // while it is shown. A file that is no image is ignored by the last catch.
                    Image img = System.Drawing.Image.FromFile(strList[0]);
                    if (pictBox.Image != null)
                        pictBox.Image.Dispose();
                    pictBox.Image = img;
                    SaveImageToTmp();

                }
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message, "Press OK to continue");
            }
            catch (Exception)
            {
            }

        }

        private void tbImage_DragOver(object sender, DragEventArgs e)
        {
            // Drops on the Image tab page around the picture behave exactly like drops on the
            // picture.
            pictBox_DragOver(sender, e);
        }

        private void tbImage_DragDrop(object sender, DragEventArgs e)
        {
            pictBox_DragDrop(sender, e);
        }

        private void lblDrag_Click(object sender, EventArgs e)
        {
            if (lvMedias.FocusedItem == null)
                return;
            // Takes a bitmap from the clipboard, shows it and stores it as the media's temp image;
            // without a focused row or a clipboard bitmap nothing changes.
            if (Clipboard.GetDataObject().GetDataPresent("Bitmap"))
            {
                object clipdata = Clipboard.GetDataObject().GetData("Bitmap");
                if (clipdata != null)
                {
                    if (pictBox.Image != null)
                        pictBox.Image.Dispose();
                    pictBox.Image = (System.Drawing.Image)clipdata;
                    SaveImageToTmp();
                }
            }
        }

        private void pasteImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lvMedias.FocusedItem == null)
                return;
            // Ctrl+V pastes an image only while the Image tab is the selected tab.
            if (tcMedias.SelectedTab == tbImage)
                lblDrag_Click(sender, e);
        }

        private void lvMedias_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the focused row's image: the final JPEG if one is recorded, else the temp
            // image. It is skipped while a refresh or grab-and-save runs (build button disabled),
            // since those drive the picture box themselves.
            if ((lvMedias.FocusedItem != null) & (btnBuildLibrary.Enabled))
            {
                // get the associate media from the list
                Media m = FindMediaByName(lvMedias.FocusedItem.Text);

                if (m == null)
                    return;

                // check if the image exist
                string strImagefilename;
                if (m.ImageFileName != "")
                    strImagefilename = m.ImageFileName;
                else
                    strImagefilename = m.TmpImageFileName;
                try
                {
                    if (m.ImageFileName != "")
                        lblImageWarning.Visible = true;
                    else
                        lblImageWarning.Visible = false;
                }
                catch { }
                // The old picture is released and the box then always gets a new image or null, so
                // it never keeps the disposed one.
                if (pictBox.Image != null)
                    pictBox.Image.Dispose();
                if (FichierValide(strImagefilename))
                {
                    // now load the image associate to the media
                    try
                    {
                        Bitmap bm = new Bitmap(strImagefilename);
                        pictBox.Image = bm;
                        if (bm != null)
                            lblSize.Text = bm.Width.ToString() + "x" + bm.Height.ToString();
                    }
                    catch
                    {
                        // an unreadable file shows no image
                        pictBox.Image = null;
                    }

                }
                else
                {
                    pictBox.Image = null;
                    lblSize.Text = "...";
                }
                // The full path shown above the tabs is the row text, the same key FindMediaByName
                // looked up.
                lblTitle.Text = m.FullName;
            }
        }


        // sort when clicking on header
        private void lvMedias_ColumnClick(object sender, ColumnClickEventArgs e)
        {

            // A new sorter for the clicked column index replaces the previous one; only the rows
            // are reordered, _ListMedias keeps its order.
            lvMedias.ListViewItemSorter = new ListViewSort(e.Column);
            this.lvMedias.Sort();
        }

        private void explorerTemporaryImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            // The temp folder path itself is handed to Process.Start.
            p.StartInfo.FileName = TmpFolder;
            p.Start();

        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void searchOnGoogleImagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lvMedias.FocusedItem == null)
                return;
            // get the associate media from the list
            Media m = FindMediaByName(lvMedias.FocusedItem.Text);
            if (m != null)
            {
                // The query is the video's folder name then its title, e.g.
                // C:\Videos\Alien\Alien.avi gives "Alien Alien", encoded as Alien+Alien; a video
                // at a drive root gives an empty folder part and a leading space.
                string edit = Path.GetDirectoryName(m.FullName).Substring(Path.GetDirectoryName(m.FullName).LastIndexOf(Path.DirectorySeparatorChar) + 1) + " " + m.Title;
                // Only the encoded query varies; the rest of the address is fixed.
                string url = "http://www.google.com/images?hl=en&gbv=2&biw=1304&bih=822&tbs=isch%3A1%2Cisz%3Al&sa=1&aq=f&aqi=g10&aql=&oq=&gs_rfai=&q=" + System.Net.WebUtility.UrlEncode(edit);
                Process.Start(url);
            }
        }

        private void btnGoogle_Click(object sender, EventArgs e)
        {
            // The button, the Edit menu item and the context menu item all run the same search on
            // the focused row.
            searchOnGoogleImagesToolStripMenuItem_Click(sender, e);
        }

        private void searchOnGoogleImagesToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            searchOnGoogleImagesToolStripMenuItem_Click(sender, e);
        }

        private void googleThisVideoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            searchOnGoogleImagesToolStripMenuItem_Click(sender, e);
        }

        private void exploreThisFolderToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (lvMedias.FocusedItem == null)
                return;
            // get the associate media from the list
            Media m = FindMediaByName(lvMedias.FocusedItem.Text);
            if (m != null)
            {
                // The folder, like the video below, is opened by passing its path to
                // Process.Start.
                Process.Start(Path.GetDirectoryName(m.FullName));
            }
        }

        private void startSelectedVideoToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (lvMedias.FocusedItem == null)
                return;
            // get the associate media from the list
            Media m = FindMediaByName(lvMedias.FocusedItem.Text);
            if (m != null)
            {
                Process.Start(m.FullName);
            }
        }

        private void exploreThisFolderContextMenuItem_Click(object sender, EventArgs e)
        {
            // Context menu items reuse the Edit menu handlers, so both act on the focused row.
            exploreThisFolderToolStripMenuItem_Click_1(sender, e);
        }

        private void startThisVideoContextMenuItem_Click(object sender, EventArgs e)
        {
            startSelectedVideoToolStripMenuItem_Click_1(sender, e);
        }

        private void aboutBoxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The about box is modal and disposed once it closes.
            frmAbout fm = new frmAbout();
            fm.ShowDialog();
            fm.Dispose();
        }

        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // frmSet is one instance kept for the form's lifetime; a form shown with ShowDialog is
            // hidden rather than disposed on close, so the values read elsewhere stay available
            // afterwards.
            frmSet.ShowDialog();
        }
    }
}

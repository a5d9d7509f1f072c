/*
 * Keeps a playlist of image files and the wallpaper, schedule and startup options in a form, and
 * sets the desktop wallpaper from that list. The constructor loads the stored Wallpapers object
 * into the controls and arms the change timer. OK and form closing copy the controls back into
 * _wallpapers and save it, while Cancel reloads the stored state over any edits. A timer tick, the
 * tray menu or the startup option runs a background worker that picks the next path (random, or
 * the front of a rotating list), writes it as one BMP in local application data, sets the style
 * registry values and calls SystemParametersInfo. Folder scans run on a second worker that hands
 * each found file to the UI thread, and the small desktop preview is redrawn 350 ms after the
 * selection settles.
 */
using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Drawing.Imaging;
using System.Drawing;
using System.Collections.Generic;
using System.Media;
using System.Diagnostics;
using System.Globalization;
using Microsoft.Win32;

namespace WallpaperChanger
{
    public sealed partial class SettingsForm : Form
    {
        /// <summary>
        /// Win32 values for SetSysColors and SystemParametersInfo; the two SPIF flags are ORed to
        /// 0x03, so the new wallpaper is written to the user profile and a setting-change message
        /// is broadcast.
        /// </summary>
        private const int COLOR_BACKGROUND = 1;
        private const int SPI_SETDESKWALLPAPER = 20;
        private const int SPIF_UPDATEINIFILE = 0x01;
        private const int SPIF_SENDWININICHANGE = 0x02;

        /// <summary>
        /// Stored settings and playlist paths. The change worker reads only this object, so list
        /// box edits reach it only after SaveWallpapers(true) copies them in.
        /// </summary>
        private Wallpapers _wallpapers;
        /// <summary>
        /// Passed from SelectFolder to the folder worker; both are set before RunWorkerAsync and
        /// read only in SearchFiles on the worker thread.
        /// </summary>
        private bool _searchWithSubfolders;
        private string _selectedFolderPath;

        /// <summary>
        /// InitializeComponent must run first because every later step touches controls;
        /// ApplySettings comes after the load because it reads _wallpapers and may start the change
        /// worker at once.
        /// </summary>
        public SettingsForm()
        {
            InitializeComponent();

            _selectedFolderPath = string.Empty;
            // This empty object remains in use if Wallpapers.Load throws, since
            // LoadWallpapersAndSettings swallows the exception before its assignment.
            _wallpapers = new Wallpapers();
            SetTrialLables();
            LoadWallpapersAndSettings();
            ApplySettings();
        }

        /// <summary>
        /// Hides rather than closes, so the form and its tray icon stay alive; SaveWallpapers(true)
        /// also rewrites the Run key and re-arms the timer.
        /// </summary>
        private void uxOkWallpaperButton_Click(object sender, EventArgs e)
        {
            SaveWallpapers(true);
            this.Hide();
        }

        private void uxAddFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectFolder(false);
        }

        private void uxAddFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddFiles();
        }

        private void uxChangeBackgroundColorWallpaperButton_Click(object sender, EventArgs e)
        {
            ChangeBackgroundColor();
        }

        private void uxAddSplitButton_ButtonClick(object sender, EventArgs e)
        {
            AddFiles();
        }

        /// <summary>
        /// Stopping and restarting the 350 ms timer debounces the preview: holding an arrow key
        /// through ten entries loads only the last image, 350 ms after the final change. The count
        /// label is refreshed even when nothing is selected.
        /// </summary>
        private void uxPlaylistListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (uxPlaylistListBox.SelectedIndex != -1)
            {
                UpdateWallpaperInfoLabels();
                uxUpdatePreviewTimer.Stop();
                uxUpdatePreviewTimer.Start();
            }

            UpdateSelectedItemsCountLabel();
        }

        /// <summary>
        /// Unlike a selection change, a style change redraws the preview at once without the
        /// debounce timer.
        /// </summary>
        private void uxWallpaperStyleComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        private void uxAddFolderAndSubfoldersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectFolder(true);
        }

        #region BackgroundWorker

        /// <summary>
        /// Runs on a pool thread; files reach the list box during the scan through
        /// AddNewItemToListBox, so the 0 returned by SearchFiles carries no data.
        /// </summary>
        private void uxBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;

            e.Result = SearchFiles(bw, 0);

            if (bw.CancellationPending == true)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs on the UI thread and resets the wait cursor set by SelectFolder whether or not the
        /// scan failed.
        /// </summary>
        private void uxBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show("An error occurred: " + e.Error.Message, "Wallpaper Changer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                UpdateFileListLabels();
            }

            this.Cursor = Cursors.Default;
        }

        #endregion

        /// <summary>
        /// Discards edits by reloading the stored settings and playlist over the controls, then
        /// re-arms the timer from the reloaded values.
        /// </summary>
        private void uxCancelWallpaperButton_Click(object sender, EventArgs e)
        {
            this.Hide();
            LoadWallpapersAndSettings();
            SetSheduledControlsBySettings();
        }

        private void uxRemoveLorvoliaSplitButton_ButtonClick(object sender, EventArgs e)
        {
            DeleteFiles(false);
        }

        private void uxDeleteSelectedFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteFiles(false);
        }

        private void uxDeleteAllFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteFiles(true);
        }

        /// <summary>
        /// A tick that arrives while a change is still running is dropped rather than queued, so
        /// slow conversions never stack up.
        /// </summary>
        private void uxChangePictureTimer_Tick(object sender, EventArgs e)
        {
            if (!uxChangePictureBackgroundWorker.IsBusy)
            {
                uxChangePictureBackgroundWorker.RunWorkerAsync();
            }
        }

        private void uxSheduleCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetSheduledControls();
        }

        /// <summary>
        /// Persists the current control state the same way OK does.
        /// </summary>
        private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveWallpapers(true);
        }

        private void uxSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Show();
            this.Focus();
            this.BringToFront();
        }

        /// <summary>
        /// The tray icon is hidden before the message loop ends, so it does not stay in the
        /// notification area after exit.
        /// </summary>
        private void uxExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uxNotifyIcon.Visible = false;
            Application.Exit();
        }

        private void uxNotifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Show();
            this.Focus();
            this.BringToFront();
        }

        /// <summary>
        /// Checks the saved list in _wallpapers, not the list box, so files added but not yet
        /// confirmed with OK are not counted.
        /// </summary>
        private void uxChangeWallpaperNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!uxChangePictureBackgroundWorker.IsBusy && _wallpapers.Items.Count > 0)
            {
                uxNotifyIcon.ShowBalloonTip(500, "Brightfield Wallpaper changer", "Processing image...", ToolTipIcon.Info);
                uxChangePictureBackgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Both the unit and the frequency handlers run the same check, so the ten-second floor
        /// holds whichever control changes last.
        /// </summary>
        private void uxUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckUnitAndFrequency();
        }

        private void uxFrequencyNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            CheckUnitAndFrequency();
        }

        /// <summary>
        /// ChangeWallpaper does the file conversion and registry work here, off the UI thread.
        /// </summary>
        private void uxChangePictureBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;

            e.Result = ChangeWallpaper(bw, 0);

            if (bw.CancellationPending == true)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The balloon text uses LastWallpaperPath, which SetWallpaper records on the worker thread
        /// before this handler runs.
        /// </summary>
        private void uxChangePictureBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show("An error occurred: " + e.Error.Message, "Wallpaper Changer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (_wallpapers.ShowNotification == true)
                {
                    uxNotifyIcon.ShowBalloonTip(2000, "Brightfield Wallpaper changer", "Wallpaper changed: " + _wallpapers.LastWallpaperPath, ToolTipIcon.Info);
                }

                if (_wallpapers.PlaySound == true)
                {
                    SystemSounds.Exclamation.Play();
                }
            }
        }

        /// <summary>
        /// Stopping first makes the preview timer fire once per restart, as a one-shot delay.
        /// </summary>
        private void uxUpdatePreviewTimer_Tick(object sender, EventArgs e)
        {
            uxUpdatePreviewTimer.Stop();
            UpdatePreview();
        }

        private void uxInfoWallpaperButton_Click(object sender, EventArgs e)
        {
            ShowAboutForm();
        }

        private void uxInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowAboutForm();
        }

        private void uxCheckForUpdateWallpaperButton_Click(object sender, EventArgs e)
        {
            uxCheckForUpdate.StartAsyncCheck();            
        }

        private void uxRegistartionWallpaperButton_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.brightfield.example/wallpaper-changer/buy.php");
        }

        private void uxVisitWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.brightfield.example/wallpaper-changer");
        }

        private void uxClearWallpaperToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearWallpaper();
        }

        private void SelectFolder(bool withSubfolders)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowNewFolderButton = false;
            fbd.Description = "Select folder!";

            // No folder is asked for while the previous search still runs (the wait cursor shows
            // it), because RunWorkerAsync throws on a busy worker.
            if (!uxFolderReaderBackgroundWorker.IsBusy && fbd.ShowDialog() == DialogResult.OK)
            {
                // Both fields are written before RunWorkerAsync because SearchFiles reads them on
                // the worker thread.
                _searchWithSubfolders = withSubfolders;
                _selectedFolderPath = fbd.SelectedPath;
                this.Cursor = Cursors.WaitCursor;

                uxFolderReaderBackgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Returns 0 in every case; matching files are pushed into the list box one by one as they
        /// are found.
        /// </summary>
        private int SearchFiles(BackgroundWorker bw, int nSleepPeriod)
        {
            StringCollection allowedFileExtensions = new StringCollection();

            // Only these six extensions pass. The file's extension is lowercased before the
            // lookup, so Photo.JPG matches .jpg, while a .tif file is not in this list.
            allowedFileExtensions.AddRange(new string[]{
                                                             ".bmp",
                                                             ".jpg",
                                                             ".jpeg",
                                                             ".png",
                                                             ".tiff",
                                                             ".gif"
                                                         }
                                        );


            DirectoryInfo selectedFolder = new DirectoryInfo(_selectedFolderPath);

            FileInfo[] fileArray;

            // With subfolders the list comes from DirectoryListener; otherwise only the chosen
            // folder's own files are listed.
            if (_searchWithSubfolders)
            {
                DirectoryListener dl = new DirectoryListener();
                fileArray = dl.GetFiles(_selectedFolderPath);
            }
            else
            {
                fileArray = selectedFolder.GetFiles("*.*", SearchOption.TopDirectoryOnly);

            }

            foreach (FileInfo currentFile in fileArray)
            {
                // Cancellation is checked before each file, so a cancelled scan keeps the entries
                // already added.
                if (uxFolderReaderBackgroundWorker.CancellationPending == true)
                {
                    break;
                }
                else
                {
                    if (allowedFileExtensions.Contains(currentFile.Extension.ToLower(CultureInfo.CurrentCulture)) == true)
                    {
                        AddNewItemToListBox(currentFile);
                    }
                }
            }

            return 0;
        }

        private delegate void AddNewItemToListBoxDelegate(FileInfo currentFile);

        /// <summary>
        /// Called from the folder worker. When off the UI thread it calls itself again through
        /// Invoke, which blocks the worker until the item is added; any exception from that call is
        /// swallowed, so that file is skipped and the scan continues. The labels are refreshed
        /// after every single file.
        /// </summary>
        private void AddNewItemToListBox(FileInfo currentFile)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    AddNewItemToListBoxDelegate del = new AddNewItemToListBoxDelegate(AddNewItemToListBox);
                    Invoke(del, currentFile);
                }
                catch { }
            }
            else
            {
                uxPlaylistListBox.Items.Add(new Wallpaper(currentFile.FullName));
                UpdateFileListLabels();
            }
        }

        /// <summary>
        /// Each chosen file becomes a new entry; a file already in the list is added again as
        /// another entry.
        /// </summary>
        private void AddFiles()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter =
                "All image formats|*.jpg;*.bmp;*.gif;*.png;*.jpeg;*.tiff;*.tif" +
                "|JPG files (*.jpg)|*.jpg;*.jpeg" +
                "|Windows Bitmap (*.bmp)|*.bmp" +
                "|Compuserve GIF (*.gif)|*.gif" +
                "|Portable Network Graphics (*.png)|*.png" +
                "|Tag Image File Format (*.tif, *.tiff)|*.tif;*.tiff";
            ofd.Multiselect = true;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                foreach (string item in ofd.FileNames)
                {
                    uxPlaylistListBox.Items.Add(new Wallpaper(item));
                }

                UpdateFileListLabels();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The button doubles as a colour swatch. ToWin32 packs the colour as 0x00BBGGRR, so pure
        /// red (255, 0, 0) becomes 0x000000FF, and SetSysColors is given one index and one value.
        /// </summary>
        private void ChangeBackgroundColor()
        {
            ColorDialog cd = new ColorDialog();

            if (cd.ShowDialog() == DialogResult.OK)
            {
                uxChangeBackgroundColorWallpaperButton.BackColor = cd.Color;

                int[] Pvec = { COLOR_BACKGROUND }; // desktop background color

                int[] Pvalue = { ColorTranslator.ToWin32(cd.Color) };

                NativeMethods.SetSysColors(Pvec.Length, Pvec, Pvalue);
            }
        }

        /// <summary>
        /// With updateSettings true, the controls are copied into _wallpapers, the Run key is
        /// updated and the timer is re-armed before saving; with false only the current _wallpapers
        /// is saved, which is all the worker thread may do. Any exception silently abandons the
        /// save.
        /// </summary>
        private void SaveWallpapers(bool updateSettings)
        {
            try
            {
                if (updateSettings == true)
                {
                    // The stored list is rebuilt in list box order, which matters because
                    // sequential mode always takes Items[0] next.
                    _wallpapers.Items.Clear();

                    foreach (Wallpaper item in uxPlaylistListBox.Items)
                    {
                        _wallpapers.Items.Add(item.FullPath);
                    }

                    _wallpapers.CheckUpdateOnStartup = uxCheckUpdateOnStartupCheckBox.Checked;
                    _wallpapers.PlaySound = uxPlaySoundCheckBox.Checked;
                    _wallpapers.ChangeOnStartup = uxChangeOnStartupCheckBox.Checked;
                    _wallpapers.Random = uxRandomCheckBox.Checked;
                    _wallpapers.Sheduled = uxSheduleCheckBox.Checked;
                    _wallpapers.ShowNotification = uxShowNotificationCheckBox.Checked;
                    _wallpapers.StartProgramWhenWindowsStarts = uxStartProgramWithWindowsCheckBox.Checked;
                    // The unit and style are stored as the combo box text, which
                    // SetSheduledControlsBySettings and SetWallpaper match against fixed strings.
                    _wallpapers.SheduledFrequency = Convert.ToInt32(uxFrequencyNumericUpDown.Value);
                    _wallpapers.SheduledUnit = uxUnitComboBox.Text;
                    _wallpapers.Style = uxWallpaperStyleComboBox.Text;

                    RegistryKey rkStartUp = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);

                    // If the Run key cannot be opened, the method returns here, before
                    // Wallpapers.Save, so nothing is written.
                    if (rkStartUp == null)
                    {
                        return;
                    }

                    if (uxStartProgramWithWindowsCheckBox.Checked == true)
                    {
                        // The stored command is the file path of the running executable's main
                        // module.
                        rkStartUp.SetValue("LORVOLIA Wallpaper Changer", Process.GetCurrentProcess().Modules[0].FileName);
                    }
                    else
                    {
                        try
                        {
                            // DeleteValue throws when the value is absent, so the empty catch
                            // makes unchecking the box harmless when no entry exists.
                            rkStartUp.DeleteValue("LORVOLIA Wallpaper Changer");
                        }
                        catch { }
                    }

                    rkStartUp.Close();
                    // Re-arms the timer from the just-copied values, so a new frequency or unit
                    // applies without a restart.
                    SetSheduledControlsBySettings();
                }

                Wallpapers.Save(_wallpapers);
            }
            catch 
            { 
            }
        }

        /// <summary>
        /// Setting control values here fires their change handlers. The unit is set before the
        /// frequency, so a stored "Second" with 5 shows 10 once ValueChanged runs the floor check,
        /// while _wallpapers keeps 5 until the next save. An exception stops the load where it is,
        /// leaving controls partly updated with no message.
        /// </summary>
        private void LoadWallpapersAndSettings()
        {
            try
            {
                _wallpapers = Wallpapers.Load();

                uxCheckForUpdate.CheckWhenApplicationStarted = _wallpapers.CheckUpdateOnStartup;
                uxCheckUpdateOnStartupCheckBox.Checked = _wallpapers.CheckUpdateOnStartup;
                uxPlaySoundCheckBox.Checked = _wallpapers.PlaySound;
                uxStartProgramWithWindowsCheckBox.Checked = _wallpapers.StartProgramWhenWindowsStarts;
                uxChangeOnStartupCheckBox.Checked = _wallpapers.ChangeOnStartup;
                uxRandomCheckBox.Checked = _wallpapers.Random;
                uxSheduleCheckBox.Checked = _wallpapers.Sheduled;
                uxUnitComboBox.Text = _wallpapers.SheduledUnit;
                uxWallpaperStyleComboBox.Text = _wallpapers.Style;
                uxFrequencyNumericUpDown.Value = Convert.ToDecimal(_wallpapers.SheduledFrequency);
                uxShowNotificationCheckBox.Checked = _wallpapers.ShowNotification;

                // BeginUpdate and EndUpdate hold off repainting while the whole list is refilled.
                uxPlaylistListBox.BeginUpdate();
                uxPlaylistListBox.Items.Clear();

                foreach (string item in _wallpapers.Items)
                {
                    uxPlaylistListBox.Items.Add(new Wallpaper(item));
                }

                uxPlaylistListBox.EndUpdate();

                if (uxPlaylistListBox.Items.Count > 0)
                {
                    // Selecting the first entry raises SelectedIndexChanged, which fills the info
                    // labels and starts the preview delay.
                    uxPlaylistListBox.SelectedIndex = 0;
                }

                UpdateFileListLabels();
                SetSheduledControls();
            }
            catch
            { 
            
            }
        }

        /// <summary>
        /// Both counts are recomputed from the list box itself, so they stay right after adds,
        /// removals or a reload.
        /// </summary>
        private void UpdateFileListLabels()
        {
            UpdateItemsCountLabel();
            UpdateSelectedItemsCountLabel();
        }

        private void UpdateSelectedItemsCountLabel()
        {
            udCountSelectedFilesLabel.Text = (uxPlaylistListBox.SelectedItems.Count.ToString(System.Globalization.CultureInfo.CurrentCulture)) + " item(s) selected";
        }

        private void UpdateItemsCountLabel()
        {
            udFileCountLabel.Text = uxPlaylistListBox.Items.Count.ToString(System.Globalization.CultureInfo.CurrentCulture) + " item(s)";
        }

        /// <summary>
        /// Only list entries are removed; files on disk are untouched, and the stored playlist
        /// changes only on the next save.
        /// </summary>
        private void DeleteFiles(bool deleteAllFiles)
        {
            if (deleteAllFiles)
            {
                uxPlaylistListBox.BeginUpdate();

                uxPlaylistListBox.Items.Clear();

                uxPlaylistListBox.EndUpdate();
                UpdateFileListLabels();
            }
            else
            {
                uxPlaylistListBox.BeginUpdate();

                // The selected entries are taken before the first removal, which covers
                // multi-selection (Mono's ListBox does not shift the selection after a removal).
                foreach (object item in uxPlaylistListBox.SelectedItems.Cast<object>().ToArray())
                {
                    uxPlaylistListBox.Items.Remove(item);
                }

                uxPlaylistListBox.EndUpdate();
                UpdateFileListLabels();
            }
        }

        /// <summary>
        /// All three values come from the selected Wallpaper object; with no selection the labels
        /// are blanked.
        /// </summary>
        private void UpdateWallpaperInfoLabels()
        {
            if (uxPlaylistListBox.SelectedIndex != -1)
            {
                udFileLocationLabel.Text = (uxPlaylistListBox.SelectedItem as Wallpaper).FullPath;
                udFileTypeLabel.Text = (uxPlaylistListBox.SelectedItem as Wallpaper).FileType;
                udFileSizeLabel.Text = (uxPlaylistListBox.SelectedItem as Wallpaper).Size;
            }
            else
            {
                udFileLocationLabel.Text = string.Empty;
                udFileTypeLabel.Text = string.Empty;
                udFileSizeLabel.Text = string.Empty;
            }
        }

        /// <summary>
        /// Scales to the exact box size whatever the aspect ratio, so a 94 x 70 box gets a 94 x 70
        /// thumbnail.
        /// </summary>
        private void StretchImageForPreview(string strFilename)
        {
            uxDesktopPictureBox.Image = Image.FromFile(strFilename).GetThumbnailImage(uxDesktopPictureBox.Width, uxDesktopPictureBox.Height, null, IntPtr.Zero);
        }

        /// <summary>
        /// Shrinks each axis by the box-to-screen ratio, so tiles look as large relative to the
        /// preview as on the real screen. With a 94 x 70 box, a 1920 x 1080 screen and an 800 x 600
        /// image: width 94/1920*800 = 39.2 becomes 39, height 70/1080*600 = 38.9 becomes 38.
        /// </summary>
        private void TileImageForPreview(string strFilename)
        {
            Image imgToTile;

            imgToTile = Image.FromFile(strFilename);

            float newImageHeight = (float)uxDesktopPictureBox.Height / Screen.PrimaryScreen.Bounds.Height
                   * imgToTile.Height;

            float newImageWidth = (float)uxDesktopPictureBox.Width / Screen.PrimaryScreen.Bounds.Width
                * imgToTile.Width;

            imgToTile = imgToTile.GetThumbnailImage((int)newImageWidth, (int)newImageHeight, null, IntPtr.Zero);

            uxDesktopPictureBox.BackgroundImage = imgToTile;
            uxDesktopPictureBox.BackgroundImageLayout = ImageLayout.Tile;
        }

        /// <summary>
        /// Uses the same box-to-screen scaling as the tile preview; the box's CenterImage size mode
        /// then places the single copy in the middle.
        /// </summary>
        private void CentreImageForPreview(string strFilename)
        {
            Image imgToCenter;

            imgToCenter = Image.FromFile(strFilename);

            float newImageHeight = (float)uxDesktopPictureBox.Height / Screen.PrimaryScreen.Bounds.Height
                   * imgToCenter.Height;

            float newImageWidth = (float)uxDesktopPictureBox.Width / Screen.PrimaryScreen.Bounds.Width
                * imgToCenter.Width;

            imgToCenter = imgToCenter.GetThumbnailImage((int)newImageWidth, (int)newImageHeight, null, IntPtr.Zero);

            uxDesktopPictureBox.Image = imgToCenter;
        }

        /// <summary>
        /// The image's longer side is scaled to the matching box side, keeping its aspect ratio.
        /// With a 94 x 70 box, 800 x 600 gives h = 600/(800/94) = 70.5, so 94 x 70; 600 x 800 gives
        /// w = 600/(800/70) = 52.5, so 52 x 70.
        /// </summary>
        private void FitImageForPreview(string strFilename)
        {
            Image imgToFit = Image.FromFile(strFilename);

            float h;
            float w;

            if (imgToFit.Height > imgToFit.Width)
            {
                h = uxDesktopPictureBox.Height;
                w = imgToFit.Width / ((float)imgToFit.Height / uxDesktopPictureBox.Height);
            }
            else
            {
                h = imgToFit.Height / ((float)imgToFit.Width / uxDesktopPictureBox.Width);
                w = uxDesktopPictureBox.Width;
            }

            imgToFit = imgToFit.GetThumbnailImage((int)w, (int)h, null, IntPtr.Zero);

            uxDesktopPictureBox.Image = imgToFit;
        }

        /// <summary>
        /// The image's shorter side is scaled to the matching box side, so the other overflows and
        /// CenterImage crops it. With a 94 x 70 box, 800 x 600 gives 93 x 70; 600 x 800 gives w =
        /// 94, h = 800/(600/94) = 125.3, so 94 x 125.
        /// </summary>
        private void FillImageForPreview(string strFilename)
        {
            Image imgToFill = Image.FromFile(strFilename);

            float h;
            float w;

            if (imgToFill.Height > imgToFill.Width)
            {
                h = imgToFill.Height / ((float)imgToFill.Width / uxDesktopPictureBox.Width);
                w = uxDesktopPictureBox.Width;
            }
            else
            {
                h = uxDesktopPictureBox.Height;
                w = imgToFill.Width / ((float)imgToFill.Height / uxDesktopPictureBox.Height);
            }

            imgToFill = imgToFill.GetThumbnailImage((int)w, (int)h, null, IntPtr.Zero);

            uxDesktopPictureBox.Image = imgToFill;
        }

        private void UpdatePreview()
        {
            // This function has no effects when there are no Playlist items
            if (uxPlaylistListBox.SelectedItem != null)
            {
                if (uxWallpaperStyleComboBox.SelectedIndex != -1)
                {
                    // Both images are cleared first because the tile preview draws into
                    // BackgroundImage and the others into Image; without this a prior tiled
                    // preview would show through.
                    uxDesktopPictureBox.BackgroundImage = null;
                    uxDesktopPictureBox.Image = null;

                    // The cases match the combo box item strings exactly; any other text leaves
                    // the preview empty.
                    switch (uxWallpaperStyleComboBox.Text)
                    {
                        case "Tile":
                            TileImageForPreview((uxPlaylistListBox.SelectedItem as Wallpaper).FullPath);
                            break;

                        case "Stretch":
                            StretchImageForPreview((uxPlaylistListBox.SelectedItem as Wallpaper).FullPath);
                            break;

                        case "Center":
                            CentreImageForPreview((uxPlaylistListBox.SelectedItem as Wallpaper).FullPath);
                            break;

                        case "Fill":
                            FillImageForPreview((uxPlaylistListBox.SelectedItem as Wallpaper).FullPath);
                            break;

                        case "Fit":
                            FitImageForPreview((uxPlaylistListBox.SelectedItem as Wallpaper).FullPath);
                            break;
                    }
                }
            }
        }

        private void SetWallpaper(string fullPath)
        {
            // Recorded first; the random pick compares against it and the notification balloon
            // shows it.
            _wallpapers.LastWallpaperPath = fullPath;

            RegistryKey rkWallpaper = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Control Panel\\Desktop", true);

            // Every wallpaper is written to this one BMP in the user's local application data
            // folder, which is writable whatever the current directory is. The system is always
            // pointed at this copy, never at the playlist file.
            string currentWallpaperPath = Path.Combine(Application.LocalUserAppDataPath, "Brightfield_Wallpaper.bmp");

            FileInfo fiImage = new FileInfo(fullPath);

            // The test is case-sensitive, so a .BMP file takes the decode-and-save branch, which
            // also yields a BMP.
            if (fiImage.Extension != ".bmp")
            {
                Image img = Image.FromFile(fullPath);

                bool saved = false;

                // The save is repeated until it succeeds, then the decoded image is disposed so
                // the source file is released.
                while (!saved)
                {
                    try
                    {
                        img.Save(currentWallpaperPath, ImageFormat.Bmp);
                        saved = true;
                    }
                    catch { }
                }

                img.Dispose();
            }
            else
            {
                // A BMP that already is the copy would otherwise be copied onto itself.
                if (!fullPath.Equals(currentWallpaperPath, StringComparison.CurrentCultureIgnoreCase))
                {
                    fiImage.CopyTo(currentWallpaperPath, true);
                }
            }

            // Stretch writes WallpaperStyle 2 and Tile writes TileWallpaper 1. Fill and Fit set
            // plain centring and instead resize the BMP to the primary screen, so the centred
            // picture already has the right size. Any other style writes no registry values.
            switch (_wallpapers.Style)
            {
                case "Stretch":
                    rkWallpaper.SetValue("WallpaperStyle", "2");
                    rkWallpaper.SetValue("TileWallpaper", "0");
                    break;

                case "Center":
                    rkWallpaper.SetValue("WallpaperStyle", "0");
                    rkWallpaper.SetValue("TileWallpaper", "0");
                    break;

                case "Tile":
                    rkWallpaper.SetValue("WallpaperStyle", "0");
                    rkWallpaper.SetValue("TileWallpaper", "1");
                    break;

                case "Fill":
                    rkWallpaper.SetValue("WallpaperStyle", "0");
                    rkWallpaper.SetValue("TileWallpaper", "0");
                    SetImageToFillScreen(currentWallpaperPath);
                    break;

                case "Fit":
                    rkWallpaper.SetValue("WallpaperStyle", "0");
                    rkWallpaper.SetValue("TileWallpaper", "0");
                    SetImageToFitScreen(currentWallpaperPath);
                    break;
            }

            rkWallpaper.Close();
            // This call makes the system load the BMP and apply the registry values just written.
            NativeMethods.SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, currentWallpaperPath, SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);
        }

        /// <summary>
        /// Images covering the primary screen on both axes are left as they are. Otherwise the side
        /// that falls short sets the scale, so the result covers the screen. On 1920 x 1080 (ratio
        /// 1.78), 800 x 600 (1.33) becomes 1920 x 1440, and 2000 x 900 (2.22) becomes 2400 x 1080.
        /// </summary>
        private static void SetImageToFillScreen(string wallpaperPath)
        {
            Image img = Image.FromFile(wallpaperPath);

            if ((img.Width >= Screen.PrimaryScreen.Bounds.Width) && (img.Height >= Screen.PrimaryScreen.Bounds.Height))
            {
                img.Dispose();
            }
            else
            {
                float propImg = (float)img.Width / img.Height;
                float propScreen = (float)Screen.PrimaryScreen.Bounds.Width / Screen.PrimaryScreen.Bounds.Height;
                // The loaded original holds the file open, so it is released once scaled.
                Image original = img;

                if (propImg >= propScreen)
                {
                    img = img.GetThumbnailImage((int)(img.Width / ((float)img.Height / Screen.PrimaryScreen.Bounds.Height)),
                        Screen.PrimaryScreen.Bounds.Height, null, IntPtr.Zero);
                }

                else
                {
                    img = img.GetThumbnailImage(Screen.PrimaryScreen.Bounds.Width,
                        (int)(img.Height / ((float)img.Width / Screen.PrimaryScreen.Bounds.Width)), null, IntPtr.Zero);
                }

                original.Dispose();
                bool saved = false;

                while (!saved)
                {
                    try
                    {
                        img.Save(wallpaperPath, ImageFormat.Bmp);
                        saved = true;
                    }
                    catch { }
                }

                img.Dispose();
            }
        }

        /// <summary>
        /// Images within the primary screen on both axes are left as they are. Otherwise the two
        /// branches cover every remaining case, scaling down so both sides fit. On 1920 x 1080,
        /// 3840 x 1080 becomes 1920 x 540 and 1000 x 2160 becomes 500 x 1080; when both sides are
        /// too large, the aspect ratio picks the limiting side.
        /// </summary>
        private static void SetImageToFitScreen(string wallpaperPath)
        {
            Image img = Image.FromFile(wallpaperPath);

            if ((img.Width <= Screen.PrimaryScreen.Bounds.Width) && (img.Height <= Screen.PrimaryScreen.Bounds.Height))
            {
                img.Dispose();
            }
            else
            {
                float propImg = (float)img.Width / img.Height;

                float propScreen = (float)Screen.PrimaryScreen.Bounds.Width / Screen.PrimaryScreen.Bounds.Height;
                // The loaded original holds the file open, so it is released once scaled.
                Image original = img;

                if (((img.Width > Screen.PrimaryScreen.Bounds.Width) && (img.Height <= Screen.PrimaryScreen.Bounds.Height)) ||
                    ((img.Height > Screen.PrimaryScreen.Bounds.Height) && (img.Width > Screen.PrimaryScreen.Bounds.Width) && (propImg >= propScreen)))
                {
                    img = img.GetThumbnailImage(Screen.PrimaryScreen.Bounds.Width,
                        (int)(img.Height / ((float)img.Width / Screen.PrimaryScreen.Bounds.Width)), null, IntPtr.Zero);
                }

                else if (((img.Height > Screen.PrimaryScreen.Bounds.Height) && (img.Width <= Screen.PrimaryScreen.Bounds.Width)) ||
                         ((img.Height > Screen.PrimaryScreen.Bounds.Height) && (img.Width > Screen.PrimaryScreen.Bounds.Width) && (propImg < propScreen)))
                {
                    img = img.GetThumbnailImage((int)(img.Width / ((float)img.Height / Screen.PrimaryScreen.Bounds.Height)),
                        Screen.PrimaryScreen.Bounds.Height, null, IntPtr.Zero);
                }

                original.Dispose();
                bool saved = false;

                while (!saved)
                {
                    try
                    {
                        img.Save(wallpaperPath, ImageFormat.Bmp);
                        saved = true;
                    }
                    catch { }
                }

                img.Dispose();
            }
        }

        /// <summary>
        /// Runs on the change worker. An empty list returns with the wallpaper and
        /// LastWallpaperPath unchanged.
        /// </summary>
        private int ChangeWallpaper(BackgroundWorker bw, int nSleepPeriod)
        {
            if (_wallpapers.Items.Count == 0)
            {
                return 0;
            }
            else
            {
                string fullPath = "";

                if (_wallpapers.Random)
                {
                    bool found = false;
                    // A new Random is made for each change.
                    Random rnd = new Random();

                    while (!found)
                    {
                        // The random pick is retried until it differs from the last wallpaper. A list
                        // whose entries are all this one path (one entry, say) ends the loop on its
                        // first pick.
                        fullPath = _wallpapers.Items[rnd.Next(0, _wallpapers.Items.Count)];

                        if (_wallpapers.Items.TrueForAll(item => item.Equals(fullPath, StringComparison.CurrentCultureIgnoreCase)) || !fullPath.Equals(_wallpapers.LastWallpaperPath, StringComparison.CurrentCultureIgnoreCase))
                        {
                            found = true;
                        }
                    }

                    SetWallpaper(fullPath);
                }
                
                else
                {
                    // Sequential mode shows the front entry and rotates the list left by one: [A,
                    // B, C] shows A and becomes [B, C, A]. SaveWallpapers(false) stores the new
                    // order without touching controls from this thread.
                    fullPath = _wallpapers.Items[0];
                    SetWallpaper(fullPath);

                    for (int i = 1; i < _wallpapers.Items.Count; i++)
                    {
                        _wallpapers.Items[i - 1] = _wallpapers.Items[i];
                    }

                    _wallpapers.Items[_wallpapers.Items.Count - 1] = fullPath;
                    SaveWallpapers(false);
                }
            }

            return 0;
        }

        /// <summary>
        /// Draws a 10 x 10 bitmap in the current desktop system colour and sets it as the
        /// wallpaper, so the desktop shows that colour.
        /// </summary>
        private static void ClearWallpaper()
        {
            Bitmap bmp = new Bitmap(10, 10);
            Graphics g = Graphics.FromImage(bmp);

            g.FillRectangle(SystemBrushes.Desktop, new Rectangle(0, 0, 10, 10));
            g.Dispose();

            // The file goes beside the wallpaper copy, in a folder that is writable whatever the
            // current directory is.
            string emptyWallpaperPath = Path.Combine(Application.LocalUserAppDataPath, "empty.bmp");
            bmp.Save(emptyWallpaperPath, ImageFormat.Bmp);

            NativeMethods.SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, emptyWallpaperPath, SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);
        }

        /// <summary>
        /// Runs from the constructor, so the worker is idle and RunWorkerAsync cannot meet a busy
        /// worker here.
        /// </summary>
        private void ApplySettings()
        {
            SetSheduledControlsBySettings();

            if (_wallpapers.ChangeOnStartup == true)
            {
                uxChangePictureBackgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Converts the stored frequency to milliseconds: 5 Minute gives 300000. The day product is
        /// computed in long and clamped, since 25 days is 2,160,000,000, above int.MaxValue. An
        /// unknown unit leaves the interval unchanged, and the timer runs only when scheduling is
        /// on.
        /// </summary>
        private void SetSheduledControlsBySettings()
        {
            switch (_wallpapers.SheduledUnit)
            {
                case "Second":
                    uxChangePictureTimer.Interval = _wallpapers.SheduledFrequency * 1000;
                    break;

                case "Minute":
                    uxChangePictureTimer.Interval = _wallpapers.SheduledFrequency * (60 * 1000);
                    break;

                case "Hour":
                    uxChangePictureTimer.Interval = _wallpapers.SheduledFrequency * (60 * 60 * 1000);
                    break;

                case "Day":
                    uxChangePictureTimer.Interval = (int)Math.Min((long)_wallpapers.SheduledFrequency * (24 * 60 * 60 * 1000), int.MaxValue);
                    break;
            }

            uxChangePictureTimer.Enabled = _wallpapers.Sheduled;
        }

        /// <summary>
        /// Reads the check box itself, not the stored settings, so the controls follow the user's
        /// click before any save.
        /// </summary>
        private void SetSheduledControls()
        {
            uxFrequencyNumericUpDown.Enabled = uxSheduleCheckBox.Checked;
            uxUnitComboBox.Enabled = uxSheduleCheckBox.Checked;
        }

        private void CheckUnitAndFrequency()
        {
            // Enforces a ten-second floor for the seconds unit. Setting Value raises ValueChanged
            // again, but 10 passes the test, so the handler does not loop.
            if ((uxUnitComboBox.Text == "Second") && (uxFrequencyNumericUpDown.Value < 10))
            {
                uxFrequencyNumericUpDown.Value = 10;
                SystemSounds.Beep.Play();
            }
        }
        
        /// <summary>
        /// Shown modally, so the caller waits until the about form closes.
        /// </summary>
        private static void ShowAboutForm()
        {
            AboutForm currentFrm = new AboutForm();
            currentFrm.ShowDialog();
        }

        /// <summary>
        /// For an unregistered copy, shows the days left in both the title and the label and
        /// reveals the registration button: 5 gives "... 5 DAYS", 1 the singular form, and 0 or
        /// less the expired text. A registered copy keeps the label and button hidden as set in the
        /// designer.
        /// </summary>
        private void SetTrialLables()
        {
            if (Registration.Check() == false)
            {
                int leftingDays = Registration.LeftingDays;

                if (leftingDays > 1)
                {
                    this.Text = this.Text + " - THIS TRIAL EXPIRES IN " + leftingDays.ToString(CultureInfo.CurrentCulture) + " DAYS";
                    udTrialLabel.Text = "THIS TRIAL EXPIRES IN " + leftingDays.ToString(CultureInfo.CurrentCulture) + " DAYS";
                    udTrialLabel.Visible = true;
                }

                else if (leftingDays == 1)
                {
                    this.Text = this.Text + " - THIS TRIAL EXPIRES IN 1 DAY";
                    udTrialLabel.Text = " - THIS TRIAL EXPIRES IN 1 DAY";
                    udTrialLabel.Visible = true;
                }

                else
                {
                    this.Text = this.Text + " - THIS TRIAL EXPIRED !";
                    udTrialLabel.Text = "THIS TRIAL EXPIRED !";
                    udTrialLabel.Visible = true;
                }

                uxRegistartionWallpaperButton.Visible = true;
            }
        }
    }
}

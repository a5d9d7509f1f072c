namespace WallpaperChanger
{
    partial class SettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.uxCancelWallpaperButton = new System.Windows.Forms.Button();
            this.uxOkWallpaperButton = new System.Windows.Forms.Button();
            this.uxPlaylistListBox = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.uxChangeOnStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.uxRandomCheckBox = new System.Windows.Forms.CheckBox();
            this.uxSheduleCheckBox = new System.Windows.Forms.CheckBox();
            this.uxUnitComboBox = new System.Windows.Forms.ComboBox();
            this.uxFrequencyNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.uxStartProgramWithWindowsCheckBox = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.uxWallpaperStyleComboBox = new System.Windows.Forms.ComboBox();
            this.uxChangeBackgroundColorWallpaperButton = new System.Windows.Forms.Button();
            this.uxAddSplitButton = new LORVOLIA.Controls.LorvoliaSplitButton();
            this.uxAddContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uxAddFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxAddFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxAddFolderAndSubfoldersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxRemoveLorvoliaSplitButton = new LORVOLIA.Controls.LorvoliaSplitButton();
            this.uxDeleteContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uxDeleteSelectedFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxDeleteAllFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMonitorPictureBox = new System.Windows.Forms.PictureBox();
            this.udFileLocationLabel = new System.Windows.Forms.Label();
            this.udFileSizeLabel = new System.Windows.Forms.Label();
            this.udFileTypeLabel = new System.Windows.Forms.Label();
            this.udFileCountLabel = new System.Windows.Forms.Label();
            this.udCountSelectedFilesLabel = new System.Windows.Forms.Label();
            this.uxChangePictureTimer = new System.Windows.Forms.Timer(this.components);
            this.uxFolderReaderBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.uxDesktopPictureBox = new System.Windows.Forms.PictureBox();
            this.uxNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.uxNotifyIconContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uxSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxChangeWallpaperNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxClearWallpaperToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uxVisitWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxShowNotificationCheckBox = new System.Windows.Forms.CheckBox();
            this.uxPlaySoundCheckBox = new System.Windows.Forms.CheckBox();
            this.uxChangePictureBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.uxUpdatePreviewTimer = new System.Windows.Forms.Timer(this.components);
            this.uxCheckForUpdate = new LORVOLIA.Components.CheckForUpdate(this.components);
            this.uxCheckUpdateOnStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.udBackgroundPanel = new System.Windows.Forms.Panel();
            this.udPlaylistLorvoliaLine = new WallpaperChanger.Controls.WallpaperLine();
            this.udWallpaperInfoLorvoliaLine = new WallpaperChanger.Controls.WallpaperLine();
            this.udWallpaperSettingsLorvoliaLine = new WallpaperChanger.Controls.WallpaperLine();
            this.udProgramSettingsLorvoliaLine = new WallpaperChanger.Controls.WallpaperLine();
            this.uxHeaderPictureBox = new System.Windows.Forms.PictureBox();
            this.udTrialLabel = new System.Windows.Forms.Label();
            this.uxInfoWallpaperButton = new WallpaperChanger.Controls.WallpaperButton();
            this.uxRegistartionWallpaperButton = new WallpaperChanger.Controls.WallpaperButton();
            this.uxCheckForUpdateWallpaperButton = new WallpaperChanger.Controls.WallpaperButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxFrequencyNumericUpDown)).BeginInit();
            this.uxAddContextMenuStrip.SuspendLayout();
            this.uxDeleteContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxMonitorPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDesktopPictureBox)).BeginInit();
            this.uxNotifyIconContextMenuStrip.SuspendLayout();
            this.udBackgroundPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxHeaderPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // uxCancelWallpaperButton
            // 
            this.uxCancelWallpaperButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxCancelWallpaperButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancelWallpaperButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.uxCancelWallpaperButton.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.uxCancelWallpaperButton.Location = new System.Drawing.Point(533, 606);
            this.uxCancelWallpaperButton.Name = "uxCancelWallpaperButton";
            this.uxCancelWallpaperButton.Size = new System.Drawing.Size(141, 42);
            this.uxCancelWallpaperButton.TabIndex = 1;
            this.uxCancelWallpaperButton.Text = "Cancel";
            this.uxCancelWallpaperButton.UseVisualStyleBackColor = true;
            this.uxCancelWallpaperButton.Click += new System.EventHandler(this.uxCancelWallpaperButton_Click);
            // 
            // uxOkWallpaperButton
            // 
            this.uxOkWallpaperButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxOkWallpaperButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uxOkWallpaperButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.uxOkWallpaperButton.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.uxOkWallpaperButton.Location = new System.Drawing.Point(680, 606);
            this.uxOkWallpaperButton.Name = "uxOkWallpaperButton";
            this.uxOkWallpaperButton.Size = new System.Drawing.Size(141, 42);
            this.uxOkWallpaperButton.TabIndex = 0;
            this.uxOkWallpaperButton.Text = "OK";
            this.uxOkWallpaperButton.UseVisualStyleBackColor = true;
            this.uxOkWallpaperButton.Click += new System.EventHandler(this.uxOkWallpaperButton_Click);
            // 
            // uxPlaylistListBox
            // 
            this.uxPlaylistListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uxPlaylistListBox.DisplayMember = "Name";
            this.uxPlaylistListBox.ForeColor = System.Drawing.Color.DarkGreen;
            this.uxPlaylistListBox.HorizontalScrollbar = true;
            this.uxPlaylistListBox.Location = new System.Drawing.Point(8, 46);
            this.uxPlaylistListBox.Name = "uxPlaylistListBox";
            this.uxPlaylistListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.uxPlaylistListBox.Size = new System.Drawing.Size(212, 197);
            this.uxPlaylistListBox.TabIndex = 6;
            this.uxPlaylistListBox.SelectedIndexChanged += new System.EventHandler(this.uxPlaylistListBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(5, 319);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "File location:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(5, 391);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Type:";
            // 
            // uxChangeOnStartupCheckBox
            // 
            this.uxChangeOnStartupCheckBox.AutoSize = true;
            this.uxChangeOnStartupCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.uxChangeOnStartupCheckBox.Location = new System.Drawing.Point(419, 46);
            this.uxChangeOnStartupCheckBox.Name = "uxChangeOnStartupCheckBox";
            this.uxChangeOnStartupCheckBox.Size = new System.Drawing.Size(202, 17);
            this.uxChangeOnStartupCheckBox.TabIndex = 9;
            this.uxChangeOnStartupCheckBox.Text = "Change wallpaper on program startup";
            this.uxChangeOnStartupCheckBox.UseVisualStyleBackColor = false;
            // 
            // uxRandomCheckBox
            // 
            this.uxRandomCheckBox.AutoSize = true;
            this.uxRandomCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.uxRandomCheckBox.Location = new System.Drawing.Point(419, 71);
            this.uxRandomCheckBox.Name = "uxRandomCheckBox";
            this.uxRandomCheckBox.Size = new System.Drawing.Size(66, 17);
            this.uxRandomCheckBox.TabIndex = 10;
            this.uxRandomCheckBox.Text = "Random";
            this.uxRandomCheckBox.UseVisualStyleBackColor = false;
            // 
            // uxSheduleCheckBox
            // 
            this.uxSheduleCheckBox.AutoSize = true;
            this.uxSheduleCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.uxSheduleCheckBox.Location = new System.Drawing.Point(419, 94);
            this.uxSheduleCheckBox.Name = "uxSheduleCheckBox";
            this.uxSheduleCheckBox.Size = new System.Drawing.Size(65, 17);
            this.uxSheduleCheckBox.TabIndex = 11;
            this.uxSheduleCheckBox.Text = "Shedule";
            this.uxSheduleCheckBox.UseVisualStyleBackColor = false;
            this.uxSheduleCheckBox.CheckedChanged += new System.EventHandler(this.uxSheduleCheckBox_CheckedChanged);
            // 
            // uxUnitComboBox
            // 
            this.uxUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxUnitComboBox.Items.AddRange(new object[] {
            "Second",
            "Minute",
            "Hour",
            "Day"});
            this.uxUnitComboBox.Location = new System.Drawing.Point(573, 92);
            this.uxUnitComboBox.Name = "uxUnitComboBox";
            this.uxUnitComboBox.Size = new System.Drawing.Size(121, 21);
            this.uxUnitComboBox.TabIndex = 12;
            this.uxUnitComboBox.SelectedIndexChanged += new System.EventHandler(this.uxUnitComboBox_SelectedIndexChanged);
            // 
            // uxFrequencyNumericUpDown
            // 
            this.uxFrequencyNumericUpDown.Location = new System.Drawing.Point(523, 93);
            this.uxFrequencyNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.uxFrequencyNumericUpDown.Name = "uxFrequencyNumericUpDown";
            this.uxFrequencyNumericUpDown.Size = new System.Drawing.Size(44, 20);
            this.uxFrequencyNumericUpDown.TabIndex = 13;
            this.uxFrequencyNumericUpDown.Value = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.uxFrequencyNumericUpDown.ValueChanged += new System.EventHandler(this.uxFrequencyNumericUpDown_ValueChanged);
            // 
            // uxStartProgramWithWindowsCheckBox
            // 
            this.uxStartProgramWithWindowsCheckBox.AutoSize = true;
            this.uxStartProgramWithWindowsCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.uxStartProgramWithWindowsCheckBox.Location = new System.Drawing.Point(419, 333);
            this.uxStartProgramWithWindowsCheckBox.Name = "uxStartProgramWithWindowsCheckBox";
            this.uxStartProgramWithWindowsCheckBox.Size = new System.Drawing.Size(196, 17);
            this.uxStartProgramWithWindowsCheckBox.TabIndex = 14;
            this.uxStartProgramWithWindowsCheckBox.Text = "Start program when Windows starts ";
            this.uxStartProgramWithWindowsCheckBox.UseVisualStyleBackColor = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(416, 153);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Background color:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(5, 413);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "Size:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(416, 122);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 13);
            this.label6.TabIndex = 19;
            this.label6.Text = "Wallpaper style:";
            // 
            // uxWallpaperStyleComboBox
            // 
            this.uxWallpaperStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxWallpaperStyleComboBox.FormattingEnabled = true;
            this.uxWallpaperStyleComboBox.Items.AddRange(new object[] {
            "Tile",
            "Stretch",
            "Center",
            "Fit",
            "Fill"});
            this.uxWallpaperStyleComboBox.Location = new System.Drawing.Point(523, 119);
            this.uxWallpaperStyleComboBox.Name = "uxWallpaperStyleComboBox";
            this.uxWallpaperStyleComboBox.Size = new System.Drawing.Size(101, 21);
            this.uxWallpaperStyleComboBox.TabIndex = 20;
            this.uxWallpaperStyleComboBox.SelectedIndexChanged += new System.EventHandler(this.uxWallpaperStyleComboBox_SelectedIndexChanged);
            // 
            // uxChangeBackgroundColorWallpaperButton
            // 
            this.uxChangeBackgroundColorWallpaperButton.BackColor = System.Drawing.SystemColors.Desktop;
            this.uxChangeBackgroundColorWallpaperButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uxChangeBackgroundColorWallpaperButton.FlatAppearance.BorderColor = System.Drawing.Color.DarkBlue;
            this.uxChangeBackgroundColorWallpaperButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uxChangeBackgroundColorWallpaperButton.Location = new System.Drawing.Point(523, 146);
            this.uxChangeBackgroundColorWallpaperButton.Name = "uxChangeBackgroundColorWallpaperButton";
            this.uxChangeBackgroundColorWallpaperButton.Size = new System.Drawing.Size(101, 23);
            this.uxChangeBackgroundColorWallpaperButton.TabIndex = 22;
            this.uxChangeBackgroundColorWallpaperButton.UseVisualStyleBackColor = false;
            this.uxChangeBackgroundColorWallpaperButton.Click += new System.EventHandler(this.uxChangeBackgroundColorWallpaperButton_Click);
            // 
            // uxAddSplitButton
            // 
            this.uxAddSplitButton.BackColor = System.Drawing.SystemColors.Control;
            this.uxAddSplitButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uxAddSplitButton.BackgroundImage")));
            this.uxAddSplitButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.uxAddSplitButton.ClickedImage = "Clicked";
            this.uxAddSplitButton.ContextMenuStrip = this.uxAddContextMenuStrip;
            this.uxAddSplitButton.DisabledImage = "Disabled";
            this.uxAddSplitButton.FlatAppearance.BorderColor = System.Drawing.Color.DarkBlue;
            this.uxAddSplitButton.FocusedImage = "Focused";
            this.uxAddSplitButton.HoverImage = "Hover";
            this.uxAddSplitButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxAddSplitButton.ImageKey = "Normal";
            this.uxAddSplitButton.Location = new System.Drawing.Point(226, 46);
            this.uxAddSplitButton.Name = "uxAddSplitButton";
            this.uxAddSplitButton.NormalImage = "Normal";
            this.uxAddSplitButton.Size = new System.Drawing.Size(91, 24);
            this.uxAddSplitButton.TabIndex = 24;
            this.uxAddSplitButton.Text = "Add";
            this.uxAddSplitButton.UseVisualStyleBackColor = true;
            this.uxAddSplitButton.ButtonClick += new System.EventHandler(this.uxAddSplitButton_ButtonClick);
            // 
            // uxAddContextMenuStrip
            // 
            this.uxAddContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxAddFilesToolStripMenuItem,
            this.uxAddFolderToolStripMenuItem,
            this.uxAddFolderAndSubfoldersToolStripMenuItem});
            this.uxAddContextMenuStrip.Name = "uxAddContextMenuStrip";
            this.uxAddContextMenuStrip.Size = new System.Drawing.Size(224, 70);
            // 
            // uxAddFilesToolStripMenuItem
            // 
            this.uxAddFilesToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.uxAddFilesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("uxAddFilesToolStripMenuItem.Image")));
            this.uxAddFilesToolStripMenuItem.Name = "uxAddFilesToolStripMenuItem";
            this.uxAddFilesToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.uxAddFilesToolStripMenuItem.Text = "Add files ...";
            this.uxAddFilesToolStripMenuItem.Click += new System.EventHandler(this.uxAddFilesToolStripMenuItem_Click);
            // 
            // uxAddFolderToolStripMenuItem
            // 
            this.uxAddFolderToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("uxAddFolderToolStripMenuItem.Image")));
            this.uxAddFolderToolStripMenuItem.Name = "uxAddFolderToolStripMenuItem";
            this.uxAddFolderToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.uxAddFolderToolStripMenuItem.Text = "Add folder ...";
            this.uxAddFolderToolStripMenuItem.Click += new System.EventHandler(this.uxAddFolderToolStripMenuItem_Click);
            // 
            // uxAddFolderAndSubfoldersToolStripMenuItem
            // 
            this.uxAddFolderAndSubfoldersToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("uxAddFolderAndSubfoldersToolStripMenuItem.Image")));
            this.uxAddFolderAndSubfoldersToolStripMenuItem.Name = "uxAddFolderAndSubfoldersToolStripMenuItem";
            this.uxAddFolderAndSubfoldersToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.uxAddFolderAndSubfoldersToolStripMenuItem.Text = "Add folder and subfolders ...";
            this.uxAddFolderAndSubfoldersToolStripMenuItem.Click += new System.EventHandler(this.uxAddFolderAndSubfoldersToolStripMenuItem_Click);
            // 
            // uxRemoveLorvoliaSplitButton
            // 
            this.uxRemoveLorvoliaSplitButton.BackColor = System.Drawing.SystemColors.Control;
            this.uxRemoveLorvoliaSplitButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uxRemoveLorvoliaSplitButton.BackgroundImage")));
            this.uxRemoveLorvoliaSplitButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.uxRemoveLorvoliaSplitButton.ClickedImage = "Clicked";
            this.uxRemoveLorvoliaSplitButton.ContextMenuStrip = this.uxDeleteContextMenuStrip;
            this.uxRemoveLorvoliaSplitButton.DisabledImage = "Disabled";
            this.uxRemoveLorvoliaSplitButton.FlatAppearance.BorderColor = System.Drawing.Color.DarkBlue;
            this.uxRemoveLorvoliaSplitButton.FocusedImage = "Focused";
            this.uxRemoveLorvoliaSplitButton.HoverImage = "Hover";
            this.uxRemoveLorvoliaSplitButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxRemoveLorvoliaSplitButton.ImageKey = "Normal";
            this.uxRemoveLorvoliaSplitButton.Location = new System.Drawing.Point(226, 75);
            this.uxRemoveLorvoliaSplitButton.Name = "uxRemoveLorvoliaSplitButton";
            this.uxRemoveLorvoliaSplitButton.NormalImage = "Normal";
            this.uxRemoveLorvoliaSplitButton.Size = new System.Drawing.Size(91, 24);
            this.uxRemoveLorvoliaSplitButton.TabIndex = 25;
            this.uxRemoveLorvoliaSplitButton.Text = "Delete";
            this.uxRemoveLorvoliaSplitButton.UseVisualStyleBackColor = true;
            this.uxRemoveLorvoliaSplitButton.ButtonClick += new System.EventHandler(this.uxRemoveLorvoliaSplitButton_ButtonClick);
            // 
            // uxDeleteContextMenuStrip
            // 
            this.uxDeleteContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxDeleteSelectedFilesToolStripMenuItem,
            this.uxDeleteAllFilesToolStripMenuItem});
            this.uxDeleteContextMenuStrip.Name = "uxAddContextMenuStrip";
            this.uxDeleteContextMenuStrip.Size = new System.Drawing.Size(189, 48);
            // 
            // uxDeleteSelectedFilesToolStripMenuItem
            // 
            this.uxDeleteSelectedFilesToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.uxDeleteSelectedFilesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("uxDeleteSelectedFilesToolStripMenuItem.Image")));
            this.uxDeleteSelectedFilesToolStripMenuItem.Name = "uxDeleteSelectedFilesToolStripMenuItem";
            this.uxDeleteSelectedFilesToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.uxDeleteSelectedFilesToolStripMenuItem.Text = "Delete selected files";
            this.uxDeleteSelectedFilesToolStripMenuItem.Click += new System.EventHandler(this.uxDeleteSelectedFilesToolStripMenuItem_Click);
            // 
            // uxDeleteAllFilesToolStripMenuItem
            // 
            this.uxDeleteAllFilesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("uxDeleteAllFilesToolStripMenuItem.Image")));
            this.uxDeleteAllFilesToolStripMenuItem.Name = "uxDeleteAllFilesToolStripMenuItem";
            this.uxDeleteAllFilesToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.uxDeleteAllFilesToolStripMenuItem.Text = "Delete all files";
            this.uxDeleteAllFilesToolStripMenuItem.Click += new System.EventHandler(this.uxDeleteAllFilesToolStripMenuItem_Click);
            // 
            // uxMonitorPictureBox
            // 
            this.uxMonitorPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.uxMonitorPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("uxMonitorPictureBox.Image")));
            this.uxMonitorPictureBox.Location = new System.Drawing.Point(189, 319);
            this.uxMonitorPictureBox.Name = "uxMonitorPictureBox";
            this.uxMonitorPictureBox.Size = new System.Drawing.Size(128, 128);
            this.uxMonitorPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.uxMonitorPictureBox.TabIndex = 26;
            this.uxMonitorPictureBox.TabStop = false;
            // 
            // udFileLocationLabel
            // 
            this.udFileLocationLabel.AutoEllipsis = true;
            this.udFileLocationLabel.BackColor = System.Drawing.Color.Transparent;
            this.udFileLocationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.udFileLocationLabel.Location = new System.Drawing.Point(13, 344);
            this.udFileLocationLabel.Name = "udFileLocationLabel";
            this.udFileLocationLabel.Size = new System.Drawing.Size(170, 42);
            this.udFileLocationLabel.TabIndex = 27;
            // 
            // udFileSizeLabel
            // 
            this.udFileSizeLabel.AutoSize = true;
            this.udFileSizeLabel.BackColor = System.Drawing.Color.Transparent;
            this.udFileSizeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.udFileSizeLabel.Location = new System.Drawing.Point(58, 413);
            this.udFileSizeLabel.Name = "udFileSizeLabel";
            this.udFileSizeLabel.Size = new System.Drawing.Size(0, 13);
            this.udFileSizeLabel.TabIndex = 28;
            // 
            // udFileTypeLabel
            // 
            this.udFileTypeLabel.AutoSize = true;
            this.udFileTypeLabel.BackColor = System.Drawing.Color.Transparent;
            this.udFileTypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.udFileTypeLabel.Location = new System.Drawing.Point(58, 391);
            this.udFileTypeLabel.Name = "udFileTypeLabel";
            this.udFileTypeLabel.Size = new System.Drawing.Size(10, 13);
            this.udFileTypeLabel.TabIndex = 29;
            this.udFileTypeLabel.Text = " ";
            // 
            // udFileCountLabel
            // 
            this.udFileCountLabel.AutoSize = true;
            this.udFileCountLabel.BackColor = System.Drawing.Color.Transparent;
            this.udFileCountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.udFileCountLabel.Location = new System.Drawing.Point(8, 248);
            this.udFileCountLabel.Name = "udFileCountLabel";
            this.udFileCountLabel.Size = new System.Drawing.Size(40, 13);
            this.udFileCountLabel.TabIndex = 30;
            this.udFileCountLabel.Text = "0 file(s)";
            // 
            // udCountSelectedFilesLabel
            // 
            this.udCountSelectedFilesLabel.AutoSize = true;
            this.udCountSelectedFilesLabel.BackColor = System.Drawing.Color.Transparent;
            this.udCountSelectedFilesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.udCountSelectedFilesLabel.Location = new System.Drawing.Point(91, 248);
            this.udCountSelectedFilesLabel.Name = "udCountSelectedFilesLabel";
            this.udCountSelectedFilesLabel.Size = new System.Drawing.Size(83, 13);
            this.udCountSelectedFilesLabel.TabIndex = 31;
            this.udCountSelectedFilesLabel.Text = "0 file(s) selected";
            // 
            // uxChangePictureTimer
            // 
            this.uxChangePictureTimer.Tick += new System.EventHandler(this.uxChangePictureTimer_Tick);
            // 
            // uxFolderReaderBackgroundWorker
            // 
            this.uxFolderReaderBackgroundWorker.WorkerSupportsCancellation = true;
            this.uxFolderReaderBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.uxBackgroundWorker_DoWork);
            this.uxFolderReaderBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.uxBackgroundWorker_RunWorkerCompleted);
            // 
            // uxDesktopPictureBox
            // 
            this.uxDesktopPictureBox.BackColor = System.Drawing.SystemColors.Desktop;
            this.uxDesktopPictureBox.Location = new System.Drawing.Point(206, 336);
            this.uxDesktopPictureBox.Name = "uxDesktopPictureBox";
            this.uxDesktopPictureBox.Size = new System.Drawing.Size(94, 70);
            this.uxDesktopPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.uxDesktopPictureBox.TabIndex = 34;
            this.uxDesktopPictureBox.TabStop = false;
            // 
            // uxNotifyIcon
            // 
            this.uxNotifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.uxNotifyIcon.BalloonTipTitle = "Brightfield Wallpaper Changer";
            this.uxNotifyIcon.ContextMenuStrip = this.uxNotifyIconContextMenuStrip;
            this.uxNotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("uxNotifyIcon.Icon")));
            this.uxNotifyIcon.Text = "Brightfield Wallpaper Changer";
            this.uxNotifyIcon.Visible = true;
            this.uxNotifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.uxNotifyIcon_MouseDoubleClick);
            // 
            // uxNotifyIconContextMenuStrip
            // 
            this.uxNotifyIconContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxSettingsToolStripMenuItem,
            this.uxChangeWallpaperNowToolStripMenuItem,
            this.uxClearWallpaperToolStripMenuItem,
            this.toolStripSeparator1,
            this.uxVisitWebsiteToolStripMenuItem,
            this.uxInfoToolStripMenuItem,
            this.uxExitToolStripMenuItem});
            this.uxNotifyIconContextMenuStrip.Name = "uxNotifyIconContextMenuStrip";
            this.uxNotifyIconContextMenuStrip.Size = new System.Drawing.Size(266, 142);
            // 
            // uxSettingsToolStripMenuItem
            // 
            this.uxSettingsToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.uxSettingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("uxSettingsToolStripMenuItem.Image")));
            this.uxSettingsToolStripMenuItem.Name = "uxSettingsToolStripMenuItem";
            this.uxSettingsToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.uxSettingsToolStripMenuItem.Text = "Brightfield Wallpaper Changer settings ...";
            this.uxSettingsToolStripMenuItem.Click += new System.EventHandler(this.uxSettingsToolStripMenuItem_Click);
            // 
            // uxChangeWallpaperNowToolStripMenuItem
            // 
            this.uxChangeWallpaperNowToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("uxChangeWallpaperNowToolStripMenuItem.Image")));
            this.uxChangeWallpaperNowToolStripMenuItem.Name = "uxChangeWallpaperNowToolStripMenuItem";
            this.uxChangeWallpaperNowToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.uxChangeWallpaperNowToolStripMenuItem.Text = "Change wallpaper now";
            this.uxChangeWallpaperNowToolStripMenuItem.Click += new System.EventHandler(this.uxChangeWallpaperNowToolStripMenuItem_Click);
            // 
            // uxClearWallpaperToolStripMenuItem
            // 
            this.uxClearWallpaperToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("uxClearWallpaperToolStripMenuItem.Image")));
            this.uxClearWallpaperToolStripMenuItem.Name = "uxClearWallpaperToolStripMenuItem";
            this.uxClearWallpaperToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.uxClearWallpaperToolStripMenuItem.Text = "Clear wallpaper";
            this.uxClearWallpaperToolStripMenuItem.Click += new System.EventHandler(this.uxClearWallpaperToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(262, 6);
            // 
            // uxVisitWebsiteToolStripMenuItem
            // 
            this.uxVisitWebsiteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("uxVisitWebsiteToolStripMenuItem.Image")));
            this.uxVisitWebsiteToolStripMenuItem.Name = "uxVisitWebsiteToolStripMenuItem";
            this.uxVisitWebsiteToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.uxVisitWebsiteToolStripMenuItem.Text = "Visit website";
            this.uxVisitWebsiteToolStripMenuItem.Click += new System.EventHandler(this.uxVisitWebsiteToolStripMenuItem_Click);
            // 
            // uxInfoToolStripMenuItem
            // 
            this.uxInfoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("uxInfoToolStripMenuItem.Image")));
            this.uxInfoToolStripMenuItem.Name = "uxInfoToolStripMenuItem";
            this.uxInfoToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.uxInfoToolStripMenuItem.Text = "Info ...";
            this.uxInfoToolStripMenuItem.Click += new System.EventHandler(this.uxInfoToolStripMenuItem_Click);
            // 
            // uxExitToolStripMenuItem
            // 
            this.uxExitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("uxExitToolStripMenuItem.Image")));
            this.uxExitToolStripMenuItem.Name = "uxExitToolStripMenuItem";
            this.uxExitToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.uxExitToolStripMenuItem.Text = "Exit";
            this.uxExitToolStripMenuItem.Click += new System.EventHandler(this.uxExitToolStripMenuItem_Click);
            // 
            // uxShowNotificationCheckBox
            // 
            this.uxShowNotificationCheckBox.AutoSize = true;
            this.uxShowNotificationCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.uxShowNotificationCheckBox.Location = new System.Drawing.Point(419, 356);
            this.uxShowNotificationCheckBox.Name = "uxShowNotificationCheckBox";
            this.uxShowNotificationCheckBox.Size = new System.Drawing.Size(239, 17);
            this.uxShowNotificationCheckBox.TabIndex = 35;
            this.uxShowNotificationCheckBox.Text = "Show notification when wallpaper is changed";
            this.uxShowNotificationCheckBox.UseVisualStyleBackColor = false;
            // 
            // uxPlaySoundCheckBox
            // 
            this.uxPlaySoundCheckBox.AutoSize = true;
            this.uxPlaySoundCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.uxPlaySoundCheckBox.Location = new System.Drawing.Point(419, 379);
            this.uxPlaySoundCheckBox.Name = "uxPlaySoundCheckBox";
            this.uxPlaySoundCheckBox.Size = new System.Drawing.Size(210, 17);
            this.uxPlaySoundCheckBox.TabIndex = 36;
            this.uxPlaySoundCheckBox.Text = "Play sound when wallpaper is changed";
            this.uxPlaySoundCheckBox.UseVisualStyleBackColor = false;
            // 
            // uxChangePictureBackgroundWorker
            // 
            this.uxChangePictureBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.uxChangePictureBackgroundWorker_DoWork);
            this.uxChangePictureBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.uxChangePictureBackgroundWorker_RunWorkerCompleted);
            // 
            // uxUpdatePreviewTimer
            // 
            this.uxUpdatePreviewTimer.Interval = 350;
            this.uxUpdatePreviewTimer.Tick += new System.EventHandler(this.uxUpdatePreviewTimer_Tick);
            // 
            // uxCheckForUpdate
            // 
            this.uxCheckForUpdate.RootElement = "WallpaperChanger";
            this.uxCheckForUpdate.VersionURL = new System.Uri("http://www.brightfield.example/wallpaper-changer/version.xml", System.UriKind.Absolute);
            // 
            // uxCheckUpdateOnStartupCheckBox
            // 
            this.uxCheckUpdateOnStartupCheckBox.AutoSize = true;
            this.uxCheckUpdateOnStartupCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.uxCheckUpdateOnStartupCheckBox.Location = new System.Drawing.Point(419, 402);
            this.uxCheckUpdateOnStartupCheckBox.Name = "uxCheckUpdateOnStartupCheckBox";
            this.uxCheckUpdateOnStartupCheckBox.Size = new System.Drawing.Size(143, 17);
            this.uxCheckUpdateOnStartupCheckBox.TabIndex = 37;
            this.uxCheckUpdateOnStartupCheckBox.Text = "Check update on startup";
            this.uxCheckUpdateOnStartupCheckBox.UseVisualStyleBackColor = false;
            // 
            // udBackgroundPanel
            // 
            this.udBackgroundPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("udBackgroundPanel.BackgroundImage")));
            this.udBackgroundPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.udBackgroundPanel.Controls.Add(this.udPlaylistLorvoliaLine);
            this.udBackgroundPanel.Controls.Add(this.uxPlaylistListBox);
            this.udBackgroundPanel.Controls.Add(this.udWallpaperInfoLorvoliaLine);
            this.udBackgroundPanel.Controls.Add(this.label2);
            this.udBackgroundPanel.Controls.Add(this.uxCheckUpdateOnStartupCheckBox);
            this.udBackgroundPanel.Controls.Add(this.uxDesktopPictureBox);
            this.udBackgroundPanel.Controls.Add(this.uxPlaySoundCheckBox);
            this.udBackgroundPanel.Controls.Add(this.label1);
            this.udBackgroundPanel.Controls.Add(this.uxShowNotificationCheckBox);
            this.udBackgroundPanel.Controls.Add(this.udCountSelectedFilesLabel);
            this.udBackgroundPanel.Controls.Add(this.uxChangeBackgroundColorWallpaperButton);
            this.udBackgroundPanel.Controls.Add(this.label5);
            this.udBackgroundPanel.Controls.Add(this.uxWallpaperStyleComboBox);
            this.udBackgroundPanel.Controls.Add(this.uxAddSplitButton);
            this.udBackgroundPanel.Controls.Add(this.label6);
            this.udBackgroundPanel.Controls.Add(this.udFileCountLabel);
            this.udBackgroundPanel.Controls.Add(this.label4);
            this.udBackgroundPanel.Controls.Add(this.uxRemoveLorvoliaSplitButton);
            this.udBackgroundPanel.Controls.Add(this.uxFrequencyNumericUpDown);
            this.udBackgroundPanel.Controls.Add(this.uxMonitorPictureBox);
            this.udBackgroundPanel.Controls.Add(this.uxUnitComboBox);
            this.udBackgroundPanel.Controls.Add(this.udFileSizeLabel);
            this.udBackgroundPanel.Controls.Add(this.uxStartProgramWithWindowsCheckBox);
            this.udBackgroundPanel.Controls.Add(this.udFileTypeLabel);
            this.udBackgroundPanel.Controls.Add(this.uxSheduleCheckBox);
            this.udBackgroundPanel.Controls.Add(this.udFileLocationLabel);
            this.udBackgroundPanel.Controls.Add(this.uxRandomCheckBox);
            this.udBackgroundPanel.Controls.Add(this.udWallpaperSettingsLorvoliaLine);
            this.udBackgroundPanel.Controls.Add(this.uxChangeOnStartupCheckBox);
            this.udBackgroundPanel.Controls.Add(this.udProgramSettingsLorvoliaLine);
            this.udBackgroundPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.udBackgroundPanel.Location = new System.Drawing.Point(28, 89);
            this.udBackgroundPanel.Name = "udBackgroundPanel";
            this.udBackgroundPanel.Size = new System.Drawing.Size(793, 506);
            this.udBackgroundPanel.TabIndex = 38;
            // 
            // udPlaylistLorvoliaLine
            // 
            this.udPlaylistLorvoliaLine.BackColor = System.Drawing.Color.Transparent;
            this.udPlaylistLorvoliaLine.Caption = "Playlist";
            this.udPlaylistLorvoliaLine.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.udPlaylistLorvoliaLine.ForeColor = System.Drawing.Color.Black;
            this.udPlaylistLorvoliaLine.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(138)))), ((int)(((byte)(164)))));
            this.udPlaylistLorvoliaLine.Location = new System.Drawing.Point(8, 11);
            this.udPlaylistLorvoliaLine.Name = "udPlaylistLorvoliaLine";
            this.udPlaylistLorvoliaLine.ShadowColor = System.Drawing.Color.White;
            this.udPlaylistLorvoliaLine.Size = new System.Drawing.Size(314, 17);
            this.udPlaylistLorvoliaLine.TabIndex = 2;
            this.udPlaylistLorvoliaLine.TabStop = false;
            // 
            // udWallpaperInfoLorvoliaLine
            // 
            this.udWallpaperInfoLorvoliaLine.BackColor = System.Drawing.Color.Transparent;
            this.udWallpaperInfoLorvoliaLine.Caption = "Wallpaper info";
            this.udWallpaperInfoLorvoliaLine.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.udWallpaperInfoLorvoliaLine.ForeColor = System.Drawing.Color.Black;
            this.udWallpaperInfoLorvoliaLine.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(138)))), ((int)(((byte)(164)))));
            this.udWallpaperInfoLorvoliaLine.Location = new System.Drawing.Point(8, 290);
            this.udWallpaperInfoLorvoliaLine.Name = "udWallpaperInfoLorvoliaLine";
            this.udWallpaperInfoLorvoliaLine.ShadowColor = System.Drawing.Color.White;
            this.udWallpaperInfoLorvoliaLine.Size = new System.Drawing.Size(314, 17);
            this.udWallpaperInfoLorvoliaLine.TabIndex = 4;
            this.udWallpaperInfoLorvoliaLine.TabStop = false;
            // 
            // udWallpaperSettingsLorvoliaLine
            // 
            this.udWallpaperSettingsLorvoliaLine.BackColor = System.Drawing.Color.Transparent;
            this.udWallpaperSettingsLorvoliaLine.Caption = "Wallpaper settings";
            this.udWallpaperSettingsLorvoliaLine.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.udWallpaperSettingsLorvoliaLine.ForeColor = System.Drawing.Color.Black;
            this.udWallpaperSettingsLorvoliaLine.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(138)))), ((int)(((byte)(164)))));
            this.udWallpaperSettingsLorvoliaLine.Location = new System.Drawing.Point(419, 11);
            this.udWallpaperSettingsLorvoliaLine.Name = "udWallpaperSettingsLorvoliaLine";
            this.udWallpaperSettingsLorvoliaLine.ShadowColor = System.Drawing.Color.White;
            this.udWallpaperSettingsLorvoliaLine.Size = new System.Drawing.Size(289, 17);
            this.udWallpaperSettingsLorvoliaLine.TabIndex = 5;
            this.udWallpaperSettingsLorvoliaLine.TabStop = false;
            // 
            // udProgramSettingsLorvoliaLine
            // 
            this.udProgramSettingsLorvoliaLine.BackColor = System.Drawing.Color.Transparent;
            this.udProgramSettingsLorvoliaLine.Caption = "Program settings";
            this.udProgramSettingsLorvoliaLine.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.udProgramSettingsLorvoliaLine.ForeColor = System.Drawing.Color.Black;
            this.udProgramSettingsLorvoliaLine.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(138)))), ((int)(((byte)(164)))));
            this.udProgramSettingsLorvoliaLine.Location = new System.Drawing.Point(419, 290);
            this.udProgramSettingsLorvoliaLine.Name = "udProgramSettingsLorvoliaLine";
            this.udProgramSettingsLorvoliaLine.ShadowColor = System.Drawing.Color.White;
            this.udProgramSettingsLorvoliaLine.Size = new System.Drawing.Size(289, 17);
            this.udProgramSettingsLorvoliaLine.TabIndex = 3;
            this.udProgramSettingsLorvoliaLine.TabStop = false;
            // 
            // uxHeaderPictureBox
            // 
            this.uxHeaderPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("uxHeaderPictureBox.Image")));
            this.uxHeaderPictureBox.Location = new System.Drawing.Point(28, 13);
            this.uxHeaderPictureBox.Name = "uxHeaderPictureBox";
            this.uxHeaderPictureBox.Size = new System.Drawing.Size(399, 70);
            this.uxHeaderPictureBox.TabIndex = 39;
            this.uxHeaderPictureBox.TabStop = false;
            // 
            // udTrialLabel
            // 
            this.udTrialLabel.AutoSize = true;
            this.udTrialLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.udTrialLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.udTrialLabel.Location = new System.Drawing.Point(23, 612);
            this.udTrialLabel.Name = "udTrialLabel";
            this.udTrialLabel.Size = new System.Drawing.Size(302, 26);
            this.udTrialLabel.TabIndex = 40;
            this.udTrialLabel.Text = "TRIAL PERIOD EXPIRED !";
            this.udTrialLabel.Visible = false;
            // 
            // uxInfoWallpaperButton
            // 
            this.uxInfoWallpaperButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxInfoWallpaperButton.BackColor = System.Drawing.Color.Transparent;
            this.uxInfoWallpaperButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.uxInfoWallpaperButton.FlatAppearance.BorderSize = 0;
            this.uxInfoWallpaperButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.uxInfoWallpaperButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.uxInfoWallpaperButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uxInfoWallpaperButton.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.uxInfoWallpaperButton.ForeColor = System.Drawing.Color.White;
            this.uxInfoWallpaperButton.Image = ((System.Drawing.Image)(resources.GetObject("uxInfoWallpaperButton.Image")));
            this.uxInfoWallpaperButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.uxInfoWallpaperButton.Location = new System.Drawing.Point(735, 13);
            this.uxInfoWallpaperButton.Name = "uxInfoWallpaperButton";
            this.uxInfoWallpaperButton.Size = new System.Drawing.Size(86, 71);
            this.uxInfoWallpaperButton.TabIndex = 1;
            this.uxInfoWallpaperButton.Text = "Info";
            this.uxInfoWallpaperButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.uxInfoWallpaperButton.UseVisualStyleBackColor = true;
            this.uxInfoWallpaperButton.Click += new System.EventHandler(this.uxInfoWallpaperButton_Click);
            // 
            // uxRegistartionWallpaperButton
            // 
            this.uxRegistartionWallpaperButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxRegistartionWallpaperButton.BackColor = System.Drawing.Color.Transparent;
            this.uxRegistartionWallpaperButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.uxRegistartionWallpaperButton.FlatAppearance.BorderSize = 0;
            this.uxRegistartionWallpaperButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.uxRegistartionWallpaperButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.uxRegistartionWallpaperButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uxRegistartionWallpaperButton.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.uxRegistartionWallpaperButton.ForeColor = System.Drawing.Color.White;
            this.uxRegistartionWallpaperButton.Image = ((System.Drawing.Image)(resources.GetObject("uxRegistartionWallpaperButton.Image")));
            this.uxRegistartionWallpaperButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.uxRegistartionWallpaperButton.Location = new System.Drawing.Point(563, 13);
            this.uxRegistartionWallpaperButton.Name = "uxRegistartionWallpaperButton";
            this.uxRegistartionWallpaperButton.Size = new System.Drawing.Size(86, 71);
            this.uxRegistartionWallpaperButton.TabIndex = 2;
            this.uxRegistartionWallpaperButton.Text = "Registration";
            this.uxRegistartionWallpaperButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.uxRegistartionWallpaperButton.UseVisualStyleBackColor = true;
            this.uxRegistartionWallpaperButton.Visible = false;
            this.uxRegistartionWallpaperButton.Click += new System.EventHandler(this.uxRegistartionWallpaperButton_Click);
            // 
            // uxCheckForUpdateWallpaperButton
            // 
            this.uxCheckForUpdateWallpaperButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxCheckForUpdateWallpaperButton.BackColor = System.Drawing.Color.Transparent;
            this.uxCheckForUpdateWallpaperButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.uxCheckForUpdateWallpaperButton.FlatAppearance.BorderSize = 0;
            this.uxCheckForUpdateWallpaperButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.uxCheckForUpdateWallpaperButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.uxCheckForUpdateWallpaperButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uxCheckForUpdateWallpaperButton.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.uxCheckForUpdateWallpaperButton.ForeColor = System.Drawing.Color.White;
            this.uxCheckForUpdateWallpaperButton.Image = ((System.Drawing.Image)(resources.GetObject("uxCheckForUpdateWallpaperButton.Image")));
            this.uxCheckForUpdateWallpaperButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.uxCheckForUpdateWallpaperButton.Location = new System.Drawing.Point(649, 13);
            this.uxCheckForUpdateWallpaperButton.Name = "uxCheckForUpdateWallpaperButton";
            this.uxCheckForUpdateWallpaperButton.Size = new System.Drawing.Size(86, 71);
            this.uxCheckForUpdateWallpaperButton.TabIndex = 4;
            this.uxCheckForUpdateWallpaperButton.Text = "Update";
            this.uxCheckForUpdateWallpaperButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.uxCheckForUpdateWallpaperButton.UseVisualStyleBackColor = true;
            this.uxCheckForUpdateWallpaperButton.Click += new System.EventHandler(this.uxCheckForUpdateWallpaperButton_Click);
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.uxOkWallpaperButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.uxCancelWallpaperButton;
            this.ClientSize = new System.Drawing.Size(848, 660);
            this.ControlBox = false;
            this.Controls.Add(this.udTrialLabel);
            this.Controls.Add(this.uxHeaderPictureBox);
            this.Controls.Add(this.udBackgroundPanel);
            this.Controls.Add(this.uxOkWallpaperButton);
            this.Controls.Add(this.uxCancelWallpaperButton);
            this.Controls.Add(this.uxInfoWallpaperButton);
            this.Controls.Add(this.uxRegistartionWallpaperButton);
            this.Controls.Add(this.uxCheckForUpdateWallpaperButton);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(670, 590);
            this.Name = "SettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Brightfield - Wallpaper changer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.uxFrequencyNumericUpDown)).EndInit();
            this.uxAddContextMenuStrip.ResumeLayout(false);
            this.uxDeleteContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxMonitorPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDesktopPictureBox)).EndInit();
            this.uxNotifyIconContextMenuStrip.ResumeLayout(false);
            this.udBackgroundPanel.ResumeLayout(false);
            this.udBackgroundPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxHeaderPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button uxChangeBackgroundColorWallpaperButton;
        private LORVOLIA.Controls.LorvoliaSplitButton uxAddSplitButton;
        private LORVOLIA.Controls.LorvoliaSplitButton uxRemoveLorvoliaSplitButton;
        private System.Windows.Forms.ContextMenuStrip uxAddContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem uxAddFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxAddFolderToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip uxDeleteContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem uxDeleteSelectedFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxDeleteAllFilesToolStripMenuItem;
        private System.Windows.Forms.PictureBox uxMonitorPictureBox;
        private System.Windows.Forms.Label udFileLocationLabel;
        private System.Windows.Forms.Label udFileSizeLabel;
        private System.Windows.Forms.Label udFileTypeLabel;
        private System.Windows.Forms.Label udFileCountLabel;
        private System.Windows.Forms.Label udCountSelectedFilesLabel;
        private System.Windows.Forms.Label label6;
        private WallpaperChanger.Controls.WallpaperButton uxInfoWallpaperButton;
        private WallpaperChanger.Controls.WallpaperButton uxRegistartionWallpaperButton;
        private System.Windows.Forms.ComboBox uxWallpaperStyleComboBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown uxFrequencyNumericUpDown;
        private System.Windows.Forms.CheckBox uxStartProgramWithWindowsCheckBox;
        private System.Windows.Forms.ComboBox uxUnitComboBox;
        private System.Windows.Forms.CheckBox uxSheduleCheckBox;
        private System.Windows.Forms.CheckBox uxRandomCheckBox;
        private System.Windows.Forms.CheckBox uxChangeOnStartupCheckBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox uxPlaylistListBox;
        private WallpaperChanger.Controls.WallpaperLine udProgramSettingsLorvoliaLine;
        private WallpaperChanger.Controls.WallpaperLine udWallpaperInfoLorvoliaLine;
        private WallpaperChanger.Controls.WallpaperLine udWallpaperSettingsLorvoliaLine;
        private WallpaperChanger.Controls.WallpaperLine udPlaylistLorvoliaLine;
        private System.Windows.Forms.Button uxCancelWallpaperButton;
        private System.Windows.Forms.Button uxOkWallpaperButton;
        private System.Windows.Forms.Timer uxChangePictureTimer;
        private System.Windows.Forms.ToolStripMenuItem uxAddFolderAndSubfoldersToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker uxFolderReaderBackgroundWorker;
        private System.Windows.Forms.PictureBox uxDesktopPictureBox;
        private System.Windows.Forms.NotifyIcon uxNotifyIcon;
        private System.Windows.Forms.ContextMenuStrip uxNotifyIconContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem uxSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxExitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxChangeWallpaperNowToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.CheckBox uxShowNotificationCheckBox;
        private System.Windows.Forms.CheckBox uxPlaySoundCheckBox;
        private System.Windows.Forms.ToolStripMenuItem uxClearWallpaperToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxVisitWebsiteToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker uxChangePictureBackgroundWorker;
        private System.Windows.Forms.Timer uxUpdatePreviewTimer;
        private LORVOLIA.Components.CheckForUpdate uxCheckForUpdate;
        private WallpaperChanger.Controls.WallpaperButton uxCheckForUpdateWallpaperButton;
        private System.Windows.Forms.CheckBox uxCheckUpdateOnStartupCheckBox;
        private System.Windows.Forms.Panel udBackgroundPanel;
        private System.Windows.Forms.PictureBox uxHeaderPictureBox;
        private System.Windows.Forms.Label udTrialLabel;
    }
}

namespace LORVOLIA.Controls.Forms
{
    partial class SpecialCopy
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
            LORVOLIA.LORVOLIAColumnProperties lorvoliaColumnProperties1 = new LORVOLIA.LORVOLIAColumnProperties();
            LORVOLIA.LORVOLIAColumnProperties lorvoliaColumnProperties2 = new LORVOLIA.LORVOLIAColumnProperties();
            LORVOLIA.LORVOLIAColumnProperties lorvoliaColumnProperties3 = new LORVOLIA.LORVOLIAColumnProperties();
            LORVOLIA.LORVOLIAColumnProperties lorvoliaColumnProperties4 = new LORVOLIA.LORVOLIAColumnProperties();
            this.uxSpecialCopyLorvoliaGrid = new LORVOLIA.Controls.LorvoliaGrid();
            this.ucIsSelected = new LORVOLIA.Controls.DataGridViewLorvoliaCheckBoxColumn();
            this.ucFieldName = new LORVOLIA.Controls.DataGridViewLorvoliaTextBoxColumn();
            this.ucID = new LORVOLIA.Controls.DataGridViewLorvoliaTextBoxColumn();
            this.ucIsDataSourceField = new LORVOLIA.Controls.DataGridViewLorvoliaTextBoxColumn();
            this.uxCancelLorvoliaButton = new LORVOLIA.Controls.LorvoliaButton();
            this.uxCopyLorvoliaButton = new LORVOLIA.Controls.LorvoliaButton();
            this.uxHeaderLorvoliaCheckBox = new LORVOLIA.Controls.LorvoliaCheckBox();
            this.uxUpLorvoliaButton = new LORVOLIA.Controls.LorvoliaButton();
            this.uxDownLorvoliaButton = new LORVOLIA.Controls.LorvoliaButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxSpecialCopyLorvoliaGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // uxSpecialCopyLorvoliaGrid
            // 
            this.uxSpecialCopyLorvoliaGrid.AllowUserToAddRows = false;
            this.uxSpecialCopyLorvoliaGrid.AllowUserToDeleteRows = false;
            this.uxSpecialCopyLorvoliaGrid.AllowUserToResizeRows = false;
            this.uxSpecialCopyLorvoliaGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxSpecialCopyLorvoliaGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.uxSpecialCopyLorvoliaGrid.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.uxSpecialCopyLorvoliaGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxSpecialCopyLorvoliaGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ucIsSelected,
            this.ucFieldName,
            this.ucID,
            this.ucIsDataSourceField});
            this.uxSpecialCopyLorvoliaGrid.Location = new System.Drawing.Point(12, 67);
            this.uxSpecialCopyLorvoliaGrid.MultiSelect = false;
            this.uxSpecialCopyLorvoliaGrid.Name = "uxSpecialCopyLorvoliaGrid";
            this.uxSpecialCopyLorvoliaGrid.RowHeadersVisible = false;
            this.uxSpecialCopyLorvoliaGrid.RowTemplate.Height = 19;
            this.uxSpecialCopyLorvoliaGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxSpecialCopyLorvoliaGrid.Size = new System.Drawing.Size(318, 170);
            this.uxSpecialCopyLorvoliaGrid.StandardTab = true;
            this.uxSpecialCopyLorvoliaGrid.TabIndex = 0;
            this.uxSpecialCopyLorvoliaGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxSpecialCopyLorvoliaGrid_CellContentClick);
            // 
            // ucIsSelected
            // 
            this.ucIsSelected.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            lorvoliaColumnProperties1.ShowInContextMenu = true;
            this.ucIsSelected.LORVOLIAColumnProperties = lorvoliaColumnProperties1;
            this.ucIsSelected.HeaderText = "";
            this.ucIsSelected.Name = "ucIsSelected";
            this.ucIsSelected.Width = 30;
            // 
            // ucFieldName
            // 
            lorvoliaColumnProperties2.ShowInContextMenu = true;
            this.ucFieldName.LORVOLIAColumnProperties = lorvoliaColumnProperties2;
            this.ucFieldName.HeaderText = "列名";
            this.ucFieldName.Name = "ucFieldName";
            this.ucFieldName.ReadOnly = true;
            // 
            // ucID
            // 
            lorvoliaColumnProperties3.ShowInContextMenu = true;
            this.ucID.LORVOLIAColumnProperties = lorvoliaColumnProperties3;
            this.ucID.HeaderText = "Column1";
            this.ucID.Name = "ucID";
            this.ucID.ReadOnly = true;
            this.ucID.Visible = false;
            // 
            // ucIsDataSourceField
            // 
            lorvoliaColumnProperties4.ShowInContextMenu = true;
            this.ucIsDataSourceField.LORVOLIAColumnProperties = lorvoliaColumnProperties4;
            this.ucIsDataSourceField.HeaderText = "Column1";
            this.ucIsDataSourceField.Name = "ucIsDataSourceField";
            this.ucIsDataSourceField.ReadOnly = true;
            this.ucIsDataSourceField.Visible = false;
            // 
            // uxCancelLorvoliaButton
            // 
            this.uxCancelLorvoliaButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxCancelLorvoliaButton.Location = new System.Drawing.Point(296, 271);
            this.uxCancelLorvoliaButton.Name = "uxCancelLorvoliaButton";
            this.uxCancelLorvoliaButton.Size = new System.Drawing.Size(75, 23);
            this.uxCancelLorvoliaButton.TabIndex = 1;
            this.uxCancelLorvoliaButton.Text = "取消";
            this.uxCancelLorvoliaButton.UseVisualStyleBackColor = true;
            this.uxCancelLorvoliaButton.Click += new System.EventHandler(this.uxCancelLorvoliaButton_Click);
            // 
            // uxCopyLorvoliaButton
            // 
            this.uxCopyLorvoliaButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxCopyLorvoliaButton.Enabled = false;
            this.uxCopyLorvoliaButton.Location = new System.Drawing.Point(215, 271);
            this.uxCopyLorvoliaButton.Name = "uxCopyLorvoliaButton";
            this.uxCopyLorvoliaButton.Size = new System.Drawing.Size(75, 23);
            this.uxCopyLorvoliaButton.TabIndex = 2;
            this.uxCopyLorvoliaButton.Text = "复制";
            this.uxCopyLorvoliaButton.UseVisualStyleBackColor = true;
            this.uxCopyLorvoliaButton.Click += new System.EventHandler(this.uxCopyLorvoliaButton_Click);
            // 
            // uxHeaderLorvoliaCheckBox
            // 
            this.uxHeaderLorvoliaCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uxHeaderLorvoliaCheckBox.AutoSize = true;
            this.uxHeaderLorvoliaCheckBox.Checked = true;
            this.uxHeaderLorvoliaCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uxHeaderLorvoliaCheckBox.Location = new System.Drawing.Point(12, 243);
            this.uxHeaderLorvoliaCheckBox.Name = "uxHeaderLorvoliaCheckBox";
            this.uxHeaderLorvoliaCheckBox.Size = new System.Drawing.Size(118, 17);
            this.uxHeaderLorvoliaCheckBox.TabIndex = 3;
            this.uxHeaderLorvoliaCheckBox.Text = "贴表头（选中项）";
            this.uxHeaderLorvoliaCheckBox.UseVisualStyleBackColor = true;
            // 
            // uxUpLorvoliaButton
            // 
            this.uxUpLorvoliaButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxUpLorvoliaButton.Location = new System.Drawing.Point(336, 67);
            this.uxUpLorvoliaButton.Name = "uxUpLorvoliaButton";
            this.uxUpLorvoliaButton.Size = new System.Drawing.Size(35, 29);
            this.uxUpLorvoliaButton.TabIndex = 4;
            this.uxUpLorvoliaButton.UseVisualStyleBackColor = true;
            this.uxUpLorvoliaButton.Click += new System.EventHandler(this.uxUpLorvoliaButton_Click);
            // 
            // uxDownLorvoliaButton
            // 
            this.uxDownLorvoliaButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxDownLorvoliaButton.Location = new System.Drawing.Point(336, 102);
            this.uxDownLorvoliaButton.Name = "uxDownLorvoliaButton";
            this.uxDownLorvoliaButton.Size = new System.Drawing.Size(35, 29);
            this.uxDownLorvoliaButton.TabIndex = 4;
            this.uxDownLorvoliaButton.UseVisualStyleBackColor = true;
            this.uxDownLorvoliaButton.Click += new System.EventHandler(this.uxDownLorvoliaButton_Click);
            // 
            // SpecialCopy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 306);
            this.Controls.Add(this.uxDownLorvoliaButton);
            this.Controls.Add(this.uxUpLorvoliaButton);
            this.Controls.Add(this.uxHeaderLorvoliaCheckBox);
            this.Controls.Add(this.uxCopyLorvoliaButton);
            this.Controls.Add(this.uxCancelLorvoliaButton);
            this.Controls.Add(this.uxSpecialCopyLorvoliaGrid);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpecialCopy";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "复制";
            this.Load += new System.EventHandler(this.SpecialCopy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uxSpecialCopyLorvoliaGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private LorvoliaGrid uxSpecialCopyLorvoliaGrid;
        private LorvoliaButton uxCancelLorvoliaButton;
        private LorvoliaButton uxCopyLorvoliaButton;
        private DataGridViewLorvoliaCheckBoxColumn ucIsSelected;
        private DataGridViewLorvoliaTextBoxColumn ucFieldName;
        private DataGridViewLorvoliaTextBoxColumn ucID;
        private DataGridViewLorvoliaTextBoxColumn ucIsDataSourceField;
        private LorvoliaCheckBox uxHeaderLorvoliaCheckBox;
        private LorvoliaButton uxUpLorvoliaButton;
        private LorvoliaButton uxDownLorvoliaButton;
    }
}

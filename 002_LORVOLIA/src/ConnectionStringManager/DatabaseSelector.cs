/*
 * A Windows Forms dialog for choosing a SQL Server instance, a login mode and a database, and for
 * building an ADO.NET connection string from them. Instances are listed through
 * SmoApplication.EnumAvailableSqlServers and databases through an SMO Server built from the
 * current server text and login choice. OK runs the same SMO reachability test as the Test button,
 * then composes the string, marks success and closes. Closing by any other path asks for
 * confirmation first. The text of the two combo boxes drives which controls are enabled, through
 * their TextChanged handlers.
 */
using System;
using System.ComponentModel;
using Microsoft.SqlServer.Management.Smo;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.SqlServer.Management.Common;
using System.Data;

namespace LORVOLIA.DatabaseUtilities.ConnectionStringManager
{
    public class DatabaseSelector : Form
    {
        private IContainer components;
        private Button uxCancelButton;
        private Button uxOkButton;
        private TextBox uePasswordTextBox;
        private TextBox ueUserNameTextBox;
        private ComboBox uxServersComboBox;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button uxTestConnectionButton;
        private Panel panel1;
        private PictureBox pictureBox1;
        private Label label4;
        private GroupBox uxLoginGroupBox;
        private RadioButton uxWinAuthRadioButton;
        private RadioButton uxSQLAuthRadioButton;

        /// <summary>
        /// Passed straight to EnumAvailableSqlServers, so it decides whether network instances are
        /// searched as well.
        /// </summary>
        private bool _onlyLocalServers = true;
        /// <summary>
        /// Set only after an enumeration that did not throw, so opening the server drop-down
        /// searches again after a failure but not after a success.
        /// </summary>
        private bool _isTriedToSearchSqlServers = false;
        /// <summary>
        /// Set by OK just before Close, so FormClosing skips its confirmation prompt for a
        /// successful selection.
        /// </summary>
        private bool _isConnectionOk = false;
        private string _defaultUserName = "";
        private string _defaultPassword = "";
        /// <summary>
        /// When non-empty, it is preselected after each database listing, and it keeps the database
        /// group from being enabled by the server box.
        /// </summary>
        private string _defaultDatabase = "";
        private string _connectionString = "";
        private string _connectionStringToMasterDatabase = "";
        private Button uxRefreshButton;
        private ComboBox uxDatabasesComboBox;
        private Label label5;
        private GroupBox uxDatabasesGroupBox;
        private Button uxRefreshDatabasesButton;

        /// <summary>
        /// All three defaults must be non-null, because .Length is read on each. Any non-empty user
        /// name or password selects SQL authentication. Checking that radio button fires its
        /// CheckedChanged handler, which enables the credential boxes. Otherwise they stay disabled
        /// as the designer left them.
        /// </summary>
        public DatabaseSelector(bool onlyLocalServers, string defaultDatabase, string defaultUserName, string defaultPassword)
        {
            InitializeComponent();
            _onlyLocalServers = onlyLocalServers;
            _defaultDatabase = defaultDatabase;
            _defaultUserName = defaultUserName;
            _defaultPassword = defaultPassword;
            if (_defaultUserName.Length > 0 || _defaultPassword.Length > 0)
            {
                uxSQLAuthRadioButton.Checked = true;
                ueUserNameTextBox.Text = _defaultUserName;
                uePasswordTextBox.Text = _defaultPassword;
            }
            else
            {
                uxWinAuthRadioButton.Checked = true;
            }
            if (_defaultDatabase.Length > 0)
            {
                uxDatabasesComboBox.Text = _defaultDatabase;
            }
        }

        private void DatabaseSelector_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The sender tells a click on Refresh from a drop-down opening. Only a Button sender
        /// auto-selects the first server found, so opening the list never overwrites the typed
        /// text. Any exception is swallowed, which leaves the list empty and the flag unset.
        /// </summary>
        private void SearchAvailableSqlServers(object sender)
        {
            Cursor = Cursors.WaitCursor;
            uxServersComboBox.Items.Clear();
            try
            {
                DataTable dt = SmoApplication.EnumAvailableSqlServers(_onlyLocalServers);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        uxServersComboBox.Items.Add(dr["Name"]);
                    }
                    if (uxServersComboBox.Items.Count > 0 && sender as Button != null)
                    {
                        uxServersComboBox.SelectedIndex = 0;
                    }
                }
                _isTriedToSearchSqlServers = true;
            }
            catch {}
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs on every opening of the database drop-down and on the refresh button, so each
        /// opening makes a fresh SMO round trip. Connection or enumeration errors are swallowed and
        /// leave the list empty.
        /// </summary>
        private void ListDatabases()
        {
            Cursor = Cursors.WaitCursor;
            ServerConnection serverConnection = null;
            try
            {
                uxDatabasesComboBox.Items.Clear();
                if (uxSQLAuthRadioButton.Checked)
                {
                    serverConnection = new ServerConnection(uxServersComboBox.Text, ueUserNameTextBox.Text, uePasswordTextBox.Text);
                }
                else
                {
                    serverConnection = new ServerConnection(uxServersComboBox.Text);
                }
                Server server = new Server(serverConnection);
                DatabaseCollection databases = server.Databases;
                foreach (Database database in databases)
                {
                    uxDatabasesComboBox.Items.Add(database.Name);
                }
                if (databases.Count > 0)
                {
                    try
                    {
                        // If the default name is absent and the assignment throws, the catch below
                        // falls back to the first database.
                        if (_defaultDatabase.Length > 0)
                        {
                            uxDatabasesComboBox.SelectedItem = _defaultDatabase;
                        }
                        else
                        {
                            uxDatabasesComboBox.SelectedIndex = 0;
                        }
                    }
                    catch
                    {
                        uxDatabasesComboBox.SelectedIndex = 0;
                    }
                }
            }
            catch {}
            Cursor = Cursors.Default;
        }

        private void uxSQLAuthRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            ueUserNameTextBox.Enabled = uxSQLAuthRadioButton.Checked;
            uePasswordTextBox.Enabled = uxSQLAuthRadioButton.Checked;
        }

        private void uxRefreshButton_Click(object sender, EventArgs e)
        {
            SearchAvailableSqlServers(sender);
        }

        private void uxCancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Cancel, the title-bar close button and any other Close call without a successful OK all
        /// reach this prompt. The second button, No, is the default, and choosing it keeps the
        /// dialog open.
        /// </summary>
        private void DatabaseSelector_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_isConnectionOk)
            {
                DialogResult result = MessageBox.Show("", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// TestConnection clears the database list but not the typed text, so the Initial Catalog
        /// comes from whatever the box shows. For example, server "srv" and database "db" with
        /// Windows login give "Data Source=srv;Initial Catalog=db;Integrated Security=SSPI;".
        /// </summary>
        private void uxOkButton_Click(object sender, EventArgs e)
        {
            if (TestConnection())
            {
                _connectionString = "Data Source=" + uxServersComboBox.Text + ";";
                _connectionString += "Initial Catalog=" + uxDatabasesComboBox.Text + ";";
                if (uxWinAuthRadioButton.Checked)
                {
                    _connectionString += "Integrated Security=SSPI;";
                }
                else
                {
                    _connectionString += "Integrated Security=FALSE;";
                    // The builder quotes a name or password that holds ';', '=' or quotes.
                    _connectionString += new System.Data.SqlClient.SqlConnectionStringBuilder { UserID = ueUserNameTextBox.Text, Password = uePasswordTextBox.Text }.ConnectionString + ";";
                }
                _isConnectionOk = true;
                Close();
            }
            else
            {
                MessageBox.Show("", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void uxTestConnectionButton_Click(object sender, EventArgs e)
        {
            if (TestConnection())
            {
                MessageBox.Show("", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// SMO connects lazily, so reading the msdb entry is what actually opens the connection. A
        /// login or network failure throws and yields false, and a server without msdb gives null
        /// and also false. It also empties the database drop-down, which the next drop-down opening
        /// refills.
        /// </summary>
        private bool TestConnection()
        {
            bool retValue = false;
            Cursor = Cursors.WaitCursor;
            ServerConnection serverConnection = null;
            try
            {
                uxDatabasesComboBox.Items.Clear();
                if (uxSQLAuthRadioButton.Checked)
                {
                    serverConnection = new ServerConnection(uxServersComboBox.Text, ueUserNameTextBox.Text, uePasswordTextBox.Text);
                }
                else
                {
                    serverConnection = new ServerConnection(uxServersComboBox.Text);
                }
                Server server = new Server(serverConnection);
                Database database = server.Databases["msdb"];
                if (database == null)
                {
                    retValue = false;
                }
                else
                {
                    database = null;
                    server = null;
                    retValue = true;
                }
            }
            catch
            {
                retValue = false;
            }
            Cursor = Cursors.Default;
            return retValue;
        }

        /// <summary>
        /// Clearing the server text disables both groups. Typing one enables the login group, and
        /// also the database group unless a default database fixed the choice. The OK and Test
        /// buttons are then re-evaluated.
        /// </summary>
        private void uxServersComboBox_TextChanged(object sender, EventArgs e)
        {
            if (uxServersComboBox.Text.Length > 0)
            {
                uxLoginGroupBox.Enabled = true;
                if (_defaultDatabase.Length == 0)
                {
                    uxDatabasesGroupBox.Enabled = true;
                }
            }
            else
            {
                uxLoginGroupBox.Enabled = false;
                uxDatabasesGroupBox.Enabled = false;
            }
            DatabaseComboTextChanged();
        }

        private void uxRefreshDatabasesButton_Click(object sender, EventArgs e)
        {
            ListDatabases();
        }

        private void uxDatabasesComboBox_TextChanged(object sender, EventArgs e)
        {
            DatabaseComboTextChanged();
        }

        /// <summary>
        /// Both texts must be non-empty before testing or accepting is possible. In the constructor
        /// a default database is set while the server text is still empty, so the buttons stay
        /// disabled until a server is entered.
        /// </summary>
        private void DatabaseComboTextChanged()
        {
            if (uxDatabasesComboBox.Text.Length > 0 && uxServersComboBox.Text.Length > 0)
            {
                uxTestConnectionButton.Enabled = true;
                uxOkButton.Enabled = true;
            }
            else
            {
                uxTestConnectionButton.Enabled = false;
                uxOkButton.Enabled = false;
            }
        }

        /// <summary>
        /// Enumeration can be slow, so it runs only until it has once completed; after that only
        /// the Refresh button searches again.
        /// </summary>
        private void uxServersComboBox_DropDown(object sender, EventArgs e)
        {
            if (!_isTriedToSearchSqlServers)
            {
                SearchAvailableSqlServers(sender);
            }
        }

        private void uxDatabasesComboBox_DropDown(object sender, EventArgs e)
        {
            ListDatabases();
        }

        #region GENERATED CODE FOR INTERFACE

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout and event wiring. OK, Test, both credential boxes and both group
        /// boxes start disabled and are enabled only by the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.uxCancelButton = new System.Windows.Forms.Button();
            this.uxOkButton = new System.Windows.Forms.Button();
            this.uePasswordTextBox = new System.Windows.Forms.TextBox();
            this.ueUserNameTextBox = new System.Windows.Forms.TextBox();
            this.uxServersComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.uxTestConnectionButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.uxLoginGroupBox = new System.Windows.Forms.GroupBox();
            this.uxWinAuthRadioButton = new System.Windows.Forms.RadioButton();
            this.uxSQLAuthRadioButton = new System.Windows.Forms.RadioButton();
            this.uxRefreshButton = new System.Windows.Forms.Button();
            this.uxDatabasesComboBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.uxDatabasesGroupBox = new System.Windows.Forms.GroupBox();
            this.uxRefreshDatabasesButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.uxLoginGroupBox.SuspendLayout();
            this.uxDatabasesGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.Location = new System.Drawing.Point(278, 356);
            this.uxCancelButton.Name = "uxCancelButton";
            this.uxCancelButton.Size = new System.Drawing.Size(75, 23);
            this.uxCancelButton.TabIndex = 7;
            this.uxCancelButton.Text = "";
            this.uxCancelButton.UseVisualStyleBackColor = true;
            this.uxCancelButton.Click += new System.EventHandler(this.uxCancelButton_Click);
            // 
            // uxOkButton
            // 
            this.uxOkButton.Enabled = false;
            this.uxOkButton.Location = new System.Drawing.Point(197, 356);
            this.uxOkButton.Name = "uxOkButton";
            this.uxOkButton.Size = new System.Drawing.Size(75, 23);
            this.uxOkButton.TabIndex = 6;
            this.uxOkButton.Text = "";
            this.uxOkButton.UseVisualStyleBackColor = true;
            this.uxOkButton.Click += new System.EventHandler(this.uxOkButton_Click);
            // 
            // uePasswordTextBox
            // 
            this.uePasswordTextBox.Enabled = false;
            this.uePasswordTextBox.Location = new System.Drawing.Point(144, 105);
            this.uePasswordTextBox.Name = "uePasswordTextBox";
            this.uePasswordTextBox.PasswordChar = '●';
            this.uePasswordTextBox.Size = new System.Drawing.Size(179, 21);
            this.uePasswordTextBox.TabIndex = 5;
            // 
            // ueUserNameTextBox
            // 
            this.ueUserNameTextBox.Enabled = false;
            this.ueUserNameTextBox.Location = new System.Drawing.Point(144, 79);
            this.ueUserNameTextBox.Name = "ueUserNameTextBox";
            this.ueUserNameTextBox.Size = new System.Drawing.Size(179, 21);
            this.ueUserNameTextBox.TabIndex = 3;
            // 
            // uxServersComboBox
            // 
            this.uxServersComboBox.FormattingEnabled = true;
            this.uxServersComboBox.Location = new System.Drawing.Point(12, 72);
            this.uxServersComboBox.Name = "uxServersComboBox";
            this.uxServersComboBox.Size = new System.Drawing.Size(260, 21);
            this.uxServersComboBox.TabIndex = 1;
            this.uxServersComboBox.DropDown += new System.EventHandler(this.uxServersComboBox_DropDown);
            this.uxServersComboBox.TextChanged += new System.EventHandler(this.uxServersComboBox_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "";
            // 
            // uxTestConnectionButton
            // 
            this.uxTestConnectionButton.Enabled = false;
            this.uxTestConnectionButton.Location = new System.Drawing.Point(12, 356);
            this.uxTestConnectionButton.Name = "uxTestConnectionButton";
            this.uxTestConnectionButton.Size = new System.Drawing.Size(115, 23);
            this.uxTestConnectionButton.TabIndex = 5;
            this.uxTestConnectionButton.Text = "";
            this.uxTestConnectionButton.UseVisualStyleBackColor = true;
            this.uxTestConnectionButton.Click += new System.EventHandler(this.uxTestConnectionButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(367, 37);
            this.panel1.TabIndex = 6;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::LORVOLIA.DatabaseUtilities.Properties.Resources.ConnectionSearch;
            this.pictureBox1.Location = new System.Drawing.Point(12, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(35, 35);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(53, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(258, 19);
            this.label4.TabIndex = 5;
            this.label4.Text = "";
            // 
            // uxLoginGroupBox
            // 
            this.uxLoginGroupBox.Controls.Add(this.uxWinAuthRadioButton);
            this.uxLoginGroupBox.Controls.Add(this.uxSQLAuthRadioButton);
            this.uxLoginGroupBox.Controls.Add(this.ueUserNameTextBox);
            this.uxLoginGroupBox.Controls.Add(this.uePasswordTextBox);
            this.uxLoginGroupBox.Controls.Add(this.label1);
            this.uxLoginGroupBox.Controls.Add(this.label2);
            this.uxLoginGroupBox.Enabled = false;
            this.uxLoginGroupBox.Location = new System.Drawing.Point(12, 107);
            this.uxLoginGroupBox.Name = "uxLoginGroupBox";
            this.uxLoginGroupBox.Size = new System.Drawing.Size(341, 142);
            this.uxLoginGroupBox.TabIndex = 3;
            this.uxLoginGroupBox.TabStop = false;
            this.uxLoginGroupBox.Text = "";
            // 
            // uxWinAuthRadioButton
            // 
            this.uxWinAuthRadioButton.AutoSize = true;
            this.uxWinAuthRadioButton.Location = new System.Drawing.Point(20, 30);
            this.uxWinAuthRadioButton.Name = "uxWinAuthRadioButton";
            this.uxWinAuthRadioButton.Size = new System.Drawing.Size(174, 17);
            this.uxWinAuthRadioButton.TabIndex = 0;
            this.uxWinAuthRadioButton.TabStop = true;
            this.uxWinAuthRadioButton.Text = "";
            this.uxWinAuthRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxSQLAuthRadioButton
            // 
            this.uxSQLAuthRadioButton.AutoSize = true;
            this.uxSQLAuthRadioButton.Location = new System.Drawing.Point(20, 53);
            this.uxSQLAuthRadioButton.Name = "uxSQLAuthRadioButton";
            this.uxSQLAuthRadioButton.Size = new System.Drawing.Size(134, 17);
            this.uxSQLAuthRadioButton.TabIndex = 1;
            this.uxSQLAuthRadioButton.TabStop = true;
            this.uxSQLAuthRadioButton.Text = "";
            this.uxSQLAuthRadioButton.UseVisualStyleBackColor = true;
            this.uxSQLAuthRadioButton.CheckedChanged += new System.EventHandler(this.uxSQLAuthRadioButton_CheckedChanged);
            // 
            // uxRefreshButton
            // 
            this.uxRefreshButton.Location = new System.Drawing.Point(278, 71);
            this.uxRefreshButton.Name = "uxRefreshButton";
            this.uxRefreshButton.Size = new System.Drawing.Size(75, 23);
            this.uxRefreshButton.TabIndex = 2;
            this.uxRefreshButton.Text = "";
            this.uxRefreshButton.UseVisualStyleBackColor = true;
            this.uxRefreshButton.Click += new System.EventHandler(this.uxRefreshButton_Click);
            // 
            // uxDatabasesComboBox
            // 
            this.uxDatabasesComboBox.FormattingEnabled = true;
            this.uxDatabasesComboBox.Location = new System.Drawing.Point(20, 40);
            this.uxDatabasesComboBox.Name = "uxDatabasesComboBox";
            this.uxDatabasesComboBox.Size = new System.Drawing.Size(234, 21);
            this.uxDatabasesComboBox.TabIndex = 1;
            this.uxDatabasesComboBox.DropDown += new System.EventHandler(this.uxDatabasesComboBox_DropDown);
            this.uxDatabasesComboBox.TextChanged += new System.EventHandler(this.uxDatabasesComboBox_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(108, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "";
            // 
            // uxDatabasesGroupBox
            // 
            this.uxDatabasesGroupBox.Controls.Add(this.uxDatabasesComboBox);
            this.uxDatabasesGroupBox.Controls.Add(this.uxRefreshDatabasesButton);
            this.uxDatabasesGroupBox.Controls.Add(this.label5);
            this.uxDatabasesGroupBox.Enabled = false;
            this.uxDatabasesGroupBox.Location = new System.Drawing.Point(12, 255);
            this.uxDatabasesGroupBox.Name = "uxDatabasesGroupBox";
            this.uxDatabasesGroupBox.Size = new System.Drawing.Size(341, 76);
            this.uxDatabasesGroupBox.TabIndex = 4;
            this.uxDatabasesGroupBox.TabStop = false;
            this.uxDatabasesGroupBox.Text = "";
            // 
            // uxRefreshDatabasesButton
            // 
            this.uxRefreshDatabasesButton.Location = new System.Drawing.Point(260, 39);
            this.uxRefreshDatabasesButton.Name = "uxRefreshDatabasesButton";
            this.uxRefreshDatabasesButton.Size = new System.Drawing.Size(75, 23);
            this.uxRefreshDatabasesButton.TabIndex = 2;
            this.uxRefreshDatabasesButton.Text = "";
            this.uxRefreshDatabasesButton.UseVisualStyleBackColor = true;
            this.uxRefreshDatabasesButton.Click += new System.EventHandler(this.uxRefreshDatabasesButton_Click);
            // 
            // DatabaseSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(367, 388);
            this.Controls.Add(this.uxDatabasesGroupBox);
            this.Controls.Add(this.uxRefreshButton);
            this.Controls.Add(this.uxLoginGroupBox);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.uxServersComboBox);
            this.Controls.Add(this.uxTestConnectionButton);
            this.Controls.Add(this.uxOkButton);
            this.Controls.Add(this.uxCancelButton);
            this.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseSelector";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Shown += new System.EventHandler(this.DatabaseSelector_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DatabaseSelector_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.uxLoginGroupBox.ResumeLayout(false);
            this.uxLoginGroupBox.PerformLayout();
            this.uxDatabasesGroupBox.ResumeLayout(false);
            this.uxDatabasesGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Stays empty unless OK succeeded, so callers can test its length after the dialog closes.
        /// </summary>
        public string ConnectionString
        {
            get { return _connectionString; }
        }

        public string ConnectionStringToMasterDatabase
        {
            get { return _connectionStringToMasterDatabase; }
        }

        #endregion

    }
}

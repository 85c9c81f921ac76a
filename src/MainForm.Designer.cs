namespace NorlaTro
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LB_CONN = new System.Windows.Forms.Label();
            this.LB_VERSION = new System.Windows.Forms.Label();
            this.LB_SN = new System.Windows.Forms.Label();
            this.BTN_UPDATE_READER = new System.Windows.Forms.Button();
            this.BTN_DOWNLOAD = new System.Windows.Forms.Button();
            this.BTN_UPLOAD = new System.Windows.Forms.Button();
            this.BTN_SAVE = new System.Windows.Forms.Button();
            this.BTN_RESTORE = new System.Windows.Forms.Button();
            this.BTN_DELETE = new System.Windows.Forms.Button();
            this.BTN_CLEAR = new System.Windows.Forms.Button();
            this.BTN_SETUP = new System.Windows.Forms.Button();
            this.DGV_TAGS = new System.Windows.Forms.DataGridView();
            this.GB_NLIS = new System.Windows.Forms.GroupBox();
            this.LB_USER = new System.Windows.Forms.Label();
            this.TB_USER = new System.Windows.Forms.TextBox();
            this.LB_PASSWORD = new System.Windows.Forms.Label();
            this.TB_PASSWORD = new System.Windows.Forms.TextBox();
            this.LB_EMAIL = new System.Windows.Forms.Label();
            this.TB_EMAIL = new System.Windows.Forms.TextBox();
            this.LB_PIC = new System.Windows.Forms.Label();
            this.TB_PIC = new System.Windows.Forms.TextBox();
            this.LB_BUYER_PIC = new System.Windows.Forms.Label();
            this.TB_BUYER_PIC = new System.Windows.Forms.TextBox();
            this.LB_TRANSFER = new System.Windows.Forms.Label();
            this.DTP_TRANSFER = new System.Windows.Forms.DateTimePicker();
            this.LB_LEVEL = new System.Windows.Forms.Label();
            this.TB_LEVEL = new System.Windows.Forms.TextBox();
            this.LB_FIRSTNAME = new System.Windows.Forms.Label();
            this.TB_FIRSTNAME = new System.Windows.Forms.TextBox();
            this.LB_LASTNAME = new System.Windows.Forms.Label();
            this.TB_LASTNAME = new System.Windows.Forms.TextBox();
            this.LB_NLIS_TYPE = new System.Windows.Forms.Label();
            this.CB_NLIS_TYPE = new System.Windows.Forms.ComboBox();
            this.BTN_CREATE = new System.Windows.Forms.Button();
            this.DGV_TRANSACTIONS = new System.Windows.Forms.DataGridView();
            this.COL_CHECK = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.COL_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_SESSION = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_DATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_UF1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_UF2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_UF3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_UF4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_TAG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_PATH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_TYPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_TAGS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_TRANSACTIONS)).BeginInit();
            this.GB_NLIS.SuspendLayout();
            this.SuspendLayout();
            // 
            // LB_CONN
            // 
            this.LB_CONN.AutoSize = true;
            this.LB_CONN.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_CONN.Location = new System.Drawing.Point(12, 14);
            this.LB_CONN.Name = "LB_CONN";
            this.LB_CONN.Text = "Offline";
            // 
            // LB_VERSION
            // 
            this.LB_VERSION.AutoSize = true;
            this.LB_VERSION.Location = new System.Drawing.Point(220, 14);
            this.LB_VERSION.Name = "LB_VERSION";
            // 
            // LB_SN
            // 
            this.LB_SN.AutoSize = true;
            this.LB_SN.Location = new System.Drawing.Point(500, 14);
            this.LB_SN.Name = "LB_SN";
            // 
            // BTN_UPDATE_READER
            // 
            this.BTN_UPDATE_READER.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.BTN_UPDATE_READER.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_UPDATE_READER.Location = new System.Drawing.Point(848, 9);
            this.BTN_UPDATE_READER.Name = "BTN_UPDATE_READER";
            this.BTN_UPDATE_READER.Size = new System.Drawing.Size(140, 26);
            this.BTN_UPDATE_READER.Text = "Update Reader";
            this.BTN_UPDATE_READER.UseVisualStyleBackColor = true;
            this.BTN_UPDATE_READER.Click += new System.EventHandler(this.BTN_UPDATE_READER_Click);
            this.BTN_UPDATE_READER.TabIndex = 1;
            // 
            // BTN_DOWNLOAD
            // 
            this.BTN_DOWNLOAD.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.BTN_DOWNLOAD.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_DOWNLOAD.Location = new System.Drawing.Point(12, 46);
            this.BTN_DOWNLOAD.Name = "BTN_DOWNLOAD";
            this.BTN_DOWNLOAD.Size = new System.Drawing.Size(90, 28);
            this.BTN_DOWNLOAD.Text = "Download";
            this.BTN_DOWNLOAD.UseVisualStyleBackColor = true;
            this.BTN_DOWNLOAD.Click += new System.EventHandler(this.BTN_DOWNLOAD_Click);
            this.BTN_DOWNLOAD.TabIndex = 2;
            // 
            // BTN_UPLOAD
            // 
            this.BTN_UPLOAD.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.BTN_UPLOAD.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_UPLOAD.Location = new System.Drawing.Point(109, 46);
            this.BTN_UPLOAD.Name = "BTN_UPLOAD";
            this.BTN_UPLOAD.Size = new System.Drawing.Size(90, 28);
            this.BTN_UPLOAD.Text = "Upload";
            this.BTN_UPLOAD.UseVisualStyleBackColor = true;
            this.BTN_UPLOAD.Click += new System.EventHandler(this.BTN_UPLOAD_Click);
            this.BTN_UPLOAD.TabIndex = 3;
            // 
            // BTN_SAVE
            // 
            this.BTN_SAVE.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.BTN_SAVE.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_SAVE.Location = new System.Drawing.Point(206, 46);
            this.BTN_SAVE.Name = "BTN_SAVE";
            this.BTN_SAVE.Size = new System.Drawing.Size(90, 28);
            this.BTN_SAVE.Text = "Save";
            this.BTN_SAVE.UseVisualStyleBackColor = true;
            this.BTN_SAVE.Click += new System.EventHandler(this.BTN_SAVE_Click);
            this.BTN_SAVE.TabIndex = 4;
            // 
            // BTN_RESTORE
            // 
            this.BTN_RESTORE.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.BTN_RESTORE.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_RESTORE.Location = new System.Drawing.Point(303, 46);
            this.BTN_RESTORE.Name = "BTN_RESTORE";
            this.BTN_RESTORE.Size = new System.Drawing.Size(90, 28);
            this.BTN_RESTORE.Text = "Restore";
            this.BTN_RESTORE.UseVisualStyleBackColor = true;
            this.BTN_RESTORE.Click += new System.EventHandler(this.BTN_RESTORE_Click);
            this.BTN_RESTORE.TabIndex = 5;
            // 
            // BTN_DELETE
            // 
            this.BTN_DELETE.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.BTN_DELETE.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_DELETE.Location = new System.Drawing.Point(400, 46);
            this.BTN_DELETE.Name = "BTN_DELETE";
            this.BTN_DELETE.Size = new System.Drawing.Size(90, 28);
            this.BTN_DELETE.Text = "Delete";
            this.BTN_DELETE.UseVisualStyleBackColor = true;
            this.BTN_DELETE.Click += new System.EventHandler(this.BTN_DELETE_Click);
            this.BTN_DELETE.TabIndex = 6;
            // 
            // BTN_CLEAR
            // 
            this.BTN_CLEAR.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.BTN_CLEAR.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_CLEAR.Location = new System.Drawing.Point(497, 46);
            this.BTN_CLEAR.Name = "BTN_CLEAR";
            this.BTN_CLEAR.Size = new System.Drawing.Size(90, 28);
            this.BTN_CLEAR.Text = "Clear";
            this.BTN_CLEAR.UseVisualStyleBackColor = true;
            this.BTN_CLEAR.Click += new System.EventHandler(this.BTN_CLEAR_Click);
            this.BTN_CLEAR.TabIndex = 7;
            // 
            // BTN_SETUP
            // 
            this.BTN_SETUP.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.BTN_SETUP.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_SETUP.Location = new System.Drawing.Point(594, 46);
            this.BTN_SETUP.Name = "BTN_SETUP";
            this.BTN_SETUP.Size = new System.Drawing.Size(90, 28);
            this.BTN_SETUP.Text = "Setup";
            this.BTN_SETUP.UseVisualStyleBackColor = true;
            this.BTN_SETUP.Click += new System.EventHandler(this.BTN_SETUP_Click);
            this.BTN_SETUP.TabIndex = 8;
            // 
            // DGV_TAGS
            // 
            this.DGV_TAGS.AllowUserToAddRows = false;
            this.DGV_TAGS.AllowUserToResizeRows = false;
            this.DGV_TAGS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_TAGS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.COL_CHECK,
            this.COL_NO,
            this.COL_SESSION,
            this.COL_NAME,
            this.COL_DATE,
            this.COL_UF1,
            this.COL_UF2,
            this.COL_UF3,
            this.COL_UF4,
            this.COL_TAG});
            this.DGV_TAGS.Location = new System.Drawing.Point(12, 82);
            this.DGV_TAGS.Name = "DGV_TAGS";
            this.DGV_TAGS.RowHeadersVisible = false;
            this.DGV_TAGS.Size = new System.Drawing.Size(680, 546);
            this.DGV_TAGS.CurrentCellDirtyStateChanged += new System.EventHandler(this.DGV_TAGS_CurrentCellDirtyStateChanged);
            this.DGV_TAGS.TabIndex = 9;
            // 
            // GB_NLIS
            // 
            this.GB_NLIS.Controls.Add(this.LB_USER);
            this.GB_NLIS.Controls.Add(this.TB_USER);
            this.GB_NLIS.Controls.Add(this.LB_PASSWORD);
            this.GB_NLIS.Controls.Add(this.TB_PASSWORD);
            this.GB_NLIS.Controls.Add(this.LB_EMAIL);
            this.GB_NLIS.Controls.Add(this.TB_EMAIL);
            this.GB_NLIS.Controls.Add(this.LB_PIC);
            this.GB_NLIS.Controls.Add(this.TB_PIC);
            this.GB_NLIS.Controls.Add(this.LB_BUYER_PIC);
            this.GB_NLIS.Controls.Add(this.TB_BUYER_PIC);
            this.GB_NLIS.Controls.Add(this.LB_TRANSFER);
            this.GB_NLIS.Controls.Add(this.DTP_TRANSFER);
            this.GB_NLIS.Controls.Add(this.LB_LEVEL);
            this.GB_NLIS.Controls.Add(this.TB_LEVEL);
            this.GB_NLIS.Controls.Add(this.LB_FIRSTNAME);
            this.GB_NLIS.Controls.Add(this.TB_FIRSTNAME);
            this.GB_NLIS.Controls.Add(this.LB_LASTNAME);
            this.GB_NLIS.Controls.Add(this.TB_LASTNAME);
            this.GB_NLIS.Controls.Add(this.LB_NLIS_TYPE);
            this.GB_NLIS.Controls.Add(this.CB_NLIS_TYPE);
            this.GB_NLIS.Controls.Add(this.BTN_CREATE);
            this.GB_NLIS.Location = new System.Drawing.Point(705, 82);
            this.GB_NLIS.Name = "GB_NLIS";
            this.GB_NLIS.Size = new System.Drawing.Size(283, 346);
            this.GB_NLIS.TabStop = false;
            this.GB_NLIS.Text = "NLIS Request File";
            // 
            // LB_USER
            // 
            this.LB_USER.AutoSize = true;
            this.LB_USER.Location = new System.Drawing.Point(10, 27);
            this.LB_USER.Name = "LB_USER";
            this.LB_USER.Text = "User";
            // 
            // TB_USER
            // 
            this.TB_USER.Location = new System.Drawing.Point(130, 24);
            this.TB_USER.Name = "TB_USER";
            this.TB_USER.Size = new System.Drawing.Size(140, 22);
            this.TB_USER.TabIndex = 10;
            // 
            // LB_PASSWORD
            // 
            this.LB_PASSWORD.AutoSize = true;
            this.LB_PASSWORD.Location = new System.Drawing.Point(10, 55);
            this.LB_PASSWORD.Name = "LB_PASSWORD";
            this.LB_PASSWORD.Text = "Password";
            // 
            // TB_PASSWORD
            // 
            this.TB_PASSWORD.Location = new System.Drawing.Point(130, 52);
            this.TB_PASSWORD.Name = "TB_PASSWORD";
            this.TB_PASSWORD.Size = new System.Drawing.Size(140, 22);
            this.TB_PASSWORD.UseSystemPasswordChar = true;
            this.TB_PASSWORD.TabIndex = 11;
            // 
            // LB_EMAIL
            // 
            this.LB_EMAIL.AutoSize = true;
            this.LB_EMAIL.Location = new System.Drawing.Point(10, 83);
            this.LB_EMAIL.Name = "LB_EMAIL";
            this.LB_EMAIL.Text = "Email";
            // 
            // TB_EMAIL
            // 
            this.TB_EMAIL.Location = new System.Drawing.Point(130, 80);
            this.TB_EMAIL.Name = "TB_EMAIL";
            this.TB_EMAIL.Size = new System.Drawing.Size(140, 22);
            this.TB_EMAIL.TabIndex = 12;
            // 
            // LB_PIC
            // 
            this.LB_PIC.AutoSize = true;
            this.LB_PIC.Location = new System.Drawing.Point(10, 111);
            this.LB_PIC.Name = "LB_PIC";
            this.LB_PIC.Text = "PIC";
            // 
            // TB_PIC
            // 
            this.TB_PIC.Location = new System.Drawing.Point(130, 108);
            this.TB_PIC.Name = "TB_PIC";
            this.TB_PIC.Size = new System.Drawing.Size(140, 22);
            this.TB_PIC.TabIndex = 13;
            // 
            // LB_BUYER_PIC
            // 
            this.LB_BUYER_PIC.AutoSize = true;
            this.LB_BUYER_PIC.Location = new System.Drawing.Point(10, 139);
            this.LB_BUYER_PIC.Name = "LB_BUYER_PIC";
            this.LB_BUYER_PIC.Text = "Buyer PIC";
            // 
            // TB_BUYER_PIC
            // 
            this.TB_BUYER_PIC.Location = new System.Drawing.Point(130, 136);
            this.TB_BUYER_PIC.Name = "TB_BUYER_PIC";
            this.TB_BUYER_PIC.Size = new System.Drawing.Size(140, 22);
            this.TB_BUYER_PIC.TabIndex = 14;
            // 
            // LB_TRANSFER
            // 
            this.LB_TRANSFER.AutoSize = true;
            this.LB_TRANSFER.Location = new System.Drawing.Point(10, 167);
            this.LB_TRANSFER.Name = "LB_TRANSFER";
            this.LB_TRANSFER.Text = "Transfer Date";
            // 
            // DTP_TRANSFER
            // 
            this.DTP_TRANSFER.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.DTP_TRANSFER.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP_TRANSFER.Location = new System.Drawing.Point(130, 164);
            this.DTP_TRANSFER.Name = "DTP_TRANSFER";
            this.DTP_TRANSFER.Size = new System.Drawing.Size(140, 22);
            this.DTP_TRANSFER.TabIndex = 15;
            // 
            // LB_LEVEL
            // 
            this.LB_LEVEL.AutoSize = true;
            this.LB_LEVEL.Location = new System.Drawing.Point(10, 195);
            this.LB_LEVEL.Name = "LB_LEVEL";
            this.LB_LEVEL.Text = "Authoriser Level";
            // 
            // TB_LEVEL
            // 
            this.TB_LEVEL.Location = new System.Drawing.Point(130, 192);
            this.TB_LEVEL.Name = "TB_LEVEL";
            this.TB_LEVEL.Size = new System.Drawing.Size(140, 22);
            this.TB_LEVEL.TabIndex = 16;
            // 
            // LB_FIRSTNAME
            // 
            this.LB_FIRSTNAME.AutoSize = true;
            this.LB_FIRSTNAME.Location = new System.Drawing.Point(10, 223);
            this.LB_FIRSTNAME.Name = "LB_FIRSTNAME";
            this.LB_FIRSTNAME.Text = "First Name";
            // 
            // TB_FIRSTNAME
            // 
            this.TB_FIRSTNAME.Location = new System.Drawing.Point(130, 220);
            this.TB_FIRSTNAME.Name = "TB_FIRSTNAME";
            this.TB_FIRSTNAME.Size = new System.Drawing.Size(140, 22);
            this.TB_FIRSTNAME.TabIndex = 17;
            // 
            // LB_LASTNAME
            // 
            this.LB_LASTNAME.AutoSize = true;
            this.LB_LASTNAME.Location = new System.Drawing.Point(10, 251);
            this.LB_LASTNAME.Name = "LB_LASTNAME";
            this.LB_LASTNAME.Text = "Last Name";
            // 
            // TB_LASTNAME
            // 
            this.TB_LASTNAME.Location = new System.Drawing.Point(130, 248);
            this.TB_LASTNAME.Name = "TB_LASTNAME";
            this.TB_LASTNAME.Size = new System.Drawing.Size(140, 22);
            this.TB_LASTNAME.TabIndex = 18;
            // 
            // LB_NLIS_TYPE
            // 
            this.LB_NLIS_TYPE.AutoSize = true;
            this.LB_NLIS_TYPE.Location = new System.Drawing.Point(10, 279);
            this.LB_NLIS_TYPE.Name = "LB_NLIS_TYPE";
            this.LB_NLIS_TYPE.Text = "Request Type";
            // 
            // CB_NLIS_TYPE
            // 
            this.CB_NLIS_TYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_NLIS_TYPE.Location = new System.Drawing.Point(130, 276);
            this.CB_NLIS_TYPE.Name = "CB_NLIS_TYPE";
            this.CB_NLIS_TYPE.Size = new System.Drawing.Size(140, 22);
            this.CB_NLIS_TYPE.TabIndex = 19;
            // 
            // BTN_CREATE
            // 
            this.BTN_CREATE.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.BTN_CREATE.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_CREATE.Location = new System.Drawing.Point(170, 308);
            this.BTN_CREATE.Name = "BTN_CREATE";
            this.BTN_CREATE.Size = new System.Drawing.Size(100, 28);
            this.BTN_CREATE.Text = "Create";
            this.BTN_CREATE.UseVisualStyleBackColor = true;
            this.BTN_CREATE.Click += new System.EventHandler(this.BTN_CREATE_Click);
            this.BTN_CREATE.TabIndex = 20;
            // 
            // DGV_TRANSACTIONS
            // 
            this.DGV_TRANSACTIONS.AllowUserToAddRows = false;
            this.DGV_TRANSACTIONS.AutoGenerateColumns = false;
            this.DGV_TRANSACTIONS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.COL_TIME,
            this.COL_PATH,
            this.COL_TYPE});
            this.DGV_TRANSACTIONS.Location = new System.Drawing.Point(705, 438);
            this.DGV_TRANSACTIONS.Name = "DGV_TRANSACTIONS";
            this.DGV_TRANSACTIONS.ReadOnly = true;
            this.DGV_TRANSACTIONS.RowHeadersVisible = false;
            this.DGV_TRANSACTIONS.Size = new System.Drawing.Size(283, 190);
            this.DGV_TRANSACTIONS.TabIndex = 21;
            // 
            // COL_CHECK
            // 
            this.COL_CHECK.HeaderText = "";
            this.COL_CHECK.Name = "COL_CHECK";
            this.COL_CHECK.Width = 30;
            // 
            // COL_NO
            // 
            this.COL_NO.HeaderText = "No.";
            this.COL_NO.Name = "COL_NO";
            this.COL_NO.ReadOnly = true;
            this.COL_NO.Width = 45;
            // 
            // COL_SESSION
            // 
            this.COL_SESSION.HeaderText = "Session";
            this.COL_SESSION.Name = "COL_SESSION";
            this.COL_SESSION.ReadOnly = true;
            this.COL_SESSION.Width = 60;
            // 
            // COL_NAME
            // 
            this.COL_NAME.HeaderText = "Session Name";
            this.COL_NAME.Name = "COL_NAME";
            this.COL_NAME.ReadOnly = true;
            this.COL_NAME.Width = 90;
            // 
            // COL_DATE
            // 
            this.COL_DATE.HeaderText = "Date/Time";
            this.COL_DATE.Name = "COL_DATE";
            this.COL_DATE.ReadOnly = true;
            this.COL_DATE.Width = 130;
            // 
            // COL_UF1
            // 
            this.COL_UF1.HeaderText = "UF1";
            this.COL_UF1.Name = "COL_UF1";
            this.COL_UF1.ReadOnly = true;
            this.COL_UF1.Width = 60;
            // 
            // COL_UF2
            // 
            this.COL_UF2.HeaderText = "UF2";
            this.COL_UF2.Name = "COL_UF2";
            this.COL_UF2.ReadOnly = true;
            this.COL_UF2.Width = 60;
            // 
            // COL_UF3
            // 
            this.COL_UF3.HeaderText = "UF3";
            this.COL_UF3.Name = "COL_UF3";
            this.COL_UF3.ReadOnly = true;
            this.COL_UF3.Width = 60;
            // 
            // COL_UF4
            // 
            this.COL_UF4.HeaderText = "UF4";
            this.COL_UF4.Name = "COL_UF4";
            this.COL_UF4.ReadOnly = true;
            this.COL_UF4.Width = 60;
            // 
            // COL_TAG
            // 
            this.COL_TAG.HeaderText = "Tag Number";
            this.COL_TAG.Name = "COL_TAG";
            this.COL_TAG.ReadOnly = true;
            this.COL_TAG.Width = 130;
            // 
            // COL_TIME
            // 
            this.COL_TIME.DataPropertyName = "_Time";
            this.COL_TIME.HeaderText = "Time";
            this.COL_TIME.Name = "COL_TIME";
            this.COL_TIME.ReadOnly = true;
            this.COL_TIME.Width = 130;
            // 
            // COL_PATH
            // 
            this.COL_PATH.DataPropertyName = "_Path";
            this.COL_PATH.HeaderText = "Path";
            this.COL_PATH.Name = "COL_PATH";
            this.COL_PATH.ReadOnly = true;
            this.COL_PATH.Width = 200;
            // 
            // COL_TYPE
            // 
            this.COL_TYPE.DataPropertyName = "_Type";
            this.COL_TYPE.HeaderText = "Type";
            this.COL_TYPE.Name = "COL_TYPE";
            this.COL_TYPE.ReadOnly = true;
            this.COL_TYPE.Width = 90;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.DGV_TRANSACTIONS);
            this.Controls.Add(this.GB_NLIS);
            this.Controls.Add(this.DGV_TAGS);
            this.Controls.Add(this.BTN_SETUP);
            this.Controls.Add(this.BTN_CLEAR);
            this.Controls.Add(this.BTN_DELETE);
            this.Controls.Add(this.BTN_RESTORE);
            this.Controls.Add(this.BTN_SAVE);
            this.Controls.Add(this.BTN_UPLOAD);
            this.Controls.Add(this.BTN_DOWNLOAD);
            this.Controls.Add(this.BTN_UPDATE_READER);
            this.Controls.Add(this.LB_SN);
            this.Controls.Add(this.LB_VERSION);
            this.Controls.Add(this.LB_CONN);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_TAGS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_TRANSACTIONS)).EndInit();
            this.GB_NLIS.ResumeLayout(false);
            this.GB_NLIS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LB_CONN;
        private System.Windows.Forms.Label LB_VERSION;
        private System.Windows.Forms.Label LB_SN;
        public System.Windows.Forms.Button BTN_UPDATE_READER;
        private System.Windows.Forms.Button BTN_DOWNLOAD;
        private System.Windows.Forms.Button BTN_UPLOAD;
        private System.Windows.Forms.Button BTN_SAVE;
        private System.Windows.Forms.Button BTN_RESTORE;
        private System.Windows.Forms.Button BTN_DELETE;
        private System.Windows.Forms.Button BTN_CLEAR;
        private System.Windows.Forms.Button BTN_SETUP;
        private System.Windows.Forms.DataGridView DGV_TAGS;
        private System.Windows.Forms.GroupBox GB_NLIS;
        private System.Windows.Forms.Label LB_USER;
        private System.Windows.Forms.TextBox TB_USER;
        private System.Windows.Forms.Label LB_PASSWORD;
        private System.Windows.Forms.TextBox TB_PASSWORD;
        private System.Windows.Forms.Label LB_EMAIL;
        private System.Windows.Forms.TextBox TB_EMAIL;
        private System.Windows.Forms.Label LB_PIC;
        private System.Windows.Forms.TextBox TB_PIC;
        private System.Windows.Forms.Label LB_BUYER_PIC;
        private System.Windows.Forms.TextBox TB_BUYER_PIC;
        private System.Windows.Forms.Label LB_TRANSFER;
        private System.Windows.Forms.DateTimePicker DTP_TRANSFER;
        private System.Windows.Forms.Label LB_LEVEL;
        private System.Windows.Forms.TextBox TB_LEVEL;
        private System.Windows.Forms.Label LB_FIRSTNAME;
        private System.Windows.Forms.TextBox TB_FIRSTNAME;
        private System.Windows.Forms.Label LB_LASTNAME;
        private System.Windows.Forms.TextBox TB_LASTNAME;
        private System.Windows.Forms.Label LB_NLIS_TYPE;
        private System.Windows.Forms.ComboBox CB_NLIS_TYPE;
        private System.Windows.Forms.Button BTN_CREATE;
        private System.Windows.Forms.DataGridView DGV_TRANSACTIONS;
        private System.Windows.Forms.DataGridViewCheckBoxColumn COL_CHECK;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_SESSION;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_DATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_UF1;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_UF2;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_UF3;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_UF4;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_TAG;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_TIME;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_PATH;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_TYPE;
    }
}

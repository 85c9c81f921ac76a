namespace NorlaTro
{
    partial class SP_Conn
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
            this.RTB_LOG = new System.Windows.Forms.RichTextBox();
            this.BTN_OFFLINE = new System.Windows.Forms.Button();
            this.BTN_TRY = new System.Windows.Forms.Button();
            this.BTN_BLUETOOTH = new System.Windows.Forms.Button();
            this.BTN_UPDATE = new System.Windows.Forms.Button();
            this.RTB_TIP = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // RTB_LOG
            // 
            this.RTB_LOG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RTB_LOG.Location = new System.Drawing.Point(30, 16);
            this.RTB_LOG.Name = "RTB_LOG";
            this.RTB_LOG.ReadOnly = true;
            this.RTB_LOG.Size = new System.Drawing.Size(535, 121);
            this.RTB_LOG.TabIndex = 0;
            this.RTB_LOG.Text = "";
            // 
            // BTN_OFFLINE
            // 
            this.BTN_OFFLINE.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.BTN_OFFLINE.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_OFFLINE.Location = new System.Drawing.Point(89, 283);
            this.BTN_OFFLINE.Name = "BTN_OFFLINE";
            this.BTN_OFFLINE.Size = new System.Drawing.Size(75, 23);
            this.BTN_OFFLINE.TabIndex = 2;
            this.BTN_OFFLINE.Text = "Offline";
            this.BTN_OFFLINE.UseVisualStyleBackColor = true;
            this.BTN_OFFLINE.Click += new System.EventHandler(this.BTN_OFFLINE_Click);
            // 
            // BTN_TRY
            // 
            this.BTN_TRY.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.BTN_TRY.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_TRY.Location = new System.Drawing.Point(428, 283);
            this.BTN_TRY.Name = "BTN_TRY";
            this.BTN_TRY.Size = new System.Drawing.Size(75, 23);
            this.BTN_TRY.TabIndex = 3;
            this.BTN_TRY.Text = "Try Again";
            this.BTN_TRY.UseVisualStyleBackColor = true;
            this.BTN_TRY.Click += new System.EventHandler(this.BTN_TRY_Click);
            // 
            // BTN_BLUETOOTH
            // 
            this.BTN_BLUETOOTH.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.BTN_BLUETOOTH.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_BLUETOOTH.Location = new System.Drawing.Point(196, 283);
            this.BTN_BLUETOOTH.Name = "BTN_BLUETOOTH";
            this.BTN_BLUETOOTH.Size = new System.Drawing.Size(84, 23);
            this.BTN_BLUETOOTH.TabIndex = 4;
            this.BTN_BLUETOOTH.Text = "Bluetooth";
            this.BTN_BLUETOOTH.UseVisualStyleBackColor = true;
            this.BTN_BLUETOOTH.Click += new System.EventHandler(this.BTN_BLUETOOTH_Click);
            // 
            // BTN_UPDATE
            // 
            this.BTN_UPDATE.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.BTN_UPDATE.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_UPDATE.Location = new System.Drawing.Point(312, 283);
            this.BTN_UPDATE.Name = "BTN_UPDATE";
            this.BTN_UPDATE.Size = new System.Drawing.Size(84, 23);
            this.BTN_UPDATE.TabIndex = 4;
            this.BTN_UPDATE.Text = "Update";
            this.BTN_UPDATE.UseVisualStyleBackColor = true;
            this.BTN_UPDATE.Click += new System.EventHandler(this.BTN_UPDATE_Click);
            // 
            // RTB_TIP
            // 
            this.RTB_TIP.BackColor = System.Drawing.SystemColors.Control;
            this.RTB_TIP.Location = new System.Drawing.Point(48, 149);
            this.RTB_TIP.Name = "RTB_TIP";
            this.RTB_TIP.ReadOnly = true;
            this.RTB_TIP.Size = new System.Drawing.Size(499, 120);
            this.RTB_TIP.TabIndex = 5;
            this.RTB_TIP.Text = "";
            // 
            // SP_Conn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 327);
            this.Controls.Add(this.RTB_TIP);
            this.Controls.Add(this.BTN_UPDATE);
            this.Controls.Add(this.BTN_BLUETOOTH);
            this.Controls.Add(this.BTN_TRY);
            this.Controls.Add(this.BTN_OFFLINE);
            this.Controls.Add(this.RTB_LOG);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "SP_Conn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Serial Port Connection";
            this.Load += new System.EventHandler(this.Connection_Load);
            this.Shown += new System.EventHandler(this.Connection_Shown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RichTextBox RTB_LOG;
        private System.Windows.Forms.Button BTN_OFFLINE;
        private System.Windows.Forms.Button BTN_TRY;
        private System.Windows.Forms.Button BTN_BLUETOOTH;
        private System.Windows.Forms.Button BTN_UPDATE;
        private System.Windows.Forms.RichTextBox RTB_TIP;
    }
}

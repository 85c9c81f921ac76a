namespace NorlaTro
{
    partial class ReaderUpdate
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
            this.LB_TIP = new System.Windows.Forms.Label();
            this.CHECKLB_TIPS = new System.Windows.Forms.CheckedListBox();
            this.BTN_DL_LATER = new System.Windows.Forms.Button();
            this.BTN_DL_ONLY = new System.Windows.Forms.Button();
            this.BTN_DL_INSTALL = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LB_TIP
            // 
            this.LB_TIP.AutoSize = true;
            this.LB_TIP.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_TIP.ForeColor = System.Drawing.Color.Blue;
            this.LB_TIP.Location = new System.Drawing.Point(10, 29);
            this.LB_TIP.Name = "LB_TIP";
            this.LB_TIP.Size = new System.Drawing.Size(380, 17);
            this.LB_TIP.TabIndex = 0;
            this.LB_TIP.Text = "The following firmware update(s) are available:";
            // 
            // CHECKLB_TIPS
            // 
            this.CHECKLB_TIPS.CheckOnClick = true;
            this.CHECKLB_TIPS.FormattingEnabled = true;
            this.CHECKLB_TIPS.Location = new System.Drawing.Point(13, 62);
            this.CHECKLB_TIPS.Name = "CHECKLB_TIPS";
            this.CHECKLB_TIPS.Size = new System.Drawing.Size(449, 72);
            this.CHECKLB_TIPS.TabIndex = 1;
            // 
            // BTN_DL_LATER
            // 
            this.BTN_DL_LATER.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_DL_LATER.BackColor = System.Drawing.Color.Gainsboro;
            this.BTN_DL_LATER.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BTN_DL_LATER.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_DL_LATER.Location = new System.Drawing.Point(47, 159);
            this.BTN_DL_LATER.Name = "BTN_DL_LATER";
            this.BTN_DL_LATER.Size = new System.Drawing.Size(100, 40);
            this.BTN_DL_LATER.TabIndex = 95;
            this.BTN_DL_LATER.Text = "Download Later";
            this.BTN_DL_LATER.UseVisualStyleBackColor = false;
            this.BTN_DL_LATER.Click += new System.EventHandler(this.BTN_DL_LATER_Click);
            // 
            // BTN_DL_ONLY
            // 
            this.BTN_DL_ONLY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_DL_ONLY.BackColor = System.Drawing.Color.Gainsboro;
            this.BTN_DL_ONLY.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BTN_DL_ONLY.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_DL_ONLY.Location = new System.Drawing.Point(187, 159);
            this.BTN_DL_ONLY.Name = "BTN_DL_ONLY";
            this.BTN_DL_ONLY.Size = new System.Drawing.Size(100, 40);
            this.BTN_DL_ONLY.TabIndex = 96;
            this.BTN_DL_ONLY.Text = "Download Only";
            this.BTN_DL_ONLY.UseVisualStyleBackColor = false;
            this.BTN_DL_ONLY.Click += new System.EventHandler(this.BTN_DL_ONLY_Click);
            // 
            // BTN_DL_INSTALL
            // 
            this.BTN_DL_INSTALL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_DL_INSTALL.BackColor = System.Drawing.Color.Gainsboro;
            this.BTN_DL_INSTALL.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BTN_DL_INSTALL.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_DL_INSTALL.Location = new System.Drawing.Point(327, 159);
            this.BTN_DL_INSTALL.Name = "BTN_DL_INSTALL";
            this.BTN_DL_INSTALL.Size = new System.Drawing.Size(100, 40);
            this.BTN_DL_INSTALL.TabIndex = 97;
            this.BTN_DL_INSTALL.Text = "Download and Install";
            this.BTN_DL_INSTALL.UseVisualStyleBackColor = false;
            this.BTN_DL_INSTALL.Click += new System.EventHandler(this.BTN_DL_INSTALL_Click);
            // 
            // ReaderUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 214);
            this.Controls.Add(this.BTN_DL_INSTALL);
            this.Controls.Add(this.BTN_DL_ONLY);
            this.Controls.Add(this.BTN_DL_LATER);
            this.Controls.Add(this.CHECKLB_TIPS);
            this.Controls.Add(this.LB_TIP);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "ReaderUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GarbeVo Firmware Update";
            this.Load += new System.EventHandler(this.ReaderUpdate_Load);
            this.Shown += new System.EventHandler(this.ReaderUpdate_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LB_TIP;
        private System.Windows.Forms.CheckedListBox CHECKLB_TIPS;
        private System.Windows.Forms.Button BTN_DL_LATER;
        private System.Windows.Forms.Button BTN_DL_ONLY;
        private System.Windows.Forms.Button BTN_DL_INSTALL;
    }
}

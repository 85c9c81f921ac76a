namespace NorlaTro
{
    partial class SessionSelect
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
            this.label1 = new System.Windows.Forms.Label();
            this.CB_SESSIONS = new System.Windows.Forms.ComboBox();
            this.BTN_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(75, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(185, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select a session to operate:";
            // 
            // CB_SESSIONS
            // 
            this.CB_SESSIONS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_SESSIONS.FormattingEnabled = true;
            this.CB_SESSIONS.Location = new System.Drawing.Point(78, 58);
            this.CB_SESSIONS.Name = "CB_SESSIONS";
            this.CB_SESSIONS.Size = new System.Drawing.Size(241, 22);
            this.CB_SESSIONS.TabIndex = 1;
            // 
            // BTN_OK
            // 
            this.BTN_OK.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.BTN_OK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_OK.Location = new System.Drawing.Point(304, 137);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(75, 23);
            this.BTN_OK.TabIndex = 4;
            this.BTN_OK.Text = "OK";
            this.BTN_OK.UseVisualStyleBackColor = true;
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // SessionSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 174);
            this.Controls.Add(this.BTN_OK);
            this.Controls.Add(this.CB_SESSIONS);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "SessionSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Session Selection";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CB_SESSIONS;
        private System.Windows.Forms.Button BTN_OK;
    }
}

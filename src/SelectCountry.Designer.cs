namespace NorlaTro
{
    partial class SelectCountry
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectCountry));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.BTN_OK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RB_GLOBAL = new System.Windows.Forms.RadioButton();
            this.RB_NEWZEALAND = new System.Windows.Forms.RadioButton();
            this.RB_AUSTRALIA = new System.Windows.Forms.RadioButton();
            this.RB_CANADA = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(439, 37);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(35, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(369, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select the country where this software is used";
            // 
            // BTN_OK
            // 
            this.BTN_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_OK.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.BTN_OK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_OK.Location = new System.Drawing.Point(352, 196);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(75, 23);
            this.BTN_OK.TabIndex = 10;
            this.BTN_OK.Text = "OK";
            this.BTN_OK.UseVisualStyleBackColor = true;
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RB_GLOBAL);
            this.groupBox1.Controls.Add(this.RB_CANADA);
            this.groupBox1.Controls.Add(this.RB_NEWZEALAND);
            this.groupBox1.Controls.Add(this.RB_AUSTRALIA);
            this.groupBox1.Location = new System.Drawing.Point(17, 43);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(404, 147);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Please select a country";
            // 
            // RB_GLOBAL
            // 
            this.RB_GLOBAL.AutoSize = true;
            this.RB_GLOBAL.Checked = true;
            this.RB_GLOBAL.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_GLOBAL.Image = ((System.Drawing.Image)(resources.GetObject("RB_GLOBAL.Image")));
            this.RB_GLOBAL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RB_GLOBAL.Location = new System.Drawing.Point(15, 108);
            this.RB_GLOBAL.Name = "RB_GLOBAL";
            this.RB_GLOBAL.Size = new System.Drawing.Size(93, 24);
            this.RB_GLOBAL.TabIndex = 5;
            this.RB_GLOBAL.TabStop = true;
            this.RB_GLOBAL.Text = "Global";
            this.RB_GLOBAL.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RB_GLOBAL.UseVisualStyleBackColor = true;
            // 
            // RB_NEWZEALAND
            // 
            this.RB_NEWZEALAND.AutoSize = true;
            this.RB_NEWZEALAND.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_NEWZEALAND.Image = ((System.Drawing.Image)(resources.GetObject("RB_NEWZEALAND.Image")));
            this.RB_NEWZEALAND.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RB_NEWZEALAND.Location = new System.Drawing.Point(15, 56);
            this.RB_NEWZEALAND.Name = "RB_NEWZEALAND";
            this.RB_NEWZEALAND.Size = new System.Drawing.Size(138, 21);
            this.RB_NEWZEALAND.TabIndex = 4;
            this.RB_NEWZEALAND.Text = "New Zealand";
            this.RB_NEWZEALAND.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RB_NEWZEALAND.UseVisualStyleBackColor = true;
            // 
            // RB_AUSTRALIA
            // 
            this.RB_AUSTRALIA.AutoSize = true;
            this.RB_AUSTRALIA.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_AUSTRALIA.Image = ((System.Drawing.Image)(resources.GetObject("RB_AUSTRALIA.Image")));
            this.RB_AUSTRALIA.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RB_AUSTRALIA.Location = new System.Drawing.Point(15, 25);
            this.RB_AUSTRALIA.Name = "RB_AUSTRALIA";
            this.RB_AUSTRALIA.Size = new System.Drawing.Size(111, 24);
            this.RB_AUSTRALIA.TabIndex = 3;
            this.RB_AUSTRALIA.Text = "Australia";
            this.RB_AUSTRALIA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RB_AUSTRALIA.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RB_AUSTRALIA.UseVisualStyleBackColor = true;
            // 
            // RB_CANADA
            // 
            this.RB_CANADA.AutoSize = true;
            this.RB_CANADA.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_CANADA.Image = ((System.Drawing.Image)(resources.GetObject("RB_CANADA.Image")));
            this.RB_CANADA.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RB_CANADA.Location = new System.Drawing.Point(15, 84);
            this.RB_CANADA.Name = "RB_CANADA";
            this.RB_CANADA.Size = new System.Drawing.Size(103, 21);
            this.RB_CANADA.TabIndex = 4;
            this.RB_CANADA.Text = "Canada";
            this.RB_CANADA.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RB_CANADA.UseVisualStyleBackColor = true;
            // 
            // SelectCountry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(439, 231);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.BTN_OK);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "SelectCountry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BTN_OK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton RB_GLOBAL;
        private System.Windows.Forms.RadioButton RB_NEWZEALAND;
        private System.Windows.Forms.RadioButton RB_AUSTRALIA;
        private System.Windows.Forms.RadioButton RB_CANADA;
    }
}

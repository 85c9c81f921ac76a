using System.ComponentModel;
using System.Windows.Forms;
namespace NorlaTro
{
    partial class NewMessageBox
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewMessageBox));
            this.panel1 = new System.Windows.Forms.Panel();
            this.BTN_NO_MESSAGEBOXFORM = new System.Windows.Forms.Button();
            this.BTN_OK_MESSAGEBOXFORM = new System.Windows.Forms.Button();
            this.LB_TEXT = new System.Windows.Forms.Label();
            this.PB_ERROR = new System.Windows.Forms.PictureBox();
            this.PB_SUCCESS = new System.Windows.Forms.PictureBox();
            this.LB_CAPTION = new System.Windows.Forms.Label();
            this.BTN_CLOSE = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_ERROR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_SUCCESS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTN_CLOSE)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.LB_TEXT);
            this.panel1.Controls.Add(this.PB_ERROR);
            this.panel1.Controls.Add(this.PB_SUCCESS);
            this.panel1.Controls.Add(this.BTN_NO_MESSAGEBOXFORM);
            this.panel1.Controls.Add(this.BTN_OK_MESSAGEBOXFORM);
            this.panel1.Location = new System.Drawing.Point(3, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(464, 147);
            this.panel1.TabIndex = 11;
            // 
            // BTN_NO_MESSAGEBOXFORM
            // 
            this.BTN_NO_MESSAGEBOXFORM.Location = new System.Drawing.Point(304, 110);
            this.BTN_NO_MESSAGEBOXFORM.Name = "BTN_NO_MESSAGEBOXFORM";
            this.BTN_NO_MESSAGEBOXFORM.Size = new System.Drawing.Size(75, 30);
            this.BTN_NO_MESSAGEBOXFORM.TabIndex = 10;
            this.BTN_NO_MESSAGEBOXFORM.Text = "Cancel";
            this.BTN_NO_MESSAGEBOXFORM.UseVisualStyleBackColor = true;
            this.BTN_NO_MESSAGEBOXFORM.Click += new System.EventHandler(this.BTN_NO_MESSAGEBOXFORM_Click);
            // 
            // BTN_OK_MESSAGEBOXFORM
            // 
            this.BTN_OK_MESSAGEBOXFORM.Location = new System.Drawing.Point(382, 110);
            this.BTN_OK_MESSAGEBOXFORM.Name = "BTN_OK_MESSAGEBOXFORM";
            this.BTN_OK_MESSAGEBOXFORM.Size = new System.Drawing.Size(75, 30);
            this.BTN_OK_MESSAGEBOXFORM.TabIndex = 9;
            this.BTN_OK_MESSAGEBOXFORM.Text = "OK";
            this.BTN_OK_MESSAGEBOXFORM.UseVisualStyleBackColor = true;
            this.BTN_OK_MESSAGEBOXFORM.Click += new System.EventHandler(this.BTN_OK_MESSAGEBOXFORM_Click);
            // 
            // LB_TEXT
            // 
            this.LB_TEXT.AutoEllipsis = true;
            this.LB_TEXT.Location = new System.Drawing.Point(95, 18);
            this.LB_TEXT.Name = "LB_TEXT";
            this.LB_TEXT.Size = new System.Drawing.Size(349, 76);
            this.LB_TEXT.TabIndex = 13;
            this.LB_TEXT.Text = "label1";
            this.LB_TEXT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PB_ERROR
            // 
            this.PB_ERROR.Image = ((System.Drawing.Image)(resources.GetObject("PB_ERROR.Image")));
            this.PB_ERROR.Location = new System.Drawing.Point(14, 19);
            this.PB_ERROR.Name = "PB_ERROR";
            this.PB_ERROR.Size = new System.Drawing.Size(75, 75);
            this.PB_ERROR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_ERROR.TabIndex = 12;
            this.PB_ERROR.TabStop = false;
            // 
            // PB_SUCCESS
            // 
            this.PB_SUCCESS.ErrorImage = null;
            this.PB_SUCCESS.Image = ((System.Drawing.Image)(resources.GetObject("PB_SUCCESS.Image")));
            this.PB_SUCCESS.Location = new System.Drawing.Point(13, 18);
            this.PB_SUCCESS.Name = "PB_SUCCESS";
            this.PB_SUCCESS.Size = new System.Drawing.Size(75, 75);
            this.PB_SUCCESS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_SUCCESS.TabIndex = 11;
            this.PB_SUCCESS.TabStop = false;
            // 
            // LB_CAPTION
            // 
            this.LB_CAPTION.AutoSize = true;
            this.LB_CAPTION.Location = new System.Drawing.Point(204, 8);
            this.LB_CAPTION.Name = "LB_CAPTION";
            this.LB_CAPTION.Size = new System.Drawing.Size(63, 14);
            this.LB_CAPTION.TabIndex = 12;
            this.LB_CAPTION.Text = "Message";
            // 
            // BTN_CLOSE
            // 
            this.BTN_CLOSE.Image = ((System.Drawing.Image)(resources.GetObject("BTN_CLOSE.Image")));
            this.BTN_CLOSE.Location = new System.Drawing.Point(448, 6);
            this.BTN_CLOSE.Name = "BTN_CLOSE";
            this.BTN_CLOSE.Size = new System.Drawing.Size(16, 16);
            this.BTN_CLOSE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.BTN_CLOSE.TabIndex = 13;
            this.BTN_CLOSE.TabStop = false;
            this.BTN_CLOSE.Click += new System.EventHandler(this.BTN_CLOSE_Click);
            // 
            // NewMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(470, 180);
            this.Controls.Add(this.BTN_CLOSE);
            this.Controls.Add(this.LB_CAPTION);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MessageBox";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_ERROR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_SUCCESS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTN_CLOSE)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Panel panel1;
        private Label LB_TEXT;
        private PictureBox PB_ERROR;
        private PictureBox PB_SUCCESS;
        private Button BTN_NO_MESSAGEBOXFORM;
        private Button BTN_OK_MESSAGEBOXFORM;
        private Label LB_CAPTION;
        private PictureBox BTN_CLOSE;
    }
}

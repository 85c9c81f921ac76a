/*
 * Shows a borderless dialog with a message beside a success or error icon. Each constructor hides
 * the icons and buttons that do not fit its case, and each click handler sets DialogResult, which
 * closes the form when shown modally.
 */
using System;
using System.Windows.Forms;

namespace NorlaTro
{
    public partial class NewMessageBox : Form
    {
        public NewMessageBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Confirmation form: the caption becomes "Warning", the error icon stays, and both OK and
        /// Cancel stay visible.
        /// </summary>
        public NewMessageBox(string message)
        {
            InitializeComponent();

            LB_TEXT.Text = message;
            LB_CAPTION.Text = "Warning";
            PB_SUCCESS.Visible = false;
        }

        /// <summary>
        /// Notice form with OK only; bSuccess true keeps the success icon, false keeps the error
        /// icon.
        /// </summary>
        public NewMessageBox(string message, string caption, bool bSuccess)
        {
            InitializeComponent();

            BTN_NO_MESSAGEBOXFORM.Visible = false;

            LB_TEXT.Text = message;
            LB_CAPTION.Text = caption;

            if (bSuccess)
                PB_ERROR.Visible = false;
            else
                PB_SUCCESS.Visible = false;
        }
        
        private void BTN_OK_MESSAGEBOXFORM_Click(object sender, EventArgs e)
        {
            // OK reports Yes rather than OK, so callers must compare against DialogResult.Yes.
            DialogResult = DialogResult.Yes;
        }

        private void BTN_NO_MESSAGEBOXFORM_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }

        private void BTN_CLOSE_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }
    }
}

/*
 * Session picker: lists the given names, and on OK writes the chosen entry, with "Session" removed
 * and the rest trimmed, to the main form's selected_map_sessionid, then closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NorlaTro
{
    public partial class SessionSelect : Form
    {
        private MainForm mainform;

        public SessionSelect(string[] sessions, MainForm _mainform)
        {
            InitializeComponent();

            ControlBox = false;

            mainform = _mainform;

            CB_SESSIONS.Items.AddRange(sessions);

            // An empty sessions array makes this assignment throw.
            CB_SESSIONS.SelectedIndex = 0;
        }

        private void BTN_OK_Click(object sender, EventArgs e)
        {
            // For example, "Session 3" becomes "3".
            mainform.selected_map_sessionid = CB_SESSIONS.Text.Replace("Session", "").Trim();
            Close();
        }
    }
}

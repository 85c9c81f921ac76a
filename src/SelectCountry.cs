/*
 * Lets the user choose a region. The radio button for the current Program.region_idx is
 * preselected, and OK writes back both the region index and its matching date-time format string.
 */
using System;
using System.Windows.Forms;

namespace NorlaTro
{
    public partial class SelectCountry : Form
    {
        public SelectCountry()
        {
            InitializeComponent();

            // Index 0, and any value outside 0 to 3, selects Global.
            switch (Program.region_idx)
            {
                case 0:
                default:
                    RB_GLOBAL.Checked = true;
                    break;
                case 1:
                    RB_AUSTRALIA.Checked = true;
                    break;
                case 2:
                    RB_NEWZEALAND.Checked = true;
                    break;
                case 3:
                    RB_CANADA.Checked = true;
                    break;
            }
        }

        private void BTN_OK_Click(object sender, EventArgs e)
        {
            // The indexes mirror the constructor. Australia (1), New Zealand (2) and Canada (3)
            // get day-first dates, and Global (0) gets year-first dates.
            if (RB_NEWZEALAND.Checked)
            {
                Program.region_idx = 2;
                Program.time_format = "dd/MM/yyyy HH:mm:ss";
            }
            else if (RB_AUSTRALIA.Checked)
            {
                Program.region_idx = 1;
                Program.time_format = "dd/MM/yyyy HH:mm:ss";
            }
            else if (RB_GLOBAL.Checked)
            {
                Program.region_idx = 0;
                Program.time_format = "yyyy/MM/dd HH:mm:ss";
            }
            else if (RB_CANADA.Checked)
            {
                Program.region_idx = 3;
                Program.time_format = "dd/MM/yyyy HH:mm:ss";
            }
            this.Close();
        }
    }
}

using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace NorlaTro
{
    /// <summary>
    /// Carries the header checkbox state to handlers. The value is fixed when the event is raised
    /// and has no setter, so handlers cannot change it.
    /// </summary>
    public class DataGridViewCheckBoxHeaderCellEventArgs : EventArgs
    {
        /// <summary>
        /// Indicates the state of the <see cref="DataGridViewCheckBoxHeaderCell"/>.
        /// </summary>
        private bool _bChecked;

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        public DataGridViewCheckBoxHeaderCellEventArgs(bool bChecked)
        {
            _bChecked = bChecked;
        }
        
        /// <summary>
        /// Represents the state of the <see cref="DataGridViewCheckBoxHeaderCell"/>.
        /// </summary>
        /// <value>true if the control is checked, false otherwise.</value>
        public bool Checked
        {
            get { return _bChecked; }
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace NorlaTro
{
    /// <summary>
    /// A column header cell that draws a check box. A click on the header flips it and raises
    /// OnCheckBoxClicked with the new state.
    /// </summary>
    public class DataGridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        private bool _bChecked = false;

        public event EventHandler<DataGridViewCheckBoxHeaderCellEventArgs> OnCheckBoxClicked;

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            Size size = CheckBoxRenderer.GetGlyphSize(graphics, CheckBoxState.UncheckedNormal);
            Point location = new Point(cellBounds.X + (cellBounds.Width - size.Width) / 2, cellBounds.Y + (cellBounds.Height - size.Height) / 2);
            CheckBoxRenderer.DrawCheckBox(graphics, location, _bChecked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
        }

        /// <summary>
        /// The grid reports header clicks through ColumnHeaderMouseClick, so the cell listens to
        /// the grid it belongs to.
        /// </summary>
        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            if (DataGridView != null)
            {
                DataGridView.ColumnHeaderMouseClick += header_mouse_click;
            }
        }

        private void header_mouse_click(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex != ColumnIndex)
            {
                return;
            }
            _bChecked = !_bChecked;
            if (OnCheckBoxClicked != null)
            {
                OnCheckBoxClicked(this, new DataGridViewCheckBoxHeaderCellEventArgs(_bChecked));
            }
            DataGridView.InvalidateCell(this);
        }
    }
}

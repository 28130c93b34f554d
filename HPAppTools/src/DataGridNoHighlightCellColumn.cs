using System;
using System.Drawing;
using System.Windows.Forms;

namespace Com.HP.App.HPAppTools {
	/// <summary>
	/// The DataGridNoHighlightCellColumn class just has code for removing any highlighting done to
	/// a cell when it is selected.  Definitly lifted this code from MSDN.
	/// 
	/// Source: http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref_r/html/T_System_Windows_Forms_DataGridTextBoxColumn.asp
	/// </summary>
	public class DataGridNoHighlightCellColumn : DataGridTextBoxColumn {
		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible) {
			// Overriden so that the cell doesn't turn to edit mode when it
			// gets selected.
		}

		/// <summary>
		/// Draws the value as plain text, with no text box. A null value converts to an empty
		/// string.
		/// </summary>
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight) {
			object columnValue = this.GetColumnValueAtRow(source, rowNum);

			// Fill first so earlier content under the cell is cleared before the text is drawn.
			g.FillRectangle(backBrush, bounds);

			// Far on both axes puts the text at the bottom-right corner. The other branch draws 2
			// pixels in from the top-left.
			if (alignToRight) {
				StringFormat stringFormat = new StringFormat();
				stringFormat.Alignment = StringAlignment.Far;
				stringFormat.LineAlignment = StringAlignment.Far;
				g.DrawString(Convert.ToString(columnValue), this.DataGridTableStyle.DataGrid.Font,
					foreBrush, bounds, stringFormat);
			} else {
				g.DrawString(Convert.ToString(columnValue), this.DataGridTableStyle.DataGrid.Font,
					foreBrush, bounds.X + 2, bounds.Y + 2);
			}
		}
	}
}

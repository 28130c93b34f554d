/*
 * A text column that never opens its editor and highlights the grid's current row itself. Cells in
 * that row are filled and drawn with the table style's selection colours, and other rows use the
 * brushes passed in. With alignToRight, text is drawn inside the cell rectangle with far alignment
 * on both axes; otherwise it is drawn 2 pixels in from the top-left corner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Com.HP.App.HPAppTools
{
	public class DataGridNoActiveCellColumn : System.Windows.Forms.DataGridTextBoxColumn
	{
		/// <summary>
		/// Returning without calling base suppresses the text box editor.
		/// </summary>
		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			return;
		}
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)	
		{ 
			object value = this.GetColumnValueAtRow(source, rowNum);

			// Comparing against CurrentRowIndex highlights this column's cell on whichever row is
			// current.
			if (this.DataGridTableStyle.DataGrid.CurrentRowIndex == rowNum) 
			{
                g.FillRectangle(new SolidBrush(this.DataGridTableStyle.SelectionBackColor),bounds);
				if ( alignToRight ) 
				{
					StringFormat strFormat = new StringFormat();
					// Far alignment on both axes puts the text in the bottom-right corner of
					// bounds.
					strFormat.Alignment = StringAlignment.Far;
					strFormat.LineAlignment = StringAlignment.Far;
	
					g.DrawString(Convert.ToString(value), this.DataGridTableStyle.DataGrid.Font, new SolidBrush(this.DataGridTableStyle.SelectionForeColor), bounds, strFormat);
				}
				else 
				{

					string val = Convert.ToString(value);

					// A 2-pixel inset keeps the text off the cell's top and left edges.
					g.DrawString(val, this.DataGridTableStyle.DataGrid.Font, new SolidBrush(this.DataGridTableStyle.SelectionForeColor), bounds.X + 2, bounds.Y + 2);
				}
			}
			else 
			{
                g.FillRectangle(backBrush, bounds);
				if ( alignToRight ) 
				{
					StringFormat strFormat = new StringFormat();
					strFormat.Alignment = StringAlignment.Far;
					strFormat.LineAlignment = StringAlignment.Far;
	
					g.DrawString(Convert.ToString(value), this.DataGridTableStyle.DataGrid.Font, foreBrush, bounds, strFormat);
				}
				else 
				{

					string val = Convert.ToString(value);

					g.DrawString(val, this.DataGridTableStyle.DataGrid.Font, foreBrush, bounds.X + 2, bounds.Y + 2);
				}
			}
			
		}

	}
}

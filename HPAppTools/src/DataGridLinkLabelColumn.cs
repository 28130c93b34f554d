/*
 * A column style that draws each cell's string left-aligned and roughly centred vertically, and
 * accepts no edits. Commit always succeeds without writing back. The size methods report zero, and
 * the Paint overloads without brushes draw nothing. A DataGridLinkLabel created in the constructor
 * can be bound to the table column named by HeaderText through BindControl.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Com.HP.App.HPAppTools
{
	public class DataGridLinkLabelColumn : DataGridColumnStyle
	{
		
		/// <summary>
		/// The label is disposed in ReleaseHostedControl.
		/// </summary>
		private DataGridLinkLabel _label;

		public DataGridLinkLabelColumn()
		{
			_label = new DataGridLinkLabel();

		}

		private void BindControl() 
		{
			DataGridTableStyle style = this.DataGridTableStyle;

			DataGrid grid = style.DataGrid;
			// The grid's DataSource must be a DataView, or this cast throws.
			System.Data.DataView view = (System.Data.DataView)grid.DataSource;

			System.Data.DataTable table = view.Table;
			// HeaderText must equal a column name in the underlying table for this binding to
			// succeed.
			_label.DataBindings.Add("Text", table, this.HeaderText);
		}

		protected override void Abort(int rowNum)
		{
			this.Invalidate();
		}

		protected override void ColumnStartedEditing(Control editingControl)
		{
			base.ColumnStartedEditing (editingControl);
		}

		/// <summary>
		/// Reports success without storing anything, so edits are never written to the data source.
		/// </summary>
		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose (disposing);
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly)
		{
			base.Edit(source,rowNum,bounds,readOnly);
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText)
		{
			base.Edit(source,rowNum,bounds,readOnly,instantText);
		}

		/// <summary>
		/// The body has no net effect, so no editing control is shown.
		/// </summary>
		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			int jj = 0;
			jj -= 1;
			jj += 1;
		}

		protected override int GetMinimumHeight()
		{
			return 0;
		}

		/// <summary>
		/// Zero is returned here, as it is by GetMinimumHeight and GetPreferredSize.
		/// </summary>
		protected override int GetPreferredHeight(Graphics g, object value)
		{
			return 0;
		}

		protected override Size GetPreferredSize(Graphics g, object value)
		{
			return new Size();
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
		{
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			g.FillRectangle(backBrush,bounds);
			// This cast throws if the column holds a value that is not a string. DBNull is
			// treated as null, so nothing is drawn for it.
			object cellValue = this.GetColumnValueAtRow(source,rowNum);
			string val = Convert.IsDBNull(cellValue) ? null : (string)cellValue;

			if (val != null) 
			{
				// This Verdana font only supplies the size for the vertical offset, since the text
				// is drawn in the grid's font. Example: size 9.75 gives an offset of 4.875, so a
				// cell from 0 to 20 puts text at y = 10 - 4.875 = 5.125.
				Font myFont = new Font( "Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
				float fCapWidth = myFont.Size;
				float fCapHeightHalf = fCapWidth/2;
				int iCellHeightHalf = (bounds.Bottom - bounds.Top)/2 + bounds.Top;
				
				g.DrawString(val,this.DataGridTableStyle.DataGrid.Font,foreBrush,bounds.X, iCellHeightHalf - fCapHeightHalf);
			}
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
		{
		}

		protected override void ReleaseHostedControl()
		{
			// The label is disposed before the base release runs.
			_label.Dispose();
			base.ReleaseHostedControl ();
		}
	}
}

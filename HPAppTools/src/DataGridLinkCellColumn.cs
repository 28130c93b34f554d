/*
 * A read-only grid text column that draws each cell's value centred in an underlined copy of the
 * grid font. The text is blue by default and gray once its row has been marked read. A row is
 * identified by column 0 of the grid, which must hold a DateTime; it is formatted as the long
 * date, a space and the long time, then looked up in linksRead. setFaxLinkRead must be given keys
 * in that same format. The links table is a separate ID-to-text store.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Mime;         

using Com.HP.App.HPToolkit;

namespace Com.HP.App.HPAppTools
{
	public class DataGridLinkCellColumn : DataGridTextBoxColumn 
	{
        private Hashtable links    = new Hashtable();
        private Hashtable linksRead = new Hashtable();
		
        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			// Returning without calling base keeps the text box editor from ever opening, so cells
			// cannot be edited.
			return;
		}
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
		 
			object value = this.GetColumnValueAtRow(source, rowNum);            
			// The cast throws if column 0 of the row is not a DateTime, for example DBNull.
			DateTime dt  = (DateTime)this.DataGridTableStyle.DataGrid[rowNum,0];

			g.FillRectangle(backBrush, bounds);

			Font myFont = new Font(this.DataGridTableStyle.DataGrid.Font.Name, this.DataGridTableStyle.DataGrid.Font.Size, FontStyle.Underline);
            SizeF myStringSize = new SizeF();
			myStringSize = g.MeasureString(Convert.ToString(value), myFont);
							
			float fCapWidth = myFont.Size;
			float fCapHeightHalf = fCapWidth/2;
			// This is the vertical midpoint of the cell: Top 20 and Bottom 40 give 30.
			int iCellHeightHalf = (bounds.Bottom - bounds.Top)/2 + bounds.Top;
			int iCellWidthHalf = (bounds.Right - bounds.Left)/2 + bounds.Left;
			
			float fStringWidthHalf = myStringSize.Width/2;
            
            //Let's colour link differently when it has already been read/viewed.
            SolidBrush linkTextBrush = null;
            string viewedTransfer = null;

            try 
            {
                // This key must match, character for character, the IDs passed to setFaxLinkRead.
                viewedTransfer = linksRead[dt.ToLongDateString() + " " + dt.ToLongTimeString()] as string;
            }
            catch (Exception)
            {
            }
			if(viewedTransfer != null && viewedTransfer == "faxRead")
			    linkTextBrush = new SolidBrush(Color.Gray);
            else
			    linkTextBrush = new SolidBrush(Color.Blue);

			// Centring example: Left 0, Right 100 and a measured width of 40 give x = 50 - 20 =
			// 30. The y offset uses half the font size in place of half the text height.
			g.DrawString(Convert.ToString(value), myFont, linkTextBrush, iCellWidthHalf - fStringWidthHalf, iCellHeightHalf - fCapHeightHalf);              

			linkTextBrush.Dispose();
		}

		public void addFaxLink(string ID, string text)
		{
			links[ID] = text;
		}

        public void setFaxLinkRead(string ID)
        {
            // Paint then draws this row gray, but only if ID uses the same date-time format as the
            // lookup.
            linksRead[ID] = "faxRead";
        }
		public string getFaxLink( string ID)
		{
			// An unknown ID returns an empty string rather than null.
			if( links[ID] != null)
				return (string)links[ID];
			else 
				return string.Empty;
		}

	}
}

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using Com.HP.App.HPTools.HPDebug;

namespace Com.HP.App.HPAppTools
{
	/// <summary>
	/// Prints a ListView into one PrintPage callback. A new instance is built per page: rowCount is
	/// the first item to print, and after a false return it holds the item where printing stopped,
	/// so it can seed the next page.
	/// </summary>
	public class ListViewPrinter
	{
		PrintDocument _thePrintDocument=null;
		int _rowCount=0;
		string _listViewName=null;
		ListView _currentListView=null;
		string _headerText=null;
		int _CurrentPrinterYLocation=0;
		int _PageWidth=0;
		int _PageHeight=0;
		int _TopMargin=0;
		int _BottomMargin=50;
		int _PrintableHeight=0;
		int _rowHeight=0;
		PrintPageEventArgs _eventArgs=null;
		int _printColumnCount=0;


		
		/// <summary>
		/// Reads Items[0], so the list must hold at least one item or this throws
		/// ArgumentOutOfRangeException. Page size comes from the printer's default page settings,
		/// not from e.
		/// </summary>
		public ListViewPrinter(ListView listView, PrintDocument aPrintDocument, int rowCount, string headerText, PrintPageEventArgs e, int TopLocation)
		{
			_thePrintDocument	=	aPrintDocument;
			_currentListView	=	listView;
			_rowCount			=   rowCount;
			_headerText			=	headerText;
			_eventArgs			=	e;
			_TopMargin			=	TopLocation;
			_PageWidth			=	(_thePrintDocument.PrinterSettings.DefaultPageSettings.Bounds.Width);
			_PageHeight			=	(_thePrintDocument.PrinterSettings.DefaultPageSettings.Bounds.Height);
			_BottomMargin		=	50;
			// Page height 1100 with top 200 and bottom 50 leaves 1100 - 200 - 50 = 850 units for
			// the header and rows.
			_PrintableHeight    =	_PageHeight-_TopMargin-_BottomMargin;
			_rowHeight			=	(int)(_currentListView.Items[0].Font.GetHeight(_eventArgs.Graphics));
			_listViewName		=  _currentListView.Name;

		}
		public string listViewName
		{
			get
			{
				return _listViewName;
			}
			set
			{
				_listViewName=value;
			}
		}
		public int rowCount
		{
			get
			{
				return _rowCount;
			}
			set
			{
				_rowCount=value;
			}
		}
		public int printColumnCount
		{
			get
			{
				return _printColumnCount;
			}
			set
			{
				_printColumnCount=value;
			}
		}
		public int currentPrinterLineLocation
		{
			get
			{
				return _CurrentPrinterYLocation;
			}
			set
			{
				_CurrentPrinterYLocation=value;
			}
		}

		/// <summary>
		/// True only when the header and every remaining row fit on this page. Any exception is
		/// logged without a dialog and reported as false.
		/// </summary>
		public bool DrawListView()
		{
			bool bRet=false;
			try
			{
				bRet=DrawListViewHeader();
				if(bRet==true)
				{
					bRet=DrawListViewRows();
				}
			}
			catch(Exception e)
			{
				ErrorLog.WriteEvent(Com.HP.App.AppConstants.IAssembly_Errors.HPAppTools_ErrorVer,
					IHPAppTools_ErrorConstants.ListView_Error,
					"ListViewPrinter error: {0}",
					new object[] {e.Message});
			}
			return bRet;
		}
		
		/* It returns false if the header printing does not fit at the bottom of current printable page
		 * */
		
		private bool DrawListViewHeader()
		{
			try
			{
				// Every page restarts at the top margin, so each page repeats the header band
				// above its rows.
				_CurrentPrinterYLocation=_TopMargin;
				//if the header row can not fit in the current printer line
				//indicates that it should go to a new page
				if(_CurrentPrinterYLocation+_rowHeight>_TopMargin+_PrintableHeight)
				{
					// The cursor was just reset to the top margin, so this branch is taken only
					// when one row is taller than the whole printable height.
					DebugOutput.WriteLine("ListViewPrinter.DrawListViewHeader(): ListView header will not fit on this page, returning false to print next page.",3);
					_eventArgs.HasMorePages=true;
					return false;
				}

				// The band is 10 units taller than a row; the cursor moves down by the same amount
				// so the first row starts below it.
				Rectangle rect=new Rectangle(0,_CurrentPrinterYLocation,_PageWidth,_rowHeight+10);
				SolidBrush brushShape=new SolidBrush(Color.Gray);
				_eventArgs.Graphics.FillRectangle(brushShape,rect);
				Brush brushText=new SolidBrush(Color.White);
				_CurrentPrinterYLocation=_CurrentPrinterYLocation+_rowHeight+10;

				using(Font headerFont=new Font("Arial",12f,FontStyle.Bold))
				{
					StringFormat strFormat=new StringFormat();
					strFormat.LineAlignment=StringAlignment.Center;
					_eventArgs.Graphics.DrawString(_headerText,headerFont,brushText,rect,strFormat);
				}

				return true;
			}
			catch(Exception e)
			{
				ErrorLog.WriteEvent(Com.HP.App.AppConstants.IAssembly_Errors.HPAppTools_ErrorVer,
					IHPAppTools_ErrorConstants.ListView_Row_Error,
					"ListViewPrinter error: {0}",
					new object[] {e.Message});
				return false;
			}
		}

		/*======================================================
		 * Return true if all the list view rows are printed within current printer 
		 * page; Return false if, at the bottom of current printer page, there
		 * are rows left to be printed, and those printing information will be handled
		 * in the next page's printing
		 * =====================================================*/
	
		private bool DrawListViewRows() 
		{
			int xLocation=0;
			Font itemFont=new Font("Arial",10f,FontStyle.Regular);
			//Iterate over the listView to print out one item (row) at a time;
			for (int i = _rowCount; i <_currentListView.Items.Count; i++) 
			{
				// Each row restarts at the ListView's X within its parent, not at the page edge.
				xLocation=_currentListView.Bounds.X;
				//if the current row can not fit in the current printer line
				//indicates that it should go to a new page
				if(_CurrentPrinterYLocation+_rowHeight>_TopMargin+_PrintableHeight)
				{
					DebugOutput.WriteLine("ListViewPrinter.DrawListViewRows(): in the middle of printing rows, returning false to print next page.",3);
					_eventArgs.HasMorePages=true;
					// Remember the first unprinted item so the next page resumes there instead of
					// at the start.
					_rowCount=i;//where does the printing stop?
					return false;
				}
				//Iterate over items in the row (row is a list of subitems) and print them one subitem at a time;
				for(int j=0;j<_currentListView.Items[i].SubItems.Count;j++)
				{
					//printColumnCount=0 means to print all bcz we didn't specify a specific 
					//amount of column to print
					if(_printColumnCount==0 || j<_printColumnCount)
					{
						// The 3-unit inset keeps text off the column edge; advancing by the
						// on-screen column width keeps printed columns lined up with the screen.
						_eventArgs.Graphics.DrawString(_currentListView.Items[i].SubItems[j].Text,itemFont,Brushes.Black,xLocation+3,_CurrentPrinterYLocation,new StringFormat());
						xLocation+=_currentListView.Columns[j].Width;
				
					}
				}
				// Rows advance by the first item's font height measured in the constructor.
				_CurrentPrinterYLocation=_CurrentPrinterYLocation+_rowHeight;
			}
			DebugOutput.WriteLine("ListViewPrinter.DrawListViewRows(): finished printing, returning true",3);
			return true;
		}
	}
}

/*
 * Splits a tall control into viewport-sized tiles stacked in one column, each with a 1-based Row
 * and Column and the pixel Offset of its top-left corner.
 */
using System.Drawing;
using System.Collections; 

namespace Com.HP.App.HPAppTools
{
	public class TileFactory
	{
		public static ArrayList CreateTiles(Size controlSize, Size viewportSize) 
		{
			ArrayList tiles = new ArrayList();

			int columnsNeeded = controlSize.Width/viewportSize.Width;
			
			// One row more than whole viewports fit: height 1000, viewport 300 gives 1000/300+1 =
			// 4 rows, with offsets y 0, 300, 600, 900.
			int rowsNeeded = controlSize.Height/viewportSize.Height+1;

			Tile t;
			for (int row = 1; row <= rowsNeeded; row++)
			{
				//create each tile
				t = new Tile();
				t.Row = row;
				int column = 1;
				t.Column = column;
				t.Offset = new Point((column-1)*viewportSize.Width,(row-1)*viewportSize.Height);
				tiles.Add(t);
			}



			return tiles;
		}
	}
	public class Tile
	{
		public Tile()
		{
		}
		Point _point;
		public Point Offset
		{
			get
			{
				return _point;
			}
			set
			{
				_point =value;
			}
		}
		int _row;
		public int Row
		{
		  get
		  {
			  return _row;
		  }
		  set
		  {
			  _row=value;
		  }
		}
		int _column;
		public int Column
		{
		  get
		  {
			  return _column;
		  }
		  set
		  {
			  _column=value;
		  }
		}

	}
}

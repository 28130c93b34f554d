using System;
using System.Drawing;
using System.Windows.Forms;

namespace BeldaFen
{
	public class ControlUtilities
	{

		/// <summary>
		/// Automatically resize the drop-down portion of a combobox so it is as wide as the widest entry in the drop-down list.
		/// </summary>
		public static void comboBox_Resize_DropDown(Object sender, EventArgs e)
		{
			// Only resize if necessary.
			ComboBox comboBox = (ComboBox)sender;

			// The Graphics object is used for text measurement only and is disposed after the
			// loop.
			Graphics g = comboBox.CreateGraphics();
			Font f = comboBox.Font;
			// calculate whether or not the scrolling parameter is in play, depending on the number of
			// items in the drop-down and the "MaxDropDownItems" property, if its "in play" then we
			// will include its width in our calculations below.
			int scrollBarSize = comboBox.Items.Count > comboBox.MaxDropDownItems ?
				SystemInformation.VerticalScrollBarWidth : 0;
			int maxWidth = 0;
			int tempWidth = 0;
			string s;
			foreach (object obj in ((ComboBox)sender).Items)
			{
				s = obj.ToString();
				// Width is truncated to int, which may lose under a pixel; the 5 added below
				// covers this.
				tempWidth = (int)g.MeasureString(s, f).Width + scrollBarSize;
				if (maxWidth < tempWidth)
				{
					maxWidth = tempWidth;
				}
			}
			g.Dispose();

			maxWidth += 5;
			// The drop-down only grows; a narrower list never shrinks a width set earlier.
			if (maxWidth > comboBox.DropDownWidth)
			{
				comboBox.DropDownWidth = maxWidth;
			}
		}
	}
}

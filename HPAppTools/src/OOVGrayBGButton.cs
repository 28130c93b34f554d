/*
 * A flat button that paints itself from four images in imageList, stretched to the client area,
 * with its text centred on top. _isDisabled tracks the enabled state and is flipped on each
 * EnabledChanged. Clicks are swallowed while it is set. Mouse enter/leave and focus changes
 * repaint the button, and hovering switches the cursor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Com.HP.App.HPAppTools
{
	public class OOVGrayBGButton : System.Windows.Forms.Button
	{
		private System.Windows.Forms.ImageList imageList;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Starts false to match Enabled being true, and is inverted on every OnEnabledChanged
		/// rather than read from Enabled.
		/// </summary>
		private bool _isDisabled;
		private bool _mouseHover = false;

		public OOVGrayBGButton():base()
		{

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
	
			// Set double buffering
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

			_isDisabled = false;
			
			this.Enabled = true;
		}

		protected override void OnPaint(PaintEventArgs e)
		{   
			// Image order is 0 normal, 1 disabled, 2 focused without hover, 3 hover. Disabled
			// takes priority over focus and hover.
			Image buttonImage = imageList.Images[0];

			if (_isDisabled) 
			{
				buttonImage = imageList.Images[1];	
			}
			else if (this.Focused && !_mouseHover ) 
			{
				buttonImage = imageList.Images[2];
			} 
			else if (_mouseHover) 
			{
				buttonImage = imageList.Images[3];	
			}

			int Width = this.ClientRectangle.Width;
			int Height = this.ClientRectangle.Height;

			// The chosen image is stretched to the full client size.
			e.Graphics.DrawImage(buttonImage, 0, 0,Width,Height);

			StringFormat format = new StringFormat();
			format.Trimming = StringTrimming.EllipsisCharacter;
			format.FormatFlags = StringFormatFlags.NoWrap |
					StringFormatFlags.LineLimit;
			format.HotkeyPrefix = 
				System.Drawing.Text.HotkeyPrefix.Show;

			String ButtonText = this.Text;
			Font ButtonFont = this.Font;
			SolidBrush TextBrush;
			 
			if (_isDisabled) 
			{
				// Disabled text is drawn in a near-white gray.
				TextBrush = 
					new SolidBrush(Color.FromArgb(235,235,235));
			} else {
				TextBrush = 
					new SolidBrush(this.ForeColor);
			}

			// Measuring with the client width as limit keeps the width within the button. Example:
			// a 86x21 client and 40x18 text give x = 43 - 20 = 23 and y = 10 - 9 = 1.
			SizeF  MeasuredText = e.Graphics.MeasureString(ButtonText, ButtonFont, Width, format);

			float midX = MeasuredText.Width / 2;
			int   bMidX = Width / 2;
			float xPos = bMidX - midX;

			float midY = MeasuredText.Height / 2;
			int   bMidY = Height / 2;
			float yPos = bMidY - midY;

			e.Graphics.DrawString(ButtonText, ButtonFont, 
					TextBrush, xPos,yPos, format); 

		}

		protected override void OnClick(System.EventArgs e) 
		{
			if (!_isDisabled) 
			{ 
				// Base is called only when enabled, so Click handlers do not fire while disabled.
				base.OnClick(e);
			}
		}

		protected override void OnEnabledChanged(System.EventArgs e)
		{
			// Toggles rather than copies Enabled, then repaints so the disabled image and text
			// colour switch.
			_isDisabled = !_isDisabled;
			this.Invalidate();
			base.OnEnabledChanged(e);
		}
	
		protected override void OnMouseEnter(System.EventArgs e)
		{
			_mouseHover = true;
			if (_isDisabled) 
			{
				// The "no" cursor signals a disabled button; the hand cursor shows otherwise.
				this.Cursor = Cursors.No;
			}
			else 
			{
				this.Cursor = Cursors.Hand;
			}
			this.Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(System.EventArgs e)
		{
			_mouseHover = false;
			// Repainting drops the hover image.
			this.Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnGotFocus(System.EventArgs e)
		{
			this.Invalidate();
			base.OnGotFocus(e);
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OOVGrayBGButton));
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList.ImageSize = new System.Drawing.Size(86, 21);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// OOVGrayBGButton
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ForeColor = System.Drawing.Color.White;
			this.ImageList = this.imageList;
			this.Size = new System.Drawing.Size(86, 21);
		}
		#endregion

	}
}

using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Com.HP.App.HPAppTools
{
	/// <summary>
	/// Owner-drawn button. imageList must hold at least four images in fixed order: 0 normal, 1
	/// disabled, 2 focused, 3 hover; fewer makes OnPaint throw.
	/// </summary>
	public class OOVButton : Button
	{
		private bool _mouseHover = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.ImageList imageList;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// UserPaint makes OnPaint do all drawing; AllPaintingInWmPaint with DoubleBuffer skips the
		/// separate background erase and draws off-screen, avoiding flicker on hover repaints.
		/// </summary>
		public OOVButton()
		{
			InitializeComponent();

			// set double buffering, refreshing, etc...
			SetStyle( 
				ControlStyles.UserPaint |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer, true );
		}

		/// <summary>
		/// This method is called when it's time to paint the button.
		/// </summary>
		/// <param name="e"></param>
		override protected void OnPaint( PaintEventArgs e )
		{
			Image buttonImage = imageList.Images[0];	// normal

			// enabled?
			if( !this.Enabled )
			{
				buttonImage = imageList.Images[1];		// disabled
			}
			else
			{
				// focused?
				if( this.Focused && !_mouseHover )
				{
					// Hover takes priority: a focused button under the mouse shows the hover
					// image.
					buttonImage = imageList.Images[2];	// focused
				}
				// hovered?
				else if( _mouseHover )
				{
					buttonImage = imageList.Images[3];	// hover
				}
			}

			// get new coordinates
			int width = this.ClientRectangle.Width;
			int height = this.ClientRectangle.Height;

			// draw the button
			e.Graphics.DrawImage( buttonImage, 0, 0, width, height );

			// center the text
			StringFormat stringFormat = new StringFormat();
			stringFormat.Trimming = StringTrimming.EllipsisCharacter;
			stringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit;
			// Show draws the character after & underlined instead of printing the ampersand.
			stringFormat.HotkeyPrefix = HotkeyPrefix.Show;	// allows for text to show underlined

			// get the text coordinates
			string text = this.Text;
			Font font = this.Font;
			Brush brush;
			if (this.Enabled == false)
			{
				// Disabled text uses a fixed near-white grey rather than ForeColor.
				brush = new SolidBrush(Color.FromArgb(235, 235, 235));
			}
			else
			{
				brush = new SolidBrush(this.ForeColor);
			}

			// get the size of the string
			SizeF labelSize = e.Graphics.MeasureString(text, font, width, stringFormat);

			// Width 86 and text measured 40 wide give a start X of 43 - 20 = 23; the measure is
			// capped at the button width, so longer text trims with an ellipsis.
			float deltaX = labelSize.Width / 2;
			int middleX = width / 2;
			float startX = middleX - deltaX;
			float deltaY = labelSize.Height / 2;
			int middleY = height / 2;
			float startY = middleY - deltaY;

			// draw the text
			e.Graphics.DrawString(text, 
				font, 
				brush, 
				startX,			//x-coordinate
				startY,			//y-coordinate
				stringFormat);	//other stuff
		}

		/// <summary>
		/// This method is called when the mouse enters the button area.  Used for hover action.
		/// </summary>
		/// <param name="e"></param>
		override protected void OnMouseEnter( EventArgs e )
		{
			_mouseHover = true;
			// Needed because hover changes which image OnPaint chooses.
			this.Invalidate();	// force repaint
			base.OnMouseEnter (e);
		}
		
		/// <summary>
		/// This method is called when the mouse leaves the button area.  Used for hover action.
		/// </summary>
		/// <param name="e"></param>
		override protected void OnMouseLeave( EventArgs e )
		{
			_mouseHover = false;
			this.Invalidate();	// force repaint
			base.OnMouseLeave (e);
		}

		override protected void OnGotFocus( EventArgs e )
		{
			this.Invalidate();	// force repaint
			base.OnGotFocus (e);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Com.HP.App.HPAppTools.OOVButton));
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList.ImageSize = new System.Drawing.Size(86, 21);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.BackColor = System.Drawing.Color.White;
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ForeColor = System.Drawing.Color.White;
			this.ImageList = this.imageList;
			this.Size = new System.Drawing.Size(86, 21);
		}
		#endregion
	}
}

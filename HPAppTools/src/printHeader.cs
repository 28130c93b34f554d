/*
 * UserControl whose designer layout places a logo, title, timestamp and separator bar; DrawHeader
 * does not render the control itself but redraws each piece onto a supplied Graphics, such as a
 * print page, at the child controls' positions and sizes. The headerName constructor fills the
 * labels and enables the separator, while the parameterless one leaves the labels empty and the
 * separator off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Com.HP.App.HPAppTools
{
	public class PrintHeader	: System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblDateTime;
		private System.Windows.Forms.Panel pnlSeparator;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.Label lblTitle;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Only the headerName constructor sets this, so DrawHeader skips the separator line
		/// otherwise.
		/// </summary>
		private bool _drawSeparator;

		public PrintHeader()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		public PrintHeader(string headerName) : this()
		{
			lblTitle.Text = headerName;
			// The time is taken once here, so the header shows when it was constructed, not when
			// it is drawn.
			lblDateTime.Text = "printed at "+DateTime.Now.ToString();
			_drawSeparator = true;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Com.HP.App.HPAppTools.PrintHeader));
			
			this.pnlSeparator = new System.Windows.Forms.Panel();
			this.lblDateTime = new System.Windows.Forms.Label();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// pnlSeparator
			// 
			this.pnlSeparator.BackColor = System.Drawing.Color.Black;
			this.pnlSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSeparator.Location = new System.Drawing.Point(0, 64);
			this.pnlSeparator.Name = "pnlSeparator";
			this.pnlSeparator.Size = new System.Drawing.Size(792, 2);
			this.pnlSeparator.TabIndex = 69;
			// 
			// lblDateTime
			// 
			this.lblDateTime.Location = new System.Drawing.Point(488, 40);
			this.lblDateTime.Name = "lblDateTime";
			this.lblDateTime.Size = new System.Drawing.Size(304, 24);
			this.lblDateTime.TabIndex = 70;
			// 
			// pictureBox
			// 
			this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
			this.pictureBox.Location = new System.Drawing.Point(-8, 0);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(96, 64);
			this.pictureBox.TabIndex = 71;
			this.pictureBox.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Arial", 14.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(96, 32);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(304, 24);
			this.lblTitle.TabIndex = 72;
			// 
			// PrintHeader
			// 
			this.BackColor = System.Drawing.SystemColors.Window;

			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.pnlSeparator);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.lblDateTime);
			this.Name = "PrintHeader";
			this.Size = new System.Drawing.Size(800, 72);
			this.ResumeLayout(false);
		}
		#endregion
		public void DrawHeader(Graphics g)
		{
		
			StringFormat strFormat=new StringFormat();
			strFormat.Trimming=StringTrimming.EllipsisCharacter;
			strFormat.FormatFlags=StringFormatFlags.LineLimit|StringFormatFlags.NoWrap;
			
			// Locations are in this control's client space and go straight into g, so the logo
			// lands at (-8, 0) of g unless the caller has translated it.
			int x=pictureBox.Location.X;
			int y=pictureBox.Location.Y;
			int width=pictureBox.Size.Width;
			int height=pictureBox.Size.Height;

			g.DrawImage(pictureBox.Image,x,y,width,height);

			string title=lblTitle.Text;
			Font titleFont=lblTitle.Font;
			SolidBrush titleBrush=new SolidBrush(lblTitle.ForeColor);
			int theTitleXLocationX=lblTitle.Location.X;
			int theTitleYLocationY=lblTitle.Location.Y;

			g.DrawString(title,titleFont,titleBrush,theTitleXLocationX,theTitleYLocationY,strFormat);

			string printDateTime=lblDateTime.Text;
			Font printDateTimeFont=lblDateTime.Font;
			SolidBrush printDateTimeBrush =new SolidBrush(lblDateTime.ForeColor);
			try
			{
				int theDateTimeXLocationX=lblDateTime.Location.X;
				int theDateTimeYLocationY=lblDateTime.Location.Y;

				g.DrawString(printDateTime,printDateTimeFont,printDateTimeBrush,theDateTimeXLocationX,theDateTimeYLocationY,strFormat);
			}
			finally
			{
				if(printDateTimeBrush!=null)
				{
					printDateTimeBrush.Dispose();
				}
			}

			if(_drawSeparator==true)
			{
				SolidBrush pen=new SolidBrush(pnlSeparator.ForeColor);
				// Pen width is the panel's height, 2, and its color is the panel's ForeColor; with
				// the designer values the line runs from (0, 64) to (792, 64).
				Pen objPen=new Pen(pen,pnlSeparator.Size.Height);
				{
					int pnlSeparatorXLocationX=pnlSeparator.Location.X;
					int pnlSeparatorXLocationY=pnlSeparator.Location.Y;
					int pnlSeparatorXLocationX2=pnlSeparatorXLocationX+pnlSeparator.Size.Width;
					int pnlSeparatorXLocationY2=pnlSeparatorXLocationY;
					g.DrawLine(objPen,pnlSeparatorXLocationX,pnlSeparatorXLocationY,pnlSeparatorXLocationX2,pnlSeparatorXLocationY2);
				}
			}
		}
	}
}

/*
 * Draws a supply level gauge: a bordered panel holds a colored label whose width is the level's
 * share of 100, plus a status text label. SetNormal sizes the bar from the panel's width. The
 * SetSliver overloads size it from the whole control's width and show "!" or given text.
 * SetUnknown hides the bar and shows "?" or given text. Levels are clamped to 0..100 before
 * scaling, and for Arabic and Hebrew cultures the bar fills from the right.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BeldaFen
{
	public class SuppliesGasGageControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Full scale for percent levels; widths are computed as width * level / GasGage_MAX.
        /// </summary>
        private const int GasGage_MAX = 100;

        #region Private Windows Object Instance Fields ******************************************

        #region Private Non-static Windows Objects (Controls and Containers)

        private System.ComponentModel.Container components = null;

        #endregion Private Non-static Windows Objects (Controls and Containers)

        #region Protected and Public Non-static Windows Objects (Controls and Containers)

        public System.Windows.Forms.Panel panel_cartridgeLevel;
        private System.Windows.Forms.Label label_statusText;
        public System.Windows.Forms.Label label_cartridgeLevelIndicator;

        #endregion Protected and Public Non-static Windows Objects (Controls and Containers)

        #endregion Private Windows Object Instance Fields ***************************************

		#region destructor and dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
				
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows object declaration and initialization

		/// <summary>
		/// Designer generated code to initialize the control layout and settings.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuppliesGasGageControl));
            this.panel_cartridgeLevel = new System.Windows.Forms.Panel();
			this.label_cartridgeLevelIndicator = new System.Windows.Forms.Label();
			this.label_statusText = new System.Windows.Forms.Label();
			this.panel_cartridgeLevel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel_cartridgeLevel
			// 
			this.panel_cartridgeLevel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel_cartridgeLevel.Controls.Add(this.label_cartridgeLevelIndicator);
			this.panel_cartridgeLevel.Controls.Add(this.label_statusText);
			resources.ApplyResources(this.panel_cartridgeLevel, "panel_cartridgeLevel");
			this.panel_cartridgeLevel.Name = "panel_cartridgeLevel";
			// 
			// label_cartridgeLevelIndicator
			// 
			this.label_cartridgeLevelIndicator.AccessibleRole = System.Windows.Forms.AccessibleRole.Graphic;
			resources.ApplyResources(this.label_cartridgeLevelIndicator, "label_cartridgeLevelIndicator");
			this.label_cartridgeLevelIndicator.BackColor = System.Drawing.Color.Black;
			this.label_cartridgeLevelIndicator.ForeColor = System.Drawing.Color.Black;
			this.label_cartridgeLevelIndicator.Name = "label_cartridgeLevelIndicator";
			// 
			// label_statusText
			// 
			this.label_statusText.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label_statusText, "label_statusText");
			this.label_statusText.Name = "label_statusText";
			// 
			// SuppliesGasGageControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.panel_cartridgeLevel);
			this.MaximumSize = new System.Drawing.Size(500, 16);
			this.Name = "SuppliesGasGageControl";
			this.panel_cartridgeLevel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region constructors and public helpers

		/// <summary>
		/// Constructor for the SuppliesGasGageControl to initialize the control layout and settings.
		/// </summary>
		public SuppliesGasGageControl()
		{
			InitializeComponent();
            // Called after InitializeComponent because it changes controls created there.
            SetRightToLeft();
        }

        public void SetNormal(Color gasGageColor, int percentLevel)
        {
            label_statusText.Text = "";
            label_cartridgeLevelIndicator.BackColor = gasGageColor;
            int level;
            if (percentLevel > GasGage_MAX)
                level = GasGage_MAX;
            else if (percentLevel < 0)
                level = 0;
            else
                level = percentLevel;

            // Multiplying before dividing keeps integer precision: panel width 200 and level 35
            // give 7000 / 100 = 70 pixels, whereas level / 100 first would give 0 for any level
            // below 100.
            label_cartridgeLevelIndicator.Width = (panel_cartridgeLevel.Width * level) /GasGage_MAX;
        }

		public void SetUnknown()
		{
			label_statusText.Text = "?";
			// A zero width with a transparent color hides the bar while keeping its height.
			label_cartridgeLevelIndicator.BackColor = Color.Transparent;
			Size size = new Size();
			size.Height = label_cartridgeLevelIndicator.Height;
			size.Width = 0;
			label_cartridgeLevelIndicator.Size = size;
		}

        public void SetUnknown(string statusText)
		{
			label_statusText.Text = statusText;
			label_cartridgeLevelIndicator.BackColor = Color.Transparent;
			Size size = new Size();
			size.Height = label_cartridgeLevelIndicator.Height;
			size.Width = 0;
			label_cartridgeLevelIndicator.Size = size;
		} 

		public void SetSliver(Color gasGageColor)
		{            // not detected etc.
			// A fixed 1 percent shows a sliver: on a control 250 wide that is 2 pixels, and under
			// 100 wide it rounds down to 0.
			int level = 1;
			label_statusText.Text = "!";
			label_cartridgeLevelIndicator.BackColor = gasGageColor;
			Size size = new Size();
			size.Height = label_cartridgeLevelIndicator.Height;
			size.Width = this.Size.Width * level / GasGage_MAX;
			label_cartridgeLevelIndicator.Size = size;
		}

		public void SetSliver(Color gasGageColor, int percentLevel)
		{           // very low but some toner left
			label_statusText.Text = "!";
			label_cartridgeLevelIndicator.BackColor = gasGageColor;
			int level;
			if (percentLevel > GasGage_MAX)
				level = GasGage_MAX;
			else if (percentLevel < 0)
				level = 0;
			else
				level = percentLevel;

			Size size = new Size();
			size.Height = label_cartridgeLevelIndicator.Height;
			// Scales against the control's own width, unlike SetNormal, which uses the panel's
			// width.
			size.Width = this.Size.Width * level / GasGage_MAX;
			label_cartridgeLevelIndicator.Size = size;
		}

        public void SetSliver(Color gasGageColor, int percentLevel, String statusText)
        {           // very low but some toner left
            // Same as the two-argument overload, but with caller-supplied status text instead of
            // "!".
            label_statusText.Text = statusText;
            label_cartridgeLevelIndicator.BackColor = gasGageColor;
            int level;
            if (percentLevel > GasGage_MAX)
                level = GasGage_MAX;
            else if (percentLevel < 0)
                level = 0;
            else
                level = percentLevel;

            Size size = new Size();
            size.Height = label_cartridgeLevelIndicator.Height;
            size.Width = this.Size.Width * level / GasGage_MAX;
            label_cartridgeLevelIndicator.Size = size;
        }
		#endregion

		private void SetRightToLeft()
		{
			string language = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
			if ((language.ToLower()).Equals("ar") || (language.ToLower()).Equals("he"))
			{
                panel_cartridgeLevel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                // Docking right keeps the bar against the right edge, so it grows leftward as its
                // width is set.
                label_cartridgeLevelIndicator.Dock = DockStyle.Right;
			}
		}
	}
}

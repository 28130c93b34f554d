namespace Com.HP.App.HPAppTools
{
	partial class DfAPleaseWait
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DfAPleaseWait));
            this.lblPleaseWait = new System.Windows.Forms.Label();
            this.picProgress = new System.Windows.Forms.PictureBox();
            this.tblMaiPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pnlBorder = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
            this.tblMaiPanel.SuspendLayout();
            this.pnlBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPleaseWait
            // 
            resources.ApplyResources(this.lblPleaseWait, "lblPleaseWait");
            this.lblPleaseWait.ForeColor = System.Drawing.Color.Black;
            this.lblPleaseWait.Name = "lblPleaseWait";
            // 
            // picProgress
            // 
            resources.ApplyResources(this.picProgress, "picProgress");
            this.picProgress.Image = global::HPAppTools.Properties.Resources.PleaseWaitImage;
            this.picProgress.Name = "picProgress";
            this.picProgress.TabStop = false;
            // 
            // tblMaiPanel
            // 
            resources.ApplyResources(this.tblMaiPanel, "tblMaiPanel");
            this.tblMaiPanel.Controls.Add(this.lblPleaseWait, 0, 0);
            this.tblMaiPanel.Controls.Add(this.picProgress, 0, 1);
            this.tblMaiPanel.Name = "tblMaiPanel";
            // 
            // pnlBorder
            // 
            resources.ApplyResources(this.pnlBorder, "pnlBorder");
            this.pnlBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBorder.Controls.Add(this.tblMaiPanel);
            this.pnlBorder.Name = "pnlBorder";
            // 
            // DfAPleaseWait
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.pnlBorder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DfAPleaseWait";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).EndInit();
            this.tblMaiPanel.ResumeLayout(false);
            this.tblMaiPanel.PerformLayout();
            this.pnlBorder.ResumeLayout(false);
            this.pnlBorder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		private System.Windows.Forms.Label lblPleaseWait;
        private System.Windows.Forms.PictureBox picProgress;
        private System.Windows.Forms.TableLayoutPanel tblMaiPanel;
        private System.Windows.Forms.Panel pnlBorder;
		#endregion
	}
}

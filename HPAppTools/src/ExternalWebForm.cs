using System.Drawing;
using System.ComponentModel;
using System.Diagnostics; // for "Process"
using System.Resources;	// for generic getting of resources
using System.Web;
using System.Windows.Forms;
using AxSHDocVw;

namespace Com.HP.App.HPAppTools
{
	/// <summary>
	/// Form that holds the IE WebBrowser control
	/// </summary>
	public class ExternalWebForm : System.Windows.Forms.Form
	{
		#region Private Fields
        private AxSHDocVw.AxWebBrowser _axWebBrowser;
		private System.ComponentModel.Container components = null;
		#endregion
			#region Protected Fields
			protected string _targetURL;
			protected string _title;
			/// <summary>
			/// Set only by the constructors and read by Show.
			/// </summary>
			protected bool _useStandardBrowser;
			#endregion

		#region Constructors
		/// <summary>
		/// default constructor, meant for testing
		/// </summary>
		public ExternalWebForm()
      {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
			Text = @"HP Printer Status and Alerts - Browsing the Web";
			_targetURL = "www.printer-maker.example";
			_useStandardBrowser = false;
		}

		/// <summary>
		/// other constructor, for real use
		/// </summary>
		/// <param name="URL"></param>
		/// <param name="pageTitle"></param>
		public ExternalWebForm(string URL, string pageTitle)
      {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();

		Text = pageTitle;
		_targetURL = URL;
		_useStandardBrowser = false;
	  }
		public ExternalWebForm(string URL, string pageTitle, bool useStandardBrowser)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Text = pageTitle;
			_targetURL = URL;
			_useStandardBrowser = useStandardBrowser;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
		    if (disposing && components != null) 
		    {
    			components.Dispose();
    		}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Opens the target URL either in the standard browser or in the
		/// embedded web browser shown by this form.
		/// </summary>
		public new void Show()
		{
			if (_useStandardBrowser)
			{
				// Hands the URL to the desktop's opener (xdg-open; Mono's shell starts none for an
				// address or a document), which opens it with the default handler; a written page's
				// path gets the separators that the opener reads.
				Process.Start("xdg-open", "\"" + _targetURL.Replace('\\', '/') + "\"");
				return;
			}
			else
			{
				// The optional Navigate arguments take null, and one shared reference is passed
				// for all four.
				object tempName = null;
                _axWebBrowser.Navigate(_targetURL, ref tempName, ref tempName, ref tempName, ref tempName);
				base.Show();
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ExternalWebForm));
            this._axWebBrowser = new AxSHDocVw.AxWebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this._axWebBrowser)).BeginInit();
            this.SuspendLayout();
            // 
            // _axWebBrowser
            // 
            this._axWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this._axWebBrowser.Enabled = true;
            this._axWebBrowser.Location = new System.Drawing.Point(0, 0);
            this._axWebBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("_axWebBrowser.OcxState")));
            this._axWebBrowser.Size = new System.Drawing.Size(792, 566);
            this._axWebBrowser.TabIndex = 0;
            // 
            // ExternalWebForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this._axWebBrowser);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExternalWebForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ExternalWebForm";
            ((System.ComponentModel.ISupportInitialize)(this._axWebBrowser)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
	}
}

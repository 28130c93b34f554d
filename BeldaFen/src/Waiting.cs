using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.HP.HPXML;
using Com.HP.HPXML.DD.LEDMObjects;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit.HPDevice;
using System.Threading;

namespace BeldaFen
{
	/// <summary>
	/// Summary description for Waiting.
	/// </summary>
	public class Waiting : System.Windows.Forms.Form
	{
		
		// Declare Members		
		/// Result Members	
		private ClientDevice _theDevice;
		/// <summary>
		/// Holds the object produced by ReadObject, or the object passed in for SetObject to write.
		/// </summary>
		private Object _dynObj;
		private HPXmlDocument _dynXml;
		private String _data;
		private String _pageName;
		private String _error;
		
		private System.Windows.Forms.Panel pnlWhite;
		private System.Windows.Forms.PictureBox pctrWait;
		private System.Windows.Forms.Label lblMessage;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public Waiting()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The workers below close the dialog through its handle, made here so that a worker that
			// ends before the dialog is shown still finds it.
			CreateHandle();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="device"></param>
		/// <param name="elements"></param>
		public Waiting( ClientDevice device, String elements ):this()
		{
			// The label is set before the worker starts, so the message is in place before the
			// form can close.
			lblMessage.Text = "Retrieving information...";
            
			_theDevice	= device;
			_data = elements;

			// The worker starts before the form is shown and closes the form itself when its call
			// returns. Read the results from DynamicObject, DynamicXmlDocument and LastError after
			// the form has closed.
			Thread thr = new Thread( new ThreadStart( SetData ) );
			thr.Start();
		}

        public Waiting(ClientDevice device, String name, String msg)
            : this()
        {
            // Only null gets the default reading message. An empty string is shown as an empty
            // label.
            if (msg != null)
            {
                lblMessage.Text = msg;
            }
            else
            {
                lblMessage.Text = "Retrieving information...";
            }

            _theDevice = device;
            _pageName = name;

            Thread thr = new Thread(new ThreadStart(ReadObject));
            thr.Start();
        }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="device"></param>
		/// <param name="dynObj"></param>
		public Waiting( ClientDevice device, Object dynObj, String msg ):this()
		{
            // Only null gets the default saving message. An empty string is shown as an empty
            // label.
            if (msg != null)
            {
                lblMessage.Text = msg;
            }
            else
            {
                lblMessage.Text = "Saving information...";
            }
			_theDevice	= device;
			// _dynObj is both the input that SetObject writes and the value DynamicObject returns.
			_dynObj = dynObj;

			Thread thr = new Thread( new ThreadStart( SetObject ) );
			thr.Start();
		}

		/// <summary>
		/// Get the reasult dynamic object
		/// </summary>
		public Object DynamicObject
		{
			get
			{
				return _dynObj;
			}
		}
		/// <summary>
		/// Get the resultant dynamic XmlDocument object
		/// </summary>
		public Object DynamicXmlDocument
		{
			get
			{
				return _dynXml;
			}
		}

		/// <summary>
		/// Last error returned by the devices
		/// </summary>
		public String LastError
		{
			get
			{
				return _error;
			}
		}

		/// <summary>
		/// ThreadStarter for retrieiving the object
		/// </summary>
		private void ReadObject()
		{
			// _error is filled through the out parameter. The form closes once the call returns,
			// whether or not the read succeeded.
			_dynObj = AppUtilities.GetDynamicObject( _theDevice, _pageName, -1, out _error );
			Invoke(new MethodInvoker(Close));
		}

		/// <summary>
		/// ThreadStarter for setting the dynamic object
		/// </summary>
		private void SetObject()
		{
			AppUtilities.SetDynamicXMLElements( _theDevice, _dynObj, -1, out _error );
			Invoke(new MethodInvoker(Close));
		}

		/// <summary>
		/// ThreadStarter for retrieiving the object
		/// </summary>
		private void ReadXMLDocument()
		{
			_dynXml = AppUtilities.GetDynamicXML( _theDevice, _pageName, -1, out _error );
			Invoke(new MethodInvoker(Close));
		}

		/// <summary>
		/// ThreadStarter for setting the dynamic object
		/// </summary>
		private void SetXMLDocument()
		{
			AppUtilities.SetDynamicXMLElements( _theDevice, _dynObj, -1, out _error );
			Invoke(new MethodInvoker(Close));
		}

		/// <summary>
		/// Sets the generic data
		/// </summary>
		private void SetData()
		{
			// _data is the elements string from the constructor and is passed through unchanged.
			AppUtilities.SetDynamicElements( _theDevice, _data, -1, out _error );
			Invoke(new MethodInvoker(Close));
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Waiting));
			this.lblMessage = new System.Windows.Forms.Label();
			this.pctrWait = new System.Windows.Forms.PictureBox();
			this.pnlWhite = new System.Windows.Forms.Panel();
			this.pnlWhite.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(17, 31);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(232, 23);
			this.lblMessage.TabIndex = 0;
			// 
			// pctrWait
			// 
			this.pctrWait.Image = ((System.Drawing.Image)(resources.GetObject("pctrWait.Image")));
			this.pctrWait.Location = new System.Drawing.Point(259, 17);
			this.pctrWait.Name = "pctrWait";
			this.pctrWait.Size = new System.Drawing.Size(48, 46);
			this.pctrWait.TabIndex = 1;
			this.pctrWait.TabStop = false;
			// 
			// pnlWhite
			// 
			this.pnlWhite.BackColor = System.Drawing.Color.White;
			this.pnlWhite.Controls.Add(this.pctrWait);
			this.pnlWhite.Controls.Add(this.lblMessage);
			this.pnlWhite.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlWhite.Location = new System.Drawing.Point(5, 10);
			this.pnlWhite.Name = "pnlWhite";
			this.pnlWhite.Size = new System.Drawing.Size(325, 82);
			this.pnlWhite.TabIndex = 2;
			// 
			// Waiting
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.ClientSize = new System.Drawing.Size(335, 102);
			this.ControlBox = false;
			this.Controls.Add(this.pnlWhite);
			this.DockPadding.Bottom = 10;
			this.DockPadding.Left = 5;
			this.DockPadding.Right = 5;
			this.DockPadding.Top = 10;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Waiting";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Waiting";
			this.TopMost = true;
			this.pnlWhite.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

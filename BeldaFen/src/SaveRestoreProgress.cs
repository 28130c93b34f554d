/*
 * Shows a small topmost wait dialog while device settings are saved to or restored from a stream
 * on a thread-pool worker, then closes it or reports errors back on the UI thread. The full
 * constructor picks the job from the SaveRestoreType and queues SaveSettings or RestoreSettings at
 * once, and each worker chooses the LEDM or the other path from the device's dataModelName entry.
 * SaveSettings keeps its last error string for callers in SaveError. RestoreSettings hands a
 * positive restorer result to SetError, which either warns about a bad file or asks for the device
 * password and, on success, reopens the file and queues the restore again. The two-argument
 * constructor only fills in the texts and closes the dialog on a click of the picture; it starts
 * no worker.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Com.HP.App.HPTools.HPDebug;			//DebugOutput
using Com.HP.App.AppConstants;
using Com.HP.App.HPToolkit;					//StringFactory
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.HPXML;
using Com.HP.HPXML.Mapper;

namespace BeldaFen
{
	/// <summary>
	/// SaveRestoreProgress is the dialog that gets displayed when a user elects to save or restore their
	/// device settings.
	/// </summary>
	public class SaveRestoreProgress : System.Windows.Forms.Form 
	{
		private System.Windows.Forms.Panel pnlWhite;
		private System.Windows.Forms.PictureBox pctrWait;
		private System.Windows.Forms.Label lblMessage;
		/// <summary>
		/// These delegates are built once in the default constructor and passed to Invoke, so the
		/// worker threads can run CloseWindow and SetError on the UI thread.
		/// </summary>
		private delegate void CloseWindowCallback();
		private CloseWindowCallback closeWindow;

		// delegate to for error code
		private delegate void SetErrorCallback(int returnValue);
		private SetErrorCallback setError;

		private ClientDevice _theDevice;
		/// <summary>
		/// This is the stream the worker writes or reads. On the retry path SetError replaces it
		/// with a new read-only stream opened from _saveRestoreFileName.
		/// </summary>
		private Stream _saveRestoreStream;
		private string _saveRestoreFileName;
		/// <summary>
		/// Only the two-argument constructor sets this. It makes the Load handler fill in the texts
		/// and lets a click on the picture close the dialog.
		/// </summary>
		private bool _testMode;
		private SaveRestoreType _saveRestoreType;

		public SaveRestoreProgress()
		{
			InitializeComponent();
			// The worker closes the dialog through its handle, made here so that a worker that ends
			// before the dialog is shown still finds it.
			CreateHandle();

			closeWindow = new CloseWindowCallback( CloseWindow );
			setError = new SetErrorCallback( SetError );
		}

		///	<summary>
		///	Constructor.
		///	</summary>
		public SaveRestoreProgress( ClientDevice device, SaveRestoreType type )
			: this()
		{
			_theDevice = device;
			_testMode = true;
			_saveRestoreType = type;
			this.Load += new EventHandler( this.SaveRestore_Load );
			this.pctrWait.Click += new EventHandler( this.Picture_Click );
		}

		///	<summary>
		///	Constructor.
		///	</summary>
		public SaveRestoreProgress( ClientDevice device, Stream saveRestoreStream, string saveRestoreFileName, SaveRestoreType type )
			: this()
		{
			DebugOutput.WriteLine("Start SaveRestoreProgress dialog.  type = " + type, DebugOutput.FLOW_LEVEL);

			_theDevice = device;
			_saveRestoreStream = saveRestoreStream;
			_saveRestoreFileName = saveRestoreFileName;
			// The window title uses the save title for both saving and restoring.
			ViewProcessor viewProcessor = (ViewProcessor) device["ViewProcessor"];
			StringFactory sf = viewProcessor.StringFactory;
			this.Text = sf.GetString("res_save_settings_title");

			if (type == SaveRestoreType.SAVE)
			{
				lblMessage.Text = sf.GetString("res_save_device_settings");
				// The work is queued inside the constructor, so it may start running before the
				// caller shows the dialog.
				WaitCallback waitCallback = new WaitCallback(this.SaveSettings);
				ThreadPool.QueueUserWorkItem(waitCallback);
			}
			else
			{
				lblMessage.Text = sf.GetString("res_restore_device_settings");
				WaitCallback waitCallback = new WaitCallback(this.RestoreSettings);
				ThreadPool.QueueUserWorkItem(waitCallback);
			}
			DebugOutput.WriteLine("End Constructor SaveRestoreProgress().", DebugOutput.FLOW_LEVEL);
		}

		private void SaveRestore_Load(object sender, EventArgs e)
		{
			if (_testMode)
			{
				ViewProcessor viewProcessor = (ViewProcessor) _theDevice["ViewProcessor"];
				StringFactory sf = viewProcessor.StringFactory;
				this.Text = sf.GetString("res_save_settings_title");

				if (_saveRestoreType == SaveRestoreType.SAVE)
				{
					lblMessage.Text = sf.GetString("res_save_device_settings");
				}
				else
				{
					lblMessage.Text = sf.GetString("res_restore_device_settings");
				}
			}
		}

		/// <summary>
		/// Click handler.
		/// </summary>
		private void Picture_Click(object sender, EventArgs e) 
		{
			if (_testMode)
			{
				CloseWindow();
			}
		}

		/// <summary>
		/// SaveSettings runs in a seperate thread while the wait dialog is showing.
		/// </summary>
		/// <param name="obj"></param>
		private void SaveSettings( object obj )
		{
			DebugOutput.WriteLine("SaveRestoreProgress.SaveSettings()", DebugOutput.FLOW_LEVEL);
			_storeSettingsError = null;

			// The name is lowercased before the check, so names such as "LEDM_x" and "ledm_x" both
			// take the LEDM store path. A null name falls back to StoreSettingsToHost.
			string dataModelName = (string) _theDevice["dataModelName"];
			if (dataModelName != null)
			{
				dataModelName = dataModelName.ToLower();
				if (dataModelName.Contains("ledm"))
				{
					StoreLEDMSettingsToHost uploadSettings = new StoreLEDMSettingsToHost(_theDevice);
					uploadSettings.Save(_saveRestoreStream);
					_storeSettingsError = uploadSettings.getLastError();
				}
				else
				{
					StoreSettingsToHost uploadSettings = new StoreSettingsToHost(_theDevice);
					uploadSettings.Save(_saveRestoreStream);
					_storeSettingsError = uploadSettings.getLastError();
				}
			}
			else
			{
				StoreSettingsToHost uploadSettings = new StoreSettingsToHost(_theDevice);
				uploadSettings.Save(_saveRestoreStream);
				_storeSettingsError = uploadSettings.getLastError();
			}
        
			// A non-null error is a code string that must parse as an Int32 for ErrorManager to
			// show and log it.
			if (_storeSettingsError != null)
			{
				ErrorManager.ShowAndLogError(Int32.Parse(_storeSettingsError), _theDevice.ModelName);
			}

			//runs the method CloseWindow in the main thread
			DebugOutput.WriteLine("SaveRestoreProgress.SaveSettings() about to close.", DebugOutput.FLOW_LEVEL);
			// Invoke blocks this worker until CloseWindow has run on the UI thread.
			this.Invoke(closeWindow);
			DebugOutput.WriteLine("SaveRestoreProgress.SaveSettings() done with close.", DebugOutput.FLOW_LEVEL);
		}

		/// <summary>
		/// These match the RestoreTrees results. LedmDeviceSettingsRestorer returns 1 when the file
		/// has no Tree nodes or an exception occurs, and 2 when a device write answers with 401.
		/// </summary>
		private const int CONNECTIVITY_ERROR = 2;
		private const int FILE_ERROR = 1;

		/// <summary>
		/// RestoreSettings runs in a seperate thread while the wait dialog is showing.
		/// </summary>
		/// <param name="obj"></param>
		private void RestoreSettings( object obj )
		{
			int returnValue = 0;
			DebugOutput.WriteLine("SaveRestoreProgress.RestoreSettings()", DebugOutput.FLOW_LEVEL);
			
			string dataModelName = (string) _theDevice["dataModelName"];
			if (dataModelName != null)
			{
				dataModelName = dataModelName.ToLower();
				if (dataModelName.Contains("ledm"))
				{
					// The LEDM restorer closes the stream it is given before it returns.
					LedmDeviceSettingsRestorer deviceSettingsRestorer = new LedmDeviceSettingsRestorer(_theDevice, string.Empty);
					returnValue = deviceSettingsRestorer.RestoreTrees(_saveRestoreStream);
				}
				else
				{
					DeviceSettingsRestorer deviceSettingsRestorer = new DeviceSettingsRestorer(_theDevice, string.Empty);
					returnValue = deviceSettingsRestorer.RestoreTrees(_saveRestoreStream);
				}
			}
			else
			{
				DeviceSettingsRestorer deviceSettingsRestorer = new DeviceSettingsRestorer(_theDevice, string.Empty);
				returnValue = deviceSettingsRestorer.RestoreTrees(_saveRestoreStream);
			}

			// runs the method CloseWindow()/SetError() in the main thread
			DebugOutput.WriteLine("SaveRestoreProgress.RestoreSettings() about to close.", DebugOutput.FLOW_LEVEL);
			// Any positive result goes to SetError with the value boxed in the parameter array. A
			// result of 0 closes the dialog directly.
			if (returnValue > 0)
			{
				object[] parameters = new object[] {returnValue};
				this.Invoke( setError, parameters );
			}
			else
			{
				this.Invoke( closeWindow );
			}
			DebugOutput.WriteLine("SaveRestoreProgress.RestoreSettings() done with close.", DebugOutput.FLOW_LEVEL);
		}

		/// <summary>
		/// This method is invoked by the thread, when SaveRestore dialog is showing. This method displays the
		/// MessageBox and causes the invocation target to close the form
		/// </summary>
		private void SetError( int returnValue )
		{
			DebugOutput.WriteLine("SaveRestoreProgress.SetError() called", DebugOutput.FLOW_LEVEL);

			// if we are still expected to be showing, then just show the error message
			if (this.InvokeRequired)
			{
				// When called off the UI thread, the call is posted back to the UI thread and this
				// thread waits for it to finish.
				DebugOutput.WriteLine("SaveRestoreProgress.SetError() has to merge threads", DebugOutput.FLOW_LEVEL);
				try
				{
					object[] param = new object[]{returnValue};
					IAsyncResult syncResult = BeginInvoke( new SetErrorCallback( SetError ), new object[] {param} );
					EndInvoke(syncResult);
				}
				catch (Exception e)
				{
					DebugOutput.WriteLine("SaveRestoreProgress.SetError(): Exception occurred: {0}", DebugOutput.ERROR_WARNING_LEVEL, e.Message);
				}
			}
			else
			{
				// The dialog is hidden first so that the message box or password form stands
				// alone. bClose decides whether it is closed at the end. If it stays open, it is
				// shown again only when a retry starts.
				bool bClose = false;
				// cover over the setting dialog
				Hide();


				// For example, a result of 1 shows the bad-file warning and closes the dialog.
				if ( returnValue == FILE_ERROR )
				{
					ViewProcessor viewProcessor = (ViewProcessor) _theDevice["ViewProcessor"];
					string title ="", message="";
					title = viewProcessor.StringFactory.GetString("res_bad_restore_file_title");
					message = viewProcessor.StringFactory.GetString("res_bad_restore_file_msg");
					OOVMessageBox.Show(title, message, OOVMessageBoxButtons.OK, OOVMessageBoxImageType.Warning);
					bClose = true;
				}
				else if( returnValue == CONNECTIVITY_ERROR )
				{
					bool firstTimeThru = false;
					// It is seeded with "401" so that the password loop runs at least once.
					string savedResponseCode = "401";

					XmlObjectManager xom = (XmlObjectManager)_theDevice["XmlObjectManager"];
					// When the device is not connected, nothing further happens here and the
					// dialog stays hidden.
					if (xom.IsDeviceConnected)
					{
						while(savedResponseCode != null && savedResponseCode.Equals("401"))
						{
							PasswordForm passwordForm = new PasswordForm(_theDevice);
							// The form starts filled in with the password the object manager last
							// held.
							passwordForm.Password = xom.Password;
							DialogResult result = passwordForm.ShowDialog();
							if (result == DialogResult.OK)
							{
								// The entered password is written to the device through the
								// password page mapper and is also stored in xom.Password.
								PasswordPageElementMapper passwordMapper = (PasswordPageElementMapper)xom.GetNewSettableUiElementMapper("PasswordPageElementMapper");
								passwordMapper.Password = passwordForm.Password;
								xom.Password = passwordForm.Password;
								passwordMapper.WriteSettings( XmlObjectManager.SetType.SET_RESTORE_WITH_USER_DATA );
								// The response to that write decides the next step. A "401"
								// repeats the prompt after a warning. Null ends the loop and
								// starts a retry. Any other code ends the loop with neither a
								// retry nor a close.
								savedResponseCode = xom.CurrentResponseCode;
							}
							else		// user selected Cancel
							{
								bClose = true;
								break;
							}

							if (savedResponseCode != null && savedResponseCode.Equals("401"))
							{
								ViewProcessor viewProcessor = (ViewProcessor) _theDevice["ViewProcessor"];
								StringFactory sf = viewProcessor.StringFactory;
                                                            OOVMessageBox.Show(sf.GetString("res_HPToolboxFX"), sf.GetString("res_invalid_pw_entry"), OOVMessageBoxButtons.OK, OOVMessageBoxImageType.Warning);
							}
							else if (savedResponseCode == null)
							{
								firstTimeThru = true;
								break;
							}
						}
						if (firstTimeThru)
						{
							// The retry shows the dialog again and reopens the file, because the
							// LEDM restorer closed the earlier stream. It then queues
							// RestoreSettings, which reports back through this same method, so a
							// further 401 prompts again.
							this.Show();
							_saveRestoreStream = new FileStream(_saveRestoreFileName, FileMode.Open, FileAccess.Read);
							WaitCallback waitCallback = new WaitCallback(RestoreSettings);
							ThreadPool.QueueUserWorkItem(waitCallback);
						}
					}
				}

				if (bClose)
				{
                                    Close();
				}
			}
			DebugOutput.WriteLine("Exiting SaveRestoreProgress.SetError()", DebugOutput.FLOW_LEVEL);
		}

		/// <summary>
		/// This method is invoked by the thread when saving or restoring has finished. This method
		/// causes the invocation target to close the form
		/// </summary>
		private void CloseWindow()
		{
			DebugOutput.WriteLine("Entering SaveRestoreProgress.CloseWindow().", DebugOutput.FLOW_LEVEL);
			Close();
			DebugOutput.WriteLine("Exiting SaveRestoreProgress.CloseWindow().", DebugOutput.FLOW_LEVEL);
		}

		#region Component Designer generated code
		string _storeSettingsError = null;
		/// <summary>
		/// This holds the error code string from the last SaveSettings run, or null when the save
		/// reported none. Restore errors are not kept here.
		/// </summary>
		public string SaveError
		{
			get { return _storeSettingsError; }
		}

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

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveRestoreProgress));
			this.lblMessage = new System.Windows.Forms.Label();
			this.pctrWait = new System.Windows.Forms.PictureBox();
			this.pnlWhite = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.pctrWait)).BeginInit();
			this.pnlWhite.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			resources.ApplyResources(this.lblMessage, "lblMessage");
			this.lblMessage.Name = "lblMessage";
			// 
			// pctrWait
			// 
			resources.ApplyResources(this.pctrWait, "pctrWait");
			this.pctrWait.Name = "pctrWait";
			this.pctrWait.TabStop = false;
			// 
			// pnlWhite
			// 
			this.pnlWhite.BackColor = System.Drawing.Color.White;
			this.pnlWhite.Controls.Add(this.pctrWait);
			this.pnlWhite.Controls.Add(this.lblMessage);
			resources.ApplyResources(this.pnlWhite, "pnlWhite");
			this.pnlWhite.Name = "pnlWhite";
			// 
			// SaveRestoreProgress
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.ControlBox = false;
			this.Controls.Add(this.pnlWhite);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SaveRestoreProgress";
			this.ShowInTaskbar = false;
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.pctrWait)).EndInit();
			this.pnlWhite.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
	}
}

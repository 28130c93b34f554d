/*
 * Shows a device's error log as read-only text in a user control, with printing and help. The
 * device-taking constructor, and later RefreshSettings, ask the device's XmlObjectManager whether
 * the device is connected. If it is, they fetch the ErrorLogPageElementMapper and copy its
 * ErrorLogData into the text box. If it is not, the constructor keeps the manager's response code
 * for RetrieveError, while RefreshSettings reports that code right away through ErrorManager.
 * Printing hands mainPanel to the PrintForm as the page body.
 */
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.HPXML;
using Com.HP.HPXML.Mapper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using TMGDevelopment.Windows.Forms;

namespace BeldaFen
{
    public class ErrorLogControl : UserControl, IToolBarItems, IPrintablePage, IRefreshable, INeedsHelp, IPageSwitch, IDeviceError
    {
        private Panel panel_errors;
        private Panel panel2;
        private Label label2;
        private PrintDialog printDialog;
        private PrintForm printForm;		
        private System.ComponentModel.IContainer components;
        private ClientDevice _theDevice;
        /// <summary>
        /// Set only by the device constructor when the device is offline, and null otherwise;
        /// RefreshSettings never changes it, so RetrieveError still returns the code from
        /// construction.
        /// </summary>
        private string _error = null;
        /// <summary>
        /// Stays null until a connected check succeeds; FillForm dereferences it, so FillForm may
        /// only run after it is assigned.
        /// </summary>
        ErrorLogPageElementMapper _errorLogPageElementMapper = null;
        private StringFactory _resourceMgr;
        private Panel mainPanel;
        private Panel pnlBottom;
        private TextBox textBox_ErrorLogData;
        private Panel pnlApplyButton;

        public ErrorLogControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// The chained this() builds the child controls first, so textBox_ErrorLogData exists
        /// before FillForm writes to it.
        /// </summary>
        public ErrorLogControl(ClientDevice device)
            : this()
        {
            _theDevice = device;
            ViewProcessor vp = (ViewProcessor)device["ViewProcessor"];
            _resourceMgr = vp.StringFactory;
            XmlObjectManager _xmlObjMgr = (XmlObjectManager)_theDevice["XmlObjectManager"];
           
           if (_xmlObjMgr.IsDeviceConnected)
           {
                _errorLogPageElementMapper = (ErrorLogPageElementMapper)(_xmlObjMgr.GetUiElementMapper("ErrorLogPageElementMapper"));
                FillForm();
           }
            else
            {
                _error = _xmlObjMgr.CurrentResponseCode;
            }
        }

        #region Private Methods

        private void FillForm()
        {
            DebugOutput.WriteLine("U/I " + this.Name.ToString() + " entered for model " + _theDevice.ModelName + ". PortName = " + _theDevice.PortName, (int)TRACELEVEL.TRACE1);
            StringBuilder result = new StringBuilder();
            // A null or empty log is not shown blank: the localized res_Error_Log_empty text is
            // put in the box instead.
            if ((_errorLogPageElementMapper.ErrorLogData != null) && (!_errorLogPageElementMapper.ErrorLogData.Equals(String.Empty)))
            {
                textBox_ErrorLogData.Text = _errorLogPageElementMapper.ErrorLogData;
                Select();
            }
            else
            {
                DebugOutput.WriteLine("PopulateTextBox(): _errorLogPageElementMapper.ErrorLogData is null", (int)TRACELEVEL.TRACE2);
                textBox_ErrorLogData.Text = _resourceMgr.GetString("res_Error_Log_empty");
            }
        }

        /// <summary>
        /// Returns false after showing and logging the error when the code is non-empty, and true
        /// for null or empty. The code must be numeric, because Int32.Parse throws on other text.
        /// </summary>
        private bool checkForError(string error, string modelName, string successMessage)
        {
            if (error != null && !error.Equals(String.Empty))
            {
                ErrorManager.ShowAndLogError(Int32.Parse(error), modelName);
                return false;
            }
            else
                return true;
        }

        #endregion Private Methods

        #region Public Methods

        public void RefreshSettings()
        {
            XmlObjectManager _xmlObjMgr = (XmlObjectManager)_theDevice["XmlObjectManager"];
            
            if (_xmlObjMgr.IsDeviceConnected)
            {
                _errorLogPageElementMapper = (ErrorLogPageElementMapper)(_xmlObjMgr.GetUiElementMapper("ErrorLogPageElementMapper"));
                FillForm();
            }
            else
            {
                // On a disconnected device the form keeps its old text and only the response code
                // is reported.
                checkForError(_xmlObjMgr.CurrentResponseCode, _theDevice.ModelName, _resourceMgr.GetString("res_Error_Log"));
            }
        }

        public bool SupportsHelp
        {
            get
            {
                ViewProcessor vp = (ViewProcessor)_theDevice["ViewProcessor"];
                // Help counts as supported unless ValueList holds SupportsHelp set to false; a
                // missing key means true.
                if (vp.ValueList.ContainsKey("SupportsHelp") && (bool)(vp.ValueList["SupportsHelp"]) == false)
                    return false;

                return true;
            }
        }

        public void DisplayHelp()
        {
            DocumentationList docList = new DocumentationList(_theDevice);
            string helpFile = docList.GetDocumentFileName();
            string topic = docList.GetTopicLink("PostScript");

            if ((helpFile != null) && (topic != null))
            {
                // A topic of "0042" parses to 42 and is passed on as "42", so a non-numeric topic
                // throws here before any help opens.
                int nTopic = Int32.Parse(topic);
                // The topic goes as text: Mono's ShowHelp with a HelpNavigator shows nothing.
                System.Windows.Forms.Help.ShowHelp(this, helpFile, nTopic.ToString());
            }
        }

        public void PrintPage()
        {
            PrintErrorLogControl();
        }                

        private void PrintErrorLogControl()
        {
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                // StandardPrintController prints without the default print-progress dialog.
                printForm.PrintController = new StandardPrintController();
                PrintHeader header = new PrintHeader(this._resourceMgr.GetString("res_Error_Log"));
                printForm.HeaderContainer = header;
                printForm.PrinterSettings = printDialog.PrinterSettings;
                try
                {
                    // A failure while printing is only written to the debug trace and the user
                    // gets no message.
                    printForm.Print(); 
                }
                catch (Exception e)
                {
                    DebugOutput.WriteLine("ErrorLogControl.PrintErrorLogControl(): {0}", (int)TRACELEVEL.TRACE2, e.Message);
                }
            }
        }

        /// <summary>
        /// Always returns true, so leaving this page is never blocked.
        /// </summary>
        public bool SwitchToNextPage()
        {
            //do not want to invoke PageSwitching events here					
            return true;
        }

        public string RetrieveError()
        {
            return _error;
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorLogControl));
            this.mainPanel = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlApplyButton = new System.Windows.Forms.Panel();
            this.panel_errors = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printForm = new TMGDevelopment.Windows.Forms.PrintForm(this.components);
            textBox_ErrorLogData = new TextBox();
            this.mainPanel.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.panel_errors.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.pnlBottom);
            this.mainPanel.Controls.Add(this.panel_errors);
            this.mainPanel.Controls.Add(this.panel2);
            this.mainPanel.Name = "mainPanel";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.pnlApplyButton);
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Name = "pnlBottom";
            // 
            // pnlApplyButton
            // 
            resources.ApplyResources(this.pnlApplyButton, "pnlApplyButton");
            this.pnlApplyButton.Name = "pnlApplyButton";
            // 
            // panel_errors
            // 
            resources.ApplyResources(this.panel_errors, "panel_errors");
            this.panel_errors.BackColor = System.Drawing.Color.White;
            this.panel_errors.Controls.Add(this.textBox_ErrorLogData);
            this.panel_errors.Controls.Add(this.label2);
            this.panel_errors.Name = "panel_errors";
            // 
            // label2
            // 
            this.label2.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // printDialog
            // 
            this.printDialog.Document = this.printForm;
            // 
            // printForm
            // 
            this.printForm.BodyContainer = this.mainPanel;
            // 
            // textBox_ErrorLogData
            // 
            this.textBox_ErrorLogData.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ErrorLogData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_ErrorLogData, "textBox_ErrorLogData");
            this.textBox_ErrorLogData.Name = "textBox_ErrorLogData";
            this.textBox_ErrorLogData.ReadOnly = true;
            // 
            // ErrorLogControl
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.Controls.Add(this.mainPanel);
            this.Name = "ErrorLogControl";
            resources.ApplyResources(this, "$this");
            this.mainPanel.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.panel_errors.ResumeLayout(false);
            this.panel_errors.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

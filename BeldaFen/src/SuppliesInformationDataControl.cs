/*
 * Shows supply details as caption labels paired with value labels, or a single status message in
 * place of all of them. Caption setters write a label and cache the text in a _loc_ field.
 * Text_Status clears all twelve labels, puts the message in the pages-remaining caption label and
 * sets infoMode false. The next value (Text_dyn_*) setter calls restoreInfoMode, which writes the
 * cached captions back when infoMode is false and then sets it true. Captions must be set before a
 * status message for this restore to bring them back.
 */
using System.Windows.Forms;

namespace BeldaFen
{
    #region SuppliesInformationDataControl
    public class SuppliesInformationDataControl : UserControl
    {
        #region Variables
        // Labels
        // Non changeable text strings
        private string _loc_ApproximatePagesRemaining;
        /// <summary>
        /// Each _loc_ field holds the last text given to its caption setter, so that
        /// restoreInfoMode can rewrite the label after clearText has blanked it.
        /// </summary>
        private string _loc_FirstInstallDate;
        private string _loc_LastUsedDate;
        private string _loc_PagesPrinted;
        private string _loc_SerialNumber;
        private string _loc_SupplyLevel;
        // End labels

        private bool infoMode;
        #endregion 

        #region Constructor
        public SuppliesInformationDataControl()
        {
            InitializeComponent();
            // Setting non changeable strings to empty strings as default
            _loc_ApproximatePagesRemaining = "";
            _loc_FirstInstallDate = "";
            _loc_LastUsedDate = "";
            _loc_PagesPrinted = "";
            _loc_SerialNumber = "";
            _loc_SupplyLevel = "";

            // Setting label text values to empty strings
            this.label_ApproximatePagesRemaining_Status.Text = "";
            this.label_FirstInstallDate.Text = "";
            this.label_LastUsedDate.Text = "";
            this.label_PagesPrinted.Text = "";
            this.label_SerialNumber.Text = "";
            this.label_SupplyLevel.Text = "";

            // Setting dynamic label text values to empty strings
            this.label_dyn_ApproximatePagesRemaining.Text = "";
            this.label_dyn_FirstUsedDate.Text = "";
            this.label_dyn_LastUsedDate.Text = "";
            this.label_dyn_PagesPrinted.Text = "";
            this.label_dyn_SerialNumber.Text = "";
            this.label_dyn_SupplyLevel.Text = "";

            // Starting with infoMode false means the first value setter copies the cached captions
            // into their labels, which does not change them if the captions were already set.
            infoMode = false;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Blanks the Text of every caption and value label; AccessibleName values and the _loc_
        /// caches are left as they were.
        /// </summary>
        private void clearText()
        {
            // Setting label text values to empty strings
            this.label_ApproximatePagesRemaining_Status.Text = "";
            this.label_FirstInstallDate.Text = "";
            this.label_LastUsedDate.Text = "";
            this.label_PagesPrinted.Text = "";
            this.label_SerialNumber.Text = "";
            this.label_SupplyLevel.Text = "";

            // Setting dynamic label text values to empty strings
            this.label_dyn_ApproximatePagesRemaining.Text = "";
            this.label_dyn_FirstUsedDate.Text = "";
            this.label_dyn_LastUsedDate.Text = "";
            this.label_dyn_PagesPrinted.Text = "";
            this.label_dyn_SerialNumber.Text = "";
            this.label_dyn_SupplyLevel.Text = "";
        }

        /// <summary>
        /// Only captions are restored. Value labels blanked by clearText stay empty until each of
        /// their own setters is called again.
        /// </summary>
        private void restoreInfoMode()
        {
            if (!infoMode)
            {
                this.label_ApproximatePagesRemaining_Status.Text = _loc_ApproximatePagesRemaining;
                this.label_FirstInstallDate.Text = _loc_FirstInstallDate;
                this.label_LastUsedDate.Text = _loc_LastUsedDate;
                this.label_PagesPrinted.Text = _loc_PagesPrinted;
                this.label_SerialNumber.Text = _loc_SerialNumber;
                this.label_SupplyLevel.Text = _loc_SupplyLevel;
            }
            infoMode = true;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Clearing comes first so the message is not wiped. Example: Text_Status("X") blanks all
        /// twelve labels, then shows "X" in the shared pages-remaining label.
        /// </summary>
        public string Text_Status
        {
            set
            {
                clearText();
                this.label_ApproximatePagesRemaining_Status.Text = value;
                this.label_ApproximatePagesRemaining_Status.AccessibleName = value;
                infoMode = false;
            }
        }

        /// <summary>
        /// Unlike the other caption setters, this one sets infoMode true. After a status message, a
        /// later value setter will then not restore the other cached captions.
        /// </summary>
        public string Text_ApproximatePagesRemaining
        {
            set {
                this.label_ApproximatePagesRemaining_Status.Text = value;
                this.label_ApproximatePagesRemaining_Status.AccessibleName = value;
                _loc_ApproximatePagesRemaining = value;
                infoMode = true;
            }
        }

        /// <summary>
        /// Caption setters other than pages-remaining leave infoMode alone, so calling one during
        /// status mode shows its caption next to the status message at once.
        /// </summary>
        public string Text_FirstInstallDate { 
            set {
                this.label_FirstInstallDate.Text = value;
                this.label_FirstInstallDate.AccessibleName = value;
                _loc_FirstInstallDate = value;
            }
        }

        public string Text_LastUsedDate { 
            set {
                this.label_LastUsedDate.Text = value;
                this.label_LastUsedDate.AccessibleName = value;
                _loc_LastUsedDate = value;
            }
        }

        public string Text_PagesPrinted { 
            set {
                this.label_PagesPrinted.Text = value;
                this.label_PagesPrinted.AccessibleName = value;
                _loc_PagesPrinted = value;
            }
        }

        public string Text_SerialNumber { 
            set {
                this.label_SerialNumber.Text = value;
                this.label_SerialNumber.AccessibleName = value;
                _loc_SerialNumber = value;
            }
        }

        public string Text_SupplyLevel { 
            set {
                this.label_SupplyLevel.Text = value;
                this.label_SupplyLevel.AccessibleName = value;
                _loc_SupplyLevel = value;
            }
        }

        /// <summary>
        /// The six value setters differ only in their label, and each one ends by calling
        /// restoreInfoMode.
        /// </summary>
        public string Text_dyn_ApproximatePagesRemaining
        {
            set {
                this.label_dyn_ApproximatePagesRemaining.Text = value;
                this.label_dyn_ApproximatePagesRemaining.AccessibleName = value;
                restoreInfoMode();
            }
        }

        public string Text_dyn_FirstUsedDate { 
            set {
                this.label_dyn_FirstUsedDate.Text = value;
                this.label_dyn_FirstUsedDate.AccessibleName = value;
                restoreInfoMode();
            }
        }

        public string Text_dyn_LastUsedDate { 
            set {
                this.label_dyn_LastUsedDate.Text = value;
                this.label_dyn_LastUsedDate.AccessibleName = value;
                restoreInfoMode();
            }
        }

        public string Text_dyn_PagesPrinted { 
            set {
                this.label_dyn_PagesPrinted.Text = value;
                this.label_dyn_PagesPrinted.AccessibleName = value;
                restoreInfoMode();
            }
        }

        public string Text_dyn_SerialNumber { 
            set {
                this.label_dyn_SerialNumber.Text = value;
                this.label_dyn_SerialNumber.AccessibleName = value;
                restoreInfoMode();
            }
        }

        public string Text_dyn_SupplyLevel { 
            set {
                this.label_dyn_SupplyLevel.Text = value;
                this.label_dyn_SupplyLevel.AccessibleName = value;
                restoreInfoMode();
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// InitializeComponent here does not create a container, so the null check in Dispose skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_SuppliesInformationData;
        private System.Windows.Forms.Label label_dyn_LastUsedDate;
        private System.Windows.Forms.Label label_dyn_FirstUsedDate;
        private System.Windows.Forms.Label label_dyn_PagesPrinted;
        private System.Windows.Forms.Label label_dyn_SerialNumber;
        private System.Windows.Forms.Label label_dyn_SupplyLevel;
        private System.Windows.Forms.Label label_dyn_ApproximatePagesRemaining;
        private System.Windows.Forms.Label label_LastUsedDate;
        private System.Windows.Forms.Label label_FirstInstallDate;
        private System.Windows.Forms.Label label_PagesPrinted;
        private System.Windows.Forms.Label label_SerialNumber;
        private System.Windows.Forms.Label label_SupplyLevel;
        private System.Windows.Forms.Label label_ApproximatePagesRemaining_Status;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Label positions, sizes and texts come from the resource file. All twelve labels are
        /// children of one panel, which fills this control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuppliesInformationDataControl));
            this.panel_SuppliesInformationData = new System.Windows.Forms.Panel();
            this.label_dyn_LastUsedDate = new System.Windows.Forms.Label();
            this.label_dyn_FirstUsedDate = new System.Windows.Forms.Label();
            this.label_dyn_PagesPrinted = new System.Windows.Forms.Label();
            this.label_dyn_SerialNumber = new System.Windows.Forms.Label();
            this.label_dyn_SupplyLevel = new System.Windows.Forms.Label();
            this.label_dyn_ApproximatePagesRemaining = new System.Windows.Forms.Label();
            this.label_LastUsedDate = new System.Windows.Forms.Label();
            this.label_FirstInstallDate = new System.Windows.Forms.Label();
            this.label_PagesPrinted = new System.Windows.Forms.Label();
            this.label_SerialNumber = new System.Windows.Forms.Label();
            this.label_SupplyLevel = new System.Windows.Forms.Label();
            this.label_ApproximatePagesRemaining_Status = new System.Windows.Forms.Label();
            this.panel_SuppliesInformationData.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_SuppliesInformationData
            // 
            this.panel_SuppliesInformationData.Controls.Add(this.label_dyn_LastUsedDate);
            this.panel_SuppliesInformationData.Controls.Add(this.label_dyn_FirstUsedDate);
            this.panel_SuppliesInformationData.Controls.Add(this.label_dyn_PagesPrinted);
            this.panel_SuppliesInformationData.Controls.Add(this.label_dyn_SerialNumber);
            this.panel_SuppliesInformationData.Controls.Add(this.label_dyn_SupplyLevel);
            this.panel_SuppliesInformationData.Controls.Add(this.label_dyn_ApproximatePagesRemaining);
            this.panel_SuppliesInformationData.Controls.Add(this.label_LastUsedDate);
            this.panel_SuppliesInformationData.Controls.Add(this.label_FirstInstallDate);
            this.panel_SuppliesInformationData.Controls.Add(this.label_PagesPrinted);
            this.panel_SuppliesInformationData.Controls.Add(this.label_SerialNumber);
            this.panel_SuppliesInformationData.Controls.Add(this.label_SupplyLevel);
            this.panel_SuppliesInformationData.Controls.Add(this.label_ApproximatePagesRemaining_Status);
            resources.ApplyResources(this.panel_SuppliesInformationData, "panel_SuppliesInformationData");
            this.panel_SuppliesInformationData.Name = "panel_SuppliesInformationData";
            // 
            // label_dyn_LastUsedDate
            // 
            this.label_dyn_LastUsedDate.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_dyn_LastUsedDate, "label_dyn_LastUsedDate");
            this.label_dyn_LastUsedDate.Name = "label_dyn_LastUsedDate";
            // 
            // label_dyn_FirstUsedDate
            // 
            this.label_dyn_FirstUsedDate.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_dyn_FirstUsedDate, "label_dyn_FirstUsedDate");
            this.label_dyn_FirstUsedDate.Name = "label_dyn_FirstUsedDate";
            // 
            // label_dyn_PagesPrinted
            // 
            this.label_dyn_PagesPrinted.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_dyn_PagesPrinted, "label_dyn_PagesPrinted");
            this.label_dyn_PagesPrinted.Name = "label_dyn_PagesPrinted";
            // 
            // label_dyn_SerialNumber
            // 
            this.label_dyn_SerialNumber.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_dyn_SerialNumber, "label_dyn_SerialNumber");
            this.label_dyn_SerialNumber.Name = "label_dyn_SerialNumber";
            // 
            // label_dyn_SupplyLevel
            // 
            this.label_dyn_SupplyLevel.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_dyn_SupplyLevel, "label_dyn_SupplyLevel");
            this.label_dyn_SupplyLevel.Name = "label_dyn_SupplyLevel";
            // 
            // label_dyn_ApproximatePagesRemaining
            // 
            this.label_dyn_ApproximatePagesRemaining.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_dyn_ApproximatePagesRemaining, "label_dyn_ApproximatePagesRemaining");
            this.label_dyn_ApproximatePagesRemaining.Name = "label_dyn_ApproximatePagesRemaining";
            // 
            // label_LastUsedDate
            // 
            this.label_LastUsedDate.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_LastUsedDate, "label_LastUsedDate");
            this.label_LastUsedDate.Name = "label_LastUsedDate";
            // 
            // label_FirstInstallDate
            // 
            this.label_FirstInstallDate.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_FirstInstallDate, "label_FirstInstallDate");
            this.label_FirstInstallDate.Name = "label_FirstInstallDate";
            // 
            // label_PagesPrinted
            // 
            this.label_PagesPrinted.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_PagesPrinted, "label_PagesPrinted");
            this.label_PagesPrinted.Name = "label_PagesPrinted";
            // 
            // label_SerialNumber
            // 
            this.label_SerialNumber.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_SerialNumber, "label_SerialNumber");
            this.label_SerialNumber.Name = "label_SerialNumber";
            // 
            // label_SupplyLevel
            // 
            this.label_SupplyLevel.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_SupplyLevel, "label_SupplyLevel");
            this.label_SupplyLevel.Name = "label_SupplyLevel";
            // 
            // label_ApproximatePagesRemaining_Status
            // 
            this.label_ApproximatePagesRemaining_Status.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_ApproximatePagesRemaining_Status, "label_ApproximatePagesRemaining_Status");
            this.label_ApproximatePagesRemaining_Status.Name = "label_ApproximatePagesRemaining_Status";
            // 
            // SuppliesInformationDataControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_SuppliesInformationData);
            this.Name = "SuppliesInformationDataControl";
            this.panel_SuppliesInformationData.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
    #endregion
}

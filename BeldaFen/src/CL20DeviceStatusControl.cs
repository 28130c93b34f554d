/*
 * A WinForms page that shows one printer's status: its model name and picture, up to four status
 * message lines, and a supplies summary with a panel for each black, cyan, magenta and yellow
 * cartridge. The device constructor takes the ViewProcessor and StringFactory from the device,
 * mirrors the layout for Arabic or Hebrew, loads the picture, writes the localized captions and
 * then calls readAndProcessDeviceStatus. That method asks the XmlObjectManager for a
 * DeviceStatusPageElementMapper, fills the status lines and cartridge panels from it, and removes
 * panels for cartridges the device does not report. Read failures are kept in _error for
 * RetrieveError. RefreshSettings repeats the read, and PrintPage prints mainPanel through a print
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.IO;
using Com.HP.HPXML.Mapper;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.HPXML;

namespace BeldaFen
{
    /// <summary>
    /// Device status page for laser products that report suppliesStatus.
    /// </summary>
    public class CL20DeviceStatusControl : UserControl, IRefreshable, IPrintablePage, IDeviceError
    {
        /// <summary>
        /// U+202A LEFT-TO-RIGHT EMBEDDING. It opens a span that keeps its left-to-right order
        /// inside right-to-left text.
        /// </summary>
        private String LRE = "\u202a";
        /// <summary>
        /// U+202C POP DIRECTIONAL FORMATTING. It closes the span that LRE opened. The process
        /// methods wrap part-number text between the two marks.
        /// </summary>
        private String PDF = "\u202c";

        /// <summary>
        /// Stays null until a read fails. It then holds the XmlObjectManager response code, or
        /// "904" after an exception. Only the device constructor sets it back to null, so a later
        /// successful refresh leaves an earlier value in place.
        /// </summary>
        private String _error;
        /// <summary>
        /// Set once by the device constructor. Every device lookup goes through its string indexer.
        /// </summary>
        private ClientDevice _device;
        /// <summary>
        /// Mapper returned by the latest successful GetUiElementMapper call. It is the source for
        /// both the status lines and the supplies summary.
        /// </summary>
        private DeviceStatusPageElementMapper _devStatus;
        /// <summary>
        /// Supplies every localized caption, keyed by resource names such as "res_Device_Status".
        /// </summary>
        private StringFactory _sf;
        /// <summary>
        /// Cleared at the start of each read. setSliverUI and setNormalUI set it, and it decides
        /// whether the approximate-levels note stays visible.
        /// </summary>
        private bool _showAproxNote;
        /// <summary>
        /// Designer container. printForm is created with it, so Dispose releases printForm together
        /// with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel mainPanel;
        private Panel panel_SuppliesSummary;
        private Panel panel_deviceStatus;
        private Panel panel_suppliesSummaryBanner;
        private Panel panel_deviceStatusBaner;
        private Panel panel_suppliesSummaryInfo;
        private Panel panel_deviceStatusInfo;
        private Label label_suppliesSummaryBanner;
        private Label label_deviceStatusBaner;
        private Panel panel_suppliesRow01;
        private Panel panel_suppliesInfoCyan;
        private Panel panel_cartridgeLevelCyan;
        private Label label_cartridgePartNumberCyan;
        private Panel panel_suppliesInfoBlack;
        private Panel panel_cartridgeLevelBlack;
        private Label label_cartridgePartNumberBlack;
        private Panel panel_suppliesSummaryFooter;
        private Label label_suppliesSummaryNote01;
        private Panel panel_suppliesRow02;
        private Panel panel_suppliesInfoYellow;
        private Panel panel_cartridgeLevelYellow;
        private Label label_cartridgePartNumberYellow;
        private Panel panel_suppliesInfoMagenta;
        private Panel panel_cartridgeLevelMagenta;
        private Label label_cartridgePartNumberMagenta;
        /// <summary>
        /// Prints mainPanel as its body, as set in InitializeComponent. printDialog edits this form
        /// as its Document.
        /// </summary>
        private TMGDevelopment.Windows.Forms.PrintForm printForm;
        private PrintDialog printDialog;
        /// <summary>
        /// One gas gage per color. Each is given a sliver, normal or unknown state by the matching
        /// process method.
        /// </summary>
        private SuppliesGasGageControl suppliesGasGageControl_Yellow;
        private SuppliesGasGageControl suppliesGasGageControl_Black;
        private SuppliesGasGageControl suppliesGasGageControl_Magenta;
        private SuppliesGasGageControl suppliesGasGageControl_Cyan;
        private Panel panelCyan;
        private Label label_cartridgeLevelCyan;
        private Label label_cartridgeTitleCyan;
        private Panel panelBlack;
        private Label label_cartridgeLevelBlack;
        private Label label_cartridgeTitleBlack;
        private Panel panelYellow;
        private Label label_cartridgeLevelYellow;
        private Label label_cartridgeTitleYellow;
        private Panel panelMagenta;
        private Label label_cartridgeLevelMagenta;
        private Label label_cartridgeTitleMagenta;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        private Label label_statusLine03;
        private Label label_statusLine02;
        private Label label_statusLine01;
        private Label label_statusLine00;
        private Label label_status;
        private Label label_productName;
        private PictureBox pictureBox_printerImage;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CL20DeviceStatusControl()
        {
            // Builds the controls. The device constructor chains here through this(), so every
            // later step can rely on the controls existing.
            InitializeComponent();
        }

        /// <summary>
        /// Nondefault constructor.
        /// </summary>
        /// <param name="device">Client device.</param>
        public CL20DeviceStatusControl(ClientDevice device)
            : this()
        {
            // A null device throws here, before any state is set.
            DebugOutput.WriteLine("U/I " + this.Name.ToString() + " entered for model " + device.ModelName + ". PortName = " + device.PortName, (int)DebugLevel.Flow);
            _error = null;
            _device = device;
            // The ViewProcessor is fetched by key and cast. Its StringFactory must be stored
            // before writeStrings or any process method runs.
            ViewProcessor vp = (ViewProcessor)_device["ViewProcessor"];
            _sf = vp.StringFactory;
            // Layout mirroring runs before any text is written. writeStrings must come before the
            // read because processSuppliesSummary replaces the cartridge titles and the read
            // decides whether the note set by writeStrings stays.
            SetRightToLeft();
            insertPicture(vp);
            writeStrings();
            readAndProcessDeviceStatus();
        }

        /// <summary>
        /// Mirrors the page when the current culture's two-letter language is "ar" or "he". This
        /// uses CurrentCulture, while setSliverUI and GetPLRSupplyPercentRemaining check
        /// CurrentUICulture, so the two checks can disagree.
        /// </summary>
        private void SetRightToLeft()
        {
            String cti = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

            DebugOutput.WriteLine("CL20DeviceStatusControl:SetRightToLeft().  CurrentCulture.Name = " + cti, (int)DebugLevel.Verbose_Debug);
            if (cti.ToLower().Equals("ar") || cti.ToLower().Equals("he"))
            {
                // First flips the X position of every child inside each Panel or GroupBox. The
                // dock and anchor changes below then fix the controls that layout positions by
                // itself.
                SetRTL(true);

                // Right-anchoring keeps the table against the right edge when the control is
                // resized.
                this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
                this.tableLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.pictureBox_printerImage.Dock = System.Windows.Forms.DockStyle.Right;
                this.label_status.Dock = System.Windows.Forms.DockStyle.Right;
                this.panel_deviceStatusInfo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;

                // Puts the cartridge title on the right and the level on the left, reversing the
                // left-to-right order. The same swap is repeated for each color.
                this.label_cartridgeTitleCyan.Dock = System.Windows.Forms.DockStyle.Right;
                this.label_cartridgeLevelCyan.Dock = System.Windows.Forms.DockStyle.Left;

                this.label_cartridgeTitleBlack.Dock = System.Windows.Forms.DockStyle.Right;
                this.label_cartridgeLevelBlack.Dock = System.Windows.Forms.DockStyle.Left;

                this.label_cartridgeTitleMagenta.Dock = System.Windows.Forms.DockStyle.Right;
                this.label_cartridgeLevelMagenta.Dock = System.Windows.Forms.DockStyle.Left;

                this.label_cartridgeTitleYellow.Dock = System.Windows.Forms.DockStyle.Right;
                this.label_cartridgeLevelYellow.Dock = System.Windows.Forms.DockStyle.Left;

                // Right-anchors the four cartridge info panels and the note so they stay on the
                // right edge after the X flip.
                this.panel_suppliesInfoBlack.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
                this.panel_suppliesInfoCyan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
                this.panel_suppliesInfoMagenta.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
                this.panel_suppliesInfoYellow.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
                this.label_suppliesSummaryNote01.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;

                // Gas guages
                this.suppliesGasGageControl_Black.panel_cartridgeLevel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.suppliesGasGageControl_Cyan.panel_cartridgeLevel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.suppliesGasGageControl_Magenta.panel_cartridgeLevel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.suppliesGasGageControl_Yellow.panel_cartridgeLevel.Dock = System.Windows.Forms.DockStyle.Fill;

            }
        }

        /// <summary>
        /// Writes each caption to both Text and AccessibleName from the same resource key, so
        /// screen readers read what is displayed. The cartridge titles here are defaults:
        /// processSuppliesSummary overwrites them for each cartridge the device reports.
        /// </summary>
        private void writeStrings()
        {
            label_productName.Text = _device.ModelName;
            label_deviceStatusBaner.Text = _sf.GetString("res_Device_Status");
            label_deviceStatusBaner.AccessibleName = _sf.GetString("res_Device_Status");
            label_suppliesSummaryBanner.Text = _sf.GetString("res_Supplies_Summary");
            label_suppliesSummaryBanner.AccessibleName = _sf.GetString("res_Supplies_Summary");

            label_status.Text = _sf.GetString("res_net_status");
            label_status.AccessibleName = _sf.GetString("res_net_status");
            label_suppliesSummaryNote01.Text = _sf.GetString("res_approx_note");
            label_suppliesSummaryNote01.AccessibleName = _sf.GetString("res_approx_note");

            label_cartridgeTitleBlack.Text = _sf.GetString("res_Black_Cartridge");
            label_cartridgeTitleBlack.AccessibleName = _sf.GetString("res_Black_Cartridge");
            label_cartridgeTitleCyan.Text = _sf.GetString("res_Cyan_Cartridge");
            label_cartridgeTitleCyan.AccessibleName = _sf.GetString("res_Cyan_Cartridge");
            label_cartridgeTitleMagenta.Text = _sf.GetString("res_Magenta_Cartridge");
            label_cartridgeTitleMagenta.AccessibleName = _sf.GetString("res_Magenta_Cartridge");
            label_cartridgeTitleYellow.Text = _sf.GetString("res_Yellow_Cartridge");
            label_cartridgeTitleYellow.AccessibleName = _sf.GetString("res_Yellow_Cartridge");
        }

        /// <summary>
        /// Picks the printer image. The default file name is the device's BaseModelName plus
        /// ".gif", for example "M.gif". The file is read from ProductPath/resources/images.
        /// </summary>
        private void insertPicture(ViewProcessor vp)
        {
            // Default printer  picture name
            String pictureFileName = _device["BaseModelName"] + ".gif";
            // ContainsKey is checked first so the bool cast is only tried on a key that exists.
            // The per-model lookup runs only when the value is true.
            if (vp.ValueList.ContainsKey("DeviceStatusIconByModel")
                && (bool)vp.ValueList["DeviceStatusIconByModel"])//if default model  - fetch from settingsbymodel.xml
            {
                SettingsByModel sbm = new SettingsByModel((String)_device["ProductPath"] + Path.DirectorySeparatorChar + "SettingsByModel.xml");

                // The default name is passed by ref, so SettingsByModel.xml can replace it with
                // the model-specific DeviceStatusIconGIFFileName entry.
                sbm.lookup(_device.ModelName, "DeviceStatusIconGIFFileName", ref pictureFileName);

            }

            // File to contain printer picture
            String pictureFileFullPath =  (String)_device["ProductPath"]
                                        + Path.DirectorySeparatorChar
                                        + "resources"
                                        + Path.DirectorySeparatorChar
                                        + "images"
                                        + Path.DirectorySeparatorChar
                                        + pictureFileName;

            // When the file is missing, the picture box keeps whatever image the designer
            // resources gave it.
            if (File.Exists(pictureFileFullPath))
            {
                pictureBox_printerImage.Image = new Bitmap(pictureFileFullPath);
            }
        }

        /// <summary>
        /// Runs the whole read. It clears the status lines and note flag, checks the connection,
        /// loads the mapper, fills status and supplies, and finally shows or hides the note. It is
        /// used both at construction and by RefreshSettings.
        /// </summary>
        private void readAndProcessDeviceStatus()
        {
            // Reset Fields
            label_statusLine00.Text = "";
            // The lines are cleared so that a shorter message list on refresh does not leave old
            // lines on screen.
            label_statusLine01.Text = "";
            label_statusLine02.Text = "";
            label_statusLine03.Text = "";
            // Reset before the read so that only gages drawn during this read can bring the note
            // back.
            _showAproxNote = false;

            // When the device is not connected, the page keeps the cleared lines, the note is
            // hidden, and the response code is stored in _error.
            XmlObjectManager xom = (XmlObjectManager)_device["XmlObjectManager"];
            if (xom.IsDeviceConnected)
            {
                try
                {
                    // Any exception from this call or from the two process calls below ends up in
                    // the catch block.
                    _devStatus = (DeviceStatusPageElementMapper)xom.GetUiElementMapper("DeviceStatusPageMapper");

                    if (xom.IsDeviceConnected)      // To cover case when device goes off line during the above call
                    {
                        // Only reached when the device is still connected after the mapper call.
                        // Status lines are filled before supplies, and only the supplies step
                        // affects _showAproxNote.
                        processStatusMessages();  // Set Device Message to screen
                        processSuppliesSummary();
                    }
                    else
                    {
                        // The device dropped during the mapper call, so nothing is displayed and
                        // the current response code is recorded.
                        _error = xom.CurrentResponseCode;
                    }

                }
                catch (Exception ex)
                {
                    // Every exception in this block, including invalid casts and errors inside the
                    // process methods, is logged and recorded under the fixed code "904".
                    DebugOutput.WriteLine("CL20DeviceStatusControl.readAndProcessDeviceStatus(): exception getting DeviceStatusPageMapper object: {0}", (int)DebugLevel.Flow, new object[] { ex.Message });
                    _error = "904";
                }
            }
            else
            {
                // The device was already disconnected before the read, so its response code is
                // recorded without any attempt to load the mapper.
                _error = xom.CurrentResponseCode;
            }

            // Write/erase approx note depending upon if a sliver gas gage is displayed.
            if (_showAproxNote)
            {
                // The note is shown only if at least one cartridge got a sliver or normal gage. If
                // every cartridge is unknown or missing, the note is cleared below.
                label_suppliesSummaryNote01.Text = _sf.GetString("res_approx_note");
                label_suppliesSummaryNote01.AccessibleName = _sf.GetString("res_approx_note");
            }
            else
            {
                label_suppliesSummaryNote01.Text = "";
                label_suppliesSummaryNote01.AccessibleName = "";
            }
        }

        /// <summary>
        /// With null StatusMessages the four lines stay as cleared by the caller. Otherwise
        /// StatusAndAlertsProcessor combines the alert table and the status messages into the
        /// display lines.
        /// </summary>
        private void processStatusMessages()
        {
            if (_devStatus.StatusMessages != null)
            {
                AlertTableData[] alertData = _devStatus.AlertTable;
                StatusAndAlertsProcessor devStatusProcessor = new StatusAndAlertsProcessor(_device, alertData, _devStatus.StatusMessages, true);

                // Only the first four entries reach the labels. With six lines, entries 0 to 3 are
                // shown and entries 4 and 5 appear only in the debug log.
                String[] multiLines = devStatusProcessor.DeviceStatusMessages;
                int numStatusMsgLines = multiLines.Length;

                DebugOutput.WriteLine("CL20DeviceStatusControl:  Status Messages: ", (int)DebugLevel.Flow);
                foreach (String str in multiLines)
                {
                    // Empty strings are skipped in the log only. They still take up a label slot,
                    // so they show as blank lines.
                    if (str.Length > 0)
                    {
                        DebugOutput.WriteLine("          " + str, (int)DebugLevel.Flow);
                    }
                }

                // The nested checks fill the labels in order. This means label n is set only if
                // the array has more than n entries.
                if (numStatusMsgLines > 0)
                {
                    label_statusLine00.Text = multiLines[0].ToString();
                    label_statusLine00.AccessibleName = multiLines[0].ToString();
                    if (numStatusMsgLines > 1)
                    {
                        label_statusLine01.Text = multiLines[1].ToString();
                        label_statusLine01.AccessibleName = multiLines[1].ToString();
                        if (numStatusMsgLines > 2)
                        {
                            label_statusLine02.Text = multiLines[2].ToString();
                            label_statusLine02.AccessibleName = multiLines[2].ToString();
                            if (numStatusMsgLines > 3)
                            {
                                label_statusLine03.Text = multiLines[3].ToString();
                                label_statusLine03.AccessibleName = multiLines[3].ToString();
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// A null or empty SuppliesStatus removes the whole supplies section from mainPanel.
        /// Otherwise each entry with one of the four cartridge label codes fills its color's panel,
        /// and the other codes are ignored. If two entries share a color, the later one overwrites
        /// the earlier one's labels and gage.
        /// </summary>
        private void processSuppliesSummary()
        {
            if (_devStatus.SuppliesStatus != null)
            {
                if (_devStatus.SuppliesStatus.Length > 0)
                {
                    bool blackLevelSupported = false;
                    bool cyanLevelSupported = false;
                    bool magentaLevelSupported = false;
                    bool yellowLevelSupported = false;

                    foreach (SuppliesStatusData z in _devStatus.SuppliesStatus)
                    {
                        // A processor is built for every entry, even one whose label code falls to
                        // the default case.
                        SuppliesStatusProcessor ssp = new SuppliesStatusProcessor(_device, z);
                    
                        switch (z.labelCode)
                        {
                            case UiElementMapper.UiConsumableLabelCodes.blackCartridge:
                                blackLevelSupported = true;
                                processBlack(ssp);
                                // The processor's title replaces the generic resource title set by
                                // writeStrings.
                                label_cartridgeTitleBlack.Text = ssp.getCartridgeTitleString();
                                break;

                            case UiElementMapper.UiConsumableLabelCodes.cyanCartridge:
                                cyanLevelSupported = true;
                                processCyan(ssp);
                                label_cartridgeTitleCyan.Text = ssp.getCartridgeTitleString();
                                break;

                            case UiElementMapper.UiConsumableLabelCodes.magentaCartridge:
                                magentaLevelSupported = true;
                                processMagenta(ssp);
                                label_cartridgeTitleMagenta.Text = ssp.getCartridgeTitleString();
                                break;

                            case UiElementMapper.UiConsumableLabelCodes.yellowCartridge:
                                yellowLevelSupported = true;
                                processYellow(ssp);
                                label_cartridgeTitleYellow.Text = ssp.getCartridgeTitleString();
                                break;

                            default:
                                break;
                        }
                    }

                    // Only colors seen in this loop keep their panels.
                    updateSuppliesPanels(blackLevelSupported, cyanLevelSupported, magentaLevelSupported, yellowLevelSupported);
                }
                else
                {
                    DebugOutput.WriteLine("CL20DeviceStatusControl(): SuppliesStatus contains no data.  Removing Supplies Summary panel.", (int)DebugLevel.Flow);
                    // No method in this class adds the panel back, so it stays gone even when a
                    // later refresh returns supplies data.
                    mainPanel.Controls.Remove(panel_SuppliesSummary);
                }
            }
            else
            {
                DebugOutput.WriteLine("CL20DeviceStatusControl(): SuppliesStatus is null.  Removing Supplies Summary panel.", (int)DebugLevel.Flow);
                mainPanel.Controls.Remove(panel_SuppliesSummary);
            }
        }

        /// <summary>
        /// Shows the black part number and level. With a selectibility number "S" and part number
        /// "P", the label reads "S (P)" wrapped in LRE and PDF so it keeps left-to-right order in a
        /// mirrored layout. AccessibleName always gets just the part number. The sliver test comes
        /// before the normal test, so a cartridge that qualifies for both gets the sliver gage.
        /// </summary>
        private void processBlack(SuppliesStatusProcessor ssp)
        {
            // Set part number...
            if (ssp.SuppliesData.selectibilityNumber != null)
                label_cartridgePartNumberBlack.Text = LRE + ssp.SuppliesData.selectibilityNumber + " (" + ssp.SuppliesData.partNumber + ")" + PDF;
            else
                label_cartridgePartNumberBlack.Text = ssp.SuppliesData.partNumber;

            label_cartridgePartNumberBlack.AccessibleName = ssp.SuppliesData.partNumber;

            // Initialize level and color for cartridge
            label_cartridgeLevelBlack.Text = "";

            if (ssp.showSliverGasGage())
            {
                this.setSliverUI(ssp.SuppliesData, label_cartridgeLevelBlack, suppliesGasGageControl_Black);
            }
            else if (ssp.showNormalGasGage())
            {
                this.setNormalUI(ssp.SuppliesData, label_cartridgeLevelBlack, suppliesGasGageControl_Black);
            }
            else
            {
                this.setUnknownUI(label_cartridgeLevelBlack, suppliesGasGageControl_Black);
            }
        }

        /// <summary>
        /// Same steps as processBlack, applied to the cyan label, level and gage.
        /// </summary>
        private void processCyan(SuppliesStatusProcessor ssp)
        {
            if (ssp.SuppliesData.selectibilityNumber != null)
                label_cartridgePartNumberCyan.Text = LRE + ssp.SuppliesData.selectibilityNumber + " (" + ssp.SuppliesData.partNumber + ")" + PDF;
            else
                label_cartridgePartNumberCyan.Text = ssp.SuppliesData.partNumber;

            label_cartridgePartNumberCyan.AccessibleName = ssp.SuppliesData.partNumber;

            // Initialize level and color for cartridg
            label_cartridgeLevelCyan.Text = "";

            if (ssp.showSliverGasGage())
            {
                this.setSliverUI(ssp.SuppliesData, label_cartridgeLevelCyan, suppliesGasGageControl_Cyan);
            }
            else if (ssp.showNormalGasGage())
            {
                this.setNormalUI(ssp.SuppliesData, label_cartridgeLevelCyan, suppliesGasGageControl_Cyan);
            }
            else
            {
                this.setUnknownUI(label_cartridgeLevelCyan, suppliesGasGageControl_Cyan);
            }
        }

        /// <summary>
        /// Same steps as processBlack, applied to the magenta controls.
        /// </summary>
        private void processMagenta(SuppliesStatusProcessor ssp)
        {
            if (ssp.SuppliesData.selectibilityNumber != null)
                label_cartridgePartNumberMagenta.Text = LRE + ssp.SuppliesData.selectibilityNumber + " (" + ssp.SuppliesData.partNumber + ")" + PDF;
            else
                label_cartridgePartNumberMagenta.Text = ssp.SuppliesData.partNumber;

            label_cartridgePartNumberMagenta.AccessibleName = ssp.SuppliesData.partNumber;

            // Initialize level and color for cartridg
            label_cartridgeLevelMagenta.Text = "";

            if (ssp.showSliverGasGage())
            {
                this.setSliverUI(ssp.SuppliesData, label_cartridgeLevelMagenta, suppliesGasGageControl_Magenta);
            }
            else if (ssp.showNormalGasGage())
            {
                this.setNormalUI(ssp.SuppliesData, label_cartridgeLevelMagenta, suppliesGasGageControl_Magenta);
            }
            else
            {
                this.setUnknownUI(label_cartridgeLevelMagenta, suppliesGasGageControl_Magenta);
            }
        }

        /// <summary>
        /// Same steps as processBlack, applied to the yellow controls.
        /// </summary>
        private void processYellow(SuppliesStatusProcessor ssp)
        {
            if (ssp.SuppliesData.selectibilityNumber != null)
                label_cartridgePartNumberYellow.Text = LRE + ssp.SuppliesData.selectibilityNumber + " (" + ssp.SuppliesData.partNumber + ")" + PDF;
            else
                label_cartridgePartNumberYellow.Text = ssp.SuppliesData.partNumber;

            label_cartridgePartNumberYellow.AccessibleName = ssp.SuppliesData.partNumber;

            // Initialize level and color for cartridg
            label_cartridgeLevelYellow.Text = "";

            if (ssp.showSliverGasGage())
            {
                this.setSliverUI(ssp.SuppliesData, label_cartridgeLevelYellow, suppliesGasGageControl_Yellow);
            }
            else if (ssp.showNormalGasGage())
            {
                this.setNormalUI(ssp.SuppliesData, label_cartridgeLevelYellow, suppliesGasGageControl_Yellow);
            }
            else
            {
                this.setUnknownUI(label_cartridgeLevelYellow, suppliesGasGageControl_Yellow);
            }
        }


        /// <summary>
        /// Used when the processor asks for a sliver gage. The level text is "--%", or empty for an
        /// Arabic or Hebrew UI culture. The method sets the note flag and draws a sliver in the
        /// cartridge's color.
        /// </summary>
        private void setSliverUI(SuppliesStatusData suppliesData, Label cartridgeLevelLabel, SuppliesGasGageControl gasGageControl)
        {
            // Write level...
            CultureInfo locale = Thread.CurrentThread.CurrentUICulture;

            // Checks CurrentUICulture, unlike SetRightToLeft, which checks CurrentCulture.
            if (locale.TwoLetterISOLanguageName.Equals("ar") || locale.TwoLetterISOLanguageName.Equals("he"))
            {
                cartridgeLevelLabel.Text = string.Empty;
                cartridgeLevelLabel.AccessibleName = string.Empty;
            }
            else
            {
                cartridgeLevelLabel.Text = "--%";
                cartridgeLevelLabel.AccessibleName = "--%";
            }

            _showAproxNote = true;

            // Black is the fallback for any label code outside the four colors. The process
            // methods only call this for those four.
            Color barColor = Color.Black;

            switch (suppliesData.labelCode)
            {
                case UiElementMapper.UiConsumableLabelCodes.blackCartridge:
                    barColor = Color.Black;
                    break;

                case UiElementMapper.UiConsumableLabelCodes.cyanCartridge:
                    barColor = Color.Cyan;
                    break;

                case UiElementMapper.UiConsumableLabelCodes.magentaCartridge:
                    barColor = Color.Magenta;
                    break;

                case UiElementMapper.UiConsumableLabelCodes.yellowCartridge:
                    barColor = Color.Yellow;
                    break;
            }

            gasGageControl.SetSliver(barColor);
        }

        /// <summary>
        /// Shows the cartridge level string and a normal gas gage.
        /// </summary>
        /// <param name="suppliesData">Object of type SuppliesStatusData.</param>
        private void setNormalUI(SuppliesStatusData suppliesData, Label cartridgeLevelLabel, SuppliesGasGageControl gasGageControl)
        {
            // Write level...
            cartridgeLevelLabel.Text = this.GetPLRSupplyPercentRemaining(suppliesData);
            // The screen-reader name copies the displayed text, which is the rounded band rather
            // than the raw percentage.
            cartridgeLevelLabel.AccessibleName = cartridgeLevelLabel.Text;

            // A normal gage also shows the note, because the label text is a rounded value.
            _showAproxNote = true;

            Color barColor = Color.Black;

            switch (suppliesData.labelCode)
            {
                case UiElementMapper.UiConsumableLabelCodes.blackCartridge:
                    barColor = Color.Black;
                    break;

                case UiElementMapper.UiConsumableLabelCodes.cyanCartridge:
                    barColor = Color.Cyan;
                    break;

                case UiElementMapper.UiConsumableLabelCodes.magentaCartridge:
                    barColor = Color.Magenta;
                    break;

                case UiElementMapper.UiConsumableLabelCodes.yellowCartridge:
                    barColor = Color.Yellow;
                    break;
            }

            // The gage gets the raw percentage while the label shows a band. For 47, the label is
            // formatted with 50 and the gage is drawn at 47.
            gasGageControl.SetNormal(barColor, (int)suppliesData.percentRemaining);
        }

        /// <summary>
        /// Turns percentRemaining into a display string. It returns empty when the percentage is
        /// unsupported. Zero gives "--%", or empty for Arabic or Hebrew. 1 to 8 gives the
        /// less-than-ten resource. Higher values are formatted with a multiple of ten chosen by
        /// band: for example 30 falls in 27-35 and gives 30, and 72 falls in 63-72 and gives 70. A
        /// value outside every band, such as a negative one or one above 100, also returns the
        /// empty string.
        /// </summary>
        private string GetPLRSupplyPercentRemaining(SuppliesStatusData suppliesData)
        {
            String cartridgeLevelString = string.Empty;

            if (suppliesData.percentRemainingSupported)
            {
                // Zero is handled on its own so it never shows as a percentage.
                if (suppliesData.percentRemaining == 0)
                {
                    // Arabic/Hebrew
                    // No % sign
                    CultureInfo locale = Thread.CurrentThread.CurrentUICulture;

                    if ((locale.TwoLetterISOLanguageName.Equals("ar")) || (locale.TwoLetterISOLanguageName.Equals("he")))
                    {
                        cartridgeLevelString = string.Empty;
                    }
                    else
                    {
                        cartridgeLevelString = "--%";
                    }
                }
                else if (suppliesData.percentRemaining >= 1 && suppliesData.percentRemaining <= 8)
                {
                    // 1 to 8 uses a fixed resource string instead of a formatted number.
                    cartridgeLevelString = this._sf.GetString("res_lt_ten_percent");
                }
                else if (suppliesData.percentRemaining >= 9 && suppliesData.percentRemaining <= 17)
                {
                    // The resource is a format string whose placeholder receives the band value,
                    // here 10.
                    cartridgeLevelString = string.Format(this._sf.GetString("res_percent_remaining_format"), 10);
                }
                else if (suppliesData.percentRemaining >= 18 && suppliesData.percentRemaining <= 26)
                {
                    cartridgeLevelString = string.Format(this._sf.GetString("res_percent_remaining_format"), 20);
                }
                else if (suppliesData.percentRemaining >= 27 && suppliesData.percentRemaining <= 35)
                {
                    cartridgeLevelString = string.Format(this._sf.GetString("res_percent_remaining_format"), 30);
                }
                else if (suppliesData.percentRemaining >= 36 && suppliesData.percentRemaining <= 44)
                {
                    cartridgeLevelString = string.Format(this._sf.GetString("res_percent_remaining_format"), 40);
                }
                else if (suppliesData.percentRemaining >= 45 && suppliesData.percentRemaining <= 53)
                {
                    cartridgeLevelString = string.Format(this._sf.GetString("res_percent_remaining_format"), 50);
                }
                else if (suppliesData.percentRemaining >= 54 && suppliesData.percentRemaining <= 62)
                {
                    cartridgeLevelString = string.Format(this._sf.GetString("res_percent_remaining_format"), 60);
                }
                else if (suppliesData.percentRemaining >= 63 && suppliesData.percentRemaining <= 72)
                {
                    // This band covers ten values (63 to 72), while the neighboring bands cover
                    // nine each.
                    cartridgeLevelString = string.Format(this._sf.GetString("res_percent_remaining_format"), 70);
                }
                else if (suppliesData.percentRemaining >= 73 && suppliesData.percentRemaining <= 81)
                {
                    cartridgeLevelString = string.Format(this._sf.GetString("res_percent_remaining_format"), 80);
                }
                else if (suppliesData.percentRemaining >= 82 && suppliesData.percentRemaining <= 90)
                {
                    cartridgeLevelString = string.Format(this._sf.GetString("res_percent_remaining_format"), 90);
                }
                else if (suppliesData.percentRemaining >= 91 && suppliesData.percentRemaining <= 100)
                {
                    // The top band runs from 91 up to and including 100.
                    cartridgeLevelString = string.Format(this._sf.GetString("res_percent_remaining_format"), 100);
                }
            }
            else
            {
                // When the device does not report a percentage, the level label is left blank.
                cartridgeLevelString = string.Empty;
            }

            return cartridgeLevelString;
        }


        /// <summary>
        /// Clears the level text and puts the gage into its unknown state. It leaves _showAproxNote
        /// unchanged, so a page where every cartridge is unknown shows no note.
        /// </summary>
        private void setUnknownUI(Label cartridgeLevelLabel, SuppliesGasGageControl gasGageControl)
        {
            cartridgeLevelLabel.Text = "";
            gasGageControl.SetUnknown();
        }

        /// <summary>
        /// Removes the info panel of each color the device did not report. Row 1 holds black and
        /// cyan, and row 2 holds magenta and yellow. Row 2 is removed completely when both of its
        /// colors are missing. For example, a device reporting only black loses the cyan panel and
        /// all of row 2.
        /// </summary>
        private void updateSuppliesPanels(bool blackSupported, bool cyanSupported, bool magentaSupported, bool yellowSupported)
        {
            if (!blackSupported)
            {
                panel_suppliesRow01.Controls.Remove(panel_suppliesInfoBlack);
            }
            if (!cyanSupported)
            {
                panel_suppliesRow01.Controls.Remove(panel_suppliesInfoCyan);
            }
            if (!magentaSupported)
            {
                panel_suppliesRow02.Controls.Remove(panel_suppliesInfoMagenta);
            }
            if (!yellowSupported)
            {
                panel_suppliesRow02.Controls.Remove(panel_suppliesInfoYellow);
            }
            if (!magentaSupported && !yellowSupported)
            {
                panel_suppliesSummaryInfo.Controls.Remove(panel_suppliesRow02);
            }
        }

        /// <summary>
        /// Mirrors a child's X inside its parent: new X = parent width − child width − old X. For a
        /// parent 400 wide and a child 100 wide at X 20, the result is 280. Y is unchanged.
        /// </summary>
        private Point CalculateRTL(Point currentPoint, Size parentSize, Size currentSize)
        {
            return new Point(parentSize.Width - currentSize.Width - currentPoint.X, currentPoint.Y);
        }

        /// <summary>
        /// Mirrors the direct children of every Panel or GroupBox, then recurses into each child of
        /// any type. The UserControl itself is neither, so mainPanel keeps its position but
        /// everything inside it is mirrored. Running this twice restores the original positions, so
        /// it must be applied only once.
        /// </summary>
        private void ApplyRTL(bool yes, Control startControl)
        {
            if (startControl is Panel || startControl is GroupBox)
            {
                foreach (Control ctl in startControl.Controls)
                {
                    ctl.Location = this.CalculateRTL(ctl.Location, startControl.Size, ctl.Size);
                }
            }

            foreach (Control ctl in startControl.Controls)
            {
                ApplyRTL(yes, ctl);
            }
        }

        /// <summary>
        /// The constructor path calls this once, through SetRightToLeft, after InitializeComponent
        /// has placed the controls.
        /// </summary>
        protected void SetRTL(bool setRTL)
        {
            ApplyRTL(setRTL, this);
        }

        /// <summary>
        /// Entry point for the page-printing interface.
        /// </summary>
        public void PrintPage()
        {
            PrintDeviceStatusControl();
        }

        /// <summary>
        /// Nothing happens if the dialog is cancelled. On OK, a StandardPrintController is used so
        /// no printing-progress dialog is shown, and the page prints with a localized "Device
        /// Status" header using the printer settings chosen in the dialog.
        /// </summary>
        private void PrintDeviceStatusControl()
        {
            // Show the dialog.
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                // Set the dialog's inner variables.
                printForm.PrintController = new StandardPrintController();
                printForm.HeaderContainer = new PrintHeader(_sf.GetString("res_Device_Status"));
                // The dialog's PrinterSettings are copied onto the form because the form, not the
                // dialog, does the printing.
                printForm.PrinterSettings = printDialog.PrinterSettings;

                try
                {
                    // Print.
                    printForm.Print();
                }
                catch (Exception ex)
                {
                    // Print failures are only logged, so the caller gets no sign that printing
                    // failed.
                    DebugOutput.WriteLine("CL20DeviceStatusControl.PrintDeviceStatusControl(): {0}", (int)DebugLevel.Flow, new object[] { ex.Message });
                }
            }
        }

        /// <summary>
        /// Only repeats the device read. Captions, picture and RTL layout are not redone, and
        /// panels removed by earlier reads stay removed.
        /// </summary>
        public void RefreshSettings()
        {
            DebugOutput.WriteLine("CL20DeviceStatusControl.RefreshSettings(): ", (int)DebugLevel.Flow);
            readAndProcessDeviceStatus();
        }

        /// <summary>
        /// Returns null when no read has failed since construction. Otherwise it returns the last
        /// recorded code.
        /// </summary>
        public string RetrieveError()
        {
            return _error;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here. The base class then disposes the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CL20DeviceStatusControl));
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panel_SuppliesSummary = new System.Windows.Forms.Panel();
            this.panel_suppliesSummaryInfo = new System.Windows.Forms.Panel();
            this.panel_suppliesSummaryFooter = new System.Windows.Forms.Panel();
            this.label_suppliesSummaryNote01 = new System.Windows.Forms.Label();
            this.panel_suppliesRow02 = new System.Windows.Forms.Panel();
            this.panel_suppliesInfoYellow = new System.Windows.Forms.Panel();
            this.panelYellow = new System.Windows.Forms.Panel();
            this.label_cartridgeLevelYellow = new System.Windows.Forms.Label();
            this.label_cartridgeTitleYellow = new System.Windows.Forms.Label();
            this.panel_cartridgeLevelYellow = new System.Windows.Forms.Panel();
            this.suppliesGasGageControl_Yellow = new SuppliesGasGageControl();
            this.label_cartridgePartNumberYellow = new System.Windows.Forms.Label();
            this.panel_suppliesInfoMagenta = new System.Windows.Forms.Panel();
            this.panelMagenta = new System.Windows.Forms.Panel();
            this.label_cartridgeLevelMagenta = new System.Windows.Forms.Label();
            this.label_cartridgeTitleMagenta = new System.Windows.Forms.Label();
            this.panel_cartridgeLevelMagenta = new System.Windows.Forms.Panel();
            this.suppliesGasGageControl_Magenta = new SuppliesGasGageControl();
            this.label_cartridgePartNumberMagenta = new System.Windows.Forms.Label();
            this.panel_suppliesRow01 = new System.Windows.Forms.Panel();
            this.panel_suppliesInfoCyan = new System.Windows.Forms.Panel();
            this.panelCyan = new System.Windows.Forms.Panel();
            this.label_cartridgeLevelCyan = new System.Windows.Forms.Label();
            this.label_cartridgeTitleCyan = new System.Windows.Forms.Label();
            this.panel_cartridgeLevelCyan = new System.Windows.Forms.Panel();
            this.suppliesGasGageControl_Cyan = new SuppliesGasGageControl();
            this.label_cartridgePartNumberCyan = new System.Windows.Forms.Label();
            this.panel_suppliesInfoBlack = new System.Windows.Forms.Panel();
            this.panelBlack = new System.Windows.Forms.Panel();
            this.label_cartridgeLevelBlack = new System.Windows.Forms.Label();
            this.label_cartridgeTitleBlack = new System.Windows.Forms.Label();
            this.panel_cartridgeLevelBlack = new System.Windows.Forms.Panel();
            this.suppliesGasGageControl_Black = new SuppliesGasGageControl();
            this.label_cartridgePartNumberBlack = new System.Windows.Forms.Label();
            this.panel_suppliesSummaryBanner = new System.Windows.Forms.Panel();
            this.label_suppliesSummaryBanner = new System.Windows.Forms.Label();
            this.panel_deviceStatus = new System.Windows.Forms.Panel();
            this.panel_deviceStatusInfo = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label_statusLine03 = new System.Windows.Forms.Label();
            this.label_statusLine02 = new System.Windows.Forms.Label();
            this.label_statusLine01 = new System.Windows.Forms.Label();
            this.label_statusLine00 = new System.Windows.Forms.Label();
            this.label_status = new System.Windows.Forms.Label();
            this.label_productName = new System.Windows.Forms.Label();
            this.pictureBox_printerImage = new System.Windows.Forms.PictureBox();
            this.panel_deviceStatusBaner = new System.Windows.Forms.Panel();
            this.label_deviceStatusBaner = new System.Windows.Forms.Label();
            this.printForm = new TMGDevelopment.Windows.Forms.PrintForm(this.components);
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.mainPanel.SuspendLayout();
            this.panel_SuppliesSummary.SuspendLayout();
            this.panel_suppliesSummaryInfo.SuspendLayout();
            this.panel_suppliesSummaryFooter.SuspendLayout();
            this.panel_suppliesRow02.SuspendLayout();
            this.panel_suppliesInfoYellow.SuspendLayout();
            this.panelYellow.SuspendLayout();
            this.panel_cartridgeLevelYellow.SuspendLayout();
            this.panel_suppliesInfoMagenta.SuspendLayout();
            this.panelMagenta.SuspendLayout();
            this.panel_cartridgeLevelMagenta.SuspendLayout();
            this.panel_suppliesRow01.SuspendLayout();
            this.panel_suppliesInfoCyan.SuspendLayout();
            this.panelCyan.SuspendLayout();
            this.panel_cartridgeLevelCyan.SuspendLayout();
            this.panel_suppliesInfoBlack.SuspendLayout();
            this.panelBlack.SuspendLayout();
            this.panel_cartridgeLevelBlack.SuspendLayout();
            this.panel_suppliesSummaryBanner.SuspendLayout();
            this.panel_deviceStatus.SuspendLayout();
            this.panel_deviceStatusInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_printerImage)).BeginInit();
            this.panel_deviceStatusBaner.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.panel_SuppliesSummary);
            this.mainPanel.Controls.Add(this.panel_deviceStatus);
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.Name = "mainPanel";
            // 
            // panel_SuppliesSummary
            // 
            this.panel_SuppliesSummary.Controls.Add(this.panel_suppliesSummaryInfo);
            this.panel_SuppliesSummary.Controls.Add(this.panel_suppliesSummaryBanner);
            resources.ApplyResources(this.panel_SuppliesSummary, "panel_SuppliesSummary");
            this.panel_SuppliesSummary.Name = "panel_SuppliesSummary";
            // 
            // panel_suppliesSummaryInfo
            // 
            this.panel_suppliesSummaryInfo.Controls.Add(this.panel_suppliesSummaryFooter);
            this.panel_suppliesSummaryInfo.Controls.Add(this.panel_suppliesRow02);
            this.panel_suppliesSummaryInfo.Controls.Add(this.panel_suppliesRow01);
            resources.ApplyResources(this.panel_suppliesSummaryInfo, "panel_suppliesSummaryInfo");
            this.panel_suppliesSummaryInfo.Name = "panel_suppliesSummaryInfo";
            // 
            // panel_suppliesSummaryFooter
            // 
            this.panel_suppliesSummaryFooter.Controls.Add(this.label_suppliesSummaryNote01);
            resources.ApplyResources(this.panel_suppliesSummaryFooter, "panel_suppliesSummaryFooter");
            this.panel_suppliesSummaryFooter.Name = "panel_suppliesSummaryFooter";
            // 
            // label_suppliesSummaryNote01
            // 
            this.label_suppliesSummaryNote01.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_suppliesSummaryNote01, "label_suppliesSummaryNote01");
            this.label_suppliesSummaryNote01.Name = "label_suppliesSummaryNote01";
            // 
            // panel_suppliesRow02
            // 
            this.panel_suppliesRow02.Controls.Add(this.panel_suppliesInfoYellow);
            this.panel_suppliesRow02.Controls.Add(this.panel_suppliesInfoMagenta);
            resources.ApplyResources(this.panel_suppliesRow02, "panel_suppliesRow02");
            this.panel_suppliesRow02.Name = "panel_suppliesRow02";
            // 
            // panel_suppliesInfoYellow
            // 
            this.panel_suppliesInfoYellow.Controls.Add(this.panelYellow);
            this.panel_suppliesInfoYellow.Controls.Add(this.panel_cartridgeLevelYellow);
            this.panel_suppliesInfoYellow.Controls.Add(this.label_cartridgePartNumberYellow);
            resources.ApplyResources(this.panel_suppliesInfoYellow, "panel_suppliesInfoYellow");
            this.panel_suppliesInfoYellow.Name = "panel_suppliesInfoYellow";
            // 
            // panelYellow
            // 
            this.panelYellow.Controls.Add(this.label_cartridgeLevelYellow);
            this.panelYellow.Controls.Add(this.label_cartridgeTitleYellow);
            resources.ApplyResources(this.panelYellow, "panelYellow");
            this.panelYellow.Name = "panelYellow";
            // 
            // label_cartridgeLevelYellow
            // 
            this.label_cartridgeLevelYellow.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_cartridgeLevelYellow, "label_cartridgeLevelYellow");
            this.label_cartridgeLevelYellow.Name = "label_cartridgeLevelYellow";
            // 
            // label_cartridgeTitleYellow
            // 
            this.label_cartridgeTitleYellow.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_cartridgeTitleYellow, "label_cartridgeTitleYellow");
            this.label_cartridgeTitleYellow.Name = "label_cartridgeTitleYellow";
            // 
            // panel_cartridgeLevelYellow
            // 
            this.panel_cartridgeLevelYellow.Controls.Add(this.suppliesGasGageControl_Yellow);
            resources.ApplyResources(this.panel_cartridgeLevelYellow, "panel_cartridgeLevelYellow");
            this.panel_cartridgeLevelYellow.Name = "panel_cartridgeLevelYellow";
            // 
            // suppliesGasGageControl_Yellow
            // 
            resources.ApplyResources(this.suppliesGasGageControl_Yellow, "suppliesGasGageControl_Yellow");
            this.suppliesGasGageControl_Yellow.BackColor = System.Drawing.Color.White;
            this.suppliesGasGageControl_Yellow.MaximumSize = new System.Drawing.Size(1185, 31);
            this.suppliesGasGageControl_Yellow.Name = "suppliesGasGageControl_Yellow";
            // 
            // label_cartridgePartNumberYellow
            // 
            this.label_cartridgePartNumberYellow.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_cartridgePartNumberYellow, "label_cartridgePartNumberYellow");
            this.label_cartridgePartNumberYellow.Name = "label_cartridgePartNumberYellow";
            // 
            // panel_suppliesInfoMagenta
            // 
            this.panel_suppliesInfoMagenta.Controls.Add(this.panelMagenta);
            this.panel_suppliesInfoMagenta.Controls.Add(this.panel_cartridgeLevelMagenta);
            this.panel_suppliesInfoMagenta.Controls.Add(this.label_cartridgePartNumberMagenta);
            resources.ApplyResources(this.panel_suppliesInfoMagenta, "panel_suppliesInfoMagenta");
            this.panel_suppliesInfoMagenta.Name = "panel_suppliesInfoMagenta";
            // 
            // panelMagenta
            // 
            this.panelMagenta.Controls.Add(this.label_cartridgeLevelMagenta);
            this.panelMagenta.Controls.Add(this.label_cartridgeTitleMagenta);
            resources.ApplyResources(this.panelMagenta, "panelMagenta");
            this.panelMagenta.Name = "panelMagenta";
            // 
            // label_cartridgeLevelMagenta
            // 
            this.label_cartridgeLevelMagenta.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_cartridgeLevelMagenta, "label_cartridgeLevelMagenta");
            this.label_cartridgeLevelMagenta.Name = "label_cartridgeLevelMagenta";
            // 
            // label_cartridgeTitleMagenta
            // 
            this.label_cartridgeTitleMagenta.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_cartridgeTitleMagenta, "label_cartridgeTitleMagenta");
            this.label_cartridgeTitleMagenta.Name = "label_cartridgeTitleMagenta";
            // 
            // panel_cartridgeLevelMagenta
            // 
            this.panel_cartridgeLevelMagenta.Controls.Add(this.suppliesGasGageControl_Magenta);
            resources.ApplyResources(this.panel_cartridgeLevelMagenta, "panel_cartridgeLevelMagenta");
            this.panel_cartridgeLevelMagenta.Name = "panel_cartridgeLevelMagenta";
            // 
            // suppliesGasGageControl_Magenta
            // 
            resources.ApplyResources(this.suppliesGasGageControl_Magenta, "suppliesGasGageControl_Magenta");
            this.suppliesGasGageControl_Magenta.BackColor = System.Drawing.Color.White;
            this.suppliesGasGageControl_Magenta.MaximumSize = new System.Drawing.Size(1185, 31);
            this.suppliesGasGageControl_Magenta.Name = "suppliesGasGageControl_Magenta";
            // 
            // label_cartridgePartNumberMagenta
            // 
            this.label_cartridgePartNumberMagenta.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_cartridgePartNumberMagenta, "label_cartridgePartNumberMagenta");
            this.label_cartridgePartNumberMagenta.Name = "label_cartridgePartNumberMagenta";
            // 
            // panel_suppliesRow01
            // 
            this.panel_suppliesRow01.Controls.Add(this.panel_suppliesInfoCyan);
            this.panel_suppliesRow01.Controls.Add(this.panel_suppliesInfoBlack);
            resources.ApplyResources(this.panel_suppliesRow01, "panel_suppliesRow01");
            this.panel_suppliesRow01.Name = "panel_suppliesRow01";
            // 
            // panel_suppliesInfoCyan
            // 
            this.panel_suppliesInfoCyan.Controls.Add(this.panelCyan);
            this.panel_suppliesInfoCyan.Controls.Add(this.panel_cartridgeLevelCyan);
            this.panel_suppliesInfoCyan.Controls.Add(this.label_cartridgePartNumberCyan);
            resources.ApplyResources(this.panel_suppliesInfoCyan, "panel_suppliesInfoCyan");
            this.panel_suppliesInfoCyan.Name = "panel_suppliesInfoCyan";
            // 
            // panelCyan
            // 
            this.panelCyan.Controls.Add(this.label_cartridgeLevelCyan);
            this.panelCyan.Controls.Add(this.label_cartridgeTitleCyan);
            resources.ApplyResources(this.panelCyan, "panelCyan");
            this.panelCyan.Name = "panelCyan";
            // 
            // label_cartridgeLevelCyan
            // 
            this.label_cartridgeLevelCyan.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_cartridgeLevelCyan, "label_cartridgeLevelCyan");
            this.label_cartridgeLevelCyan.Name = "label_cartridgeLevelCyan";
            // 
            // label_cartridgeTitleCyan
            // 
            this.label_cartridgeTitleCyan.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_cartridgeTitleCyan, "label_cartridgeTitleCyan");
            this.label_cartridgeTitleCyan.Name = "label_cartridgeTitleCyan";
            // 
            // panel_cartridgeLevelCyan
            // 
            this.panel_cartridgeLevelCyan.Controls.Add(this.suppliesGasGageControl_Cyan);
            resources.ApplyResources(this.panel_cartridgeLevelCyan, "panel_cartridgeLevelCyan");
            this.panel_cartridgeLevelCyan.Name = "panel_cartridgeLevelCyan";
            // 
            // suppliesGasGageControl_Cyan
            // 
            resources.ApplyResources(this.suppliesGasGageControl_Cyan, "suppliesGasGageControl_Cyan");
            this.suppliesGasGageControl_Cyan.BackColor = System.Drawing.Color.White;
            this.suppliesGasGageControl_Cyan.MaximumSize = new System.Drawing.Size(1185, 31);
            this.suppliesGasGageControl_Cyan.Name = "suppliesGasGageControl_Cyan";
            // 
            // label_cartridgePartNumberCyan
            // 
            this.label_cartridgePartNumberCyan.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_cartridgePartNumberCyan, "label_cartridgePartNumberCyan");
            this.label_cartridgePartNumberCyan.Name = "label_cartridgePartNumberCyan";
            // 
            // panel_suppliesInfoBlack
            // 
            this.panel_suppliesInfoBlack.Controls.Add(this.panelBlack);
            this.panel_suppliesInfoBlack.Controls.Add(this.panel_cartridgeLevelBlack);
            this.panel_suppliesInfoBlack.Controls.Add(this.label_cartridgePartNumberBlack);
            resources.ApplyResources(this.panel_suppliesInfoBlack, "panel_suppliesInfoBlack");
            this.panel_suppliesInfoBlack.Name = "panel_suppliesInfoBlack";
            // 
            // panelBlack
            // 
            this.panelBlack.Controls.Add(this.label_cartridgeLevelBlack);
            this.panelBlack.Controls.Add(this.label_cartridgeTitleBlack);
            resources.ApplyResources(this.panelBlack, "panelBlack");
            this.panelBlack.Name = "panelBlack";
            // 
            // label_cartridgeLevelBlack
            // 
            this.label_cartridgeLevelBlack.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_cartridgeLevelBlack, "label_cartridgeLevelBlack");
            this.label_cartridgeLevelBlack.Name = "label_cartridgeLevelBlack";
            // 
            // label_cartridgeTitleBlack
            // 
            this.label_cartridgeTitleBlack.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_cartridgeTitleBlack, "label_cartridgeTitleBlack");
            this.label_cartridgeTitleBlack.Name = "label_cartridgeTitleBlack";
            // 
            // panel_cartridgeLevelBlack
            // 
            this.panel_cartridgeLevelBlack.Controls.Add(this.suppliesGasGageControl_Black);
            resources.ApplyResources(this.panel_cartridgeLevelBlack, "panel_cartridgeLevelBlack");
            this.panel_cartridgeLevelBlack.Name = "panel_cartridgeLevelBlack";
            // 
            // suppliesGasGageControl_Black
            // 
            resources.ApplyResources(this.suppliesGasGageControl_Black, "suppliesGasGageControl_Black");
            this.suppliesGasGageControl_Black.BackColor = System.Drawing.Color.White;
            this.suppliesGasGageControl_Black.MaximumSize = new System.Drawing.Size(1185, 31);
            this.suppliesGasGageControl_Black.Name = "suppliesGasGageControl_Black";
            // 
            // label_cartridgePartNumberBlack
            // 
            this.label_cartridgePartNumberBlack.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_cartridgePartNumberBlack, "label_cartridgePartNumberBlack");
            this.label_cartridgePartNumberBlack.Name = "label_cartridgePartNumberBlack";
            // 
            // panel_suppliesSummaryBanner
            // 
            this.panel_suppliesSummaryBanner.Controls.Add(this.label_suppliesSummaryBanner);
            resources.ApplyResources(this.panel_suppliesSummaryBanner, "panel_suppliesSummaryBanner");
            this.panel_suppliesSummaryBanner.Name = "panel_suppliesSummaryBanner";
            // 
            // label_suppliesSummaryBanner
            // 
            this.label_suppliesSummaryBanner.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label_suppliesSummaryBanner.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(143)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.label_suppliesSummaryBanner, "label_suppliesSummaryBanner");
            this.label_suppliesSummaryBanner.ForeColor = System.Drawing.Color.White;
            this.label_suppliesSummaryBanner.Name = "label_suppliesSummaryBanner";
            // 
            // panel_deviceStatus
            // 
            this.panel_deviceStatus.Controls.Add(this.panel_deviceStatusInfo);
            this.panel_deviceStatus.Controls.Add(this.panel_deviceStatusBaner);
            resources.ApplyResources(this.panel_deviceStatus, "panel_deviceStatus");
            this.panel_deviceStatus.Name = "panel_deviceStatus";
            // 
            // panel_deviceStatusInfo
            // 
            this.panel_deviceStatusInfo.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel_deviceStatusInfo, "panel_deviceStatusInfo");
            this.panel_deviceStatusInfo.Name = "panel_deviceStatusInfo";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_printerImage, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label_productName);
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.label_statusLine03);
            this.panel2.Controls.Add(this.label_statusLine02);
            this.panel2.Controls.Add(this.label_statusLine01);
            this.panel2.Controls.Add(this.label_statusLine00);
            this.panel2.Controls.Add(this.label_status);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label_statusLine03
            // 
            this.label_statusLine03.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_statusLine03, "label_statusLine03");
            this.label_statusLine03.Name = "label_statusLine03";
            // 
            // label_statusLine02
            // 
            this.label_statusLine02.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_statusLine02, "label_statusLine02");
            this.label_statusLine02.Name = "label_statusLine02";
            // 
            // label_statusLine01
            // 
            this.label_statusLine01.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_statusLine01, "label_statusLine01");
            this.label_statusLine01.Name = "label_statusLine01";
            // 
            // label_statusLine00
            // 
            this.label_statusLine00.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_statusLine00, "label_statusLine00");
            this.label_statusLine00.Name = "label_statusLine00";
            // 
            // label_status
            // 
            this.label_status.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_status, "label_status");
            this.label_status.Name = "label_status";
            // 
            // label_productName
            // 
            this.label_productName.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.label_productName, "label_productName");
            this.label_productName.Name = "label_productName";
            // 
            // pictureBox_printerImage
            // 
            this.pictureBox_printerImage.AccessibleRole = System.Windows.Forms.AccessibleRole.Graphic;
            resources.ApplyResources(this.pictureBox_printerImage, "pictureBox_printerImage");
            this.pictureBox_printerImage.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox_printerImage.Name = "pictureBox_printerImage";
            this.pictureBox_printerImage.TabStop = false;
            // 
            // panel_deviceStatusBaner
            // 
            this.panel_deviceStatusBaner.Controls.Add(this.label_deviceStatusBaner);
            resources.ApplyResources(this.panel_deviceStatusBaner, "panel_deviceStatusBaner");
            this.panel_deviceStatusBaner.Name = "panel_deviceStatusBaner";
            // 
            // label_deviceStatusBaner
            // 
            this.label_deviceStatusBaner.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label_deviceStatusBaner.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(143)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.label_deviceStatusBaner, "label_deviceStatusBaner");
            this.label_deviceStatusBaner.ForeColor = System.Drawing.Color.White;
            this.label_deviceStatusBaner.Name = "label_deviceStatusBaner";
            // 
            // printForm
            // 
            this.printForm.BodyContainer = this.mainPanel;
            // 
            // printDialog
            // 
            this.printDialog.Document = this.printForm;
            // 
            // CL20DeviceStatusControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.mainPanel);
            this.Name = "CL20DeviceStatusControl";
            this.mainPanel.ResumeLayout(false);
            this.panel_SuppliesSummary.ResumeLayout(false);
            this.panel_suppliesSummaryInfo.ResumeLayout(false);
            this.panel_suppliesSummaryFooter.ResumeLayout(false);
            this.panel_suppliesRow02.ResumeLayout(false);
            this.panel_suppliesInfoYellow.ResumeLayout(false);
            this.panelYellow.ResumeLayout(false);
            this.panel_cartridgeLevelYellow.ResumeLayout(false);
            this.panel_cartridgeLevelYellow.PerformLayout();
            this.panel_suppliesInfoMagenta.ResumeLayout(false);
            this.panelMagenta.ResumeLayout(false);
            this.panel_cartridgeLevelMagenta.ResumeLayout(false);
            this.panel_cartridgeLevelMagenta.PerformLayout();
            this.panel_suppliesRow01.ResumeLayout(false);
            this.panel_suppliesInfoCyan.ResumeLayout(false);
            this.panelCyan.ResumeLayout(false);
            this.panel_cartridgeLevelCyan.ResumeLayout(false);
            this.panel_cartridgeLevelCyan.PerformLayout();
            this.panel_suppliesInfoBlack.ResumeLayout(false);
            this.panelBlack.ResumeLayout(false);
            this.panel_cartridgeLevelBlack.ResumeLayout(false);
            this.panel_cartridgeLevelBlack.PerformLayout();
            this.panel_suppliesSummaryBanner.ResumeLayout(false);
            this.panel_deviceStatus.ResumeLayout(false);
            this.panel_deviceStatusInfo.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_printerImage)).EndInit();
            this.panel_deviceStatusBaner.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

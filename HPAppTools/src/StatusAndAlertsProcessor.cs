using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;

using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.HPXML;
using Com.HP.HPXML.Mapper;
using static Com.HP.HPXML.Mapper.UiElementMapper;
using System;
using System.IO;
using System.Text;
using System.Collections;

namespace Com.HP.App.HPAppTools
{
    /// <summary>
    /// Turns a device's status categories and one chosen alert into UI text: up to 4 device status
    /// lines, up to 2 alert lines, a tray tooltip, severity, a supply flag, a help code, a picture
    /// id and link flags. Everything is computed once, in the constructor, except
    /// DetailConditionBody, which is worked out each time it is read.
    /// </summary>
    public class StatusAndAlertsProcessor
    {
        /// <summary>
        /// Size of the device status array. Handlers write fixed slots 0 to 3, so lowering this
        /// would throw IndexOutOfRangeException in the paper prompt handler.
        /// </summary>
        private readonly int _maxDevStatusMessages = 4;
        /// <summary>
        /// Size of the alert array. Handlers write slots 0 and 1 directly.
        /// </summary>
        private readonly int _maxAlertMessages = 2;

        private ClientDevice _device = null;
        private UiStatusCategory[] _statusItems;
        private AlertTableData _alertData = null;
        private bool _showAlertAsPrimaryStatusMessage = false;
        private StringFactory _sf = null;

        //  These are the status and alert related members
        private string[] _deviceStatusMessages = null;
        private string[] _alertMessages = null;
        private string _systrayMessage = null;
        private UiAlertSeverity _severity = UiAlertSeverity.Undefined;
        private bool _supplyAlert = false;
        private string _dynamicPicture = null;
        private string _helpLinkCode = null;
        private LedmAlertsUiElementMapper _alertsMapper;

        private bool _fraudLink = false;
        private bool _orderSuppliesLink = false;
        private bool _suppliesStatusLink = false;
        private bool _returnandRecyclingLink = false;
        private bool _suppliesOffersLink = false;

        //  supplies status related members
        private bool _used = false;
        private bool _veryLowPrompt = false;
        private bool _veryLowStop = false;
        private bool _veryLowContinue = false;
        private bool _veryLowContinueInBlack = false;
        private bool _low = false;
        private bool _nonHP = false;
        private bool _missingMem = false;
        private bool _badDataFromMem = false;
        private bool _monochromeProduct = false;


        /*
         * StatusAndAlertsProcessor() 
         * 
         * Purpose:  Determines the main status message that the UI shows.
         */
        public StatusAndAlertsProcessor(LedmAlertsUiElementMapper alertsMapper, ClientDevice device, AlertTableData alertData, UiStatusCategory[] statusItems)
        {
            _device = device;
            _statusItems = statusItems;
            _showAlertAsPrimaryStatusMessage = false;
            _alertData = alertData;
            _alertsMapper = alertsMapper;

            DebugOutput.WriteLine("StatusAndAlertsProcessor() entered...", 3);

            if (alertData != null)
            {
                DebugOutput.WriteLine("StatusAndAlertsProcessor() alertData = " + alertData.ToString(), 3);
            }
            else
            {
                DebugOutput.WriteLine("StatusAndAlertsProcessor() alertData = null ", 3);
            }

            if (statusItems != null)
            {
                int index = 0;
                foreach (UiStatusCategory statusCatigoryItem in statusItems)
                {
                    DebugOutput.WriteLine("StatusAndAlertsProcessor() statusItem[" + index + "] = " + statusCatigoryItem.ToString(), 3);
                    ++index;
                }
            }
            else
            {
                DebugOutput.WriteLine("StatusAndAlertsProcessor() statusItem = null ", 3);
            }


            // The string factory must be fetched before message generation below, since every text
            // lookup goes through _sf. The device must hold a ViewProcessor under this key, or the
            // cast or the next line throws.
            ViewProcessor localDeviceViewProcessor = (ViewProcessor)_device["ViewProcessor"];
            _sf = localDeviceViewProcessor.StringFactory;

            // Resetting has to run before setStatusAndAlertMembers, because that method fills in
            // only the members that the current alert touches.
            initializeMembers();
            setStatusAndAlertMembers();

        }  // END StatusAndAlertsProcessor()


        /// <summary>
        /// This overload picks the alert from a whole table. _statusItems must be assigned before
        /// findAlertToUseForStatus, because that method reads _statusItems[0].
        /// </summary>
        public StatusAndAlertsProcessor(ClientDevice device, AlertTableData[] alertTable, UiStatusCategory[] statusItems, bool showWarningAlertsInDevStatus)
        {
            _device = device;
            _statusItems = statusItems;
            // This is set to false before the search, which may set it to true. Moving this line
            // after the search would undo the search's choice.
            _showAlertAsPrimaryStatusMessage = false;
            _alertData = findAlertToUseForStatus(alertTable);


            if (alertTable != null)
            {
                DebugOutput.WriteLine("StatusAndAlertsProcessor() entered.  Alert Table length = " + alertTable.Length, 3);
            }

            if (_alertData != null)
            {
                DebugOutput.WriteLine("StatusAndAlertsProcessor() alertData = " + _alertData.ToString(), 3);
            }
            else
            {
                DebugOutput.WriteLine("StatusAndAlertsProcessor() alertData = null ", 3);
            }

            if (statusItems != null)
            {
                int index = 0;
                foreach (UiStatusCategory statusCatigoryItem in statusItems)
                {
                    DebugOutput.WriteLine("StatusAndAlertsProcessor() statusItem[" + index + "] = " + statusCatigoryItem.ToString(), 3);
                    ++index;
                }
            }
            else
            {
                DebugOutput.WriteLine("StatusAndAlertsProcessor() statusItem = null ", 3);
            }


            ViewProcessor localDeviceViewProcessor = (ViewProcessor)_device["ViewProcessor"];
            _sf = localDeviceViewProcessor.StringFactory;

            initializeMembers();
            setStatusAndAlertMembers();

        }  // END StatusAndAlertsProcessor()


        /*
         * DeviceStatusMessages
         * 
         * GET Accessor for _deviceStatusMessages[] array
         */
        public string[] DeviceStatusMessages
        {
            get
            {
                return _deviceStatusMessages;
            }  // END GET
        }  // END DeviceStatusMessages


        /// <summary>
        /// Returns the consumable label from the first ConsumableName detail of the alert, cast
        /// from its detail data. It returns Unknown when there is no alert, no details, or no such
        /// detail.
        /// </summary>
        public UiConsumableLabelCodes MarkerColor
        {
            get
            {
                if (_alertData != null && _alertData.alertDetails != null)
                {
                    foreach (AlertTableData.UiAlertsDetails alertDetailsItem in _alertData.alertDetails)
                    {
                        if (alertDetailsItem._alertDetailsCategory == UiAlertDetailsCategory.ConsumableName)
                        {
                            return (UiConsumableLabelCodes)alertDetailsItem._alertDetailsData;
                        }
                    }
                }

                return UiConsumableLabelCodes.Unknown;
            }
        }


        /*
         * isAlertPresent
         * 
         * Indicates whether an alert is present.
         */
        public bool isAlertPresent()
        {
            if (_alertData != null && UiProductStatusAlertID.NoAlert != _alertData.productStatusAlertID)
            {
                return true;
            }

            return false;

        }  // END isAlertPresent


        /*
         * AlertMessages
         * 
         * GET Accessor for _alertMessages[] array
         */
        public string[] AlertMessages
        {
            get
            {
                return _alertMessages;
            }  // END GET

        }  // END AlertMessages


        /// <summary>
        /// Set only on the supplies alert path. It stays false for every other alert and when there
        /// is no alert.
        /// </summary>
        public bool HelpMessage
        {
            get;
            private set;
        }   // END HelpMessage


        /*
         * SystrayMessage
         * 
         * GET Accessor for _systrayMessage
         */
        public string SystrayMessage
        {
            get
            {
                return _systrayMessage;
            }  // END GET

        }  // END SystrayMessage


        /*
         * Severity
         * 
         * GET Accessor for _severity
         */
        public UiAlertSeverity Severity
        {
            get
            {
                return _severity;
            }  // END GET

        }  // END Severity


        /*
         * SupplyAlert
         * 
         * GET Accessor for _supplyAlert
         */
        public bool SupplyAlert
        {
            get
            {
                return _supplyAlert;
            }  // END GET

        }  // END SupplyAlert


        /*
         * DynamicPicture
         * 
         * GET Accessor for _dynamicPicture
         */
        public string DynamicPicture
        {
            get
            {
                return _dynamicPicture;
            }  // END GET

        }  // END DynamicPicture


        /*
         * HelpLinkCode
         * 
         * GET Accessor for _helpLinkCode
         */
        public string HelpLinkCode
        {
            get
            {
                return _helpLinkCode;
            }  // END GET

        }  // END HelpLinkCode


        /*
         * FraudLink
         * 
         * GET Accessor for _fraudLink
         */
        public bool FraudLink
        {
            get
            {
                return _fraudLink;
            }  // END GET

        }  // END FraudLink


        /*
         * OrderSuppliesLink
         * 
         * GET Accessor for _orderSuppliesLink
         */
        public bool OrderSuppliesLink
        {
            get
            {
                return _orderSuppliesLink;
            }  // END GET

        }  // END OrderSuppliesLink


        /*
         * SuppliesStatusLink
         * 
         * GET Accessor for _suppliesStatusLink
         */
        public bool SuppliesStatusLink
        {
            get
            {
                return _suppliesStatusLink;
            }  // END GET

        }  // END SuppliesStatusLink


        /*
         * ReturnAndRecyclingLink
         * 
         * GET Accessor for _returnandRecyclingLink
         */
        public bool ReturnAndRecyclingLink
        {
            get
            {
                return _returnandRecyclingLink;
            }  // END GET

        }  // END ReturnAndRecyclingLink


        /*
         * SuppliesOffersLink
         * 
         * GET Accessor for _suppliesOffersLink
         */
        public bool SuppliesOffersLink
        {
            get
            {
                return _suppliesOffersLink;
            }  // END GET

        }  // END SuppliesOffersLink


        /*
         * initializeMembers()
         * 
         * Purpose:  Sets all of our members to intial status (i.e., no status).
         */
        private void initializeMembers()
        {
            // Set all the status and alert related members to "blank" status
            _deviceStatusMessages = null;
            _alertMessages = null;
            _systrayMessage = null;
            _severity = UiAlertSeverity.Undefined;
            _supplyAlert = false;
            _dynamicPicture = null;
            _helpLinkCode = null;
            _fraudLink = false;
            _orderSuppliesLink = false;
            _suppliesStatusLink = false;
            _returnandRecyclingLink = false;
            _suppliesOffersLink = false;      
            
        }  // END initializeMembers()


        /*
         * setStatusAndAlertMembers()
         * 
         * Determines what the main status and alert messages are to be for UI purposes.
         */
        private void setStatusAndAlertMembers()
        {
            // Get set for status and alerts related operations

            generateMessageStrings();

            setSeverity();

            setSupplyAlert();

            setAlertLinks_HelpCodes_Picture();

        }  // END setStatusAndAlertMembers()


        /*
         * generateMessageStrings()
         */
        private void generateMessageStrings()
        {

            // The status array is always allocated, so DeviceStatusMessages is never null after
            // construction, even when there is no alert.
            initializeDevStatusMessageStrings(_maxDevStatusMessages);

            if (isAlertPresent())
            {
                generateAlertAndDeviceStatusMessages();
            }
            else
            {
                generateDeviceStatusMessages();
            }

        }  // END generateMessageStrings()


        /// <summary>
        /// Fills only line 0, from the first status category. _statusItems must be non-null and
        /// non-empty here, or this throws.
        /// </summary>
        private void generateDeviceStatusMessages()
        {
            string sid = null;

            // cover open/close alert is currently the only device status since we are making this its own alert.
            if (_statusItems[0].ToString().Equals("closeDoorOrCover"))
            {
                sid = "res_alertID_closeDoor";
            }
            else
            {
                sid = "res_statusCategory_" + _statusItems[0].ToString();
            }

            // A lookup whose result contains the id itself is taken to mean the resource has no
            // text. The line is then set to a single space, not to the id and not to "".
            if (_sf.GetString(sid).Contains(sid))
            {
                _deviceStatusMessages[0] = " ";
            }
            else
            {
                _deviceStatusMessages[0] = _sf.GetString(sid);
            }

        }  // END generateDeviceStatusMessages()




        /*
         * SupplyPercentageRemaining
         * 
         * GET Accessor for _marker Percentage
         */
        public string SupplyPercentageRemaining
        {
            get;
            private set;
        }  // END SupplyPercentageRemaining


        /*
         * SupplyPagesRemaining
         * 
         * GET Accessor for _marker pages
         */
        public string SupplyPagesRemaining
        {
            get;
            private set;
        }  // END SupplyPagesRemaining

        /*
         * SupplyPartNumber
         * 
         * GET Accessor for _marker Part Number
         */
        public string SupplyPartNumber
        {
            get;
            private set;
        }  // END SupplyPartNumber

        /*
         * ConsumableEstimatedPagesSupported
         * 
         * GET Accessor for _consumableEstimatedPages
         */
        public bool ConsumableEstimatedPagesSupported
        {
            get;
            private set;
        }  // END ConsumableEstimatedPagesSupported

        /*
         * DetailConditionBody
         * 
         * GET Accessor for the detail body text of the alert's marker
         */
        public string DetailConditionBody
        {
            get
            {
                // Finds the supply data whose label matches MarkerColor and builds the condition
                // note from it. As a side effect it sets ConsumableEstimatedPagesSupported,
                // SupplyPagesRemaining and SupplyPartNumber. It returns null when there is no
                // mapper, no labels, no matching label, or no flag that leads to a note.
                string retStr = null;

                // Get a pointer to printable supplies status data for ALL supported consumabled labled codes (e.g., black, cyan, magenta and yellow.)
                if (_alertsMapper != null)
                {
                    UiConsumableLabelCodes[] allUILabelCodes = _alertsMapper.getSupportedConsumableLabelCodes();
                    if (allUILabelCodes != null && allUILabelCodes.Length > 0)
                    {
                        foreach (UiConsumableLabelCodes uiLabelCodeItem in allUILabelCodes)
                        {
                            // MarkerColor walks the alert details again on each pass. Only the
                            // first match is used, because of the break below.
                            if (MarkerColor == uiLabelCodeItem)
                            {
                                SuppliesStatusData ssdata = _alertsMapper.getConsumableData(uiLabelCodeItem);
                                SuppliesStatusProcessor ssp = new SuppliesStatusProcessor(_device, ssdata);

                                ConsumableEstimatedPagesSupported = ssdata.consumableEstimatedPagesSupported;
                                SupplyPagesRemaining = GetAPR(ssdata);
                                SupplyPartNumber = ssdata.partNumber;

                                switch (uiLabelCodeItem)
                                {
                                    case UiConsumableLabelCodes.Black:
                                        processBlack(ssp);
                                        break;
                                    case UiConsumableLabelCodes.Cyan:
                                        processCyan(ssp);
                                        break;
                                    case UiConsumableLabelCodes.Magenta:
                                        processMagenta(ssp);
                                        break;
                                    case UiConsumableLabelCodes.Yellow:
                                        processYellow(ssp);
                                        break;
                                    default:
                                        break;
                                }

                                // The monochrome flag is set here, after the flags are updated and
                                // before the note is picked. Missing and bad memory states lead to
                                // a note only when this is true.
                                _monochromeProduct = (_alertsMapper.ColorSupported ? false : true);
                                retStr = GetDetailConditionBodyString();
                                break;
                            }  // if(MarkerColor == uiLabelCodeItem)
                        }  // foreach (UiConsumableLabelCodes uiLabelCodeItem in allUILabelCodes)
                    }  // if (allUILabelCodes != null && allUILabelCodes.Length > 0)
                }  // if (_alertsMapper != null)

                return retStr;
            }
        }  // END DetailConditionBody

        /// <summary>
        /// Builds the approximate pages remaining text. It returns null unless estimated pages,
        /// pages remaining and percent remaining are all supported.
        /// </summary>
        private string GetAPR(SuppliesStatusData suppliesData)
        {
            string strAPR = null;

            if (suppliesData.consumableEstimatedPagesSupported
                && suppliesData.pagesRemainingSupported
                && suppliesData.percentRemainingSupported)
            {
                decimal supplyPercentRemaining = suppliesData.percentRemaining;
                int consumableEstimatedPages = suppliesData.consumableEstimatedPages;
                // 80 percent of the estimated page count. For example, 2000 estimated pages gives
                // 1600.
                int LessThanThisValue = (int)(consumableEstimatedPages * .8);

                int supplyPagesRemaining = suppliesData.pagesRemaining;

                // Above 80 percent remaining, the text shows "greater than" that 80 percent
                // figure, without an asterisk. For example, 2000 estimated pages gives 1600.
                if (supplyPercentRemaining > 80)
                {
                    String greaterThanText = _sf.GetString("res_greater_than_number");
                    strAPR = String.Format(greaterThanText, RoundToNearest50(LessThanThisValue));
                }
                else if (supplyPagesRemaining < 50)
                {
                    String lessThanText = _sf.GetString("res_less_than_number");
                    String apr50 = String.Format(lessThanText, 50);
                    strAPR = apr50 + " *";
                }
                else
                {
                    strAPR = RoundToNearest50(suppliesData.pagesRemaining).ToString() + " *";
                }
            }

            return strAPR;

        }  // END GetAPR()

        /*
         * RoundToNearest50
         *      Used in calculating Approximate PagesRemaining
         */
        private int RoundToNearest50(int num)
        {
            return (num - (num % 50));
        }  // END RoundToNearest50

        /*
         * processBlack()
         *      Helper method for DetailConditionBody GET accessor
         */
        private void processBlack(SuppliesStatusProcessor ssp)
        {
            setSuppliesInformation(ssp);
        }

        /*
         * processCyan()
         *      Helper method for DetailConditionBody GET accessor
         */
        private void processCyan(SuppliesStatusProcessor ssp)
        {
            setSuppliesInformation(ssp);
        }

        /*
         * processMagenta()
         *      Helper method for DetailConditionBody GET accessor
         */
        private void processMagenta(SuppliesStatusProcessor ssp)
        {
            
            setSuppliesInformation(ssp);
        }

        /*
         * processYellow()
         *      Helper method for DetailConditionBody GET accessor
         */
        private void processYellow(SuppliesStatusProcessor ssp)
        {
            setSuppliesInformation(ssp);
        }

        /*
         * setSuppliesInformation()
         *      Sets the appropriate member status variables based on suppliesStatus.
         * 
         */
        private void setSuppliesInformation(SuppliesStatusProcessor ssp)
        {

            switch (ssp.SuppliesData.state)
            {
                case UiConsumablesAuthorizationState.MissingMem:
                    _missingMem = true;
                    break;
                case UiConsumablesAuthorizationState.BadDataFromMem:
                    _badDataFromMem = true;
                    break;
                case UiConsumablesAuthorizationState.Used:
                    _used = true;
                    break;
                case UiConsumablesAuthorizationState.Trusted:
                    if (!ssp.SuppliesData.brandOption.Equals(UiConsumablesBrandOptions.HP))
                    {
                        _nonHP = true;
                    }

                    switch (ssp.SuppliesData.measuredQuantityState)
                    {
                        case UiConsumablesMeasuredQuantityState.Low:
                            _low = true;
                            break;
                        case UiConsumablesMeasuredQuantityState.VeryLowPrompt:
                            _veryLowPrompt = true;
                            break;
                        case UiConsumablesMeasuredQuantityState.VeryLowStop:
                            // A VeryLowStop quantity is split by the action the device will take.
                            // An action not listed here sets no flag.
                            switch (ssp.SuppliesData.stateAction)
                            {
                                
                                case UiConsumableStateAction.VeryLowContinue:
                                    _veryLowContinue = true;
                                    break;

                                case UiConsumableStateAction.VeryLowContinueInBlack:
                                    _veryLowContinueInBlack = true;
                                    break;

                                case UiConsumableStateAction.VeryLowStop:
                                    _veryLowStop = true;
                                    break;

                                default:
                                    break;
                            }
                            break;
                        // A measured quantity of Used is treated as very low continue, not as the
                        // _used flag, which only comes from the authorization state.
                        case UiConsumablesMeasuredQuantityState.Used:
                            _veryLowContinue = true;
                            break;

                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }  // END setSuppliesInformation()

        /*
         * GetDetailConditionBody()
         * 
         * This method returns appropriate detail body text for display in Advanced View.
         */
        private string GetDetailConditionBodyString()
        {
            string retDetailBody = null;

            if(_missingMem && _monochromeProduct ||
               _badDataFromMem && _monochromeProduct ||
               _used ||
               _veryLowContinue ||
               _veryLowContinueInBlack ||
               _nonHP ||
               _veryLowStop ||
               _veryLowPrompt ||
               _low)
            {
                if (_monochromeProduct && _low)
                {
                    retDetailBody = _sf.GetString("res_alertID_supplies_descr_low");
                }
                else if(_missingMem)
                {
                    retDetailBody = _sf.GetString("res_sup_bad_missing_elable_note");
                }
                else if (_badDataFromMem)
                {
                    retDetailBody = _sf.GetString("res_sup_bad_missing_elable_note");
                }
                else if (_used)
                {
                    retDetailBody = _sf.GetString("res_supply_note_used");
                }
                else if (_veryLowStop)
                {
                    retDetailBody = _sf.GetString("res_alertID_supplies_descr_veryLowStop");
                }
                else if (_veryLowPrompt)
                {
                    retDetailBody = _sf.GetString("res_alertID_supplies_descr_veryLowPrompt");
                }
                else if (_veryLowContinue)
                {
                    retDetailBody = _sf.GetString("res_alertID_supplies_descr_veryLowPrompt");
                }
                else if (_veryLowContinueInBlack)
                {
                    retDetailBody = _sf.GetString("res_alertID_supplies_descr_veryContInBlack");
                }
                else if (_low)
                {
                    retDetailBody = _sf.GetString("res_alertID_supplies_descr_low");
                }
                else if (_nonHP)
                {
                    retDetailBody = _sf.GetString("res_supply_note_nonHP");
                }
            }

            return retDetailBody;


        }  // END GetDetailConditionBody

        /*
         * initializeDevStatusMessageStrings()
         * 
         * Allocates storage for our strings and sets them all to blank.
         * 
         */
        private void initializeDevStatusMessageStrings(int numMessages)
        {
            // Allocate storage for our strings and 
            // Initialize all the strings to empty ("").
            _deviceStatusMessages = new string[numMessages];
            for (int i = 0; i < _deviceStatusMessages.Length; i++)
            {
                _deviceStatusMessages[i] = "";
            }

        }  // END initializeMessageStrings()



        /*
         * findAlertToUseForStatus()
         * 
         * Purpose:  There is an alert in the case where there was at least one warning or error recorded in the AlertTableData array from
         * the HP Toolkit.  Most of the time, our app will show a warning/error indicator light along with alert/error text, in place of
         * the more normal device status text.  See below for indications when this doesn't happen.
         */
        private AlertTableData findAlertToUseForStatus(AlertTableData[] alertTable)
        {

            // NOTE:  The Alert Table is valid until Status returns back to OK, At which point, the Alert Table will change to be empty. 

            AlertTableData alertItemRet = null;

            if (alertTable != null && alertTable.Length > 0)
            {
                // first check to see if there are any alerts at all.
                // Let me first try and find just a 'warning or error' alert 
                foreach (AlertTableData alertItem in alertTable)
                {
                    // first check to see if there are any alerts at all.
                    if (UiAlertSeverity.ErrorOrWarning == alertItem.alertSeverity)
                    {
                        _showAlertAsPrimaryStatusMessage = true;
                        alertItemRet = alertItem;
                        break;
                    }

                    // Secondly check to see if there is an alert that is device status (such as usb cable com error, cover open etc)                
                    if (_statusItems[0].ToString().Equals(alertItem.productStatusAlertID.ToString()))
                    {
                        _showAlertAsPrimaryStatusMessage = true;
                        alertItemRet = alertItem;
                        break;
                    }
                }
            }

            if (alertItemRet != null)
            {
                DebugOutput.WriteLine("StatusAndAlertsProcessor.findAlertToUseForStatus():  Alert found to show for Status: " + alertItemRet.ToString(), 2);
            }
            else
            {
                DebugOutput.WriteLine("StatusAndAlertsProcessor.findAlertToUseForStatus():  No Alerts found.", 2);
            }

            return alertItemRet;

        }  // END findAlertToUseforStatus()

        /*
         * generateAlertAndDeviceStatusMessages()
         * 
         * Purpose:  set up the text that will be used on the Welcome page (Device Status), and 
         *          possibly in Device Status page (when alerts are shown in various places) and also
         *          used in the systray tooltip.
         */
        private void generateAlertAndDeviceStatusMessages()
        {

            //  We're in this method because there was AT LEAST ONE alert listed in a preferred 
            //  alert table, as decided in the findAlertToUseforStatus() method.

            //  Prepare the local storage space
            initializeAlertMessageStrings();

            // Deal with specific cases
            switch (_alertData.productStatusAlertID)
            {
                case UiProductStatusAlertID.DeviceError:
                case UiProductStatusAlertID.OptionalResourceInstallProblem:
                case UiProductStatusAlertID.OtherPeripheral:
                case UiProductStatusAlertID.Output:
                case UiProductStatusAlertID.Personality:
                case UiProductStatusAlertID.RequiredResource:
                case UiProductStatusAlertID.ScannerError:
                case UiProductStatusAlertID.Stacker:
                case UiProductStatusAlertID.Stapler:
                case UiProductStatusAlertID.UnexpectedConfigChange:
                case UiProductStatusAlertID.UnexpectedExternalAccessoryDisconnect:
                case UiProductStatusAlertID.UnexpectedInternalError:
                    handleAlertCase_simpleCase();
                    break;

                // this next group has a common approach in that we will call the method that will setup the string and since the 'status' message will be the same, we
                // will just call that method instead of re-inventing the code.
                case UiProductStatusAlertID.EngineError:
                case UiProductStatusAlertID.EngineWarning:
                    handleAlertCase_errorCode();
                    break;

                // closeDoorOrCover is the door alert of LEDM printers (an alias would rename others under Mono).
                case UiProductStatusAlertID.closeDoorOrCover:
                case UiProductStatusAlertID.InputTray:
                    handleAlertCase_doorOpen();
                    break;

                case UiProductStatusAlertID.JamInPrinter:
                    handleAlertCase_jamInPrinter();
                    break;

                case UiProductStatusAlertID.MediaEmptyInTray:
                    handleAlertCase_trayEmptyOrOpen();
                    break;

                case UiProductStatusAlertID.MediaInPrompt:
                    handleAlertCase_paperPrompt();
                    break;

                case UiProductStatusAlertID.MediaWrongOrientation:
                    handleAlertCase_rotatePaperInTray();
                    break;

                case UiProductStatusAlertID.MediaWrongSize:
                    handleAlertCase_unexpectedSizeInTray();
                    break;

                case UiProductStatusAlertID.ManualPaperFeedPrompt:
                    handleAlertCase_paperPrompt();  // for now, let this alert look like a paper prompt alert
                    break;

                case UiProductStatusAlertID.MarkerSupplyLow:
                case UiProductStatusAlertID.MarkerSupplyVeryLowPrompt:
                case UiProductStatusAlertID.MarkerSupplyVeryLowStop:
                case UiProductStatusAlertID.MissingMem:
                case UiProductStatusAlertID.MissingOrDamagedSupply:
                case UiProductStatusAlertID.OrderSuppliesPrompt:
                case UiProductStatusAlertID.OrderSuppliesStop:
                case UiProductStatusAlertID.OrderMarkerSupplyLow:
                case UiProductStatusAlertID.OrderMarkerSupplyVeryLowPrompt:
                case UiProductStatusAlertID.SecurityViolation:
                case UiProductStatusAlertID.BadDataFromMem:
                case UiProductStatusAlertID.UnsupportedConsumable:
                    handleAlertCase_suppliesAlert();
                    break;

                // This alert gets handled by showing the device status in place of the alerts tray.
                case UiProductStatusAlertID.FilterMissing:
                    generateDeviceStatusMessages();
                    break;

                default:
                    break;
            }  // END switch(productStatusAlertID)

        }  // END generateAlertAndDeviceStatusMessages()


        /// <summary>
        /// Only runs when an alert is present. That is why _alertMessages and _systrayMessage stay
        /// null when there is no alert.
        /// </summary>
        private void initializeAlertMessageStrings()
        {

            // Allocate storage for our strings and 
            // Initialize all the strings to empty ("").
            _alertMessages = new string[_maxAlertMessages];
            for (int i = 0; i < _alertMessages.Length; i++)
            {
                _alertMessages[i] = "";
            }

            _systrayMessage = "";

        }  // END initializeMessageStrings()


        /// <summary>
        /// Severity changes from Undefined only when an alert is present.
        /// </summary>
        private void setSeverity()
        {
            if (isAlertPresent())
            {
                _severity = _alertData.alertSeverity;
            }

        }  // END setSeverity


        private void setSupplyAlert()
        {
            if (isAlertPresent() && _alertData.isSuppliesRelated())
            {
                DebugOutput.WriteLine("StatusAndAlertsProcessor:  Supply Alert detected.", 3);
                _supplyAlert = true;
            }

        }  // END setSupplyAlert()


        /// <summary>
        /// Line 0 is the alert description and is also used for alert line 0 and the tooltip.
        /// UserAction details fill later device status lines. Because the guard also checks the
        /// alert limit of 2, only line 1 is ever filled, and later user actions are counted but
        /// dropped.
        /// </summary>
        private void handleAlertCase_simpleCase()
        {
            int index = 0;

            // top level (device status is as follows: <alert description>)
            string sid = "res_alertID_" + _alertData.productStatusAlertID.ToString();
            _deviceStatusMessages[index] = _sf.GetString(sid);
            _alertMessages[index] = _deviceStatusMessages[index];
            _systrayMessage = _deviceStatusMessages[index];

            ++index;

            // further details, if available are as follows: Please <alert details>
            if (_alertData.alertDetails != null && _alertData.alertDetails.Length > 0)
            {
                int itemIndex = 0;
                foreach (AlertTableData.UiAlertsDetails alertItem in _alertData.alertDetails)
                {
                    if (_alertData.alertDetails[itemIndex]._alertDetailsCategory.Equals(UiAlertDetailsCategory.UserAction))
                    {
                        if (index < _maxDevStatusMessages && index < _maxAlertMessages)
                        {
                            _deviceStatusMessages[index] = _sf.GetString("res_alertID_userAction_" + _alertData.alertDetails[itemIndex]._alertDetailsData.ToString());
                        }
                        // else, fall through and return the minimal version of the text.

                        ++index;
                    }
                    ++itemIndex;
                }
            }

        }  // END handleAlertCase_simpleCase()


        /// <summary>
        /// The tooltip uses the short printer error text instead of the full description. Each Code
        /// detail is formatted into the next free line. Device status lines stop at 3 codes and
        /// alert lines at 1 code.
        /// </summary>
        private void handleAlertCase_errorCode()
        {
            int index = 0;

            // top level (device status) is basically "Printer Error" with systray as Printer Error too.
            string sid = "res_alertID_" + _alertData.productStatusAlertID.ToString();
            _deviceStatusMessages[index] = _sf.GetString(sid);
            _alertMessages[index] = _deviceStatusMessages[index];
            _systrayMessage = _sf.GetString("res_alertID_printerError_short");

            ++index;

            // in most cases, this alert will have one error code
            if (_alertData.alertDetails != null && _alertData.alertDetails.Length > 0)
            {
                int itemIndex = 0;
                foreach (AlertTableData.UiAlertsDetails alertItem in _alertData.alertDetails)
                {
                    if (_alertData.alertDetails[itemIndex]._alertDetailsCategory.Equals(UiAlertDetailsCategory.Code))
                    {
                        string alertGenericFormattedMessage = _sf.GetString("res_alertID_errorCode");
                        if (index < _maxDevStatusMessages)
                        {
                            _deviceStatusMessages[index] = System.String.Format(alertGenericFormattedMessage, _alertData.alertDetails[itemIndex]._alertDetailsData.ToString());
                        }
                        if (index < _maxAlertMessages)
                        {
                            _alertMessages[index] = System.String.Format(alertGenericFormattedMessage, _alertData.alertDetails[itemIndex]._alertDetailsData.ToString());
                        }
                        // else, fall through and return the minimal version of the text.

                        ++index;
                    }
                    ++itemIndex;
                }
            }

        }  // END handleAlertCase_errorCode()

        /// <summary>
        /// Line 0 names the open door from a WhichDoor detail, and the last such detail wins. If
        /// details exist but none is WhichDoor, line 0 stays "". The tooltip is always the generic
        /// door-open text.
        /// </summary>
        private void handleAlertCase_doorOpen()
        {
            _systrayMessage = _sf.GetString("res_result_doorOpen");

            if (_alertData.alertDetails != null)
            {
                if (_alertData.alertDetails.Length > 0)
                {
                    // In this case , one of the details tells which door is open.
                    foreach (AlertTableData.UiAlertsDetails alertItem in _alertData.alertDetails)
                    {
                        if (alertItem._alertDetailsCategory.Equals(UiAlertDetailsCategory.WhichDoor))
                        {
                            _deviceStatusMessages[0] = _sf.GetString("res_alertID_closeDoor_" + alertItem._alertDetailsData.ToString());
                            _alertMessages[0] = _deviceStatusMessages[0];
                        }

                        // else, fall through and return the singe alert message.

                    }
                }
                else      // there are no alert details for no-door-specified case.
                {
                    _deviceStatusMessages[0] = _sf.GetString("res_alertID_closeDoor");
                    _alertMessages[0] = _deviceStatusMessages[0];
                }
            }
            else
            {
                _deviceStatusMessages[0] = _sf.GetString("res_alertID_closeDoor");
                _alertMessages[0] = _deviceStatusMessages[0];
            }

        }  // END handleAlertCase_doorOpen()

        /// <summary>
        /// Fixed slots: line 0 holds the jam location, line 1 the clear-access location, and device
        /// status line 2 the press-OK text. Within each category the last detail wins. A location
        /// that is missing while other details exist leaves line 0 as "".
        /// </summary>
        private void handleAlertCase_jamInPrinter()
        {
            // set the valuse based on what the HP Toolkit sent us
            _systrayMessage = _sf.GetString("res_alertID_jamLocation_unknown");

            if (_alertData.alertDetails != null)
            {
                if (_alertData.alertDetails.Length > 0)
                {
                    // In this case , one of the details tells which location has the jam.
                    foreach (AlertTableData.UiAlertsDetails alertItem in _alertData.alertDetails)
                    {
                        if (alertItem._alertDetailsCategory.Equals(UiAlertDetailsCategory.Location))
                        {
                            _deviceStatusMessages[0] = _sf.GetString("res_alertID_jamLocation_" + alertItem._alertDetailsData.ToString());
                            _alertMessages[0] = _deviceStatusMessages[0];
                        }
                        else if (alertItem._alertDetailsCategory.Equals(UiAlertDetailsCategory.JamClearAccess))
                        {
                            _deviceStatusMessages[1] = _sf.GetString("res_alertID_jamClearAccessLocation_" + alertItem._alertDetailsData.ToString());
                            _alertMessages[1] = _deviceStatusMessages[1];
                        }
                        else if (alertItem._alertDetailsCategory.Equals(UiAlertDetailsCategory.UserAction))
                        {
                            // This message talks about "numbered buttons" on the device.  Since this aspect of the app 
                            // (message details in the macros "Product Status" drop down) is not able to show about the
                            // actual buttons on the device in a smart way, we will keep the detail text to not have any
                            // indication about device buttons and phrase the text just a bit differently.
                            _deviceStatusMessages[2] = _sf.GetString("res_alertID_userAction_pressOK");
                        }
                        
                        // else, fall through and return the detail locations found.

                    }
                }
                else      // there are no alert details for no-location-specified case.
                {
                    _deviceStatusMessages[0] = _sf.GetString("res_alertID_jamLocation_unknown");
                    _alertMessages[0] = _deviceStatusMessages[0];
                }
            }
            else   // there are no alert details, there for we don't know the jam location.
            {
                _deviceStatusMessages[0] = _sf.GetString("res_alertID_jamLocation_unknown");
                _alertMessages[0] = _deviceStatusMessages[0];
            }

        }  // END handleAlertCase_jamInPrinter()


        /// <summary>
        /// Every detail overwrites line 0, so the last detail in the array decides it. If that
        /// detail is not WhichTray, the generic tooltip text is used even when an earlier detail
        /// named the tray.
        /// </summary>
        private void handleAlertCase_trayEmptyOrOpen()
        {
            // set the valuse based on what the HP Toolkit sent us
            _systrayMessage = _sf.GetString("res_alertID_trayEmptyOrOpen");

            if (_alertData.alertDetails != null)
            {
                if (_alertData.alertDetails.Length > 0)
                {
                    // In this case , one of the details tells which tray is empty.
                    foreach (AlertTableData.UiAlertsDetails alertItem in _alertData.alertDetails)
                    {
                        if (alertItem._alertDetailsCategory.Equals(UiAlertDetailsCategory.WhichTray))
                        {
                            _deviceStatusMessages[0] = _sf.GetString("res_alertID_trayEmptyOrOpen_" + alertItem._alertDetailsData.ToString());
                            _alertMessages[0] = _deviceStatusMessages[0];
                        }
                        else
                        {
                            _deviceStatusMessages[0] = _systrayMessage;
                            _alertMessages[0] = _systrayMessage;
                        }

                    }
                }
                else      // there are no alert details for no-tray-specified case.
                {
                    _deviceStatusMessages[0] = _systrayMessage;
                    _alertMessages[0] = _systrayMessage;
                }
            }
            else
            {
                _deviceStatusMessages[0] = _systrayMessage;
                _alertMessages[0] = _systrayMessage;
            }

        }  // END handleAlertCase_trayEmptyOrOpen()

        private void handleAlertCase_manuallyFeed()
        {
            _systrayMessage = _sf.GetString("res_alertID_manuallyFeed");
            _deviceStatusMessages[0] = _systrayMessage;
            _alertMessages[0] = _systrayMessage;
            if (_alertData.alertDetails != null && _alertData.alertDetails.Length > 0)
            {
                foreach (AlertTableData.UiAlertsDetails alertItem in _alertData.alertDetails)
                {
                    if (alertItem._alertDetailsCategory.Equals(UiAlertDetailsCategory.WhichTray))
                    {
                        _deviceStatusMessages[1] = _sf.GetString("res_alertID_trayEmptyOrOpen_" + alertItem._alertDetailsData.ToString());
                        _alertMessages[1] = _deviceStatusMessages[0];
                    }
                }
            }

        }  // handleAlertCase_manuallyFeed()

        /// <summary>
        /// Same rule as the empty tray case: the last detail decides line 0, and anything other
        /// than WhichTray falls back to the short tooltip text.
        /// </summary>
        private void handleAlertCase_rotatePaperInTray()
        {
            _systrayMessage = _sf.GetString("res_alertID_rotatePaperInTray_short");

            if (_alertData.alertDetails != null)
            {
                if (_alertData.alertDetails.Length > 0)
                {
                    // In this case , one of the details tells which tray has media wrong
                    foreach (AlertTableData.UiAlertsDetails alertItem in _alertData.alertDetails)
                    {
                        if (alertItem._alertDetailsCategory.Equals(UiAlertDetailsCategory.WhichTray))
                        {
                            _deviceStatusMessages[0] = _sf.GetString("res_alertID_rotatePaperInTray_" + alertItem._alertDetailsData.ToString());
                            _alertMessages[0] = _deviceStatusMessages[0];
                        }
                        else
                        {
                            _deviceStatusMessages[0] = _systrayMessage;
                            _alertMessages[0] = _systrayMessage;
                        }

                    }
                }
                else      // there are no alert details for no-tray-specified case.
                {
                    _deviceStatusMessages[0] = _systrayMessage;
                    _alertMessages[0] = _systrayMessage;
                }
            }
            else
            {
                _deviceStatusMessages[0] = _systrayMessage;
                _alertMessages[0] = _systrayMessage;
            }

        }  // END handleAlertCase_rotatePaperInTray()

        /// <summary>
        /// Slots: line 0 holds the tray, line 1 the loaded size, and device status line 2 the
        /// press-OK text. If details exist but none is WhichTray, line 0 stays "".
        /// </summary>
        private void handleAlertCase_unexpectedSizeInTray()
        {
            // set the valuse based on what the HP Toolkit sent us
            _systrayMessage = _sf.GetString("res_alertID_unexpectedSizeInTray_short");

            if (_alertData.alertDetails != null)
            {
                if (_alertData.alertDetails.Length > 0)
                {
                    // In this case , one of the details tells which tray has the unexpected size.
                    foreach (AlertTableData.UiAlertsDetails alertItem in _alertData.alertDetails)
                    {
                        if (alertItem._alertDetailsCategory.Equals(UiAlertDetailsCategory.WhichTray))
                        {
                            _deviceStatusMessages[0] = _sf.GetString("res_alertID_unexpectedSizeInTray_" + alertItem._alertDetailsData.ToString());
                            _alertMessages[0] = _deviceStatusMessages[0];
                        }
                        else if (alertItem._alertDetailsCategory.Equals(UiAlertDetailsCategory.LoadedSize))
                        {
                            string formattedText1 = _sf.GetString("res_alertID_unexpectedSizeInTray_size");
                            string size = _sf.GetString("res_mediaSize_" + alertItem._alertDetailsData.ToString());
                            _deviceStatusMessages[1] = String.Format(formattedText1, size);
                            _alertMessages[1] = _deviceStatusMessages[1];
                        }
                        else if (alertItem._alertDetailsCategory.Equals(UiAlertDetailsCategory.UserAction))
                        {
                            if (alertItem._alertDetailsData.ToString().Equals(UiAlertDetailsUserAction.PressOk.ToString()))
                            {
                                _deviceStatusMessages[2] = _sf.GetString("res_alertID_userAction_pressOK_available");
                            }   
                        }

                    }
                }
                else      // there are no alert details for no-tray-specified case.
                {
                    _deviceStatusMessages[0] = _systrayMessage;
                    _alertMessages[0] = _systrayMessage;
                }
            }
            else   // there are no alert details, therefore we don't know the tray.
            {
                _deviceStatusMessages[0] = _systrayMessage;
                _alertMessages[0] = _systrayMessage;
            }

        }  // END handleAlertCase_unexpectedSizeInTray()

        /// <summary>
        /// Line 0 comes from WhichTray. Media type and loaded size are only collected in the first
        /// pass, because the text to show depends on whether both were seen.
        /// </summary>
        private void handleAlertCase_paperPrompt()
        {
            _systrayMessage = _sf.GetString("res_alertID_paperPrompt_short");

            if (_alertData.alertDetails != null)
            {
                if (_alertData.alertDetails.Length > 0)
                {

                    String typeStr = null;
                    String sizeStr = null;

                    // In this case , either one or two details are given as representing "status"
                    foreach (AlertTableData.UiAlertsDetails alertItem in _alertData.alertDetails)
                    {
                        if (alertItem._alertDetailsCategory.Equals(UiAlertDetailsCategory.WhichTray))
                        {
                            _deviceStatusMessages[0] = _sf.GetString("res_alertID_paperPrompt_" + alertItem._alertDetailsData.ToString());
                            _alertMessages[0] = _deviceStatusMessages[0];
                        }

                        else if (alertItem._alertDetailsCategory.Equals(UiAlertDetailsCategory.MediaType))
                        {
                            typeStr = "res_mediaType_" + alertItem._alertDetailsData.ToString();
                        }
                        else if (alertItem._alertDetailsCategory.Equals(UiAlertDetailsCategory.LoadedSize))
                        {
                            sizeStr = "res_mediaSize_" + alertItem._alertDetailsData.ToString();
                        }
                    }

                    // We can have a 'type' or a 'size' or a 'type+size' to process
                    if ((null != typeStr) && (null != sizeStr))
                    {
                        // First, Set the type alert text.
                        String formattedText1 = _sf.GetString("res_alertID_paperPrompt_type");
                        String type = _sf.GetString(typeStr);
                        _deviceStatusMessages[1] = String.Format(formattedText1, type);

                        // Second, Set the size alert text.
                        String formattedText2 = _sf.GetString("res_alertID_paperPrompt_size");
                        String size = _sf.GetString(sizeStr);
                        _deviceStatusMessages[2] = String.Format(formattedText2, size);

                        // Third, Set the combined type+size alert text.
                        String formattedText3 = _sf.GetString("res_alertID_paperPrompt_typesize");
                        _alertMessages[1] = String.Format(formattedText3, type, size);

                        // Finally, Set the user action text.
                        foreach (AlertTableData.UiAlertsDetails alertItem in _alertData.alertDetails)
                        {
                            if (alertItem._alertDetailsCategory.Equals(UiAlertDetailsCategory.UserAction))
                            {
                                if (alertItem._alertDetailsData.ToString().Equals(UiAlertDetailsUserAction.PressOk.ToString()))
                                {
                                    _deviceStatusMessages[3] = _sf.GetString("res_alertID_userAction_pressOK_available");
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (AlertTableData.UiAlertsDetails alertItem in _alertData.alertDetails)
                        {
                            if (alertItem._alertDetailsCategory.Equals(UiAlertDetailsCategory.UserAction))
                            {
                                if (alertItem._alertDetailsData.ToString().Equals(UiAlertDetailsUserAction.PressOk.ToString()))
                                {
                                    _deviceStatusMessages[1] = _sf.GetString("res_alertID_userAction_pressOK_available");
                                }
                            }
                        }
                    }
                }
                else      // there are no alert details for no-tray-specified case.
                {
                    _deviceStatusMessages[0] = _systrayMessage;
                    _alertMessages[0] = _systrayMessage;
                }
            }
            else
            {
                _deviceStatusMessages[0] = _systrayMessage;
                _alertMessages[0] = _systrayMessage;
            }

        }  // END handleAlertCase_paperPrompt()

        /// <summary>
        /// Does nothing when the alert has no details. In that case every line stays blank, the
        /// tooltip stays "", and HelpMessage stays false.
        /// </summary>
        private void handleAlertCase_suppliesAlert()
        {
            if (_alertData.alertDetails != null && _alertData.alertDetails.Length > 0)
            {

                // Print the available alert details in the debug window
                int printIndex = 0;
                DebugOutput.WriteLine("StatusAndAlertsProcessor.handleAlertCase_suppliesAlert()", 3);
                DebugOutput.WriteLine("   " + _alertData.productStatusAlertID.ToString(), 3);
                foreach (AlertTableData.UiAlertsDetails alertItem in _alertData.alertDetails)
                {
                    DebugOutput.WriteLine("   " + _alertData.alertDetails[printIndex]._alertDetailsCategory.ToString() + ": " + _alertData.alertDetails[printIndex]._alertDetailsData.ToString(), 3);
                    ++printIndex;
                } // END foreach (AlertTableData.UiAlertsDetails alertItem in _alertData.alertDetails)

                // see what color(s) are present and use that first in setting up the message using the productStatusAlertID.color format
                // need to check for supply alert 'types' so we can show the above text.

                StringBuilder alertSid = new StringBuilder("res_alertID_");

                // Handled separately so the resource id uses that exact casing and spelling
                // instead of the enum name.
                if (_alertData.productStatusAlertID == UiProductStatusAlertID.UnsupportedConsumable)
                {
                    // there is already a '_' here so we don't want it here when we append the productstatusalertID string
                    alertSid.Append("unsupportedConsumable");
                }
                else
                {
                    alertSid.Append(_alertData.productStatusAlertID.ToString());
                }

                // The tooltip id is taken before the _multi or color suffix is added. For example,
                // "res_alertID_MarkerSupplyLow_short".
                _systrayMessage = _sf.GetString(alertSid + "_short");

                // we will set a top-line (status message) and a detail line (alert message)
                // base the determination of single vs multi based on the number of details we have in the array
                // more than one detail means multiple colors.
                if (_alertData.alertDetails.Length > 1)
                {
                    alertSid.Append("_multi");
                }
                else
                {
                    // has to be the marker/color (det cat) since we are dealing with supply messages here.
                    alertSid.Append("_").Append(_alertData.alertDetails[0]._alertDetailsData.ToString());
                }

                _alertMessages[0] = _sf.GetString(alertSid.ToString());

                // the help here relates to alert help.  see if there is some help available in the app-specific xml file
                // if we find the file, then we can show the help link.  if not, do not show the help link since help doesn't exist.

                // build the link to the file
                // read it and check to see if we find supplies status entries
                String programFilesFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                programFilesFolder = System.IO.Path.Combine(programFilesFolder, "HP\\AlertHelpLinks");
                programFilesFolder = System.IO.Path.Combine(programFilesFolder, _device.ModelName);
                programFilesFolder = System.IO.Path.Combine(programFilesFolder, "AlertHelpLinks.xml");
                if (File.Exists(programFilesFolder))
                {
                    _alertMessages[1] = _sf.GetString("res_for_more_info_help");
                    HelpMessage = true;
                }
                else
                {
                    HelpMessage = false;
                }

                // Slot layout. When the alert is not primary: line 0 is device status, line 1 the
                // alert text, line 2 the optional supplies status line. When it is primary: line 0
                // is the alert text, line 1 the optional line.
                int devstatIndex = 0;
                if (!_showAlertAsPrimaryStatusMessage)
                {
                    generateDeviceStatusMessages();
                    // simply to make that this 0 index ultimately gives us index = 1
                    ++devstatIndex;
                }

                // When devstatus is not the "main" thing, we want to show the device status + alert text in the macros.  
                // Try setting both here to separate res_sid's for posterity.
                _deviceStatusMessages[devstatIndex] = _sf.GetString(alertSid.ToString());
                ++devstatIndex;

                // Check to see if "more info" is needed.
                // add on the more info 'link' on the welcome page if supplies alert
                // this also takes care of the cix object which needs to be expanded to say this in the case where ris alert has show status more info link as needed
                switch (_alertData.productStatusAlertID)
                {
                    case UiProductStatusAlertID.MarkerSupplyLow:
                    case UiProductStatusAlertID.MarkerSupplyVeryLowPrompt:
                    case UiProductStatusAlertID.MissingOrDamagedSupply:
                    case UiProductStatusAlertID.OrderMarkerSupplyLow:
                    case UiProductStatusAlertID.OrderMarkerSupplyVeryLowPrompt:
                        _deviceStatusMessages[devstatIndex] = _sf.GetString("res_for_more_info_supplies_status");
                        break;
                    default:
                        break;
                }

            }  // if (_alertData.alertDetails != null && _alertData.alertDetails.Length > 0)

        }  // END handleAlertCase_suppliesAlert()


        /// <summary>
        /// Fills the help code, picture and link flags from three files, each read inside its own
        /// try. A failure in one is logged and does not stop the other two. Nothing is set when no
        /// alert is present.
        /// </summary>
        private void setAlertLinks_HelpCodes_Picture()
        {

            if (isAlertPresent())
            {
                String alertID = _alertData.productStatusAlertID.ToString();
                // The value read from the RootDirectory preference is passed as the locale
                // argument to all three finders.
                String locale = (String)Preferences.GetValue("RootDirectory");
                String modelName = (string)_device["BaseModelName"];

                try
                {
                    // try to create a hashtable and call the method simultaneously

                    HelpCodeFinder helpData = new HelpCodeFinder(locale, modelName, _device.ModelName);
                    Hashtable hash1 = null;
                    if (0 < helpData.Count)
                    {
                        hash1 = helpData;
                    }

                    if (hash1 != null)
                    {
                        // Get the "help code".  Not all alerts make use of the help code, for instance, supplies.
                        // However because it is part of the help code file, it will be in the hashtable.
                        if (hash1.ContainsKey(alertID))
                        {
                            _helpLinkCode = (string)hash1[alertID];
                        }
                        else
                        {
                            string defaultKey = "Default";
                            if (hash1.ContainsKey(defaultKey))
                            {
                                _helpLinkCode = (string)hash1[defaultKey];
                            }
                        }
                    }  // END if(hash1!=null)
                }
                catch (Exception e)
                {
                    DebugOutput.WriteLine("StatusAndAlertsProcessor.setAlertLinks_HelpCodes_Picture:  Exception caught attempting to new up HelpCodeFinder", 2);
                    DebugOutput.WriteLine("               Message = " + e.Message, 2);
                }

                try
                {
                    DynamicPictureFinder dynamicPicData = new DynamicPictureFinder(locale, modelName, _device.ModelName);
                    string dynamicPictureID = getDynamicPictureID();
                    if (0 < dynamicPicData.Count && dynamicPicData.ContainsKey(dynamicPictureID))
                    {
                        _dynamicPicture = (string)dynamicPicData[dynamicPictureID];
                    }
                }
                catch (Exception e)
                {
                    DebugOutput.WriteLine("StatusAndAlertsProcessor.setAlertLinks_HelpCodes_Picture:  Exception caught attempting to new up DynamicPictureFinder", 2);
                    DebugOutput.WriteLine("               Message = " + e.Message, 2);
                }

                
                try
                {

                    AlertLinksNeededFinder alertFinder = new AlertLinksNeededFinder(locale, modelName, _device.ModelName);
                    // The link flags change only when the links file loaded. Otherwise they keep
                    // the false values from initializeMembers.
                    if (alertFinder.SuccessInGettingNewFile == true)
                    {

                        // now we need to see if the tables found from the file read are even valid.  they could be valid XML but not conform to our format
                        // in a way that the XML processing catches.  we will do this check by verifying success in getting a new file and then seeing if there are
                        // hash tables present in the object.

                        if (alertFinder.FraudInformationTable.ContainsKey(alertID) == true)
                        {
                            _fraudLink = true;
                        }
                        else
                        {
                            _fraudLink = false;
                        }

                        if (alertFinder.OrderSuppliesTable.ContainsKey(alertID) == true)
                        {
                            _orderSuppliesLink = true;
                        }
                        else
                        {
                            _orderSuppliesLink = false;
                        }

                        if (alertFinder.SuppliesStatusTable.ContainsKey(alertID) == true)
                        {
                            _suppliesStatusLink = true;
                        }
                        else
                        {
                            _suppliesStatusLink = false;
                        }

                        if (alertFinder.ReturnAndRecyclingTable.ContainsKey(alertID) == true)
                        {
                            _returnandRecyclingLink = true;
                        }
                        else
                        {
                            _returnandRecyclingLink = false;
                        }

                        // Determine Show/Hide on SuppliesOffersLink
                        _suppliesOffersLink = false;
                        // Only the offers table is checked for null. A null in any of the other
                        // tables throws and is caught below, leaving the later flags false.
                        if ((alertFinder.SuppliesOffersTable != null) && (alertFinder.SuppliesOffersTable.ContainsKey(alertID) == true))
                        {
                            _suppliesOffersLink = true;
                        }
                        
               
                    }


                }

                catch (Exception e)
                {

                    DebugOutput.WriteLine("StatusAndAlertsProcessor.setAlertLinks_HelpCodes_Picture:  Exception caught attempting to new up AlertLinksNeededFinder", 2);
                    DebugOutput.WriteLine("               Message = " + e.Message, 2);
                }
            }

        }  // END setAlertLinks_HelpCodes_Picture()

        /// <summary>
        /// Builds the picture key from the alert id plus "_" and the data of each matching detail,
        /// for example "JamInPrinter_" followed by the location value. Several matching details are
        /// all appended in order. Other ids, or no details, give the bare alert id.
        /// </summary>
        private String getDynamicPictureID()
        {
            StringBuilder pictureSid = new StringBuilder(_alertData.productStatusAlertID.ToString());

            if (_alertData.alertDetails != null && _alertData.alertDetails.Length > 0)
            {

                switch (_alertData.productStatusAlertID)
                {
                    case UiProductStatusAlertID.InputTray:
                        foreach (AlertTableData.UiAlertsDetails alertItem in _alertData.alertDetails)
                        {
                            if (alertItem._alertDetailsCategory.Equals(UiAlertDetailsCategory.WhichDoor))
                            {
                                pictureSid.Append("_").Append(alertItem._alertDetailsData.ToString());
                            }
                        }
                        break;

                    case UiProductStatusAlertID.JamInPrinter:
                        foreach (AlertTableData.UiAlertsDetails alertItem in _alertData.alertDetails)
                        {
                            if (alertItem._alertDetailsCategory.Equals(UiAlertDetailsCategory.Location))
                            {
                                pictureSid.Append("_").Append(alertItem._alertDetailsData.ToString());
                            }
                        }
                        break;

                    case UiProductStatusAlertID.MediaEmptyInTray:
                    case UiProductStatusAlertID.MediaWrongOrientation:
                    case UiProductStatusAlertID.MediaWrongSize:
                    case UiProductStatusAlertID.ManualPaperFeedPrompt:
                        foreach (AlertTableData.UiAlertsDetails alertItem in _alertData.alertDetails)
                        {
                            if (alertItem._alertDetailsCategory.Equals(UiAlertDetailsCategory.WhichTray))
                            {
                                pictureSid.Append("_").Append(alertItem._alertDetailsData.ToString());
                            }
                        }
                        break;

                    default:
                        break;

                }
            }  // if (_alertData.alertDetails != null && _alertData.alertDetails.Length > 0)

            return pictureSid.ToString();

        }  // END getDynamicPictureID()


    }  // END class StatusAndAlertsProcessor
}  // END namespace Com.HP.App.HPAppTools

/*
 * Runs one authentication of a device's installed supplies against the remote verification service
 * and reports the outcome to the owning LEDMPopupAlertOCV dialog. ProcessAuthentication reads the
 * supplies status and product configuration from the device's XML object manager, builds the
 * request XML with OCVXmlRequest, and sends it through CheckerSpotRequest. It then pumps UI
 * messages until the request leaves Requesting. The parsed per-supply results are written back
 * through OCVXmlRequest and compared with the supported colours to choose between the genuine,
 * risk and error calls on the dialog. AbortRequest may be called meanwhile; it sets a flag that
 * every display helper checks before touching the dialog.
 */
using System;
using Com.HP.App.HPAppTools;
using System.Collections;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools.HPDebug;
using static Com.HP.App.HPTools.Preferences;
using Com.HP.HPXML;
using Com.HP.HPXML.DD.LEDMObjects;
using Com.HP.HPXML.Mapper;
using OCVAuthenticationStatus = Com.HP.HPXML.Mapper.UiElementMapper.OCVAuthenticationStatus;
using UiConsumableLabelCodes = Com.HP.HPXML.Mapper.UiElementMapper.UiConsumableLabelCodes;
using UiConsumablesAuthorizationState = Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesAuthorizationState;
using UiConsumablesBrandOptions = Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesBrandOptions;

namespace Com.HP.App.Alerts
{
    ///<summary>
    /// This class is reposible to work with LedmPopupAlertOCV to authenticate current cartriges 
    /// with checker spot
    /// Two type of long running operation will perform asynchonously
    /// 1> authenticate supplies status
    /// if load supplies status fail, mean authenticaton fail
    /// if request to CheckerSpot fail, mean authentication fail
    /// if parse checkerspot response fail --> display error
    ///
    public class OcvAgent
    {
        private ClientDevice _device = null;
        private LEDMPopupAlertOCV _ocvDialog = null;
        /// <summary>
        /// Set to true only by AbortRequest and never reset afterwards, so after a cancel this
        /// agent shows no further result. It is read after the wait loop and in every display
        /// helper.
        /// </summary>
        private bool _cancelAuthentication = false;
        /// <summary>
        /// Null until ProcessAuthentication builds a request, so an AbortRequest before then only
        /// sets the cancel flag.
        /// </summary>
        private CheckerSpotRequest _checkerSpotRequest=null;

        public OcvAgent(LEDMPopupAlertOCV ocvDialog, ClientDevice device)
        {
            _device = device;
            _ocvDialog = ocvDialog;
            _cancelAuthentication = false;
            _checkerSpotRequest =null;
        }

        //
        // return null if the device does not support ocv
        //
        private hpLedmProductConfigDyn GetProductConfigDyn()
        {
            // Returns null when the manager is missing, the tree object is absent, its Supported
            // flag is not true, or reading it throws. The caller treats every null as unable to
            // authenticate.
            try
            {
                // The device indexer returns an object; a value of another type makes this cast
                // throw, and the catch then returns null.
                LedmXmlObjectManager xomgr = (LedmXmlObjectManager) _device["XmlObjectManager"];
                if (xomgr != null)
                {
                    hpLedmProductConfigDyn productConfigDyn = (hpLedmProductConfigDyn)xomgr.GetTreeObject(typeof(hpLedmProductConfigDyn));
                    if(productConfigDyn!=null && productConfigDyn.Supported==true)
                        return productConfigDyn;
                }
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine("Exception when reading productConfigDyn- message=" + e.Message, 3);
                return null;
             }
            return null;
        }

        /// <summary>
        /// Returns null when the device is not connected or the AlertsPageMapper lookup gives
        /// nothing; otherwise it wraps the mapper's current supplies status for this device.
        /// </summary>
        private SuppliesStatusArrayProcessor GetCurrentSuppliesStatus()
        {
            SuppliesStatusArrayProcessor ssaProcessor = null;
            XmlObjectManager xomgr = (XmlObjectManager) _device["XmlObjectManager"];
            if (xomgr.IsDeviceConnected)
            {
                LedmAlertsUiElementMapper alertPageMapper = (LedmAlertsUiElementMapper)xomgr.GetUiElementMapper("AlertsPageMapper");
                if (alertPageMapper != null)
                {
                    // build out the supplies status
                    ssaProcessor = new SuppliesStatusArrayProcessor(_device, alertPageMapper.SuppliesStatus);                    
                }
            }
            return ssaProcessor;
        }
        /// <summary>
        /// Cancel this authentication
        /// </summary>
        public void AbortRequest()
        {
            // The flag is set before the abort, so when the abort ends the wait loop,
            // ProcessAuthentication already sees the cancel and shows nothing.
            _cancelAuthentication = true;
            if (_checkerSpotRequest != null)
            {
                _checkerSpotRequest.AbortRequest();
            }
        }
        /// <summary>
        /// Process the authentication
        /// </summary>
        public void ProcessAuthentication()
        {
            /// check supplies status
            SuppliesStatusArrayProcessor ssaProcessor = GetCurrentSuppliesStatus();
            // A null result keeps whatever SuppliesStatus the dialog already holds, and everything
            // below reads the dialog's copy rather than this local.
            if (ssaProcessor != null)
            {
                _ocvDialog.SuppliesStatus = ssaProcessor;
            }
            // With no installed IXVEVO-branded consumable there is nothing to verify, so the
            // dialog gets the risk result with a null offer and no request is made.
            if (!IsThereOneGenuineCartrige(_ocvDialog.SuppliesStatus))
            {
                DebugOutput.WriteLine("No request to CheckerSpot", 3);        
                // skip the calling to checkerSpot,
                // call OCVAuthenticatedWithRisks(null) directly.
                _ocvDialog.OCVAuthenticatedWithRisks(null);
                return;
            }
            /// get productConfigDyn
            hpLedmProductConfigDyn productConfigDyn = GetProductConfigDyn();
            // Model and serial number from this object identify the device in the request; without
            // the object the run ends with the unable-to-authenticate error.
            if (productConfigDyn != null)
            {
                /// Notify the calling dialog
                _ocvDialog.DisplayInfoWait(this);
                // Both fields are required, and a null in either ends with the
                // unable-to-authenticate error after the wait display has already been shown.
                if (productConfigDyn.MakeAndModel != null
                    && productConfigDyn.SerialNumber != null)
                {
                    string model = productConfigDyn.MakeAndModel;
                    string serial = productConfigDyn.SerialNumber;
                    // create ocv xml request
                    OCVXmlRequest ocvRequest = new OCVXmlRequest();
                    // The request covers the dialog's current supplies; a null request means it
                    // could not be built and is reported like missing device data.
                    string request = ocvRequest.BuildOCVXmlRequest(_ocvDialog.SuppliesStatus, model, serial);
                    if (request != null)
                    {
                        DebugOutput.WriteLine("------------BeginRequestString--------------", 3);                        
                        DebugOutput.WriteLine(request, 3);
                        DebugOutput.WriteLine("------------EndRequestString--------------", 3);
                        // The request is kept in a field so AbortRequest can cancel it while the
                        // loop below is running.
                        _checkerSpotRequest = new CheckerSpotRequest(request);
                        _checkerSpotRequest.SendRequest();
                        DebugOutput.WriteLine("Request sent - wait for reply from CheckerSpot", 3);
                        // wait till end of response
                        // note that checkerspotrequest.httppost can generate error
                        do
                        {
                            // DoEvents keeps the dialog responsive and lets UI events such as a
                            // cancel be handled. The loop ends on Completed, Error, Timeout or
                            // Aborted, and at once if SendRequest already set Error.
                            System.Windows.Forms.Application.DoEvents();
                        }
                        while (_checkerSpotRequest.RequestStatus == CheckerSpotRequestStatus.Requesting);

                        // After a cancel nothing at all is shown, neither a result nor an error.
                        if (!_cancelAuthentication)
                        {
                            // Any end state other than Completed, including Timeout and Aborted,
                            // falls through to the communication error below.
                            if (_checkerSpotRequest.RequestStatus == CheckerSpotRequestStatus.Completed)
                            {
                                DebugOutput.WriteLine("reply is complete", 3);
                                // ParseResponse must run before Authentications, because it
                                // extracts the result XML that Authentications loads.
                                if (_checkerSpotRequest.ParseResponse())
                                {
                                    DebugOutput.WriteLine("Parse response successfully", 3);
                                    // authentication completely
                                    if (_checkerSpotRequest.Authentications().Count != 0)
                                    {
                                        DebugOutput.WriteLine("OCV result exists", 3);
                                        // update Supply status
                                        ocvRequest.UpdateSuppliesOCVStatus(_checkerSpotRequest.Authentications());
                                        // Counts every colour flagged Supported, whatever its
                                        // brand or state; for example, black and cyan supported
                                        // gives two entries.
                                        ArrayList supportedCartridges = SupportedCartridges(_ocvDialog.SuppliesStatus);
                                        // Any count mismatch, in either direction, ends as a risk
                                        // result carrying the server's reply; for example, four
                                        // supported colours with three results.
                                        if (_checkerSpotRequest.Authentications().Count != supportedCartridges.Count
                                            && !_cancelAuthentication)
                                        {
                                            DebugOutput.WriteLine("Calling OCVAuthenticatedWithRisks (3 of less results)", 3);
                                            // some supplies cannot be authenticated with current model
                                            _ocvDialog.OCVAuthenticatedWithRisks(_checkerSpotRequest.CheckerSpotOffer);
                                            return;
                                        }
                                        // make sure all genuine hp supplies return ocv authenticated ok result
                                        bool genuine = true;
                                        // Every supported colour must be GenuineHP or
                                        // GenuinePriorHP. The first colour with any other status,
                                        // such as Counterfeit or UnableAuth, clears genuine and
                                        // stops the loop.
                                        foreach (UiConsumableLabelCodes labelCode in supportedCartridges)
                                        {

                                            if (labelCode == UiConsumableLabelCodes.Black)
                                            {
                                                if (_ocvDialog.SuppliesStatus.BlackOcvStatus != OCVAuthenticationStatus.GenuineHP
                                                    && _ocvDialog.SuppliesStatus.BlackOcvStatus != OCVAuthenticationStatus.GenuinePriorHP)
                                                {
                                                    genuine = false;
                                                    DebugOutput.WriteLine("Black is not genuine - code = {0}", 3, _ocvDialog.SuppliesStatus.BlackOcvStatus.ToString());
                                                    break;
                                                }
                                            }
                                            else if (labelCode == UiConsumableLabelCodes.Cyan)
                                            {
                                                if (_ocvDialog.SuppliesStatus.CyanOcvStatus != OCVAuthenticationStatus.GenuineHP
                                                    && _ocvDialog.SuppliesStatus.CyanOcvStatus != OCVAuthenticationStatus.GenuinePriorHP)
                                                {
                                                    genuine = false;                                                    
                                                    DebugOutput.WriteLine("Cyan is not genuine - code = {0}", 3, _ocvDialog.SuppliesStatus.CyanOcvStatus.ToString());
                                                    break;
                                                }
                                            }
                                            else if (labelCode == UiConsumableLabelCodes.Magenta)
                                            {
                                                if (_ocvDialog.SuppliesStatus.MagentaOcvStatus != OCVAuthenticationStatus.GenuineHP
                                                    && _ocvDialog.SuppliesStatus.MagentaOcvStatus != OCVAuthenticationStatus.GenuinePriorHP)
                                                {
                                                    genuine = false;                                                    
                                                    DebugOutput.WriteLine("magenta is not genuine - code = {0}", 3, _ocvDialog.SuppliesStatus.MagentaOcvStatus.ToString());
                                                    break;
                                                }
                                            }
                                            else if (labelCode == UiConsumableLabelCodes.Yellow)
                                            {
                                                if (_ocvDialog.SuppliesStatus.YellowOcvStatus != OCVAuthenticationStatus.GenuineHP
                                                    && _ocvDialog.SuppliesStatus.YellowOcvStatus != OCVAuthenticationStatus.GenuinePriorHP)
                                                {
                                                    genuine = false;                                                    
                                                    DebugOutput.WriteLine("yellow is not genuine - code = {0}", 3, _ocvDialog.SuppliesStatus.YellowOcvStatus.ToString());
                                                    break;
                                                }
                                            }
                                        }
                                        // Both outcomes pass the raw server reply from
                                        // CheckerSpotOffer to the dialog, and both are skipped if
                                        // a cancel arrived meanwhile.
                                        if (genuine)
                                        {
                                            DebugOutput.WriteLine("Calling OCVAuthenticatedGenuine", 3);
                                            DisplayNoRiskOCVResults();
                                        }
                                        else
                                        {
                                            DebugOutput.WriteLine("Calling OCVAuthenticatedWithRisks (4 results)", 3);                                            
                                            DisplayRiskOCVResults();
                                        }
                                    }
                                    else
                                    {
                                        // A parsed reply with no usable Authentication entries
                                        // counts as unable to authenticate, not as a communication
                                        // failure.
                                        DebugOutput.WriteLine("response from checker spot is empty", 3);
                                        DisplayUnableToAuthenticateError();
                                    }
                                }
                                else
                                {
                                    DebugOutput.WriteLine("No valid response from checkerspot", 3);
                                    DisplayUnableToAuthenticateError();                                    
                                }
                            }
                            else
                            {
                                // Reached for Error, Timeout and Aborted. Aborted only follows
                                // AbortRequest, which has already set the cancel flag, so the
                                // check above filters it out.
                                DebugOutput.WriteLine("ail httppost - Reply is =" + _checkerSpotRequest.RequestStatus.ToString(), 3);                                
                                DisplayCommunicationError();
                            }
                        }

                    }
                    else
                    {
                        DebugOutput.WriteLine("Fail building xml request", 3);
                        DisplayUnableToAuthenticateError();                        
                    }
                }
                else
                {
                    DebugOutput.WriteLine("Fail obtain product model and serial number", 3);
                    DisplayUnableToAuthenticateError();                    
                }
            }
            else
            {
                DebugOutput.WriteLine("Fail obtain productconfigdyn", 3);
                DisplayUnableToAuthenticateError();                
            }
        }
        /// <summary>
        /// The genuine result carries the raw reply page; like every display helper, it is skipped
        /// once a cancel has been requested.
        /// </summary>
        private void DisplayNoRiskOCVResults()
        {
            if (!_cancelAuthentication)
            {
                _ocvDialog.OCVAuthenticatedGenuine(_checkerSpotRequest.CheckerSpotOffer);
            }
        }
        /// <summary>
        /// Used when at least one supported colour failed the status check, and passes the same raw
        /// reply as the genuine path.
        /// </summary>
        private void DisplayRiskOCVResults()
        {
            if (!_cancelAuthentication)
            {
                _ocvDialog.OCVAuthenticatedWithRisks(_checkerSpotRequest.CheckerSpotOffer);
            }
        }
        /// <summary>
        /// Passing false marks failures in device data, request building or reply content, as
        /// opposed to the transport.
        /// </summary>
        private void DisplayUnableToAuthenticateError()
        {
            if (!_cancelAuthentication)
            {
                _ocvDialog.OCVAuthenticationError(false);
            }
        }
        /// <summary>
        /// Passing true marks that the request itself ended in a state other than Completed, such
        /// as Error or Timeout.
        /// </summary>
        private void DisplayCommunicationError()
        {
            if (!_cancelAuthentication)
            {
                _ocvDialog.OCVAuthenticationError(true);
            }
        }
        /// <summary>
        /// Returns true as soon as one supported colour is both in the Consumables authorization
        /// state and of IXVEVO brand; checks run in black, cyan, magenta, yellow order.
        /// </summary>
        private bool IsThereOneGenuineCartrige(SuppliesStatusArrayProcessor ssa)
        {
            if (ssa.BlackSupported
                && ssa.BlackCartridgeState == UiConsumablesAuthorizationState.Consumables
                && ssa.BlackCartridgeBrand == UiConsumablesBrandOptions.HP)
            {
                DebugOutput.WriteLine("Black is genuine", 3);     
                return true;
            }
            if (ssa.CyanSupported
                && ssa.CyanCartridgeState == UiConsumablesAuthorizationState.Consumables
                && ssa.CyanCartridgeBrand == UiConsumablesBrandOptions.HP)
            {
                DebugOutput.WriteLine("Cyan is genuine", 3);     
                return true;
            }
            if (ssa.MagentaSupported
                && ssa.MagentaCartridgeState == UiConsumablesAuthorizationState.Consumables
                && ssa.MagentaCartridgeBrand == UiConsumablesBrandOptions.HP)
            {
                DebugOutput.WriteLine("Magenta is genuine", 3);     
                return true;
            }
            if (ssa.YellowSupported
                && ssa.YellowCartridgeState == UiConsumablesAuthorizationState.Consumables
                && ssa.YellowCartridgeBrand == UiConsumablesBrandOptions.HP)
            {
                DebugOutput.WriteLine("Yellow is genuine", 3);     
                return true;
            }
            DebugOutput.WriteLine("None pens are genuine", 3);                        
            return false;
        }
        /// <summary>
        /// Collects label codes in black, cyan, magenta, yellow order for every colour flagged
        /// Supported, ignoring brand and state. ProcessAuthentication compares its count with the
        /// number of results and then walks it to check each colour's status.
        /// </summary>
        private ArrayList SupportedCartridges(SuppliesStatusArrayProcessor ssa)
        {
            ArrayList labelCodes = new ArrayList();
            if (ssa.BlackSupported)
            {
                labelCodes.Add(UiConsumableLabelCodes.Black);
            }
            if (ssa.CyanSupported)
            {
                labelCodes.Add(UiConsumableLabelCodes.Cyan);
            }
            if (ssa.MagentaSupported)
            {
                labelCodes.Add(UiConsumableLabelCodes.Magenta);
            }
            if (ssa.YellowSupported)
            {
                labelCodes.Add(UiConsumableLabelCodes.Yellow);
            }
            return labelCodes;
        }
    }
}

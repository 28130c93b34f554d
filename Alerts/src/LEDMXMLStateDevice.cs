/*
 * Monitors one device's LEDM alert table through the XmlObjectManager stored in ClientDevice,
 * decides which alerts become popup windows, and keeps _listOfDisplayedAlerts in step with what
 * the device still reports. BeginAlertsSequence is the entry point: it gates work on the
 * preference flags and the sticky _isPrintingNow flag, then hands a fresh AlertProcessingTools
 * list to SimplifiedProcessCurrentAlertsTreeInfo, which shows new alerts through
 * CreateAlertInfoAndExecute and retracts vanished ones through RetractAlert. Two Windows Forms
 * timers drive follow-up work: AlertTimer polls CheckForNotPrinting until a print job ends, and
 * AlertWaitTimer re-runs BeginAlertsSequence once cartridge data is valid after a door alert
 * clears. Popup callbacks handle snoozing and cartridge acknowledgement, fax events are routed
 * through custom accessors, and the preference flags are serialized with a version check.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security.Permissions;

using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Threading;

using Com.HP.App.AppConstants;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPTools.HPDebug;
using static Com.HP.App.HPTools.HPDebug.DebugOutput;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;


using Com.HP.HPXML;
using Com.HP.HPXML.Mapper;
using Com.HP.HPXML.PLSXML;

namespace Com.HP.App.Alerts
{
	/// <summary>
	/// StateDevice specialization for LEDM devices. The displayed-alert list, preference flags,
	/// timers, snooze fields and _parent used throughout come from the base class; this class adds
	/// only the serialized version and the printing flag.
	/// </summary>
	[Serializable]
    class LEDMXMLStateDevice : StateDevice
	{
        /// <summary>
        /// Written by GetObjectData under the Version key; only its major.minor part decides
        /// whether saved data can be loaded again.
        /// </summary>
        protected Version _version = new Version("1.0.0.0");
        /// <summary>
        /// Set by BeginAlertsSequence on a print-job call and cleared only by CheckForNotPrinting
        /// once the device status leaves the printing states. While it is set, event-initiated
        /// calls can process alerts and the polling timer keeps running. It is not serialized, so a
        /// loaded device starts with false.
        /// </summary>
        bool _isPrintingNow = false;

		#region Constructors and Serialization/Deserialization Methods

		/// <summary>
		/// Adds nothing beyond the base constructor; _version and _isPrintingNow take their
		/// initializer values.
		/// </summary>
		public LEDMXMLStateDevice( string Address, string Name, string Port, StateManager Parent ) 
			: base( Address, Name, Port, Parent )
		{
		}

		#region Serialization/Deserialization Methods

		/// <summary>
		/// Called by the formatter to rebuild the object. The base constructor runs first, then the
		/// stored version picks which keys to read.
		/// </summary>
		protected LEDMXMLStateDevice( SerializationInfo info, StreamingContext context ) : 
			base( info, context )
		{
            // The stored value must be a System.Version, since that is the type passed here. It
            // only chooses a case; _version itself keeps its initializer value after loading.
            Version version = (Version)info.GetValue("Version", this.Version.GetType());

            switch (version.ToString(2))
            {
                case "1.0":
                    // Each key must match a name written by GetObjectData; a missing key makes
                    // GetValue throw a SerializationException and the object is not created.
                    _isPopup = (bool)info.GetValue("IsPopup", _isPopup.GetType());
                    _isSystray = (bool)info.GetValue("IsSystray", _isSystray.GetType());
                    _isSuppliesAlertsWarnings = (bool)info.GetValue("IsSuppliesAlertsWarnings",
                                                _isSuppliesAlertsWarnings.GetType());
                    _isSuppliesAlertsErrors = (bool)info.GetValue("IsSuppliesAlertsErrors",
                                                _isSuppliesAlertsErrors.GetType());
                    _isPrintingAlerts = (bool)info.GetValue("IsPrintingAlerts", _isPrintingAlerts.GetType());
                    _isAlertSystemOn = (bool)info.GetValue("IsAlertSystemOn", _isAlertSystemOn.GetType());
                    _isShowAlertsAnytime = (bool)info.GetValue("IsShowAlertsAnytime",
                                                _isShowAlertsAnytime.GetType());
                    // The snooze interval and the snooze count are not part of the saved data, so
                    // every load resets them to these values.
                    _snoozeTimerInterval = 60000; // 1 minute
                    _numberOfSnoozedAlerts = 0;
                    break;

                default:
                    {
                        string s =
                            string.Format("StateDevice: Version {0} is not supported.", version.ToString(2));
                        // Throwing here aborts deserialization of the whole object rather than
                        // loading fields under an unknown layout.
                        throw new SerializationException(s);
                    }
            }
		}

		#endregion Serialization/Deserialization Methods

		#endregion Constructors and Serialization/Deserialization Methods

        #region IPersistence Properties

        /// <summary>
        /// Version written by GetObjectData. Setting a value whose major.minor is not 1.0 makes the
        /// saved data fail in the constructor's default case when it is loaded back.
        /// </summary>
        public override Version Version
        {
            get
            {
                return this._version;
            }
            set
            {
                this._version = value;
            }
        }

        #endregion Properties

        #region IPersistence Methods

        /// <summary>
        /// LinkDemand requires the immediate caller to hold the SerializationFormatter permission.
        /// Only the version and the seven preference flags are saved; displayed alerts,
        /// _isPrintingNow and the snooze state are rebuilt or reset on load.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // These key names are exactly the ones the deserialization constructor reads back;
            // renaming one side alone makes loading throw.
            info.AddValue("Version", this.Version);
            info.AddValue("IsPopup", _isPopup);
            info.AddValue("IsSystray", _isSystray);
            info.AddValue("IsSuppliesAlertsWarnings", _isSuppliesAlertsWarnings);
            info.AddValue("IsSuppliesAlertsErrors", _isSuppliesAlertsErrors);
            info.AddValue("IsPrintingAlerts", _isPrintingAlerts);
            info.AddValue("IsAlertSystemOn", _isAlertSystemOn);
            info.AddValue("IsShowAlertsAnytime", _isShowAlertsAnytime);
    }

        #endregion IPersistence Methods

		#region Public Methods

        /// <summary>
        /// Runs one alert pass. Nothing happens when the device is disconnected or the
        /// AlertsPageMapper is null. The preference flags gate only the popups: a null alert table
        /// always retracts everything, and a set _isPrintingNow always starts print polling,
        /// whatever the flags say.
        /// </summary>
        public override void BeginAlertsSequence(bool TestHarnessInitiated, bool EventInitiated, bool PrintJobInitiated, bool ProcessAlertsNow)
        {
            DebugOutput.WriteLine("LEDMXMLStateDevice({0}) BeginAlertsSequence >>",TRACE_MODERATE, DevPort);
            DebugOutput.WriteLine("     EventInitiated = " + EventInitiated, TRACE_MODERATE);
            DebugOutput.WriteLine("     PrintJobInitiated = " + PrintJobInitiated, TRACE_MODERATE);
            DebugOutput.WriteLine("     ProcessAlertsNow = " + ProcessAlertsNow, TRACE_MODERATE);
            DebugOutput.WriteLine("     IsAlertSystemOn = " + IsAlertSystemOn, TRACE_MODERATE);
            DebugOutput.WriteLine("     IsShowAlertsAnytime = " + IsShowAlertsAnytime, TRACE_MODERATE);
            DebugOutput.WriteLine("     IsPrintingAlerts = " + IsPrintingAlerts, TRACE_MODERATE);
            DebugOutput.WriteLine("     _isPrintingNow = " + _isPrintingNow, TRACE_MODERATE);

            // The flag is only ever set here, never cleared, so it stays set across later calls
            // until CheckForNotPrinting sees the device stop printing.
            if (true == PrintJobInitiated)
            {
                _isPrintingNow = true;
            }

            // ClientDevice must hold an XmlObjectManager under this key, since xOM is used without
            // a null check.
            XmlObjectManager xOM = (XmlObjectManager)this.ClientDevice["XmlObjectManager"];
            if (xOM.IsDeviceConnected == true)
            {
                LedmAlertsUiElementMapper alertMapper = (LedmAlertsUiElementMapper)xOM.GetUiElementMapper("AlertsPageMapper");

                if (alertMapper != null)
                {
                   
                    // Runs before the table is read. If a displayed door-open alert has just
                    // cleared and the device now reports a oneGenuineCartridge alert, the door
                    // alert is retracted and this pass stops; AlertWaitTimer re-enters later, once
                    // all four cartridge life values are nonzero, or gives up after 30 ticks.
                    if ( this.containsHPGenuineAndRetractingDoorOpenAlert(alertMapper))
                    {
                        DebugOutput.WriteLine("Need to Wait for valid supplies data ", TRACE_MODERATE);
                        StartWaitForValidSuppliesData(this.AlertTimerInterval);
                        DebugOutput.WriteLine("BeginAlertsSequence  - getout ", TRACE_MODERATE);
                        return;
                    }

                    AlertTableData[] alertTable = alertMapper.AlertTable;
                    SuppliesStatusData[] suppliesStatusPageData = alertMapper.SuppliesStatus;
                    UiElementMapper.UiStatusCategory[] statusCodes = alertMapper.StatusMessages;

                    // A null table, not an empty one, signals no alerts here; an empty array still
                    // goes down the processing path.
                    if (null != alertTable)
                    {
                        DebugOutput.WriteLine("LEDMXMLStateDevice({0}) BeginAlertsSequence :: Device is in an alert state. Process further.", TRACE_MODERATE, DevPort);

                        // Example: with IsAlertSystemOn true, IsShowAlertsAnytime true and an
                        // event call, alerts are processed even when not printing. A print-job
                        // call with IsPrintingAlerts false and EventInitiated false is not
                        // processed, but it sets _isPrintingNow, so a later event call during that
                        // job qualifies through the third pair.
                        bool processStatusAlerts = false;
                        if (IsAlertSystemOn == true)
                        {
                            if (((true == IsPrintingAlerts) && (true == _isPrintingNow)) ||
                                ((true == IsShowAlertsAnytime) && (EventInitiated == true)) ||
                                ((true == EventInitiated) && (true == _isPrintingNow)))
                            {
                                processStatusAlerts = true;
                            }
                        }
                        DebugOutput.WriteLine("     processStatusAlerts = " + processStatusAlerts, TRACE_MODERATE);

                        // Built whether or not processing follows; it is the list
                        // ModifyAlertTokenList and SimplifiedProcessCurrentAlertsTreeInfo work on.
                        AlertProcessingTools newAlertList = new AlertProcessingTools(alertMapper, this.ClientDevice);

                        if (true == processStatusAlerts)
                        {
                            DebugOutput.WriteLine("LEDMXMLStateDevice({0}) BeginAlertsSequence :: Processing the Alert.", TRACE_MODERATE, DevPort);
                            // If we aren't processing print job alerts, then remove the "PrinterError" from the tokens.
                            if (IsPrintingAlerts == false)
                            {
                                ModifyAlertTokenList(newAlertList, "PrinterError");
                            }
                            // On the first pass this call makes _listOfDisplayedAlerts refer to
                            // newAlertList.ActualAlerts itself, so the tokens outlive the local
                            // reference cleared below.
                            SimplifiedProcessCurrentAlertsTreeInfo(newAlertList);
                            newAlertList = null;
                        }
                        else
                        {
                            DebugOutput.WriteLine("LEDMXMLStateDevice({0}) BeginAlertsSequence :: No processing done...", TRACE_MODERATE, DevPort);
                            DebugOutput.WriteLine("                                               IsAlertSystemOn = " + IsAlertSystemOn, TRACE_MODERATE);
                            DebugOutput.WriteLine("                                               EventInitiated = " + EventInitiated, TRACE_MODERATE);
                            DebugOutput.WriteLine("                                               IsShowAlertsAnytime = " + IsShowAlertsAnytime, TRACE_MODERATE);
                        }
                    }
                    else
                    {
                        DebugOutput.WriteLine("LEDMXMLStateDevice({0}) BeginAlertsSequence - No Alerts present.", TRACE_MODERATE, DevPort);
                        // After the list is cleared it is empty but not null, so the next non-null
                        // table goes through the reconciling branch of
                        // SimplifiedProcessCurrentAlertsTreeInfo and every alert there counts as
                        // new.
                        this.RetractAllAlerts();
                        if (_listOfDisplayedAlerts != null)
                            _listOfDisplayedAlerts.Clear();
                    }

                    // If we are actively waiting for a print job to complete,
                    //  start the polling timer/device wait thread...
                    if (true == _isPrintingNow)
                    {
                        // StartPollingDeviceForReady does nothing while AlertTimerActive is true,
                        // so repeated calls during one job keep a single CheckForNotPrinting
                        // timer.
                        this.StartPollingDeviceForReady();
                    }
                }
            }

            DebugOutput.WriteLine("LEDMXMLStateDevice({0}) BeginAlertsSequence <<", TRACE_MODERATE, DevPort);
        }

        /// <summary>
        /// Reconciles the fresh alerts with _listOfDisplayedAlerts. A null displayed list means a
        /// first run: the new list itself becomes the displayed list and is filtered in place.
        /// Otherwise new alerts are shown and appended, and displayed ones no longer reported are
        /// retracted and removed. The door-open flag is taken from the raw list before supply
        /// alerts are collapsed, and it holds back oneGenuineCartridge popups in both branches.
        /// </summary>
        protected void SimplifiedProcessCurrentAlertsTreeInfo(AlertProcessingTools NewAlertList)
        {
            DebugOutput.WriteLine("LEDMXMLStateDevice() SimplifiedProcessCurrentAlertsTreeInfo >>", TRACE_MODERATE);
            
            bool containsDoorOpenAlertFlag =  this.containsDoorOpenAlert(NewAlertList);

            // Check for reactivation of snoozed alerts based on seconds since last event...
            RebootReactivationOfSnoozedAlerts(NewAlertList.ActualAlerts);

            // Supplies alerts of the same kind are grouped together.
            this.collapseSuppliesAlerts(NewAlertList.ActualAlerts);

            // If the displayed alerts list is empty this means
            // all alerts are new.
            if (this._listOfDisplayedAlerts == null)
            {
               // Setup the list of alerts to be removed...
               ArrayList removeList = new ArrayList();

               // Make all alerts to be shown as new...
				_listOfDisplayedAlerts = NewAlertList.ActualAlerts;
                // The loop runs over the same ArrayList that gets trimmed, so rejected tokens are
                // collected in removeList and removed afterwards, because changing an ArrayList
                // during foreach makes its enumerator throw. FATAL, WARNING and MAINTENANCE need
                // IsSuppliesAlertsWarnings, EVENT needs IsSuppliesAlertsErrors, and any other
                // severity is dropped.
                foreach (AlertToken at in this._listOfDisplayedAlerts)
                {
                    bool takeAction = false;
                    if ((UiElementMapper.UiAlertSeverity.FATAL == at.LedmSeverity) ||
                        (UiElementMapper.UiAlertSeverity.WARNING == at.LedmSeverity) ||
                        (UiElementMapper.UiAlertSeverity.MAINTENANCE == at.LedmSeverity))
                    {
                       if (true == this.IsSuppliesAlertsWarnings)
                       {
                          if (at.ProductStatusAlertID == UiElementMapper.UiProductStatusAlertID.oneGenuineCartridge)
                          {
                             // A oneGenuineCartridge alert read together with a closeDoorOrCover
                             // alert is dropped from the displayed list, so a later pass without
                             // the door alert finds it missing and shows it as new.
                             if (containsDoorOpenAlertFlag)
                             {
                                takeAction = false;
                             }
                             else
                             {
                                takeAction = true;
                             }
                          }
                          else
                          {
                             takeAction = true;
                          }
                       }
                    }
                    else if (at.LedmSeverity == UiElementMapper.UiAlertSeverity.EVENT)
                    {
                       if (true == this.IsSuppliesAlertsErrors)
                       {
                          takeAction = true;
                       }
                    }

                    if (true == takeAction)
                    {
                        // Set before the popup is built; CreateAlertInfoAndExecute then overwrites
                        // both according to whether a popup or tray display actually happened.
                        at.HaveShown = true;
                        at.IsShowing = true;
                        // Only LEDM tokens get a popup; a token that passes the filter without
                        // being one stays in the list with no popup. A null popup, as for
                        // oneGenuineCartridge when isIBAppInstalled is true, removes the token so
                        // it is judged again next pass.
                        if (at.isLedmToken)
                        {
                            DebugOutput.WriteLine("LEDMXMLStateDevice() SimplifiedProcessCurrentAlertsTreeInfo:  New Alert: " + at.LedmErrorCode.ToString(), TRACE_MODERATE);
                            at.LedmPopupAlert = (LEDMPopupAlert)(this.CreateAlertInfoAndExecute(at));
                            if (at.LedmPopupAlert == null)
                                removeList.Add(at);
                        }
                    }
                    else
                    {
                        // Alerts rejected by the preferences never enter the displayed list, so
                        // after a preference change they are judged again on the next pass.
                        removeList.Add(at);
                    }
                }
                foreach (AlertToken at in removeList)
                {
                    this._listOfDisplayedAlerts.Remove(at);
                }
            }
            else
            {
                // Process the actual alerts from the ProcessorXML object....
                foreach (AlertToken at in NewAlertList.ActualAlerts)
                {
                    bool alreadyDisplayed = false;
                    // Per pair, an incoming alert matches a displayed one if both are
                    // oneGenuineCartridge; if it has two or more marker colors, only
                    // IsTheSameAlert decides; otherwise the LedmErrorCode strings must be equal.
                    // Example: a two-color alert whose error code equals a displayed one's, but
                    // which IsTheSameAlert rejects, is treated as new.
                    foreach (AlertToken displayed in this._listOfDisplayedAlerts)
                    {
                        // If the alert to check and the displayed alert are both
                        //    genuine cartridge alerts... treat them as the same alert.
                        if ((at.ProductStatusAlertID == UiElementMapper.UiProductStatusAlertID.oneGenuineCartridge) &&
                            (displayed.ProductStatusAlertID == UiElementMapper.UiProductStatusAlertID.oneGenuineCartridge))
                        {
                            alreadyDisplayed = true;
                            break;
                        }
                        // If the alert to check has more than 1 marker color,
                        //    check if the tokens are the same alert...
                        //    otherwise just check for the error codes...
                        if ((at.MarkerColors != null) &&
                            (at.MarkerColors.Count > 1))
                        {
                            if (at.IsTheSameAlert(displayed) == true)
                            {
                                alreadyDisplayed = true;
                                break;
                            }
                            // continue skips both the error-code test and the trace line, so for a
                            // multi-color incoming alert the error code is never compared.
                            continue;
                        }
                        else if (at.LedmErrorCode.ToString().Equals(displayed.LedmErrorCode.ToString()))
                        {
                            alreadyDisplayed = true;
                            break;
                        }
                        DebugOutput.WriteLine("LEDMXMLStateDevice() SimplifiedProcessCurrentAlertsTreeInfo:  Old displayed alert is still displayed: " + at.LedmErrorCode.ToString(), TRACE_HIGH);
                    }

                    // If the alert is not already displayed, decide if it should be displayed...
                    if (alreadyDisplayed == false)
                    {
                        // Same severity and door rules as the first-run branch, applied only to
                        // alerts with no displayed match.
                        bool showAlert = false;
                        if ((UiElementMapper.UiAlertSeverity.FATAL == at.LedmSeverity) ||
						    (UiElementMapper.UiAlertSeverity.WARNING == at.LedmSeverity) ||
						    (UiElementMapper.UiAlertSeverity.MAINTENANCE == at.LedmSeverity))
                        {
                            if (true == this.IsSuppliesAlertsWarnings)
                            {
                               if (at.ProductStatusAlertID == UiElementMapper.UiProductStatusAlertID.oneGenuineCartridge)
                               {
                                  if (containsDoorOpenAlertFlag)
                                  {
                                     showAlert = false;
                                  }
                                  else
                                  {
                                     showAlert = true;
                                  }
                               }
                               else
                               {
                                  showAlert = true;
                               }
                            }
                        }
                        else if (at.LedmSeverity == UiElementMapper.UiAlertSeverity.EVENT)
                        {
                            if (true == this.IsSuppliesAlertsErrors)
                            {
                                showAlert = true;
                            }
                        }

                        // Unlike the first-run branch, a token is appended only when a popup
                        // object exists, so a non-LEDM token or a null popup never enters the list
                        // and is re-evaluated next pass.
                        if ((showAlert == true) && (at.isLedmToken))
                        {
                            DebugOutput.WriteLine("LEDMXMLStateDevice() SimplifiedProcessCurrentAlertsTreeInfo:  New Additional Alert: " + at.LedmErrorCode.ToString(), TRACE_HIGH);
                            at.LedmPopupAlert = (LEDMPopupAlert)(this.CreateAlertInfoAndExecute(at));
                            if (at.LedmPopupAlert != null)
                                this._listOfDisplayedAlerts.Add(at);
                        }
                    }
                }

                // Create a collection of alerts to be removed.
                ArrayList removeList = new ArrayList();

                // Second sweep, the opposite way round: each displayed alert, including those just
                // appended, is looked up in the new list. Here the marker-color test uses the
                // displayed alert's colors and calls displayed.IsTheSameAlert(at), mirroring the
                // first sweep.
                foreach (AlertToken displayed in this._listOfDisplayedAlerts)
                {
                    bool stillPresent = false;
                    foreach (AlertToken at in NewAlertList.ActualAlerts)
                    {
			            // If the alert to check and the displayed alert are both
                        //    genuine cartridge alerts... treat them as the same alert.
                        if ((at.ProductStatusAlertID == UiElementMapper.UiProductStatusAlertID.oneGenuineCartridge) &&
                            (displayed.ProductStatusAlertID == UiElementMapper.UiProductStatusAlertID.oneGenuineCartridge))
                        {
                            stillPresent = true;
                            break;
                        }
                        // If the displayed alert has more than 1 marker color,
                        //    check if the tokens are the same alert...
                        //    otherwise just check for the error codes...
                        if ((displayed.MarkerColors != null) &&
                            (displayed.MarkerColors.Count > 1))
                        {
                            if (displayed.IsTheSameAlert(at) == true)
                            {
                                stillPresent = true;
                                break;
                            }
                            continue;
                        }
                        else if (at.LedmErrorCode.ToString().Equals(displayed.LedmErrorCode.ToString()))
                        {
                            stillPresent = true;
                            break;
                        }
                        DebugOutput.WriteLine("LEDMXMLStateDevice() SimplifiedProcessCurrentAlertsTreeInfo:  Old displayed alert is still present: " + displayed.LedmErrorCode.ToString(), TRACE_HIGH);
                    }

                    // Create the list of items to be removed...
                    if (stillPresent == false)
                    {
                        DebugOutput.WriteLine("LEDMXMLStateDevice() SimplifiedProcessCurrentAlertsTreeInfo:  Old displayed alert not present anymore: " + displayed.LedmErrorCode.ToString(), TRACE_HIGH);
                        // RetractAlert takes an index, so it must run while the token is still in
                        // the list; removal waits for removeList because the list is being
                        // enumerated. Example: with displayed [A, B, C] and B gone,
                        // RetractAlert(1) closes B's popup and B is removed after the loop.
                        this.RetractAlert(this._listOfDisplayedAlerts.IndexOf(displayed));
                        removeList.Add(displayed);
                    }
                }

                // Remove the old alerts that no longer pop up...
                foreach (AlertToken at in removeList)
                {
                    DebugOutput.WriteLine("LEDMXMLStateDevice() SimplifiedProcessCurrentAlertsTreeInfo:  Retracting alert: " + at.LedmErrorCode.ToString(), TRACE_HIGH);
                    this._listOfDisplayedAlerts.Remove(at);
                }

                bool anyFatals = false;
                if (this._listOfDisplayedAlerts.Count > 0)
                {
                    foreach (AlertToken at in this._listOfDisplayedAlerts)
                    {
                        if (at.LedmSeverity.Equals(UiElementMapper.UiAlertSeverity.EVENT))
                        {
                            anyFatals = true;
                        }
                    }
                }
            }

            DebugOutput.WriteLine("LEDMXMLStateDevice() SimplifiedProcessCurrentAlertsTreeInfo >>", TRACE_HIGH);
        }

        /// <summary>
        /// True when any token in alertList has the same LedmErrorCode text as alert; a null list
        /// gives false. Marker colors play no part, so alerts differing only in color count as
        /// present.
        /// </summary>
        private bool IsAlertTokenInList(AlertToken alert, ArrayList alertList)
        {
           if (alertList != null)
           {
              foreach (AlertToken displayed in alertList)
              {
                 if (alert.LedmErrorCode.ToString().Equals(displayed.LedmErrorCode.ToString()))
                    return true;
              }
           }
           return false;
        }

		/// <summary>
		/// Returns the text of the first alert detail in the tray category, or null when the token,
		/// its error code or its detail array is missing or empty, or when no tray detail exists.
		/// CreateAlertInfoAndExecute stores the result as HelpLocation.
		/// </summary>
		private static string FindLocation(AlertToken token)
		{
			string retVal = null;

            if ((null != token) && (null != token.LedmErrorCode) &&
                (null != token.LedmErrorCode.alertDetails) && (token.LedmErrorCode.alertDetails.Length > 0) )
			{
				foreach(AlertTableData.UiAlertsDetails det in token.LedmErrorCode.alertDetails)
				{
					if(det._alertDetailsCategory == UiElementMapper.UiAlertDetailsCategory.tray)
                    {
						retVal = det._alertDetailsData.ToString();
                    }

					if(retVal != null)
						break;
				}
			}

			return retVal;

		}//FindLocation

        /// <summary>
        /// Builds an AlertInfo for one token, creates its popup and shows it when the preferences
        /// allow. The result is null only for a oneGenuineCartridge alert when isIBAppInstalled is
        /// true; a popup created but hidden because IsPopup is false is still returned. Callers
        /// cast it to LEDMPopupAlert and store it on the token, where RetractAlert and the callback
        /// look for it.
        /// </summary>
        public override Form CreateAlertInfoAndExecute(AlertToken token)
        {
            DebugOutput.WriteLine("LEDMXMLStateDevice() CreateAlertInfoAndExecute >>", TRACE_MODERATE);
            // ClientDevice must hold a ViewProcessor under this key; every resource string used
            // below comes from its StringFactory.
            ViewProcessor vp = (ViewProcessor)this.ClientDevice["ViewProcessor"];
            StringFactory sf = vp.StringFactory;

            AlertInfo info = new AlertInfo();
            // set the alert info attached with the display engine
            if (token.AlertInfo == null)
            {
                // An AlertInfo already on the token, such as one marked Repopup by a snooze, is
                // kept. The new info object then feeds only the popup, while the Repopup checks
                // further down read the token's own AlertInfo.
                token.AlertInfo = info;
            }

            info.FriendlyName = ClientDevice.FriendlyName;
            info.Id = 1;
            // Descriptions come from empty text for oneGenuineCartridge, a formatted resource for
            // a merged multi-color alert, or otherwise the token's first two status messages,
            // which requires StatusMessages to hold at least two entries.
            if (token.LedmErrorCode.productStatusAlertID == UiElementMapper.UiProductStatusAlertID.oneGenuineCartridge)
            {
                info.ShortDescription = "";
                info.LongDescription = "";
            }
            else if ((token.MarkerColors != null) &&
                (token.MarkerColors.Count > 1))
            {
                // Example: a merged alert with ProductStatusAlertID X and three marker colors
                // looks up res_alertID_X_3, so each color count needs its own resource string.
                string shortDesKey = "res_alertID_";
                shortDesKey += token.ProductStatusAlertID.ToString();
                shortDesKey += "_" + token.MarkerColors.Count;
                string shortDescription = sf.GetString(shortDesKey);

                ArrayList consumables = new ArrayList();
                foreach (UiElementMapper.UiConsumableLabelCodes mColor in token.MarkerColors)
                {
                    consumables.Add(sf.GetString("res_color_" + mColor.ToString()));
                }
                // Passing the string[] as the single argument makes String.Format use it as the
                // params object array, so color i fills placeholder {i}; a resource with more
                // placeholders than colors makes Format throw FormatException.
                shortDescription = String.Format(shortDescription,
                    (consumables.ToArray(typeof(string)) as string[]));
                if (!string.IsNullOrEmpty(shortDescription))
                {
                    // Only the first character is uppercased, so text starting with a lowercase
                    // color name reads as a sentence; the IsNullOrEmpty check guards item[0].
                    char[] item = shortDescription.ToCharArray();
                    item[0] = char.ToUpper(item[0]);
                    shortDescription = new string(item);
                }
                info.ShortDescription = shortDescription;
            }
            else
            {
                info.ShortDescription = token.StatusMessages[0];
                info.LongDescription = token.StatusMessages[1];
            }

			// Copied from the token whichever description branch ran.
			info.DetailConditionBody = token.DetailConditionBody;
			info.ConsumableEstimatedPagesSupported = token.ConsumableEstimatedPagesSupported;
			info.LedmSeverity = token.LedmSeverity;
            info.IsSupplyAlert = token.IsSupplyAlert;

            info.DevAddress = this.DevPort;
            info.DevModel = ClientDevice.ModelName;

			// The settings link text and target take the same resource string, and HelpURL and
			// HelpURLText both carry HelpLinkCode.
			info.AlertURLText = sf.GetString("res_Alert_Settings");
			info.AlertURL = sf.GetString("res_Alert_Settings");
		    info.HelpURL = token.HelpLinkCode;
			info.HelpURLText = token.HelpLinkCode;
			info.HelpLocation = FindLocation(token);

            // Pick the severity icon shown on the popup.
            Bitmap alertIcon = null;
            // EVENT gets the error icon, FATAL and WARNING the exclamation icon; MAINTENANCE and
            // any other severity pass a null icon to the popup.
            if (info.LedmSeverity == UiElementMapper.UiAlertSeverity.EVENT)
            {
                alertIcon = Bitmap.FromHicon(SystemIcons.Error.Handle);
            }
            else if (info.LedmSeverity == UiElementMapper.UiAlertSeverity.FATAL)
            {
                alertIcon = Bitmap.FromHicon(SystemIcons.Exclamation.Handle);
            }
            else if (info.LedmSeverity == UiElementMapper.UiAlertSeverity.WARNING)
            {
                alertIcon = Bitmap.FromHicon(SystemIcons.Exclamation.Handle);
            }

            // The fraud, supplies-status, recycling and offers links are set only when the token
            // flags them.
            if (token.FraudLinkPresent)
            {
                info.FraudInfoURLText = sf.GetString("res_Fraud_Information");
                info.FraudInfoURL = (string)ClientDevice["suppliesFraudInfoURL"];
            }

            // Unlike the flagged links, the ordering link is set for every alert, taking whatever
            // ClientDevice holds under directIESOLink.
            string orderSuppliesText = sf.GetString("res_508_supplies_ordering");
            info.OrderSuppliesURL = (string)ClientDevice["directIESOLink"];
            info.OrderSuppliesURLText = orderSuppliesText;

            if (token.SuppliesStatusLinkPresent)
            {
                string suppliesStatusText = sf.GetString("res_Supplies_Status");
                info.SuppliesStatusURL = "SuppliesStatus";
                info.SuppliesStatusURLText = suppliesStatusText;
            }

            if (token.ReturnAndRecyclingLinkPresent)
            {
                info.ReturnAndRecyclingURLText = sf.GetString("res_Recycle_Alert_Link_Text");
                info.ReturnAndRecyclingURL = (string)ClientDevice["suppliesReturnAndRecyclingURL"];
            }

            if (token.SuppliesOffersLinkPresent)
            {
                info.ShowSuppliesOffersLink = true;
            }

            Image alertImage = null;
            LEDMPopupAlert newPopup = null;
            bool popupShown = false;
            bool systrayShown = false;
            bool useImageFromCartridge = false;
            // if dynamicPicture == null then
            //     this indicates that the device is not capable of providing a picture,
            //     so get the default alert picture for the device.
            if (token.DynamicPicture == null ||
                token.ProductStatusAlertID == UiElementMapper.UiProductStatusAlertID.oneGenuineCartridge)
            {
                // The default picture is used when the token has no dynamic picture and for every
                // oneGenuineCartridge alert, even one that carries a picture.
                String defaultAlertPictureUrl = (string)ClientDevice["DefaultAlertPicture"];
                if (defaultAlertPictureUrl != null)
                    alertImage = GetDeviceImage(defaultAlertPictureUrl);
                else
                {
                    // default to returning the image associated with this device generically.
                    string deviceImageUrl = (string)ClientDevice["iconURL"];
                    // Keeps only the icon's file name. Example: for a/b/icon.png LastIndexOf gives
                    // 3, the increment 4, and Substring yields icon.png; with no slash, -1 becomes
                    // 0 and the whole string is kept. iconURL must be present, since it is used
                    // without a null check.
                    int indexOfIcon = deviceImageUrl.LastIndexOf('/');
                    indexOfIcon++;
                    string reducedLink = deviceImageUrl.Substring(indexOfIcon);
                    alertImage = GetDeviceImage(reducedLink);
                }
            }
            else  // use the contents of the location.
            {
               // Tells the popup the image came from the token's DynamicPicture rather than a
               // device default.
               useImageFromCartridge = true;
               alertImage = GetDeviceImage(token.DynamicPicture);
            }

            // oneGenuineCartridge alerts get the OCV popup, and only when the registry check finds
            // nothing; every other alert gets the CL20 popup. The OCV type matters later, because
            // the callback casts to it for authentication and acknowledgement.
            if (token.ProductStatusAlertID == UiElementMapper.UiProductStatusAlertID.oneGenuineCartridge)
            {
                if (!isIBAppInstalled())
                {
                    newPopup = new LEDMPopupAlertOCV(info, alertImage, useImageFromCartridge,
									token.IsSupplyAlert, alertIcon, _carePack, this.ClientDevice, token.SSAP);
                }
            }
            else
            {
                newPopup =
                           new LEDMPopupAlertCL20(info, alertImage, useImageFromCartridge,
                                 token.IsSupplyAlert, alertIcon, _carePack, this.ClientDevice, token.SSAP);
            }

            if (newPopup != null)
            {
                // ChangeButtonPosition is called only for non-supply alerts, and before the window
                // is shown.
                if (!token.IsSupplyAlert)
                {
                    newPopup.ChangeButtonPosition();
                }
                // Attached before showing so no callback is missed; RetractAlert detaches the same
                // handler before closing.
                newPopup.PopupCallBackEvent += new LEDMPopupAlert.PopupCallBackHandler(newPopup_PopupCallBackEvent);

                // Raising TopMost for the Show and lowering it right after puts the window above
                // others once without pinning it there; Activate then activates it. A token whose
                // own AlertInfo has Repopup set is never shown here.
                if (this.IsPopup && !token.AlertInfo.Repopup)
                {
                    popupShown = true;
                    newPopup.TopMost = true;
                    newPopup.Show();
                    newPopup.TopMost = false;
                    newPopup.Activate();
                }
            }

            // The tray path only records that a tray display counts as shown; no tray UI is
            // created in this method.
            if (this.IsSystray && !token.AlertInfo.Repopup)
            {
                systrayShown = true;
            }

            // These flags follow the preferences, not the popup: with IsPopup false and IsSystray
            // true the token is marked shown though its popup stays hidden.
            if (systrayShown || popupShown)
            {
                token.IsShowing = true;
                token.HaveShown = true;
            }
            else
            {
                token.IsShowing = false;
                token.HaveShown = false;
            }

            DebugOutput.WriteLine("LEDMXMLStateDevice() CreateAlertInfoAndExecute <<", TRACE_MODERATE);

            // Returned even when hidden; SimplifiedProcessCurrentAlertsTreeInfo keeps or drops the
            // token depending on whether this is null.
            return newPopup;
		}

        /// <summary>
        /// Handles the state a popup reports. ocvAuthenticate goes to an OcvAgent and leaves the
        /// displayed list alone. Any other state first acknowledges cartridges for ocvAcknowledge,
        /// then updates each displayed token whose stored popup is this object: FATAL and WARNING
        /// tokens may be snoozed and stay listed, while other severities are dropped, so a
        /// still-reported alert is seen as new next pass.
        /// </summary>
        private void newPopup_PopupCallBackEvent(LEDMPopupAlert callbackPopup)
        {
            DebugOutput.WriteLine("LEDMXMLStateDevice() newPopup_PopupCallBackEvent >>", TRACE_MODERATE);

            if (callbackPopup.AlertCallbackState == LEDMPopupAlert.AlertState.ocvAuthenticate)
            {
                // The cast requires that only LEDMPopupAlertOCV popups report the two OCV states;
                // CreateAlertInfoAndExecute creates that type only for oneGenuineCartridge alerts.
                OcvAgent ocvAgent = new OcvAgent((LEDMPopupAlertOCV)callbackPopup, this.ClientDevice);
                ocvAgent.ProcessAuthentication();
            }
            else
            {
                if (callbackPopup.AlertCallbackState == LEDMPopupAlert.AlertState.ocvAcknowledge)
                {
                    AcknowledgeCartridgeInsertion(((LEDMPopupAlertOCV)callbackPopup).SuppliesStatus);
                }

                try
                {
                    ArrayList removeList = new ArrayList();

                    foreach (AlertToken at in this._listOfDisplayedAlerts)
                    {
                        if (at.LedmPopupAlert == callbackPopup)
                        {
                            UiElementMapper.UiAlertSeverity severity = at.LedmSeverity;
                            if (severity.Equals(UiElementMapper.UiAlertSeverity.FATAL) ||
                                severity.Equals(UiElementMapper.UiAlertSeverity.WARNING))
                            {
                                // SnoozeDelayTime gives hours, and -1 means no snooze. Example: 4
                                // at 10:00 sets a 4-hour TimeSpanTillShow and a SpecificTimeToShow
                                // of 14:00. Repopup then keeps CreateAlertInfoAndExecute from
                                // showing this token while it remains in the displayed list.
                                int snoozeHours = callbackPopup.SnoozeDelayTime();
                                if (-1 != snoozeHours)
                                {
                                    at.AlertInfo.TimeSpanTillShow = new TimeSpan(0, snoozeHours, 0, 0, 0);
                                    at.AlertInfo.SpecificTimeToShow = DateTime.Now;
                                    at.AlertInfo.SpecificTimeToShow = at.AlertInfo.SpecificTimeToShow.Add(at.AlertInfo.TimeSpanTillShow);
                                    at.AlertInfo.Repopup = true;
                                    _numberOfSnoozedAlerts++;

                                    // A merged alert is stored as one snoozed entry per color,
                                    // each copying the first detail's category with the color as
                                    // its data; a single alert is stored with its own error code.
                                    // The merged case needs MarkerColors to be non-null and
                                    // alertDetails to have at least one entry.
                                    if (at.MarkerColors.Count > 1)
                                    {
                                        // Snooze one alert per marker color of a grouped alert.
                                        foreach (UiElementMapper.UiConsumableLabelCodes mColor in at.MarkerColors)
                                        {
                                            AlertTableData snoozedAlert = null;
                                            if (at.LedmErrorCode.alertDetails[0]._alertDetailsData != null)
                                            {
                                                AlertTableData.UiAlertsDetails details = new AlertTableData.UiAlertsDetails();
                                                details._alertDetailsCategory = at.LedmErrorCode.alertDetails[0]._alertDetailsCategory;
                                                details._alertDetailsData = mColor;
                                                snoozedAlert = new AlertTableData(at.LedmErrorCode.productStatusAlertID,
                                                    at.LedmErrorCode.alertSeverity, details, at.LedmErrorCode.Priority);
                                                this._parent.AddSnoozedLEDMAlert(DevPort, at.AlertInfo.SpecificTimeToShow,
                                                    at.AlertInfo.TimeSpanTillShow, snoozedAlert);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this._parent.AddSnoozedLEDMAlert(DevPort, at.AlertInfo.SpecificTimeToShow,
                                            at.AlertInfo.TimeSpanTillShow, at.LedmErrorCode);
                                    }

                                    // Saving and starting the snooze timer come after the entries
                                    // are added, so both include this snooze.
                                    this.Parent.StoreSnoozedAlerts();
                                    CreateSnoozeTimer();
                                    DebugOutput.WriteLine("LEDMXMLStateDevice() PopupCallBackEvent :: User opted in with the snooze function for {0} hours.", TRACE_MODERATE, snoozeHours);
                                }
                                else
                                {
                                    DebugOutput.WriteLine("LEDMXMLStateDevice() PopupCallBackEvent :: User declined snooze function, or something failed.", TRACE_MODERATE);
                                }
                            }
                            else
                            {
                                removeList.Add(at);
                            }
                        }
                    }

                    // Removal is deferred because _listOfDisplayedAlerts was being enumerated
                    // above.
                    foreach (AlertToken at in removeList)
                    {
                        this._listOfDisplayedAlerts.Remove(at);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is logged and swallowed; tokens already handled before it keep
                    // their changes.
                    DebugOutput.WriteLine("LEDMXMLStateDevice() newPopup_PopupCallBackEvent - Exception caught: " + ex.Message, TRACE_MODERATE);
                }
            }

            DebugOutput.WriteLine("LEDMXMLStateDevice() newPopup_PopupCallBackEvent <<", TRACE_MODERATE);
        }

        /// <summary>
        /// AlertID is an index into _listOfDisplayedAlerts, so callers take IndexOf before removing
        /// the token; this method only closes the popup and leaves removal to the caller. A token
        /// that is not showing or has no popup is left untouched.
        /// </summary>
        protected override void RetractAlert(int AlertID)
        {
            DebugOutput.WriteLine("LEDMXMLStateDevice() RetractAlert >>", TRACE_MODERATE);
            AlertToken retractionAlert = (AlertToken)this._listOfDisplayedAlerts[AlertID];

            if (retractionAlert.IsShowing && (retractionAlert.LedmPopupAlert != null))
            {
                // Removing with a new delegate instance works because delegate equality compares
                // target and method. Detaching first keeps anything the popup raises while closing
                // from reaching newPopup_PopupCallBackEvent.
                retractionAlert.LedmPopupAlert.PopupCallBackEvent -= new LEDMPopupAlert.PopupCallBackHandler(newPopup_PopupCallBackEvent);
                retractionAlert.LedmPopupAlert.Close();
                retractionAlert.IsShowing = false;
            }
            DebugOutput.WriteLine("LEDMXMLStateDevice() RetractAlert <<", TRACE_MODERATE);
        }

        /// <summary>
        /// Each tick only calls AppUtilities.RefreshMemory; alert reads happen in
        /// BeginAlertsSequence and the two private timer handlers.
        /// </summary>
        public override void OnAlertTimerTick(object sender, EventArgs e)
        {
            DebugOutput.WriteLine("LEDMXMLStateDevice({0}) OnAlertTimerTick >>", TRACE_MODERATE, DevPort);
            AppUtilities.RefreshMemory();

            DebugOutput.WriteLine("LEDMXMLStateDevice({0}) OnAlertTimerTick <<", TRACE_HIGH, DevPort);
        }

		/// <summary>
		/// Reads the alert table directly without touching displayed alerts. A disconnected device
		/// or any exception, including one from a null mapper, gives null.
		/// </summary>
		protected AlertTableData[] CheckPrinterAlertState( )
		{
            DebugOutput.WriteLine("LEDMXMLStateDevice({0}) CheckPrinterAlertState >>", TRACE_MODERATE, DevPort);
			AlertTableData[] newAlertTableData = null;

			try
			{
                XmlObjectManager xOM = (XmlObjectManager)this.ClientDevice["XmlObjectManager"];
                if (xOM.IsDeviceConnected == true)
                {
                    LedmAlertsUiElementMapper alertMapper = (LedmAlertsUiElementMapper)xOM.GetUiElementMapper("AlertsPageMapper");
                    DebugOutput.WriteLine("LEDMXMLStateDevice({0}) CheckPrinterAlertState :: Getting Alert Table Data for processing from the device.", TRACE_MODERATE, DevPort);
                    AlertTableData[] p = alertMapper.AlertTable;

                    // An empty table also becomes null, so a null result stands for both no alerts
                    // and a failed read.
                    if ((p != null) && (p.Length > 0))
                    {
                        newAlertTableData = p;
                    }
                }
			}
			catch (System.Exception e)
			{
                DebugOutput.WriteLine("LEDMXMLStateDevice({0}) CheckPrinterAlertState exception: {1}", TRACE_MODERATE, DevPort, e.Message);
			}

            DebugOutput.WriteLine("LEDMXMLStateDevice({0}) CheckPrinterAlertState <<", TRACE_MODERATE, DevPort);
            return newAlertTableData;
		}

		/// <summary>
		/// Fetches the AlertTree dynamic object and returns it only when no headers came back, the
		/// tree is non-null and DeviceReady equals 1; every other outcome, including an exception,
		/// returns null.
		/// </summary>
		protected AlertTree CheckPrinterWarningState( )
		{
            DebugOutput.WriteLine("LEDMXMLStateDevice({0}) CheckPrinterWarningState >>", TRACE_MODERATE, DevPort);

			AlertTree priorState = null;

            DebugOutput.WriteLine("LEDMXMLStateDevice({0}) CheckPrinterWarningState :: Getting alerts tree for processing from the device.", TRACE_MODERATE, DevPort);
			try
			{
                string headers;
                AlertTree newState = (AlertTree)AppUtilities.GetDynamicObject(this.ClientDevice, "AlertTree", -1, out headers);

                if ((headers == null) && (null != newState) &&
                    (1 == newState.DeviceReady))
                {
					priorState = newState;
                }
			}
			catch (System.Exception ex)
			{
                DebugOutput.WriteLine("LEDMXMLStateDevice({0}) CheckPrinterWarningState exception: {1}", TRACE_MODERATE, DevPort, ex.Message);
			}

            DebugOutput.WriteLine("LEDMXMLStateDevice({0}) CheckPrinterWarningState <<", TRACE_MODERATE, DevPort);
			return priorState;
		}

        /// <summary>
        /// Tick handler for AlertWaitTimer. The count rises before the test, so ticks 1 to 29 each
        /// check supplies data and tick 30 stops the timer without checking. With an
        /// AlertTimerInterval of 5000 ms, for example, the wait ends after about 150 seconds.
        /// </summary>
        private void BeginAlertSequenceAfterValidSuppliesData(object sender, EventArgs e)
        {
            AlertWaitTimerCount++;
            DebugOutput.WriteLine("BeginAlertSequenceAfterValidSuppliesData >>", TRACE_MODERATE);
            DebugOutput.WriteLine("AlertWaitTimerCount = {0}", TRACE_MODERATE, AlertWaitTimerCount.ToString() );

            if (AlertWaitTimerCount < 30)
            {
                DebugOutput.WriteLine("Wait timer is called", TRACE_MODERATE);
                if (CheckForValidSuppliesData() == true)
                {
                    DebugOutput.WriteLine("Device is ready - Call Begin Alert sequence again", TRACE_MODERATE);
                    // The timer is torn down before re-entering, so the nested BeginAlertsSequence
                    // can start a new wait if needed. EventInitiated true lets that pass process
                    // alerts when IsAlertSystemOn and either IsShowAlertsAnytime or _isPrintingNow
                    // allow.
                    StopWaitingForValidSuppliesData();
                    BeginAlertsSequence(false, true, false, false);  // call the begin sequence method again to complete the processing of the alerts.
                }
            }
            else
            {
                DebugOutput.WriteLine("Stop Waiting For Valid SuppliesData - time out has reached", TRACE_MODERATE);
                StopWaitingForValidSuppliesData();
            }
            DebugOutput.WriteLine("BeginAlertSequenceAfterValidSuppliesData <<", TRACE_MODERATE);
        }

        /// <summary>
        /// Reads the alert list again and reports whether cartridge data for a oneGenuineCartridge
        /// alert has become valid. Any exception is logged and the result stays false.
        /// </summary>
        private bool CheckForValidSuppliesData()
        {
           DebugOutput.WriteLine("CheckForValidSuppliesData >>", TRACE_MODERATE);
           bool isReady = false;

           try
           {
              // Takes the same lock as CheckForNotPrinting, so the two timer handlers do not read
              // the device at the same time.
              lock (this)
              {
                 // Get the device XML from the printer.
                 XmlObjectManager xOM = (XmlObjectManager)this.ClientDevice["XmlObjectManager"];
                 if (xOM.IsDeviceConnected == true)
                 {
                    
                    LedmAlertsUiElementMapper alertMapper =
                       (LedmAlertsUiElementMapper)xOM.GetUiElementMapper("AlertsPageMapper");

                    if (null != alertMapper)
                    {
                       AlertTableData[] alertTable = alertMapper.AlertTable;

                       if (alertTable != null)
                       {
                          AlertProcessingTools newAlertList = new AlertProcessingTools(alertMapper, this.ClientDevice);

                          if (newAlertList != null)
                          {
                              foreach (AlertToken at in newAlertList.ActualAlerts)
                              {
                                     // Every condition must hold for one token. The life values
                                     // are parsed as hexadecimal: 1A reads as 26 and passes, while
                                     // 0 or 00 fail; a non-hex value throws FormatException, which
                                     // the catch below turns into false.
                                     if ((at.ProductStatusAlertID == UiElementMapper.UiProductStatusAlertID.oneGenuineCartridge) &&
                                     (at.ContainsOneGenuineCartridge() == true) &&
                                    (Convert.ToInt32(at.SSAP.BlackCartridgeLife, 16 ) != 0) && 
                                    (Convert.ToInt32(at.SSAP.CyanCartridgeLife, 16 ) != 0) && 
                                    (Convert.ToInt32(at.SSAP.MagentaCartridgeLife, 16 ) != 0) && 
                                    (Convert.ToInt32(at.SSAP.YellowCartridgeLife, 16 ) != 0))
                                  {
                                         isReady = true;
                                      break;
                                  }
                              }
                          }

                       }
                    }
                  
                 }
              }
           }
           catch (Exception ex)
           {
              DebugOutput.WriteLine("LEDMXMLStateDevice:CheckForValidSuppliesData(), Exception: {0}", TRACE_MODERATE, ex.Message);
           }

           DebugOutput.WriteLine("LEDMXMLStateDevice:CheckForValidSuppliesData() - return {0}", TRACE_MODERATE, isReady);

           return isReady;
        }

        /// <summary>
        /// Tick handler for AlertTimer while a print job is tracked. Each status code overwrites
        /// isNoLongerPrinting, so only the last one decides: [printing, other] ends tracking and
        /// [other, printing] does not. A null or empty status array, a null mapper or a
        /// disconnected device leave the flag false, so polling simply continues.
        /// </summary>
        private void CheckForNotPrinting(object sender, EventArgs e) 
        {
           try
           {
              lock (this)
              {

                 bool isNoLongerPrinting = false;

                 // Get the device XML from the printer.
                 XmlObjectManager xOM = (XmlObjectManager)this.ClientDevice["XmlObjectManager"];
                 if (xOM.IsDeviceConnected == true)
                 {
                    LedmAlertsUiElementMapper alertMapper =
                       (LedmAlertsUiElementMapper)xOM.GetUiElementMapper("AlertsPageMapper");

                    if (alertMapper != null)
                    {
                       // Look at the status - if the device is no longer printing,
                       //  mark it as such and stop the alerts timer
                       //  so we know when to start executing again...
                       UiElementMapper.UiStatusCategory[] statusCodes = alertMapper.StatusMessages;
                       if (statusCodes != null)
                       {
                          // foreach converts each UiStatusCategory value to long and the case
                          // labels are cast to long as well, so the match is on the enum's numeric
                          // value.
                          foreach (long status in statusCodes)
                          {
                             long code = status;
                             switch (code)
                             {
                                case (long)LedmAlertsUiElementMapper.UiStatusCategory.detectingPaperSize:
                                case (long)LedmAlertsUiElementMapper.UiStatusCategory.printing:
                                   isNoLongerPrinting = false;
                                   break;
                                default:  // Any other status means the job is no longer printing.
                                   isNoLongerPrinting = true;
                                   break;
                             }
                          }
                       }
                    }
                    else
                    {
                        DebugOutput.WriteLine("LEDMXMLStateDevice({0}) CheckForNotPrinting...  alertMapper object is null, so we'll stop the alerts timer...", TRACE_MODERATE, DevPort);
                        isNoLongerPrinting = false;
                    }
                 }
                 else
                 {
                     DebugOutput.WriteLine("LEDMXMLStateDevice({0}) CheckForNotPrinting...  Device disconnected, so we'll stop the alerts timer...", TRACE_MODERATE, DevPort);
                     isNoLongerPrinting = false;
                 }
                 
                 // Stopping the timer and clearing the flag together lets the next print-job call
                 // to BeginAlertsSequence start polling again.
                 if (true == isNoLongerPrinting)
                 {
					 StopPollingDeviceForReady();
					 DebugOutput.WriteLine("LEDMXMLStateDevice({0}) CheckForNotPrinting...  Device is done printing, Turn off printing flag and stop polling for device ready...", TRACE_MODERATE, DevPort);
                     _isPrintingNow = false;
                 }
              }
           }
           catch (Exception ex)
           {
              DebugOutput.WriteLine("LEDMXMLStateDevice({0}) CheckForNotPrinting, Exception: {0}", TRACE_MODERATE, ex.Message);
           }

           DebugOutput.WriteLine("LEDMXMLStateDevice({0}) CheckForNotPrinting..Printing flag is {1}", TRACE_MODERATE, DevPort, _isPrintingNow);
        }

        /// <summary>
        /// Creates a new Windows Forms timer that calls CheckForNotPrinting every
        /// AlertTimerInterval milliseconds. Its ticks come through the creating thread's message
        /// loop, so they do not overlap each other. AlertTimerActive prevents a second timer and is
        /// cleared only by StopPollingDeviceForReady.
        /// </summary>
        private void StartPollingDeviceForReady()
        {
            DebugOutput.WriteLine("LEDMXMLStateDevice({0}) StartPollingDeviceForReady >>", TRACE_MODERATE, DevPort);

            if (AlertTimerActive == true)
            {
                DebugOutput.WriteLine("LEDMXMLStateDevice({0}) StartPollingDeviceForReady :: Alert Timer is already activated.", TRACE_MODERATE, DevPort);
            }
            else
            {
                DebugOutput.WriteLine("LEDMXMLStateDevice({0}) StartPollingDeviceForReady :: Creating Alert Timer ...", TRACE_MODERATE, DevPort);
                this.AlertTimer = new System.Windows.Forms.Timer();
                this.AlertTimer.Tick += new System.EventHandler(this.CheckForNotPrinting);
                this.AlertTimer.Interval = AlertTimerInterval;
                this.AlertTimer.Start();
                AlertTimerActive = true;
            }
            DebugOutput.WriteLine("LEDMXMLStateDevice({0}) StartPollingDeviceForReady <<", TRACE_MODERATE, DevPort);
        }

        /// <summary>
        /// Starts or restarts the wait that re-runs BeginAlertsSequence after valid supplies data.
        /// The tick count goes back to zero on every call, giving the full 30-tick budget again.
        /// </summary>
        private void StartWaitForValidSuppliesData(int waitInterval)
        {
            DebugOutput.WriteLine("StartWaitForValidSuppliesData - Wait interval = {0}>>", TRACE_MODERATE, waitInterval.ToString());

            if (AlertWaitTimer == null)
               AlertWaitTimer = new System.Windows.Forms.Timer();

            // Stopping and detaching a running timer before the += below keeps a single tick
            // handler on it and restarts it with the new interval.
            if (AlertWaitTimer.Enabled == true)
            {
               AlertWaitTimer.Stop();
               AlertWaitTimer.Tick -= new System.EventHandler(this.BeginAlertSequenceAfterValidSuppliesData);
               AlertWaitTimer.Interval = waitInterval;
            }

            AlertWaitTimerCount = 0;
            AlertWaitTimer.Tick += new System.EventHandler(this.BeginAlertSequenceAfterValidSuppliesData);
            AlertWaitTimer.Interval = waitInterval;
            AlertWaitTimer.Start();

            DebugOutput.WriteLine("StartWaitForValidSuppliesData <<", TRACE_MODERATE);
        }
 
        /// <summary>
        /// Stops, detaches, disposes and nulls the wait timer and resets the count; with no timer
        /// it does nothing, so both the tick handler and a later caller may call it.
        /// </summary>
        private void StopWaitingForValidSuppliesData()
        {
            if (AlertWaitTimer != null)
            {
                AlertWaitTimer.Stop();
                AlertWaitTimer.Tick -= new System.EventHandler(this.BeginAlertSequenceAfterValidSuppliesData);
                AlertWaitTimer.Dispose();
                AlertWaitTimerCount = 0;
                AlertWaitTimer = null;
            }
        }

        /// <summary>
        /// Counterpart of StartPollingDeviceForReady. If the flag says active but the timer is
        /// already null, only the flag is reset, bringing the two back in step.
        /// </summary>
        private void StopPollingDeviceForReady()
        {
            DebugOutput.WriteLine("LEDMXMLStateDevice({0}) StopPollingDeviceForReady >>", TRACE_MODERATE, DevPort);

            if (AlertTimerActive == false)
            {
                DebugOutput.WriteLine("LEDMXMLStateDevice({0}) StopPollingDeviceForReady :: Alert Timer is already deactivated.", TRACE_MODERATE, DevPort);
            }
            else
            {
                if (null != AlertTimer)
                {
                    DebugOutput.WriteLine("LEDMXMLStateDevice({0}) StopPollingDeviceForReady :: Deactivating Alert Timer ...", TRACE_MODERATE, DevPort);
                    AlertTimer.Stop();
                    AlertTimer.Tick -= new System.EventHandler(this.CheckForNotPrinting);
                    AlertTimer.Dispose();
                    AlertTimer = null;
                    AlertTimerActive = false;
                }
                else
                {
                    DebugOutput.WriteLine("LEDMXMLStateDevice({0}) StopPollingDeviceForReady :: The timer doesn't exist. We just tried to dispose of it again.", TRACE_MODERATE, DevPort);
                    AlertTimerActive = false;
                }
            }
            DebugOutput.WriteLine("LEDMXMLStateDevice({0}) StopPollingDeviceForReady <<", TRACE_MODERATE, DevPort);
        }

#region Public Events
    // LEDM Concrete Event Object....
        public override event FaxMasterHostChangedHandler FaxMasterHostChangedEvent
        {
            // Every subscription sets IsInitialized and re-reads the fax master host into
            // _masterID before the handler is added to _faxMasterHostChangedEvent.
            add
            {
                DebugOutput.WriteLine("LEDMXMLStateDevice({0}) FaxMasterHostChangedHandler :: Someone is REGISTERING for FaxMasterHostChangedHandler", TRACE_MODERATE, this.DevPort);
                this.IsInitialized = true;
                this.InitializeFaxMasterHost();
                this._faxMasterHostChangedEvent += value;
            }
            remove
            {
                DebugOutput.WriteLine("LEDMXMLStateDevice({0}) FaxMasterHostChangedHandler :: Someone is UNREGISTERING for FaxMasterHostChangedHandler", TRACE_MODERATE, this.DevPort);
                this._faxMasterHostChangedEvent -= value;
            }
        }

        /// <summary>
        /// Copies FaxMasterHostname from the fax receive mapper into _masterID. A disconnected
        /// device, a null mapper or an exception leave _masterID at its previous value.
        /// </summary>
        protected override void InitializeFaxMasterHost()
        {
            DebugOutput.WriteLine("LEDMXMLStateDevice({0}) InitializeFaxMasterHost >>", TRACE_MODERATE, this.DevPort);

            XmlObjectManager xOM = (XmlObjectManager)this.ClientDevice["XmlObjectManager"];
            if (xOM.IsDeviceConnected == true)
            {
                try
                {
                    LedmFaxReceiveElementMapper faxMapper = (LedmFaxReceiveElementMapper)xOM.GetUiElementMapper("FaxReceiveElementMapper");
                    if (faxMapper != null)
                    {
                        this._masterID = faxMapper.FaxMasterHostname;
                    }
                }
                catch (System.Exception ex)
                {
                    DebugOutput.WriteLine("LEDMXMLStateDevice: InitializeFaxMasterHost({0}), mapper exception: {1}", TRACE_MODERATE,
                        this.ClientDevice.PortName, ex.Message);
                }
            }

            DebugOutput.WriteLine("LEDMXMLStateDevice({0}) InitializeFaxMasterHost <<", TRACE_MODERATE, DevPort);
        }

        /// <summary>
        /// Method to register or subscribe for 
        /// 1 - Service Events.
        /// </summary>
        public override void RegisterForFaxReceiveToPcEvents(FaxRecvCallbackType faxRecvDelegate)
        {
            // The first registration subscribes this device to FaxArchived events through the
            // parent; later ones update the subscription with false, while
            // UnregisterForFaxReceiveToPcEvents passes true.
            if ( false == this.IsRegisteredWithService )
            {
                this._parent.SubscribeToServiceEvents(new HPServiceCommunicator.ServiceCommunicator.EventTypes[] { HPServiceCommunicator.ServiceCommunicator.EventTypes.FaxArchived }, this);
            }
            else
            {
                this._parent.UpdateServiceEventSubsciptions(new HPServiceCommunicator.ServiceCommunicator.EventTypes[] { HPServiceCommunicator.ServiceCommunicator.EventTypes.FaxArchived }, this, false);
            }
            // Adding through the event below runs its custom accessor, which sets
            // IsMonitorRecieveToPc and IsInitialized.
            this.FaxRecieveToPcEvent += new FaxRecieveToPcEventHandler(faxRecvDelegate);
        }

        public override void UnregisterForFaxReceiveToPcEvents(FaxRecvCallbackType faxRecvDelegate)
        {
            // The handler is removed first, then the parent's subscription is updated with true.
            this.FaxRecieveToPcEvent -= new FaxRecieveToPcEventHandler(faxRecvDelegate);
            this._parent.UpdateServiceEventSubsciptions(new HPServiceCommunicator.ServiceCommunicator.EventTypes[] { HPServiceCommunicator.ServiceCommunicator.EventTypes.FaxArchived }, this, true);
        }

        public override event FaxRecieveToPcEventHandler FaxRecieveToPcEvent
        {
            add
            {
                DebugOutput.WriteLine("LEDMXMLStateDevice({0}) FaxRecieveToPcEventHandler :: Someone is REGISTERING for FaxRecieveToPcEventHandler", TRACE_MODERATE, this.DevPort);
                // Any add marks the device as monitoring receive-to-PC and initialized; any remove
                // clears the monitoring flag.
                this.IsMonitorRecieveToPc = true;
                this.IsInitialized = true;
                this._faxRecieveToPcEventEvent += value;
            }
            remove
            {
                DebugOutput.WriteLine("LEDMXMLStateDevice({0}) FaxRecieveToPcEventHandler :: Someone is UNREGISTERING for FaxRecieveToPcEventHandler", TRACE_MODERATE, this.DevPort);
                this._faxRecieveToPcEventEvent -= value;
                this.IsMonitorRecieveToPc = false;
            }
        }

        /// <summary>
        /// Left empty, so this device type creates no notification timer.
        /// </summary>
        public override void CreateNotificationTimer()
        {
        }

        /// <summary>
        /// Each color is acknowledged only when it is supported and the SSAP shows a pending
        /// genuine-IXVEVO acknowledgement for it. Nothing is sent while the device is disconnected
        /// or the mapper is null.
        /// </summary>
        private void AcknowledgeCartridgeInsertion(SuppliesStatusArrayProcessor SSAP)
        {
            DebugOutput.WriteLine("LEDMXMLStateDevice() AcknowledgeCartridgeInsertion >>", TRACE_MODERATE);
            XmlObjectManager xOM = (XmlObjectManager)this.ClientDevice["XmlObjectManager"];
            if (xOM.IsDeviceConnected == true)
            {
                // The four color checks are independent, so one call may acknowledge any subset,
                // in the order black, cyan, magenta, yellow.
                OCVPageElementMapper ocvMapper = (OCVPageElementMapper)xOM.GetNewSettableUiElementMapper("OCVPageElementMapper");

                if (ocvMapper != null)
                {
                    if (SSAP.BlackSupported == true  &&
                       true == SSAP.BlackAlertAcknowlegementForGenuineHP)
                    {
                        DebugOutput.WriteLine("LEDMXMLStateDevice() AcknowledgeCartridgeInsertion Ack Black", TRACE_MODERATE);
                        ocvMapper.BlackCartridgeInsertAcknowledge();
                    }

                    if (SSAP.CyanSupported == true && 
                        true == SSAP.CyanAlertAcknowlegementForGenuineHP)
                    {
                        DebugOutput.WriteLine("LEDMXMLStateDevice() AcknowledgeCartridgeInsertion Ack Cyan", TRACE_MODERATE);
                        ocvMapper.CyanCartridgeInsertAcknowledge();
                    }

                    if (SSAP.MagentaSupported == true && 
                        true == SSAP.MagentaAlertAcknowlegementForGenuineHP)
                    {
                        DebugOutput.WriteLine("LEDMXMLStateDevice() AcknowledgeCartridgeInsertion Ack Magenta", TRACE_MODERATE);
                        ocvMapper.MagentaCartridgeInsertAcknowledge();
                    }

                    if (SSAP.YellowSupported == true && 
                        true == SSAP.YellowAlertAcknowlegementForGenuineHP)
                    {
                        DebugOutput.WriteLine("LEDMXMLStateDevice() AcknowledgeCartridgeInsertion Ack Yellow", TRACE_MODERATE);
                        ocvMapper.YellowCartridgeInsertAcknowledge();
                    }
                }
            }
            DebugOutput.WriteLine("LEDMXMLStateDevice() AcknowledgeCartridgeInsertion <<", TRACE_MODERATE);
        }

        /// <summary>
        /// Reports whether a fixed key under HKEY_LOCAL_MACHINE can be opened; OpenSubKey returns
        /// null when the key is absent. A true result makes CreateAlertInfoAndExecute skip the OCV
        /// popup for oneGenuineCartridge alerts.
        /// </summary>
        private bool isIBAppInstalled()
        {
            Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\HP Toner Cartridge Authentication");
            if (registryKey != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when any token in the new list has the closeDoorOrCover product status; an empty
        /// list gives false.
        /// </summary>
        private bool containsDoorOpenAlert(AlertProcessingTools NewAlertList)
        {
            bool doorOpenAlert = false;

            foreach (AlertToken at in NewAlertList.ActualAlerts)
            {
                if (at.ProductStatusAlertID == UiElementMapper.UiProductStatusAlertID.closeDoorOrCover)
                {
                    doorOpenAlert = true;
                    break;
                }
            }
            return doorOpenAlert;
        }

        /// <summary>
        /// Looks for a displayed door-open alert that has just cleared. When the displayed list
        /// holds a closeDoorOrCover token and a fresh read reports none, the first such displayed
        /// token is retracted and removed, and the result is true only if the fresh read also holds
        /// a oneGenuineCartridge alert. In every other case nothing changes and the result is
        /// false.
        /// </summary>
        private bool containsHPGenuineAndRetractingDoorOpenAlert(LedmAlertsUiElementMapper alertMapper)
        {

        DebugOutput.WriteLine("LEDMXMLStateDevice() containsHPGenuineAndRetractingDoorOpenAlert >>", TRACE_MODERATE);
            bool containsHPGenuineAlerts = false;
            // The device is read again only when a door-open alert is currently displayed.
            if ((_listOfDisplayedAlerts != null) && (_listOfDisplayedAlerts.Count > 0))
            {
               // check if there is any door open alert in the displayed alert list
               AlertToken doorOpenAlert = null;
               foreach (AlertToken at in _listOfDisplayedAlerts)
               {
                  if (at.ProductStatusAlertID == UiElementMapper.UiProductStatusAlertID.closeDoorOrCover)
                  {
                     doorOpenAlert = at;
                     break;
                  }
               }
               if (doorOpenAlert != null)
               {
                  AlertTableData[] alertTable = alertMapper.AlertTable;
                  if (alertTable != null)
                  {
                      AlertProcessingTools newAlertList = new AlertProcessingTools(alertMapper, this.ClientDevice);

                     if (newAlertList != null)
                     {
                        // Starts true and turns false at the first closeDoorOrCover token, so an
                        // empty fresh list counts as a closed door.
                        bool doorClosed = true;
                        foreach (AlertToken at in newAlertList.ActualAlerts)
                        {
                           if (at.ProductStatusAlertID == UiElementMapper.UiProductStatusAlertID.closeDoorOrCover)
                           {
                              doorClosed = false;
                              break;
                           }
                        }

                        if (doorClosed)
                        {
                           foreach (AlertToken at in newAlertList.ActualAlerts)
                           {
                              if (at.ProductStatusAlertID == UiElementMapper.UiProductStatusAlertID.oneGenuineCartridge)
                              {
                                 containsHPGenuineAlerts = true;
                                 DebugOutput.WriteLine("contains hp genuine alerts while retracting the door open alert", TRACE_MODERATE);
                                 break;
                              }
                           }
                           // Retract before Remove, because RetractAlert needs the token's current
                           // index in the list.
                           RetractAlert(_listOfDisplayedAlerts.IndexOf(doorOpenAlert));
                           _listOfDisplayedAlerts.Remove(doorOpenAlert);
                        }
                     }
                  }
               }
            }
        DebugOutput.WriteLine("LEDMXMLStateDevice() containsHPGenuineAndRetractingDoorOpenAlert <<", TRACE_MODERATE);
            return containsHPGenuineAlerts;
        }


        /// <summary>
        /// Takes the product status from each token's LedmErrorCode rather than from the token
        /// property and returns at the first closeDoorOrCover entry; an empty list gives false.
        /// </summary>
        private bool isOpenDoorAlert(ArrayList alertsList)
        {
				foreach(AlertToken alert in alertsList)
				{
				if (alert.LedmErrorCode.productStatusAlertID == UiElementMapper.UiProductStatusAlertID.closeDoorOrCover)
				{
                     return true;
                 }
            }
            return false;
        }

        /// <summary>
        /// Returns true as soon as a supply alert repeats an already seen ProductStatusAlertID;
        /// non-supply alerts are ignored. Example: supply alerts with IDs A, B, A return true at
        /// the third.
        /// </summary>
        private bool areThereDuplicatedSuppliesAlerts(ArrayList actualAlerts)
      {
            ArrayList productStatusIDs = new ArrayList();
            foreach (AlertToken at in actualAlerts)
            {
               if (at.IsSupplyAlert)
               {
                  if (!productStatusIDs.Contains(at.ProductStatusAlertID))
                  {
                     productStatusIDs.Add(at.ProductStatusAlertID);
                  }
               else
               {
                  return true;
               }
            }
         }
         return false;
      }

		 /// <summary>
		 /// Merges supply alerts that share a ProductStatusAlertID into one token whose
		 /// MarkerColors gathers the first color of each absorbed token. Example: supply alerts C,
		 /// M and Y with one ID and one color each: C absorbs M and Y and ends with three colors; M
		 /// and Y then find nothing left. C, M and Y are removed and C is appended, so merged
		 /// alerts move to the end. Lists with fewer than two entries are left untouched.
		 /// </summary>
		 private void collapseSuppliesAlerts(ArrayList actualAlerts)
		 {
			 if (null != actualAlerts && actualAlerts.Count > 1)
			  {
				  ArrayList consumeAlerts = new ArrayList();
				  ArrayList multiSuppliesAlerts = new ArrayList();
				  foreach(AlertToken a in actualAlerts)
				  {
					  if (a.IsSupplyAlert)
					  {
						  foreach(AlertToken b in actualAlerts)
						  {
							  // A token already in consumeAlerts is skipped, so it is never
							  // absorbed twice and a later token cannot re-absorb the one it
							  // merged into.
							  if (b != a && b.IsSupplyAlert && b.ProductStatusAlertID == a.ProductStatusAlertID && !consumeAlerts.Contains(b))
							  {
								  // Only the absorbed token's first color is taken; b.MarkerColors
								  // must hold at least one entry and a.MarkerColors must be
								  // non-null.
								  a.MarkerColors.Add(b.MarkerColors[0]);
								  consumeAlerts.Add(b);
							  }
						}
						  
					  }
					  // Any token with several colors, whether merged just now or already
					  // multi-colored, is queued for removal and re-adding, so it ends up at the
					  // end of the list.
					  if (a.MarkerColors != null && a.MarkerColors.Count > 1)
					  {
						  consumeAlerts.Add(a);
						  if (multiSuppliesAlerts == null)
							  multiSuppliesAlerts = new ArrayList();
						  multiSuppliesAlerts.Add(a);
					  }
				  }//foreach(AlertToken a in actualAlerts)
				  
					// Removal comes after the enumeration, since changing actualAlerts inside the
					// foreach above would make its enumerator throw.
					foreach(AlertToken a in consumeAlerts)
					{
						actualAlerts.Remove(a);
					}
                    // Appended after all removals, so each merged token appears exactly once in
                    // the final list.
                    if (multiSuppliesAlerts.Count > 0)
                    {
                        foreach (AlertToken triggerAlert in multiSuppliesAlerts)
                        {
                            actualAlerts.Add(triggerAlert);
                        }
                    }
			  }//if (null != actualAlerts && actualAlerts.Count > 1)
		  }
#endregion

		#endregion Public Methods
    }
}

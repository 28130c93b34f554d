/*
 * Tracks one printer device for the alerts program and turns periodic polling of the device's
 * notification tree into .NET events. It keeps the device's address, port, feature flags and the
 * user's alert settings. Subscribing to a fax event or calling TurnOnScanTo starts one shared
 * Windows Forms notification timer. Each tick fetches a Notifications tree and passes it to
 * ProcessScanToTree and ProcessFaxTree, which compare it with cached values and raise events only
 * when something changed; the timer is torn down once scan-to is off and no fax event has a
 * subscriber. A subclass supplies the alert hooks and feeds each alert list to
 * ProcessCurrentAlertsTreeInfo, which merges, shows and retracts tokens in _listOfDisplayedAlerts,
 * while a separate one-minute snooze timer reshows snoozed alerts and clears their saved entries
 * through the parent StateManager.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using Com.HP.HPXML.PLSXML;
using Com.HP.HPXML;
using static Com.HP.HPXML.Mapper.UiElementMapper;
using Com.HP.App.AppConstants;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;
using HPDebug = Com.HP.App.HPTools.HPDebug;
using System.Reflection;

namespace Com.HP.App.Alerts
{
    /// <summary>
    /// Abstract base for one monitored device. A subclass must supply Version, GetObjectData and
    /// the four abstract alert hooks. Everything else here is shared bookkeeping: the notification
    /// timer with the fax and scan-to state it drives, the alert and snooze timers, and the list of
    /// alert tokens currently on screen. The class is marked serializable, but the deserialization
    /// constructor assigns nothing, so a restored object starts with every field at its CLR
    /// default.
    /// </summary>
    [Serializable] abstract public class StateDevice : IObjectPersistence, ISerializable, IStateDevice
    {
        protected string _devAddress;
        protected string _devName;
        protected string _devPort;
        /// <summary>
        /// The device that every Notifications fetch is read from. It is also handed to the scan-to
        /// tools and cast to Device when GetDeviceImage reads product data, so it must be set
        /// before any timer or scan-to method runs.
        /// </summary>
        protected ClientDevice _clientDevice;
        protected bool _hasScanFunctionality;
        protected bool _hasFaxFunctionality;
        protected bool _hasSuppliesAlertsFunctionality;
        protected bool _isDeviceConnected;
        /// <summary>
        /// TurnOnScanTo and StopAllScanToPolling read this flag to decide whether to raise the
        /// register or unregister event. In this class only the property setter changes it, so it
        /// stays false unless a master switch handler sets it.
        /// </summary>
        protected bool _isRegisteredWithMasterSwitch;
        protected bool _isMonitorRecieveToPc;
        protected bool _isMonitorFaxPrinted;
        protected bool _isFaxLogPollingEnabled;
        protected bool _isPopup;
        protected bool _isSystray;
        protected bool _isShowAlertsAnytime;
        protected bool _isSuppliesAlertsWarnings;
        protected bool _isSuppliesAlertsErrors;
        protected bool _isPrintingAlerts;
        protected bool _isAlertSystemOn;
        protected bool _isInitialized;
        protected bool _isMonitorForScanTo;
        /// <summary>
        /// One timer serves scan-to monitoring and all four fax monitors together. It is created
        /// only by CreateNotificationTimer and released only by DestroyNotificationTimer, and
        /// _notificationTimerActive records which of those two ran last.
        /// </summary>
        protected Timer _notificationTimer;
        protected bool _notificationTimerActive;
        protected Timer _alertTimer;
        protected bool _alertTimerActive;
        /// <summary>
        /// Read only when a timer is created, so a new value does not reach a timer that is already
        /// running. The constructor sets it to 0, and a Windows Forms Timer rejects an Interval
        /// below 1, so it must be set to a positive value before any subscription creates the
        /// timer.
        /// </summary>
        protected int _notificationTimerInterval;
        protected int _alertTimerInterval;
        /// <summary>
        /// Last fax master host id seen on the device. It is compared with the string != operator,
        /// which compares values, so only a real change of id raises FaxMasterHostChangedEvent.
        /// </summary>
        protected string _masterID;
        /// <summary>
        /// Last fax receive function value read from the device. InitializeRecieveToPc sets it to
        /// -1 when the initial read fails, so the first successful tick then counts as a change.
        /// </summary>
        protected int _recieveToPc;
        /// <summary>
        /// Last fax upload state that ProcessFaxTree accepted. Only the moves from 1 to 6 and from
        /// 6 to 1 store a new value. Other readings leave it alone.
        /// </summary>
        protected int _faxUploadState;
        /// <summary>
        /// Last fax log change indicator. Any difference from the value read on a tick, up or down,
        /// raises FaxLogChangedEvent.
        /// </summary>
        protected int _faxLogNumber;
        /// <summary>
        /// True while a printing fax is being tracked. The true-to-false edge of the device's
        /// FaxPrinting flag is what raises FaxPrintedEvent.
        /// </summary>
        protected bool _faxPrinting;
        /// <summary>
        /// One-shot latch for FaxForwardEnabledEvent. Only the first subscriber joining resets it,
        /// so the device reporting forwarding as off never re-arms it.
        /// </summary>
        protected bool _faxForwardFired;
        /// <summary>
        /// Last non-empty scan-to display value. A tick that reads the same value again triggers
        /// nothing, so the device showing its previous selection is not taken as a new button
        /// press.
        /// </summary>
        protected string _scanToDisplayValue;
        protected string _scanToHostIdValue;
        /// <summary>
        /// Latch that lets StartScanButtonPressed run once per stretch of ticks in which the device
        /// reports StartScan.
        /// </summary>
        protected bool _isStartScan;
        protected bool _isADFLoaded;
        /// <summary>
        /// Host id handed to TurnOnScanTo. While it is null, a change in the scan-to display is
        /// cached but not dispatched.
        /// </summary>
        protected string _currentComputersScanToHostId;
        protected int _readySeen;
        /// <summary>
        /// Tokens currently known and shown. It stays null until the first call to
        /// ProcessCurrentAlertsTreeInfo, which adopts the incoming list object itself. Positions in
        /// this list are what RetractAlert receives.
        /// </summary>
        protected ArrayList _listOfDisplayedAlerts;
        protected StateManager _parent;
        protected Timer _alertWaitTimer;
        protected int _alertWaitTimerCount;
        protected Timer _snoozeCallBackTimer;
        protected bool _snoozeTimerActive;
        /// <summary>
        /// Snooze check period in milliseconds. At 60000, an alert that falls due 30 seconds after
        /// one tick is reshown on the next tick, about 30 seconds late.
        /// </summary>
        protected int _snoozeTimerInterval;
        /// <summary>
        /// Number of tokens still waiting to pop up again. SnoozeTimerTick does nothing while it is
        /// 0 and destroys the snooze timer once it falls back to 0.
        /// </summary>
        protected int _numberOfSnoozedAlerts;
        protected bool _reinitalizeSnoozedAlertsState;
        protected TMCarePack _carePack;
        protected bool _LEDMDevice;
        protected string _ledmGUID;
        protected bool _isRegisteredWithService;
        protected bool _isRegisteredWithServiceForFaxRecvToPc;
        /// <summary>
        /// Saved snooze entries added through AddSnoozeAlert and matched against live alerts by
        /// RebootReactivationOfSnoozedAlerts. It stays null until the first entry is added.
        /// </summary>
        protected ArrayList _snoozedAlertList;

        public abstract System.Version Version
        {
            get;
            set;
        }

        /// <summary>
        /// Custom version of GetObjectData. This is called during serialization.
        /// </summary>
        abstract public void GetObjectData(SerializationInfo info, StreamingContext context);
        abstract public void BeginAlertsSequence(Boolean TestHarnessInitiated, Boolean EventInitiated, Boolean PrintJobInitiated, Boolean ProcessAlertsNow);
        /// <summary>
        /// Both callers in this class pass a position in _listOfDisplayedAlerts, not an alert code.
        /// CompareReducedAlertTokenLists passes the position before any token is removed.
        /// </summary>
        abstract protected void RetractAlert(int AlertID);
        /// <summary>
        /// For tokens whose isLedmToken is set, the returned form is cast to LEDMPopupAlert. An
        /// override must return that type for those tokens, or the cast throws
        /// InvalidCastException.
        /// </summary>
        abstract public System.Windows.Forms.Form CreateAlertInfoAndExecute(AlertToken token);
        /// <summary>
        /// CreateAlertTimer attaches this handler to AlertTimer, and DestroyAlertTimer detaches it.
        /// </summary>
        abstract public void OnAlertTimerTick(System.Object sender, System.EventArgs e);

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Address">IP Address of the device</param>
        /// <param name="Name">Name associated with the device</param>
        /// <param name="Port">Port of the device</param>
        /// <param name="Parent">Parent object (StateManager)</param>
        public StateDevice(string Address, string Name, string Port, StateManager Parent)
        {
            HPDebug.DebugOutput.WriteLine("StateDevice() Constructor >>", DebugOutput.MED_PRIORITY_MESSAGES);
            // assign values
            _devAddress = Address;
            _devName = Name;
            _devPort = Port;

            // assign defaults
            _hasScanFunctionality = false;
            _isMonitorForScanTo = false;
            _hasFaxFunctionality = false;
            _hasSuppliesAlertsFunctionality = false;
            _isDeviceConnected = false;
            _isRegisteredWithMasterSwitch = false;

            _isMonitorRecieveToPc = false;
            _isMonitorFaxPrinted = false;
            _isFaxLogPollingEnabled = false;
            _isPopup = false;
            _isSystray = false;
            _isShowAlertsAnytime = false;
            _isSuppliesAlertsWarnings = false;
            _isSuppliesAlertsErrors = false;
            _isPrintingAlerts = false;
            _isAlertSystemOn = false;
            _isInitialized = false;
            _notificationTimer = null;
            _alertTimer = null;
            _notificationTimerInterval = 0;
            _alertTimerInterval = 0;
            _notificationTimerActive = false;
            _alertTimerActive = false;
            _scanToDisplayValue = "";
            // Null here, unlike the display value, which starts as an empty string.
            // ProcessScanToTree compares only the display value, so that value's starting state is
            // what matters for the first scan-to tick.
            _scanToHostIdValue = null;
            _faxForwardFired = false;

            _isStartScan = false;
            _currentComputersScanToHostId = null;
            _readySeen = 0;
            _listOfDisplayedAlerts = null;
            _parent = Parent;
            _alertWaitTimer = null;
            _alertWaitTimerCount = 0;

            _snoozeCallBackTimer = null;
            _snoozeTimerActive = false;
            // Interval for the snooze timer created by CreateSnoozeTimer.
            _snoozeTimerInterval = 60000; // 1 minute = 60000
            _numberOfSnoozedAlerts = 0;
            _reinitalizeSnoozedAlertsState = false;
            _isRegisteredWithService = false;
            _isRegisteredWithServiceForFaxRecvToPc = false;

            _snoozedAlertList = null;

            HPDebug.DebugOutput.WriteLine("StateDevice() Constructor <<", DebugOutput.MED_PRIORITY_MESSAGES);
        }		// StateDevice

        /// <summary>
        /// Constructor for the "de-serialization" process (reading from a saved state), 
        /// </summary>
        /// <param name="info">Info from the saved state</param>
        /// <param name="context">Context information</param>
        protected StateDevice(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// Returns the list object itself, not a copy, and returns null until AddSnoozeAlert has
        /// run once. A caller that changes it changes the collection that
        /// RebootReactivationOfSnoozedAlerts walks.
        /// </summary>
        public ArrayList SnoozedAlertList
        {
            get
            {
                return _snoozedAlertList;
            }
        }


        /// <summary>
        /// pass in the appropriate HP offer object
        /// </summary>
        public TMCarePack OnlineHPOfferObject
        {
            // Write-only. There is no getter, so the stored object can be read back only through
            // the protected _carePack field.
            set
            {
                _carePack = value;
            }
        }		// OnlineHPOfferObject


        #region Getter/Setter Methods
        /// <summary>
        /// Gets or Sets the IP Address of the device
        /// </summary>
        public string DevAddress
        {
            get
            {
                return _devAddress;
            }
            set
            {
                _devAddress = value;
            }
        }	//DevAddress

        /// <summary>
        /// Gets or Sets the Name of the device
        /// </summary>
        public string DevName
        {
            get
            {
                return _devName;
            }
            set
            {
                _devName = value;
            }
        }	//DevName

        /// <summary>
        /// Gets or Sets the Port of the device
        /// </summary>
        public string DevPort
        {
            get
            {
                return _devPort;
            }
            set
            {
                _devPort = value;
            }
        }	//DevPort

        /// <summary>
        /// Gets or Sets the HasScanFunctionality of the device
        /// </summary>
        public bool HasScanFunctionality
        {
            get
            {
                return _hasScanFunctionality;
            }
            set
            {
                _hasScanFunctionality = value;
            }
        }	//HasScanFunctionality

        /// <summary>
        /// This setter does not start or stop the notification timer. TurnOnScanTo and
        /// StopAllScanToPolling set the flag and also manage the timer and the master switch.
        /// </summary>
        public bool IsMonitorForScanTo
        {
            get { return _isMonitorForScanTo; }
            set { _isMonitorForScanTo = value; }
        }

        /// <summary>
        /// Gets or Sets the HasFaxFunctionality of the device
        /// </summary>
        public bool HasFaxFunctionality
        {
            get
            {
                return _hasFaxFunctionality;
            }
            set
            {
                _hasFaxFunctionality = value;
            }
        }	//HasFaxFunctionality

        /// <summary>
        /// Gets or Sets the HasSuppliesAlertsFunctionality of the device
        /// </summary>
        public bool HasSuppliesAlertsFunctionality
        {
            get
            {
                return _hasSuppliesAlertsFunctionality;
            }
            set
            {
                _hasSuppliesAlertsFunctionality = value;
            }
        }	//HasSuppliesAlertsFunctionality

        /// <summary>
        /// Gets or Sets the IsDeviceConnected Boolean of the device
        /// </summary>
        public bool IsDeviceConnected
        {
            get
            {
                return _isDeviceConnected;
            }
            set
            {
                _isDeviceConnected = value;
            }
        }	//IsDeviceConnected

        /// <summary>
        /// Gets or Sets the IsRegisteredWithMasterSwitch Boolean of the device
        /// </summary>
        public bool IsRegisteredWithMasterSwitch
        {
            get
            {
                return _isRegisteredWithMasterSwitch;
            }
            set
            {
                _isRegisteredWithMasterSwitch = value;
            }
        }	//IsRegisteredWithMasterSwitch

        /// <summary>
        /// Gets or Sets the IsMonitorRecieveToPc Boolean of the device
        /// </summary>
        public bool IsMonitorRecieveToPc
        {
            get
            {
                return _isMonitorRecieveToPc;
            }
            set
            {
                _isMonitorRecieveToPc = value;
            }
        }	//IsMonitorRecieveToPc

        /// <summary>
        /// Gets or Sets the IsMonitorFaxPrinted Boolean of the device
        /// </summary>
        public bool IsMonitorFaxPrinted
        {
            get
            {
                return _isMonitorFaxPrinted;
            }
            // Setting this directly skips InitializeFaxPrinted. The FaxPrintedEvent accessors set
            // this flag together with that reset.
            set
            {
                _isMonitorFaxPrinted = value;
            }
        }	//IsMonitorFaxPrinted

        /// <summary>
        /// Gets or Sets the IsFaxLogPollingEnabled Boolean of the device
        /// </summary>
        public bool IsFaxLogPollingEnabled
        {
            get
            {
                return _isFaxLogPollingEnabled;
            }
            // Setting this directly skips InitializeFaxLogChange, which leaves the baseline log
            // number stale. The FaxLogChangedEvent accessors set the flag together with the
            // baseline.
            set
            {
                _isFaxLogPollingEnabled = value;
            }
        }	//IsFaxLogPollingEnabled

        /// <summary>
        /// Gets or Sets the IsPopup Boolean of the device
        /// </summary>
        public bool IsPopup
        {
            get
            {
                return _isPopup;
            }
            set
            {
                _isPopup = value;
            }
        }	//IsPopup

        /// <summary>
        /// Gets or Sets the IsSystray Boolean of the device
        /// </summary>
        public bool IsSystray
        {
            get
            {
                return _isSystray;
            }
            set
            {
                _isSystray = value;
            }
        }	//IsSystray

        /// <summary>
        /// Gets or Sets the IsShowAlertsAnytime Boolean of the device
        /// </summary>
        public bool IsShowAlertsAnytime
        {
            get
            {
                return _isShowAlertsAnytime;
            }
            set
            {
                _isShowAlertsAnytime = value;
            }
        }	//IsShowAlertsAnytime

        /// <summary>
        /// Gets or Sets the IsSuppliesAlertsErrors Boolean of the device
        /// </summary>
        public bool IsSuppliesAlertsErrors
        {
            get
            {
                return _isSuppliesAlertsErrors;
            }
            set
            {
                _isSuppliesAlertsErrors = value;
            }
        }	//IsSuppliesAlertsErrors

        public bool IsLEDMDevice
        {
            get
            {
                return _LEDMDevice;
            }
            set
            {
                _LEDMDevice = value;
            }
        }

        public string LEDMGuid
        {
            get
            {
                return _ledmGUID;
            }
            set
            {
                _ledmGUID = value;
            }
        }

        /// <summary>
        /// Gets or Sets the IsSuppliesAlertsWarnings Boolean of the device
        /// </summary>
        public bool IsSuppliesAlertsWarnings
        {
            get
            {
                return _isSuppliesAlertsWarnings;
            }
            set
            {
                _isSuppliesAlertsWarnings = value;
            }
        }	//IsSuppliesAlertsWarnings

        /// <summary>
        /// Gets or Sets the IsPrintingAlerts Boolean of the device
        /// </summary>
        public bool IsPrintingAlerts
        {
            get
            {
                return _isPrintingAlerts;
            }
            set
            {
                _isPrintingAlerts = value;
            }
        }	//IsPrintingAlerts

        /// <summary>
        /// Gets or Sets the IsAlertSystemOn Boolean of the device
        /// </summary>
        public bool IsAlertSystemOn
        {
            get
            {
                return _isAlertSystemOn;
            }
            set
            {
                _isAlertSystemOn = value;
            }
        }	//IsAlertSystemOn

        /// <summary>
        /// Gets or Sets the IsInitialized Boolean of the device
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                return _isInitialized;
            }
            // Set to true by every subscription path and by TurnOnScanTo. Apart from the
            // constructor, this class never sets it back to false.
            set
            {
                _isInitialized = value;
            }
        }	//IsInitialized

        /// <summary>
        /// Gets or Sets the NotificationTimer Boolean of the device
        /// </summary>
        public Timer NotificationTimer
        {
            get
            {
                return _notificationTimer;
            }
            // Replacing the timer here does not update NotificationTimerActive or attach the tick
            // handler. CreateNotificationTimer and DestroyNotificationTimer keep the timer, the
            // flag and the handler in step.
            set
            {
                _notificationTimer = value;
            }
        }	//NotificationTimer

        /// <summary>
        /// Gets or Sets the AlertTimer Boolean of the device
        /// </summary>
        public Timer AlertTimer
        {
            get
            {
                return _alertTimer;
            }
            set
            {
                _alertTimer = value;
            }
        }	//AlertTimer

        /// <summary>
        /// Gets or Sets the NotificationTimerInterval Boolean of the device
        /// </summary>
        public int NotificationTimerInterval
        {
            get
            {
                return _notificationTimerInterval;
            }
            set
            {
                _notificationTimerInterval = value;
            }
        }	//NotificationTimerInterval

        /// <summary>
        /// Gets or Sets the AlertTimerInterval Boolean of the device
        /// </summary>
        public int AlertTimerInterval
        {
            get
            {
                return _alertTimerInterval;
            }
            // Read only by CreateAlertTimer, and it must be positive by then for the same reason
            // as NotificationTimerInterval.
            set
            {
                _alertTimerInterval = value;
            }
        }	//AlertTimerInterval

        /// <summary>
        /// Gets or Sets the NotificationTimerActive Boolean of the device
        /// </summary>
        public bool NotificationTimerActive
        {
            get
            {
                return _notificationTimerActive;
            }
            // Guard flag for CreateNotificationTimer and DestroyNotificationTimer. Setting it by
            // hand can make Create skip a missing timer or make Destroy find no timer to dispose.
            set
            {
                _notificationTimerActive = value;
            }
        }	//NotificationTimerActive

        /// <summary>
        /// Gets or Sets the AlertTimerActive Boolean of the device
        /// </summary>
        public bool AlertTimerActive
        {
            get
            {
                return _alertTimerActive;
            }
            set
            {
                _alertTimerActive = value;
            }
        }	//AlertTimerActive

        /// <summary>
        /// Gets or Sets the ClientDevice of the device
        /// </summary>
        public ClientDevice ClientDevice
        {
            get
            {
                return _clientDevice;
            }
            set
            {
                _clientDevice = value;
            }
        }	//ClientDevice

        /// <summary>
        /// Gets the Parent State Manager of the device
        /// </summary>
        public StateManager Parent
        {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
            }
        }	//Parent

        /// <summary>
        /// Gets or Sets the ReinitalizeSnoozedAlertsState Boolean of the device
        /// </summary>
        public bool ReinitalizeSnoozedAlertsState
        {
            get
            {
                return _reinitalizeSnoozedAlertsState;
            }
            set
            {
                _reinitalizeSnoozedAlertsState = value;
            }
        }	//ReinitalizeSnoozedAlertsState

        /// <summary>
        /// Gets/Sets the IsRegisteredWithService Boolean of the device
        /// </summary>
        public bool IsRegisteredWithService
        {
            get
            {
                return _isRegisteredWithService;
            }
            set
            {
                _isRegisteredWithService = value;
            }
        }	//IsRegisteredWithService

        /// <summary>
        /// Gets/Sets the IsRegisteredWithServiceForFaxRecvToPc Boolean of the device
        /// </summary>
        public bool IsRegisteredWithServiceForFaxRecvToPc
        {
            get
            {
                return _isRegisteredWithServiceForFaxRecvToPc;
            }
            set
            {
                _isRegisteredWithServiceForFaxRecvToPc = value;
            }
        }	//IsRegisteredWithServiceForFaxRecvToPc

        /// <summary>
        /// Gets/Sets the AlertWaitTimer Boolean of the device
        /// </summary>
        public Timer AlertWaitTimer
        {
            get
            {
                return _alertWaitTimer;
            }
            set
            {
                _alertWaitTimer = value;
            }
        }	//AlertWaitTimer

        /// <summary>
        /// Gets/Sets the AlertWaitTimerCount Boolean of the device
        /// </summary>
        public int AlertWaitTimerCount
        {
            get
            {
                return _alertWaitTimerCount;
            }
            set
            {
                _alertWaitTimerCount = value;
            }
        }	//AlertWaitTimerCount

        /// <summary>
        /// Creates the list on the first call and then appends. Entries are not checked for
        /// duplicates, so the same alert saved twice is matched twice on restart.
        /// </summary>
        public void AddSnoozeAlert(SnoozedAlertInfo alertInfo)
        {
            if (_snoozedAlertList == null)
            {
                _snoozedAlertList = new ArrayList();
            }
            _snoozedAlertList.Add(alertInfo);
        }


        #endregion Getter/Setter Methods

        #region Notification Delegate Handlers
        // Declare delegate to be used by RespondToPollingSwitchEvents
        public delegate void PollingSwitchHandler(string devicePort);

        // Event that will occur when someone subscribes to PollingSwitchEvent
        protected event PollingSwitchHandler _pollingSwitchEvent;

        public event PollingSwitchHandler PollingSwitchEvent
        {
            add
            {
                HPDebug.DebugOutput.WriteLine("StateDevice({0}) PollingSwitchHandler :: Someone is REGISTERING for PollingSwitchHandler", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                // The first subscriber raises the master switch register event before it is added,
                // so the register handlers run while that subscriber is not yet attached. Later
                // subscribers raise nothing.
                if (_pollingSwitchEvent == null)
                {
                    FireMasterSwitchRegisterEvent(DevPort);
                }
                _pollingSwitchEvent += value;
            }
            remove
            {
                HPDebug.DebugOutput.WriteLine("StateDevice({0}) PollingSwitchHandler :: Someone is UNREGISTERING for PollingSwitchHandler", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                _pollingSwitchEvent -= value;
                // When the last subscriber leaves, this unregisters only when printing alerts,
                // supply errors and supply warnings are all off.
                if (_pollingSwitchEvent == null)
                {
                    if (!IsPrintingAlerts && !IsSuppliesAlertsErrors && !IsSuppliesAlertsWarnings)
                    {
                        FireMasterSwitchUnregisterEvent(DevPort);
                    }
                }
            }
        }

        /// <summary>
        /// In this class only StopAllFaxPolling raises this event. Its subscribers do whatever
        /// stopping is needed.
        /// </summary>
        protected void FirePollingSwitchEvent(string devicePort)
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) FirePollingSwitchEvent >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            if (_pollingSwitchEvent != null)
                _pollingSwitchEvent(devicePort);
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) FirePollingSwitchEvent <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }

        // Declare delegate to be used by RespondToFaxPrintedEvents
        public delegate void FaxPrintedEventHandler(string devicePort);
        /// Event that will occur when someone subscribes to FaxPrintedEvent
        protected event FaxPrintedEventHandler _faxPrintedEvent;

        /// <summary>
        /// A method for programs to subscribe to fax printed events from this device
        /// </summary>
        public event FaxPrintedEventHandler FaxPrintedEvent
        {
            add
            {
                HPDebug.DebugOutput.WriteLine("StateDevice({0}) FaxPrintedEventHandler :: Someone is REGISTERING for FaxPrintedEventHandler", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                // The first subscriber turns on fax-printed tracking and resets _faxPrinting.
                // Unlike the other fax events, this path does not call CreateNotificationTimer, so
                // ticks reach the fax-printed check only once another subscription or TurnOnScanTo
                // has started the timer.
                if (_faxPrintedEvent == null)
                {
                    IsMonitorFaxPrinted = true;
                    IsInitialized = true;
                    InitializeFaxPrinted();
                }
                _faxPrintedEvent += value;
            }
            remove
            {
                HPDebug.DebugOutput.WriteLine("StateDevice({0}) FaxPrintedEventHandler :: Someone is UNREGISTERING for FaxPrintedEventHandler", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                _faxPrintedEvent -= value;
                if (_faxPrintedEvent == null)
                {
                    IsMonitorFaxPrinted = false;
                    // The shared timer is destroyed only when scan-to is off and all four fax
                    // event fields are null. The same test guards the other fax removers and
                    // StopAllScanToPolling, so one monitor going away never stops polling another
                    // still needs.
                    if (!_isMonitorForScanTo && _faxLogChangedEvent == null && _faxMasterHostChangedEvent == null && _faxPrintedEvent == null && _faxRecieveToPcEventEvent == null)
                    {
                        DestroyNotificationTimer();
                    }
                }
            }
        }

        protected void FireFaxPrintedEvent(string devicePort)
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) FireFaxPrintedEvent >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            if (_faxPrintedEvent != null)
                _faxPrintedEvent(devicePort);
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) FireFaxPrintedEvent <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }

        // Declare delegate to be used by RespondToFaxLogChangedEvents
        public delegate void FaxLogChangedEventHandler(string devicePort);
        /// Event that will occur when someone subscribes to FaxLogChangedEvent
        protected event FaxLogChangedEventHandler _faxLogChangedEvent;

        /// <summary>
        /// A method for programs to subscribe to fax log change events from this device
        /// </summary>
        public event FaxLogChangedEventHandler FaxLogChangedEvent
        {
            add
            {
                HPDebug.DebugOutput.WriteLine("StateDevice({0}) FaxLogChangedEventHandler :: Someone is REGISTERING forFaxLogChangedEventHandler", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                if (_faxLogChangedEvent == null)
                {
                    // The timer is created before the baseline is read, and InitializeFaxLogChange
                    // stores the current indicator. The first tick then fires only on a real
                    // change. If the read fails, the baseline is -1, and the first successful tick
                    // fires for any other value.
                    CreateNotificationTimer();
                    IsFaxLogPollingEnabled = true;
                    IsInitialized = true;
                    InitializeFaxLogChange();
                }
                _faxLogChangedEvent += value;
            }
            remove
            {
                HPDebug.DebugOutput.WriteLine("StateDevice({0}) FaxLogChangedEventHandler :: Someone is UNREGISTERING for FaxLogChangedEventHandler", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                _faxLogChangedEvent -= value;
                if (_faxLogChangedEvent == null)
                {
                    IsFaxLogPollingEnabled = false;
                    // Same teardown test as for FaxPrintedEvent. Clearing IsFaxLogPollingEnabled
                    // first also keeps ProcessFaxTree from reading the log indicator if the timer
                    // survives for another monitor.
                    if (!_isMonitorForScanTo && _faxLogChangedEvent == null && _faxMasterHostChangedEvent == null && _faxPrintedEvent == null && _faxRecieveToPcEventEvent == null)
                    {
                        DestroyNotificationTimer();
                    }
                }
            }
        }

        protected void FireFaxLogChangedEvent(string devicePort)
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) FireFaxLogChangedEvent >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            if (_faxLogChangedEvent != null)
                _faxLogChangedEvent(devicePort);
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) FireFaxLogChangedEvent <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }

        // Declare delegate to be used by RespondToFaxRecieveToPcEvents
        public delegate void FaxRecieveToPcEventHandler(string devicePort);
        /// Event that will occur when someone subscribes to FaxRecieveToPcEvent
        protected event FaxRecieveToPcEventHandler _faxRecieveToPcEventEvent;

        /// <summary>
        /// A method for programs to subscribe to fax receive to pc events from this device
        /// </summary>
        public virtual event FaxRecieveToPcEventHandler FaxRecieveToPcEvent
        {
            add
            {
                HPDebug.DebugOutput.WriteLine("StateDevice({0}) FaxRecieveToPcEventHandler :: Someone is REGISTERING for FaxRecieveToPcEventHandler", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                // The timer is created, then InitializeRecieveToPc reads the receive function and
                // the upload state as a baseline. Transitions after subscribing are judged against
                // what the device reported at that moment.
                if (_faxRecieveToPcEventEvent == null)
                {
                    CreateNotificationTimer();
                    IsMonitorRecieveToPc = true;
                    IsInitialized = true;
                    InitializeRecieveToPc();
                }
                _faxRecieveToPcEventEvent += value;
            }
            remove
            {
                HPDebug.DebugOutput.WriteLine("StateDevice({0}) FaxRecieveToPcEventHandler :: Someone is UNREGISTERING for FaxRecieveToPcEventHandler", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                _faxRecieveToPcEventEvent -= value;
                if (_faxRecieveToPcEventEvent == null)
                {
                    IsMonitorRecieveToPc = false;
                    if (!_isMonitorForScanTo && _faxLogChangedEvent == null && _faxMasterHostChangedEvent == null && _faxPrintedEvent == null && _faxRecieveToPcEventEvent == null)
                    {
                        DestroyNotificationTimer();
                    }
                }
            }
        }

        /// <summary>
        /// In this class both hooks do nothing and do not touch _faxRecieveToPcEventEvent.
        /// Subscribing to FaxRecieveToPcEvent is what starts receive-to-PC monitoring here.
        /// </summary>
        public virtual void RegisterForFaxReceiveToPcEvents(FaxRecvCallbackType faxRecvDelegate)
        {
            // intentionally blank
        }
        public virtual void UnregisterForFaxReceiveToPcEvents(FaxRecvCallbackType faxRecvDelegate)
        {
            // intentionally blank
        }

        /// <summary>
        /// Public, unlike the other Fire methods, so code outside the class can raise receive-to-PC
        /// notifications without a polling tick.
        /// </summary>
        public void FireFaxRecieveToPcEvent(string devicePort)
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) FireFaxRecieveToPcEvent >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            if (_faxRecieveToPcEventEvent != null)
                _faxRecieveToPcEventEvent(devicePort);
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) FireFaxRecieveToPcEvent <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }

        // Declare delegate to be used by FaxForwardEnabledEvent
        public delegate void FaxForwardEnabledEventHandler(string devicePort);
        /// Event that will occur when someone subscribes to FaxForwardEnabledEvent
        protected event FaxForwardEnabledEventHandler _faxForwardEnabledEvent;

        /// <summary>
        /// A method for programs to subscribe to Fax Forward Enabled events from this device
        /// </summary>	
        public event FaxForwardEnabledEventHandler FaxForwardEnabledEvent
        {
            add
            {
                HPDebug.DebugOutput.WriteLine("StateDevice({0}) FaxForwardEnabledEventHandler :: Someone is REGISTERING for FaxForwardEnabledEventHandler", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                // Only the first subscriber re-arms the latch, so the next tick that sees
                // FaxForwardEnabled raises the event once for the new audience. This event creates
                // no timer, and ProcessFaxTree runs only when some other fax monitor is active.
                if (_faxForwardEnabledEvent == null)
                {
                    _faxForwardFired = false;
                }
                _faxForwardEnabledEvent += value;
            }
            remove
            {
                HPDebug.DebugOutput.WriteLine("StateDevice({0}) FaxForwardEnabledEventHandler :: Someone is UNREGISTERING for FaxForwardEnabledEventHandler", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                _faxForwardEnabledEvent -= value;
            }
        }

        /// <summary>
        /// This method is used to fire all the Fax Forward Enabled events and send it over to all the clients subscribing to it
        /// </summary>
        /// <param name="devicePort"> the name of the device firing this event</param>	
        protected void FireFaxForwardEnabledEvent(string devicePort)
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) FireFaxForwardEnabledEvent >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            if (_faxForwardEnabledEvent != null)
                _faxForwardEnabledEvent(devicePort);
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) FireFaxForwardEnabledEvent <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }


        // Declare delegate to be used by RespondToFaxMasterHostChangedEvents
        public delegate void FaxMasterHostChangedHandler(string devicePort, string hostID);
        /// Event that will occur when someone subscribes to FaxMasterHostChangedEvent
        protected event FaxMasterHostChangedHandler _faxMasterHostChangedEvent;

        /// <summary>
        /// A method for programs to subscribe to fax master host change events from this device
        /// </summary>
        public virtual event FaxMasterHostChangedHandler FaxMasterHostChangedEvent
        {
            add
            {
                HPDebug.DebugOutput.WriteLine("StateDevice({0}) FaxMasterHostChangedHandler :: Someone is REGISTERING for FaxMasterHostChangedHandler", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                if (_faxMasterHostChangedEvent == null)
                {
                    // The first subscriber starts the timer and records the current master host id
                    // through InitializeFaxMasterHost, so an id that is already set does not fire
                    // on the first tick.
                    CreateNotificationTimer();
                    IsInitialized = true;
                    InitializeFaxMasterHost();
                }
                _faxMasterHostChangedEvent += value;
            }
            remove
            {
                HPDebug.DebugOutput.WriteLine("StateDevice({0}) FaxMasterHostChangedHandler :: Someone is UNREGISTERING for FaxMasterHostChangedHandler", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                _faxMasterHostChangedEvent -= value;
                // Same teardown test as the other fax removers. Here it is written as one combined
                // condition rather than nested checks.
                if (_faxMasterHostChangedEvent == null && !_isMonitorForScanTo && _faxLogChangedEvent == null && _faxMasterHostChangedEvent == null && _faxPrintedEvent == null && _faxRecieveToPcEventEvent == null)
                {
                    DestroyNotificationTimer();
                }
            }
        }

        protected void FireFaxMasterHostChangedEvent(string devicePort, string hostID)
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) FireFaxMasterHostChangedEvent >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            if (_faxMasterHostChangedEvent != null)
                _faxMasterHostChangedEvent(devicePort, hostID);
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) FireFaxMasterHostChangedEvent <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }


        // Declare delegate to be used by MasterSwitchRegisterEvent
        public delegate void MasterSwitchRegisterHandler(string devicePort);
        /// Event that will occur when someone subscribes to MasterSwitchRegisterEvent
        protected event MasterSwitchRegisterHandler _masterSwitchRegisterEvent;

        /// <summary>
        /// A method for programs to subscribe to master switch register events from this device
        /// </summary>
        public event MasterSwitchRegisterHandler MasterSwitchRegisterEvent
        {
            // Plain accessors with no side effects. Subscribing here registers nothing with the
            // device.
            add
            {
                _masterSwitchRegisterEvent += value;
            }
            remove
            {
                _masterSwitchRegisterEvent -= value;
            }
        }


        /// <summary>
        /// Raised by the first PollingSwitchEvent subscriber and by TurnOnScanTo when the device is
        /// not yet registered with the master switch.
        /// </summary>
        protected void FireMasterSwitchRegisterEvent(string devicePort)
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) FireMasterSwitchRegisterEvent >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            if (_masterSwitchRegisterEvent != null)
                _masterSwitchRegisterEvent(devicePort);
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) FireMasterSwitchRegisterEvent <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }


        // Declare delegate to be used by MasterSwitchUnregisterEvent
        public delegate void MasterSwitchUnregisterHandler(string devicePort);
        /// Event that will occur when someone subscribes to MasterSwitchUnregisterEvent
        protected event MasterSwitchUnregisterHandler _masterSwitchUnregisterEvent;

        /// <summary>
        /// A method for programs to subscribe to master switch unregister events from this device
        /// </summary>
        public event MasterSwitchUnregisterHandler MasterSwitchUnregisterEvent
        {
            add
            {
                _masterSwitchUnregisterEvent += value;
            }
            remove
            {
                _masterSwitchUnregisterEvent -= value;
            }
        }

        /// <summary>
        /// Raised when the last PollingSwitchEvent subscriber leaves with all alert types off, and
        /// by StopAllScanToPolling once nothing else is being monitored.
        /// </summary>
        protected void FireMasterSwitchUnregisterEvent(string devicePort)
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) FireMasterSwitchUnregisterEvent >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            if (_masterSwitchUnregisterEvent != null)
                _masterSwitchUnregisterEvent(devicePort);
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) FireMasterSwitchUnregisterEvent <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }
        #endregion

        /// <summary>
        /// This is our notification timer.  This will be constantly polling 
        /// the devices for changes.  It will take the changes of the device 
        /// and change our local versions of the device.  It will then fire 
        /// events that will notify subscribers of the changes of their 
        /// device.
        /// </summary>
        /// <param name="sender">The notification timer</param>
        /// <param name="e">System.EventArgs</param>
        protected void OnNotificationTimerEvent(Object sender, System.EventArgs e)
        {
            // declarations
            Notifications tempTree;
            // GetDynamicObject reports communication failure through this out parameter rather
            // than by throwing. A non-null message skips all processing for the tick, and the next
            // tick simply tries again.
            string exceptionMessage = null;

            HPDebug.DebugOutput.WriteLine("StateDevice({0}) OnNotificationTimerEvent >>", DebugOutput.LO_PRIORITY_MESSAGES, DevPort);
            try
            {
                // fetch the notification tree
                tempTree = (Notifications)AppUtilities.GetDynamicObject(_clientDevice, "Notifications", -1, out exceptionMessage);
                if (exceptionMessage != null)
                {
                    HPDebug.DebugOutput.WriteLine("StateDevice({0}) OnNotificationTimerEvent :: Communication Error with the device.", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                }
                else if (tempTree != null)
                {
                    // process the scan to tree
                    if (_isMonitorForScanTo)
                    {
                        // Each processor has its own try, so an exception while reading the
                        // scan-to branch of the tree does not stop fax processing on the same
                        // tick.
                        try
                        {
                            ProcessScanToTree(tempTree);
                        }
                        catch (Exception exc)
                        {
                            HPDebug.DebugOutput.WriteLine("StateDevice({0}) OnNotificationTimerEvent :: Exception occurred in ProcessScanToTree: {1}", DebugOutput.MED_PRIORITY_MESSAGES, DevPort, exc.Message);
                        }
                    }

                    // process the fax tree
                    if ((IsMonitorFaxPrinted == true) || (IsMonitorRecieveToPc == true) || (IsFaxLogPollingEnabled == true) || (_faxMasterHostChangedEvent != null))
                    {
                        // Fax processing runs only when at least one of the four fax monitors is
                        // active. A FaxForwardEnabledEvent subscriber on its own does not qualify,
                        // so forwarding is checked only alongside another fax monitor.
                        try
                        {
                            ProcessFaxTree(tempTree);
                        }
                        catch (Exception exc)
                        {
                            HPDebug.DebugOutput.WriteLine("StateDevice({0}) OnNotificationTimerEvent :: Exception occurred in ProcessFaxTree: {1}", DebugOutput.MED_PRIORITY_MESSAGES, DevPort, exc.Message);
                        }
                    }
                }
                else
                {
                    HPDebug.DebugOutput.WriteLine("StateDevice({0}) OnNotificationTimerEvent :: Device Returned a Null Tree. Cannot process that.", DebugOutput.LO_PRIORITY_MESSAGES, DevPort);
                }
            }
            catch (Exception exc)
            {
                HPDebug.DebugOutput.WriteLine("StateDevice({0}) OnNotificationTimerEvent :: Exception: {1}", DebugOutput.LO_PRIORITY_MESSAGES, DevPort, exc.Message);
            }
            // Outside the try blocks, so the memory refresh runs on every tick, including ticks
            // that failed.
            AppUtilities.RefreshMemory();
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) OnNotificationTimerEvent <<", DebugOutput.LO_PRIORITY_MESSAGES, DevPort);
        }

        /// <summary>
        /// This method will create the notification timer and start it ticking
        /// </summary>
        public virtual void CreateNotificationTimer()
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) CreateNotificationTimer >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            // Calling this again while the timer runs does nothing. Every subscriber therefore
            // shares one timer and one tick handler.
            if (NotificationTimerActive == true)
            {
                // do nothing
                HPDebug.DebugOutput.WriteLine("StateDevice({0}) CreateNotificationTimer :: Notification Timer is already activated.", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            }
            else
            {
                // Without fax or scan support, no timer is made. Subscribers are still recorded
                // and flags are still set, but no tick ever arrives.
                if ((HasFaxFunctionality == true) || (HasScanFunctionality == true))	// should be a going concern, but protect anyway
                {
                    // create the timer
                    NotificationTimer = new System.Windows.Forms.Timer();
                    NotificationTimer.Tick += new System.EventHandler(this.OnNotificationTimerEvent);
                    // A Windows Forms Timer raises Tick on the thread that owns its message loop.
                    // Create it from the UI thread, and keep the interval at 1 or more, because
                    // lower values throw ArgumentOutOfRangeException.
                    NotificationTimer.Interval = NotificationTimerInterval;

                    // start it ticking away
                    NotificationTimer.Start();
                    NotificationTimerActive = true;
                }
                else
                {
                    HPDebug.DebugOutput.WriteLine("StateDevice({0}) CreateNotificationTimer :: We don't support Notifications why are we trying to new up a timer for it?", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                }
            }
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) CreateNotificationTimer <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }

        /// <summary>
        /// This method will destroy the notification timer
        /// </summary>
        public void DestroyNotificationTimer()
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) DestroyNotificationTimer >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            if (NotificationTimerActive == false)
            {
                // do nothing
                HPDebug.DebugOutput.WriteLine("StateDevice({0}) DestroyNotificationTimer :: Notification Timer is already deactivated.", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            }
            else
            {
                if (NotificationTimer != null)
                {
                    // The flag is cleared before the timer is stopped. Detaching with a newly
                    // built delegate works because delegates compare equal when their target and
                    // method match.
                    NotificationTimerActive = false;
                    NotificationTimer.Stop();
                    NotificationTimer.Tick -= new System.EventHandler(this.OnNotificationTimerEvent);
                    NotificationTimer.Dispose();
                    NotificationTimer = null;
                }
                else
                {
                    HPDebug.DebugOutput.WriteLine("StateDevice({0}) DestroyNotificationTimer :: The timer doesn't exist. We just tried to dispose of it again.", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                }
            }
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) DestroyNotificationTimer <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }

        /// <summary>
        /// Disabled all Fax polling from our system.
        /// </summary>
        public void StopAllFaxPolling()
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) StopAllFaxPolling >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            // Only raises PollingSwitchEvent. The fax flags, the event subscriptions and the
            // notification timer are left for the subscribers to change.
            FirePollingSwitchEvent(DevPort);
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) StopAllFaxPolling <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }

        /// <summary>
        /// Disabled all Scan To polling from our system. This will shut down the timer if there are no other alerts polling going on, etc.
        /// </summary>
        public void StopAllScanToPolling()
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) StopAllScanToPolling >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            // TurnOffScanTo only writes trace lines, so the steps below do the actual shutdown.
            this.TurnOffScanTo(this.DevAddress, "Off", "");
            IsMonitorForScanTo = false;
            if (!_isMonitorForScanTo && _faxLogChangedEvent == null && _faxMasterHostChangedEvent == null && _faxPrintedEvent == null && _faxRecieveToPcEventEvent == null)
            {
                DestroyNotificationTimer();
            }
            // Clearing the cached display value means that after a later TurnOnScanTo, the first
            // non-empty display the device reports counts as a new selection, even if it equals
            // the one seen before stopping.
            _scanToHostIdValue = null;
            _scanToDisplayValue = String.Empty;
            IsMonitorForScanTo = false;
            _currentComputersScanToHostId = null;
            ScanToTools utils = new ScanToTools();
            utils.MasterPollingSwitchShutdown(DevPort, this.ClientDevice);
            // Unregisters only when every alert type and every monitor is off and a registration
            // exists. For example, with alerts still on, the device stays registered after scan-to
            // stops.
            if (IsAlertSystemOn == false && _isMonitorForScanTo == false && _faxLogChangedEvent == null && _faxMasterHostChangedEvent == null && _faxPrintedEvent == null && _faxRecieveToPcEventEvent == null && IsRegisteredWithMasterSwitch == true)
            {
                FireMasterSwitchUnregisterEvent(DevPort);
            }
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) StopAllScanToPolling <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }

        /// <summary>
        /// This method will process the scanto tree.  It will look for 
        /// notification changes in the scanto tree and then make settings 
        /// changes to any underlying variables that need to be changed.
        /// </summary>
        /// <param name="tempTree">A temporary tree just used to process 
        /// notification changes</param>
        protected void ProcessScanToTree(Notifications tempTree)
        {
            // declarations
            string scanDisplay;
            string scanHostId;
            bool ADFLoaded;
            bool ScanToNotSetup;
            NotificationsScanToNotifications notificationTreniNode;
            ScanToTools scanToTools;
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessScanToTree >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);

            // check for StartScanNotification
            if (ProcessStartScanNotification(tempTree) == false)
            {
                // get the pertinent information
                notificationTreniNode = tempTree.ScanToNotifications;
                // This branch is reached only when ProcessStartScanNotification returned false, so
                // a pending direct-connect start scan takes priority and the scan-to fields are
                // not read on that tick.
                scanDisplay = notificationTreniNode.ScanToDeviceDisplay;
                scanHostId = notificationTreniNode.ScanToHostID;
                ADFLoaded = notificationTreniNode.ADFLoaded;

                // if the strings are good
                if ((scanDisplay != null) && (scanDisplay.Trim().Length != 0))
                {
                    // First, when we enter Scan To mode, the device will return whatever Scan To location it was last set to.  
                    // We'll simply check to see if the most recent value is the same as the old value.  If so, simply exit, 
                    // nothing has changed.

                    if ((_scanToDisplayValue != null) && (_scanToDisplayValue.Equals(scanDisplay)))
                    {
                        // field hasn't changed, exit.
                        HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessScanToTree <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                        return;
                    }
                    else
                    {
                        // save the values
                        _scanToDisplayValue = scanDisplay;

                        // A blank host id stores an empty string and returns before the ADF flag
                        // is saved and before dispatch. The display value was already cached, so
                        // the same display on the next tick is treated as unchanged even if a host
                        // id then appears.
                        if ((scanHostId != null) && (scanHostId.Trim().Length != 0))
                            _scanToHostIdValue = scanHostId;
                        else
                        {
                            _scanToHostIdValue = String.Empty;
                            return;

                        }

                        _isADFLoaded = ADFLoaded;
                        scanToTools = new ScanToTools();
                        // Dispatch happens only after TurnOnScanTo has supplied this computer's
                        // host id. Both the device's host id and this computer's are passed to
                        // StartScanToButtonPressed.
                        if (_currentComputersScanToHostId != null)
                        {
                            scanToTools.StartScanToButtonPressed(DevPort, _scanToDisplayValue, _scanToHostIdValue, _currentComputersScanToHostId, _clientDevice);
                        }
                        HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessScanToTree <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                        return;
                    }
                }
                else
                {
                    // Resetting the cache to empty lets the same selection trigger again. For
                    // example, the display sequence "A", "", "A" dispatches on the first and third
                    // ticks.
                    _scanToDisplayValue = String.Empty;

                    ScanToNotSetup = notificationTreniNode.ScanToNotSetup;

                    HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessScanToTree <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                    return;
                }
            }
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessScanToTree <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }

        /// <summary>
        /// Process a StartScanNotification to determine if its time to start a scan
        /// </summary>
        protected bool ProcessStartScanNotification(Notifications tempTree)
        {
            // A null tree returns false without clearing _isStartScan, so the latch keeps its
            // state across such a tick.
            if (tempTree == null)
                return false;

            NotificationsStartScanNotifications notificationTreeNode = tempTree.StartScanNotifications;
            bool ADFLoaded = notificationTreeNode.ADFLoaded;
            bool StartScan = notificationTreeNode.StartScan;

            // Device type?  AFAIK we care only about direct-connect here.
            bool isNetworked = _clientDevice.IsNetworked;
            // Network-connected devices never take the start-scan path. For them this method
            // always clears the latch and returns false, which leaves the tick to scan-to
            // processing.
            if (isNetworked)
                HPDebug.DebugOutput.WriteLine("Device is network-connect", DebugOutput.MED_PRIORITY_MESSAGES);
            else
                HPDebug.DebugOutput.WriteLine("Device is direct-connect", DebugOutput.MED_PRIORITY_MESSAGES);

            // Start it up...
            if (StartScan && !isNetworked)
            {
                // Fires StartScanButtonPressed once for each run of StartScan readings. Ticks that
                // repeat the reading return true without firing again, and that also keeps
                // ProcessScanToTree from reading the scan-to node.
                if (!_isStartScan)
                {
                    _isStartScan = StartScan;
                    _isADFLoaded = ADFLoaded;
                    ScanToTools scanToTools = new ScanToTools();
                    scanToTools.StartScanButtonPressed(DevPort, _clientDevice);
                    return true;
                }
                else
                {
                    HPDebug.DebugOutput.WriteLine("Already doing StartScan", DebugOutput.MED_PRIORITY_MESSAGES);
                    return true;
                }
            }

            // Any tick with StartScan false re-arms the latch. For example, the readings true,
            // true, false, true fire on the first and fourth ticks.
            _isStartScan = false;
            return false;
        }

        /// <summary>
        /// This method will process the fax tree.  It will look for 
        /// notification changes in the fax tree and then make settings 
        /// changes to any underlying variables that need to be changed.
        /// </summary>
        /// <param name="tempTree">A temporary tree just used to process 
        /// notification changes</param>
        protected void ProcessFaxTree(Notifications tempTree)
        {
            // declarations
            NotificationsFaxNotifications notificationTreeNode;
            // The master-host event is raised only after the receive-to-PC handling below, so the
            // receive function and upload state are already updated when host-change handlers run.
            bool hasMasterChanged = false;

            HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            notificationTreeNode = tempTree.FaxNotifications;

            // we need to do this first, so that our first upload event will reset
            // our knowledge of the Fax Master.
            if (IsMonitorRecieveToPc == true || _faxMasterHostChangedEvent != null)
            {
                string tempMasterID;
                // first take care of the masterID
                tempMasterID = notificationTreeNode.FaxMasterHostID;
                // A move from null to an id counts as a change. If InitializeFaxMasterHost could
                // not read the device, the first successful tick that reports an id raises the
                // event.
                if (tempMasterID != _masterID)
                {
                    HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: The Fax Master Host ID has Changed. Processing this and Firing an event.", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                    _masterID = tempMasterID;
                    hasMasterChanged = true;
                }
            }
            if (IsMonitorRecieveToPc == true)
            {
                int tempReceiveToPc;
                tempReceiveToPc = notificationTreeNode.FaxReceiveFunction;
                // 4, 6 and 1 are the values the trace lines label Upload, Forward and Print. Any
                // other value is logged as unknown but is still stored.
                if (tempReceiveToPc != _recieveToPc)
                {
                    HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: The Fax Receive Function has changed. Processing the change", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                    _recieveToPc = tempReceiveToPc;
                    if (_recieveToPc == 4)
                    {
                        HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: The FaxRecieveFunction is in Upload state", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                    }
                    else if (_recieveToPc == 6)
                    {
                        HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: The FaxRecieveFunction is in Forward state", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                    }
                    else if (_recieveToPc == 1)
                    {
                        HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: The FaxRecieveFunction is in Print state", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                    }
                    else
                    {
                        HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: Unknown Fax Recieve Function", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                    }
                }
                else
                {
                    HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: The Fax Receive Function has not changed. Doing nothing.", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                }

                // Upload handling runs on every tick while the function stays at 4, not only when
                // the function changes, because the upload state moves on its own.
                if (4 == _recieveToPc)
                {
                    HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: The Fax Receive Function is in Upload state. We are doing some processing here.", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                    int newUploadState = notificationTreeNode.FaxUploadState;
                    bool fireRecievePCEvent = false;
                    // Only two transitions are stored: 1 to 6 fires and stores 6, and 6 to 1
                    // stores 1 without firing. Readings of 2 to 5, or of 6 from any other stored
                    // state such as -1, change nothing, so the next tick judges the new reading
                    // against the same stored value.
                    if (newUploadState != _faxUploadState)
                    {
                        if (6 == newUploadState)    // state 6
                        {
                            if (6 == _faxUploadState)
                            {
                                HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: The FaxUploadState is in Upload state.", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                                fireRecievePCEvent = false;
                            }
                            else if (1 == _faxUploadState)
                            {
                                HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: The FaxUploadState is in Needed state. We are starting the upload process.", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                                _faxUploadState = newUploadState;
                                fireRecievePCEvent = true;
                            }
                        }
                        if (1 == newUploadState)   // state 1
                        {
                            if (6 == _faxUploadState)
                            {
                                HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: The FaxUploadState is in Idle state. We are resetting the upload process.", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                                _faxUploadState = newUploadState;
                                fireRecievePCEvent = false;
                            }
                            else if (1 == _faxUploadState)
                            {
                                HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: The FaxUploadState is in Idle state.", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                                fireRecievePCEvent = false;
                            }
                        }
                        if (5 == newUploadState)    // state 5
                        {
                            HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: The FaxUploadState is in Done state -- Do Nothing??", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                            fireRecievePCEvent = false;
                        }
                        if (2 == newUploadState)  // state 2
                        {
                            HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: The FaxUploadState is in Start state -- Do Nothing??", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                            fireRecievePCEvent = false;
                        }
                        if (3 == newUploadState)    // state 3
                        {
                            HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: The FaxUploadState is in Active state -- Do Nothing??", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                            fireRecievePCEvent = false;
                        }
                        if (4 == newUploadState)   // state 4
                        {
                            HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: The FaxUploadState is in Aborted state -- Do Nothing??", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                            fireRecievePCEvent = false;
                        }
                    }
                    else if (6 == newUploadState)    // state 6
                    {
                        HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: The FaxUploadState is in Upload state after initialization.", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                        fireRecievePCEvent = true;
                    }
                    else
                    {
                        HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: The Upload state has not changed. We are not processing anything.", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                    }
                    if (fireRecievePCEvent)
                    {
                        FireFaxRecieveToPcEvent(DevPort);
                    }
                }
                else if (1 == _recieveToPc)
                {
                    HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: The Fax Receive Function is in Print. We are doing nothing in this state.", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                    // we don't need to do anything in this state
                }
                else
                {
                    HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: Unknown Fax Recieve Function State", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                }
            }
            // Raised with the id as read from the device, which can be null if the device reports
            // no master host.
            if (hasMasterChanged)
            {
                // now let's process the event
                FireFaxMasterHostChangedEvent(DevPort, _masterID);
            }

            // Edge detection on FaxPrinting. For example, readings true, true, false raise one
            // event on the third tick. Because InitializeFaxPrinted resets the tracking, a fax
            // already printing at subscription is picked up on the first tick.
            if (IsMonitorFaxPrinted == true)
            {
                bool newFaxPrinting = notificationTreeNode.FaxPrinting;
                if (_faxPrinting == true)	// if we're tracking a printing fax
                {
                    HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: We are tracking a Printing Fax", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                    if (newFaxPrinting == true)	// device is always saying that it is printing
                    {
                        _faxPrinting = true;	// continue printing
                    }
                    else
                    {
                        _faxPrinting = false;	// continue printing (false)
                        // this is where we want to fire our event.
                        HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: Fax is DONE printing. Firing an event", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                        FireFaxPrintedEvent(DevPort);
                    }
                }
                else	// we're not tracking printing fax
                {
                    HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: We are not tracking any Printing Fax", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                    if (newFaxPrinting == true)	// printer is now printing a fax -- start tracking
                    {
                        HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: Printer is now printing a fax", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                        _faxPrinting = true;
                    }
                    else
                    {
                        _faxPrinting = false;	// continue NOT printing
                    }
                }
            }

            // Do processing for the Fax Log (if necessary)
            if (IsFaxLogPollingEnabled == true)
            {
                // Compared with != rather than <, so the indicator going backwards or wrapping
                // also counts as a change.
                int newLogNumber = notificationTreeNode.FaxLogChangeIndicator;
                if (_faxLogNumber != newLogNumber)
                {
                    HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree :: The Fax Log has Changed. Fire the event", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                    _faxLogNumber = newLogNumber;
                    FireFaxLogChangedEvent(DevPort);
                }
            }

            // Do processing for the Fax Forward Enabled flag
            if (notificationTreeNode.FaxForwardEnabled)
            {
                // The latch is set even when nobody is subscribed. Later subscribers re-arm it
                // through the add accessor only if the subscriber list was empty when they joined.
                if (!_faxForwardFired)
                {
                    FireFaxForwardEnabledEvent(DevPort);
                    _faxForwardFired = true;
                }
            }
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) ProcessFaxTree <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }

        /// <summary>
        /// A virtual method to initialize our notifications in case someone subscribes to FaxMasterHostChanged events
        /// </summary>
        protected virtual void InitializeFaxMasterHost()
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) InitializeFaxMasterHost >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            // A synchronous read of the device at subscription time. On any failure the stored id
            // becomes null, so the first successful tick with a real id raises
            // FaxMasterHostChangedEvent.
            string exceptionMessage = null;
            string tempMasterID = null;
            Notifications tempTree;

            tempTree = (Notifications)AppUtilities.GetDynamicObject(_clientDevice, "Notifications", -1, out exceptionMessage);
            if (exceptionMessage == null && tempTree != null)
            {
                NotificationsFaxNotifications faxNotifications = tempTree.FaxNotifications;
                tempMasterID = faxNotifications.FaxMasterHostID;
            }
            _masterID = tempMasterID;
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) InitializeFaxMasterHost <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }

        /// <summary>
        /// A virtual method to initialize our notifications in case someone subscribes to FaxRecieveToPc events
        /// </summary>
        protected virtual void InitializeRecieveToPc()
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) InitializeRecieveToPc >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            string exceptionMessage = null;
            // -1 marks a failed initial read. For example, if the read fails and the first tick
            // reports function 4 and upload state 6, the upload state is not stored, because only
            // a move from 1 is accepted.
            int tempReceiveToPc = -1;
            int tempUploadState = -1;
            Notifications tempTree;

            tempTree = (Notifications)AppUtilities.GetDynamicObject(_clientDevice, "Notifications", -1, out exceptionMessage);
            if (exceptionMessage == null && tempTree != null)
            {
                NotificationsFaxNotifications faxNotifications = tempTree.FaxNotifications;
                tempReceiveToPc = faxNotifications.FaxReceiveFunction;
                tempUploadState = faxNotifications.FaxUploadState;
            }

            _recieveToPc = tempReceiveToPc;
            _faxUploadState = tempUploadState;
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) InitializeRecieveToPc <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }

        /// <summary>
        /// A method to initialize our notifications in case someone subscribes to FaxLogChange events
        /// </summary>
        protected void InitializeFaxLogChange()
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) InitializeFaxLogChange >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            string exceptionMessage = null;
            // -1 is used when the tree cannot be read, so the first readable tick fires
            // FaxLogChangedEvent unless the device itself reports -1.
            int tempLogNumber = -1;
            Notifications tempTree;

            tempTree = (Notifications)AppUtilities.GetDynamicObject(_clientDevice, "Notifications", -1, out exceptionMessage);
            if (exceptionMessage == null && tempTree != null)
            {
                NotificationsFaxNotifications faxNotifications = tempTree.FaxNotifications;
                tempLogNumber = faxNotifications.FaxLogChangeIndicator;
            }
            _faxLogNumber = tempLogNumber;
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) InitializeFaxLogChange <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }

        /// <summary>
        /// A method to initialize our notifications in case someone subscribes to FaxPrinted events
        /// </summary>
        protected void InitializeFaxPrinted()
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) InitializeFaxPrinted >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            // Tracking starts from not-printing, so a fax that finishes before the first tick sees
            // FaxPrinting true does not raise FaxPrintedEvent.
            _faxPrinting = false;
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) InitializeFaxPrinted <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }

        /// <summary>
        /// This method will cause the device to stop Monitoring for a Scan To menu entry
        /// </summary>
        /// <param name="deviceAddress">On which device don't you wish to monitor for a scan to?  ie: IP Address</param>
        /// <param name="devMon">Do not use (use session variable instead, it is easier) - ie. _isMonitorForScanTo</param>
        /// <param name="devHostId">Do not use (use session variable instead, it is easier) - ie. _currentComputersScanToHostId</param>
        public void TurnOffScanTo(string deviceAddress, string devMon, string devHostId)
        {
            // The body only writes two trace lines. StopAllScanToPolling makes the state changes
            // that stopping scan-to needs.
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) TurnOffScanTo >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) TurnOffScanTo <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }

        /// <summary>
        /// This method will cause the device to start Monitoring for a Scan To menu entry
        /// </summary>
        /// <param name="deviceAddress">On which device don't you wish to monitor for a scan to?  ie: IP Address</param>
        /// <param name="devMon">Do not use (use session variable instead, it is easier) - ie: _isMonitorForScanTo</param>
        /// <param name="devHostId">The ScanToHostID of the device to determine that the Monitor is for us</param>
        public void TurnOnScanTo(string deviceAddress, string devMon, string devHostId)
        {
            // deviceAddress and devMon are not read. Only devHostId is stored, and it becomes the
            // id passed to StartScanToButtonPressed.
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) TurnOnScanTo >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);

            // set the session values
            IsMonitorForScanTo = true;
            // The flag and host id are set before the timer is created, so the very first tick
            // already processes the scan-to tree for this host.
            _currentComputersScanToHostId = devHostId;

            // create the device notification timer
            CreateNotificationTimer();

            // register with the master switch
            if (!IsRegisteredWithMasterSwitch)
            {
                // This class never sets IsRegisteredWithMasterSwitch, so repeated calls raise the
                // register event again unless a handler sets the flag.
                FireMasterSwitchRegisterEvent(DevPort);
            }

            IsInitialized = true;

            HPDebug.DebugOutput.WriteLine("StateDevice({0}) TurnOnScanTo <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }

        /// <summary>
        /// A private method to remove from the ActualAlerts Hashtable any alert types that
        /// are not meant to be displayed due to user settings (ie: they should only see Errors - remove
        /// any warning messages (if any exist))
        /// </summary>
        /// <param name="apt">An AlertProcessingTool loaded with alerts to display</param>
        /// <param name="AlertTypeToBeRemoved">The String value of the class constant for the type of
        /// alert we should remove from the list</param>
        protected void ModifyAlertTokenList(AlertProcessingTools apt, string AlertTypeToBeRemoved)
        {
            // Removal happens in a second pass because removing from an ArrayList during foreach
            // makes the enumerator throw InvalidOperationException. Severity is matched with
            // case-sensitive string equality.
            System.Collections.ArrayList removeTokens = new ArrayList();
            foreach (AlertToken item in apt.ActualAlerts)
            {
                if (item.Severity == AlertTypeToBeRemoved)
                {
                    removeTokens.Add(item);
                }
            }
            foreach (AlertToken item in removeTokens)
            {
                apt.ActualAlerts.Remove(item);
            }
        }

        /// <summary>
        /// Handles the logic for determining if new alerts are showing, alerts which are already showing
        /// and alerts which need to be retracted
        /// </summary>
        /// <param name="NewAlertList">New Alert List Received (not shown or retracted)</param>
        protected void ProcessCurrentAlertsTreeInfo(AlertProcessingTools NewAlertList)
        {
            HPDebug.DebugOutput.WriteLine("StateDevice() ProcessCurrentAlertsTreeInfo >>", DebugOutput.LO_PRIORITY_MESSAGES);
            // The first call adopts the incoming list object as the displayed list and shows every
            // token in it. Later calls merge into that list instead, so _listOfDisplayedAlerts and
            // the first NewAlertList.ActualAlerts stay the same object.
            if (this._listOfDisplayedAlerts == null)
            {
                this._listOfDisplayedAlerts = NewAlertList.ActualAlerts;
                foreach (AlertToken token in _listOfDisplayedAlerts)
                {
                    token.HaveShown = true;
                    token.IsShowing = true;
                    if (token.isLedmToken)
                    {
                        // Only tokens whose isLedmToken is set get a popup form here. Other tokens
                        // are only marked as shown and showing.
                        token.LedmPopupAlert = (LEDMPopupAlert)CreateAlertInfoAndExecute(token);
                    }
                }
            }
            else
            {
                // In both branches every token with HaveShown false is shown, and those are
                // normally the tokens MergeAlertTokenLists just appended.
                if (MergeAlertTokenLists(NewAlertList.ActualAlerts))
                {
                    foreach (AlertToken token in _listOfDisplayedAlerts)
                    {
                        if (!token.HaveShown)
                        {
                            token.HaveShown = true;
                            token.IsShowing = true;
                            if (token.isLedmToken)
                            {
                                token.LedmPopupAlert = (LEDMPopupAlert)CreateAlertInfoAndExecute(token);
                            }
                        }
                    }
                }
                else // no new Tokens
                {
                    foreach (AlertToken token in _listOfDisplayedAlerts)
                    {
                        if (!token.HaveShown)
                        {
                            token.HaveShown = true;
                            token.IsShowing = true;
                            if (token.isLedmToken)
                            {
                                token.LedmPopupAlert = (LEDMPopupAlert)CreateAlertInfoAndExecute(token);
                            }
                        }
                    }
                }
                // Runs after new tokens are shown and only from the second call on. It retracts
                // and drops displayed tokens that the latest device list no longer contains.
                CompareReducedAlertTokenLists(NewAlertList.ActualAlerts);
            }
            HPDebug.DebugOutput.WriteLine("StateDevice() ProcessCurrentAlertsTreeInfo <<", DebugOutput.LO_PRIORITY_MESSAGES);
        }

        /// <summary>
        /// This method will compare the listOfDisplayedAlerts agains the new set
        /// of alerts (TokenList) ONLY adding alerts that are not already being displayed.
        /// </summary>
        protected bool MergeAlertTokenLists(System.Collections.ArrayList NewTempList)
        {
            HPDebug.DebugOutput.WriteLine("StateDevice() MergeAlertTokenLists >>", DebugOutput.MED_PRIORITY_MESSAGES);
            bool NewAlertMergedIn = false;
            bool NewTokenFound;
            int alertCounter;
            AlertToken TempToken;

            // Each incoming token is compared with every displayed one, and which comparison is
            // used depends on the displayed token. A match found by the ToString check or by
            // IsEqualTo keeps the incoming token out.
            foreach (AlertToken NewToken in NewTempList)
            {
                NewTokenFound = true;
                //compare against this list...
                for (alertCounter = 0; alertCounter < _listOfDisplayedAlerts.Count; alertCounter++)
                {
                    TempToken = (AlertToken)_listOfDisplayedAlerts[alertCounter];
                    if (TempToken.isLedmToken)
                    {
                        if (TempToken.ToString().Equals(NewToken.ToString()))
                        {
                            NewTokenFound = false;
                            break;
                        }
                    }
                    else if (TempToken.IsEqualTo(NewToken.ErrorCodes) == true)
                    {
                        NewTokenFound = false;
                        break;
                    }
                }
                // New tokens are appended at the end, so positions of tokens already displayed do
                // not move. A duplicate later in the same incoming list matches the copy just
                // appended and is not added twice.
                if (NewTokenFound == true)
                {
                    _listOfDisplayedAlerts.Add(NewToken);
                    NewAlertMergedIn = true;
                }
            }
            HPDebug.DebugOutput.WriteLine("StateDevice() MergeAlertTokenLists <<", DebugOutput.MED_PRIORITY_MESSAGES);
            return NewAlertMergedIn;
        }

        /// <summary>
        /// This method will compare the listOfDisplayedAlerts agains the new set
        /// of alerts (TokenList) re-writing listOfDisplayedAlerts based on this comparison
        /// </summary>
        protected void CompareReducedAlertTokenLists(System.Collections.ArrayList NewTempList)
        {
            HPDebug.DebugOutput.WriteLine("StateDevice() CompareReducedAlertTokenLists >>", DebugOutput.MED_PRIORITY_MESSAGES);
            bool TokenNotFound;
            ArrayList AlertsToRemove = new ArrayList();
            // A displayed token whose isLedmToken is set is matched by comparing LedmErrorCode
            // strings, whereas merging compares the tokens' own ToString. Other tokens use
            // IsEqualTo on the error codes, as in the merge.
            foreach (AlertToken DisplayedToken in _listOfDisplayedAlerts)
            {
                TokenNotFound = true;
                //compare against this list...
                foreach (AlertToken NewToken in NewTempList)
                {
                    if (DisplayedToken.isLedmToken)
                    {
                        if (DisplayedToken.LedmErrorCode.ToString().Equals(NewToken.LedmErrorCode.ToString()))
                        {
                            TokenNotFound = false;
                            break;
                        }
                    }
                    else if (DisplayedToken.IsEqualTo(NewToken.ErrorCodes) == true)
                    {
                        TokenNotFound = false;
                        break;
                    }
                }

                if (TokenNotFound == true)
                {
                    AlertsToRemove.Add(DisplayedToken);

                    if (DisplayedToken.IsShowing == true)
                    {
                        // Removal is deferred to the loop below, so the position passed to
                        // RetractAlert is still the token's place in the unchanged list at the
                        // time of the call.
                        RetractAlert(_listOfDisplayedAlerts.IndexOf(DisplayedToken));
                    }
                }
            }
            // Each dropped token also has its saved snooze entry removed from the parent, so a
            // cleared alert does not come back after a restart. The snoozed counter goes down by
            // one for every dropped token that was still waiting to reappear.
            foreach (AlertToken item in AlertsToRemove)
            {
                _listOfDisplayedAlerts.Remove(item);
                // Each dropped token needs a non-null AlertInfo here, because its show time and
                // time span identify the saved snooze entry to remove.
                if (item.isLedmToken)
                    _parent.RemoveSnoozedLEDMAlert(this.DevPort, item.AlertInfo.SpecificTimeToShow, item.AlertInfo.TimeSpanTillShow, item.LedmErrorCode);
                else
                    _parent.RemoveSnoozedAlert(this.DevPort, item.AlertInfo.SpecificTimeToShow, item.AlertInfo.TimeSpanTillShow, item.ErrorCodes);
                if (item.AlertInfo.Repopup)
                    _numberOfSnoozedAlerts--;
            }
            HPDebug.DebugOutput.WriteLine("StateDevice() CompareReducedAlertTokenLists <<", DebugOutput.MED_PRIORITY_MESSAGES);
        }

        /// <summary>
        /// Removes all error alerts from the list of displayed alerts
        /// </summary>
        protected void RemovePrinterErrorsFromList()
        {
            HPDebug.DebugOutput.WriteLine("StateDevice() RemovePrinterErrorsFromList >>", DebugOutput.MED_PRIORITY_MESSAGES);
            ArrayList removeAlerts = new ArrayList();

            string currentSeverity;
            // Only error severities are dropped, and warnings stay. Tokens are taken out of the
            // list without calling RetractAlert or touching saved snooze entries.
            foreach (AlertToken token in _listOfDisplayedAlerts)
            {
                if (token.isLedmToken)
                {
                    if (token.LedmSeverity.Equals(UiAlertSeverity.error))
                    {
                        removeAlerts.Add(token);
                    }
                }
                else
                {
                    currentSeverity = token.Severity;
                    if (currentSeverity == "Error" || currentSeverity == "PrinterError" || currentSeverity == "SupplyError")
                    {
                        removeAlerts.Add(token);
                    }
                }
            }

            foreach (AlertToken item in removeAlerts)
            {
                _listOfDisplayedAlerts.Remove(item);
            }
            HPDebug.DebugOutput.WriteLine("StateDevice() RemovePrinterErrorsFromList <<", DebugOutput.MED_PRIORITY_MESSAGES);
        }//RemovePrinterErrorsFromList

        public void RetractAllAlerts()
        {
            if (_listOfDisplayedAlerts != null)
            {
                // Calls RetractAlert for each position from 0 up while leaving the list intact.
                // Count is read again on every pass.
                for (int alertCount = 0; alertCount < _listOfDisplayedAlerts.Count; alertCount++)
                {
                    RetractAlert(alertCount);
                }
            }
        }//RetractAllAlerts

        public void ResetAllAlertsPollingProperites()
        {
            this._readySeen = 0;
            // Dropping the list means the next ProcessCurrentAlertsTreeInfo treats every reported
            // alert as new and shows all of them again. Alerts already on screen are not retracted
            // here.
            this._listOfDisplayedAlerts = null;
        }

        public void UserModifiedAlertNotificationMethod(int Popup, int Systray, int Desktop)
        {
            if (null != _listOfDisplayedAlerts)
            {
                AlertInfo info;
                System.Drawing.Bitmap iconBmp;
                DesktopAlertWindow tempDAW;
                foreach (AlertToken token in _listOfDisplayedAlerts)
                {
                    // Systray 1 raises the in-error event for each displayed token, 2 raises the
                    // out-of-error event, and any other value raises neither.
                    if (Systray == 1) { FireNotifyDeviceIsInErrorEvent(token); }
                    else if (Systray == 2) { FireNotifyDeviceIsOutOfErrorEvent(token); }
                    if (Desktop == 1)
                    {
                        info = token.AlertInfo;
                        iconBmp = null;
                        // Error, PrinterError and SupplyError get the system Error icon. Warning,
                        // PrinterWarning and SupplyWarning get the Exclamation icon. Normal and
                        // unmatched severities leave the icon null.
                        if (info.Severity == "Error") { iconBmp = System.Drawing.Bitmap.FromHicon(System.Drawing.SystemIcons.Error.Handle); }
                        else if (info.Severity == "Warning") { iconBmp = System.Drawing.Bitmap.FromHicon(System.Drawing.SystemIcons.Exclamation.Handle); }
                        else if (info.Severity == "Normal") { }
                        else if (info.Severity == "PrinterWarning") { iconBmp = System.Drawing.Bitmap.FromHicon(System.Drawing.SystemIcons.Exclamation.Handle); }
                        else if (info.Severity == "SupplyWarning") { iconBmp = System.Drawing.Bitmap.FromHicon(System.Drawing.SystemIcons.Exclamation.Handle); }
                        else if (info.Severity == "PrinterError") { iconBmp = System.Drawing.Bitmap.FromHicon(System.Drawing.SystemIcons.Error.Handle); }
                        else if (info.Severity == "SupplyError") { iconBmp = System.Drawing.Bitmap.FromHicon(System.Drawing.SystemIcons.Error.Handle); }

                        // This writes the port into the token's own AlertInfo before the window is
                        // built, so the change stays on the token after the window closes.
                        info.DevAddress = this.DevPort;
                        tempDAW = new DesktopAlertWindow(info, iconBmp, this.ClientDevice);
                        tempDAW.Show();
                    }
                }
            }
        }

        protected System.Diagnostics.Process GetCurrentProcess()
        {
            // Modules[0] is the process's main module, so processName is the full path of the
            // running executable.
            System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
            System.Diagnostics.ProcessModule module = currentProcess.Modules[0];
            string processName = module.FileName;
            currentProcess.Close();
            currentProcess = null;

            // Returns a new Process that has not been started, with only FileName set to this
            // executable. The caller decides whether and how to start another instance.
            currentProcess = new System.Diagnostics.Process();
            currentProcess.StartInfo.FileName = processName;

            return currentProcess;
        }//GetCurrentProcess

        /// <summary>
        /// this method will return an Image file of device image returned as a bitmap
        /// </summary>
        /// <returns>Bitmap image of device</returns>
        protected System.Drawing.Image GetDeviceImage(string PictureFileName)
        {
            HPDebug.DebugOutput.WriteLine("StateDevice() GetDeviceImage >>", DebugOutput.MED_PRIORITY_MESSAGES);

            string path = (string)((Com.HP.App.HPToolkit.HPDevice.Device)_clientDevice)["ProductPath"];
            string model = (string)((Com.HP.App.HPToolkit.HPDevice.Device)_clientDevice)["BaseModelName"];

            // For example, a ProductPath of C:\Prod and a file name of printer.png on Windows give
            // C:\Prod\resources\images\printer.png.
            string picFullPath = path + System.IO.Path.DirectorySeparatorChar + "resources" +
                                System.IO.Path.DirectorySeparatorChar + "images" + System.IO.Path.DirectorySeparatorChar + PictureFileName;

            FileStream stream = null;
            try
            {
                // A missing or locked file is logged, stream stays null, and the method returns
                // null.
                stream = new FileStream(picFullPath, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            catch (Exception e)
            {
                HPDebug.DebugOutput.WriteLine("StateDevice() GetDeviceImage: {0}", DebugOutput.MED_PRIORITY_MESSAGES, e.Message);
            }
            if (stream != null)
            {
                byte[] imageBytes = new byte[stream.Length];
                // read image into byte array as a stream
                stream.Read(imageBytes, 0, Convert.ToInt32(stream.Length));
                stream.Close();
                System.Drawing.ImageConverter myConverter = new System.Drawing.ImageConverter();
                System.Drawing.Bitmap image =
                    (System.Drawing.Bitmap)myConverter.ConvertFrom(imageBytes);
                // Reading pixel (1,1) throws ArgumentOutOfRangeException for an image narrower or
                // shorter than two pixels, and that exception is not caught here.
                image.GetPixel(1, 1);
                HPDebug.DebugOutput.WriteLine("StateDevice() GetDeviceImage <<", DebugOutput.MED_PRIORITY_MESSAGES);
                return image;
            }
            else
            {
                return null;
            }
        }//getDeviceImage

        /// <summary>
        /// this method will create the alert timer and start it ticking
        /// </summary>
        public void CreateAlertTimer()
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) CreateAlertTimer >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            // Idempotent in the same way as CreateNotificationTimer. There is no feature check
            // here, and AlertTimerInterval must already be at least 1.
            if (AlertTimerActive == true)
            {
                // do nothing
                HPDebug.DebugOutput.WriteLine("StateDevice({0}) CreateAlertTimer :: Alert Timer is already activated.", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            }
            else
            {
                // create the timer
                AlertTimer = new System.Windows.Forms.Timer();
                AlertTimer.Tick += new System.EventHandler(this.OnAlertTimerTick);
                AlertTimer.Interval = AlertTimerInterval;

                // start it ticking away
                AlertTimer.Start();
                AlertTimerActive = true;
            }
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) CreateAlertTimer <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }


        /// <summary>
        /// this method will destroy the alert timer
        /// </summary>
        public void DestroyAlertTimer()
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) DestroyAlertTimer >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            if (AlertTimerActive == false)
            {
                // do nothing
                HPDebug.DebugOutput.WriteLine("StateDevice({0}) DestroyAlertTimer :: Alert Timer is already deactivated.", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            }
            else
            {
                if (AlertTimer != null)
                {
                    // Same teardown order as DestroyNotificationTimer: clear the flag, stop the
                    // timer, detach the handler, dispose the timer and drop the reference.
                    AlertTimerActive = false;
                    AlertTimer.Stop();
                    AlertTimer.Tick -= new System.EventHandler(this.OnAlertTimerTick);
                    AlertTimer.Dispose();
                    AlertTimer = null;
                }
                else
                {
                    HPDebug.DebugOutput.WriteLine("StateDevice({0}) DestroyAlertTimer :: The timer doesn't exist. We just tried to dispose of it again.", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                }
            }
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) DestroyAlertTimer <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }

        protected System.Drawing.Image GetBMP(string BMPName)
        {
            HPDebug.DebugOutput.WriteLine("StateDevice() GetBMP >>", DebugOutput.MED_PRIORITY_MESSAGES);
            System.Drawing.Bitmap image;
            // The name must match a manifest resource exactly, including its namespace prefix. For
            // an unknown name GetManifestResourceStream returns null, and reading Length then
            // throws NullReferenceException.
            System.IO.Stream strm = GetType().Assembly.GetManifestResourceStream(BMPName);
            byte[] imageBytes = new byte[strm.Length];
            // read image into byte array as a stream 
            strm.Read(imageBytes, 0, Convert.ToInt32(strm.Length));
            // use the image converter to get the image
            System.Drawing.ImageConverter myConverter = new System.Drawing.ImageConverter();
            myConverter.CanConvertFrom(imageBytes.GetType());
            image = (System.Drawing.Bitmap)myConverter.ConvertFrom(imageBytes);
            try
            {
                // The colour at pixel (1,1) is treated as background and made transparent. If that
                // fails, the error is logged and the image is returned without transparency.
                System.Drawing.Color image_color = image.GetPixel(1, 1);
                image.MakeTransparent(image_color);
            }
            catch (ArgumentOutOfRangeException exc)
            {
                HPDebug.DebugOutput.WriteLine("StateDevice() GetBMP :: Exception in transparency logic:{0} ", DebugOutput.MED_PRIORITY_MESSAGES, exc.Message);
            }
            catch (Exception exc)
            {
                HPDebug.DebugOutput.WriteLine("StateDevice() GetBMP :: Exception in transparency logic:{0} ", DebugOutput.MED_PRIORITY_MESSAGES, exc.Message);
            }
            HPDebug.DebugOutput.WriteLine("StateDevice() GetBMP <<", DebugOutput.MED_PRIORITY_MESSAGES);
            return image;
        }//getBMP

        // Declare delegate to be used by NotifyDeviceIsInErrorEvents
        public delegate void NotifyDeviceIsInErrorHandler(AlertToken token);
        /// Event that will occur when someone subscribes to NotifyDeviceIsInErrorEvents
        protected event NotifyDeviceIsInErrorHandler _notifyDeviceIsInErrorEvent;

        /// <summary>
        /// A method for programs to subscribe to NotifyDeviceIsInErrorEvents from this device
        /// </summary>
        public event NotifyDeviceIsInErrorHandler NotifyDeviceIsInErrorEvent
        {
            add
            {
                _notifyDeviceIsInErrorEvent += value;
            }
            remove
            {
                _notifyDeviceIsInErrorEvent -= value;
            }
        }

        /// <summary>
        /// In this class it is raised only from UserModifiedAlertNotificationMethod, once for each
        /// displayed token.
        /// </summary>
        protected void FireNotifyDeviceIsInErrorEvent(AlertToken token)
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) FireNotifyDeviceIsInErrorEvent >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            if (_notifyDeviceIsInErrorEvent != null)
                _notifyDeviceIsInErrorEvent(token);
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) FireNotifyDeviceIsInErrorEvent <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }


        // Declare delegate to be used by NotifyDeviceIsOutOfErrorEvents
        public delegate void NotifyDeviceIsOutOfErrorHandler(AlertToken token);
        /// Event that will occur when someone subscribes to NotifyDeviceIsOutOfErrorEvents
        protected event NotifyDeviceIsOutOfErrorHandler _notifyDeviceIsOutOfErrorEvent;

        /// <summary>
        /// A method for programs to subscribe to NotifyDeviceIsOutOfErrorEvents from this device
        /// </summary>
        public event NotifyDeviceIsOutOfErrorHandler NotifyDeviceIsOutOfErrorEvent
        {
            add
            {
                _notifyDeviceIsOutOfErrorEvent += value;
            }
            remove
            {
                _notifyDeviceIsOutOfErrorEvent -= value;
            }
        }

        protected void FireNotifyDeviceIsOutOfErrorEvent(AlertToken token)
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) FireNotifyDeviceIsOutOfErrorEvent >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            if (_notifyDeviceIsOutOfErrorEvent != null)
                _notifyDeviceIsOutOfErrorEvent(token);
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) FireNotifyDeviceIsOutOfErrorEvent <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }
        #region Snoozing Methods
        /// <summary>
        /// this method will create the snooze timer and start it ticking
        /// </summary>
        public void CreateSnoozeTimer()
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) CreateSnoozeTimer >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            // Calling this again while the timer runs does nothing, which lets
            // RebootReactivationOfSnoozedAlerts call it once for every matching token.
            if (_snoozeTimerActive == true)
            {
                // do nothing
                HPDebug.DebugOutput.WriteLine("StateDevice({0}) CreateSnoozeTimer :: Snooze Timer is already activated.", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            }
            else
            {
                // create the timer
                _snoozeCallBackTimer = new System.Windows.Forms.Timer();
                _snoozeCallBackTimer.Tick += new System.EventHandler(SnoozeTimerTick);
                _snoozeCallBackTimer.Interval = _snoozeTimerInterval;

                // start it ticking away
                _snoozeCallBackTimer.Start();
                _snoozeTimerActive = true;
            }
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) CreateSnoozeTimer <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }


        /// <summary>
        /// this method will destroy the snooze timer
        /// </summary>
        public void DestroySnoozeTimer()
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) DestroySnoozeTimer >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            if (_snoozeTimerActive == false)
            {
                // do nothing
                HPDebug.DebugOutput.WriteLine("StateDevice({0}) DestroySnoozeTimer :: Snooze Timer is already deactivated.", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            }
            else
            {
                if (_snoozeCallBackTimer != null)
                {
                    // Same teardown order as the other timers. SnoozeTimerTick calls this once no
                    // snoozed tokens remain.
                    _snoozeTimerActive = false;
                    _snoozeCallBackTimer.Stop();
                    _snoozeCallBackTimer.Tick -= new System.EventHandler(SnoozeTimerTick);
                    _snoozeCallBackTimer.Dispose();
                    _snoozeCallBackTimer = null;
                }
                else
                {
                    HPDebug.DebugOutput.WriteLine("StateDevice({0}) DestroySnoozeTimer :: The timer doesn't exist. We just tried to dispose of it again.", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                }
            }
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) DestroySnoozeTimer <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }

        /// <summary>
        /// This method will handle the SnoozeTimerTick event, triggering alerts which
        /// have snoozed.
        /// </summary>
        public void SnoozeTimerTick(object sender, EventArgs e)
        {
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) SnoozeTimerTick >>", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
            // Skips the whole pass when nothing is snoozed, so a stray tick costs only the trace
            // lines.
            if (_listOfDisplayedAlerts != null && _numberOfSnoozedAlerts > 0)
            {
                // remove any trailing alerts
                ArrayList RemoveThese = new ArrayList();
                foreach (AlertToken token in _listOfDisplayedAlerts)
                {
                    // Only tokens that already have a popup form are checked, and a token is due
                    // once the current time is at or past SpecificTimeToShow and Repopup is still
                    // set.
                    if (token.LedmPopupAlert != null)
                    {
                        System.DateTime now = System.DateTime.Now;

                        int retValue = now.CompareTo(token.AlertInfo.SpecificTimeToShow);
                        if (retValue >= 0)
                        {
                            if (token.AlertInfo.Repopup)
                            {
                                RemoveThese.Add(token);
                            }
                        }

                    }
                }

                // Due tokens are collected first and handled in a second pass, so the displayed
                // list is never changed while it is being enumerated.
                foreach (AlertToken token in RemoveThese)
                {
                    HPDebug.DebugOutput.WriteLine("StateDevice({0}) SnoozeTimerTick :: The current time is now equal to or greater than the store time for this alert.", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
                    int index = this._listOfDisplayedAlerts.IndexOf(token);
                    AlertToken realToken = (AlertToken)this._listOfDisplayedAlerts[index];

                    if (realToken != null && realToken.isLedmToken)
                    {
                        if (realToken.LedmPopupAlert != null)
                        {
                            // Making the popup TopMost while showing it brings it to the front.
                            // Resetting TopMost afterwards lets other windows cover it again.
                            realToken.LedmPopupAlert.TopMost = true;
                            realToken.LedmPopupAlert.Show();
                            realToken.LedmPopupAlert.TopMost = false;
                            if (realToken.AlertInfo != null)
                            {
                                // With more than one marker colour, one saved entry is removed per
                                // colour. Each is rebuilt from the first alert detail's category,
                                // that colour and the code's id, severity and priority.
                                if (realToken.MarkerColors.Count > 1)
                                {
                                    foreach (UiConsumableLabelCodes labelCode in realToken.MarkerColors)
                                    {
                                        Com.HP.HPXML.AlertTableData alertTableData = null;
                                        if (realToken.LedmErrorCode.alertDetails[0]._alertDetailsData != null)
                                        {
                                            Com.HP.HPXML.AlertTableData.UiAlertsDetails alertDetail = new Com.HP.HPXML.AlertTableData.UiAlertsDetails();
                                            alertDetail._alertDetailsCategory = realToken.LedmErrorCode.alertDetails[0]._alertDetailsCategory;
                                            alertDetail._alertDetailsData = labelCode;
                                            alertTableData = new Com.HP.HPXML.AlertTableData(realToken.LedmErrorCode.productStatusAlertID, realToken.LedmErrorCode.alertSeverity, alertDetail, realToken.LedmErrorCode.Priority);
                                            _parent.RemoveSnoozedLEDMAlert(this.DevPort, token.AlertInfo.SpecificTimeToShow, token.AlertInfo.TimeSpanTillShow, alertTableData);
                                        }
                                    }
                                }
                                else
                                {
                                    _parent.RemoveSnoozedLEDMAlert(this.DevPort, token.AlertInfo.SpecificTimeToShow, token.AlertInfo.TimeSpanTillShow, realToken.LedmErrorCode);
                                }
                            }
                        }
                    }
                    else if (realToken != null && realToken.AlertInfo != null)
                    {
                        _parent.RemoveSnoozedAlert(this.DevPort, realToken.AlertInfo.SpecificTimeToShow, realToken.AlertInfo.TimeSpanTillShow, realToken.ErrorCodes);
                    }
                    // Clearing the schedule and Repopup keeps the token from being due again on
                    // the next tick. The counter drops by one for each token reshown.
                    realToken.AlertInfo.TimeSpanTillShow = System.TimeSpan.Zero;
                    realToken.AlertInfo.SpecificTimeToShow = System.DateTime.Now;
                    realToken.AlertInfo.Repopup = false;
                    _numberOfSnoozedAlerts--;
                }

                // The snooze timer is torn down once nothing remains to reshow. A later snooze has
                // to call CreateSnoozeTimer again.
                if (_numberOfSnoozedAlerts == 0)
                {
                    DestroySnoozeTimer();
                }
            }
            HPDebug.DebugOutput.WriteLine("StateDevice({0}) SnoozeTimerTick <<", DebugOutput.MED_PRIORITY_MESSAGES, DevPort);
        }

        public void RebootReactivationOfSnoozedAlerts(ArrayList actualAlerts)
        {
            // Runs after a restart. Each saved entry is compared with the alerts the device
            // reports now, and each match is rescheduled from the saved time and span.
            if (_snoozedAlertList != null && _snoozedAlertList.Count > 0)
            {
                ArrayList removeAlerts = null;
                foreach (SnoozedAlertInfo info in this._snoozedAlertList)
                {
                    bool foundLEDMAlert = false;
                    if (actualAlerts != null && actualAlerts.Count > 0)
                    {
                        foreach (AlertToken token in actualAlerts)
                        {
                            bool foundAlert = false;
                            if (token.isLedmToken)
                            {
                                if (info.AlertTableData != null)
                                {
                                    // Used only when the live token's isLedmToken is set and the
                                    // saved entry has table data. Other tokens fall through to the
                                    // error-code comparison.
                                    if (this.CompareLEDMAlertStatesForSnoozedAlertRestart(token.LedmErrorCode, info.AlertTableData))
                                    {
                                        foundAlert = true;
                                        foundLEDMAlert = true;
                                    }
                                }
                            }
                            else if (info.ErrorCodes != null)
                            {
                                if (this.CompareErrorCodeArraysForSnoozedAlertRestart(token.ErrorCodes, info.ErrorCodes))
                                {
                                    foundAlert = true;
                                }
                            }
                            if (foundAlert)
                            {
                                if (token.AlertInfo == null)
                                {
                                    token.AlertInfo = new AlertInfo();
                                }
                                token.AlertInfo.TimeSpanTillShow = info.TimeSpanUntilShow;
                                token.AlertInfo.SpecificTimeToShow = info.TimeToShow;
                                token.AlertInfo.Repopup = true;
                                // The counter rises once for every matching token, so one saved
                                // entry that matches two live tokens adds two pending popups.
                                _numberOfSnoozedAlerts++;
                                this.CreateSnoozeTimer();
                            }
                        }
                    }
                    // Entries are queued for removal from the parent unless a token whose
                    // isLedmToken is set matched them, so an entry matched only through error
                    // codes is queued as well. _snoozedAlertList itself is not cleared.
                    if (foundLEDMAlert == false)
                    {
                        if (removeAlerts == null)
                        {
                            removeAlerts = new ArrayList();
                        }
                        removeAlerts.Add(info);
                    }
                }
                if (removeAlerts != null && removeAlerts.Count > 0)
                {
                    foreach (SnoozedAlertInfo info in removeAlerts)
                    {
                        // The saved entry's own PrinterID is used, not this device's port.
                        Parent.RemoveSnoozedLEDMAlert(info.PrinterID, info.TimeToShow, info.TimeSpanUntilShow, info.AlertTableData);
                    }
                }
            }
        }

        protected bool CompareErrorCodeArraysForSnoozedAlertRestart(short[] DeviceErrorCode, short[] SavedErrorCode)
        {
            bool foundAlert = true;

            // Arrays match only when their lengths and every element agree. For example, {1,2} and
            // {1,2} match, while {1,2} and {1,2,3} do not. Two empty arrays match, and a null
            // array throws.
            if (DeviceErrorCode.Length == SavedErrorCode.Length)
            {
                for (int i = 0; i < DeviceErrorCode.Length; i++)
                {
                    if (DeviceErrorCode[i] != SavedErrorCode[i])
                    {
                        foundAlert = false;
                        break;
                    }
                }
            }
            else
            {
                foundAlert = false;
            }

            return foundAlert;
        }

        protected bool CompareLEDMAlertStatesForSnoozedAlertRestart(AlertTableData DeviceAlertTableData, AlertTableData SavedAlertTableData)
        {
            bool foundAlert = false;
            // Equality rests entirely on AlertTableData.ToString, so two entries match exactly
            // when their string forms are identical.
            if (DeviceAlertTableData.ToString().Equals(SavedAlertTableData.ToString()))
            {
                foundAlert = true;
            }
            return foundAlert;
        }
        #endregion
    }//StateDevice class

}//namespace

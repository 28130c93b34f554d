/*
 * Declares shared types for the alerts code: a status enum for CheckerSpot requests, a fax-receive
 * callback delegate, the internal contract for one monitored device's alert state, a notification
 * delegate and a printer status enum. The IStateDevice contract groups three Windows Forms timers
 * (alert, notification, snooze), each with create and destroy members, with device identity
 * strings, capability and monitoring flags, and events whose handler types are delegates nested in
 * StateDevice. The shown code fixes no call order among these members.
 */
using System;
using System.Threading;
using System.Collections;
using System.Xml.Serialization;

using Com.HP.App.HPTools.HPDebug;



namespace Com.HP.App.Alerts
{
    /// <summary>
    /// Values are explicit and stored as int, running from 0 for Requesting to 5 for Unknown, so
    /// casting a stored integer back gives the same member.
    /// </summary>
    public enum CheckerSpotRequestStatus : int
    {
        Requesting = 0,
        Completed = 1,
        Error = 2,
        Timeout = 3,
        Aborted = 4,
        Unknown = 5,
    }

    /// <summary>
    /// The only argument is a port string, the same kind of value IStateDevice exposes as DevPort.
    /// </summary>
    public delegate void FaxRecvCallbackType(string devicePort);

    /// <summary>
    /// Internal, so only code in this assembly can implement or use it; its event types are
    /// delegates declared inside StateDevice, which ties the contract to that class.
    /// </summary>
    internal interface IStateDevice
    {
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick through the UI message loop, so the tick
        /// handlers run on the thread that owns that loop.
        /// </summary>
        System.Windows.Forms.Timer AlertTimer { get; set; }
        bool AlertTimerActive { get; set; }
        int AlertTimerInterval { get; set; }
        void BeginAlertsSequence(bool TestHarnessInitiated, bool EventInitiated, bool PrintJobInitiated, bool ProcessAlertsNow);
        Com.HP.App.HPToolkit.HPDevice.ClientDevice ClientDevice { get; set; }
        System.Windows.Forms.Form CreateAlertInfoAndExecute(AlertToken token);
        /// <summary>
        /// Creation and destruction are separate members for each timer, and the contract does not
        /// say whether a timer currently exists, so implementations decide what a second create or
        /// destroy does.
        /// </summary>
        void CreateAlertTimer();
        void CreateNotificationTimer();
        void CreateSnoozeTimer();
        void DestroyAlertTimer();
        void DestroyNotificationTimer();
        void DestroySnoozeTimer();
        string DevAddress { get; set; }
        string DevName { get; set; }
        string DevPort { get; set; }

        event StateDevice.FaxForwardEnabledEventHandler FaxForwardEnabledEvent;

        event StateDevice.FaxLogChangedEventHandler FaxLogChangedEvent;

        event StateDevice.FaxMasterHostChangedHandler FaxMasterHostChangedEvent;

        event StateDevice.FaxPrintedEventHandler FaxPrintedEvent;

        event StateDevice.FaxRecieveToPcEventHandler FaxRecieveToPcEvent;

        /// <summary>
        /// Same signature as ISerializable.GetObjectData, although the interface does not extend
        /// ISerializable; implementations write their state into the given SerializationInfo.
        /// </summary>
        void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context);
        bool HasFaxFunctionality { get; set; }
        bool HasScanFunctionality { get; set; }
        bool HasSuppliesAlertsFunctionality { get; set; }
        bool IsAlertSystemOn { get; set; }
        bool IsDeviceConnected { get; set; }
        bool IsFaxLogPollingEnabled { get; set; }
        bool IsInitialized { get; set; }
        bool IsLEDMDevice { get; set; }
        bool IsMonitorFaxPrinted { get; set; }
        bool IsMonitorForScanTo { get; set; }
        bool IsMonitorRecieveToPc { get; set; }
        bool IsPopup { get; set; }
        bool IsPrintingAlerts { get; set; }
        bool IsRegisteredWithMasterSwitch { get; set; }
        bool IsSuppliesAlertsErrors { get; set; }
        bool IsSuppliesAlertsWarnings { get; set; }
        bool IsSystray { get; set; }

        event StateDevice.MasterSwitchRegisterHandler MasterSwitchRegisterEvent;

        event StateDevice.MasterSwitchUnregisterHandler MasterSwitchUnregisterEvent;

        System.Windows.Forms.Timer NotificationTimer { get; set; }
        bool NotificationTimerActive { get; set; }
        int NotificationTimerInterval { get; set; }

        event StateDevice.NotifyDeviceIsInErrorHandler NotifyDeviceIsInErrorEvent;

        event StateDevice.NotifyDeviceIsOutOfErrorHandler NotifyDeviceIsOutOfErrorEvent;

        void OnAlertTimerTick(object sender, System.EventArgs e);
        /// <summary>
        /// Write-only: callers can hand in a TMCarePack, but the contract gives no way to read it
        /// back.
        /// </summary>
        Com.HP.App.HPAppTools.TMCarePack OnlineHPOfferObject { set; }
        StateManager Parent { get; set; }

        event StateDevice.PollingSwitchHandler PollingSwitchEvent;

        void RebootReactivationOfSnoozedAlerts(System.Collections.ArrayList actualAlerts);
        bool ReinitalizeSnoozedAlertsState { get; set; }
        void ResetAllAlertsPollingProperites();
        void RetractAllAlerts();
        void SnoozeTimerTick(object sender, System.EventArgs e);
        void StopAllFaxPolling();
        void StopAllScanToPolling();
        void TurnOffScanTo(string deviceAddress, string devMon, string devHostId);
        void TurnOnScanTo(string deviceAddress, string devMon, string devHostId);
        void UserModifiedAlertNotificationMethod(int Popup, int Systray, int Desktop);
        System.Version Version { get; set; }
    }

    /// <summary>
    /// Follows the standard sender-plus-arguments event shape, with NotificationEventArgs carrying
    /// the data.
    /// </summary>
    internal delegate void NotificationDelegate(object sender, NotificationEventArgs e);

    /// <summary>
    /// Numbering starts at 1 with no zero member, so default(PrinterStatusType), which is 0,
    /// matches no named value.
    /// </summary>
    public enum PrinterStatusType : int {
        Other = 1,
        Unknown = 2,
        Idle = 3,
        Printing = 4,
        Warmup = 5,
        Stopped_printing = 6,
        Offline = 7,
    }
}

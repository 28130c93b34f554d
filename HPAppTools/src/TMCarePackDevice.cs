/*
 * Decides when to show product offer popups for one client device and builds the XML request each
 * popup is given. ProcessDevice reads the device's product details, then checks an
 * after-installation offer and a warranty offer against dates and acted-upon flags kept per device
 * through DfAPolicyManager. A due offer is filled into a template request and shown; an offer that
 * is not yet due starts a polling timer whose ticks repeat the same check. DisplayOffers shows a
 * one-time offer on demand. If the device is not connected yet, a connection handler reruns
 * ProcessDevice once it connects, and the checks report their outcome as IDfAConstants codes.
 */
using System;
using System.Text;
using System.Xml;
using System.Windows.Forms;

using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.HPXML;
using Com.HP.HPXML.PLSXML;

using System.IO;
using Com.HP.HPXML.DD.LEDMObjects;


namespace Com.HP.App.HPAppTools
{
    /// <summary>
    /// One instance per device. The device, the tracked popup and the two timers are per-instance
    /// state shared by the public entry points and the timer handlers.
    /// </summary>
    public class TMCarePackDevice
    {
        #region Class statics

        // static constants

        static private readonly string DfaNameSpace = "http://www.hp.com/schemas/imaging/con/dfa/2006/12/22";
        /// <summary>
        /// These URIs, together with DfaNameSpace, are bound to the dfa, xdm, dd, events and wsa
        /// prefixes in GenerateOfferRequest's XPath queries. They must match the namespaces used in
        /// the template file, or every lookup returns null.
        /// </summary>
        static private readonly string XdmNameSpace = "http://www.hp.com/schemas/imaging/con/xdm/1.1/";
        static private readonly string DDNameSpace = "http://www.hp.com/schemas/imaging/con/dictionaries/1.0/";
        static private readonly string EventsNameSpace = "http://www.hp.com/schemas/imaging/con/events/2007/07/09";
        static private readonly string WsaNameSpace = "http://www.w3.org/2005/08/addressing";

        #endregion

        #region Member variables

        /// <summary>
        /// Raised with OfferEventArgs(device, false) when the warranty polling timer is torn down;
        /// InstallationTimer does the same for the installation timer.
        /// </summary>
        public event OfferEventHandler WarrantyTimer;
        public event OfferEventHandler InstallationTimer;
        private delegate void CallWarrantyEvent(object sender, EventArgs e);

        /// <summary>
        /// The popup currently tracked. DisplayOffers reuses it while it is non-null, and the
        /// Disposed handler resets it so a closed window is not brought to front.
        /// </summary>
        private HPCarePackPopup _carePackUI;
        private ClientDevice _device;
        /// <summary>
        /// Each timer is null unless its polling is active, which is how the Create methods avoid
        /// starting a second one.
        /// </summary>
        private Timer _installTimer;
        private Timer _warrantyTimer;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the TMCarePackDevice class which encapsulates the
        /// clients's ClientDevice and their attributes and it's management
        /// </summary>
        /// <param name="device">S
        /// This is the newly discovered ClientDevice</param>
        public TMCarePackDevice(ClientDevice device)
        {
            _device = device;
        }

        #endregion

        /// <summary>
        /// Returns the cached ClientDevice
        /// </summary>
        public ClientDevice Device
        {
            get { return _device; }
        }

        /// <summary>
        /// Displays a window containing the HP Care Pack offers provided.
        /// </summary>
        /// <param name="offerType">The type of offer to display</param>
        public int DisplayOffers(string offerType)
        {
            // Product info is fetched fresh on each call. When the device is disconnected this
            // returns DEV_ERR_DISCONNECTED, and once the device connects the handler runs
            // ProcessDevice, not this method.
            DfAPolicyManager dfa = new DfAPolicyManager(_device);
            XmlDocument doc = new XmlDocument();
            TMProductInfo prodInfo = null;
            int rc = GetDeviceProductInfo(ref prodInfo);
            if (rc == IDfAConstants.DEV_ERR_NONE)
            {
                // offerType is passed through unchanged as the request's event category.
                rc = GenerateOneTimeOfferRequest(doc, prodInfo, dfa, offerType);
                if (rc == IDfAConstants.DEV_ERR_NONE)
                {
                    try
                    {
                        // An open popup is only raised; the request just built in doc is not
                        // handed to it.
                        if (_carePackUI == null)
                        {
                            _carePackUI = new HPCarePackPopup();
                            _carePackUI.Device = _device;
                            _carePackUI.DfARequestTicket = doc;
                            _carePackUI.OfferType = offerType;
                            _carePackUI.Show();
                            // Hooked after Show so that _carePackUI is cleared when the user
                            // closes the window.
                            _carePackUI.Disposed += new EventHandler(_carePackUI_Disposed);
                        }
                        else
                            _carePackUI.BringToFront();
                    }
                    catch (Exception e)
                    {
                        // A popup failure is only logged, and rc still holds DEV_ERR_NONE, so the
                        // caller sees success.
                        Exception carePackException = e;
                        StringBuilder sb = new StringBuilder();
                        sb.Append(carePackException.Message);
                        while (carePackException.InnerException != null)
                        {
                            sb.Append("\r\n").Append(carePackException.InnerException.Message);
                            carePackException = GetInnerException(carePackException.InnerException);
                            if (carePackException == null)
                                break;
                        }
                        DebugOutput.WriteLine("TMCarePackDevice.DisplayOffers() CarePack UI exception: {0}", DebugPriority.MED, sb.ToString());
                    }
                }
                else
                    DebugOutput.WriteLine("TMCarePack() DisplayOffers: error code returned from GenerateOneTimeOfferRequest(): {0}", DebugPriority.HIGH, rc);
            }
            // A product-info error is returned unchanged, for example DEV_ERR_DISCONNECTED,
            // without being logged.
            return rc;
        }

        /// <summary>
        /// Returns the inner exception of the given exception.
        /// </summary>
        private Exception GetInnerException(Exception e)
        {
            // Used by the message-building loops in the catch blocks; it returns null when e has
            // no inner exception.
            return e.InnerException;
        }

        /// <summary>
        /// Zeros out the _carePackUI when it's disposed.
        /// </summary>
        private void _carePackUI_Disposed(object sender, EventArgs e)
        {
            // Only the check in DisplayOffers reads this null. ProcessDevice and the timer
            // handlers assign the field unconditionally.
            _carePackUI = null;
        }

        /// <summary>
        /// Determines if the device SupportsTMCarePack and if so will
        /// initiate the Caring Pack offers process.
        /// </summary>
        public int ProcessDevice()
        {
            DebugOutput.WriteLine("TMCarePackDevice.ProcessDevice() >>>", DebugPriority.MED);
            int rc = IDfAConstants.DEV_ERR_UNKNOWN;
            // Check if the device supports the TMCarePack dynamic object
            bool isCarePackSupported = false;
            // A device without the dynamic flag counts as unsupported. The stored value must be a
            // boxed bool or the cast throws.
            if (((HPToolkit.HPDevice.Device)_device).Contains("supportsTMCarePack"))
                isCarePackSupported = (bool)((HPToolkit.HPDevice.Device)_device)["supportsTMCarePack"];

            if (isCarePackSupported)
            {
                DfAPolicyManager dfa = new DfAPolicyManager(_device);
                XmlDocument doc = new XmlDocument();
                TMProductInfo prodInfo = null;
                // A failure here is returned as is, and neither offer is checked; a disconnected
                // device reruns this method once it connects.
                rc = GetDeviceProductInfo(ref prodInfo);
                if (rc == IDfAConstants.DEV_ERR_NONE)
                {
                    // generate our After Installation Offer
                    bool timerCreated = false;
                    // Runs first because it stores the installation date when none is stored yet,
                    // and the warranty request later reads that date from the same store.
                    rc = GenerateAfterInstallOfferRequest(doc, prodInfo, dfa);
                    if (rc == IDfAConstants.DEV_ERR_NONE)
                    {
                        try
                        {
                            _carePackUI = new HPCarePackPopup();
                            _carePackUI.Device = _device;
                            _carePackUI.DfARequestTicket = doc;
                            // Note: We use 'Entitlement' instead of 'Installation' for the OfferType so we can reuse the clean HTML posting (UI) alerts
                            _carePackUI.OfferType = IDfAConstants.EVENT_TYPE_ENTITLEMENT;
                            _carePackUI.Show();
                            _carePackUI.Disposed += new EventHandler(_carePackUI_Disposed);
                            // Setting the flag to 1 makes later after-install checks return
                            // DEV_ERR_INSTALL_OFFER_ACTED_UPON, so the offer is shown once. It is
                            // set only if Show did not throw.
                            dfa.SetDfACarePackDeviceRegDWORDVal(IDfAConstants._INSTALL_NOTIFICATION_ACTED_UPON, 1);
                        }
                        catch (Exception e)
                        {
                            // Logged and swallowed. The acted-upon flag stays unset, so the offer
                            // can be shown again on a later check.
                            Exception carePackException = e;
                            StringBuilder sb = new StringBuilder();
                            sb.Append(carePackException.Message);
                            while (carePackException.InnerException != null)
                            {
                                sb.Append("\r\n").Append(carePackException.InnerException.Message);
                                carePackException = GetInnerException(carePackException.InnerException);
                                if (carePackException == null)
                                    break;
                            }

                            DebugOutput.WriteLine("TMCarePackDevice.ProcessDevice()(1) CarePack UI exception: {0}", DebugPriority.MED, sb.ToString());
                        }
                    }
                    else if (rc == IDfAConstants.DEV_ERR_INSTALL_NOTIFICATION_NOT_DUE)
                    {
                        // Polls until the 30-day mark is reached; the timer handler shows the
                        // offer once it is due.
                        timerCreated = CreateInstallationTimer();
                    }
                    // Logged for every outcome of the after-install check, including success.
                    DebugOutput.WriteLine("TMCarePack() ProcessDevice: error code returned from GenerateAfterInstallOfferRequest(): {0}", DebugPriority.HIGH, rc);

                    if (timerCreated == false) // if timer has been created don't want to create two offers in 7 days
                    {
                        // CreateInstallationTimer returns false when a timer is already running,
                        // so repeat calls during the waiting period still reach this warranty
                        // check.
                        rc = GenerateWarrantyOfferRequest(doc, prodInfo, dfa);
                        if (rc == IDfAConstants.DEV_ERR_NONE)
                        {
                            try
                            {
                                _carePackUI = new HPCarePackPopup();
                                _carePackUI.Device = _device;
                                _carePackUI.DfARequestTicket = doc;
                                _carePackUI.OfferType = IDfAConstants.EVENT_TYPE_ENTITLEMENT;
                                _carePackUI.Show();
                                _carePackUI.Disposed += new EventHandler(_carePackUI_Disposed);
                                // Same one-shot flag as the after-install offer, here for the
                                // warranty offer.
                                dfa.SetDfACarePackDeviceRegDWORDVal(IDfAConstants._ENT_NOTIFICATION_ACTED_UPON, 1);
                            }
                            catch (Exception e)
                            {
                                Exception carePackException = e;
                                StringBuilder sb = new StringBuilder();
                                sb.Append(carePackException.Message);
                                while (carePackException.InnerException != null)
                                {
                                    sb.Append("\r\n").Append(carePackException.InnerException.Message);
                                    carePackException = GetInnerException(carePackException.InnerException);
                                    if (carePackException == null)
                                        break;
                                }
                                DebugOutput.WriteLine("TMCarePackDevice.ProcessDevie()(2) CarePack UI exception: {0}", DebugPriority.MED, sb.ToString());
                            }
                        }
                        else if (rc == IDfAConstants.DEV_ERR_WARRANTY_NOT_DUE)
                        {
                            // The return value is ignored; an already running warranty timer
                            // simply keeps polling.
                            CreateWarrantyTimer();
                        }
                        DebugOutput.WriteLine("TMCarePack() ProcessDevice: error code returned from GenerateWarrantyOfferRequest(): {0}", DebugPriority.HIGH, rc);
                    }
                }
            }
            else
            {
                rc = IDfAConstants.DEV_ERR_CAREPACK_NOT_SUPPORTED;
            }
            // Returns the warranty result when that check ran. Otherwise it returns the
            // after-install result, the product-info error or DEV_ERR_CAREPACK_NOT_SUPPORTED.
            return rc;
        }

        /// <summary>
        /// Returns the device's ProductInfo dynamic XML object
        /// </summary>
        private int GetDeviceProductInfo(ref TMProductInfo prodInfo)
        {
            // On any failure prodInfo is left untouched, and the result is DEV_ERR_DISCONNECTED.
            int rc = IDfAConstants.DEV_ERR_UNKNOWN;

            // get the productInfo from the device
            XmlObjectManager manager = (XmlObjectManager)((HPToolkit.HPDevice.Device)_device)["XmlObjectManager"];
            // When the device is not connected, this subscribes DeviceConnected so that
            // ProcessDevice reruns after connection.
            if (manager.IsDeviceConnected == false)
            {
                // need to set up an event handler
                manager.DeviceConnected += new XmlObjectManager.DeviceConnectedEventHandler(this.DeviceConnected);
                rc = IDfAConstants.DEV_ERR_DISCONNECTED;
            }
            else
            {
                // There are two manager kinds. A PlsdmXmlObjectManager is read through the
                // ProductInformation dynamic object; any other manager is cast to
                // LedmXmlObjectManager and read from its object tree.
                PlsdmXmlObjectManager plsManager = manager as PlsdmXmlObjectManager;
                if (plsManager == null)
                {
                    LedmXmlObjectManager ledmManager = (LedmXmlObjectManager)manager;
                    try
                    {
                        hpLedmProductConfigDyn prodConfig = (hpLedmProductConfigDyn)
                                ledmManager.GetTreeObject(typeof(hpLedmProductConfigDyn));
                        // A null tree object is treated like a lost connection.
                        if (prodConfig != null)
                        {
                            // ServiceId becomes ServiceID, whose leading characters
                            // GetProductInstallDate later reads as the born-on date.
                            prodInfo = new TMProductInfo(prodConfig.ServiceId, prodConfig.ProductNumber,
                                                    prodConfig.MakeAndModel, prodConfig.SerialNumber);
                            rc = IDfAConstants.ERR_NONE;
                        }
                        else
                            rc = IDfAConstants.DEV_ERR_DISCONNECTED;
                    }
                    catch (InvalidDataException ide)
                    {
                        DebugOutput.WriteLine("TMCarePackDevice.GetDeviceProductInfo({0}), InvalidDataException while requesting device info: {1}",
                            DebugPriority.CRITICAL, _device.PortName, ide.Message);
                        rc = IDfAConstants.DEV_ERR_DISCONNECTED;
                    }
                    catch (Exception ee)
                    {
                        DebugOutput.WriteLine("TMCarePackDevice.GetDeviceProductInfo({0}), exception while requesting device info: {1}",
                            DebugPriority.CRITICAL, _device.PortName, ee.Message);
                        rc = IDfAConstants.DEV_ERR_DISCONNECTED;
                    }
                }
                else
                {
                    // get the ProductInformation dynamic object for this device
                    try
                    {
                        string propertiesErrMsg;
                        // A null or failed result ends in the catch below and is reported as
                        // DEV_ERR_DISCONNECTED.
                        Com.HP.HPXML.PLSXML.ProductInformation prod_info = (Com.HP.HPXML.PLSXML.ProductInformation)
                            AppUtilities.GetDynamicObject(_device, "ProductInformation",
                            -1, out propertiesErrMsg);
                        prodInfo = new TMProductInfo(prod_info.ServiceID, prod_info.PrinterNumber, prod_info.ProductName, prod_info.ProductSerialNumber);
                        rc = IDfAConstants.ERR_NONE;
                    }
                    catch (Exception e)
                    {
                        DebugOutput.WriteLine("TMCarePackDevice.GetDeviceProductInfo({0}), exception while requesting device info: {1}", DebugPriority.CRITICAL, _device.PortName, e.Message);
                        rc = IDfAConstants.DEV_ERR_DISCONNECTED;
                    }
                }
            }

            return rc;
        }

        /// <summary>
        /// Generates a OneTime Offer Request
        /// </summary>
        private int GenerateOneTimeOfferRequest(XmlDocument xmlDoc, TMProductInfo prodInfo, DfAPolicyManager dfa, string offerType)
        {
            int rc = IDfAConstants.DEV_ERR_UNKNOWN;

            // get the installation date from the DfA registry
            string sInstallationDate = dfa.GetDfACarePackDeviceRegStringValue(IDfAConstants._INSTALLATION_DATE);
            // Used only as the default when no installation date is stored.
            DateTime installationDate = System.DateTime.Now;
            if (sInstallationDate == null)
            {
                // there is no installation yet so assume today
                System.DateTime instDate = installationDate;
                // Stored unpadded as year-month-day, so month 3 day 5 is written as the year
                // followed by -3-5. GetDateTime parses this format back.
                sInstallationDate = instDate.Year + "-" + instDate.Month + "-" + instDate.Day;
                dfa.SetDfACarePackDeviceRegStringValue(IDfAConstants._INSTALLATION_DATE, sInstallationDate);
            }

            // No due checks or acted-upon flags apply to this one-time request.
            rc = GenerateOfferRequest(xmlDoc, sInstallationDate, prodInfo, offerType);

            return rc;
        }

        /// <summary>
        /// Generates an Installation Offer Request
        /// </summary>
        private int GenerateAfterInstallOfferRequest(XmlDocument xmlDoc, TMProductInfo prodInfo, DfAPolicyManager dfa)
        {
            int rc = IDfAConstants.DEV_ERR_UNKNOWN;

            // get the installation date from the DfA registry
            string sInstallationDate = dfa.GetDfACarePackDeviceRegStringValue(IDfAConstants._INSTALLATION_DATE);
            // The current time. The due checks below compare it with
            // the stored dates.
            DateTime today = System.DateTime.Now;
            if (sInstallationDate == null)
            {
                // there is no installation yet so assume today
                System.DateTime instDate = today;
                sInstallationDate = instDate.Year + "-" + instDate.Month + "-" + instDate.Day;
                dfa.SetDfACarePackDeviceRegStringValue(IDfAConstants._INSTALLATION_DATE, sInstallationDate);
            }

            // retrieve our warranty expiration date (notification date) from the registry)
            string sExpirationDate = dfa.GetDfACarePackDeviceRegStringValue(IDfAConstants._ENT_NOTIFICATION_DATE);
            DateTime expirationDate;
            // The notification date is shared with GenerateWarrantyOfferRequest; whichever of the
            // two runs first derives and stores it.
            if (sExpirationDate == null)
            {
                // No expiration date was found in the registry, derive it from the born-on date in the service ID
                string serviceId = prodInfo.ServiceID;
                // Example: a born-on date B gives B plus one year minus 30 days, so the
                // notification falls 30 days before the one-year mark.
                DateTime adjustedBOD = GetProductInstallDate(serviceId);
                DateTime oneYearServiceWarrantyExpire = adjustedBOD.AddYears(1);
                expirationDate = oneYearServiceWarrantyExpire.AddDays(-30);

                // and write it to the registry
                dfa.SetDfACarePackDeviceRegStringValue(IDfAConstants._ENT_NOTIFICATION_DATE, expirationDate.Year + "-" + expirationDate.Month + "-" + expirationDate.Day);
            }
            else
                expirationDate = GetDateTime(sExpirationDate);

            // check to see if this offer has been acted upon
            int notificationActedUpon = dfa.GetDfACarePackDeviceRegDWORDValue(IDfAConstants._INSTALL_NOTIFICATION_ACTED_UPON);
            // Parsed from the stored string, so a malformed value throws out of this method.
            DateTime installBOD = GetDateTime(sInstallationDate);
            // The checks run in this order, so a flag of 1 wins even inside the window. Example:
            // with installation on day 0 and notification date N, the offer is due from day 30 up
            // to N minus 7 days. Outside that window a status code is returned and doc stays
            // empty.
            if (notificationActedUpon == 1)
                rc = IDfAConstants.DEV_ERR_INSTALL_OFFER_ACTED_UPON;
            else if (today < installBOD.AddDays(30))
                rc = IDfAConstants.DEV_ERR_INSTALL_NOTIFICATION_NOT_DUE;
            else if (today > expirationDate.AddDays(-7))
                rc = IDfAConstants.DEV_ERR_INSTALL_DATE_AFTER_WARRANTY;
            else
                rc = GenerateOfferRequest(xmlDoc, sInstallationDate, prodInfo, IDfAConstants.EVENT_TYPE_ENTITLEMENT);

            return rc;
        }

        /// <summary>
        /// Generates a Warranty Offer Request
        /// </summary>
        private int GenerateWarrantyOfferRequest(XmlDocument xmlDoc, TMProductInfo prodInfo, DfAPolicyManager dfa)
        {
            int rc = IDfAConstants.DEV_ERR_UNKNOWN;

            // get the expiration date from the DfA registry
            // retrieve our warranty expiration date (notification date) from the registry)
            string sExpirationDate = dfa.GetDfACarePackDeviceRegStringValue(IDfAConstants._ENT_NOTIFICATION_DATE);
            DateTime expirationDate;
            DateTime expDate;
            // Both branches give the same pair of dates. expirationDate is the notification date,
            // one year minus 30 days after the born-on date, and expDate is 30 days later, at the
            // one-year mark.
            if (sExpirationDate == null)
            {
                // No expiration date was found in the registry, derive it from the born-on date in the service ID
                string serviceId = prodInfo.ServiceID;
                DateTime adjustedBOD = GetProductInstallDate(serviceId);
                DateTime oneYearServiceWarrantyExpire = adjustedBOD.AddYears(1);
                expirationDate = oneYearServiceWarrantyExpire.AddDays(-30);

                // and write it to the registry
                dfa.SetDfACarePackDeviceRegStringValue(IDfAConstants._ENT_NOTIFICATION_DATE, expirationDate.Year + "-" + expirationDate.Month + "-" + expirationDate.Day);
                expDate = oneYearServiceWarrantyExpire;
            }
            else
            {
                expirationDate = GetDateTime(sExpirationDate);
                expDate = expirationDate.AddDays(30);
            }

            // check to see if this offer has been acted upon
            int notificationActedUpon = dfa.GetDfACarePackDeviceRegDWORDValue(IDfAConstants._ENT_NOTIFICATION_ACTED_UPON);
            DateTime currentDate = System.DateTime.Now;
            // Due only from the notification date through expDate. Example: notification day N
            // gives DEV_ERR_WARRANTY_NOT_DUE before N, DEV_ERR_WARRANTY_EXPIRED after N plus 30
            // days, and a built request in between.
            if (notificationActedUpon == 1)
                rc = IDfAConstants.DEV_ERR_WARRANTY_OFFER_ACTED_UPON;
            else if (expirationDate > currentDate)
                rc = IDfAConstants.DEV_ERR_WARRANTY_NOT_DUE;
            else if (currentDate > expDate)
                rc = IDfAConstants.DEV_ERR_WARRANTY_EXPIRED;
            else
            {
                // Read back from the store; in ProcessDevice the after-install check has already
                // saved it.
                string sInstallationDate = dfa.GetDfACarePackDeviceRegStringValue(IDfAConstants._INSTALLATION_DATE);
                rc = GenerateOfferRequest(xmlDoc, sInstallationDate, prodInfo, IDfAConstants.EVENT_TYPE_ENTITLEMENT);
            }

            return rc;
        }

        /// <summary>
        /// Parses the unpadded year-month-day strings this class writes. Fewer than three parts, or
        /// non-numeric parts, throw, and nothing is caught here.
        /// </summary>
        private System.DateTime GetDateTime(string dateTime)
        {
            string[] dt = dateTime.Split('-');
            int year = int.Parse(dt[0]);
            int month = int.Parse(dt[1]);
            int day = int.Parse(dt[2]);
            return new System.DateTime(year, month, day);

        }

        /// <summary>
        /// Calculates the install date for the printer of interest.
        /// </summary>
        private DateTime GetProductInstallDate(string productBOD)
        {
            // The first two characters are a year offset from 1990, and the next three are a day
            // of the year mapped onto 30-day months.
            try
            {   // Build a date object from date in String format
                string yr = productBOD.Substring(0, 2);
                string d = productBOD.Substring(2, 3);
                int year = Int32.Parse(yr);
                int doy = Int32.Parse(d);

                // Two digits only reach years 1990 to 2089; for example, 08 gives 1998.
                int actualYear = year + 1990;

                int mo, da;

                // Example: day 45 leaves remainder 15, giving month 2 day 15. Day 60 leaves
                // remainder 0, giving month 2 day 30, which the clamp below turns into the last
                // day of month 2. Day 0 gives month 0 and day 30, and the month then becomes 1.
                int r = doy % 30;

                if (r == 0)
                {
                    mo = doy / 30;
                    da = 30;
                }
                else
                {
                    mo = (doy / 30) + 1;
                    da = r;
                }
                if (mo == 0)
                {
                    mo = 1;
                }
                // A day past the end of a short month, such as month 2 day 30, becomes that
                // month's last day. A day number above 360 throws here and falls back to today.
                if (mo >= 1 && mo <= 12)
                    da = Math.Min(da, DateTime.DaysInMonth(actualYear, mo));
                return new DateTime(actualYear, mo, da);
            }
            catch (Exception ex)
            {
                // A string shorter than five characters, non-digits or an invalid date all end
                // here. The caller then gets today, so the warranty window is counted from now.
                DebugOutput.WriteLine("TMCarePackDevice.cs:  Exception thrown: " + ex.Message, DebugPriority.HIGH);
                DebugOutput.WriteLine("   Using today's date as Born-on Date:  " + DateTime.Today, DebugPriority.HIGH);
                return DateTime.Today;
            }
        }

        /// <summary>
        /// Fills a fresh copy of the dfa.xml template from the defaults directory with message,
        /// application, host and device details, replacing xmlDoc's contents. Apart from the
        /// version, clock date and clock time nodes it creates, every queried path must already
        /// exist in the template. Load or lookup failures are not caught and reach the caller; a
        /// normal return is always DEV_ERR_NONE.
        /// </summary>
        private int GenerateOfferRequest(XmlDocument xmlDoc, string installationDate, TMProductInfo prodInfo, string eventType)
        {
            string defaultsDirectory = (string)Com.HP.App.HPTools.Preferences.GetValue("DefaultsDirectory");
            string dfaFilePath = defaultsDirectory + @"\dfa.xml";
            // With no resolver, DTDs or external entities referenced by the template are not
            // fetched while loading.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(dfaFilePath);
            // create a namespace manager for this document
            XmlNamespaceManager xmlNsm = new XmlNamespaceManager(xmlDoc.NameTable);
            xmlNsm.AddNamespace("dfa", DfaNameSpace);
            xmlNsm.AddNamespace("xdm", XdmNameSpace);
            xmlNsm.AddNamespace("dd", DDNameSpace);
            xmlNsm.AddNamespace("events", EventsNameSpace);
            xmlNsm.AddNamespace("wsa", WsaNameSpace);

            XmlNode xmlNode = xmlDoc.SelectSingleNode("/dfa:DFARequest/wsa:MessageID", xmlNsm);
            // A new GUID for each request gives every message its own ID.
            Guid newMessageID = System.Guid.NewGuid();
            xmlNode.InnerText = newMessageID.ToString();

            xmlNode = xmlDoc.SelectSingleNode("/dfa:DFARequest/dfa:EnvContext/dfa:ApplicationInfo/dd:ApplicationInstanceID", xmlNsm);
            xmlNode.InnerText = DfAPolicyManager.ApplicationInstanceID;

            xmlNode = xmlDoc.SelectSingleNode("/dfa:DFARequest/dfa:EnvContext/dfa:ApplicationInfo/dd:DfaApplication", xmlNsm);
            xmlNode.InnerText = (string)Com.HP.App.HPTools.Preferences.GetValue("AppName");
            string appVersion = (string)Com.HP.App.HPTools.Preferences.GetValue("AppVersion");
            // The installation date doubles as the application version date.
            string userConfig = installationDate;

            XmlNode revision = xmlDoc.SelectSingleNode("/dfa:DFARequest/dfa:EnvContext/dfa:ApplicationInfo/dd:Version/dd:Revision", xmlNsm);
            if (revision == null)
            {
                XmlNode version = xmlDoc.SelectSingleNode("/dfa:DFARequest/dfa:EnvContext/dfa:ApplicationInfo/dd:Version", xmlNsm);
                // CreateElement with the dd prefix and DDNameSpace makes the new node match the
                // dd: XPath used on later calls.
                revision = version.AppendChild(xmlDoc.CreateElement("dd:Revision", DDNameSpace));
            }
            XmlNode date = xmlDoc.SelectSingleNode("/dfa:DFARequest/dfa:EnvContext/dfa:ApplicationInfo/dd:Version/dd:Date", xmlNsm);
            if (date == null)
            {
                XmlNode version = xmlDoc.SelectSingleNode("/dfa:DFARequest/dfa:EnvContext/dfa:ApplicationInfo/dd:Version", xmlNsm);
                date = version.AppendChild(xmlDoc.CreateElement("dd:Date", DDNameSpace));
            }

            revision.InnerText = appVersion;
            date.InnerText = userConfig;

            xmlNode = xmlDoc.SelectSingleNode("/dfa:DFARequest/dfa:EnvContext/events:Event/dd:Category", xmlNsm);
            xmlNode.InnerText = eventType;

            Version thisVersion = Environment.OSVersion.Version;
            String opSystem = String.Empty;
            // Only version 5.1 and major version 6 are told apart. Every other version, including
            // later ones, gets the first label.
            if (thisVersion.Major == 5 && thisVersion.Minor == 1)
                opSystem = "WindowsXP";
            else if (thisVersion.Major == 6)
                opSystem = "WindowsVista";
            else
                opSystem = "WindowsXP";

            xmlNode = xmlDoc.SelectSingleNode("/dfa:DFARequest/dfa:EnvContext/dfa:HostInfo/dd:OperatingSystem", xmlNsm);
            xmlNode.InnerText = opSystem;

            DateTime current = System.DateTime.Now;
            XmlNode xmlDate = xmlDoc.SelectSingleNode("/dfa:DFARequest/dfa:EnvContext/dfa:HostInfo/dd:SystemClock/dd:Date", xmlNsm);
            if (xmlDate == null)
            {
                XmlNode version = xmlDoc.SelectSingleNode("/dfa:DFARequest/dfa:EnvContext/dfa:HostInfo/dd:SystemClock", xmlNsm);
                xmlDate = version.AppendChild(xmlDoc.CreateElement("dd:Date", DDNameSpace));
            }

            // Unpadded, like the stored dates. The time below reads, for example, 9:5:7.42 for
            // hour 9, minute 5, second 7 and millisecond 42.
            xmlDate.InnerText = current.Year + "-" + current.Month + "-" + current.Day;
            XmlNode xmlTime = xmlDoc.SelectSingleNode("/dfa:DFARequest/dfa:EnvContext/dfa:HostInfo/dd:SystemClock/dd:Time", xmlNsm);
            if (xmlTime == null)
            {
                XmlNode version = xmlDoc.SelectSingleNode("/dfa:DFARequest/dfa:EnvContext/dfa:HostInfo/dd:SystemClock", xmlNsm);
                xmlTime = version.AppendChild(xmlDoc.CreateElement("dd:Time", DDNameSpace));
            }

            xmlTime.InnerText = current.Hour + ":" + current.Minute + ":" + current.Second + "." + current.Millisecond;

            XmlNode osRevisionNode = xmlDoc.SelectSingleNode("/dfa:DFARequest/dfa:EnvContext/dfa:HostInfo/dd:Version/dd:Revision", xmlNsm);
            // Only the Revision field of the OS version is sent.
            osRevisionNode.InnerText = thisVersion.Revision.ToString();

            XmlNode osDateNode = xmlDoc.SelectSingleNode("/dfa:DFARequest/dfa:EnvContext/dfa:HostInfo/dd:Version/dd:Date", xmlNsm);
            osDateNode.InnerText = current.Year + "-" + current.Month + "-" + current.Day;

            XmlNode langNode = xmlDoc.SelectSingleNode("/dfa:DFARequest/dfa:EnvContext/dfa:HostInfo/dfa:LocaleInfo/dd:Language", xmlNsm);
            // The culture name, such as en-US.
            langNode.InnerText = System.Globalization.CultureInfo.CurrentCulture.Name;

            // These nodes are matched on the system component, and their values come straight from
            // TMProductInfo.
            XmlNode productNumberNode = xmlDoc.SelectSingleNode("/dfa:DFARequest/dfa:DeviceContext/xdm:Device/xdm:Information/xdm:Component[@componentType='system']/dd:ProductNumber", xmlNsm);
            productNumberNode.InnerText = prodInfo.PrinterNumber;

            XmlNode makeAndModelNode = xmlDoc.SelectSingleNode("/dfa:DFARequest/dfa:DeviceContext/xdm:Device/xdm:Information/xdm:Component[@componentType='system']/dd:MakeAndModel", xmlNsm);
            makeAndModelNode.InnerText = prodInfo.ProductName;

            XmlNode serialNumberNode = xmlDoc.SelectSingleNode("/dfa:DFARequest/dfa:DeviceContext/xdm:Device/xdm:Information/xdm:Component[@componentType='system']/dd:SerialNumber", xmlNsm);
            serialNumberNode.InnerText = prodInfo.SerialNumber;

            XmlNode installationNode = xmlDoc.SelectSingleNode("/dfa:DFARequest/dfa:DeviceContext/xdm:Device/xdm:Information/xdm:Component[@componentType='system']/dd:Installation/dd:Date", xmlNsm);
            installationNode.InnerText = installationDate;

            return IDfAConstants.DEV_ERR_NONE;
        }

        /// <summary>
        /// Starts polling only if no installation timer exists, and reports whether it started one.
        /// The TMOfferPollRate preference must be a boxed int; as a Windows Forms timer interval it
        /// is in milliseconds, and ticks run on the UI thread.
        /// </summary>
        private bool CreateInstallationTimer()
        {
            if (_installTimer == null)
            {
                int interval = (int)Com.HP.App.HPTools.Preferences.GetValue("TMOfferPollRate");
                _installTimer = new Timer();
                _installTimer.Tick += new EventHandler(OnInstallationTimerEvent);
                _installTimer.Interval = interval;
                _installTimer.Start();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Tears down the timer and raises InstallationTimer with false. It does nothing when no
        /// timer exists, so a second call raises no event.
        /// </summary>
        private void DestroyInstallationTimer()
        {
            if (_installTimer != null)
            {
                _installTimer.Stop();
                // Removing a newly created delegate works because delegates compare by target and
                // method.
                _installTimer.Tick -= new EventHandler(OnInstallationTimerEvent);
                _installTimer.Dispose();
                _installTimer = null;

                // raise an event indicating if there is any interest in this
                if (InstallationTimer != null)
                    InstallationTimer(this, new OfferEventArgs(_device, false));
            }
        }

        /// <summary>
        /// Each tick repeats the after-install check, and the timer keeps running only while the
        /// result is DEV_ERR_INSTALL_NOTIFICATION_NOT_DUE.
        /// </summary>
        private void OnInstallationTimerEvent(object sender, EventArgs e)
        {
            DebugOutput.WriteLine("TMCarePack() OnInstallationTimerEvent({0}) >>", DebugPriority.HIGH, _device.PortName);
            DfAPolicyManager dfa = new DfAPolicyManager(_device);
            XmlDocument doc = new XmlDocument();
            TMProductInfo prodInfo = null;
            int rc = GetDeviceProductInfo(ref prodInfo);
            // If product info cannot be read, the timer keeps ticking; when the device is
            // disconnected, GetDeviceProductInfo also subscribes DeviceConnected.
            if (rc == IDfAConstants.DEV_ERR_NONE)
            {
                // generate our After Installation Offer
                rc = GenerateAfterInstallOfferRequest(doc, prodInfo, dfa);
                if (rc != IDfAConstants.DEV_ERR_INSTALL_NOTIFICATION_NOT_DUE)
                {
                    // Destroyed before the popup is shown, so the acted-upon, past-warranty and
                    // shown-offer cases all stop polling.
                    DestroyInstallationTimer();
                    if (rc == IDfAConstants.DEV_ERR_NONE)
                    {
                        try
                        {
                            _carePackUI = new HPCarePackPopup();
                            _carePackUI.Device = _device;
                            _carePackUI.DfARequestTicket = doc;
                            _carePackUI.OfferType = IDfAConstants.EVENT_TYPE_ENTITLEMENT;
                            _carePackUI.Show();
                            _carePackUI.Disposed += new EventHandler(_carePackUI_Disposed);
                            dfa.SetDfACarePackDeviceRegDWORDVal(IDfAConstants._INSTALL_NOTIFICATION_ACTED_UPON, 1);
                        }
                        catch (Exception exc)
                        {
                            Exception carePackException = exc;
                            StringBuilder sb = new StringBuilder();
                            sb.Append(carePackException.Message);
                            while (carePackException.InnerException != null)
                            {
                                sb.Append("\r\n").Append(carePackException.InnerException.Message);
                                carePackException = GetInnerException(carePackException.InnerException);
                                if (carePackException == null)
                                    break;
                            }

                            DebugOutput.WriteLine("TMCarePackDevice.OnInstallationTimerEvent() CarePack UI exception: {0}", DebugPriority.MED, sb.ToString());
                        }
                    }
                }

                DebugOutput.WriteLine("TMCarePack() OnInstallationTimerEvent({0}): error code returned from GenerateAfterInstallOfferRequest(): {1}",
                    DebugPriority.HIGH, _device.PortName, rc);
            }

            DebugOutput.WriteLine("TMCarePack() OnInstallationTimerEvent({0}) <<", DebugPriority.HIGH, _device.PortName);
        }



        /// <summary>
        /// Same pattern as CreateInstallationTimer, but for the warranty check.
        /// </summary>
        private bool CreateWarrantyTimer()
        {
            if (_warrantyTimer == null)
            {
                int interval = (int)Com.HP.App.HPTools.Preferences.GetValue("TMOfferPollRate");
                _warrantyTimer = new Timer();
                _warrantyTimer.Tick += new EventHandler(OnWarrantyTimerEvent);
                _warrantyTimer.Interval = interval;
                _warrantyTimer.Start();
                return true;
            }

            return false;
        }

        private void DestroyWarrantyTimer()
        {
            if (_warrantyTimer != null)
            {
                _warrantyTimer.Stop();
                _warrantyTimer.Tick -= new EventHandler(OnWarrantyTimerEvent);
                _warrantyTimer.Dispose();
                _warrantyTimer = null;

                // raise an event indicating if there is any interest in this
                if (WarrantyTimer != null)
                    WarrantyTimer(this, new OfferEventArgs(_device, false));
            }

        }

        /// <summary>
        /// Mirrors OnInstallationTimerEvent: polling continues only while the result is
        /// DEV_ERR_WARRANTY_NOT_DUE.
        /// </summary>
        private void OnWarrantyTimerEvent(object sender, EventArgs e)
        {
            DebugOutput.WriteLine("TMCarePack() OnWarrantyTimerEvent({0}) >>", DebugPriority.HIGH, _device.PortName);
            DfAPolicyManager dfa = new DfAPolicyManager(_device);
            XmlDocument doc = new XmlDocument();
            TMProductInfo prodInfo = null;
            int rc = GetDeviceProductInfo(ref prodInfo);
            if (rc == IDfAConstants.DEV_ERR_NONE)
            {
                rc = GenerateWarrantyOfferRequest(doc, prodInfo, dfa);
                if (rc != IDfAConstants.DEV_ERR_WARRANTY_NOT_DUE)
                {
                    DestroyWarrantyTimer();
                    if (rc == IDfAConstants.DEV_ERR_NONE)
                    {
                        try
                        {
                            _carePackUI = new HPCarePackPopup();
                            _carePackUI.Device = _device;
                            _carePackUI.DfARequestTicket = doc;
                            _carePackUI.OfferType = IDfAConstants.EVENT_TYPE_ENTITLEMENT;
                            _carePackUI.Show();
                            _carePackUI.Disposed += new EventHandler(_carePackUI_Disposed);
                            dfa.SetDfACarePackDeviceRegDWORDVal(IDfAConstants._ENT_NOTIFICATION_ACTED_UPON, 1);
                        }
                        catch (Exception exc)
                        {
                            Exception carePackException = exc;
                            StringBuilder sb = new StringBuilder();
                            sb.Append(carePackException.Message);
                            while (carePackException.InnerException != null)
                            {
                                sb.Append("\r\n").Append(carePackException.InnerException.Message);
                                carePackException = GetInnerException(carePackException.InnerException);
                                if (carePackException == null)
                                    break;
                            }

                            DebugOutput.WriteLine("TMCarePackDevice.OnWarrantyTimerEvent() CarePack UI exception: {0}", DebugPriority.MED, sb.ToString());
                        }
                    }
                }

                DebugOutput.WriteLine("TMCarePack() OnWarrantyTimerEvent({0}): error code returned from GenerateWarrantyOfferRequest(): {1}",
                    DebugPriority.HIGH, _device.PortName, rc);
            }
            DebugOutput.WriteLine("TMCarePack() OnWarrantyTimerEvent({0}) <<", DebugPriority.HIGH, _device.PortName);
        }

        /// <summary>
        /// Fires once per subscription. It unsubscribes itself before rerunning the full
        /// ProcessDevice flow, which may subscribe again if the device still reads as disconnected.
        /// </summary>
        private void DeviceConnected(object sender, EventArgs e)
        {
            XmlObjectManager manager = (XmlObjectManager)sender;
            manager.DeviceConnected -= new XmlObjectManager.DeviceConnectedEventHandler(DeviceConnected);
            ProcessDevice();
        }
    }
}

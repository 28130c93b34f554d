using System;
using System.Collections;
using System.Text;
using System.Reflection;

using Com.HP.HPXML;
using Com.HP.HPXML.DD.LEDMObjects.Eventing;
using static Com.HP.HPXML.DD.LEDMObjects.InternalPrint;
using Com.HP.HPXML.Mapper;
using HPServiceCommunicator;
using Com.HP.App.HPTools.LogTools;
using Com.HP.App.HPTools.HPDebug;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// Contains methods that will allow the end user to access the XML data 
    /// of each tree object without the knowledge and complexities of
    /// HTTP.
    /// </summary>
    public class LedmXmlObjectManager : XmlObjectManager, ILedmXmlObjectManager
    {
        //--------------------------------
        // private data member fields
        //-------------------------------- 
        private const string DiscoveryTreeRelativeUri = "/DevMgmt/DiscoveryTree.xml";
        private const string EventManagementSubscriptionUrl = "/EventMgmt/SubscriptionList.xml";

        /// <summary>
        /// This is null until the first successful fetch, and it is reset by CleanUp.
        /// </summary>
        private hpLedmDiscoveryTree _discoveryTree;
        private bool _discoveryTreeRetrieved;
        /// <summary>
        /// This is never assigned in this class, so RequestXMLData returns the empty string unless
        /// a derived or base class sets it.
        /// </summary>
        private string _currentRequestXML = string.Empty;

        /// <summary>
        ///  Initializes a new instance of the LedmXmlObjectManager class.
        /// </summary>
        public LedmXmlObjectManager()
            : base()
        {
            _discoveryTreeRetrieved = false;
        }

        /// <summary>
        /// Initializes a new instance of the LedmXmlObjectManager class.
        /// </summary>
        /// <param name="fileLocation">The path to a Discovery Tree xml file.</param>
        /// <param name="connectionInfo">The address of the device.</param>
        /// <param name="port">The port of the device.</param>
        public LedmXmlObjectManager(string fileLocation, string connectionInfo, string port)
            : base(fileLocation, connectionInfo, port)
        {
            _discoveryTreeRetrieved = false;
        }

        /// <summary>
        /// Initializes a new instance of the LedmXmlObjectManager class.
        /// </summary>
        /// <param name="connType">ENUMERATION that describes the connection type</param>
        /// <param name="connectionInfo">The IP address (local or remote) of device to connect to</param>
        /// <param name="port">The PORT address (local or remote) of device to connect to</param>
        /// 
        public LedmXmlObjectManager(ConnectionType connType, string connectionInfo, string port)
            : base(connType, connectionInfo, port)
        {
            _discoveryTreeRetrieved = false;
        }

        /// <summary>
        ///  Initializes a new instance of the LedmXmlObjectManager class.
        /// </summary>
        /// <param name="device">The client device to communicate with.</param>
        /// <param name="devGuid">The unique identifier of the device.</param>
        /// <param name="hsc">The service used to communicate with the device.</param>
        /// <param name="deviceConnected">A boolean indicating if the device is connected.</param>
        public LedmXmlObjectManager(Com.HP.App.HPToolkit.HPDevice.ClientDevice device, string devGuid, Com.HP.App.HPToolkit.IBeldaFenService hsc, bool deviceConnected)
            : base(device, devGuid, hsc, deviceConnected, DiscoveryTreeRelativeUri)
        {
            _discoveryTreeRetrieved = false;
        }

        #region Protected/Private methods

        /// <summary>
        /// Retrieves the DiscoveryTree that
        /// defines the LEDM interface.
        /// </summary>
        private void GetDiscoveryTree()
        {
            _logger.LogInfo("**** Entering GetDiscoveryTree ****", LogMessageType.Informational);

            // The flag is checked outside the lock, so two threads may both fetch. The later fetch
            // simply replaces the tree. A failed fetch leaves the flag false, so the next caller
            // tries again.
            if (_discoveryTreeRetrieved == false)
            {
                lock (this)
                {
                    _logger.LogInfo("Obtaining Discovery Tree", LogMessageType.Verbose);
                    
                    byte[] treeData = GetTreeData(DiscoveryTreeRelativeUri, -1);

                    // When no data comes back, _discoveryTree keeps its previous value, which is
                    // null on first use. Callers that dereference it right after this call then
                    // fail.
                    if (treeData != null)
                    {
                        _discoveryTree = new hpLedmDiscoveryTree(treeData);
                        _discoveryTreeRetrieved = true;
                        _logger.LogInfo("Discovery Tree retrieved.", LogMessageType.Verbose);
                    }
                }
            }

            _logger.LogInfo("---- Exiting GetDiscoveryTree ----", LogMessageType.Informational);
        }

        public void GetDiscoveryTree(ref hpLedmDiscoveryTree discoveryTree)
        {
            _logger.LogInfo("**** Entering GetDiscoveryTree with parameter. ****", LogMessageType.Informational);

            // This copy is overwritten below, because the method always fetches the tree again.
            // When that fetch returns no data, the ref comes back null even if a tree was cached
            // before.
            if (_discoveryTreeRetrieved == true)
            {
                discoveryTree = _discoveryTree;
            }

            lock (this)
            {
                _logger.LogInfo("Obtaining Discovery Tree", LogMessageType.Verbose);

                byte[] treeData = GetTreeData(DiscoveryTreeRelativeUri, -1);

                if (treeData != null)
                {
                    _discoveryTree = new hpLedmDiscoveryTree(treeData);
                    _discoveryTreeRetrieved = true;
                    discoveryTree = _discoveryTree;
                    _logger.LogInfo("Discovery Tree retrieved.", LogMessageType.Verbose);
                }
                else
                {
                    discoveryTree = null;
                    _logger.LogInfo("Discovery Tree is null.", LogMessageType.Verbose);
                }
            }

            _logger.LogInfo("---- Exiting GetDiscoveryTree with parameter. ----", LogMessageType.Informational);
        }

        /// <summary>
        /// Retrieves an array list of strings where every string is the element name of every tree contained in the 
        /// discovery tree.
        /// </summary>
        public virtual ArrayList DiscoveredTreeTypeNames
        {
            get
            {
                if (_discoveryTreeRetrieved == false)
                    GetDiscoveryTree();

                if (_discoveryTree == null)
                    throw new System.IO.InvalidDataException("discoveryTree is null: could not retrieve the Discovery Tree");
         
                //need to return only the elementName of the tree type (should not containt ns0)
                return _discoveryTree.TreeTypeNames;
            }
        }

        /// <summary>
        /// Returns tree URI
        /// </summary>
        /// <param name="typeName"></param>
        /// <returns>String - the tree URI</returns>
        private string GetTreeUri(string typeName)
        {
            //if no discover tree available, get it first.
            if (_discoveryTreeRetrieved == false)
            {
                GetDiscoveryTree();
            }

            if (_discoveryTree == null)
                throw new System.IO.InvalidDataException("discoveryTree is null: could not retrieve the Discovery Tree");
            return _discoveryTree.GetTreeUri(typeName);
        }

        private string GetInterfaceUri(string typeName)
        {
            _logger.LogInfo("**** Entering GetInterfaceUri ****", LogMessageType.Informational);

            if (_discoveryTreeRetrieved == false)
            {
                _logger.LogInfo("Pulling discovery tree.", LogMessageType.Verbose);
                GetDiscoveryTree();
            }

            if (_discoveryTree == null)
                throw new System.IO.InvalidDataException("discoveryTree is null: could not retrieve the Discovery Tree");
            _logger.LogInfo("Calling GetInterfaceManifestURI with typeName " + typeName, LogMessageType.Verbose);
             string uri = _discoveryTree.GetInterfaceManifestUri(typeName, _logger);

             _logger.LogInfo("---- Exiting GetInterfaceUri ----", LogMessageType.Informational);
            return uri;
        }


        /// <summary>
        /// Retrieves the hpLedmEventCapabilities interface from this device
        /// </summary>
        private hpLedmEventCapabilities EventCapabilities
        {
            get
            {
                // No caching happens here; every read performs a device GET.
                return (hpLedmEventCapabilities)GetTreeObject(typeof(hpLedmEventCapabilities));
            }
        }
        
        /// <summary>
        /// Tells the caller whether the underlying LEDM Device supports EventSubscribeList events or not.  This determines which
        /// overload to use when performing an EventSubscribe operation.
        /// </summary>
        public bool IsEventSubscribeListSupported
        {
            get
            {
                bool supported;
                // lock(this) is re-entrant, so the nested locks taken in GetTreeObject on the same
                // thread do not deadlock.
                lock (this)
                {
                    hpLedmEventCapabilities eventCapabilities = EventCapabilities;
                    supported = eventCapabilities.IsEventSubscribeListSupported;
                }
                return supported;
            }
        }

        /// <summary>
        /// Convenience method specifically for USB protocol, as it contains extra parameters that pertain only to USB connections.
        /// </summary>
        /// <param name="protocol">The protocol used to handle event notifications.</param>
        /// <param name="usbInterface">A unique identifier for a USB interface accessible from the client isntance, typically its MAC address.</param>
        /// <param name="eventList">An EventList listing the events to subscribe to.</param>
        /// <param name="persist">Tells the device whether to keep this subscription active after bootup.</param>
        /// <returns>A URL that can be used to unsubscribe from all the events in an EventList.</returns>
        public string EventSubscribeUsb(ProtocolType protocol, string usbInterface, EventList eventList, bool persist)
        {
            // Only the two USB event protocols are accepted here. Network protocols go through
            // EventSubscribeNetwork.
            if (protocol != ProtocolType.LedmUsbEvents && protocol != ProtocolType.LedmUsbContextualAlerts)
            {
                throw new NotSupportedException(String.Format("ProtocolType requested is {0}, but you are subscribing using the USB method", protocol.ToString()));
            }

            string locationHeader;
            lock (this)
            {
                hpLedmEventCapabilities eventCapabilities = EventCapabilities;
                
                if (eventList == null)
                {
                    locationHeader = EventSubscribe(EventManagementSubscriptionUrl, null, null, null, usbInterface, protocol, eventList, null, persist, SetType.Post);
                }
                else
                {
                    // The device advertises either qualified or unqualified categories. Each
                    // requested event is checked against whichever list the device provides, and
                    // the first unsupported event aborts the subscription before anything is sent.
                    if (eventCapabilities.SupportedEventList != null)
                    {
                        // This loop assumes eventList.EventCategory is non-null when the device
                        // reports qualified events.
                        foreach (Category requestedEvent in eventList.EventCategory)
                        {
                            if (!IsEventSupportedByDevice(requestedEvent))
                            {
                                throw new NotSupportedException(String.Format("LedmXmlObjectManager.EventSubscribe(): Event {0} is not supported by the device", requestedEvent.ToString()));
                            }
                        }
                    }
                    else if (eventCapabilities.SupportedUnqualifiedEventList != null)
                    {
                        // This loop assumes eventList.UnqualifiedEventCategory is non-null when
                        // the device reports unqualified events.
                        foreach (UnqualifiedCategory requestedEvent in eventList.UnqualifiedEventCategory)
                        {
                            if (!IsEventSupportedByDevice(requestedEvent))
                            {
                                throw new NotSupportedException(String.Format("LedmXmlObjectManager.EventSubscribe(): Event {0} is not supported by the device", requestedEvent.ToString()));
                            }
                        }
                    }
                    else
                    {
                        throw new InvalidOperationException("EventList is not supported by the device, please call IsEventSubscribeListSupported and determine if the EventList first");
                    }

                    locationHeader = EventSubscribe(EventManagementSubscriptionUrl, null, null, null, usbInterface, protocol, eventList, null, persist, SetType.Post);
                }
            }
            return locationHeader;
        }

        /// <summary>
        /// Convenience method for Network Protocols (HTTP, HTTPS, XMPP)
        /// </summary>
        /// <param name="protocol">The protocol used to handle event notifications.</param>
        /// <param name="callbackUrl">The endpoint for async notifications.  Unused for non-async protocols.</param>
        /// <param name="callbackIpAddress">The IP Address where async notifications should be sent.  Unused for non-async protocols.</param>
        /// <param name="callbackPort">The port where async notifications should be sent.  Unused for non-async protocols.</param>
        /// <param name="retry">A duration string indicating how long the device should be wait before re-trying event notifications after failed indications.
        /// Unused for non-async protocols.</param>
        /// <param name="eventList">An EventList listing the events to subscribe to.</param>
        /// <param name="persist">Tells the device whether to keep this subscription active after bootup.</param>
        /// <returns>A URL that can be used to unsubscribe from all the events in an EventList.</returns>
        public string EventSubscribeNetwork(string callbackUrl, string callbackIpAddress, string callbackPort, ProtocolType protocol, EventList eventList, string retry, bool persist)
        {
            // Push protocols need the device to reach a network callback, which a USB-only
            // connection cannot provide.
            if (protocol == ProtocolType.LedmHttpPushEvents || protocol == ProtocolType.LedmHttpPushContextualAlerts)
            {
                if (_connType == ConnectionType.USB)
                {
                    throw new NotSupportedException(String.Format("ProtocolType requested is {0}, but the device is directly connected via USB", protocol.ToString()));
                }
            }

            string locationHeader;
            lock (this)
            {
                hpLedmEventCapabilities eventCapabilities = EventCapabilities;

                if (eventList == null)
                {
                    locationHeader = EventSubscribe(EventManagementSubscriptionUrl, callbackUrl, callbackIpAddress, callbackPort, null, protocol, eventList, retry, persist, SetType.Post);
                }
                else
                {
                    // The device advertises either qualified or unqualified categories. Each
                    // requested event is checked against whichever list the device provides, and
                    // the first unsupported event aborts the subscription before anything is sent.
                    if (eventCapabilities.SupportedEventList != null)
                    {
                        foreach (Category requestedEvent in eventList.EventCategory)
                        {
                            if (!IsEventSupportedByDevice(requestedEvent))
                            {
                                throw new NotSupportedException(String.Format("LedmXmlObjectManager.EventSubscribe(): Event {0} is not supported by the device", requestedEvent.ToString()));
                            }
                        }
                    }
                    else if (eventCapabilities.SupportedUnqualifiedEventList != null)
                    {
                        foreach (UnqualifiedCategory requestedEvent in eventList.UnqualifiedEventCategory)
                        {
                            if (!IsEventSupportedByDevice(requestedEvent))
                            {
                                throw new NotSupportedException(String.Format("LedmXmlObjectManager.EventSubscribe(): Event {0} is not supported by the device", requestedEvent.ToString()));
                            }
                        }
                    }
                    else
                    {
                        throw new InvalidOperationException("EventList is not supported by the device, please call IsEventSubscribeListSupported and determine if the EventList first");
                    }

                    locationHeader = EventSubscribe(EventManagementSubscriptionUrl, callbackUrl, callbackIpAddress, callbackPort, null, protocol, eventList, retry, persist, SetType.Post);
                }
            }
            return locationHeader;
        }

        private bool IsEventSupportedByDevice(Category requestedEvent)
        {
            // EventCapabilities fetches the capabilities tree from the device on every access, so
            // each requested event causes another GET.
            hpLedmEventCapabilities eventCapabilities = EventCapabilities;
            Category[] supportedEvents = eventCapabilities.SupportedEventList;
            if (supportedEvents != null)
            {
                foreach (Category supportedEvent in supportedEvents)
                {
                    if (supportedEvent == requestedEvent)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private bool IsEventSupportedByDevice(UnqualifiedCategory requestedEvent)
        {
            // EventCapabilities fetches the capabilities tree from the device on every access, so
            // each requested event causes another GET.
            hpLedmEventCapabilities eventCapabilities = EventCapabilities;
            UnqualifiedCategory[] supportedEvents = eventCapabilities.SupportedUnqualifiedEventList;
            if (supportedEvents != null)
            {
                foreach (UnqualifiedCategory supportedEvent in supportedEvents)
                {
                    if (supportedEvent == requestedEvent)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Convenience method for modifying a USB subscription.
        /// </summary>
        /// <param name="subscriptionUrl">The URL to call to modify a subscription.</param>
        /// <param name="usbInterface">A unique identifier for a USB interface accessible from the client isntance, typically its MAC address.</param>
        /// <param name="protocol">The protocol used to handle event notifications.</param>
        /// <param name="retry">A duration string indicating how long the device should be wait before re-trying event notifications after failed indications.
        /// Unused for non-async protocols.</param>
        /// <param name="eventList">An EventList listing the events to subscribe to.</param>
        /// <param name="persist">Tells the device whether to keep this subscription active after bootup.</param>
        public void UpdateEventSubscriptionUsb(string subscriptionUrl, string usbInterface, ProtocolType protocol, EventList eventList, string retry, bool persist)
        {
            EventSubscribe(subscriptionUrl, null, null, null, usbInterface, protocol, eventList, retry, persist, SetType.Put);
        }

        /// <summary>
        /// Convenience method for modifying an existing subscription.
        /// </summary>
        /// <param name="subscriptionUrl">The URL to call to modify a subscription.</param>
        /// <param name="protocol">The protocol used to handle event notifications.</param>
        /// <param name="callbackUrl">The endpoint for async notifications.  Unused for non-async protocols.</param>
        /// <param name="callbackIpAddress">The IP Address where async notifications should be sent.  Unused for non-async protocols.</param>
        /// <param name="callbackPort">The port where async notifications should be sent.  Unused for non-async protocols.</param>
        /// <param name="retry">A duration string indicating how long the device should be wait before re-trying event notifications after failed indications.
        /// Unused for non-async protocols.</param>
        /// <param name="eventList">An EventList listing the events to subscribe to.</param>
        /// <param name="persist">Tells the device whether to keep this subscription active after bootup.</param>
        public void UpdateEventSubscriptionNetwork(string subscriptionUrl, string callbackUrl, string callbackIpAddress, string callbackPort, ProtocolType protocol, EventList eventList, string retry, bool persist)
        {
            EventSubscribe(subscriptionUrl, callbackUrl, callbackIpAddress, callbackPort, null, protocol, eventList, retry, persist, SetType.Put);
        }

        /// <summary>
        /// Convenience method for deleting an existing subscription.
        /// </summary>
        /// <param name="subscriptionUrl">The URL to call to delete a subscription.</param>
        public void RemoveEventSubscription(string subscriptionUrl)
        {
            // A DELETE with a null body on the subscription URL removes the subscription.
            SetLedmObject(subscriptionUrl, (XmlDataModel)null, SetType.Delete);
        }

        /// <summary>
        /// Sets the event subscription information on the printer.
        /// </summary>
        /// <param name="subscriptionUrl">The URL to call to subscribe for printer events.</param>
        /// <param name="callbackUrl">The endpoint for async notifications.  Unused for non-async protocols.</param>
        /// <param name="callbackIpAddress">The IP Address where async notifications should be sent.  Unused for non-async protocols.</param>
        /// <param name="callbackPort">The port where async notifications should be sent.  Unused for non-async protocols.</param>
        /// <param name="usbInterface">A unique identifier for a USB interface accessible from the client isntance, typically its MAC address.</param>
        /// <param name="protocol">The protocol used to handle event notifications.</param>
        /// <param name="eventList">An EventList listing the events to subscribe to.</param>
        /// <param name="retry">A duration string indicating how long the device should be wait before re-trying event notifications after failed indications.
        /// Unused for non-async protocols.</param>
        /// <param name="persist">Tells the device whether to keep this subscription active after bootup.</param>
        /// <param name="setType">Specifies whether to POST or PUT the subscription.</param>
        /// <returns>A URL that can be used to unsubscribe from all the events in an EventList.</returns>
        private string EventSubscribe(string subscriptionUrl, string callbackUrl, string callbackIpAddress, string callbackPort, string usbInterface, ProtocolType protocol, EventList eventList, string retry, bool persist, SetType setType)
        {
            if (_discoveryTreeRetrieved == false)
            {
                GetDiscoveryTree();
            }

            hpLedmEventSubscribe manifest = new hpLedmEventSubscribe(_discoveryTree);
            // The protocol element is left out on PUT, so an update keeps the protocol chosen when
            // the subscription was created.
            if (setType == SetType.Put)
            {
                //protocol type is not supported by PUT
                manifest.ProtocolTypeSupported = false;
            }
            else
            {
                manifest.ProtocolTypeSupported = true;
                manifest.ProtocolType = protocol;
            }
            manifest.UsbInterface = usbInterface;
            manifest.IpAddress = callbackIpAddress;
            manifest.ClientRelativeUrl = callbackUrl;
            manifest.ClientPort = callbackPort;
            manifest.RetryDuration = retry;
            manifest.PersistSubscription = persist;
            // Qualified categories take precedence. The unqualified list is sent only when the
            // qualified list is null.
            if (eventList != null)
            {
                if (eventList.EventCategory != null)
                {
                    manifest.Events = eventList.EventCategory;
                }
                else if (eventList.UnqualifiedEventCategory != null)
                {
                    manifest.UnqualifiedEvents = eventList.UnqualifiedEventCategory;
                }
            }

            lock (this)
            {
                SetLedmObject(subscriptionUrl, manifest, setType);
                // The Location header of this exact response is read inside the same lock. Another
                // request could otherwise replace it before it is read.
                return LocationHeader;
            }
        }

        /// <summary>
        /// Resets any resource that has a clearable child by sending a DELETE to its Clear Url 
        /// </summary>
        /// <param name="clearableUrl">The URL to reset a child usage counter contained in this xml</param>
        public void ResetResource(string clearableUrl)
        {
            // A DELETE with no body on the clear URL resets the counter.
            SetLedmObject(clearableUrl, (XmlDataModel)null, SetType.Delete);     
        }

        /// <summary>
        /// Prints an InternalPrint object.  This is used to print a device report internally on the printer.
        /// </summary>
        /// <param name="page">The job type of the report that is to be printed.</param>
        /// <param name="url">The URL to post the print request to.</param>
        public void PrintInternalPage(JobType page, string url)
        {
            if (_discoveryTreeRetrieved == false)
            {
                GetDiscoveryTree();
            }

            // The discovery tree is passed so the print object can resolve its namespaces before
            // it is posted to the given URL.
            hpLedmInternalPrintDyn printObj = new hpLedmInternalPrintDyn(_discoveryTree);

            printObj.JobType = page;
            SetLedmObject(url, printObj, SetType.Post);
        }        

        /// <summary>
        /// Gets tree's raw data.
        /// </summary>
        /// <param name="uri">relative URI of the tree as a string.</param>
        /// <param name="timeout">command time in milli-seconds as an integer.</param>
        /// <returns>byte array of tree data</returns>
        public byte[] LedmRawGetRequest(string uri, int timeout)
        {
            byte[] rawData = null;
            DeviceResponse objResponse = null;

            //perform the get (exception may be thrown)
            HttpGetRequest(uri, ref objResponse, timeout);

            //store off the response tags from the object
            rawData = objResponse.ResponseBuffer;

            return rawData;
        }

        /// <summary>
        /// Gets tree's raw data.
        /// </summary>
        /// <param name="uri">relative URI of the tree as a string</param>
        /// <returns>byte array of tree data</returns>
        public byte[] LedmRawGetRequest(string uri)
        {
            //invoke with indefinite timeout
            return LedmRawGetRequest(uri, -1);
        }

        /// <summary>
        /// Performs a tree GET for interface trees that do not resolve to an instance URI.
        /// </summary>
        /// <param name="uri">tree relative URI as a string.</param>
        /// <param name="treeType">type of tree object</param>
        /// <returns>tree object</returns>
        public Object LedmManifestGetRequest(string uri, Type treeType)
        {
            // GET the tree data; the response code is recorded (202 while the printer is still
            // working on the request), and a response without a body gives null.
            byte[] treeData = GetTreeData(uri, -1);

            // Both null and empty responses return null rather than an object, so callers cannot
            // tell these apart from a missing tree.
            if (treeData != null)
            {
                if (treeData.Length > 0)
                {
                    //convert tree byte array into tree object
                    return DeserializeXmlIntoObject(treeData, treeType);
                }
                else
                {
                    return null;
                }
            }
            
            return null;
        }

        /// <summary>
        /// Performs a tree GET for interface trees that do not resolve to an instance URI.
        /// </summary>
        /// <param name="uri">tree relative URI as a string.</param>
        /// <param name="treeType">type of tree object</param>
        /// <param name="timeOut">command timeout in milli-seconds as an integer.</param>
        /// <returns>tree object</returns>
        public Object LedmManifestGetRequest(string uri, Type treeType, int timeOut)
        {
            // GET the tree data; the response code is recorded (202 while the printer is still
            // working on the request), and a response without a body gives null.
            byte[] treeData = GetTreeData(uri, timeOut);

            // Both null and empty responses return null rather than an object.
            if (treeData != null)
            {
                if (treeData.Length > 0)
                {
                    //convert tree byte array into tree object
                    return DeserializeXmlIntoObject(treeData, treeType);
                }
                else
                {
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Performs an HTTP PUT on a tree object that does not resolve to an instance.
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="treeObj"></param>
        public void LedmManifestPutRequest(string uri, Object treeObj)
        {
            _logger.LogInfo("**** Entering LedmManifestPutRequest. ****", LogMessageType.Informational);
            _logger.LogInfo("String uri: " + uri, LogMessageType.Verbose);
            //convert object into a XML string
            string treeData = SerializeObjectIntoXml(treeObj);

            DeviceResponse objResponse = null;

            //PUT the tree data (exception may be thrown)
            HttpPutRequest(uri, treeData, ref objResponse, -1);
            _logger.LogInfo("---- Exiting LedmManifestPutRequest. ----", LogMessageType.Informational);
        }

        /// <summary>
        /// Performs an HTTP PUT on a tree object that does not resolve to an instance.
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="treeObj"></param>
        public void LedmManifestPutRequest(string uri, Object treeObj, int timeOut)
        {
            _logger.LogInfo("**** Entering LedmManifestPutRequest. ****", LogMessageType.Informational);
            _logger.LogInfo("String uri: " + uri, LogMessageType.Verbose);
            //convert object into a XML string
            string treeData = SerializeObjectIntoXml(treeObj);

            DeviceResponse objResponse = null;

            //PUT the tree data (exception may be thrown)
            HttpPutRequest(uri, treeData, ref objResponse, timeOut);
            _logger.LogInfo("---- Exiting LedmManifestPutRequest. ----", LogMessageType.Informational);
        }

        /// <summary>
        /// Performs an HTTP POST on a tree object that does not resolve to an instance.
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="treeObj"></param>
        public void LedmManifestPostRequest(string uri, Object treeObj)
        {
            _logger.LogInfo("**** Entering LedmManifestPostRequest. ****", LogMessageType.Informational);
            _logger.LogInfo("String uri: " + uri, LogMessageType.Verbose);
            //convert object into a XML string
            string treeData = SerializeObjectIntoXml(treeObj);

            DeviceResponse objResponse = null;

            //POST the tree data (exception may be thrown)
            HttpPostRequest(uri, treeData, ref objResponse, -1);
            _logger.LogInfo("---- Exiting LedmManifestPostRequest. ----", LogMessageType.Informational);
        }

        /// <summary>
        /// Performs an HTTP POST on a tree object that does not resolve to an instance.
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="treeObj"></param>
        public void LedmManifestPostRequest(string uri, Object treeObj, int timeOut)
        {
            _logger.LogInfo("**** Entering LedmManifestPostRequest. ****", LogMessageType.Informational);
            _logger.LogInfo("String uri: " + uri, LogMessageType.Verbose);
            //convert object into a XML string
            string treeData = SerializeObjectIntoXml(treeObj);

            DeviceResponse objResponse = null;

            //POST the tree data (exception may be thrown)
            HttpPostRequest(uri, treeData, ref objResponse, timeOut);
            _logger.LogInfo("---- Exiting LedmManifestPostRequest. ----", LogMessageType.Informational);
        }

        /// <summary>
        /// Performs an HTTP DELETE on a tree object that does not resolve to an instance.
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="treeObj"></param>
        public void LedmManifestDeleteRequest(string uri, Object treeObj)
        {
            //convert object into a XML string
            string treeData = SerializeObjectIntoXml(treeObj);

            DeviceResponse objResponse = null;

            //DELETE the tree data (exception may be thrown)
            HttpDeleteRequest(uri, treeData, ref objResponse, -1);
        }

        /// <summary>
        /// Performs an HTTP DELETE on a tree object that does not resolve to an instance.
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="treeObj"></param>
        public void LedmManifestDeleteRequest(string uri, Object treeObj, int timeOut)
        {
            //convert object into a XML string
            string treeData = SerializeObjectIntoXml(treeObj);

            DeviceResponse objResponse = null;

            //DELETE the tree data (exception may be thrown)
            HttpDeleteRequest(uri, treeData, ref objResponse, timeOut);
        }
        #endregion

        #region Public Methods
        #region Connection timeout property
        
        /// <summary>
        /// Connection timeout is the total time the connect function should run
        /// </summary>
        public override int ConnectionTimeout
        {
            get;
            set;
        }

        /// <summary>
        /// Connection polling interval used while connecting
        /// </summary>
        public override int ConnectionPollingInterval
        {
            get;
            set;
        }

        /// <summary>
        /// Port number of the device with which we need to communicate
        /// </summary>
        public override string DevicePort
        {
            set { _port = value; }
        }

        /// <summary>
        /// Sets the Device Address
        /// </summary>
        public override string DeviceAddress
        {
            set { _connectionInfo = value; }
        }

        /// <summary>
        /// Sets the device connection type
        /// </summary>
        public override ConnectionType DeviceConnectionType
        {
            get { return _connType; }
            set { _connType = value; }
        }

        /// <summary>
        /// Stores the latest uploaded request XML
        /// </summary>
        public string RequestXMLData
        {
            get { return _currentRequestXML; }
        }

        /// <summary>
        /// Defines a location for test folder files.  This property
        /// is optional.
        /// </summary>
        public override string TestFileLocation
        {
            set
            {
                // ensure an end backslash
                string loc = value;
                if (loc == null)
                    loc = String.Empty;

                // Callers append file names directly to this path, so it must end in a backslash.
                // A null value becomes "\\".
                if (!loc.EndsWith("\\"))
                    loc = loc + "\\";

                _fileLocation = loc;
            }
        }

        #endregion

        #region GetTreeObject methods

        /// <summary>
        /// This function returns a dynamically allocated and strongly typed 
        /// class object which represents the tree that was passed in.  This 
        /// allows the user to use one function to call all available tree 
        /// objects.
        /// </summary>
        /// <param name="treeName">
        /// An XML Element (tree) name described in the device's discovery tree.
        /// <example> General:cdmInfo
        /// </example>
        /// </param>
        /// <param name="timeOut">Command timeout in milli-seconds (integer)</param>
        /// <returns>An LEDM XML object of typename(treeName) is returned on success,
        /// otherwise an XmlConnection CxmlException is thrown.</returns>
        public override XmlDataModel GetTreeObject(string treeName, int timeOut)
        {
            //if no discover tree available, get it first.
            if (_discoveryTreeRetrieved == false)
            {
                GetDiscoveryTree();
            }

            XmlDataModel xmlEntity;

            lock (this)
            {
                if (treeName != null)
                {
                    // ex. General:cdmInfo -> cdmInfo
                    String treeSubName = treeName.Substring(treeName.IndexOf(':') + 1);

                    //make sure the object is initialized before setting it
                    Assembly _assembly = Assembly.Load("LEDMXMLObjects");
                    // The type is looked up by simple name in the generated assembly's fixed
                    // namespace. An unknown name gives null, and the ToString on the next line
                    // then throws.
                    Type treeType = _assembly.GetType("Com.HP.HPXML.DD.LEDMObjects." + treeSubName);
                    DebugOutput.WriteLine("LedmXmlObjectManager.GetTreeObject(): treeSubName = " + treeSubName + ", treeType = " + treeType.ToString(), 3);

                    string uri = GetTreeUri(treeType.Name);

                    if (uri != null)
                    {
                        byte[] treeData = GetTreeData(uri, timeOut);
                        if (treeData != null)
                        {
                            try
                            {
                                object[] args = new Object[] { treeData, _discoveryTree };
                                xmlEntity = (XmlDataModel)System.Activator.CreateInstance(treeType, args);
                            }
                            // If there was an exception in the constructor, wrap it in
                            // a simple Exception--this will prevent the class's internals
                            // from being exposed to the caller.
                            catch (Exception ex)
                            {
                                // Reflection wraps constructor failures in
                                // TargetInvocationException, so the inner message is the useful
                                // one. Only the message is kept, and the stack trace and exception
                                // type are lost.
                                if (ex.InnerException != null)
                                    throw new Exception(ex.InnerException.Message);

                                throw new Exception(ex.Message);
                            }
                        }
                        else
                        {
                            // A 401 status yields null instead of an exception, so callers must
                            // check for null when credentials are missing or wrong. Any other
                            // failure throws.
                            if (!CurrentResponseCode.Equals("401"))
                            {
                                throw new System.IO.InvalidDataException(
                                    string.Format("treeData is null: could not retrieve tree XML for {0}", treeType.Name));
                            }
                            else
                            {
                                xmlEntity = null;
                            }

                        }
                    }
                    else
                    {
                        throw new System.IO.InvalidDataException(string.Format("treeUri is null: could not retrieve tree URI for {0}", treeType.Name));
                    }
                }
                else
                {
                    throw new System.InvalidOperationException("treeName parameter is null");
                }
            }

            return xmlEntity;
        }

        /// <summary>
        /// This function returns a dynamically allocated and strongly typed 
        /// class object which represents the interface tree that was passed in.
        /// </summary>
        /// <param name="treeType">type of the interface tree object</param>
        /// <returns>System.Xml.XmlDataModel which can be converted to the
        /// specific object using the "typename" element of the hierarchy.
        /// Throws a CxmlConnection exception on errors.
        /// </returns>
        public XmlDataModel GetInterfaceObject(Type treeType)
        {
            _logger.LogInfo("**** Entering GetInterfaceObject Constructor Without Timeout ****", LogMessageType.Informational);
            XmlDataModel xmlEntity = this.GetInterfaceObject(treeType, -1);
            _logger.LogInfo("---- Exiting GetInterfaceObject Constructor Without Timeout ----", LogMessageType.Informational);

            return xmlEntity;
        }

        /// <summary>
        /// This function returns a dynamically allocated and strongly typed 
        /// class object which represents the interface tree that was passed in.
        /// </summary>
        /// <param name="treeType">type of the interface tree object</param>
        /// <param name="timeOut">Command timeout in milli-seconds(integer)</param>
        /// <returns>System.Xml.XmlDataModel which can be converted to the
        /// specific object using the "typename" element of the hierarchy.
        /// Throws a CxmlConnection exception on errors.
        /// </returns>
        public XmlDataModel GetInterfaceObject(Type treeType, int timeOut)
        {
            _logger.LogInfo("**** Entering GetInterfaceObject Constructor With Timeout ****", LogMessageType.Informational);
            //if no discover tree available, get it first.
            if (_discoveryTreeRetrieved == false)
            {
                _logger.LogInfo("Getting Discovery Tree.", LogMessageType.Verbose);
                GetDiscoveryTree();
            }

            XmlDataModel xmlEntity;

            lock (this)
            {
                if (treeType != null)
                {
                    _logger.LogInfo("Getting Interface URI. Tree Uri: " + treeType.Name, LogMessageType.Verbose);
                    string uri = GetInterfaceUri(treeType.Name);
                    _logger.LogInfo("Tree Uri: " + uri, LogMessageType.Verbose);
                    if (uri != null)
                    {
                        _logger.LogInfo("Calling GetTreeData.", LogMessageType.Verbose);
                        byte[] treeData = GetTreeData(uri, timeOut);

                        if (treeData != null)
                        {
                            // The body is decoded as UTF-8 only for logging; the raw bytes go to
                            // the constructor.
                            string strTreeData = Encoding.UTF8.GetString(treeData);
                            _logger.LogInfo("Tree Data: ", LogMessageType.Verbose);
                            _logger.LogInfo(strTreeData, LogMessageType.Verbose);
                        }

                        if (treeData != null)
                        {
                            try
                            {
                                object[] args = new Object[] { treeData, _discoveryTree };
                                _logger.LogInfo("Calling Activator.CreateInstance", LogMessageType.Verbose);
                                xmlEntity = (XmlDataModel)System.Activator.CreateInstance(treeType, args);
                            }
                            // If there was an exception in the constructor, wrap it in
                            // a simple Exception--this will prevent the class's internals
                            // from being exposed to the caller.
                            catch (Exception ex)
                            {
                                _logger.LogError("Exception in GetInterfaceObject.", LogMessageType.Verbose);

                                if (ex.InnerException != null)
                                {
                                    _logger.LogError("Inner Exception:", LogMessageType.Verbose);
                                    _logger.LogError(ex.InnerException.Message, LogMessageType.Verbose);

                                    throw new Exception(ex.InnerException.Message);
                                }

                                _logger.LogError("Exception:", LogMessageType.Verbose);
                                _logger.LogError(ex.Message, LogMessageType.Verbose);

                                throw new Exception(ex.Message);
                            }
                        }
                        else
                        {
                            // A 401 status yields null instead of an exception; any other
                            // missing-data case throws.
                            if (!CurrentResponseCode.Equals("401"))
                            {
                                _logger.LogError("treeData is null: could not retrieve tree XML for " + treeType.Name, LogMessageType.Verbose);

                                throw new System.IO.InvalidDataException(
                                    string.Format("treeData is null: could not retrieve tree XML for {0}", treeType.Name));
                            }
                            else
                            {
                                _logger.LogInfo("Returning null.", LogMessageType.Verbose);
                                _logger.LogInfo("---- Exiting GetInterfaceObject Constructor With Timeout ----", LogMessageType.Informational);
                                xmlEntity = null;
                            }

                        }
                    }
                    else
                    {
                        _logger.LogError("treeURi is null: could not retrieve tree XML for " + treeType.Name, LogMessageType.Verbose);
                        _logger.LogError("---- Exiting GetInterfaceObject Constructor With Timeout ----", LogMessageType.Informational);
                        throw new System.IO.InvalidDataException(string.Format("treeUri is null: could not retrieve tree URI for {0}", treeType.Name));
                    }
                }
                else
                {
                    _logger.LogError("treeType parameter is null", LogMessageType.Verbose);
                    _logger.LogError("---- Exiting GetInterfaceObject Constructor With Timeout ----", LogMessageType.Informational);
                    throw new System.InvalidOperationException("treeType parameter is null");
                }
            }
            return xmlEntity;
        }

        /// <summary>
        /// This function returns a dynamically allocated and strongly typed 
        /// class object which represents the tree that was passed in.  This 
        /// allows the user to use one function to call all available tree 
        /// objects.
        /// </summary>
        /// <param name="treeName">
        /// An XML Element (tree) name described in the device's discovery tree.
        /// <example>General:cdmInfo
        /// </example>
        /// </param>
        /// <returns>System.Xml.XmlDataModel which can be converted to the
        /// specific object using the "typename" element of the hierarchy.
        /// Throws a CxmlConnection exception on errors.
        /// </returns>
        public override XmlDataModel GetTreeObject(string treeName)
        {
            // A timeout of -1 is passed through to mean the transport's default timeout.
            return GetTreeObject(treeName, -1);
        }

        /// <summary>
        /// This function returns a dynamically allocated and strongly typed 
        /// class object which represents the tree that was passed in.  This 
        /// allows the user to use one function to call all available tree 
        /// objects for interfaces that
        /// are not tree-able (can't resolve to an instance).  That means
        /// this function cannot be called for device XML manifests, such as
        /// device CDM and DeviceLocalizationSupportManifest.
        /// </summary>
        /// <param name="treeType">Tree name as a Type</param>
        /// <param name="timeOut">Command timeout in milli-seconds as an integer. 
        /// If no time is specified the timeout is assumed to be the system.net 
        /// timeout which is approximately 100 seconds(1 minute 40 seconds).</param>
        /// <returns>Strongly typed tree object derived from InternalTreeObject </returns>
        public override XmlDataModel GetTreeObject(Type treeType, int timeOut)
        {
            _logger.LogInfo("**** Entering GetTreeObject With Timeout ****", LogMessageType.Informational);
            //if no discover tree available, get it first.
            if (_discoveryTreeRetrieved == false)
            {
                GetDiscoveryTree();
            }

            XmlDataModel xmlEntity;

            lock (this)
            {
                if (treeType != null)
                {

                    string uri = GetTreeUri(treeType.Name);

                    if (uri != null)
                    {
                        byte[] treeData = GetTreeData(uri, timeOut);
                        if (treeData != null)
                        {
                            try
                            {
                                object[] args = new Object[] { treeData, _discoveryTree };
                                xmlEntity = (XmlDataModel)System.Activator.CreateInstance(treeType, args);
                                _logger.LogInfo("---- Exiting GetTreeObject With Timeout ----", LogMessageType.Informational);
                            }
                            // If there was an exception in the constructor, wrap it in
                            // a simple Exception--this will prevent the class's internals
                            // from being exposed to the caller.
                            catch (Exception ex)
                            {
                                if (ex.InnerException != null)
                                {
                                    _logger.LogError("GetTreeObject InnerException", LogMessageType.Verbose);
                                    _logger.LogError("Exception: " + ex.Message, LogMessageType.Verbose);
                                    _logger.LogError("---- Exiting GetTreeObject With Timeout ----", LogMessageType.Informational);
                                    throw new Exception(ex.InnerException.Message);
                                }
                                _logger.LogError("GetTreeObject Exception", LogMessageType.Verbose);
                                _logger.LogError("Exception: " + ex.Message, LogMessageType.Verbose);
                                _logger.LogInfo("---- Exiting GetTreeObject With Timeout ----", LogMessageType.Informational);
                                throw new Exception(ex.Message);
                            }
                        }
                        else
                        {
                            // A 401 status yields null instead of an exception; any other
                            // missing-data case throws.
                            if (!CurrentResponseCode.Equals("401"))
                            {
                                _logger.LogError("GetTreeObject Exception - Tree Data is null for XML tree " + treeType.Name, LogMessageType.Verbose);
                                _logger.LogError("---- Exiting GetTreeObject With Timeout ----", LogMessageType.Informational);
                                throw new System.IO.InvalidDataException(
                                    string.Format("treeData is null: could not retrieve tree XML for {0}", treeType.Name));
                            }
                            else
                            {
                                _logger.LogError("GetTreeObject With Timeout Current Response Code is 401.", LogMessageType.Verbose);
                                _logger.LogError("---- Exiting GetTreeObject With Timeout ----", LogMessageType.Informational);
                                xmlEntity = null;
                            }
                        }
                    }
                    else
                    {
                        _logger.LogError("GetTreeObject Exception - treeUri is null: could not retrieve tree URI for " + treeType.Name, LogMessageType.Verbose);
                        _logger.LogError("---- Exiting GetTreeObject With Timeout ----", LogMessageType.Informational);
                        throw new System.IO.InvalidDataException(string.Format("treeUri is null: could not retrieve tree URI for {0}", treeType.Name));
                    }
                }
                else
                {
                    _logger.LogError("GetTreeObject Exception - treeType parameter is null.", LogMessageType.Verbose);
                    _logger.LogError("---- Exiting GetTreeObject With Timeout ----", LogMessageType.Informational);
                    throw new System.InvalidOperationException("treeType parameter is null");
                }
            }

            return xmlEntity;
        }

        /// <summary>
        /// This function returns a dynamically allocated and strongly typed 
        /// class object which represents the tree that was passed in.  This 
        /// allows the user to use one function to call all available tree 
        /// objects for interfaces that
        /// are not tree-able (can't resolve to an instance).  That means
        /// this function cannot be called for device XML manifests, such as
        /// device CDM and DeviceLocalizationSupportManifest.
        /// </summary>
        /// <param name="treeType">tree name as a Type</param>
        /// <returns>Strongly typed tree object derived from InternalTreeObject </returns>
        public override XmlDataModel GetTreeObject(Type treeType)
        {
            return GetTreeObject(treeType, -1);
        }

        /// <summary>
        /// This function returns a dynamically allocated and strongly typed 
        /// class object which represents the tree that was passed in.
        /// This function allows the user to pass a known URI (treeUri) as well as the 
        /// type of tree object to return (treeName).
        /// </summary>
        /// <param name="treeUri">relative URI of tree object as a string</param>
        /// <param name="treeName">tree name as a string</param>
        /// <param name="timeOut">Command timeout in milli-seconds as an integer. 
        /// If no time is specified the timeout is assumed to be the system.net 
        /// timeout which is approximately 100 seconds(1 minute 40 seconds).</param>
        /// <returns>Strongly typed tree object derived from InternalTreeObject</returns>
        public XmlDataModel GetTreeObject(string treeUri, string treeName, int timeOut)
        {
            _logger.LogInfo("**** Entering GetTreeObject With TreeName and Timeout ****", LogMessageType.Informational);

            XmlDataModel xmlEntity;

            lock (this)
            {
                if (treeName != null)
                {
                    // ex. General:cdmInfo -> cdmInfo
                    String treeSubName = treeName.Substring(treeName.IndexOf(':') + 1);

                    //make sure the object is initialized before setting it
                    Assembly _assembly = Assembly.Load("LEDMXMLObjects");
                    // The type is resolved as in the other overloads, but no discovery tree is
                    // used, so the constructor below receives null for it.
                    Type treeType = _assembly.GetType("Com.HP.HPXML.DD.LEDMObjects." + treeSubName);
                    DebugOutput.WriteLine("LedmXmlObjectManager.GetTreeObject(): treeSubName = " + treeSubName + ", treeType = "
                        + treeType.ToString(), 3);
                    if (treeUri != null)
                    {
                        byte[] treeData = GetTreeData(treeUri, timeOut);
                        if (treeData != null)
                        {
                            try
                            {
                                // A null discovery tree is passed because this overload works from
                                // a caller-supplied URI without fetching the discovery tree.
                                Object[] args = new Object[] { treeData, null };
                                xmlEntity = (XmlDataModel)System.Activator.CreateInstance(treeType, args);
                                _logger.LogError("---- Exiting GetTreeObject With TreeName and Timeout ----", LogMessageType.Informational);
                            }
                            // If there was an exception in the constructor, wrap it in
                            // a simple Exception--this will prevent the class's internals
                            // from being exposed to the caller.
                            catch (Exception ex)
                            {
                                if (ex.InnerException != null)
                                {
                                    _logger.LogError("GetTreeObject InnerException", LogMessageType.Verbose);
                                    _logger.LogError("Exception: " + ex.Message, LogMessageType.Verbose);
                                    _logger.LogError("---- Exiting GetTreeObject With TreeName and Timeout ----", LogMessageType.Informational);
                                    throw new Exception(ex.InnerException.Message);
                                }

                                _logger.LogError("GetTreeObject Exception", LogMessageType.Verbose);
                                _logger.LogError("Exception: " + ex.Message, LogMessageType.Verbose);
                                _logger.LogError("---- Exiting GetTreeObject With TreeName and Timeout ----", LogMessageType.Informational);
                                throw new Exception(ex.Message);
                            }
                        }
                        else
                        {
                            // A 401 status yields null instead of an exception; any other
                            // missing-data case throws.
                            if (!CurrentResponseCode.Equals("401"))
                            {
                                _logger.LogError("GetTreeObject Exception - Tree Data is null for XML tree " + treeType.Name, LogMessageType.Verbose);
                                _logger.LogError("---- Exiting GetTreeObject With TreeName and Timeout ----", LogMessageType.Informational);
                                throw new System.IO.InvalidDataException(
                                    string.Format("treeData is null: could not retrieve tree XML for {0}", treeType.Name));
                            }
                            else
                            {
                                _logger.LogError("GetTreeObject With Timeout Current Response Code is 401.", LogMessageType.Verbose);
                                _logger.LogError("---- GetTreeObject With TreeName and Timeout ----", LogMessageType.Informational);
                                xmlEntity = null;
                            }
                        }
                    }
                    else
                    {
                        _logger.LogError("treeUri is null: could not retrieve tree URI for " + treeType.Name, LogMessageType.Verbose);
                        _logger.LogError("---- GetTreeObject With TreeName and Timeout ----", LogMessageType.Informational);
                        throw new System.IO.InvalidDataException(string.Format("treeUri is null: could not retrieve tree URI for {0}", treeType.Name));
                    }
                }
                else
                {
                    _logger.LogError("treeName cannot be null", LogMessageType.Verbose);
                    _logger.LogError("---- GetTreeObject With TreeName and Timeout ----", LogMessageType.Informational);
                    throw new System.IO.InvalidDataException("treeName cannot be null");
                }

            }
            return xmlEntity;
        }

        /// <summary>
        /// This function returns a dynamically allocated and strongly typed 
        /// class object which represents the tree that was passed in.
        /// This function allows the user to pass a known URI (treeUri) as well as the 
        /// type of tree object to return (treeName).
        /// </summary>
        /// <param name="treeUri">relative URI of tree object as a string</param>
        /// <param name="treeName">tree name as a string</param>
        /// <returns>Strongly typed tree object derived from InternalTreeObject</returns>
        public XmlDataModel GetTreeObject(string treeUri, string treeName)
        {
            return GetTreeObject(treeUri, treeName, -1);
        }

        #endregion GetTreeObject methods

        #region GetUiElementMapper methods

        /// <summary>
        /// Calling this method will cause a UiElementMapper to be retrieved from the device.  This is intended
        /// to be used by clients that intend to provide their own UI layer.  The UiElementMapper contains
        /// information about a group of XML objects, such as all fully enumerated settings (or all fully enumerated 
        /// status).  
        /// </summary>
        /// <param name="uiElementMapperName">Example "Settings" or "Status"</param>
        /// <returns>A UiElementMapper object containing the properties for the specified UI Element set.</returns>
        public override UiElementMapper GetUiElementMapper(string uiElementMapperName)
        {
            // The final argument false means the mapper is retrieved from the device, not just
            // allocated.
            return base.GetUiElementMapperDataModel(uiElementMapperName, UiElementMapperClassDataModel.Hpxml, false);
        }

        #endregion GetUiElementMapper methods

        #region GetNewSettableLedmObject methods

        /// <summary>
        /// This function returns a dynamically allocated and strongly typed 
        /// class object which represents a new tree that was passed in.  This 
        /// allows the user to use one function to call all available tree 
        /// objects.
        /// </summary>
        /// <param name="treeName">
        /// An XML Element (tree) name described in the device's discovery tree.
        /// <example>General:cdmInfo
        /// </example>
        /// </param>
        /// <returns>An LEDM XML object of typename(treeName) is returned on success,
        /// otherwise an XmlConnection CxmlException is thrown.</returns>
        public override XmlDataModel GetNewSettableLedmObject(string treeName)
        {
            //if no discover tree available, get it first.
            if (_discoveryTreeRetrieved == false)
            {
                GetDiscoveryTree();
            }

            XmlDataModel xmlEntity;

            if (treeName != null)
            {
                // ex. General:cdmInfo -> cdmInfo
                String treeSubName = treeName.Substring(treeName.IndexOf(':') + 1);

                //make sure the object is initialized before setting it
                Assembly _assembly = Assembly.Load("LEDMXMLObjects");
                Type treeType = _assembly.GetType("Com.HP.HPXML.DD.LEDMObjects." + treeSubName);
                DebugOutput.WriteLine("LedmXmlObjectManager.GetTreeObject(): treeSubName = " + treeSubName + ", treeType = " + treeType.ToString(), 3);

                try
                {
                    // Only the discovery tree is passed, so the constructor builds an empty,
                    // settable object with no device data.
                    object[] args = new Object[] { _discoveryTree };
                    xmlEntity = (XmlDataModel)System.Activator.CreateInstance(treeType, args);
                }
                // If there was an exception in the constructor, wrap it in
                // a simple Exception--this will prevent the class's internals
                // from being exposed to the caller.
                catch (Exception ex)
                {
                    if (ex.InnerException != null)
                        throw new Exception(ex.InnerException.Message);

                    throw new Exception(ex.Message);
                }
            }
            else
            {
                throw new System.InvalidOperationException("treeName parameter is null");
            }

            return xmlEntity;
        }

        /// <summary>
        /// This function returns a dynamically allocated and strongly typed 
        /// class object which represents a new tree that was passed in.  This 
        /// allows the user to use one function to call all available tree 
        /// objects.
        /// </summary>
        /// <param name="treeType">type of tree object</param>
        /// <returns>System.Xml.XmlDataModel which can be converted to the
        /// specific object using the "typename" element of the hierarchy.
        /// Throws an CXmlConnection exception on errors.
        /// </returns>
        public override XmlDataModel GetNewSettableLedmObject(Type treeType)
        {
            //if no discover tree available, get it first.
            if (_discoveryTreeRetrieved == false)
            {
                GetDiscoveryTree();
            }

            XmlDataModel xmlEntity;

            if (treeType != null)
            {
                try
                {
                    object[] args = new Object[] { _discoveryTree };
                    xmlEntity = (XmlDataModel)System.Activator.CreateInstance(treeType, args);
                }
                // If there was an exception in the constructor, wrap it in
                // a simple Exception--this will prevent the class's internals
                // from being exposed to the caller.
                catch (Exception ex)
                {
                    if (ex.InnerException != null)
                        throw new Exception(ex.InnerException.Message);

                    throw new Exception(ex.Message);
                }
            }
            else
            {
                throw new System.InvalidOperationException("treeType parameter is null");
            }

            return xmlEntity;
        }

        /// <summary>
        /// This function returns a dynamically allocated and strongly typed 
        /// class object which represents a new tree that was passed in.  This 
        /// allows the user to use one function to call all available tree 
        /// objects.
        /// </summary>
        /// <param name="treeName">
        /// An XML Element (tree) name described in the device's discovery tree.
        /// <example>General:cdmInfo
        /// </example>
        /// </param>
        /// <returns>An LEDM XML object of typename(treeName) is returned on success,
        /// otherwise an XmlConnection CxmlException is thrown.</returns>
        public XmlDataModel GetNewSettableLedmObject(string treeName, bool flag)
        {
            XmlDataModel xmlEntity;

            if (treeName != null)
            {
                // ex. General:cdmInfo -> cdmInfo
                String treeSubName = treeName.Substring(treeName.IndexOf(':') + 1);

                //make sure the object is initialized before setting it
                Assembly _assembly = Assembly.Load("LEDMXMLObjects");
                Type treeType = _assembly.GetType("Com.HP.HPXML.DD.LEDMObjects." + treeSubName);

                try
                {
                    // A single null argument picks the constructor that takes only a discovery
                    // tree, so the object is built without fetching the tree.
                    object[] args = new Object[] { null };
                    xmlEntity = (XmlDataModel)System.Activator.CreateInstance(treeType, args);
                }
                // If there was an exception in the constructor, wrap it in
                // a simple Exception--this will prevent the class's internals
                // from being exposed to the caller.
                catch (Exception ex)
                {
                    if (ex.InnerException != null)
                        throw new Exception(ex.InnerException.Message);

                    throw new Exception(ex.Message);
                }
            }
            else
            {
                throw new System.InvalidOperationException("treeName parameter is null");
            }

            return xmlEntity;
        }

        /// <summary>
        /// This function returns a dynamically allocated and strongly typed 
        /// class object which represents the tree that was passed in.  This 
        /// allows the user to use one function to call all available tree 
        /// objects.
        /// </summary>
        /// <param name="treeType">type of tree object</param>
        /// <returns>System.Xml.XmlDataModel which can be converted to the
        /// specific object using the "typename" element of the hierarchy.
        /// Throws an CXmlConnection exception on errors.
        /// </returns>
        public XmlDataModel GetNewSettableLedmObject(Type treeType, bool flag)
        {
            XmlDataModel xmlEntity;

            if (treeType != null)
            {
                try
                {
                    // A single null argument picks the constructor that takes only a discovery
                    // tree, so the object is built without fetching the tree.
                    object[] args = new Object[] { null };
                    xmlEntity = (XmlDataModel)System.Activator.CreateInstance(treeType, args);
                }
                // If there was an exception in the constructor, wrap it in
                // a simple Exception--this will prevent the class's internals
                // from being exposed to the caller.
                catch (Exception ex)
                {
                    if (ex.InnerException != null)
                        throw new Exception(ex.InnerException.Message);

                    throw new Exception(ex.Message);
                }
            }
            else
            {
                throw new System.InvalidOperationException("treeName parameter is null");
            }

            return xmlEntity;
        }

        #endregion GetNewSettableLedmObject methods

        #region GetNewSettableUiElementMapper methods

        /// <summary>
        /// Calling this method will cause a UiElementMapper to be allocated without
        /// actually retrieving one from the device.  This is intended
        /// to be used by clients that intend to provide their own UI layer.  The UiElementMapper contains
        /// information about a group of XML objects, such as all fully enumerated settings (or all fully enumerated 
        /// status).
        /// </summary>
        /// <param name="uiElementMapperName">Example "Settings" or "Status"</param>
        /// <returns>A UiElementMapper object containing the properties for the specified UI Element set.</returns>
        public override UiElementMapper GetNewSettableUiElementMapper(string uiElementMapperName)
        {
            // The final argument true allocates an empty mapper without contacting the device.
            return base.GetUiElementMapperDataModel(uiElementMapperName, UiElementMapperClassDataModel.Hpxml, true);
        }

        #endregion GetNewSettableUiElementMapper methods

        #region SetLedmObject methods

        /// <summary>
        /// This function sets an LEDM object on the server if the object's
        /// corresponding write method is supported (treeName is settable).
        /// This function allows the user to use one function to call all available 
        /// settable tree objects.
        /// </summary>
        /// <param name="treeName">
        /// An XML Element (tree) name described in the device's discovery tree.
        /// <example>"ProductConfigDyn:productConfigDyn"</example>
        /// </param>
        /// <param name="body">
        /// XML body in string format that represents the object to send to the
        /// device via HTTP PUT.
        /// </param> 
        /// <param name="timeOut">Command timeout in milli-seconds as an integer. 
        /// If no time is specified the timeout is assumed to be the system.net 
        /// timeout which is approximately 100 seconds(1 minute 40 seconds).</param>
        /// <returns>A byte array with the response data on success,
        /// otherwise an CxmlConnection exception is thrown.</returns>
        public override byte[] SetLedmObject(string treeName, string body, SetType setMethod, int timeOut)
        {
            //if no discover tree available, get it first.
            if (_discoveryTreeRetrieved == false)
            {
                GetDiscoveryTree();
            }

            byte[] rspData;

            lock (this)
            {
                if (treeName != null)
                {
                    // ex. General:cdmInfo -> cdmInfo
                    String treeSubName = treeName.Substring(treeName.IndexOf(':') + 1);

                    // Load the generated assembly
                    Assembly _assembly = Assembly.Load("LEDMXMLObjects");

                    Type treeType = _assembly.GetType("Com.HP.HPXML.DD.LEDMObjects." + treeSubName);
                    //if tree exists in DiscoverTrees, go ahead and returned an object of that tree type
                    if (_discoveryTree.DoesTreeExist(treeType))
                    {
                        try
                        { 
                            object[] args = new Object[] { body, _discoveryTree };
                            // The body string is parsed by the type's constructor. The result is
                            // then sent through the object overload, which looks up its URI in the
                            // discovery tree again.
                            rspData = SetLedmObject((XmlDataModel)(LowEndDataModel)System.Activator.CreateInstance(treeType, args), setMethod);
                        }
                        // If there was an exception in the constructor, wrap it in
                        // a simple Exception--this will prevent the class's internals
                        // from being exposed to the caller.
                        catch (Exception ex)
                        {
                            if (ex.InnerException != null)
                                throw new Exception(ex.InnerException.Message);

                            throw new Exception(ex.Message);
                        }
                    }
                    else  
                    {
                        throw new System.IO.InvalidDataException(string.Format("tree, {0}, not found in DiscoverTrees", treeName));
                    }
                }
                else
                {
                    throw new System.InvalidOperationException("treeName parameter is null");
                }
            }

            return rspData;
        }

        /// <summary>
        /// This function sets an LEDM object on the server if the object's
        /// corresponding write method is supported (treeName is settable).
        /// This function allows the user to use one function to call all available 
        /// settable tree objects.
        /// </summary>
        /// <param name="treeName">
        /// An XML Element (tree) name described in the device's discovery tree.
        /// <example>ProductConfigDyn:productConfigDyn</example>
        /// </param>
        /// <param name="body">
        /// XML body in string format that represents the object to send to the
        /// device via HTTP PUT.
        /// </param>
        /// <returns>A byte array with the response data on success,
        /// otherwise an CXmlConnection exception is thrown.</returns>
        public override byte[] SetLedmObject(string treeName, string body, SetType setMethod)
        {
            return SetLedmObject(treeName, body, setMethod, -1);
        }

        /// <summary>
        /// This function sets an LEDM object on the server if the object's
        /// corresponding write method is supported (ledmObj is settable).
        /// This function allows the user to use one function to call all available 
        /// settable tree objects.
        /// </summary>
        /// <param name="ledmObj">
        /// Strongly typed LEDM tree object derived from InternalTreeObject.
        /// </param>
        /// <param name="timeOut">Command timeout in milli-seconds as an integer. 
        /// If no time is specified the timeout is assumed to be the system.net 
        /// timeout which is approximately 100 seconds(1 minute 40 seconds).</param>
        /// <returns>A byte array with the response data on success,
        /// otherwise an XmlConnection exception is thrown.</returns>
        public override byte[] SetLedmObject(XmlDataModel ledmObj, SetType setMethod, int timeOut)
        {
            //if no discover tree available, get it first.
            if (_discoveryTreeRetrieved == false)
            {
                GetDiscoveryTree();
            }

            byte[] rspData;

            lock (this)
            {
                if (ledmObj != null)
                {
                    //if tree exists in the DiscoveryTree then send the PUT request, otherwise there was a mistake in using this function.
                    if (_discoveryTree.DoesTreeExist(ledmObj.GetType()))
                    {
                        string uri = GetTreeUri(ledmObj.GetType().Name);

                        // The body is the object's own XML, so any field changes the caller made
                        // before this call are what the device receives.
                        string body = ledmObj.ExtractXmlData();

                        rspData = SetData(uri, body, setMethod);
                    }
                    else
                        throw new System.IO.InvalidDataException(string.Format("tree, {0}, not found in DiscoverTrees", ledmObj.GetType().Name));
                }
                else
                {
                    throw new System.MissingFieldException("ledmObj cannot be null");
                }
            }

            return rspData;
        }

        /// <summary>
        /// This function sets an LEDM object on the server if the object's
        /// corresponding write method is supported (ledmObj is settable).
        /// This function allows the user to use one function to call all available 
        /// settable tree objects.
        /// </summary>
        /// <param name="ledmObj">
        /// Strongly typed LEDM tree object derived from InternalTreeObject.
        /// </param>
        /// <returns>A byte array with the response data on success,
        /// otherwise an XmlConnection exception is thrown.</returns>
        public override byte[] SetLedmObject(XmlDataModel ledmObj, SetType setMethod)
        {
            return SetLedmObject(ledmObj, setMethod, -1);
        }

        /// <summary>
        /// This function sets an LEDM object on the server if the object's
        /// corresponding write method is supported.  This function allows
        /// the user to pass a known URI (treeUri) as well as the object
        /// to write (ledmObj).  This is useful if the client does not want to pull
        /// the Discovery Tree from GetDiscoveryTree(), such as a remote clients that
        /// save trees in web services.
        /// </summary>
        /// <param name="treeUri">relative URI of tree object as a string</param>
        /// <param name="ledmObj">
        /// Strongly typed LEDM tree object derived from InternalTreeObject.
        /// </param>
        /// <param name="timeOut">Command timeout in milli-seconds as an integer. 
        /// If no time is specified the timeout is assumed to be the system.net 
        /// timeout which is approximately 100 seconds(1 minute 40 seconds).</param>
        /// <returns>A byte array with the response data on success,
        /// otherwise an XmlConnection exception is thrown.</returns>
        public byte[] SetLedmObject(string treeUri, XmlDataModel ledmObj, SetType setMethod, int timeOut)
        {
            string body = null;

            // A null object sends a null body, which is how DELETE requests are made through this
            // overload.
            if (ledmObj != null)
            {
                body = ledmObj.ExtractXmlData();
            }

            byte[] rspData;
            lock (this)
            {
                rspData = SetData(treeUri, body, setMethod);
            }

            return rspData;
        }

        /// <summary>
        /// This function sets an LEDM object on the server if the object's
        /// corresponding write method is supported.  This function allows
        /// the user to pass a known URI (treeUri) as well as the object
        /// to write (ledmObj).  This is useful if the client does not want to pull
        /// the Discovery Tree from GetDiscoveryTree(), such as a remote clients that
        /// save trees in web services.
        /// </summary>
        /// <param name="treeUri">relative URI of tree object as a string</param>
        /// <param name="ledmObj">
        /// Strongly typed LEDM tree object derived from InternalTreeObject.
        /// </param>
        /// <returns>A byte array with the response data on success,
        /// otherwise an XmlConnection exception is thrown.</returns>
        public byte[] SetLedmObject(string treeUri, XmlDataModel ledmObj, SetType setMethod)
        {
            return SetLedmObject(treeUri, ledmObj, setMethod, -1);

        }

        /// <summary>
        /// This function sets an LEDM object on the server if the object's
        /// corresponding write method is supported.  This function allows
        /// the user to pass a known URI (treeUri) as well as the object
        /// to write, the object's name (treeName)  This is useful if the
        /// client does not want to pull the Discovery Tree from GetDiscoveryTree(),
        /// such as a remote clients that save trees in web services.  
        /// </summary>
        /// <param name="treeName"> Tree name as a string.</param>
        /// <param name="treeUri">relative URI of tree object as a string</param>
        /// <param name="body">
        /// XML body in string format that represents the object to send to the
        /// device via HTTP PUT.
        /// </param> 
        /// <param name="timeOut">Command timeout in milli-seconds as an integer. 
        /// If no time is specified the timeout is assumed to be the system.net 
        /// timeout which is approximately 100 seconds(1 minute 40 seconds).</param>
        /// <returns>A byte array with the response data on success,
        /// otherwise an XmlConnection exception is thrown.</returns>
        public byte[] SetLedmObject(string treeUri, string treeName, string body, SetType setMethod, int timeOut)
        {
            // The treeName parameter is not used here; only the URI, body and method reach the
            // device.
            return SetData(treeUri, body, setMethod, timeOut);
        }

        /// <summary>
        /// This function sets an LEDM object on the server if the object's
        /// corresponding write method is supported.  This function allows
        /// the user to pass a known URI (treeUri) as well as the object
        /// to write, the object's name (treeName)  This is useful if the
        /// client does not want to pull the Discovery Tree from GetDiscoveryTree(),
        /// such as a remote clients that save trees in web services.  
        /// </summary>
        /// <param name="treeName"> Tree name as a string.</param>
        /// <param name="treeUri">relative URI of tree object as a string</param>
        /// <param name="body">
        /// XML body in string format that represents the object to send to the
        /// device via HTTP PUT.
        /// </param>
        /// <returns>A byte array with the response data on success,
        /// otherwise an XmlConnection exception is thrown.</returns>
        public byte[] SetLedmObject(string treeUri, string treeName, string body, SetType setMethod)
        {
            return SetData(treeUri, body, setMethod);
        }

        /// <summary>
        ///  This method deletes a sub resource in an LEDM collection.
        /// </summary>
        /// <param name="url">
        /// The URL of the element in the collection to delete.
        /// </param>
        /// <param name="timeout">Command timeout in milli-seconds as an integer. 
        /// If no time is specified the timeout is assumed to be the system.net 
        /// timeout which is approximately 100 seconds(1 minute 40 seconds).</param>
        /// <exception cref="XmlConnectionException">
        /// Thrown if a network error occurs, or if the device returns
        /// an HTTP error.
        /// </exception>
        public void DeleteRequest(string url, int timeout)
        {
            SetData(url, null, SetType.Delete, timeout);
        }

        /// <summary>
        ///  This method deletes a sub resource in an LEDM collection.
        /// </summary>
        /// <param name="url">
        /// The URL of the element in the collection to delete.
        /// </param>
        /// <exception cref="XmlConnectionException">
        /// Thrown if a network error occurs, or if the device returns
        /// an HTTP error.
        /// </exception>
        public override void DeleteRequest(string url)
        {
            DeleteRequest(url, -1);
        }
        #endregion SetLedmObject methods

        #region GetMultipleTreeObjects methods

        /// <summary>
        /// Performs a GET on multiple trees as indicated in treeNames. Upon process completion
        /// the treeResponses will contain a response code for each treeName in treeNames list
        /// and the treeObjects will contain the object returned in the response data of the treeName
        /// request.
        /// 
        /// On 200 tree responses the corresponding treeObject will be created and added to the treeObjects
        /// hashtable, and thrown away on non-200 responses.
        /// 
        /// Individual tree request errors are NOT thrown for should not abort other tree GETs.
        ///  
        /// CurrentResponseCode can be used to retrieve the response code for a specific tree request.
        /// </summary>
        /// <param name="treeNames">A string ArrayList of tree names to GET, example: Security:perms</param>
        /// <param name="treeObjects">The LEDM xmlEntity objects containing the response data.
        /// Hashtable key = tree object name.  Hashtable value = tree object</param>
        /// <param name="treeResponses">Response codes collection, 
        /// Hashtable key = tree object name.  Hashtable value = response code (TTP code)</param>
        /// <param name="timeOut">Command timeout in milli-seconds as an integer. 
        /// If no time is specified the timeout is assumed to be the system.net 
        /// timeout which is approximately 100 seconds(1 minute 40 seconds).</param>
        /// <exception cref="XmlConnection"></exception>
        /// <returns>True if return value is non-null indicating SOME tree requests were successful</returns>
        public override bool GetMultipleTreeObjects(ArrayList treeNames, out Hashtable treeObjects, out Hashtable treeResponses, int timeOut)
        {
            if (_discoveryTreeRetrieved == false)
            {
                GetDiscoveryTree();
            }

            lock (this)
            {
                treeResponses = null;

                if (treeNames != null && treeNames.Count > 0)
                {
                    //tree request hashtable
                    Hashtable treeReq = new Hashtable(treeNames.Count);

                    //tree build hashtable
                    treeObjects = new Hashtable(treeNames.Count);

                    foreach (string tree in treeNames)
                    {
                        // ex. General:cdmInfo -> cdmInfo
                        String treeSubName = tree.Substring(tree.IndexOf(':') + 1);

                        //make sure the object is initialized before setting it
                        Assembly _assembly = Assembly.Load("LEDMXMLObjects");
                        Type treeType = _assembly.GetType("Com.HP.HPXML.DD.LEDMObjects." + treeSubName);

                        // A name with no matching generated type is skipped silently, so it
                        // appears in neither output table.
                        if (treeType != null)
                        {

                            if (_discoveryTree.DoesTreeExist(treeType))
                            {

                                //create the list for GETs (strongly typed GETs)
                                treeReq[tree] = new DeviceRequest(GetTreeUri(treeType.Name), null, Password, timeOut);
                            }
                            else //non-tree-able tree, GET with unknown URL
                            {
                                // A one-byte buffer stands in for response data so the constructor
                                // can run for a tree that has no URI in the discovery tree; no
                                // request is sent for it.
                                byte[] treeData = new byte[1];

                                object[] args = new Object[] { treeData, _discoveryTree };
                                LowEndDataModel treeObj = (LowEndDataModel)System.Activator.CreateInstance(treeType, args);

                                //make sure tree construction did not fail
                                if (treeObj != null)
                                {
                                    treeObjects[tree] = treeObj;
                                }
                                else
                                {
                                    throw new System.InvalidOperationException(string.Format("treeObj is null: could not instantiate object for {0}", tree));
                                }
                            }
                        }
                    }

                    //perform tree queries for tree-able trees
                    Hashtable resp = GetMultipleTrees(treeReq, timeOut);

                    //now convert the tree responses into their tree object counterparts
                    if (resp != null)
                    {
                        //create the response hashtable
                        treeResponses = new Hashtable(resp.Count);

                        foreach (string tree in resp.Keys)
                        {
                            byte[] treeData = resp[tree] as byte[];

                            //tree response is a byte array -> 200 OK Response
                            if (treeData != null)
                            {
                                try
                                {
                                    // ex. General:cdmInfo -> cdmInfo
                                    String treeSubName = tree.Substring(tree.IndexOf(':') + 1);

                                    //make sure the object is initialized before setting it
                                    Assembly _assembly = Assembly.Load("LEDMXMLObjects");
                                    Type treeType = _assembly.GetType("Com.HP.HPXML.DD.LEDMObjects." + treeSubName);
                                    DebugOutput.WriteLine("  LedmXmlObjectManager.GetMultipleTreeObjects(): treeSubName = " + treeSubName
                                        + ", treeType = " + treeType.ToString(), 3);

                                    object[] args = new Object[] { treeData, _discoveryTree };

                                    DebugOutput.WriteLine("  LedmXmlObjectManager.GetMultipleTreeObjects(): XML treeData:", 5);
                                    DebugOutput.WriteByteArray(treeData, 5);
                                    DebugOutput.WriteLine("\r\n", 5);

                                    LowEndDataModel treeObj = (LowEndDataModel)System.Activator.CreateInstance(treeType, args);
                                    DebugOutput.WriteLine("  LedmXmlObjectManager.GetMultipleTreeObjects(): treeObject:", 4);
                                    DebugOutput.WriteLine(treeObj.ToString(), 4);

                                    //make sure tree construction did not fail
                                    if (treeObj != null)
                                    {
                                        treeObjects[tree] = treeObj;

                                        treeResponses[tree] = 200;
                                    }
                                    else
                                    {
                                        throw new System.InvalidOperationException(string.Format("treeObj is null: could not instantiate object for {0}", tree));
                                    }
                                }
                                // If there was an exception in the constructor, wrap it in
                                // a simple Exception--this will prevent the class's internals
                                // from being exposed to the caller.
                                catch (Exception ex)
                                {
                                    if (ex.InnerException != null)
                                        throw new Exception(ex.InnerException.Message);

                                    throw new Exception(ex.Message);
                                }
                            }
                            else  //non-tree-able tree or INADEQUATE PERMISSIONS
                            {
                                // A non-byte-array entry holds the HTTP status as a boxed int.
                                // When several trees fail, CurrentResponseCode keeps only the last
                                // one visited, and hashtable order is not request order.
                                _currentResponseCode = ((int)resp[tree]).ToString();

                                treeResponses[tree] = (int)resp[tree];

                                treeObjects[tree] = null;
                            }
                        }
                    }

                    // This returns true whenever the names list is non-empty, even if every tree
                    // failed; callers must read treeResponses. If GetMultipleTrees returns null,
                    // treeResponses stays null.
                    return true;
                }
                else
                {
                    throw new System.InvalidOperationException("treeNames parameter is either null or empty");
                }
            }
        }

        /// <summary>
        /// Performs a GET on multiple trees as indicated in treeNames. Upon process completion
        /// the treeObjects and the treeResponses will be returned for each GET performed.
        /// 
        /// Individual tree request errors are NOT thrown for should not abort other tree GETs.
        ///  
        /// CurrentResponseCode can be used to retrieve the response code for a specific tree request.
        /// </summary>
        /// <param name="treeNames">A string ArrayList of tree names to GET, example: Sercurity:perms</param>
        /// <param name="treeObjects">The LEDM xmlEntity objects containing the response data.
        /// Hashtable key = tree object name.  Hashtable value = tree object</param>
        /// <param name="treeResponses">Response codes collection, 
        /// Hashtable key = tree object name.  Hashtable value = response code (TTP code)</param>
        /// <exception cref="XmlConnection"></exception>
        /// <returns>True if return value is non-null indicating SOME tree requests were successful</returns>
        public override bool GetMultipleTreeObjects(ArrayList treeNames, out Hashtable treeObjects, out Hashtable treeResponses)
        {
            return GetMultipleTreeObjects(treeNames, out treeObjects, out treeResponses, -1);
        }

        /// <summary>
        /// Performs a GET on multiple trees as indicated in treeNames. Upon process completion
        /// the treeObjects will contain the object returned in the response data of the treeName
        /// request.
        /// 
        /// On 200 tree responses the corresponding treeObject will be created and added to the treeObjects
        /// hashtable, and thrown away on non-200 responses.
        /// 
        /// Individual tree request errors are NOT thrown for should not abort other tree GETs.
        ///  
        /// CurrentResponseCode can be used to retrieve the response code for a specific tree request.
        /// </summary>
        /// <param name="treeNames">A string ArrayList of tree names to GET, example: Security:perms</param>
        /// <param name="timeOut">Command timeout in milli-seconds as an integer. 
        /// If no time is specified the timeout is assumed to be the system.net 
        /// timeout which is approximately 100 seconds(1 minute 40 seconds).</param>
        /// <exception cref="XmlConnection"></exception>
        /// <returns>The LEDM xmlEntity objects containing the response data.
        /// Hashtable key = tree object name.  Hashtable value = tree object</returns>
        public override Hashtable GetMultipleTreeObjects(ArrayList treeNames, int timeOut)
        {
            if (_discoveryTreeRetrieved == false)
            {
                GetDiscoveryTree();
            }

            lock (this)
            {
                if (treeNames != null && treeNames.Count > 0)
                {
                    //tree request hashtable
                    Hashtable treeReq = new Hashtable(treeNames.Count);

                    //tree build hashtable
                    Hashtable treeObjects = new Hashtable(treeNames.Count);

                    foreach (string tree in treeNames)
                    {
                        // ex. General:cdmInfo -> cdmInfo
                        String treeSubName = tree.Substring(tree.IndexOf(':') + 1);

                        //make sure the object is initialized before setting it
                        Assembly _assembly = Assembly.Load("LEDMXMLObjects");
                        Type treeType = _assembly.GetType("Com.HP.HPXML.DD.LEDMObjects." + treeSubName);

                        if (treeType != null)
                        {
                            // do the tree create here, it won't be sent to the device (returned in the 
                            //results hashtable
                            if (_discoveryTree.DoesTreeExist(treeType))
                            {
                                //create the list for GETs (strongly typed GETs)
                                treeReq[tree] = new DeviceRequest(GetTreeUri(treeType.Name), null, Password, timeOut);
                            }
                            else  //non-tree-able tree, GET with unknown URL
                            {
                                // A one-byte buffer stands in for response data so the constructor
                                // can run for a tree that has no URI in the discovery tree; no
                                // request is sent for it.
                                byte[] treeData = new byte[1];

                                object[] args = new Object[] { treeData, _discoveryTree };
                                LowEndDataModel treeObj = (LowEndDataModel)System.Activator.CreateInstance(treeType, args);

                                //make sure tree construction did not fail
                                if (treeObj != null)
                                {
                                    treeObjects[tree] = treeObj;
                                }
                                else
                                {
                                    throw new System.InvalidOperationException(string.Format("treeObj is null: could not instantiate object for {0}", tree));
                                }
                            }
                        }
                    }

                    //perform tree queries for only "tree-able" trees
                    Hashtable resp = GetMultipleTrees(treeReq, timeOut);

                    //now convert the tree responses into their tree object counterparts
                    if (resp != null)
                    {
                        foreach (string tree in resp.Keys)
                        {
                            byte[] treeData = resp[tree] as byte[];

                            //tree response is a byte array -> 200 OK Response
                            if (treeData != null)
                            {
                                try
                                {
                                    //create the object and save it off
                                    // ex. General:cdmInfo -> cdmInfo
                                    String treeSubName = tree.Substring(tree.IndexOf(':') + 1);

                                    //make sure the object is initialized before setting it
                                    Assembly _assembly = Assembly.Load("LEDMXMLObjects");
                                    Type treeType = _assembly.GetType("Com.HP.HPXML.DD.LEDMObjects." + treeSubName);
                                    DebugOutput.WriteLine("  LedmXmlObjectManager.GetMultipleTreeObjects(): treeSubName = " + treeSubName
                                        + ", treeType = " + treeType.ToString(), 3);

                                    object[] args = new Object[] { treeData, _discoveryTree };

                                    DebugOutput.WriteLine("  LedmXmlObjectManager.GetMultipleTreeObjects(): XML treeData:", 5);
                                    DebugOutput.WriteByteArray(treeData, 5);
                                    DebugOutput.WriteLine("\r\n", 5);

                                    LowEndDataModel treeObj = (LowEndDataModel)System.Activator.CreateInstance(treeType, args);
                                    DebugOutput.WriteLine("  LedmXmlObjectManager.GetMultipleTreeObjects(): treeObject:", 4);

                                    //make sure tree construction did not fail
                                    if (treeObj != null)
                                    {
                                        treeObjects[tree] = treeObj;
                                    }
                                    else
                                    {
                                        throw new System.InvalidOperationException(string.Format("treeObj is null: could not instantiate object for {0}", tree));
                                    }
                                }
                                // If there was an exception in the constructor, wrap it in
                                // a simple Exception--this will prevent the class's internals
                                // from being exposed to the caller.
                                catch (Exception ex)
                                {
                                    if (ex.InnerException != null)
                                        throw new Exception(ex.InnerException.Message);

                                    throw new Exception(ex.Message);
                                }
                            }
                            else //not a byte array, therefore was a non 200 response
                            {
                                // A non-byte-array entry holds the HTTP status as a boxed int.
                                // When several trees fail, CurrentResponseCode keeps only the last
                                // one visited, and hashtable order is not request order.
                                _currentResponseCode = ((int)resp[tree]).ToString();

                                treeObjects[tree] = null;
                            }
                        }
                    }
                    return treeObjects;
                }
                else
                {
                    throw new System.InvalidOperationException("treeNames parameter is either null or empty");
                }
            }
        }

        /// <summary>
        /// Performs a GET on multiple trees as indicated in treeNames. Upon process completion
        /// the treeObjects will contain the object returned in the response data of the treeName
        /// request.
        /// 
        /// Individual tree request errors are NOT thrown for should not abort other tree GETs.
        ///  
        /// CurrentResponseCode can be used to retrieve the response code for a specific tree request.
        /// </summary>
        /// <param name="treeNames">A string ArrayList of tree names to GET, example: Sercurity:perms</param>
        /// <exception cref="XmlConnection"></exception>
        /// <returns>The LEDM xmlEntity objects containing the response data.
        /// Hashtable key = tree object name.  Hashtable value = tree object</returns>
        public override Hashtable GetMultipleTreeObjects(ArrayList treeNames)
        {
            return GetMultipleTreeObjects(treeNames, -1);
        }

        #endregion GetMultipleTreeObjects methods

        #region GetDiscoveryTreeObject method

        /// <summary>
        /// This method returns a reference to the Discovery Tree object
        /// that was retrieved during the GetDiscoveryTree method.
        /// This function may return a reference to null.
        /// </summary>
        /// <returns></returns>
        public hpLedmDiscoveryTree GetDiscoveryTreeObject()
        {
            // This returns null until a fetch has succeeded. It never triggers a fetch itself.
            if (_discoveryTreeRetrieved)
                return _discoveryTree;
            else
                return null;
        }

        #endregion GetDiscoveryTreeObject method

        #region Comm Handling/Wrapup

        #region CleanUp method

        /// <summary>
        /// Clean up function.
        /// </summary>
        public override void CleanUp()
        {
            // The flag is cleared before the tree reference is dropped, so the next call fetches
            // the discovery tree again.
            _discoveryTreeRetrieved = false;
            _discoveryTree = null;
        }

        #endregion CleanUp method

        #endregion Comm Handling/Wrapup
        #endregion Public Methods
    }
}

/*
 * Talks to a printer's XML data trees, either through a service communicator that sends HTTP GET,
 * PUT, POST and DELETE requests addressed by device GUID, or from files on disk, and leaves
 * parsing trees and building mappers to subclasses through the abstract members. Reads go through
 * GetTreeData and GetMultipleTrees, and writes go through SetData and SendRequest. Each of these
 * records the last request, response text and response code in shared fields exposed as
 * CurrentRequest, CurrentResponse and CurrentResponseCode. A connection failure seen by any of
 * them, or a disconnect event from the device list, clears the connected flag and raises
 * DeviceDisconnected. After that, these reads and writes return null without sending anything
 * until a connect event sets the flag again. Helpers serialize and deserialize tree objects with
 * XmlSerializer and create UiElementMapper instances by reflection.
 */
using System;
using System.Collections;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using HPServiceCommunicator;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Xml.Schema;
using Com.HP.HPXML.Mapper;
using Com.HP.App.HPTools.LogTools;
using Com.HP.App.Device.HPHTTPProxy.HPStreams;

namespace Com.HP.HPXML {
    public abstract class XmlObjectManager : IDeviceObject {

        #region Variables
        /// <summary>
        /// Set by each constructor. When it is File, CurrentRequest reports fixed text instead of a
        /// URL.
        /// </summary>
        protected ConnectionType _connType;
        /// <summary>
        /// Holds the response code of the last failed request as a decimal string. It is reset to
        /// null on success and set to "904" whenever the device is known to be disconnected. It
        /// starts as an empty string, so both null and empty can mean no error.
        /// </summary>
        protected string _currentResponseCode = string.Empty;
        protected string _currentResponseCodeMessage = string.Empty;
        protected string _connectionInfo;
        protected string _port;
        protected bool _exclusiveAccess;
        protected string _key;
        protected ulong _duration;
        protected string _password;
        /// <summary>
        /// When set by the file constructor, this always ends with a backslash, and GetTreeFromFile
        /// appends file names directly to it.
        /// </summary>
        protected string _fileLocation;
        /// <summary>
        /// True only after the ClientDevice constructor. While false, every Http helper except
        /// HttpMultipleGetRequests short-circuits before touching _hsc, which is never assigned by
        /// the other constructors.
        /// </summary>
        private bool _usingServiceCommunicator;
        private IBeldaFenService _hsc;
        private ClientDevice _device;
        /// <summary>
        /// Passed with every service call to say which device the request is for.
        /// DeviceConnectionState compares incoming GUIDs against _device.DevGuid instead.
        /// </summary>
        private string _devGuid;
        private string _pollingUrl;
        /// <summary>
        /// Gates GetTreeData, SetData and GetMultipleTrees. It is cleared on any connection-failure
        /// response and flipped by DeviceConnectionState events.
        /// </summary>
        private bool _deviceConnected;
        private string _currentRequest;
        private string _currentResponse;
        /// <summary>
        /// Assigned only by SetData, and only when the response code is OK, Created or Accepted.
        /// </summary>
        private string _locationHeader;
        protected HPLogger _logger;
        protected object _lockObject;

        /// <summary>
        /// The ClientDevice constructor picks File, Network or Direct from the device. The file
        /// constructor always picks File. USB is only set when a caller passes it in.
        /// </summary>
        public enum ConnectionType : int {
            Direct,
            Network,
            File,
            USB
        }

        /// <summary>
        /// Only three distinct values exist, and every alias equals New (0), Change (1) or Remove
        /// (2). So SendRequest sends PASSWORD or SetFullObject as a PUT exactly like Change, and
        /// RELIABLE_HTTP11 as a POST like New.
        /// </summary>
        public enum SetType : int {
            New,//post
            Change,//put
            Remove,//delete
            Post = New, Put = Change, Delete = Remove, RELIABLE_HTTP11 = New, PASSWORD = Change, SET_ONLY_THIS = Change,
            SET_RATIO_UPDATES = Change, ExcludeUnchangedSettings = Change, SetFullObject = Change, SET_RESTORE_WITH_USER_DATA = Change
        }

        #endregion

        #region Abstract methods

        public abstract string DevicePort { set;}
        public abstract string DeviceAddress { set;}
        public abstract ConnectionType DeviceConnectionType { get; set;}
        public abstract string TestFileLocation { set;}
        public abstract XmlDataModel GetTreeObject(string treeName, int timeOut);
        public abstract XmlDataModel GetTreeObject(string treeName);
        public abstract XmlDataModel GetTreeObject(Type treeType, int timeOut);
        public abstract XmlDataModel GetTreeObject(Type treeType);
        public abstract XmlDataModel GetNewSettableLedmObject(string treeName);
        public abstract XmlDataModel GetNewSettableLedmObject(Type treeType);
        public abstract UiElementMapper GetUiElementMapper(string uiElementMapperName);
        public abstract UiElementMapper GetNewSettableUiElementMapper(string uiElementMapperName);
        public abstract byte[] SetLedmObject(string treeName, string body, SetType setMethod, int timeOut);
        public abstract byte[] SetLedmObject(string treeName, string body, SetType setMethod);
        public abstract byte[] SetLedmObject(XmlDataModel ledmObj,SetType setMethod,int timeOut);
        public abstract byte[] SetLedmObject(XmlDataModel ledmObj, SetType setMethod);
        public abstract void DeleteRequest(string url);
        public abstract bool GetMultipleTreeObjects(ArrayList treeNames, out Hashtable treeObjects, out Hashtable treeResponses, int timeOut);
        public abstract bool GetMultipleTreeObjects(ArrayList treeNames, out Hashtable treeObjects, out Hashtable treeResponses);
        public abstract Hashtable GetMultipleTreeObjects(ArrayList treeNames, int timeOut);
        public abstract Hashtable GetMultipleTreeObjects(ArrayList treeNames);
        public abstract void CleanUp();
        #endregion

        #region Properties

        public ClientDevice Device {
            get { return _device; }
        }

        public bool IsDeviceConnected {
            get { return _deviceConnected; }
        }

        /// <summary>
        /// In file mode, no HTTP request is ever recorded, so a fixed description is returned in
        /// place of the URL.
        /// </summary>
        public string CurrentRequest {
            get {
                if (_connType == ConnectionType.File) {
                    return "Reading from file";
                } else {
                    return _currentRequest;
                }
            }
        }

        public virtual string CurrentResponse {
            get { return _currentResponse; }
        }

        public string CurrentResponseCode {
            get { return _currentResponseCode; }
        }

        public string CurrentResponseCodeMessage {
            get { return _currentResponseCodeMessage; }
        }

        public HPLogger CurrentLogger {
            get { return _logger; }
        }

        /// <summary>
        /// Write-only pass-through to the logger created in the base constructor.
        /// </summary>
        public bool InitiateLogging {
            set { _logger.InitiateLogging = value; }
        }

        /// <summary>
        /// Copied into every DeviceRequest built by the Http helpers, so it must be set before the
        /// first request that needs it.
        /// </summary>
        public string Password {
            get { return _password; }
            set { _password = value; }
        }

        protected string LocationHeader {
            get { return _locationHeader; }
        }

        public virtual int ConnectionTimeout{
            get; set;
        }

        public virtual int ConnectionPollingInterval {
            get; set;
        }

        #endregion

        #region Events
        public delegate void DeviceConnectedEventHandler(object sender, System.EventArgs e);
        public delegate void DeviceDisconnectedEventHandler(object sender, System.EventArgs e);

        /// <summary>
        /// Raised synchronously with null EventArgs from DeviceConnectionState, SetData,
        /// GetTreeData and GetMultipleTrees. Handlers must not use the e argument.
        /// </summary>
        public event DeviceConnectedEventHandler DeviceConnected;
        public event DeviceDisconnectedEventHandler DeviceDisconnected;

        #endregion

        #region Constructors

        /// <summary>
        /// Every other constructor chains here through this(), so the logger and lock object exist
        /// whatever overload is used.
        /// </summary>
        protected XmlObjectManager() {
            _logger = new HPLogger(false);
            _lockObject = new object();
        }

        /// <summary>
        /// A null location becomes "\\", and a location without a trailing backslash gets one. For
        /// example, C:\trees becomes C:\trees\ so that file names can be appended directly.
        /// </summary>
        protected XmlObjectManager(string fileLocation, string connectionInfo, string port)
            : this() {
            _connType = ConnectionType.File;
            if (fileLocation == null) {
                fileLocation = "";
            }
            if (!fileLocation.EndsWith("\\")) {
                fileLocation += "\\";
            }
            _fileLocation = fileLocation;
            _connectionInfo = connectionInfo;
            _port = port;
            _logger = new HPLogger(false);
        }

        /// <summary>
        /// This overload leaves the service communicator off, so the Http helpers return false, the
        /// Raw GET, POST, PUT and DELETE methods return null, and tree reads and writes return
        /// null.
        /// </summary>
        protected XmlObjectManager(ConnectionType connType, string connectionInfo, string port)
            : this() {
            _connType = connType;
            _connectionInfo = connectionInfo;
            _port = port;
            _logger = new HPLogger(false);

            //currently do not offer direct capabilities in XmlObjectManager
            _usingServiceCommunicator = false;
        }

        /// <summary>
        /// Binds this manager to one device in the service communicator and derives the connection
        /// type from the device. For example, a networked device with no enumerated addresses gets
        /// its port name as connection info, Network as the type and its port number as text.
        /// </summary>
        protected XmlObjectManager(ClientDevice device, string devGuid, IBeldaFenService hsc, bool deviceConnected, string pollingUrl) : this() {
            _device = device;
            _devGuid = devGuid;
            _hsc = hsc;
            _pollingUrl = pollingUrl;
            _usingServiceCommunicator = true;

            // A File connection override is checked first, so it wins even for a networked device.
            if(device.OverrideConnection == Com.HP.App.HPToolkit.HPDevice.Device.ConnectionOverride.File) {
                _connectionInfo = "File";
                _connType = ConnectionType.File;
            } else if(device.IsNetworked) {
                // The first enumerated address is preferred; the port name is used only when
                // enumeration found none.
                if(device.AddressesListFromEnumeration.Count > 0) {
                    _connectionInfo = (string)device.AddressesListFromEnumeration[0];
                } else {
                    _connectionInfo = device.PortName;
                }
                _connType = ConnectionType.Network;
                _port = device.PortNumber.ToString();
            } else {
                _connectionInfo = device.PortName;
                _connType = ConnectionType.Direct;
            }

            _deviceConnected = deviceConnected;
            // Starting disconnected records the same code DeviceConnectionState uses on
            // disconnect, so CurrentResponseCode is already non-empty before any request.
            if(!deviceConnected) {
                _currentResponseCode = "904";
            }

            // This subscription is what keeps IsDeviceConnected and CurrentResponseCode current
            // after construction. The handler ignores events for other device GUIDs.
            device.DeviceList.DeviceConnectionStateEvent += new DeviceConnectionStateEventHandler(DeviceConnectionState);
        }
        #endregion
        #region Member Functions

        /// <summary>
        /// Locks with a null port and the given key and duration. Any exception is logged with its
        /// message and reported as false, so callers only see the boolean.
        /// </summary>
        public bool SetExclusiveUSBLock(string key, ulong duration) {
            bool retVal = false;
            _logger.LogInfo("**** Entering SetExclusiveUSBLock. ****", LogMessageType.INFO);
            try {
                _logger.LogInfo("Key: " + key
                                + " Duration: " + duration,
                                LogMessageType.SPEC);

                retVal = USBCompStreamsInterface.ExclusiveBulkLock(null, key, duration);
            } catch (Exception e) {
                _logger.LogError("Setting ExclusiveBulkLock failed.",
                    LogMessageType.SPEC);
                _logger.LogError(e.Message,
                    LogMessageType.SPEC);
            }

            _logger.LogInfo("---- Exiting SetExclusiveUSBLock. ----", LogMessageType.INFO);

            return retVal;
        }

        /// <summary>
        /// Returns true only when the unlock call itself returns true without throwing. Either
        /// outcome is logged before returning.
        /// </summary>
        public bool ReleaseExclusiveUSBLock(string port, string key) {
            bool retVal = false;
            _logger.LogInfo("**** Entering ReleaseExclusiveUSBLock. ****", LogMessageType.INFO);
            try {
                _logger.LogInfo("Port: " + port
                                + " Key: " + key,
                                LogMessageType.SPEC);

                retVal = USBCompStreamsInterface.ExclusiveBulkUnlock(port, key);
            } catch (Exception e) {
                _logger.LogError("Setting ExclusiveBulkUnlock failed.",
                    LogMessageType.SPEC);
                _logger.LogError(e.Message,
                    LogMessageType.SPEC);
            }

            if (retVal) {
                _logger.LogInfo("Exclusive lock successfully released.",
                            LogMessageType.SPEC);
            } else {
                _logger.LogInfo("Exclusive lock not successfully released.",
                            LogMessageType.SPEC);
            }

            _logger.LogInfo("---- Exiting ReleaseExclusiveUSBLock. ----", LogMessageType.INFO);

            return retVal;
        }

        /// <summary>
        /// Returns null when the file does not exist. Otherwise it reads the whole file into one
        /// array, looping because a single Stream.Read may return fewer bytes than requested.
        /// </summary>
        private byte[] GetTreeFromFile(string fileName) {
            string FullString = _fileLocation + fileName;
            if (System.IO.File.Exists(FullString)) {
                System.IO.FileInfo tmpFileInfo = new System.IO.FileInfo(FullString);
                byte[] tmpBytes = new byte[tmpFileInfo.Length];
                using (System.IO.Stream tmpVar = tmpFileInfo.OpenRead()) {
                    int numBytesRead = tmpVar.Read(tmpBytes, 0, (int)tmpFileInfo.Length);
                    while (numBytesRead < tmpFileInfo.Length) {
                        numBytesRead += tmpVar.Read(tmpBytes, numBytesRead, (int)tmpFileInfo.Length - numBytesRead);
                    }
                    return tmpBytes;
                }
            } else {
                return null;
            }
        }

        /// <summary>
        /// Passes -1 as the timeout, as the SetData overload without a timeout does. The send
        /// result is dropped, so a null return is the caller's only sign that nothing was sent, for
        /// example when the service communicator is off.
        /// </summary>
        public DeviceResponse RawHttpGetRequest(string url) {
            HPServiceCommunicator.DeviceResponse tmpResponse = null;
            this.HttpGetRequest(url, ref tmpResponse, -1);
            return tmpResponse;
        }

        public DeviceResponse RawHttpPostRequest(string url, string body) {
            HPServiceCommunicator.DeviceResponse tmpResponse = null;
            this.HttpPostRequest(url, body, ref tmpResponse, -1);
            return tmpResponse;
        }

        public DeviceResponse RawHttpPutRequest(string url, string body) {
            HPServiceCommunicator.DeviceResponse tmpResponse = null;
            this.HttpPutRequest(url, body, ref tmpResponse, -1);
            return tmpResponse;
        }

        public DeviceResponse RawHttpDeleteRequest(string url, string body) {
            HPServiceCommunicator.DeviceResponse tmpResponse = null;
            this.HttpDeleteRequest(url, body, ref tmpResponse, -1);
            return tmpResponse;
        }

        /// <summary>
        /// The &amp;&amp; stops before _hsc is used when the service communicator is off, returning
        /// false with response left untouched.
        /// </summary>
        protected bool HttpGetRequest(string requestUrl, ref HPServiceCommunicator.DeviceResponse response, int timeOut) {
            return _usingServiceCommunicator && _hsc.HttpGetRequest(_devGuid, new HPServiceCommunicator.DeviceRequest(requestUrl, null, _password, timeOut), ref response);
        }

        /// <summary>
        /// Unlike the single-request helpers, this has no service-communicator check;
        /// GetMultipleTrees checks both flags before calling it.
        /// </summary>
        protected bool HttpMultipleGetRequests(ArrayList requests, ref ArrayList responses) {
            return _hsc.HttpMultipleGetRequests(_devGuid, requests, ref responses);
        }

        protected bool HttpPutRequest(string requestUrl, string body, ref HPServiceCommunicator.DeviceResponse response, int timeOut) {
            return _usingServiceCommunicator && _hsc.HttpPutRequest(_devGuid, new HPServiceCommunicator.DeviceRequest(requestUrl, body, _password, timeOut), ref response);
        }

        protected bool HttpPostRequest(string requestUrl, string body, ref HPServiceCommunicator.DeviceResponse response, int timeOut) {
            return _usingServiceCommunicator && _hsc.HttpPostRequest(_devGuid, new HPServiceCommunicator.DeviceRequest(requestUrl, body, _password, timeOut), ref response);
        }

        protected bool HttpDeleteRequest(string requestUrl, string body, ref HPServiceCommunicator.DeviceResponse response, int timeOut) {
            return _usingServiceCommunicator && _hsc.HttpDeleteRequest(_devGuid, new HPServiceCommunicator.DeviceRequest(requestUrl, body, _password, timeOut), ref response);
        }

        /// <summary>
        /// Builds the request without a timeout argument, unlike the other helpers, which pass
        /// timeOut through.
        /// </summary>
        public bool RawHttpGetRequest(string requestUrl, ref DeviceResponse response) {
            return _usingServiceCommunicator && _hsc.HttpGetRequest(_devGuid, new HPServiceCommunicator.DeviceRequest(requestUrl, null, _password), ref response);
        }

        /// <summary>
        /// Handles connection-state events for every device in the list and acts only on this
        /// manager's device. A disconnect sets the "904" code and raises DeviceDisconnected; a
        /// connect clears the code and raises DeviceConnected.
        /// </summary>
        private void DeviceConnectionState(string DeviceGuid, ServiceCommunicator.ConnectionState Connection) {
            if(_device.DevGuid.Equals(DeviceGuid)) {
                if(Connection.Equals(ServiceCommunicator.ConnectionState.ConnectionState_Device_Disconnect)) {
                    _deviceConnected = false;
                    _currentResponseCode = "904";
                    if(DeviceDisconnected != null) {
                        DeviceDisconnected(this, null);
                    }
                } else if(Connection.Equals(ServiceCommunicator.ConnectionState.ConnectionState_Device_Connect)) {
                    _deviceConnected = true;
                    _currentResponseCode = null;
                    if(DeviceConnected != null) {
                        DeviceConnected(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// Sends only when the service communicator is on and the device is connected. When the
        /// send succeeds, it records the URL, resets response state and returns the raw response
        /// buffer whatever the response code, so callers must check CurrentResponseCode to tell
        /// success from failure.
        /// </summary>
        protected byte[] SetData(string requestUrl, string body, SetType setMethod, int timeOut) {
            //If we are using the service communicator, then create an HTTPrequest and use the proxy to send out the request.
            if(_usingServiceCommunicator && _deviceConnected) {
                HPServiceCommunicator.DeviceResponse tmpResponse = null;

                //Send the request.
                bool tmpIsSendSuccess = this.SendRequest(requestUrl, body, setMethod, ref tmpResponse, timeOut);

                //Store the values of the request and response.
                if(tmpIsSendSuccess == true) {
                    this._currentRequest = requestUrl;
                    this._currentResponse = null;
                    this._currentResponseCode = null;
                    // A connection failure records the code, marks the device disconnected and
                    // raises DeviceDisconnected, as GetTreeData does.
                    switch(tmpResponse.ResponseCode) {
                        case HPServiceCommunicator.DeviceResponse.ResponseCodeEnum.ResponseCode_Ok:
                        case HPServiceCommunicator.DeviceResponse.ResponseCodeEnum.ResponseCode_Created:
                        case HPServiceCommunicator.DeviceResponse.ResponseCodeEnum.ResponseCode_Accepted:
                            this._currentResponseCode = null;
                            this._locationHeader = "NOT SURE IF SERVICE WILL RETURN A LOCATION";
                            break;
                        case HPServiceCommunicator.DeviceResponse.ResponseCodeEnum.ResponseCode_Connection_Failure:
                            this._currentResponseCode = ((int)tmpResponse.ResponseCode).ToString();
                            _deviceConnected = false;
                            if(DeviceDisconnected != null) {
                                DeviceDisconnected(this, null);
                            }
                            break;
                        default:
                            this._currentResponseCode = ((int)tmpResponse.ResponseCode).ToString();
                            break;
                    }
                    // Response text is set only for a non-empty buffer, so an empty success leaves
                    // CurrentResponse null after the reset above.
                    if (tmpResponse.ResponseBuffer != null && tmpResponse.ResponseBuffer.Length > 0) {
                        this._currentResponse = System.Text.Encoding.UTF8.GetString(tmpResponse.ResponseBuffer);
                    }
                    return tmpResponse.ResponseBuffer;
                }
            }
            // Reached when nothing was sent; CurrentRequest, CurrentResponse and
            // CurrentResponseCode keep the values of the previous call.
            return null;
        }

        /// <summary>
        /// Same as the four-argument overload, with -1 passed as the timeout.
        /// </summary>
        protected byte[] SetData(string requestUrl, string body, SetType setMethod) {
            return this.SetData(requestUrl, body, setMethod, -1);
        }

        /// <summary>
        /// Maps the three SetType values to POST, PUT and DELETE and returns whether the helper
        /// reported the request as sent.
        /// </summary>
        private bool SendRequest(string requestUrl, string body, SetType setMethod, ref HPServiceCommunicator.DeviceResponse response, int timeOut) {
            bool tmpIsSendSuccess = false;
            switch (setMethod) {
                case SetType.New:
                    tmpIsSendSuccess = this.HttpPostRequest(requestUrl, body, ref response, timeOut);
                    break;
                case SetType.Change:
                    tmpIsSendSuccess = this.HttpPutRequest(requestUrl, body, ref response, timeOut);
                    break;
                case SetType.Remove:
                    tmpIsSendSuccess = this.HttpDeleteRequest(requestUrl, body, ref response, timeOut);
                    break;
                default:
                    // Only casts outside 0 to 2, such as (SetType)7, reach this, since every named
                    // alias shares one of the three values above.
                    throw new System.NotSupportedException("MethodFilter value not supported with this method");
            }

            return tmpIsSendSuccess;
        }


        //You may want to redefine this function for subclasses
        protected virtual byte[] GetTreeData(string treeUri, int timeOut) {
            // Uses the same gate as SetData; when it is closed, null is returned and no state
            // changes.
            if(_usingServiceCommunicator && _deviceConnected) {
                DeviceResponse tmpResponse = null; 
                bool tmpIsReadSuccess = this.HttpGetRequest(treeUri, ref tmpResponse, timeOut);
                if(tmpIsReadSuccess == true) {
                    this._currentRequest = treeUri;
                    this._currentResponseCode = null;
                    switch(tmpResponse.ResponseCode) {
                        case HPServiceCommunicator.DeviceResponse.ResponseCodeEnum.ResponseCode_Ok:
                        case HPServiceCommunicator.DeviceResponse.ResponseCodeEnum.ResponseCode_Accepted:
                            // A read counts as successful only with a non-empty body. An OK
                            // response with an empty body records the OK code itself as the error
                            // string and returns null. CurrentResponse is updated only on success,
                            // so after a failure it still holds earlier text.
                            if(tmpResponse.ResponseBuffer != null && tmpResponse.ResponseBuffer.Length > 0) {
                                this._currentResponseCode = null;
                                this._currentResponse = System.Text.Encoding.UTF8.GetString(tmpResponse.ResponseBuffer);
                                return tmpResponse.ResponseBuffer;
                            }
                            this._currentResponseCode = ((int)tmpResponse.ResponseCode).ToString();
                            break;
                        case HPServiceCommunicator.DeviceResponse.ResponseCodeEnum.ResponseCode_Connection_Failure:
                            _currentResponseCode = ((int)tmpResponse.ResponseCode).ToString();
                            _deviceConnected = false;
                            if(DeviceDisconnected != null) {
                                DeviceDisconnected(this, null);
                            }
                            break;
                        default:
                            this._currentResponseCode = ((int)tmpResponse.ResponseCode).ToString();
                            break;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The requests table maps tree names to DeviceRequest objects. The result maps each tree
        /// name to its byte[] body on OK or Accepted, or to the boxed int response code otherwise,
        /// so callers must check each value's type. Null is returned when the gate is closed or the
        /// batch call fails.
        /// </summary>
        protected virtual Hashtable GetMultipleTrees(Hashtable requests, int timeOut) {
            Hashtable treeResponses = null;
            if(_usingServiceCommunicator && _deviceConnected) {
                ArrayList infoRequests = new ArrayList(requests.Count);
                // Requests are sent in Values order. This works because a Hashtable enumerates
                // Keys and Values in the same order while unchanged, so responses[i] lines up with
                // the i-th key below.
                foreach(HPServiceCommunicator.DeviceRequest request in requests.Values) {
                    infoRequests.Add(request);
                }

                ArrayList responses = null;
                if(HttpMultipleGetRequests(infoRequests, ref responses) == true) {
                    treeResponses = new Hashtable(responses.Count);
                    int i = 0;
                    bool connectionLost = false;
                    this._currentResponseCode = null;
                    foreach(string treeName in requests.Keys) {
                        HPServiceCommunicator.DeviceResponse response = (HPServiceCommunicator.DeviceResponse)responses[i];
                        switch(response.ResponseCode) {
                            case HPServiceCommunicator.DeviceResponse.ResponseCodeEnum.ResponseCode_Ok:
                            case HPServiceCommunicator.DeviceResponse.ResponseCodeEnum.ResponseCode_Accepted: {
                                    treeResponses[treeName] = response.ResponseBuffer;
                                    break;
                                }
                            case HPServiceCommunicator.DeviceResponse.ResponseCodeEnum.ResponseCode_Connection_Failure: {
                                    this._currentResponseCode = ((int)response.ResponseCode).ToString();
                                    _deviceConnected = false;
                                    treeResponses[treeName] = (int)response.ResponseCode;
                                    if(DeviceDisconnected != null) {
                                        DeviceDisconnected(this, null);
                                    }
                                    connectionLost = true;
                                    break;
                                }
                            default: {
                                    treeResponses[treeName] = (int)response.ResponseCode;
                                    break;
                                }
                        }
                        // After a connection failure the loop stops, so trees later in the key
                        // order get no entry at all in the result.
                        if(connectionLost) {
                            break;
                        }
                        i++;
                    }
                }
            }
            return treeResponses;
        }

        /// <summary>
        /// Reads the mapper list embedded in the DMBaseObjects assembly and returns a new instance
        /// of the first class whose name and data model both match. It returns null when none
        /// matches.
        /// </summary>
        protected UiElementMapper GetUiElementMapperDataModel(string uiElementMapperName, UiElementMapperClassDataModel dataModel,bool set) {
            #region Description
            /* Description:
            * This method returns a uiElementMapper object. It first loads in all uiElementMapperClasses from
            * UiElementMapperClasses.xml. It then compares the passed in uiElementMapperName to the names of 
            * each of the UiElementMapper classes. If it finds a match, then the class is loaded using
            * reflection, and the newly created class is returned.
            */
            #endregion

            Com.HP.HPXML.Mapper.UiElementMapperClasses uiElementMapperClasses = null;
            using (System.IO.Stream stream = System.Reflection.Assembly.Load("DMBaseObjects").GetManifestResourceStream("DMBaseObjects.UiElementMapperClasses.xml")) {
                try {
                    System.Type tmpUiElementMapperClassesType = typeof(Com.HP.HPXML.Mapper.UiElementMapperClasses);
                    System.Xml.Serialization.XmlSerializer tmpMapperClassesSerializer = new System.Xml.Serialization.XmlSerializer(tmpUiElementMapperClassesType);

                    uiElementMapperClasses = (Com.HP.HPXML.Mapper.UiElementMapperClasses)tmpMapperClassesSerializer.Deserialize(stream);

                    foreach (Com.HP.HPXML.Mapper.UiElementMapperClass tmpClass in uiElementMapperClasses.UiElementMapperClass) {
                        // Both the name and the data model must match, so one mapper name can
                        // resolve to different classes for different data models.
                        if (tmpClass.name.Equals(uiElementMapperName) && tmpClass.dataModel == dataModel) {

                            string assemblyName = tmpClass.assembly;
                            string classTypeWithNamespaceName = tmpClass.ClassName;

                            System.Reflection.Assembly tmpAssembly = System.Reflection.Assembly.Load(assemblyName);


                            System.Type tmpType = tmpAssembly.GetType(classTypeWithNamespaceName);

                            // The mapper class needs a public constructor that accepts this
                            // manager and the set flag, in that order. Activator.CreateInstance
                            // selects it by these argument types.
                            object[] tmpArray = new object[2] { this,set };

                            Com.HP.HPXML.Mapper.UiElementMapper tmpUiElementMapper = (Com.HP.HPXML.Mapper.UiElementMapper)System.Activator.CreateInstance(tmpType, tmpArray);

                            return tmpUiElementMapper;
                        }
                    }
                } catch (System.Exception ex) {
                    // Any failure here, including a missing assembly or type, is rethrown as a
                    // plain System.Exception carrying only messages as text. The original
                    // exception is not attached as InnerException.
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    sb.Append(ex.Message);
                    while (ex.InnerException != null) {
                        sb.Append("\r\n").Append(ex.InnerException.Message);
                        ex = GetInnerException(ex.InnerException);
                        if (ex == null) { break; }
                    }
                    throw new System.Exception("Error while deserializing UiElementMapperClasses.xml: " + sb.ToString());
                }
            }
            return null;
        }

        /// <summary>
        /// This method returns a uiElementMapper object of the requested type.
        /// </summary>
        /// <param name="uiElementMapperType">The mapper type to load.</param>
        /// <returns>The mapper requested.</returns>
        public UiElementMapper GetUiElementMapper(System.Type uiElementMapperType) {
            // Creates the mapper directly from its type with the set flag false, skipping the
            // embedded class list.
            return this.GetUiElementMapperDataModel(uiElementMapperType, false);
        }

        /// <summary>
        /// A null type throws an InvalidOperationException that the catch below immediately
        /// rewraps, so every failure from this method surfaces as System.Exception.
        /// </summary>
        protected UiElementMapper GetUiElementMapperDataModel(System.Type uiElementMapperType, bool set) {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try {
                if (uiElementMapperType != null) {
                    object[] tmpArray = new object[2] { this, set };
                    return (Com.HP.HPXML.Mapper.UiElementMapper)System.Activator.CreateInstance(uiElementMapperType, tmpArray);
                } else {
                    throw new System.InvalidOperationException("uiElementMapperType parameter is null");
                }
            } catch (System.Exception ex) {
                sb.Append(ex.Message);
                while (ex.InnerException != null) {
                    sb.Append("\r\n").Append(ex.InnerException.Message);
                    ex = GetInnerException(ex.InnerException);
                    if (ex == null) { break; }
                }
                throw new System.Exception("Error while deserializing UiElementMapperClasses.xml: " + sb.ToString());
            }
        }

        /// <summary>
        /// This method returns a uiElementMapper object marked for use in setting properties 
        /// on the printer.
        /// </summary>
        /// <param name="uiElementMapperType">The mapper type to load.</param>
        /// <returns>The mapper requested.</returns>
        public UiElementMapper GetNewSettableUiElementMapper(System.Type uiElementMapperType) {
            // Identical to GetUiElementMapper(Type) except that the mapper is constructed with the
            // set flag true.
            return this.GetUiElementMapperDataModel(uiElementMapperType, true);
        }

        protected Exception GetInnerException(Exception e) {
            return e.InnerException;
        }

        /// <summary>
        /// The null checks sit outside the try, so they surface as InvalidOperationException.
        /// Errors from the serializer itself are rewrapped as SerializationException with their
        /// messages in the text.
        /// </summary>
        protected object DeserializeXmlIntoObject(byte[] treeData, System.Type type) {
            if (treeData == null) {
                throw new System.InvalidOperationException("treeData parameter cannot be null");
            }

            if (type == null) {
                throw new System.InvalidOperationException("type parameter cannot be null");
            }
            
            try {
                using (System.IO.Stream tmpStream =  new System.IO.MemoryStream(treeData)) {
                    // A new XmlSerializer is built for the requested type on every call; the whole
                    // buffer is parsed as one XML document.
                    XmlSerializer tmpSerializer = new XmlSerializer(type);
                    return tmpSerializer.Deserialize(tmpStream);
                }
            } catch (Exception e) {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append(e.Message);
                while (e.InnerException != null) {
                    sb.Append("\r\n").Append(e.InnerException.Message);
                    e = GetInnerException(e.InnerException);
                    if (e == null) { break; }
                }
                throw new System.Runtime.Serialization.SerializationException("Error while deserializing object: " + sb.ToString());
            }
        }

        protected string SerializeObjectIntoXml(object objToSerialize) {
           #region Description
            //Description
            //This method serializes the XMLv3 Tree object into text.
            #endregion

            if(objToSerialize == null) {
                throw new System.InvalidOperationException("objToSerialize parameter cannot be null");
            }

            try {
                using(System.IO.MemoryStream tmpStream = new System.IO.MemoryStream()) {
                    // The serializer is built from the runtime type rather than object, so the
                    // members of derived tree classes are written too.
                    System.Xml.Serialization.XmlSerializer tmpSerializer = new System.Xml.Serialization.XmlSerializer(objToSerialize.GetType());
                    tmpSerializer.Serialize(tmpStream, objToSerialize);

                    //Serialized object is placed in the memory stream. We need to read it from the stream 
                    //and are using this information to update the tree byte array.
                    tmpStream.Position = 0;
                    // The stream length is the full serialized document; the loop below copies it
                    // completely, since one Read may return fewer bytes than requested.
                    int numBytes = (int)tmpStream.Length;
                    byte[] serializedObject = new byte[numBytes];
                    int numBytesRead = tmpStream.Read(serializedObject, 0, numBytes);
                    while(numBytesRead < numBytes) {
                        numBytesRead += tmpStream.Read(serializedObject, numBytesRead, numBytes - numBytesRead);
                    }

                    //Convert serialized object to a string
                    string label = System.Text.Encoding.UTF8.GetString(serializedObject);

                    // The XML is returned as text decoded as UTF-8, ready to pass as a request
                    // body to SetData or SetLedmObject.
                    return label;
                }
            } catch(Exception e) {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append(e.Message);
                while(e.InnerException != null) {
                    sb.Append("\r\n").Append(e.InnerException.Message);
                    e = GetInnerException(e.InnerException);
                    if(e == null) { break; }
                }
                throw new System.Runtime.Serialization.SerializationException("Error while serializing object: " + sb.ToString());
            }
        }
        #endregion
    }
}

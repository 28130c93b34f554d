/*
 * Serves the device-service calls in process. A printer's device GUID maps to the IHPDevice
 * registered for it. Each HTTP call is turned into an HttpRequest and sent through that device,
 * and the answer is copied back into a DeviceResponse. Event subscriptions share one timer,
 * created by the first subscription, which rereads each subscribed printer's status document every
 * EventPollInterval milliseconds and calls back with an alerts event when its content differs from
 * the last read. Register must come before any request or subscription for a GUID, since both
 * answer false for an unknown one, and Unregister drops the printer and its subscription together.
 */
using System;
using System.Collections;
using System.Threading;
using Com.HP.App.Device.HPHTTPProxy;
using HPServiceCommunicator;
using IHPDevice = Com.HP.App.Device.IHPDevice;

namespace Com.HP.App.HPToolkit
{
    /// <summary>
    /// The device service, in process: each printer registered by its device GUID is the Device
    /// IHPDevice created for its print queue, and its requests go through that device's transport
    /// (simulator, TCP or USB). Events are found by reading the printer's status document at an
    /// interval: a change of it is an alerts event.
    /// </summary>
    public class BeldaFenServiceWrapper : IBeldaFenService
    {
        /// <summary>
        /// The document whose changes are reported as alerts events.
        /// </summary>
        public const string StatusDocumentUrl = "/DevMgmt/ProductStatusDyn.xml";

        /// <summary>
        /// Lazily created by Instance and shared by every caller, so registrations made by one
        /// module are seen by the others.
        /// </summary>
        private static BeldaFenServiceWrapper _instance;
        /// <summary>
        /// Device GUID to IHPDevice; Send looks a printer up here and answers false when its GUID
        /// is absent.
        /// </summary>
        private readonly Hashtable _devices = Hashtable.Synchronized(new Hashtable());
        /// <summary>
        /// Device GUID to Subscription; a second subscription for the same GUID replaces the first,
        /// callback included.
        /// </summary>
        private readonly Hashtable _subscriptions = Hashtable.Synchronized(new Hashtable());
        /// <summary>
        /// Created by the first SubscribeToEvents and shared by all subscriptions; CheckEvents runs
        /// on its callbacks.
        /// </summary>
        private Timer _eventTimer;

        private class Subscription
        {
            public ArrayList Types;
            public ServiceCommunicator.EventingCallBack CallBack;
            /// <summary>
            /// Base64 of the status document at the last read, or null when that read failed;
            /// CheckEvents compares the next read against it.
            /// </summary>
            public string LastStatus;
        }

        public static BeldaFenServiceWrapper Instance()
        {
            // The check and the creation happen under one lock, so concurrent first calls still
            // get the same instance.
            lock (typeof(BeldaFenServiceWrapper))
            {
                if (_instance == null)
                {
                    _instance = new BeldaFenServiceWrapper();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Milliseconds between two reads of a subscribed printer's status document.
        /// </summary>
        private const int EventPollInterval = 5000;

        public void Register(string devGuid, IHPDevice device)
        {
            _devices[devGuid] = device;
        }

        public void Unregister(string devGuid)
        {
            _devices.Remove(devGuid);
            // Removing the subscription too keeps CheckEvents from reading a printer that Send can
            // no longer reach.
            _subscriptions.Remove(devGuid);
        }

        public bool HttpGetRequest(string devGuid, DeviceRequest request, ref DeviceResponse response)
        {
            return Send(devGuid, request, HttpRequest.MethodFilter.Get, ref response);
        }

        public bool HttpPostRequest(string devGuid, DeviceRequest request, ref DeviceResponse response)
        {
            return Send(devGuid, request, HttpRequest.MethodFilter.Post, ref response);
        }

        public bool HttpPutRequest(string devGuid, DeviceRequest request, ref DeviceResponse response)
        {
            return Send(devGuid, request, HttpRequest.MethodFilter.Put, ref response);
        }

        public bool HttpDeleteRequest(string devGuid, DeviceRequest request, ref DeviceResponse response)
        {
            return Send(devGuid, request, HttpRequest.MethodFilter.Delete, ref response);
        }

        public bool HttpMultipleGetRequests(string devGuid, ArrayList requests, ref ArrayList responses)
        {
            // An unknown GUID answers false and leaves responses untouched; a known one answers
            // true whatever the individual results, each response sitting at its request's index.
            if (!_devices.ContainsKey(devGuid))
            {
                return false;
            }
            responses = new ArrayList(requests.Count);
            foreach (DeviceRequest request in requests)
            {
                DeviceResponse response = null;
                Send(devGuid, request, HttpRequest.MethodFilter.Get, ref response);
                responses.Add(response);
            }
            return true;
        }

        /// <summary>
        /// Shared path of every HTTP method: it returns false only when the GUID is not registered,
        /// otherwise true with a new DeviceResponse whose code is the printer's HTTP status, or
        /// ResponseCode_Connection_Failure (904) when the transport throws.
        /// </summary>
        private bool Send(string devGuid, DeviceRequest request, HttpRequest.MethodFilter method, ref DeviceResponse response)
        {
            IHPDevice device = (IHPDevice)_devices[devGuid];
            if (device == null)
            {
                return false;
            }
            HttpRequest httpRequest = new HttpRequest(request.Url, method);
            httpRequest.Body = request.Body;
            httpRequest.Password = request.Password;
            // Only a positive timeout is copied, so the -1 of the three-argument DeviceRequest
            // constructor leaves the transport's own connection timeout.
            if (request.Timeout > 0)
            {
                httpRequest.ConnectionTimeout = request.Timeout;
            }
            response = new DeviceResponse();
            try
            {
                HttpResponse httpResponse;
                switch (method)
                {
                    case HttpRequest.MethodFilter.Post:
                        httpResponse = device.HttpPostRequest(httpRequest);
                        break;
                    case HttpRequest.MethodFilter.Put:
                        httpResponse = device.HttpPutRequest(httpRequest);
                        break;
                    case HttpRequest.MethodFilter.Delete:
                        httpResponse = device.HttpDeleteRequest(httpRequest);
                        break;
                    // Get lands here, along with any other filter value.
                    default:
                        httpResponse = device.HttpGetRequest(httpRequest);
                        break;
                }
                // The transport gives the status as text; for example "404" becomes code 404
                // though the enum names no such member, and text that does not parse throws into
                // the catch below.
                response.ResponseCode = (DeviceResponse.ResponseCodeEnum)int.Parse(httpResponse.ResponseCode);
                response.ResponseBuffer = httpResponse.ResponseData;
            }
            catch (Exception e)
            {
                Com.HP.App.HPTools.HPDebug.DebugOutput.WriteLine("BeldaFenServiceWrapper.Send({0}) failed: {1}", Com.HP.App.HPTools.HPDebug.DebugOutput.ERROR_WARNING_LEVEL, request.Url, e.Message);
                // ResponseBuffer stays null on this path, so callers must check the code before
                // reading the body.
                response.ResponseCode = DeviceResponse.ResponseCodeEnum.ResponseCode_Connection_Failure;
            }
            return true;
        }

        public bool SubscribeToEvents(string devGuid, ServiceCommunicator.EventTypes[] types, ServiceCommunicator.EventingCallBack callBack)
        {
            if (!_devices.ContainsKey(devGuid))
            {
                return false;
            }
            Subscription subscription = new Subscription();
            subscription.Types = new ArrayList(types);
            subscription.CallBack = callBack;
            // Reading the current status first makes the first timer pass compare against it, so
            // the state at subscription time is not reported as a change.
            subscription.LastStatus = ReadStatus(devGuid);
            _subscriptions[devGuid] = subscription;
            // Only the timer creation is locked, so two first subscriptions racing still create a
            // single timer.
            lock (this)
            {
                if (_eventTimer == null)
                {
                    _eventTimer = new Timer(new TimerCallback(CheckEvents), null, EventPollInterval, EventPollInterval);
                }
            }
            return true;
        }

        public bool UpdateEventSubscription(string devGuid, ServiceCommunicator.EventTypes[] types, bool remove)
        {
            Subscription subscription = (Subscription)_subscriptions[devGuid];
            if (subscription == null)
            {
                return false;
            }
            foreach (ServiceCommunicator.EventTypes type in types)
            {
                // Removing before adding keeps a type listed at most once when it is added again;
                // with remove true the type is only taken out.
                subscription.Types.Remove(type);
                if (!remove)
                {
                    subscription.Types.Add(type);
                }
            }
            return true;
        }

        public bool RemoveEventSubscription(string devGuid)
        {
            // True only when a subscription existed; removing an unknown GUID changes nothing.
            bool subscribed = _subscriptions.ContainsKey(devGuid);
            _subscriptions.Remove(devGuid);
            return subscribed;
        }

        private string ReadStatus(string devGuid)
        {
            DeviceResponse response = null;
            if (Send(devGuid, new DeviceRequest(StatusDocumentUrl, null, null), HttpRequest.MethodFilter.Get, ref response)
                && response.ResponseCode == DeviceResponse.ResponseCodeEnum.ResponseCode_Ok && response.ResponseBuffer != null)
            {
                // Base64 turns the bytes into a string, whose != in CheckEvents compares content;
                // comparing the byte arrays would compare references and differ on every read.
                return Convert.ToBase64String(response.ResponseBuffer);
            }
            return null;
        }

        /// <summary>
        /// Reports an alerts event to each subscriber whose printer's status document changed.
        /// </summary>
        private void CheckEvents(object state)
        {
            // Iterates a copy of the keys, so subscriptions added or removed on other threads
            // during the pass do not disturb the loop.
            foreach (string devGuid in new ArrayList(_subscriptions.Keys))
            {
                Subscription subscription = (Subscription)_subscriptions[devGuid];
                // The subscription may have been removed after the keys were copied.
                if (subscription == null)
                {
                    continue;
                }
                string status = ReadStatus(devGuid);
                // A failed read stores null without a callback; the next successful read then
                // differs from null and is reported, so a printer that answers again raises one
                // alerts event.
                if (status != subscription.LastStatus)
                {
                    subscription.LastStatus = status;
                    // Only Alerts is raised here; other types kept in the list produce no callback
                    // from this class.
                    if (status != null && subscription.Types.Contains(ServiceCommunicator.EventTypes.Alerts))
                    {
                        subscription.CallBack(new EventingPacket.SubPacket(devGuid, ServiceCommunicator.EventTypes.Alerts));
                    }
                }
            }
        }
    }
}

using System.Collections;
using HPServiceCommunicator;

namespace Com.HP.App.HPToolkit
{
    /// <summary>
    /// The device service: HTTP requests to a printer, by its device GUID, and event subscriptions.
    /// A request answers true when it reached the transport; the response then carries the status
    /// code, 904 when the printer does not answer.
    /// </summary>
    public interface IBeldaFenService
    {
        bool HttpGetRequest(string devGuid, DeviceRequest request, ref DeviceResponse response);
        bool HttpPostRequest(string devGuid, DeviceRequest request, ref DeviceResponse response);
        bool HttpPutRequest(string devGuid, DeviceRequest request, ref DeviceResponse response);
        bool HttpDeleteRequest(string devGuid, DeviceRequest request, ref DeviceResponse response);

        /// <summary>
        /// Answers the requests in order, one response for each.
        /// </summary>
        bool HttpMultipleGetRequests(string devGuid, ArrayList requests, ref ArrayList responses);

        bool SubscribeToEvents(string devGuid, ServiceCommunicator.EventTypes[] types, ServiceCommunicator.EventingCallBack callBack);
        bool UpdateEventSubscription(string devGuid, ServiceCommunicator.EventTypes[] types, bool remove);
        bool RemoveEventSubscription(string devGuid);
    }
}

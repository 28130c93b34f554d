/*
 * Declares the contract for a manager that reads, writes and deletes tree objects on a device by
 * tree name, type or URI, and that manages event subscriptions over network or USB. Callers can
 * fetch the discovery tree, fetch one or several trees at once, get new settable objects to fill
 * in, and send them back with a chosen set method. The tree-get, interface-get, multi-tree and set
 * groups each have overloads that add a timeout.
 */
using System;
using System.Collections;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    public interface ILedmXmlObjectManager
    {
        ArrayList DiscoveredTreeTypeNames { get; }
        bool IsEventSubscribeListSupported { get; }
        void DeleteRequest(string url);
        /// <summary>
        /// The network subscribe takes callback address details and a retry value and returns a
        /// string. The USB variant below takes a USB interface instead and has no retry parameter.
        /// </summary>
        string EventSubscribeNetwork(string callbackUrl, string callbackIpAddress, string callbackPort, Com.HP.HPXML.DD.LEDMObjects.Eventing.ProtocolType protocol, Com.HP.HPXML.DD.LEDMObjects.Eventing.EventList eventList, string retry, bool persist);
        string EventSubscribeUsb(Com.HP.HPXML.DD.LEDMObjects.Eventing.ProtocolType protocol, string usbInterface, Com.HP.HPXML.DD.LEDMObjects.Eventing.EventList eventList, bool persist);
        /// <summary>
        /// Passed by ref, so an implementation may replace the caller's variable rather than only
        /// fill it in.
        /// </summary>
        void GetDiscoveryTree(ref hpLedmDiscoveryTree discoveryTree);
        hpLedmDiscoveryTree GetDiscoveryTreeObject();
        XmlDataModel GetInterfaceObject(Type treeType);
        XmlDataModel GetInterfaceObject(Type treeType, int timeOut);
        Hashtable GetMultipleTreeObjects(ArrayList treeNames);
        Hashtable GetMultipleTreeObjects(ArrayList treeNames, int timeOut);
        /// <summary>
        /// Unlike the Hashtable-returning overloads, these give back both the tree objects and the
        /// per-tree responses through out parameters and report the outcome as a bool.
        /// </summary>
        bool GetMultipleTreeObjects(ArrayList treeNames, out Hashtable treeObjects, out Hashtable treeResponses);
        bool GetMultipleTreeObjects(ArrayList treeNames, out Hashtable treeObjects, out Hashtable treeResponses, int timeOut);
        /// <summary>
        /// The string and Type overloads each have a variant with an extra bool flag.
        /// </summary>
        XmlDataModel GetNewSettableLedmObject(string treeName);
        XmlDataModel GetNewSettableLedmObject(Type treeType);
        XmlDataModel GetNewSettableLedmObject(string treeName, bool flag);
        XmlDataModel GetNewSettableLedmObject(Type treeType, bool flag);
        XmlDataModel GetTreeObject(string treeName);
        XmlDataModel GetTreeObject(Type treeType);
        XmlDataModel GetTreeObject(string treeName, int timeOut);
        XmlDataModel GetTreeObject(string treeUri, string treeName);
        XmlDataModel GetTreeObject(Type treeType, int timeOut);
        XmlDataModel GetTreeObject(string treeUri, string treeName, int timeOut);
        void LedmManifestDeleteRequest(string uri, object treeObj);
        object LedmManifestGetRequest(string uri, Type treeType);
        void LedmManifestPostRequest(string uri, object treeObj);
        void LedmManifestPutRequest(string uri, object treeObj);
        void PrintInternalPage(InternalPrint.JobType page, string url);
        void RemoveEventSubscription(string subscriptionUrl);
        void ResetResource(string clearableUrl);
        /// <summary>
        /// Each overload takes either a model object or a tree name with a raw string body,
        /// optionally a tree URI and a timeout, and returns the result as a byte array.
        /// </summary>
        byte[] SetLedmObject(XmlDataModel ledmObj, XmlObjectManager.SetType setMethod);
        byte[] SetLedmObject(string treeName, string body, XmlObjectManager.SetType setMethod);
        byte[] SetLedmObject(string treeUri, XmlDataModel ledmObj, XmlObjectManager.SetType setMethod);
        byte[] SetLedmObject(XmlDataModel ledmObj, XmlObjectManager.SetType setMethod, int timeOut);
        byte[] SetLedmObject(string treeUri, string treeName, string body, XmlObjectManager.SetType setMethod);
        byte[] SetLedmObject(string treeName, string body, XmlObjectManager.SetType setMethod, int timeOut);
        byte[] SetLedmObject(string treeUri, XmlDataModel ledmObj, XmlObjectManager.SetType setMethod, int timeOut);
        byte[] SetLedmObject(string treeUri, string treeName, string body, XmlObjectManager.SetType setMethod, int timeOut);
        void UpdateEventSubscriptionNetwork(string subscriptionUrl, string callbackUrl, string callbackIpAddress, string callbackPort, Com.HP.HPXML.DD.LEDMObjects.Eventing.ProtocolType protocol, Com.HP.HPXML.DD.LEDMObjects.Eventing.EventList eventList, string retry, bool persist);
        /// <summary>
        /// The USB update takes a retry value, although the USB subscribe does not.
        /// </summary>
        void UpdateEventSubscriptionUsb(string subscriptionUrl, string usbInterface, Com.HP.HPXML.DD.LEDMObjects.Eventing.ProtocolType protocol, Com.HP.HPXML.DD.LEDMObjects.Eventing.EventList eventList, string retry, bool persist);
    }
}

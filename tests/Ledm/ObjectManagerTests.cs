/*
 * Drives LedmXmlObjectManager directly against the documents of the simulated printer, with no
 * mappers in between. Trees are read by type, by name or by address plus name, or several at once,
 * and written by Put, Post, a raw XML string or Delete. Manifest resources are read and written as
 * plain serialized objects. The tests also cover internal print jobs, resetting a resource, and
 * subscribing to events. CurrentResponseCode holds the manager's last failure state: it is null
 * after success and carries a code such as 404 or 904 after a failure. The last test moves the
 * discovery tree aside and re-enumerates, which shows how connection state follows the
 * enumeration.
 */
using System;
using System.Collections;
using System.IO;
using Com.HP.HPXML;
using Com.HP.HPXML.DD;
using Com.HP.HPXML.DD.LEDMObjects;
using Com.HP.HPXML.DD.LEDMObjects.Eventing;
using Com.HP.HPXML.DD.LEDMObjects.IOMgmt;
using Xunit;

namespace Tests.Ledm
{
    /// <summary>
    /// LedmXmlObjectManager reading and writing the simulated LEDM printer's documents.
    /// </summary>
    public class ObjectManagerTests
    {
        [Fact]
        public void ReadsTreesByTypeByNameByAddressAndInABatch()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                LedmXmlObjectManager manager = printer.Manager;
                // The same document can be reached three ways: by its class, by its prefixed tree
                // name, or by its address together with a tree name. Here each way is used on a
                // different document.
                Assert.Equal("TNT20C0001", ((hpLedmProductConfigDyn)manager.GetTreeObject(typeof(hpLedmProductConfigDyn))).SerialNumber);
                Assert.Equal(4213, ((hpLedmProductUsageDyn)manager.GetTreeObject("ledm:hpLedmProductUsageDyn")).PrinterTotalImpressions);
                Assert.Equal(16, ((hpLedmSecurityCap)manager.GetTreeObject("/DevMgmt/SecurityCap.xml", "hpLedmSecurityCap")).PasswordStringLength);
                // Tree names found through the discovery tree are listed without any prefix.
                Assert.True(manager.DiscoveredTreeTypeNames.Contains("hpLedmConsumableConfigDyn"));
                Assert.NotNull(manager.GetDiscoveryTreeObject());

                Hashtable objects, codes;
                // The batch read fills two tables keyed by tree name: one with the objects and one
                // with the response codes. It returns true here even though one of the three trees
                // is not on the printer.
                Assert.True(manager.GetMultipleTreeObjects(new ArrayList { "hpLedmProductStatusDyn", "hpLedmConsumableConfigCap", "hpLedmInternalPrintDyn" }, out objects, out codes));
                Assert.Equal(4, ((hpLedmProductStatusDyn)objects["hpLedmProductStatusDyn"]).AlertTable.Length);
                Assert.Equal(200, codes["hpLedmConsumableConfigCap"]);
                // A tree the printer lacks still comes back as an object, with Supported set to
                // false instead of being left out.
                hpLedmInternalPrintDyn notOnThePrinter = (hpLedmInternalPrintDyn)objects["hpLedmInternalPrintDyn"];
                Assert.False(notOnThePrinter.Supported);
                // The missing tree in the batch leaves no response code behind.
                Assert.Null(manager.CurrentResponseCode);

                // A single read of an address that does not exist throws InvalidDataException, and
                // the response code becomes 404.
                Assert.Throws<InvalidDataException>(() => manager.GetTreeObject("/DevMgmt/Missing.xml", "hpLedmSecurityDyn"));
                Assert.Equal("404", manager.CurrentResponseCode);
            }
        }

        [Fact]
        public void WritesByPostPutAndDelete()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                LedmXmlObjectManager manager = printer.Manager;
                // The settable object starts empty, so only the fields assigned below are sent.
                hpLedmProductConfigDyn settable = (hpLedmProductConfigDyn)manager.GetNewSettableLedmObject(typeof(hpLedmProductConfigDyn));
                settable.FriendlyName = "Lab printer";
                settable.DuplexEnabled = false;
                manager.SetLedmObject(settable, XmlObjectManager.SetType.Put);
                hpLedmProductConfigDyn read = (hpLedmProductConfigDyn)manager.GetTreeObject(typeof(hpLedmProductConfigDyn));
                Assert.Equal("Lab printer", read.FriendlyName);
                Assert.False(read.DuplexEnabled);
                // FaxEnabled was never assigned, yet it still reads true, so a Put changes only
                // the fields it carries.
                Assert.True(read.FaxEnabled);

                // The raw form sends an XML string for a named tree. The string must be in the
                // LEDM namespace for its elements to match.
                manager.SetLedmObject("hpLedmFaxUploadDyn", "<FaxUploadDyn xmlns=\"" + LowEndDataModel.LedmNamespace + "\"><FaxMasterHostname>lab-pc</FaxMasterHostname></FaxUploadDyn>", XmlObjectManager.SetType.PASSWORD);
                Assert.Equal("lab-pc", LedmPrinter.Read("FaxMgmt/FaxUploadDyn.xml", "FaxMasterHostname"));
                // IsFaxUploadEnabled was not in the string, and the document still holds it.
                Assert.Equal("true", LedmPrinter.Read("FaxMgmt/FaxUploadDyn.xml", "IsFaxUploadEnabled"));

                hpLedmSecurityDyn security = new hpLedmSecurityDyn((hpLedmDiscoveryTree)null) { Password = "cHc=" };
                // Posting to a new address creates the document there, and it can then be read
                // back by address and tree name.
                manager.SetLedmObject("/DevMgmt/Written.xml", security, XmlObjectManager.SetType.Post);
                Assert.Equal("cHc=", ((hpLedmSecurityDyn)manager.GetTreeObject("/DevMgmt/Written.xml", "hpLedmSecurityDyn")).Password);
                // DeleteRequest removes the document itself, so the file is gone from the printer
                // folder.
                manager.DeleteRequest("/DevMgmt/Written.xml");
                Assert.False(File.Exists("DevMgmt/Written.xml"));
                Assert.Null(manager.CurrentResponseCode);
            }
        }

        [Fact]
        public void ManifestResourcesAreReadAndWrittenAsTheyAre()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                LedmXmlObjectManager manager = printer.Manager;
                Adapters adapters = new Adapters { Adapter = new[] { new Adapter { HardwareConfig = new HardwareConfig { Name = "wifi0", MacAddress = "02A0B0C02002", Power = OnOff.Off } } } };
                // Manifest requests carry the object serialized as it is, with no tree lookup. The
                // Post creates the resource and the Put replaces it, so the Power change is what
                // gets read back.
                manager.LedmManifestPostRequest("/IoMgmt/Adapters.xml", adapters);
                adapters.Adapter[0].HardwareConfig.Power = OnOff.On;
                manager.LedmManifestPutRequest("/IoMgmt/Adapters.xml", adapters);

                Adapters read = (Adapters)manager.LedmManifestGetRequest("/IoMgmt/Adapters.xml", typeof(Adapters));
                Assert.Equal("wifi0", read.Adapter[0].HardwareConfig.Name);
                Assert.Equal(OnOff.On, read.Adapter[0].HardwareConfig.Power);
                // The raw read returns the stored bytes, here decoded as UTF-8 to find the MAC
                // address.
                Assert.Contains("02A0B0C02002", System.Text.Encoding.UTF8.GetString(manager.LedmRawGetRequest("/IoMgmt/Adapters.xml")));
                manager.LedmManifestDeleteRequest("/IoMgmt/Adapters.xml", read);
                // After the delete, a manifest read of the address gives null rather than
                // throwing, unlike GetTreeObject.
                Assert.Null(manager.LedmManifestGetRequest("/IoMgmt/Adapters.xml", typeof(Adapters)));
            }
        }

        [Fact]
        public void PrintsAnInternalPageAndResetsAResource()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                LedmXmlObjectManager manager = printer.Manager;
                // The job types the printer offers and the address to post jobs to both come from
                // its internal print capabilities.
                hpLedmInternalPrintCap print = (hpLedmInternalPrintCap)manager.GetTreeObject("hpLedmInternalPrintCap");
                Assert.Contains(InternalPrint.JobType.DemoPage, print.JobTypeSupport);
                // Starting a job writes its type into the internal print document, which the next
                // line reads back.
                manager.PrintInternalPage(InternalPrint.JobType.DemoPage, print.JobUrl);
                Assert.Equal("DemoPage", LedmPrinter.Read("DevMgmt/InternalPrintDyn.xml", "JobType"));

                hpLedmProductLogsCap logs = (hpLedmProductLogsCap)manager.GetTreeObject(typeof(hpLedmProductLogsCap));
                // Resetting a resource deletes the document at the reset address that the log
                // capabilities give.
                manager.ResetResource(logs.ClearColorUsageJobLogUrl);
                Assert.False(File.Exists("DevMgmt/ColorUsageJobLog.xml"));
            }
        }

        [Fact]
        public void SubscribesToEventsTheDeviceOffers()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                LedmXmlObjectManager manager = printer.Manager;
                Assert.True(manager.IsEventSubscribeListSupported);
                EventList events = new EventList { EventCategory = new[] { Category.ProductStatus } };
                // A USB subscription writes the protocol and the chosen categories to the
                // subscription list.
                manager.EventSubscribeUsb(ProtocolType.LedmUsbEvents, "02A0B0C02001", events, true);
                Assert.Equal("ProductStatus", LedmPrinter.Read("EventMgmt/SubscriptionList.xml", "Category"));
                Assert.Equal("LedmUsbEvents", LedmPrinter.Read("EventMgmt/SubscriptionList.xml", "ProtocolType"));

                // A category the device does not offer throws NotSupportedException, and so does a
                // protocol other than USB events on this call.
                Assert.Throws<NotSupportedException>(() => manager.EventSubscribeUsb(ProtocolType.LedmUsbEvents, "02A0B0C02001", new EventList { EventCategory = new[] { Category.FaxUpload } }, true));
                Assert.Throws<NotSupportedException>(() => manager.EventSubscribeUsb(ProtocolType.LedmHttpPushEvents, "02A0B0C02001", events, true));
                // Removing the subscription deletes the list document.
                manager.RemoveEventSubscription("/EventMgmt/SubscriptionList.xml");
                Assert.False(File.Exists("EventMgmt/SubscriptionList.xml"));
            }
        }

        [Fact]
        public void FollowsTheEnumerationsConnectionState()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                LedmXmlObjectManager manager = printer.Manager;
                ArrayList events = new ArrayList();
                // The handlers are attached while the device is already connected, so no event is
                // recorded for that starting state.
                manager.DeviceConnected += (s, e) => events.Add("connected");
                manager.DeviceDisconnected += (s, e) => events.Add("disconnected");
                Assert.True(manager.IsDeviceConnected);
                Assert.NotNull(manager.GetTreeObject(typeof(hpLedmProductConfigDyn)));

                // Without its discovery tree the device can no longer be found. After
                // re-enumeration the manager reports it disconnected with code 904, and every tree
                // read throws.
                File.Move("DevMgmt/DiscoveryTree.xml", "DevMgmt/DiscoveryTree.bak");
                printer.List.Enumerate();
                Assert.False(manager.IsDeviceConnected);
                Assert.Equal("904", manager.CurrentResponseCode);
                Assert.Throws<InvalidDataException>(() => manager.GetTreeObject(typeof(hpLedmProductConfigDyn)));

                // Putting the tree back and enumerating again reconnects the device and clears the
                // code. The two events arrive in the order disconnected, then connected.
                File.Move("DevMgmt/DiscoveryTree.bak", "DevMgmt/DiscoveryTree.xml");
                printer.List.Enumerate();
                Assert.True(manager.IsDeviceConnected);
                Assert.Null(manager.CurrentResponseCode);
                Assert.Equal(new[] { "disconnected", "connected" }, events.ToArray());
                // The manager keeps the same ClientDevice instance that the device list returns
                // across both re-enumerations.
                Assert.Same(printer.Device, manager.Device);
            }
        }
    }
}

/*
 * Exercises the mappers that other code asks for by registered name, each test opening its own
 * simulated printer and disposing it at the end. A read mapper comes from GetUiElementMapper and
 * holds the values of the printer's documents at that moment. A settable one comes from
 * GetNewSettableUiElementMapper; its property setters check limits at once, and nothing reaches
 * the documents until WriteSettings or one of the mapper's own action methods runs. Results are
 * checked in two ways: by reading the written XML file back with LedmPrinter.Read, and by asking
 * the manager for a fresh mapper.
 */
using System;
using System.IO;
using System.Linq;
using Com.HP.HPXML;
using Com.HP.HPXML.Mapper;
using Xunit;
using UiElementMapperEnums = Com.HP.HPXML.Mapper.UiElementMapper;

namespace Tests.Ledm
{
    /// <summary>
    /// The mappers the other parts ask for by name, over the simulated LEDM printer.
    /// </summary>
    public class MapperTests
    {
        [Fact]
        public void AlertsMapperGivesSortedAlertTableStatusLinesAndFourCartridges()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                // The mapper is cast to its abstract base, so every check below goes through the
                // members that other code uses.
                AlertsElementMapper alerts = (AlertsElementMapper)printer.Manager.GetUiElementMapper("AlertsPageMapper");
                Assert.True(alerts.ColorSupported);
                Assert.True(alerts.FaxSupported);
                Assert.Equal(new[] { UiElementMapperEnums.UiStatusCategory.DEVICE, UiElementMapperEnums.UiStatusCategory.MARKER_SUPPLIES, UiElementMapperEnums.UiStatusCategory.MEDIA },
                    alerts.StatusMessages);

                // The alert table comes back ordered by ascending priority, which is why the index
                // positions below are fixed: 1 comes first, then 9, and the two alerts at 22 come
                // last.
                AlertTableData[] table = alerts.AlertTable;
                Assert.Equal(4, table.Length);
                Assert.Equal(new[] { 1, 9, 22, 22 }, table.Select(a => a.Priority).ToArray());
                Assert.Equal(UiElementMapperEnums.UiProductStatusAlertID.LOAD_TRAY, table[0].productStatusAlertID);
                Assert.Equal(UiElementMapperEnums.UiAlertSeverity.UI_ALERT_SEVERITY_WARNING, table[0].alertSeverity);
                Assert.Equal(3, table[0].alertDetails.Length);
                // Each detail keeps its value as an enum of the kind that fits the alert: a tray
                // alert holds an input bin, a supply alert holds a consumable label, and a door
                // alert holds a cover location.
                Assert.Equal(UiElementMapperEnums.UiInputBin.INPUT_BIN_2, table[0].alertDetails[0]._alertDetailsData);

                AlertTableData low = table[1];
                Assert.Equal(UiElementMapperEnums.UiProductStatusAlertID.MARKER_SUPPLY_LOW, low.productStatusAlertID);
                Assert.Equal(UiElementMapperEnums.UiConsumableLabelCodes.CYAN, low.alertDetails[0]._alertDetailsData);
                Assert.True(low.isSuppliesRelated());

                // Single is used here because both 22-priority alerts share a priority, so their
                // order is not fixed by it.
                AlertTableData door = table.Single(a => a.productStatusAlertID == UiElementMapperEnums.UiProductStatusAlertID.OPEN_DOOR);
                Assert.Equal(UiElementMapperEnums.UiAlertSeverity.error, door.alertSeverity);
                Assert.Equal(UiElementMapperEnums.UiDoorCoverLocation.UI_DOOR_COVER_JAMMED, door.alertDetails[0]._alertDetailsData);
                Assert.True(table.Single(a => a.productStatusAlertID == UiElementMapperEnums.UiProductStatusAlertID.CARTRIDGE_SKU_CONFIRM).needAcknowledgement);

                // Supplies come back in black, cyan, magenta, yellow order, so supplies[1] is
                // cyan. This is the same cartridge as the low-supply alert above, and it shows a
                // LOW state at 12 percent.
                SuppliesStatusData[] supplies = alerts.SuppliesStatus;
                Assert.Equal(new[] { UiElementMapperEnums.UiConsumableLabelCodes.black, UiElementMapperEnums.UiConsumableLabelCodes.cyan,
                    UiElementMapperEnums.UiConsumableLabelCodes.magenta, UiElementMapperEnums.UiConsumableLabelCodes.yellow }, supplies.Select(s => s.labelCode).ToArray());
                Assert.Equal(UiElementMapperEnums.UiConsumablesMeasuredQuantityState.LOW, supplies[1].measuredQuantityState);
                Assert.Equal(12m, supplies[1].percentRemaining);
            }
        }
    

        [Fact]
        public void DeviceStatusMapperAndItsSuppliesMapperReadCartridgeDetails()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                // The device status mapper reads the same alert table and status categories as the
                // alerts mapper: 4 alerts and 3 status messages.
                DeviceStatusPageElementMapper status = (DeviceStatusPageElementMapper)printer.Manager.GetUiElementMapper("DeviceStatusPageMapper");
                Assert.Equal(4, status.AlertTable.Length);
                Assert.Equal(3, status.StatusMessages.Length);

                // getConsumableData exists only on the LEDM class, so the cast is needed to look
                // up one cartridge by its label.
                SuppliesStatusData black = ((LedmDeviceStatusPageUiElementMapper)status).getConsumableData(UiElementMapperEnums.UiConsumableLabelCodes.BLACK);
                Assert.Equal("1234567", black.serialNumber);
                Assert.Equal("TC20K-01", black.partNumber);
                Assert.Equal(UiElementMapperEnums.UiConsumablesAuthorizationState.AUTHORIZED, black.state);
                Assert.Equal(UiElementMapperEnums.UiConsumablesBrandOptions.HP, black.brandOption);
                Assert.Equal(new DateTime(2010, 11, 2), black.cartridgeManufacturerDate);
                Assert.Equal(new DateTime(2011, 1, 20), black.installDate);
                // Estimated pages and pages remaining are both 1850, while 550 pages have been
                // printed.
                Assert.Equal(1850, black.consumableEstimatedPages);
                Assert.Equal(1850, black.pagesRemaining);
                Assert.Equal(550, black.pagesPrinted);
                Assert.Equal("01A07001", black.cartridgeSignature);
                Assert.True(black.NeedHPGenuineAck);
                // This mapper is read-only, so asking for a settable one throws a plain Exception
                // whose message says it cannot set elements.
                Assert.Contains("cannot set elements", Assert.Throws<Exception>(() => printer.Manager.GetNewSettableUiElementMapper("DeviceStatusPageMapper")).Message);
            }
        }

        [Fact]
        public void DeviceInfoMapperReadsAndWritesTheProductConfiguration()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                DeviceInfoPageElementMapper info = (DeviceInfoPageElementMapper)printer.Manager.GetUiElementMapper("DeviceInfoPageMapper");
                Assert.Equal("Front office color printer", info.DeviceDescription);
                Assert.Equal("Sam Porter", info.ContactPerson);
                // The string limit is read from the printer and sets the check used at the
                // assignment to CompanyName below.
                Assert.Equal(32, info.ContactPersonStringLength);

                DeviceInfoPageElementMapper settable = (DeviceInfoPageElementMapper)printer.Manager.GetNewSettableUiElementMapper("DeviceInfoPageMapper");
                settable.ContactPerson = "Alex Reed";
                settable.AssetNumber = "B-7";
                // 33 characters is one over the limit of 32, so the setter throws at once. No
                // value is stored, and nothing is sent to the printer.
                Assert.Throws<OverflowException>(() => settable.CompanyName = new string('x', 33));
                settable.WriteSettings(XmlObjectManager.SetType.Put);
                // After a write, a null response code means the request succeeded.
                Assert.Null(printer.Manager.CurrentResponseCode);

                Assert.Equal("Alex Reed", LedmPrinter.Read("DevMgmt/ProductConfigDyn.xml", "ContactPerson"));
                DeviceInfoPageElementMapper reread = (DeviceInfoPageElementMapper)printer.Manager.GetUiElementMapper("DeviceInfoPageMapper");
                Assert.Equal("Alex Reed", reread.ContactPerson);
                Assert.Equal("B-7", reread.AssetNumber);
                // CompanyName still holds its earlier value because the overlong assignment was
                // rejected, and the Put left that element alone.
                Assert.Equal("Example Trading Ltd", reread.CompanyName);
                // An element the mapper never touches, in the same document, is left unchanged by
                // the Put.
                Assert.Equal("Tintoria CL20", LedmPrinter.Read("DevMgmt/ProductConfigDyn.xml", "MakeAndModelBase"));
            }
        }

        [Fact]
        public void ErrorLogMapperReadsTheErrorLog()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                ErrorLogPageElementMapper log = (ErrorLogPageElementMapper)printer.Manager.GetUiElementMapper("ErrorLogPageElementMapper");
                // The error log is exposed as one text, and the check looks for a single entry
                // line inside it.
                Assert.Contains("30.01.14  front door open", log.ErrorLogData);
            }
        }

        [Fact]
        public void PasswordMapperSendsThePasswordInBase64()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                PasswordPageElementMapper read = (PasswordPageElementMapper)printer.Manager.GetUiElementMapper("PasswordPageElementMapper");
                Assert.Equal("TNT20C0001", read.ProductSerialNumber);

                PasswordPageElementMapper password = (PasswordPageElementMapper)printer.Manager.GetNewSettableUiElementMapper("PasswordPageElementMapper");
                // 17 characters is one over the password limit of 16 that the printer's security
                // capabilities report, so the setter throws.
                Assert.Throws<OverflowException>(() => password.Password = new string('p', 17));
                password.Password = "s3cret";
                password.WriteSettings(XmlObjectManager.SetType.SetFullObject);
                // The password is sent as the Base64 form of its UTF-8 bytes, which is what the
                // written document holds.
                Assert.Equal(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("s3cret")), LedmPrinter.Read("DevMgmt/SecurityDyn.xml", "Password"));
                // A mapper read before the write keeps the values it had then. Only a freshly
                // fetched mapper sees the new password, decoded back to plain text.
                Assert.Null(read.Password);
                Assert.Equal("s3cret", ((PasswordPageElementMapper)printer.Manager.GetUiElementMapper("PasswordPageElementMapper")).Password);
            }
        }

        [Fact]
        public void FaxReceiveMapperReadsAndWritesFaxUploadAndForwarding()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                // A read mapper is enough for this fax mapper, because its Set methods write to
                // the printer directly, with no WriteSettings call.
                FaxReceiveElementMapper fax = (FaxReceiveElementMapper)printer.Manager.GetUiElementMapper("FaxReceiveElementMapper");
                Assert.True(fax.IsFaxEnabled);
                Assert.True(fax.IsFaxUploadSupported);
                Assert.True(fax.IsFaxUploadEnabled);
                Assert.Equal("office-pc", fax.FaxMasterHostname);
                Assert.False(fax.IsFaxForwardEnabled);
                // Upload is already enabled with a different master host, and the call returns
                // false.
                Assert.False(fax.SetFaxUploadEnabled("other-pc"));

                Assert.True(fax.SetFaxForwardEnabled("5550142"));
                Assert.Equal("true", LedmPrinter.Read("FaxMgmt/FaxConfigDyn.xml", "ReceiveForwardEnabled"));
                Assert.Equal("5550142", LedmPrinter.Read("FaxMgmt/FaxConfigDyn.xml", "FaxForwardingNumber"));
                // The ring count was not part of the forwarding call and keeps its stored value in
                // the same document.
                Assert.Equal("4", LedmPrinter.Read("FaxMgmt/FaxConfigDyn.xml", "FaxRingsToAnswer"));
                // SetFaxToPrint turns forwarding off again, as the fresh mapper on the next line
                // shows.
                fax.SetFaxToPrint();
                Assert.False(((FaxReceiveElementMapper)printer.Manager.GetUiElementMapper("FaxReceiveElementMapper")).IsFaxForwardEnabled);
            }
        }

        [Fact]
        public void OcvMapperAcknowledgesANewCartridge()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                // Acknowledging a cartridge insert is an action of the settable mapper, and it is
                // written straight away.
                OCVPageElementMapper ocv = (OCVPageElementMapper)printer.Manager.GetNewSettableUiElementMapper("OCVPageElementMapper");
                ocv.CyanCartridgeInsertAcknowledge();
                Com.HP.HPXML.DD.LEDMObjects.hpLedmConsumableConfigDyn consumables = (Com.HP.HPXML.DD.LEDMObjects.hpLedmConsumableConfigDyn)
                    printer.Manager.GetTreeObject(typeof(Com.HP.HPXML.DD.LEDMObjects.hpLedmConsumableConfigDyn));
                // The result is checked on the raw consumable document, not through a mapper, by
                // looking up the cyan entry by its label code.
                Com.HP.HPXML.DD.LEDMObjects.ConsumableLifeState cyan = consumables.GetConsumableInfo(Com.HP.HPXML.DD.ConsumableLabelCodes.C).ConsumableLifeState;
                Assert.Equal(Com.HP.HPXML.DD.ConsumableState.readyToPrint, cyan.ConsumableState);
                Assert.Equal(Com.HP.HPXML.DD.ConsumableStateAction.useAll, cyan.ConsumableStateAction);
                Assert.Equal(Com.HP.HPXML.DD.MeasuredQuantityState.Low, cyan.MeasuredQuantityState);
                // Black keeps its Authorized state, so the acknowledgement changes only the cyan
                // entry.
                Assert.Equal(Com.HP.HPXML.DD.ConsumableState.Authorized, consumables.GetConsumableInfo(Com.HP.HPXML.DD.ConsumableLabelCodes.Black).ConsumableLifeState.ConsumableState);
                // The consumable document lists 5 entries, while the alerts mapper above reports 4
                // supplies.
                Assert.Equal(5, consumables.Consumables.Length);
            }
        }
    }
}

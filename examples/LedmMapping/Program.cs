// Example of HPXMLMapper (LEDM mapping). Run from stubs/printer/
// (cd stubs/printer && MONO_IOMAP=all mono ../../bin/LedmMapping.exe): on a copy of the current
// folder, looks up every mapper of UiElementMapperClasses.xml on the simulated LEDM printer
// (USB001) and prints its values, performs one write on each settable mapper (the fax ones only
// where the printer has fax; and one through a mapper looked up by its type) and prints the value read back, then does the same with the printer's Wi-Fi interface (LedmIoMgmtInterface).
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;
using Com.HP.HPXML;
using Com.HP.HPXML.DD.DDWifi;
using Com.HP.HPXML.DD.LEDMObjects;
using Com.HP.HPXML.Mapper;
using Ui = Com.HP.HPXML.Mapper.UiElementMapper;

namespace LedmMapping
{
    /// <summary>
    /// Runs the mapping demo on a copy of the current directory tree in a fresh temp folder. It
    /// loads preferences from the binary folder, enumerates devices and keeps the XML object
    /// manager of USB001 in a static field that every later step shares. For each entry of the
    /// mapper table embedded beside XmlDataModel, it prints that mapper's interface properties,
    /// plus the consumable data for supplies mappers. Then each Write call obtains a new settable
    /// mapper to write through and a separately obtained mapper to read back from. Last, it probes
    /// the Wi-Fi interface by reflection and direct calls, shuts the device list down and deletes
    /// the copy.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Assigned in Main before the first Write call; Write and the read-back lambdas read it,
        /// so using them before that assignment would dereference null.
        /// </summary>
        private static LedmXmlObjectManager _manager;

        public static void Main()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // The "N" format gives 32 hex digits without hyphens, so each run gets its own folder
            // and the writes land in the copy, not in the source folder.
            string copy = Path.Combine(Path.GetTempPath(), "LedmMapping-" + Guid.NewGuid().ToString("N"));
            Copy(Directory.GetCurrentDirectory(), copy);
            // After this, relative paths resolve inside the copy; preferences, though, are still
            // loaded from the binary folder on the next line.
            Directory.SetCurrentDirectory(copy);
            Preferences.Load(bin);
            // A relative LogDirectory value is created under the copy, because the current
            // directory has already changed.
            Directory.CreateDirectory((string)Preferences.GetValue("LogDirectory"));
            EnumerateClientDeviceList list = new EnumerateClientDeviceList();
            list.Enumerate();
            // The list is indexed first by the device name, then by "XmlObjectManager"; the cast
            // requires that device's manager to be the LEDM kind.
            _manager = (LedmXmlObjectManager)list["USB001"]["XmlObjectManager"];

            UiElementMapperClasses table;
            // GetManifestResourceStream returns null when no resource has this exact name, so a
            // renamed resource shows up as a failure in Deserialize.
            using (Stream stream = typeof(XmlDataModel).Assembly.GetManifestResourceStream("DMBaseObjects.UiElementMapperClasses.xml"))
            {
                table = (UiElementMapperClasses)new XmlSerializer(typeof(UiElementMapperClasses)).Deserialize(stream);
            }
            foreach (UiElementMapperClass entry in table.UiElementMapperClass)
            {
                Console.WriteLine("== {0} ({1})", entry.name, entry.ClassName);
                object mapper = _manager.GetUiElementMapper(entry.name);
                // Properties come from the interfaces the mapper implements, not from its class,
                // so members that are only on the class are not printed, and a property declared
                // on two interfaces is listed twice.
                PropertyInfo[] properties = mapper.GetType().GetInterfaces().SelectMany(t => t.GetProperties()).ToArray();
                PrintProperties(mapper, properties);
                SuppliesStatusPageElementMapper supplies = mapper as SuppliesStatusPageElementMapper;
                // Non-supplies mappers get an empty array, so the loop body is skipped instead of
                // calling through a null reference.
                foreach (Ui.UiConsumableLabelCodes label in supplies == null ? new Ui.UiConsumableLabelCodes[0] : supplies.getSupportedConsumableLabelCodes())
                {
                    Console.WriteLine("   getConsumableData({0}) = {1}", label, Text(supplies.getConsumableData(label)));
                }
                // Printed only when neither a property nor a consumable line was written for this
                // entry.
                if (properties.Length == 0 && supplies == null)
                {
                    Console.WriteLine("   (nothing to read: it only writes, see below)");
                }
            }

            Console.WriteLine("== Writes (settable mapper; value read back by a new mapper)");
            // Each Write pairs a write action, which here sets a property and sends it with
            // WriteSettings(Put), with a read-back function applied to a different mapper
            // instance.
            Write<DeviceInfoPageElementMapper>("DeviceInfoPageMapper", m => { m.ContactPerson = "Alex Reed"; m.WriteSettings(XmlObjectManager.SetType.Put); }, m => m.ContactPerson);
            DeviceInfoPageElementMapper byType = (DeviceInfoPageElementMapper)_manager.GetNewSettableUiElementMapper(typeof(LedmDeviceInfoPageUiElementMapper));
            byType.AssetNumber = "A-2001";
            byType.WriteSettings(XmlObjectManager.SetType.Put);
            Console.WriteLine("   by type {0}: {1}", typeof(LedmDeviceInfoPageUiElementMapper).Name, Text(((DeviceInfoPageElementMapper)_manager.GetUiElementMapper(typeof(LedmDeviceInfoPageUiElementMapper))).AssetNumber));
            // The read-back skips the mapper and reads the security tree object directly; the
            // manager's Password is set to the new value right after the write.
            Write<PasswordPageElementMapper>("PasswordPageElementMapper", m => { m.Password = "s3cret"; m.WriteSettings(XmlObjectManager.SetType.Put); _manager.Password = "s3cret"; },
                m => ((hpLedmSecurityDyn)_manager.GetTreeObject(typeof(hpLedmSecurityDyn))).Password);
            // Here the acknowledge call itself is the write, with no WriteSettings; the result is
            // the Cyan consumable's life state, read from the consumable config tree.
            Write<OCVPageElementMapper>("OCVPageElementMapper", m => m.CyanCartridgeInsertAcknowledge(),
                m => ((hpLedmConsumableConfigDyn)_manager.GetTreeObject(typeof(hpLedmConsumableConfigDyn))).GetConsumableInfo(Com.HP.HPXML.DD.ConsumableLabelCodes.Cyan).ConsumableLifeState.ConsumableState);
            Write<EMailAlertsPageElementMapper>("EMailAlertsPageElementMapper", m =>
            {
                m.SetEmailAddress("it.desk@example.com", Ui.UiEmailAddressIds.address2);
                m.WriteSettings(XmlObjectManager.SetType.Put);
                m.SetEnabledEmailAlertsList(Ui.UiEmailAddressIds.address2, new ArrayList { Ui.UiEmailAlertList.SUPPLIES_USED, Ui.UiEmailAlertList.INPUT_TRAY });
            }, m => new object[] { m.EmailAddressList, m.GetEnabledEmailAlertsList(Ui.UiEmailAddressIds.address2) });
            Write<ExtendedPrintModesPageElementMapper>("ExtendedPrintModesPageElementMapper", m =>
            {
                m.SetGlossyMediaTypeSetting(Ui.UiExtendedPrintModeTypes.Walkup, "res_Normal");
                m.WriteSettings(XmlObjectManager.SetType.Put);
            }, m => m.GetGlossyMediaTypeSetting(Ui.UiExtendedPrintModeTypes.Walkup));
            // The fax pages are written only where the printer says it has fax.
            if (!((SupportedFeaturesElementMapper)_manager.GetUiElementMapper("SupportedFeaturesElementMapper")).IsFaxSupported)
            {
                Console.WriteLine("   FaxBlockListElementMapper, FaxPhoneBookElementMapper: skipped, the printer has no fax");
            }
            else
            {
                // DoesBlockedFaxEntryExist returns a bool, so the printed line shows True or False
                // rather than a quoted number.
                Write<FaxBlockListElementMapper>("FaxBlockListElementMapper", m =>
                {
                    m.SetBlockedFaxEntry(new BlockedFaxEntry(null, "5550166"));
                    m.WriteSettings(XmlObjectManager.SetType.Put);
                }, m => m.DoesBlockedFaxEntryExist("5550166"));
                Write<FaxPhoneBookElementMapper>("FaxPhoneBookElementMapper", m =>
                {
                    // The whole list is written from a mapper that has read it.
                    FaxPhoneBookElementMapper read = (FaxPhoneBookElementMapper)_manager.GetUiElementMapper("FaxPhoneBookElementMapper");
                    // The written list keeps entries 1, 3 and 5 as read and puts the new entry in
                    // slot 2; any entry not named here is not in the list that is written. The m
                    // argument is not used.
                    read.FaxPhoneBookEntries = new ArrayList { read.FaxPhoneBookEntry(1), new FaxPhoneBookMapperEntry(2, "Warehouse", "5550125"), read.FaxPhoneBookEntry(3), read.FaxPhoneBookEntry(5) };
                    read.WriteSettings(XmlObjectManager.SetType.Put);
                }, m => m.FaxPhoneBookEntry(2).PhoneNumber);
            }
            Write<IPv4ConfigurationPageElementMapper>("IPv4ConfigurationPageElementMapper", m => { m.ManualWINSServer = "192.0.2.6"; m.WriteSettings(XmlObjectManager.SetType.Put); }, m => m.ManualWINSServer);
            Write<NetworkAdvancedPageElementMapper>("NetworkAdvancedPageElementMapper", m => { m.LPDPrintingEnabled = true; m.WriteSettings(XmlObjectManager.SetType.Put); }, m => m.LPDPrintingEnabled);
            Write<NetworkIdentificationPageElementMapper>("NetworkIdentificationPageElementMapper", m => { m.BonjourServiceName = "Front office CL20"; m.WriteSettings(XmlObjectManager.SetType.Put); }, m => m.BonjourServiceName);
            Write<PCL5PageElementMapper>("PCL5PageElementMapper", m => { m.FormLines = "66"; m.WriteSettings(XmlObjectManager.SetType.Put); }, m => m.FormLines);
            Write<PaperHandlingPageElementMapper>("PaperHandlingPageElementMapper", m =>
            {
                m.DuplexBind = "res_ShortEdge";
                m.SetSourceTrayType("res_Heavy", "tray1");
                m.WriteSettings(XmlObjectManager.SetType.Put);
            }, m => new[] { m.DuplexBind, m.GetSourceTrayType("tray1") });
            Write<PaperTypesPageElementMapper>("PaperTypesPageElementMapper", m => { m.HeavyMediaType = "res_ExtraHeavy"; m.WriteSettings(XmlObjectManager.SetType.Put); }, m => m.HeavyMediaType);
            Write<PostscriptPageElementMapper>("PostscriptPageElementMapper", m => { m.PS_PrintError = true; m.WriteSettings(XmlObjectManager.SetType.Put); }, m => m.PS_PrintError);
            Write<PrintDensityPageElementMapper>("PrintDensityPageElementMapper", m => { m.CyanMidtoneDensity = "res_Plus2"; m.WriteSettings(XmlObjectManager.SetType.Put); },
                m => new[] { m.CyanMidtoneDensity, m.CyanShadowDensity });
            // The action ignores its argument and prints the demo page through a separately
            // looked-up mapper; the read-back fetches the internal print tree object by its path
            // and type name.
            Write<PrintInfoPagesPageElementMapper>("PrintInfoPagesPageElementMapper", m => ((PrintInfoPagesPageElementMapper)_manager.GetUiElementMapper("PrintInfoPagesPageElementMapper")).PrintDemoPageReport(),
                m => ((hpLedmInternalPrintDyn)_manager.GetTreeObject("/DevMgmt/InternalPrintDyn.xml", "hpLedmInternalPrintDyn")).JobType);
            Write<PrintQualityPageElementMapper>("PrintQualityPageElementMapper", m => { m.CalibrateTimer = "res_After48Hours"; m.WriteSettings(XmlObjectManager.SetType.Put); }, m => m.CalibrateTimer);
            Write<PrintingPageElementMapper>("PrintingPageElementMapper", m => { m.Orientation = "res_Landscape"; m.WriteSettings(XmlObjectManager.SetType.Put); }, m => m.Orientation);
            Write<SNMPPageElementMapper>("SNMPPageElementMapper", m => { m.SNMPSetCommunityName = "office-admin"; m.WriteSettings(XmlObjectManager.SetType.Put); }, m => m.SNMPSetCommunityName);
            Write<SystemSetupPageElementMapper>("SystemSetupPageElementMapper", m => { m.SleepDelay = "res_After30Minutes"; m.WriteSettings(XmlObjectManager.SetType.Put); }, m => m.SleepDelay);

            Console.WriteLine("== LedmIoMgmtInterface (Wi-Fi)");
            LedmIoMgmtInterface wifi = new LedmIoMgmtInterface(_manager);
            Console.WriteLine("   Supported = {0}", wifi.Supported);
            // Only public, parameterless methods whose names start with Get and that are declared
            // on this class are called, so inherited ones such as GetType or GetHashCode are left
            // out.
            foreach (MethodInfo method in typeof(LedmIoMgmtInterface).GetMethods().Where(m => m.Name.StartsWith("Get") && m.GetParameters().Length == 0 && m.DeclaringType == typeof(LedmIoMgmtInterface)))
            {
                Console.WriteLine("   {0}() = {1}", method.Name, Text(method.Invoke(wifi, null)));
            }
            Console.WriteLine("   GetSpecificProfile(\"Active\") = {0}", Text(wifi.GetSpecificProfile("Active")));
            Console.WriteLine("   GetWifiNetworksSSID(\"GuestNet\") = {0}", Text(wifi.GetWifiNetworksSSID("GuestNet")));
            Console.WriteLine("   SetWifiAdapterRadioOn() = {0}", wifi.SetWifiAdapterRadioOn());
            LedmWiFiNetworkArchitecture guest = new LedmWiFiNetworkArchitecture { AccessPointSSID = "GuestNet", AccessPointEncryptionType = EncryptionType.AES, AccessPointPassPhrase = "guest-pass", AccessPointRsnEncryption = RsnEncryption.AES };
            // Arguments are evaluated left to right, so the association is set before the profile
            // is read, and the second value shows the profile as it is after the change.
            Console.WriteLine("   SetWifiNetworkAssociation(GuestNet) = {0} -> {1}", wifi.SetWifiNetworkAssociation(guest), Text(wifi.GetSpecificProfile("Active")));

            list.ShutDown();
            // The copy is left before the recursive delete, so it is no longer the current
            // directory when it is removed.
            Directory.SetCurrentDirectory(bin);
            Directory.Delete(copy, true);
        }

        /// <summary>
        /// Writes through a settable mapper, then prints what a new mapper reads back.
        /// </summary>
        private static void Write<T>(string name, Action<T> write, Func<T, object> readBack)
        {
            // Casting through object lets T be any mapper type at compile time; if T does not
            // match the returned object, an InvalidCastException is thrown before the write runs.
            write((T)(object)_manager.GetNewSettableUiElementMapper(name));
            // The value is read through a separate GetUiElementMapper lookup, not through the
            // instance that was written.
            Console.WriteLine("   {0}: {1}", name, Text(readBack((T)(object)_manager.GetUiElementMapper(name))));
        }

        private static void PrintProperties(object owner, PropertyInfo[] properties)
        {
            // Write-only and indexed properties are skipped because GetValue with no index
            // arguments cannot read them; sorting by name keeps the output order stable.
            foreach (PropertyInfo property in properties.Where(p => p.CanRead && p.GetIndexParameters().Length == 0).OrderBy(p => p.Name))
            {
                Console.WriteLine("   {0} = {1}", property.Name, Value(owner, property));
            }
        }

        private static string Value(object owner, PropertyInfo property)
        {
            try
            {
                // A throwing getter reaches here wrapped in TargetInvocationException; printing
                // its inner exception lets the listing go on with the next property.
                return Text(property.GetValue(owner, null));
            }
            catch (TargetInvocationException e)
            {
                return "(" + e.InnerException.GetType().Name + ": " + e.InnerException.Message + ")";
            }
        }

        private static string Text(object value)
        {
            // Strings are handled before the IEnumerable case, because a string would otherwise
            // print as a list of characters.
            if (value is string || value == null)
            {
                return value == null ? "null" : "\"" + value + "\"";
            }
            if (value is byte[])
            {
                byte[] bytes = (byte[])value;
                // For example, bytes {72, 105} print as "Hi", while 64 bytes, or any byte outside
                // 32 to 126, print only as a count such as "64 bytes".
                return bytes.Length < 64 && bytes.All(b => b >= 32 && b < 127) ? "\"" + Encoding.ASCII.GetString(bytes) + "\"" : bytes.Length + " bytes";
            }
            if (value is Hashtable)
            {
                Hashtable range = (Hashtable)value;
                // Keys are sorted by their ToString text and values formatted recursively; this
                // comes before IEnumerable, which would otherwise print DictionaryEntry items.
                return "{" + string.Join(", ", range.Keys.Cast<object>().OrderBy(k => k.ToString()).Select(k => k + ": " + Text(range[k]))) + "}";
            }
            if (value is IEnumerable)
            {
                // Each element goes back through Text, so nested lists, tables and objects are
                // expanded to any depth.
                return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Text)) + "]";
            }
            if (value is EnumerationListItem)
            {
                return ((EnumerationListItem)value).itemData + "=" + ((EnumerationListItem)value).itemString;
            }
            // Types from the Com.HP.HPXML namespaces are printed as their non-indexed properties
            // and public instance fields, leaving out members ending in "Specified"; properties go
            // through Value, so a throwing getter shows inline.
            if (!value.GetType().IsPrimitive && !value.GetType().IsEnum && value.GetType().Namespace.StartsWith("Com.HP.HPXML"))
            {
                return "{" + string.Join(", ", value.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0 && !p.Name.EndsWith("Specified"))
                    .Select(p => p.Name + ": " + Value(value, p)).Concat(value.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
                    .Where(f => !f.Name.EndsWith("Specified")).Select(f => f.Name + ": " + Text(f.GetValue(value))))) + "}";
            }
            // Everything else, such as primitives, enums and other types, uses its own ToString.
            return value.ToString();
        }

        private static void Copy(string from, string to)
        {
            // Copies files first, then recurses into each subdirectory depth-first, rebuilding the
            // same relative layout under the target.
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
            foreach (string dir in Directory.GetDirectories(from))
            {
                Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
            }
        }
    }
}

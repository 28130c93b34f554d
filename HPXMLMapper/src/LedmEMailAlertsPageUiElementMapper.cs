/*
 * Maps the e-mail alerts page onto device LEDM objects and local files. The two e-mail addresses
 * live in the product configuration object and reach the device only through WriteSettings. The
 * enabled-alert choice for each address is kept in its own SOAP-serialized file, one per address
 * and port, under the common application data folder. The constructor decides which objects are
 * loaded: a settable configuration for writing, or a bulk read of configuration, capabilities and
 * product status for display. SupportedEmailAlertList turns the device's status categories into UI
 * alert choices, and both list methods build their path with GetPersistenceFile so they use the
 * same file.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.HPXML;
using Com.HP.HPXML.DD;
using Com.HP.HPXML.DD.LEDMObjects;
using HPDebug = Com.HP.App.HPTools.HPDebug;

namespace Com.HP.HPXML.Mapper
{
    public class LedmEMailAlertsPageUiElementMapper : EMailAlertsPageHelperElementMapper
    {
        #region Fields
        /// <summary>
        /// Holds the two e-mail address slots: a fresh settable object in set mode, or the device's
        /// current values in read mode.
        /// </summary>
        private hpLedmProductConfigDyn _devInfoDyn;
        private hpLedmProductConfigCap _devInfoCap;
        /// <summary>
        /// Loaded only on the read path, and read only by SupportedEmailAlertList.
        /// </summary>
        private hpLedmProductStatusCap _productStatusCap;
        #endregion

        #region Public methods
        public LedmEMailAlertsPageUiElementMapper(XmlObjectManager xmlObjManager, bool set) : base(xmlObjManager)
        {
            if (set)
            {
                // Set mode takes a new settable configuration object, which SetEmailAddress fills
                // and WriteSettings sends; the capabilities are still read so
                // EmailAddressStringLength works in this mode.
                _devInfoDyn = (hpLedmProductConfigDyn)xmlObjManager.GetNewSettableLedmObject(typeof(hpLedmProductConfigDyn));
                _devInfoCap = (hpLedmProductConfigCap)xmlObjManager.GetTreeObject(typeof(hpLedmProductConfigCap));
            }
            else
            {
                // bulk get
                ArrayList ledmObjectsToReturn = new ArrayList(2);
                ledmObjectsToReturn.Add("hpLedmProductConfigDyn");
                ledmObjectsToReturn.Add("hpLedmProductConfigCap");
                ledmObjectsToReturn.Add("hpLedmProductStatusCap");

                // One request fetches all three objects, and the returned hashtable is keyed by
                // the same type names added above, so each name must match its cast below.
                Hashtable ledmObjects = xmlObjManager.GetMultipleTreeObjects(ledmObjectsToReturn);
                _devInfoDyn = (hpLedmProductConfigDyn)ledmObjects["hpLedmProductConfigDyn"];
                _devInfoCap = (hpLedmProductConfigCap)ledmObjects["hpLedmProductConfigCap"];
                _productStatusCap = (hpLedmProductStatusCap)ledmObjects["hpLedmProductStatusCap"];
            }
        }

        public override void WriteSettings(XmlObjectManager.SetType setMethod)
        {
            // Nothing reaches the device before this call; the alert-list files are written
            // separately by SetEnabledEmailAlertsList and are not part of this write.
            ObjectManager.SetLedmObject(_devInfoDyn, setMethod);
        }

        public override ArrayList SupportedEmailAlertList
        {
            get
            {
                // Each UI alert is added at most once, in the fixed order of the checks below
                // rather than the order the device reports; e.g. a report of SUPPLIES, INPUT and
                // PRINTER yields INPUT, PRINTER_GENERAL, SUPPLIES_USED.
                Com.HP.HPXML.DD.LEDMObjects.ProductStatus.StatusCategory[] statusCategories = _productStatusCap.StatusCategorySupport;
                ArrayList returnList = new ArrayList(statusCategories.Length);

                if (DoesStatusCategoryExist(statusCategories, Com.HP.HPXML.DD.LEDMObjects.ProductStatus.StatusCategory.JOB_MANAGER))
                    returnList.Add(Com.HP.HPXML.Mapper.UiElementMapper.UiEmailAlertList.JOB_MANAGER);

                if (DoesStatusCategoryExist(statusCategories, Com.HP.HPXML.DD.LEDMObjects.ProductStatus.StatusCategory.INPUT))
                    returnList.Add(Com.HP.HPXML.Mapper.UiElementMapper.UiEmailAlertList.INPUT);

                if (DoesStatusCategoryExist(statusCategories, Com.HP.HPXML.DD.LEDMObjects.ProductStatus.StatusCategory.OUTPUT))
                    returnList.Add(Com.HP.HPXML.Mapper.UiElementMapper.UiEmailAlertList.OUTPUT_BIN);

                if (DoesStatusCategoryExist(statusCategories, Com.HP.HPXML.DD.LEDMObjects.ProductStatus.StatusCategory.INPUT_MEDIA))
                    returnList.Add(Com.HP.HPXML.Mapper.UiElementMapper.UiEmailAlertList.INPUT_MEDIA);

                if (DoesStatusCategoryExist(statusCategories, Com.HP.HPXML.DD.LEDMObjects.ProductStatus.StatusCategory.PRINTER))
                    returnList.Add(Com.HP.HPXML.Mapper.UiElementMapper.UiEmailAlertList.PRINTER_GENERAL);

                if (DoesStatusCategoryExist(statusCategories, Com.HP.HPXML.DD.LEDMObjects.ProductStatus.StatusCategory.OVERALL_SYSTEM_HEALTH))
                    returnList.Add(Com.HP.HPXML.Mapper.UiElementMapper.UiEmailAlertList.PRINTER_SELFDIAGNOSTICTEST);

                if (DoesStatusCategoryExist(statusCategories, Com.HP.HPXML.DD.LEDMObjects.ProductStatus.StatusCategory.PRINT_QUALITY))
                    returnList.Add(Com.HP.HPXML.Mapper.UiElementMapper.UiEmailAlertList.PRINT_QUALITY);

                if (DoesStatusCategoryExist(statusCategories, Com.HP.HPXML.DD.LEDMObjects.ProductStatus.StatusCategory.INPUT_TRAY))
                    returnList.Add(Com.HP.HPXML.Mapper.UiElementMapper.UiEmailAlertList.INPUT_TRAY);

                // Four device categories collapse into the one SUPPLIES_USED choice, which is
                // added once if any of them is present.
                if (DoesStatusCategoryExist(statusCategories, Com.HP.HPXML.DD.LEDMObjects.ProductStatus.StatusCategory.PRINT_CARTRIDGE) ||
                    DoesStatusCategoryExist(statusCategories, Com.HP.HPXML.DD.LEDMObjects.ProductStatus.StatusCategory.CARTRIDGE_UNINSTALLED) ||
                    DoesStatusCategoryExist(statusCategories, Com.HP.HPXML.DD.LEDMObjects.ProductStatus.StatusCategory.SUPPLIES) ||
                    DoesStatusCategoryExist(statusCategories, Com.HP.HPXML.DD.LEDMObjects.ProductStatus.StatusCategory.PRINT_CARTRIDGE_MISSING))
                    returnList.Add(Com.HP.HPXML.Mapper.UiElementMapper.UiEmailAlertList.SUPPLIES_USED);

                return returnList;
            }
        }

        /// <summary>
        /// Linear scan with Equals; an empty array returns false, so a device reporting no
        /// categories gets an empty alert list.
        /// </summary>
        private bool DoesStatusCategoryExist(Com.HP.HPXML.DD.LEDMObjects.ProductStatus.StatusCategory[] statusCategories, Com.HP.HPXML.DD.LEDMObjects.ProductStatus.StatusCategory inStatusCategory)
        {
            foreach (Com.HP.HPXML.DD.LEDMObjects.ProductStatus.StatusCategory statusCategory in statusCategories)
            {
                if (statusCategory.Equals(inStatusCategory))
                    return true;
            }
            return false;
        }

        public override ArrayList GetEnabledEmailAlertsList(UiElementMapper.UiEmailAddressIds emailAddressId)
        {
            // The enum name of the address id becomes part of the file name, so each address has
            // its own stored list.
            string filename = GetPersistenceFile(emailAddressId.ToString());

            SoapFormatter formatter = new SoapFormatter();
            // The binder limits which types Deserialize may create; any other type in the file
            // makes it throw a SerializationException, which the first catch logs.
            formatter.Binder = new EmailAlertsListBinder();
            Stream input = null;

            ArrayList returnObj = null;
            try
            {
                // FileMode.Open throws when nothing has been saved yet for this address and port;
                // the general catch logs that, and the method returns null.
                input = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
                if (input != null && input.CanRead)
                {
                    // The cast expects the stored root to be an ArrayList, as
                    // SetEnabledEmailAlertsList writes it.
                    returnObj = (ArrayList)formatter.Deserialize(input);
                }
            }
            catch (System.Runtime.Serialization.SerializationException se)
            {
                // Errors are logged and swallowed here and below, so callers only see a null
                // result.
                HPDebug.DebugOutput.WriteLine("Email Alert Persistance Deserialization Error: {0}", 1, se.Message);
            }
            catch (Exception e)
            {
                HPDebug.DebugOutput.WriteLine("Email Alert Persistance Error: {0}", 1, e.Message);
            }
            finally
            {
                if (input != null)
                {
                    input.Close();
                }
            }

            return returnObj;
        }

        public override void SetEnabledEmailAlertsList(UiElementMapper.UiEmailAddressIds emailAddressId, ArrayList enabledEmailAlerts)
        {
            string filename = GetPersistenceFile(emailAddressId.ToString());

            SoapFormatter formatter = new SoapFormatter();
            Stream output = null;
            try
            {
                // FileMode.Create truncates any previous list, and FileShare.None keeps readers
                // out until the stream is closed.
                output = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None);
                if (output != null)
                {
                    formatter.Serialize(output, enabledEmailAlerts);
                }
            }
            catch (System.Runtime.Serialization.SerializationException se)
            {
                // Failures are logged, not rethrown, so a caller cannot tell whether the list was
                // saved.
                DebugOutput.WriteLine("Email Alert Persistance Serialization Error: " + se.Message, 1);
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine("Email Alert Persistance Error: " + e.Message, 1);
            }
            finally
            {
                if (output != null)
                {
                    output.Close();
                }
            }
        }

        public override ArrayList EmailAddressList
        {
            get
            {
                ArrayList arlist = new ArrayList(2);
                // Slot 0 holds address one and slot 1 holds address two, matching the index
                // SetEmailAddress uses.
                arlist.Add(_devInfoDyn.GetEmailAddress(0));
                arlist.Add(_devInfoDyn.GetEmailAddress(1));

                return arlist;
            }
        }

        public override Int32 EmailAddressStringLength
        {
            get
            {
                return _devInfoCap.EmailAddressStringLength;
            }
        }

        public override void SetEmailAddress(string emailAddr, UiElementMapper.UiEmailAddressIds addressPosition)
        {
            // Only EmailAddressOne maps to slot 0; every other id writes slot 1.
            if (addressPosition == UiElementMapper.UiEmailAddressIds.EmailAddressOne)
            {
                _devInfoDyn.SetEmailAddress(emailAddr, 0);
            }
            else
            {
                _devInfoDyn.SetEmailAddress(emailAddr, 1);
            }
        }

        private string GetPersistenceFile(string emailAddrId)
        {
            // The path is built as CommonApplicationData, then the folder in hpCompanyDir, then
            // AppName, then Settings, then the file; folder paths found missing are passed to
            // OSUtils.SetEveryoneFullAccessDirectorySecurity.
            StringBuilder sb = new StringBuilder(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));

            string appName = (String)Preferences.GetValue("AppName");
            // A missing AppName preference is treated as empty instead of null.
            if (appName == null) { appName = string.Empty; }

            String hpCompanyDir = @"\Hewlett-Calmelix";
            sb.Append(hpCompanyDir);

            if (!Directory.Exists(sb.ToString()))
            {
                // When the top folder is missing, only the full Settings path is passed to
                // OSUtils, whereas the else branch checks the AppName and Settings levels one at a
                // time.
                sb.Append(@"\").Append(appName).Append(@"\").Append(@"Settings");

                OSUtils.SetEveryoneFullAccessDirectorySecurity(sb.ToString());
            }
            else
            {
                sb.Append(@"\").Append(appName);
                if (!Directory.Exists(sb.ToString()))
                {
                    OSUtils.SetEveryoneFullAccessDirectorySecurity(sb.ToString());
                }
                sb.Append(@"\").Append(@"Settings");
                if (!Directory.Exists(sb.ToString()))
                {
                    OSUtils.SetEveryoneFullAccessDirectorySecurity(sb.ToString());
                }
            }

            // Example: address id EmailAddressOne on port USB1 gives
            // EnabledEmailAlertsList_EmailAddressOne_USB1.bin, so lists for the same address on
            // different ports do not collide.
            string filename = "EnabledEmailAlertsList_" + emailAddrId + "_" + ObjectManager.Device.PortName + ".bin";

            sb.Append(@"\");
            sb.Append(filename);

            return sb.ToString();
        }

        #endregion

        // Only lets plain list, enumeration and primitive types through when reading the persisted alert list.
        private sealed class EmailAlertsListBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Adds the assembly name when one is given and resolves the result with Type.GetType;
            /// a name that does not resolve, or one that resolves to a type other than ArrayList,
            /// object[], string, an enum or a primitive, throws instead of returning null.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                string qualifiedName = string.IsNullOrEmpty(assemblyName) ? typeName : typeName + ", " + assemblyName;
                Type type = Type.GetType(qualifiedName);

                if (type != null &&
                    (type == typeof(ArrayList) || type == typeof(object[]) || type == typeof(string) || type.IsEnum || type.IsPrimitive))
                {
                    return type;
                }

                throw new System.Runtime.Serialization.SerializationException("Unexpected type in email alert list: " + typeName);
            }
        }
    }
}

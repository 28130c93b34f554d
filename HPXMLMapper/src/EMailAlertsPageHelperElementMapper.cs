/*
 * Abstract base for email-alerts page mappers. The on/off flag and the SMTP server name are stored
 * through PersistenceManager under the device's port name with fixed keys, so each port keeps its
 * own values. Address lists, per-address alert selections and writing settings to the device are
 * left to subclasses.
 */
using System;
using System.Collections;
using Com.HP.App.HPTools;

namespace Com.HP.HPXML.Mapper
{
    /// <summary>
    /// EMailAlertsPageHelperElementMapper is the helper class for EMail Alerts Page mapper classes.  They provide
    /// a high-level interface API to the XML object manager for module gui controls.
    /// </summary>
    public abstract class EMailAlertsPageHelperElementMapper : UiElementMapper, EMailAlertsPageElementMapper
    {
        /// <summary>
        /// Constructor sets the object manager instance
        /// </summary>
        /// <param name="xmlObjManager">Object manager instance</param>
        protected EMailAlertsPageHelperElementMapper(XmlObjectManager xmlObjManager) : base(xmlObjManager)
        {
        }

        public bool EmailAlertsEnabled
        {
            get
            {
                // The stored object is cast directly, so anything other than a PersistedBoolean
                // under this key would throw. When nothing is stored, the getter reports false.
                PersistedBoolean persistedValue = (PersistedBoolean)PersistenceManager.GetObject(ObjectManager.Device.PortName, "EmailAlertsEnabled");
                return ((persistedValue != null) ? persistedValue.BooleanValue : false);
            }

            set
            {
                PersistenceManager.SetObject(ObjectManager.Device.PortName, "EmailAlertsEnabled",
                   new PersistedBoolean((bool) value));
            }
        }

        /// <summary>
        /// Uses the same port-name scoping as EmailAlertsEnabled, under the key "SMTPServer". The
        /// getter returns null when nothing has been stored.
        /// </summary>
        public String SMTPServer
        {
            get
            {
                PersistedString persistedValue = (PersistedString)PersistenceManager.GetObject(ObjectManager.Device.PortName, "SMTPServer");
                return ((persistedValue != null) ? persistedValue.StringValue : null);
            }

            set
            {
                PersistenceManager.SetObject(ObjectManager.Device.PortName, "SMTPServer",
                   new PersistedString((string)value));
            }
        }

        public abstract void WriteSettings(XmlObjectManager.SetType setMethod);
        public abstract ArrayList EmailAddressList { get; }
        public abstract int EmailAddressStringLength { get; }
        public abstract ArrayList SupportedEmailAlertList { get; }

        /// <summary>
        /// The address ID selects which stored address the alert selection belongs to; the setter
        /// below takes the same ID.
        /// </summary>
        public abstract ArrayList GetEnabledEmailAlertsList(UiEmailAddressIds emailAddressId);

        public abstract void SetEnabledEmailAlertsList(UiEmailAddressIds emailAddressId, ArrayList enabledEmailAlerts);

        public abstract void SetEmailAddress(String emailAddr, UiEmailAddressIds addressPosition);
    }
}

/*
 * Exposes e-mail alert settings: an enable flag, an SMTP server, an address list set one position
 * at a time, and per-address lists of enabled alerts, with WriteSettings taking an
 * XmlObjectManager.SetType.
 */
using System.Collections;

namespace Com.HP.HPXML.Mapper
{
    public interface EMailAlertsPageElementMapper
    {
        void WriteSettings(XmlObjectManager.SetType setMethod);

        bool EmailAlertsEnabled { get; set; }
        string SMTPServer { get; set; }
        ArrayList EmailAddressList { get; }
        int EmailAddressStringLength { get; }
        void SetEmailAddress(string emailAddr, UiElementMapper.UiEmailAddressIds addressPosition);
        ArrayList SupportedEmailAlertList { get; }
        ArrayList GetEnabledEmailAlertsList(UiElementMapper.UiEmailAddressIds emailAddressId);
        void SetEnabledEmailAlertsList(UiElementMapper.UiEmailAddressIds emailAddressId, ArrayList enabledEmailAlerts);
    }
}

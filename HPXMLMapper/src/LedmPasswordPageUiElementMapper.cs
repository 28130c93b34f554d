/*
 * Maps a password settings page onto the device's LEDM security objects. The constructor has two
 * modes. With set true, it loads only the security capability object, which limits what may be
 * written. Otherwise, it reads the current security and product config objects for display. The
 * Password setter checks the value against those capabilities and stores it as base64 of its UTF-8
 * text in a security object created on demand; WriteSettings later sends that object if one
 * exists.
 */
using System;
using System.Text;
using System.Collections;
using System.IO;
using Com.HP.HPXML.DD.LEDMObjects;
using Com.HP.HPXML.DD.LEDMObjects.Security;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.Mapper
{
    using Encoding = Com.HP.HPXML.DD.LEDMObjects.Security.Encoding;

    public class LedmPasswordPageUiElementMapper : LedmUiElementMapper, PasswordPageElementMapper
    {
        hpLedmSecurityDyn _deviceSecurityDyn;
        hpLedmSecurityCap _deviceSecurityCap;
        hpLedmProductConfigDyn _productConfigDyn;

        /// <summary>
        /// In set mode both Dyn fields start null: the security one is created on the first write,
        /// and the product config one is never filled, so ProductSerialNumber has data only after a
        /// read-mode construction.
        /// </summary>
        public LedmPasswordPageUiElementMapper(XmlObjectManager xmlObjManager, bool set)
            : base(xmlObjManager)
        {
            if (set)
            {
                _deviceSecurityCap = (hpLedmSecurityCap)xmlObjManager.GetTreeObject(typeof(hpLedmSecurityCap));
            }
            else
            {
                ArrayList list = new ArrayList();
                list.Add("hpLedmSecurityDyn");
                list.Add("hpLedmSecurityCap");
                list.Add("hpLedmProductConfigDyn");

                // All three objects come back in one call, keyed by the same strings added to the
                // list, so the lookups below must use exactly those strings.
                Hashtable objs = xmlObjManager.GetMultipleTreeObjects(list);
                _deviceSecurityDyn = (hpLedmSecurityDyn)objs["hpLedmSecurityDyn"];
                _deviceSecurityCap = (hpLedmSecurityCap)objs["hpLedmSecurityCap"];
                _productConfigDyn = (hpLedmProductConfigDyn)objs["hpLedmProductConfigDyn"];
            }
        }

        public void WriteSettings(XmlObjectManager.SetType setMethod)
        {
            // Null means nothing was read or assigned, so there is nothing to send.
            if (_deviceSecurityDyn != null)
            {
                base.WriteSettings(_deviceSecurityDyn, setMethod);
            }
        }

        private hpLedmSecurityDyn SetMediaHandlingDyn
        {
            get
            {
                // Creating the object only when first needed means a set-mode mapper sends a
                // security object only after Password has been assigned.
                if (_deviceSecurityDyn == null)
                {
                    _deviceSecurityDyn = this.ObjectManager.GetNewSettableLedmObject(typeof(hpLedmSecurityDyn)) as hpLedmSecurityDyn;
                }
                return _deviceSecurityDyn;
            }
        }

        public string Password
        {
            get
            {
                // The device keeps the password as base64 of its UTF-8 text (the setter below);
                // null when it holds none.
                return (_deviceSecurityDyn == null || _deviceSecurityDyn.Password == null) ? null
                    : UTF8Encoding.UTF8.GetString(Convert.FromBase64String(_deviceSecurityDyn.Password));
            }
            set
            {
                if (value == null)
                {
                    throw new InvalidDataException("Cannot set a null password.");
                }
                // Get the password length
                int maxPassLen = _deviceSecurityCap.PasswordStringLength;
                // Get the length of the password
                int passLen = value.Length;
                // Verify the length checks out
                if (passLen <= maxPassLen)
                {
                    // Get the supported encodings
                    Encoding[] enc = _deviceSecurityCap.PasswordEncodingSupport;
                    // By default, we have not considered an encoding scheme
                    bool encodeSet;
                    // Walks the supported encodings in the order the capability lists them and
                    // stops at the first one the switch handles; only base64 is handled, so other
                    // entries are passed over, and without a base64 entry no password is stored.
                    foreach (Encoding curEnc in enc)
                    {
                        encodeSet = false;
                        switch (curEnc)
                        {
                            case Encoding.base64:
                                // Encodes to match the getter's decode; for example "abc" becomes
                                // bytes 61 62 63 and then "YWJj".
                                String convDev = Convert.ToBase64String(UTF8Encoding.UTF8.GetBytes(value));
                                this.SetMediaHandlingDyn.Password = convDev;
                                encodeSet = true;
                                break;
                        }
                        // If handled break
                        if (encodeSet)
                        {
                            break;
                        }
                    }
                }
                // Too long of a string
                else
                {
                    // The message reports the capability limit, not the rejected length; the
                    // length compared is the UTF-16 character count before encoding, so a
                    // 17-character value fails against a limit of 16.
                    throw new OverflowException(String.Format("Password exceeds max number of characters ({0}).", maxPassLen));
                }
            }
        }

        public string ProductSerialNumber
        {
            get
            {
                return _productConfigDyn.SerialNumber;
            }
        }
    }
}

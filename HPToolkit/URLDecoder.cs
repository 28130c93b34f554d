// Written for this project: stands in for the missing toolkit class that undoes the escaping of a
// form value (BeldaFen DeviceSettingsRestorer).
using System;

namespace Com.HP.App.HPToolkit
{
    /// <summary>
    /// Undoes form escaping: '+' is a space, %XX a UTF-8 byte.
    /// </summary>
    public static class URLDecoder
    {
        public static string Decode(string value)
        {
            return Uri.UnescapeDataString((value ?? string.Empty).Replace('+', ' '));
        }
    }
}

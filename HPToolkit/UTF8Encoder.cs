// Written for this project: stands in for the missing toolkit class that escapes a form value
// (006 DeviceSettingsRestorer).
using System;

namespace Com.HP.App.HPToolkit
{
    /// <summary>
    /// Escapes a form value: its UTF-8 bytes, percent-encoded where they are not unreserved.
    /// </summary>
    public static class UTF8Encoder
    {
        public static string Encode(string value)
        {
            return Uri.EscapeDataString(value ?? string.Empty);
        }
    }
}

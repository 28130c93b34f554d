using System;

namespace Com.HP.App.Device.HPHTTPProxy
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

namespace Com.HP.App.HPTools
{
    public static partial class Preferences
    {
        /// <summary>
        /// Addresses of the web services the program talks to, from the preferences.
        /// </summary>
        public static class Manifest
        {
            /// <summary>
            /// The cartridge verification service (preference OCV_Checkerspot_URL); it already
            /// carries a query ("...?ver=0001"), to which the caller appends its own values.
            /// </summary>
            public static string OCV_Checkerspot_URL
            {
                get { return (string)GetValue("OCV_Checkerspot_URL"); }
            }
        }
    }
}

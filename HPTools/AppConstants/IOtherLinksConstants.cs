namespace Com.HP.App.AppConstants
{
    /// <summary>
    /// The product links of a printer: the keys of its property bag that give them, and the
    /// addresses used when it gives none.
    /// </summary>
    public struct IOtherLinksConstants
    {
        public const string HubLinkProductIDKey = "hubLinkProductID";
        public const string DefaultSupportURLKey = "defaultSupportURL";
        public const string DefaultSupportURL = "https://support.vendor.example/";
        public const string DefaultRegisterURLKey = "defaultRegisterURL";
        public const string DefaultRegisterURL = "https://register.vendor.example/";
    }
}

/*
 * Constant pieces from which a product-support address is put together: the scheme and separators,
 * then the host, the path segments and the query parameter names with their fixed values.
 */
namespace Com.HP.App.AppConstants
{
    /// <summary>
    /// Parts of the product-support ("hub") address: https://host/context/application?query.
    /// </summary>
    public struct IHubLinkConstants
    {
        /// <summary>
        /// The hub-link version used when a printer names none.
        /// </summary>
        public const string HUB_Latest_Version = "2.1.1";

        public const string URLPrefex = "https://";
        public const string URLForslash = "/";
        public const string URLQuestion = "?";
        public const string URLEquals = "=";
        public const string URLAmpersand = "&";

        public const string HUB20_licensePlate = "support.vendor.example";
        public const string HUB20_context = "hub";
        public const string HUB20_application = "product";
        /// <summary>
        /// Each *Param is a query name; a name and value join with URLEquals and pairs with
        /// URLAmpersand, e.g. page=support&amp;client=printerapp.
        /// </summary>
        public const string HUB20_pageTypeParam = "page";
        public const string HUB20_pageTypeValue = "support";
        public const string HUB20_languageParam = "lang";
        public const string HUB20_countryParam = "cc";
        public const string HUB20_productParam = "product";
        public const string HUB20_queryParam = "query";
        public const string HUB20_clientParam = "client";
        public const string HUB20_clientValue = "printerapp";
    }
}

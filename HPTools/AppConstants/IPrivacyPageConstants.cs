/*
 * Names and web addresses for the supplies-ordering page, all compile-time string constants. The
 * file names cover the template and the page, style sheet and two direction-specific images
 * written from it. The addresses are bases to which a locale part and, for privacy and terms, a
 * file name are appended. Region codes and per-country locale parts pick the site variant, and
 * each of those two groups has a default that repeats its North American or US entry.
 */
namespace Com.HP.App.AppConstants
{
    /// <summary>
    /// The supplies-ordering (privacy) page: its template and the files written beside it, the
    /// vendor's web addresses it links to, and the locale part ("country/language/") and region of
    /// those addresses per country.
    /// </summary>
    public struct IPrivacyPageConstants
    {
        /// <summary>
        /// Bare file names with no folder part; a directory has to be combined with them before
        /// they are read or written.
        /// </summary>
        public const string SS_Priv_Pg_TemplateName = "supplies_ordering_template.html";
        public const string Priv_Pg_HTMLFileName = "supplies_ordering.html";
        public const string Priv_Pg_PrivacyPageCss = "supplies_ordering.css";
        /// <summary>
        /// One image per reading direction, told apart only by the ltr and rtl endings of their
        /// names.
        /// </summary>
        public const string Priv_Pg_PrivacyPage_LtoR_Img = "supplies_ordering_ltr.png";
        public const string Priv_Pg_PrivacyPage_RtoL_Img = "supplies_ordering_rtl.png";

        /// <summary>
        /// The key of the page title in the page's strings table.
        /// </summary>
        public const string Priv_Str_PageTitle = "res_private_Page_string1";

        /// <summary>
        /// The mark in the template that the printer's supplies document replaces.
        /// </summary>
        public const string FormDataNewMarker = "ZZ_FORM_DATA";

        public const string HPDotComURL = "https://www.vendor.example/";
        public const string HPURLBase = "https://www.vendor.example/";
        /// <summary>
        /// These five bases have no trailing slash, unlike the bases above, so anything appended
        /// needs its own separator first; the No, LearnMore and SharedInfo addresses each extend
        /// the Yes address by one path segment.
        /// </summary>
        public const string SureSupplyYesURLBase = "https://www.vendor.example/ordersupplies";
        public const string SureSupplyNoURLBase = "https://www.vendor.example/ordersupplies/declined";
        public const string SureSupplyLearnMoreURLBase = "https://www.vendor.example/ordersupplies/learnmore";
        public const string SureSupplySharedInfoURLBase = "https://www.vendor.example/ordersupplies/sharedinfo";
        public const string InstSupportYesURLBase = "https://www.vendor.example/support/instant";
        public const string PrivacyURLBase = "https://www.vendor.example/";
        public const string PrivacyURLSuffex = "privacy.html";
        public const string TermsURLBase = "https://www.vendor.example/";
        public const string TermsURLSuffex = "terms.html";

        /// <summary>
        /// Lower-case region codes; RegionStrDefault has the same value as RegionStrNA, so the
        /// default region and North America give the same text.
        /// </summary>
        public const string RegionStrNA = "na";
        public const string RegionStrLA = "la";
        public const string RegionStrEMEA = "emea";
        public const string RegionStrAP = "ap";
        public const string RegionStrDefault = "na";

        /// <summary>
        /// Each entry is a country part, a slash, a language part and a trailing slash, all lower
        /// case; the language part is not always the country's own code, e.g. at/de/ and ch/de/
        /// pair a country with German, be/nl/ with Dutch, and ca/en/ with English.
        /// </summary>
        public const string CountrySubstrAA = "aa/ar/";
        public const string CountrySubstrAR = "ar/es/";
        public const string CountrySubstrAT = "at/de/";
        public const string CountrySubstrAU = "au/en/";
        public const string CountrySubstrBE = "be/nl/";
        public const string CountrySubstrBG = "bg/bg/";
        public const string CountrySubstrBO = "bo/es/";
        public const string CountrySubstrBR = "br/pt/";
        public const string CountrySubstrCA = "ca/en/";
        public const string CountrySubstrCB = "cb/en/";
        public const string CountrySubstrCH = "ch/de/";
        public const string CountrySubstrCL = "cl/es/";
        public const string CountrySubstrCN = "cn/zh/";
        public const string CountrySubstrCO = "co/es/";
        public const string CountrySubstrCZ = "cz/cs/";
        public const string CountrySubstrDE = "de/de/";
        public const string CountrySubstrDK = "dk/da/";
        public const string CountrySubstrEC = "ec/es/";
        public const string CountrySubstrEE = "ee/et/";
        public const string CountrySubstrES = "es/es/";
        public const string CountrySubstrFI = "fi/fi/";
        public const string CountrySubstrFR = "fr/fr/";
        public const string CountrySubstrGR = "gr/el/";
        public const string CountrySubstrHK = "hk/zh/";
        public const string CountrySubstrHR = "hr/hr/";
        public const string CountrySubstrHU = "hu/hu/";
        public const string CountrySubstrID = "id/id/";
        public const string CountrySubstrIE = "ie/en/";
        public const string CountrySubstrIL = "il/he/";
        public const string CountrySubstrIN = "in/en/";
        public const string CountrySubstrIT = "it/it/";
        public const string CountrySubstrJP = "jp/ja/";
        public const string CountrySubstrKR = "kr/ko/";
        public const string CountrySubstrLT = "lt/lt/";
        public const string CountrySubstrLV = "lv/lv/";
        public const string CountrySubstrME = "me/ar/";
        public const string CountrySubstrMX = "mx/es/";
        public const string CountrySubstrMY = "my/en/";
        public const string CountrySubstrNL = "nl/nl/";
        public const string CountrySubstrNO = "no/no/";
        public const string CountrySubstrNS = "ns/es/";
        public const string CountrySubstrNZ = "nz/en/";
        public const string CountrySubstrPE = "pe/es/";
        public const string CountrySubstrPH = "ph/en/";
        public const string CountrySubstrPL = "pl/pl/";
        public const string CountrySubstrPR = "pr/es/";
        public const string CountrySubstrPT = "pt/pt/";
        public const string CountrySubstrPY = "py/es/";
        public const string CountrySubstrRO = "ro/ro/";
        public const string CountrySubstrRU = "ru/ru/";
        public const string CountrySubstrSA = "sa/ar/";
        public const string CountrySubstrSE = "se/sv/";
        public const string CountrySubstrSG = "sg/en/";
        public const string CountrySubstrSI = "si/sl/";
        public const string CountrySubstrSK = "sk/sk/";
        public const string CountrySubstrSS = "ss/en/";
        public const string CountrySubstrTH = "th/th/";
        public const string CountrySubstrTR = "tr/tr/";
        public const string CountrySubstrTW = "tw/zh/";
        public const string CountrySubstrUA = "ua/uk/";
        /// <summary>
        /// The country part here is uk, not the ISO 3166 code GB.
        /// </summary>
        public const string CountrySubstrUK = "uk/en/";
        public const string CountrySubstrUS = "us/en/";
        public const string CountrySubstrUY = "uy/es/";
        public const string CountrySubstrUZ = "uz/ru/";
        public const string CountrySubstrVE = "ve/es/";
        public const string CountrySubstrVN = "vn/vi/";
        public const string CountrySubstrZA = "za/en/";
        /// <summary>
        /// The default locale part equals CountrySubstrUS, so falling back to it gives the US
        /// English site.
        /// </summary>
        public const string CountrySubstrDefault = "us/en/";
    }
}

/*
 * Maps a two-letter country code to a region string and a country substring once, at construction,
 * and builds privacy-page links from them. The constructor stores the code and calls initStrings,
 * which fills _region and _countrySubStr from IPrivacyPageConstants. After that, every getter only
 * reads those fields or constants. The region feeds the regional Sure Supply yes link and
 * getRegion. The substring goes between a base and a suffix to form the privacy policy and terms
 * of use links, and getLocale also returns it. The other getters return fixed constants that do
 * not depend on the country.
 */
using System;
using Com.HP.App.AppConstants;

namespace Com.HP.FrameworkUI
{
    /// <summary>
    /// No member changes the fields after the constructor, so another country needs a new instance.
    /// </summary>
    public class PrivacyPageURLGenerator
    {
        private string _country;
        /// <summary>
        /// Region string chosen by initStrings, taken from the RegionStr constants (NA, LA, EMEA,
        /// AP or Default). Only getSureSupplyYesURL and getRegion read it.
        /// </summary>
        private string _region;
        /// <summary>
        /// Per-country substring from the CountrySubstr constants. getLocale, getPrivacyPolicyURL
        /// and getTermsOfUseURL all share it, so the three always agree for one instance.
        /// </summary>
        private string _countrySubStr;

        /// <summary>
        /// countryCode must not be null, because initStrings calls ToLower on it and a null throws
        /// NullReferenceException. Any other string is accepted, including an empty one or an
        /// unlisted code, and gets the default region and substring.
        /// </summary>
        public PrivacyPageURLGenerator(string countryCode)
        {
            _country = countryCode;
            // This call must stay here because no getter computes its value lazily. Without it the
            // region and substring would stay null, and the URL getters would concatenate nothing
            // in their place.
            initStrings(countryCode);
        }

        /// <summary>
        /// With no path the link is the Sure Supply base joined to the region by a hyphen, so the
        /// region decides the page. With a path the region is ignored and the path is appended
        /// directly to the IXVEVO base, so it must carry any separator it needs.
        /// </summary>
        public string getSureSupplyYesURL(string sfsBaseURLPath)
        {
            string url = null;
            // Only null selects the regional link; an empty path still takes the else branch and
            // returns the bare IXVEVO base.
            if (sfsBaseURLPath == null)
            {
                // For example, "CA" or "us" selects RegionStrNA, giving SureSupplyYesURLBase, a
                // hyphen, then RegionStrNA. An unknown code puts RegionStrDefault in the same
                // place.
                url = IPrivacyPageConstants.SureSupplyYesURLBase + "-" + _region;
            }
            else
            {
                // Plain concatenation: the path is neither checked nor encoded, so its characters
                // reach the URL unchanged.
                url = IPrivacyPageConstants.HPURLBase + sfsBaseURLPath;
            }
            return url;
        }

        /// <summary>
        /// Unlike the yes link, the no link has no region or path variant, and every country gets
        /// the same constant.
        /// </summary>
        public string getSureSupplyNoURL()
        {
            string url = IPrivacyPageConstants.SureSupplyNoURLBase;
            return url;
        }
        public string getSureSupplyLearnMoreURL()
        {
            string url = IPrivacyPageConstants.SureSupplyLearnMoreURLBase;
            return url;
        }

        /// <summary>
        /// The instant support link takes no country input either. Only the Sure Supply yes link
        /// and the privacy and terms links vary by country.
        /// </summary>
        public string getInstantSupportYesURL()
        {
            string url = IPrivacyPageConstants.InstSupportYesURLBase;
            return url;
        }

        /// <summary>
        /// Returns the same substring that goes inside the privacy and terms URLs. For an unknown
        /// code this is CountrySubstrDefault.
        /// </summary>
        public string getLocale()
        {
            return _countrySubStr;
        }
        public string getPrivacyPolicyURL()
        {
            string url = null;
            // Built as base, then substring, then suffix. For "de" that is PrivacyURLBase, then
            // CountrySubstrDE, then PrivacyURLSuffex, with no separators added, so the constants
            // must supply them.
            url = IPrivacyPageConstants.PrivacyURLBase + _countrySubStr + IPrivacyPageConstants.PrivacyURLSuffex;

            return url;
        }
        public string getTermsOfUseURL()
        {
            string url = null;
            // Same pattern as the privacy link but with the Terms constants. For "jp" it is
            // TermsURLBase, then CountrySubstrJP, then TermsURLSuffex.
            url = IPrivacyPageConstants.TermsURLBase + _countrySubStr + IPrivacyPageConstants.TermsURLSuffex;

            return url;
        }

        /// <summary>
        /// Fixed link; the country code has no effect on it, nor on getHPDotComURL below.
        /// </summary>
        public string getSharedInfoURL()
        {
            string url = IPrivacyPageConstants.SureSupplySharedInfoURLBase;
            return url;
        }
        public string getHPDotComURL()
        {
            string url = IPrivacyPageConstants.HPDotComURL;
            return url;
        }

        public string getRegion()
        {
            // The region string chosen by initStrings. Unknown codes give RegionStrDefault here
            // rather than null.
            return _region;
        }
        /// <summary>
        /// One switch on the lower-cased code sets both fields, so "US", "Us" and "us" behave
        /// alike. Otherwise the match is exact: surrounding spaces or a longer tag such as "en-us"
        /// match no case and fall to default. Each branch assigns both fields together. A new entry
        /// must set both, or the one it skips stays null, since this runs only from the
        /// constructor.
        /// </summary>
        private void initStrings(string countryCode)
        {
            switch (countryCode.ToLower())
            {
                // North America: only "ca" and "us" map to RegionStrNA, each with its own
                // substring.
                case "ca":
                    _region = IPrivacyPageConstants.RegionStrNA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrCA;
                    break;
                case "us":
                    _region = IPrivacyPageConstants.RegionStrNA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrUS;
                    break;

                // These three begin the Latin America group, which runs to "ve".
                case "ar":
                    _region = IPrivacyPageConstants.RegionStrLA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrAR;
                    break;
                case "bo":
                    _region = IPrivacyPageConstants.RegionStrLA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrBO;
                    break;
                case "br":
                    _region = IPrivacyPageConstants.RegionStrLA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrBR;
                    break;
                // "cb" and "ns" are matched literally like every other label and share the Latin
                // America region with their neighbours.
                case "cb":
                    _region = IPrivacyPageConstants.RegionStrLA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrCB;
                    break;
                case "ns":
                    _region = IPrivacyPageConstants.RegionStrLA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrNS;
                    break;
                case "cl":
                    _region = IPrivacyPageConstants.RegionStrLA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrCL;
                    break;
                case "co":
                    _region = IPrivacyPageConstants.RegionStrLA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrCO;
                    break;
                case "ec":
                    _region = IPrivacyPageConstants.RegionStrLA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrEC;
                    break;
                case "mx":
                    _region = IPrivacyPageConstants.RegionStrLA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrMX;
                    break;
                // The labels here are not in alphabetical order ("py" comes before "pe"). Order
                // has no effect, because each label is distinct and a match needs exact equality.
                case "py":
                    _region = IPrivacyPageConstants.RegionStrLA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrPY;
                    break;
                case "pe":
                    _region = IPrivacyPageConstants.RegionStrLA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrPE;
                    break;
                case "pr":
                    _region = IPrivacyPageConstants.RegionStrLA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrPR;
                    break;
                case "uy":
                    _region = IPrivacyPageConstants.RegionStrLA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrUY;
                    break;
                case "ve":
                    _region = IPrivacyPageConstants.RegionStrLA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrVE;
                    break;

                // The EMEA group starts here and runs to "uz". Every case in it sets RegionStrEMEA
                // and differs only in the substring.
                case "aa":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrAA;
                    break;
                case "at":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrAT;
                    break;
                case "be":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrBE;
                    break;
                case "bg":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrBG;
                    break;
                case "hr":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrHR;
                    break;
                case "cz":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrCZ;
                    break;
                case "dk":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrDK;
                    break;
                case "ee":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrEE;
                    break;
                case "fi":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrFI;
                    break;
                // Worked example: "FR" lower-cases to "fr" and lands here. getPrivacyPolicyURL
                // then gives PrivacyURLBase + CountrySubstrFR + PrivacyURLSuffex, and
                // getSureSupplyYesURL(null) gives SureSupplyYesURLBase + "-" + RegionStrEMEA.
                case "fr":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrFR;
                    break;
                case "de":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrDE;
                    break;
                case "gr":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrGR;
                    break;
                case "hu":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrHU;
                    break;
                case "ie":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrIE;
                    break;
                case "il":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrIL;
                    break;
                case "it":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrIT;
                    break;
                case "lv":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrLV;
                    break;
                case "lt":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrLT;
                    break;
                case "me":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrME;
                    break;
                case "nl":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrNL;
                    break;
                case "no":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrNO;
                    break;
                case "pl":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrPL;
                    break;
                case "pt":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrPT;
                    break;
                case "ro":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrRO;
                    break;
                case "ru":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrRU;
                    break;
                case "sa":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrSA;
                    break;
                case "sk":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrSK;
                    break;
                case "si":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrSI;
                    break;
                case "za":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrZA;
                    break;
                case "es":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrES;
                    break;
                case "se":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrSE;
                    break;
                case "ch":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrCH;
                    break;
                case "tr":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrTR;
                    break;
                case "ua":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrUA;
                    break;
                // This branch matches "uk". There is no "gb" label, so "gb" gets the default
                // region and substring.
                case "uk":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrUK;
                    break;
                case "uz":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrUZ;
                    break;

                // The AP group begins here and runs to "vn", with each case setting RegionStrAP.
                case "au":
                    _region = IPrivacyPageConstants.RegionStrAP;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrAU;
                    break;
                case "cn":
                    _region = IPrivacyPageConstants.RegionStrAP;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrCN;
                    break;
                case "hk":
                    _region = IPrivacyPageConstants.RegionStrAP;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrHK;
                    break;
                case "in":
                    _region = IPrivacyPageConstants.RegionStrAP;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrIN;
                    break;
                case "id":
                    _region = IPrivacyPageConstants.RegionStrAP;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrID;
                    break;
                case "jp":
                    _region = IPrivacyPageConstants.RegionStrAP;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrJP;
                    break;
                case "kr":
                    _region = IPrivacyPageConstants.RegionStrAP;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrKR;
                    break;
                case "my":
                    _region = IPrivacyPageConstants.RegionStrAP;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrMY;
                    break;
                case "nz":
                    _region = IPrivacyPageConstants.RegionStrAP;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrNZ;
                    break;
                case "ph":
                    _region = IPrivacyPageConstants.RegionStrAP;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrPH;
                    break;
                case "sg":
                    _region = IPrivacyPageConstants.RegionStrAP;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrSG;
                    break;
                // Matched literally, like the other labels in this group.
                case "ss":
                    _region = IPrivacyPageConstants.RegionStrAP;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrSS;
                    break;
                case "tw":
                    _region = IPrivacyPageConstants.RegionStrAP;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrTW;
                    break;
                case "th":
                    _region = IPrivacyPageConstants.RegionStrAP;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrTH;
                    break;
                case "vn":
                    _region = IPrivacyPageConstants.RegionStrAP;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrVN;
                    break;
                // Catches every unlisted code, including the empty string and codes with spaces.
                // Every path through the switch assigns both fields, and an unknown country raises
                // no exception.
                default:
                    _region = IPrivacyPageConstants.RegionStrDefault;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrDefault;
                    break;

            }
        }

    }
}

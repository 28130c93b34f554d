/*
 * Maps a two-letter country code to a region string and a country substring once, at construction,
 * then builds SureSupply, InstantSupport, privacy and terms-of-use URLs from constants in
 * IPrivacyPageConstants. The constructor runs initStrings, whose switch fills _region and
 * _countrySubStr; every getter afterwards only reads those fields or returns a constant, so the
 * object keeps no other state and its results never change after construction. Only the SureSupply
 * "yes" URL and the privacy and terms URLs depend on the country; the other getters return the
 * same constant for any code.
 */
using System;
using Com.HP.App.AppConstants;

namespace Com.HP.App.Alerts
{
    /// <summary>
    /// Calculates the URL addresses to HP pages related to SureSupply and InstantSupport
    /// </summary>
    public class PrivacyPageURLGenerator
    {
        #region Member Attributes

        /// <summary>
        /// Country code exactly as passed to the constructor, before the lowercasing that
        /// initStrings applies for its switch.
        /// </summary>
        private string _country;
        /// <summary>
        /// Region string chosen by initStrings from one of the RegionStr constants; it is appended
        /// after a hyphen in the default SureSupply "yes" URL and returned by getRegion.
        /// </summary>
        private string _region;
        /// <summary>
        /// Country substring chosen by initStrings from one of the CountrySubstr constants; it sits
        /// between base and suffix in the privacy and terms URLs and is returned by getLocale.
        /// </summary>
        private string _countrySubStr;

        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="countryCode">2 character country code</param>
       
        public PrivacyPageURLGenerator(string countryCode)
        {
            // Stores the raw code first; initStrings then derives the two URL fields from the same
            // argument, so all URL getters are usable as soon as the constructor returns.
            this._country = countryCode;
            // A null countryCode makes the ToLower call in initStrings throw
            // NullReferenceException, so construction fails and no partly set object is returned.
            initStrings(countryCode);
        }

        /// <summary>
        /// Returns one of two URL forms, chosen only by whether sfsBaseURLPath is null; the country
        /// affects only the null case, through _region.
        /// </summary>
        public string getSureSupplyYesURL(string sfsBaseURLPath)
        {
            string retVal = null;
            // Null selects the region-specific default; any non-null value, including one with no
            // characters, takes the other branch and is appended to HPURLBase.
            if (sfsBaseURLPath == null)
            {
                // For a code such as "FR", initStrings picked RegionStrEMEA, so this yields
                // SureSupplyYesURLBase, then "-", then the EMEA region string.
                retVal = IPrivacyPageConstants.SureSupplyYesURLBase + "-" + _region;
            }
            else
            {
                // A supplied path is appended to the IXVEVO base as given, with no separator
                // added, so the caller must supply any leading slash the base lacks.
                retVal = IPrivacyPageConstants.HPURLBase + sfsBaseURLPath;
            }
            return retVal;
        }
            
        /// <summary>
        /// Returns the same constant for every country code; neither _region nor _countrySubStr is
        /// used.
        /// </summary>
        public string getSureSupplyNoURL()
        {
            string retVal = IPrivacyPageConstants.SureSupplyNoURLBase;
            return retVal;
        }

        public string getSureSupplyLearnMoreURL()
        {
            string retVal = IPrivacyPageConstants.SureSupplyLearnMoreURLBase;
            return retVal;
        }
        
        /// <summary>
        /// Country-independent: the InstantSupport "yes" URL is the base constant unchanged.
        /// </summary>
        public string getInstantSupportYesURL()
        {
            string retVal = IPrivacyPageConstants.InstSupportYesURLBase;
            return retVal;
        }
        
        /// <summary>
        /// Builds the privacy policy URL as base, country substring and suffix, in that order, with
        /// no separators added between the parts.
        /// </summary>
        public string getPrivacyPolicyURL()
        {
            string retVal = null;
            // With "jp", initStrings set _countrySubStr to CountrySubstrJP, so the result is
            // PrivacyURLBase + CountrySubstrJP + PrivacyURLSuffex; an unmatched code uses
            // CountrySubstrDefault in the middle.
            retVal = IPrivacyPageConstants.PrivacyURLBase + _countrySubStr + IPrivacyPageConstants.PrivacyURLSuffex;
            return retVal;

        }
        
        /// <summary>
        /// Same three-part scheme as getPrivacyPolicyURL but with the Terms base and suffix, so
        /// both URLs always carry the same country substring.
        /// </summary>
        public string getTermsOfUseURL()
        {
            string retVal = null;
            retVal = IPrivacyPageConstants.TermsURLBase + _countrySubStr + IPrivacyPageConstants.TermsURLSuffex;
            return retVal;
        }

        /// <summary>
        /// Country-independent; returns the shared-information constant as is.
        /// </summary>
        public string getSharedInfoURL()
        {
            string retVal = IPrivacyPageConstants.SureSupplySharedInfoURLBase;
            return retVal;
        }


        /// <summary>
        /// Country-independent; returns the HPDotComURL constant as is.
        /// </summary>
        public string getHPDotComURL()
        {
            string retVal = IPrivacyPageConstants.HPDotComURL;
            return retVal;
        }

        /// <summary>
        /// Exposes the region picked by the switch in initStrings, the same value the default
        /// SureSupply "yes" URL embeds.
        /// </summary>
        public string getRegion()
        {
            return _region;
        }


        /// <summary>
        /// Returns the country substring, not a separate locale value, so callers get exactly the
        /// piece placed inside the privacy and terms URLs.
        /// </summary>
        public string getLocale()
        {
            return _countrySubStr;
        }


        /// <summary>
        /// Sets _region and _countrySubStr together from a single switch; every branch, including
        /// default, assigns both fields, so neither is left at its initial null by an unmatched
        /// code.
        /// </summary>
        private void initStrings(string countryCode)
        {
            string countryCodeLowerCase = null;
            countryCodeLowerCase = countryCode;

            // Matching is done on the lowercased code, so "US", "Us" and "us" all reach the same
            // case; surrounding whitespace is not trimmed, so " us" falls to default.
            switch (countryCodeLowerCase.ToLower())
            {
                #region NA
                
                // Canada and the United States both take RegionStrNA and differ only in the
                // country substring placed into the privacy and terms URLs.
                case "ca":
                    _region = IPrivacyPageConstants.RegionStrNA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrCA;
                    break;
                case "us":
                    _region = IPrivacyPageConstants.RegionStrNA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrUS;
                    break;
                // From here through "ve", each case pairs RegionStrLA with its own country
                // substring, so these codes share one SureSupply "yes" URL but get distinct
                // privacy and terms URLs.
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
                #endregion
                #region LA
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
                #endregion
                #region EMEA
                // Each case from "aa" through "uz" pairs RegionStrEMEA with its own country
                // substring; the codes are matched literally, so "uk" is accepted here while "gb"
                // goes to the default branch.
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
                case "uk":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrUK;
                    break;
                case "uz":
                    _region = IPrivacyPageConstants.RegionStrEMEA;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrUZ;
                    break;
                #endregion
                #region AP
                // Each case from "au" through "vn" pairs RegionStrAP with its own country
                // substring.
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
                #endregion
                // Any code not listed, for example "xx" or a three-letter code, gets both default
                // constants; no error is raised, so an unknown country silently yields the default
                // URLs.
                default:
                    _region = IPrivacyPageConstants.RegionStrDefault;
                    _countrySubStr = IPrivacyPageConstants.CountrySubstrDefault;
                    break;
            }
        }
    }
}

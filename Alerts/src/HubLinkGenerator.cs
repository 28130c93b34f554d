/*
 * Builds a support hub URL for a client device from values stored on the device and the locale of
 * its view processor. The constructor fixes the link version, using the device's "hubLinkVersion"
 * entry when present and a constant otherwise. getHubLink then branches on that version. Version
 * "2.0" identifies the product by a product id stored on the device, and version "2.1.1" by the
 * device's model name with spaces turned into '+'. Both branches share one base path and one query
 * layout, and any other version string yields null.
 */
using System;
using System.Text;

using Com.HP.App.AppConstants;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;

namespace Com.HP.App.Alerts {
	
/// <summary>This class is used to generate the HP hub link URL.</summary>
public class HubLinkGenerator {
	
	/// <summary>Default version.</summary>
	private System.String _defaultVersion;
	
	/// <summary>Current device object.</summary>
	private Com.HP.App.HPToolkit.HPDevice.ClientDevice _currentDevice;
	
	/// <summary>The constructor of this class.</summary>
	/// <param name="currentDevice">the device's object, which to retrieve the linkURL from device.</param>
	public HubLinkGenerator(Com.HP.App.HPToolkit.HPDevice.ClientDevice currentDevice) 
	{
		// The constant is only the starting value; a "hubLinkVersion" entry on the device replaces
		// it, and the cast expects that entry to hold a string.
		_defaultVersion = Com.HP.App.AppConstants.IHubLinkConstants.HUB_Latest_Version;
		this._currentDevice = currentDevice;
		if (currentDevice.Contains("hubLinkVersion")) {
			_defaultVersion = (System.String) currentDevice["hubLinkVersion"];
		}
	}
	
	/// <summary>Get HubLink according to the properties queried from the current device object.
	/// The current device object have to be specified while using <code>getHubLink()</code></summary>
	/// <returns>the HubLink as String</returns>
	public System.String getHubLink(System.String baseURL) 
	{
		System.String hubLink = null;
		// hubLink stays null, and is returned as null, when there is no device or when the version
		// matches neither branch below.
		if (_currentDevice != null) {
			
			// Versions are compared by exact string equality, so a value such as "2.1" or "2.0.0"
			// matches no branch and the method returns null.
			if (_defaultVersion.Equals("2.0")) {
				//get locale language and country
				System.String locale_language = "en";
				System.String locale_country = "us";
				System.String product_id = "000000";
				
				// The "en", "us" and "000000" starting values are overwritten right away, so
				// language and country always come from the string factory of the device's
				// "ViewProcessor" entry.
				Com.HP.App.HPAppTools.ViewProcessor vp = (Com.HP.App.HPAppTools.ViewProcessor)_currentDevice["ViewProcessor"];
				Com.HP.App.HPToolkit.StringFactory stringFactory = vp.StringFactory;
				locale_language = stringFactory.Language;
				locale_country = stringFactory.Country;
				product_id = (System.String)_currentDevice[Com.HP.App.AppConstants.IOtherLinksConstants.HubLinkProductIDKey];
				
				// When the device holds no product id, no URL is built and the device's default
				// support URL entry is returned instead.
				if (product_id != null) {
					System.Text.StringBuilder urlString = new System.Text.StringBuilder();
					// A null or empty baseURL selects the built-in prefix, license plate, context
					// and application path; any other value replaces that whole path, and the
					// query string is appended in both cases.
					if (baseURL != null && !baseURL.Equals(System.String.Empty)) {
						urlString.Append(baseURL);
					}
					else {
						urlString.Append(Com.HP.App.AppConstants.IHubLinkConstants.URLPrefex).Append(Com.HP.App.AppConstants.IHubLinkConstants.HUB20_licensePlate).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLForslash).Append(Com.HP.App.AppConstants.IHubLinkConstants.HUB20_context).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLForslash).Append(Com.HP.App.AppConstants.IHubLinkConstants.HUB20_application);
					}
					// Parameters are appended in a fixed order: page type, language, country,
					// product id, client. Values go in as they are, without URL encoding.
					urlString.Append(Com.HP.App.AppConstants.IHubLinkConstants.URLQuestion).Append(Com.HP.App.AppConstants.IHubLinkConstants.HUB20_pageTypeParam).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLEquals).Append(Com.HP.App.AppConstants.IHubLinkConstants.HUB20_pageTypeValue).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLAmpersand).Append(Com.HP.App.AppConstants.IHubLinkConstants.HUB20_languageParam).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLEquals).Append(locale_language).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLAmpersand).Append(Com.HP.App.AppConstants.IHubLinkConstants.HUB20_countryParam).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLEquals).Append(locale_country).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLAmpersand).Append(Com.HP.App.AppConstants.IHubLinkConstants.HUB20_productParam).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLEquals).Append(product_id).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLAmpersand).Append(Com.HP.App.AppConstants.IHubLinkConstants.HUB20_clientParam).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLEquals).Append(Com.HP.App.AppConstants.IHubLinkConstants.HUB20_clientValue);
					
					hubLink = urlString.ToString();
				}
				else {
					hubLink = (System.String)_currentDevice[Com.HP.App.AppConstants.IOtherLinksConstants.DefaultSupportURLKey];
				}
			}
			else if (_defaultVersion.Equals("2.1.1")) {
				//get locale language and country
				System.String locale_language = "en";
				System.String locale_country = "us";
				System.String product_name = _currentDevice.ModelName;
				System.String query_name = null;
				// Trimming first keeps leading or trailing spaces from turning into '+'. After the
				// trim a space cannot sit at index 0, so the test below is true exactly when the
				// name contains a space.
				product_name = product_name.Trim();
				if (product_name.IndexOf(" ") > 0) {
					// query string can not include space, use '+' substitute for it
					System.Text.StringBuilder bd = new System.Text.StringBuilder();
					// Each space is replaced on its own, so "LaserJet 1020  Plus" with two spaces
					// becomes "LaserJet+1020++Plus". Only spaces are changed, and other characters
					// pass through unencoded.
					for (int i = 0; i < product_name.Length; i++) {
						if (product_name[i].ToString().Equals(" ")) {
							bd.Append("+");
						} else {
							bd.Append(product_name[i]);
						}
					}
					query_name = bd.ToString();
				} else {
					query_name = product_name;
				}
				
				Com.HP.App.HPAppTools.ViewProcessor vp = (Com.HP.App.HPAppTools.ViewProcessor)_currentDevice["ViewProcessor"];
                Com.HP.App.HPToolkit.StringFactory stringFactory = vp.StringFactory;
				locale_language = stringFactory.Language;
				locale_country = stringFactory.Country;
				
				if (query_name != null) {
					System.Text.StringBuilder urlString = new System.Text.StringBuilder();
					if (baseURL != null && !baseURL.Equals(System.String.Empty)) {
						urlString.Append(baseURL);
					}
					else {
						urlString.Append(Com.HP.App.AppConstants.IHubLinkConstants.URLPrefex).Append(Com.HP.App.AppConstants.IHubLinkConstants.HUB20_licensePlate).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLForslash).Append(Com.HP.App.AppConstants.IHubLinkConstants.HUB20_context).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLForslash).Append(Com.HP.App.AppConstants.IHubLinkConstants.HUB20_application);
					}
					// Same layout as the 2.0 branch, except the fourth parameter is the query
					// parameter carrying the '+'-joined model name instead of the product id.
					urlString.Append(Com.HP.App.AppConstants.IHubLinkConstants.URLQuestion).Append(Com.HP.App.AppConstants.IHubLinkConstants.HUB20_pageTypeParam).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLEquals).Append(Com.HP.App.AppConstants.IHubLinkConstants.HUB20_pageTypeValue).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLAmpersand).Append(Com.HP.App.AppConstants.IHubLinkConstants.HUB20_languageParam).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLEquals).Append(locale_language).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLAmpersand).Append(Com.HP.App.AppConstants.IHubLinkConstants.HUB20_countryParam).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLEquals).Append(locale_country).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLAmpersand).Append(Com.HP.App.AppConstants.IHubLinkConstants.HUB20_queryParam).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLEquals).Append(query_name).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLAmpersand).Append(Com.HP.App.AppConstants.IHubLinkConstants.HUB20_clientParam).Append(Com.HP.App.AppConstants.IHubLinkConstants.URLEquals).Append(Com.HP.App.AppConstants.IHubLinkConstants.HUB20_clientValue);
					
					hubLink = urlString.ToString();
				}
				else {
					hubLink = (System.String)_currentDevice[Com.HP.App.AppConstants.IOtherLinksConstants.DefaultSupportURLKey];
				}
			}

		}
		return hubLink;
	}
}
}

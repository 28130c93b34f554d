/*
 * Builds an XML authentication request for up to four consumables described by a
 * SuppliesStatusArrayProcessor, then writes the per-consumable results back into it.
 * BuildOCVXmlRequest stores the processor and resets each supported color's status to NOT_QUERIED.
 * It then asks buildAuthentication for one Authentication per color, in the order CODE_2, CODE_3,
 * CODE_4, CODE_5, and numbers the ones returned 1..n. Finally it serializes them with a referrer
 * and a locale block. UpdateSuppliesOCVStatus relies on the _ssa and Authentications left by that
 * call to map each response Id back to a color, so it must run afterwards on the same instance.
 * Per-model settings come from OcvVerificationTypeFinder, and locale text comes from the user's
 * registry and kernel32.
 */
using System;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using Microsoft.Win32;
using System.Runtime.InteropServices;

using Com.HP.App.HPAppTools;
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.App.HPToolkit.HPDevice;
using static Com.HP.HPXML.Mapper.UiElementMapper;

namespace Com.HP.App.Alerts
{
	/// <summary>
	/// Summary description for OCVXmlRequest.
	/// </summary>
	public class OCVXmlRequest
	{
		#region Declartion Section

		/// <summary>
		/// Null until BuildOCVXmlRequest assigns it; status updates later read and write through
		/// it.
		/// </summary>
		SuppliesStatusArrayProcessor _ssa;
		/// <summary>
		/// Holds the built authentications in the order they were added, with Ids "1" through "n".
		/// </summary>
		Authentication[]	authentications;

		
		#endregion Declartion Section

		#region Public Methods

		#region Constructors
		public OCVXmlRequest() 
		{
			// Starts with one slot so that the first authentication returned, whatever its color,
			// can go to index 0 without growing the array.
			authentications = new Authentication[1];
		}

		#endregion Constructors

		#endregion Public Methods

		#region Private Methods

		#endregion Private Methods
	
		#region Member Variables
		/// <summary>
		/// Update to supplies' ocv results from xml response
		/// </summary>
		/// <param name="list">list of AuthenticationResponse objects</param>

		public void UpdateSuppliesOCVStatus(System.Collections.ArrayList list)
		{
			DebugOutput.WriteLine("Entering UpdateSuppliesOCVStatus", 3);

			// Every entry must be an AuthenticationResponse or the cast throws; a response whose
			// Id matches no stored authentication changes nothing.
			for (int i=0; i < list.Count; i++)
			{
				setOCVResponse((AuthenticationResponse)list[i]);
			}
			DebugOutput.WriteLine("Exit UpdateSuppliesOCVStatus", 3);
		}

		/// <summary>
		/// Getting the supplies ocv results
		/// </summary>
		public SuppliesStatusArrayProcessor SuppliesOCVStatus
		{
			get{ return _ssa; }
		}

		/// <summary>
		/// Getting the authetication list of current xml request
		/// </summary>
		public Authentication[] Authentications
		{
			get { return authentications; }
		}


		/// <summary>
		/// Build Xml request from supplies ocv results
		/// </summary>
		/// <param name="ssa">SuppliesStatusArrayProcessor</param>
		/// <param name="printerModel">printer model</param>
		/// <param name="printerSerialNumber">printer serial number</param>
		/// <returns>xml request as string</returns>
		public String BuildOCVXmlRequest(SuppliesStatusArrayProcessor ssa, String printerModel, String printerSerialNumber)
		{
			this._ssa = ssa;
			// Runs before any authentication is built, so a supported color that receives no
			// matching response keeps NOT_QUERIED.
			this.initializeOCVStatus();
		
			Referrer referrer = new Referrer();
			referrer.type = "x-referrer-path";
			// Joins a fixed prefix, the AppVersion preference and a fixed suffix.
			referrer.Value = "HPOCV20NPI:" + Preferences.GetValue("AppVersion") + "/individual";

			LocaleInformationSource locale=new LocaleInformationSource();
			locale.type = "printing-device";
			// Joins the language text with the country code; when both fallbacks are taken,
			// "en-US" and "US" give "en-US-US".
			locale.Language = GetLanguage() + "-" + GetCountryCode();
			// Writes the date, a literal T, then the local time, with no zone offset.
			locale.TimeStamp = DateTime.Now.ToString("yyyy-MM-ddT") + DateTime.Now.ToString("HH:mm:ss");

			LocaleInformationSource[] localeIS = new LocaleInformationSource[] {locale};

			LocaleInformationSources localeISs = new LocaleInformationSources();
			localeISs.LocaleInformationSource = localeIS;

			// index is the next Id to hand out and advances only when an authentication is
			// returned, so the Ids stay consecutive; for example, with black absent, cyan gets Id
			// 1 and lands in slot 0.
			int index = 1;
			Authentication blackAuthentication = this.buildAuthentication(index, UiConsumableLabelCodes.CODE_2, printerModel, printerSerialNumber);
			if (blackAuthentication != null)
			{
				// Black is always the first candidate, so it writes slot 0 directly.
				authentications[0] = blackAuthentication;
				index++;
			}

			Authentication cyanAuthentication = this.buildAuthentication(index, UiConsumableLabelCodes.CODE_3, printerModel,printerSerialNumber);
			if (cyanAuthentication != null)
			{
				// addToAuthetications overwrites slot 0 while index is still 1 and appends
				// otherwise.
				this.addToAuthetications(index, cyanAuthentication);
				index++;
			}

			Authentication magentaAuthentication= this.buildAuthentication(index, UiConsumableLabelCodes.CODE_4, printerModel, printerSerialNumber);
			if (magentaAuthentication != null)
			{
				this.addToAuthetications(index, magentaAuthentication);
				index++;
			}

			Authentication yellowAuthentication = this.buildAuthentication(index, UiConsumableLabelCodes.CODE_5, printerModel, printerSerialNumber);
			if (yellowAuthentication != null)
			{
				// Yellow is the last candidate, so index is not advanced.
				this.addToAuthetications(index, yellowAuthentication);
			}	
		
			AuthenticationList authenticationList = new AuthenticationList();
			authenticationList.Authentication = authentications;

			AuthenticationRequest authReq = new AuthenticationRequest();
			// The items are serialized under the root element in this order.
			object[] items = new object[] {referrer, localeISs, authenticationList};
			authReq.Items = items;

			try{
				// Namespace stuff
				XmlSerializer serializer = new XmlSerializer(typeof(AuthenticationRequest));
				MemoryStream memStream = new MemoryStream();
				XmlTextWriter OCVRequestWriter = new XmlTextWriter(memStream, Encoding.UTF8);
				serializer.Serialize(OCVRequestWriter, authReq);
				XmlDocument doc = new XmlDocument();

				// A non-zero position means the serializer wrote output; if nothing was written,
				// the method falls through and returns null.
				if (memStream.Position != 0) 
				{
					memStream.Seek(0, SeekOrigin.Begin);
					doc.Load(memStream);

					// After the XML declaration, the document's last child is the root request
					// element.
					XmlElement el = (XmlElement)doc.LastChild;
					// Clears the namespace attributes the serializer emitted, so the three
					// appended below are the only attributes on the root.
					el.RemoveAllAttributes();
					XmlAttribute att = doc.CreateAttribute("xmlns:xsi");
					att.Value ="http://www.w3.org/2001/XMLSchema-instance";
					el.Attributes.Append(att);
										
					// The xsi prefix with the schema-instance URI produces xsi:schemaLocation,
					// which pairs the request namespace with its schema file name.
					att = doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
					att.Value ="http://www.vendor.example/schemas/imaging/ljs/authenticationrequest/2010/04/27 AuthenticationRequest.xsd";
					el.Attributes.Append(att);
										
					att = doc.CreateAttribute("xmlns");
					att.Value = "http://www.vendor.example/schemas/imaging/ljs/authenticationrequest/2010/04/27";
					el.Attributes.Append(att);
					// Load leaves the stream at its end, so it is rewound so that Save writes from
					// the start.
					if (memStream.Position != 0) 
					{
						memStream.Seek(0, SeekOrigin.Begin);
					}

					doc.Save(memStream);
					// Rewinds again so the saved document can be read back as text.
					memStream.Seek(0, SeekOrigin.Begin);
					StreamReader reader = new StreamReader(memStream);
					string xml=reader.ReadToEnd();
					reader.Close();
					return xml;
				}
			}
			catch(Exception ex)
			{
				// Any failure while serializing, reloading or saving is logged, and the method
				// returns null.
				DebugOutput.WriteLine("OCVXmlRequest:BuidOCVXml:{0} ", 3, ex.Message);
			}
			return null;
		}

		public void SendRequest()
		{
		}

		#endregion Member Variables

		#region  Private Member Functions
		/// <summary>
		/// Build OCV Xml to request an authentication for a single consumable
		/// </summary>
		/// <param name="index">supply index in Xml</param>
		/// <param name="marker">consumable label code</param>
		/// <param name="printerModel">Printer Model</param>
		/// <param name="printerSerialNumber">Printer serial number</param>
		/// <returns>an OCV Authentication</returns>
		private Authentication buildAuthentication(int index, UiConsumableLabelCodes marker, String printerModel, String printerSerialNumber)
		{
			// These defaults fail the final check, so a color whose Supported flag is false
			// returns null without any lookup.
			UiConsumablesAuthorizationState authorizationState = UiConsumablesAuthorizationState.OTHER;
			UiConsumablesBrandOptions   brandOption = UiConsumablesBrandOptions.NONE;
			String verificationType = null;
			int year = 0;
			int month = 0;
			int day=0;
			String modeInfo = null;
			String lifeInfo = null;
			String serialNumber = null;
			String signature = null;
			VerificationData cartridgeModel;
			VerificationData cartridgelife;
			VerificationData cartridgeManuDate;
			VerificationData cartridgeSerialNumber;
			VerificationData printerSerialNumberVerification;
			VerificationData printerModelVerification;
			bool needReverese=false;
			// Each branch copies the same fields for its own color, using the enum member name,
			// such as "CODE_2", as the key for both finder lookups.
			if (marker == UiConsumableLabelCodes.CODE_2)
			{
				if (_ssa.BlackSupported)
				{
					verificationType = this.getOCVVerificationType(_ssa.Device, UiConsumableLabelCodes.CODE_2.ToString());
					// A supported color without a configured verification type stops here and
					// returns null.
					if (verificationType !=null)
					{
						authorizationState = _ssa.BlackCartridgeState;
						brandOption = _ssa.BlackCartridgeBrand;
						needReverese = this.needReverseSSN(_ssa.Device, UiConsumableLabelCodes.CODE_2.ToString());	
						modeInfo = _ssa.BlackCartridgeModelInformation;
						lifeInfo = _ssa.BlackCartridgeLife;
						year = _ssa.BlackCartridgeManufacturerDate.Year;
						month = _ssa.BlackCartridgeManufacturerDate.Month;
						day = _ssa.BlackCartridgeManufacturerDate.Day;
						serialNumber = _ssa.BlackCartridgeSerialNumber;
						signature = _ssa.BlackCartridgeSignature;
					}
					else
					{
						DebugOutput.WriteLine("Black- Fail to read authentication type", 3);
						return null;
					}
				}
			}
			else if (marker == UiConsumableLabelCodes.CODE_3)
			{
				if (_ssa.CyanSupported)
				{
					verificationType = this.getOCVVerificationType(_ssa.Device, UiConsumableLabelCodes.CODE_3.ToString());
					if (verificationType != null)
					{

						authorizationState = _ssa.CyanCartridgeState;
						brandOption = _ssa.CyanCartridgeBrand;
						needReverese = this.needReverseSSN(_ssa.Device, UiConsumableLabelCodes.CODE_3.ToString());	
						modeInfo = _ssa.CyanCartridgeModelInformation;
						lifeInfo = _ssa.CyanCartridgeLife;
						year = _ssa.CyanCartridgeManufacturerDate.Year;
						month = _ssa.CyanCartridgeManufacturerDate.Month;
						day = _ssa.CyanCartridgeManufacturerDate.Day;
						serialNumber = _ssa.CyanCartridgeSerialNumber;
						signature = _ssa.CyanCartridgeSignature;
					}
					else
					{
						DebugOutput.WriteLine("cyan- Fail to read authentication type", 3);
						return null;
					}
				}
			}
			else if (marker == UiConsumableLabelCodes.CODE_4)
			{
				if (_ssa.MagentaSupported)
				{
					verificationType = this.getOCVVerificationType(_ssa.Device, UiConsumableLabelCodes.CODE_4.ToString());
					if (verificationType != null)
					{
						authorizationState = _ssa.MagentaCartridgeState;
						brandOption = _ssa.MagentaCartridgeBrand;
						modeInfo = _ssa.MagentaCartridgeModelInformation;
						needReverese = this.needReverseSSN(_ssa.Device, UiConsumableLabelCodes.CODE_4.ToString());	
						lifeInfo = _ssa.MagentaCartridgeLife;
						year = _ssa.MagentaCartridgeManufacturerDate.Year;
						month = _ssa.MagentaCartridgeManufacturerDate.Month;
						day = _ssa.MagentaCartridgeManufacturerDate.Day;
						serialNumber = _ssa.MagentaCartridgeSerialNumber;
						signature = _ssa.MagentaCartridgeSignature;
					}
					else
					{
						DebugOutput.WriteLine("Magenta- Fail to read authentication type", 3);
						return null;
					}
				}
			}
			else if (marker == UiConsumableLabelCodes.CODE_5)
			{
				if (_ssa.YellowSupported)
				{
					verificationType = this.getOCVVerificationType(_ssa.Device, UiConsumableLabelCodes.CODE_5.ToString());
					if (verificationType != null)
					{
						authorizationState = _ssa.YellowCartridgeState;
						brandOption = _ssa.YellowCartridgeBrand;
						needReverese = this.needReverseSSN(_ssa.Device, UiConsumableLabelCodes.CODE_5.ToString());	
						modeInfo = _ssa.YellowCartridgeModelInformation;
						lifeInfo = _ssa.YellowCartridgeLife;
						year = _ssa.YellowCartridgeManufacturerDate.Year;
						month = _ssa.YellowCartridgeManufacturerDate.Month;
						day = _ssa.YellowCartridgeManufacturerDate.Day;
						serialNumber = _ssa.YellowCartridgeSerialNumber;
						signature = _ssa.YellowCartridgeSignature;
					}
					else
					{
						DebugOutput.WriteLine("Yellow- Fail to read authentication type", 3);
						return null;
					}
				}
			}


			// Only the exact authorization state and brand option tested here, together with a
			// found verification type, produce an authentication; anything else is logged and
			// yields null.
			if (authorizationState == UiConsumablesAuthorizationState.HP_IDENTIFIED && brandOption == UiConsumablesBrandOptions.HP_GENUINE && verificationType != null)
			{
				Verification verification = new Verification();
				verification.type = verificationType;
				// Stores the color so that setOCVResponse can route a response, found by Id, back
				// to this color.
				verification.colorMarker = marker;
			
				cartridgeModel = new VerificationData();
				cartridgeModel.type = "x-laserjet-cartridge-model-indicator";
				// modeInfo and lifeInfo must be non-null here, since calling ToUpper on null
				// throws.
				cartridgeModel.Value = modeInfo.ToUpper();


				cartridgelife = new VerificationData();
				cartridgelife.type = "x-laserjet-cartridge-life";
				cartridgelife.Value = lifeInfo.ToUpper();

				cartridgeManuDate = new VerificationData();
				cartridgeManuDate.type = "x-laserjet-cartridge-manu-date";
				// Puts the day in the low 5 bits, the month in the next 4 and the year offset from
				// 2000 above them, then writes uppercase hex with no padding; year offset 15,
				// month 3, day 10 gives 7680+96+10 = 7786, written "1E6A".
				int date = (year - 2000) * 512 + month * 32 + day; 
				string encodeManufactureDate = date.ToString("X");
				cartridgeManuDate.Value = encodeManufactureDate;
			
				cartridgeSerialNumber = new VerificationData();
				cartridgeSerialNumber.type = "x-laserjet-supplyserialnum";
				// serialNumber must be decimal text that fits in Int32, or int.Parse throws; this
				// runs outside BuildOCVXmlRequest's try block, so the exception reaches that
				// method's caller.
				int ssn=int.Parse(serialNumber);
				// X8 pads to eight uppercase hex digits; 305419896 becomes "12345678".
				string hexSSN =ssn.ToString("X8");
				if (needReverese)
				{
					//Little Endian
					string leftValue = hexSSN.Substring(0,4);
					// Swaps the two four-digit halves, so "12345678" becomes "56781234";
					// needReverseSSN decides whether the swap happens.
					string rightValue = hexSSN.Substring(4,4);
					cartridgeSerialNumber.Value = rightValue + leftValue;
				}
				else
				{
					//Big Endian
					cartridgeSerialNumber.Value = hexSSN;
				}
				
				printerSerialNumberVerification = new VerificationData();
				printerSerialNumberVerification.type = "x-laserjet-printer-serial-number";
				printerSerialNumberVerification.Value = printerSerialNumber;

				printerModelVerification= new VerificationData();
				printerModelVerification.type = "x-laserjet-printer-model-string";
				// Strips spaces and upper-cases the text, so "Abc 12" is sent as "ABC12".
				string tempPrinterModel = printerModel.Replace(" ", "");
				printerModelVerification.Value = tempPrinterModel.ToUpper();
			
				VerificationData verificationDataSignature = null;
				// Only this verification type adds a signature entry; every other type sends six
				// data entries.
				if (verificationType == "x-laserjet-cartridgeDigitalSignature")
				{
					verificationDataSignature = new VerificationData();
					verificationDataSignature.type = "x-laserjet-cartridge-signature";
					verificationDataSignature.Value = signature;
				}
			
				if (verificationDataSignature != null)
				{
					// The data entries are sent in this fixed order.
					VerificationData[] verificationData = new VerificationData[]{cartridgeModel,cartridgelife, cartridgeManuDate, cartridgeSerialNumber, printerSerialNumberVerification, printerModelVerification, verificationDataSignature};
					verification.VerificationData = verificationData;
				}
				else
				{
					VerificationData[] verificationData = new VerificationData[]{cartridgeModel,cartridgelife, cartridgeManuDate, cartridgeSerialNumber, printerSerialNumberVerification, printerModelVerification};
					verification.VerificationData = verificationData;
				}
				Authentication authentication = new Authentication();
				// The Id is the string form of index, and setOCVResponse matches responses against
				// it.
				authentication.Id = index.ToString();
				authentication.Verification = verification;

				return authentication;
			}
			else
			{
				DebugOutput.WriteLine("No a genuine hp", 3);
				
			}
			return null;
		}

		private System.Collections.ArrayList buildAuthenticationList(SuppliesStatusArrayProcessor ssa)
		{
			return null;
		}

		private void initializeOCVStatus()
		{
			// Only supported colors are reset; the others keep whatever status they already had.
			if (_ssa.BlackSupported)
				_ssa.BlackOcvStatus = OCVAuthenticationStatus.NOT_QUERIED;
			if (_ssa.CyanSupported)
				_ssa.CyanOcvStatus = OCVAuthenticationStatus.NOT_QUERIED;
			if (_ssa.MagentaSupported)
				_ssa.MagentaOcvStatus = OCVAuthenticationStatus.NOT_QUERIED;
			if (_ssa.YellowSupported)
				_ssa.YellowOcvStatus = OCVAuthenticationStatus.NOT_QUERIED;
		}

		private void setOCVResponse(AuthenticationResponse response)
		{

			// Linear search: the first authentication with the response's Id is updated, and the
			// method then returns.
			for (int i=0; i <authentications.Length;i++)
			{
				if (response.Id == authentications[i].Id)
				{
					if (authentications[i].Verification.colorMarker == UiConsumableLabelCodes.CODE_2)
					{
						_ssa.BlackOcvStatus = response.ResultCode;
					}
					else if (authentications[i].Verification.colorMarker == UiConsumableLabelCodes.CODE_3)
					{
						_ssa.CyanOcvStatus= response.ResultCode;
					}
					else if (authentications[i].Verification.colorMarker == UiConsumableLabelCodes.CODE_4)
					{
						_ssa.MagentaOcvStatus = response.ResultCode;
					}
					else
					{
						// Any marker other than CODE_2 to CODE_4 lands here; buildAuthentication
						// is only called with CODE_2 to CODE_5, so in practice this is CODE_5.
						_ssa.YellowOcvStatus =  response.ResultCode;
					}
					return;
				}
			}
		}

		private void addToAuthetications(int index, Authentication item)
		{
			// An index of 1 means nothing has been placed yet, so slot 0 is reused instead of
			// growing the array.
			if (index == 1)
				this.authentications[0] = item;
			else
			{
				// Copies into an array one longer and puts the item last; with index 3, a
				// two-element array becomes three with the item at [2].
				Authentication[] temp = new Authentication[authentications.Length + 1];
				Array.Copy(authentications, 0, temp, 0, authentications.Length);
				temp[temp.Length-1] = item;
				this.authentications = temp;
			}
		}

		private bool needReverseSSN(ClientDevice device, String consumablecode)
		{
			string rootDir = (string)Preferences.GetValue("RootDirectory");
			// The device must be a Device to read BaseModelName, otherwise the cast throws.
			string basemodel = (string)((Com.HP.App.HPToolkit.HPDevice.Device)device)["BaseModelName"];
			OcvVerificationTypeFinder finder = new OcvVerificationTypeFinder(rootDir, basemodel, device.ModelName);
			//Look for RevserseSSN keyword
			String cCode = consumablecode.ToUpper() + "SSN";
			string cCodeLowerCase = consumablecode.ToLower() + "SSN";
			if (finder.Count >0)
			{
				for (int i=0; i <finder.Count;i++ )
				{
					if (finder.ContainsKey(cCode))
						return (Boolean)finder[cCode];
					else if (finder.ContainsKey(cCodeLowerCase))
						return (Boolean)finder[cCodeLowerCase];
				}
			}
			// When no key is found or the finder is empty, no swap is made and the serial keeps
			// its big-endian order.
			return false;
		}

		private string getOCVVerificationType(ClientDevice device, string consumableCode) 
		{
			DebugOutput.WriteLine("getOCVVerificationType >>", 3);
			string rootDir = (string)Preferences.GetValue("RootDirectory");
			string basemodel = (string)((Com.HP.App.HPToolkit.HPDevice.Device)device)["BaseModelName"];
			OcvVerificationTypeFinder finder =null;
			try
			{
				// A failure to build the finder is logged and treated as having no verification
				// type.
				finder = new OcvVerificationTypeFinder(rootDir, basemodel, device.ModelName);
			}
			catch(System.Exception ex)
			{
				DebugOutput.WriteLine("got exception in getOCVVerificationType" + ex.Message, 3);
				return null;
			}

			// The upper-case key is tried before the lower-case one, and the first value found is
			// returned as a string.
			String CCode = consumableCode.ToUpper();
			string cCodeLowerCase = consumableCode.ToLower();
			if (finder.Count >0)
			{
				for (int i=0; i <finder.Count;i++ )
				{
					if (finder.ContainsKey(CCode))
					{
						DebugOutput.WriteLine("Verification type = " +  (string)finder[CCode], 3);
						return (string)finder[CCode];
					}
					else if (finder.ContainsKey(cCodeLowerCase))
					{
						DebugOutput.WriteLine("Verification type = " +  (string)finder[cCodeLowerCase], 3);
						return (string)finder[cCodeLowerCase];
					}
				}
			}

			DebugOutput.WriteLine("Return null from getOCVVerificationType", 3);
			return null;
		}

		[DllImport("kernel32.dll",CharSet = CharSet.Auto)]
		private static extern int GetGeoInfo(uint GeoId, uint Geotype, System.Text.StringBuilder lpGeoData, int cchData, int langid);

		public static string GetCountryCode()
		{
			uint GEOID_CODE = 4;
			System.Text.StringBuilder countryCode = new System.Text.StringBuilder(256);
			const string GeoKey = @"Control Panel\International\Geo";

			// Reads the Nation value under the user's Geo key and passes it as the geo id to
			// GetGeoInfo with a 256-character buffer; a missing key or value, or an exception
			// while parsing or calling, yields "US".
			RegistryKey GKey = Registry.CurrentUser.OpenSubKey(GeoKey);
			if (GKey != null)
			{
				object oNation = GKey.GetValue("Nation");
				if ( oNation != null )
				{
					try
					{
						GetGeoInfo( uint.Parse(oNation.ToString()) , GEOID_CODE, countryCode, 256, 0);
					}
					catch(System.Exception ex)
					{
						DebugOutput.WriteLine("GetGeoInfo failed:" + ex.Message,3);
						return "US";
					}
					DebugOutput.WriteLine("country code =" + countryCode.ToString(), 3);
					return countryCode.ToString();
				}
			}
			DebugOutput.WriteLine("Fail getting geo key",3);
			return "US";
		}

		[DllImport("kernel32.dll",CharSet = CharSet.Auto)]
		private static extern int GetLocaleInfo(
			uint Locale,
			uint LocalType,
			System.Text.StringBuilder lpLocaleData,
			uint cchData);

		public static string GetLanguage()
		{
			string lang = null;
			
			// Prefers the LocaleName value under the user's International key and falls back to
			// GetOSLang when the key or the value is missing.
			RegistryKey localReg = Registry.CurrentUser.OpenSubKey(@"Control Panel\International");
					
			if (localReg != null)
			{
				object oLocal = localReg.GetValue("LocaleName");
				DebugOutput.WriteLine("found regkey", 3);
			
				if ( oLocal!= null )
				{
					lang = oLocal.ToString();
					DebugOutput.WriteLine("found local name: lang=" + lang,3);
				}
				else
				{
					DebugOutput.WriteLine("local name not found",3);
					lang = GetOSLang();
				}
			}
			else
			{
				DebugOutput.WriteLine("regkey not found",3);
				lang = GetOSLang();
			}
				
			return lang;
		}

		private static string GetOSLang()
		{
			DebugOutput.WriteLine("Enter GetOSLang()", 3);
			string strLang = null;
			uint BUFFER_SIZE = 85;
			uint LOCALE_SENGLANGUAGE = 0x00000059;
			uint LOCALE_USER_DEFAULT   = 0x00000400;
			System.Text.StringBuilder buffer = new System.Text.StringBuilder((int)BUFFER_SIZE);
			// Queries the user-default locale into an 85-character buffer; a positive return
			// counts as success, and anything else gives "en-US".
			int iRetval = GetLocaleInfo(LOCALE_USER_DEFAULT,LOCALE_SENGLANGUAGE,buffer,BUFFER_SIZE);
			if (iRetval > 0 )
			{
				strLang = buffer.ToString();
				DebugOutput.WriteLine("GetLocalInfo success: Local name =" + strLang, 3);
			}
			else
			{
				strLang = "en-US";
				DebugOutput.WriteLine("GetLocalInfo failed: Local name =" + strLang, 3);
			}
			return strLang;
		}

		#endregion Private Member Functions


	}
}

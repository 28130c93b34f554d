/*
 * Turns one or more printer status codes into up to three display lines, a severity, a help link
 * code, link flags and per-supply page and part data for one device. Every constructor stores the
 * codes and static tree, counts the non-zero codes and dispatches to a one- to four-code handler
 * that fills _statusMessages with localized strings. The four-code handler uses CodeIdentifier to
 * spot a mount/tray, type, size and press-checkmark set and merges it into three lines. The alerts
 * constructor then rewrites supply-warning lines with pages remaining and resolves help, picture
 * and link data from per-model finders or XML fallbacks. Severity and SeverityString are derived
 * from the first stored code each time they are read.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;
using Com.HP.App.HPTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.HPXML.PLSXML;
using Com.HP.HPXML.PLSXML.StaticTree;

namespace Com.HP.App.HPAppTools
{
	/// <summary>
	/// All processing happens inside a constructor, so an instance is used once: construct it, then
	/// read the getters, which return the values computed there.
	/// </summary>
	public class DeviceStatusProcessor
	{
		#region Private Fields
		/// <summary>
		/// In some cases, this property will have three elements, and the first element
		/// will be null, to accomodate the direction to leave that line blank.
		/// Cases of really long line 1, for the notification window.
		/// </summary>
		private string[] _statusMessages;
		/// <summary>
		/// Set only by LinksNeededCheckAndModification, so it stays null after the single-code and
		/// three-argument constructors.
		/// </summary>
		private string _helpLinkCode;
		/// <summary>
		/// These link flags are assigned only on the alerts constructor path; with the other
		/// constructors they keep the default false.
		/// </summary>
		private bool _fraudLink;
		private bool _orderSuppliesLink;
		private bool _suppliesStatusLink;
		private bool _returnandRecyclingLink;
		/// <summary>
		/// Becomes true only when the per-model links file loaded and has an offers table holding
		/// the first code's identifier; the XML fallback path never sets it.
		/// </summary>
		private bool _suppliesOffersLink;
		/// <summary>
		/// Generic supply values are filled only on the supply-warning path, from the first colour
		/// whose order code is present.
		/// </summary>
		private string _genericSupplyPagesRemaining;
		private string _genericSupplyPartNumber;
		/// <summary>
		/// Per-colour values are filled only on the non-supply-warning path, for each colour that
		/// the supply status object carries.
		/// </summary>
		private string _blackSupplyPagesRemaining;
		private string _blackSupplyPartNumber;
		private string _yellowSupplyPagesRemaining;
		private string _yellowSupplyPartNumber;
		private string _magentaSupplyPagesRemaining;
		private string _magentaSupplyPartNumber;
		private string _cyanSupplyPagesRemaining;
		private string _cyanSupplyPartNumber;
		/// <summary>
		/// Exposed as DynamicPicture; stays null unless the picture finder maps the first code's
		/// identifier.
		/// </summary>
		private string _SpecialPicture;
		/// <summary>
		/// Smallest possible value, 1.  Highest possible value, 4.
		/// Number of lines that status message(s) should occupy.
		/// </summary>
		private int _numStatusLines;
		/// <summary>
		/// Constructors set this to Normal, but every read of Severity overwrites it from the first
		/// code's parent class.
		/// </summary>
		private DeviceStatusSeverity _devStatusSeverity;
		private DeviceStatusSeverityString _devStatusSeverityString;
		/// <summary>
		/// On the multi-code path this is the caller's array as given, zeros in place, not the
		/// collapsed copy; ContainsThisCode, Severity, SeverityString and the link lookup all read
		/// it, so index 0 can be zero even when later codes are not.
		/// </summary>
		private short[] _statusCodes;
		private Phx _staticTree;
		#endregion

		#region GettersSetters
		/// <summary>
		/// Plain read-only accessors for the supply values filled by
		/// SupplyWarningCheckAndModification; each is null when that path did not set it.
		/// </summary>
		public string GenericSupplyPagesRemaining
			{
			get {
				return _genericSupplyPagesRemaining;
			}
		}
		public string GenericSupplyPartNumber
			{
			get {
				return _genericSupplyPartNumber;
			}
		}
		public string BlackSupplyPagesRemaining
			{
			get {
				return _blackSupplyPagesRemaining;
			}
		}
		public string BlackSupplyPartNumber
			{
			get {
				return _blackSupplyPartNumber;
			}
		}
		public string YellowSupplyPagesRemaining
			{
			get {
				return _yellowSupplyPagesRemaining;
			}
		}
		public string YellowSupplyPartNumber
			{
			get {
				return _yellowSupplyPartNumber;
			}
		}
		public string MagentaSupplyPagesRemaining
			{
			get {
				return _magentaSupplyPagesRemaining;
			}
		}
		public string MagentaSupplyPartNumber
			{
			get {
				return _magentaSupplyPartNumber;
			}
		}
		public string CyanSupplyPagesRemaining
			{
			get {
				return _cyanSupplyPagesRemaining;
			}
		}
		public string CyanSupplyPartNumber
			{
			get {
				return _cyanSupplyPartNumber;
			}
		}
		public string DynamicPicture
			{
			get {
				return _SpecialPicture;
			}
		}
		#endregion

		/// <summary>
		/// Handles a single device status code.
		/// </summary>
		/// <param name="device"></param>
		/// <param name="statusCode"></param>
		/// <param name="staticTree"></param>
		public DeviceStatusProcessor(ClientDevice device, short statusCode, Phx staticTree)
			{
			// This path never collapses or falls back: a zero code leaves _numStatusLines at 0,
			// and no supply or link processing runs.
			_devStatusSeverity = DeviceStatusSeverity.Normal;
			_statusCodes = new short[1];
			_statusCodes[0] = statusCode;
			_staticTree = staticTree;
			_numStatusLines = GetNumStatusCodes(_statusCodes);
			// Three slots no matter how many codes arrive; the handlers only write indices 0 to 2,
			// and unused slots stay null.
			_statusMessages = new string[3];
			HandleOneDeviceStatusLine(_statusCodes, device, staticTree);
		}

		/// <summary>
		/// Handles classic constructor for Alerts and Printer Status applications.
		/// </summary>
		/// <param name="device"></param>
		/// <param name="statusCodes"></param>
		/// <param name="staticTree"></param>
		public DeviceStatusProcessor(ClientDevice device, short[] statusCodes, Phx staticTree, bool isProcessingForAlerts, AlertTreeSupplyStatus ATSS)
			{
			// Order matters: the supply step reads _statusMessages, _staticTree and
			// SeverityString, and the link step reads _statusCodes[0], all of which
			// MultiCodeInitialization sets first.
			MultiCodeInitialization(device, statusCodes, staticTree);
			SupplyWarningCheckAndModification(device, ATSS);
			LinksNeededCheckAndModification(device);
			}

		/// <summary>
		/// Classic constructor for other HP Windows applications, and handles some WSF cases.  Mainly meant
		/// to support the External Web App
		/// </summary>
		/// <param name="device"></param>
		/// <param name="statusCodes"></param>
		/// <param name="staticTree"></param>
		public DeviceStatusProcessor(ClientDevice device, short[] statusCodes, Phx staticTree)
			{
			// Only message lines are built here; help code, picture and link flags keep their
			// defaults.
			MultiCodeInitialization(device, statusCodes, staticTree);
			}

		private void MultiCodeInitialization(ClientDevice device, short[] statusCodes, Phx staticTree)
			{
			_devStatusSeverity = DeviceStatusSeverity.Normal;
			_statusCodes = statusCodes;
			_staticTree = staticTree;
			// Counting happens before collapsing and counts zeros anywhere, e.g. {0, 5, 0, 9}
			// gives 2.
			_numStatusLines = GetNumStatusCodes(statusCodes);
			// Only the local parameter is rebound; the handlers get {5, 9, 0, 0} for the example
			// above while _statusCodes keeps {0, 5, 0, 9}.
			statusCodes = CollapseStatusCodes(statusCodes);

			_statusMessages = new string[3];

			switch (_numStatusLines)
				{
				case 1:
					HandleOneDeviceStatusLine(statusCodes, device, staticTree);
					break;
				case 2:
					HandleTwoDeviceStatusLine(statusCodes, device, staticTree);
					break;
				case 3:
					HandleThreeDeviceStatusLine(statusCodes, device, staticTree);
					break;
				case 4:
					HandleFourDeviceStatusLine(statusCodes, device, staticTree);
					break;
				// Reached when no code is non-zero or more than four are; the count is forced to 1
				// and only the first collapsed entry is mapped, which is 0 when all codes were
				// zero.
				default:
					_numStatusLines = 1;
					HandleOneDeviceStatusLine(statusCodes, device, staticTree);
					break;
				}
			}

		private void SupplyWarningCheckAndModification(ClientDevice device, AlertTreeSupplyStatus ATSS)
			{
			// The alert tree's supply warning definitions hold the specific order and replace
			// codes compared below.
			AlertDeviceStatusDefinitions severityClass =
				_staticTree.AlertDeviceStatusSupport;
			SupplyWarningDefinitions supplyClass =
				severityClass.SuppliesWarnings;
			// SeverityString returns an enum member name, so this matches the SupplyWarning
			// member; a null supply status object skips both branches and leaves messages and
			// supply fields untouched.
			if (SeverityString == "SupplyWarning" &&  ATSS != null)
				{
				string statusString1 = _statusMessages[0];
				string statusString2 = _statusMessages[1];
				string statusString3 = _statusMessages[2];

				// Only messages that leave the third slot free are rewritten; a message already
				// using three lines is kept as it is.
				if (statusString3 == null)
					{
					// The old second line moves down to the third slot and the second becomes a
					// localized pages-remaining label; e.g. {"A", "B", null} with the black order
					// code and 120 pages becomes {"A", label + " 120", "B"}.
					statusString3 = statusString2;
					ViewProcessor viewProcessor = (ViewProcessor)device["ViewProcessor"];
					StringFactory stringFactory = viewProcessor.StringFactory;
					statusString2 = stringFactory.GetString("res_Approximate_Pages_Remaining_colon");

			    // These codes are read from the tree on each call and matched against
			    // _statusCodes, not the collapsed copy.
			    short devStatusOrderBlack = supplyClass.DevStatusOrderBlack;
			    short devStatusOrderYellow = supplyClass.DevStatusOrderYellow;
			    short devStatusOrderMagenta = supplyClass.DevStatusOrderMagenta;
			    short devStatusOrderCyan = supplyClass.DevStatusOrderCyan;
			    short devStatusOrderSupplies = supplyClass.DevStatusOrderSupplies;
			    short devStatusReplaceSuppliesOverrideInUse = supplyClass.DevStatusReplaceSuppliesOverrideInUse;
			    short devStatusReplaceBlackOverrideInUse = supplyClass.DevStatusReplaceBlackOverrideInUse;
			    short devStatusReplaceCyanOverrideInUse = supplyClass.DevStatusReplaceCyanOverrideInUse;
			    short devStatusReplaceMagentaOverrideInUse = supplyClass.DevStatusReplaceMagentaOverrideInUse;
			    short devStatusReplaceYellowOverrideInUse = supplyClass.DevStatusReplaceYellowOverrideInUse;

					// Colours are checked in the order black, yellow, magenta, cyan, and only the
					// first match fills the generic supply fields and the page count.
					if (ContainsThisCode(devStatusOrderBlack))
						{
						AlertTreeSupplyStatusBlackSupply ATSSBS = ATSS.BlackSupply;
						statusString2 += " " + ATSSBS.PagesRemaining;
						_genericSupplyPagesRemaining = ATSSBS.PagesRemaining;
						_genericSupplyPartNumber = ATSSBS.PartNumber;
						}
					else if (ContainsThisCode(devStatusOrderYellow))
						{
						AlertTreeSupplyStatusYellowSupply ATSSYS = ATSS.YellowSupply;
						statusString2 += " " + ATSSYS.PagesRemaining;
						_genericSupplyPagesRemaining = ATSSYS.PagesRemaining;
						_genericSupplyPartNumber = ATSSYS.PartNumber;
						}
					else if (ContainsThisCode(devStatusOrderMagenta))
						{
						AlertTreeSupplyStatusMagentaSupply ATSSMS = ATSS.MagentaSupply;
						statusString2 += " " + ATSSMS.PagesRemaining;
						_genericSupplyPagesRemaining = ATSSMS.PagesRemaining;
						_genericSupplyPartNumber = ATSSMS.PartNumber;
						}
					else if (ContainsThisCode(devStatusOrderCyan))
						{
						AlertTreeSupplyStatusCyanSupply ATSSCS = ATSS.CyanSupply;
						statusString2 += " " + ATSSCS.PagesRemaining;
						_genericSupplyPagesRemaining = ATSSCS.PagesRemaining;
						_genericSupplyPartNumber = ATSSCS.PartNumber;
						}
					else if (ContainsThisCode(devStatusOrderSupplies) ||
						ContainsThisCode(devStatusReplaceBlackOverrideInUse) ||
						ContainsThisCode(devStatusReplaceCyanOverrideInUse) ||
						ContainsThisCode(devStatusReplaceMagentaOverrideInUse) ||
						ContainsThisCode(devStatusReplaceYellowOverrideInUse))
						{
						statusString2 = statusString3;
						statusString3 = null;
						}

						else if (ContainsThisCode(devStatusReplaceSuppliesOverrideInUse))
						{
						statusString2 = statusString3;
						statusString3 = null;
						}

					// When no branch matched, slot 1 keeps the bare label without a count and slot
					// 2 holds the old second line.
					_statusMessages[1] = statusString2;
					_statusMessages[2] = statusString3;
					}
				}
			else if (ATSS != null)
				{
				// Outside the supply-warning case the per-colour fields are copied for every
				// colour present, with no change to the messages.
				if (ATSS.BlackSupply != null)
					{
					AlertTreeSupplyStatusBlackSupply ATSSS = ATSS.BlackSupply;
					_blackSupplyPagesRemaining = ATSSS.PagesRemaining;
					_blackSupplyPartNumber = ATSSS.PartNumber;
					}
				if (ATSS.YellowSupply != null)
					{
					AlertTreeSupplyStatusYellowSupply ATSSS = ATSS.YellowSupply;
					_yellowSupplyPagesRemaining = ATSSS.PagesRemaining;
					_yellowSupplyPartNumber = ATSSS.PartNumber;
					}
				if (ATSS.MagentaSupply != null)
					{
					AlertTreeSupplyStatusMagentaSupply ATSSS = ATSS.MagentaSupply;
					_magentaSupplyPagesRemaining = ATSSS.PagesRemaining;
					_magentaSupplyPartNumber = ATSSS.PartNumber;
					}
				if (ATSS.CyanSupply != null)
					{
					AlertTreeSupplyStatusCyanSupply ATSSS = ATSS.CyanSupply;
					_cyanSupplyPagesRemaining = ATSSS.PagesRemaining;
					_cyanSupplyPartNumber = ATSSS.PartNumber;
					}
				}
			}

		/// <summary>
		/// Helper function to determine if a given code is in range,
		/// by comparing it against all elements in the array holding
		/// the status codes.
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		private bool ContainsThisCode(short code)
			{
			bool containsCode = false;
			// Linear scan over the stored codes, zeros included; returns on the first equal entry.
			for (int i = 0; i < _statusCodes.Length; i++)
				{
				short indexCode = _statusCodes[i];
				if (indexCode == code)
					{
					containsCode = true;
					break;
					}
				}
			return containsCode;
			}

		/// <summary>
		/// Resolves the help link code, special picture and link flags, all keyed by the alert-tree
		/// identifier of the first stored code.
		/// </summary>
		private void LinksNeededCheckAndModification(ClientDevice device)
			{

			short indexCode	= _statusCodes[0];

			EnumEntryMapper enumEntryMapper = new EnumEntryMapper();

			// This identifier comes from the alert tree's fields, and it is the key looked up in
			// every table below.
			string codeXmlIdentifier = 	enumEntryMapper.GetDeviceStatusXmlValue(
				indexCode, _staticTree.AlertDeviceStatusSupport,
				_staticTree.AlertDeviceStatusSupport.GetType().GetFields());

			// Paths are built by plain concatenation of this directory and a file name, so the
			// preference value needs a trailing separator.
			string rootDir = (string)Preferences.GetValue("RootDirectory");
			string modelNumber = (string)device["BaseModelName"];

			// The finder is itself a Hashtable; when it loaded any entries it replaces the XML
			// fallback entirely.
			HelpCodeFinder HCF = new HelpCodeFinder(rootDir, modelNumber, device.ModelName);
			Hashtable SHC;

			//	If we got something out of the given file, use it as intended.
			if (HCF.Count > 0)
				{
				SHC = HCF;
				}
			else
				{
				#region Original Code to grab alertHelpCodes.xml from repository
				//	Original Behaviors --- use XML file containing these codes

				string helpCodeFileName = (string)device["alertHelpCodes"];
				// The fallback file name comes from the device's "alertHelpCodes" property and is
				// read relative to the root directory.
				StreamReader alertHelpCodesReader =	new StreamReader(rootDir + helpCodeFileName);

				XmlDocument alertHelpCodesMap = new XmlDocument();
				// With no resolver, external DTDs and entities are not fetched while loading.
				alertHelpCodesMap.XmlResolver = null;
				alertHelpCodesMap.Load(alertHelpCodesReader);
				// Expected layout: the document's last child is the root element, its first child
				// is a group, and each child of that group is one entry whose element name is the
				// code identifier and whose text is the help code; a repeated name makes
				// Hashtable.Add throw.
				XmlNode pca = alertHelpCodesMap.LastChild;
				XmlNode mfa = pca.FirstChild;
				XmlNode accra = mfa.FirstChild;
				XmlNode alertHelpCodeNode = accra;
				int count =	0;

				SHC	= new Hashtable();

				while (alertHelpCodeNode != null)
					{
					string codeValue = alertHelpCodeNode.InnerText;
					SHC.Add(alertHelpCodeNode.Name, codeValue);
					count++;
					alertHelpCodeNode = alertHelpCodeNode.NextSibling;
					}
				#endregion
				}
			// Lookup order is the exact identifier, then a "Default" entry, then a fixed literal,
			// so _helpLinkCode is never null after this step.
			if (SHC.ContainsKey(codeXmlIdentifier))
				{
				_helpLinkCode = (string)SHC[codeXmlIdentifier];
				}
			else
				{
				string defaultKey =	"Default";
				if (SHC.ContainsKey(defaultKey))
					{
					_helpLinkCode =	(string)SHC[defaultKey];
					}
				else
					{
					_helpLinkCode =	"^^^";
					}
				}

			// A picture is recorded only when the per-model picture table has an entry for this
			// identifier; otherwise _SpecialPicture stays null.
			DynamicPictureFinder dynamicPicture = new DynamicPictureFinder(rootDir, modelNumber,device.ModelName);
			if (dynamicPicture.Count > 0 && dynamicPicture.ContainsKey(codeXmlIdentifier))
				{
				_SpecialPicture = (string)dynamicPicture[codeXmlIdentifier];
				}

			AlertLinksNeededFinder ALNF = new AlertLinksNeededFinder(rootDir, modelNumber, device.ModelName);

			// When the per-model links file loaded, each flag is true exactly when its table holds
			// the identifier.
			if (ALNF.SuccessInGettingNewFile)
				{
				if (ALNF.FraudInformationTable.ContainsKey(codeXmlIdentifier))
					{
					_fraudLink = true;
					}
				else
					{
					_fraudLink = false;
					}
				if (ALNF.OrderSuppliesTable.ContainsKey(codeXmlIdentifier))
					{
					_orderSuppliesLink = true;
					}
				else
					{
					_orderSuppliesLink = false;
					}
				if (ALNF.SuppliesStatusTable.ContainsKey(codeXmlIdentifier))
					{
					_suppliesStatusLink = true;
					}
				else
					{
					_suppliesStatusLink = false;
					}
				if (ALNF.ReturnAndRecyclingTable.ContainsKey(codeXmlIdentifier))
					{
					_returnandRecyclingLink = true;
					}
				else
					{
					_returnandRecyclingLink = false;
					}
				// Cleared first because the offers table may be null, in which case the flag must
				// still have a definite value.
				_suppliesOffersLink = false;
				if (ALNF.SuppliesOffersTable != null)
					{
					if (ALNF.SuppliesOffersTable.ContainsKey(codeXmlIdentifier))
						{
						_suppliesOffersLink = true;
						}
					}
				}
			else
				{
				// Fallback builds only four tables from XML; there is no offers table, so
				// _suppliesOffersLink is left untouched.
				Hashtable FITable		= new Hashtable();
				Hashtable OSTable		= new Hashtable();
				Hashtable SSTable		= new Hashtable();
				Hashtable RARTable		= new Hashtable();

				string linksFileName = (string)device["alertLinksNeeded"];
				StreamReader alertLinksReader =	new
				StreamReader(rootDir + linksFileName);

				XmlDocument	AlertLinksMap =	new	XmlDocument();
				AlertLinksMap.XmlResolver = null;
				AlertLinksMap.Load(alertLinksReader);
				// Expected layout: under the root element the first child is skipped, and the
				// second to fifth children hold fraud, order-supplies, supplies-status and
				// return-and-recycling entries; a missing sibling makes the next FirstChild read
				// throw.
				XmlNode	pca	= AlertLinksMap.LastChild;
				XmlNode	mfa	= pca.FirstChild;
				mfa	= mfa.NextSibling;
				XmlNode	accra = mfa.FirstChild;
				XmlNode	alertLinkNode = accra;
				int	count =	0;

				while (alertLinkNode !=	null)
					{
					string codeValue = alertLinkNode.InnerText;
					FITable.Add(alertLinkNode.Name, codeValue);
					count++;
					alertLinkNode =	alertLinkNode.NextSibling;
					}

				count =	0;
				mfa	= mfa.NextSibling;
				alertLinkNode =	mfa.FirstChild;

				while (alertLinkNode !=	null)
					{
					string codeValue = alertLinkNode.InnerText;
					OSTable.Add(alertLinkNode.Name, codeValue);
					count++;
					alertLinkNode =	alertLinkNode.NextSibling;
					}

				count =	0;
				mfa	= mfa.NextSibling;
				alertLinkNode =	mfa.FirstChild;
				while (alertLinkNode !=	null)
					{
					string codeValue = alertLinkNode.InnerText;
					SSTable.Add(alertLinkNode.Name,	codeValue);
					count++;
					alertLinkNode =	alertLinkNode.NextSibling;
					}

				count =	0;
				mfa	= mfa.NextSibling;
				alertLinkNode =	mfa.FirstChild;
				while (alertLinkNode !=	null)
					{
					string codeValue = alertLinkNode.InnerText;
					RARTable.Add(alertLinkNode.Name, codeValue);
					count++;
					alertLinkNode =	alertLinkNode.NextSibling;
					}

				// Same membership rule as the per-model path: a flag is true exactly when its
				// table has the identifier.
				if (FITable.ContainsKey(codeXmlIdentifier))
					{
					_fraudLink = true;
					}
				else
					{
					_fraudLink = false;
					}
				if (OSTable.ContainsKey(codeXmlIdentifier))
					{
					_orderSuppliesLink = true;
					}
				else
					{
					_orderSuppliesLink = false;
					}
				if (SSTable.ContainsKey(codeXmlIdentifier))
					{
					_suppliesStatusLink = true;
					}
				else
					{
					_suppliesStatusLink = false;
					}
				if (RARTable.ContainsKey(codeXmlIdentifier))
					{
					_returnandRecyclingLink = true;
					}
				else
					{
					_returnandRecyclingLink = false;
					}
				}
			}
		#region GETTERS SETTERS
		public int NumStatusLines
			{
			get
				{
				return _numStatusLines;
				}
			}

		/// <summary>
		/// Returns the internal array itself, so a caller that edits an element changes this
		/// object's messages.
		/// </summary>
		public string [] StatusMessages
			{
			get
				{
				return _statusMessages;
				}
			}

		/// <summary>
		/// Null unless the alerts constructor ran; then one of the table value, the "Default" value
		/// or the fixed literal.
		/// </summary>
		public string HelpLinkCode
			{
			get
				{
				return _helpLinkCode;
				}
			}

		public bool FraudLink
			{
			get
				{
				return _fraudLink;
				}
			}

		public bool OrderSuppliesLink
			{
			get
				{
				return _orderSuppliesLink;
				}
			}

		public bool SuppliesStatusLink
			{
			get
				{
				return _suppliesStatusLink;
				}
			}

		public bool ReturnAndRecyclingLink
			{
			get
				{
				return _returnandRecyclingLink;
				}
			}

		public bool SuppliesOffersLink
			{
			get
				{
				return _suppliesOffersLink;
				}
			}

		/// <summary>
		/// An overly complex way of grabbing the severity.  I took it
		/// from the SeverityString getter method below.
		/// </summary>
		public DeviceStatusSeverity Severity
			{
			// Recomputed on every read from the parent class of the first stored code: both
			// warning classes give Warning, both alert classes give Error, anything else Normal.
			get
				{
				string indexCodeClass = GetParentCodeXmlIdentifier(_statusCodes[0], _staticTree);

				switch (indexCodeClass)
					{
					case "PrinterWarningDefinitions":
						_devStatusSeverity = DeviceStatusSeverity.Warning;
						break;
					case "SupplyWarningDefinitions":
						_devStatusSeverity = DeviceStatusSeverity.Warning;
						break;
					case "PrintAlertDefinitions":
						_devStatusSeverity = DeviceStatusSeverity.Error;
						break;
					case "SupplyAlertDefinitions":
						_devStatusSeverity = DeviceStatusSeverity.Error;
						break;
					default:
						_devStatusSeverity = DeviceStatusSeverity.Normal;
						break;
					}
				return _devStatusSeverity;
				}
			}

		/// <summary>
		/// Same classification as Severity but split into printer and supply kinds, again
		/// recomputed on each read.
		/// </summary>
		public string SeverityString
			{
			get
				{
				string indexCodeClass = GetParentCodeXmlIdentifier(_statusCodes[0], _staticTree);

				switch (indexCodeClass)
					{
					case "PrinterWarningDefinitions":
						_devStatusSeverityString = DeviceStatusSeverityString.PrinterWarning;
						break;
					case "SupplyWarningDefinitions":
						_devStatusSeverityString = DeviceStatusSeverityString.SupplyWarning;
						break;
					case "PrintAlertDefinitions":
						_devStatusSeverityString = DeviceStatusSeverityString.PrinterError;
						break;
					case "SupplyAlertDefinitions":
						_devStatusSeverityString = DeviceStatusSeverityString.SupplyError;
						break;
					default:
						_devStatusSeverityString = DeviceStatusSeverityString.Normal;
						break;
					}

				// Enum ToString yields the member name, e.g. "SupplyWarning", which
				// SupplyWarningCheckAndModification compares as text.
				return _devStatusSeverityString.ToString();//returns name of value
				}
			}
		#endregion

		#region 4-Code Special Processing
		/// <summary>
		/// Counts how many status lines will likely be necessary
		/// for the first code
		/// </summary>
		/// <param name="statusCodes"></param>
		/// <returns></returns>
		private int GetNumStatusCodes(short[] statusCodes)
			{
			// Zeros anywhere are skipped, not only trailing ones, so {7, 0, 3} counts 2.
			int numStatusLines = 0;
			foreach (short code in statusCodes)
				{
				if (code != 0)
					{
					numStatusLines++;
					}
				}
			return numStatusLines;
			}

		/// <summary>
		/// Given an array of status codes of statusCodes.Length, collapses
		/// it down to an array of as many non-zero codes as possible --
		/// expects that all non-zero codes in the array will appear first.
		/// </summary>
		/// <param name="statusCodes"></param>
		/// <returns></returns>
		private short[] CollapseStatusCodes(short[] statusCodes)
			{
			// Output keeps the input length with non-zero codes moved to the front in their
			// original order and zeros filling the tail, e.g. {0, 5, 0, 9} becomes {5, 9, 0, 0}.
			short[] newStatusCodes = new short[statusCodes.Length];
			int i = 0;
			foreach (short code in statusCodes)
				{
				if (code != 0)
					{
					newStatusCodes[i] = code;
					i++;
					}
				}
			return newStatusCodes;
			}

		/// <summary>
		/// Handle a SNMP STring that containst one device status code.
		/// 
		/// Treats one code as a special condition, accounting for a lack of codes.
		/// Enclosing if-then-else statements only.
		/// </summary>
		private void HandleOneDeviceStatusLine(short[] statusCodes, ClientDevice device, Phx staticTree)
			{
			// One code can produce two lines: its "_1" and "_2" mappings; slot 1 is written only
			// when the "_2" mapping is non-empty, and slot 2 is never written.
			short indexCode	= statusCodes[0];

			ViewProcessor viewProcessor = (ViewProcessor)device["ViewProcessor"];
			StringFactory stringFactory = viewProcessor.StringFactory;
			DeviceStringMap deviceStringMap = new DeviceStringMap(device);
			EnumEntryMapper eem = new EnumEntryMapper(stringFactory, deviceStringMap);

			string mapping_1 = eem.GetDeviceStatusSupportType(indexCode,	staticTree.DeviceStatusSupport, "_1");
			string mapping_2 = eem.GetDeviceStatusSupportType(indexCode,	staticTree.DeviceStatusSupport, "_2");


			_statusMessages.SetValue(mapping_1, 0);
			if (mapping_2 != null && !mapping_2.Equals(string.Empty))
				{
				_statusMessages.SetValue(mapping_2, 1);
				}
			}

		/// <summary>
		/// Handle a SNMP String that contains two device status codes.
		/// 
		/// Four line version of a 2-code process assigns statusMessages
		/// </summary>
		private void HandleTwoDeviceStatusLine(short[] statusCodes, ClientDevice device, Phx staticTree)
			{
			short indexCode_1	= statusCodes[0];
			short indexCode_2	= statusCodes[1];

			ViewProcessor viewProcessor = (ViewProcessor)device["ViewProcessor"];
			StringFactory stringFactory = viewProcessor.StringFactory;
			DeviceStringMap deviceStringMap = new DeviceStringMap(device);
			EnumEntryMapper eem = new EnumEntryMapper(stringFactory, deviceStringMap);

			string mapping_1 = eem.GetDeviceStatusSupportType(indexCode_1, staticTree.DeviceStatusSupport, "_1");
			_statusMessages.SetValue(mapping_1, 0);

			// Four specific codes are never shown as a second line; when the second code is one of
			// them slot 1 stays null.
			if (indexCode_2 != -19927 &&
				indexCode_2 != -19928 &&
				indexCode_2 != -18993 &&
				indexCode_2 != -19929)
				{
				string mapping_2 = eem.GetDeviceStatusSupportType(indexCode_2, staticTree.DeviceStatusSupport, "_1");
				_statusMessages.SetValue(mapping_2, 1);
				}
			}

		/// <summary>
		/// Handle a SNMP String that contains three device status codes.
		/// 
		/// Four line version of a 3-code process assigns statusMessages
		/// </summary>
		private void HandleThreeDeviceStatusLine(short[] statusCodes, ClientDevice device, Phx staticTree)
			{
			short indexCode_1	= statusCodes[0];
			short indexCode_2	= statusCodes[1];
			short indexCode_3	= statusCodes[2];

			ViewProcessor viewProcessor = (ViewProcessor)device["ViewProcessor"];
			StringFactory stringFactory = viewProcessor.StringFactory;
			DeviceStringMap deviceStringMap = new DeviceStringMap(device);
			EnumEntryMapper eem = new EnumEntryMapper(stringFactory, deviceStringMap);

			string mapping_1 = eem.GetDeviceStatusSupportType(indexCode_1, staticTree.DeviceStatusSupport, "_1");
			_statusMessages.SetValue(mapping_1, 0);

			// The same four codes are skipped for the second and third positions, leaving those
			// slots null.
			if (indexCode_2 != -19927 &&
				indexCode_2 != -19928 &&
				indexCode_2 != -18993 &&
				indexCode_2 != -19929)
				{
				string mapping_2 = eem.GetDeviceStatusSupportType(indexCode_2, staticTree.DeviceStatusSupport, "_1");
				_statusMessages.SetValue(mapping_2, 1);
				}

			if (indexCode_3 != -19927 &&
				indexCode_3 != -19928 &&
				indexCode_3 != -18993 &&
				indexCode_3 != -19929)
				{
				string mapping_3 = eem.GetDeviceStatusSupportType(indexCode_3, staticTree.DeviceStatusSupport, "_1");
				_statusMessages.SetValue(mapping_3, 2);
				}

			}

		/// <summary>
		/// Handle a SNMP String that contains four device status codes.
		/// 
		/// Four line version of a 4-code process assigns statusMessages
		/// </summary>
		private void HandleFourDeviceStatusLine(short[] statusCodes, ClientDevice device, Phx staticTree)
			{
			// Each code is mapped through the device-status tree and classified by its position,
			// so CodeIdentifier ends up holding a flag set plus the index of the code that raised
			// each flag.
			string [] codeXmlIdentifiers = new string[statusCodes.Length];
			CodeIdentifier codeIdentifier = new CodeIdentifier();


			for (int i = 0; i < statusCodes.Length; i++)
				{
				short statusCode = statusCodes[i];
				codeXmlIdentifiers[i] = GetCodeXmlIdentifier(statusCode, staticTree);
				// The return value is ignored; flags simply accumulate, and a later code of the
				// same category overwrites the stored index.
				TestCodeForSpecialCase(codeXmlIdentifiers[i], i, codeIdentifier);
				}

			// Without the full special set the first three codes are shown through the three-code
			// handler, the fourth is not shown, and _numStatusLines stays 4.
			if (UseFourCodeSpecialCase(codeIdentifier))
				{
				SetFourCodeSpecialCaseStringValues(codeXmlIdentifiers, codeIdentifier, device);
				}
			else
				{
				HandleThreeDeviceStatusLine(statusCodes, device, staticTree);
				}
			}

		/// <summary>
		/// Tests a code identifier to see if it's valid for one of the four-code
		/// special cases.  If valid, sets a flag to that effect, and puts the index
		/// of that code into a hashtable.
		/// </summary>
		/// <param name="codeXmlIdentifier"></param>
		/// <param name="codeIndex"></param>
		/// <param name="codeIdentifier"></param>
		/// <returns></returns>
		private bool TestCodeForSpecialCase(string codeXmlIdentifier, int codeIndex, CodeIdentifier codeIdentifier)
			{
			// Categories are tried in this order and the first match wins, so each code raises at
			// most one flag.
			if (TestForPaperMountTray(codeXmlIdentifier))
				{
				codeIdentifier.SetSpecialCaseFlag(FourCodeSpecialCaseFlags.PaperMountTray, codeIndex);
				return true;
				}
			else if (TestForPaperType(codeXmlIdentifier))
				{
				codeIdentifier.SetSpecialCaseFlag(FourCodeSpecialCaseFlags.PaperType, codeIndex);
				return true;
				}
			else if (TestForPaperSize(codeXmlIdentifier))
				{
				codeIdentifier.SetSpecialCaseFlag(FourCodeSpecialCaseFlags.PaperSize, codeIndex);
				return true;
				}
			else if (TestForPressCheckMark(codeXmlIdentifier))
				{
				codeIdentifier.SetSpecialCaseFlag(FourCodeSpecialCaseFlags.PressCheckMark, codeIndex);
				return true;
				}
			return false;
			}

		/// <summary>
		/// Looking at the list of paper mount/tray codes, tell the caller if the
		/// input code is among them.
		/// </summary>
		/// <param name="codeId"></param>
		/// <returns></returns>
		private bool TestForPaperMountTray(string codeId)
			{
			// Matches against enum member names with case-sensitive Equals; a null identifier
			// never matches.
			Type PaperMountTrayClass = typeof(PaperMountTrayTypes);
			foreach (string name in Enum.GetNames(PaperMountTrayClass))
				{
				if (name.Equals(codeId))
					{
					return true;
					}
				}
			return false;
			}

		/// <summary>
		/// Looking at the list of paper type codes, tell the caller if the
		/// input code is among them.
		/// </summary>
		/// <param name="codeId"></param>
		/// <returns></returns>
		private bool TestForPaperType(string codeId)
			{
			Type PaperTypeClass = typeof(PaperTypeTypes);
			foreach (string name in Enum.GetNames(PaperTypeClass))
				{
				if (name.Equals(codeId))
					{
					return true;
					}
				}
			return false;
			}

		/// <summary>
		/// Looking at the list of paper size codes, tell the caller if the
		/// input code is among them.
		/// </summary>
		/// <param name="codeId"></param>
		/// <returns></returns>
		private bool TestForPaperSize(string codeId)
			{
			Type PaperSizeClass = typeof(PaperSizeTypes);
			foreach (string name in Enum.GetNames(PaperSizeClass))
				{
				if (name.Equals(codeId))
					{
					return true;
					}
				}
			return false;
			}

		/// <summary>
		/// Looking at the list of pcCheck codes, tell the caller if the
		/// input code is among them.
		/// </summary>
		/// <param name="codeId"></param>
		/// <returns></returns>
		private bool TestForPressCheckMark(string codeId)
			{
			Type PressCheckmarkClass = typeof(PressCheckmarkTypes);
			foreach (string name in Enum.GetNames(PressCheckmarkClass))
				{
				if (name.Equals(codeId))
					{
					return true;
					}
				}
			return false;
			}

		/// <summary>
		/// Helper to get the code XML Id.
		/// </summary>
		/// <param name="code"></param>
		/// <param name="staticTree"></param>
		/// <returns></returns>
		private string GetCodeXmlIdentifier(short code, Phx staticTree)
			{
			// Uses the device-status tree, while GetParentCodeXmlIdentifier and the link lookup
			// use the alert tree.
			EnumEntryMapper enumEntryMapper = new EnumEntryMapper();

			string codeXmlIdentifier = 	enumEntryMapper.GetDeviceStatusXmlValue(
				code, staticTree.DeviceStatusSupport,
				staticTree.DeviceStatusSupport.GetType().GetFields());
			return codeXmlIdentifier;
			}

		private string GetParentCodeXmlIdentifier(short code, Phx staticTree)
			{
			EnumEntryMapper enumEntryMapper = new EnumEntryMapper();

			// The returned parent name is what the Severity and SeverityString switches compare
			// against.
			string codeXmlIdentifier = 	enumEntryMapper.GetParentXmlValue(
				code, staticTree.AlertDeviceStatusSupport,
				staticTree.AlertDeviceStatusSupport.GetType().GetFields());
			return codeXmlIdentifier;
			}

		/// <summary>
		/// Examines a code identifier to see if all the requirements have been met for using the
		/// four code special case.
		/// </summary>
		/// <param name="codeIdentifier"></param>
		/// <returns></returns>
		private bool UseFourCodeSpecialCase(CodeIdentifier codeIdentifier)
			{
			FourCodeSpecialCaseFlags caseFlags = codeIdentifier.SpecialCaseFlags;
			// All four flags are required; since each code raises at most one flag, four codes
			// passing this test fell into four different categories, so their stored indices are
			// distinct.
			if ((caseFlags & FourCodeSpecialCaseFlags.PaperMountTray) == FourCodeSpecialCaseFlags.PaperMountTray &&
				(caseFlags & FourCodeSpecialCaseFlags.PaperSize) == FourCodeSpecialCaseFlags.PaperSize &&
				(caseFlags & FourCodeSpecialCaseFlags.PaperType) == FourCodeSpecialCaseFlags.PaperType &&
				(caseFlags & FourCodeSpecialCaseFlags.PressCheckMark) == FourCodeSpecialCaseFlags.PressCheckMark)
				{
				return true;
				}
			return false;
			}

		/// <summary>
		/// Takes the special case four code codeXmlIdentifiers along, grabs out the code indices
		/// that are known, obtains the code strings, and puts them in the _statusMessages array.
		/// </summary>
		/// <param name="codeXmlIdentifiers"></param>
		/// <param name="codeIdentifier"></param>
		/// <param name="device"></param>
		private void SetFourCodeSpecialCaseStringValues(string[]codeXmlIdentifiers, CodeIdentifier codeIdentifier, ClientDevice device)
			{
			ViewProcessor viewProcessor = (ViewProcessor)device["ViewProcessor"];
			StringFactory stringFactory = viewProcessor.StringFactory;
			Hashtable codeIndices = codeIdentifier.CodeIndices;
			// Each key is present because this runs only after UseFourCodeSpecialCase succeeded; a
			// missing key would unbox null and throw.
			int indexPaperMountTray = (int)(codeIndices[FourCodeSpecialCaseFlags.PaperMountTray]);
			int indexPaperType = (int)(codeIndices[FourCodeSpecialCaseFlags.PaperType]);
			int indexPaperSize = (int)(codeIndices[FourCodeSpecialCaseFlags.PaperSize]);
			int indexPressCheckmark = (int)(codeIndices[FourCodeSpecialCaseFlags.PressCheckMark]);

			DeviceStringMap deviceStringMap = new DeviceStringMap(device);
			// Each line is built by appending "_1" to a code identifier, looking the key up in the
			// device string map, then localizing the result.
			string firstMapping = stringFactory.GetString(deviceStringMap[codeXmlIdentifiers[indexPaperMountTray] + "_1"]);
			_statusMessages.SetValue(firstMapping, 0);

			string mountType = stringFactory.GetString(deviceStringMap[codeXmlIdentifiers[indexPaperType] + "_1"]);
			string mountSize = stringFactory.GetString(deviceStringMap[codeXmlIdentifiers[indexPaperSize] + "_1"]);
			// The localized template is formatted with the type string as argument 0 and the size
			// string as argument 1, and the result becomes the second line.
			string specialReplacementString = stringFactory.GetString("res_special_case_codes_two_three");
			string secondMapping = string.Format(specialReplacementString, mountType, mountSize);
			_statusMessages.SetValue(secondMapping, 1);

			// The press-checkmark text fills the third slot, so the four special codes always
			// occupy exactly three lines.
			string thirdMapping = stringFactory.GetString(deviceStringMap[codeXmlIdentifiers[indexPressCheckmark] + "_1"]);
			_statusMessages.SetValue(thirdMapping, 2);
			}
		#endregion
		}
}

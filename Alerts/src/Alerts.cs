/*
 * Builds a localized HTML page from a template and shows it through the base web form in the
 * standard browser. Show takes the window caption from the strings table, then generateHTMLFile
 * reads the template, runs the direction, string-table and form-data substitutions in that order,
 * and writes the page under the common application data folder with its image and stylesheet
 * copied beside it. SuppliesOrderingWebForm fills the strings table, language and country from the
 * device's string factory and fetches the device's supplies XML as form data while it is being
 * constructed. Its Show checks an optional device password before calling the base Show, so the
 * strings table must already be set by then.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Reflection;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Management;
using System.Xml.Serialization;
using System.Xml.XPath;

using Com.HP.HPXML;
using Com.HP.HPXML.DD.LEDMObjects;

using Com.HP.App.AppConstants;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;

using Com.HP.App.HPAppTools;
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;

namespace Com.HP.App.Alerts
{
	#region class PrivacyPageWebForm

	public class PrivacyPageWebForm : ExternalWebForm
	{
		#region Data Members

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Maps marker names to replacement text: each key K replaces ~~K~~ in the template. Show
		/// indexes this table directly, so it must be set before Show is called.
		/// </summary>
		Hashtable _stringsTable;
		Hashtable _urlTable;
		/// <summary>
		/// XML text that replaces the form-data marker; while null, the marker is left in the page.
		/// </summary>
		string _formData;

		/// <summary>
		/// Compared case-insensitively with "ar", "iw" and "he" to choose right-to-left direction
		/// and image, and written over every ZZ_LANG marker.
		/// </summary>
		public string _language;
		/// <summary>
		/// Passed to PrivacyPageURLGenerator to build the locale text that replaces "LOCALE/" in
		/// string values.
		/// </summary>
		public string _country;

		#endregion Data Members


		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public PrivacyPageWebForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Constructor - create PrivacyPageWebForm class with String and URL mappings.
		/// </summary>
		/// <param name="stringsTable"></param>
		/// <param name="urlTable"></param>
		public PrivacyPageWebForm(Hashtable stringsTable, Hashtable urlTable, string formData)
		{
			InitializeComponent();

			_stringsTable = stringsTable;
			_urlTable = urlTable;
			_formData = formData;
		}

		#endregion Constructors


		/// <summary>
		/// Accessor method to set the strings table in the class.
		/// </summary>
		/// <param name="table"></param>
		public void setStringsTable(Hashtable table)
		{
			_stringsTable = table;
		}

		/// <summary>
		/// Accessor method to set the URL mappings table in the class.
		/// </summary>
		/// <param name="table"></param>
		public void setURLTable(Hashtable table)
		{
			_urlTable = table;
		}

		public void setFormData(string formData)
		{
			_formData = formData;
		}

		/// <summary>
		/// Declared with new, not override, so a call through a base-class reference runs the base
		/// Show and no HTML is generated.
		/// </summary>
		public new void Show()
		{
			this.Text = (string) _stringsTable[IPrivacyPageConstants.Priv_Str_PageTitle];

			// A table without a title entry yields null from the Hashtable indexer, so a fixed
			// English caption is used instead.
			if (this.Text == null) 
			{
				this.Text = "HP Printer Status and Alerts - Supplies Ordering";
			}

			_useStandardBrowser = true;

			// Receives the generated file's path, or null when the template could not be read.
			_targetURL = generateHTMLFile();

			base.Show();
		}

		private string generateHTMLFile()
		{
			DebugOutput.WriteLine("PrivacyPageWebForm.generateHTMLFile()...", (int) HPDebugLevel.Level_4);

			string rtnVal		  = null;

			StringBuilder filePath = null;
			StringBuilder fileName = null;

			StringBuilder templateFilePath = new StringBuilder(((string) Preferences.GetValue("DefaultsDirectory")));
			// Every "defaults" in the configured path is rewritten. For example C:\App\defaults
			// becomes C:\App\resources\html\ after the trailing backslash.
			templateFilePath.Replace(@"defaults", @"resources\html");
			templateFilePath.Append(@"\");
			DebugOutput.WriteLine("PrivacyPageWebForm.generateHTMLFile():  templateFilePath = " + templateFilePath.ToString(), (int) HPDebugLevel.Level_4);

			fileName = new StringBuilder(templateFilePath.ToString());
			fileName.Append(IPrivacyPageConstants.SS_Priv_Pg_TemplateName);
			DebugOutput.WriteLine("PrivacyPageWebForm.generateHTMLFile():  templateFileName = " + fileName.ToString(), (int) HPDebugLevel.Level_4);

			FileStream fileStr = null;

			StreamReader strmRdr      = null;
			string       fileContents = null;

			try
			{
				// Any failure opening or reading the template is logged as a missing-template
				// error and leaves fileContents null, so no file is written and null is returned.
				fileStr = new FileStream(fileName.ToString(), FileMode.Open, FileAccess.Read);
				strmRdr = new StreamReader(fileName.ToString());
				fileContents	= strmRdr.ReadToEnd();
			}
			catch( Exception err )
			{
				ErrorLog.WriteLine( IAssembly_Errors.FrameworkUI_ErrorVer, IFrameworkUI_ErrorConstants.HTML_Template_Missing, err.Message );
			}
			finally
			{
				// Both are closed on every path, including when only one of them was opened.
				if( strmRdr != null )
					strmRdr.Close();
				if( fileStr != null )
					fileStr.Close();

			}
			
			DebugOutput.WriteLine("PrivacyPageWebForm.generateHTMLFile():  Done reading fileBuf.", (int) HPDebugLevel.Level_4);

			if (fileContents != null)
			{
				StringBuilder workBuf = new StringBuilder(fileContents.ToString());

				// First, substitute in strings like language, direction, URL root, etc.
				substituteStandardStrings(workBuf);

				// Substitute in the Strings from the String Factory...
				if (_stringsTable != null && _stringsTable.Count > 0)
				{
					substituteStringsInTable(workBuf, _stringsTable);
				}

				// Substitute in the form data (mediaDiv replacement...)
				if (_formData != null) 
				{
					// Form data goes in last, so any ~~ markers inside the device XML are not
					// touched by the table substitution.
					substituteFormData(workBuf, _formData);
				}

				// The template directory is passed on so the image and stylesheet can be copied
				// from the same place the template came from.
				rtnVal = writeStringBuilderToFile(workBuf, templateFilePath.ToString());
			}

			else
			{
				DebugOutput.WriteLine("PrivacyPageWebForm.generateHTMLFile():  fileBuf is null.", (int) HPDebugLevel.Level_4);
			}

			return rtnVal;
		}


		/// <summary>
		/// Both paths end in a backslash and file names are appended directly. Files already at the
		/// destination are kept as they are, so a changed source image or stylesheet is not copied
		/// again.
		/// </summary>
		private void copyHTMLResources(string fromPath, string toPath)
		{
			string privPageImgFile = null;

			if (_language != null)
			{
				if (_language.ToLower().Equals("ar") ||
					_language.ToLower().Equals("iw") ||
					_language.ToLower().Equals("he")
					)
				{
					// RtoL language or hebrew
					privPageImgFile = IPrivacyPageConstants.Priv_Pg_PrivacyPage_RtoL_Img;
				}
				else
				{
					// LtoR language
					privPageImgFile = IPrivacyPageConstants.Priv_Pg_PrivacyPage_LtoR_Img;
				}
			}

			else
			{
				// No language - default.
				privPageImgFile = IPrivacyPageConstants.Priv_Pg_PrivacyPage_LtoR_Img;
			}

			// Copy the Privacy Page image over, if it doesn't already exist...
			if (!File.Exists(toPath + privPageImgFile))
			{
				File.Copy(fromPath + privPageImgFile, (toPath + privPageImgFile), true);
				// Clears attributes such as read-only that File.Copy carries over from the source.
				File.SetAttributes(toPath + privPageImgFile, FileAttributes.Normal);
				OSUtils.SetEveryoneFullAccessFileSecurity((toPath + privPageImgFile));
			}

			// Copy the Privacy Page CSS over, if it doesn't already exist...
			string privPageCssFile = IPrivacyPageConstants.Priv_Pg_PrivacyPageCss;
			if (!File.Exists(toPath + privPageCssFile))
			{
				File.Copy(fromPath + privPageCssFile, (toPath + privPageCssFile), true);
				File.SetAttributes(toPath + privPageCssFile, FileAttributes.Normal);
				OSUtils.SetEveryoneFullAccessFileSecurity((toPath + privPageCssFile));
			}
		}

		/// <summary>
		/// For each entry the marker is "~~" + key + "~~". Every value must be a non-null string,
		/// because it is cast and then searched with Contains.
		/// </summary>
		private void substituteStringsInTable(StringBuilder strBldrToModify, Hashtable table)
		{
			IDictionaryEnumerator enumer = table.GetEnumerator();
			while (enumer.MoveNext())
			{
				string origStr = (string) (enumer.Key);
				string subStr  = (string) (enumer.Value);
				string replStr = "~~" + origStr + "~~";

				// If there is a /LOCALE/ string in the substitute string, insert locale specific string
				if (subStr.Contains("LOCALE"))
				{
					PrivacyPageURLGenerator urlGen = new PrivacyPageURLGenerator(_country);
					string localeString = urlGen.getLocale();

					subStr = subStr.Replace("LOCALE/", localeString);
				}
				else if (subStr.Contains("C_APPNAME"))
				{
					// For example an AppVersion of 4.2 gives "StatusAlerts_4.2".
					string appName = "StatusAlerts_" + Preferences.GetValue("AppVersion");
					subStr = subStr.Replace("C_APPNAME", appName);
				}

				// Now do the replacement
				strBldrToModify.Replace(replStr, subStr);
			}

			// Special case - the language marker (ZZ_LANG) is not surrounded with "~~"s.
			string origLang = "ZZ_LANG";
			string langStr  = _language;
			// Runs over the whole text, including values substituted above. A null _language makes
			// StringBuilder.Replace remove the markers.
			strBldrToModify.Replace(origLang, langStr);
		}

		/// <summary>
		/// Replaces every occurrence of the marker, not just the first.
		/// </summary>
		private void substituteFormData(StringBuilder strBldrToModify, string subValue)
		{
			string origStr = IPrivacyPageConstants.FormDataNewMarker;

			strBldrToModify.Replace(origStr, subValue);
		}

		/// <summary>
		/// ZZ_DIR becomes "rtl" for ar, iw or he and "ltr" otherwise.
		/// </summary>
		private void substituteStandardStrings(StringBuilder strBldrToModify)
		{
			// First do the direction - bi-di or LtoR?
			string dirOrigStr = "ZZ_DIR";
			string dirStr     = "ltr";

			if (_language != null)
			{
				if (_language.ToLower().Equals("ar") ||
					_language.ToLower().Equals("iw") ||
					_language.ToLower().Equals("he")
					)
				{
					// RtoL language or hebrew
					dirStr = "rtl";
					strBldrToModify.Replace(dirOrigStr, dirStr);
				}
			}

			// Covers left-to-right and null languages, which skip the block above.
			strBldrToModify.Replace(dirOrigStr, dirStr);
		}

		/// <summary>
		/// If the vendor folder is missing, the path becomes vendor\AppName\Settings. Otherwise it
		/// is vendor\AppName\HTML, and each missing level is passed to
		/// OSUtils.SetEveryoneFullAccessDirectorySecurity. A null AppName becomes empty, which
		/// leaves an empty path segment.
		/// </summary>
		private string writeStringBuilderToFile(StringBuilder fileData, string resourcePath)
		{
			StringBuilder appDataSettingDir = new StringBuilder(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData));

			string AppName = (string) Preferences.GetValue("AppName");
			if (AppName == null)
			{
				AppName = String.Empty;
			}

			string VendorFolder = @"\Velvito-Calmelix";
			appDataSettingDir.Append(VendorFolder);

			if (!Directory.Exists(appDataSettingDir.ToString()))
			{
				appDataSettingDir.Append(@"\").Append(AppName).Append(@"\").Append("Settings");
				OSUtils.SetEveryoneFullAccessDirectorySecurity(appDataSettingDir.ToString());
			}
			else
			{
				appDataSettingDir.Append(@"\").Append(AppName);

				if (!Directory.Exists(appDataSettingDir.ToString()))
				{
					OSUtils.SetEveryoneFullAccessDirectorySecurity(appDataSettingDir.ToString());
				}

				// Append the HTML directory name for creating HTML folder if it does not exist
				appDataSettingDir.Append(@"\").Append("HTML");

				if (!Directory.Exists(appDataSettingDir.ToString()))
				{
					OSUtils.SetEveryoneFullAccessDirectorySecurity(appDataSettingDir.ToString());
				}
			}

			StringBuilder tempHTMLPath = new StringBuilder(appDataSettingDir.ToString());
			tempHTMLPath.Append(@"\");

			StringBuilder workFilePath = new StringBuilder(tempHTMLPath.ToString());
			workFilePath.Append(IPrivacyPageConstants.Priv_Pg_HTMLFileName);

			// The count is in UTF-8 bytes, not characters, and the two differ for non-ASCII text.
			// Both are logged below.
			byte[] encdBytes = Encoding.UTF8.GetBytes(fileData.ToString());
			int encdBytesCnt = encdBytes.Length;

			DebugOutput.WriteLine("Writing Privacy Page HTML file: " + (workFilePath.ToString()), (int) HPDebugLevel.Level_3);
			DebugOutput.WriteLine("Data length: " + (fileData.Length) + " characters.", (int) HPDebugLevel.Level_3);
			DebugOutput.WriteLine("Byte array size: " + (encdBytesCnt) + " bytes.", (int) HPDebugLevel.Level_3);
			DebugOutput.WriteLine(fileData.ToString(), (int) HPDebugLevel.Level_5);

			// FileMode.Create replaces the page written by any earlier Show.
			using (FileStream outputFileStream = new FileStream(workFilePath.ToString(), FileMode.Create, FileAccess.ReadWrite))
			{
				outputFileStream.Write(Encoding.UTF8.GetBytes(fileData.ToString()), 0, encdBytesCnt);
				OSUtils.SetEveryoneFullAccessFileSecurity(workFilePath.ToString());
				DebugOutput.WriteLine("Done writing outputFileStream...", (int) HPDebugLevel.Level_4);

				// Copy the HTML resources over to the html directory the first time
				copyHTMLResources(resourcePath, tempHTMLPath.ToString());
			}
				return workFilePath.ToString();
		}

		/// <summary>
		/// Returns true when there is no page or password page, when the password form is null or
		/// has no device password, or when the device password equals SWPassword. Otherwise it
		/// shows the dialog and returns true only for OK with PasswordValid.
		/// </summary>
		protected bool CheckPassword(ClientDevice currentDevice, PageType page)
		{
			DebugOutput.WriteLine("PrivacyPageWebForm.CheckPassword() called...", (int) HPDebugLevel.Level_4);

			if (page != null && page.PasswordPage != null)
			{
				// A non-null object of another type makes this cast throw InvalidCastException.
				// The using block disposes the form after the check.
				using (BasePasswordForm pwForm = (BasePasswordForm)GetUIObject(page.PasswordPage.assembly, page.PasswordPage.Value, currentDevice))
				{
					if (pwForm != null && pwForm.DevicePassword != null && !pwForm.DevicePassword.Equals(string.Empty))
					{
						if (!pwForm.DevicePassword.Equals(pwForm.SWPassword))
						{
							if (pwForm.ShowDialog() == DialogResult.OK && pwForm.PasswordValid)
								return true;
						}
						else
							return true;
					}
					else
						return true;
				}
			}
			else
				return true;


			return false;
		}

		/// <summary>
		/// Retrieves an instance of a class provided it's assembly.
		/// </summary>
		/// <param name="assemblyName">The assembly's full string name.</param>
		/// <param name="objName">The name of the type to get an instance of in format FullyQualifiedName(namespace.classname).</param>
		/// <returns>An object instance of the specified class type.</returns>
		private object GetUIObject(string assemblyName, string objName, ClientDevice currentDevice)
		{
			DebugOutput.WriteLine("PrivacyPageWebForm.GetUIObject() called...", (int) HPDebugLevel.Level_4);

			// Sits outside the try, so a failure to load the assembly propagates to the caller.
			Assembly asm = Assembly.Load(assemblyName);
			DebugOutput.WriteLine("Assembly.Load: " + assemblyName, (int) HPDebugLevel.Level_3);

			Type type = asm.GetType(objName);
			// A null type is only logged here. It then makes CreateInstance throw, the catch below
			// logs that, and null is returned.
			if (type == null)
			{
				Com.HP.App.HPAppTools.ErrorLog.WriteEvent(Com.HP.App.AppConstants.IAssembly_Errors.FrameworkUI_ErrorVer,
                   Com.HP.App.HPAppTools.IHPAppTools_ErrorConstants.View_Processor_Class_Type_Error, "GetUIObject error: Could not obtain class type");
			}
			object returnObj = null;
			try
			{
				// The type needs a public constructor that takes a single ClientDevice.
				returnObj = Activator.CreateInstance(type, new object[] {currentDevice});

			}
			catch(Exception e)
			{
				ErrorLog.WriteEvent(Com.HP.App.AppConstants.IAssembly_Errors.FrameworkUI_ErrorVer,
                    Com.HP.App.HPAppTools.IHPAppTools_ErrorConstants.View_Processor_No_Instance_Error, "GetUIObject error: " + e.Message) ;
			}
			DebugOutput.WriteLine("PrivacyPageWebForm.GetUIObject() exiting...", (int) HPDebugLevel.Level_4);

			return returnObj;
		}

		/// <summary>
		/// Disposes only this class's container, then defers to the base.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

	}

	#endregion class PrivacyPageWebForm


	#region class SuppliesOrderingWebForm

	public class SuppliesOrderingWebForm : PrivacyPageWebForm
	{
		/// <summary>
		/// The base field is private, so this is a separate container, disposed by this class's own
		/// Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ClientDevice _currentDevice = null;
		private string _errorMsg = null;

		#region Constructors

		/// <summary>
		/// Talks to the device during construction. getFormData may show password dialogs before
		/// the form is ever shown.
		/// </summary>
		public SuppliesOrderingWebForm(ClientDevice currentDevice, string sfsBaseURLPath) : base()

		{
			// currentDevice must be non-null, since ModelName is read immediately.
			DebugOutput.WriteLine("SuppliesOrderingWebForm currentDevice = " + (currentDevice.ModelName.ToString()), (int) HPDebugLevel.Level_4);

			InitializeComponent();

			_currentDevice = currentDevice;

			_errorMsg = null;

			Hashtable stringsTable = new Hashtable();
			Hashtable urlDataTable = new Hashtable();

			populateStringsTable(stringsTable);

			string formData = getFormData();

			setStringsTable(stringsTable);

			// When the fetch fails, _errorMsg is already "canceled" and the form data stays unset.
			if (formData != null)
			{
				setFormData(formData);
			}
		}

		
		#endregion Constructors
		

		#region Methods

		/// <summary>
		/// Adds res_private_Page_string1 to 19, an "a" variant for 5, 10, 12, 15, 17 and 18, and a
		/// "b" variant for 15: 26 entries. Hashtable.Add throws on a duplicate key, so the table
		/// must start empty.
		/// </summary>
		private void populateStringsTable(Hashtable stringsTable)
		{
			// Get viewProcesor and string factory instances for later use...
			ViewProcessor vp = (ViewProcessor) _currentDevice["ViewProcessor"];
			StringFactory sf = vp.StringFactory;

			// These must be set before Show, since the substitution steps and copyHTMLResources
			// read them.
			_language = sf.Language;
			_country = sf.Country;

			for (int i = 1; i <= 19; i++)
			{
				string strStringsId = "res_private_Page_string" + i;

				stringsTable.Add(strStringsId, sf.GetString(strStringsId));

				if (i == 5 ||
					i == 10 ||
					i == 12 ||
					i == 15 ||
					i == 17 ||
					i == 18)
				{
					string suffixedId = strStringsId + "a";
					stringsTable.Add(suffixedId, sf.GetString(suffixedId));

					if (i == 15)
					{
						suffixedId = strStringsId + "b";
						stringsTable.Add(suffixedId, sf.GetString(suffixedId));
					}
				}
			}
		}

		private string getFormData() 
		{
			string rtnStr = null;

			string formDataXML = null;

			HPXmlDocument formDataXmlDoc = null;

			XmlObjectManager xmlObjMgr = (XmlObjectManager) _currentDevice["XmlObjectManager"];
			// Null for a printer of another data model: the read below then fails into "canceled".
			LedmXmlObjectManager ledmXmlObjMgr = xmlObjMgr as LedmXmlObjectManager;
			Com.HP.HPXML.DD.LEDMObjects.hpLedmShopForSupplies hpLedmObj = null;

			try
			{
				// This conveniently queries and parses the whole tree with one call
				hpLedmObj = (Com.HP.HPXML.DD.LEDMObjects.hpLedmShopForSupplies) 
					(ledmXmlObjMgr.GetTreeObject(typeof(Com.HP.HPXML.DD.LEDMObjects.hpLedmShopForSupplies)));

				// Repeats while the device answers 401. Each pass prompts again, and a wrong
				// password shows an error and loops, until the device accepts one or the user
				// cancels.
				while (ledmXmlObjMgr.CurrentResponseCode != null &&
					ledmXmlObjMgr.CurrentResponseCode.Equals("401"))
				{
					PasswordForm pwForm = new PasswordForm(_currentDevice);
					// Pre-fills the dialog with the password last stored on the manager.
					pwForm.Password = xmlObjMgr.Password;

					// if a new password is entered, attempt to re-launch
					if (pwForm.ShowDialog() != DialogResult.OK)
						break;

					// Save the password for the next time
					xmlObjMgr.Password = pwForm.Password;

					// This conveniently queries and parses the whole tree with one call
					hpLedmObj = (Com.HP.HPXML.DD.LEDMObjects.hpLedmShopForSupplies) 
						(ledmXmlObjMgr.GetTreeObject(typeof(Com.HP.HPXML.DD.LEDMObjects.hpLedmShopForSupplies)));

					if (xmlObjMgr.CurrentResponseCode != null &&
						xmlObjMgr.CurrentResponseCode.Equals("401"))
					{
						// user entered invalid password
						ViewProcessor vp = (ViewProcessor) _currentDevice["ViewProcessor"];
						StringFactory sf = vp.StringFactory;
						OOVMessageBox.Show(sf.GetString("res_HPToolboxFX"), 
							 			   sf.GetString("res_invalid_pw_entry"), 
										   OOVMessageBoxButtons.OK,
										   OOVMessageBoxImageType.Error);
					}
				}
			}
			catch (System.IO.InvalidDataException iDE)
			{
				// Both handlers only log at level 5, leaving hpLedmObj null, which later marks the
				// result "canceled".
				DebugOutput.WriteLine( "SuppliesOrderingWebForm.getFormData({0}), InvalidDataException while requesting device info: {1}",
										(int)HPDebugLevel.Level_5,
										new object[]{_currentDevice.PortName, iDE.Message});
			}
			catch (Exception e)
			{
				DebugOutput.WriteLine( "SuppliesOrderingWebForm.getFormData({0}), exception while requesting device info: {1}",
										(int)HPDebugLevel.Level_5,
										new object[]{_currentDevice.PortName, e.Message});
			}

			if (hpLedmObj != null)
			{
				// With AppVersion 4.2 this yields <ss:Referrer
				// type="x-referrer-path">StatusAlerts_4.2</ss:Referrer>.
				StringBuilder referrerField = new StringBuilder("<ss:Referrer type=\"x-referrer-path\">");
				referrerField.Append("StatusAlerts").Append('_').Append((Preferences.GetValue("AppVersion"))).Append("</ss:Referrer>");

				StringBuilder responseStr = new StringBuilder(xmlObjMgr.CurrentResponse);
				string targetStr = "</dd:Version>";
				// Points just past the first "</dd:Version>" (13 characters). If it is absent,
				// IndexOf gives -1 and insertion happens at offset 12.
				int insertIndex = responseStr.ToString().IndexOf(targetStr) + targetStr.Length;
				responseStr.Insert(insertIndex, referrerField.ToString());

                // The edited raw response is parsed, and its OuterXml becomes the form data.
                formDataXmlDoc = new HPXmlDocument(responseStr.ToString());
			}
			else
			{
				// Makes Show stay silent instead of showing an error.
				_errorMsg = "canceled";
			}

			if (formDataXmlDoc != null)
			{
				formDataXML = formDataXmlDoc.OuterXml;

				if (formDataXML != null)
				{
					rtnStr = formDataXML;
				}
			}

			return rtnStr;
		}

		public new void Show()
		{

			// Only a null _errorMsg opens the page. "canceled" shows nothing, and any other value
			// must parse as an integer error code.
			if( _errorMsg == null )
			{
				ErrorLog.WriteEvent( Com.HP.App.AppConstants.IAssembly_Errors.FrameworkUI_ErrorVer, IFrameworkUI_ErrorConstants.Non_Error_Event, "- User Event: Supplies Ordering privacy page opened.");
				ViewProcessor vp = (ViewProcessor) _currentDevice["ViewProcessor"];
				// Loads the page list for this model on first use.
				if (vp.PageList == null)
				{
					vp.InitializeView(_currentDevice.ModelName.ToString());
				}
				
				// page must be non-null, because PasswordPage is read from it directly.
				PageType page = vp.GetPage("SuppliesOrdering");
				
				if (page.PasswordPage != null)
				{
					if (CheckPassword(_currentDevice, page))
					{
						// Runs PrivacyPageWebForm.Show, which generates and opens the HTML.
						base.Show();
					}
				}
				else
				{
					base.Show();
				}
			}
			else if (!_errorMsg.Equals("canceled"))
			{	
		   		ErrorManager.ShowAndLogError( int.Parse(_errorMsg), _currentDevice.ModelName );
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	
		#endregion
	}

	#endregion class SuppliesOrderingWebForm
}

using System;
using System.IO;
using System.Text;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Security.Principal;

using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.App.AppConstants;

using Com.HP.App.HPAppTools;




namespace Com.HP.FrameworkUI
{
	/// <summary>
	///  This form encapsulates the Privacy Page.  It builds the page from an HTML
	///  template and displays it in the standard browser.
	/// </summary>
	public class PrivacyPageWebForm : Com.HP.App.HPAppTools.ExternalWebForm
	{

		#region Constructors, Destructors, and Finalizers

		/// <summary>
		/// Default constructor.
		/// </summary>
		public PrivacyPageWebForm()
		{
            
			// REQUIRED FOR WINDOWS FORM DESIGNER SUPPORT:
			//
			InitializeComponent();

		} // END Constructor
        
		//**********************************...\\


		///<summary>
		/// Constructor that allows replacement strings and URL information
		/// to be passed in.  "stringsTable" is a Hashtable in which the keys are the 
		/// strings to be replaced, and the values are the strings to use for replacement.
		/// "urlTable" is a Hashtable in which the keys are the URLs to be replaced, and
		/// the values are the URLs to use for replacement.
		///</summary>
		public PrivacyPageWebForm(Hashtable stringsTable, Hashtable urlTable, string formData)
			: base()
		{
			InitializeComponent();

			_stringsTable = stringsTable;

			_urlTable = urlTable;
            _formData = formData;
            
		} // END Constructor - PrivacyPageWebForm (With parameters)
		//**************************************\\

		#endregion
		



		#region Set property methods

		//******************************************\\
		//*********  Public Methods ****************\\
		//******************************************\\

		/// <summary>
		/// Set the strings table to use for string replacement.
		/// </summary>
		/// <param name="table">  The table of strings to use for replacement. </param>
		public void setStringsTable(Hashtable table) 
		{
			_stringsTable = table;
		} // END setStringsTable method

		//************************************\\


		/// <summary>
		/// Set the URL table to use for substituting URLs in the Privacy Page.
		/// </summary>
		/// <param name="table">  The table of substitution strings and their new values. </param>
		public void setURLTable(Hashtable table) 
		{
			_urlTable = table;
		} // END setURLTable method

		//*****************************************\\


		/// <summary>
        /// Set the form data to use for substituting the formData value in the Privacy Page.
        /// </summary>
		/// <param name="formData">  The form "ss_post" value to use. </param>
		public void setFormData(string formData) 
		{
            _formData = formData;
		} // END setFormData method

		//*****************************************\\

		#endregion
		
		//******************************...\\



		#region Methods

		/// <summary>
		/// Show this privacy page web form.
		/// </summary>
		public void Show()
		{
			// The Hashtable indexer returns null for a missing key, and the fallback below covers
			// that case.
			this.Text = (string) _stringsTable[IPrivacyPageConstants.Priv_Str_PageTitle];
			
			if (this.Text == null)
			{
				this.Text = "HP Printer Status and Alerts - Supplies Ordering";
			}

			// ***** Use the Standard Browser to show the generated page:
			_useStandardBrowser = true;
			// The page file is rebuilt on every Show, so it reflects the strings, language and
			// form data as they are at that moment.
			_targetURL = generateHTMLFile();
			base.Show();

		} // Show() method

		//**********************************......\\


	/// <summary>
	///  This method uses a StreamReader object to read in the HTML file. It then 
	///  invokes other methods and pass to those methods StringBuilders that may
	///  be modified, and sent back to this method. This method eventually writes the 
	///  whole thing out to a new HTML file, and passes the full file path to the Browser
	///  form, so that the Browser object can display the new file.
	///  @return the full path of the HTML file, so that current page fields are substituted
	///  in the page.
	/// </summary>
	private String generateHTMLFile()
	{

		DebugOutput.WriteLine("PrivacyPageWebForm.generateHTMLFile()...", 4);

		string outputFilePath = null;


		string defaultsDir = (string)Preferences.GetValue("DefaultsDirectory");

		StringBuilder resourcePathSB = new StringBuilder();

		resourcePathSB.Append(defaultsDir);


		// ***** Switch from the "\defaults\" path to the "\resources\html\" HTML path.
		
		resourcePathSB.Replace("defaults", "resources\\html");



		// The Replace above swaps every occurrence of "defaults" in the path, so "C:\App\defaults"
		// becomes "C:\App\resources\html\" once this separator is added. The template, image and
		// CSS are all read from this folder.
		resourcePathSB.Append("\\");

		DebugOutput.WriteLine("PrivacyPageWebForm.generateHTMLFile():  templateFilePath = " 
			+ resourcePathSB.ToString(), 4);

		StringBuilder templateFilePathSB = new StringBuilder(resourcePathSB.ToString());

		templateFilePathSB.Append(IPrivacyPageConstants.SS_Priv_Pg_TemplateName);

		DebugOutput.WriteLine("PrivacyPageWebForm.generateHTMLFile():  templateFileName = "
			+ templateFilePathSB.ToString(), 4);



		FileStream srFileStream = null;
		StreamReader stRdr = null;

        
		string fileBuf = null;

		try
		{
						
			srFileStream = new FileStream(templateFilePathSB.ToString(),
				FileMode.Open, FileAccess.Read);
			stRdr = new StreamReader(srFileStream);
            
			fileBuf = stRdr.ReadToEnd();
            
		}  // END try IO block
		catch (Exception ex)
		{
            ErrorLog.WriteLine(IAssembly_Errors.FrameworkUI_ErrorVer, 
                    IFrameworkUI_ErrorConstants.HTML_Template_Missing, ex.Message);

		}  // END catch exception
		finally
		{
			if (stRdr != null)
			{
				stRdr.Close();
			}
			else if (srFileStream != null)
			{
				srFileStream.Close();
			}
		} // END finally

	
	

		DebugOutput.WriteLine("PrivacyPageWebForm.generateHTMLFile():  Done reading fileBuf.", 4);

		// ***** NOW, if there are fields in the HTML page to substitute,
		//       we'll make those substitutions here:

		if (fileBuf != null)
		{
			StringBuilder htmlStrBldr = new StringBuilder(fileBuf.ToString());
            
			substituteStandardStrings(htmlStrBldr);

			if (_stringsTable != null && _stringsTable.Count > 0)
			{
				substituteStringsInTable(htmlStrBldr, _stringsTable);
			}

			// The form data goes in last so that any ~~key~~, ZZ_DIR or ZZ_LANG text inside it is
			// not touched by the earlier replacement passes.
			if (_formData != null)
			{
				substituteFormData(htmlStrBldr, _formData);
			}	// END if _formData != null

           
			// resourcePathSB still names the template folder, which is where the image and CSS are
			// copied from.
			outputFilePath = writeStringBuilderToFile(htmlStrBldr, resourcePathSB.ToString());

		} // END big IF - "if fileBuf != null"
		else
		{

			DebugOutput.WriteLine("PrivacyPageWebForm.generateHTMLFile():  fileBuf is null.", 4);

		} // END big ELSE block



		// This is null when the template could not be read, and Show then passes that null on as
		// the target URL.
		return outputFilePath; 
	} // END generateHTMLFile() method

	//*******************************************\\


	/// <summary>
	/// This method copies two files from the resource directory to the destination Path.
	/// This method was created to copy the Privacy Page image to the page.
	/// </summary>
	/// <param name="fromPath">  The path where the original source files are stored.  
	/// The method assumes the following files are where they should be, based on the fromPath: </param>
	/// <param name="toPath">  The destination path of the HTML printer status file.  The assumption
	/// aggain is that the images needed should be in this directory. </param>
	private void copyHTMLResources(string fromPath, string toPath) 
	{
		// A null _language falls back to the LtoR image, which matches the "ltr" default used for
		// ZZ_DIR.
		String html_img_src = null;
        
		// ***** First, pick the image file for the text direction:
        
		if (_language != null)
		{
			// The match is exact after lowercasing, so "AR" matches but a regional form such as
			// "ar-SA" does not. "iw" and "he" are the older and current codes for Hebrew.
			if (_language.ToLower().Equals("ar") || _language.ToLower().Equals("iw") || _language.ToLower().Equals("he"))
			{
				html_img_src = IPrivacyPageConstants.Priv_Pg_PrivacyPage_RtoL_Img;
			}
			else
			{
				html_img_src = IPrivacyPageConstants.Priv_Pg_PrivacyPage_LtoR_Img;
			}
		}
		else
		{
			html_img_src = IPrivacyPageConstants.Priv_Pg_PrivacyPage_LtoR_Img;
		}

		// ***** Copy the proper image file:
		if (!File.Exists(toPath + html_img_src))
		{
			// This is reached only when the target is missing, so a copy already in the output
			// folder is never refreshed from the resources.
			File.Copy(fromPath + html_img_src, toPath + html_img_src, true);

			// ***** If we make it here, then we need to also set Read-Only to "False":
			File.SetAttributes(toPath + html_img_src, FileAttributes.Normal);

			// ***** Also, set All Permissions to Everyone on the copied file:
			OSUtils.SetEveryoneFullAccessFileSecurity(toPath + html_img_src);

		} // END if -- if the image file exists already

		
		// ***** Copy the CSS file:
		string html_css_src = IPrivacyPageConstants.Priv_Pg_PrivacyPageCss;
		
		if (!File.Exists(toPath + html_css_src))
		{
			// As with the image, an existing CSS file in the output folder is kept as it is.
			File.Copy(fromPath + html_css_src, toPath + html_css_src, true);

			// ***** If we make it here, then we need to also set Read-Only to "False":
			File.SetAttributes(toPath + html_css_src, FileAttributes.Normal);

			// ***** Also, set All Permissions to Everyone on the copied file:
			OSUtils.SetEveryoneFullAccessFileSecurity(toPath + html_css_src);

		} // END if -- if CSS file exists already
		

	} // END copy HMTL Resources method

	//*******************************************\\



	/// <summary>
	/// This method implements the key-value replacement strategy for all replacement
	/// strings that need to be replaced. There is also a replacement for the language
	/// marker. 
	/// </summary>
	/// <param name="strBldrToModify"> 
	/// A StringBuilder object that contains the text of the HTML page that will be displayed.
	/// </param>
	/// <param name="table"> A Hashtable object to use for the replacement, which contains 
	/// all of the key-value replacement pairs.
	/// </param>
	private void substituteStringsInTable(StringBuilder strBldrToModify, Hashtable table)
	{
		IDictionaryEnumerator iDictEnum = table.GetEnumerator();
		String keyStr, valStr, subStr;

		while (iDictEnum.MoveNext())
		{
			keyStr = (string)iDictEnum.Key;
			valStr = (string)iDictEnum.Value;

			// Template markers are the key wrapped in double tildes, so key
			// "res_private_Page_string5" replaces every "~~res_private_Page_string5~~".
			subStr = "~~" + keyStr + "~~";

			// Only one of LOCALE and C_APPNAME is expanded per value, so a value holding both
			// keeps the literal C_APPNAME.
			if (valStr.Contains("LOCALE"))
			{
				PrivacyPageURLGenerator ppURLGen = new PrivacyPageURLGenerator(_country);
													   
				string locale = ppURLGen.getLocale();
                
                // remove the "/" from the LOCALE/ in order to get an empty string if locale not found.
 	            valStr = valStr.Replace("LOCALE/", locale);
			}
			else if (valStr.Contains("C_APPNAME"))
			{
				string appName = "StatusAlerts_" + Preferences.GetValue("AppVersion");
				valStr = valStr.Replace("C_APPNAME", appName);
			}

			
			strBldrToModify.Replace(subStr, valStr);
		} // end while enumerator.MoveNext() != null


		// ***** Replace the language marker with the current language:

		String fdNewMarker = "ZZ_LANG";

		String formDataSub = _language;


		// This runs only when the strings table is non-empty, because generateHTMLFile skips this
		// method otherwise, and then the marker stays in the page. When _language is null,
		// StringBuilder.Replace removes the marker.
		strBldrToModify.Replace(fdNewMarker, formDataSub);


	} // end substituteStringsInTable method
	//***********************************************\\

	/// <summary>
    /// This method implements the form data replacement strategy for the 
    /// PRIVACY_PAGE form Base64 encoding marker, i.e. ss_post_new.
	/// </summary>
	/// <param name="strBldrToModify"> 
	/// A StringBuilder object that contains the text of the HTML page that will be displayed.
	/// </param>
	/// <param name="subValue"> A String object to use for the replacement.
	/// </param>
	private void substituteFormData(StringBuilder strBldrToModify, string subValue)
	{

		String fdNewMarker = IPrivacyPageConstants.FormDataNewMarker;


		// The form data is XML. It is HTML-encoded so that its "<", ">", "&" and quotes do not
		// turn into markup in the page. If the template has no marker, the page is left unchanged.
		strBldrToModify.Replace(fdNewMarker, System.Net.WebUtility.HtmlEncode(subValue));
           

	} // substituteFormData method

	//***********************************************\\

    /// <summary>
	/// This method implements the nonextensible replacement code. These
	/// are markers in the HTML template that should not need
	/// to be extended for any reason. "ZZ_DIR" is the example given here. "ZZ_DIR"
	/// will always be in the html template, and will always be replaced with either
	/// "rtl" or "ltr", depending on the current display language. 
    /// Any additional standard strings should be handled here.
	/// </summary>
	/// <param name="strBldrToModify"> 
	/// A StringBuilder object that contains the text of the HTML page that will be displayed.
    /// </param>
    private void substituteStandardStrings(StringBuilder strBldrToModify)
	{
		// ***** Replace the default text direction marker ZZ_DIR before all
		// remaining text replacement to set the direction of text when it appears
		String docDirMarker = "ZZ_DIR";

		// ZZ_DIR is replaced before the table strings, so a translated string that contains
		// "ZZ_DIR" is left as it is. A null _language keeps "ltr".
		String docDir = "ltr";      // Default to left-to-right.

		if (_language != null)
		{
			// This must stay the same test as in copyHTMLResources so that the page direction and
			// the chosen image agree.
			if (_language.ToLower().Equals("ar") || _language.ToLower().Equals("iw") || _language.ToLower().Equals("he"))
			{
				docDir = "rtl";

				strBldrToModify.Replace(docDirMarker, docDir);
			}
		}
        
		strBldrToModify.Replace(docDirMarker, docDir);

	} // substituteStandardStrings method

	//***********************************************\\

	
	/// <summary>
	/// This method takes a StringBuilder object that contains the full HTML page
	/// data, and writes it to a file in the same directory as the other HTML files. It does this
	/// via a "common" PC directory (Common Application Data folder for now). 
	/// </summary>
	/// <param name="fileData"> The StringBuilder object that contains the full HTML page
    /// data. </param>
    /// <param name="resourcePath"> The path to the resources (i.e. CSS file,images, other)
    /// needed by the HTML page. This will be copied to the HTML location.
    /// </param>
    /// <returns> The full file path of the new file. </returns>
	private String writeStringBuilderToFile(StringBuilder fileData, String resourcePath)
	{
		// ***** Make sure the HTML path in the Common Application Data folder 
		//       exists on local PC.

		StringBuilder fileDirPathStrBldr = new StringBuilder(
			Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));


		string appName = (string)Preferences.GetValue("AppName");


		// A missing AppName becomes an empty path segment.
		if (appName == null)
		{
			appName = string.Empty;
		}

		// When this root already exists, the page goes to <CommonApplicationData>, then this root,
		// then <AppName>\HTML.
		string rootPath = "\\Contoso Imaging";

		fileDirPathStrBldr.Append(rootPath);

		if (!Directory.Exists(fileDirPathStrBldr.ToString()))
		{
			fileDirPathStrBldr.Append("\\").Append(appName).Append("\\").Append("Settings");

			OSUtils.SetEveryoneFullAccessDirectorySecurity(fileDirPathStrBldr.ToString());
		}
		else
		{
			fileDirPathStrBldr.Append("\\").Append(appName);

			if (!Directory.Exists(fileDirPathStrBldr.ToString()))
			{
				OSUtils.SetEveryoneFullAccessDirectorySecurity(fileDirPathStrBldr.ToString());
			}

			fileDirPathStrBldr.Append("\\").Append("HTML");

			if (!Directory.Exists(fileDirPathStrBldr.ToString()))
			{
				OSUtils.SetEveryoneFullAccessDirectorySecurity(fileDirPathStrBldr.ToString());
			}
		}


		// Tolerate the HTML directory existing already:
		String filePath = fileDirPathStrBldr.ToString();


		StringBuilder workDir = new StringBuilder(filePath);

		// ***** Make sure to add back the "\" character, since we've been removing it.

		workDir.Append("\\");


		// ***** Add the HTML file name:

		StringBuilder outFileNameSB = new StringBuilder(workDir.ToString());

		outFileNameSB.Append(IPrivacyPageConstants.Priv_Pg_HTMLFileName);
        
		// ***** Convert a string to a byte array, before writing this StringBuilder object's
		//       stored String to a text file: 
		byte[] byteBuf = System.Text.Encoding.UTF8.GetBytes(fileData.ToString());
		// byteLen counts UTF-8 bytes, not characters, so a 100-character page with one "é" is 101
		// bytes. Encoding.UTF8.GetBytes writes no byte-order mark.
		int byteLen = byteBuf.Length;

		DebugOutput.WriteLine("Writing Privacy Page HTML file: " + outFileNameSB.ToString(), 3);
		DebugOutput.WriteLine("Data length: " + fileData.Length + " characters.", 3);
		DebugOutput.WriteLine("Byte array size: " + byteLen + " bytes.", 3);

		DebugOutput.WriteLine(fileData.ToString(), 5);
        
		// FileMode.Create truncates any page left over from an earlier Show.
		using (FileStream writeFileStream = new FileStream(outFileNameSB.ToString(), 
			   FileMode.Create, FileAccess.ReadWrite))
		{

			// The second GetBytes encodes the same text, so byteLen from the first call matches
			// it.
			writeFileStream.Write(System.Text.Encoding.UTF8.GetBytes(fileData.ToString()), 0, byteLen);

        
			// ***** Set All Permissions to Everyone on this file, too: 
			OSUtils.SetEveryoneFullAccessFileSecurity(outFileNameSB.ToString());


			// ***** Finally, copy the Report Resources to the new location
			//       i.e. the local Common Application Data location that was
			//       just created: 

			DebugOutput.WriteLine("Done writing outputFileStream...", 4);


			// The image and CSS are put in the same folder as the page, which is where
			// copyHTMLResources expects the page to find them.
			copyHTMLResources(resourcePath, workDir.ToString());
		} // END using()


		return outFileNameSB.ToString();
	} // END writeStringBuilderToFile() method

	
    //************************************************\\


    protected bool CheckPassword(ClientDevice currentDevice, PageType page)
    {
        DebugOutput.WriteLine("PrivacyPageWebForm.CheckPassword() called...", 4);
        // Returns true unless a password page exists, the device password is set and differs from
        // SWPassword, and the dialog then ends without OK and a valid password. A null page, no
        // password page, or a form that could not be created all count as success.
        if(page != null)
        {
            if (page.PasswordPage != null)
            {
                // The form is built by reflection from the page's assembly and type names, and it
                // is disposed when the check ends. A null from GetUIObject passes through the
                // cast.
                using (BasePasswordForm theForm = (BasePasswordForm)GetUIObject(page.PasswordPage.assembly, page.PasswordPage.Value, currentDevice))
                {
                    if(theForm != null && theForm.DevicePassword != null && theForm.DevicePassword.Equals(string.Empty) == false)
                    {
                        if(theForm.DevicePassword.Equals(theForm.SWPassword) == false)
                        {
                            if (theForm.ShowDialog() == DialogResult.OK && theForm.PasswordValid == true)
                            {
                                return true;
                            }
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

            // This is reached only when the dialog was shown and was canceled or rejected the
            // password.
            return false;
        }
        else
            return true;
    } // END CheckPassword method

    /// <summary>
    /// This method uses the reflection method of instanciation to load the specified UI object.
    /// </summary>
    /// <param name="assemblyName">the name of the assembly to search for the UI object</param>
    /// <param name="objName">the name of the UI object</param>
    /// <returns>A UI object</returns>
    private object GetUIObject(string assemblyName, string objName, ClientDevice currentDevice)
    {
        DebugOutput.WriteLine("PrivacyPageWebForm.GetUIObject() called...", 4);
        // The type must have a public constructor that takes a single ClientDevice, since
        // Activator.CreateInstance binds only to public constructors here.
        Assembly assembly = Assembly.Load(assemblyName);

        Type objType = assembly.GetType(objName);
        if (objType == null)
            ErrorLog.WriteEvent(IAssembly_Errors.FrameworkUI_ErrorVer, IHPAppTools_ErrorConstants.View_Processor_Class_Type_Error, "GetUIObject error: Could not obtain class type");

        object uiObject = null;
        // If the type was not found, CreateInstance throws on the null type. That is logged here
        // too, and null is returned, so callers must handle null.
        try
        {
            uiObject = Activator.CreateInstance(objType, new object[] { currentDevice });
        }
        catch(Exception e)
        {
            ErrorLog.WriteEvent(IAssembly_Errors.FrameworkUI_ErrorVer, IHPAppTools_ErrorConstants.View_Processor_No_Instance_Error, "GetUIObject error: " + e.Message);
        }
        DebugOutput.WriteLine("PrivacyPageWebForm.GetUIObject() exiting...", 4);
        return uiObject; 
    } // END GetUIObject method


		#endregion



		#region Dispose Method
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		} // END Dispose method
		//*************************************\\

		#endregion




		#region InitializeComponent method
		/// <summary>
		/// Required method for Designer support - do not modify the contents of this method 
		/// with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// PrivacyPageWebForm
			// 
			this.components = new System.ComponentModel.Container();

		} // END InitializeComponent() method
		//******************************...\\
		
		#endregion


		#region Private Attributes

		//********************************************\\
		//*******  PRIVATE ATTRIBUTES ****************\\
		//********************************************\\



		private System.ComponentModel.IContainer components;


		//For replacement data
		private Hashtable _stringsTable;   // The "table" of replacement strings.
		private Hashtable _urlTable;       // The "table" of replacement URLs.
		private string _formData;          // The form data set name.

		// for the page language and country:
		public string _language;
		/// <summary>
		/// _language drives ZZ_DIR, ZZ_LANG and the image choice, while _country feeds only the
		/// LOCALE expansion. Both must be set before Show.
		/// </summary>
		public string _country;
 

        //*************************************\\
		//************  END ATTRIBUTES ********\\
        //*************************************\\

		#endregion




	}  // END PrivacyPageWebForm class
    //**********************************************************************\\
}  // END Com.HP.FrameworkUI namespace

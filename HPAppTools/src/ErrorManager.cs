/*
 * Static helpers that turn an error number into string-resource keys and then show and/or log the
 * message. Each call builds a new ErrorList, re-reading the XML file, and searches it linearly.
 * ShowAndLogError shows the text in the current UI culture and logs the en-US text. LogError only
 * logs. TestAllErrors shows every entry in turn.
 */
using Com.HP.App.AppConstants;
using Com.HP.App.HPToolkit;
using System.Windows.Forms;
using System.Globalization;

namespace Com.HP.App.HPAppTools
{
	public class ErrorManager
	{
		
		public static void ShowAndLogError( int errorID, string title)
		{ 
			string errorText = null;
			string errorText2 = null;

			// Each call re-parses the file; any load or format exception propagates to the caller.
			ErrorList errorList = new ErrorList();

			ErrorType[] errorListArray = errorList.GetErrorListArray();
			int length = errorListArray.Length;
			// found stays true while no match has been seen and becomes false on a match, which
			// ends the loop; afterwards true means the ID is absent.
			bool found = true;

			int i = 0;
			while (found && ( i < length))
			{
				// With duplicate IDs, the first matching entry wins.
				if  (errorListArray[i].getErrorID() == errorID)
				{
					errorText =	errorListArray[i].getErrorText1Key();
					errorText2 = errorListArray[i].getErrorText2Key();
					found = false;
				}
				else
				{
					i++;
				}

			}

			// An unknown number falls back to the first entry's text key, leaves errorText2 null
			// and logs an extra event before the message is shown.
			if (found)
			{
				errorText = errorListArray[0].getErrorText1Key();
				string msg = "Undefined Error Number Specified. errorlist.xml may need to be updated.";
				ErrorLog.WriteEvent(IAssembly_Errors.Operational_Error, errorID.ToString(), msg); 
			}
			
			string ci = CultureInfo.CurrentUICulture.Name; 
			StringFactory SB = new StringFactory(IHWEPConstants_Fields.GlobalStringsPropertiesFile, ci);

			// The shown text uses the current UI culture's resources.
			string strText = SB.GetString(errorText);
			//Add Error ID to default "Unknown Error Description."
			if (errorText == "res_err_unknown")
				strText=strText + "\r\n\r\n" + errorID;

			// The secondary text follows a blank line.
			if (errorText2 != null ) 
				strText = strText + "\r\n\r\n" + SB.GetString(errorText2);
			OOVMessageBox.Show(title, 
				strText,
				OOVMessageBoxButtons.Ok,
				OOVMessageBoxImageType.Error);

			//Log to File
			StringFactory sbEng = new StringFactory(IHWEPConstants_Fields.GlobalStringsPropertiesFile, "en-US");
			// The logged text is always en-US whatever the UI culture, and only the primary key is
			// logged.
			string strTextEng = sbEng.GetString(errorText);
			string err_code = errorID.ToString();
			ErrorLog.WriteEvent(IAssembly_Errors.Operational_Error, err_code, strTextEng);
		}

		
		/// <summary>
		/// Same lookup as ShowAndLogError, but nothing is displayed.
		/// </summary>
		public static void LogError( int errorID, string title)
		{ 
			string errorText = null;
			string errorText2 = null;

			ErrorList errorList = new ErrorList();

			ErrorType[] errorListArray = errorList.GetErrorListArray();
			int length = errorListArray.Length;
			bool found = true;

			int i = 0;
			while (found && ( i < length))
			{
				if  (errorListArray[i].getErrorID() == errorID)
				{
					errorText =	errorListArray[i].getErrorText1Key();
					errorText2 = errorListArray[i].getErrorText2Key();
					found = false;
				}
				else
				{
					i++;
				}

			}

			if (found)
			{
				errorText = errorListArray[0].getErrorText1Key();
				string msg = "Undefined Error Number Specified. errorlist.xml may need to be updated.";
				ErrorLog.WriteEvent(IAssembly_Errors.Operational_Error, errorID.ToString(), msg); 
				// Returning here means an unknown number logs only the undefined-number message,
				// not the fallback text.
				return;
			}
			
			//Log to File US English
			StringFactory sbEng = new StringFactory(IHWEPConstants_Fields.GlobalStringsPropertiesFile, "en-US");
			string strTextEng = sbEng.GetString(errorText);
			string err_code = errorID.ToString();
			ErrorLog.WriteEvent(IAssembly_Errors.Operational_Error, err_code, strTextEng);
		}		

		/// <summary>
		/// This method is strictly for testing error messages.
		/// </summary>
		public static void TestAllErrors()
		{
			string errorText = null;
			string errorText2 = null;

			ErrorList errorList = new ErrorList();

			ErrorType[] errorListArray = errorList.GetErrorListArray();
			int length = errorListArray.Length;

			for (int i=0; i<length; i++)
			{
				errorText =	errorListArray[i].getErrorText1Key();
				errorText2 = errorListArray[i].getErrorText2Key();
				
				// The culture and string factory are rebuilt for every entry.
				string ci = CultureInfo.CurrentUICulture.Name; 
				StringFactory SB = new StringFactory(IHWEPConstants_Fields.GlobalStringsPropertiesFile, ci);

				string strText = SB.GetString(errorText);
				if (errorText2 != null ) 
					strText = strText + "\r\n\r\n" + SB.GetString(errorText2);
				// The title comes from a resource key rather than a parameter.
				OOVMessageBox.Show(SB.GetString("res_HP_ToolboxFX"), 
					strText,
					OOVMessageBoxButtons.Ok,
					OOVMessageBoxImageType.Error);
			}

		}
	}
}

using System;
using System.Collections.Specialized;	// StringCollection
using System.Windows.Forms;
using System.Text;
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.App.AppConstants;


namespace Com.HP.App.HPAppTools
{
	/// <summary>
	/// outputs to the error log file, displays a messagebox and/or writes to the debug output
	/// </summary>
	public class ErrorLog
	{
		/*
		 * ErrorLog( title, errorDialogName, errorDialogDescription, toolboxVersionString, windowsVersionString)
		 *
		 * Example usage:
		 *
		 *  ErrorLog errorInfo = new ErrorLog(
		 *      "Open Only Vendor Toolbox",
		 *      "Open Only Vendor Toolbox has encountered an error.",
		 *      "Please send this file, ErrLog.txt (located in the folder where the Toolbox .EXE resides) to HP Support.",
		 *      "Toolbox",
		 *      Environment.OSVersion.Platform.ToString() + " - " + Environment.OSVersion.Version.ToString());
		 */


		private static ErrorLogFile m_errorOutput;
		/// <summary>
		/// All state is static and shared: constructing any instance replaces it for every caller.
		/// The static methods need an instance built first, or m_errorOutput is null and nothing
		/// is written to the log file.
		/// </summary>
		private static bool m_debugState = false;
		private static string m_title;
		private static string m_errorDialogName;
		private static string m_errorDialogDescription;
		private static string m_toolboxVersionString;
		private static string m_windowsVersionString;

		/// <summary>
		/// Init 
		/// </summary>
		/// <param name="title">Title of the application, same as the window's name, and required for files and resources.</param>
		/// <param name="errorDialogName">This specifies the bold and large text displayed in an error message box</param>
		/// <param name="errorDialogDescription">This describes the error message box information (like: "Please send this file, ErrLog.txt, back to HP")</param>
		public ErrorLog(string title, string errorDialogName, string errorDialogDescription,
										string toolboxVersionString, string windowsVersionString)
		{
			// If ErrorLogFile throws, the fields below keep their previous values and only the
			// console gets the message.
			try
			{
				//essentially this string is used to create the ErrLog.txt file
				m_errorOutput = new ErrorLogFile(title);	//title is the ProductName
				// The debug flag is read once here; later changes to debug output are not seen
				// until another instance is built.
				m_debugState = DebugOutput.IsDebugEnabled();
				m_title = title;
				m_errorDialogName = errorDialogName;
				m_errorDialogDescription = errorDialogDescription;
				m_toolboxVersionString = toolboxVersionString;
				m_windowsVersionString = windowsVersionString;
			}
			catch (Exception e)
			{
				//this would occur if the ErrLog constructor fails
				Console.WriteLine("ErrorLog class could not be created: " + e.Message);
			}
		}



		/// <summary>
		/// Writes to the file and writes a message box.  Displays error number and descritpion.
		/// </summary>
		/// <param name="assemblyNumber">the string version of an assembly, used to format over the file and errorversionstring</param>
		/// <param name="errorNumber">A string, which is appended to the errorversionstring, used to format over the file and errorversionstring</param>
		/// <param name="errorDescription">A description of the error which will go to the log file and be displayed in a popup window</param>
		public static void WriteLine(string assemblyNumber, string errorNumber, string errorDescription)
		{
			// Error numbers are plain concatenations: "Toolbox" and "0042" give "Toolbox0042".
			string errorNo = assemblyNumber + errorNumber;

			// The dialog comes first; the file entry is written only after Show returns, and not
			// at all if Show throws.
			WriteLineMessageBox();
			if (m_errorOutput != null) m_errorOutput.WriteLine(errorNo, errorDescription);
			if (m_debugState == true)
			{
				DebugOutput.WriteLine(errorNo + " : " + errorDescription, 1);
			}
		}

		/// <summary>
		/// Identical to "WriteLine" except primarily uses a string format and an array of replacement variables
		/// </summary>
		/// <param name="assemblyNumber">the string version of an assembly, used to format over the file and errorversionstring</param>
		/// <param name="errorNumber">A string, which is appended to the errorversionstring</param>
		/// <param name="errorDescription">A string which can have embedded replacement variables (using {#})</param>
		/// <param name="formatParams">An array of replacement objects (don't have to be strings)</param>
		public static void WriteLine(string assemblyNumber, string errorNumber, string errorDescription, params Object[] formatParams)
		{
			string errorNo = assemblyNumber + errorNumber;

			WriteLineMessageBox();
			// The same format parameters are applied to both the file line and the debug line.
			if (m_errorOutput != null) m_errorOutput.WriteLine(errorNo, errorDescription, formatParams);
			if (m_debugState == true)
			{
				DebugOutput.WriteLine(errorNo + " : " + errorDescription, 1, formatParams);
			}
		}

		/// <summary>
		/// Writes an error log event, without a messsage box
		/// </summary>
		/// <param name="assemblyNumber">Such as "Toolbox", Leave off the "ver" from the AssemblyVersion </param>
		/// <param name="errorNumber">A numeric string, can be composed of other consts</param>
		/// <param name="errorDescription">Text of the error</param>
		public static void WriteEvent(string assemblyNumber, string errorNumber, string errorDescription)
		{
			// No dialog here, so this suits failures the user need not be interrupted for, such as
			// print errors.
			string errorNo = assemblyNumber + errorNumber;

			if (m_errorOutput != null) m_errorOutput.WriteLine(errorNo, errorDescription);
			if (m_debugState == true)
			{
				DebugOutput.WriteLine(errorNo + " : " + errorDescription, 1);
			}
		}

		/// <summary>
		/// Writes an error log event, without a messsage box; uses replacement params like WriteLine
		/// </summary>
		public static void WriteEvent(string assemblyNumber, string errorNumber, string errorDescription, params Object[] formatParams)
		{
			string errorNo = assemblyNumber + errorNumber;

			if (m_errorOutput != null) m_errorOutput.WriteLine(errorNo, errorDescription, formatParams);
			if (m_debugState == true)
			{
				DebugOutput.WriteLine(errorNo + " : " + errorDescription, 1, formatParams);
			}
		}

		/// <summary>
		/// Just prints the given stack trace to the error log
		/// </summary>
		/// <param name="assemblyNumber">Such as "Toolbox", Leave off the "ver" from the AssemblyVersion </param>
		/// <param name="errorNumber">A numeric string, can be composed of other consts</param>
		/// <param name="e">An exception which will get the stack trace from</param>
		/// <param name="level">A level number which will get passed along to the stack trace output</param>
		public static void PrintStackTrace(string assemblyNumber, string errorNumber, Exception e, int level)
		{
			// Writes only e.StackTrace, not e.Message. StackTrace is null for an exception that
			// was never thrown.
			string errorNo = assemblyNumber + errorNumber;

			if (m_errorOutput != null) m_errorOutput.WriteLine(errorNo, e.StackTrace);
			if (m_debugState == true)
			{
				DebugOutput.WriteLine(e.StackTrace, 1);
			}
		}

		
		/// <summary>
		/// Displays a message box upon an outputed error.
		/// </summary>
		private static void WriteLineMessageBox()
		{
			//message box information
			string name = m_errorDialogName;
			string desc = m_errorDialogDescription;

			//OS information
			OperatingSystem myOS = Environment.OSVersion;
			PlatformID platformID = myOS.Platform;
			// Built fresh on each call, in the form "<platform> - <version>".
			string sOSName = platformID.ToString() + " - " + myOS.Version.ToString();


			//toolbox version
			string toolboxVersionString = (string)Preferences.GetValue("AppVersion");

			// Dialog body: name, blank line, description, blank line, the constructor's Windows
			// string followed by the live OS string, a line break, then the constructor's toolbox
			// string followed by the AppVersion preference.
			StringBuilder strBuilder = new StringBuilder();
			strBuilder.Append(name).Append("\r\n\r\n")
				.Append(desc).Append("\r\n\r\n")
				.Append(m_windowsVersionString).Append(" ")
				.Append(sOSName).Append("\r\n")
				.Append(m_toolboxVersionString).Append(" ")
				.Append(toolboxVersionString);

			// The window caption is the title given to the constructor.
			OOVMessageBox.Show(m_title, strBuilder.ToString(), OOVMessageBoxButtons.Ok,
				OOVMessageBoxImageType.Error);
		}
	}
}

using System;
using System.IO;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.App.HPTools;
using Com.HP.App.AppConstants;
using System.Text;

namespace Com.HP.App.HPAppTools
{
	/// <summary>
	/// An ErrorLog file will write data to a log file when an error occurs
	/// </summary>
	public class ErrorLogFile: IError
	{
		/// <summary>
		/// The value is in bytes and is shared by all instances. Setting MaxSize changes the
		/// rollover point for every log from then on.
		/// </summary>
		protected internal static long m_maxSize = 20000000; // Max is 20 Meg

		/// <summary>
		/// The maximum size of (each) error log in bytes
		/// </summary>
		public static long MaxSize
		{
			set{m_maxSize = value;}
		}

		/// <summary>
		/// Two error log files
		/// When m_logFile is full, it is moved to m_logFileStore, replacing any older m_logFileStore
		/// </summary>
		private string m_logFile = "ErrorLog.txt";
		private string m_logFileStore = "ErrorLogStore.txt";
		private enum WriteOptions {Init, WriteLine1, WriteLine2, WriteLine3}

		/// <summary>
		/// Constructor for an error log file
        /// it write the first line in the header to the error log file
		/// </summary>
		/// <param name="firstLine">First line in the header</param>
		public ErrorLogFile(string firstLine)
		{
            //Get environment variable "Common Application Data" to create log file so that
            // administrative privileges are not required for writing to Erorr log file
            StringBuilder filedir = new StringBuilder(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));

            //check for appname
            String appname = (String)Preferences.GetValue(@"AppName");
            // A missing AppName becomes empty, so the path concatenations below never see null.
            if (appname == null)
                appname = String.Empty;
            String subdir = @"\MellaDor";
            filedir.Append(subdir);

            //validate directory path
            if (!System.IO.Directory.Exists(filedir.ToString()))
            {
                filedir.Append(@"\" + appname);
                OSUtils.SetEveryoneFullAccessDirectorySecurity(filedir.ToString());
            }
            else
            {
                filedir.Append(@"\" + appname);
                if (!System.IO.Directory.Exists(filedir.ToString()))
                {
                    OSUtils.SetEveryoneFullAccessDirectorySecurity(filedir.ToString());
                }
            }

            // The app name appears both as a folder and as a file name prefix. For example,
            // AppName "X" gives "...\MellaDor\X\XErrorLog.txt".
            m_logFile = filedir.ToString() + @"\" + appname + "ErrorLog.txt";
            m_logFileStore = filedir.ToString() + @"\" + appname + "ErrorLogStore.txt";

			// The header is written only when the log does not exist yet. Reopening the log later
			// appends to it without a new header.
			if (!File.Exists(m_logFile))
			{
				// The Init branch writes only the time stamp and msg, so the error number passed
				// here is never written.
				WriteData(WriteOptions.Init, "zzz" , firstLine, null);
			}
		}

		/// <summary>
		/// This method writes one line from an Event Code or Error Number
		/// </summary>
		/// <param name="errorNumber">Event code</param>
		public void WriteLine(string errorNumber)
		{
			WriteData(WriteOptions.WriteLine1, errorNumber, null, null);
		}

		/// <summary>
		/// This method writes two lines, an Event Code and th message that caused the offset
		/// </summary>
		/// <param name="errorNumber">EventCode</param>
		/// <param name="msg">message that caused the offset</param>
        public void WriteLine(string errorNumber, string msg)
		{
            WriteData(WriteOptions.WriteLine2, errorNumber, msg, null);
		}

		/// <summary>
		/// This method writes two lines, an Event Code and th message that caused the offset
		/// </summary>
		/// <param name="errorNumber">EventCode</param>
		/// <param name="msg">message that caused the offset</param>
		/// <param name="formatParams"></param>
        public void WriteLine(string errorNumber, string msg, params Object[] formatParams)
		{
            WriteData(WriteOptions.WriteLine3, errorNumber, msg, formatParams);
		}

		/// <summary>
		/// writes the given data, preceded by a time stamp, to the log file
		/// </summary>
		/// <param name="type">Three types of data can be written</param>
		/// <param name="errorNumber">EventCode</param>
		/// <param name="msg">message that caused the offset</param>
		/// <param name="formatParams"></param>
        private void WriteData(WriteOptions type, string errorNumber, string msg, params Object[] formatParams)
		{
            // Lock the type to make sure that all interactions with file members are synchronized
            lock (typeof(ErrorLogFile))
            {
                // The "r" format is RFC 1123, for example "Mon, 01 Jan 2001 00:00:00 GMT". It does
                // not depend on the current culture.
                string timeStamp = DateTime.Now.ToString("r") + "; ";

				try
				{
					if (!File.Exists(m_logFile))
                    {
                        OSUtils.SetEveryoneFullAccessFileSecurity(m_logFile);
                    }

                    FileInfo currentFile = new FileInfo(m_logFile);
                    StreamWriter file = File.AppendText(m_logFile);
					try
					{

					switch (type)
					{
						case WriteOptions.Init: // used in constructor only
							file.WriteLine(timeStamp);
							file.WriteLine(msg);
							file.WriteLine();
							break;
						case WriteOptions.WriteLine1:
							file.WriteLine(timeStamp);
							file.WriteLine("Error Code:" + errorNumber);
							file.WriteLine();
							break;
						case WriteOptions.WriteLine2:
							file.WriteLine(timeStamp);
							file.WriteLine("Error Code: " + errorNumber);
							file.WriteLine("Description: " + msg);
							file.WriteLine();
							break;
						case WriteOptions.WriteLine3:
							file.WriteLine(timeStamp);
							file.WriteLine("Error Code:" + errorNumber);
							// msg is used as a format string. For example, "Port {0}" with
							// formatParams {"3"} writes "Description: Port 3", and any stray brace
							// in msg makes this throw.
							file.WriteLine("Description: " + msg ,formatParams);
							file.WriteLine();
							break;
					}
					
					}
					finally
					{
					// Length is first read from currentFile after this Close, so the size check
					// includes the entry just written.
					file.Close();
					}

					// If it has gone over limit
					if (currentFile.Length >= m_maxSize)
					{
						// Move to the other file
						try
						{
							// MoveTo fails when the store file already exists. The catch removes
							// that file and tries again, and a second failure goes to the outer
							// handler.
							currentFile.MoveTo(m_logFileStore);
                            OSUtils.SetEveryoneFullAccessFileSecurity(m_logFileStore);
						}
						catch
						{
							// File already exists
							if (File.Exists(m_logFileStore))
								File.Delete(m_logFileStore);       // delete the source
							else if (Directory.Exists(m_logFileStore))
								Directory.Delete(m_logFileStore);  // delete the source directory
							currentFile.MoveTo(m_logFileStore);
                            OSUtils.SetEveryoneFullAccessFileSecurity(m_logFileStore);
						}
					}
				}
                catch (UnauthorizedAccessException ex)
                {
                    DebugOutput.WriteLine("Guest is attempting to open file: {0}", 5, ex.Message);
                    Environment.Exit(0);
                }
				catch (Exception e) 
				{
					ErrorLog.WriteLine(IAssembly_Errors.HPAppTools_ErrorVer, 
                                       IHPAppTools_ErrorConstants.Error_Log_Cannot_Be_Written, 
                                       new StringBuilder().Append("--> ErrorLogFile, msg(): ").Append(e.ToString()).ToString());
				}
			} // Monitor
		}

		/// <summary>
		/// Data lost
		/// </summary>
		public void Clear()
		{
			// File.Delete does not throw when the file is absent. The store file is left in place.
			File.Delete(m_logFile);
		}

		/// <summary>
		/// Always returns null.
		/// </summary>
		/// <returns></returns>
		public string GetText()
        {
            return null;
        }

		/// <summary>
		/// Deletes the log file.
		/// </summary>
		public void CleanUp()
		{
            File.Delete(m_logFile);
        }
	}
}

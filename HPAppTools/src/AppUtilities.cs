/*
 * Static helpers for talking to a device and for small text, file, network and process tasks. The
 * device methods read and write through the PlsdmXmlObjectManager stored under the
 * "XmlObjectManager" key of a ClientDevice: reads fetch a named tree as a raw object, bytes or an
 * HPXmlDocument, and writes send whole objects or form bodies built by GetKeyValuePairString. The
 * other helpers read key=value files, filter and check fax-number and display characters, parse
 * dotted IP strings and compact device timestamps, post to URLs, launch processes and read
 * registry values. RefreshMemory uses the shared static savedDate to run at most once per ten
 * seconds. Two small classes at the end map an XML payload for XmlSerializer.
 */
namespace Com.HP.App.HPAppTools
{
	using System;
	using System.IO;
	using System.Diagnostics;
	using System.Data;
    using System.Net;
	using System.Reflection;
	using System.Resources;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;
	using System.Drawing.Text;
    using System.Web;
	using System.Runtime.InteropServices;
	
	using HPTools;
	using HPTools.HPDebug;
	using Com.HP.App.AppConstants;

    // AppTools files
    using Com.HP.App.HPToolkit.HPDevice;
	using Com.HP.HPXML;
	using Com.HP.HPXML.PLSXML;
    using Com.HP.App.HPToolkit;
	using System.Collections.Specialized;
	using System.Xml.Serialization;

	public class AppUtilities
	{
		/// <summary>
		/// Time of the last RefreshMemory run. It is set when the type is initialised, so calls
		/// made in the first ten seconds after that do nothing.
		/// </summary>
		public static DateTime savedDate = DateTime.Now;
		/// <summary>
		/// Native working-set call used only by RefreshMemory. The attribute applies to the extern
		/// declaration below it.
		/// </summary>
		[DllImport("kernel32.dll")]

		private static extern Int32 SetProcessWorkingSetSize(IntPtr process, Int32 minimumWorkingSetSize, Int32 maximumWorkingSetSize);


		#region Dynamic GetSet

		//-------------------------------------------------
		// Get Dynamic Object
		//-------------------------------------------------
		public static Object GetDynamicObject(Com.HP.App.HPToolkit.HPDevice.ClientDevice device,string pageName, int timeOut, out string error)
		{
			// Forwards with detectDisconnect set to true.
			return AppUtilities.GetDynamicObjectDetect(device,pageName,timeOut,true,out error);
		}

		/// <summary>
		/// GetDynamicObjectDetect
		/// </summary>
		/// <param name="device"></param>
		/// <param name="pageName"></param>
		/// <param name="timeOut"></param>
		/// <param name="detectDisconnect"></param>
		/// <param name="error"></param>
		/// <returns></returns>
		public static Object GetDynamicObjectDetect(Com.HP.App.HPToolkit.HPDevice.ClientDevice device,string pageName, int timeOut, bool detectDisconnect, out string error)
		{
			// Every device method in this region fetches the manager by this key and casts it, so
			// a device without one fails here before anything is sent.
			PlsdmXmlObjectManager xmlMgr = (PlsdmXmlObjectManager)device["XmlObjectManager"];
			
			Object obj = xmlMgr.GetRawXmlObject( pageName, out error, timeOut);
			return (obj);
		}
		
		//-------------------------------------------------
		// Get Static Tree
		//-------------------------------------------------
		public static Object GetStaticTreeObject(Com.HP.App.HPToolkit.HPDevice.ClientDevice device,int timeOut, out string error)
		{
			PlsdmXmlObjectManager xmlMgr = (PlsdmXmlObjectManager)device["XmlObjectManager"];
			
			// Fetches the tree under the fixed name "StaticTree", with the same error and timeout
			// handling as a named page.
			Object obj = xmlMgr.GetRawXmlObject("StaticTree", out error, timeOut);
			return (obj);
		}

		//-------------------------------------------------
		// Get Raw Data
		//-------------------------------------------------
		public static byte[] GetRawData(Com.HP.App.HPToolkit.HPDevice.ClientDevice device, string treeName, int timeOut, out string error)
		{
			PlsdmXmlObjectManager xmlMgr = (PlsdmXmlObjectManager)device["XmlObjectManager"];
			
			// Returns the payload as raw bytes with no decoding, unlike GetDynamicXML, which turns
			// the same call's bytes into a document.
			byte[] obj = xmlMgr.GetRawData(treeName, out error, timeOut);
			return (obj);
			
		}

		//-------------------------------------------------
		// Get Dynamic XML
		//-------------------------------------------------
		/// <summary>
		/// Get Dynamic XML
		/// </summary>
		/// <param name="device"></param>
		/// <param name="pageName"></param>
		/// <param name="timeOut"></param>
		/// <param name="error"></param>
		/// <returns></returns>
		public static HPXmlDocument GetDynamicXML(Com.HP.App.HPToolkit.HPDevice.ClientDevice device,string pageName, int timeOut, out string error)
		{
			PlsdmXmlObjectManager xmlMgr = (PlsdmXmlObjectManager)device["XmlObjectManager"];
			
			byte[] obj = xmlMgr.GetRawData(pageName, out error, timeOut);
			// No document when the printer sends none; error says why.
			if (obj == null)
				return null;
			// Decodes the bytes as UTF-8 before parsing, whatever encoding the XML declaration
			// names.
			return (new HPXmlDocument(System.Text.Encoding.UTF8.GetString(obj)));
		}
		
		//-------------------------------------------------
		// Set Dynamic XML
		//-------------------------------------------------
		/// <summary>
		/// Set Dynamic XML
		/// </summary>
		/// <param name="device"></param>
		/// <param name="xmlObject"></param>
		/// <param name="timeOut"></param>
		/// <param name="error"></param>
		/// <returns></returns>
		public static bool SetDynamicXMLElements(Com.HP.App.HPToolkit.HPDevice.ClientDevice device,object xmlObject,int timeOut, out string error)
		{
            // Matching is on the simple type name only. These three kinds are sent as whole
            // objects, and every other object is flattened into a form body.
            if (xmlObject.GetType().Name.Equals("FaxPhoneBook") || xmlObject.GetType().Name.Equals("EmailContacts")
                || xmlObject.GetType().Name.Equals("BlockFaxes"))
            {
				
				PlsdmXmlObjectManager xmlMgr = (PlsdmXmlObjectManager)device["XmlObjectManager"];
				xmlMgr.SetRawXmlObject(xmlObject,out error,timeOut);

            }
            else
            {

                // Turns the object's members into name/value pairs. The pairs are posted to the
                // tree named after the object's type, so a type named "X" writes to tree "X".
                ObjectToKeyValueMapper objMapper = new ObjectToKeyValueMapper(xmlObject, device);

                PlsdmXmlObjectManager xmlMgr = (PlsdmXmlObjectManager) device["XmlObjectManager"];
                xmlMgr.SetRawDataToTreeName(xmlObject.GetType().Name, GetKeyValuePairString(objMapper.Elements), out error, timeOut);
			}
            // Returns true even when the write failed, so callers have to check error to know the
            // outcome.
            return true;
		}

		/// <summary>
		/// Builds a form body with URL-encoded values and raw keys, joined by '&amp;' with none
		/// after the last pair. For example, a="1 2" and b="x&amp;y" give "a=1+2&amp;b=x%26y". An
		/// empty collection gives "". A key holding several values is read through the indexer,
		/// which joins them with commas before encoding.
		/// </summary>
		private static string GetKeyValuePairString(NameValueCollection keyValuePairs)
		{
			StringBuilder dataString = new StringBuilder();
			int i = 1;
			foreach( string key in keyValuePairs.Keys )
			{
				string value = HttpUtility.UrlEncode(keyValuePairs[key]);
				dataString.Append(key).Append("=").Append(value);
				// Counts pairs so the separator goes only between pairs.
				if( i < keyValuePairs.Count )
				{
					dataString.Append("&");
				}
				i++;
			}
			return dataString.ToString();
		}

        /// <summary>
        /// Performs a form-post to a device based on a String-data XML object.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="location"></param>
        /// <param name="xmlContent"></param>
        /// <param name="timeOut"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool SetDynamicXMLElements(ClientDevice device, string location, string xmlContent, int timeOut, out string error)
        {

            PlsdmXmlObjectManager xmlMgr = (PlsdmXmlObjectManager)device["XmlObjectManager"];
            // Sends xmlContent to the given location as it stands. Like the other setters, this
            // returns true and reports failure only through error.
            xmlMgr.SetRawDataToUrl(location, xmlContent, out error, timeOut);
            return true;
        }

		public static bool SetDynamicElements(Com.HP.App.HPToolkit.HPDevice.ClientDevice device,NameValueCollection elements, int timeOut, out string error)
		{
			PlsdmXmlObjectManager xmlMgr = (PlsdmXmlObjectManager)device["XmlObjectManager"];
			// Sends to the fixed configuration page. The overload below takes the URL from the
			// caller.
			xmlMgr.SetRawDataToUrl("/hp/device/set_config.html",GetKeyValuePairString(elements),out error,timeOut);
			return true;
		}

		/// <summary>
		/// SetDynamicElements
		/// </summary>
		/// <param name="device"></param>
		/// <param name="elements"></param>
		/// <param name="timeOut"></param>
		/// <param name="error"></param>
		/// <returns></returns>
		public static bool SetDynamicElements(Com.HP.App.HPToolkit.HPDevice.ClientDevice device,string elements, int timeOut, out string error)
		{
			PlsdmXmlObjectManager xmlMgr = (PlsdmXmlObjectManager)device["XmlObjectManager"];
			// The string is sent unencoded, so the caller must pass an already form-encoded body.
			xmlMgr.SetRawDataToUrl("/hp/device/set_config.html",elements,out error,timeOut);
			return true;
		}

		
		public static bool SetDynamicElements(Com.HP.App.HPToolkit.HPDevice.ClientDevice device,NameValueCollection elements, string url, int timeOut, out string error) 
		{
			PlsdmXmlObjectManager xmlMgr = (PlsdmXmlObjectManager)device["XmlObjectManager"];
			xmlMgr.SetRawDataToUrl(url,GetKeyValuePairString(elements),out error,timeOut);
			return true;
		}
		#endregion




		//-------------------------------------------------
		// From HostLib.CPP: ReadStr_ResFile
		//-------------------------------------------------

/// <summary>
/// Read Embedded Key/Value File
/// </summary>
/// <param name="assemblyName"></param>
/// <param name="fileName"></param>
/// <returns></returns>
		public static NameValueCollection ReadEmbeddedKeyValueFile(string assemblyName,string fileName)
		{
			NameValueCollection nvc = new NameValueCollection();
			
			Assembly assembly;
		    DebugOutput.WriteLine("AppUtilities:NameValueCollection:Assembly.Load: " + assemblyName, 3);
			// Loads the assembly by its display name. An assembly that cannot be found throws, and
			// nothing here catches it.
			assembly = Assembly.Load(assemblyName);

			// fileName must be the full manifest resource name. A missing resource gives a null
			// stream, which makes the StreamReader constructor throw.
			using (Stream stream = assembly.GetManifestResourceStream(fileName))
			{
				using (StreamReader reader = new StreamReader(stream))
				{
					string currentLine;

					while ((currentLine = reader.ReadLine()) != null)
					{
						// Ignore comment strings
						if( !currentLine.StartsWith("#") )
						{
							// A line without '=' is skipped, and a value keeps any '=' after the first. A
							// later duplicate key replaces the earlier value.
							string[] key_value = currentLine.Split( new char[] { '=' }, 2 );
							// Keys and values are not trimmed, so "a = b" stores key "a " with
							// value " b".
							if ( key_value.Length == 2 )
								nvc[key_value[0]] = key_value[1];
						}
					}
				}
			}

			return nvc;
		}

		/// <summary>
		/// Read Key/Value fle
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public static NameValueCollection ReadKeyValueFile(string fileName)
		{
			NameValueCollection nvc = new NameValueCollection();
            StreamReader reader = null;
			try
			{
				// Reads with StreamReader's default UTF-8 handling. Parsing follows the same rules
				// as the embedded version: '#' lines and lines without '=' are skipped, and only
				// the first '=' splits.
				reader = new StreamReader(fileName);
				
				string currentLine;

				while ((currentLine = reader.ReadLine()) != null)
				{
					// Ignore comment strings
					if( !currentLine.StartsWith("#") )
					{
						string[] key_value = currentLine.Split( new char[] { '=' }, 2 );
						if ( key_value.Length == 2 )
							nvc[key_value[0]] = key_value[1];
					}
				}
			}
			catch (Exception e)
			{
				// Any failure is logged and then rethrown, so callers see the exception as well as
				// the log entry.
				ErrorLog.WriteEvent( IAssembly_Errors.HPAppTools_ErrorVer,IHPAppTools_ErrorConstants.Read_Key_Value_File_Error,"ReadKeyValueFile error: {0}",
					e.Message);
				throw e;
			}
            finally
            {
                // Closes the file on both the normal path and the error path.
                if (reader != null)
                    reader.Close();
            }
			return nvc;
		}


		
		//-------------------------------------------------
		// From CPhones.cpp
		//-------------------------------------------------
		/// <summary>
		/// GetFilteredFaxNumber
		/// </summary>
		/// <param name="faxNum"></param>
		/// <param name="maxFieldLength"></param>
		/// <returns></returns>
		public static string GetFilteredFaxNumber(string faxNum,int maxFieldLength)
		{
			StringBuilder			resultNumber	= new StringBuilder();
			char[] srcNumCharArray  = faxNum.ToCharArray();
			
			// An empty input returns "".
			if ((srcNumCharArray.Length > 0))
			{
				// When maxFieldLength is above zero and the input is longer, the input is cut to
				// that length and returned without filtering. With a limit of 3, "5a5b" gives
				// "5a5". A limit of zero or less means no limit.
				if ( maxFieldLength > 0 && srcNumCharArray.Length > maxFieldLength )
				{
					return ( faxNum.Substring(0, maxFieldLength) );
				}
				// Form a simple filtered numeric string...
				foreach (char digit in srcNumCharArray)
				{
					if (IsValidFaxNumberChar(digit))
					{
						// Invalid characters are dropped, so "555-12ab" gives "555-12".
						resultNumber.Append(digit);
					}
				}
			}
			return (resultNumber.ToString());
		}

		/// <summary>
		/// RemoveCharIfInvalidFaxNumChar
		/// </summary>
		/// <param name="faxNum"></param>
		/// <param name="maxFieldLength"></param>
		/// <returns></returns>
		public static string RemoveCharIfInvalidFaxNumChar(string faxNum,int maxFieldLength)
		{
			char[] srcNumCharArray  = faxNum.ToCharArray();

			if ((srcNumCharArray.Length > 0))
			{
				// Unlike GetFilteredFaxNumber, this has no check for a limit above zero. A limit
				// of 0 turns any non-empty input into "", and a negative limit makes Substring
				// throw.
				if ( srcNumCharArray.Length > maxFieldLength )
				{
					return ( faxNum.Substring(0, maxFieldLength) );
				}
				// Form a simple filtered numeric string...
				for (int i =0; i < srcNumCharArray.Length; i++)
				{
					if( !IsValidFaxNumberChar(srcNumCharArray[i]) )
					{
						// Invalid characters become spaces, so the length stays the same: "12a3"
						// gives "12 3".
						srcNumCharArray[i] = ' ';
					}
				}
		        StringBuilder sb = new StringBuilder();

				sb.Append(srcNumCharArray);

				return (sb.ToString());

				
			}
			return (faxNum);
		}

		/// <summary>
		/// DoesStringContainNonAsciiChars
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static bool DoesStringContainNonAsciiChars(string str)
		{
			// Any non-ASCII character encodes in UTF-8 as bytes above 127; "é", for example,
			// becomes two such bytes. So checking the bytes is enough to answer for the whole
			// string. A null string throws inside GetBytes.
			byte[] chars = System.Text.UTF8Encoding.UTF8.GetBytes(str);
			foreach( byte byteVal in chars )
			{
				// All ascii char values must be <= 127
				if(byteVal < 0 || byteVal > 127)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// DoesStringHaveInvalidFaxNumChars
		/// </summary>
		/// <param name="faxNum"></param>
		/// <returns></returns>
		public static bool DoesStringHaveInvalidFaxNumChars(string faxNum)
		{
			// An empty string has nothing to reject and returns false.
			char[] numCharArray  = faxNum.ToCharArray();

			foreach (char digit in numCharArray)
			{
				if (!IsValidFaxNumberChar(digit))
				{
					return true;
				}
			}
            return false;
		}

		/// <summary>
		/// IsValidFaxNumberChar
		/// </summary>
		/// <param name="faxNumChar"></param>
		/// <returns></returns>
		public static bool IsValidFaxNumberChar(char faxNumChar)
		{
			// Char.IsDigit accepts Unicode decimal digits from any script, not only '0' to '9'.
			if (Char.IsDigit(faxNumChar))
				return true;

			switch (faxNumChar)
			{
				case '*':
				case '#':
				// Only the upper-case 'W' and 'R' are accepted; 'w' and 'r' are rejected.
				case 'W':
				case 'R':
				case '+':
				case ' ':
				case '-':
				case '(':
				case ')':
				case '.':
				case ',':

					return true;
			}
			return false;
		}

		/// <summary>
		/// IsValidGeckoCharString
		/// </summary>
		/// <param name="inputString"></param>
		/// <returns></returns>
		public static bool IsValidGeckoCharString(string inputString)
		{
			// An index higher that the input string length is too high.
			if ( FindInvalidGeckoChar( inputString ) < (inputString.Length))
			{
				// A return below the length means an invalid character was found. For example,
				// "ab\tc" finds the tab at index 2, which is less than 4, so the result is false.
				// An empty string gets 1 back, which is not below 0, so it is valid.
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns the index of the first character that IsValidGeckoChar rejects. When every
		/// character passes, it returns inputString.Length + 1, the sentinel that
		/// IsValidGeckoCharString tests for.
		/// </summary>
		public static int FindInvalidGeckoChar(string inputString)
		{
			bool fDone =false; 
			int nIndex = (inputString.Length + 1);	// Starts at something too high...
			int iCounter = 0; 

			char[] chars  = inputString.ToCharArray();
			// Stops at the first invalid character, so later characters are never checked.
			while( (iCounter < inputString.Length)&& !fDone ) 
			{ 
				if (IsValidGeckoChar(chars[iCounter])) 
				{ 
					iCounter++; 
				} 
				else 
				{ 
					fDone = true; 
					nIndex = iCounter; 
				} 
			} 
			return nIndex; 
		}


			//****************************************************************************** 
			// Function Name: IsValidGeckoChar
			//****************************************************************************** 
			// 
			// Function: This function Validates the characters. 
			//$ Description: This function validates the remote fax suhject. 
			// 
			// Parameters: 
			//      In   : Character to validate.
			// 
			// Output : TRUE  -> When the character is valid 
			//          FALSE -> When the character is invalid 
			// 
			//****************************************************************************** 
		public static bool IsValidGeckoChar(char ch) 
			{ 
				bool retVal = false; 

				// ' ', '!', '"', '$', '%', '&', '+', ''', ',', '-', '.', '0'-'9', 
				// ':', ';', '<', '=', '>', '?', 'A'-'z'

				if( ch == '\n' ||  
					(ch >= ' ' && ch <= '#') || 
					(ch >= '%' && ch <= 'z' ) || 
					ch == '~' || 
                    ch == '¡' || 
					(ch >= (char)163 && ch <= (char)172) || 
					(ch >= (char)174 && ch <= (char)177) || 
					(ch >= (char)179 && ch <= (char)180) || 
					(ch >= (char)183 && ch <= (char)184) || 
					(ch >= (char)186 && ch <= (char)246) || 
					(ch >= (char)248 && ch <= (char)255) || 
					(ch == 258) || 
					(ch >=260 && ch <= 263) || 
					(ch >= 268 && ch <= 273) || 
					(ch >= 280 && ch <= 283) || 
					(ch >= 286 && ch <= 287) || 
					(ch == 304) || 
					(ch >= 321 && ch <= 324) || 
					(ch >= 327 && ch <= 328) || 
					(ch >= 336 && ch <=339) || 
					(ch >= 344 && ch <= 347) || 
					(ch >= 350 && ch <=354) || 
					(ch >= 356 && ch <= 357) || 
					(ch >= 366 && ch <= 369) || 
					(ch >= 377 && ch <= 382) || 
					(ch == 1025) || 
					(ch >= 1029 && ch <= 1032) || 
					(ch >= 1040 && ch <= 1103) || 
					(ch == 1105) || 
					(ch >= 1109 && ch <= 1112) || 
					(ch == 8592) || 
					(ch == 8594) ) 
				{ 
					retVal = true; 
				} 
				else 
				{ 
					retVal = false; 
				} 
				
				return retVal; 
			} 

		
		/// <summary>
		/// ParseIPAddress
		/// </summary>
		/// <param name="rawAddress"></param>
		/// <returns></returns>
		public static string[] ParseIPAddress(string rawAddress)
		{
			// Accepts only four dot-separated parts, each from 0 to 255, and returns the parts as
			// the original strings. So "010" passes and is returned as "010", not "10".
			string[] retVal = rawAddress.Split('.');
			if (retVal.Length == 4 )
			{
				foreach(string segment in retVal)
				{
					// A part that is not a number, including an empty part from "1..2.3", makes
					// Int32.Parse throw FormatException instead of returning null.
					int ipSegment = Int32.Parse(segment);
					if ( ipSegment > 255 || ipSegment < 0 )
					{
						return null;
					}
				}
			}
			else
			{
				return null;
			}
			return retVal; 
		}



		public static string LocalAddress 
		{ 
			get { 
				try 
				{ 
					// Takes the first address the host resolves to, which may be IPv4 or IPv6
					// depending on resolver order. An empty list throws inside the try and so
					// gives null.
					return System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList[0].ToString(); 
				} 
				catch (Exception e) 
				{ 
					ErrorLog.WriteEvent(Com.HP.App.AppConstants.IAssembly_Errors.HPAppTools_ErrorVer,IHPAppTools_ErrorConstants.GetHostByName_Error,"LocalAddress error: {0}",
						e.Message);
					return null; 
				} 
			} 
		} 

		public static string LocalHostName 
		{ 
			get 
			{ 
				try 
				{ 
					// Returns the NetBIOS machine name. ComputerName below returns the DNS host
					// name, and the two can differ.
					return System.Environment.MachineName;
				} 
				catch (Exception e) 
				{ 
					ErrorLog.WriteEvent(Com.HP.App.AppConstants.IAssembly_Errors.HPAppTools_ErrorVer,IHPAppTools_ErrorConstants.MachineName_Error,"LocalHostName error: {0}",
						e.Message);
					return null; 
				} 
			} 
		}
		
		public static string ComputerName 
		{ 
			get 
			{ 
				string computerName = null;
			
				try 
				{ 
					 computerName = Dns.GetHostName();
					 DebugOutput.WriteLine("Computer name = " + computerName,3);
					 return computerName;
				} 
				catch (Exception e) 
				{ 
					ErrorLog.WriteEvent(Com.HP.App.AppConstants.IAssembly_Errors.HPAppTools_ErrorVer,IHPAppTools_ErrorConstants.ComputerName_Error,"ComputerName error: {0}",
						e.Message);

					return null; 
				} 
			} 
		}


		public static string HomeFolderPath 
		{
			get { 
				try 
				{ 
					// Returns the per-user local application data folder, or null after logging if
					// the lookup throws.
					return System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData); 
				} 
				catch (Exception e) 
				{ 
					ErrorLog.WriteEvent(Com.HP.App.AppConstants.IAssembly_Errors.HPAppTools_ErrorVer,IHPAppTools_ErrorConstants.HomeFolderPath_Error,"HomeFolderPath error: {0}",
						e.Message);
					return null; 
				} 
			} 
		} 
		

		public static bool postDataToURL(string connectURL, string dataToPost)
		{
			bool postSuccess = false;

			HttpWebResponse response = null;

			// Null arguments are logged and return false without making a request.
			if (connectURL == null || dataToPost == null)
			{
				ErrorLog.WriteEvent(Com.HP.App.AppConstants.IAssembly_Errors.HPAppTools_ErrorVer,IHPAppTools_ErrorConstants.postDataToURL_Error,"postDataToURL error: connectURL and dataToPost cannot be null");
				return false;
			}
	
			// dataToPost is written as the body of a POST; success means HTTP 200.
			WebRequest request = WebRequest.Create(connectURL);
			request.Method = "POST";
			request.ContentType = "application/x-www-form-urlencoded";

			try
			{
				byte[] postBytes = Encoding.UTF8.GetBytes(dataToPost);
				// The length is set from the UTF-8 byte count, not the character count, so
				// non-ASCII data still gets a correct Content-Length.
				request.ContentLength = postBytes.Length;
				using (Stream requestStream = request.GetRequestStream())
				{
					requestStream.Write(postBytes, 0, postBytes.Length);
				}
				// GetResponse throws WebException for error status codes, so a false result comes
				// only from other non-200 responses such as 204.
				response = (HttpWebResponse) request.GetResponse();
				if (response.StatusCode == HttpStatusCode.OK)
				{
					postSuccess = true;
				}
			}
			catch (WebException e)
			{
				// The WebException is rethrown as a new exception carrying the same message,
				// status and response. Other exception types pass through unchanged.
				throw new WebException(e.Message, e.InnerException, e.Status, e.Response);	
			}
			finally
			{
				// Releases the connection on every path, including the rethrow.
				if(response != null)
				{
					response.Close();
				}
			}
			return postSuccess;
		} 
		public static void saveXMLTreeToAFile(string sTree, string sFile)
		{
			try 
			{ 
				// Creates the file, or overwrites it if it exists. WriteLine adds a line break
				// after the tree text.
				StreamWriter sw = File.CreateText(sFile); 
				sw.WriteLine(sTree); 
				sw.Close(); 
			} 
			catch(FileNotFoundException fnfe) 
			{ 
				ErrorLog.WriteEvent(Com.HP.App.AppConstants.IAssembly_Errors.HPAppTools_ErrorVer,IHPAppTools_ErrorConstants.saveXMLTreeToAFile_File_Not_Found_Error,"saveXMLTreeToAFile error: {0}",
					fnfe.Message);
			} 
			catch(IOException ioe) 
			{ 
				ErrorLog.WriteEvent(Com.HP.App.AppConstants.IAssembly_Errors.HPAppTools_ErrorVer,IHPAppTools_ErrorConstants.saveXMLTreeToAFile_IO_Error,"saveXMLTreeToAFile error: {0}",
					ioe.Message);
			} 
		} 


		public static char[] readFileToBytes(String filePath )
		{
			FileInfo fileInfo = null;
			char[] charBuff = null;
			
			if(filePath != null)
			{				
				try
				{
					using(StreamReader sr = new StreamReader(filePath))
					{
						fileInfo = new FileInfo(filePath);
						// The buffer is sized by the file's length in bytes. If the text decodes
						// to fewer characters, for example with multi-byte UTF-8 or a byte-order
						// mark, the rest of the array stays '\0'.
						charBuff = new char[fileInfo.Length];
						sr.ReadBlock(charBuff,0,(int)fileInfo.Length);			
						return charBuff;
					}
				}
				catch(Exception e) {
					// Read failures are logged and give null, the same as a null path.
					ErrorLog.WriteEvent(Com.HP.App.AppConstants.IAssembly_Errors.HPAppTools_ErrorVer,IHPAppTools_ErrorConstants.Could_Not_Read_File_Error,"readFileToBytes error: {0}",e.Message);
				}
			}               
			return null;
		}
		

		//=====================================
		public static bool isNetworked(Com.HP.App.HPToolkit.HPDevice.ClientDevice device)
		{
			return device.IsNetworked;
		}

		public static bool LaunchNativeApp(string appPath, string appParams)
		{
			Process processProgram = new Process();
			try
			{
				processProgram.StartInfo.FileName = appPath;
				processProgram.StartInfo.Arguments = appParams;
                // Uses the "Open" shell verb, so appPath can also be a document that opens in its
                // associated program.
                processProgram.StartInfo.Verb = "Open";
                processProgram.StartInfo.CreateNoWindow = true;
				
				processProgram.Start();
				DebugOutput.WriteLine("LaunchNativeApp, launching {0}",3,appParams);
				// Blocks the calling thread until the launched process exits. The result is true
				// whatever the exit code is.
				processProgram.WaitForExit();
				DebugOutput.WriteLine("LaunchNativeApp, {0} has now exited",3,appParams);
				return true;
		
			}
			catch(Exception e)
			{
				ErrorLog.WriteEvent(Com.HP.App.AppConstants.IAssembly_Errors.HPAppTools_ErrorVer,IHPAppTools_ErrorConstants.Could_Not_Launch_Native_App,"LaunchNativeApp error: {0}",
					e.Message);
				return false;
			}
	
		}

		public static string GetScanAppPath(string productRegKey, string itemKey)
		{
			DebugOutput.WriteLine("GetScanAppPath, productRegKey = {0}, itemKey = {1}",3,productRegKey,itemKey);
			if(productRegKey == null || itemKey == null)
			{
				return null;
			}
			// Opens a read-only subkey of HKLM under a fixed vendor path, with productRegKey
			// appended. If the key is missing, the method returns null.
			using(Microsoft.Win32.RegistryKey productKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\MellaDor\\" + productRegKey))
			{
				if(productKey!=null)
				{
					// A missing value gives null. A value that is not a string makes the cast
					// throw.
					string productPath = (string)productKey.GetValue(itemKey);
					DebugOutput.WriteLine("GetScanAppPath, productPath from registry = {0}",3,productPath);

					return productPath;
				}
			}
			
			return null;
		}
	



		public static  void  RefreshMemory()
		{

			Mutex m = new Mutex();

			bool runfunction = false;

			DebugOutput.WriteLine("AppUtilities:RefreshMemory Called.",3);

			try 
			{


				m.WaitOne();
				DateTime newTime = DateTime.Now; 

				// Throttling: the trim runs only when more than ten seconds have passed since
				// savedDate. savedDate moves forward only when a run happens.
				if ((newTime.Subtract(savedDate)).TotalSeconds > 10)
				{
					runfunction = true;
					savedDate = newTime; 
				}

				if (runfunction)
				{
					DebugOutput.WriteLine("AppUtilities:RefreshMemory Executed at Time: {0}.", 3,DateTime.Now.TimeOfDay.ToString());

					try 
					{
						// Both preferences must hold boxed IntPtr values, or the casts throw. That
						// exception is caught below and logged, and the trim is skipped.
						IntPtr minWorkingSet = (IntPtr)Preferences.GetValue("MinWorkingSet");
						IntPtr maxWorkingSet = (IntPtr)Preferences.GetValue("MaxWorkingSet");
						int minW = minWorkingSet.ToInt32();
						int maxW = maxWorkingSet.ToInt32();

						// Collects garbage and waits for finalizers before trimming, so memory
						// freed by finalizers has been released before the working set is shrunk.
						GC.Collect();
						GC.WaitForPendingFinalizers();
            
						if (Environment.OSVersion.Platform == PlatformID.Win32NT) 
						{ 
							// Applies the configured minimum and maximum working-set sizes to this
							// process. This is done only on NT-family platforms.
							SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle,
                                minW, maxW); 
							GC.GetTotalMemory(true);

						} 
					} 
					catch (Exception e) 
					{ 
						DebugOutput.WriteLine("AppUtilities.RefreshMemory(): {0}",3,e.Message); 
					}
				}  

				m.ReleaseMutex();
			}
			catch (Exception e) 
			{ 
				DebugOutput.WriteLine("AppUtilities:RefreshMemory: " + e.Message,3);
			} 


		}



	public static  void  DisplayCallStack()
	{
		StackFrame sf;
		string processName = Process.GetCurrentProcess().ProcessName;

		DebugOutput.WriteLine("Process " + processName + " Call Stack",3);

		StackTrace st = new StackTrace();
		
		// Frame 0 is DisplayCallStack itself. The file name and line number appear only when debug
		// symbols are present; otherwise they are null and 0.
		for (int i =0;i < st.FrameCount;i++)
		{
			sf = st.GetFrame(i);

			if(sf != null)
			{
				DebugOutput.WriteLine("Filename: " + sf.GetFileName(),3);
				DebugOutput.WriteLine("Method: " + sf.GetMethod(),3);
				DebugOutput.WriteLine("Line: " + sf.GetFileLineNumber(),3);
			}
		}
		
		
	}


	/// <summary>
	/// GetTimeDate
	/// </summary>
	/// <param name="deviceTimeDate"></param>
	/// <returns></returns>
	public static DateTime GetTimeDate(string deviceTimeDate)
	{
		// Expects either 14 characters or 17 characters, and the three extra characters are
		// removed. Lengths from 15 to 16, or under 14, make Remove throw. A string longer than 17
		// keeps its extra characters, but only the first 14 are read.
		if(deviceTimeDate.Length != 14)
		{
			deviceTimeDate = deviceTimeDate.Remove(14,3);
		}
		// Fixed positions: year in characters 0-3, then month, day, hour, minute and second in
		// two-digit fields. Non-digits or out-of-range fields throw.
		int year = int.Parse(deviceTimeDate.Substring(0,4));
		int month = int.Parse(deviceTimeDate.Substring(4,2));
		int day = int.Parse(deviceTimeDate.Substring(6,2));
		int hour = int.Parse(deviceTimeDate.Substring(8,2));
		int minutes = int.Parse(deviceTimeDate.Substring(10,2));
		int seconds = int.Parse(deviceTimeDate.Substring(12,2));

		System.DateTime devDateTime = new DateTime(year,month,day,hour,minutes,seconds);

		return devDateTime;
	}

	}

	/// <summary>
	/// XmlSerializer mapping for a root element with no namespace that holds repeated &lt;Value&gt;
	/// children.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public class DocumentationContent {
		
		[System.Xml.Serialization.XmlElementAttribute("Value")]
		public DocumentationContentValue[] Value;
	}

	/// <summary>
	/// Each &lt;Value&gt; element carries name and dataType attributes, and its inner text goes
	/// into Value.
	/// </summary>
	public class DocumentationContentValue {
				
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string name;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string dataType;
		
		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value;
	}
}

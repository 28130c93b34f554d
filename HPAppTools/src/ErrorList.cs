/*
 * Builds the in-memory error table. At construction, the XML error file in the DefaultsDirectory
 * preference is parsed into an XmlDocument, and each error entry element becomes an ErrorType.
 * InitErrorListArray reads _errorListDoc, so it must run after InitErrorListDocument. Every
 * failure throws, so a constructed instance always holds a non-empty array.
 */
using Com.HP.App.AppConstants;
using Com.HP.App.HPTools;
using System;
using System.IO;
using System.Xml;

namespace Com.HP.App.HPAppTools
{
	public class ErrorList
	{
		private XmlDocument _errorListDoc;
		private ErrorType[] _errorListArray;

		public ErrorList()
		{
			this.InitErrorListDocument();
			this.InitErrorListArray();
		}

		public ErrorType[] GetErrorListArray()
		{
			return _errorListArray;
		}

		private void InitErrorListDocument()
		// Build the Error List
		{
			string dataPath = (string) Preferences.GetValue("DefaultsDirectory");
			// The path is the DefaultsDirectory value, a backslash, then the file name.
			string errorFileName = dataPath + "\\" + IErrorConstants.ErrorListXMLFile;
			// A missing file makes this throw before any parsing.
			FileStream errorFile = new FileStream(errorFileName, FileMode.Open, FileAccess.Read);

			//We read the whole file into memory using a stream reader and 
			//load the string into the xmldoc variable _errorListDoc.
			StreamReader sr = null;
			string streamRdrString = null;
			try
			{
		
				sr = new StreamReader(errorFileName);

				streamRdrString = sr.ReadToEnd();

				_errorListDoc = new XmlDocument();
				// A null resolver stops external resources referenced by the file from being
				// fetched.
				_errorListDoc.XmlResolver = null;

				_errorListDoc.LoadXml(streamRdrString);
			}
			catch (Exception e)
			{
				throw(e);
			}
			finally
			{
				if (sr != null)
					sr.Close();
			}
		}

		private void InitErrorListArray()
		{
			XmlNodeList errorList = _errorListDoc.GetElementsByTagName(IErrorConstants.ErrorEntry);
			System.Collections.IEnumerator errorEnum = errorList.GetEnumerator();
			if (errorEnum == null )
				throw new Exception("Invalid Error file format");
			int length = 0;

			// The first pass only counts entries to size the array; Reset then lets the second
			// pass fill it in document order.
			while (errorEnum.MoveNext())
				length++;

			// A file with no error entries is rejected.
			if (length == 0)
				throw new Exception("Invalid Error file format");
			
			_errorListArray = new ErrorType[length];

			errorEnum.Reset();
			length = 0;
			XmlElement error;
			while (errorEnum.MoveNext())
			{
				error = (XmlElement) errorEnum.Current;
				string strErrorID = error.GetAttribute(IErrorConstants.ErrorIDAtribName);
				// A missing or non-numeric ID attribute makes Int32.Parse throw.
				int errorID = Int32.Parse(strErrorID);
				XmlNodeList text1List = error.GetElementsByTagName(IErrorConstants.ErrorText1Tag);
				// Exactly one text1 element is required, counting all descendants of the entry.
				if (text1List == null || text1List.Count != 1)
					throw new Exception("Invalid Error file format");
				string text1 = text1List[0].InnerText;
				XmlNodeList text2List = error.GetElementsByTagName(IErrorConstants.ErrorText2Tag);
				string text2 = null;

				// text2 is optional and only the first match is used. Empty text becomes null, so
				// callers need to test for null only.
				if (text2List != null && text2List.Count > 0)
				{
					text2 = text2List[0].InnerText;
					if (text2.Equals(""))
						text2 = null;
				}

				ErrorType errorType = new ErrorType(errorID, text1, text2);
				_errorListArray[length] = errorType;
				length++;
			}
		}
	}
}

using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using Com.HP.App.HPTools.HPDebug;

namespace Com.HP.App.HPAppTools
{
	/// <summary>
	/// This class stores the picture name to file associations for a model.
	/// It reads them from the DynamicPicturesByModel file in the product directory
	/// of the base model.
	/// </summary>
	internal class DynamicPictureFinder : Hashtable
	{
		/// <summary>
		/// Both names include a leading backslash, so the path is built by plain string joining,
		/// e.g. C:\App + \products\BaseModel + \DynamicPicturesByModel.xml.
		/// </summary>
		protected readonly string ProductDirectoryName = @"\products";
		protected readonly string DynamicPictureListFile = @"\DynamicPicturesByModel.xml";
		protected Type _dynXmlType;
		protected string _basePath;
		protected string _xmlFileName;
		protected string _modelName;

		/// <summary>
		/// Constructor
		/// </summary>
		public DynamicPictureFinder(string basePath, string BaseModelName, string ModelName)
		{
			basePath += ProductDirectoryName + @"\" + BaseModelName;
			_basePath = basePath;
			_modelName = ModelName;
			// A missing map file leaves the table empty and no error is raised.
			LoadCodeList(basePath);
		}

		/// <summary>
		/// delegate method of base constructor
		/// </summary>
		protected void LoadCodeList(string basePath)
		{
			FileInfo codeListFile = new FileInfo(basePath + DynamicPictureListFile);

			if (codeListFile.Exists)
			{
				LoadCodeList(codeListFile);
			}
		}

		/// <summary>
		/// delegate method of LoadCodeList(basePath)
		/// </summary>
		/// <param name="dynamicPictureListFile"></param>
		protected void LoadCodeList(FileInfo dynamicPictureListFile)
		{
			DynXmlType = typeof(DynamicPictureMap);
			XmlFileName = dynamicPictureListFile.FullName;
			// Deserialize errors are logged and rethrown, so a malformed file makes the
			// constructor fail.
			DynamicPictureMap dynamicPictures = (DynamicPictureMap)DynamicObj;
			AddDynamicPicturesListToMasterList(dynamicPictures);
		}

		/// <summary>
		/// Adds each picture entry of the models whose name list contains
		/// our model name to the master list.
		/// </summary>
		/// <param name="dynamicPictures"></param>
		protected void AddDynamicPicturesListToMasterList(DynamicPictureMap dynamicPictures)
		{
			// If the file has no Model elements this array is null and the loop throws.
			DynamicPictureMapModel [] List = dynamicPictures.Model;
			foreach(DynamicPictureMapModel dynamicPictureMap in List)
			{
				List<String> modelNames = new List<string>(dynamicPictureMap.name.Split(','));
				// Names are split on commas and trimmed so "A, B" matches model B; the match is
				// case-sensitive.
				modelNames = modelNames.ConvertAll<string>(delegate(string str){ return str.Trim(); });
				if(modelNames.Contains(_modelName))
				{
					DebugOutput.WriteLine("ModelName"+_modelName+" found.",1);
					DynamicPictureMapModelValue [] pictures = dynamicPictureMap.Value;
					foreach(DynamicPictureMapModelValue picture in pictures)
					{
						// Add throws on a duplicate picture name, including the same name listed
						// under two models that both match.
						Add(picture.name,picture.Value);
					}
				}
				else
				{
					DebugOutput.WriteLine("Modelname: "+_modelName+" not found in "+dynamicPictureMap, 1);
				}
			}
		}
		/// <summary>
		/// Dynamic picture map file
		/// </summary>
		protected string XmlFileName
		{
			get
			{
				if (_xmlFileName == null)
				{
					throw new NullReferenceException("XmlFileName cannot be null");
				}
				return _xmlFileName;
			}
			set { _xmlFileName = value;}
		}

		/// <summary>
		/// Returns the xml type for the
		/// static xml definition for this object.
		/// </summary>
		protected Type DynXmlType
		{
			get
			{
				if (_dynXmlType == null)
				{
					throw new NullReferenceException("---> Device.DynXmlType: Dynamic XML Type is null.");
				}
				return _dynXmlType;
			}
			set
			{
				_dynXmlType = value;
			}
		}

		/// <summary>
		/// Get our object of the desired type from the xml file
		/// </summary>
		protected object DynamicObj
		{
			get
			{
				// Every read opens a new stream, and the finally block always closes it, even when
				// deserialization fails.
				Stream XmlStream = this.XmlStream;
				try
				{
					XmlSerializer serializer = new XmlSerializer(DynXmlType);
					object dynamicObj = serializer.Deserialize(XmlStream);
					return dynamicObj;
				}
				catch(Exception ex)
				{
					DebugOutput.WriteLine("---> Device.DynamicObj:  Error: " + ex.Message, 1);
					throw ex;
				}
				finally
				{
					XmlStream.Close();
				}
			}
		}

		/// <summary>
		/// returns a stream to our Internal XML for deserialization
		/// </summary>
		protected Stream XmlStream
		{
			get
			{
				FileStream fs = new FileStream(XmlFileName, FileMode.Open, FileAccess.Read, FileShare.Read);  
				return fs;
			}
		}

		/// <summary>
		/// Shuts the class down to lower memory usage
		/// </summary>
		public void ShutDown()
		{
			// Clears only the cached settings; the picture entries stay in the table.
			_dynXmlType = null;
			_basePath = null;
			_xmlFileName = null;
		}
	}
}

/*
 * Loads a per-model XML list of alert links grouped by category, and exposes each known category
 * as a Hashtable of name-to-value entries. The constructor builds the model folder path and hands
 * it to LoadCodeList, which goes on only when the category file exists. The file is deserialized
 * through the XML region's properties, which need DynXmlType and XmlFileName set before DynamicObj
 * is read. AddLinkCodesListToMasterLists then splits the result into tables.
 * SuccessInGettingNewFile reports whether the file was found and loaded.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections;
using Com.HP.App.HPToolkit.HPDevice;
using static Com.HP.HPXML.Mapper.UiElementMapper;
using Com.HP.App.HPTools.HPDebug;

namespace Com.HP.App.HPAppTools
{
	public class AlertLinksNeededFinder
	{
		#region Members

		protected Type _dynXmlType;
		protected string _basePath;
		protected string _xmlFileName;
		protected string _modelName;

		protected readonly string ProductDirectoryName = @"\products";
		protected readonly string LinksNeededListFile = @"\AlertLinksNeededByCategory.xml";

		/// <summary>
		/// Each table is created only when its category appears in the file, and is replaced
		/// outright if that category appears again. It stays null otherwise, including when the
		/// file is missing.
		/// </summary>
		private Hashtable _fraudTable;
		private Hashtable _orderSuppliesTable;
		private Hashtable _suppliesStatusTable;
		private Hashtable _returnAndRecyclingTable;
		private Hashtable _suppliesOffersTable;
		private bool _successInNewFile;

		#endregion

		#region Constructors

		public AlertLinksNeededFinder(string basePath, string BaseModelName, string ModelName)
		{
			// Paths are joined by plain concatenation, so base C:\data with base model X looks for
			// C:\data\products\X\AlertLinksNeededByCategory.xml.
			basePath = basePath + ProductDirectoryName + @"\" + BaseModelName;
			_basePath = basePath;
			_modelName = ModelName;

			LoadCodeList(basePath);
		}

		protected void LoadCodeList(string basePath)
		{
			FileInfo newFile = new FileInfo(basePath + LinksNeededListFile);
			if (newFile.Exists)
			{	
				// The flag is set only after loading returns, so a read or parse error propagates
				// out of the constructor instead of leaving the flag true.
				LoadCodeList(newFile);				
				_successInNewFile = true;
			}
			else
			{
				_successInNewFile = false;
			}
		}

		protected void LoadCodeList(FileInfo linksCodeListFile)
		{
			// The type must be set before DynamicObj is read, because its getter builds the
			// serializer from DynXmlType and then opens XmlFileName.
			DynXmlType = typeof(AlertEventLinksNeeded);
			XmlFileName = linksCodeListFile.FullName;
			AlertEventLinksNeeded linkCodes = (AlertEventLinksNeeded) DynamicObj;
			AddLinkCodesListToMasterLists(linkCodes);
		}

		#endregion

		#region properties

		public Hashtable FraudInformationTable
		{
			get 
			{
				return _fraudTable;
			}
		}

		public bool SuccessInGettingNewFile
		{
			get
			{
				return _successInNewFile;
			}
		}

        public Hashtable OrderSuppliesTable
        {
            get
            {
                return _orderSuppliesTable;
            }
        }
        public Hashtable SuppliesStatusTable
        {
            get
            {
                return _suppliesStatusTable;
            }
        }
        public Hashtable ReturnAndRecyclingTable
        {
            get
            {
                return _returnAndRecyclingTable;
            }
        }
        public Hashtable SuppliesOffersTable
        {
            get
            {
                return _suppliesOffersTable;
            }
        }

		#endregion

		#region methods

		/// <summary>
		/// Each category is read from its legacy Value array when present, otherwise from its
		/// StringValue array. A category with neither is ignored, as are Default and unrecognized
		/// names.
		/// </summary>
		protected void AddLinkCodesListToMasterLists(AlertEventLinksNeeded linkCodes)
		{
			AlertEventLinksNeededCategory[] category = linkCodes.Category;
			foreach (AlertEventLinksNeededCategory categoryItem in category)
			{
				string name = categoryItem.name;

				if (categoryItem.Value != null)
				{
					//legacy
					DebugOutput.WriteLine("AlertLinksNeededFinder:  Legacy 'Value' Format XML file detected...", 4);
					AlertEventLinksNeededCategoryValue[] categoryName = categoryItem.Value;
					switch (name)
					{
						case "Default":
							break;
						case "FraudInformation":
							_fraudTable = new Hashtable();
							foreach (AlertEventLinksNeededCategoryValue item in categoryName)
							{
								// Hashtable.Add throws on a repeated or null entry name, so one
								// duplicate within a category aborts the whole load.
								_fraudTable.Add(item.name, item.Value);
							}
							break;
						case "OrderSupplies":
							_orderSuppliesTable = new Hashtable();
							foreach (AlertEventLinksNeededCategoryValue item in categoryName)
							{
								_orderSuppliesTable.Add(item.name, item.Value);
							}
							break;
						case "SuppliesStatus":
							_suppliesStatusTable = new Hashtable();
							foreach (AlertEventLinksNeededCategoryValue item in categoryName)
							{
								_suppliesStatusTable.Add(item.name, item.Value);
							}
							break;
						case "ReturnAndRecycling":
							_returnAndRecyclingTable = new Hashtable();
							foreach (AlertEventLinksNeededCategoryValue item in categoryName)
							{
								_returnAndRecyclingTable.Add(item.name, item.Value);
							}
							break;
						case "SuppliesOffers":
							_suppliesOffersTable = new Hashtable();
							foreach (AlertEventLinksNeededCategoryValue item in categoryName)
							{
								_suppliesOffersTable.Add(item.name, item.Value);
							}
							break;
						default:
							break;
					}
				}
				else if (categoryItem.StringValue != null)
				{
					//ledm
					DebugOutput.WriteLine("AlertLinksNeededFinder:  LEDM 'StringValue' Format XML file detected...", 4);
					AlertEventLinksNeededCategoryStringValue[] categoryName = categoryItem.StringValue;
					switch (name)
					{
						case "Default":
							break;
						case "FraudInformation":
							_fraudTable = new Hashtable();
							foreach (AlertEventLinksNeededCategoryStringValue item in categoryName)
							{
								_fraudTable.Add(item.name, item.Value);
							}
							break;
						case "OrderSupplies":
							_orderSuppliesTable = new Hashtable();
							foreach (AlertEventLinksNeededCategoryStringValue item in categoryName)
							{
								_orderSuppliesTable.Add(item.name, item.Value);
							}
							break;
						case "SuppliesStatus":
							_suppliesStatusTable = new Hashtable();
							foreach (AlertEventLinksNeededCategoryStringValue item in categoryName)
							{
									_suppliesStatusTable.Add(item.name, item.Value);
							}
							break;
						case "ReturnAndRecycling":
							_returnAndRecyclingTable = new Hashtable();
							foreach (AlertEventLinksNeededCategoryStringValue item in categoryName)
							{
								_returnAndRecyclingTable.Add(item.name, item.Value);
							}
							break;
						case "SuppliesOffers":
							_suppliesOffersTable = new Hashtable();
							foreach (AlertEventLinksNeededCategoryStringValue item in categoryName)
							{
								_suppliesOffersTable.Add(item.name, item.Value);
							}
							break;
						default:
							break;
					}
				}
			}
		}
		#endregion

		#region XML

		/// <summary>
		/// Throws when unset, so reading DynamicObj before LoadCodeList or after ShutDown fails
		/// here.
		/// </summary>
		protected string XmlFileName
		{
			get
			{
				if (_xmlFileName == null)
					throw new NullReferenceException("XmlFileName cannot be null");
				return _xmlFileName;
			}
			set
			{
				_xmlFileName = value;
			}
		}

		protected Type DynXmlType
		{
			get
			{
				if (_dynXmlType == null)
					throw new NullReferenceException("---> Device.DynXmlType: Dynamic XML Type is null.");
				return _dynXmlType;
			}

			set
			{
				_dynXmlType = value;
			}
		}

		protected object DynamicObj
		{
			get
			{
				// The stream is opened before the try, so a missing or unreadable file throws
				// without logging. Once the stream is open, finally closes it whether
				// deserialization succeeds or fails.
				Stream stream = XmlStream;
				try
				{
					XmlSerializer xs = new XmlSerializer(DynXmlType);
					object obj = xs.Deserialize(stream);
					return obj;
				}
				catch (Exception ex)
				{
					DebugOutput.WriteLine("---> Device.DynamicObj:  Error: " + ex.Message, 1);
					throw ex;
				}
				finally
				{
					stream.Close();
				}
			}
		}

		protected Stream XmlStream
		{
			get
			{
				// Each access opens a new read-only stream that other readers may share. The
				// caller owns the stream and must close it, as DynamicObj does.
				return new FileStream(XmlFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
		}
	
		#endregion

		/// <summary>
		/// Clears only the load state. The category tables and the success flag keep their values
		/// and stay readable.
		/// </summary>
		public void ShutDown()
		{
			_dynXmlType = null;
			_basePath = null;
			_xmlFileName = null;
		}
	}
}

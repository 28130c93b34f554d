using System;
using System.Collections.Specialized;
using System.Net.Sockets;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Reflection;

using Com.HP.App.HPTools.HPDebug;			//DebugOutput
using Com.HP.App.AppConstants;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPToolkit;
using Com.HP.HPXML;
using Com.HP.HPXML.DD.LEDMObjects;

namespace BeldaFen
{
	public class LedmDeviceSettingsRestorer 
	{
		private const string XPATH_XML = "/LedmDeviceTrees/Tree";

		private readonly NameValueCollection _standAlones = new NameValueCollection();
		private ClientDevice _currentDevice;
		private HPXmlDocument _xmlDoc;
		private string _settingsDirectory;

		#region public members

		public LedmDeviceSettingsRestorer(ClientDevice currentDevice, string settingsDirectory)
		{
			_currentDevice = currentDevice;
			_settingsDirectory = settingsDirectory;
		}

		/// <summary>
		/// Restores the persistant device settings in each tree exported in XML format
		/// The stream is passed in from the currently saved save/restore file.
		/// </summary>
		public int RestoreTrees( Stream stream )
		{
			int retVal = 0;
			DebugOutput.WriteLine("LedmDeviceSettingsRestorer.RestoreTrees()", DebugOutput.FLOW_LEVEL);
			try
			{
				_xmlDoc = new HPXmlDocument(stream);
				_xmlDoc.CreateNavigator();
				XmlNodeList xmlNodeList = _xmlDoc.SelectNodes(XPATH_XML);

				string assemblyName = null;
				string isFaxTreeAttribute = null;
				string treeName = null;
				bool isFaxTree = false;

				try
				{
					if (xmlNodeList.Count > 0)
					{
						LedmXmlObjectManager xmlObjectManager = (LedmXmlObjectManager)_currentDevice["XmlObjectManager"];
						hpLedmProductConfigDyn ledmProductConfig = (hpLedmProductConfigDyn)xmlObjectManager.GetTreeObject(typeof(hpLedmProductConfigDyn));
						bool faxEnabled = false;
						if (ledmProductConfig != null && ledmProductConfig.Supported)
						{
							faxEnabled = ledmProductConfig.FaxEnabled;
						}

						foreach (XmlNode xn in xmlNodeList)
						{
							XmlAttribute xa;
							xa = xn.Attributes["name"];
							if (xa != null) treeName = xa.Value;

							xa = xn.Attributes["treeBaseName"];
							if (xa != null) { string treeBaseName = xa.Value; }

							xa = xn.Attributes["resetExistingTree"];
							string resetTree = null;
							if (xa != null) resetTree = xa.Value.ToLower();

							xa = xn.Attributes["assembly"];
							if (xa != null) assemblyName = xa.Value;

							xa = xn.Attributes["isFaxTree"];
							isFaxTree = (xa != null && xa.Value.Equals("true"));

							if ( isFaxTree == false || (isFaxTree == true && faxEnabled != false))
							{	
								if (xn.HasChildNodes)
								{
									XmlNode xmlNode = xn.FirstChild;		// There is only 1 child - e.g. <TreeValue>
									string name = xmlNode.Name;
									if (name.Equals("TreeValue"))
									{
										string innerXMLString = xmlNode.InnerXml;
										innerXMLString = innerXMLString.Replace("<!--<?xml version=\"1.0\"?>-->", "<?xml version=\"1.0\"?>");

										// Create instance of "hpLedmXXXDyn" class
										Assembly xmlObjectAssembly = Assembly.Load(assemblyName);
										Type ledmObjType = xmlObjectAssembly.GetType("Com.HP.HPXML.DD.LEDMObjects." + treeName);
										if (ledmObjType == null || ledmObjType.IsAbstract || !typeof(LowEndDataModel).IsAssignableFrom(ledmObjType))
										{
											throw new InvalidDataException("Tree " + treeName + " is not a known LEDM data model type.");
										}
										object[] args = { innerXMLString, xmlObjectManager.GetDiscoveryTreeObject() };
										LowEndDataModel ledmObj = (LowEndDataModel)Activator.CreateInstance(ledmObjType, args);

										if ( treeName.Equals("hpLedmFaxPhoneBookDyn") )
										{
											Com.HP.HPXML.DD.LEDMObjects.hpLedmFaxPhoneBookDyn ledmFaxPhoneBook = ledmObj as hpLedmFaxPhoneBookDyn;
											if (ledmFaxPhoneBook != null)
											{
												//this is a silly assignment to refresh the entries (and its index values)
												ledmFaxPhoneBook.FaxPhoneBookEntries = ledmFaxPhoneBook.FaxPhoneBookEntries;
											}
										}

										// now write it back to the device using the restore USER DATA method
										if ( !WriteSettings(ledmObj, XmlObjectManager.SetType.SET_RESTORE_WITH_USER_DATA))
										{
											// then an authorization is required
											return 2;
										}
									}
								}
							}
						}
					}
					else
					{
						// problems with restore file
						retVal = 1;
					}
				}
				catch (Exception e)
				{
					DebugOutput.WriteLine("Exception in LedmDeviceSettingsRestorer.RestoreTrees(): + {0}", DebugOutput.FLOW_LEVEL, e.Message);
					ErrorLog.WriteLine(IAssembly_Errors.BeldaFen_ErrorVer, IBeldaFen_ErrorConstants.Restore_Settings_Error,"Exception in LedmDeviceSettingsRestorer.RestoreTrees(): " + e.Message);
					retVal = 1;
				}
			}
			catch (Exception e)
			{
				ErrorLog.WriteLine(IAssembly_Errors.BeldaFen_ErrorVer, IBeldaFen_ErrorConstants.Restore_Settings_Error,"Exception in LedmDeviceSettingsRestorer.RestoreTrees(): " + e.Message);
				retVal = 1;
			}
			stream.Close();

			return retVal;
		}

		#endregion

		#region HP Custom methods

				/// <summary>
				/// DeserializeXmlIntoObject replaces HpSerialization.XmlObject.ConstructObjectFromByteArray
				/// this method is unique to our xml object infrastructure and is not a standard .Net API
				/// </summary>
				/// <param name="treeData"></param>
				/// <returns></returns>
				protected object DeserializeXmlIntoObject(byte[] treeData, Type type )
				{
					MemoryStream stream = new MemoryStream(treeData);
		
					try
					{
						XmlSerializer xmlSerializer = new XmlSerializer(type);
						return xmlSerializer.Deserialize(stream);
					}
					catch (Exception e)
					{
						DebugOutput.WriteLine("XmlDataModel.DeserializeXmlIntoObject() exception: {0}",DebugOutput.FLOW_LEVEL,e.ToString());
						return null;
					}
					finally
					{
						stream.Close();
					}
				}


		/// <summary>
		/// LoadObject takes in a string regarding an  HP Custom UI element object
		/// The object string contains both the object location and the assembly .dll 
		/// that contains the object.
		/// </summary>
		/// <param name="objInfo">object info string containing both location and assembly .dll</param>
		/// <returns>new UI Element object</returns>
		private ISetXmlElements LoadObject(string objInfo)
		{
			string[] objInfoSplit = objInfo.Split(new Char[] {','});
			string assembly = objInfoSplit[1].Trim();
			string name = objInfoSplit[0].Trim();
			Assembly a = Assembly.Load(assembly);
			Type t = a.GetType(name, true, true);

			try
			{
				if (typeof(ISetXmlElements).IsAssignableFrom(t))
				{
					object obj = Activator.CreateInstance(t);
					ISetXmlElements setXmlElements = obj as ISetXmlElements;
					if (setXmlElements != null)
					{
						DebugOutput.WriteLine("LedmDeviceSettingsRestorer.LoadObject() objInfo = " + objInfo, DebugOutput.FLOW_LEVEL);
						return setXmlElements;
					}
				}

				ErrorLog.WriteEvent(IAssembly_Errors.BeldaFen_ErrorVer, IBeldaFen_ErrorConstants.Implement_ISetXmlElements_Error,"LoadObject, Object {0} does not implement ISetXmlElements interface", name);
			}
			catch (Exception e)
			{
				ErrorLog.WriteEvent(IAssembly_Errors.BeldaFen_ErrorVer, IBeldaFen_ErrorConstants.Activate_Instance_Error,"LoadObject error: {0}", e.Message);
			}
			return null;
		}

		/// <summary>
		/// WriteSettings
		/// sets feature xmlDataModel object.
		/// This method calls LowEndDataModel setter. 
		/// With the new unified xml infrastructure, this only
		/// takes the xml data object and converts it into xmlelement tree.
		/// Then sends it to the accessory to set.
		/// </summary>
		/// <param name="xmlDataObject">XML Data Object</param>
		protected bool WriteSettings( LowEndDataModel xmlDataObject, XmlObjectManager.SetType setMethod )
		{
			LedmXmlObjectManager xmlObjectManager = (LedmXmlObjectManager)_currentDevice["XmlObjectManager"];

			if (xmlDataObject != null)
			{
				try
				{
					// Set of Setter methods that will dump the data model contents into the associated xml object
					// Then it passes the xml instance to the device.
					if (xmlDataObject.DoGetEnabledApplicationsFromDevice || xmlDataObject.DoGetEnabledFeaturesFromDevice || xmlDataObject.DoGetEnabledIpVersionsFromDevice)
					{
						Type objType = xmlDataObject.GetType();
						LowEndDataModel newObject = (LowEndDataModel)xmlObjectManager.GetTreeObject(objType);
						if (xmlDataObject.DoGetEnabledApplicationsFromDevice)
						{
							xmlDataObject.EnabledApplications = newObject.EnabledApplications;
						}
						if (xmlDataObject.DoGetEnabledFeaturesFromDevice)
						{
							xmlDataObject.EnabledFeatures = newObject.EnabledFeatures;
						}
						if (xmlDataObject.DoGetEnabledIpVersionsFromDevice)
						{
							xmlDataObject.EnabledIPVersions = newObject.EnabledIPVersions;
						}
					}
					xmlObjectManager.SetLedmObject(xmlDataObject, setMethod);

					if (xmlObjectManager.CurrentResponseCode != null && xmlObjectManager.CurrentResponseCode.Equals("401"))
					{
						return false;
					}
				}
				catch (InvalidDataException invDataEx)
				{
					DebugOutput.WriteLine("LedmDeviceSettingsRestorer.WriteSettings({0}), InvalidDataException while requesting device info: {1}", DebugOutput.ALR_LEVEL, _currentDevice.PortName, invDataEx.Message);
				}
				catch (Exception SetException)
				{
					DebugOutput.WriteLine("LedmDeviceSettingsRestorer.WriteSettings({0}), exception while requesting device info: {1}", DebugOutput.ALR_LEVEL, _currentDevice.PortName, SetException.Message);
				}
			}

			return true;
		}



		#endregion
	}
}

/*
 * Declares imports from hpcsat.dll for filtering CSAT requests, fetching message info and posting
 * metrics, plus an offer-id/link pair and a name-value map of device strings. The map is filled
 * from DeviceStringMap.properties files. It walks the device's inheritance list, or, when that
 * list is null, reads one file under the device's ProductPath.
 */
using System;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

using System.Collections;

using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;


using Com.HP.App.HPTools;
using Com.HP.App.AppConstants;

namespace Com.HP.App.HPAppTools
{
	public class LINK_INFO {
		public string OfferID;
		public string Link;
	}

	public class HPCSAT
	{
		[DllImport("hpcsat.dll")]
		public static extern int CSAT_FilterRequest(string CSATRequest, bool bGroupPolicy);

		[DllImport("hpcsat.dll")]
		public static extern int CSAT_GetMessageInfo (string CSATRequest, ref StringBuilder pResponse, bool bGroupPolicy);

		[DllImport("hpcsat.dll")]
		public static extern int CSAT_PostMetrics (string CSATResponse);
	}

	public class DeviceStringMap : NameValueCollection
	{
		public DeviceStringMap(Com.HP.App.HPToolkit.HPDevice.Device device)
		{
			ArrayList deviceList = device.InheritanceList;
			if (deviceList != null)
			{
				// Walks from last to first, so files for entries near the front load later and
				// their values overwrite duplicate keys.
				for (int i=deviceList.Count-1; i >= 0; i--)
				{
					string productID = (string)deviceList[i];
					string pathName = (string)Preferences.GetValue("ProductsDirectory") + Path.DirectorySeparatorChar
						+ productID + Path.DirectorySeparatorChar + "DeviceStringMap.properties";
					if (File.Exists(pathName))
					{
						LoadStringMap(pathName);
					}
				}
			}
			else
			{
				string pathName = (string)device["ProductPath"] + Path.DirectorySeparatorChar
					+ "DeviceStringMap.properties";
				LoadStringMap(pathName);
			}
		}
		private void LoadStringMap(string pathName)
		{
			if (File.Exists(pathName))
			{
				StreamReader sr = null;
				try
				{
					sr = new StreamReader(pathName);
					String line;
					while ((line = sr.ReadLine()) != null)
					{
						line = line.Trim();
						if (!line.StartsWith("#"))
						{
							// Blank lines trim to an empty key and are skipped. The value is the
							// text between the first and second '='.
							String[] fields = line.Split('=');
							if (!fields[0].Equals(""))
								this[fields[0]] = fields[1];
						}
					} 
				} 
				catch (Exception ex) 
				{
					// Any read error, including a non-blank line without '=', is logged and stops
					// this file; keys already read stay in the map.
					ErrorLog.WriteEvent(IAssembly_Errors.HPAppTools_ErrorVer, IHPAppTools_ErrorConstants.String_Map_Error, "DeviceStringMap error: {0}", ex.Message);
				}
				finally
				{
					if (sr != null)
						sr.Close();  
				}
			}
		}
	}
}

using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using Com.HP.HPXML;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using UTF8Encoder = Com.HP.App.Device.HPHTTPProxy.UTF8Encoder;
using Com.HP.App.HPAppTools;
using System.Collections.Specialized;
using Com.HP.App.AppConstants;
using System.Windows.Forms;
using Com.HP.App.HPTools.HPDebug;

namespace BeldaFen
{
    public class DeviceSettingsRestorer
    {
        private ClientDevice _currentDevice;
        NameValueCollection _standAlones = new NameValueCollection();
        private string _lastError;
        private HPXmlDocument _xmlDoc;
        private string _settingsDirectory;

        // Build the North Star
        //
        // (1) Load the Xml document into a Xpath navigator
        // (2) Search for each tree in the North Star that needs to be written.
        // (3) Convert that tree back to standalone element and values
        // (4) Post.
        public DeviceSettingsRestorer(ClientDevice currentDevice, string settingsDirectory)
        {
            _currentDevice = currentDevice;
            _settingsDirectory = settingsDirectory;
        }
        /// <summary>
        /// Read a set of saved trees and restore them to the device.
        /// </summary>
        /// <param name="stream">The stream containing the trees.</param>
        /// <returns>0 if all goes well, otherwise 1.</returns>
        public int RestoreTrees(Stream stream)
        {
            int returnVal = 0;
            DebugOutput.WriteLine("DeviceSettingsRestorer.RestoreTrees()", (int)TRACELEVEL.TRACE2);
            try
            {
                _xmlDoc = new HPXmlDocument(stream);

                GenerateStandalones();
                HandleKeyValues();
                if (_lastError == null)
                {
                    HandleXmlValues();
                    if (_lastError != null)
                        returnVal = 1;
                }
                else
                {
                    returnVal = 1;
                }
            }
            catch (Exception e)
            {
                ErrorLog.WriteLine(IAssembly_Errors.BeldaFen_ErrorVer,
                                    IBeldaFen_ErrorConstants.Restore_Settings_Error,
                                    "Exception in DeviceSettingsRestorer.RestoreTrees(): " + e.Message);
                returnVal = 1;
            }

            return returnVal;
        }

        /// <summary>
        /// Assumption - Need to initialize _standAlones before calling this method
        /// </summary>       
        private void HandleKeyValues()
        {
            DebugOutput.WriteLine("DeviceSettingsRestorer.HandleKeyValues()", (int)TRACELEVEL.TRACE2);
            string preparedXPath = XPATH_KEY_VALUE_PRE + XPATH_POST;

            XPathNavigator navigator = _xmlDoc.CreateNavigator();
            XPathNodeIterator iter = navigator.Select(preparedXPath);
            string[] keyValues = BuildKeyValueStrings(iter.Clone());       
            if (keyValues != null)
            {             
                SendKeyValues(keyValues[0]);
                
                if (_lastError == null)
                {
                    for (int i = 1; i < keyValues.Length; ++i)
                    {
                        SendKeyValues(keyValues[i]);
                    }
                }
            }
            else
            {
                _lastError = "0";
            }
        }

        // this is the xml nodes of the device settings xml file. 
        // these are used to identify individaul sections in the xml file.
        private static readonly string XPATH_KEY_VALUE_PRE = "/DeviceTrees/Tree[@conversion='key_value' and @includeInRestore='True']/descendant::node()[count(child::*)=0 ";
        private static readonly string XPATH_XML = "/DeviceTrees/Tree";
        private static readonly string XPATH_POST = "]";
        private static readonly string XPATH_GET_STANDALONE_ELEMENTS = "/DeviceTrees/Tree[@standaloneElement!='none']/@standaloneElement";

        private void HandleXmlValues()
        {
            DebugOutput.WriteLine("DeviceSettingsRestorer.HandleXMLValues()", (int)TRACELEVEL.TRACE2);
            XmlNodeList nodes = _xmlDoc.SelectNodes(XPATH_XML);
            foreach (XmlNode node in nodes)
            {                
                // Find the settings object      
                XmlAttribute setObjectAttr = node.Attributes["setObject"];
                if (setObjectAttr != null)
                {
                    string objInfo = setObjectAttr.Value;
                    ISetXmlElements xml = LoadObject(objInfo);
                    _lastError = xml.SetElements(_currentDevice, node.InnerXml);
                    DebugOutput.WriteLine("DeviceSettingsRestorer.HandleXMLValues() done with SetElements", (int)TRACELEVEL.TRACE2);
                    if (_lastError != null)
                        break;
                }
            }
        }

        /// <summary>
        /// Load an object dynamically.
        /// </summary>
        /// <param name="objInfo">The info about the object.</param>
        /// <returns>An instance that implements ISetXmlElements, null if not.</returns>
        private ISetXmlElements LoadObject(string objInfo)
        {
            string[] info = objInfo.Split(
                new char[] { ',' });
            string assemblyName = info[1].Trim();
            string className = info[0].Trim();

            // Load the assembly
            Assembly assembly = Assembly.Load(assemblyName);
            Type t = assembly.GetType(className, true, true);

            // Only types that implement ISetXmlElements may be instantiated.
            if (!typeof(ISetXmlElements).IsAssignableFrom(t))
            {
                ErrorLog.WriteEvent(
                    IAssembly_Errors.BeldaFen_ErrorVer,
                    IBeldaFen_ErrorConstants.Implement_ISetXmlElements_Error,
                    "LoadObject, Object {0} does not implement ISetXmlElements interface", new object[] { className });
                return null;
            }

            // Make an instance of the type.
            try
            {
                object o = Activator.CreateInstance(t);

                // See if it implements ISetXmlElements
                ISetXmlElements xml = o as ISetXmlElements;
                if (xml != null)
                {
                    DebugOutput.WriteLine("DeviceSettingsRestorer.LoadObject() objInfo = " + objInfo, (int)TRACELEVEL.TRACE2);
                    return xml;
                }
                else
                {
                    ErrorLog.WriteEvent(
                        IAssembly_Errors.BeldaFen_ErrorVer,
                        IBeldaFen_ErrorConstants.Implement_ISetXmlElements_Error,
                        "LoadObject, Object {0} does not implement ISetXmlElements interface", new object[] { className });
                }
            }
            catch (Exception e)
            {
                ErrorLog.WriteEvent(
                    IAssembly_Errors.BeldaFen_ErrorVer,
                    IBeldaFen_ErrorConstants.Activate_Instance_Error,
                    "LoadObject error: {0}", new object[] { e.Message });
            }
            return null;
        }

        /// <summary>
        /// Sends keyvalues representing an entire tree to the device.
        /// </summary>
        /// <param name="keyValues">The key values that represent a tree.</param>
        private void SendKeyValues(string keyValues)
        {
            try
            {
                DebugOutput.WriteLine("DeviceSettingsRestorer.SendKeyValues() keyValues = " + keyValues, (int)TRACELEVEL.TRACE2);
                _lastError = null;

                // The timeout we need to use is in seconds.  No, inconsistent.
                AppUtilities.SetDynamicElements(_currentDevice,
                    keyValues,
                    -1,
                    out _lastError);

                if (_lastError != null)
                {
                    ErrorManager.ShowAndLogError(Int32.Parse(_lastError),
                        _currentDevice.ModelName);
                    ErrorLog.WriteEvent(
                        IAssembly_Errors.BeldaFen_ErrorVer,
                        IBeldaFen_ErrorConstants.Restore_Settings_Error,
                        "Error Posting to device in SendKeyValues");
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Exception Posting to device in SendKeyValues - {0}", e.Message));
            }
        }

        /// <summary>
        ///Write the key values to the filename provided
        /// </summary>
        /// <param name="filename">The output filename.</param>
        /// <param name="kv">The key value string.</param>        
        private void StoreKeyValues(string filename, string kv)
        {
            try
            {
                using (StreamWriter outfile = new StreamWriter(_settingsDirectory + Path.DirectorySeparatorChar + filename, false))
                {
                    outfile.Write(kv);
                    outfile.Close();
                }
            }
            catch (Exception e)
            {
                string msg = "Exception writing settings restore string - {0}";
                DebugOutput.WriteLine(msg, (int)TRACELEVEL.TRACE1, e.Message);
            }
        }

        /// <summary>
        /// Build up an XPath expression that should result in any nodes that are 
        /// standalone elements to be excluded from the possible nodes in a tree.
        /// </summary>
        /// <returns></returns>
        private string GetExcludeStandalones()
        {
            StringBuilder standalones = new StringBuilder();
            foreach (string s in _standAlones)
            {
                standalones.Append(" and name(.)!='");
                standalones.Append(s);
                standalones.Append("'");
            }
            return standalones.ToString();
        }

        /// <summary>
        /// Build the key value strings.
        /// </summary>
        /// <param name="iter">An iterator to the xml.</param>
        /// <returns>Key value strings.</returns>
        private string[] BuildKeyValueStrings(XPathNodeIterator iter)
        {
            string curName = "";
            StringCollection sc = new StringCollection();
            sc.AddRange(_standAlones.AllKeys);

            ListDictionary sbs = new ListDictionary();
            foreach (string s in sc)
            {
                sbs[s] = new StringBuilder();
            }

            sc.Remove("none");            

            try
            {
                while (iter.MoveNext())
                {
                    if (iter.Current.NodeType == XPathNodeType.Text)
                    {
                        if (sc.Contains(curName))
                        {
                            StringBuilder curSB = (StringBuilder)sbs[curName];
                            curSB.Remove(0, curSB.Length);
                            curSB.Append(curName);
                            curSB.Append('=');
                            
                            curSB.Append(UTF8Encoder.Encode(URLDecoder.Decode(iter.Current.Value.Trim())));
                            curSB.Append('&');
                        }
                        else
                        {
                            StringBuilder curSB = (StringBuilder)sbs["none"];
                            curSB.Append(curName);
                            curSB.Append('=');
                            curSB.Append(UTF8Encoder.Encode(URLDecoder.Decode(iter.Current.Value.Trim())));
                            curSB.Append('&');
                        }
                    }
                    else
                    {
                        // New element name. 
                        curName = iter.Current.Name;
                    }
                }

                // Toss the last '&' of all the strings and build a list; a string that got no
                // value is left out, and a file with no value at all is refused.
                ArrayList result = new ArrayList();
                foreach (DictionaryEntry de in sbs)
                {
                    if (((StringBuilder)de.Value).Length > 0)
                        result.Add(((StringBuilder)de.Value).ToString(0, ((StringBuilder)de.Value).Length - 1));
                }
                if (result.Count == 0)
                    throw new InvalidDataException("The restore file holds no values.");

                return (string[])result.ToArray(typeof(string));
             }
             catch (Exception e)
             {
                DebugOutput.WriteLine("DeviceSettingsRestorer.BuildKeyValueStrings exception: {0}", (int)TRACELEVEL.TRACE4, e.Message);
                ViewProcessor vp = (ViewProcessor)_currentDevice["ViewProcessor"];
                string errTitle = vp.StringFactory.GetString("res_bad_restore_file_title");
                string errMsg = vp.StringFactory.GetString("res_bad_restore_file_msg");
                OOVMessageBox.Show(errTitle, errMsg,
                        OOVMessageBoxButtons.OK, OOVMessageBoxImageType.Warning);

                return null;
            }            
        }

        /// <summary>
        /// Generate a string collection of all the nodes that can not be in the standalone.
        /// </summary>
        private void GenerateStandalones()
        {
            XPathNavigator navigator = _xmlDoc.CreateNavigator();
            XPathNodeIterator iter = navigator.Select(XPATH_GET_STANDALONE_ELEMENTS);
            _standAlones["none"] = "";

            while (iter.MoveNext())
            {
                _standAlones[iter.Current.Value] = "";
            }

            DebugOutput.WriteLine("DeviceSettingsRestorer.GenerateStandalones() count = " + _standAlones.Count, (int)TRACELEVEL.TRACE2);
            Console.WriteLine("Count = {0}", _standAlones.Count);
        }
    }
}

/*
 * Saves a device's LEDM settings trees into one XML document. The constructor finds the per-model
 * trees definition file under the ProductsDirectory preference by walking the device's inheritance
 * list, and deserializes it. Save calls StoreDeviceTrees, which chooses a tree list, reads each
 * tree from the device's XmlObjectManager and passes it through a model-specific XSLT in
 * SaveRestoreClone. Each result is written as a Tree element. m_lastError is shared between
 * StoreDeviceTrees and getLastError. When it is set, no tree is written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using Com.HP.HPXML.DD.LEDMObjects;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;
using System.Xml.XPath;


using System.Xml.Xsl;
namespace BeldaFen
{
    public class StoreLEDMSettingsToHost
    {
        /// <summary>
        /// Null means no error was recorded. StoreDeviceTrees resets it on each call and sets it to
        /// the manager's response code when the product config can't be read.
        /// </summary>
        protected string m_lastError;

        protected ClientDevice m_device = null;
        protected LedmDeviceTrees m_devTreeDefinition = null;
        /// <summary>
        /// Holds the tree most recently read in StoreDeviceTrees; it is overwritten for each tree.
        /// </summary>
        protected LowEndDataModel m_deviceTree = null;
        protected LowEndDataModel m_deviceTreeCopy = null;


        public StoreLEDMSettingsToHost(ClientDevice device)
        {
            m_device = device;
            m_lastError = null;
            // The definition is loaded once, here. If it is null, StoreDeviceTrees has no tree
            // list and writes no Tree elements.
            m_devTreeDefinition = GetDeviceTreesDefinition(device);
        }

        

        /// <summary>
        /// Saves the selected LEDM Settings in an xml file 
        /// </summary>
        /// <param name="fileName">Xml file to save the LEDM settings in.</param>
        public void Save(string fileName)
        {
            DebugOutput.WriteLine("StoreLEDMSettingsToHost.Save() fileName = " + fileName, 3);

            // FileMode.Create replaces any existing file of this name.
            Stream fileStream = (Stream)new FileStream(fileName, FileMode.Create);
            Save((System.IO.Stream)fileStream);
            
        }

        /// <summary>
        /// Saves the selected LEDM Settings in an xml file 
        /// </summary>
        /// <param name="fileStream">Stream object with file opened to store LEDM settings</param>
        public void Save(System.IO.Stream fileStream)
        {
            // Uses the definition read by the constructor, so the set of saved trees is fixed for
            // the life of this object.
            StoreDeviceTrees(m_device, m_devTreeDefinition, fileStream);    
        }

        /// <summary>
        /// Returns the device trees definition file for the selected device type.
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        protected LedmDeviceTrees GetDeviceTreesDefinition(ClientDevice device)
        {
            // A null name means no definition file was found for any candidate model; the method
            // then returns null without opening a file.
            string deviceTreesFile = GetDeviceTreesDefinitionFileName(device);

            if (deviceTreesFile != null)
            {
                Type devTreesType = typeof(LedmDeviceTrees);

                Stream readStream =
                    new FileStream(deviceTreesFile, FileMode.Open, FileAccess.Read, FileShare.Read);

                try
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(devTreesType);
                    LedmDeviceTrees treeInstance = (LedmDeviceTrees)xmlSerializer.Deserialize(readStream);

                    return treeInstance;
                }
                catch (Exception e)
                {
                    Console.WriteLine("---> StoreLEDMSettingsToHost.GetDeviceTreesDefinition:  Error: " + e.Message);
                    throw e;
                }
                finally
                {
                    // The stream is closed whether deserialization succeeds or throws.
                    readStream.Close();
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the device trees definition file for a selected device.  
        /// This function walks the device inheritance tree to determine the trees that exist
        /// for the selected device.  The device tree gathering module must create the required
        /// inheritance hierarchy before invocation for this function to work correctly.
        /// </summary>
        /// <param name="device">The target device.</param>
        /// <returns>The string to the device trees.xml file.</returns>

        protected string GetDeviceTreesDefinitionFileName(ClientDevice device)
        {
            // The order of the list sets priority, and the first model whose file exists wins. For
            // example, with ["A","B"] and only B's file present, the result is
            // <ProductsDirectory>/B/B_trees.xml.
            ArrayList inheritanceList = device.InheritanceList;

            if (inheritanceList != null && inheritanceList.Count > 0)
            {
                foreach (string model in inheritanceList)
                {
                    string fileToCheck = (string)Preferences.GetValue("ProductsDirectory")
                        + System.IO.Path.DirectorySeparatorChar
                        + model
                        + System.IO.Path.DirectorySeparatorChar
                        + model
                        + "_trees.xml";

                    if (System.IO.File.Exists(fileToCheck))
                    {
                        return fileToCheck;
                    }

                }
            }
            else
            {
                // Used only when the inheritance list is null or empty; it builds the same path
                // shape from device["model"].
                string fileToCheck = (string)Preferences.GetValue("ProductsDirectory")
                    + System.IO.Path.DirectorySeparatorChar
                    + device["model"]
                    + System.IO.Path.DirectorySeparatorChar
                    + device["model"]
                    + "_trees.xml";

                if (System.IO.File.Exists(fileToCheck))
                {
                    return fileToCheck;
                }
            }

            return null;
        }

        /// <summary>
        /// Opens a file where we can take the objectHandler and save it.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="devTrees"></param>
        /// <param name="fs"></param>
        protected void StoreDeviceTrees(ClientDevice device, LedmDeviceTrees devTrees, Stream fs)
        {
            // The top-level Tree array is the default list. A matching model tree below can
            // replace it.
            DeviceTree[] trees = (devTrees != null) ? devTrees.Tree : null;

            XmlTextWriter xmlTextWriter = new XmlTextWriter(fs, Encoding.UTF8);
            xmlTextWriter.Formatting = Formatting.Indented;

            // Passing true writes standalone="yes" in the declaration.
            xmlTextWriter.WriteStartDocument(true);
            xmlTextWriter.WriteStartElement("LedmDeviceTrees");

            // Cleared so that an error from an earlier call does not suppress this one.
            m_lastError = null;

            if (devTrees != null && devTrees.ModelTree != null)
            {
                DebugOutput.WriteLine("StoreLedmDeviceTrees(): ModelTrees exist", 3);

                foreach (DeviceModelTree modelTree in devTrees.ModelTree)
                {
                    // A model tree name is a comma-separated list of models; "X, Y" becomes
                    // ["X","Y"] after trimming. Contains is an exact, case-sensitive match, and
                    // the break makes the first matching model tree win.
                    List<String> models = new List<string>(modelTree.name.Split(new char[] { ',' }));

                    models = models.ConvertAll <String> (delegate(String str)
                    {
                        return str.Trim();
                    });

                    if (models.Contains(device.ModelName))
                    {
                        DebugOutput.WriteLine("StoreLedmDeviceTrees(): Using restore tree from model " + device.ModelName, 3);
                        trees = modelTree.Tree;
                        break;
                    }
                }
            }

            LedmXmlObjectManager xmlMgr = (LedmXmlObjectManager)m_device["XmlObjectManager"];

            hpLedmProductConfigDyn productConfigDyn = null;
            try
            {
                productConfigDyn = (hpLedmProductConfigDyn)xmlMgr.GetTreeObject(typeof(hpLedmProductConfigDyn));
            }
            catch (Exception)
            {
                // The printer does not send its product config: its response code is the error,
                // and no tree is saved.
                m_lastError = xmlMgr.CurrentResponseCode;
            }

            // Fax stays false when the product config is missing or not supported, so trees marked
            // as fax trees are then skipped.
            bool isFaxEnabled = false;

            if (productConfigDyn != null && productConfigDyn.Supported)
            {
                isFaxEnabled = productConfigDyn.FaxEnabled;
            }

            if (trees != null)
            {

                foreach (DeviceTree tree in trees)
                {
                    DebugOutput.WriteLine("StoreDeviceTrees(): tree = " + tree.name.ToString(), 3);

                    try
                    {
                        //give up once an error has been recorded.
                        if (m_lastError == null)
                        {
                            string treeAssembly = tree.assembly;
                            string treeName = tree.name;
                            string resetExistingTreeAttributeValue = tree.resetExistingTree;
                            string transformFileName = tree.transform;


                            // The condition reduces to this: include the tree unless it is marked
                            // as a fax tree and fax is off.
                            if (!tree.isFaxTreeSpecified || (tree.isFaxTreeSpecified && !tree.isFaxTree) || (tree.isFaxTreeSpecified && tree.isFaxTree && (isFaxEnabled != false)))
                            {
                                m_deviceTree = (LowEndDataModel)xmlMgr.GetTreeObject(treeName);
                                // The clone is null when the model has no transforms directory or
                                // the transform fails. That tree is then left out without an
                                // error.
                                LowEndDataModel deviceTreeClone = (LowEndDataModel)SaveRestoreClone(m_deviceTree, device, xmlMgr.GetDiscoveryTreeObject(), transformFileName);

                                if (deviceTreeClone != null)
                                {
                                    xmlTextWriter.WriteStartElement("Tree");

                                    // Records the runtime type name of the tree object, not the
                                    // name given in the definition.
                                    xmlTextWriter.WriteAttributeString("name", m_deviceTree.GetType().Name);

                                    xmlTextWriter.WriteAttributeString("assembly", treeAssembly);
                                    xmlTextWriter.WriteAttributeString("resetExistingTree", resetExistingTreeAttributeValue);

                                    xmlTextWriter.WriteAttributeString("treeBaseName", m_deviceTree.BaseTreeType.Name);

                                    xmlTextWriter.WriteAttributeString("isFaxTree", (tree.isFaxTreeSpecified && tree.isFaxTree) ? "true" : "false");

                                    // Written raw so the tree's XML is embedded as markup rather
                                    // than escaped text. The raw TreeValue tags are outside the
                                    // writer's element tracking, so they must stay paired around
                                    // the data.
                                    xmlTextWriter.WriteRaw("<TreeValue>");



                                    //comment out the xml declaration of the embedded document.
                                    string svgFrame = deviceTreeClone.ExtractXmlData();
                                    // An XML declaration is allowed only at the very start of a
                                    // document, so leaving it inside TreeValue would make the
                                    // saved file malformed.
                                    svgFrame = svgFrame.Replace("<?xml version=\"1.0\"?>", "<!--<?xml version=\"1.0\"?>-->");
                                    xmlTextWriter.WriteRaw(svgFrame);


                                    xmlTextWriter.WriteRaw("</TreeValue>");


                                    xmlTextWriter.WriteEndElement();
                                }
                            }
                        }
                        else
                        {
                            DebugOutput.WriteLine("   Error present.  Skipping tree = " + tree.name.ToString(), 3);
                        }
                    }

                    catch (Exception e)
                    {
                        // A failure on one tree is logged and the loop moves on to the next tree.
                        // m_lastError is not changed here.
                        DebugOutput.WriteLine("   Exception occurred: {0}", 3, e.Message);
                    }
                }


                // Ends the LedmDeviceTrees root element. Closing an XmlTextWriter also closes the
                // stream it writes to, which is the stream passed to Save.
                xmlTextWriter.WriteEndElement();
                xmlTextWriter.Flush();
                xmlTextWriter.Close();

            }
            else
                DebugOutput.WriteLine("   Error present. Model trees are null.", 3);
        }

        /// <summary>
        /// Serializes the tree to XML, transforms it with the named stylesheet from the model's
        /// transforms directory, and builds a new object of the same runtime type from the output.
        /// It returns null when no transforms directory exists or any step throws.
        /// </summary>
        public object SaveRestoreClone(LowEndDataModel inLowEndDataObject, ClientDevice device, hpLedmDiscoveryTree discoveryTree, string treeTransform)
        {

            string dataString = null;
            LowEndDataModel lowEndDataObjectClone = null;

            try
            {
                string inXmlDoc = inLowEndDataObject.ExtractXmlData();
                UTF8Encoding encoding = new UTF8Encoding();
                // UTF-8 bytes in a MemoryStream give the XmlTextReader a stream to read.
                byte[] inXmlDocBytes = encoding.GetBytes(inXmlDoc);

                using (MemoryStream inStream = new MemoryStream(inXmlDocBytes))
                {
                    string restoreTransformDirectory = GetDeviceTransformsFileDirectory(device);

                    if (restoreTransformDirectory != null)
                    {
                        // The directory path already ends with a separator, so appending the file
                        // name gives, for example, <ProductsDirectory>/M/transforms/ followed by
                        // the treeTransform value.
                        restoreTransformDirectory += treeTransform;

                        XslCompiledTransform xslt = new XslCompiledTransform(true); // true means generate debug info

                        // Create the XmlReader object.
                        XmlTextReader deviceTreeReader = new XmlTextReader(inStream);
                        // With no resolver, the reader does not fetch external resources
                        // referenced by the input.
                        deviceTreeReader.XmlResolver = null;

                        MemoryStream outStream = new MemoryStream();
                        XmlTextWriter xslTextWriter = new XmlTextWriter(outStream, System.Text.Encoding.UTF8);

                        //skip past the declaration node to make the document v1.
                        deviceTreeReader.MoveToContent();

                        xslt.Load(restoreTransformDirectory);
                        xslt.Transform(deviceTreeReader, xslTextWriter);

                        xslTextWriter.Flush();
                        byte[] dataBytes = outStream.ToArray();

                        dataString = encoding.GetString(dataBytes);

                        // The tree's runtime type needs a public constructor taking (string,
                        // hpLedmDiscoveryTree). Otherwise Activator throws, the general handler
                        // below catches it, and the method returns null.
                        lowEndDataObjectClone = (LowEndDataModel)Activator.CreateInstance(inLowEndDataObject.GetType(), new object[] { dataString, discoveryTree });

                        deviceTreeReader.Close();
                        outStream.Close();
                        xslTextWriter.Flush();
                        xslTextWriter.Close();
                    }
                }
                return lowEndDataObjectClone;
            }
            catch (XmlException e)
            {
                DebugOutput.WriteLine("   LowEndDataModel.SaveRestoreClone - XMLException.  Message = " + e.Message, 3);
            }
            catch (XPathException e)
            {
                DebugOutput.WriteLine("   LowEndDataModel.SaveRestoreClone - XPathException.  Message = " + e.Message, 3);
            }
            catch (XsltCompileException e)
            {
                // This handler must come before the XsltException handler, because
                // XsltCompileException derives from it; the reverse order would not compile.
                DebugOutput.WriteLine("   LowEndDataModel.SaveRestoreClone - XSLTCompileException.  Message = " + e.Message, 3);
            }
            catch (XsltException e)
            {
                DebugOutput.WriteLine("   LowEndDataModel.SaveRestoreClone - XSLTException.  Message = " + e.Message, 3);
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine("   LowEndDataModel.SaveRestoreClone - Standard exception.  Message = " + e.Message, 3);
            }

            // Reached only after one of the handlers logs an exception. The caller treats null as
            // "skip this tree".
            return null;
        }

        /// <summary>
        /// Returns the XSLT transform directory for the selected device type.
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        protected string GetDeviceTransformsFileDirectory(ClientDevice device)
        {
            // This walks the same inheritance order as the trees-file lookup but has no
            // device["model"] fallback. An empty or null list therefore yields null, and
            // SaveRestoreClone returns no clone.
            ArrayList inheritanceList = device.InheritanceList;

            if (inheritanceList != null && inheritanceList.Count > 0)
            {
                foreach (string model in inheritanceList)
                {
                    string dirToCheck = (string)Preferences.GetValue("ProductsDirectory")
                        + System.IO.Path.DirectorySeparatorChar
                        + model
                        + System.IO.Path.DirectorySeparatorChar
                        + "transforms"
                        + System.IO.Path.DirectorySeparatorChar;

                    if (System.IO.Directory.Exists(dirToCheck))
                    {
                        return dirToCheck;
                    }

                }
            }

            return null;
        }
        /// <summary>
        /// Returns null after a run in which the product config was read. Otherwise it returns the
        /// response code recorded by StoreDeviceTrees.
        /// </summary>
        public string getLastError()
        {
            return m_lastError;
        }
     
    }

  
}

/*
 * Writes a device's settings trees to an XML stream. The constructor finds and deserializes a
 * per-product <product>_trees.xml definition, and Save fetches each tree that definition lists
 * from the device and wraps them all in one DeviceTrees document. When the device's model name
 * matches a ModelTree, that model's tree list replaces the default list. The first tree that fails
 * to load stops the remaining trees, and its error is kept for getLastError. The definition is
 * read once per instance, so picking up a changed file needs a new instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.HPXML;
using Com.HP.HPXML.PLSXML;
using Com.HP.HPXML.PLSXML.Utility;

namespace BeldaFen
{
    public class StoreSettingsToHost
    {
        #region Private Instance Member Fields

        protected ClientDevice     m_device       = null;
        /// <summary>
        /// Null when no definition file exists for the device; Save then writes only an empty
        /// DeviceTrees root.
        /// </summary>
        protected DeviceTrees      m_devTreeDefinition = null;
        /// <summary>
        /// Reset at the start of each save and set to the first GetDynamicXML error.
        /// </summary>
        protected string           m_lastError    = null;

        private const int DEBUG_LEVEL_INFORMATION = 3;
        /// <summary>
        /// Bound to the plsNS prefix when the skip-node paths are turned into XPath.
        /// </summary>
        private static readonly string PLS_XML_NAMESPACE = "http://schemas.example/imaging/pls/dev/1.0";

        #endregion

        #region Public Instance Constructor

        public StoreSettingsToHost(ClientDevice device)
        {
            m_device = device;
            m_lastError = null;
            // A malformed definition file throws here, while a missing one only leaves the
            // definition null.
            m_devTreeDefinition = GetDeviceTreesDefinition(device);
        }

        #endregion

        #region Friendly API Methods

        /// <summary>
        /// Save the settings to the device using a restore trees file.
        /// </summary>
        /// <param name="fileName">Path/name of restore tree file to use.</param>
        public void Save(string fileName)
        {
            DebugOutput.WriteLine("StoreSettingsToHost.Save() fileName = " + fileName, DEBUG_LEVEL_INFORMATION);
            // FileMode.Create truncates an existing file; StoreDeviceTrees closes this stream when
            // it closes its writer.
            FileStream fs = new FileStream(fileName, FileMode.Create);
            Save(fs);
        }

        public void Save(Stream fileStream)
        {
            // On a normal return the stream has been closed by the XmlTextWriter, so a caller's
            // stream cannot be written to afterwards.
            StoreDeviceTrees(m_device, m_devTreeDefinition, fileStream);
        }

        #endregion

        #region Helper Methods

        protected DeviceTrees GetDeviceTreesDefinition(ClientDevice device)
        {
            string treeDefnFileName = GetDeviceTreesDefinitionFileName(device);
            if (treeDefnFileName != null)
            {
                Type type = typeof(DeviceTrees);
                // FileShare.Read lets other readers open the file meanwhile; the finally closes it
                // on both success and failure.
                Stream myFile = new FileStream(treeDefnFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                try
                {
                    XmlSerializer mySerializer = new XmlSerializer( type );
                    DeviceTrees trees = (DeviceTrees)mySerializer.Deserialize(myFile);
                    return trees;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("---> StoreSettingsToHost.GetDeviceTreesDefinition:  Error: " + ex.Message);
                    // The exception is logged and rethrown, so the constructor fails instead of
                    // keeping a null definition.
                    throw ex;
                }
                finally
                {
                    myFile.Close();
                }
            }
            return null;
        }

        protected string GetDeviceTreesDefinitionFileName(ClientDevice device)
        {
            ArrayList inheritanceList = device.InheritanceList;

            string fileName;
            // The inheritance list is searched in order and the first product with an existing
            // file wins; for example, product "Alpha" looks for
            // <ProductsDirectory>/Alpha/Alpha_trees.xml.
            if (inheritanceList != null && inheritanceList.Count > 0)
            {
                foreach (string product in inheritanceList)
                {
                    fileName = (string)Preferences.GetValue("ProductsDirectory") +
                        Path.DirectorySeparatorChar +
                        product +
                        Path.DirectorySeparatorChar +
                        product +
                        "_trees.xml";
                    if (System.IO.File.Exists(fileName))
                    {
                        return fileName;
                    }
                }
            }
            else
            {
                // The device's "model" entry is used only when there is no inheritance list; a
                // non-empty list with no existing file returns null without trying the model.
                fileName = (string)Preferences.GetValue("ProductsDirectory") +
                    Path.DirectorySeparatorChar +
                    device["model"] +
                    Path.DirectorySeparatorChar +
                    device["model"] +
                    "_trees.xml";
                if (System.IO.File.Exists(fileName))
                {
                    return fileName;
                }
            }
            return null;
        }

        /// <summary>
        /// A null devTrees writes an empty root. Each written tree becomes a Tree element under a
        /// single DeviceTrees root.
        /// </summary>
        protected void StoreDeviceTrees( ClientDevice device, DeviceTrees devTrees, Stream fs )
        {
            // Add all of the xml in all the trees into one xml list
            string tError = null;

            // The default tree list, which a matching ModelTree below replaces.
            DTTree[] trees = devTrees != null ? devTrees.Tree : new DTTree[0];

            XmlTextWriter tw = new XmlTextWriter(fs, Encoding.UTF8);
            tw.Formatting = Formatting.Indented;

            // Passing true writes standalone="yes" into the XML declaration.
            tw.WriteStartDocument( true );

            tw.WriteStartElement( "DeviceTrees" );

            m_lastError = null;

            // ModelTree overrides Tree so if a ModelTree exist then use DTTree to display.
            if (devTrees != null && devTrees.ModelTree != null)
            {
                DebugOutput.WriteLine("StoreDeviceTrees(): ModelTrees exist", DEBUG_LEVEL_INFORMATION);
                foreach (DTModelTree modelTree in devTrees.ModelTree)
                {
                      // Names are comma separated with spaces trimmed, so "A, B" gives A and B;
                      // Contains is an exact, case-sensitive match, and the first matching
                      // ModelTree wins.
                      List<String> modelNames = new List<string>(modelTree.name.Split(new char[] { ',' }));
                      modelNames = modelNames.ConvertAll<String>(delegate(String str) { return str.Trim(); });
                    if (modelNames.Contains( device.ModelName )) //  If the models match
                    {
                        DebugOutput.WriteLine("StoreDeviceTrees(): Using restore tree from model " + device.ModelName, DEBUG_LEVEL_INFORMATION);
                        trees = modelTree.Tree;
                        break;
                    }

                }
            }

            // Look at each tree to see if we want to include it in the data xml
            foreach (DTTree tree in trees)
            {
                DebugOutput.WriteLine("StoreDeviceTrees(): tree = " + tree.name.ToString(), DEBUG_LEVEL_INFORMATION);
                bool treeOpen = false;
                try
                {
                    // Once a tree has failed, each later tree is only logged and skipped, so the
                    // output holds the trees up to the failure.
                    if (m_lastError == null)
                    {
                        // get the attributes for this tree from the drd object
                        string treeName = tree.name;
                        string conversion = tree.conversion;
                        string standaloneElement = tree.standaloneElement;
                        bool includeInSaveSettings = tree.includeInSaveSettings;
                        string setObject = tree.setObject;
                        string[] skipNodes = tree.skipNode;

                        // add the attributes to the free printing xml page
                        tw.WriteStartElement( "Tree" );
                        // Records that a Tree element is open, so the catch can close it and keep
                        // the document nested.
                        treeOpen = true;
                        tw.WriteAttributeString( "name", treeName );
                        tw.WriteAttributeString( "conversion", conversion );
                        tw.WriteAttributeString( "standaloneElement", standaloneElement );
                        if (setObject != null)
                            tw.WriteAttributeString("setObject", setObject);

                        // bool.ToString writes "True" or "False"; the attribute is named
                        // includeInRestore but takes its value from includeInSaveSettings.
                        tw.WriteAttributeString("includeInRestore", includeInSaveSettings.ToString() );

                         // add the xml from the drd model to the end of the xml page

                        XmlDocument addXml = Com.HP.App.HPAppTools.AppUtilities.GetDynamicXML(device, treeName, -1, out tError);

                        // A non-null tError means the tree could not be fetched; it becomes
                        // m_lastError and no content is written for this tree.
                        if (tError != null)
                        {
                            DebugOutput.WriteLine("   GetDynamicXML returned error = " + tError + " white attempting to retrieve tree = " + tree.name.ToString(), DEBUG_LEVEL_INFORMATION);
                            m_lastError = tError;
                        }
                        else
                        {
                            if (skipNodes != null)
                            {
                                XmlNamespaceManager nsmgr = new XmlNamespaceManager(addXml.NameTable);
                                nsmgr.AddNamespace("plsNS", PLS_XML_NAMESPACE);

                                foreach (string path in skipNodes)
                                {
                                    // Prefixes each step, so "/Root/Item" becomes
                                    // "/plsNS:Root/plsNS:Item", because XPath needs a prefix to
                                    // match elements in a namespace.
                                    string xpath = path.Replace("/", "/plsNS:");
                                    XmlNode node = addXml.SelectSingleNode(xpath, nsmgr);
                                    if (node != null)
                                    {
                                        // RemoveChild accepts only a direct child of the root
                                        // element; a deeper match throws, and the catch then
                                        // closes this Tree element without its content.
                                        addXml.DocumentElement.RemoveChild(node);
                                    }
                                }
                            }

                            DebugOutput.WriteLine("   GetDynamicXML successfully retrieved tree = " + tree.name.ToString(), DEBUG_LEVEL_INFORMATION);
                            string xml = addXml.OuterXml;           //  Grab the xml from the first node(<?xml version = 1.0 ...>) to the end.
                            // If the XML has no '>', IndexOf gives -1 and the offset 0 keeps the
                            // whole string; "<?xml version="1.0"?><a/>" leaves "<a/>".
                            int indexOfStartElementEnd = xml.IndexOf('>') + 1;      //  Get the location of the end of the first element
                            string subXml = xml.Substring(indexOfStartElementEnd, xml.Length - indexOfStartElementEnd);  //  Cut out the first element
                            // WriteRaw copies the text as is, so the writer neither escapes nor
                            // checks it, and Indented formatting does not reach inside it.
                            tw.WriteRaw( subXml );                                          //  write it out

                            // close this tree element
                            treeOpen = false;
                            // treeOpen is cleared first so that, if closing fails, the catch does
                            // not close the element a second time.
                            tw.WriteEndElement();
                        }
                    }
                    else
                    {
                        DebugOutput.WriteLine("   Error present.  Skipping tree = " + tree.name.ToString(), DEBUG_LEVEL_INFORMATION);
                    }
                }
                catch (Exception e)
                {
                    // A caught exception is only logged; it leaves m_lastError unset, so later
                    // trees are still tried.
                    DebugOutput.WriteLine("   Exception occurred: {0}", DEBUG_LEVEL_INFORMATION, e.Message);
                    if (treeOpen)
                        tw.WriteEndElement();
                }
            }

            // close the tree element
            tw.WriteEndElement();

            // Close also closes the underlying stream passed to Save.
            tw.Flush();

            tw.Close();
        }

        #endregion // Helper Methods

        #region Public Instance Properties

        public string getLastError()
        {
            // Null after a save in which every fetched tree succeeded; exceptions caught per tree
            // are not reported here.
            return m_lastError;
        }

        #endregion // Public Instance Properties
    }
}

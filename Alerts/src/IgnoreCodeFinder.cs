/*
 * Builds a lookup table of alert ignore codes for one printer model by reading an XML file and
 * keeping only the entries listed for that model. The constructor forms the folder basePath +
 * "\products\" + BaseModelName and loads at once; if the file is absent the table stays empty.
 * Loading sets DynXmlType and XmlFileName first, because DynamicObj reads both to open the file
 * through XmlStream, deserialize it as AlertEventIgnoreCodes and close the stream. Matching
 * entries go into the inherited Hashtable keyed by code name, and ShutDown clears the path fields
 * but leaves those entries in place.
 */
using Com.HP.App.HPTools.HPDebug;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Xml.Serialization;

namespace Com.HP.App.Alerts
{
    /// <summary>
    /// Subclassing Hashtable lets callers look up an ignore code by name directly with the indexer
    /// or ContainsKey.
    /// </summary>
    public class IgnoreCodeFinder : Hashtable
    {
        /// <summary>
        /// Both constants start with a backslash because they are appended straight onto paths:
        /// basePath "C:\App" and BaseModelName "X" give
        /// "C:\App\products\X\AlertEventIgnoreCodesByModel.xml".
        /// </summary>
        protected readonly string ProductDirectoryName = @"\products";
        protected readonly string IgnoreListFile = @"\AlertEventIgnoreCodesByModel.xml";

        protected Type _dynXmlType;
        protected string _basePath;
        protected string _xmlFileName;
        protected string _modelName;
        protected NameValueCollection _inheritedModels;

        /// <summary>
        /// Loading runs inside the constructor, so an unreadable or malformed file surfaces as an
        /// exception from new IgnoreCodeFinder.
        /// </summary>
        public IgnoreCodeFinder(string basePath, string BaseModelName, string ModelName)
        {
            DebugOutput.WriteLine("IgnoreCodeFinder:: Constructor with: " + basePath + " " + BaseModelName + " " + ModelName, 1);
            basePath += ProductDirectoryName + "\\" + BaseModelName;
            DebugOutput.WriteLine("basePath is now: " + basePath, 1);
            _basePath = basePath;
            _modelName = ModelName;
            LoadIgnoreList(basePath);
            DebugOutput.WriteLine("IgnoreCodeFinder:: Constructor EXIT <<", 1);
        }

        /// <summary>
        /// A missing file is not an error; the method returns and the table stays empty.
        /// </summary>
        protected void LoadIgnoreList(string basePath)
        {
            DebugOutput.WriteLine("IgnoreCodeFinder::LoadIgnoreList(string)", 1);
            FileInfo ignoreListFile = new FileInfo(basePath + IgnoreListFile);
            DebugOutput.WriteLine("ignoreListFile uploaded? " + ignoreListFile.Exists.ToString(), 1);
            if (ignoreListFile.Exists)
            {
                DebugOutput.WriteLine("ignoreListFile length? " + ignoreListFile.Length.ToString(), 1);
                this.LoadIgnoreList(ignoreListFile);
            }
            DebugOutput.WriteLine("IgnoreCodeFinder::LoadIgnoreList(string) EXIT <<", 1);
        }

        /// <summary>
        /// DynXmlType and XmlFileName must be assigned before DynamicObj is read, because their
        /// getters throw NullReferenceException while null.
        /// </summary>
        protected void LoadIgnoreList(FileInfo ignoreListFile)
        {
            DebugOutput.WriteLine("IgnoreCodeFinder::LoadIgnoreList(FileInfo)", 1);
            //  file may contain multiple models, filter to find the right one

            //  Assign the object types
            DynXmlType = typeof(AlertEventIgnoreCodes);

            XmlFileName = ignoreListFile.FullName;
            DebugOutput.WriteLine("XmlFileName Fullname: " + ignoreListFile.FullName, 1);
            AlertEventIgnoreCodes ignoreCodes = (AlertEventIgnoreCodes)DynamicObj;

            DebugOutput.WriteLine("Loaded File into AlertEventIgnoreCodes", 1);

            AddIgnoreListToMasterList(ignoreCodes);

            DebugOutput.WriteLine("Loaded AlertEventIgnoreCodes into master ignore list", 1);

            DebugOutput.WriteLine("IgnoreCodeFinder::LoadIgnoreList(FileInfo) EXIT <<", 1);
        }

        /// <summary>
        /// Each model's name attribute may list several models; "ModelA, ModelB" splits and trims
        /// to "ModelA" and "ModelB", and the match against _modelName is exact and case-sensitive.
        /// </summary>
        protected void AddIgnoreListToMasterList(AlertEventIgnoreCodes ignoreCodes)
        {
            AlertEventIgnoreCodesModel[] models = ignoreCodes.Model;

            foreach (AlertEventIgnoreCodesModel model in models)
            {
                List<string> models_list = new List<string>(model.name.Split(','));
                models_list = models_list.ConvertAll(str => str.Trim());

                if (models_list.Contains(_modelName))
                {
                    DebugOutput.WriteLine("ModelName: " + _modelName + " found.", 1);

                    AlertEventIgnoreCodesModelValue[] ignoreCodeArray = model.Value;
                    // The Value list takes precedence, and StringValue is used only when Value is
                    // null, so a model never contributes both.
                    if (ignoreCodeArray == null)
                    {
                        AlertEventIgnoreCodesModelStringValue[] ignoreCodeStringArray = model.StringValue;
                        foreach (AlertEventIgnoreCodesModelStringValue ignoreCode in ignoreCodeStringArray)
                        {
                            // Hashtable.Add throws ArgumentException on a repeated key, including
                            // the same name appearing under two models that both match.
                            Add(ignoreCode.name, ignoreCode.Value);
                        }
                    }
                    else
                    {
                        foreach (AlertEventIgnoreCodesModelValue ignoreCode in ignoreCodeArray)
                        {
                            Add(ignoreCode.name, ignoreCode.Value);
                        }
                    }
                }
                else
                {
                    DebugOutput.WriteLine("Modelname " + _modelName + " not found in " + model.name, 1);
                }
            }
        }

        /// <summary>
        /// Throwing here instead of returning null makes a read before loading fail at once.
        /// </summary>
        protected string XmlFileName
        {
            get
            {
                if (_xmlFileName == null)
                {
                    throw (new NullReferenceException("XmlFileName cannot be null"));
                }
                return _xmlFileName;
            }
            set { _xmlFileName = value; }
        }

        protected Type DynXmlType
        {
            get
            {
                if (_dynXmlType == null)
                {
                    throw (new NullReferenceException("---> Device.DynXmlType: Dynamic XML Type is null."));
                }

                return _dynXmlType;
            }
            set { _dynXmlType = value; }
        }

        /// <summary>
        /// Each read opens a new stream and deserializes again; the finally block closes the stream
        /// whether deserialization succeeds or throws.
        /// </summary>
        protected object DynamicObj
        {
            get
            {
                Stream fs = XmlStream;

                try
                {
                    XmlSerializer xmlser = new XmlSerializer(DynXmlType);
                    object obj = xmlser.Deserialize(fs);
                    return obj;
                }
                catch (Exception e)
                {
                    DebugOutput.WriteLine("---> Device.DynamicObj:  Error: " + e.Message, 1);
                    throw e;
                }
                finally
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Every read returns a new open FileStream that the caller must close; FileShare.Read lets
        /// other readers open the file at the same time.
        /// </summary>
        protected Stream XmlStream
        {
            get
            {
                return new FileStream(XmlFileName,
                                      FileMode.Open,
                                      FileAccess.Read,
                                      FileShare.Read);
            }
        }

        /// <summary>
        /// Afterwards XmlFileName and DynXmlType throw on read until they are set again, while the
        /// loaded codes stay in the table.
        /// </summary>
        public void ShutDown()
        {
            _dynXmlType = null;
            _basePath = null;
            _xmlFileName = null;
        }        
        
    }
}

/*
 * Builds a lookup from help-code names to their values for one model, read from a shared XML list
 * stored under a base model's product folder. The constructor forms the folder path and loads the
 * list at once. Loading sets the type and file name, then reads DynamicObj, which opens a fresh
 * file stream and deserializes it. Entries are added only from XML model groups whose
 * comma-separated names include the requested model name. A missing file is only logged, and the
 * table stays empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Com.HP.App.HPTools.HPDebug;

namespace Com.HP.App.HPAppTools
{
    /// <summary>
    /// This class builds the master helpcode list for example, in 3749 includes the helpcode xml files for 3748, 3750, and 3752. 
    /// This allows 374x device to use the same helpcodeUrl.
    /// </summary>
    public class HelpCodeFinder : Hashtable
    {
        #region Variables

        /// <summary>
        /// Type the serializer builds. It must be set before DynamicObj is read, or the getter
        /// throws.
        /// </summary>
        protected Type _dynXmlType = null;
        protected readonly string ProductDirectoryName = @"\products";
        protected readonly string HelpCodeListFile = @"\AlertHelpCodesByModel.xml";
        protected string _basePath = null;
        protected string _xmlFileName = null;
        protected string _modelName = null;
        #endregion

        #region Constructor


        public HelpCodeFinder(string basePath, string BaseModelName, string ModelName)
        {
            if (BaseModelName == null)
            {
                DebugOutput.WriteLine("HelpCodeFinder:  BaseModelName is null.  No Help codes will be returned.", (int)DebugOutput.HTEditDebugLevels.Level2);
            }

            if (ModelName == null)
            {
                DebugOutput.WriteLine("HelpCodeFinder:  ModelName is null.  No Help codes will be returned.", (int)DebugOutput.HTEditDebugLevels.Level2);
            }

            // With basePath "C:\app" and BaseModelName "M1", the folder is "C:\app\products\M1". A
            // null BaseModelName concatenates as empty.
            basePath = basePath + ProductDirectoryName + @"\" + BaseModelName;
            _basePath = basePath;
            _modelName = ModelName;

            LoadCodeList(basePath);
        }
        #endregion

        #region Methods

        protected void LoadCodeList(string basePath)
        {
            FileInfo fileToTest = new FileInfo(basePath + HelpCodeListFile);

            // A missing file is only logged, so callers must handle an empty table.
            if (fileToTest.Exists)
            {
                LoadCodeList(fileToTest);
            }
            else
            {
                DebugOutput.WriteLine("HelpCodeFinder.LoadCodeList():  Cound not find file:" + fileToTest, (int)DebugOutput.HTEditDebugLevels.Level2);
            }

        }

        protected void LoadCodeList(FileInfo helpCodeListFile)
        {

            // Both properties must be set before DynamicObj is read, since their getters throw
            // NullReferenceException while unset.
            DynXmlType = typeof(AlertHelpCodes);
            XmlFileName = helpCodeListFile.FullName;
            AlertHelpCodes dynamicObj = (AlertHelpCodes)DynamicObj;

            AddHelpCodeListToMasterList(dynamicObj);

            
        }

        /// <summary>
        /// Only groups naming _modelName add entries. A null _modelName matches no group, so
        /// nothing is added.
        /// </summary>
        protected void AddHelpCodeListToMasterList(AlertHelpCodes helpCodes)
        {
            AlertHelpCodesModel[] models = helpCodes.Model;

            foreach (AlertHelpCodesModel model in models)
            {

                // Splitting "A, B ,C" gives "A", " B ", "C", which trimming turns into "A", "B",
                // "C". Without the trim, " B " would not match "B".
                List<string> modelNames = new List<string>(model.name.Split(','));
                modelNames = modelNames.ConvertAll<string>(delegate(String str)
                {
                    return str.Trim();
                });

                if (modelNames.Contains(_modelName))
                {
                    DebugOutput.WriteLine("ModelName: " + _modelName + " found.", (int)DebugOutput.HTEditDebugLevels.Level1);
                    AlertHelpCodesModelValue[] AHCModels = model.Value;

                    foreach (AlertHelpCodesModelValue value in AHCModels)
                    {
                        // Hashtable.Add throws ArgumentException on a duplicate key. This includes
                        // a name repeated in a second group that also lists this model.
                        this.Add(value.name, value.Value);
                    }
                }
                else
                {
                    DebugOutput.WriteLine("Modelname: " + _modelName + " not found in " + model.name, (int)DebugOutput.HTEditDebugLevels.Level1);
                }

            }

        }

        #endregion

        #region Properties

        /// <summary>
        /// The getter throws rather than return null, so any read before assignment fails.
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
        /// Each read opens a new stream through XmlStream and fully deserializes the file. The
        /// finally block closes the stream on both success and failure.
        /// </summary>
        protected Object DynamicObj
        {
            get
            {
                Stream stream = XmlStream;
                try
                {
                    XmlSerializer serializer = new XmlSerializer(this.DynXmlType);
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // DTDs are skipped and no resolver is set, so external entities or schemas
                    // referenced by the file are not fetched.
                    readerSettings.DtdProcessing = DtdProcessing.Ignore;
                    readerSettings.XmlResolver = null;
                    Object dynamicObj = serializer.Deserialize(XmlReader.Create(stream, readerSettings));
                    return dynamicObj;


                }
                catch (Exception e)

                {
                    DebugOutput.WriteLine("---> Device.DynamicObj:  Error: " + e.Message, (int)DebugOutput.HTEditDebugLevels.Level1);
                    throw e;
                }
                finally
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Throws FileNotFoundException if the file has disappeared since the existence check.
        /// FileShare.Read lets other readers open the file at the same time.
        /// </summary>
        protected System.IO.Stream XmlStream
        {
            get
            {
                return new System.IO.FileStream(this.XmlFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
        }


        #endregion

        #region Destructors

        /// <summary>
        /// Clears the load state but leaves the entries already in the table and _modelName
        /// unchanged.
        /// </summary>
        public void ShutDown()
        {
            _dynXmlType = null;
            _basePath = null;
            _xmlFileName = null;
        }



        #endregion
    }
}

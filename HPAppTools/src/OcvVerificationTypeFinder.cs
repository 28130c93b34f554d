using System;

using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

using Com.HP.App.HPTools.HPDebug;
using Com.HP.App.AppConstants;

using System.Collections.Generic;

namespace Com.HP.App.HPAppTools
{
    /// <summary>
    /// This object finds and returns the list of verification types for a model.  File is xml.
    /// It is built in extention of hashtable.
    /// </summary>
    public class OcvVerificationTypeFinder : System.Collections.Hashtable
    {
        /// <summary>
        /// Entries are keyed by value name. Each value also adds a second key, the name plus "SSN",
        /// which holds its reverseSSN.
        /// </summary>
        protected Type _dynXmlType;
        protected string _basePath;
        protected string _xmlFileName;
        protected string _modelName;

        protected readonly string ProductDirectoryName = @"\products";
        protected readonly string HelpCodeListFile     = @"\OcvVerificationTypesByModel.xml";

        /// <summary>
        /// This is the base constructor for the object.  
        /// </summary>
        /// <param name="basePath">This is the base path where the product folders are kept.</param>
        public OcvVerificationTypeFinder(string basePath, string BaseModelName, string ModelName)
        {
            if (BaseModelName == null)
            {
                // Construction goes on after these warnings. A null ModelName matches no model,
                // because the split names are never null, so the table stays empty.
                DebugOutput.WriteLine("OcvVerificationTypeFinder:  BaseModelName is null.  No Verification types will be returned.", 2);
            }
            if (ModelName == null)
            {
                DebugOutput.WriteLine("OcvVerificationTypeFinder:  ModelName is null.  No Verification types will be returned.", 2);
            }

            // For example, basePath "C:\App" and BaseModelName "M1" give "C:\App\products\M1". The
            // XML file is then read from that folder.
            basePath = basePath + ProductDirectoryName + @"\" + BaseModelName;

            _basePath = basePath;
            _modelName = ModelName;

            LoadVerificationTypes(basePath);            
        }

        /// <summary>
        /// Loads the verification types for the ModelName passed in initial.
        /// </summary>
        /// <param name="basePath">Path to the product folder where the verification type file can be found.</param>
        protected void LoadVerificationTypes(string basePath)
        {
            FileInfo helpCodeListFile = new FileInfo(basePath + HelpCodeListFile);
            // A missing file is only logged. The table then stays empty and no exception reaches
            // the caller.
            if (helpCodeListFile.Exists)
            {
                LoadVerificationTypes(helpCodeListFile);
            }
            else
            {
                DebugOutput.WriteLine("OcvVerificationTypeFinder.LoadVerificationTypes():  Cound not find file:" + helpCodeListFile, 2);
            }
        }

        /// <summary>
        /// Loads the verification type list.
        /// </summary>
        /// <param name="helpCodeListFile">FileInfo containing the XML verification type list</param>
        protected void LoadVerificationTypes(FileInfo helpCodeListFile)
        {
            // DynXmlType and XmlFileName must both be set before DynamicObj is read. Otherwise
            // their getters throw NullReferenceException.
            DynXmlType = typeof(OcvVerificationTypes);

            XmlFileName = helpCodeListFile.FullName;

            OcvVerificationTypes cTypes = (OcvVerificationTypes)DynamicObj;

            AddVerificationTypesToMasterList(cTypes);
        }

        protected void AddVerificationTypesToMasterList(OcvVerificationTypes verificationTypes)
        {
            OcvVerificationTypesModel [] models = verificationTypes.Model;

            // Model and Value must be non-null arrays. XmlSerializer leaves an array null when the
            // element is absent, and the foreach would then throw.
            foreach(OcvVerificationTypesModel m in models)
            {
                // The name attribute may list several models. For example, "A, B" is split and
                // trimmed to match "A" or "B" exactly, with case counted.
                List<string> modelNames = new List<string>(m.name.Split(new char[]{','}));
                modelNames = modelNames.ConvertAll<string>(delegate(string str){ return str.Trim(); });

                if (modelNames.Contains(_modelName))
                {
                    DebugOutput.WriteLine(@"ModelName: " + _modelName + " found.", 1);

                    OcvVerificationTypesModelValue [] mv = m.Value;

                    foreach (OcvVerificationTypesModelValue mvNode in mv)
                    {
                        // Hashtable.Add throws on a duplicate key. Two matching models that share
                        // a value name, or a repeated name, stop the load.
                        this.Add(mvNode.name, mvNode.Value);
                        this.Add(mvNode.name + "SSN", mvNode.reverseSSN);
					}
                }
                else
                {
                    DebugOutput.WriteLine(@"Modelname: " + _modelName + " not found in " + m.name, 1);
                }

                
            }
        }

        /// <summary>
        /// This is the name of the file where the verification type list is kept.
        /// </summary>
        protected string XmlFileName
        {
            get
            {
                if ( null == _xmlFileName )
                {
                    throw new NullReferenceException ( "XmlFileName cannot be null" ) ;
                }
                return _xmlFileName;
            }
            set
            {
                _xmlFileName = value;
            }
        }




        /// <summary>
        /// This is the .NET Type of the dynamic xml object used to hold the verification type list.   This is set up during construction of this object.
        /// </summary>
        protected Type DynXmlType
        {
            get
            {
                if( null == _dynXmlType )
                {
                    throw new NullReferenceException ( "---> Device.DynXmlType: Dynamic XML Type is null." ) ;
                }
                return _dynXmlType;
            }
            set
            {
                _dynXmlType = value;
            }
        }

        /// <summary>
        /// This is the verification type list that was deserialized from the Xml file.
        /// </summary>
        protected object DynamicObj
        {
            get
            {
                // Each read of this property opens the file and deserializes it again. The stream
                // is always closed in the finally block.
                Stream s = XmlStream;
                XmlSerializer xs;
                object obj;
                try
                {
                    xs = new XmlSerializer ( DynXmlType ) ;
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // DTDs are ignored, and no external resource is resolved while reading.
                    settings.DtdProcessing = DtdProcessing.Ignore;
                    settings.XmlResolver = null;
                    obj = xs.Deserialize ( XmlReader.Create ( s, settings ) ) ;
                }
                catch (Exception e)
                {
                    DebugOutput.WriteLine ( "---> Device.DynamicObj:  Error: " + e.Message, 1 ) ;
                    throw e;
                }
                finally
                {
                    s.Close() ;
                }

                return obj;
            }
        }

        /// <summary>
        /// This is the stream that will read the xml file that is kept on the file system.
        /// </summary>
        protected Stream XmlStream
        {
            get
            {
                // FileShare.Read lets other readers open the file at the same time. The caller
                // owns the returned stream and must close it.
                return new FileStream ( XmlFileName, FileMode.Open, FileAccess.Read, FileShare.Read) ;
            }
        }

        /// <summary>
        /// This is a method used to kill off some of the non-managed data in this object.
        /// </summary>
        public void ShutDown()
        {
            // We won't need this to go to the garbage collector.
            _dynXmlType = null;
            // After this, reading XmlFileName or DynXmlType throws. Entries already added to the
            // table remain.
            _basePath = null;
            _xmlFileName = null;
        }
    }
}

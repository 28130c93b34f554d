using System;
using System.IO;
using System.Globalization;
using System.Threading;
using System.Collections;
using System.Xml.Serialization;

using Microsoft.Win32;

using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.App.HPToolkit.HPDevice;


namespace Com.HP.App.HPAppTools
{
    public class DocumentationList
    {

		private string		    _documentFile;
        private Type            _dynXmlType;
        private Documentation   _docContent;
        private Com.HP.App.HPToolkit.HPDevice.Device          _theDevice;
        private String          _productPath;


        public DocumentationList()
        {
            // If the framework list file is missing, _docContent stays null and every lookup that
            // reads it depends on that null.
            _documentFile = GetFrameworkXmlFileName();
            if (_documentFile != null)
            {
                // DynXmlType must be set before DynamicObj is read, because its getter throws
                // while the type is unset.
                DynXmlType = typeof(Documentation);
                _docContent = (Documentation)DynamicObj;
            }
        }


        public DocumentationList (Com.HP.App.HPToolkit.HPDevice.Device device) 
		{
            _theDevice = device;
			// This also sets _productPath, which later file-name lookups use as their base
			// directory.
			_documentFile = GetXmlFileName (device);
            DynXmlType = typeof (Documentation);
            _docContent = (Documentation) DynamicObj;
		}


		public string GetFrameworkDocumentFileName ()
		{
			CultureInfo curCulture = Thread.CurrentThread.CurrentUICulture;

			DebugOutput.WriteLine ("DocumentationList.GetFrameworkDocumentFileName() - cultureName = " + curCulture.Name, 3);

            // Map the original culture to one of the existing languages.
            string cultureName = GetMappedCultureName(curCulture);

			string genGDFUN = null;

            // This is null when the framework constructor found no Framework_docList.xml, so the
            // method returns null rather than reading the list.
            if (_docContent == null)
            {
                return genGDFUN;
            }

            foreach (DocumentationFrameworkDocumentDocumentLanguagesName DocumentFrameworkDocumentDocumentLanguagesName in _docContent.FrameworkDocument.DocumentLanguages.Name)
            {

                // The culture name is the mapped one, so apart from zh-CHS and zh-CHT it is a
                // two-letter code such as "fr". An entry like "fr" matches by prefix. An entry
                // with a region, such as "pt-BR", can only match through the exact comparison
                // below.
                if(cultureName.StartsWith(DocumentFrameworkDocumentDocumentLanguagesName.language))
                {
				    string[] cName = DocumentFrameworkDocumentDocumentLanguagesName.language.Split ('-');
				    // A language with a region part must equal the culture exactly. A plain
				    // language code is enough as a prefix. For example, "zh-CHT" matches only
				    // "zh-CHT", while "de" matches "de".
				    if (cName.Length > 1)
				    {
                        if (DocumentFrameworkDocumentDocumentLanguagesName.language.Equals(cultureName))
					    {
						    string guiDocFil = _productPath + DocumentFrameworkDocumentDocumentLanguagesName.Value + "." + _docContent.FrameworkDocument.DocumentLanguages.format;
						    if (File.Exists (guiDocFil))
						    {
							    return guiDocFil;
						    }
					    }
				    }
				    else
				    {
					    string guiDocFil = _productPath + DocumentFrameworkDocumentDocumentLanguagesName.Value + "." + _docContent.FrameworkDocument.DocumentLanguages.format;
					    if (File.Exists (guiDocFil))
					    {
						    return guiDocFil;
					    }
				    }
			    }
			    // This is checked for every entry, not only the non-matching ones, so the English
			    // path is remembered even after an English entry failed the file check above. If
			    // several "en" entries exist, the last one wins, and it is returned without
			    // checking that the file exists.
			    if (DocumentFrameworkDocumentDocumentLanguagesName.language.ToLower().Equals ("en"))
			    {
                    genGDFUN = _productPath + DocumentFrameworkDocumentDocumentLanguagesName.Value + "." + _docContent.FrameworkDocument.DocumentLanguages.format;
			    }

            } // end foreach

			return genGDFUN;
		}


		public string GetDocumentFileName ()
		{
			CultureInfo curCulture = Thread.CurrentThread.CurrentUICulture;

			DebugOutput.WriteLine ("DocumentationList.GetDocumentFileName() - cultureName = " + curCulture.Name, 3);

            // Map the original culture to one of the existing languages.
            string cultureName = GetMappedCultureName(curCulture);

			string genGDFUN       = null;

            string documentPath = null;

            // Get document path
            string documentation_reg_key = (string) _theDevice["documentationRegKey"];
			if (documentation_reg_key == null)
			{
				DebugOutput.WriteLine ("  documentationRegKey not Defined in product.xml file", 3);
				// A key name that is not expected to exist in the registry. OpenSubKey then
				// returns null, and the document path falls back to the product path.
				documentation_reg_key = "documentationRegKey not Defined in product.xml file";
			}

			RegistryKey theRegKey;
			try 
			{
				theRegKey = Registry.LocalMachine.OpenSubKey (documentation_reg_key);
                if (theRegKey != null)
                {
                    // The value is used as it is, with no separator added, so Doc_Home is expected
                    // to end with one for the concatenation below to form a valid path.
                    documentPath = (string)theRegKey.GetValue("Doc_Home");
                    theRegKey.Close ();

                    DebugOutput.WriteLine("  documentationRegKey read from product XML file: '" + documentation_reg_key + "'.", 3);
                    DebugOutput.WriteLine("  Read from registry: docPath = '" + documentPath + "'.", 3);
                }
                else
                {
                    DebugOutput.WriteLine("  Registry OpenSubKey() returned null attempting to open '" + documentation_reg_key + "'.", 3);
                }
            }
			catch(Exception e)
			{
				DebugOutput.WriteLine ("DocumentationList.GetDocumentFileName() registry error: ", 3, e.Message);
			}

			if (documentPath == null) 
			{
				DebugOutput.WriteLine ("  Unable to determine document path from registry.  Using product path...", 3);
				// _productPath already ends with a directory separator, so file names can be
				// appended directly.
				documentPath = _productPath;
			}


            // Get user guide
            foreach (DocumentationUserGuideUGNamesName DocumentUserGuideUGNamesName in _docContent.UserGuide.UGNames.Name)
            {
                // The same matching rules apply as in the framework lookup: an exact match for
                // entries with a region, and a prefix match for plain language codes. A localized
                // file is returned only if it exists on disk. Otherwise the search goes on and the
                // English fallback is used.
                if (cultureName.StartsWith(DocumentUserGuideUGNamesName.language))
                {
                    string[] cName = DocumentUserGuideUGNamesName.language.Split('-');
                    string guiDocFil = null;

                    if (cName.Length > 1)
                    {
                        if (DocumentUserGuideUGNamesName.language.Equals(cultureName))
                        {
                            guiDocFil = documentPath + DocumentUserGuideUGNamesName.Value + "." + _docContent.UserGuide.UGNames.format;
                        }
                    }
                    else
                    {
                        guiDocFil = documentPath + DocumentUserGuideUGNamesName.Value + "." + _docContent.UserGuide.UGNames.format;
                    }

                    // This section of code is for finding country specific documents.
                    // If the country specific file is found, the method will return the file path early.
                    // If file isn't found, the logic falls through to the top-level document search.
                    if (guiDocFil != null)
                    {
                        if (File.Exists(guiDocFil))
                        {
                            return guiDocFil;
                        }
                    }
                }

                // The English fallback is built without an existence check and stays null when the
                // list has no "en" entry.
                if (DocumentUserGuideUGNamesName.language.ToLower().Equals("en"))
                {
                    genGDFUN = documentPath + DocumentUserGuideUGNamesName.Value + "." + _docContent.UserGuide.UGNames.format;
                }
            }


			DebugOutput.WriteLine ("DocumentationList.GetDocumentFileName() returning: " + genGDFUN, 3);

			return genGDFUN;
		}


        /// <summary>
        /// Searches the doc_list for the supplies guide file that matches the users locale and returns it.
        /// If unable to get the users locale we will return the en locale doc file.
        /// If we can't find an en locale document we return null.
        /// </summary>
        /// <returns></returns>
        public string GetSuppliesDocumentFileName()
        {
            CultureInfo curCulture = Thread.CurrentThread.CurrentUICulture;

            DebugOutput.WriteLine("DocumentationList.GetSuppliesDocumentFileName() - cultureName = " + curCulture.Name, 3);

            // Map the original culture to one of the existing languages.
            string cultureName = GetMappedCultureName(curCulture);

            string genGDFUN = null;

            string documentPath = null;

            // Get document path
            string documentation_reg_key = (string)_theDevice["SuppliesDocumentationRegKey"];
            if (documentation_reg_key == null)
            {
                DebugOutput.WriteLine("  SuppliesDocumentationRegKey not Defined in product.xml file", 3);
                documentation_reg_key = "SuppliesDocumentationRegKey not Defined in product.xml file";
            }

            RegistryKey theRegKey;
            try
            {
                theRegKey = Registry.LocalMachine.OpenSubKey(documentation_reg_key);
                if (theRegKey != null)
                {
                    documentPath = (string)theRegKey.GetValue("Supplies_Home");
                    theRegKey.Close();

                    DebugOutput.WriteLine("  SuppliesDocumentationRegKey read from product XML file: '" + documentation_reg_key + "'.", 3);
                    DebugOutput.WriteLine("  Read from registry: docPath = '" + documentPath + "'.", 3);
                }
                else
                {
                    DebugOutput.WriteLine("  Registry OpenSubKey() returned null attempting to open '" + documentation_reg_key + "'.", 3);
                }
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine("DocumentationList.GetSuppliesDocumentFileName() registry error: ", 3, e.Message);
            }

            if (documentPath == null)
            {
                DebugOutput.WriteLine("  Unable to determine document path from registry.  Using product path...", 3);
                documentPath = _productPath;
            }


            // Get supplies guide
            if ((this._docContent.SuppliesGuide != null) && (this._docContent.SuppliesGuide.SGNames != null) && (this._docContent.SuppliesGuide.SGNames.Name != null))
            {
                foreach (DocumentationSuppliesGuideSGNamesName DocumentSuppliesGuideSGNamesName in _docContent.SuppliesGuide.SGNames.Name)
                {
                    if (cultureName.StartsWith(DocumentSuppliesGuideSGNamesName.language))
                    {
                        string[] cName = DocumentSuppliesGuideSGNamesName.language.Split('-');
                        string guiDocFil = null;

                        if (cName.Length > 1)
                        {
                            if (DocumentSuppliesGuideSGNamesName.language.Equals(cultureName))
                            {
                                guiDocFil = documentPath + DocumentSuppliesGuideSGNamesName.Value + "." + _docContent.SuppliesGuide.SGNames.format;
                            }
                        }
                        else
                        {
                            guiDocFil = documentPath + DocumentSuppliesGuideSGNamesName.Value + "." + _docContent.SuppliesGuide.SGNames.format;
                        }

                        // This section of code is for finding country specific documents.
                        // If the country specific file is found, the method will return the file path early.
                        // If file isn't found, the logic falls through to the top-level document search.
                        if (guiDocFil != null)
                        {
                            if (File.Exists(guiDocFil))
                            {
                                return guiDocFil;
                            }
                        }
                    }

                    if (DocumentSuppliesGuideSGNamesName.language.ToLower().Equals("en"))
                    {
                        genGDFUN = documentPath + DocumentSuppliesGuideSGNamesName.Value + "." + _docContent.SuppliesGuide.SGNames.format;
                    }
                }
            }


            DebugOutput.WriteLine("DocumentationList.GetSuppliesDocumentFileName() returning: " + genGDFUN, 3);

            return genGDFUN;
        }


		// The PDF for user guide will be have same name as HTML file.
		// Assumption is that PDF dir will located in same dir
		// There is no way to find PDF more specifically from docList
		public string GetPDFDocumentFileName ()
		{
			CultureInfo curCulture = Thread.CurrentThread.CurrentUICulture;

			DebugOutput.WriteLine ("DocumentationList.GetPDFDocumentFileName() - cultureName = " + curCulture.Name, 3);

            // Map the original culture to one of the existing languages.
            string cultureName = GetMappedCultureName(curCulture);

			string genGDFUN       = null;

			string documentPath = null;

			// Get document path
			string documentation_reg_key = (string) _theDevice["documentationRegKey"];
			if (documentation_reg_key == null)
			{
				documentation_reg_key = "documentationRegKey not Defined in product.xml file";
			}

			RegistryKey theRegKey;
			try 
			{
				theRegKey = Registry.LocalMachine.OpenSubKey (documentation_reg_key);
				if (theRegKey != null)
				{
					// A null Doc_Home concatenated with the separator gives a one-character
					// string, not null. So when the key exists but has no value, the product-path
					// fallback below is not taken.
					documentPath = (String) theRegKey.GetValue ("Doc_Home") + Path.DirectorySeparatorChar;
					theRegKey.Close ();
				}
			}
			catch(Exception e)
			{
				DebugOutput.WriteLine ("HPAppTools.GetPDFDocumentFileName() registry error: ", 3, e.Message);
			}

			if (documentPath == null) 
			{
				documentPath = _productPath;
			}


			// LOOK TO XML...
            foreach (DocumentationUserGuideUGNamesName DocumentUserGuideUGNamesName in _docContent.UserGuide.UGNames.Name)
            {

                if(cultureName.StartsWith(DocumentUserGuideUGNamesName.language))
                {
                    string[] cName = DocumentUserGuideUGNamesName.language.Split('-');
                    string guiDocFil = null;

                    if (cName.Length > 1)
                    {
                        if (DocumentUserGuideUGNamesName.language.Equals(cultureName))
                        {
							// The PDF name is the user-guide entry name with ".pdf", whatever
							// format the list declares for the user guide.
							guiDocFil = documentPath + DocumentUserGuideUGNamesName.Value + ".pdf";
                        }
                    }
                    else
                    {
						guiDocFil = documentPath + DocumentUserGuideUGNamesName.Value + ".pdf";
                    }

                    // This section of code is for finding country specific documents.
                    // If the country specific file is found, the method will return the file path early.
                    // If file isn't found, the logic falls through to the top-level document search.
                    if( guiDocFil != null )
                    {
                        if( File.Exists( guiDocFil ) )
                        {
                            return guiDocFil;
                        }
                    }
                }

                if (DocumentUserGuideUGNamesName.language.ToLower().Equals("en"))
                {
					genGDFUN = documentPath + DocumentUserGuideUGNamesName.Value + ".pdf";
                }
            }

			return genGDFUN;
		}

        /// <summary>
        /// Maps the original culture to one of the existing languages.
        /// </summary>
        /// <param name="originalCulture">The input culture.</param>
        /// <returns>The mapped culture.</returns>
        private string GetMappedCultureName(CultureInfo originalCulture)
        {
            string mappedCultureName = string.Empty;

            // No need to map zh-CHT and zh-CHS, because they are already defined in the new multiple-location Chinese media.xml file.
            if (originalCulture.Name.Equals("zh-CHT") || originalCulture.Name.Equals("zh-CHS"))
            {
                mappedCultureName = originalCulture.Name;
            }
                // Following locales use zh-CHS languages.
            else if (originalCulture.Name.Equals("zh-CN") || originalCulture.Name.Equals("zh-SG"))
            {
                mappedCultureName = "zh-CHS";
            }
                // Following locales use zh-CHT languages.
            else if (originalCulture.Name.Equals("zh-TW") || originalCulture.Name.Equals("zh-HK") || originalCulture.Name.Equals("zh-MO"))
            {
                mappedCultureName = "zh-CHT";
            }
                // Map other locales to two-letter culture names.
            else
            {
                mappedCultureName = originalCulture.TwoLetterISOLanguageName;
            }

            return mappedCultureName;
        }

		public string GetMediaDocumentFileName()
		{
			CultureInfo curCulture = Thread.CurrentThread.CurrentUICulture;

            // Unlike the other lookups, the full culture name is used here without mapping. So
            // "fr-CA" matches a "fr" entry by prefix or a "fr-CA" entry exactly.
            string cultureName = curCulture.Name;

			DebugOutput.WriteLine("DocumentationList.GetMediaDocumentFileName() - cultureName = " + curCulture.Name, 3);

			string genGDFUN = null;

            // GET DOCUMENT PATH...
            string documentPath = null;

			string documentation_reg_key = (string) _theDevice["documentationRegKey"];
			if (documentation_reg_key == null)
			{
				documentation_reg_key = "documentationRegKey not Defined in product.xml file";
			}

			RegistryKey theRegKey;
			try 
			{
				theRegKey = Registry.LocalMachine.OpenSubKey(documentation_reg_key);
				if (theRegKey != null)
				{
					// The separator is appended here, unlike in GetDocumentFileName, so Doc_Home
					// is expected without a trailing separator for this lookup.
					documentPath = (String) theRegKey.GetValue("Doc_Home") + Path.DirectorySeparatorChar;
					theRegKey.Close();
				}
			}
			catch(Exception e)
			{
				DebugOutput.WriteLine("HPAppTools.GetMediaDocumentFileName() registry error: ", 3, e.Message);
			}

			if (documentPath == null) 
			{
				documentPath = _productPath;
			}


            foreach (DocumentationMediaGuideMGNamesName DocumentMediaGuideMGNamesName in _docContent.MediaGuide.MGNames.Name)
            {

                if(cultureName.StartsWith(DocumentMediaGuideMGNamesName.language))
                {
                    string[] cName = DocumentMediaGuideMGNamesName.language.Split('-');

                    if (cName.Length > 1)
                    {
                        if(DocumentMediaGuideMGNamesName.language.Equals( cultureName))
                        {
							string guiDocFil = documentPath + DocumentMediaGuideMGNamesName.Value + "." + _docContent.MediaGuide.MGNames.format;
							if (File.Exists(guiDocFil))
							{
								return guiDocFil;
							}
							DebugOutput.WriteLine("GetMediaDocumentFileName(): file " + guiDocFil + " not found.", 3);
                        }
                    }
                    else
                    {
						string guiDocFil = documentPath + DocumentMediaGuideMGNamesName.Value + "." + _docContent.MediaGuide.MGNames.format;
						if (File.Exists(guiDocFil))
						{
							return guiDocFil;
						}
						DebugOutput.WriteLine("GetMediaDocumentFileName(): file " + guiDocFil + " not found.", 3);
                    }
                }

                // Here the English fallback is kept only if the file exists, so the method returns
                // null when no listed file is present.
                if(DocumentMediaGuideMGNamesName.language.ToLower().Equals("en"))
                {
					string guiDocFil = documentPath + DocumentMediaGuideMGNamesName.Value + "." + _docContent.MediaGuide.MGNames.format;
					if (File.Exists(guiDocFil))
					{
						genGDFUN = guiDocFil;
					}
                }

            }

			return genGDFUN;
		}


        /// <summary>
		/// getTopicLink - returns a href reference for a topic name by searching the Topics
		/// structure of a product's Docment_list.xml file model object.
		/// </summary>
		/// <param name="name">topic name of interest</param>
		/// <returns>href or null if name not found</returns>
		public string GetTopicLink (string name) 
		{
			DebugOutput.WriteLine ("DocumentationList.GetTopicLink() name = " + name, 3);

            // User-guide topics are searched first, so when both guides share a topic name, the
            // user-guide key is returned.
            foreach (DocumentationUserGuideTopic topic in _docContent.UserGuide.Topics) 
            {
                // Names are compared exactly and case-sensitively.
                if ( topic.name.Equals(name) ) 
                {
					DebugOutput.WriteLine("DocumentationList.GetTopicLink() returning from User Guide topics: " + topic.key, 3);
					return topic.key;
                }
            }

            if (_docContent.SuppliesGuide != null)
            {
                foreach (DocumentationSuppliesGuideTopic topic in _docContent.SuppliesGuide.Topics)
                {
                    if (topic.name.Equals(name))
                    {
                        DebugOutput.WriteLine("DocumentationList.GetTopicLink() returning from Supplies Guide topics: " + topic.key, 3);
                        return topic.key;
                    }
                }
            }
			

			DebugOutput.WriteLine ("DocumentationList.GetTopicLink() returning: null", 3);
			return null;
		}


		public string GetReadmeFileName()
		{
			CultureInfo curCulture = Thread.CurrentThread.CurrentUICulture;

			// The full culture name is used without mapping. A matching entry is returned without
			// checking that the file exists.
			string cultureName = curCulture.Name;

			string genGDFUN       = null;

			// The same selection order applies as in the guide lookups. A regional entry needs an
			// exact match, a plain language code matches by prefix, and the last "en" entry is the
			// fallback.
			foreach (DocumentationReadmeReadmeNamesName DocumentReadmeReadmeNamesName in _docContent.Readme.ReadmeNames.Name) 
			{
				if (cultureName.StartsWith (DocumentReadmeReadmeNamesName.language)) 
				{
					string[] cName = DocumentReadmeReadmeNamesName.language.Split ('-');

					if (cName.Length > 1) 
					{
						if (DocumentReadmeReadmeNamesName.language.Equals (cultureName)) 
						{
							return _productPath + DocumentReadmeReadmeNamesName.Value + "." + _docContent.Readme.ReadmeNames.format;
						}
					}
					else 
					{
						return _productPath + DocumentReadmeReadmeNamesName.Value + "." + _docContent.Readme.ReadmeNames.format;
					}
				}

				if (DocumentReadmeReadmeNamesName.language.ToLower().Equals ("en"))
				{
					genGDFUN = _productPath + DocumentReadmeReadmeNamesName.Value + "." + _docContent.Readme.ReadmeNames.format;
				}
			}

			return genGDFUN;
		}


		private string GetFrameworkXmlFileName()
		{
			_productPath = ((string)Preferences.GetValue("FrameworkDocDirectory")) + Path.DirectorySeparatorChar;
			// _productPath already ends with a separator, so the path contains a doubled separator
			// before the file name.
			string documentFile = _productPath + "\\Framework_docList.xml";
			if (File.Exists (documentFile)) 
			{
				return documentFile;
			}
			return null;
		}

		/// <summary>
		/// Searches for "&lt;model&gt;_docList.xml" in the device's own documentation folder first,
		/// then for "&lt;product&gt;_docList.xml" in each inherited product in list order. The
		/// first file found wins.
		/// </summary>
		private string GetXmlFileName (Com.HP.App.HPToolkit.HPDevice.Device device) 
		{
			string productPath = (string) device["ProductPath"];
			string modelString = (string) device["model"];

			// look in base class first...
			_productPath = productPath + Path.DirectorySeparatorChar + "documentation" + Path.DirectorySeparatorChar;
			string documentFile = _productPath + modelString + "_docList.xml";
			if (File.Exists (documentFile)) 
			{
				return documentFile;
			}

			// look in inheritance tree...
			ArrayList inheritanceList = device.InheritanceList;
			// The inheritance list is walked in its stored order, so earlier entries take priority
			// over later ones.
			foreach (string product in inheritanceList) 
			{
				// _productPath is overwritten for each candidate, so when nothing is found it
				// keeps the path of the last inherited product tried.
				_productPath = (string) Preferences.GetValue("ProductsDirectory") + Path.DirectorySeparatorChar + 
					product + Path.DirectorySeparatorChar + "documentation" + Path.DirectorySeparatorChar;
				documentFile = _productPath + product + "_docList.xml";
				if (File.Exists (documentFile)) 
				{
					return documentFile;
				}
			}
			return null;
		}


		/// <summary>
		/// GetDocumentFileName - given a target file pattern that is typcally found in a 
		/// product's model specific directory, function will return the fully qualified
		/// path to that target inside of the visible products directory
		/// </summary>
		/// <param name="device">containing product information</param>
		/// <param name="docTarget">a file pattern that is typically found in model specific directory</param>
		/// <returns>path to doc target in products directory or null if not found</returns>
		public static string GetDocumentFileName(Com.HP.App.HPToolkit.HPDevice.Device device, string docTarget)
		{
			string productPath = (string) device["ProductPath"];

			// look in base class first...
			string documentPath = productPath + docTarget;
			if (File.Exists(documentPath)) 
			{
				return documentPath;
			}

			// use inheritance tree and check each product directory...
			ArrayList inheritanceList = device.InheritanceList;
			foreach (string product in inheritanceList) 
			{
				// A separator is inserted only between ProductsDirectory and the product name. The
				// leading separator of docTarget separates the rest.
				documentPath = (string) Preferences.GetValue("ProductsDirectory") + Path.DirectorySeparatorChar + product + docTarget;
				if (File.Exists(documentPath)) 
				{
					return documentPath;
				}
			}
			return null;
		}


        /// <summary>
        ///   Gets the Dynamic XML Type constructed during run-time.
        /// </summary>
        /// <value>
        ///   <b>DynXMLType</b> is set by the constructors.
        /// </value>
        protected Type DynXmlType
        {
            get
            {
                if (_dynXmlType == null)
                {
                    // Constructors assign this before deserializing, so reaching this throw means
                    // DynamicObj was read before a type was set.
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
        ///   Gets a dynamically created serializable object created at run time.
        /// </summary>
        protected object DynamicObj
        {
            get
            {
                Stream xmlStrm = XmlStream;
                try
                {
                    XmlSerializer s = new XmlSerializer(DynXmlType);
                    object obj = s.Deserialize(xmlStrm);
                    return obj;
                }
                catch (Exception e)
                {
                    ErrorLog.WriteEvent(AppConstants.IAssembly_Errors.HPAppTools_ErrorVer,
                                        IHPAppTools_ErrorConstants.Doc_List_Object_Serialization_Error,
                                        "DynamicObj error: {0}", new object[] { e.Message });

                    // The failure is logged before it is rethrown, so a constructor fails when the
                    // list file cannot be deserialized.
                    throw e;
                }
                finally
                {
                    // The stream is closed whether deserialization succeeds or throws.
                    xmlStrm.Close();
                }
            }
        }


        /// <summary>
        ///   Gets a <b>Stream</b> based on the device configuration master file (.xml).
        ///   <p>Stream is opened for Read only.</P>
        /// </summary>
        protected Stream XmlStream
        {
            get
            {
                // The file is opened for reading with FileShare.Read, so other readers are
                // allowed. This throws if the framework constructor found no list file and
                // _documentFile is null.
                return new FileStream(_documentFile, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
        }

		/// <summary>
		/// Reports whether fileName exists under the device's ProductPath or under any inherited
		/// product directory. The separator is inserted here, so fileName is relative and has no
		/// leading separator.
		/// </summary>
		public bool DocInstalled (string fileName) 
		{
			string productPath = (string) _theDevice["ProductPath"];

			// look in base class first...
			string documentPath = productPath + Path.DirectorySeparatorChar + fileName;
			if (File.Exists(documentPath)) 
			{
				return true;
			}

			// use inheritance tree and check each product directory...
			ArrayList inheritanceList = _theDevice.InheritanceList;
			foreach (string product in inheritanceList) 
			{
				documentPath = (String) Preferences.GetValue("ProductsDirectory") + 
					Path.DirectorySeparatorChar + product + Path.DirectorySeparatorChar + fileName;
				if (File.Exists(documentPath)) 
				{
					return true;
				}
			}
			return false;
		}

    }
}

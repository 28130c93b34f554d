using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;
using System.Text;
using System.Runtime.Serialization.Formatters;
using System.Collections.Generic;
using System.Globalization;
using System.Diagnostics;
using Com.HP.App.AppConstants;
using IHWEPConstants = Com.HP.App.AppConstants.IHWEPConstants_Fields;

using Com.HP.App.HPToolkit;
using Com.HP.HPXML;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;
using HPDebug = Com.HP.App.HPTools.HPDebug;

namespace Com.HP.App.HPAppTools
{
	/// <summary>
	/// Summary description for ViewProcessor.
	/// </summary>
	public abstract class ViewProcessor : IDeviceObject
	{
		/// <summary>
		/// Builds a device's settings view from its per-model layout file. Derived classes supply
		/// the view name and the display hooks.
		/// </summary>
		private	ClientDevice				_device;
		private string						_configDocument;
		private Type						_configType;
		private string						_currentViewName;
		private string						_modelName;
		private UIConfiguration				_uiConfig;
		private Hashtable					_configurationValues;
		private PageType[]					_pageList;
		private UIConfigurationViewDisplayDisplayContext	_displayContext;
		private UIConfigurationViewDisplayDisplayContext[]	_displayContexts;

		
		private	UIConfigurationViewDisplayDisplayContextCategory				_selectedCategory;
		private	UIConfigurationViewDisplayDisplayContextCategoryPosition		_selectedPosition;
		private	UIConfigurationViewDisplayDisplayContextCategoryPositionMenu	_selectedMenu;


		private TreeNode					_tree;
		private StringFactory				_sf;
		private Hashtable					_startupModules;

		/// <summary>
		/// Creates the view processor for the given device and view.
		/// </summary>
		/// 
		protected ViewProcessor( ClientDevice theDevice, string viewName )
		{
			_currentViewName = viewName;
			_device = theDevice;
			_sf = new StringFactory( IHWEPConstants.GlobalStringsPropertiesFile, CultureInfo.CurrentUICulture.Name );
			_sf.StringFactoryDevice = theDevice;
		}

		/// <summary>
		/// This method gets called from ViewHome for the following conditions:
		///		1. A model instance will be loaded in memory.
		///		2. A model instance is preserved in memory and is selected in the device tree.
		/// This method is used to initialize the ViewProcessor object and should provide a way to determine if the 
		///   object has already been initialized. If it has been initialized, the UI will not get regenerated and 
		///   the method will simply return false.
		/// </summary>
		/// <param name="modelName"></param>
		/// <returns></returns>
		public bool InitializeView( string modelName )
		{
			// A null model name never matches, so it always reinitializes. A repeat of the same
			// name returns false and keeps the existing tree and values.
			if ( modelName != null && modelName.Equals( _modelName ) )
			{
				// already have initialized for this model instance
				return false;
			}

			_modelName = modelName;

			// GetUIConfigObject must run first here. It sets the file path and the deserialization
			// type that DynamicObj and SerializeUIConfigObject depend on.
			_uiConfig		= GetUIConfigObject( _device );
			UIConfigurationViewDisplay display = GetViewDisplay( _uiConfig, _currentViewName, modelName );
			if ( display != null )
			{
				_displayContexts = display.DisplayContextList;
				// The page list has to be loaded before the tree is built. PopulateTree resolves
				// each page through GetPage, which reads PageList, so in the other order every
				// page Tag would be null.
				ProcessPageList( _uiConfig );
				PopulateTree( "StandardDisplay" );
				ProcessConfigList( _uiConfig );
			}
			else
			{
				ErrorLog.WriteEvent( AppConstants.IAssembly_Errors.HPAppTools_ErrorVer, IHPAppTools_ErrorConstants.Could_Not_Get_ViewDisplay_Error, "InitializeView error for modelName: " + modelName );
			}

			// True is returned even when no view display was found. In that case only the error
			// log records it.
			return true;

		}

		/// <summary>
		/// If the displayContextName string parameter is null, it will process all displayContexts for the view. The pageName should be used 
		///		to get the Page information from the UIConfiguration manifest for another view. Group Panes are setup to allow this type of behavior
		///		to allow sub-views to be created by specifying the context and name of a type in the UIConfiguration manifest. An example of this
		///		is node: PanelsAndSensors and context List in the UIConfiguration_HPMFP448MFP.xml manifest for the HPMFP448MFP project.
		/// </summary>
		/// <param name="displayContextName"></param>
		/// <param name="pageName"></param>
		public void ProcessView( string displayContextName, string pageName, string modelName )
		{
			// Relies on _uiConfig, so InitializeView must have run first. If no display matches,
			// the display contexts from the previous call stay in use.
			UIConfigurationViewDisplay display = GetViewDisplay( _uiConfig, ViewName, modelName );
			if ( display != null )
			{
				_displayContexts = display.DisplayContextList;
			}

			_displayContext = GetDisplayContext( displayContextName );
			// This is null only for an unknown context. It is an empty table when no context list
			// is loaded or the page is not found, and that case reaches the final branch.
			Hashtable pageInfo = GetPageInformation( pageName, displayContextName );
			if ( pageInfo != null )
			{
				if ( pageInfo.Contains("Category") && pageInfo.Contains("Position") && pageInfo.Contains("Menu") )
				{
					// These unboxing casts need the stored ids to be boxed sbyte values exactly. A
					// boxed int or short would throw InvalidCastException.
					sbyte currentCategory	= (sbyte)pageInfo["Category"];
					sbyte currentPosition	= (sbyte)pageInfo["Position"];
					sbyte currentMenu		= (sbyte)pageInfo["Menu"];

					ProcessContexts( displayContextName, currentCategory, currentPosition, currentMenu );
				}
				else if ( pageInfo.Contains("Category") && pageInfo.Contains("Position") && !pageInfo.Contains("Menu") )
				{
					sbyte currentCategory	= (sbyte)pageInfo["Category"];
					sbyte currentPosition	= (sbyte)pageInfo["Position"];

					ProcessContexts( displayContextName, currentCategory, currentPosition );
				}
				else if ( pageInfo.Contains("Category") && !pageInfo.Contains("Position") && !pageInfo.Contains("Menu") )
				{
					sbyte currentCategory	= (sbyte)pageInfo["Category"];

					ProcessContexts( displayContextName, currentCategory );
				}
				else 
				{
					if ( _displayContext.name.Equals( displayContextName ) )
					{
						// if this is a SimpleDisplaySameWindow displayContext
						if ( displayContextName.Equals( "SimpleDisplaySameWindow" ) )
						{
							SimpleDisplaySameWindow( pageName );
						}
						else if ( displayContextName.Equals( "SimpleDisplayNewWindow" ) )
						{
							SimpleDisplayNewWindow( pageName );
						}
					}
				}
			}
		}

		/// <summary>
		/// This method processes the entire view.
		/// </summary>
		/// <param name="displayContextName"></param>
		/// <param name="modelName"></param>
        public virtual void ProcessView(string displayContextName, string modelName )
		{
			UIConfigurationViewDisplay display = GetViewDisplay( _uiConfig, ViewName, modelName );
			if ( display != null )
			{
				_displayContexts = display.DisplayContextList;
			}

			// An unknown context name leaves _displayContext null, and ProcessContexts then throws
			// NullReferenceException.
			_displayContext = GetDisplayContext( displayContextName );
			this.ProcessContexts( displayContextName );
		}

		/// <summary>
		/// Gets the Stringfactory that pertains to this instance of the ViewProcessor.
		/// </summary>
		public StringFactory StringFactory
		{
			get
			{
				return _sf;
			}
		}

		/// <summary>
		/// Gets the Device that contains this instance of the ViewProcessors
		/// </summary>
		protected ClientDevice Device
		{
			get
			{
				return _device;
			}
		}

		/// <summary>
		/// Sets the StartupModules object in this instance of the ViewProcessor
		/// </summary>
		public Hashtable StartupModules
		{
			get
			{
				return _startupModules;
			}
			set
			{
				_startupModules = value;
			}
		}

		/// <summary>
		/// Retrieve the UIConfiguration manifest by deserializing it with an XmlSerializer.
		/// </summary>
		/// <remarks>
		/// This method depends on a precondition (file containing the XML is located in the configuration directory).
		///	</remarks>
		public UIConfiguration GetUIConfigObject( ClientDevice device )
		{
			// step 1:
			_configDocument      = GetConfigurationFile( device );
			// step 2:
			DynConfigType        = typeof( UIConfiguration );
			// step 3:
			return (UIConfiguration)DynamicObj;
		}

		/// <summary>
		/// Serializes the UIConfiguration manifest. It's usually called when the UIConfiguration needs to be updated.
		/// </summary>
		/// <param name="uiConfig"></param>
		public void SerializeUIConfigObject( UIConfiguration uiConfig )
		{
			// File.Create replaces any existing file at that path. Both the path and DynConfigType
			// are set only by GetUIConfigObject, which therefore has to run first.
			using ( FileStream fileStream = File.Create( _configDocument ) )
			{
				StreamWriter writer = new StreamWriter(fileStream);
				XmlSerializer xmlSerializer = new XmlSerializer(DynConfigType);
				xmlSerializer.Serialize( writer, uiConfig );
			}
		}

		/// <summary>
		/// Returns the full path to the UIConfiguration manifest.
		/// </summary>
		/// <param name="device"></param>
		/// <returns></returns>
		protected string GetConfigurationFile( ClientDevice device )
		{
			ArrayList list = device.InheritanceList;
			if ( list != null && list.Count != 0 )
			{
                // iterate over this list in the order they are received from the inheritance list. Locate the first file
                //	we come accross and return the full path to that file.
				string configFile;
                string returnValue;
                IEnumerator enumerator = list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    String currEntry = (String)enumerator.Current;

                    // Each inheritance entry X maps to ProductsDirectory/X/X_ui_config.xml. The
                    // first existing file wins, so list order decides which layout applies.
                    configFile = (string)Preferences.GetValue("ProductsDirectory") + Path.DirectorySeparatorChar + currEntry + Path.DirectorySeparatorChar + currEntry + "_ui_config.xml";
                    if (File.Exists(configFile))
                    {
                        HPDebug.DebugOutput.WriteLine("ViewProcessor.GetConfigurationFile() Successfully found file: " + configFile.ToString(), 3);
                        returnValue = configFile;
                        return returnValue;
                    }
                    else
                    {
                        HPDebug.DebugOutput.WriteLine("ViewProcessor.GetConfigurationFile() could not find file: " + configFile.ToString(), 3);
                    }
                }
			}
			else
			{
				// modelPath is the full path to the product xml file by default.
				return (String)device["ProductPath"] + Path.DirectorySeparatorChar + device["model"] + "_ui_config.xml";
			}
			// Reached only when every inheritance entry was tried and none had a file, so callers
			// get a null path.
			return null;
		}

		/// <summary>
		/// Deserialize the xml using the IViewProcessor.DynConfigType field property.
		///  
		/// 1. Attempt to deserialize the xml file stream specified by the read-only property, XmlStream.
		///		If DynConfigType is set to type UIConfiguration, this should result in generating a UIConfiguration object.
		///	
		/// 2. Assigns the reference variable to the serialized object.
		///
		/// 3. Reset the stream position to the beginning of the file.
		/// </summary>
		/// <returns>Returns a dynamic object.</returns>
		/// <exception cref="System.InvalidOperationException">Throws an InvalidOperationException
		///		when DynamicConfigType is not set to a deserializable class type.</exception>
		protected object DynamicObj
		{
			get
			{
				// The stream is opened outside the try, so a missing file throws from here without
				// being logged. Once it is opened, the finally closes it on success and failure
				// alike and the file is not left locked.
				Stream stream = XmlStream;
				try
				{
					// Call the Deserialize method to obtain the generated object. Cast (make boxed)
					// the operation as necessary prior to setting the reference variable.
				
					XmlSerializer xmlSerializer = new XmlSerializer(DynConfigType);
					object obj = xmlSerializer.Deserialize(stream);
					return obj;
				}
                catch (Exception e)
                {
                    // Deserialization failures, such as XML that does not match DynConfigType, are
                    // logged and then rethrown to the caller.
                    ErrorLog.WriteEvent( AppConstants.IAssembly_Errors.HPAppTools_ErrorVer, IHPAppTools_ErrorConstants.View_Processor_Object_Serialization_Error, "DynamicObj error: {0}", e.Message );
                    throw e;
                }
				finally
				{
					// Make sure to close the stream when finished to release a lock on the XML file.
					stream.Close();
				}
			}
		}

		/// <summary>
		/// Create the stream to the XML file. The file stream is created and access
		/// is opened only allowing read access.
		/// </summary>
		protected Stream XmlStream
		{
			get
			{
				// FileShare.Read lets other readers open the file at the same time but refuses
				// writers while this stream is open.
				return new FileStream(_configDocument, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
		}

		/// <summary>
		/// Gets or sets the UIConfiguration Type.
		/// </summary>
		protected Type DynConfigType
		{
			get
			{
				if ( _configType == null )
				{
					// Thrown until the type is assigned, so DynConfigType must be set before
					// DynamicObj or SerializeUIConfigObject is used.
					throw new NullReferenceException("---> ViewProcessor.DynConfigType: Dynamic Config Type is null.");
				}
				else
				{
					return _configType;
				}
			}
			set
			{
				_configType = value;
			}
		}

		/// <summary>
		/// Gets the current name of the view
		/// </summary>
		public string ViewName
		{
			get
			{
				return _currentViewName;
			}
		}

		public Hashtable ValueList
		{
			get
			{
				return _configurationValues;
			}
		}

		public TreeNode NavigationItems 
		{
			get
			{
				return _tree;
			}
		}

		/// <summary>
		/// Access the PageList array containing PageType objects
		/// </summary>
		public PageType[] PageList
		{
			get
			{
				return _pageList;
			}
		}//PageList

		/// <summary>
		/// Access the DisplayContext containing UIConfigurationViewDisplayDisplayContext objects
		/// </summary>
		protected UIConfigurationViewDisplayDisplayContext DisplayContext
		{
			get
			{
				return _displayContext;
			}
		}//DisplayContext

		/// <summary>
		/// Access the set current category
		/// </summary>
		protected UIConfigurationViewDisplayDisplayContextCategory SelectedCategory
		{
			get
			{
				return _selectedCategory;
			}
			set
			{
				_selectedCategory = value;
			}
		}//SelectedCategory

		/// <summary>
		/// Access the set current position
		/// </summary>
		protected UIConfigurationViewDisplayDisplayContextCategoryPosition SelectedPosition
		{
			get
			{
				return _selectedPosition;
			}
			set
			{
				_selectedPosition = value;
			}
		}//SelectedPosition

		/// <summary>
		/// Access the set current menu
		/// </summary>
		protected UIConfigurationViewDisplayDisplayContextCategoryPositionMenu SelectedMenu
		{
			get
			{
				return _selectedMenu;
			}
			set
			{
				_selectedMenu = value;
			}
		}//SelectedMenu

		protected void ProcessConfigList( UIConfiguration uiConfig )
		{
			_configurationValues = new Hashtable();
			foreach ( UIConfigurationValue ucv in uiConfig.ConfigurationList )
			{
				// A value that does not parse as its declared type throws here and aborts the
				// loop, leaving the table partly filled.
				object parsedVal = (object) ParseType( ucv.dataType, ucv.Value );
				// Values are keyed by name, so a duplicate name keeps the value of the last entry
				// in the list.
				_configurationValues[ucv.name] = parsedVal;
			}
		}

		/// <summary>
		/// Casts the string data value to XSD data type as specified in the DTD file being used.
		///		For example, "string" = "backgroundColor" in the UIConfiguration manifest node
		///		"<Value>Blue</Value>". This would be a string data type. The if statements would
		///		determine that the string data type is to remain a string. Any unknown data type
		///		is also returned as the unchanged string. The appropriately
		///		typed value is included in the returned HashTable.
		/// </summary>
		/// <param name="dataType">The dataType specified in the UIConfiguration manifest</param>
		/// <param name="val">The value specified in the UIConfiguration manifest. 
		///		e.g. <Value>Blue</Value></param>
		/// <returns>Returns an object of type string, double, int, short, or byte based on
		///		the dataType specified</returns>
		protected object ParseType( string dataType, string val )
		{
			object retype;
			// Type names are compared case-sensitively, so "Boolean" or "Integer" falls through
			// and stays a string. A null dataType throws NullReferenceException.
			if ( dataType.Equals( "boolean" ) )
			{
				retype = Boolean.Parse( val );
			}
			else if ( dataType.Equals( "double" ) )
			{
				// Double.Parse uses the invariant number format, so the decimal separator is a
				// period whatever the user's locale.
				retype = Double.Parse( val, CultureInfo.InvariantCulture );
			}
			else if ( dataType.Equals( "integer" ) )
			{
				retype = Int32.Parse( val );
			}
			else if ( dataType.Equals( "short" ) )
			{
				retype = Int16.Parse( val );
			}
			else if ( dataType.Equals( "byte" ) )
			{
				// Byte accepts 0 to 255 and short accepts -32768 to 32767. Values outside the
				// range throw OverflowException, and text that is not a number throws
				// FormatException.
				retype = Byte.Parse( val );
			}
			else if ( dataType.Equals( "string" ) )
			{
				retype = val;
			}
			else
			{
				retype = val;
			}

			return retype;
		}

		protected void ProcessPageList( UIConfiguration uiConfig )
		{ 
			_pageList = uiConfig.PageList;
		}//ProcessPageList

		protected UIConfigurationViewDisplay GetViewDisplay( UIConfiguration uiConfig, string viewName, string modelName )
		{
			UIConfigurationViewList[] viewLists = uiConfig.ViewList;
			foreach ( UIConfigurationViewList viewList in viewLists )
			{
				// Each entry is trimmed, so "ModelA, ModelB" gives "ModelA" and "ModelB". The
				// match against modelName is exact and case-sensitive.
				string supportedModels = viewList.modelName;
				// if the supportedModels has a name, otherwise it's not necessary to check
				//   as this display view list applies to all models.
				if ( supportedModels != null )
				{
					// make it possible to put comma separated list of model names.
					List<string> modelList = new List<string>( supportedModels.Split( new char[] { ',' } ) );
					modelList = modelList.ConvertAll<string>( delegate( string str ) { return str.Trim(); } );
					
					// does the modelList contain the modelName?
					if ( modelList.Contains( modelName ) )
					{
						// we've found the view display
						UIConfigurationViewDisplay[] viewDisplayList = viewList.ViewDisplay;
						foreach ( UIConfigurationViewDisplay display in viewDisplayList )
						{
							if ( display.name.Equals( viewName ) )
							{
								return display;
							}//if
						}//foreach
					}
				}
				else
				{
					// select the first ViewList per design and search for the viewName
					UIConfigurationViewDisplay[] viewDisplayList = viewLists[0].ViewDisplay;
					foreach ( UIConfigurationViewDisplay display in viewDisplayList )
					{
						if ( display.name.Equals( viewName ) )
						{
							return display;
						}//if
					}//foreach
				}
			}
			return null;
		}//GetViewDisplay

		public void ProcessContexts( string currentContext )
		{
			_displayContext = GetDisplayContext( currentContext );
			this.SetDisplayContextDefaults( _displayContext.name );
		}

		protected void ProcessContexts( string currentContext, sbyte currentCategory )
		{
			_displayContext = GetDisplayContext( currentContext );
			this.SetDisplayContextDefaults( _displayContext.name );
		}

		protected void ProcessContexts( string currentContext, sbyte currentCategory, sbyte currentPosition )
		{
			_displayContext = GetDisplayContext( currentContext );
			this.SetDisplayContextDefaults( _displayContext.name );
		}

		protected void ProcessContexts( string currentContext, sbyte currentCategory, sbyte currentPosition, sbyte currentMenu )
		{
			_displayContext = GetDisplayContext( currentContext );
			this.SetDisplayContextDefaults( _displayContext.name );
		}

		protected abstract void SetDisplayContextDefaults( string displayContextName );

		protected abstract void SimpleDisplaySameWindow( string pageName );

		protected abstract void SimpleDisplayNewWindow( string pageName );

		protected UIConfigurationViewDisplayDisplayContext GetDisplayContext( string displayContextName )
		{
			// Requires the display contexts to be loaded, because the foreach throws when the
			// array is null. An unknown name returns null.
			foreach ( UIConfigurationViewDisplayDisplayContext displayContext in _displayContexts )
			{
				if ( displayContext.name.Equals( displayContextName ) )
				{
					return displayContext;
				}
			}
			return null;
		}//GetDisplayContext

		protected string GetPageName( sbyte category, sbyte position, sbyte menu )
		{
			// The sbyte arguments are array indexes into Items, not the id attributes matched
			// elsewhere. A negative or too large value throws IndexOutOfRangeException.
			UIConfigurationViewDisplayDisplayContextCategory categoryItem = (UIConfigurationViewDisplayDisplayContextCategory)_displayContext.Items[ category ];
			// If a category's first item is a page, that page is returned and position and menu
			// are ignored. Likewise, a position whose first item is a page ignores menu.
			PageType pageType = categoryItem.Items[0] as PageType;
			if ( pageType == null )
			{
				UIConfigurationViewDisplayDisplayContextCategoryPosition positionItem = (UIConfigurationViewDisplayDisplayContextCategoryPosition)categoryItem.Items[ position ];
				pageType = positionItem.Items[0] as PageType;
				if ( pageType == null )
				{
					UIConfigurationViewDisplayDisplayContextCategoryPositionMenu menuItem = (UIConfigurationViewDisplayDisplayContextCategoryPositionMenu)positionItem.Items[ menu ];
					pageType = menuItem.Page;
				}
			}
			return pageType.name;
		}//GetPageName		

		protected PageType GetPage( sbyte category, sbyte position, sbyte menu )
		{
			// Same lookup as GetPageName, but it returns the page itself.
			UIConfigurationViewDisplayDisplayContextCategory categoryItem = (UIConfigurationViewDisplayDisplayContextCategory)_displayContext.Items[ category ];
			PageType pageType = categoryItem.Items[0] as PageType;
			if ( pageType == null )
			{
				UIConfigurationViewDisplayDisplayContextCategoryPosition positionItem = (UIConfigurationViewDisplayDisplayContextCategoryPosition)categoryItem.Items[ position ];
				pageType = positionItem.Items[0] as PageType;
				if ( pageType == null )
				{
					UIConfigurationViewDisplayDisplayContextCategoryPositionMenu menuItem = (UIConfigurationViewDisplayDisplayContextCategoryPositionMenu)positionItem.Items[ menu ];
					pageType = menuItem.Page;
				}
			}
			return pageType;
		}//GetPage	

		/// <summary>
		/// What will getting a PageObject do for you:
		/// 1. It will reflect the assembly specified in the Assembly tag and load the specified assembly. Also, a Type
		///		object is created which will be returned as an object values in the ProcessXYZ methods below.
		///	2. It will determine how many parameters the constructor will need. You may, provide parameters to the
		///		contstructor of this page object if necessary. Specify "false" to needDevice and "false" to needStartupModules
		///		if passing parameters is not required.
		/// </summary>
		/// <returns></returns>
		public object GetPageObject( string pageName )
		{
			PageType page = GetPage( pageName );
			if ( page != null )
			{
				// XmlSerializer sets the Specified flags only when the attribute is present, so an
				// absent needDevice or needStartupModules counts as false.
				bool useDeviceObjectParam      = (page.Content.needDeviceSpecified) && (page.Content.needDevice);
				bool useStartupModules         = (page.Content.needStartupModulesSpecified) && (page.Content.needStartupModules);
                // Only reached for a page found in PageList. An unknown name returns null below
                // without loading anything.
                return GetUIObject( page.Content.assembly, useStartupModules, page.Content.Value, useDeviceObjectParam );
			}
			return null;
		}

		/// <summary>
		/// This method checks the password of the instance of passed page. If the device does not specify a password,
		/// it simply returns true.
		/// </summary>
		/// <param name="page">The PageType as specified in the UIConfigurationViewDisplayContext defined in a ViewHome implementation.</param>
		/// <returns>If no device password is specified it will return true. Otherwise it will use the GetUIObject method
		/// to create the password page form and show it once. It returns true when the dialog is closed with OK and the
		/// password is valid, or when the stored password already matches; it returns false otherwise, which denies the
		/// control panel the opportunity to continue any further operations.</returns>
		public bool CheckPassword( PageType page )
		{
			try
			{
				// Any failure here denies access, such as an assembly that will not load or an
				// object that is not a BasePasswordForm. The using disposes the form on every
				// path.
				using ( BasePasswordForm pwordPage = (BasePasswordForm) GetUIObject( page.PasswordPage.assembly, false, page.PasswordPage.Value, true ) )
				{
					//	Determine if password is specified for the device.
					if ( pwordPage != null && pwordPage.DevicePassword != null && !(pwordPage.DevicePassword.Equals( string.Empty )) )
					{
						//	Determine whether the password entered is not the same as the current password
						//		if the passwords are the same, access is granted.
						if ( !(pwordPage.DevicePassword.Equals( pwordPage.SWPassword )) )
						{
							//	Show the dialog and determine whether the user closed the dialog using the OK button
							//		otherwise the user decided to cancel.
							if ( pwordPage.ShowDialog() == DialogResult.OK && pwordPage.PasswordValid )
							{
								//return true allowing the navigation element to continue
								return true;
							}
						}
						else return true;
					}
					//	When a password is not specified for the device, a password dialog will not
					//		be displayed
					else
					{
						//return true allowing the navigation element to continue
						return true;
					}
				}
			}
			catch ( Exception e )
			{
				// The error goes only to the debug output, and the method then returns false.
				HPDebug.DebugOutput.WriteLine( "ViewProcessor.CheckPassword exception: {0}", 1, e.Message );
			}

			//return false to prevent further processing
			return false;
		}


        private Object GetUIObject(string assemblyName, bool useStartupModules, string objName, bool useDeviceObjectParam )
		{
            // 1 - load the assembly since the ClientAssembly resolver couldn't find it by default
            //     and then create an instance of the custom object after getting the Type.
            Assembly assemblyObj            = Assembly.Load( assemblyName );
            HPDebug.DebugOutput.WriteLine( "Assembly.Load: " + assemblyName, 3 );
                 
            Type instanceType = assemblyObj.GetType( objName );
            // A missing type is only logged. Activator.CreateInstance then throws for the null
            // type inside the try, where it is logged again.
            if ( instanceType == null )
            {
                ErrorLog.WriteEvent( AppConstants.IAssembly_Errors.HPAppTools_ErrorVer, IHPAppTools_ErrorConstants.View_Processor_Class_Type_Error, "GetUIObject error: Could not obtain class type" );
            }

            Object retObj = null;
            
            try
            {    
                // The flags pick the constructor arguments in this order: (device,
                // startupModules), (startupModules), (device), or none. The page class needs a
                // matching public constructor, otherwise MissingMethodException is thrown.
                if (useStartupModules && useDeviceObjectParam != false)
                {
                    object[] paramArgList = new object[] { _device, _startupModules };
                    retObj = Activator.CreateInstance(instanceType, paramArgList);
                }
                else if (useStartupModules)
                {
                    object[] paramArgList = new object[] { _startupModules };
                    retObj = Activator.CreateInstance(instanceType, paramArgList);
                }
                else if (useDeviceObjectParam)
                {
                    object[] paramArgList = new object[] { _device };
                    retObj = Activator.CreateInstance(instanceType, paramArgList);
                }
                else
                {
                    retObj = Activator.CreateInstance(instanceType);
                }
            }
            catch (Exception e)
            {
                HPDebug.DebugOutput.WriteLine("Exception thrown in ViewProcessor.GetUIObject(): assemblyName = " + assemblyName + ", useStartupModules = " + useStartupModules.ToString() +
                ", objName = " + objName + ", useDeviceObjectParam = " + useDeviceObjectParam.ToString(), 3);

                StringBuilder allInnerExceptions = new StringBuilder();

                allInnerExceptions.Append(e.Message);
                // Messages are joined with CRLF, outermost first. When the loop ends, e is the
                // innermost exception, so its stack trace is written and it is the one rethrown.
                while (e.InnerException != null)
                {
                    allInnerExceptions.Append("\r\n").Append(e.InnerException.Message);
                    e = e.InnerException;
                    if (e == null)
                        break;
                }

                ErrorLog.WriteEvent(AppConstants.IAssembly_Errors.HPAppTools_ErrorVer, IHPAppTools_ErrorConstants.View_Processor_No_Instance_Error, "GetUIObject error: " + allInnerExceptions);

                StackTrace stackTrace = new StackTrace(e, true);
                HPDebug.DebugOutput.WriteLine("StackTrace: " + stackTrace.ToString(),1);
                throw e;
            }
            return retObj;
		}

		/// <summary>
		/// Finds the important information about this page so that it can be tracked and processed accordingly.
		/// </summary>
		/// <param name="pageName">The name of the page, e.g. Page_AllSettings</param>
		/// <param name="displayContextName">SimpleDisplaySameWindow, SimpleDisplayNewWindow, StandardDisplay, QuickPairViewDisplay</param>
		/// <returns>Returns a Hashtable with entries of different sort of information. The table can contain the "Category",
		///		optionally the "Position", and the "Page" found for the pageName.
		///		The "Category" is important for displayContextNames: SimpleDisplaySameWindow, SimpleDisplayNewWindow, and QuickPairViewDisplay.
		///		The "Category" and "Position" are important for displayContextName: StandardDisplay.</returns>
		public Hashtable GetPageInformation( string pageName, string displayContextName )
		{
			// An empty table means no page matched. Null is returned only when the display context
			// is unknown.
			Hashtable table = new Hashtable();
			if ( _displayContexts != null )
			{
				UIConfigurationViewDisplayDisplayContext displayContext = GetDisplayContext( displayContextName );
				if ( displayContext == null )
				{
					return null;
				}
				object[] displayContextList		= displayContext.Items;
				foreach ( object catItem in displayContextList )
				{
					UIConfigurationViewDisplayDisplayContextCategory category = catItem as UIConfigurationViewDisplayDisplayContextCategory;
					if ( category == null )
					{
						continue;
					}
					else
					{
						object[] catItems = category.Items;
						foreach ( object poitem in catItems )
						{
							UIConfigurationViewDisplayDisplayContextCategoryPosition position = poitem as UIConfigurationViewDisplayDisplayContextCategoryPosition;
							if ( position != null )
							{
								object[] posItems = position.Items;
								foreach ( object menuItem in posItems )
								{
									UIConfigurationViewDisplayDisplayContextCategoryPositionMenu menu = menuItem as UIConfigurationViewDisplayDisplayContextCategoryPositionMenu;
									if ( menu == null )
									{
										PageType page = (PageType)menuItem;
										if ( page.name.Equals( pageName ) )
										{
											// Only pages directly under a category or a position
											// are found, and menus are skipped. The break ends
											// only the current inner loop, so the same name found
											// later in the walk overwrites these entries.
											table["Category"] = category.id;
											table["Position"] = position.id;
											table["Page"] = page;
											break;						// exit inner loop
										}
									}
									else
									{
										continue;						// menus are skipped, other items may remain
									}
								}
							}
							else
							{
								PageType page = (PageType)poitem;
								if ( page.name.Equals( pageName ) )
								{
									table["Category"] = category.id;
									table["Page"] = page;
									break;							// exit inner loop
								}
							}
						}
					}
				}
			}
			return table;
		}//GetPageInformation		

		private void PopulateTree( string displayContextName )
		{
			string devicePort		= Device.PortName;
			string deviceFriendlyName	= Device.FriendlyName;
			
			XmlObjectManager xmlPCLManager = (XmlObjectManager) Device["XmlObjectManager"];
			// The root icon reflects the connection state read once here, when the tree is built.
			if ( xmlPCLManager.IsDeviceConnected )
				_tree		= new TreeNode( deviceFriendlyName, 2, 2 );////connected
			else
				_tree		= new TreeNode( deviceFriendlyName, 17, 17 );////not connected

			// The root Tag holds the port name. Other Tags hold PageType objects or stay null.
			_tree.Tag 	= devicePort; 
 
			// Check displayContexts to make sure it's not null.
			if ( _displayContexts != null )
			{
				UIConfigurationViewDisplayDisplayContext displayContext = GetDisplayContext( displayContextName );
				if ( displayContext == null )
				{
					return;
				}

				object[] displayContextList		= displayContext.Items;
				foreach ( object catItem in displayContextList )
				{
					UIConfigurationViewDisplayDisplayContextCategory category = catItem as UIConfigurationViewDisplayDisplayContextCategory;
					if ( category == null )
					{
						continue;
					}
					else
					{
						TreeNode catTreeNode = new TreeNode(_sf.GetString( category.title ) );
						_tree.Nodes.Add( catTreeNode );
						object[] catTreeNodeItems		= category.Items;
						bool shouldNavigate			= true;				// sets the navigate attributes of each category
						foreach ( object poitem in catTreeNodeItems )
						{
							UIConfigurationViewDisplayDisplayContextCategoryPosition position = poitem as UIConfigurationViewDisplayDisplayContextCategoryPosition;
							if ( position != null )
							{
								TreeNode posTreeNode = new TreeNode(_sf.GetString(position.title ));
								if ( !catTreeNode.Nodes.Contains( posTreeNode ) )
									 catTreeNode.Nodes.Add( posTreeNode );

								object[] posTreeNodeItems		= position.Items;
								foreach ( object menuItem in posTreeNodeItems )
								{
									UIConfigurationViewDisplayDisplayContextCategoryPositionMenu menu = menuItem as UIConfigurationViewDisplayDisplayContextCategoryPositionMenu;
									if ( menu != null )
									{
										TreeNode menuTreeNode = new TreeNode(_sf.GetString( menu.title ) );
										if ( !posTreeNode.Nodes.Contains( menuTreeNode ) )
											 posTreeNode.Nodes.Add( menuTreeNode );
									}
									else
									{
										PageType page = (PageType)menuItem;
										posTreeNode.ImageIndex			= 5;
										posTreeNode.SelectedImageIndex	= 5;
										// With several pages under one position, the last one ends
										// up in the Tag.
										posTreeNode.Tag					= GetPage( page.name ); 
									}
								}
								// A category navigates to its first position's page, unless a page
								// placed directly under the category sets its Tag afterwards.
								if ( shouldNavigate )
								{
									catTreeNode.Tag					= posTreeNode.Tag;
									shouldNavigate					= false;
								} 
							}
							else
							{
								PageType page = (PageType)poitem;
								catTreeNode.ImageIndex				= 5;
								catTreeNode.SelectedImageIndex		= 5;
								catTreeNode.Tag						= GetPage( page.name ); 
							}
						}
					}
				}
			}
		}//PopulateTree	 

		private ArrayList ProcessCategories( sbyte currentCategory, UIConfigurationViewDisplayDisplayContext displayContext )
		{
			object[] displayContextList = displayContext.Items;
			ArrayList retList = new ArrayList( displayContextList.Length );
			foreach ( object item in displayContextList )
			{
				UIConfigurationViewDisplayDisplayContextCategory category = item as UIConfigurationViewDisplayDisplayContextCategory;
				if ( category != null )
				{
					// Matching is by id, not by index. When no id matches, the previous selection
					// is kept, and all categories are still returned.
					if ( currentCategory == category.id )
					{
						// this is the current category
						_selectedCategory = (UIConfigurationViewDisplayDisplayContextCategory) category;
					}
					retList.Add( (UIConfigurationViewDisplayDisplayContextCategory) category );
				}
			}
			return retList;
		}//ProcessCategories
		
		private ArrayList ProcessPositions( sbyte currentPosition, UIConfigurationViewDisplayDisplayContextCategory categoryItem )
		{
			object[] displayContextList = categoryItem.Items;
			ArrayList retList = new ArrayList( displayContextList.Length );
			foreach ( object item in displayContextList )
			{
				UIConfigurationViewDisplayDisplayContextCategoryPosition position = item as UIConfigurationViewDisplayDisplayContextCategoryPosition;
				if ( position != null )
				{
					// Matched by id. Without a match the previous position stays selected.
					if ( currentPosition == position.id )
					{
						// this is the current position
						_selectedPosition = (UIConfigurationViewDisplayDisplayContextCategoryPosition) position;
					}
					retList.Add( (UIConfigurationViewDisplayDisplayContextCategoryPosition) position );
				}
			}
			return retList;
		}//ProcessPositions
		
		private ArrayList ProcessMenus( sbyte currentMenu, UIConfigurationViewDisplayDisplayContextCategoryPosition positionItem )
		{
			object[] displayContextList = positionItem.Items;
			ArrayList retList = new ArrayList( displayContextList.Length );
			foreach ( object item in displayContextList )
			{
				UIConfigurationViewDisplayDisplayContextCategoryPositionMenu menu = item as UIConfigurationViewDisplayDisplayContextCategoryPositionMenu;
				if ( menu != null )
				{
					// Matched by id. Without a match the previous menu stays selected.
					if ( currentMenu == menu.id )
					{
						// this is the current menu
						_selectedMenu = (UIConfigurationViewDisplayDisplayContextCategoryPositionMenu) menu;
					}
					retList.Add( (UIConfigurationViewDisplayDisplayContextCategoryPositionMenu) menu );
				}
			}
			return retList;
		}//ProcessMenus

		private ArrayList ProcessCategories( UIConfigurationViewDisplayDisplayContext displayContext )
		{
			object[] displayContextList = displayContext.Items;
			ArrayList retList = new ArrayList( displayContextList.Length );
			foreach ( object item in displayContextList )
			{
				UIConfigurationViewDisplayDisplayContextCategory category = item as UIConfigurationViewDisplayDisplayContextCategory;
				if ( category != null )
				{
					retList.Add( (UIConfigurationViewDisplayDisplayContextCategory) category );
				}
			}
			return retList;
		}//ProcessCategories
		
		protected ArrayList ProcessPositions( UIConfigurationViewDisplayDisplayContextCategory categoryItem )
		{
			object[] displayContextList = categoryItem.Items;
			ArrayList retList = new ArrayList( displayContextList.Length );
			foreach ( object item in displayContextList )
			{
				UIConfigurationViewDisplayDisplayContextCategoryPosition position = item as UIConfigurationViewDisplayDisplayContextCategoryPosition;
				if ( position != null )
				{
					retList.Add( (UIConfigurationViewDisplayDisplayContextCategoryPosition) position );
				}
			}
			return retList;
		}//ProcessPositions
		
		private ArrayList ProcessMenus( UIConfigurationViewDisplayDisplayContextCategoryPosition positionItem )
		{
			object[] displayContextList = positionItem.Items;
			ArrayList retList = new ArrayList( displayContextList.Length );
			foreach ( object item in displayContextList )
			{
				UIConfigurationViewDisplayDisplayContextCategoryPositionMenu menu = item as UIConfigurationViewDisplayDisplayContextCategoryPositionMenu;
				if ( menu != null )
				{
					retList.Add( (UIConfigurationViewDisplayDisplayContextCategoryPositionMenu) menu );
				}
			}
			return retList;
		}//ProcessMenus

		public PageType GetPage( string pageName )
		{
			if ( PageList != null )
			{
				foreach ( PageType page in PageList )
				{
					// The first page with that name wins, compared case-sensitively. Null comes
					// back when PageList is not loaded or nothing matches.
					if ( page.name.Equals( pageName ) )
					{
						return page;
					}
				}
			}
			return null;
		}//GetPage

		public void CleanUp()
		{
			_configDocument							= null;
			_configType								= null;
			_currentViewName						= null;
			_modelName								= null;
			_uiConfig								= null;
			if ( _configurationValues != null )
			{
				_configurationValues.Clear();
				_configurationValues				= null;
			}
			if ( _pageList != null )
			{
				// Array.Clear empties the arrays in place, so any caller still holding PageList or
				// the display context array now sees nulls.
				Array.Clear( _pageList, 0, _pageList.Length );
				_pageList							= null;
			}
			_displayContext							= null;
			if ( _displayContexts != null )
			{
				Array.Clear( _displayContexts, 0, _displayContexts.Length );
				_displayContexts					= null;
			}
			_selectedCategory						= null;
			_selectedPosition						= null;
			_selectedMenu							= null;
			_tree									= null;
			_sf										= null;
			// With the device and string factory gone, InitializeView on this instance can no
			// longer succeed.
			_device									= null;
			_startupModules						= null;
		}
	}
}

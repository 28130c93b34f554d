using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;

using System.Windows.Forms;

using System.Resources;
using System.Globalization;
using System.Reflection;
using System.IO;
using System.Text;

using System.Diagnostics;
using Com.HP.HPXML.Mapper;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.App.HPToolkit;
using Com.HP.App.AppConstants;

namespace Com.HP.App.Alerts
{
	/// classname: ToolBoxSysTray
	/// <summary>
	///     Summary description for ToolBoxSysTray.
	///     This class is responsible for creating the System Tray icon and creating 
	/// their respective events in the App.
	/// </summary>
	public class ToolBoxSysTray
	{
		private NotifyIcon  _sysTrayIcon;
		private IContainer  _sysTrayIconComponents;
		private ContextMenu _sysTrayIconMenu;
        /// <summary>
        /// This contains the list of menu items in the context menu
        /// </summary>
		private Menu.MenuItemCollection _mainMenuCollection;
		private bool                _disposed;
		private Icon                _icon; 
		private MenuItem            _openMainFormMenuItem;
		private MenuItem            _allDevicesOffMenuItem;
		private MenuItem            _allDevicesOnMenuItem;
		private MenuItem            _appExit;
		/// <summary>
		/// This hashtable contains all of the printers listed in the menu for which
		/// alerts can be turned on.
		/// </summary>
        private Hashtable           _listOfPrinterMenuItemsOn;
		/// <summary>
		/// This hashtable contains all of the printers listed in the menu for which
		/// alerts can be turned off.
		/// </summary>
		private Hashtable           _listOfPrinterMenuItemsOff;

		private MenuItem	        _headerTurnOffAlerts;
		private MenuItem	        _headerTurnOnAlerts;
		private MenuItem	        _headerAllDevices;
		private StateManager		_parent;
        /// <summary>
        /// The Alert token currently active in the systray, that is whose message is active in the 
        /// the tray icon icon text field. whenever an alert goes off the token is checked if theres
        /// another device with a higher seveity alert. if so, the higher severity alert is displayed 
        /// and the lower severity one takes its place in the pending queue.
        /// </summary>
		private AlertToken          _currentToken;
        /// <summary>
        /// List of pending error alerttokens in the systray
        /// </summary>
		private ArrayList			_errorAlertTokens;
        /// <summary>
        /// List of pending warning alerttokens in the systray
        /// </summary>
		private ArrayList			_warningAlertTokens;

		/// <param name="Initializer">an instance of the statemanager that contains the store of device states.</param>
		public ToolBoxSysTray(StateManager Initializer)
		{
			DebugOutput.WriteLine("ToolBoxSysTray() Constructor >>", DebugLevel._EXTRAINFO);
			// Strings are looked up for the current UI culture when the instance is created. A
			// culture change afterwards only affects strings that are fetched again, such as the
			// idle tooltip in ClearAlertState.
			StringFactory stringfactory = new StringFactory( IHWEPConstants_Fields.GlobalStringsPropertiesFile, CultureInfo.CurrentUICulture.Name );

			_sysTrayIconComponents          = new Container();
			_sysTrayIcon                    = new NotifyIcon();
			_listOfPrinterMenuItemsOn       = new Hashtable();
			_listOfPrinterMenuItemsOff      = new Hashtable();
			_sysTrayIconMenu                = new ContextMenu();
			// This collection is bound to _sysTrayIconMenu, so adding to or clearing it changes
			// the menu that the tray icon shows.
			_mainMenuCollection             = _sysTrayIconMenu.MenuItems;
			_appExit                        = new MenuItem();
			_openMainFormMenuItem           = new MenuItem();
			_allDevicesOffMenuItem          = new MenuItem();
			_allDevicesOnMenuItem           = new MenuItem();
			_headerAllDevices               = new MenuItem();
			_headerTurnOffAlerts            = new MenuItem();
			_headerTurnOnAlerts             = new MenuItem();

            _parent                         = Initializer;

			//
			// Initialize systray contextmenu.
			//
			_sysTrayIcon.ContextMenu        = _sysTrayIconMenu;
   
   
			//
			// Initialize systray icon.
			//
			_icon                           = ChangeIcon( "Alerts.resources.icons.sclient_normal_16.ico" );

			//
			// Set up the systray icon
			//
			_sysTrayIcon.Icon               = _icon;
 			_sysTrayIcon.Text               = stringfactory.GetString("res_HP_ToolboxFX");
			// The icon appears as soon as the constructor runs, before any printer has been added
			// to the menu.
			_sysTrayIcon.Visible            = true;

			_sysTrayIcon.DoubleClick       += new EventHandler( SysTrayDoubleClick );

			// Items added to the container are disposed along with it in Dispose.
			_sysTrayIconComponents.Add( _sysTrayIcon );
			_sysTrayIconComponents.Add( _sysTrayIconMenu );

			_headerAllDevices.Text          = stringfactory.GetString("res_All_Devices_Colon");
			// Headers are disabled so they show as labels that cannot be clicked. The Index values
			// set the starting order until UpdateContextMenu rebuilds the menu.
			_headerAllDevices.Index         = 2;
			_headerAllDevices.Enabled       = false;

			_headerTurnOffAlerts.Text       = stringfactory.GetString("res_Turn_Off_Alerts_Colon");
			_headerTurnOffAlerts.Index      = 0;
			_headerTurnOffAlerts.Enabled    = false;

			_headerTurnOnAlerts.Text        = stringfactory.GetString("res_Turn_On_Alerts_Colon");
			_headerTurnOnAlerts.Index       = 1;
			_headerTurnOnAlerts.Enabled     = false;

			_mainMenuCollection.Add( _headerTurnOffAlerts );
			_mainMenuCollection.Add( _headerTurnOnAlerts );
			_mainMenuCollection.Add( _headerAllDevices );

			_appExit.Index      = 6;
			_appExit.Text       = stringfactory.GetString("res_app_exit");
			_appExit.Click     += new EventHandler( ExitApplication_Click );
			_sysTrayIconComponents.Add( _appExit );
 

			_openMainFormMenuItem.Index     = 5;
			_openMainFormMenuItem.Text      = stringfactory.GetString("res_Open_HP_ToolboxFX");
			_openMainFormMenuItem.Click    += new EventHandler(OpenToolBoxMenuClicked);
			_sysTrayIconComponents.Add( _openMainFormMenuItem );


			_allDevicesOffMenuItem.Index    = 3;
			// The leading spaces indent the item under its header. The printer click handlers
			// strip this indent with Trim before matching names.
			_allDevicesOffMenuItem.Text     = "   " + stringfactory.GetString("res_Turn_Off_Alerts");
			_allDevicesOffMenuItem.Click   += new System.EventHandler(TurnOffAllPrintersMenuItem_Click);
			_sysTrayIconComponents.Add( _allDevicesOffMenuItem );


			_allDevicesOnMenuItem.Index     = 4;
			_allDevicesOnMenuItem.Text      = "   " + stringfactory.GetString("res_Turn_On_Alerts");
			_allDevicesOnMenuItem.Click    += new EventHandler( TurnOnAllPrintersMenuItem_Click );
			_sysTrayIconComponents.Add( _allDevicesOnMenuItem );

			_mainMenuCollection.Add( _allDevicesOffMenuItem );
			_mainMenuCollection.Add( _allDevicesOnMenuItem );
			_mainMenuCollection.Add( _openMainFormMenuItem );
			_mainMenuCollection.Add( _appExit );


			// Null means no alert is active, which is what both SetAlertState and ClearAlertState
			// test for.
			_currentToken = null;

			DebugOutput.WriteLine("ToolBoxSysTray() Constructor <<", DebugLevel._EXTRAINFO);
		}
		
		/// <summary>
		/// Adds printers to the context menu of Alerts which when you click it will turn alerts off for that printer.
		/// </summary>
		/// <param name="DevRef">DevPort Name of the device</param>
		/// <param name="stateDevice">Reference to the stateDevice with all settings for it.</param>
		public void AddPrinterToTurnOffAlerts( string DevRef, StateDevice stateDevice )
		{
			DebugOutput.WriteLine("ToolBoxSysTray() AddPrinterToTurnOffAlerts >>", DebugLevel._EXTRAINFO);

			// A device is kept in at most one of the two lists. Hashtable.Add throws on a
			// duplicate key, so each Add only runs once the key is known to be absent from its
			// target list.
			if ( _listOfPrinterMenuItemsOn.Contains( DevRef ) )
			{
				_listOfPrinterMenuItemsOn.Remove( DevRef );

				_listOfPrinterMenuItemsOff.Add( DevRef, stateDevice );
				UpdateContextMenu();
			}
			else if ( _listOfPrinterMenuItemsOff.Contains( DevRef ) )
			{
				DebugOutput.WriteLine("ToolBoxSysTray() AddPrinterToTurnOffAlerts :: Device is already in the Menu List for devices to turn off.", DebugLevel._EXTRAINFO);
			}
			else
			{
				_listOfPrinterMenuItemsOff.Add( DevRef, stateDevice );
				UpdateContextMenu();
			}

			DebugOutput.WriteLine("ToolBoxSysTray() AddPrinterToTurnOffAlerts <<", DebugLevel._EXTRAINFO);
		}

		/// <summary>
		/// Adds printers to the context menu of Alerts which when you click it will turn alerts on for that printer.
		/// </summary>
		/// <param name="DevRef">DevPort Name of the device</param>
		/// <param name="stateDevice">Reference to the stateDevice with all settings for it.</param>
		public void AddPrinterToTurnOnAlerts( string DevRef, StateDevice stateDevice )
		{
			DebugOutput.WriteLine("ToolBoxSysTray() AddPrinterToTurnOnAlerts >>", DebugLevel._EXTRAINFO);

			// Same one-list rule as AddPrinterToTurnOffAlerts, with the lists swapped. A repeat
			// call for a device already listed leaves the menu untouched.
			if ( _listOfPrinterMenuItemsOn.Contains( DevRef ) )
			{
				DebugOutput.WriteLine("ToolBoxSysTray() AddPrinterToTurnOnAlerts :: Device is already in the Menu List for devices to turn on.", DebugLevel._EXTRAINFO);
			}
			else if ( _listOfPrinterMenuItemsOff.Contains( DevRef ) )
			{
				_listOfPrinterMenuItemsOff.Remove( DevRef );

				_listOfPrinterMenuItemsOn.Add( DevRef, stateDevice );
				UpdateContextMenu();
			}
			else
			{
				_listOfPrinterMenuItemsOn.Add( DevRef, stateDevice );
				UpdateContextMenu();
			}

			DebugOutput.WriteLine("ToolBoxSysTray() AddPrinterToTurnOnAlerts <<", DebugLevel._EXTRAINFO);
		}

		/// <summary>
		/// Updates the Context Menu for the tray icon to reflect the recent changes to the 
		/// printers monitored for alerts.
		/// </summary>
		private void UpdateContextMenu()
		{
			DebugOutput.WriteLine("ToolBoxSysTray() UpdateContextMenu >>", DebugLevel._EXTRAINFO);

			// Rebuilds the whole menu on every change. Headers and "all devices" items stay in the
			// collection even when hidden, so the order is always the same. With two printers in
			// the off list and one in the on list, the indexes are: off header 0, printers 1 and
			// 2, on header 3, printer 4, all-devices header 5, all-off 6, all-on 7, open 8, exit
			// 9.
			_mainMenuCollection.Clear();
			int i = 0;
			
			_headerTurnOffAlerts.Index = 0;
			_mainMenuCollection.Add( 0, _headerTurnOffAlerts );

			i = 1;
			if ( _listOfPrinterMenuItemsOff.Count == 0 )
			{
				_headerTurnOffAlerts.Visible = false;
			}
			else
			{
				_headerTurnOffAlerts.Visible = true;
				
				// Loop on receivers and add
				foreach ( StateDevice item in _listOfPrinterMenuItemsOff.Values )
				{
					MenuItem printerItem = new MenuItem();
					printerItem.Text        = "   " + item.ClientDevice.FriendlyName;
					printerItem.Index       = i;
					printerItem.Click      += new System.EventHandler(this.OffPrinterMenuItem_Click);

					_mainMenuCollection.Add( i, printerItem );
					i = i + 1;
				}
			}
		  
			_headerTurnOnAlerts.Index = i;
			_mainMenuCollection.Add( i, _headerTurnOnAlerts );

			i = i + 1;
			if ( _listOfPrinterMenuItemsOn.Count == 0 )
			{
				_headerTurnOnAlerts.Visible = false;
			}
			else
			{
				_headerTurnOnAlerts.Visible = true;

				// Loop on timer states and add
				foreach ( StateDevice item in _listOfPrinterMenuItemsOn.Values )
				{
					MenuItem printerItem = new MenuItem();
					printerItem.Text        = "   " + item.ClientDevice.FriendlyName;
					printerItem.Index       = i;
					printerItem.Click      += new System.EventHandler(this.OnPrinterMenuItem_Click);
					
					_mainMenuCollection.Add( i, printerItem );
					i = i + 1;
				}
			}

			_headerAllDevices.Index = i;
			_mainMenuCollection.Add( i, _headerAllDevices );

			i = i + 1;
			// An empty off list means no printer currently has alerts on, so the icon turns gray.
			// Otherwise it returns to the normal icon. Either way this replaces whatever alert
			// icon SetAlertState had set.
			if ( _listOfPrinterMenuItemsOff.Count == 0 )
			{
				_allDevicesOffMenuItem.Index   = i;
				_allDevicesOffMenuItem.Visible = false;
				_icon                          = ChangeIcon("Alerts.resources.icons.sclient_gray_16.ico");
				_sysTrayIcon.Icon              = _icon;
			}
			else
			{
				_allDevicesOffMenuItem.Index   = i;
				_allDevicesOffMenuItem.Visible = true;
				_icon                          = ChangeIcon("Alerts.resources.icons.sclient_normal_16.ico");
				_sysTrayIcon.Icon              = _icon;
			}
			_mainMenuCollection.Add( i, _allDevicesOffMenuItem );

			i = i + 1;
			if ( _listOfPrinterMenuItemsOn.Count == 0 )
			{
				_allDevicesOnMenuItem.Index   = i;
				_allDevicesOnMenuItem.Visible = false;
			}
			else
			{
				_allDevicesOnMenuItem.Index   = i;
				_allDevicesOnMenuItem.Visible = true;
			}
			_mainMenuCollection.Add( i, _allDevicesOnMenuItem );

			i = i + 1;
			_mainMenuCollection.Add( i, _openMainFormMenuItem );
		
			i = i + 1;
			_mainMenuCollection.Add( i, _appExit );

			DebugOutput.WriteLine("ToolBoxSysTray() UpdateContextMenu <<", DebugLevel._EXTRAINFO);
		}

		/// <summary>
		/// Changes the Icon of the System Tray Control.
		/// </summary>
		/// <param name="IconName">Name of the icon to be set to the tray.</param>
		/// <returns>A reference to the icon that was loaded</returns>
		private Icon ChangeIcon( string IconName )
		{
			DebugOutput.WriteLine("ToolBoxSysTray() ChangeIcon >>", DebugLevel._EXTRAINFO);

			Icon _retValue = null;

			//
			// Get the states icon from resource
			//
			Stream stream   = this.GetType().Assembly.GetManifestResourceStream( IconName );
     
			Byte[] pimg     = new Byte[stream.Length];
			stream.Read( pimg, 0, Convert.ToInt32( stream.Length ) );
     
			IconConverter ic = new IconConverter();
			ic.CanConvertFrom( pimg.GetType() );
     
			_retValue = (Icon)ic.ConvertFrom( pimg );
     
			DebugOutput.WriteLine("ToolBoxSysTray() ChangeIcon <<", DebugLevel._EXTRAINFO);

			return _retValue;
		}
		
		/// <summary>
		/// Public interface for setting an alert if from a remote app e.g.an Open Internal Plugin, 
		/// this call checks for differences in the stored state and its own state and if so, 
		/// updates it
		/// You call this function with saved state for a device and it will replicate
		/// new messages in the tray.
		/// </summary>
		/// <param name="token">the token  containing the state in which you want to set the alerts tray to</param>
		public void SetAlertState( AlertToken token )
		{
			DebugOutput.WriteLine("ToolBoxSysTray() SetAlertState >>", DebugLevel._EXTRAINFO);
			// Both severity fields are read here. Which one applies depends on isLedmToken.
			string TheNewstate = token.Severity;
			UiElementMapper.UiAlertSeverity ledmNewState = token.LedmSeverity;

			bool warning = false;
			bool error   = false;
			bool showMessage = false;

		
			// LEDM tokens are classified by LedmSeverity, others by the Severity string. FATAL
			// counts as a warning here, not an error. A severity matching none of these sets
			// neither flag, and the call then changes nothing.
			if ( token.isLedmToken )
			{
				if ( ledmNewState == UiElementMapper.UiAlertSeverity.ERROR )
				{
					//an error 
					error = true;
				}
				else if (( ledmNewState == UiElementMapper.UiAlertSeverity.FATAL ) || 
					     ( ledmNewState == UiElementMapper.UiAlertSeverity.WARNING ))
				{
					warning = true;
				}
			}
			else if (( TheNewstate == "Error" ) || ( TheNewstate == "PrinterError" ) || ( TheNewstate == "SupplyError" ))
			{
				//an error - still needs attention
				error = true;
			}
			else if (( TheNewstate == "Warning" ) || ( TheNewstate == "PrinterWarning" ) || ( TheNewstate == "SupplyWarning" ))
			{
				//an warning - may need attention
				warning = true;
			}

			if (( warning ) && ( _currentToken == null ))
			{
				//its easy to add - no alert is active currently
				_icon = ChangeIcon("Alerts.resources.icons.sclient_warning_16.ico");
				_sysTrayIcon.Icon = _icon;
                _currentToken = token;
				showMessage = true;
			}
			else if (warning)
			{
				//no change to icon - error already takes preference,
				//so add this device to the list of 'pending' alert  devices to 
				//be displayed

				if ( _warningAlertTokens == null )
				{
					_warningAlertTokens = new ArrayList();
					_warningAlertTokens.Insert(0, token);
				}
				else
				{
					_warningAlertTokens.Insert( 0, token );
				}
			}

			if (( error ) && ( _currentToken == null ))
			{
				//its easy to add - no alert is active currently
				_icon = ChangeIcon("Alerts.resources.icons.sclient_error_16.ico");
				_sysTrayIcon.Icon = _icon;
                _currentToken = token;
                showMessage = true;
			}
			else if ( error )
			{
				//change the icon if its not already so
				_icon = ChangeIcon("Alerts.resources.icons.sclient_error_16.ico");
				_sysTrayIcon.Icon = _icon;

                //current token could be a warning so save that off into the 
                //pending list
                string CurrentMessage = _currentToken.Severity;
                
                if ( (CurrentMessage == "Warning") ||
                     (CurrentMessage =="PrinterWarning") ||
                     (CurrentMessage =="SupplyWarning") ||
					 (_currentToken.LedmSeverity == UiElementMapper.UiAlertSeverity.WARNING) ||
					 (_currentToken.LedmSeverity == UiElementMapper.UiAlertSeverity.FATAL)
                     )
                {
                    //current message is a warning 
                    //insert it into pending warning list
                  
					if ( _warningAlertTokens == null )
					{
						_warningAlertTokens = new ArrayList();
						_warningAlertTokens.Insert(0, _currentToken);

					}
					else
					{
						_warningAlertTokens.Insert( 0, _currentToken );
					}

				}
                else
                {
					if ( _errorAlertTokens == null )
					{
						_errorAlertTokens = new ArrayList();
						_errorAlertTokens.Insert(0, _currentToken);
					}
					else
					{
						_errorAlertTokens.Insert( 0, _currentToken );
					}
				}
				//change the current token to the new error token
				_currentToken = token;
				showMessage = true;
			}

			if (showMessage)
			{
				string message = null;
				
				 // For LEDM tokens the tooltip changes only when SysTrayMessageString is not null.
				 // Otherwise the previous text stays.
				 if (_currentToken.isLedmToken )
				 {
					//get the LEDM message
					 if (_currentToken.SysTrayMessageString != null)
					 {
						message = ( _currentToken.SysTrayMessageString);
                        if ( message.Length >= 64 ){
                            message = message.Substring( 0, 63 );
                        }
                        _sysTrayIcon.Text = message;
					 }
				 }
				 else
				 {
					 // non ledm tray message gets submitted by hand.
					 if (_currentToken.StatusMessages[0] != null)
					 {
						 // With three or more entries and a non-null third one, the tooltip shows
						 // entry 0 and entry 1 joined by a line break. Otherwise it shows entry 0
						 // alone. For { "Paper jam", "Tray 2", "x" } the result is "Paper
						 // jam\r\nTray 2".
						 if (_currentToken.StatusMessages.Length >2)
						 {
							 if (_currentToken.StatusMessages[2] != null)
							 {
								 message = _currentToken.StatusMessages[0];
								 if (_currentToken.StatusMessages[1] != null)
								 {
									 message = (message + "\r\n" + _currentToken.StatusMessages[1]);
								 }
                             }
							 else
							 {
								 message = _currentToken.StatusMessages[0];
							 }
						 }
						else
                        {
          
                          message = _currentToken.StatusMessages[0];
                       }
                     }

					 if ( message != null)
					 {
                        // NotifyIcon.Text in .NET Framework throws ArgumentException above 63
                        // characters, so anything of 64 or more is cut to its first 63. An
                        // 80-character message keeps characters 0 to 62.
                        if ( message.Length >= 64 ){
                            message = message.Substring( 0, 63 );
                        }
                        _sysTrayIcon.Text               = message;
                    }
   
				 }

			}

			DebugOutput.WriteLine("ToolBoxSysTray() SetAlertState <<", DebugLevel._EXTRAINFO);

		}

		/// <summary>
		/// Interface for device to call if alert is cleared after this systray has been updated
		/// from another device
		/// </summary>
		public void ClearAlertState(AlertToken token)
		{
			DebugOutput.WriteLine("ToolBoxSysTray() ClearAlertState >>", DebugLevel._EXTRAINFO);
			

			// Tokens are matched by reference, so a new token object with the same contents will
			// not clear the active alert.
			if (token == _currentToken)
			{
				// The pending lists are set back to null whenever they empty, so null here means
				// nothing is waiting and the tray returns to its idle icon and text.
				if ((_errorAlertTokens == null) && ( _warningAlertTokens == null ))
				{
                    StringFactory stringfactory = new StringFactory( IHWEPConstants_Fields.GlobalStringsPropertiesFile, CultureInfo.CurrentUICulture.Name );
         
					//reset icon and message and clear the tokens
					_icon = ChangeIcon("Alerts.resources.icons.sclient_normal_16.ico");
					_sysTrayIcon.Icon = _icon;
					_sysTrayIcon.Text = stringfactory.GetString("res_HP_ToolboxFX");
            
					_currentToken = null;
				}
               else
				{
					// there's another one awaiting in the query - lets get it and show it
					AlertToken nextToken = null;

					// Pending errors are always shown before pending warnings. Within each list
					// the most recently queued token comes out first.
					if (( _errorAlertTokens != null ) && ( _errorAlertTokens.Count > 0 ))
					{
						nextToken = (AlertToken)_errorAlertTokens[0];
					
						_errorAlertTokens.RemoveAt(0);
					
						if (_errorAlertTokens.Count == 0)
						{
							_errorAlertTokens = null;
						}

						//update our icon if we have to

						_icon = ChangeIcon("Alerts.resources.icons.sclient_error_16.ico");
						_sysTrayIcon.Icon = _icon;
						
					}
					else if ((_warningAlertTokens != null) && ( _warningAlertTokens.Count > 0 ))
					{
						nextToken = (AlertToken)_warningAlertTokens[0];

						_warningAlertTokens.RemoveAt(0);
						if (_warningAlertTokens.Count == 0)
						{
							_warningAlertTokens = null;
						}

						//update our icon if we have to
						_icon = ChangeIcon("Alerts.resources.icons.sclient_warning_16.ico");
						_sysTrayIcon.Icon = _icon;
					}

					//show that status
					if (nextToken !=null)
					{
						string message = null;
				
						// Unlike SetAlertState, this path assigns SysTrayMessageString even when
						// it is null.
						if (nextToken.isLedmToken)
						{
							message = nextToken.SysTrayMessageString;
							if ((message != null) && (message.Length >= 64))
							{
								message = message.Substring(0, 63);
							}
							_sysTrayIcon.Text = message;
                        }
                        else
                        {
                            if (nextToken.StatusMessages[0] != null)
                            {
                                if ((nextToken.StatusMessages.Length > 2) && (nextToken.StatusMessages[2] != null))
                                {
                                    message = nextToken.StatusMessages[0];
                                    if (nextToken.StatusMessages[1] != null)
                                    {
                                        message = (message + "\r\n" + nextToken.StatusMessages[1]);
                                    }
                                }
                                else
                                {
                                    message = nextToken.StatusMessages[0];
                                }
                            }

                            if (message != null)
                            {
                                // Same 63-character tooltip limit as in SetAlertState. Messages of
                                // up to 63 characters pass unchanged.
                                if (message.Length >= 64)
                                {
                                    message = message.Substring(0, 63);
                                }
                                _sysTrayIcon.Text               = message;
							}
                        }
						//set it as the current token
                        _currentToken = nextToken;
					}
					else
					{
                        StringFactory stringfactory = new StringFactory( IHWEPConstants_Fields.GlobalStringsPropertiesFile, CultureInfo.CurrentUICulture.Name );
         
						//reset icon and message and clear the tokens
						_icon = ChangeIcon("Alerts.resources.icons.sclient_normal_16.ico");
						_sysTrayIcon.Icon = _icon;
						_sysTrayIcon.Text = stringfactory.GetString("res_HP_ToolboxFX");
            
						_currentToken = null;
					}
				}
			}
			else
			{
				//its in the pending list be it in error or warning
				// get rid of it and continue 

				if ((_errorAlertTokens != null) && (_errorAlertTokens.Contains(token)))
				{
					_errorAlertTokens.Remove( token );

					if ( _errorAlertTokens.Count == 0 )
					{
						_errorAlertTokens = null;
					}
				}
				if ((_warningAlertTokens != null) && (_warningAlertTokens.Contains(token)))
				{
					_warningAlertTokens.Remove( token );

					if ( _warningAlertTokens.Count == 0 )
					{
						_warningAlertTokens = null;
					}
				}
			}

			DebugOutput.WriteLine("ToolBoxSysTray() ClearAlertState <<", DebugLevel._EXTRAINFO);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool Disposing)
		{
			DebugOutput.WriteLine("ToolBoxSysTray() Dispose >>", DebugLevel._EXTRAINFO);
			if ( false == _disposed )
			{
				if ( Disposing )
				{
					if  ( _openMainFormMenuItem != null )
					{
						_openMainFormMenuItem.Dispose();
					}
					if ( _allDevicesOffMenuItem != null )
					{
						_allDevicesOffMenuItem.Dispose();
					}
					if ( _allDevicesOffMenuItem != null )
					{
						_allDevicesOffMenuItem.Dispose();
					}
					if ( _sysTrayIconMenu != null )
					{
						_sysTrayIconMenu.Dispose();
					}
					if ( _sysTrayIcon != null )
					{
						// The icon is cleared and hidden before the NotifyIcon is disposed so that
						// it leaves the notification area at once.
						_sysTrayIcon.Icon = null;
						_sysTrayIcon.Visible = false;
						_sysTrayIcon.Dispose();
					}
					if ( _icon != null )
					{
						_icon.Dispose();
						_icon = null;
					}
					if ( _sysTrayIconComponents != null )
					{
						_sysTrayIconComponents.Dispose();
					}
				}
			}
			// Set even on the finalizer path, so a later Dispose call does nothing.
			_disposed = true;
			DebugOutput.WriteLine("ToolBoxSysTray() Dispose <<", DebugLevel._EXTRAINFO);
		}

		~ToolBoxSysTray() 
		{ 
			// The finalizer passes false, so no managed members are touched from the finalizer
			// thread.
			Dispose(false);
		}

		private void SysTrayDoubleClick(object Sender, EventArgs e)
		{
			DebugOutput.WriteLine("ToolBoxSysTray() SysTrayDoubleClick >>", DebugLevel._EXTRAINFO);
			OpenToolBoxUI();
			DebugOutput.WriteLine("ToolBoxSysTray() SysTrayDoubleClick <<", DebugLevel._EXTRAINFO);
		}

		/// <summary>
		/// Launches the current toolbox exexutable
		/// </summary>
		private void OpenToolBoxUI()
		{
			DebugOutput.WriteLine("ToolBoxSysTray() OpenToolBoxUI >>", DebugLevel._EXTRAINFO);
			//first get getting the path if the current running executable.
			System.Diagnostics.Process	process = System.Diagnostics.Process.GetCurrentProcess();
			// Modules[0] is the process's main module, so this starts another copy of the same
			// executable with no arguments.
			System.Diagnostics.ProcessModule module = process.Modules[0];
			string exePath = module.FileName;
			process.Close();
			process = null;

			// now launch it
			process = new System.Diagnostics.Process();
			process.StartInfo.FileName = exePath;
			process.Start();
			DebugOutput.WriteLine("ToolBoxSysTray() OpenToolBoxUI <<", DebugLevel._EXTRAINFO);
		}

		/// <summary>
		/// removed a printer from the Alert settings tray context Menu
		/// </summary>
		/// <param name="DevRef">DevPort Name of the device</param>
		public void RemovePrinterFromSystray( string DevRef )
		{
			DebugOutput.WriteLine("ToolBoxSysTray() RemovePrinterFromSystray >>", DebugLevel._EXTRAINFO);

			// A device that is in neither list is ignored, so a repeat removal is harmless.
			if ( _listOfPrinterMenuItemsOn.Contains( DevRef ) )
			{
				_listOfPrinterMenuItemsOn.Remove( DevRef );
				UpdateContextMenu();
			}
			else if ( _listOfPrinterMenuItemsOff.Contains( DevRef ) )
			{
				_listOfPrinterMenuItemsOff.Remove( DevRef );
				UpdateContextMenu();
			}
			else
			{
				DebugOutput.WriteLine("ToolBoxSysTray() RemovePrinterFromSystray :: Device is already Removed nothing to do.", DebugLevel._EXTRAINFO);
			}

			DebugOutput.WriteLine("ToolBoxSysTray() RemovePrinterFromSystray <<", DebugLevel._EXTRAINFO);
		}

		private void OpenToolBoxMenuClicked(object Sender, EventArgs e)
		{
			DebugOutput.WriteLine("ToolBoxSysTray() OpenToolBoxMenuClicked >>", DebugLevel._EXTRAINFO);
			OpenToolBoxUI();
			DebugOutput.WriteLine("ToolBoxSysTray() OpenToolBoxMenuClicked <<", DebugLevel._EXTRAINFO);
		}

		private void OffPrinterMenuItem_Click(object sender, System.EventArgs e)
		{
			DebugOutput.WriteLine("ToolBoxSysTray() OffPrinterMenuItem_Click >>", DebugLevel._EXTRAINFO);
			MenuItem theClickedMenuItem = (MenuItem) sender;
			// Printer items are found by their text. Trim removes the three-space indent added in
			// UpdateContextMenu so the text matches FriendlyName. If two printers share a name,
			// the first one enumerated wins.
			string text = theClickedMenuItem.Text.Trim();

			StateDevice stateDevice = null;
			foreach ( StateDevice item in _listOfPrinterMenuItemsOff.Values )
			{
				if ( item.ClientDevice.FriendlyName.CompareTo( text ) == 0 )
				{
					stateDevice = item;
					break;
				}
			}

			if ( stateDevice != null )
			{
				// Clicking a printer under "turn off" moves it to the "turn on" list and saves its
				// alerts as off (second argument false). The other settings are passed back
				// unchanged.
				AddPrinterToTurnOnAlerts( stateDevice.DevPort, stateDevice );
                _parent.UpdateAlertsSettingsForADevice( stateDevice.DevPort, false, stateDevice.IsPopup, stateDevice.IsSystray, false, stateDevice.IsSuppliesAlertsWarnings, stateDevice.IsSuppliesAlertsErrors, stateDevice.IsPrintingAlerts, stateDevice.IsShowAlertsAnytime );
			}

			DebugOutput.WriteLine("ToolBoxSysTray() OffPrinterMenuItem_Click <<", DebugLevel._EXTRAINFO);
		}

		private void OnPrinterMenuItem_Click(object sender, System.EventArgs e)
		{
			DebugOutput.WriteLine("ToolBoxSysTray() OnPrinterMenuItem_Click >>", DebugLevel._EXTRAINFO);
			MenuItem printerMenuItem = (MenuItem) sender;
			string text = printerMenuItem.Text.Trim();

			StateDevice stateDevice = null;
			foreach ( StateDevice item in _listOfPrinterMenuItemsOn.Values )
			{
				if ( item.ClientDevice.FriendlyName.CompareTo( text ) == 0 )
				{
					stateDevice = item;
					break;
				}
			}

			if ( stateDevice != null )
			{
				// The mirror of the off handler. The printer moves to the "turn off" list and its
				// alerts are saved as on (second argument true).
				AddPrinterToTurnOffAlerts( stateDevice.DevPort, stateDevice );
                _parent.UpdateAlertsSettingsForADevice( stateDevice.DevPort, true, stateDevice.IsPopup, stateDevice.IsSystray, false, stateDevice.IsSuppliesAlertsWarnings, stateDevice.IsSuppliesAlertsErrors, stateDevice.IsPrintingAlerts, stateDevice.IsShowAlertsAnytime );
			}

			DebugOutput.WriteLine("ToolBoxSysTray() OnPrinterMenuItem_Click <<", DebugLevel._EXTRAINFO);
		}

		private void TurnOffAllPrintersMenuItem_Click(object sender, System.EventArgs e)
		{
			DebugOutput.WriteLine("ToolBoxSysTray() TurnOffAllPrintersMenuItem_Click >>", DebugLevel._EXTRAINFO);
			ArrayList alStateDevicesTemp = new ArrayList();

			foreach ( StateDevice item in _listOfPrinterMenuItemsOff.Values )
			{
				alStateDevicesTemp.Add( item );
			}

			// Works from a copy because AddPrinterToTurnOnAlerts removes each entry from
			// _listOfPrinterMenuItemsOff. Changing a Hashtable while enumerating it throws
			// InvalidOperationException. Each call also rebuilds the whole menu.
			foreach ( StateDevice item in alStateDevicesTemp )
			{
				// The second argument false records alerts as off for each printer that had them
				// on.
				AddPrinterToTurnOnAlerts(item.DevPort, item);
                _parent.UpdateAlertsSettingsForADevice( item.DevPort, false, item.IsPopup, item.IsSystray, false, item.IsSuppliesAlertsWarnings, item.IsSuppliesAlertsErrors, item.IsPrintingAlerts, item.IsShowAlertsAnytime );
			}
			DebugOutput.WriteLine("ToolBoxSysTray() TurnOffAllPrintersMenuItem_Click <<", DebugLevel._EXTRAINFO);
		}

		private void TurnOnAllPrintersMenuItem_Click(object sender, System.EventArgs e)
		{
			DebugOutput.WriteLine("ToolBoxSysTray() TurnOnAllPrintersMenuItem_Click >>", DebugLevel._EXTRAINFO);
			ArrayList alStateDevicesTemp = new ArrayList();
			foreach ( StateDevice item in _listOfPrinterMenuItemsOn.Values )
			{
				alStateDevicesTemp.Add( item );
			}

			// Iterates a copy for the same reason as the turn-off-all handler:
			// AddPrinterToTurnOffAlerts removes entries from _listOfPrinterMenuItemsOn.
			foreach ( StateDevice item in alStateDevicesTemp )
			{
				AddPrinterToTurnOffAlerts( item.DevPort, item );
                // The second argument true records alerts as on for each printer that had them
                // off.
                _parent.UpdateAlertsSettingsForADevice( item.DevPort, true, item.IsPopup, item.IsSystray, false, item.IsSuppliesAlertsWarnings, item.IsSuppliesAlertsErrors, item.IsPrintingAlerts, item.IsShowAlertsAnytime );
			}
			DebugOutput.WriteLine("ToolBoxSysTray() TurnOnAllPrintersMenuItem_Click <<", DebugLevel._EXTRAINFO);
		}

		private void ExitApplication_Click(object sender, System.EventArgs e)
		{
			// The tray is disposed first so that its icon is gone before the same executable is
			// started again with "/shutdown".
			Dispose(true);

			//first get getting the path if the current running executable.
			System.Diagnostics.Process process = System.Diagnostics.Process.GetCurrentProcess();
			System.Diagnostics.ProcessModule module = process.Modules[0];
			string exePath = module.FileName;
			process.Close();
			process = null;

			process = new System.Diagnostics.Process();
			process.StartInfo.FileName = exePath;
			// The only difference from OpenToolBoxUI is this argument.
			process.StartInfo.Arguments = "/shutdown";
			process.Start();
		}
	}
}

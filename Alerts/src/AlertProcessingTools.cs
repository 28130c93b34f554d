using System;
using Com.HP.App.HPTools;
using Com.HP.App.HPAppTools;
using Com.HP.HPXML.Mapper;
using Com.HP.HPXML;
using Com.HP.HPXML.PLSXML.StaticTree;
using Com.HP.App.HPToolkit.HPDevice;
using HPDebug = Com.HP.App.HPTools.HPDebug;

namespace Com.HP.App.Alerts
{
    /// <summary>
    /// This class is in charge of Alert Processing produces
    /// </summary>
    public class AlertProcessingTools
    {
        /// <summary>
        /// This member variable will be filled by setting ErrorCodes, ATSS
        /// </summary>
        /// <code>
        /// private System.Collections.ArrayList _actualAlerts;
        /// </code>
        private System.Collections.ArrayList _actualAlerts;
        /// <summary>
        /// This member variable will be filled by setting ATSS
        /// </summary>
        /// <code>
        /// private Com.HP.HPXML.PLSXML.AlertTreeSupplyStatus _atss;
        /// </code>
        private Com.HP.HPXML.PLSXML.AlertTreeSupplyStatus _atss;

        /// <summary>
        /// This member variable will be filled by setting Mapper
        /// </summary>
        /// <code>
        /// private Com.HP.HPXML.Mapper.SuppliesStatusData[] _ssd;
        /// </code>
        private Com.HP.HPXML.Mapper.SuppliesStatusData[] _ssd;
        /// <summary>
        /// This member variable will be filled by setting Mapper
        /// </summary>
        /// <code>
        /// private Com.HP.HPXML.Mapper.UiElementMapper.UiStatusCategory[] _usc;
        /// </code>
        private Com.HP.HPXML.Mapper.UiElementMapper.UiStatusCategory[] _usc;
        /// <summary>
        /// This member variable will be filled by setting Mapper
        /// </summary>
        /// <code>
        /// private Com.HP.HPXML.Mapper.LedmAlertsUiElementMapper _alertsMapper;
        /// </code>
        private Com.HP.HPXML.Mapper.LedmAlertsUiElementMapper _alertsMapper;

        /// <summary>
        ///  This property is to get base alert data
        /// </summary>
        /// <code>
        /// public System.Collections.ArrayList ActualAlerts
        /// {
        ///     get  { return _actualAlerts; }
        /// }
        /// </code>
        public System.Collections.ArrayList ActualAlerts
        {
            get { return _actualAlerts; }
        }

        /// <summary>
        /// Create a alert process object.  This constructor is for PLSXML based devices.
        /// It starts the processing (BWP or OMNI based devices) of the alert error codes.
        /// </summary>
        /// <param name="errorCodes">
        /// <para>The error codes for the alert.  The first level of error code arrays is the actual alert.  Each sub array
        /// int16 array show the chain of error codes for one alert.  The first code is the main code and there can be one or
        /// more child error codes after the main code.</para>
        /// </param>
        /// <param name="ATSS">The ATSS supply data for PLSXML based devices.</param>
        /// <param name="clientDevice">
        /// <para>This is the card's device object that contains
        /// the device information like model#, series#, etc. In addition, it
        /// contains the 'ClientType' information, which lets the code know whether
        /// this card is running in a client-server environment or a standalone
        /// environment.</para>
        /// </param>
        public AlertProcessingTools(System.Collections.ArrayList errorCodes, Com.HP.HPXML.PLSXML.AlertTreeSupplyStatus ATSS, ClientDevice clientDevice)
        {
            HPDebug.DebugOutput.WriteLine("AlertTools:AlertProcessingTools Constructor >>", 3);


            // The list is wrapped for synchronized access because it is exposed through
            // ActualAlerts.
            _actualAlerts = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList());
            _atss = ATSS;
            // Filtering must finish before ProcessAlerts runs, which only fills alerts that
            // survived the ignore list.
            InitalPackageProcessing(errorCodes, clientDevice);

            if (0 < _actualAlerts.Count)
            {
                ProcessAlerts(clientDevice);
            }
            HPDebug.DebugOutput.WriteLine("AlertTools:AlertProcessingTools) Constructor <<", 3);
        }

        /// <summary>
        /// Create a alert process object... for ledm based devices
        /// This constructor deals with ledm elements as its input. It builds the UI
        /// strings for an alert.
        /// </summary>
        /// <param name="mapper">
        /// <para>ledm mapper object.  The mapper is used to derive the error codes
        /// from the alert table.</para>
        /// </param>
        /// <param name="clientDevice">
        /// <para>This is the card's device object that contains
        /// the device information like model#, series#, etc. In addition, it
        /// contains the 'ClientType' information, which lets the code know whether
        /// this card is running in a client-server environment or a standalone
        /// environment.</para>
        /// </param>
        public AlertProcessingTools(Com.HP.HPXML.Mapper.LedmAlertsUiElementMapper mapper, ClientDevice clientDevice)
        {
            HPDebug.DebugOutput.WriteLine("AlertTools:AlertProcessingTools Constructor >>", 3);


            _actualAlerts = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList());
            _ssd = mapper.SuppliesStatus;
            _usc = mapper.StatusMessages;
            _alertsMapper = mapper;

            // Alerts are built only when ignore-code XML files are found; without them the list
            // stays empty and nothing is processed.
            InitalLEDMPackageProcessing(mapper.AlertTable, clientDevice);
            if (0 < _actualAlerts.Count)
            {
                ProcessLEDMAlerts(clientDevice);
            }
            HPDebug.DebugOutput.WriteLine("AlertTools:AlertProcessingTools Constructor <<", 3);

        }
        
        /// <summary>
        /// <para>This subroutine will check the error codes and then add them to the Actual Alert array if they need to be added.</para>
        /// </summary>
        /// <param name="errorCodes">
        /// <para>The error codes for the alert.  The first level of error code arrays is the actual alert.  Each sub array
        /// int16 array show the chain of error codes for one alert.  The first code is the main code and there can be one or
        /// more child error codes after the main code.</para>
        /// </param>
        /// <param name="clientDevice">
        /// <para>This is the card's device object that contains
        /// the device information like model#, series#, etc. In addition, it
        /// contains the 'ClientType' information, which lets the code know whether
        /// this card is running in a client-server environment or a standalone
        /// environment.</para>
        /// </param>
        private void InitalPackageProcessing(System.Collections.ArrayList errorCodes, ClientDevice clientDevice)
        {
             HPDebug.DebugOutput.WriteLine("AlertTools:InitalPackageProcessing InitalPackageProcessing >>", 3);
            
            // The root directory is joined directly with the ignore file name below, so it must
            // end with a path separator.
            string sRootDirectory = (string)HPTools.Preferences.GetValue("RootDirectory");


            // find the xml files attributes for the device
            string baseModelName = (string)clientDevice["BaseModelName"];


            // Get the static tree information.
            string statictreePath;
            Phx oStaticTreeData = (Phx)AppUtilities.GetStaticTreeObject(clientDevice,
                -1,
                out statictreePath);

            string errorString = null;
            EnumEntryMapper enumMapper = new EnumEntryMapper();

            // Ignore codes from the model XML files take priority; the per-device ignore file is
            // read only when the finder returns no entries.
            IgnoreCodeFinder finder = new IgnoreCodeFinder(sRootDirectory, 
                baseModelName, clientDevice.ModelName);
            
            System.Collections.Hashtable IgnoreCodes = null;

            //
            // Use the ignore codes found in the ignore code xml files.
            //
            if (0 < finder.Count) 
            {
                IgnoreCodes = finder;
            } 
            else 
            {
                // The reader is never closed, so the file handle stays open until garbage
                // collection.
                string ignoreAlertFile = (string)clientDevice["alertEventIgnoreCodes"];
                System.IO.StreamReader sr = new System.IO.StreamReader (sRootDirectory + ignoreAlertFile);
                System.Xml.XmlDocument ignoreCodeDoc = new System.Xml.XmlDocument();
                // Setting XmlResolver to null stops the document from loading external entities or
                // DTDs.
                ignoreCodeDoc.XmlResolver = null;

                ignoreCodeDoc.Load(sr);
                System.Xml.XmlNode top, attributes, child, sibling;
                int index = 0;
        
                // The expected layout is root, then one attributes element, then one child per
                // code; the element name becomes the key and its text the Int16 value. Duplicate
                // element names make Hashtable.Add throw, and non-numeric text makes ToInt16
                // throw.
                top = ignoreCodeDoc.LastChild;
                attributes = top.FirstChild;
                child = attributes.FirstChild;
                sibling = child;
                IgnoreCodes = new System.Collections.Hashtable();

                while (sibling != null) 
                {
                    Int16 ignoreCode = System.Convert.ToInt16(sibling.InnerText);

                    IgnoreCodes.Add(sibling.Name, (object)ignoreCode);
                    sibling = sibling.NextSibling;
                    ++index;
                }
            }


            // Each token's first code is the parent. It becomes an alert only if it is not ignored
            // and the static tree maps it to a value.
            foreach (AlertToken token in errorCodes) 
            {
                // see if the error code should not be ignored
                Int16 parent = (Int16)token.ErrorCodes[0];

                // With no static tree data, errorString stays null, so no token is accepted.
                if(oStaticTreeData != null)
                {
                    errorString = enumMapper.GetParentXmlValue (parent,
                        (object)oStaticTreeData.AlertDeviceStatusSupport,
                        oStaticTreeData.AlertDeviceStatusSupport.GetType().GetFields());
                }
            
                // Ignore codes are matched against the hashtable values, not the keys, and a boxed
                // Int16 only equals another Int16.
                if ((IgnoreCodes.ContainsValue(parent) == false) && (errorString != null)) 
                {
                    _actualAlerts.Add (token);
                }
                else if (token.ErrorCodes.Length > 1)
                {
                    // When the parent is ignored or unmapped, the top code is removed and the next
                    // code in the chain is tested once. The token is changed even if it is then
                    // rejected.
                    token.PopTop();
                    Int16 parentTemp = (Int16)token.ErrorCodes[0];
                    if (oStaticTreeData != null)
                    {
                        errorString = enumMapper.GetParentXmlValue(parentTemp,
                            (object)oStaticTreeData.AlertDeviceStatusSupport,
                            oStaticTreeData.AlertDeviceStatusSupport.GetType().GetFields());
                    }
                    if ((IgnoreCodes.ContainsValue(parentTemp) == false) && (errorString != null))
                    {
                        _actualAlerts.Add(token);
                    }
                }
                // The mapped string is reset so one token's result cannot carry over to the next.
                errorString = null;
            }

            HPDebug.DebugOutput.WriteLine("AlertTools:InitalPackageProcessing <<", 3);
        }

        /// <summary>
        /// This subroutine will check the error codes and then add them to the Actual Alert array if they need to be added.
        /// </summary>
        /// <param name="errorCodes">
        /// <para>The error codes for the alert.  The first level of error code arrays is the actual alert.  Each sub array
        /// int16 array show the chain of error codes for one alert.  The first code is the main code and there can be one or
        /// more child error codes after the main code.</para>
        /// </param>
        /// <param name="clientDevice">
        /// <para>This is the card's device object that contains
        /// the device information like model#, series#, etc. In addition, it
        /// contains the 'ClientType' information, which lets the code know whether
        /// this card is running in a client-server environment or a standalone
        /// environment.</para>
        /// </param>
        private void InitalLEDMPackageProcessing(Com.HP.HPXML.AlertTableData[] errorCodes, ClientDevice clientDevice)
        {
             HPDebug.DebugOutput.WriteLine("AlertTools:InitalLEDMPackageProcessing >>", 3);

            string sRootDirectory = (string)HPTools.Preferences.GetValue("RootDirectory");

            // find the xml files attributes for the device
            string baseModelName = (string)clientDevice["BaseModelName"];

            IgnoreCodeFinder finder = new IgnoreCodeFinder(sRootDirectory, 
                baseModelName, clientDevice.ModelName);
            
            System.Collections.Hashtable IgnoreCodes = null;

            //
            // Use the ignore codes found in the ignore code xml files.
            //
            if (0 < finder.Count) 
            {
                IgnoreCodes = finder;
            } 

            if(IgnoreCodes != null)
            {
                foreach (Com.HP.HPXML.AlertTableData t in errorCodes) 
                {
                    // see if the error code should not be ignored
                    string parent = t.productStatusAlertID.ToString();
                    // The LEDM alert ID is compared as a string, so it matches only ignore values
                    // that are stored as strings.
                    if (!IgnoreCodes.ContainsValue(parent))
                    {
                        // LEDM tokens are built from table data and carry their own severity;
                        // ProcessLEDMAlerts does not set severity.
                        AlertToken token = new AlertToken(t, true, t.alertSeverity);
                        _actualAlerts.Add (token);
                    }
                }
            }
            else
            {
                HPDebug.DebugOutput.WriteLine("AlertTools:InitalLEDMPackageProcessing :: No Ignore Code XML FILE!", 3);
            }
            
            HPDebug.DebugOutput.WriteLine("AlertTools:InitalLEDMPackageProcessing <<", 3);
        }

         /// <summary>
        /// This subroutine will process the Alerts and fill all the Alert member data that the constructor was unable to fill.
        /// </summary>
        /// <param name="clientDevice">
        /// <para>This is the card's device object that contains
        /// the device information like model#, series#, etc. In addition, it
        /// contains the 'ClientType' information, which lets the code know whether
        /// this card is running in a client-server environment or a standalone
        /// environment.</para>
        /// </param>
        private void ProcessLEDMAlerts(ClientDevice clientDevice)
        {
            HPDebug.DebugOutput.WriteLine("AlertTools:ProcessLEDMAlerts >>", 3);
            
            foreach (AlertToken at in _actualAlerts) 
            {
                StatusAndAlertsProcessor ssp = new StatusAndAlertsProcessor(_alertsMapper, clientDevice, at.LedmErrorCode, _usc);
                // A supplies processor is created for each alert, although every one is built from
                // the same _ssd data.
                SuppliesStatusArrayProcessor sdp = new SuppliesStatusArrayProcessor(clientDevice, _ssd);

                at.AddStatusMessages(ssp.AlertMessages);
                at.HelpMessage = ssp.HelpMessage;
                at.FraudLinkPresent = ssp.FraudLink;
                at.OrderSuppliesLinkPresent = ssp.OrderSuppliesLink;
                at.SuppliesStatusLinkPresent = ssp.SuppliesStatusLink;
                at.ReturnAndRecyclingLinkPresent = ssp.ReturnAndRecyclingLink;
                at.SuppliesOffersLinkPresent = ssp.SuppliesOffersLink;
                at.SSAP = sdp;
                at.DynamicPicture = ssp.DynamicPicture;
                at.HelpLinkCode = ssp.HelpLinkCode;
                at.IsSupplyAlert = ssp.SupplyAlert;
                at.SysTrayMessageString = ssp.SystrayMessage;
                at.FraudLinkPresent = ssp.FraudLink;
                at.DetailConditionBody = ssp.DetailConditionBody;
                at.ConsumableEstimatedPagesSupported = ssp.ConsumableEstimatedPagesSupported;
                at.SupplyPagesRemaining = ssp.SupplyPagesRemaining;
                at.SupplyPartNumber = ssp.SupplyPartNumber;
            }
            HPDebug.DebugOutput.WriteLine("AlertTools:ProcessLEDMAlerts <<", 3);
        }
        /// <summary>
        /// <para>This subroutine will process the Alerts and fill all the Alert member data that the constructor was unable to fill.</para>
        /// </summary>
        /// <param name="clientDevice">
        /// <para>This is the card's device object that contains
        /// the device information like model#, series#, etc. In addition, it
        /// contains the 'ClientType' information, which lets the code know whether
        /// this card is running in a client-server environment or a standalone
        /// environment.</para>
        /// </param>
        private void ProcessAlerts(ClientDevice clientDevice)
        {
            HPDebug.DebugOutput.WriteLine("AlertTools:ProcessAlerts >>", 3);
            
            foreach (AlertToken alert in _actualAlerts) 
            {
                DeviceStatusProcessor dsp = null;
                Phx oStaticTreeData;
                string statictreePath;
                // The static tree is loaded again for each alert, even though its inputs do not
                // change inside the loop.
                oStaticTreeData = (Phx) AppUtilities.GetStaticTreeObject (clientDevice, 
                    -1, out statictreePath);

                // The processor is created only when no static tree path is returned; otherwise
                // this alert keeps its default fields.
                if(statictreePath == null)
                {
                    dsp = new DeviceStatusProcessor (clientDevice, alert.ErrorCodes, 
                        oStaticTreeData, true, _atss);
                }

                if (dsp != null)
                {
                    alert.AddStatusMessages (dsp.StatusMessages);

                    string sev = dsp.SeverityString;
                    alert.Severity = sev;

                    alert.HelpLinkCode = dsp.HelpLinkCode;
                    alert.FraudLinkPresent = dsp.FraudLink;
                    alert.OrderSuppliesLinkPresent = dsp.OrderSuppliesLink;
                    alert.SuppliesStatusLinkPresent = dsp.SuppliesStatusLink;
                    alert.ReturnAndRecyclingLinkPresent = dsp.ReturnAndRecyclingLink;
                    alert.SuppliesOffersLinkPresent = dsp.SuppliesOffersLink;

                    alert.SupplyPagesRemaining = dsp.GenericSupplyPagesRemaining;
                    alert.SupplyPartNumber = dsp.GenericSupplyPartNumber;

                    alert.BlackSupplyPagesRemaining = dsp.BlackSupplyPagesRemaining;
                    alert.BlackSupplyPartNumber = dsp.BlackSupplyPartNumber;

                    alert.YellowSupplyPagesRemaining = dsp.YellowSupplyPagesRemaining;
                    alert.YellowSupplyPartNumber = dsp.YellowSupplyPartNumber;

                    alert.MagentaSupplyPagesRemaining = dsp.MagentaSupplyPagesRemaining;
                    alert.MagentaSupplyPartNumber = dsp.MagentaSupplyPartNumber;

                    alert.CyanSupplyPagesRemaining = dsp.CyanSupplyPagesRemaining;
                    alert.CyanSupplyPartNumber = dsp.CyanSupplyPartNumber;

                    alert.DynamicPicture = dsp.DynamicPicture;
                }
            }

            HPDebug.DebugOutput.WriteLine("AlertTools:ProcessAlerts <<", 3);
        }
    }//end of class AlertProccessingTools
}//end of Namespace

/*
 * Maps a device's paper-handling and cleaning-page settings between LEDM data-model objects and UI
 * strings. For reading, the constructor fetches the media, media-handling and
 * product-configuration objects together, plus the internal-print capabilities, and records which
 * input trays exist. For writing, those fields stay null and the private Set... properties create
 * settable objects on first use. Getters turn device enum names into UI strings through two loaded
 * string maps, and setters map back before storing into the settable objects. WriteSettings then
 * sends the media, media-handling and product-configuration objects to the device in one call.
 */
using System.Collections;
using System.Collections.Specialized;
using Com.HP.HPXML.DD.LEDMObjects;
using static Com.HP.HPXML.DD.LEDMObjects.InternalPrint;
using System;

namespace Com.HP.HPXML.Mapper 
{
    //
    //************* XmlUiElementMapper.Channel.Settings.Paperhandling Section ***************
    //

    public class LedmPaperHandlingPageUiElementMapper : LedmUiElementMapper, PaperHandlingPageElementMapper
    {
        private DD.LEDMObjects.hpLedmMediaDyn            _mediaDyn;
        private DD.LEDMObjects.hpLedmMediaCap            _mediaCap;
        private DD.LEDMObjects.hpLedmInternalPrintCap    _internalPrintCap;
        private DD.LEDMObjects.hpLedmMediaHandlingDyn    _mediaHandlingDyn;
        private DD.LEDMObjects.hpLedmMediaHandlingCap    _mediaHandlingCap;
        private DD.LEDMObjects.hpLedmProductConfigDyn    _productConfigDyn;
        private DD.LEDMObjects.hpLedmProductConfigCap    _productConfigCap;

        private NameValueCollection _ledmStringMap = null;
        private NameValueCollection _ledmStringMap_PaperTypes = null;

        private string[] _trayNames;
        private Hashtable _supportedTrays;

        public LedmPaperHandlingPageUiElementMapper( XmlObjectManager xmlObjManager, bool set )
            : base( xmlObjManager )
        {
            // Device objects are fetched only for a read mapper. A write mapper starts with every
            // data-model field null, and setters go through the lazily created settable objects
            // instead.
            if( false == set )
            {
                ArrayList list = new ArrayList();
                list.Add( "hpLedmMediaDyn" );
                list.Add( "hpLedmMediaCap" );
                list.Add( "hpLedmMediaHandlingDyn" );
                list.Add( "hpLedmMediaHandlingCap" );
                list.Add( "hpLedmProductConfigDyn" );
                list.Add( "hpLedmProductConfigCap" );

                // Six objects are requested in one call and read back by type name; the
                // internal-print capabilities are fetched separately afterwards.
                Hashtable h = xmlObjManager.GetMultipleTreeObjects( list );
                _mediaDyn      = (DD.LEDMObjects.hpLedmMediaDyn) h["hpLedmMediaDyn"];
                _mediaCap      = (DD.LEDMObjects.hpLedmMediaCap) h["hpLedmMediaCap"];
                _mediaHandlingDyn = (DD.LEDMObjects.hpLedmMediaHandlingDyn) h["hpLedmMediaHandlingDyn"];
                _mediaHandlingCap = (DD.LEDMObjects.hpLedmMediaHandlingCap) h["hpLedmMediaHandlingCap"];
                _productConfigDyn = (DD.LEDMObjects.hpLedmProductConfigDyn) h["hpLedmProductConfigDyn"];
                _productConfigCap = (DD.LEDMObjects.hpLedmProductConfigCap) h["hpLedmProductConfigCap"];
                _internalPrintCap = (DD.LEDMObjects.hpLedmInternalPrintCap) xmlObjManager.GetTreeObject( "hpLedmInternalPrintCap" );

                // Must run after the fetch because it reads _mediaHandlingCap. A write mapper
                // never calls it, so SupportedTrays is null there.
                determineSupportedTrays();
            }

            // The string maps are loaded in both modes, because setters need them for reverse
            // mapping. Sizes, binding and paper-out names share one map, and paper types have
            // their own.
            _ledmStringMap = LoadStringMap( "LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap.properties" );
            _ledmStringMap_PaperTypes = LoadStringMap( "LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap_PaperTypes.properties" );
        }


        public void WriteSettings(XmlObjectManager.SetType setMethod)
        {
            // Returns without writing only when all three objects are null, as on a write mapper
            // where no setter ran. Otherwise the array may contain null entries, which are passed
            // on as they are.
            if( null == _mediaDyn && null == _mediaHandlingDyn && null == _productConfigDyn )
                return;

            LowEndDataModel[] settables = { _mediaDyn, _mediaHandlingDyn, _productConfigDyn };
            WriteSettings( settables, setMethod );
        }

        /// <summary>
        /// Creates a settable media-handling object on first use in a write mapper. In a read
        /// mapper it returns the fetched object, so setters modify the device's current values
        /// before WriteSettings.
        /// </summary>
        private DD.LEDMObjects.hpLedmMediaHandlingDyn SetMediaHandlingDyn
        {
            get
            {
                if( null == _mediaHandlingDyn )
                {
                    _mediaHandlingDyn = (hpLedmMediaHandlingDyn) ObjectManager.GetNewSettableLedmObject( typeof(DD.LEDMObjects.hpLedmMediaHandlingDyn) );
                }
                return _mediaHandlingDyn;
            }
        }

        /// <summary>
        /// Same lazy pattern for the media object used by the default size and type setters.
        /// </summary>
        private DD.LEDMObjects.hpLedmMediaDyn SetMediaDyn
        {
            get
            {
                if( null == _mediaDyn )
                {
                    _mediaDyn = (hpLedmMediaDyn) ObjectManager.GetNewSettableLedmObject( typeof(DD.LEDMObjects.hpLedmMediaDyn) );
                }
                return _mediaDyn;
            }
        }

        /// <summary>
        /// Same lazy pattern for the product configuration used by the manual-feed, duplex and
        /// binding setters.
        /// </summary>
        private DD.LEDMObjects.hpLedmProductConfigDyn SetProductConfigDyn
        {
            get
            {
                if( null == _productConfigDyn )
                {
                    _productConfigDyn = (hpLedmProductConfigDyn) ObjectManager.GetNewSettableLedmObject( typeof(DD.LEDMObjects.hpLedmProductConfigDyn) );
                }
                return _productConfigDyn;
            }
        }


        //
        // trays
        //

        private void determineSupportedTrays()
        {
            // Each device tray name matching tray1, tray2 or tray3 is stored under its UI number.
            // For example, a device reporting tray1 and tray3 gives "1" to "tray1" and "3" to
            // "tray3". Other tray names are left out, and a repeated name would make Hashtable.Add
            // throw.
            _trayNames = _mediaHandlingCap.GetInputTrayNames();
            _supportedTrays = new Hashtable();


            foreach( string trayNum in _trayNames )
            {
                if( trayNum.Equals( DD.InputBin.tray1.ToString() ) )
                {
                    _supportedTrays.Add( "1", trayNum );
                }
                else if( trayNum.Equals( DD.InputBin.tray2.ToString() ) )
                {
                    _supportedTrays.Add( "2", trayNum );
                }
                else if( trayNum.Equals( DD.InputBin.tray3.ToString() ) )
                {
                    _supportedTrays.Add( "3", trayNum );
                }
            }
        }

        public Hashtable SupportedTrays
        { 
            get { return _supportedTrays; }
        }


        //
        // default sizes
        //

        public string DefaultPaperSize
        {
            get
            {
                // The device enum name is turned into a UI string through the map; the setter
                // reverses the lookup and writes into the settable media object.
                return GetMappedString( _mediaDyn.DefaultMediaSizeName.ToString(), _ledmStringMap );
            }
            set
            { 
                string v = GetReverseMappedString( value, _ledmStringMap );
                this.SetMediaDyn.DefaultMediaSizeName = v;
            }
        }

        public string DefaultPaperType
        {
            get
            {
                return GetMappedString( _mediaDyn.DefaultMediaTypeName.ToString(), _ledmStringMap_PaperTypes );
            }
            set
            { 
                string v = GetReverseMappedString( value, _ledmStringMap_PaperTypes );
                this.SetMediaDyn.DefaultMediaTypeName = v;
            }
        }

        public ArrayList DefaultPaperSizeList
        {
            get
            {
                // Built from the capability object, so the list holds what the device supports
                // rather than the current value.
                return GetMappedEnumerationList( _mediaCap.DefaultMediaSizeNameSupport, _ledmStringMap, true );
            }
        }

        public ArrayList DefaultPaperTypeList
        {
            get
            {
                return GetMappedEnumerationList( _mediaCap.DefaultMediaTypeSupport, _ledmStringMap_PaperTypes, true );
            }
        }


        //
        // manual feed
        //

        public bool ManualFeedSupported
        {
            get
            {
                return _productConfigCap.ManualFeedSupported;
            }
        }

        public bool ManualFeed
        {
            get
            {
                return _productConfigDyn.ManualFeedEnabled;
            }
            set
            {
                this.SetProductConfigDyn.ManualFeedEnabled = value;
            }
        }


        //
        // print on both sides
        //

        public bool DuplexSupported
        {
            get
            {
                return _productConfigCap.DuplexSupported;
            }
        }

        public bool Duplex
        {
            get
            {
                return _productConfigDyn.DuplexEnabled;
            }
            set
            {
                this.SetProductConfigDyn.DuplexEnabled = value;
            }
        }


        //
        // print on both sides, duplex bind
        //

        public string DuplexBind
        {
            get 
            {
                // Returns null when the device reports no binding option, so callers can tell that
                // binding is unavailable.
                if (_productConfigDyn.DuplexBindingOptionSupported)
                {
                    return GetMappedString(_productConfigDyn.DuplexBindingOption.ToString(), _ledmStringMap);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                string v = GetReverseMappedString( value, _ledmStringMap );
                // Only a reverse-mapped value of exactly "shortEdge" selects ShortEdge; any other
                // value sets LongEdge.
                if( v.Equals( "shortEdge" ) )
                {
                    this.SetProductConfigDyn.DuplexBindingOption = DD.ImageEdgeBinding.ShortEdge;
                }
                else
                {
                    this.SetProductConfigDyn.DuplexBindingOption = DD.ImageEdgeBinding.LongEdge;
                }
            }
        }

        public ArrayList DuplexBindList
        {
            get
            {
                String[] sa = new String[_productConfigCap.DuplexBindingOptionSupport.Length];
                int i = 0;

                foreach (DD.ImageEdgeBinding eb in _productConfigCap.DuplexBindingOptionSupport)
                {
                    string tmp = _productConfigDyn.DuplexBindingOptionSupported.ToString();
                    sa[i] = tmp; ;
                    i++;
                }

                // The result comes only from the capability's supported binding options.
                return GetMappedEnumerationList(_productConfigCap.DuplexBindingOptionSupport, _ledmStringMap, true);
            }
        }


        //
        // Paper Handling as found in Paper Handling Details
        //


        public string GetSourceTraySize( string trayID )
        {
            // trayID is passed to the device object as given. The tray setters below parse it into
            // DD.InputBin with GetEnumeration, so there it must be an InputBin name such as a
            // value in SupportedTrays.
            return GetMappedString( _mediaHandlingDyn.GetMediaSizeName( trayID ), _ledmStringMap );
        }

        public ArrayList GetSourceTraySizeList( string trayID )
        {
            // Both lists read the per-tray capability, so each tray can offer its own sizes and
            // types.
            return GetMappedEnumerationList( _mediaHandlingCap.GetInputTrayCap(trayID).MediaSizeNameSupport.MediaSizeName, _ledmStringMap, true );
        }

        public string GetSourceTrayType( string trayID )
        {
            return GetMappedString( _mediaHandlingDyn.GetMediaType( trayID ), _ledmStringMap_PaperTypes );
        }

        public ArrayList GetSourceTrayTypeList( string trayID )
        {
            return GetMappedEnumerationList( _mediaHandlingCap.GetInputTrayCap(trayID).MediaTypeSupport.MediaType, _ledmStringMap_PaperTypes, true );
        }


        public void SetSourceTraySize( string traySize, string trayID )
        {
            string v = GetReverseMappedString( traySize, _ledmStringMap );

            this.SetMediaHandlingDyn.SetMediaSizeName(
                v, (DD.InputBin) GetEnumeration( trayID, typeof(DD.InputBin) ) );
        }

        public void SetSourceTrayType( string trayType, string trayID )
        {
            string v = GetReverseMappedString( trayType, _ledmStringMap_PaperTypes );

            this.SetMediaHandlingDyn.SetMediaType(
                v, (DD.InputBin) GetEnumeration( trayID, typeof(DD.InputBin) ) );
        }


        //
        //
        // old -
        // found in the Paper Handling Details menu
        //
        //

#region Paper Handling as Found in Paper Handling Details - LEDM

        public int PaperOutTime
        {
            get
            {
                // Returns -1 when the device does not support the timeout, and turns the device's
                // -1 (wait forever) into 0. A device value of -1 becomes 0 and 300 stays 300. The
                // setter writes value unchanged, without that mapping.
                if( _mediaHandlingDyn.MediaOutTimeSupported )
                {
                    // return 0 if 'wait forever'
                    if( _mediaHandlingDyn.MediaOutTime == -1 )
                    {
                        return 0;
                    }
                    return _mediaHandlingDyn.MediaOutTime;
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                this.SetMediaHandlingDyn.MediaOutTime = value;
            }
        }

        public string PaperOutAction
        {
            get
            {
                if( _mediaHandlingDyn.MediaOutActionTypeSupported )
                {
                    // return the "wait forever" string
                    if( _mediaHandlingDyn.MediaOutTime == -1 )
                    {
                        return "res_paper_out_action_wait_forever";
                    }
                    string v = _mediaHandlingDyn.MediaOutActionType.ToString();
                    return GetMappedString( v, _ledmStringMap );
                }
                else
                {
                    return null;
                }
            }
            set
            {
                DD.MediaOutActionType type;
                // If the reverse-mapped string does not parse as a MediaOutActionType, a string
                // that contains the cancelJob name still selects cancelJob; anything else rethrows
                // the parse exception.
                string i = GetReverseMappedString( value, _ledmStringMap );
                try
                {
                    type = (DD.MediaOutActionType) GetEnumeration( i, typeof(DD.MediaOutActionType) );
                }
                catch(Exception ex)
                {
                    string s = DD.MediaOutActionType.cancelJob.ToString();
                    if( i.Contains( s ) )
                        type = DD.MediaOutActionType.cancelJob;
                    else
                        throw ex;
                }
                this.SetMediaHandlingDyn.MediaOutActionType = type;
            }
        }

        //
        // The list of minValue to maxValue that the device supports. 
        // If the device supports the MediaOutTimeSupport parameter, 
        // this parameter should be present an TRUE. 
        //
        public Hashtable PaperOutTimeRange
        {
            // Passed straight through from the media-handling capability object.
            get { return _mediaHandlingCap.MediaOutTimeRange; }
        }

        //
        // returns paper-out actions, 
        // except options do not include 'wait forever'
        // since that'd be 0 seconds (illogical)
        //
        public ArrayList PaperOutActionList
        {
            get 
            {
                ArrayList actions = GetMappedEnumerationList(
                    _mediaHandlingCap.MediaOutActionTypeSupport, _ledmStringMap, true );
                ArrayList newActions = new ArrayList();
                // Compares each item's data as a string and drops only the waitIndefinitely entry.
                // The other supported actions keep their order.
                foreach( EnumerationListItem ali in actions )
                {
                    if( !ali.itemData.ToString().Equals( DD.MediaOutActionType.waitIndefinitely.ToString() ) )
                    {
                        newActions.Add( ali );
                    }
                }
                return newActions;
            }
        }


#endregion Paper Handling as Found in Paper Handling Details - LEDM
        //
        //
        // found in the Print Quality Supply Maint menu
        //
        //


#region InternalPrint - LEDM

        public bool CleaningPageSupported
        {
            get
            {
                // True when CleaningPage is among the supported job types. It requires
                // _internalPrintCap, which only a read mapper fetches.
                foreach( JobType jt in _internalPrintCap.JobTypeSupport )
                {
                    if( jt == JobType.CleaningPage )
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Sends the print request to the job URL from the internal-print capabilities. The cast
        /// requires the object manager to be an LedmXmlObjectManager.
        /// </summary>
        public void PrintCleaningPage()
        {
            ( (LedmXmlObjectManager) ObjectManager ).PrintInternalPage( JobType.CleaningPage, _internalPrintCap.JobUrl );
        }


#endregion InternalPrint - LEDM
    }
}

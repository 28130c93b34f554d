/*
 * Exposes a device's fax-upload state through LEDM data-model objects, and wraps each fax job and
 * its pages in document and page objects. The mapper constructor reads the product configuration
 * first. Only when fax is enabled does it fetch the job event and fax-upload objects together;
 * otherwise those fields stay null. FaxDocuments and GetFaxDocument walk the job list, resolve
 * each fax job's state-update string to its fax-upload object, and build LedmFaxDocument instances
 * that share the same object manager. Each document builds LedmFaxPage instances from its page
 * list, and each page fetches its raw bytes and confirms receipt through that shared manager.
 */
using System;
using System.Collections;
using Com.HP.HPXML.DD.LEDMObjects;

#region LEDM methods for the Fax Upload UI Element Page Mapper

namespace Com.HP.HPXML.Mapper 
{
    public class LedmFaxUploadElementMapper : LedmUiElementMapper, FaxUploadElementMapper 
    {
        private hpLedmProductConfigDyn  _productConfigDyn;
        private hpLedmJobEvent          _jobEvent;
        private hpLedmFaxUploadDyn      _faxUploadDyn;
        private LedmXmlObjectManager    _xmlObjectManager;

        /// <summary>
        /// Constructor only for "get" operations.
        /// </summary>
        public LedmFaxUploadElementMapper( XmlObjectManager xmlObjManager, bool set ) : base( xmlObjManager )
        {
			// Passing set as true throws before anything is fetched, so this mapper can only be
			// built for reading.
			if( true == set)
			{
				throw new InvalidOperationException( "cannot set elements into LedmFaxUploadElementMapper" );
			}

            // The product configuration is always fetched, and its FaxEnabled flag decides whether
            // the job and fax-upload objects are loaded at all.
            _productConfigDyn = (hpLedmProductConfigDyn) xmlObjManager.GetTreeObject( typeof(hpLedmProductConfigDyn) );
            if( _productConfigDyn.FaxEnabled )
            {
                // The cast requires the manager to be an LedmXmlObjectManager, or
                // InvalidCastException is raised here. Documents and pages use this typed
                // reference for their raw get and delete requests.
                _xmlObjectManager = (LedmXmlObjectManager)xmlObjManager;
                // use a static overridden GetMultipleTreeObjects in order to get the elements in an atomic operation.
                ArrayList list = new ArrayList();
                list.Add( "hpLedmJobEvent" );
                list.Add( "hpLedmFaxUploadDyn" );
                // Both objects are requested in one call with a 120000 timeout, so the job list
                // and the upload state come from the same fetch. The returned table is keyed by
                // the same type-name strings.
                Hashtable ht = xmlObjManager.GetMultipleTreeObjects( list, 120000 );

                // A key missing from the table makes the Hashtable indexer return null, and the
                // field then stays null.
                _jobEvent       = (hpLedmJobEvent) ht["hpLedmJobEvent"];
                _faxUploadDyn   = (hpLedmFaxUploadDyn) ht["hpLedmFaxUploadDyn"];
            }
        }


        #region FaxUploadElementMapper Members

        public bool IsFaxSupported
        {
            get
            {
                return _productConfigDyn.FaxSupported;
            }
        }

        public bool IsFaxEnabled
        {
            get
            {
                return _productConfigDyn.FaxEnabled;
            }
        }

        public bool IsFaxUploadSupported
        {
            get
            {
                // Reports false when _faxUploadDyn was never loaded because fax was disabled at
                // construction.
                if ( _faxUploadDyn != null && _faxUploadDyn.Supported )
                    return true;
                else
                    return false;
            }
        }

        public bool IsFaxUploadEnabled
        {
            // Requires _faxUploadDyn to be loaded, which only happens when fax was enabled at
            // construction. Callers check IsFaxUploadSupported first.
            get { return _faxUploadDyn.IsFaxUploadEnabled; }
        }

        /// <summary>
        /// Returns true only when this call changed the device: it turns upload on, records
        /// hostname as the master host and writes back just this object. If upload was already on,
        /// nothing is written and the stored master hostname is kept, even if it differs from
        /// hostname.
        /// </summary>
        public bool SetFaxUploadEnabled(string hostname)
        {
            bool furtherActionRequired;

            // check to see if Fax Upload is already enabled.
            if (_faxUploadDyn.IsFaxUploadEnabled)
                furtherActionRequired = false;
            else
            {
                // enable fax upload and set PC hostname as master hostname
                _faxUploadDyn.IsFaxUploadEnabled = true;
                _faxUploadDyn.FaxMasterHostname = hostname;

                // send changes to device
                WriteSettings(_faxUploadDyn, XmlObjectManager.SetType.SET_ONLY_THIS);
                furtherActionRequired = true;
            }

            return furtherActionRequired;
        }

        public string FaxMasterHostname
        {
            get { return _faxUploadDyn.FaxMasterHostname; }
        }

        public bool FaxUploadJobAvailable
        {
            get
            {
                // The first fax job in the Processing state makes this true. A null job event, a
                // null or empty list, or no matching job gives false.
                if( _jobEvent != null )
                {
                    if( _jobEvent.JobList != null && _jobEvent.JobList.Length > 0 )
                    {
                        foreach( Job job in _jobEvent.JobList )
                        {
                            if( job.JobCategory == JobJobCategory.Fax &&
                                job.JobState == JobJobState.Processing )
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }

        public FaxDocument[] FaxDocuments
        { 
            get
            {
                if (_jobEvent != null)
                {
                    if (_jobEvent.JobList != null && _jobEvent.JobList.Length > 0)
                    {
                        // The array is created only when the first fax job appears, so a job list
                        // with no fax jobs returns null rather than an empty array.
                        Array faxDocs = null;  // lazy instantiation
                        foreach (Job job in _jobEvent.JobList)
                        {
                            if (job.JobCategory == JobJobCategory.Fax)
                            {
                                // Each fax job's JobStateUpdate string is used twice: as the key
                                // for fetching its fax-upload object and as the document ID that
                                // GetFaxDocument matches against.
                                hpLedmFaxUploadDyn faxUploadDyn = (hpLedmFaxUploadDyn)_jobEvent.GetJobObject(job.JobStateUpdate);
                                // Growing by one and then writing the last slot appends an entry.
                                // With three fax jobs the array goes from length 1 to 2 to 3, and
                                // each step copies the earlier entries.
                                GrowArrayByOne(ref faxDocs, typeof(LedmFaxDocument));
                                AddEntryToEndOfArray(ref faxDocs, new LedmFaxDocument(faxUploadDyn, job.JobStateUpdate, job.JobUrl, _xmlObjectManager));
                            }
                        }

                        if (faxDocs != null)
                            return (LedmFaxDocument[])faxDocs;
                    }
                }
                
                return null;
            }
        }

        public FaxDocument GetFaxDocument(string documentID)
        {
            // Assumes _jobEvent was loaded, that is, fax was enabled at construction. The first
            // fax job whose JobStateUpdate equals documentID wins, a new document object is built
            // on each call, and no match gives null.
            if (_jobEvent.JobList != null && _jobEvent.JobList.Length > 0)
            {
                foreach (Job job in _jobEvent.JobList)
                {
                    if (job.JobCategory == JobJobCategory.Fax && job.JobStateUpdate.Equals(documentID))
                    {
                        hpLedmFaxUploadDyn faxUploadDyn = (hpLedmFaxUploadDyn)_jobEvent.GetJobObject(job.JobStateUpdate);
                        return new LedmFaxDocument(faxUploadDyn, job.JobStateUpdate, job.JobUrl, _xmlObjectManager);
                    }
                }
            }

            return null;
        }

        #endregion
    }


    /// <summary>
    /// Wraps one fax job. It holds the job's ID and URL strings plus the fax-upload object fetched
    /// for it, which supplies the log ID, the page list and the completion status.
    /// </summary>
    public class LedmFaxDocument : FaxDocument
    {
        private hpLedmFaxUploadDyn                          _faxUploadJob;
        private string                                      _faxJobID;
        private string                                      _faxJobUrl;
        private DD.LEDMObjects.LedmXmlObjectManager         _xmlObjectManager;

        public LedmFaxDocument(hpLedmFaxUploadDyn faxUploadJob, string faxJobID, string faxJobUrl, DD.LEDMObjects.LedmXmlObjectManager xmlObjectManager)
        {
            _faxUploadJob = faxUploadJob;
            _faxJobID = faxJobID;
            _faxJobUrl = faxJobUrl;
            _xmlObjectManager = xmlObjectManager;
        }

        #region FaxDocument Members

        public string DocumentID
        {
            get { return _faxJobID; }
        }

        public string DocumentUrl
        {
            get { return _faxJobUrl; }
        }

        public int FaxLogID
        {
            get { return _faxUploadJob.FaxLogID; }
        }

        public FaxPage[] FaxPages
        {
            get
            {
                // Builds a new LedmFaxPage for each listed page, with the page's ResourceURI as
                // its ID. A null or empty page list yields null.
                if (_faxUploadJob.FaxUploadPages != null && _faxUploadJob.FaxUploadPages.Length > 0)
                {
                    Array faxPages = null;  // lazy instantiation
                    foreach (DD.DDFax.LEDMObjects.FaxUpload.Page page in _faxUploadJob.FaxUploadPages)
                    {
                        GrowArrayByOne(ref faxPages, typeof(LedmFaxPage));
                        AddEntryToEndOfArray(ref faxPages, new LedmFaxPage(page, page.ResourceURI, _xmlObjectManager));
                    }

                    if (faxPages != null)
                        return (LedmFaxPage[])faxPages;
                }

                return null;
            }
        }

        public FaxPage GetFaxPage(string pageID)
        {
            if (_faxUploadJob.FaxUploadPages != null && _faxUploadJob.FaxUploadPages.Length > 0)
            {
                foreach (DD.DDFax.LEDMObjects.FaxUpload.Page page in _faxUploadJob.FaxUploadPages)
                {
                    // Pages are matched by ResourceURI, the same string FaxPages uses as each
                    // page's ID. pageID must not be null, because Equals is called on it.
                    if (pageID.Equals(page.ResourceURI))
                        return new LedmFaxPage(page, page.ResourceURI, _xmlObjectManager);
                }
            }

            return null;
        }

        public bool IsFaxDocumentComplete
        {
            get 
            {
                // Only the Completed operation status counts; every other status reports the
                // document as incomplete.
                if (_faxUploadJob.OperationStatus == DD.OperationStatus.Completed)
                    return true;
                else
                    return false;
            }
        }

        #endregion

        /// <summary>
        /// Replaces arrayToGrow with a new array of arrayType that is one element longer. Existing
        /// entries keep their slots and the last slot is left null; a null input becomes a
        /// one-element array. The clone is taken before reassignment so that the old contents can
        /// still be copied in.
        /// </summary>
        protected void GrowArrayByOne(ref Array arrayToGrow, Type arrayType)
        {
            Array copy = null;
            if (arrayToGrow == null)
            {
                arrayToGrow = Array.CreateInstance(arrayType, 1);
                return;
            }

            copy = (Array)arrayToGrow.Clone();
            arrayToGrow = Array.CreateInstance(arrayType, arrayToGrow.Length + 1);
            Array.Copy(copy, arrayToGrow, copy.Length);
        }

        /// <summary>
        /// Writes into the final slot, so it must follow GrowArrayByOne. Called on a null array it
        /// throws, and called twice without growing it overwrites the previous last item.
        /// </summary>
        protected void AddEntryToEndOfArray(ref Array arrayToAdd, object itemToAdd)
        {
            arrayToAdd.SetValue(itemToAdd, arrayToAdd.Length - 1);
        }
    }

    /// <summary>
    /// One uploaded fax page, keyed by its resource URI. Its image data is fetched from the device
    /// on demand, and deleting that URI confirms that the page was received.
    /// </summary>
    public class LedmFaxPage : FaxPage
    {
        private DD.DDFax.LEDMObjects.FaxUpload.Page     _page;
        private string                                  _pageID;
        private DD.LEDMObjects.LedmXmlObjectManager     _xmlObjectManager;

        public LedmFaxPage(DD.DDFax.LEDMObjects.FaxUpload.Page page, string pageID, DD.LEDMObjects.LedmXmlObjectManager xmlObjectManager)
        {
            _page = page;
            _pageID = pageID;
            _xmlObjectManager = xmlObjectManager;
        }

        #region FaxPage Members

        public string PageID
        {
            get { return _pageID; }
        }

        public string PageNumber
        {
            get 
            {
                // Takes the last path segment of the page ID; an ID ending in "/pages/3" gives
                // "3". Split always returns at least one element, so an ID with no slash is
                // returned whole, and an ID ending in a slash gives an empty string.
                string[] sa = _pageID.Split('/');
                if (sa != null && sa.Length > 0)
                    return sa[sa.Length-1];
                else
                    return null;
            }
        }

        public FaxCompressionMethod FaxCompressionMethod
        {
            get 
            {
                if (_page.FaxCompressionMethodSpecified)
                {
                    // The device value is converted by name: its ToString text is parsed as
                    // DD.DDFax.FaxCompressionMethods and then cast to FaxCompressionMethod. The
                    // name must therefore exist in the device enum, and the two enums' values must
                    // line up.
                    return (FaxCompressionMethod)Enum.Parse(typeof(DD.DDFax.FaxCompressionMethods), _page.FaxCompressionMethod.ToString());
                }
                else
                    throw new NotSupportedException("FaxCompressionMethod not specified in XML document");
            }
        }

        public bool ColorSpaceSupported
        {
            get 
            {
                // Callers check this before reading ColorSpace, which throws NotSupportedException
                // when the attribute is absent.
                return _page.ColorSpaceSpecified;
            }
        }

        public ColorSpace ColorSpace
        {
            get 
            {
                if (_page.ColorSpaceSpecified)
                {
                    return (ColorSpace)Enum.Parse(typeof(DD.ColorSpace), _page.ColorSpace.ToString());
                }
                else
                    throw new NotSupportedException("ColorSpace not specified in XML document");
            }
        }

        public FileType FileType
        {
            get 
            {
                if (_page.ImageFileEnumsSpecified)
                {
                    // Uses the same name-based conversion as FaxCompressionMethod, here from
                    // DD.ImageFileEnums to FileType.
                    return (FileType)Enum.Parse(typeof(DD.ImageFileEnums), _page.ImageFileEnums.ToString());
                }
                else
                    throw new NotSupportedException("ImageFileEnums not specified in XML document");
            }
        }

        public byte[] PageData
        {
            // Each read performs a fresh raw GET of the page URI with a 120000 timeout. Nothing is
            // cached, so callers keep the returned bytes rather than reading this property again.
            get { return _xmlObjectManager.LedmRawGetRequest(_pageID, 120000); }
        }

        /// <summary>
        /// Issues a DELETE on the page URI and then reads the manager's response code. The code is
        /// read right after the request, because CurrentResponseCode is shared state on the
        /// manager.
        /// </summary>
        public string ConfirmPageReceived()
        {
            _xmlObjectManager.DeleteRequest(_pageID, 120000);
            return _xmlObjectManager.CurrentResponseCode;
        }
        #endregion
    }
}
#endregion

/*
 * Finds the help-application path and arguments for an alert. It deserializes a link list from
 * XML, looks up the entry keyed by id and location, falls back to the id alone, and expands
 * placeholders in the entry's path and arguments. LoadLinks must run first; it sets Path and Args
 * and the link behind KeyExists, which stay null or false when the file can't be read or no entry
 * matches.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Com.HP.App.AppConstants;
using Com.HP.App.HPTools.HPDebug;

namespace Com.HP.App.Alerts.HelpAndLearnCenter
{
    /// <summary>
    /// This class resolves the path and arguments for launching the
    /// HelpAndLearnCenter application for an alert.  The xmlPath which points to
    /// an xml file must be supplied to this class.
    /// </summary>
    public class HelpAndLearnCenter
    {
       //---------------------------------------------------------------------
        // Members
        //---------------------------------------------------------------------
        AlertLink _link = null;        

       //---------------------------------------------------------------------
        // Methods
        //---------------------------------------------------------------------
        public void LoadLinks(string xmlPath, string id, string location)
        {
            // GetLinks gives null on any failure, and each later step returns null for a null
            // list.
            AlertHelpLinks links = GetLinks(xmlPath);
            _link = GetLink(links, id, location);
            Path  = GetPath(links, _link);
            Args = GetArgs(links, _link);
        }

        //---------------------------------------------------------------------
        // Properties
        //---------------------------------------------------------------------
        public bool KeyExists
        {
            // True only after a LoadLinks call that matched an entry.
            get 
            {
                return (null==_link) ? false : true;
            }
        }
        public string Path
        {
            get;
            private set;
        }
        public string Args
        {
            get;
            private set;
        }

        //---------------------------------------------------------------------
        // Static private methods
        //---------------------------------------------------------------------
        private static AlertHelpLinks GetLinks(string xmlPath)
        {
            // Any exception, such as a missing file or malformed XML, is logged at level 1 and
            // yields null.
            AlertHelpLinks links = null;

            try
            {
                using (FileStream stream = File.OpenRead(xmlPath))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(AlertHelpLinks));
                    links = serializer.Deserialize(stream) as AlertHelpLinks;
               }
            }
            catch (System.Exception ex)
            {
                DebugOutput.WriteLine("Unable to load HelpLearnCenter links:" + ex.Message, (int)HPDebugLevel.Level_1);
            }

            return links;
        }
        
        private static AlertLink GetLink(AlertHelpLinks links, string id, string location)
        {
            AlertLink link = null;

            // For example id "A12" with location "Top" searches for "A12_Top", then "A12". A null
            // or empty location searches for the id alone.
            string key = id;
            if (!string.IsNullOrEmpty(location))
              key += "_" + location;

            if (links != null && links.AlertInfo != null)
            {
                // Array.Find returns the first matching entry in file order.
                link = Array.Find(links.AlertInfo, item => item.LEDMAlertID_Location.Equals(key));
                if (link == null)
                  link = Array.Find(links.AlertInfo, item => item.LEDMAlertID_Location.Equals(id));
            }

            return link;
        }
        
        private static string GetPath(AlertHelpLinks links, AlertLink link)
        {
            string path = null;

            if (link != null &&  !string.IsNullOrEmpty(link.PathToHLC))
            {
                path = link.PathToHLC;
                // Placeholders come from the Program Files folder and from the root element of the
                // file, not from the entry.
                path = path.Replace("%PROGFILES%", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));
                path = path.Replace("%ProductSeriesName%", links.ProductSeriesName);
                path = path.Replace("%HelpAppSubPath%", links.HelpAppSubPath);
            }

            return path;
        }        
        private static string GetArgs(AlertHelpLinks links, AlertLink link)
        {
            string args = null;

            if (link != null &&  !string.IsNullOrEmpty(link.HLCArgs))
            {
                args = link.HLCArgs;
                // Uses the matched entry's key, which is the bare id when the fallback lookup
                // matched.
                args = args.Replace("%LEDMAlertID_Location%", link.LEDMAlertID_Location);
            }

            return args;
        }        
    };
}

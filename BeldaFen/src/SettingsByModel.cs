/*
 * Reads per-model settings from an XML file. The constructor stores the path, and each lookup
 * reloads the file and returns the first match's text through the ref argument. ToXPathLiteral
 * quotes the model name for the XPath predicate.
 */
using System;

namespace BeldaFen
{
    public class SettingsByModel
    {
        private string _fileName;

        public SettingsByModel(string fileName)
        {
            _fileName = fileName;
        }

        /// <summary>
        /// Returns false and leaves value_out untouched if the file is missing or nothing matches.
        /// </summary>
        public bool lookup(string Model, string id_in, ref string value_out)
        {
            if (System.IO.File.Exists(_fileName))
            {
                System.Xml.XPath.XPathNavigator m_nav;

                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                settings.DtdProcessing = System.Xml.DtdProcessing.Parse;
                settings.XmlResolver = null;
                System.Xml.XPath.XPathDocument m_Doc;
                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create( _fileName, settings ))
                {
                    m_Doc = new System.Xml.XPath.XPathDocument( reader );
                }
                m_nav = m_Doc.CreateNavigator();
                m_nav.MoveToRoot();

                System.Xml.XPath.XPathNodeIterator it;
                // For example, model A1 and id Speed give
                // /SettingsByModel/Model[@name='A1']/Speed.
                string expr = "/SettingsByModel/Model[@name=" + ToXPathLiteral( Model ) + "]/" + id_in;


                it = m_nav.Select( expr );
                if(it.MoveNext())
                {
                    // An element's Value joins all of its descendant text.
                    value_out = it.Current.Value;
                    return( true );
                }
           }
            return(false);
        }

        private static string ToXPathLiteral(string text)
        {
            if (text == null)
                text = string.Empty;
            if (!text.Contains("'"))
                return "'" + text + "'";
            if (!text.Contains("\""))
                return "\"" + text + "\"";
            // XPath 1.0 literals have no escapes, so it's becomes concat('it', "'", 's').
            return "concat('" + text.Replace("'", "', \"'\", '") + "')";
        }
    }
}

// Stand-in for the parts of System.Windows.Forms.WebBrowser (a renderer) that the Alerts part's
// CheckerSpotRequest.ParseResponse uses to read the verification service's reply: under Mono a
// WebBrowser given DocumentText never loads it (its ReadyState stays Uninitialized and the code's
// wait loop never ends). These classes, in the namespace of the code that uses them, take their
// place there: the text given is read as HTML at once, and its elements' attributes are decoded as
// a browser's document does. Nothing is shown.
using System.Collections;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Com.HP.App.Alerts
{
    /// <summary>
    /// Reads the HTML it is given; complete as soon as it has some.
    /// </summary>
    public class WebBrowser
    {
        private string _documentText;

        public string DocumentText
        {
            get { return _documentText; }
            set
            {
                _documentText = value;
                Document = value == null ? null : new HtmlDocument(value);
            }
        }

        public WebBrowserReadyState ReadyState
        {
            get { return Document == null ? WebBrowserReadyState.Uninitialized : WebBrowserReadyState.Complete; }
        }

        public HtmlDocument Document { get; private set; }
    }

    /// <summary>
    /// An HTML text, searched by tag name.
    /// </summary>
    public class HtmlDocument
    {
        private static readonly Regex Attribute = new Regex("([\\w-]+)\\s*=\\s*(?:\"([^\"]*)\"|'([^']*)'|([^\\s>]+))");
        private readonly string _html;

        public HtmlDocument(string html)
        {
            _html = html;
        }

        /// <summary>
        /// The elements with that tag, in document order, each with its attributes.
        /// </summary>
        public HtmlElementCollection GetElementsByTagName(string tagName)
        {
            HtmlElementCollection elements = new HtmlElementCollection();
            foreach (Match tag in Regex.Matches(_html, "<" + Regex.Escape(tagName) + "\\b([^>]*)>", RegexOptions.IgnoreCase))
            {
                Hashtable attributes = new Hashtable();
                foreach (Match attribute in Attribute.Matches(tag.Groups[1].Value))
                {
                    string value = attribute.Groups[2].Success ? attribute.Groups[2].Value
                        : attribute.Groups[3].Success ? attribute.Groups[3].Value : attribute.Groups[4].Value;
                    attributes[attribute.Groups[1].Value.ToLowerInvariant()] = WebUtility.HtmlDecode(value);
                }
                elements.Add(new HtmlElement(attributes));
            }
            return elements;
        }
    }

    public class HtmlElementCollection : ArrayList
    {
    }

    /// <summary>
    /// An element's attributes; an attribute it lacks reads as empty.
    /// </summary>
    public class HtmlElement
    {
        private readonly Hashtable _attributes;

        public HtmlElement(Hashtable attributes)
        {
            _attributes = attributes;
        }

        public string GetAttribute(string attributeName)
        {
            return (string)_attributes[attributeName.ToLowerInvariant()] ?? string.Empty;
        }
    }
}

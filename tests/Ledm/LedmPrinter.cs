using System;
using System.IO;
using System.Xml;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.HPXML.DD.LEDMObjects;
using Tests.App;

namespace Tests.Ledm
{
    /// <summary>
    /// The simulated LEDM printer as the program sees it: a copy of stubs/printer made the current
    /// folder, enumerated once, and the LedmXmlObjectManager of its device USB001.
    /// </summary>
    public sealed class LedmPrinter : IDisposable
    {
        public readonly PrinterFolder Folder = new PrinterFolder();
        public readonly EnumerateClientDeviceList List = new EnumerateClientDeviceList();

        public LedmPrinter()
        {
            List.Enumerate();
        }

        public ClientDevice Device
        {
            get { return List["USB001"]; }
        }

        public LedmXmlObjectManager Manager
        {
            get { return (LedmXmlObjectManager)Device["XmlObjectManager"]; }
        }

        /// <summary>
        /// The text of the first element of that name in a document of the printer; null when
        /// there is none.
        /// </summary>
        public static string Read(string document, string localName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(document);
            XmlNode node = doc.SelectSingleNode("//*[local-name()='" + localName + "']");
            return node == null ? null : node.InnerText;
        }

        public void Dispose()
        {
            List.ShutDown();
            Folder.Dispose();
        }
    }
}

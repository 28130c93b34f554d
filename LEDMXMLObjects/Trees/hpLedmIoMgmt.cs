using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The manifest of the I/O management interface: where its documents are (IoMgmt).
    /// </summary>
    public class hpLedmIoMgmt : LowEndDataModel
    {
        public hpLedmIoMgmt()
        {
        }

        public hpLedmIoMgmt(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmIoMgmt(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmIoMgmt(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }


        /// <summary>
        /// One interface of the manifest: its document (ResourceURI), the class that reads it
        /// and the namespace it is written in.
        /// </summary>
        public class Resource
        {
            public string ResourceType { get; set; }
            public string ResourceURI { get; set; }
            public string Namespace { get; set; }
        }

        [XmlElement("Resource")]
        public Resource[] Resources { get; set; }

        /// <summary>
        /// The namespaces of the interfaces the printer offers.
        /// </summary>
        public string[] GetInterfaceNamespaces()
        {
            ArrayList namespaces = new ArrayList();
            foreach (Resource resource in Resources ?? new Resource[0])
            {
                if (resource.Namespace != null && !namespaces.Contains(resource.Namespace))
                {
                    namespaces.Add(resource.Namespace);
                }
            }
            return (string[])namespaces.ToArray(typeof(string));
        }

        public LedmManifestHelper.ManifestDetails GetAdaptersManifestDetails()
        {
            return Details("Adapters", null);
        }

        public LedmManifestHelper.ManifestDetails GetWifiAdapterManifestDetails()
        {
            return Details("Adapter", null);
        }

        public LedmManifestHelper.ManifestDetails GetWifiAdapterNetworkStatsManifestDetails()
        {
            return Details("NetworkStats", null);
        }

        public LedmManifestHelper.ManifestDetails GetWifiActiveProfileManifestDetails()
        {
            return Details("ActiveProfile", null);
        }

        public LedmManifestHelper.ManifestDetails GetWifiProfilesManifestDetails()
        {
            return Details("Profiles", null);
        }

        public LedmManifestHelper.ManifestDetails GetWifiProfileManifestDetails(string id)
        {
            return Details("Profile", id);
        }

        public LedmManifestHelper.ManifestDetails GetWifiNetworksManifestDetails()
        {
            return Details("WifiNetworks", null);
        }

        public LedmManifestHelper.ManifestDetails GetWifiNetworksSsidManifestDetails(string ssid)
        {
            return Details("WifiNetworksSsid", ssid);
        }

        public LedmManifestHelper.ManifestDetails GetWifiVsaCodesManifestDetails()
        {
            return Details("VsaCodes", null);
        }

        /// <summary>
        /// The document of an interface (with the argument appended to its address) and the
        /// class that reads it; null when the printer does not offer it.
        /// </summary>
        private LedmManifestHelper.ManifestDetails Details(string resourceType, string argument)
        {
            foreach (Resource resource in Resources ?? new Resource[0])
            {
                if (resource.ResourceType == resourceType)
                {
                    Type rootType = typeof(hpLedmIoMgmt).Assembly.GetType("Com.HP.HPXML.DD.LEDMObjects.IOMgmt." + (resourceType == "WifiNetworksSsid" ? "WifiNetworks" : resourceType == "ActiveProfile" ? "Profile" : resourceType));
                    return new LedmManifestHelper.ManifestDetails(resource.ResourceURI + (argument ?? string.Empty), rootType);
                }
            }
            return null;
        }
    }
}

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// Reads interface manifests.
    /// </summary>
    public class LedmManifestHelper
    {
        /// <summary>
        /// Where an interface's document is and the class that reads it.
        /// </summary>
        public class ManifestDetails
        {
            public ManifestDetails(string uri, Type rootElementType)
            {
                Uri = uri;
                RootElementType = rootElementType;
            }

            public string Uri { get; private set; }
            public Type RootElementType { get; private set; }
        }
    }

    /// <summary>
    /// The printer has no I/O management manifest.
    /// </summary>
    public class NoIoMgmtManifestException : Exception
    {
        public NoIoMgmtManifestException(string message)
            : base(message)
        {
        }
    }
}

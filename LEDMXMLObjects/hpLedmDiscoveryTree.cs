using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.App.HPTools.LogTools;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The printer's list of its documents, /DevMgmt/DiscoveryTree.xml: each SupportedTree gives
    /// where a document is (ResourceURI) and which data object reads it (ResourceType, the
    /// object's class name after a prefix, e.g. "ledm:hpLedmProductConfigDyn"); each SupportedIfc
    /// gives the manifest (ManifestURI) of an interface of several documents.
    /// </summary>
    public class hpLedmDiscoveryTree : LowEndDataModel
    {
        /// <summary>
        /// One entry of the list: a document or an interface manifest.
        /// </summary>
        public class Resource
        {
            public string ResourceURI;
            public string ManifestURI;
            public string ResourceType;

            /// <summary>
            /// The class name the ResourceType names.
            /// </summary>
            public string TypeName
            {
                get { return ResourceType == null ? null : ResourceType.Substring(ResourceType.IndexOf(':') + 1).Trim(); }
            }
        }

        public string Revision;

        [XmlElement("SupportedTree")]
        public Resource[] SupportedTree;

        [XmlElement("SupportedIfc")]
        public Resource[] SupportedIfc;

        public hpLedmDiscoveryTree()
        {
        }

        public hpLedmDiscoveryTree(byte[] xml)
            : base(xml, null)
        {
        }

        /// <summary>
        /// The class names of the documents the printer has.
        /// </summary>
        [XmlIgnore]
        public ArrayList TreeTypeNames
        {
            get
            {
                ArrayList names = new ArrayList();
                foreach (Resource tree in SupportedTree ?? new Resource[0])
                {
                    names.Add(tree.TypeName);
                }
                return names;
            }
        }

        /// <summary>
        /// Where the document read by the named class is; null when the printer has none.
        /// </summary>
        public string GetTreeUri(string className)
        {
            return Find(SupportedTree, className, false);
        }

        /// <summary>
        /// Where the manifest of the named interface is; null when the printer has none, except
        /// for the I/O management interface (hpLedmIoMgmt), whose absence throws
        /// NoIoMgmtManifestException: the printer has no network adapters to manage.
        /// </summary>
        public string GetInterfaceManifestUri(string className, HPLogger logger)
        {
            string uri = Find(SupportedIfc, className, true);
            if (logger != null)
            {
                logger.LogInfo("Manifest of " + className + ": " + (uri ?? "none"), LogMessageType.Verbose);
            }
            if (uri == null && className == typeof(hpLedmIoMgmt).Name)
            {
                throw new NoIoMgmtManifestException("The printer has no I/O management manifest");
            }
            return uri;
        }

        public bool DoesTreeExist(Type treeType)
        {
            return treeType != null && GetTreeUri(treeType.Name) != null;
        }

        private static string Find(Resource[] resources, string className, bool manifest)
        {
            foreach (Resource resource in resources ?? new Resource[0])
            {
                if (resource.TypeName == className)
                {
                    return manifest ? resource.ManifestURI : resource.ResourceURI;
                }
            }
            return null;
        }
    }
}

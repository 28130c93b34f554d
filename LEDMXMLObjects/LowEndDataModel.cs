using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// Base of the LEDM data objects. Each object is one printer document: its root element is the
    /// class name without "hpLedm" (hpLedmProductConfigDyn is &lt;ProductConfigDyn&gt;), every
    /// element is in the namespace LedmNamespace, and the object's serialized members are the
    /// document's elements (XmlSerializer). A member of a value type has a companion
    /// ...Specified flag set by its setter, so an object made empty for writing carries only
    /// the values the caller set.
    /// The constructors every data object has: (byte[] document, discovery tree) reads a
    /// document (a single byte stands for a document the printer does not have: the object is
    /// then empty and not Supported); (discovery tree) makes an empty object to write;
    /// (string document, discovery tree) reads a document given as text.
    /// </summary>
    public abstract class LowEndDataModel : XmlDataModel
    {
        /// <summary>
        /// The namespace of every LEDM document (invented).
        /// </summary>
        public const string LedmNamespace = "http://www.devices.example/schemas/ledm/2010/01/01";

        private static readonly Hashtable _serializers = Hashtable.Synchronized(new Hashtable());
        private string[][] _interfaceVersions;

        /// <summary>
        /// The two versions of the IP address tables of the I/O configuration; the parts of the
        /// program name each in their own spelling.
        /// </summary>
        public enum LEDMVersion
        {
            IpAddressTableVersion1 = 1,
            v1_0 = 1,
            version_1_5_0 = 1,
            IpAddressTableVersion2 = 2,
            v2_1 = 2,
            version_1_6 = 2
        }

        protected LowEndDataModel()
        {
        }

        protected LowEndDataModel(hpLedmDiscoveryTree discoveryTree)
        {
            DiscoveryTree = discoveryTree;
            Supported = discoveryTree == null || discoveryTree.DoesTreeExist(GetType());
        }

        protected LowEndDataModel(byte[] xml, hpLedmDiscoveryTree discoveryTree)
        {
            DiscoveryTree = discoveryTree;
            if (xml != null && xml.Length > 1)
            {
                using (Stream stream = new MemoryStream(xml))
                {
                    CopyFrom(Serializer(GetType()).Deserialize(stream));
                }
                Supported = true;
            }
        }

        protected LowEndDataModel(string xml, hpLedmDiscoveryTree discoveryTree)
        {
            DiscoveryTree = discoveryTree;
            // Text decoded from a written buffer may keep the byte-order mark and the buffer's
            // unused zero bytes (BeldaFen StoreLEDMSettingsToHost).
            using (TextReader reader = new StringReader(xml.Trim('\uFEFF', '\0')))
            {
                CopyFrom(Serializer(GetType()).Deserialize(reader));
            }
            Supported = true;
        }

        /// <summary>
        /// The discovery tree the object was made with; null when none was given.
        /// </summary>
        [XmlIgnore]
        public hpLedmDiscoveryTree DiscoveryTree { get; private set; }

        /// <summary>
        /// Whether the printer has this document.
        /// </summary>
        [XmlIgnore]
        public bool Supported { get; protected set; }

        /// <summary>
        /// The data object class right below LowEndDataModel that this object's class derives from
        /// (its own class when it derives from LowEndDataModel itself).
        /// </summary>
        [XmlIgnore]
        public Type BaseTreeType
        {
            get
            {
                Type type = GetType();
                while (type.BaseType != typeof(LowEndDataModel))
                {
                    type = type.BaseType;
                }
                return type;
            }
        }

        /// <summary>
        /// Whether a write of this object takes EnabledApplications from what the printer holds.
        /// </summary>
        [XmlIgnore]
        public virtual bool DoGetEnabledApplicationsFromDevice
        {
            get { return false; }
        }

        [XmlIgnore]
        public virtual bool DoGetEnabledFeaturesFromDevice
        {
            get { return false; }
        }

        [XmlIgnore]
        public virtual bool DoGetEnabledIpVersionsFromDevice
        {
            get { return false; }
        }

        [XmlIgnore]
        public virtual object EnabledApplications { get; set; }

        [XmlIgnore]
        public virtual object EnabledFeatures { get; set; }

        [XmlIgnore]
        public virtual object EnabledIPVersions { get; set; }

        /// <summary>
        /// The interface versions an object can work with, each a list of namespaces.
        /// </summary>
        [XmlIgnore]
        public string[][] RegisterInterfaceVersions
        {
            set { _interfaceVersions = value; }
        }

        /// <summary>
        /// The registered version chosen by DetermineBestInterfaceVersion; null when none fits.
        /// </summary>
        [XmlIgnore]
        public string[] TreeTypeVersion { get; private set; }

        /// <summary>
        /// Chooses the first registered version whose namespaces the printer all offers.
        /// </summary>
        public void DetermineBestInterfaceVersion(string[] offeredNamespaces)
        {
            TreeTypeVersion = null;
            if (_interfaceVersions == null || offeredNamespaces == null)
            {
                return;
            }
            foreach (string[] version in _interfaceVersions)
            {
                if (Array.TrueForAll(version, ns => Array.IndexOf(offeredNamespaces, ns) >= 0))
                {
                    TreeTypeVersion = version;
                    return;
                }
            }
        }

        /// <summary>
        /// The object as a document.
        /// </summary>
        public override string ExtractXmlData()
        {
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add(string.Empty, LedmNamespace);
            StringBuilder text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                Serializer(GetType()).Serialize(writer, this, namespaces);
            }
            return text.ToString();
        }

        public override string ToString()
        {
            return GetType().Name + " " + ExtractXmlData();
        }

        /// <summary>
        /// Takes the values of an object of the same class read by the serializer.
        /// </summary>
        private void CopyFrom(object read)
        {
            for (Type type = GetType(); type != typeof(LowEndDataModel); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    field.SetValue(this, field.GetValue(read));
                }
            }
        }

        private static XmlSerializer Serializer(Type type)
        {
            XmlSerializer serializer = (XmlSerializer)_serializers[type];
            if (serializer == null)
            {
                XmlRootAttribute root = new XmlRootAttribute(type.Name.StartsWith("hpLedm") ? type.Name.Substring(6) : type.Name);
                root.Namespace = LedmNamespace;
                serializer = new XmlSerializer(type, null, new Type[0], root, LedmNamespace);
                _serializers[type] = serializer;
            }
            return serializer;
        }
    }
}

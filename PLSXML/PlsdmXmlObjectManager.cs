// Written for this project: stands in for the missing PLS device data layer, PlsdmXmlObjectManager
// (each PLS printer's device["XmlObjectManager"]) and ObjectToKeyValueMapper, with the members HPAppTools
// AppUtilities and TMCarePackDevice call.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.HPXML.Mapper;

namespace Com.HP.HPXML.PLSXML
{
    /// <summary>
    /// Reads and writes a PLS printer's trees through the device service. A tree is the document
    /// /hp/device/&lt;tree name in lower case, words joined by '_'&gt;.xml (PrintModes is
    /// /hp/device/print_modes.xml) and reads into the class Com.HP.HPXML.PLSXML.&lt;tree name&gt;
    /// (StaticTree into StaticTree.Phx). Settings are written as form posts of key=value pairs to
    /// the printer's form page; whole objects are posted as XML to their tree. Every call gives
    /// back null as its error on success, else the response code as text ("904" when the printer
    /// does not answer); connection state and CurrentResponseCode follow the base class.
    /// </summary>
    public class PlsdmXmlObjectManager : XmlObjectManager
    {
        /// <summary>
        /// The printer's form page, which takes settings as key=value pairs.
        /// </summary>
        public const string FormUrl = "/hp/device/set_config.html";

        private const string NotPls = "PLS printers have no LEDM trees; use GetRawXmlObject";

        /// <summary>
        /// A manager for the device's PLS trees; the device is polled at its product information.
        /// </summary>
        public PlsdmXmlObjectManager(ClientDevice device, string devGuid, IBeldaFenService service, bool deviceConnected)
            : base(device, devGuid, service, deviceConnected, TreeUrl("ProductInformation"))
        {
        }

        /// <summary>
        /// The address of a tree: "AlertTreeSupplyStatus" gives /hp/device/alert_tree_supply_status.xml.
        /// </summary>
        public static string TreeUrl(string treeName)
        {
            StringBuilder url = new StringBuilder("/hp/device/");
            for (int i = 0; i < treeName.Length; i++)
            {
                if (i > 0 && char.IsUpper(treeName[i]))
                {
                    url.Append('_');
                }
                url.Append(char.ToLowerInvariant(treeName[i]));
            }
            return url.Append(".xml").ToString();
        }

        /// <summary>
        /// The tree read into its object; null when the printer gives none (see error). A document
        /// that does not read throws SerializationException.
        /// </summary>
        public object GetRawXmlObject(string name, out string error, int timeout)
        {
            byte[] data = GetRawData(name, out error, timeout);
            if (data == null)
            {
                return null;
            }
            Type type = name == "StaticTree" ? typeof(StaticTree.Phx) : typeof(PlsdmXmlObjectManager).Assembly.GetType("Com.HP.HPXML.PLSXML." + name);
            return DeserializeXmlIntoObject(data, type);
        }

        /// <summary>
        /// The tree's document as the printer sends it; null when it sends none (see error).
        /// </summary>
        public byte[] GetRawData(string name, out string error, int timeout)
        {
            byte[] data = GetTreeData(TreeUrl(name), timeout);
            error = Error(data == null);
            DebugOutput.WriteLine("PlsdmXmlObjectManager.GetRawData({0}): {1}", DebugOutput.FLOW_LEVEL, name, error ?? "read");
            return data;
        }

        /// <summary>
        /// Posts the object as XML to the tree of its class name (e.g. a whole phone book).
        /// </summary>
        public void SetRawXmlObject(object obj, out string error, int timeout)
        {
            SetRawDataToUrl(TreeUrl(obj.GetType().Name), SerializeObjectIntoXml(obj), out error, timeout);
        }

        /// <summary>
        /// Posts a tree's settings, given as key=value pairs, to the printer's form page, which
        /// knows each key's tree.
        /// </summary>
        public void SetRawDataToTreeName(string treeName, string data, out string error, int timeout)
        {
            DebugOutput.WriteLine("PlsdmXmlObjectManager.SetRawDataToTreeName({0})", DebugOutput.FLOW_LEVEL, treeName);
            SetRawDataToUrl(FormUrl, data, out error, timeout);
        }

        /// <summary>
        /// Posts the data to the address.
        /// </summary>
        public void SetRawDataToUrl(string url, string data, out string error, int timeout)
        {
            SetData(url, data, SetType.Post, timeout);
            error = Error(false);
            DebugOutput.WriteLine("PlsdmXmlObjectManager.SetRawDataToUrl({0}): {1}", DebugOutput.FLOW_LEVEL, url, error ?? "written");
        }

        /// <summary>
        /// The response code of the last request when it failed, "904" when the printer is not
        /// connected or nothing came back, else null.
        /// </summary>
        private string Error(bool nothingBack)
        {
            if (!string.IsNullOrEmpty(CurrentResponseCode))
            {
                return CurrentResponseCode;
            }
            return nothingBack || !IsDeviceConnected ? "904" : null;
        }

        #region XmlObjectManager members

        public override string DevicePort
        {
            set { _port = value; }
        }

        public override string DeviceAddress
        {
            set { _connectionInfo = value; }
        }

        public override ConnectionType DeviceConnectionType
        {
            get { return _connType; }
            set { _connType = value; }
        }

        public override string TestFileLocation
        {
            set { _fileLocation = value; }
        }

        public override UiElementMapper GetUiElementMapper(string uiElementMapperName)
        {
            return GetUiElementMapperDataModel(uiElementMapperName, UiElementMapperClassDataModel.PLSXML, false);
        }

        public override UiElementMapper GetNewSettableUiElementMapper(string uiElementMapperName)
        {
            return GetUiElementMapperDataModel(uiElementMapperName, UiElementMapperClassDataModel.PLSXML, true);
        }

        public override void DeleteRequest(string url)
        {
            SetData(url, null, SetType.Delete);
        }

        /// <summary>
        /// Nothing is kept between requests.
        /// </summary>
        public override void CleanUp()
        {
        }

        // The LEDM data-model members: a PLS printer has none of these trees.

        public override XmlDataModel GetTreeObject(string treeName, int timeOut) { throw new NotSupportedException(NotPls); }
        public override XmlDataModel GetTreeObject(string treeName) { throw new NotSupportedException(NotPls); }
        public override XmlDataModel GetTreeObject(Type treeType, int timeOut) { throw new NotSupportedException(NotPls); }
        public override XmlDataModel GetTreeObject(Type treeType) { throw new NotSupportedException(NotPls); }
        public override XmlDataModel GetNewSettableLedmObject(string treeName) { throw new NotSupportedException(NotPls); }
        public override XmlDataModel GetNewSettableLedmObject(Type treeType) { throw new NotSupportedException(NotPls); }
        public override byte[] SetLedmObject(string treeName, string body, SetType setMethod, int timeOut) { throw new NotSupportedException(NotPls); }
        public override byte[] SetLedmObject(string treeName, string body, SetType setMethod) { throw new NotSupportedException(NotPls); }
        public override byte[] SetLedmObject(XmlDataModel ledmObj, SetType setMethod, int timeOut) { throw new NotSupportedException(NotPls); }
        public override byte[] SetLedmObject(XmlDataModel ledmObj, SetType setMethod) { throw new NotSupportedException(NotPls); }
        public override bool GetMultipleTreeObjects(ArrayList treeNames, out Hashtable treeObjects, out Hashtable treeResponses, int timeOut) { throw new NotSupportedException(NotPls); }
        public override bool GetMultipleTreeObjects(ArrayList treeNames, out Hashtable treeObjects, out Hashtable treeResponses) { throw new NotSupportedException(NotPls); }
        public override Hashtable GetMultipleTreeObjects(ArrayList treeNames, int timeOut) { throw new NotSupportedException(NotPls); }
        public override Hashtable GetMultipleTreeObjects(ArrayList treeNames) { throw new NotSupportedException(NotPls); }

        #endregion
    }

    /// <summary>
    /// The settings of a PLS object as the key=value pairs of a form post: each public field, keyed
    /// by its name after the names of the fields that hold it (PrintModes.PlainMediaType.Fusing is
    /// PlainMediaTypeFusing). Left out: the value lists (fields named ...List), the [XmlIgnore]
    /// ...Specified flags, values whose Specified flag is false, values whose list is null (options
    /// the printer lacks), and null fields.
    /// </summary>
    public class ObjectToKeyValueMapper
    {
        private readonly NameValueCollection _elements = new NameValueCollection();

        /// <summary>
        /// Maps the object; the device is the one it was read from.
        /// </summary>
        public ObjectToKeyValueMapper(object xmlObject, ClientDevice device)
        {
            Add(xmlObject, "");
        }

        public NameValueCollection Elements
        {
            get { return _elements; }
        }

        private void Add(object obj, string prefix)
        {
            Type type = obj.GetType();
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object value = field.GetValue(obj);
                FieldInfo specified = type.GetField(field.Name + "Specified");
                FieldInfo list = type.GetField(field.Name + "List");
                if (value == null || field.Name.EndsWith("List") || field.IsDefined(typeof(XmlIgnoreAttribute), false)
                    || (specified != null && !(bool)specified.GetValue(obj)) || (list != null && list.GetValue(obj) == null))
                {
                    continue;
                }
                if (value is string || value.GetType().IsValueType)
                {
                    _elements[prefix + field.Name] = Convert.ToString(value, CultureInfo.InvariantCulture);
                }
                else
                {
                    Add(value, prefix + field.Name);
                }
            }
        }
    }
}

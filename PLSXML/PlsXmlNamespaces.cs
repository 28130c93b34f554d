// Written for this project: the PLS XML data classes (Com.HP.HPXML.PLSXML and its sub-namespaces)
// are not in the repo. The namespace URIs are invented.
namespace Com.HP.HPXML.PLSXML
{
    /// <summary>
    /// XML namespaces of the PLS documents. Device is the one BeldaFen StoreSettingsToHost expects in
    /// the trees it saves (its skip-node paths use it).
    /// </summary>
    internal static class PlsXmlNamespaces
    {
        internal const string Device = "http://schemas.example/imaging/pls/dev/1.0";
        internal const string Trees = "http://schemas.example/imaging/pls/trees/1.0";
    }
}

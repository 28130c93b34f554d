/*
 * Exposes four editable text settings, each paired with a read-only length value, plus a
 * WriteSettings method that takes an XmlObjectManager.SetType argument.
 */
namespace Com.HP.HPXML.Mapper
{
    public interface DeviceInfoPageElementMapper
    {
        void WriteSettings(XmlObjectManager.SetType setMethod);

        string DeviceDescription { get; set; }
        int DeviceDescriptionStringLength { get; }
        string AssetNumber { get; set; }
        int AssetNumberStringLength { get; }
        string CompanyName { get; set; }
        int CompanyNameStringLength { get; }
        string ContactPerson { get; set; }
        int ContactPersonStringLength { get; }
    }
}

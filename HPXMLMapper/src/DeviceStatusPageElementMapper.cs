/*
 * Exposes device status read-only: arrays of status messages, alerts and supplies, color and fax
 * flags, and a method returning supported consumable label codes.
 */
namespace Com.HP.HPXML.Mapper
{
    public interface DeviceStatusPageElementMapper
    {
        bool ColorSupported { get;  }
        bool FaxSupported { get;  }
        UiElementMapper.UiStatusCategory[] StatusMessages { get; }
        AlertTableData[] AlertTable { get;  }
        SuppliesStatusData[] SuppliesStatus { get; }
        UiElementMapper.UiConsumableLabelCodes[] getSupportedConsumableLabelCodes();
    }
}

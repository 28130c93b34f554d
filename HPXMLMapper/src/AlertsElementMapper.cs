namespace Com.HP.HPXML.Mapper {
    /// <summary>
    /// This method streamlines the access to Alerts and provides a common interface 
    /// to the AlertsElementMapper classes for Web Services and Device System.  
    /// </summary>
    public interface AlertsElementMapper {
        /// <summary>
        /// Gets whether the device has color capability.
        /// </summary>
        /// <returns>True for printers with a color capability.</returns>
        bool ColorSupported { get;}

        /// <summary>
        /// Gets whether the device is a facsimile device.
        /// </summary>
        /// <returns>True for facsimile capable devices. False otherwise.</returns>
        bool FaxSupported { get;}

        /// <summary>
        /// Returns status message code
        /// </summary>
        /// <returns>UiStatusCategory instance.</returns>
        UiElementMapper.UiStatusCategory[] StatusMessages { get;}

        /// <summary>
        /// Returns the alerts that are stored in the alerts table.
        /// </summary>
        /// <returns>Entries of the alerts table.</returns>
        AlertTableData[] AlertTable { get;}

        /// <summary>
        /// Returns status of the supplies
        /// </summary>
        /// <returns>Gets status of a single consumable component code (such as black colorant)</returns>
        SuppliesStatusData[] SuppliesStatus { get;}

        /// <summary>
        /// Returns the supported consumables list.
        /// </summary>
        /// <returns>Array of supported consumables.</returns>
        UiElementMapper.UiConsumableLabelCodes[] getSupportedConsumableLabelCodes();
    }
}

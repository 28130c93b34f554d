namespace Com.HP.App.HPTools.Storage
{
    /// <summary>
    /// A management application of the DfA section: the registry key of its policy values
    /// ($$HostID$$ and $$DeviceID$$ stand for the host's and the printer's address).
    /// </summary>
    public class ManifestDfAManagementApplication
    {
        public ManifestDfARegKey RegKey;
    }
}

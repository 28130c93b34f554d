namespace Com.HP.App.AppConstants
{
    /// <summary>
    /// Files of the program, relative to its folder.
    /// </summary>
    public struct IHWEPConstants_Fields
    {
        public const string GlobalStringsPropertiesFile = "defaults/strings/global.properties";
    }
}

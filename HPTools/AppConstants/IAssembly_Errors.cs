namespace Com.HP.App.AppConstants
{
    /// <summary>
    /// The first part of an error number in the error log: the part of the program that logs it
    /// (the error's own number follows, e.g. "HPAppTools18").
    /// </summary>
    public struct IAssembly_Errors
    {
        public const string HPAppTools_ErrorVer = "HPAppTools";
        public const string FrameworkUI_ErrorVer = "FrameworkUI";
        public const string BeldaFen_ErrorVer = "BeldaFen";

        /// <summary>
        /// Errors of the printers shown to the user (the error list's ids).
        /// </summary>
        public const string Operational_Error = "Operational";
    }
}

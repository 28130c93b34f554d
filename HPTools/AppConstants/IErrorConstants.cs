namespace Com.HP.App.AppConstants
{
    /// <summary>
    /// The error list (DefaultsDirectory/errorlist.xml): &lt;Error id=".."&gt; elements, each with
    /// a Text1 and an optional Text2 string key.
    /// </summary>
    public struct IErrorConstants
    {
        public const string ErrorListXMLFile = "errorlist.xml";
        public const string ErrorEntry = "Error";
        public const string ErrorIDAtribName = "id";
        public const string ErrorText1Tag = "Text1";
        public const string ErrorText2Tag = "Text2";
    }
}

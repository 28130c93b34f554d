namespace Com.HP.FrameworkUI
	{
	/// <summary>
	/// The Error Constants used by FramwworkUI components.
	/// </summary>
	public struct IFrameworkUI_ErrorConstants
		{
		/// <summary>
		/// Codes are two-digit strings, not numbers, so the leading zero is kept when they are
		/// shown or compared.
		/// </summary>
		public static readonly string Unhandled_Exception = "00";
		public static readonly string Non_Error_Event = "01";
		public static readonly string HTML_Template_Missing = "02";
        public static readonly string AllPrinterSummary_Thread_Exception = "03";
        public static readonly string Privacy_Page_Error = "04";

		}
	}

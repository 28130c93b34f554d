namespace Com.HP.App.Alerts
{
	/// <summary>
	///	Constants Table enumerating the Individual Component error description's.
	/// </summary>
	/// <seealso cref="IAssemblyConstants"/>	
	public struct IFrameworkUI_ErrorConstants
	{
		/// <summary>"00"</summary>
		public static readonly string Unhandled_Exception					= "00";

		/// <summary>"01"</summary>
		public static readonly string Non_Error_Event						= "01";
		
		/// <summary>"02"</summary>
		public static readonly string HTML_Template_Missing					= "02";

		/// <summary>"03"</summary>
		public static readonly string AllPrinterSummary_Thread_Exception	= "03";

		/// <summary>"04"</summary>
		public static readonly string Privacy_Page_Error					= "04";

	}
}

namespace Com.HP.App.Alerts
{

	/// <summary>
	/// Description of IAlerts_ErrorConstants.
	/// </summary>
	//////////////////////////////////////////////////////////////////////
	public struct IAlerts_ErrorConstants
	{
		///	------------------------------------------------------------									
		///<summary>Error code: - id of event</summary>
		public static readonly string Non_Error_Event			= "01";
		///	------------------------------------------------------------									
		///<summary>Error code: - Notification Tree is null</summary>
		public static readonly string Notification_Tree_Null	= "02";
		///	------------------------------------------------------------									
		///<summary>Error code: - error using supply link</summary>
		public static readonly string Supply_Link_Error			= "03";
	} // IAlerts_ErrorConstants
}

using System;

using Com.HP.HPXML;

namespace Com.HP.App.Alerts {
	
	
	/// <summary>
	/// Information about a snoozed alert
	/// </summary>
	public class SnoozedAlertInfo {
		/// <summary>
		/// All properties are read-only; values are fixed by the constructor.
		/// </summary>
		public System.String PrinterID {
			get {
				return _printerID;
			}
			
		}
		public System.DateTime TimeToShow {
			get {
				return _timeToShow;
			}
			
		}
		public System.TimeSpan TimeSpanUntilShow {
			get {
				return _timeSpanUntilShow;
			}
			
		}
		/// <summary>
		/// The array passed to the constructor is stored and returned as is, so changes made by the
		/// caller show up here.
		/// </summary>
		public short[] ErrorCodes {
			get {
				return _errorCodes;
			}
			
		}
		public AlertTableData AlertTableData {
			get {
				return _alertTableData;
			}
			
		}
		
		/// <summary>
		/// Printer ID
		/// </summary>
		private System.String _printerID;
		
		/// <summary>
		/// Time alert should popup
		/// </summary>
		private System.DateTime _timeToShow = System.DateTime.Now;
		
		/// <summary>
		/// Time span until alert should popuup.
		/// </summary>
		private System.TimeSpan _timeSpanUntilShow = System.TimeSpan.Zero;
		
		/// <summary>
		/// Error codes involved in alert
		/// </summary>
		private short[] _errorCodes;
		
		/// <summary>
		/// The same alert table data used by AlertInfo
		/// </summary>
		private AlertTableData _alertTableData;
		
		/// <summary>Class constructor</summary>
		/// <param name="printerID">The printerID</param>
		/// <param name="timeToShow">Time at which alert should be displayed again</param>
		/// <param name="timeSpanUntilShow">TimeSpan before alert should be displayed again</param>
		/// <param name="errorCodes">Error codes from alert event</param>
		/// <param name="alertTableData">AlertTableData for alert event</param>
        public SnoozedAlertInfo(String printerID, System.DateTime timeToShow, TimeSpan timeSpanUntilShow, short[] errorCodes, AlertTableData alertTableData)
		{
			// No argument is checked, so any of the reference values may be null.
			_printerID = printerID;
			_timeToShow = timeToShow;
			_timeSpanUntilShow = timeSpanUntilShow;
			_errorCodes = errorCodes;
			_alertTableData = alertTableData;
		}
	}
}

/*
 * Keeps a list of snoozed alerts, one packet per printer and show time. Each packet carries either
 * legacy error codes or alert table data, depending on which AddAlert overload made it. Binary
 * serialization stores a version next to the list, and loading accepts only major.minor 1.0.
 */
namespace Com.HP.App.Alerts
{
	using System;
	using System.Collections;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using Com.HP.App.HPTools;
	using Com.HP.App.HPTools.HPDebug;
	using Com.HP.HPXML;


	/// <summary>
	/// Description of SnoozedPersistance.
	/// </summary>
	[Serializable]
	public class SnoozedPersistance : IObjectPersistence, ISerializable
	{
		#region SnoozedAlertPacket
		/// <summary>
		/// Exactly one of errorCodes and alertTableData is set by AddAlert. The other is left null.
		/// </summary>
		[Serializable]
		public struct SnoozedAlertPacket
		{
			public string printerID;
			public DateTime timeToShow;
			public TimeSpan timeSpanUntilShow;
			public short[] errorCodes;
			public AlertTableData alertTableData;
		}
		#endregion

		public SnoozedPersistance()
		{
			_collectionOfAlerts = new ArrayList();
		}
		
		private void PersistData()
		{
		}

		ArrayList _collectionOfAlerts = null ;

		public void AddAlert(string PrinterID, DateTime TimeToShow, TimeSpan TimeUntilShow, short[] ErrorCodes)
		{
			SnoozedAlertPacket packet = new SnoozedAlertPacket();
			packet.printerID = PrinterID;
			packet.timeToShow = TimeToShow;
			packet.timeSpanUntilShow = TimeUntilShow;
			packet.errorCodes = ErrorCodes;
			packet.alertTableData = null;
			_collectionOfAlerts.Add(packet);
		}

		public void AddAlert(string PrinterID, DateTime TimeToShow, TimeSpan TimeUntilShow, AlertTableData alertTableData)
		{
			SnoozedAlertPacket packet = new SnoozedAlertPacket();
			packet.printerID = PrinterID;
			packet.timeToShow = TimeToShow;
			packet.timeSpanUntilShow = TimeUntilShow;
			packet.errorCodes = null;
			packet.alertTableData = alertTableData;
			_collectionOfAlerts.Add(packet);
		}



		/// <summary>
		/// Matches on printer ID and show time only. TimeUntilShow and ErrorCodes are not compared.
		/// If several packets match, the last one found is removed.
		/// </summary>
		public void RemoveAlert(string PrinterID, DateTime TimeToShow, TimeSpan TimeUntilShow, short[] ErrorCodes)
		{
			if (_collectionOfAlerts != null)
			{
				SnoozedAlertPacket packetToRemove = new SnoozedAlertPacket();
				foreach (SnoozedAlertPacket packet in _collectionOfAlerts)
				{
					if (packet.printerID == PrinterID && packet.timeToShow == TimeToShow)
					{
						packetToRemove = packet;
					}
				}
				// If nothing matched, a default packet is passed in. ArrayList.Remove compares
				// struct fields, so nothing is removed unless a stored packet equals the default.
				_collectionOfAlerts.Remove(packetToRemove);
			}
		}

		/// <summary>
		/// Compares table data through ToString; a stored packet with null table data is
		/// skipped.
		/// </summary>
		public void RemoveAlert(string PrinterID, DateTime TimeToShow, TimeSpan TimeUntilShow, AlertTableData alertTableData)
		{
			if (_collectionOfAlerts != null)
			{
				SnoozedAlertPacket packetToRemove = new SnoozedAlertPacket();
				foreach (SnoozedAlertPacket packet in _collectionOfAlerts)
				{
					if ((packet.printerID == PrinterID) && 
						(packet.timeToShow == TimeToShow) && 
						(packet.alertTableData != null) &&
						(packet.alertTableData.ToString() == alertTableData.ToString()))
					{
						packetToRemove = packet;
					}
				}
				_collectionOfAlerts.Remove(packetToRemove);
			}
		}

		public ArrayList CollectionOfAlerts
		{
			get 
			{
				return _collectionOfAlerts; 
			}
		}

		#region Implement ISerializable
		protected SnoozedPersistance(SerializationInfo info, 
			StreamingContext context)
		{
			// The Version property already holds its field initializer here, so its type can be
			// used for the lookup. The stored version itself is not copied back into _version.
			System.Version savedVersion = (System.Version) info.GetValue("Version", Version.GetType());
			string v = savedVersion.ToString(2);

			switch (v)
			{
				case "1.0" :
				{
					_collectionOfAlerts = new ArrayList();
					_collectionOfAlerts = (ArrayList) info.GetValue("CollectionOfAlerts", _collectionOfAlerts.GetType()); 
					break;
				}
				default :
				{
					string s = String.Format("StateDevice: Version {0} is not supported.", 
						savedVersion.ToString(2));
					// Any other major.minor, such as 2.0, stops loading with a
					// SerializationException.
					throw new SerializationException(s);
				}
			}
		}

		protected System.Version _version = new System.Version("1.0.0.0");
		public System.Version Version
		{
			get { return _version;  }
			set { _version = value; }
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Version", Version);
			info.AddValue("CollectionOfAlerts", _collectionOfAlerts); 
		}
		#endregion 

	}//	end of SnoozedPersistance.cs
}

/*
 * Reads a device's color usage job log and product identity for display, and lets the caller clear
 * that log. The constructor fetches the product logs (dynamic and capabilities) and product
 * configuration trees in one batch, and it throws unless each one came back with response code
 * 200. After that, the properties read only from those cached trees: name and serial number from
 * the configuration, job entries and totals from the dynamic log. The nested entry class wraps
 * each raw job record. Clearing the log sends a reset to a URL taken from the capabilities tree.
 */
using System;
using System.Collections;

using Com.HP.HPXML;
using Com.HP.HPXML.DD.LEDMObjects;
using static Com.HP.HPXML.DD.LEDMObjects.ProductLogs;

namespace Com.HP.HPXML.Mapper {
	public class LedmColorUsageLogPageUiElementMapper : ColorUsageLogPageElementHelperMapper {
		private hpLedmProductLogsDyn _productLogsDyn;
		private hpLedmProductLogsCap _productLogsCap;
		private hpLedmProductConfigDyn _devInfoDyn;

		/// <summary>
		/// This mapper is read-only, so asking for set mode fails at once. The three trees come
		/// from one request. Their codes are checked in a fixed order, and the first one that is
		/// not 200 throws with that tag's code, so the later trees are never looked at.
		/// </summary>
		public LedmColorUsageLogPageUiElementMapper(XmlObjectManager xmlObjManager, bool set) : base(xmlObjManager) {
			if (set) {
				throw new InvalidOperationException("cannot set elements into LedmColorUsageLogPageUiElementMapper");
			}

			ArrayList treeObjNameList = new ArrayList();
			treeObjNameList.Add(hpLedmProductLogsDyn.TagName);
			treeObjNameList.Add(hpLedmProductLogsCap.TagName);
			treeObjNameList.Add(hpLedmProductConfigDyn.TagName);

			Hashtable treetObjHash;
			Hashtable treetObjRespCodeHash;

			xmlObjManager.GetMultipleTreeObjects(treeObjNameList, out treetObjHash, out treetObjRespCodeHash);

			// The cast unboxes the stored code, so it assumes every requested tag has an entry in
			// the response-code table.
			int respCode = (int) treetObjRespCodeHash[hpLedmProductLogsDyn.TagName];

			if (respCode == 200) {
				_productLogsDyn = (hpLedmProductLogsDyn) treetObjHash[hpLedmProductLogsDyn.TagName];
			}
			else {
				throw new Exception(String.Format("hpLedmProductLogsDyn response code = {0}", respCode));
			}

			respCode = (int) treetObjRespCodeHash[hpLedmProductLogsCap.TagName];

			if (respCode == 200) {
				_productLogsCap = (hpLedmProductLogsCap) treetObjHash[hpLedmProductLogsCap.TagName];
			}
			else {
				throw new Exception(String.Format("hpLedmProductLogsCap response code = {0}", respCode));
			}

			respCode = (int) treetObjRespCodeHash[hpLedmProductConfigDyn.TagName];

			if (respCode == 200) {
				_devInfoDyn = (hpLedmProductConfigDyn) treetObjHash[hpLedmProductConfigDyn.TagName];
			}
			else {
				throw new Exception(String.Format("hpLedmProductConfigDyn response code = {0}", respCode));
			}
			_productLogsDyn = (hpLedmProductLogsDyn) treetObjHash[hpLedmProductLogsDyn.TagName];
			_productLogsCap = (hpLedmProductLogsCap) treetObjHash[hpLedmProductLogsCap.TagName];
			_devInfoDyn = (hpLedmProductConfigDyn) treetObjHash[hpLedmProductConfigDyn.TagName];
		}

		public override string ProductName {
			get {
				return _devInfoDyn.FriendlyName;
			}
		}

		public override string ProductSerialNumber {
			get {
				return _devInfoDyn.SerialNumber;
			}
		}

		/// <summary>
		/// Returns null, not an empty array, when the device reports no entries. Otherwise it
		/// builds one wrapper per raw entry in the device's order, so index i in the result matches
		/// index i in the raw array.
		/// </summary>
		public override ColorUsageJobLogEntry[] ColorUsageJobLogList {
			get {				
				if (_productLogsDyn.ColorUsageJobLogEntries == null) {
					return null;
				}
				LedmColorUsageJobLogEntry[] jobEntryArray = new LedmColorUsageJobLogEntry[_productLogsDyn.ColorUsageJobLogEntries.Length];
				int i = 0;

				foreach (JobEntry jobLogEntry in _productLogsDyn.ColorUsageJobLogEntries) {
					jobEntryArray[i] = new LedmColorUsageJobLogEntry(jobLogEntry);
					i++;
				}
				return jobEntryArray;
			}
		}

		/// <summary>
		/// This total and the three below come straight from the device log. They are not computed
		/// from the entries, so they need not equal a sum over ColorUsageJobLogList.
		/// </summary>
		public override int LogTotalEntries {
			get {
				return _productLogsDyn.ColorUsageJobLogTotalEntries;
			}
		}

		public override int LogTotalMonoSides {
			get {
				return _productLogsDyn.ColorUsageJobLogTotalMonoSides;
			}
		}

		public override int LogTotalColorSides {
			get {
				return _productLogsDyn.ColorUsageJobLogTotalColorSides;
			}
		}

		public override int LogTotalSides {
			get {
				return _productLogsDyn.ColorUsageJobLogTotalSides;
			}
		}		

		/// <summary>
		/// Holds a reference to one raw job entry and reads its fields on each access. The string
		/// fields pass through unchanged.
		/// </summary>
		public class LedmColorUsageJobLogEntry : ColorUsageJobLogEntry {

			private JobEntry _jobEntry;

			public LedmColorUsageJobLogEntry(JobEntry jobEntry) {
				_jobEntry = jobEntry;
			}

			public override string JobDateTime {
				get {
					return _jobEntry.DriverJobDateTime;
				}
			}

			public override string JobUserId {
				get {
					return _jobEntry.DriverJobUserID;
				}
			}

			public override string JobName {
				get {
					return _jobEntry.DriverJobName;
				}
			}

			public override string JobApplicationId {
				get {
					return _jobEntry.DriverJobApplicationID;
				}
			}

			/// <summary>
			/// The impression counts are stored as strings and parsed on every read, so "12" gives
			/// 12, while a non-numeric or out-of-range value makes int.Parse throw.
			/// </summary>
			public override int JobMonoSides {
				get {
					return int.Parse(_jobEntry.MonochromeImpressions.Value);
				}
			}

			public override int JobColorSides {
				get {
					return int.Parse(_jobEntry.ColorImpressions.Value);
				}
			}

			public override int JobTotalSides {
				get {
					return int.Parse(_jobEntry.TotalImpressions.Value);
				}
			}
		}

		/// <summary>
		/// Needs the object manager to actually be an LedmXmlObjectManager, otherwise the cast
		/// throws. The reset target comes from the capabilities tree loaded in the constructor.
		/// </summary>
		public override void ClearColorUsageJobLog() {
			((LedmXmlObjectManager) this.ObjectManager).ResetResource(_productLogsCap.ClearColorUsageJobLogUrl);
		}
	}

}

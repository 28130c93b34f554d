using System;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.App.HPToolkit;

namespace Com.HP.App.HPAppTools
{
	/// <summary>
	/// An easy to use structure for external applications to retrieve data related to a device.
	/// </summary>
	/// <remarks>
	/// //Typical use:
	///	HPAppTools.ExternalApplicationData appDataRetriever = new HPAppTools.ExternalApplicationData();
	///	appDataRetriever.DeviceReference = this.DeviceAddress;
	///	appDataRetriever.DataType = dataType;
	///	appDataRetriever.GetRequestedData();
	///	string data = appDataRetriever.Data;
	///	string error = appDataRetriever.LastError;
	/// </remarks>
	[Serializable()]
	public class ExternalApplicationData : MarshalByRefObject
	{
		/// <summary>
		/// Each instance holds one request and its result, so a caller that reuses it for a second
		/// device must reset both the reference and the type before calling again.
		/// </summary>
		private string _devRef;
		private string _dataType;
		private string _error;
		private string _data;

		/// <summary>
		/// Call this method to find the data you are interested in, after populating the DeviceReference and DataType properties.
		/// After returning from this method, the Data and LastError properties will have been set.
		/// </summary>
		public void GetRequestedData()
		{
			// The retriever fills Data and LastError on this same object, so the caller reads them
			// back once this returns.
			ApplicationDataRetriever.GetData(this);
		}

		/// <summary>
		/// The reference to the device you are interested in the data about in the form of an address.
		/// <c> 
		/// //Examples:
		///    USB Device:  USB:RPA07-BC-18-X
		///    IPv6 Device:  Fe80::282:d151:fb:b9e3%16
		///    IPv4 Presdev:  169.254.29.227
		/// </c>
		/// </summary>
		public string DeviceReference
		{
			// Not checked here, so a null or malformed address is passed through unchanged to the
			// retriever.
			get {return _devRef;}
			set {_devRef = value;}
		}

		/// <summary>
		/// The type of data you are interested in.
		/// </summary>
		public string DataType
		{
			get {return _dataType;}
			set {_dataType = value;}
		}

		/// <summary>
		/// This is where the retrieved data will be stored.
		/// </summary>
		public string Data
		{
			// The setter is public because the retriever writes the result through it.
			get {return _data;}
			set {_data = value;}
		}

		/// <summary>
		/// If an error occurs while retrieving the requested data, this is the place to look for that error message.
		/// </summary>
		public string LastError
		{
			// Also set by the retriever, so check it along with Data after each call.
			get {return _error;}
			set {_error = value;}
		}
	}
}

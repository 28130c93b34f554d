/*
 * Opens an IPC remoting channel that publishes ExternalApplicationData as a singleton well-known
 * object, and answers data requests for client devices. InitializeModule creates the channel and
 * stores the device list taken from the modules table under "Enumeration". GetData looks up a
 * device in that list, reads a "type, assembly" string from it for the requested data type, then
 * loads and creates that type and asks it for the data. The result and any error text are written
 * back onto the request object. GetData depends on InitializeModule having run first, and ShutDown
 * clears the shared device list.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using Com.HP.App.AppConstants;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;

namespace Com.HP.App.HPAppTools
{
	public class ApplicationDataRetriever : IStartupModule 
	{
		private bool				_disposed;
		/// <summary>
		/// Shared by all instances and by the static GetData; it is null until InitializeModule
		/// runs and again after ShutDown.
		/// </summary>
		private static EnumerateClientDeviceList _deviceList;

		public static void GetData (ExternalApplicationData externalAppData)
		{
			ClientDevice	device;
			string[] tokens;
			IApplicationData appData;
			string lastError;

			// Both the device and its data entry are looked up by keys taken from the request, so
			// the request must name a device and data type known to the enumeration.
			device = _deviceList[externalAppData.DeviceReference];
			// The entry must hold at least two comma-separated parts, for example "Ns.Reader,
			// ReaderLib" splits into a type name and an assembly name.
			tokens = ((string)device[externalAppData.DataType]).Split(',');
			// A new handler object is created for every call, because no loaded type or instance
			// is cached.
			appData = GetAppDataObj(tokens);
			externalAppData.Data = appData.GetApplicationData(device, out lastError);
			externalAppData.LastError = lastError;
		}

		/// <summary>
		/// Token 0 is the type and token 1 the assembly, both trimmed so a space after the comma is
		/// allowed. The type must implement IApplicationData and have a public parameterless
		/// constructor, or the cast or the creation throws.
		/// </summary>
		private static IApplicationData GetAppDataObj(string[] objTokens)
		{
			Assembly assembly;
			Type type;
			IApplicationData appData;

			DebugOutput.WriteLine("IApplicationData: Assembly.Load: " + objTokens [1].Trim (), (Int32)HPTools.HPTools_Tracing.HPTools_Tracing_HPApp);
			assembly = Assembly.Load (objTokens [1].Trim ());
			type = assembly.GetType (objTokens [0].Trim ());
			appData = (IApplicationData)Activator.CreateInstance(type);
			return appData;
		}

		public bool ModuleDisposed
		{
			get{return _disposed;}
		}

		public void InitializeModule (Hashtable modules)
		{
			DebugOutput.WriteLine ("ApplicationDataRetriever.InitializeModule() entered...", (Int32)HPTools.HPTools_Tracing.HPTools_Tracing_HPApp);

			try
			{
				// These are the base names; ActivateChannel adds an instance suffix only when it
				// retries.
				string name = "ToolboxFXNamedPipe";
				string uri = "KPipe";
				string objUri = "ExternalApplicationPipe";

				bool channelRet = ActivateChannel (name, uri, objUri, 0);
				// A failed channel is logged and startup goes on, so the module still loads
				// without the pipe.
				if (channelRet == false)
				{
					ErrorLog.WriteEvent(IAssembly_Errors.HPAppTools_ErrorVer, IHPAppTools_ErrorConstants.Named_Pipe_Creation_Error
										, "InitializeModule error: {0}"
										, "Failed to create Pipe but continued"
										);
				}
			}
			catch (Exception ex)
			{
				ErrorLog.WriteEvent(IAssembly_Errors.HPAppTools_ErrorVer, IHPAppTools_ErrorConstants.Named_Pipe_Creation_Error
									, "InitializeModule error: {0}"
									, ex.Message
									);
			}

			// This is set after the channel block, so the device list is stored even when pipe
			// creation failed or threw.
			_deviceList = (EnumerateClientDeviceList)modules["Enumeration"];

			DebugOutput.WriteLine ("ApplicationDataRetriever.InitializeModule() exiting...", (Int32)HPTools.HPTools_Tracing.HPTools_Tracing_HPApp);
		}

		//--------------------------------------------------------------------
		// Function: ActivateChannel()
		//--------------------------------------------------------------------
		//
		// Notes:  This is used to setup named pipe communication channels of Itnerprocess Communications (IPC) to 
		// communicate with other assemblies we created.  This particular function creates a named pipe and a name pipe
		// proxy that the client uses to call out to this assembly. 
		//
		//--------------------------------------------------------------------

		[SecurityPermissionAttribute( SecurityAction.Demand )]
		private bool ActivateChannel(
			string					ChannelName,
			string					ChannelURI,
			string					ObjectURI,
			int						channelInstance
			)
		{
			string					channelName;
			string					channelURI;
			string					objectURI;

			channelName = ChannelName;
			channelURI = ChannelURI;
			objectURI = ObjectURI;
			// Instance 0 uses the names unchanged, while instance 3 gives "ToolboxFXNamedPipe3",
			// "KPipe3" and "ExternalApplicationPipe3".
			if (channelInstance != 0)
			{
				channelName = ChannelName + channelInstance.ToString ();
				channelURI = ChannelURI + channelInstance.ToString ();
				objectURI = ObjectURI + channelInstance.ToString ();
			}

			DebugOutput.WriteLine ("ApplicationDataRetriever.ActivateChannel() entered.  ChannelName = "
								   + channelName
								   + ", ChannelURI = "
								   + channelURI
								   + ", ObjectURI = "
								   + objectURI
								   + ", channelInstance = "
								   + channelInstance.ToString ()
								   , (Int32)HPTools.HPTools_Tracing.HPTools_Tracing_HPApp
								   );

			bool retVal = false;
			try
			{
				// Reference:		http://msdn2.microsoft.com/en-us/library/system.runtime.serialization.formatters.typefilterlevel.aspx
				BinaryServerFormatterSinkProvider serverSink = new BinaryServerFormatterSinkProvider();
			
				// NOTE:  Low is enough for the serialized objects received from the client and
				// keeps arbitrary types from being deserialized from the pipe.
				serverSink.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Low;

				BinaryClientFormatterSinkProvider clientSink = new BinaryClientFormatterSinkProvider();
				Hashtable hChannelProperties = new Hashtable();
				hChannelProperties["portName"] = channelURI;
				hChannelProperties["name"] = channelName;
				// The group named by SIDProcessor.NameOfWorldSid is allowed to connect to the
				// pipe.
				string authorized = SIDProcessor.NameOfWorldSid;					
				hChannelProperties["authorizedGroup"] = authorized;										

				DebugOutput.WriteLine ("ApplicationDataRetriever.ActivateChannel() about to create ipc.  ", (Int32)HPTools.HPTools_Tracing.HPTools_Tracing_HPApp);

				// A single channel object gets both sink providers, so it can serve incoming calls
				// and also send outgoing ones.
				IpcChannel channel = new IpcChannel (hChannelProperties,
													 clientSink,
													 serverSink);

				DebugOutput.WriteLine ("ApplicationDataRetriever.ActivateChannel() about to register channel", (Int32)HPTools.HPTools_Tracing.HPTools_Tracing_HPApp);

				// Security is asked for except under Mono, whose IPC channel (a Unix socket) cannot give it.
				ChannelServices.RegisterChannel (channel, Type.GetType ("Mono.Runtime") == null);

				DebugOutput.WriteLine ("ApplicationDataRetriever.ActivateChannel() about to execute RegisterWellKnownServiceType()", (Int32)HPTools.HPTools_Tracing.HPTools_Tracing_HPApp);

				// tell the object to use this channel to receive requests from client(s)
				// tell object source to be in Singleton mode -> one object answers a client's property sets and its request
				RemotingConfiguration.RegisterWellKnownServiceType (
					typeof (ExternalApplicationData),
					objectURI,
					WellKnownObjectMode.Singleton);

				retVal = true;
			}
			catch (ArgumentNullException argNullEx)
			{
				ErrorLog.WriteEvent(IAssembly_Errors.HPAppTools_ErrorVer, IHPAppTools_ErrorConstants.Named_Pipe_Creation_Error
									, "InitializeModule error: {0}"
									, argNullEx.Message
									);
				retVal = false;
			}
			catch (RemotingException remotingExc)
			{
				ErrorLog.WriteEvent(IAssembly_Errors.HPAppTools_ErrorVer, IHPAppTools_ErrorConstants.Named_Pipe_Creation_Error
									, "InitializeModule error: {0}"
									, remotingExc.Message
									);
				retVal = false;
			}
			catch (SecurityException securityExc)
			{
				/* The port may already be in use, e.g. when running with low permissions.
				 * Anticipate the port being in use and try creating a different port.
				 */ 
				ErrorLog.WriteEvent(IAssembly_Errors.HPAppTools_ErrorVer, IHPAppTools_ErrorConstants.Named_Pipe_Creation_Error
									, "InitializeModule error: {0}"
									, securityExc.Message
									);
				// Each retry passes the unsuffixed base names with the next instance number, so
				// suffixes never stack. Instances 0 through 10 are tried, which is at most eleven
				// attempts.
				if (channelInstance < 10)
				{
					retVal = ActivateChannel (ChannelName, ChannelURI, ObjectURI, channelInstance + 1);
				}
				else
				{
					retVal = false;
				}
			}
			catch (NotSupportedException notSupportedExc)
			{
				ErrorLog.WriteEvent(IAssembly_Errors.HPAppTools_ErrorVer, IHPAppTools_ErrorConstants.Named_Pipe_Creation_Error
									, "InitializeModule error: {0}"
									, notSupportedExc.Message
									);
				retVal = false;
			}
			catch (Exception exc)
			{
				// Any other exception is only traced, and retVal stays false.
				DebugOutput.WriteLine ("Exception caught:  "
											+ exc.Message
											, (Int32)HPTools.HPTools_Tracing.HPTools_Tracing_HPApp
											);
			}

			DebugOutput.WriteLine ("ApplicationDataRetriever.ActivateChannel() exiting... RV = "
								   + retVal
								   , (Int32)HPTools.HPTools_Tracing.HPTools_Tracing_HPApp
								   );

			return retVal;
		}
		//--------------------------------------------------------------------
		public void ShutDown()
		{
			// After this, GetData can no longer find devices until InitializeModule runs again.
			_deviceList = null;
			this._disposed = true;
		}
	}
}

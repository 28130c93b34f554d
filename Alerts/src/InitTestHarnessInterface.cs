/*
 * Keeps the module table handed over at startup and publishes, through a static flag, whether
 * initialization has happened. InitializeModule is what sets the flag and copies the "Enumeration"
 * entry into a static shared by all instances. The other members only log or report fixed state:
 * ShutDown sets a flag and releases nothing, and ModifyRunningOptions does nothing beyond tracing.
 */
using System.Collections;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.App.HPToolkit.HPDevice;

namespace Com.HP.App.Alerts
{
	/// <summary>
	/// Summary description for InitTestHarnessInterface
	/// </summary>
	public class InitTestHarnessInterface : IStartupModule, IModifyRunningOptions
	{
		bool moduleDisposed;

		/// <summary>
		/// Static, so it is shared across instances; it is set to true by InitializeModule, and no
		/// code here sets it back, not even ShutDown.
		/// </summary>
		static bool _isTestHarnessInterfaceInitialized = false;

		/// <summary>
		/// Static, so the most recent InitializeModule call on any instance decides which
		/// enumeration object is held.
		/// </summary>
		static EnumerateClientDeviceList deviceEnumList;
		private Hashtable _modules;
		bool _isStartIfStopped = true;

		/// <summary>
		/// Constructor
		/// </summary>
		public InitTestHarnessInterface()
		{
			DebugOutput.WriteLine("InitTestHarnessInterface() Constructor >>", 3);
			moduleDisposed = false;
			_isStartIfStopped = true;
			DebugOutput.WriteLine("InitTestHarnessInterface() Constructor <<", 3);
		}


		/// <summary>
		/// Initialize Module
		/// </summary>
		/// <param name="modules"></param>
		public void InitializeModule(Hashtable modules)
		{

			DebugOutput.WriteLine("InitTestHarnessInterface InitializeModule >>", 3);
			_modules = modules;
			// A missing key gives null from the Hashtable indexer, and the cast passes it through;
			// an entry of another type throws InvalidCastException.
			deviceEnumList = (EnumerateClientDeviceList)modules["Enumeration"];
			DevicePollingMasterSwitchManager devicePollingMaster = (DevicePollingMasterSwitchManager)modules["MasterPollingSwitch"];
			_isTestHarnessInterfaceInitialized = true;
			DebugOutput.WriteLine("InitTestHarnessInterface InitializeModule <<", 3);
		}

		/// <summary>
		/// To Read whether TestHarness is loaded or not
		/// </summary>
		public static bool IsTestHarnessInterfaceInitialized
		{
			get { return _isTestHarnessInterfaceInitialized; }
		}

		/// <summary>
		/// Shutdown
		/// </summary>
		public void ShutDown()
		{
			DebugOutput.WriteLine("InitTestHarnessInterface Shutdown >>", 3);
			// Only the flag changes; the stored module table and enumeration stay referenced.
			moduleDisposed = true;
			DebugOutput.WriteLine("InitTestHarnessInterface Shutdown <<", 3);
		}

		/// <summary>
		/// ModifyRunningOptions
		/// </summary>
		/// <param name="args"></param>
		public void ModifyRunningOptions(string[] args)
		{
			DebugOutput.WriteLine("InitTestHarnessInterface ModifyRunningOptions >>", 3);
			DebugOutput.WriteLine("InitTestHarnessInterface ModifyRunningOptions <<", 3);
		}

		/// <summary>
		/// StartIfStopped
		/// </summary>
		public bool StartIfStopped
		{
			// Always true, because the initializer and the constructor both set it and nothing
			// else writes it.
			get { return _isStartIfStopped; }
		}

		/// <summary>
		/// ModuleDisposed
		/// </summary>
		public bool ModuleDisposed
		{
			get { return moduleDisposed; }
		}
	}
}

using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;

namespace Com.HP.App.Startup
{
    /// <summary>
    /// The start-up module loader. It runs one instance of the program: a later launch hands its
    /// arguments to the running one over a loopback socket and ends. It creates every module and
    /// puts all of them into one table under their keys, initialises them in order, sends each
    /// argument list to the module whose prefix it carries, and on "/shutdown" shuts the modules
    /// down in reverse order and leaves the message loop.
    /// </summary>
    public class InitStartup
    {
        /// <summary>
        /// A module of the program: its key in the table, the argument prefix it takes, and
        /// whether it starts only when asked for.
        /// </summary>
        private class Module
        {
            public string Key;
            public string Prefix;
            public bool OnDemand;
            public IStartupModule Instance;
            public bool Initialized;
        }

        private readonly ArrayList _order = new ArrayList();
        private readonly Hashtable _modules = new Hashtable();
        private Control _invoker;
        private TcpListener _listener;
        private bool _running;

        [STAThread]
        public static int Main(string[] args)
        {
            // A native bundle of the program has no assembly file; its folder is that of the process.
            string root = Path.GetDirectoryName(typeof(InitStartup).Assembly.Location);
            Preferences.Load(string.IsNullOrEmpty(root) ? Path.GetDirectoryName(Process.GetCurrentProcess().Modules[0].FileName) : root);
            return new InitStartup().Run(args);
        }

        /// <summary>
        /// Runs the program, or hands the arguments to the one already running.
        /// </summary>
        public int Run(string[] args)
        {
            int port = int.Parse((string)Preferences.GetValue("InstancePort"));
            if (ForwardToRunningInstance(port, args))
            {
                return 0;
            }
            Directory.CreateDirectory((string)Preferences.GetValue("LogDirectory"));
            DebugOutput.Start(Path.Combine((string)Preferences.GetValue("LogDirectory"), "trace.log"), int.Parse((string)Preferences.GetValue("DebugLevel")));
            DebugOutput.WriteLine("InitStartup: starting in {0}", DebugOutput.TRACEINIT, Environment.CurrentDirectory);
            new ErrorLog((string)Preferences.GetValue("AppName"), "The program has met an error.", "The error is kept in the program's error log.", "Version", "System");

            _invoker = new Control();
            _invoker.CreateControl();
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(new ThreadStart(Listen)) { IsBackground = true }.Start();

            CreateModules();
            foreach (Module module in _order)
            {
                if (!module.OnDemand)
                {
                    Initialize(module);
                }
            }
            Route(args);
            _running = true;
            Application.Run();
            _running = false;
            _listener.Stop();
            return 0;
        }

        /// <summary>
        /// Every module of the program, in initialisation order; adding a module is one line: its
        /// key, the argument prefix it takes, and whether it starts only when asked for.
        /// </summary>
        private void CreateModules()
        {
            Add("Enumeration", null, false, new EnumerateClientDeviceList());
            Add("MasterPollingSwitch", "/polling:", false, new DevicePollingMasterSwitchManager());
            Add("FUS", null, false, new FUSManager());
            Add("TMCarePack", "/tmcp:", false, new TMCarePack());
            Add("Alerts", "/alerts:", false, new Com.HP.App.Alerts.InitAlerts());
            Add("Notifications", "/notifications:", false, new Com.HP.App.Alerts.InitNotifications());
            Add("TestHarnessInterface", "/testharness:", false, new Com.HP.App.Alerts.InitTestHarnessInterface());
            Add("ApplicationDataRetriever", null, false, new ApplicationDataRetriever());
            Add("FrameworkUI", "/ui:", true, new Com.HP.FrameworkUI.InitFrameworkUI());
        }

        public void Add(string key, string prefix, bool onDemand, IStartupModule instance)
        {
            Module module = new Module();
            module.Key = key;
            module.Prefix = prefix;
            module.OnDemand = onDemand;
            module.Instance = instance;
            _order.Add(module);
            _modules[key] = instance;
        }

        private void Initialize(Module module)
        {
            DebugOutput.WriteLine("InitStartup: initialising {0}", DebugOutput.TRACEINIT, module.Key);
            module.Instance.InitializeModule(_modules);
            module.Initialized = true;
        }

        /// <summary>
        /// Sends an argument list to the module of its prefix, starting that module first when it
        /// has not started, or has stopped and starts again for options. No arguments mean the main
        /// window.
        /// </summary>
        public void Route(string[] args)
        {
            if (args.Length > 0 && args[0] == "/shutdown")
            {
                ShutDown();
                return;
            }
            string prefix = args.Length == 0 ? "/ui:" : args[0];
            foreach (Module module in _order)
            {
                if (module.Prefix == null || !prefix.StartsWith(module.Prefix))
                {
                    continue;
                }
                IModifyRunningOptions options = module.Instance as IModifyRunningOptions;
                if (!module.Initialized || (module.Instance.ModuleDisposed && options != null && options.StartIfStopped))
                {
                    Initialize(module);
                }
                if (options != null && args.Length > 0)
                {
                    options.ModifyRunningOptions(args);
                }
                return;
            }
            DebugOutput.WriteLine("InitStartup: no module takes {0}", DebugOutput.ERROR_WARNING_LEVEL, prefix);
        }

        /// <summary>
        /// Shuts the started modules down in reverse order and leaves the message loop.
        /// </summary>
        public void ShutDown()
        {
            for (int i = _order.Count - 1; i >= 0; i--)
            {
                Module module = (Module)_order[i];
                if (module.Initialized)
                {
                    DebugOutput.WriteLine("InitStartup: shutting down {0}", DebugOutput.TRACEINIT, module.Key);
                    module.Instance.ShutDown();
                }
            }
            Application.ExitThread();
            // Mono's loop of a dialog open at this time takes the quit for itself: the program's
            // own loop, while it runs, is asked again once the dialog has gone.
            _invoker.BeginInvoke(new MethodInvoker(delegate { if (_running) Application.ExitThread(); }));
        }

        /// <summary>
        /// The module table, as the modules see it.
        /// </summary>
        public Hashtable Modules
        {
            get { return _modules; }
        }

        /// <summary>
        /// Sends the arguments, one a line, to the instance listening on the port; false when
        /// none is.
        /// </summary>
        public static bool ForwardToRunningInstance(int port, string[] args)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                    byte[] data = Encoding.UTF8.GetBytes(string.Join("\n", args) + "\n\n");
                    client.GetStream().Write(data, 0, data.Length);
                    client.GetStream().ReadByte();
                }
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private void Listen()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                using (client)
                {
                    StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                    ArrayList args = new ArrayList();
                    string line;
                    while ((line = reader.ReadLine()) != null && line.Length > 0)
                    {
                        args.Add(line);
                    }
                    DebugOutput.WriteLine("InitStartup: forwarded \"{0}\"", DebugOutput.TRACEINIT, string.Join(" ", (string[])args.ToArray(typeof(string))));
                    _invoker.BeginInvoke(new Action<string[]>(Route), new object[] { args.ToArray(typeof(string)) });
                    client.GetStream().WriteByte(1);
                }
            }
        }
    }
}

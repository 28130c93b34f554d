/*
 * These tests drive the startup host with a fake module that counts initializations, records
 * forwarded arguments and can open a modal dialog. The first test runs the whole host on the test
 * thread while a second thread plays a later launch. That thread waits for the UI module to start,
 * reads the running modules' state, then forwards a page request and a shutdown through the
 * instance port read from preferences. The second test calls Route directly, with no running host,
 * to check dispatch by prefix and the restart of stopped modules.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using Com.HP.App.Alerts;
using Com.HP.App.HPTools;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.Startup;
using Tests.Tools;
using Xunit;

namespace Tests.App
{
    public class HostTests
    {
        /// <summary>
        /// A module that only records the host's calls; its public fields let tests read and change
        /// its state.
        /// </summary>
        private class FakeModule : IStartupModule, IModifyRunningOptions
        {
            public int Initialized;
            public bool Disposed;
            public bool Restart = true;
            public ArrayList Options = new ArrayList();
            /// <summary>
            /// Clearing Disposed here makes a restarted module read as running again.
            /// </summary>
            public void InitializeModule(Hashtable modules) { Initialized++; Disposed = false; }
            public void ShutDown() { Disposed = true; }
            public bool ModuleDisposed { get { return Disposed; } }
            public bool Dialog;
            public void ModifyRunningOptions(string[] args)
            {
                // Each forwarded call is stored as one entry of its space-joined arguments.
                Options.Add(string.Join(" ", args));
                if (Dialog)
                {
                    // The dialog blocks this call until it closes, which lets the test check that
                    // shutdown still happens while a modal form is open.
                    new Form().ShowDialog();
                }
            }
            public bool StartIfStopped { get { return Restart; } }
        }

        [Fact]
        public void StartsEveryModuleTakesForwardedArgumentsAndShutsDown()
        {
            using (PrinterFolder folder = new PrinterFolder())
            {
                InitStartup host = new InitStartup();
                // The page asked for shows a dialog, still open when "/shutdown" comes.
                FakeModule ui = new FakeModule { Dialog = true };
                host.Add("FrameworkUI", "/ui:", true, ui);
                int port = int.Parse((string)Preferences.GetValue("InstancePort"));
                int deviceCount = 0;
                bool trayVisible = false;
                bool[] forwarded = new bool[2];
                // The program runs on this thread (Mono's Windows Forms serve one thread of a
                // process); a second launch's arguments come from another.
                Thread launch = new Thread(() =>
                {
                    DateTime until = DateTime.Now.AddSeconds(20);
                    // The thread polls for up to 20 seconds until the UI module starts; on timeout
                    // it continues anyway, and the later assertions fail.
                    while (ui.Initialized == 0 && DateTime.Now < until)
                    {
                        Thread.Sleep(100);
                    }
                    deviceCount = ((EnumerateClientDeviceList)host.Modules["Enumeration"]).DeviceList.Count;
                    // The tray icon is reached by reading two non-public fields in turn, the
                    // systray object and then its NotifyIcon.
                    trayVisible = ToolsPrinters.Field<NotifyIcon>(ToolsPrinters.Field<object>(((InitAlerts)host.Modules["Alerts"]).GetMasterManager, "_systray"), "_sysTrayIcon").Visible;
                    forwarded[0] = InitStartup.ForwardToRunningInstance(port, new[] { "/ui:", "device=USB001", "pageName=Status" });
                    // The shutdown forward makes Run return, which is what lets the test thread
                    // reach Join.
                    forwarded[1] = InitStartup.ForwardToRunningInstance(port, new[] { "/shutdown" });
                });
                launch.Start();
                // Run blocks this thread until the forwarded "/shutdown" arrives.
                host.Run(new string[0]);
                launch.Join();
                Assert.Equal(2, deviceCount);
                Assert.True(trayVisible);
                Assert.Equal(1, ui.Initialized);
                Assert.Equal(new[] { true, true }, forwarded);
                // Only the "/ui:" arguments reach the module; "/shutdown" is handled by the host
                // itself.
                Assert.Equal(new[] { "/ui: device=USB001 pageName=Status" }, ui.Options.ToArray());
                Assert.True(ui.Disposed);
                Assert.True(((IStartupModule)host.Modules["Enumeration"]).ModuleDisposed);
                // Once the host has stopped, nothing listens on the port, so forwarding fails.
                Assert.False(InitStartup.ForwardToRunningInstance(port, new[] { "/shutdown" }));
            }
        }

        [Fact]
        public void ArgumentsGoByPrefixAndAStoppedModuleStartsAgainOnlyWhenItAsks()
        {
            InitStartup host = new InitStartup();
            FakeModule alerts = new FakeModule();
            FakeModule polling = new FakeModule { Restart = false };
            host.Add("Alerts", "/alerts:", false, alerts);
            host.Add("MasterPollingSwitch", "/polling:", false, polling);

            // The first argument's prefix selects the module, and every argument, the prefix
            // included, reaches it.
            host.Route(new[] { "/polling:status" });
            host.Route(new[] { "/alerts:DevAddr=USB001", "AlertsOnOff=Off" });
            Assert.Equal(new[] { "/polling:status" }, polling.Options.ToArray());
            Assert.Equal(new[] { "/alerts:DevAddr=USB001 AlertsOnOff=Off" }, alerts.Options.ToArray());

            alerts.Disposed = polling.Disposed = true;
            // Alerts asks to start if stopped, so it is initialized again (2 in total) before it
            // gets the arguments; polling stays at 1 initialization but still receives
            // "/polling:info", so both end with two option entries.
            host.Route(new[] { "/alerts:DevAddr=USB001" });
            host.Route(new[] { "/polling:info" });
            Assert.Equal(2, alerts.Initialized);
            Assert.Equal(1, polling.Initialized);
            // An argument whose prefix no module registered reaches no module.
            host.Route(new[] { "/tmcp:DevAddr=USB001" });
            Assert.Equal(2, alerts.Options.Count);
            Assert.Equal(2, polling.Options.Count);
        }
    }
}

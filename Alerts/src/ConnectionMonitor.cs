/*
 * Declares a class whose constructor does nothing but write paired entry and exit trace lines
 * through DebugOutput.
 */
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;

namespace Com.HP.App.Alerts
{
    public class ConnectionMonitor
    {
        public ConnectionMonitor()
        {
            DebugOutput.WriteLine("ConnectionMonitor() Constructor >>", 3);
            DebugOutput.WriteLine("ConnectionMonitor() Constructor <<", 3);
        }
    }
}

/*
 * Supplies a paint-event handler that draws nothing, so whatever control raises the event keeps
 * its default appearance.
 */
using Com.HP.App.HPAppTools;

namespace BeldaFen
{
    public partial class PrintModesControl : System.Windows.Forms.UserControl, IToolBarItems, IPrintablePage,
        IRefreshable, INeedsHelp, IPageSwitch, IDeviceError
    {
        /// <summary>
        /// The empty body leaves the PaintEventArgs graphics untouched.
        /// </summary>
        private void label_PrintModes_Title_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }
    }
}

/*
 * Wraps two DataGrid handlers, painting and binding-context change, so any exception from the base
 * implementation is logged through ErrorLog.WriteEvent with its message and stack trace and then
 * dropped instead of rethrown.
 */
using System;
using System.Windows.Forms;
using Com.HP.App.AppConstants;

namespace Com.HP.App.HPAppTools
{
    /// <summary>
    /// A DataGrid that logs and swallows exceptions raised while painting or
    /// when its binding context changes.
    /// </summary>
    public class FXDataGrid : System.Windows.Forms.DataGrid
    {
        public FXDataGrid()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
            }
            catch (Exception ex)
            {
                // Both handlers log under the same Draw_Data_Grid_Error code, so only the message
                // prefix tells a paint failure from a binding failure in the log.
                ErrorLog.WriteEvent(IAssembly_Errors.HPAppTools_ErrorVer,
                                    IHPAppTools_ErrorConstants.Draw_Data_Grid_Error,
                                    "Caught DataGrid OnPaint exception and swallowed: " + ex.Message + ",\r\n\r\nStack trace:\r\n" + ex.StackTrace);
            }
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            try
            {
                base.OnBindingContextChanged(e);
            }
            catch (Exception ex)
            {
                // Nothing is rethrown, so code that changes the binding context never sees this
                // failure.
                ErrorLog.WriteEvent(IAssembly_Errors.HPAppTools_ErrorVer,
                                    IHPAppTools_ErrorConstants.Draw_Data_Grid_Error,
                                    "Caught DataGrid OnBindingContextChanged exception and swallowed: " + ex.Message + ",\r\n\r\nStack trace:\r\n" + ex.StackTrace);
            }
        }
    }
}

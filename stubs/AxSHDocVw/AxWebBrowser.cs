// Stand-in for AxSHDocVw.AxWebBrowser, the ActiveX web browser (a renderer) that HPAppTools
// ExternalWebForm embeds: a plain control that records the address it is asked to open and shows
// it as text.
using System.ComponentModel;
using System.Windows.Forms;
using Com.HP.App.HPTools.HPDebug;

namespace AxSHDocVw
{
    /// <summary>
    /// Shows the address it was last asked to open.
    /// </summary>
    public class AxWebBrowser : Label, ISupportInitialize
    {
        /// <summary>
        /// The address last opened.
        /// </summary>
        public string LocationURL { get; private set; }

        /// <summary>
        /// The browser's saved state (unused).
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public void Navigate(string url, ref object flags, ref object targetFrameName, ref object postData, ref object headers)
        {
            LocationURL = url;
            Text = url;
            DebugOutput.WriteLine("AxWebBrowser: opening " + url, DebugOutput.TRACEINIT);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

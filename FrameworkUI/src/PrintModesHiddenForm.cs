/*
 * Builds a form around one device's PrintModes page, taken from its view processor, with a gray
 * bar on top that holds Print and Refresh buttons. When the view has that page, the page control
 * fills the form. The buttons forward to it only if it implements IPrintablePage or IRefreshable.
 * When the view lacks the page, a localized note fills the form instead and both buttons are
 * disabled, leaving _printModes null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;

namespace Com.HP.FrameworkUI
{
    /// <summary>
    /// The hidden service form of the print modes page (Ctrl+Alt+Shift, then a printer in the
    /// tree): hosts the "PrintModes" page of the device's view file, with Print and Refresh buttons
    /// as ErrorLogHiddenForm has. A printer whose view file has no such page gets a note instead.
    /// </summary>
    public class PrintModesHiddenForm : Form
    {
        private UserControl _printModes;
        private Panel pnlTop;
        private OOVGrayBGButton btnPrint;
        private OOVGrayBGButton btnRefresh;

        public PrintModesHiddenForm(ClientDevice device)
        {
            // The cast assumes the device's "ViewProcessor" entry is a ViewProcessor and throws
            // otherwise. The same processor also supplies this form's strings.
            ViewProcessor vp = (ViewProcessor)device["ViewProcessor"];
            StringFactory sf = vp.StringFactory;

            this.Text = sf.GetString("res_page_PrintModes") + " - " + device.FriendlyName;
            this.ClientSize = new Size(776, 606);
            this.StartPosition = FormStartPosition.CenterParent;

            btnPrint = new OOVGrayBGButton();
            btnPrint.Text = "Print";
            btnPrint.SetBounds(16, 8, 86, 24);
            btnPrint.Click += new EventHandler(btnPrint_Click);

            btnRefresh = new OOVGrayBGButton();
            btnRefresh.Text = "Refresh";
            btnRefresh.SetBounds(112, 8, 86, 24);
            btnRefresh.Click += new EventHandler(btnRefresh_Click);

            pnlTop = new Panel();
            pnlTop.BackColor = Color.FromArgb(204, 204, 204);
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 40;
            pnlTop.Controls.AddRange(new Control[] { btnPrint, btnRefresh });

            // The page is checked before GetPageObject is asked to build it, so a view without
            // PrintModes takes the note branch.
            if (vp.GetPage("PrintModes") != null)
            {
                _printModes = (UserControl)vp.GetPageObject("PrintModes");
                _printModes.Dock = DockStyle.Fill;
                this.Controls.Add(_printModes);
            }
            else
            {
                Label note = new Label();
                note.Text = sf.GetString("res_Print_Modes_note");
                note.Font = new Font("Arial", 11.25F);
                note.Padding = new Padding(16);
                note.Dock = DockStyle.Fill;
                this.Controls.Add(note);
                // With no page to act on, both buttons are disabled.
                btnPrint.Enabled = false;
                btnRefresh.Enabled = false;
            }
            // The bar is added after the fill control so that it is docked first and takes the top
            // 40 pixels; the fill control then gets only the remaining area.
            this.Controls.Add(pnlTop);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The as-cast gives null when the page lacks the interface, or when there is no page
            // at all, and the click then does nothing.
            IPrintablePage printablePage = _printModes as IPrintablePage;
            if (printablePage != null)
            {
                printablePage.PrintPage();
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The Refresh button follows the same rule: only a page implementing IRefreshable
            // reloads its settings.
            IRefreshable refreshable = _printModes as IRefreshable;
            if (refreshable != null)
            {
                refreshable.RefreshSettings();
            }
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using BeldaFen;

namespace Com.HP.FrameworkUI
{
    /// <summary>
    /// The hidden service form of the print modes page (Ctrl+Alt+Shift, then a printer in the
    /// tree): hosts the device's PrintModesControl, with Print and Refresh buttons as
    /// ErrorLogHiddenForm has.
    /// </summary>
    public class PrintModesHiddenForm : Form
    {
        private PrintModesControl _printModes;
        private Panel pnlTop;
        private OOVGrayBGButton btnPrint;
        private OOVGrayBGButton btnRefresh;

        public PrintModesHiddenForm(ClientDevice device)
        {
            ViewProcessor vp = (ViewProcessor)device["ViewProcessor"];
            StringFactory sf = vp.StringFactory;

            this.Text = sf.GetString("res_page_PrintModes") + " - " + device.FriendlyName;
            this.ClientSize = new Size(776, 606);
            this.StartPosition = FormStartPosition.CenterParent;

            btnPrint = new OOVGrayBGButton();
            btnPrint.Text = sf.GetString("res_print");
            btnPrint.SetBounds(16, 8, 86, 24);
            btnPrint.Click += new EventHandler(btnPrint_Click);

            btnRefresh = new OOVGrayBGButton();
            btnRefresh.Text = sf.GetString("res_refresh");
            btnRefresh.SetBounds(112, 8, 86, 24);
            btnRefresh.Click += new EventHandler(btnRefresh_Click);

            pnlTop = new Panel();
            pnlTop.BackColor = Color.FromArgb(204, 204, 204);
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 40;
            pnlTop.Controls.AddRange(new Control[] { btnPrint, btnRefresh });

            _printModes = new PrintModesControl(device);
            _printModes.Dock = DockStyle.Fill;

            this.Controls.Add(_printModes);
            this.Controls.Add(pnlTop);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            ((IPrintablePage)_printModes).PrintPage();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ((IRefreshable)_printModes).RefreshSettings();
        }
    }
}

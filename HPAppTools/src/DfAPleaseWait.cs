/*
 * Borderless, taskbar-less wait form showing a caller-supplied message above a progress picture.
 */
using System.Windows.Forms;

namespace Com.HP.App.HPAppTools
{
    public partial class DfAPleaseWait : Form
    {
        public DfAPleaseWait()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Write-only; replaces the label text.
        /// </summary>
        public string Message
        {
            set
            {
                this.lblPleaseWait.Text = value;
            }
        }
    }
}

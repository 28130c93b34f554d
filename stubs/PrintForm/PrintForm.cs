// Stand-in for TMGDevelopment.Windows.Forms.PrintForm, the third-party component the pages print
// with: a PrintDocument that prints its HeaderContainer control above its BodyContainer control on
// one page, scaled down to fit.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TMGDevelopment.Windows.Forms
{
    /// <summary>
    /// Prints a header control and a body control as they look on screen.
    /// </summary>
    public class PrintForm : PrintDocument
    {
        public PrintForm(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// The control printed at the top of the page.
        /// </summary>
        public Control HeaderContainer { get; set; }

        /// <summary>
        /// The control printed below the header.
        /// </summary>
        public Control BodyContainer { get; set; }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            Rectangle area = e.MarginBounds;
            int width = 0, height = 0;
            foreach (Control control in new Control[] { HeaderContainer, BodyContainer })
            {
                if (control != null)
                {
                    width = System.Math.Max(width, control.Width);
                    height += control.Height;
                }
            }
            float scale = System.Math.Min(1f, System.Math.Min(area.Width / (float)System.Math.Max(width, 1), area.Height / (float)System.Math.Max(height, 1)));
            float top = area.Top;
            foreach (Control control in new Control[] { HeaderContainer, BodyContainer })
            {
                if (control == null || control.Width == 0 || control.Height == 0)
                {
                    continue;
                }
                using (Bitmap picture = new Bitmap(control.Width, control.Height))
                {
                    control.DrawToBitmap(picture, new Rectangle(0, 0, control.Width, control.Height));
                    e.Graphics.DrawImage(picture, area.Left, top, control.Width * scale, control.Height * scale);
                }
                top += control.Height * scale;
            }
            e.HasMorePages = false;
        }
    }
}

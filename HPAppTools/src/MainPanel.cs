/*
 * Panel that records registered controls and, on the first AlignSubControls call, measures the
 * widest one that is also its own child, then appends an empty Label of that width.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Com.HP.App.HPAppTools
{
    public class MainPanel : System.Windows.Forms.Panel
    {
        private List<Control> _subcontrols = new List<Control>();
        /// <summary>
        /// Set once the spacer is added; later calls do nothing.
        /// </summary>
        private bool _controls_aligned;

        public void RegisterSubControl(Control c)
        {
            _subcontrols.Add(c);
        }

        public void AlignSubControls()
        {
            if (!_controls_aligned)
            {
                int largest_width = 0;
                foreach (Control control in _subcontrols)
                {
                    if (this.Controls.Contains(control ))
                    {
                        bool autosize_old = control.AutoSize;
                        DockStyle dock_old = control.Dock;
                        // Docking is cleared before AutoSize is turned on so the measured Width is
                        // the control's own preferred width; both settings are put back right
                        // after.
                        control.Dock = DockStyle.None;
                        control.AutoSize = true;
                        if (largest_width < control.Width) largest_width = control.Width;
                        control.AutoSize = autosize_old;
                        control.Dock = dock_old;
                    }
                }
                Label spacer = new Label();
                spacer.Width = largest_width;
                Console.WriteLine("Inserting label with width " + largest_width);
                this.Controls.Add(spacer);
                _controls_aligned = true;
            }
        }
    }
}

/*
 * A base window for device password dialogs, which stores and reads password state in Preferences
 * under keys made of a fixed prefix plus the device's port name. The form does nothing with
 * passwords by itself: validity checks return false until a derived form overrides them. Every
 * property dereferences _theDevice, so a derived form must assign it before any of them is read.
 * SetRTL walks the control tree and mirrors positions inside panels and group boxes for
 * right-to-left layouts.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;
using Com.HP.HPXML.Mapper;

namespace Com.HP.App.HPAppTools
{
    public class BasePasswordForm : Form
    {
        /// <summary>
        /// This must be assigned before any property is read, because each property builds a
        /// Preferences key from its PortName.
        /// </summary>
        protected ClientDevice _theDevice = null;
        private Container components;

        #region Constructor

        protected BasePasswordForm()
        {
        }

        #endregion

        #region Virtual Methods

        /// <summary>
        /// The base form always rejects the password, so a derived dialog has to override this.
        /// </summary>
        protected virtual bool IsPasswordValid()
        {
            return false;
        }

        #endregion

        #region Properties

        public bool PasswordEntered
        {
            get
            {
                // A missing entry counts as not set. The cast throws if the stored value is not a
                // bool.
                object val = Preferences.GetValue("PasswordSet" + _theDevice.PortName);
                bool set = false;
                if (val != null)
                {
                    set = (bool)val;
                }
                return set;
            }
        }

        public string SWPassword
        {
            get
            {
                string swPassword = (string)Preferences.GetValue("SWPassword" + _theDevice.PortName);
                if (swPassword == null)
                {
                    // A missing entry becomes an empty string, so callers never get null.
                    swPassword = string.Empty;
                }
                return swPassword;
            }
        }

        public virtual bool PasswordValid
        {
            get
            {
                return false;
            }
        }

        public virtual string DevicePassword
        {
            get
            {
                // The device indexer and the mapper lookup are both cast directly, so an object of
                // the wrong type throws instead of falling through to the empty branch.
                HPXML.XmlObjectManager xmlObjMgr = (HPXML.XmlObjectManager)_theDevice["XmlObjectManager"];
                PasswordPageElementMapper ppeMapper = (PasswordPageElementMapper)xmlObjMgr.GetUiElementMapper("PasswordPageElementMapper");
                if (ppeMapper != null)
                {
                    // Reading this property also writes the value back to Preferences, so each
                    // read refreshes the stored device password.
                    Preferences.SetElement("DevicePassword" + _theDevice.PortName, ppeMapper.Password);
                    return ppeMapper.Password;
                }
                else
                {
                    // Without a mapper, an empty password is stored, which clears any earlier
                    // value for this port.
                    Preferences.SetElement("DevicePassword" + _theDevice.PortName, string.Empty);
                    return string.Empty;
                }
            }
        }
        #endregion

        #region RTL properties

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This mirrors the X position within the parent and keeps Y. For example, a parent 300
        /// wide, a control 100 wide and X = 20 give X = 180, and mirroring again returns X to 20.
        /// </summary>
        private Point CalculateRTL(Point currentPoint, Size parentSize, Size currentSize)
        {
            Point newPoint = new Point(
                                    parentSize.Width - currentSize.Width - currentPoint.X,
                                    currentPoint.Y
                                    );

            return newPoint;
        }

        private void ApplyRTL(bool yes, Control startControl)
        {

            // Only children of panels and group boxes are moved. The form is neither, so its
            // direct children keep their positions.
            if (startControl is Panel || startControl is GroupBox)
            {
                foreach (Control control in startControl.Controls)
                {
                    control.Location=CalculateRTL(control.Location, startControl.Size, control.Size);
                }
            }
            
            // The recursion goes into every child, so panels nested at any depth are mirrored too.
            foreach (Control control in startControl.Controls)
            {
                ApplyRTL(yes, control);
            }

        }

        protected void SetRTL(bool setRTL)
        {
            ApplyRTL(setRTL, this);
        }
    #endregion
    }
}

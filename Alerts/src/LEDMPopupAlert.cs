/*
 * A Windows Forms base class for popup alerts that keeps one current alert state and lets
 * listeners subscribe to a callback that receives the popup itself. A subclass sets
 * AlertCallbackState and then calls FirePopupCallBackEvent, so subscribers read the new state from
 * the popup they are handed. Adding and removing subscribers is logged through DebugOutput at
 * level 3. Layout and snooze delay are virtual hooks that subclasses override.
 */
using Com.HP.App.Alerts;
using Com.HP.App.HPTools.HPDebug;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Timers;

namespace Com.HP.App.Alerts
{
    public class LEDMPopupAlert : Form
    {

        #region "States"
        // Currently Set States: 
        public enum AlertState
        {
            Close = 0,
            ocvInit = 1,
            ocvAcknowledge = 2,
            ocvAuthenticate = 3,
            ocvCancel = 4,
           
        }
        protected AlertState _alertState = AlertState.Close;
        #endregion

        #region events based on Support class listener
        public delegate void PopupCallBackHandler(LEDMPopupAlert currentpopup);
        /// <summary>
        /// Backing delegate for the public event; it stays null until the first subscriber is
        /// added.
        /// </summary>
        protected virtual event PopupCallBackHandler _popupCallBackEvent = null;
        public virtual event PopupCallBackHandler PopupCallBackEvent
        {
            add
            {
                DebugOutput.WriteLine("Popup() PopupCallBackHandler :: Someone is REGISTERING for PopupCallBackHandler", 3);
                PopupCallBackHandler pch = _popupCallBackEvent;
                // Combining onto a null delegate yields just the new handler, so the first
                // subscriber needs no special case.
                _popupCallBackEvent += value;
            }
            remove
            {
                DebugOutput.WriteLine("Popup() PopupCallBackHandler :: Someone is UNREGISTERING for PopupCallBackHandler", 3);
                // Removing a handler that was never added leaves the delegate unchanged instead of
                // throwing.
                _popupCallBackEvent -= value;
                PopupCallBackHandler pch = _popupCallBackEvent;
            }
        }

        /// <summary>
        /// Used by popup class to signal state changes. ex. Acknowledge pressed, closed dialog...
        /// </summary>
        protected virtual void FirePopupCallBackEvent(LEDMPopupAlert currentpopup)
        {
            DebugOutput.WriteLine("Popup() FirePopupCallBackEvent >>", 3);

            // With no subscribers this check skips the call; otherwise handlers run synchronously
            // on the caller's thread in the order they were added, and an exception from one stops
            // the rest.
            if (_popupCallBackEvent != null)
            {
                _popupCallBackEvent(currentpopup);
            }

            DebugOutput.WriteLine("Popup() FirePopupCallBackEvent <<", 3);
        }

        #endregion
        #region public virtual Members for all alert types.

       
        public virtual AlertState AlertCallbackState
        {
            get { return _alertState; }
            // Setting the state does not notify anyone; callers must fire the callback afterwards
            // for subscribers to see it.
            set {_alertState = value;  }
        }

        #endregion

        public LEDMPopupAlert()
        {
            // Initialize member variables
            _alertState = AlertState.Close;

        }
        #region UI Bound ToolStrip methods
        /// <summary>
        /// Change Button Position for different subclasses;
        /// if the dialog's layout changes, override with new logic/UIElement.
        /// </summary>
        public virtual void ChangeButtonPosition()
        {
        }

        /// <summary>
        /// Get Max Delay Time.
        /// </summary>
        /// <returns></returns>
        public virtual int SnoozeDelayTime()
        {
            // The base value is -1; subclasses override this to supply their own delay.
            return -1;
        }

        #endregion
    }


  }

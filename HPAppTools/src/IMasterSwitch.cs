/*
 * Declares a callback with the sender and DevicePollingEventArgs handler shape.
 */
using System;
using Com.HP.App.HPToolkit;

namespace Com.HP.App.HPAppTools
{
    public interface IMasterSwitch
    {
        void MasterSwitchCallBack(Object sender, DevicePollingEventArgs e);
    }
}

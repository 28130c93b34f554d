/*
 * Defines the three severity levels and a finer set of categories that split warnings and errors
 * into printer and supply cases. It also defines a flag set of special cases.
 */
using System;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.HPXML;
using Com.HP.HPXML.Mapper;

namespace Com.HP.App.HPAppTools
{
    public enum DeviceStatusSeverity
    {
        Normal,
        Warning,
        Error
    }

    /// <summary>
    /// Severity category
    /// </summary>
    public enum DeviceStatusSeverityString
    {
        Normal,
        PrinterWarning,
        SupplyWarning,
        PrinterError,
        SupplyError
    }

    /// <summary>
    /// Each member is a separate bit, so cases can be combined with bitwise OR. None (0) means no
    /// special case applies.
    /// </summary>
    [Flags]
    internal enum FourCodeSpecialCaseFlags
    {
        None              = 0x0000,
        PaperMountTray    = 0x0001, 
        PaperType         = 0x0002,
        PaperSize         = 0x0004,
        PressCheckMark    = 0x0008
    };
}

/*
 * Lists out-of-paper states for three trays, valued 0 to 2 in declaration order.
 */
namespace Com.HP.App.HPAppTools
{
    internal enum PaperMountTrayTypes
    {
        DevStatusTray1PaperOut,
        DevStatusTray2PaperOut,
        DevStatusTray3PaperOut
    }
}

/*
 * Lists three status cases, valued 0 to 2 in declaration order.
 */
namespace Com.HP.App.HPAppTools
{
    internal enum PressCheckmarkTypes
    {
        DevStatusUseAvailableMedia,
        DevStatusManualFeed,
        DevStatusPressCheckmark
    }
}

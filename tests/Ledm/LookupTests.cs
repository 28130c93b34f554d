/*
 * Checks that the simulated printer's manager returns the expected mapper classes when asked by
 * registered name or by type, both as read mappers and as new settable ones, and gives null for a
 * name it does not know.
 */
using Com.HP.HPXML.Mapper;
using Xunit;

namespace Tests.Ledm
{
    /// <summary>
    /// Mappers found by name in UiElementMapperClasses.xml, and by type.
    /// </summary>
    public class LookupTests
    {
        [Fact]
        public void MappersAreFoundByNameAndByType()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                Assert.IsType<LedmAlertsUiElementMapper>(printer.Manager.GetUiElementMapper("AlertsPageMapper"));
                Assert.IsType<LedmOCVPageElementMapper>(printer.Manager.GetNewSettableUiElementMapper("OCVPageElementMapper"));
                // An unknown name gives null rather than an exception.
                Assert.Null(printer.Manager.GetUiElementMapper("NoSuchMapper"));
                Assert.IsType<LedmErrorLogPageUiElementMapper>(printer.Manager.GetUiElementMapper(typeof(LedmErrorLogPageUiElementMapper)));
                Assert.IsType<LedmDeviceInfoPageUiElementMapper>(printer.Manager.GetNewSettableUiElementMapper(typeof(LedmDeviceInfoPageUiElementMapper)));
            }
        }
    }
}

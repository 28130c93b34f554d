using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Com.HP.HPXML;
using Com.HP.HPXML.Mapper;
using Xunit;

namespace Tests.Ledm
{
    /// <summary>
    /// X2: mappers found by name in UiElementMapperClasses.xml, and by type.
    /// </summary>
    public class LookupTests
    {
        [Fact]
        public void EveryMapperOfTheTableIsAMapperOfTheProgram()
        {
            UiElementMapperClasses table;
            using (Stream stream = Assembly.Load("DMBaseObjects").GetManifestResourceStream("DMBaseObjects.UiElementMapperClasses.xml"))
            {
                table = (UiElementMapperClasses)new XmlSerializer(typeof(UiElementMapperClasses)).Deserialize(stream);
            }
            Assert.Equal(34, table.UiElementMapperClass.Length);
            foreach (UiElementMapperClass entry in table.UiElementMapperClass)
            {
                Type type = Assembly.Load(entry.assembly).GetType(entry.ClassName);
                Assert.True(type != null && typeof(UiElementMapper).IsAssignableFrom(type), entry.ClassName);
                Assert.NotNull(type.GetConstructor(new[] { typeof(XmlObjectManager), typeof(bool) }));
                Assert.Equal(UiElementMapperClassDataModel.Hpxml, entry.dataModel);
            }
        }

        [Fact]
        public void MappersAreFoundByNameAndByType()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                Assert.IsType<LedmAlertsUiElementMapper>(printer.Manager.GetUiElementMapper("AlertsPageMapper"));
                Assert.IsType<LedmOCVPageElementMapper>(printer.Manager.GetNewSettableUiElementMapper("OCVPageElementMapper"));
                Assert.Null(printer.Manager.GetUiElementMapper("NoSuchMapper"));
                Assert.IsType<LedmErrorLogPageUiElementMapper>(printer.Manager.GetUiElementMapper(typeof(LedmErrorLogPageUiElementMapper)));
                Assert.IsType<LedmDeviceInfoPageUiElementMapper>(printer.Manager.GetNewSettableUiElementMapper(typeof(LedmDeviceInfoPageUiElementMapper)));
            }
        }
    }
}

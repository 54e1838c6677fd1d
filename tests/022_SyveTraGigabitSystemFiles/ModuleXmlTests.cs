using System;
using System.IO;
using Nova.Xml;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using Xunit;

namespace Tests.GigabitSystemFiles
{
    public class ModuleXmlTests
    {
        [Fact]
        public void ModuleItemWrittenIsReadBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "modulexml_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                bool ok;
                ModuleXml xml = new ModuleXml(file, XmlFile.XmlFileFlag.Overwrite, out ok);
                Assert.True(ok);
                LEDModuleProperty prop = new LEDModuleProperty();
                prop.TypeIndex = 0x01010100;
                prop.ModuleDetailType = 0x0102;
                prop.ModulePixelCols = 32;
                prop.ModulePixelRows = 16;
                prop.GGlobalBrghtCoeff = 0xABCD;
                prop.GlobalLevelMax = 0xFFFF;
                Assert.True(xml.AddModuleItem(prop));

                ModuleXml reread = new ModuleXml(file, XmlFile.XmlFileFlag.ReadWrite, out ok);
                Assert.True(ok);
                int count;
                reread.GetModuleCount(out count);
                Assert.Equal(1, count);
                LEDModuleProperty back = null;
                Assert.True(reread.GetModuleItem(16843008, ref back));
                Assert.Equal(0x01010100u, back.TypeIndex);
                Assert.Equal((ushort)0x0102, back.ModuleDetailType);
                Assert.Equal(32, back.ModulePixelCols);
                Assert.Equal(16, back.ModulePixelRows);
                Assert.Equal(0xABCDu, back.GGlobalBrghtCoeff);
                Assert.Equal(0xFFFFu, back.GlobalLevelMax);
                Assert.False(reread.GetModuleItem(5, ref back));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void RemovingAModuleKeepsTheOthers()
        {
            string file = Path.Combine(Path.GetTempPath(), "modulexml_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                bool ok;
                ModuleXml xml = new ModuleXml(file, XmlFile.XmlFileFlag.Overwrite, out ok);
                for (uint type = 1; type <= 3; type++)
                {
                    LEDModuleProperty prop = new LEDModuleProperty();
                    prop.TypeIndex = type;
                    Assert.True(xml.AddModuleItem(prop));
                }

                Assert.True(xml.RemoveModuleItem(1));
                int count;
                xml.GetModuleCount(out count);
                Assert.Equal(2, count);
                LEDModuleProperty back = null;
                Assert.True(xml.GetModuleItem(2, ref back));
                Assert.True(xml.GetModuleItem(3, ref back));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}

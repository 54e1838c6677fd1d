extern alias UI276;
using System;
using System.IO;
using UI276::SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.LEDScreenConfig
{
    public class BTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), "lang_" + Guid.NewGuid().ToString("N") + ".xml");

        public BTests()
        {
            File.WriteAllText(_file,
                "<Language>" +
                "<Form><Name>Form_LEDScreenConfig_String</Name><Controls>" +
                "<Control name=\"SaveFullParamsError\" text=\"Save failed\"/>" +
                "</Controls></Form>" +
                "<Form><Name>ProtocolEnum_Interface</Name><Controls>" +
                "<Control name=\"DVI\" text=\"Video port\"/>" +
                "</Controls></Form>" +
                "</Language>");
        }

        public void Dispose()
        {
            File.Delete(_file);
        }

        [Fact]
        public void UpdateStaticLanguageReadsTheScreenConfigAndProtocolTables()
        {
            Form_LEDScreenConfig.UpdateStaticLanguage(_file, _file);

            Assert.Equal(_file, Form_LEDScreenConfig.LanguageFileName);
            Assert.Equal("Save failed", Form_LEDScreenConfig.HsLangTable["savefullparamserror"]);
            Assert.Equal("Video port", Form_LEDScreenConfig.HsProtocalTable["dvi"]);
            Assert.False(Form_LEDScreenConfig.HsLangTable.ContainsKey("dvi"));
        }

        [Fact]
        public void UpdateStaticLanguageWithAMissingFileLeavesEmptyTables()
        {
            Form_LEDScreenConfig.UpdateStaticLanguage(_file + ".none", null);

            Assert.Empty(Form_LEDScreenConfig.HsLangTable);
            Assert.Empty(Form_LEDScreenConfig.HsProtocalTable);
            Assert.Equal("", Form_LEDScreenConfig.ProxyLangName);
        }
    }
}

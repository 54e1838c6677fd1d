using System.IO;
using System.Windows.Forms;
using Nova.Control.LCTUserControlForm;
using Xunit;

namespace Tests.NovaControlLCTUserControlForm
{
    [Collection("WinForms")]
    public class LCTBaseFormTests
    {
        private static string Section(string form, params string[] nameText)
        {
            string controls = "";
            for (int i = 0; i < nameText.Length; i += 2)
            {
                controls += "<Control name=\"" + nameText[i] + "\" text=\"" + nameText[i + 1] + "\" />";
            }
            return "<Form><Name>" + form + "</Name><Controls>" + controls + "</Controls></Form>";
        }

        private static string WriteLangFile(string lang, string function, string sections)
        {
            string dir = Path.Combine(Application.StartupPath, "Lang", lang);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, function + "." + lang + ".resources"), "<Language>" + sections + "</Language>");
            return dir;
        }

        [Fact]
        public void LanguageFilesGiveTheTitleAndMessagesProtocolFileFirst()
        {
            string lang = "xx-T031";
            string dir = WriteLangFile(lang, "F031",
                Section("LCTBaseForm", "LCTBaseForm", "Translated") + Section("F031_String", "msgA", "A function", "msgB", "B function"));
            WriteLangFile(lang, "P031", Section("P031_String", "msgA", "A protocol"));
            try
            {
                using (var form = new LCTBaseForm())
                {
                    form.LangExtern = lang;
                    form.LangFileFunctionName = "F031";
                    form.LangProxyFunctionName = "P031";
                    form.LangFileHsName = "F031_String";
                    form.LangFileHsPName = "P031_String";

                    // The message tables are read by UpdateLanguage.
                    Assert.Equal("default", form.GetLangMessageValue("msgB", "default"));
                    Assert.True(form.UpdateLanguage());

                    Assert.Equal("Translated", form.Text);
                    Assert.Equal("A protocol", form.GetLangMessageValue("msgA", "default"));
                    Assert.Equal("B function", form.GetLangMessageValue("msgB", "default"));
                    Assert.Equal("default", form.GetLangMessageValue("msgC", "default"));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void FileNamesFollowLanguageAndFunctionInEitherOrder()
        {
            using (var form = new LCTBaseForm())
            {
                form.LangFileFunctionName = "Main";
                form.LangExtern = "en";
                Assert.Equal(Application.StartupPath + "\\Lang\\en\\Main.en.resources", form.LangFileName);
                Assert.Null(form.LangProxyName);
            }
        }
    }
}

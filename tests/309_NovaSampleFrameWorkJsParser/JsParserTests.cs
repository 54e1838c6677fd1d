using System;
using System.IO;
using Jint.Native;
using Nova.SampleFrameWork.JsParser.JsParser;
using Nova.SampleFrameWork.JsParser.JsRtPool;
using Xunit;

namespace Tests.NovaSampleFrameWorkJsParser
{
    public class JsParserTests
    {
        public class Register
        {
            public Inner Block { get; set; } = new Inner();
        }

        public class Inner
        {
            public int Gain { get; set; }
        }

        /// <summary>
        /// Writes a chip script beside the common script that every engine runs first.
        /// </summary>
        private static string ChipScript(string body)
        {
            // The pool reads the common script from this fixed path under the program folder.
            string common = AppDomain.CurrentDomain.BaseDirectory + @"Resource\ChipLib\Common.js";
            if (!File.Exists(common))
            {
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"Resource\ChipLib");
                File.WriteAllText(common, "var CommonOffset = 5;");
            }
            string path = Path.Combine(Path.GetTempPath(), "chip-" + Guid.NewGuid().ToString("N") + ".js");
            File.WriteAllText(path, body);
            return path;
        }

        [Fact]
        public void ScriptUsesCommonScriptAndHostHelpers()
        {
            string path = ChipScript("function Calc(a) { return SetBitsValue(0xFFFF, 7, 4, a) + GetBitsValue(0xABCD, 7, 4) + CommonOffset; }");
            JsParser.Instance.Prepare(path);

            var result = (JsValue)JsParser.Instance.CallJs(path, "Calc", 3);

            Assert.Equal(0xFF3F + 0xC + 5, result.AsNumber());
        }

        [Fact]
        public void ScriptSetsNestedPropertyAndCallsRegisteredHostFunction()
        {
            string path = ChipScript("function Apply(reg) { SetValue(reg, 'Block.Gain', Twice(21)); }");
            JsParser.Instance.Prepare(path);
            JsParser.Instance.RegisterJs(path, "Twice", new Func<int, string>(x => (x * 2).ToString()));
            var register = new Register();

            JsParser.Instance.CallJs(path, "Apply", register);

            Assert.Equal(42, register.Block.Gain);
        }

        [Fact]
        public void UnknownFunctionGivesNullAndBrokenScriptGivesNoEngine()
        {
            string good = ChipScript("var x = 1;");
            string broken = ChipScript("function (");
            JsParser.Instance.Prepare(good);

            Assert.Null(JsParser.Instance.CallJs(good, "NoSuchFunction"));
            Assert.Null(JsVmPool.Instance.GetJsVm(broken).Vm);
        }

        [Fact]
        public void PrintingANullArgumentDoesNotStopTheScript()
        {
            string path = ChipScript("function Run() { JsPrintln('gain', null, 3); return 7; }");
            JsParser.Instance.Prepare(path);

            var result = (JsValue)JsParser.Instance.CallJs(path, "Run");

            Assert.Equal(7, result.AsNumber());
        }
    }
}

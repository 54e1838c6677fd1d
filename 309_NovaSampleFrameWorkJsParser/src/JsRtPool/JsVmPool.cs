/*
 * Caches one Jint engine per script path, creating it lazily on the first GetJsVm call. Each new
 * engine gets the custom type converter, runs the shared Common.js and then the requested script,
 * so the script sees the globals Common.js defines. Release drops cached engines except paths
 * containing CommonBase.js, so later calls for the dropped paths rebuild the engine and rerun both
 * scripts.
 */
using Jint;
using Jint.Parser;
using Jint.Runtime.Interop;
using Nova.SampleFrameWork.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace Nova.SampleFrameWork.JsParser.JsRtPool
{
    public class JsVmPool:NormalSingleton<JsVmPool>
    {
        private const string TAG = "JsVmPool";
        private Dictionary<string, JsVm> _jsVmPool = new Dictionary<string, JsVm>();

        public JsVm GetJsVm(string jsScriptPath)
        {
            if (!_jsVmPool.ContainsKey(jsScriptPath))
            {
                // A failed creation is cached too, as a JsVm with a null Vm, and is not retried
                // until Release removes that path.
                _jsVmPool[jsScriptPath] = this.CreateJsVm(jsScriptPath);
            }
            return _jsVmPool[jsScriptPath];
        }

        private JsVm CreateJsVm(string jsScriptPath)
        {
            var jsVm = new JsVm();
            jsVm.JsPath = jsScriptPath;
            jsVm.Vm = GetJintV2Vm(jsScriptPath);

            return jsVm;
        }

        private Engine GetJintV2Vm(string jsScriptPath)
        {
            try
            {
                // AllowClr with this assembly lets scripts reach its CLR types.
                var engine = new Engine(cfg => cfg.AllowClr(typeof(JsVmPool).Assembly));
                engine.ClrTypeConverter = new CustomTypeConvert(engine);

                var parser = new JavaScriptParser();
                var jsContent = JsVmPoolHelper.ReadJsFile(GetCommonJsFilePath());
                engine.Execute(parser.Parse(jsContent));
                var js = JsVmPoolHelper.ReadJsFile(jsScriptPath);
                engine.Execute(parser.Parse(js));
                return engine;
            }
            catch (Exception ex)
            {
                // Errors from reading, parsing or running either file are only logged, and the
                // caller gets a null engine.
                Debug.WriteLine(TAG + ex.Message);
                return null;
            }
            
        }

        private string GetCommonJsFilePath()
        {
            var commonScriptPath = AppDomain.CurrentDomain.BaseDirectory + @"Resource\ChipLib\Common.js";
            return commonScriptPath;
        }

        public void Release()
        {
            var retainKeys = new List<string>
            {
                "CommonBase.js",
            };
            var keys = _jsVmPool.Keys.ToList();
            foreach (var key in keys)
            {
                // Matching is by substring, so any path containing CommonBase.js is kept.
                if (retainKeys.Any(a => key.IndexOf(a) >= 0))
                {
                    continue;
                }
                _jsVmPool.Remove(key);
            }
        }
    }
}

/*
 * Runs per-chip JavaScript scripts kept under Resource\ChipLib in the application base directory,
 * and turns some of their results into typed objects. Each CallToJs overload builds the script
 * path from the chip type and prepares the shared JsParser singleton for that path. It then
 * registers C# gamma delegates under fixed script-side names and calls the requested script
 * function, returning its untyped result. GetChipBaseProp and GetChipXBitData call fixed script
 * functions and deserialize the result's string form as JSON. ClearJsPool releases the shared
 * JsVmPool singleton.
 */
using System;
using System.IO;
using Nova.DMLayer.Common;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.JsParser.JsParser;
using Nova.SampleFrameWork.JsParser.JsRtPool;
using Newtonsoft.Json;
using Nova.SampleFrameWork.Log;

namespace Nova.DMLayer.Object.ChipManager
{
    public class ChipManager : NormalSingleton<ChipManager>
    {
        public ChipManager()
        {
        }

        /// <summary>
        /// Returns null when the chip's script file does not exist or when any step throws; the
        /// exception is logged with the chip type and function name. A missing file is not logged,
        /// and callers cannot tell it apart from a failure.
        /// </summary>
        public object CallToJs(ModuleChipType moduleChipType, string functionName, params object[] args)
        {
            try
            {
                string jsPath = GetChipJsFilePath(moduleChipType);
                if (!File.Exists(jsPath))
                {
                    return null;
                }

                // In every overload, Prepare is called for the path before anything is registered
                // on it or called through it.
                NormalSingleton<JsParser>.Instance.Prepare(jsPath);
                // A new Gamma is made on each call, and every delegate registered below is bound
                // to this instance.
                Gamma gamma = new Gamma();
                // The string is the name the script calls. The Func type arguments must match the
                // C# method's parameters and return type, or registration and calling go through a
                // mismatched signature.
                NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetGammaParam",
                    new Func<GammaParameter, GammaTableParam>(gamma.GetGammaTableParam));
                NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetNewGammaTable",
                    new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable));
                NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetNewGammaTable2055",
                    new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable2055));
                NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetICGammaBySo",
                    new Func<float, int, int, int, bool, JsParser.GammaRes>(IcnGamma.GetICGamma));
                // 爱创宇：ICN2053:GetNewGammaTable和旧版2053Gamma表插值函数
                NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetICN2053GammaBySo",
                    new Func<float, int, int, int, int, bool, bool, int, JsParser.GammaRes>(
                        IcnGamma.GetICN2053Gamma));
                NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetNewGammaTable2165",
                    new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable2165));
                NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetNewGammaTable3264",
                    new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable3264));
                NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetNewGammaTable2053",
                new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable2053));
                // The args array is passed as received, and the result is whatever CallJs returns,
                // with no conversion.
                return NormalSingleton<JsParser>.Instance.CallJs(jsPath, functionName, args);
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log("ChipManager", string.Format("moduleChipType={0} functionName={1} exception={2}",moduleChipType,functionName,ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Unlike the first overload, a missing chip script falls back to the HYK_EG script, and
        /// null is returned only when that file is missing too. isUseNewGamma also decides which
        /// gamma functions the script can reach.
        /// </summary>
        public object CallToJs(ModuleChipType moduleChipType, string functionName, bool isUseNewGamma, params object[] args)
        {
            try
            {
                string jsPath = GetChipJsFilePath(moduleChipType);
                if (!File.Exists(jsPath))
                {
                    // Example: if the script for the given chip type is absent, the HYK_EG
                    // script's path is used and functionName is called in that script instead.
                    jsPath = GetChipJsFilePath(ModuleChipType.HYK_EG);
                    if (!File.Exists(jsPath))
                    {
                        return null;
                    }
                }


                NormalSingleton<JsParser>.Instance.Prepare(jsPath);
                Gamma gamma = new Gamma();
                NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetGammaParam",
                    new Func<GammaParameter, GammaTableParam>(gamma.GetGammaTableParam));

                // When true, all five GetNewGammaTable names map to the single
                // gamma.GetNewGammaTable, and GetICGammaBySo and GetICN2053GammaBySo are not
                // registered. When false, each name maps to its chip-specific method, as in the
                // first overload.
                if (isUseNewGamma)
                {
                    NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetNewGammaTable",
                        new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetNewGammaTable));
                    NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetNewGammaTable2055",
                        new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetNewGammaTable));
                    NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetNewGammaTable2165",
                        new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetNewGammaTable));
                    NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetNewGammaTable3264",
                        new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetNewGammaTable));
                    NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetNewGammaTable2053",
                        new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetNewGammaTable));
                }
                else
                {
                    NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetNewGammaTable",
                        new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable));
                    NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetNewGammaTable2055",
                        new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable2055));
                    NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetICGammaBySo",
                        new Func<float, int, int, int, bool, JsParser.GammaRes>(IcnGamma.GetICGamma));
                    // 爱创宇：ICN2053:GetNewGammaTable和旧版2053Gamma表插值函数
                    NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetICN2053GammaBySo",
                        new Func<float, int, int, int, int, bool, bool, int, JsParser.GammaRes>(
                            IcnGamma.GetICN2053Gamma));
                    NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetNewGammaTable2165",
                        new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable2165));
                    NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetNewGammaTable3264",
                        new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable3264));
                    NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetNewGammaTable2053",
                    new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable2053));
                }
                return NormalSingleton<JsParser>.Instance.CallJs(jsPath, functionName, args);
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log("ChipManager", string.Format("moduleChipType={0} functionName={1} exception={2}", moduleChipType, functionName, ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// The path is the base directory, then Resource\ChipLib\, then the name from
        /// ModuleChipTypeHelper.GetChipName, then .js; for a chip named X that gives
        /// &lt;base&gt;Resource\ChipLib\X.js.
        /// </summary>
        private string GetChipJsFilePath(ModuleChipType moduleChipType)
        {
            string chipName = ModuleChipTypeHelper.GetChipName(moduleChipType);

            string jsPath = AppDomain.CurrentDomain.BaseDirectory + "Resource\\ChipLib\\" + chipName + ".js";

            return jsPath;
        }

        /// <summary>
        /// Takes the chip name as a string and uses it directly as the file name. Nothing here
        /// checks that the file exists or catches exceptions, so whatever Prepare or CallJs does
        /// with a missing file or failing script reaches the caller. Only four functions are
        /// registered: GetGammaParam, GetNewGammaTable (bound to GetGammaTable), GetICGammaBySo and
        /// GetICN2053GammaBySo; none of the chip-specific table variants are registered.
        /// </summary>
        public object CallToJs(string moduleChipType, string functionName, params object[] args)
        {
            string jsPath = GetChipJsFilePath(moduleChipType);
            NormalSingleton<JsParser>.Instance.Prepare(jsPath);
            Gamma gamma = new Gamma();
            NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetGammaParam",
                new Func<GammaParameter, GammaTableParam>(gamma.GetGammaTableParam));
            NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetNewGammaTable",
                new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable));
            NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetICGammaBySo",
                new Func<float,int,int,int, bool,JsParser.GammaRes>(IcnGamma.GetICGamma));
            // 爱创宇：ICN2053:GetNewGammaTable和旧版2053Gamma表插值函数
            NormalSingleton<JsParser>.Instance.RegisterJs(jsPath, "GetICN2053GammaBySo",
                new Func<float, int, int, int, int,bool, bool, int, JsParser.GammaRes>(IcnGamma.GetICN2053Gamma));
            return NormalSingleton<JsParser>.Instance.CallJs(jsPath, functionName, args);
        }

        /// <summary>
        /// The string goes into the path unchanged, with no trimming or validation.
        /// </summary>
        private string GetChipJsFilePath(string moduleChipType)
        {
            string jsPath = AppDomain.CurrentDomain.BaseDirectory + "Resource\\ChipLib\\" + moduleChipType + ".js";

            return jsPath;
        }

        public ChipBaseProp GetChipBaseProp(ModuleChipType moduleChipType)
        {
            try
            {
                // A lone null for a params object[] parameter is passed as a null array, so CallJs
                // receives args as null rather than an array holding one null.
                object obj = NormalSingleton<ChipManager>.Instance.CallToJs(
                    moduleChipType, "getBaseProp", null);
                // If CallToJs returned null, obj.ToString() throws, and the catch below turns that
                // into a null result. JSON keys bind by the JsonProperty names. SupportCbb,
                // SupportP615, SupportChannelColor and RefNumAdjustMode have no attribute, so
                // Newtonsoft matches them by property name.
                var chipBaseProp = JsonConvert.DeserializeObject<ChipBaseProp>(obj.ToString());
                return chipBaseProp;
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log("ChipManager",
                    string.Format("moduleChipType={0} functionName={1} exception={2}", moduleChipType,
                        "GetChipBaseProp", ex.ToString()));
                // Callers get null both for a missing or failing script and for JSON that does not
                // deserialize.
                return null;
            }
        }

        /// <summary>
        /// 获取X位的一些数据
        /// </summary>
        /// <param name="moduleChipType"></param>
        /// <returns></returns>
        public ChipXBitData GetChipXBitData(ModuleChipType moduleChipType)
        {
            try
            {
                // Follows the same path as GetChipBaseProp: a null result or malformed JSON ends
                // in the catch and a null return.
                object obj = NormalSingleton<ChipManager>.Instance.CallToJs(
                    moduleChipType, "getXBitData", null);
                // Keys bind by the JsonProperty names on ChipXBitData. Most are lower camel case,
                // but XBitFlag, IsXBitGrayDepth and the gray-depth keys are Pascal case.
                var chipBaseProp = JsonConvert.DeserializeObject<ChipXBitData>(obj.ToString());
                return chipBaseProp;
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log("ChipManager",
                    string.Format("moduleChipType={0} functionName={1} exception={2}", moduleChipType,
                        "GetChipXBitData", ex.ToString()));
                return null;
            }
        }

        public void ClearJsPool()
        {
            // Takes no chip type, so the release is not limited to the script of any one chip.
            NormalSingleton<JsVmPool>.Instance.Release();
        }
    }
}

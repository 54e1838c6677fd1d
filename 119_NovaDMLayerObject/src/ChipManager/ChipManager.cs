/*
 * Locates a chip's JavaScript file under the application's Resource\ChipLib folder, registers C#
 * gamma-table builders for that file with the shared JsParser, and then calls a named script
 * function. Every CallToJs overload works in the same order: build the path, Prepare the file,
 * register the Gamma and IcnGamma delegates, then CallJs. GetChipBaseProp, GetChipXBitData and
 * GetChipPMNConfig each call one fixed script function through the first overload and parse the
 * returned text as JSON into a settings object. The enum-based methods log failures and return
 * null instead of throwing.
 */
using Common.Log;
using Common.Params;
using Nova.DMLayer;
using Nova.DMLayer.Common;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.JsParser.JsParser;
using Nova.SampleFrameWork.JsParser.JsRtPool;
using System;
using System.IO;
using System.Windows;

namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// Shared through NormalSingleton, whose Instance the getter methods below call through; the
    /// class has no fields, so any state lives in JsParser and JsVmPool.
    /// </summary>
    public class ChipManager : NormalSingleton<ChipManager>
    {

        /// <summary>
        /// 调用JS Get Gamma参数,不传参
        /// </summary>
        /// <param name="moduleChipType"></param>
        /// <param name="functionName"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public object CallToJs(ModuleChipType moduleChipType, string functionName, params object[] args)
        {
            try
            {
                string chipJsFilePath = GetChipJsFilePath(moduleChipType);
                // This overload has no fallback script, so a chip without its own file returns
                // null, the same result as a failed call.
                if (!File.Exists(chipJsFilePath))
                {
                    return null;
                }
                // Prepare gets the same path that later keys every RegisterJs call and CallJs.
                JsParser.Instance.Prepare(chipJsFilePath);

                // A new Gamma is created on each call, and the Gamma delegates below are bound to
                // that instance.
                Gamma gamma = new Gamma();
                // This overload registers the chip-numbered table builders (2055, 2165, 3264,
                // 2053) as well as both IcnGamma entry points, so all of these names are
                // registered whichever function is called.
                JsParser.Instance.RegisterJs(chipJsFilePath, "GetGammaParam", new Func<GammaParameter, GammaTableParam>(gamma.GetGammaTableParam));
                JsParser.Instance.RegisterJs(chipJsFilePath, "GetNewGammaTable", new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable));
                JsParser.Instance.RegisterJs(chipJsFilePath, "GetNewGammaTable2055", new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable2055));
                JsParser.Instance.RegisterJs(chipJsFilePath, "GetICGammaBySo", new Func<float, int, int, int, bool, JsParser.GammaRes>(IcnGamma.GetICGamma));
                JsParser.Instance.RegisterJs(chipJsFilePath, "GetICN2053GammaBySo", new Func<float, int, int, int, int, bool, bool, int, JsParser.GammaRes>(IcnGamma.GetICN2053Gamma));

                JsParser.Instance.RegisterJs(chipJsFilePath, "GetNewGammaTable2165", new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable2165));
                JsParser.Instance.RegisterJs(chipJsFilePath, "GetNewGammaTable3264", new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable3264));

                JsParser.Instance.RegisterJs(chipJsFilePath, "GetNewGammaTable2053", new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable2053));
                // args is passed straight through, and the engine's result is returned as a plain
                // object; the getters below turn it into text with ToString before JSON parsing.
                return JsParser.Instance.CallJs(chipJsFilePath, functionName, args);
            }
            catch (Exception ex)
            {
                // The log records the requested chip type and function name with the full
                // exception text.
                LogHelper.WriteLog("ChipManager", String.Format("moduleChipType={0} functionName={1} exception={2}",
                    moduleChipType, functionName, ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 调用JS Get Gamma参数,传Gamma参数对象
        /// </summary>
        /// <param name="moduleChipType"></param>
        /// <param name="functionName"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public object CallToJs(ModuleChipType moduleChipType, string functionName, bool isUseNewGamma, params object[] args)
        {
            try
            {
                string chipJsFilePath = GetChipJsFilePath(moduleChipType);
                if (!File.Exists(chipJsFilePath))
                {
                    // If the requested chip has no script, the HD_8962 script is used instead, and
                    // null is returned only when that file is also missing; the log below still
                    // shows the originally requested chip type.
                    chipJsFilePath = GetChipJsFilePath(ModuleChipType.HD_8962);
                    if (!File.Exists(chipJsFilePath))
                    {
                        return null;
                    }
                }
                JsParser.Instance.Prepare(chipJsFilePath);

                Gamma gamma = new Gamma();
                JsParser.Instance.RegisterJs(chipJsFilePath, "GetGammaParam", new Func<GammaParameter, GammaTableParam>(gamma.GetGammaTableParam));
                // When isUseNewGamma is set, all five table names map to the single
                // GetNewGammaTable builder and neither IcnGamma entry point is registered by this
                // call. Otherwise the mapping is the same as in the first overload.
                if (isUseNewGamma)
                {
                    JsParser.Instance.RegisterJs(chipJsFilePath, "GetNewGammaTable", new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetNewGammaTable));
                    JsParser.Instance.RegisterJs(chipJsFilePath, "GetNewGammaTable2055", new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetNewGammaTable));
                    JsParser.Instance.RegisterJs(chipJsFilePath, "GetNewGammaTable2165", new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetNewGammaTable));
                    JsParser.Instance.RegisterJs(chipJsFilePath, "GetNewGammaTable3264", new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetNewGammaTable));
                    JsParser.Instance.RegisterJs(chipJsFilePath, "GetNewGammaTable2053", new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetNewGammaTable));
                }
                else
                {
                    JsParser.Instance.RegisterJs(chipJsFilePath, "GetNewGammaTable", new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable));
                    JsParser.Instance.RegisterJs(chipJsFilePath, "GetNewGammaTable2055", new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable2055));
                    JsParser.Instance.RegisterJs(chipJsFilePath, "GetICGammaBySo", new Func<float, int, int, int, bool, JsParser.GammaRes>(IcnGamma.GetICGamma));
                    JsParser.Instance.RegisterJs(chipJsFilePath, "GetICN2053GammaBySo", new Func<float, int, int, int, int, bool, bool, int, JsParser.GammaRes>(IcnGamma.GetICN2053Gamma));

                    JsParser.Instance.RegisterJs(chipJsFilePath, "GetNewGammaTable2165", new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable2165));
                    JsParser.Instance.RegisterJs(chipJsFilePath, "GetNewGammaTable3264", new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable3264));

                    JsParser.Instance.RegisterJs(chipJsFilePath, "GetNewGammaTable2053", new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable2053));
                }

                return JsParser.Instance.CallJs(chipJsFilePath, functionName, args);
            }
            catch (Exception ex)
            {
                // Uses the MsgInfo form of LogHelper, with the same caption and message text as
                // the first overload.
                LogHelper.WriteLog(new MsgInfo
                {
                    Caption = "ChipManager",
                    Content = String.Format("moduleChipType={0} functionName={1} exception={2}",
                    moduleChipType, functionName, ex.ToString())
                });
                return null;
            }
        }

        /// <summary>
        /// GetChip JS File Path
        /// </summary>
        /// <param name="moduleChipType"></param>
        /// <returns></returns>
        private string GetChipJsFilePath(ModuleChipType moduleChipType)
        {
            // Converts the enum to the chip name used as the file name, so both overloads reach
            // the same file when the string overload is given the name that GetChipName returns.
            string moduleChipTypeStr = ModuleChipTypeHelper.GetChipName(moduleChipType);

            // Built by plain concatenation with no separator added after BaseDirectory; for
            // example, chip name ABC gives BaseDirectory followed by Resource\ChipLib\ABC.js.
            string chipJsFilePath = AppDomain.CurrentDomain.BaseDirectory + "Resource\\ChipLib\\" + moduleChipTypeStr + ".js";

            return chipJsFilePath;
        }

        /// <summary>
        /// 调用JS Get Gamma参数,不传参
        /// </summary>
        /// <param name="moduleChipType"></param>
        /// <param name="functionName"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public object CallToJs(string moduleChipType, string functionName, params object[] args)
        {
            // Takes the chip name directly. Unlike the enum overloads, it neither checks that the
            // file exists nor catches exceptions, so errors from the parser reach the caller.
            string chipJsFilePath = GetChipJsFilePath(moduleChipType);
            JsParser.Instance.Prepare(chipJsFilePath);

            Gamma gamma = new Gamma();
            // Registers a smaller set than the other overloads: the parameter builder, the generic
            // table builder and both IcnGamma entry points, but none of the chip-numbered
            // GetNewGammaTable variants.
            JsParser.Instance.RegisterJs(chipJsFilePath, "GetGammaParam", new Func<GammaParameter, GammaTableParam>(gamma.GetGammaTableParam));
            JsParser.Instance.RegisterJs(chipJsFilePath, "GetNewGammaTable", new Func<GammaTableParam, JsParser.GammaRes>(gamma.GetGammaTable));
            JsParser.Instance.RegisterJs(chipJsFilePath, "GetICGammaBySo", new Func<float, int, int, int, bool, JsParser.GammaRes>(IcnGamma.GetICGamma));
            JsParser.Instance.RegisterJs(chipJsFilePath, "GetICN2053GammaBySo", new Func<float, int, int, int, int, bool, bool, int, JsParser.GammaRes>(IcnGamma.GetICN2053Gamma));
            return JsParser.Instance.CallJs(chipJsFilePath, functionName, args);
        }
        /// <summary>
        /// GetChip JS File Path
        /// </summary>
        /// <param name="moduleChipType"></param>
        /// <returns></returns>
        private string GetChipJsFilePath(string moduleChipType)
        {
            string chipJsFilePath = AppDomain.CurrentDomain.BaseDirectory + "Resource\\ChipLib\\" + moduleChipType + ".js";
            return chipJsFilePath;
        }

        /// <summary>
        /// 调用JS Get Chip基本属性
        /// </summary>
        /// <param name="moduleChipType"></param>
        /// <returns></returns>
        public ChipBaseProp GetChipBaseProp(ModuleChipType moduleChipType)
        {
            try
            {
                // The null third argument cannot bind to bool, so this calls the first CallToJs
                // overload with args null. That overload does not fall back to the HD_8962 script.
                object getBaseProp = Instance.CallToJs(moduleChipType, "getBaseProp", null);
                // A null result, from a missing script or a failure caught inside CallToJs, throws
                // on ToString here; the catch below then turns it into a null return.
                return Newtonsoft.Json.JsonConvert.DeserializeObject<ChipBaseProp>(getBaseProp.ToString());
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ChipManager", String.Format("moduleChipType={0} functionName={1} exception={2}",
                    moduleChipType, "GetChipBaseProp", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 调用JS Get XBitData
        /// </summary>
        /// <param name="moduleChipType"></param>
        /// <returns></returns>
        public ChipXBitData GetChipXBitData(ModuleChipType moduleChipType)
        {
            try
            {
                // Follows the same path as GetChipBaseProp, so a null script result ends in the
                // catch and a null return.
                object getXbitData = Instance.CallToJs(moduleChipType, "getXBitData", null);
                return Newtonsoft.Json.JsonConvert.DeserializeObject<ChipXBitData>(getXbitData.ToString());
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ChipManager", String.Format("moduleChipType={0} functionName={1} exception={2}",
                    moduleChipType, "GetChipXBitData", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Clear Js Pool
        /// </summary>
        public void ClearJsPool()
        {
            JsVmPool.Instance.Release();
        }

        /// <summary>
        /// GetChipPMNConfig[5303 使用]
        /// </summary>
        /// <param name="moduleChipType"></param>
        /// <returns></returns>
        public ChipPMNConfig GetChipPMNConfig(ModuleChipType moduleChipType)
        {
            try
            {
                object getPMNConfig = Instance.CallToJs(moduleChipType, "getPMNConfig", null);
                // Checked explicitly, so a missing script returns null without writing an
                // exception to the log.
                if (getPMNConfig == null)
                {
                    return null;
                }
                return Newtonsoft.Json.JsonConvert.DeserializeObject<ChipPMNConfig>(getPMNConfig.ToString());
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ChipManager", String.Format("moduleChipType={0} functionName={1} exception={2}",
                    moduleChipType, "GetChipPMNConfig", ex.ToString()));
                return null;
            }
        }

    }
}

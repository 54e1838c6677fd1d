/*
 * Defines the feature switches and a static holder that loads them from an XML file the first time
 * the holder type is used. GetFunction can be called again later to reload the settings into the
 * same shared field.
 */
using System;

namespace Nova.DMLayer.Object.ScanBoard.Mode
{
    /// <summary>
    /// 功能开关
    /// </summary>
    public class FunctionConfig
    {
        /// <summary>
        /// io扩展
        /// </summary>
        public bool IOExtendEnable { get; set; }

        /// <summary>
        /// 是否加速同步
        /// </summary>
        public bool IsSpeedUp { get; set; } = false;
        
        /// <summary>
        /// 灭灯功能开关
        /// </summary>
        public bool ModuleThreshode { get; set; }
        /// <summary>
        /// 是否启用过渡范围
        /// </summary>
        public bool IsTransitionRangeEnable { get; set; } = false;
    }

    public class FunctionConfigHelper
    {
        /// <summary>
        /// 功能参数
        /// </summary>
        public static FunctionConfig ControlParam;

        /// <summary>
        /// The runtime runs this once, before the first access to ControlParam or GetFunction, so a
        /// default instance exists before any loading is tried.
        /// </summary>
        static FunctionConfigHelper()
        {
            ControlParam = new FunctionConfig();
            GetFunction();
        }

        public static void GetFunction()
        {
            try
            {
                // The file is read into ControlParam by ref, so the shared field reflects whatever
                // DeSerializeData leaves there.
                Nova.SampleFrameWork.Utilities.Helper.XmlHelper.DeSerializeData<FunctionConfig>(global::Common.Params.ConstPathValue.FuntionConfig, ref ControlParam);
            }
            catch (System.Exception ex)
            {

                // The exception is logged and not rethrown, so a missing or bad file does not stop
                // the static constructor from finishing.
                global::Common.Log.LogHelper.WriteLog("FunctionConfigHelper.GetFunction", ex);
                // Only this switch is forced off after a failure; the other switches keep whatever
                // values ControlParam already holds.
                ControlParam.IOExtendEnable = false;
            }
        }

    }
}

/*
 * Holds the scan-board control settings bound to the UI and the feature switches read from a
 * function configuration file. FunctionConfigHelper fills its shared FunctionConfig in its static
 * constructor, so the file is read the first time the helper class is touched, and GetFunction can
 * be called again to reload it.
 */
using Frame.Utilities.Helper;
using FrameWork.GlobalCommon.CommonApplication;
using GalaSoft.MvvmLight;

namespace Nova.DMLayer.Object.ScanBoard.Mode
{
    public class ControlParam : ViewModelBase
    {
        /// <summary>
        /// 缩短同步时间。
        /// </summary>
        private bool shortenSynchronizationTime;
       
        /// <summary>
        /// The setter raises the change notification on every assignment, including when the value
        /// is unchanged.
        /// </summary>
        public bool ShortenSynchronizationTime
        {
            get { return shortenSynchronizationTime; }
            set
            {
                shortenSynchronizationTime = value;
                RaisePropertyChanged("ShortenSynchronizationTime");
            }
        }

        /// <summary>
        /// Created along with each ControlParam, so it starts non-null with both functions at 0.
        /// </summary>
        public IOExtendParam IOExtendConfig { get; set; } = new IOExtendParam();
    }

    /// <summary>
    /// IO扩展参数。
    /// </summary>
    public class IOExtendParam
    {
        /// <summary>
        /// 功能1。
        /// </summary>
        public int FunOne { get; set; }

        /// <summary>
        /// 功能2。
        /// </summary>
        public int FunTwo { get; set; }
    }

    /// <summary>
    /// 支持加速功能和扩展IO功能。
    /// 扩展字段放不下字段，使用配置文件【才能向后兼容】。
    /// </summary>
    public class FunctionConfig
    {
        /// <summary>
        /// IO扩展Io是否使能。
        /// </summary>
        public bool IOExtendEnable { get; set; }

        /// <summary>
        /// 当前加速IC是否支持。默认不加速。
        /// </summary>
        public bool IsSpeedUp { get; set; } = false;

        /// <summary>
        /// 是否支持闭窗模式过渡范围使能。
        /// </summary>
        public bool IsTransitionRangeEnable { get; set; } = false;
    }

    public class FunctionConfigHelper
    {
        /// <summary>
        /// Shared by all callers and replaceable, since it is a public static field and not a
        /// read-only property.
        /// </summary>
        public static FunctionConfig ControlParam;
        static FunctionConfigHelper()
        {
            ControlParam = new FunctionConfig();
            GetFunction();
        }

        /// <summary>
        /// 访问文件功能配置项。
        /// </summary>
        public static void GetFunction()
        {
            try
            {
                // ControlParam is passed by ref, so the call can put a different instance into the
                // field; code holding the earlier reference would not see that instance.
                XmlHelper.DeSerializeData(ApplicationConstants.FuntionConfig, ref ControlParam);
            }
            catch (System.Exception)
            {
                // On any exception IO extension is forced off, while IsSpeedUp and
                // IsTransitionRangeEnable are left untouched by this handler and are false after
                // the first construction.
                ControlParam.IOExtendEnable = false;
            }
        }
    }
}

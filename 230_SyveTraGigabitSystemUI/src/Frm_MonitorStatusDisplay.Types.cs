using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    ///  监测屏显示窗口
    /// </summary>
    public partial class Frm_MonitorStatusDisplay : Form, ILCTFunctionForm
    {
        /// <summary>
        /// 语言配置的Hash表用于存储语言配置文件的键值对
        /// </summary>
        public static Hashtable LangHashTable = null;

        /// <summary>
        /// 更新所有的信息的委托  该方法主要是供设置监测屏参数方法调用
        /// </summary>
        /// <param name="foreColor">要显示信息的颜色</param>
        /// <param name="info">要显示信息</param>
        private delegate void UpdateInfoDelegate(System.Drawing.Color foreColor, string info);

        /// <summary>
        /// 语言文件名
        /// </summary>
        public static string LanFileName="";


        /// <summary>
        /// Static and shared by every window instance. It stays null until something assigns it, so
        /// every read must allow for null.
        /// </summary>
        public static Hashtable ProtocalHashTable = null;


        /// <summary>
        /// 自适应字体的实例
        /// </summary>
        public static FontAdjuster AdjusterFontObj = new FontAdjuster();

        /// <summary> 
        /// 当前使用的字体
        /// </summary>
        public static Font CurrentFont = null;


        /// <summary>
        /// 初始化窗口数据
        /// </summary>
        /// <param name="bInFrmLoad">是否是初始化的时候加载，如果是初始化加载就不需要
        /// Invoke</param>
        private delegate void UpdateFaultAndAlarmInfoDele(bool bInFrmLoad);

        /// <summary> 
        /// 刷新物理屏列表委托 
        /// </summary> 
        private delegate void PhysicalDisplayInfoIsChangedDele(List<PhysicalDisplayInfo> physicalInfoList);

        /// <summary>
        /// 设置所有按钮接口
        /// </summary>
        /// <param name="curDisplayType">【默认，亮度调整，采集调整】三种状态之一</param>
        private delegate void SetPopButtonAndControlStyleDele(MonitorDisplayType curDisplayType);

        /// <summary>
        /// 显示或隐藏所有控件
        /// </summary>
        /// <param name="isVisible">true:显示，false:隐藏</param>
        private delegate void VisibleAllControlDele(bool isVisible);

        /// <summary>
        /// 设置屏体信息委托
        /// </summary>
        /// <param name="screenIndex"></param>
        /// <param name="physicalScreenInfo"></param>
        private delegate void OperOneScreenInfDele(int screenIndex, PhysicalDisplayInfo physicalScreenInfo);

        /// <summary>
        /// 比较选择项
        /// </summary>
        private enum TempCompareType
        {
            /// <summary>
            /// 最大值
            /// </summary>
            MaxValue = 0,
            /// <summary>
            /// 最小值
            /// </summary>
            MinValue = 1,
            /// <summary>
            /// 平均值
            /// </summary>
            Average = 2
        }


        /// <summary>
        /// Fixed text held as a literal, so it is not taken from the language table.
        /// </summary>
        private static string DemoStr = "(No Hardware)";

        /// <summary>
        /// 动态-消息行高度
        /// </summary>
        private static int StaticInfoRowHeight = 126;

        /// <summary>
        /// 正常信息开始字符串
        /// </summary>
        private static string NormalInfoBeginStr = ": >>>>";

        /// <summary>
        /// 严重错误开始字符串
        /// </summary>
        private static string SeriousErrorBeginStr = ":@@@@@@@@";

        /// <summary>
        /// 正常信息中类名与函数名分割符
        /// </summary>
        private static string NormalClassNameSeperate = "--";

        /// <summary>
        /// 正常信息结束字符串
        /// </summary>
        private static string NormalInfoEnd = "=====";

        /// <summary>
        /// 严重错误结束字符串
        /// </summary>
        private static string SeriousErrorInfEnd = "XXXXXX";

        #region 通过线程刷新状态显示和错误显示

        /// <summary>
        /// 温度变化趋势
        /// </summary>
        private enum TempChangedTrend
        {
            /// <summary>
            /// Explicit numbers keep each trend's integer value fixed when members are reordered or
            /// added.
            /// </summary>
            Increased = 0,
            Decreased = 1,
            NoChange = 2
        }

#if FRM_MONITORSTATUSDISPLAY_COPY // repeats TimerRunType of Frm_MonitorStatusDisplay.FormSetup.cs (which also has RunNothing); built from there
        /// <summary>
        /// 定时器定义的任务类型
        /// </summary>
        private enum TimerRunType
        {
            /// <summary>
            /// 显示读取状态的百分比
            /// </summary>
            DisplayReadStatusPercent = 0,
            /// <summary>
            /// 显示下一次刷新信息
            /// </summary>
            DisplayNextRefreshTime = 1
        }
#endif

        #endregion
    }
}

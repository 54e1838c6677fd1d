using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;

namespace Monitor.View.Mode.Configure
{
    /// <summary>
    /// 功放电源的类型
    /// </summary>
    public enum FunPowerType
    {
        /// <summary>
        /// 功放电源升
        /// </summary>
        Open,
        /// <summary>
        /// 功放电源降
        /// </summary>
        Close,
        /// <summary>
        /// 功放电源静止
        /// </summary>
        Still
    }


    /// <summary>
    /// One power-amplifier entry. PowerIndex and Loction tell which adapter card it drives.
    /// </summary>
    public class FunPowerInfo
    {
        /// <summary>
        /// 功放电源的Title
        /// </summary>
        public string FunPowerName { get; set; }

        /// <summary>
        /// 功放电源开关几包转接卡
        /// </summary>
        public PowerManagerOperatorType FunPowerState { get; set; }
        /// <summary>
        /// 功放电源的转接卡的位置
        /// </summary>
        public FunctionCardLoction Loction { get; set; }

        /// <summary>
        /// 功放电源的序号
        /// </summary>
        public int PowerIndex { get; set; }
    }
}

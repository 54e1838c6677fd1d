using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using SyveTra.GigabitSystem.Common;

namespace Monitor.BLL.BaseService.DataProcess
{
    /// <summary>
    /// 控制信号类型
    /// </summary>
    enum CtrlSignalType
    {
        /// <summary>
        /// A信号
        /// </summary>
        ASignal,
        /// <summary>
        /// B信号
        /// </summary>
        BSignal,
        /// <summary>
        /// C信号
        /// </summary>
        CSignal,
        /// <summary>
        /// D信号
        /// </summary>
        DSignal,
        /// <summary>
        /// 锁存信号
        /// </summary>
        LATSignal,
        /// <summary>
        /// OE信号
        /// </summary>
        OESignal,
        /// <summary>
        /// 扫描时钟信号
        /// </summary>
        DCLKSignal,
        /// <summary>
        /// 控制信号（这个没有）
        /// </summary>
        CTRLSignal
    }
}

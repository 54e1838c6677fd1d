/*
 * Five event-argument classes each hand a ReplyPackageResult to the CorrectionEventArgs base and
 * add one settable property holding a command's value: a LowAshunformitySetting, an open flag, a
 * mode number, a CurrentGammaValueSetting or a file path. The constructors only call the base, so
 * each extra property keeps its default (null, false or 0) until a caller assigns it after
 * construction.
 */
using Nova.Net.Tcp;

namespace SyveTra.Correction
{
    /// <summary>
    /// 控制器设置低灰设置均匀度
    /// </summary>
    public class HWSetLowAshuniformityEventArgs : CorrectionProtocol.CorrectionEventArgs
    {
        public CorrectionProtocol.LowAshunformitySetting LowAsh { get; set; }

        public HWSetLowAshuniformityEventArgs(CorrectionProtocol.ReplyPackageResult eventRes) : base(eventRes){}
    }

    /// <summary>
    /// 控制器设置低灰状态
    /// </summary>
    public class HWSetLowCorrectionStateEventArgs : CorrectionProtocol.CorrectionEventArgs
    {
        /// <summary>
        /// False by default, so an unassigned instance reads the same as a closed state.
        /// </summary>
        public bool IsOpen { get; set; }

        public HWSetLowCorrectionStateEventArgs(CorrectionProtocol.ReplyPackageResult eventRes) : base(eventRes) {}
    }

    /// <summary>
    /// 控制器设置低灰模式
    /// </summary>
    public class HWSetLowCorrectionModeEventArgs : CorrectionProtocol.CorrectionEventArgs
    {
        /// <summary>
        /// No range check here; any int is accepted.
        /// </summary>
        public int ModeNum { get; set; }

        public HWSetLowCorrectionModeEventArgs(CorrectionProtocol.ReplyPackageResult eventRes) : base(eventRes) {}
    }

    /// <summary>
    /// 控制器设置当前ArgumentIndex的Gamma系数
    /// </summary>
    public class HWSetCurrentIndexGammaEventArgs : CorrectionProtocol.CorrectionEventArgs
    {
        public CorrectionProtocol.CurrentGammaValueSetting CurrentGammaValuefo { get; set; }

        public HWSetCurrentIndexGammaEventArgs(CorrectionProtocol.ReplyPackageResult eventRes) : base(eventRes) {}
    }

    public class HWYiXingPingDotScreenEventArgs : CorrectionProtocol.CorrectionEventArgs
    {
        /// <summary>
        /// Carries a path rather than a setting value.
        /// </summary>
        public string FilePath { get; set; }

        public HWYiXingPingDotScreenEventArgs(CorrectionProtocol.ReplyPackageResult eventRes) : base(eventRes) {}
    }

}

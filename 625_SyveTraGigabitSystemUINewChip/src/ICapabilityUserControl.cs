using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 芯片能力集画面的公共接口：配置画面通过它给芯片画面设扫描卡/发送卡属性、读能力集并保存参数。
    /// </summary>
    public interface ICapabilityUserControl
    {
        ScanBoardProperty ScanBdProperty { set; }

        SenderProperty SenderProperty { set; }

        ClockAndPhaseValue ClkAndPhase { set; }

        IScanBoardNewCapability ScanBdCapability { get; }

        bool IsParametersValidate { get; }

        bool IsUseDSignal { get; set; }

        event EventHandler CapValueChanged;

        void UpdateParameters();

        void UpdateCapability();

        void SaveParameter();
    }
}

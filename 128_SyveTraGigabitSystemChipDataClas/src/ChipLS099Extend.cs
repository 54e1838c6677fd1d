using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS99xx芯片按扫描板读到的IP取得的扩展参数：把IP信息中的IC号交给芯片库(SDK.SetIPVersion)，
    /// 再从芯片库读出该IP下的补偿系数、Gamma起始值/最大值/步进和对比度（LS扩展页据此刷新显示）。
    /// </summary>
    public class ChipLS099Extend : ChipLSExtendProperty
    {
        public ChipLS099Extend(ChipType chipType)
        {
            ChipType = chipType;
        }

        /// <summary>
        /// 按扫描板IP读取补偿与Gamma参数
        /// </summary>
        public unsafe void ParseExtendPara(ScanBoardIP ip)
        {
            int isOld = 0;
            SDK.SetIPVersion(ip.ICNumber, &isOld);
            GetDeltaKSelf();
            GetGammaStart6619Self();
            GetGammaMax6619Self();
            GetGammaStep6619Self();
            GetContrastness6619Self();
        }
    }
}

using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipMaker;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 芯片高低有效：取芯片库中该芯片的高低有效信息，芯片库中没有该芯片或未给出时按高电平有效。
        /// </summary>
        public static ChipEffectiveType GetChipEffectiveType(ChipType chipType)
        {
            ChipInfoBase chipInfo = ChipDataMaker.GetChipInfo(chipType);
            if (chipInfo != null && chipInfo.HighOrLowEffective != null)
            {
                return chipInfo.HighOrLowEffective.EffectiveType;
            }
            return ChipEffectiveType.High;
        }
    }
}

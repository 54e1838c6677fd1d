using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS9004 芯片扩展属性 (written for the build: the LS9004 part (395) uses the LS hub's property, 128's
    /// ChipLSExtendProperty, under this chip's type, as its LS siblings do). Its gain page reads a 0-100 step
    /// table; the tree gives none for this chip, so it takes the LS9903's (gain = step / 50, placeholder). Its
    /// compensation starts at 0 as the LS9903's property does (the chip library's default needs configDLL6619.dll):
    /// the hub's 10000 lies outside its page's 0-9999 box.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipLS9004ExtendProperty : ChipLSExtendProperty
    {
        // The driver member the auto-set records (as the LS9932 and LS9001H properties keep it).
        internal byte _chipMemberIndex = 0;

        public ChipLS9004ExtendProperty()
            : base()
        {
            ChipType = ChipType.LS9004;
            CompensateValue = 0;
        }

        /// <summary>
        /// 电流增益档位信息
        /// </summary>
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                CurrentGainStepInfo gainStepInfo = new CurrentGainStepInfo { TotalStep = 101 };
                for (int i = 0; i < gainStepInfo.TotalStep; i++)
                {
                    gainStepInfo.GainStepMapping.Add(i, new RegistorGainMapping { RegistorValue = i, CurrentGain = i * 2 / 100f });
                }
                return gainStepInfo;
            }
        }

        public override object Clone()
        {
            ChipLS9004ExtendProperty clone = new ChipLS9004ExtendProperty();
            return CopyTo(clone) ? clone : null;
        }
    }
}

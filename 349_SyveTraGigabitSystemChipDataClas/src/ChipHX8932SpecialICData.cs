using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Supplies the fixed RAM A-D command strings for chip type 390. The strings must be kept
    /// exactly as given. Each ChipType read creates a new instance.
    /// </summary>
    public class ChipHX8932SpecialICData : ChipSpecialICDataBase
    {
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType { get { return new ChipType(390); } }

        #region IChipDefineSpecialICData Members

        public override string RamAStr
        {
            get
            {
                return "01808005458e0485018090210288048501809021018604850000a24200820406018090510207048501809051018604850000a242008204060000b413008204040000c614008204040000809f00820404";
            }
        }

        public override string RamBStr
        {
            get
            {
                return "01808005458e0485010080000a150002000080200082048700008031008204850000a232008204060000b433008204040000c634008204040000807f00820404";
            }
        }

        public override string RamCStr
        {
            get
            {
                return "1380000100820485010000000082042002800002008204850200000f008204040200000f00820404";
            }
        }

        public override string RamDStr
        {
            get
            {
                return "01808000018606240180800007111C500180800A828804810180800A82880481009900400081061C0180800007111C500180800A038A048100808000028804400080A2430082020C0180800007111C500180800A82880481008080BF00820204";
            }
        }

        #endregion
    }
}

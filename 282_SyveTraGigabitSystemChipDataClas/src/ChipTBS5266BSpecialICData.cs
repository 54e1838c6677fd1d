/*
 * Supplies RAM data strings for the TBS5266B. RamB and RamC are fixed, and RamA is chosen on every
 * read by whether the power-consumption function is enabled in ScannerFunctionDic.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTBS5266BSpecialICData : ChipSpecialICDataBase
    {
        public override ChipType ChipType => ChipTBS5266BInfo.ConstChipType;
        public override string RamAStr => GetRamAStr();

        public override string RamBStr => "00008000000000280000800000000040000080000000007C400080000000000200008041000000074000A242000000020000C444000000040000807F00000004";

        public override string RamCStr => "018080102207022801808025040B028501818219050D02850180804A040B02850180805B050D02850180806C060F02850080807020000278018080812000028501808090230902300080800F20820208";

        private string GetRamAStr()
        {
            if (ScannerFunctionDic != null)
            {
                // The key must be present with the value true. A null or empty dictionary, a
                // missing key or a false value all fall through to the default string.
                if (ScannerFunctionDic?.Count>0&&ScannerFunctionDic.ContainsKey(ScannerFunctionListEnum.POWERCONSUMPTION)&&ScannerFunctionDic[ScannerFunctionListEnum.POWERCONSUMPTION] == true)
                {
                    return "018080000207022801808009040B028501808005050D028501880031010402850000A232008202040000805F00820204";
                }
            }
            return "018080000207022801808029840b028501880415050d028501880031010402850000a2320082020401808060031f3e7c0000806f00820204";

       }
    }
}

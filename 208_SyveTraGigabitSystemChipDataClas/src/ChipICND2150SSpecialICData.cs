/*
 * Supplies fixed RAM initialisation data for chip type 259, the value also used by the scanner
 * config data class. Each of the four properties returns a constant hex string, so every read
 * yields the same text. The constructor adds nothing to the base initialisation.
 */
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2150SSpecialICData : ChipSpecialICDataBase
    {
        #region IChipSpecialICData 成员

        public ChipICND2150SSpecialICData()
        { }

        public override ChipType ChipType
        {
            // A new ChipType instance is created on every read, always with the same value.
            get { return new ChipType(259); }
        }

        public override string RamAStr
        {
            get
            {
                // Returned verbatim. Any consumer receives the literal text without conversion
                // here.
                return "0180800007111C5001808000060f185001808000018608200180800007111C5019808005420704850180800007111C5019808009430904850180800007111C501980800A440b04850180800007111C501980800B450d04850180800007111C501980800C41050485018800d1008404850000a2d200820404000080ff00820404";
            }
        }//第一段字符串

        public override string RamBStr
        {
            get
            {
                return "0000800007111C5000008000060f1850000080000186082008008031020707070800A232020706060800c434020706040800806f02070604";
            }
        }//第二段字符串

        public override string RamCStr
        {
            get
            {
                return "21808000048B0E30018080100104027c00808022008202850000803f008202240000803f008202240000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000021808000048B0E30018080100104027c00808022008202850000803f00820224";
            }
        }//第三段字符串

        public override string RamDStr
        {
            get
            {
                return "00008000240B04850180800027111C5001808005220704850180800027111C5001808009230904850180800027111C500180800A240B04850180800027111C500180800B250D048504008000010404140180800001860620118800B1208404850000A2B3008204080000A2D300820408018080000186062004008000108404870000800001040464040080000084048704008000210404280000A2F3008204080180800027111C500180800C250D04850800816F00820408";
            }
        }//第四段字符串

        #endregion
    }
}

/*
 * Provides the CFD325A's fixed RAM A, B and C strings to ChipSpecialICDataBase, under the chip
 * type CFD325A.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCFD325ASpecialICData : ChipSpecialICDataBase
    {
        public ChipCFD325ASpecialICData()
        { }
        public override ChipType ChipType
        {
            get { return ChipType.CFD325A; }
        }

        /// <summary>
        /// Each getter returns the same constant string of hexadecimal characters on every call; no
        /// member of this class changes it.
        /// </summary>
        public override string RamAStr
        {
            get
            {
                return "038080100894225803808020018706240380803007921E501B8080AB4b1904850380805007921E501B808069448c04850380807007921E501B80808a469004850380809007921E501B808045458e0485038800A1008404850000a2A200820404000080Cf00820404";
            }
        }

        public override string RamBStr
        {
            get
            {
                return "0180801009152258038080200207062408008031020707070800A222020706060800c424020706040800805f02070604";
            }
        }

        public override string RamCStr
        {
            get
            {
                return "1380000100820485010000000082042002800002008204850200000f008204040200000f00820404000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000001380000100820485010000000082042002800002008204850200000f008204040200000f00820404";
            }
        }
    }
}

/*
 * Supplies chip type 349 and three fixed RAM table strings for the C8325 through the
 * ChipSpecialICDataBase overrides. Each property returns the same constant on every read, with no
 * input and no state.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片专有数据类
    /// </summary>
    public class ChipC8325SpecialICData : ChipSpecialICDataBase
    {
        #region Public Properties

        /// <summary>
        /// 芯片类型。
        /// </summary>
        public override ChipType ChipType
        {
            // Casts the number 349 to ChipType, the same number the config data class passes to
            // its ChipType constructor.
            get { return (ChipType)349; }
        }

        /// <summary>
        /// 获取RAMA表。
        /// </summary>
        public override string RamAStr
        {
            get
            {
                // The RAMA table is a fixed string returned exactly as written.
                return
                 "03808000018604240380800007921C501B80800B499604850380800007921C501B808005448B04850380800007921C501B808009458D04850380800007921C501B80800A468F048503880091008404850000A29200820404000080CF00820404";
            }
        }


        /// <summary>
        /// 获取RAMB表。
        /// </summary>
        public override string RamBStr
        {
            get
            {
                // The RAMB table is likewise a fixed string, returned exactly as written on every
                // read.
                return
                  "0000800001860424080080000207060608008021020707070800A222020706060800C424020706040800804F02070604";
            }
        }


        /// <summary>
        /// 获取RAMD表
        /// </summary>
        public override string RamDStr
        {
            get
            {
                // The RAMD table is a fixed string, returned exactly as written.
                return
                   "01808010218606200180802027921e4801808035A50D02858000A2332082040804008051208103870000A24320810408000404442081040800018600208104080000800F20810408";
            }
        }
        #endregion
    }
}

/*
 * Supplies the QS2633 chip type's two RAM data strings as fixed hexadecimal text through the
 * ChipSpecialICDataBase overrides. Both values are constant literals, returned unchanged on every
 * read and never computed from board or chip settings.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// QS2633RamA模式数据类
    /// </summary>
    public class ChipQS2633Ram : ChipSpecialICDataBase
    {
        public override ChipType ChipType => ChipType.QS2633;

        public override string RamAStr
            =>
                "03808000018604240380800007921C501B80800A481304850380800007921C501B808005420704850380800007921C501B808009440B04850380800007921C501B80800A4813048503880091008404850000A29200820404000080BF00820404";

        public override string RamBStr
            =>
                "0000800001860424080080000207060688008021020707070800A222020706060800C424020706040800805F02070604";
    }
}

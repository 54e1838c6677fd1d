/*
 * Supplies special-IC data for the CX5721 class, reporting Chip_TBS5367 as its chip type and
 * exposing a fixed RAM A hex string. It carries no Export attribute, unlike the config data class.
 */
using System;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCX5721SpecialICData : ChipSpecialICDataBase
    {
        #region 构造析构内存管理
#pragma warning disable 1591
        public ChipCX5721SpecialICData()
        { }
#pragma warning restore 1591
        #endregion
        #region 属性
#pragma warning disable 1591
        public override ChipType ChipType
        {
            get
            {
                return ChipType.Chip_TBS5367;
            }
        }
        #endregion

#pragma warning disable 1591
        public override String RamAStr
        {
            get
            {
                // The same constant string is returned on every read; nothing here builds, parses
                // or checks it.
                return "018080000207022801808009440B02850180D025050D02850180800a440B02850180802b450D02850180800E0309023001880061010502850000A262008202040000807F00820204";
            }
        }
#pragma warning restore 1591
    }
}

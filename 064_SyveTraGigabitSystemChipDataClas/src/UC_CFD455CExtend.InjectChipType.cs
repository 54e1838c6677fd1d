using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_CFD455CExtend : IChipGroupMember
    {
        /// <summary>
        /// 提供给芯片组管理时用；本页的芯片类型由构造函数设定（as the sibling pages CFD555B and ICND2165 do, nothing to keep here）
        /// </summary>
        public void InjectChipType(ChipType chipType)
        {
        }
    }
}

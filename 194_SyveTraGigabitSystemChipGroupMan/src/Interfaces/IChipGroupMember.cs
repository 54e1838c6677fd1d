/*
 * Contract for a chip-group member that reports its chip type, member index and decode type, and
 * that accepts an injected chip type.
 */
#region


using SyveTra.GigabitSystem.Common;

#endregion

namespace SyveTra.GigabitSystem.ChipGroupManager.Interfaces
{
    public interface IChipGroupMember
    {
        ChipType ChipType { get; }

        int ChipMemberIndex { get; }

        /// <summary>
        ///     产品解码方式（暂时只有箱体处用，4G跟3G难以区分）
        /// </summary>
        DecodeType CurrentDecode { get; }

        /// <summary>
        ///     兼容多芯片(此时传入的是配置文件中的芯片list的主芯片，实际使用的芯片由下位机上传)
        /// </summary>
        void InjectChipType(ChipType chipType);
    }
}

/*
 * Decode-type counterpart of the chip-group member contract: reports a DecodeType and a member
 * index, and accepts an injected DecodeType.
 */
#region

using SyveTra.GigabitSystem.Common;

#endregion

namespace SyveTra.GigabitSystem.ChipGroupManager.Interfaces
{
    public interface IDecodeChipGroupMember
    {
        DecodeType ChipType { get; }

        int ChipMemberIndex { get; }

        /// <summary>
        ///     兼容多芯片(此时传入的是配置文件中的芯片list的主芯片，实际使用的芯片由下位机上传)
        /// </summary>
        void InjectChipType(DecodeType chipType);
    }
}

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipGroupManager.Interfaces
{
    /// <summary>
    /// 用于具有对应解码芯片；其下（一般）自动的构建芯片
    /// </summary>
    public interface IDecodeChipGroupMember
    {
        /// <summary>
        /// 芯片类型
        /// </summary>
        DecodeType ChipType { get; }

        /// <summary>
        /// 芯片成员索引
        /// </summary>
        int ChipMemberIndex { get; }
        /// <summary>
        /// 注入芯片的
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        void InjectChipType(DecodeType chipType);
    }
}

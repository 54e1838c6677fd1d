using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipGroupManager.Interfaces
{
    /// <summary>
    ///  芯片成员接口；此类型用于对外的接口
    /// </summary>
    public interface IChipGroupMember
    {
        /// <summary>
        /// 芯片类型
        /// </summary>
        ChipType ChipType { get; }

        /// <summary>
        /// 芯片成员索引
        /// </summary>
        int ChipMemberIndex { get; }
        /// <summary>
        /// 获取当前点选的解码
        /// </summary>
        DecodeType CurrentDecode { get; }

        /// <summary>
        /// 注入芯片的
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        void InjectChipType(ChipType chipType);
    }

   
}

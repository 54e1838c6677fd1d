using System.Collections.Generic;

namespace ChipCommon.Model
{
    /// <summary>
    /// 多个频点（寄存器组）之间同步电流增益的界面：ListTransfer 为芯片的全部寄存器组。
    /// </summary>
    public interface IChipCurrentGain
    {
        List<RegisterModel> ListTransfer { get; set; }
    }
}

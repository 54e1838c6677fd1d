using System;
using System.Collections.Generic;
using ChipCommon.Model;

namespace ChipCommon.Interfaces
{
    /// <summary>
    /// 芯片扩展界面的 DataContext：界面属性改变时通过 UCPropertyNotify 通知要改的寄存器位段，
    /// 寄存器改变时由 SetUCPropertyValue 刷新界面。
    /// </summary>
    public interface IUCPropertyNotify
    {
        Action<List<UCPropertyNotifyModel>> UCPropertyNotify { get; set; }

        /// <summary>
        /// 用一个寄存器（Index 从 1 开始）刷新界面
        /// </summary>
        void SetUCPropertyValue(Register register);

        /// <summary>
        /// 载入整组寄存器并刷新全部界面值
        /// </summary>
        void SetAllRegisterToNormalMode(List<Register> registers);

        /// <summary>
        /// 从接收卡读回后刷新界面
        /// </summary>
        void UpdateDataFromRecvcard();
    }
}

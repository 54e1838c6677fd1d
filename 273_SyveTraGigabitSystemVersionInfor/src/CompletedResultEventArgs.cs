using System;

namespace SyveTra.GigabitSystem.VersionInformation
{
    /// <summary>
    /// 读取结束事件参数：raised when HWVersionInfoRead has read the versions of all cards
    /// </summary>
    public class CompletedMcuResultEventArgs : EventArgs
    {
    }

    /// <summary>
    /// 发送卡FPGA结果事件参数
    /// </summary>
    public class CompletedFPGAResultEventArgs : EventArgs
    {
    }

    /// <summary>
    /// 接收卡FPGA结果事件参数
    /// </summary>
    public class CompletedScanerFPGAResultEventArgs : EventArgs
    {
    }

    /// <summary>
    /// 接收卡MCU结果事件参数
    /// </summary>
    public class CompletedScanerMCUResultEventArgs : EventArgs
    {
    }

    /// <summary>
    /// 模组MCU结果事件参数
    /// </summary>
    public class CompletedMoudelMcuResultEventArgs : EventArgs
    {
    }
}

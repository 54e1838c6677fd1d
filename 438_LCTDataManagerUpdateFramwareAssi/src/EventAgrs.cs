using Nova.Control;
using System;


namespace LCT.DataManager.UpdateFramwareAssist
{
    /// <summary>
    /// 通知UI更新程序代理定义
    /// </summary>
    public class UpdateProgramNewEventArgs : EventArgs
    {
        /// <summary>
        /// 当前发送连接端口名称
        /// </summary>
        public string Comport { get; set; }
        /// <summary>
        /// 当前INI配平结果
        /// </summary>
        public bool IsSuccess { get; set; }
    }

    /// <summary>
    /// 控制悬浮提示显示/隐藏
    /// </summary>
    public class ToopTipEventArgs
    {
        /// <summary>
        /// 悬浮提示
        /// </summary>
        public CustomToolTip ToolTip { get; set; }
    }

    /// <summary>
    /// 控制一键刷新结果
    /// </summary>
    public class CompletedLoadProgramResult
    {
        /// <summary>
        /// 全部文件是否写入成功
        /// </summary>
        public bool IsSuccssful { get; set; }
        /// <summary>
        /// 一键刷新时自动读取时保持需要读取的
        /// </summary>
        public int SendIndex { get; set; }
    }

    /// <summary>
    /// 控制一键升级进度条主界面UI更新程序代理定义
    /// </summary>
    public class CompletedLoadProgramProgressEventArgs : EventArgs
    {
        /// <summary>
        /// 进度条进度值
        /// </summary>
        public double LoadProgramProgress { get; set; }
    }
    /// <summary>
    /// 控制主界面单一文件升级UI更新程序代理定义
    /// </summary>
    public class CompletedMcuResultEventArgs : EventArgs
    {
        /// <summary>
        /// 发送卡MCU升级是否成功
        /// </summary>
        public string StrMcuEditResult { get; set; }
    }

    /// <summary>
    /// 控制主界面MCU程序恢复出厂UI更新程序代理定义
    /// </summary>
    public class CompletedResetMcuProgramEventArgs : EventArgs
    { }

    /// <summary>
    /// 控制主界面单一文件升级UI更新程序代理定义
    /// </summary>
    public class CompletedFPGAResultEventArgs : EventArgs
    {
        /// <summary>
        /// 发送卡FPGA升级是否成功
        /// </summary>
        public string StrFPGAEditResult { get; set; }
    }

    /// <summary>
    /// 控制主界面单一文件升级UI更新程序代理定义
    /// </summary>
    public class CompletedScanerFPGAResultEventArgs : EventArgs
    {
        /// <summary>
        /// 接收卡FPGA升级是否成功
        /// </summary>
        public string StrScanerFPGAEditResult { get; set; }
    }
    /// <summary>
    /// 控制主界面单一文件升级UI更新程序代理定义
    /// </summary>
    public class CompletedMoudelMcuResultEventArgs : EventArgs
    {
        /// <summary>
        /// 扩展模块MCU升级是否成功
        /// </summary>
        public string StrMoudelMcuEditResult { get; set; }
    }
    /// <summary>
    /// 控制主界面单一文件升级UI更新程序代理定义
    /// </summary>
    public class CompletedScanerMCUResultEventArgs : EventArgs
    {
        /// <summary>
        /// 接收卡MCU升级是否成功
        /// </summary>
        public string StrScanerMCUEditResult { get; set; }
    }

    /// <summary>
    /// 更新控制单元用户信息UI更新程序代理定义
    /// </summary>
    public class UpdateUserMessageEventArgs : EventArgs
    {

    }
}

using System.Net.Sockets;

using Nova.SiteManager;

namespace SyveTra.Correction
{
    /// <summary>
    /// 接收上位机文件、上传到接收卡事件
    /// </summary>
    /// <param name="sender">事件发送者</param>
    /// <param name="e">事件参数</param>
    /// <param name="recvRequestEventArgs">网络事件参数</param>
    public delegate void SendNcpFileEventHandler(object sender, SendNcpFileEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

    /// <summary>
    /// 扫描找屏事件
    /// </summary>
    /// <param name="sender">事件发送者</param>
    /// <param name="e">事件参数</param>
    /// <param name="recvRequestEventArgs">网络事件参数</param>
    public delegate void ScannerSolidEventHandler(object sender, ScannerSolidEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

    /// <summary>
    /// 白阈值通讯
    /// </summary>
    /// <param name="sender">事件发送者</param>
    /// <param name="e">事件参数</param>
    /// <param name="recvRequestEventArgs">网络事件参数</param>
    public delegate void WhiteThresholdEventHandler(object sender, WhiteThresholdEventArgs e, RecvRequestEventArgs recvRequestEventArgs);
    
    /// <summary>
    /// 屏体处理子模块接收校正系统数据
    /// </summary>
    /// <param name="sender">事件发送者</param>
    /// <param name="e">事件参数</param>
    /// <param name="recvRequestEventArgs">网络事件参数</param>
    public delegate void ReturnScreenDisplayEventHandler(object sender, ReturnScreenDisplayEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

    /// <summary>
    /// 图像处理完成事件
    /// </summary>
    /// <param name="sender">事件发送者</param>
    /// <param name="e">事件参数</param>
    /// <param name="recvRequestEventArgs">网络事件参数</param>
    public delegate void ImagEngiIsDoneEventHandler(object sender, ImagEngiIsDoneEventArgs e, RecvRequestEventArgs recvRequestEventArgs);
}

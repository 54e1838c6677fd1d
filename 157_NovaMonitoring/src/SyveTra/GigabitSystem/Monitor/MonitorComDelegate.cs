using Nova.Message.Common;

namespace SyveTra.GigabitSystem.Monitor
{
    //Dvi
    /// <summary>
    /// 开始读取一个发送卡的Dvi读取的委托
    /// </summary>
    public delegate void BeginReadOneSenderDviEventHandler(object sender, BeginPackageRequestEventArgs e);

    /// <summary>
    /// 读取一个发送卡的Dvi读取完成的委托
    /// </summary>
    public delegate void CompleteReadOneSenderDviEventHandler(object sender, CompletePackageRequestEventArgs e);
    /// <summary>
    /// 刷新发送卡Dvi读取完成的委托
    /// </summary>
    public delegate void CompleteRefreshSenderDviEventHandler(object sender, CompleteRefreshSenderDviEventArgs e);


    //RedundantState
    /// <summary>
    /// 开始读取一个发送卡的RedundantState读取的委托
    /// </summary>
    public delegate void BeginReadOneSenderRedundantStateEventHandler(object sender, BeginPackageRequestEventArgs e);

    /// <summary>
    /// 读取一个发送卡的RedundantState读取完成的委托
    /// </summary>
    public delegate void CompleteReadOneSenderRedundantStateEventHandler(object sender, CompletePackageRequestEventArgs e);


    //RefreshRate
    /// <summary>
    /// 开始读取一个发送卡的RefreshRate读取的委托
    /// </summary>
    public delegate void BeginReadOneSenderRefreshRateEventHandler(object sender, BeginPackageRequestEventArgs e);

    /// <summary>
    /// 读取一个发送卡的RefreshRate读取完成的委托
    /// </summary>
    public delegate void CompleteReadOneSenderRefreshRateEventHandler(object sender, CompletePackageRequestEventArgs e);
}

namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// 点检扫描板前事件
    /// </summary>
    public delegate void StartDetectScanBdEventHandler(object sender,StartDetectScanBdEventArgs e);
}

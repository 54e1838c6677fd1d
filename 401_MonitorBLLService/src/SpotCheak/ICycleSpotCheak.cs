namespace Monitor.BLL.Service.SpotCheak
{
    /// <summary>
    /// 周期抽检任务
    /// </summary>
    interface ICycleSpotCheak
    {
    }
}

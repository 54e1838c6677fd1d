
/*
 * Declares the callback delegate types invoked when an operation finishes: download, load, save
 * and clear of common data, and reading port software space or all hardware base info from
 * lower-level devices. All but the last take a sender plus an event-args object.
 */
namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    #region Download CommonInfo

    /// <summary>
    /// 类说明：
    /// 1.写/读公共数据
    /// </summary>
    //保存公共数据完成的回调函数委托
    public delegate void CompeleteCallBack(object sender, CompeleteCallBackArgs args);

    #endregion Download CommonInfo

    #region Load CommonInfo

    //读取公共数据完成的回调函数委托
    public delegate void LoadCommonInfoCompeleteCallBack(object sender, CommonInfoCompeleteArgs args);

    #endregion Load CommonInfo

    #region Save CommonInfo

    //保存公共数据完成的回调函数委托
    public delegate void SaveCommonInfoCompeleteCallBack(object sender, CommonInfoCompeleteArgs args);

    #endregion Save CommonInfo

    #region Clear CommonInfo
    //清除公共数据完成的回调函数委托
    public delegate void ClearCommonInfoCompleteCallBack(object sender, CommonInfoCompeleteArgs args);

    #endregion Clear CommonInfo

    #region 下位机各类信息读取

    /// <summary>
    /// 读取通讯口的软件空间完成后的回调函数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void CompletedReadPortsSoftwareSpaceInfoDele(object sender, CompletedReadPortsSoftwareSpaceEventArgs args);
    /// <summary>
    /// Unlike the other delegates here, this one takes the collected base info first and a
    /// userToken object in place of a sender and event-args pair.
    /// </summary>
    public delegate void CompleteReadAllComHWBaseInfoCallback(CompleteReadAllComHWBaseInfoParams allBaseInfo, object userToken);
    #endregion 下位机各类信息读取
}

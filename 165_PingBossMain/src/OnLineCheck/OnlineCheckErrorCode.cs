using System.Windows.Forms;

namespace PingBossMain.OnLineCheck
{
    /// <summary>
    /// 联机校正的错误码
    /// </summary>
    public enum OnlineCheckErrorCode
    {
        #region 离线生成小包

        /// <summary>
        /// 异步数据JSON的Json文件生成异常
        /// </summary>
        offlineSyncJsongExportError = 4001,
        /// <summary>
        /// 同步调整数据JSON的Json文件生成异常
        /// </summary>
        offlineAsyncJsongExportError = 4002,
        /// <summary>
        /// OSCFG文件生成异常
        /// </summary>
        offlineOscfgExportError = 4003,
        /// <summary>
        /// 生成Zip文件失败
        /// </summary>
        offlineCreateZipError = 4004,
        /// <summary>
        /// 其它异常
        /// </summary>
        offlineOtherError = 4005,

        #endregion

        #region 后台视频测试

        /// <summary>
        /// 数据加载错误
        /// </summary>
        onlineCheckLoadError = 5000,

        #endregion

        #region 设备注册

        /// <summary>
        /// 注册出错：网卡信息获取异常
        /// </summary>
        onlineCheckRegisterError = 5001,

        #endregion

        #region 登录

        /// <summary>
        /// 登录错误
        /// </summary>
        onlineLoginError = 5002,

        #endregion

        #region 同步任务

        /// <summary>
        /// 数据采集错误
        /// </summary>
        onlineSyncCollectDataError = 5011,
        /// <summary>
        /// 校正执行失败
        /// </summary>
        onlineSyncExecuteError = 5012,
        /// <summary>
        /// 上报数据执行失败
        /// </summary>
        onlineSyncReportDataError = 5013,
        /// <summary>
        /// 校正结果检查失败
        /// </summary>
        onlineSyncCheckResultError = 5014,

        #endregion

        #region 异步任务

        /// <summary>
        /// 异步任务数据采集错误
        /// </summary>
        onlineAsyncCollectDataError = 5021,
        /// <summary>
        /// 校正执行失败
        /// </summary>
        onlineAsyncyncExecuteError = 5022,
        /// <summary>
        /// 校正结果检查失败
        /// </summary>
        onlineAsyncyncCheckResultError = 5024,

        #endregion 

        /// <summary>
        /// 其他异常
        /// </summary>
        onlineOtherError = 5099
    }

}

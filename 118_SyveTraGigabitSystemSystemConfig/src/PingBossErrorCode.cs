namespace SyveTra.GigabitSystem.SystemConfig
{
    /// <summary>
    /// The numbers are grouped by range: 1000s for general server errors, 1100s for registration,
    /// 1200s for synchronous backup, 1300s for asynchronous backup, 1400s for Oscfg registration,
    /// 1500s for monitoring data and Oscfg backup, 4000s for offline backup and 5000s for online
    /// backup. Keep a new value inside its group's range. The values are numbers that may be stored
    /// or sent elsewhere, so renumbering an existing entry changes what it means there.
    /// </summary>
    public enum PingBossErrorCode:int
    {
        #region 通用的错误码 1000

        /// <summary>
        /// 默认值，备用
        /// </summary>
        CommonError_Defulat = 0,

        /// <summary>
        /// 成功(无错误), the same value as the default
        /// </summary>
        Success = CommonError_Defulat,

        #region 服务器交互错误码  1000~1099

        /// <summary>
        /// 获取服务节点失败
        /// </summary>
        CommonError_GetServiceNode = 1001,



        /// <summary>
        /// 服务器返回4XX错误
        /// </summary>
        Server_4XX_Error = 1004,

        /// <summary>
        /// 服务器返回5XX错误
        /// </summary>
        Server_5XX_Error = 1005,

        /// <summary>
        /// 服务器返回未知错误
        /// </summary>
        Server_Unknow_Error = 1006,

        /// <summary>
        /// 上传文件到阿里云Oss服务器失败
        /// </summary>
        UpLoadFileToAliyunOssServerFail = 1007,

        /// <summary>
        /// 上传文件到阿里云Oss服务器其他错误
        /// </summary>
        UpLoadFileToAliyunOssOtherError = 1008,

        /// <summary>
        /// Second names of 1007 and 1008, as the backup client calls them
        /// </summary>
        AliyunOSSUploadFileFailed = UpLoadFileToAliyunOssServerFail,
        AliyunOSSUploadFileError = UpLoadFileToAliyunOssOtherError,

        /// <summary>
        /// 登录失败 / 登录返回为空 / 用户名或密码错误 (numbered apart from the other values)
        /// </summary>
        LoginFailed = 1010,
        LoginServerResultIsNull = 1011,
        LoginUserOrPsdError = 1012,

        #endregion

        #endregion

        #region 注册相关错误码 1100
        /// <summary>
        /// 接口传值客户端-null
        /// </summary>
        Register_ClientNull_Error = 1101,

        /// <summary>
        /// 接口调用返回空
        /// </summary>
        Register_InterfaceCallError = 1105,

        /// <summary>
        /// 注册用户失败 (numbered apart from the other values)
        /// </summary>
        RegistedUserFailed = 1110,

        #endregion

        #region 同步备份文件回传服务器错误 1200
        //同步备份
        /// <summary>
        ///同步备份文件回传服务器失败 
        /// </summary>
        Reg_BackUp_Sync_Error=1201,

        /// <summary>
        ///同步备份文件回传服务器失败 ScreenScr
        /// </summary>
        Reg_BackUp_Sync_ScreenScr_Error=1202,

        /// <summary>
        /// 同步备份文件回传服务器失败 SenderCfg
        /// </summary>
        Reg_BackUp_Sync_SenderCfg_Error = 1203,

        /// <summary>
        /// 同步备份文件回传服务器失败 VersionCfg
        /// </summary>
        Reg_BackUp_Sync_VersionCfg_Error = 1204,

        /// <summary>
        /// 同步备份文件回传服务器失败 SelfloaderRcfgx
        /// </summary>
        Reg_BackUp_Sync_SelfloaderRcfgx_Error = 1205,

        /// <summary>
        /// 同步备份文件回传服务器失败 X_X_X_Rcfgx
        /// </summary>
        Reg_BackUp_Sync_X_X_X_Rcfgx_Error = 1206,

        /// <summary>
        /// 同步备份文件回传服务器失败 ScrgxmapMap
        /// </summary>
        Reg_BackUp_Sync_ScrgxmapMap_Error = 1207,

        /// <summary>
        /// 同步备份文件回传服务器失败 BackupZip
        /// </summary>
        Reg_BackUp_Sync_BackupZip_Error = 1208,

        /// <summary>
        ///同步备份文件回传服务器失败 Content 返回降级失败失败 
        /// </summary>
        Reg_BackUp_Sync_ContentReturnFail= 1209,

        //异步备份
        /// <summary>
        ///异步备份文件回传服务器失败 
        /// </summary>
        Reg_BackUp_Async_Error = 1301,

        /// <summary>
        ///异步备份文件回传服务器失败 ScreenScr
        /// </summary>
        Reg_BackUp_Async_ScreenScr_Error=1302,

        /// <summary>
        /// 异步备份文件回传服务器失败 SenderCfg
        /// </summary>
        Reg_BackUp_Async_SenderCfg_Error=1303,

        /// <summary>
        /// 异步备份文件回传服务器失败 VersionCfg
        /// </summary>
        Reg_BackUp_Async_VersionCfg_Error = 1304,

        /// <summary>
        /// 异步备份文件回传服务器失败 SelfloaderRcfgx
        /// </summary>
        Reg_BackUp_Async_SelfloaderRcfgx_Error = 1305,

        /// <summary>
        /// 异步备份文件回传服务器失败 X_X_X_Rcfgx
        /// </summary>
        Reg_BackUp_Async_X_X_X_Rcfgx_Error = 1306,

        /// <summary>
        /// 异步备份文件回传服务器失败 ScrgxmapMap
        /// </summary>
        Reg_BackUp_Async_ScrgxmapMap_Error = 1307,

        /// <summary>
        /// 异步备份文件回传服务器失败 BackupZip
        /// </summary>
        Reg_BackUp_Async_BackupZip_Error = 1308,

        /// <summary>
        /// 异步备份文件回传服务器失败 Content 解析失败
        /// </summary>
        Reg_BackUp_Async_ContentAnalysisFail=1309,

        /// <summary>
        /// 异步卡绑定备份文件失败 (numbered apart from the other values)
        /// </summary>
        AsyncCardBindingBackFileFailed = 1310,

        #endregion

        #region 交互登录错误码-与服务器交互登录  利用数据结构返回-暂时不相关错误码
        /// <summary>
        /// 注册Oscfg文件利用t_scrrcdeviceAdd接口调用失败
        /// </summary>
        Reg_Oscfg_RegCallFail_Error=1401,

        /// <summary>
        /// 注册Oscfg文件利用t_scrrcdeviceAdd接口调用结果返回集为空 JsonObjectNullError
        /// </summary>
        Reg_Oscfg_RegResNull_Error=1402,

        /// <summary>
        /// 账号不匹配_在其他账号下注册过
        /// </summary>
        Reg_Oscfg_RegAccountNotMatch_Error=1403,

        /// <summary>
        /// 上传failed
        /// </summary>
        Reg_Oscfg_UPloadFail_Error=1404,

        /// <summary>
        /// 注册Oscfg文件利用t_scrrcdeviceAdd接口调用失败
        /// </summary>
        Reg_Oscfg_RegFail_Error=1405,

        #endregion

        #region 监控监控数据保存 ~> SaveOscfgFile

        /// <summary>
        /// 监控监控数据保存(8000毫秒确定3次等待时间)出现未知错误
        /// </summary>
        SaveOscfgFile_UnknowError = 1500,
        
        /// <summary>
        /// 监控监控数据保存(8000毫秒确定3次等待时间)未获取到SN号
        /// </summary>
        SaveOscfgFile_MonitorFail_NotGetSN = 1501,

        /// <summary>
        /// 监控监控数据保存(8000毫秒确定3次等待时间)拓扑2分钟超时
        /// </summary>
        SaveOscfgFile_MonitorFail_Overtime2Min = 1502,

        /// <summary>
        /// 监控监控数据保存(8000毫秒确定3次等待时间)拓扑上传返回态为0
        /// </summary>
        SaveOscfgFile_MonitorFail_UploadTopologyFail = 1503,
        


        /// <summary>
        /// 监控监控数据保存(8000毫秒确定3次等待时间)打包发送数据未获取到rcdeviceInfo.json文件
        /// </summary>
        SaveOscfgFile_MonitorFail_RcdeviceInfoJsonNotExist = 1504,

        /// <summary>
        /// 监控监控数据保存(8000毫秒确定3次等待时间)打包发送数据register.json数据保存失败
        /// </summary>
        SaveOscfgFile_MonitoryFail_RegisterJsonSaveFail = 1505,

        /// <summary>
        /// 监控监控数据保存(8000毫秒确定3次等待时间)打包发送数据UpdataCfg.json文件保存失败
        /// </summary>
        SaveOscfgFile_MonitorFail_UpdateCofgJsonSaveFail = 1506,

        /// <summary>
        /// 监控监控数据保存(8000毫秒确定3次等待时间)打包发送数据monitorData.json文件保存失败
        /// </summary>
        SaveOscfgFile_MonitorFail_monitorDataJsonSaveFail = 1507,


        #endregion

        #region 备份Oscfg文件传输 ~> SaveOscfgFile
        /// <summary>
        /// Oscfg备份_screenScr文件错误
        /// </summary>
        SaveOscfgFile_BackUp_ScreenScr_Error = 1508,

        /// <summary>
        /// Oscfg备份_senderCfg文件错误
        /// </summary>
        SaveOscfgFile_BackUp_SenderCfg_Error = 1509,

        /// <summary>
        /// Oscfg备份_versionCfg文件错误
        /// </summary>
        SaveOscfgFile_BackUp_VersionCfg_Error = 1510,

        /// <summary>
        /// Oscfg备份_LoaderRcfgx文件错误
        /// </summary>
        SaveOscfgFile_BackUp_SelfloaderRcfgx_Error = 1511,

        /// <summary>
        /// Oscfg备份_X_X_X.rcfgx文件错误
        /// </summary>
        SaveOscfgFile_BackUp_X_X_X_Rcfgx_Error = 1512,

        /// <summary>
        /// Oscfg备份_scrgxmap.map文件错误
        /// </summary>
        SaveOscfgFile_BackUp_ScrgxmapMap_Error = 1513,

        /// <summary>
        /// Oscfg备份_checkList.json文件保存错误
        /// </summary>
        SaveOscfgFile_SaveCheckListJson_Error = 1514,

        /// <summary>
        /// Oscfg备份_zip压缩失败
        /// </summary>
        SaveOscfgFile_CreateZip_Error = 1515,

        #endregion

        #region 离线备份  利用数据结构返回-不记录错误码


        /// <summary>
        /// 离线备份jsonToZip转换错误
        /// </summary>
        offlineSyncJsongExportError = 4001,

        /// <summary>
        /// 离线备份jsonToZip转换错误
        /// </summary>
        offlineAsyncJsongExportError = 4002,

        /// <summary>
        /// 离线备份文件列表到Oscfg文件保存错误
        /// </summary>
        offlineOscfgExportError = 4003,

        /// <summary>
        /// 离线备份zip压缩列表失败
        /// </summary>
        offlineCreateZipError = 4004,

        /// <summary>
        /// 离线备份其它错误 不返回错误，直接返回成功
        /// </summary>
        offlineOtherError = 4005,

        #endregion

        #region 在线备份  利用数据结构返回-不记录错误码
        /// <summary>
        /// 在线备份 检查发送_RcfgxStatus接口错误
        /// </summary>
        onlineCheckLoadError = 5000,

        /// <summary>
        /// 在线备份 订阅推送接口返回请先注册设备错误111303
        /// </summary>
        onlineCheckRegisterError=5001,

        /// <summary>
        /// 在线备份 订阅推送接口返回请先登录强亮账户
        /// </summary>
        onlineLoginError = 5002,

        /// <summary>
        /// 在线备份 业务逻辑服务器同步执行_数据包采集错误
        /// </summary>
        onlineSyncCollectDataError = 5011,

        /// <summary>
        /// 在线备份 业务逻辑服务器同步执行_调用任务错误
        /// </summary>
        onlineSyncExecuteError = 5012,

        /// <summary>
        /// 在线备份 业务逻辑服务器同步执行_传回数据包到Rcfgx服务器错误
        /// </summary>
        onlineSyncReportDataError = 5013,

        /// <summary>
        /// 在线备份 业务逻辑服务器同步执行_获取操作态结果错误
        /// </summary>
        onlineSyncCheckResultError = 5014,

        /// <summary>
        /// 在线备份 业务逻辑服务器异步执行_数据包采集错误
        /// </summary>
        onlineAsyncCollectDataError = 5021,

        /// <summary>
        /// 在线备份 业务逻辑服务器异步执行_调用任务错误
        /// </summary>
        onlineAsyncyncExecuteError = 5022,

        /// <summary>
        /// /在线备份 业务逻辑服务器异步执行_获取操作态结果错误
        /// </summary>
        onlineAsyncyncCheckResultError = 5024,

        /// <summary>
        /// 在线备份 同步和异步备份其它错误
        /// </summary>
        onlineOtherError = 5099,

        #endregion



        /// <summary>
        /// Xcenter云平台: 显示屏绑定失败 / 等待屏体信息超时 (numbered apart: team block 0x5440)
        /// </summary>
        HttpFileXC_Scans_Upload = 0x5440,
        Timeout_Xcenter_Get_Screen_Status = 0x5441,
    }
}

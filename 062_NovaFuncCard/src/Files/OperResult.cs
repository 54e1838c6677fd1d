namespace Nova.FuncCard.Files
{
    /// <summary>
    /// 电源操作结果；值依次对应日志预览中的操作结果文字
    /// </summary>
    public enum OperResult
    {
        /// <summary>
        /// 操作成功
        /// </summary>
        OperOK = 0,
        /// <summary>
        /// 发送数据失败
        /// </summary>
        SendDataError = 1,
        /// <summary>
        /// 未连接多功能卡
        /// </summary>
        CanNotConnect = 2,
        /// <summary>
        /// 未检测到硬件
        /// </summary>
        ComNoDevice = 3,
        /// <summary>
        /// 电源控制模式为自动
        /// </summary>
        AutoMode = 4,
        /// <summary>
        /// 服务未启动
        /// </summary>
        SeverInvalid = 5,
    }
}

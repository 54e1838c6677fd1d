namespace SyveTra.ChipToolChainDIP
{
    /// <summary>
    /// 子产品域需要提供的数据支持
    /// </summary>
    public interface IChipDomainDataSupportsBase
    {
        /// <summary>
        /// 系统是否已经完成初始化
        /// </summary>
        bool IsSystemInitialized { get; set; }

        /// <summary>
        /// 是否是有效的repeater芯片类型
        /// </summary>
        /// <param name="chipId">芯片类型Id</param>
        /// <returns>是否是子产品域芯片类型</returns>
        bool IsChipDomainChipType(int chipId);

        /// <summary>
        /// 是否是DIP产品域芯片属性
        /// </summary>
        /// <param name="src">外部属性对象</param>
        /// <returns>待检查属性是否是DIP产品域芯片属性</returns>
        bool IsChipDomainChipProperty(object src);

        /// <summary>
        /// 是否是支持连续点检测芯片
        /// </summary>
        bool IsChipSupportPointDetect(int chipId);

        /// <summary>
        /// 获得已经注册的发送芯片命令步骤.
        /// </summary>
        /// <param name="stepName">待查询的发送芯片命令步骤的名字.</param>
        /// <returns>获得的发送芯片命令步骤，如果不存在，则返回null.</returns>
        IChipDomainSendDataStep GetSendDataStep(string stepName);

        /// <summary>
        /// 获得已经注册的特殊芯片域机器学习命令.
        /// </summary>
        /// <param name="cmdName">待查询的特殊芯片域机器学习命令的名字.</param>
        /// <returns>获得的特殊芯片域机器学习命令，如果不存在，则返回null.</returns>
        IChipDomainMLCommand GetChipDomainMLCommand(string cmdName);

        /// <summary>
        /// 通过路径获取Route的值
        /// </summary>
        /// <typeparam name="T">返回的数据类型</typeparam>
        /// <param name="routeName">路径</param>
        /// <returns>路径的值</returns>
        T GetRouteValue<T>(string routeName);

        /// <summary>
        /// 获取非激活态芯片属性值
        /// </summary>
        /// <typeparam name="T">返回的属性值的类型</typeparam>
        /// <param name="chipId">芯片ID</param>
        /// <param name="route">属性name</param>
        /// <returns>属性值</returns>
        T GetNotActiveChipPropertyValue<T>(int chipId, string route);

        /// <summary>
        /// 存储某个对象跨步骤
        /// </summary>
        /// <typeparam name="T">被存储对象的类型</typeparam>
        /// <param name="key">存储对象对应的key</param>
        void StoreData<T>(string key, T data);

        /// <summary>
        /// 获取存储的数据
        /// </summary>
        /// <param name="key">存储key对应的key</param>
        /// <returns>存储的值</returns>
        T GetStoredData<T>(string key);
    }
}

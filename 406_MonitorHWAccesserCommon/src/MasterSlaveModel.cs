namespace Monitor.HWAccesser.Common
{
    /// <summary>
    /// MasterANDSlave = 2 is a combined mode, not a flag combination of Master and Slave.
    /// </summary>
    public enum MasterSlaveModel
    {
        /// <summary>
        /// 主模式
        /// </summary>
        Master = 0,

        /// <summary>
        /// 从模式
        /// </summary>
        Slave = 1,

        /// <summary>
        /// 主从一体模式
        /// </summary>
        MasterANDSlave = 2,
        // Names the screen and sender services (398) use
        Both = MasterANDSlave,
        MasterAndSlave = MasterANDSlave,
        // Names the monitoring views (414) use
        MasterModel = Master,
        SlaveModel = Slave,
    }
}

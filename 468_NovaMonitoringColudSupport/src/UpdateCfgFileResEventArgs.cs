using System;

namespace Nova.Monitoring.ColudSupport
{
    /// <summary>
    /// 配置文件更新结果 (written for the build).
    /// </summary>
    public class UpdateCfgFileResEventArgs : EventArgs
    {
        public TransferParams UpdateParams { get; set; }

        public UpdateCfgFileResType Result { get; set; }
    }

    public delegate void UpdateCfgFileResEventHandler(object sender, UpdateCfgFileResEventArgs e);
}

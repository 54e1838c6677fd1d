using System;

namespace Nova.DMLayer.Object.Cabinet
{
    /// <summary>
    /// 箱体设置保存
    /// </summary>
    public enum CabinetBaseTestResult
    {
        /// <summary>
        /// Value 0, so an unset result reads as Failed.
        /// </summary>
        Failed,//失败
        Success//成功
    }
}

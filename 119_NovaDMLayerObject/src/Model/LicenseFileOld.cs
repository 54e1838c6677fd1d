using System;

namespace Nova.DMLayer.Object.Model
{
    /// <summary>
    /// ExportTime is a string here, while DogFile and LicBlack hold it as DateTime. LimitedModule
    /// has no initializer and stays null until set. Unset numbers read 0 and unset times read
    /// DateTime.MinValue.
    /// </summary>
    public class LicenseFileOld
    {
        /// <summary>
        /// 文件唯一标识符(GUID)
        /// </summary>
        public string FileGUID { get; set; }

        /// <summary>
        /// 机器码
        /// </summary>
        public string MachineCode { get; set; }

        /// <summary>
        /// 授权机器数量
        /// </summary>
        public int MachineCodeNum { get; set; }

        /// <summary>
        /// 授权时间类型
        /// </summary>
        public int AuthorzingTime { get; set; }

        /// <summary>
        /// 授权限制字段
        /// </summary>
        public Authorizing LimitedModule { get; set; }

        /// <summary>
        /// 授权时段起始点
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 授权时段结束点
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 生成日期
        /// </summary>
        public string ExportTime { get; set; }

        /// <summary>
        /// 授权文件内部版本号（区分相差多个版本号无法兼容的问题）
        /// </summary>
        public string LicenseVersion { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 厂家名
        /// </summary>
        public string Manufacturer { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string PhoneNumber { get; set; }

    }
}

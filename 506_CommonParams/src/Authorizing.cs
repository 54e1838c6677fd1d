using System;

namespace Nova.DMLayer.Object.Model
{
    /// <summary>
    /// A new instance allows start, link, sample check, solidify and project creation, each count
    /// set to 4. NCP creation and factory name editing start off, and AllowNumLicNum starts at 2.
    /// </summary>
    public class Authorizing
    {
        /// <summary>
        /// 厂家名
        /// </summary>
        public string FactoryName { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 手机号码
        /// </summary>
        public string UserPhoneNumber { get; set; }

        /// <summary>
        /// 准备发送
        /// </summary>
        public bool StartEnable { get; set; } = true;

        /// <summary>
        /// 接收卡数量许可
        /// </summary>
        public bool LinkEnable { get; set; } = true;
        /// <summary>
        /// 接收卡数量
        /// </summary>
        public int LinkNum { get; set; } = 4;

        /// <summary>
        /// 显示屏亮度校正，颜色调整许可
        /// </summary>
        public bool SampleCheckEnable { get; set; } = true;
        /// <summary>
        /// 最大接收卡数量许可
        /// </summary>
        public int SampleCheckNum { get; set; } = 4;

        /// <summary>
        /// 烘干许可
        /// </summary>
        public bool SampleSolidifyEnable { get; set; } = true;
        /// <summary>
        /// 烘干次数许可
        /// </summary>
        public int SampleSolidifyNum { get; set; } = 4;

        /// <summary>
        /// 创建节目许可
        /// </summary>
        public bool CreateProjectEnable { get; set; } = true;
        /// <summary>
        /// NCP创建许可
        /// </summary>
        public bool CreateNCPEnable { get; set; } = false;
        /// <summary>
        /// 编辑厂家名许可
        /// </summary>
        public bool EditFactoryNameEnable { get; set; } = false;

        /// <summary>
        /// 允许我卡的次数
        /// </summary>
        public int AllowNumLicNum { get; set; } = 2;
    }
}

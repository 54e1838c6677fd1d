/*
 * Plain data holders for licence information. LicenseFileOld carries the file GUID, machine code
 * and its count, a day count, start and end times, export details and contact fields, and keeps
 * its module permissions in an Authorizing object. Authorizing has no logic. Its running, linking,
 * checking, solidifying and project-creation flags start true, each limited feature has a count of
 * 4, and AllowNumLicNum starts at 2. CreateNCPEnable and EditFactoryNameEnable start false.
 */
using Nova.SampleFrameWork.Common;
using System;

namespace Nova.DMLayer.Object.Model
{
    /// <summary>
    /// 旧版授权文件对象
    /// </summary>
    public class LicenseFileOld
    {
        public string FileGUID { get; set; }

        public string MachineCode { get; set; }

        public int MachineCodeNum { get; set; } // 机器码个数

        public int AuthorzingTime { get; set; } // 授权天数
        /// <summary>
        /// 授权功能页面配置
        /// </summary>
        public Authorizing LimitedModule { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>
        /// Unlike StartTime and EndTime, ExportTime is a string, so this class does not fix its
        /// format.
        /// </summary>
        public string ExportTime { get; set; }

        public string LicenseVersion { get; set; }

        public string UserName { get; set; }   //输出到授权码的使用者

        public string Manufacturer { get; set; }   //输出到授权码的使用者

        public string PhoneNumber { get; set; }   //输出到授权码的手机号
    }

    public class Authorizing
    {
        public string FactoryName { get; set; }   //输出到授权码的使用者

        public string UserName { get; set; }   //输出到授权码的使用者

        public string UserPhoneNumber { get; set; }   //输出到授权码的手机号
        #region 运行权限
        public bool StartEnable { get; set; } = true;
        #endregion

        #region 连接卡权限
        public bool LinkEnable { get; set; } = true;

        public int LinkNum { get; set; } = 4;

        #endregion

        #region 校准权限
        public bool SampleCheckEnable { get; set; } = true;

        public int SampleCheckNum { get; set; } = 4;
        #endregion

        #region 光线传感器权限
        public bool SampleSolidifyEnable { get; set; } = true;

        public int SampleSolidifyNum { get; set; } = 4;
        #endregion

        #region 新建工程权限
        public bool CreateProjectEnable { get; set; } = true;

        #endregion

        #region 移除新建NCP按钮权限
        public bool CreateNCPEnable { get; set; } = false;
        #endregion

        #region 出厂工程名是否可修改
        public bool EditFactoryNameEnable { get; set; } = false;
        #endregion


        #region 输出到权限文件的使用者机器码个数
        public int AllowNumLicNum { get; set; } = 2;
        #endregion
    }
}

/*
 * Plain data holders for firmware updates: a sender model with its list of file names and
 * versions, a saved folder path, and paired version numbers for image, web page and word stock
 * content. It also holds a per-card-type tally of versions. None of the types has behaviour;
 * callers fill them in and read them.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 升级所依赖的固件信息集合
    /// </summary>
    public class XmlAboutProgramFiles    {
                #region 字段属性
        /// <summary>
        /// 发送卡型号
        /// </summary>
        public string SenderModel { get; set; }

        /// <summary>
        /// 程序文件的描述信息
        /// </summary>
        public List<ProgramFilesProperty> ProgramFilesList { get; set; }

        #endregion
    }

    /// <summary>
    /// 主视图程序升级的属性信息
    /// </summary>
    public class ProgramFilesProperty
    {
        /// <summary>
        /// 固件文件名
        /// </summary>
        public string StrFileName { get; set; }

        /// <summary>
        /// 固件文件版本
        /// </summary>
        public string StrFileVersion { get; set; }

    }

    /// <summary>
    /// 升级前的文件路径
    /// </summary>
  public   class XmlSaveFolderPath
  {
      /// <summary>
      /// This is the only member, and it holds the folder path as given, without validation.
      /// </summary>
      public string StrFolderPath { get; set; }

  }

    /// <summary>
    /// 硬件版本与文件版本对比信息
    /// </summary>
    public class CompareHardwareAndFileVersion
    {
        /// <summary>
        /// Every member is a settable int that defaults to 0, so an unset version cannot be told
        /// apart from a version of 0.
        /// </summary>
        public int GetHardwareAppVersion { get; set; }

        public int GetImageHardwareHeaderVersion { get; set; }

        public int GetImageHardwareTailVersion { get; set; }

        public int GetWebHardwareHeaderVersion { get; set; }

        public int GetWebHardwareTailVersion { get; set; }

        public int GetWordStockHardwareHeaderVersion { get; set; }

        public int GetWordStockHardwareTailVersion { get; set; }

        public int ReadImageFileVersion { get; set; }

        public int ReadWebFileVersion { get; set; }

        public int ReadWordStockFileVersion { get; set; }
    }

    /// <summary>
    /// 接收卡或者发送卡统计信息
    /// </summary>
  public class VersionStatisticalInfo
    {
        /// <summary>
        /// 卡数（接收卡or 发送卡）
        /// </summary>
        public int CardCount = 0;

        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks = "";
        /// <summary>
        /// 版本详细信息
        /// </summary>
        public List<VersionDetailInfo> VersionDetailInfo = new List<VersionDetailInfo>();
    }
}

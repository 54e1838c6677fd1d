using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.NewNcpSend
{
    /// <summary>
    /// The root of a package's file list: one entry per cabinet, each with its module files.
    /// </summary>
    public class NcpFileModelRoot
    {
        public List<NCPFileModel_Cabinet> cabinetFileInfoList { get; set; }
    }

    /// <summary>
    /// One cabinet in the package, with its binary and firmware files and its module files.
    /// </summary>
    public class NCPFileModel_Cabinet
    {
        public string cabinetName { get; set; }

        public string cabinetNameWithExtension { get; set; }

        /// <summary>
        /// The path to the cabinet's binary file. It is kept apart from cabinetName, which has no
        /// extension.
        /// </summary>
        public string cabinetBinFilePath { get; set; }

        public string firmwareFileName { get; set; }

        public string firmwareFilePath { get; set; }

        /// <summary>
        /// The module files that belong to this cabinet. It is null until filled.
        /// </summary>
        public List<NCPFileModel_Model> modelFileInfoList { get; set; }
    }

    /// <summary>
    /// One module's name and the path to its binary file.
    /// </summary>
    public class NCPFileModel_Model
    {
        public string modeName { get; set; }

        public string modeBinFilePath { get; set; }
    }

    /// <summary>
    /// 列表元素
    /// </summary>
    public class ListItem
    {
        /// <summary>
        /// 键
        /// </summary>
        public string key { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public string value { get; set; }
    }

    /// <summary>
    /// Intelligence Nova Pack 详细信息
    /// </summary>
    public class NcpAllInfo
    {
        /// <summary>
        /// 机箱
        /// </summary>
        public string CabinetFile { get; set; }
        /// <summary>
        /// 模组
        /// </summary>
        public string Mode { get; set; }
        /// <summary>
        /// 厂商
        /// </summary>
        public string Manufacturername { get; set; }
        /// <summary>
        /// 机箱类型
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// 版本
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// 显示长宽点数
        /// </summary>
        public string Resolution { get; set; }
        /// <summary>
        /// 点间距
        /// </summary>
        public string PointSpacing { get; set; }
        /// <summary>
        /// 最大帧率
        /// </summary>
        public string MaxFrame { get; set; }
        /// <summary>
        /// 模组序列号
        /// </summary>
        public string SerialNum { get; set; }
        /// <summary>
        /// 扫描板型号
        /// </summary>
        public string ScanBoardName { get; set; }
        /// <summary>
        /// 芯片型号
        /// </summary>
        public string ChipType{ get; set; }
        /// <summary>
        /// 扫描方式
        /// </summary>
        public string Scans { get; set; }
        /// <summary>
        /// 可视刷新率
        /// </summary>
        public string VisualRefresh { get; set; }
        /// <summary>
        /// 灰度等级
        /// </summary>
        public string GrayDepth { get; set; }
        /// <summary>
        /// 旋转方式
        /// </summary>
        public string Rotate { get; set; }
        /// <summary>
        /// 亮度
        /// </summary>
        public bool LightState { get; set; }
        /// <summary>
        /// 存储路径
        /// </summary>
        public string FilePath { get; set; }

    }
}

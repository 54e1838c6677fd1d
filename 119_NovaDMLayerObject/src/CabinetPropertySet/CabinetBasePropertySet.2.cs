using Nova.DMLayer.Common;
using System;

namespace Nova.DMLayer.Object.CabinetPropertySet
{
    /// <summary>
    /// 箱体基础参数集
    /// </summary>
    public class CabinetBasePropertySet
    {
        /// <summary>
        /// 箱体名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 箱体型号
        /// </summary>
        public string Model { get; set; }

        /// <summary>
        /// 箱体点数 列
        /// </summary>
        public int WidthPixel { get; set; }

        /// <summary>
        /// 箱体点数 行
        /// </summary>
        public int HeightPixel { get; set; }

        /// <summary>
        /// 箱体外形尺寸： 宽度
        /// </summary>
        public float WidthPhysicalSize { get; set; }

        /// <summary>
        /// 箱体外形尺寸： 高度
        /// </summary>
        public float HeightPhysicalSize { get; set; }

        /// <summary>
        /// 驱动芯片类型
        /// </summary>
        public ModuleChipType DriverChipType { get; set; }

        /// <summary>
        /// 驱动芯片类型对应的值
        /// </summary>
        public byte DriverTypePro { get; set; }

        /// <summary>
        /// 译码芯片类型
        /// </summary>
        public ModuleDecodeType DecType { get; set; }

        /// <summary>
        /// 解码芯片类型对应的值
        /// </summary>
        public byte DecodeTypePro { get; set; }

        /// <summary>
        /// 扫描类型
        /// </summary>
        public ModuleScanType ScanType { get; set; }

        /// <summary>
        /// OE 输出极性控制
        /// </summary>
        public ModuleOEPolarityType OEPolarity { get; set; }

        /// <summary>
        /// 箱体保存时的时间
        /// </summary>
        public DateTime ModifiedTime { get; set; }

        /// <summary>
        /// 箱体的状态（大卡箱体库/个人箱体库/箱体缓存库）
        /// </summary>
        public CabinetFileStatus Status { get; set; }

        /// <summary>
        /// Unlike the other members, this has no default; it holds whatever the enum's zero value
        /// is until it is set.
        /// </summary>
        public Nova.SampleFrameWork.Utilities.NcfPackageUtils.CabinetFileStatusNew NewState { get; set; }


        /// <summary>
        /// 屏驱动方式
        /// </summary>
        public ModuleScreenDriverType ScreenDriverType { get; set; }

        /// <summary>
        /// 点间距
        /// </summary>
        public float PointSpacing { get; set; }

        /// <summary>
        /// Starts at 0 until it is assigned.
        /// </summary>
        public int AmendmentNum { get; set; } = 0;
    }
}

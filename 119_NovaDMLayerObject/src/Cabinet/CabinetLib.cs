using System;
using Nova.DMLayer.Object.ScanBoard;

namespace Nova.DMLayer.Object.Cabinet
{
    /// <summary>
    /// 箱体库信息
    /// </summary>
    public class CabinetLib
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int No { get; set; }

        /// <summary>
        /// 箱体名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 状态信息
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// 箱体型号
        /// </summary>
        public string FixNo { get; set; }

        /// <summary>
        /// 箱体库名称
        /// </summary>
        public string LibName { get; set; }

        /// <summary>
        /// 分辨率
        /// </summary>
        public string WidthHeight { get; set; }

        /// <summary>
        /// DPI值
        /// </summary>
        public float DPI { get; set; }

        /// <summary>
        /// 最大Hz
        /// </summary>
        public float MaxHz { get; set; }

        /// <summary>
        /// 绑定的接收卡
        /// </summary>
        public string Card { get; set; }
        /// <summary>
        /// Same ReceiverCard type as RvCard below. This class does not link CardEntity, RvCard and
        /// the Card string, so setting one leaves the others as they were. Code that needs them
        /// consistent must set each one.
        /// </summary>
        public ReceiverCard CardEntity { get; set; }

        /// <summary>
        /// 厂商信息
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 驱动芯片
        /// </summary>
        public string DriverChip { get; set; }

        /// <summary>
        /// 驱动版本
        /// </summary>
        public string ChipDriverVersion { get; set; }

        /// <summary>
        /// 解码芯片
        /// </summary>
        public string DecodeChip { get; set; }

        /// <summary>
        ///扫描方式
        /// </summary>
        public Int32 ScanCount { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public string ModifyTime { get; set; }

        /// <summary>
        /// 选中状态
        /// </summary>
        public Boolean IsSelected { get; set; }

        /// <summary>
        /// 选择模式
        /// </summary>
        public Boolean IsSelectMode { get; set; }
        /// <summary>
        /// 物理属性信息
        /// </summary>
        public ReceiverCard RvCard { get; set; }
    }
}

using Nova.DMLayer.Common.ScanBoard.Parameters;
using Nova.DMLayer.Common.ScanBoard;
using System.Collections.Generic;


namespace Nova.SILayer.InternalObject
{
    //扫描板执行所需参数集合
    public class AllScanBoardObjectSendParam
    {
        //是否最后一次匹配扫描板，1：最后一次，0：继续
        public bool IsLastSend { get; set; }

        //测试模式
        public ScanBoardTestModeParameter TestMode { get; set; }

        //刷新率
        public byte[] AutoRefreshRate { get; set; }

        //智能设置模式
        public byte SmartSetMode { get; set; }

        /// <summary>
        /// Each entry pairs a data block with a high and low address word; see GroupData for the
        /// layout.
        /// </summary>
        public List<GroupData> GroupDataList { get; set; }

        //扫描板级联段
        public int ScaleInfo { get; set; }

        //学习到的RAM表
        public List<byte[]> RamTable { get; set; }

        //点顺序参数
        public byte[] FlashPointTable { get; set; }

        //屏体逻辑地址表
        public byte[] ScanBoardObjectPointTable { get; set; }

        #region 特殊数据

        /// <summary>
        /// 校正升级专用
        /// </summary>
        public bool IsOEData { get; set; }

        /// <summary>
        /// 亮度校正数据
        /// </summary>
        public byte[] NewOEData { get; set; }

        /// <summary>
        /// 亮度校正系数
        /// </summary>
        public byte[] Gamma { get; set; }

        /// <summary>
        /// The extended gamma table (the gamma table's extension block).
        /// </summary>
        public byte[] GammaExtend { get; set; }

        /// <summary>
        /// 亮度校正增益配比
        /// </summary>
        public byte[] LowGrayQueryData { get; set; }


        //双锁模式的双锁(IC6出货屏，根据MCU型号从屏固件读取)，注意保存到0xE00 2022 6 13添加参数
        public byte[] DoubleLock { get; set; }

        //IR 柜体 9BYTE 数据
        public byte[] IrCabinetData { get; set; }

        /// <summary>
        /// Raw bytes kept alongside the other correction data; nothing in this class checks their
        /// length.
        /// </summary>
        public byte[] LightPlankFlashData { get; set; }


        /// <summary>
        /// 8 BYTE
        ///  [0] 柜体X方向单元格点数num 8bit
        ///  [1] 柜体X方向单元格数量thick
        ///  [2] 柜体Y方向单元格点数num 8bit
        ///  [3] 柜体Y方向单元格数量thick
        ///  [4]8bit 数据格式：硬件通道数量  
        ///  [5]8bit 数据格式：物理通道数量 
        ///  [6]6bit 数据格式：屏类型（发送卡屏通道相关数据根据此参数设置）
        ///  [7]1bit 数据格式：0-静态；1-动态
        ///  [7]1bit 数据格式：0-静态；1-动态
        ///  [7]1bit 退点模式：0-通道序列号定义的是实际发出的序列号；1-通道序列号定义的是REG寄存器值
        /// </summary>
        public byte[] CabinetInfo { get; set; }

        /// <summary>
        /// 超分消隐组数
        /// </summary>
        public byte RealPhysicalGroupNum { get; set; }

        /// <summary>
        /// 消隐点组
        /// </summary>
        public byte[] PhysicalGoups { get; set; }

        /// <summary>
        /// 反走线顺序
        /// </summary>
        public byte[] RegGoups { get; set; }


        /// <summary>
        /// 2个byte，代表行扫一体机锁
        /// </summary>

        public byte[] ChipAutoAdjustRefreshData { get; set; }

        /// <summary>
        /// （新增解码芯片发送参数）
        /// </summary>

        public List<ScanParamRegisterSendCmd> DecodeChipParam { get; set; }


        /// <summary>
        ///（IC1 无智能模式下的入侯灯板平场） irFlash获得，对应之前的校正数据存储顺序
        /// </summary>

        public byte[] NoSmareModeLightPlankFlashData { get; set; }

        #endregion
    }

    /// <summary>
    /// One addressed block of data: the two 16-bit address halves locate where Data is written.
    /// </summary>
    public class GroupData
    {
        /// <summary>
        /// Upper 16 bits of the target address, in the same high/low split that PackageBase uses
        /// for HighAddr and LowAddr.
        /// </summary>
        public ushort AddrHigh { get; set; }

        public ushort AddrLow { get; set; }

        /// <summary>
        /// No length field is kept, so the array length is the block size.
        /// </summary>
        public byte[] Data { get; set; }
    }
}

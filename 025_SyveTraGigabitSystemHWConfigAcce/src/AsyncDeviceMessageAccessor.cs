using System;
using System.Collections.Generic;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Database;


namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Wraps the write outcome in a class so it can be handed on as one object.
    /// </summary>
    public class WriteScannerConfigRes
    {
        /// <summary>
        /// 获取或设置写控制卡状态类
        /// </summary>
        public WriteConfigRes WriteConfigRes { get; set; }
    }

    /// <summary>
    /// One set of data for a single send to receiving cards. Fields left null are simply empty in
    /// the set; nothing here marks which ones a send needs.
    /// </summary>
    public class AllScanDBSendParam
    {
        /// <summary>
        /// 是否为最后发送
        /// </summary>
        public bool IsLastSend { get; set; }

        /// <summary>
        /// 获取或设置兼容高刷新测试方案
        /// </summary>
        public TestMode TestMode { get; set; }

        /// <summary>
        /// 获取或设置刷新率不变区间数据
        /// </summary>
        public byte[] AutoRefreshRate { get; set; }

        /// <summary>
        /// 是否为智能模式传输
        /// </summary>
        public byte SmartSetMode { get; set; }

        /// <summary>
        /// 获取或设置需要下发的组号列表
        /// </summary>
        public List<GroupData> GroupDataList { get; set; }

        /// <summary>
        /// 获取或设置放大器参数
        /// </summary>
        public int ScaleInfo { get; set; }

        /// <summary>
        /// 获取或设置数据表格集合
        /// </summary>
        public List<byte[]> RamTable { get; set; }

        /// <summary>
        /// 获取或设置修正表格数据
        /// </summary>
        public byte[] FlashPointTable { get; set; }

        /// <summary>
        /// 获取或设置数据表格集合
        /// </summary>
        public byte[] ScanBDPointTable { get; set; }

        /// <summary>
        /// 获取or设置新OE数据
        /// </summary>
        public bool IsOEData { get; set; }

        /// <summary>
        /// 增长型下载OE数据
        /// </summary>
        public byte[] NewOEData { get; set; }

        /// <summary>
        /// 获取或设置伽玛数值
        /// </summary>
        public byte[] Gamma { get; set; }

        /// <summary>
        /// 获取或设置低灰度查询数据
        /// </summary>
        public byte[] LowGrayQueryData { get; set; }

        /// <summary>
        /// 获取或设置二阶数据
        /// </summary>
        public byte[] DoubleLock { get; set; }

        /// <summary>
        /// 获取或设置特殊柜体数据
        /// </summary>
        public byte[] IrCabinetData { get; set; }

        /// <summary>
        /// 实际发送时数据转化
        /// </summary>
        public byte[] LightPlankFlashData { get; set; }

        /// <summary>
        ///柜体信息数据
        /// </summary>
        public byte[] CabinetInfo { get; set; }

        /// <summary>
        /// 获取或设置实际虚拟分组数量
        /// </summary>
        public byte RealPhysicalGroupNum { get; set; }

        /// <summary>
        /// 获取或设置实际物理分组
        /// </summary>
        public byte[] PhysicalGoups { get; set; }

        /// <summary>
        /// 获取或设置寄存器组数量
        /// </summary>
        public byte[] RegGoups { get; set; }

        /// <summary>
        /// 获取或设置芯片自动调整刷新率数据
        /// </summary>
        public byte[] ChipAutoAdjustRefreshData { get; set; }

        /// <summary>
        /// 获取或设置09系列参数
        /// </summary>
        public List<ScanParamRegisterSendCmd> DecodeChipParam { get; set; }
    }

    /// <summary>
    /// A single write block: an address split into two 16-bit halves, plus the bytes to put there.
    /// </summary>
    public class GroupData
    {
        /// <summary>
        /// The upper 16 bits of the address; read it together with AddrLow, since neither half
        /// alone gives the full address.
        /// </summary>
        public ushort AddrHigh { get; set; }

        /// <summary>
        /// The lower 16 bits of the address. Nothing here checks that the pair of halves forms a
        /// valid address.
        /// </summary>
        public ushort AddrLow { get; set; }

        /// <summary>
        /// The payload for this address. Nothing checks its length against the address range, and a
        /// null value is allowed.
        /// </summary>
        public byte[] Data { get; set; }
    }
    
    /// <summary>
    /// 控制卡读写操作使用参数集合
    /// </summary>
    public class ScanDBAccessParams
    {
        /// <summary>
        /// 获取或设置服务通讯代理
        /// </summary>
        public ILCTServerBaseProxy ServerProxy { get; set; }

        /// <summary>
        /// 获取或设置COM串口名称
        /// </summary>
        public string SelectPortName { get; set; }

        /// <summary>
        /// 获取或设置是否为智能模式
        /// </summary>
        public bool IsSmartMode { get; set; }

        /// <summary>
        /// 获取或设置扫描板列表
        /// </summary>
        public List<ScanBoardPosition> ScanBdPosList { get; set; }

        /// <summary>
        /// 获取或设置最小OE数量属性
        /// </summary>
        public int MinOE { get; set; }

        /// <summary>
        /// 获取或设置异型柜信息
        /// </summary>
        public IrRegularCabinetProperty IrCabinetInfo { get; set; }

        /// <summary>
        ///获取或设置扫描板属性 
        /// </summary>
        public ScanBoardProperty ScanBdProperty { get; set; }

        /// <summary>
        /// 获取或设置是否为分组参数
        /// </summary>
        public bool IsGroupParams { get; set; }

        /// <summary>
        /// 获取或设置是否下发记录源
        /// </summary>
        public bool IsRecordNoSend { get; set; }

        /// <summary>
        /// 获取或设置是否处于校正中
        /// </summary>
        public bool IsInCalibration { get; set; }

        /// <summary>
        /// 获取或设置OE数据文件名称
        /// </summary>
        public string OEFileName { get; set; }

        /// <summary>
        /// 获取或设置GAMMA数据文件名称
        /// </summary>
        public string GammaFileName { get; set; }

        /// <summary>
        /// 获取或设置是否为智能模式或者第二组模式下发送不一样的控制命令
        /// </summary>
        public bool IsSmartNoSend { get; set; }

        /// <summary>
        ///获取支持的所有功能 
        /// </summary>
        public Dictionary<ScannerFunctionListEnum, bool> ScannerFunctionDic { get; set; }

    }

    /// <summary>
    /// 发送新数据包的参数集
    /// </summary>
    public class SendNewFeaturePackageParams
    {
        /// <summary>
        /// 是否智能模式
        /// </summary>
        public bool IsSmartMode { get; set; }

        /// <summary>
        /// 发送COM
        /// </summary>
        public string SelectCom { get; set; }

        /// <summary>
        /// 广播发送
        /// </summary>
        public bool IsBroadcast { get; set; }

        /// <summary>
        /// 发送卡地址
        /// </summary>
        public byte SenderAddr { get; set; }

        /// <summary>
        /// 端口地址
        /// </summary>
        public byte PortAddr { get; set; }

        /// <summary>
        /// 扫描板号
        /// </summary>
        public ushort ScanBdAddr { get; set; }

        /// <summary>
        /// 标记tag
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// 用户标记
        /// </summary>
        public object UserTaken { get; set; }

        /// <summary>
        /// 开始下发
        /// </summary>
        public BeginPackageRequestEventHandler BeginEventHandler { get; set; }

        /// <summary>
        /// 发送回调方法
        /// </summary>
        public CompletePackageRequestEventHandler CompleteEventHandler { get; set; }
    }

    /// <summary>
    /// Ties a group index to the packages to send for it, so a completion can find which group it
    /// belongs to. Index is a plain int with no range check, and SendList may be null or empty.
    /// </summary>
    public class SendUserToken
    {
        /// <summary>
        /// 组索引
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 发送列表
        /// </summary>
        public List<PackageBase> SendList { get; set; }
    }

}

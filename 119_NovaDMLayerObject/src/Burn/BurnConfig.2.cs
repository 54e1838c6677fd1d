/*
 * Plain data holders for burn settings and cabinet library entries, with no behavior beyond
 * property storage. BurnConfig groups a tab selection with three sub-configurations: batch
 * cabinet, batch module and single burning. CabinetLib describes one cabinet library entry,
 * including text fields, numeric specs and receiver card objects. No class here has a constructor,
 * so reference properties start as null, numbers as 0 and flags as false until a caller sets them.
 */
using System.Collections.Generic;
using Nova.DMLayer.Object.ScanBoard;

namespace Nova.DMLayer.Object.Burn
{
    /// <summary>
    /// SelectTab is a plain integer with no range check here. Each of the three sub-configurations
    /// is a separate reference that stays null until it is assigned.
    /// </summary>
    public class BurnConfig
    {
        public int SelectTab { get; set; }
        public BurnConfigBatchCab BatchCabConfig { get; set; }

        public BurnConfigBatchModule BatchModuleConfig { get; set; }

        public BurnConfigSingle SingleConfig { get; set; }
    }

    #region 单个烧录
    /// <summary>
    /// Flags and a counter for single burning. Nothing in this class links the flags to one
    /// another, so any combination can be stored.
    /// </summary>
    public class BurnConfigSingle
    {
        public bool IsBurningCabFile { get; set; }
        public bool IsUseHand { get; set; }
        public bool IsUseN { get; set; }
        public bool IsFollowCab { get; set; }
        public int ProcessedCabinetCount { get; set; }
    }
    #endregion

    #region 批量烧录要求

    /// <summary>
    /// 批量柜体烧录配置要求
    /// </summary>
    public class BurnConfigBatchCab
    {
        /// <summary>
        /// Each cabinet batch setting is an independent property. SeqNos starts as null, and
        /// nothing here keeps it in step with SeqFile or GenerateMode.
        /// </summary>
        public bool IsBurnCab { get; set; }
        public bool IsBurnSeqNo { get; set; }
        public int GenerateMode { get; set; }
        public string SerialStartSeq { get; set; }

        /// <summary>
        /// Start numbers are held as strings, so this class does no numeric parsing or range
        /// checking on them.
        /// </summary>
        public string CabStartNo { get; set; }

        public List<string> SeqNos { get; set; }
        public string SeqFile { get; set; }
        public bool IsBurnPreImage { get; set; }
        public string SelectedFileName { get; set; }
        public int RadioState { get; set; }
    }

    /// <summary>
    /// 批量模组烧录要求
    /// </summary>
    public class BurnConfigBatchModule
    {
        /// <summary>
        /// 是否烧录模组文件
        /// </summary>
        public bool IsBurnModule { get; set; }
        /// <summary>
        /// 是否烧录序列号
        /// </summary>
        public bool IsBurnSeqNo { get; set; }

        /// <summary>
        /// 模组前缀
        /// </summary>
        public string ModulePrefix { get; set; }
        /// <summary>
        /// 模组起始号
        /// </summary>
        public string ModuleStartNo { get; set; }

        /// <summary>
        /// 0: 自增   1： 从文件读
        /// </summary>
        public int GenerateMode { get; set; }

        /// <summary>
        /// 序列号
        /// </summary>
        public List<string> SeqNos { get; set; }

        /// <summary>
        /// 序列号文件路径
        /// </summary>
        public string SeqFile { get; set; }

        /// <summary>
        /// 设置是否要替换序列号文件中的N/n
        /// </summary>
        public bool IsUseN { get; set; }
    }
    #endregion

    #region 柜体库模型
    /// <summary>
    /// 柜体库模型
    /// </summary>
    public class CabinetLib
    {
        /// <summary>
        /// CabinetLib has three card-related properties: the Card string and the CardEntity and
        /// RvCard objects. Each is stored on its own, so setting one does not change the others.
        /// </summary>
        public int No { get; set; }

        public string Name { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// 柜体文件状态
        /// </summary>
        public string State { get; set; }
        /// <summary>
        /// 固件程序编号
        /// </summary>
        public string FixNo { get; set; }

        public string LibName { get; set; }

        /// <summary>
        /// 长宽
        /// </summary>
        public string WidthHeight { get; set; }

        /// <summary>
        /// DPI and MaxHz are single-precision floats with no range check.
        /// </summary>
        public float DPI { get; set; }

        public float MaxHz { get; set; }

        /// <summary>
        /// 接收卡信息字符串
        /// </summary>
        public string Card { get; set; }

        /// <summary>
        /// Gets or sets the card entity.
        /// </summary>
        /// <value>
        /// The card entity.
        /// </value>
        public ReceiverCard CardEntity { get; set; }

        public string Company { get; set; }

        public string FileName { get; set; }

        public string DriverChip { get; set; }
        public string DecodeChip { get; set; }

        public int ScanCount { get; set; }

        /// <summary>
        /// Kept as text, so this class does no date parsing or format checking.
        /// </summary>
        public string ModifyTime { get; set; }

        public bool IsSelected { get; set; }

        public bool IsSelectMode { get; set; }

        /// <summary>
        /// 接收卡参数
        /// </summary>
        public ReceiverCard RvCard { get; set; }
    }
    #endregion
}

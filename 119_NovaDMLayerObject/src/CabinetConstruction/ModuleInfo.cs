/*
 * Describes one LED module (scan type, driver and decode chips, pixel geometry, colour order, data
 * groups, hub position and per-pixel point data) as a Json.NET object whose attributes fix the
 * property names in the saved file. CopyTo and Clone carry the listed settings onto another
 * instance, rebuilding the group, point and chip-pair arrays from each element's own Clone.
 * Because ModulePointInfos is excluded from JSON, points travel as two '|'-joined strings: call
 * ToModulePointInfoStr and ToModulePointIsCutStr before saving, and FromModulePointInfoStr after
 * loading. The remaining methods write hub position and data-group mapping into
 * ModuleGroupInfoArr.
 */
using Newtonsoft.Json;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.Module;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using System.Collections.Generic;
using System.Linq;

namespace Nova.DMLayer.Object.CabinetConstruction
{
    public class ModuleInfo : IDeepCopyReferenceType<ModuleInfo>
    {
        public bool IsSupportPixEdit { get; set; } = true;
        /// <summary>
        /// Stored as-is; ChannelColorRgbSyncHelper overwrites it on every module only when it is
        /// given a non-zero index.
        /// </summary>
        public byte ChannelColorIndex { get; set; }

        /// <summary>
        /// FromModulePointInfoStr treats a value of 5 on the first module of its array as the
        /// trigger for marking cut points.
        /// </summary>
        public byte IsChannelScan { get; set; } = 0;

        /// <summary>
        /// ResetModulePointInfoStr uses this to find another module of the same type whose point
        /// string can be borrowed.
        /// </summary>
        public int ModuleTypeId { get; set; } = 0;

        public int JXIndex { get; set; } = -1;

        public bool IregularCaculate { get; set; }

        public RotateTypeEnum IsRotateTypeEnum { get; set; } = RotateTypeEnum.UnKnown;

        public bool IsArcRotated { get; set; } = false;

        public int RotateAngle { get; set; } = 0;

        /// <summary>
        /// 兼容V1.0.9
        /// </summary>
        [JsonProperty(PropertyName = "chipLibVersion")]
        public ModuleDriverChipVersion DriverChipVersion { get; set; }

        /// <summary>
        /// 模组点信息字符串
        /// </summary>
        [JsonProperty(PropertyName = "modulePointInfoStr")]
        public string ModulePointInfoStr { get; set; }

        /// <summary>
        /// 模组点裁剪信息字符串
        /// </summary>
        [JsonProperty(PropertyName = "modulePointIsCutStr")]
        public string ModulePointIsCutStr { get; set; }

        public InitialValue InitialValuePoint { get; set; }
#region 模组配置 信息

        /// <summary>
        /// 作者
        /// </summary>
        [JsonProperty(PropertyName = "moduleAuthor")]
        public string Author { get; set; } = string.Empty;

        /// <summary>
        /// 描述
        /// </summary>
        [JsonProperty(PropertyName = "moduleDescription")]
        public string Description { get; set; } = string.Empty;

        /// <summary>
        /// 版本 如"1.1"
        /// </summary>
        [JsonIgnore] public string Version { get; set; } = string.Empty;

        /// <summary>
        /// 模组名称
        /// </summary>
        [JsonProperty(PropertyName = "moduleName")]
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// 模组扫描方式
        /// </summary>
        [JsonProperty(PropertyName = "scanCount")]
        public ModuleScanType ScanType { get; set; } = ModuleScanType.Scan1;

        /// <summary>
        /// 模组内相邻行共用驱动芯片数量
        /// </summary>
        public byte RowSharedChipCount { get; set; } = 1;

        /// <summary>
        /// 模组OE有效信号类型 负极OE 正极OE 等等
        /// </summary>
        [JsonProperty(PropertyName = "oeType")]
        public ModuleOEPolarityType OePolarity { get; set; } = ModuleOEPolarityType.NegativeOE;

        /// <summary>
        /// 模组驱动方式 恒流驱动方式 或 移位驱动方式
        /// </summary>
        [JsonProperty(PropertyName = "screenDriverType")]
        public ModuleScreenDriverType ScreenDriverType { get; set; } = ModuleScreenDriverType.ConstantCurrentDriver;

        /// <summary>
        /// 模块的数据组有效序列,有效组必须连续排列 
        /// </summary>
        [JsonProperty(PropertyName = "dataGroupSequence")]
        public byte[] DataGroupSequence { get; set; } = new byte[0];

        /// <summary>
        /// 每组数据组开始的位置不同数据组不一定相同的模组 需要根据 模组最大物理点扫 与当前模组点扫差计算 （以上部开始）
        /// </summary>
        [JsonProperty(PropertyName = "startPositionOfDataGroup")]
        public byte[] StartPositionOfDataGroup { get; set; } = new byte[0];

        /// <summary>
        /// 模组点阵起始列坐标 如果存在偏移一般为正数
        /// </summary>
        [JsonProperty(PropertyName = "offsetX")]
        public int OffsetX { get; set; } = 0;

        /// <summary>
        /// 模组点阵起始行坐标 如果存在偏移一般为正数
        /// </summary>
        [JsonProperty(PropertyName = "offsetY")]
        public int OffsetY { get; set; } = 0;

        /// <summary>
        /// 组成模组的物理点阵的列 如图1
        /// </summary>
        [JsonProperty(PropertyName = "pixelCols")]
        public int PixelCols { get; set; } = 0;

        /// <summary>
        /// 组成模组的物理点阵的行 如图1
        /// </summary>
        [JsonProperty(PropertyName = "pixelRows")]
        public int PixelRows { get; set; } = 0;

        /// <summary>
        ///模组像素列，外包矩形范围
        /// </summary>
        [JsonProperty(PropertyName = "pixelColsOfEnclosingRectangle")]
        public int PixelColsOfEnclosingRectangle { get; set; } = 0;

        /// <summary>
        ///模组像素行，外包矩形范围
        /// </summary>
        [JsonProperty(PropertyName = "pixelRowOfEnclosingRectangle")]
        public int PixelRowOfEnclosingRectangle { get; set; } = 0;

        /// <summary>
        /// 模组颜色排列方式，
        /// {R , G , B}，{R , B , G} ，{B , G , R} ，{R , G , B} ，{B , R , G} ，{ G , R , B} ，{ G , B , R}
        /// </summary>
        [JsonProperty(PropertyName = "rgbCode")]
        public byte[] RgbCode { get; set; } = new byte[0];

        /// <summary>
        /// 数据码元RGB排列方式 就是586前面一个码
        /// </summary>
        [JsonProperty(PropertyName = "dataRGBCode")]
        public byte DataRGBCode { get; set; } = 255;

        /// <summary>
        /// 模组扫描并行数量
        /// </summary>
        [JsonProperty(PropertyName = "parallelMode")]
        public byte ParallelMode { get; set; } = 3;

        /// <summary>
        /// 模组数据扫描方向 S形 N形
        /// </summary>
        [JsonProperty(PropertyName = "directType")]
        public ModuleDataDirectionType DataDirectionType { get; set; } = ModuleDataDirectionType.GFormType;

        /// <summary>
        /// 模组数据组数量 最大16组
        /// </summary>
        [JsonProperty(PropertyName = "dataGroupCount")]
        public int DataGroupCount { get; set; } = 0;

        /// <summary>
        /// 每个数据组控制的LED点阵行数 最大16组
        /// </summary>
        [JsonProperty(PropertyName = "rowsCtrlByDataGroup")]
        public byte[] RowsCtrlByDataGroup { get; set; } = new byte[64];

        /// <summary>
        /// Kept out of JSON and sized to 32 entries by default; CopyTo passes it through Copy like
        /// the other array fields.
        /// </summary>
        [JsonIgnore]
        public uint[] ScanABCDCode { get; set; } = new uint[32]; // 模组扫描方式对应的地址数据编码

        /// <summary>
        /// 驱动芯片类型_点扫驱动芯片类型（真正的驱动芯片型号）
        /// </summary>
        [JsonProperty(PropertyName = "chipType")]
        public int DriverChipType { get; set; } = 0;

        /// <summary>
        /// 驱动芯片类型类型
        /// </summary>
        [JsonProperty(PropertyName = "driverTypePro")]
        public byte DriverTypePro { get; set; } = 0;

        /// <summary>
        /// 译码芯片类型类型 (816，138，C4039等等)
        /// </summary>
        [JsonProperty(PropertyName = "decodeTypePro")]
        public byte DecodeTypePro { get; set; } = 0;

        /// <summary>
        /// Serialized as "decodeType", separately from the raw DecodeTypePro byte above.
        /// </summary>
        [JsonProperty(PropertyName = "decodeType")]
        public ModuleDecodeType DecodeChipType { get; set; } = ModuleDecodeType.Int32Decode;

        /// <summary>
        /// Excluded from JSON while TotalPointInTable below is saved, so a freshly deserialized
        /// module carries a point count alongside the empty default table.
        /// </summary>
        [JsonIgnore] public uint[] PointTableData { get; set; } = new uint[0]; // 点表数据

        [JsonProperty(PropertyName = "totalPointInTable")]
        public int TotalPointInTable { get; set; } = 0; // 点表数据点总数

        /// <summary>
        /// 兼容V1.0.5 数据组到柜体扫描ABC的对应关系数组 以前版本新添加的字段
        /// </summary>
        [JsonProperty(PropertyName = "groupInfo")]
        public ModuleGroupInfo[] ModuleGroupInfoArr { get; set; } = new ModuleGroupInfo[0];

        /// <summary>
        /// 默认给个-1 方便过滤
        /// </summary>
        [JsonProperty(PropertyName = "hubIndex")]
        public int HubIndex { get; set; } = -1;

        /// <summary>
        /// 默认给个-1 方便过滤
        /// </summary>
        [JsonProperty(PropertyName = "hubconnectindex")]
        public int HubConnectIndex { get; set; } = -1;

        /// <summary>
        /// 是否串接最后一个
        /// </summary>
        [JsonProperty(PropertyName = "isLastConnection")]
        public bool IsLastConnection { get; set; } = false;

        public List<LEDModuleExtractPoint> ExtractPoints { get; set; } = new List<LEDModuleExtractPoint>();

        /// <summary>
        /// Because JSON skips this array, point data reaches the saved file only through
        /// ModulePointInfoStr and ModulePointIsCutStr.
        /// </summary>
        [JsonIgnore] // 兼容V1.1.5 不存入配置文件
        public ModulePointInfo[] ModulePointInfos { get; set; } = new ModulePointInfo[0];

        /// <summary>
        /// 该属性仅在 ScreenDriverType 为 ModuleScreenDriverType.SerialScreenDriver时有用。
        /// </summary>
        [JsonProperty(PropertyName = "serialColorNum")]
        public byte SerialColorNum { get; set; } = 0;

        /// <summary>
        /// 每种数据芯片内点数，同一种芯片的内点数要求相同.
        /// </summary>
        [JsonProperty(PropertyName = "serialDotsNumPerColor")]
        public byte SerialDotsNumPerColor { get; set; } = 0;

        /// <summary>
        /// 模组颜色排列方式.8个颜色对应一个值一共16个可以排列.例如底层写入顺序为0 1 2 3 4 5 6 7 8 9 10 11 12 13 14 15 ,
        /// 则模组RGB值存储数据为0x76543210(可靠验证,若不对,就是 16进制数的前四位 和后四位换换,例如330就是 0x77665544);
        /// </summary>
        [JsonProperty(PropertyName = "serialRGBCode")]
        public byte[] SerialRGBCode { get; set; } = new byte[0];

        /// <summary>
        /// 用于模组路数匹配，每种路数确定一种确定型号的驱动芯片.
        /// </summary>
        [JsonProperty(PropertyName = "dataGroupDriverChipNumPairArray")]
        public DataGroupDriverChipNumPair[] DataGroupDriverChipNumPairArray { get; set; } = new DataGroupDriverChipNumPair[0];

        /// <summary>
        /// 在IC模块中使用，一个芯片控制的点数.
        /// </summary>
        [JsonProperty(PropertyName = "OneChipDriverPointNum")]
        public ushort OneChipDriverPointNum { get; set; } = 0;

        /// <summary>
        /// 模组型号编号
        /// </summary>
        [JsonProperty(PropertyName = "modelIndex")]
        public int ModuleIndex { get; set; } = 0;
        #endregion

        /// <summary>
        /// 是否虚拟显示模式
        /// </summary>
        public bool IsVirtualMode { get; set; }

        /// <summary>
        /// Tbs5312模组扫描数量
        /// </summary>
        public byte Tbs5312ScanNum { get; set; }

        /// <summary>
        /// 虚拟模拟模式0，1，2，3
        /// </summary>
        public int VirtualMode { get; set; }

        /// <summary>
        /// 虚拟颜色正常状态值0，1，2
        /// </summary>
        public int IndexVirtualColor { get; set; }

        /// <summary>
        /// 虚拟颜色值
        /// </summary>
        public string[] VirtualModeRGB { get; set; }

        public ushort[] ExtractRows { get; set; }

        public ushort[] ExtractColumns { get; set; }

        /// <summary>
        /// Returns false only for a null target. This instance's ModuleGroupInfoArr,
        /// ModulePointInfos and DataGroupDriverChipNumPairArray must be non-null with non-null
        /// elements, since each is enumerated and every element's Clone is called. Only the
        /// assignments below are made; properties not listed, such as ModuleTypeId, JXIndex and the
        /// Extract and virtual-mode members, keep the target's values.
        /// </summary>
        public bool CopyTo(ModuleInfo obj)
        {
            if (obj == null)
                return false;
            var tmp = obj;
            tmp.Author = this.Author;
            tmp.Description = this.Description;
            tmp.Version = this.Version;
            tmp.Name = this.Name;
            tmp.ScanType = this.ScanType;
            tmp.RowSharedChipCount = this.RowSharedChipCount;
            tmp.OePolarity = this.OePolarity;
            tmp.ScreenDriverType = this.ScreenDriverType;
            // Array properties are passed through the Copy extension instead of being assigned
            // directly.
            tmp.DataGroupSequence = this.DataGroupSequence.Copy<byte>();
            tmp.StartPositionOfDataGroup = this.StartPositionOfDataGroup.Copy<byte>();
            tmp.OffsetX = this.OffsetX;
            tmp.OffsetY = this.OffsetY;
            tmp.PixelCols = PixelCols;
            tmp.PixelRows = PixelRows;
            tmp.PixelColsOfEnclosingRectangle = PixelColsOfEnclosingRectangle;
            tmp.PixelRowOfEnclosingRectangle = PixelRowOfEnclosingRectangle;
            tmp.RgbCode = this.RgbCode.Copy<byte>();
            tmp.DataDirectionType = this.DataDirectionType;
            tmp.DataGroupCount = this.DataGroupCount;
            tmp.RowsCtrlByDataGroup = this.RowsCtrlByDataGroup.Copy<byte>();
            tmp.ScanABCDCode = this.ScanABCDCode.Copy<uint>();
            tmp.DriverChipType = this.DriverChipType;
            tmp.DriverTypePro = this.DriverTypePro;
            tmp.DriverChipVersion = this.DriverChipVersion;
            tmp.DecodeChipType = DecodeChipType;
            tmp.DecodeTypePro = this.DecodeTypePro;
            tmp.PointTableData = this.PointTableData.Copy<uint>();
            tmp.TotalPointInTable = this.TotalPointInTable;
            // Starts the target from an empty array and appends a Clone of each source entry, so
            // the target's previous groups are discarded rather than merged.
            tmp.ModuleGroupInfoArr = new ModuleGroupInfo[0];
            tmp.IsRotateTypeEnum = this.IsRotateTypeEnum;
            tmp.RotateAngle = this.RotateAngle;
            tmp.IsChannelScan = this.IsChannelScan;
            tmp.ChannelColorIndex = this.ChannelColorIndex;
            foreach (var item in this.ModuleGroupInfoArr)
            {
                tmp.ModuleGroupInfoArr = tmp.ModuleGroupInfoArr.AppendRefrence(item.Clone());
            }
            tmp.IsLastConnection = this.IsLastConnection;
            // Same rebuild as the group array: previous points on the target are dropped.
            tmp.ModulePointInfos = new ModulePointInfo[0];
            foreach (var item in this.ModulePointInfos)
            {
                tmp.ModulePointInfos = tmp.ModulePointInfos.AppendRefrence(item.Clone());
            }
            tmp.ModulePointIsCutStr = this.ModulePointIsCutStr;
            tmp.ModulePointInfoStr = this.ModulePointInfoStr;
            tmp.SerialColorNum = this.SerialColorNum;
            tmp.SerialDotsNumPerColor = this.SerialDotsNumPerColor;
            tmp.Tbs5312ScanNum = Tbs5312ScanNum;
            tmp.SerialRGBCode = this.SerialRGBCode.Copy<byte>();
            tmp.DataGroupDriverChipNumPairArray = new DataGroupDriverChipNumPair[0];
            // Chip-pair entries are rebuilt the same way, each through its own Clone.
            foreach (var item in this.DataGroupDriverChipNumPairArray)
            {
                tmp.DataGroupDriverChipNumPairArray = tmp.DataGroupDriverChipNumPairArray.AppendRefrence(item.Clone());
            }
            tmp.OneChipDriverPointNum = this.OneChipDriverPointNum;
            tmp.ModuleIndex = this.ModuleIndex;
            tmp.HubIndex = HubIndex;
            tmp.HubConnectIndex = HubConnectIndex;
            return true;
        }

        /// <summary>
        /// Builds on a new instance, so properties CopyTo skips keep their initializer defaults;
        /// the null branch is not reached because CopyTo fails only on a null target.
        /// </summary>
        public ModuleInfo Clone()
        {
            ModuleInfo info = new ModuleInfo();
            if (false == CopyTo(info))
                return null;

            return info;
        }

        /// <summary>
        /// 供Json转为字符串
        /// </summary>
        public void ToModulePointInfoStr(bool isChannelScan)
        {
            // Sized to the full point count. Null points are skipped without advancing index, so
            // unused slots at the end stay null and string.Join writes them as empty trailing
            // entries; for example, three points with one null give "a|b|".
            string[] infoStrs = new string[this.ModulePointInfos.Length];
            int index = 0;
            foreach (var item in this.ModulePointInfos)
            {
                if (item == null)
                    continue;
                // isChannelScan picks the eight-field form carrying PixRGB and the original
                // coordinates instead of the five-field form.
                infoStrs[index++] = item.ToStr(isChannelScan);
            }
            this.ModulePointInfoStr = string.Join("|", infoStrs);
        }

        /// <summary>
        /// 供Json转为字符串
        /// </summary>
        public void ToModulePointIsCutStr()
        {
            // Unlike ToModulePointInfoStr there is no null check here, so every point must be
            // non-null. Entries stay in point order because FromModulePointInfoStr pairs cut
            // strings with points by position.
            string[] infoStrs = new string[this.ModulePointInfos.Length];
            int index = 0;
            foreach (var item in this.ModulePointInfos)
            {
                infoStrs[index++] = item.ToCutStr();
            }
            this.ModulePointIsCutStr = string.Join("|", infoStrs);
        }

        /// <summary>
        /// 从Json字符串转为字符串
        /// </summary>
        public void FromModulePointInfoStr(ModuleInfo[] moduleInfos = null)
        {
            // Only an empty string, not null, triggers borrowing a point string from a same-type
            // module in moduleInfos.
            if (moduleInfos != null && this.ModulePointInfoStr == "")
            {
                ResetModulePointInfoStr(moduleInfos);
            }

            // With no point string, the existing ModulePointInfos is left untouched.
            if (this.ModulePointInfoStr == null)
                return;
            // Splitting on '|' mirrors the join in ToModulePointInfoStr; an empty string splits
            // into one empty entry.
            string[] infoStrs = this.ModulePointInfoStr.Split('|');
            // Sized by entry count. Entries that fail to parse are dropped and the later points
            // move up; the array is then trimmed to the parsed points.
            this.ModulePointInfos = new ModulePointInfo[infoStrs.Length];
            int index = 0;
            foreach (var item in infoStrs)
            {
                ModulePointInfo pointInfo = new ModulePointInfo();
                // Empty entries, such as the trailing ones ToModulePointInfoStr writes for null
                // points, fail to parse and are dropped.
                if (pointInfo.FromStr(item))
                {
                    // moduleInfos must then hold at least one element, because only its first
                    // entry's IsChannelScan is checked. With value 5, a point whose X and Y are
                    // both -1 but whose original coordinates are not -1 is marked cut.
                    if (moduleInfos != null && moduleInfos[0].IsChannelScan == 5 && pointInfo.X == -1 && pointInfo.Y == -1 && pointInfo.OriginalX != -1 && pointInfo.OriginalY != -1)
                    {
                        pointInfo.IsCut = true;
                    }
                    this.ModulePointInfos[index++] = pointInfo;
                }
            }
            this.ModulePointInfos = this.ModulePointInfos.Take(index).ToArray();

            // Cut data is applied after parsing and matched to points by index. Where an entry
            // parses, its flag and original coordinates replace those from the point string and
            // from the rule above; missing or unparsable entries leave the point as it is.
            string[] isCutStrs = this.ModulePointIsCutStr?.Split('|');
            if (isCutStrs != null)
            {
                for (int i = 0; i < ModulePointInfos.Length; i++)
                {
                    ModulePointInfo pointInfo = this.ModulePointInfos[i];
                    if (pointInfo == null || i >= isCutStrs.Length)
                        continue;

                    // A third field of 0 parses as cut, matching what ToCutStr writes.
                    if (ModulePointInfo.TryParseCutStr(isCutStrs[i], out int originalX, out int originalY, out bool isCut))
                    {
                        pointInfo.IsCut = isCut;
                        pointInfo.OriginalX = originalX;
                        pointInfo.OriginalY = originalY;
                    }
                }
            }
        }

        /// <summary>
        /// Takes the point string of the first non-null module with the same ModuleTypeId and a
        /// non-empty string, then stops; with no match the string stays empty.
        /// </summary>
        private void ResetModulePointInfoStr(ModuleInfo[] moduleInfos)
        {
            if (moduleInfos == null)
                return;

            for (int i = 0; i < moduleInfos.Length; i++)
            {
                ModuleInfo moduleInfo = moduleInfos[i];
                if (moduleInfo == null || moduleInfo.ModuleTypeId != this.ModuleTypeId || string.IsNullOrEmpty(moduleInfo.ModulePointInfoStr))
                    continue;
                this.ModulePointInfoStr = moduleInfo.ModulePointInfoStr;
                return;
            }
        }

        /// <summary>
        /// 只设置模组的Hub信息
        /// </summary>
        public void SetHub(int hubIndex, int connectIndex)
        {
            // Same assignments as SetHubIndex; neither method checks the values or touches
            // ModuleGroupInfoArr.
            this.HubIndex = hubIndex;
            this.HubConnectIndex = connectIndex;
        }

        /// <summary>
        /// 设置数据组到柜体扫描ABC信息
        /// </summary>
        public void SetDataGroupInCabinet(int[] dataGroupInCabinetArr)
        {
            // A null array, or one whose length differs from ModuleGroupInfoArr, is ignored
            // without change. Inputs are 1-based and stored 0-based next to each entry's own
            // position: [3, 4] gives cabinet groups 2 and 3 and module groups 0 and 1.
            if (dataGroupInCabinetArr == null || dataGroupInCabinetArr.Length != this.ModuleGroupInfoArr.Length)
                return;
            for (int i = 0; i < ModuleGroupInfoArr.Length; i++)
            {
                this.ModuleGroupInfoArr[i].DataGroupInCabinet = dataGroupInCabinetArr[i] - 1; // V2.00.2.3 【累计到前方柜体个数+该模组第一个数据组序列】编辑模组点阵时，柜体驱动发送给模组驱动的扫描ABC位置号。（481）
                this.ModuleGroupInfoArr[i].DataGroupInModule = i;
            }
        }

        /// <summary>
        /// Overwrites the three mapped fields of the existing entry at index, which must be in
        /// range; ConnectIndexOfRunLine is not touched.
        /// </summary>
        public void SetModuleGroupInfo(ModuleGroupInfo moduleGroupInfo, int index)
        {
            this.ModuleGroupInfoArr[index].DataGroupInModule = moduleGroupInfo.DataGroupInModule;
            this.ModuleGroupInfoArr[index].DataGroupInCabinet = moduleGroupInfo.DataGroupInCabinet;
            this.ModuleGroupInfoArr[index].ConnectIndex = moduleGroupInfo.ConnectIndex;
        }
        /// <summary>
        /// 设置数据组到柜体扫描ABC信息
        /// </summary>
        public void SetDataGroupInCabinet(int dataGroup, int dataGroupInCabinet, int index)
        {
            // Same 1-based to 0-based shift as the array overload, applied to one entry; index
            // must be within ModuleGroupInfoArr.
            this.ModuleGroupInfoArr[index].DataGroupInCabinet = dataGroupInCabinet - 1;//网口码，dataGroupInCabinet累计到前方柜体个数+模组第一个数据组序列
            this.ModuleGroupInfoArr[index].DataGroupInModule = dataGroup;
        }

        public void SetConnectIndex(int dataGroupIndex, int connectIndex, int index)
        {
            // Writes only connectIndex into the entry at index, which must already exist.
            this.ModuleGroupInfoArr[index].ConnectIndex = connectIndex;
        }

        public void SetConnectIndex(int[] connectIndexArr)
        {
            // As with the array overload of SetDataGroupInCabinet, a null or wrong-length array
            // leaves every entry unchanged; values are stored as given, with no shift.
            if (connectIndexArr == null || connectIndexArr.Length != this.ModuleGroupInfoArr.Length)
                return;
            for (int i = 0; i < ModuleGroupInfoArr.Length; i++)
            {
                this.ModuleGroupInfoArr[i].ConnectIndex = connectIndexArr[i];
            }
        }

        /// <summary>
        /// 设置模组的Hub信息
        /// </summary>
        public void SetHubIndex(int hubIndex, int connectIndex)
        {
            this.HubIndex = hubIndex;
            this.HubConnectIndex = connectIndex;
        }
    }
}

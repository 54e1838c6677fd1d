/*
 * Describes one LED module's layout and wiring: scan type, pixel sizes, data group arrays, chip
 * types, per-point data, and its links to cabinet data groups and a HUB port. CopyTo copies these
 * into another instance and rebuilds the group, point and chip-pair arrays from each element's
 * Clone; Clone wraps CopyTo around a new object. The per-point array is excluded from JSON and
 * travels as ModulePointInfoStr instead. ToModulePointInfoStr builds that string and
 * FromModulePointInfoStr parses it back, so the string and the array agree only after one of them
 * has run. The setter methods write cabinet, connect and hub indices into existing
 * ModuleGroupInfoArr elements.
 */
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.Module;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Newtonsoft.Json;

namespace Nova.DMLayer.Object.CabinetConstruction
{
    /// <summary>
    /// 模组信息
    /// </summary>
    public class ModuleInfo : IDeepCopyReferenceType<ModuleInfo>, IDeepCloneable<ModuleInfo>
    {

        /// <summary>
        /// 模组偏移等信息
        /// </summary>
        [JsonProperty(PropertyName = "modulePointInfoStr")]
        public string ModulePointInfoStr { get; set; }

        /// <summary>
        /// 初始化值
        /// </summary>
        public InitialValue InitialValuePoint { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is virtual mode.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is virtual mode; otherwise, <c>false</c>.
        /// </value>
        public bool IsVirtualMode { get; set; }
        /// <summary>
        /// Gets or sets the display virtual mode.
        /// </summary>
        /// <value>
        /// The display virtual mode.
        /// </value>
        public int VirtualMode { get; set; }
        /// <summary>
        /// These two properties carry no JsonProperty attribute, so Newtonsoft writes them under
        /// their own property names, unlike most members here, which set explicit camel-case names.
        /// </summary>
        public int IndexVirtualColor { get; set; }
        public string[] VirtualModeRGB { get; set; }
        /// <summary>
        /// 深度拷贝
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns></returns>
        public bool CopyTo(ModuleInfo obj)
        {
            // A null target returns false; otherwise the method returns true at the end. If
            // ModuleGroupInfoArr, ModulePointInfos or DataGroupDriverChipNumPairArray is null on
            // the source, or holds a null element, the loops below throw.
            if (obj == null)
            {
                return false;
            }
            var des = obj;
            // Value, enum and string properties are assigned directly.
            des.Version = Version;
            des.Name = Name;
            des.ScanType = ScanType;

            des.OePolarity = OePolarity;
            des.ScreenDriverType = ScreenDriverType;
            // Byte and uint arrays go through ArrayUtils.Copy rather than plain assignment. The
            // element arrays below are instead rebuilt from per-element Clone calls.
            des.DataGroupSequence = ArrayUtils.Copy(DataGroupSequence);
            des.StartPositionOfDataGroup = ArrayUtils.Copy(StartPositionOfDataGroup);
            des.OffsetX = OffsetX;
            des.OffsetY = OffsetY;
            des.PixelCols = PixelCols;
            des.PixelRows = PixelRows;
            des.PixelColsOfEnclosingRectangle = PixelColsOfEnclosingRectangle;
            des.PixelRowOfEnclosingRectangle = PixelRowOfEnclosingRectangle;
            des.RgbCode = ArrayUtils.Copy(RgbCode);
            des.DataDirectionType = DataDirectionType;
            des.DataGroupCount = DataGroupCount;
            des.RowsCtrlByDataGroup = ArrayUtils.Copy(RowsCtrlByDataGroup);
            des.ScanABCDCode = ArrayUtils.Copy(ScanABCDCode);
            des.DriverChipType = DriverChipType;
            des.DriverTypePro = DriverTypePro;
            des.DecodeChipType = DecodeChipType;
            des.DecodeTypePro = DecodeTypePro;
            des.PointTableData = ArrayUtils.Copy(PointTableData);
            des.TotalPointInTable = TotalPointInTable;
            //==
            //数据组信息拷贝
            des.ModuleGroupInfoArr = new ModuleGroupInfo[0];
            des.IsRotateTypeEnum = IsRotateTypeEnum;
            des.RotateAngle = RotateAngle;
            // The target array has just been replaced by an empty one, so entries the target
            // already held are dropped rather than having the clones appended after them. Each
            // element comes from ModuleGroupInfo.Clone, which creates a new object, so later
            // setters on one module do not reach the other.
            foreach (var item in ModuleGroupInfoArr)
            {
                des.ModuleGroupInfoArr = des.ModuleGroupInfoArr.AppendRefrence(item.Clone());
            }
            //==
            des.IsLastConnection = IsLastConnection;
            des.ModulePointInfos = new ModulePointInfo[0];
            // Point entries get the same rebuild: the array is emptied first, then filled with
            // ModulePointInfo.Clone results that carry all five fields.
            foreach (var item in ModulePointInfos)
            {
                des.ModulePointInfos = des.ModulePointInfos.AppendRefrence(item.Clone());
            }
            // The string form is copied as is and not regenerated from the points, so it matches
            // the copied points only if it matched them on the source.
            des.ModulePointInfoStr = ModulePointInfoStr;
            des.SerialColorNum = SerialColorNum;
            des.SerialDotsNumPerColor = SerialDotsNumPerColor;
            des.SerialRGBCode = ArrayUtils.Copy(SerialRGBCode);
            //数据组与驱动芯片映射关系数据拷贝
            des.DataGroupDriverChipNumPairArray = new DataGroupDriverChipNumPair[0];
            // Chip-pair entries are rebuilt the same way, from each element's Clone, after the
            // target array is emptied.
            foreach (var item in DataGroupDriverChipNumPairArray)
            {
                des.DataGroupDriverChipNumPairArray = des.DataGroupDriverChipNumPairArray.AppendRefrence(item.Clone());
            }
            des.OneChipDriverPointNum = OneChipDriverPointNum;

            // Module and HUB indices are copied together, so HubIndex and HubConnectIndex keep the
            // pairing they had on the source.
            des.ModuleIndex = ModuleIndex;
            des.HubIndex = HubIndex;
            des.HubConnectIndex = HubConnectIndex;

            return true;
        }


        /// <summary>
        /// 模组深度拷贝
        /// </summary>
        public ModuleInfo Clone()
        {
            var result = new ModuleInfo();
            // Any exception thrown inside CopyTo, such as from a null element array, propagates
            // out of Clone.
            if (!CopyTo(result))
                return null;
            return result;
        }

        /// <summary>
        /// 将逐点数据信息转换成字符串
        /// </summary>
        public void ToModulePointInfoStr()
        {
            // The output array matches ModulePointInfos one to one, so an empty point array yields
            // an empty string and a null one throws.
            var strArr = new string[ModulePointInfos.Length];
            int index = 0;
            foreach (var item in ModulePointInfos)
            {
                strArr[index++] = item.ToStr();
            }
            // Example: points (0,1,2,3,4) and (1,2,0,-1,-1) give "0.1.2.3.4|1.2.0.-1.-1". The
            // minus signs are kept, and FromStr parses them back.
            ModulePointInfoStr = string.Join("|", strArr);
        }

        /// <summary>
        /// 从字符串还原逐点数据信息
        /// </summary>
        public void FromModulePointInfoStr()
        {
            // Throws if ModulePointInfoStr is null. An empty string splits into one empty item,
            // which fails to parse and leaves an empty array.
            var strArr = ModulePointInfoStr.Split('|');
            // The array is first sized to the number of pieces and then trimmed to the number
            // that parse, so entries that fail leave no null slots.
            ModulePointInfos = new ModulePointInfo[strArr.Length];
            // index counts only the points that parsed and is always the next free slot.
            int index = 0;
            foreach (var str in strArr)
            {
                // A fresh object for each piece means a failed parse leaves nothing behind. Pieces
                // without exactly five dot-separated parts, or with a non-integer part, are
                // skipped, and the rest keep their order. Example: "0.1.2.3.4|bad|5.6.7.8.9" gives
                // two points.
                var pointInfo = new ModulePointInfo();
                if (pointInfo.FromStr(str))
                {
                    ModulePointInfos[index++] = pointInfo;
                }
            }
            var parsedInfos = new ModulePointInfo[index];
            System.Array.Copy(ModulePointInfos, parsedInfos, index);
            ModulePointInfos = parsedInfos;
        }

        /// <summary>
        /// 模组类型，在Excel中的类型，模组12-31型
        /// </summary>
        [JsonIgnore]
        public string Version { get; set; } = string.Empty;

        /// <summary>
        /// 模组名称
        /// </summary>
        [JsonProperty(PropertyName = "moduleName")]
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// 模组扫描线数（逐点数据的总行数）
        /// </summary>
        [JsonProperty(PropertyName = "scanCount")]
        public ModuleScanType ScanType { get; set; } = ModuleScanType.Scan8;

        /// <summary>
        /// OE极性（低电平有效[0][1]高电平有效）
        /// </summary>
        [JsonProperty(PropertyName = "oeType")]
        public ModuleOEPolarityType OePolarity { get; set; } = ModuleOEPolarityType.LowLevel;

        /// <summary>
        /// 模组内部屏驱动芯片串联方式（0：小屏串联[默认]1：大屏左右镜像2：大屏上下镜像）
        /// </summary>
        [JsonProperty(PropertyName = "screenDriverType")]
        public ModuleScreenDriverType ScreenDriverType { get; set; } = ModuleScreenDriverType.ScreenSeries;

        /// <summary>
        /// 每组数据顺序：长度n，用来指示数据组n的顺序
        /// </summary>
        [JsonProperty(PropertyName = "dataGroupSequence")]
        public byte[] DataGroupSequence { get; set; } = new byte[0];

        /// <summary>
        /// 每组数据的起始位置：长度64，用下标指示数据组的起始位置（接收卡控制的序列号）。
        /// 例如：{3,2,0,0}---则第一组数据为数据起始为3，第二组数据起始为2，第三组第四组没有数据，一般不会出现。
        /// </summary>
        [JsonProperty(PropertyName = "startPositionOfDataGroup")]
        public byte[] StartPositionOfDataGroup { get; set; } = new byte[0];

        /// <summary>
        /// 偏置Ｘ：用来指示别名与像素的起始偏移位置
        /// </summary>
        [JsonProperty(PropertyName = "offsetX")]
        public int OffsetX { get; set; } = 0;

        /// <summary>
        /// 偏置Y：用来指示别名与像素的起始偏移位置
        /// </summary>
        [JsonProperty(PropertyName = "offsetY")]
        public int OffsetY { get; set; } = 0;
        /// <summary>
        /// 逐点数据真正数据的长度
        /// </summary>
        [JsonProperty(PropertyName = "pixelCols")]
        public int PixelCols { get; set; } = 0;
        /// <summary>
        /// Row count paired with PixelCols; CopyTo copies both.
        /// </summary>
        [JsonProperty(PropertyName = "pixelRows")]
        public int PixelRows { get; set; } = 0;
        /// <summary>
        /// 逐点数据最大的数据长度
        /// </summary>
        [JsonProperty(PropertyName = "pixelColsOfEnclosingRectangle")]
        public int PixelColsOfEnclosingRectangle { get; set; } = 0;

        /// <summary>
        /// 逐点数据最大的行数
        /// </summary>
        [JsonProperty(PropertyName = "pixelRowOfEnclosingRectangle")]
        public int PixelRowOfEnclosingRectangle { get; set; } = 0;

        /// <summary>
        /// 每个模组具备的颜色数 G 默认1
        /// </summary>
        [JsonProperty(PropertyName = "rgbCode")]
        public byte[] RgbCode { get; set; } = new byte[0];

        /// <summary>
        /// 数据扫描方向：长度1（0：自上而下扫描[逐行扫描] 1：自下而上逐行扫描[倒扫] 2：自上而下逐列扫描[逐列扫描] 3：自下而上逐列扫描[倒扫]）
        /// </summary>
        [JsonProperty(PropertyName = "directType")]
        public ModuleDataDirectionType DataDirectionType { get; set; } = ModuleDataDirectionType.UpDown;

        /// <summary>
        /// 数据组数（与DataGroupSequence长度对应）
        /// </summary>
        [JsonProperty(PropertyName = "dataGroupCount")]
        public int DataGroupCount { get; set; } = 0;

        /// <summary>
        /// 每组数据控制的行数：长度64（用下标指示数据组的起始行数）
        /// </summary>
        [JsonProperty(PropertyName = "rowsCtrlByDataGroup")]
        public byte[] RowsCtrlByDataGroup { get; set; } = new byte[64];

        /// <summary>
        /// 扫描屏的寻址控制码
        /// </summary>
        [JsonIgnore]
        public uint[] ScanABCDCode { get; set; } = new uint[0];

        /// <summary>
        /// 模组驱动芯片类型
        /// </summary>
        [JsonProperty(PropertyName = "chipType")]
        public int DriverChipType { get; set; } = 0;


        /// <summary>
        /// 驱动校正算法类型
        /// </summary>
        [JsonProperty(PropertyName = "driverTypePro")]
        public byte DriverTypePro { get; set; } = 0;

        /// <summary>
        /// 译码校正算法类型
        /// </summary>
        [JsonProperty(PropertyName = "decodeTypePro")]
        public byte DecodeTypePro { get; set; } = 0;

        /// <summary>
        /// 模组译码芯片类型
        /// </summary>
        [JsonProperty(PropertyName = "decodeType")]
        public ModuleDecodeType DecodeChipType { get; set; } = ModuleDecodeType.Unknown;

        /// <summary>
        /// 点表数据
        /// </summary>
        [JsonIgnore]
        public uint[] PointTableData { get; set; } = new uint[0];

        /// <summary>
        /// 模组元数据点表数量（PointCount）
        /// </summary>
        [JsonProperty(PropertyName = "totalPointInTable")]
        public int TotalPointInTable { get; set; } = 0;
        /// <summary>
        /// 组数据在柜体中与模组数据组对应的关系信息
        /// </summary>
        [JsonProperty(PropertyName = "groupInfo")]
        public ModuleGroupInfo[] ModuleGroupInfoArr { get; set; } = new ModuleGroupInfo[0];

        /// <summary>
        /// 级联连接的HUB在柜体数据组链路中的索引（以0开始）
        /// 大屏连接卡或模式不是HUB时，该属性无效，值为-1
        /// HubIndex与HubConnectIndex必须成对出现
        /// </summary>
        [JsonProperty(PropertyName = "hubIndex")]
        public int HubIndex { get; set; } = -1;

        /// <summary>
        /// HUB中物理接口的序号（电路图丝印上的序号以0开始）
        /// 大屏连接卡或模式不是HUB时，该属性无效，值为-1
        /// HubIndex与HubConnectIndex必须成对出现
        /// </summary>
        [JsonProperty(PropertyName = "hubconnectindex")]
        public int HubConnectIndex { get; set; } = -1;

        /// <summary>
        /// 是否是最后一个连接
        /// </summary>
        [JsonProperty(PropertyName = "isLastConnection")]
        public bool IsLastConnection { get; set; } = false;

        /// <summary>
        /// 逐点数据信息
        /// </summary>
        [JsonIgnore]
        public ModulePointInfo[] ModulePointInfos { get; set; } = new ModulePointInfo[0];

        /// <summary>
        /// 外部驱动器连接模块的彩色点数量
        /// </summary>
        [JsonProperty(PropertyName = "serialColorNum")]
        public byte SerialColorNum { get; set; } = 0;

        /// <summary>
        /// 串行传输每个颜色的点数
        /// </summary>
        [JsonProperty(PropertyName = "serialDotsNumPerColor")]
        public byte SerialDotsNumPerColor { get; set; } = 0;
        /// <summary>
        /// 串行传输每个彩点的排列顺序
        /// </summary>
        [JsonProperty(PropertyName = "serialRGBCode")]
        public byte[] SerialRGBCode { get; set; } = new byte[0];

        /// <summary>
        /// 一组数据对应几个驱动芯片（每组数据对应的驱动芯片数）
        /// </summary>
        [JsonProperty(PropertyName = "dataGroupDriverChipNumPairArray")]
        public DataGroupDriverChipNumPair[] DataGroupDriverChipNumPairArray { get; set; } =
             new DataGroupDriverChipNumPair[0];

        /// <summary>
        /// 每个芯片的输出点数（组数据点数）
        /// </summary>
        [JsonProperty(PropertyName = "OneChipDriverPointNum")]
        public ushort OneChipDriverPointNum { get; set; } = 0;

        /// <summary>
        /// 模组索引
        /// </summary>
        [JsonProperty(PropertyName = "modelIndex")]
        public int ModuleIndex { get; set; } = 0;

        /// <summary>
        /// 旋转类型
        /// </summary>
        public RotateTypeEnum IsRotateTypeEnum { get; set; } = RotateTypeEnum.UnKnown;

        /// <summary>
        /// 旋转度数
        /// </summary>
        public int RotateAngle { get; set; } = 0;

        /// <summary>
        /// 设置Hub信息
        /// </summary>
        /// <param name="hubIndex">链路索引</param>
        /// <param name="connectIndex">链路链接索引</param>
        public void SetHub(int hubIndex, int connectIndex)
        {
            // Sets both hub fields in one call so they stay paired. No range check is made, and
            // passing -1 for both restores the value documented for the non-HUB case.
            HubIndex = hubIndex;
            HubConnectIndex = connectIndex;
        }

        /// <summary>
        /// 设置各数据组在柜体中的序号
        /// </summary>
        /// <param name="dataGroupInCabinetArr"></param>
        public void SetDataGroupInCabinet(int[] dataGroupInCabinetArr)
        {
            // A null array, or one whose length differs from ModuleGroupInfoArr, is ignored
            // without error and leaves every element unchanged.
            if ((dataGroupInCabinetArr == null) ||
                (dataGroupInCabinetArr.Length != ModuleGroupInfoArr.Length))
            {
                return;
            }
            for (int i = 0; i < ModuleGroupInfoArr.Length; i++)
            {
                // Input is 1-based and is stored 0-based, and the module index becomes the array
                // position. Example: {1,3} gives element 0 cabinet 0 and module 0, and element 1
                // cabinet 2 and module 1. An input of 0 stores -1.
                ModuleGroupInfoArr[i].DataGroupInCabinet = dataGroupInCabinetArr[i] - 1;
                ModuleGroupInfoArr[i].DataGroupInModule = i;
            }
        }
        /// <summary>
        /// Sets the module group information.
        /// </summary>
        /// <param name="moduleGroupInfo">The module group information.</param>
        public void SetModuleGroupInfo(ModuleGroupInfo moduleGroupInfo, int index)
        {
            // Copies three fields into the existing element at index instead of replacing it, so
            // the caller's object is not stored in the array. An index outside the array throws
            // IndexOutOfRangeException, and a null argument throws NullReferenceException.
            ModuleGroupInfoArr[index].DataGroupInModule = moduleGroupInfo.DataGroupInModule;
            ModuleGroupInfoArr[index].DataGroupInCabinet = moduleGroupInfo.DataGroupInCabinet;
            ModuleGroupInfoArr[index].ConnectIndex = moduleGroupInfo.ConnectIndex;

        }
        /// <summary>
        /// 设置模组连接信息
        /// </summary>
        /// <param name="dataGroup">数据组(模块内部数据组sequence序号)</param>
        /// <param name="dataGroupInCabinet">数据组在柜体中的序号（以1开始）</param>
        public void SetDataGroupInCabinet(int dataGroup, int dataGroupInCabinet, int index)
        {
            // Same 1-based to 0-based conversion as the array overload, but for the single element
            // chosen by index, with dataGroup stored as given. No bounds or length check is made.
            ModuleGroupInfoArr[index].DataGroupInCabinet = dataGroupInCabinet - 1;
            ModuleGroupInfoArr[index].DataGroupInModule = dataGroup;
        }

        /// <summary>
        /// 设置模组连接信息，数据组连接顺序编号
        /// </summary>
        /// <param name="dataGroupIndex">数据组索引</param>
        /// <param name="connectIndex">模组链路连接点序号索引 0,1,2</param>
        public void SetConnectIndex(int dataGroupIndex, int connectIndex, int index)
        {
            // Only the element at index is changed, and an out-of-range index throws.
            ModuleGroupInfoArr[index].ConnectIndex = connectIndex;
        }

        /// <summary>
        /// 设置模组连接信息，数据组连接顺序编号
        /// </summary>
        /// <param name="connectIndexArr">指定模块数据组的连接索引数据</param>
        public void SetConnectIndex(int[] connectIndexArr)
        {
            // Same guard as the cabinet overload: a null array or a length mismatch returns
            // without changing any element.
            if ((connectIndexArr == null) ||
                (connectIndexArr.Length != ModuleGroupInfoArr.Length))
            {
                return;
            }
            for (int i = 0; i < ModuleGroupInfoArr.Length; i++)
            {
                // Example: {0,1,2} sets ConnectIndex to 0, 1 and 2 on elements 0, 1 and 2, in
                // array order.
                ModuleGroupInfoArr[i].ConnectIndex = connectIndexArr[i];
            }
        }
        /// <summary>
        /// 设置hub连接信息
        /// </summary>
        /// <param name="hubIndex">hub索引</param>
        /// <param name="connectIndex">hub连接端口索引</param>
        public void SetHubIndex(int hubIndex, int connectIndex)
        {
            // Assigns the same pair of hub fields as SetHub, likewise without checks.
            HubIndex = hubIndex;
            HubConnectIndex = connectIndex;
        }
    }
}

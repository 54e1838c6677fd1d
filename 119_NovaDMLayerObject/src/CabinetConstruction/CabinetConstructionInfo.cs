/*
 * Keeps the structure of one LED cabinet: an ordered array of module descriptions plus
 * cabinet-level driver settings, sizes and property sets, stored in JSON under explicit key names.
 * A module arrives through AddModule, which checks it against the first stored module with
 * CanAddModule and the restriction set. It then converts the placed module into a ModuleInfo,
 * gives it a new module index, records its extracted rows and columns, recomputes the pixel size
 * and copies the first module's chip settings to the cabinet fields. Counts such as data groups,
 * modules cascaded per group and scan points per group are derived from each module's group
 * mapping entries. Two static methods convert between ModuleInfo and ModuleInCabinetObject in both
 * directions. The private restriction set and module index counter live only in memory and are not
 * copied by CopyTo.
 */
using Common.Params;
using LangStrResource;
using Newtonsoft.Json;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.CabinetPropertySet;
using Nova.DMLayer.Object.Module;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Nova.DMLayer.Object.CabinetConstruction
{
    /// <summary>
    /// Deep copies go through CopyTo, with Clone as a wrapper that fills a fresh instance, so a
    /// field added here must also be added to CopyTo to survive a clone.
    /// </summary>
    public class CabinetConstructionInfo : IDeepCopyReferenceType<CabinetConstructionInfo>,
        IDeepCloneable<CabinetConstructionInfo>
    {
        /// <summary>
        /// 驱动IC类型
        /// </summary>
        [JsonProperty(PropertyName = "moduleDriverChipType")]
        public int ModuleDriverChipType { get; set; }

        /// <summary>
        /// Companion byte to the driver chip type; it is overwritten from the first module by
        /// OnSetProperties and SynModuleInfoToCabinetInfo, so setting it by hand only lasts until
        /// the next add.
        /// </summary>
        [JsonProperty(PropertyName = "moduleDriverTypePro")]
        public byte ModuleDriverTypePro { get; set; } = 0;

        /// <summary>
        /// 译码方式
        /// </summary>
        [JsonProperty(PropertyName = "moduleDecodeChipType")]
        public int ModuleDecodeChipType { get; set; }

        /// <summary>
        /// Companion byte to the decode chip type, refreshed from the first module in the same
        /// places as the driver byte.
        /// </summary>
        [JsonProperty(PropertyName = "moduleDecodeTypePro")]
        public byte ModuleDecodeTypePro { get; set; }

        /// <summary>
        /// OE电平极性
        /// </summary>
        [JsonProperty(PropertyName = "moduleOeType")]
        public int ModuleOePolarity { get; set; }

        /// <summary>
        /// 扫描方式
        /// </summary>
        [JsonProperty(PropertyName = "moduleScanCount")]
        public int ModuleScanType { get; set; }

        /// <summary>
        /// 屏驱动数据复接模式
        /// </summary>
        [JsonProperty(PropertyName = "moduleScreenDriverType")]
        public int ModuleScreenDriverType { get; set; }

        /// <summary>
        /// 物理数据组数
        /// </summary>
        [JsonProperty(PropertyName = "physicalDataGroupCount")]
        public int PhysicalDataGroupCount { get; set; }

        /// <summary>
        /// 逻辑数据组数
        /// </summary>
        [JsonProperty(PropertyName = "logicalDataGroupCount")]
        public int LogicalDataGroupCount { get; set; }

        /// <summary>
        /// 真实数据组数
        /// </summary>
        [JsonProperty(PropertyName = "realDataGroupCount")]
        public int RealDataGroupCount { get; set; }

        /// <summary>
        /// Width and Height mirror PropertySet.WidthPixel and HeightPixel; UpdateCabinetSize and
        /// OnSetProperties write them, so they follow the module layout rather than being an
        /// independent input.
        /// </summary>
        [JsonProperty(PropertyName = "width")] public int Width { get; set; }
        [JsonProperty(PropertyName = "height")]
        public int Height { get; set; }

        /// <summary>
        /// Stored under the key "lampBoardInfoOfCabinet"; it defaults to an empty array, and many
        /// methods treat element 0 as the reference module whose chip and RGB settings every later
        /// module must match.
        /// </summary>
        [JsonProperty(PropertyName = "lampBoardInfoOfCabinet")]
        public ModuleInfo[] ModuleInfos { get; set; } = new ModuleInfo[0];

        /// <summary>
        /// Defaults to 60 when the JSON omits the key; CopyTo carries it to the target.
        /// </summary>
        [JsonProperty(PropertyName = "vsFreMax")]
        public float VsFreMax { get; set; } = 60;

        /// <summary>
        /// Defaults to 1000 when the JSON omits the key; CopyTo carries it to the target.
        /// </summary>
        [JsonProperty(PropertyName = "luminance")]
        public float Luminance { get; set; } = 1000.0f;

        /// <summary>
        /// Supplies the name, modification time, status, new-state flag and amendment number that
        /// GetBasePropertySet reports.
        /// </summary>
        [JsonProperty(PropertyName = "filePropertySet")]
        public CabinetFilePropertySet FilePropertySet { get; set; } = new CabinetFilePropertySet();

        /// <summary>
        /// Holds the model and the pixel and physical sizes; UpdateCabinetSize rewrites WidthPixel
        /// and HeightPixel from the module layout.
        /// </summary>
        [JsonProperty(PropertyName = "propertySet")]
        public CabinetPropertySet.CabinetPropertySet PropertySet { get; set; } = new CabinetPropertySet.CabinetPropertySet();

        /// <summary>
        /// Defaults to 16; CopyTo does not transfer it, so a clone holds the default, not the
        /// source value.
        /// </summary>
        [JsonProperty(PropertyName = "driverChipChannelCnt")]
        public int DriverChipChannelCnt { get; set; } = 16;

        /// <summary>
        /// 统计进入重试次数
        /// </summary>
        public byte EnterRepeatTimes { get; set; } = 0;

        /// <summary>
        /// Has no JsonProperty attribute and is not transferred by CopyTo, so a clone starts with
        /// false.
        /// </summary>
        public bool IsLargePayLoad { get; set; } = false;

        /// <summary>
        /// 限定条件管理
        /// </summary>
        private ModuleRestrictions _moduleRestrictions = new ModuleRestrictions();

        /// <summary>
        /// 模组号
        /// </summary>
        private int _moduleIndex = -1;

        /// <summary>
        /// 是否可用于加载
        /// </summary>
        /// <returns></returns>
        public bool Verify()
        {
            // A cabinet counts as loadable only when it has at least one module; a null or empty
            // array gives false.
            return ModuleInfos != null && ModuleInfos.Length != 0;
        }

        /// <summary>
        /// 拷贝内容到另外一个结构点上
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(CabinetConstructionInfo obj)
        {
            // A null target is reported with false and nothing is written; Clone always passes a
            // new instance, so it never meets this case.
            if (obj == null)
            {
                return false;
            }

            CabinetConstructionInfo targetObject = obj;

            // Scalar settings are assigned one by one; DriverChipChannelCnt, EnterRepeatTimes,
            // IsLargePayLoad and the private restriction and index fields are left at the target's
            // own values.
            targetObject.ModuleDriverChipType = ModuleDriverChipType;
            targetObject.ModuleDriverTypePro = ModuleDriverTypePro;
            targetObject.ModuleDecodeChipType = ModuleDecodeChipType;
            targetObject.ModuleDecodeTypePro = ModuleDecodeTypePro;
            targetObject.ModuleOePolarity = ModuleOePolarity;
            targetObject.ModuleScanType = ModuleScanType;
            targetObject.ModuleScreenDriverType = ModuleScreenDriverType;
            targetObject.PhysicalDataGroupCount = PhysicalDataGroupCount;
            targetObject.LogicalDataGroupCount = LogicalDataGroupCount;
            targetObject.RealDataGroupCount = RealDataGroupCount;
            targetObject.Width = Width;
            targetObject.Height = Height;
            targetObject.VsFreMax = VsFreMax;
            targetObject.Luminance = Luminance;

            // Both property sets are replaced with clones so that later edits to the target's sets
            // do not reach the source's sets.
            targetObject.FilePropertySet = FilePropertySet.Clone();

            targetObject.PropertySet = PropertySet.Clone();

            // The target's array is reset first and each source module is cloned and appended in
            // order, so the target keeps the same module order and the same reference module at
            // index 0.
            targetObject.ModuleInfos = new ModuleInfo[0];
            foreach (ModuleInfo moduleTemp in ModuleInfos)
            {
                targetObject.ModuleInfos = ArrayUtils.AppendRefrence(targetObject.ModuleInfos, moduleTemp.Clone());
            }

            return true;
        }

        /// <summary>
        /// 克隆对象，拷贝为一个新的变量
        /// </summary>
        /// <returns></returns>
        public CabinetConstructionInfo Clone()
        {
            // Returns null only when CopyTo fails, which cannot happen here because the target is
            // never null.
            CabinetConstructionInfo obj = new CabinetConstructionInfo();

            if (!CopyTo(obj))
                return null;

            return obj;
        }

        /// <summary>
        /// 获取箱体机箱基本信息
        /// </summary>
        /// <returns></returns>
        public CabinetBasePropertySet GetBasePropertySet()
        {
            // Builds a fresh summary on every call, so callers that call it repeatedly, as
            // OnSetProperties does, get independent objects built from the same data.
            var baseSet = new CabinetBasePropertySet();

            baseSet.Name = FilePropertySet.Name;
            baseSet.Model = PropertySet.Model;
            baseSet.WidthPixel = PropertySet.WidthPixel;
            baseSet.HeightPixel = PropertySet.HeightPixel;
            // A physical size that has not been set is reported as 0.1 in each direction.
            baseSet.WidthPhysicalSize = PropertySet.WidthPhysicalSize ?? 0.1f;
            baseSet.HeightPhysicalSize = PropertySet.HeightPhysicalSize ?? 0.1f;
            // Chip, decode, scan, driver-mode and OE settings all come from the first module, on
            // the rule that every module in the cabinet shares them.
            if (ModuleInfos != null && ModuleInfos.Length > 0)
            {
                baseSet.DriverChipType = (ModuleChipType)ModuleInfos[0].DriverChipType;
                baseSet.DriverTypePro = ModuleInfos[0].DriverTypePro;
                baseSet.DecType = ModuleInfos[0].DecodeChipType;
                baseSet.DecodeTypePro = ModuleInfos[0].DecodeTypePro;
                baseSet.ScanType = ModuleInfos[0].ScanType;
                baseSet.ScreenDriverType = ModuleInfos[0].ScreenDriverType;
                baseSet.OEPolarity = ModuleInfos[0].OePolarity;
            }
            else
            {
                // With no modules these fixed defaults are reported instead, and OnSetProperties
                // would copy them into the cabinet fields.
                baseSet.DriverChipType = ModuleChipType.Chip_ICND2055;
                baseSet.DecType = ModuleDecodeType.HC595_4;
                baseSet.DriverTypePro = 0x00;
                baseSet.ScanType = Nova.DMLayer.Common.ModuleScanType.Line138;
                baseSet.ScreenDriverType = Nova.DMLayer.Common.ModuleScreenDriverType.NormalMode;
                baseSet.OEPolarity = ModuleOEPolarityType.Positive;
            }
            // File metadata is copied from FilePropertySet regardless of whether modules exist.
            baseSet.ModifiedTime = FilePropertySet.ModifiedTime;
            baseSet.Status = FilePropertySet.Status;
            baseSet.NewState = FilePropertySet.NewState;
            baseSet.AmendmentNum = FilePropertySet.AmendmentNum;

            return baseSet;
        }

        /// <summary>
        /// 获取物理数据组数
        /// </summary>
        /// <returns></returns>
        public ushort GetPhysicalDataGroupCount()
        {
            // Finds the highest cabinet data group index used by any module's group entries and
            // adds one to turn the zero-based index into a count.
            ushort groupCount = 0;
            foreach (var moduleObject in ModuleInfos)
            {
                // Enumerable.Max throws on an empty sequence, so each module must carry at least
                // one group mapping entry before this runs.
                var tempGroupNum = (ushort)moduleObject.ModuleGroupInfoArr.Max(t => t.DataGroupInCabinet);
                groupCount = ((groupCount > tempGroupNum) ? groupCount : tempGroupNum);
            }
            // Example: one module maps to groups 0 to 3 and another to 0 to 5, so the highest
            // index is 5 and the count is 6; with no modules the loop never runs and the result is
            // 1.
            return (ushort)(groupCount + 1);
        }

        /// <summary>
        /// 获取最大灰度扫描点个数
        /// </summary>
        /// <returns></returns>
        public int GetMaxSumOfScanPointInGroup()
        {
            // These arrays are needed only by the private overload's signature; their contents are
            // discarded here.
            int[] eachGroupTotalPointInTable; //存储每个数据组所含的点数
            int[,] eachSubGroupContainPoint; //存储分像元组，每个子组包含的灰度扫描点数目
            return GetMaxSumOfScanPointInGroup(out eachGroupTotalPointInTable, out eachSubGroupContainPoint);
        }

        /// <summary>
        /// 获取级联的模组个数
        /// </summary>
        /// <returns></returns>
        public int GetMaxConnectModuleCount()
        {
            // The physical count is converted to a logical count with the first module's driver
            // mode and chip, and the per-group tally array is sized to that logical count.
            int physiaclDataGroupCount = GetPhysicalDataGroupCount();
            int logicalDataGroupCount = physiaclDataGroupCount;
            if (ModuleInfos != null&& ModuleInfos.Length>0)
            {
                logicalDataGroupCount = DMCustomTransform.RealDataGroupToLogicalFourthGeneration(physiaclDataGroupCount,
                    ModuleInfos[0].ScreenDriverType, ModuleInfos[0].DriverChipType);
            }
            int[] eachGroupMaxConnectModuleCount = new int[logicalDataGroupCount]; //存储每个数据组级联的模组个数

            // An empty cabinet has no cascade, so 0 is returned.
            if (ModuleInfos == null || ModuleInfos.Length == 0)
                return 0;

            for (int i = 0; i < ModuleInfos.Length; i++)
            {
                for (int j = 0, length = ModuleInfos[i].ModuleGroupInfoArr.Length; j < length; j++)
                {
                    int dataGroupInCabinetTable = ModuleInfos[i].ModuleGroupInfoArr[j].DataGroupInCabinet;
                    // Group indexes outside 0 to logical count minus one are skipped instead of
                    // counted.
                    if (dataGroupInCabinetTable >= 0 && dataGroupInCabinetTable < logicalDataGroupCount)
                    {
                        // Each group mapping entry adds one to its group, so a module mapped to
                        // two cabinet groups counts once in each of them.
                        eachGroupMaxConnectModuleCount[dataGroupInCabinetTable]++;
                    }
                }
            }

            // Example: group 0 receives three entries and group 1 two, giving tallies {3, 2} and a
            // result of 3.
            return eachGroupMaxConnectModuleCount.Max();
        }

        /// <summary>
        /// （2017-07-13）在获取数据组的时候需要注意箱体的复接模式了
        /// </summary>
        /// <param name="eachGroupTotalPointInTable"></param>
        /// <param name="eachSubGroupContainPoint"></param>
        /// <returns></returns>
        private int GetMaxSumOfScanPointInGroup(out int[] eachGroupTotalPointInTable, out int[,] eachSubGroupContainPoint)
        {
            // Like the cascade count, the group arrays are sized by the logical data group count
            // derived from the first module's driver mode and chip.
            int maxSumOfScanPointInGroup = 0;
            int physiaclDataGroupCount = GetPhysicalDataGroupCount();
            int logicalDataGroupCount = physiaclDataGroupCount;
            if (ModuleInfos != null && ModuleInfos.Length > 0)
            {
                logicalDataGroupCount = DMCustomTransform.RealDataGroupToLogicalFourthGeneration(physiaclDataGroupCount,
                    ModuleInfos[0].ScreenDriverType, ModuleInfos[0].DriverChipType);
            }
            eachGroupTotalPointInTable = new int[logicalDataGroupCount]; //存储每个数据组所含的点数
            // The second dimension offers 255 connect slots per group, and each slot records the
            // point count of the module at that connect position.
            eachSubGroupContainPoint = new int[logicalDataGroupCount, 255]; //存储分像元组，每个子组包含的灰度扫描点数目

            if (ModuleInfos == null || ModuleInfos.Length == 0)
                return 0;

            for (int i = 0; i < ModuleInfos.Length; i++)
            {
                for (int j = 0, length = ModuleInfos[i].ModuleGroupInfoArr.Length; j < length; j++)
                {
                    int dataGroupInCabinetTable = ModuleInfos[i].ModuleGroupInfoArr[j].DataGroupInCabinet;
                    int connectIndex = ModuleInfos[i].ModuleGroupInfoArr[j].ConnectIndex;
                    if (dataGroupInCabinetTable >= 0 && dataGroupInCabinetTable < logicalDataGroupCount)
                    {
                        // The group sum accumulates every mapped module's TotalPointInTable, while
                        // the slot array keeps only the last value written to that group and
                        // connect index.
                        eachGroupTotalPointInTable[dataGroupInCabinetTable] += ModuleInfos[i].TotalPointInTable;
                        eachSubGroupContainPoint[dataGroupInCabinetTable, connectIndex] = ModuleInfos[i].TotalPointInTable;
                    }
                }
            }

            // Takes the largest group sum; example: sums {1024, 2048, 512} give 2048.
            for (int i = 0; i < eachGroupTotalPointInTable.Length; i++)
            {
                if (i == 0)
                {
                    maxSumOfScanPointInGroup = eachGroupTotalPointInTable[0];
                }
                else
                {
                    maxSumOfScanPointInGroup = Math.Max(maxSumOfScanPointInGroup, eachGroupTotalPointInTable[i]);
                }
            }

            // When every sum is zero or less, for example when all mapping entries fall outside
            // the logical range, the first module's own point count is used instead.
            if (maxSumOfScanPointInGroup <= 0)
            {
                maxSumOfScanPointInGroup = ModuleInfos[0].TotalPointInTable;
            }

            return maxSumOfScanPointInGroup;
        }

        /// <summary>
        /// 以单板描述对象list列表的形式获取单板列表list
        /// </summary>
        /// <returns></returns>
        public ReadOnlyListView<ModuleInfo> GetModuleObjectList()
        {
            // Each module is cloned before it is wrapped, so callers can read or change the
            // returned items without altering the cabinet's array.
            List<ModuleInfo> tempListCollection = new List<ModuleInfo>();

            foreach (ModuleInfo moduleTemp in ModuleInfos)
            {
                tempListCollection.Add(moduleTemp.Clone());
            }

            return new ReadOnlyListView<ModuleInfo>(tempListCollection);
        }

        /// <summary>
        /// 增加模块
        /// </summary>
        /// <param name="moduleObject"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool CanAddModule(LEDModuleObject moduleObject, out string msg)
        {
            // msg stays empty on success and also when the module is null; only a failed
            // compatibility check fills it with the localized name of the mismatched setting.
            msg = "";
            if (moduleObject == null)
            {
                return false;
            }
            // The first module into an empty cabinet is always accepted and sets the reference for
            // the checks below.
            if (ModuleInfos == null || ModuleInfos.Length == 0)
            {
                return true;
            }
            // Checks run in a fixed order against the first stored module, and the first mismatch
            // found sets msg and returns false.
            if (ModuleInfos[0].DataGroupCount != moduleObject.DataGroup)
            {
                msg = ModeBase.GetLangStrEx("数据组数", "Cabinet_DataGroup");
                return false;
            }
            if (ModuleInfos[0].IsVirtualMode != moduleObject.IsVirtualMode)
            {
                msg = ModeBase.GetLangStrEx("虚拟模式", "Cabinet_VirtualMode");
                return false;
            }
            // The virtual mode number is compared only when the stored module is in virtual mode;
            // otherwise the earlier flag check is enough.
            if (ModuleInfos[0].IsVirtualMode && ModuleInfos[0].VirtualMode != moduleObject.VirtualMode)
            {
                msg = ModeBase.GetLangStrEx("虚拟模式", "Cabinet_VirtualMode");
                return false;
            }
            // Virtual modes 1 to 4 compare three RGB order entries, while mode 5 below compares
            // four, so the check reads exactly as many entries as that mode uses.
            if (ModuleInfos[0].IsVirtualMode && ModuleInfos[0].VirtualMode > 0 && ModuleInfos[0].VirtualMode <= 4
                && ((ModuleInfos[0].VirtualModeRGB[0] != moduleObject.VirtualModeRGB[0])
                || (ModuleInfos[0].VirtualModeRGB[1] != moduleObject.VirtualModeRGB[1])
                || (ModuleInfos[0].VirtualModeRGB[2] != moduleObject.VirtualModeRGB[2])))
            {
                msg = ModeBase.GetLangStrEx("RGB顺序", "Cabinet_RGBCode");
                return false;
            }
            if (ModuleInfos[0].IsVirtualMode && ModuleInfos[0].VirtualMode == 5
                && ((ModuleInfos[0].VirtualModeRGB[0] != moduleObject.VirtualModeRGB[0])
                || (ModuleInfos[0].VirtualModeRGB[1] != moduleObject.VirtualModeRGB[1])
                || (ModuleInfos[0].VirtualModeRGB[2] != moduleObject.VirtualModeRGB[2])
                || (ModuleInfos[0].VirtualModeRGB[3] != moduleObject.VirtualModeRGB[3])))
            {
                msg = ModeBase.GetLangStrEx("RGB顺序", "Cabinet_RGBCode");
                return false;
            }
            // Separated mode compares the serial RGB order and normal mode the plain RGB order;
            // any other driver mode skips the RGB check.
            if (ModuleInfos[0].ScreenDriverType == Nova.DMLayer.Common.ModuleScreenDriverType.SeperatedMode &&
                (ModuleInfos[0].SerialRGBCode[0] != moduleObject.SerialRGBCode[0]
                || ModuleInfos[0].SerialRGBCode[1] != moduleObject.SerialRGBCode[1]
                || ModuleInfos[0].SerialRGBCode[2] != moduleObject.SerialRGBCode[2]))
            {
                msg = ModeBase.GetLangStrEx("RGB顺序", "Cabinet_RGBCode");
                return false;
            }
            else if (ModuleInfos[0].ScreenDriverType == Nova.DMLayer.Common.ModuleScreenDriverType.NormalMode &&
                (ModuleInfos[0].RgbCode[0] != moduleObject.RGBCode[0]
                || ModuleInfos[0].RgbCode[1] != moduleObject.RGBCode[1]
                || ModuleInfos[0].RgbCode[2] != moduleObject.RGBCode[2]
                ))
            {
                msg = ModeBase.GetLangStrEx("RGB顺序", "Cabinet_RGBCode");
                return false;
            }
            // Channel scan is stored as the byte value 5, the same encoding used by the two
            // conversion methods, so any other value counts as off.
            bool channelScan = ModuleInfos[0].IsChannelScan == 5 ? true : false;
            if (channelScan != moduleObject.IsChannel)
            {
                msg = ModeBase.GetLangStrEx("串行抽通道设置", "Cabinet_Channel");
                return false;
            }

            // The restriction set is cleared and rebuilt from the first module on every call,
            // replacing whatever AddModule or IsAssignment stored before.
            _moduleRestrictions.Clear();
            _moduleRestrictions.Assignment((ModuleChipType)ModuleInfos[0].DriverChipType)
                .Assignment(ModuleInfos[0].DecodeChipType)
                .Assignment(ModuleInfos[0].OePolarity)
                .Assignment(ModuleInfos[0].ScanType)
                .Assignment(ModuleInfos[0].ScreenDriverType);

            // If the rebuild leaves nothing assigned the module passes; otherwise msg is filled
            // from GetDifferentInfo and the verdict comes from Test, so msg can be set even when
            // Test accepts the module.
            if (!_moduleRestrictions.IsAssignment())
            {
                return true;
            }
            else
            {
                msg = _moduleRestrictions.GetDifferentInfo(moduleObject.DriverChipType, moduleObject.DecType, moduleObject.OEPolarity, moduleObject.ScanType, moduleObject.ScreenDriverType);
                return _moduleRestrictions.Test(moduleObject.DriverChipType, moduleObject.DecType, moduleObject.OEPolarity, moduleObject.ScanType, moduleObject.ScreenDriverType);
            }
        }

        /// <summary>
        /// 计算箱体宽度
        /// </summary>
        public int CaculateCabinetWidth()
        {
            // Width is the span from the leftmost OffsetX to the largest right edge (OffsetX plus
            // enclosing columns); example: modules at x=0 and x=64, each 64 wide, give 128, and a
            // single module at x=10 that is 64 wide gives 64.
            if (ModuleInfos.Length == 0)
            {
                return 0;
            }
            //再计算箱体的宽度和高度信息
            int minPixelXInCanvas = ModuleInfos[0].OffsetX;
            int maxPixelXInCanvas = ModuleInfos[0].OffsetX + ModuleInfos[0].PixelColsOfEnclosingRectangle;

            for (int i = 1; i < ModuleInfos.Length; i++)
            {
                ModuleInfo tempModule = ModuleInfos[i];
                minPixelXInCanvas = Math.Min(minPixelXInCanvas, tempModule.OffsetX);
                maxPixelXInCanvas = Math.Max(maxPixelXInCanvas, tempModule.OffsetX + tempModule.PixelColsOfEnclosingRectangle);
            }

            return maxPixelXInCanvas - minPixelXInCanvas;
        }

        /// <summary>
        /// 计算箱体高度
        /// </summary>
        /// <returns></returns>
        public int CaculateCabinetHeight()
        {
            // Height follows the same rule with OffsetY and the enclosing rows; an empty cabinet
            // gives 0.
            if (ModuleInfos.Length == 0)
            {
                return 0;
            }
            //再计算箱体的宽度和高度信息
            int minPixelYInCanvas = ModuleInfos[0].OffsetY;
            int maxPixelYInCanvas = ModuleInfos[0].OffsetY + ModuleInfos[0].PixelRowOfEnclosingRectangle;

            for (int i = 1; i < ModuleInfos.Length; i++)
            {
                ModuleInfo tempModule = ModuleInfos[i];
                minPixelYInCanvas = Math.Min(minPixelYInCanvas, tempModule.OffsetY);
                maxPixelYInCanvas = Math.Max(maxPixelYInCanvas, tempModule.OffsetY + tempModule.PixelRowOfEnclosingRectangle);
            }

            return maxPixelYInCanvas - minPixelYInCanvas;
        }

        /// <summary>
        /// 更新机箱的大小
        /// </summary>
        public void UpdateCabinetSize()
        {
            // PropertySet is updated first and Width and Height then copy it, so both pairs stay
            // equal after this call.
            PropertySet.WidthPixel = CaculateCabinetWidth();
            PropertySet.HeightPixel = CaculateCabinetHeight();
            Width = PropertySet.WidthPixel;
            Height = PropertySet.HeightPixel;
        }

        /// <summary>
        /// 保存文件时，需要做的处理
        /// </summary>
        public void OnSaveHandler()
        {
            //因为使用者的需求，在保存机型的时候，检测到最小化边界不从0点开始，则将最小化边界移到原点处
            MoveEnclosingRectangleOfCabinetToZeroPointOfCanvas();
        }

        /// <summary>
        /// 将箱体单板组成的最小外包矩形的左上角坐标点移至坐标原点
        /// </summary>
        private void MoveEnclosingRectangleOfCabinetToZeroPointOfCanvas()
        {
            // Finds the smallest OffsetX and OffsetY over all modules and subtracts them from
            // every module, moving the bounding box's top-left corner to (0,0) while keeping
            // relative positions and therefore the width and height.
            if (ModuleInfos.Length == 0)
            {
                return;
            }
            int minMoveXToZero = ModuleInfos[0].OffsetX;
            int minMoveYToZero = ModuleInfos[0].OffsetY;
            for (int i = 1; i < ModuleInfos.Length; i++)
            {
                ModuleInfo tempModule = ModuleInfos[i];
                minMoveXToZero = Math.Min(minMoveXToZero, tempModule.OffsetX);
                minMoveYToZero = Math.Min(minMoveYToZero, tempModule.OffsetY);
            }

            // The shift needs a second pass because the minimum is known only after the first
            // loop; each ModuleInfo is changed in place. Example: modules at (10,5) and (74,5)
            // become (0,0) and (64,0).
            for (int i = 0; i < ModuleInfos.Length; i++)
            {
                ModuleInfo tempModule = ModuleInfos[i];
                tempModule.OffsetX -= minMoveXToZero;
                tempModule.OffsetY -= minMoveYToZero;
            }
        }

        /// <summary>
        /// 设置属性值
        /// </summary>
        private void OnSetProperties()
        {
            // Recomputes the physical and logical group counts and copies the shared chip
            // settings, taken from the first module or from the defaults when the cabinet is
            // empty; RealDataGroupCount is left untouched.
            PhysicalDataGroupCount = GetPhysicalDataGroupCount();
            // The logical count is derived from the physical count with the driver mode and chip
            // code reported by GetBasePropertySet.
            LogicalDataGroupCount = DMCustomTransform.RealDataGroupToLogicalFourthGeneration(GetPhysicalDataGroupCount(), GetBasePropertySet().ScreenDriverType, GetBasePropertySet().DriverChipType.ChipCode);

            // Width and Height copy PropertySet as it stands; the module-array overload of
            // AddModule does not call UpdateCabinetSize, so there they keep the previous size.
            Width = PropertySet.WidthPixel;
            Height = PropertySet.HeightPixel;
            ModuleDriverChipType = GetBasePropertySet().DriverChipType.ChipCode;
            ModuleDriverTypePro = GetBasePropertySet().DriverTypePro;
            ModuleDecodeChipType = (int)GetBasePropertySet().DecType;
            ModuleDecodeTypePro = GetBasePropertySet().DecodeTypePro;
            ModuleOePolarity = (int)GetBasePropertySet().OEPolarity;
            ModuleScanType = (int)GetBasePropertySet().ScanType;
            ModuleScreenDriverType = (int)GetBasePropertySet().ScreenDriverType;
        }

        /// <summary>
        /// 添加模块，适配BH的插入点
        /// </summary>
        /// <param name="moduleInCabinetObject"></param>
        public bool AddModule(ModuleInCabinetObject moduleInCabinetObject)
        {
            // This overload skips CanAddModule, keeps the ModuleIndex already in the incoming
            // object and does not advance the index counter; restrictions are set only when none
            // are assigned yet.
            if (!_moduleRestrictions.IsAssignment())
            {
                _moduleRestrictions.Assignment(moduleInCabinetObject.Module.DriverChipType)
                    .Assignment(moduleInCabinetObject.Module.DecType)
                    .Assignment(moduleInCabinetObject.Module.OEPolarity)
                    .Assignment(moduleInCabinetObject.Module.ScanType)
                    .Assignment(moduleInCabinetObject.Module.ScreenDriverType);
            }
            // The converted module is appended, so it never displaces the reference module at
            // index 0 unless the cabinet was empty.
            ModuleInfos = ArrayUtils.AppendRefrence(ModuleInfos, ModuleInCabinetObjectToModuleInfo(moduleInCabinetObject));
            OnSetProperties();
            return true;
        }
        /// <summary>
        /// 增加单模组到箱体结构中
        /// </summary>
        /// <param name="moduleObject"></param>
        /// <param name="xInCabinet"></param>
        /// <param name="yInCabinet"></param>
        /// <returns></returns>
        public bool AddModule(LEDModuleObject moduleObject, int xInCabinet, int yInCabinet, out LEDModuleObject outLedModule,int JX = -1)
        {
            // outLedModule stays null whenever the method returns false.
            outLedModule = null;
            if (moduleObject == null)
            {
                return false;
            }
            // The mismatch message is discarded; callers that need it must call CanAddModule
            // themselves.
            if (!CanAddModule(moduleObject, out string msg))
            {
                return false;
            }

            // For an empty cabinet CanAddModule returns before touching the restriction set, so
            // this call seeds the restrictions from the new module.
            IsAssignment(moduleObject);

            // The index is taken before the module is built, so the ModuleInfo created from it
            // already carries the new index.
            int newModuleId = GenerateModuleIndex();
            ModuleInCabinetObject moduleInCabinetObject = new ModuleInCabinetObject(newModuleId, moduleObject, xInCabinet, yInCabinet);

            ModuleInfos = ArrayUtils.AppendRefrence(ModuleInfos, ModuleInCabinetObjectToModuleInfo(moduleInCabinetObject));
            // A JX of -1 keeps the module's own JXIndex; any other value overrides the index of
            // the entry just appended at the end of the array.
            if (JX != -1)
            {
                if (ModuleInfos.LastOrDefault() != null)
                {
                    ModuleInfos[ModuleInfos.Count() - 1].JXIndex = JX;
                }
            }

            // The size must be recomputed before OnSetProperties, which copies PropertySet's pixel
            // size into Width and Height.
            UpdateCabinetSize();

            // The new index is written both to the returned module and to the caller's object, and
            // SaveExtractPoints depends on the caller's copy carrying it to find the new entry.
            outLedModule = moduleInCabinetObject.Module;
            outLedModule.ModuleIndex = newModuleId;  //模组号
            moduleObject.ModuleIndex = newModuleId;  //模组号
            SaveExtractPoints(moduleObject);
            OnSetProperties();
            return true;
        }

        /// <summary>
        /// A point that is not cut and has X equal to -1 counts as extracted; each one is stored on
        /// the new module, and a full row or column of such points is recorded as an extracted row
        /// or column.
        /// </summary>
        private void SaveExtractPoints(LEDModuleObject moduleObject)
        {
            List<IrregularModulePointInfo> extrubPoints = moduleObject.IrregularPointInfoArray.Where(r => r.IsCuted == false && r.X == -1).ToList();
            // First throws when no module has the index, so this must run only after the module
            // has been appended with the same ModuleIndex.
            if (ModuleInfos.First(r => r.ModuleIndex == moduleObject.ModuleIndex)?.ExtractPoints == null)
            {
                ModuleInfos.First(r => r.ModuleIndex == moduleObject.ModuleIndex).ExtractPoints = new List<LEDModuleExtractPoint>();
            }

            for (int i = 0; i < extrubPoints.Count; i++)
            {
                ModuleInfos.First(r => r.ModuleIndex == moduleObject.ModuleIndex).ExtractPoints.Add(new LEDModuleExtractPoint()
                {
                    DataGroup = extrubPoints[i].DataGroup,
                    ScanNumber = extrubPoints[i].ScanNo,
                    PointNumber = extrubPoints[i].Position
                });
            }

            List<ushort> extractRows = new List<ushort>();
            // A row is listed only when its extracted points cover as many distinct original
            // columns as the module has; example: with 4 columns, points at OriginalX 0, 1, 2 and
            // 3 in row 2 list row 2, but three points do not.
            List<IGrouping<int, IrregularModulePointInfo>> rowPointList = extrubPoints.GroupBy(r => r.OriginalY).ToList();
            foreach (var rowPoints in rowPointList)
            {
                int totalCounts = rowPoints.Select(r => r.OriginalX).Distinct().Count();
                if (totalCounts == moduleObject.PixelCols)
                {
                    extractRows.Add((ushort)rowPoints.Key);
                }
            }

            List<ushort> extractColumns = new List<ushort>();
            List<IGrouping<int, IrregularModulePointInfo>> columnPointList = extrubPoints.GroupBy(r => r.OriginalX).ToList();
            foreach (var columnPoints in columnPointList)
            {
                int totalCounts = columnPoints.Select(r => r.OriginalY).Distinct().Count();
                if (totalCounts == moduleObject.PixelRows)
                {
                    extractColumns.Add((ushort)columnPoints.Key);
                }
            }

            var lampBoard = ModuleInfos.First(r => r.ModuleIndex == moduleObject.ModuleIndex);
            // When no full row or column is found, the module's own PumpRows or PumpCols are used
            // unchanged; found values are sorted ascending.
            lampBoard.ExtractRows = extractRows.Count > 0 ? extractRows.OrderBy(x => x).ToArray() : moduleObject.PumpRows;
            lampBoard.ExtractColumns = extractColumns.Count > 0 ? extractColumns.OrderBy(y => y).ToArray() : moduleObject.PumpCols;
        }

        /// <summary>
        /// 设置限制信息
        /// </summary>
        /// <param name="moduleObject"></param>
        public void IsAssignment(LEDModuleObject moduleObject)
        {
            // Restrictions are seeded only when none exist, so the first module to reach this call
            // sets them until a later clear.
            if (!_moduleRestrictions.IsAssignment())
            {
                _moduleRestrictions.Assignment(moduleObject.DriverChipType)
                    .Assignment(moduleObject.DecType)
                    .Assignment(moduleObject.OEPolarity)
                    .Assignment(moduleObject.ScanType)
                    .Assignment(moduleObject.ScreenDriverType);
            }
        }

        /// <summary>
        /// 生成模块ID
        /// </summary>
        /// <returns></returns>
        private int GenerateModuleIndex()
        {
            // On first use the counter starts one past the largest existing ModuleIndex, or at 0
            // for an empty cabinet; it then only grows, so deleted indexes are not handed out
            // again. Example: existing indexes 0, 3 and 5 make this call return 6 and the next one
            // 7.
            if (_moduleIndex == -1)
            {
                int maxmoduleIndex = 0;
                if (ModuleInfos.Length > 0)
                {
                    foreach (var tempLampBoard in ModuleInfos)
                    {
                        maxmoduleIndex = maxmoduleIndex >= tempLampBoard.ModuleIndex ? maxmoduleIndex : tempLampBoard.ModuleIndex;
                    }
                    _moduleIndex = maxmoduleIndex + 1;
                }
                else
                {
                    _moduleIndex = maxmoduleIndex;
                }
            }

            // Post-increment returns the current value and prepares the next one; the counter is
            // not copied by CopyTo, so a clone rescans its modules on its first call.
            return _moduleIndex++;
        }

        /// <summary>
        /// 获取模块信息
        /// </summary>
        /// <param name="ledModule"></param>
        public ModuleInfo GetModule(LEDModuleObject ledModule)
        {
            // Matching is by ModuleIndex alone, returning the first match; null module, empty
            // array or no match give null.
            if (ledModule == null || ModuleInfos?.Any() != true)
                return null;

            foreach (var module in ModuleInfos)
            {
                if (module.ModuleIndex == ledModule.ModuleIndex)
                {
                    return module;
                }
            }
            return null;
        }

        /// <summary>
        /// 删除模块
        /// </summary>
        /// <param name="ledModuleObject"></param>
        public void DeleteModule(LEDModuleObject ledModuleObject)
        {
            if (ledModuleObject == null)
            {
                return;
            }
            // The removed entry is looked up first so its group and hub positions remain available
            // after it leaves the array.
            ModuleInfo moduleInfo = GetModule(ledModuleObject);

            if (moduleInfo == null)
            {
                return;
            }

            // Only the first entry with a matching index is removed, the size is recomputed, and
            // removing the last module clears the restrictions so the next module can set new
            // ones.
            foreach (var lampBoarobjectTemp in ModuleInfos)
            {
                if (lampBoarobjectTemp.ModuleIndex == ledModuleObject.ModuleIndex)
                {
                    ModuleInfos = ArrayUtils.RemoveRefrence(ModuleInfos, lampBoarobjectTemp);
                    UpdateCabinetSize();

                    if(ModuleInfos.Length ==0)
                    {
                        _moduleRestrictions.Clear();
                    }

                    break;
                }
            }

            // Outside pixel editing the cascade chain is closed: for each group entry position of
            // the removed module, other modules on the same cabinet group with a higher connect
            // index move down by one. Example: connect indexes 0, 1, 2 with 1 removed leave 0 and
            // 1; entries at 0 are never lowered.
            if (!ConstValue.Instance.IsPixelEditing)
            {
                for (int i = 0; i < moduleInfo?.ModuleGroupInfoArr?.Length; i++)
                {
                    ModuleGroupInfo moduleGroupInfo = moduleInfo.ModuleGroupInfoArr[i];
                    foreach (var lampBoarobjectTemp in ModuleInfos)
                    {
                        if (moduleGroupInfo.DataGroupInCabinet == lampBoarobjectTemp.ModuleGroupInfoArr[i].DataGroupInCabinet
                            && lampBoarobjectTemp.ModuleGroupInfoArr[i].ConnectIndex > moduleInfo.ModuleGroupInfoArr[i].ConnectIndex)
                        {
                            if (lampBoarobjectTemp.ModuleGroupInfoArr[i].ConnectIndex > 0) lampBoarobjectTemp.ModuleGroupInfoArr[i].ConnectIndex -= 1;
                        }
                    }
                }
            }

            // Remaining modules on the same hub with a HubConnectIndex above the removed one's move
            // down by one.
            foreach (var moduleTemp in ModuleInfos)
            {
                // Hub connect positions at 0 are left unchanged.
                if (moduleTemp.HubConnectIndex > 0 && moduleTemp.HubIndex == moduleInfo.HubIndex && moduleTemp.HubConnectIndex > moduleInfo.HubConnectIndex) moduleTemp.HubConnectIndex -= 1;
            }
        }

        /// <summary>
        /// 从箱体中模组转为数组
        /// </summary>
        /// <param name="moduleInCabinetObject"></param>
        /// <returns></returns>
        public static ModuleInfo ModuleInCabinetObjectToModuleInfo(ModuleInCabinetObject moduleInCabinetObject)
        {
            // Builds the stored form from a module placed in the cabinet: settings copy across,
            // the placement becomes OffsetX/OffsetY, per-point data becomes ModulePointInfo and
            // the group mapping becomes ModuleGroupInfo entries.
            ModuleInfo moduleInfo = new ModuleInfo();

            // Channel scan is encoded as byte 5 for on and 0 for off, matching the test in
            // CanAddModule and the reverse conversion.
            moduleInfo.IsChannelScan = (byte)(moduleInCabinetObject.Module.IsChannel ? 5 : 0);
            moduleInfo.ChannelColorIndex = moduleInCabinetObject.Module.ChannelColorIndex;
            moduleInfo.IsSupportPixEdit = moduleInCabinetObject.Module.IsSupportPixEdit;
            moduleInfo.Version = moduleInCabinetObject.Module.Version;
            moduleInfo.Name = moduleInCabinetObject.Module.Name;
            moduleInfo.Author = moduleInCabinetObject.Module?.Author;
            moduleInfo.Description = moduleInCabinetObject.Module?.Description;

            moduleInfo.ScanType = moduleInCabinetObject.Module.ScanType;
            moduleInfo.RowSharedChipCount = moduleInCabinetObject.Module.RowSharedChipCount;
            moduleInfo.OePolarity = moduleInCabinetObject.Module.OEPolarity;
            moduleInfo.ScreenDriverType = moduleInCabinetObject.Module.ScreenDriverType;
            moduleInfo.DataGroupSequence = ArrayUtils.Copy(moduleInCabinetObject.Module.DataGroupSequence);
            moduleInfo.StartPositionOfDataGroup = ArrayUtils.Copy(moduleInCabinetObject.Module.StartPositionOfDataGroup);
            moduleInfo.PixelCols = moduleInCabinetObject.Module.PixelCols;
            moduleInfo.PixelRows = moduleInCabinetObject.Module.PixelRows;
            moduleInfo.OffsetX = moduleInCabinetObject.XInCabinet;
            moduleInfo.OffsetY = moduleInCabinetObject.YInCabinet;
            moduleInfo.PixelColsOfEnclosingRectangle = moduleInCabinetObject.PixelColsOfEnclosingRectangle;
            moduleInfo.PixelRowOfEnclosingRectangle = moduleInCabinetObject.PixelRowOfEnclosingRectangle;
            moduleInfo.RgbCode = ArrayUtils.Copy(moduleInCabinetObject.Module.RGBCode);
            moduleInfo.DataDirectionType = moduleInCabinetObject.Module.DataDirectType;
            moduleInfo.DataGroupCount = moduleInCabinetObject.Module.DataGroup;
            moduleInfo.IsVirtualMode = moduleInCabinetObject.Module.IsVirtualMode;
            moduleInfo.Tbs5312ScanNum = moduleInCabinetObject.Module.Tbs5312ScanNum;
            moduleInfo.VirtualMode = moduleInCabinetObject.Module.VirtualMode;
            moduleInfo.IndexVirtualColor = moduleInCabinetObject.Module.IndexVirtualColor;

            // Assigning the array reference means the new ModuleInfo and the source module share
            // one VirtualModeRGB array, so a change through one is seen by the other.
            moduleInfo.VirtualModeRGB = moduleInCabinetObject.Module.VirtualModeRGB;
            moduleInfo.IregularCaculate = moduleInCabinetObject.Module.IregularCaculate;
            moduleInfo.IsArcRotated = moduleInCabinetObject.Module.IsArcRotated;
            moduleInfo.JXIndex = moduleInCabinetObject.Module.JXIndex;

            moduleInfo.RowsCtrlByDataGroup = ArrayUtils.Copy(moduleInCabinetObject.Module.RowsCtrlByDataGroup);
            // The driver chip pair array is rebuilt with a clone of each element.
            moduleInfo.DataGroupDriverChipNumPairArray = new DataGroupDriverChipNumPair[moduleInCabinetObject.Module.DataGroupDriverChipNumPairArray.Length];
            for (int i = 0; i < moduleInCabinetObject.Module.DataGroupDriverChipNumPairArray.Length; i++)
            {
                moduleInfo.DataGroupDriverChipNumPairArray[i] = moduleInCabinetObject.Module.DataGroupDriverChipNumPairArray[i].Clone();
            }

            // Each byte of the scan code widens to uint in a new array of the same length; the
            // point table below is widened the same way.
            moduleInfo.ScanABCDCode = new uint[moduleInCabinetObject.Module.NewScanABCDCode.Length];
            for (int i = 0; i < moduleInCabinetObject.Module.NewScanABCDCode.Length; i++)
            {
                moduleInfo.ScanABCDCode[i] = moduleInCabinetObject.Module.NewScanABCDCode[i];
            }

            moduleInfo.DriverChipType = moduleInCabinetObject.Module.DriverChipType.ChipCode;
            moduleInfo.DriverChipVersion = moduleInCabinetObject.Module.DriverChipVersion;
            moduleInfo.DriverTypePro = moduleInCabinetObject.Module.DriverTypePro;
            moduleInfo.DecodeChipType = moduleInCabinetObject.Module.DecType;
            moduleInfo.DecodeTypePro = moduleInCabinetObject.Module.DecodeTypePro;
            moduleInfo.TotalPointInTable = moduleInCabinetObject.Module.TotalPointInTable;
            moduleInfo.PointTableData = new uint[moduleInCabinetObject.Module.PointTableData.Length];
            for (int i = 0; i < moduleInCabinetObject.Module.PointTableData.Length; i++)
            {
                moduleInfo.PointTableData[i] = moduleInCabinetObject.Module.PointTableData[i];
            }
            moduleInfo.SerialColorNum = moduleInCabinetObject.Module.SerialColorNum;
            moduleInfo.SerialDotsNumPerColor = moduleInCabinetObject.Module.SerialDotsNumPerColor;
            moduleInfo.SerialRGBCode = ArrayUtils.Copy(moduleInCabinetObject.Module.SerialRGBCode);

            moduleInfo.OneChipDriverPointNum = moduleInCabinetObject.Module.OneChipDriverPointNumber;
            moduleInfo.IsRotateTypeEnum = moduleInCabinetObject.Module.IsRotateTypeEnum;
            moduleInfo.RotateAngle = moduleInCabinetObject.Module.RotateAngle;

            var irregularPointInfoArray = moduleInCabinetObject.Module.IrregularPointInfoArray.ToList();
            // The points go into a BlockingCollection whose default queue keeps insertion order;
            // ForEach adds them one at a time, and CompleteAdding closes it before the snapshot,
            // so ModulePointInfos keeps the source order.
            BlockingCollection<ModulePointInfo> pointInfoBlockingCollection = new BlockingCollection<ModulePointInfo>();
            irregularPointInfoArray.ForEach((IrregularModulePointInfo pointInfo) =>
            {
                ModulePointInfo modulePointInfo = new ModulePointInfo();
                modulePointInfo.ScanIndex = pointInfo.ScanNo;
                modulePointInfo.PositionIndex = pointInfo.Position;
                modulePointInfo.DataGroupIndex = pointInfo.DataGroup;
                modulePointInfo.X = pointInfo.X;
                modulePointInfo.Y = pointInfo.Y;
                modulePointInfo.OriginalX = pointInfo.OriginalX;
                modulePointInfo.OriginalY = pointInfo.OriginalY;
                modulePointInfo.IsCut = pointInfo.IsCuted;
                modulePointInfo.PixRGB = pointInfo.PixRGB;
                pointInfoBlockingCollection.Add(modulePointInfo);
            });
            pointInfoBlockingCollection.CompleteAdding();
            moduleInfo.ModulePointInfos = pointInfoBlockingCollection.ToArray();

            // Each data group mapping entry becomes one ModuleGroupInfo in the same order, and the
            // hub index and hub connect position move with it.
            DataGroupMappingInfoInCabinet[] dataGroupMappingInfoInCabinetArray = moduleInCabinetObject.DataGroupMappingInfo.DataGroupMappingInfoArray;
            moduleInfo.ModuleGroupInfoArr = new ModuleGroupInfo[dataGroupMappingInfoInCabinetArray.Length];
            for (int i = 0; i < dataGroupMappingInfoInCabinetArray.Length; i++)
            {
                ModuleGroupInfo moduleGroupInfo = new ModuleGroupInfo();
                moduleGroupInfo.DataGroupInCabinet = dataGroupMappingInfoInCabinetArray[i].DataGroupInCabinet;
                moduleGroupInfo.DataGroupInModule = dataGroupMappingInfoInCabinetArray[i].DataGroupInModule;
                moduleGroupInfo.ConnectIndex = dataGroupMappingInfoInCabinetArray[i].ConnectIndex;

                moduleInfo.ModuleGroupInfoArr[i] = moduleGroupInfo;
            }
            moduleInfo.HubIndex = moduleInCabinetObject.DataGroupMappingInfo.HubIndex;
            moduleInfo.HubConnectIndex = moduleInCabinetObject.DataGroupMappingInfo.HubConnectIndex;

            // The module index comes from the wrapper, not from the inner module, so the wrapper's
            // index is the one GetModule and DeleteModule later match on.
            moduleInfo.ModuleIndex = moduleInCabinetObject.ModuleIndex;
            return moduleInfo;
        }

        /// <summary>
        /// 从模组结构数组转为模组对象
        /// </summary>
        /// <param name="moduleInfo">模组结构</param>
        /// <returns>模组对象</returns>
        public static ModuleInCabinetObject ModuleInfoToModuleInCabinetObject(ModuleInfo moduleInfo)
        {
            // Rebuilds a placed module from the stored form, reversing the field mapping of the
            // method above.
            ModuleInCabinetObject moduleInCabinetObject = new ModuleInCabinetObject();
            moduleInCabinetObject.Module.Version = moduleInfo.Version;
            moduleInCabinetObject.Module.Name = moduleInfo.Name;
            moduleInCabinetObject.Module.Description = moduleInfo?.Description;
            moduleInCabinetObject.Module.Author = moduleInfo?.Author;

            moduleInCabinetObject.Module.ScanType = moduleInfo.ScanType;
            moduleInCabinetObject.Module.RowSharedChipCount = moduleInfo.RowSharedChipCount;
            moduleInCabinetObject.Module.OEPolarity = moduleInfo.OePolarity;
            moduleInCabinetObject.Module.ScreenDriverType = moduleInfo.ScreenDriverType;
            moduleInCabinetObject.Module.DataGroupSequence = ArrayUtils.Copy(moduleInfo.DataGroupSequence);
            moduleInCabinetObject.Module.StartPositionOfDataGroup = ArrayUtils.Copy(moduleInfo.StartPositionOfDataGroup);
            moduleInCabinetObject.Module.PixelCols = moduleInfo.PixelCols;
            moduleInCabinetObject.Module.PixelRows = moduleInfo.PixelRows;
            moduleInCabinetObject.XInCabinet = moduleInfo.OffsetX;
            moduleInCabinetObject.YInCabinet = moduleInfo.OffsetY;
            moduleInCabinetObject.PixelColsOfEnclosingRectangle = moduleInfo.PixelColsOfEnclosingRectangle;
            moduleInCabinetObject.PixelRowOfEnclosingRectangle = moduleInfo.PixelRowOfEnclosingRectangle;
            moduleInCabinetObject.Module.RGBCode = ArrayUtils.Copy(moduleInfo.RgbCode);
            moduleInCabinetObject.Module.DataDirectType = moduleInfo.DataDirectionType;
            // The group count is cast to byte, so only its low 8 bits survive.
            moduleInCabinetObject.Module.DataGroup = (byte)moduleInfo.DataGroupCount;
            moduleInCabinetObject.Module.Tbs5312ScanNum = moduleInfo.Tbs5312ScanNum;
            moduleInCabinetObject.Module.IsVirtualMode = moduleInfo.IsVirtualMode;
            moduleInCabinetObject.Module.VirtualMode = moduleInfo.VirtualMode;
            moduleInCabinetObject.Module.IndexVirtualColor = moduleInfo.IndexVirtualColor;
            moduleInCabinetObject.Module.VirtualModeRGB = moduleInfo.VirtualModeRGB;

            moduleInCabinetObject.Module.RowsCtrlByDataGroup = ArrayUtils.Copy(moduleInfo.RowsCtrlByDataGroup);
            moduleInCabinetObject.Module.DataGroupDriverChipNumPairArray = new DataGroupDriverChipNumPair[moduleInfo.DataGroupDriverChipNumPairArray.Length];
            for (int i = 0; i < moduleInfo.DataGroupDriverChipNumPairArray.Length; i++)
            {
                moduleInCabinetObject.Module.DataGroupDriverChipNumPairArray[i] = moduleInfo.DataGroupDriverChipNumPairArray[i].Clone();
            }

            //确保扫描数组的长度相同
            moduleInCabinetObject.Module.NewScanABCDCode = new byte[moduleInfo.ScanABCDCode.Length];
            // Each uint is narrowed back to byte, keeping only its low 8 bits; the point table
            // below is narrowed the same way.
            for (int i = 0; i < moduleInfo.ScanABCDCode.Length; i++)
            {
                moduleInCabinetObject.Module.NewScanABCDCode[i] = (byte)moduleInfo.ScanABCDCode[i];
            }

            moduleInCabinetObject.Module.DriverChipType.ChipCode = moduleInfo.DriverChipType;
            moduleInCabinetObject.Module.DriverChipVersion = moduleInfo.DriverChipVersion;
            moduleInCabinetObject.Module.DriverTypePro = moduleInfo.DriverTypePro;
            moduleInCabinetObject.Module.DecType = moduleInfo.DecodeChipType;
            moduleInCabinetObject.Module.DecodeTypePro = moduleInfo.DecodeTypePro;
            moduleInCabinetObject.Module.TotalPointInTable = moduleInfo.TotalPointInTable;
            moduleInCabinetObject.Module.PointTableData = new byte[moduleInfo.PointTableData.Length];
            for (int i = 0; i < moduleInfo.PointTableData.Length; i++)
            {
                moduleInCabinetObject.Module.PointTableData[i] = (byte)moduleInfo.PointTableData[i];
            }
            moduleInCabinetObject.Module.SerialColorNum = moduleInfo.SerialColorNum;
            moduleInCabinetObject.Module.SerialDotsNumPerColor = moduleInfo.SerialDotsNumPerColor;
            moduleInCabinetObject.Module.SerialRGBCode = ArrayUtils.Copy(moduleInfo.SerialRGBCode);

            moduleInCabinetObject.Module.OneChipDriverPointNumber = moduleInfo.OneChipDriverPointNum;
            moduleInCabinetObject.Module.IsRotateTypeEnum = moduleInfo.IsRotateTypeEnum;
            moduleInCabinetObject.Module.RotateAngle = moduleInfo.RotateAngle;
            moduleInCabinetObject.Module.IrregularPointInfoArray = new IrregularModulePointInfo[moduleInfo.ModulePointInfos.Length];

            for (int i = 0; i < moduleInfo.ModulePointInfos.Length; i++)
            {
                IrregularModulePointInfo irregularModule = new IrregularModulePointInfo();
                irregularModule.ScanNo = moduleInfo.ModulePointInfos[i].ScanIndex;
                irregularModule.Position = moduleInfo.ModulePointInfos[i].PositionIndex;
                irregularModule.DataGroup = moduleInfo.ModulePointInfos[i].DataGroupIndex;
                irregularModule.X = moduleInfo.ModulePointInfos[i].X;
                irregularModule.Y = moduleInfo.ModulePointInfos[i].Y;
                irregularModule.OriginalX = moduleInfo.ModulePointInfos[i].OriginalX;
                irregularModule.OriginalY = moduleInfo.ModulePointInfos[i].OriginalY;
                irregularModule.IsCuted = moduleInfo.ModulePointInfos[i].IsCut;
                irregularModule.PixRGB = moduleInfo.ModulePointInfos[i].PixRGB;
                moduleInCabinetObject.Module.IrregularPointInfoArray[i] = irregularModule;
            }
            // Only the stored value 5 restores channel scan; any other byte value reads as off.
            moduleInCabinetObject.Module.IsChannel = moduleInfo.IsChannelScan == 5 ? true : false;
            moduleInCabinetObject.Module.ChannelColorIndex = moduleInfo.ChannelColorIndex;
            moduleInCabinetObject.Module.IsSupportPixEdit = moduleInfo.IsSupportPixEdit;
            // The extracted columns and rows saved by SaveExtractPoints are restored as the
            // module's pump columns and rows.
            moduleInCabinetObject.Module.PumpCols = moduleInfo.ExtractColumns;
            moduleInCabinetObject.Module.PumpRows = moduleInfo.ExtractRows;

            // A fresh mapping object receives one entry per stored group entry, with the hub
            // fields copied after the loop.
            moduleInCabinetObject.DataGroupMappingInfo = new DataGroupMappingInfoOfModuleObject();
            moduleInCabinetObject.DataGroupMappingInfo.DataGroupMappingInfoArray = new DataGroupMappingInfoInCabinet[moduleInfo.ModuleGroupInfoArr.Length];
            for (int i = 0; i < moduleInfo.ModuleGroupInfoArr.Length; i++)
            {
                DataGroupMappingInfoInCabinet dataGroupMappingInfo = new DataGroupMappingInfoInCabinet();
                dataGroupMappingInfo.DataGroupInCabinet = moduleInfo.ModuleGroupInfoArr[i].DataGroupInCabinet;
                dataGroupMappingInfo.DataGroupInModule = moduleInfo.ModuleGroupInfoArr[i].DataGroupInModule;
                dataGroupMappingInfo.ConnectIndex = moduleInfo.ModuleGroupInfoArr[i].ConnectIndex;
                moduleInCabinetObject.DataGroupMappingInfo.DataGroupMappingInfoArray[i] = dataGroupMappingInfo;
            }
            moduleInCabinetObject.DataGroupMappingInfo.HubIndex = moduleInfo.HubIndex;
            moduleInCabinetObject.DataGroupMappingInfo.HubConnectIndex = moduleInfo.HubConnectIndex;

            // The index is set on both the wrapper and the inner module so that lookups by either
            // object find the same stored entry.
            moduleInCabinetObject.ModuleIndex = moduleInfo.ModuleIndex;
            moduleInCabinetObject.Module.ModuleIndex = moduleInfo.ModuleIndex;

            // Every rebuilt module is given the Relase status whatever status it had when it was
            // stored.
            moduleInCabinetObject.Module.Status = ModuleStatusType.Relase;
            moduleInCabinetObject.Module.IregularCaculate = moduleInfo.IregularCaculate;
            moduleInCabinetObject.Module.IsArcRotated = moduleInfo.IsArcRotated;
            moduleInCabinetObject.Module.JXIndex = moduleInfo.JXIndex;
            return moduleInCabinetObject;
        }

        /// <summary>
        /// Copies the first module's chip, decode, OE, driver-mode and scan settings into the
        /// cabinet fields without using GetBasePropertySet defaults, leaving counts and sizes
        /// untouched; an empty or null array leaves every field as it was.
        /// </summary>
        public void SynModuleInfoToCabinetInfo()
        {
            if (ModuleInfos == null || ModuleInfos.Length == 0)
            {
                return;
            }

            ModuleDriverChipType = ModuleInfos[0].DriverChipType;
            ModuleDriverTypePro = ModuleInfos[0].DriverTypePro;
            ModuleDecodeChipType = (int)ModuleInfos[0].DecodeChipType;
            ModuleDecodeTypePro = ModuleInfos[0].DecodeTypePro;
            ModuleOePolarity = (int)ModuleInfos[0].OePolarity;
            ModuleScreenDriverType = (int)ModuleInfos[0].ScreenDriverType;
            ModuleScanType = (int)ModuleInfos[0].ScanType;

        }
    }
}

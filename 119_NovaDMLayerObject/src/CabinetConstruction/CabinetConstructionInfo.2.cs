/*
 * Describes one LED cabinet as an array of ModuleInfo records plus JSON-mapped summary fields, and
 * provides the operations that add, check, remove, copy and measure those records. Both AddModule
 * overloads turn a placed module into a ModuleInfo through ModuleInCabinetObjectToModuleInfo and
 * append it, and the first module also fixes the chip restrictions held in _moduleRestrictions.
 * OnSetProperties then rewrites the summary fields, mostly from the first record. CanAddModule
 * tests a candidate against that first record and against the recorded restrictions. DeleteModule
 * removes a record by ModuleIndex and renumbers the connection indices of the records that remain.
 * CopyTo and Clone build deep copies, and the size and scan-point helpers derive their values by
 * scanning every record.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Common;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.Module;
using Nova.DMLayer.Object.CabinetPropertySet;

namespace Nova.DMLayer.Object.CabinetConstruction
{
    /// <summary>
    /// Deep copies are made by CopyTo, which clones nested objects, and by Clone, which wraps
    /// CopyTo around a new instance.
    /// </summary>
    public class CabinetConstructionInfo : IDeepCopyReferenceType<CabinetConstructionInfo>, IDeepCloneable<CabinetConstructionInfo>
    {
        /// <summary>
        /// Empty until IsAssignment or the first AddModule records the chip settings of a module,
        /// and cleared again when DeleteModule removes the last record. CopyTo copies neither this
        /// field nor _moduleIndex, so a copy starts with fresh ones.
        /// </summary>
        private ModuleRestrictions _moduleRestrictions = new ModuleRestrictions();

        /// <summary>
        /// This field and the six chip fields after it are rewritten by OnSetProperties from
        /// GetBasePropertySet, so they reflect the first record whenever modules exist.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "moduleDriverChipType")]
        public int ModuleDriverChipType { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "moduleDriverTypePro")]
        public byte ModuleDriverTypePro { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "moduleDecodeChipType")]
        public int ModuleDecodeChipType { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "moduleDecodeTypePro")]
        public byte ModuleDecodeTypePro { get; set; }

        /// <summary>
        /// The JSON key is "moduleOeType" even though the property holds the OE polarity value.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "moduleOeType")]
        public int ModuleOePolarity { get; set; }

        /// <summary>
        /// The JSON key is "moduleScanCount" even though the property holds the scan type value.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "moduleScanCount")]
        public int ModuleScanType { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "moduleScreenDriverType")]
        public int ModuleScreenDriverType { get; set; }

        /// <summary>
        /// 468大箱体数据群物理数量
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "physicalDataGroupCount")]
        public int PhysicalDataGroupCount { get; set; }

        /// <summary>
        /// 468大箱体数据群逻辑数量
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "logicalDataGroupCount")]
        public int LogicalDataGroupCount { get; set; }

        /// <summary>
        /// CopyTo copies this count, but no method in this class computes it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "realDataGroupCount")]
        public int RealDataGroupCount { get; set; }

        /// <summary>
        /// Width and Height mirror PropertySet.WidthPixel and HeightPixel and are refreshed by
        /// UpdateCabinetSize and OnSetProperties.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "width")]
        public int Width { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "height")]
        public int Height { get; set; }

        /// <summary>
        /// 发送数据时消息是否打包长消息
        /// </summary>
        public bool IsLargePayLoad { get; set; }

        /// <summary>
        /// jason序列化 一体机灯板信息 老系统 OEM-0324 4.22
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "lampBoardInfoOfCabinet")]
        public ModuleInfo[] ModuleInfos { get; set; } = new ModuleInfo[0];

        /// <summary>
        /// These defaults apply to a new instance, and Json.NET overwrites them when the key is
        /// present in the input.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "vsFreMax")]
        public float VsFreMax { get; set; } = 60;

        [Newtonsoft.Json.JsonProperty(PropertyName = "luminance")]
        public float Luminance { get; set; } = 1000;

        /// <summary>
        /// Supplies the name and the file status fields to GetBasePropertySet. CopyTo gives a copy
        /// its own clone.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "filePropertySet")]
        public CabinetFilePropertySet FilePropertySet { get; set; } = new CabinetFilePropertySet();

        /// <summary>
        /// Supplies the model and the pixel and physical sizes. UpdateCabinetSize writes the
        /// computed pixel size back into it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "propertySet")]
        public CabinetPropertySet.CabinetPropertySet PropertySet { get; set; } = new CabinetPropertySet.CabinetPropertySet();

        /// <summary>
        /// 检查箱体构建是否完整，不完整返回false，完整返回true
        /// </summary>
        public bool Verify()
        {
            // Both a null array and an empty one count as an incomplete cabinet.
            if (ModuleInfos == null || ModuleInfos.Length == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false only for a null target. Otherwise it copies every scalar summary field and
        /// replaces the target's nested objects with clones, so later edits on either side stay
        /// separate.
        /// </summary>
        public bool CopyTo(CabinetConstructionInfo obj)
        {
            if (obj == null)
            {
                return false;
            }

            CabinetConstructionInfo objCabinetConstructionInfo = obj;
            objCabinetConstructionInfo.ModuleDriverChipType = this.ModuleDriverChipType;
            objCabinetConstructionInfo.ModuleDriverTypePro = this.ModuleDriverTypePro;
            objCabinetConstructionInfo.ModuleDecodeChipType = this.ModuleDecodeChipType;
            objCabinetConstructionInfo.ModuleDecodeTypePro = this.ModuleDecodeTypePro;
            objCabinetConstructionInfo.ModuleOePolarity = this.ModuleOePolarity;
            objCabinetConstructionInfo.ModuleScanType = this.ModuleScanType;
            objCabinetConstructionInfo.ModuleScreenDriverType = this.ModuleScreenDriverType;

            objCabinetConstructionInfo.PhysicalDataGroupCount = this.PhysicalDataGroupCount;
            objCabinetConstructionInfo.LogicalDataGroupCount = this.LogicalDataGroupCount;
            objCabinetConstructionInfo.RealDataGroupCount = this.RealDataGroupCount;
            objCabinetConstructionInfo.Width = this.Width;
            objCabinetConstructionInfo.Height = this.Height;
            objCabinetConstructionInfo.VsFreMax = this.VsFreMax;
            objCabinetConstructionInfo.Luminance = this.Luminance;


            // The property sets are cloned rather than assigned, so the two cabinets never share
            // them.
            objCabinetConstructionInfo.FilePropertySet = FilePropertySet.Clone();
            objCabinetConstructionInfo.PropertySet = PropertySet.Clone();
            // The target's array is reset first, so modules it held before are dropped and the
            // array is rebuilt only from clones of this cabinet's records.
            objCabinetConstructionInfo.ModuleInfos = new ModuleInfo[0];
            foreach (var tmpModuleInfo in this.ModuleInfos)
            {
                objCabinetConstructionInfo.ModuleInfos = ArrayUtils.AppendRefrence(objCabinetConstructionInfo.ModuleInfos, tmpModuleInfo.Clone());
            }

            return true;
        }

        /// <summary>
        /// The target is a fresh non-null instance, so CopyTo does not take its false path here and
        /// the null branch is not reached.
        /// </summary>
        public CabinetConstructionInfo Clone()
        {
            CabinetConstructionInfo objCabinetConstructionInfo = new CabinetConstructionInfo();
            if (false == CopyTo(objCabinetConstructionInfo))
                return null;
            else
                return objCabinetConstructionInfo;
        }

        /// <summary>
        /// Builds a new summary object on every call. Name and file status come from
        /// FilePropertySet, model and sizes from PropertySet, and chip settings from the first
        /// module record.
        /// </summary>
        public CabinetBasePropertySet GetBasePropertySet()
        {
            CabinetBasePropertySet cabinetBasePropertySet = new CabinetBasePropertySet();
            cabinetBasePropertySet.Name = FilePropertySet.Name;
            cabinetBasePropertySet.Model = PropertySet.Model;
            cabinetBasePropertySet.WidthPixel = PropertySet.WidthPixel;
            cabinetBasePropertySet.HeightPixel = PropertySet.HeightPixel;
            cabinetBasePropertySet.WidthPhysicalSize = PropertySet.WidthPhysicalSize;
            cabinetBasePropertySet.HeightPhysicalSize = PropertySet.HeightPhysicalSize;
            // The first record's chip settings are reported as the settings of the whole cabinet.
            if (ModuleInfos.Length > 0)
            {
                cabinetBasePropertySet.DriverChipType = (ModuleChipType)ModuleInfos[0].DriverChipType;
                cabinetBasePropertySet.DriverTypePro = ModuleInfos[0].DriverTypePro;
                cabinetBasePropertySet.DecType = ModuleInfos[0].DecodeChipType;
                cabinetBasePropertySet.DecodeTypePro = ModuleInfos[0].DecodeTypePro;
                cabinetBasePropertySet.ScanType = ModuleInfos[0].ScanType;
                cabinetBasePropertySet.ScreenDriverType = ModuleInfos[0].ScreenDriverType;
                cabinetBasePropertySet.OEPolarity = ModuleInfos[0].OePolarity;
            }
            else
            {
                // An empty cabinet reports these fixed defaults. DecodeTypePro is not set here and
                // keeps whatever a new CabinetBasePropertySet holds.
                cabinetBasePropertySet.DriverChipType = ModuleChipType.Chip_ICND2055;
                cabinetBasePropertySet.DecType = ModuleDecodeType.Chip_HC138;
                cabinetBasePropertySet.DriverTypePro = 0;
                cabinetBasePropertySet.ScanType = ModuleScanType.Scan_1_2;
                cabinetBasePropertySet.ScreenDriverType = ModuleScreenDriverType.INNER;
                cabinetBasePropertySet.OEPolarity = ModuleOEPolarityType.POSITIVE;
            }
            cabinetBasePropertySet.ModifiedTime = FilePropertySet.ModifiedTime;
            cabinetBasePropertySet.Status = FilePropertySet.Status;
            cabinetBasePropertySet.NewState = FilePropertySet.NewState;
            cabinetBasePropertySet.AmendmentNum = FilePropertySet.AmendmentNum;
            return cabinetBasePropertySet;
        }

        /// <summary>
        /// Takes the highest DataGroupInCabinet among the first group entries of the modules and
        /// adds one. For example, first entries of 0, 2 and 1 give 3. Enumerable.Max throws
        /// InvalidOperationException on an empty sequence, so callers check for records first or
        /// call it after appending one. The ushort cast wraps results above 65535.
        /// </summary>
        public ushort GetPhysicalDataGroupCount()
        {
            ushort cabinetGroupCount = (ushort)(this.ModuleInfos.ToList().Max(r => r.ModuleGroupInfoArr[0].DataGroupInCabinet) + 1);
            return cabinetGroupCount;
        }

        /// <summary>
        /// Public form that discards the per-group tables the private overload fills.
        /// </summary>
        public int GetMaxSumOfScanPointInGroup()
        {
            int[] eachGroupTotalPointInTable;
            int[,] eachSubGroupContainPoint;
            return this.GetMaxSumOfScanPointInGroup(out eachGroupTotalPointInTable, out eachSubGroupContainPoint);
        }

        /// <summary>
        /// Returns the largest total of TotalPointInTable summed over modules that share a cabinet
        /// data group. Along the way it fills the per-group totals and a group-by-ConnectIndex
        /// table of point counts.
        /// </summary>
        private int GetMaxSumOfScanPointInGroup(out int[] eachGroupTotalPointInTable, out int[,] eachSubGroupContainPoint)
        {
            int maxSumOfScanPoint = 0;
            // An empty cabinet has no physical data groups, so the count stays 0 and the null and
            // empty check below returns 0.
            int physicialDataGroupCount = (ModuleInfos != null && ModuleInfos.Length > 0) ? GetPhysicalDataGroupCount() : 0;
            int groupCount = physicialDataGroupCount;
            if (ModuleInfos != null && ModuleInfos.Length > 0)
            {
                // The physical group count is converted by
                // DMCustomTransform.RealDataGroupToLogicalFourthGeneration using the first
                // record's ScreenDriverType, and the resulting count sizes both output tables.
                groupCount = DMCustomTransform.RealDataGroupToLogicalFourthGeneration(physicialDataGroupCount, ModuleInfos[0].ScreenDriverType);
            }
            eachGroupTotalPointInTable = new int[groupCount];
            // The second dimension has 255 slots indexed by ConnectIndex, so ConnectIndex must lie
            // in 0 to 254 for any counted entry.
            eachSubGroupContainPoint = new int[groupCount, 255];
            // The out arrays are allocated before this early return, so callers always receive
            // non-null tables, which are empty when there are no modules.
            if (this.ModuleInfos == null || this.ModuleInfos.Length == 0)
            {
                return 0;
            }

            for (int i = 0; i < this.ModuleInfos.Length; i++)
            {
                for (int j = 0, len = this.ModuleInfos[i].ModuleGroupInfoArr.Length; j < len; j++)
                {
                    int index = this.ModuleInfos[i].ModuleGroupInfoArr[j].DataGroupInCabinet;
                    int hub = this.ModuleInfos[i].ModuleGroupInfoArr[j].ConnectIndex;
                    // Group indices outside the table are skipped without error.
                    if (index >= 0 && index < groupCount)
                    {
                        // Each group entry adds the module's whole point count. Modules A and B in
                        // group 0 with 128 points each and C in group 1 with 64 points give totals
                        // of 256 and 64, so the method returns 256.
                        eachGroupTotalPointInTable[index] += this.ModuleInfos[i].TotalPointInTable;
                        // This is an assignment, not a sum, so a later module with the same group
                        // and ConnectIndex overwrites an earlier one.
                        eachSubGroupContainPoint[index, hub] = this.ModuleInfos[i].TotalPointInTable;
                    }

                }

            }

            for (int i = 0; i < eachGroupTotalPointInTable.Length; i++)
            {
                // The first total seeds the maximum, and the remaining totals are compared against
                // it.
                if (i == 0)
                {
                    maxSumOfScanPoint = eachGroupTotalPointInTable[0];
                    continue;
                }
                maxSumOfScanPoint = Math.Max(maxSumOfScanPoint, eachGroupTotalPointInTable[i]);
            }

            // When no group gathered any points, the first module's own point count is returned
            // instead of zero.
            if (maxSumOfScanPoint <= 0)
            {
                maxSumOfScanPoint = this.ModuleInfos[0].TotalPointInTable;
            }

            return maxSumOfScanPoint;
        }

        /// <summary>
        /// Returns clones wrapped in a read-only view, so callers cannot change the stored records
        /// through the result.
        /// </summary>
        public ReadOnlyListView<ModuleInfo> GetModuleObjectList()
        {
            List<ModuleInfo> moduleObjectsList = new List<ModuleInfo>();
            foreach (var item in this.ModuleInfos)
            {
                moduleObjectsList.Add(item.Clone());
            }

            return new ReadOnlyListView<ModuleInfo>(moduleObjectsList);
        }


        /// <summary>
        /// Runs its checks in order and stops at the first mismatch, setting msg to the localized
        /// label of the property that differs. A null module fails with an empty msg, and an empty
        /// cabinet accepts any module.
        /// </summary>
        public bool CanAddModule(Object.Module.LEDModuleObject moduleObject, out string msg)
        {
            msg = "";
            if (moduleObject == null)
            {
                return false;
            }
            if (this.ModuleInfos == null || this.ModuleInfos.Length == 0)
            {
                return true;
            }

            // Data group count and virtual mode are compared with the first record only, the same
            // record GetBasePropertySet reports.
            if (this.ModuleInfos[0].DataGroupCount != moduleObject.DataGroup)
            {
                msg = LangStrResource.ModeBase.GetLangStrEx("数据组数", "Cabinet_DataGroup");
                return false;
            }

            if (this.ModuleInfos[0].IsVirtualMode != moduleObject.IsVirtualMode)
            {
                msg = LangStrResource.ModeBase.GetLangStrEx("虚拟模式", "Cabinet_VirtualMode");
                return false;
            }

            if (this.ModuleInfos[0].IsVirtualMode && this.ModuleInfos[0].VirtualMode != moduleObject.VirtualMode)
            {
                msg = LangStrResource.ModeBase.GetLangStrEx("虚拟模式", "Cabinet_VirtualMode");
                return false;
            }

            // For virtual modes 1 to 4, the first three VirtualModeRGB entries must match. Mode 5
            // below compares four entries.
            if (this.ModuleInfos[0].IsVirtualMode && this.ModuleInfos[0].VirtualMode > 0 && this.ModuleInfos[0].VirtualMode <= 4
                && (this.ModuleInfos[0].VirtualModeRGB[0] != moduleObject.VirtualModeRGB[0] || this.ModuleInfos[0].VirtualModeRGB[1] != moduleObject.VirtualModeRGB[1]
                || this.ModuleInfos[0].VirtualModeRGB[2] != moduleObject.VirtualModeRGB[2]))
            {
                msg = LangStrResource.ModeBase.GetLangStrEx("RGB顺序", "Cabinet_RGBCode");
                return false;
            }

            if (this.ModuleInfos[0].IsVirtualMode && this.ModuleInfos[0].VirtualMode == 5
                && (this.ModuleInfos[0].VirtualModeRGB[0] != moduleObject.VirtualModeRGB[0] || this.ModuleInfos[0].VirtualModeRGB[1] != moduleObject.VirtualModeRGB[1]
                || this.ModuleInfos[0].VirtualModeRGB[2] != moduleObject.VirtualModeRGB[2] || this.ModuleInfos[0].VirtualModeRGB[3] != moduleObject.VirtualModeRGB[3]))
            {
                msg = LangStrResource.ModeBase.GetLangStrEx("RGB顺序", "Cabinet_RGBCode");
                return false;
            }
            // With no restrictions recorded, nothing further is checked.
            if (!_moduleRestrictions.IsAssignment())
            {
                return true;
            }

            // msg is taken from GetDifferentInfo and the result from Test, both comparing the
            // candidate's five chip settings with the recorded ones.
            msg = _moduleRestrictions.GetDifferentInfo(
                moduleObject.DriverChipType,
                moduleObject.DecType,
                moduleObject.OEPolarity,
                moduleObject.ScanType,
                moduleObject.ScreenDriverType);

            return _moduleRestrictions.Test(
                moduleObject.DriverChipType,
                moduleObject.DecType,
                moduleObject.OEPolarity,
                moduleObject.ScanType,
                moduleObject.ScreenDriverType);

        }

        /// <summary>
        /// Width of the bounding box of all modules. Modules at OffsetX 0 and 64, each 64 columns
        /// wide, give 128 minus 0, which is 128. The minimum is tracked as well, so negative
        /// offsets are measured correctly.
        /// </summary>
        public int CaculateCabinetWidth()
        {
            if (this.ModuleInfos.Length == 0)
            {
                return 0;
            }

            int minOffsetX = this.ModuleInfos[0].OffsetX;
            int maxOffsetX = this.ModuleInfos[0].OffsetX + this.ModuleInfos[0].PixelColsOfEnclosingRectangle;

            for (int i = 1; i < this.ModuleInfos.Length; i++)
            {
                ModuleInfo it = this.ModuleInfos[i];
                minOffsetX = Math.Min(minOffsetX, it.OffsetX);
                maxOffsetX = Math.Max(maxOffsetX, it.OffsetX + it.PixelColsOfEnclosingRectangle);
            }

            return maxOffsetX - minOffsetX;
        }

        /// <summary>
        /// Same bounding-box method as the width, using OffsetY and PixelRowOfEnclosingRectangle.
        /// </summary>
        public int CaculateCabinetHeight()
        {
            if (this.ModuleInfos.Length == 0)
            {
                return 0;
            }

            int minOffsetY = this.ModuleInfos[0].OffsetY;
            int maxOffsetY = this.ModuleInfos[0].OffsetY + this.ModuleInfos[0].PixelRowOfEnclosingRectangle;

            for (int i = 1; i < this.ModuleInfos.Length; i++)
            {
                ModuleInfo it = this.ModuleInfos[i];
                minOffsetY = Math.Min(minOffsetY, it.OffsetY);
                maxOffsetY = Math.Max(maxOffsetY, it.OffsetY + it.PixelRowOfEnclosingRectangle);
            }

            return maxOffsetY - minOffsetY;
        }

        /// <summary>
        /// The new size goes into PropertySet first, then Width and Height are copied from it so
        /// the two stay equal.
        /// </summary>
        public void UpdateCabinetSize()
        {
            this.PropertySet.WidthPixel = this.CaculateCabinetWidth();
            this.PropertySet.HeightPixel = this.CaculateCabinetHeight();
            Width = this.PropertySet.WidthPixel;
            Height = this.PropertySet.HeightPixel;
        }


        public void OnSaveHandler()
        {
            // Moving the modules changes neither the width nor the height, because every module is
            // shifted by the same amount.
            MoveEnclosingRectangleOfCabinetToZeroPointOfCanvas();
        }

        /// <summary>
        /// Translates all modules so the bounding box starts at 0,0. For example, offsets (10,5)
        /// and (74,5) become (0,0) and (64,0).
        /// </summary>
        private void MoveEnclosingRectangleOfCabinetToZeroPointOfCanvas()
        {
            if (ModuleInfos.Length == 0)
                return;

            int minOffsetX = this.ModuleInfos[0].OffsetX;
            int minOffsetY = this.ModuleInfos[0].OffsetY;
            for (int i = 1; i < this.ModuleInfos.Length; i++)
            {
                ModuleInfo it = this.ModuleInfos[i];
                minOffsetX = Math.Min(minOffsetX, it.OffsetX);
                minOffsetY = Math.Min(minOffsetY, it.OffsetY);
            }

            // The minimum must be known before any offset changes, which is why this second pass
            // exists. ModuleInfo is a reference type, since GetModule returns null for it, so
            // edits through the loop variable change the stored records.
            for (int i = 0; i < this.ModuleInfos.Length; i++)
            {
                ModuleInfo it = this.ModuleInfos[i];
                it.OffsetX = it.OffsetX - minOffsetX;
                it.OffsetY = it.OffsetY - minOffsetY;
            }

        }


        /// <summary>
        /// Requires at least one record, because GetPhysicalDataGroupCount throws on an empty
        /// array. Width and Height are read from PropertySet, so they are current only if
        /// UpdateCabinetSize ran beforehand.
        /// </summary>
        private void OnSetProperties()
        {

            this.PhysicalDataGroupCount = GetPhysicalDataGroupCount();
            // The logical count uses the same conversion as GetMaxSumOfScanPointInGroup, keyed by
            // the first record's ScreenDriverType through GetBasePropertySet.
            LogicalDataGroupCount = DMCustomTransform.RealDataGroupToLogicalFourthGeneration(GetPhysicalDataGroupCount(), GetBasePropertySet().ScreenDriverType);
            this.Width = this.PropertySet.WidthPixel;
            this.Height = this.PropertySet.HeightPixel;
            this.ModuleDriverChipType = this.GetBasePropertySet().DriverChipType.ChipCode;
            this.ModuleDriverTypePro = this.GetBasePropertySet().DriverTypePro;
            this.ModuleDecodeChipType = (int)this.GetBasePropertySet().DecType;
            this.ModuleDecodeTypePro = this.GetBasePropertySet().DecodeTypePro;
            this.ModuleOePolarity = (int)this.GetBasePropertySet().OEPolarity;
            this.ModuleScanType = (int)this.GetBasePropertySet().ScanType;
            this.ModuleScreenDriverType = (int)this.GetBasePropertySet().ScreenDriverType;
        }

        /// <summary>
        /// This overload skips CanAddModule, index generation and UpdateCabinetSize. It keeps the
        /// ModuleIndex already in the placement object and always returns true.
        /// </summary>
        public bool AddModule(ModuleInCabinetObject moduleInCabinetObject)
        {

            if (!_moduleRestrictions.IsAssignment())
            {
                _moduleRestrictions.Assignment(moduleInCabinetObject.Module.DriverChipType).
                    Assignment(moduleInCabinetObject.Module.DecType).
                    Assignment(moduleInCabinetObject.Module.OEPolarity).
                    Assignment(moduleInCabinetObject.Module.ScanType).
                    Assignment(moduleInCabinetObject.Module.ScreenDriverType);
            }
            ModuleInfos = ArrayUtils.AppendRefrence(ModuleInfos, ModuleInCabinetObjectToModuleInfo(moduleInCabinetObject));
            OnSetProperties();
            return true;
        }

        /// <summary>
        /// The order is: validate, record the restrictions, allocate an index, build the placement,
        /// append, resize, publish the index, then refresh the summaries. A false return leaves the
        /// cabinet unchanged and outLedModule null.
        /// </summary>
        public bool AddModule(Object.Module.LEDModuleObject moduleObject, int xInCabinet, int yInCabinet, out Object.Module.LEDModuleObject outLedModule)
        {
            outLedModule = null;
            if (moduleObject == null)
            {
                return false;
            }
            string msg;
            if (!this.CanAddModule(moduleObject, out msg))
            {
                return false;
            }
            // Restrictions are recorded only after CanAddModule passes, so only an accepted first
            // module defines them.
            IsAssignment(moduleObject);
            // The placement is built with the new index, which the converted record stores as its
            // ModuleIndex.
            int newModuleIndex = this.GenerateModuleIndex();
            ModuleInCabinetObject data = new ModuleInCabinetObject(newModuleIndex, moduleObject, xInCabinet, yInCabinet);
            ModuleInfos = ArrayUtils.AppendRefrence(ModuleInfos, ModuleInCabinetObjectToModuleInfo(data));
            UpdateCabinetSize();
            // The index is written to both the output module and the caller's module, so either
            // can later be passed to GetModule or DeleteModule to find the stored record.
            outLedModule = data.Module;
            outLedModule.ModuleIndex = newModuleIndex;
            moduleObject.ModuleIndex = newModuleIndex;  // 输入参数不能为null
            OnSetProperties();
            return true;
        }

        /// <summary>
        /// 给箱体添加灯板后，需要改变箱体的register
        /// </summary>
        public void IsAssignment(Nova.DMLayer.Object.Module.LEDModuleObject moduleObject)
        {
            // Only a call made while no restrictions are recorded sets them. Later calls leave the
            // first module's settings in place.
            if (!_moduleRestrictions.IsAssignment())
            {
                _moduleRestrictions.Assignment(moduleObject.DriverChipType).
                    Assignment(moduleObject.DecType).
                    Assignment(moduleObject.OEPolarity).
                    Assignment(moduleObject.ScanType).
                    Assignment(moduleObject.ScreenDriverType);
            }
        }
        /// <summary>
        /// -1 means the counter has not been seeded yet. GenerateModuleIndex seeds it once and only
        /// increments it afterwards, so indices freed by DeleteModule are not reused by this
        /// instance.
        /// </summary>
        private int _moduleIndex = -1;

        private int GenerateModuleIndex()
        {
            if (_moduleIndex == -1)
            {
                // The maximum starts at 0, so the first index is one more than the largest stored
                // ModuleIndex, or 1 when all stored indices are zero or negative.
                int maxModuleIndex = 0;
                if (this.ModuleInfos.Length != 0)
                {
                    foreach (ModuleInfo it in this.ModuleInfos)
                    {
                        if (maxModuleIndex < it.ModuleIndex)
                        {
                            maxModuleIndex = it.ModuleIndex;
                        }
                    }
                    // Existing indices 0, 3 and 1 seed the counter at 4, so the next two calls
                    // return 4 and 5.
                    _moduleIndex = maxModuleIndex + 1;
                }
                else 
                {
                    _moduleIndex = maxModuleIndex;
                }
            }

            // The post-increment returns the current value and advances the counter for the next
            // call.
            return _moduleIndex++;
        }


        /// <summary>
        /// Matches only on ModuleIndex and returns the stored record itself, not a clone. The first
        /// match wins, and null means no record has that index.
        /// </summary>
        public ModuleInfo GetModule(LEDModuleObject ledModule)
        {
            if (ledModule == null)
            {
                return null;
            }

            foreach (var item in this.ModuleInfos)
            {
                if (item.ModuleIndex == ledModule.ModuleIndex)
                {
                    return item;
                }
            }

            return null;
        }

        public void DeleteModule(Object.Module.LEDModuleObject ledModuleObject)
        {
            if (ledModuleObject == null)
            {
                return;
            }

            //list中存储的地址和Module中存储的地址是不同的，因此需要区分开，暂时只支持ModuleIndex方式判断删除。
            ModuleInfo moduleInfo = this.GetModule(ledModuleObject);
            if (moduleInfo == null)
            {
                return;
            }
            // The break ends the loop after the first record with a matching ModuleIndex, so only
            // one record is removed per call.
            foreach (var item in this.ModuleInfos)
            {
                if (item.ModuleIndex == ledModuleObject.ModuleIndex)
                {
                    ModuleInfos = ArrayUtils.RemoveRefrence(ModuleInfos, item);
                    UpdateCabinetSize();
                    if (ModuleInfos.Length == 0)
                    {
                        // Clearing the restrictions once the cabinet is empty lets the next first
                        // module set new ones.
                        _moduleRestrictions.Clear();

                    }

                    break;
                }
            }

            //删除灯板数据群对应主控的索引 2022/11/17
            for (int index = 0; index < moduleInfo.ModuleGroupInfoArr.Length; index++)
            {
                // For each group slot of the removed module, remaining modules on the same cabinet
                // data group in that slot with a higher ConnectIndex move down by one. For
                // example, ConnectIndex values 0, 2 and 3 become 0, 1 and 2 after index 1 is
                // removed. Every remaining module must have at least as many group entries as the
                // removed one.
                ModuleGroupInfo tempModuleInfo = moduleInfo.ModuleGroupInfoArr[index];
                foreach (var item in ModuleInfos)
                {
                    if (tempModuleInfo.DataGroupInCabinet == item.ModuleGroupInfoArr[index].DataGroupInCabinet && item.ModuleGroupInfoArr[index].ConnectIndex > moduleInfo.ModuleGroupInfoArr[index].ConnectIndex)
                    {
                        // The greater-than-zero guard keeps a ConnectIndex from dropping below
                        // zero.
                        if (item.ModuleGroupInfoArr[index].ConnectIndex > 0)
                            item.ModuleGroupInfoArr[index].ConnectIndex = item.ModuleGroupInfoArr[index].ConnectIndex - 1;
                    }
                }
            }
            //删除HUB板索引 2022/11/18
            foreach (var item in ModuleInfos)
            {
                // Closes the gap in the chain on the same hub the same way. For example,
                // HubConnectIndex values 0, 2 and 3 on the removed module's HubIndex become 0, 1
                // and 2 after index 1 is removed.
                if (item.HubConnectIndex > 0 && item.HubIndex == moduleInfo.HubIndex && item.HubConnectIndex > moduleInfo.HubConnectIndex)
                    item.HubConnectIndex = item.HubConnectIndex - 1;
            }
        }


        /// <summary>
        /// Converts a placed module into a stored record. Arrays are copied through ArrayUtils.Copy
        /// or element by element, and the placement offsets become OffsetX and OffsetY. ModuleIndex
        /// is taken from the placement object, not generated here.
        /// </summary>
        public static ModuleInfo ModuleInCabinetObjectToModuleInfo(ModuleInCabinetObject moduleInCabinetObject)
        {
            ModuleInfo moduleInfo = new ModuleInfo();
            //640项目, 灯板 版本
            moduleInfo.Version = moduleInCabinetObject.Module.Version;
            moduleInfo.Name = moduleInCabinetObject.Module.Name;

            moduleInfo.ScanType = moduleInCabinetObject.Module.ScanType;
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
            moduleInfo.VirtualMode = moduleInCabinetObject.Module.VirtualMode;
            moduleInfo.IndexVirtualColor = moduleInCabinetObject.Module.IndexVirtualColor;
            moduleInfo.VirtualModeRGB = moduleInCabinetObject.Module.VirtualModeRGB;
            moduleInfo.RowsCtrlByDataGroup = ArrayUtils.Copy(moduleInCabinetObject.Module.RowsCtrlByDataGroup);
            moduleInfo.DataGroupDriverChipNumPairArray = new DataGroupDriverChipNumPair[moduleInCabinetObject.Module.DataGroupDriverChipNumPairArray.Length];
            for (int i = 0; i < moduleInCabinetObject.Module.DataGroupDriverChipNumPairArray.Length; i++)
            {
                moduleInfo.DataGroupDriverChipNumPairArray[i] = moduleInCabinetObject.Module.DataGroupDriverChipNumPairArray[i].Clone();
            }

            // The scan codes and the point table are widened element by element into new uint
            // arrays.
            moduleInfo.ScanABCDCode = new uint[moduleInCabinetObject.Module.NewScanABCDCode.Length];
            for (int i = 0; i < moduleInCabinetObject.Module.NewScanABCDCode.Length; i++)
            {
                moduleInfo.ScanABCDCode[i] = moduleInCabinetObject.Module.NewScanABCDCode[i];
            }

            // Only the chip code number of the driver chip object is kept, and the reverse
            // conversion writes it back into ChipCode.
            moduleInfo.DriverChipType = moduleInCabinetObject.Module.DriverChipType.ChipCode;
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
            //1.5.0_B3 345_IV 不规则模组
            moduleInfo.IsRotateTypeEnum = moduleInCabinetObject.Module.IsRotateTypeEnum;
            moduleInfo.RotateAngle = moduleInCabinetObject.Module.RotateAngle;
            // Each irregular point becomes a ModulePointInfo in list order. BlockingCollection's
            // default queue keeps insertion order, so ToArray returns the points in the same order
            // as the source list.
            List<IrregularModulePointInfo> pointInfos = moduleInCabinetObject.Module.IrregularPointInfoArray.ToList();
            BlockingCollection<ModulePointInfo> pointInfoBlockingCollection = new BlockingCollection<ModulePointInfo>();
            pointInfos.ForEach(pointInfo =>
            {
                ModulePointInfo volThreadInfo = new ModulePointInfo();
                volThreadInfo.ScanIndex = pointInfo.ScanNo;
                volThreadInfo.PositionIndex = pointInfo.Position;
                volThreadInfo.DataGroupIndex = pointInfo.DataGroup;
                volThreadInfo.X = pointInfo.X;
                volThreadInfo.Y = pointInfo.Y;
                pointInfoBlockingCollection.Add(volThreadInfo);
            });
            //  340-Mini-4相关不规则 2022/6/20
            //  点信息不能直接赋值，会引起多线程问题，中止发送，发送很多次中止指令都截不完
            //   Add与GetConsumingEnumerable和ToArray 类似于GetConsumingEnumerable与ToArray是一对，
            //   Get方法提取的时候已经把内容放进掐去，直接用Add方法添加回来就行了，103
            //   加入完成信号  放在前面会报错， 215行阻止添加  添加完成信号以后就不能再添加了
            pointInfoBlockingCollection.CompleteAdding();
            moduleInfo.ModulePointInfos = pointInfoBlockingCollection.ToArray();
            // Each mapping entry is copied into a new ModuleGroupInfo, so the record does not
            // share group entries with the placement object.
            var moduleGroupInfos = moduleInCabinetObject.DataGroupMappingInfo.DataGroupMappingInfoArray;
            moduleInfo.ModuleGroupInfoArr = new ModuleGroupInfo[moduleGroupInfos.Length];
            for (int i = 0; i < moduleGroupInfos.Length; i++)
            {
                ModuleGroupInfo moduleGroupInfoTemp = new ModuleGroupInfo();
                moduleGroupInfoTemp.DataGroupInCabinet = moduleGroupInfos[i].DataGroupInCabinet;
                moduleGroupInfoTemp.DataGroupInModule = moduleGroupInfos[i].DataGroupInModule;
                moduleGroupInfoTemp.ConnectIndex = moduleGroupInfos[i].ConnectIndex;
                moduleInfo.ModuleGroupInfoArr[i] = moduleGroupInfoTemp;
            }
            moduleInfo.HubIndex = moduleInCabinetObject.DataGroupMappingInfo.HubIndex;
            moduleInfo.HubConnectIndex = moduleInCabinetObject.DataGroupMappingInfo.HubConnectIndex;
            moduleInfo.ModuleIndex = moduleInCabinetObject.ModuleIndex;
            return moduleInfo;

        }
        /// <summary>
        /// Rebuilds a placement object from a stored record and reverses the copying above. It
        /// relies on the ModuleInCabinetObject constructor to create Module and its DriverChipType,
        /// and it replaces DataGroupMappingInfo with a new object.
        /// </summary>
        public static ModuleInCabinetObject ModuleInfoToModuleInCabinetObject(ModuleInfo moduleInfo)
        {
            ModuleInCabinetObject moduleInCabinetObject = new ModuleInCabinetObject();
            moduleInCabinetObject.Module.Version = moduleInfo.Version;
            moduleInCabinetObject.Module.Name = moduleInfo.Name;

            moduleInCabinetObject.Module.ScanType = moduleInfo.ScanType;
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
            // These byte casts narrow the values, and the unchecked default keeps only the low
            // eight bits. For example, a value of 300 becomes 44 here and in the scan code and
            // point table copies below.
            moduleInCabinetObject.Module.DataGroup = (byte)moduleInfo.DataGroupCount;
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

            moduleInCabinetObject.Module.NewScanABCDCode = new byte[moduleInfo.ScanABCDCode.Length];
            for (int i = 0; i < moduleInfo.ScanABCDCode.Length; i++)
            {
                moduleInCabinetObject.Module.NewScanABCDCode[i] = (byte)moduleInfo.ScanABCDCode[i];
            }

            moduleInCabinetObject.Module.DriverChipType.ChipCode = moduleInfo.DriverChipType;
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
            //1.5.0_B3 345_IV 不规则模组
            moduleInCabinetObject.Module.IsRotateTypeEnum = moduleInfo.IsRotateTypeEnum;
            moduleInCabinetObject.Module.RotateAngle = moduleInfo.RotateAngle;
            moduleInCabinetObject.Module.IrregularPointInfoArray = new IrregularModulePointInfo[moduleInfo.ModulePointInfos.Length];
            // Each ModulePointInfo is turned back into an IrregularModulePointInfo, field for
            // field, in array order.
            for (int i = 0; i < moduleInfo.ModulePointInfos.Length; i++) 
            {
                IrregularModulePointInfo pointInfotemp = new IrregularModulePointInfo();
                pointInfotemp.ScanNo = moduleInfo.ModulePointInfos[i].ScanIndex;
                pointInfotemp.Position = moduleInfo.ModulePointInfos[i].PositionIndex;
                pointInfotemp.DataGroup = moduleInfo.ModulePointInfos[i].DataGroupIndex;
                pointInfotemp.X = moduleInfo.ModulePointInfos[i].X;
                pointInfotemp.Y = moduleInfo.ModulePointInfos[i].Y;
                moduleInCabinetObject.Module.IrregularPointInfoArray[i]= pointInfotemp;
            }

            //  340-Mini-4相关不规则 2022/6/20  用来对应moduleInfo解析
            moduleInCabinetObject.DataGroupMappingInfo = new DataGroupMappingInfoOfModuleObject();
            moduleInCabinetObject.DataGroupMappingInfo.DataGroupMappingInfoArray = new DataGroupMappingInfoInCabinet[moduleInfo.ModuleGroupInfoArr.Length];
            for (int i = 0; i < moduleInfo.ModuleGroupInfoArr.Length; i++)
            {
                DataGroupMappingInfoInCabinet dataGroupMappingInfoInCabinetTemp = new DataGroupMappingInfoInCabinet();
                dataGroupMappingInfoInCabinetTemp.DataGroupInCabinet = moduleInfo.ModuleGroupInfoArr[i].DataGroupInCabinet;
                dataGroupMappingInfoInCabinetTemp.DataGroupInModule = moduleInfo.ModuleGroupInfoArr[i].DataGroupInModule;
                dataGroupMappingInfoInCabinetTemp.ConnectIndex = moduleInfo.ModuleGroupInfoArr[i].ConnectIndex;
                moduleInCabinetObject.DataGroupMappingInfo.DataGroupMappingInfoArray[i] = dataGroupMappingInfoInCabinetTemp;
            }
            moduleInCabinetObject.DataGroupMappingInfo.HubIndex = moduleInfo.HubIndex;
            moduleInCabinetObject.DataGroupMappingInfo.HubConnectIndex = moduleInfo.HubConnectIndex;
            moduleInCabinetObject.ModuleIndex = moduleInfo.ModuleIndex;
            //将灯板Index 存储到MOUDULE 里
            moduleInCabinetObject.Module.ModuleIndex = moduleInfo.ModuleIndex;
            // Every rebuilt module is marked MANUAL, whatever its status was before it was stored.
            moduleInCabinetObject.Module.Status = ModuleStatusType.MANUAL;
            return moduleInCabinetObject;
        }
    }
}

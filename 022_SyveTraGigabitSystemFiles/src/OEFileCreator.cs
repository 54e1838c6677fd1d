using System;
using System.Collections.Generic;
using System.IO;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// Builds the OE (lit-time) tables of the receiving card and writes them to the OE table
    /// files that are sent to it.
    ///
    /// Bit table (SaveAsOETableFile, GetNewOETableData): one entry per subfield, from gray bit 15
    /// down to bit 16 - grayDepth. An entry is (bit &lt;&lt; 4) | weight: the bit it shows and the
    /// power of two its OE is shortened by. The top bit gets GetSubFieldNumForBit15 subfields,
    /// each lower bit half as many; a bit whose share falls below one subfield gets one subfield
    /// with the weight raised by one per bit (the rule of ScanBoard5036Capability.GetOETableItemList
    /// and GetTraditionalSubFieldNumPerRef). The file holds each entry as 16 bits, low byte first
    /// (the layout of the default table F0 00 E0 00 ... and of the chips' own UInt16 tables).
    ///
    /// Zone table (SaveLookFileOE, SaveAs5124NewOETableFile, the Tcdf/zone queries): the gray
    /// value is split into a high zone and a low zone. The low zone holds log2(subFields) bits,
    /// spread one GCLK step at a time over the subFields parts of a refresh; the high zone holds
    /// the other bits and is shown in each of the subFields parts. Widths are counted in GCLK
    /// steps, so the Tcdf sum is subFields * (2^g1 - 1) + (2^g2 - 1). The file holds the widths of
    /// the subFields high-zone entries and then the one low-zone entry, 16 bits each, low byte
    /// first.
    /// </summary>
    public class OEFileCreator
    {
        /// <summary>
        /// 最高灰度位
        /// </summary>
        private const int TOP_GRAY_BIT = 15;

        /// <summary>
        /// 新OE表长度（字节），同芯片自己的GetNewOETable
        /// </summary>
        private const int NEW_OE_TABLE_LENGTH = 1024;

        /// <summary>
        /// 权重字段的最大值（4位）
        /// </summary>
        private const int MAX_OE_WEIGHT = 0x0F;

        #region 子场数

        /// <summary>
        /// 最高位（bit15）占用的子场数
        /// </summary>
        /// <param name="grayScale">灰度位数</param>
        /// <param name="grayMode">灰度模式</param>
        /// <returns>子场数</returns>
        public static int GetSubFieldNumForBit15(int grayScale, GrayModeType grayMode)
        {
            // Placeholder rule (no table for it in the tree): the count doubles from one gray
            // mode to the next brighter one; modes without a place in that order take the
            // normal-light count. The gray depth does not change it.
            switch (grayMode)
            {
                case GrayModeType.LowerLowLight:
                    return 2;
                case GrayModeType.Lowlight:
                    return 4;
                case GrayModeType.Highlight:
                    return 16;
                case GrayModeType.Much_SubField:
                    return 32;
                default:
                    return 8;
            }
        }

        /// <summary>
        /// 每刷新的子场数
        /// </summary>
        public static int GetSubFieldNumPerRef(int grayScale, GrayModeType grayMode)
        {
            int subFieldNumPerRef = 0;
            List<int> counts = GetSubFieldNumOfBits(grayScale, grayMode);
            for (int i = 0; i < counts.Count; i++)
            {
                subFieldNumPerRef += counts[i];
            }
            return subFieldNumPerRef;
        }

        /// <summary>
        /// 每刷新的子场数
        /// </summary>
        /// <param name="grayScale">灰度位数（低灰查询已扣除的位数，调用方先减去）</param>
        /// <param name="grayMode">灰度模式</param>
        /// <param name="realizeMode">灰度实现方式</param>
        /// <param name="queryMode">低灰查询模式</param>
        public static int GetSubFieldNumPerRef(int grayScale, GrayModeType grayMode, GrayRealizeType realizeMode, LowGrayQueryMode queryMode)
        {
            // The callers take the low-gray query bits off grayScale before they call (see
            // ScanBoard5036Capability.UpdateParameters), and the tree gives no other count for
            // any realize mode, so both only pass through: every mode uses the bit table.
            return GetSubFieldNumPerRef(grayScale, grayMode);
        }

        /// <summary>
        /// 把每刷新的子场数平均分到各分场，余数依次加到前面的分场（如19分4场为5,5,5,4）
        /// </summary>
        /// <param name="subFieldNumPerRef">每刷新的子场数</param>
        /// <param name="partNum">分场数</param>
        /// <param name="subFieldPart">各分场的子场数</param>
        public static void DivideSubFieldNumPerRef(int subFieldNumPerRef, int partNum, out List<byte> subFieldPart)
        {
            subFieldPart = new List<byte>();
            if (partNum <= 0 || subFieldNumPerRef < 0)
            {
                return;
            }
            int each = subFieldNumPerRef / partNum;
            int remainder = subFieldNumPerRef % partNum;
            for (int i = 0; i < partNum; i++)
            {
                int num = each + (i < remainder ? 1 : 0);
                subFieldPart.Add((byte)Math.Min(num, byte.MaxValue));
            }
        }

        /// <summary>
        /// 按灰度参数求每刷新的子场数并平均分到各分场
        /// </summary>
        public static void DivideSubFieldNumPerRef(LowGrayQueryMode queryMode, GrayRealizeType realizeMode, int grayDepth,
            GrayModeType grayMode, int partNum, out List<byte> subFieldPart)
        {
            int subFieldNumPerRef = GetSubFieldNumPerRef(grayDepth, grayMode, realizeMode, queryMode);
            DivideSubFieldNumPerRef(subFieldNumPerRef, partNum, out subFieldPart);
        }

        #endregion

        #region 位表（OE表文件）

        /// <summary>
        /// 按扫描板属性生成OE表文件，并把表放入 scanBoardProp.OEData
        /// </summary>
        public static bool SaveAsOETableFile(string fileName, ref ScanBoardProperty scanBoardProp)
        {
            ushort[] table = GetBitOETable(scanBoardProp.GrayDepth, scanBoardProp.GrayMode, MAX_OE_WEIGHT, 0);
            bool result = SaveOETableDataToFile(fileName, table);
            CopyToOEData(table, scanBoardProp);
            return result;
        }

        /// <summary>
        /// 按灰度参数生成OE表文件
        /// </summary>
        public static bool SaveAsOETableFile(string fileName, GrayRealizeType grayRealize, LowGrayQueryMode lowGrayQuery,
            int grayDepth, GrayModeType grayMode, int subFields)
        {
            // Realize mode, query mode and the part count do not change the bit table (see
            // GetSubFieldNumPerRef); the parts only split it (DivideSubFieldNumPerRef).
            ushort[] table = GetBitOETable(grayDepth, grayMode, MAX_OE_WEIGHT, 0);
            return SaveOETableDataToFile(fileName, table);
        }

        /// <summary>
        /// 按灰度参数和每周期子场分配生成OE表文件 (CFD465A, 317): the split per refresh only divides the bit table, as above.
        /// </summary>
        public static bool SaveAsOETableFile(string fileName, GrayRealizeType grayRealize, LowGrayQueryMode lowGrayQuery,
            int grayDepth, GrayModeType grayMode, int subFields, List<byte> subFieldNumPerRef)
        {
            return SaveAsOETableFile(fileName, grayRealize, lowGrayQuery, grayDepth, grayMode, subFields);
        }

        /// <summary>
        /// 新OE表：每子场一个字节（位号在高4位、权重在低4位），共1024字节
        /// </summary>
        public static byte[] GetNewOETableData(ScanBoardProperty scanBoardProp)
        {
            return GetNewOETableData(scanBoardProp, 0);
        }

        /// <summary>
        /// 新OE表：每子场一个字节（位号在高4位、权重在低4位），共1024字节。
        /// 权重只升到子场点亮时间（LightTime）缩短后仍不小于minOE为止。
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <param name="minOE">最小OE（与LightTime同单位），0为不限</param>
        public static byte[] GetNewOETableData(ScanBoardProperty scanBoardProp, int minOE)
        {
            int maxWeight = MAX_OE_WEIGHT;
            if (minOE > 0 && scanBoardProp.LightTime > 0)
            {
                maxWeight = 0;
                while (maxWeight < MAX_OE_WEIGHT && (scanBoardProp.LightTime >> (maxWeight + 1)) >= minOE)
                {
                    maxWeight++;
                }
            }
            ushort[] table = GetBitOETable(scanBoardProp.GrayDepth, scanBoardProp.GrayMode, maxWeight, NEW_OE_TABLE_LENGTH);
            byte[] data = new byte[NEW_OE_TABLE_LENGTH];
            for (int i = 0; i < table.Length && i < data.Length; i++)
            {
                data[i] = (byte)table[i];
            }
            return data;
        }

        /// <summary>
        /// 双锁存（16237DS）方式的OE表文件，并把表放入 scanBoardProp.OEData
        /// </summary>
        public static bool Save16237DSOEDataToFile(string fileName, ref ScanBoardProperty scanBoardProp)
        {
            // No separate double-latch layout is given anywhere in the tree: the file holds the
            // bit table of the property, as SaveAsOETableFile writes it.
            return SaveAsOETableFile(fileName, ref scanBoardProp);
        }

        /// <summary>
        /// 从新OE描述文件中取匹配的描述项生成OE表文件
        /// </summary>
        /// <returns>描述文件中没有匹配项或写文件失败时为false</returns>
        public static bool SaveAsOETableFileFromNewOEDiscriptionFile(string oeFileName, string discriptionFileName,
            GrayRealizeType grayRealize, LowGrayQueryMode lowGrayQuery, int grayDepth, GrayModeType grayMode, int subFields)
        {
            List<OEDiscriptionItem> itemList;
            if (!OEDiscriptionFileCreator.LoadFromOEDiscriptionFile(discriptionFileName, out itemList))
            {
                return false;
            }
            OEDiscriptionItem item;
            if (!GetSpecifyDiscriptionItem(itemList, new FindOEDiscriptionItemParams(grayRealize, (byte)grayDepth, grayMode), out item))
            {
                return false;
            }
            int bit15SubFields = GetBit15SubFieldsOfItem(item);
            List<ushort> table = new List<ushort>();
            foreach (EachBitSubFieldsInfo bitInfo in item.BitSubFieldsInfoList)
            {
                int weight = 0;
                float ratio = GetOERatioOfBit(bitInfo, bit15SubFields);
                while (ratio < 1f && weight < MAX_OE_WEIGHT && ratio * (1 << weight) < 0.75f)
                {
                    weight++;
                }
                for (int i = 0; i < bitInfo.SubFieldsNum; i++)
                {
                    table.Add(GetOEEntry(bitInfo.BitIndex, weight));
                }
            }
            return SaveOETableDataToFile(oeFileName, table.ToArray());
        }

        /// <summary>
        /// 把OE表数据写入文件（每项16位，低字节在前）
        /// </summary>
        public static bool SaveOETableDataToFile(string fileName, ushort[] oeTableData)
        {
            if (string.IsNullOrEmpty(fileName) || oeTableData == null)
            {
                return false;
            }
            byte[] data = new byte[oeTableData.Length * 2];
            for (int i = 0; i < oeTableData.Length; i++)
            {
                data[2 * i] = (byte)oeTableData[i];
                data[2 * i + 1] = (byte)(oeTableData[i] >> 8);
            }
            FileStream fs = null;
            try
            {
                string dir = Path.GetDirectoryName(fileName);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                fs.Write(data, 0, data.Length);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        #endregion

        #region OE描述项

        /// <summary>
        /// 按灰度实现方式、灰度位宽、灰度模式查找描述项
        /// </summary>
        public static bool GetSpecifyDiscriptionItem(List<OEDiscriptionItem> itemList, FindOEDiscriptionItemParams findParams, out OEDiscriptionItem item)
        {
            item = null;
            if (itemList == null || findParams == null)
            {
                return false;
            }
            item = itemList.Find(one => one != null
                && one.GrayRealize == findParams.GrayRealize
                && one.GrayBitMode == findParams.GrayBit
                && one.GrayMode == findParams.GrayMode);
            return item != null;
        }

        /// <summary>
        /// 描述项的亮度效率：最高位子场数*2/总子场数（与按位表计算的基本效率同式）
        /// </summary>
        public static float GetBrightEfficiencyFromDiscriptionItem(OEDiscriptionItem item)
        {
            if (item == null || item.TotalSubFieldsNum <= 0)
            {
                return 0f;
            }
            return GetBit15SubFieldsOfItem(item) * 2f / item.TotalSubFieldsNum;
        }

        /// <summary>
        /// 描述项中最小OE与整子场点亮时间之比（最低位一个子场的宽度比例，最大为1）
        /// </summary>
        public static float GetMinOERadioFromDiscriptionItem(OEDiscriptionItem item)
        {
            if (item == null || item.BitSubFieldsInfoList.Count == 0)
            {
                return 0f;
            }
            int bit15SubFields = GetBit15SubFieldsOfItem(item);
            EachBitSubFieldsInfo lowest = item.BitSubFieldsInfoList[0];
            foreach (EachBitSubFieldsInfo bitInfo in item.BitSubFieldsInfoList)
            {
                if (bitInfo.BitIndex < lowest.BitIndex)
                {
                    lowest = bitInfo;
                }
            }
            return Math.Min(1f, GetOERatioOfBit(lowest, bit15SubFields));
        }

        #endregion

        #region 分区（Tcdf）表

        /// <summary>
        /// 高区灰度位数
        /// </summary>
        public static int GetGrayDepth1(int grayDepth, int subFields, ChipType chip)
        {
            return grayDepth - GetGrayDepth2(grayDepth, subFields, chip);
        }

        /// <summary>
        /// 低区灰度位数：log2(分场数)，不超过灰度位数
        /// </summary>
        public static int GetGrayDepth2(int grayDepth, int subFields, ChipType chip)
        {
            // The chip does not change the split: the tree gives no chip-specific rule.
            int lowBits = 0;
            while ((2 << lowBits) <= subFields)
            {
                lowBits++;
            }
            return Math.Max(0, Math.Min(lowBits, grayDepth));
        }

        /// <summary>
        /// 高区最小OE（GCLK步数）
        /// </summary>
        public static int GetMinOEFromHighPartZone(int grayDepth, int subFields, ChipType chip)
        {
            return 1;
        }

        /// <summary>
        /// 低区最小OE（GCLK步数）
        /// </summary>
        public static int GetMinOEFromLowPartZone(int grayDepth, int subFields, ChipType chip)
        {
            return 1;
        }

        /// <summary>
        /// 高区的分场个数：每个分场都显示一次高区
        /// </summary>
        public static int GetPartNumOfHighPartZone(int grayDepth, int subFields, ChipType chip)
        {
            return Math.Max(1, subFields);
        }

        /// <summary>
        /// 低区的分场个数：低区每一步只占一个分场
        /// </summary>
        public static int GetPartNumOfLowPartZone(int grayDepth, int subFields, ChipType chip)
        {
            return 1;
        }

        /// <summary>
        /// A区（前区）最小OE，即高区
        /// </summary>
        public static int GetMinOEFromAZone(int grayDepth, int subFields, ChipType chip)
        {
            return GetMinOEFromHighPartZone(grayDepth, subFields, chip);
        }

        /// <summary>
        /// B区（后区）最小OE，即低区
        /// </summary>
        public static int GetMinOEFromBZone(int grayDepth, int subFields, ChipType chip)
        {
            return GetMinOEFromLowPartZone(grayDepth, subFields, chip);
        }

        /// <summary>
        /// A区（前区）分场个数，即高区
        /// </summary>
        public static int GetPartNumOfZoneA(int grayDepth, int subFields, ChipType chip)
        {
            return GetPartNumOfHighPartZone(grayDepth, subFields, chip);
        }

        /// <summary>
        /// B区（后区）分场个数，即低区
        /// </summary>
        public static int GetPartNumOfZoneB(int grayDepth, int subFields, ChipType chip)
        {
            return GetPartNumOfLowPartZone(grayDepth, subFields, chip);
        }

        /// <summary>
        /// 高区一项的最大Tcdf：(2^高区位数 - 1) * 高区最小OE
        /// </summary>
        public static int GetTcdfMax1(int grayDepth, int subFields, ChipType chip)
        {
            return ((1 << GetGrayDepth1(grayDepth, subFields, chip)) - 1) * GetMinOEFromHighPartZone(grayDepth, subFields, chip);
        }

        /// <summary>
        /// 低区一项的最大Tcdf：(2^低区位数 - 1) * 低区最小OE
        /// </summary>
        public static int GetTcdfMax2(int grayDepth, int subFields, ChipType chip)
        {
            return ((1 << GetGrayDepth2(grayDepth, subFields, chip)) - 1) * GetMinOEFromLowPartZone(grayDepth, subFields, chip);
        }

        /// <summary>
        /// 整表的Tcdf和：各区最大Tcdf乘以该区的分场个数之和
        /// </summary>
        public static int GetTcdfSum(int grayDepth, int subFields, ChipType chip)
        {
            return GetTcdfMax1(grayDepth, subFields, chip) * GetPartNumOfHighPartZone(grayDepth, subFields, chip)
                + GetTcdfMax2(grayDepth, subFields, chip) * GetPartNumOfLowPartZone(grayDepth, subFields, chip);
        }

        /// <summary>
        /// 按分区表生成OE表文件
        /// </summary>
        public static bool SaveLookFileOE(string fileName, ChipType chip, int grayDepth, int subFields, GrayRealizeType grayRealize)
        {
            return SaveOETableDataToFile(fileName, GetZoneOETable(grayDepth, subFields, chip));
        }

        /// <summary>
        /// 按分区表生成新OE方式（5124类）的OE表文件，并把表放入 scanBoardProp.OEData
        /// </summary>
        public static bool SaveAs5124NewOETableFile(string fileName, ref ScanBoardProperty scanBoardProp)
        {
            ushort[] table = GetZoneOETable(scanBoardProp.GrayDepth, scanBoardProp.SubFields, scanBoardProp.StandardLedModuleProp.DriverChipType);
            bool result = SaveOETableDataToFile(fileName, table);
            CopyToOEData(table, scanBoardProp);
            return result;
        }

        /// <summary>
        /// 分区表中的子场个数：高区分场个数加低区分场个数
        /// </summary>
        public static int GetSubfieldsNumInTable(int grayDepth, int partNum)
        {
            return GetPartNumOfHighPartZone(grayDepth, partNum, null) + GetPartNumOfLowPartZone(grayDepth, partNum, null);
        }

        /// <summary>
        /// 高区子场的最大GCLK数
        /// </summary>
        public static int GetMaxValueOfHighSubFiled(int grayDepth, int partNum, ChipType chip)
        {
            return GetTcdfMax1(grayDepth, partNum, chip);
        }

        /// <summary>
        /// 灰度表的OE和（GCLK数）
        /// </summary>
        public static int GetGrayTableOESum(GrayModeType grayMode, int grayDepth, int partNum, ChipType chip)
        {
            // The gray mode does not change the zone table.
            return GetTcdfSum(grayDepth, partNum, chip);
        }

        /// <summary>
        /// 高区子场GCLK总数的权重（以2为底）：高区子场长为 2^权重 个GCLK步
        /// </summary>
        public static int MinTotalGclkWeightOfHighSubFiled(GrayModeType grayMode, int grayDepth, int partNum, ChipType chip)
        {
            return GetGrayDepth1(grayDepth, partNum, chip);
        }

        /// <summary>
        /// MBI5166类芯片（MBI5166、MBI5125A、MBI5124A、SM16017S、MBI5266）各灰度位数（8-16）、分场数（1-64，2的幂）下分区表各子场的OE宽度
        /// </summary>
        public static List<GrayScaleInfoBase> GetMBI5166GrayInfo()
        {
            List<GrayScaleInfoBase> infoList = new List<GrayScaleInfoBase>();
            ChipType[] chips = new ChipType[] { ChipType.Chip_MBI5166, ChipType.Chip_MBI5125A, ChipType.Chip_MBI5124A,
                ChipType.Chip_SM16017S, ChipType.Chip_MBI5266 };
            foreach (ChipType chip in chips)
            {
                for (int grayBit = 8; grayBit <= 16; grayBit++)
                {
                    for (int partNum = 1; partNum <= 64; partNum *= 2)
                    {
                        GrayScaleInfoBase info = new GrayScaleInfoBase();
                        info.SeleteGrayBit = grayBit;
                        info.PartNumPerRef = partNum;
                        info.ConfigChipType = chip;
                        foreach (ushort width in GetZoneOETable(grayBit, partNum, chip))
                        {
                            info.GrayBitInfoList.Add(new GrayBitInfo(width));
                        }
                        infoList.Add(info);
                    }
                }
            }
            return infoList;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 各位（bit15往下）的子场数：逐位减半，不足一个子场的位占一个子场
        /// </summary>
        private static List<int> GetSubFieldNumOfBits(int grayScale, GrayModeType grayMode)
        {
            List<int> counts = new List<int>();
            int subFieldNum = GetSubFieldNumForBit15(grayScale, grayMode);
            for (int i = grayScale - 1; i >= 0; i--)
            {
                counts.Add(Math.Max(subFieldNum, 1));
                subFieldNum /= 2;
            }
            return counts;
        }

        /// <summary>
        /// 位表：每子场一项，(位号 &lt;&lt; 4) | 权重
        /// </summary>
        /// <param name="grayScale">灰度位数</param>
        /// <param name="grayMode">灰度模式</param>
        /// <param name="maxWeight">权重上限（0到15）</param>
        /// <param name="maxCount">项数上限，0为不限</param>
        private static ushort[] GetBitOETable(int grayScale, GrayModeType grayMode, int maxWeight, int maxCount)
        {
            maxWeight = Math.Max(0, Math.Min(maxWeight, MAX_OE_WEIGHT));
            grayScale = Math.Max(0, Math.Min(grayScale, TOP_GRAY_BIT + 1));
            List<ushort> table = new List<ushort>();
            int subFieldNum = GetSubFieldNumForBit15(grayScale, grayMode);
            int weight = 0;
            for (int bit = TOP_GRAY_BIT; bit > TOP_GRAY_BIT - grayScale; bit--)
            {
                int number = subFieldNum >= 1 ? subFieldNum : 1;
                int entryWeight = subFieldNum >= 1 ? 0 : Math.Min(weight, maxWeight);
                for (int i = 0; i < number; i++)
                {
                    if (maxCount > 0 && table.Count >= maxCount)
                    {
                        return table.ToArray();
                    }
                    table.Add(GetOEEntry(bit, entryWeight));
                }
                subFieldNum /= 2;
                if (subFieldNum == 0)
                {
                    weight++;
                }
            }
            return table.ToArray();
        }

        /// <summary>
        /// 分区表：高区每分场一项（宽度为高区最大Tcdf），其后低区一项（宽度为低区最大Tcdf）
        /// </summary>
        private static ushort[] GetZoneOETable(int grayDepth, int subFields, ChipType chip)
        {
            List<ushort> table = new List<ushort>();
            int highWidth = GetTcdfMax1(grayDepth, subFields, chip);
            int lowWidth = GetTcdfMax2(grayDepth, subFields, chip);
            int highParts = GetPartNumOfHighPartZone(grayDepth, subFields, chip);
            int lowParts = GetPartNumOfLowPartZone(grayDepth, subFields, chip);
            for (int i = 0; i < highParts; i++)
            {
                table.Add((ushort)Math.Min(highWidth, ushort.MaxValue));
            }
            for (int i = 0; i < lowParts; i++)
            {
                table.Add((ushort)Math.Min(lowWidth, ushort.MaxValue));
            }
            return table.ToArray();
        }

        private static ushort GetOEEntry(int bit, int weight)
        {
            return (ushort)(((bit & 0x0F) << 4) | (weight & MAX_OE_WEIGHT));
        }

        /// <summary>
        /// 描述项中最高位的子场数（bit15项，没有时取位号最大的项）
        /// </summary>
        private static int GetBit15SubFieldsOfItem(OEDiscriptionItem item)
        {
            EachBitSubFieldsInfo top = null;
            foreach (EachBitSubFieldsInfo bitInfo in item.BitSubFieldsInfoList)
            {
                if (top == null || bitInfo.BitIndex > top.BitIndex)
                {
                    top = bitInfo;
                }
            }
            return top == null ? 0 : top.SubFieldsNum;
        }

        /// <summary>
        /// 一位的一个子场所需宽度与整子场之比：整子场宽 2^15/bit15子场数，该位每子场需 2^位号/子场数
        /// </summary>
        private static float GetOERatioOfBit(EachBitSubFieldsInfo bitInfo, int bit15SubFields)
        {
            if (bitInfo.SubFieldsNum <= 0 || bit15SubFields <= 0)
            {
                return 0f;
            }
            return (float)(bit15SubFields * Math.Pow(2, bitInfo.BitIndex - TOP_GRAY_BIT) / bitInfo.SubFieldsNum);
        }

        /// <summary>
        /// 把表的文件字节放入OEData，多余部分补0
        /// </summary>
        private static void CopyToOEData(ushort[] table, ScanBoardProperty scanBoardProp)
        {
            if (scanBoardProp.OEData == null)
            {
                return;
            }
            Array.Clear(scanBoardProp.OEData, 0, scanBoardProp.OEData.Length);
            for (int i = 0; i < table.Length && 2 * i + 1 < scanBoardProp.OEData.Length; i++)
            {
                scanBoardProp.OEData[2 * i] = (byte)table[i];
                scanBoardProp.OEData[2 * i + 1] = (byte)(table[i] >> 8);
            }
        }

        #endregion
    }
}

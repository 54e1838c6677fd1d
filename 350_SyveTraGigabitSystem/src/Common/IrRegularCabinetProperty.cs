using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 异形箱体属性类
    /// 箱体由任意摆放的模组组成，每个模组的数据组接到箱体的某个数据组上，
    /// 同一数据组上的模组按连接序号级联。点表（跑线）由各模组的异形点信息计算得到。
    /// </summary>
    [Serializable]
    public class IrRegularCabinetProperty : ICabinetProperty, ICopy, ICloneable
    {
        /// <summary>
        /// 点表中没有数据的位置写入的标志
        /// </summary>
        public const int PUMPDATAFLAG = 0x50FFFFFF;

        /// <summary>
        /// 3字节点表中没有数据的位置写入的标志
        /// </summary>
        public const int THREELENPUMPDATAFLAG = 0x5FFFFF;

        #region 嵌套类

        /// <summary>
        /// 模组的一个数据组在箱体中的连接：接到箱体的哪个数据组，级联序号是多少。
        /// </summary>
        [Serializable]
        public class ModuleGroupInCabinet : ICopy, ICloneable
        {
            /// <summary>
            /// 箱体数据组序号，-1表示没有连接
            /// </summary>
            public int groupIndex = -1;

            /// <summary>
            /// 在该数据组上的级联序号
            /// </summary>
            public byte connectIndex;

            public bool CopyTo(object obj)
            {
                ModuleGroupInCabinet dest = obj as ModuleGroupInCabinet;
                if (dest == null)
                {
                    return false;
                }
                dest.groupIndex = this.groupIndex;
                dest.connectIndex = this.connectIndex;
                return true;
            }

            public object Clone()
            {
                ModuleGroupInCabinet newObj = new ModuleGroupInCabinet();
                if (!CopyTo(newObj))
                {
                    return null;
                }
                return newObj;
            }
        }

        /// <summary>
        /// 箱体中的一个模组：模组属性、在箱体中的位置和大小、各数据组的连接。
        /// GroupInfoInCabinet的下标是模组内的数据组序号。
        /// </summary>
        [Serializable]
        public class ModuleInIrRegularCabinet : ICopy, ICloneable
        {
            public LEDModuleProperty ModuleProperty = new LEDModuleProperty();

            /// <summary>
            /// 模组左上角在箱体中的横坐标
            /// </summary>
            public int XInCabinet;

            /// <summary>
            /// 模组左上角在箱体中的纵坐标
            /// </summary>
            public int YInCabinet;

            /// <summary>
            /// 模组在箱体中占的列数
            /// </summary>
            public int PixelColInCabinet;

            /// <summary>
            /// 模组在箱体中占的行数
            /// </summary>
            public int PixelRowInCabinet;

            /// <summary>
            /// 模组各数据组在箱体中的连接
            /// </summary>
            public List<ModuleGroupInCabinet> GroupInfoInCabinet = new List<ModuleGroupInCabinet>();

            /// <summary>
            /// 模组接在HUB板上的序号
            /// </summary>
            public int HubIndex;

            /// <summary>
            /// 模组标识
            /// </summary>
            public int Id;

            /// <summary>
            /// 是否扇形模组
            /// </summary>
            public bool IsSector;

            /// <summary>
            /// 扇形模组的参考点
            /// </summary>
            public Point SectorPoint;

            public bool CopyTo(object obj)
            {
                ModuleInIrRegularCabinet dest = obj as ModuleInIrRegularCabinet;
                if (dest == null)
                {
                    return false;
                }
                dest.ModuleProperty = this.ModuleProperty == null ? null : (LEDModuleProperty)this.ModuleProperty.Clone();
                dest.XInCabinet = this.XInCabinet;
                dest.YInCabinet = this.YInCabinet;
                dest.PixelColInCabinet = this.PixelColInCabinet;
                dest.PixelRowInCabinet = this.PixelRowInCabinet;
                if (this.GroupInfoInCabinet == null)
                {
                    dest.GroupInfoInCabinet = null;
                }
                else
                {
                    dest.GroupInfoInCabinet = new List<ModuleGroupInCabinet>();
                    foreach (ModuleGroupInCabinet group in this.GroupInfoInCabinet)
                    {
                        dest.GroupInfoInCabinet.Add(group == null ? null : (ModuleGroupInCabinet)group.Clone());
                    }
                }
                dest.HubIndex = this.HubIndex;
                dest.Id = this.Id;
                dest.IsSector = this.IsSector;
                dest.SectorPoint = this.SectorPoint;
                return true;
            }

            public object Clone()
            {
                ModuleInIrRegularCabinet newObj = new ModuleInIrRegularCabinet();
                if (!CopyTo(newObj))
                {
                    return null;
                }
                return newObj;
            }
        }

        #endregion

        private string _name = "";
        private string _cabinetVersion = "2.0";
        private byte[] _pointTableData = null;

        /// <summary>
        /// 箱体中的模组
        /// </summary>
        public List<ModuleInIrRegularCabinet> ModuleListInCabinet = new List<ModuleInIrRegularCabinet>();

        /// <summary>
        /// 物理数据组个数
        /// </summary>
        public int PhysicalDataGroupNum;

        /// <summary>
        /// 逻辑数据组个数；大于实际用到的数据组数时，点表按它补齐
        /// </summary>
        public int LogicalDataGroupCount;

        /// <summary>
        /// 泵电模式：0无泵电，1按箱体泵电，2按区域泵电（见PumpModel）
        /// </summary>
        public byte PumpModel;

        /// <summary>
        /// 泵电行：按区域时每三个字节为 数据组、级联号、行；按箱体时每两个字节为一行（高字节在前）
        /// </summary>
        public byte[] pumpGroupsLines;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string CabinetVersion
        {
            get { return _cabinetVersion; }
            set { _cabinetVersion = value; }
        }

        public CabinetType CabinetType
        {
            get { return CabinetType.IrRegular; }
        }

        /// <summary>
        /// 箱体宽度：模组右边界的最大值
        /// </summary>
        public int Width
        {
            get
            {
                if (ModuleListInCabinet == null || ModuleListInCabinet.Count == 0)
                {
                    return 0;
                }
                return ModuleListInCabinet.Max(m => m.XInCabinet + m.PixelColInCabinet);
            }
        }

        /// <summary>
        /// 箱体高度：模组下边界的最大值
        /// </summary>
        public int Height
        {
            get
            {
                if (ModuleListInCabinet == null || ModuleListInCabinet.Count == 0)
                {
                    return 0;
                }
                return ModuleListInCabinet.Max(m => m.YInCabinet + m.PixelRowInCabinet);
            }
        }

        /// <summary>
        /// 最近一次GetPointTable算出的点表
        /// </summary>
        public byte[] PointTableData
        {
            get { return _pointTableData; }
        }

        /// <summary>
        /// 组内模组点数之和的最大值（每个模组按它的第一个数据组计）
        /// </summary>
        public int MaxSumOfScanPointInGroup
        {
            get
            {
                Dictionary<int, int> pointsPerGroup = new Dictionary<int, int>();
                if (ModuleListInCabinet != null)
                {
                    foreach (ModuleInIrRegularCabinet module in ModuleListInCabinet)
                    {
                        if (module == null || module.ModuleProperty == null || module.GroupInfoInCabinet == null || module.GroupInfoInCabinet.Count == 0)
                        {
                            continue;
                        }
                        int group = module.GroupInfoInCabinet[0].groupIndex;
                        int count;
                        pointsPerGroup.TryGetValue(group, out count);
                        pointsPerGroup[group] = count + module.ModuleProperty.TotalPointInTable;
                    }
                }
                return pointsPerGroup.Count == 0 ? 0 : pointsPerGroup.Values.Max();
            }
        }

        /// <summary>
        /// 计算模组多组工作时每组的起始行：一组的起始行是物理顺序排在它前面的各组行数之和，
        /// 如顺序{1,0}、行数{8,4}得到{4,0}；dataGroup之后的项为0。
        /// </summary>
        /// <param name="maxDataGroup">最大组数</param>
        /// <param name="dataGroup">实际组数</param>
        /// <param name="dataGroupSequence">组排列顺序</param>
        /// <param name="rowsCtrlByDataGroup">各组控制的行数</param>
        /// <param name="startPositionOfDataGroup">每组起始位置</param>
        public void CaculateSubPartStartPos(byte maxDataGroup, byte dataGroup, byte[] dataGroupSequence, byte[] rowsCtrlByDataGroup, out byte[] startPositionOfDataGroup)
        {
            CustomTransform.CaculateSubPartStartPos(maxDataGroup, dataGroup, dataGroupSequence, rowsCtrlByDataGroup, out startPositionOfDataGroup);
        }

        #region 模组列表备份

        /// <summary>
        /// 把模组列表的副本放入backupModuleList（计算点表前备份）
        /// </summary>
        public void BackupModuleList(ref List<ModuleInIrRegularCabinet> backupModuleList)
        {
            if (backupModuleList == null)
            {
                backupModuleList = new List<ModuleInIrRegularCabinet>();
            }
            backupModuleList.Clear();
            if (ModuleListInCabinet == null)
            {
                return;
            }
            foreach (ModuleInIrRegularCabinet module in ModuleListInCabinet)
            {
                backupModuleList.Add(module == null ? null : (ModuleInIrRegularCabinet)module.Clone());
            }
        }

        /// <summary>
        /// 用备份的副本恢复模组列表
        /// </summary>
        public void RestoreModuleList(List<ModuleInIrRegularCabinet> backupModuleList)
        {
            if (backupModuleList == null)
            {
                return;
            }
            ModuleListInCabinet = new List<ModuleInIrRegularCabinet>();
            foreach (ModuleInIrRegularCabinet module in backupModuleList)
            {
                ModuleListInCabinet.Add(module == null ? null : (ModuleInIrRegularCabinet)module.Clone());
            }
        }

        #endregion

        #region 点表

        /// <summary>
        /// LS9960的异形点表：扫描行按scanLineArray的顺序输出（scanLineArray[输出行] = 模组扫描行）。
        /// </summary>
        public byte[] GetPointTable(bool isDExtend, bool is64DataGroup, bool isSymmetricalOutput, bool isTwentyDataGroup,
            ScreenDriveType screenDriveType, bool isOpenExchange, bool isSupportHighLoad, byte[] scanLineArray)
        {
            IrRegularCabinetPointTableProperty property = new IrRegularCabinetPointTableProperty();
            property.IsDExtend = isDExtend;
            property.Is64DataGroup = is64DataGroup;
            property.IsSymmetricalOutput = isSymmetricalOutput;
            property.IsTwentyDataGroup = isTwentyDataGroup;
            property.ScreenDriveType = screenDriveType;
            property.IsOpenExchange = isOpenExchange;
            property.IsSupportHighLoad = isSupportHighLoad;
            property.Width = this.Width;
            return CalculatePointTable(property, false, false, scanLineArray);
        }

        /// <summary>
        /// 计算箱体点表。
        /// 每个点写入其在箱体中的像素序号 Y * 宽度 + X，没有点的位置写PUMPDATAFLAG；
        /// 顺序为 扫描行、组内位置、数据组（数据组变化最快）；支持大负载时每点4字节，否则2字节，
        /// isThreeBytes时3字节，低字节在前。组内较短的数据组在前面补空，使所有数据组同时结束；
        /// 同一数据组上级联序号大的模组（离接收卡远的）排在前面。
        /// </summary>
        public byte[] GetPointTable(IrRegularCabinetPointTableProperty property, bool isSupportLowLatencyPointTable = false, bool isThreeBytes = false)
        {
            return CalculatePointTable(property, isSupportLowLatencyPointTable, isThreeBytes, null);
        }

        private byte[] CalculatePointTable(IrRegularCabinetPointTableProperty property, bool isSupportLowLatencyPointTable, bool isThreeBytes, byte[] scanLineArray)
        {
            if (property == null)
            {
                property = new IrRegularCabinetPointTableProperty();
            }
            int width = property.Width > 0 ? property.Width : this.Width;
            List<ModuleInIrRegularCabinet> modules = SortModules();

            // 数据组个数：用到的最大组号+1，与物理、逻辑数据组数取大者
            int groupCount = Math.Max(PhysicalDataGroupNum, LogicalDataGroupCount);
            int maxScan = 0;
            foreach (ModuleInIrRegularCabinet module in modules)
            {
                foreach (ModuleGroupInCabinet group in module.GroupInfoInCabinet)
                {
                    if (group != null && group.groupIndex >= 0)
                    {
                        groupCount = Math.Max(groupCount, group.groupIndex + 1);
                    }
                }
                maxScan = Math.Max(maxScan, (int)module.ModuleProperty.ScanType);
            }

            // 每个数据组的总点数和各级联序号的点数
            int[] groupTotal = new int[groupCount];
            Dictionary<int, SortedDictionary<int, int>> connectPoints = new Dictionary<int, SortedDictionary<int, int>>();
            foreach (ModuleInIrRegularCabinet module in modules)
            {
                foreach (ModuleGroupInCabinet group in module.GroupInfoInCabinet)
                {
                    if (group == null || group.groupIndex < 0)
                    {
                        continue;
                    }
                    groupTotal[group.groupIndex] += module.ModuleProperty.TotalPointInTable;
                    SortedDictionary<int, int> perConnect;
                    if (!connectPoints.TryGetValue(group.groupIndex, out perConnect))
                    {
                        perConnect = new SortedDictionary<int, int>();
                        connectPoints.Add(group.groupIndex, perConnect);
                    }
                    int count;
                    perConnect.TryGetValue(group.connectIndex, out count);
                    perConnect[group.connectIndex] = count + module.ModuleProperty.TotalPointInTable;
                }
            }
            int maxPoints = groupTotal.Length == 0 ? 0 : groupTotal.Max();

            // [组][扫描][位置] = 箱体像素序号
            int[,,] table = new int[groupCount, maxScan, maxPoints];
            for (int g = 0; g < groupCount; g++)
            {
                for (int s = 0; s < maxScan; s++)
                {
                    for (int p = 0; p < maxPoints; p++)
                    {
                        table[g, s, p] = PUMPDATAFLAG;
                    }
                }
            }

            foreach (ModuleInIrRegularCabinet module in modules)
            {
                IrregularPointInfo[] points = module.ModuleProperty.IrregularPointInfoArray;
                if (points == null)
                {
                    continue;
                }
                foreach (IrregularPointInfo point in points)
                {
                    if (point == null || point.PointX < 0 || point.PointY < 0
                        || point.DG < 0 || point.DG >= module.GroupInfoInCabinet.Count)
                    {
                        continue;
                    }
                    ModuleGroupInCabinet group = module.GroupInfoInCabinet[point.DG];
                    if (group == null || group.groupIndex < 0 || point.Scan < 0 || point.Scan >= maxScan)
                    {
                        continue;
                    }
                    // 前面补空的点数 + 级联在它前面（序号更大）的模组的点数 + 模组内位置
                    int start = maxPoints - groupTotal[group.groupIndex];
                    foreach (KeyValuePair<int, int> pair in connectPoints[group.groupIndex])
                    {
                        if (pair.Key > group.connectIndex)
                        {
                            start += pair.Value;
                        }
                    }
                    int pos = start + point.Pos;
                    if (pos < 0 || pos >= maxPoints)
                    {
                        continue;
                    }
                    int x = module.XInCabinet + point.PointX;
                    int y = module.YInCabinet + point.PointY;
                    table[group.groupIndex, point.Scan, pos] = y * width + x;
                }
            }

            int[] order = isSupportLowLatencyPointTable ? GetLowLatencyOrder(maxPoints) : null;
            bool threeBytes = isThreeBytes && !property.IsTwentyDataGroup;
            int pointLength = property.IsSupportHighLoad ? (threeBytes ? 3 : 4) : 2;
            int flag = threeBytes ? THREELENPUMPDATAFLAG : PUMPDATAFLAG;

            byte[] bytes = new byte[maxScan * maxPoints * groupCount * pointLength];
            int index = 0;
            for (int s = 0; s < maxScan; s++)
            {
                int moduleScan = s;
                if (scanLineArray != null && s < scanLineArray.Length && scanLineArray[s] < maxScan)
                {
                    moduleScan = scanLineArray[s];
                }
                for (int p = 0; p < maxPoints; p++)
                {
                    int pointIndex = order == null ? p : order[p];
                    for (int g = 0; g < groupCount; g++)
                    {
                        int value = table[g, moduleScan, pointIndex];
                        if (value == PUMPDATAFLAG)
                        {
                            value = flag;
                        }
                        for (int b = 0; b < pointLength; b++)
                        {
                            bytes[index++] = (byte)(value >> (8 * b));
                        }
                    }
                }
            }
            _pointTableData = bytes;
            return bytes;
        }

        /// <summary>
        /// 模组按X从小到大、X相同时按Y从小到大排序；没有模组属性或连接信息的模组不参与计算。
        /// </summary>
        private List<ModuleInIrRegularCabinet> SortModules()
        {
            if (ModuleListInCabinet == null)
            {
                return new List<ModuleInIrRegularCabinet>();
            }
            return ModuleListInCabinet
                .Where(m => m != null && m.ModuleProperty != null && m.GroupInfoInCabinet != null)
                .OrderBy(m => m.XInCabinet)
                .ThenBy(m => m.YInCabinet)
                .ToList();
        }

        /// <summary>
        /// low latency点表的点顺序：按芯片通道逐个取点，如8点4通道为 0,4,1,5,2,6,3,7。
        /// </summary>
        private static int[] GetLowLatencyOrder(int pointCount)
        {
            int channelNum = CustomTransform.chipChannelCount;
            int[] order = new int[pointCount];
            int next = 0;
            for (int channel = 0; channel < channelNum && next < pointCount; channel++)
            {
                for (int p = channel; p < pointCount; p += channelNum)
                {
                    order[next++] = p;
                }
            }
            return order;
        }

        #endregion

        #region 接口 ICopy 的实现 : 复制、克隆

        public object Clone()
        {
            IrRegularCabinetProperty newObj = new IrRegularCabinetProperty();
            if (!CopyTo(newObj))
            {
                return null;
            }
            return newObj;
        }

        /// <summary>
        /// 复制；模组和点表都复制一份，不与目标共用。
        /// </summary>
        public bool CopyTo(object obj)
        {
            IrRegularCabinetProperty dest = obj as IrRegularCabinetProperty;
            if (dest == null)
            {
                return false;
            }
            dest.Name = this.Name;
            dest.CabinetVersion = this.CabinetVersion;
            dest.PhysicalDataGroupNum = this.PhysicalDataGroupNum;
            dest.LogicalDataGroupCount = this.LogicalDataGroupCount;
            dest.PumpModel = this.PumpModel;
            dest.pumpGroupsLines = this.pumpGroupsLines == null ? null : (byte[])this.pumpGroupsLines.Clone();
            dest._pointTableData = this._pointTableData == null ? null : (byte[])this._pointTableData.Clone();
            if (this.ModuleListInCabinet == null)
            {
                dest.ModuleListInCabinet = null;
            }
            else
            {
                dest.ModuleListInCabinet = new List<ModuleInIrRegularCabinet>();
                foreach (ModuleInIrRegularCabinet module in this.ModuleListInCabinet)
                {
                    dest.ModuleListInCabinet.Add(module == null ? null : (ModuleInIrRegularCabinet)module.Clone());
                }
            }
            return true;
        }

        #endregion
    }
}

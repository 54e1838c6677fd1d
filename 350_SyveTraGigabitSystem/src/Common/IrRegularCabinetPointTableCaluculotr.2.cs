/*
 * Builds an IrRegularCabinetPointTableProperty from a ScanBoardProperty by decoding the cabinet's
 * raw pump bytes into per-group or whole-cabinet pump lines. Those lines are then resolved against
 * the cabinet's module layout into per-group point offset tables, per-module line shifts and the
 * width or height taken up by pumped lines. GetIrRegularCabinetPumpProperty is the only public
 * entry: it decodes with GetpumpGroupsLines, fills the tables with GetCabinetPumpInfo and reads
 * the size back with CalWidthAndHightAffetPump. GetCabinetPumpInfo must run its steps in a fixed
 * order, because each one mutates the same IrRegularCabinetPumpProperty that the next step reads.
 * The data direction of the first module decides throughout whether rows or columns are counted,
 * and exceptions inside the try blocks fall back to a disabled pump description or a zero Point.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 计算反射虫无规则箱体扫描点表
    /// </summary>
    public class IrRegularCabinetPointTableCaluculotr
    {
        /// <summary>
        ///获取反射虫不规则箱体设置属性
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <returns></returns>
        public IrRegularCabinetPointTableProperty GetIrRegularCabinetPumpProperty(ScanBoardProperty scanBdProperty)
        {
            // A null board yields a default property with nothing copied. Otherwise pump info is
            // derived only when the cabinet description exists, while the flag fields below are
            // copied for every non-null board.
            IrRegularCabinetPointTableProperty irSettingProperty = new IrRegularCabinetPointTableProperty();
            if (scanBdProperty == null)
            {
                return irSettingProperty;
            }

            if (scanBdProperty.IrCabinetProp != null)
            {
                IrRegularCabinetPumpProperty cabinetPumpInfo = GetpumpGroupsLines(scanBdProperty.IrCabinetProp);
                // GetCabinetPumpInfo fills cabinetPumpInfo in place and returns false only from
                // its catch block. The half-filled object is then swapped for a disabled one, so
                // no partial tables reach the result.
                if (!GetCabinetPumpInfo(cabinetPumpInfo, scanBdProperty.IrCabinetProp))
                {
                    cabinetPumpInfo = new IrRegularCabinetPumpProperty() { IsEnable = false };
                }
                irSettingProperty.CabinetPumpInfo = cabinetPumpInfo;
                // The size is computed from the same object that was just stored, so the reported
                // reduction matches the stored pump info.
                irSettingProperty.WidthAndHight = CalWidthAndHightAffetPump(cabinetPumpInfo,scanBdProperty);
            }
            irSettingProperty.IsDExtend = scanBdProperty.IsDExtendMode;
            irSettingProperty.Is64DataGroup = scanBdProperty.Is64DataGroup;
            irSettingProperty.IsSymmetricalOutput = scanBdProperty.IsSymmetricalOutputMode;
            irSettingProperty.IsTwentyDataGroup = scanBdProperty.TwentyDataGroupEnable;
            irSettingProperty.ScreenDriveType = scanBdProperty.StandardLedModuleProp.ScreenDriveType;
            irSettingProperty.IsOpenExchange = scanBdProperty.IsOpen5958Exchange;
            irSettingProperty.IsSupportHighLoad = scanBdProperty.IsSupportHighLoad;
            irSettingProperty.ScanSequenceAdjustEn = scanBdProperty.ScanSequenceAdjustEn;
            irSettingProperty.Width = scanBdProperty.Width;
            return irSettingProperty;
        }

        private Point CalWidthAndHightAffetPump(IrRegularCabinetPumpProperty cabinetPumpInfo, ScanBoardProperty scanBdProperty)
        {
            // Returns (0,0) for missing input, for any model other than per-group or per-cabinet,
            // and for any exception thrown while reading the module list, such as an empty
            // ModuleListInCabinet or an empty Min/Max sequence.
            if (cabinetPumpInfo == null  ||  scanBdProperty == null || scanBdProperty.IrCabinetProp == null)
            {
                return new Point(0, 0);
            }
            try
            {
                if (cabinetPumpInfo.pumpModel == PumpModel.pumpByGroup)
                {
                    return CalWidthAndHightAffetPumpByGroup(cabinetPumpInfo, scanBdProperty);
                }
                else if(cabinetPumpInfo.pumpModel == PumpModel.pumpByCabinet)
                {
                    return CalWidthAndHightAffetPumpByCabinet(cabinetPumpInfo, scanBdProperty);
                }
                else
                {
                    return new Point(0, 0);
                }
            }
            catch
            {
                return new Point(0, 0);
            }
        }

        private Point CalWidthAndHightAffetPumpByCabinet(IrRegularCabinetPumpProperty cabinetPumpInfo, ScanBoardProperty scanBdProperty)
        {
            // Only the first module's data direction is consulted. Right-to-left data counts
            // pumped lines against the height (Y), every other direction against the width (X),
            // and each cabinet line removes one line, so three lines give (0,3) or (3,0).
            DataDirectionType dataDirectionType = scanBdProperty.IrCabinetProp.ModuleListInCabinet[0].ModuleProperty.DataDirectType;
            if (dataDirectionType == DataDirectionType.DataRightLeft)
            {
                return new Point() { X = 0, Y = cabinetPumpInfo.pumpLinesByCabinet.Count };
            }
            else
            {
                return new Point() { X = cabinetPumpInfo.pumpLinesByCabinet.Count, Y = 0  };
            }
        }

        private Point CalWidthAndHightAffetPumpByGroup(IrRegularCabinetPumpProperty cabinetPumpInfo, ScanBoardProperty scanBdProperty)
        {
            // The per-group size is read from the modules at the far end of the data path, because
            // their stored shift already includes the pumped lines of every earlier module in the
            // same column or row (see GetMoudleMove).
            DataDirectionType dataDirectionType = scanBdProperty.IrCabinetProp.ModuleListInCabinet[0].ModuleProperty.DataDirectType;
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> MoudleList = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();
            List<int> moduelMoves = new List<int>();
            // For right-to-left data the end modules are those with the largest YInCabinet; for
            // other directions they are those with the largest XInCabinet.
            if (dataDirectionType == DataDirectionType.DataRightLeft)
            {
                IEnumerable<int> xList = scanBdProperty.IrCabinetProp.ModuleListInCabinet.Select(w => w.YInCabinet);
                int boards = xList.Max();
                MoudleList = scanBdProperty.IrCabinetProp.ModuleListInCabinet.FindAll(w => w.YInCabinet == boards);
            }
            else
            {
                IEnumerable<int> xList = scanBdProperty.IrCabinetProp.ModuleListInCabinet.Select(w => w.XInCabinet);
                int boards = xList.Max();
                MoudleList = scanBdProperty.IrCabinetProp.ModuleListInCabinet.FindAll(w => w.XInCabinet == boards);
            }
            // For each end module, each (group, connect) entry adds its stored shift from
            // PumpGroupsMoves to its own pump-line count. The module keeps its largest entry, and
            // a missing key counts as a shift of 0.
            MoudleList.ForEach(w => 
            {
                List<int>  oneModuelMoves = new List<int>();
                w.GroupInfoInCabinet.ForEach(groupAndConnect =>
                {
                    Tuple<int, int> module = new Tuple<int, int>(groupAndConnect.groupIndex, groupAndConnect.connectIndex);
                    int move = 0;
                    if (cabinetPumpInfo.PumpGroupsMoves.ContainsKey(module))
                    {
                        move = move + cabinetPumpInfo.PumpGroupsMoves[module];
                    }
                    int num = cabinetPumpInfo.pumpGroupsLines.FindAll(ww => ww.Group == module.Item1 && ww.Connect == module.Item2).Count;
                    move = move + num;
                    oneModuelMoves.Add(move);
                });
                moduelMoves.Add(oneModuelMoves.Max());
            });
            // The smallest total among the end modules is reported. For example, end-module totals
            // of 3 and 5 give (3,0) for non-right-to-left data.
            if (dataDirectionType == DataDirectionType.DataRightLeft)
            {
                return new Point() { X = 0, Y = moduelMoves.Min() };
            }
            else
            {
                return new Point() { X = moduelMoves.Min(), Y = 0};
            }
        }


        /// <summary>
        /// 解析IrRegularCabinetProperty中的pumpGroupsLines数据，得到抽行信息
        /// </summary>
        /// <param name="cabinetPumpInfo"></param>
        /// <param name="IrCabinetProp"></param>
        /// <returns></returns>
        private bool GetCabinetPumpInfo(IrRegularCabinetPumpProperty cabinetPumpInfo, IrRegularCabinetProperty IrCabinetProp)
        {
            //默认无抽行
            if (cabinetPumpInfo == null || cabinetPumpInfo.pumpModel == PumpModel.NoPump || (cabinetPumpInfo.pumpModel == PumpModel.pumpByGroup && (cabinetPumpInfo.pumpGroupsLines == null || cabinetPumpInfo.pumpGroupsLines.Count == 0)) || (cabinetPumpInfo.pumpModel == PumpModel.pumpByCabinet && (cabinetPumpInfo.pumpLinesByCabinet == null || cabinetPumpInfo.pumpLinesByCabinet.Count == 0)))
            {
                //解析失败，默认无抽行
                return true;
            }
            else
            {
                // The steps below must keep this order: split modules, take the maximum table
                // size, normalise pump lines, drop unmatched lines, then build tables and shifts.
                // The nothing-to-pump case above returns true without setting IsEnable.
                try
                {
                    DataDirectionType dataDirectType = IrCabinetProp.ModuleListInCabinet[0].ModuleProperty.DataDirectType;
                    // This may return the cabinet's own list when no module carries more than one
                    // group; the later steps only read the module list.
                    List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet = InIrRegularCabinets(IrCabinetProp, dataDirectType);
                    // Max throws on an empty module list, which lands in the catch below.
                    int maxSumOfScanPointInGroup = GetMaxSumOfScanPointInGroup(moduleListInCabinet);
                    // This mutates pumpGroupsLines. Per-group lines get their Connect renumbered,
                    // and cabinet lines are expanded into per-group lines, so every later step
                    // works with (Group, Connect, Line) entries.
                    GetPumpInfoByGroup(cabinetPumpInfo, moduleListInCabinet, dataDirectType);
                    // This has to follow the renumbering, because matching is done on the
                    // renumbered Connect values.
                    EliminateInvalidData(cabinetPumpInfo, moduleListInCabinet);
                    // Lists only the groups that still have lines after the filtering.
                    List<int> pumpGroupList = cabinetPumpInfo.pumpGroupsLines.Select(w => w.Group).Distinct().ToList();
                    //获得各个组所对应的所有模组
                    List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> pumpModule = moduleListInCabinet.FindAll(w => cabinetPumpInfo.pumpGroupsLines.Exists( pumpLine=> pumpLine.Group == w.GroupInfoInCabinet[0].groupIndex)); 
                    // Fills CabinetPumpInfo with one offset table per group.
                    GetCabinetPump(pumpGroupList, pumpModule, cabinetPumpInfo, dataDirectType, maxSumOfScanPointInGroup);
                    // Runs after the tables are built; it fills PumpGroupsMoves, which
                    // CalWidthAndHightAffetPumpByGroup reads later.
                    GetModulePumpLine(dataDirectType, cabinetPumpInfo, moduleListInCabinet);
                    cabinetPumpInfo.IsEnable = true;
                    return true;
                }
                catch
                {
                    // Only the local parameter is replaced here. The caller acts on the false
                    // return and substitutes its own disabled object.
                    cabinetPumpInfo = new IrRegularCabinetPumpProperty() { IsEnable = false };
                    return false;
                }
            }
        }

        private void GetPumpInfoByGroup(IrRegularCabinetPumpProperty cabinetPumpInfo, List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet, DataDirectionType dataDirectType)
        {
            // In per-group mode the stored Connect is counted from the other end and becomes
            // (modules in the group - Connect - 1). With four modules in group 2, a line given for
            // connect 0 moves to connect 3, and connect 3 moves to 0. Only Item1 of each tuple is
            // compared, so the count is the number of module entries in that group.
            if (cabinetPumpInfo.pumpModel == PumpModel.pumpByGroup)
            {
                IEnumerable<Tuple<int, int>> allConnectList = moduleListInCabinet.Select(module => new Tuple<int, int>(module.GroupInfoInCabinet[0].groupIndex, module.GroupInfoInCabinet[0].groupIndex));
                cabinetPumpInfo.pumpGroupsLines.ForEach(onePump =>
                {
                    onePump.Connect = allConnectList.Count(oneConnect => oneConnect.Item1 == onePump.Group) - onePump.Connect - 1;
                });
            }
            else
            {
                // Per-cabinet mode has no per-group lines yet. Each cabinet line is expanded into
                // one entry for every module it crosses, and pumpLinesByCabinet is kept for the
                // size and shift calculations.
                cabinetPumpInfo.pumpGroupsLines = new List<PumpGroupsLine>();
                cabinetPumpInfo.pumpLinesByCabinet.ForEach(line =>
                {
                    List<PumpGroupsLine> lines = GetPumpGroupsFromPumpCabinet(moduleListInCabinet, line, dataDirectType);
                    cabinetPumpInfo.pumpGroupsLines.AddRange(lines);
                });
            }
        }

        /// <summary>
        /// 获取每个箱体拆分出的抽行
        /// </summary>
        /// <param name="moduleListInCabinet"></param>
        /// <param name="line"></param>
        private List<PumpGroupsLine> GetPumpGroupsFromPumpCabinet(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet,int line, DataDirectionType dataDirectType)
        {
            if (dataDirectType == DataDirectionType.DataLeftRight)
            {
                List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleList = moduleListInCabinet.FindAll(oneGroup => oneGroup.XInCabinet <= line && line < oneGroup.XInCabinet + oneGroup.PixelColInCabinet);
                List<PumpGroupsLine> res = new List<PumpGroupsLine>();
                moduleList.ForEach(modele=>
                {
                    res.Add(new PumpGroupsLine() 
                    {
                        Group = modele.GroupInfoInCabinet[0].groupIndex,
                        Connect = modele.GroupInfoInCabinet[0].connectIndex,
                        Line = line - modele.XInCabinet,
                    });
                });
                return res;
            }
            else
            {
                List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleList = moduleListInCabinet.FindAll(oneGroup => oneGroup.YInCabinet <= line && line < oneGroup.YInCabinet + oneGroup.PixelRowInCabinet);
                List<PumpGroupsLine> res = new List<PumpGroupsLine>();
                moduleList.ForEach(modele =>
                {
                    res.Add(new PumpGroupsLine()
                    {
                        Group = modele.GroupInfoInCabinet[0].groupIndex,
                        Connect = modele.GroupInfoInCabinet[0].connectIndex,
                        Line = line - modele.YInCabinet,
                    });
                });
                return res;
            }
        }

        /// <summary>
        /// 计算整个箱体的抽行
        /// </summary>
        private void GetCabinetPump(List<int> pumpGroupList, List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> pumpModule,
                                        IrRegularCabinetPumpProperty cabinetPumpInfo,
                                        DataDirectionType dataDirectType,
                                        int maxSumOfScanPointInGroup)
        {
            // No module belongs to a group with pump lines, so no table is built.
            if (pumpModule == null || pumpModule.Count == 0)
            {
                return;
            }

            // The scan count comes from the first pump module and is used for every group, so each
            // group's ABCD code needs at least this many entries.
            int scanCount = (int)pumpModule[0].ModuleProperty.ScanType;

            // PointTableData holds two bytes per point. Right-to-left data reads the odd byte of
            // each pair, and other directions read the even byte.
            int firstPointOfFPGA = dataDirectType == DataDirectionType.DataRightLeft ? 1 : 0;
            //组在这里充当芯片的作用，同一个组内的扫描是相同的，箱体内的所有模组共执行以下代码
            for (int i = 0; i < pumpGroupList.Count; i++)
            {
                //找出该组所对应的抽行组划分
                List<PumpGroupsLine> pumpLinesPerGroup = cabinetPumpInfo.pumpGroupsLines.FindAll(w => w.Group == pumpGroupList[i]);
                //找出该组所在的所有模组 
                List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> groupModules = pumpModule.FindAll(w => w.GroupInfoInCabinet[0].groupIndex == pumpGroupList[i]);
                //按照连接号从小到大排序
                groupModules = groupModules.OrderBy(w => w.GroupInfoInCabinet[0].connectIndex).ToList();
                // The code and point table of the module with the lowest connect index stand for
                // the whole group.
                byte[] ABCDCode = CalScanABCDCode(groupModules.First().ModuleProperty, scanCount);
                byte[] PointTableData = groupModules.First().ModuleProperty.PointTableData;
                // Gives the number of points per scan, at two bytes per point.
                int oneScanLisNum = PointTableData.Length / 2;

                // This is the negated position of code value 0 in the ABCD sequence, so adding
                // scanNum below aligns the table with the scan whose code is 0. When 0 is absent
                // the offset is 0.
                int zeroPointOfFPGA = 0 - GetABCDIndex(ABCDCode, 0);

                // Each group's table is keyed first by the ABCD code value of each scan, then by
                // point index.
                cabinetPumpInfo.CabinetPumpInfo.Add(pumpGroupList[i], new Dictionary<int, Dictionary<int, int>>());
                //扫描次数
                for (int scanNum = 0; scanNum < scanCount; scanNum++)
                {
                    cabinetPumpInfo.CabinetPumpInfo[pumpGroupList[i]].Add((int)ABCDCode[scanNum], new Dictionary<int, int>());
                    // Tables shorter than the longest in the cabinet are padded at the front, and
                    // this value is the pad count. For example, a 24-byte table (12 points)
                    // against a maximum of 16 gives 4 padded points.
                    int sumOfScanPointInGroup = maxSumOfScanPointInGroup - oneScanLisNum; // group中第几个插值点
                    for (int noDataIndex = 0; noDataIndex < sumOfScanPointInGroup; noDataIndex++)
                    {
                        for (int yInIrRegularCabinet = 0; yInIrRegularCabinet < groupModules.Count; yInIrRegularCabinet++)
                        {
                            // Each module of the group owns a block of maxSumOfScanPointInGroup
                            // keys. With a maximum of 16, the module at index 1 uses keys 16 to
                            // 31, and its pad keys 16 to 19 get 0.
                            cabinetPumpInfo.CabinetPumpInfo[pumpGroupList[i]][(int)ABCDCode[scanNum]].Add(yInIrRegularCabinet * maxSumOfScanPointInGroup + noDataIndex, 0);
                        }
                    }
                    for (int scanIndex = sumOfScanPointInGroup; scanIndex < maxSumOfScanPointInGroup; scanIndex++)
                    {
                        for (int yInIrRegularCabinet = 0; yInIrRegularCabinet < groupModules.Count; yInIrRegularCabinet++)
                        {
                            int pointIndex = (scanIndex - sumOfScanPointInGroup) * 2 + firstPointOfFPGA;
                            int lineOfPumpModule = PointTableData[pointIndex] + scanNum + zeroPointOfFPGA;
                            int connectOfPumpModule = groupModules[yInIrRegularCabinet].GroupInfoInCabinet[0].connectIndex;

                            bool isLineExisted = pumpLinesPerGroup.Exists(w => w.Line == lineOfPumpModule && w.Connect == connectOfPumpModule);
                            if (isLineExisted)
                            {
                                cabinetPumpInfo.CabinetPumpInfo[pumpGroupList[i]][(int)ABCDCode[scanNum]].Add(yInIrRegularCabinet * maxSumOfScanPointInGroup + scanIndex, 0xffff);
                            }
                            else
                            {
                                int upNumbers = GetUpNumber(pumpLinesPerGroup, lineOfPumpModule, connectOfPumpModule);
                                cabinetPumpInfo.CabinetPumpInfo[pumpGroupList[i]][(int)ABCDCode[scanNum]].Add(yInIrRegularCabinet * maxSumOfScanPointInGroup + scanIndex, upNumbers);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取各个组中具有最多数据扫描IC的数目
        /// </summary>
        /// <param name="moduleListInCabinet"></param>
        /// <returns></returns>
        private int GetMaxSumOfScanPointInGroup(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet)
        {
            // Yields the largest TotalPointInTable of any module entry, which sets the size of
            // every module's block of keys.
            IEnumerable<int> sampleList = moduleListInCabinet.Select(modue => modue.ModuleProperty.TotalPointInTable);
            return sampleList.Max();
        }

        /// <summary>
        /// 获取一个偏移值
        /// </summary>
        /// <param name="lineList"></param>
        /// <returns></returns>
        private int GetUpNumber(List<PumpGroupsLine> lineList, int lineOfPumpModule, int connectOfPumpModule)
        {
            int sum = 0;
            // Group is not checked because the caller passes only one group's lines; only lines
            // strictly below on the same connect are counted.
            sum = lineList.FindAll(ww => ww.Line < lineOfPumpModule && ww.Connect == connectOfPumpModule).Count;
            return sum;
        }

        /// <summary>
        /// 获取模组线偏移
        /// </summary>
        private void GetModulePumpLine( DataDirectionType dataDirectType, IrRegularCabinetPumpProperty cabinetPumpInfo, List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>  moduleListInCabinet)
        {
            // In per-group mode a module's shift is the total pump-line count of the modules
            // before it along the data direction. Only nonzero shifts are stored, so a missing key
            // means no shift.
            if (cabinetPumpInfo.pumpModel == PumpModel.pumpByGroup)
            {
                moduleListInCabinet.ForEach(module =>
                {
                    int move = GetMoudleMove(module, dataDirectType, cabinetPumpInfo, moduleListInCabinet);
                    if (move != 0)
                    {
                        cabinetPumpInfo.PumpGroupsMoves.Add(new Tuple<int, int>(module.GroupInfoInCabinet[0].groupIndex, module.GroupInfoInCabinet[0].connectIndex), move);
                    }
                });
            }
            else
            {
                moduleListInCabinet.ForEach(module =>
                {
                    int num = 0;
                    if (dataDirectType == DataDirectionType.DataRightLeft)
                    {
                        num = cabinetPumpInfo.pumpLinesByCabinet.FindAll(w => w < module.YInCabinet).Count;
                    }
                    else
                    {
                        num = cabinetPumpInfo.pumpLinesByCabinet.FindAll(w => w < module.XInCabinet).Count;
                    }
                    if (num != 0)
                    {
                        // Keys are (group, connect) pairs taken from the module's first group
                        // entry, matching the lookups in CalWidthAndHightAffetPumpByGroup.
                        cabinetPumpInfo.PumpGroupsMoves.Add(new Tuple<int, int>(module.GroupInfoInCabinet[0].groupIndex, module.GroupInfoInCabinet[0].connectIndex), num);
                    }
                });
            }
        }

        /// <summary>
        /// 获取一个模组的偏移数
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        private int GetMoudleMove(IrRegularCabinetProperty.ModuleInIrRegularCabinet module, DataDirectionType dataDirectType, IrRegularCabinetPumpProperty cabinetPumpInfo, List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet)
        {
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> shouldAddList = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();
            // For right-to-left data the earlier modules are those in the same column (same X)
            // with a smaller Y. For other directions they are those in the same row with a smaller
            // X.
            if (dataDirectType == DataDirectionType.DataRightLeft)
            {
                 shouldAddList = moduleListInCabinet.FindAll(w => w.XInCabinet == module.XInCabinet && w.YInCabinet < module.YInCabinet);
            }
            else
            {
                shouldAddList = moduleListInCabinet.FindAll(w => w.YInCabinet == module.YInCabinet && w.XInCabinet < module.XInCabinet);
            }
            // A module with no earlier neighbour has no shift.
            if (shouldAddList == null || shouldAddList.Count == 0)
            {
                return 0;
            }
            else
            {
                int allMove = 0;
                // Sums the pump-line counts of the earlier modules; neighbours with 2 and 1 lines
                // give 3.
                shouldAddList.ForEach(w => 
                {
                    int oneMove = cabinetPumpInfo.pumpGroupsLines.FindAll(lineInfo=> lineInfo.Group == w.GroupInfoInCabinet[0].groupIndex && lineInfo.Connect == w.GroupInfoInCabinet[0].connectIndex).Count;
                    allMove += oneMove;
                });
                return allMove;
            }
        }

        /// <summary>
        /// 剔除掉不合逻辑的数据
        /// </summary>
        /// <param name="cabinetPumpInfo"></param>
        /// <param name="moduleListInCabinet"></param>
        private void EliminateInvalidData(IrRegularCabinetPumpProperty cabinetPumpInfo, List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet)
        {
            //剔除掉不合理的组
            cabinetPumpInfo.pumpGroupsLines.RemoveAll(w =>
                {
                    // A line survives only if some module's first group entry has the same group
                    // and connect. Only the first entry is checked, which covers every group once
                    // InIrRegularCabinets has split multi-group modules.
                    int index = moduleListInCabinet.FindIndex(Model => Model.GroupInfoInCabinet[0].connectIndex == w.Connect && Model.GroupInfoInCabinet[0].groupIndex == w.Group);
                    return index == -1;
                });
        }

        /// <summary>
        /// 解析抽行信息,抽象所有的抽行组
        /// </summary>
        /// <param name="irCabinetProp"></param>
        /// <returns></returns>
        private IrRegularCabinetPumpProperty GetpumpGroupsLines(IrRegularCabinetProperty irCabinetProp)
        {
            // The default object is returned when there are no raw pump bytes.
            IrRegularCabinetPumpProperty cabinetPumpInfo = new IrRegularCabinetPumpProperty();
            //没有抽行
            if (irCabinetProp == null || irCabinetProp.pumpGroupsLines == null)
            {
                return cabinetPumpInfo;
            }

            if (irCabinetProp.PumpModel == 2) //每组线偏移
            {
                List<PumpGroupsLine> pumpGroupsLine = new List<PumpGroupsLine>();
                for (int i = 0; i < irCabinetProp.pumpGroupsLines.Length / 3; i++)
                {
                    pumpGroupsLine.Add(new PumpGroupsLine() 
                    {
                        Group = irCabinetProp.pumpGroupsLines[3 * i],
                        Connect = irCabinetProp.pumpGroupsLines[3 * i+1],
                        Line = irCabinetProp.pumpGroupsLines[3 * i+2],
                    });
                }
                cabinetPumpInfo.pumpGroupsLines = pumpGroupsLine;
                cabinetPumpInfo.pumpModel = PumpModel.pumpByGroup;
            }
            else if (irCabinetProp.PumpModel == 1)
            {
                List<int> pumpLines = new List<int>();
                for (int i = 0; i < irCabinetProp.pumpGroupsLines.Length / 2; i++)
                {
                    pumpLines.Add((irCabinetProp.pumpGroupsLines[2 * i] << 8) + irCabinetProp.pumpGroupsLines[2 * i + 1]);
                }
                cabinetPumpInfo.pumpLinesByCabinet = pumpLines;
                cabinetPumpInfo.pumpModel = PumpModel.pumpByCabinet;
            }
            else
            {
                // Any other model value becomes NoPump, which GetCabinetPumpInfo treats as nothing
                // to do.
                cabinetPumpInfo.pumpModel = PumpModel.NoPump;
            }

            return cabinetPumpInfo;
        }

        /// <summary>
        /// 根据CheckBox数据计算扫描扫描ABCD码值
        /// </summary>
        /// <param name="scan"></param>
        /// <returns></returns>
        private byte[] CalScanABCDCode(LEDModuleProperty moduleProperty, int scan)
        {
            // NewScanABCDCode is preferred whenever it passes the check; otherwise ScanABCDCode is
            // used.
            if (VertifyNewScanABCDCodeEnable(moduleProperty.NewScanABCDCode, scan))
            {
                return moduleProperty.NewScanABCDCode;
            }
            else
            {
                return moduleProperty.ScanABCDCode;
            }
        }

        private bool VertifyNewScanABCDCodeEnable(byte[] newScanABCDCode, int scan)
        {
            // The code is accepted when one of its first scan entries equals scan - 1, for example
            // 15 for 16 scans. The array needs at least scan entries.
            for (int i = 0; i < scan; i++)
            {
                if (newScanABCDCode[i] == (scan - 1))
                {
                    return true;
                }
            }
            return false;
        }

        private int GetABCDIndex(byte[] ABCDCode, int value)
        {
            // Returns the first matching position. A missing value also returns 0, the same as a
            // match at position 0.
            for (int i = 0; i < ABCDCode.Length; i++)
            {
                if (ABCDCode[i] == value)
                {
                    return i;
                }
            }
            //默认  不在返回第一个
            return 0;
        }

        /// <summary>
        /// 到处不规则箱体的摸索列表
        /// </summary>
        /// <param name="irRegularCabinetProperty"></param>
        /// <param name="dataDirectType"></param>
        /// <returns></returns>
        private List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> InIrRegularCabinets(IrRegularCabinetProperty irRegularCabinetProperty, DataDirectionType dataDirectType)
        {

            // When no module needs splitting, the cabinet's own list instance is returned
            // unchanged.
            if (!IsNeedRecombineIrRegularCabinets(irRegularCabinetProperty.ModuleListInCabinet))
            {
                return irRegularCabinetProperty.ModuleListInCabinet;
            }
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> ModuleListInCabinet = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();

            if (dataDirectType == DataDirectionType.DataRightLeft)
            {
                // Right-to-left data splits modules by rows. Each group gets an integer share of
                // PixelRowInCabinet, and its Y is moved by StartPositionOfDataGroup[i]. For
                // example, 64 rows, 2 groups and starts [0,32] give two 32-row entries at Y and
                // Y+32.
                irRegularCabinetProperty.ModuleListInCabinet.ForEach(m =>
                {
                    for (int i = 0; i < m.GroupInfoInCabinet.Count; i++)
                    {
                        ModuleListInCabinet.Add(new IrRegularCabinetProperty.ModuleInIrRegularCabinet()
                        {
                            GroupInfoInCabinet = new List<IrRegularCabinetProperty.ModuleGroupInCabinet>() { m.GroupInfoInCabinet[i] },
                            ModuleProperty = m.ModuleProperty,
                            PixelColInCabinet = m.PixelColInCabinet,
                            PixelRowInCabinet = m.PixelRowInCabinet / m.GroupInfoInCabinet.Count,
                            XInCabinet = m.XInCabinet,
                            YInCabinet = m.YInCabinet + m.ModuleProperty.StartPositionOfDataGroup[i]
                        });
                    }
                });
            }
            else
            {
                // Other directions split modules by columns in the same way, dividing
                // PixelColInCabinet and moving X by each group's start position.
                irRegularCabinetProperty.ModuleListInCabinet.ForEach(m =>
                {
                    for (int i = 0; i < m.GroupInfoInCabinet.Count; i++)
                    {
                        ModuleListInCabinet.Add(new IrRegularCabinetProperty.ModuleInIrRegularCabinet()
                        {
                            GroupInfoInCabinet = new List<IrRegularCabinetProperty.ModuleGroupInCabinet>() { m.GroupInfoInCabinet[i] },
                            ModuleProperty = m.ModuleProperty,
                            PixelColInCabinet = m.PixelColInCabinet / m.GroupInfoInCabinet.Count,
                            PixelRowInCabinet = m.PixelRowInCabinet,
                            XInCabinet = m.XInCabinet + m.ModuleProperty.StartPositionOfDataGroup[i],
                            YInCabinet = m.YInCabinet
                        });
                    }
                });
            }
            return ModuleListInCabinet;
        }

        /// <summary>
        /// 判断等否重组
        /// </summary>
        /// <param name="moduleListInCabinet"></param>
        /// <returns></returns>
        private bool IsNeedRecombineIrRegularCabinets(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet)
        {
            for (int i = 0; i < moduleListInCabinet.Count; i++)
            {
                // One module with more than one group is enough to require splitting the whole
                // list.
                if (moduleListInCabinet[i].GroupInfoInCabinet.Count > 1)
                {
                    return true;
                }
            }
            return false;
        }
    }
}

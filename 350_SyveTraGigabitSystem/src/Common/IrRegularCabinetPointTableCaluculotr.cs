/*
 * Builds the intermediate pump data that a scan board's irregular cabinet needs for its complex
 * point table. GetIrRegularCabinetPumpProperty parses the cabinet's raw pump array into either
 * per-group lines or whole-cabinet lines. GetCabinetPumpInfo then expands them into a per-group,
 * per-scan-code table of point values and a map of how many lines each module is shifted. The
 * caller uses these to derive the width or height growth and copies the board's mode flags. The
 * helpers read and mutate one shared IrRegularCabinetPumpProperty in sequence, so the step order
 * in GetCabinetPumpInfo matters. Exceptions inside the pump and size calculations are caught and
 * become a disabled pump record or a zero size.
 */
namespace SyveTra.GigabitSystem.Common
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;

    /// <summary>
    /// 计算卡片中用于计算(复杂像素表)的中间信息
    /// </summary>
    public class IrRegularCabinetPointTableCaluculotr
    {
        /// <summary>
        ///泵浦中间信息生成
        /// </summary>
        /// <returns>泵浦实体信息。</returns>
        public IrRegularCabinetPointTableProperty GetIrRegularCabinetPumpProperty(ScanBoardProperty scanBdProperty)
        {
            // The result is filled step by step below; only the pump fields depend on the cabinet,
            // while the flags at the end come straight from the board.
            IrRegularCabinetPointTableProperty irRegularCabinetPointTableProperty = new IrRegularCabinetPointTableProperty();

            // 卡片或者异形柜为空时，直接返回，bin文件泵浦信息为空
            if (scanBdProperty == null)
            {
                return irRegularCabinetPointTableProperty;
            }

            // Without cabinet data, CabinetPumpInfo and WidthAndHight keep their defaults and only
            // the board flags are copied.
            if (scanBdProperty.IrCabinetProp != null)
            {
                // Parses the raw pump array into either group lines or cabinet lines and sets
                // pumpModel; the lines are not yet checked against the modules.
                IrRegularCabinetPumpProperty cabinetPumpInfo = GetpumpGroupsLines(scanBdProperty.IrCabinetProp);
                // Must run before CalWidthAndHightAffetPump. It converts pumpGroupsLines, builds
                // them from cabinet lines in cabinet mode, and fills PumpGroupsMoves, and the size
                // calculation reads all of these. On failure an empty, disabled pump info is used.
                if (!GetCabinetPumpInfo(cabinetPumpInfo, scanBdProperty.IrCabinetProp))
                {
                    cabinetPumpInfo = new IrRegularCabinetPumpProperty() { IsEnable = false };
                }
                irRegularCabinetPointTableProperty.CabinetPumpInfo = cabinetPumpInfo;
                // A disabled record still reaches the size calculation; any model other than the
                // two pump modes yields (0,0).
                irRegularCabinetPointTableProperty.WidthAndHight = CalWidthAndHightAffetPump(cabinetPumpInfo, scanBdProperty);
            }

            irRegularCabinetPointTableProperty.IsDExtend = scanBdProperty.IsDExtendMode;
            irRegularCabinetPointTableProperty.Is64DataGroup = scanBdProperty.Is64DataGroup;
            irRegularCabinetPointTableProperty.IsSymmetricalOutput = scanBdProperty.IsSymmetricalOutputMode;
            irRegularCabinetPointTableProperty.IsTwentyDataGroup = scanBdProperty.TwentyDataGroupEnable;
            irRegularCabinetPointTableProperty.ScreenDriveType = scanBdProperty.StandardLedModuleProp.ScreenDriveType;
            irRegularCabinetPointTableProperty.IsOpenExchange = scanBdProperty.IsOpen5958Exchange;
            irRegularCabinetPointTableProperty.IsSupportHighLoad = scanBdProperty.IsSupportHighLoad;
            irRegularCabinetPointTableProperty.ScanSequenceAdjustEn = scanBdProperty.ScanSequenceAdjustEn;
            irRegularCabinetPointTableProperty.Width = scanBdProperty.Width;
            return irRegularCabinetPointTableProperty;
        }

        /// <summary>
        /// Returns how many pixel lines pumping adds along the data direction: X for horizontal
        /// data, Y for vertical, with the other coordinate 0. Null input, a non-pump model or any
        /// exception from the two helpers, such as Max on an empty list, gives (0,0).
        /// </summary>
        private Point CalWidthAndHightAffetPump(IrRegularCabinetPumpProperty cabinetPumpInfo, ScanBoardProperty scanBdProperty)
        {
            if (cabinetPumpInfo == null || scanBdProperty == null || scanBdProperty.IrCabinetProp == null)
            {
                return new Point(0, 0);
            }

            try
            {
                if (cabinetPumpInfo.pumpModel == PumpModel.pumpByGroup)
                {
                    return this.CalWidthAndHightAffetPumpByGroup(cabinetPumpInfo, scanBdProperty);
                }
                else if (cabinetPumpInfo.pumpModel == PumpModel.pumpByCabinet)
                {
                    return this.CalWidthAndHightAffetPumpByCabinet(cabinetPumpInfo, scanBdProperty);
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

        /// <summary>
        /// In cabinet mode the growth is just the number of cabinet lines. For example, three lines
        /// with vertical data give (0, 3). The direction is taken from the first module only, and
        /// an empty module list throws here, which the caller turns into (0,0).
        /// </summary>
        private Point CalWidthAndHightAffetPumpByCabinet(IrRegularCabinetPumpProperty cabinetPumpInfo, ScanBoardProperty scanBdProperty)
        {
            if (scanBdProperty.IrCabinetProp.ModuleListInCabinet[0].ModuleProperty.DataDirectType == DataDirectionType.Vertical)
            {
                return new Point() 
                {
                    X = 0,
                    Y = cabinetPumpInfo.pumpLinesByCabinet.Count
                };
            }
            else
            {
                return new Point()
                {
                    X = cabinetPumpInfo.pumpLinesByCabinet.Count,
                    Y = 0
                };
            }
        }

        /// <summary>
        /// Uses the cabinet's unsplit module list and keeps only the modules at the largest Y start
        /// (vertical) or largest X start (horizontal), that is, the last row or column of modules.
        /// </summary>
        private Point CalWidthAndHightAffetPumpByGroup(IrRegularCabinetPumpProperty cabinetPumpInfo, ScanBoardProperty scanBdProperty)
        {          
            // 将异形柜中的模组信息重组,组1-A级连（级连信息分别为1、2、3、4）、组2-A级连（级连信息分别为1,2），如上情况转换为
            // 组1-A级连级连号1、组1-A级连级连号2、组1-A级连级连号3、组1-A级连级连号4、组1-B级连级连号1、组1-B级连级连号2
            DataDirectionType dataDirectType = scanBdProperty.IrCabinetProp.ModuleListInCabinet[0].ModuleProperty.DataDirectType;
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleInIrRegularCabinets = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();
            List<int> moduelMoves = new List<int>();
            if (dataDirectType == DataDirectionType.Vertical)
            {
                // Only start coordinates are compared; a module's pixel size plays no part in
                // choosing the last row.
                IEnumerable<int> orgList = scanBdProperty.IrCabinetProp.ModuleListInCabinet.Select(w => w.YInCabinet);
                int boards = orgList.Max();
                moduleInIrRegularCabinets = scanBdProperty.IrCabinetProp.ModuleListInCabinet.FindAll(w => w.YInCabinet == boards);
            }
            else
            {
                IEnumerable<int> orgList = scanBdProperty.IrCabinetProp.ModuleListInCabinet.Select(w => w.XInCabinet);
                int boards = orgList.Max();
                moduleInIrRegularCabinets = scanBdProperty.IrCabinetProp.ModuleListInCabinet.FindAll(w => w.XInCabinet == boards);
            }

            // Each (group, connect) entry of such a module grows by its shift recorded in
            // PumpGroupsMoves plus its own pump lines, and the module keeps the largest of these.
            moduleInIrRegularCabinets.ForEach(w =>
            {
                List<int> oneModuelMoves = new List<int>();
                w.GroupInfoInCabinet.ForEach(groupAndConnect =>
                {
                    Tuple<int, int> module = new Tuple<int, int>(groupAndConnect.groupIndex, groupAndConnect.connectIndex);
                    int move = 0;
                    if (cabinetPumpInfo.PumpGroupsMoves.ContainsKey(module))
                    {
                        move += cabinetPumpInfo.PumpGroupsMoves[module];
                    }

                    // Lines are matched on group and on the connect index as converted in
                    // GetCabinetPumpInfo.
                    int groupPumbedLines = cabinetPumpInfo.pumpGroupsLines.FindAll(ww => ww.Group == module.Item1 && ww.Connect == module.Item2).Count;
                    move += groupPumbedLines;
                    oneModuelMoves.Add(move);
                });

                // Max throws if a module has no group entries; CalWidthAndHightAffetPump catches
                // it and returns (0,0).
                moduelMoves.Add(oneModuelMoves.Max());
            });

            // The smallest module growth is reported. For example, a module with entries 2+1 and
            // 0+2 grows by 3; with another module growing by 4, the result is 3.
            if (dataDirectType == DataDirectionType.Vertical)
            {
                return new Point()
                {
                    X = 0,
                    Y = moduelMoves.Min(),
                };
            }
            else
            {
                return new Point()
                {
                    X = moduelMoves.Min(),
                    Y = 0,
                };
            }
        }

        /// <summary>
        /// Fills the shared pump record in place and reports success. It returns true without
        /// setting IsEnable when there is nothing to pump: no model, or the active model's line
        /// list is null or empty.
        /// </summary>
        private bool GetCabinetPumpInfo(IrRegularCabinetPumpProperty cabinetPumpInfo, IrRegularCabinetProperty IrCabinetProp)
        {
            if (cabinetPumpInfo == null 
                || cabinetPumpInfo.pumpModel == PumpModel.NoPump 
                || (cabinetPumpInfo.pumpModel == PumpModel.pumpByGroup && (cabinetPumpInfo.pumpGroupsLines == null || cabinetPumpInfo.pumpGroupsLines.Count == 0))
                || (cabinetPumpInfo.pumpModel == PumpModel.pumpByCabinet && (cabinetPumpInfo.pumpLinesByCabinet == null || cabinetPumpInfo.pumpLinesByCabinet.Count == 0)))
            {
                return true;
            }

            try
            {
                // 将异形柜中的模组信息重组,组1-A级连（级连信息分别为1、2、3、4）、组2-A级连（级连信息分别为1,2），如上情况转换为
                // 组1-A级连级连号1、组1-A级连级连号2、组1-A级连级连号3、组1-A级连级连号4、组1-B级连级连号1、组1-B级连级连号2
                DataDirectionType dataDirectType = IrCabinetProp.ModuleListInCabinet[0].ModuleProperty.DataDirectType;
                // Every later step reads this split list rather than the cabinet's own module
                // list.
                List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet = InIrRegularCabinets(IrCabinetProp, dataDirectType);
                // 计算组内模组扫描点数之和的最大值
                int maxSumOfScanPointInGroup = GetMaxSumOfScanPointInGroup(moduleListInCabinet);
                // This must run before EliminateInvalidData. In group mode it mirrors connect
                // indices in place; in cabinet mode it creates the group lines. The filter and all
                // later steps read these lines.
                GetPumpInfoByGroup(cabinetPumpInfo, moduleListInCabinet, dataDirectType);
                // 剔除泵浦线不满足异形柜的泵浦线
                EliminateInvalidData(cabinetPumpInfo, moduleListInCabinet);

                // 组的组合方式
                List<int> pumpGroupList = cabinetPumpInfo.pumpGroupsLines.Select(w => w.Group).Distinct().ToList();

                // 异形柜中需要泵浦的行/列模组信息
                List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> pumpModule = moduleListInCabinet.FindAll(w => cabinetPumpInfo.pumpGroupsLines.Exists(pumpLine => pumpLine.Group == w.GroupInfoInCabinet[0].groupIndex));
                // A repeated scan code value makes the dictionary Add calls inside throw, and the
                // catch below reports that as failure.
                GetCabinetPumpByGroupCascade(pumpGroupList, pumpModule, cabinetPumpInfo, dataDirectType, maxSumOfScanPointInGroup);

                // 模组根据泵浦的行/列最大泵浦移行数
                GetModulePumpLine(dataDirectType, cabinetPumpInfo, moduleListInCabinet);

                // IsEnable is set only after every step has completed.
                cabinetPumpInfo.IsEnable = true;
                return true;
            }
            catch
            {
                // When this returns false the caller substitutes its own disabled record, so the
                // object passed in keeps whatever the earlier steps had written.
                cabinetPumpInfo = new IrRegularCabinetPumpProperty() 
                {
                    IsEnable = false,
                };
                return false;
            }
        }

        // 1、异形柜中依次按照一行模组找出模组顶部对齐的最大绝对行数，1）若至少少一个模组所占行数与最大绝对行数相同（至少存在一个满排的模组），则对其他未满排的模组进行上下复制、使得该模组排数与
        // 最大绝对行数相同；2）若没有模组能整排（无满排模组），则对该行（列）模组上下复制使得该行（列）排数与最大绝对行数相同
        private void ModulePolishing(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet)
        {
            // Finds the largest connect index and group index across all entries of all modules;
            // these bound the loops below.
            int groupMaxConnect = 0;
            int groupMaxIndex = 0;

            foreach (var module in moduleListInCabinet)
            {
                foreach (var group in module.GroupInfoInCabinet)
                {
                    groupMaxConnect = group.connectIndex > groupMaxConnect ? group.connectIndex : groupMaxConnect;
                    groupMaxIndex = group.groupIndex > groupMaxIndex ? group.groupIndex : groupMaxIndex;
                }
            }

            for (int i = 0; i <= groupMaxIndex; i++)
            {
                // Picks the modules whose first group entry has index i.
                List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> oneIntegralRowModules = moduleListInCabinet.FindAll(m => 
                                                                                                { 
                                                                                                    IrRegularCabinetProperty.ModuleGroupInCabinet oneModuleGroup = m.GroupInfoInCabinet.First();
                                                                                                    if (oneModuleGroup == null)
                                                                                                    {
                                                                                                        return false;
                                                                                                    }
                                                                                                    return oneModuleGroup.groupIndex == i;
                                                                                                });
                // A group with fewer modules than the largest connect index plus one is filled up
                // with clones of its first module, each given the next connect index. For example,
                // with largest connect 3, a group of two modules gets clones with connects 2 and
                // 3.
                if (oneIntegralRowModules != null && oneIntegralRowModules.Count > 0 && oneIntegralRowModules.Count < groupMaxConnect + 1)
                {
                    for (int j = oneIntegralRowModules.Count; j < groupMaxConnect + 1; j++)
                    {
                        IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleInIrRegular = (IrRegularCabinetProperty.ModuleInIrRegularCabinet)oneIntegralRowModules[0].Clone();
                        // The clone's group entries are replaced by a single entry so that it
                        // fills exactly one (group, connect) slot.
                        moduleInIrRegular.GroupInfoInCabinet.Clear();
                        moduleInIrRegular.GroupInfoInCabinet.Add(new IrRegularCabinetProperty.ModuleGroupInCabinet() { groupIndex = i, connectIndex = (byte)j });
                        moduleListInCabinet.Add(moduleInIrRegular);
                    }
                }
            }

        }

        // 从pump中或者级联信息生成组间泵浦信息
        private void GetPumpInfoByGroup(IrRegularCabinetPumpProperty cabinetPumpInfo, List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet, DataDirectionType dataDirectType)
        {
            // Group mode mirrors each connect index within its group, using the number of split
            // modules whose first group matches. For example, with four modules in group 1,
            // connect 0 becomes 3 and connect 3 becomes 0. Only Item1 of each tuple is read. Lines
            // change in place, so this may run only once per parsed record.
            if (cabinetPumpInfo.pumpModel == PumpModel.pumpByGroup)
            {
                var allConnectList = moduleListInCabinet.Select(module => { return new Tuple<int, int>(module.GroupInfoInCabinet[0].groupIndex, module.GroupInfoInCabinet[0].groupIndex); });
                //数据传入倒叙，将PC数据还原为FPGA数据
                cabinetPumpInfo.pumpGroupsLines.ForEach(onePump =>
                {
                    onePump.Connect = allConnectList.Count(oneConnect => oneConnect.Item1 == onePump.Group) - onePump.Connect - 1;
                });

            }
            else
            {
                // Cabinet mode rebuilds the group lines from scratch, one per module crossed by
                // each cabinet line, so later steps handle both modes through pumpGroupsLines.
                cabinetPumpInfo.pumpGroupsLines = new List<PumpGroupsLine>();
                cabinetPumpInfo.pumpLinesByCabinet.ForEach(line => 
                {
                    List<PumpGroupsLine> pumpGroups = GetPumpGroupsFromPumpCabinet(moduleListInCabinet, line, dataDirectType);
                    cabinetPumpInfo.pumpGroupsLines.AddRange(pumpGroups);
                });
            }
        }

        private List<PumpGroupsLine> GetPumpGroupsFromPumpCabinet(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet, int line, DataDirectionType dataDirectType)
        {
            if (dataDirectType == DataDirectionType.Horizontal)
            {
                List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> lineModules = moduleListInCabinet.FindAll(oneGroup => oneGroup.XInCabinet <= line && line < oneGroup.XInCabinet + oneGroup.PixelColInCabinet);
                List<PumpGroupsLine> res = new List<PumpGroupsLine>();
                lineModules.ForEach(modele => { res.Add(new PumpGroupsLine() { Group = modele.GroupInfoInCabinet[0].groupIndex, Connect = modele.GroupInfoInCabinet[0].connectIndex, Line = line - modele.XInCabinet }); });

                return res;
            }
            else
            {
                List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> lineModules = moduleListInCabinet.FindAll(oneGroup => oneGroup.YInCabinet <= line && line < oneGroup.YInCabinet + oneGroup.PixelRowInCabinet);
                List<PumpGroupsLine> res = new List<PumpGroupsLine>();
                lineModules.ForEach(modele => { res.Add(new PumpGroupsLine() { Group = modele.GroupInfoInCabinet[0].groupIndex, Connect = modele.GroupInfoInCabinet[0].connectIndex, Line = line - modele.YInCabinet }); });

                return res;
            }
        }

        // 计算频级联泵浦信息
        private void GetCabinetPumpByGroupCascade(List<int> pumpGroupList, List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> pumpModule, IrRegularCabinetPumpProperty cabinetPumpInfo, 
            DataDirectionType dataDirectType, int maxSumOfScanPointInGroup)
        {
            // Fills CabinetPumpInfo as group to scan code to point index to value. A point on a
            // pump line gets 0xFFFF; any other point gets the number of pump lines above it in the
            // same connect.
            if (pumpModule == null || pumpModule.Count == 0)
            {
                return;
            }

            // The scan count of the first pump module is used for every group and bounds the loops
            // over ABCDCode, so each code array must hold at least this many entries.
            int scanRow = (int)pumpModule[0].ModuleProperty.ScanType;
            // Each point-table entry spans two bytes; vertical data reads the second byte of the
            // pair and other directions the first, and that byte is the point's base line below.
            int FPGAStep = dataDirectType == DataDirectionType.Vertical ? 1 : 0;

            // 根据组进行分组
            for (int indexGroup = 0; indexGroup < pumpGroupList.Count; indexGroup++)
            {
                List<PumpGroupsLine> lineList = cabinetPumpInfo.pumpGroupsLines.FindAll(w => w.Group == pumpGroupList[indexGroup]);
                List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> groupModule = pumpModule.FindAll(w => w.GroupInfoInCabinet[0].groupIndex == pumpGroupList[indexGroup]);
                
                // 根据级联进行排序，自身不存储连接在组中的信息
                groupModule = groupModule.OrderBy(w => w.GroupInfoInCabinet[0].connectIndex).ToList();
                
                // 计算组内扫描码的最小值，计算第一个模组的扫描计数值差（模组扫描计数值 - 组内扫描计数最小值）
                byte[] ABCDCode = this.CalScanABCDCode(groupModule.First().ModuleProperty, scanRow);
                // scanSub is minus the position of code value 0 in the first module's code array,
                // and 0 when that value is absent. For example, value 0 at position 2 gives
                // scanSub -2, so scan index 5 adds 3 to each base line.
                int scanSub = 0 - this.GetABCDIndex(ABCDCode, 0);

                // 计算组内单模组扫描点数之和
                int pointNumber = 0;
                for (int i = 0; i < groupModule.Count; i++)
                {
                    pointNumber += groupModule[i].ModuleProperty.TotalPointInTable;
                }

                // Add throws if the group key already exists; pumpGroupList holds distinct groups,
                // so each is added once here.
                cabinetPumpInfo.CabinetPumpInfo.Add(pumpGroupList[indexGroup], new Dictionary<int, Dictionary<int, int>>());
                
                // 按照软件理论扫描线开始计数、非交错
                for (int indexScan = 0; indexScan < scanRow; indexScan++)
                {
                    cabinetPumpInfo.CabinetPumpInfo[pumpGroupList[indexGroup]].Add(ABCDCode[indexScan], new Dictionary<int, int>());

                    // Smaller groups are padded at the front with zero entries so that every
                    // group's table ends at maxSumOfScanPointInGroup. For example, with a maximum
                    // of 512, a group of two 128-point modules gets zeros at keys 0–255, then the
                    // modules at 256–383 and 384–511.
                    int upScanPoint = maxSumOfScanPointInGroup - pointNumber;
                    for (int i = 0; i < upScanPoint; i++)
                    {
                        cabinetPumpInfo.CabinetPumpInfo[pumpGroupList[indexGroup]][ABCDCode[indexScan]].Add(i, 0);
                    }

                    int pumpCurrentIndex = upScanPoint;
                    // Modules are laid out in connect order after the padding, each taking
                    // TotalPointInTable consecutive keys.
                    for (int index = 0; index < groupModule.Count; index++)
                    {
                        IrRegularCabinetProperty.ModuleInIrRegularCabinet module = groupModule[index];
                        byte[] pointTable = module.ModuleProperty.PointTableData;
                        int pointCnt = module.ModuleProperty.TotalPointInTable;

                        // 如果泵浦线中存在，泵浦值填入FF FF
                        int connectOfPumpModule = module.GroupInfoInCabinet[0].connectIndex;
                        for (int i = 0; i < pointCnt; i++)
                        {
                            int addr = i * 2 + FPGAStep;
                            int lineOfPumpModule = pointTable[addr] + indexScan + scanSub;
                            // 该模组泵浦线存在，该模组本行泵浦数据填FF FF
                            if (lineList.Exists(w => w.Line == lineOfPumpModule && w.Connect == connectOfPumpModule))
                            {
                                cabinetPumpInfo.CabinetPumpInfo[pumpGroupList[indexGroup]][ABCDCode[indexScan]].Add(pumpCurrentIndex + i, 0xFFFF);
                            }
                            else
                            {
                                // 该模组本行的泵浦数据为该模组上面所有泵浦线的数目
                                int upNumber = this.GetUpNumber(lineList, lineOfPumpModule, connectOfPumpModule);
                                cabinetPumpInfo.CabinetPumpInfo[pumpGroupList[indexGroup]][ABCDCode[indexScan]].Add(pumpCurrentIndex + i, upNumber);
                            }
                        }

                        // The next module's keys start right after this module's points.
                        pumpCurrentIndex += pointCnt;
                    }
                }
            }
        }

        // 计算组内单模组最大扫描点数之和
        private int GetMaxSumOfScanPointInGroup(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet)
        {
            // Sums TotalPointInTable per first group index and returns the largest sum. Modules
            // without a property or group entry are skipped, and an empty or fully skipped list
            // gives 0. For example, group 0 with 128+128 and group 1 with 256+128 give 384.
            if (moduleListInCabinet == null || moduleListInCabinet.Count == 0)
            {
                return 0;
            }

            Dictionary<int, int> pointNumberEveryGroup = new Dictionary<int, int>();

            for (int index = 0; index < moduleListInCabinet.Count; index++)
            {
                IrRegularCabinetProperty.ModuleInIrRegularCabinet module = moduleListInCabinet[index];
                if (module == null || module.ModuleProperty == null || module.GroupInfoInCabinet == null || module.GroupInfoInCabinet.Count == 0)
                {
                    continue;
                }

                int groupIndex = module.GroupInfoInCabinet[0].groupIndex;
                int pointCnt = module.ModuleProperty.TotalPointInTable;
                if (pointNumberEveryGroup.ContainsKey(groupIndex))
                {
                    pointNumberEveryGroup[groupIndex] += pointCnt;
                }
                else
                {
                    pointNumberEveryGroup.Add(groupIndex, pointCnt);
                }
            }
            
            if (pointNumberEveryGroup.Count == 0)
            {
                return 0;
            }

            return pointNumberEveryGroup.Values.Max();
        }

        // 计算向上泵浦的泵浦数据
        private int GetUpNumber(List<PumpGroupsLine> lineList, int lineOfPumpModule, int connectOfPumpModule)
        {
            return lineList.FindAll(ww => ww.Line < lineOfPumpModule && ww.Connect == connectOfPumpModule).Count;
        }

        // 计算模组的泵浦线移行数
        private void GetModulePumpLine(DataDirectionType dataDirectType, IrRegularCabinetPumpProperty cabinetPumpInfo, List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet)
        {
            // In group mode, a module's shift is the total of the pump lines of the modules before
            // it in its column or row, taken from GetMoudleMove. Zero shifts are not stored, and
            // the size calculation treats a missing key as 0.
            if (cabinetPumpInfo.pumpModel == PumpModel.pumpByGroup)
            {
                moduleListInCabinet.ForEach(module =>
                {
                    int moove = this.GetMoudleMove(module, dataDirectType, cabinetPumpInfo, moduleListInCabinet);
                    if (moove != 0)
                    {
                        // Dictionary.Add throws for a repeated (group, connect) pair;
                        // GetCabinetPumpInfo catches this and reports failure.
                        cabinetPumpInfo.PumpGroupsMoves.Add(new Tuple<int, int>(module.GroupInfoInCabinet[0].groupIndex, module.GroupInfoInCabinet[0].connectIndex), moove);
                    }
                });
            }
            else
            {
                moduleListInCabinet.ForEach(module =>
                {
                    int move = 0;
                    if (dataDirectType == DataDirectionType.Vertical)
                    {
                        move = cabinetPumpInfo.pumpLinesByCabinet.FindAll(w => w < module.YInCabinet).Count;
                    }
                    else
                    {
                        move = cabinetPumpInfo.pumpLinesByCabinet.FindAll(w => w < module.XInCabinet).Count;
                    }

                    if (move != 0)
                    {
                        cabinetPumpInfo.PumpGroupsMoves.Add(new Tuple<int, int>(module.GroupInfoInCabinet[0].groupIndex, module.GroupInfoInCabinet[0].connectIndex), move);
                    }
                });
            }
        }
        
        // 计算模组的泵浦线最大移行数
        private int GetMoudleMove(IrRegularCabinetProperty.ModuleInIrRegularCabinet module, DataDirectionType dataDirectType, IrRegularCabinetPumpProperty cabinetPumpInfo, 
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet)
        {
            // "Before" means the same X with a smaller Y for vertical data, or the same Y with a
            // smaller X otherwise.
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> allMoovedModule = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();
            if (dataDirectType == DataDirectionType.Vertical)
            {
                allMoovedModule = moduleListInCabinet.FindAll(w => w.XInCabinet == module.XInCabinet && w.YInCabinet < module.YInCabinet);
            }
            else
            {
                allMoovedModule = moduleListInCabinet.FindAll(w => w.YInCabinet == module.YInCabinet && w.XInCabinet < module.XInCabinet);
            }

            if (allMoovedModule == null || allMoovedModule.Count == 0)
            {
                return 0;
            }

            // Each earlier module adds the count of group lines matching its first (group,
            // connect); for example, two modules above with 1 and 2 lines give 3.
            int allMove = 0;
            allMoovedModule.ForEach(w =>
            {
                int onemove = cabinetPumpInfo.pumpGroupsLines.FindAll(lineInfo => lineInfo.Group == w.GroupInfoInCabinet[0].groupIndex && lineInfo.Connect == w.GroupInfoInCabinet[0].connectIndex).Count;
                allMove += onemove;
            });

            return allMove;
        }

        private void EliminateInvalidData(IrRegularCabinetPumpProperty cabinetPumpInfo, List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet)
        {
            // Keeps only the lines whose (group, connect) matches some module's first entry, so
            // lines naming an absent group or connect are dropped before the table is built.
            cabinetPumpInfo.pumpGroupsLines.RemoveAll(w => 
            moduleListInCabinet.FindIndex(Model => Model.GroupInfoInCabinet[0].connectIndex == w.Connect && Model.GroupInfoInCabinet[0].groupIndex == w.Group) == -1);
        }

        private IrRegularCabinetPumpProperty GetpumpGroupsLines(IrRegularCabinetProperty irCabinetProp)
        {
            // Always returns a new record; with no cabinet or no raw array, its model keeps the
            // default.
            IrRegularCabinetPumpProperty cabinetPumpInfo = new IrRegularCabinetPumpProperty();
            if (irCabinetProp == null || irCabinetProp.pumpGroupsLines == null)
            {
                return cabinetPumpInfo;
            }

            // Model 2 stores triples of group, connect and line; a trailing incomplete triple is
            // dropped by the integer division. Connect indices stay in the received order here and
            // are mirrored later in GetPumpInfoByGroup.
            if (irCabinetProp.PumpModel == 2)
            {
                // group connect line
                // 泵浦接收卡是倒序，数据拆解要修改（如A级联，从下往上是1234，而数据是4321）
                List<PumpGroupsLine> pumpLines_FPGA = new List<Common.PumpGroupsLine>();
                for (int i = 0; i < irCabinetProp.pumpGroupsLines.Length / 3; i++)
                {
                    pumpLines_FPGA.Add(new PumpGroupsLine() 
                    {
                        Group = irCabinetProp.pumpGroupsLines[3 * i],
                        Connect = irCabinetProp.pumpGroupsLines[3 * i + 1],
                        Line = irCabinetProp.pumpGroupsLines[3 * i + 2],
                    });
                }

                cabinetPumpInfo.pumpGroupsLines = pumpLines_FPGA;
                cabinetPumpInfo.pumpModel = PumpModel.pumpByGroup;
            }
            else if (irCabinetProp.PumpModel == 1)
            {
                // Model 1 stores each line as two values, high part first, so the values 1 and 32
                // give 288.
                List<int> pumpLines_FPGA = new List<int>();
                for (int i = 0; i < irCabinetProp.pumpGroupsLines.Length / 2; i++)
                {
                    int line = irCabinetProp.pumpGroupsLines[2 * i] << 8;
                    line += irCabinetProp.pumpGroupsLines[2 * i + 1];
                    pumpLines_FPGA.Add(line);
                }

                cabinetPumpInfo.pumpLinesByCabinet = pumpLines_FPGA;
                cabinetPumpInfo.pumpModel = PumpModel.pumpByCabinet;
            }
            else
            {
                // Any other model value means no pumping, and GetCabinetPumpInfo then returns
                // early.
                cabinetPumpInfo.pumpModel = PumpModel.NoPump;
            }

            return cabinetPumpInfo;
        }
        
        /// <summary>
        /// Chooses the new code array when VertifyNewScanABCDCodeEnable accepts it for this scan
        /// count, and the old one otherwise. For example, scan 16 needs a value 15 somewhere in the
        /// first 16 entries of the new array.
        /// </summary>
        private byte[] CalScanABCDCode(LEDModuleProperty moduleProperty, int scan)
        {
            // 新扫描码：新扫描编码最大值-1 此方式存储测试均正常
            if (this.VertifyNewScanABCDCodeEnable(moduleProperty.NewScanABCDCode, scan))// 满足条件使用新扫描编码
            {
                return moduleProperty.NewScanABCDCode;
            }

            return moduleProperty.ScanABCDCode;
        }

        // 使用新扫描每行有且只有一个最大值-1则满足使用新扫描图形
        private bool VertifyNewScanABCDCodeEnable(byte[] newScanABCDCode, int scan)
        {
            // Accepts as soon as one of the first scan entries equals scan - 1; uniqueness is not
            // checked, and an array shorter than scan throws.
            for (int indexOfScan = 0; indexOfScan < scan; indexOfScan++)
            {
                if (newScanABCDCode[indexOfScan] == (scan - 1))
                {
                    return true;
                }
            }

            return false;
        }

        // 计算扫描列所在ABCD
        private int GetABCDIndex(byte[] ABCDCode, int value)
        {
            // Returns the first position holding the value; an absent value also returns 0, the
            // same result as a match at position 0.
            for (int index = 0; index < ABCDCode.Length; index++)
            {
                if (ABCDCode[index] == value)
                {
                    return index;
                }
            }

            return 0;
        }

        private List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> InIrRegularCabinets(IrRegularCabinetProperty irRegularCabinetProperty, DataDirectionType dataDirectType)
        {
            // Returns a new list in which no entry has more than one group entry; the cabinet's
            // own list is not changed.
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();
            
            // 判读rapper中是否存在一个rappper多连的情况
            if (!this.IsNeedRecombineIrRegularCabinets(irRegularCabinetProperty.ModuleListInCabinet))
            {
                // When no module drives several groups, each module is copied with Clone and kept
                // as it is.
                irRegularCabinetProperty.ModuleListInCabinet.ForEach(m =>
                {
                    moduleListInCabinet.Add((IrRegularCabinetProperty.ModuleInIrRegularCabinet)m.Clone());
                });
                
                return moduleListInCabinet;
            }

            // Otherwise every module, single-group ones included, is rebuilt. A module with n
            // group entries becomes n entries sharing its ModuleProperty. For vertical data, each
            // entry takes PixelRow / n rows and a Y offset by StartPositionOfDataGroup[index]. For
            // example, a 64-row module at Y 100 with groups starting at 0 and 32 yields entries at
            // Y 100 and 132 with 32 rows each.
            if (dataDirectType == DataDirectionType.Vertical)
            {               
                irRegularCabinetProperty.ModuleListInCabinet.ForEach(m =>
                {
                    for (int index = 0; index < m.GroupInfoInCabinet.Count; index++)
                    {
                        moduleListInCabinet.Add(new IrRegularCabinetProperty.ModuleInIrRegularCabinet() 
                        {
                            // group connect
                            GroupInfoInCabinet = new List<IrRegularCabinetProperty.ModuleGroupInCabinet>() { m.GroupInfoInCabinet[index] },
                            
                            // ModuleProperty
                            ModuleProperty = m.ModuleProperty,
                            
                            // PixelCol
                            PixelColInCabinet = m.PixelColInCabinet,             
                            
                            // PixelRow
                            PixelRowInCabinet = m.PixelRowInCabinet / m.GroupInfoInCabinet.Count,
                            
                            // X
                            XInCabinet = m.XInCabinet,                    
                            
                            // Y,加模组行组内模组偏移
                            YInCabinet = m.YInCabinet + m.ModuleProperty.StartPositionOfDataGroup[index]
                        });
                    }
                });
            }
            else
            {
                // Horizontal data splits the columns the same way, dividing PixelCol and
                // offsetting X.
                irRegularCabinetProperty.ModuleListInCabinet.ForEach(m =>
                {
                    for (int index = 0; index < m.GroupInfoInCabinet.Count; index++)
                    {
                        moduleListInCabinet.Add(new IrRegularCabinetProperty.ModuleInIrRegularCabinet()
                        {
                            // group connect
                            GroupInfoInCabinet = new List<IrRegularCabinetProperty.ModuleGroupInCabinet>() { m.GroupInfoInCabinet[index] },

                            // ModuleProperty
                            ModuleProperty = m.ModuleProperty,

                            // PixelCol
                            PixelColInCabinet = m.PixelColInCabinet / m.GroupInfoInCabinet.Count,

                            // PixelRow
                            PixelRowInCabinet = m.PixelRowInCabinet,

                            // X
                            XInCabinet = m.XInCabinet + m.ModuleProperty.StartPositionOfDataGroup[index],

                            // Y
                            YInCabinet = m.YInCabinet,
                        });
                    }
                });
            }
            
            return moduleListInCabinet;
        }

        private bool IsNeedRecombineIrRegularCabinets(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet)
        {
            // Returns true as soon as one module lists more than one group entry; an empty list
            // gives false.
            for (int i = 0; i < moduleListInCabinet.Count; i++)
            {
                if (moduleListInCabinet[i].GroupInfoInCabinet.Count > 1)
                {
                    return true;
                }
            }

            return false;            
        }
    }
}

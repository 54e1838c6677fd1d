using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.IrregularModule.Model;
using SyveTra.GigabitSystem.UI.IrregularModule.View;

namespace SyveTra.GigabitSystem.UI.IrregularModule.Controller
{
    /// <summary>
    /// 模组属性与编辑数据的互换 (written for the build: the tree does not hold this class). The
    /// editor works on a tree of data groups, scan lines and points (ModuleData); the module keeps
    /// the same points as IrregularPointInfoArray (data group, scan, position, X, Y) and the load
    /// of each data group as DataGroupDriverChipNumPairArray. A point at (-5, -5) is not placed
    /// yet, one at (-1, -1) is virtual (a channel with no lamp).
    /// </summary>
    public static class ModulePropertyUtil
    {
        private const int UnplacedCoordinate = -5;

        /// <summary>
        /// 由模组属性生成编辑数据。规则模组先转换为异形模组（moduleProperty 换为转换后的副本）。
        /// </summary>
        public static void ImportModuleProperty(ref LEDModuleProperty moduleProperty, BaseController controller)
        {
            if (moduleProperty.IrregularPointInfoArray == null && !string.IsNullOrEmpty(moduleProperty.IrregularPointInfo))
            {
                moduleProperty.UpdateIrregularPointInfoArray();
            }
            if (moduleProperty.IrregularPointInfoArray == null)
            {
                // A regular module, or an irregular one with no points yet: its points are laid
                // out from its point table.
                LEDModuleProperty regular = (LEDModuleProperty)moduleProperty.Clone();
                regular.IsIrregular = 0;
                moduleProperty = ModuleUtil.ConvertRegularModuleToIrRegularModule(regular);
            }

            controller.DataGroupDriverChipNum.DataGroupDriverChipNumList.Clear();
            for (int i = 0; i < moduleProperty.DataGroup; i++)
            {
                int channelNum = ModuleHelper.PointNumToChannelNum(moduleProperty.DriverChipType, moduleProperty.TotalPointInTable);
                IrregularDataGroupDriverChipNumPair[] pairs = moduleProperty.DataGroupDriverChipNumPairArray;
                if (pairs != null && i < pairs.Length && pairs[i] != null)
                {
                    channelNum = pairs[i].DriverChipNum;
                }
                controller.DataGroupDriverChipNum.DataGroupDriverChipNumList.Add(new DataGroupDriverChipNumPair { DataGroup = i, DriverChipNum = channelNum });
            }

            ModuleDataModel moduleData = controller.ModuleData;
            moduleData.DataGroupDataList.Clear();
            moduleData.DataGroupNum = moduleProperty.DataGroup;
            int scanNum = (int)moduleProperty.ScanType;
            for (int i = 0; i < moduleProperty.DataGroup; i++)
            {
                ModuleDataGroupDataModel groupData = new ModuleDataGroupDataModel { DataGroup = i, ScanNum = scanNum };
                int pointNum = ModuleHelper.ChannelNumToPointNum(moduleProperty.DriverChipType,
                    controller.DataGroupDriverChipNum.DataGroupDriverChipNumList[i].DriverChipNum);
                for (int j = 0; j < scanNum; j++)
                {
                    ModuleScanDataModel scanData = new ModuleScanDataModel { DataGroup = i, Scan = j, PointNum = pointNum };
                    for (int k = 0; k < pointNum; k++)
                    {
                        PointOnModuleModel point = controller.CreatePoint() ?? new PointOnModuleModel();
                        point.X = UnplacedCoordinate;
                        point.Y = UnplacedCoordinate;
                        point.DataGroup = i;
                        point.Scan = j;
                        point.PointIndex = k;
                        scanData.PointList.Add(point);
                    }
                    groupData.ScanDataList.Add(scanData);
                }
                moduleData.DataGroupDataList.Add(groupData);
            }

            foreach (IrregularPointInfo info in moduleProperty.IrregularPointInfoArray)
            {
                PointOnModuleModel point = controller.GetPoint(info.DG, info.Scan, info.Pos);
                if (point != null)
                {
                    point.X = info.PointX;
                    point.Y = info.PointY;
                }
            }
        }

        /// <summary>
        /// 载入时按编辑数据标出视图中的格子：全绘制时已放点的格子按点的顺序编号并标为已占用，裁剪时清除选中
        /// </summary>
        public static void InitModuleData(LEDModuleProperty moduleProperty, BaseController controller)
        {
            BaseView view = controller.GetView();
            if (view == null)
            {
                return;
            }
            int num = 1;
            foreach (PointOnModuleModel point in controller.GetValidPoints())
            {
                if (point.IsVirtualPoint())
                {
                    continue;
                }
                GridOnModule grid = view.GetOneGrid(point.X, point.Y);
                DrawGrid drawGrid = grid as DrawGrid;
                if (drawGrid != null)
                {
                    drawGrid.State = DrawGrid.PointState.Valid;
                    drawGrid.Num = num++;
                }
                CutGrid cutGrid = grid as CutGrid;
                if (cutGrid != null)
                {
                    cutGrid.Selected = false;
                }
            }
        }

        /// <summary>
        /// 把编辑数据写回模组属性：各数据组的通道数与全部点（未放置的点按虚点写出）
        /// </summary>
        public static void ExportModuleProperty(LEDModuleProperty moduleProperty, BaseController controller)
        {
            List<IrregularDataGroupDriverChipNumPair> pairs = new List<IrregularDataGroupDriverChipNumPair>();
            foreach (DataGroupDriverChipNumPair pair in controller.DataGroupDriverChipNum.DataGroupDriverChipNumList)
            {
                pairs.Add(new IrregularDataGroupDriverChipNumPair { DataGroup = pair.DataGroup, DriverChipNum = pair.DriverChipNum });
            }

            List<IrregularPointInfo> points = new List<IrregularPointInfo>();
            foreach (ModuleDataGroupDataModel groupData in controller.ModuleData.DataGroupDataList)
            {
                foreach (ModuleScanDataModel scanData in groupData.ScanDataList)
                {
                    foreach (PointOnModuleModel point in scanData.PointList)
                    {
                        bool placed = !point.IsInvalidPoint();
                        points.Add(new IrregularPointInfo
                        {
                            DG = point.DataGroup,
                            Scan = point.Scan,
                            Pos = point.PointIndex,
                            PointX = placed ? point.X : ModuleUtil.VIRTUAL_POINT_X,
                            PointY = placed ? point.Y : ModuleUtil.VIRTUAL_POINT_Y,
                        });
                    }
                }
            }

            moduleProperty.IsIrregular = 1;
            moduleProperty.DataGroup = (byte)controller.ModuleData.DataGroupDataList.Count;
            moduleProperty.DataGroupDriverChipNumPairArray = pairs.ToArray();
            moduleProperty.IrregularPointInfoArray = points.ToArray();
            moduleProperty.UpdateIrregularPointInfo();
        }
    }
}

/*
 * Keeps a working copy of the module's point slots, covering every data group, one group or one
 * scan, and turns drawing actions into edits on DrawController. Each DrawOn method rebuilds that
 * copy with slots at (-5,-5), then copies in the backend's current coordinates by group, scan and
 * index. Insertions fill the first invalid slot in group, scan, index order and pass it to
 * InsertPointHandler, rolling the slot back if refused; Retracement and Redraw clear filled slots
 * from the end and pass them to DeletePointHandler. Init must run before any other call, since
 * every method uses BackendController or WorkSpaceDrawData.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.IrregularModule.Model;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.IrregularModule.Controller
{
    /// <summary>
    /// 模组绘制模式
    /// </summary>
    public enum ModuleDrawMode
    {
        /// <summary>
        /// 全绘制
        /// </summary>
        FullDraw,

        /// <summary>
        /// 裁剪
        /// </summary>
        Cut
    }

    /// <summary>
    /// 工作区域绘制模式
    /// </summary>
    public enum WorkSpaceDrawMode
    {
        /// <summary>
        /// 全区域绘制
        /// </summary>
        WorkOnAll,

        /// <summary>
        /// 数据组绘制
        /// </summary>
        WorkOnDataGroup,


        /// <summary>
        /// 扫描绘制
        /// </summary>
        WorkOnScan

    }
    /// <summary>
    /// 屏体绘制逻辑管理类
    /// </summary>
    public class WorkSpaceDrawController
    {
        /// <summary>
        /// 模组绘制控制器
        /// </summary>
        public DrawController BackendController
        {
            // Set by Init; every insert and delete goes through it, and slot counts come from its
            // property model.
            get;
            set;
        }

        /// <summary>
        /// 工作区域绘制模式
        /// </summary>
        public WorkSpaceDrawMode WorkMode
        {
            // Set by each DrawOn method; this class only writes it, and the narrowing itself comes
            // from which slots WorkSpaceDrawData holds.
            get;
            set;
        }

        /// <summary>
        /// cutting draw data
        /// </summary>
        public ModuleDataModel WorkSpaceDrawData
        {
            // Holds WorkSpaceDrawPointModel slots that mirror backend points by DataGroup, Scan
            // and PointIndex; the methods below cast each point to that type.
            get;
            set;
        }


        /// <summary>
        /// True when no slot of the current mode is invalid; an empty workspace counts as complete,
        /// whereas DrawController.CheckDrawCompleted checks the whole module.
        /// </summary>
        public bool CheckCompleted()
        {
            foreach (ModuleDataGroupDataModel group in WorkSpaceDrawData.DataGroupDataList)
            {
                foreach (ModuleScanDataModel scan in group.ScanDataList)
                {
                    foreach (PointOnModuleModel po in scan.PointList)
                    {
                        WorkSpaceDrawPointModel point = (WorkSpaceDrawPointModel)po;
                        if (point.IsInvalidPoint())
                            return false;
                    }
                }
            }
            return true;
        }
        public void Retracement()
        {

            WorkSpaceDrawPointModel point;
            // Removes one point per call, the last filled slot in reverse group, scan, index
            // order; with nothing filled it does nothing.
            if (GetLastNoInvalidWorkAreaDrawPoint(out point))
            {
                point.X = -5;
                point.Y = -5;
                List<WorkSpaceDrawPointModel> list = new List<WorkSpaceDrawPointModel>();
                list.Add(point);
                BackendController.DeletePointHandler(list);
            }//每调用一次则删除一个绘制点.
        }

        public void Redraw()
        {
            //先找到该模式下最后一个绘制点
            List<WorkSpaceDrawPointModel> list = new List<WorkSpaceDrawPointModel>();
            // Collects every filled slot, last first, so one DeletePointHandler call clears the
            // current mode at once; backend points outside the mode's group or scan are untouched.
            for (int i = WorkSpaceDrawData.DataGroupDataList.Count - 1; i >= 0; i--)
            {
                ModuleDataGroupDataModel groupData = WorkSpaceDrawData.DataGroupDataList[i];
                for (int j = groupData.ScanDataList.Count - 1; j >= 0; j--)
                {
                    ModuleScanDataModel scanData = groupData.ScanDataList[j];
                    for (int k = scanData.PointList.Count - 1; k >= 0; k--)
                    {
                        WorkSpaceDrawPointModel point = (WorkSpaceDrawPointModel)scanData.PointList[k];
                        if (!point.IsInvalidPoint())
                            list.Add(point);
                    }
                }
            }
            //删除所有绘制点
            foreach (WorkSpaceDrawPointModel p in list)
            {
                // Workspace slots are reset here while DeletePointHandler resets the matching
                // backend points, so both sides hold the same coordinates.
                p.X = -5;
                p.Y = -5;
            }
            BackendController.DeletePointHandler(list);
        }

        /// <summary>
        /// 获取未知模式下的最后一个绘制点
        /// </summary>
        /// <param name="drawPoint"></param>
        /// <returns></returns>
        public bool GetLastNoInvalidWorkAreaDrawPoint(out WorkSpaceDrawPointModel drawPoint)
        {
            // Walks backward and returns the first slot that is not invalid, which includes
            // virtual points, so retracing also removes padding.
            for (int i = WorkSpaceDrawData.DataGroupDataList.Count - 1; i >= 0; i--)
            {
                ModuleDataGroupDataModel groupData = WorkSpaceDrawData.DataGroupDataList[i];
                for (int j = groupData.ScanDataList.Count - 1; j >= 0; j--)
                {
                    ModuleScanDataModel scanData = groupData.ScanDataList[j];
                    for (int k = scanData.PointList.Count - 1; k >= 0; k--)
                    {
                        PointOnModuleModel po = scanData.PointList[k];
                        if (!po.IsInvalidPoint())
                        {
                            drawPoint = (WorkSpaceDrawPointModel)po;
                            return true;
                        }
                    }
                }
            }
            drawPoint = null;
            return false;
        }
        
        /// <summary>
        /// 获取工作区域指向的第一个无效绘制点
        /// </summary>
        /// <param name="drawPoint"></param>
        /// <returns></returns>
        public bool GetFirstInvalidWorkAreaDrawPoint(out WorkSpaceDrawPointModel drawPoint)
        {                
            // The forward search sets drawing order: slots fill by ascending group, then scan,
            // then index, so all of scan 0's points fill before scan 1's first.
            for (int i = 0; i < WorkSpaceDrawData.DataGroupDataList.Count; i++)
            {
                ModuleDataGroupDataModel groupData = WorkSpaceDrawData.DataGroupDataList[i];
                for (int j = 0; j < groupData.ScanDataList.Count; j++)
                {
                    ModuleScanDataModel scanData = groupData.ScanDataList[j];
                    for (int k = 0; k < scanData.PointList.Count; k++)
                    {
                        PointOnModuleModel po = scanData.PointList[k];
                        if (po.IsInvalidPoint())
                        {
                            drawPoint = (WorkSpaceDrawPointModel)po;
                            return true;
                        }
                    }
                }
            }
            drawPoint = null;
            return false;            
        }


        /// <summary>
        /// 插入实际点
        /// </summary>
        /// <param name="column"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public bool InsertPoint(int column,int row)
        {
            WorkSpaceDrawPointModel drawPoint;
            // Drawing at column 3, row 2 writes (3,2) to the first invalid slot, say group 0, scan
            // 1, index 4, and the backend point with those indices gets the same coordinates; if
            // the backend refuses, the slot returns to (-5,-5) and false is returned. With no
            // invalid slot left, nothing changes.
            if (GetFirstInvalidWorkAreaDrawPoint(out drawPoint))
            {
                drawPoint.X = column;
                drawPoint.Y = row;
                if (!BackendController.InsertPointHandler(drawPoint))
                {
                    drawPoint.X = -5;
                    drawPoint.Y = -5;
                    return false;
                }
                else
                    return true;
            }else 
                return false;      
        }

        //插入虚拟点
        public bool InsertVirtualPoint()
        {
            // Returns false without change when every slot of the current mode is filled;
            // ExportModule calls this in a loop after switching to the whole-area mode.
            WorkSpaceDrawPointModel drawPoint;
            if (!GetFirstInvalidWorkAreaDrawPoint(out drawPoint))
            {
                return false;
            }

            // (-1,-1) marks a virtual point. If the backend rejects the index, the workspace point
            // is reset so the two stay in step.
            drawPoint.X = -1;
            drawPoint.Y = -1;
            if (!BackendController.InsertPointHandler(drawPoint))
            {
                drawPoint.X = -5;
                drawPoint.Y = -5;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(DrawController parent)
        {
            // WorkSpaceDrawData starts empty, so insert and retrace calls find nothing until a
            // DrawOn method fills it.
            BackendController = parent;
            WorkMode = WorkSpaceDrawMode.WorkOnAll;//默认全区域绘制
            WorkSpaceDrawData = new ModuleDataModel();
        }


        /// <summary>
        /// 绘制引导线-扫描线绘制模式
        /// </summary>
        /// <param name="dataGroup">数据组</param>
        /// <param name="scan">扫描</param>
        public void DrawOnScanOfWorkSpaceMode(int dataGroup,int scan)
        {
            WorkMode = WorkSpaceDrawMode.WorkOnScan;
            // Clearing drops the previous mode's slots; the coordinates they held stay in the
            // backend and come back through loadDataFromBackGround.
            WorkSpaceDrawData.DataGroupDataList.Clear();   
            ModuleDataGroupDataModel groupData = new ModuleDataGroupDataModel();
            groupData.DataGroup = dataGroup;
            ModuleScanDataModel scanData = new ModuleScanDataModel();
            // Points per scan come from the chip type and this group's driver chip count, so
            // dataGroup must be a valid index into DataGroupDriverChipNumList.
            scanData.PointNum = ModuleHelper.ChannelNumToPointNum(BackendController.LEDModuleProperty.ModuleProperty.DriverChipType,
                BackendController.DataGroupDriverChipNum.DataGroupDriverChipNumList[dataGroup].DriverChipNum);//2023.8.12
            scanData.DataGroup = dataGroup;
            scanData.Scan = scan;
            for (int l = 0; l < scanData.PointNum; l++)
            {
                WorkSpaceDrawPointModel point = new WorkSpaceDrawPointModel();
                point.X = -5;
                point.Y = -5;
                point.DataGroup = dataGroup;
                point.Scan = scan;
                point.PointIndex = l;
                scanData.PointList.Add(point);
            }
            groupData.ScanDataList.Add(scanData);
            WorkSpaceDrawData.DataGroupDataList.Add(groupData);

            //load backgroud grid data
            loadDataFromBackGround();
        }

        /// <summary>
        /// 绘制引导线-数据组绘制模式
        /// </summary>
        /// <param name="dataGroup">数据组</param>
        public void DrawOnDataGroupOfWorkSpaceMode(int dataGroup)
        {
            // Same layout as the scan mode but with every scan of one group; the scan count is
            // ScanType cast to int.
            WorkMode = WorkSpaceDrawMode.WorkOnDataGroup;
            WorkSpaceDrawData.DataGroupDataList.Clear();

            ModuleDataGroupDataModel groupData = new ModuleDataGroupDataModel();
            groupData.ScanNum = (int)BackendController.LEDModuleProperty.ModuleProperty.ScanType;
            groupData.DataGroup = dataGroup;
            for (int j = 0; j < groupData.ScanNum; j++)
            {
                ModuleScanDataModel scanData = new ModuleScanDataModel();
                scanData.PointNum = ModuleHelper.ChannelNumToPointNum(BackendController.LEDModuleProperty.ModuleProperty.DriverChipType,
                    BackendController.DataGroupDriverChipNum.DataGroupDriverChipNumList[dataGroup].DriverChipNum);
                scanData.DataGroup = dataGroup;
                scanData.Scan = j;
                for (int l = 0; l < scanData.PointNum; l++)
                {
                    WorkSpaceDrawPointModel point = new WorkSpaceDrawPointModel();
                    point.X = -5;
                    point.Y = -5;
                    point.DataGroup = dataGroup;
                    point.Scan = j;
                    point.PointIndex = l;
                    scanData.PointList.Add(point);
                }
                groupData.ScanDataList.Add(scanData);
            }
            WorkSpaceDrawData.DataGroupDataList.Add(groupData);

            //load backgroud grid data
            loadDataFromBackGround();
        }


        /// <summary>
        /// 全区域绘制模式
        /// </summary>
        public void DrawOnAllOfWorkSpaceMode()
        {
            WorkMode = WorkSpaceDrawMode.WorkOnAll;
            WorkSpaceDrawData.DataGroupDataList.Clear();
            // Builds one group per DataGroup of the property, each with (int)ScanType scans, so
            // the slot count is groups times scans times points per scan, with each group's points
            // per scan taken from that group's driver chip count.
            int dataGroupCount = BackendController.LEDModuleProperty.ModuleProperty.DataGroup;
            //生成对应的工作区域模型
            for (int i = 0; i < dataGroupCount; i++)
            {
                ModuleDataGroupDataModel groupData = new ModuleDataGroupDataModel();
                groupData.ScanNum = (int)BackendController.LEDModuleProperty.ModuleProperty.ScanType;
                groupData.DataGroup = i;
                for (int j = 0; j < groupData.ScanNum; j++)
                {
                    ModuleScanDataModel scanData = new ModuleScanDataModel();
                    scanData.PointNum = ModuleHelper.ChannelNumToPointNum(BackendController.LEDModuleProperty.ModuleProperty.DriverChipType,
                        BackendController.DataGroupDriverChipNum.DataGroupDriverChipNumList[i].DriverChipNum);
                    scanData.DataGroup = i;
                    scanData.Scan = j;
                    for (int l = 0; l < scanData.PointNum; l++)
                    {
                        WorkSpaceDrawPointModel point = new WorkSpaceDrawPointModel();
                        point.X = -5;
                        point.Y = -5;
                        point.DataGroup = i;
                        point.Scan = j;
                        point.PointIndex = l;
                        scanData.PointList.Add(point);
                    }
                    groupData.ScanDataList.Add(scanData);
                }
                WorkSpaceDrawData.DataGroupDataList.Add(groupData);
            }

            //load backgroud grid data
            loadDataFromBackGround();
        }


        /// <summary>
        /// 载入背景数据
        /// </summary>
        private void loadDataFromBackGround()
        {
            for (int i = 0; i < WorkSpaceDrawData.DataGroupDataList.Count; i++)
            {
                ModuleDataGroupDataModel item = WorkSpaceDrawData.DataGroupDataList[i];

                for (int j = 0; j < item.ScanDataList.Count; j++)
                {
                    ModuleScanDataModel item1 = item.ScanDataList[j];

                    for (int k = 0; k < item1.PointList.Count; k++)
                    {
                        WorkSpaceDrawPointModel item2 = (WorkSpaceDrawPointModel)item1.PointList[k];
                        if (item2.IsInvalidPoint())//set its x and y value program of cell data
                        {
                            // Only slots still reporting invalid copy the backend point's
                            // coordinates, matched by group, scan and index; a null from GetPoint
                            // leaves the slot at (-5,-5).
                            PointOnModuleModel point = BackendController.GetPoint(item2.DataGroup, item2.Scan, item2.PointIndex);
                            if (point != null)
                            {
                                item2.X = point.X;
                                item2.Y = point.Y;
                            }
                        }
                        
                    }
                }
            }
        }
    }
}

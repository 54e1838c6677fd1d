/*
 * Drives drawing of an irregular LED module: it maps grid cells onto the ordered point slots of
 * the module data it inherits, and keeps the grid's display info in step. ImportModule rebuilds
 * the property model and a new WorkSpaceDrawController, then either rebuilds module data from the
 * property or numbers the grid cells from the existing points. The workspace controller picks the
 * next slot and calls InsertPointHandler or DeletePointHandler, which write coordinates, recompute
 * the per-cell virtual-point counts and set Dirty. ExportModule pads every remaining slot with
 * virtual points before writing the property out. Init must run before ImportModule, since the
 * import and the count update both use View.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.IrregularModule.Model;
using SyveTra.GigabitSystem.UI.IrregularModule.View;

namespace SyveTra.GigabitSystem.UI.IrregularModule.Controller
{
    /// <summary>
    /// Controller
    /// </summary>
    public class DrawController : BaseController
    {
        /// <summary>
        /// Replaced wholesale by SetModuleProperty and ImportModule; handlers stay on the instance
        /// they were added to, so ImportModule subscribes modelChanged again on each new model.
        /// </summary>
        private DrawLEDModulePropertyModel _ledModuleProperty = new DrawLEDModulePropertyModel();

        /// <summary>
        /// 模组属性
        /// </summary>
        public DrawLEDModulePropertyModel LEDModuleProperty
        {
            get { return _ledModuleProperty; }
            set { _ledModuleProperty = value; }
        }


        /// <summary>
        /// 绘制逻辑类
        /// </summary>
        public WorkSpaceDrawController WorkSpaceDrawController
        {
            // Null until ImportModule creates it; ExportModule and every workspace draw call go
            // through it.
            get;
            set;
        }

        /// <summary>
        /// 绘制屏体周围屏体界面
        /// </summary>
        public DrawView View { get; set; }

        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            base.Init();
            View = new DrawView() ;
            // Subscribes to the model made by the field initialiser; a later ImportModule swaps in
            // a new model and subscribes again.
            LEDModuleProperty.ModelChanged += modelChanged;
        }

        /// <summary>
        /// 当模组属性发生改变时，重新导入模组数据
        /// </summary>
        private void modelChanged(object sender, ModelChangedEventArgs e)
        {
            // Works on a clone so the reimport does not share the live property object, and
            // passing true makes ImportModule rebuild module data from the property and redraw the
            // whole area, which is how an undo or redo becomes visible.
            LEDModuleProperty moduleProperty = (LEDModuleProperty)LEDModuleProperty.ModuleProperty.Clone();
            //modelChanged involes undo and redo,when undo or redo,we need to reinit module data.
            ImportModule(ref moduleProperty, true);//undo redo
        }

        public override BaseView GetView()
        {
            return View;
        }

        /// <summary>
        /// The insert, delete and count-update methods cast module points to BackendDrawPointModel,
        /// the type created here.
        /// </summary>
        public override PointOnModuleModel CreatePoint()
        {
            return new BackendDrawPointModel();
        }

        #region 对外绘制接口

        /// <summary>
        /// 生成LEDModuleProperty，同时Dirty设定为false
        /// </summary>
        public override void ExportModule()
        {
            // Resets the workspace to every data group and loads the current coordinates, so each
            // pass of the loop below fills the first unfilled slot across the whole module.
            WorkSpaceDrawController.DrawOnAllOfWorkSpaceMode();
            // Each pass turns one unfilled slot into a virtual (-1,-1) point; a module with 3
            // unfilled slots takes 3 passes, and the loop ends only when CheckDrawCompleted finds
            // no invalid point.
            while (!CheckDrawCompleted())
            {
                WorkSpaceDrawController.InsertVirtualPoint();
            }
            // Export runs only after padding, so the written property carries no invalid slots;
            // Dirty is then cleared because module data matches it.
            ModulePropertyUtil.ExportModuleProperty(LEDModuleProperty.ModuleProperty, this);
            ModuleData.Dirty = false;
        }

        /// <summary>
        /// 设置绘制信息，同时重置数据
        /// </summary>
        /// <param name="moduleProperty"></param>
        public override void SetModuleProperty(LEDModuleProperty moduleProperty)
        {
            // Unlike ImportModule, this neither subscribes modelChanged nor rebuilds the workspace
            // controller or module data.
            LEDModuleProperty = new DrawLEDModulePropertyModel();
            LEDModuleProperty.ModuleProperty = (LEDModuleProperty)moduleProperty.Clone();
            LEDModuleProperty.Owner = this;

        }

        /// <summary>
        /// 允许重复导入
        /// </summary>
        /// <param name="moduleProperty"></param>
        public override void ImportModule(ref LEDModuleProperty moduleProperty, bool onLoad)
        {
            // The base import runs first, and because the parameter is ref, whatever property it
            // leaves in moduleProperty is what gets cloned below.
            base.ImportModule(ref moduleProperty, onLoad);

            LEDModuleProperty = new DrawLEDModulePropertyModel();
            LEDModuleProperty.ModuleProperty = (LEDModuleProperty)moduleProperty.Clone();
            LEDModuleProperty.Owner = this;
            LEDModuleProperty.ModelChanged += modelChanged;//如果异形绘制导入的时候需要执行 全绘制

            // A fresh workspace controller is bound to this controller on each import, so its mode
            // returns to WorkOnAll and it holds no slots until the full-area draw below.
            WorkSpaceDrawController = new WorkSpaceDrawController();
            WorkSpaceDrawController.Init(this);
            // With onLoad true, module data is rebuilt from the property before the workspace
            // loads from it; drawing first would copy the old coordinates into the workspace.
            if (onLoad)
            {
                //初始化异形绘制Moduldata的时候需要执行 全绘制
                ModulePropertyUtil.InitModuleData(LEDModuleProperty.ModuleProperty,this);//redo //undo
                WorkSpaceDrawController.DrawOnAllOfWorkSpaceMode(); //整个区域全绘制.
            }
            else
            {
                WorkSpaceDrawController.DrawOnAllOfWorkSpaceMode(); //整个区域全绘制.
                // Numbers cells 1, 2, 3 in group, scan, point order, counting only real points;
                // real, virtual, real gives cells 1 and 2, and a point whose cell GetOneGrid
                // cannot find takes no number.
                int d = 1;
                foreach (ModuleDataGroupDataModel group in ModuleData.DataGroupDataList)
                {
                    foreach (ModuleScanDataModel scan in group.ScanDataList)
                    {
                        foreach (PointOnModuleModel po in scan.PointList)
                        {
                            if (po.IsVirtualPoint() || po.IsInvalidPoint())
                                continue;
                            else
                            {
                                DrawGrid grid = (DrawGrid)View.GetOneGrid(po.X, po.Y);
                                if (grid == null)
                                    continue;
                                grid.Num = d;
                                d++;
                            }
                        }
                    }
                }
            }
            // Import leaves the module clean whichever branch ran.
            ModuleData.Dirty = false;
        }

        /// <summary>
        /// 未全部绘制出来则MODULEDATA中会包含无效点
        /// </summary>
        /// <returns></returns>
        public bool CheckDrawCompleted()
        {
            // Reads the backend module data, not the workspace, so it judges the whole module even
            // when the workspace is narrowed to one group or scan; empty module data counts as
            // complete.
            foreach (ModuleDataGroupDataModel group in ModuleData.DataGroupDataList)
            {
                foreach (ModuleScanDataModel scan in group.ScanDataList)
                {
                    foreach (PointOnModuleModel point in scan.PointList)
                    {
                        if (point.IsInvalidPoint())
                            return false;
                    }
                }
            }

            return true;

        }

        /// <summary>
        /// 添加点
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public bool InsertPointHandler(WorkSpaceDrawPointModel point)
        {
            // Each level is checked against its list's count, and a false return makes
            // WorkSpaceDrawController put its slot back to (-5,-5).
            if (point.DataGroup > ModuleData.DataGroupDataList.Count - 1)
                return false;
            ModuleDataGroupDataModel groupData = ModuleData.DataGroupDataList[point.DataGroup];
            if (groupData == null)
                return false;

            if (point.Scan > groupData.ScanDataList.Count - 1)
                return false;
            ModuleScanDataModel scanData = groupData.ScanDataList[point.Scan];
            if (scanData == null)
                return false;

            if (point.PointIndex > scanData.PointList.Count - 1)
                return false;
            PointOnModuleModel pointModel = scanData.PointList[point.PointIndex];
            if (pointModel == null)
                return false;

            // The backend point at the same group, scan and index takes the workspace point's
            // coordinates, which are (-1,-1) for a virtual point, and is flagged Current.
            BackendDrawPointModel cellPoint = (BackendDrawPointModel)pointModel;
            cellPoint.X = point.X;
            cellPoint.Y = point.Y;
            cellPoint.Current = true;

            //更新背景表格绘制信息
            updateBackGroundGridDrawPointInfo();

            ModuleData.Dirty = true;
            return true;
        }

        /// <summary>
        /// 删除点
        /// </summary>
        /// <param name="deletePointList"></param>
        public void DeletePointHandler(List<WorkSpaceDrawPointModel> deletePointList)
        {
            // Each listed slot's backend point goes back to (-5,-5) with Current cleared; the grid
            // counts are recomputed once for the whole list, and Dirty is set even when the list
            // is empty.
            foreach (WorkSpaceDrawPointModel point in deletePointList)
            {
                ModuleDataGroupDataModel groupData = ModuleData.DataGroupDataList[point.DataGroup];
                if (groupData == null)
                    continue;
                ModuleScanDataModel scanData = groupData.ScanDataList[point.Scan];
                if (scanData == null)
                    continue;
                PointOnModuleModel pointModel = scanData.PointList[point.PointIndex];
                if (pointModel == null)
                    continue;
                BackendDrawPointModel cellPoint = (BackendDrawPointModel)pointModel;
                cellPoint.X = -5;
                cellPoint.Y = -5;
                cellPoint.Current = false;
            }

            //更新背景表格绘制信息
            updateBackGroundGridDrawPointInfo();

            ModuleData.Dirty = true;
        }


        /// <summary>
        /// 2023.8.24
        /// 更新背景表格的绘制数据
        /// </summary>
        private void updateBackGroundGridDrawPointInfo()
        {
            //所有点集合
            int totalPointNum = 0;
            int pointsCountExceptIrrregularPoints = 0;//the total draw point excluding invalid and virtual point
            //先将背景表格数据置空
            foreach (DrawGrid grid in View.GridDict.Values)
            {
                // Every cell starts as state 0 with zero counts, so a cell whose point was deleted
                // loses its drawn state.
                grid.VirtualPointNumBefore = 0;
                grid.VirtualPointNumAfter = 0;
                grid.State = 0;//default is normal draw point
            }
            //循环统计所有点数
            for (int i = 0; i < ModuleData.DataGroupDataList.Count; i++)
            {
                ModuleDataGroupDataModel groupData = ModuleData.DataGroupDataList[i];
                for (int j = 0; j < groupData.ScanDataList.Count; j++)
                {
                    ModuleScanDataModel scanData = groupData.ScanDataList[j];
                    for (int k = 0; k < scanData.PointList.Count; k++)
                    {
                        PointOnModuleModel point = scanData.PointList[k];
                        totalPointNum++;
                        //CHECK:2023.8.24
                        //统计除无效点的有效点数
                        if (!point.IsInvalidPoint() && !point.IsVirtualPoint())
                            pointsCountExceptIrrregularPoints++;
                    }
                }
            }
            // One flat array keeps the group, scan, point order that the before and after counts
            // depend on, and each point's old counts are zeroed on the way in.
            BackendDrawPointModel[] points = new BackendDrawPointModel[totalPointNum];
            int index = 0;
            //这里点集合是有顺序的，之前所有虚拟点数，之后所有虚拟点数需要依据顺序统计
            for (int i = 0; i < ModuleData.DataGroupDataList.Count; i++)
            {
                ModuleDataGroupDataModel groupData = ModuleData.DataGroupDataList[i];
                for (int j = 0; j < groupData.ScanDataList.Count; j++)
                {
                    ModuleScanDataModel scanData = groupData.ScanDataList[j];
                    for (int k = 0; k < scanData.PointList.Count; k++)
                    {
                        PointOnModuleModel point = scanData.PointList[k];
                        points[index] = (BackendDrawPointModel)point;
                        points[index].VirtualPointNumAfter = 0;
                        points[index].VirtualPointNumBefore = 0;
                        index++;
                    }
                }
            }
            //根据集合顺序统计所有虚拟点前后虚拟点数量
            if (pointsCountExceptIrrregularPoints == 0)
                return;
            // The early return guarantees at least one real point, so this loop always stops on
            // one; it counts the virtual points ahead of it, skipping invalid ones, and stores
            // that count only on this first real point.
            int virtualPointNumBeforeFirstDrawPoint = 0,indexOfFirstDrawPoint = 0;
            for (int i = 0; i < points.Length; i++)
            {
                //跳过无效点
                if (points[i].IsInvalidPoint())
                    continue;
                //说明是当前仍为虚拟点
                if (points[i].IsVirtualPoint())
                    virtualPointNumBeforeFirstDrawPoint++;
                else
                {
                    points[i].VirtualPointNumBefore = virtualPointNumBeforeFirstDrawPoint;
                    indexOfFirstDrawPoint = i;
                    break;//找到第一个绘制块
                }
            }
            BackendDrawPointModel noInvalidandVirtualDrawPoint = null;
            int virtualPointNumAfterLastPoint = 0;
            // Each real point becomes current, and the virtual points after it up to the next real
            // point are counted onto its VirtualPointNumAfter; invalid points neither count nor
            // end a run. V, V, R1, I, V, V, R2, V gives R1 before 2 and after 2, and R2 before 0
            // and after 1.
            for (int i = indexOfFirstDrawPoint; i < points.Length; i++)
            {
                //跳过无效点
                if (points[i].IsInvalidPoint())
                    continue;
                if (points[i].IsVirtualPoint())
                {
                    virtualPointNumAfterLastPoint++;
                    if (noInvalidandVirtualDrawPoint != null)
                        noInvalidandVirtualDrawPoint.VirtualPointNumAfter = virtualPointNumAfterLastPoint;
                }
                else
                {
                    noInvalidandVirtualDrawPoint = points[i];
                    virtualPointNumAfterLastPoint = 0;
                }
            }

            //更新表格对应的block
            for (int i = 0; i < ModuleData.DataGroupDataList.Count; i++)
            {
                ModuleDataGroupDataModel groupData = ModuleData.DataGroupDataList[i];
                for (int j = 0; j < groupData.ScanDataList.Count; j++)
                {
                    ModuleScanDataModel scanData = groupData.ScanDataList[j];
                    for (int k = 0; k < scanData.PointList.Count; k++)
                    {
                        BackendDrawPointModel point = (BackendDrawPointModel)scanData.PointList[k];
                        //无效绘制点
                        if (point.IsInvalidPoint() || point.IsVirtualPoint())
                            continue;
                        // Only real points mark cells, with state 1 for a drawn cell; a point
                        // whose coordinates match no cell is skipped.
                        DrawGrid grid = (DrawGrid)View.GetOneGrid(point.X, point.Y);
                        if (grid != null)
                        {
                            grid.VirtualPointNumBefore = point.VirtualPointNumBefore;
                            grid.VirtualPointNumAfter = point.VirtualPointNumAfter;
                            grid.State = 1;
                        }
                    }
                }
            }
        }
        #endregion
    }
}

/*
 * Holds a controller's module data as a tree of data groups, scan lines and points, and answers
 * queries over it. GetPoint, GetValidPoints, GetValidPointNum and CalculateModuleWidthHeight each
 * walk every group, scan and point in list order, so their cost grows with the total point count.
 * Coordinates double as markers: (-1,-1) is a virtual point and (-5,-5) an invalid one, and the
 * queries differ in which markers they skip. GetView, CreatePoint, ExportModule, SetModuleProperty
 * and Init do nothing or return null here, and subclasses override them.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.UI.IrregularModule.Model;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.IrregularModule.View;

namespace SyveTra.GigabitSystem.UI.IrregularModule.Controller {
	/// <summary>
	/// 用于不规则屏中的各控制器的基类
	/// </summary>
	public class BaseController {
		/// <summary>
		/// Created once and exposed only through a getter, so callers can change its contents but
		/// cannot replace the instance.
		/// </summary>
		private DataGroupDriverChipNumModel _dataGroupDriverChipNum = new DataGroupDriverChipNumModel();

		/// <summary>
		/// 每扫描线芯片信息数据
		/// </summary>
		public DataGroupDriverChipNumModel DataGroupDriverChipNum {
			get { return this._dataGroupDriverChipNum; }
		}

		/// <summary>
		/// This is the root of the group, scan and point tree that every query below walks, and it
		/// exists for the controller's whole life.
		/// </summary>
		private ModuleDataModel _moduleData = new ModuleDataModel();

		/// <summary>
		/// 箱体数据
		/// </summary>
		public ModuleDataModel ModuleData {
			get { return this._moduleData; }
		}

		/// <summary>
		/// Returns null in the base class, and a subclass that owns a view overrides it.
		/// </summary>
		public virtual BaseView GetView() {
			return null;
		}

		/// <summary>
		/// 通过扫描信息来获取对应的箱体点信息
		/// </summary>
		/// <param name="dataGroup"></param>
		/// <param name="scan"></param>
		/// <param name="pointIndex"></param>
		/// <returns></returns>
		public PointOnModuleModel GetPoint(int dataGroup, int scan, int pointIndex) {
			// Returns the first point whose three identifiers all match, or null if none does. If
			// identifiers repeat, only the earliest point in list order is found.
			foreach (ModuleDataGroupDataModel moduleDataGroupDataModel in this.ModuleData.DataGroupDataList) {
				foreach (ModuleScanDataModel moduleScanData in moduleDataGroupDataModel.ScanDataList) {
					foreach (PointOnModuleModel PointOnModuleModel in moduleScanData.PointList) {
						if (PointOnModuleModel.DataGroup == dataGroup && PointOnModuleModel.Scan == scan && PointOnModuleModel.PointIndex == pointIndex) {
							return PointOnModuleModel;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// 通过位置来获取对应的箱体点信息
		/// </summary>
		public PointOnModuleModel GetPoint(int column, int row) {
			// Matches on X and Y only, so a coordinate shared by several virtual points, such as
			// (-1,-1), returns the first of them.
			foreach (ModuleDataGroupDataModel moduleDataGroupDataModel in this.ModuleData.DataGroupDataList) {
				foreach (ModuleScanDataModel moduleScanDataModel in moduleDataGroupDataModel.ScanDataList) {
					foreach (PointOnModuleModel PointOnModuleModel in moduleScanDataModel.PointList) {
						if (PointOnModuleModel.X == column && PointOnModuleModel.Y == row) {
							return PointOnModuleModel;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// 创建一个箱体点
		/// </summary>
		/// <returns></returns>
		public virtual PointOnModuleModel CreatePoint() {
			// Returns null here, and CutController overrides it to make a CutPointModel.
			return null;
		}

		/// <summary>
		/// 获取箱体有效的列表
		/// </summary>
		/// <returns></returns>
		public List<PointOnModuleModel> GetValidPoints() {
			List<PointOnModuleModel> rstPoints = new List<PointOnModuleModel>();
			foreach (ModuleDataGroupDataModel moduleDataGroupDataModel in this.ModuleData.DataGroupDataList) {
				foreach (ModuleScanDataModel moduleScanDataModel in moduleDataGroupDataModel.ScanDataList) {
					foreach (PointOnModuleModel moduleColumnModel in moduleScanDataModel.PointList) {
						// Only points at (-5,-5) are dropped, so virtual points at (-1,-1) stay in
						// the list.
						if (!moduleColumnModel.IsInvalidPoint()) {
							rstPoints.Add(moduleColumnModel);
						}
					}
				}
			}
			return rstPoints;
		}


		/// <summary>
		/// 导出箱体数据
		/// </summary>
		public virtual void ExportModule() {

		}

		/// <summary>
		/// 以LEDModuleProperty为基础设置
		/// </summary>
		/// <param name="moduleProperty"></param>
		public virtual void SetModuleProperty(LEDModuleProperty moduleProperty) {
		}

		/// <summary>
		/// 获取箱体有效的点数
		/// </summary>
		public int GetValidPointNum() {
			int num = 0;
			foreach (ModuleDataGroupDataModel moduleDataGroupDataModel in this.ModuleData.DataGroupDataList) {
				foreach (ModuleScanDataModel moduleScanDataModel in moduleDataGroupDataModel.ScanDataList) {
					foreach (PointOnModuleModel moduleColumnModel in moduleScanDataModel.PointList) {
						// Counts the same points that GetValidPoints returns, without building a
						// list.
						if (!moduleColumnModel.IsInvalidPoint()) {
							num++;
						}
					}
				}
			}
			return num;
		}

		/// <summary>
		/// 获取箱体有效的点的宽度
		/// </summary>
		public void CalculateModuleWidthHeight(out int miniColumn, out int miniRow, out int width, out int height) {
			// The minimums start at int.MaxValue and the maximums at int.MinValue, so the first
			// counted point sets all four. If no point passes the filter, miniColumn and miniRow
			// come back as int.MaxValue.
			miniColumn = int.MaxValue;
			miniRow = int.MaxValue;
			int maxColumn = int.MinValue;
			int maxRow = int.MinValue;
			foreach (ModuleDataGroupDataModel moduleDataGroupDataModel in this.ModuleData.DataGroupDataList) {
				foreach (ModuleScanDataModel moduleScanDataModel in moduleDataGroupDataModel.ScanDataList) {
					foreach (PointOnModuleModel moduleColumnModel in moduleScanDataModel.PointList) {
						// Unlike GetValidPoints, this skips virtual points too, so cut points do
						// not widen the bounds.
						if (moduleColumnModel.IsVirtualPoint() || moduleColumnModel.IsInvalidPoint()) {
							continue;
						}

						if (miniColumn > moduleColumnModel.X) {
							miniColumn = moduleColumnModel.X;
						}

						if (miniRow > moduleColumnModel.Y) {
							miniRow = moduleColumnModel.Y;
						}

						if (maxColumn < moduleColumnModel.X) {
							maxColumn = moduleColumnModel.X;
						}

						if (maxRow < moduleColumnModel.Y) {
							maxRow = moduleColumnModel.Y;
						}
					}
				}
			}

			// The +1 makes the size inclusive: points with X from 2 to 5 give a width of 5 - 2 + 1
			// = 4, and a single point gives 1.
			width = Math.Abs(maxColumn - miniColumn + 1);
			height = Math.Abs(maxRow - miniRow + 1);
		}

		public virtual void Init() {

		}

		/// <summary>
		/// 从模组数据（指针内容）中获取内部模组数据
		/// </summary>
		/// <param name="moduleProperty"></param>
		public virtual void ImportModule(ref LEDModuleProperty moduleProperty, Boolean onLoad) {
			// Because moduleProperty is passed by ref, the utility can replace the caller's
			// object. CutController calls this before cloning the property.
			ModulePropertyUtil.ImportModuleProperty(ref moduleProperty, this);
		}




	}
}

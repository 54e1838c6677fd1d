/*
 * Runs the cut-point screen: it keeps a working LEDModuleProperty, imports module points into the
 * inherited tree, and cuts selected points by setting them to the virtual marker (-1,-1). Each cut
 * is pushed as one step of CutRecordModel entries that hold the old coordinates and an IsCut flag.
 * Retracement and Redo move these steps between an undo stack and a redo stack. Edits mark
 * ModuleData dirty, and ImportModule and ExportModule clear the flag. Init must run before GetView
 * returns a view.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.UI.IrregularModule.Model;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.IrregularModule.View;

namespace SyveTra.GigabitSystem.UI.IrregularModule.Controller {
	/// <summary>
	/// 控制切点界面的控制器
	/// </summary>
	public class CutController : BaseController {
		/// <summary>
		/// SetModuleProperty and ImportModule replace this object as a whole rather than editing it
		/// in place.
		/// </summary>
		private CutLEDModulePropertyModel _ledModuleProperty = new CutLEDModulePropertyModel();
		/// <summary>
		/// 箱体属性信息
		/// </summary>
		public CutLEDModulePropertyModel LEDModuleProperty {
			get { return this._ledModuleProperty; }
			set { this._ledModuleProperty = value; }
		}


		/// <summary>
		/// This list is filled from outside through the getter, and DeleteSelectedCutPoints empties
		/// it after each use.
		/// </summary>
		private List<CutPointModel> _selectedCutPointList = new List<CutPointModel>();
		/// <summary>
		/// 切换屏上被选中的切点的列表
		/// </summary>
		public List<CutPointModel> SelectedCutPointList {
			get { return this._selectedCutPointList; }
		}

		/// <summary>
		/// 记录切点的记录
		/// </summary>
		private List<List<CutRecordModel>> _cutRecordList = new List<List<CutRecordModel>>();

		/// <summary>
		/// 被切点的记录
		/// </summary>
		private List<List<CutRecordModel>> _retracementRecordList = new List<List<CutRecordModel>>();

		/// <summary>
		/// 切点界面
		/// </summary>
		public CutView View {
			get;
			set;
		}

		public override void Init() {
			base.Init();
			// View stays null until Init runs, so GetView returns null before then.
			this.View = new CutView();
		}

		public override BaseView GetView() {
			return this.View;
		}

		/// <summary>
		/// 以LEDModuleProperty为基础设置
		/// </summary>
		/// <param name="moduleProperty"></param>
		public override void SetModuleProperty(LEDModuleProperty moduleProperty) {
			this.LEDModuleProperty = new CutLEDModulePropertyModel();
			// Stores the result of Clone rather than the caller's object.
			this.LEDModuleProperty.ModuleProperty = (LEDModuleProperty)moduleProperty.Clone();
		}

		/// <summary>
		/// 从模组数据（指针内容）中获取内部模组数据
		/// </summary>
		/// <param name="moduleProperty"></param>
		public override void ImportModule(ref LEDModuleProperty moduleProperty, Boolean onLoad) {
			this.LEDModuleProperty = new CutLEDModulePropertyModel();
			// Runs the base import first because it takes moduleProperty by ref and may change it.
			// The clone below therefore captures the property as it stands after import.
			base.ImportModule(ref moduleProperty, onLoad);
			this.LEDModuleProperty.ModuleProperty = (LEDModuleProperty)moduleProperty.Clone();

			if (onLoad) {
				// The point tree is rebuilt from the property only on load; otherwise the existing
				// tree is kept.
				ModulePropertyUtil.InitModuleData(this.LEDModuleProperty.ModuleProperty, this);
			}

			// Freshly imported data counts as unchanged.
			this.ModuleData.Dirty = false;
		}

		/// <summary>
		/// 添加切点记录
		/// </summary>
		/// <param name="cutRecords"></param>
		public void AddCutRecord(List<CutRecordModel> cutRecords) {
			// Each entry is one user step, so all points changed together are undone together.
			this._cutRecordList.Add(cutRecords);
			this._retracementRecordList.Clear();
			// Keeps only the newest 100 steps by dropping the oldest first; adding a record
			// clears the redo list.
			while (this._cutRecordList.Count > 100) {
				this._cutRecordList.RemoveAt(0);
			}
		}

		/// <summary>
		/// 撤回上一步(Ctrl+z)
		/// </summary>
		public void Retracement() {
			if (this._cutRecordList.Count == 0) {
				return;
			}
			// Takes the newest step. For each record, IsCut true means the point was cut, so its
			// saved X and Y are put back, while IsCut false sets the point to (-1,-1).
			List<CutRecordModel> cutRecords = this._cutRecordList[this._cutRecordList.Count - 1];
			foreach (CutRecordModel modelItem in cutRecords) {
				CutPointModel itemPoint = (CutPointModel)this.GetPoint(modelItem.DataGroup, modelItem.Scan, modelItem.PointIndex);
				if (modelItem != null && modelItem.IsCut) {
					itemPoint.X = modelItem.X;
					itemPoint.Y = modelItem.Y;
				}
				else {
					itemPoint.X = -1;
					itemPoint.Y = -1;
				}
			}
			this._cutRecordList.RemoveAt(this._cutRecordList.Count - 1);
			// The undone step moves to the redo stack so that Redo can replay it.
			this._retracementRecordList.Add(cutRecords);

			this.ModuleData.Dirty = true;
		}

		public void Redo() {
			if (this._retracementRecordList.Count == 0) {
				return;
			}
			List<CutRecordModel> cutRecords = this._retracementRecordList[this._retracementRecordList.Count - 1];
			foreach (CutRecordModel modelItem in cutRecords) {
				CutPointModel itemPoint = (CutPointModel)this.GetPoint(modelItem.DataGroup, modelItem.Scan, modelItem.PointIndex);

				// This mirrors Retracement: a cut record sets the point back to (-1,-1), and any
				// other record restores its saved coordinates.
				if (modelItem != null && modelItem.IsCut) {
					itemPoint.X = -1;
					itemPoint.Y = -1;
				}
				else {
					itemPoint.X = modelItem.X;
					itemPoint.Y = modelItem.Y;
				}
			}
			
			// Pushed directly rather than through AddCutRecord, because that method would clear
			// the remaining redo steps. The 100-step cap is not applied here.
			this._cutRecordList.Add(cutRecords);
			this._retracementRecordList.RemoveAt(this._retracementRecordList.Count-1);

			this.ModuleData.Dirty = true;
		}

		/// <summary>
		/// 应用屏体绘制
		/// </summary>
		/// <returns></returns>
		public override void ExportModule() {
			ModulePropertyUtil.ExportModuleProperty(this.LEDModuleProperty.ModuleProperty, this);
			this.ModuleData.Dirty = false;
		}

		/// <summary>
		/// 应用屏体绘制
		/// </summary>
		/// <returns></returns>
		public LEDModuleProperty Apply() {
			// Exports first, so the returned clone is taken after
			// ModulePropertyUtil.ExportModuleProperty has run and Dirty is cleared.
			this.ExportModule();
			
			return (LEDModuleProperty)this.LEDModuleProperty.ModuleProperty.Clone();
		}

		/// <summary>
		/// 创建一个箱体点
		/// </summary>
		/// <returns></returns>
		public override PointOnModuleModel CreatePoint() {
			return new CutPointModel();
		}

		/// <summary>
		/// 删除切换屏上选中的点
		/// </summary>
		public void DeleteSelectedCutPoints(bool iscut = true) {
			if(this.SelectedCutPointList.Count>0){
				List<CutRecordModel> cutRecords = new List<CutRecordModel>();
				foreach (CutPointModel cutPoint in this.SelectedCutPointList) {
					CutRecordModel cutRecord = new CutRecordModel();
					cutRecord.DataGroup = cutPoint.DataGroup;
					cutRecord.Scan = cutPoint.Scan;
					cutRecord.PointIndex = cutPoint.PointIndex;
					// Saves the pre-edit coordinates before the loop below overwrites them, which
					// is what lets undo restore them.
					cutRecord.X = cutPoint.X;
					cutRecord.Y = cutPoint.Y;
					cutRecord.IsCut = iscut;
					cutRecords.Add(cutRecord);
				}
				this.AddCutRecord(cutRecords);

				// With iscut false, the step is recorded but the points keep their coordinates.
				// Undoing that step sets them to (-1,-1), and redoing it restores the saved
				// values.
				if (iscut) {
					foreach (CutPointModel cutPoint in this.SelectedCutPointList) {
						cutPoint.X = -1;
						cutPoint.Y = -1;
					}
				}	
				this.SelectedCutPointList.Clear();

			}
			// This is set even when nothing was selected.
			this.ModuleData.Dirty = true;
		}
	}
}

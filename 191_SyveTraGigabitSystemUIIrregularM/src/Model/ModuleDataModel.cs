/*
 * Root of the module point tree, holding the data group list and a Dirty flag. Edits in
 * CutController and DrawLEDModulePropertyModel set the flag, and CutController clears it after
 * import or export.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.IrregularModule.Model {
	/// <summary>
	/// 模组中的数据
	/// </summary>
	public class ModuleDataModel {
		public ModuleDataModel() { }

		public List<ModuleDataGroupDataModel> DataGroupDataList {
			get { return this._dataGroupDataList; }
		}

		public int DataGroupNum { get; set; }

		// 是否被修改过
		public bool Dirty {
			get {
				return this._isDirty;
			}
			set {
				this._isDirty = value;
			}
		}

		private List<ModuleDataGroupDataModel> _dataGroupDataList = new List<ModuleDataGroupDataModel>();
		private Boolean _isDirty = false;
	}
}

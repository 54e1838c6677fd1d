/*
 * A point for workspace drawing that adds no fields, so its CopyTo and Clone copy only the five
 * base fields while keeping the WorkSpaceDrawPointModel type.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.IrregularModule.Model {
	/// <summary>
	/// 工作空间绘制时的点
	/// </summary>
	public class WorkSpaceDrawPointModel : PointOnModuleModel, ICopy<WorkSpaceDrawPointModel>, ICloneable<WorkSpaceDrawPointModel>{
		public new Boolean CopyTo(WorkSpaceDrawPointModel obj) {
			if (obj == null) {
				return false;
			}

			WorkSpaceDrawPointModel receiver = obj;
			if (!base.CopyTo(receiver)) {
				return false;
			}

			return true;
		}

		public new WorkSpaceDrawPointModel Clone() {
			WorkSpaceDrawPointModel workSpaceDrawPointModel = new WorkSpaceDrawPointModel();
			if (!this.CopyTo(workSpaceDrawPointModel)) return null;
			return workSpaceDrawPointModel;
		}
	}
}

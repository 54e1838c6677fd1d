/*
 * A module point with extra drawing state: two virtual-point counts and a Current flag. CopyTo
 * copies the base fields and then these three, and Clone builds a new instance through CopyTo.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.IrregularModule.Model {
	/// <summary>
	/// 后台绘制时的点
	/// </summary>
	public class BackendDrawPointModel : PointOnModuleModel, ICopy<BackendDrawPointModel>, ICloneable<BackendDrawPointModel>{
		public int VirtualPointNumBefore { get; set; }

		public int VirtualPointNumAfter { get; set; }

		/// <summary>
		/// 是否是当前编辑的扫行
		/// </summary>
		public bool Current { get; set; }


		/// <summary>
		/// Declared with new, so it runs only when called through a BackendDrawPointModel
		/// reference. Through a PointOnModuleModel reference, only the five base fields are copied.
		/// </summary>
		public new Boolean CopyTo(BackendDrawPointModel obj) {
			if (obj == null) {
				return false;
			}

			BackendDrawPointModel receiver = obj;
			if (!base.CopyTo(receiver)) {
				return false;
			}

			receiver.VirtualPointNumBefore = this.VirtualPointNumBefore;
			receiver.VirtualPointNumAfter = this.VirtualPointNumAfter;
			receiver.Current = this.Current;

			return true;
		}

		public new BackendDrawPointModel Clone() {
			BackendDrawPointModel backendDrawPointModel = new BackendDrawPointModel();
			if (!this.CopyTo(backendDrawPointModel)) return null;
			return backendDrawPointModel;
		}
	}
}

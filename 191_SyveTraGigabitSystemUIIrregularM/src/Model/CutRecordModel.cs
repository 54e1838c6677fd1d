using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.IrregularModule.Model {
	/// <summary>
	/// 切点记录
	/// </summary>
	public class CutRecordModel : PointOnModuleModel, ICopy<CutRecordModel>, ICloneable<CutRecordModel> {
		/// <summary>
		/// 为True：之前此位置是切点，为False：之前此位置是真点
		/// </summary>
		public Boolean IsCut { get; set; }

		/// <summary>
		/// IsCut is copied here along with the base fields.
		/// </summary>
		public new Boolean CopyTo(CutRecordModel obj) {
			if (obj == null) {
				return false;
			}

			CutRecordModel receiver = obj;
			if (!base.CopyTo(receiver)) {
				return false;
			}
			receiver.IsCut = this.IsCut;

			return true;
		}

		public new CutRecordModel Clone() {
			CutRecordModel cutRecordModel = new CutRecordModel();
			if (!this.CopyTo(cutRecordModel)) return null;
			return cutRecordModel;
		}
	}
}

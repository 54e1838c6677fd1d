/*
 * Base point type for the module tree: X and Y plus the data group, scan and index that identify
 * the point. The coordinates double as markers, with (-1,-1) for a virtual point and (-5,-5) for
 * an invalid one, and BaseController filters on these. CopyTo copies all five fields and fails
 * only when the receiver is null; Clone is built on CopyTo.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.IrregularModule.Model {
	/// <summary>
	/// 点在模组上的信息
	/// </summary>
	public class PointOnModuleModel : ICopy<PointOnModuleModel>, ICloneable<PointOnModuleModel> {
		public PointOnModuleModel() {
		}

		/// <summary>
		/// 点坐标X
		/// </summary>
		public int X { get; set; }

		/// <summary>
		/// 点坐标Y
		/// </summary>
		public int Y { get; set; }

		/// <summary>
		/// 数据组号
		/// </summary>
		public int DataGroup { get; set; }

		/// <summary>
		/// 扫描线号
		/// </summary>
		public int Scan { get; set; }

		/// <summary>
		/// 点索引号，在扫描线中的位置，0表示第一个点
		/// </summary>
		public int PointIndex { get; set; }

		public PointOnModuleModel Clone(){
			PointOnModuleModel moduleColumnModel = new PointOnModuleModel();
			if (!this.CopyTo(moduleColumnModel)) return null;
			return moduleColumnModel;
		}

		public bool CopyTo(PointOnModuleModel obj){
			if (obj == null){
				return false;
			}

			PointOnModuleModel receiver = obj;


			receiver.X = this.X;
			receiver.Y = this.Y;
			receiver.DataGroup = this.DataGroup;
			receiver.Scan = this.Scan;
			receiver.PointIndex = this.PointIndex;
			return true;
		}

		/// <summary>
		/// 是虚拟点
		/// </summary>
		/// <returns></returns>
		public bool IsVirtualPoint() {
			// Both coordinates must match the marker, so (-1,3) is neither virtual nor invalid.
			return this.X == (-1) && this.Y == (-1);
		}

		/// <summary>
		/// 是无效点
		/// </summary>
		/// <returns></returns>
		public bool IsInvalidPoint() {
			return this.X == (-5) && this.Y == (-5);
		}
	}
}

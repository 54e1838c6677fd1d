/*
 * One scan line in a data group, holding its group and scan numbers, a point count, and the point
 * list that the BaseController queries walk.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.IrregularModule.Model {
	public class ModuleScanDataModel {
		public ModuleScanDataModel() { }

		public List<PointOnModuleModel> PointList {
			get { return this._pointList; }
		}

		/// <summary>
		/// 每一扫行上的点数
		/// </summary>
		public int PointNum { get; set; }

		/// <summary>
		/// 数据组号
		/// </summary>
		public int DataGroup { get; set; }

		/// <summary>
		/// 扫描线的序号
		/// </summary>
		public int Scan { get; set; }

		private List<PointOnModuleModel> _pointList = new List<PointOnModuleModel>();


	}
}

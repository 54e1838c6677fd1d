/*
 * One data group in the module tree: its number, a scan count, and the list of scan lines, which
 * is created once and exposed only through a getter.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.IrregularModule.Model {
	/// <summary>
	/// 模组中一个数据组的数据
	/// </summary>
	public class ModuleDataGroupDataModel {
		public ModuleDataGroupDataModel() { }

		public List<ModuleScanDataModel> ScanDataList {
			get { return this._scanDataList; }
		}

		/// <summary>
		/// 扫描线数
		/// </summary>
		public int ScanNum { get; set; }

		/// <summary>
		/// 数据组号
		/// </summary>
		public int DataGroup { get; set; }

		private List<ModuleScanDataModel> _scanDataList = new List<ModuleScanDataModel>();
	}
}

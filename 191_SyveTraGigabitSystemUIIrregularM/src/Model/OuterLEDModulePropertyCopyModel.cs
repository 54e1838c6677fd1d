/*
 * Keeps the result of cloning the LEDModuleProperty given to the constructor and exposes it
 * read-only. A null argument throws when Clone is called on it.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.IrregularModule.Model {
	/// <summary>
	/// 不规则屏用的箱体数据的复本
	/// </summary>
	public class OuterLEDModulePropertyCopyModel {
		private LEDModuleProperty _moduleProperty;

		/// <summary>
		/// 箱体数据
		/// </summary>
		public LEDModuleProperty ModuleProperty {
			get { return this._moduleProperty; }
		}

		public OuterLEDModulePropertyCopyModel(LEDModuleProperty moduleProperty) {
			this._moduleProperty = (LEDModuleProperty)moduleProperty.Clone();
		}
	}
}

using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    /// <summary>
    /// UI生成器会提供给 编辑器调用来显示芯片ML工具的生产UI
    /// </summary>
    public interface IUIGenerator
    {	
		#region public methods

		/// <summary>
		/// 用芯片ID和版本号初始化UI控件
		/// </summary>
		/// <param name="chipId">芯片Id</param>
		/// <param name="version">芯片版本号</param>
		void SetChipVersion(int chipId, string version);

		/// <summary>
		/// 获取自动配置控件
		/// </summary>
		/// <returns>自动配置配置控件：User Control</returns>
		UserControl GetAutoSetControl();

		/// <summary>
		/// 获取扩展属性控件
		/// </summary>
		/// <returns>扩展属性控件：User Control</returns>
		UserControl GetExtendPropertyControl();

		/// <summary>
		/// 获取扫描版能力解码界面控件
		/// </summary>
		/// <returns>扫描版能力解码界面：User Control</returns>
		UserControl GetScanboardCapabilityControl();

		#endregion public methods
	}
}

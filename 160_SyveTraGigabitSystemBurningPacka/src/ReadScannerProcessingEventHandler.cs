namespace SyveTra.GigabitSystem.BurningPackage
{
	/// <summary>
	/// 回写逻辑包处理结果事件处理（用于显示回写结果进度）
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	public delegate void ReadScannerProcessingEventHandler(object sender, ReadScannerProcessingEventArgs e);
}

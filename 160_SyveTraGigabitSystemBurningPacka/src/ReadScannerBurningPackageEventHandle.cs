namespace SyveTra.GigabitSystem.BurningPackage
{
	/// <summary>
	/// 回写扫描板请求逻辑包返回的事件处理委托
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="args"></param>
	public delegate void ReadScannerBurningPackageEventHandle(object sender, ReadScannerStateEventArgs args);
}

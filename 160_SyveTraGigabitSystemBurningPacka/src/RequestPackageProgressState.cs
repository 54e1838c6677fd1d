namespace SyveTra.GigabitSystem.BurningPackage
{
	/// <summary>
	/// 请求、读取逻辑资源包状态
	/// </summary>
	public enum RequestPackageProgressState
	{

		/// <summary>
		/// 读取逻辑资源包长度失败.
		/// </summary>
		ReadTimeOut = 0,

		/// <summary>
		/// 控制箱与服务器中断连接.
		/// </summary>
		ServiceDisconnection = 1,

		/// <summary>
		/// 读取扫描板模块ID成功.
		/// </summary>
		MoudleID_Read_Success = 2,

		/// <summary>
		/// 读取FPGA资源长度成功.
		/// </summary>
		FPGALength_Read_Success = 3,

		/// <summary>
		/// 读取FPGA资源长度失败.
		/// </summary>
		FPGALength_Read_Fail = 4,

		/// <summary>
		/// FPGA资源读取中.
		/// </summary>
		FPGAPack_Reading = 5,

		/// <summary>
		/// FPGA资源已读取完毕.
		/// </summary>
		FPGAPack_ReadComplete = 6,

		/// <summary>
		/// FPGA资源保存成功.
		/// </summary>
		FPGAPack_Save_Success = 7,

		/// <summary>
		/// FPGA资源保存失败.
		/// </summary>
		FPGAPack_Save_Fail = 8,

		/// <summary>
		/// FPGA资源校验失败
		/// </summary>
		FPGAPack_Check_Fail = 9,

		/// <summary>
		/// 读取MCU资源长度成功.
		/// </summary>
		MCULength_Read_Success = 10,

		/// <summary>
		/// 读取MCU资源长度失败.
		/// </summary>
		MCULength_Read_Fail = 11,

		/// <summary>
		///  MCU资源读取中.
		/// </summary>
		MCUPack_Reading = 12,

		/// <summary>
		/// MCU资源已读取完毕.
		/// </summary>
		MCUPack_ReadComplete = 13,

		/// <summary>
		/// MCU资源保存成功.
		/// </summary>
		MCUPack_Save_Success = 14,

		/// <summary>
		/// MCU资源保存失败.
		/// </summary>
		MCUPack_Save_Fail = 15,

		/// <summary>
		/// MCU资源校验失败
		/// </summary>
		MCUPack_Check_Fail = 16,

		/// <summary>
		/// 读取配置信息失败.
		/// </summary>
		GetScannerInfo_Fail = 17,

		/// <summary>
		/// 字库资源读取中.
		/// </summary>
		FontLibPack_Reading = 19,

		/// <summary>
		/// 字库资源已读取完毕.
		/// </summary>
		FontLibPack_ReadComplete = 20,

		/// <summary>
		/// 字库资源保存成功.
		/// </summary>
		FontLibPack_Save_Success = 21,

		/// <summary>
		/// 字库资源保存失败.
		/// </summary>
		FontLibPack_Save_Fail = 22,

		/// <summary>
		/// 字库资源校验失败
		/// </summary>
		FontLibPack_Check_Fail = 23,

		/// <summary>
		/// Gamma校正表资源读取中.
		/// </summary>
		GammaTablePack_Reading = 24,

		/// <summary>
		/// Gamma校正表资源已读取完毕.
		/// </summary>
		GammaTablePack_ReadComplete = 25,

		/// <summary>
		/// Gamma校正表资源保存成功.
		/// </summary>
		GammaTablePack_Save_Success = 26,

		/// <summary>
		/// Gamma校正表资源保存失败.
		/// </summary>
		GammaTablePack_Save_Fail = 27,

		/// <summary>
        /// 控制卡固件不支持此操作
		/// </summary>
		NotSupport_Read_BurnPack = 28,

		/// <summary>
		/// 函数表资源读取中.
		/// </summary>
		FunctionTablePack_Reading = 29,

		/// <summary>
		/// 函数表资源已读取完毕.
		/// </summary>
		FunctionTablePack_ReadComplete = 30,

		/// <summary>
		/// 函数表资源保存成功.
		/// </summary>
		FunctionTablePack_Save_Success = 31,

		/// <summary>
		/// 函数表资源保存失败.
		/// </summary>
		FunctionTablePack_Save_Fail = 32,

		/// <summary>
		/// 软件表资源保存成功 / 失败 (the reader's software-table states; the tree gives no codes, so they follow on)
		/// </summary>
		SoftWareTablePack_Save_Success = 33,
		SoftWareTablePack_Save_Fail = 34,
		// The NCP manager's (212) failures to open the package file, build its tree and send the read request; no reader here raises them (0x55C0 block).
		OpenFileFailure = 0x55C0,
		CreateTreeFailure = 0x55C1,
		SendRequestFailure = 0x55C2,

	}
}

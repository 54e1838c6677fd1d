/*
 * Wraps a ReadScannerStateEventArgs inside a separate EventArgs type; the constructor stores the
 * given instance, even null, and the getter-only property returns that same reference, which
 * cannot be replaced afterwards.
 */
using System;

namespace SyveTra.GigabitSystem.BurningPackage
{
	/// <summary>
	/// 读取扫描板时所要传递的事件参数 
	/// </summary>
	public class ReadScannerProcessingEventArgs : EventArgs
	{
		/// <summary>
		/// 请求包状态
		/// </summary>
		private ReadScannerStateEventArgs _requestPackageProgressState;
		
		/// <summary>
		/// 请求包状态
		/// </summary>
		public ReadScannerStateEventArgs ReadScannerStateEventArgs
		{
			get
			{
				return _requestPackageProgressState;
			}
		}

		public ReadScannerProcessingEventArgs(ReadScannerStateEventArgs readScannerStateEventArgs)
		{
			this._requestPackageProgressState = readScannerStateEventArgs;
		}
	}
}

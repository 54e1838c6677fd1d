/*
 * Describes how reading scan board parameters turns out, through an enum of outcome codes, the
 * event argument class that reports a finished read, and delegate types for begin and complete
 * events. The completion arguments keep the success flag and request packet as given, but store
 * their own copy of the scan board properties and hand out copies of the gamma table.
 */
using System;

using Nova.Message.Common;

namespace SyveTra.GigabitSystem.Common
{
	/// <summary>
	/// 读取箱体参数的结果。
	/// </summary>
	public enum ReadScanBoardParametersResult
	{
		/// <summary>
		/// 成功读取。
		/// </summary>
		OK              = 0,

		/// <summary>
		/// 读取参数失败。
		/// </summary>
		ReadParametersFailed,

		/// <summary>
		/// 通讯实体已释放。
		/// </summary>
		ServerIsInvalid,

		/// <summary>
		/// 配屏信息无效。
		/// </summary>
		ScreenInfoInvalid,

		/// <summary>
		/// 显示屏实体为空。
		/// </summary>
		ObjIsDispose,
		// The smart-brightness reader (025) names the started read whose reply it waits for
		RecordAndWaitPackageReply = OK,
	}
	
	/// <summary>
	/// ReadScanBoardParametersCompleteEventNew 事件的参数类。
	/// </summary>
	public class ReadScanBoardParametersCompleteArgsNew : EventArgs
	{
        /// <summary>
        /// Starts as an empty property object, but the constructor always replaces it with a clone;
        /// the public setter swaps in the given object without copying it.
        /// </summary>
        private ScanBoardProperty _scanBDprop = new ScanBoardProperty();
        public ScanBoardProperty ScanBDprop
        {
            get { return _scanBDprop; }
            set { _scanBDprop = value; }
        }
        private PackageBase _request = null;
        public PackageBase Request
        {
            get { return _request; }
        }

        private byte[] _gammaTable = new byte[512];
        public byte[] GammaTable
        {
            // Returns a fresh copy of the 512-byte table on each call, so callers editing the
            // result do not change the stored table.
            get { return (byte[])_gammaTable.Clone(); }
        }

        private bool _isReadSuccess = false;
        public bool IsReadSuccess
        {
            get { return _isReadSuccess; }
        }

        public ReadScanBoardParametersCompleteArgsNew(bool bReadSuccess,
											PackageBase request, ScanBoardProperty scanbd)
		{
            _isReadSuccess = bReadSuccess;
            _request = request;
            // Cloning detaches the stored properties from the caller's object; a null scanbd
            // throws here.
            _scanBDprop = (ScanBoardProperty)scanbd.Clone(); 
        }
	}

	/// <summary>
	/// BeginReadScanBoardParametersCompleteEvent事件的事件处理器。
	/// </summary>
	public delegate void BeginReadSBParametersEventHandler(object sender, BeginReadScanBoardParametersArgs e);

    /// <summary>
    /// BeginReadScanBoardParametersEventHandlerNew事件的事件处理器。
    /// </summary>
    public delegate void BeginReadSBParametersEventHandlerNew(object sender, BeginReadScanBoardParametersArgsNew e);

	/// <summary>
	/// CompleteReadScanBoardParametersCompleteEvent事件的事件处理器。
	/// </summary>
	public delegate void CompleteReadSBParametersEventHandler(object sender, ReadScanBoardParametersCompleteArgs e);

    /// <summary>
    /// CompleteReadScanBoardParametersCompleteEventNew事件的事件处理器。
    /// </summary>
    public delegate void CompleteReadSBParametersEventHandlerNew(object sender, ReadScanBoardParametersCompleteArgsNew e);



}

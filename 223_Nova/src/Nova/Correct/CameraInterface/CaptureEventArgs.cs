/*
 * Carries the outcome of one camera capture to event handlers. The image path and success flag are
 * fixed by the constructor. The low-disk flag, save type and raw bytes can be changed afterwards.
 */
using System;

namespace Nova.Correct.CameraInterface
{
    /// <summary>
    /// 触发拍照事件触发机制
    /// </summary>
    public class CaptureEventArgs : EventArgs
    {
        /// <summary>
        /// Stays null unless a handler or sender assigns RawByteData, because the constructor never
        /// sets it.
        /// </summary>
        private byte[] _rawByteData;
        /// <summary>
        /// Defaults to File, so ImagePath is the expected carrier of the image until this is
        /// changed.
        /// </summary>
        private ImageSaveType _imageSaveType = ImageSaveType.File;//图像
        private string _imagePath = "";//如果存储方式是文件则为文件名（包括路径）
        private bool _captureResult = false;
        private bool _isDiskLowSpace = false;
        /// <summary>
        /// Leaves ImageSaveType at File and RawByteData null.
        /// </summary>
        public CaptureEventArgs(string imagePath, bool captureResult, bool isDiskLowSpace)
        {
            _imagePath = imagePath;
            _captureResult = captureResult;
            _isDiskLowSpace = isDiskLowSpace;
        }
        public ImageSaveType ImageSaveType
        {
            get { return _imageSaveType; }
            set { _imageSaveType = value; }
        }
        /// <summary>
        /// 原始数据
        /// </summary>
        public byte[] RawByteData
        {
            get { return _rawByteData; }
            set { _rawByteData = value; }
        }
        public string ImagePath
        {
            get { return _imagePath; }
        }
        public bool CaptureResult
        {
            get { return _captureResult; }
        }
        public bool IsDiskLowSpace
        {
            get { return _isDiskLowSpace; }
            set { _isDiskLowSpace = value; }
        }
    }
}

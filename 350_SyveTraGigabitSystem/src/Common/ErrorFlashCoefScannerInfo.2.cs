/*
 * Plain record of one scanner board whose correction-coefficient check failed. It stores the
 * board's position as sender, port and scanner indexes, zero-based per their docs, and the failing
 * area as a start point, width and height, plus the error type. Every property simply reads or
 * writes its backing field with no validation. The class defines no copy or equality, so two
 * instances are equal only when they are the same object.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 记录校正系数错误的扫描板信息
    /// </summary>
    public class ErrorFlashCoefScannerInfo
    {
        private Int32 _senderIndex;
        /// <summary>
        /// 发送卡索引(0开始)
        /// </summary>
        public Int32 SenderIndex
        {
            get { return _senderIndex; }
            set { _senderIndex = value; }
        }

        private Int32 _portIndex;
        /// <summary>
        /// 发送卡光口索引(0开始)
        /// </summary>
        public Int32 PortIndex
        {
            get { return _portIndex; }
            set { _portIndex = value; }
        }

        private Int32 _scannerIndex;
        /// <summary>
        /// 扫描板索引(0开始)
        /// </summary>
        public Int32 ScannerIndex
        {
            get { return _scannerIndex; }
            set { _scannerIndex = value; }
        }

        /// <summary>
        /// StartX, StartY, Width and Height are separate values; a start X of 32 with a width of 16
        /// spans X from 32 to 47.
        /// </summary>
        private Int32 _startX;
        /// <summary>
        /// 错误起始点X坐标
        /// </summary>
        public Int32 StartX
        {
            get { return _startX; }
            set { _startX = value; }
        }

        private Int32 _startY;
        /// <summary>
        /// 错误起始点Y坐标
        /// </summary>
        public Int32 StartY
        {
            get { return _startY; }
            set { _startY = value; }
        }

        private Int32 _width;
        /// <summary>
        /// 错误宽度
        /// </summary>
        public Int32 Width
        {
            get { return _width; }
            set { _width = value; }
        }
        private Int32 _height;
        /// <summary>
        /// 错误高度
        /// </summary>
        public Int32 Height
        {
            get { return _height; }
            set { _height = value; }
        }

        private FlashCheckErrorType _errorType;
        /// <summary>
        /// 校正错误类型
        /// </summary>
        public FlashCheckErrorType ErrorType
        {
            get { return _errorType; }
            set { _errorType = value; }
        }
    }
}

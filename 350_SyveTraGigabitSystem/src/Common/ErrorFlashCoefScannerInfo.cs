/*
 * Describes one flash-check error on a scanner: where it sits (sender, port and scanner index), a
 * rectangle given by a start point plus width and height, its FlashCheckErrorType, and an
 * IsScanErrorLevel flag. It is a plain data holder whose properties only read or write their
 * backing fields with no checks, so negative or zero sizes are stored as given.
 */
using Nova.Xml.Serialization;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    public class ErrorFlashCoefScannerInfo
    {
        int _senderIndex;
        /// <summary>
        /// 发送卡索引
        /// </summary>
        public int SenderIndex
        {
            get
            {
                return this._senderIndex;
            }
            set
            {
                this._senderIndex = value;
            }
        }
        int _portIndex;
        /// <summary>
        /// 网口索引
        /// </summary>
        public int PortIndex
        {
            get
            {
                return this._portIndex;
            }
            set
            {
                this._portIndex = value;
            }
        }
        int _scannerIndex;
        /// <summary>
        /// 扫描板索引
        /// </summary>
        public int ScannerIndex
        {
            get
            {
                return this._scannerIndex;
            }
            set
            {
                this._scannerIndex = value;
            }
        }
        /// <summary>
        /// The rectangle spans StartX to StartX + Width and StartY to StartY + Height, but the
        /// class itself never works out those far edges.
        /// </summary>
        int _startX;
        /// <summary>
        /// 矩形起始点横坐标
        /// </summary>
        public  int StartX
        {
            get
            {
                return this._startX;
            }
            set
            {
                this._startX = value;
            }
        }
        int _startY;
        /// <summary>
        /// 矩形起始点纵坐标
        /// </summary>
        public int StartY
        {
            get
            {
                return this._startY;
            }
            set
            {
                this._startY = value;
            }
        }
        int _width;
        /// <summary>
        /// 矩形宽度
        /// </summary>
        public int Width
        {
            get
            {
                return this._width;
            }
            set
            {
                this._width = value;
            }
        }
        int _height;
        /// <summary>
        /// 矩形高度
        /// </summary>
        public int Height
        {
            get
            {
                return this._height;
            }
            set
            {
                this._height = value;
            }
        }
        /// <summary>
        /// ErrorType holds the enum's zero value until it is set.
        /// </summary>
        FlashCheckErrorType _errorType;
        /// <summary>
        /// 错误类型
        /// </summary>
        public FlashCheckErrorType ErrorType
        {
            get
            {
                return this._errorType;
            }
            set
            {
                this._errorType = value;
            }
        }
        /// <summary>
        /// Unlike the other members this is an auto-property, and it starts as false.
        /// </summary>
        public bool IsScanErrorLevel { get; set; }
       
    }
}

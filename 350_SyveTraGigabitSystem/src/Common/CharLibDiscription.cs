/*
 * Describes how a character font library is laid out: a pixel threshold, the bit order within a
 * byte, the byte order across a glyph, the type of one byte, and the glyph width and height in
 * pixels. It derives from NotificationObject so that each property change is announced to bound
 * views.
 */
using System.Windows;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 字库描述
    /// </summary>
    public class CharLibDiscription : NotificationObject
    {
        /// <summary>
        /// 初始化一个<see cref="CharLibDiscription"/>类型的实例
        /// </summary>
        public CharLibDiscription()
        {
        }

        private int _threshold = 10;
        /// <summary>
        /// 像素点判断阈值
        /// </summary>
        public int Threshold
        {
            get { return _threshold; }
            set
            {
                _threshold = value;
                // The setter raises the notification even when the value is unchanged. The string
                // must match the property name exactly, or listeners keyed on that name will not
                // see the change.
                NotifyPropertyChanged("Threshold");
            }
        }

        private HighLowBitsType _highLowBitsT = HighLowBitsType.Vertical_DownHigh;
        /// <summary>
        /// 字节的高低位
        /// </summary>
        public HighLowBitsType HighLowBitsT
        {
            get { return _highLowBitsT; }
            set
            {
                _highLowBitsT = value;
                NotifyPropertyChanged("HighLowBitsT");
            }
        }

        private CharByteSequenceType _charByteSeqType = CharByteSequenceType.LeftRight_UpDown;
        /// <summary>
        /// 字节顺序
        /// </summary>
        public CharByteSequenceType CharByteSeqType
        {
            get { return _charByteSeqType; }
            set
            {
                _charByteSeqType = value;
                NotifyPropertyChanged("CharByteSeqType");
            }
        }

        /// <summary>
        /// There is no initializer, so this starts at the enum's zero value rather than a chosen
        /// default.
        /// </summary>
        private ByteDataType _typeOfOneByte;
        /// <summary>
        /// 单个字节的类型
        /// </summary>
        public ByteDataType TypeOfOneByte
        {
            get { return _typeOfOneByte; }
            set
            {
                _typeOfOneByte = value;
                NotifyPropertyChanged("TypeOfOneByte");
            }
        }

        /// <summary>
        /// Width and height default to 16, giving a 16 by 16 glyph. Neither setter rejects zero or
        /// negative values.
        /// </summary>
        private int _charWidth = 16;
        /// <summary>
        /// 字符像素点宽度
        /// </summary>
        public int CharWidth
        {
            get { return _charWidth; }
            set
            {
                _charWidth = value;
                NotifyPropertyChanged("CharWidth");
            }
        }

        private int _charHeight = 16;
        /// <summary>
        /// 字符像素点高度
        /// </summary>
        public int CharHeight
        {
            get { return _charHeight; }
            set
            {
                _charHeight = value;
                NotifyPropertyChanged("CharHeight");
            }
        }
    }
}

/*
 * Holds the settings used to turn glyph images into font-library bytes: the brightness threshold,
 * the bit order inside adjacent bytes, the order of bytes in a glyph, how points pack into a byte,
 * and the glyph width and height. Each setter stores the value and then calls
 * NotifyPropertyChanged with the property's name. Setters do no range check, and they notify even
 * when the value is unchanged. Defaults are threshold 10, a 16 by 16 glyph, Vertical_DownHigh
 * bits, LeftRight_UpDown byte order and EightPointAsOneByte.
 */
using Nova.Tools;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 字符列表编码描述
    /// </summary>
   
     /// <summary>
     /// 该实体类用于存放一个字符编码配置参数
     /// </summary>
    public class CharLibDiscription : NotificationObject
    {
        //生成字库时点大于阀值认为是亮的
        private int _threshold = 10;
        /// <summary>
        /// 了解图片的阀值。
        /// 生成字库时考虑。点的灰度值大于这个阀值，认为是亮的，否则为灭.
        /// </summary>
        public int Threshold
        {
            get { return _threshold; }
            set
            {
                _threshold = value;
                // The name passed here must match the property name exactly, because the
                // notification carries only this string.
                NotifyPropertyChanged("Threshold");
            }
        }


        private HighLowBitsType _highLowBitsT = HighLowBitsType.Vertical_DownHigh;
        /// <summary>
        /// 相邻字节内高低位的相对排列关系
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
        /// 字节序列类型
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

        private ByteDataType _typeOfOneByte = ByteDataType.EightPointAsOneByte;
        /// <summary>
        ///1Byte内数据种类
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


        private int _charWidth = 16;
        /// <summary>
        /// 字符宽度
        /// </summary>
        public int CharWidth
        {
            get { return _charWidth; }
            set
            {
                _charWidth = value;
                // Width and height are set independently; with the defaults of 16 each, a glyph
                // has 16 × 16 = 256 points.
                NotifyPropertyChanged("CharWidth");
            }
        }
        private int _charHeight = 16;
        /// <summary>
        /// 字符高度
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

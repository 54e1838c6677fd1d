/*
 * Holds the settings for a chessboard display pattern: pattern type, odd or even choice, selected
 * area, checkerboard size, selected and middle edge areas, and RGB values. The constructor presets
 * the pattern type to ChessboardScreen and the parity to Odd. The other four values are plain
 * properties over private fields with no checks, so they keep their types' defaults until
 * assigned.
 */
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.CorrectionProtocol
{
    public class HWDisplayParameterChessboard
    {
        SelectArea _selectArea;
        CheckerboardSize _checkerboardSize;
        CheckerboardAreaNormal _checkerboardeAreaNormal; //选择区域和中间边缘区域
        RGBComponentValue _rGBComponentValue;

        /// <summary>
        /// 奇数的还是偶数的
        /// </summary>
        public OddAndEven Odevity { get; set; }
        public HWDisplayParameterChessboard()
        {
            // This is fixed here so that each new instance, including a subclass instance, already
            // names itself as a chessboard pattern without the caller setting it.
            PatternType= DisplayPatternType.ChessboardScreen;
            Odevity = OddAndEven.Odd;
        }
        /// <summary>
        /// 图案类型
        /// </summary>
        public DisplayPatternType PatternType { get; set; }

        /// <summary>
        /// 选择区域
        /// </summary>
        public SelectArea SelectArea
        {
            get => _selectArea;
            set => _selectArea = value;
        }

        /// <summary>
        /// 棋盘格大小
        /// </summary>
        public CheckerboardSize CheckerboardSize
        {
            get => _checkerboardSize;
            set => _checkerboardSize = value;
        }

        /// <summary>
        /// 棋盘格选择区域和中间边缘区域
        /// </summary>
        public CheckerboardAreaNormal CheckerboardAreaNormal
        {
            get => _checkerboardeAreaNormal;
            set => _checkerboardeAreaNormal = value;
        }

        /// <summary>
        /// RGB分量值
        /// </summary>
        public RGBComponentValue RGBComponentValue
        {
            get => _rGBComponentValue;
            set => _rGBComponentValue = value;
        }

    }
}

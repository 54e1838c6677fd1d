/*
 * Groups the settings for one hardware display test. PatternType sits beside one parameter object
 * per pattern kind: pattern, block, return, chessboard and two sub-pixel variants. Nothing here
 * checks that the object matching PatternType has been filled.
 */
using SyveTra.CorrectionProtocol;

namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// The parameter objects stay null until they are set. PatternType is carried alongside them.
    /// </summary>
    public class HWDisplayParameterTemp
    {
        /// <summary>
        /// Plain auto-property; setting it neither creates nor clears any of the parameter objects
        /// below.
        /// </summary>
        public DisplayPatternType PatternType
        {
            get;
            set;
        }

        public HWDisplayParameterPattern PatternParameter
        {
            get;
            set;
        }

        public HWDisplayParameterBlock BlockParameter
        {
            get;
            set;
        }

        public HWDisplayParameterReturn ReturnParameter
        {
            get;
            set;
        }

        public HWDisplayParameterChessboard ChessboardParameter
        {
            get;
            set;
        }

        /// <summary>
        /// This property has the same name as its type, so inside this class that name refers to
        /// the property.
        /// </summary>
        public HWDisplaySubPixelParameterPattern HWDisplaySubPixelParameterPattern
        {
            get;
            set;
        }

        public HWDisplaySubPixelParameterChessboard HWDisplaySubPixelParameterChessboard
        {
            get;
            set;
        }
    }
}

using SyveTra.CorrectionProtocol;

namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// Both parameter objects stay null until they are set. PatternType is carried alongside them.
    /// </summary>
    public class HWDisplayParameterTemp
    {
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
    }
}

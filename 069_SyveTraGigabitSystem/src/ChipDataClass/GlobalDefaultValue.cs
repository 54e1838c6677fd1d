using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The gray-scale range the DP5125H calculator searches: the depths of 350's ConstValue (8 to 16 bits,
    /// as the DP5125H common project); the initial level is the lowest, as the capability page starts at 8 bits.
    /// </summary>
    public static class GlobalDefaultValue
    {
        public const byte MinGrayScale = ConstValue.MINIMUM_GRAY_VALUE;
        public const byte MaxGrayScale = ConstValue.MAX_GRAY_VALUE;
        public const byte InitialGrayScale = MinGrayScale;
    }
}

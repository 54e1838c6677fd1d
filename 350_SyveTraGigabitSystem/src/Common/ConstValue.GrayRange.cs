namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// The gray range the DP5125H common-project part (252) searches: the depths its capability page
    /// offers (8 to 16 bits) and the four gray modes by number.
    /// </summary>
    public partial class ConstValue
    {
        public const byte MINIMUM_GRAY_VALUE = 8;
        public const byte MAX_GRAY_VALUE = 16;
        public static readonly GrayModeType[] ALL_GRAYMODE = { GrayModeType.Lowlight, GrayModeType.Normallight, GrayModeType.Highlight, GrayModeType.LowerLowLight };
    }
}

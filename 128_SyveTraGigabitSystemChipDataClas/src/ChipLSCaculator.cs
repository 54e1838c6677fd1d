/*
 * Maps a maximum gamma value to a gray-scale level using power-of-two bands. Values above 0x8000
 * give 16, and each halving of the band down to above 0x400 lowers the level by one. Values of
 * 0x400 or less, including zero and negatives, give 10.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipLSCaculator
    {
        public byte GetGrayScaleByMaxGammaValue(int maxGammaValue)
        {
            byte grayScale = 10;
            // For example, 0x3000 falls in the band (0x2000, 0x4000] and yields 14, and anything
            // above 0x10000 still yields 16.
            if (maxGammaValue > 0x10000)
            {
                grayScale = 0x10;
            }
            else if (maxGammaValue <= 0x10000 && maxGammaValue > 0x8000)
            {
                grayScale = 0x10;
            }
            else if (maxGammaValue <= 0x8000 && maxGammaValue > 0x4000)
            {
                grayScale = 15;
            }
            else if (maxGammaValue <= 0x4000 && maxGammaValue > 0x2000)
            {
                grayScale = 14;
            }
            else if (maxGammaValue <= 0x2000 && maxGammaValue > 0x1000)
            {
                grayScale = 13;
            }
            else if (maxGammaValue <= 0x1000 && maxGammaValue > 0x800)
            {
                grayScale = 12;
            }
            else if (maxGammaValue <= 0x800 && maxGammaValue > 0x400)
            {
                grayScale = 11;
            }
            else
            {
                grayScale = 10;
            }
            return grayScale;
        }
    }
}

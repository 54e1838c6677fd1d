/*
 * Rounds a real data-group count up to the bracket size used for the logical layout. With a GOMain
 * driver the brackets are 8, 16, 32 and 64; with any other driver they are 16, 32, 64 and 128.
 */
namespace ScanBoardAccessor
{
    public class DMCustomTransform
    {

        public static int RealDataGroupToLogicalFourthGeneration(int realDataGroup,Nova.DMLayer.Common.ModuleScreenDriverType scrDriverType)
        {
            // For GOMain, any value above 32, and also zero or a negative count, falls through to
            // 64. For example, 20 gives 32 and 40 gives 64.
            if (scrDriverType == Nova.DMLayer.Common.ModuleScreenDriverType.GOMain)
            {
                if (realDataGroup >= 1 && realDataGroup <= 4)
                {
                    return 8;
                }
                else if (realDataGroup >= 5 && realDataGroup <= 8)
                {
                    return 8;
                }
                else if (realDataGroup >= 9 && realDataGroup <= 16)
                {
                    return 16;
                }
                else if (realDataGroup >= 17 && realDataGroup <= 32)
                {
                    return 32;
                }
                return 64;
            }
            else
            {
                if (realDataGroup >= 1 && realDataGroup <= 16)
                {
                    return 16;
                }
                else if (realDataGroup >= 17 && realDataGroup <= 32)
                {
                    return 32;
                }
                else if (realDataGroup >= 33 && realDataGroup <= 64)
                {
                    return 64;
                }
                else if (realDataGroup >= 65 && realDataGroup <= 128)
                {
                    return 128;
                }
                // Outside 1–128 this branch yields 0 rather than a bracket, so both 0 and 200 give
                // 0.
                return 0;
            }
        }
    }
}

/*
 * Holds two integer constants, 65 and -1, named for left-to-right and right-to-left column limits.
 */
namespace SyveTra.GigabitSystem.UI.IrregularModule
{
    public class CanvasWorkModeCutConstant
    {
        public const int LeftToRightDirectionMaxSelectCols = 65;
        public const int RightToLeftDirectionMaxSelectCols = -1;
    }
}

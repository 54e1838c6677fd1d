/*
 * Pairs one scan board region with a list of mappings, each tying a selected Rectangle to its own
 * coefficient byte array.
 */
using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class ScanBoardSelRectCoefInfo
    {
        public ScanBoardRegionInfo ScanBoardInfo;
        public List<ScanBoardRectCoefMapping> CoefMapping;
    }

    public class ScanBoardRectCoefMapping
    {
        public Rectangle ScanBoarSelRect;
        public byte[] Coefficients;
    }
}

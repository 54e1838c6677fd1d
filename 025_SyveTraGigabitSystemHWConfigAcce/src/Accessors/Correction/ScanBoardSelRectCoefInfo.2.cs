/*
 * Links a scan board region to selection rectangles, each paired with coefficient bytes; fields
 * are uninitialized, so references start null.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.Drawing;
using SyveTra.CorrectionProtocol;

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
        public Byte[] Coefficients;
    }
}

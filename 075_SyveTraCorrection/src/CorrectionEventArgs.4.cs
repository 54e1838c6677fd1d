/*
 * Event argument classes, each derived from CorrectionEventArgs and holding only public fields for
 * one correction command. Regions are given either as module column and row numbers or as pixel
 * columns and rows, and these classes add no methods or validation.
 */
using SyveTra.CorrectionProtocol;
using System.Drawing;

namespace SyveTra.Correction
{
    /// <summary>
    /// Adds no fields, so handlers get only what the base CorrectionEventArgs holds.
    /// </summary>
    public class KillDisplayEventArgs : CorrectionEventArgs
    {

    }
    /// <summary>
    /// Module size in pixels is stored as byte (0 to 255 per side), while screen size in modules
    /// uses int.
    /// </summary>
    public class CheckScreenInfoEventArgs : CorrectionEventArgs
    {
        public byte PixColsInMod;
        public byte PixRowsInMod;
        public int ModColsInScr;
        public int ModRowsInScr;
    }
    /// <summary>
    /// Region runs from the Beg to the End module column and row; bCorrection starts true and
    /// Intensity starts at zero unless set.
    /// </summary>
    public class SetDisplaySectionEventArgs : CorrectionEventArgs
    {
        public int BegModColNo;
        public int BegModRowNo;
        public int EndModColNo;
        public int EndModRowNo;
        public bool bCorrection = true;
        public byte Intensity = 0;
        public DisplayColorType DisplayColor;
        public PatternType Pattern;
    }
    /// <summary>
    /// Same module region as SetDisplaySectionEventArgs, but the color is given as Red, Green and
    /// Blue bytes, each starting at zero.
    /// </summary>
    public class SetDisplaySectionRGBEventArgs : CorrectionEventArgs
    {
        public int BegModColNo;
        public int BegModRowNo;
        public int EndModColNo;
        public int EndModRowNo;
        public bool bCorrection = true;
        public byte Red = 0;
        public byte Green = 0;
        public byte Blue = 0;
    }
    /// <summary>
    /// CoefArray is paired with a pixel rectangle, and nothing here checks that its length matches
    /// that rectangle.
    /// </summary>
    public class WriteCoefsEventArgs : CorrectionEventArgs
    {
        public int BegPixelCol;
        public int BegPixelRow;
        public int EndPixelCol;
        public int EndPixelRow;
        public ushort[] CoefArray;
    }
    public class SaveCoefsToFlashEventArgs : CorrectionEventArgs
    {
        public int ModColNo;
        public int ModRowNo;
    }
 
    public class SetCorrectionModeEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Starts as NoCorrect, so a caller who does not set the mode sends NoCorrect.
        /// </summary>
        public CorrectionModeType CorrectionMode = CorrectionModeType.NoCorrect;
    }
    #region 支持按点矫正功能
    public class WriteCoefsByPixelEventArgs : CorrectionEventArgs
    {
        public int BegPixelCol;
        public int BegPixelRow;
        public int EndPixelCol;
        public int EndPixelRow;
        public ushort[] CoefArray;
    }
    public class SaveCoefsToFlashByPixelEventArgs : CorrectionEventArgs
    {
        public int BegPixelCol;
        public int BegPixelRow;
        public int EndPixelCol;
        public int EndPixelRow;
    }
    /// <summary>
    /// Unlike the module-based variant, this by-pixel class has no bCorrection field.
    /// </summary>
    public class SetDisplaySectionByPixelEventArgs : CorrectionEventArgs
    {
        public int BegPixelCol;
        public int BegPixelRow;
        public int EndPixelCol;
        public int EndPixelRow;

        public byte Intensity = 0;
        public DisplayColorType DisplayColor;
        public PatternType Pattern;
    }
    public class SetDisplaySectionRGBByPixelEventArgs : CorrectionEventArgs
    {
        public int BegPixelCol;
        public int BegPixelRow;
        public int EndPixelCol;
        public int EndPixelRow;

        public byte Red = 0;
        public byte Green = 0;
        public byte Blue = 0;
    }
    #endregion
    public class EnableCorrectionEventArgs : CorrectionEventArgs
    {
        public bool EnableCorrection = true;
    }
    
    public class GetDisplayCountEventArgs : CorrectionEventArgs
    {
        public int DisplayCount = 0;
    }
    public class GetDVIConnectResEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Pairs a Rectangle with a DVIConnectRes value in one argument object.
        /// </summary>
        public Rectangle Rect;
        public DVIConnectRes DVIConnRes;
    }
    public class GetDisplayInfoEventArgs : CorrectionEventArgs
    {
        public DisplayScreenInfo DisplayInfo;
    }
     public class GetDisplayInfoNewEventArgs : CorrectionEventArgs
    {
        public DisplayCombScreenInfo DisplayInfo;
    }
}

/*
 * Adds sub-pixel lighting settings, grouped in the ST_SubPixInfo struct, to the pattern and
 * chessboard parameter classes by subclassing each one.
 */
using System;
using System.Xml.Serialization;

namespace SyveTra.CorrectionProtocol
{
    public struct ST_SubPixInfo
    {
        public int is_SubPix { set; get; }
        public SubPixLightNum SubLightNum { get; set; }
        public SubpixelLightPointMode SubpixelLightPointMode { get; set; }
        public SubpixelLightPointLayout LightPointLayout { get; set; }
        public SubPixLightLoc SubPixLightLoc { get; set; }
    }

    [Serializable]
    public class HWDisplaySubPixelParameterPattern : HWDisplayParameterPattern
    {
        /// <summary>
        /// The struct comes back as a copy, so any changed member must be written back by assigning
        /// the whole struct.
        /// </summary>
        public ST_SubPixInfo ST_SubPixInfo { set; get; }
    }

    public class HWDisplaySubPixelParameterChessboard : HWDisplayParameterChessboard
    {
        public ST_SubPixInfo ST_SubPixInfo { set; get; }
    }
}

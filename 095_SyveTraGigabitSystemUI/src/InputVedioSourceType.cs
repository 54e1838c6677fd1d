/*
 * Defines the numeric codes for the input video sources and a serializable pairing of a source
 * type with an image name.
 */
using System;

namespace SyveTra.GigabitSystem.UI
{
    public enum InputVedioSourceType
    {
        CVBS1 = 2,
        CVBS2 = 3,
        CVBS3 = 35,
        YPbPr = 8,
        VGA1 = 23,
        VGA2 = 24,
        VGA3 = 34,
        HDMI = 27,
        DVI = 28,
        DVI1 = 36,
        DP = 30,
        SDI = 26
    }
    [Serializable]
    public struct VedioSourceType
    {
        public InputVedioSourceType Type;
        public string ImageName;
    }
}

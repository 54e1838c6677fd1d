/*
 * Serializable data model for a color temperature table. The table is a list of segments, each
 * pairing a color temperature string with per-brightness entries of integer RGB gains and byte RGB
 * brightness values.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class ColorTempTable
    {
        public List<ColorTempSegment> ColorTempSegmentList = null;
    }

    [Serializable]
    public class ColorTempSegment
    {
        public string ColorTempValue;
        public List<ColorTempBrightInfo> ColorTempBrighInfoList = null;
    }

    [Serializable]
    public class ColorTempBrightInfo
    {
        public int BrightValue;
        public int RedGain;
        public int GreenGain;
        public int BlueGain;

        public byte RedBright;
        public byte GreenBright;
        public byte BlueBright;
    }
}

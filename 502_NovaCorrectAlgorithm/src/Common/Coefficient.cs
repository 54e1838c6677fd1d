using System;

namespace Nova.Correct.Algorithm.Common
{
    /// <summary>
    /// 校正系数 (written for the build: the tree does not hold the correction algorithm library).
    /// A 3x3 colour matrix in the card's fixed-point unit (AdjustCoefficient.Unit is full drive):
    /// a pixel asked to show the red primary drives its red, green and blue LEDs with RedR, RedG
    /// and RedB; the green and blue primaries likewise. The cards read and write the nine values
    /// in the order RedR, GreenR, BlueR, RedG, GreenG, BlueG, RedB, GreenB, BlueB (291's
    /// UC_BatchSetting.OnCompleteReadAverageMatrix).
    /// </summary>
    [Serializable]
    public struct Coefficient
    {
        public int RedR;
        public int RedG;
        public int RedB;
        public int GreenR;
        public int GreenG;
        public int GreenB;
        public int BlueR;
        public int BlueG;
        public int BlueB;
    }
}

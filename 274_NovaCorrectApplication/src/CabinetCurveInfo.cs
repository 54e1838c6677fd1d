/*
 * Holds one curve array and one IsUsePublic flag per color channel (red, green, blue) as plain
 * settable properties. Nothing validates them: the flags start false and the curve arrays start
 * null.
 */
namespace Nova.Correct.Application
{
    public class CabinetCurveInfo
    {
        private bool _isRedUsePublic;

        private bool _isGreenUsePublic;

        private bool _isBlueUsePublic;

        /// <summary>
        /// No length is enforced, so the three curves may differ in length or stay null
        /// independently of each other and of their flags.
        /// </summary>
        private double[] _redCurve;

        private double[] _greenCurve;

        private double[] _blueCurve;

        public bool IsRedUsePublic
        {
            get { return _isRedUsePublic; }
            set { _isRedUsePublic = value; }
        }

        public bool IsGreenUsePublic
        {
            get { return _isGreenUsePublic; }
            set { _isGreenUsePublic = value; }
        }

        public bool IsBlueUsePublic
        {
            get { return _isBlueUsePublic; }
            set { _isBlueUsePublic = value; }
        }

        public double[] RedCurve
        {
            get { return _redCurve; }
            set { _redCurve = value; }
        }

        public double[] GreenCurve
        {
            get { return _greenCurve; }
            set { _greenCurve = value; }
        }

        public double[] BlueCurve
        {
            get { return _blueCurve; }
            set { _blueCurve = value; }
        }
    }
}

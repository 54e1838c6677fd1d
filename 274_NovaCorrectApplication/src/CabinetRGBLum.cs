/*
 * Holds luminance data for one cabinet: a uint array per color channel, a stored average per
 * channel, and a self-test flag. The averages are separate fields and are not computed from the
 * arrays here. A caller that replaces an array must update the matching average itself if the two
 * are to agree.
 */
namespace Nova.Correct.Application
{
    public class CabinetRGBLum
    {
        private string _cabinetName;

        /// <summary>
        /// Null until assigned. No length is checked, and the three arrays need not match in size.
        /// </summary>
        private uint[] _redLum;

        private uint[] _greenLum;

        private uint[] _blueLum;

        private double _redAvgLum;

        private double _greenAvgLum;

        private double _blueAvgLum;


        /// <summary>
        /// Defaults to false, so a new record is not marked as a self-test until a caller sets it.
        /// </summary>
        private bool _isTestSelf = false;

        public string CabinetName
        {
            get { return _cabinetName; }
            set { _cabinetName = value; }
        }

        public uint[] RedLum
        {
            get { return _redLum; }
            set { _redLum = value; }
        }

        public uint[] GreenLum
        {
            get { return _greenLum; }
            set { _greenLum = value; }
        }

        public uint[] BlueLum
        {
            get { return _blueLum; }
            set { _blueLum = value; }
        }

        public double RedAvgLum
        {
            get { return _redAvgLum; }
            set { _redAvgLum = value; }
        }

        public double GreenAvgLum
        {
            get { return _greenAvgLum; }
            set { _greenAvgLum = value; }
        }

        public double BlueAvgLum
        {
            get { return _blueAvgLum; }
            set { _blueAvgLum = value; }
        }
        public bool IsTestSelf//是否为自检
        {
            get { return _isTestSelf; }
            set { _isTestSelf = value; }
        }
    }
}

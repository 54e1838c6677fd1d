/*
 * Stores skew-correction state for one cabinet, kept separately for red, green and blue. Each
 * color has a SkewStatus value, a first location point array and a location point array. Every
 * property is a plain get/set over its field, with no checks and no copying, so a caller that sets
 * an array shares that same array object with this instance. The location point arrays start as
 * 8-element arrays of zeros. The first location point arrays and the status values keep their
 * defaults until a caller assigns them.
 */
using Nova.Correct.Algorithm.CabinetSkewing;

namespace Nova.Correct.Application
{
    public class CabinetAskewManage
    {

        private SkewStatus _redSkewStatus;

        private SkewStatus _greenSkewStatus;

        private SkewStatus _blueSkewStatus;

        /// <summary>
        /// Null until assigned, unlike the location point arrays below, so readers must check
        /// before indexing.
        /// </summary>
        private double[] _redFirstLocationPoint;

        private double[] _greenFirstLocationPoint;

        private double[] _blueFirstLocationPoint;

        /// <summary>
        /// Allocated with 8 zeros so reads and indexing work before any assignment. The setter
        /// accepts an array of any length, and nothing here keeps it at 8.
        /// </summary>
        private double[] _redLocationPoint = new double[8];

        private double[] _greenLocationPoint = new double[8];

        private double[] _blueLocationPoint = new double[8];

        public SkewStatus RedSkewStatus
        {
            get { return _redSkewStatus; }
            set { _redSkewStatus = value; }
        }

        public SkewStatus GreenSkewStatus
        {
            get { return _greenSkewStatus; }
            set { _greenSkewStatus = value; }
        }

        public SkewStatus BlueSkewStatus
        {
            get { return _blueSkewStatus; }
            set { _blueSkewStatus = value; }
        }

        public double[] RedFirstLocationPoint
        {
            get { return _redFirstLocationPoint; }
            set { _redFirstLocationPoint = value; }
        }

        public double[] GreenFirstLocationPoint
        {
            get { return _greenFirstLocationPoint; }
            set { _greenFirstLocationPoint = value; }
        }

        public double[] BlueFirstLocationPoint
        {
            get { return _blueFirstLocationPoint; }
            set { _blueFirstLocationPoint = value; }
        }

        public double[] RedLocationPoint
        {
            get { return _redLocationPoint; }
            set { _redLocationPoint = value; }
        }

        public double[] GreenLocationPoint
        {
            get { return _greenLocationPoint; }
            set { _greenLocationPoint = value; }
        }

        public double[] BlueLocationPoint
        {
            get { return _blueLocationPoint; }
            set { _blueLocationPoint = value; }
        }
    }
}

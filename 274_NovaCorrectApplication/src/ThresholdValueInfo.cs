/*
 * Groups four double settings for an A side and a B side: a current and a turn-off voltage
 * threshold for each side. All four start at 0.0, and the class does no range checking or unit
 * conversion.
 */
namespace Nova.Correct.Application
{
    /// <summary>
    /// 阀值结构体
    /// </summary>
    public class ThresholdValueInfo
    {
        private double _currentA;
        /// <summary>
        /// A面电流
        /// </summary>
        public double CurrentA
        {
            get { return _currentA; }
            set { _currentA = value; }
        }

        private double _currentB;
        /// <summary>
        /// B面电流
        /// </summary>
        public double CurrentB
        {
            get { return _currentB; }
            set { _currentB = value; }
        }

        /// <summary>
        /// This is paired with ThresholdB. The two sides are stored separately and are never
        /// combined here.
        /// </summary>
        private double _thresholdA;
        /// <summary>
        /// A面灭灯电压
        /// </summary>
        public double ThresholdA
        {
            get { return _thresholdA; }
            set { _thresholdA = value; }
        }

        private double _thresholdB;
        /// <summary>
        /// B面灭灯电压
        /// </summary>
        public double ThresholdB
        {
            get { return _thresholdB; }
            set { _thresholdB = value; }
        }

    }
}

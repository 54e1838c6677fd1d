/*
 * Result of locating the reference points of an LED grid. It holds the actual rows and columns,
 * the dead-LED count, ratio and positions, extended rects, the locate direction, and the needed
 * rows and columns. DeadLedRatioLocate is recomputed from DeadLedPositon, LocateDirection, NeedRow
 * and NeedCol on every read. Clone returns a copy whose arrays are shared with the source.
 */
using Nova.Correct.LEDMatch;

namespace Nova.Correct.Application
{
    /// <summary>
    /// 定位点结果
    /// </summary>
    public class LocationPointResult
    {
        /// <summary>
        /// 实际列
        /// </summary>
        public int FactCol;

        /// <summary>
        /// 实际行
        /// </summary>
        public int FactRow;

        /// <summary>
        /// 死灯比
        /// </summary>
        public double DeadLedRatio;

        /// <summary>
        /// 死灯坐标
        /// </summary>
        public System.Drawing.Point[] DeadLedPositon;

        /// <summary>
        /// 区域点坐标
        /// </summary>
        public Rect[] RectExtend;

        /// <summary>
        /// 死灯数
        /// </summary>
        public int DeadLedNum;

        /// <summary>
        /// 定位方向
        /// </summary>
        public LocateDirection LocateDirection;

        /// <summary>
        /// 死灯比
        /// </summary>
        public double DeadLedRatioLocate
        {
            get
            {
                // Counts dead LEDs lying on the two grid edges that meet at the starting corner.
                // For example, with FromLefTop, NeedRow 4, NeedCol 6 and positions (0,3), (2,0)
                // and (2,2), the first two match and the count is 2. A LocateDirection not matched
                // by a case leaves the count at 0. For the four listed directions, DeadLedPositon
                // must not be null.
                int iLocateCorrect = 0;
                switch (LocateDirection)
                {
                    case LocateDirection.FromLefTop:
                        for (int i = 0; i < DeadLedPositon.Length; i++)
                        {
                            // X is compared with row bounds and Y with column bounds, so X is
                            // treated as the row index. A position on both edges, such as (0,0),
                            // is counted once because the test uses OR.
                            if (DeadLedPositon[i].X == 0 || DeadLedPositon[i].Y == 0)
                            {
                                iLocateCorrect++;
                            }
                        }
                        break;
                    case LocateDirection.FromLefBot:
                        for (int i = 0; i < DeadLedPositon.Length; i++)
                        {
                            if (DeadLedPositon[i].X == NeedRow - 1 || DeadLedPositon[i].Y == 0)
                            {
                                iLocateCorrect++;
                            }
                        }
                        break;
                    case LocateDirection.FromRigTop:
                        for (int i = 0; i < DeadLedPositon.Length; i++)
                        {
                            if (DeadLedPositon[i].X == 0 || DeadLedPositon[i].Y == NeedCol - 1)
                            {
                                iLocateCorrect++;
                            }
                        }
                        break;
                    case LocateDirection.FromRigBot:
                        for (int i = 0; i < DeadLedPositon.Length; i++)
                        {
                            if (DeadLedPositon[i].X == NeedRow - 1 || DeadLedPositon[i].Y == NeedCol - 1)
                            {
                                iLocateCorrect++;
                            }
                        }
                        break;
                }
                // Divides by the number of edge LEDs counted as NeedRow + NeedCol; in the example,
                // 2 / (4 + 6) = 0.2. The division is in double, so a zero denominator gives NaN or
                // Infinity instead of throwing.
                _deadLedRatioLocate = iLocateCorrect / (double)(NeedRow + NeedCol);
                return _deadLedRatioLocate;
            }
            // A value written here is lost on the next read, because the getter always recomputes
            // it.
            set { _deadLedRatioLocate = value; }
        }

        /// <summary>
        /// 定位点死灯比
        /// </summary>
        private double _deadLedRatioLocate;

        /// <summary>
        /// 需要列
        /// </summary>
        public int NeedCol;

        /// <summary>
        /// 需要行
        /// </summary>
        public int NeedRow; 

        /// <summary>
        /// Clone函数
        /// </summary>
        public LocationPointResult Clone()
        {
            LocationPointResult lpr = new LocationPointResult();
            lpr.DeadLedRatio = this.DeadLedRatio;
            lpr.FactRow = FactRow;
            lpr.FactCol = FactCol;
            // Array references are copied, not the arrays, so the clone and the source share
            // DeadLedPositon and RectExtend. _deadLedRatioLocate is not copied, but the getter
            // recomputes it anyway.
            lpr.DeadLedPositon = DeadLedPositon;
            lpr.RectExtend = RectExtend;
            lpr.DeadLedNum = DeadLedNum;
            lpr.LocateDirection = LocateDirection;
            lpr.NeedRow = NeedRow;
            lpr.NeedCol = NeedCol;
            return lpr;
        }
    }
}

/*
 * Stores a current column and row for each of red, green and blue as plain int properties. All six
 * start at 0.
 */
namespace Nova.Correct.Application
{
    /// <summary>
    /// 自动分割区域获取视角信息
    /// </summary>
    public class CurrentVisualAngleInfo
    {
        /// <summary>
        /// Nothing here keeps a color's column and row consistent with each other. Each value is
        /// read and written separately, and any int, including 0 or negatives, is accepted.
        /// </summary>
        private int _redCurrentCol;

        private int _redCurrentRow;

        private int _greenCurrentCol;

        private int _greenCurrentRow;

        private int _blueCurrentCol;

        private int _blueCurrentRow;

       
        public int RedCurrentCol
        {
            get { return _redCurrentCol; }
            set { _redCurrentCol = value; }
        }

        public int RedCurrentRow
        {
            get { return _redCurrentRow; }
            set { _redCurrentRow = value; }
        }

        public int GreenCurrentCol
        {
            get { return _greenCurrentCol; }
            set { _greenCurrentCol = value; }
        }

        public int GreenCurrentRow
        {
            get { return _greenCurrentRow; }
            set { _greenCurrentRow = value; }
        }

        public int BlueCurrentCol
        {
            get { return _blueCurrentCol; }
            set { _blueCurrentCol = value; }
        }

        public int BlueCurrentRow
        {
            get { return _blueCurrentRow; }
            set { _blueCurrentRow = value; }
        }
    }
}

/*
 * Pairs a cabinet name with column and row counts. Both counts start at 0, and nothing stops zero
 * or negative values from being stored.
 */
namespace Nova.Correct.Application
{
    public class CainetCorrectInfo
    {
        private string _cabinetName;

        private int _cols;

        private int _rows;

        public string CabinetName
        {
            get { return _cabinetName; }
            set { _cabinetName = value; }
        }

        public int Cols
        {
            get { return _cols; }
            set { _cols = value; }
        }

        public int Rows
        {
            get { return _rows; }
            set { _rows = value; }
        }
    }
}

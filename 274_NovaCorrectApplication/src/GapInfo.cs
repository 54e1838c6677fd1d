/*
 * Pairs an enable flag, false by default, with a GapArea array that stays null until assigned and
 * whose length is never checked.
 */
namespace Nova.Correct.Application
{
    public class GapInfo
    {
        private bool _isEnableGap = false;

        private double[] _gapArea;

        public bool IsEnableGap
        {
            get { return _isEnableGap; }
            set { _isEnableGap = value; }
        }

        public double[] GapArea
        {
            get { return _gapArea; }
            set { _gapArea = value; }
        }
    }
}

/*
 * Event data holding one coefficient upload progress integer; the constructor sets it, it is
 * read-only afterwards, and no range check is made.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class CoefUploadPercentChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// 当前的校正系数写入进度
        /// </summary>
        public int CurPercent
        {
            get { return _curPercent; }
        }

        private int _curPercent = 0;

        public CoefUploadPercentChangedEventArgs(int curPercent)
        {
            _curPercent = curPercent;
        }
    }
}

/*
 * Holds fixed sensor parameters for this camera model behind the ICameraInfo properties. Every
 * property reads and writes a static field, so a value set through one instance is seen by all
 * instances and by code using the public static fields directly. The constructor resets the shared
 * ISO table.
 */
using System.Collections.Generic;

namespace CameraCtrl
{
    /// <summary>
    /// QSI6120 CCD信息
    /// </summary>
    public class QSI6120 : ICameraInfo
    {
        #region ICameraInfo 成员

        public Dictionary<string, float> IsoMaxDic
        {
            get { return _isoMaxDic; }
            set { _isoMaxDic = value; }
        } 
        public QSI6120()
        {
            // Clearing first keeps Add from throwing on the duplicate key when a second instance
            // is created, and it also drops any entries set earlier through IsoMaxDic.
            _isoMaxDic.Clear();
            _isoMaxDic.Add("1", 64000);
        }
        public int NLength
        {
            get { return nLength; }
            set { nLength = value; }
        }

        public int NOffSet
        {
            get { return nOffSet; }
            set { nOffSet = value; }
        }

        public int NImageWidth
        {
            get { return nImageWidth; }
            set { nImageWidth = value; }
        }

        public int NImageHeight
        {
            get { return nImageHeight; }
            set { nImageHeight = value; }
        }

        public int NImageMidX
        {
            get { return nImageMidX; }
            set { nImageMidX = value; }
        }

        public int NImageMidY
        {
            get { return nImageMidY; }
            set { nImageMidY = value; }
        }

        public int NMaxLum
        {
            get { return nMaxLum; }
            set { nMaxLum = value; }
        }

        public float FBackground
        {
            get { return fBackground; }
            set { fBackground = value; }
        }

        /// <summary>
        /// Fixed limits with no setter, unlike the other dimensions.
        /// </summary>
        public int MaxCaptureCol { get { return 256; } }

        public int MaxCaptureRow { get { return 192; } }

        public static int nLength = 24123028;
        public static int nOffSet = 0;
        public static int nImageWidth = 4250;
        public static int nImageHeight = 2838;
        /// <summary>
        /// Integer division gives 2125 and 1419; these are not recomputed if the width or height is
        /// changed later.
        /// </summary>
        public static int nImageMidX = 4250 / 2;
        public static int nImageMidY = 2838 / 2;
        public static int nMaxLum = 64867;
        public static float fBackground = 550;
        private static bool _bsupportchroma=true;
        private static Dictionary<string, float> _isoMaxDic = new Dictionary<string, float>();
        public bool Bsupportchroma
        {
            get { return _bsupportchroma; }
            set { _bsupportchroma = value; }
        }

        #endregion
    }
}

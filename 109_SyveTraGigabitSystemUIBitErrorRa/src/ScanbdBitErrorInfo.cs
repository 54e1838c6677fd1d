/*
 * Turns one receiving card's bit error state and location into display strings and a status bitmap
 * for the UI. Every index, count or lock-screen setter stores its value and then rebuilds all
 * derived strings through GetUIInfo, so properties read right after a set are current. Labels come
 * from the static HsLangTable shared by all instances, with built-in text as the fallback. Bitmaps
 * come from static caches that are loaded on first use and shared by all instances. ComPort and
 * DetectResultCount do not trigger a rebuild, so call RefreshUI after changing ComPort or the
 * language table.
 */
using System;
using System.Collections;
using System.Linq;
using System.Drawing;

using SyveTra.GigabitSystem.UI.BitErrorRateDetection.Properties;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    public class ScanbdBitErrorInfo
    {
        /// <summary>
        /// Shared by every instance. Keys are looked up in lower case, and entries are cast to
        /// string.
        /// </summary>
        public static System.Collections.Hashtable HsLangTable { get; set; }

        public string ComPort;
        /// <summary>
        /// GetUIInfo treats these values as markers: int.MinValue means not supported, int.MaxValue
        /// a read failure, -1 not refreshed and 0 normal. Anything else is shown as an error count.
        /// </summary>
        public int ErrorBitNum
        {
            get { return _errorBitNum; }

            set
            {
                _errorBitNum = value;
                if (!_isInitializing)
                {
                    GetUIInfo();
                }
            }
        }
        /// <summary>
        /// Starts at -1, so a new object reports the not refreshed state.
        /// </summary>
        private int _errorBitNum = -1;
        /// <summary>
        /// True only while the constructor runs, so setters skip the rebuild during that time.
        /// </summary>
        private bool _isInitializing = false;

        /// <summary>
        /// SqliteAccessor.InserErrorBitInfo stores this as the disconnection count. There "/"
        /// becomes 0, and any other text must parse as an integer.
        /// </summary>
        public string DetectResultCount { get; set; } = "/";

        public String ErrorBitNumString { get; private set; }

        private byte _senderIndex;
        public byte SenderIndex
        {
            get { return _senderIndex; }

            set
            {
                _senderIndex = value;
                if (!_isInitializing)
                {
                    GetUIInfo();
                }
            }
        }

        private byte _portIndex;
        public byte PortIndex
        {
            get { return _portIndex; }

            set
            {
                _portIndex = value;
                if (!_isInitializing)
                {
                    GetUIInfo();
                }
            }
        }

        private ushort _scannerIndex;
        public ushort ScannerIndex
        {
            get { return _scannerIndex; }

            set
            {
                _scannerIndex = value;
                if (!_isInitializing)
                {
                    GetUIInfo();
                }
            }
        }

        private bool _isLockScreen = false;
        public bool IsLockScreen
        {
            get { return _isLockScreen; }

            set
            {
                _isLockScreen = value;
                if (!_isInitializing)
                {
                    GetUIInfo();
                }
            }
        }

        public Bitmap BitmapState { get; private set; }


        public String SenderString { get; private set; }

        public String PortString { get; private set; }

        public String ScannerString { get; private set; }

        public String LockScreenString { get; private set; }

        public String SenderAddString { get; private set; }

        /// <summary>
        /// One slot per status image, filled on first use and then handed to every instance. The
        /// Bitmap objects are therefore shared, and disposing one affects all instances.
        /// </summary>
        private static Bitmap _cachedNormalBitmap = null;
        private static Bitmap _cachedErrorBitmap = null;
        private static Bitmap _cachedNotSupportBitmap = null;
        private static Bitmap _cachedUnKnownBitmap = null;
        private static Bitmap _cachedNoRefreshBitmap = null;
        private static readonly object _bitmapCacheLock = new object();

        public ScanbdBitErrorInfo()
        {
            _isInitializing = true;
            GetUIInfo();
            _isInitializing = false;
        }

        public void RefreshUI()
        {
            GetUIInfo();
        }

        /// <summary>
        /// Rebuilds every display string from the current fields. Indexes are shown 1-based, so
        /// SenderIndex 0 shows as 1 and PortIndex 3 as 4.
        /// </summary>
        private void GetUIInfo()
        {
            if (_errorBitNum == int.MinValue)
            {
                BitmapState = GetCachedBitmap("NotSupport", ref _cachedNotSupportBitmap);
                ErrorBitNumString = GetLanguageInfo("NotSupport", "不支持检测");
            }
            else if (_errorBitNum == int.MaxValue)
            {
                BitmapState = GetCachedBitmap("UnKnown", ref _cachedUnKnownBitmap);
                ErrorBitNumString = GetLanguageInfo("ReadDataError", "读取失败");
            }
            else if (_errorBitNum == -1)
            {
                BitmapState = GetCachedBitmap("NoRefresh", ref _cachedNoRefreshBitmap);
                ErrorBitNumString = GetLanguageInfo("NoRefresh", "未刷新");
            }
            else if (_errorBitNum == 0)
            {
                BitmapState = GetCachedBitmap("Normal", ref _cachedNormalBitmap);
                // Only the 0 branch and the error branch append a timestamp. It is taken at
                // rebuild time in the full date/time pattern, so the shown time changes on every
                // setter or RefreshUI call.
                ErrorBitNumString = GetLanguageInfo("ErrorBitNum", "误码数") + "0  " + System.DateTime.Now.ToString("F");
            }
            else
            {
                // Any other value lands here, including a negative one other than -1, and is shown
                // with the error bitmap.
                BitmapState = GetCachedBitmap("Error", ref _cachedErrorBitmap);
                ErrorBitNumString = GetLanguageInfo("ErrorBitNum", "误码数") + _errorBitNum + "  " + System.DateTime.Now.ToString("F");
            }

            SenderString = GetLanguageInfo("SenderIndex", "发送卡") + (_senderIndex + 1);
            PortString = GetLanguageInfo("PortIndex", "网口") + (_portIndex + 1);
            ScannerString = GetLanguageInfo("ScannnerIndex", "接收卡") + (_scannerIndex + 1);

            // True maps to the NormalDisplay label and false to LocatedDisplay.
            if (_isLockScreen)
            {
                LockScreenString = GetLanguageInfo("NormalDisplay", "正常显示");
            }
            else
            {
                LockScreenString = GetLanguageInfo("LocatedDisplay", "打屏显示");
            }

            // Uses ComPort as it is now. Before ComPort is set it is null, which formats as empty,
            // so the text starts with the dash.
            SenderAddString = string.Format("{0}-{1}", ComPort, SenderString );
        }

        /// <summary>
        /// Lowercases the tag for both the lookup and the read, so table keys must be stored in
        /// lower case to match.
        /// </summary>
        private string GetLanguageInfo(string tag, string defaultValue)
        {
            if (HsLangTable != null && HsLangTable.Contains(tag.ToLower()))
            {
                return (string)HsLangTable[tag.ToLower()];
            }
            return defaultValue;
        }

        /// <summary>
        /// Double-checked locking. The outer null test skips the lock once a slot is filled, and
        /// the inner test stops two threads from both loading the same slot.
        /// </summary>
        private static Bitmap GetCachedBitmap(string resourceName, ref Bitmap cachedBitmap)
        {
            if (cachedBitmap == null)
            {
                lock (_bitmapCacheLock)
                {
                    if (cachedBitmap == null)
                    {
                        switch (resourceName)
                        {
                            case "Normal":
                                cachedBitmap = SyveTra.GigabitSystem.UI.BitErrorRateDetection.Properties.Resources.Normal;
                                break;
                            case "Error":
                                cachedBitmap = SyveTra.GigabitSystem.UI.BitErrorRateDetection.Properties.Resources.Error;
                                break;
                            case "NotSupport":
                                cachedBitmap = SyveTra.GigabitSystem.UI.BitErrorRateDetection.Properties.Resources.NotSupport;
                                break;
                            case "UnKnown":
                                cachedBitmap = SyveTra.GigabitSystem.UI.BitErrorRateDetection.Properties.Resources.UnKnown;
                                break;
                            case "NoRefresh":
                                cachedBitmap = SyveTra.GigabitSystem.UI.BitErrorRateDetection.Properties.Resources.NoRefresh;
                                break;
                            // An unknown name returns the Normal resource without storing it in
                            // the slot.
                            default:
                                return SyveTra.GigabitSystem.UI.BitErrorRateDetection.Properties.Resources.Normal;
                        }
                    }
                }
            }
            return cachedBitmap;
        }

    }
}

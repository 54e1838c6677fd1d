/*
 * Turns one receiving card's location and eight raw channel readings into display strings and a
 * status bitmap. The readings are PHY1 and PHY2, each with channels 1 to 4. Every setter stores
 * its value and rebuilds all strings through GetUIInfo unless the constructor is running. When
 * IsSupportNoiseRatio is false, the readings are ignored and every channel shows the placeholder.
 * When it is true, each reading is scaled by 0.1. Labels use the static HsLangTable shared by all
 * instances, and bitmaps come from static caches filled on first use.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.UI.BitErrorRateDetection.Properties;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    public class ScanbdNoiseRatioInfo
    {
        /// <summary>
        /// Placeholder shown for each channel while IsSupportNoiseRatio is false.
        /// </summary>
        private const string DETECTRESULTCOUTN = "/";
        /// <summary>
        /// Shared by all instances. Changing it rebuilds nothing, so set it before building objects
        /// or call RefreshUI afterwards.
        /// </summary>
        public static System.Collections.Hashtable HsLangTable { get; set; }

        /// <summary>
        /// True only during the constructor, so setters do not rebuild then. False at all other
        /// times.
        /// </summary>
        private bool _isInitializing;

        /// <summary>
        /// Setting ComPort does not rebuild, so SenderAddString keeps the old port until another
        /// setter or RefreshUI runs.
        /// </summary>
        public string ComPort { get; set; }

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


        /// <summary>
        /// Raw integer reading. GetUIInfo shows it multiplied by 0.1, so a raw 10 shows as 1. The
        /// other seven channel properties follow the same pattern.
        /// </summary>
        private int _PHY1CH1;
        public int PHY1CH1
        {
            get { return _PHY1CH1; }

            set
            {
                _PHY1CH1 = value;
                if (!_isInitializing)
                {
                    GetUIInfo();
                }
            }
        }


        private int _PHY1CH2;
        public int PHY1CH2
        {
            get { return _PHY1CH2; }

            set
            {
                _PHY1CH2 = value;
                if (!_isInitializing)
                {
                    GetUIInfo();
                }
            }
        }

        private int _PHY1CH3;
        public int PHY1CH3
        {
            get { return _PHY1CH3; }

            set
            {
                _PHY1CH3 = value;
                if (!_isInitializing)
                {
                    GetUIInfo();
                }
            }
        }

        private int _PHY1CH4;
        public int PHY1CH4
        {
            get { return _PHY1CH4; }

            set
            {
                _PHY1CH4 = value;
                if (!_isInitializing)
                {
                    GetUIInfo();
                }
            }
        }

        private int _PHY2CH1;
        public int PHY2CH1
        {
            get { return _PHY2CH1; }

            set
            {
                _PHY2CH1 = value;
                if (!_isInitializing)
                {
                    GetUIInfo();
                }
            }
        }

        private int _PHY2CH2;
        public int PHY2CH2
        {
            get { return _PHY2CH2; }

            set
            {
                _PHY2CH2 = value;
                if (!_isInitializing)
                {
                    GetUIInfo();
                }
            }
        }

        private int _PHY2CH3;
        public int PHY2CH3
        {
            get { return _PHY2CH3; }

            set
            {
                _PHY2CH3 = value;
                if (!_isInitializing)
                {
                    GetUIInfo();
                }
            }
        }

        private int _PHY2CH4;
        public int PHY2CH4
        {
            get { return _PHY2CH4; }

            set
            {
                _PHY2CH4 = value;
                if (!_isInitializing)
                {
                    GetUIInfo();
                }
            }
        }

        /// <summary>
        /// Defaults to false, so a new object shows the NotSupport bitmap and placeholders.
        /// Switching it rebuilds both the bitmap and all eight channel strings.
        /// </summary>
        private bool isSupportNoiseRatio;
        public bool IsSupportNoiseRatio
        {
            get { return isSupportNoiseRatio; }

            set
            {
                isSupportNoiseRatio = value;
                if (!_isInitializing)
                {
                    GetUIInfo();
                }
            }
        }

        public Bitmap BitmapState { get; private set; }
        
        public String SenderString { get; private set; }

        public String PortString { get; private set; }

        /// <summary>
        /// Unlike the sender and port labels, this one and the channel strings have public setters.
        /// GetUIInfo still overwrites any value written to them on the next rebuild.
        /// </summary>
        public String ScannerString { get; set; }

        public String PHY1CH1String { get; set; }

        public String PHY1CH2String { get; set; }

        public String PHY1CH3String { get; set; }

        public String PHY1CH4String { get; set; }

        public String PHY2CH1String { get; set; }

        public String PHY2CH2String { get; set; }

        public String PHY2CH3String { get; set; }

        public String PHY2CH4String { get; set; }

        public String SenderAddString { get; private set; }

        /// <summary>
        /// Only two status images are used here. Each slot is loaded once, and the same Bitmap is
        /// returned to every instance.
        /// </summary>
        private static Bitmap _cachedNormalBitmap = null;
        private static Bitmap _cachedNotSupportBitmap = null;
        private static readonly object _bitmapCacheLock = new object();

        /// <summary>
        /// Builds the initial strings with all readings at 0 and support switched off.
        /// </summary>
        public ScanbdNoiseRatioInfo()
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
        /// Labels are built first, whether or not readings are supported. Indexes are shown
        /// 1-based, so ScannerIndex 0 appears as 1.
        /// </summary>
        private void GetUIInfo()
        {
            SenderString = GetLanguageInfo("SenderIndex","发送卡") + (_senderIndex + 1);
            PortString = GetLanguageInfo("PortIndex", "网口") + (_portIndex + 1);
            ScannerString = GetLanguageInfo("ScannnerIndex", "接收卡") + (_scannerIndex + 1);
            // ComPort is null until set, and interpolation renders null as empty, so the text then
            // starts with the dash.
            SenderAddString = $"{ComPort}-{SenderString}";

            if (IsSupportNoiseRatio)
            {
                BitmapState =GetCachedBitmap("Normal", ref _cachedNormalBitmap);
                // Each raw int is multiplied by the double 0.1 and formatted with the current
                // culture. The decimal separator therefore follows the machine's settings, and a
                // raw 10 gives 1.
                PHY1CH1String = string.Format("{0}",PHY1CH1*0.1);
                PHY1CH2String = string.Format("{0}",PHY1CH2*0.1); 
                PHY1CH3String = string.Format("{0}",PHY1CH3*0.1); 
                PHY1CH4String = string.Format("{0}",PHY1CH4*0.1); 
                PHY2CH1String = string.Format("{0}",PHY2CH1*0.1); 
                PHY2CH2String = string.Format("{0}",PHY2CH2*0.1); 
                PHY2CH3String = string.Format("{0}",PHY2CH3*0.1); 
                PHY2CH4String = string.Format("{0}",PHY2CH4*0.1);

            }
            else
            {
                // The raw readings keep their values in this branch. Only their display is
                // replaced by the placeholder.
                BitmapState = GetCachedBitmap("NotSupport", ref _cachedNotSupportBitmap);
                PHY1CH1String = DETECTRESULTCOUTN;
                PHY1CH2String = DETECTRESULTCOUTN;
                PHY1CH3String = DETECTRESULTCOUTN;
                PHY1CH4String = DETECTRESULTCOUTN;
                PHY2CH1String = DETECTRESULTCOUTN;
                PHY2CH2String = DETECTRESULTCOUTN;
                PHY2CH3String = DETECTRESULTCOUTN;
                PHY2CH4String = DETECTRESULTCOUTN;
            }


        }

        /// <summary>
        /// Lowercases the tag for both the lookup and the read. A missing table or key yields the
        /// built-in default text.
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
        /// Double-checked locking. The unlocked test avoids taking the lock after the first load,
        /// and the second test inside the lock stops two threads from loading one slot.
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
                            case "NotSupport":
                                cachedBitmap = SyveTra.GigabitSystem.UI.BitErrorRateDetection.Properties.Resources.NotSupport;
                                break;
                            // Any other name returns the Normal resource without caching it.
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

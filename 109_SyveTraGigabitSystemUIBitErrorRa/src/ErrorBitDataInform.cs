/*
 * Holds the location and error-bit count of one receiving card and turns them into display text
 * and a status bitmap for the UI. It also defines a plain time-and-count record type. Each setter
 * of the five input properties stores its value and then rebuilds the derived strings and bitmap
 * through GetUIInfo, so the derived properties match the last assignment. Labels come from the
 * shared static HsLangTable when it holds the lower-cased tag, and otherwise from built-in Chinese
 * defaults. ComPort is a plain field, so assigning it does not refresh SenderAddString until a
 * property setter or the constructor runs GetUIInfo again.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using Nova.Database.DataBaseManager;
using SyveTra.GigabitSystem.UI.BitErrorRateDetection.Properties;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    /// <summary>
    /// 误码检测提示信息
    /// </summary>
    public class ScanbdBitErrorInfo
    {
        /// <summary>
        /// 误码数
        /// </summary>
        public int ErrorBitNum
        {
            get { return _errorBitNum; }
            set
            {
                _errorBitNum = value;
                GetUIInfo();
            }
        }
        /// <summary>
        /// 发送卡
        /// </summary>
        public byte SenderIndex
        {
            get { return _senderIndex; }
            set
            {
                _senderIndex = value;
                GetUIInfo();
            }
        }
        /// <summary>
        /// 网口
        /// </summary>
        public byte PortIndex
        {
            get { return _portIndex; }
            set
            {
                _portIndex = value;
                GetUIInfo();
            }
        }
        /// <summary>
        /// 接收卡
        /// </summary>
        public ushort ScannerIndex
        {
            get { return _scannerIndex; }
            set
            {
                _scannerIndex = value;
                GetUIInfo();
            }
        }
        /// <summary>
        /// 锁屏
        /// </summary>
        public bool IsLockScreen
        {
            get{ return _isLockScreen; }
            set
            {
                _isLockScreen = value;
                GetUIInfo();
            }
        }
         public string ComPort;
        /// <summary>
        /// 状态
        /// </summary>
        public Bitmap BitmapState { get; private set; }
        public string SenderString { get; private set; }
        public string PortString { get; private set; }
        public string ScannerString { get; private set; }
        public string ErrorBitNumString { get; private set; }
        public string LockScreenString { get; private set; }
        public string SenderAddString { get; private set; }

        /// <summary>
        /// int.MinValue is the sentinel for "not supported", so a new object shows the NotSupport
        /// bitmap and text until a real count is assigned.
        /// </summary>
        int _errorBitNum = int.MinValue;
        byte _senderIndex;
        byte _portIndex;
        ushort _scannerIndex;
        bool _isLockScreen = false;
        public ScanbdBitErrorInfo()
        {
            // Builds the derived values once, so they are filled in right after construction: the
            // not-supported state, with every index shown as 1.
            GetUIInfo();
        }

        private void GetUIInfo()
        {
            // There are four cases: MinValue means not supported, MaxValue means the read failed,
            // 0 is normal, and any other value, negatives included, is an error. For example, 12
            // gives the label, then "12", two spaces and the current full date/time. The time is
            // taken at each rebuild, so setting any property refreshes it.
            if (_errorBitNum == int.MinValue)
            {
                BitmapState = Resources.NotSupport;
                ErrorBitNumString = getLanguageInfo("NotSupport", "不支持检测");
            }
            else if (_errorBitNum == int.MaxValue)
            {
                BitmapState = Resources.UnKnown;
                ErrorBitNumString = getLanguageInfo("ReadDataError", "读取失败");
            }
            else if (_errorBitNum == 0)
            {
                BitmapState = Resources.Normal;
                ErrorBitNumString = getLanguageInfo("ErrorBitNum", "误码数")+"0"+"  "+
                    DateTime.Now.ToString("F");
            }
            else
            {
                BitmapState = Resources.Error;
                ErrorBitNumString = getLanguageInfo("ErrorBitNum", "误码数")+_errorBitNum+"  "+DateTime.Now.ToString("F");
            }

            // Indices are stored zero-based and shown one-based, so a stored 0 displays as 1. The
            // byte + 1 is computed as int, so a stored 255 displays as 256 instead of wrapping.
            SenderString = getLanguageInfo("SenderIndex", "发送卡") + (_senderIndex + 1).ToString();
            PortString = getLanguageInfo("PortIndex", "网口") + (_portIndex + 1).ToString();
            ScannerString = getLanguageInfo("ScannnerIndex", "接收卡") + (_scannerIndex + 1).ToString();

            if (_isLockScreen)
            {
                LockScreenString = getLanguageInfo("NormalDisplay", "正常显示");
            }
            else
            {
                LockScreenString = getLanguageInfo("LocatedDisplay", "打屏显示");
            }

            // A null ComPort is formatted as empty text, so a new object gets "-" followed by the
            // sender text.
            SenderAddString = string.Format("{0}-{1}", ComPort, SenderString);
        }

        /// <summary>
        /// The tag is lower-cased before lookup, so table keys must be stored in lower case. A null
        /// table or a missing key returns defaultValue.
        /// </summary>
        string getLanguageInfo(string tag, string defaultValue)
        {
            if (HsLangTable != null && HsLangTable.Contains(tag.ToLower()))
            {
                return (string)HsLangTable[tag.ToLower()];
            }

            return defaultValue;
        }
        /// <summary>
        /// It is static, so one table serves every instance. While it is null, all labels use the
        /// defaults.
        /// </summary>
        public static System.Collections.Hashtable HsLangTable = null;
    }

    /// <summary>
    /// 记录扫描板误码率数据
    /// </summary>
    public class ErrorBitData
    {
        public ErrorBitData()
        {

        }

        /// <summary>
        /// 检测时间
        /// </summary>
        public DateTime Time { get; set; }
        /// <summary>
        /// 误码数
        /// </summary>
        public int ErrorBitNum { get; set; } 
    }
}

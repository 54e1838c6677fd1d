/*
 * Keeps one scanning card's identity (sender index, port index, scanner index, COM port) and eight
 * raw received-power readings, along with display strings and a state bitmap derived from them.
 * Most public setters store the new value and then call GetUIInfo, which rebuilds every derived
 * property from the current fields, so the display output follows the latest assignment. The
 * constructor runs the same rebuild so the display properties are filled before any setter is
 * used. Labels come from the static HsLangTable, which all instances share, with built-in Chinese
 * text used when the table is null or lacks the key.
 */
namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection {
    using System;
    using System.Drawing;
    using System.Collections;

    /// <summary>
    ///     扫描卡数据存储信息类
    /// </summary>
    public class ScanbdNoiseRatioInfo {

        #region * 关键字常量

        /// <summary>
        /// Placeholder text shown for all eight power readings when received-power detection is not
        /// supported.
        /// </summary>
        private const string DETECTRESULTCOUTN = "/";

        #endregion

        #region 各种公共UI属性

        /// <summary>
        ///     语言表
        /// </summary>
        public static Hashtable HsLangTable {
            // Static, so one table serves every instance; assigning it does not refresh existing
            // instances, which only pick up new labels on their next setter call.
            get;
            set;
        }
        /// <summary>
        ///     下位机连接的串口号
        /// </summary>
        public string ComPort { get; set; }

        /// <summary>
        ///     发送卡的序号
        /// </summary>
        private byte _senderIndex;

        /// <summary>
        ///     发送卡的序号
        /// </summary>
        public byte SenderIndex {
            get { return _senderIndex; }
            set {
                // The field is assigned before the rebuild because GetUIInfo reads the properties,
                // and so the new value.
                _senderIndex = value;

                GetUIInfo();
            }
        }

        /// <summary>
        ///     发送卡的端口号
        /// </summary>
        private byte _portIndex;

        /// <summary>
        ///     发送卡的端口号
        /// </summary>
        public byte PortIndex {
            get { return _portIndex; }
            set {
                _portIndex = value;

                GetUIInfo();
            }
        }

        /// <summary>
        ///     扫描卡的序号
        /// </summary>
        private ushort _scannerIndex;

        /// <summary>
        ///     扫描卡的序号
        /// </summary>
        public ushort ScannerIndex {
            get { return _scannerIndex; }
            set {
                _scannerIndex = value;
                GetUIInfo();
            }
        }

        /// <summary>
        ///     扫描卡接收功率值1(当检测到的接收功率值是8*0.1-20*0.1时为正常)
        /// </summary>
        private int _PHY1CH1;

        /// <summary>
        ///     扫描卡接收功率值1(当检测到的接收功率值是8*0.1-20*0.1时为正常)
        /// </summary>
        public int PHY1CH1 {
            // Raw readings are integers in tenths; GetUIInfo scales them by 0.1 for display and
            // applies no range check here.
            get { return _PHY1CH1; }
            set {
                _PHY1CH1 = value;
                GetUIInfo();
            }
        }

        /// <summary>
        ///     扫描卡接收功率值2(当检测到板卡接收功率值是8*0.1-20*0.1时为正常)
        /// </summary>
        private int _PHY1CH2;

        /// <summary>
        ///     扫描卡接收功率值2(当检测到板卡接收功率值是8*0.1-20*0.1时为正常)
        /// </summary>
        public int PHY1CH2 {
            get { return _PHY1CH2; }
            set {
                _PHY1CH2 = value;
                GetUIInfo();
            }
        }

        /// <summary>
        ///     扫描卡接收功率值3(当检测到扫描卡接收功率值是8*0.1-20*0.1时为正常)
        /// </summary>
        private int _PHY1CH3;

        /// <summary>
        ///     扫描卡接收功率值3(当检测到扫描卡接收功率值是8*0.1-20*0.1时为正常)
        /// </summary>
        public int PHY1CH3 {
            get { return _PHY1CH3; }
            set {
                _PHY1CH3 = value;
                GetUIInfo();
            }
        }

        /// <summary>
        ///     扫描卡接收功率值4(当检测到扫描卡接收功率值是8*0.1-20*0.1时为正常)
        /// </summary>
        private int _PHY1CH4;

        /// <summary>
        ///     扫描卡接收功率值4(当检测到扫描卡接收功率值是8*0.1-20*0.1时为正常)
        /// </summary>
        public int PHY1CH4 {
            get { return _PHY1CH4; }
            set {
                _PHY1CH4 = value;
                GetUIInfo();
            }
        }

        /// <summary>
        ///     扫描卡接收功率值5(当检测到扫描卡接收功率值是8*0.1-20*0.1时为正常)
        /// </summary>
        private int _PHY2CH1;

        /// <summary>
        ///     扫描卡接收功率值5(当检测到扫描卡接收功率值是8*0.1-20*0.1时为正常)
        /// </summary>
        public int PHY2CH1 {
            get { return _PHY2CH1; }
            set {
                _PHY2CH1 = value;
                GetUIInfo();
            }
        }

        /// <summary>
        ///     扫描卡接收功率值6(当检测到扫描卡接收功率值是8*0.1-20*0.1时为正常)
        /// </summary>
        private int _PHY2CH2;

        /// <summary>
        ///     扫描卡接收功率值6(当检测到扫描卡接收功率值是8*0.1-20*0.1时为正常)
        /// </summary>
        public int PHY2CH2 {
            get { return _PHY2CH2; }
            set {
                _PHY2CH2 = value;
                GetUIInfo();
            }
        }

        /// <summary>
        ///     扫描卡接收功率值7(当检测到扫描卡接收功率值是8*0.1-20*0.1时为正常)
        /// </summary>
        private int _PHY2CH3;

        /// 扫描卡接收功率值7(当检测到扫描卡接收功率值是8*0.1-20*0.1时为正常)
        public int PHY2CH3 {
            get { return _PHY2CH3; }
            set {
                _PHY2CH3 = value;
                GetUIInfo();
            }
        }

        /// <summary>
        ///     扫描卡接收功率值8(当检测到扫描卡接收功率值是8*0.1-20*0.1时为正常)
        /// </summary>
        private int _PHY2CH4;

        /// 扫描卡接收功率值8(当检测到扫描卡接收功率值是8*0.1-20*0.1时为正常)
        public int PHY2CH4 {
            get { return _PHY2CH4; }
            set {
                _PHY2CH4 = value;
                GetUIInfo();
            }
        }

        /// <summary>
        ///     是否支持扫描卡接受功率值检测
        /// </summary>
        private bool isSupportNoiseRatio = false;

        /// <summary>
        ///     是否支持扫描卡接受功率值检测
        /// </summary>
        public bool IsSupportNoiseRatio {
            get { return isSupportNoiseRatio; }
            set {
                // Switching this flag swaps all eight reading strings between scaled values and
                // the "/" placeholder, and swaps the bitmap.
                isSupportNoiseRatio = value;
                GetUIInfo();
            }
        }

       
        #endregion

        #region 字符串类表示的属性

        /// <summary>
        ///     扫描卡状态(正常/不支持)
        /// </summary>
        public Bitmap BitmapState { get; private set; }

        /// <summary>
        ///     发送卡串字符
        /// </summary>
        public string SenderString { get; private set; }

        /// <summary>
        ///     端口串字符
        /// </summary>
        public string PortString { get; private set; }

        /// <summary>
        ///     接收卡串字符
        /// </summary>
        public string ScannerString { get; set; }

        /// <summary>
        ///     扫描板接收光功率值1串字符
        /// </summary>
        public string PHY1CH1String { get; set; }

        /// <summary>
        ///     扫描板接收光功率值2串字符
        /// </summary>
        public string PHY1CH2String { get; set; }

        /// <summary>
        ///     扫描板接收光功率值3串字符
        /// </summary>
        public string PHY1CH3String { get; set; }

        /// <summary>
        ///     扫描板接收光功率值4串字符
        /// </summary>
        public string PHY1CH4String { get; set; }

        /// <summary>
        ///     扫描板接收光功率值5串字符
        /// </summary>
        public string PHY2CH1String { get; set; }

        /// <summary>
        ///     扫描板接收光功率值6串字符
        /// </summary>
        public string PHY2CH2String { get; set; }

        /// <summary>
        ///     扫描板接收光功率值7串字符
        /// </summary>
        public string PHY2CH3String { get; set; }

        /// <summary>
        ///     扫描板接收光功率值8串字符
        /// </summary>
        public string PHY2CH4String { get; set; }

        /// <summary>
        ///     地址串包含COM
        /// </summary>
        public string SenderAddString { get; private set; }

        #endregion

        #region * 构造函数

        /// <summary>
        /// All fields start at zero or false, so a new instance shows index 1 for sender, port and
        /// scanner, the NotSupport bitmap and "/" for every reading; ComPort is null, which
        /// string.Format writes as empty text, giving "-发送卡1" by default.
        /// </summary>
        public ScanbdNoiseRatioInfo() {
            GetUIInfo();
        }

        #endregion

        #region * 设置接收卡信息以供界面显示

        /// <summary>
        ///     设置接收卡信息以供界面显示
        /// </summary>
        private void GetUIInfo() {
            // Indexes are zero-based, so 1 is added for display; byte plus int is computed as int,
            // so SenderIndex 255 shows as 256 rather than wrapping.
            SenderString = GetLanguageInfo("SenderIndex", "发送卡") + (SenderIndex + 1);
            PortString = GetLanguageInfo("PortIndex", "网口") + (PortIndex + 1);
            ScannerString = GetLanguageInfo("ScannnerIndex", "接收卡") + (ScannerIndex + 1);
            // Built from SenderString, so this line must stay after the SenderString assignment
            // above or it would show the previous label.
            SenderAddString = string.Format("{0}-{1}", ComPort, SenderString);
            // Support decides both the state bitmap and whether the readings are shown as numbers
            // or as placeholders; the raw fields are kept either way.
            if (IsSupportNoiseRatio) {
                BitmapState = Properties.Resources.Normal;
                // Multiplying by 0.1 yields a double, formatted with the current culture, so a raw
                // 12 shows as 1.2 where the decimal separator is a dot and as 1,2 where it is a
                // comma; negative raw values show as negative numbers.
                PHY1CH1String = string.Format("{0}", PHY1CH1 * 0.1);
                PHY1CH2String = string.Format("{0}", PHY1CH2 * 0.1);
                PHY1CH3String = string.Format("{0}", PHY1CH3 * 0.1);
                PHY1CH4String = string.Format("{0}", PHY1CH4 * 0.1);
                PHY2CH1String = string.Format("{0}", PHY2CH1 * 0.1);
                PHY2CH2String = string.Format("{0}", PHY2CH2 * 0.1);
                PHY2CH3String = string.Format("{0}", PHY2CH3 * 0.1);
                PHY2CH4String = string.Format("{0}", PHY2CH4 * 0.1);
            } else {
                // Unsupported cards keep their raw readings in the fields, but none of them reach
                // the display strings while this branch applies.
                BitmapState = Properties.Resources.NotSupport;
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

        #endregion

        /// <summary>
        /// 根据字段及默认值，获取语言表信息
        /// </summary>
        private string GetLanguageInfo(string tag, string defaultValue) {
            // The tag is lowercased before both the lookup and the read, so table keys must be
            // stored in lowercase to match, since Hashtable compares string keys case-sensitively;
            // e.g. "SenderIndex" is looked up as "senderindex".
            if (HsLangTable != null && HsLangTable.Contains(tag.ToLower())) {
                // The stored value must be a string or this cast throws; a key present with a null
                // value returns null instead of the default text.
                return (string)HsLangTable[tag.ToLower()];
            }
            else
                return defaultValue;
          
        }
    }
}

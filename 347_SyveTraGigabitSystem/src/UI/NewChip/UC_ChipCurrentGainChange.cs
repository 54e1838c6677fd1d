/*
 * A WinForms user control for setting red, green and blue drive-current gain. Each channel can be
 * set by dragging its scroll bar or by typing a percentage into the box beside it. Each bar
 * position is a key into the GainStepMapping of a CurrentGainStepInfo, which supplies the
 * percentage shown and the register value stored in the pending GainInfo; SetCurrentGain and the
 * SendGainInfo setter load values the other way. The scroll handlers are the shared path: they
 * refresh all three boxes, redraw the scrolled channel's milliamp labels through GetResistor, and
 * raise GainValueChanged only when a scroll ends. The milliamp labels show --mA until GetResistor
 * has been given the channel's resistor value with the mode set to true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 芯片驱动电流增益展示控件。
    /// prop/[LanguageTable|LanguageFileName|ProxyLangName|FontAdjuster|GainStepInfo|SendGainInfo]
    /// </summary>
    public class UC_ChipCurrentGainChange : UserControl
    {
        #region 窗体内部调用的变量

        /// <summary>
        /// 系统语言
        /// </summary>
        public Hashtable LanguageTable { get; set; } = null;

        /// <summary>
        /// 当前的语言类型
        /// </summary>
        public string LanguageFileName { get; set; } = string.Empty;

        /// <summary>
        /// 语言文件的名字(String.Format)
        /// </summary>
        public string ProxyLangName { get; set; } = string.Empty;

        /// <summary>
        /// 字体调整器
        /// </summary>
        public Nova.Drawing.FontAdjuster FontAdjuster { get; set; } = new Nova.Drawing.FontAdjuster();

        /// <summary>
        /// 当前电流对应的寄存器值
        /// </summary>
        public CurrentGainStepInfo GainStepInfo
        {
            // Only stores the mapping; the bar ranges are not widened to it until the next
            // SetCurrentGain.
            set
            {
                _gainStepInfo = value;
            }
        }
        private CurrentGainStepInfo _gainStepInfo;

        /// <summary>
        /// 增益值改变事件
        /// </summary>
        public Action<GainInfo> GainValueChanged;

        /// <summary>
        /// 当前设定值
        /// </summary>
        public GainInfo SendGainInfo
        {
            get
            {
                return _sendGainInfo;
            }
            set
            {
                _sendGainInfo = value;
                // SetCurrentGain moves the bars and then rewrites _sendGainInfo from the mapping
                // at the bars' positions, so a channel value outside 0..TotalStep-1 is replaced by
                // the register of that bar's current position.
                SetCurrentGain(_sendGainInfo.RedGain, _sendGainInfo.GreenGain, _sendGainInfo.BlueGain);
            }
        }
        private GainInfo _sendGainInfo = default(GainInfo);

        /// <summary>
        /// Each enable property turns both the channel's bar and its text box on or off,
        /// marshalling to the UI thread when set from another thread.
        /// </summary>
        public bool RedGainEnable
        {
            set
            {
                _redGainEnable = value;
                SetRedGainScrollEnable(value);
            }
        }

        public bool GreenGainEnable
        {
            set
            {
                _greenGainEnable = value;
                SetGreenGainScrollEnable(value);
            }
        }

        public bool BlueGainEnable
        {
            set
            {
                _blueGainEnable = value;
                SetBlueGainScrollEnable(value);
            }
        }

        public bool IsSupportGainSynchronous
        {
            set
            {
                // Assigning this hides the synchronous checkbox; InitCurrentGains does so during
                // construction, so the box starts hidden and unchecked.
                SetGainSynchronousVisible(false);
                _isSupportGainSynchronous = false;
            }
        }
        private bool _redGainEnable = true;

        private bool _greenGainEnable = true;

        private bool _blueGainEnable = true;

        private bool _isSupportGainSynchronous = false;

        #endregion

        /// <summary>
        /// 文本框值改变标志
        /// </summary>
        private bool _textValueIsChanged = false;
        /// <summary>
        /// Set by SetTitleText; while the flag is on, groupBox_Gain_TextChanged puts _titleName
        /// back whenever the group box text is changed from elsewhere.
        /// </summary>
        private bool _isNeedUpdateTitle;
        private string _titleName = "";

        /// <summary>
        /// Per-channel resistor value and mode from the last GetResistor call; the scroll handlers
        /// pass them back in so the milliamp labels follow the bar.
        /// </summary>
        private byte RresistorVal = 0;
        private byte GresistorVal = 0;
        private byte BresistorVal = 0;
        private bool RInterMode = false;
        private bool GInterMode = false;
        private bool BInterMode = false;

        //用于保存mapping表计算值
        private Dictionary<int, int> _currentMaps = new Dictionary<int, int>();

        private IContainer components = null;
        private GroupBox groupBox_Gain;
        private Label label_BGainUnit;
        private Label label_GGainUnit;
        private Label label_RGainUnit;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private Label label_BGain;
        private Label label_GGain;
        private Label label_RGain;
        private HScrollBar hScrollBar_BGain;
        private HScrollBar hScrollBar_GGain;
        private HScrollBar hScrollBar_RGain;
        private Label label_BcurrentRange;
        private Label label_GcurrentRange;
        private Label label_RcurrentRange;
        private Label label_currentRange;
        private Label label_BCurrentVal;
        private Label label_GCurrentVal;
        private Label label_RCurrentVal;
        private Label label_CurrentVal;
        private CheckBox checkBox_GainSynchronous;

        /// <summary>
        /// Builds the controls and fills _currentMaps; _gainStepInfo stays null here, so the
        /// default 256-step mapping is created on the first SetCurrentGain.
        /// </summary>
        public UC_ChipCurrentGainChange()
        {
            InitializeComponent();
            InitCurrentGains();
        }

        /// <summary>
        /// this() runs first, so _currentMaps is filled before the supplied mapping is stored; the
        /// bars keep the designer Maximum of 63 until SetCurrentGain runs.
        /// </summary>
        public UC_ChipCurrentGainChange(CurrentGainStepInfo gainStepInfo)
            : this()
        {
            _gainStepInfo = gainStepInfo;
        }

        private void UC_ChipCurrentGain_Load(object sender, EventArgs e)
        {
            // Removing before adding keeps each LostFocus handler subscribed once even if Load is
            // raised more than once.
            floatNumberTextbox_RedGain.LostFocus -= floatNumberTextbox_RedGain_LostFocus;
            floatNumberTextbox_GreenGain.LostFocus -= floatNumberTextbox_GreenGain_LostFocus;
            floatNumberTextbox_BlueGain.LostFocus -= floatNumberTextbox_BlueGain_LostFocus;

            floatNumberTextbox_RedGain.LostFocus += floatNumberTextbox_RedGain_LostFocus;
            floatNumberTextbox_GreenGain.LostFocus += floatNumberTextbox_GreenGain_LostFocus;
            floatNumberTextbox_BlueGain.LostFocus += floatNumberTextbox_BlueGain_LostFocus;
        }

        /// <summary>
        /// 设置当前寄存器对应电流值。
        /// </summary>
        /// <param name="redGain">红色寄存器值</param>
        /// <param name="greenGain">绿色寄存器值</param>
        /// <param name="blueGain">蓝色寄存器值</param>
        public void SetCurrentGain(int redGain, int greenGain, int blueGain)
        {
            // Creates the default mapping lazily, so the bar maxima below have a TotalStep to
            // read.
            if (_gainStepInfo == null)
            {
                IntialGainStepInfoList();
            }

            // With LargeChange set to 1 in the designer, a Maximum of TotalStep - 1 makes every
            // step reachable by dragging; for the default 256 steps that is 0..255.
            hScrollBar_RGain.Maximum = _gainStepInfo.TotalStep - 1;
            hScrollBar_GGain.Maximum = _gainStepInfo.TotalStep - 1;
            hScrollBar_BGain.Maximum = _gainStepInfo.TotalStep - 1;

            // Values outside the bar range are ignored rather than clamped, so that bar keeps its
            // previous position.
            if (redGain >= hScrollBar_RGain.Minimum && redGain <= hScrollBar_RGain.Maximum)
            {
                hScrollBar_RGain.Value = redGain;
            }
            if (greenGain >= hScrollBar_GGain.Minimum && greenGain <= hScrollBar_GGain.Maximum)
            {
                hScrollBar_GGain.Value = greenGain;
            }
            if (blueGain >= hScrollBar_BGain.Minimum && blueGain <= hScrollBar_BGain.Maximum)
            {
                hScrollBar_BGain.Value = blueGain;
            }

            // Null event args refresh the text boxes, _sendGainInfo and the milliamp labels
            // without raising GainValueChanged, which fires only for EndScroll.
            hScrollBar_RGain_Scroll(null, null);
            hScrollBar_GGain_Scroll(null, null);
            hScrollBar_BGain_Scroll(null, null);
        }

        /// <summary>
        /// 获取当前设定值
        /// </summary>
        /// <param name="redGain">红色寄存器值</param>
        /// <param name="greenGain">绿色寄存器值</param>
        /// <param name="blueGain">蓝色寄存器值</param>
        public void GetCurrentGain(out int redGain, out int greenGain, out int blueGain)
        {
            // Reads the pending values, which the scroll handlers keep in step with the bar
            // positions.
            redGain = _sendGainInfo.RedGain;
            greenGain = _sendGainInfo.GreenGain;
            blueGain = _sendGainInfo.BlueGain;
        }

        /// <summary>
        /// 计算显示值{0.56~5.04}mA
        /// </summary>
        /// <param name="resistorVal">寄存器的倍流值</param>
        /// <param name="i">红绿蓝哪一路</param>
        public void GetResistor(byte resistorVal, int i, bool InterMode)
        {
            // Channel 1 is red, 2 green and 3 blue; any other number changes nothing. The resistor
            // value and mode are stored so that later scrolls of that channel reuse them. The
            // labels show the computed current and range only when the mode is true; otherwise
            // both read --mA. When the mode is true, the resistor value must be 0..3, the keys
            // CurrentRange knows.
            if (i == 1)
            {
                RInterMode = InterMode;
                RresistorVal = resistorVal;
                if (RInterMode)
                {
                    label_RCurrentVal.Text = GainString(_sendGainInfo.RedGain, RresistorVal);
                    label_RcurrentRange.Text = CurrentRange(Convert.ToByte(RresistorVal));
                }
                else
                {
                    label_RcurrentRange.Text = "--mA";
                    label_RCurrentVal.Text = "--mA";
                }
            }
            else if (i == 2)
            {
                GInterMode = InterMode;
                GresistorVal = resistorVal;
                if (GInterMode)
                {
                    label_GCurrentVal.Text = GainString(_sendGainInfo.GreenGain, GresistorVal);
                    label_GcurrentRange.Text = CurrentRange(GresistorVal);
                }
                else
                {
                    label_GcurrentRange.Text = "--mA";
                    label_GCurrentVal.Text = "--mA";
                }
            }
            else if (i == 3)
            {
                BInterMode = InterMode;
                BresistorVal = resistorVal;
                if (BInterMode)
                {
                    label_BCurrentVal.Text = GainString(_sendGainInfo.BlueGain, BresistorVal);
                    label_BcurrentRange.Text = CurrentRange(BresistorVal);
                }
                else
                {
                    label_BcurrentRange.Text = "--mA";
                    label_BCurrentVal.Text = "--mA";
                }
            }
        }

        /// <summary>
        /// 设置标题文字
        /// </summary>
        /// <param name="title">传入的 标题名字</param>
        public void SetTitleText(string title)
        {
            // A null or empty title turns the title lock off but leaves the group box text as it
            // is.
            if (!string.IsNullOrEmpty(title))
            {
                _titleName = title;
                groupBox_Gain.Text = title;
                _isNeedUpdateTitle = true;
            }
            else
            {
                _isNeedUpdateTitle = false;
            }
        }

        /// <summary>
        /// 计算刷新时寄存器最小值
        /// </summary>
        /// <param name="index">下标值</param>
        /// <returns>寄存器最小值</returns>
        private int RegValMin(int index)
        {
            // Used for keys 0..85, which _currentMaps maps to 42..127. Example: index 0 gives 42 ×
            // 0.00525 × 3 × 63.5 ≈ 42.005, truncated to 42; index 85 gives 127 → ≈127.016 → 127.
            int regVal = (int)((_currentMaps[index]) * 0.00525 * 3 * 63.5);
            return regVal;
        }

        /// <summary>
        /// 计算刷新时寄存器最大值
        /// </summary>
        /// <param name="index">下标值</param>
        /// <returns>寄存器最大值</returns>
        private int RegValMax(int index)
        {
            // Used for keys 86..171, which map to 170..255; subtracting 127 leaves 43..128.
            // Example: index 171 gives 128 × 0.0156 × 63.5 ≈ 126.80, truncated to 126; index 86
            // gives 43 → ≈42.60 → 42.
            int regVal = (int)((_currentMaps[index] - 127) * 0.0156 * 63.5);
            return regVal;
        }

        /// <summary>
        /// flag状态下的电流变化范围
        /// </summary>
        /// <param name="flag">红绿蓝寄存器倍流值</param>
        /// <returns>传出当前寄存器倍流值下电流变化范围的字符串</returns>
        private string CurrentRange(byte flag)
        {
            // The four ranges are the 0.56–5.04 mA base range multiplied by flag + 1; a flag
            // outside 0..3 makes the indexer throw KeyNotFoundException.
            Dictionary<byte, string> flag_currentRange = new Dictionary<byte, string>
                {
                    { 0, "0.56-5.04mA" }, { 1, "1.12-10.08mA" }, { 2, "1.68-15.12mA" }, { 3, "2.24-20.16mA" }
                };
            return flag_currentRange[flag];
        }

        /// <summary>
        /// 显示输出的电流值
        /// </summary>
        /// <param name="flag">寄存器值</param>
        /// <param name="InterMode">寄存器倍流值</param>
        /// <returns>电流值字符串</returns>
        private string GainString(decimal flag, decimal InterMode)
        {
            int regVal;
            string currentResult;
            // Register values up to 85 use RegValMin and a divisor of 3000; higher ones use
            // RegValMax and 1000. Either result is then multiplied by the resistor value + 1.
            // Worked: register 0 with resistor 0 gives 40 × 42 / 3000 = 0.56 mA. Register 171 with
            // resistor 0 gives 40 × 126 / 1000 = 5.04 mA, and with resistor 3 gives 20.16 mA,
            // matching the CurrentRange ends. Register 85 gives 1.69 mA and register 86 gives 1.68
            // mA. The register must be a key of _currentMaps, 0..171.
            if (flag <= 85)
            {
                regVal = RegValMin((int)flag);
                currentResult = Convert.ToString(Math.Round((40 * regVal) * (InterMode + 1) / 3000, 2)) + "mA";
            }
            else
            {
                regVal = RegValMax((int)flag);
                currentResult = Convert.ToString(Math.Round((40 * regVal) * (InterMode + 1) / 1000, 2)) + "mA";
            }
            return currentResult;
        }

        private void InitCurrentGains()
        {
            IsSupportGainSynchronous = false;
            // The Count check keeps the table from being filled twice, since Dictionary.Add throws
            // on a duplicate key. Keys 0..85 get 42..127 and keys 86..171 get 170..255, so
            // 128..169 never appear.
            if (_currentMaps.Count == 0)
            {
                for (int i = 0; i <= 85; i++)
                {
                    _currentMaps.Add(i, i + 42);
                }
                for (int i = 86; i <= 171; i++)
                {
                    _currentMaps.Add(i, i + 84);
                }
            }
        }

        private void SetRedGainScrollEnable(bool enable)
        {
            // InvokeRequired is true when called from a thread other than the one that owns the
            // handle; Invoke then runs the lambda on that thread and waits for it to finish.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    hScrollBar_RGain.Enabled = enable;
                    floatNumberTextbox_RedGain.Enabled = enable;
                }));
            }
            else
            {
                hScrollBar_RGain.Enabled = enable;
                floatNumberTextbox_RedGain.Enabled = enable;
            }
        }

        private void SetGreenGainScrollEnable(bool enable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    hScrollBar_GGain.Enabled = enable;
                    floatNumberTextbox_GreenGain.Enabled = enable;
                }));
            }
            else
            {
                hScrollBar_GGain.Enabled = enable;
                floatNumberTextbox_GreenGain.Enabled = enable;
            }
        }

        private void SetBlueGainScrollEnable(bool enable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    hScrollBar_BGain.Enabled = enable;
                    floatNumberTextbox_BlueGain.Enabled = enable;
                }));
            }
            else
            {
                hScrollBar_BGain.Enabled = enable;
                floatNumberTextbox_BlueGain.Enabled = enable;
            }
        }

        /// <summary>
        /// Uses the same UI-thread marshalling as the enable setters.
        /// </summary>
        private void SetGainSynchronousVisible(bool visible)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    checkBox_GainSynchronous.Visible = visible;
                }));
            }
            else
            {
                checkBox_GainSynchronous.Visible = visible;
            }
        }

        /// <summary>
        /// While a title is locked, any text change made after SetTitleText is undone.
        /// </summary>
        private void groupBox_Gain_TextChanged(object sender, EventArgs e)
        {
            if (_isNeedUpdateTitle)
            {
                groupBox_Gain.Text = _titleName;
            }
        }

        private void IntialGainStepInfoList()
        {
            // Builds the default 256-entry mapping and sets TotalStep to match, so bar positions
            // 0..255 all have an entry.
            _gainStepInfo = GetDefaultGainStepInfo();
            _gainStepInfo.TotalStep = 256;
        }

        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            // CaculateShowAndSendGainInfo must run first because it writes _sendGainInfo.RedGain,
            // which GetResistor reads for the milliamp label. A false result means no usable
            // mapping, and nothing further is updated.
            if (!CaculateShowAndSendGainInfo(hScrollBar_RGain.Value))
            {
                return;
            }

            GetResistor(RresistorVal, 1, RInterMode);

            // Only the end of a drag, an Enter key or a lost-focus commit raises GainValueChanged;
            // intermediate scroll events and the null-args calls from SetCurrentGain just refresh
            // the display.
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                if (GainValueChanged != null)
                {
                    GainValueChanged(SendGainInfo);
                }
            }
        }

        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!CaculateShowAndSendGainInfo(hScrollBar_GGain.Value))
            {
                return;
            }

            // Green counterpart of the red step: channel 2 reads _sendGainInfo.GreenGain, written
            // just above.
            GetResistor(GresistorVal, 2, GInterMode);

            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                if (GainValueChanged != null)
                {
                    GainValueChanged(SendGainInfo);
                }
            }
        }

        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!CaculateShowAndSendGainInfo(hScrollBar_BGain.Value))
            {
                return;
            }

            // Blue counterpart: channel 3 reads _sendGainInfo.BlueGain, written just above.
            GetResistor(BresistorVal, 3, BInterMode);

            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                if (GainValueChanged != null)
                {
                    GainValueChanged(SendGainInfo);
                }
            }
        }

        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            // One flag is shared by all three boxes, so an edit in any box makes whichever box
            // next loses focus re-apply its own text.
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;            
        }

        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {            
            int setScrollValue = 0;
            float setResistanceValue = 0;
            // This fails on empty text or text that is not a number.
            if (!GetGainStepBySetting(floatNumberTextbox_RedGain.Text, setResistanceValue, out setScrollValue))
            {
                return;
            }

            // Setting Value does not raise Scroll, so the handler is called directly with
            // EndScroll to refresh the display and raise GainValueChanged.
            hScrollBar_RGain.Value = setScrollValue;
            hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, setScrollValue));
        }

        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int setScrollValue = 0;
            float setResistanceValue = 0;
            if (!GetGainStepBySetting(floatNumberTextbox_GreenGain.Text, setResistanceValue, out setScrollValue))
            {
                return;
            }

            hScrollBar_GGain.Value = setScrollValue;
            hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, setScrollValue));
        }

        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int setScrollValue = 0;
            float setResistanceValue = 0;
            if (!GetGainStepBySetting(floatNumberTextbox_BlueGain.Text, setResistanceValue, out setScrollValue))
            {
                return;
            }

            hScrollBar_BGain.Value = setScrollValue;
            hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, setScrollValue));
        }

        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            // Nothing is re-applied when the flag is off. The flag is cleared before the commit,
            // so each edit is committed once; the handler ignores the null sender and args.
            if (!_textValueIsChanged)
            {
                return;
            }

            _textValueIsChanged = false;
            floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
        }

        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            if (!_textValueIsChanged)
            {
                return;
            }

            _textValueIsChanged = false;
            floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
        }

        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            if (!_textValueIsChanged)
            {
                return;
            }

            _textValueIsChanged = false;
            floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
        }

        /// <summary>
        /// 计算显示值，并更新
        /// </summary>
        private bool CaculateShowAndSendGainInfo(int operHcrollBarValue)
        {
            // Recomputes all three channels from the bars, not just the scrolled one. Each bar
            // position is looked up in the mapping, its register goes into _sendGainInfo, and its
            // gain is shown as a percentage. The method returns false at the first channel whose
            // lookup fails, leaving the later channels unchanged.
            float showCurrentValue = 0f;
            string str = "";

            float redResistanceValue = 0;
            float greenResistanceValue = 0;
            float blueResistanceValue = 0;

            // With synchronous on, the scrolled bar's value is copied to all three bars before the
            // lookups.
            if (checkBox_GainSynchronous.Checked)
            {
                hScrollBar_RGain.Value = operHcrollBarValue;
                hScrollBar_GGain.Value = operHcrollBarValue;
                hScrollBar_BGain.Value = operHcrollBarValue;
            }

            if (!GetShowAndSendCurrentGain(hScrollBar_RGain.Value, redResistanceValue, out showCurrentValue, out _sendGainInfo.RedGain))
            {
                return false;
            }
            str = GetCurrentDisplayStr(showCurrentValue);
            floatNumberTextbox_RedGain.Text = str;

            if (!GetShowAndSendCurrentGain(hScrollBar_GGain.Value, greenResistanceValue, out showCurrentValue, out _sendGainInfo.GreenGain))
            {
                return false;
            }
            str = GetCurrentDisplayStr(showCurrentValue);
            floatNumberTextbox_GreenGain.Text = str;

            if (!GetShowAndSendCurrentGain(hScrollBar_BGain.Value, blueResistanceValue, out showCurrentValue, out _sendGainInfo.BlueGain))
            {
                return false;
            }
            str = GetCurrentDisplayStr(showCurrentValue);
            floatNumberTextbox_BlueGain.Text = str;

            return true;
        }

        private string GetCurrentDisplayStr(float fCurrentGain)
        {
            // The mapped gain is a fraction; multiplying by 100 with two decimals gives the
            // percent text, e.g. 128/255 ≈ 0.50196 → "50.20". This formatting and float.TryParse
            // in GetGainStepBySetting both use the current culture, so the text parses back.
            string str = fCurrentGain.ToString();
            str = (fCurrentGain * 100).ToString("f2");
            return str;
        }

        private bool GetShowAndSendCurrentGain(int scrollValue, float resistanceValue, out float showValue, out ushort sendValue)
        {
            showValue = 0f;
            sendValue = 0;
            // With no mapping or an empty one there is nothing to look up, so the out values stay
            // 0 and the caller stops.
            if (_gainStepInfo == null || _gainStepInfo.GainStepMapping == null || _gainStepInfo.GainStepMapping.Count == 0)
            {
                return false;
            }

            // Positions past the last entry are clamped to it; e.g. with 256 entries a position of
            // 300 reads entry 255. The mapping must be keyed 0..Count-1 for this lookup.
            if (scrollValue > _gainStepInfo.GainStepMapping.Count - 1)
            {
                scrollValue = _gainStepInfo.GainStepMapping.Count - 1;
            }

            showValue = _gainStepInfo.GainStepMapping[scrollValue].CurrentGain;
            sendValue = (ushort)_gainStepInfo.GainStepMapping[scrollValue].RegistorValue;

            return true;
        }

        private CurrentGainStepInfo GetDefaultGainStepInfo()
        {
            CurrentGainStepInfo retStepInfo = new CurrentGainStepInfo();

            // Step i sends register i and shows gain i/255, so step 255 is 100%, matching the text
            // boxes' designer value of 100.
            for (int i = 0; i < 256; i++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();
                gainMapping.CurrentGain = (i / 255.0f);
                gainMapping.RegistorValue = i;

                retStepInfo.GainStepMapping.Add(i, gainMapping);
            }

            return retStepInfo;
        }

        /// <summary>
        /// 用户设置值转为步进值
        /// </summary>
        /// <param name="setCurrent">设置电流值</param>
        /// <param name="resistanceValue">电阻值</param>
        /// <param name="currentStepIndex">当前步进下标</param>
        /// <returns>True-成功 Flase-失败</returns>
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out int currentStepIndex)
        {
            // Converts a typed percent to a mapping key by dividing it by 100 and comparing it
            // with each entry's gain. It returns a key whose gain equals the value, the first key
            // when the value is below it, the last key when no earlier pair brackets it, or,
            // between two neighbours, the nearer one, with ties going to the higher key. Example
            // with the default mapping: 20.1 → 0.201 lies between key 51 (0.2) and key 52
            // (≈0.2039) and is nearer to 51. The neighbour lookup uses index + 1, so keys must run
            // 0..Count-1.
            currentStepIndex = 0;
            if (setCurrent == "")
            {
                return false;
            }

            float current;
            if (!float.TryParse(setCurrent, out current))
            {
                return false;
            }
            float setCurrentGain = 0f;
            setCurrentGain = current / 100.0f;

            Dictionary<int, RegistorGainMapping> gainValueDic = _gainStepInfo.GainStepMapping;
            RegistorGainMapping currentGainMapping;
            RegistorGainMapping nextGainMapping;

            foreach (int index in gainValueDic.Keys)
            {
                currentGainMapping = gainValueDic[index];
                nextGainMapping = new RegistorGainMapping();

                // For the last key, nextGainMapping stays a fresh entry; the check below returns
                // that key before the fresh entry is compared.
                if (index < gainValueDic.Count - 1)
                {
                    nextGainMapping = gainValueDic[index + 1];
                }

                //设置值与当前步进相等、已到最后一段或低于全段下限
                if ((setCurrentGain == currentGainMapping.CurrentGain || index == gainValueDic.Count - 1)
                    || (index == 0 && setCurrentGain < currentGainMapping.CurrentGain))
                {
                    currentStepIndex = index;

                    return true;
                }

                if (setCurrentGain > currentGainMapping.CurrentGain && setCurrentGain < nextGainMapping.CurrentGain)
                {
                    int chosedIndex = Math.Abs(currentGainMapping.CurrentGain - setCurrentGain) < Math.Abs(nextGainMapping.CurrentGain - setCurrentGain) ? index : index + 1;
                    currentStepIndex = chosedIndex;

                    return true;
                }
            }

            // With keys 0..Count-1 the loop returns at the last key at the latest, so this line is
            // reached only for an empty mapping, giving index 0.
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: three rows of colour label, bar and percent box inside the group box,
        /// with the milliamp value and range labels below it. The bars start with a Maximum of 63
        /// and a LargeChange of 1; SetCurrentGain later sets them to the mapping's TotalStep - 1.
        /// The LostFocus handlers are not wired here; Load adds them.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Gain = new GroupBox();
            this.checkBox_GainSynchronous = new CheckBox();
            this.label_BGainUnit = new Label();
            this.label_GGainUnit = new Label();
            this.label_RGainUnit = new Label();
            this.floatNumberTextbox_BlueGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GreenGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_RedGain = new Nova.Control.FloatNumberTextbox();
            this.label_BGain = new Label();
            this.label_GGain = new Label();
            this.label_RGain = new Label();
            this.hScrollBar_BGain = new HScrollBar();
            this.hScrollBar_GGain = new HScrollBar();
            this.hScrollBar_RGain = new HScrollBar();
            this.label_BcurrentRange = new Label();
            this.label_GcurrentRange = new Label();
            this.label_RcurrentRange = new Label();
            this.label_currentRange = new Label();
            this.label_BCurrentVal = new Label();
            this.label_GCurrentVal = new Label();
            this.label_RCurrentVal = new Label();
            this.label_CurrentVal = new Label();
            this.groupBox_Gain.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox_Gain.Controls.Add(this.checkBox_GainSynchronous);
            this.groupBox_Gain.Controls.Add(this.label_BGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_GGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_RGainUnit);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_BlueGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_GreenGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_RedGain);
            this.groupBox_Gain.Controls.Add(this.label_BGain);
            this.groupBox_Gain.Controls.Add(this.label_GGain);
            this.groupBox_Gain.Controls.Add(this.label_RGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_BGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_GGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_RGain);
            this.groupBox_Gain.ForeColor = Color.Black;
            this.groupBox_Gain.Location = new Point(6, 10);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new Size(487, 131);
            this.groupBox_Gain.TabIndex = 209;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            this.groupBox_Gain.TextChanged += new EventHandler(this.groupBox_Gain_TextChanged);
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new Point(19, 107);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new Size(139, 20);
            this.checkBox_GainSynchronous.TabIndex = 36;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            // 
            // label_BGainUnit
            // 
            this.label_BGainUnit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label_BGainUnit.AutoSize = true;
            this.label_BGainUnit.Location = new Point(467, 83);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new Point(467, 55);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new Point(467, 23);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.floatNumberTextbox_BlueGain.Location = new Point(417, 78);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.Size = new Size(50, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            this.floatNumberTextbox_BlueGain.EnterKeyDownEvent += new KeyEventHandler(this.floatNumberTextbox_BlueGain_EnterKeyDownEvent);
            this.floatNumberTextbox_BlueGain.TextChanged += new EventHandler(this.floatNumberTextbox_BlueGain_TextChanged);
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.floatNumberTextbox_GreenGain.Location = new Point(416, 49);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.Size = new Size(50, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            this.floatNumberTextbox_GreenGain.EnterKeyDownEvent += new KeyEventHandler(this.floatNumberTextbox_GreenGain_EnterKeyDownEvent);
            this.floatNumberTextbox_GreenGain.TextChanged += new EventHandler(this.floatNumberTextbox_GreenGain_TextChanged);
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.floatNumberTextbox_RedGain.Location = new Point(417, 21);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.Size = new Size(50, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "100";
            this.floatNumberTextbox_RedGain.EnterKeyDownEvent += new KeyEventHandler(this.floatNumberTextbox_RedGain_EnterKeyDownEvent);
            this.floatNumberTextbox_RedGain.TextChanged += new EventHandler(this.floatNumberTextbox_RedGain_TextChanged);
            // 
            // label_BGain
            // 
            this.label_BGain.BackColor = Color.DodgerBlue;
            this.label_BGain.Location = new Point(8, 75);
            this.label_BGain.Name = "label_BGain";
            this.label_BGain.Size = new Size(29, 25);
            this.label_BGain.TabIndex = 11;
            this.label_BGain.Tag = "";
            this.label_BGain.Text = "B";
            this.label_BGain.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_GGain
            // 
            this.label_GGain.BackColor = Color.LimeGreen;
            this.label_GGain.Location = new Point(8, 47);
            this.label_GGain.Name = "label_GGain";
            this.label_GGain.Size = new Size(29, 25);
            this.label_GGain.TabIndex = 10;
            this.label_GGain.Tag = "";
            this.label_GGain.Text = "G";
            this.label_GGain.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_RGain
            // 
            this.label_RGain.BackColor = Color.Red;
            this.label_RGain.Location = new Point(8, 17);
            this.label_RGain.Name = "label_RGain";
            this.label_RGain.Size = new Size(29, 25);
            this.label_RGain.TabIndex = 9;
            this.label_RGain.Tag = "";
            this.label_RGain.Text = "R";
            this.label_RGain.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BGain
            // 
            this.hScrollBar_BGain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new Point(40, 78);
            this.hScrollBar_BGain.Maximum = 63;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new Size(373, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Scroll += new ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new Point(40, 50);
            this.hScrollBar_GGain.Maximum = 63;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new Size(373, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Scroll += new ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new Point(40, 20);
            this.hScrollBar_RGain.Maximum = 63;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new Size(374, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // label_BcurrentRange
            // 
            this.label_BcurrentRange.Location = new Point(473, 194);
            this.label_BcurrentRange.Name = "label_BcurrentRange";
            this.label_BcurrentRange.Size = new Size(80, 18);
            this.label_BcurrentRange.TabIndex = 362;
            this.label_BcurrentRange.Text = "--mA";
            // 
            // label_GcurrentRange
            // 
            this.label_GcurrentRange.Location = new Point(313, 194);
            this.label_GcurrentRange.Name = "label_GcurrentRange";
            this.label_GcurrentRange.Size = new Size(80, 18);
            this.label_GcurrentRange.TabIndex = 361;
            this.label_GcurrentRange.Text = "--mA";
            // 
            // label_RcurrentRange
            // 
            this.label_RcurrentRange.Location = new Point(159, 195);
            this.label_RcurrentRange.Name = "label_RcurrentRange";
            this.label_RcurrentRange.Size = new Size(80, 18);
            this.label_RcurrentRange.TabIndex = 360;
            this.label_RcurrentRange.Text = "--mA";
            // 
            // label_currentRange
            // 
            this.label_currentRange.Location = new Point(6, 194);
            this.label_currentRange.Name = "label_currentRange";
            this.label_currentRange.Size = new Size(125, 18);
            this.label_currentRange.TabIndex = 359;
            this.label_currentRange.Text = "芯片输出电流范围";
            // 
            // label_BCurrentVal
            // 
            this.label_BCurrentVal.Location = new Point(471, 164);
            this.label_BCurrentVal.Name = "label_BCurrentVal";
            this.label_BCurrentVal.Size = new Size(80, 18);
            this.label_BCurrentVal.TabIndex = 358;
            this.label_BCurrentVal.Text = "--mA";
            // 
            // label_GCurrentVal
            // 
            this.label_GCurrentVal.Location = new Point(312, 161);
            this.label_GCurrentVal.Name = "label_GCurrentVal";
            this.label_GCurrentVal.Size = new Size(80, 18);
            this.label_GCurrentVal.TabIndex = 357;
            this.label_GCurrentVal.Text = "--mA";
            // 
            // label_RCurrentVal
            // 
            this.label_RCurrentVal.Location = new Point(158, 163);
            this.label_RCurrentVal.Name = "label_RCurrentVal";
            this.label_RCurrentVal.Size = new Size(80, 18);
            this.label_RCurrentVal.TabIndex = 356;
            this.label_RCurrentVal.Text = "--mA";
            // 
            // label_CurrentVal
            // 
            this.label_CurrentVal.Location = new Point(8, 163);
            this.label_CurrentVal.Name = "label_CurrentVal";
            this.label_CurrentVal.Size = new Size(80, 18);
            this.label_CurrentVal.TabIndex = 355;
            this.label_CurrentVal.Text = "电流值";
            // 
            // UC_ChipCurrentGainChange
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.label_BcurrentRange);
            this.Controls.Add(this.label_GcurrentRange);
            this.Controls.Add(this.label_RcurrentRange);
            this.Controls.Add(this.label_currentRange);
            this.Controls.Add(this.label_BCurrentVal);
            this.Controls.Add(this.label_GCurrentVal);
            this.Controls.Add(this.label_RCurrentVal);
            this.Controls.Add(this.label_CurrentVal);
            this.Controls.Add(this.groupBox_Gain);
            this.Name = "UC_ChipCurrentGainChange";
            this.Size = new Size(508, 254);
            this.Load += new EventHandler(this.UC_ChipCurrentGain_Load);
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

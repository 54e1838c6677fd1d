/*
 * Lets the user pick red, green and blue detection gain steps for one screen and chip type,
 * editing a PointDetectConfig that starts as a copy of the saved entry in
 * FrmPointDetect.PointDetectConfigDict or, failing that, the chip's default gain step. Each
 * channel's scroll handler is the single place that turns a step into the stored config value and
 * the displayed number: either a current in mA computed from that channel's resistor, or the gain
 * as a percentage. Text box handlers, check box handlers and Load all funnel back into these
 * scroll handlers, passing a null sender so that gain synchronisation does not cascade. Only a
 * non-null sender makes one channel's change spread to the other two.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Control;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_SetDetectGain : Form
    {
        /// <summary>
        /// Set in the parameterised constructor; the scroll handlers only store register values
        /// when it is non-null.
        /// </summary>
        private ChipInfoBase _chipInfoBase;
        /// <summary>
        /// Supplies the step-to-gain table, the default gain, the gain range and the gain/current
        /// conversions used by every handler.
        /// </summary>
        private PointDetectUIChipGainDecorator _chipGainDecorator;
        /// <summary>
        /// The very instance the handlers edit, so reading it after the dialog closes shows every
        /// change, because nothing here restores the values on Cancel.
        /// </summary>
        public PointDetectConfig DefaultConfig
        {
            get { return _defaultConfig; }
        }
        private PointDetectConfig _defaultConfig = null;

        /// <summary>
        /// Resistor entries are clamped to 300..5000, so 120 becomes 300 and 8000 becomes 5000.
        /// </summary>
        readonly int MAX_RESISTANCE = 5000;
        readonly int MIN_RESISTANCE = 300;

        /// <summary>
        /// 默认构造函数不能用
        /// </summary>
        public Frm_SetDetectGain()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The three LostFocus hooks make leaving a resistor box apply the same validation as
        /// pressing Enter.
        /// </summary>
        public Frm_SetDetectGain(string comPort, ChipType chipType , int screenIndex)
        {
            InitializeComponent();

            numberTextBox_RResistance.LostFocus +=new EventHandler(numberTextBox_RResistance_LostFocus);
            numberTextBox_GResistance.LostFocus +=new EventHandler(numberTextBox_GResistance_LostFocus);
            numberTextBox_BResistance.LostFocus += new EventHandler(numberTextBox_BResistance_LostFocus);

            _chipInfoBase = ChipDataMaker.GetChipInfo(chipType);
            //增益值装饰器
            this._chipGainDecorator = new PointDetectUIChipGainDecorator(chipType);

            // A fresh config is always created, so edits never touch the dictionary entry
            // directly; the saved one is copied into it instead.
            this._defaultConfig = new PointDetectConfig();
            // The key combines port, screen index and chip type. A match is used only if its
            // ScreenChipType also equals chipType, and then the early return skips the default
            // gain step.
            string configKey = PointDetectConfig.GetKey(comPort, screenIndex, chipType);
            if (FrmPointDetect.PointDetectConfigDict != null && FrmPointDetect.PointDetectConfigDict.ContainsKey(configKey))
            {
                PointDetectConfig tempDetectConfig = FrmPointDetect.PointDetectConfigDict[configKey];
                if (tempDetectConfig.ScreenChipType == chipType)
                {
                    tempDetectConfig.CopyTo(this._defaultConfig);
                    return;
                }
            }

            //获取箱体默认增益值
            int gainStep;
            int rgbGain;
            float current;
            // Only gainStep is used below; all three channels start on the same default step.
            this._chipGainDecorator.GetDefaultGain(out gainStep, out rgbGain, out current);

            //红光
            this._defaultConfig.DetectRedGainStep = gainStep;
            this._defaultConfig.DetectGreenGainStep = gainStep;
            this._defaultConfig.DetectBlueGainStep = gainStep;
        }

        /// <summary>
        /// Linear nearest-match search: returns the key of the GainStepMapping entry whose
        /// CurrentGain is closest to currentGain. For example, with keys 0, 1, 2 mapping to 0.5,
        /// 0.75 and 1.0, a target of 0.8 gives distances 0.3, 0.05 and 0.2, so 1 is returned. Ties
        /// keep the key seen first, and an empty mapping returns 0.
        /// </summary>
        private int GetNearStep(float currentGain)
        {

            // The first entry seeds the best distance, so no sentinel value is needed.
            bool isfirst=true;
            int min = 0;
            float minGain = 0;
            foreach (int key in this._chipGainDecorator.CurrentGainStepInfo.GainStepMapping.Keys)
            {
                RegistorGainMapping gainStepInfo = this._chipGainDecorator.CurrentGainStepInfo.GainStepMapping[key];
                if (isfirst)
                {
                    min = key;
                    minGain = Math.Abs(gainStepInfo.CurrentGain - currentGain);
                    isfirst = false;
                }else
                {
                    float testCurrentGain = Math.Abs(gainStepInfo.CurrentGain - currentGain);
                    if (testCurrentGain < minGain)
                    {
                        minGain = testCurrentGain;
                        min = key;

                    }
                }
                
            }
            return min;
        }
        /// <summary>
        /// 更新界面语言
        /// </summary>
        public bool UpdateLanguage(string langFileName, string protocalLangFileName)
        {
            // Returns true whatever the language update does.
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }

        #region 窗体事件
        /// <summary>
        /// Runs after the constructor, so _defaultConfig is already filled when the bars and text
        /// boxes are loaded from it.
        /// </summary>
        private void Frm_SetDetectGain_Load(object sender, EventArgs e)
        {

            // Bars run from 0 to TotalStep - 1, replacing the designer's 255. For example, with
            // TotalStep 16, maxStep is 15, and a stored step of 20 puts the bar at 15 / 2 = 7.
            int maxStep = this._chipGainDecorator.CurrentGainStepInfo.TotalStep-1;
            hScrollBar_RGain.Maximum = maxStep;
            hScrollBar_GGain.Maximum = maxStep;
            hScrollBar_BGain.Maximum = maxStep;

            this.numberTextBox_RResistance.Text = this._defaultConfig.RedResistor.ToString();
            this.numberTextBox_GResistance.Text = this._defaultConfig.GreenResistor.ToString();
            this.numberTextBox_BResistance.Text = this._defaultConfig.BlueResistor.ToString();

            // A stored value beyond the bar range would make setting Value throw, so it falls back
            // to the middle step.
            if (this._defaultConfig.DetectRedGainStep > maxStep)
            {
                this.hScrollBar_RGain.Value = maxStep/2;
            }
            else
            {
                this.hScrollBar_RGain.Value = this._defaultConfig.DetectRedGainStep;
            }
            if (this._defaultConfig.DetectGreenGainStep > maxStep)
            {
                this.hScrollBar_GGain.Value = maxStep / 2;
            }
            else
            {
                this.hScrollBar_GGain.Value = this._defaultConfig.DetectGreenGainStep;
            }
            if (this._defaultConfig.DetectBlueGainStep > maxStep)
            {
                this.hScrollBar_BGain.Value = maxStep / 2;
            }
            else
            {
                this.hScrollBar_BGain.Value = this._defaultConfig.DetectBlueGainStep;
            }

            string textValue = "mA";
            if (!this._defaultConfig.IsUsedResistor)
            {
                textValue = "%";
            }

            this.label_RGainUnit.Text = textValue;
            this.label_GGainUnit.Text = textValue;
            this.label_BGainUnit.Text = textValue;
            // Setting Checked raises CheckedChanged only when the state actually changes. Turning
            // on the resistor box therefore recomputes all three displays, and turning on sync
            // copies the red step to green and blue.
            this.checkBox_Resistance.Checked = this._defaultConfig.IsUsedResistor;
            this.checkBox_GainSynchronous.Checked = this._defaultConfig.IsSynchronousGain;


            // Without sync, nothing else has filled the three gain text boxes yet, so each handler
            // is run once with its bar's current value.
            if (!this._defaultConfig.IsSynchronousGain)
            {
                //如果不是同步则取默认值。
                //如果是同步则R,G,B值要跟随条改变而处理，放到EventChanged事件里
                ScrollEventArgs eventArgs = new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_RGain.Value);
                this.hScrollBar_RGain_Scroll(null, eventArgs);
                eventArgs = new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_GGain.Value);
                this.hScrollBar_GGain_Scroll(null, eventArgs);
                eventArgs = new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_BGain.Value);
                this.hScrollBar_BGain_Scroll(null, eventArgs);
            }
        }

        /// <summary>
        /// Takes e.NewValue as a step index: it stores it, looks up the step's gain, updates the
        /// red text box and moves the bar. This keeps a programmatic call visually in step with a
        /// drag.
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            // This step index is replaced below by the mapping's register value whenever chip info
            // was found.
            this._defaultConfig.DetectRedGainStep = e.NewValue;


            // e.NewValue must be a key of GainStepMapping, otherwise the indexer throws; every
            // caller passes a bar value or a GetNearStep result.
            float currentGain = this._chipGainDecorator.CurrentGainStepInfo.GainStepMapping[e.NewValue].CurrentGain;

            if (this._chipInfoBase != null)
            {
                this._defaultConfig.DetectRedGainStep = this._chipGainDecorator.CurrentGainStepInfo.GainStepMapping[e.NewValue].RegistorValue;
            }

            //有电阻按电阻算电流。
            if (this._defaultConfig.IsUsedResistor)
            {
                // In resistor mode the text is a current derived from the red resistor and the
                // gain. Otherwise a gain of 0.75 is shown as "75.0".
                float current = this._chipGainDecorator.GetCurrentFromGain(this._defaultConfig.RedResistor, currentGain);
                this.floatNumberTextbox_RedGain.Text = current.ToString("f1");
            }
            else
            {
                this.floatNumberTextbox_RedGain.Text = (currentGain * 100).ToString("f1");
            }
            this.hScrollBar_RGain.Value = e.NewValue;
            // Only the user's own scroll, or a text box handler passing a bar as sender, reaches
            // here. The nested calls pass null, so green and blue do not re-trigger red.
            if (sender != null)
            {
                if (this._defaultConfig.IsSynchronousGain)
                {
                    this.hScrollBar_GGain_Scroll(null, e);
                    this.hScrollBar_BGain_Scroll(null, e);
                }
            }
        }
        /// <summary>
        /// Same flow as the red handler, for the green channel's config value, resistor and text
        /// box.
        /// </summary>
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            this._defaultConfig.DetectGreenGainStep = e.NewValue;
            float currentGain = this._chipGainDecorator.CurrentGainStepInfo.GainStepMapping[e.NewValue].CurrentGain;
            
            if (this._chipInfoBase != null)
            {
                this._defaultConfig.DetectGreenGainStep = this._chipGainDecorator.CurrentGainStepInfo.GainStepMapping[e.NewValue].RegistorValue;
            }

            //有电阻按电阻算电流。
            if (this._defaultConfig.IsUsedResistor)
            {
                float current = this._chipGainDecorator.GetCurrentFromGain(this._defaultConfig.GreenResistor, currentGain);
                this.floatNumberTextbox_GreenGain.Text = current.ToString("f1"); 
            }
            else
            {
                this.floatNumberTextbox_GreenGain.Text = (currentGain * 100).ToString("f1"); 
            }
            this.hScrollBar_GGain.Value = e.NewValue;
            if (sender != null)
            {
                if (this._defaultConfig.IsSynchronousGain)
                {
                    this.hScrollBar_RGain_Scroll(null, e);
                    this.hScrollBar_BGain_Scroll(null, e);
                }
            }
        }
        /// <summary>
        /// Same flow as the red handler, for the blue channel's config value, resistor and text
        /// box.
        /// </summary>
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            this._defaultConfig.DetectBlueGainStep = e.NewValue;
            float currentGain = this._chipGainDecorator.CurrentGainStepInfo.GainStepMapping[e.NewValue].CurrentGain;

            if (this._chipInfoBase != null)
            {
                this._defaultConfig.DetectBlueGainStep = this._chipGainDecorator.CurrentGainStepInfo.GainStepMapping[e.NewValue].RegistorValue;
            }

            //有电阻按电阻算电流。
            if (this._defaultConfig.IsUsedResistor)
            {
                
                float current = this._chipGainDecorator.GetCurrentFromGain(this._defaultConfig.BlueResistor, currentGain);
                this.floatNumberTextbox_BlueGain.Text = current.ToString("f1"); 
            }
            else
            {
                this.floatNumberTextbox_BlueGain.Text = (currentGain * 100).ToString("f1"); 
            }
            this.hScrollBar_BGain.Value = e.NewValue;
            if (sender != null)
            {
                if (this._defaultConfig.IsSynchronousGain)
                {
                    this.hScrollBar_RGain_Scroll(null, e);
                    this.hScrollBar_GGain_Scroll(null, e);
                }
            }
        }
        /// <summary>
        /// 自动调节同步。
        /// </summary>
        private void checkBox_GainSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            // All three channels are driven from the red bar's current step, so turning sync on
            // snaps green and blue to red.
            if (this.checkBox_GainSynchronous.Checked)
            {
                ScrollEventArgs eventArgs = new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_RGain.Value);
                this.hScrollBar_RGain_Scroll(null, eventArgs);
                this.hScrollBar_GGain_Scroll(null, eventArgs);
                this.hScrollBar_BGain_Scroll(null, eventArgs);
                // The flag is set after the three calls; since they pass a null sender, sync would
                // not propagate from them either way.
                this._defaultConfig.IsSynchronousGain = true;
            }
            else
            {
                this._defaultConfig.IsSynchronousGain = false;
            }
        }
        /// <summary>
        /// Switching modes changes how every channel's number is computed, so all three displays
        /// are recalculated and the unit labels toggle between mA and %.
        /// </summary>
        private void checkBox_Resistance_CheckedChanged(object sender, EventArgs e)
        {
            bool value = this.checkBox_Resistance.Checked;

            this._defaultConfig.IsUsedResistor = value;

            // The resistor boxes accept input only while resistor mode is on.
            this.numberTextBox_RResistance.Enabled = value;
            this.numberTextBox_GResistance.Enabled = value;
            this.numberTextBox_BResistance.Enabled = value;

            //电阻值理论计算公式。
            ScrollEventArgs eventArgs = new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_RGain.Value);
            this.hScrollBar_RGain_Scroll(null, eventArgs);
            eventArgs = new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_GGain.Value);
            this.hScrollBar_GGain_Scroll(null, eventArgs);
            eventArgs = new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_BGain.Value);
            this.hScrollBar_BGain_Scroll(null, eventArgs);


            string textValue = "mA";
            if (!value)
            {
                textValue = "%";
            }

            this.label_RGainUnit.Text = textValue;
            this.label_GGainUnit.Text = textValue;
            this.label_BGainUnit.Text = textValue;
        }

        /// <summary>
        /// 检测电阻值的变化，并更新电流值
        /// </summary>
        private void numberTextBox_RResistance_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            // Reads the red resistor box, clamps it into range, stores it and writes the clamped
            // text back. The red display is then refreshed because the shown current depends on
            // the resistor.
            int resistance;
            bool isOk = false;
            if (int.TryParse(this.numberTextBox_RResistance.Text, out resistance))
            {
                isOk = true;
                if (resistance < MIN_RESISTANCE)
                {
                    resistance = MIN_RESISTANCE;
                }
                else if (resistance > MAX_RESISTANCE)
                {
                    resistance = MAX_RESISTANCE;
                }
                this._defaultConfig.RedResistor = resistance;
                this.numberTextBox_RResistance.Text = resistance.ToString();
            }

            // Unparseable text longer than one character is replaced by MAX_RESISTANCE. Empty or
            // single-character unparseable text leaves RedResistor as it was, while the refresh
            // still runs.
            if (!isOk && this.numberTextBox_RResistance.Text.Length > 1)
            {
                this._defaultConfig.RedResistor = MAX_RESISTANCE;
                this.numberTextBox_RResistance.Text = MAX_RESISTANCE.ToString();
            }
            ScrollEventArgs eventArgs = new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_RGain.Value);
            // A null sender keeps a resistor change from spreading to the other channels under
            // sync.
            this.hScrollBar_RGain_Scroll(null, eventArgs);
        }
        /// <summary>
        /// Green counterpart of the red resistor handler, storing into GreenResistor and refreshing
        /// only the green display.
        /// </summary>
        private void numberTextBox_GResistance_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int resistance;
            bool isOk = false;
            if (int.TryParse(this.numberTextBox_GResistance.Text, out resistance))
            {
                isOk = true;
                if (resistance < MIN_RESISTANCE)
                {
                    resistance = MIN_RESISTANCE;
                }
                else if (resistance > MAX_RESISTANCE)
                {
                    resistance = MAX_RESISTANCE;
                }
                this._defaultConfig.GreenResistor = resistance;
                this.numberTextBox_GResistance.Text = resistance.ToString();
            }

            if (!isOk && this.numberTextBox_GResistance.Text.Length > 1)
            {
                this._defaultConfig.GreenResistor = MAX_RESISTANCE;
                this.numberTextBox_GResistance.Text = MAX_RESISTANCE.ToString();
            }

            ScrollEventArgs eventArgs = new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_GGain.Value);
            this.hScrollBar_GGain_Scroll(null, eventArgs);
        }
        /// <summary>
        /// Blue counterpart of the red resistor handler, storing into BlueResistor and refreshing
        /// only the blue display.
        /// </summary>
        private void numberTextBox_BResistance_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int resistance;
            bool isOk = false;
            if (int.TryParse(this.numberTextBox_BResistance.Text, out resistance))
            {
                isOk = true;
                if (resistance < MIN_RESISTANCE)
                {
                    resistance = MIN_RESISTANCE;
                }
                else if (resistance > MAX_RESISTANCE)
                {
                    resistance = MAX_RESISTANCE;
                }
                this._defaultConfig.BlueResistor = resistance;
                this.numberTextBox_BResistance.Text = resistance.ToString();
            }

            if (!isOk && this.numberTextBox_BResistance.Text.Length > 1)
            {
                this._defaultConfig.BlueResistor = MAX_RESISTANCE;
                this.numberTextBox_BResistance.Text = MAX_RESISTANCE.ToString();
            }

            ScrollEventArgs eventArgs = new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_BGain.Value);
            this.hScrollBar_BGain_Scroll(null, eventArgs);
        }

        /// <summary>
        /// Turns a typed red value into the nearest gain step and hands it to the red scroll
        /// handler. That handler rewrites the text box, so the final text shows the snapped step's
        /// value rather than the typed one.
        /// </summary>
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            float value;
            bool ok = false;
            int step=0;
            // When parsing fails, TryParse leaves value at 0 and ok stays false, which selects the
            // fallback below.
            if (float.TryParse(this.floatNumberTextbox_RedGain.Text, out value))
            {
                ok=true;
            }
            //根据电阻值判断
            if (this._defaultConfig.IsUsedResistor)
            {
                float minGainValue, maxGainValue;
                // The bounds are the currents computed for this channel's resistor at both ends of
                // the decorator's gain range. Unparseable input falls back to the current at
                // minGainValue.
                _chipGainDecorator.GetGainRange(out minGainValue, out maxGainValue);
                float minCurrentValue = this._chipGainDecorator.GetCurrentFromGain(this._defaultConfig.RedResistor, minGainValue);
                float maxCurrentValue = this._chipGainDecorator.GetCurrentFromGain(this._defaultConfig.RedResistor, maxGainValue);

                if (ok)
                {
                    if (value < maxCurrentValue)
                    {
                        value = maxCurrentValue;
                    }
                    else if (value > minCurrentValue)
                    {
                        value = minCurrentValue;
                    }
                }
                else
                {
                    value = minCurrentValue;
                }
                // The bounded current is turned back into a gain so it can be matched against the
                // step table.
                float gain = this._chipGainDecorator.GetGainFromCurrent(this._defaultConfig.RedResistor, value);
                step = GetNearStep(gain);
            }
            else
            {
                float minGainValue, maxGainValue;
                _chipGainDecorator.GetGainRange(out minGainValue, out maxGainValue);

                // Percent mode: typing 80 gives 0.8 before the comparison with the gain range, and
                // an unparseable entry falls back to minGainValue.
                value = value / 100;
                if (ok)
                {
                    if (value < maxGainValue)
                    {
                        value = maxGainValue;
                    }
                    else if (value > minGainValue)
                    {
                        value = minGainValue;
                    }
                }
                else
                {
                    value = minGainValue;
                }

                step = GetNearStep(value);

            }
            // Written before the scroll call, which then overwrites it. In percent mode this
            // intermediate text is the divided gain, for example "0.8".
            this.floatNumberTextbox_RedGain.Text = value.ToString("f1");
            ScrollEventArgs eventArgs = new ScrollEventArgs(ScrollEventType.EndScroll, step);
            // A non-null sender is passed so that, with sync on, the other two channels follow
            // this one.
            this.hScrollBar_RGain_Scroll(hScrollBar_RGain, eventArgs);
        }

        /// <summary>
        /// Green counterpart of the red gain entry, using GreenResistor.
        /// </summary>
        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            float value;
            bool ok = false;
            int step = 0;
            if (float.TryParse(this.floatNumberTextbox_GreenGain.Text, out value))
            {
                ok = true;
            }
            //根据电阻值判断
            if (this._defaultConfig.IsUsedResistor)
            {
                float minGainValue, maxGainValue;
                _chipGainDecorator.GetGainRange(out minGainValue, out maxGainValue);
                float minCurrentValue = this._chipGainDecorator.GetCurrentFromGain(this._defaultConfig.GreenResistor, minGainValue);
                float maxCurrentValue = this._chipGainDecorator.GetCurrentFromGain(this._defaultConfig.GreenResistor, maxGainValue);

                if (ok)
                {
                    if (value < maxCurrentValue)
                    {
                        value = maxCurrentValue;
                    }
                    else if (value > minCurrentValue)
                    {
                        value = minCurrentValue;
                    }
                }
                else
                {
                    value = minCurrentValue;
                }
                float gain = this._chipGainDecorator.GetGainFromCurrent(this._defaultConfig.GreenResistor, value);
                step = GetNearStep(gain);
            }
            else
            {
                float minGainValue, maxGainValue;
                _chipGainDecorator.GetGainRange(out minGainValue, out maxGainValue);

                value = value / 100;
                if (ok)
                {
                    if (value < maxGainValue)
                    {
                        value = maxGainValue;
                    }
                    else if (value > minGainValue)
                    {
                        value = minGainValue;
                    }
                }
                else
                {
                    value = minGainValue;
                }

                step = GetNearStep(value);

            }
            this.floatNumberTextbox_GreenGain.Text = value.ToString("f1");
            ScrollEventArgs eventArgs = new ScrollEventArgs(ScrollEventType.EndScroll, step);
            // The non-null sender is what matters here: it lets sync spread a green entry to red
            // and blue.
            this.hScrollBar_GGain_Scroll(hScrollBar_RGain, eventArgs);
        }
        /// <summary>
        /// Blue counterpart of the red gain entry, using BlueResistor.
        /// </summary>
        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            float value;
            bool ok = false;
            int step = 0;
            if (float.TryParse(this.floatNumberTextbox_BlueGain.Text, out value))
            {
                ok = true;
            }
            //根据电阻值判断
            if (this._defaultConfig.IsUsedResistor)
            {
                float minGainValue, maxGainValue;
                _chipGainDecorator.GetGainRange(out minGainValue, out maxGainValue);
                float minCurrentValue = this._chipGainDecorator.GetCurrentFromGain(this._defaultConfig.BlueResistor, minGainValue);
                float maxCurrentValue = this._chipGainDecorator.GetCurrentFromGain(this._defaultConfig.BlueResistor, maxGainValue);

                if (ok)
                {
                    if (value < maxCurrentValue)
                    {
                        value = maxCurrentValue;
                    }
                    else if (value > minCurrentValue)
                    {
                        value = minCurrentValue;
                    }
                }
                else
                {
                    value = minCurrentValue;
                }
                float gain = this._chipGainDecorator.GetGainFromCurrent(this._defaultConfig.BlueResistor, value);
                step = GetNearStep(gain);
            }
            else
            {
                float minGainValue, maxGainValue;
                _chipGainDecorator.GetGainRange(out minGainValue, out maxGainValue);

                value = value / 100;
                if (ok)
                {
                    if (value < maxGainValue)
                    {
                        value = maxGainValue;
                    }
                    else if (value > minGainValue)
                    {
                        value = minGainValue;
                    }
                }
                else
                {
                    value = minGainValue;
                }

                step = GetNearStep(value);

            }
            this.floatNumberTextbox_BlueGain.Text = value.ToString("f1");
            ScrollEventArgs eventArgs = new ScrollEventArgs(ScrollEventType.EndScroll, step);
            // The non-null sender lets sync spread a blue entry to red and green.
            this.hScrollBar_BGain_Scroll(hScrollBar_RGain, eventArgs);
        }

        /// <summary>
        /// Runs the Enter-key validation when focus leaves the box; both arguments are null because
        /// that handler reads neither.
        /// </summary>
        private void numberTextBox_BResistance_LostFocus(object sender, EventArgs e)
        {
            numberTextBox_BResistance_EnterKeyDownEvent(null,null);
        }

        private void numberTextBox_GResistance_LostFocus(object sender, EventArgs e)
        {
            numberTextBox_GResistance_EnterKeyDownEvent(null,null);
        }

        private void numberTextBox_RResistance_LostFocus(object sender, EventArgs e)
        {
            numberTextBox_RResistance_EnterKeyDownEvent(null, null);
        }

        #endregion
    }
}

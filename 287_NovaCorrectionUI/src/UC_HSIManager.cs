/*
 * Provides a WinForms control for per-primary colour correction in HSI terms. A manual group edits
 * hue, saturation and intensity of the selected red, green or blue primary. A mix group enables
 * the intensity bars of two or three primaries for yellow, cyan, magenta or white. Scroll bars
 * hold integer positions 0..1000, the switcher methods convert between those positions and the
 * stored RGBHSIValue, and the number boxes mirror the bars through RefreshLabels. Each bar or
 * number-box edit drops the redo tail, writes the bar values into _curHSI, pushes a snapshot onto
 * the undo list indexed by UC_ColorManager.CurActionIndex, then raises RGBHSIValueChangedEvent.
 * Callers load values with SetRGBHSIValue, replay steps with SetUndoStep and read results with
 * GetRGBHSIValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using MatrixLib;

using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace Nova.Correction.UI
{
    /// <summary>
    /// Implements IHSIManager and ISetLumMaxmum. State lives in the fields below and in the bar
    /// positions, and _selectColor decides which primary the manual bars read and write.
    /// </summary>
    internal class UC_HSIManager : UserControl, IHSIManager, ISetLumMaxmum
    {

        #region "Hscrollbar to RGB 关系表";

        // 1000  -- ColorWheel(0,360-300) -- 色调图片(0, 120)
        //  0    -- ColorWheel(0,360-300) -- 色调图片(120, 0)
        // -1    -- ColorWheel(360 - 360)  == 180
        //  375  -- ColorWheel(0 - 60)

        // 1000  -- ColorWheel(60,180-180) -- 色调图片(0, 120)
        //  0    -- ColorWheel(60,180-180) -- 色调图片(120, 0)
        // -1    -- ColorWheel(60 - 60) == 60
        //  375  -- ColorWheel(120 - 120)

        // 1000  -- ColorWheel(120,300-300) -- 色调图片(0, 120)
        //  0    -- ColorWheel(120,300-300) -- 色调图片(120, 0)
        // -1    -- ColorWheel(120 - 180) == 180
        //  375  -- ColorWheel(240 - 240)

        #endregion

        #region "成员变量"

        private AdjustColorType _selectColor = AdjustColorType.Red;
        /// <summary>
        /// Full-scale bar position. Intensity maps as I * 3 * _multiple, so I = 0.2 gives 600 and
        /// the top position 1000 stands for I = 1/3. Saturation maps as S squared times _multiple,
        /// and the hue formulas divide it by 100.
        /// </summary>
        private double _multiple = 1000D;
        /// <summary>
        /// Display divisor factor used by RefreshLabels and RefreshIntensityToCur: 10 times
        /// _showDigits in integer mode, 1000 times _showDigits otherwise. 0 means the raw bar
        /// position is shown.
        /// </summary>
        private int _showDigits = 1;
        /// <summary>
        /// Current HSI of the three primaries. RefreshHSIToCur and RefreshIntensityToCur write it,
        /// SetRGBHSIValue replaces it, and every RGBHSIValueChangedEvent carries it.
        /// </summary>
        private RGBHSIValue _curHSI = new RGBHSIValue();
        /// <summary>
        /// Reused snapshot of the selected color and the six bar positions, refilled by
        /// RefreshCurHSIAction. SetUndoStep swaps in the replayed step, so the next comparison runs
        /// against that step.
        /// </summary>
        private UCHSIAction _curHSIAction = new UCHSIAction();
        /// <summary>
        /// Undo list. Its current position is the static UC_ColorManager.CurActionIndex, so this
        /// list and that index must move together.
        /// </summary>
        private List<Action> _actionList = new List<Action>();
        /// <summary>
        /// Integer shows one decimal in the number boxes; the other mode shows three.
        /// </summary>
        private ValueShowType _valueShow = ValueShowType.Integer;

        #endregion

        #region "构造函数"

        public UC_HSIManager()
        {
            // The controls must exist before the wheel and Leave handlers below can be attached to
            // them.
            InitializeComponent();

            SetMouseWheel();
            SetNumericUpDownLeave();
        }

        #endregion

        #region "多语言实现:region,函数,成员变量"

        /// <summary>
        /// Static, so one loaded table serves every instance. It stays null until UpdateLanguage
        /// runs, and until then GetLanguageInfo returns each default text.
        /// </summary>
        public static Hashtable InfoTable = null; //默认语言表
        public static string LanguageFileName = "";

        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="fileName">语言文件名</param>
        /// <returns>更新状态</returns>
        public bool UpdateLanguage(string fileName)
        {
            LanguageFileName = fileName;
            // Fills the shared InfoTable from the ColorManagement_String section of the given
            // file.
            MultiLanguageUtils.ReadLanguageResource(fileName, "ColorManagement_String", out InfoTable);

            // The same file is handed to CustomMessageBox so its dialogs use the same language.
            CustomMessageBox.LangFileName = fileName;

            // Runs after the table is loaded, because each tip string falls back to its current
            // text when its key is absent.
            UpdateTipLanguage();

            return true;
        }

        /// <summary>
        /// 根据提供的键值,获取所需要显示对应的语言.
        /// </summary>
        /// <param name="mark">要获取的字符串对应的键值</param>
        /// <param name="defaultText">默认语言</param>
        /// <returns>对应的语言字符串</returns>
        public static string GetLanguageInfo(string mark, string defaultText)
        {
            // Keys are looked up lower-cased, so a match needs the table to hold the lower-case
            // form. A null mark throws on ToLower.
            if ((InfoTable != null) && (InfoTable.Contains(mark.ToLower())))
            {
                return (string)InfoTable[mark.ToLower()];
            }
            else
            {
                return defaultText;
            }
        }

        #endregion

        #region "撤销重做 步骤 属性与函数"

        /// <summary>
        /// Write-only. The caller's list object itself is stored, so steps added here appear in
        /// that list. Setting it does not reset UC_ColorManager.CurActionIndex.
        /// </summary>
        public List<Action> ActionListlist
        {
            set
            {
                _actionList = value;
            }
        }

        #endregion

        #region "ColorRadioButtonClick(Checked可能会引起两次事件触发)"
        /// <summary>
        /// Each primary button sits alone in its own panel, so WinForms does not uncheck the
        /// others. The handler acts only when the click leaves this button checked, and
        /// ColorRdoManager clears the rest.
        /// </summary>
        private void radioButton_red_Click(object sender, EventArgs e)
        {
            if (radioButton_red.Checked)
            {
                RespRGBColorChanged(AdjustColorType.Red);
            }
        }

        /// <summary>
        /// Loads green's stored hue, saturation and intensity into the manual bars before green is
        /// marked selected.
        /// </summary>
        private void radioButton_green_Click(object sender, EventArgs e)
        {
            if (radioButton_green.Checked)
            {
                RespRGBColorChanged(AdjustColorType.Green);
            }
        }

        private void radioButton_blue_Click(object sender, EventArgs e)
        {
            if (radioButton_blue.Checked)
            {
                RespRGBColorChanged(AdjustColorType.Blue);
            }
        }

        #endregion

        #region "ManualScrollBarEvent(先刷新内部参数再触发事件)"

        /// <summary>
        /// Acts only on EndScroll, so a drag yields one undo step and one event rather than one per
        /// tick. Redo steps are dropped, the bar positions become HSI for the selected primary, the
        /// step is recorded, and the event is raised with the updated _curHSI.
        /// </summary>
        private void hScrollBar_hue_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll)
            {
                RemoveInvalidSteps();

                RefreshHSIToCur();

                AddUndoStepToList();
                OnRGBHSIValueChangedEvent(this, new RGBHSIValueChangedEventArgs(_curHSI));
            }
        }

        /// <summary>
        /// RefreshHSIToCur re-reads all three manual bars, so the new saturation is stored together
        /// with the current hue and intensity of the selected primary.
        /// </summary>
        private void hScrollBar_saturation_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll)
            {
                RemoveInvalidSteps();

                RefreshHSIToCur();

                AddUndoStepToList();
                OnRGBHSIValueChangedEvent(this, new RGBHSIValueChangedEventArgs(_curHSI));
            }

        }

        /// <summary>
        /// Besides storing the new intensity, SynchroIntensity copies the bar position onto the
        /// matching mix bar so both groups show the same intensity for the selected primary.
        /// </summary>
        private void hScrollBar_brightness_Scroll(object sender, ScrollEventArgs e)
        {


            if (e.Type == ScrollEventType.EndScroll)
            {
                RemoveInvalidSteps();

                RefreshHSIToCur();
                SynchroIntensity(_selectColor);

                AddUndoStepToList();
                OnRGBHSIValueChangedEvent(this, new RGBHSIValueChangedEventArgs(_curHSI));
            }
        }
        #endregion

        #region "colorMixManualColorRdobutton"

        /// <summary>
        /// Mix colors select a group of channel bars rather than one primary. RefreshIntensityToMix
        /// decides which bars each color enables.
        /// </summary>
        private void radioButton_yellow_Click(object sender, EventArgs e)
        {
            if (radioButton_yellowInLight.Checked)
            {
                RespYCPWColorChanged(AdjustColorType.Yellow);
            }

        }

        private void radioButton_cyan_Click(object sender, EventArgs e)
        {
            if (radioButton_cyanInLight.Checked)
            {
                RespYCPWColorChanged(AdjustColorType.Cyan);
            }
        }

        private void radioButton_purple_Click(object sender, EventArgs e)
        {
            if (radioButton_purpleInLight.Checked)
            {
                RespYCPWColorChanged(AdjustColorType.Magenta);
            }
        }

        private void radioButton_write_Click(object sender, EventArgs e)
        {
            if (radioButton_whiteInLight.Checked)
            {
                RespYCPWColorChanged(AdjustColorType.White);
            }
        }

        #endregion

        #region "ColorMixLightControlerEvent(先刷新内部参数再触发事件)"

        /// <summary>
        /// Writes only red's I, scaling 0..1000 to 0..1/3. Red's hue and saturation stay as stored.
        /// </summary>
        private void hScrollBar_red_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll)
            {
                RemoveInvalidSteps();
                RefreshIntensityToCur(AdjustColorType.Red, hScrollBar_redInLight.Value);
                AddUndoStepToList();
                OnRGBHSIValueChangedEvent(this, new RGBHSIValueChangedEventArgs(_curHSI));
            }
        }

        /// <summary>
        /// Example: ending at 600 stores green I = 600 / 3000 = 0.2 and shows 60.0 in integer mode.
        /// </summary>
        private void hScrollBar_green_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll)
            {
                RemoveInvalidSteps();

                RefreshIntensityToCur(AdjustColorType.Green, e.NewValue);

                AddUndoStepToList();
                OnRGBHSIValueChangedEvent(this, new RGBHSIValueChangedEventArgs(_curHSI));
            }
        }

        private void hScrollBar_blue_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll)
            {
                RemoveInvalidSteps();

                RefreshIntensityToCur(AdjustColorType.Blue, e.NewValue);

                AddUndoStepToList();
                OnRGBHSIValueChangedEvent(this, new RGBHSIValueChangedEventArgs(_curHSI));
            }
        }
        #endregion

        #region "亮 色 HSI mouse"

        /// <summary>
        /// The tooltip text is set on enter and cleared on leave. Reading str_LumInfo at hover time
        /// means a later language update applies without resetting the tooltip.
        /// </summary>
        private void label_luminance_MouseEnter(object sender, System.EventArgs e)
        {
            toolTip_info.SetToolTip(label_luminance, str_LumInfo);
        }
        private void label_luminance_MouseLeave(object sender, System.EventArgs e)
        {
            toolTip_info.SetToolTip(label_luminance, "");
        }
        private void label_saturation_MouseEnter(object sender, System.EventArgs e)
        {
            toolTip_info.SetToolTip(label_saturation, str_StaInfo);
        }
        private void label_hue_MouseEnter(object sender, System.EventArgs e)
        {
            toolTip_info.SetToolTip(label_hue, str_HueInfo);
        }
        private void label_hue_MouseLeave(object sender, System.EventArgs e)
        {
            toolTip_info.SetToolTip(label_hue, "");
        }
        private void label_saturation_MouseLeave(object sender, System.EventArgs e)
        {
            toolTip_info.SetToolTip(label_saturation, "");
        }
        #endregion

        #region "局部函数"

        /// <summary>
        /// Loads the new primary's stored values into the manual bars before ColorRdoManager
        /// switches _selectColor. The returned status is ignored, so if a hue falls outside the
        /// primary's sector some or all bars keep their old positions. Only ColorChangedEvent is
        /// raised here, not the value event.
        /// </summary>
        private void RespRGBColorChanged(AdjustColorType selectColor)
        {
            RefreshHSIToManual(selectColor);
            ColorRdoManager(selectColor);
            AddUndoStepToList();
        }

        /// <summary>
        /// Switching the selection first enables all mix bars. RefreshIntensityToMix then narrows
        /// them to the color's channels and loads their positions.
        /// </summary>
        private void RespYCPWColorChanged(AdjustColorType selectColor)
        {
            ColorRdoManager(selectColor);
            RefreshIntensityToMix(selectColor);
            AddUndoStepToList();
        }

        /// <summary>
        /// Converts one primary's stored HSI into the three manual bar positions and refreshes the
        /// number boxes. Hue goes through ColorWheelToHBarValue, giving an offset 0..120 inside the
        /// sector, and then HueOppsiteSwitcher. Saturation is squared, and intensity is multiplied
        /// by 3000.
        /// </summary>
        private AdjustResType RefreshHSIToManual(AdjustColorType AdjustColor)
        {
            AdjustResType resType = AdjustResType.OK;
            try
            {
                double hBarValue = 0D;
                double sta = 0;
                double intensity = 0;
                // Any other color leaves all three values at 0. A hue offset of 0 maps to -1500,
                // so the bar assignment throws and UnkownErr is returned.
                switch (AdjustColor)
                {
                    case AdjustColorType.Red:
                        resType = ColorWheelToHBarValue(AdjustColor, _curHSI.RedHSI.H, out hBarValue);
                        sta = _curHSI.RedHSI.S;
                        intensity = _curHSI.RedHSI.I;
                        break;
                    case AdjustColorType.Green:
                        resType = ColorWheelToHBarValue(AdjustColor, _curHSI.GreenHSI.H, out hBarValue);
                        sta = _curHSI.GreenHSI.S;
                        intensity = _curHSI.GreenHSI.I;
                        break;
                    case AdjustColorType.Blue:
                        resType = ColorWheelToHBarValue(AdjustColor, _curHSI.BlueHSI.H, out hBarValue);
                        sta = _curHSI.BlueHSI.S;
                        intensity = _curHSI.BlueHSI.I;
                        break;
                    default: break;
                }
                if (resType != AdjustResType.OK) { return resType; }

                int hsroolBarValue = 0;
                // Example for red hue 0: offset 60, 60 / 120 = 0.5, (0.5 * 4 - 1.5) * 1000 = 500,
                // the bar's midpoint. Offsets outside 45..75 (red hues outside 345..15) land
                // outside 0..1000 and make the assignment throw.
                HueOppsiteSwitcher(hBarValue / 120D, out hsroolBarValue);
                hScrollBar_hue.Value = hsroolBarValue;

                int stahsroolBarValue = 0;
                // Example: S = 0.5 gives 0.25 * 1000 = 250.
                SaturationOppsiteSwitcher(sta, out stahsroolBarValue);
                hScrollBar_saturation.Value = stahsroolBarValue;

                hScrollBar_intensity.Value = (int)(intensity * 3 * _multiple);

                RefreshLabels();

                return AdjustResType.OK;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>--RefreshHSIToManual--ERROR!!" + ex.ToString());
                return AdjustResType.UnkownErr;
            }
        }

        /// <summary>
        /// Copies all six bar positions into the number boxes as rounded decimals. Integer mode
        /// with _showDigits 1 divides by 10 (600 becomes 60.0), and the other mode divides by 1000
        /// (600 becomes 0.600). Handlers are detached meanwhile; otherwise each assignment would
        /// re-set its bar, add an undo step and raise the value event.
        /// </summary>
        private void RefreshLabels()
        {

            SetCancellationEvent();

            if (_valueShow == ValueShowType.Integer)
            {
                double showMulti = _showDigits * 10F;
                if (_showDigits == 0)
                {
                    showMulti = 1;
                }
                numericUpDown_intensityInChroma.Value = decimal.Parse((hScrollBar_intensity.Value / showMulti).ToString("0.0"));
                numericUpDown_saturationInChroma.Value = decimal.Parse((hScrollBar_saturation.Value / showMulti).ToString("0.0"));
                numericUpDown_hueInChroma.Value = decimal.Parse((hScrollBar_hue.Value / showMulti).ToString("0.0"));

                numericUpDown_redLumInLight.Value = decimal.Parse((hScrollBar_redInLight.Value / showMulti).ToString("0.0"));
                numericUpDown_greenLumInLight.Value = decimal.Parse((hScrollBar_greenInLight.Value / showMulti).ToString("0.0"));
                numericUpDown_blueLumInLight.Value = decimal.Parse((hScrollBar_blueInLight.Value / showMulti).ToString("0.0"));

            }
            else
            {
                double showMulti = _showDigits * 1000F;
                if (_showDigits == 0)
                {
                    showMulti = 1;
                }
                numericUpDown_intensityInChroma.Value = decimal.Parse((hScrollBar_intensity.Value / showMulti).ToString("0.000"));
                numericUpDown_saturationInChroma.Value = decimal.Parse((hScrollBar_saturation.Value / showMulti).ToString("0.000"));
                numericUpDown_hueInChroma.Value = decimal.Parse((hScrollBar_hue.Value / showMulti).ToString("0.000"));

                numericUpDown_redLumInLight.Value = decimal.Parse((hScrollBar_redInLight.Value / showMulti).ToString("0.000"));
                numericUpDown_greenLumInLight.Value = decimal.Parse((hScrollBar_greenInLight.Value / showMulti).ToString("0.000"));
                numericUpDown_blueLumInLight.Value = decimal.Parse((hScrollBar_blueInLight.Value / showMulti).ToString("0.000"));
            }

            SetRegisterEvent();

        }

        /// <summary>
        /// Pairs with SetCancellationEvent. InitializeComponent already subscribes each handler
        /// once, so an unbalanced extra call here would run a handler twice per change.
        /// </summary>
        private void SetRegisterEvent()
        {
            numericUpDown_intensityInChroma.ValueChanged += new EventHandler(numericUpDown_intensityInChroma_ValueChanged);
            numericUpDown_saturationInChroma.ValueChanged += new EventHandler(numericUpDown_saturationInChroma_ValueChanged);
            numericUpDown_hueInChroma.ValueChanged += new EventHandler(numericUpDown_hueInChroma_ValueChanged);

            numericUpDown_redLumInLight.ValueChanged += new EventHandler(numericUpDown_redLumInLight_ValueChanged);
            numericUpDown_greenLumInLight.ValueChanged += new EventHandler(numericUpDown_greenLumInLight_ValueChanged);
            numericUpDown_blueLumInLight.ValueChanged += new EventHandler(numericUpDown_blueLumInLight_ValueChanged);
        }

        /// <summary>
        /// Removing with a freshly built delegate works because delegates compare by target and
        /// method. Removing a handler that is not attached does nothing.
        /// </summary>
        private void SetCancellationEvent()
        {
            numericUpDown_intensityInChroma.ValueChanged -= new EventHandler(numericUpDown_intensityInChroma_ValueChanged);
            numericUpDown_saturationInChroma.ValueChanged -= new EventHandler(numericUpDown_saturationInChroma_ValueChanged);
            numericUpDown_hueInChroma.ValueChanged -= new EventHandler(numericUpDown_hueInChroma_ValueChanged);

            numericUpDown_redLumInLight.ValueChanged -= new EventHandler(numericUpDown_redLumInLight_ValueChanged);
            numericUpDown_greenLumInLight.ValueChanged -= new EventHandler(numericUpDown_greenLumInLight_ValueChanged);
            numericUpDown_blueLumInLight.ValueChanged -= new EventHandler(numericUpDown_blueLumInLight_ValueChanged);
        }

        /// <summary>
        /// Routes wheel turns over every number box to the handler below.
        /// </summary>
        private void SetMouseWheel()
        {
            numericUpDown_intensityInChroma.MouseWheel += new MouseEventHandler(numericUpDown1_MouseWheel);
            numericUpDown_saturationInChroma.MouseWheel += new MouseEventHandler(numericUpDown1_MouseWheel);
            numericUpDown_hueInChroma.MouseWheel += new MouseEventHandler(numericUpDown1_MouseWheel);


            numericUpDown_redLumInLight.MouseWheel += new MouseEventHandler(numericUpDown1_MouseWheel);
            numericUpDown_greenLumInLight.MouseWheel += new MouseEventHandler(numericUpDown1_MouseWheel);
            numericUpDown_blueLumInLight.MouseWheel += new MouseEventHandler(numericUpDown1_MouseWheel);

        }
        /// <summary>
        /// 屏蔽滚轮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void numericUpDown1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Setting Handled tells the up-down control the wheel is already dealt with, so it
            // does not step its value and fire ValueChanged.
            HandledMouseEventArgs hme = e as HandledMouseEventArgs;
            if (hme != null)
            {
                hme.Handled = true;
            }
        }
        /// <summary>
        /// Each number box redisplays its committed value when focus moves away.
        /// </summary>
        private void SetNumericUpDownLeave()
        {
            numericUpDown_intensityInChroma.Leave += new EventHandler(numericUpDown_Leave);
            numericUpDown_saturationInChroma.Leave += new EventHandler(numericUpDown_Leave);
            numericUpDown_hueInChroma.Leave += new EventHandler(numericUpDown_Leave);


            numericUpDown_redLumInLight.Leave += new EventHandler(numericUpDown_Leave);
            numericUpDown_greenLumInLight.Leave += new EventHandler(numericUpDown_Leave);
            numericUpDown_blueLumInLight.Leave += new EventHandler(numericUpDown_Leave);
        }
        private void numericUpDown_Leave(object sender, EventArgs e)
        {
            // If the typed text differs from the committed Value, the text is reset to Value, so a
            // partial or unparsed entry does not stay on screen.
            if ((sender as NumericUpDown).Text != (sender as NumericUpDown).Value.ToString())
            {
                (sender as NumericUpDown).Text = (sender as NumericUpDown).Value.ToString();
            }
        }
        /// <summary>
        /// True only when all nine coefficients are exactly zero; any non-zero coefficient gives
        /// false.
        /// </summary>
        private bool IsColorMatrixZero(ColorMatrix matrix)
        {
            if (matrix.Rr == 0 && matrix.Gr == 0 && matrix.Br == 0 &&
                         matrix.Rg == 0 && matrix.Gg == 0 && matrix.Bg == 0 &&
                         matrix.Rb == 0 && matrix.Gb == 0 && matrix.Bb == 0)
            {
                return true;
            }

            return false;
        }

        private void RefreshIntensityToMix(AdjustColorType AdjustColor)
        {
            panel_redInLight.Enabled = false;
            panel_greenInLight.Enabled = false;
            panel_blueInLight.Enabled = false;
            panel_redLumInLight.Enabled = false;
            panel_greenLumInLight.Enabled = false;
            panel_blueLumInLight.Enabled = false;

            try
            {
                switch (AdjustColor)
                {
                    case AdjustColorType.Yellow:
                        panel_redInLight.Enabled = true;
                        panel_greenInLight.Enabled = true;

                        panel_redLumInLight.Enabled = true;
                        panel_greenLumInLight.Enabled = true;

                        hScrollBar_redInLight.Value = (int)(_curHSI.RedHSI.I * 3 * _multiple);
                        hScrollBar_greenInLight.Value = (int)(_curHSI.GreenHSI.I * 3 * _multiple);
                        break;
                    case AdjustColorType.Cyan:
                        panel_greenInLight.Enabled = true;
                        panel_blueInLight.Enabled = true;

                        panel_greenLumInLight.Enabled = true;
                        panel_blueLumInLight.Enabled = true;

                        hScrollBar_greenInLight.Value = (int)(_curHSI.GreenHSI.I * 3 * _multiple);
                        hScrollBar_blueInLight.Value = (int)(_curHSI.BlueHSI.I * 3 * _multiple);
                        break;
                    case AdjustColorType.Magenta:
                        panel_redInLight.Enabled = true;
                        panel_blueInLight.Enabled = true;

                        panel_redLumInLight.Enabled = true;
                        panel_blueLumInLight.Enabled = true;

                        hScrollBar_redInLight.Value = (int)(_curHSI.RedHSI.I * 3 * _multiple);
                        hScrollBar_blueInLight.Value = (int)Math.Round(_curHSI.BlueHSI.I * 3 * _multiple);
                        break;
                    case AdjustColorType.White:

                        panel_redInLight.Enabled = true;
                        panel_greenInLight.Enabled = true;
                        panel_blueInLight.Enabled = true;

                        panel_redLumInLight.Enabled = true;
                        panel_greenLumInLight.Enabled = true;
                        panel_blueLumInLight.Enabled = true;

                        hScrollBar_redInLight.Value = (int)(_curHSI.RedHSI.I * 3 * _multiple);
                        hScrollBar_greenInLight.Value = (int)(_curHSI.GreenHSI.I * 3 * _multiple);
                        hScrollBar_blueInLight.Value = (int)(_curHSI.BlueHSI.I * 3 * _multiple);
                        break;
                    default:
                        break;
                }

                // All six number boxes are refreshed, including those of disabled channels.
                RefreshLabels();

            }
            catch (Exception ex)
            {
                Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:ColorManager--RefreshIntensityToMax---ERROR!!!" + ex.ToString());
            }
        }

        /// <summary>
        /// For a primary, the mix bar takes the manual intensity position directly, since both use
        /// the same 0..1000 scale. Any other color reloads all three mix bars from _curHSI;
        /// SetRGBHSIValue uses this with White.
        /// </summary>
        private void SynchroIntensity(AdjustColorType AdjustColor)
        {
            switch (AdjustColor)
            {
                case AdjustColorType.Red:
                    hScrollBar_redInLight.Value = hScrollBar_intensity.Value;
                    break;
                case AdjustColorType.Green:
                    hScrollBar_greenInLight.Value = hScrollBar_intensity.Value;
                    break;
                case AdjustColorType.Blue:
                    hScrollBar_blueInLight.Value = hScrollBar_intensity.Value;
                    break;
                default:
                    hScrollBar_redInLight.Value = (int)(_curHSI.RedHSI.I * 3 * _multiple);
                    hScrollBar_greenInLight.Value = (int)(_curHSI.GreenHSI.I * 3 * _multiple);
                    hScrollBar_blueInLight.Value = (int)(_curHSI.BlueHSI.I * 3 * _multiple);
                    break;
            }
            RefreshLabels();
        }

        /// <summary>
        /// Reverse of RefreshHSIToManual: reads the three manual bars, converts them and stores a
        /// new HSI for the selected primary. Red example: hue 500 becomes 50, then 60 degrees, then
        /// 0; saturation 250 becomes 0.5; intensity 600 becomes 0.2, giving HSI(0, 0.5, 0.2). With
        /// a mix color selected nothing is stored, but the labels still refresh.
        /// </summary>
        private void RefreshHSIToCur()
        {
            try
            {
                double colorWheelHue = 0D;
                double handleHue = 0D;
                HueSwitcher(hScrollBar_hue.Value, out handleHue);
                HScroolBarToColorWheel(_selectColor, handleHue, out colorWheelHue);

                double handleStaSwitchVal = 0D;
                SaturationSwitcher(hScrollBar_saturation.Value, out handleStaSwitchVal);
                double curSta = handleStaSwitchVal;

                double handleIntensity = hScrollBar_intensity.Value / (3 * _multiple);

                RefreshLabels();

                switch (_selectColor)
                {
                    case AdjustColorType.Red:
                        _curHSI.RedHSI = new HSI(colorWheelHue, curSta, handleIntensity);
                        break;
                    case AdjustColorType.Green:
                        _curHSI.GreenHSI = new HSI(colorWheelHue, curSta, handleIntensity);
                        break;
                    case AdjustColorType.Blue:
                        _curHSI.BlueHSI = new HSI(colorWheelHue, curSta, handleIntensity);
                        break;
                    default:
                        break;
                }


            }
            catch (Exception ex)
            {
                Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString() + "ColorManager>>>>>>:RefreshHSIToCur--ERROR!!" + ex.ToString());
            }

        }

        /// <summary>
        /// Stores one channel's intensity as position / 3000 and updates that channel's number box
        /// with handlers detached, using the same formatting as RefreshLabels. Example: green 600
        /// gives I = 0.2 and 60.0 in integer mode. The channel's hue and saturation are not
        /// touched.
        /// </summary>
        private void RefreshIntensityToCur(AdjustColorType color, int intensity)
        {
            try
            {
                double handData = intensity / (3 * _multiple);
                string handleStr = "";
                if (_valueShow == ValueShowType.Integer)
                {
                    double showMulti = _showDigits * 10F;
                    if (_showDigits == 0)
                    {
                        showMulti = 1;
                    }
                    handleStr = (intensity / showMulti).ToString("0.0");
                }
                else
                {
                    double showMulti = _showDigits * 1000F;
                    if (_showDigits == 0)
                    {
                        showMulti = 1;
                    }
                    handleStr = (intensity / showMulti).ToString("0.000");
                }

                SetCancellationEvent();
                switch (color)
                {
                    case AdjustColorType.Red:
                        _curHSI.RedHSI.I = handData;
                        numericUpDown_redLumInLight.Value = decimal.Parse(handleStr);

                        break;
                    case AdjustColorType.Green:
                        _curHSI.GreenHSI.I = handData;
                        numericUpDown_greenLumInLight.Value = decimal.Parse(handleStr);
                        break;
                    case AdjustColorType.Blue:
                        _curHSI.BlueHSI.I = handData;
                        numericUpDown_blueLumInLight.Value = decimal.Parse(handleStr);
                        break;
                    default:
                        break;
                }
                SetRegisterEvent();

            }
            catch (Exception ex)
            {
                Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString() + "ColorManager>>>>>>:RefreshIntensityToCur--ERROR!!" + ex.ToString());
            }
        }

        /// <summary>
        /// Converts a hue in degrees into an offset 0..120 inside the primary's sector. Red accepts
        /// 300..360 and 0..60 (330 gives 30, 15 gives 75), green 60..180 (hue - 60) and blue
        /// 180..300 (hue - 180). Out-of-sector hues return UnNormalCoefsWasSetted with offset 0,
        /// even when saturation is 0. Otherwise zero saturation replaces the hue with the sector
        /// centre (0, 120 or 240), giving offset 60.
        /// </summary>
        private AdjustResType ColorWheelToHBarValue(AdjustColorType color, double hue, out double HBarValue)
        {
            HBarValue = 0;
            try
            {
                switch (color)
                {
                    case AdjustColorType.Red:
                        if (hue > 60 && hue < 300)
                        {
                            return AdjustResType.UnNormalCoefsWasSetted;
                        }
                        if (_curHSI.RedHSI.S == 0) { hue = 0; }
                        if (hue - 300 >= 0)
                        {
                            HBarValue = hue - 300;
                        }
                        else
                        {
                            HBarValue = hue + 60;
                        }
                        break;
                    case AdjustColorType.Green:
                        if (hue < 60 || hue > 180)
                        {
                            return AdjustResType.UnNormalCoefsWasSetted;
                        }
                        if (_curHSI.GreenHSI.S == 0) { hue = 120; }
                        HBarValue = hue - 60;
                        break;
                    case AdjustColorType.Blue:
                        if (hue < 180 || hue > 300)
                        {
                            return AdjustResType.UnNormalCoefsWasSetted;
                        }
                        if (_curHSI.BlueHSI.S == 0) { hue = 240; }
                        HBarValue = hue - 180;
                        break;
                    default:
                        break;
                }

                return AdjustResType.OK;

            }
            catch (Exception ex)
            {
                Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString() + "ColorManager>>>>>>:ColorWheelToHBarValue--ERROR!!" + ex.ToString());
                return AdjustResType.UnkownErr;
            }
        }

        /// <summary>
        /// Maps HueSwitcher output (37.5..62.5 for bar 0..1000) to degrees. Multiplying by 1.2
        /// gives 45..75; red then subtracts 60 or wraps by adding 300 (45 gives 345, 75 gives 15),
        /// green adds 60 (105..135) and blue adds 180 (225..255). Other colors yield 0.
        /// </summary>
        private void HScroolBarToColorWheel(AdjustColorType AdjustColor, double HScroolHue, out double HSIHue)
        {
            HSIHue = 0;
            switch (AdjustColor)
            {
                case AdjustColorType.Red:
                    HSIHue = HScroolHue * 120D / 100D;
                    if (HSIHue >= 60)
                    {
                        HSIHue = HSIHue - 60;
                    }
                    else
                    {
                        HSIHue = HSIHue + 300;
                    }
                    break;
                case AdjustColorType.Green:
                    HSIHue = HScroolHue * 120D / 100D + 60;
                    break;
                case AdjustColorType.Blue:
                    HSIHue = (double)HScroolHue * 120D / 100D + 180D;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets _selectColor first, because RefreshHSIToCur, SynchroIntensity and
        /// RefreshCurHSIAction read it later. All seven buttons are cleared and one is set because
        /// each lives in its own panel, and setting Checked does not raise Click, so the handlers
        /// do not re-enter. A primary enables the manual bars and swaps the three gradient images;
        /// a mix color enables the mix bars and keeps the previous images. ColorChangedEvent comes
        /// last.
        /// </summary>
        private void ColorRdoManager(AdjustColorType selectColor)
        {
            _selectColor = selectColor;

            radioButton_red.Checked = false;
            radioButton_green.Checked = false;
            radioButton_blue.Checked = false;
            radioButton_yellowInLight.Checked = false;
            radioButton_cyanInLight.Checked = false;
            radioButton_purpleInLight.Checked = false;
            radioButton_whiteInLight.Checked = false;

            switch (selectColor)
            {
                case AdjustColorType.Red:
                    radioButton_red.Checked = true;
                    ManualHscroolBarEnabled(true);
                    pictureBox_HSIHue.Image = Properties.Resources.RedHue;
                    pictureBox_HSILum.Image = Properties.Resources.RedLum;
                    pictureBox_HSISta.Image = Properties.Resources.RedSta;
                    break;
                case AdjustColorType.Green:
                    radioButton_green.Checked = true;
                    ManualHscroolBarEnabled(true);
                    pictureBox_HSIHue.Image = Properties.Resources.GreenHue;
                    pictureBox_HSILum.Image = Properties.Resources.GreenLum;
                    pictureBox_HSISta.Image = Properties.Resources.GreenSta;
                    break;
                case AdjustColorType.Blue:
                    radioButton_blue.Checked = true;
                    ManualHscroolBarEnabled(true);
                    pictureBox_HSIHue.Image = Properties.Resources.BlueHue;
                    pictureBox_HSILum.Image = Properties.Resources.BlueLum;
                    pictureBox_HSISta.Image = Properties.Resources.BlueSta;
                    break;
                case AdjustColorType.Yellow:
                    radioButton_yellowInLight.Checked = true;
                    ManualHscroolBarEnabled(false);
                    break;
                case AdjustColorType.Cyan:
                    radioButton_cyanInLight.Checked = true;
                    ManualHscroolBarEnabled(false);
                    break;
                case AdjustColorType.Magenta:
                    radioButton_purpleInLight.Checked = true;
                    ManualHscroolBarEnabled(false);

                    break;
                case AdjustColorType.White:
                    radioButton_whiteInLight.Checked = true;
                    ManualHscroolBarEnabled(false);
                    break;
                default:
                    break;
            }

            OnColorChangedEvent(this, new ColorChangedEventArgs(selectColor));
        }

        /// <summary>
        /// Keeps the manual trio and the channel trio exclusive. True enables hue, saturation and
        /// intensity and disables the three channel controls; false does the opposite. The mix
        /// panels' Enabled flags, set in RefreshIntensityToMix, further limit which channels
        /// respond.
        /// </summary>
        private void ManualHscroolBarEnabled(bool Enabled)
        {
            hScrollBar_intensity.Enabled = Enabled;
            numericUpDown_intensityInChroma.Enabled = Enabled;

            hScrollBar_saturation.Enabled = Enabled;
            numericUpDown_saturationInChroma.Enabled = Enabled;

            hScrollBar_hue.Enabled = Enabled;
            numericUpDown_hueInChroma.Enabled = Enabled;

            hScrollBar_redInLight.Enabled = !Enabled;
            numericUpDown_redLumInLight.Enabled = !Enabled;

            hScrollBar_greenInLight.Enabled = !Enabled;
            numericUpDown_greenLumInLight.Enabled = !Enabled;

            hScrollBar_blueInLight.Enabled = !Enabled;
            numericUpDown_blueLumInLight.Enabled = !Enabled;
        }
        #region "scroolbar-value  hsi-value"



        /// <summary>
        /// Bar to saturation: square root of position / 1000, so 250 gives 0.5 and 1000 gives 1.
        /// Steps are coarse near 0 (10 already gives 0.1) and fine near 1 (990 gives about 0.995).
        /// </summary>
        private void SaturationSwitcher(int saturationHsroolBarValue, out double switchValue)
        {
            switchValue = Math.Sqrt((double)(saturationHsroolBarValue / _multiple));
        }
        /// <summary>
        /// Saturation to bar: S squared times 1000, truncated; the inverse of SaturationSwitcher.
        /// An S above 1 gives a position past 1000.
        /// </summary>
        private void SaturationOppsiteSwitcher(double switchValue, out int hsroolBarValue)
        {
            hsroolBarValue = (int)((switchValue) * (switchValue) * _multiple);
        }

        /// <summary>
        /// Bar to sector units: (position / 4 + 375) / 10, so 0 gives 37.5, 500 gives 50 and 1000
        /// gives 62.5. HScroolBarToColorWheel turns these into degrees.
        /// </summary>
        private void HueSwitcher(int hueHsroolBarValue, out double switchValue)
        {
            switchValue = (hueHsroolBarValue / 4D + 375) / (_multiple / 100.0);
        }

        /// <summary>
        /// Takes the sector fraction offset / 120 and returns (fraction * 4 - 1.5) * 1000,
        /// truncated toward zero. This inverts HueSwitcher together with the 1.2 scaling: 0.375
        /// gives 0, 0.5 gives 500 and 0.625 gives 1000.
        /// </summary>
        private void HueOppsiteSwitcher(double HueSwitchValue, out int hsroolBarValue)
        {
            hsroolBarValue = (int)((HueSwitchValue * 4D - 1.5) * _multiple);
        }
        #endregion

        #endregion

        #region "撤销重做辅助函数"

        /// <summary>
        /// Drops redo steps, records the present bar positions as a new last step and points
        /// CurActionIndex at it. The stored entry is the Clone of _curHSIAction rather than the
        /// instance itself, which RefreshCurHSIAction keeps overwriting.
        /// </summary>
        internal void AddUndoStepToList()
        {
            RemoveInvalidSteps();

            RefreshCurHSIAction();

            _actionList.Add((Action)_curHSIAction.Clone());
            UC_ColorManager.CurActionIndex = _actionList.Count - 1;
        }

        /// <summary>
        /// Removes every step after CurActionIndex so a new edit replaces the redo branch. Example:
        /// 5 steps with index 2 removes the 2 steps at 3 and 4. An index at or past the end removes
        /// nothing, and index -1 empties the list.
        /// </summary>
        private void RemoveInvalidSteps()
        {
            if (_actionList.Count - 1 < UC_ColorManager.CurActionIndex)
            {
                return;
            }
            _actionList.RemoveRange(UC_ColorManager.CurActionIndex + 1, _actionList.Count - UC_ColorManager.CurActionIndex - 1);
        }

        /// <summary>
        /// Captures the six bar positions rather than the HSI doubles. Replaying a step sets these
        /// positions back and recomputes HSI from them.
        /// </summary>
        private void RefreshCurHSIAction()
        {
            _curHSIAction.SelectColor = _selectColor;
            _curHSIAction.Intensity = hScrollBar_intensity.Value;
            _curHSIAction.Sta = hScrollBar_saturation.Value;
            _curHSIAction.Hue = hScrollBar_hue.Value;
            _curHSIAction.RedI = hScrollBar_redInLight.Value;
            _curHSIAction.GreenI = hScrollBar_greenInLight.Value;
            _curHSIAction.BlueI = hScrollBar_blueInLight.Value;
        }


        /// <summary>
        /// Returns true as soon as any of the six bar positions differs and false when all match;
        /// SelectColor is not compared.
        /// </summary>
        private bool CompareAction(UCHSIAction one, UCHSIAction two)
        {
            if (one.Intensity != two.Intensity)
            {
                return true;
            }
            else if (one.Sta != two.Sta)
            {
                return true;
            }
            else if (one.Hue != two.Hue)
            {
                return true;
            }

            else if (one.RedI != two.RedI)
            {
                return true;
            }
            else if (one.GreenI != two.GreenI)
            {
                return true;
            }
            else if (one.BlueI != two.BlueI)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region "调色矩阵调节事件设置如下,计调节后会引起确定键闪烁"


        public event RGBHSIValueChangedEventHandler RGBHSIValueChangedEvent;
        /// <summary>
        /// Raised after _curHSI has been updated; with no subscribers nothing happens.
        /// </summary>
        private void OnRGBHSIValueChangedEvent(object sender, RGBHSIValueChangedEventArgs Args)
        {
            if (RGBHSIValueChangedEvent != null)
            {
                RGBHSIValueChangedEvent(sender, Args);
            }
        }
        #endregion

        #region "多语言tip"
        /// <summary>
        /// Built-in Chinese texts. UpdateTipLanguage replaces each one with the language table's
        /// entry when its key exists.
        /// </summary>
        private string str_TitleInfo = "提示";
        ////////////自定义////////
        private string str_SelectedZoneNull = "选中区域为空！";
        private string str_CanntDelPublicZone = "公共色域不可以删除！";
        private string str_MeasZoneMinOne = "请至少保留一个测量色域！";
        private string str_BeSureToDelZone = "确定要删除该色域吗？";
        private string str_TargetZone = "目标色域";
        private string str_MeasZone = "色域";
        private string str_PublicZone = "公共色域";
        private string str_ExistedInvalidZone = "存在无效测量色域，无法求出公共色域，请检查!";
        private string str_ExportFile = "导出xml文件";
        private string str_ExportSucceed = "导出成功！";
        private string str_ImportFile = "导入xml文件";
        private string str_ImportSucceed = "导入成功！";
        private string str_ExistedInvalidCxCyInMeas = "所选测量色域存在无效色度值，请返回修改，颜色为：";
        private string str_ExistedInvalidCxCyInTarget = "所选目标色域存在无效色度值，请返回修改，颜色为：";
        private string str_StaInfo = "饱和度：是指彩色的纯洁性。可见光谱中的各种单色光是最饱和的彩色。加入白光会稀释饱和度。饱和度越大，颜色看起来就会越鲜艳，反之亦然。";
        private string str_HueInfo = "色调：彩色彼此相互区分的特性，即红、黄、绿、蓝、紫等。不同波长的单色光具有不同的色调。发光物体的色调决定于它的光辐射的光谱组成。非发光物体的色调决定于照明光源的光谱组成和物体本身的光谱反射（透射）特性。";
        private string str_LumInfo = "亮度：人眼对物体的明暗感觉,是颜色的明亮程度。";
        #region "更新语言"
        /// <summary>
        /// Each lookup passes the string's current value as fallback. A key missing from a newly
        /// loaded file therefore keeps the previous file's text, not the built-in default.
        /// </summary>
        private void UpdateTipLanguage()
        {
            str_TitleInfo = GetLanguageInfo("Tip", str_TitleInfo);
            str_SelectedZoneNull = GetLanguageInfo("SelcetZoneIsNull", str_SelectedZoneNull);
            str_CanntDelPublicZone = GetLanguageInfo("PublicZoneNoDelect", str_CanntDelPublicZone);
            str_MeasZoneMinOne = GetLanguageInfo("SaveOneColorGamut", str_MeasZoneMinOne);
            str_BeSureToDelZone = GetLanguageInfo("EnterDelectColorZone", str_BeSureToDelZone);
            str_TargetZone = GetLanguageInfo("TargetZone", str_TargetZone);
            str_MeasZone = GetLanguageInfo("ColorZone", str_MeasZone);
            str_PublicZone = GetLanguageInfo("PublicZone", str_PublicZone);
            str_ExistedInvalidZone = GetLanguageInfo("bExistedInvalidZone", str_ExistedInvalidZone);
            str_ExportFile = GetLanguageInfo("ExportFile", str_ExportFile);
            str_ExportSucceed = GetLanguageInfo("ExportSucceed", str_ExportSucceed);
            str_ImportFile = GetLanguageInfo("ImportFile", str_ImportFile);
            str_ImportSucceed = GetLanguageInfo("InPutSuceess", str_ImportSucceed);
            str_ExistedInvalidCxCyInMeas = GetLanguageInfo("bMGamutInvalid", str_ExistedInvalidCxCyInMeas);
            str_ExistedInvalidCxCyInTarget = GetLanguageInfo("bTGamutInvalid", str_ExistedInvalidCxCyInTarget);
            str_StaInfo = GetLanguageInfo("StaInfo", str_StaInfo);
            str_HueInfo = GetLanguageInfo("HueInfo", str_HueInfo);
            str_LumInfo = GetLanguageInfo("LumInfo", str_LumInfo);

        }
        #endregion

        #endregion


        #region ==========取消工程按钮的调用说明========

        #region --------取消矩阵相关的说明-----
        /// <summary>
        /// RGB单色调节控件--矩阵、gamma、单色二合一
        /// <para/>  1.RGBHSIValue中   Rr,Rg,Rb为红色通道各调色因子.
        /// <para/>  2.RGBHSIValue中   Gr,Gg,Gb为绿色通道各调色因子.
        /// <para/>  3.RGBHSIValue中   Br,Bg,Bb为蓝色通道各调色因子.
        /// <para/>  4.搭配颜色校正代码的时候，取用矩阵记得转置
        /// <para/>  5.计算完矩阵调用SetRGBHSIValue(it,false),最后一个参数表示不新增步骤.
        /// </summary>
        #endregion

        #region --------取消颜色校正相关的说明-----
        /// <summary>
        /// //1.提供给外部调节的接口, 参数全部从0到1,饱和度亮度设计了开平方运算.调节灵敏度上可以做一個探讨.
        /// <para/>   2.饱和度、亮度、色调的各个数值都是0到1,可以参考代码中可以对代码进行灵敏度修与细分.
        ///<para/> 颜色对应的有：RedHue,RedSta,RedLum,GreenHue,GreenSta,GreenLum,BlueHue,BlueSta,BlueLum
        ///<para/>  3.计算完HSI值后调用SetRGBHSIValue(it,false),最后一个参数表示不新增步骤.
        /// </summary>
        #endregion

        #endregion

        #region ==========添加接口调用的委托与事件触发函数=====
        /// <summary>
        /// 添加颜色改变事件
        /// </summary>
        public event ColorChangedEvenHandler ColorChangedEvent;

        #region "ColorChanged事件触发"
        /// <summary>
        /// Raised by ColorRdoManager on each selection change, including those made by SetUndoStep
        /// and SetRGBHSIValue.
        /// </summary>
        private void OnColorChangedEvent(object sender, ColorChangedEventArgs Args)
        {
            if (ColorChangedEvent != null)
            {
                ColorChangedEvent(sender, Args);
            }
        }
        #endregion

        #endregion

        #region ======IHSIManager接口方法=========

        #region "ValueShowSetter函数(内部会调用RefreshLabels)"
        /// <summary>
        /// Setting the mode reformats all six number boxes through RefreshLabels; bar positions and
        /// stored HSI do not change.
        /// </summary>
        public ValueShowType ValueShow
        {
            get
            {
                return _valueShow;
            }
            set
            {
                _valueShow = value;
                RefreshLabels();
            }
        }
        #endregion

        #region "Undo函数"
        /// <summary>
        /// 撤销或者重做事件设置 
        /// </summary>
        /// <param name="action">需要重做的内容</param>
        /// <returns>是否成功</returns>
        public bool SetUndoStep(Action action)
        {

            bool isChange = false;

            // The previous snapshot is kept to decide whether the bars must move. The passed
            // action must be a UCHSIAction, or the cast throws.
            UCHSIAction curHSIActionTemp = _curHSIAction;
            _curHSIAction = (UCHSIAction)action;

            // SelectColor is ignored here, so a step differing only in color re-selects that color
            // but skips the refresh and the value event.
            isChange = CompareAction(curHSIActionTemp, _curHSIAction);

            _selectColor = _curHSIAction.SelectColor;
            // The selection is restored first so that RefreshHSIToCur writes into the step's
            // primary.
            ColorRdoManager(_selectColor);

            if (isChange)
            {
                // Manual bars are set before RefreshHSIToCur because it reads them.
                hScrollBar_intensity.Value = _curHSIAction.Intensity;
                hScrollBar_saturation.Value = _curHSIAction.Sta;
                hScrollBar_hue.Value = _curHSIAction.Hue;
                RefreshHSIToCur();

                hScrollBar_redInLight.Value = _curHSIAction.RedI;
                hScrollBar_greenInLight.Value = _curHSIAction.GreenI;
                hScrollBar_blueInLight.Value = _curHSIAction.BlueI;
                RefreshIntensityToCur(AdjustColorType.Red, hScrollBar_redInLight.Value);
                RefreshIntensityToCur(AdjustColorType.Green, hScrollBar_greenInLight.Value);
                RefreshIntensityToCur(AdjustColorType.Blue, hScrollBar_blueInLight.Value);

                OnRGBHSIValueChangedEvent(this, new RGBHSIValueChangedEventArgs(_curHSI));
            }
            // Returns true whenever it completes; errors inside the refresh helpers are only
            // logged.
            return true;


        }
        #endregion

        #region "IHSIManager接口实现"
        /// <summary>
        /// 根据提供的HSI参数，设置HSI调节控件。
        /// </summary>
        /// <param name="hsiValue">HSI是RGBHSIValue返回的结构体</param>
        /// <param name="isAddStepAction">
        /// <para/>true表示新增步骤;
        /// <para/>false表示不新增步骤.
        /// </param>
        /// <returns></returns>
        public AdjustResType SetRGBHSIValue(RGBHSIValue hsiValue, bool isAddStepAction)
        {
            AdjustColorType selectColor = AdjustColorType.Red;

            try
            {
                // Stored before validation, so a call that fails below still leaves the new value
                // in _curHSI.
                _curHSI = hsiValue;
                // Red is checked first whatever is selected, so a red hue outside 300..60 fails
                // the call. It also fills the manual bars with red's values until the selected
                // primary overwrites them.
                AdjustResType resType = RefreshHSIToManual(selectColor);
                if (resType != AdjustResType.OK) return resType;

                // If a mix color is selected, none of these buttons is checked and the selection
                // falls back to Red.
                if (radioButton_red.Checked)
                {
                    selectColor = AdjustColorType.Red;
                }
                else if (radioButton_green.Checked)
                {
                    selectColor = AdjustColorType.Green;
                }
                else if (radioButton_blue.Checked)
                {
                    selectColor = AdjustColorType.Blue;
                }

                resType = RefreshHSIToManual(selectColor);
                if (resType != AdjustResType.OK) return resType;
                ColorRdoManager(selectColor);

                // White makes SynchroIntensity reload all three mix bars from the new intensities.
                SynchroIntensity(AdjustColorType.White);

                // The snapshot is refreshed even without a new step, so a later SetUndoStep
                // compares against the positions now shown.
                RefreshCurHSIAction();
                if (isAddStepAction == true)
                {
                    AddUndoStepToList();
                }

                // No value-changed event is raised here; only ColorChangedEvent fires, from
                // ColorRdoManager.
                return AdjustResType.OK;

            }
            catch (Exception ex)
            {
                Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>ColorManager--HSIManager--SetRGBHSIValue---ERROR:" + ex.ToString());
                return AdjustResType.UnkownErr;
            }
        }

        /// <summary>
        /// 获取当前保存的HSI参数
        /// </summary>
        /// <param name="hsiValue">用于返回对应的RGBHSIValue的结构体</param>
        /// <returns>是否获取成功</returns>
        public AdjustResType GetRGBHSIValue(out RGBHSIValue hsiValue)
        {
            // Hands back the held _curHSI and returns OK in every case.
            hsiValue = _curHSI;
            return AdjustResType.OK;
        }
        #endregion


        #endregion

        #region "ISetLumMaxmum界面"

        /// <summary>
        /// 设置亮度调节的最大值
        /// </summary>
        /// <param name="maximum"></param>
        public void SetIntensityMaxmum(int maximum)
        {
            // Caps the maximum at 1000, the scale the intensity conversions assume; smaller values
            // are used as given.
            if (maximum > 1000)
            {
                maximum = 1000;
            }
            hScrollBar_intensity.Maximum = maximum;

            hScrollBar_redInLight.Maximum = maximum;
            hScrollBar_greenInLight.Maximum = maximum;
            hScrollBar_blueInLight.Maximum = maximum;

            // Integer division: 1000 gives one decimal place and anything below 1000 gives none.
            int decimalPlaces = maximum / 1000;
            SetNumericDecimalPlaces(decimalPlaces);
        }

        private void SetNumericDecimalPlaces(int decimalPlaces)
        {
            numericUpDown_intensityInChroma.DecimalPlaces = decimalPlaces;

            numericUpDown_redLumInLight.DecimalPlaces = decimalPlaces;
            numericUpDown_greenLumInLight.DecimalPlaces = decimalPlaces;
            numericUpDown_blueLumInLight.DecimalPlaces = decimalPlaces;
        }
        #endregion

        #region "UI大小变化"
        /// <summary>
        /// Turns the box value back into a bar position with Maximum / 100 as factor. With Maximum
        /// 1000 the factor is 10, so 60.0 becomes 600, the inverse of integer-mode RefreshLabels.
        /// The store, sync, record and notify steps then match the intensity bar's EndScroll.
        /// </summary>
        private void numericUpDown_intensityInChroma_ValueChanged(object sender, EventArgs e)
        {
            int intensityMax = hScrollBar_intensity.Maximum / 100;
            hScrollBar_intensity.Value = (int)(numericUpDown_intensityInChroma.Value * intensityMax);

            RemoveInvalidSteps();

            RefreshHSIToCur();
            SynchroIntensity(_selectColor);

            AddUndoStepToList();
            OnRGBHSIValueChangedEvent(this, new RGBHSIValueChangedEventArgs(_curHSI));
        }

        /// <summary>
        /// Same conversion for saturation: 25.0 * 10 = 250, which stores S = 0.5.
        /// </summary>
        private void numericUpDown_saturationInChroma_ValueChanged(object sender, EventArgs e)
        {
            int intensityMax = hScrollBar_saturation.Maximum / 100;
            hScrollBar_saturation.Value = (int)(numericUpDown_saturationInChroma.Value * intensityMax);

            RemoveInvalidSteps();

            RefreshHSIToCur();

            AddUndoStepToList();
            OnRGBHSIValueChangedEvent(this, new RGBHSIValueChangedEventArgs(_curHSI));
        }

        /// <summary>
        /// Hue example: 50.0 * 10 = 500, the position of a primary's centre hue.
        /// </summary>
        private void numericUpDown_hueInChroma_ValueChanged(object sender, EventArgs e)
        {
            int intensityMax = hScrollBar_hue.Maximum / 100;
            hScrollBar_hue.Value = (int)(numericUpDown_hueInChroma.Value * intensityMax);

            RemoveInvalidSteps();

            RefreshHSIToCur();

            AddUndoStepToList();
            OnRGBHSIValueChangedEvent(this, new RGBHSIValueChangedEventArgs(_curHSI));
        }

        private void numericUpDown_redLumInLight_ValueChanged(object sender, EventArgs e)
        {
            int intensityMax = hScrollBar_redInLight.Maximum / 100;
            hScrollBar_redInLight.Value = (int)(numericUpDown_redLumInLight.Value * intensityMax);

            RemoveInvalidSteps();
            RefreshIntensityToCur(AdjustColorType.Red, hScrollBar_redInLight.Value);
            AddUndoStepToList();
            OnRGBHSIValueChangedEvent(this, new RGBHSIValueChangedEventArgs(_curHSI));
        }

        private void numericUpDown_greenLumInLight_ValueChanged(object sender, EventArgs e)
        {
            int intensityMax = hScrollBar_greenInLight.Maximum / 100;
            hScrollBar_greenInLight.Value = (int)(numericUpDown_greenLumInLight.Value * intensityMax);

            RemoveInvalidSteps();

            RefreshIntensityToCur(AdjustColorType.Green, hScrollBar_greenInLight.Value);

            AddUndoStepToList();
            OnRGBHSIValueChangedEvent(this, new RGBHSIValueChangedEventArgs(_curHSI));
        }

        private void numericUpDown_blueLumInLight_ValueChanged(object sender, EventArgs e)
        {
            int intensityMax = hScrollBar_blueInLight.Maximum / 100;
            hScrollBar_blueInLight.Value = (int)(numericUpDown_blueLumInLight.Value * intensityMax);

            RemoveInvalidSteps();

            RefreshIntensityToCur(AdjustColorType.Blue, hScrollBar_blueInLight.Value);

            AddUndoStepToList();
            OnRGBHSIValueChangedEvent(this, new RGBHSIValueChangedEventArgs(_curHSI));
        }

        #endregion

        #region "组件设计器生成的代码"

        /// <summary>
        /// Holds the tooltip component so it is disposed with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container only when disposing managed resources, then lets the
        /// base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two stacked group boxes: the upper manual group with red, green and blue buttons
        /// and hue, saturation and intensity bars, and the lower mix group with yellow, cyan,
        /// magenta and white buttons and one intensity bar per channel. Every bar spans 0..1000
        /// with LargeChange 1. Every number box shows one decimal and steps by new decimal(1, 0, 0,
        /// 65536), whose flags word sets scale 1, giving 0.1. The ValueChanged handlers are first
        /// attached here, and red starts checked to match _selectColor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox_rgbMatch = new GroupBox();
            this.tableLayoutPanel_mixColor = new TableLayoutPanel();
            this.panel_blueInLight = new Panel();
            this.pictureBox_blueLum = new PictureBox();
            this.hScrollBar_blueInLight = new HScrollBar();
            this.panel20 = new Panel();
            this.radioButton_whiteInLight = new RadioButton();
            this.panel_greenInLight = new Panel();
            this.pictureBox_greenLum = new PictureBox();
            this.hScrollBar_greenInLight = new HScrollBar();
            this.panel21 = new Panel();
            this.radioButton_purpleInLight = new RadioButton();
            this.panel_redInLight = new Panel();
            this.pictureBox_redLum = new PictureBox();
            this.hScrollBar_redInLight = new HScrollBar();
            this.panel_blueLumInLight = new Panel();
            this.numericUpDown_blueLumInLight = new NumericUpDown();
            this.panel22 = new Panel();
            this.radioButton_cyanInLight = new RadioButton();
            this.panel17 = new Panel();
            this.label_blue = new Label();
            this.panel23 = new Panel();
            this.radioButton_yellowInLight = new RadioButton();
            this.panel18 = new Panel();
            this.label_green = new Label();
            this.panel_redLumInLight = new Panel();
            this.numericUpDown_redLumInLight = new NumericUpDown();
            this.panel_greenLumInLight = new Panel();
            this.numericUpDown_greenLumInLight = new NumericUpDown();
            this.panel14 = new Panel();
            this.label_red = new Label();
            this.label_matchInfo = new Label();
            this.groupBox_singleAjust = new GroupBox();
            this.tableLayoutPanel_manual = new TableLayoutPanel();
            this.panel12 = new Panel();
            this.pictureBox_HSIHue = new PictureBox();
            this.hScrollBar_hue = new HScrollBar();
            this.panel8 = new Panel();
            this.numericUpDown_hueInChroma = new NumericUpDown();
            this.panel11 = new Panel();
            this.pictureBox_HSISta = new PictureBox();
            this.hScrollBar_saturation = new HScrollBar();
            this.panel9 = new Panel();
            this.numericUpDown_saturationInChroma = new NumericUpDown();
            this.panel10 = new Panel();
            this.pictureBox_HSILum = new PictureBox();
            this.hScrollBar_intensity = new HScrollBar();
            this.panel5 = new Panel();
            this.radioButton_blue = new RadioButton();
            this.panel6 = new Panel();
            this.radioButton_green = new RadioButton();
            this.panel7 = new Panel();
            this.numericUpDown_intensityInChroma = new NumericUpDown();
            this.panel2 = new Panel();
            this.label_hue = new Label();
            this.panel3 = new Panel();
            this.label_luminance = new Label();
            this.panel4 = new Panel();
            this.radioButton_red = new RadioButton();
            this.panel1 = new Panel();
            this.label_saturation = new Label();
            this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn2 = new DataGridViewButtonColumn();
            this.tableLayoutPanel_chroma = new TableLayoutPanel();
            this.toolTip_info = new ToolTip(this.components);
            this.groupBox_rgbMatch.SuspendLayout();
            this.tableLayoutPanel_mixColor.SuspendLayout();
            this.panel_blueInLight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_blueLum)).BeginInit();
            this.panel20.SuspendLayout();
            this.panel_greenInLight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_greenLum)).BeginInit();
            this.panel21.SuspendLayout();
            this.panel_redInLight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_redLum)).BeginInit();
            this.panel_blueLumInLight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueLumInLight)).BeginInit();
            this.panel22.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel_redLumInLight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redLumInLight)).BeginInit();
            this.panel_greenLumInLight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenLumInLight)).BeginInit();
            this.panel14.SuspendLayout();
            this.groupBox_singleAjust.SuspendLayout();
            this.tableLayoutPanel_manual.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_HSIHue)).BeginInit();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hueInChroma)).BeginInit();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_HSISta)).BeginInit();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_saturationInChroma)).BeginInit();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_HSILum)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_intensityInChroma)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel_chroma.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_rgbMatch
            // 
            this.groupBox_rgbMatch.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            this.groupBox_rgbMatch.BackColor = Color.Transparent;
            this.groupBox_rgbMatch.Controls.Add(this.tableLayoutPanel_mixColor);
            this.groupBox_rgbMatch.ForeColor = SystemColors.ControlText;
            this.groupBox_rgbMatch.Location = new Point(4, 274);
            this.groupBox_rgbMatch.Margin = new Padding(4);
            this.groupBox_rgbMatch.Name = "groupBox_rgbMatch";
            this.groupBox_rgbMatch.Padding = new Padding(4);
            this.groupBox_rgbMatch.Size = new Size(635, 301);
            this.groupBox_rgbMatch.TabIndex = 7;
            this.groupBox_rgbMatch.TabStop = false;
            this.groupBox_rgbMatch.Text = "红绿蓝颜色匹配(色温调节)";
            // 
            // tableLayoutPanel_mixColor
            // 
            this.tableLayoutPanel_mixColor.ColumnCount = 6;
            this.tableLayoutPanel_mixColor.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 108F));
            this.tableLayoutPanel_mixColor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel_mixColor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel_mixColor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel_mixColor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel_mixColor.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 103F));
            this.tableLayoutPanel_mixColor.Controls.Add(this.panel_blueInLight, 1, 3);
            this.tableLayoutPanel_mixColor.Controls.Add(this.panel20, 4, 0);
            this.tableLayoutPanel_mixColor.Controls.Add(this.panel_greenInLight, 1, 2);
            this.tableLayoutPanel_mixColor.Controls.Add(this.panel21, 3, 0);
            this.tableLayoutPanel_mixColor.Controls.Add(this.panel_redInLight, 1, 1);
            this.tableLayoutPanel_mixColor.Controls.Add(this.panel_blueLumInLight, 5, 3);
            this.tableLayoutPanel_mixColor.Controls.Add(this.panel22, 2, 0);
            this.tableLayoutPanel_mixColor.Controls.Add(this.panel17, 0, 3);
            this.tableLayoutPanel_mixColor.Controls.Add(this.panel23, 1, 0);
            this.tableLayoutPanel_mixColor.Controls.Add(this.panel18, 0, 2);
            this.tableLayoutPanel_mixColor.Controls.Add(this.panel_redLumInLight, 5, 1);
            this.tableLayoutPanel_mixColor.Controls.Add(this.panel_greenLumInLight, 5, 2);
            this.tableLayoutPanel_mixColor.Controls.Add(this.panel14, 0, 1);
            this.tableLayoutPanel_mixColor.Controls.Add(this.label_matchInfo, 0, 4);
            this.tableLayoutPanel_mixColor.Dock = DockStyle.Fill;
            this.tableLayoutPanel_mixColor.Location = new Point(4, 22);
            this.tableLayoutPanel_mixColor.Margin = new Padding(4);
            this.tableLayoutPanel_mixColor.Name = "tableLayoutPanel_mixColor";
            this.tableLayoutPanel_mixColor.RowCount = 5;
            this.tableLayoutPanel_mixColor.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            this.tableLayoutPanel_mixColor.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_mixColor.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_mixColor.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_mixColor.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel_mixColor.Size = new Size(627, 275);
            this.tableLayoutPanel_mixColor.TabIndex = 9;
            // 
            // panel_blueInLight
            // 
            this.tableLayoutPanel_mixColor.SetColumnSpan(this.panel_blueInLight, 4);
            this.panel_blueInLight.Controls.Add(this.pictureBox_blueLum);
            this.panel_blueInLight.Controls.Add(this.hScrollBar_blueInLight);
            this.panel_blueInLight.Dock = DockStyle.Fill;
            this.panel_blueInLight.Location = new Point(111, 181);
            this.panel_blueInLight.Margin = new Padding(3, 2, 3, 2);
            this.panel_blueInLight.Name = "panel_blueInLight";
            this.panel_blueInLight.Size = new Size(410, 63);
            this.panel_blueInLight.TabIndex = 9;
            // 
            // pictureBox_blueLum
            // 
            this.pictureBox_blueLum.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.pictureBox_blueLum.Image = Properties.Resources.BlueLum;
            this.pictureBox_blueLum.Location = new Point(32, 42);
            this.pictureBox_blueLum.Margin = new Padding(4);
            this.pictureBox_blueLum.Name = "pictureBox_blueLum";
            this.pictureBox_blueLum.Size = new Size(347, 12);
            this.pictureBox_blueLum.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox_blueLum.TabIndex = 25;
            this.pictureBox_blueLum.TabStop = false;
            // 
            // hScrollBar_blueInLight
            // 
            this.hScrollBar_blueInLight.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.hScrollBar_blueInLight.LargeChange = 1;
            this.hScrollBar_blueInLight.Location = new Point(12, 15);
            this.hScrollBar_blueInLight.Maximum = 1000;
            this.hScrollBar_blueInLight.Name = "hScrollBar_blueInLight";
            this.hScrollBar_blueInLight.Size = new Size(388, 20);
            this.hScrollBar_blueInLight.TabIndex = 24;
            this.hScrollBar_blueInLight.Scroll += new ScrollEventHandler(this.hScrollBar_blue_Scroll);
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.radioButton_whiteInLight);
            this.panel20.Dock = DockStyle.Fill;
            this.panel20.Location = new Point(424, 4);
            this.panel20.Margin = new Padding(4);
            this.panel20.Name = "panel20";
            this.panel20.Size = new Size(96, 37);
            this.panel20.TabIndex = 14;
            // 
            // radioButton_whiteInLight
            // 
            this.radioButton_whiteInLight.Anchor = AnchorStyles.None;
            this.radioButton_whiteInLight.AutoSize = true;
            this.radioButton_whiteInLight.Location = new Point(17, 8);
            this.radioButton_whiteInLight.Margin = new Padding(4);
            this.radioButton_whiteInLight.Name = "radioButton_whiteInLight";
            this.radioButton_whiteInLight.Size = new Size(58, 19);
            this.radioButton_whiteInLight.TabIndex = 7;
            this.radioButton_whiteInLight.Text = "白色";
            this.radioButton_whiteInLight.UseVisualStyleBackColor = true;
            this.radioButton_whiteInLight.Click += new EventHandler(this.radioButton_write_Click);
            // 
            // panel_greenInLight
            // 
            this.tableLayoutPanel_mixColor.SetColumnSpan(this.panel_greenInLight, 4);
            this.panel_greenInLight.Controls.Add(this.pictureBox_greenLum);
            this.panel_greenInLight.Controls.Add(this.hScrollBar_greenInLight);
            this.panel_greenInLight.Dock = DockStyle.Fill;
            this.panel_greenInLight.Location = new Point(111, 114);
            this.panel_greenInLight.Margin = new Padding(3, 2, 3, 2);
            this.panel_greenInLight.Name = "panel_greenInLight";
            this.panel_greenInLight.Size = new Size(410, 63);
            this.panel_greenInLight.TabIndex = 9;
            // 
            // pictureBox_greenLum
            // 
            this.pictureBox_greenLum.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.pictureBox_greenLum.Image = Properties.Resources.GreenLum;
            this.pictureBox_greenLum.Location = new Point(32, 42);
            this.pictureBox_greenLum.Margin = new Padding(4);
            this.pictureBox_greenLum.Name = "pictureBox_greenLum";
            this.pictureBox_greenLum.Size = new Size(347, 12);
            this.pictureBox_greenLum.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox_greenLum.TabIndex = 24;
            this.pictureBox_greenLum.TabStop = false;
            // 
            // hScrollBar_greenInLight
            // 
            this.hScrollBar_greenInLight.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.hScrollBar_greenInLight.LargeChange = 1;
            this.hScrollBar_greenInLight.Location = new Point(12, 15);
            this.hScrollBar_greenInLight.Maximum = 1000;
            this.hScrollBar_greenInLight.Name = "hScrollBar_greenInLight";
            this.hScrollBar_greenInLight.Size = new Size(388, 20);
            this.hScrollBar_greenInLight.TabIndex = 23;
            this.hScrollBar_greenInLight.Scroll += new ScrollEventHandler(this.hScrollBar_green_Scroll);
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.radioButton_purpleInLight);
            this.panel21.Dock = DockStyle.Fill;
            this.panel21.Location = new Point(320, 4);
            this.panel21.Margin = new Padding(4);
            this.panel21.Name = "panel21";
            this.panel21.Size = new Size(96, 37);
            this.panel21.TabIndex = 14;
            // 
            // radioButton_purpleInLight
            // 
            this.radioButton_purpleInLight.Anchor = AnchorStyles.None;
            this.radioButton_purpleInLight.AutoSize = true;
            this.radioButton_purpleInLight.Location = new Point(17, 8);
            this.radioButton_purpleInLight.Margin = new Padding(4);
            this.radioButton_purpleInLight.Name = "radioButton_purpleInLight";
            this.radioButton_purpleInLight.Size = new Size(58, 19);
            this.radioButton_purpleInLight.TabIndex = 5;
            this.radioButton_purpleInLight.Text = "紫色";
            this.radioButton_purpleInLight.UseVisualStyleBackColor = true;
            this.radioButton_purpleInLight.Click += new EventHandler(this.radioButton_purple_Click);
            // 
            // panel_redInLight
            // 
            this.tableLayoutPanel_mixColor.SetColumnSpan(this.panel_redInLight, 4);
            this.panel_redInLight.Controls.Add(this.pictureBox_redLum);
            this.panel_redInLight.Controls.Add(this.hScrollBar_redInLight);
            this.panel_redInLight.Dock = DockStyle.Fill;
            this.panel_redInLight.Location = new Point(111, 47);
            this.panel_redInLight.Margin = new Padding(3, 2, 3, 2);
            this.panel_redInLight.Name = "panel_redInLight";
            this.panel_redInLight.Size = new Size(410, 63);
            this.panel_redInLight.TabIndex = 9;
            // 
            // pictureBox_redLum
            // 
            this.pictureBox_redLum.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.pictureBox_redLum.Image = Properties.Resources.RedLum;
            this.pictureBox_redLum.Location = new Point(32, 42);
            this.pictureBox_redLum.Margin = new Padding(4);
            this.pictureBox_redLum.Name = "pictureBox_redLum";
            this.pictureBox_redLum.Size = new Size(347, 12);
            this.pictureBox_redLum.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox_redLum.TabIndex = 23;
            this.pictureBox_redLum.TabStop = false;
            // 
            // hScrollBar_redInLight
            // 
            this.hScrollBar_redInLight.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.hScrollBar_redInLight.LargeChange = 1;
            this.hScrollBar_redInLight.Location = new Point(12, 16);
            this.hScrollBar_redInLight.Maximum = 1000;
            this.hScrollBar_redInLight.Name = "hScrollBar_redInLight";
            this.hScrollBar_redInLight.Size = new Size(388, 20);
            this.hScrollBar_redInLight.TabIndex = 22;
            this.hScrollBar_redInLight.Scroll += new ScrollEventHandler(this.hScrollBar_red_Scroll);
            // 
            // panel_blueLumInLight
            // 
            this.panel_blueLumInLight.Controls.Add(this.numericUpDown_blueLumInLight);
            this.panel_blueLumInLight.Dock = DockStyle.Fill;
            this.panel_blueLumInLight.Location = new Point(528, 183);
            this.panel_blueLumInLight.Margin = new Padding(4);
            this.panel_blueLumInLight.Name = "panel_blueLumInLight";
            this.panel_blueLumInLight.Size = new Size(95, 59);
            this.panel_blueLumInLight.TabIndex = 11;
            // 
            // numericUpDown_blueLumInLight
            // 
            this.numericUpDown_blueLumInLight.DecimalPlaces = 1;
            this.numericUpDown_blueLumInLight.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_blueLumInLight.Location = new Point(11, 11);
            this.numericUpDown_blueLumInLight.Margin = new Padding(4);
            this.numericUpDown_blueLumInLight.Name = "numericUpDown_blueLumInLight";
            this.numericUpDown_blueLumInLight.Size = new Size(75, 25);
            this.numericUpDown_blueLumInLight.TabIndex = 28;
            this.numericUpDown_blueLumInLight.ValueChanged += new EventHandler(this.numericUpDown_blueLumInLight_ValueChanged);
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.radioButton_cyanInLight);
            this.panel22.Dock = DockStyle.Fill;
            this.panel22.Location = new Point(216, 4);
            this.panel22.Margin = new Padding(4);
            this.panel22.Name = "panel22";
            this.panel22.Size = new Size(96, 37);
            this.panel22.TabIndex = 14;
            // 
            // radioButton_cyanInLight
            // 
            this.radioButton_cyanInLight.Anchor = AnchorStyles.None;
            this.radioButton_cyanInLight.AutoSize = true;
            this.radioButton_cyanInLight.Location = new Point(17, 8);
            this.radioButton_cyanInLight.Margin = new Padding(4);
            this.radioButton_cyanInLight.Name = "radioButton_cyanInLight";
            this.radioButton_cyanInLight.Size = new Size(58, 19);
            this.radioButton_cyanInLight.TabIndex = 6;
            this.radioButton_cyanInLight.Text = "青色";
            this.radioButton_cyanInLight.UseVisualStyleBackColor = true;
            this.radioButton_cyanInLight.Click += new EventHandler(this.radioButton_cyan_Click);
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.label_blue);
            this.panel17.Dock = DockStyle.Fill;
            this.panel17.Location = new Point(4, 183);
            this.panel17.Margin = new Padding(4);
            this.panel17.Name = "panel17";
            this.panel17.Size = new Size(100, 59);
            this.panel17.TabIndex = 12;
            // 
            // label_blue
            // 
            this.label_blue.Anchor = AnchorStyles.None;
            this.label_blue.AutoSize = true;
            this.label_blue.Location = new Point(8, 21);
            this.label_blue.Margin = new Padding(4, 0, 4, 0);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new Size(82, 15);
            this.label_blue.TabIndex = 21;
            this.label_blue.Text = "蓝色亮度：";
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.radioButton_yellowInLight);
            this.panel23.Dock = DockStyle.Fill;
            this.panel23.Location = new Point(112, 4);
            this.panel23.Margin = new Padding(4);
            this.panel23.Name = "panel23";
            this.panel23.Size = new Size(96, 37);
            this.panel23.TabIndex = 14;
            // 
            // radioButton_yellowInLight
            // 
            this.radioButton_yellowInLight.AllowDrop = true;
            this.radioButton_yellowInLight.Anchor = AnchorStyles.None;
            this.radioButton_yellowInLight.AutoSize = true;
            this.radioButton_yellowInLight.Location = new Point(17, 8);
            this.radioButton_yellowInLight.Margin = new Padding(4);
            this.radioButton_yellowInLight.Name = "radioButton_yellowInLight";
            this.radioButton_yellowInLight.Size = new Size(58, 19);
            this.radioButton_yellowInLight.TabIndex = 4;
            this.radioButton_yellowInLight.Text = "黄色";
            this.radioButton_yellowInLight.UseVisualStyleBackColor = true;
            this.radioButton_yellowInLight.Click += new EventHandler(this.radioButton_yellow_Click);
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.label_green);
            this.panel18.Dock = DockStyle.Fill;
            this.panel18.Location = new Point(4, 116);
            this.panel18.Margin = new Padding(4);
            this.panel18.Name = "panel18";
            this.panel18.Size = new Size(100, 59);
            this.panel18.TabIndex = 12;
            // 
            // label_green
            // 
            this.label_green.Anchor = AnchorStyles.None;
            this.label_green.AutoSize = true;
            this.label_green.Location = new Point(8, 21);
            this.label_green.Margin = new Padding(4, 0, 4, 0);
            this.label_green.Name = "label_green";
            this.label_green.Size = new Size(82, 15);
            this.label_green.TabIndex = 22;
            this.label_green.Text = "绿色亮度：";
            // 
            // panel_redLumInLight
            // 
            this.panel_redLumInLight.Controls.Add(this.numericUpDown_redLumInLight);
            this.panel_redLumInLight.Dock = DockStyle.Fill;
            this.panel_redLumInLight.Location = new Point(528, 49);
            this.panel_redLumInLight.Margin = new Padding(4);
            this.panel_redLumInLight.Name = "panel_redLumInLight";
            this.panel_redLumInLight.Size = new Size(95, 59);
            this.panel_redLumInLight.TabIndex = 10;
            // 
            // numericUpDown_redLumInLight
            // 
            this.numericUpDown_redLumInLight.DecimalPlaces = 1;
            this.numericUpDown_redLumInLight.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_redLumInLight.Location = new Point(11, 14);
            this.numericUpDown_redLumInLight.Margin = new Padding(4);
            this.numericUpDown_redLumInLight.Name = "numericUpDown_redLumInLight";
            this.numericUpDown_redLumInLight.Size = new Size(75, 25);
            this.numericUpDown_redLumInLight.TabIndex = 15;
            this.numericUpDown_redLumInLight.ValueChanged += new EventHandler(this.numericUpDown_redLumInLight_ValueChanged);
            // 
            // panel_greenLumInLight
            // 
            this.panel_greenLumInLight.Controls.Add(this.numericUpDown_greenLumInLight);
            this.panel_greenLumInLight.Dock = DockStyle.Fill;
            this.panel_greenLumInLight.Location = new Point(528, 116);
            this.panel_greenLumInLight.Margin = new Padding(4);
            this.panel_greenLumInLight.Name = "panel_greenLumInLight";
            this.panel_greenLumInLight.Size = new Size(95, 59);
            this.panel_greenLumInLight.TabIndex = 11;
            // 
            // numericUpDown_greenLumInLight
            // 
            this.numericUpDown_greenLumInLight.DecimalPlaces = 1;
            this.numericUpDown_greenLumInLight.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_greenLumInLight.Location = new Point(11, 12);
            this.numericUpDown_greenLumInLight.Margin = new Padding(4);
            this.numericUpDown_greenLumInLight.Name = "numericUpDown_greenLumInLight";
            this.numericUpDown_greenLumInLight.Size = new Size(75, 25);
            this.numericUpDown_greenLumInLight.TabIndex = 27;
            this.numericUpDown_greenLumInLight.ValueChanged += new EventHandler(this.numericUpDown_greenLumInLight_ValueChanged);
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.label_red);
            this.panel14.Dock = DockStyle.Fill;
            this.panel14.Location = new Point(4, 49);
            this.panel14.Margin = new Padding(4);
            this.panel14.Name = "panel14";
            this.panel14.Size = new Size(100, 59);
            this.panel14.TabIndex = 11;
            // 
            // label_red
            // 
            this.label_red.Anchor = AnchorStyles.None;
            this.label_red.AutoSize = true;
            this.label_red.Location = new Point(8, 21);
            this.label_red.Margin = new Padding(4, 0, 4, 0);
            this.label_red.Name = "label_red";
            this.label_red.Size = new Size(82, 15);
            this.label_red.TabIndex = 20;
            this.label_red.Text = "红色亮度：";
            // 
            // label_matchInfo
            // 
            this.label_matchInfo.AutoEllipsis = true;
            this.tableLayoutPanel_mixColor.SetColumnSpan(this.label_matchInfo, 6);
            this.label_matchInfo.Dock = DockStyle.Fill;
            this.label_matchInfo.Location = new Point(4, 246);
            this.label_matchInfo.Margin = new Padding(4, 0, 4, 0);
            this.label_matchInfo.Name = "label_matchInfo";
            this.label_matchInfo.Size = new Size(619, 29);
            this.label_matchInfo.TabIndex = 7;
            this.label_matchInfo.Text = "提示：可以显示不同的颜色，观察手动调节的效果是否理想";
            this.label_matchInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox_singleAjust
            // 
            this.groupBox_singleAjust.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            this.groupBox_singleAjust.Controls.Add(this.tableLayoutPanel_manual);
            this.groupBox_singleAjust.ForeColor = SystemColors.ControlText;
            this.groupBox_singleAjust.Location = new Point(4, 4);
            this.groupBox_singleAjust.Margin = new Padding(4);
            this.groupBox_singleAjust.Name = "groupBox_singleAjust";
            this.groupBox_singleAjust.Padding = new Padding(4);
            this.groupBox_singleAjust.Size = new Size(635, 262);
            this.groupBox_singleAjust.TabIndex = 6;
            this.groupBox_singleAjust.TabStop = false;
            this.groupBox_singleAjust.Text = "红绿蓝色彩调节";
            // 
            // tableLayoutPanel_manual
            // 
            this.tableLayoutPanel_manual.BackColor = Color.Transparent;
            this.tableLayoutPanel_manual.ColumnCount = 5;
            this.tableLayoutPanel_manual.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 111F));
            this.tableLayoutPanel_manual.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_manual.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_manual.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_manual.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 102F));
            this.tableLayoutPanel_manual.Controls.Add(this.panel12, 1, 3);
            this.tableLayoutPanel_manual.Controls.Add(this.panel8, 4, 3);
            this.tableLayoutPanel_manual.Controls.Add(this.panel11, 1, 2);
            this.tableLayoutPanel_manual.Controls.Add(this.panel9, 4, 2);
            this.tableLayoutPanel_manual.Controls.Add(this.panel10, 1, 1);
            this.tableLayoutPanel_manual.Controls.Add(this.panel5, 3, 0);
            this.tableLayoutPanel_manual.Controls.Add(this.panel6, 2, 0);
            this.tableLayoutPanel_manual.Controls.Add(this.panel7, 4, 1);
            this.tableLayoutPanel_manual.Controls.Add(this.panel2, 0, 3);
            this.tableLayoutPanel_manual.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel_manual.Controls.Add(this.panel4, 1, 0);
            this.tableLayoutPanel_manual.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel_manual.Dock = DockStyle.Fill;
            this.tableLayoutPanel_manual.Location = new Point(4, 22);
            this.tableLayoutPanel_manual.Margin = new Padding(4);
            this.tableLayoutPanel_manual.Name = "tableLayoutPanel_manual";
            this.tableLayoutPanel_manual.RowCount = 4;
            this.tableLayoutPanel_manual.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel_manual.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_manual.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_manual.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_manual.Size = new Size(627, 236);
            this.tableLayoutPanel_manual.TabIndex = 9;
            // 
            // panel12
            // 
            this.tableLayoutPanel_manual.SetColumnSpan(this.panel12, 3);
            this.panel12.Controls.Add(this.pictureBox_HSIHue);
            this.panel12.Controls.Add(this.hScrollBar_hue);
            this.panel12.Dock = DockStyle.Fill;
            this.panel12.Location = new Point(115, 178);
            this.panel12.Margin = new Padding(4);
            this.panel12.Name = "panel12";
            this.panel12.Size = new Size(406, 54);
            this.panel12.TabIndex = 11;
            // 
            // pictureBox_HSIHue
            // 
            this.pictureBox_HSIHue.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.pictureBox_HSIHue.Image = Properties.Resources.RedHue;
            this.pictureBox_HSIHue.Location = new Point(29, 36);
            this.pictureBox_HSIHue.Margin = new Padding(4);
            this.pictureBox_HSIHue.Name = "pictureBox_HSIHue";
            this.pictureBox_HSIHue.Size = new Size(346, 12);
            this.pictureBox_HSIHue.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox_HSIHue.TabIndex = 10;
            this.pictureBox_HSIHue.TabStop = false;
            // 
            // hScrollBar_hue
            // 
            this.hScrollBar_hue.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.hScrollBar_hue.LargeChange = 1;
            this.hScrollBar_hue.Location = new Point(7, 9);
            this.hScrollBar_hue.Maximum = 1000;
            this.hScrollBar_hue.Name = "hScrollBar_hue";
            this.hScrollBar_hue.Size = new Size(390, 20);
            this.hScrollBar_hue.TabIndex = 9;
            this.hScrollBar_hue.Scroll += new ScrollEventHandler(this.hScrollBar_hue_Scroll);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.numericUpDown_hueInChroma);
            this.panel8.Dock = DockStyle.Fill;
            this.panel8.Location = new Point(529, 178);
            this.panel8.Margin = new Padding(4);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(94, 54);
            this.panel8.TabIndex = 10;
            // 
            // numericUpDown_hueInChroma
            // 
            this.numericUpDown_hueInChroma.DecimalPlaces = 1;
            this.numericUpDown_hueInChroma.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_hueInChroma.Location = new Point(8, 9);
            this.numericUpDown_hueInChroma.Margin = new Padding(4);
            this.numericUpDown_hueInChroma.Name = "numericUpDown_hueInChroma";
            this.numericUpDown_hueInChroma.Size = new Size(75, 25);
            this.numericUpDown_hueInChroma.TabIndex = 15;
            this.numericUpDown_hueInChroma.ValueChanged += new EventHandler(this.numericUpDown_hueInChroma_ValueChanged);
            // 
            // panel11
            // 
            this.tableLayoutPanel_manual.SetColumnSpan(this.panel11, 3);
            this.panel11.Controls.Add(this.pictureBox_HSISta);
            this.panel11.Controls.Add(this.hScrollBar_saturation);
            this.panel11.Dock = DockStyle.Fill;
            this.panel11.Location = new Point(115, 116);
            this.panel11.Margin = new Padding(4);
            this.panel11.Name = "panel11";
            this.panel11.Size = new Size(406, 54);
            this.panel11.TabIndex = 10;
            // 
            // pictureBox_HSISta
            // 
            this.pictureBox_HSISta.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.pictureBox_HSISta.Image = Properties.Resources.RedSta;
            this.pictureBox_HSISta.Location = new Point(29, 39);
            this.pictureBox_HSISta.Margin = new Padding(4);
            this.pictureBox_HSISta.Name = "pictureBox_HSISta";
            this.pictureBox_HSISta.Size = new Size(346, 12);
            this.pictureBox_HSISta.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox_HSISta.TabIndex = 11;
            this.pictureBox_HSISta.TabStop = false;
            // 
            // hScrollBar_saturation
            // 
            this.hScrollBar_saturation.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.hScrollBar_saturation.LargeChange = 1;
            this.hScrollBar_saturation.Location = new Point(7, 11);
            this.hScrollBar_saturation.Maximum = 1000;
            this.hScrollBar_saturation.Name = "hScrollBar_saturation";
            this.hScrollBar_saturation.Size = new Size(390, 20);
            this.hScrollBar_saturation.TabIndex = 8;
            this.hScrollBar_saturation.Scroll += new ScrollEventHandler(this.hScrollBar_saturation_Scroll);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.numericUpDown_saturationInChroma);
            this.panel9.Dock = DockStyle.Fill;
            this.panel9.Location = new Point(529, 116);
            this.panel9.Margin = new Padding(4);
            this.panel9.Name = "panel9";
            this.panel9.Size = new Size(94, 54);
            this.panel9.TabIndex = 10;
            // 
            // numericUpDown_saturationInChroma
            // 
            this.numericUpDown_saturationInChroma.DecimalPlaces = 1;
            this.numericUpDown_saturationInChroma.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_saturationInChroma.Location = new Point(8, 9);
            this.numericUpDown_saturationInChroma.Margin = new Padding(4);
            this.numericUpDown_saturationInChroma.Name = "numericUpDown_saturationInChroma";
            this.numericUpDown_saturationInChroma.Size = new Size(75, 25);
            this.numericUpDown_saturationInChroma.TabIndex = 15;
            this.numericUpDown_saturationInChroma.ValueChanged += new EventHandler(this.numericUpDown_saturationInChroma_ValueChanged);
            // 
            // panel10
            // 
            this.tableLayoutPanel_manual.SetColumnSpan(this.panel10, 3);
            this.panel10.Controls.Add(this.pictureBox_HSILum);
            this.panel10.Controls.Add(this.hScrollBar_intensity);
            this.panel10.Dock = DockStyle.Fill;
            this.panel10.Location = new Point(115, 54);
            this.panel10.Margin = new Padding(4);
            this.panel10.Name = "panel10";
            this.panel10.Size = new Size(406, 54);
            this.panel10.TabIndex = 9;
            // 
            // pictureBox_HSILum
            // 
            this.pictureBox_HSILum.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.pictureBox_HSILum.Image = Properties.Resources.RedLum;
            this.pictureBox_HSILum.Location = new Point(29, 37);
            this.pictureBox_HSILum.Margin = new Padding(4);
            this.pictureBox_HSILum.Name = "pictureBox_HSILum";
            this.pictureBox_HSILum.Size = new Size(346, 12);
            this.pictureBox_HSILum.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox_HSILum.TabIndex = 11;
            this.pictureBox_HSILum.TabStop = false;
            // 
            // hScrollBar_intensity
            // 
            this.hScrollBar_intensity.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.hScrollBar_intensity.LargeChange = 1;
            this.hScrollBar_intensity.Location = new Point(7, 11);
            this.hScrollBar_intensity.Maximum = 1000;
            this.hScrollBar_intensity.Name = "hScrollBar_intensity";
            this.hScrollBar_intensity.Size = new Size(390, 20);
            this.hScrollBar_intensity.TabIndex = 10;
            this.hScrollBar_intensity.Scroll += new ScrollEventHandler(this.hScrollBar_brightness_Scroll);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.radioButton_blue);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Location = new Point(391, 4);
            this.panel5.Margin = new Padding(4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(130, 42);
            this.panel5.TabIndex = 10;
            // 
            // radioButton_blue
            // 
            this.radioButton_blue.Anchor = AnchorStyles.None;
            this.radioButton_blue.AutoSize = true;
            this.radioButton_blue.Location = new Point(35, 11);
            this.radioButton_blue.Margin = new Padding(4);
            this.radioButton_blue.Name = "radioButton_blue";
            this.radioButton_blue.Size = new Size(58, 19);
            this.radioButton_blue.TabIndex = 3;
            this.radioButton_blue.Text = "蓝色";
            this.radioButton_blue.UseVisualStyleBackColor = true;
            this.radioButton_blue.Click += new EventHandler(this.radioButton_blue_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.radioButton_green);
            this.panel6.Dock = DockStyle.Fill;
            this.panel6.Location = new Point(253, 4);
            this.panel6.Margin = new Padding(4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(130, 42);
            this.panel6.TabIndex = 10;
            // 
            // radioButton_green
            // 
            this.radioButton_green.Anchor = AnchorStyles.None;
            this.radioButton_green.AutoSize = true;
            this.radioButton_green.Location = new Point(35, 11);
            this.radioButton_green.Margin = new Padding(4);
            this.radioButton_green.Name = "radioButton_green";
            this.radioButton_green.Size = new Size(58, 19);
            this.radioButton_green.TabIndex = 2;
            this.radioButton_green.Text = "绿色";
            this.radioButton_green.UseVisualStyleBackColor = true;
            this.radioButton_green.Click += new EventHandler(this.radioButton_green_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.numericUpDown_intensityInChroma);
            this.panel7.Dock = DockStyle.Fill;
            this.panel7.Location = new Point(529, 54);
            this.panel7.Margin = new Padding(4);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(94, 54);
            this.panel7.TabIndex = 9;
            // 
            // numericUpDown_intensityInChroma
            // 
            this.numericUpDown_intensityInChroma.DecimalPlaces = 1;
            this.numericUpDown_intensityInChroma.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_intensityInChroma.Location = new Point(8, 9);
            this.numericUpDown_intensityInChroma.Margin = new Padding(4);
            this.numericUpDown_intensityInChroma.Name = "numericUpDown_intensityInChroma";
            this.numericUpDown_intensityInChroma.Size = new Size(75, 25);
            this.numericUpDown_intensityInChroma.TabIndex = 14;
            this.numericUpDown_intensityInChroma.ValueChanged += new EventHandler(this.numericUpDown_intensityInChroma_ValueChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label_hue);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(4, 178);
            this.panel2.Margin = new Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(103, 54);
            this.panel2.TabIndex = 10;
            // 
            // label_hue
            // 
            this.label_hue.Anchor = AnchorStyles.None;
            this.label_hue.AutoSize = true;
            this.label_hue.Location = new Point(24, 20);
            this.label_hue.Margin = new Padding(4, 0, 4, 0);
            this.label_hue.Name = "label_hue";
            this.label_hue.Size = new Size(52, 15);
            this.label_hue.TabIndex = 6;
            this.label_hue.Text = "色调：";
            this.label_hue.MouseEnter += new EventHandler(this.label_hue_MouseEnter);
            this.label_hue.MouseLeave += new EventHandler(this.label_hue_MouseLeave);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label_luminance);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(4, 54);
            this.panel3.Margin = new Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(103, 54);
            this.panel3.TabIndex = 10;
            // 
            // label_luminance
            // 
            this.label_luminance.Anchor = AnchorStyles.None;
            this.label_luminance.AutoSize = true;
            this.label_luminance.Location = new Point(24, 20);
            this.label_luminance.Margin = new Padding(4, 0, 4, 0);
            this.label_luminance.Name = "label_luminance";
            this.label_luminance.Size = new Size(52, 15);
            this.label_luminance.TabIndex = 14;
            this.label_luminance.Text = "亮度：";
            this.label_luminance.MouseEnter += new EventHandler(this.label_luminance_MouseEnter);
            this.label_luminance.MouseLeave += new EventHandler(this.label_luminance_MouseLeave);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.radioButton_red);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(115, 4);
            this.panel4.Margin = new Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(130, 42);
            this.panel4.TabIndex = 9;
            // 
            // radioButton_red
            // 
            this.radioButton_red.AccessibleRole = AccessibleRole.None;
            this.radioButton_red.Anchor = AnchorStyles.None;
            this.radioButton_red.AutoSize = true;
            this.radioButton_red.Checked = true;
            this.radioButton_red.Location = new Point(35, 11);
            this.radioButton_red.Margin = new Padding(4);
            this.radioButton_red.Name = "radioButton_red";
            this.radioButton_red.Size = new Size(58, 19);
            this.radioButton_red.TabIndex = 1;
            this.radioButton_red.TabStop = true;
            this.radioButton_red.Text = "红色";
            this.radioButton_red.UseVisualStyleBackColor = true;
            this.radioButton_red.Click += new EventHandler(this.radioButton_red_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_saturation);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(4, 116);
            this.panel1.Margin = new Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(103, 54);
            this.panel1.TabIndex = 9;
            // 
            // label_saturation
            // 
            this.label_saturation.Anchor = AnchorStyles.None;
            this.label_saturation.AutoSize = true;
            this.label_saturation.Location = new Point(16, 20);
            this.label_saturation.Margin = new Padding(4, 0, 4, 0);
            this.label_saturation.Name = "label_saturation";
            this.label_saturation.Size = new Size(67, 15);
            this.label_saturation.TabIndex = 4;
            this.label_saturation.Text = "饱和度：";
            this.label_saturation.MouseEnter += new EventHandler(this.label_saturation_MouseEnter);
            this.label_saturation.MouseLeave += new EventHandler(this.label_saturation_MouseLeave);
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Cy";
            this.dataGridViewTextBoxColumn6.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Width = 60;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Cx";
            this.dataGridViewTextBoxColumn5.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Width = 60;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "亮度";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 60;
            // 
            // dataGridViewButtonColumn2
            // 
            this.dataGridViewButtonColumn2.HeaderText = "颜色";
            this.dataGridViewButtonColumn2.MinimumWidth = 6;
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.Width = 60;
            // 
            // tableLayoutPanel_chroma
            // 
            this.tableLayoutPanel_chroma.ColumnCount = 1;
            this.tableLayoutPanel_chroma.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_chroma.Controls.Add(this.groupBox_rgbMatch, 0, 1);
            this.tableLayoutPanel_chroma.Controls.Add(this.groupBox_singleAjust, 0, 0);
            this.tableLayoutPanel_chroma.Dock = DockStyle.Fill;
            this.tableLayoutPanel_chroma.Location = new Point(0, 0);
            this.tableLayoutPanel_chroma.Margin = new Padding(4);
            this.tableLayoutPanel_chroma.Name = "tableLayoutPanel_chroma";
            this.tableLayoutPanel_chroma.RowCount = 2;
            this.tableLayoutPanel_chroma.RowStyles.Add(new RowStyle(SizeType.Percent, 46.72131F));
            this.tableLayoutPanel_chroma.RowStyles.Add(new RowStyle(SizeType.Percent, 53.27869F));
            this.tableLayoutPanel_chroma.Size = new Size(643, 579);
            this.tableLayoutPanel_chroma.TabIndex = 8;
            // 
            // toolTip_info
            // 
            this.toolTip_info.IsBalloon = true;
            this.toolTip_info.ShowAlways = true;
            this.toolTip_info.ToolTipIcon = ToolTipIcon.Info;
            // 
            // UC_HSIManager
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.Controls.Add(this.tableLayoutPanel_chroma);
            this.Margin = new Padding(4);
            this.Name = "UC_HSIManager";
            this.Size = new Size(643, 579);
            this.groupBox_rgbMatch.ResumeLayout(false);
            this.tableLayoutPanel_mixColor.ResumeLayout(false);
            this.panel_blueInLight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_blueLum)).EndInit();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel_greenInLight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_greenLum)).EndInit();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel_redInLight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_redLum)).EndInit();
            this.panel_blueLumInLight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueLumInLight)).EndInit();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel_redLumInLight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redLumInLight)).EndInit();
            this.panel_greenLumInLight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenLumInLight)).EndInit();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.groupBox_singleAjust.ResumeLayout(false);
            this.tableLayoutPanel_manual.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_HSIHue)).EndInit();
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hueInChroma)).EndInit();
            this.panel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_HSISta)).EndInit();
            this.panel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_saturationInChroma)).EndInit();
            this.panel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_HSILum)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_intensityInChroma)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel_chroma.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewButtonColumn dataGridViewButtonColumn2;
        private GroupBox groupBox_rgbMatch;
        private GroupBox groupBox_singleAjust;
        private TableLayoutPanel tableLayoutPanel_chroma;
        private TableLayoutPanel tableLayoutPanel_manual;
        private Panel panel4;
        private Panel panel2;
        private Label label_hue;
        private Panel panel3;
        private Label label_luminance;
        private Panel panel1;
        private Label label_saturation;
        private Panel panel5;
        private RadioButton radioButton_blue;
        private Panel panel6;
        private RadioButton radioButton_green;
        private RadioButton radioButton_red;
        private Panel panel9;
        private Panel panel8;
        private Panel panel7;
        private Panel panel10;
        private Panel panel12;
        /// <summary>
        /// Manual group bars; their positions map to HSI through the switcher methods.
        /// </summary>
        private HScrollBar hScrollBar_hue;
        private Panel panel11;
        private HScrollBar hScrollBar_saturation;
        private HScrollBar hScrollBar_intensity;
        private TableLayoutPanel tableLayoutPanel_mixColor;
        private Panel panel_blueInLight;
        /// <summary>
        /// Channel bars of the mix group, each 0..1000 for I 0..1/3.
        /// </summary>
        private HScrollBar hScrollBar_blueInLight;
        private Panel panel20;
        private RadioButton radioButton_whiteInLight;
        private Panel panel_greenInLight;
        private HScrollBar hScrollBar_greenInLight;
        private Panel panel21;
        private RadioButton radioButton_purpleInLight;
        private Panel panel_redInLight;
        private HScrollBar hScrollBar_redInLight;
        private Panel panel_blueLumInLight;
        private Panel panel22;
        private RadioButton radioButton_cyanInLight;
        private Panel panel17;
        private Label label_blue;
        private Panel panel23;
        private RadioButton radioButton_yellowInLight;
        private Panel panel18;
        private Label label_green;
        private Panel panel_redLumInLight;
        private Panel panel_greenLumInLight;
        private Panel panel14;
        private Label label_red;
        private Label label_matchInfo;
        /// <summary>
        /// Balloon tooltip whose text the label MouseEnter and MouseLeave handlers set and clear.
        /// </summary>
        private ToolTip toolTip_info;
        private PictureBox pictureBox_HSIHue;
        private PictureBox pictureBox_HSISta;
        private PictureBox pictureBox_HSILum;
        private PictureBox pictureBox_blueLum;
        private PictureBox pictureBox_greenLum;
        private PictureBox pictureBox_redLum;
        /// <summary>
        /// Number boxes that mirror the bars; SetCancellationEvent and SetRegisterEvent toggle
        /// their ValueChanged handlers.
        /// </summary>
        private NumericUpDown numericUpDown_blueLumInLight;
        private NumericUpDown numericUpDown_redLumInLight;
        private NumericUpDown numericUpDown_greenLumInLight;
        private NumericUpDown numericUpDown_hueInChroma;
        private NumericUpDown numericUpDown_saturationInChroma;
        private NumericUpDown numericUpDown_intensityInChroma;

        #endregion

    }
}

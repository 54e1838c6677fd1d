/*
 * Connects the LS9928 extension panel's controls to its property object _extendProperty. Most
 * handlers return while _isChangeValue is set or no property object is bound; otherwise they copy
 * the edited value into a field of _extendProperty and call that object's matching Update/Set
 * method. _isChangeValue is the shared flag that methods filling controls from data
 * (UpdateRelatedParam, UpdateLowGrayCompsetion, SetStartScanAndStartColor) hold while they write,
 * so most change handlers skip those writes. Some edits cascade: bank preset, gray or leakage
 * index, refresh or clock changes recompute defaults and redraw through initilize, UpdataParam or
 * UpdataGamma. The RGB gain scroll bars and text boxes mirror each other and send all three gains
 * together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipFile;
using SyveTra.GigabitSystem.ChipLS9928;
using Nova.Windows.Forms;
using LCT;
using SyveTra.GigabitSystem.Common;
using Nova;
using SyveTra.GigabitSystem.UI;
using Nova.Control;
using System.ComponentModel.Composition;
using Nova.Resource.Language;
namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_LS9928Extend : UC_ChipExtendBase
    {
        #region UC_9929响应事件
        /// <summary>
        /// 设置全局缓存值
        /// </summary>
        private void numericUpDown_StartColorTwo_ValueChanged(object sender, EventArgs e)
        {
            // Each start-color spinner runs the same two calls in the same order: SetStartColor
            // first, then SetBankPreset.
            SetStartColor();
            SetBankPreset();
        }

        /// <summary>
        /// 设置全局缓存值
        /// </summary>
        private void numericUpDown_StartColorThree_ValueChanged(object sender, EventArgs e)
        {
            SetStartColor();
            SetBankPreset();
        }

        /// <summary>
        /// 设置全局缓存值
        /// </summary>
        private void numericUpDown_StartColorFour_ValueChanged(object sender, EventArgs e)
        {
            SetStartColor();
            SetBankPreset();
        }

        /// <summary>
        /// 设置全局缓存值
        /// </summary>
        private void numericUpDown_StartScanOne_ValueChanged(object sender, EventArgs e)
        {
            // Each start-scan spinner runs SetStartScan followed by SetBankPreset, mirroring the
            // start-color handlers.
            SetStartScan();
            SetBankPreset();
        }

        /// <summary>
        /// 设置全局缓存值
        /// </summary>
        private void numericUpDown_StartScanTwo_ValueChanged(object sender, EventArgs e)
        {
            SetStartScan();
            SetBankPreset();
        }

        /// <summary>
        /// 设置全局缓存值
        /// </summary>
        private void numericUpDown_StartScanThree_ValueChanged(object sender, EventArgs e)
        {
            SetStartScan();
            SetBankPreset();
        }

        /// <summary>
        /// 设置全局缓存值
        /// </summary>
        private void numericUpDown_StartScanFour_ValueChanged(object sender, EventArgs e)
        {
            SetStartScan();
            SetBankPreset();
        }
        #endregion 设置参数


        #region 低灰处理


        private void textBox_redJumpTwo_TextChanged(object sender, EventArgs e)
        {
            double temVal = 0.0;
            if (!double.TryParse(textBox_redJumpTwo.Text, out temVal))
            {
                return;
            }
            // The index tells UpdateSetError which red box changed: 0 for the second box, 1 for
            // the third and 2 for the fourth, as the handlers below pass.
            SetErrorRed(0);
        }


        #region 函数xf



        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="lsData"></param>
        private void UpdateLowGrayCompsetion(ChipLS9928ExtendProperty lsData)
        {
            // A null data object leaves the boxes untouched and the flag unchanged.
            if (lsData == null)
            {
                return;
            }
            // Holding _isChangeValue while the boxes are written makes SetErrorRed/Green/Blue
            // return at once when the TextChanged handlers fire. Otherwise this method, called
            // from those methods, would start them again.
            _isChangeValue = true;

            // Only the second jump value of each color is written back; the first, third and
            // fourth boxes keep their text.
            textBox_redJumpTwo.Text = lsData.RedJumpTwo.ToString();
            textBox_greenJumpTwo.Text = lsData.GreenJumpTwo.ToString();
            textBox_blueJumpTwo.Text = lsData.BlueJumpTwo.ToString();

            // The flag is reset to false, not restored to an earlier value. Nesting this call
            // inside another region that sets the flag would end that region's suppression early.
            _isChangeValue = false;
        }


        /// <summary>
        /// 设置错误红
        /// </summary>
        /// <param name="flag"></param>
        private void SetErrorRed(int flag)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            double redJumpOne = Convert.ToDouble(textBox_redJumpOne.Text);
            double redJumpTwo = Convert.ToDouble(textBox_redJumpTwo.Text);
            double redJumpThree = Convert.ToDouble((textBox_redJumpThree.Text));
            double redJumpFour = Convert.ToDouble(textBox_redJumpFour.Text);
            if (_extendProperty != null)
            {
                _extendProperty.RedJumpOne = redJumpOne;
                _extendProperty.RedJumpTwo = redJumpTwo;
                _extendProperty.RedJumpThree = redJumpThree;
                _extendProperty.RedJumpFour = redJumpFour;
                // UpdateSetError gets the index of the edited box (0 to 2) together with all four
                // current red values, after they are stored on the property object.
                _extendProperty.UpdateSetError(flag, redJumpOne, redJumpTwo, redJumpThree, redJumpFour);

                // After the update, the gamma controls and the second jump boxes are rewritten so
                // they show what the property object holds now.
                UpdateGammaParam();
                UpdateLowGrayCompsetion(_extendProperty);
            }

        }

        /// <summary>
        /// 更新display  gamma参数
        /// </summary>
        private void UpdateGammaParam()
        {
            // Skipped while the flag is set. The flag is not set during these writes, so when a
            // text or value actually changes, the minimum-gamma and gamma-step handlers run and
            // send that value to _extendProperty again.
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            textBox_minGama.Text = _extendProperty.GammaStartValue.ToString();
            textBox_MaxGama.Text = _extendProperty.GammaMaxValue.ToString();
            textBox_contrast.Text = _extendProperty.ContrastValue.ToString();
            // NumericUpDown.Value throws ArgumentOutOfRangeException if GammaShift lies outside
            // the control's Minimum..Maximum.
            textBox_GammaStep.Value = (decimal)(_extendProperty.GammaShift);
        }
        /// <summary>
        /// 设置错误值
        /// </summary>
        private void SetErrorGreen(int flag)
        {
            // Green counterpart of SetErrorRed: same guard, the same four-box read that must
            // parse, the same UpdateSetError call and the same follow-up refreshes.
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            double greenJumpOne = Convert.ToDouble((textBox_greenJumpOne.Text));
            double greenJumpTwo = Convert.ToDouble(textBox_greenJumpTwo.Text);
            double greenJumpThree = Convert.ToDouble((textBox_greenJumpThree.Text));
            double greenJumpFour = Convert.ToDouble((textBox_greenJumpFour.Text));
            if (_extendProperty != null)
            {
                _extendProperty.GreenJumpOne = greenJumpOne;
                _extendProperty.GreenJumpTwo = greenJumpTwo;
                _extendProperty.GreenJumpThree = greenJumpThree;
                _extendProperty.GreenJumpFour = greenJumpFour;
                _extendProperty.UpdateSetError(flag, greenJumpOne, greenJumpTwo, greenJumpThree, greenJumpFour);

                UpdateGammaParam();
                UpdateLowGrayCompsetion(_extendProperty);
            }

        }

        /// <summary>
        /// 设置错误值
        /// </summary>
        private void SetErrorBlue(int flag)
        {
            // Blue counterpart of SetErrorRed, with the same guard, parsing rule and refresh
            // order.
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            double blueJumpOne = Convert.ToDouble((textBox_blueJumpOne.Text));
            double blueJumpTwo = Convert.ToDouble((textBox_blueJumpTwo.Text));
            double blueJumpThree = Convert.ToDouble((textBox_blueJumpThree.Text));
            double blueJumpFour = Convert.ToDouble((textBox_blueJumpFour.Text));
            if (_extendProperty != null)
            {
                _extendProperty.BlueJumpOne = blueJumpOne;
                _extendProperty.BlueJumpTwo = blueJumpTwo;
                _extendProperty.BlueJumpThree = blueJumpThree;
                _extendProperty.BlueJumpFour = blueJumpFour;
                _extendProperty.UpdateSetError(flag, blueJumpOne, blueJumpTwo, blueJumpThree, blueJumpFour);
                UpdateGammaParam();
                UpdateLowGrayCompsetion(_extendProperty);
            }
        }




        #endregion


        private void textBox_redJumpThree_TextChanged(object sender, EventArgs e)
        {
            double temVal = 0.0;
            if (!double.TryParse(textBox_redJumpThree.Text, out temVal))
            {
                return;
            }
            // Index 1 marks the third red box.
            SetErrorRed(1);
        }

        private void textBox_redJumpFour_TextChanged(object sender, EventArgs e)
        {
            double temVal = 0.0;
            if (!double.TryParse(textBox_redJumpFour.Text, out temVal))
            {
                return;
            }
            // Index 2 marks the fourth red box.
            SetErrorRed(2);
        }

        private void textBox_greenJumpTwo_TextChanged(object sender, EventArgs e)
        {
            double temVal = 0.0;
            if (!double.TryParse(textBox_greenJumpTwo.Text, out temVal))
            {
                return;
            }
            SetErrorGreen(0);
        }

        private void textBox_greenJumpThree_TextChanged(object sender, EventArgs e)
        {
            double temVal = 0.0;
            if (!double.TryParse(textBox_greenJumpThree.Text, out temVal))
            {
                return;
            }
            SetErrorGreen(1);
        }

        private void textBox_greenJumpFour_TextChanged(object sender, EventArgs e)
        {
            // This handler, like the second and third blue ones, checks _isChangeValue before
            // parsing; SetErrorGreen checks it again.
            if (_isChangeValue)
            {
                return;
            }

            double temVal = 0.0;
            if (!double.TryParse(textBox_greenJumpFour.Text, out temVal))
            {
                return;
            }
            SetErrorGreen(2);
        }

        private void textBox_blueJumpTwo_TextChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }

            double temVal = 0.0;
            if (!double.TryParse(textBox_blueJumpTwo.Text, out temVal))
            {
                return;
            }
            SetErrorBlue(0);
        }

        private void textBox_blueJumpThree_TextChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }

            double temVal = 0.0;
            if (!double.TryParse(textBox_blueJumpThree.Text, out temVal))
            {
                return;
            }
            SetErrorBlue(1);
        }

        /// <summary>
        /// Index 2 marks the fourth blue box; the flag check happens only inside SetErrorBlue.
        /// </summary>
        private void textBox_blueJumpFour_TextChanged(object sender, EventArgs e)
        {
            double temVal = 0.0;
            if (!double.TryParse(textBox_blueJumpFour.Text, out temVal))
            {
                return;
            }
            SetErrorBlue(2);
        }

        #endregion




        /// <summary>
        /// 驱动方式
        /// </summary>
        private void comboBoxWithTooltip_BankPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            // The index and the displayed text are both stored, and UpdateBankPreset takes them in
            // (text, index) order.
            int index = comboBoxWithTooltip_BankPreset.SelectedIndex;
            string str = comboBoxWithTooltip_BankPreset.Text;
            _extendProperty.BankPreset = index;
            _extendProperty.BankPresetStr = str;
            _extendProperty.UpdateBankPreset(str, index);
            //驱动方式更改之后 ，驱动补偿的值 也得更改

            GetDefaultConpensate();
            //必须更新 因为bankstat更改  显示情况也得更改
            _extendProperty.Initailize(true);
            // Order matters. GetDefaultConpensate has already written the new compensation into
            // textBox_Conpensate, and Initailize(true) rebuilds the property object's state before
            // initilize redraws the controls from it.
            initilize(_extendProperty);
        }
        #region 行播放模式
        /// <summary>
        /// 行播放模式
        /// </summary>
        private void numericUpDown_RowMergeMode_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            // The spinner value is stored in DutyRation and then sent with UpdateRowMergeMode.
            int value = (int)numericUpDown_RowMergeMode.Value;
            _extendProperty.DutyRation = value;
            _extendProperty.UpdateRowMergeMode(value);
        }
        #endregion

        #region 行循环参数

        /// <summary>
        /// Builds range labels from two limits. The low-gray offset range runs from valLow to 63,
        /// and the line-charge and error-begin labels show the sum as a lower bound. For example,
        /// valHight 3 and valLow 2 give "(2~63)" and "( &gt;=5)".
        /// </summary>
        private void SetminPulseLimit(int valHight, int valLow)
        {
            label_lowGrayOffsetCompsentionRange.Text = "(" + valLow.ToString() + "~63)";

            label_LineCharge9929.Text = "( >=" + (valHight + valLow).ToString() + ")";
            label_ErrorBegin.Text = "( >=" + (valHight + valLow).ToString() + ")";

            //chip9929固件源码：依据卡片扫描方式SCANMODE设置RS的最小值
            if (_extendProperty != null)
            {
                // When a property object is bound and SelectRowSwitch is 0, the line-charge label
                // is replaced by the fixed "(0~7)", overriding the sum written above.
                if (_extendProperty.SelectRowSwitch == 0)
                {
                    label_LineCharge9929.Text = "(0~7)";
                }
            }

        }
        #endregion
        #region 逐行


        /// <summary>
        /// 行输出延迟
        /// </summary>
        private void numericUpDown_LineClockPhase_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            // The spinner value is stored as LineClockPhase and sent. The default-clock button
            // below sets this spinner and so reaches here.
            int value = (int)numericUpDown_LineClockPhase.Value;
            _extendProperty.LineClockPhase = value;
            _extendProperty.UpdateLineClockPhase(value);
        }


        private void numericUpDown_LineOutPutDalay_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int value = (int)numericUpDown_LineOutPutDalay.Value;
            _extendProperty.LineOutPutDalay = value;

            // The stored field is LineOutPutDalay, and the value is sent through UpdateRowOEDelay.
            _extendProperty.UpdateRowOEDelay(value);
        }

        private void numericUpDown_TotalNumber_ValueChanged(object sender, EventArgs e)
        {
            // This handler also returns while _isIntial is set, so range or value changes made
            // while that flag is on are not sent.
            if (_isChangeValue || _extendProperty == null || _isIntial)
            {
                return;
            }
            int value = (int)numericUpDown_TotalNumber.Value;
            _extendProperty.TotalNumber = value;
            _extendProperty.UpdateTotalLine(value);
        }

        #endregion


        /// <summary>
        /// 切换行 设定开关
        /// </summary>
        private void comboBoxWithTooltip_LineDutyCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            // The selected index itself is the stored and sent value. If the selection is cleared,
            // -1 is passed on.
            int value = comboBoxWithTooltip_LineDutyCycle.SelectedIndex;
            _extendProperty.LineDutyCycle = value;
            _extendProperty.UpdateLineDutyRation(value);

        }




        /// <summary>
        /// 红色数据延迟
        /// </summary>
        private void numericUpDown_RedDataPhase_ValueChanged(object sender, System.EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            UpdateRGBPhase();
        }
        /// <summary>
        /// 更新  红色  数据延迟
        /// </summary>
        private void UpdateRGBPhase()
        {
            // Both phases are read and sent together, with a fixed 0 as the third argument, so
            // changing either spinner resends both.
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int red = (int)numericUpDown_RedDataPhase.Value;
            int green = (int)numericUpDown_GreenDataPhase.Value;

            _extendProperty.UpdateDataPhase(red, green, 0);
        }

        /// <summary>
        /// 绿色数据延迟
        /// </summary>
        private void numericUpDown_GreenDataPhase_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            // Repeats UpdateRGBPhase inline: red and green are read and sent with 0 as the third
            // value.
            int red = (int)numericUpDown_RedDataPhase.Value;
            int green = (int)numericUpDown_GreenDataPhase.Value;

            _extendProperty.UpdateDataPhase(red, green, 0);
        }

        #region 刷新模式
        /// <summary>
        /// 切换行 设定开关
        /// </summary>
        private void checkBox_RowJiangPing_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            // The checkbox becomes 1 when checked and 0 otherwise before it is stored and sent.
            int val = 0;
            if (checkBox_RowJiangPing.Checked)
            {
                val = 1;
            }
            _extendProperty.RowJiangPing = val;
            _extendProperty.UpdateRowJiangPing(val);
        }
        #endregion



        /// <summary>
        /// 驱动补偿
        /// </summary>
        private void crystalButton_Conpensate_Click(object sender, EventArgs e)
        {
            // The default compensation is reloaded through GetDefaultConpensate, which applies its
            // own guards.
            GetDefaultConpensate();
        }
        /// <summary>
        /// 获得驱动补偿的系统值
        /// </summary>
        private void GetDefaultConpensate()
        {
            // Reached from the button and after a bank preset change. It asks the property object
            // for its default compensation, stores it in CompensateValue and shows it in
            // textBox_Conpensate.
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            //没有之前  就从系统值获得就行
            double oeClock = _extendProperty.GetDefaultConpensate();
            _extendProperty.CompensateValue = oeClock;
            textBox_Conpensate.Text = oeClock.ToString();
        }
        /// <summary>
        /// 行时钟系统值
        /// </summary>
        private void crystalButton_LineClockPhaseDefual_Click(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            // A default outside 0..63 is ignored and the spinner keeps its value. A valid default
            // is written to the spinner, whose ValueChanged handler then stores it as
            // LineClockPhase and sends it.
            int temVal = _extendProperty.GetRowDefaultClock();
            if (temVal < 0 || temVal > 63)
            {
                return;
            }
            numericUpDown_LineClockPhase.Value = temVal;
        }

        #region 显示屏Shading Zone
        /// <summary>
        /// Shared by the three shading spinners. A change in any of them reads all three, stores
        /// them and sends them together.
        /// </summary>
        private void numericUpDownVal_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int val0 = (int)numericUpDownVal0.Value;
            int val1 = (int)numericUpDownVal1.Value;
            int val2 = (int)numericUpDownVal2.Value;
            _extendProperty.ShadowZeroVal0 = val0;
            _extendProperty.ShadowZeroVal1 = val1;
            _extendProperty.ShadowZeroVal2 = val2;
            int ret = _extendProperty.UpDateShadowZoneVal(val0, val1, val2);
        }
        #endregion

        private void checkBox_IsNewPcbVersion_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            // The checkbox state is stored first and then passed from the stored field to
            // SetNewPcbVersion.
            _extendProperty.IsNewPcbVersion = checkBox_IsNewPcbVersion.Checked;

            _extendProperty.SetNewPcbVersion(_extendProperty.IsNewPcbVersion);
        }
    
        #region 函数


        /// <summary>
        /// 换到另外一份数据了
        /// </summary>
        private void UpdateRelatedParam(ChipLS9928ExtendProperty lsData)
        {
            // Loads a different data set into the controls: the three column voltage spinners, the
            // compensation box and all twelve jump boxes. Null input leaves the controls
            // unchanged.
            if (lsData == null)
            {
                return;
            }
            // While the flag is set, the jump-box handlers either return at once or reach
            // SetErrorRed/Green/Blue or SetRGBJump, which return, so loading values does not send
            // them back.
            _isChangeValue = true;



            #region 像素管理


            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateOne, lsData.ColUpVoltageOne);
            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateTwo, lsData.ColUpVoltageTwo);
            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateThree, lsData.ColUpVoltageThree);


            #endregion 像素管理
            #region 行参数
            textBox_Conpensate.Text = lsData.CompensateValue.ToString();
            #endregion
            #region 错误处理
            // The twelve jump boxes are filled in red, green, blue order, four per color.
            textBox_redJumpOne.Text = lsData.RedJumpOne.ToString();
            textBox_redJumpTwo.Text = lsData.RedJumpTwo.ToString();
            textBox_redJumpThree.Text = lsData.RedJumpThree.ToString();
            textBox_redJumpFour.Text = lsData.RedJumpFour.ToString();
            textBox_greenJumpOne.Text = lsData.GreenJumpOne.ToString();
            textBox_greenJumpTwo.Text = lsData.GreenJumpTwo.ToString();
            textBox_greenJumpThree.Text = lsData.GreenJumpThree.ToString();
            textBox_greenJumpFour.Text = lsData.GreenJumpFour.ToString();
            textBox_blueJumpOne.Text = lsData.BlueJumpOne.ToString();
            textBox_blueJumpTwo.Text = lsData.BlueJumpTwo.ToString();
            textBox_blueJumpThree.Text = lsData.BlueJumpThree.ToString();
            textBox_blueJumpFour.Text = lsData.BlueJumpFour.ToString();
            #endregion 错误处理
            // The flag is cleared unconditionally at the end, like in UpdateLowGrayCompsetion.
            _isChangeValue = false;
        }


        #endregion

        #region 3D效果处理
 

        /// <summary>
        /// 3D参数
        /// </summary>
        private void numericUpDown_3DParam_ValueChanged(object sender, System.EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }
            int value = (int)numericUpDown_3DParam.Value;
            _extendProperty.UpDate3DParam(value);
            // The compensation box is rewritten from CompensateValue after the 3D update so it
            // shows the property object's current value.
            textBox_Conpensate.Text = _extendProperty.CompensateValue.ToString();
        }
        #endregion 面3D效果处理

        #region  高级参数
 

        #region 刷新频率
        /// <summary>
        /// 输出频率
        /// </summary>
        private void textBox_Frame_TextChanged(object sender, EventArgs e)
        {
            // Empty text returns at once. Non-integer text is replaced by "60", which raises
            // TextChanged again and runs this same handler with that value.
            if (textBox_Frame.Text == "")
            {
                return;
            }
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int ret = 0;
            if (!int.TryParse(textBox_Frame.Text, out ret))
            {
                textBox_Frame.Text = "60";
                return;

            }
            // Values below 30 stay in the box but are neither stored nor sent. For example, typing
            // "1", "12", "120" stops here twice, and only "120" is stored and sent.
            if (Convert.ToInt32(textBox_Frame.Text)<30)
            {

                return;

            }
            _extendProperty.FriedFreuquance = Convert.ToInt32(textBox_Frame.Text);
            _extendProperty.UpdateFieldFrequency(Convert.ToInt32(textBox_Frame.Text));
            

        }
        #endregion

        #region Gammna控制
        /// <summary>
        /// 最小Gammna值  资料中没有对应的寄存器号
        /// </summary>
        private void textBox_minGama_TextChanged(object sender, EventArgs e)
        {
            // Empty text is skipped. Non-integer text is replaced by "2", which re-enters this
            // handler. Unlike the frame box, there is no lower bound.
            if (_extendProperty == null || _isChangeValue || textBox_minGama.Text == "")
            {
                return;
            }
            int ret = 0;
            if (!int.TryParse(textBox_minGama.Text, out ret))
            {
                textBox_minGama.Text = "2";
                return;

            }
            _extendProperty.GammaStartValue = Convert.ToInt32(textBox_minGama.Text);
            _extendProperty.UpdateGammaStartValue(Convert.ToInt32(textBox_minGama.Text));

            // ContrastValue is read back after UpdateGammaStartValue, so the contrast box follows
            // each accepted start value.
            textBox_contrast.Text = _extendProperty.ContrastValue.ToString();

        }
        /// <summary>
        /// Gammna最小单位
        /// </summary>
        private void textBox_GammaStep_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            // The spinner's decimal value is converted to int before it is stored as GammaShift
            // and sent.
            _extendProperty.GammaShift = Convert.ToInt32(textBox_GammaStep.Value);
            _extendProperty.UpdateGammaLengthValue(Convert.ToInt32(textBox_GammaStep.Value));

        }
        /// <summary>
        /// 单板默认值
        /// </summary>
        private void crystalButton_DefaultGamma_Click(object sender, EventArgs e)
        {
            // Called both from the button and, with null arguments, from the gray-select handler.
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }
            //更新
            UpdataGamma();

        }
        /// <summary>
        /// 从软件获得 更新gamana
        /// </summary>
        private void UpdataGamma()
        {

            // Has no null or flag check of its own, so callers must have a bound _extendProperty.
            // gammaShift must lie within textBox_GammaStep's range, or the assignment throws. When
            // the flag is clear, these writes run the min-gamma and gamma-step handlers, which
            // store and send the defaults.
            int minGammaStartValue, gammaShift;
            int ret = _extendProperty.GetGammaDefaultClock(out minGammaStartValue, out gammaShift);

            textBox_minGama.Text = minGammaStartValue.ToString();
            textBox_GammaStep.Value = gammaShift;
        }

        #endregion

        #region RGB排序

        private void comboBox_RGBSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            // The selected index is stored as RGBSQ and sent with UpdataSetRGBSeq.
            int ret = comboBox_RGBSort.SelectedIndex;
            _extendProperty.RGBSQ = ret;
            _extendProperty.UpdataSetRGBSeq(ret);

            //设置起始的offset和扫描
            SetStartScanAndStartColor(_extendProperty);

        }

        /// <summary>
        /// 设置起始列  和 起始偏移
        /// </summary>
        private void SetStartScanAndStartColor(ChipLS9928ExtendProperty lsData)
        {
            // _isChangeValue is held while the eight spinners are written. Each write still raises
            // that spinner's ValueChanged handler, which calls SetStartColor or SetStartScan and
            // then SetBankPreset. Each value must be within its spinner's Minimum..Maximum, or the
            // assignment throws.
            _isChangeValue = true;

            numericUpDown_StartColorOne.Value = lsData.StartColorOne;
            numericUpDown_StartColorTwo.Value = lsData.StartColorTwo;
            numericUpDown_StartColorThree.Value = lsData.StartColorThree;
            numericUpDown_StartColorFour.Value = lsData.StartColorFour;
            numericUpDown_StartScanOne.Value = lsData.StartScanOne;
            numericUpDown_StartScanTwo.Value = lsData.StartScanTwo;
            numericUpDown_StartScanThree.Value = lsData.StartScanThree;
            numericUpDown_StartScanFour.Value = lsData.StartScanFour;

            _isChangeValue = false;
        }

        #endregion




        #region 隔分校正参数

        private void comboBox_GraySelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }
            // Order matters. The index is stored and applied, the property object is copied into
            // the scan board's chip property, the related controls are refilled, and the gamma
            // defaults are reloaded last.
            int value = comboBox_GraySelect.SelectedIndex;
            _extendProperty.CurGrayIndex = value;
            _extendProperty.SetCurGrayIndex(value);

            // The as-cast gives null when ChipPropey is not a ChipLS9928ExtendProperty.
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipLS9928ExtendProperty);
            UpdateRelatedParam(_extendProperty);

            crystalButton_DefaultGamma_Click(null, null);
        }

        private void comboBox_LeakageTotal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }

            // Same sequence as the gray-select handler (store, apply, copy, refill) but without
            // the gamma reload.
            int value = comboBox_LeakageTotal.SelectedIndex;
            _extendProperty.CurLeakageIndex = value;
            _extendProperty.SetCurLeakageIndex(value);
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipLS9928ExtendProperty);
            UpdateRelatedParam(_extendProperty);
        }

        /// <summary>
        /// 限定输入范围：不超过63，不低于OE下限
        /// </summary>
        private void textBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Shared Validating handler; the sender must be a TextBox. The cast to int truncates
            // toward zero before comparing, so 63.9 stays as typed while 64.2 becomes "63". Values
            // below OELoLevel are raised to it, and unparsable text becomes "0". Cancel is never
            // set, so focus always moves on.
            TextBox textBox = (TextBox)sender;
            try
            {
                double temVal = Convert.ToDouble(textBox.Text.Trim());
                if ((int)temVal > 63)
                {
                    textBox.Text = "63";
                }
                else if ((int)temVal < _extendProperty.OELoLevel)
                {
                    textBox.Text = _extendProperty.OELoLevel.ToString();
                }
            }
            catch (Exception)
            {
                textBox.Text = "0";
            }
        }

        private void textBox_redJumpOne_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 限定输入范围：-64~64
        /// </summary>
        private void textBox_redJumpTwo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Clamps to -64..64 after truncation toward zero, so -64.5 stays as typed while -65
            // becomes "-64". Unparsable text becomes "0".
            TextBox textBox = (TextBox)sender;
            try
            {
                double temVal = Convert.ToDouble(textBox.Text.Trim());
                if ((int)temVal > 64)
                {
                    textBox.Text = "64";
                }
                else if ((int)temVal < -64)
                {
                    textBox.Text = "-64";
                }
            }
            catch (Exception)
            {
                textBox.Text = "0";
            }
        }

        /// <summary>
        /// 显示Gamma参数区
        /// </summary>
        private void checkBox_GammaParameter_CheckedChanged(object sender, EventArgs e)
        {
            // Only toggles the panel's visibility; nothing is sent.
            panel_GammaParan.Visible = checkBox_GammaParameter.Checked;
        }

        /// <summary>
        /// 最大亮度值
        /// </summary>
        private void numericUpDown_maxBrightValue_ValueChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }
            // The spinner value is sent through UpdateMaxBright without being stored in a field
            // here.
            _extendProperty.UpdateMaxBright((int)numericUpDown_maxBrightValue.Value);

        }
        #endregion

        #endregion

        #region 更改参数 同步
        /// <summary>
        /// 主要完成：1更新读取后的寄存器Tag值  2:把相应的值显示到控件上
        /// </summary>
        private void UpdataParam()
        {
            // ApplyData runs first, then initilize redraws the controls from _extendProperty. Both
            // are skipped while the flag is set or no object is bound.
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }
            

            ApplyData();
            initilize(_extendProperty);
        }


        #region 特殊高级参数更新
      
        /// <summary>
        /// 设置低灰级数更新事件
        /// </summary>
        private void comboBox_highNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }

            // Convert.ToInt32 on SelectedItem requires numeric items; a null selection converts to
            // 0.
            int temVal = Convert.ToInt32(comboBox_highNumber.SelectedItem); ;
            _extendProperty.HighNumber = temVal;
            _extendProperty.UpdateHighNumber(temVal);
            //低灰级数更改是 初级化显示  根据扫描方式 数字应该<=512 但是默认是512
            initilize(_extendProperty);
            // UpdataGamma runs after initilize, so the gamma defaults it writes replace what
            // initilize put in the min-gamma and gamma-step controls.
            UpdataGamma();

        }
        /// <summary>s  
        /// 9929起始刷新率
        /// </summary>
        private void comboBox_StartRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }

            // The selected item is converted and stored in the same way as the low-gray count,
            // then sent with UpdateStartRefresh.
            int temVal = Convert.ToInt32(comboBox_StartRefresh.SelectedItem);
            _extendProperty.StarRefreshRate = temVal;
            _extendProperty.UpdateStartRefresh(temVal);
            //更新到显示屏
            UpdataParam();
            //更新gamma参数   更改45/55时候
            UpdataGamma();
        }

        /// <summary>
        /// 简化模式
        /// </summary>
        private void checkBox_Is9929Simplied_CheckedChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }
            // The checkbox state is stored as IsSimplyfy and passed from that field to
            // SetJianMode.
            _extendProperty.IsSimplyfy = checkBox_Is9929Simplied.Checked;
            _extendProperty.SetJianMode(_extendProperty.IsSimplyfy);
        }

        /// <summary>
        /// 高频刷新模式
        /// </summary>
        private void checkBox_HighFrequence_CheckedChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }
            int val = 0;
            if (checkBox_HighFrequence.Checked)
            {
                val = 1;
            }
            // The status (1 when checked, 0 otherwise) is stored and sent before GetDefaultClock
            // is asked for a clock value.
            _extendProperty.HighFrequenceStatus = val;
            _extendProperty.UpdateHighFrequenceStatus(val);
            //高频  默认时钟设置 32  低频  默认时钟设置54 还会触发更新显示
           int vall= _extendProperty.GetDefaultClock();
           // ClockPhase is set from the default read after the status change, and UpdataParam then
           // applies and redraws everything.
           _extendProperty.ClockPhase = vall;
            //到  参数显示区 
            UpdataParam();
         
        }


        /// <summary>
        /// 系统时钟
        /// </summary>
        private void textBox_sysClkAndPhase_TextChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }
            // Here the flag check comes before the empty-text check. Non-integer text is replaced
            // by "125", which re-enters this handler.
            if (textBox_sysClkAndPhase.Text == "")
            {
                return;
            }
            int ret = 0;
            if (!int.TryParse(textBox_sysClkAndPhase.Text, out ret))
            {
                textBox_sysClkAndPhase.Text = "125";
                return;

            }

            _extendProperty.SystemClock = Convert.ToInt32(textBox_sysClkAndPhase.Text);
            // Once the clock is stored and sent, the gamma defaults are reloaded through
            // UpdataGamma.
            _extendProperty.UpdateSystemClock(Convert.ToInt32(textBox_sysClkAndPhase.Text));
            //更改Gamma参数
            UpdataGamma();

        }
        /// <summary>
        /// RGB三色偏差 都在这里
        /// </summary>
        #region double 型处理更改值 
        /// <summary>
        /// Red
        /// </summary>
        private void textBox_redJumpOne_TextChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }

            double temVal = 0.0;
            if (!double.TryParse(textBox_redJumpOne.Text, out temVal))
            {
                return;
            }
            // The first jump box of each color goes through SetRGBJump instead of
            // SetErrorRed/Green/Blue. The parse only gates the call.
            SetRGBJump();

        }
        /// <summary>
        /// 绿色
        /// </summary>
        private void textBox_greenJumpOne_TextChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }

            double temVal = 0.0;
            if (!double.TryParse(textBox_greenJumpOne.Text, out temVal))
            {
                return;
            }
            SetRGBJump();

        }
        /// <summary>
        /// 蓝色
        /// </summary>
        private void textBox_blueJumpOne_TextChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }

            double temVal = 0.0;
            if (!double.TryParse(textBox_blueJumpOne.Text, out temVal))
            {
                return;
            }
            SetRGBJump();

        }
        #endregion
        #endregion



        /// <summary>
        /// 更新总行数显示区域
        /// </summary>
        private void UpdateTotalNumberShow(DecodeType decodeType)
        {
            // Copies the spinner's current visibility and range, and the label text, into an
            // LSExtendUI. GetTotalNumberShowValue adjusts it for the decode type, and the result
            // is applied back.
            LSExtendUI lsExtendUI = new LSExtendUI();
            lsExtendUI.IsVisible = numericUpDown_TotalNumber.Visible;
            lsExtendUI.TotalMaxValue = (int)numericUpDown_TotalNumber.Maximum;
            lsExtendUI.TotalMinValue = (int)numericUpDown_TotalNumber.Minimum;
            lsExtendUI.LableStr = label_TotalNumber.Text;

            //根据解码芯片更新显示
            GetTotalNumberShowValue(decodeType, ref lsExtendUI);
            // The label, the range label and the spinner always share one visibility.
            label_TotalNumber.Visible = label_TotalNumberRange.Visible = numericUpDown_TotalNumber.Visible = lsExtendUI.IsVisible;

            if (lsExtendUI.IsVisible)
            {
                // The range label is first set from LableStr and then overwritten by "(min~max)";
                // for example, limits 1 and 512 give "(1~512)".
                label_TotalNumberRange.Text = lsExtendUI.LableStr;
                // Minimum is set before Maximum. If the new minimum exceeds the old maximum,
                // NumericUpDown raises Maximum to match, and the next line then sets the intended
                // Maximum.
                numericUpDown_TotalNumber.Minimum = (decimal)lsExtendUI.TotalMinValue;
                numericUpDown_TotalNumber.Maximum = (decimal)lsExtendUI.TotalMaxValue;

                label_TotalNumberRange.Text = "(" + lsExtendUI.TotalMinValue.ToString() + "~" + lsExtendUI.TotalMaxValue.ToString() + ")";
            }

            // Refresh repaints the three controls immediately instead of waiting for the next
            // paint cycle.
            label_TotalNumber.Refresh();
            numericUpDown_TotalNumber.Refresh();
            label_TotalNumberRange.Refresh();
        }
        #endregion


        #region  工具区系列东西 model 09.28


        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            //实时显示
            floatNumberTextbox_RedGain.Text = (GetCurrentGainShow(hScrollBar_RGain.Value) * 100).ToString("f1");

            // During a drag only the percentage text changes. At EndScroll, all three bar values
            // are sent with UpdateCurrent followed by UpdateParamaters(false). A null e, as passed
            // by the Enter-key handlers, updates only the text. With "f1", a gain of 0.875 shows
            // as "87.5".
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                int red = hScrollBar_RGain.Value;
                int gree = hScrollBar_GGain.Value;
                int blue = hScrollBar_BGain.Value;
                if (_extendProperty != null)
                {
                    _extendProperty.UpdateCurrent(red, gree, blue);
                    _extendProperty.UpdateParamaters(false);
                }

            }
        }

        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            //实时显示
            floatNumberTextbox_GreenGain.Text = (GetCurrentGainShow(hScrollBar_GGain.Value) * 100).ToString("f1");

            // Same as the red bar: text on every move, all three gains sent only at EndScroll.
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                int red = hScrollBar_RGain.Value;
                int gree = hScrollBar_GGain.Value;
                int blue = hScrollBar_BGain.Value;
                if (_extendProperty != null)
                {
                    _extendProperty.UpdateCurrent(red, gree, blue);
                    _extendProperty.UpdateParamaters(false);
                }

            }
        }

        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            //实时显示
            floatNumberTextbox_BlueGain.Text = (GetCurrentGainShow(hScrollBar_BGain.Value) * 100).ToString("f1");

            // Same as the red bar: text on every move, all three gains sent only at EndScroll.
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                int red = hScrollBar_RGain.Value;
                int gree = hScrollBar_GGain.Value;
                int blue = hScrollBar_BGain.Value;
                if (_extendProperty != null)
                {
                    _extendProperty.UpdateCurrent(red, gree, blue);
                    _extendProperty.UpdateParamaters(false);
                }

            }
        }

        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            // Also set when the scroll handlers rewrite this box, since a programmatic Text change
            // raises TextChanged too.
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
            int temVal = 0;
            // GetCurrentGain turns the typed percentage into a bar value. If it returns false, the
            // bar and the text stay unchanged.
            if (!GetCurrentGain(floatNumberTextbox_RedGain.Text, out temVal))
            {
                return;
            }
            // ScrollBar.Value throws if temVal is outside the bar's Minimum..Maximum. Setting
            // Value in code does not raise Scroll, so the handler is called by hand below.
            hScrollBar_RGain.Value = temVal;

            // With null e, the scroll handler only refreshes the text and sends nothing; it also
            // returns while _isChangeValue is set.
            hScrollBar_RGain_Scroll(null, null);
            floatNumberTextbox_RedGain.Text = (GetCurrentGainShow(hScrollBar_RGain.Value) * 100).ToString("f1");
            int red = hScrollBar_RGain.Value;
            int gree = hScrollBar_GGain.Value;
            int blue = hScrollBar_BGain.Value;
            //发送
            if (_extendProperty != null)
            {
                // All three current bar values are sent, not just the red one.
                _extendProperty.UpdateParamaters(false);
                _extendProperty.UpdateCurrent(red, gree, blue);
            }   
        }

        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int temVal = 0;
            if (!GetCurrentGain(floatNumberTextbox_GreenGain.Text, out temVal))
            {
                return;
            }
            // Same path as the red Enter handler: convert the text, set the bar, refresh the text,
            // then send all three gains.
            hScrollBar_GGain.Value = temVal;

            hScrollBar_GGain_Scroll(null, null);
            floatNumberTextbox_GreenGain.Text = (GetCurrentGainShow(hScrollBar_GGain.Value) * 100).ToString("f1");
            int red = hScrollBar_RGain.Value;
            int gree = hScrollBar_GGain.Value;
            int blue = hScrollBar_BGain.Value;
            //发送
            if (_extendProperty != null)
            {
                _extendProperty.UpdateParamaters(false);
                _extendProperty.UpdateCurrent(red, gree, blue);
            }
        }

        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int temVal = 0;
            if (!GetCurrentGain(floatNumberTextbox_BlueGain.Text, out temVal))
            {
                return;
            }
            // Same path as the red Enter handler: convert the text, set the bar, refresh the text,
            // then send all three gains.
            hScrollBar_BGain.Value = temVal;

            hScrollBar_BGain_Scroll(null, null);
            floatNumberTextbox_BlueGain.Text = (GetCurrentGainShow(hScrollBar_BGain.Value) * 100).ToString("f1");
            int red = hScrollBar_RGain.Value;
            int gree = hScrollBar_GGain.Value;
            int blue = hScrollBar_BGain.Value;
            //发送
            if (_extendProperty != null)
            {
                _extendProperty.UpdateParamaters(false);
                _extendProperty.UpdateCurrent(red, gree, blue);
            }

        }

        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            // _textValueIsChanged is shared by the three gain boxes, so a change in any of them
            // makes this focus loss apply the red text. It is cleared before the call, but the
            // text rewrite inside the Enter handler sets it again.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
            }
        }


        #endregion

       
    }
}

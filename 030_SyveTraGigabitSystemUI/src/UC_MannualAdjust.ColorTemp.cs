/*
 * Manages the colour-temperature and gamma parts of the manual adjustment control.
 * Colour-temperature segments are read from an XML table into a button board, and an add button is
 * appended at the end of the board; that button opens a settings form, and the board is rebuilt
 * when the form closes. Selecting a segment matches the scroll-bar brightness against that
 * segment's brightness list, then sends chip gains, per-channel brightness and a global
 * brightness. Radio buttons switch gamma between a scroll-bar curve and custom tables edited in
 * Frm_CustomGamma, which raises an event that saves and sends them. These paths share the fields
 * _curGammaAdjustInfo, _gammaAdjustType, _selectedColorTempIndex and _globalBright.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Nova.Control;
using Nova.Control.Button;
using Nova.Drawing;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataAccess;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.Properties;
using Nova.Resource.Language;
using Nova.Windows.Forms;

using Newtonsoft.Json;
using Nova.Correct.ComputeCommon;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction;


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 亮度调节界面
    /// </summary>
    public partial class UC_MannualAdjust : UserControl
    {
        /// <summary>
        /// 设置是否与BT进行过通讯
        /// </summary>
        /// <param name="isSuccess"></param>
        public void SetCommunicateResultWithBT(bool isSuccess)
        {
            // When the flag is false, the brightness box is enabled and the colour-temperature
            // board is disabled, and its existing buttons are left in place. When it is true, the
            // board is rebuilt from _colorTempTableFilePath.
            _isCommunicateSuccWithBT = isSuccess;
            if (!_isCommunicateSuccWithBT)
            {
                numberTextBox_Bright.Enabled = true;
                popButtonBoard_LayoutColorTempTable.Enabled = false;
            }
            else
            {
                // The board is cleared first because each call with true rebuilds it, including
                // the call from button_AddColorTemp_Click. Without the clear, segment buttons and
                // add buttons would pile up.
                popButtonBoard_LayoutColorTempTable.Clear();
                _colorTempTable = new ColorTempTable();

                // Three cases leave an empty table and clear the remembered selection: a missing
                // file, a failed read, or a table with no segment list. In each case the board
                // ends up holding only the add button.
                if (File.Exists(_colorTempTableFilePath))
                {
                    _colorTempTableFile = new ColorTempTableXml(_colorTempTableFilePath, Nova.Xml.XmlFile.XmlFileFlag.Read, out _bColorTempTableSuccess);
                    if (_bColorTempTableSuccess)
                    {
                        _colorTempTableFile.GetColorTempTableInfo(out _colorTempTable);
                        if (_colorTempTable != null && _colorTempTable.ColorTempSegmentList != null)
                        {
                            // Button positions match segment indices, because the board was just
                            // cleared and one button is added per segment in order. So
                            // PopButtonCount - 1 below equals index. The earlier selection is
                            // re-found by comparing ColorTempValue with _selectedColorTempValue.
                            // If several segments match, each gets a border and the index ends on
                            // the last one. If none matches, the index stays -1 while the value is
                            // kept.
                            _selectedColorTempIndex = -1;
                            for (int index = 0; index < _colorTempTable.ColorTempSegmentList.Count; ++index)
                            {
                                popButtonBoard_LayoutColorTempTable.AddButton(_colorTempTable.ColorTempSegmentList[index].ColorTempValue.ToString(), "");
                                // The add button appended below gets this same hover handler as
                                // well.
                                popButtonBoard_LayoutColorTempTable.GetPopButton(index).MouseHover += new System.EventHandler(UC_MannualAdjust_PopButtionColorTempTableMouseHover);
                                if (_colorTempTable.ColorTempSegmentList[index].ColorTempValue == _selectedColorTempValue)
                                {
                                    _selectedColorTempIndex = popButtonBoard_LayoutColorTempTable.PopButtonCount - 1;
                                    PopButton _curPopButton = popButtonBoard_LayoutColorTempTable.GetPopButton(_selectedColorTempIndex);
                                    if (_curPopButton != null)
                                    {
                                        _curPopButton.ButtonBorderStyle = ButtonBorderStyleType.FullBorder;
                                    }
                                }
                            }
                        }
                        else
                        {
                            _selectedColorTempIndex = -1;
                            _selectedColorTempValue = "";
                        }
                    }
                    else
                    {
                        _selectedColorTempIndex = -1;
                        _selectedColorTempValue = "";
                        _colorTempTable = new ColorTempTable();
                    }
                }
                else
                {
                    _selectedColorTempIndex = -1;
                    _selectedColorTempValue = "";
                    _colorTempTable = new ColorTempTable();
                }

                if (popButtonBoard_LayoutColorTempTable == null)
                {
                    popButtonBoard_LayoutColorTempTable = new PopButtonBoard();
                }
                // After a rebuild, the board's last button is this add button. Clicks on it return
                // early in popButtonBoard_LayoutColorTempTable_PopButtonClick, and its own Click
                // runs button_AddColorTemp_Click. IsHideCustomGamma finds it by taking the last
                // index.
                popButtonBoard_LayoutColorTempTable.AddButton("", "");
                popButtonBoard_LayoutColorTempTable.GetPopButton(popButtonBoard_LayoutColorTempTable.PopButtonCount - 1).
                    Size = Resources.brightness_gamut_add_normalEx.Size;
                popButtonBoard_LayoutColorTempTable.GetPopButton(popButtonBoard_LayoutColorTempTable.PopButtonCount - 1).
                    BackgroundImage = Resources.brightness_gamut_add_normalEx;
                popButtonBoard_LayoutColorTempTable.GetPopButton(popButtonBoard_LayoutColorTempTable.PopButtonCount - 1).
                    MouseHover += new System.EventHandler(UC_MannualAdjust_PopButtionColorTempTableMouseHover);
                popButtonBoard_LayoutColorTempTable.GetPopButton(popButtonBoard_LayoutColorTempTable.PopButtonCount - 1).
                    Click += new System.EventHandler(this.button_AddColorTemp_Click);

                if (popButtonBoard_LayoutColorTempTable.PopButtonCount > 0)
                {
                    label_ColorTemp.Visible = false;
                }
                else
                {
                    label_ColorTemp.Visible = true;
                    radioButton_AccurateAdjust.Checked = false;
                    radioButton_AccurateAdjust.Enabled = false;
                    radioButton_RoughlyAdjust.Checked = true;
                }
            }

            // Both branches record FrmVisibleIsChanged in the shared _curReadSBReason before
            // RefreshSBParametersInfo runs. radioButton_Soft_Click sets the same field before its
            // own read.
            _curReadSBReason = ReadSBPropertyReason.FrmVisibleIsChanged;
            this.RefreshSBParametersInfo();
        }

        private void SetSelectClrTempIsEmpty()
        {
            // Clears the colour-temperature selection and removes the border from each button in
            // the board's groove range. Afterwards no segment appears selected.
            this._selectedColorTempIndex = -1;
            this._selectedColorTempValue = "";
            List<PopButton> clrTempBtnRange;
            this.popButtonBoard_LayoutColorTempTable.GetGrooveButtonRange(out clrTempBtnRange);
            if (clrTempBtnRange != null && clrTempBtnRange.Count > 0)
            {
                for (int i = 0; i < clrTempBtnRange.Count; i++)
                {
                    clrTempBtnRange[i].ButtonBorderStyle = ButtonBorderStyleType.NoBorder;
                }
            }
        }

        private void SetSelectClrColorRestoreIsEmpty()
        {
            // Resets the same colour-temperature selection fields as SetSelectClrTempIsEmpty, but
            // clears borders on popButtonBoard_LayoutTable instead.
            this._selectedColorTempIndex = -1;
            this._selectedColorTempValue = "";
            List<PopButton> restoreGamutBtnRange;
            this.popButtonBoard_LayoutTable.GetGrooveButtonRange(out restoreGamutBtnRange);
            if (restoreGamutBtnRange != null && restoreGamutBtnRange.Count > 0)
            {
                for (int i = 0; i < restoreGamutBtnRange.Count; i++)
                {
                    restoreGamutBtnRange[i].ButtonBorderStyle = ButtonBorderStyleType.NoBorder;
                }
            }
        }

        private void LoadTheColorTempFile()
        {
            // Rebuilds _colorTempList from the mapping file, keyed by ColorTemp. Only entries
            // whose MapType is 开卡使用 are kept. For a repeated ColorTemp the first entry wins,
            // because later ones fail the ContainsKey test. If loading yields no list, the
            // dictionary stays empty.
            _colorTempList.Clear();
            List<ColorTempRGBMapping> colorTempMapping;
            ColorTempRGBMapFileCreator.LoadFromFile(COLORTEMP_MAPPING_FILENAME, out colorTempMapping);
            if (colorTempMapping != null)
            {
                for (int index = 0; index < colorTempMapping.Count; ++index)
                {
                    ColorTempRGBMapping curColorTempRgb = colorTempMapping[index];
                    if (curColorTempRgb.MapType == ColorTempRGBMappingType.开卡使用 && !_colorTempList.ContainsKey(curColorTempRgb.ColorTemp))
                    {
                        _colorTempList.Add(curColorTempRgb.ColorTemp, curColorTempRgb);
                    }

                }
            }
        }

        /// <summary>
        /// 根据色温的值获取色温的其他对应属性
        /// </summary>
        private void GetColorTempInfoAndSendData()
        {
            //获取色温的信息
            #region
            if (_selectedColorTempIndex == -1 || _colorTempTable == null || _colorTempTable.ColorTempSegmentList == null ||
                _selectedColorTempIndex > _colorTempTable.ColorTempSegmentList.Count - 1)
            {
                // With no valid selection (index -1, no table or list, or an index past the end),
                // no colour-temperature data is sent. The global brightness comes straight from
                // the scroll bar.
                _globalBright = (byte)(hScrollBar_BrightValue.Value);
            }
            else
            {
                // Refreshing the remembered value lets a later rebuild in
                // SetCommunicateResultWithBT find this segment again by value.
                _selectedColorTempValue = _colorTempTable.ColorTempSegmentList[_selectedColorTempIndex].ColorTempValue;
                ColorTempBrightInfo sendBrightInfo;
                // On success, GetColorTempInfo has already written _globalBright: 255 for an exact
                // match, a scaled value otherwise. On failure the scroll-bar value is used
                // instead.
                if (GetColorTempInfo(_selectedColorTempIndex, out sendBrightInfo))
                {
                    // 下发色温芯片寄存器
                    _sendGainInfo.RedGain   = (ushort)sendBrightInfo.RedGain;
                    _sendGainInfo.GreenGain = (ushort)sendBrightInfo.GreenGain;
                    _sendGainInfo.BlueGain  = (ushort)sendBrightInfo.BlueGain;
                    _sendGainInfo.VRedGain  = _sendGainInfo.RedGain;  // 目前只支持红色分子
                    // Gains reach the hardware only when the chip read succeeded and the chip
                    // supports gain. The new-chip flag picks between the two register write paths.
                    // The channel brightness below is sent in either case.
                    if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                    {
                        if (_newChipSystem.IsNewChip)
                        {
                            SendConfigRegisterWriteNew(_sendGainInfo);
                        }
                        else
                        {
                            SendConfigRegisterWrite(_sendGainInfo);
                        }
                    }

                    // 下发色温芯片亮度
                    _strRBright = sendBrightInfo.RedBright.ToString();
                    _strGBright = sendBrightInfo.GreenBright.ToString();
                    _strBBright = sendBrightInfo.BlueBright.ToString();

                    // Red, green and blue brightness are sent one after another, after their
                    // strings have been cached in _strRBright, _strGBright and _strBBright.
                    SendRedBrightness(sendBrightInfo.RedBright);

                    SendGreenBrightness(sendBrightInfo.GreenBright);

                    SendBlueBrightness(sendBrightInfo.BlueBright);
                }
                else
                {
                    _globalBright = (byte)(hScrollBar_BrightValue.Value);
                }
            }
            #endregion

            //设置全局亮度
            #region
            if (_useMaxBright)
            {
                // _useMaxBright is a one-shot override. It forces 255 for this send and is cleared
                // at once, so the next call uses the computed value again.
                _globalBright = 255;
            }
            _useMaxBright = false;

            _strGlobalBright = _globalBright.ToString();
            SystemLogCtrl.Info("亮度值下发：" + _globalBright.ToString());
            // Global brightness goes out last, after any gains and channel brightness.
            // RefreshSBParametersInfoEvent is then raised with EventArgs.Empty in both argument
            // slots.
            SendBrightness(_globalBright);
            if (RefreshSBParametersInfoEvent != null)
            {
                RefreshSBParametersInfoEvent(EventArgs.Empty, EventArgs.Empty);
            }
            #endregion
        }

        /// <summary>
        /// 根据色温编号获取该编号下的色温属性，在选中调节时使用
        /// 返回true，则需要使用全局亮度，并且使用色温的rgb自动命令，然后设置全局亮度
        /// 返回false，则需要不使用色温的rgb自动命令，且需要使用色温的node命令，然后设置全局亮度
        /// </summary>
        /// <returns></returns>
        private bool GetColorTempInfo(int colorTempIndex, out ColorTempBrightInfo sendBrightInfo)
        {
            // Returns false in four cases: there is no table, the index is out of range, the
            // segment has no brightness list, or no entry is at or above the requested brightness.
            // In those cases sendBrightInfo stays a fresh default object. On true, it copies the
            // gains and channel brightness from one list entry and sets _globalBright as a side
            // effect.
            sendBrightInfo = new ColorTempBrightInfo();
            if (_colorTempTable == null || _colorTempTable.ColorTempSegmentList == null)
            {
                return false;
            }

            if (colorTempIndex == -1 || colorTempIndex > _colorTempTable.ColorTempSegmentList.Count - 1)
            {
                return false;
            }

            // The scroll-bar value is scaled by MaxBrightPercent / MaxFixeledBrightValue and then
            // truncated to an int. Table BrightValue entries are compared on that scale, not in
            // raw scroll-bar units.
            float slowBrightValue = this.hScrollBar_BrightValue.Value * MaxBrightPercent / MaxFixeledBrightValue;
            float globeBrightValue = 0;
            if (_colorTempTable.ColorTempSegmentList[colorTempIndex].ColorTempBrighInfoList != null)
            {
                sendBrightInfo.BrightValue = (int)slowBrightValue;

                List<ColorTempBrightInfo> colorBrightInfoList = _colorTempTable.ColorTempSegmentList[colorTempIndex].ColorTempBrighInfoList;

                // An exact match copies that entry unchanged and fixes the global brightness at
                // 255.
                for (int i = 0; i < colorBrightInfoList.Count; ++i)
                {
                    if (sendBrightInfo.BrightValue == colorBrightInfoList[i].BrightValue)  //如果在列表中存在，就直接使用这个亮度的属性
                    {
                        SystemLogCtrl.Info("设置的亮度在色温列表中存在");
                        sendBrightInfo.BlueBright = colorBrightInfoList[i].BlueBright;
                        sendBrightInfo.GreenBright = colorBrightInfoList[i].GreenBright;
                        sendBrightInfo.RedBright = colorBrightInfoList[i].RedBright;

                        sendBrightInfo.BlueGain = colorBrightInfoList[i].BlueGain;
                        sendBrightInfo.GreenGain = colorBrightInfoList[i].GreenGain;
                        sendBrightInfo.RedGain = colorBrightInfoList[i].RedGain;

                        _globalBright = 255;

                        return true;
                    }
                }

                int colorBrightIndex = -1;
                int tempBright = 0;
                for (int i = 0; i < colorBrightInfoList.Count; ++i) //如果不存在就找比亮度值大而且最接近亮度值的亮度
                {
                    // Only entries above the requested brightness are candidates; the nearest one
                    // wins. If no entry lies above it, colorBrightIndex stays -1.
                    if (sendBrightInfo.BrightValue < colorBrightInfoList[i].BrightValue && (colorBrightIndex == -1 || tempBright > colorBrightInfoList[i].BrightValue))
                    {
                        colorBrightIndex = i;
                        tempBright = colorBrightInfoList[i].BrightValue;
                    }
                }

                // A request above every entry finds no candidate, so this block is skipped and the
                // method returns false.
                if (colorBrightIndex != -1)
                {
                    sendBrightInfo.BlueBright = colorBrightInfoList[colorBrightIndex].BlueBright;
                    sendBrightInfo.GreenBright = colorBrightInfoList[colorBrightIndex].GreenBright;
                    sendBrightInfo.RedBright = colorBrightInfoList[colorBrightIndex].RedBright;

                    sendBrightInfo.BlueGain = colorBrightInfoList[colorBrightIndex].BlueGain;
                    sendBrightInfo.GreenGain = colorBrightInfoList[colorBrightIndex].GreenGain;
                    sendBrightInfo.RedGain = colorBrightInfoList[colorBrightIndex].RedGain;

                    tempBright = colorBrightInfoList[colorBrightIndex].BrightValue;

                    // Example: with entries at 30, 50 and 80 and a request of 45, the loop picks
                    // 50. The global brightness becomes 45 * MaxFixeledBrightValue / 50, nine
                    // tenths of MaxFixeledBrightValue. In other words, it is the requested level
                    // as a fraction of the chosen entry's level, so it stays below
                    // MaxFixeledBrightValue.
                    globeBrightValue = sendBrightInfo.BrightValue * MaxFixeledBrightValue / tempBright;
                    _globalBright = (byte)globeBrightValue;

                    SystemLogCtrl.Info("色温列表中最近且比设置的亮度大的亮度为：" + tempBright.ToString());
                    SystemLogCtrl.Info("设置后的全局亮度为：" + _globalBright.ToString());

                    return true;
                }
            }

            return false;
        }
        private void popButtonBoard_LayoutColorTempTable_PopButtonClick(object serder, PopButtonClickEventArgs e)
        {
            // The last button is the add button, which has its own Click handler, so clicks on it
            // end here. A click while the board is disabled also changes nothing.
            if (popButtonBoard_LayoutColorTempTable.PopButtonCount == (e.Index + 1))
            {
                return;
            }
            if (!popButtonBoard_LayoutColorTempTable.Enabled)
            {
                return;
            }
            // Every other click first clears the selection, _colorTempBrightInfo and
            // _globalBright. A click that does not select therefore leaves no stale selection
            // behind.
            _selectedColorTempValue = "";
            this._selectedColorTempIndex = -1;
            _colorTempBrightInfo = new ColorTempBrightInfo();
            _globalBright = 0;

            List<PopButton> GrooveBtnRange;
            popButtonBoard_LayoutColorTempTable.GetGrooveButtonRange(out GrooveBtnRange);
            PopButton curPopBtn = popButtonBoard_LayoutColorTempTable.GetPopButton(e.Index);
            // The clicked button becomes the selection only if it is in the board's groove range.
            // Data goes out only when both DetectSeverWhenSetInfo and
            // DetectScreenInfoIsValid(false) pass; otherwise the index is set but nothing is sent.
            if (GrooveBtnRange != null && GrooveBtnRange.Count > 0 && curPopBtn != null && GrooveBtnRange.Contains(curPopBtn))
            {
                _selectedColorTempIndex = e.Index;
                SystemLogCtrl.Info("选中的色温值不为空,色温索引为：" + _selectedColorTempIndex.ToString());
                if (this.DetectSeverWhenSetInfo() && this.DetectScreenInfoIsValid(false))
                {
                    GetColorTempInfoAndSendData();
                }
            }
            // When the click did not select, the index stays -1 and the clicked button is given a
            // full border. The log line prints that -1.
            if (_selectedColorTempIndex == -1)
            {
                if (curPopBtn != null)
                {
                    curPopBtn.ButtonBorderStyle = ButtonBorderStyleType.FullBorder;
                }
                SystemLogCtrl.Info("选中的色温值为空,默认选中当前点击的色温：索引为：" + _selectedColorTempIndex.ToString());
            }
        }

        /// <summary>
        /// 增加色温
        /// </summary>
        private void button_AddColorTemp_Click(object sender, EventArgs e)
        {

            // The settings form is built once and reused while it is alive. A new one is created
            // only when none exists or the old one was disposed. The add button shows its pressed
            // image while the form is being set up.
            if (this._frmProfessor == null || this._frmProfessor.IsDisposed)
            {
                popButtonBoard_LayoutColorTempTable.GetPopButton(popButtonBoard_LayoutColorTempTable.PopButtonCount - 1).BackgroundImage
                    = Resources.brightness_gamut_add_pressed;
                this._frmProfessor = new Form_ProfessorSetting(this._curSenderRedundancyDic)
                {
                    ConfigCategory = 2,
                };
                _frmProfessor.UpdateLanguage(FrmMain_DisplayAdjustment.LanFileName, FrmMain_DisplayAdjustment.LanFileName);
                _frmProfessor.UpdateFont(FrmMain_DisplayAdjustment.CurrentFont);
                _frmProfessor.SaveInfoToHW = this._saveDataToHWInfo;
                _frmProfessor.ServerProxy = this._serverProxy;
                _frmProfessor.ScreenGainStepInfoDict = this._screenGainStepInfoDict;

                // The form receives a list holding only this control's _physicalDisplayInfo.
                List<PhysicalDisplayInfo> physicalDisplayInfoList = new List<PhysicalDisplayInfo>();
                physicalDisplayInfoList.Add(_physicalDisplayInfo);
                _frmProfessor.PhysicalDisplayInfoList = physicalDisplayInfoList;
            }

            if (_frmProfessor.IsDisposed)
            {
                return;
            }
            // ShowDialog blocks until the form closes. The board is then rebuilt from the table
            // file through SetCommunicateResultWithBT(true), so segments saved by the form appear.
            // That rebuild creates a new add button, and the normal image is then set on that new
            // last button.
            _frmProfessor.ShowDialog();
            this.SetCommunicateResultWithBT(true);
            popButtonBoard_LayoutColorTempTable.GetPopButton(popButtonBoard_LayoutColorTempTable.PopButtonCount - 1).
                BackgroundImage = Resources.brightness_gamut_add_normalEx;

        }

        /// <summary>
        /// 当前设置的gamma调节类型：加载Gamma表、默认Gamma曲线、护眼曲线、自定义怕Gamma值、加载自定义Gamma表。
        /// </summary>
        public GammaAdjustmentType GammaAdjustType
        {
            get { return _gammaAdjustType; }
            set
            {
                // Stores the type and then syncs the radio buttons through
                // SetRadioButton_GammaAdjustChecked. The radio handlers in this file write
                // _gammaAdjustType directly and so bypass this setter.
                _gammaAdjustType = value;
                SetRadioButton_GammaAdjustChecked(value);
            }
        }

        /// <summary>
        /// Gamma调节类型为“加载Gamma表”时的Gamma表
        /// </summary>
        public byte[] GammaTable
        {
            get
            {
                // The getter returns the stored array itself, not a copy. A caller that edits it
                // changes _curGammaAdjustInfo directly.
                if (_curGammaAdjustInfo.Gamma8BitTable == null)
                {
                    return (null);
                }
                return (_curGammaAdjustInfo.Gamma8BitTable);
            }

            set
            {
                // The setter stores a clone, so later changes to the caller's array are not seen.
                // A null value is ignored and the previous table stays.
                if (value != null)
                {
                    _curGammaAdjustInfo.Gamma8BitTable = (byte[])value.Clone();
                }
            }
        }
        /// <summary>
        /// Follows the same get and clone-on-set rules as GammaTable, for the green table.
        /// </summary>
        public byte[] GreenGammaTable
        {
            get
            {
                if (_curGammaAdjustInfo.GreenGamma8BitTable == null)
                {
                    return (null);
                }
                return (_curGammaAdjustInfo.GreenGamma8BitTable);
            }

            set
            {
                if (value != null)
                {
                    _curGammaAdjustInfo.GreenGamma8BitTable = (byte[])value.Clone();
                }
            }
        }

        public byte[] BlueGammaTable
        {
            get
            {
                if (_curGammaAdjustInfo.BlueGamma8BitTable == null)
                {
                    return (null);
                }
                return (_curGammaAdjustInfo.BlueGamma8BitTable);
            }

            set
            {
                if (value != null)
                {
                    _curGammaAdjustInfo.BlueGamma8BitTable = (byte[])value.Clone();
                }
            }
        }


        /// <summary>
        /// The extended tables follow the same rules. FrmCustomGamma_SendGammaTableToHW fills them
        /// only in the 8-bit branch.
        /// </summary>
        public byte[] ExtendGammaTable
        {
            get
            {
                if (_curGammaAdjustInfo.ExtendGamma8BitTable == null)
                {
                    return (null);
                }
                return (_curGammaAdjustInfo.ExtendGamma8BitTable);
            }

            set
            {

                if (value != null)
                {
                    _curGammaAdjustInfo.ExtendGamma8BitTable = (byte[])value.Clone();
                }
            }
        }

        public byte[] ExtendGreenGammaTable
        {
            get
            {
                if (_curGammaAdjustInfo.ExtendGreenGamma8BitTable == null)
                {
                    return (null);
                }
                return (_curGammaAdjustInfo.ExtendGreenGamma8BitTable);
            }

            set
            {

                if (value != null)
                {
                    _curGammaAdjustInfo.ExtendGreenGamma8BitTable = (byte[])value.Clone();
                }
            }
        }

        public byte[] ExtendBlueGammaTable
        {
            get
            {
                if (_curGammaAdjustInfo.ExtendBlueGamma8BitTable == null)
                {
                    return (null);
                }
                return (_curGammaAdjustInfo.ExtendBlueGamma8BitTable);
            }

            set
            {

                if (value != null)
                {
                    _curGammaAdjustInfo.ExtendBlueGamma8BitTable = (byte[])value.Clone();
                }
            }
        }

        /// <summary>
        /// Gamma调节类型为“默认Gamma曲线”或“护眼”时的Gamma值
        /// </summary>
        public byte GammaValue
        {
            get { return _curGammaAdjustInfo.GammaValue; }
            set
            {
                // A value of 255 is stored as is, without touching the scroll bar. Any other value
                // is accepted only inside the scroll bar's range; an out-of-range value is dropped
                // silently.
                if (value == 255)
                {
                    _curGammaAdjustInfo.GammaValue = value;
                }
                else
                {
                    if (value <= this.hScrollBar_GammaValue.Maximum && value >= this.hScrollBar_GammaValue.Minimum)
                    {
                        _curGammaAdjustInfo.GammaValue = value;
                        this.hScrollBar_GammaValue.Value = value;
                        // Calling the scroll handler with null arguments updates the label and
                        // _curGammaAdjustInfo. Because the event args are null,
                        // HScrollBarAction_Gamma never reaches AdjustGamma, so setting this
                        // property sends nothing.
                        this.hScrollBar_GammaValue_Scroll(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// 设置自定义Gamma选项是否显示 
        /// </summary> 
        public bool IsHideCustomGamma
        {
            set
            {
                // A true value shows the custom gamma option, its config button and the last
                // button of each board. A false value hides them all.
                this.radioButton_CustomGammaAdjust.Visible = value;
                this.crystalButton_CustomConfig.Visible = value;
                if (popButtonBoard_LayoutColorTempTable != null && popButtonBoard_LayoutColorTempTable.PopButtonCount > 0)
                {
                    int tmpIndex = popButtonBoard_LayoutColorTempTable.PopButtonCount - 1;
                    popButtonBoard_LayoutColorTempTable.GetPopButton(tmpIndex).Visible = value;
                }

                if (popButtonBoard_LayoutTable != null && popButtonBoard_LayoutTable.PopButtonCount > 0)
                {
                    int tmpIndex = popButtonBoard_LayoutTable.PopButtonCount - 1;
                    popButtonBoard_LayoutTable.GetPopButton(tmpIndex).Visible = value;
                }
            }
        }
        #region 选择Gamma直线还是曲线调节

        private void radioButton_CurveAdjust_CheckedChanged(object sender, EventArgs e)
        {
            // Only the newly checked button acts. The unchecking event raised for the other radio
            // button does nothing here.
            if (radioButton_CurveAdjust.Checked)
            {
                radioButton_CustomGammaAdjust.Checked = false;

                this.crystalButton_CustomConfig.Enabled = false;

                _gammaTableType = GammaTableType.GammaTable;
                _gammaAdjustType = GammaAdjustmentType.FixeledValue;
                _curGammaAdjustInfo.GammaValue = (Byte)hScrollBar_GammaValue.Value;

                // _isCheckCahnged is set when custom mode is checked, so gamma is reapplied once
                // on switching back to the curve. Clearing the flag keeps later checks from
                // resending.
                if (_isCheckCahnged)
                {
                    AdjustGamma();
                    _isCheckCahnged = false;
                }

                // Re-enables the curve controls that radioButton_CustomGammaAdjust_CheckedChanged
                // disabled.
                hScrollBar_GammaValue.Enabled = true;
                hScrollBar_LowGreyPull.Enabled = true;
                label_GammaValue.Enabled = true;
                radioButton_Soft.Enabled = true;
                radioButton_Strengthen.Enabled = true;
            }
        }

        private void radioButton_CustomGammaAdjust_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_CustomGammaAdjust.Checked)
            {
                radioButton_CurveAdjust.Checked = false;

                _gammaAdjustType = GammaAdjustmentType.CustomValue;
                // The code in this file writes 254 to GammaValue whenever custom mode is active:
                // here, in HScrollBarAction_Gamma and after a custom send. Checking custom sends
                // nothing by itself; it disables the curve controls and arms _isCheckCahnged.
                _curGammaAdjustInfo.GammaValue = 254;
                this.crystalButton_CustomConfig.Enabled = true;

                hScrollBar_GammaValue.Enabled = false;
                hScrollBar_LowGreyPull.Enabled = false;
                label_GammaValue.Enabled = false;
                radioButton_Soft.Enabled = false;
                radioButton_Strengthen.Enabled = false;

                _isCheckCahnged = true;
            }
        }

        /// <summary>
        /// 自定义 Gamma表，点击事件
        /// </summary>
        private void crystalButton_CustomConfig_Click(object sender, System.EventArgs e)
        {
            SystemLogCtrl.Info("自定义gamma 打开配置！");
            try
            {
                // Both paths below need _scanBoardProp, so a null value only logs and returns.
                if (_scanBoardProp == null)
                {
                    SystemLogCtrl.Info("接收卡对象为null！！");
                    return;
                }
                // The TBS path is taken only when the distributed model is TbsModel and the source
                // is not GammaShiftDataFile. It fetches scanner parameters first, and if none come
                // back it shows a localized message and stops.
                if (videoSource != GammaSource.GammaShiftDataFile && _distrubuted == DistrubutedModel.TbsModel)
                {
                    SystemLogCtrl.Info("TBS自定义gamma ！");
                    List<Tuple<int, int, int, int>> scannerParams;
                    Dictionary<string, int[]> scannerParm = CustomGammaTable(out scannerParams);
                    if (scannerParm == null || scannerParams.Count <= 0)
                    {
                        string strCursendingName = "获取接收卡参数失败！";
                        strCursendingName = FrmMain_DisplayAdjustment.GetLangControlText("GetScannerParamFail", strCursendingName);
                        CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, strCursendingName, "", MessageBoxButtons.OK,
                            MessageBoxIconType.Information);
                        return;
                    }
                    // Any previous dialog is disposed before a new one is built. This branch
                    // attaches no handler to SendGammaTableToHardwareEvent.
                    if (_frmCustomGamma != null)
                    {
                        _frmCustomGamma.Dispose();
                    }
                    _frmCustomGamma = new Frm_CustomGamma(_curGammaAdjustInfo, scannerParm, _IsOpen22Bit, _distrubuted, scannerParams, _scanBoardProp, _isSupportSingleGamma)
                        { CurAllScreenPortAddrDic = _curAllScreenPortAddrDic, RedundancyInfoDicDic = _redundancyInfoDicDic, ServerProxy = _serverProxy };
                    SystemLogCtrl.Info("自定义gamma 初始化完成！");
                    _frmCustomGamma.ShowDialog();
                }
                else
                {
                    SystemLogCtrl.Info("普通接收卡自定义gamma ！");
                    // The red tables of _scanBoardProp are assigned by reference, not copied,
                    // before the dialog is built from _curGammaAdjustInfo.
                    _curGammaAdjustInfo.Gamma8BitTable = _scanBoardProp.RedGammaTable;
                    _curGammaAdjustInfo.ExtendGamma8BitTable = _scanBoardProp.ExtendRedGammaTable;
                    if (_frmCustomGamma != null)
                    {
                        _frmCustomGamma.Dispose();
                    }
                    _frmCustomGamma = new Frm_CustomGamma(_curGammaAdjustInfo, _scanBoardProp, _IsOpen22Bit, _isSupportSingleGamma)
                        { CurAllScreenPortAddrDic = _curAllScreenPortAddrDic, RedundancyInfoDicDic = _redundancyInfoDicDic, ServerProxy = _serverProxy };
                    // Subscribing here ties this dialog's send requests to
                    // FrmCustomGamma_SendGammaTableToHW.
                    _frmCustomGamma.SendGammaTableToHardwareEvent += new System.EventHandler(FrmCustomGamma_SendGammaTableToHW);
                    SystemLogCtrl.Info("自定义gamma 初始化完成！");
                    _frmCustomGamma.ShowDialog();
                }
            }
            catch (Exception abnormal)
            {
                // An exception in either path is only logged; no message is shown to the user.
                SystemLogCtrl.Info("自定义Gamma模块异常！！！\nException ex：" + abnormal.ToString());
            }
        }

        private void FrmCustomGamma_SendGammaTableToHW(object sender, System.EventArgs e)
        {
            // If the event arrives off the UI thread, the handler re-invokes itself through Invoke
            // with the same arguments. All control and field access below therefore runs on the UI
            // thread.
            if (!this.InvokeRequired)
            {
                if (_frmCustomGamma == null)
                {
                    return;
                }

                // The type is set to custom before CheckScreenInfo runs, so it stays custom even
                // when the check fails and nothing is sent.
                _gammaAdjustType = GammaAdjustmentType.CustomValue;
                if (!CheckScreenInfo())
                {
                    return;
                }

                try
                {
                    // 将gamma值保存到文件中，并进行下发
                    if (_curGammaAdjustInfo.HDMode == HDEnableMode.V12BitGammaOpen) //12Bit
                    {
                        if (_frmCustomGamma != null)
                        {
                            _curGammaAdjustInfo = _frmCustomGamma.CurGammaAdjustInfo;//red 可能增加了

                            _curGammaAdjustInfo.Gamma12BitTable = _frmCustomGamma.GammaTable;
                            _curGammaAdjustInfo.GreenGamma12BitTable = _frmCustomGamma.GreenGammaTable;
                            _curGammaAdjustInfo.BlueGamma12BitTable = _frmCustomGamma.BlueGammaTable;
                        }
                    }
                    else if (_curGammaAdjustInfo.HDMode == HDEnableMode.V10BitGammaOpen)//10Bit
                    {
                        if (_frmCustomGamma != null)
                        {
                            _curGammaAdjustInfo = _frmCustomGamma.CurGammaAdjustInfo;//red 可能增加了

                            _curGammaAdjustInfo.Gamma10BitTable = _frmCustomGamma.GammaTable;
                            _curGammaAdjustInfo.GreenGamma10BitTable = _frmCustomGamma.GreenGammaTable;
                            _curGammaAdjustInfo.BlueGamma10BitTable = _frmCustomGamma.BlueGammaTable;
                        }
                    }
                    else
                    {

                        if (_frmCustomGamma != null)
                        {
                            _curGammaAdjustInfo = _frmCustomGamma.CurGammaAdjustInfo;//red 可能增加了
                            _curGammaAdjustInfo.Gamma8BitTable = _frmCustomGamma.GammaTable;
                            _curGammaAdjustInfo.ExtendGamma8BitTable = _frmCustomGamma.ExtendGammaTable;
                            _curGammaAdjustInfo.GreenGamma8BitTable = _frmCustomGamma.GreenGammaTable;
                            _curGammaAdjustInfo.ExtendGreenGamma8BitTable = _frmCustomGamma.ExtendGreenGammaTable;
                            _curGammaAdjustInfo.BlueGamma8BitTable = _frmCustomGamma.BlueGammaTable;
                            _curGammaAdjustInfo.ExtendBlueGamma8BitTable = _frmCustomGamma.ExtendBlueGammaTable;
                        }
                    }
                    // The file is saved before sending, so it is updated even if the send then
                    // fails.
                    _curGammaAdjustInfo.GammaValue = 254;
                    //更新Gamma表文件
                    SaveGammaTableToFile();

                    // 设置Gamma
                    GammaCoreProcess.GammaSend gs = new GammaCoreProcess.GammaSend(_serverProxy, _physicalDisplayInfo, this._curSenderRedundancyDic);   // 自定义Gamma透传
                    // GammaSend is built from the server proxy, _physicalDisplayInfo and
                    // _curSenderRedundancyDic, and its result decides which message is shown.
                    bool bSendOk = gs.SendGamma(_curGammaAdjustInfo.HDMode, _IsOpen22Bit, _curGammaAdjustInfo.GammaValue);
                    // In 8-bit mode the dialog's tables are copied element by element into the
                    // existing _scanBoardProp arrays, so those arrays keep their identity.
                    // Extended tables are copied only where the board already has one. Array.Copy
                    // throws if a destination is shorter than its source, and the catch below logs
                    // that. A null _scanBoardProp returns here, before any result message.
                    if (_curGammaAdjustInfo.HDMode == HDEnableMode.V8BitGammaOpen)
                    {
                        if (_scanBoardProp == null)
                        {
                            return;
                        }
                        if (_frmCustomGamma != null)
                        {
                            Array.Copy(_frmCustomGamma.GammaTable, 0, _scanBoardProp.RedGammaTable, 0, _frmCustomGamma.GammaTable.Length);
                            if (_scanBoardProp.ExtendRedGammaTable != null)
                            {
                                Array.Copy(_frmCustomGamma.ExtendGammaTable, 0, _scanBoardProp.ExtendRedGammaTable, 0, _frmCustomGamma.ExtendGammaTable.Length);
                            }
                            Array.Copy(_frmCustomGamma.GreenGammaTable, 0, _scanBoardProp.GreenGammaTable, 0, _frmCustomGamma.GreenGammaTable.Length);
                            if (_scanBoardProp.ExtendGreenGammaTable != null)
                            {
                                Array.Copy(_frmCustomGamma.ExtendGreenGammaTable, 0, _scanBoardProp.ExtendGreenGammaTable, 0, _frmCustomGamma.ExtendGreenGammaTable.Length);
                            }
                            Array.Copy(_frmCustomGamma.BlueGammaTable, 0, _scanBoardProp.BlueGammaTable, 0, _frmCustomGamma.BlueGammaTable.Length);
                            if (_scanBoardProp.ExtendBlueGammaTable != null)
                            {
                                Array.Copy(_frmCustomGamma.ExtendBlueGammaTable, 0, _scanBoardProp.ExtendBlueGammaTable, 0, _frmCustomGamma.ExtendBlueGammaTable.Length);
                            }
                        }
                    }

                    string strCursendingName = "";
                    // The message reflects only the SendGamma result, not the local array copies.
                    if (bSendOk)
                    {
                        strCursendingName = "自定义Gamma发送成功！";
                        strCursendingName = FrmMain_DisplayAdjustment.GetLangControlText("SendCustomGammaSuccessed", strCursendingName);
                        CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, strCursendingName, "", MessageBoxButtons.OK,
                            MessageBoxIconType.Information);
                    }
                    else
                    {
                        strCursendingName = "自定义Gamma发送失败!";
                        strCursendingName = FrmMain_DisplayAdjustment.GetLangControlText("SendCustomGammaFailed", strCursendingName);
                        CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, strCursendingName, "", MessageBoxButtons.OK,
                            MessageBoxIconType.Stop);
                    }

                }
                catch (Exception ex)
                {
                    // Exceptions from saving, sending or copying are only logged; no message box
                    // is shown.
                    SystemLogCtrl.Error("自定义Gamma发送异常\nException ex：" + ex.ToString());
                }
            }
            else
            {
                EventHandler frmCustomGammasendGammaTableToHWEventHandler = new EventHandler(FrmCustomGamma_SendGammaTableToHW);
                this.Invoke(frmCustomGammasendGammaTableToHWEventHandler, new object[] { sender, e });
            }
        }

        private void hScrollBar_GammaValue_Scroll(object sender, ScrollEventArgs e)
        {
            // The label shows the scroll value divided by ten; for example, a value of 22 reads
            // 2.2.
            label_GammaValue.Text = (hScrollBar_GammaValue.Value / 10.0f).ToString();
            HScrollBarAction_Gamma(sender, e);

        }

        private void HScrollBarAction_Gamma(object sender, ScrollEventArgs e)
        {
            // RealGammaValue always follows the scroll bar. GammaValue follows it only outside
            // custom mode; in custom mode it is held at 254.
            _curGammaAdjustInfo.RealGammaValue = Convert.ToByte(hScrollBar_GammaValue.Value);
            if (!radioButton_CustomGammaAdjust.Checked)
            {
                _curGammaAdjustInfo.GammaValue = Convert.ToByte(hScrollBar_GammaValue.Value);
            }
            else
            {
                _curGammaAdjustInfo.GammaValue = 254;
            }

            // Gamma is applied only when scrolling ends, not on every tick. It is never applied
            // when e is null, as in calls from the GammaValue setter.
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                if (!CheckScreenInfo())
                {
                    return;
                }

                AdjustGamma();
            }
        }


        private void radioButton_Soft_Click(object sender, EventArgs e)
        {
            // Runs only when Soft ends up checked. Strengthen is unchecked and _isContrastStrength
            // is cleared before any early return, so both are updated even when nothing is sent.
            if (this.radioButton_Soft.Checked)
            {
                this.radioButton_Strengthen.Checked = false;
                _isContrastStrength = false;
                // While _isSetOptimizeGammaInfo is set, the method stops before touching the gamma
                // value. In custom mode it stops after copying the scroll-bar value into
                // GammaValue.
                if (_isSetOptimizeGammaInfo)
                {
                    return;
                }
                //调节Gamma
                _curGammaAdjustInfo.GammaValue = Convert.ToByte(hScrollBar_GammaValue.Value);
                if (_gammaAdjustType == GammaAdjustmentType.CustomValue)
                {
                    return;
                }
                if (!CheckScreenInfo())
                {
                    return;
                }
                // This path does not call AdjustGamma. It records AdjustGammaRead as
                // _curReadSBReason, starts a read through _readScanBoardParameter, and then sets
                // IsNeedReadGammaTable.
                _curReadSBReason = ReadSBPropertyReason.AdjustGammaRead;
                _readScanBoardParameter.BeginReadScanBoardParamters();
                _readScanBoardParameter.IsNeedReadGammaTable = true;
            }

        }
        #endregion
    }
}

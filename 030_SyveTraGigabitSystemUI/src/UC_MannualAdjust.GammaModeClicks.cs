using System;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GammaCoreProcess;
using Models;
using Newtonsoft.Json;
using Nova.Control;
using Nova.Control.Button;
using SyveTra.Common.Gamma;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.UI.Properties;
using Nova.Windows.Forms;
using Application = System.Windows.Forms.Application;
using ButtonBorderStyleType = Nova.Control.Button.ButtonBorderStyleType;
using SystemLogCtrl = SyveTra.GigabitSystem.Log.SystemLogCtrl;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MannualAdjust : UserControl
    {
#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        /// <summary>
        /// With a working link, this rebuilds the colour temperature board from the table file. If
        /// the file is missing or unreadable, the selection is cleared and an empty table is used.
        /// Both paths end by re-reading the receiving card parameters.
        /// </summary>
        public void SetCommunicateResultWithBT(bool isSuccess)
        {
            _isCommunicateSuccWithBT = isSuccess;

            if (!_isCommunicateSuccWithBT)
            {
                // Without a working link, brightness can only be typed in and the colour
                // temperature tables are unavailable.
                numberTextBox_Bright.Enabled = true;
                popButtonBoard_LayoutColorTempTable.Enabled = false;
            }
            else
            {
                // Cleared first because this method runs again after the add dialog closes.
                // Without it, the old buttons would stay and new ones would be duplicated.
                popButtonBoard_LayoutColorTempTable.Clear();

                _colorTempTable = new ColorTempTable();
                if (File.Exists(_colorTempTableFilePath)) //存在色温表文件
                {
                    _colorTempTableFile = new ColorTempTableXml(_colorTempTableFilePath, XmlFileFlag.NoneFlag, out _bColorTempTableSuccess);
                    if (_bColorTempTableSuccess)
                    {
                        _colorTempTableFile.GetColorTempTableInfo(out _colorTempTable);
                        if (_colorTempTable != null && _colorTempTable.ColorTempSegmentList != null)
                        {
                            _selectedColorTempIndex = -1;
                            for (int i = 0; i < _colorTempTable.ColorTempSegmentList.Count; i++)
                            {
                                popButtonBoard_LayoutColorTempTable.AddButton(_colorTempTable.ColorTempSegmentList[i].ColorTempValue.ToString(), "");
                                popButtonBoard_LayoutColorTempTable.GetPopButton(i).MouseHover += new EventHandler(UC_MannualAdjust_PopButtionColorTempTableMouseHover);
                                // Restores the earlier selection by value. Buttons are added in
                                // list order after the Clear, so PopButtonCount - 1 equals i here.
                                // A None border marks the selected button, and Groove marks
                                // unselected ones.
                                if (_colorTempTable.ColorTempSegmentList[i].ColorTempValue == _selectedColorTempValue)
                                {
                                    _selectedColorTempIndex = popButtonBoard_LayoutColorTempTable.PopButtonCount - 1;
                                    PopButton tempPopButton = popButtonBoard_LayoutColorTempTable.GetPopButton(_selectedColorTempIndex);
                                    if (tempPopButton != null)
                                    {
                                        tempPopButton.ButtonBorderStyle = ButtonBorderStyleType.None;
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
                else //色温表文件不存在
                {
                    _selectedColorTempIndex = -1;
                    _selectedColorTempValue = "";
                    _colorTempTable = new ColorTempTable();
                }

                if (popButtonBoard_LayoutColorTempTable == null) popButtonBoard_LayoutColorTempTable = new PopButtonBoard();

                // The add button always goes last. The board's click handler ignores the last
                // index, and this button's own Click opens the dialog instead.
                popButtonBoard_LayoutColorTempTable.AddButton("", "");

                popButtonBoard_LayoutColorTempTable.GetPopButton(popButtonBoard_LayoutColorTempTable.PopButtonCount - 1).Size = Resources.brightness_gamut_add_normalEx.Size;
                popButtonBoard_LayoutColorTempTable.GetPopButton(popButtonBoard_LayoutColorTempTable.PopButtonCount - 1).BackgroundImage = Resources.brightness_gamut_add_normalEx;
                popButtonBoard_LayoutColorTempTable.GetPopButton(popButtonBoard_LayoutColorTempTable.PopButtonCount - 1).MouseHover += new EventHandler(UC_MannualAdjust_PopButtionColorTempTableMouseHover);
                popButtonBoard_LayoutColorTempTable.GetPopButton(popButtonBoard_LayoutColorTempTable.PopButtonCount - 1).Click += new EventHandler(button_AddColorTemp_Click);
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
            _curReadSBReason = ReadSBPropertyReason.FrmVisibleIsChanged;
            RefreshSBParametersInfo();
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        private void SetSelectClrTempIsEmpty()
        {
            _selectedColorTempIndex = -1;
            _selectedColorTempValue = "";

            List<PopButton> popButtonList;
            popButtonBoard_LayoutColorTempTable.GetGrooveButtonRange(out popButtonList);
            if (popButtonList != null && popButtonList.Count != 0)
            {
                for (int i = 0; i < popButtonList.Count; i++)
                {
                    popButtonList[i].ButtonBorderStyle = ButtonBorderStyleType.Groove;
                }
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        /// <summary>
        /// Clears the same selection fields as SetSelectClrTempIsEmpty, but resets the borders on
        /// popButtonBoard_LayoutTable.
        /// </summary>
        private void SetSelectClrColorRestoreIsEmpty()
        {
            _selectedColorTempIndex = -1;
            _selectedColorTempValue = "";

            List<PopButton> popButtonList;
            popButtonBoard_LayoutTable.GetGrooveButtonRange(out popButtonList);
            if (popButtonList != null && popButtonList.Count != 0)
            {
                for (int i = 0; i < popButtonList.Count; i++)
                {
                    popButtonList[i].ButtonBorderStyle = ButtonBorderStyleType.Groove;
                }
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        private void LoadTheColorTempFile()
        {
            _colorTempList.Clear();

            List<ColorTempRGBMapping> colorTempRGBMappingList;
            ColorTempRGBMapFileCreator.LoadFromFile(COLORTEMP_MAPPING_FILENAME, out colorTempRGBMappingList);
            if (colorTempRGBMappingList != null)
            {
                for (int i = 0; i < colorTempRGBMappingList.Count; i++)
                {
                    ColorTempRGBMapping item = colorTempRGBMappingList[i];
                    // Only Color_Count mappings are kept, and the first entry for a colour
                    // temperature wins. Later duplicates are skipped because Dictionary.Add throws
                    // on a repeated key.
                    if (item.MapType == ColorTempRGBMappingType.Color_Count && !_colorTempList.ContainsKey(item.ColorTemp))
                    {
                        _colorTempList.Add(item.ColorTemp, item);
                    }
                }
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        /// <summary>
        /// Sends per-colour gains and brightness for the selected colour temperature, if any, then
        /// always sends global brightness and notifies listeners.
        /// </summary>
        private void GetColorTempInfoAndSendData()
        {
            // With no valid selection, only global brightness is sent and no per-colour values go
            // out.
            if (_selectedColorTempIndex == -1 || _colorTempTable == null || _colorTempTable.ColorTempSegmentList == null || _selectedColorTempIndex > _colorTempTable.ColorTempSegmentList.Count - 1)
            {
                _globalBright = (byte)hScrollBar_BrightValue.Value;
            }
            else
            {
                _selectedColorTempValue = _colorTempTable.ColorTempSegmentList[_selectedColorTempIndex].ColorTempValue;
                ColorTempBrightInfo colorTempBrightInfo;
                if (GetColorTempInfo(_selectedColorTempIndex, out colorTempBrightInfo))
                {
                    _sendGainInfo.RedGain = (ushort)colorTempBrightInfo.RedGain;
                    _sendGainInfo.GreenGain = (ushort)colorTempBrightInfo.GreenGain;
                    _sendGainInfo.BlueGain = (ushort)colorTempBrightInfo.BlueGain;
                    // VRedGain mirrors RedGain, because the table holds no separate value for it.
                    _sendGainInfo.VRedGain = _sendGainInfo.RedGain;
                    //下发色温，需要判断是否读卡成功，分两种情况，新接收卡下发亮度需要同步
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

                    _strRBright = colorTempBrightInfo.RedBright.ToString();
                    _strGBright = colorTempBrightInfo.GreenBright.ToString();
                    _strBBright = colorTempBrightInfo.BlueBright.ToString();

                    SendRedBrightness(colorTempBrightInfo.RedBright);
                    SendGreenBrightness(colorTempBrightInfo.GreenBright);
                    SendBlueBrightness(colorTempBrightInfo.BlueBright);
                }
                else
                {
                    _globalBright = (byte)hScrollBar_BrightValue.Value;
                }
            }

            // The value sent is _globalBright as set above, or 255 once when _useMaxBright was
            // set. The flag is cleared so the next send uses the set value again.
            if (_useMaxBright) _globalBright = 255;
            _useMaxBright = false;
            _strGlobalBright = _globalBright.ToString();
            SystemLogCtrl.Info("亮度值下发：" + _globalBright);
            SendBrightness(_globalBright);
            if (RefreshSBParametersInfoEvent != null) RefreshSBParametersInfoEvent(EventArgs.Empty, EventArgs.Empty);
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        /// <summary>
        /// Returns false when there is no table, the index is -1 or past the end, or the segment
        /// has no brightness list. Otherwise it fills per-colour brightness and gains from the
        /// exact or nearest entry and sets _globalBright.
        /// </summary>
        private bool GetColorTempInfo(int colorTempIndex, out Common.ColorTempBrightInfo sendBrightInfo)
        {
            sendBrightInfo = new Common.ColorTempBrightInfo();
            if (_colorTempTable == null || _colorTempTable.ColorTempSegmentList == null)
            {
                return false;
            }
            else
            {
                if (colorTempIndex == -1 || colorTempIndex > _colorTempTable.ColorTempSegmentList.Count - 1)
                {
                    return false;
                }
                else
                {
                    float globalBrightValue = hScrollBar_BrightValue.Value * MaxBrightPercent / MaxFixeledBrightValue; //显示0到255这样范围的亮度
                    float minGap = 0;
                    if (_colorTempTable.ColorTempSegmentList[colorTempIndex].ColorTempBrighInfoList != null)
                    {
                        // The float from the scroll bar is truncated to int here, so the matching
                        // below compares whole numbers only.
                        sendBrightInfo.BrightValue = (int)globalBrightValue;
                        List<Common.ColorTempBrightInfo> colorTempBrightInfoList = _colorTempTable.ColorTempSegmentList[colorTempIndex].ColorTempBrighInfoList;

                        for (int i = 0; i < colorTempBrightInfoList.Count; i++)
                        {
                            if (sendBrightInfo.BrightValue == colorTempBrightInfoList[i].BrightValue)
                            {
                                SystemLogCtrl.Info("设置的亮度在色温列表中存在");
                                sendBrightInfo.BlueBright = colorTempBrightInfoList[i].BlueBright;
                                sendBrightInfo.GreenBright = colorTempBrightInfoList[i].GreenBright;
                                sendBrightInfo.RedBright = colorTempBrightInfoList[i].RedBright;
                                sendBrightInfo.BlueGain = colorTempBrightInfoList[i].BlueGain;
                                sendBrightInfo.GreenGain = colorTempBrightInfoList[i].GreenGain;
                                sendBrightInfo.RedGain = colorTempBrightInfoList[i].RedGain;
                                // An exact match uses the table's per-colour values as they are,
                                // with global brightness at the full 255.
                                _globalBright = 255;
                                return true;
                            }
                        }

                        int brightInfoIndex = -1;
                        int brightValue = 0;
                        for (int i = 0; i < colorTempBrightInfoList.Count; i++)
                        {
                            // An entry becomes the candidate only when it lies above the
                            // requested level and below the current candidate, if any. With
                            // entries 250, 200 and 150 and a request of 120, the pick goes 250,
                            // then 200, then 150.
                            if ((sendBrightInfo.BrightValue < colorTempBrightInfoList[i].BrightValue) && (brightInfoIndex == -1 || brightValue > colorTempBrightInfoList[i].BrightValue))
                            {
                                brightInfoIndex = i;
                                brightValue = colorTempBrightInfoList[i].BrightValue;
                            }
                        }

                        if (brightInfoIndex != -1)
                        {
                            sendBrightInfo.BlueBright = colorTempBrightInfoList[brightInfoIndex].BlueBright;
                            sendBrightInfo.GreenBright = colorTempBrightInfoList[brightInfoIndex].GreenBright;
                            sendBrightInfo.RedBright = colorTempBrightInfoList[brightInfoIndex].RedBright;
                            sendBrightInfo.BlueGain = colorTempBrightInfoList[brightInfoIndex].BlueGain;
                            sendBrightInfo.GreenGain = colorTempBrightInfoList[brightInfoIndex].GreenGain;
                            sendBrightInfo.RedGain = colorTempBrightInfoList[brightInfoIndex].RedGain;
                            brightValue = colorTempBrightInfoList[brightInfoIndex].BrightValue;
                            // Scales the requested level against the chosen entry's level, so the
                            // entry's per-colour values get dimmed through global brightness. A
                            // request of 120 against an entry of 150 gives 0.8 of
                            // MaxFixeledBrightValue. The result has to fit 0 to 255 for the byte
                            // cast, and the entry's BrightValue must not be zero because it is the
                            // divisor.
                            minGap = sendBrightInfo.BrightValue * MaxFixeledBrightValue / brightValue;
                            _globalBright = (byte)(minGap);
                            SystemLogCtrl.Info("色温列表中最近且比设置的亮度大的亮度为：" + brightValue.ToString());
                            SystemLogCtrl.Info("设置后的全局亮度为：" + _globalBright.ToString());
                            return true;
                        }
                    }
                    return false;
                }
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        private void popButtonBoard_LayoutColorTempTable_PopButtonClick(object serder, PopButtonClickEventArgs e)
        {
            if (popButtonBoard_LayoutColorTempTable.PopButtonCount == e.Index + 1)//点击从色温表弹出窗口的添加按钮
            {
                return;
            }

            if (!popButtonBoard_LayoutColorTempTable.Enabled)
            {
                return;
            }

            // Selection and brightness state are cleared before the check. A click on a button
            // outside the groove range therefore leaves nothing selected and sends nothing.
            _selectedColorTempValue = "";
            _selectedColorTempIndex = -1;
            _colorTempBrightInfo = new ColorTempBrightInfo();
            _globalBright = 0;

            List<PopButton> popButtonList;
            popButtonBoard_LayoutColorTempTable.GetGrooveButtonRange(out popButtonList); //获取色温ID框列表
            PopButton tempPopButton = popButtonBoard_LayoutColorTempTable.GetPopButton(e.Index); //获取当前点击的色温框
            if ((popButtonList != null && popButtonList.Count != 0) && (tempPopButton != null && popButtonList.Contains(tempPopButton)))
            {
                _selectedColorTempIndex = e.Index;
                SystemLogCtrl.Info("选中的色温值不为空,色温索引为：" + _selectedColorTempIndex);
                // Data goes out only when the server and screen checks pass. The index stays
                // selected even when they fail.
                if (DetectSeverWhenSetInfo() && DetectScreenInfoIsValid(false))
                {
                    GetColorTempInfoAndSendData();
                }
            }

            if (_selectedColorTempIndex == -1)
            {
                if (tempPopButton != null)
                {
                    tempPopButton.ButtonBorderStyle = ButtonBorderStyleType.None;
                }
                SystemLogCtrl.Info("选中的色温值为空,默认选中当前点击的色温：索引为：" + _selectedColorTempIndex);
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        private void button_AddColorTemp_Click(object sender, EventArgs e)
        {
            // The dialog is built and configured only when none exists or the old one was
            // disposed. Otherwise the same instance is shown again.
            if (_frmProfessor == null || _frmProfessor.IsDisposed)
            {
                popButtonBoard_LayoutColorTempTable.GetPopButton(popButtonBoard_LayoutColorTempTable.PopButtonCount - 1).BackgroundImage = Resources.brightness_gamut_add_pressed;
                _frmProfessor = new Form_ProfessorSetting(_curSenderRedundancyDic);
                _frmProfessor.ConfigCategory = (SmartConfigCategory.AutoBright);

                //多语言设置
                _frmProfessor.UpdateLanguage(FrmMain_DisplayAdjustment.LanFileName, FrmMain_DisplayAdjustment.LanFileName);
                _frmProfessor.UpdateFont(FrmMain_DisplayAdjustment.CurrentFont);

                _frmProfessor.SaveInfoToHW = _saveDataToHWInfo;
                _frmProfessor.ServerProxy = _serverProxy;
                _frmProfessor.ScreenGainStepInfoDict = _screenGainStepInfoDict;//增益码步骤信息
                List<PhysicalDisplayInfo> physicalDisplayInfoList = new List<PhysicalDisplayInfo>();
                physicalDisplayInfoList.Add(_physicalDisplayInfo);
                _frmProfessor.PhysicalDisplayInfoList = physicalDisplayInfoList;
            }

            if (_frmProfessor.IsDisposed)
                return;
            _frmProfessor.ShowDialog();

            // Rebuilds the board from the table file after the modal dialog closes, so tables
            // added there appear. The add button then gets its normal image back.
            SetCommunicateResultWithBT(true);
            popButtonBoard_LayoutColorTempTable.GetPopButton(popButtonBoard_LayoutColorTempTable.PopButtonCount - 1).BackgroundImage = Resources.brightness_gamut_add_normalEx;
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        public GammaAdjustmentType GammaAdjustType
        {
            get
            {
                return _gammaAdjustType;
            }
            set
            {
                _gammaAdjustType = value;
                SetRadioButton_GammaAdjustChecked(value);
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        /// <summary>
        /// This and the five table properties below store a copy on set, so later changes to the
        /// caller's array do not reach the stored table. A null value leaves the current table in
        /// place. The getters return the stored array itself.
        /// </summary>
        public byte[] GammaTable
        {
            get
            {
                if (_curGammaAdjustInfo.Gamma8BitTable == null)
                {
                    return null;
                }
                return _curGammaAdjustInfo.Gamma8BitTable;
            }
            set
            {
                if (value != null)
                {
                    _curGammaAdjustInfo.Gamma8BitTable = (byte[])value.Clone();
                }
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        public byte[] GreenGammaTable
        {
            get
            {
                if (_curGammaAdjustInfo.GreenGamma8BitTable == null)
                {
                    return null;
                }
                return _curGammaAdjustInfo.GreenGamma8BitTable;
            }
            set
            {
                if (value != null)
                {
                    _curGammaAdjustInfo.GreenGamma8BitTable = (byte[])value.Clone();
                }
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        public byte[] BlueGammaTable
        {
            get
            {
                if (_curGammaAdjustInfo.BlueGamma8BitTable == null)
                {
                    return null;
                }
                return _curGammaAdjustInfo.BlueGamma8BitTable;
            }
            set
            {
                if (value != null)
                {
                    _curGammaAdjustInfo.BlueGamma8BitTable = (byte[])value.Clone();
                }
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        public byte[] ExtendGammaTable
        {
            get
            {
                if (_curGammaAdjustInfo.ExtendGamma8BitTable == null)
                {
                    return null;
                }
                return _curGammaAdjustInfo.ExtendGamma8BitTable;
            }
            set
            {
                if (value != null)
                {
                    _curGammaAdjustInfo.ExtendGamma8BitTable = (byte[])value.Clone();
                }
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        public byte[] ExtendGreenGammaTable
        {
            get
            {
                if (_curGammaAdjustInfo.ExtendGreenGamma8BitTable == null)
                {
                    return null;
                }
                return _curGammaAdjustInfo.ExtendGreenGamma8BitTable;
            }
            set
            {
                if (value != null)
                {
                    _curGammaAdjustInfo.ExtendGreenGamma8BitTable = (byte[])value.Clone();
                }
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        public byte[] ExtendBlueGammaTable
        {
            get
            {
                if (_curGammaAdjustInfo.ExtendBlueGamma8BitTable == null)
                {
                    return null;
                }
                return _curGammaAdjustInfo.ExtendBlueGamma8BitTable;
            }
            set
            {
                if (value != null)
                {
                    _curGammaAdjustInfo.ExtendBlueGamma8BitTable = (byte[])value.Clone();
                }
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        public byte GammaValue
        {
            get
            {
                return _curGammaAdjustInfo.GammaValue;
            }
            set
            {
                // 255 is stored with no range check and without moving the scroll bar. Other
                // values outside the bar's range are ignored. Values in range move the bar and run
                // the scroll handler with null arguments, which refreshes the label and values but
                // never calls AdjustGamma.
                if (value == 255)
                {
                    _curGammaAdjustInfo.GammaValue = value;
                }
                else
                {
                    if ((value <= hScrollBar_GammaValue.Maximum) && (value >= hScrollBar_GammaValue.Minimum))
                    {
                        _curGammaAdjustInfo.GammaValue = value;
                        hScrollBar_GammaValue.Value = value;
                        hScrollBar_GammaValue_Scroll(null, null);
                    }
                }
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        /// <summary>
        /// true shows the custom gamma controls and the last button of each board, and false hides
        /// them.
        /// </summary>
        public bool IsHideCustomGamma
        {
            set
            {
                radioButton_CustomGammaAdjust.Visible = value;
                crystalButton_CustomConfig.Visible = value;
                if (popButtonBoard_LayoutColorTempTable != null && popButtonBoard_LayoutColorTempTable.PopButtonCount != 0)
                {
                    int index = popButtonBoard_LayoutColorTempTable.PopButtonCount - 1;
                    popButtonBoard_LayoutColorTempTable.GetPopButton(index).Visible = value;
                }
                if (popButtonBoard_LayoutTable != null && popButtonBoard_LayoutTable.PopButtonCount != 0)
                {
                    int index = popButtonBoard_LayoutTable.PopButtonCount - 1;
                    popButtonBoard_LayoutTable.GetPopButton(index).Visible = value;
                }
            }
        }
#endif

        private void radioButton_CurveAdjust_Click(object sender, EventArgs e)
        {
            if (radioButton_CurveAdjust.Checked)
            {
                radioButton_CustomGammaAdjust.Checked = false;
                crystalButton_CustomConfig.Enabled = false;
                _gammaTableType = GammaTableType.GammaTable;
                _gammaAdjustType = GammaAdjustmentType.FixeledValue;
                _curGammaAdjustInfo.GammaValue = (byte)hScrollBar_GammaValue.Value;
                // _isCheckCahnged is set only when custom mode is chosen. AdjustGamma therefore
                // runs only when switching back from custom, not on repeated clicks.
                if (_isCheckCahnged)
                {
                    //gamma处理
                    AdjustGamma();
                    _isCheckCahnged = false;
                }

                hScrollBar_GammaValue.Enabled = true;
                hScrollBar_LowGreyPull.Enabled = true;
                label_GammaValue.Enabled = true;
                radioButton_Soft.Enabled = true;
                radioButton_Strengthen.Enabled = true;
            }
        }

        private void radioButton_CustomGammaAdjust_Click(object sender, EventArgs e)
        {
            if (radioButton_CustomGammaAdjust.Checked)
            {
                radioButton_CurveAdjust.Checked = false;
                _gammaAdjustType = GammaAdjustmentType.CustomValue;
                // 0xfe in GammaValue marks custom table mode. The scroll handler and the send path
                // set the same marker.
                _curGammaAdjustInfo.GammaValue = 0xfe;
                crystalButton_CustomConfig.Enabled = true;

                hScrollBar_GammaValue.Enabled = false;
                hScrollBar_LowGreyPull.Enabled = false;
                label_GammaValue.Enabled = false;
                radioButton_Soft.Enabled = false;
                radioButton_Strengthen.Enabled = false;
                _isCheckCahnged = true;
            }
        }

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        private void crystalButton_CustomConfig_Click(object sender, EventArgs e)
        {
            SystemLogCtrl.Info("自定义gamma 打开配置！");
            try
            {
                if (_scanBoardProp == null)
                {
                    SystemLogCtrl.Info("接收卡对象为null！！");
                    return;
                }

                // In TBS mode with a source other than F_GAMMATABLE, tables are edited per
                // receiving card. This needs the card data and at least one sorted port address.
                if (videoSource != GammaSource.F_GAMMATABLE && _distrubuted == DistrubutedModel.TBS)
                {
                    SystemLogCtrl.Info("TBS自定义gamma ！");

                    List<Tuple<int, int, int, int>> sortedPortAddrList;
                    Dictionary<string, int[]> ReceiveCardDic = CustomGammaTable(out sortedPortAddrList);
                    if (ReceiveCardDic == null || sortedPortAddrList.Count <= 0)
                    {
                        string lan = "获取接收卡参数失败！";
                        lan = FrmMain_DisplayAdjustment.GetLangControlText("GetScannerParamFail", lan);
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, lan, "", MessageBoxButtons.OK, MessageBoxIconType.None);
                        return;
                    }
                    _frmCustomGamma = new Frm_CustomGamma(_curGammaAdjustInfo, ReceiveCardDic, _IsOpen22Bit, _distrubuted, videoSource, sortedPortAddrList, _scanBoardProp, _isSupportSingleGamma)
                    {
                        CurAllScreenPortAddrDic = _curAllScreenPortAddrDic,
                        RedundancyInfoDicDic = _redundancyInfoDicDic,
                        ServerProxy = _serverProxy
                    };
                    SystemLogCtrl.Info("自定义gamma 初始化完成！");
                    _frmCustomGamma.ShowDialog();
                }
                else
                {
                    SystemLogCtrl.Info("普通接收卡自定义gamma ！");
                    // This path seeds the dialog with the card's red 8-bit tables. It is the only
                    // path that subscribes to SendGammaTableToHardwareEvent.
                    _curGammaAdjustInfo.Gamma8BitTable = _scanBoardProp.RedGammaTable;
                    _curGammaAdjustInfo.ExtendGamma8BitTable = _scanBoardProp.ExtendRedGammaTable;
                    _frmCustomGamma = new Frm_CustomGamma(_curGammaAdjustInfo, _scanBoardProp, _IsOpen22Bit, _isSupportSingleGamma)
                    {
                        CurAllScreenPortAddrDic = _curAllScreenPortAddrDic,
                        RedundancyInfoDicDic = _redundancyInfoDicDic,
                        ServerProxy = _serverProxy
                    };
                    _frmCustomGamma.SendGammaTableToHardwareEvent += new EventHandler(FrmCustomGamma_SendGammaTableToHW);
                    SystemLogCtrl.Info("自定义gamma 初始化完成！");
                    _frmCustomGamma.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the user sees no message.
                SystemLogCtrl.Info("自定义Gamma模块异常！！！\nException ex：" + ex);
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        private void FrmCustomGamma_SendGammaTableToHW(object sender, EventArgs e)
        {
            // When called from another thread, the call is re-run on the UI thread through Invoke,
            // which waits for it to finish.
            if (!this.InvokeRequired)
            {
                if (_frmCustomGamma == null)
                {
                    return;
                }
                _gammaAdjustType = GammaAdjustmentType.CustomValue;

                if (!CheckScreenInfo())
                {
                    return;
                }
                try
                {
                    // The bit depth is chosen from the HDMode held before the dialog's info
                    // replaces _curGammaAdjustInfo.
                    if (_curGammaAdjustInfo.HDMode == HDEnableMode.Enable12Bit && _frmCustomGamma != null)
                    {
                        _curGammaAdjustInfo = _frmCustomGamma.CurGammaAdjustInfo;
                        _curGammaAdjustInfo.Gamma12BitTable = _frmCustomGamma.GammaTable;
                        _curGammaAdjustInfo.GreenGamma12BitTable = _frmCustomGamma.GreenGammaTable;
                        _curGammaAdjustInfo.BlueGamma12BitTable = _frmCustomGamma.BlueGammaTable;
                    }
                    else if ((_curGammaAdjustInfo.HDMode == HDEnableMode.Enable10_1Bit ||
                        _curGammaAdjustInfo.HDMode == HDEnableMode.Enable10_2Bit) && _frmCustomGamma != null)
                    {
                        _curGammaAdjustInfo = _frmCustomGamma.CurGammaAdjustInfo;
                        _curGammaAdjustInfo.Gamma10BitTable = _frmCustomGamma.GammaTable;
                        _curGammaAdjustInfo.GreenGamma10BitTable = _frmCustomGamma.GreenGammaTable;
                        _curGammaAdjustInfo.BlueGamma10BitTable = _frmCustomGamma.BlueGammaTable;
                    }
                    else
                    {
                        if (_frmCustomGamma != null)
                        {
                            _curGammaAdjustInfo = _frmCustomGamma.CurGammaAdjustInfo;
                            _curGammaAdjustInfo.Gamma8BitTable = _frmCustomGamma.GammaTable;
                            _curGammaAdjustInfo.ExtendGamma8BitTable = _frmCustomGamma.ExtendGammaTable;
                            _curGammaAdjustInfo.GreenGamma8BitTable = _frmCustomGamma.GreenGammaTable;
                            _curGammaAdjustInfo.ExtendGreenGamma8BitTable = _frmCustomGamma.ExtendGreenGammaTable;
                            _curGammaAdjustInfo.BlueGamma8BitTable = _frmCustomGamma.BlueGammaTable;
                            _curGammaAdjustInfo.ExtendBlueGamma8BitTable = _frmCustomGamma.ExtendBlueGammaTable;
                        }
                    }
                    // Set after the dialog's info is copied, so it overrides whatever GammaValue
                    // the dialog held.
                    _curGammaAdjustInfo.GammaValue = 0xfe;

                    // Saved to file before sending, so the tables are kept even when the send
                    // fails.
                    SaveGammaTableToFile();

                    GammaSend gammaSender = new GammaSend(_serverProxy, _physicalDisplayInfo, _curSenderRedundancyDic);
                    bool isSuccess = gammaSender.SendGamma(_curGammaAdjustInfo.HDMode, _IsOpen22Bit, _curGammaAdjustInfo.GammaValue);
                    // Only with HDMode disabled are the card's local tables updated, in place.
                    // Each Array.Copy needs the card's table to be at least as long as the
                    // dialog's. Extended tables are copied only when the card has them.
                    if (_curGammaAdjustInfo.HDMode == HDEnableMode.Disable)
                    {
                        if (_scanBoardProp == null)
                        {
                            // Returning here skips the result message even though the send has
                            // already run.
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

                    string lan = "";
                    if (isSuccess)
                    {
                        lan = "自定义Gamma发送成功！";
                        lan = FrmMain_DisplayAdjustment.GetLangControlText("SendCustomGammaSuccessed", lan);
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, lan, "", MessageBoxButtons.OK, MessageBoxIconType.None);
                    }
                    else
                    {
                        lan = "自定义Gamma发送失败!";
                        lan = FrmMain_DisplayAdjustment.GetLangControlText("SendCustomGammaFailed", lan);
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, lan, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    }
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error("自定义Gamma发送异常\nException ex：" + ex);
                }
            }
            else
            {
                EventHandler d = new EventHandler(FrmCustomGamma_SendGammaTableToHW);
                this.Invoke(d, new object[] { sender, e });
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        private void hScrollBar_GammaValue_Scroll(object sender, ScrollEventArgs e)
        {
            // The bar holds gamma times ten, so 22 shows as 2.2.
            label_GammaValue.Text = ((float)hScrollBar_GammaValue.Value / 10).ToString();
            HScrollBarAction_Gamma(sender, e);
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        private void HScrollBarAction_Gamma(object sender, ScrollEventArgs e)
        {
            // RealGammaValue follows the bar even in custom mode, where GammaValue stays at 0xfe.
            _curGammaAdjustInfo.RealGammaValue = Convert.ToByte(hScrollBar_GammaValue.Value);

            if (!radioButton_CustomGammaAdjust.Checked)
            {
                _curGammaAdjustInfo.GammaValue = Convert.ToByte(hScrollBar_GammaValue.Value);
            }
            else
            {
                _curGammaAdjustInfo.GammaValue = 0xfe;
            }

            // The hardware is adjusted only at EndScroll, so dragging sends nothing. A null e, as
            // from the GammaValue setter, never sends.
            if ((e != null) && (e.Type == ScrollEventType.EndScroll))
            {
                if (!CheckScreenInfo())
                {
                    return;
                }
                AdjustGamma();
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ColorTemp.cs holds
        private void radioButton_Soft_Click(object sender, EventArgs e)
        {
            if (radioButton_Soft.Checked)
            {
                radioButton_Strengthen.Checked = false;
                _isContrastStrength = false;
                // While _isSetOptimizeGammaInfo is set, only the radio state and
                // _isContrastStrength change.
                if (_isSetOptimizeGammaInfo)
                    return;
          
                _curGammaAdjustInfo.GammaValue = Convert.ToByte(hScrollBar_GammaValue.Value);

                // In custom mode the new GammaValue is stored, but no card read is started.
                if(_gammaAdjustType == GammaAdjustmentType.CustomValue)
                {
                    return;
                }
                if (!CheckScreenInfo())
                {
                    return;
                }

                // Gamma is not sent here. A receiving card read starts with the gamma-adjust
                // reason, and gamma table reading is turned on.
                _curReadSBReason = ReadSBPropertyReason.AdjustGammaRead;
                _readScanBoardParameter.BeginReadScanBoardParamters();
                _readScanBoardParameter.IsNeedReadGammaTable = true; //重新读取gamma表
            }
        }
#endif
    }
}

/*
 * Partial code-behind for the image-quality form that drives colour-gamut selection, 22-bit/18-bit
 * gamma and super-gray switching, and coefficient upload for LED receiving cards. Screen
 * capability flags are read on background tasks and decide which UI panel and hardware read-back
 * path (second-, third- or first-generation) runs. User actions in the combo boxes and buttons
 * write hardware state through the Set… helpers, then persist it with SaveToHardware using a
 * numeric target code. Shared fields such as _curSelectScreenIndex, func, _lastInfoList,
 * _superGrayState, _ablState and the _have… flags carry state between read-back and later writes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ImagequalityEngine.ALCoefFile;
using ImagequalityEngine.Properties;
using ImageQualityEngine.FifthEditForm;
using ImageQualityEngine.FirstEditForm;
using ImageQualityEngine.FourthEditForm;
using ImageQualityEngine.SecondEditForm;
using ImageQualityEngine.ThridEditForm;
using Nova.CorrectCtrl;
using Nova.Equipment;
using Nova.Equipment.Protocol;
using Nova.HW;
using Nova.IO.Port;
using Nova.Lct.Framework;
using SyveTra.GigabitSystem.ASD.ASDUnit;
using SyveTra.GigabitSystem.Client.Calculator;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommunicationMessageForm;
using SyveTra.GigabitSystem.Correction;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.FrameWork;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.PollingScannerRegister;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.ScreenCorrect.CorrectABL.ABLChart;
using SyveTra.GigabitSystem.SystemCtrl;
using SyveTra.ISiteManager;
using SyveTra.Message.Client;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using RSG;

namespace ImagequalityEngine
{
    public partial class ImagequalityEdit : Form
    {
        #region <<目标数据 targetInfo 第一代>>
        /// <summary>
        /// Applies the named gamut as the target gamut and writes it to hardware. When
        /// closeColorGamut is true it only sends the coordinate data and turns the adjust matrix
        /// off. Otherwise it sends the 3x3 coefficients, enables the matrix and saves. Both paths
        /// end with SaveToHardware(13).
        /// </summary>
        private void SetColourGamut(string name, bool closeColorGamut = false)
        {
            // The candidate gamut comes from _colorGamuts, while the target and original entries
            // are looked up in _colorCoordinatesSource, so the two lists are kept separately.
            ColorGamut colorGamut = _colorGamuts.Find(c => c.ColorGamutName == name);
            ColorGamut targetColor = _colorCoordinatesSource.Find(c => c.ColorGamutName == _targetName);
            ColorGamut origalColor = _colorCoordinatesSource.Find(c => c.ColorGamutName == _originalName);
            // For this entry the blue primary is reset to the original gamut's blue coordinates
            // and the gamut list is saved before the coefficients are computed. As a result, the
            // LED-recommended gamut never changes the blue primary.
            if (name == "LED.recommend")
            {
                var blueData = colorGamut.ColorItemList.Find(c => c.ColLedType == LedType.BlueLed);
                var originalblueData = origalColor.ColorItemList.Find(c => c.ColLedType == LedType.BlueLed);
                blueData.LedCx = originalblueData.LedCx;
                blueData.LedCy = originalblueData.LedCy;
                SaveColorGamutInfo();
            }
            // A missing target entry is created and added so that later lookups by _targetName,
            // such as in ColorTypeChangeByUI, can find it once it is renamed below.
            if (targetColor == null)
            {
                targetColor = new ColorGamut();
                _colorCoordinatesSource.Add(targetColor);
            }

            // Nine shorts form the 3x3 matrix. If no gamut matches the name, the matrix stays all
            // zeros and _curOriginalName keeps its previous value.
            short[] coef = new short[9];
            if (colorGamut != null)
            {
                // The target takes all values of the chosen gamut, then gets its name back so it
                // is still found as the target entry.
                colorGamut.CopyTo(targetColor);
                targetColor.ColorGamutName = _targetName;

                //计算系数
                coef = GetCoefByColorGamut(origalColor, colorGamut);

                _curOriginalName = colorGamut.ColorGamutName;
            }

            // On close, the computed coefficients are not sent. Only the coordinate bytes go out,
            // and the matrix is disabled.
            if (closeColorGamut)
            {
                byte[] sendData = GetDataByCoord();
                SetColorManageCoefData(sendData);
                SetColorAdjustMatrixAndEnableNew(false);
                SaveToHardware(13);
            }
            // 变更相应颜色域保存targetInfo数据
            else
            {
                // Marks that a gamut is applied. ReadThreeSoftSpace sets the same flag when the
                // read-back soft space reports one.
                _haveColorGamut = true;
                //数据计算
                SendCoef(coef);
                // The LED-recommended gamut uses the matrix-and-data call with argument 20 instead
                // of the plain enable call used for every other gamut.
                if (_curOriginalName == "LED.recommend")
                {
                    SetColorAdjustMatrixAndDataNew(20);
                }
                else
                {
                    SetColorAdjustMatrixAndEnableNew(true);
                }
                //收集软件空间数据
                byte[] byte2456 = GetDataByCoord();
                // The coordinate bytes are written to the colour-manage soft space after the
                // matrix step and before saving, so the stored soft space matches what was just
                // applied.
                SetColorManageCoefData(byte2456);
                SaveToHardware(13);
            }
        }
        #endregion

        #region <<目标数据 targetInfo 第二代>>
       
        /// <summary>
        /// 刷新ui第二版
        /// </summary>
        private void DoEvent2()
        {
            // When called off the UI thread, the method re-enters itself through Invoke so that
            // the combo loading and the hardware read-back always run on the UI thread.
            // GetColorGamutInfo is called once for each combo.
            if (!InvokeRequired)
            {
                LoadColorManageType2(GetColorGamutInfo());
                LoadColorManageType3(GetColorGamutInfo());
                //执行这个数据是为了获取色域数据
                ReadHardwareData2();
            }
            else
            {
                Invoke(new Action(() =>
                {
                    DoEvent2();
                }));
            }
        }
        /// <summary>
        /// 刷新ui第三代
        /// </summary>
        private void DoEvent3()
        {
            // This works like DoEvent2 but refreshes only the third-generation combo before
            // reading back through ReadHardwareData3.
            if (!InvokeRequired)
            {
                LoadColorManageType3(GetColorGamutInfo());
                //执行这个数据是为了获取色域数据
                ReadHardwareData3();
            }
            else
            {
                Invoke(new Action(() =>
                {
                    DoEvent3();
                }));
            }
        }
        #endregion

        #region <<色域转换2>>

        /// <summary>
        /// 转换系统矩阵
        /// </summary>
        /// <param name="pMatTRCCoef">传入参数 传整型二维数组/short[3][3]系数(pSrc*k)</param>
        /// <param name="WhiteLumRatio">输出参数 输出double型白光R增益</param>
        /// <param name="OrgColorGamut">传入参数 传原始色域参数</param>
        /// <param name="LEDColorGamut">传入参数 传led色域参数</param>
        /// <param name="TargetTemp">传入参数 传白光色温</param>
        /// <param name="TestTemp">传入参数 传实测屏体白光参数</param>
        private void ConvertCoef(short[] pMatTRCCoef, out double WhiteLumRatio, ColorGamutPARM OrgColorGamut,
            ColorGamutPARM LEDColorGamut, OnePointLxy TargetTemp, OnePointLxy TestTemp)
        {
            // The short-based gamut parameters are wrapped into double-based ones before the
            // matrix calculation. ICCMatrixCoef fills pMatTRCCoef and the white luminance ratio.
            DoubleColorGamutPARM orgColor = new DoubleColorGamutPARM(OrgColorGamut);
            DoubleColorGamutPARM ledColor = new DoubleColorGamutPARM(LEDColorGamut);
            ICCMatrixCoef(pMatTRCCoef, out WhiteLumRatio, orgColor, ledColor, TargetTemp, TestTemp);
        }

        #endregion

        #region <<校正类型Convert>>

        /// <summary>
        /// 将byte转换为色域类型
        /// </summary>
        /// <param name="index">色域类型索引</param>
        /// <returns>色域类型</returns>
        private string IndexToColorGamutType(byte index)
        {
            // Each enum value is cast to byte and compared with the index. The first match returns
            // its name, and an index with no match falls back to DCIP3.
            foreach (ColorGamutType type in Enum.GetValues(typeof(ColorGamutType)))
            {
                if ((byte)type == index)
                {
                    return type.ToString();
                }
            }
            return ColorGamutType.DCIP3.ToString();
        }

        /// <summary>
        /// 取颜色域名称
        /// </summary>
        /// <param name="index">颜色域索引</param>
        /// <returns></returns>
        private string ConvertColorGamutStr(byte index)
        {
            // Indices 0, 5, 6 and anything above 11 have no case and keep the default. For
            // example, index 5 returns "DCI-P3", the same as index 3.
            string str = "DCI-P3";
            switch (index)
            {
                case 1:
                    str= "BT.709";
                    break;
                case 2:
                    str = "BT.2020";
                    break;
                case 3:
                    str = "DCI-P3";
                    break;
                case 4:
                    str = "LED.709";
                    break;
                case 7:
                    str = "sRGB";
                    break;
                case 8:
                    str= "NSTC";
                    break;
                case 9:
                    str = "PAL";
                    break;
                case 10:
                    str = "AdobeRGB";
                    break;
                case 11:
                    str = "LEDCIE";
                    break;
            }
            return str;
        }
        #endregion

        #region <<22bit处理2 oem,第一代,第四代>>
        /// <summary>
        /// This only acts when an entry is selected and the 22-bit switch flag is on. On chips
        /// other than ICN2053, gamma mode index 2 goes through SetGrayFist, and other indices set
        /// 18-bit gamma, switch the x-bit to 101 and save to targets 1 and 3. ICN2053 chips are
        /// routed to Set2053_22bit.
        /// </summary>
        private void comboBox_GammaMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_GammaMode.SelectedIndex > -1 && _isopen22bit2)
            {
                button_22bit2.Image = Resources.btnopen;

                if (_lastInfoList?.ScanBdProp?.StandardLedModuleProp?.DriverChipType != ChipType.Chip_ICN2053)
                {
                    if (comboBox_GammaMode.SelectedIndex == 2)
                    {
                        SetGrayFist();
                    }
                    else
                    {
                        Set18BitGamma2(comboBox_GammaMode.SelectedIndex);
                        SetXbitSwitchStatue(101);
                        SaveToHardware(1);
                        //异步显卡操作
                        SaveToHardware(3);
                    }
                }
                else
                {
                    Set2053_22bit(comboBox_GammaMode.SelectedIndex);
                }
            }
        }
        /// <summary>
        /// For ICN2053 only index 0 takes the 18-bit gamma path, which reads the combo's selected
        /// index rather than the parameter. Any other index is passed as the gamma mode byte to
        /// SetGrayFist.
        /// </summary>
        private void Set2053_22bit(int index)
        {
            if (index == 0)
            {
                Set18BitGamma2(comboBox_GammaMode.SelectedIndex);
                SetXbitSwitchStatue(101);
                SaveToHardware(1);
                //异步显卡操作
                SaveToHardware(3);
            }
            else
            {
                SetGrayFist((byte)index);
            }
        }
        /// <summary>
        /// The x-bit switch is set to 100 before the gamma mode changes and back to 101 afterwards,
        /// then the result is saved to target 1. This overload always uses gamma mode 2.
        /// </summary>
        private void SetGrayFist()
        {
            SetXbitSwitchStatue(100);

            SetGammaMode(2);
            SetXbitSwitchStatue(101);
            SaveToHardware(1);
        }
        /// <summary>
        /// This is the same sequence as the parameterless overload, with the gamma mode passed in.
        /// For example, Set2053_22bit with index 1 sends mode 1.
        /// </summary>
        private void SetGrayFist(byte gammaMode)
        {             
            SetXbitSwitchStatue(100);

            SetGammaMode(gammaMode);
            SetXbitSwitchStatue(101);
            SaveToHardware(1);
        }
        #endregion

        #region <<changeData>>
        /// <summary>
        /// 发现哪个屏幕，获取扫描板功能，刷新画质引擎界面
        /// </summary>
        private void ChangeImageQE()
        {
            // The screen index is captured before the task starts, and every later stage uses this
            // field, not the live combo selection.
            _isSupport18Bit = false;
            _curSelectScreenIndex = comboBox_screenList.SelectedIndex;
            string resStr = GetLanguageInfo("strReadingData", "正在读取数据……");
            // The three stages run in order: scanner functions, then sender functions, then the
            // branch on the capability flags. The progress form is shown by the calling thread
            // right after the chain starts.
            Task.Factory.StartNew(() =>
            {
                func = GetScanFunction(LEDDisplayInfoList[_curSelectScreenIndex]);
            })
            .ContinueWith(t => senderFunc = GetSenderFunction(LEDDisplayInfoList[_curSelectScreenIndex]))
            .ContinueWith(c =>
            {
                // A missing or empty function table is treated as a failed read of the
                // receiving-card parameter file. All controls are disabled and a warning is shown.
                if (func?.Keys.Count > 0)
                {
                    _isSupport18Bit = false;
                    // VersionIV is checked first, so a screen reporting both VersionIV and
                    // VersionIII gets the second-generation panel and ReadHardwareData2.
                    // VersionIII or SmallPixel selects panel 1 and readHardwareData. Any other
                    // screen is reported as unsupported.
                    if (func[ScannerFunctionListEnum.VersionIV])
                    {
                        Invoke(new Action(() =>
                        {
                            panel_Ver2.Visible = true;
                            panel_Ver3.Visible = false;
                            panel_Ver1.Visible = false;
                            SetUIShow(func);
                        }));
                        ReadHardwareData2();
                    }
                    else
                    {
                        if (func[ScannerFunctionListEnum.VersionIII] || func[ScannerFunctionListEnum.SmallPixel])
                        {
                            Invoke(new Action(() =>
                            {
                                panel_Ver2.Visible = false;
                                panel_Ver3.Visible = false;
                                panel_Ver1.Visible = true;
                            }));
                            readHardwareData();
                        }
                        else
                        {
                            Invoke(new Action(() =>
                            {
                                panel_Ver2.Visible = true;
                                panel_Ver1.Visible = false;
                                panel_Ver3.Visible = false;
                            }));
                            SetUIEnable(false);
                            CloseProcessForm();
                            ChangeButtonStatue(false);
                            resStr = GetLanguageInfo("NotSurport", "当前屏不支持设置画质引擎");
                            ShowCustomMessage(ParentForm, resStr, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        }
                    }
                }
                else
                {
                    Invoke(new Action(() =>
                    {
                        panel_Ver2.Visible = true;
                        panel_Ver1.Visible = false;
                        panel_Ver3.Visible = false;
                    }));
                    CloseProcessForm();
                    ChangeButtonStatue(false);
                    resStr = GetLanguageInfo("GetScanerFileFild", "获取接收卡参数文件失败！");
                    ShowCustomMessage(ParentForm, resStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    SetUIEnable(false);
                    SetUI3Enable(false);
                }
            });
            // Shown after the task is queued, so the failure branches above may call
            // CloseProcessForm while this call is still in progress on the calling thread.
            ShowProcessForm(resStr, false);
        }


        /// <summary>
        /// Blocking variant of ChangeImageQE without UI work. It reads the capabilities for the
        /// given screen and reads hardware data. If the executable exists, it also starts the
        /// external image-quality process. It returns false when a stage throws, no functions are
        /// read, or the screen is neither VersionIV nor VersionIII/SmallPixel.
        /// </summary>
        public bool NewChangeImageQE(string exePath, List<ILEDDisplayInfo> _ledDisplayInfoList,int _screenIndex,ILCTServerBaseProxy _serverPoxy,string selectedPortName)
        {
            // 给方法内INDEX赋值
            _curSelectScreenIndex = _screenIndex;
            bool res = true;
            // Each continuation's Exception reflects the stage before it. The final check on
            // taskPortStart covers exceptions thrown in the last stage.
            var taskPortStart = Task.Factory.StartNew(new Action(
                () =>
                {
                    if (_ledDisplayInfoList != null && _ledDisplayInfoList.Count != 0)
                    {
                        func = GetScanFunction(_ledDisplayInfoList[_curSelectScreenIndex], _serverPoxy, selectedPortName); //获取搜索到的屏体支持功能
                    }
                                           
                })).ContinueWith(t =>
                   {
                       // func and senderFunc are only refreshed when the display list is
                       // non-empty. With an empty list, func keeps whatever an earlier call left
                       // in it.
                       if (t.Exception != null)
                       {
                           res = false;
                       }
                       if(_ledDisplayInfoList!= null && _ledDisplayInfoList.Count!= 0)
                       {
                           senderFunc = GetSenderFunction(_ledDisplayInfoList[_curSelectScreenIndex]);
                       }                       
                   }).ContinueWith(c =>
                     {
                         if (c.Exception != null)
                         {
                             res = false;
                         }
                         // The version order matches ChangeImageQE: VersionIV wins over VersionIII
                         // and SmallPixel.
                         if (func?.Keys.Count > 0)
                         {
                             if (func[ScannerFunctionListEnum.VersionIV])
                             {
                                 ReadHardwareData2();
                                 //重启应用程序

                                 if (File.Exists(exePath))
                                 {
                                     IsRestartImageQuality(exePath, selectedPortName);
                                 }
                             }
                             else
                             {
                                 if (func[ScannerFunctionListEnum.VersionIII] || func[ScannerFunctionListEnum.SmallPixel])
                                 {
                                     readHardwareData();
                                     //重启应用程序
                                     if (File.Exists(exePath))
                                     {
                                         IsRestartImageQuality(exePath, selectedPortName);
                                     }
                                 }
                                 else
                                 {
                                     //报错误 跳出
                                     res = false;
                                 }

                             }
                         }
                         else
                         {
                             res = false;
                         }


                     });
            // taskPortStart is the last continuation, so waiting on it blocks the caller until all
            // three stages have finished.
            Task.WaitAny(new Task[] { taskPortStart });
            if (taskPortStart.Exception != null)
            {
                res = false;
            }
            return res;
        }
        /// <summary>
        /// Starts the external executable with the arguments "LCT", the edit tag, the port name and
        /// the demo flag. Calls are serialised on obj. No new process is started while one with the
        /// stored PID is still running.
        /// </summary>
        private void IsRestartImageQuality(string exePath, string _portName)
        {
            lock (obj)
            {
                Process mPProcess;
                // A stored PID of zero means no process has been started yet. Otherwise the
                // running processes are scanned, and the method returns early if the stored PID is
                // among them.
                if (Global.Global.ImagequalityEditPID == 0)
                {
                    mPProcess = new Process
                    {
                        StartInfo = new ProcessStartInfo()
                        {
                            WorkingDirectory = new FileInfo(exePath).Directory.FullName,
                            FileName = exePath,
                            Arguments = "LCT" + " " + Global.Global.ImagequalityEditTag + " " + _portName + " " + Global.Global.ImagequityIsDemo,
                        }
                    };
                    mPProcess.Start();
                    Global.Global.ImagequalityEditPID = mPProcess.Id;
                }
                else
                {
                    // If the stored PID is no longer running, the same launch runs again and the
                    // new PID replaces the stored one.
                    Process[] processAll = Process.GetProcesses();
                    foreach (Process process in processAll)
                    {
                        if (process.Id == Global.Global.ImagequalityEditPID)
                        {
                            return;
                        }
                    }
                    mPProcess = new Process
                    {
                        StartInfo = new ProcessStartInfo()
                        {
                            WorkingDirectory = new FileInfo(exePath).Directory.FullName,
                            FileName = exePath,
                            Arguments = "LCT" + " " + Global.Global.ImagequalityEditTag + " " + _portName + " " + Global.Global.ImagequityIsDemo,
                        }
                    };
                    mPProcess.Start();
                    Global.Global.ImagequalityEditPID = mPProcess.Id;
                }
            }
        }
        #endregion


        #region <<color manage type 3--- oem  四代>>

        /// <summary>
        /// load每个扫描板的色域信息 到comBox
        /// </summary>
        /// <param name="colors">已经读取的色域参数</param>
        private void LoadColorManageType3(List<ColorGamut> colors)
        {
            // The combo is cleared first, so a null or empty list leaves it empty without the
            // original-gamut entry.
            comboBox_colorManageType3.Items.Clear();
            if (colors == null || colors?.Count < 1)
            {
                return;
            }
            // Entry 0 always stands for the original gamut, and the read gamuts follow with index
            // i + 1. For example, three gamuts give indices 0 to 3, and ColorTypeChangeByUI treats
            // index 0 as "original".
            ColorGamutModel colorGamutModels = new ColorGamutModel() { index = 0, name = GetLanguageInfo("OriginalColor", "原始色域") };
            comboBox_colorManageType3.Items.Add(colorGamutModels);
            for (int i = 0; i < colors.Count; i++)
            {
                ColorGamutModel colorGamutModel = new ColorGamutModel() { index = i + 1, name = colors[i].ColorGamutName };
                comboBox_colorManageType3.Items.Add(colorGamutModel);
            }
            comboBox_colorManageType3.DisplayMember = "name";
            comboBox_colorManageType3.ValueMember = "index";
            // The change handler is detached while selecting entry 0, so loading does not write
            // gamut settings to hardware. Only the panel is redrawn.
            comboBox_colorManageType3.SelectedIndexChanged -= comboBox_colorManageType3_SelectedIndexChanged;
            comboBox_colorManageType3.SelectedIndex = 0;
            PanelDraw(null, null, false);
            comboBox_colorManageType3.SelectedIndexChanged += comboBox_colorManageType3_SelectedIndexChanged;
        }
        /// <summary>
        /// 重置第三版画质引擎的数据
        /// </summary>
        private void ReadHardwareData3()
        {
            // Although this starts a task, the whole read-back and UI update runs inside Invoke on
            // the UI thread. The task itself only closes the progress form afterwards.
            Task.Factory.StartNew(() =>
            {
                byte[] RecvCardParam = null;
                string msg = "";
                // On a failed receiving-card read, the process form closes, the third-generation
                // controls are disabled and msg is shown.
                this.Invoke(new Action(() =>
                {
                    var res = GetHardMessage(out RecvCardParam, ref msg);
                    if (!res)
                    {
                        CloseProcessForm();
                        ChangeButtonStatue(false);
                        SetUI3Enable(false);
                        CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    }
                    else
                    {
                        crystalButton_start.Enabled = true;
                        SystemLogCtrl.Error($"#qe >> TcpServer >> ReadHardwareData3  开始回读软件空间……");
                        // The byte at offset 487 of the receiving-card parameters is passed as the
                        // colour index for the soft-space read-back.
                        ReadThreeSoftSpace(RecvCardParam[487]);
                        #region //屏体原始状态读取
                        //Super Gray
                        #region 读取超级灰度状态位
                        byte grayCoefState = ReadGrayCoeffSwitchStatue();
                        xbitdata = ReadXbitSwitchStatue();
                        // Super gray is shown as on only when the gray-coefficient state reads 3
                        // and the x-bit switch reads 101. The same 101 value is what SetXbitState
                        // writes when switching on.
                        if (grayCoefState == 3 && xbitdata == 101)
                        {
                            button_SuperGray3.Image = Resources.btnopen;
                            _superGrayState = true;
                        }
                        else
                        {
                            button_SuperGray3.Image = Resources.btnclose;
                            _superGrayState = false;
                        }
                        #endregion
                        #region 读取发送卡是否接四个HD线
                        //读取发送卡是否接四个HD线
                        ReadSenderHDState(GetFirstSenderIndexByScreen(LEDDisplayInfoList[_curSelectScreenIndex]), out hdEable);

                        // With four HD lanes, the gamma mode is forced to index 0 and the combo
                        // stays disabled whatever the card reports.
                        if (hdEable == HDEnableMode.HD_OpenWithFourLane)
                        {
                            gammaModeComboBox.SelectedIndex = 0;
                            GammaModeComboBoxEnable(false);
                        }
                        else
                        {
                            // Otherwise the gamma index comes from byte 402: 81 gives index 1, 82
                            // gives index 2, and any other value gives index 0. The combo is
                            // enabled only while super gray is on.
                            if (RecvCardParam[402] == 81)
                                gammaModeComboBox.SelectedIndex = 1;
                            else if (RecvCardParam[402] == 82)
                                gammaModeComboBox.SelectedIndex = 2;
                            else
                                gammaModeComboBox.SelectedIndex = 0;
                            if (_superGrayState)
                            {
                                GammaModeComboBoxEnable(true);
                            }
                            else
                            {
                                GammaModeComboBoxEnable(false);
                            }
                        }
                        #endregion
                        //ABL
                        #region 读取画质增强状态位
                        byte[] iValues = ReadABLStatue(GetFirstSenderIndexByScreen(LEDDisplayInfoList[_curSelectScreenIndex]));
                        _ablState = GetABLState(iValues);
                        button_ImageQualityEn3.Image = _ablState ? Resources.btnopen : Resources.btnclose;
                        SetstrengthEnable(_ablState);
                        #endregion
                        #region 读取strengthhScrollBar包括倍数数值
                        // Both handlers are detached while the strength controls are loaded from
                        // the ABL bytes, so setting them does not write back to hardware.
                        strengthhScrollBar.Scroll -= strengthhScrollBar_Scroll;
                        strengthUpDown.ValueChanged -= strengthUpDown_ValueChanged;
                        strengthUpDown.Value = (decimal)GetEDEData(iValues);
                        strengthhScrollBar.Value = (int)GetEDEData(iValues);
                        strengthUpDown.ValueChanged += strengthUpDown_ValueChanged;
                        strengthhScrollBar.Scroll += strengthhScrollBar_Scroll;
                        #endregion
                        #endregion
                        #region //加载校正类型文件配置
                        if (ReadCorrectType(out CorrectTypeInfo correctType))
                        {
                            SetCorrectUI(correctType);
                        }
                        #endregion
                    }
                }));
                CloseProcessForm();
            });
           
        }

        /// <summary>
        /// 回读硬件数据的256字节指令
        /// </summary>
        /// <param name="colorIndex">扫描板索引</param>
        private void ReadThreeSoftSpace(byte colorIndex)
        {
            // Reads 256 bytes of soft space in one command. The first three bytes act as feature
            // markers, where the value 5 means present.
            int count = 256;
            int cmdSize = 1;
            byte[] data;
            // On a failed read, only an error is logged, and the _have… flags and the gamut group
            // keep their previous state.
            bool read = ReadColorManageCoefData(out data, count, cmdSize);
            if (read)
            {
                SystemLogCtrl.Error($"#qe >> TcpServer >> ImagequalityEdit_Load  开始解析软件空间……");
                // The flags below are only ever set to true here, never cleared. A screen read
                // earlier with a feature keeps that flag after a later read without it.
                if (data[0] == 5)
                {
                    //有色域
                    _haveColorGamut = true;
                    groupBox_ColorMar3.Enabled = true;
                    GetCoordBySoftwareSpace3(data, ImageType.TypeThree);
                }
                else
                {
                    groupBox_ColorMar3.Enabled = false;
                }
                if (data[1] == 5)
                {
                    _haveGary = true;
                }
                if (data[2] == 5)
                {
                    //MG功能
                    _haveMG = true;
                }

                // The data is copied both into a local buffer for logging and into
                // _lastInfoList.softData, which must already hold at least 256 bytes.
                byte[] bData = new byte[count];
                Array.Copy(data, 0, bData, 0, count);
                Array.Copy(data, 0, _lastInfoList.softData, 0, count);

                SetCoefLog(bData, "软件空间数据：");
            }
            else
            {
                SystemLogCtrl.Error($"#qe >> TcpServer >> ReadThreeSoftSpace  回读颜色管理256字节失败……");
            }
        }
        #endregion


        #region <<upload三代画质法>>
        /// <summary>
        /// 指定目录源文件下发方法
        /// </summary>
        /// <param name="path">vglcx格式强校正文件路径</param>
        /// <returns></returns>
        private bool UploadThreePath(string path)
        {
            //下发颜色Upload
            string log = "";
            // Only a ".vglcx" archive is handled, and the extension comparison is case-sensitive.
            // Any other path returns false without sending anything.
            if (Path.GetExtension(path) == ".vglcx")
            {
                // This local holds the temp folder path. The tmpFile folder is deleted and
                // recreated by unzipping, so no files from an earlier upload remain.
                string obj = ConstValue.TEMP_FOLDER;
                if (Directory.Exists(obj + @"tmpFile"))
                {
                    Directory.Delete(obj + @"tmpFile", true);
                }
                UnZip(path, obj + @"tmpFile");
                // Files are sorted by extension into cfg, bin and gray. If the archive holds two
                // files with the same extension, the last one in the listing wins.
                string[] file = Directory.GetFiles(obj + @"tmpFile");
                string binPath = "";
                string grayPath = "";
                string cfgPath = "";
                //区分不同文件
                foreach (string f in file)
                {
                    if (Path.GetExtension(f) == ".cfg")
                    {
                        cfgPath = f;
                    }
                    else if (Path.GetExtension(f) == ".bin")
                    {
                        binPath = f;
                    }
                    else if (Path.GetExtension(f) == ".gray")
                    {
                        grayPath = f;
                    }
                }
                // res is never changed after this, so the method returns false only for a wrong
                // extension or a failed bin send.
                bool res = true;

                //下发强校正系数文件
                if (File.Exists(binPath))
                {
                    //获取一体的画质系数文件
                    LEDDisplayInfoList[_curSelectScreenIndex].GetScreenPortAddrInfo(out List<ScreenPortAddrInfo> lstPort);
                    // One target is built for each port of the screen, with ScanBdIndex -1, and
                    // the same bin data is sent to every target.
                    List<ScanBoardPosition> lstTarget = new List<ScanBoardPosition>();
                    foreach (ScreenPortAddrInfo port in lstPort)
                    {
                        ScanBoardPosition pos = new ScanBoardPosition()
                        {
                            SenderIndex = port.SenderIndex,
                            PortIndex = port.PortIndex,
                            ScanBdIndex = -1
                        };
                        lstTarget.Add(pos);
                    }
                    byte[] data = ReadBinFormFile(binPath);
                    ScanBoradParamAccessor scanBoardInfoAccessor = new ScanBoradParamAccessor(_serverProxy);
                    // A missing bin file is only logged below, and the method still goes on to the
                    // colour file.
                    bool b1 = scanBoardInfoAccessor.SendConfigArray(_selectedPortName, lstTarget, data, false);
                    if (b1)
                    {
                        // After a successful send, scanner state is polled on a task and this
                        // thread waits up to 100000 ms (100 s) for the poll to finish. A timeout
                        // is not treated as a failure.
                        AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
                        Task.Factory.StartNew(() =>
                        {
                            PollingScannerRegisterAccessor pa = new PollingScannerRegisterAccessor(_serverProxy);
                            pa.CheckOneScreenScannerState(_selectedPortName, 0, 200, 500, _ledDisplayInfoList[_curSelectScreenIndex]).Then(ren =>
                            {
                                if (ren != 0)
                                {
                                    //出错
                                    SystemLogCtrl.Error($"ImagequalityEditFunction >> SaveToHardware >> 画质引擎重算大表轮询失败！");
                                }
                                waitForMoudelInfo.Set();
                            });
                        });
                        waitForMoudelInfo.WaitOne(100000);
                    }
                    // A gray file in the archive only switches the x-bit to 101 and sets 18-bit
                    // gamma. The gray file's content is not read here.
                    if (b1)
                    {
                        //屏体灰度校正系数
                        if (Path.GetExtension(grayPath) == ".gray" && File.Exists(grayPath))
                        {
                            //更改gama和gamamode
                            SetXbitSwitchStatue(101);
                            Set18BitGamma();
                        }
                        //需要保存固化下 只固化一体的画质系数 灰度系数还是分开
                        SaveToHardware(0);
                        // The log text is built after SaveToHardware(0), so the success message
                        // comes only after the coefficients are saved.
                        log = GetLanguageInfo("SendScanerFileSuccess", "接收卡参数下发成功");
                        UpdateRecv(string.Format(log));
                    }
                    else
                    {
                        SystemLogCtrl.Error("#up >> ImagequalityEdit >> UploadToCoef  接收卡参数下发失败");
                        log = GetLanguageInfo("SendScanerFileFild", "接收卡参数下发失败");
                        UpdateRecv(string.Format(log));
                        return false;
                    }
                }
                else
                {
                    SystemLogCtrl.Error("#up >> ImagequalityEdit >> UploadToCoef  没有bin文件");
                }

                //色域文件
                if (Path.GetExtension(cfgPath) == ".cfg" && File.Exists(cfgPath))
                {
                    //保存coorditem色域数据
                    if (File.Exists(_colorPath))
                    {
                        // The archive's cfg file replaces the gamut file at _colorPath. The
                        // second-generation combo is then reloaded from it on the UI thread.
                        File.Delete(_colorPath);
                    }
                    File.Copy(cfgPath, _colorPath);
                    Invoke(new Action(() =>
                    {
                        LoadColorManageType2(GetColorGamutInfo());
                    }));
                }

                return res;

            }
            else
            {
                return false;
            }
        }

        #endregion

        #region 3代获取色域几何

        /// <summary>
        /// 解析color color软件空间
        /// </summary>
        /// <param name="data">color space data</param>
        /// <param name="type">TypeTwo TypeThree</param>
        private void GetCoordBySoftwareSpace3(byte[] data, ImageType type)
        {
            // At least 96 bytes are needed, because the colour temperature is read from offsets 88
            // to 91. Shorter data leaves the UI and the coordinate source unchanged.
            if (data.Length > 95)
            {
                SetColorCoordinatesSource(data);
                // When the adjust matrix reads back as enabled, the combo entry whose name equals
                // _curOriginalName is selected and the colour temperature is set from the
                // soft-space bytes. If no name matches, nothing is selected.
                if (ReadAdjustMatrixAndEnable())
                {
                    if (type == ImageType.TypeThree)
                    {
                        // 界面上改变
                        for (int i = 0; i < comboBox_colorManageType3.Items.Count; i++)
                        {
                            // Each combo item is matched by name. The selected index is taken from
                            // the model's index field, which LoadColorManageType3 keeps equal to
                            // the item position.
                            ColorGamutModel colorGamutModel = (ColorGamutModel)comboBox_colorManageType3.Items[i];
                            if (colorGamutModel.name == _curOriginalName)
                            {
                                // The temperature x comes from bytes 89 and 88, and y from bytes
                                // 91 and 90, both passed to CovertToDouble in that order.
                                SetColorTemperature((float)ColorManageConvert.CovertToDouble(data[89], data[88]), (float)ColorManageConvert.CovertToDouble(data[91], data[90]), type);
                                // The selection change is made with the handler detached, so
                                // restoring the read-back state does not send the gamut to
                                // hardware again.
                                comboBox_colorManageType3.SelectedIndexChanged -= comboBox_colorManageType3_SelectedIndexChanged;
                                comboBox_colorManageType3.SelectedIndex = colorGamutModel.index;
                                SetOrinal3Enable(true);
                                // The panel is drawn in original mode only when the matched entry
                                // is index 0.
                                bool isDraw = colorGamutModel.index == 0 ? true : false;
                                DrawPanle(isDraw);
                                comboBox_colorManageType3.SelectedIndexChanged += comboBox_colorManageType3_SelectedIndexChanged;
                                break;
                            }
                        }

                    }
                    else if (type == ImageType.TypeTwo)
                    {
                        for (int i = 0; i < comboBox_colorManageType2.Items.Count; i++)
                        {
                            ColorGamutModel colorGamutModel = (ColorGamutModel)comboBox_colorManageType2.Items[i];
                            if (colorGamutModel.name == _curOriginalName)
                            {
                                SetColorTemperature((float)ColorManageConvert.CovertToDouble(data[89], data[88]), (float)ColorManageConvert.CovertToDouble(data[91], data[90]), type);
                                comboBox_colorManageType2.SelectedIndexChanged -= comboBox_colorManageType2_SelectedIndexChanged;
                                comboBox_colorManageType2.SelectedIndex = colorGamutModel.index;
                                SetOrinalControlEnable(true);
                                bool isDraw = colorGamutModel.index == 0 ? true : false;
                                DrawPanle(isDraw);
                                comboBox_colorManageType2.SelectedIndexChanged += comboBox_colorManageType2_SelectedIndexChanged;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // With the matrix disabled, the UI falls back to the original-gamut entry,
                    // resets the gamut and restores the original temperature, again without firing
                    // the change handler.
                    if (type == ImageType.TypeThree)
                    {
                        comboBox_colorManageType3.SelectedIndexChanged -= comboBox_colorManageType3_SelectedIndexChanged;
                        comboBox_colorManageType3.SelectedIndex = 0;
                        SetOrinal3Enable(false);
                        ResetColorGamut(false);
                        SetOrginalTemp(type);
                        DrawPanle(true);
                        comboBox_colorManageType3.SelectedIndexChanged += comboBox_colorManageType3_SelectedIndexChanged;
                    }
                    else if (type == ImageType.TypeTwo)
                    {
                        comboBox_colorManageType2.SelectedIndexChanged -= comboBox_colorManageType2_SelectedIndexChanged;
                        comboBox_colorManageType2.SelectedIndex = 0;
                        SetOrinalControlEnable(false);
                        ResetColorGamut(false);
                        SetOrginalTemp(type);
                        DrawPanle(true);
                        comboBox_colorManageType2.SelectedIndexChanged += comboBox_colorManageType2_SelectedIndexChanged;
                    }
                }
            }
        }

        #endregion

        #region 3代改变色域模式

        /// <summary>
        /// 3代改变色域模式
        /// </summary>
        private void ColorTypeChangeByUI(ImageType type, bool isChangeTemp = true)
        {
            // The selected combo item decides the action. Any exception, such as a null selection
            // or a target without a white entry, is logged and not rethrown.
            try
            {
                ColorGamutModel colorGamutModel = null;
                if (type == ImageType.TypeThree)
                {
                    colorGamutModel = (ColorGamutModel)comboBox_colorManageType3.SelectedItem;
                }
                else
                {
                    colorGamutModel = (ColorGamutModel)comboBox_colorManageType2.SelectedItem;
                }
                // An index below 1 means the original-gamut entry. The matrix is disabled, the
                // original temperature is restored, the result is saved to target 1 and the panel
                // is redrawn as original.
                int selectedIndex = colorGamutModel.index;
                //原始色域
                if (selectedIndex < 1)
                {
                    SetColorAdjustMatrixAndEnableNew(false);
                    if (type == ImageType.TypeThree)
                    {
                        //设置选色温
                        SetOrinal3Enable(false);
                    }
                    else
                    {
                        //设置选色温
                        SetOrinalControlEnable(false);
                    }
                    SetOrginalTemp(type);
                    SaveToHardware(1);
                    ResetColorGamut(false);
                    DrawPanle(true);
                }
                else
                {
                    if (type == ImageType.TypeThree)
                    {
                        SetOrinal3Enable(true);
                    }
                    else
                    {
                        SetOrinalControlEnable(true);
                    }
                    // For other entries, SetColourGamut is called first because it creates or
                    // refreshes the target entry that is read right after.
                    SetColourGamut(colorGamutModel.name, false);
                    ColorGamut targetColor = _colorCoordinatesSource.Find(c => c.ColorGamutName == _targetName);

                    // The temperature shown follows the target gamut's white-LED coordinates,
                    // unless isChangeTemp is false.
                    ColorItem newColorItem = targetColor.ColorItemList.Find(c => c.ColLedType == LedType.WhiteLed);

                    if (isChangeTemp)
                    {
                        SetColorTemperature((double)newColorItem.LedCx, (double)newColorItem.LedCy, type);
                    }

                    DrawPanle(false);
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error($"#qe >> ImagequalityEdit >> comboBox_colorManageType_SelectedIndexChanged Error:{ex.Message}");
            }
        }
        #endregion

        #region 3代超级灰度限制

        /// <summary>
        /// Toggles super gray and updates the button image. The new state and the current gamma
        /// index are then written through SetSuperGray3State.
        /// </summary>
        private void SetSuperGray3()
        {
            if (_superGrayState)
            {
                button_SuperGray3.Image = Resources.btnclose;
            }
            else
            {
                button_SuperGray3.Image = Resources.btnopen;
            }
            _superGrayState = !_superGrayState;
            #region 关闭厂家高灰 保留系数
            // When super gray is turned off while ABL is on, SetImageQualityEn3 runs first, before
            // the super-gray switches are written.
            if (!_superGrayState && _ablState)
            {
                //如果关闭supergray，高灰关闭，保留系数
                SetImageQualityEn3();
            }
            #endregion
            // The gamma index comes from gammaModeComboBox, which is used only when switching on.
            SetSuperGray3State(_superGrayState, gammaModeComboBox.SelectedIndex);

        }

        /// <summary>
        /// 三代超级灰度状态设置
        /// </summary>
        /// <param name="state"></param>
        /// <param name="gammaMode"></param>
        private void SetSuperGray3State(bool state, int gammaMode)
        {
            //开超级灰度
            if (state)
            {
                // Switching on writes the x-bit and gamma mode before the gray-coefficient switch,
                // and the gray switch only when the soft space reported gray data. Switching off
                // reverses the order and writes the gray switch regardless of _haveGary.
                SetXbitState(state, gammaMode);
                if (_haveGary)
                {
                    SetGrayCoeffSwitchStatue(state);
                }

            }
            else
            {
                //关
                SetGrayCoeffSwitchStatue(state);
                SetXbitState(state, gammaMode);
            }

            // The MG switch follows the same on/off state, but only if the soft space reported MG
            // support.
            if (_haveMG)
            {
                SetMGStatue(state);
            }
            // The state is saved to target 1 and then target 3, and the gamma combo is enabled to
            // match the new state.
            SaveToHardware(1);
            //异步显卡操作
            SaveToHardware(3);
            GammaModeComboBoxEnable(state);
        }

        /// <summary>
        /// gammaModeComboBox设置可用和禁用
        /// </summary>
        /// <param name="state"></param>
        private void GammaModeComboBoxEnable(bool state)
        {
            // A true state enables the combo, and a false state disables it.
            if (state)
            {
                if (_lastInfoList?.ScanBdProp?.StandardLedModuleProp?.DriverChipType == ChipType.Chip_ICN2053)
                {
                    gammaModeComboBox.Enabled = false;
                }
                gammaModeComboBox.Enabled = true;


            }
            else
            {
                gammaModeComboBox.Enabled = false;

            }
        }

        /// <summary>
        /// 开或关22位的方法
        /// </summary>
        /// <param name="state">开或关22位超级灰度</param>
        /// <param name="gammaMode">gamma值index</param>
        private void SetXbitState(bool state, int gammaMode)
        {
            // 0x65 is 101 and 0x64 is 100, the same values the gamma-mode helpers write directly.
            // For example, SetGrayFist brackets its change with 100 and then 101.
            byte value = state ? (byte)0x65 : (byte)0x64;
            if (state)
            {
                //开
                SetGammaMode3(gammaMode, false);
            }
            SetXbitSwitchStatue(value);
        }
        #endregion

        #region 设置22bitGAMMA值和开关  主要第三代画质折代

        //当前选择22bit的Gamma值和获取屏体连com的端口后，需要设置屏体
        private void Set22bitOpen3()
        {
            //读取灰度级数 确保不会出现灰度滚动条的变化 和初始化小问题
            byte grayBit = ReadGrayBitStatue();
            // The read gray depth is stored only when it is non-zero, the scan-board properties
            // exist and the driver chip is not MBI5359. Otherwise the stored depth is kept.
            if (grayBit != 0 && _lastInfoList != null && _lastInfoList?.ScanBdProp != null && _lastInfoList?.ScanBdProp?.StandardLedModuleProp?.DriverChipType != ChipType.Chip_MBI5359)
                _lastInfoList.ScanBdProp.GrayDepth = grayBit;
            // ICN2053 goes through Set2053_22bit, where only index 0 uses 18-bit gamma. Other
            // chips use the gray-first path for index 2 and 18-bit gamma for every other index.
            if (_lastInfoList?.ScanBdProp?.StandardLedModuleProp?.DriverChipType == ChipType.Chip_ICN2053)
            {
                Set2053_22bit(comboBox_GammaMode.SelectedIndex);
                SetComboBox_GammaModeEnable(true);
            }
            else
            {
                // The gamma combo is re-enabled only after a gray-first change. The plain 18-bit
                // path leaves its enabled state as it was.
                if (comboBox_GammaMode.SelectedIndex == 2)
                {
                    SetGrayFist((byte)comboBox_GammaMode.SelectedIndex);
                    SetComboBox_GammaModeEnable(true);
                }
                else
                {
                    Set18BitGamma2(comboBox_GammaMode.SelectedIndex);
                }
            }

           
        }

        /// <summary>
        /// Like SetXbitState, this writes 101 for on and 100 for off. When switching on, it sets
        /// the gray bit to 18 first instead of a gamma mode.
        /// </summary>
        private void SetXbitStateInfo(bool state)
        {
            byte value = state ? (byte)0x65 : (byte)0x64;
            if (state)
            {
                SetGrayBit(18);
            }
            SetXbitSwitchStatue(value);
        }
        #endregion
    }
}

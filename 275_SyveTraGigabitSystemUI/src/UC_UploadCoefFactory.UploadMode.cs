/*
 * Supports uploading correction coefficients. It builds a CommonCorrectionCoef from the selected
 * scan-board areas and switches correction mode on the communication ports found in
 * _correctionCoefDic. It handles the progress, per-module resume and completion callbacks raised
 * by _coefUpload, and maps radio-button, combo-box and tab changes to the upload mode and to
 * CorrectionGlobal.CorrectionCoefType. That global value decides which branch
 * SetCorrectionModeSwitch and ResumeChanged take, so GetCorrectionCoefType must run before them.
 * _successModuleRes, _failModuleRes and _resumeMulitCount are shared across ResumeChanged calls,
 * and ExitCoefUpload detaches the handlers before stopping the upload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.CoefUploadNew;
using SyveTra.GigabitSystem.UI.NewCorrectionForms;
using Nova.Windows.Forms;
using SyveTra.LctCommon;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;
namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_UploadCoefFactory: UC_CorrectionBase
    {
        /// <summary>
        /// Needs at least one area, and the first area needs at least one rectangle. The start
        /// point is the first area's board position plus its first rectangle's offset: a board at
        /// (128, 64) with a rectangle at (16, 8) gives StartX 144 and StartY 72. Each area adds one
        /// SelectedAreaCoefs built from its first rectangle only.
        /// </summary>
        private CommonCorrectionCoef GetCommonCorrectionCoefsFromFileNew(List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            CommonCorrectionCoef commonCorrectionCoefs;
            //将行列信息封装进入SelectedAreaCoefs当中完成数据的最终处理。
            commonCorrectionCoefs = new CommonCorrectionCoef();

            commonCorrectionCoefs.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X
                                    + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;//有框选区域时，起始位置是框选区域+屏片的点位置=（X,Y)，Y向右延展
            commonCorrectionCoefs.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y
                                               + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
            //图片水平分割硬件拼接的图片需要特殊处理，因为屏幕显示区域发送的信息为不包含空隙的行列信息。（考虑单个发送情况）
            Tuple<int, int> selectAreaWidthAndHeight = CorrectionGlobal.GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            commonCorrectionCoefs.Width = selectAreaWidthAndHeight.Item1;  //宽度
            commonCorrectionCoefs.Height = selectAreaWidthAndHeight.Item2;  //高度

            commonCorrectionCoefs.Coefs = new List<SelectedAreaCoefs>();
            for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
            {
                SelectedAreaCoefs selectedScanBoardCoefs = new SelectedAreaCoefs(selectScanbdAreaInfos[i].ScanBoardInfo,
                    selectScanbdAreaInfos[i].SelectedRectInSB[0], selectScanbdAreaInfos[i].SelectedSbPosInScreen);
                selectedScanBoardCoefs.ModuleInfoCoefs = selectScanbdAreaInfos[i].ModuleInfoCoefs;
                commonCorrectionCoefs.Coefs.Add(selectedScanBoardCoefs);
            }
            // Marks the fast coefficients as present and the database read as successful on every
            // call, whatever the areas held.
            _isFastCoefNull = false;
            _isFastUploadReadDBSuccess = true;

            commonCorrectionCoefs.LedScreenInfo = ledScreenInfo;
            return commonCorrectionCoefs;
        }

        #region 分控
        /// <summary>
        /// Gathers each distinct port name from every list in _correctionCoefDic, then sends the
        /// open or close switch. For serial-port upload of common correction, every port gets it
        /// directly. Otherwise only ports that CorrectModeInfo.IsSupport accepts get it, each after
        /// a CustomTransform.Delay(1000, 2) call.
        /// </summary>
        private void SetCorrectionModeSwitch(bool isOpen)
        {
            List<string> CommPorts = new List<string>();
            for (int i = 0; i < _correctionCoefDic.Count; i++)
            {
                SetCommPort(i, ref CommPorts);
            }
            if (CommPorts.Count > 0)
            {
                if (CorrectionGlobal.CoefUploadMode == UploadMode.SerialPort && CorrectionGlobal.CorrectionCoefType == CoefType2.CommonCorrection)
                {
                    foreach (string commPort in CommPorts)
                    {
                        CorrectionGlobal.CorrectionTransactor_SetCorrectionModeSwitch(_serverProxy, commPort, isOpen);
                    }
                }
                else
                {
                    foreach (string commPort in CommPorts)
                    {
                        if (CorrectModeInfo.IsSupport(commPort, _serverProxy))
                        {
                            CustomTransform.Delay(1000, 2);
                            CorrectionGlobal.CorrectionTransactor_SetCorrectionModeSwitch(_serverProxy, commPort, isOpen);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置传入的通讯口
        /// </summary>
        /// <param name="curr"></param>
        /// <param name="CommPorts"></param>
        private void SetCommPort(int curr, ref List<string> CommPorts)
        {
            // Reaches the dictionary entry by position through ElementAt, skips null or empty
            // lists, and adds a port name only if it is not already collected, so shared ports
            // appear once.
            if (_correctionCoefDic.ElementAt(curr).Value != null && _correctionCoefDic.ElementAt(curr).Value.Count > 0)
            {
                foreach (BaseCoef commonCoefShow in _correctionCoefDic.Values.ElementAt(curr))
                {
                    string screenName = commonCoefShow.LedScreenInfo.screen.CommPortName;
                    if (!CommPorts.Contains(screenName))
                    {
                        CommPorts.Add(screenName);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// All work happens inside Invoke on the UI thread, and only when the call arrives from
        /// another thread. Called on the UI thread, it skips the body and just returns the success
        /// result.
        /// </summary>
        private ResultData ResumeChanged(object sender, ResumeChangedForModuelEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(
                       new Action(() =>
                       {
                           // A null success or fail list counts as a failed upload. It shows the
                           // failure message and leaves the counter and the result lists
                           // unchanged.
                           if (e.SuccessModuleList == null || e.FailModuleList == null)
                           {
                               ShowCustomMessageBox(this.ParentForm, $"{Frm_CorrectionConfig.GetLanguageInfo("Upload")} {Frm_CorrectionConfig.GetLanguageInfo("Failure")}!", "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                           }
                           else
                           {
                               _resumeMulitCount++;
                               foreach (ModuleIDDisplayInfo item in e.SuccessModuleList)
                               {
                                   // A reported success is added only if the module is in neither
                                   // list, so a module already in the fail list stays failed.
                                   int successIndex = _successModuleRes.FindIndex(m => m.Equals(item));
                                   int failIndex = _failModuleRes.FindIndex(m => m.Equals(item));
                                   if (successIndex == -1 && failIndex == -1)
                                   {
                                       _successModuleRes.Add(item);
                                   }
                               }
                               //失败的数据
                               foreach (ModuleIDDisplayInfo item in e.FailModuleList)
                               {
                                   int successIndex = _successModuleRes.FindIndex(m => m.Equals(item));
                                   // A failure always wins. A new module goes into the fail list,
                                   // and a module in the success list is moved there: if module A
                                   // succeeded in the first callback and fails in the second, it
                                   // ends up only in _failModuleRes. A module already in the fail
                                   // list is ignored.
                                   int failIndex = _failModuleRes.FindIndex(m => m.Equals(item));
                                   if (successIndex == -1 && failIndex == -1)
                                   {
                                       _failModuleRes.Add(item);
                                   }
                                   else if (successIndex != -1 && failIndex == -1)
                                   {
                                       _successModuleRes.RemoveAt(successIndex);
                                       _failModuleRes.Add(item);
                                   }
                               }

                               // Multi-layer brightness correction reports only on the second
                               // callback, when _resumeMulitCount reaches 2. Every other type
                               // reports on each callback, using the lists accumulated so far.
                               if (CorrectionGlobal.CorrectionCoefType != CoefType2.MultiLayerBrightCorrection || _resumeMulitCount == 2)
                               {
                                   if (_failModuleRes == null || _failModuleRes.Count == 0)
                                   {
                                       ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("CofeLoadOK"), "",
                                           MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                       return;
                                   }
                                   //记录全部失败的项与成功的项，用于最后的处理与记录
                                   frm_Breakpoint = new Frm_ModuleIDUploadDisplay(_failModuleRes, _successModuleRes);
                                   frm_Breakpoint.ShowInTaskbar = false;
                                   frm_Breakpoint.TopLevel = true;
                                   frm_Breakpoint.UpdateLanguage();
                                   frm_Breakpoint.ShowDialog();
                               }
                           }
                       })
                      );
            }

            // The reply is always Success with an "upload complete" message, whatever the module
            // results were.
            ResultData r = new ResultData()
            {
                ReplyPackageResult = ReplyPackageResult.Success,
                ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Complete") + "！"
            };
            return r;
        }

        private void _coefUpload_CoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            // The percent from the event is appended to the localized "uploading, please wait"
            // text in the progress form.
            ResetProcessFormText(Frm_CorrectionConfig.GetLanguageInfo("UploadNow") + CorrectionGlobal.GetTipTag() + Frm_CorrectionConfig.GetLanguageInfo("CoefPleaseWait") + " (" + e.CurPercent.ToString() + "%)");
        }

        /// <summary>
        /// 界面处理上传校正系数完成之后的结果
        /// </summary>
        /// <param name="resultData"></param>
        private void CoefUploadResultHandle(ResultData resultData)
        {
            // Stops and detaches the uploader before any message box opens, so no further progress
            // or resume callbacks arrive while the user reads it.
            ExitCoefUpload();
            switch (resultData.ReplyPackageResult)
            {
                case ReplyPackageResult.Success:
                    // Success is announced on the scan-board tab, or on the module tab in fast
                    // mode. Serial-port module upload shows nothing here, because ResumeChanged
                    // reports its per-module results.
                    if ((_isSelectModuleTabPage && radioButton_FastModuleUpload.Checked)
                        || !_isSelectModuleTabPage)
                    {
                        ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("CofeLoadOK"), "",
                  MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    }
                    break;
                default:
                    // Any result other than Success is logged with its message before the generic
                    // failure box is shown.
                    SystemLogCtrl.Error("CoefUploadResultHandle-ErrorMsg :" + resultData.ResultMsg);
                    ShowCustomMessageBox(this.ParentForm, $"{Frm_CorrectionConfig.GetLanguageInfo("Upload")} {Frm_CorrectionConfig.GetLanguageInfo("Failure")}!", "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    break;
            }
            // The progress form is closed on both the success and the failure path.
            CloseProcessForm();
        }

        private void CancelCoefUpload(object sender, EventArgs e)
        {
            // User cancel follows the same shutdown order as completion: stop the uploader first,
            // then close the progress form.
            ExitCoefUpload();
            CloseProcessForm();
        }

        private void ExitCoefUpload()
        {
            // Acts only when an uploader exists and is still running. Handlers are removed before
            // Stop so that a late event cannot reach this control, and the reference is cleared
            // afterwards. An uploader that has already stopped keeps its reference.
            if (_coefUpload != null && !_coefUpload.IsStopped())
            {
                _coefUpload.CoefUploadPercentChanged -= _coefUpload_CoefUploadPercentChanged;
                _coefUpload.ResumeChangedForModule -= ResumeChanged;
                _coefUpload.Stop();
                _coefUpload = null;
            }
        }

        #region 模组校正单独选项卡的页面切换

        private void radioButton_SerPortModuleUpload_CheckedChanged(object sender, EventArgs e)
        {
            // The serial-port choices pass true to both SetComBoxInit and SetCoefUploadMode. The
            // fast and DVI handlers below pass false.
            SetComBoxInit(comboBox_CoefModuleType, true, true);
            SetCoefUploadMode(true);
        }

        /// <summary>
        /// 快速模组校正
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_FastModuleUpload_CheckedChanged(object sender, EventArgs e)
        {
            SetComBoxInit(comboBox_CoefModuleType, false, false);
            SetCoefUploadMode(false);
        }

        private void radioButton_serPortUpload_CheckedChanged(object sender, EventArgs e)
        {
            SetComBoxInit(comboBox_CoefType, true, true);
            SetCoefUploadMode(true);
        }

        private void radioButton_dviUpload_CheckedChanged(object sender, EventArgs e)
        {
            SetComBoxInit(comboBox_CoefType, false, false);
            SetCoefUploadMode(false);
        }

        /// <summary>
        /// tabPage切换处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_ScanOrModuleID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the scan-board page. Any other index selects the module page and
            // refreshes its flash information display.
            if (tabControl_ScanOrModuleID.SelectedIndex == 0)
            {
                _isSelectModuleTabPage = false;
            }
            else
            {
                _isSelectModuleTabPage = true;
                RefreshModuleFlashInfoDisplay();
            }
        }
        #endregion

        #region 公共波段校正选项卡的页面切换
        /// <summary>
        /// 校正类型切换改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_CoefType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetRadioButtonEnable(comboBox_CoefType, radioButton_dviUpload, radioButton_serPortUpload);
        }

        /// <summary>
        /// If the DVI button is hidden, serial port is forced and the combo box is not read at all.
        /// Otherwise the selected item must be a DatabaseCoefType, because a null from the cast
        /// would fail on the next line.
        /// </summary>
        private void SetRadioButtonEnable(ComboBox comboBox, RadioButton divButton, RadioButton serPortButton)
        {
            if (!divButton.Visible)
            {
                serPortButton.Checked = true;
                return;
            }
            DatabaseCoefType coefType = comboBox.SelectedItem as DatabaseCoefType;
            CurCoefType = coefType.CurCoefType;
            switch (CurCoefType)
            {
                // Only common coefficients allow DVI upload. Low-luminance and multi-layer types
                // disable it and switch to serial port. Any other type leaves both buttons
                // unchanged.
                case SyveTra.GigabitSystem.Common.CoefType.common:
                    divButton.Enabled = true;
                    break;
                case SyveTra.GigabitSystem.Common.CoefType.lowlum:
                case SyveTra.GigabitSystem.Common.CoefType.MultiLayer:
                    divButton.Enabled = false;
                    serPortButton.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// Maps the combo selection onto CorrectionGlobal.CorrectionCoefType, which
        /// SetCorrectionModeSwitch and ResumeChanged read. A type outside the three cases leaves
        /// the global value as it was.
        /// </summary>
        private void GetCorrectionCoefType(ComboBox comboBox)
        {
            DatabaseCoefType coefType = comboBox.SelectedItem as DatabaseCoefType;
            CurCoefType = coefType.CurCoefType;
            switch (CurCoefType)
            {
                case SyveTra.GigabitSystem.Common.CoefType.common:
                    CorrectionGlobal.CorrectionCoefType = CoefType2.CommonCorrection;
                    break;
                case SyveTra.GigabitSystem.Common.CoefType.lowlum:
                    CorrectionGlobal.CorrectionCoefType = CoefType2.LowLumCorrection;
                    break;
                case SyveTra.GigabitSystem.Common.CoefType.MultiLayer:
                    CorrectionGlobal.CorrectionCoefType = CoefType2.MultiLayerBrightCorrection;
                    break;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization; the base class then disposes the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Handles the gamma part of the manual adjustment control: it shows a gamma value read from
 * hardware in the radio buttons and slider, builds and sends gamma tables, writes them to
 * temporary files, and logs network request results. AdjustGamma is the main send path. It
 * generates a table from the gamma slider, the low-grey slider and the bit width for the current
 * HDMode, and stores one table per colour in _curGammaAdjustInfo. SaveGammaTableToFile() then
 * writes those tables to temp files before GammaSend sends them. On the read side,
 * UpdateGammaValue either asks the device for its 10-bit or 12-bit value through the server proxy,
 * or uses the 8-bit value it was given, and both paths end in the shared UI setters that marshal
 * onto the UI thread. The two completion handlers share isSendFailed: SetCompleteRequestWriteFile
 * sets it when a table chunk fails, and SetCompleteRequestWriteData reads it on the end-tag packet
 * to choose between the success and failure message.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GammaCoreProcess;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;
using Nova.Windows.Forms;
using AckCode = SyveTra.GigabitSystem.Common.AckResults;
using CommResults = Nova.IO.Port.CommResults;
using HDEnableMode = SyveTra.GigabitSystem.Common.HDEnableMode;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    ///     双Line伽玛调整界面
    /// </summary>
    public partial class UC_MannualAdjust : UserControl
    {
        #region Event Handle

        /// <summary>
        ///     亮度强度按钮单击
        /// </summary>
        private void radioButton_Strengthen_Click(object sender, EventArgs e)
        {
            // Only the checked state is acted on, so a click that leaves the button unchecked
            // changes nothing.
            if (radioButton_Strengthen.Checked)
            {
                // The soft option is cleared by hand here, which keeps the two contrast choices
                // mutually exclusive.
                radioButton_Soft.Checked = false;
                // The strengthen flag is recorded before any early return, so it holds even when
                // no read or send follows.
                _isContrastStrength = true;
                //Gamma设置改变，计算并设置
                if (_isSetOptimizeGammaInfo)
                {
                    // While _isSetOptimizeGammaInfo is set, only the flag changes and the stored
                    // gamma value is left as it was.
                    return;
                }

                // The current slider position becomes the stored gamma value; Convert.ToByte
                // throws OverflowException for values above 255.
                _curGammaAdjustInfo.GammaValue = Convert.ToByte(hScrollBar_GammaValue.Value);
                if (_gammaAdjustType == GammaAdjustmentType.CustomValue)
                {
                    // In custom-value mode the value is stored, but no scan board read is started.
                    return;
                }

                // The server check and the screen check each return false to stop here, so a read
                // is only started when both pass.
                if (!DetectSeverWhenSetInfo())
                {
                    return;
                }

                if (!DetectScreenInfoIsValid(false))
                {
                    return;
                }

                // The read reason is set before the read starts, so it tags this read as one made
                // for gamma adjustment.
                _curReadSBReason = ReadSBPropertyReason.AdjustGammaRead;
                _readScanBoardParameter.BeginReadScanBoardParamters();
                _readScanBoardParameter.IsNeedReadGammaTable = true;
            }
        }

        #endregion

        #region Instance Method

        /// <summary>
        ///     UI显示Gamma值
        /// </summary>
        /// <param name="gammaValue_8bit">8bit的Gamma值</param>
        /// <param name="portName">串口名</param>
        /// <param name="desAddr">接收卡地址</param>
        private void UpdateGammaValue(byte gammaValue_8bit, string portName, int desAddr)
        {
            // Any exception is logged and swallowed, so a failed display update never reaches the
            // caller.
            try
            {
                // HDMode picks the source of the value. LS9912E2 and LS9806 ask the device for
                // their 12-bit or 10-bit value and ignore gammaValue_8bit. Every other mode shows
                // the passed 8-bit value at once.
                switch (_curGammaAdjustInfo.HDMode)
                {
                    case HDEnableMode.LS9912E2:
                    {
                        // The (byte) cast keeps only the low 8 bits of desAddr in an unchecked
                        // context, so 256 becomes 0. The lambda runs when the read completes, so
                        // the UI update happens later and possibly off the UI thread.
                        ReadSender12bitGammaValue(portName, (byte)desAddr, (sender, e) =>
                        {
                            // The completed request is cast to PackageRequestReadData; a request
                            // of another type would throw InvalidCastException inside the
                            // callback.
                            var pack = (PackageRequestReadData)e.Request;
                            UpdateSenderGammaValue(pack);
                        });
                        break;
                    }
                    case HDEnableMode.LS9806:
                    {
                        ReadSender10bitGammaValue(portName, (byte)desAddr, (sender, e) =>
                        {
                            var pack = (PackageRequestReadData)e.Request;
                            UpdateSenderGammaValue(pack);
                        });
                        break;
                    }
                    default:
                        // This path runs at once on the calling thread; the setters it reaches do
                        // their own thread marshalling.
                        UpdateScanner8bitGammaValue(gammaValue_8bit);
                        break;
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("更新界面上的Gammma值时异常：" + ex);
            }
        }

        /// <summary>
        /// 读接收卡gammma值
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="sendIndex"></param>
        /// <param name="completePackageRequestEventHandler"></param>
        private void ReadSender10bitGammaValue(string portName, byte sendIndex, CompletePackageRequestEventHandler completePackageRequestEventHandler)
        {
            // Builds a read-data request with the simple-command timeout, an empty tag,
            // SetBeginRequest as the begin callback and the caller's completion callback, then
            // queues it on the server proxy; the method returns before any reply.
            var packageRecord = TGProtocolParser.ReadSender_10bitGammaValue(portName, sendIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", SetBeginRequest, completePackageRequestEventHandler);
            _serverProxy.SendRequestReadData(packageRecord);
        }

        /// <summary>
        /// 读接收卡gammma值
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="sendIndex"></param>
        /// <param name="completePackageRequestEventHandler"></param>
        private void ReadSender12bitGammaValue(string portName, byte sendIndex, CompletePackageRequestEventHandler completePackageRequestEventHandler)
        {
            // Same as the 10-bit read except for the parser command used; the caller's callback
            // receives the reply.
            var packageRecord = TGProtocolParser.ReadSender_12bitGammaValue(portName, sendIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", SetBeginRequest, completePackageRequestEventHandler);
            _serverProxy.SendRequestReadData(packageRecord);
        }
        /// <summary>
        /// 更新扫描卡动态刷新的gamma值
        /// </summary>
        /// <param name="gammaValue_8bit"></param>
        private void UpdateScanner8bitGammaValue(byte gammaValue_8bit)
        {
            // 254 and 255 are treated as markers for a custom table, not as a fixed value, so only
            // the custom radio button is set and the slider is left alone.
            if (gammaValue_8bit == 254 || gammaValue_8bit == 255)
            {
                SetRadioButton_GammaAdjustChecked(GammaAdjustmentType.CustomValue);
            }
            else
            {
                SetRadioButton_GammaAdjustChecked(GammaAdjustmentType.FixeledValue);
                // Choosing a fixed value also turns off contrast strengthening and mode B through
                // their properties.
                IsContrastStrength = false;
                IsModeB = false;
                // Only the low six bits are kept, giving 0–63; for example 0x4A (74) & 0x3F = 10.
                // The slider moves only if that result is within its range.
                SethScrollBar_GammaValue((byte)(gammaValue_8bit & 0x3F));
            }

            // The masked value is logged in both branches, so a custom marker 254 shows in the log
            // as 62.
            SystemLogCtrl.Info("更新8bit gamma值为：" + (byte)(gammaValue_8bit & 0x3F));
        }
        /// <summary>
        /// 更新接收卡gamma值
        /// </summary>
        /// <param name="pack"></param>
        private void UpdateSenderGammaValue(PackageRequestReadData pack)
        {
            // All three statuses must report success; on any failure the UI is left unchanged and
            // nothing is logged here.
            if (pack.PackResult == PackageResults.Success
               && pack.CommResult == CommResults.Success
               && pack.AckCode == (uint)AckCode.ACK_SUCCESS)
            {
                // The first data byte follows the same 254/255 rule as the 8-bit path, but unlike
                // that path it does not reset contrast strength or mode B.
                if (pack.Data[0] == 254 || pack.Data[0] == 255)
                {
                    SetRadioButton_GammaAdjustChecked(GammaAdjustmentType.CustomValue);
                }
                else
                {
                    SetRadioButton_GammaAdjustChecked(GammaAdjustmentType.FixeledValue);
                    // Masks to six bits as in the 8-bit path, e.g. 0xC5 (197) gives 5.
                    SethScrollBar_GammaValue((byte)(pack.Data[0] & 0x3F));
                }
            }
        }
        /// <summary>
        /// 设置gamma调整方式（固定调整、自定义调整）
        /// </summary>
        private void SetRadioButton_GammaAdjustChecked(GammaAdjustmentType gammaAdjustmentType)
        {
            // All control changes are collected in one delegate, so the whole group runs together
            // on the UI thread.
            Action action = () =>
            {
                if (gammaAdjustmentType == GammaAdjustmentType.CustomValue)
                {
                    // Each change is guarded by the current checked state, so calling again with
                    // the same type leaves the controls as they are.
                    if (!radioButton_CustomGammaAdjust.Checked)
                    {
                        radioButton_CustomGammaAdjust.Checked = true;
                        crystalButton_CustomConfig.Enabled = true;
                        // _isCheckCahnged is true while custom adjustment is selected and is
                        // cleared when leaving it in the fixed branch.
                        _isCheckCahnged = true;
                        hScrollBar_GammaValue.Enabled = false;
                        hScrollBar_LowGreyPull.Enabled = false;
                    }
                    // In custom mode the curve option is cleared and both sliders are disabled,
                    // because the table then comes from the custom configuration rather than the
                    // sliders.
                    if (radioButton_CurveAdjust.Checked)
                    {
                        radioButton_CurveAdjust.Checked = false;
                        hScrollBar_GammaValue.Enabled = false;
                        hScrollBar_LowGreyPull.Enabled = false;
                    }
                }
                else
                {
                    // The fixed branch undoes the custom state: sliders enabled, custom
                    // configuration button disabled, curve option checked.
                    if (radioButton_CustomGammaAdjust.Checked)
                    {
                        radioButton_CustomGammaAdjust.Checked = false;
                        hScrollBar_GammaValue.Enabled = true;
                        hScrollBar_LowGreyPull.Enabled = true;
                        _isCheckCahnged = false;
                        crystalButton_CustomConfig.Enabled = false;
                    }
                    if (!radioButton_CurveAdjust.Checked)
                    {
                        radioButton_CurveAdjust.Checked = true;
                        hScrollBar_GammaValue.Enabled = true;
                        hScrollBar_LowGreyPull.Enabled = true;
                    }
                }
            };

            if (radioButton_CurveAdjust.InvokeRequired)
            {
                radioButton_CurveAdjust.Invoke(new MethodInvoker(() =>
                {
                    action();
                }));
            }
            else
            {
                action();
            }
        }
        /// <summary>
        /// 设置Gamma滑动条
        /// </summary>
        /// <param name="gammaValue"></param>
        private void SethScrollBar_GammaValue(byte gammaValue)
        {
            // Out-of-range values are dropped silently, because the ScrollBar.Value setter throws
            // ArgumentOutOfRangeException outside Minimum..Maximum.
            if (gammaValue < hScrollBar_GammaValue.Minimum
               || gammaValue > hScrollBar_GammaValue.Maximum)
            {
                return;
            }

            if (hScrollBar_GammaValue.InvokeRequired)
            {
                hScrollBar_GammaValue.Invoke(new MethodInvoker(() =>
                {
                    hScrollBar_GammaValue.Value = gammaValue;

                    // Setting Value in code does not raise the Scroll event, so the handler is
                    // called directly with null arguments to run the same logic as a user drag; it
                    // must therefore tolerate null sender and args.
                    hScrollBar_GammaValue_Scroll(null, null);
                }));
            }
            else
            {
                hScrollBar_GammaValue.Value = gammaValue;

                hScrollBar_GammaValue_Scroll(null, null);
            }
        }

        /// <summary>
        /// 保存Gamma表到文件
        /// </summary>
        /// <param name="gammaTable"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            // A null table writes nothing and returns false.
            if (gammaTable == null)
            {
                return false;
            }

            FileStream fileStream = null;

            try
            {
                // Missing parent directories are created first, so a fresh temp path can be
                // written on first use.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }

                // FileMode.Create overwrites any existing file, and FileShare.None blocks other
                // access while writing.
                fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                fileStream.Write(gammaTable, 0, gammaTable.Length);
                fileStream.Close();
                // true is returned only after the write and close both succeed.
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("保存Gamma表到文件异常" + ex);

                // On failure the stream is closed if it was opened, and false is returned after
                // the error is logged.
                if (fileStream != null)
                {
                    fileStream.Close();
                }

                return false;
            }
        }
        /// <summary>
        ///     Save 10Bit Gamma Table
        /// </summary>
        /// <param name="gammaType"></param>
        /// <param name="gammaTable"></param>
        private void Save10bitGammaTable(GammaTableType gammaType, byte[] gammaTable)
        {
            // A null table produces no file.
            if (gammaTable != null)
            {
                byte[] Gamma10BitTableTemp;
                // A table already MAX_GAMMTABLE_LENGTH bytes long is copied as is; any other
                // length is expanded four times.
                if (gammaTable.Length == MAX_GAMMTABLE_LENGTH)
                {
                    Gamma10BitTableTemp = new byte[gammaTable.Length];
                    Array.Copy(gammaTable, Gamma10BitTableTemp, gammaTable.Length);
                }
                else
                {
                    // Each two-byte entry at i is written four times from i*4, so input [a,b,c,d]
                    // becomes a b a b a b a b c d c d c d c d. The step reads gammaTable[i + 1],
                    // so the input length must be even.
                    Gamma10BitTableTemp = new byte[gammaTable.Length * 4];
                    for (int i = 0; i < gammaTable.Length; i = i + 2)
                    {
                        Gamma10BitTableTemp[i * 4] = gammaTable[i];
                        Gamma10BitTableTemp[i * 4 + 1] = gammaTable[i + 1];
                        Gamma10BitTableTemp[i * 4 + 2] = gammaTable[i];
                        Gamma10BitTableTemp[i * 4 + 3] = gammaTable[i + 1];
                        Gamma10BitTableTemp[i * 4 + 4] = gammaTable[i];
                        Gamma10BitTableTemp[i * 4 + 5] = gammaTable[i + 1];
                        Gamma10BitTableTemp[i * 4 + 6] = gammaTable[i];
                        Gamma10BitTableTemp[i * 4 + 7] = gammaTable[i + 1];
                    }
                }

                // Green and blue go to their own files; red and any other type fall through to
                // TEMP_10BITGAMMA_FILE.
                if (gammaType == GammaTableType.GreenGammaTable)
                {
                    SaveGammaTableToFile(Gamma10BitTableTemp, ConstValue.TEMP_GREEN_10BITGAMMA_FILE);
                }
                else if (gammaType == GammaTableType.BlueGammaTable)
                {
                    SaveGammaTableToFile(Gamma10BitTableTemp, ConstValue.TEMP_BLUE_10BITGAMMA_FILE);
                }
                else
                {
                    SaveGammaTableToFile(Gamma10BitTableTemp, ConstValue.TEMP_10BITGAMMA_FILE);
                }
            }
        }
        /// <summary>
        /// 打印Gamma表
        /// </summary>
        /// <param name="gammaTable"></param>
        /// <returns></returns>
        public static string PrintGammaTable(int[] gammaTable)
        {
            // A null or empty table returns a fixed message instead of values.
            if (gammaTable != null && gammaTable.Length != 0)
            {
                var sb = new StringBuilder("\n");
                for (int i = 0; i < gammaTable.Length; i++)
                {
                    sb.Append(gammaTable[i]).Append(" ");
                    // A line break follows index 10, 20, 30 and so on, so the first line holds 11
                    // values (indices 0–10) and each later line holds 10.
                    if (i != 0 && i % 10 == 0)
                    {
                        sb.Append("\n");
                    }
                }
                return sb.ToString();
            }
            else
            {
                return "Gamma表为空！！！";
            }
        }
        /// <summary>
        ///     伽玛调整
        /// </summary>
        private void AdjustGamma()
        {
            try
            {
                // Without scan board properties, nothing is generated or sent, and the low-grey
                // value and save flag are not updated.
                if (_scanBoardProp == null)
                {
                    return;
                }

                // A new GammaSend is built on each call from the current proxy, display info and
                // sender redundancy map.
                GammaSend gammaSend = new GammaSend(_serverProxy, _physicalDisplayInfo, _curSenderRedundancyDic);
                // In Freeloader mode only the slider value is sent; no table is generated and no
                // temp files are written.
                if (_distrubuted == DistrubutedModel.Freeloader)//接收卡拉杆gamma表
                {

                    SystemLogCtrl.Info("准备发送TBSGamma！");
                    // BeginTbsGammaOperate runs before the value is sent.
                    BeginTbsGammaOperate();
                    gammaSend.SendGammaValue((byte)hScrollBar_GammaValue.Value);
                }
                else
                {
                    SystemLogCtrl.Info("准备发送普通Gamma！");
                    int[] gammaTable;
                    // The adjust mode is set for the current HDMode before the table is generated.
                    SetAdjustGammaMode(_curGammaAdjustInfo.HDMode);
                    // The inputs are the 22-bit flag, the scan board properties, the gamma slider,
                    // the bit width from GetBitWidth (8, 10 or 12), the low-grey slider, the
                    // constant 1 and SimpleMode.
                    GammaCoreProcess.GammaDealCore.GenerateGammaTable(out gammaTable, _IsOpen22Bit, _scanBoardProp, (byte)hScrollBar_GammaValue.Value,
                                                            GetBitWidth(), hScrollBar_LowGreyPull.Value, 1, DistrubutedModel.SimpleMode);

                    // A null or empty table ends the whole call, so the low-grey send and the save
                    // flag below are skipped too.
                    if (null == gammaTable || gammaTable.Length == 0)
                    {
                        SystemLogCtrl.Info("Gamma拉杆--生成Gamma失败！");
                        return;
                    }

                    // The extra conversion applies only to LS9806 and LS9912E2 with 22-bit
                    // enabled.
                    if ((_curGammaAdjustInfo.HDMode == HDEnableMode.LS9806
                    || _curGammaAdjustInfo.HDMode == HDEnableMode.LS9912E2) && _IsOpen22Bit)
                    {
                        gammaTable = StaticFunction.ConvertGammaTable(gammaTable);
                    }

                    SystemLogCtrl.Info(string.Format("入参：gamma值{0}+ 22bit使能{1} +低灰斜率{2}",
                                                    (byte)hScrollBar_GammaValue.Value,
                                                    _IsOpen22Bit,
                                                    hScrollBar_LowGreyPull.Value));

                    SystemLogCtrl.Info("gamma表：" + PrintGammaTable(gammaTable));
                    SystemLogCtrl.Info("Gamma拉杆--生成Gamma！");
                    // HDMode decides which set of per-colour tables is filled; each colour gets
                    // its own GetGammaTable call from the same generated table.
                    if (_curGammaAdjustInfo.HDMode == HDEnableMode.LS9200)
                    {
                        _curGammaAdjustInfo.Gamma8BitTable = StaticFunction.GetGammaTable(gammaTable);
                        _curGammaAdjustInfo.GreenGamma8BitTable = StaticFunction.GetGammaTable(gammaTable);
                        _curGammaAdjustInfo.BlueGamma8BitTable = StaticFunction.GetGammaTable(gammaTable);
                        if (_IsOpen22Bit)
                        {
                            _curGammaAdjustInfo.ExtendGamma8BitTable = StaticFunction.GetExtendGammaTable(gammaTable);
                            _curGammaAdjustInfo.ExtendGreenGamma8BitTable = StaticFunction.GetExtendGammaTable(gammaTable);
                            _curGammaAdjustInfo.ExtendBlueGamma8BitTable = StaticFunction.GetExtendGammaTable(gammaTable);
                        }
                    }
                    else if (_curGammaAdjustInfo.HDMode == HDEnableMode.LS9806)
                    {
                        _curGammaAdjustInfo.Gamma10BitTable = StaticFunction.GetGammaTable(gammaTable);
                        _curGammaAdjustInfo.GreenGamma10BitTable = StaticFunction.GetGammaTable(gammaTable);
                        _curGammaAdjustInfo.BlueGamma10BitTable = StaticFunction.GetGammaTable(gammaTable);
                    }
                    else if (_curGammaAdjustInfo.HDMode == HDEnableMode.LS9968Line1)
                    {
                        // LS9968Line1 uses the 10-bit conversion, which also takes the 22-bit flag
                        // and the board's gamma depth.
                        _curGammaAdjustInfo.Gamma10BitTable = StaticFunction.Get10BitGammaTable(gammaTable, _IsOpen22Bit, _scanBoardProp.GammaDepth);
                        _curGammaAdjustInfo.GreenGamma10BitTable = StaticFunction.Get10BitGammaTable(gammaTable, _IsOpen22Bit, _scanBoardProp.GammaDepth);
                        _curGammaAdjustInfo.BlueGamma10BitTable = StaticFunction.Get10BitGammaTable(gammaTable, _IsOpen22Bit, _scanBoardProp.GammaDepth);
                    }
                    else if (_curGammaAdjustInfo.HDMode == HDEnableMode.LS9912E2) //接收卡
                    {
                        _curGammaAdjustInfo.Gamma12BitTable = StaticFunction.GetGammaTable(gammaTable);
                        _curGammaAdjustInfo.GreenGamma12BitTable = StaticFunction.GetGammaTable(gammaTable);
                        _curGammaAdjustInfo.BlueGamma12BitTable = StaticFunction.GetGammaTable(gammaTable);
                    }

                    // Temp files are written before sending; a mode outside the four listed fills
                    // no tables and writes no files.
                    SaveGammaTableToFile();
                    SystemLogCtrl.Info("发送Gamma表！");
                    // The send uses _curGammaAdjustInfo.GammaValue rather than reading the slider
                    // again.
                    gammaSend.SendGamma(_curGammaAdjustInfo.HDMode, _IsOpen22Bit, _curGammaAdjustInfo.GammaValue);
                    SystemLogCtrl.Info("Gamma表发送完成！");

                    // 更新内存中Gamma表数据，给判断Gamma文献模式的响应事件使用
                    if ((_scanBoardProp != null) && (_curGammaAdjustInfo.HDMode == HDEnableMode.LS9200))
                    {
                        // Green and blue are pointed at the red array, then copied into the scan
                        // board tables. Each copy length is the destination length, so a shorter
                        // source throws, and the catch below logs it.
                        _curGammaAdjustInfo.GreenGamma8BitTable = _curGammaAdjustInfo.Gamma8BitTable;
                        _curGammaAdjustInfo.BlueGamma8BitTable = _curGammaAdjustInfo.Gamma8BitTable;
                        Array.Copy(_curGammaAdjustInfo.Gamma8BitTable, _scanBoardProp.RedGammaTable, _scanBoardProp.RedGammaTable.Length);
                        Array.Copy(_curGammaAdjustInfo.GreenGamma8BitTable, _scanBoardProp.GreenGammaTable, _scanBoardProp.GreenGammaTable.Length);
                        Array.Copy(_curGammaAdjustInfo.BlueGamma8BitTable, _scanBoardProp.BlueGammaTable, _scanBoardProp.BlueGammaTable.Length);
                        if (_IsOpen22Bit)
                        {
                            // Extended tables are copied only when 22-bit is on, matching the
                            // branch that filled them above.
                            Array.Copy(_curGammaAdjustInfo.ExtendGamma8BitTable, _scanBoardProp.ExtendRedGammaTable, _scanBoardProp.ExtendRedGammaTable.Length);
                            Array.Copy(_curGammaAdjustInfo.ExtendGreenGamma8BitTable, _scanBoardProp.ExtendGreenGammaTable, _scanBoardProp.ExtendGreenGammaTable.Length);
                            Array.Copy(_curGammaAdjustInfo.ExtendBlueGamma8BitTable, _scanBoardProp.ExtendBlueGammaTable, _scanBoardProp.ExtendBlueGammaTable.Length);
                        }
                    }
                }
                //发送低灰斜率
                gammaSend.SendLowGreyPull((byte)hScrollBar_LowGreyPull.Value, _scanBoardProp.Enable22BitModel);

                // 更新内存中低灰斜率数据，给判断低灰文献模式的响应事件使用
                if (_scanBoardProp.Enable22BitModel)
                {
                    // The low-grey value goes to one of two fields chosen by Enable22BitModel;
                    // with 22-bit on and slider 5, LowGrayXbitOpen becomes 5.
                    _scanBoardProp.LowGrayXbitOpen = (byte)hScrollBar_LowGreyPull.Value;
                }
                else
                {
                    _scanBoardProp.LowGrayXbitClose = (byte)hScrollBar_LowGreyPull.Value;
                }

                //拉杆调整后，点击保存按钮时要把拉杆和scanboard1的gamma值都设置
                if (_saveDataToHWInfo != null)
                {
                    // Marks the brightness adjustment for saving, so a later save also writes the
                    // slider-based gamma.
                    _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
                }
            }
            catch (Exception ex)
            {
                // Failures anywhere in generation or sending are logged at Info level and
                // swallowed.
                SystemLogCtrl.Info("Gamma生成下发异常！！！\nException ex：" + ex);
            }
        }

        /// <summary>
        /// 保存Gamma表到文件
        /// </summary>
        private void SaveGammaTableToFile()
        {
            SystemLogCtrl.Info("Gamma存文件！！！");
            // HDMode chooses the files: 8-bit tables (plus extended tables with 22-bit) for
            // LS9200, 10-bit for LS9806 and LS9968Line1, 12-bit for LS9912E2.
            if (_curGammaAdjustInfo.HDMode == HDEnableMode.LS9200)  //9200
            {
                //创建临时Gamma文件
                SaveGammaTableToFile(_curGammaAdjustInfo.Gamma8BitTable, ConstValue.TEMP_GAMMA_FILE);
                SaveGammaTableToFile(_curGammaAdjustInfo.GreenGamma8BitTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
                SaveGammaTableToFile(_curGammaAdjustInfo.BlueGamma8BitTable, ConstValue.TEMP_BLUE_GAMMA_FILE);

                //创建22BitGamma
                if (_IsOpen22Bit)
                {
                    SaveGammaTableToFile(_curGammaAdjustInfo.ExtendGamma8BitTable, ConstValue.TEMP_EXTEND_GAMMA_FILE);
                    SaveGammaTableToFile(_curGammaAdjustInfo.ExtendGreenGamma8BitTable, ConstValue.TEMP_EXTEND_GREEN_GAMMA_FILE);
                    SaveGammaTableToFile(_curGammaAdjustInfo.ExtendBlueGamma8BitTable, ConstValue.TEMP_EXTEND_BLUE_GAMMA_FILE);
                }
            }
            else if (_curGammaAdjustInfo.HDMode == HDEnableMode.LS9806) //9806
            {
                // LS9806 tables go through Save10bitGammaTable, which expands tables that are not
                // MAX_GAMMTABLE_LENGTH long.
                Save10bitGammaTable(GammaTableType.RedGammaTable, _curGammaAdjustInfo.Gamma10BitTable);
                Save10bitGammaTable(GammaTableType.GreenGammaTable, _curGammaAdjustInfo.GreenGamma10BitTable);
                Save10bitGammaTable(GammaTableType.BlueGammaTable, _curGammaAdjustInfo.BlueGamma10BitTable);
            }
            else if (_curGammaAdjustInfo.HDMode == HDEnableMode.LS9968Line1) //9968
            {
                // LS9968Line1 tables are written as they are, with no expansion.
                SaveGammaTableToFile(_curGammaAdjustInfo.Gamma10BitTable, ConstValue.TEMP_10BITGAMMA_FILE);
                SaveGammaTableToFile(_curGammaAdjustInfo.GreenGamma10BitTable, ConstValue.TEMP_GREEN_10BITGAMMA_FILE);
                SaveGammaTableToFile(_curGammaAdjustInfo.BlueGamma10BitTable, ConstValue.TEMP_BLUE_10BITGAMMA_FILE);
            }
            else if (_curGammaAdjustInfo.HDMode == HDEnableMode.LS9912E2) //9912E2 接收卡
            {
                // The 12-bit tables are written to their own three temp files.
                SaveGammaTableToFile(_curGammaAdjustInfo.Gamma12BitTable, ConstValue.TEMP_12BITGAMMA_FILE);
                SaveGammaTableToFile(_curGammaAdjustInfo.GreenGamma12BitTable, ConstValue.TEMP_GREEN_12BITGAMMA_FILE);
                SaveGammaTableToFile(_curGammaAdjustInfo.BlueGamma12BitTable, ConstValue.TEMP_BLUE_12BITGAMMA_FILE);
            }
        }
        /// <summary>
        /// 获得Bit位
        /// </summary>
        /// <returns></returns>
        private int GetBitWidth()
        {
            // The bit width passed to table generation is 10 for LS9806 and LS9968Line1, 12 for
            // LS9912E2, and 8 for every other mode.
            if (_curGammaAdjustInfo.HDMode == HDEnableMode.LS9806 || _curGammaAdjustInfo.HDMode == HDEnableMode.LS9968Line1)
            {
                return 10;
            }
            else if (_curGammaAdjustInfo.HDMode == HDEnableMode.LS9912E2)
            {
                return 12;
            }
            else
            {
                return 8;
            }
        }


        #region 通过Net发送

        /// <summary>
        /// Logs the tag, port name and device type joined with no separators.
        /// </summary>
        private void SetBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            SystemLogCtrl.Info("开始发送数据："
                                + e.Request.Tag
                                + e.Request.PortName
                                + e.Request.DeviceType.ToString());
        }

        /// <summary>
        ///     通过Net设置数据
        /// </summary>
        private void SetCompleteRequestWriteData(object sender, CompletePackageRequestEventArgs e)
        {
            // Once the form is disposed, completions are ignored so no UI is touched.
            if (_frmIsDispose)
            {
                return;
            }

            try
            {
                // Off the UI thread, the handler calls itself again through a synchronous Invoke,
                // so the body always runs on the UI thread.
                if (!InvokeRequired)
                {
                    string msg = "";
                    if (e.Request.PackResult == PackageResults.Success
                        && e.Request.CommResult == CommResults.Success
                        && e.Request.AckCode == (uint)AckCode.ACK_SUCCESS)
                    {
                        // Only the end-tag packet of a custom gamma send shows a message; every
                        // other successful packet is silent.
                        if (e.Request.Tag == StaticValue.SendGammaTableEndTag)
                        {
                            // 当是自定义Gamma且是最后发送的那个包（发送结束）时才提示
                            if (_gammaAdjustType == GammaAdjustmentType.CustomValue)
                            {
                                // isSendFailed carries any chunk failure recorded by
                                // SetCompleteRequestWriteFile, so the end packet can succeed and
                                // still report failure.
                                if (isSendFailed == false)
                                {
                                    msg = "自定义Gamma发送成功！";
                                    // Looks up localized text by key, with the Chinese string as
                                    // fallback.
                                    msg = FrmMain_DisplayAdjustment.GetLangControlText("SendCustomGammaSuccessed", msg);
                                    CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, msg, "",
                                                                                 MessageBoxButtons.OK, MessageBoxIconType.Tip);
                                }
                                else
                                {
                                    msg = "自定义Gamma发送失败!";
                                    msg = FrmMain_DisplayAdjustment.GetLangControlText("SendCustomGammaFailed", msg);
                                    CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, msg, "",
                                                                                 MessageBoxButtons.OK, MessageBoxIconType.Error);

                                }
                            }
                        }
                    }
                    else
                    {
                        // Collects the three statuses for the failure log; AckCode is shown by its
                        // enum name.
                        string sAddition = "PackResult:" + e.Request.PackResult.ToString()
                                            + ",CommResult:" + e.Request.CommResult.ToString()
                                            + ",AckCode:" + ((AckCode)e.Request.AckCode).ToString();
                        SystemLogCtrl.Info("发送数据失败XXXX"
                                            + e.Request.Tag
                                            + e.Request.DesAddr.ToString()
                                            + e.Request.PortAddr.ToString()
                                            + e.Request.ScanBoardAddr.ToString()
                                            + sAddition);

                        // 当是自定义Gamma且是最后发送的那个包（发送结束）时才提示
                        if (e.Request.Tag == StaticValue.SendGammaTableEndTag)
                        {
                            // A failed end packet reports failure only for custom gamma;
                            // fixed-value sends are only logged.
                            if (_gammaAdjustType == GammaAdjustmentType.CustomValue)
                            {
                                msg = "自定义Gamma发送失败!";
                                msg = FrmMain_DisplayAdjustment.GetLangControlText("SendCustomGammaFailed", msg);
                                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, msg, "",
                                                                             MessageBoxButtons.OK, MessageBoxIconType.Error);

                            }
                        }
                    }
                }
                else
                {
                    // Re-enters this same method on the UI thread with the original arguments.
                    CompletePackageRequestEventHandler handler = SetCompleteRequestWriteData;
                    Invoke(handler, new object[] { sender, e });
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("处理设置数据完成事件时异常:" + ex);
            }
        }

        /// <summary>
        ///     通过Net设置文件
        /// </summary>
        private void SetCompleteRequestWriteFile(object sender, CompletePackageRequestEventArgs e)
        {
            if (_frmIsDispose)
            {
                return;
            }

            try
            {
                if (!InvokeRequired)
                {
                    // Only the gamma table tags, including the green and blue table tags, are
                    // handled; other write-file completions are ignored.
                    if ((e.Request.Tag == StaticValue.SendGammaTableTag)
                        || (e.Request.Tag == StaticValue.SendGammaTableEndTag)
                        || (e.Request.Tag == SetGreenGammaTableTag)
                        || (e.Request.Tag == SetBlueGammaTableTag))
                    {
                        if (e.Request.PackResult == PackageResults.Success
                            && e.Request.CommResult == CommResults.Success
                            && e.Request.AckCode == (uint)AckCode.ACK_SUCCESS)
                        {
                            // The cast to PackageRequestWriteFile assumes these tags are only used
                            // on write-file requests.
                            var requestWriteFile = (PackageRequestWriteFile)e.Request;
                            // Broadcast and targeted sends differ only in the log prefix.
                            if (requestWriteFile.bBroadcast)
                            {
                                SystemLogCtrl.Info("广播发送Gamma表成功===="
                                                    + e.Request.Tag
                                                    + e.Request.DesAddr.ToString()
                                                    + e.Request.PortAddr.ToString()
                                                    + e.Request.ScanBoardAddr.ToString()
                    + requestWriteFile.FileNameWithPath);
                                
                            }
                            else
                            {
                                SystemLogCtrl.Info("非广播发送Gamma表成功===="
                                                    + e.Request.Tag
                                                    + e.Request.DesAddr.ToString()
                                                    + e.Request.PortAddr.ToString()
                                                    + e.Request.ScanBoardAddr.ToString()
                    + requestWriteFile.FileNameWithPath);
                            }
                        }
                        else
                        {
                            // The failure flag is set here and is not cleared anywhere in this
                            // file.
                            isSendFailed = true;
                            string sAddition = "PackResult:" + e.Request.PackResult.ToString()
                                                + "CommResult:" + e.Request.CommResult.ToString()
                                                + "AckCode:" + ((AckCode)e.Request.AckCode).ToString();
                            SystemLogCtrl.Info("发送Gamma表失败XXXX"
                                                + e.Request.Tag
                                                + e.Request.DesAddr.ToString()
                                                + e.Request.PortAddr.ToString()
                                                + e.Request.ScanBoardAddr.ToString()
                                                + sAddition);
                        }
                    }
                }
                else
                {
                    // Marshals to the UI thread as in SetCompleteRequestWriteData.
                    CompletePackageRequestEventHandler handler = SetCompleteRequestWriteFile;
                    Invoke(handler, new object[] { sender, e });
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("处理设置文件完成的事件时异常:" + ex);
            }
        }

        #endregion

        /// <summary>
        /// Joins the send index and port index, each followed by SCANBORDADDR_SEPERATE; for
        /// example, 1 and 3 give "1", separator, "3", separator.
        /// </summary>
        private static string GetRedundancyAddStr(int sendIndex, int portIndex)
        {
            return sendIndex + SCANBORDADDR_SEPERATE.ToString() + portIndex + SCANBORDADDR_SEPERATE;
        }

        #endregion
    }
}

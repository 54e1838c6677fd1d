/*
 * Handles the gamma side of the manual-adjust control: it reacts to the strong-mode choice, shows
 * gamma values read back from sender or scanner cards, builds gamma tables from the sliders, saves
 * them to temporary files, sends them, and reports how the write requests ended. AdjustGamma
 * drives a send: outside distributed mode it sets the GammaCurve mode, generates one table, stores
 * copies per colour and bit depth in _curGammaAdjustInfo, writes them to files and sends them,
 * then mirrors 8-bit tables into _scanBoardProp. Read and write results arrive through completion
 * callbacks that may run off the UI thread, so UI updates go through Invoke. The file-write
 * callback sets isSendFailed, which the data-write callback reads when the final gamma packet
 * completes.
 */
using GammaCoreProcess;
using Newtonsoft.Json;
using Nova.Control.DoubleBufferControl;
using Nova.Control.GammaAdjust;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.LS9929Caculater;
using Nova.Monitoring;
using Nova.Windows.Forms;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;
using System.Text;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MannualAdjust : UserControl
    {
        /// <summary>
        /// 点击强模式
        /// </summary>
        private void radioButton_Strengthen_Click(object sender, EventArgs e)
        {
            // Acts only when the button has just become checked. The soft button is cleared by
            // hand and _isContrastStrength is recorded before any early return, so the mode is
            // remembered even when nothing is read from the screen.
            if (radioButton_Strengthen.Checked)
            {
                radioButton_Soft.Checked = false;
                _isContrastStrength = true;

                // While optimized gamma info is being applied, only the mode flag changes: the
                // slider value is not copied and no read starts.
                if (_isSetOptimizeGammaInfo)
                {
                    return;
                }                
                // The slider value is copied into the current info before the custom-mode check,
                // so custom gamma keeps the value but skips the scan board read.
                _curGammaAdjustInfo.GammaValue = Convert.ToByte(this.hScrollBar_GammaValue.Value);
                if (_gammaAdjustType == GammaAdjustmentType.CustomValue)
                {
                    return;
                }

                // Both the server connection and the screen info must pass before the hardware is
                // queried; either failure ends the click silently.
                if (!DetectSeverWhenSetInfo())
                {
                    return;
                }

                if (!DetectScreenInfoIsValid(false))
                {
                    return;
                }

                //需要先读点屏，确认一下，当前是强模式还是弱模式，看伽玛桌子在哪里
                _curReadSBReason = ReadSBPropertyReason.AdjustGammaRead;
                // The read reason is set first so the result of this read is handled as a
                // gamma-adjust read, and gamma tables are requested along with the scan board
                // parameters.
                _readScanBoardParameter.BeginReadScanBoardParamters();
                _readScanBoardParameter.IsNeedReadGammaTable = true;
                
            }
        }

        /// <summary>
        /// 更新gamma值到界面
        /// </summary>
        /// <param name="gammaValue_8bit">8bit下的gamma值</param>.
        private void UpdateGammaValue(byte gammaValue_8bit, string portName ,int desAddr)
        {
            // Picks the source of the shown value from HDMode. In 12-bit and 10-bit modes the
            // sender card is asked asynchronously and the callback updates the UI later; disabled
            // and any other mode use the 8-bit value passed in. desAddr is cast to byte, so 256
            // becomes 0. Only exceptions thrown while starting the work are logged here.
            try
            {
                switch (_curGammaAdjustInfo.HDMode)
                {
                    case HDEnableMode.TwelveModeEabled:
                        {
                            ReadSender12bitGammaValue(portName, (byte)desAddr, (s, e) =>
                            {
                                UpdateSenderGammaValue((PackageRequestReadData)e.Request);
                            });
                            break;
                        }
                    case HDEnableMode.DisEnable:
                        {
                            UpdateScanner8bitGammaValue(gammaValue_8bit);
                            break;
                        }
                    case HDEnableMode.TenModeEabled:
                        {
                            ReadSender10bitGammaValue(portName, (byte)desAddr, (s, e) =>
                            {
                                UpdateSenderGammaValue((PackageRequestReadData)e.Request);
                            });
                            break;
                        }
                    default:
                        {
                            UpdateScanner8bitGammaValue(gammaValue_8bit);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("更新界面上的Gammma值时异常：" + ex.ToString());
            }
        }
        /// <summary>
        /// 获取发送卡10bitGamma值
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="sendIndex"></param>
        private void ReadSender10bitGammaValue(string portName, byte sendIndex, CompletePackageRequestEventHandler completePackageRequestEventHandler)
        {
            // Builds a read packet with an empty tag, logs its start through SetBeginRequest and
            // hands it to the server proxy; the result comes back through the given handler, not
            // as a return value.
            PackageRequestReadData readData = TGProtocolParser.ReadSender_10bitGammaValue(portName, sendIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", SetBeginRequest, completePackageRequestEventHandler);
            _serverProxy.SendRequestReadData(readData);
        }

        /// <summary>
        /// 获取发送卡12bitGamma值
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="sendIndex"></param>
        private void ReadSender12bitGammaValue(string portName, byte sendIndex, CompletePackageRequestEventHandler completePackageRequestEventHandler)
        {
            // Same as the 10-bit read, but for the 12-bit sender gamma value.
            PackageRequestReadData readData = TGProtocolParser.ReadSender_12bitGammaValue(portName, sendIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", SetBeginRequest, completePackageRequestEventHandler);
            _serverProxy.SendRequestReadData(readData);
        }

        /// <summary>
        /// 更新扫描卡8bitGamma值到界面
        /// </summary>
        private void UpdateScanner8bitGammaValue(byte gammaValue_8bit)
        {
            // A value equal to the CustomGamma marker selects custom mode. Any other value selects
            // fixed mode, switches off contrast strength and mode B, and moves the slider to the
            // low six bits, e.g. 0x5A & 0x3F = 0x1A = 26. The log masks the value in both cases.
            if (gammaValue_8bit == (byte)AdjustModeType.CustomGamma)
            {
                SetRadioButton_GammaAdjustChecked(GammaAdjustmentType.CustomValue);
            }
            else
            {
                SetRadioButton_GammaAdjustChecked(GammaAdjustmentType.FixeledValue);

                // 关闭强弱色度开关
                this.IsContrastStrength = false;
                this.IsModeB = false;

                //界面的gammaValue更新
                SethScrollBar_GammaValue((byte)(gammaValue_8bit & 0x3F));
            }
            SystemLogCtrl.Info("更新8bit gamma值为：" + ((byte)(gammaValue_8bit & 0x3F)).ToString());
        }


        /// <summary>
        /// 更新界面Gamma值信息
        /// </summary>
        /// <param name="pack"></param>
        private void UpdateSenderGammaValue(PackageRequestReadData pack)
        {
            // Only a reply with packet, communication and ack all OK changes the UI; failed reads
            // leave it as it was. A first byte equal to ExtendGammaValue is accepted but changes
            // nothing; otherwise the same custom/fixed split as the 8-bit path applies, without
            // touching the contrast switches.
            if (pack.PackResult == PackageResults.ok && pack.CommResult == Nova.IO.Port.CommResults.Ok && pack.AckCode == (byte)AckResults.OK)
            {
                if (pack.Data[0] == (byte)GammaValueType.ExtendGammaValue)
                {
                }
                else if (pack.Data[0] == (byte)AdjustModeType.CustomGamma)
                {
                    SetRadioButton_GammaAdjustChecked(GammaAdjustmentType.CustomValue);
                }
                else
                {

                    SetRadioButton_GammaAdjustChecked(GammaAdjustmentType.FixeledValue);
                    //界面的gammaValue更新
                    SethScrollBar_GammaValue((byte)(pack.Data[0] & 0x3F));
                }
            }
        }
                
        /// <summary>
        /// 设置Gamma调节界面Radiobutton选中状态
        /// </summary>
        /// <param name="gammaAdjustmentType"></param>
        private void SetRadioButton_GammaAdjustChecked(GammaAdjustmentType gammaAdjustmentType)
        {
            // Keeps the two radio buttons exclusive. Each Checked property is written only when it
            // differs, so CheckedChanged handlers run only on a real change.
            Action action = () =>
      {
          if (gammaAdjustmentType == GammaAdjustmentType.CustomValue)
          {
              if (!this.radioButton_CustomGammaAdjust.Checked)
              {
                  this.radioButton_CustomGammaAdjust.Checked = true;
              }
              if (this.radioButton_CurveAdjust.Checked)
              {
                  this.radioButton_CurveAdjust.Checked = false;
              }
          }
          else
          {
              if (this.radioButton_CustomGammaAdjust.Checked)
              {
                  this.radioButton_CustomGammaAdjust.Checked = false;
              }
              if (!this.radioButton_CurveAdjust.Checked)
              {

                  this.radioButton_CurveAdjust.Checked = true;
              }
          }
      };

            // InvokeRequired is asked of one button and the action is marshalled through it;
            // Invoke blocks the calling thread until the UI thread has run the action.
            if (this.radioButton_CurveAdjust.InvokeRequired)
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
        /// 设置ScrollBar控件Gamma值大小，超出范围则不更改；
        /// </summary>
        private void SethScrollBar_GammaValue(byte gammaValue)
        {
            // Values outside the slider's Minimum..Maximum are dropped, which keeps the ScrollBar
            // Value setter from throwing ArgumentOutOfRangeException.
            if (gammaValue < this.hScrollBar_GammaValue.Minimum || gammaValue > this.hScrollBar_GammaValue.Maximum)
            {
                return;
            }
            if (this.hScrollBar_GammaValue.InvokeRequired)
            {
                this.hScrollBar_GammaValue.Invoke(new MethodInvoker(() =>
                {
                    this.hScrollBar_GammaValue.Value = gammaValue;
                    // The scroll handler is called with null sender and args so the same follow-up
                    // logic as a user drag runs; that handler must accept nulls.
                    hScrollBar_GammaValue_Scroll(null, null);
                }));
            }
            else
            {
                this.hScrollBar_GammaValue.Value = gammaValue;
                hScrollBar_GammaValue_Scroll(null, null);
            }
        }

        /// <summary>
        /// 保存Gamma表到临时文件
        /// </summary>
        private bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            // A null table returns false and no file is created. FileMode.Create truncates an
            // existing file, and FileShare.None locks it while writing. Any I/O error is logged,
            // the stream is closed and false is returned; the callers here do not check the
            // result.
            if (gammaTable == null)
            {
                return false;
            }
            FileStream fileStr = null;
            try
            {
                // The target directory is created first, so the first save on a clean machine does
                // not fail on a missing folder.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                fileStr = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                fileStr.Write(gammaTable, 0, gammaTable.Length);
                fileStr.Close();
                return true;
            }

            catch (Exception ex)
            {
                SystemLogCtrl.Error("保存Gamma表到文件异常" + ex.ToString());
                if (fileStr != null)
                {
                    fileStr.Close();
                }
                return false;
            }
        }

        /// <summary>
        /// 保存10bitGamma表到对应文件
        /// </summary>
        private void Save10bitGammaTable(GammaTableType gammaType, byte[] gammaTable)
        {
            // A table already MAX_GAMMTABLE_LENGTH long is copied unchanged. Any other length is
            // read as two-byte entries, and each entry is written four times into an array four
            // times longer.
            if (gammaTable != null)
            {
                //internal Gamma
                byte[] internalGammaTable;
                //提供兼容新据结构LedGammaTable
                if (gammaTable.Length == MAX_GAMMTABLE_LENGTH)
                {
                    internalGammaTable = new byte[gammaTable.Length];
                    Array.Copy(gammaTable, internalGammaTable, gammaTable.Length);
                }
                else
                {
                    internalGammaTable = new byte[gammaTable.Length * 4];

                    // i steps by 2 while writes start at i*4, so the entry at i fills the eight
                    // bytes from i*4. For a 4-byte input, i=0 fills 0..7 and i=2 fills 8..15 of
                    // the 16-byte output. Input is read in pairs, so its length must be even.
                    for (int i = 0; i < gammaTable.Length; i += 2)
                    {
                        internalGammaTable[i * 4] = gammaTable[i];
                        internalGammaTable[i * 4 + 1] = gammaTable[i + 1];
                        internalGammaTable[i * 4 + 2] = gammaTable[i];
                        internalGammaTable[i * 4 + 3] = gammaTable[i + 1];
                        internalGammaTable[i * 4 + 4] = gammaTable[i];
                        internalGammaTable[i * 4 + 5] = gammaTable[i + 1];
                        internalGammaTable[i * 4 + 6] = gammaTable[i];
                        internalGammaTable[i * 4 + 7] = gammaTable[i + 1];
                    }
                }
                // Green and blue go to their own files; red and any other type go to the default
                // 10-bit file.
                if (gammaType == GammaTableType.GreenGammaTable)
                {
                    SaveGammaTableToFile(internalGammaTable, ConstValue.TEMP_GREEN_10BITGAMMA_FILE);
                }
                else if (gammaType == GammaTableType.BlueGammaTable)
                {
                    SaveGammaTableToFile(internalGammaTable, ConstValue.TEMP_BLUE_10BITGAMMA_FILE);
                }
                else
                {
                    SaveGammaTableToFile(internalGammaTable, ConstValue.TEMP_10BITGAMMA_FILE);
                }
            }
        }
        public static string PrintGammaTable(int[] gammaTable)
        {
            if (gammaTable != null && gammaTable.Length != 0)
            {
                System.Text.StringBuilder printStr = new System.Text.StringBuilder("\n");
                for (int i = 0; i < gammaTable.Length; i++)
                {
                    printStr.Append(gammaTable[i]).Append(" ");
                    if (i != 0 && i % 10 == 0)
                    {
                        printStr.Append("\n");
                    }
                }
                return printStr.ToString();
            }
            else
            {
                return "Gamma表为空！！！";
            }

        }
        /// <summary>
        /// 进行Gamma校正操作
        /// </summary>
        private void AdjustGamma()
        {
            // Without scan board properties nothing is generated or sent, and the low-grey value
            // is not sent either.
            try
            {
                if (_scanBoardProp == null)
                {
                    return;
                }

                GammaSend gammaSend1 = new GammaSend(_serverProxy, _physicalDisplayInfo, _curSenderRedundancyDic);

                // In distributed mode no table is built: the TBS operation is started and only the
                // slider's gamma value is sent.
                if (_distrubuted == DistrubutedModel.Distruted)
                {
                    SystemLogCtrl.Info("准备发送TBSGamma！");
                    BeginTbsGammaOperate();
                    gammaSend1.SendGammaValue((byte)this.hScrollBar_GammaValue.Value);

                }
                else
                {
                    SystemLogCtrl.Info("准备发送普通Gamma！");
                    int[] gammaTable = null;
                    // GammaCurve.AdjustGammaMode is set from HDMode before generation, and
                    // GetBitWidth passes the same width (8, 10 or 12) to the generator.
                    SetAdjustGammaMode(_curGammaAdjustInfo.HDMode);
                    // Inputs are the 22-bit flag, the scan board properties, the gamma slider, the
                    // bit width, the low-grey slider, a fixed 1 and non-distributed mode; the
                    // table comes back through the out parameter.
                    GammaDealCore.GenerateGammaTable(out gammaTable, _IsOpen22Bit, _scanBoardProp, (byte)this.hScrollBar_GammaValue.Value, GetBitWidth(), hScrollBar_LowGreyPull.Value, 1, DistrubutedModel.NonDistrubuted);
                    SystemLogCtrl.Info($"入参：gamma值{(byte)this.hScrollBar_GammaValue.Value}+ 22bit使能{_IsOpen22Bit} +低灰斜率{hScrollBar_LowGreyPull.Value}");
                    SystemLogCtrl.Info("gamma表：" + PrintGammaTable(gammaTable));
                    //Gamma表异常情况
                    SystemLogCtrl.Info("Gamma拉杆--生成Gamma！");
                    // A null or empty table ends the method here, so nothing is stored, saved or
                    // sent, and the low-grey step and the save flag below are skipped.
                    if (gammaTable == null || gammaTable.Length == 0)
                    {
                        SystemLogCtrl.Info("Gamma拉杆--生成Gamma失败！");
                        return;
                    }
                    // Red, green and blue each get a separate GetGammaTable result from the same
                    // generated table, stored in the fields for the current bit depth. Extended
                    // tables are made only in 8-bit mode with 22-bit enabled. Any other HDMode
                    // stores nothing.
                    if (_curGammaAdjustInfo.HDMode == HDEnableMode.DisEnable)
                    {
                        _curGammaAdjustInfo.Gamma8BitTable = CorrectionGlobal.GetGammaTable(gammaTable);
                        _curGammaAdjustInfo.GreenGamma8BitTable = CorrectionGlobal.GetGammaTable(gammaTable);
                        _curGammaAdjustInfo.BlueGamma8BitTable = CorrectionGlobal.GetGammaTable(gammaTable);
                        if (_IsOpen22Bit)
                        {
                            _curGammaAdjustInfo.ExtendGamma8BitTable = CorrectionGlobal.GetExtendGammaTable(gammaTable);
                            _curGammaAdjustInfo.ExtendGreenGamma8BitTable = CorrectionGlobal.GetExtendGammaTable(gammaTable);
                            _curGammaAdjustInfo.ExtendBlueGamma8BitTable = CorrectionGlobal.GetExtendGammaTable(gammaTable);
                        }
                    }
                    else if (_curGammaAdjustInfo.HDMode == HDEnableMode.TenModeEabled)
                    {
                        _curGammaAdjustInfo.Gamma10BitTable = CorrectionGlobal.GetGammaTable(gammaTable);
                        _curGammaAdjustInfo.GreenGamma10BitTable = CorrectionGlobal.GetGammaTable(gammaTable);
                        _curGammaAdjustInfo.BlueGamma10BitTable = CorrectionGlobal.GetGammaTable(gammaTable);
                    }
                    else if (_curGammaAdjustInfo.HDMode == HDEnableMode.TwelveModeEabled)
                    {
                        _curGammaAdjustInfo.Gamma12BitTable = CorrectionGlobal.GetGammaTable(gammaTable);
                        _curGammaAdjustInfo.GreenGamma12BitTable = CorrectionGlobal.GetGammaTable(gammaTable);
                        _curGammaAdjustInfo.BlueGamma12BitTable = CorrectionGlobal.GetGammaTable(gammaTable);
                    }
                    // Files are written from the tables just stored, then the send uses HDMode,
                    // the 22-bit flag and _curGammaAdjustInfo.GammaValue rather than reading the
                    // slider again.
                    SaveGammaTableToFile();
                    SystemLogCtrl.Info("发送Gamma表！");
                    gammaSend1.SendGamma(_curGammaAdjustInfo.HDMode, _IsOpen22Bit, _curGammaAdjustInfo.GammaValue);
                    SystemLogCtrl.Info("Gamma表发送完成！");
                    // In 8-bit mode green and blue are pointed at the red array, so all three
                    // share one array. They are then copied into the scan board arrays using the
                    // destination length, so each source must be at least that long.
                    if (_scanBoardProp != null)
                    {
                        if (_curGammaAdjustInfo.HDMode == HDEnableMode.DisEnable)
                        {
                            _curGammaAdjustInfo.GreenGamma8BitTable = _curGammaAdjustInfo.Gamma8BitTable;
                            _curGammaAdjustInfo.BlueGamma8BitTable = _curGammaAdjustInfo.Gamma8BitTable;
                            Array.Copy(_curGammaAdjustInfo.Gamma8BitTable, _scanBoardProp.RedGammaTable, _scanBoardProp.RedGammaTable.Length);
                            Array.Copy(_curGammaAdjustInfo.GreenGamma8BitTable, _scanBoardProp.GreenGammaTable, _scanBoardProp.GreenGammaTable.Length);
                            Array.Copy(_curGammaAdjustInfo.BlueGamma8BitTable, _scanBoardProp.BlueGammaTable, _scanBoardProp.BlueGammaTable.Length);
                            if (_IsOpen22Bit)
                            {
                                Array.Copy(_curGammaAdjustInfo.ExtendGamma8BitTable, _scanBoardProp.ExtendRedGammaTable, _scanBoardProp.ExtendRedGammaTable.Length);
                                Array.Copy(_curGammaAdjustInfo.ExtendGreenGamma8BitTable, _scanBoardProp.ExtendGreenGammaTable, _scanBoardProp.ExtendGreenGammaTable.Length);
                                Array.Copy(_curGammaAdjustInfo.ExtendBlueGamma8BitTable, _scanBoardProp.ExtendBlueGammaTable, _scanBoardProp.ExtendBlueGammaTable.Length);
                            }
                        }
                    }
                }
                //发送低灰斜率
                gammaSend1.SendLowGreyPull((byte)this.hScrollBar_LowGreyPull.Value);
                //更新component最新的低灰斜率值
                if (_scanBoardProp != null)
                {
                    // Keeps the cached scan board value in step with the low-grey value just sent.
                    _scanBoardProp.LowGray = (byte)this.hScrollBar_LowGreyPull.Value;
                }

                if (_saveDataToHWInfo != null)
                {
                    // Marks brightness-adjust info for saving, but only after a send that reached
                    // this point.
                    _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
                }
            }
            catch (Exception ex)
            {
                // Generation and send errors are logged at Info level and not shown to the user.
                SystemLogCtrl.Info("Gamma生成下发异常！！！\nException ex：" + ex.ToString());
            }
        }
        /// <summary>
        /// 保存gamma
        /// </summary>
        private void SaveGammaTableToFile()
        {
            // Chooses files by HDMode. 8-bit and 12-bit tables are written raw, one file per
            // colour, plus the extended files when 22-bit is on. 10-bit tables go through
            // Save10bitGammaTable for the size check and expansion. Any other mode writes nothing.
            SystemLogCtrl.Info("Gamma存文件！！！");
            if (_curGammaAdjustInfo.HDMode == HDEnableMode.DisEnable)
            {
                SaveGammaTableToFile(_curGammaAdjustInfo.Gamma8BitTable, ConstValue.TEMP_GAMMA_FILE);
                SaveGammaTableToFile(_curGammaAdjustInfo.GreenGamma8BitTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
                SaveGammaTableToFile(_curGammaAdjustInfo.BlueGamma8BitTable, ConstValue.TEMP_BLUE_GAMMA_FILE);
                if (_IsOpen22Bit)
                {
                    SaveGammaTableToFile(_curGammaAdjustInfo.ExtendGamma8BitTable, ConstValue.TEMP_EXTEND_GAMMA_FILE);
                    SaveGammaTableToFile(_curGammaAdjustInfo.ExtendGreenGamma8BitTable, ConstValue.TEMP_EXTEND_GREEN_GAMMA_FILE);
                    SaveGammaTableToFile(_curGammaAdjustInfo.ExtendBlueGamma8BitTable, ConstValue.TEMP_EXTEND_BLUE_GAMMA_FILE);
                }
            }
            else if (_curGammaAdjustInfo.HDMode == HDEnableMode.TenModeEabled)
            {
                Save10bitGammaTable(GammaTableType.RedGammaTable, _curGammaAdjustInfo.Gamma10BitTable);
                Save10bitGammaTable(GammaTableType.GreenGammaTable, _curGammaAdjustInfo.GreenGamma10BitTable);
                Save10bitGammaTable(GammaTableType.BlueGammaTable, _curGammaAdjustInfo.BlueGamma10BitTable);
            }
            else if (_curGammaAdjustInfo.HDMode == HDEnableMode.TwelveModeEabled)
            {
                SaveGammaTableToFile(_curGammaAdjustInfo.Gamma12BitTable, ConstValue.TEMP_12BITGAMMA_FILE);
                SaveGammaTableToFile(_curGammaAdjustInfo.GreenGamma12BitTable, ConstValue.TEMP_GREEN_12BITGAMMA_FILE);
                SaveGammaTableToFile(_curGammaAdjustInfo.BlueGamma12BitTable, ConstValue.TEMP_BLUE_12BITGAMMA_FILE);
            }
        }
        /// <summary>
        /// Maps HDMode to the bit width given to the generator; disabled and any unknown mode count
        /// as 8 bits, the same as SetAdjustGammaMode.
        /// </summary>
        private int GetBitWidth()
        {
            if (_curGammaAdjustInfo.HDMode == HDEnableMode.TenModeEabled)
            {
                return 10;
            }
            else if (_curGammaAdjustInfo.HDMode == HDEnableMode.TwelveModeEabled)
            {
                return 12;
            }
            return 8;
        }
        /// <summary>
        /// Start-of-request hook passed with each read; it logs tag, port name and device type
        /// joined with no separators.
        /// </summary>
        private void SetBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            SystemLogCtrl.Info("开始发送数据：" + e.Request.Tag +
                e.Request.PortName + e.Request.DeviceType.ToString());
        }

        /// <summary>
        /// 设置数据包方法：文件广播或非广播 都需要
        /// </summary>.
        private void SetCompleteRequestWriteData(object sender, CompletePackageRequestEventArgs e)
        {
            // Nothing is done after the form is disposed. Off the UI thread the method re-invokes
            // itself through Invoke, so the body always runs on the UI thread. Only the final
            // gamma packet in custom mode shows a message; on success the message depends on
            // isSendFailed. Failed packets with other tags are only logged.
            if (_frmIsDispose)
            {
                return;
            }
            try
            {
                if (!this.InvokeRequired)
                {
                    string message = "";
                    //非广播且成功
                    if (e.Request.PackResult == PackageResults.ok && e.Request.CommResult == Nova.IO.Port.CommResults.Ok
                            && e.Request.AckCode == (byte)AckResults.OK)
                    {
                        if (e.Request.Tag == StaticValue.SendGammaTableEndTag)
                        {
                            if (_gammaAdjustType == GammaAdjustmentType.CustomValue)
                            {
                                // isSendFailed reflects earlier file packets reported to
                                // SetCompleteRequestWriteFile, so the final packet can succeed
                                // while the message still reports failure.
                                if (!isSendFailed)
                                {
                                    message = "自定义Gamma发送成功！";
                                    message = FrmMain_DisplayAdjustment.GetLangControlText("SendCustomGammaSuccessed", message);
                                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK);
                                }
                                else
                                {
                                    message = "自定义Gamma发送失败!";
                                    message = FrmMain_DisplayAdjustment.GetLangControlText("SendCustomGammaFailed", message);
                                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The status string records the three results separately, so the log shows
                        // which layer failed: packing, communication or the device ack.
                        string status = "PackResult:" + e.Request.PackResult.ToString() + ",CommResult:" + e.Request.CommResult.ToString()
                          + ",AckCode:" + ((AckResults)e.Request.AckCode).ToString();
                        SystemLogCtrl.Info("发送数据失败XXXX" + e.Request.Tag
                            + e.Request.DesAddr.ToString() + e.Request.PortAddr + e.Request.ScanBoardAddr + status);
                        if (e.Request.Tag == StaticValue.SendGammaTableEndTag)
                        {
                            if (_gammaAdjustType == GammaAdjustmentType.CustomValue)
                            {
                                message = "自定义Gamma发送失败!";
                                message = FrmMain_DisplayAdjustment.GetLangControlText("SendCustomGammaFailed", message);
                                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                            }
                        }
                    }
                }
                else
                {
                    CompletePackageRequestEventHandler SetCompleteHandler = SetCompleteRequestWriteData;
                    this.Invoke(SetCompleteHandler, sender, e);
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("处理设置数据完成事件时异常:" + ex.ToString());
            }
        }
        /// <summary>
        /// 设置准备文件包的广播或者非广播
        /// </summary>.
        private void SetCompleteRequestWriteFile(object sender, CompletePackageRequestEventArgs e)
        {
            // Same disposal check and UI-thread hand-off as the data handler. Only the four gamma
            // table tags are handled. A success is logged as broadcast or not, with the file path.
            // Any failure sets isSendFailed, which this method never clears.
            if (_frmIsDispose)
            {
                return;
            }
            try
            {
                if (!this.InvokeRequired)
                {
                    //新增的只用来输出Gamma日志输出，
                    if (e.Request.Tag == StaticValue.SendGammaTableTag ||
                        e.Request.Tag == StaticValue.SendGammaTableEndTag ||
                        e.Request.Tag == SetGreenGammaTableTag ||
                        e.Request.Tag == SetBlueGammaTableTag)
                    {
                        if (e.Request.PackResult == PackageResults.ok && e.Request.CommResult == Nova.IO.Port.CommResults.Ok
                                && e.Request.AckCode == (byte)AckResults.OK)
                        {
                            // The gamma table tags are expected on file-write requests, which
                            // carry the broadcast flag and the file path used in the log.
                            PackageRequestWriteFile packWriteFile = e.Request as PackageRequestWriteFile;

                            if (packWriteFile.bBroadcast)
                            {
                                SystemLogCtrl.Info("广播发送Gamma表成功====" + e.Request.Tag +
                                e.Request.DesAddr.ToString() + e.Request.PortAddr + e.Request.ScanBoardAddr + packWriteFile.FileNameWithPath);
                            }
                            else
                            {
                                SystemLogCtrl.Info("非广播发送Gamma表成功====" + e.Request.Tag +
                                e.Request.DesAddr.ToString() + e.Request.PortAddr + e.Request.ScanBoardAddr + packWriteFile.FileNameWithPath);
                            }
                        }
                        else
                        {
                            isSendFailed = true;

                            string status = "PackResult:" + e.Request.PackResult.ToString() + "CommResult:" + e.Request.CommResult.ToString()
                                 + "AckCode:" + ((AckResults)e.Request.AckCode).ToString();
                            SystemLogCtrl.Info("发送Gamma表失败XXXX" + e.Request.Tag +
                                e.Request.DesAddr.ToString() + e.Request.PortAddr + e.Request.ScanBoardAddr + status);
                        }
                    }
                }
                else
                {
                    CompletePackageRequestEventHandler SetCompleteWriteFileHandler = SetCompleteRequestWriteFile;
                    this.Invoke(SetCompleteWriteFileHandler, sender, e);
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("处理设置文件完成的事件时异常:" + ex.ToString());
            }
        }

        /// <summary>
        /// Builds a key from sender and port indexes, each followed by the separator: indexes 1 and
        /// 3 give "1", separator, "3", separator.
        /// </summary>
        private static string GetRedundancyAddStr(int sendIndex, int portIndex)
        {
            return sendIndex.ToString() + SCANBORDADDR_SEPERATE + portIndex.ToString() + SCANBORDADDR_SEPERATE;
        }

        /// <summary>
        /// 设置AdjustGamma 模式
        /// </summary>
        /// <param name="hDEnable"></param>
        private void SetAdjustGammaMode(HDEnableMode hDEnable)
        {
            // GammaCurve.AdjustGammaMode is static, so this setting applies to every later use of
            // GammaCurve, not only this control. Modes other than 10 and 12 bits fall back to
            // EightMode.
            if (hDEnable == HDEnableMode.TenModeEabled)
            {
                GammaCurve.AdjustGammaMode = GammaMode.TenMode;
            }
            else if (hDEnable == HDEnableMode.TwelveModeEabled)
            {
                GammaCurve.AdjustGammaMode = GammaMode.TwelveMode;
            }
            else
            {
                GammaCurve.AdjustGammaMode = GammaMode.EightMode;
            }
        }

        /// <summary>
        /// The tooltip text is looked up again on every hover, with an empty default when no
        /// translation is found.
        /// </summary>
        private void checkBox_GammaBright_MouseHover(object sender, EventArgs e)
        {
            string tips = FrmMain_DisplayAdjustment.GetLangControlText("toolTipGammaLink", "");
            this.toolTip_ShowOperate.SetToolTip(checkBox_GammaBright, tips);
        }
    }
}

/*
 * Holds the image-quality helpers that talk to the scan boards of the selected screen and prepare
 * gamma data for correction. The sending methods share one pattern. Each reads the port list of
 * LEDDisplayInfoList[_curSelectScreenIndex] and builds one write request per entry with
 * TGProtocolParser or PackGraySoftadrr. It sends the request through _serverProxy, and a
 * completion handler records the reply's outcome and signals an AutoResetEvent that the caller
 * waits on for up to 2000 ms. The MG methods form a flow: PrepareMGCollection, then MGCollection,
 * then UploadMGCoefs, then ExitMGCollectionOp; in the RGB case Exit restores the gain that Prepare
 * saved in _gainInfo. The form and message-box helpers marshal onto the UI thread with Invoke
 * before touching any controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.MonitorService;
using SyveTra.GigabitSystem.Log;
using SyveTra.Common;
using Nova.Windows.Forms;

namespace ImagequalityEngine
{
    /// <summary>
    /// 图像质量调节功能
    /// </summary>
    public partial class ImagequalityEdit
    {   
        #region 获取10bit Gamma表
        /// <summary>
        /// Fills gammaArray with 256 values. Three chip families convert the board's own gamma in
        /// place and then use RedGammaTable. Any other chip either computes a curve directly when
        /// isOpen22Bit is set, or writes a gamma table to a temp file and uses its bytes. Only the
        /// red table is read, and the result is false when a conversion fails or the table is null
        /// or empty.
        /// </summary>
        private bool GetGammaTableVal10(ScanBoardProperty scanBoardp, bool isOpen22Bit, out int[] gammaArray)
        {
            bool result = false;
            string gammaFile = ConstValue.TEMP_GAMMA_FILE;
            // Passed as 10 to the chip conversion calls and, divided by 10f, as 1.0 to
            // WriteGammaTable.
            byte gammaValue = 10;
            // 512 bytes hold 256 entries of two bytes each, which is the layout the final loop
            // expects.
            byte[] gammaTable = new byte[512];
            // Allocated before any early return so the out parameter is always assigned; the
            // failure paths hand back an all-zero array.
            gammaArray = new int[256];
            ChipType chipType = scanBoardp.StandardLedModuleProp.DriverChipType;
            if (chipType == ChipType.Chip_ICN2053 || chipType == ChipType.Chip_ICN2050)
            {
                // scanBoardp is passed by ref, so RedGammaTable is read from whatever object the
                // call leaves in the variable.
                result = Change2053IPCoreGammaTo1(ref scanBoardp);
                if (!result)
                {
                    SystemLogCtrl.Error("#sll >> ImagequalityEdit >> GetEnterCorrectionSendParam >> Change2053IPCoreGammaTo1 : False");
                    return result;
                }
                gammaTable = scanBoardp.RedGammaTable;
            }
            else if (chipType == ChipType.Chip_ICND2055 || chipType == ChipType.Chip_ICN2065
                || chipType == ChipType.Chip_ICND2076)
            {
                result = Change2055GammaTo1(ref scanBoardp, gammaValue, gammaFile);
                if (!result)
                {
                    SystemLogCtrl.Error("#LD >> ImagequalityEdit >> GetEnterCorrectionSendParam >> Change2055GammaTo1 : False");
                    return result;
                }
                gammaTable = scanBoardp.RedGammaTable;
            }
            else if (chipType == ChipType.Chip_LS9929 || chipType == ChipType.Chip_LS9935
                || chipType == ChipType.Chip_LS9926 || chipType == ChipType.Chip_LS9930)
            {
                // As in the other chip branches, a failed conversion ends the method with false.
                result = Change9929GammaTo1(ref scanBoardp, gammaValue, gammaFile);
                if (!result)
                {
                    return result;
                }
                gammaTable = scanBoardp.RedGammaTable;
            }
            else
            {
                // The 22-bit path skips the byte table entirely: CountGammaCurve writes gammaArray
                // itself, with 18 bits (262143 is 2^18 - 1) and 256 entries.
                if (isOpen22Bit)
                {
                    GammaFileCreator.CountGammaCurve(out gammaArray, 1d, 18, 1d, false, false,
                        default(LowGrayQueryMode), GrayRealizeType.Software, 262143, 256);
                    return true;
                }
                // (double)(gammaValue / 10f) evaluates to 1.0, so this writes a linear table to
                // the temp file and returns its bytes.
                GammaFileCreator.WriteGammaTable(gammaFile, (double)(gammaValue / 10f), true, out gammaTable);
            }

            if (gammaTable == null || gammaTable.Length == 0)
            {
                return false;
            }

            int index = 0;
            // The table must have an even length of at most 512 bytes so that every pair maps to
            // one of the 256 slots.
            for (int i = 0; i < gammaTable.Length; i += 2)
            {
                // Shift binds tighter than OR, so each pair is read low byte first: bytes 0x34
                // then 0x12 give 0x1234, which is 4660.
                gammaArray[index] = gammaTable[i + 1] << 8 | gammaTable[i];
                index++;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Sends the gray-bit count to every port of the selected screen, addressed to all scan
        /// boards. The method returns nothing, and a failed reply is only logged.
        /// </summary>
        private void SetGrayBit(int graybit)
        {
            if (LEDDisplayInfoList == null)
            {
                return;
            }

            List<ScreenPortAddrInfo> screenPortsAddrInfo;
            this.LEDDisplayInfoList[_curSelectScreenIndex].GetScreenPortAddrInfo(out screenPortsAddrInfo);
            string promptInfo = string.Empty;
            // An empty list shows the prompt but does not return; the loop then runs zero times
            // and nothing is sent.
            if (screenPortsAddrInfo.Count < 1)
            {
                promptInfo = GetLanguageInfo("ScreenListisNull", "屏体列表为空");
                this.UpdateRecv(promptInfo);
                Debug.WriteLine("获取屏体信息失败！");
            }
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            for (int i = 0; i < screenPortsAddrInfo.Count; i++)
            {
                CompletePackageRequestEventHandler handler = null;

                // Only the request for the last port carries a completion handler, so only that
                // port's reply is checked and waited for.
                if (i == screenPortsAddrInfo.Count - 1)
                {
                    handler = delegate(object sender, CompletePackageRequestEventArgs e)
                    {
                        if ((e.Request.PackResult != PackageResults.Success)
                            || (e.Request.CommResult != CommResults.Success)
                            || (e.Request.AckCode != 0))
                        {
                            SystemLogCtrl.Error(string.Format("ImagequalityEditFunction >>SetGrayBit >> 设置灰度级数失败 Faild!!!!!e.Request.PackResult：{0}, e.Request.CommResult:{1}, e.Request.AckCode:{2}", 
                                e.Request.PackResult, e.Request.CommResult, e.Request.AckCode));
                        }
                        waitForMoudelInfo.Set();
                    };
                }

                PackageRequestWriteData sendData = TGProtocolParser.SetGrayBit(_selectedPortName,
                    screenPortsAddrInfo[i].SenderIndex, screenPortsAddrInfo[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false,graybit, null, handler);
                _serverProxy.SendRequestWriteData(sendData);

                if (i == screenPortsAddrInfo.Count - 1)
                {
                    // The wait's result is ignored; after 2000 ms the method returns whether or
                    // not a reply came.
                    waitForMoudelInfo.WaitOne(2000, false);
                }
            }
        }

        #region 设置选择反灰还是电流增益反灰
      
        /// <summary>
        /// 设置精细灰度软件空间标志位
        /// </summary>
        public static PackageRequestWriteData PackGraySoftadrr(string portName, byte Sender, byte portAddr, 
            ushort scanBoardAddr, int timeout, string tag, byte[] data, bool bBroadcast,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The 32-bit register address is split: the high 16 bits (0x1200) become devAddress
            // and the low 16 bits (0x00C0) become regAdd.
            uint regAddress = 0x120000C0;
            ushort devAddress = (ushort)(regAddress >> 16);
            ushort regAdd = (ushort)(regAddress & 0x0000FFFF);

            // data.Length is read here, so data must not be null.
            PackageRequestWriteData sendData =
                new PackageRequestWriteData(portName, (byte)254, Sender, (byte)1, portAddr,
                    scanBoardAddr, devAddress, regAdd, (byte)0,
                    timeout, tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);

            return sendData;
        }
        /// <summary>
        /// 设置精细灰度软件空间标志位
        /// </summary>
        private bool SetGraySoftadrr(byte[] data)
        {
            string promptInfo = string.Empty;
            bool re = true;
            List<ScreenPortAddrInfo> screenPortsAddrInfo;
            this.LEDDisplayInfoList[_curSelectScreenIndex].GetScreenPortAddrInfo(out screenPortsAddrInfo);
            if (screenPortsAddrInfo.Count < 1)
            {
                promptInfo = GetLanguageInfo("ScreenListisNull", "屏体列表为空");
                this.UpdateRecv(promptInfo);
                Debug.WriteLine("获取屏体信息失败！");

                return false;
            }

            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            for (int i = 0; i < screenPortsAddrInfo.Count; i++)
            {
                CompletePackageRequestEventHandler handler = null;

                // Only the last port's request gets the handler, so re reflects that port's reply
                // alone.
                if (i == screenPortsAddrInfo.Count - 1)
                {
                    handler = delegate(object sender, CompletePackageRequestEventArgs e)
                    {
                        if ((e.Request.PackResult != PackageResults.Success)
                            || (e.Request.CommResult != CommResults.Success)
                            || (e.Request.AckCode != 0))
                        {
                            // re is written from the reply thread and read after the wait. If the
                            // wait times out, the method returns false.
                            re = false;
                            SystemLogCtrl.Error(string.Format("ImagequalityEditFunction >> SetXbitSwitchStatue >> 设置精细灰度软件空间标志位失败 Faild!!!!!e.Request.PackResult：{0}, e.Request.CommResult:{1}, e.Request.AckCode:{2}", 
                                e.Request.PackResult, e.Request.CommResult, e.Request.AckCode));
                        }
                        else
                        {
                            re = true;
                        }
                        waitForMoudelInfo.Set();
                    };
                }

                PackageRequestWriteData sendData = PackGraySoftadrr(
                    _selectedPortName, screenPortsAddrInfo[i].SenderIndex, screenPortsAddrInfo[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", data, false, null, handler);
                _serverProxy.SendRequestWriteData(sendData);

                if (i == screenPortsAddrInfo.Count - 1)
                {
                    // Returns false at once when no reply arrives within 2000 ms.
                    if (!waitForMoudelInfo.WaitOne(2000, false))
                    {
                        return false;
                    }
                }
            }

            return re;
        }
		#endregion

        /// <summary>
        /// 显示"正在等待通讯"窗体
        /// </summary>
        private void ShowProcessForm(string msg, bool isShowCancel)
        {
            // Invoke waits for the delegate, and ShowDialog runs until the form closes. A
            // background caller therefore stays blocked until CloseProcessForm runs from another
            // thread.
            if (this.InvokeRequired)
            {
                ShowProcessFormDele showDel = new ShowProcessFormDele(ShowProcessForm);
                this.Invoke(showDel, new object[] { msg, isShowCancel });
            }
            else
            {
                // A form closed after ShowDialog is hidden rather than disposed, so the same
                // instance is reused. A new one is created only when none exists or it was
                // disposed.
                if (_processForm == null || _processForm.IsDisposed)
                {
                    _processForm = new Form_ProcessingEx();
                }

                // Both settings are applied before ShowDialog because that call does not return
                // until the form is closed.
                _processForm.IsShowCancelButton = isShowCancel;
                _processForm.ProcessText = msg;
                _processForm.ShowDialog();
            }

        }

        /// <summary>
        /// 关闭"正在等待通讯"窗体
        /// </summary>
        private void CloseProcessForm()
        {
            // Re-enters itself on the UI thread so that Close runs on the thread that owns the
            // form.
            if (this.InvokeRequired)
            {
                CloseProcessFormDele closeDel = new CloseProcessFormDele(CloseProcessForm);
                this.Invoke(closeDel);
            }
            else
            {
                // Closing the form ends the modal ShowDialog loop started by ShowProcessForm,
                // which releases the thread blocked there.
                if ((_processForm != null)&&(!this._processForm.IsDisposed))
                {
                    _processForm.Close();
                }
            }
        }

        /// <summary>
        /// 显示一个模态对话框,支持跨线程操作
        /// </summary>
        private void ShowCustomMessage(Form parent, string sMsg, 
            string sTitle, MessageBoxButtons Button, MessageBoxIconType messageType)
        {
            // Follows the same pattern as ShowProcessForm: off the UI thread it re-invokes itself
            // with the same arguments, and the caller waits until the box is dismissed.
            if (this.InvokeRequired)
            {
                ShowCustomMessageDele showDel = new ShowCustomMessageDele(ShowCustomMessage);
                this.Invoke(showDel, new object[] { parent,sMsg,sTitle,Button, messageType });
            }
            else
            {
               CustomMessageBox.ShowCustomMessageBox(parent, sMsg, sTitle, Button, messageType);
            }
        }

        #region 上传系数
        /// <summary>
        /// Sends nine 16-bit coefficients to each port as two writes, first the low bytes and then
        /// the high bytes. data must hold at least nine values. Unlike SetGrayBit, every port is
        /// waited on, and the first timeout or failed reply ends the method with false; an empty
        /// port list also returns false.
        /// </summary>
        private bool SendCoef(short[] data)
        {
            string promptInfo = string.Empty;
            bool re =true;
            List<ScreenPortAddrInfo> screenPortsAddrInfo;
            this.LEDDisplayInfoList[_curSelectScreenIndex].GetScreenPortAddrInfo(out screenPortsAddrInfo);
            if (screenPortsAddrInfo.Count < 1)
            {
                return false;
            }
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            for (int i = 0; i < screenPortsAddrInfo.Count; i++)
            {
                CompletePackageRequestEventHandler handler = null;
                // Every port gets the handler, but only the high-byte write carries it, so the
                // low-byte write's reply is not checked.
                handler = delegate(object sender, CompletePackageRequestEventArgs e)
                {

                    if ((e.Request.PackResult != PackageResults.Success)
                        || (e.Request.CommResult != CommResults.Success)
                        || (e.Request.AckCode != 0))
                    {
                        re =false;
                        SystemLogCtrl.Error(string.Format("ImagequalityEditFunction >> ReadAdjustMatrixAndEnable >> 设置颜色管理开关状态失败 Faild!!!!!e.Request.PackResult：{0}, e.Request.CommResult:{1}, e.Request.AckCode:{2}", 
                            e.Request.PackResult, e.Request.CommResult, e.Request.AckCode));
                    }
                    else
                    {
                        re =true;
                    }
                    waitForMoudelInfo.Set();
                };

                byte[] word1 = new byte[9];
                byte[] word2 = new byte[9];
                // Splits each short into its two bytes: 0x0123 gives low 0x23 and high 0x01, and
                // -2 (0xFFFE) gives low 0xFE and high 0xFF, because the arithmetic shift keeps the
                // sign bits before the cast.
                for (int j = 0; j < 9; j++)
                {
                    word1[j] = (byte)(data[j] & 0xff);
                    word2[j] = (byte)(data[j] >> 8);
                }

                PackageRequestWriteData sendData = TGProtocolParser.WriteLowCoef(
                    _selectedPortName, screenPortsAddrInfo[i].SenderIndex, screenPortsAddrInfo[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, word1, null, null);
                _serverProxy.SendRequestWriteData(sendData);
                sendData = TGProtocolParser.WriteHighCoef(
                   _selectedPortName, screenPortsAddrInfo[i].SenderIndex, screenPortsAddrInfo[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, word2, null, handler);
                _serverProxy.SendRequestWriteData(sendData);
                // A timeout is logged and stops the loop with false. A reply reporting
                // failure stops the loop at once with false.
                if (!waitForMoudelInfo.WaitOne(2000, false))
                {
                    SystemLogCtrl.Error(string.Format("#yx >> ImagequlityEngineFunction >>SendCoef >> 设置系数！"));
                    return false;
                }
                else
                {
                    if (!re)
                    {
                        return false;
                    }
                }
            }
            return re;

        }

        #endregion

        /// <summary>
        /// Returns the smallest SenderIndex among the screen's senders. It sorts the returned list
        /// in place in ascending order and takes element 0, so an empty list throws.
        /// </summary>
        private byte GetFirstSenderIndexByScreen(ILEDDisplayInfo ledDisplay)
        {

            List<ScreenSenderAddrInfo> senderAddrInfoList;
            ledDisplay.GetScreenSenderAddrInfo(out senderAddrInfoList);
            senderAddrInfoList.Sort(delegate(ScreenSenderAddrInfo first, ScreenSenderAddrInfo sec)
            {
                if (first.SenderIndex < sec.SenderIndex)
                {
                    return -1;
                }
                else if (first.SenderIndex > sec.SenderIndex)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            });

            return senderAddrInfoList[0].SenderIndex;
        }

        #region 设置MG开关
        /// <summary>
        /// Sends a six-byte mask payload to every port of the selected screen to turn MG on or off.
        /// It returns false for a null display list, an empty port list, a timeout, or a failed
        /// reply on the last port.
        /// </summary>
        private bool SetMGStatue(bool isopen)
        {
            string promptInfo = string.Empty;
            bool re = true;
            if (LEDDisplayInfoList == null)
            {
                return false;
            }

            List<ScreenPortAddrInfo> screenPortsAddrInfo;
            this.LEDDisplayInfoList[_curSelectScreenIndex].GetScreenPortAddrInfo(out screenPortsAddrInfo);
            if (screenPortsAddrInfo.Count < 1)
            {
                promptInfo = GetLanguageInfo("ScreenListisNull", "屏体列表为空");
                this.UpdateRecv(promptInfo);
                Debug.WriteLine("获取屏体信息失败！");

                return false;
            }
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            // Opening and closing differ only in the last byte, which is 0xE0 when open and 0 when
            // closed. The same array is shared by every port's request.
            byte[] data = new byte[] { 0x7c, 0x01, 0x00, 0x02, 0x0f, 0xe0 };
            if (!isopen)
            {
                data[5] = 0;
            }
            for (int i = 0; i < screenPortsAddrInfo.Count; i++)
            {
                CompletePackageRequestEventHandler handler = null;

                // Only the last port's request gets the handler, so re and the wait cover that
                // port alone.
                if (i == screenPortsAddrInfo.Count - 1)
                {
                    handler = delegate(object sender, CompletePackageRequestEventArgs e)
                    {
                        if ((e.Request.PackResult != PackageResults.Success)
                            || (e.Request.CommResult != CommResults.Success)
                            || (e.Request.AckCode != 0))
                        {
                            re =false;
                            SystemLogCtrl.Error(String.Format("ImagequalityEdit >> SetMGStatue >> MG开关设置失败 Faild!!!!!e.Request.PackResult：{0}, e.Request.CommResult:{1}, e.Request.AckCode:{2}",
                            e.Request.PackResult, e.Request.CommResult, e.Request.AckCode));
                        }
                        else
                        {
                            re =true;
                        }
                        waitForMoudelInfo.Set();
                    };
                }
                PackageRequestWriteData sendData = TGProtocolParser.SetMaskOpreation
                (_selectedPortName,
                 screenPortsAddrInfo[i].SenderIndex, screenPortsAddrInfo[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", data, false, null, handler);
                _serverProxy.SendRequestWriteData(sendData);

                if (i == screenPortsAddrInfo.Count - 1)
                {
                    if (!waitForMoudelInfo.WaitOne(2000, false))
                    {
                        return false;
                    }
                }
            }
            return re;
        }
        #endregion

        #region 准备MG
        // 准备MG
        private bool PrepareMGCollection(SyveTra.GigabitSystem.Common.ILEDDisplayInfo ledDisplay, bool isRGB)
        {
            // Switches the boards into correction mode. The RGB branch saves the current gain into
            // _gainInfo so that ExitMGCollectionOp can restore it, and only its final call decides
            // the result. The other branch always returns true. Return values of the intermediate
            // calls are ignored in both branches.
            if (isRGB)
            {
                // The RGB branch works on the selected screen from LEDDisplayInfoList; ledDisplay
                // is used only by the other branch.
                GainOperation gainopeeration = new GainOperation(_selectedPortName, _serverProxy, this.LEDDisplayInfoList[this._curSelectScreenIndex]);
                _gainInfo = gainopeeration.GetScanGainInfo(this._lastInfoList.ScanBdProp);
                //关闭MG开关
                SetMGStatue(false);
                //按灰度级数打开MG
                SetMGModeStatueOpreation(true); //2017/8/2 增加之前可以看到是全黑画面。可能空间值变0

                SetGrayCoeffSwitchStatue(true);
                #region 18bit
                SetXbitState(true, 0);

                // Gamma is backed up after the gray and bit-depth switches have been set and
                // before the test mode changes.
                GetGammaBackUpInfo();
                SetSelfTestMode(TestMode.PatternMode);
                return SetScannerRGBColor(new byte[3]); //2017/8/2 退出矫正后再进入一次矫正没有背景灰；
                #endregion
            }
            else
            {
                #region 10bit
                // The non-RGB branch backs up gamma first and then opens the sender's write enable
                // before changing the image-quality state.
                GetGammaBackUpInfo();
                //打开写使能
                SetSenderConrection(ledDisplay, true);
                //切白平衡系数
                SetImageQualityEn3State(0x04);
                //进入矫正时，切成保持画面
                SetSelfTestMode(TestMode.SelfStillMode);
                #endregion
                return true;

            }
        }
        #endregion

        // MG采集--设置晶振当前电流
        private bool MGCollection(int r, int g, int b, int elecCurrent, bool isRGB)
        {
            // Sets the chip current gain, then sends each of r, g and b as a 32-bit value split
            // into two 16-bit halves, low half first with isLow true. Colour types 0, 1 and 2
            // carry r, g and b. For example, r = 0x00012345 sends {0x45, 0x23} and then {0x01,
            // 0x00}. The send results are ignored, so the method always returns true.
            SendChipCurrentGain(_lastInfoList.ScanBdProp, elecCurrent);
            if (isRGB)
            {
                Set18GrayScaleState(0, new byte[] { (byte)(r), (byte)(r >> 8) }, true);

                Set18GrayScaleState(0, new byte[] { (byte)(r >> 16), (byte)(r >> 24) }, false);

                Set18GrayScaleState(1, new byte[] { (byte)(g), (byte)(g >> 8) }, true);

                Set18GrayScaleState(1, new byte[] { (byte)(g >> 16), (byte)(g >> 24) }, false);

                Set18GrayScaleState(2, new byte[] { (byte)(b), (byte)(b >> 8) }, true);

                Set18GrayScaleState(2, new byte[] { (byte)(b >> 16), (byte)(b >> 24) }, false);

            }
            else
            {
                // The non-RGB path sends the same halves through the white gray-scale command
                // instead.
                Set18WhiteGrayScaleState(0, new byte[] { (byte)(r), (byte)(r >> 8) }, true);

                Set18WhiteGrayScaleState(0, new byte[] { (byte)(r >> 16), (byte)(r >> 24) }, false);

                Set18WhiteGrayScaleState(1, new byte[] { (byte)(g), (byte)(g >> 8) }, true);

                Set18WhiteGrayScaleState(1, new byte[] { (byte)(g >> 16), (byte)(g >> 24) }, false);

                Set18WhiteGrayScaleState(2, new byte[] { (byte)(b), (byte)(b >> 8) }, true);

                Set18WhiteGrayScaleState(2, new byte[] { (byte)(b >> 16), (byte)(b >> 24) }, false);

            }
            return true;
        }

        /// <summary>
        /// Sends one half of an 18-bit white gray value to every sender of the selected screen. It
        /// returns false for null or empty data, an empty port list, or the first failed reply. A
        /// timeout is only logged and the loop moves on, so the result reflects only the replies
        /// that did arrive.
        /// </summary>
        private bool Set18WhiteGrayScaleState(int colorType, byte[] data, bool isLow)
        {
            if (data == null || data.Length < 1)
            {
                return false;
            }

            string promptInfo = string.Empty;
            bool re =true;

            List<ScreenPortAddrInfo> screenPortsAddrInfo;
            this.LEDDisplayInfoList[_curSelectScreenIndex].GetScreenPortAddrInfo(out screenPortsAddrInfo);
            if (screenPortsAddrInfo.Count < 1)
            {
                return false;
            }
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            for (int i = 0; i < screenPortsAddrInfo.Count; i++)
            {
                CompletePackageRequestEventHandler handler = null;
                handler = delegate(object sender, CompletePackageRequestEventArgs e)
                {

                    if ((e.Request.PackResult != PackageResults.Success)
                        || (e.Request.CommResult != CommResults.Success)
                        || (e.Request.AckCode != 0))
                    {
                        re =false;
                        SystemLogCtrl.Error(string.Format("ImagequalityEdit >> SetWhiteGrayScaleState >> 白色打图或上传系数 Faild!!!!!e.Request.PackResult：{0}, e.Request.CommResult:{1}, e.Request.AckCode:{2}",
                            e.Request.PackResult, e.Request.CommResult, e.Request.AckCode));
                    }
                    else
                    {
                        re =true;
                    }
                    waitForMoudelInfo.Set();
                };

                PackageRequestWriteData sendData = null;
                // The port argument is the broadcast address, so each list entry reaches all ports
                // of its sender, and a sender listed under several ports receives the same write
                // once per entry.
                sendData = TGProtocolParser.SetScanner18bitWhiteGrayScale(_selectedPortName,
                    screenPortsAddrInfo[i].SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, data, colorType, isLow, null, handler);
                _serverProxy.SendRequestWriteData(sendData);
                if (!waitForMoudelInfo.WaitOne(2000, false))
                {
                    SystemLogCtrl.Error(string.Format("#yx >> ImagequlityEngineFunction >>SetWhiteGrayScaleState >> 超时！"));
                }
                else
                {
                    if (!re)
                    {
                        return false;
                    }
                }
            }
            return re;
        }

        /// <summary>
        /// Does the same as Set18WhiteGrayScaleState but without the low/high selector, and it
        /// shows the empty-list prompt before returning false.
        /// </summary>
        private bool SetWhiteGrayScaleState(int colorType, byte[] data)
        {
            if (data == null || data.Length < 1)
            {
                return false;
            }

            string promptInfo = string.Empty;
            bool re =true;

            List<ScreenPortAddrInfo> screenPortsAddrInfo;
            this.LEDDisplayInfoList[_curSelectScreenIndex].GetScreenPortAddrInfo(out screenPortsAddrInfo);
            if (screenPortsAddrInfo.Count < 1)
            {
                promptInfo = GetLanguageInfo("ScreenListisNull", "屏体列表为空");
                this.UpdateRecv(promptInfo);
                Debug.WriteLine("设置接收卡自测试画面RGB失败！");

                return false;
            }
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            for (int i = 0; i < screenPortsAddrInfo.Count; i++)
            {
                CompletePackageRequestEventHandler handler = null;
                handler = delegate(object sender, CompletePackageRequestEventArgs e)
                {

                    if ((e.Request.PackResult != PackageResults.Success)
                        || (e.Request.CommResult != CommResults.Success)
                        || (e.Request.AckCode != 0))
                    {
                        re =false;
                        SystemLogCtrl.Error(string.Format("ImagequalityEdit >> SetWhiteGrayScaleState >> 白色打图或上传系数 Faild!!!!!e.Request.PackResult：{0}, e.Request.CommResult:{1}, e.Request.AckCode:{2}",
                            e.Request.PackResult, e.Request.CommResult, e.Request.AckCode));
                    }
                    else
                    {
                        re =true;
                    }
                    waitForMoudelInfo.Set();
                };

                PackageRequestWriteData sendData = null;

                sendData = TGProtocolParser.SetScannerWhiteGrayScale(_selectedPortName,
                    screenPortsAddrInfo[i].SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, data, colorType, null, handler);
                _serverProxy.SendRequestWriteData(sendData);
                // As above, a timeout only logs and continues with the next entry, while a failed
                // reply returns false immediately.
                if (!waitForMoudelInfo.WaitOne(2000, false))
                {
                    SystemLogCtrl.Error(string.Format("#yx >> ImagequlityEngineFunction >>SetWhiteGrayScaleState >> 超时！"));
                }
                else
                {
                    if (!re)
                    {
                        return false;
                    }
                }
            }
            return re;
        }

        #region 退出MG
        /// <summary>
        /// Leaves correction mode after first sending gamma with 256 and true. The RGB branch
        /// restores the gain saved in _gainInfo, so PrepareMGCollection with isRGB must have run
        /// first. The other branch clears the sender hardware state and closes write enable. The
        /// method always returns true.
        /// </summary>
        private bool ExitMGCollectionOp(SyveTra.GigabitSystem.Common.ILEDDisplayInfo ledDisplay, bool isRgb)
        {
            SendGamma(256, true);
            if (isRgb)
            {
                GainOperation gainopeeration = new GainOperation(this._selectedPortName, _serverProxy, this.LEDDisplayInfoList[this._curSelectScreenIndex]);
                gainopeeration.SetGain(this._lastInfoList.ScanBdProp, this._gainInfo);
                SetMGModeStatueOpreation(false);
                // The RGB exit returns to still mode, while the other branch returns to pattern
                // mode; these are the reverse of the modes their prepare branches chose.
                SetSelfTestMode(TestMode.SelfStillMode);
            }

            else
            {
                //关System_En
                SetSenderHWScreen(ledDisplay, new byte[] { 0xA8, 0x00 });
                //关写使能
                SetSenderConrection(ledDisplay, false);
                SetSelfTestMode(TestMode.PatternMode);
            }



            return true;
        }

        #endregion

        #region 输入LUT查表矫正
        private byte[] GetLUT0(byte[] LUT0)
        {
            // For ICND2055 and ICN2065 chips only, adds 0x80 to each byte in place with
            // wrap-around, so 0x10 becomes 0x90 and 0x90 becomes 0x10. The caller's array is
            // changed and the same reference is returned. A null array, or any null link in
            // _lastInfoList, leaves the data unchanged.
            if ((LUT0 != null) && ((_lastInfoList?.ScanBdProp?.StandardLedModuleProp?.DriverChipType == ChipType.Chip_ICND2055 || _lastInfoList?.ScanBdProp?.StandardLedModuleProp?.DriverChipType == ChipType.Chip_ICN2065)))
            {
                for (int i = 0; i < LUT0.Length; i++)
                {
                    LUT0[i] = (byte)(LUT0[i] + 0x80);
                }
            }
            return LUT0;
        }

        /// <summary>
        /// 上传系数
        /// </summary>
        private bool UploadMGCoefs(byte[] LUT0, byte[] LUT1, byte[] LUT2,
            int compBase, int maxDataShiftBase, int maxBlendRatio)
        {
            // Uploads run in order and short-circuit, so the first failure skips the rest and
            // returns false. The two parameters are cast to single bytes. The enable byte is 0xE0
            // plus compBase, so compBase 3 sends 0xE3.
            if (!UploadLUTCoefs(LUT0, LUT1, LUT2)
                || !UploadMGParms(new byte[] { (byte)maxDataShiftBase, (byte)maxBlendRatio })
                || !UploadMGEnParms((byte)(0xE0 + compBase))
                )
            {
                return false;
            }

            byte[] colorCoefData;
            bool flag;
            flag=ReadColorManageCoefData(out colorCoefData, 256, 1);
            // _haveMG is set once all three uploads have succeeded.
            _haveMG = true;

            // Only byte 2 of the coefficient block is replaced; the other bytes are written back
            // exactly as read, so colorCoefData must hold at least three bytes.
            colorCoefData[2] = 0x05;
            SetColorManageCoefData(colorCoefData);
            // Saves to hardware with 13 and then 10. These return values are ignored, so the
            // method returns true whenever the uploads succeeded.
            SaveToHardware(13);
            SaveToHardware(10);
            return true;
        }
        #endregion

    }
}

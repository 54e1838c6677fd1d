/*
 * Sends sender-card, scan-board and correction-table commands for the selected display through
 * `_serverProxy`, and reports whether the hardware acknowledged them. Most setters work the same
 * way. They take the sender or port list from the display and send one write per entry. Only the
 * last request gets a completion handler. The method then blocks for up to two seconds on an
 * `AutoResetEvent` that this handler sets, and the handler writes the captured local result. Two
 * builders produce the 33-byte rectangle payload. `ReadCorrectData` and `SetCorrectData` form a
 * read-modify-write pair on the correction flag byte used by `SetCorrectType` and
 * `ReadCorrectType`. `ExitPeekCollectionOp`, `ReadyToColorManage3` and `ExitToColorManage3` chain
 * several setters in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using Nova.Control;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.Cabinet;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;


namespace ImagequalityEngine
{
    public partial class ImagequalityEdit : Form
    {
        /// <summary>
        /// 关闭发送卡链接
        /// </summary>
        /// <param name="ledDisplay">显示屏</param>
        /// <param name="open">false-关闭，true-打开</param>
        private bool SetSenderConrection(ILEDDisplayInfo ledDisplay, bool open)
        {
            bool re = true;
            //只需要在最后一个发送卡配置完成后反馈配置结果
            List<ScreenSenderAddrInfo> banModuleList = null;
            // The sender list comes from the given display, not the selected one. A null or empty
            // list returns false before any request is sent.
            ledDisplay.GetScreenSenderAddrInfo(out banModuleList);
            if (banModuleList == null || banModuleList.Count < 1)
                return false;

            re = true;
            // One event serves the whole loop, and only the last request's handler sets it.
            // Earlier sends are queued without waiting, so the result reflects only the last
            // sender's acknowledgement.
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            for (int index = 0; index < banModuleList.Count; index++)
            {
                // For every sender except the last the handler stays null, so their replies are
                // never inspected.
                CompletePackageRequestEventHandler completeHandler = null;
                //判断是否最后一个发送卡
                if (index == banModuleList.Count - 1)
                {
                    completeHandler = new CompletePackageRequestEventHandler(
                        (sender, e) =>
                        {
                            // A reply counts as success only when the package result, the
                            // communication result and an ack code of 0 all agree.
                            if (e.Request.PackResult != PackageResults.Success
                                || e.Request.CommResult != Nova.IO.Port.CommResults.Success
                                || e.Request.AckCode != 0x00)
                            {
                                // re is a captured local written from the completion callback. If
                                // the 2-second wait times out, the method reports failure.
                                re = false;
                                SystemLogCtrl.Error(string.Format("ImagequalityEdit >> SetMGStatue >> MG开关设置失败 Faild!!!!!e.Request.PackResult：{0}, e.Request.CommResult:{1}, e.Request.AckCode:{2}", e.Request.PackResult,
                                        e.Request.CommResult, e.Request.AckCode));
                            }
                            else
                            {
                                re = true;
                            }
                            waitForMoudelInfo.Set();
                        }
                    );
                }
                // `SenderIndex` is cast to byte, and `open` chooses between connecting and
                // disconnecting the sender.
                PackageRequestWriteData packageData = TGProtocolParser.SetSenderConrectionMode(
                    _selectedPortName, (byte)(banModuleList[index].SenderIndex)
                   , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, open
                   , null, completeHandler);
                _serverProxy.SendRequestWriteData(packageData);
                if (index == banModuleList.Count - 1)
                {
                    if (!waitForMoudelInfo.WaitOne(2 * 1000, false))
                        re = false;
                }
            }
            return re;
        }

        /// <summary>
        /// 设置发送卡矩形
        /// </summary>
        /// <param name="senderAreaInfoList">单个发送卡的区域描述集合</param>
        /// <param name="w">汉明码矩形的宽度</param>
        /// <param name="h">汉明码矩形的高度</param>
        /// <param name="x">汉明码矩形的x坐标</param>
        /// <param name="y">汉明码矩形的y坐标</param>
        /// <param name="r">汉明码矩形的R通道</param>
        /// <param name="g">汉明码矩形的G通道</param>
        /// <param name="b">汉明码矩形的B通道</param>
        private bool SetSenderHWScreen(List<SenderAreaInformation> senderAreaInfoList, int w, int h, int x, int y, int r, int g, int b)
        {
            bool re = true;
            byte[] senderHWScreenData = null;
            // A null or empty area list returns false without sending anything.
            if (senderAreaInfoList == null || senderAreaInfoList.Count < 1)
                return false;

            re = true;
            // Same last-request-only scheme as `SetSenderConrection`: one shared event, signalled
            // only by the final area's reply.
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            for (int index = 0; index < senderAreaInfoList.Count; index++)
            {

                CompletePackageRequestEventHandler completeHandler = null;
                //判断是否最后一个发送卡
                if (index == senderAreaInfoList.Count - 1)
                {
                    completeHandler = new CompletePackageRequestEventHandler(
                        (sender, e) =>
                        {
                            if (e.Request.PackResult != PackageResults.Success
                                || e.Request.CommResult != Nova.IO.Port.CommResults.Success
                                || e.Request.AckCode != 0x00)
                            {
                                // As in the other setters, only the last area's reply is checked.
                                // A timeout makes re false.
                                re = false;
                                SystemLogCtrl.Error(string.Format("ImagequalityEdit >> SetMGStatue >> MG开关设置失败 Faild!!!!!e.Request.PackResult：{0}, e.Request.CommResult:{1}, e.Request.AckCode:{2}", e.Request.PackResult,
                                        e.Request.CommResult, e.Request.AckCode));
                            }
                            else
                            {
                                re = true;
                            }
                            waitForMoudelInfo.Set();
                        }
                    );
                }
                // A fresh payload is built for each area, so each sender gets its own area size
                // and an origin shifted by x and y (see the `SenderAreaInformation` overload of
                // `GetSenderHWScreenData`).
                senderHWScreenData = GetSenderHWScreenData(senderAreaInfoList[index], w, h, x, y, r, g, b);
                // The write goes to the sender named by the area's `SenderIndex`, carrying that
                // area's payload.
                PackageRequestWriteData packageData = TGProtocolParser.WriteSender_HWScreenDisplayInfo(_selectedPortName, (byte)(senderAreaInfoList[index].SenderIndex)
                    , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, senderHWScreenData
                   , null, completeHandler);
                _serverProxy.SendRequestWriteData(packageData);
                if (index == senderAreaInfoList.Count - 1)
                {
                    if (!waitForMoudelInfo.WaitOne(2 * 1000, false))
                        re = false;
                }

            }

            return re;
        }

        /// <summary>
        /// 设置发送卡矩形
        /// </summary>
        /// <param name="ledDisplay">显示屏</param>
        /// <param name="data">矩形数据</param>
        private bool SetSenderHWScreen(ILEDDisplayInfo ledDisplay, byte[] data)
        {
            bool re = true;
            List<ScreenSenderAddrInfo> banModuleList = null;
            // Unlike the area-based overload, this one takes its sender list from the display and
            // sends the same bytes to every sender.
            ledDisplay.GetScreenSenderAddrInfo(out banModuleList);
            if (banModuleList == null || banModuleList.Count < 1)
                return false;

            re = true;
            // The event is set only by the last sender's completion handler, so the wait below
            // covers that request alone.
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            for (int index = 0; index < banModuleList.Count; index++)
            {

                CompletePackageRequestEventHandler completeHandler = null;
                //判断是否最后一个发送卡
                if (index == banModuleList.Count - 1)
                {
                    completeHandler = new CompletePackageRequestEventHandler(
                        (sender, e) =>
                        {
                            if (e.Request.PackResult != PackageResults.Success
                                || e.Request.CommResult != Nova.IO.Port.CommResults.Success
                                || e.Request.AckCode != 0x00)
                            {
                                re = false;
                                SystemLogCtrl.Error(string.Format("ImagequalityEdit >> SetMGStatue >> MG开关设置失败 Faild!!!!!e.Request.PackResult：{0}, e.Request.CommResult:{1}, e.Request.AckCode:{2}", e.Request.PackResult,
                                        e.Request.CommResult, e.Request.AckCode));
                            }
                            else
                            {
                                re = true;
                            }
                            waitForMoudelInfo.Set();
                        }
                    );
                }
                // `data` goes out unchanged to each sender. `ExitPeekCollectionOp` passes the
                // two-byte array {0xA8, 0x00} here instead of a full 33-byte payload.
                PackageRequestWriteData packageData = TGProtocolParser.WriteSender_HWScreenDisplayInfo(_selectedPortName, (byte)(banModuleList[index].SenderIndex)
                    , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, data
                   , null, completeHandler);
                _serverProxy.SendRequestWriteData(packageData);
                if (index == banModuleList.Count - 1)
                {
                    if (!waitForMoudelInfo.WaitOne(2 * 1000, false))
                        re = false;
                }

            }

            return re;
        }


        /// <summary>
        /// 设置扫描板模式为节能模式
        /// </summary>
        /// <param name="open">false-关闭，true-开启</param>
        private void SetScanConrection(bool open)
        {
            // A single request addressed with byte.MaxValue for sender and port and the scan-board
            // broadcast address. It has no completion handler, so no result is reported and the
            // method returns nothing.
            PackageRequestWriteData packageData = TGProtocolParser.SetScanConrectionMode(_selectedPortName, byte.MaxValue, byte.MaxValue
               , SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
               , "", open, true
               , null, null);
            // The send is not awaited. The delay that follows is the only thing giving the scan
            // boards time before the caller continues.
            _serverProxy.SendRequestWriteData(packageData);
            //等待扫描板状态切换
            CustomTransform.Delay(30, 6);
        }


        /// <summary>
        /// 设置亮度
        /// </summary>
        /// <param name="brightness">亮度值</param>
        private bool SetBrightness(byte brightness)
        {
            bool re = false;
            // The byte brightness is widened to the 16-bit value that `SetGlobalBrightness` takes,
            // so 200 is sent as 0x00C8.
            UInt16 value = brightness;
            string strkey_Remarks = String.Empty;

            //获取端口地址列表
            List<SyveTra.GigabitSystem.Common.ScreenPortAddrInfo> portAddressList = null;
            // Ports come from the currently selected screen, not from a parameter.
            LEDDisplayInfoList[_curSelectScreenIndex].GetScreenPortAddrInfo(out portAddressList);
            // With no ports the method returns false and sends nothing.
            if (portAddressList.Count < 1)
                return false;

            // The result starts false and only a success reply to the last port's request sets it
            // true. A missing reply therefore leaves false.
            re = false;
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            for (int index = 0; index < portAddressList.Count; index++)
            {

                CompletePackageRequestEventHandler completeHandler = null;
                //判断是否最后一个发送卡
                if (index == portAddressList.Count - 1)
                {
                    completeHandler = new CompletePackageRequestEventHandler(
                        (sender, e) =>
                        {
                            if (e.Request.PackResult != PackageResults.Success
                                || e.Request.CommResult != Nova.IO.Port.CommResults.Success
                                || e.Request.AckCode != 0x00)
                            {
                                re = false;
                            }
                            else
                            {
                                re = true;
                            }
                            waitForMoudelInfo.Set();
                        }
                    );
                }
                // One request goes per port entry, addressed to all scan boards on that sender and
                // port, with "SetBrightness" as the remark string.
                PackageRequestWriteData packageData = TGProtocolParser.SetGlobalBrightness(_selectedPortName, portAddressList[index].SenderIndex
                    , portAddressList[index].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                    , "SetBrightness", false, value
                   , null, completeHandler);
                _serverProxy.SendRequestWriteData(packageData);
                if (index == portAddressList.Count - 1)
                {
                    // The wait result is ignored. Because `re` began false, a timeout still
                    // returns false unless the handler already ran.
                    waitForMoudelInfo.WaitOne(2 * 1000, false);
                }
            }
            return re;
        }


        /// <summary>
        /// 获取发送卡矩形数据
        /// </summary>
        private byte[] GetSenderHWScreenData(ILEDDisplayInfo ledDisplay, int w, int h, int x, int y, int r, int g, int b)
        {
            // The screen size is taken from the selected screen in `LEDDisplayInfoList`, indexed
            // by `_curSelectScreenIndex`.
            Size _size = LEDDisplayInfoList[_curSelectScreenIndex].GetScreenSize();
            // Layout: bytes 0-1 are 0xA8 0x01, then little-endian 16-bit width, height, x, y, w
            // and h in bytes 2-13. Bytes 14-17, 19, 21, 23 and 25-31 stay 0. For example, width
            // 1920 (0x0780) gives `re[2]`=0x80 and `re[3]`=0x07.
            byte[] re = new byte[33];
            re[0] = 0xA8;
            re[1] = 0x01;
            // Only the low 16 bits of each value fit, so a value of 70000 (0x11170) would be
            // stored as 0x1170.
            re[2] = (byte)(_size.Width);
            re[3] = (byte)(_size.Width >> 8);
            re[4] = (byte)(_size.Height);
            re[5] = (byte)(_size.Height >> 8);
            re[6] = (byte)x;
            re[7] = (byte)(x >> 8);
            re[8] = (byte)y;
            re[9] = (byte)(y >> 8);
            re[10] = (byte)w;
            re[11] = (byte)(w >> 8);
            re[12] = (byte)h;
            re[13] = (byte)(h >> 8);
            //Alpha
            re[18] = 0xFF;
            // Only the low byte of each colour channel is kept, so r = 300 would be written as 44.
            re[20] = (byte)r;
            re[22] = (byte)g;
            re[24] = (byte)b;
            // The final byte of the 33-byte buffer is set to 0x01.
            re[32] = 0x01;
            return re;
        }

        /// <summary>
        /// 获取发送卡矩形数据
        /// </summary>
        private byte[] GetSenderHWScreenData(SenderAreaInformation senderAreaInfo, int w, int h, int x, int y, int r, int g, int b)
        {
            // Same 33-byte layout as the display overload, but the size fields carry this sender's
            // area and the origin is offset into it.
            byte[] re = new byte[33];
            re[0] = 0xA8;
            re[1] = 0x01;
            // Width and height here describe the sender's own area, not the whole screen.
            re[2] = (byte)(senderAreaInfo.SenderArea.Width);
            re[3] = (byte)(senderAreaInfo.SenderArea.Width >> 8);
            re[4] = (byte)(senderAreaInfo.SenderArea.Height);
            re[5] = (byte)(senderAreaInfo.SenderArea.Height >> 8);
            // The rectangle origin is made relative to the area. For example, area X 512 plus x 10
            // gives 522 (0x020A), stored as `re[6]`=0x0A and `re[7]`=0x02.
            re[6] = (byte)(senderAreaInfo.SenderArea.X + x);
            re[7] = (byte)((senderAreaInfo.SenderArea.X + x) >> 8);
            re[8] = (byte)(senderAreaInfo.SenderArea.Y + y);
            re[9] = (byte)((senderAreaInfo.SenderArea.Y + y) >> 8);
            // The rectangle width and height are not offset and are written as given, low byte
            // first.
            re[10] = (byte)w;
            re[11] = (byte)(w >> 8);
            re[12] = (byte)h;
            re[13] = (byte)(h >> 8);
            //Alpha
            re[18] = 0xFF;
            re[20] = (byte)r;
            re[22] = (byte)g;
            re[24] = (byte)b;
            re[32] = 0x01;
            return re;
        }


        /// <summary>
        /// 退出所有采集操作
        /// </summary>
        /// <param name="ledDisplay">显示屏</param>
        private bool ExitPeekCollectionOp(ILEDDisplayInfo ledDisplay)
        {
            //关闭汉明码
            SetSenderHWScreen(ledDisplay, new byte[] { 0xA8, 0x00 });
            //关闭发送卡连接，则关闭采集
            SetSenderConrection(ledDisplay, false);
            //关闭灰度系数开关
            SetGrayCoeffSwitchStatue(false);
            // Every step's return value is discarded, so a failure in one step does not stop the
            // later ones.
            SetMGStatue(false);
            //restore使能3bit模式
            SetXbitState(false, 0);
            //关闭颜色管理开关
            SetColorAdjustMatrixAndEnableNew(false);
            //关闭修正表
            SetCorrectType(CorrectTypeInfo.close);
            //关闭画质引擎
            SetImageQualityEn3State((byte)(0x5));

            // Returns true whatever the individual steps reported.
            return true;
        }



        #region ABL

        /// <summary>
        ///读取ABL开关
        /// </summary>
        /// <param name="senderIndex">发送卡序号</param>
        private byte[] ReadABLStatue(byte senderIndex)
        {
            // `re` stays null unless a successful reply arrives within the wait, so callers get
            // null on error or timeout.
            byte[] re = null;
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            // The read goes to a single sender given by `senderIndex`, and the handler copies the
            // reply payload into the captured `re`.
            PackageRequestReadData packageData = TGProtocolParser.ReadSenderABLInfo(_selectedPortName, senderIndex
               , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadABLStatue"
               , null, (sender, e) =>
               {

                   if (e.Request.PackResult != PackageResults.Success
                   || e.Request.CommResult != Nova.IO.Port.CommResults.Success
                   || e.Request.AckCode != 0x00)
                   {
                       SystemLogCtrl.Error(string.Format("ImagequalityEditFunction >> ReadABLStatue >> 读取ABL开关状态失败 Faild!!!!!e.Request.PackResult：{0}, e.Request.CommResult:{1}, e.Request.AckCode:{2}", e.Request.PackResult,
                               e.Request.CommResult, e.Request.AckCode));
                   }
                   else
                   {
                       // The request is cast to `PackageRequestReadData` to reach the bytes the
                       // hardware returned. The raw array is handed back without parsing.
                       byte[] da = ((PackageRequestReadData)(e.Request)).Data;
                       re = da;
                   }
                   waitForMoudelInfo.Set();
               });
            _serverProxy.SendRequestReadData(packageData);
            // The wait result is ignored. A timeout is only visible to the caller as a null
            // return.
            waitForMoudelInfo.WaitOne(2 * 1000, false);
            return re;
        }


        /// <summary>
        /// 设置ABL参数
        /// </summary>
        private bool SetABLParmsInfo(ILEDDisplayInfo ledDisplay, byte[] data)
        {
            bool re = true;
            //将每个发送卡下发众多扫描板的ABL开关，只需要给最后一个发送卡配置完成后给客户端反馈配置成功的状态
            List<ScreenSenderAddrInfo> banModuleList = null;
            // Senders are taken from the given display, and a null or empty list returns false
            // before any write.
            ledDisplay.GetScreenSenderAddrInfo(out banModuleList);
            if (banModuleList == null || banModuleList.Count < 1)
                return false;

            re = true;
            // Only the last sender's write is awaited, and that reply alone decides the result.
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            for (int index = 0; index < banModuleList.Count; index++)
            {
                CompletePackageRequestEventHandler completeHandler = null;
                //判断是否最后一个发送卡
                if (index == banModuleList.Count - 1)
                {
                    completeHandler = new CompletePackageRequestEventHandler(
                        (sender, e) =>
                        {

                            if (e.Request.PackResult != PackageResults.Success
                                || e.Request.CommResult != Nova.IO.Port.CommResults.Success
                                || e.Request.AckCode != 0x00)
                            {
                                re = false;
                                SystemLogCtrl.Error(string.Format("ImagequalityEdit >> SetMGStatue >> MG开关设置失败 Faild!!!!!e.Request.PackResult：{0}, e.Request.CommResult:{1}, e.Request.AckCode:{2}", e.Request.PackResult,
                                        e.Request.CommResult, e.Request.AckCode));
                            }
                            else
                            {
                                re = true;
                            }
                            waitForMoudelInfo.Set();
                        }
                    );
                }
                // The same `data` array goes to every sender unchanged.
                PackageRequestWriteData packageData = TGProtocolParser.SetSenderABLParmsState(_selectedPortName, (byte)(banModuleList[index].SenderIndex)
                   , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, data
                   , null, completeHandler);
                _serverProxy.SendRequestWriteData(packageData);
                if (index == banModuleList.Count - 1)
                {
                    if (!waitForMoudelInfo.WaitOne(2 * 1000, false))
                        re = false;
                }
            }

            return re;
        }

        /// <summary>
        /// 设置屏体峰值亮度
        /// </summary>
        private bool SetScreenPeakLum(ILEDDisplayInfo ledDisplay, byte[] data)
        {
            bool re = true;
            //只需要在最后一个发送卡配置完成后反馈配置结果
            List<ScreenSenderAddrInfo> banModuleList = null;
            // Same pattern as `SetABLParmsInfo`: the sender list comes from the display, and an
            // empty list returns false.
            ledDisplay.GetScreenSenderAddrInfo(out banModuleList);
            if (banModuleList == null || banModuleList.Count < 1)
                return false;

            re = true;
            // The event is signalled only by the last sender's reply, so earlier senders' outcomes
            // are not reflected in the result.
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            for (int index = 0; index < banModuleList.Count; index++)
            {
                CompletePackageRequestEventHandler completeHandler = null;
                //判断是否最后一个发送卡
                if (index == banModuleList.Count - 1)
                {
                    completeHandler = new CompletePackageRequestEventHandler(
                        (sender, e) =>
                        {

                            if (e.Request.PackResult != PackageResults.Success
                                || e.Request.CommResult != Nova.IO.Port.CommResults.Success
                                || e.Request.AckCode != 0x00)
                            {
                                re = false;
                                SystemLogCtrl.Error(string.Format("ImagequalityEdit >> SetMGStatue >> MG开关设置失败 Faild!!!!!e.Request.PackResult：{0}, e.Request.CommResult:{1}, e.Request.AckCode:{2}", e.Request.PackResult,
                                        e.Request.CommResult, e.Request.AckCode));
                            }
                            else
                            {
                                re = true;
                            }
                            waitForMoudelInfo.Set();
                        }
                    );
                }
                // The same peak-luminance bytes are written to each sender in turn.
                PackageRequestWriteData packageData = TGProtocolParser.SetSenderScrenPeakLum(_selectedPortName, (byte)(banModuleList[index].SenderIndex)
                   , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, data
                   , null, completeHandler);
                _serverProxy.SendRequestWriteData(packageData);
                if (index == banModuleList.Count - 1)
                {
                    if (!waitForMoudelInfo.WaitOne(2 * 1000, false))
                        re = false;
                }
            }

            return re;
        }
        #endregion

        /// <summary>
        /// 切换到颜色管理
        /// </summary>
        private bool ReadyToColorManage3()
        {
            bool re = true;
            // Called before any setting changes, so whatever it reads reflects the state before
            // colour management starts.
            GetGammaBackUpInfo();

            //调节亮度为255发送一个gamma10,和Y8并开关打开
            ScanBoardGammaBackUpInfo scanbrightnessInfo = new ScanBoardGammaBackUpInfo();
            // All four brightness fields are set to the maximum byte value 255 before being sent.
            scanbrightnessInfo.Brightness = 255;
            scanbrightnessInfo.RBrightness = 255;
            scanbrightnessInfo.GBrightness = 255;
            scanbrightnessInfo.BBrightness = 255;
            // This is the `ScanBoardGammaBackUpInfo` overload of `SetBrightness`, not the byte
            // overload above.
            SetBrightness(scanbrightnessInfo);
            // The sequence is brightness, gamma, self-test mode, correction type, super gray, then
            // image quality enable. Each call's result is ignored.
            Send18bitGamma10();
            //切换自检模式为-15.7色
            SetSelfTestMode(SyveTra.GigabitSystem.Common.TestMode.t15dot7Gray);
            //设置修正表 
            SetCorrectType(CorrectTypeInfo.layerAndChroma);
            //设置超灰 
            SetSuperGray3State(true, 0);
            SetImageQualityEn3State(true);
            // Returns true whatever the steps reported.
            return re;

        }

        /// <summary>
        /// 退出切换到颜色管理
        /// </summary>
        private bool ExitToColorManage3()
        {
            // Restores brightness from `_scanBoardGammaBackUp`, turns self-test off, resends the
            // calibration switch from `_lastInfoList`, then sends gamma value 257.
            bool re = true;
            //调节亮度回之前未打开颜色管理的值
            SetBrightness(_scanBoardGammaBackUp);
            //切换自检模式为关闭
            SetSelfTestMode(SyveTra.GigabitSystem.Common.TestMode.close);
            //发送之前的硬件校正开关的值
            SetHWCorrectionSwitchState(_lastInfoList.ScanBdProp.IsEnableCalibration);
            //设置gamma值 2.5
            SendGamma(257, true);
            // Always returns true. Failures of the individual steps are not propagated.
            return re;

        }



        /// <summary>
        /// 获取IC类型位宽
        /// </summary>
        /// <param name="chip">芯片类型</param>
        private int GetChipBitInfo(ChipType chip)
        {
            // Any chip not listed below keeps the default of 8.
            int re = 8;
            // The `ChipType` value is reinterpreted as `OldChipType` by its numeric value before
            // matching. For example, `MBI5353` maps to 9 and `SM16126` to 4.
            switch ((OldChipType)chip)
            {
                case OldChipType.MBI6451:
                case OldChipType.DP20603:
                    re = 8;
                    break;
                case OldChipType.MBI5034:
                    re = 6;
                    break;
                case OldChipType.MBI5026:
                    re = 6;
                    break;
                case OldChipType.MBI5177:
                    re = 6;
                    break;
                case OldChipType.MBI5353:
                    re = 9;
                    break;
                case OldChipType.MBI5152:
                    re = 6;
                    break;
                case OldChipType.SM16126:
                    re = 4;
                    break;
                case OldChipType.MBI5396:
                    re = 4;
                    break;
                case OldChipType.DP20602:
                    re = 6;
                    break;
                default:
                    break;
            }
            return re;
        }


        /// <summary>
        /// 设置芯片的灰度系数
        /// </summary>
        private bool SendChipCurrentGain(ScanBoardProperty scanBdProp, int gain)
        {
            // A new `GainOperation` is created on each call, bound to the selected port, the proxy
            // and the current screen.
            GainOperation gainObj = new GainOperation(_selectedPortName, _serverProxy, LEDDisplayInfoList[_curSelectScreenIndex]);
            return gainObj.SetGain(scanBdProp, gain);
        }

        /// <summary>
        /// 读取修正表状态
        /// </summary>
        /// <param name="typeInfo">修正表类型</param>
        private bool ReadCorrectType(out CorrectTypeInfo typeInfo)
        {
            // If the read fails, `typeInfo` stays close and false is returned.
            typeInfo = CorrectTypeInfo.close;
            byte da;
            bool re = ReadCorrectData(out da);
            if (re)
            {
                // Bits are tested in priority order: bit 0 clear means close whatever else is set,
                // then bit 4 means layer, then bit 1 means brightness, and otherwise chroma.
                if ((da & 0x1) == 0)
                {
                    typeInfo = CorrectTypeInfo.close;
                }
                else if ((da & 0x10) == 0x10)
                {
                    // Bit 4 is checked before bit 1, so 0x13 reads as layer. The 0x11 written for
                    // `layerAndChroma` also reads back as layer, since no enum value maps to it
                    // here.
                    typeInfo = CorrectTypeInfo.layer;
                }
                else if ((da & 0x2) == 0x2)
                {
                    typeInfo = CorrectTypeInfo.brightness;
                }
                else
                {
                    typeInfo = CorrectTypeInfo.chroma;
                }
            }
            return re;
        }

        /// <summary>
        /// 设置修正表状态
        /// </summary>
        /// <param name="typeInfo">修正表类型</param>
        private bool SetCorrectType(CorrectTypeInfo typeInfo)
        {
            byte da;
            // Read-modify-write: the current byte is fetched first so that bits outside the ones
            // masked below are preserved. A failed read returns false without writing.
            bool re = ReadCorrectData(out da);
            if (!re)
                return false;
            switch (typeInfo)
            {
                case CorrectTypeInfo.close:
                    // Close clears only bit 0 and leaves bits 1 and 4 as they were.
                    da &= 0xFE;
                    break;
                case CorrectTypeInfo.brightness:
                    // Brightness clears bit 4 and sets bits 0 and 1. For example, 0x13 gives (0x13
                    // & 0xEF) | 0x03 = 0x03.
                    da = (byte)((da & 0xEF) | 0x03);
                    break;
                case CorrectTypeInfo.chroma:
                    // Chroma clears bits 1 and 4 and sets bit 0. For example, 0x13 gives (0x13 &
                    // 0xED) | 0x01 = 0x01.
                    da = (byte)((da & 0xED) | 0x01);
                    break;
                case CorrectTypeInfo.layer:
                    // Layer sets bits 0 and 4 and leaves bit 1 untouched.
                    da |= 0x11;
                    break;
                case CorrectTypeInfo.layerAndChroma:
                    // `layerAndChroma` sets bits 0 and 4 and clears bit 1. For example, 0x03 gives
                    // (0x03 | 0x11) & 0xFD = 0x11.
                    da = (byte)((da | 0x11) & 0xFD);
                    break;
                default:
                    break;
            }
            // For an unmatched type the byte is written back unchanged.
            return SetCorrectData(da);
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="data">读取到的数据</param>
        private bool ReadCorrectData(out byte data)
        {
            data = 0;
            // `data` is preset to 0 so that every early return leaves a defined value.
            if (LEDDisplayInfoList == null || LEDDisplayInfoList.Count < 1)
                return false;
            //获取端口地址列表
            List<SyveTra.GigabitSystem.Common.ScreenPortAddrInfo> portAddressList = null;
            LEDDisplayInfoList[_curSelectScreenIndex].GetScreenPortAddrInfo(out portAddressList);
            if (portAddressList.Count < 1)
                return false;

            byte[] da = null;
            string strkey_Remarks = string.Empty;


            bool re = true;

            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            // Only the first port entry is read. Its flag byte is taken as the value for the whole
            // screen, and `SetCorrectData` later writes it to all ports.
            PackageRequestReadData packageData = TGProtocolParser.ReadCorrectionOn(_selectedPortName, portAddressList[0].SenderIndex
                , portAddressList[0].PortIndex, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ""
                , null, (sender, e) =>
                {

                    if (e.Request.PackResult != PackageResults.Success
                            || e.Request.CommResult != Nova.IO.Port.CommResults.Success
                            || e.Request.AckCode != 0x00)
                    {
                        re = false;
                        SystemLogCtrl.Error(string.Format("ImagequalityEditFunction >> ReadAdjustMatrixAndEnable >> 读取颜色管理开关状态失败 Faild!!!!!e.Request.PackResult：{0}, e.Request.CommResult:{1}, e.Request.AckCode:{2}", e.Request.PackResult,
                                e.Request.CommResult, e.Request.AckCode));
                    }
                    else
                    {

                        // The whole reply array is captured, but only its first byte is used
                        // below.
                        da = ((PackageRequestReadData)(e.Request)).Data;
                    }
                    waitForMoudelInfo.Set();
                });
            _serverProxy.SendRequestReadData(packageData);
            if (!waitForMoudelInfo.WaitOne(2 * 1000, false))
                re = false;
            // On timeout or failure da stays null, data stays 0 and re is false.
            if (da != null)
            {
                data = da[0];
            }
            return re;
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="data">要设置的数据</param>
        private bool SetCorrectData(byte data)
        {
            string strkey_Remarks = string.Empty;
            bool re = true;
            //获取端口地址列表
            List<SyveTra.GigabitSystem.Common.ScreenPortAddrInfo> portAddressList = null;
            LEDDisplayInfoList[_curSelectScreenIndex].GetScreenPortAddrInfo(out portAddressList);
            if (portAddressList.Count < 1)
                return false;
            // A null port list is not handled, but an empty one returns false before any write.
            for (int index = 0; index < portAddressList.Count; index++)
            {
                // A new event is created per port, and each write is awaited before the next one,
                // unlike the last-only waits in the other setters.
                AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
                CompletePackageRequestEventHandler completeHandler = null;
                completeHandler = new CompletePackageRequestEventHandler(
                                (sender, e) =>
                                {
                                    if (e.Request.PackResult != PackageResults.Success
                                    || e.Request.CommResult != Nova.IO.Port.CommResults.Success
                                    || e.Request.AckCode != 0x00)
                                    {
                                        re = false;
                                    }
                                    else
                                    {
                                        re = true;
                                    }
                                    waitForMoudelInfo.Set();
                                }
                            );
                PackageRequestWriteData packageData = null;

                // Each entry's `SenderIndex` is used with the port and scan-board broadcast
                // addresses. A sender that appears in several port entries therefore receives the
                // same broadcast write once per entry.
                packageData = TGProtocolParser.SetCorrectionOnROELine(_selectedPortName, portAddressList[index].SenderIndex
                    , SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ""
                   , false, new byte[] { data }
                   , null, completeHandler);
                _serverProxy.SendRequestWriteData(packageData);
                // A timeout is logged, sets re to false and the loop goes on, so a timeout on the
                // last port returns false.
                if (!waitForMoudelInfo.WaitOne(2 * 1000, false))
                {
                    re = false;
                    SystemLogCtrl.Error(string.Format("#yx >> ImagequlityEngineFunction >>SetCorrectData >> 超时！"));
                }
                else
                {
                    // A reply that arrives but reports failure returns false at once, and the
                    // remaining ports are not written.
                    if (!re)
                    {
                        return false;
                    }
                }
            }
            // The returned value is that of the last port processed. An earlier timeout is
            // overwritten if a later port succeeds.
            return re;
        }

    }
}

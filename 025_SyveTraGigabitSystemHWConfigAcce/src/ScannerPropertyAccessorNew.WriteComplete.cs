/*
 * Handles completion events for packages written to scanner boards. A shared failure flag collects
 * bad results across a batch, and certain tagged steps then send follow-up packets, report through
 * the stored callback, or start status polling. Batches are sent one package at a time: each
 * completed package that carries a SendUserToken triggers the next package in that token's list.
 * In the shown code the flag is cleared only after the recalculate and run-line-table steps. A
 * small holder for card data is also defined.
 */
using System;
using System.Collections.Generic;

using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log; 

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public partial class ScannerPropertyAccessorNew : HWConfigAccessorBase
    {
        /// <summary>
        /// 发送写亮色藐视参数完成事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Any bad pack result, failed communication or non-ok ack code sets the flag. Success
            // never clears it here, so one failed package marks the whole batch as failed.
            if (e.Request.PackResult != PackageResults.ok ||
                e.Request.CommResult != CommResults.Success || e.Request.AckCode != (byte)AckResults.ok)
            {
                _bWriteFailed = true;
            }
            SystemLogCtrl.Info(e.Request.Tag + System.DateTime.Now.ToString());
            if (e.Request.Tag == "SetSelfTestMode_Complete")
            {
                // Expects UserToken to be a List<object> whose first element is the list of scan
                // board positions.
                var scanBoards = (e.Request.UserToken as List<object>)[0] as List<ScanBoardPosition>;
                List<PackageBase> failedList = new List<PackageBase>();
                // If the recalculate parameters cannot be sent, the error is reported and the
                // chaining below is skipped.
                if (!SendRecaculateParams(false, scanBoards, ref failedList))
                {
                    InvokeCallBack(WriteConfigRes.CommunicateError);
                    return;
                }
            }
            else if (e.Request.Tag == "SmartComplete")
            {
                // 智能接收卡开发及测试部：要求帧特殊包应答码非0时，返回通讯失败。
                // 去掉以前统一应答的处理方式，然后到下个特殊包，判断后返回。
                if (_bWriteFailed)
                {
                    InvokeCallBack(WriteConfigRes.CommunicateError);
                }
                // This returns whether or not a failure occurred, so this tag never reports
                // success and never chains to a next package.
                return;
            }
            if (e.Request.Tag == "SetRecaculateParameter_Complete")
            {
                // Waits for the recalculate timeout, converted from seconds to milliseconds,
                // before sending the end special packet.
                CustomTransform.Delay(SpecialPackTimeOut.RECACULATE_PARAMS * 1000, 30);
                SpecialPackageRequest spRequest = new SpecialPackageRequest(SpecialPackID.RECACULATE_PARAMS_ID,
                    SpecialPackTimeOut.RECACULATE_PARAMS);
                int endCrc;
                _serverProxyOfNew.SendEndRequestSpecialPacke(spRequest, out endCrc);
                if (_bWriteFailed)
                {
                    InvokeCallBack(WriteConfigRes.CommunicateError);
                }
                else
                {
                    // Test mode reports success at once. Otherwise success is reported only after
                    // polling completes.
                    if (_isTestMode)
                    {
                        InvokeCallBack(WriteConfigRes.Succeed);
                    }
                    else
                    {
                        StartPollingScannerAccessor();
                    }
                }
                // Clearing the flag here lets the next batch start without inheriting earlier
                // failures.
                _bWriteFailed = false;
            }
            else if (e.Request.Tag == "SetGenLinearScanBoardRunLineTable")
            {
                if (_bWriteFailed)
                {
                    InvokeCallBack(WriteConfigRes.CommunicateError);
                }
                else
                {
                    if (_isTestMode)
                    {
                        InvokeCallBack(WriteConfigRes.Succeed);
                    }
                    else
                    {
                        StartPollingScannerAccessor();
                    }
                }
                _bWriteFailed = false;
            }

            if (e.Request.UserToken != null)
            {
                if (e.Request.UserToken is SendUserToken)
                {
                    SendUserToken sendToken = e.Request.UserToken as SendUserToken;
                    // Index marks the package that just completed. For example, with a SendList of
                    // 3 and Index 0, the second package is sent at Index 1. At Index 2, which
                    // equals Count - 1, nothing more is sent.
                    if (sendToken.Index < sendToken.SendList.Count - 1)
                    {
                        sendToken.Index++;
                        PackageBase pack = sendToken.SendList[sendToken.Index];
                        if (pack.UserToken != null)
                        {
                            // An existing token is wrapped as [original, sendToken], so the
                            // List<object> branch below finds the SendUserToken at position 1 when
                            // this package completes.
                            pack.UserToken = new List<object>() { pack.UserToken, sendToken };
                        }
                        else
                        {
                            pack.UserToken = sendToken;
                        }

                        // Adds a short pause only before the second and third packages of a batch.
                        if (sendToken.Index == 1 || sendToken.Index == 2)
                        {
                            CustomTransform.Delay(50, 2);
                        }
                        SendOnePackage(pack);
                    }
                }
                else if (e.Request.UserToken is List<object>)
                {
                    // 处理重校正非特殊包异步回流用户数据。
                    SendUserToken sendToken = (e.Request.UserToken as List<object>)[1] as SendUserToken;
                    // Same advance-and-send step as above, but without the pause.
                    if (sendToken.Index < sendToken.SendList.Count - 1)
                    {
                        sendToken.Index++;
                        PackageBase pack = sendToken.SendList[sendToken.Index];
                        if (pack.UserToken != null)
                        {
                            pack.UserToken = new List<object>() { pack.UserToken, sendToken };
                        }
                        else
                        {
                            pack.UserToken = sendToken;
                        }

                        SendOnePackage(pack);
                    }
                }
            }
        }

        #region 自定义方法

        /// <summary>
        /// 开始轮询扫描板状态。
        /// </summary>
        private void StartPollingScannerAccessor()
        {
            // The poller is created once and reused on later writes.
            if (_pollingScannerRegisterAccessor == null)
            {
                _pollingScannerRegisterAccessor = new PollingScannerParam(_serverProxyOfNew);
            }
            // A sender or port index of -1 or 0x00FF means no single board is selected, so every
            // board on the selected port is polled.
            if (_scanerPosition.SenderIndex == -1 || _scanerPosition.PortIndex == -1 ||
                _scanerPosition.SenderIndex == 0x00FF || _scanerPosition.PortIndex == 0x00FF)
            {
                // 轮询当前串口下状态正常的扫描板。
                _pollingScannerRegisterAccessor.CheckOneComScannerState(_selectPortName,
                    400,
                    20).Then(
                    (ren) =>
                    {
                        // Success is reported once polling finishes; the polling result ren is not
                        // examined.
                        InvokeCallBack(WriteConfigRes.Succeed);
                        return;
                    });
            }
            else
            {
                // ScanBdIndex is carried over in full as the board address.
                ScannerInfo scanner = new ScannerInfo
                {
                    PortName = _selectPortName,
                    SenderAddr = (byte)_scanerPosition.SenderIndex,
                    PortAddr = (byte)_scanerPosition.PortIndex,
                    ScanBoardAddr = (UInt16)_scanerPosition.ScanBdIndex
                };
                // 轮询指定串口下的指定扫描板。
                _pollingScannerRegisterAccessor.CheckOneScannerState(_selectPortName, scanner,
                    400,
                    20).Then(
                    (ren) =>
                    {
                        // As above, this single-board poll also reports success without inspecting
                        // ren.
                        InvokeCallBack(WriteConfigRes.Succeed);
                        return;
                    });
            }
        }
        /// <summary>
        /// 写配置回调 报告写校正系数操作结果。
        /// </summary>
        /// <param name="res">写操作结果。</param>
        private void InvokeCallBack(WriteConfigRes res)
        {
            // With no callback registered, the result is silently dropped.
            if (_callBack != null)
            {
                _callBack(res);
            }
        }
        #endregion
    }

    /// <summary>
    /// Pairs a length with a byte array; the shown code enforces no relation between Length and
    /// Data.Length.
    /// </summary>
    public class RvCardInfo
    {
        public int Length;
        public byte[] Data;

        public RvCardInfo()
        {
        }
    }
}

#region 命名空间引用

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using Evtavo.Platform.DAL.Player.Access;

using MathNet.Numerics;
using MathNet.Numerics.LinearAlgebra.Double;
using MathNet.Numerics.LinearAlgebra;

using Nova.ComplexControl;
using Nova.Windows.Forms;
using Nova.Control;
using Nova.Xml.Serialization;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Drawing;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ThreadNew;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;
using SyveTra.GigabitSystem.ChipCommon;

using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.DataClass;
using Newtonsoft.Json;
using Global = Nova.Lct.Framework.Global;
using PollingScannerRegister = SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;
using WinterOlympicsOperate = Nova.SampleFrameWork.Utilities.Helper;
using DragRectGridInfo = Nova.ComplexControl.DragRectGridInfo;
#endregion

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_Multiply : UC_ScreenConfigBase
    {
        /// <summary>
        /// 发送扫描板参数
        /// </summary>
        /// <returns>操作是否成功</returns>
        private bool? SendScanBoard(List<ILEDDisplayInfo> _displayList, SendToHardWare frmSetting, ScanBoardDataType type)
        {
            // Stores the start time globally as well; the final log line measures total duration
            // from initTime.
            var initTime = DateTime.Now;
            Global.Global.datetime = initTime;
            SystemLogCtrl.Info("---------------开始下发----------：" + initTime.ToString("yyyy-MM-dd hh:mm:ss:ffff"));
            bool? flag = true;
            // A fresh ThreadSend is created for every call and is handed to each
            // ScannerPropertyAccessor below through its threadSend property.
            _threadSend = new ThreadSend();
            _threadSend.ThreadSendResultChanged += new ThreadSendResultChangedEventHandler(ThreadSendResult);
            _threadSend.serverProxy = _serverProxy;
            _threadSend.Start();

            List<ScanBoardPosition> _scanBdPosAllLists = new List<ScanBoardPosition>();   //此次下发所涉及的所有箱体的位置信息。

            // The null-conditional Count makes a null display list skip the loop entirely, so the
            // method goes straight to the recalculation step.
            for (int i = 0; i < _displayList?.Count; i++)
            {
                ComplexLEDDisplayInfo _displayInfo = new ComplexLEDDisplayInfo();
                // Only 特殊异形屏 displays are sent; any other type is skipped. The index i is also
                // used into _ledScreenList, so both lists must stay aligned by position.
                if (_displayList[i].Type == LEDDisplyType.CommonIrregularType)
                {
                    _displayInfo = (ComplexLEDDisplayInfo)_displayList[i];
                    #region 发送箱体
                    // Every early return below gives null rather than false, so the caller can
                    // tell an input problem shown to the user from a hardware failure.
                    if ((_ledScreenList[i].UcLedScreenDic.Value[(LEDDisplyType.CommonIrregularType)] as UC_LEDScreen_CommonIrregular)
                        .dragRectangleGridLayout_Screen
                        .CurGridInfoList.Count < 1)
                    {
                        if (!CustomTransform.GetLanguageString("pro_addBox", _hsLangTable, out string s11))
                        {
                            s11 = "请添加箱体！";
                        }

                        ShowCustomMessage(this.ParentForm, s11, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        return null;
                    }

                    //全局是否出现走线项
                    DragRectGridInfo dragRectGridInfo = (_ledScreenList[i].UcLedScreenDic.Value[(LEDDisplyType.CommonIrregularType)] as UC_LEDScreen_CommonIrregular)
                        .dragRectangleGridLayout_Screen
                        .CurGridInfoList.Find(c => (c.SenderIndex == 0xff) || (c.PortIndex == 0xff) || (c.ConnectIndex == 0xff));
                    // 0xff in SenderIndex, PortIndex or ConnectIndex marks a cabinet whose wiring
                    // is not yet assigned; one such cabinet blocks the whole send.
                    if (dragRectGridInfo is object)//有未完成走线的箱体，退出
                    {
                        if (!CustomTransform.GetLanguageString("pro_boxWiring", _hsLangTable, out string s11))
                        {
                            s11 = "请完成所有箱体走线！";
                        }
                        ShowCustomMessage(this.ParentForm, s11, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        return null;
                    }
                    List<DragRectGridInfo> allGridInfoList = (_ledScreenList[i].UcLedScreenDic.Value[(LEDDisplyType.CommonIrregularType)] as UC_LEDScreen_CommonIrregular)
                        .dragRectangleGridLayout_Screen
                        .CurGridInfoList.FindAll(c => (c.ScreenVectorList is object) && (c.ScreenVectorList.Count != 0));   //至少1个箱体
                    // If any cabinet has a null or empty ScreenVectorList, the counts differ and
                    // the send is refused.
                    if (allGridInfoList.Count != (_ledScreenList[i].UcLedScreenDic.Value[(LEDDisplyType.CommonIrregularType)] as UC_LEDScreen_CommonIrregular)
                        .dragRectangleGridLayout_Screen
                        .CurGridInfoList.Count)
                    {
                        if (!CustomTransform.GetLanguageString("pro_abnormalBoxFile", _hsLangTable, out string s11))
                        {
                            s11 = "存在异常的箱体文件！";
                        }

                        ShowCustomMessage(this.ParentForm, s11, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        return null;
                    }

                    // When neither branch below runs (not sending selected cabinets and the
                    // display has no region list), rInfoList stays null and the Sort call throws.
                    List<ScanBoardRegionInfo> rInfoList = null;                    //下发的扫描板参数集合，可能是选中或者是所有的
                                                                                   //获取扫描板参数
                    if (frmSetting.radioButton_sendSelectChecked)
                    {
                        rInfoList = new List<ScanBoardRegionInfo>();
                        //选中的箱体
                        for (int r = 0; r < (_ledScreenList[i].UcLedScreenDic.Value[(LEDDisplyType.CommonIrregularType)] as UC_LEDScreen_CommonIrregular)
                            .dragRectangleGridLayout_Screen
                            .CurSelectedGridInfoList.Count; r++)
                        {
                            ScanBoardRegionInfo sbInfo = new ScanBoardRegionInfo() { ScanBoardProperty = null };
                            sbInfo.ScanBoardProperty = (_ledScreenList[i].UcLedScreenDic.Value[(LEDDisplyType.CommonIrregularType)] as UC_LEDScreen_CommonIrregular)
                                .dragRectangleGridLayout_Screen
                                .CurSelectedGridInfoList[r].ScanBoardProperty;

                            // Grid indices start at 1 and board indices start at 0, hence the -1
                            // here. The lookup inside the task adds the 1 back. An index of 0
                            // would wrap to 255 after the byte cast.
                            sbInfo.SenderIndex = (byte)((_ledScreenList[i].UcLedScreenDic.Value[(LEDDisplyType.CommonIrregularType)] as UC_LEDScreen_CommonIrregular)
                                .dragRectangleGridLayout_Screen
                                .CurSelectedGridInfoList[r].SenderIndex - 1);
                            sbInfo.PortIndex = (byte)((_ledScreenList[i].UcLedScreenDic.Value[(LEDDisplyType.CommonIrregularType)] as UC_LEDScreen_CommonIrregular)
                                .dragRectangleGridLayout_Screen
                                .CurSelectedGridInfoList[r].PortIndex - 1);
                            // For example, grid ConnectIndex 3 becomes ConnectIndex 2 on the
                            // board.
                            sbInfo.ConnectIndex = (ushort)((_ledScreenList[i].UcLedScreenDic.Value[(LEDDisplyType.CommonIrregularType)] as UC_LEDScreen_CommonIrregular)
                                .dragRectangleGridLayout_Screen
                                .CurSelectedGridInfoList[r].ConnectIndex - 1);
                            rInfoList.Add(sbInfo);
                        }

                        if (rInfoList.Count <= 0)
                        {
                            if (!CustomTransform.GetLanguageString("pro_boxNotSelected", _hsLangTable, out string s11))
                            {
                                s11 = "未选中箱体！";
                            }

                            ShowCustomMessage(this.ParentForm, s11, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            return null;
                        }
                    }
                    else if ((_displayInfo.ScanBoardRegionInfoList is object) && _displayInfo.ScanBoardRegionInfoList.Count > 0)
                    {
                        // In the 套箱体 mode the display's own list is used directly, so the Sort
                        // below reorders it in place. Otherwise a shallow copy is sorted, and the
                        // items themselves are still shared.
                        if (Global.Global.LedDisplyTypeValue == (int)LEDDisplyType.CommonIrregularType)
                        {
                            rInfoList = _displayInfo.ScanBoardRegionInfoList;
                        }
                        else
                        {
                            rInfoList = new List<ScanBoardRegionInfo>();

                            foreach (ScanBoardRegionInfo item in _displayInfo.ScanBoardRegionInfoList)
                            {
                                rInfoList.Add(item);
                            }
                        }
                    }

                    #region 对齐序号
                    // Orders by PortIndex, then by ConnectIndex. The comparer never returns 0, and
                    // SenderIndex is not compared, so boards with the same port and connect index
                    // end up in no fixed order.
                    rInfoList.Sort(delegate (ScanBoardRegionInfo first, ScanBoardRegionInfo sec)
                    {
                        if (first.PortIndex < sec.PortIndex)
                        {
                            return -1;
                        }
                        else if (first.PortIndex > sec.PortIndex)
                        {
                            return 1;
                        }
                        else if (first.ConnectIndex < sec.ConnectIndex)
                        {
                            return -1;
                        }
                        else
                        {
                            return 1;
                        }
                    });
                    #endregion

                    #region 开始下发
                    // The send runs on a background task and is not awaited. ShowProcessForm below
                    // blocks for its duration, and the progress form is closed from inside the
                    // task.
                    Task.Factory.StartNew(() =>
                    {
                        Dictionary<int, Dictionary<int, List<Point>>> _cabinetCoordinateBitmap_Dic;     //箱体内部芯片配置信息
                        List<Vector<double>[,]> _cabinetCoordinateLink_KeyMask3DTable = null;           //坐标点表 _cabinetCoordinateLink_KeyMask3DTable[00, 机器宽度-1]
                        int iCount = 0;
                        // Each board is sent only after the previous one's result callback has
                        // signalled this event, so the boards go out strictly one at a time.
                        AutoResetEvent locker = new AutoResetEvent(false);

                        SystemLogCtrl.Info("开始发送箱体");

                        for (int j = 0; j < rInfoList.Count; j++)
                        {
                            if (_isCancelChecking)
                            {
                                break;
                            }


                            // A board without properties is skipped. If it is the last board, the
                            // progress form still has to be closed here, because no callback will
                            // close it.
                            if (rInfoList[j].ScanBoardProperty is null)
                            {
                                if (j == rInfoList.Count - 1)
                                {
                                    CloseProcessForm();
                                }
                                continue;
                            }

                            // Maps the 0-based board indices back to the 1-based grid entry, to
                            // get the cabinet's region width.
                            dragRectGridInfo = allGridInfoList.Find(delegate (DragRectGridInfo o)
                            {
                                return ((o.SenderIndex == (rInfoList[j].SenderIndex + 1)) &&
                                    (o.PortIndex == (rInfoList[j].PortIndex + 1)) &&
                                    (o.ConnectIndex == (rInfoList[j].ConnectIndex + 1)));
                            });

                            // The cabinet's coordinate JSON is turned into a point table sized by
                            // the cabinet's width. The intermediate dictionary is cleared as soon
                            // as it has been used, so it is not kept in memory.
                            _cabinetCoordinateBitmap_Dic = JsonConvert
                                .DeserializeObject<Dictionary<int, Dictionary<int, List<Point>>>>
                                    (rInfoList[j].ScanBoardProperty.CoordinateForCabinetJsonStr);
                            _cabinetCoordinateLink_KeyMask3DTable = WinterOlympicsOperate.ConcreteOperate.CoordinateConstructTransform(_cabinetCoordinateBitmap_Dic);     //坐标构造转换
                            _cabinetCoordinateBitmap_Dic.Clear();

                            rInfoList[j].ScanBoardProperty.PointTableData =
                                WinterOlympicsOperate.ConcreteOperate.CalcScannerRunLineTable(_cabinetCoordinateLink_KeyMask3DTable, dragRectGridInfo.Region.Width, rInfoList[j].ScanBoardProperty.IsSupportHighLoad);

                            List<ScanBoardPosition> _scanBdPosSelLists = new List<ScanBoardPosition>() {
                                new ScanBoardPosition()
                                {
                                    SenderIndex = rInfoList[j].SenderIndex,
                                    PortIndex = rInfoList[j].PortIndex,
                                    ScanBdIndex = rInfoList[j].ConnectIndex
                                }
                            };     //此次下发的箱体的位置信息

                            // Collected across every display, and from this task's thread. The
                            // recalculation step uses this list when only the selected cabinets
                            // are sent.
                            _scanBdPosAllLists.Add(new ScanBoardPosition()
                            {
                                SenderIndex = rInfoList[j].SenderIndex,
                                PortIndex = rInfoList[j].PortIndex,
                                ScanBdIndex = rInfoList[j].ConnectIndex,
                            });

                            ScannerPropertyAccessor _sendScannerProperty = new ScannerPropertyAccessor(_serverProxy,
                                rInfoList[j].ScanBoardProperty,
                                _selectedPortName, 0, new ChipInherentProperty().ChipInherentPropertyDict,
                                rInfoList[j].ScanBoardProperty.IsIrRegular, rInfoList[j].ScanBoardProperty.IrCabinetProp,
                                delegate (WriteConfigRes res1)
                                {

                                    // flag is overwritten by each board's result, so only the last
                                    // result survives. It is then replaced by the recalculation
                                    // result further down.
                                    flag = (res1 == WriteConfigRes.Succeed);
                                    locker.Set();
                                    // Once the callback count reaches the total, the progress form
                                    // closes. If a board was skipped, the count never reaches the
                                    // total, and the form is closed by the skip branch instead.
                                    if (++iCount == rInfoList.Count)
                                    {
                                        CloseProcessForm();
                                    }
                                    else
                                    {
                                        if (!CustomTransform.GetLanguageString("pro_boxTotalNumber", _hsLangTable, out string sss))
                                        {
                                            sss = "一共{0}个箱体，已经完成{1}个箱体数据下发";
                                        }

                                        string s = (string.Format(sss, rInfoList.Count.ToString(), iCount.ToString()));
                                        ResetProcessFormText(s);
                                    }

                                }, false)
                            {
                                IsSendGammaEx = true,
                                IsClearGhost = false,
                                IsRecordNoSend = false,
                                threadSend = this._threadSend
                            };
                            {

                                _sendScannerProperty.SendParametersToAllScanBd(false, _scanBdPosSelLists, true, type, true);

                                if (!CustomTransform.GetLanguageString("pro_boxIssuingNumber", _hsLangTable, out string sncc))
                                {
                                    sncc = "一共{0}个箱体，正在下发第{1}个箱体参数";
                                }

                                // iCount is the number of boards already finished, so this text
                                // shows a value one lower than the board that is actually being
                                // sent.
                                string _str = (string.Format(sncc, rInfoList.Count.ToString(), iCount.ToString()));         //显示进度状态
                                ResetProcessFormText(_str);
                            }
                            // Wait for this board's write callback. If the callback never fires,
                            // the loop waits forever.
                            locker.WaitOne();
                        }
                        GC.Collect();
                    });
                    if (!CustomTransform.GetLanguageString("pro_boxIssuing", _hsLangTable, out string sn1))
                    {
                        sn1 = "正在下发箱体参数，请稍后……";
                    }

                    ShowProcessForm(sn1, true);
                    #endregion
                    #endregion
                }
            }

            // By the time this point is reached, all sends have completed, because ShowProcessForm
            // blocked until the task closed it.
            if (this._threadSend is object)
            {
                this._threadSend.Dispose();
            }

            if (this._threadSend is object)
            {
                this._threadSend.Stop();
            }

            SystemLogCtrl.Info("重算下发开始：" + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss:ffff"));
            #region 下发重算


            string sn = "下发重算成功";

            string strTag = "SetRecaculateParameter";
            byte[] data = new byte[1];
            bool res = false;
            ScanBoardPosition sbp = new ScanBoardPosition();
            // The special start packet is given 2 seconds more timeout than the wait used before
            // the end packet is sent.
            SpecialPackageRequest beginQspecial = new SpecialPackageRequest(SpecialPackID.RECACULATE_PARAMS_ID,
                 (ushort)(SpecialPackTimeOut.RECACULATE_PARAMS + 2));
            res = _serverProxy.SendStartRequestSpecialPacke(beginQspecial, out int packId);
            if (!res)
            {
                sn = _selectedPortName + "-服务下发特殊开始包失败！";
            }
            else
            {
                if (frmSetting.radioButton_sendSelectChecked)
                {
                    // If this list is empty, res stays true after a successful start packet, but
                    // no recalculation is written and no end packet is sent.
                    if (_scanBdPosAllLists is object && _scanBdPosAllLists.Count != 0)
                    {
                        for (int j = 0; j < _scanBdPosAllLists.Count; j++)
                        {
                            res = SendRequest_writeData8(_serverProxy, _selectedPortName, DeviceTypes.Scanner
                                , _scanBdPosAllLists[j],
                               AddressMapping.RecaculateParameterAddr, strTag, data);
                            if (!res)
                            {
                                sn = string.Format("接收卡位置：{0}-{1}-{2}", _scanBdPosAllLists[j].SenderIndex, _scanBdPosAllLists[j].PortIndex, _scanBdPosAllLists[j].ScanBdIndex) + "-下发重算失败！";
                                break;
                            }
                        }
                        if (res)
                        {
                            // Gives the boards RECACULATE_PARAMS seconds to recalculate before the
                            // special end packet is sent.
                            System.Threading.Thread.Sleep(SpecialPackTimeOut.RECACULATE_PARAMS * 1000);

                            SpecialPackageRequest endQspecial = new SpecialPackageRequest(SpecialPackID.RECACULATE_PARAMS_ID,
                            SpecialPackTimeOut.RECACULATE_PARAMS);
                            res = _serverProxy.SendEndRequestSpecialPacke(endQspecial, out packId);
                            if (!res)
                            {
                                sn = _selectedPortName + "-服务下发特殊结束包失败！";
                            }
                            else
                            {
                                // Only the last board in the list is polled. It stands for the
                                // whole batch, because the boards are recalculated in order.
                                res = CheckScannerIsFree(_serverProxy, _selectedPortName,
                                    (byte)_scanBdPosAllLists[_scanBdPosAllLists.Count - 1].SenderIndex,
                                    (byte)_scanBdPosAllLists[_scanBdPosAllLists.Count - 1].PortIndex,
                                    _scanBdPosAllLists[_scanBdPosAllLists.Count - 1].ScanBdIndex, 8000, 400, 20);
                                if (!res)
                                {
                                    sn = _selectedPortName + "-下发重算后轮询轮询失败！";
                                }

                            }
                        }

                    }
                }
                else
                {
                    // 255/255/65535 addresses all boards at once, which is used when all cabinets
                    // are sent.
                    sbp.SenderIndex = 255; sbp.PortIndex = 255; sbp.ScanBdIndex = 65535;
                    res = SendRequest_writeData8(_serverProxy, _selectedPortName, DeviceTypes.Scanner, sbp,
                               AddressMapping.RecaculateParameterAddr, strTag, data);
                    if (!res)
                    {
                        sn = _selectedPortName + "-下发重算失败！";
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(SpecialPackTimeOut.RECACULATE_PARAMS * 1000);
                        SpecialPackageRequest endQspecial = new SpecialPackageRequest(SpecialPackID.RECACULATE_PARAMS_ID,
                         SpecialPackTimeOut.RECACULATE_PARAMS);
                        res = _serverProxy.SendEndRequestSpecialPacke(endQspecial, out packId);
                        if (!res)
                        {
                            sn = _selectedPortName + "-服务下发特殊结束包失败！";
                        }
                        else
                        {
                            res = CheckOneComScannerIsFree(_serverProxy, _selectedPortName, 8000, 400, 20);
                            if (!res)
                            {
                                sn = _selectedPortName + "-下发重算后轮询轮询失败！";
                            }
                        }
                    }
                }
            }
            flag = res;
            // On any failure the end packet is sent again, so the special-packet session is closed
            // no matter which step failed. On success it was already sent once.
            if (flag == false)
            {
                SpecialPackageRequest endQspecial = new SpecialPackageRequest(SpecialPackID.RECACULATE_PARAMS_ID,
                          SpecialPackTimeOut.RECACULATE_PARAMS);
                _serverProxy.SendEndRequestSpecialPacke(endQspecial, out int _packId);

            }
            SystemLogCtrl.Info(sn);
            #endregion
            SystemLogCtrl.Info("总共耗时：" + Global.Global.DateDiff(initTime, DateTime.Now));
            return flag;
        }

#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.cs holds fuller
        private bool SendRequest_writeData8(ILCTServerBaseProxy serverProxy, string commPort, DeviceTypes deviceTypes,
            ScanBoardPosition scanBoardPosition, uint addr, string strTag, byte[] data)
        {
            bool bRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            // Splits the 32-bit register address into two 16-bit halves. For example, 0x00120034
            // gives high = 0x0012 and low = 0x0034.
            ushort high = (ushort)((addr >> 16) & 0xFFFF);
            ushort low = (ushort)(addr & 0xFFFF);
            PackageRequestWriteData writeRequest = new PackageRequestWriteData(commPort, (byte)0xFE,
                 (byte)scanBoardPosition.SenderIndex, (byte)deviceTypes, (byte)scanBoardPosition.PortIndex,
                 (ushort)scanBoardPosition.ScanBdIndex, high, low, (ushort)SpecialPackID.RECACULATE_PARAMS_ID,
                 (ushort)CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data == null ? 0 : data.Length,
                null,
                delegate (object sender, CompletePackageRequestEventArgs readResult)
                {
                    bRes = IsCompleteOK(readResult.Request);
                    locker.Set();

                });
            // If the request cannot be queued, the callback will never run, so the event is
            // signalled here to avoid blocking on WaitOne.
            if (!serverProxy.SendRequestWriteData(writeRequest))
            {
                bRes = false;
                locker.Set();
            }
            // Waits without a timeout, so the result depends on the completion callback always
            // firing once the request has been accepted.
            locker.WaitOne();
            return bRes;
        }
#endif


        private bool IsCompleteOK(PackageBase pack)
        {
            // All three must hold: the package result, the communication result and the device ack
            // code.
            if (pack.PackResult == PackageResults.ok && pack.CommResult == CommResults.COMM_SUCCESS &&
                pack.AckCode == AckCodes.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 检查单串口下所有扫描板是否为空闲状态，一次查询请求中，处理完串口中的所有扫描板，完成轮询状态判断
        /// </summary>
#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.SendHelpers.cs, UC_LEDScreen_Multiply.cs holds fuller
        private bool CheckOneComScannerIsFree(ILCTServerBaseProxy serverProxy, string selectedPortName, int timeout, int Internal, int excutCount)
        {
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            PollingScannerRegister.CheckResult pollResult = PollingScannerRegister.CheckResult.Free;
            string exMessage = string.Empty;
            var 副卡寄存器 = new PollingScannerRegisterAccessor(serverProxy);
            副卡寄存器.CheckOneComScannerState(selectedPortName, Internal, excutCount).Then(result =>
            {
                pollResult = result; pollAutoResetEvent.Set();
            }).Catch(ex =>
            {
                exMessage = ex.Message; pollAutoResetEvent.Set();
            });
            // Fails on timeout, on any result other than Free, or on a rejected promise. The
            // callbacks may run after a timeout, but by then their values are ignored.
            if (!pollAutoResetEvent.WaitOne(timeout, false) || pollResult != PollingScannerRegister.CheckResult.Free || !string.IsNullOrEmpty(exMessage))
            {
                return false;
            }
            return true;
        }




        /// <summary>
        /// 检查单扫描板的忙状态，一次查询请求中，处理掉一个扫描板的轮询状态判断
        /// </summary>
        private bool CheckScannerIsFree(ILCTServerBaseProxy serverProxy, string selectedPortName, byte senderIndex, byte portIndex, int connectIndex, int timeout, int Internal, int excutCount)
        {
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            PollingScannerRegister.CheckResult pollResult = PollingScannerRegister.CheckResult.Free;
            string exMessage = string.Empty;
            var passageWay = new PollingScannerRegisterAccessor(serverProxy);
            // connectIndex is narrowed to ushort, the width the scanner index takes in the packet.
            var packInfo = new PollingScannerRegisterAccessor.PackInfo() { Com = selectedPortName, Sender = senderIndex, Port = portIndex, Scanner = (ushort)connectIndex };
            passageWay.ExcuteCheck(serverProxy, packInfo, Internal, excutCount).Then(result =>
            {
                pollResult = result; pollAutoResetEvent.Set();
            }).Catch(ex =>
            {
                exMessage = ex.Message; pollAutoResetEvent.Set();
            });
            if (!pollAutoResetEvent.WaitOne(timeout, false) || pollResult != PollingScannerRegister.CheckResult.Free || !string.IsNullOrEmpty(exMessage))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 处理3D的参数处理
        /// </summary>
        /// <param name="serverProxy">服务代理</param>
        /// <param name="portName">串口</param>
        /// <returns>启用3D时需要区分1600机型和3000B机型的寄存器关系</returns>
        private Tuple<bool, VideoSourceType> Sender3DHandle(ILCTServerBaseProxy serverProxy, string portName)
        {
            bool is3DEnable = false;
            VideoSourceType videotype3D1600 = VideoSourceType.BeforeAfterType;
            var service = new Sender3DService();
            service.Proxy = this._serverProxy;
            service.SelectCom = this._selectedPortName;
            AutoResetEvent event3d = new AutoResetEvent(false);

            if (!CustomTransform.GetLanguageString("Read3DEnabl", _hsLangTable, out string spce))
            {
                spce = "正在获取3D参数信息，请稍后...";
            }

            // The model is read only after the enable flag succeeds. If either read fails, the
            // event is never set, and the wait below simply times out.
            service.Get3DEnable().Then(reflag =>
            {
                is3DEnable = reflag;
                service.Get3DModel().Then(remodel =>
                {
                    videotype3D1600 = remodel; event3d.Set(); CloseProcessForm();
                }, ex => { CloseProcessForm(); });
            }, ex => { CloseProcessForm(); });
            // Waits at most 1 second after the progress form returns. If the reads are late, the
            // defaults (false, BeforeAfterType), or a half-updated pair, are returned.
            ShowProcessForm(spce, false); event3d.WaitOne(1000, false);
            return new Tuple<bool, VideoSourceType>(is3DEnable, videotype3D1600);
        }
#endif

    }





}

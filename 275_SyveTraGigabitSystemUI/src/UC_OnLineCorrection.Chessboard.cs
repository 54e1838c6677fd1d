/*
 * Serves correction-client requests for a screen shown through this correction view. It pushes a
 * chessboard pattern to the sending hardware, asks every receiver whether it can show that
 * pattern, reports the current screen's subpixel layout, and scales a subpixel display pattern
 * into an ordinary one. The three request handlers share the same steps: log the received request
 * with UpdateRecv, act on the current screen selected by _screenOperationMode, _currentScreenIndex
 * and the display lists, then answer through a _CorrectionTransactor method. The chessboard
 * display handler alone runs under _syncLocker.
 */
using SyveTra.Correction;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Log;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using Nova.SiteManager;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Coefficient;
using RSG;
using Nova.Correct;
using Nova.Database;
using System.Collections.Concurrent;
using SenderHWScreenParam = SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.SenderHWScreenParam;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 在线校正UC.
    /// </summary>
    public partial class UC_OnLineCorrection : UC_CorrectionUIBase
    {
        /// <summary>
        /// 设置亮色功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void _CorrectionTransactor_ChessboardScreenDisplayEvent(object sender, ChessboardScreenDisplayEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            SystemLogCtrl.Info("_CorrectionTransactor_ChessboardScreenDisplayEvent");
            // The whole request runs under _syncLocker, so the black-screen write and the
            // pattern-parameter write of one request cannot interleave with other code that takes
            // the same lock.
            lock (_syncLocker)
            {
                string info = string.Empty;
                // The start tick b is used twice: a - b logs the time spent before drawing, and c
                // - b logs the total. Subtracting int ticks still gives the right interval when
                // TickCount wraps, because the arithmetic is unchecked.
                int b = Environment.TickCount;
                info = RecvInfo + "ChessboardScreenDisplayEvent" + ChangeCommuResultToString(args.EventRes);
                UpdateRecv(info);

                // Only a request that arrived with Success is handled. For any other result,
                // nothing is hidden or sent and no reply is returned from here.
                if (args.EventRes == ReplyPackageResult.Success)
                {      
                    //1.隐藏全屏用于亮色校正的界面
                    Rectangle rec = new Rectangle(args.ParameterTemp.ChessboardParameter.SelectArea.BegPixelCol,
                        args.ParameterTemp.ChessboardParameter.SelectArea.BegPixelRow,
                        args.ParameterTemp.ChessboardParameter.SelectArea.PixelWidth,
                        args.ParameterTemp.ChessboardParameter.SelectArea.PixelHeight);
                    // rec is built only for the log text below. The full-screen display window and
                    // the color-zone window are both hidden before the pattern goes to hardware.
                    _frmDisplay.Hide();           
                    // Invoke runs on the UI thread. The null check covers the case where the
                    // color-zone form was never created.
                    this.Invoke(() =>
                    {
                        if (_colorZoneFrm != null)
                        {
                            _colorZoneFrm.Visible = false;
                        }
                    });
                    // Logs the requested pattern type next to the selected area. For example, a 64
                    // by 32 area starting at column 0, row 0 prints as
                    // {X=0,Y=0,Width=64,Height=32}.
                    info = string.Format("{0},{1}", Frm_CorrectionConfig.GetLanguageInfo("SetHWDisplayScreenType") + args.ParameterTemp.ChessboardParameter.PatternType.ToString(), rec.ToString());
                    UpdateRecv(info);

                    info = Frm_CorrectionConfig.GetLanguageInfo("ScreenParameters") + "：" +
                           Frm_CorrectionConfig.GetLanguageInfo("CheckerboardWidth") + " -> {0}, " +
                           Frm_CorrectionConfig.GetLanguageInfo("CheckerboardHeight") + " -> {1}, " +
                           Frm_CorrectionConfig.GetLanguageInfo("CheckerboardAreaNormaWidth") + " -> {2}, " +
                           Frm_CorrectionConfig.GetLanguageInfo("CheckerboardAreaNormalHeight") + " -> {3}";
                    // The four placeholders are filled in order: checkerboard cell width and
                    // height, then the normal area's width and height.
                    info = string.Format(info, args.ParameterTemp.ChessboardParameter.CheckerboardSize.Width.ToString(),
                         args.ParameterTemp.ChessboardParameter.CheckerboardSize.Height.ToString(),
                         args.ParameterTemp.ChessboardParameter.CheckerboardAreaNormal.AreaWidth.ToString(),
                         args.ParameterTemp.ChessboardParameter.CheckerboardAreaNormal.AreaHeight.ToString());
                    UpdateRecv(info);

                    // This timestamp splits off the time taken before any hardware command.
                    int a = Environment.TickCount;
                    SystemLogCtrl.Info(string.Format("进入打屏接口，绘图前耗时：{0}", a - b));

                    // For DVI video, no command reaches the hardware. args.EventRes stays Success
                    // from the check above, so the client is still answered with Success.
                    if (IsuseDvi)//如果为dvi视频，则不发送校正指令
                    {
                        UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("CheckerboardNotDvi"));
                    }
                    else
                    {         
                        SystemLogCtrl.Info("IsuseDvi = false");
                        List<SenderHWScreenParam> senderScreenInfoList;
                        // Builds one parameter set per sender from the requested pattern, passing
                        // the unknow light-point mode. When this fails, nothing is written to
                        // hardware and the reply becomes Failed.
                        if (HardwareScreen.Instance.GetSelectDisplayInfoSendParameter(_screenOperationMode,
                            args.ParameterTemp, out senderScreenInfoList, SubpixelLightPointMode.unknow))
                        {
                            //2.设置满屏黑场
                            SetHWBlackScreen();
                            //3.设置打屏参数
                            SendHWScreenParam(senderScreenInfoList);

                            //4.修改命令返回结果
                            args.EventRes = ReplyPackageResult.Success;
                        }
                        else
                        {
                            SystemLogCtrl.Info("False");
                            // This path answers Failed. The subpixel handler below uses Failure
                            // instead.
                            args.EventRes = ReplyPackageResult.Failed;
                        }
                    }
                   

                    // Logs the final result, which may have been changed to Failed above.
                    info = ResponseInfo + "ChessboardScreenDisplayEvent" + ChangeCommuResultToString(args.EventRes);
                    UpdateRecv(info);

                    int c = Environment.TickCount;
                    SystemLogCtrl.Info(string.Format("打屏接口总耗时：{0}", c - b));
                    // Sends the final result to the client with an empty message, tied to the
                    // original request through recvRequestEventArgs.
                    _CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, string.Empty, recvRequestEventArgs);
                }
            }
        }

        /// <summary>
        /// 读取当前是否棋盘格打屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void _CorrectionTransactor_GetSupportChessboardScreenDisplayEvent(object sender, GetSupportChessboardScreenDisplayEventArgs args)
        {
            string info = string.Empty;
            info = RecvInfo + "GetSupportChessboardScreenDisplayEvent" + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(info);

            // Maps each sender IP to the receiver IDs behind it, for the screen chosen by the
            // current mode, index and port.
            var commSenders = CommonMethod.GetScreenSenders(_screenOperationMode, _currentScreenIndex, _selectedPortName,
                _ledDisplayList, _phyDisplayInfoList);
            bool isSupport = true;
            // With no senders, the answer is "not supported" and no hardware is queried.
            // IsChessboardDisplayScreen is set only on this path.
            if (commSenders == null || commSenders.Count == 0)
            {
                args.IsChessboardDisplayScreen = false;
                isSupport = false;
                SystemLogCtrl.Error("【是否支持棋盘格打屏】失败，获取屏体信息为空");
            }
            else
            {
                // With senders present, the answer depends on every receiver's flag byte.
                isSupport = IsChessboardScreenDisplay(commSenders);
            }
            info = Frm_CorrectionConfig.GetLanguageInfo("CheckerboardIsItSupported");
            info += "：" + (isSupport ? Frm_CorrectionConfig.GetLanguageInfo("Support") : Frm_CorrectionConfig.GetLanguageInfo("NotSupport"));
            UpdateRecv(info);

            info = ResponseInfo + "GetSupportChessboardScreenDisplayEvent" + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(info);

            // The support answer reaches the client through this notification. args.EventRes is
            // only logged and is not changed by this handler.
            _CorrectionTransactor.NotifyReadChessboardDisplayFlag(isSupport);
        }

        /// <summary>
        /// Returns true only if every receiver of every sender answers with exactly one byte equal
        /// to ChessboardDefault1, HWDisplayDefault3 or HWDisplayDefault4. It stops at the first
        /// receiver that fails: for example, if the second receiver returns two bytes, the method
        /// returns false and later receivers are not read. An empty dictionary, or senders with no
        /// receivers, yield true.
        /// </summary>
        private bool IsChessboardScreenDisplay(Dictionary<string, List<byte>> commSenders)
        {
            foreach (var ipstring in commSenders.Keys)
            {
                foreach (var receviceID in commSenders[ipstring])
                {
                    // Reads one byte from this receiver through the given sender at the fixed
                    // address passed here.
                    var senderReceiveData = CorrectionGlobal.CommonReceiveCommand_Sender(_serverProxy, ipstring, receviceID, 0x12010000, "ReadChessboardDisplayFlag", 1);
                    if (senderReceiveData == null || senderReceiveData.Length != 1)
                    {
                        SystemLogCtrl.Error(string.Format("【是否支持棋盘格打屏】失败，【{0}】【{1}】【硬件超时】", ipstring, receviceID));
                        return false;//1.说明读取失败
                    }
                    else
                    {
                        // A readable byte outside the three accepted values means the receiver
                        // does not support the pattern, which is logged separately from a timeout.
                        if (senderReceiveData[0] != ChessboardDefault1 && senderReceiveData[0] != HWDisplayDefault3 && senderReceiveData[0] != HWDisplayDefault4)
                        {
                            SystemLogCtrl.Error(string.Format("【是否支持棋盘格打屏】失败,【{0}】【{1}】【{2}】", ipstring, receviceID, senderReceiveData[0]));
                            return false;//2.说明不支持棋盘格打屏
                        }
                    }
                }

            }
            // Reached only when no receiver was rejected.
            return true;
        }
        /// <summary>
        /// 读取亚像素屏体信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void _CorrectionTransactor_GetCorrectionST_SubPixInfEvent(object sender, ST_SubPixInfoEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            SystemLogCtrl.Info("进入获取亚像素屏体信息方法》》》_CorrectionTransactor_GetCorrectionST_SubPixInfEvent");
            string info = RecvInfo + " GetCorrectionST_SubPixInfEvent " + ChangeCommuResultToString(args.EventRes); ;
            UpdateRecv(info);
            SystemLogCtrl.Info("Start");
            // As in the chessboard handler, a request that did not arrive with Success gets no
            // reply from here.
            if (args.EventRes == ReplyPackageResult.Success)
            {
                info = ResponseInfo + "GetCorrectionST_SubPixInfEvent" + ChangeCommuResultToString(args.EventRes);
                UpdateRecv(info);

                //获取当前屏体
                try
                {
                    ILEDDisplayInfo ledDisplayInfo = null;
                    // In Comb mode, the first display of the first entry in the current physical
                    // screen's LedInfoDic stands for the whole screen. In Single mode, the display
                    // is taken by index. Any other mode leaves ledDisplayInfo null.
                    if (_screenOperationMode == ScreenOperationMode.Comb)
                    {
                        ledDisplayInfo = _phyDisplayInfoList[_currentScreenIndex].LedInfoDic.Values.ElementAt(0)[0];
                    }
                    if (_screenOperationMode == ScreenOperationMode.Single)
                    {
                        ledDisplayInfo = LEDDisplayInfoList[_currentScreenIndex];
                    }
                    if (ledDisplayInfo == null)
                    {
                        SystemLogCtrl.Info("_CorrectionTransactor_GetCorrectionST_SubPixInfEvent》》》LEDInfo is null！！！");
                        // With no display found, the handler returns here, before the reply to the
                        // client below; the transactor's own reply then carries Failure.
                        args.EventRes = ReplyPackageResult.Failure;
                        return;
                    }
                    // A fresh info object is created for each request. is_SubPix ends up as 0 (not
                    // a subpixel screen), 2 (hardware lacks support) or 1 (supported), and the
                    // other fields are filled only in the 1 case.
                    ST_SubPixInfo tstSubPixInfo = new ST_SubPixInfo();

                    //获取当前屏体的虚拟信息
                    var virtualModeParam = ledDisplayInfo.VirtualModeParams;
                    // Either an unknown light-point mode or a zero VirtualMapNew counts as "not a
                    // subpixel screen". The result is 0 and the reply is still Success.
                    if (virtualModeParam.SubpixelLightPointMode == SubpixelLightPointMode.unknow ||
                        virtualModeParam.VirtualMapNew == 0)
                    {
                        SystemLogCtrl.Info("SubpixelLightPointMode = SubpixelLightPointMode.unknow || VirtualMapNew = 0");
                        tstSubPixInfo.is_SubPix = 0;
                        args.EventRes = ReplyPackageResult.Success;
                    }
                    else
                    {
                        //是否支持虚拟校正 ，发送卡设备类型
                        if (!CorrectionGlobal.isSupportVirtualScreen)
                        {
                            SystemLogCtrl.Info("发送卡设备类型不支持！！！");
                            // The sender device cannot do virtual correction, so the result is 2
                            // and the reply is still Success.
                            tstSubPixInfo.is_SubPix = 2;
                            args.EventRes = ReplyPackageResult.Success;
                        }
                        else
                        {
                            #region 从硬件读取接受卡功能列表
                            //判断功能支持列表（目前提供的为接收卡功能支持列表）
                            tstSubPixInfo.is_SubPix = CorrectionGlobal.isSupportSubpxielCorrection ? 1 : 2;
                            // is_SubPix was just set to 1 or 2 from the receiver support flag.
                            // When that flag is false, it stays 2 and no light-point details are
                            // filled in.
                            if (!CorrectionGlobal.isSupportSubpxielCorrection)
                            {
                                SystemLogCtrl.Info("接收卡功能列表不支持！！！");
                            }
                            else
                            {
                                #endregion

                                //基于虚拟信息判断是否支持亚像素
                                tstSubPixInfo.is_SubPix = (virtualModeParam.SubpixelLightPointMode == SubpixelLightPointMode.unknow ? 0 : 1);
                                // The mode is already known not to be unknow here, so is_SubPix
                                // was set to 1. The number of light points comes from the mode:
                                // both Three modes give enThree, both Six modes give enSix, and
                                // Light_Four_Mode gives enFour. Any other mode leaves SubLightNum
                                // at its default.
                                if (virtualModeParam.SubpixelLightPointMode == SubpixelLightPointMode.Light_Three_Mode1 ||
                                   virtualModeParam.SubpixelLightPointMode == SubpixelLightPointMode.Light_Three_Mode2
                                   )
                                {
                                    tstSubPixInfo.SubLightNum = SubPixLightNum.enThree;
                                }
                                else if (virtualModeParam.SubpixelLightPointMode == SubpixelLightPointMode.Light_Six_Mode1 ||
                                           virtualModeParam.SubpixelLightPointMode == SubpixelLightPointMode.Light_Six_Mode2
                                           )
                                {
                                    tstSubPixInfo.SubLightNum = SubPixLightNum.enSix;//发光点三颗取值3
                                }
                                else if (virtualModeParam.SubpixelLightPointMode == SubpixelLightPointMode.Light_Four_Mode)
                                {
                                    tstSubPixInfo.SubLightNum = SubPixLightNum.enFour;//发光点一颗取值2
                                }
                                // The client also receives the raw mode and layout. The light
                                // location is always reported as None.
                                tstSubPixInfo.SubpixelLightPointMode = virtualModeParam.SubpixelLightPointMode;
                                tstSubPixInfo.SubPixLightLoc = SubPixLightLoc.None;
                                tstSubPixInfo.LightPointLayout = virtualModeParam.SubpixelLightPointLayout;

                            }
                        }
                    }
                    // Assigned only when no exception occurred before this point. The early return
                    // for a missing display skips this assignment as well.
                    args.sT_SubPixInfo = tstSubPixInfo;
                    SystemLogCtrl.Info("_subPixInfo：" + Newtonsoft.Json.JsonConvert.SerializeObject(args.sT_SubPixInfo));
                }
                catch (Exception e)
                {
                    SystemLogCtrl.Error(e.ToString());
                    // After an exception, the reply still goes out below, carrying ExceptionIn.
                    args.EventRes = ReplyPackageResult.ExceptionIn;
                }

                //返回画面校正客户端
                info = Frm_CorrectionConfig.GetLanguageInfo("CorrectionSubpixelScreenStat") + ": " + args.sT_SubPixInfo.is_SubPix.ToString();
                UpdateRecv(info);
                SystemLogCtrl.Info(string.Format("获取当前是否亚像素屏体模式：{0}", args.sT_SubPixInfo.is_SubPix));
               
                // Sends the result together with the info serialized as JSON. The bool returned by
                // ReturnResultForSubpixel picks the Success or Failure text that is logged.
                UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！", _CorrectionTransactor.ReturnResultForSubpixel(args.EventRes, Newtonsoft.Json.JsonConvert.SerializeObject(args.sT_SubPixInfo), recvRequestEventArgs) ? GetLanguageString("Success") : GetLanguageString("Failure")));
                SystemLogCtrl.Info("End");
            }
        }
        private HWDisplayParameterPattern CastSubToUsual(HWDisplaySubPixelParameterPattern hWDisplaySubPixelParameter)
        {
           // Each light-point mode maps to a function that scales the display rectangle and the
           // two pixel intervals. Light_Four_Mode doubles X, Y, Width and Height and keeps both
           // intervals. Three_Mode1 doubles only the horizontal values, including IntervalPixelsX.
           // Three_Mode2 doubles only the vertical values. Six_Mode2 triples the vertical values.
           // Six_Mode1 doubles the horizontal values and multiplies the vertical ones by 1.5,
           // rounding up.
           var castingFuction=  new Dictionary<SubpixelLightPointMode,Func<Tuple<Rectangle,int,int>>>()
           {
               {
                   SubpixelLightPointMode.Light_Four_Mode,
                   ()=>new Tuple<Rectangle, int, int>(new Rectangle(hWDisplaySubPixelParameter.DisplayRectInfo.X*2,hWDisplaySubPixelParameter.DisplayRectInfo.Y*2,hWDisplaySubPixelParameter.DisplayRectInfo.Width*2,hWDisplaySubPixelParameter.DisplayRectInfo.Height*2),hWDisplaySubPixelParameter.IntervalPixelsX,hWDisplaySubPixelParameter.IntervalPixelsY)
               },
               {
                   SubpixelLightPointMode.Light_Three_Mode1,
                   ()=>new Tuple<Rectangle, int, int>(new Rectangle(hWDisplaySubPixelParameter.DisplayRectInfo.X*2,hWDisplaySubPixelParameter.DisplayRectInfo.Y,hWDisplaySubPixelParameter.DisplayRectInfo.Width*2,hWDisplaySubPixelParameter.DisplayRectInfo.Height),hWDisplaySubPixelParameter.IntervalPixelsX*2,hWDisplaySubPixelParameter.IntervalPixelsY)
               },
               {
                   SubpixelLightPointMode.Light_Three_Mode2,
                   ()=>new Tuple<Rectangle, int, int>(new Rectangle(hWDisplaySubPixelParameter.DisplayRectInfo.X,hWDisplaySubPixelParameter.DisplayRectInfo.Y*2,hWDisplaySubPixelParameter.DisplayRectInfo.Width,hWDisplaySubPixelParameter.DisplayRectInfo.Height*2),hWDisplaySubPixelParameter.IntervalPixelsX,hWDisplaySubPixelParameter.IntervalPixelsY*2)
               },
                {
                   SubpixelLightPointMode.Light_Six_Mode1 ,
                   ()=>new Tuple<Rectangle, int, int>(new Rectangle(hWDisplaySubPixelParameter.DisplayRectInfo.X*2,(int)Math.Ceiling(hWDisplaySubPixelParameter.DisplayRectInfo.Y*3.0D/2),hWDisplaySubPixelParameter.DisplayRectInfo.Width*2,(int)Math.Ceiling(hWDisplaySubPixelParameter.DisplayRectInfo.Height*3.0D/2)),hWDisplaySubPixelParameter.IntervalPixelsX*2,Convert.ToInt32(Math.Ceiling(hWDisplaySubPixelParameter.IntervalPixelsY*3.0D/2)))
               },
                {
                   SubpixelLightPointMode.Light_Six_Mode2,
                   ()=>new Tuple<Rectangle, int, int>(new Rectangle(hWDisplaySubPixelParameter.DisplayRectInfo.X,hWDisplaySubPixelParameter.DisplayRectInfo.Y*3,hWDisplaySubPixelParameter.DisplayRectInfo.Width,hWDisplaySubPixelParameter.DisplayRectInfo.Height*3),hWDisplaySubPixelParameter.IntervalPixelsX,hWDisplaySubPixelParameter.IntervalPixelsY*3)
               }

           };
           // Only the function for the parameter's own mode is run. A mode missing from the table,
           // such as unknow, makes the dictionary indexer throw KeyNotFoundException. Worked
           // example for Six_Mode1: rect (3,5,10,7) with intervals (1,3) becomes rect (6,8,20,11)
           // with intervals (2,5), since 5×1.5=7.5 rounds up to 8, 7×1.5=10.5 to 11, and 3×1.5=4.5
           // to 5.
           var parameterTuple = castingFuction[hWDisplaySubPixelParameter.ST_SubPixInfo.SubpixelLightPointMode]();
           // The brightness values and Position are copied unchanged. Only the geometry is
           // rescaled, and the pattern type is always Attr_Pattern.
           HWDisplayParameterPattern result= new HWDisplayParameterPattern()
           {
               RedBrightValue=hWDisplaySubPixelParameter.RedBrightValue,
               GreenBrightValue = hWDisplaySubPixelParameter.GreenBrightValue,
               BlueBrightValue = hWDisplaySubPixelParameter.BlueBrightValue,
               BrightValue = hWDisplaySubPixelParameter.BrightValue,
               DisplayRectInfo = parameterTuple.Item1,
               IntervalPixelsX = parameterTuple.Item2,
               IntervalPixelsY = parameterTuple.Item3,
               PatternType = DisplayPatternType.Attr_Pattern,
               Position = hWDisplaySubPixelParameter.Position

           };
           // Returns a new object each call. The input parameter is not modified.
           return result;
        }
    }

}

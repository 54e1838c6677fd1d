/*
 * Handles requests from a correction transactor for the selected LED screen. It draws hardware
 * test patterns through the sender cards, asks those sender cards whether they support such
 * patterns by reading a one-byte flag from each, reports the screen's sub-pixel layout as JSON,
 * and turns a sub-pixel pattern request into an ordinary one. Every sender lookup depends on the
 * shared fields _screenOperationMode, _currentScreenIndex, _selectedPortName, _ledDisplayList and
 * _phyDisplayInfoList. Handlers report their outcome by writing args.EventRes, and some also reply
 * through _CorrectionTransactor.
 */
using Nova.Control;
using Nova.Correct.CommonEnum;
using SyveTra.Correction;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Log;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 在线实时校正
    /// </summary>
    public partial class UC_OnLineCorrection : UC_CorrectionUIBase
    {
        /// <summary>
        /// 实时校正用回字形打屏
        /// </summary>
        /// <param name="args"></param>
        private void DisplayInfoSendReturn(ReturnScreenDisplayEventArgs args)
        {
            List<SenderHWScreenParam> selectDisplayScreenParam = null;
            // The hardware-screen helper turns the operation mode and the requested pattern in
            // args.ParameterTemp into one parameter set per sender; when it returns false nothing
            // is sent and the caller is told Failed.
            bool ret = HardwareScreen.Instance.GetSelectDisplayInfoSendParameter(_screenOperationMode, args.ParameterTemp,
                 out selectDisplayScreenParam);
            if (ret == true)
            {
                // The black-screen call comes first and the selected pattern is sent after it;
                // this is the same order the chessboard handler uses.
                SetHWBlackScreen();
                SendHWScreenParam(selectDisplayScreenParam);
                args.EventRes = ReplyPackageResult.Ok;
                // Only successful sends are counted, so _displayReturnCount equals the number of
                // patterns actually pushed.
                _displayReturnCount++;
            }
            else
            {
                args.EventRes = ReplyPackageResult.Failed;
            }
        }
        /// <summary>
        /// 实时点测-----判是否支持回字形打屏
        /// </summary>
        private void IfSupportDisplayReturn()
        {
            // Gets the sender indices for the current screen, keyed by port name; the loop below
            // reads only the entry for _selectedPortName.
            Dictionary<string, List<byte>> dicSender = CommonMethod.GetScreenSenders(
               _screenOperationMode,
               _currentScreenIndex,
               _selectedPortName,
               _ledDisplayList,
               _phyDisplayInfoList
               );

            if (dicSender == null || dicSender.Count == 0)
            {
                // With no senders there is nothing to probe, so support is reported as absent.
                _ifSupportDisplayReturn = false;
                return;
            }
            string message = "ReadIfSupportDisplayReturn";
            // This method only ever clears _ifSupportDisplayReturn; when every sender answers
            // HWDisplayDefault4 the flag keeps the value it had before the call, so the caller
            // must set it first.
            foreach (var sender in dicSender[_selectedPortName])
            {
                // Reads one byte at address 0x12010000 from this sender; the first sender that
                // does not answer HWDisplayDefault4 ends the probe.
                byte[] infoDetectFlag = CorrectionGlobal.CommonReceiveCommand_Sender(_serverProxy, 
                    _selectedPortName,
                    sender,
                    0x12010000,
                    message, 
                    1);
                // A null reply or a reply whose length is not exactly one byte is treated as a
                // timeout and logged as such.
                if (infoDetectFlag != null && infoDetectFlag.Length == 1)
                {
                    if (infoDetectFlag[0] == HWDisplayDefault4)
                    {//常规四点式同时打屏
                        continue;
                    }
                    else
                    {//发送卡不支持回字形
                        SystemLogCtrl.Info("是否支持回字形打屏: 0x12010000发送卡【" + sender + "】返回值：" + infoDetectFlag[0]);
                        _ifSupportDisplayReturn = false;
                        return;
                    }
                }
                else 
                {//超时
                    SystemLogCtrl.Info("是否支持回字形打屏: 0x12010000发送卡【" + sender + "】访问超时");
                    _ifSupportDisplayReturn = false;
                    return;
                }
            }
        }
        #region _CorrectionTransactor 相关事件

        #region 水平底色实时校正 ref void ChessboardScreenDisplayEvent
        private void _CorrectionTransactor_ChessboardScreenDisplayEvent(object sender, ChessboardScreenDisplayEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            SystemLogCtrl.Info("_CorrectionTransactor_ChessboardScreenDisplayEvent");
            // The whole pattern request runs under _syncLocker, so it cannot overlap with other
            // code that takes the same lock.
            lock (_syncLocker)
            {
                string strRes = string.Empty;
                // Environment.TickCount is in milliseconds; sw1, sw2 and sw3 are used only for the
                // timing lines in the log.
                var sw1 = Environment.TickCount;
                strRes = RecvInfo + "ChessboardScreenDisplayEvent" + ChangeCommuResultToString(args.EventRes);
                UpdateRecv(strRes);

                // When the request arrives with a result other than Ok, the handler only logs it
                // and sends no reply.
                if (args.EventRes == ReplyPackageResult.Ok)
                {
                    // The rectangle is taken from the selected area (column, row, width, height)
                    // and is used only in the text shown below.
                    var rect = new Rectangle(args.ParameterTemp.ChessboardParameter.SelectArea.BegPixelCol, args.ParameterTemp.ChessboardParameter.SelectArea.BegPixelRow, args.ParameterTemp.ChessboardParameter.SelectArea.PixelWidth, args.ParameterTemp.ChessboardParameter.SelectArea.PixelHeight);
                    _frmDisplay.Hide();
                    Action toDo = () =>
                       {
                           if (_colorZoneFrm != null)
                               _colorZoneFrm.Visible = false;
                       };
                    // Invoke runs the lambda on the thread that owns this control and waits for it
                    // to finish, so the colour-zone form is hidden from its own UI thread whatever
                    // thread raised the event.
                    this.Invoke(toDo);

                    strRes = string.Format("{0},{1}", Frm_CorrectionConfig.GetLanguageInfo("SetHWDisplayScreenType") + args.ParameterTemp.ChessboardParameter.PatternType.ToString(), rect.ToString());
                    UpdateRecv(strRes);
                    strRes = string.Format("{0}：{1} -> {2}, {3} -> {4}, {5} -> {6}, {7} -> {8}"
                       , Frm_CorrectionConfig.GetLanguageInfo("ScreenParameters")
                       , Frm_CorrectionConfig.GetLanguageInfo("CheckerboardWidth"), args.ParameterTemp.ChessboardParameter.CheckerboardSize.Width.ToString()
                       , Frm_CorrectionConfig.GetLanguageInfo("CheckerboardHeight"), args.ParameterTemp.ChessboardParameter.CheckerboardSize.Height.ToString()
                       , Frm_CorrectionConfig.GetLanguageInfo("CheckerboardAreaNormaWidth"), args.ParameterTemp.ChessboardParameter.CheckerboardAreaNormal.AreaWidth.ToString()
                       , Frm_CorrectionConfig.GetLanguageInfo("CheckerboardAreaNormalHeight"), args.ParameterTemp.ChessboardParameter.CheckerboardAreaNormal.AreaHeight.ToString());
                    UpdateRecv(strRes);
                    var sw2 = Environment.TickCount;

                    SystemLogCtrl.Info(string.Format("进入打屏接口，绘图前耗时：{0}", (sw2 - sw1)));

                    // On the DVI path no pattern is sent and args.EventRes stays Ok, so the client
                    // still receives an Ok reply.
                    if (IsuseDvi)
                    {
                        UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("CheckerboardNotDvi"));
                    }
                    else
                    {
                        SystemLogCtrl.Info("IsuseDvi = false");
                        List<SenderHWScreenParam> selectDisplayScreenParam = null;
                        // Same send sequence as DisplayInfoSendReturn, except that
                        // _displayReturnCount is not incremented here.
                        bool ret =
                           HardwareScreen.Instance.GetSelectDisplayInfoSendParameter(_screenOperationMode,
                               args.ParameterTemp,
                                   out selectDisplayScreenParam
                               );
                        if (ret == true)
                        {
                            SetHWBlackScreen();
                            SendHWScreenParam(selectDisplayScreenParam);
                            args.EventRes = ReplyPackageResult.Ok;
                        }
                        else
                        {
                            SystemLogCtrl.Info("False");
                            args.EventRes = ReplyPackageResult.Failed;
                        }
                    }
                    strRes = ResponseInfo + "ChessboardScreenDisplayEvent" + ChangeCommuResultToString(args.EventRes);
                    UpdateRecv(strRes);

                    var sw3 = Environment.TickCount;
                    // This interval runs from sw2, so it leaves out the time spent before drawing,
                    // which was logged separately above.
                    SystemLogCtrl.Info(string.Format("打屏接口总耗时：{0}", (sw3 - sw2)));
                    // The reply carries the final EventRes, so a failed parameter build reaches
                    // the client as Failed.
                    _CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, string.Empty, recvRequestEventArgs);
                   
                }
            }
        }

        #endregion 水平底色实时校正 ref void ChessboardScreenDisplayEvent

        #region  ref void GetSupportChessboardScreenDisplayEvent
        private void _CorrectionTransactor_GetSupportChessboardScreenDisplayEvent(object sender, GetSupportChessboardScreenDisplayEventArgs args)
        {
            string strRes = string.Empty;
            strRes = RecvInfo + "GetSupportChessboardScreenDisplayEvent" + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(strRes);

            // Uses the same sender lookup as IfSupportDisplayReturn, but records the answer in a
            // local flag instead of a field.
            Dictionary<string, List<byte>> dicSender = CommonMethod.GetScreenSenders(
                _screenOperationMode,
                _currentScreenIndex,
                _selectedPortName,
                _ledDisplayList, 
                _phyDisplayInfoList);

            string message = "ReadChessboardDisplayFlag";
            bool isSupport = true;
            // 不返回表示不支持单方同时打屏。  
            if (dicSender == null || dicSender.Count == 0)
            {
                // IsChessboardDisplayScreen is written only on this branch; the answer the client
                // receives comes from isSupport through the notify call at the end.
                args.IsChessboardDisplayScreen = false;
                isSupport = false;
            }
            else
            {
                // Starts from true, so an empty sender list for the selected port leaves the
                // screen reported as supported.
                foreach (var senderIndex in dicSender[_selectedPortName])
                {
                    byte[] infoDetectFlag = CorrectionGlobal.CommonReceiveCommand_Sender(_serverProxy, _selectedPortName, senderIndex, 0x12010000, message, 1);

                    // A null reply counts as unsupported; a non-null reply is accepted only when
                    // its first byte is ChessboardDefault1, HWDisplayDefault3 or
                    // HWDisplayDefault4, and any other value stops the loop.
                    if (infoDetectFlag != null)
                    {
                        if (infoDetectFlag[0] == ChessboardDefault1)
                        {
                            continue;
                        }
                        else if (infoDetectFlag[0] == HWDisplayDefault3)
                        {//亮3
                            continue;
                        }
                        else if (infoDetectFlag[0] == HWDisplayDefault4)
                        {
                            continue;
                        }
                        else
                        {
                            isSupport = false;
                            break;
                        }
                    }
                    else
                    {
                        isSupport = false;
                        break;
                    }
                }
            }

            strRes = Frm_CorrectionConfig.GetLanguageInfo("CheckerboardIsItSupported");
            strRes += "：" + (isSupport == true ? Frm_CorrectionConfig.GetLanguageInfo("Support") : Frm_CorrectionConfig.GetLanguageInfo("NotSupport"));
            UpdateRecv(strRes);

            strRes = ResponseInfo + "GetSupportChessboardScreenDisplayEvent" + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(strRes);

            // The client is told the combined result: true only if every probed sender gave an
            // accepted byte.
            _CorrectionTransactor.NotifyReadChessboardDisplayFlag(isSupport);
        }
        #endregion ref void GetSupportChessboardScreenDisplayEvent

        #region 亚像素校正是否支持
        private void _CorrectionTransactor_GetCorrectionST_SubPixInfEvent(object sender, ST_SubPixInfoEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            SystemLogCtrl.Info("进入获取亚像素屏体信息方法》》》_CorrectionTransactor_GetCorrectionST_SubPixInfEvent");
            var strRes = RecvInfo + " GetCorrectionST_SubPixInfEvent " + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(strRes);

            SystemLogCtrl.Info("Start");
            // Only a request that arrives as Ok is processed and answered; any other result is
            // just logged.
            if (args.EventRes == ReplyPackageResult.Ok)
            {
                strRes = ResponseInfo + "GetCorrectionST_SubPixInfEvent" + ChangeCommuResultToString(args.EventRes);
                UpdateRecv(strRes);
                try
                {
                    ILEDDisplayInfo ledDisplayInfo = null;
                    // In Comb mode the first LED info of the first entry in the physical screen's
                    // LedInfoDic is used; in Single mode the list is indexed directly; any other
                    // mode leaves ledDisplayInfo null. An empty dictionary in Comb mode makes
                    // ElementAt throw, which the catch below turns into ParameterError.
                    if (_screenOperationMode == ScreenOperationMode.Comb)
                        ledDisplayInfo = _phyDisplayInfoList[_currentScreenIndex].LedInfoDic.Values.ElementAt(0).ElementAt(0);
                    if (_screenOperationMode == ScreenOperationMode.Single)
                        ledDisplayInfo = LEDDisplayInfoList[_currentScreenIndex];
                    if (ledDisplayInfo == null)
                    {
                        SystemLogCtrl.Info("_CorrectionTransactor_GetCorrectionST_SubPixInfEvent》》》LEDInfo is null！！！");
                        // When no LED info is found, this returns without its own reply; the
                        // transactor's reply then carries Failure.
                        args.EventRes = ReplyPackageResult.Failure;
                        return;
                    }

                    // Fields not set below keep their defaults, for example SubLightNum for a mode
                    // that matches none of the branches.
                    ST_SubPixInfo subPixInfo = new ST_SubPixInfo();

                    //获取模组亚像素发光控制模式
                    var abCtrl = ledDisplayInfo.VirtualModeParams;
                    // An unknown light-point mode or a VirtualMapNew of zero means the screen is
                    // not sub-pixel, so is_SubPix is 0 and the reply is still Ok.
                    if (abCtrl.SubpixelLightPointMode == SubpixelLightPointMode.unknow ||
                        abCtrl.VirtualMapNew == 0)
                    {
                        SystemLogCtrl.Info("SubpixelLightPointMode = SubpixelLightPointMode.unknow || VirtualMapNew = 0");
                        subPixInfo.is_SubPix = 0;//不支持
                        args.EventRes = ReplyPackageResult.Ok;
                    }
                    else
                    {
                        // If the screen is sub-pixel but virtual screens are not supported,
                        // is_SubPix is 2 and the reply is still Ok.
                        if (!CorrectionGlobal.isSupportVirtualScreen)
                        {
                            SystemLogCtrl.Info("发送卡设备类型不支持！！！");
                            subPixInfo.is_SubPix = 2;
                            args.EventRes = ReplyPackageResult.Ok;
                        }
                        else
                        {
                            // On the supported branch this value is overwritten just below, so it
                            // only matters when sub-pixel correction is not supported.
                            subPixInfo.is_SubPix = (CorrectionGlobal.isSupportSubpxielCorrection) ? 1 : ((short)2);//0:未知,1:是,2:否
                            if (!CorrectionGlobal.isSupportSubpxielCorrection)
                            {
                                SystemLogCtrl.Info("接收卡功能列表不支持！！！");
                            }
                            else
                            {//发送卡名单内
                                // Recomputed from the mode: a mode value of 0 gives 0, any other
                                // value gives 1.
                                subPixInfo.is_SubPix = (abCtrl.SubpixelLightPointMode == 0) ? (short)0 : (short)1;
                                if (abCtrl.SubpixelLightPointMode == SubpixelLightPointMode.L2_Mode_1 || abCtrl.SubpixelLightPointMode == SubpixelLightPointMode.L2_Mode_2)
                                {
                                    // Modes are grouped into the line count sent to the client:
                                    // the two L2 modes give double_lines, the two L3 modes give
                                    // three_lines, and HalfPixel16 gives two_lines.
                                    subPixInfo.SubLightNum = SubPixLightNum.double_lines;
                                }
                                else if (abCtrl.SubpixelLightPointMode == SubpixelLightPointMode.L3_Mode_1 || abCtrl.SubpixelLightPointMode == SubpixelLightPointMode.L3_Mode_2)
                                {
                                    subPixInfo.SubLightNum = SubPixLightNum.three_lines;
                                }
                                else if (abCtrl.SubpixelLightPointMode == SubpixelLightPointMode.HalfPixel16)
                                {//L4L-02MD, L4L-02ND
                                    subPixInfo.SubLightNum = SubPixLightNum.two_lines;//改成2,不然播出制作端会出现三行
                                }

                                subPixInfo.SubpixelLightPointMode = abCtrl.SubpixelLightPointMode;
                                // The location is always this fixed constant, cast to
                                // SubPixLightLoc; it does not depend on the screen.
                                subPixInfo.SubPixLightLoc = (SubPixLightLoc)0xFFFFFF;
                                subPixInfo.LightPointLayout = abCtrl.SubpixelLightPointLayout;
                            }
                        }
                    }
                    // The result is attached to args, so it can be serialized both for the log and
                    // for the reply.
                    args.sT_SubPixInfo = subPixInfo;
                    SystemLogCtrl.Info("_subPixInfo：" + Newtonsoft.Json.JsonConvert.SerializeObject(args.sT_SubPixInfo));
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                    // An exception turns the result into ParameterError, but the code after the
                    // catch still runs, so the client gets a reply.
                    args.EventRes = ReplyPackageResult.ParameterError;
                }
                strRes = Frm_CorrectionConfig.GetLanguageInfo("CorrectionSubpixelScreenStat") + ": " + args.sT_SubPixInfo.is_SubPix.ToString();
                UpdateRecv(strRes);
                SystemLogCtrl.Info(string.Format("获取当前是否亚像素屏体模式：{0}", args.sT_SubPixInfo.is_SubPix));
                // ReturnResultForSubpixel sends EventRes together with the JSON of sT_SubPixInfo;
                // its boolean result chooses the Success or Failure text shown in the UI.
                UpdateRecv(string.Format("{0}{1}！", GetLanguageString("ReturnResultToCorrectionClient")
                    , (_CorrectionTransactor.ReturnResultForSubpixel(args.EventRes, Newtonsoft.Json.JsonConvert.SerializeObject(args.sT_SubPixInfo), recvRequestEventArgs)) ? GetLanguageString("Success") : GetLanguageString("Failure")));
                SystemLogCtrl.Info("End");
            }
        }
        #endregion

        /// <summary>
        /// 从带亚像素的结构体中取出原始结构体
        /// </summary>
        /// <param name="hWDisplaySubPixelParameter"></param>
        /// <returns></returns>
        HWDisplayParameterPattern CastSubToUsual(HWDisplaySubPixelParameterPattern hWDisplaySubPixelParameter)
        {
            // The table is built again on every call, and each lambda captures the argument; only
            // the entry for the requested mode is run. Example for HalfPixel16: DisplayRectInfo
            // (10,20,30,40) becomes (20,40,60,80), and the intervals stay as they are.
            var dicSubMethod = new Dictionary<SubpixelLightPointMode, Func<Tuple<Rectangle, int, int>>>
                  {
                      {SubpixelLightPointMode.HalfPixel16, ()=>{    return new Tuple<Rectangle, int, int>(                                                                                                  
                           new Rectangle(hWDisplaySubPixelParameter.DisplayRectInfo.X*2,hWDisplaySubPixelParameter.DisplayRectInfo.Y*2,hWDisplaySubPixelParameter.DisplayRectInfo.Width*2,hWDisplaySubPixelParameter.DisplayRectInfo.Height*2),// L4L-02MD, L4L-02ND
                           hWDisplaySubPixelParameter.IntervalPixelsX,hWDisplaySubPixelParameter.IntervalPixelsY);}},

                     {SubpixelLightPointMode.L2_Mode_1, ()=>{    return new Tuple<Rectangle, int, int>(                                                                                                              
                           new Rectangle(hWDisplaySubPixelParameter.DisplayRectInfo.X*2,hWDisplaySubPixelParameter.DisplayRectInfo.Y,hWDisplaySubPixelParameter.DisplayRectInfo.Width*2,hWDisplaySubPixelParameter.DisplayRectInfo.Height), // 2合1尺寸：横向翻倍、纵向不变
                           hWDisplaySubPixelParameter.IntervalPixelsX*2,hWDisplaySubPixelParameter.IntervalPixelsY);}},// 2合1间距：横向翻倍、纵向不变

                     {SubpixelLightPointMode.L2_Mode_2, ()=>{    return new Tuple<Rectangle, int, int>(                                                                                                              
                           new Rectangle(hWDisplaySubPixelParameter.DisplayRectInfo.X,hWDisplaySubPixelParameter.DisplayRectInfo.Y*2,hWDisplaySubPixelParameter.DisplayRectInfo.Width,hWDisplaySubPixelParameter.DisplayRectInfo.Height*2),// 2合1尺寸：横向不变、纵向翻倍
                           hWDisplaySubPixelParameter.IntervalPixelsX,hWDisplaySubPixelParameter.IntervalPixelsY*2);}},// 2合1间距：横向不变、纵向翻倍

                     {SubpixelLightPointMode.L3_Mode_1, ()=>{    return new Tuple<Rectangle, int, int>(                                                                                                              
                           new Rectangle(hWDisplaySubPixelParameter.DisplayRectInfo.X*2,(int)Math.Ceiling(hWDisplaySubPixelParameter.DisplayRectInfo.Y*3.0/2.0),hWDisplaySubPixelParameter.DisplayRectInfo.Width*2,(int)Math.Ceiling(hWDisplaySubPixelParameter.DisplayRectInfo.Height*3.0/2.0)),// 3合1尺寸：横向翻倍、纵向1.5倍
                           hWDisplaySubPixelParameter.IntervalPixelsX*2,Convert.ToInt32(Math.Ceiling(hWDisplaySubPixelParameter.IntervalPixelsY*3.0/2.0)));}},// 3合1间距：横向翻倍、纵向1.5倍

                     {SubpixelLightPointMode.L3_Mode_2, ()=>{    return new Tuple<Rectangle, int, int>(                                                                                                              
                           new Rectangle(hWDisplaySubPixelParameter.DisplayRectInfo.X,hWDisplaySubPixelParameter.DisplayRectInfo.Y*3,hWDisplaySubPixelParameter.DisplayRectInfo.Width,hWDisplaySubPixelParameter.DisplayRectInfo.Height*3),// 3合1尺寸：横向不变、纵向3倍
                           hWDisplaySubPixelParameter.IntervalPixelsX,hWDisplaySubPixelParameter.IntervalPixelsY*3);}},// 3合1间距：横向不变、纵向3倍
                  };
            // Only the five modes in the table are handled; any other SubpixelLightPointMode makes
            // the indexer throw KeyNotFoundException. Example for L3_Mode_1 with Y=5, Height=7 and
            // IntervalPixelsY=3: Y becomes ceil(7.5)=8, Height becomes ceil(10.5)=11 and
            // IntervalPixelsY becomes ceil(4.5)=5, while X, Width and IntervalPixelsX double.
            var tuple  = dicSubMethod[hWDisplaySubPixelParameter.ST_SubPixInfo.SubpixelLightPointMode]();
            // The brightness values and Position are copied unchanged, the scaled rectangle and
            // intervals come from the table, and PatternType is always set to Pattern_1, whatever
            // pattern the sub-pixel request asked for.
            HWDisplayParameterPattern oldStruct = new HWDisplayParameterPattern()
            {
                RedBrightValue = hWDisplaySubPixelParameter.RedBrightValue,
                GreenBrightValue = hWDisplaySubPixelParameter.GreenBrightValue,
                BlueBrightValue = hWDisplaySubPixelParameter.BlueBrightValue,
                BrightValue = hWDisplaySubPixelParameter.BrightValue,
                DisplayRectInfo = tuple.Item1,
                IntervalPixelsX = tuple.Item2,
                IntervalPixelsY = tuple.Item3,
                PatternType = DisplayPatternType.Pattern_1,
                Position=hWDisplaySubPixelParameter.Position
            };
            return oldStruct;
        }
    }

    #endregion _CorrectionTransactor 相关事件
}

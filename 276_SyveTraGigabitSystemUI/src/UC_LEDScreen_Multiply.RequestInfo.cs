using System;
using Nova.IO.Port;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Nova.Windows.Forms;
using Nova.Equipment;
using Nova.Message.Common;
using SyveTra.Message.Client;

using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Nova.Equipment.Protocol.TGProtocol;
using MathNet.Numerics.LinearAlgebra;
using WinterOlympicsOperate = Nova.SampleFrameWork.Utilities.Helper;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_Multiply : UC_ScreenConfigBase
    {
        /// <summary>
        /// 请求结果定义
        /// 1.当设置CommResult为正确，但AckCode返回时错误时，
        ///         说明信号正常，这个语句主要用于读发送卡版本
        /// 2.当设置AckCode为正确，但CommResult返回时错误时，
        ///         说明信号异常，这个语句主要用于读发送卡版本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestinfo(object sender, CompletePackageRequestEventArgs e)
        {
            // Replies arrive on the proxy's thread. Invoke re-runs this handler on the UI thread,
            // because the handler touches controls and portListInfo.
            if (InvokeRequired == true)
            {
                CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(CompleteRequestinfo);
                this.Invoke(handler, new object[] { sender, e });
            }
            else
            {
                // A reply without a request cannot be placed in the walk, so it is dropped. Note
                // that this also stops the walk with no further request sent.
                if (e.Request != null)
                {
                    string strTag = e.Request.Tag;
                    RequestInfoComplete(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, strTag, e.Request);
                }
            }
        }

        private int GetPortCount(NSCardType hwDeviceType)
        {
            int PortCount = CustomTransform.GetPortNumber(hwDeviceType);
            if (SenderProp != null && SenderProp.IsSerdes)
            {
                PortCount = CustomTransform.GetSerdesNumber(hwDeviceType);
            }
            return PortCount;
        }

        /// <summary>
        /// 请求结果通知
        /// 1.当设置CommResult为正确，但AckCode返回时错误时，
        ///         说明信号正常，这个语句主要用于读发送卡版本
        /// 2.当设置AckCode为正确，但CommResult返回时错误时，
        ///         说明信号异常，这个语句主要用于读发送卡版本
        /// </summary>
        /// <param name="packRes"></param>
        private void RequestInfoComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase pack)
        {
            // Any failed or unconfirmed reply ends the walk along the current port. The receiving
            // card that failed to answer is taken as one past the last card on that port. So on
            // failure, ScanBoardAddr holds the number of cards found there, and zero means the
            // port is empty. On success the walk moves on to the next card on the same port.
            if (ackType != AckResults.OK || comRes != CommResults.OK || packageRes != PackageResults.ok)
            {

                        //加入列表
                if (pack.ScanBoardAddr >= 1)
                {
                    EquipmentStateInfo info = new EquipmentStateInfo()
                    {
                        SenderIndex = pack.DesAddr,
                        PortIndex = pack.PortAddr,
                        ScandBordCount = pack.ScanBoardAddr
                    };
                    portListInfo.Add(info);
                }
                //读数量
                string[] strSment = pack.UserToken.ToString().Split(',');
                int senderCount = int.Parse(strSment[0]);
                int portCount = int.Parse(strSment[1]);

                int desAdd = pack.DesAddr;
                // DesAddr counts up from zero, so the walk ends once DesAddr reaches senderCount.
                // With senderCount 2 and portCount 4, it probes sender 0 ports 0-3, then sender 1
                // ports 0-3, then sender 2 port 0. That last request fails, since no such sender
                // exists, and so it closes the walk.
                if (pack.DesAddr < senderCount)
                {
                    // After the last port of a sender, the walk moves to port 0 of the next
                    // sender. Every new port starts again at receiving card 0.
                    if (pack.PortAddr < portCount - 1)
                    {
                        PackageRequestReadData PackReadGamma0 = TGProtocolParser.ReadGamma(pack.PortName, pack.DesAddr, (byte)(pack.PortAddr + 1), 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ScandBordWorkState", null, CompleteRequestinfo);
                        PackReadGamma0.UserToken = pack.UserToken;
                        this._serverProxy.SendRequestReadData(PackReadGamma0);
                    }
                    else
                    {
                        PackageRequestReadData PackReadGamma0 = TGProtocolParser.ReadGamma(pack.PortName, (byte)(pack.DesAddr + 1), 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ScandBordWorkState", null, CompleteRequestinfo);
                        PackReadGamma0.UserToken = pack.UserToken;
                        this._serverProxy.SendRequestReadData(PackReadGamma0);
                    }
                    //继续读取下一个端口数量
                }
                else
                {
                    //关闭窗体
                    this.CloseProcessForm();
                    //创建信息确认窗体
                    if (portListInfo != null && portListInfo.Count > 0)
                    {
                        // The port count passed to the dialog depends on whether the sender works
                        // in serdes mode and on its load selection, so the layout matches what the
                        // card really exposes.
                        int PortCount = GetPortCount(_hwDeviceType);
                        if (SenderProp != null)
                        {
                            PortCount = CustomTransform.UpdatePortCount(PortCount, _hwDeviceType, SenderProp.LoadSelect);
                        }
                        using (Frm_ScanbdCoutInfo frm = new Frm_ScanbdCoutInfo(portListInfo, Form_LEDScreenConfig.HWSenderCount, PortCount))
                        {
                            frm.ShowInTaskbar = false;
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog(this.ParentForm);
                        }
                    }
                    else
                    {
                        string strTemp = string.Empty;
                        if (!CustomTransform.GetLanguageString("ReadNoScanerCount", _hsLangTable, out strTemp))
                        {
                            strTemp = "当前没有连接接收卡!";
                        }
                        ShowCustomMessage(this.ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    // Port tooltips on standard screens are cleared once the count is done, so
                    // they no longer show stale values.
                    if (_ledScreenList != null)
                    {
                        foreach (var LedScreen in _ledScreenList)
                        {
                            if (LedScreen != null && LedScreen.UcLedScreenDic.Value[LEDDisplyType.StandardType] is UC_LEDScreen_Standard)
                            {
                                (LedScreen.UcLedScreenDic.Value[LEDDisplyType.StandardType] as UC_LEDScreen_Standard).ClearPortToolTip();
                            }
                        }
                    }
                }
                // Without this return, a failed reply would also queue a read of the next card and
                // start a second walk alongside the first.
                return;
            }
            //读接收卡以及其版本信息
            PackageRequestReadData PackReadGamma = TGProtocolParser.ReadGamma(pack.PortName, pack.DesAddr, pack.PortAddr, (ushort)(pack.ScanBoardAddr + 1), CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ScandBordWorkState", null, CompleteRequestinfo);
            PackReadGamma.UserToken = pack.UserToken;
            this._serverProxy.SendRequestReadData(PackReadGamma);
        }
        public void SetLastSettingEnabledValue(bool enabledValue)
        {
            crystalButton_lastSetting.Enabled = enabledValue;
        }
        private void crystalButtonTest_Click(object sender, EventArgs e)
        {
            // If the selected port has a known equipment list, its entry count is used as the
            // sender count. Otherwise the count comes from the hardware settings.
            if (_serverProxy != null && _serverProxy.EquipmentTable != null && _serverProxy.EquipmentTable.Count > 0 && _serverProxy.EquipmentTable.ContainsKey(SelectedPortName))
            {
                _frmScreenAutoTest = new FrmScreenAutoTest(_serverProxy, SelectedPortName, _serverProxy.EquipmentTable[SelectedPortName].EquipmentInfoList.Count, Form_LEDScreenConfig.HWPortCount);
            }
            else
            {
                _frmScreenAutoTest = new FrmScreenAutoTest(_serverProxy, SelectedPortName, Form_LEDScreenConfig.HWSenderCount, Form_LEDScreenConfig.HWPortCount);
            }
            _frmScreenAutoTest.UpdateLanguage(Form_LEDScreenConfig.LanguageFileName, Form_LEDScreenConfig.ProxyLangName);
            _frmScreenAutoTest.Activate();
            _frmScreenAutoTest.BringToFront();
            _frmScreenAutoTest.ShowDialog();
        }
#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.OpenScreenFile.cs holds fuller
        private void crystalButton1Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            string strTemp = string.Empty;
            if (!CustomTransform.GetLanguageString("ScreenConfigFile", _hsLangTable, out strTemp))
            {
                strTemp = "屏体信息文件";
            }
            ofd.Filter = strTemp + "(*.scr)|*.scr";

            if (ofd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
        
            _oldDisplayList = new List<ILEDDisplayInfo>();
            _screenInfoAccessor = new SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor.ScreenInfoAccessor(this._serverProxy, _hwDeviceType, _selectedPortName);
            GraphicsDVIPortInfo dviPortInfo = new GraphicsDVIPortInfo();
            List<SenderModulationInfo> senderModulationInfoList = new List<SenderModulationInfo>();
            if (!_screenInfoAccessor.LoadDviScreenInfoFromFile(ofd.FileName, ref _oldDisplayList, ref dviPortInfo, ref senderModulationInfoList)) //读取旧的屏体信息
            {
                strTemp = string.Empty;
                if (!CustomTransform.GetLanguageString("LoadScreenInfoFault", _hsLangTable, out strTemp))
                {
                    strTemp = "加载屏体信息文件失败！";
                }

                this.ShowCustomMessage(ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            //屏体配置文件解析
            if (_oldDisplayList != null && _oldDisplayList.Count > 0)
            {
                // The cabinet files are read on a worker thread, while the UI thread shows the
                // progress form below. The worker closes that form when it finishes. The success
                // message and RefreshUI further down do not wait for this task.
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                    for (int i = 0; i < _oldDisplayList.Count; i++)
                    {
                        if (_oldDisplayList[i] is ComplexLEDDisplayInfo)
                        {
                            string fullName = ofd.FileName;
                            string rcfgxName = Path.GetFileNameWithoutExtension(fullName);
                            //箱体文件存储路径
                            string cascadeReceiveCardFileName = Path.Combine(Path.GetDirectoryName(fullName), rcfgxName);

                            if (Directory.Exists(cascadeReceiveCardFileName))
                            {
                                var regionInfoList = (_oldDisplayList[i] as ComplexLEDDisplayInfo).ScanBoardRegionInfoList;
                                if (regionInfoList != null && regionInfoList.Count > 0)
                                {
                                    ScanBoardProperty prop = null;
                                    string errorText = string.Empty;

                                    string[] files = Directory.GetFiles(cascadeReceiveCardFileName);

                                    for (int j = 0; j < regionInfoList.Count; j++)
                                    {
                                        string strCurrentInfo;
                                        if (!CustomTransform.GetLanguageString("pro_boxLoadingNumber", _hsLangTable, out strCurrentInfo))
                                        {
                                            strCurrentInfo = "屏幕【{0}】一共【{1}】个箱体，正在加载第【{2}】个箱体参数;";
                                        }
                                        strCurrentInfo = string.Format(strCurrentInfo, (i+1), regionInfoList.Count.ToString(), (j + 1).ToString());
                                        this.ResetProcessFormText(strCurrentInfo);
                                        ScanBoardRegionInfo scanBoardRegionInfo = regionInfoList[j];
                                        // Regions that already carry screen points are kept as
                                        // they are, and their cabinet file is not read again.
                                        if (scanBoardRegionInfo.ScreenPointList == null || scanBoardRegionInfo.ScreenPointList.Count <= 0)
                                        {
                                            string actureName = GetActureName(files, scanBoardRegionInfo);
                                            if (RcfgxOperation.GetScanBordInfo(Path.Combine(cascadeReceiveCardFileName, actureName), _hsLangTable, out errorText, out prop))
                                            {
                                                scanBoardRegionInfo.ScanBoardProperty = prop;
                                                string strPropertyLoad;
                                                if (!CustomTransform.GetLanguageString("pro_readPropertySuccess", _hsLangTable, out strPropertyLoad))
                                                {
                                                    strPropertyLoad = "读取接收卡属性成功;";
                                                }
                                                strCurrentInfo = strCurrentInfo + strPropertyLoad;
                                                this.ResetProcessFormText(strCurrentInfo);
                                                // Only a non-empty coordinate string is turned into
                                                // screen points. When it is empty, the region keeps
                                                // its empty point list and only a notice is shown.
                                                if (!string.IsNullOrEmpty(prop.CoordinateForCabinetJsonStr))
                                                {
                                                    string strProLoad;
                                                    if (!CustomTransform.GetLanguageString("pro_loadPropertySuccess", _hsLangTable, out strProLoad))
                                                    {
                                                        strProLoad = "加载接收卡属性成功;";
                                                    }
                                                    strCurrentInfo = strCurrentInfo + strProLoad;
                                                    this.ResetProcessFormText(strCurrentInfo);
                                                    // The JSON maps int to int to a list of points. The
                                                    // transform turns it into grids of 2-element
                                                    // vectors, one grid per cabinet.
                                                    try
                                                    {
                                                    Dictionary<int, Dictionary<int, List<Point>>> propertyDict = JsonConvert.DeserializeObject<Dictionary<int, Dictionary<int, List<Point>>>>(prop.CoordinateForCabinetJsonStr);
                                                    List<Vector<double>[,]> cordConstructList = WinterOlympicsOperate.ConcreteOperate.CoordinateConstructTransform(propertyDict);

                                                    List<Point> pointList = new List<Point>();

                                                    foreach (var item in cordConstructList)
                                                    {
                                                        int cabinetWidth = item.GetLength(0);
                                                        int cabinetHeight = item.GetLength(1);

                                                        for (int cw = 0; cw < cabinetWidth; cw++)
                                                        {
                                                            for (int ch = 0; ch < cabinetHeight; ch++)
                                                            {
                                                                // A -1 in either coordinate marks a grid cell with
                                                                // no pixel, so such cells are skipped.
                                                                if (item[cw, ch][0] != -1 && item[cw, ch][1] != -1)
                                                                {
                                                                    // Coordinates are rounded half away from zero, so
                                                                    // 2.5 becomes 3 and -2.5 becomes -3. The default
                                                                    // banker's rounding would give 2 and -2.
                                                                    int x = (int)Math.Round(item[cw, ch][0], MidpointRounding.AwayFromZero);
                                                                    int y = (int)Math.Round(item[cw, ch][1], MidpointRounding.AwayFromZero);
                                                                    pointList.Add(new Point(x, y));
                                                                }
                                                            }
                                                        }
                                                    }
                                                    scanBoardRegionInfo.ScreenPointList = pointList;
                                                    }
                                                    catch (Exception)
                                                    {
                                                        string strProFail;
                                                        if (!CustomTransform.GetLanguageString("pro_readPropertyFail", _hsLangTable, out strProFail))
                                                        {
                                                            strProFail = "读取接收卡属性失败;";
                                                        }
                                                        strCurrentInfo = strCurrentInfo + strProFail;
                                                        this.ResetProcessFormText(strCurrentInfo);
                                                    }
                                                }
                                                else
                                                {
                                                    string strProperty;
                                                    if (!CustomTransform.GetLanguageString("pro_propertyIsNull", _hsLangTable, out strProperty))
                                                    {
                                                        strProperty = "接收卡属性：图像点集合为空;";
                                                    }
                                                    strCurrentInfo = strCurrentInfo + strProperty;
                                                    this.ResetProcessFormText(strCurrentInfo);
                                                }
                                            }
                                            else
                                            {
                                                string strProFail;
                                                if (!CustomTransform.GetLanguageString("pro_readPropertyFail", _hsLangTable, out strProFail))
                                                {
                                                    strProFail = "读取接收卡属性失败;";
                                                }
                                                strCurrentInfo = strCurrentInfo + strProFail;
                                                this.ResetProcessFormText(strCurrentInfo);
                                            }
                                            // The short pause spaces out the progress text updates
                                            // between cabinets.
                                            Thread.Sleep(20);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    }
                    finally
                    {
                        this.CloseProcessForm();
                    }
                });

                string strTemp1 = string.Empty;
                if (!CustomTransform.GetLanguageString("pro_boxLoading", _hsLangTable, out strTemp1))
                {
                    strTemp1 = "正在加载箱体参数，请稍后……";
                }

                this.ShowProcessForm(strTemp1, true);
            }

            // When splitter data is present, it is kept for confirmation, but the load stops after
            // the notice. RefreshUI and the success message are skipped.
            if (senderModulationInfoList != null && senderModulationInfoList.Count > 0)
            {
                //保存分线器SenderModulation信息，点击确认时赋值
                this.SenderModulationInfoList = senderModulationInfoList;

                string str = string.Empty;
                if (!CustomTransform.GetLanguageString("CanHasSenderModulatio", _hsLangTable, out str))
                {
                    str = "本版本软件不支持分线器功能，如果要使用该功能，请使用以前版本!";
                }
                this.ShowCustomMessage(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }

            strTemp = string.Empty;
            if (!CustomTransform.GetLanguageString("LoadScreenInfoSuccessful", _hsLangTable, out strTemp))
            {
                strTemp = "加载屏体信息文件成功！";
            }

            this.ShowCustomMessage(ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Information);

            //更新DisplayList
            this.RefreshUI();

            //更新语言
            this.UpdateLanguage(Form_LEDScreenConfig.LanguageFileName, Form_LEDScreenConfig.ProxyLangName);
        }
#endif

        /// <summary>
        /// 获取真实的文件名
        /// </summary>
        /// <param name="files">文件集合或文件名</param>
        /// <param name="scanBoardRegionInfo">屏幕区域信息</param>
        /// <returns></returns>
        private string GetActureName(string[] files, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // If no file matches, the empty name is returned. The caller then combines it with the
            // folder path, and reading that path fails for this region.
            string name = "";

            // Files are named with 1-based indices as sender-port-connect. For example,
            // SenderIndex 0, PortIndex 2 and ConnectIndex 4 give the name "1-3-5".
            string tagName = (scanBoardRegionInfo.SenderIndex + 1).ToString() + "-" + (scanBoardRegionInfo.PortIndex + 1).ToString() + "-" + (scanBoardRegionInfo.ConnectIndex + 1).ToString();

            for (int i = 0; i < files.Length; i++)
            {
                string fileFullName = Path.GetFileNameWithoutExtension(files[i]);
                // A single trailing underscore is dropped, so "1-3-5_" still matches "1-3-5".
                if (fileFullName.LastIndexOf("_") == (fileFullName.Length - 1))
                {
                    fileFullName = fileFullName.Substring(0, fileFullName.Length - 1);
                }
                if (fileFullName.Equals(tagName))
                {
                    name = Path.GetFileName(files[i]);
                    break;
                }
                else if (fileFullName.Length > (tagName.Length + 1))
                {
                    // The tag must be followed by an underscore, so "1-3-5" does not match
                    // "1-3-50_x".
                    if (fileFullName.IndexOf(tagName + "_") == 0)
                    {
                        name = Path.GetFileName(files[i]);
                        scanBoardRegionInfo.RcfgxName = fileFullName.Substring(tagName.Length + 1);
                        break;
                    }
                }
            }

            return name;
        }

        private void checkBox_IsSupportHigh_CheckedChanged(object sender, EventArgs e)
        {
            // High-load mode is broadcast to every sender, port and receiving card on the selected
            // port. Checked writes 0x04 to the work-mode address, and any other state writes 0x00.
            if (checkBox_IsSupportHigh.CheckState == CheckState.Checked)
            {
                SyveTra.GigabitSystem.HWConfigAccessor.CommonMarsTransportOperate.CommonSendCommand(_serverProxy, _selectedPortName, DeviceTypes.Sender,
                    new ScanBoardPosition() { SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS, PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS },
                    AddressMapping.SystemWorkMode, "SetMapping", new byte[] { 0x04 });
            }
            else
            {
                SyveTra.GigabitSystem.HWConfigAccessor.CommonMarsTransportOperate.CommonSendCommand(_serverProxy, _selectedPortName, DeviceTypes.Sender,
                    new ScanBoardPosition() { SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS, PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS },
                    AddressMapping.SystemWorkMode, "SetMapping", new byte[] { 0x00 });
            }
        }

        /// <summary>
        /// 是否支持此功能
        /// </summary>
        /// <returns></returns>
        private bool IsSupportLoad()
        {
            // Only sender index 0 on the selected port is asked whether it supports this function.
            return SyveTra.GigabitSystem.HWConfigAccessor.Accessors.FunctionListAccessor.IsSenderFunctionSupport(SenderFunctionListEnum.BiggerLoad, this._selectedPortName, 0);
        }

        private void VisibK16(bool visibFalse)
        {
            checkBox_IsSupportHigh.Visible = visibFalse;
            label_MaxLoad.Visible = visibFalse;
            cbm_OnePortMaxLoad.Visible = visibFalse;
        }

#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.OpenScreenFile.cs holds fuller
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#endif
    }
}

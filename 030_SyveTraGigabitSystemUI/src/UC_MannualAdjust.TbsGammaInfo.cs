using System;
using Global = LCT.Global.Global;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LCT.DataManager;
using LCT.DataManager.TGDataManager;
using LCT.Utils.Models;
using Nova.Control.GammaAdjust;
using SyveTra.Common.Gamma;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Common.Other;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MannualAdjust : UserControl
    {

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.GammaTable.cs holds
        /// <summary>
        ///     根据帧率设置调节Gamm的模式
        /// </summary>
        /// <param name="hDEnable"></param>
        private void SetAdjustGammaMode(HDEnableMode hDEnable)
        {
            // Frame rates other than 240 Hz, 165 Hz and 120 Hz fall through to Normal.
            if (hDEnable == HDEnableMode.Mars240Hz || hDEnable == HDEnableMode.Hz165)   //240Hz调16bitGamma
            {
                GammaCurve.AdjustGammaMode = GammaMode.Bit16;
                return;
            }
            if (hDEnable == HDEnableMode.Mars120Hz)
            {
                GammaCurve.AdjustGammaMode = GammaMode.Bit16Hz120;
                return;
            }

            GammaCurve.AdjustGammaMode = GammaMode.Normal;   //调18bitGamma
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.GammaTable.cs holds
        private void checkBox_GammaBright_MouseHover(object sender, EventArgs e)
        {
            // The tooltip text is looked up again from the language resources on each hover.
            var text = FrmMain_DisplayAdjustment.GetLangControlText("toolTipGammaLink", "");

            toolTip_ShowOperate.SetToolTip(checkBox_GammaBright, text);
        }
#endif

        /// <summary>
        /// 更新UI界面上tbsGamma相关属性
        /// </summary>
        private void UpdateTBSGammaUI()
        {
            // The slider shows the 22-bit-open slope when Enable22BitModel is set and the closed
            // slope otherwise. The value must lie within the slider's range.
            int lowGrey = _scanBoardProp.Enable22BitModel ? _scanBoardProp.LowGrayXbitOpen : _scanBoardProp.LowGrayXbitClose;
            if (InvokeRequired)
            {
                // Marshals the update to the UI thread. This block and the direct-call block below
                // must be kept the same.
                hScrollBar_GammaValue.Invoke((MethodInvoker)(() =>
                {
                    hScrollBar_LowGreyPull.Value = lowGrey;
                    label_LowGreyNum.Text = ConverthGradeToValue(lowGrey);
                    switch(_distrubuted){
                        case DistrubutedModel.Normal:
                            checkBox_GammaBright.Checked = false;
                            checkBox_GammaBright.Visible = false;
                            break;
                        case DistrubutedModel.Second:
                            checkBox_GammaBright.Checked = false;
                            checkBox_GammaBright.Visible = true;
                            break;
                        case DistrubutedModel.Third:
                        default:
                            checkBox_GammaBright.Checked = false;
                            checkBox_GammaBright.Visible = false;
                            // This moves the panel 30 px up from where it is now, so each call
                            // under Third or default shifts it a further 30 px.
                            panel_defineGamma.Location = new Point(
                                panel_defineGamma.Location.X, panel_defineGamma.Location.Y - 30);
                            break;
                    }
                }));
                return;
            }

            hScrollBar_LowGreyPull.Value = lowGrey;
            label_LowGreyNum.Text = ConverthGradeToValue(lowGrey);

            switch(_distrubuted){
                        case DistrubutedModel.Normal:
                            checkBox_GammaBright.Checked = false;
                            checkBox_GammaBright.Visible = false;
                            break;
                        case DistrubutedModel.Second:
                            checkBox_GammaBright.Checked = false;
                            checkBox_GammaBright.Visible = true;
                            break;
                        case DistrubutedModel.Third:
                        default:
                            checkBox_GammaBright.Checked = false;
                            checkBox_GammaBright.Visible = false;
                            panel_defineGamma.Location = new Point(
                                panel_defineGamma.Location.X, panel_defineGamma.Location.Y - 30);
                            break;
                    }

        }
        private void BeginTbsGammaOperate()
        {
            _grayDepth[0] = _scanBoardProp.GrayDepth;
            // The second depth entry is always 18, whatever the panel depth is.
            _grayDepth[1] = 18;

            // The gamma slider is held in tenths, so a value of 22 gives gamma 2.2.
            var parameter = new GammaParameter
            {
                gamma = hScrollBar_GammaValue.Value / 10.0f,
                input_source_bit = -1, // -1 code 8 : code 10
                data_path_bit_depth = -1, // -1 16: 18 
                panel_bit_depth = _scanBoardProp.GrayDepth, // 16 or 18 
                lumratio = _useBrightNum ? Math.Round((double)(hScrollBar_BrightValue.Value * MaxBrightPercent / MaxFixeledBrightValue), 1) / 100.0 : 1,
                lowgray_set = ConvertLowGreyPullGrade(hScrollBar_LowGreyPull.Value),//低灰斜率，打开22bit时，设置调节板22bit低灰斜率，关闭时设置8bit低灰斜率，关闭22bit时，这个参数要下发0值
                gamma_max = _scanBoardProp.MaxGammaValue,
                precision_gray = _IsOpen22Bit ? 1 : 0,//是否开启低灰优化,22BIT关闭时必须为0
                low_effect = _low_effect,//低灰优化方法
                new_data_path_process = 0,
                gamma_comp = 18 //搬动地址偏移,16或者18
            };
            // The flag is cleared after one use, so later runs send lumratio 1 unless it is set
            // again.
            _useBrightNum = false;
            // Commpleted_Gamma nulls the processor, so a processor with the current parameter is
            // built only after the previous run has completed.
            tbsGammaOperateProcessor = tbsGammaOperateProcessor ?? new PelriVia.TBSGammaOperateProcessor(_curAllScreenPortAddrDic, _serverProxy, parameter, _redundancyInfoDicDic, null)
            {
                ResultFunc = Commpleted_Gamma,
                gray = _grayDepth,
                distrubuted = _distrubuted
            };

            // The sliders stay disabled until Commpleted_Gamma enables them again.
            hScrollBar_GammaValue.Enabled = false;
            hScrollBar_LowGreyPull.Enabled = false;
            hScrollBar_BrightValue.Enabled = false;
            tbsGammaOperateProcessor.Start();


        }

        /// <summary>
        ///     低灰调节等级转数值
        /// </summary>
        /// <param name="grade"></param>
        /// <returns></returns>
        private string ConverthGradeToValue(int grade)
        {
            string value;
            // Grades 0–6 are shown as sixths of 100%. Grade 4 is 4/6, or 66.7%. Any other grade
            // shows 33.3%, the same as grade 2.
            switch (grade)
            {
                case 0:
                    value = "0.0%";
                    break;
                case 1:
                    value = "16.7%";
                    break;
                case 2:
                    value = "33.3%";
                    break;
                case 3:
                    value = "50.0%";
                    break;
                case 4:
                    value = "66.7%";
                    break;
                case 5:
                    value = "83.3%";
                    break;
                case 6:
                    value = "100.0%";
                    break;
                default: value = "33.3%"; break;
            }

            return value;

        }

        /// <summary>
        /// 低灰调节等级转下发值
        /// </summary>
        /// <param name="grade"></param>
        /// <returns></returns>
        private double ConvertLowGreyPullGrade(int grade)
        {
            double value;
            // From grade 1 to 6 the value doubles from 1/32 up to 1. Grade 0 sends 0. Any other
            // grade sends 0.0625, matching the 33.3% shown for it.
            switch (grade)
            {
                case 0:
                    value = 0;
                    break;
                case 1:
                    value = 0.03125;
                    break;
                case 2:
                    value = 0.0625;
                    break;
                case 3:
                    value = 0.125;
                    break;
                case 4:
                    value = 0.25;
                    break;
                case 5:
                    value = 0.5;
                    break;
                case 6:
                    value = 1;
                    break;
                default: value = 0.0625; break;
            }

            return value;
        }

        /// <summary>
        /// 回读上来的Gamma表（byte数组）打印出来到log文件，
        /// 有扩展的fllow下去
        /// </summary>
        /// <param name="readData"></param>
        private void SystemGammaByte(List<byte[]> readData, int address, int addrExp = 0)
        {
            // The file is overwritten on each call and holds only the latest read. The Log folder
            // must exist, or StreamWriter throws.
            var str = System.Windows.Forms.Application.StartupPath + "\\Log\\RereadCustomByteGammaTable.txt";
            StreamWriter sw = new StreamWriter(str, false);

            var num = 0;

            sw.Write($"回读上来的Gamma表（byte数组）！！！");
            sw.Write("\n");
            sw.Write($"地址：" + address.ToString());
            sw.Write("\n");
            sw.Write($"Gamma表按照R、G、B顺序打印！！！");

            int colorType = 0;
            foreach (var readDatum in readData)
            {
                // Every fourth array starts the extension tables, which follow the three base
                // tables in R, G, B order.
                if (colorType >= 3)
                {
                    sw.Write($"扩展Gamma表地址：" + addrExp.ToString());
                    colorType = 0;
                    sw.Write("\n");
                    sw.Write($"以下是扩展Gamma表（高低位分开储存的Gamma表），18bitGamma，8bit视频源，22bit+开启的扩展Gamma表");
                }
                sw.Write("\n");
                sw.Write(@"》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》");
                sw.Write("\n");

                foreach (var eachData in readDatum)
                {
                    sw.Write(eachData.ToString() + "   ");
                    num++;
                    // A line break comes after every 32 values. The counter is not reset per
                    // table, so breaks do not line up with table starts.
                    if (num >= 32)
                    {
                        num = 0;
                        sw.Write("\n");
                    }
                }

                colorType++;
            }
            sw.Close();
            sw.Dispose();
        }

        /// <summary>
        /// 回读上来的Gamma表（int数组）打印出来到log文件
        /// </summary>
        /// <param name="readData"></param>
        private void SystemGammaInt(List<int[]> readData, int address, int addrExp = 0)
        {
            // This is overwritten on each call, like the byte log.
            var str = System.Windows.Forms.Application.StartupPath + "\\Log\\RereadCustomIntGammaTable.txt";
            StreamWriter sw = new StreamWriter(str, false);

            var num = 0;

            sw.Write($"回读上来的Gamma表（int数组）！！！");
            sw.Write("\n");
            sw.Write($"地址：" + address.ToString());
            if (addrExp != 0)
            {
                sw.Write($"扩展Gamma表地址：" + addrExp.ToString());
            }
            sw.Write("\n");
            sw.Write($"Gamma表按照R、G、B顺序打印！！！");


            foreach (var readDatum in readData)
            {
                sw.Write("\n");
                sw.Write(@"》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》");
                sw.Write("\n");

                foreach (var eachData in readDatum)
                {
                    sw.Write(eachData.ToString() + "   ");
                    num++;
                    if (num >= 32)
                    {
                        num = 0;
                        sw.Write("\n");
                    }
                }
            }
            sw.Close();
            sw.Dispose();

        }

        /// <summary>
        ///     获取实际bit调节深度
        /// </summary>
        /// <returns></returns>
        public int GetPanel_Bit_Depth22bitClose()
        {
            byte[] readData;
            foreach (var key in _curAllScreenPortAddrDic.Keys)
            {
                for (var i = 0; i < _curAllScreenPortAddrDic[key].Count; i++)
                {
                    readData = CommonReceiveCommand(_serverProxy, key,
                        _curAllScreenPortAddrDic[key][i].SenderIndex,
                        _curAllScreenPortAddrDic[key][i].PortIndex, 0,
                        AddressMapping.ScannerGrayScaleSeries22bitClose, "GetGrayScaleSeries22bitClose", 1);
                    if (readData != null && readData.Length != 0)
                    {
                        return readData[0];
                    }
                }
            }

            // -1 means no card answered.
            return -1;
        }


        /// <summary>
        ///     获取实际bit调节深度
        /// </summary>
        /// <returns></returns>
        public int GetPanel_Bit_Depth22bitOpen()
        {
            byte[] readData;
            foreach (var key in _curAllScreenPortAddrDic.Keys)
            {
                for (var i = 0; i < _curAllScreenPortAddrDic[key].Count; i++)
                {
                    readData = CommonReceiveCommand(_serverProxy, key,
                        _curAllScreenPortAddrDic[key][i].SenderIndex,
                        _curAllScreenPortAddrDic[key][i].PortIndex, 0,
                        AddressMapping.ScannerGrayScaleSeries22bitOpen, "GetGrayScaleSeries22bitOpen", 1);
                    if (readData != null && readData.Length != 0)
                    {
                        // The top bit is masked off, so the depth read with 22-bit open is 0–127.
                        int value = readData[0]&0x7F;
                        return value;
                    }
                }
            }

            return -1;
        }


        private void Commpleted_Gamma(object e, ResultData resultData)
        {
            SystemLogCtrl.Info("发送TBSGamma完成！");
            var message = "";
            // A missing ResultMsg is logged as a failure message.
            if (resultData.ResultMsg == null)
            {
                message = "Gamma值调节错误，未生效！";
            }
            else
            {
                message = resultData.ResultMsg;
            }
            SystemLogCtrl.Info(resultData.ReplyPackageResult.ToString());
            SystemLogCtrl.Info(message);
            // The processor is stopped and cleared so the next BeginTbsGammaOperate creates a new
            // one.
            tbsGammaOperateProcessor?.Stop();
            tbsGammaOperateProcessor = null;
            if (InvokeRequired)
            {
                hScrollBar_GammaValue.Invoke((MethodInvoker)(() =>
                {
                    hScrollBar_GammaValue.Enabled = true;
                    hScrollBar_LowGreyPull.Enabled = true;
                    hScrollBar_BrightValue.Enabled = true;
                }));
                return;
            }
            hScrollBar_GammaValue.Enabled = true;
            hScrollBar_LowGreyPull.Enabled = true;
            hScrollBar_BrightValue.Enabled = true;
        }

        /// <summary>
        /// 从客户端获取Sanner板功能表，显示分级调节信息
        /// </summary>
        private void GetSannerFunctionList()
        {
            byte[] data;
            foreach (var key in _curAllScreenPortAddrDic.Keys)
            {
                for (var i = 0; i < _curAllScreenPortAddrDic[key].Count; i++)
                {
                    data = CommonReceiveCommand(_serverProxy, key,
                                _curAllScreenPortAddrDic[key][i].SenderIndex,
                                _curAllScreenPortAddrDic[key][i].PortIndex, 0, (int)AddressMapping.ScannerFunctionTableAddr,
                                "GetSannerFunctionList", 64);
                    // Only the first card that answers is used. If none answer, _distrubuted,
                    // _isSuperDrive and IsSupport18BitGammaV2 keep their earlier values.
                    if (data != null && data.Length != 0)
                    {
                        // Bit 0x10 of byte 8 chooses Second over Third, but bit 0x01 of byte 4
                        // overrides both and forces Normal.
                        var distrubuted = (data[8] & 0x10) != 0 ? DistrubutedModel.Second : DistrubutedModel.Third;
                        _distrubuted = (data[4] & 0x01) != 0 ? DistrubutedModel.Normal : distrubuted;
                        _isSuperDrive = (data[11] & 0x40) != 0;
                        _scanBoardProp.IsSupport18BitGammaV2 = (data[15] & 0x02) != 0;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// TGProtocol客户端调试组件上通用接收命令
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="addr">32位，高16位为地址的高16位，低16位为地址的低16位</param>
        /// <param name="strTag"></param>
        /// <param name="replayDataLen"></param>
        /// <returns></returns>
        private byte[] CommonReceiveCommand(ILCTServerBaseProxy serverProxy,
            string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, string strTag,
            int replayDataLen)
        {
            // Blocks the calling thread until the read callback fires or the send is refused, so
            // each hardware read here runs one at a time.
            AutoResetEvent locker = new AutoResetEvent(false);
            // The upper 16 bits of addr go in the addrLo argument and the lower 16 bits in addrHi;
            // keep this pairing in step with what PackageRequestReadData expects.
            ushort addrLo = (ushort)(addr >> 16);
            ushort addrHi = (ushort)(addr & 0xFFFF);
            byte[] data = null;
            var pkgReadData = new PackageRequestReadData(commPort, 0xFE,
                senderIndex, (byte)DeviceTypes.Scanner, portIndex, scanBdIndex, addrLo, addrHi,
                0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, replayDataLen, null,
                (sender, readResult) =>
                {
                    data = (readResult.Request as PackageRequestReadData)?.Data;
                    locker.Set();
                });

            // If the request is not sent, the event is set here so WaitOne returns at once and
            // null is returned.
            if (!serverProxy.SendRequestReadData(pkgReadData))
            {
                locker.Set();
            }

            locker.WaitOne();
            locker.Dispose();
            return data;
        }

        /// <summary>
        /// 获取Sacnner板拷贝Gamma表地址
        /// </summary>
        private List<Tuple<int, int, int, int>> GetCustomGammaAdd()
        {
            // Item1 is the byte length per colour, Item2 the card address, Item3 is 2 or 4, and
            // Item4 is 16, 18 or 24. Item3 and Item4 are passed on to RestoreGammaTable.
            List<Tuple<int, int, int, int>> addrRange = new();
            if (videoSource == GammaSource.BitVideoSource)
            {
                if (_distrubuted == DistrubutedModel.Normal)
                {
                    if (_IsOpen22Bit)
                    {
                        addrRange.Add(new(512,
                        (int)AddressMapping.Scanner8BitVideoSource18BitGammaAddr, 2, 18));
                        addrRange.Add(new(512,
                        (int)AddressMapping.Scanner8BitVideoSource18BitGammaExpAddr, 2, 18));
                    }
                    else
                    {
                        addrRange.Add(new(512,
                     (int)AddressMapping.Scanner8BitVideoSource16BitGammaAddr, 2, 16));
                    }
                }
                else if (_distrubuted == DistrubutedModel.Second)
                {
                    if (_IsOpen22Bit)
                    {
                        addrRange.Add(new(1024, (int)AddressMapping.Scanner8BitVideoSource22BitOpen24BitGammaAddr, 4, 24));
                    }
                    else
                    {
                        addrRange.Add(new(1024, (int)AddressMapping.Scanner8BitVideoSource24BitGammaAddr, 4, 24));
                    }
                }
            }
            else if (videoSource == GammaSource.Bit10VideoSource)
            {
                if (_IsOpen22Bit)
                {
                    // For 10-bit sources, Normal uses 16 or 18 bits and every other distribution
                    // uses 24.
                    addrRange.Add(new(4096,
                    (int)AddressMapping.Scanner10BitVideoSource22BitOpen18Or24BitGammaAddr, 4, _distrubuted == DistrubutedModel.Normal ? 18 : 24));
                }
                else
                {
                    addrRange.Add(new(4096,
                 (int)AddressMapping.Scanner10BitVideoSource16BitOr24BitGammaAddr, 4, _distrubuted == DistrubutedModel.Normal ? 16 : 24));
                }
            }
            else if (videoSource == GammaSource.Bit10HDRVideoSource)
            {
                addrRange.Add(new(4096,
                 (int)AddressMapping.Scanner10BitHDRVideoSource18Or24BitGammaAddr, 4, _distrubuted == DistrubutedModel.Normal ? 18 : 24));
            }

            return addrRange;
        }
        /// <summary>
        /// 获取Sanner板输入视频源格式
        /// </summary>
        public void GetVideoSourceFormat()
        {
            byte[] data;
            foreach (var key in _curAllScreenPortAddrDic.Keys)
            {
                for (var i = 0; i < _curAllScreenPortAddrDic[key].Count; i++)
                {
                    data = CommonReceiveCommand(_serverProxy, key,
                                _curAllScreenPortAddrDic[key][i].SenderIndex,
                                _curAllScreenPortAddrDic[key][i].PortIndex, 0, (int)AddressMapping.ScannerVideoSourceFormatAddr,
                                "GetSannerBit22OpenOrClose", 1);
                    if (data != null && data.Length != 0)
                    {
                        // Only the low nibble picks the source: 0 is the 8-bit source, 1 is the
                        // 10-bit source, and any other value gives Unknown. With Unknown,
                        // GetCustomGammaAdd returns an empty list.
                        byte bitDate = (byte)(data[0] & 0x0F);
                        byte HdrValue = (byte)(data[0] & 0xF0);

                        if (bitDate == 0x00)
                        {
                            videoSource = GammaSource.BitVideoSource;

                        }
                        else if (bitDate == 0x01)
                        {
                            videoSource = (HdrValue & 0x10) != 0 ? GammaSource.Bit10HDRVideoSource : GammaSource.Bit10VideoSource;

                        }
                        else
                        {
                            videoSource = GammaSource.Unknown;
                        }

                        return;
                    }
                }
            }
        }
        public void GetLowGreySlopeValue()
        {
            byte[] data;
            foreach (var key in _curAllScreenPortAddrDic.Keys)
            {
                for (var i = 0; i < _curAllScreenPortAddrDic[key].Count; i++)
                {
                    data = CommonReceiveCommand(_serverProxy, key,
                                _curAllScreenPortAddrDic[key][i].SenderIndex,
                                _curAllScreenPortAddrDic[key][i].PortIndex, 0, AddressMapping.ScannerSoftSpace,
                                "GetLowGreySlopeValue", AddressMapping.ScannerSoftSpaceOccupancy);
                    if (_scanBoardProp != null && data != null && data.Length != 0)
                    {
                        // The whole soft-space block is parsed, and only the four slope and pay
                        // fields are copied. Nothing is copied while _scanBoardProp is null.
                        var value = new Global.GammaLowParams();
                        value.ToArray(data);
                        _scanBoardProp.LowGrayXbitClose = value.LowGrayXbitClose;
                        _scanBoardProp.LowGrayXbitOpen = value.LowGrayXbitOpen;
                        _scanBoardProp.LowPayXbitClose = value.LowPayXbitClose;
                        _scanBoardProp.LowPayXbitOpen = value.LowPayXbitOpen;
                        return;
                    }
                }
            }
        }

        public void GetSuperDriveInfo()
        {
            byte[]? data;
            var scanBdPosition = new ScanBoardPositionNew { ScanBdIndex = 0 };
            foreach (var key in _curAllScreenPortAddrDic.Keys)
            {
                for (var i = 0; i < _curAllScreenPortAddrDic[key].Count; i++)
                {
                    scanBdPosition.SelectedPortName = key;
                    scanBdPosition.SenderIndex =_curAllScreenPortAddrDic[key][i].SenderIndex;
                    scanBdPosition.PortIndex = _curAllScreenPortAddrDic[key][i].PortIndex;
                    data = MarsDataSend.ReceiveCommandByScanner(_serverProxy, 
                     scanBdPosition, AddressMappingScanner.Scanner_SuperDriveStatusAddr, 
                     "GetSuperDriveInfo", AddressMappingScanner.Scanner_SuperDriveStatusAddr_length);
                    // A reply is used only if it has exactly the expected length. Shorter or
                    // longer replies are skipped and the next port is tried.
                    if (panel_abl != null && data != null && data.Length == AddressMappingScanner.Scanner_SuperDriveStatusAddr_length)
                    {
                        // Bytes 1 and 2 hold the gain. Byte 0 is the enable flag, and 0x55 means
                        // on.
                        byte[] gainGrade = new byte[2];
                        Array.Copy(data, 1, gainGrade, 0, 2);
                        // The low 4 bits of the combined gain are dropped before scaling. For
                        // example, a combined value of 2080 gives 2080 >> 4 = 130, and with
                        // _superDriveValue of 100 that is 130%.
                        var driveValue = (int)Math.Round(((CommonHelper.BytesToIntTwo(gainGrade) >> 4) * 100.0f / (_superDriveValue)));
                        SystemLogCtrl.Info($"{nameof(UC_MannualAdjust)} >> {nameof(GetSuperDriveInfo)} >> " +
                                           $"实际亮度增益值：{driveValue}");
                        InitializationABLUI(data[0] == 0x55, driveValue);
                        return;
                    }
                }
            }
        }
        private void InitializationABLUI(bool cheak, int driveValue)
        {
            // This only acts when called from a worker thread, and the call marshals to the UI
            // thread.
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    panel_abl.Visible = true;
                    hScrollBar_abl.Value = MaxOrMinValue(driveValue);
                    label_ablValue.Text = $"({hScrollBar_abl.Value}%)";
                    checkBox_abl.Checked = cheak;
                    hScrollBar_abl.Enabled = cheak;
                }));
            }
        }

        /// <summary>
        /// Clamps the gain to 100–130%. 90 becomes 100, and 150 becomes 130.
        /// </summary>
        private int MaxOrMinValue(int driveValue) {
            if (driveValue < 100) {
                driveValue = 100;
            }
            else if (driveValue > 130) {
                driveValue = 130;
            }
            return driveValue;
        }
        /// <summary>
        /// 自定义Gamma表获取
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, int[]> CustomGammaTable(out List<Tuple<int, int, int, int>> addr)
        {
            addr = new List<Tuple<int, int, int, int>>();
            try
            {
                addr = GetCustomGammaAdd();

                List<byte[]> arrayBytes = new();

                List<int[]> arrayIntR = new();
                // addr.First() throws on an empty list, for example with an Unknown source or an
                // 8-bit source under Third. The catch below then returns null with an empty addr.
                byte[] buffR = new byte[addr.First().Item1];
                byte[] buffG = new byte[addr.First().Item1];
                byte[] buffB = new byte[addr.First().Item1];

                // The table is read as R, G and B blocks one after another, each Item1 bytes long.
                // With Item1 = 512 this reads 1536 bytes, with G at offset 512 and B at 1024.
                byte[] data18 = ReadGammaTableFromScan(addr.First().Item1 * 3, addr.First().Item2);
                // A short or failed read returns null. Callers must handle null as well as a
                // dictionary.
                if (data18.Length != addr.First().Item1 * 3)
                {
                    return null;
                }

                Array.Copy(data18, 0, buffR, 0, addr.First().Item1);
                Array.Copy(data18, addr.First().Item1, buffG, 0, addr.First().Item1);
                Array.Copy(data18, addr.First().Item1 * 2, buffB, 0, addr.First().Item1);
                arrayBytes.Add(buffR);
                arrayBytes.Add(buffG);
                arrayBytes.Add(buffB);

                int[] gammaR, gammaG, gammaB;
                //以下是打开22bit的Gamma表
                if (addr.Count == 2)
                {

                    byte[] buffR_open = new byte[addr.Last().Item1];
                    byte[] buffG_open = new byte[addr.Last().Item1];
                    byte[] buffB_open = new byte[addr.Last().Item1];
                    byte[] data24 = ReadGammaTableFromScan(addr.Last().Item1 * 3, addr.Last().Item2);
                    if (data24.Length != addr.Last().Item1 * 3)
                    {
                        return null;
                    }

                    Array.Copy(data24, 0, buffR_open, 0, addr.First().Item1);
                    Array.Copy(data24, addr.First().Item1, buffG_open, 0, addr.First().Item1);
                    Array.Copy(data24, addr.First().Item1 * 2, buffB_open, 0, addr.First().Item1);
                    arrayBytes.Add(buffR_open);
                    arrayBytes.Add(buffG_open);
                    arrayBytes.Add(buffB_open);

                    SystemGammaByte(arrayBytes, addr.First().Item2, addr.Last().Item2);

                    // The base table's Item3/Item4 are used together with the matching extension
                    // buffer. The extension entry's own Item3/Item4 are not used.
                    gammaR = RestoreGammaTable(buffR, addr.First().Item3, addr.First().Item4, buffR_open);
                    gammaG = RestoreGammaTable(buffG, addr.First().Item3, addr.First().Item4, buffG_open);
                    gammaB = RestoreGammaTable(buffB, addr.First().Item3, addr.First().Item4, buffB_open);

                    arrayIntR.Add(gammaR);
                    arrayIntR.Add(gammaG);
                    arrayIntR.Add(gammaB);

                    SystemGammaInt(arrayIntR, addr.First().Item2, addr.Last().Item2);
                }
                else
                {
                    // With a single entry, Last() is the same tuple as First(), so the byte log
                    // prints no extension header.
                    SystemGammaByte(arrayBytes, addr.First().Item2, addr.Last().Item2);

                    gammaR = RestoreGammaTable(buffR, addr.First().Item3, addr.First().Item4, null);
                    gammaG = RestoreGammaTable(buffG, addr.First().Item3, addr.First().Item4, null);
                    gammaB = RestoreGammaTable(buffB, addr.First().Item3, addr.First().Item4, null);

                    arrayIntR.Add(gammaR);
                    arrayIntR.Add(gammaG);
                    arrayIntR.Add(gammaB);

                    SystemGammaInt(arrayIntR, addr.First().Item2);
                }

                Dictionary<string, int[]> dict = new()
                {
                    { "R", gammaR },
                    { "G", gammaG },
                    { "B", gammaB },
                };

                return dict;
            }
            catch (Exception exception)
            {
                SystemLogCtrl.Error(exception.Message);
                // addr is reset so callers never get back a partly filled address list together
                // with a null result.
                addr = new List<Tuple<int, int, int, int>>();
                return null;
            }
        }
    }
}

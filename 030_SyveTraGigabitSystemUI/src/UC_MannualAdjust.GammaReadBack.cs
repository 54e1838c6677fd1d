using System;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using Nova.Control;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI;
using Nova.Lct.Framework.Common;
using Nova.Message.Common;
using Nova.Message.Data;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.Common.Gamma;
using GammaCoreProcess;
using SyveTra.GigabitSystem;
using PelriVia;
using Newtonsoft.Json;
using SyveTra.GigabitSystem.HardwareFiles;
using System.Collections.Concurrent;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MannualAdjust : UserControl
    {
        #region Gamma值调节

        int[] _grayDepth = new int[2] { 16, 18 };
        public int label_GammaValue_ShowHight = 0;
        /// <summary>
        /// 是否每个网口都有发送Gamma值数据
        /// </summary>
        bool _bGammaSend = false;
#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.TbsGammaInfo.cs holds
        /// <summary>
        /// 更新TBSGammaUI界面
        /// </summary>
        void UpdateTBSGammaUI()
        {
            // Both branches must be kept identical. The marshalled copy runs when called from a
            // worker thread.
            if (InvokeRequired)
            {
                hScrollBar_GammaValue.Invoke(new MethodInvoker(() =>
                {
                      hScrollBar_LowGreyPull.Value = _scanBoardProp.LowGray;
                      label_LowGreyNum.Text = ConverthGradeToValue(_scanBoardProp.LowGray);
                      switch (_distrubuted)
                      {
                          case DistrubutedModel.ByteDataMode:
                              checkBox_GammaBright.Checked = false;
                              checkBox_GammaBright.Visible = false;
                                  break;
                          case DistrubutedModel.FastMode:
                              checkBox_GammaBright.Checked = false;
                              checkBox_GammaBright.Visible = true;
                                  break;
                          default:
                              checkBox_GammaBright.Checked = false;
                              checkBox_GammaBright.Visible = false;
                              // Each pass through the default case shifts the panel up 30 pixels
                              // again, so repeated calls keep moving it.
                              panel_defineGamma.Location = new System.Drawing.Point(panel_defineGamma.Location.X, panel_defineGamma.Location.Y - 30);
                                  break;
                      }
                }));
            }
            else
            {
                  hScrollBar_LowGreyPull.Value = _scanBoardProp.LowGray;
                  label_LowGreyNum.Text = ConverthGradeToValue(_scanBoardProp.LowGray);
                  switch (_distrubuted)
                  {
                      case DistrubutedModel.ByteDataMode:
                          checkBox_GammaBright.Checked = false;
                          checkBox_GammaBright.Visible = false;
                              break;
                      case DistrubutedModel.FastMode:
                          checkBox_GammaBright.Checked = false;
                          checkBox_GammaBright.Visible = true;
                              break;
                      default:
                          checkBox_GammaBright.Checked = false;
                          checkBox_GammaBright.Visible = false;
                          panel_defineGamma.Location = new System.Drawing.Point(panel_defineGamma.Location.X, panel_defineGamma.Location.Y - 30);
                              break;
                  }
            }
        }
#endif

        TBSGammaOperateProcessor tbsGammaOperateProcessor = null;
#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.TbsGammaInfo.cs holds
        void BeginTbsGammaOperate()
        {
            //TBSGamma参数
            _grayDepth[0] = _scanBoardProp.GrayDepth;
            // The second depth is fixed at 18 whatever the board reports.
            _grayDepth[1] = 18;
            SyveTra.Common.Gamma.GammaParameter gammaParameter = new SyveTra.Common.Gamma.GammaParameter()
            {
                gamma = hScrollBar_GammaValue.Value / 10f,
                input_source_bit = -1,
                data_path_bit_depth = -1,
                panel_bit_depth = _scanBoardProp.GrayDepth,
                lumratio = _useBrightNum ? System.Math.Round(hScrollBar_BrightValue.Value * MaxBrightPercent / MaxFixeledBrightValue, 1) / 100 : 1,//亮度比例
                lowgray_set = ConvertLowGreyPullGrade(hScrollBar_LowGreyPull.Value),
                gamma_max = _scanBoardProp.MaxGammaValue,
                precision_gray = _IsOpen22Bit ? 1 : 0,
                low_effect = _low_effect,
                new_data_path_process = 0,
            };
        // The bright flag is one-shot, consumed by this send only.
        _useBrightNum = false;

            // An existing processor is reused with its original parameters. New values take effect
            // only after Commpleted_Gamma clears it.
            if (tbsGammaOperateProcessor == null)
            {
                tbsGammaOperateProcessor = new TBSGammaOperateProcessor(_curAllScreenPortAddrDic,
                _serverProxy,
                gammaParameter,
                _redundancyInfoDicDic,                                
                null)
                {
                    gray = _grayDepth,
                    distrubuted = _distrubuted,
                };
                tbsGammaOperateProcessor.ResultFunc = Commpleted_Gamma;
            }
            // The sliders stay disabled until Commpleted_Gamma re-enables them, which prevents a
            // second send overlapping this one.
            hScrollBar_GammaValue.Enabled = false;
            hScrollBar_LowGreyPull.Enabled = false;
            hScrollBar_BrightValue.Enabled = false;
            tbsGammaOperateProcessor.Start();
        }
#endif
#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.TbsGammaInfo.cs holds
       /// <summary>
       /// Maps slider grade 0–6 to a label in sixths (grade 2 → 33.3%). It must stay aligned with
       /// ConvertLowGreyPullGrade, and out-of-range grades show the grade 2 label.
       /// </summary>
       string ConverthGradeToValue(int grade)
        {
            string percent;
            if (grade == 0)//0
            {
                percent = "0.0%";
            }
            else if (grade == 1)//0.03125
            {
                percent = "16.7%";
            }
            else if (grade == 2)//0.0625
            {
                percent = "33.3%";
            }
            else if (grade == 3)//0.125
            {
                percent = "50.0%";
            }
            else if (grade == 4)//0.25
            {
                percent = "66.7%";
            }
            else if (grade == 5)//0.5
            {
                percent = "83.3%";
            }
            else if (grade == 6)//1
            {
                percent = "100.0%";
            }
           else
            {
                percent = "33.3%";
            }
            return percent;
        }
#endif
#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.TbsGammaInfo.cs holds
       /// <summary>
       /// Grade n ≥ 1 gives 2^(n-6), so grade 3 → 0.125. Out-of-range grades fall back to the grade
       /// 2 value, 0.0625.
       /// </summary>
       double ConvertLowGreyPullGrade(int grade)
        {
            double percent;
            if (grade == 0)//0
            {
                percent = 0;
            }
            else if (grade == 1)//0.03125
            {
                percent = 0.03125;
            }
            else if (grade == 2)//0.0625
            {
                percent = 0.0625;
            }
            else if (grade == 3)//0.125
            {
                percent = 0.125;
            }
            else if (grade == 4)//0.25
            {
                percent = 0.25;
            }
            else if (grade == 5)//0.5
            {
                percent = 0.5;
            }
            else if (grade == 6)//1
            {
                percent = 1;
            }
            else
            {
                percent = 0.0625;
            }
            return percent;
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.TbsGammaInfo.cs holds
        /// <summary>
        /// 将自定义gamma表输出到文档上
        /// </summary>
        /// <param name="readData"></param>
        /// <param name="address"></param>
        /// <param name="addrExp"></param>
        void SystemGammaByte(List<byte[]> readData, int address, int addrExp = 0)
        {
            // The file is overwritten on each read-back and the Log folder must already exist. A
            // write error is caught by CustomGammaTable.
            string path = System.Windows.Forms.Application.StartupPath + "\\Log\\RereadCustomByteGammaTable.txt";
            StreamWriter writer = new StreamWriter(path, false);

            int index1 = 0;
            writer.Write("回读上来的Gamma表（byte数组）！！！");
            writer.Write("\n");
            writer.Write("地址：" + address.ToString());
            writer.Write("\n");
            writer.Write("Gamma表按照R、G、B顺序打印！！！");
            int i = 0;
            foreach (var item in readData)
            {
                // The first three arrays are the main R, G and B tables, and any after them are
                // the expansion tables.
                if (i >= 3)
                {
                    writer.Write("扩展Gamma表地址：" + addrExp.ToString());
                    i = 0;
                    writer.Write("\n");
                    writer.Write("以下是扩展Gamma表（高低位分开储存的Gamma表），18bitGamma，8bit视频源，22bit+开启的扩展Gamma表");
                }
                writer.Write("\n");
                writer.Write("》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》");
                writer.Write("\n");
                foreach (var item2 in item)
                {
                    writer.Write(item2.ToString() + "   ");
                    index1 = index1 + 1;
                    // The counter is not reset between channels, so line breaks run on across
                    // tables.
                    if (index1 >= 32)
                    {
                        index1 = 0;
                        writer.Write("\n");
                    }
                }
                ++i;
            }
            writer.Close();
            writer.Dispose();
        }
#endif
#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.TbsGammaInfo.cs holds
        /// <summary>
        /// 将自定义Gamma表（int类型）写在文档上
        /// </summary>
        /// <param name="readData"></param>
        /// <param name="address"></param>
        /// <param name="addrExp"></param>
        void SystemGammaInt(List<int[]> readData, int address, int addrExp = 0)
        {
            string path = System.Windows.Forms.Application.StartupPath + "\\Log\\RereadCustomIntGammaTable.txt";
            StreamWriter writer = new StreamWriter(path, false);

            int index1 = 0;
            writer.Write("回读上来的Gamma表（int数组）！！！");
            writer.Write("\n");
            writer.Write("地址：" + address.ToString());
            if (addrExp != 0)
            {
                writer.Write("扩展Gamma表地址：" + addrExp.ToString());
            }
            writer.Write("\n");
            writer.Write("Gamma表按照R、G、B顺序打印！！！");
            foreach (var item in readData)
            {

                writer.Write("\n");
                writer.Write("》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》");
                writer.Write("\n");
                foreach (var item2 in item)
                {
                    writer.Write(item2.ToString() + "   ");
                    index1 = index1 + 1;
                    if (index1 >= 32)
                    {
                        index1 = 0;
                        writer.Write("\n");
                    }
                }
            }
            writer.Close();
            writer.Dispose();
        }
#endif
#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.TbsGammaInfo.cs holds
        /// <summary>
        /// 获得当前模组计算Gamma值的高位深
        /// </summary>
        /// <returns></returns>
        public int GetPanel_Bit_Depth22bitClose()
        {
            byte[] data;
            foreach (var port in _curAllScreenPortAddrDic.Keys)
            {
                for (int i = 0; i < _curAllScreenPortAddrDic[port].Count; i++)
                {
                    data = CommonReceiveCommand(_serverProxy, port, _curAllScreenPortAddrDic[port][i].SenderIndex,
                                                        _curAllScreenPortAddrDic[port][i].PortIndex,
                                                        0,
                                                        (int)TGProtocol.AddressMapping.ScannerGrayScaleSeries22bitClose,
                                                        "GetGrayScaleSeries22bitClose",
                                                        1);
                    // The first port and card that reply decide the result. -1 means no card
                    // answered.
                    if (data != null && data.Length >= 1)
                    {
                        return data[0];
                    }
                }
            }
            return -1;
        }
#endif
#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.TbsGammaInfo.cs holds
        public int GetPanel_Bit_Depth22bitOpen()
        {
            byte[] data;
            foreach (var port in _curAllScreenPortAddrDic.Keys)
            {
                for (int i = 0; i < _curAllScreenPortAddrDic[port].Count; i++)
                {
                    data = CommonReceiveCommand(_serverProxy, port, _curAllScreenPortAddrDic[port][i].SenderIndex,
                                                        _curAllScreenPortAddrDic[port][i].PortIndex,
                                                        0,
                                                        (int)TGProtocol.AddressMapping.ScannerGrayScaleSeries22bitOpen,
                                                        "GetGrayScaleSeries22bitOpen",
                                                        1);

                    if (data != null && data.Length >= 1)
                    {
                        // Only the low 7 bits carry the depth; the top bit is masked off.
                        int bit = data[0] & 0x7F;
                        return bit;
                    }
                }
            }
            return -1;
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.TbsGammaInfo.cs holds
        void Commpleted_Gamma(object e, ResultData resultData)
        {
            SystemLogCtrl.Info("发送TBSGamma完成！");
            
            string ex = "";
            if (resultData.ResultMsg == null)
            {
                ex = "Gamma值调节错误，未生效！";
            }
            else
            {
                ex = resultData.ResultMsg;
            }
            SystemLogCtrl.Info(resultData.ReplyPackageResult.ToString());
            SystemLogCtrl.Info(ex);
            // Clearing the processor lets the next send build one with fresh parameters.
            tbsGammaOperateProcessor?.Stop();
            tbsGammaOperateProcessor = null;
            if (InvokeRequired)
            {
                hScrollBar_GammaValue.Invoke(new MethodInvoker(() =>
                {
                    hScrollBar_GammaValue.Enabled = true;
                    hScrollBar_LowGreyPull.Enabled = true;
                    hScrollBar_BrightValue.Enabled = true;
                }));
            }
            else
            {
                hScrollBar_GammaValue.Enabled = true;
                hScrollBar_LowGreyPull.Enabled = true;
                hScrollBar_BrightValue.Enabled = true;
            }
        }
#endif
#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.TbsGammaInfo.cs holds
        /// <summary>
        /// 获得筛选屏功能列表
        /// </summary>
        void GetSannerFunctionList()
        {
            byte[] data;
            foreach (var port in _curAllScreenPortAddrDic.Keys)
            {
                for (int i = 0; i < _curAllScreenPortAddrDic[port].Count; i++)
                {
                            data = CommonReceiveCommand(_serverProxy, port, _curAllScreenPortAddrDic[port][i].SenderIndex,
                                                _curAllScreenPortAddrDic[port][i].PortIndex,
                                                0,
                                                (int)TGProtocol.AddressMapping.ScannerFunctionTableAddr,
                                                "GetSannerFunctionList",
                                                9);
                    if (data != null && data.Length >= 1)
                    {
                        // Byte 8 bit 4 chooses FastMode over PhonemicDataMode. Byte 4 bit 0
                        // overrides both with ByteDataMode. The check only ensures length 1 while
                        // indexing byte 8, so a reply shorter than 9 bytes throws.
                        DistrubutedModel _oldDistrubuted = (data[8] & 0b00010000) != 0 ? DistrubutedModel.FastMode : DistrubutedModel.PhonemicDataMode;
                        _distrubuted = (data[4] & 0b01) != 0 ? DistrubutedModel.ByteDataMode : _oldDistrubuted;
                        return;
                    }
                }
            }
        }
#endif
#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.TbsGammaInfo.cs holds
        /// <summary>
        /// 通用接受指令请求（半同步）
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="addr"></param>
        /// <param name="strTag"></param>
        /// <param name="replayDataLen"></param>
        /// <returns></returns>
        byte[] CommonReceiveCommand(ILCTServerBaseProxy serverProxy,
                                                              string commPort,
                                                              byte senderIndex,
                                                              byte portIndex,
                                                              ushort scanBdIndex, int addr,
                                                              string strTag, int replayDataLen)
        {
            // Blocks the calling thread until the reply callback or a failed send releases it, so
            // it must not be called on the UI thread if the reply arrives there. If the send
            // fails, recvdata stays null. The wait has no timeout of its own and relies on the
            // request timeout to fire the callback.
            AutoResetEvent locker = new AutoResetEvent(false);
            // The 32-bit register address is sent as two 16-bit halves.
            ushort addrH = (ushort)(addr >> 16);
            ushort addrL = (ushort)(addr & 0xffff);
            byte[] recvdata = null;
            PackageRequestReadData request = new PackageRequestReadData(commPort,
                                                                     (byte)ClientType.LCT, senderIndex,
                                                                     (byte)ServerType.Sender,
                                                                     portIndex,
                                                                     scanBdIndex,
                                                                     addrH,
                                                                     addrL,
                                                                     (byte)0,
                                                                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                     strTag,
                                                                     replayDataLen, null,
                (object sender, CompletePackageRequestEventArgs readResult) =>
                {
                    recvdata = ((readResult as RecvedPackageRequestEventArgs).Request as PackageRequestReadData).Data;
                    locker.Set();
                });

            if (!serverProxy.SendRequestReadData(request))
            {
                locker.Set();
            }
            locker.WaitOne();
            locker.Dispose();
            return recvdata;
        }
#endif

        /// <summary>
        /// 获取gamma相关地址信息
        /// </summary>
        /// <returns></returns>

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.TbsGammaInfo.cs holds
        List<Tuple<int, int, int, int>> GetCustomGammaAdd()
        {
            var list = new List<Tuple<int, int, int, int>>();
            // Each tuple is (bytes per colour channel, register address, bytes per entry, bit
            // depth). For example, 512 bytes at 2 bytes per entry give 256 entries, and 4096 at 4
            // give 1024. An unknown source or distribution mode yields an empty list.
            if (videoSource == GammaSource.EightBitVideoSource)
            {
                if (_distrubuted == DistrubutedModel.ByteDataMode)
                {
                    if (_IsOpen22Bit)
                    {
                        // The 18-bit table is split over a main address and an expansion address,
                        // each 2 bytes per entry, and the two are joined into one value on
                        // read-back.
                        list.Add(new Tuple<int, int, int, int>(512, (int)TGProtocol.AddressMapping.Scanner8BitVideoSource18BitGammaAddr, 2, 18));
                        list.Add(new Tuple<int, int, int, int>(512, (int)TGProtocol.AddressMapping.Scanner8BitVideoSource18BitGammaExpAddr, 2, 18));
                    }
                    else
                    {
                        list.Add(new Tuple<int, int, int, int>(512, (int)TGProtocol.AddressMapping.Scanner8BitVideoSource16BitGammaAddr, 2, 16));
                    }

                }
                else if (_distrubuted == DistrubutedModel.FastMode)
                {
                    if (_IsOpen22Bit)
                    {
                        list.Add(new Tuple<int, int, int, int>(1024, (int)TGProtocol.AddressMapping.Scanner8BitVideoSource22BitOpen24BitGammaAddr, 4, 24));
                    }
                    else
                    {
                        list.Add(new Tuple<int, int, int, int>(1024, (int)TGProtocol.AddressMapping.Scanner8BitVideoSource24BitGammaAddr, 4, 24));
                    }
                }
            }
            else if (videoSource == GammaSource.TenBitVideo)
            {
                if (_IsOpen22Bit)
                {
                    // In 10-bit sources the entry width stays 4 bytes. Only the significant depth
                    // changes with the distribution mode.
                    list.Add(new Tuple<int, int, int, int>(4096, (int)TGProtocol.AddressMapping.Scanner10BitVideoSource22BitOpen18Or24BitGammaAddr, 4, _distrubuted == DistrubutedModel.ByteDataMode ? 18 : 24));
                }
                else
                {
                    list.Add(new Tuple<int, int, int, int>(4096, (int)TGProtocol.AddressMapping.Scanner10BitVideoSource16BitOr24BitGammaAddr, 4, _distrubuted == DistrubutedModel.ByteDataMode ? 16 : 24));
                }
            }
            else if (videoSource == GammaSource.TenBitHDR)
            {
                list.Add(new Tuple<int, int, int, int>(4096, (int)TGProtocol.AddressMapping.Scanner10BitHDRVideoSource18Or24BitGammaAddr, 4, _distrubuted == DistrubutedModel.ByteDataMode ? 18 : 24));
            }
            return list;
        }
#endif
#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.TbsGammaInfo.cs holds
        /// <summary>
        /// 获取视频源与Gamma位深
        /// </summary>
        public void GetVideoSourceFormat()
        {
            byte[] data;
            foreach (var port in _curAllScreenPortAddrDic.Keys)
            {
                for (int i = 0; i < _curAllScreenPortAddrDic[port].Count; i++)
                {
                    data = CommonReceiveCommand(_serverProxy, port, _curAllScreenPortAddrDic[port][i].SenderIndex,
                                                        _curAllScreenPortAddrDic[port][i].PortIndex,
                                                        0,
                                                        (int)TGProtocol.AddressMapping.ScannerVideoSourceFormatAddr,
                                                        "GetSannerBit22OpenOrClose",
                                                        1);
                    if (data != null && data.Length >= 1)
                    {
                        // The low nibble gives the source: 0 is 8-bit, 1 is 10-bit, anything else
                        // is Other. After the shift left by 4, bit 4 of low is bit 0 of data[0].
                        byte videoSourceInfo = (byte)(data[0] & 0x0f);
                        byte low = (byte)(data[0] << 4);
                        if (videoSourceInfo == 0x00)
                        {
                            videoSource = GammaSource.EightBitVideoSource;
                        }
                        else if (videoSourceInfo == 0x01)
                        {
                            // Since the low nibble is 1 here, bit 0 is always set, so this branch
                            // picks TenBitHDR.
                            videoSource = ((low & 0x10) != 0) ? GammaSource.TenBitHDR : GammaSource.TenBitVideo;
                        }
                        else
                        {
                            videoSource = GammaSource.Other;
                        }
                        return;
                    }
                }
            }
        }
#endif



#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.TbsGammaInfo.cs holds
        /// <summary>
        /// 获取低灰斜率
        /// </summary>
        public void GetLowGreySlopeValue()
        {
            byte[] data;
            foreach (var port in _curAllScreenPortAddrDic.Keys)
            {
                for (int i = 0; i < _curAllScreenPortAddrDic[port].Count; i++)
                {
                    data = CommonReceiveCommand(_serverProxy, port, _curAllScreenPortAddrDic[port][i].SenderIndex,
                                                        _curAllScreenPortAddrDic[port][i].PortIndex,
                                                        0,
                                                        (int)TGProtocol.AddressMapping.ScannerLowGrayAddr,
                                                        "GetLowGreySlopeValue",
                                                        1);
                    // Without a scan board property object, every card is queried and nothing is
                    // stored.
                    if (_scanBoardProp != null)
                    {

                        // Grades above 6 are out of range for the slider and fall back to grade 2.
                        if (data != null && data.Length >= 1)
                        {
                            //touch芯片，最大6
                            if (data[0] > 6)
                                _scanBoardProp.LowGray = 0x02;
                            else
                                _scanBoardProp.LowGray = data[0];
                            return;
                        }
                    }
                }
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.TbsGammaInfo.cs holds
        /// <summary>
        /// 回读Gamma模组的Gamma表，通过封装固件内部转换，解决高位深问题
        /// </summary>
        /// <param name="addr"></param>
        /// <returns></returns>
        public Dictionary<string, int[]> CustomGammaTable(out List<Tuple<int, int, int, int>> addr)
        {
            // addr must be assigned before the try so the out parameter is set on every path.
            addr = new List<Tuple<int, int, int, int>>();
            try
            {
                //Gamma表存储相关地址
                addr = GetCustomGammaAdd();
                //工具char类型数组（8bit存储器）
                var lst = new List<byte[]>();
                //工具int类型数组
                var lsti = new List<int[]>();
                //按照地址长度创建RGB数组
                byte[] gammaR = new byte[addr[0].Item1];
                byte[] gammaG = new byte[addr[0].Item1];
                byte[] gammaB = new byte[addr[0].Item1];
                //从Gamma板卡上面读取Gamma表
                var readData = ReadGammaTableFromScan(addr[0].Item1 * 3, addr[0].Item2);
                // Both tables are read from the first port and card that answer. A short or empty
                // reply aborts with null, so a partial table is never unpacked.
                if (readData.Length != addr[0].Item1 * 3) return null;
                Array.Copy(readData, 0, gammaR, 0, addr[0].Item1);
                Array.Copy(readData, addr[0].Item1, gammaG, 0, addr[0].Item1);
                Array.Copy(readData, addr[0].Item1 * 2, gammaB, 0, addr[0].Item1);
                lst.Add(gammaR);
                lst.Add(gammaG);
                lst.Add(gammaB);
                int[] intGR;
                int[] intGG;
                int[] intGB;
                //是否有高低位Gamma表
                if (addr.Count == 2)
                {
                    byte[] gammaR1 = new byte[addr[1].Item1];
                    byte[] gammaG1 = new byte[addr[1].Item1];
                    byte[] gammaB1 = new byte[addr[1].Item1];
                    var readData1 = ReadGammaTableFromScan(addr[1].Item1 * 3, addr[1].Item2);
                    if (readData1.Length != addr[1].Item1 * 3) return null;
                    // Offsets and lengths use addr[0].Item1, so this relies on both entries having
                    // the same length, 512.
                    Array.Copy(readData1, 0, gammaR1, 0, addr[0].Item1);
                    Array.Copy(readData1, addr[0].Item1, gammaG1, 0, addr[0].Item1);
                    Array.Copy(readData1, addr[0].Item1 * 2, gammaB1, 0, addr[0].Item1);
                    lst.Add(gammaR1);
                    lst.Add(gammaG1);
                    lst.Add(gammaB1);
                    SystemGammaByte(lst, addr[0].Item2, addr[1].Item2);
                    intGR = RestoreGammaTable(gammaR, addr[0].Item3, addr[0].Item4, gammaR1);
                    intGG = RestoreGammaTable(gammaG, addr[0].Item3, addr[0].Item4, gammaG1);
                    intGB = RestoreGammaTable(gammaB, addr[0].Item3, addr[0].Item4, gammaB1);
                    lsti.Add(intGR);
                    lsti.Add(intGG);
                    lsti.Add(intGB);
                    SystemGammaInt(lsti, addr[0].Item2, addr[1].Item2);
                }
                else
                {
                    // With a single entry, addr.Last() is addr[0], so the expansion address logged
                    // equals the main one.
                    SystemGammaByte(lst, addr[0].Item2, addr.Last().Item2);
                    intGR = RestoreGammaTable(gammaR, addr[0].Item3, addr[0].Item4);
                    intGG = RestoreGammaTable(gammaG, addr[0].Item3, addr[0].Item4);
                    intGB = RestoreGammaTable(gammaB, addr[0].Item3, addr[0].Item4);
                    lsti.Add(intGR);
                    lsti.Add(intGG);
                    lsti.Add(intGB);
                    SystemGammaInt(lsti, addr[0].Item2);
                }
                return new Dictionary<string, int[]> { { "R", intGR }, { "G", intGG }, { "B", intGB } };
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                addr = new List<Tuple<int, int, int, int>>();
                return null;
            }
        }
#endif
        static List<string> ReadGammaMaxLOG = new List<string>();
        /// <summary>
        /// 转换Gamma表至int范围
        /// </summary>
        /// <param name="gammaTable"></param>
        /// <param name="len"></param>
        /// <param name="bitDepth"></param>
        /// <param name="gammaTableExp"></param>
        /// <returns></returns>
        public int[] RestoreGammaTable(byte[] gammaTable,
            int len,
            int bitDepth = 0,
            byte[] gammaTableExp = null)



        {
            // Unpacks little-endian words of len bytes each into one int per entry; a 512-byte
            // table with len 2 gives 256 values. With bitDepth 0 the values are not shifted.
            int[] gramaResult = new int[gammaTable.Length / len];
            int index = 0;
            int intT = 0;
            int j = 0;
            int shift = 0;
            // A non-zero bitDepth moves the top bitDepth bits of the assembled word down, so the word
            // must be fully packed in its high bits. With bitDepth 18 the shift is 14.
            int shiftNum = bitDepth == 0 ? 0 : (gammaTableExp != null ? len + 2 : len) * 8 - bitDepth;

            for (int i = 0; i < gammaTable.Length; i++)
            {
                // Each byte goes above the bytes already collected, so the first byte of a word is
                // its lowest byte.
                intT = gammaTable[i] << shift | intT;
                shift = shift + 8;
                if (index == len - 1)
                {
                    // When there is an expansion table, its two bytes at the same positions as the
                    // last two bytes of the main word become the two highest bytes. With len 2
                    // this builds one 32-bit word from 2 main and 2 expansion bytes. This indexes
                    // gammaTableExp at i - 1, so len must be at least 2.
                    if (gammaTableExp != null)
                    {
                        intT = gammaTableExp[i - 1] << shift | intT;
                        shift = shift + 8;
                        intT = gammaTableExp[i] << shift | intT;
                    }
                    // A negative word means the top bit was set, and >> then copies the sign bit
                    // downward. The mask keeps only bitDepth bits: 16 by default, 18 or 24 when
                    // asked.
                    if (intT < 0)
                    {
                        int num = 0x0000ffff;
                        if (bitDepth == 18)
                        {
                            num = 0x0003ffff;
                        }
                        if (bitDepth == 24)
                        {
                            num = 0x00ffffff;
                        }
                        gramaResult[j++] = (intT >> shiftNum) & num;
                    }
                    else
                    {
                        gramaResult[j++] = intT >> shiftNum;
                    }
                    // Reset for the next word. Trailing bytes that do not complete a word are
                    // dropped.
                    intT = 0;
                    index = 0;
                    shift = 0;
                }
                else
                {
                    index++;
                }
            }
            return gramaResult;
        }
        /// <summary>
        /// 从筛选屏寄存器获取Gamma表
        /// </summary>
        /// <param name="len"></param>
        /// <param name="addr"></param>
        /// <returns></returns>
        public byte[] ReadGammaTableFromScan(int len, int addr)
        {
            byte[] data = null;
            foreach (var port in _curAllScreenPortAddrDic.Keys)
            {
                for (int i = 0; i < _curAllScreenPortAddrDic[port].Count; i++)
                {
                    //工具消息发送
                    data = CommonReceiveCommand(_serverProxy, port, _curAllScreenPortAddrDic[port][i].SenderIndex,
                                                        _curAllScreenPortAddrDic[port][i].PortIndex,
                                                        0,
                                                       addr,
                                                        "GetSannerFunctionList",
                                                        len);
                    if (data != null && data.Length >= 1)
                    {
                        return data;
                    }
                }
            }
            // An empty array signals no reply. Callers compare its length with the expected size.
            return new byte[0];
        }
        /// <summary>
        /// 读取板卡Gamma最大值
        /// </summary>
        /// <returns></returns>
        public int ReadGammaMaxValue()
        {
            byte[] data = null;
            foreach (var port in _curAllScreenPortAddrDic.Keys)
            {
                for (int i = 0; i < _curAllScreenPortAddrDic[port].Count; i++)
                {
                    data = CommonReceiveCommand(_serverProxy, port, _curAllScreenPortAddrDic[port][i].SenderIndex,
                                                        _curAllScreenPortAddrDic[port][i].PortIndex,
                                                        0,
                                                       (int)TGProtocol.AddressMapping.ScannerGammaMaxAddr,
                                                        "ReadGammaMaxValue",
                                                        2);
                    if (data != null && data.Length >= 2)
                    {
                        // The two bytes form a little-endian value, the first byte being the lowest.
                        return data[0] | (data[1] << 8);
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// 滑条调节低灰上提等级化数值
        /// 调节过程
        /// 将调节结果写到显示屏参数中去
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_LowGreyPull_Scroll(object sender, ScrollEventArgs e)
        {
            label_LowGreyNum.Text = ConverthGradeToValue(hScrollBar_LowGreyPull.Value);
            HScrollBarAction_Gamma(sender, e);
        }
        #endregion

        private void hScrollBar_BrightValue_Scroll(object sender, ScrollEventArgs e)
        {
            label_BrightValue.Text = "(" + System.Math.Round(hScrollBar_BrightValue.Value * MaxBrightPercent / MaxFixeledBrightValue, 1).ToString() + "%)";
            _colorTempBrightInfo.BrightValue = hScrollBar_BrightValue.Value;
            _gammaAdjustType = GammaAdjustmentType.FixeledValue;
            numberTextBox_Bright.Text = hScrollBar_BrightValue.Value.ToString();
            LowGrayBright();
            // The label and text box update while dragging, but data is sent only when the drag
            // ends.
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                if (!CheckScreenInfo())
                {
                    return;
                }

                double BrightValueRadio = System.Math.Round(hScrollBar_BrightValue.Value * MaxBrightPercent / MaxFixeledBrightValue, 1);
      
     

                if (_distrubuted == DistrubutedModel.FastMode)
                {
                    // The TBS gamma path with brightness runs only in FastMode with the box
                    // checked and brightness from 50% to 100%. Colour temperature data is sent in
                    // every case.
                    if (checkBox_GammaBright.Checked == true && BrightValueRadio >= 50 && BrightValueRadio <= 100)
                    {
                        SystemLogCtrl.Info("下发TBS多模高位深Gamma");
                        _useBrightNum = true;
                        _useMaxBright = true;
                        BeginTbsGammaOperate();

                    }
                    GetColorTempInfoAndSendData();

                }
                else
                {
                    //校正系数设置亮度
                    GetColorTempInfoAndSendData();
                     MonitorClient.Instance().SetManualBrightResult(_physicalDisplayInfo.PhysicalScreenSN, _globalBright, (float)System.Math.Round(hScrollBar_BrightValue.Value * MaxBrightPercent / MaxFixeledBrightValue, 1));
                }
            }
        }
    }
}

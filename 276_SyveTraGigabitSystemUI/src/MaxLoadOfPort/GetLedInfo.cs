/*
 * Works out per-port display load figures for LED sender cards. It gets each sender port's loaded
 * area as a bounding rectangle or as a summed area of the scan-board regions. It reads bandwidth
 * and efficiency settings from app.config and turns them into a per-sender maximum load. It also
 * has two blocking device queries, one for 3D state and one for raw register data. Each query
 * sends an asynchronous request and waits on an AutoResetEvent with a timeout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using LCT.Global.Global;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI.MaxLoadOfPort
{
    public class GetLedInfo
    {

        /// <summary>
        /// 获取所有发送卡的各个网口的加载区域
        /// </summary>
        /// <param name="ledTmp">LED显示屏对象</param>
        /// <param name="rectResult">每个发送卡的各个网口的加载区域</param>
        /// <returns></returns>
        public bool SenderPortLoadArea(ILEDDisplayInfo ledTmp, out List<SenderPortLoadedAreaInfo> rectResult)
        {
            // The list and dictionary are created before the loop, so the method returns an empty
            // list, not null, when there are no port addresses.
            rectResult = new List<SenderPortLoadedAreaInfo>();
            // Used only as a set of sender/port keys so that each pair gets one entry, in the
            // order it first appears; the byte value is never read.
            Dictionary<string, byte> dataCss = new Dictionary<string, byte>();
            List<ScreenPortAddrInfo> tmpResult;
            ledTmp.GetScreenPortAddrInfo(out tmpResult);
            foreach (ScreenPortAddrInfo item in tmpResult)
            {
                // The key joins the sender and port indexes with a separator, so sender 1 port 12
                // and sender 11 port 2 stay distinct.
                if (dataCss.ContainsKey(item.SenderIndex + "－" + item.PortIndex))
                    continue;
                Rectangle outRect;
                // The return value of the overload is not checked; it always returns true.
                SenderPortLoadArea(ledTmp, item.SenderIndex, item.PortIndex, out outRect);
                SenderPortLoadedAreaInfo c = new SenderPortLoadedAreaInfo();
                c.SenderIndex = item.SenderIndex;
                c.PortIndex = item.PortIndex;
                c.LoadedArea = outRect;
                rectResult.Add(c);
                dataCss.Add(item.SenderIndex + "－" + item.PortIndex, 0);
               
            }
            return true;
        }

        /// <summary>
        /// Computes the bounding rectangle of all scan-board regions on one sender port. With no
        /// regions, it yields an empty rectangle at the origin.
        /// </summary>
        public bool SenderPortLoadArea(ILEDDisplayInfo ledTmp, byte senderIndex, byte portIndex, out Rectangle rectResult)
        {
            List<ScanBoardRegionInfo> rectTempList = new List<ScanBoardRegionInfo>();
            foreach (var item in ledTmp.GetScannerOfSpecifyPort(senderIndex, portIndex))
            {
                // Works on copies of the regions returned for the port.
                rectTempList.Add((ScanBoardRegionInfo)item.Clone());
            }

            int minX = 0, minY = 0, maxX = 0, maxY = 0;

            for (int i = 0; i < rectTempList.Count; i++)
            {
                ScanBoardRegionInfo rectSub = rectTempList[i];
                // The minimums are seeded from the first region's origin, while the maximums start
                // at zero.
                if (i == 0)
                {
                    minX = rectSub.X;
                    minY = rectSub.Y;
                }

                int subMinX = rectSub.X;
                int subMinY = rectSub.Y;
                // The right and bottom edges are exclusive. For example, X=64 and Width=128 give a
                // right edge of 192.
                int subMaxX = rectSub.Width + rectSub.X;
                int subMaxY = rectSub.Height + rectSub.Y;

                minX = Math.Min(minX, subMinX);
                minY = Math.Min(minY, subMinY);
                maxX = Math.Max(maxX, subMaxX);
                maxY = Math.Max(maxY, subMaxY);
            }

            // For regions (0,0,128,64) and (128,0,128,64), this gives Rectangle(0,0,256,64).
            rectResult = new Rectangle(minX, minY, maxX - minX, maxY - minY);
            return true;
        }

        /// <summary>
        /// 获取带宽和效率信息，app.config
        /// </summary>
        /// <param name="iLoadBandwidth"></param>
        /// <param name="iLoadEfficiency"></param>
        public void LoadBandwidthAndEfficiency(out int iLoadBandwidth, out int iLoadEfficiency)
        {
            string strLoadBandwidth = System.Configuration.ConfigurationManager.AppSettings["LoadBandwidth"];
            string strLoadEfficiency = System.Configuration.ConfigurationManager.AppSettings["LoadEfficiency"];
            // A missing key yields null, and TryParse then fails, so the fallback values below
            // apply.
            if (int.TryParse(strLoadBandwidth, out iLoadBandwidth))
            {
                // A zero or negative bandwidth is treated the same as an unparsable one.
                if (iLoadBandwidth <= 0)
                {
                    iLoadBandwidth = 1000000000;
                }
            }
            else
            {
                iLoadBandwidth = 1000000000;
            }
            if (int.TryParse(strLoadEfficiency, out iLoadEfficiency))
            {
                if (iLoadEfficiency > 100)
                {
                    // Values above 100 are clamped to 100, but negative values fall back to 95
                    // instead of being clamped to 0.
                    iLoadEfficiency = 100;
                }
                else if (iLoadEfficiency < 0)
                {
                    iLoadEfficiency = 95;
                }
            }
            else
            {
                iLoadEfficiency = 95;
            }
        }


        /// <summary>
        /// 获取加载带宽
        /// </summary>
        /// <param name="iLoadBandwidth">理论带宽</param>
        /// <param name="iLoadEfficiency"></param>
        /// <param name="tempMaxLoad"></param>
        /// <returns></returns>
        public bool MaxLoadHandle(int iLoadBandwidth, int iLoadEfficiency,bool is3DEnable, SenderProperty _senderProp,bool suppScanHDR10Gamma,bool suppSenderHDR10Gamma, out double tempMaxLoad)
        {
            // Each later rule in this method overwrites or rescales the value set earlier, so the
            // order of the blocks decides the result.
            tempMaxLoad = 0;
            //8bit带宽
            tempMaxLoad = Math.Round(iLoadBandwidth / 100.0 * iLoadEfficiency / _senderProp.FieldRate / 24.0, 4);
            //根据发送卡类型计算的值
            if (_senderProp.ModalID == 0x7302)
                tempMaxLoad = tempMaxLoad * 3.2;
            if (_senderProp.ModalID == 0x1302)
                tempMaxLoad = tempMaxLoad * 5;
            if (_senderProp.ModalID == 0x1109 || _senderProp.ModalID == 0x710A)
                tempMaxLoad = 300000;
            if (_senderProp.ModalID == 0x1112 || _senderProp.ModalID == 0x211D || _senderProp.ModalID == 0x2105 || _senderProp.ModalID == 0x2112)
                tempMaxLoad = 2073600;
            //根据显示屏产品型号计算的值
            if (CustomTransform.IsSupport3D(_senderProp.ModalID) & is3DEnable)
            {
                // The single & evaluates IsSupport3D even when 3D is disabled. When the 3D branch
                // is taken, the later model-specific assignments in this else-if chain are
                // skipped.
                tempMaxLoad = tempMaxLoad * 0.5;
            }    //3d带宽模式
            else if (_senderProp.ModalID == 0x1306 && _senderProp.HDEnable == HDEnableMode.HD)
            {
                // Because HDEnable is HD here, the final halving still applies, so this model ends
                // at 240000.
                tempMaxLoad = 480000;
            }
            else if (_senderProp.ModalID == 0x2109)
            {
                tempMaxLoad = 3900000;
            }
            //如果是2M模式，设定一屏对应2M带宽
            if (CommonGlobal.TwoMillionMode == CurWorkMode.IsTwoMillionMode)
            {
                // Two-million mode overrides everything computed above; only the ten-gigabit and
                // HDR scaling below can still change it.
                tempMaxLoad = 2.2e+6;
            }
            if (_senderProp.ModalID == 0x9141 && CommonGlobal.IsSupportTenGPort)
                tempMaxLoad = tempMaxLoad * 10;

            //HDR10 Gamma
            if ((_senderProp.HDEnable == HDEnableMode.Hdr10Enable || _senderProp.HDEnable == HDEnableMode.Hdr10_1dot07 || _senderProp.HDEnable == HDEnableMode.Hdr10_2dot4gamma)
                && suppScanHDR10Gamma && suppSenderHDR10Gamma)
            {
                // The 0.75 factor needs an HDR10 mode and support from both the scan side and the
                // sender side. Any other non-SD mode, including HDR10 without both kinds of
                // support, falls to halving.
                tempMaxLoad = tempMaxLoad * 0.75;
            }
            else if (_senderProp.HDEnable != HDEnableMode.SD)
            {
                tempMaxLoad = tempMaxLoad / 2; //取一半
            }

            return true;
        }

        /// <summary>
        /// 计算扫描线数的面积,先最小重置扫描线，再计算矩形
        /// </summary>
        /// <param name="ledTmp"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="result">面积</param>
        /// <returns></returns>
        public bool SenderPortFreeRoutLoadArea(ILEDDisplayInfo ledTmp, byte senderIndex, byte portIndex, out int result)
        {
            // Sums the areas of the port's regions, skipping any region that lies entirely inside
            // one already kept.
            List<ScanBoardRegionInfo> rectTempList = new List<ScanBoardRegionInfo>();
            foreach (var item in ledTmp.GetScannerOfSpecifyPort(senderIndex, portIndex))
            {
                Rectangle curr = new Rectangle(item.X, item.Y, item.Width, item.Height);

                bool flag = false;
                for (int i = 0; i < rectTempList.Count; i++)
                {
                    Rectangle temp = new Rectangle(rectTempList[i].X, rectTempList[i].Y, rectTempList[i].Width, rectTempList[i].Height);
                    // Rectangle.Contains is true for identical rectangles, so duplicate regions
                    // count once. The check only looks at earlier kept regions, so a small region
                    // that comes before a larger one enclosing it is still counted. Partial
                    // overlaps are counted twice.
                    if (temp.Contains(curr))
                    {
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    rectTempList.Add((ScanBoardRegionInfo)item.Clone());
                }
            }
            result = 0;
            for (int i = 0; i < rectTempList.Count; i++)
            {
                // Example: (0,0,64,32) followed by (0,0,32,32) keeps only the first, for a result
                // of 2048.
                result += rectTempList[i].Width * rectTempList[i].Height;
            }
            return true;
        }


        /// <summary>
        /// 获取当前连接设备的3D信息
        /// </summary>
        /// <param name="portName"></param>
        /// <returns></returns>
        public Tuple<bool,VideoSourceType> Sender3DHandle(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy,string portName)
        {
            bool is3DEnable = false;
            // These defaults are returned whenever the device does not answer in time.
            VideoSourceType videotype3D1600 = VideoSourceType.BeforeAfterType;
            //3d处理
            Sender3DService sender3DService = new Sender3DService();
            sender3DService.Proxy = serverProxy;
            sender3DService.SelectCom = portName;
            var event3d = new System.Threading.AutoResetEvent(false);
            // The model is requested only after the enable flag arrives. The error callbacks only
            // log and never signal the event, so any failure ends in the one-second timeout.
            sender3DService.Get3DEnable().Then(reflag =>
            {
                is3DEnable = reflag;
                sender3DService.Get3DModel().Then(remodel =>
                {
                    videotype3D1600 = remodel;
                    event3d.Set();
                }, (ex) => { SystemLogCtrl.Info("获取3D信息失败！"); });
            }, (ex) => { SystemLogCtrl.Info("获取3D信息失败！"); });
            // On timeout, is3DEnable may already hold the received flag while the video type is
            // still the default. The event is disposed only when it was signaled.
            if (event3d.WaitOne(1000))
            {
                event3d.Dispose();
            }
            return new Tuple<bool, VideoSourceType>(is3DEnable, videotype3D1600);
        }


        /// <summary>
        /// 获取serdes 二依次 二依次多画布 四依次
        /// </summary>
        /// <param name="rect">区域</param>
        /// <param name="_senderSerdesPortInfoDic">模组的serders端口信息</param>
        /// <param name="_senderProp">本体卡属性</param>
        /// <returns></returns>
        public bool SenderPortIsSerdes(SenderPortLoadedAreaInfo rect, Dictionary<byte,bool> _senderSerdesPortInfoDic,SenderProperty _senderProp)
        {
            // Returns true only for this model ID with an entry for the sender that is true; a
            // missing sender key gives false.
            if (_senderProp.ModalID == 0x1102 && _senderSerdesPortInfoDic.ContainsKey(rect.SenderIndex) &&_senderSerdesPortInfoDic[rect.SenderIndex])
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 设备读取命令通用接口
        /// </summary>
        /// <param name="commPort">串口名</param>
        /// <param name="senderIndex">发送卡号</param>
        /// <param name="portIndex">发送卡端口号</param>
        /// <param name="scanBdIndex">接收卡号</param>
        /// <param name="addr">地址</param>
        /// <param name="strTag">tag</param>
        /// <param name="replayDataLen">返回数据长度</param>
        /// <returns></returns>
        public byte[] CommonReceiveCommand(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, UInt16 scanBdIndex, int addr, string strTag, int replayDataLen)
        {
            System.Threading.AutoResetEvent locker = new System.Threading.AutoResetEvent(false);
            // The 32-bit address is split into 16-bit halves. For example, 0x01234567 becomes a
            // high part of 0x0123 and a low part of 0x4567.
            UInt16 addrHigh = (UInt16)(addr >> 16);
            UInt16 addrLow = (UInt16)(addr & 0xFFFF);
            byte[] data = null;
            Nova.Message.Common.PackageRequestReadData request = new Nova.Message.Common.PackageRequestReadData(
                commPort, 0xfe, senderIndex, 1, portIndex, scanBdIndex, addrHigh, addrLow, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, replayDataLen, null,
                delegate (object sender, Nova.Message.Common.CompletePackageRequestEventArgs readResult)
                {
                    // The completion callback stores the request's Data buffer and wakes the
                    // waiting thread.
                    data = (readResult.Request as Nova.Message.Common.PackageRequestReadData).Data;
                    locker.Set();
                }
            );

            //发送到服务端
            if (!serverProxy.SendRequestReadData(request))
            {
                // fail to call service method.
                locker.Set();
            }
            // Blocks the calling thread for up to 90 seconds. On timeout, null is returned and the
            // event is not disposed.
            if (locker.WaitOne(90000))
            {
                locker.Dispose();
            }
            return data;
        }
    }
}

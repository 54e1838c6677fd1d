/*
 * Computes how much of an LED display each sender port drives and how much it is allowed to drive,
 * and reads back sender and receiver-board state. Per-port bounding rectangles come from the
 * receiver boards assigned to each sender and port pair. The port capacity comes from bandwidth
 * and efficiency settings in the application config, scaled by the sender's field rate and model
 * rules. The 3D query and the register read wrap asynchronous callbacks in blocking waits with
 * short timeouts, so callers get a default or null result instead of an exception when the device
 * does not answer.
 */
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Configuration;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.UI.MaxLoadOfPort
{
    public class GetLedInfo
    {
        /// <summary>
        /// 获取带载面积
        /// </summary>
        /// <param name="ledTmp"></param>
        /// <returns></returns>
        public bool SenderPortLoadArea(ILEDDisplayInfo ledTmp, out List<SenderPortLoadedAreaInfo> rectResult)
        {
            rectResult = new List<SenderPortLoadedAreaInfo>();
            Dictionary<string, byte> dict = new Dictionary<string, byte>();

            List<ScreenPortAddrInfo> infos;
            ledTmp.GetScreenPortAddrInfo(out infos);
            foreach (ScreenPortAddrInfo item in infos)
            {
                // The key joins sender and port with a full-width dash, so each sender/port pair
                // is measured once even when many addresses in the list share it.
                if (!dict.ContainsKey(item.SenderIndex.ToString() + "－" + item.PortIndex.ToString()))
                {
                    Rectangle rectResultTemp;
                    // The bool result of the overload is ignored; it returns true in every path.
                    SenderPortLoadArea(ledTmp, item.SenderIndex, item.PortIndex, out rectResultTemp);
                    SenderPortLoadedAreaInfo tempLoadedAreaInfo = new SenderPortLoadedAreaInfo();
                    tempLoadedAreaInfo.SenderIndex = item.SenderIndex;
                    tempLoadedAreaInfo.PortIndex = item.PortIndex;
                    tempLoadedAreaInfo.LoadedArea = rectResultTemp;
                    rectResult.Add(tempLoadedAreaInfo);
                    dict.Add(item.SenderIndex.ToString() + "－" + item.PortIndex.ToString(), 0);
                }
            }
            return true;
        }

        /// <summary>
        /// 获取指定网口数据带载矩形范围体
        /// </summary>
        /// <param name="ledTmp"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="rectResult"></param>
        /// <returns></returns>
        public bool SenderPortLoadArea(ILEDDisplayInfo ledTmp, byte senderIndex, byte portIndex, out Rectangle rectResult)
        {
            //深拷贝对象
            List<ScanBoardRegionInfo> cabinets = new List<ScanBoardRegionInfo>();
            // The boards are cloned before reading, so the bounding loop below never touches the
            // objects held by the display info.
            List<ScanBoardRegionInfo> temp = ledTmp.GetScannerOfSpecifyPort(senderIndex, portIndex);
            foreach (ScanBoardRegionInfo item in temp)
            {
                cabinets.Add((ScanBoardRegionInfo)item.Clone());
            }

            int cabinetCount = cabinets.Count;
            int startX = 0;
            int startY = 0;
            int endX = 0;
            int endY = 0;
            for (int i = 0; i < cabinetCount; i++)
            {
                ScanBoardRegionInfo sbInfo = cabinets[i];
                // The start values are seeded from the first board so Math.Min is not pinned at 0.
                // End values start at 0. With no boards the result is the empty rectangle
                // (0,0,0,0).
                if (i == 0)
                {
                    startX = sbInfo.X;
                    startY = sbInfo.Y;
                }

                startX = Math.Min(startX, sbInfo.X);
                startY = Math.Min(startY, sbInfo.Y);
                endX = Math.Max(endX, sbInfo.X + sbInfo.Width);
                endY = Math.Max(endY, sbInfo.Y + sbInfo.Height);
            }
            // Example: boards at (0,0,128,64) and (128,0,128,64) give start (0,0) and end
            // (256,64), so the rectangle is 256x64.
            rectResult = new Rectangle(startX, startY, endX - startX, endY - startY);
            return true;
        }

        public void LoadBandwidthAndEfficiency(out int iLoadBandwidth, out int iLoadEfficiency)
        {
            string strLoadBandwidth = ConfigurationManager.AppSettings["LoadBandwidth"];
            string strLoadEfficiency = ConfigurationManager.AppSettings["LoadEfficiency"];

            // An unreadable, missing or non-positive bandwidth falls back to 1000000000.
            if (int.TryParse(strLoadBandwidth, out iLoadBandwidth))
            {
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
                // Efficiency is treated as a percentage: values above 100 are clamped to 100, and
                // negative or unparsable values become 95. Zero is kept as 0.
                if (iLoadEfficiency > 100)
                {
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

        public bool MaxLoadHandle(int iLoadBandwidth,
                                    int iLoadEfficiency,
                                    bool is3DEnable,
                                    SenderProperty _senderProp,
                                    out double tempMaxLoad)
        {
            tempMaxLoad = 0;
            // Example: bandwidth 1000000000, efficiency 95 and field rate 60 give 10000000 × 95 /
            // 60 / 24 = 659722.2222 after rounding to four places.
            tempMaxLoad = Math.Round((iLoadBandwidth / 100.0) * iLoadEfficiency / _senderProp.FieldRate / 24.0, 4);
            // Only the first matching branch runs, so a model ID caught by an earlier branch never
            // reaches a later one. Some branches scale the computed value. Others replace it with
            // a fixed number that ignores bandwidth and efficiency.
            if (_senderProp.ModalID == 0x7302)
            {
                tempMaxLoad = tempMaxLoad * 3.2;
            }
            else if (_senderProp.ModalID == 0x1302)
            {
                tempMaxLoad = tempMaxLoad * 5;
            }
            else if (_senderProp.ModalID == 0x1109 || _senderProp.ModalID == 0x710A)
            {
                tempMaxLoad = 300000; //30万
            }
            else if (_senderProp.ModalID == 0x1112 || _senderProp.ModalID == 0x2105 || _senderProp.ModalID == 0x2112)
            {
                tempMaxLoad = 2073600;
            }
            else if ((_senderProp.ModalID == 0x1105 ||
                        _senderProp.ModalID == 0x130E ||
                        _senderProp.ModalID == 0x110D ||
                        _senderProp.ModalID == 0x1115 ||
                        _senderProp.ModalID == 0x130C ||
                        _senderProp.ModalID == 0x1103 ||
                        _senderProp.ModalID == 0x1302) && is3DEnable)
            {
                tempMaxLoad = tempMaxLoad * 0.5;
            }
            else if (_senderProp.ModalID == 0x1306 && _senderProp.HDEnable == HDEnableMode.POWER_SAVE)
            {
                tempMaxLoad = 480000;
            }
            else if (_senderProp.ModalID == 0x2109)
            {
                tempMaxLoad = 3900000;
            }
            else if (CustomTransform.IsTUDevice(CustomTransform.ModelIdToNSCarType(_senderProp.ModalID)))
            {
                tempMaxLoad = 650000;
            }

            // This step runs after the model-specific values, so for models not listed as
            // asynchronous, half refresh rate or power save halves even the fixed values. Example:
            // 650000 becomes 325000.
            if (!HardwareInfo.HardwareInfoList.IsAsynchronous(_senderProp.ModalID))
            {
                if (_senderProp.HDEnable == HDEnableMode.HALF_REFRESH_RATE || _senderProp.HDEnable == HDEnableMode.POWER_SAVE)
                {
                    tempMaxLoad = tempMaxLoad / 2;
                }
            }
            return true;
        }
        public bool SenderPortFreeRoutLoadArea(ILEDDisplayInfo ledTmp, byte senderIndex, byte portIndex, out int result)
        {
            //深拷贝对象
            List<ScanBoardRegionInfo> resultDB = new List<ScanBoardRegionInfo>();
            List<ScanBoardRegionInfo> temp = ledTmp.GetScannerOfSpecifyPort(senderIndex, portIndex);
            foreach (ScanBoardRegionInfo item in temp)
            {
                Rectangle _new = new Rectangle(item.X, item.Y, item.Width, item.Height);
                bool isCopy = false;
                // A board is kept only if no board kept earlier fully contains its rectangle.
                // Identical rectangles count as contained, so duplicate boards add their area
                // once. The check depends on order: a large board that comes later does not remove
                // smaller boards kept before it, and partly overlapping boards are both counted.
                for (int i = 0; i < resultDB.Count; i++)
                {
                    Rectangle _old = new Rectangle(resultDB[i].X, resultDB[i].Y, resultDB[i].Width, resultDB[i].Height);
                    if (_old.Contains(_new))
                    {
                        isCopy = true;
                        break;
                    }
                }
                if (!isCopy)
                {
                    resultDB.Add((ScanBoardRegionInfo)item.Clone());
                }
            }

            result = 0;
            for (int i = 0; i < resultDB.Count; i++)
            {
                // The result is the summed pixel area of the kept boards. Example: two identical
                // 128x64 boards give 8192.
                result += resultDB[i].Width * resultDB[i].Height;
            }
            return true;
        }

        public Tuple<bool,VideoSourceType> Sender3DHandle(ILCTServerBaseProxy serverProxy, string portName)
        {
            bool is3DEnable = false;
            VideoSourceType videotype3D1600 = VideoSourceType.BeforeAfterType;
            Sender3DService _sender3DService = new Sender3DService();
            _sender3DService.Proxy = serverProxy;
            _sender3DService.SelectCom = portName;
            System.Threading.AutoResetEvent event3d = new System.Threading.AutoResetEvent(false);
            // The model is queried only after the enable flag arrives, and the event is set only
            // when both calls succeed. If either call fails, or they take longer than the wait
            // below, the caller gets the default 3D mode. The enable flag is still updated if the
            // first call had already returned.
            _sender3DService.Get3DEnable().Then(reflag =>
            {
                is3DEnable = reflag;
                _sender3DService.Get3DModel().Then(remodel =>
                {
                    videotype3D1600 = remodel;
                    event3d.Set();
                },
                    ex =>
                    {
                        SystemLogCtrl.Info("获取3D信息失败！");
                    });
            },
              ex =>
              {
                  SystemLogCtrl.Info("获取3D信息失败！");
              });
            // The event is disposed only when it was signalled within one second. On timeout it is
            // left for the callbacks, which may still run and write to these captured locals.
            if (event3d.WaitOne(1000, false))
            {
                event3d.Dispose();
            }
            return new Tuple<bool, VideoSourceType>(is3DEnable, videotype3D1600);
        }

        /// <summary>
        /// 获取指定端口的四串或八串状态
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="_senderProp"></param>
        /// <returns></returns>
        public bool SenderPortIsSerdes(SenderPortLoadedAreaInfo rect, Dictionary<byte, bool> _senderSerdesPortInfoDic, SenderProperty _senderProp)
        {
            // The port index in rect is not used. The answer depends only on the sender's model ID
            // and on the flag stored for that sender index, and a sender missing from the
            // dictionary counts as false.
            if (_senderProp.ModalID == 0x1102
                && _senderSerdesPortInfoDic.ContainsKey(rect.SenderIndex)
                && _senderSerdesPortInfoDic[rect.SenderIndex])
            {
                return true;
            }
            return false;
        }

        public byte[] CommonReceiveCommand(ILCTServerBaseProxy serverProxy, string commPort,
                                                byte senderIndex, byte portIndex, ushort scanBdIndex,
                                                int addr, string strTag, int replayDataLen)
        {
            var locker = new System.Threading.AutoResetEvent(false);
            // The 32-bit address is split into a page (the high 16 bits) and an offset (the low 16
            // bits). Example: 0x00020010 gives page 2 and offset 0x0010.
            ushort page = (ushort)(addr >> 16);
            ushort offsetAddr = (ushort)(addr & 0xFFFF);
            byte[] data = null;
            PackageRequestReadData packageData = new PackageRequestReadData(commPort, (byte)254, senderIndex,
                                                                                (byte)1,
                                                                                portIndex, scanBdIndex,
                                                                                page, offsetAddr, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                strTag, replayDataLen, null, (object sender, CompletePackageRequestEventArgs readResult) =>
                                                                                {
                                                                            // The callback copies the reply buffer out of the
                                                                            // completed request and wakes the waiting thread.
                                                                            data = (((RecvedPackageRequestEventArgs)readResult).Request as PackageRequestReadData).Data;
                                                                            locker.Set();
                                                                                });
            bool sent = serverProxy.SendRequestReadData(packageData);
            // When the request could not be queued, the event is set straight away so the wait
            // below returns at once and the method returns null.
            if (!sent)
            {
                locker.Set();
            }
            // The method waits at most 500 ms. On timeout data is still null unless the callback
            // wins the race, and the event is disposed only after a signalled wait following a
            // successful send.
            if (locker.WaitOne(500) && sent)
            {
                locker.Dispose();
            }
            return data;
        }
    }
}

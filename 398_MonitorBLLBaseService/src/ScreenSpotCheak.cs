/*
 * Runs a spot check on one screen and reports the results at two levels: one event per scan board
 * and one aggregated event for the whole screen. InitCheak must succeed first, because it stores
 * the address, the chosen display and the detect config that CheakScreen reads. CheakScreen
 * subscribes to the accesser's per-board and all-complete events, starts the check, and blocks
 * until the all-complete handler releases it. The aggregation step turns each board's error point
 * lists into per-module entries. Points are mapped through the screen's flash topology when the
 * screen reports a connected smart module; otherwise no mapping is applied.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using Monitor.BLL.Common;
using Monitor.HWAccesser;
using Monitor.HWAccesser.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWPointDetect;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// Scan DB点检结果实体
    /// </summary>
    public class ScanBDSpotCheakResult
    {
        /// <summary>
        /// Only SrcRegionInfo is filled by CheakScreen, built from the screen's com and the board's
        /// sender, port and connect indices.
        /// </summary>
        public ScanBDReadAddressInfo Address { get; set; }
        /// <summary>
        /// Copied from the accesser's IsSucess flag for that board.
        /// </summary>
        public bool IsComplate { get; set; }
        public ScanBDSpotCheakErrorResult CheakResult { get; set; }
    }

    /// <summary>
    /// 扫描板点检数据结果
    /// </summary>
    public class ScanBDSpotCheakErrorResult  
    {
         /// <summary>
         /// May be null; GetScanBDSpotCheakData drops results whose error info is missing.
         /// </summary>
         public RectAllErrorPointInfo ErrorPointInfo {get;set;}
    }


    /// <summary>
    /// 屏幕点检event
    /// </summary>
    public class ScreenScanBDCheakStartEventArgs : EventArgs
    {
        /// <summary>
        /// 屏幕地址
        /// </summary>
        public ScreenAddress ScreenAddress { get; set; }

        /// <summary>
        /// 扫描IC的地址信息
        /// </summary>
        public ScanBDReadAddressInfo Address { get; set; }


    }
    public class ScreenSpotCheakService : ServiceBase,IScreenSpotCheak
    {
        /// <summary>
        /// Set by InitCheak and passed to every event raised by CheakScreen.
        /// </summary>
        private ScreenAddress _address;
        private SpotCheckAccesser _spotAccesser;
        private IScreenInfoGet _screenGet;
        private IScreenFixInfoGet _fixscreenGet;
        /// <summary>
        /// The display entry picked from the original screen list by ScreenIndex; it is handed to
        /// StartCheck.
        /// </summary>
        private ILEDDisplayInfo _checklist;
        /// <summary>
        /// Null until InitCheak finds a config; CheakScreen does nothing while it is null.
        /// </summary>
        private DetectConfigParams _configParams;

        /// <summary>
        /// 点检开始
        /// </summary>
        public event EventHandler<ScreenCheakStartEventArgs> OnScreenCheakStart;

        /// <summary>
        /// 点检完成
        /// </summary>
        public event EventHandler<ScreenCheakComplateEventArgs> OnScreenCheakComplate;

        /// <summary>
        /// 当一个接TEST头的扫描IC点检完成后，触发此时间，通知点检的结果
        /// </summary>
        public event EventHandler<ScreenScanBDCheakComplateEventArgs> OnScreenScanBDCheakComplate;
        public ScreenSpotCheakService()
        {
            _spotAccesser = new SpotCheckAccesser();
            _screenGet = Ioc.Ioc.Get<IScreenInfoGet>();
            _fixscreenGet = Ioc.Ioc.Get<IScreenFixInfoGet>();
        }

        /// <summary>
        /// The index must be below the count of LEDDisplayInfoList, or the method returns false
        /// with only _address changed. InitAccesser runs even when no config comes back, but true
        /// is returned only if a config was found.
        /// </summary>
        public bool InitCheak(ScreenAddress address)
        {
            _address = address;
            OriginalScreenInfo screeninfo = _screenGet.GetOriginalScreen(address.Com);
            if (screeninfo.LEDDisplayInfoList != null && screeninfo.LEDDisplayInfoList.Count > address.ScreenIndex)
            {
                _checklist = screeninfo.LEDDisplayInfoList[address.ScreenIndex];
                // Seeded with the default value so the out argument has a value even if
                // GetScreenChipType cannot resolve the chip.
                ChipType chippye = default(ChipType);
                _fixscreenGet.GetScreenChipType(address, out chippye);
                _configParams = _spotAccesser.GetSpotCheckConfig(address.Com, address.ScreenIndex, _checklist.VirtualMode, chippye);
                _spotAccesser.InitAccesser(address.Com);
                if (_configParams != null) return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true whether or not a check ran, so the result does not signal that InitCheak
        /// succeeded.
        /// </summary>
        public bool CheakScreen()
        {
            if (_configParams != null)
            {
                // An empty task used only as a one-shot signal: Wait below blocks until the
                // all-complete handler calls Start.
                Task runtast = new Task(() => { });
                // The start event is raised before the handlers are attached, so subscribers
                // always see it before any per-board result.
                NotifyScreenCheakStart(_address);
                var relist = new List<ScanBDSpotCheakResult>();
                // Shared by both handlers; once the all-complete event has been handled, any later
                // board or completion events for this call are ignored.
                bool finished = false;
                // Handlers are added on every call and never removed; each one returns at once
                // after its own check has completed.
                _spotAccesser.OnALLSpotCheckComplate += (object sender, ALLSpotCheckComplateEventArgs e) =>
                {
                    if (finished) return;
                    finished = true;
                    // Publishes every board result gathered so far before releasing the waiting
                    // caller.
                    NotifyScreenCheakComplate(_address, relist);
                    runtast.Start();   //先回应接收结果，然后G2异步执行
                };

                //点检到一个ICtest头数据时
                _spotAccesser.OnOneScanBDCheckComplate += (object sender, ScanBDCheckComplateEventArgs e) =>
                {
                    if (finished) return;
                    //回调
                     ScanBDSpotCheakResult model = new ScanBDSpotCheakResult
                     {
                         Address =  new ScanBDReadAddressInfo
                         {
                             SrcRegionInfo=new ScanBDReadRegionAddress(_address.Com,e.ScanBDRegion.SenderIndex,e.ScanBDRegion.PortIndex,e.ScanBDRegion.ConnectIndex)
                         },
                         CheakResult =new ScanBDSpotCheakErrorResult()
                         { ErrorPointInfo =e.ErrorPointInfo},
                         IsComplate = e.IsSucess
                     };
                    // Each board result is published at once, then kept in relist for the
                    // aggregated screen event.
                    NotifyScreenCheakComplate(_address, model);
                    relist.Add(model);
                };


                _spotAccesser.StartCheck(_configParams, _checklist);
                // Blocks the caller until the all-complete handler has run.
                runtast.Wait();
            }

            return true;
        }

        /// <summary>
        /// Raises the per-board event; nothing is built when there are no subscribers.
        /// </summary>
        private void NotifyScreenCheakComplate(
            ScreenAddress saddress,ScanBDSpotCheakResult result)
        {
            if (OnScreenScanBDCheakComplate != null)
            {
                OnScreenScanBDCheakComplate(this, new ScreenScanBDCheakComplateEventArgs()
                {
                    ScreenAddress = saddress,
                    CheakResult=result
                });
            }
        }

        /// <summary>
        /// 首先会回调这个，表示开始点检
        /// </summary>
        /// <param name="saddress"></param>
        private void NotifyScreenCheakStart(ScreenAddress saddress)
        {
            if (OnScreenCheakStart != null)
            {
                OnScreenCheakStart(this, new ScreenCheakStartEventArgs()
                {
                    Address = saddress
                });
            }

        }


        /// <summary>
        /// 全部点检完毕时发此event，并带上参数
        /// </summary>
        /// <param name="saddress">屏幕地址</param>
        /// <param name="result">点检结果</param>
        private void NotifyScreenCheakComplate(ScreenAddress saddress, List<ScanBDSpotCheakResult> result)
        {
            // The aggregate is only computed when someone is subscribed.
            if (OnScreenCheakComplate != null)
            {
                ScreenSpotCheakData data = new ScreenSpotCheakData();
                List<ScanBDSpotCheakData> scanBDSpotCheakDatas = new List<ScanBDSpotCheakData>();

                    // Default type; it stays in place, with an empty result list, when the fixed
                    // info or its Property is null.
                    data.SpotCheakDataType = SpotCheakDataType.PropertyModleScreen;
                    //获取屏体的通信信息
                    ScreenFixInfo fixinfo = _fixscreenGet.GetScreenDefineFixInfo(saddress);
                    FlashTopology flashPTopology = null;

                    //如果屏体上有扫描IC信息，则 统计扫描IC相关信息
                    if (fixinfo != null && fixinfo.Property != null)
                    {
                        // With a smart module the topology maps scanner points to module-local
                        // points; without one, points keep their scanner coordinates.
                        if (fixinfo.Property.IsConnectSmartModule)
                        {
                            data.SpotCheakDataType = SpotCheakDataType.ClearCommic;
                            flashPTopology = fixinfo.Property.FlashPTopology;

                            scanBDSpotCheakDatas = GetScanBDSpotCheakDatas(result, flashPTopology);
                        }
                        else
                        {
                            data.SpotCheakDataType = SpotCheakDataType.PropertyModleScreen;
                            scanBDSpotCheakDatas = GetScanBDHubMonitorSpotCheakDatas(result);
                           
                        }
                    }

                    data.ScreenAddress = saddress;
                    data.CheakResults = scanBDSpotCheakDatas;

                OnScreenCheakComplate(this, new ScreenCheakComplateEventArgs()
                {
                    ScreenSpotCheak = data
                });

            }


        }

        /// <summary>
        /// 获取点检结果，返回传统点检 结果对象
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        private List<ScanBDSpotCheakData> GetScanBDHubMonitorSpotCheakDatas(List<ScanBDSpotCheakResult> result)
        {
            // Null topology is passed below, so every point goes to the module bucket with serial
            // numbers 0 and 0.
            if (result == null || result.Count == 0)
            {
                return new List<ScanBDSpotCheakData>();
            }
            else
            {
                // Pre-sized to the number of input results; entries with no error data are left out.
                List<ScanBDSpotCheakData> retData = new List<ScanBDSpotCheakData>(result.Count);

                for (int i = 0; i < result.Count; i++)
                {
                    ScanBDSpotCheakData scanBDSpotCheakData = GetScanBDSpotCheakData(result[i], null);
                    if (scanBDSpotCheakData != null)
                        retData.Add(scanBDSpotCheakData);
                }

                return retData;
            }
        }

        /// <summary>
        /// 返回点检数据
        /// </summary>
        /// <param name="result">点检结果</param>
        /// <param name="flashPTopology">拓扑图结果</param>
        /// <returns></returns>
        private List<ScanBDSpotCheakData> GetScanBDSpotCheakDatas(List<ScanBDSpotCheakResult> result, FlashTopology flashPTopology)
        {

            // Same filtering as the hub path, but each point goes through the flash topology.
            if (result == null || result.Count == 0)
            {
                return new List<ScanBDSpotCheakData>();
            }
            else
            {
                List<ScanBDSpotCheakData> retData = new List<ScanBDSpotCheakData>();

                for (int i = 0; i < result.Count; i++)
                {
                    ScanBDSpotCheakData scanBDSpotCheakData = GetScanBDSpotCheakData(result[i], flashPTopology);
                    if (scanBDSpotCheakData != null)
                    {
                        retData.Add(scanBDSpotCheakData);
                    }
                }

                return retData;
            }
        }

        /// <summary>
        /// Returns null when the result or its error point info is missing; the callers leave
        /// that null out.
        /// </summary>
        private ScanBDSpotCheakData GetScanBDSpotCheakData(ScanBDSpotCheakResult scanBDSpotCheakResult, FlashTopology flashPTopology)
        {
            if (scanBDSpotCheakResult == null || scanBDSpotCheakResult.CheakResult == null || scanBDSpotCheakResult.CheakResult.ErrorPointInfo == null)
                return null;


            // The four color lists all go into one module list in the order RedA, RedB, Blue,
            // Green. A module's entry is shared across colors because entries are matched by
            // serial numbers only.
            RectAllErrorPointInfo errorPointInfo = scanBDSpotCheakResult.CheakResult.ErrorPointInfo;
            //统计每种类型的点检结果
            SpotCheakCount spotCheakCount = new SpotCheakCount()
            {
                BlueErrorCount = errorPointInfo.ErrorBluePointCount,
                GreenErrorCount = errorPointInfo.ErrorGreenPointCount,
                RedErrorCount = errorPointInfo.ErrorRedAPointCount,
                VRedErrorCount = errorPointInfo.ErrorRedBPointCount,
                TotalErrorPointCount = errorPointInfo.TotalErrorPointCount,
                PixelCount = errorPointInfo.PixelCount,
            };



            //统计为scanner点检，需转为模组点检结果
            List<ModelSpotCheakErrorData> modelSpotCheakErrors = new List<ModelSpotCheakErrorData>();


            //统计Scanner的红A
            GetModelSpotCheakErrorDatas(ref modelSpotCheakErrors, SpotCheakColorType.RedA, errorPointInfo.ErrorRedAPointList, flashPTopology);

            //统计Scanner的红B
            GetModelSpotCheakErrorDatas(ref modelSpotCheakErrors, SpotCheakColorType.RedB, errorPointInfo.ErrorRedBPointList, flashPTopology);

            //统计Scanner的蓝
            GetModelSpotCheakErrorDatas(ref modelSpotCheakErrors, SpotCheakColorType.Blue, errorPointInfo.ErrorBluePointList, flashPTopology);

            //统计Scanner的绿
            GetModelSpotCheakErrorDatas(ref modelSpotCheakErrors, SpotCheakColorType.Green, errorPointInfo.ErrorGreenPointList, flashPTopology);


            ScanBDSpotCheakData result = new ScanBDSpotCheakData()
            {
                Address = scanBDSpotCheakResult.Address,
                CheakData = new ScanBDSpotCheakErrorData
                {
                    ScanSpotCheakCount = spotCheakCount,
                    ModelSpotCheakErrors = modelSpotCheakErrors
                }
            };

            return result;
        }


        /// <summary>
        /// Groups the error points of one color by module, keyed by the pair of flash serial number
        /// on the bus and serial number of the bus. The first point for a module creates its entry
        /// through the factory; later points add to that entry's counts and point list.
        /// </summary>
        private void GetModelSpotCheakErrorDatas(ref List<ModelSpotCheakErrorData> result, SpotCheakColorType colorType,
            List<Point> errorRedAPointList, FlashTopology flashPTopology)
        {
            if (errorRedAPointList != null)
                for (int i = 0; i < errorRedAPointList.Count; i++)
                {
                    int flashSerialNumOnThisBus;
                    int serialNumOfThisBus;
                    //将scanner上的点点检点转移到模组上
                    Point pointInModule;
                    ScannerPointToSmartModulePoint(errorRedAPointList[i], flashPTopology, out pointInModule, out flashSerialNumOnThisBus, out serialNumOfThisBus);

                    //找到对应模组数据
                    ModelSpotCheakErrorData modelSpotCheakData = result.Find(
                        (w) => w.FlashSerialNumOnThisBus == flashSerialNumOnThisBus && w.SerialNumOfThisBus == serialNumOfThisBus);
                    // Key not yet present: the factory builds the entry from the color and key,
                    // then the point is attached.
                    if (modelSpotCheakData == null)
                    {
                        modelSpotCheakData = SpotCheakCountFactofy.GetModelSpotCheakErrorData(colorType, flashSerialNumOnThisBus, serialNumOfThisBus);
                        SpotCheakCountFactofy.AddErrorPoint(modelSpotCheakData, pointInModule, colorType);

                        result.Add(modelSpotCheakData);
                    }
                    else
                    {
                        // Key already present, possibly from an earlier color: the count is bumped
                        // for this color and the point is attached.
                        SpotCheakCountFactofy.AddError(modelSpotCheakData.ScanSpotCheakCount, colorType);
                        SpotCheakCountFactofy.AddErrorPoint(modelSpotCheakData, pointInModule, colorType);

                    }
                }
        }

        /// <summary>
        /// With no topology, or when a point falls outside every flash region, the point is
        /// returned unchanged with both serial numbers 0. Such points all share one bucket.
        /// </summary>
        private void ScannerPointToSmartModulePoint(Point point, FlashTopology flashPTopology,
            out Point pointInModule, out int flashSerialNumOnThisBus, out int serialNumOfThisBus)
        {
            if (flashPTopology == null) // 如果没有 芯片原始点坐标转模组点坐标
            {
                pointInModule = point;
                flashSerialNumOnThisBus = 0;
                serialNumOfThisBus = 0;
            }
            else//否则转换坐标及过滤掉无芯片区域
            {

                List<FlashTopologyAndMeaasge> topologyAndMeaasges = flashPTopology.FlashTopologyAndMeaasges;
                // The first region containing the point wins. Bounds are half-open, so a region
                // starting at X 64 with 64 columns covers X 64 to 127.
                FlashTopologyAndMeaasge meaasge = topologyAndMeaasges.Find((w) => w.StartXOfThisFlash <= point.X && point.X < w.StartXOfThisFlash + w.PixelColsOfThisFlash
                                                                                  && w.StartYOfThisFlash <= point.Y && point.Y < w.StartYOfThisFlash + w.PixelRowsOfThisFlash);
                if (meaasge == null)//如果没有芯片增加这段就可以实现模组点检
                {
                    pointInModule = point;
                    flashSerialNumOnThisBus = 0;
                    serialNumOfThisBus = 0;
                }

                else//摆放芯片
                {

                    // Example: a region starting at (64,32) with 64 columns and 32 rows holds
                    // point (70,40), because 64<=70<128 and 32<=40<64. The module-local point is
                    // then (6,8).
                    pointInModule = new Point(point.X - meaasge.StartXOfThisFlash, point.Y - meaasge.StartYOfThisFlash);
                    flashSerialNumOnThisBus = meaasge.FlashSerialNumOnThisBus;
                    serialNumOfThisBus = meaasge.SerialNumOfThisBus;
                }
            }
        }

        /// <summary>
        /// Splits a scanner point into a module grid cell and an offset by integer division, so
        /// both moduleCols and moduleRows must be non-zero.
        /// </summary>
        private void ScannerPointToModulePoint(Point pointInScanner, int moduleCols, int moduleRows,
            out Point pointInModule, out int modColIndex, out int modRowIndex)
        {
            // Example: with 64 columns and 32 rows, point (130,40) gives column 2 and row 1, a
            // start of (128,32) and a module point of (2,8).
            modColIndex = pointInScanner.X / moduleCols;
            modRowIndex = pointInScanner.Y / moduleRows;

            Point startPoint = new Point(modColIndex * moduleCols, modRowIndex * moduleRows);
            pointInModule = new Point(pointInScanner.X - startPoint.X, pointInScanner.Y - startPoint.Y);
        }
    }
}

/*
 * Uploads LED correction coefficients for one screen over a serial-port link, one chunk at a time.
 * StartUpload checks the display, records its sender/port pairs and cuts the caller's coefficient
 * areas into per-scan-board pieces with GetUploadScanBdCoefs. It then branches by coefficient type
 * to WriteCoefs, WriteGrayCoefs (after a reload request) or WriteBlueWhiteCoefs. Each of these
 * turns the pieces into byte chunks with target addresses, stores them in _subPartCoefsList and
 * sends the first through WriteOneSubPart. RequestComplete, the write callback, deletes the temp
 * file, reports progress and then either sends the next chunk or raises CoefUploadCompleted; the
 * tag carried by each request selects the coefficient type it continues. Several helpers block the
 * calling thread on AutoResetEvents until the server proxy calls back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Equipment.Protocol;
using SyveTra.GigabitSystem.Common;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Keeps the upload's state in fields: the chunk list, the current chunk index, the byte
    /// counters and the temp file name. Each StartUpload that reaches a write path resets these
    /// fields, so an instance carries one chained upload at a time.
    /// </summary>
    public class SerialPortUploadCoefs
    {
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }

        /// <summary>
        /// WriteOneSubPart checks this after it writes each temp file. When it is true, that chunk
        /// is not sent and no completion event is raised. StartUpload clears it before writing.
        /// </summary>
        public bool IsExitUpload
        {
            get { return _isExitUpload; }
            set { _isExitUpload = value; }
        }

        public event CoefUploadCompletedEventHandler CoefUploadCompleted;
        /// <summary>
        /// After a successful common upload this first sends flag value 0 to every recorded
        /// sender/port pair, undoing the 5 sent at the start, and then forwards the event.
        /// Successful lowlum and bluewhite results send no flag. Failures are only forwarded.
        /// </summary>
        private void OnCoefUploadCompleted(object sender, CoefUploadCompletedEventArgs e)
        {
            if (e.Result == CoefOperationResult.Succeed)
            {
                if (e.CurUploadMode == UploadMode.SerialPort && e.CurCoefType == CoefType.lowlum)
                {
                }
                else if (e.CurCoefType == CoefType.common)
                {
                    SetCorricientUploadFlag(_screenPortInfos, 0);
                }
            }

            if (CoefUploadCompleted != null)
            {
                CoefUploadCompleted(sender, e);
            }
        }

        /// <summary>
        /// RequestComplete raises this with a whole-number percentage after a chunk is
        /// acknowledged. Uploads with no chunks never raise it.
        /// </summary>
        public event CoefUploadPercentChangedEventHandler CoefUploadPercentChanged;
        private void OnCoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            if (CoefUploadPercentChanged != null)
            {
                CoefUploadPercentChanged(sender, e);
            }
        }


        /// <summary>
        /// All device requests, whether data writes or file writes, go through this proxy.
        /// </summary>
        SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy = null;
        private string _selectedPortName = string.Empty;
        private int _currentScreenIndex = 0;
        /// <summary>
        /// Index into _subPartCoefsList of the chunk whose write is in flight. RequestComplete uses
        /// it to count that chunk's bytes and to pick the next chunk.
        /// </summary>
        private int _currentWritePart = 0;

        private List<SubPartCoefsInfo> _subPartCoefsList = new List<SubPartCoefsInfo>();
        /// <summary>
        /// Path of the temp file for the chunk in flight. Each WriteOneSubPart replaces it, and
        /// RequestComplete deletes the file, as does a refused send.
        /// </summary>
        string curFileName = "";
        /// <summary>
        /// _totalUploadBytes holds the sum of all chunk lengths, _currentUploadBytes the bytes
        /// acknowledged so far, and _uploadPercent the last percentage reported.
        /// </summary>
        private int _totalUploadBytes = 0;
        private int _currentUploadBytes = 0;
        private int _uploadPercent = 0;
        /// <summary>
        /// Set from the scanner function query in WriteCoefs. It selects the 16-byte per-pixel
        /// stride and SoftCoefsToHWCoefsNew instead of 32 bytes and SoftCoefsToHWCoefs, and it
        /// turns on the accelerate requests. It keeps its value between uploads, and the lowlum and
        /// bluewhite paths only pass it on in events.
        /// </summary>
        private bool _isSupportNewHWCoefs = false;
        //压缩系数
        private bool _isSupportCompressCoefs = false;
        private bool _isExitUpload = false;

        /// <summary>
        /// Environment.TickCount taken when chunk building starts in WriteCoefs. It is used to log
        /// how long the conversion and the whole upload took.
        /// </summary>
        private int screen0 = 0;

        public SerialPortUploadCoefs(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy, string selectedPortName)
        {
            _serverProxy = serverProxy;
            _selectedPortName = selectedPortName;
        }

        /// <summary>
        /// Reports NoScreenInfo when the list is null or empty. Otherwise it takes the display at
        /// screenIndex, which must be a valid index or the indexer throws, and passes the type to
        /// the other overload.
        /// </summary>
        public void StartUpload(List<ILEDDisplayInfo> ledDisplayList, int screenIndex, List<WriteCoefficientInfo> coefficientInfo, CoefType coeftype = CoefType.common)
        {
            if (ledDisplayList == null || ledDisplayList.Count == 0)
            {
                _screenPortInfos = new List<ScreenPortAddrInfo>();
                OnCoefUploadCompleted(this, new CoefUploadCompletedEventArgs(screenIndex,
                    CoefOperationResult.NoScreenInfo, _isSupportNewHWCoefs, _isSupportCompressCoefs, coeftype, UploadMode.SerialPort));
            }
            else
            {
                StartUpload(coeftype, ledDisplayList[screenIndex], screenIndex, coefficientInfo);
            }
        }

        /// <summary>
        /// Runs synchronously up to the send of the first chunk; the remaining chunks follow in
        /// request callbacks. A null display gives NoScreenInfo and a zero width or height gives
        /// SizeError, and both are reported as common whatever coefType is. A coefType other than
        /// common, lowlum or bluewhite stops after the area calculation and raises no event.
        /// </summary>
        public void StartUpload(CoefType coefType, ILEDDisplayInfo ledDisplay, int screenIndex, List<WriteCoefficientInfo> coefficientInfo)
        {
            if (ledDisplay == null)
            {
                _screenPortInfos = new List<ScreenPortAddrInfo>();
                OnCoefUploadCompleted(this, new CoefUploadCompletedEventArgs(screenIndex,
                    CoefOperationResult.NoScreenInfo, _isSupportNewHWCoefs, _isSupportCompressCoefs, CoefType.common, UploadMode.SerialPort));

                return;
            }

            Point displayLocation = ledDisplay.GetScreenPosition();
            Size displaySize = ledDisplay.GetScreenSize();

            if (displaySize.Height == 0 || displaySize.Width == 0)
            {
                _screenPortInfos = new List<ScreenPortAddrInfo>();

                OnCoefUploadCompleted(this, new CoefUploadCompletedEventArgs(screenIndex,
                    CoefOperationResult.SizeError, _isSupportNewHWCoefs, _isSupportCompressCoefs, CoefType.common, UploadMode.SerialPort));
                return;
            }
            // Stored so that every later completion and failure event carries this screen index.
            _currentScreenIndex = screenIndex;
            //发送卡端口地址信息
            SetScreenPortAddrs(ledDisplay, out _screenPortInfos);

            //计算扫描板区域系数
            List<SelectedAreaCoefs> selectedAreaCoefsList = new List<SelectedAreaCoefs>();
            GetUploadScanBdCoefs(ledDisplay, coefficientInfo, ref selectedAreaCoefsList);
            // Cleared before any chunk is sent, so an exit request left from an earlier upload
            // does not stop this one.
            _isExitUpload = false;
            if (coefType == CoefType.common)
            {
                // Flag 5 goes to every sender/port pair before the write. OnCoefUploadCompleted
                // sends 0 after a successful common upload.
                SetCorricientUploadFlag(_screenPortInfos, 5);
                WriteCoefs(selectedAreaCoefsList, ledDisplay);
            }
            else if (coefType == CoefType.lowlum)
            {
                // Each affected board is first asked to reload its coefficients from SPI flash,
                // and only then is the low-luminance data built and written. ReloadLowLumCoef
                // blocks while it does this.
                ReloadLowLumCoef(selectedAreaCoefsList);
                WriteGrayCoefs(selectedAreaCoefsList);

            }
            else if (coefType == CoefType.bluewhite)
            {
                WriteBlueWhiteCoefs(selectedAreaCoefsList);
            }
        }

        /// <summary>
        /// Sends one reload request per area without waiting for a reply, then sleeps
        /// width*height/256 milliseconds; a 128x256 board, for example, sleeps 128 ms. When two
        /// areas share a board, the request for that board is sent twice.
        /// </summary>
        private void ReloadLowLumCoef(List<SelectedAreaCoefs> selectedAreaCoefsList)
        {
            selectedAreaCoefsList.ForEach(area =>
            {
                PackageRequestWriteData writeRequest = TGProtocol.TGProtocolParser.SetCoefficientReloadFromSpiFlash(
                    _selectedPortName,
                    area.ScanBdInfo.SenderIndex,
                    area.ScanBdInfo.PortIndex,
                    area.ScanBdInfo.ConnectIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "",
                    false,
                    5,
                    null,
                    CompleteRequestDealing);

                    _serverProxy.SendRequestWriteData(writeRequest);
                    // Integer division, so a board smaller than 256 pixels sleeps 0 ms.
                    System.Threading.Thread.Sleep(area.ScanBdInfo.Width * area.ScanBdInfo.Height / 256);
                });
        }

        /// <summary>
        /// For every scan board and every coefficient area, adds an entry when the area's rectangle
        /// equals the board's, or one for the overlap when they intersect. Areas that do not touch
        /// the board add nothing. An area spanning two boards gives one entry per board, and a
        /// board covered by two areas gives two entries. The list is appended to and never cleared,
        /// so the caller passes an empty list.
        /// </summary>
        public static void GetUploadScanBdCoefs(ILEDDisplayInfo displayInfo, List<WriteCoefficientInfo> coefficientInfo,
            ref List<SelectedAreaCoefs> selectedAreaCoefsList)
        {
            int scanBdCount = displayInfo.ScannerCount;
            Point consLoc = displayInfo.GetScreenPosition();
            for (int iScanIndex = 0; iScanIndex < scanBdCount; ++iScanIndex)
            {
                ScanBoardRegionInfo scanInfo = displayInfo[iScanIndex];

                // Makes the board rectangle relative to the screen origin so it compares with the
                // area rectangles. A board at (1100,200) on a screen at (1000,200), for example,
                // becomes x=100, y=0.
                Rectangle scanRect = new Rectangle(scanInfo.X - consLoc.X, scanInfo.Y - consLoc.Y, scanInfo.Width, scanInfo.Height);

                for (int i = 0; i < coefficientInfo.Count; i++)
                {
                    WriteCoefficientInfo wci = coefficientInfo[i];
                    Rectangle curSelectRect = wci.areaRect;

                    if (curSelectRect.Equals(scanRect))
                    {
                        // On an exact match the area's coefficient array and its empty-point list
                        // are passed unchanged, and the selection covers the full board from
                        // (0,0).
                        SelectedAreaCoefs sac = new SelectedAreaCoefs(scanInfo, new Rectangle(0, 0, scanInfo.Width, scanInfo.Height),
                                        new Point(scanInfo.X - consLoc.X, scanInfo.Y - consLoc.Y), wci.Coefficient, wci.EnptyCoefsPoint);

                        selectedAreaCoefsList.Add(sac);
                    }
                    else if (curSelectRect.IntersectsWith(scanRect))
                    {
                        // Rectangle is a struct, so Intersect changes only this local copy.
                        // wci.areaRect keeps the full area, which the offsets below need.
                        curSelectRect.Intersect(scanRect);
                        // 每个点的系数个数由区域系数长度得出（普通9个，蓝白4个），计算交叉区域的系数集合
                        int valuesPerPixel = wci.Coefficient.Length / (wci.areaRect.Width * wci.areaRect.Height);
                        ushort[] intersectCoefs = new ushort[curSelectRect.Width * curSelectRect.Height * valuesPerPixel];
                        int intersectCoefsIndex = 0;
                        for (int row = curSelectRect.Y; row < curSelectRect.Y + curSelectRect.Height; row++)
                        {
                            // The source array is indexed from the area's own top-left corner, so
                            // the overlap's row and column are taken relative to that corner.
                            int absRow = row - wci.areaRect.Y;
                            int absCol = curSelectRect.X - wci.areaRect.X;

                            // Source data is row-major, valuesPerPixel values per pixel, over the
                            // full area width. Example: area 100 wide, 9 values per pixel, overlap
                            // starting at area row 2 and column 10 gives offset (2*100+10)*9 = 1890,
                            // then width*9 values are copied.
                            int curRowStartPostion = (absRow * wci.areaRect.Width + absCol) * valuesPerPixel;
                            int curRowSize = curSelectRect.Width * valuesPerPixel;

                            // Copies one overlap row per pass and appends it, so intersectCoefs
                            // stays row-major over the overlap width.
                            Array.Copy(wci.Coefficient, curRowStartPostion, intersectCoefs, intersectCoefsIndex, curRowSize);
                            intersectCoefsIndex = intersectCoefsIndex + curRowSize;
                        }//for(int i=curSelectRect.Y...)

                        // The selection is stored relative to the board. An overlap starting at
                        // (130,20) on a board at (100,0), for example, gives (30,20). Empty points
                        // are not carried over for partial overlaps.
                        SelectedAreaCoefs sac = new SelectedAreaCoefs(scanInfo, new Rectangle(curSelectRect.X - scanRect.X, curSelectRect.Y - scanRect.Y,
                                                                    curSelectRect.Width, curSelectRect.Height),
                                                                    new Point(scanRect.X, scanRect.Y), intersectCoefs, new List<Point>());

                        selectedAreaCoefsList.Add(sac);
                    }//else if(IsIntersect())
                }//for(int i=0....)
            }//for (int iScanIndex = 0; iScanIndex < scanBdCount; ++iScanIndex)
        }

        /// <summary>
        /// Builds hardware chunks from common coefficients (9 values per pixel) and starts the
        /// chained upload. A selection covering the whole board becomes one chunk; a partial
        /// selection becomes one chunk per row, each at its own address. The scanner query and the
        /// accelerate requests block the calling thread before the first write.
        /// </summary>
        private void WriteCoefs(List<SelectedAreaCoefs> selectedAreaCoefsList, ILEDDisplayInfo ledDisplay)
        {
            _totalUploadBytes = 0;
            _currentUploadBytes = 0;
            _uploadPercent = 0;

            #region 获取 ScannerFunction
            //根据扫描板类型判断
            Dictionary<ScannerFunctionListEnum, bool> scannerFunctionDic = GetScanFunction(ledDisplay);
            // When the query fails or no board answers, both flags keep their previous values.
            // Both keys must be in the dictionary or the indexer throws, and GetScanFunction
            // checks only for SupportFan.
            if (scannerFunctionDic != null)
            {
                _isSupportNewHWCoefs = scannerFunctionDic[ScannerFunctionListEnum.CorrectionMode];   //新旧方案
                _isSupportCompressCoefs = scannerFunctionDic[ScannerFunctionListEnum.CorrectionCoefCompress];           //是否支持压缩系数
            }
            #endregion

            #region 组织系数
            _subPartCoefsList = new List<SubPartCoefsInfo>();
            screen0 = Environment.TickCount;
            for (int i = 0; i < selectedAreaCoefsList.Count; i++)
            {
                SelectedAreaCoefs sac = selectedAreaCoefsList[i];

                int width = sac.SelectedRectInScanBd.Width;
                int height = sac.SelectedRectInScanBd.Height;
                // One past the last selected row on the board.
                int scanBdRow = sac.SelectedRectInScanBd.Y + height;

                // A whole-board selection yields a single chunk, because the pixel indices then
                // run without gaps from the selection start.
                if (width == sac.ScanBdInfo.Width && height == sac.ScanBdInfo.Height)
                {
                    // For a full-board selection X and Y are both 0, so this index is 0.
                    int index = sac.SelectedRectInScanBd.Y * sac.ScanBdInfo.Width + sac.SelectedRectInScanBd.X;

                    // Copies width*height*9 values, one full board's worth, which the selection's
                    // array must hold.
                    ushort[] curScanBdSoftCoefs = new ushort[width * height * 9];
                    Array.Copy(sac.SelectedRectCoefs, 0, curScanBdSoftCoefs, 0, curScanBdSoftCoefs.Length);
                    int address = 0;
                    byte[] hardwareCoefs;
                    StringBuilder sb = new StringBuilder();

                    if (_isSupportNewHWCoefs)
                    {
                        // The address is a fixed base plus the pixel index times the per-pixel
                        // stride: 16 bytes on the new scheme, 32 on the old. Pixel index 10, for
                        // example, lands at base+160 or base+320.
                        address = index * 16 + 0x07000000;
                        CustomTransform.SoftCoefsToHWCoefsNew(curScanBdSoftCoefs, out hardwareCoefs);
                    }
                    else
                    {
                        address = index * 32 + 0x07000000;
                        CustomTransform.SoftCoefsToHWCoefs(curScanBdSoftCoefs, out hardwareCoefs);
                    }

                    Log.SystemLogCtrl.Info(address.ToString("X") + ",长度：" + hardwareCoefs.Length.ToString("X"));
                    SubPartCoefsInfo coefsInfo = new SubPartCoefsInfo(sac.ScanBdInfo, address, hardwareCoefs);
                    _subPartCoefsList.Add(coefsInfo);

                    _totalUploadBytes += hardwareCoefs.Length;
                }
                else
                {
                    // For a partial selection X=30, Y=20, width 50 on a board 128 wide, row 20
                    // gets index 20*128+30 = 2590. Its source offset is (row-20)*50*9 into the
                    // selection's coefficients.
                    for (int row = sac.SelectedRectInScanBd.Y; row < scanBdRow; row++)
                    {
                        int column = sac.SelectedRectInScanBd.X;
                        int curScanBdRow = row;
                        int index = curScanBdRow * sac.ScanBdInfo.Width + column;

                        ushort[] curScanBdSoftCoefs = new ushort[width * 9];
                        // The source offset advances by one selection row of 9 values per pixel.
                        Array.Copy(sac.SelectedRectCoefs, (row - sac.SelectedRectInScanBd.Y) * width * 9, curScanBdSoftCoefs, 0, curScanBdSoftCoefs.Length);

                        int address = 0;
                        byte[] hardwareCoefs;

                        StringBuilder sb = new StringBuilder();
                        if (_isSupportNewHWCoefs)
                        {
                            address = index * 16 + 0x07000000;
                            CustomTransform.SoftCoefsToHWCoefsNew(curScanBdSoftCoefs, out hardwareCoefs);
                        }
                        else
                        {
                            address = index * 32 + 0x07000000;
                            CustomTransform.SoftCoefsToHWCoefs(curScanBdSoftCoefs, out hardwareCoefs);
                        }

                        Log.SystemLogCtrl.Info(address.ToString("X") + ",长度：" + hardwareCoefs.Length.ToString("X"));
                        SubPartCoefsInfo coefsInfo = new SubPartCoefsInfo(sac.ScanBdInfo, address, hardwareCoefs);
                        _subPartCoefsList.Add(coefsInfo);

                        _totalUploadBytes += hardwareCoefs.Length;
                    }//for(int row=...)
                }
            }//for(int i=...)
            int screen1 = Environment.TickCount;
            #endregion

       //加速
            if (_isSupportNewHWCoefs)
            {
                // New scheme only: broadcasts the accelerate flag to each sender/port pair,
                // pauses, then turns on fast mode at the sender. Both calls block until replies
                // arrive.
                SetSoftwareAccelerateFlag(ledDisplay);  //   ScanBoardCoefficientAccelerateCmd

                CustomTransform.Delay(50, 1);
                if (_subPartCoefsList.Count > 0)
                {
                    // SetSenderFlagEnableAccelerate overwrites the index with 0xFF, so the first
                    // chunk's sender index is not what is actually sent.
                    bool isOk = SetSenderFlagEnableAccelerate(_subPartCoefsList[0].ScanBdInfo.SenderIndex, true);    //ScanBoardCoefficientModeCmd
                    if (isOk)
                    {
                        Log.SystemLogCtrl.Info("本次上传，发送卡支持提速!");
                    }
                    else
                    {
                        Log.SystemLogCtrl.Info("本次上传，发送卡不支持提速!");
                    }
                }
                else
                {
                    Log.SystemLogCtrl.Info("本次上传，打开快速上传通道失败!");
                }//else if(_subPartCoefsList.Count>0)
                Log.SystemLogCtrl.Info("新方案3x3转换系数耗时：" + (screen1 - screen0).ToString() + "毫秒");
            }
            else
            {
                Log.SystemLogCtrl.Info("老方案4x4转换系数耗时：" + (screen1 - screen0).ToString() + "毫秒");
            }//if(_isSupportNewHWCoefs)

            // When there is nothing to write, success is reported at once. For common type this
            // also sends flag 0 through OnCoefUploadCompleted.
            if (_subPartCoefsList.Count == 0) //如果没得上传数据直接返回
            {
                OnCoefUploadCompleted(this, new CoefUploadCompletedEventArgs(_currentScreenIndex,
                                      CoefOperationResult.Succeed, _isSupportNewHWCoefs, _isSupportCompressCoefs, CoefType.common, UploadMode.SerialPort));
                return;
            }

            // Only the first chunk is sent here. RequestComplete starts each later chunk after the
            // previous write succeeds.
            _currentWritePart = 0;
            WriteOneSubPart(_subPartCoefsList[0], "WriteOneSubPart");
        }

        /// <summary>
        /// Blocks until the reply callback runs or the send is refused, and returns whether the
        /// device acknowledged. The SenderIndex argument is replaced by 0xFF, so every call uses
        /// that value. The wait has no timeout and returns only once the event is set.
        /// </summary>
        private bool SetSenderFlagEnableAccelerate(byte SenderIndex, bool isOpen)
        {
            SenderIndex = 0xFF;
            bool issuccess = true;
            System.Threading.AutoResetEvent locker = new System.Threading.AutoResetEvent(false);
            PackageRequestWriteData writeRequest = TGProtocol.TGProtocolParser.SetFlagEnableAccelerate(_selectedPortName,
                    SenderIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "",
                    false,
                    isOpen,
                    null,
                    (sender, readResult) =>
                    {
                        bool isOk = IsCompleteOK(readResult.Request);
                        if (isOk)
                        {
                            issuccess = true;
                        }
                        else
                        {
                            issuccess = false;
                            Log.SystemLogCtrl.Info("SetSenderFlagEnableAccelerate Failed");
                        }
                        locker.Set();

                    });

            // A refused request has no callback to wait for, so the event is set here to release
            // the wait with a false result.
            if (!_serverProxy.SendRequestWriteData(writeRequest))
            {
                issuccess = false;
                locker.Set();
            }
            locker.WaitOne();
            return issuccess;
        }

        /// <summary>
        /// Returns the function dictionary of the first online board. It returns null when no board
        /// is found, when the query fails, or when the dictionary is missing or lacks the
        /// SupportFan key. The wait on the query callback has no timeout.
        /// </summary>
        private Dictionary<ScannerFunctionListEnum, bool> GetScanFunction(ILEDDisplayInfo ledDisplay)
        {
            Dictionary<ScannerFunctionListEnum, bool> func = null;
            System.Threading.AutoResetEvent locker = new System.Threading.AutoResetEvent(false);
            //获取首个在线的扫描板
            PollingScannerRegister.PollingScannerRegisterAccessor.PackInfo linkInfo = GetAliveScan(ledDisplay);
            if (linkInfo != null)
            {
                HWConfigAccessor.ScannerFunctionManagmentAccessor manager =
                    new HWConfigAccessor.ScannerFunctionManagmentAccessor(_serverProxy);
                ScanBoardPosition scannerPos = new ScanBoardPosition
                {
                    SenderIndex = linkInfo.Sender,
                    PortIndex = linkInfo.Port,
                    ScanBdIndex = linkInfo.Scanner
                };
                manager.GetSannerFunctionList(linkInfo.Com, scannerPos, (result, info) =>
                {
                    if (result)
                    {
                        // The ?. operator makes a null dictionary compare as false, so a null
                        // dictionary also leaves func null.
                        if (info.ScannerFunctionDic?.Keys.Count > 0
                            && info.ScannerFunctionDic.ContainsKey(ScannerFunctionListEnum.SupportFan))
                        {
                            func = info.ScannerFunctionDic;
                        }
                    }
                    else
                    {
                        Log.SystemLogCtrl.Info("GetScannerFunctionListFail");
                    }
                    locker.Set();
                });

                locker.WaitOne();
                return func;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null when the port name is empty or the display is null. Otherwise it waits up
        /// to 5 seconds for the first online board. On timeout it logs and returns linkInfo, which
        /// is still null unless the callback has run.
        /// </summary>
        private SyveTra.GigabitSystem.PollingScannerRegister.PollingScannerRegisterAccessor.PackInfo GetAliveScan(ILEDDisplayInfo ledDisplay)
        {
            Dictionary<ScannerFunctionListEnum, bool> scannerDic = new Dictionary<ScannerFunctionListEnum, bool>();
            System.Threading.AutoResetEvent locker = new System.Threading.AutoResetEvent(false);
            PollingScannerRegister.PollingScannerRegisterAccessor serverAccessor = new PollingScannerRegister.PollingScannerRegisterAccessor(_serverProxy);

            PollingScannerRegister.PollingScannerRegisterAccessor.PackInfo linkInfo = null;
            if (_selectedPortName == "" || ledDisplay == null)
            {
                Log.SystemLogCtrl.Info(string.Format("param is null,_selectedPortName：{0}", _selectedPortName));
                return null;
            }
            serverAccessor.GetFirstAliveScan(_selectedPortName, ledDisplay)
            .Then(ren =>
            {
                linkInfo = ren;
                locker.Set();

            });
            if (!locker.WaitOne(5000, false))
            {
                Log.SystemLogCtrl.Info("locker.WaitOne == false");
            }
            return linkInfo;
        }

        /// <summary>
        /// Sends one broadcast request per distinct sender/port pair, one after another, and waits
        /// for each reply before the next. Entries for (0,0), (0,0) and (0,1), for example, send
        /// two requests.
        /// </summary>
        private void SetSoftwareAccelerateFlag(ILEDDisplayInfo ledDisplay)
        {
            List<ScreenPortAddrInfo> screenPortInfos = new List<ScreenPortAddrInfo>();
            ledDisplay.GetScreenPortAddrInfo(out screenPortInfos);
            var sendIndex = screenPortInfos.GroupBy((ScreenPortAddrInfo a) => new { a.SenderIndex, a.PortIndex }).Select(grouped => new { grouped.Key.SenderIndex, grouped.Key.PortIndex }).ToList();
            if (sendIndex.Count < 1)
            {
                return;
            }
            System.Threading.AutoResetEvent locker = new System.Threading.AutoResetEvent(false);
            for (int i = 0; i < sendIndex.Count; i++)
            {
                PackageRequestWriteData writeRequest = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetSoftwareCoefficientAccelerateFlag(
                    _selectedPortName,
                    sendIndex[i].SenderIndex,
                    sendIndex[i].PortIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "",
                    true, false,
                    null,
                    (sender, readResult) =>
                    {
                        // A failure is only logged. The loop goes on to the next pair either way.
                        PackageRequestReadData rpr = readResult.Request as PackageRequestReadData;
                        if (IsCompleteOK(readResult.Request) == false)
                        {
                            if (rpr != null)
                            {
                                Log.SystemLogCtrl.Info(string.Format("PackResult:{0} CommResult:{1} AckCode:{2}", rpr.PackResult, rpr.CommResult, rpr.AckCode));
                            }
                        }
                        locker.Set();
                    });

                // A refused send gets no callback, so the event is set here to keep the loop from
                // waiting forever.
                if (!_serverProxy.SendRequestWriteData(writeRequest))
                {
                    locker.Set();
                }
                locker.WaitOne();
            }
        }

        /// <summary>
        /// Success needs all three at once: package result ok, normal communication and ack code 0.
        /// Any failure is logged before returning false.
        /// </summary>
        private bool IsCompleteOK(PackageBase pack)
        {
            if (pack.PackResult != PackageResults.ok ||
                pack.CommResult != CommResults.Normal ||
                pack.AckCode != 0)
            {
                Log.SystemLogCtrl.Info(string.Format("PackResult:{0} CommResult:{1} AckCode:{2}", pack.PackResult, pack.CommResult, pack.AckCode));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the chunk to a new temp file, then asks the proxy to send that file to the board
        /// at the chunk's address. The outcome arrives later through CompleteRequestDealing, and
        /// the tag decides which branch of RequestComplete continues the chain. A file error is
        /// always reported as FileError with type common, whatever the tag.
        /// </summary>
        private void WriteOneSubPart(SubPartCoefsInfo subPartInfo, string tag)
        {
          
            Guid guidFileName = Guid.NewGuid();
            // A new GUID per chunk keeps the files apart. TEMP_FOLDER is joined by plain
            // concatenation, so it has to end with a path separator.
            curFileName = SyveTra.GigabitSystem.Common.ConstValue.TEMP_FOLDER + guidFileName.ToString() + ".coefs";

            FileStream tempFs = null;
            try
            {
                tempFs = new FileStream(curFileName, FileMode.Create, FileAccess.Write, FileShare.None);

                tempFs.Write(subPartInfo.Coefs, 0, subPartInfo.Coefs.Length);
            }
            catch (Exception ex)
            {
                Log.SystemLogCtrl.Error(ex.Message);
                OnCoefUploadCompleted(this, new CoefUploadCompletedEventArgs(_currentScreenIndex,
                    CoefOperationResult.FileError, _isSupportNewHWCoefs, _isSupportCompressCoefs, CoefType.common, UploadMode.SerialPort));
                return;
            }
            finally
            {
                if (tempFs != null)
                    tempFs.Close();
            }
            //是否退出
            if (_isExitUpload)
            {
                return;
            }

            // Splits the 32-bit address into 16-bit halves; 0x07000A20, for example, gives
            // H=0x0700 and L=0x0A20.
            ushort i_address_offset_H = (ushort)(subPartInfo.AddressOffset >> 16);
            ushort i_address_offset_L = (ushort)(subPartInfo.AddressOffset);

            PackageRequestWriteFile writeRequest = new PackageRequestWriteFile(_selectedPortName,
                    0xFE,//写系数，无论实际连接的端口序列是什么，使用广播地址
                    subPartInfo.ScanBdInfo.SenderIndex,
                    1,
                    subPartInfo.ScanBdInfo.PortIndex,
                    subPartInfo.ScanBdInfo.ConnectIndex,
                    i_address_offset_H,
                    i_address_offset_L,
                    0,
                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 6, //单块扫描板有可能较大
                    tag,
                    false,
                    curFileName,
                    0,
                    null,
                    CompleteRequestDealing);

            bool ok = _serverProxy.SendRequestWriteFile(writeRequest);
            if (!ok)
            {
                // The tag is mapped back to a coefficient type so the failure event names the
                // upload that was running.
                CoefType failedType = tag == "WriteOneSubPartLowlum" ? CoefType.lowlum
                    : (tag == "WriteOneSubPartBluewhite" ? CoefType.bluewhite : CoefType.common);
                // Fast mode is turned off on a worker task only for common uploads on the new
                // scheme, the only case where WriteCoefs turned it on.
                if (failedType == CoefType.common && _isSupportNewHWCoefs)
                {
                    System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        SetSenderFlagEnableAccelerate(_subPartCoefsList[0].ScanBdInfo.SenderIndex, false); //关闭快速模式
                    });
                }
                // The failure event is raised before the temp file is deleted. An error during
                // deletion is only logged.
                OnCoefUploadCompleted(this, new CoefUploadCompletedEventArgs(_currentScreenIndex,
                    CoefOperationResult.CommunicationError, _isSupportNewHWCoefs, _isSupportCompressCoefs, failedType, UploadMode.SerialPort));
                try
                {
                    if (System.IO.File.Exists(curFileName))
                    {
                        System.IO.File.Delete(curFileName);
                    }
                }
                catch (Exception ex)
                {
                    Log.SystemLogCtrl.Error(ex.ToString());
                }
            }
        }


        /// <summary>
        /// Sender/port pairs of the current display, set by StartUpload. They receive flag 5 before
        /// a common upload and 0 after it succeeds.
        /// </summary>
        private List<ScreenPortAddrInfo> _screenPortInfos;
        private void SetScreenPortAddrs(ILEDDisplayInfo ledInfo, out List<ScreenPortAddrInfo> screenPortInfos)
        {
            screenPortInfos = new List<ScreenPortAddrInfo>();
            ledInfo.GetScreenPortAddrInfo(out screenPortInfos);
        }

        /// <summary>
        /// Sends valueFlag to the broadcast scan-board address on every listed sender/port pair,
        /// without waiting for or checking replies. A duplicate entry sends the request twice.
        /// </summary>
        private void SetCorricientUploadFlag(List<ScreenPortAddrInfo> screenPortInfos, int valueFlag)
        {

            foreach (ScreenPortAddrInfo portAddrInfo in screenPortInfos)
            {
                PackageRequestWriteData writeRequest = TGProtocol.TGProtocolParser.SetUpdateCorrectionCoefficientCmd(
                    _selectedPortName,
                    portAddrInfo.SenderIndex,
                    portAddrInfo.PortIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "",
                    false,
                    valueFlag,
                    null,
                    null);

                _serverProxy.SendRequestWriteData(writeRequest);
            }
        }

        /// <summary>
        /// Completion callback for chunk writes and reload requests; it forwards the result
        /// together with the request's tag. Reload requests have an empty tag, so RequestComplete
        /// changes no chunk state for them and can only delete the file named by curFileName.
        /// </summary>
        protected void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase request = e.Request;
            if (request != null)
            {
                string sTag = request.Tag;
                RequestComplete(request.PackResult, request.CommResult, (AckResults)request.AckCode, sTag, request);
            }
        }

        /// <summary>
        /// 请求完成后的异步处理
        /// </summary>
        /// <param name="packageRes">结果类型</param>
        /// <param name="comRes">通讯结果</param>
        /// <param name="ackType">应答类型</param>
        /// <param name="strTag">请求串码</param>
        /// <param name="request">请求包</param>
        protected virtual void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            // Any failure ends the chain: a failure event for the tag's type is raised and the
            // temp file is deleted. Requests whose tag matches no branch are ignored here.
            if (ackType != AckResults.ok || comRes != CommResults.Normal || packageRes != PackageResults.ok)
            {
                if (strTag == "WriteOneSubPart")
                {
                    if (_isSupportNewHWCoefs)
                    {
                        System.Threading.Tasks.Task.Factory.StartNew(() =>
                        {
                            SetSenderFlagEnableAccelerate(_subPartCoefsList[0].ScanBdInfo.SenderIndex, false); //关闭快速模式
                        });
                    }

                    OnCoefUploadCompleted(this, new CoefUploadCompletedEventArgs(_currentScreenIndex, CoefOperationResult.CommunicationError, _isSupportNewHWCoefs, _isSupportCompressCoefs, CoefType.common, UploadMode.SerialPort));

                    if (System.IO.File.Exists(curFileName))
                    {
                        try
                        {
                            System.IO.File.Delete(curFileName);
                        }
                        catch (Exception ex)
                        {
                            Log.SystemLogCtrl.Error(ex.ToString());
                        }
                    }
                }
                else if (strTag == "WriteOneSubPartLowlum")
                {
                    OnCoefUploadCompleted(this, new CoefUploadCompletedEventArgs(_currentScreenIndex,
                    CoefOperationResult.CommunicationError, _isSupportNewHWCoefs, _isSupportCompressCoefs, CoefType.lowlum, UploadMode.SerialPort));

                    if (System.IO.File.Exists(curFileName))
                    {
                        try
                        {
                            System.IO.File.Delete(curFileName);
                        }
                        catch (Exception ex)
                        {
                            Log.SystemLogCtrl.Error(ex.ToString());
                        }
                    }
                }
                else if (strTag == "WriteOneSubPartBluewhite")
                {
                    OnCoefUploadCompleted(this, new CoefUploadCompletedEventArgs(_currentScreenIndex,
                    CoefOperationResult.CommunicationError, _isSupportNewHWCoefs, _isSupportCompressCoefs, CoefType.bluewhite, UploadMode.SerialPort));

                    if (System.IO.File.Exists(curFileName))
                    {
                        try
                        {
                            System.IO.File.Delete(curFileName);
                        }
                        catch (Exception ex)
                        {
                            Log.SystemLogCtrl.Error(ex.ToString());
                        }
                    }
                }

                return;
            }
            // Once a write succeeds, the chunk's temp file is no longer needed.
            if (System.IO.File.Exists(curFileName))
            {
                try
                {
                    System.IO.File.Delete(curFileName);
                }
                catch (Exception ex)
                {
                    Log.SystemLogCtrl.Error(ex.ToString());
                }
            }


            if (strTag == "WriteOneSubPart")
            {
                // Progress counts bytes, not chunks. Chunks of 1000, 1000 and 2000 bytes, for
                // example, report 25, 50 and then 100.
                int curPartBytes = _subPartCoefsList[_currentWritePart].Coefs.Length;

                _currentUploadBytes += curPartBytes;

                // Multiplying by 1f makes the division floating point, and the cast then
                // truncates; 1000 of 3000 bytes, for example, gives 33.
                int percentage = (int)(_currentUploadBytes * 1f / _totalUploadBytes * 100);
                int reported = percentage - _uploadPercent;

                // An event is raised only when the whole-number percentage has grown by at least
                // one since the last report, so a small chunk may raise none.
                if (reported >= 1)
                {
                    _uploadPercent = percentage;

                    OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(_uploadPercent));
                }

                // After the last chunk, fast mode is turned off on a worker task (new scheme only)
                // and success is reported. Otherwise the next chunk is sent from inside this
                // callback.
                if (_currentWritePart >= _subPartCoefsList.Count - 1)
                {
                    if (_isSupportNewHWCoefs)
                    {
                        System.Threading.Tasks.Task.Factory.StartNew(() =>
                        {
                            SetSenderFlagEnableAccelerate(_subPartCoefsList[0].ScanBdInfo.SenderIndex, false); //关闭快速模式
                        });
                    }
                    int screen6 = Environment.TickCount;
                    Log.SystemLogCtrl.Info("本次稳定上传共耗时:" + (screen6 - screen0).ToString() + "毫秒");

                    OnCoefUploadCompleted(this, new CoefUploadCompletedEventArgs(_currentScreenIndex, CoefOperationResult.Succeed, _isSupportNewHWCoefs, _isSupportCompressCoefs, CoefType.common, UploadMode.SerialPort));
                }
                else
                {
                    _currentWritePart++;

                    // This call is made from within the completion callback, so each later chunk
                    // is sent on the thread that delivers the proxy's callbacks.
                    WriteOneSubPart(_subPartCoefsList[_currentWritePart], "WriteOneSubPart");
                }
            }
            else if (strTag == "WriteOneSubPartLowlum")
            {
                int curPartBytes = _subPartCoefsList[_currentWritePart].Coefs.Length;

                _currentUploadBytes += curPartBytes;

                int percentage = (int)(_currentUploadBytes * 1f / _totalUploadBytes * 100);
                int reported = percentage - _uploadPercent;

                if (reported >= 1)
                {
                    _uploadPercent = percentage;

                    OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(_uploadPercent));
                }

                // The lowlum branch has no accelerate step to undo, so it reports success
                // directly.
                if (_currentWritePart >= _subPartCoefsList.Count - 1)
                {
                    OnCoefUploadCompleted(this, new CoefUploadCompletedEventArgs(_currentScreenIndex,
                                     CoefOperationResult.Succeed, _isSupportNewHWCoefs, _isSupportCompressCoefs, CoefType.lowlum, UploadMode.SerialPort));
                }
                else
                {
                    _currentWritePart++;
                    WriteOneSubPart(_subPartCoefsList[_currentWritePart], "WriteOneSubPartLowlum");
                }
            }
            else if (strTag == "WriteOneSubPartBluewhite")
            {
                int curPartBytes = _subPartCoefsList[_currentWritePart].Coefs.Length;

                _currentUploadBytes += curPartBytes;

                int percentage = (int)(_currentUploadBytes * 1f / _totalUploadBytes * 100);
                int reported = percentage - _uploadPercent;

                if (reported >= 1)
                {
                    _uploadPercent = percentage;

                    OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(_uploadPercent));
                }

                if (_currentWritePart >= _subPartCoefsList.Count - 1)
                {

                    OnCoefUploadCompleted(this, new CoefUploadCompletedEventArgs(_currentScreenIndex,
                                      CoefOperationResult.Succeed, _isSupportNewHWCoefs, _isSupportCompressCoefs, CoefType.bluewhite, UploadMode.SerialPort));
                }
                else
                {
                    _currentWritePart++;

                    WriteOneSubPart(_subPartCoefsList[_currentWritePart], "WriteOneSubPartBluewhite");
                }
            }
        }
        /// <summary>
        /// Builds one chunk per selected row for low-luminance data. It reads 9 values per pixel
        /// but sends 4 bytes per pixel, or 8 in 16-bit mode, at base 39*16 MiB plus the pixel index
        /// times that size.
        /// </summary>
        private void WriteGrayCoefs(List<SelectedAreaCoefs> selectedAreaCoefsList)
        {
            _totalUploadBytes = 0;
            _currentUploadBytes = 0;
            _uploadPercent = 0;
            #region 组织系数
            _subPartCoefsList = new List<SubPartCoefsInfo>();

            int baseAddress = 39*16*1024*1024;//654311424灰度系数地址
            int len = 0x00000004;//4
            // CorrectionCoefsBitLength sets both the byte layout in SoftCoefsToHWCoefs and the
            // address stride below.
            bool is16Bit = ConstValue.CorrectionCoefsBitLength == 16;

            for (int i = 0; i < selectedAreaCoefsList.Count; i++)
            {
                SelectedAreaCoefs sac = selectedAreaCoefsList[i];

                int width = sac.SelectedRectInScanBd.Width;
                int height = sac.SelectedRectInScanBd.Height;
                int scanBdRow = sac.SelectedRectInScanBd.Y + height;

                int column = sac.SelectedRectInScanBd.X;
                for (int row = sac.SelectedRectInScanBd.Y; row < scanBdRow; row++)
                {
                    byte[] hardwareCoefs = null;
                    

                    ushort[] curScanBdSoftCoefs = new ushort[width * 9];
                    Array.Copy(sac.SelectedRectCoefs, (row - sac.SelectedRectInScanBd.Y) * width * 9, curScanBdSoftCoefs, 0, curScanBdSoftCoefs.Length);

                    // The return value is not checked. The input length is width*9, which always
                    // passes the multiple-of-9 test.
                    SoftCoefsToHWCoefs(curScanBdSoftCoefs, out hardwareCoefs, is16Bit);

                    int curScanBdRow = row;
                    int index = curScanBdRow * sac.ScanBdInfo.Width + column;

                    // Example: pixel index 100 gives 654311424 + 800 in 16-bit mode and 654311424
                    // + 400 otherwise.
                    int address = index * len * (is16Bit ? 2 : 1) + baseAddress;
                    SubPartCoefsInfo coefsInfo = new SubPartCoefsInfo(sac.ScanBdInfo, address, hardwareCoefs);
                    _subPartCoefsList.Add(coefsInfo);

                    _totalUploadBytes += hardwareCoefs.Length;

                }//for(int row=...)
            }//for(int i=...)
            #endregion

            if (_subPartCoefsList.Count == 0) //如果没得上传数据直接返回
            {
                OnCoefUploadCompleted(this, new CoefUploadCompletedEventArgs(
                                      _currentScreenIndex, CoefOperationResult.Succeed, _isSupportNewHWCoefs, _isSupportCompressCoefs, CoefType.lowlum, UploadMode.SerialPort));

                return;
            }

            _currentWritePart = 0;

            WriteOneSubPart(_subPartCoefsList[0], "WriteOneSubPartLowlum");

        }
        /// <summary>
        /// Same row-by-row chunking with 4 values per pixel, each sent as one byte, at base 38*16
        /// MiB plus the pixel index times 4. Row 2 starting at column 5 on a board 64 wide, for
        /// example, gives index 133 and address 637534208 + 532.
        /// </summary>
        private void WriteBlueWhiteCoefs(List<SelectedAreaCoefs> selectedAreaCoefsList)
        {
            _totalUploadBytes = 0;
            _currentUploadBytes = 0;
            _uploadPercent = 0;
            #region 组织系数
            _subPartCoefsList = new List<SubPartCoefsInfo>();

            int baseAddress = 38 * 16 * 1024 * 1024;//637534208蓝白系数地址
            int len = 0x00000004;//4*8 = 4个int8(1个RGGB) 
            int address = 0;
            for (int i = 0; i < selectedAreaCoefsList.Count; i++)
            {
                SelectedAreaCoefs sac = selectedAreaCoefsList[i];

                int width = sac.SelectedRectInScanBd.Width;
                int height = sac.SelectedRectInScanBd.Height;
                int scanBdRow = sac.SelectedRectInScanBd.Y + height;

                for (int row = sac.SelectedRectInScanBd.Y; row < scanBdRow; row++)
                {
                    byte[] hardwareCoefs = null;

                    int column = sac.SelectedRectInScanBd.X;
                    int curScanBdRow = row;
                    int index = curScanBdRow * sac.ScanBdInfo.Width + column;
                    ushort[] curScanBdSoftCoefs = new ushort[width * 4];
                    // The source offset advances by one selection row of 4 values per pixel,
                    // matching the blue-white layout found in GetUploadScanBdCoefs.
                    Array.Copy(sac.SelectedRectCoefs, (row - sac.SelectedRectInScanBd.Y) * width * 4, curScanBdSoftCoefs, 0, curScanBdSoftCoefs.Length);

                    address = index * len + baseAddress;

                    SoftCoefsToHWCoefs1(curScanBdSoftCoefs, out hardwareCoefs);

                    SubPartCoefsInfo coefsInfo = new SubPartCoefsInfo(sac.ScanBdInfo, address, hardwareCoefs);
                    _subPartCoefsList.Add(coefsInfo);

                    _totalUploadBytes += hardwareCoefs.Length;

                }//for(int row=...)
            }//for(int i=...)
            #endregion

            if (_subPartCoefsList.Count == 0) //如果没得上传数据直接返回
            {
                OnCoefUploadCompleted(this, new CoefUploadCompletedEventArgs(
                                      _currentScreenIndex, CoefOperationResult.Succeed, _isSupportNewHWCoefs, _isSupportCompressCoefs, CoefType.bluewhite, UploadMode.SerialPort));

                return;
            }

            _currentWritePart = 0;

            WriteOneSubPart(_subPartCoefsList[0], "WriteOneSubPartBluewhite");

        }
        /// <summary>
        /// Reduces each pixel's 9 values to 4 outputs taken from offsets 0, 4 and 8, with the first
        /// value repeated as the fourth. It returns false with null output when the length is not a
        /// multiple of 9.
        /// </summary>
        private bool SoftCoefsToHWCoefs(ushort[] coefsUInt16, out byte[] coefs, bool is16Bit = false)
        {
            coefs = null;

            if (coefsUInt16.Length % 9 != 0)                  //根据算法，系数个数肯定是9的整数倍
                return false;
            int scanBdWidth = coefsUInt16.Length / 9;
            // Output is 4 bytes per pixel, doubled in 16-bit mode; 10 pixels give 40 or 80 bytes.
            coefs = new byte[scanBdWidth * 4 * (is16Bit ? 2 : 1)];

            // +0,+1...+8 组成一组
            int iUInt = 0;  // IN
            int iCoefs = 0; // OUT
            //coefs的结构的组成是UInt8的 RGB2（0-255）
            if (ConstValue.CorrectionCoefsBitLength == 6)
            {
                for (int i = 0; i < scanBdWidth; ++i)
                {
                    // In 6-bit mode each output keeps the value's low 6 bits shifted left by 2;
                    // 0x2A, for example, becomes 0xA8.
                    coefs[iCoefs + 0] = (byte)((coefsUInt16[iUInt + 0] & 0x3F) << 2); // / 4
                    coefs[iCoefs + 1] = (byte)((coefsUInt16[iUInt + 4] & 0x3F) << 2); // / 4
                    coefs[iCoefs + 2] = (byte)((coefsUInt16[iUInt + 8] & 0x3F) << 2); // / 4
                    coefs[iCoefs + 3] = coefs[iCoefs + 0];

                    iCoefs += 4;
                    iUInt += 9;
                }
            }
            else
            {
                for (int i = 0; i < scanBdWidth; ++i)
                {
                    // 转serversocket系数(前边12位系数，后边+3+1)
                    byte B00 = (byte)coefsUInt16[iUInt + 0];
                    byte B08 = (byte)(coefsUInt16[iUInt + 0] >> 8);
                    byte B40 = (byte)coefsUInt16[iUInt + 4];
                    byte B48 = (byte)(coefsUInt16[iUInt + 4] >> 8);
                    byte B80 = (byte)coefsUInt16[iUInt + 8];
                    byte B88 = (byte)(coefsUInt16[iUInt + 8] >> 8);

                    // Otherwise each output is the low byte, followed by the high byte in 16-bit
                    // mode, so 0x0123 is written as 0x23 then 0x01.
                    coefs[iCoefs++] = B00; if (is16Bit) { coefs[iCoefs++] = B08; }
                    coefs[iCoefs++] = B40; if (is16Bit) { coefs[iCoefs++] = B48; }
                    coefs[iCoefs++] = B80; if (is16Bit) { coefs[iCoefs++] = B88; }
                    coefs[iCoefs++] = B00; if (is16Bit) { coefs[iCoefs++] = B08; }


                    iUInt += 9;
                }
            }
            return true;
        }

        /// <summary>
        /// Keeps only the low byte of each value, so 4 values per pixel become 4 bytes and anything
        /// above 255 loses its high bits. It returns false with null output when the length is not
        /// a multiple of 4. It also writes the result to test.txt in the application startup
        /// folder, replacing that file on every call.
        /// </summary>
        private bool SoftCoefsToHWCoefs1(ushort[] coefsUInt16, out byte[] coefs)
        {
            coefs = null;

            if (coefsUInt16.Length % 4 != 0)                  //根据算法，系数个数肯定是4的整数倍
                return false;
            //一个点位数据
            int scanBdWidth = coefsUInt16.Length / 4;
            coefs = new byte[coefsUInt16.Length];

            int iUInt = 0;  // IN
            int iCoefs = 0; // OUT

            for (int i = 0; i < scanBdWidth; ++i)
            {
                coefs[iCoefs++] = (byte)coefsUInt16[iUInt + 0];
                coefs[iCoefs++] = (byte)coefsUInt16[iUInt + 1];
                coefs[iCoefs++] = (byte)coefsUInt16[iUInt + 2];
                coefs[iCoefs++] = (byte)coefsUInt16[iUInt + 3];

                iUInt += 4;
            }

            string tmpname = System.Windows.Forms.Application.StartupPath + "\\test.txt";

            FileStream tempFss = new FileStream(tmpname, FileMode.Create);
            tempFss.Write(coefs, 0, coefs.Length);

            tempFss.Close();


            return true;
        }

        /// <summary>
        /// One unit of writing: the board it targets, the absolute address that WriteOneSubPart
        /// splits into halves, and the bytes to send.
        /// </summary>
        private class SubPartCoefsInfo
        {
            public ScanBoardRegionInfo ScanBdInfo;
            public int AddressOffset;
            public byte[] Coefs;

            public SubPartCoefsInfo(ScanBoardRegionInfo scanBdInfo, int addrOffset, byte[] coefs)
            {
                ScanBdInfo = scanBdInfo;
                AddressOffset = addrOffset;
                Coefs = coefs;
            }
        }
    }
}

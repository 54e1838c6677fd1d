/*
 * Holds a complex LED screen's layout as a flat list of scan-board regions, together with display
 * options: 18-bit gray, Clearview, virtual-mode settings, adjust parameters and per-DVI offsets.
 * From that list it derives the per-port, per-sender and whole-screen views the rest of the system
 * asks for. Most queries walk the board list once, skip boards whose SenderIndex is 0xff, and
 * group the rest by sender or by sender/port with linear Find searches, growing a counter or
 * bounding box per group. GetScreenPortAddrInfo is the base grouping that the sender roll-ups and
 * both free-route builders call first, and GetScreenPosition supplies the top-left origin that the
 * move and area queries measure against. Lookups such as GetFirstScanBoardInList,
 * GetAreaScanBdList and GetScannerOfSpecifyPort hand out clones, while the indexer and
 * GetSenderAreaInfo hand out the stored objects; SetScreenPosition and ResetScreenLocation shift
 * the stored boards in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Log;
using System.Drawing;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class ComplexLEDDisplayInfo : ILEDDisplayInfo , ICloneable
    {
        /// <summary>
        /// ICS_Dll.dll 函数库中 VirtualModeOperation_t 虚拟模组结构中的用来使能18bit灰度转换的字段
        /// </summary>
        private bool _isOpen18Bit = false;

        /// <summary>
        /// Pixel offset per DVI input, keyed by DVI index. FillPortAreaDviDeviation only reads keys
        /// 1 to 4 and ignores any other key. It starts empty rather than null, and Clone copies the
        /// dictionary so the copy's entries can change independently.
        /// </summary>
        public Dictionary<int, Point> DVIOffest { get; set; } = new Dictionary<int, Point>();

        /// <summary>
        /// ICS_Dll.dll 函数库中 VirtualModeOperation_t 虚拟模组结构中的用来使能计数刷新灰度转换的字段
        /// </summary>
        private bool _isOpenClearview = false;

        /// <summary>
        /// ICS_Dll.dll 函数库中 VirtualModeOperation_t 虚拟模组结构中的用来区分设备虚拟模式自动计算和自定义的字段
        /// </summary>
        private VirtualModeType _virtualMode;

        /// <summary>
        /// ICS_Dll.dll 函数库中 VirtualModeOperation_t 虚拟模组结构中的其他参数
        /// </summary>
        private VirtualModeParams _virtualModeParams = new VirtualModeParams();

        /// <summary>
        /// 扫描板 行调或列调 或其他调整参数
        /// </summary>
        private ScreenAdjustParams _scrAdjustParams = new ScreenAdjustParams();

        /// <summary>
        /// 内部记录的每个扫描板的信息
        /// </summary>
        private List<ScanBoardRegionInfo> _scanBoardInfoList = new List<ScanBoardRegionInfo>();

        /// <summary>
        /// Leaves every option at its default: flags off, fresh VirtualModeParams and
        /// ScreenAdjustParams, and an empty board list. Queries on a new instance therefore return
        /// empty lists or zero sizes.
        /// </summary>
        public ComplexLEDDisplayInfo()
        { }

        /// <summary>
        /// 使能18位灰度
        /// </summary>
        public bool IsOpen18Bit
        {
            get
            {
                return _isOpen18Bit;
            }
            set
            {
                _isOpen18Bit = value;
            }
        }

        /// <summary>
        /// 开启计数刷新模式
        /// </summary>
        public bool IsOpenClearview
        {
            get
            {
                return _isOpenClearview;
            }
            set
            {
                _isOpenClearview = value;
            }
        }

        /// <summary>
        /// 卡的唯一标识
        /// </summary>
        public string UUID 
        { 
            get; 
            set; 
        }
        /// <summary>
        /// 获取或设置虚拟模组的拓展信息
        /// </summary>
        public VirtualModeParams VirtualModeParams
        {
            get { return _virtualModeParams; }
            set { _virtualModeParams = value; }
        }

        /// <summary>
        /// Fixed to ComplexType for this class whatever the content; it has no setter.
        /// </summary>
        public LEDDisplyType Type
        {
            get
            {
                return LEDDisplyType.ComplexType;
            }
        }

        /// <summary>
        /// 获取/设置虚拟模组模式
        /// </summary>
        public VirtualModeType VirtualMode
        {
            get { return _virtualMode; }
            set { _virtualMode = value; }
        }

        /// <summary>
        /// 获取/设置扫描板信息
        /// </summary>
        public List<ScanBoardRegionInfo> ScanBoardRegionInfoList
        {
            get { return _scanBoardInfoList; }
            set { _scanBoardInfoList = value; }
        }

        /// <summary>
        /// 获得扫描板数量
        /// </summary>
        public int ScannerCount
        {
            // A null list counts as zero boards. The count includes boards whose SenderIndex is
            // 0xff, which most queries below skip.
            get { return _scanBoardInfoList != null ? _scanBoardInfoList.Count : 0; }
        }

        /// <summary>
        /// 获取或设置扫描板调节参数
        /// </summary>
        public ScreenAdjustParams ScrAdjustParams
        {
            get { return _scrAdjustParams; }
            set { _scrAdjustParams = value; }
        }

        /// <summary>
        /// Returns the stored object itself, not a copy, so changes made through it alter this
        /// layout. An index at or past the end gives null instead of throwing.
        /// </summary>
        public ScanBoardRegionInfo this[int index]
        {
            get
            {
                if (_scanBoardInfoList != null && _scanBoardInfoList.Count > index)
                {
                    return _scanBoardInfoList[index];
                }
                return null;
            }
        }

        /// <summary>
        /// 返回屏体的端口信息
        /// </summary>
        /// <param name="screenPortAddrInfoList"></param>
        public void GetScreenPortAddrInfo(out List<ScreenPortAddrInfo> screenPortAddrInfoList)
        {
            // Builds one entry per distinct SenderIndex/PortIndex pair, in board-list order. Each
            // entry counts the boards on that port and tracks the lowest and highest ConnectIndex.
            // Example: three boards on sender 0, port 1 with ConnectIndex 3, 1 and 2 yield a
            // single entry with LoadScannerCount 3, MinConnectIndex 1 and MaxConnectIndex 3.
            screenPortAddrInfoList = new List<ScreenPortAddrInfo>();
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                if (_scanBoardInfoList[i].SenderIndex != 0xff)
                    //发送卡号为0xff的是被移除的扫描板
                {
                    ScreenPortAddrInfo findItemAddr = null;
                    // Find on an empty list would also return null; the count check only skips the
                    // search for the first board.
                    if (screenPortAddrInfoList.Count != 0)
                    {
                        findItemAddr = screenPortAddrInfoList.Find(
                            delegate (ScreenPortAddrInfo info) {
                                return info.SenderIndex == _scanBoardInfoList[i].SenderIndex
                                    && info.PortIndex == _scanBoardInfoList[i].PortIndex;
                            });
                    }
                    if (findItemAddr == null)
                    {
                        ScreenPortAddrInfo itemAddrInfo = new ScreenPortAddrInfo();
                        itemAddrInfo.SenderIndex = _scanBoardInfoList[i].SenderIndex;
                        itemAddrInfo.PortIndex = _scanBoardInfoList[i].PortIndex;
                        // A new entry's count is its initial value plus one, so it already
                        // reflects this first board.
                        itemAddrInfo.LoadScannerCount = itemAddrInfo.LoadScannerCount + 1;
                        screenPortAddrInfoList.Add(itemAddrInfo);
                        itemAddrInfo.MinConnectIndex = _scanBoardInfoList[i].ConnectIndex;
                        itemAddrInfo.MaxConnectIndex = _scanBoardInfoList[i].ConnectIndex;
                    }
                    else
                    {
                        findItemAddr.LoadScannerCount = findItemAddr.LoadScannerCount + 1;
                        findItemAddr.MinConnectIndex = Math.Min(_scanBoardInfoList[i].ConnectIndex, findItemAddr.MinConnectIndex);
                        findItemAddr.MaxConnectIndex = Math.Max(_scanBoardInfoList[i].ConnectIndex, findItemAddr.MaxConnectIndex);
                    }
                }
            }
        }

        /// <summary>
        /// 返回屏体端口区域信息
        /// </summary>
        /// <param name="screenPortAreaInfoList"></param>
        public void GetScreenPortAreaInfo(out List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            // Same grouping as GetScreenPortAddrInfo, but each sender/port entry holds the
            // bounding box of its boards. LoadMaxX/LoadMaxY are exclusive right/bottom edges
            // (X+Width, Y+Height). Example: boards at (0,0,64,32) and (64,0,64,32) on one port
            // give LoadMinX 0, LoadMaxX 128, LoadMinY 0, LoadMaxY 32.
            screenPortAreaInfoList = new List<ScreenPortAreaInfo>();
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                if (_scanBoardInfoList[i].SenderIndex != 0xff)
                {
                    ScreenPortAreaInfo findItemAreaInfo = null;
                    findItemAreaInfo = screenPortAreaInfoList.Find(delegate (ScreenPortAreaInfo c)
                        {
                            return (c.SenderIndex == _scanBoardInfoList[i].SenderIndex
                                && c.PortIndex == _scanBoardInfoList[i].PortIndex);
                        });
                    if (findItemAreaInfo != null)
                    {
                        findItemAreaInfo.LoadMinX = Math.Min(_scanBoardInfoList[i].X, findItemAreaInfo.LoadMinX);
                        findItemAreaInfo.LoadMinY = Math.Min(_scanBoardInfoList[i].Y, findItemAreaInfo.LoadMinY);
                        findItemAreaInfo.LoadMaxX = Math.Max(_scanBoardInfoList[i].X + _scanBoardInfoList[i].Width, findItemAreaInfo.LoadMaxX);
                        findItemAreaInfo.LoadMaxY = Math.Max(_scanBoardInfoList[i].Y + _scanBoardInfoList[i].Height, findItemAreaInfo.LoadMaxY);
                    } 
                    else
                    {
                        findItemAreaInfo = new ScreenPortAreaInfo();
                        findItemAreaInfo.SenderIndex = _scanBoardInfoList[i].SenderIndex;
                        findItemAreaInfo.PortIndex = _scanBoardInfoList[i].PortIndex;
                        findItemAreaInfo.LoadMinX = _scanBoardInfoList[i].X;
                        findItemAreaInfo.LoadMinY = _scanBoardInfoList[i].Y;
                        findItemAreaInfo.LoadMaxX = _scanBoardInfoList[i].X + _scanBoardInfoList[i].Width;
                        findItemAreaInfo.LoadMaxY = _scanBoardInfoList[i].Y + _scanBoardInfoList[i].Height;
                        // The DVI index and offset come only from the first board found on this
                        // port; later boards on the same port only widen the box.
                        FillPortAreaDviDeviation(findItemAreaInfo, _scanBoardInfoList[i]);
                        screenPortAreaInfoList.Add(findItemAreaInfo);

                    }
                }
            }
        }


        /// <summary>
        /// Copies the board's DVIIndex into the area entry. It then copies the offset from
        /// DVIOffest when the index is 1 to 4 and has a key; otherwise the deviation fields keep
        /// their initial values. Any exception is logged as a warning and swallowed, so one entry
        /// cannot abort building the area list.
        /// </summary>
        void FillPortAreaDviDeviation(ScreenPortAreaInfo temp, ScanBoardRegionInfo scan)
        {
            try
            {
                
                    byte dviIndex = scan.DVIIndex;
                    temp.DviIndex = dviIndex;
                    if (DVIOffest == null || dviIndex < 1 || dviIndex > 4
                        || !DVIOffest.ContainsKey(dviIndex))
                    {
                        return;
                    }
                    temp.DeviationX = DVIOffest[dviIndex].X;
                    temp.DeviationY = DVIOffest[dviIndex].Y;
               
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Warn("HardwareDistribution >> GetScreenPortAreaInfo >> 填充DVI偏移失败: " + ex.ToString());
            }
        }

        /// <summary>
        /// 返回屏体端口区域信息
        /// </summary>
        /// <param name="screenPortAreaInfoList"></param>
        public void GetPortAreaInfo(out List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            // Gives the same result as GetScreenPortAreaInfo, under a second name.
            GetScreenPortAreaInfo(out screenPortAreaInfoList);
        }

        /// <summary>
        /// 返回在线硬件的屏体最大扫描卡面积
        /// </summary>
        /// <returns></returns>
        public int GetScreenMaxScanCardArea()
        {
            // Scans every board, including those with SenderIndex 0xff, and keeps the largest
            // Width*Height. An empty list gives 0.
            int screenMaxArea = 0;
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                if (_scanBoardInfoList[i].Width * _scanBoardInfoList[i].Height > screenMaxArea)
                {
                    screenMaxArea = _scanBoardInfoList[i].Width * _scanBoardInfoList[i].Height;
                }
            }
            return screenMaxArea;
        }

        /// <summary>
        /// 获取当前屏体的屏体坐标对象
        /// </summary>
        public Point GetScreenPosition()
        {
            // Returns the top-left corner of the bounding box of all boards, seeded from the first
            // board. X and Y are minimised separately, so they may come from different boards. An
            // empty list gives (0,0), and boards with SenderIndex 0xff are included.
            Point screenPoint;
            screenPoint=new Point();
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                if (i == 0)
                {
                    screenPoint.X = _scanBoardInfoList[i].X;
                    screenPoint.Y = _scanBoardInfoList[i].Y;
                }
                else
                {
                    if (_scanBoardInfoList[i].X < screenPoint.X)
                        screenPoint.X = _scanBoardInfoList[i].X;
                    if (_scanBoardInfoList[i].Y < screenPoint.Y)
                        screenPoint.Y = _scanBoardInfoList[i].Y;
                }
            }
            return screenPoint;
        }

        /// <summary>
        /// 平移屏到新位置
        /// </summary>
        public void SetScreenPosition(Point newPos)
        {
            // Adds the delta from the current top-left to newPos to every stored board in place,
            // keeping the boards' relative layout.
            Point oriPoint = GetScreenPosition();
            if (_scanBoardInfoList == null)
            {
                return;
            }
            else
            {
                // Both differences are truncated to ushort, so a move toward the origin becomes a
                // large value whose addition wraps back around. Example: moving Y from 100 to 40
                // gives (ushort)(-60) = 65476, and 100 + 65476 wraps to 40 in 16 bits.
                ushort offsetX = (ushort)(newPos.X - oriPoint.X);
                ushort offsetY = (ushort)(newPos.Y - oriPoint.Y);
                for (int i = 0; i < _scanBoardInfoList.Count; i++)
                {
                    if (_scanBoardInfoList[i] != null)
                    {
                        _scanBoardInfoList[i].X += offsetX;
                        _scanBoardInfoList[i].Y += offsetY;
                    }
                }
            }
        }

        /// <summary>
        /// 获得屏体大小
        /// </summary>
        public Size GetScreenSize()
        {
            // Width and height of the bounding box of all boards: the farthest right/bottom edge
            // minus the smallest X/Y. Example: boards (10,0,64,32) and (74,32,64,32) give a size
            // of 128 by 64. Boards with SenderIndex 0xff count, and an empty list gives 0 by 0.
            Point minPoint;
            minPoint=new Point();
            Point maxPoint;
            maxPoint=new Point();
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                if (i == 0)
                {
                    minPoint.X = _scanBoardInfoList[i].X;
                    minPoint.Y = _scanBoardInfoList[i].Y;
                    maxPoint.X = _scanBoardInfoList[i].X + _scanBoardInfoList[i].Width;
                    maxPoint.Y = _scanBoardInfoList[i].Y + _scanBoardInfoList[i].Height;
                }
                else
                {
                    if (_scanBoardInfoList[i].X < minPoint.X)
                        minPoint.X = _scanBoardInfoList[i].X;
                    if (_scanBoardInfoList[i].Y < minPoint.Y)
                        minPoint.Y = _scanBoardInfoList[i].Y;
                    int rightTopX = _scanBoardInfoList[i].X + _scanBoardInfoList[i].Width;
                    if (rightTopX > maxPoint.X)
                        maxPoint.X = rightTopX;
                    int rightTopY = _scanBoardInfoList[i].Y + _scanBoardInfoList[i].Height;
                    if (rightTopY > maxPoint.Y)
                        maxPoint.Y = rightTopY;
                }
            }
            return new Size(maxPoint.X - minPoint.X, maxPoint.Y - minPoint.Y);
        }

        /// <summary>
        /// 已废弃
        /// 获得屏体大小
        /// </summary>
        public Size GetScreenSizeNoBlank()
        {
            // Performs the same bounding-box computation as GetScreenSize and returns the same
            // size.
            Point minPoint;
            minPoint=new Point();
            Point maxPoint;
            maxPoint=new Point();
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                if (i == 0)
                {
                    minPoint.X = _scanBoardInfoList[i].X;
                    minPoint.Y = _scanBoardInfoList[i].Y;
                    maxPoint.X = _scanBoardInfoList[i].X + _scanBoardInfoList[i].Width;
                    maxPoint.Y = _scanBoardInfoList[i].Y + _scanBoardInfoList[i].Height;
                }
                else
                {
                    if (_scanBoardInfoList[i].X < minPoint.X)
                        minPoint.X = _scanBoardInfoList[i].X;
                    if (_scanBoardInfoList[i].Y < minPoint.Y)
                        minPoint.Y = _scanBoardInfoList[i].Y;
                    int rightTopX = _scanBoardInfoList[i].X + _scanBoardInfoList[i].Width;
                    if (rightTopX > maxPoint.X)
                        maxPoint.X = rightTopX;
                    int rightTopY = _scanBoardInfoList[i].Y + _scanBoardInfoList[i].Height;
                    if (rightTopY > maxPoint.Y)
                        maxPoint.Y = rightTopY;
                }
            }
            return new Size(maxPoint.X - minPoint.X, maxPoint.Y - minPoint.Y);
        }

        /// <summary>
        /// Groups the boards by SenderIndex, skipping 0xff and any board that
        /// CustomTransform.IsDefaultScanRegion reports. Each sender gets the bounding rectangle of
        /// its boards, with ScreenOffset set to (0,0). ScannerRegionList holds the stored board
        /// objects themselves, not copies. Example: a sender with boards (0,0,64,32) and
        /// (64,32,64,32) gets SenderArea (0,0,128,64).
        /// </summary>
        public void GetSenderAreaInfo(out List<SenderAreaInformation> senderAreaInfoList)
        {
            senderAreaInfoList = new List<SenderAreaInformation>();

            //计算出每个发送卡对应的Rect
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                if (_scanBoardInfoList[i].SenderIndex != 0xff && !CustomTransform.IsDefaultScanRegion(_scanBoardInfoList[i]))
                {
                    SenderAreaInformation senderAreaInfo = senderAreaInfoList.Find(delegate(SenderAreaInformation c)
                    {
                        return (c.SenderIndex == _scanBoardInfoList[i].SenderIndex);
                    });
                    if (senderAreaInfo == null)
                    {
                        senderAreaInfo = new SenderAreaInformation();
                        senderAreaInfo.ScannerRegionList = new List<ScanBoardRegionInfo>();
                        senderAreaInfoList.Add(senderAreaInfo);
                    }
                    // Reassigned for every board, but it always equals the key the entry was found
                    // by.
                    senderAreaInfo.SenderIndex = _scanBoardInfoList[i].SenderIndex;
                    senderAreaInfo.ScannerRegionList.Add(_scanBoardInfoList[i]);
                    //默认都是从0开始
                    senderAreaInfo.ScreenOffset = new System.Drawing.Point(0, 0);
                }
            }

            //计算出每个发送卡控制的区域
            for (int i = 0; i < senderAreaInfoList.Count; i++)
            {
                int leftX = 0, topY = 0, rightX = 0 , bottomY = 0;
                // Each entry created above holds at least one board. The first pass seeds the box
                // from board 0 and later passes widen it; the ?. guard only matters for a null
                // list.
                for (int j = 0; j < senderAreaInfoList[i].ScannerRegionList?.Count; j++)
                {
                    if (j == 0)
                    {
                        leftX = senderAreaInfoList[i].ScannerRegionList[j].X;
                        topY = senderAreaInfoList[i].ScannerRegionList[j].Y;
                        rightX = senderAreaInfoList[i].ScannerRegionList[j].Width + senderAreaInfoList[i].ScannerRegionList[j].X;
                        bottomY = senderAreaInfoList[i].ScannerRegionList[j].Height + senderAreaInfoList[i].ScannerRegionList[j].Y;
                    }
                    else
                    {
                        //获取最小的X和Y
                        leftX = Math.Min(leftX, senderAreaInfoList[i].ScannerRegionList[j].X);
                        topY = Math.Min(topY, senderAreaInfoList[i].ScannerRegionList[j].Y);
                        if (rightX < senderAreaInfoList[i].ScannerRegionList[j].Width + senderAreaInfoList[i].ScannerRegionList[j].X)
                        {
                            rightX = senderAreaInfoList[i].ScannerRegionList[j].Width + senderAreaInfoList[i].ScannerRegionList[j].X;
                        }
                        if (bottomY < senderAreaInfoList[i].ScannerRegionList[j].Height + senderAreaInfoList[i].ScannerRegionList[j].Y)
                        {
                            bottomY = senderAreaInfoList[i].ScannerRegionList[j].Height + senderAreaInfoList[i].ScannerRegionList[j].Y;
                        }
                    }
                }
                // Right and bottom are exclusive edges, so width and height come out as plain
                // differences.
                senderAreaInfoList[i].SenderArea = new Rectangle(leftX, topY, rightX - leftX, bottomY - topY);
            }
        }

        /// <summary>
        /// 返回列表中的第一个扫描板
        /// 如果已经是第一个返回-1 否则返回 0
        /// </summary>
        /// <param name="scanBdInfo">第一个扫描板索引</param>
        public int GetFirstScanBoardInList(out ScanBoardRegionInfo scanBdInfo)
        {
            // Returns the list index of the first board whose SenderIndex is not 0xff, with a
            // clone of that board. It returns -1 and null when the list is null, empty or holds
            // only 0xff boards. Together with GetNextScanBoardInList it forms an iteration: pass
            // each returned index back in until -1 comes out.
            scanBdInfo = null;

            if (_scanBoardInfoList == null || _scanBoardInfoList.Count == 0)
                return -1;

            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                ScanBoardRegionInfo scanBd = _scanBoardInfoList[i];
                if (scanBd.SenderIndex != 0xff)
                {
                    scanBdInfo = (ScanBoardRegionInfo)scanBd.Clone();
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 获得所有扫描板的最大X和Y
        /// </summary>
        /// <param name="width">X的最大值</param>
        /// <param name="height">Y的最大值</param>
        public void GetScanBoardMaxinfo(out int width, out int height)
        {
            // The outputs are the largest right edge (X+Width) and bottom edge (Y+Height),
            // measured from coordinate 0 rather than from the screen's top-left. So a screen
            // starting at X=100 with width 128 reports 228. Boards with SenderIndex 0xff are
            // included.
            width = 0;
            height = 0;

            if (_scanBoardInfoList == null || _scanBoardInfoList.Count == 0)
            {
                width = 0;
                height = 0;
                return;
            }
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                if (width < _scanBoardInfoList[i].Width + _scanBoardInfoList[i].X)
                {
                    width = _scanBoardInfoList[i].Width + _scanBoardInfoList[i].X;
                }
                if (height < _scanBoardInfoList[i].Height + _scanBoardInfoList[i].Y)
                {
                    height = _scanBoardInfoList[i].Height + _scanBoardInfoList[i].Y;
                }
            }
            return;
        }

        /// <summary>
        /// 返回列表中的下一个扫描板
        /// 如果已经是最后一个返回-1 否则返回 上一个扫描板的下一个扫描板序号
        /// </summary>
        /// <param name="lastIndex">上一个扫描板的索引</param>
        /// <param name="scanBdInfo">当前得到的扫描板</param>
        public int GetNextScanBoardInList(int lastIndex, out ScanBoardRegionInfo scanBdInfo)
        {
            // Searches from lastIndex+1 for the next board whose SenderIndex is not 0xff and
            // returns its index with a clone. Passing -1 on a non-empty list starts at index 0,
            // the same as GetFirstScanBoardInList. A lastIndex at or past the last position gives
            // -1 at once.
            scanBdInfo = null;

            if (_scanBoardInfoList == null || _scanBoardInfoList.Count == 0)
                return -1;

            if (lastIndex >= _scanBoardInfoList.Count - 1)
                return -1;

            for (int i = lastIndex + 1; i < _scanBoardInfoList.Count; i++)
            {
                ScanBoardRegionInfo scanBd = _scanBoardInfoList[i];
                if (scanBd.SenderIndex != 0xff)
                {
                    scanBdInfo = (ScanBoardRegionInfo)scanBd.Clone();
                    return i;
                }

            }
            return -1;
        }

        /// <summary>
        /// 已废弃
        /// 获得指定区域有区域的扫描板序号列表
        /// </summary>
        public List<ScanBoardRegionInfo> GetOffSetAreaScanBdList(Rectangle areaRect, int offSetX, int offSetY)
        {
            // Takes each board's rectangle relative to the screen's top-left from
            // GetScreenPosition, then moves it by offSetX/offSetY. The board is cloned into the
            // result when it overlaps areaRect. Example: screen origin (100,50), a board at
            // (164,50,64,32) and offsets (10,0) give the rectangle (74,0,64,32). Boards with
            // SenderIndex 0xff are included.
            Point orgLocation = GetScreenPosition();
            List<ScanBoardRegionInfo> ret = new List<ScanBoardRegionInfo>();
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                ScanBoardRegionInfo scanBoardRegionInfo = _scanBoardInfoList[i];
                Rectangle scanBoardRect = new Rectangle(scanBoardRegionInfo.X - orgLocation.X + offSetX, scanBoardRegionInfo.Y - orgLocation.Y + offSetY, scanBoardRegionInfo.Width, scanBoardRegionInfo.Height);
                if (areaRect.IntersectsWith(scanBoardRect))
                {
                    ret.Add((ScanBoardRegionInfo)scanBoardRegionInfo.Clone());
                }
            }
            return ret;
        }

        /// <summary>
        /// 获得指定区域有区域的扫描板序号列表
        /// </summary>
        public List<ScanBoardRegionInfo> GetAreaScanBdList(Rectangle areaRect)
        {
            // Works like GetOffSetAreaScanBdList with zero offsets: areaRect is in screen-relative
            // coordinates, with (0,0) at the top-left of the boards' bounding box. Overlap uses
            // Rectangle.IntersectsWith, so a board that only touches an edge of areaRect is not
            // included.
            Point orgLocation = GetScreenPosition();
            List<ScanBoardRegionInfo> ret = new List<ScanBoardRegionInfo>();
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                ScanBoardRegionInfo scanBoardRegionInfo = _scanBoardInfoList[i];
                Rectangle scanBoardRect = new Rectangle(scanBoardRegionInfo.X - orgLocation.X, scanBoardRegionInfo.Y - orgLocation.Y, scanBoardRegionInfo.Width, scanBoardRegionInfo.Height);
                if (areaRect.IntersectsWith(scanBoardRect))
                {
                    ret.Add((ScanBoardRegionInfo)scanBoardRegionInfo.Clone());
                }
            }
            return ret;
        }

        /// <summary>
        /// 返回屏体的板卡信息
        /// </summary>
        /// <param name="screenSenderAddrInfoList"></param>
        public void GetScreenSenderAddrInfo(out List<ScreenSenderAddrInfo> screenSenderAddrInfoList)
        {
            // Rolls the per-port entries up to one entry per sender by summing LoadScannerCount
            // across its ports; Min/MaxConnectIndex are not carried over. Example: sender 0 with 3
            // boards on port 0 and 2 boards on port 1 gives one entry with count 5.
            screenSenderAddrInfoList = new List<ScreenSenderAddrInfo>();
            List<ScreenPortAddrInfo> screenPortAddrInfoList;
            GetScreenPortAddrInfo(out screenPortAddrInfoList);
            for (int i = 0; i < screenPortAddrInfoList.Count; i++)
            {
                int currSenderIndex = screenSenderAddrInfoList.FindIndex(
                    delegate (ScreenSenderAddrInfo senderInfo)
                    {
                        if (senderInfo.SenderIndex == screenPortAddrInfoList[i].SenderIndex)
                        {
                            return true;
                        }
                        return false;
                    });
                if (currSenderIndex != -1)
                {
                    screenSenderAddrInfoList[currSenderIndex].LoadScannerCount += screenPortAddrInfoList[i].LoadScannerCount;
                }
                else
                {
                    ScreenSenderAddrInfo senderAddrInfo = new ScreenSenderAddrInfo();
                    senderAddrInfo.SenderIndex = screenPortAddrInfoList[i].SenderIndex;
                    senderAddrInfo.LoadScannerCount = screenPortAddrInfoList[i].LoadScannerCount;
                    screenSenderAddrInfoList.Add(senderAddrInfo);
                }
            }
        }

        /// <summary>
        /// 返回屏体的板卡信息
        /// </summary>
        /// <param name="screenSenderAddrInfoList"></param>
        public void GetScreenSenderPortAddrInfo(out List<ScreenSenderPortAddrInfo> screenSenderAddrInfoList)
        {
            // Copies each sender/port entry into a ScreenSenderPortAddrInfo. GetScreenPortAddrInfo
            // already yields one entry per pair, so the FindIndex check finds nothing and every
            // entry is added once, in the same order.
            screenSenderAddrInfoList = new List<ScreenSenderPortAddrInfo>();
            List<ScreenPortAddrInfo> screenPortAddrInfoList;
            GetScreenPortAddrInfo(out screenPortAddrInfoList);
            for (int i = 0; i < screenPortAddrInfoList.Count; i++)
            {
                int currSenderPortIndex = screenSenderAddrInfoList.FindIndex(
                    delegate (ScreenSenderPortAddrInfo senderInfo)
                    {
                        if (senderInfo.SenderIndex == screenPortAddrInfoList[i].SenderIndex
                        && senderInfo.PortIndex == screenPortAddrInfoList[i].PortIndex)
                        {
                            return true;
                        }
                        return false;
                    });
                if (currSenderPortIndex < 0)
                {
                    ScreenSenderPortAddrInfo senderAddrInfo = new ScreenSenderPortAddrInfo();
                    senderAddrInfo.SenderIndex = screenPortAddrInfoList[i].SenderIndex;
                    senderAddrInfo.LoadScannerCount = screenPortAddrInfoList[i].LoadScannerCount;
                    senderAddrInfo.PortIndex = screenPortAddrInfoList[i].PortIndex;
                    screenSenderAddrInfoList.Add(senderAddrInfo);
                }
            }
        }

        /// <summary>
        /// 返回自由组屏数据
        /// </summary>
        public void GeFreeRoutScanBoardInfos(out List<ScanBoardRegionInfo> senderAreaInfos, out List<ScanBoardRegionInfo> scanAreaInfos)
        {
            // For each sender/port, merges its boards into larger rectangles (senderAreaInfos). It
            // then lays out the boards inside those rectangles again as one vertical stack
            // starting at Y 0 (scanAreaInfos). Both outputs accumulate across all ports.
            List<ScreenPortAddrInfo> screenPortAddrInfoList;
            GetScreenPortAddrInfo(out screenPortAddrInfoList);
            //扫描板的Region
            senderAreaInfos = new List<ScanBoardRegionInfo>();
            //扫描单元格Region
            scanAreaInfos = new List<ScanBoardRegionInfo> ();

            for (int i = 0; i < screenPortAddrInfoList.Count; i++)
            {
                // Board list for this port. Ports come from GetScreenPortAddrInfo, so boards with
                // SenderIndex 0xff never form a port here; default scan regions are not filtered
                // at this stage.
                List<ScanBoardRegionInfo> scannerDefaultList = _scanBoardInfoList.FindAll(c => c.SenderIndex == screenPortAddrInfoList[i].SenderIndex && c.PortIndex == screenPortAddrInfoList[i].PortIndex);
                if (scannerDefaultList != null && scannerDefaultList.Count >= 1)
                {
                    // The distinct Y values of the port's boards, sorted ascending, define the
                    // rows, which are scanned top to bottom.
                    List<ushort> yLists = new List<ushort>();
                    for (int j = 0; j < scannerDefaultList.Count; j++)
                    {
                        if (!yLists.Contains(scannerDefaultList[j].Y))
                        {
                            yLists.Add(scannerDefaultList[j].Y);
                        }
                    }
                    yLists.Sort();

                    List<ScanBoardRegionInfo> result = new List<ScanBoardRegionInfo>();
                    for (int m = 0; m < yLists.Count; m++)
                    {
                        List<ScanBoardRegionInfo> rowSorts = scannerDefaultList.FindAll(c => c.Y == yLists[m]);
                        rowSorts.Sort((first, second) =>
                        {
                            return first.X < second.X ? -1 : 1;
                        });

                        // Each row starts with a copy of its leftmost board. The last strip widens
                        // while the next board has the same height and starts exactly at the
                        // current board's right edge; a gap or a height change starts a new strip.
                        // Example: boards at X 0, 64 and 160, each 64 wide and 32 high, give
                        // strips at X 0 (width 128) and X 160 (width 64).
                        var defaultInfo = new ScanBoardRegionInfo();
                        rowSorts[0].CopyTo(defaultInfo);
                        result.Add(defaultInfo);
                        for (int r = 0; r < rowSorts.Count; r++)
                        {
                            if (r < rowSorts.Count - 1)
                            {
                                //后一个扫描板等于列宽，且前一个扫描板的x+宽度等于后一个扫描板的X
                                if (rowSorts[r].Height == rowSorts[r + 1].Height && (rowSorts[r].X + rowSorts[r].Width == rowSorts[r + 1].X))
                                {
                                    result[result.Count - 1].Width += rowSorts[r + 1].Width;
                                }
                                else
                                {
                                    var defaultInfoNext = new ScanBoardRegionInfo();
                                    rowSorts[r + 1].CopyTo(defaultInfoNext);
                                    result.Add(defaultInfoNext);
                                }
                            }
                        }
                    }

                    // This second pass stacks strips vertically. The port's first strip becomes an
                    // area with FreeRoutConnect 0, and each strip that cannot be stacked onto the
                    // previous one opens a new area numbered 1, 2 and so on within this port.
                    var ultimateS = new ScanBoardRegionInfo();
                    result[0].CopyTo(ultimateS);
                    ultimateS.FreeRoutConnect = 0;
                    senderAreaInfos.Add(ultimateS);
                    ushort count = 1;
                    for (int r = 0; r < result.Count; r++)
                    {
                        if (r < result.Count - 1)
                        {
                            //后一个扫描板等于行
                            if (result[r].X == result[r + 1].X && result[r].Width == result[r + 1].Width && (result[r].Y + result[r].Height == result[r + 1].Y))
                            {
                                // Only neighbouring entries of result are compared, and result is
                                // ordered by row, then X. Stacking therefore happens only when two
                                // consecutive strips share X and width and the second starts where
                                // the first ends.
                                senderAreaInfos[senderAreaInfos.Count - 1].Height += result[r + 1].Height;
                            }
                            else
                            {
                                var defaultInfoNext = new ScanBoardRegionInfo();
                                result[r + 1].CopyTo(defaultInfoNext);
                                defaultInfoNext.FreeRoutConnect = count;
                                senderAreaInfos.Add(defaultInfoNext);
                                count++;
                            }
                        }

                    }


                    // Removes areas of the same sender/port that lie inside another area. For a
                    // pair of identical areas, the first one visited marks the other for removal.
                    // The deleteList check stops the second from then marking the first, so one of
                    // the pair survives.
                    List<ScanBoardRegionInfo> deleteList = new List<ScanBoardRegionInfo>();
                    for (int j = 0; j < senderAreaInfos.Count; j++)
                    {

                        var item = senderAreaInfos[j];
                        Rectangle senderRectangle = new Rectangle(item.X, item.Y, item.Width, item.Height);
                        for (int k = 0; k < senderAreaInfos.Count; k++)
                        {
                            var kitem = senderAreaInfos[k];
                            if (j != k && item.SenderIndex == kitem.SenderIndex && item.PortIndex == kitem.PortIndex)
                            {
                                Rectangle senderRectangle2 = new Rectangle(kitem.X, kitem.Y, kitem.Width, kitem.Height);
                                //先判断矩形是否相交，在判断相交的矩形是否X Y相等，也就是同一个矩形只保留一个
                                //一个矩形包含另外一个矩形，移除被包含的矩形，只保留包含整个的矩形
                                if (senderRectangle.Contains(senderRectangle2))
                                {
                                    if (senderRectangle2.Contains(senderRectangle))
                                    {
                                        if (deleteList.Find(c => c.X == item.X && c.Y == item.Y && c.Width == item.Width && c.Height == item.Height) == null)
                                        {
                                            deleteList.Add(kitem);
                                        }
                                    }
                                    else
                                    {
                                        deleteList.Add(kitem);
                                    }

                                }

                            }
                        }
                    }
                    //删除
                    for (int l = 0; l < deleteList.Count; l++)
                    {
                        senderAreaInfos.Remove(deleteList[l]);
                    }


                    // Stacking cursor for this port: the Y at which the next area's boards are
                    // placed in scanAreaInfos.
                    ushort currentHeight = 0;

                    var senderList = senderAreaInfos.FindAll(c => c.SenderIndex == screenPortAddrInfoList[i].SenderIndex && c.PortIndex == screenPortAddrInfoList[i].PortIndex);
                    for (int n = 0; n < senderList.Count; n++)
                    {
                        Rectangle senderRectangle = new Rectangle(senderList[n].X, senderList[n].Y, senderList[n].Width, senderList[n].Height);
                        List<ScanBoardRegionInfo> rowScans = new List<ScanBoardRegionInfo>();


                        // Gathers clones of every stored board lying fully inside this area,
                        // skipping SenderIndex 255 and default scan regions. The containment test
                        // itself does not check sender or port.
                        for (int m = 0; m < _scanBoardInfoList.Count; m++)
                        {
                            ScanBoardRegionInfo scannerInfo = _scanBoardInfoList[m];
                            Rectangle scannerRectangle = new Rectangle(scannerInfo.X, scannerInfo.Y, scannerInfo.Width, scannerInfo.Height);
                            if (senderRectangle.Contains(scannerRectangle) && scannerInfo.SenderIndex != 255 && !CustomTransform.IsDefaultScanRegion(scannerInfo))
                            {
                                rowScans.Add((ScanBoardRegionInfo)scannerInfo.Clone());
                            }

                        }
                        if (rowScans.Count >= 1)
                        {
                            ushort offsetY = rowScans[0].Y;
                            //计算偏移度量
                            for (int m = 0; m < rowScans.Count; m++)
                            {
                                offsetY = Math.Min(rowScans[m].Y, offsetY);

                            }

                            // The shift that moves the area's topmost board to currentHeight; X
                            // becomes relative to the area's left edge. Example: an area at
                            // (256,32,64,32) with currentHeight 64 maps a board at (256,32) to
                            // (0,64).
                            int offset = currentHeight - offsetY;

                            for (int m = 0; m < rowScans.Count; m++)
                            {
                                var newScan = new ScanBoardRegionInfo();
                                rowScans[m].CopyTo(newScan);
                                newScan.X = (ushort)(newScan.X - senderList[n].X);
                                newScan.Y = (ushort)(newScan.Y + offset);
                                // A board already placed with the same position, size, connect
                                // index, sender and port is not added again.
                                if (scanAreaInfos?.Find(c => c.X == newScan.X && c.Y == newScan.Y && c.Width == newScan.Width && c.Height == newScan.Height && c.ConnectIndex == newScan.ConnectIndex && c.PortIndex == newScan.PortIndex && c.SenderIndex == newScan.SenderIndex) == null)
                                {
                                    scanAreaInfos.Add(newScan);
                                }
                            }

                            // The cursor advances by this area's height only when the next area
                            // neither contains nor is contained by it. It advances only for areas
                            // that held at least one board, and the last area never advances it.
                            if (n < senderList.Count - 1)
                            {
                                var itemNext = senderList[n + 1];
                                Rectangle senderRectangle2 = new Rectangle(itemNext.X, itemNext.Y, itemNext.Width, itemNext.Height);
                                if (!(senderRectangle2.Contains(senderRectangle) || senderRectangle.Contains(senderRectangle2)))
                                {
                                    currentHeight += senderList[n].Height;
                                }

                            }

                        }


                    }
                }

            }
        }


        /// <summary>
        /// 返回自由组屏数据
        /// </summary>
        public void GeFreeRoutMargeAreaInfos(out List<ScanBoardRegionInfo> senderAreaInfos, out List<ScanBoardRegionInfo> scanAreaInfos)
        {
            // Unlike GeFreeRoutScanBoardInfos, this does not merge or move boards. Each port's
            // boards are copied in ConnectIndex order with FreeRoutConnect set to that
            // ConnectIndex, skipping 0xff and default scan regions.
            List<ScreenPortAddrInfo> screenPortAddrInfoList;
            GetScreenPortAddrInfo(out screenPortAddrInfoList);
            //扫描板的Region
            senderAreaInfos = new List<ScanBoardRegionInfo>();
            //扫描单元格Region
            scanAreaInfos = new List<ScanBoardRegionInfo>();

            for (int i = 0; i < screenPortAddrInfoList.Count; i++)
            {
                //屏体扫描板信息按照相应序号排序
                List<ScanBoardRegionInfo> scannerDefaultList = _scanBoardInfoList.FindAll(c => c.SenderIndex == screenPortAddrInfoList[i].SenderIndex && c.PortIndex == screenPortAddrInfoList[i].PortIndex);
                if (scannerDefaultList != null && scannerDefaultList.Count >= 1)
                {
                    // Sorting puts each port's copies in connection order, so both outputs list
                    // boards port by port, ascending by ConnectIndex.
                    scannerDefaultList.Sort((first, sec) =>
                    {
                        return first.ConnectIndex >= sec.ConnectIndex ? 1 : -1;
                    });

                    for (int j = 0; j < scannerDefaultList.Count; j++)
                    {
                        var item = new ScanBoardRegionInfo();
                        scannerDefaultList[j].CopyTo(item);
                        item.FreeRoutConnect = item.ConnectIndex;
                        // The same copy is added to both output lists, so a change made through
                        // one list also shows in the other.
                        if (item.SenderIndex != 0xff && !CustomTransform.IsDefaultScanRegion(item))
                        {
                            senderAreaInfos.Add(item);
                            scanAreaInfos.Add(item);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 重新摆布扫描板的位置，以原点为基准
        /// </summary>
        public bool ResetScreenLocation(int offsetX, int offsetY)
        {
            // Adds the offsets to every stored board in place, including boards with SenderIndex
            // 0xff, and always returns true. Results are truncated to ushort, so a negative total
            // wraps around instead of stopping at zero: Y 10 with offsetY -20 becomes 65526.
            int screenOffsetX = offsetX;
            int screenOffsetY = offsetY;
            //将扫描板的坐标进行重新布局
            for (int i = 0, scannerCount = _scanBoardInfoList.Count; i < scannerCount; i++)
            {
                ScanBoardRegionInfo scannerInfo = _scanBoardInfoList[i];
                scannerInfo.X = (ushort)(scannerInfo.X + screenOffsetX);
                scannerInfo.Y = (ushort)(scannerInfo.Y + screenOffsetY);
            }

            return true;
        }

        /// <summary>
        /// 获取连接在指定端口上的扫描板
        /// </summary>
        /// <param name="senderIndex">指定端口：发送卡索引</param>
        /// <param name="portIndex">指定端口：端口索引</param>
        public List<ScanBoardRegionInfo> GetScannerOfSpecifyPort(byte senderIndex, byte portIndex)
        {
            // Returns clones of the boards on the given sender/port, in list order. Asking for
            // sender 0xff always yields an empty list, because such boards are skipped.
            List<ScanBoardRegionInfo> ret = new List<ScanBoardRegionInfo>();
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                ScanBoardRegionInfo scannerInfo = _scanBoardInfoList[i];
                if (scannerInfo.SenderIndex != 0xff && scannerInfo.SenderIndex == senderIndex && scannerInfo.PortIndex == portIndex)
                {
                    ret.Add((ScanBoardRegionInfo)scannerInfo.Clone());
                }
            }
            return ret;
        }

        #region ICloneable 成员

        public object Clone()
        {
            // Makes a deep copy: each board, ScrAdjustParams and VirtualModeParams are cloned, and
            // DVIOffest is copied into a new dictionary whose Point values are structs and
            // therefore independent. When DVIOffest is null, the copy keeps the new instance's
            // empty dictionary instead of null. ScrAdjustParams and VirtualModeParams must be
            // non-null for their Clone calls to succeed.
            ComplexLEDDisplayInfo ledDisplayInfoClone = new ComplexLEDDisplayInfo();
            ledDisplayInfoClone.VirtualMode = this.VirtualMode;
            ledDisplayInfoClone.IsOpen18Bit = this.IsOpen18Bit;
            ledDisplayInfoClone.IsOpenClearview = this.IsOpenClearview;
            ledDisplayInfoClone.UUID = UUID;
            if (DVIOffest != null)
            {
                ledDisplayInfoClone.DVIOffest = new Dictionary<int, Point>(DVIOffest);
            }

            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                ScanBoardRegionInfo scanBdInfoClone = (ScanBoardRegionInfo)this[i].Clone();
                ledDisplayInfoClone.ScanBoardRegionInfoList.Add(scanBdInfoClone);
            }
            ledDisplayInfoClone.ScrAdjustParams = (ScreenAdjustParams)this.ScrAdjustParams.Clone();
            ledDisplayInfoClone.VirtualModeParams = (VirtualModeParams)this.VirtualModeParams.Clone();
            return ledDisplayInfoClone;
        }

        #endregion
    }
}

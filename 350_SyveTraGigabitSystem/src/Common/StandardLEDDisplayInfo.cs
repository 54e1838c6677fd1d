/*
 * Models one standard LED screen as a screen origin (X, Y) plus a row-major list of cabinet
 * regions, and derives wiring and layout summaries from that list. SetScreenSbColsAndRows sizes
 * the list. Most queries walk _scannerRegionList in order and skip entries whose SenderIndex is
 * CommonDefine.CONST_NULL_INDEX or that CustomTransform.IsDefaultScanRegion flags. They group the
 * remaining regions by sender card, or by sender and port, and grow bounding boxes and counters as
 * they go. GetScreenPortAddrInfo feeds the per-sender and per-port load summaries and both
 * free-route builders, so a change to its filtering or grouping reaches all of them. Region
 * coordinates are absolute: SetScreenPosition and ResetScreenLocation move every region along with
 * the origin, while the area queries subtract the origin to work in screen-relative terms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 显示大屏幕的所有信息(包括小箱体位置等)
    /// 注:不同类型的LEDDisplay有不同的类实现
    /// </summary>
    [Serializable] 
    public class StandardLEDDisplayInfo : ILEDDisplayInfo, ICloneable
    {
        #region 字段定义

        /// <summary>
        /// UUID
        /// </summary>
        public string UUID { get; set; }
 
        /// <summary>
        /// Backing flag for IsOpen18Bit; starts false and is carried over by Clone.
        /// </summary>
        private bool _isOpen18Bit = false;
        /// <summary>
        /// 是否开启18bit
        /// </summary>
        public bool IsOpen18Bit
        {
            get { return _isOpen18Bit; }
            set { _isOpen18Bit = value; }
        }

        /// <summary>
        /// Backing flag for IsOpenClearview; starts false and is carried over by Clone.
        /// </summary>
        private bool _isOpenClearview = false;
        /// <summary>
        /// 是否开启Clearview
        /// </summary>
        public bool IsOpenClearview
        {
            get { return _isOpenClearview; }
            set { _isOpenClearview = value; }
        }

        /// <summary>
        /// 类型
        /// </summary>
        public LEDDisplyType Type
        {
            // Fixed to StandardType for every instance, so there is no backing field and Clone has
            // nothing to copy for it.
            get { return LEDDisplyType.StandardType; }
        }
        
        /// <summary>
        /// 虚拟模式,虚实转换
        /// </summary>
        private VirtualModeType _virtualMode = VirtualModeType.Disable;
        /// <summary>
        /// Starts as VirtualModeType.Disable; the setter stores any value unchecked.
        /// </summary>
        public VirtualModeType VirtualMode
        {
            get { return _virtualMode; }
            set { _virtualMode = value; }
        }


        /// <summary>
        /// 大屏幕坐标 - X轴坐标值
        /// </summary>
        public UInt16 X = 0;

        /// <summary>
        /// 大屏幕坐标 - Y轴坐标值
        /// </summary>
        public UInt16 Y = 0;

        /// <summary>
        /// 输出位置
        /// </summary>
        public Dictionary<int, Point> DVIOffest = new Dictionary<int, Point>();

        /// <summary>
        /// 显示屏的效果调节信息
        /// </summary>
        private ScreenAdjustParams _scrAdjustParams = new ScreenAdjustParams();

        /// <summary>
        /// 显示屏的虚拟模式信
        /// </summary>
        private VirtualModeParams _virtualModeParams = new VirtualModeParams();

        #region 新增R领航
        /// <summary>
        /// 显示屏 横向箱体数  -cols
        /// </summary>
        private UInt16 _scanBdCols = 1;

        /// <summary>
        /// 显示屏 纵向箱体数  -rows
        /// </summary>
        private UInt16 _scanBdRows = 1;

        /// <summary>
        /// 箱体组信息的列表
        /// </summary>
        private List<ScanBoardRegionInfo> _scannerRegionList = new List<ScanBoardRegionInfo>();
        #endregion 

        #endregion

        #region 属性定义

        /// <summary>
        /// 获取扫描箱体列数
        /// </summary>
        public UInt16 ScanBoardCols
        {
            get { return _scanBdCols; }
            // Changing the count here does not resize the region list, so the two-argument indexer
            // then maps positions with the new width over the old layout. For example, with a list
            // built as 4 columns × 2 rows, setting 2 columns makes this[1,1] read entry 3 instead
            // of entry 5.
            set { _scanBdCols = value; }
        }

        /// <summary>
        /// 获取扫描箱体行数
        /// </summary>
        public UInt16 ScanBoardRows
        {
            get { return _scanBdRows; }
            // Like ScanBoardCols, this changes only the count and leaves the region list as it is.
            set { _scanBdRows = value; }
        }

        /// <summary>
        /// 获取扫描箱体的个数
        /// </summary>
        public int ScannerCount
        {
            // Derived from the grid size, not from the list length. For example, 3 columns × 2
            // rows gives 6 even if ScannerRegionList was replaced with a list of another length.
            get { return ScanBoardCols * ScanBoardRows; }
        }

        /// <summary>
        /// 获取指定位置的下标只读索引值
        /// 注:从第0行开始,依次用列号增加下标值进行定位
        /// <param name="index">当前下标值</param>
        /// </summary>
        public ScanBoardRegionInfo this[int index]
        {
            get
            {
                // Gives null rather than throwing when the index is at or past the list end, e.g.
                // index 8 on an 8-entry list. Clone relies on this to find the slots it must
                // append.
                if (_scannerRegionList.Count <= index)
                {
                    return null;
                }

                return _scannerRegionList[index];
            }
        }

        /// <summary>
        /// 获取指定位置的下标只读索引值
        /// 注:从第0行开始,依次用列号增加下标值进行定位
        /// <param name="col">当前下col置</param>
        /// <param name="row">当前下row置</param>
        /// </summary>
        public ScanBoardRegionInfo this[int col, int row]
        {
            get
            {
                // Positions outside the declared grid give null before any list access.
                if (((col < 0) || (col >= _scanBdCols)) || ((row < 0) || (row >= _scanBdRows)))
                {
                    return null;
                }

                // Row-major position: with 4 columns, col 1 of row 2 is entry 2 × 4 + 1 = 9.
                int index = (row * _scanBdCols) + col;
                // The list can be shorter than the grid when it was replaced through
                // ScannerRegionList, so this check is still needed after the grid test.
                if (_scannerRegionList.Count <= index)
                {
                    return null;
                }

                return _scannerRegionList[index];
            }
        }

        /// <summary>
        /// 显示屏的效果调节信息 
        /// </summary>
        public ScreenAdjustParams ScrAdjustParams
        {
            // Stores the given object itself, so later changes made by the caller show up in this
            // screen.
            set { _scrAdjustParams = value; }
            get { return _scrAdjustParams; }
        }

        /// <summary>
        /// 显示屏的虚拟模式信息
        /// </summary>
        public VirtualModeParams VirtualModeParams
        {
            // Stores the given object itself, without copying it.
            set { _virtualModeParams = value; }
            get { return _virtualModeParams; }
        }
        #endregion

        #region 公共方法定义

        /// <summary>
        /// 设置箱体行列列个数
        /// </summary>
        /// <param name="scanBdCols"></param>
        /// <param name="scanBdRows"></param>
        /// <returns></returns>
        public bool SetScreenSbColsAndRows(UInt16 scanBdCols, UInt16 scanBdRows)
        {
            // Updates the grid size and rebuilds the list together, so ScannerCount, the
            // two-argument indexer and the list length agree afterwards.
            _scanBdCols = scanBdCols;
            _scanBdRows = scanBdRows;
            // Every existing region is discarded, including its position and wiring.
            _scannerRegionList.Clear();
            // Creates cols × rows default regions in row-major order; zero columns or zero rows
            // leave the list empty.
            for (int i = 0; i < (scanBdCols * scanBdRows); i++)
            {
                _scannerRegionList.Add(new ScanBoardRegionInfo());
            }

            // Nothing here can fail, so the result is always true.
            return true;
        }

        /// <summary>
        /// 箱体组信息的列表(流水线)
        /// </summary>
        public List<ScanBoardRegionInfo> ScannerRegionList
        {
            get
            {
                // Returns the live list, so edits through it change what every query in this class
                // sees.
                return _scannerRegionList; 
            }
            set
            {
                // Installs the given list as is, without updating the column or row counts.
                _scannerRegionList = value;
            }
        }

        /// <summary>
        /// 获取当前接受卡 包含 驱动IC 的信息
        /// </summary>
        /// <param name="screenPortAddrInfoList"></param>
        public void GetScreenPortAddrInfo(out List<ScreenPortAddrInfo> screenPortAddrInfoList)
        {
            // A new list is built on every call; when no region passes the filter it stays empty.
            screenPortAddrInfoList = new List<ScreenPortAddrInfo>();

            for (int i = 0; i < _scannerRegionList.Count; i++)
            {
                // Unassigned (null-sender) and default regions carry no wiring and are left out of
                // every group.
                if (_scannerRegionList[i].SenderIndex == CommonDefine.CONST_NULL_INDEX
                    || CustomTransform.IsDefaultScanRegion(_scannerRegionList[i]))
                {
                    continue;
                }

                ScreenPortAddrInfo findScreenPortAddrInfo = null;
                // The first valid region always finds an empty list, so the lookup is skipped and
                // a new entry is created.
                if (screenPortAddrInfoList.Count != 0)
                {
                    // The group key is the sender card plus its output port, so the same port
                    // number on two senders gives two entries.
                    findScreenPortAddrInfo = screenPortAddrInfoList.Find(InfoTemp =>
                         InfoTemp.SenderIndex == _scannerRegionList[i].SenderIndex
                         && InfoTemp.PortIndex == _scannerRegionList[i].PortIndex);
                }

                //新的接线卡
                if (findScreenPortAddrInfo == null)
                {                    
                    ScreenPortAddrInfo screenPortAddrInfo = new ScreenPortAddrInfo();
                    screenPortAddrInfo.SenderIndex = _scannerRegionList[i].SenderIndex;
                    screenPortAddrInfo.PortIndex = _scannerRegionList[i].PortIndex;
                    // The new entry counts this first region, so LoadScannerCount starts at 1.
                    screenPortAddrInfo.LoadScannerCount++;
                    // The entry is added before its connect range is set, which is harmless
                    // because the list holds the same object that is filled in next.
                    screenPortAddrInfoList.Add(screenPortAddrInfo);

                    // A single region gives equal minimum and maximum connect indexes.
                    screenPortAddrInfo.MinConnectIndex = _scannerRegionList[i].ConnectIndex;
                    screenPortAddrInfo.MaxConnectIndex = _scannerRegionList[i].ConnectIndex;
                }
                else
                {
                    // Worked example: regions on sender 0, port 1 with ConnectIndex 3, 1, 2 end as
                    // one entry with count 3, minimum 1 and maximum 3.
                    findScreenPortAddrInfo.LoadScannerCount++;

                    findScreenPortAddrInfo.MinConnectIndex = Math.Min(_scannerRegionList[i].ConnectIndex,
                                                         findScreenPortAddrInfo.MinConnectIndex);
                    findScreenPortAddrInfo.MaxConnectIndex = Math.Max(_scannerRegionList[i].ConnectIndex,
                                                         findScreenPortAddrInfo.MaxConnectIndex);
                }
            }
        }


        /// <summary>
        /// 获取当前箱体 包含组信息
        /// </summary>
        /// <returns></returns>
        public void GetScreenPortAreaInfo(out List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
           // Builds a new list on each call, with one bounding box per sender and port pair in
           // order of first appearance.
           screenPortAreaInfoList = new List<ScreenPortAreaInfo>();

            for (int i = 0; i < _scannerRegionList.Count; i++)
            {
                // Same filter as GetScreenPortAddrInfo, so both lists group the same regions.
                if (_scannerRegionList[i].SenderIndex == CommonDefine.CONST_NULL_INDEX
                    || CustomTransform.IsDefaultScanRegion(_scannerRegionList[i]))
                {
                    continue;
                }

                ScreenPortAreaInfo findScreenPortAreaInfo = null;
                // Find on an empty list returns null, so no count check is needed before the first
                // lookup.
                findScreenPortAreaInfo = screenPortAreaInfoList.Find(InfoTemp =>
                         InfoTemp.SenderIndex == _scannerRegionList[i].SenderIndex
                         && InfoTemp.PortIndex == _scannerRegionList[i].PortIndex);

                //源卡和端口号相同的箱体组合并
                if (findScreenPortAreaInfo != null)
                {
                    // The box grows to the union of all regions on the port; its bounds are
                    // absolute screen coordinates.
                    findScreenPortAreaInfo.LoadMinX = Math.Min(_scannerRegionList[i].X, findScreenPortAreaInfo.LoadMinX);
                    findScreenPortAreaInfo.LoadMinY = Math.Min(_scannerRegionList[i].Y, findScreenPortAreaInfo.LoadMinY);
                    // Right and bottom bounds are exclusive edges (X + Width). For example,
                    // regions (0,0,64,64) and (64,0,64,64) give LoadMinX 0 and LoadMaxX 128.
                    findScreenPortAreaInfo.LoadMaxX = Math.Max(_scannerRegionList[i].X + _scannerRegionList[i].Width, findScreenPortAreaInfo.LoadMaxX);
                    findScreenPortAreaInfo.LoadMaxY = Math.Max(_scannerRegionList[i].Y + _scannerRegionList[i].Height, findScreenPortAreaInfo.LoadMaxY);
                }
                else
                {
                    ScreenPortAreaInfo screenPortAreaInfo = new ScreenPortAreaInfo();
                    screenPortAreaInfo.SenderIndex = _scannerRegionList[i].SenderIndex;
                    screenPortAreaInfo.PortIndex = _scannerRegionList[i].PortIndex;
                    // The first region seeds all four bounds; later regions on the port widen
                    // them.
                    screenPortAreaInfo.LoadMinX = _scannerRegionList[i].X;
                    screenPortAreaInfo.LoadMinY = _scannerRegionList[i].Y;
                    screenPortAreaInfo.LoadMaxX = _scannerRegionList[i].X + _scannerRegionList[i].Width;
                    screenPortAreaInfo.LoadMaxY = _scannerRegionList[i].Y + _scannerRegionList[i].Height;
                    screenPortAreaInfoList.Add(screenPortAreaInfo);
                }
            }
        }
        
        /// <summary>
        /// 获取当前箱体 包含组信息
        /// </summary>
        /// <returns></returns>
        public void GetPortAreaInfo(out List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            // Same grouping and bounds as GetScreenPortAreaInfo, and each new entry also records
            // the DVI index and a deviation taken from DVIOffest.
            screenPortAreaInfoList = new List<ScreenPortAreaInfo>();


            for (int i = 0; i < _scannerRegionList.Count; i++)
            {
                if (_scannerRegionList[i].SenderIndex == CommonDefine.CONST_NULL_INDEX
                    || CustomTransform.IsDefaultScanRegion(_scannerRegionList[i]))
                {
                    continue;
                }

                // Entries are matched on sender and port only, so regions of one port on different
                // DVI inputs share the first region's DviIndex.
                ScreenPortAreaInfo findScreenPortAreaInfo = null;
                findScreenPortAreaInfo = screenPortAreaInfoList.Find(InfoTemp =>
                         InfoTemp.SenderIndex == _scannerRegionList[i].SenderIndex
                         && InfoTemp.PortIndex == _scannerRegionList[i].PortIndex);
                //源卡和端口号相同的箱体组合并
                if (findScreenPortAreaInfo != null)
                {
                    findScreenPortAreaInfo.LoadMinX = Math.Min(_scannerRegionList[i].X, findScreenPortAreaInfo.LoadMinX);
                    findScreenPortAreaInfo.LoadMinY = Math.Min(_scannerRegionList[i].Y, findScreenPortAreaInfo.LoadMinY);
                    findScreenPortAreaInfo.LoadMaxX = Math.Max(_scannerRegionList[i].X + _scannerRegionList[i].Width, findScreenPortAreaInfo.LoadMaxX);
                    findScreenPortAreaInfo.LoadMaxY = Math.Max(_scannerRegionList[i].Y + _scannerRegionList[i].Height, findScreenPortAreaInfo.LoadMaxY);
                }
                else
                {
                    ScreenPortAreaInfo screenPortAreaInfo = new ScreenPortAreaInfo();
                    screenPortAreaInfo.SenderIndex = _scannerRegionList[i].SenderIndex;
                    screenPortAreaInfo.PortIndex = _scannerRegionList[i].PortIndex;
                    screenPortAreaInfo.LoadMinX = _scannerRegionList[i].X;
                    screenPortAreaInfo.LoadMinY = _scannerRegionList[i].Y;
                    screenPortAreaInfo.LoadMaxX = _scannerRegionList[i].X + _scannerRegionList[i].Width;
                    screenPortAreaInfo.LoadMaxY = _scannerRegionList[i].Y + _scannerRegionList[i].Height;

                    // A DVI index of 1–4 whose key is absent from DVIOffest throws
                    // KeyNotFoundException. The empty catch swallows it, leaving the deviation
                    // fields as the new object holds them.
                    try
                    {
                        screenPortAreaInfo.DviIndex = _scannerRegionList[i].DVIIndex;
                        // DVI indexes 1–4 read DVIOffest keys 1–4. Any
                        // other index uses the screen origin. The deviation comes only from the
                        // first cabinet seen for a port; later cabinets on that port change only
                        // the bounds.
                        switch (_scannerRegionList[i].DVIIndex)
                        {
                            case 1:
                                screenPortAreaInfo.DeviationX = DVIOffest[1].X;
                                screenPortAreaInfo.DeviationY = DVIOffest[1].Y;
                                break;
                            case 2:
                                screenPortAreaInfo.DeviationX = DVIOffest[2].X;
                                screenPortAreaInfo.DeviationY = DVIOffest[2].Y;
                                break;
                            case 3:
                                screenPortAreaInfo.DeviationX = DVIOffest[3].X;
                                screenPortAreaInfo.DeviationY = DVIOffest[3].Y;
                                break;
                            case 4:
                                screenPortAreaInfo.DeviationX = DVIOffest[4].X;
                                screenPortAreaInfo.DeviationY = DVIOffest[4].Y;
                                break;
                            default:
                                screenPortAreaInfo.DeviationX = X;
                                screenPortAreaInfo.DeviationY = Y;
                                break;
                        }
                    }
                    catch
                    { }
                    // The entry is added whether or not the deviation lookup succeeded, so every
                    // port group appears exactly once.
                    screenPortAreaInfoList.Add(screenPortAreaInfo);
                }
            }
        }

        /// <summary>
        /// 获取显示屏中 单个扫描板的最大占用面积(密码安全认证相关)  -R309 决无兼容价值 可废弃
        /// </summary>
        /// <returns></returns>
        public int GetScreenMaxScanCardArea()
        {
            // Scans every entry, including unassigned and default ones, and returns 0 for an empty
            // list.
            int maxArea = 0;
            for (int i = 0; i < _scannerRegionList.Count; i++)
            {
                // Width × Height is computed in int, so two 16-bit sizes cannot overflow here.
                if (_scannerRegionList[i].Width * _scannerRegionList[i].Height > maxArea)
                {
                    maxArea = _scannerRegionList[i].Width * _scannerRegionList[i].Height;
                }
            }

            return maxArea;
        }

        /// <summary>
        ///  获取显示屏左上角的坐标
        /// </summary>
        /// <returns></returns>
        public Point GetScreenPosition()
        {
            // Returns the screen origin, not the top-left of the cabinet bounds; the two can
            // differ.
            return new Point(X, Y);
        }

        /// <summary>
        /// 设置显示屏左上角的坐标
        /// </summary>
        /// <param name="newPos"></param>
        public void SetScreenPosition(Point newPos)
        {
            // The old origin is captured before X and Y are overwritten, because the shift applied
            // to the regions is the difference between the two.
            Point oldPos = new Point(X, Y);
            // The new coordinates must fit 0–65535; the cast drops anything outside that range.
            X = (UInt16)newPos.X;
            Y = (UInt16)newPos.Y;
            // The origin is already updated when the list is null, so only the regions are skipped
            // in that case.
            if (null == _scannerRegionList)
            {
                return;
            }

            // The difference is kept as an unsigned 16-bit value and wraps when negative. Moving
            // from 100 to 40 gives 65476, and 100 + 65476 wraps back to 40, so moving left still
            // works.
            ushort offsetX = (ushort)(newPos.X - oldPos.X);
            ushort offsetY = (ushort)(newPos.Y - oldPos.Y);
            for (int i = 0; i < _scannerRegionList.Count; i++)
            {
                // Null slots are tolerated here and left untouched.
                if (null != _scannerRegionList[i])
                {
                    _scannerRegionList[i].X += offsetX;
                    _scannerRegionList[i].Y += offsetY;
                }
            }
        }

        /// <summary>
        /// 获取显示屏尺寸
        /// </summary>
        /// <returns></returns>
        public Size GetScreenSize()
        {
            // Measures the bounding box of every entry, including unassigned and default ones.
            // Only the size is returned, not where the box starts.
            Point leftTop;
            leftTop = new Point();
            Point rightBottom;
            rightBottom = new Point();
            for (int i = 0; i < _scannerRegionList.Count; i++)
            {
                // The first entry seeds both corners; an empty list leaves them at (0,0) and gives
                // a zero size.
                if (i == 0)
                {
                    leftTop.X = _scannerRegionList[i].X;
                    leftTop.Y = _scannerRegionList[i].Y;
                    rightBottom.X = _scannerRegionList[i].X + _scannerRegionList[i].Width;
                    rightBottom.Y = _scannerRegionList[i].Y + _scannerRegionList[i].Height;
                }
                else
                {
                    if (_scannerRegionList[i].X < leftTop.X)
                    {
                        leftTop.X = _scannerRegionList[i].X;
                    }

                    if (_scannerRegionList[i].Y < leftTop.Y)
                    {
                        leftTop.Y = _scannerRegionList[i].Y;
                    }

                    int tempX = _scannerRegionList[i].X + _scannerRegionList[i].Width;
                    if (tempX > rightBottom.X)
                    {
                        rightBottom.X = tempX;
                    }

                    int tempY = _scannerRegionList[i].Y + _scannerRegionList[i].Height;
                    if (tempY > rightBottom.Y)
                    {
                        rightBottom.Y = tempY;
                    }
                }
            }

            // Example: regions (0,0,64,64) and (64,0,64,64) give corners (0,0) and (128,64), so
            // the size is 128 × 64.
            return new Size(rightBottom.X - leftTop.X, rightBottom.Y - leftTop.Y);
        }
        /// <summary>
        /// 获取显示屏尺寸--除去整屏扫描板错线这种类型的
        /// </summary>
        /// <returns></returns>
        public Size GetScreenSizeNoBlank()
        {
            Point leftTop;
            leftTop = new Point();
            Point rightBottom;
            rightBottom = new Point();
            //剔除空白的扫描区域
            int temp = 0;
            // Same bounding box as GetScreenSize, but unassigned and default regions are left out.
            for (int i = 0; i < _scannerRegionList.Count; i++)
            {
                if (_scannerRegionList[i].SenderIndex == CommonDefine.CONST_NULL_INDEX
                    || CustomTransform.IsDefaultScanRegion(_scannerRegionList[i]))
                {
                    // temp counts the skipped entries seen before the first valid region.
                    temp++;
                }
                else
                {
                    // i equals temp only at the first valid region, because every earlier entry
                    // was skipped. For example, with two blanks and then a valid region, temp is 2
                    // at i = 2.
                    if (i == temp)
                    {
                        leftTop.X = _scannerRegionList[i].X;
                        leftTop.Y = _scannerRegionList[i].Y;
                        rightBottom.X = _scannerRegionList[i].X + _scannerRegionList[i].Width;
                        rightBottom.Y = _scannerRegionList[i].Y + _scannerRegionList[i].Height;
                        // After the reset, temp counts only later blanks, which is always fewer
                        // than i, so no later region re-seeds the corners.
                        temp = 0;
                    }
                    else
                    {
                        if (_scannerRegionList[i].X < leftTop.X)
                        {
                            leftTop.X = _scannerRegionList[i].X;
                        }

                        if (_scannerRegionList[i].Y < leftTop.Y)
                        {
                            leftTop.Y = _scannerRegionList[i].Y;
                        }

                        int tempX = _scannerRegionList[i].X + _scannerRegionList[i].Width;
                        if (tempX > rightBottom.X)
                        {
                            rightBottom.X = tempX;
                        }

                        int tempY = _scannerRegionList[i].Y + _scannerRegionList[i].Height;
                        if (tempY > rightBottom.Y)
                        {
                            rightBottom.Y = tempY;
                        }
                    }
                }
            }

            // If every entry is skipped, the corners stay at (0,0) and the size is zero.
            return new Size(rightBottom.X - leftTop.X, rightBottom.Y - leftTop.Y);
        }
        /// <summary>
        /// 获取发送卡板卡区域信息
        /// </summary>
        /// <param name="senderAreaInfoList"></param>
        public void GetSenderAreaInfo(out List<SenderAreaInformation> senderAreaInfoList)
        {
            // Groups valid regions by sender card only, so all ports of one sender share one area.
            senderAreaInfoList = new List<SenderAreaInformation>();
            for (int i = 0; i < _scannerRegionList.Count; i++)
            {
                if (_scannerRegionList[i].SenderIndex == CommonDefine.CONST_NULL_INDEX
                    || CustomTransform.IsDefaultScanRegion(_scannerRegionList[i]))
                {
                    continue;
                }

                // The lookup is by SenderIndex alone, unlike the port-level groupings above.
                SenderAreaInformation senderAreaInfoTemp = senderAreaInfoList.Find(SenderTemp =>
                                                 SenderTemp.SenderIndex == _scannerRegionList[i].SenderIndex);
                if (senderAreaInfoTemp == null)
                {
                    senderAreaInfoTemp = new SenderAreaInformation();
                    senderAreaInfoTemp.ScannerRegionList = new List<ScanBoardRegionInfo>();
                    senderAreaInfoList.Add(senderAreaInfoTemp);
                }

                senderAreaInfoTemp.SenderIndex = _scannerRegionList[i].SenderIndex;
                // Stores the region object itself rather than a clone, so changes made through a
                // SenderAreaInformation also change this screen's regions.
                senderAreaInfoTemp.ScannerRegionList.Add(_scannerRegionList[i]);
                // Every sender gets the same screen origin; it is reassigned for each region with
                // the same value.
                senderAreaInfoTemp.ScreenOffset = new Point(X, Y);
            }

            for (int j = 0; j < senderAreaInfoList.Count; j++)
            {
                int leftTop_X = 0;
                int leftTop_Y = 0;
                int rightBot_X = 0;
                int rightBot_Y = 0;

                // ScannerRegionList is always created when an entry is made, so the null guard
                // only matters for entries built elsewhere.
                for (int k = 0; k < (senderAreaInfoList[j].ScannerRegionList == null ? 0 : senderAreaInfoList[j].ScannerRegionList.Count); k++)
                {
                    if (k == 0)
                    {
                        // The first region of the sender seeds the box; later ones widen it.
                        leftTop_X = senderAreaInfoList[j].ScannerRegionList[k].X;
                        leftTop_Y = senderAreaInfoList[j].ScannerRegionList[k].Y;
                        rightBot_X = senderAreaInfoList[j].ScannerRegionList[k].Width + senderAreaInfoList[j].ScannerRegionList[k].X;
                        rightBot_Y = senderAreaInfoList[j].ScannerRegionList[k].Height + senderAreaInfoList[j].ScannerRegionList[k].Y;
                    }
                    else
                    {
                        leftTop_X = Math.Min(leftTop_X, senderAreaInfoList[j].ScannerRegionList[k].X);
                        leftTop_Y = Math.Min(leftTop_Y, senderAreaInfoList[j].ScannerRegionList[k].Y);

                        if (rightBot_X < senderAreaInfoList[j].ScannerRegionList[k].Width + senderAreaInfoList[j].ScannerRegionList[k].X)
                        {
                            rightBot_X = senderAreaInfoList[j].ScannerRegionList[k].Width + senderAreaInfoList[j].ScannerRegionList[k].X;
                        }

                        if (rightBot_Y < senderAreaInfoList[j].ScannerRegionList[k].Height + senderAreaInfoList[j].ScannerRegionList[k].Y)
                        {
                            rightBot_Y = senderAreaInfoList[j].ScannerRegionList[k].Height + senderAreaInfoList[j].ScannerRegionList[k].Y;
                        }
                    }
                }

                // Converts the exclusive edges to a width and height. For example, regions
                // (0,0,64,64) and (64,64,64,64) give Rectangle(0, 0, 128, 128).
                senderAreaInfoList[j].SenderArea = new Rectangle(leftTop_X, leftTop_Y, rightBot_X - leftTop_X, rightBot_Y - leftTop_Y);
            }
        }

        /// <summary>
        /// 获取显示屏的第一个有效箱体信息
        /// </summary>
        /// <returns></returns>
        public int GetFirstScanBoardInList(out ScanBoardRegionInfo scanBdInfo)
        {
            // The out value stays null whenever -1 is returned.
            scanBdInfo = null;

            // 无箱体信息返回
            if (null == _scannerRegionList || 0 == _scannerRegionList.Count)
            {
                return -1;
            }

            // 找出第一个有效箱体信息，排除 255，0，0，0，0；0，0，0，0 区域
            for (int i = 0; i < _scannerRegionList.Count; i++)
            {
                ScanBoardRegionInfo tempInfo = _scannerRegionList[i];

                // Skips unassigned regions before the all-zero test.
                if (tempInfo.SenderIndex == CommonDefine.CONST_NULL_INDEX)
                {
                    continue;
                }

                // This keeps any region with a non-zero sender, port, connect index, width or
                // height. It uses these fields rather than CustomTransform.IsDefaultScanRegion, so
                // its notion of a blank region can differ from the other queries.
                if ((0 != tempInfo.SenderIndex) || (0 != tempInfo.PortIndex) || (0 != tempInfo.ConnectIndex) || (0 != tempInfo.Width)
                    || (0 != tempInfo.Height))
                {
                    // A clone is returned, so the caller can change it without affecting the
                    // screen.
                    scanBdInfo = (ScanBoardRegionInfo)tempInfo.Clone();
                    // The list index is returned so it can be passed as lastIndex to
                    // GetNextScanBoardInList.
                    return i;
                }
            }

            return -1;
        }
        /// <summary>
        /// 获取显示屏最大坐标--用来判断boxidofflinedisplay中度的箱体位置是否在显示屏上
        /// </summary>
        public void GetScanBoardMaxinfo(out int width, out int height)
        {
            // Both results are the furthest right and bottom edges in absolute coordinates, and
            // stay 0 for a null or empty list.
            width = 0;//坐标从0开始
            height = 0;//坐标从0开始

            // 无箱体信息返回
            if (null == _scannerRegionList || 0 == _scannerRegionList.Count)
            {
                width = 0;
                height = 0;
                return;
            }

            for (int i = 0; i < _scannerRegionList.Count; i++)
            {
                // Every entry counts, including unassigned ones. For example, a region at X 1920
                // with width 128 pushes width to 2048.
                if (width < _scannerRegionList[i].Width + _scannerRegionList[i].X)
                {
                    width = _scannerRegionList[i].Width + _scannerRegionList[i].X;//获取箱体右边坐标
                }
                if (height < _scannerRegionList[i].Height + _scannerRegionList[i].Y)
                {
                    height = _scannerRegionList[i].Height + _scannerRegionList[i].Y;//获取箱体下边坐标
                }
            }
        }

        /// <summary>
        /// 获取显示屏的下一个箱体组信息
        /// 箱体信息从左至右，从上到下依次排列
        /// </summary>
        /// <param name="lastIndex">当前获取到的箱体信息所在列表下标</param>
        /// <returns></returns>
        public int GetNextScanBoardInList(int lastIndex, out ScanBoardRegionInfo scanBdInfo)
        {
            // The out value stays null whenever -1 is returned.
            scanBdInfo = null;

            // 无箱体信息返回
            if (null == _scannerRegionList || 0 == _scannerRegionList.Count)
            {
                return -1;
            }

            // 当前为最后一个则直接返回
            if (lastIndex >= _scannerRegionList.Count - 1)
            {
                return -1;
            }

            // 找出第一个有效箱体信息，排除 255，0，0，0，0；0，0，0，0 区域
            for (int i = lastIndex + 1; i < _scannerRegionList.Count; i++)
            {
                ScanBoardRegionInfo tempInfo = _scannerRegionList[i];

                // Same filter as GetFirstScanBoardInList, so the two together walk the same set of
                // regions in list order.
                if (CommonDefine.CONST_NULL_INDEX == tempInfo.SenderIndex)
                {
                    continue;
                }

                if ((0 == tempInfo.SenderIndex) && (0 == tempInfo.PortIndex) && (0 == tempInfo.ConnectIndex) && (0 == tempInfo.Width)
                    && (0 == tempInfo.Height))
                {
                    continue;
                }

                // A clone is returned, and the index lets the caller pass it back to fetch the one
                // after.
                scanBdInfo = (ScanBoardRegionInfo)tempInfo.Clone();
                return i;
            }

            return -1;
        }
        /// <summary>
        /// 根据所选择的显示屏区域--获取其中的箱体列表--用来解决大度自定位开mdx长时间的问题
        /// </summary>
        public List<ScanBoardRegionInfo> GetAreaScanBdList(Rectangle areaRect)
        {
            // Region coordinates are absolute, so the origin is subtracted to compare them with
            // areaRect, which is relative to the screen.
            Point thisPoint = GetScreenPosition();
            List<ScanBoardRegionInfo> result = new List<ScanBoardRegionInfo>();
            for (int i = 0; i < _scannerRegionList.Count; i++)
            {
                // No filter is applied here, so unassigned and default regions are tested too.
                ScanBoardRegionInfo tempInfo = _scannerRegionList[i];

                Rectangle boxRect = new Rectangle(tempInfo.X - thisPoint.X, tempInfo.Y - thisPoint.Y, tempInfo.Width, tempInfo.Height);

                // IntersectsWith needs real overlap, so a box that only touches areaRect's edge,
                // e.g. box X 100 against an area ending at X 100, is not returned.
                if (areaRect.IntersectsWith(boxRect))
                {
                    // Clones are returned, so the result is independent of this screen's list.
                    result.Add((ScanBoardRegionInfo)tempInfo.Clone());
                }
            }
            return result;
        }
        /// <summary>
        /// 根据所选择的显示屏区域--获取其中的箱体列表--用来解决大度自定位开mdx长时间的问题--在原Rect的区域上再加上偏移坐标
        /// </summary>
        public List<ScanBoardRegionInfo> GetOffSetAreaScanBdList(Rectangle areaRect, int offSetX, int offSetY)
        {
            Point thisPoint = GetScreenPosition();
            List<ScanBoardRegionInfo> result = new List<ScanBoardRegionInfo>();

            for (int i = 0; i < _scannerRegionList.Count; i++)
            {
                ScanBoardRegionInfo tempInfo = _scannerRegionList[i];

                // The offsets are added after the origin is removed. For example, a region at
                // absolute X 300 on a screen at X 200, with offSetX 50, is tested at X 150.
                Rectangle boxRect = new Rectangle(tempInfo.X - thisPoint.X + offSetX, tempInfo.Y - thisPoint.Y + offSetY, tempInfo.Width, tempInfo.Height);

                if (areaRect.IntersectsWith(boxRect))
                {
                    result.Add((ScanBoardRegionInfo)tempInfo.Clone());
                }
            }

            return result;
        }
        /// <summary>
        /// 从库体信息获得与客户数学模型的对应关系，读取每一个发送卡的带载能力--用来判断该卡接了多少扫描版
        /// </summary>
        /// <param name="screenSenderAddrInfoList"></param>
        public void GetScreenSenderAddrInfo(out List<ScreenSenderAddrInfo> screenSenderAddrInfoList)
        {
            screenSenderAddrInfoList = new List<ScreenSenderAddrInfo>();
            //使用触发器以来获取的地址信息 和 箱体的group信息进行关联
            List<ScreenPortAddrInfo> screenPath;
            // The per-port groups are the input, so the filters and counts of
            // GetScreenPortAddrInfo apply unchanged.
            GetScreenPortAddrInfo(out screenPath);
            int searched;
            for (int i = 0; i < screenPath.Count; i++)
            {
                ScreenPortAddrInfo tempInfo = screenPath[i];
                // Port groups are merged by SenderIndex alone.
                searched = screenSenderAddrInfoList.FindIndex(senderInfo =>
                {
                    if (senderInfo.SenderIndex == tempInfo.SenderIndex)
                        return true;
                    return false;
                }
                );
                if (searched != -1)
                {
                    // The counts of all ports on one sender are added up. For example, port 0 with
                    // 5 regions and port 1 with 3 give a sender load of 8.
                    screenSenderAddrInfoList[searched].LoadScannerCount = screenSenderAddrInfoList[searched].LoadScannerCount + tempInfo.LoadScannerCount;
                }
                else
                {
                    ScreenSenderAddrInfo temp = new ScreenSenderAddrInfo();
                    temp.SenderIndex = tempInfo.SenderIndex;
                    temp.LoadScannerCount = tempInfo.LoadScannerCount;
                    screenSenderAddrInfoList.Add(temp);
                }
            }
        }
        /// <summary>
        /// 得与客户数学模型的对应关系，读取每一个发送卡的带载能力--用来判断该发送卡端口上接了几张扫描板
        /// </summary>
        /// <param name="screenSenderAddrInfoList"></param>
        public void GetScreenSenderPortAddrInfo(out List<ScreenSenderPortAddrInfo> screenSenderAddrInfoList)
        {
            screenSenderAddrInfoList = new List<ScreenSenderPortAddrInfo>();
            //使用触发器以来获取的地址信息 和 箱体的group信息进行关联
            List<ScreenPortAddrInfo> screenPath;
            // Each port group already has a unique sender and port pair, so each becomes one entry
            // below.
            GetScreenPortAddrInfo(out screenPath); //获取接口化属性

            for (int i = 0; i < screenPath.Count; i++)
            {
                ScreenPortAddrInfo tempInfo = screenPath[i];
                // An entry is added only when no entry has the same sender and port yet.
                if (screenSenderAddrInfoList.FindIndex(senderInfo =>
                {
                    if (senderInfo.SenderIndex == tempInfo.SenderIndex && senderInfo.PortIndex == tempInfo.PortIndex)
                        return true;
                    return false;
                }
                ) < 0)
                {
                    ScreenSenderPortAddrInfo temp = new ScreenSenderPortAddrInfo();
                    temp.SenderIndex = tempInfo.SenderIndex;
                    // The count is the number of valid regions on that one port.
                    temp.LoadScannerCount = tempInfo.LoadScannerCount;
                    temp.PortIndex = tempInfo.PortIndex;
                    screenSenderAddrInfoList.Add(temp);
                }
            }
        }
        /// <summary>
        /// 将所有箱体信息按1.一个卡的不同口位置相连; 2.卡与卡之间的口位置相连 整理成大的区域--目的是房子自由码的传入
        /// </summary>
        /// <param name="senderAreaInfos"></param>
        /// <param name="scanAreaInfos"></param>
        public void GeFreeRoutMargeAreaInfos(out List<ScanBoardRegionInfo> senderAreaInfos, out List<ScanBoardRegionInfo> scanAreaInfos)
        {
            //使用触发器以来获取的地址信息 和 箱体的group信息进行关联
            List<ScreenPortAddrInfo> screenPathAddrInfoList;
            // The port groups decide which sender and port pairs are visited and in what order.
            GetScreenPortAddrInfo(out screenPathAddrInfoList); //获取接口化属性

            senderAreaInfos = new List<ScanBoardRegionInfo>();
            scanAreaInfos = new List<ScanBoardRegionInfo>();

            for (var i = 0; i < screenPathAddrInfoList.Count; i++)
            {
                // This picks every region of the pair, including default ones; those are dropped
                // when copied below.
                List<ScanBoardRegionInfo> tempList = _scannerRegionList.FindAll(c => c.SenderIndex == screenPathAddrInfoList[i].SenderIndex && c.PortIndex == screenPathAddrInfoList[i].PortIndex);
                if (tempList != null && tempList.Count >= 1)
                {
                    // The port's regions are put in ascending ConnectIndex order, so both output
                    // lists follow the wiring chain.
                    tempList.Sort((first, sec) =>
                    {
                        if (first.ConnectIndex < sec.ConnectIndex)
                            return -1;
                        else
                            return 1;
                    });

                    for (int t = 0; t < tempList.Count; t++)
                    {
                        ScanBoardRegionInfo copyTempList = new ScanBoardRegionInfo();
                        tempList[t].CopyTo(copyTempList);
                        // In this variant the free-route position is simply the region's own
                        // ConnectIndex.
                        copyTempList.FreeRoutConnect = copyTempList.ConnectIndex;
                        if (copyTempList.SenderIndex != CommonDefine.CONST_NULL_INDEX
                            && !CustomTransform.IsDefaultScanRegion(copyTempList))
                        {
                            // The same copy is added to both lists, so a change to an entry
                            // through one list shows in the other.
                            senderAreaInfos.Add(copyTempList);
                            scanAreaInfos.Add(copyTempList);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 将所有箱体信息按1.一个卡的不同口位置相连; 2.卡与卡之间的口位置相连 整理成大的区域--目的是房子自由码的传入
        /// </summary>
        /// <param name="senderAreaInfos"></param>
        /// <param name="scanAreaInfos"></param>
        public void GeFreeRoutScanBoardInfos(out List<ScanBoardRegionInfo> senderAreaInfos, out List<ScanBoardRegionInfo> scanAreaInfos)
        {
            //使用触发器以来获取的地址信息 和 箱体的group信息进行关联
            List<ScreenPortAddrInfo> screenPathAddrInfoList;
            // The port groups drive the loop; both output lists collect results for all ports in
            // turn.
            GetScreenPortAddrInfo(out screenPathAddrInfoList); //获取接口化属性

            senderAreaInfos = new List<ScanBoardRegionInfo>();
            scanAreaInfos = new List<ScanBoardRegionInfo>();

            for (var i = 0; i < screenPathAddrInfoList.Count; i++)
            {
                // Numbers the merged areas of this port from 0; it restarts for each port.
                ushort portConnect = 0;
                // The port's regions, leaving out defaults. The pair came from a valid sender, so
                // no null-sender region can match.
                List<ScanBoardRegionInfo> tempList = _scannerRegionList.FindAll(c => c.SenderIndex == screenPathAddrInfoList[i].SenderIndex && c.PortIndex == screenPathAddrInfoList[i].PortIndex
                    && !CustomTransform.IsDefaultScanRegion(c));
                if (tempList != null && tempList.Count >= 1)
                {
                    #region 横向遍历
                    // Collects the distinct row tops of the port and sorts them, so rows are
                    // handled from top to bottom.
                    List<ushort> yLists = new List<ushort>();
                    for (int q = 0; q < tempList.Count; q++)
                    {
                        if (!yLists.Contains(tempList[q].Y))
                        {
                            yLists.Add(tempList[q].Y);
                        }
                    }
                    yLists.Sort();

                    List<ScanBoardRegionInfo> rowList = new List<ScanBoardRegionInfo>();

                    for (int m = 0; m < yLists.Count; m++)
                    {
                        // Regions sharing this Y, sorted left to right, so neighbours can be
                        // compared in pairs.
                        List<ScanBoardRegionInfo> tempid = tempList.FindAll(c => c.Y == yLists[m]);

                        tempid.Sort((first, second) =>
                        {
                            if (first.X < second.X)
                                return -1;
                            else
                                return 1;
                        });

                        // Each row starts a new strip from a copy of its leftmost region.
                        ScanBoardRegionInfo firstTempid = new ScanBoardRegionInfo();
                        tempid[0].CopyTo(firstTempid);
                        rowList.Add(firstTempid);

                        for (int n = 0; n < tempid.Count; n++)
                        {
                            if (n < tempid.Count - 1)
                            {
                                // Neighbouring regions with equal height that touch edge to edge
                                // join the current strip. For example, regions at X 0 and X 64,
                                // both 64 wide, become one strip 128 wide; a region at X 192
                                // starts a new strip.
                                if (tempid[n].Height == tempid[n + 1].Height && tempid[n].X + tempid[n].Width == tempid[n + 1].X)
                                {
                                    // The test compares the two neighbouring regions, but the
                                    // width is added to the strip that is open now.
                                    rowList[rowList.Count - 1].Width += tempid[n + 1].Width;
                                }
                                else
                                {
                                    ScanBoardRegionInfo lastTempid = new ScanBoardRegionInfo();
                                    tempid[n + 1].CopyTo(lastTempid);
                                    rowList.Add(lastTempid);
                                }
                            }
                        }
                    }

                    // The first strip opens the first merged area with FreeRoutConnect 0.
                    ScanBoardRegionInfo frist = new ScanBoardRegionInfo();
                    rowList[0].CopyTo(frist);
                    frist.FreeRoutConnect = portConnect;
                    senderAreaInfos.Add(frist);
                    portConnect++;

                    for (int p = 0; p < rowList.Count; p++)
                    {
                        if (p < rowList.Count - 1)
                        {
                            // Consecutive strips with the same X and width, where one bottom meets
                            // the next top, merge vertically. For example, strips (0,0,128,64) and
                            // (0,64,128,64) become one 128 × 128 area.
                            if (rowList[p].X == rowList[p + 1].X && rowList[p].Width == rowList[p + 1].Width
                                && rowList[p].Y + rowList[p].Height == rowList[p + 1].Y)
                            {
                                // The height is added to the area that is open now, while the test
                                // uses the original strip heights.
                                senderAreaInfos[senderAreaInfos.Count - 1].Height += rowList[p + 1].Height;
                            }

                            else
                            {
                                // A strip that cannot be merged opens a new area with the next
                                // connect number.
                                ScanBoardRegionInfo sencond = new ScanBoardRegionInfo();
                                rowList[p + 1].CopyTo(sencond);
                                sencond.FreeRoutConnect = portConnect;
                                senderAreaInfos.Add(sencond);
                                portConnect++;
                            }
                        }
                    }

                    #endregion

                    #region 体力区域

                    // senderAreaInfos holds the areas of every port processed so far, so only this
                    // port's areas are taken.
                    List<ScanBoardRegionInfo> local = senderAreaInfos.FindAll(c => c.SenderIndex == screenPathAddrInfoList[i].SenderIndex && c.PortIndex == screenPathAddrInfoList[i].PortIndex);

                    // moveAccumulate is the vertical position where the next area's regions are
                    // placed in the reshaped layout.
                    ushort moveAccumulate = 0;
                    for (int s = 0; s < local.Count; s++)
                    {
                        Rectangle rectList = new Rectangle(local[s].X, local[s].Y, local[s].Width, local[s].Height);

                        List<ScanBoardRegionInfo> tempListResult = new List<ScanBoardRegionInfo>();
                        for (int r = 0; r < _scannerRegionList.Count; r++)
                        {
                            ScanBoardRegionInfo tempInfo = _scannerRegionList[r];
                            Rectangle boxRect = new Rectangle(tempInfo.X, tempInfo.Y, tempInfo.Width, tempInfo.Height);
                            // All regions fully inside the area are collected, including regions
                            // of other ports that fall inside it. Unassigned and default ones are
                            // left out.
                            if (rectList.Contains(boxRect) && tempInfo.SenderIndex != CommonDefine.CONST_NULL_INDEX
                                && !CustomTransform.IsDefaultScanRegion(tempInfo))
                            {
                                tempListResult.Add((ScanBoardRegionInfo)tempInfo.Clone());
                            }
                        }

                        // This shift moves the first collected region's top to moveAccumulate. The
                        // other regions keep their Y offsets relative to it.
                        int yCorrect = moveAccumulate - tempListResult[0].Y;

                        //变化区域之后，将箱体坐标变化在Scanner里面获取
                        for (int v = 0; v < tempListResult.Count; v++)
                        {
                            ScanBoardRegionInfo reshapeRegionInfo = new ScanBoardRegionInfo();
                            tempListResult[v].CopyTo(reshapeRegionInfo);
                            // X is made relative to the area's left edge, so every area starts at
                            // column 0 in the reshaped layout. For example, an area at X 128 maps
                            // a region at 192 to 64.
                            reshapeRegionInfo.X = (ushort)(reshapeRegionInfo.X - local[s].X);
                            // Example: with moveAccumulate 128 and the first region at Y 256, a
                            // region at Y 256 lands at 128 and one at Y 320 lands at 192.
                            reshapeRegionInfo.Y = (ushort)(reshapeRegionInfo.Y + yCorrect);
                            scanAreaInfos.Add(reshapeRegionInfo);
                        }

                        if (s < local.Count - 1)
                        {
                            //比较前后的两个Rect是否为矩形；若靠在一起，可列举同一直线的其余Scanner
                            ScanBoardRegionInfo tempRectAfter = local[s + 1];
                            Rectangle rectListAfter = new Rectangle(tempRectAfter.X, tempRectAfter.Y, tempRectAfter.Width, tempRectAfter.Height);
                            // The next area is placed below this one only when neither area
                            // contains the other; otherwise both start at the same height.
                            if (!rectListAfter.Contains(rectList) && !rectList.Contains(rectListAfter))
                            {
                                moveAccumulate += local[s].Height;
                            }
                        }
                    }

                    #endregion
                }
            }
        }
        /// <summary>
        /// 修改箱体区域的位置
        /// </summary>
        /// <param name="offsetX"></param>
        /// <param name="offsetY"></param>
        /// <returns></returns>
        public bool ResetScreenLocation(int offsetX, int offsetY)
        {
            int x = offsetX; int y = offsetY;
            // Every entry is read without a null check, unlike SetScreenPosition.
            int maxCount = _scannerRegionList.Count;
            for (int i = 0; i < maxCount; i++)
            {
                ScanBoardRegionInfo scannerInfo = _scannerRegionList[i];

                // Offsets can be negative, but the cast wraps when the result leaves 0–65535, e.g.
                // X 5 with offset -10 becomes 65531. Callers must keep the results in range.
                scannerInfo.X = (ushort)(scannerInfo.X + x);
                scannerInfo.Y = (ushort)(scannerInfo.Y + y);
            }
            //显示屏坐标也要更改
            this.X = (ushort)(X + offsetX);
            this.Y = (ushort)(Y + offsetY);
            // The regions and the origin move by the same amount, and the result is always true.
            return true;
        }
        /// <summary>
        /// 获取显示屏绑定某源卡网口的所有箱体信息
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <returns></returns>
        public List<ScanBoardRegionInfo> GetScannerOfSpecifyPort(byte senderIndex, byte portIndex)
        {
            List<ScanBoardRegionInfo> scanBoardInfoList = new List<ScanBoardRegionInfo>();

            //遍历箱体区域信息
            for (int i = 0; i < _scannerRegionList.Count; i++)
            {
                ScanBoardRegionInfo scanBoradInfo = _scannerRegionList[i];
                // Unassigned and default regions never count as bound to a port, even if their
                // indexes match.
                if (scanBoradInfo.SenderIndex == CommonDefine.CONST_NULL_INDEX
                    || CustomTransform.IsDefaultScanRegion(scanBoradInfo))
                {
                    continue;
                }

                //与指定源卡网口端口连接，添加进列表
                if (scanBoradInfo.SenderIndex == senderIndex && scanBoradInfo.PortIndex == portIndex)
                {
                    // Clones are returned, so callers can edit them without changing the screen.
                    scanBoardInfoList.Add((ScanBoardRegionInfo)scanBoradInfo.Clone());
                }
            }

            return scanBoardInfoList;
        }

        #region 接口实现

        /// <summary>
        /// 克隆新对象
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The new instance is resized to this grid by the following call, before any state is
            // copied.
            StandardLEDDisplayInfo newStandard = new StandardLEDDisplayInfo();
            // Creates cols × rows fresh regions that the loop below fills, appending extra entries. this[i] on the copy
            // gives null when the source list holds more entries than the grid.
            newStandard.SetScreenSbColsAndRows(ScanBoardCols, ScanBoardRows);
            // Scalar settings are copied directly; UUID is shared as the same string.
            newStandard.VirtualMode = VirtualMode;
            newStandard.X = X;
            newStandard.Y = Y;
            newStandard.UUID = UUID;
            newStandard.IsOpen18Bit = IsOpen18Bit;
            newStandard.IsOpenClearview = IsOpenClearview;
            // The DVIOffest dictionary is copied, so changing the copy's offsets leaves this
            // instance untouched.
            newStandard.DVIOffest = DVIOffest == null ? null : new Dictionary<int, Point>(DVIOffest);
            // Runs over the full source list, not the grid size, so extra entries are kept.
            for (int i = 0; i < _scannerRegionList.Count; i++)
            {
                // The index is always below the source count here, so this never gives null.
                ScanBoardRegionInfo scanRegionInfo = this[i];
                // Slots past the copy's grid give null, and the source entry is appended as a
                // clone instead.
                if (newStandard[i] == null)
                {
                    newStandard.ScannerRegionList.Add((ScanBoardRegionInfo)scanRegionInfo.Clone());
                    continue;
                }
                // Grid slots are filled in place, so the copy's regions are its own objects and
                // not shared with this instance.
                scanRegionInfo.CopyTo(newStandard[i]);
            }
            // Both parameter objects are cloned, so adjusting the copy does not change this
            // instance's settings.
            newStandard.ScrAdjustParams = (ScreenAdjustParams)this.ScrAdjustParams.Clone();
            newStandard.VirtualModeParams = (VirtualModeParams)this.VirtualModeParams.Clone();

            return newStandard;
        }
        #endregion

        #endregion
    }
}

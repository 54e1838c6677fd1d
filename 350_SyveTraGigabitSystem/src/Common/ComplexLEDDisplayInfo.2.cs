/*
 * Holds the scan-board regions of a complex (irregularly shaped) LED screen, its display switches
 * and its adjust parameters, and derives the port, sender, area and bounding-box data other code
 * needs from that one region list. Every query walks _scanBoardInfoList in order. The port, sender
 * and free-routing methods skip entries whose SenderIndex is 255, while the size, position and
 * area-intersection queries count them. Port grouping is done once in GetScreenPortAddrInfo, and
 * GetScreenSenderAddrInfo, GetScreenSenderPortAddrInfo and GeFreeRoutScanBoardInfos build on its
 * output. SetScreenPosition and ResetScreenLocation change the stored region objects in place,
 * while several lookup methods return clones instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 复杂异形屏信息类，包含复杂异形屏所有信息
    /// </summary>
    [Serializable()]
    public class ComplexLEDDisplayInfo : ILEDDisplayInfo, ICloneable
    {
        #region 私有变量

        /// <summary>
        /// Field defaults are also the state a new instance starts from; Clone copies these two
        /// flags along with VirtualMode, the region list and ScrAdjustParams.
        /// </summary>
        private bool _isOpen18Bit = false;
        private bool _isOpenClearview = false;
        private ScreenAdjustParams _scrAdjustParams = new ScreenAdjustParams();
        private VirtualModeType _virtualMode = VirtualModeType.SYVETRA_DISABLE;
        /// <summary>
        /// Every derived value comes from this list, so it must be non-null for most methods to
        /// run. ScannerCount, the indexer and a few lookups check for null; the other loops read
        /// Count directly.
        /// </summary>
        private List<ScanBoardRegionInfo> _scanBoardInfoList = new List<ScanBoardRegionInfo>();


        #endregion

        #region 公共变量

        public ComplexLEDDisplayInfo()
        {
        }

        #endregion

        #region 公共属性

        /// <summary> 18比特灰度变换开关
        /// </summary>
        public bool IsOpen18Bit
        {
            get { return _isOpen18Bit; }
            set { _isOpen18Bit = value; }
        }

        /// <summary> ClearView开关
        /// </summary>
        public bool IsOpenClearview
        {
            get { return _isOpenClearview; }
            set { _isOpenClearview = value; }

        }

        /// <summary> 屏类型
        /// </summary>
        public LEDDisplyType Type
        {
            // Constant, with no setter and no backing field, so Clone has nothing to copy for it.
            get { return LEDDisplyType.ComplexType; }
        }

        /// <summary> 虚拟模式
        /// </summary>
        public VirtualModeType VirtualMode
        {
            get { return _virtualMode; }
            set { _virtualMode = value; }
        }


        /// <summary> 
        /// 扫描板区域信息列表
        /// </summary>
        public List<ScanBoardRegionInfo> ScanBoardRegionInfoList
        {
            get { return _scanBoardInfoList; }
            // Stores the caller's list reference, not a copy, so later changes the caller makes to
            // that list show up in this screen.
            set { _scanBoardInfoList = value; }
        }

        /// <summary> 
        /// 扫描板数量
        /// </summary>
        public int ScannerCount
        {
            get
            {
                // Counts every entry, including those with SenderIndex 255, and reports 0 instead
                // of throwing when the list was set to null.
                if (_scanBoardInfoList != null)
                {
                    return _scanBoardInfoList.Count;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 亮度、色温、Gamma调节参数
        /// </summary>
        public ScreenAdjustParams ScrAdjustParams
        {
            get { return _scrAdjustParams; }
            set { _scrAdjustParams = value; }
        }

        /// <summary>
        /// 取得扫描板区域信息
        /// </summary>
        /// <param name="index">扫描板索引号, 从0开始 </param>
        /// <returns> ScannerRegionInfo </returns>
        public ScanBoardRegionInfo this[int index]
        {
            get
            {
                // Returns null rather than throwing when index is past the end. A negative index
                // still passes the Count check and reaches the List indexer, which throws
                // ArgumentOutOfRangeException.
                if (_scanBoardInfoList != null
                    && _scanBoardInfoList.Count > index)
                {
                    return _scanBoardInfoList[index];
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        #region 获取屏端口地址

        /// <summary>
        ///  获取异形屏端口地址
        /// </summary>
        /// <param name="screenPortAddrInfoList"></param>
        public void GetScreenPortAddrInfo(out List<ScreenPortAddrInfo> screenPortAddrInfoList)
        {
            //  根据反馈的ScanBoardInfo异形屏信息完成数据插入以及转换
            screenPortAddrInfoList = new List<ScreenPortAddrInfo>();

            // Groups regions by their (SenderIndex, PortIndex) pair in first-seen order, counting
            // boards per pair and tracking the ConnectIndex range. Example: three boards on sender
            // 0 port 1 with ConnectIndex 3, 0, 5 give one entry with LoadScannerCount 3,
            // MinConnectIndex 0 and MaxConnectIndex 5.
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {

                //  此过滤屏，为自由拼接过滤屏使用。
                if (_scanBoardInfoList[i].SenderIndex == 255)
                {
                    continue;
                }

                //  查找已记录的发送卡端口，并记录连接上的加载数量
                ScreenPortAddrInfo item = null;
                // The Count test only skips the search while the list is still empty; Find on an
                // empty list would also give null.
                if (screenPortAddrInfoList.Count != 0)
                {
                    item = screenPortAddrInfoList.Find(info => info.SenderIndex == _scanBoardInfoList[i].SenderIndex && info.PortIndex == _scanBoardInfoList[i].PortIndex);
                }

                if (item == null)
                {
                    ScreenPortAddrInfo newItem = new ScreenPortAddrInfo();
                    newItem.SenderIndex = _scanBoardInfoList[i].SenderIndex;
                    newItem.PortIndex = _scanBoardInfoList[i].PortIndex;
                    // LoadScannerCount starts from its field default of 0, so after this increment
                    // a new port entry holds 1 for its first board.
                    newItem.LoadScannerCount++;

                    screenPortAddrInfoList.Add(newItem);

                    // Min and Max are seeded from the first board rather than left at the 0
                    // defaults, so a port whose lowest ConnectIndex is above 0 reports it
                    // correctly.
                    newItem.MinConnectIndex = _scanBoardInfoList[i].ConnectIndex;
                    newItem.MaxConnectIndex = _scanBoardInfoList[i].ConnectIndex;
                }
                else
                {
                    item.LoadScannerCount++;

                    item.MinConnectIndex = Math.Min(_scanBoardInfoList[i].ConnectIndex, item.MinConnectIndex);
                    item.MaxConnectIndex = Math.Max(_scanBoardInfoList[i].ConnectIndex, item.MaxConnectIndex);
                }
            }
        }


        /// <summary>
        /// 获取端口区域信息
        /// </summary>
        /// <param name="screenPortAreaInfoList"></param>
        public void GetScreenPortAreaInfo(out List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            // Builds one bounding box per (sender, port) pair in first-seen order. The Max values
            // are exclusive edges (X + Width, Y + Height). Example: regions at X 0 and X 64, each
            // 64 wide, on the same port give LoadMinX 0 and LoadMaxX 128.
            screenPortAreaInfoList = new List<ScreenPortAreaInfo>();
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {

                //  此过滤屏，为自由拼接过滤屏使用。
                if (_scanBoardInfoList[i].SenderIndex == 255)
                {
                    continue;
                }

                ScreenPortAreaInfo item = null;
                item = screenPortAreaInfoList.Find(c => c.SenderIndex == _scanBoardInfoList[i].SenderIndex && c.PortIndex == _scanBoardInfoList[i].PortIndex);

                if (item != null)
                {
                    item.LoadMinX = Math.Min(_scanBoardInfoList[i].X, item.LoadMinX);
                    item.LoadMinY = Math.Min(_scanBoardInfoList[i].Y, item.LoadMinY);
                    item.LoadMaxX = Math.Max(_scanBoardInfoList[i].X + _scanBoardInfoList[i].Width, item.LoadMaxX);
                    item.LoadMaxY = Math.Max(_scanBoardInfoList[i].Y + _scanBoardInfoList[i].Height, item.LoadMaxY);
                }
                else
                {
                    // The first region of a port seeds all four bounds, so later Min/Max steps
                    // never compare against the 0 defaults. DviIndex and the Deviation fields keep
                    // their constructor defaults.
                    item = new ScreenPortAreaInfo();
                    item.SenderIndex = _scanBoardInfoList[i].SenderIndex;
                    item.PortIndex = _scanBoardInfoList[i].PortIndex;
                    item.LoadMinX = _scanBoardInfoList[i].X;
                    item.LoadMinY = _scanBoardInfoList[i].Y;
                    item.LoadMaxX = _scanBoardInfoList[i].X + _scanBoardInfoList[i].Width;
                    item.LoadMaxY = _scanBoardInfoList[i].Y + _scanBoardInfoList[i].Height;

                    screenPortAreaInfoList.Add(item);
                }
            }
        }

        /// <summary>
        /// Forwards to GetScreenPortAreaInfo and returns the same list.
        /// </summary>
        public void GetPortAreaInfo(out List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            GetScreenPortAreaInfo(out screenPortAreaInfoList);
        }
        #endregion

        #region 屏的点坐标、区域大小及偏移接口

        /// <summary> 获取整屏扫描板区域最大面积
        /// </summary>
        public int GetScreenMaxScanCardArea()
        {
            // Largest Width * Height of any single region, including 255 entries. An empty list
            // gives 0. Example: regions of 64x32 and 128x16 both measure 2048, so the result is
            // 2048.
            int maxArea = 0;
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                if (_scanBoardInfoList[i].Width * _scanBoardInfoList[i].Height > maxArea)
                {
                    maxArea = _scanBoardInfoList[i].Width * _scanBoardInfoList[i].Height;
                }
            }

            return maxArea;
        }
        /// <summary>
        /// 取得屏幕点位置
        /// 注：此点为异形屏坐标系统的，右上角为坐标原点，非屏幕坐标系统，使用时注意
        /// </summary>
        public Point GetScreenPosition()
        {
            // X and Y minima are taken separately, so the point need not be the corner of any one
            // region. Example: regions at (10,50) and (30,20) give (10,20). An empty list leaves
            // (0,0).
            Point result = new Point();
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                if (i == 0)
                {
                    result.X = _scanBoardInfoList[i].X;
                    result.Y = _scanBoardInfoList[i].Y;
                }
                else
                {
                    if (_scanBoardInfoList[i].X < result.X)
                    {
                        result.X = _scanBoardInfoList[i].X;
                    }
                    if (_scanBoardInfoList[i].Y < result.Y)
                    {
                        result.Y = _scanBoardInfoList[i].Y;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 设置屏幕点位置
        /// </summary>
        public void SetScreenPosition(Point newPos)
        {
            // Moves the whole layout by the difference between newPos and the current minimum
            // corner, keeping the regions' relative placement. Example: moving from (10,20) to
            // (40,25) adds 30 to every X and 5 to every Y.
            Point originalPos = GetScreenPosition();

            if (this._scanBoardInfoList == null)
            {
                return;
            }

            // The differences are cast to ushort before they are added to each region's
            // coordinates.
            ushort offsetX = (ushort)(newPos.X - originalPos.X);
            ushort offSetY = (ushort)(newPos.Y - originalPos.Y);
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                // Null entries are passed over rather than shifted.
                if (_scanBoardInfoList[i] == null)
                {
                    continue;
                }
                _scanBoardInfoList[i].X += offsetX;
                _scanBoardInfoList[i].Y += offSetY;
            }
        }

        /// <summary> 
        /// 取得屏区域大小（含坐标反射理论空隙区域面积）
        /// </summary>
        public Size GetScreenSize()
        {
            // Union bounding box of all regions, including 255 entries, so gaps between boards
            // count toward the size. Example: (0,0,64,32) and (128,64,64,32) give 192 x 96. An
            // empty list gives 0 x 0.
            Point start = new Point();
            Point end = new Point();
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                if (i == 0)
                {
                    start.X = _scanBoardInfoList[i].X;
                    start.Y = _scanBoardInfoList[i].Y;
                    end.X = _scanBoardInfoList[i].X + _scanBoardInfoList[i].Width;
                    end.Y = _scanBoardInfoList[i].Y + _scanBoardInfoList[i].Height;
                }
                else
                {
                    if (_scanBoardInfoList[i].X < start.X)
                    {
                        start.X = _scanBoardInfoList[i].X;
                    }
                    if (_scanBoardInfoList[i].Y < start.Y)
                    {
                        start.Y = _scanBoardInfoList[i].Y;
                    }

                    // Right and bottom edges are exclusive (X + Width), matching the Max
                    // convention used by the port-area methods.
                    int tmpEndValue = _scanBoardInfoList[i].X + _scanBoardInfoList[i].Width;
                    if (tmpEndValue > end.X)
                    {
                        end.X = tmpEndValue;
                    }

                    tmpEndValue = _scanBoardInfoList[i].Y + _scanBoardInfoList[i].Height;
                    if (tmpEndValue > end.Y)
                    {
                        end.Y = tmpEndValue;
                    }
                }
            }
            return new Size(end.X - start.X, end.Y - start.Y);
        }

        /// <summary> 
        /// 取得屏区域大小（计算方式与GetScreenSize相同）
        /// </summary>
        public Size GetScreenSizeNoBlank()
        {
            // Gaps between regions are counted here too, so callers get the full bounding box, not
            // the covered area.
            Point start = new Point();
            Point end = new Point();
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                if (i == 0)
                {
                    start.X = _scanBoardInfoList[i].X;
                    start.Y = _scanBoardInfoList[i].Y;
                    end.X = _scanBoardInfoList[i].X + _scanBoardInfoList[i].Width;
                    end.Y = _scanBoardInfoList[i].Y + _scanBoardInfoList[i].Height;
                }
                else
                {
                    if (_scanBoardInfoList[i].X < start.X)
                    {
                        start.X = _scanBoardInfoList[i].X;
                    }
                    if (_scanBoardInfoList[i].Y < start.Y)
                    {
                        start.Y = _scanBoardInfoList[i].Y;
                    }

                    int tmpEndValue = _scanBoardInfoList[i].X + _scanBoardInfoList[i].Width;
                    if (tmpEndValue > end.X)
                    {
                        end.X = tmpEndValue;
                    }

                    tmpEndValue = _scanBoardInfoList[i].Y + _scanBoardInfoList[i].Height;
                    if (tmpEndValue > end.Y)
                    {
                        end.Y = tmpEndValue;
                    }
                }
            }
            return new Size(end.X - start.X, end.Y - start.Y);
        }

        /// <summary> 
        /// 取得每个发送卡的区域以及区域内每个发送卡的箱体区域信息
        /// </summary>
        public void GetSenderAreaInfo(out List<SenderAreaInformation> senderAreaInfoList)
        {
            // Works in two passes. The first groups regions by SenderIndex, skipping 255 entries
            // and regions that CustomTransform.IsDefaultScanRegion flags. The second computes each
            // sender's bounding rectangle from its group.
            senderAreaInfoList = new List<SenderAreaInformation>();
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                if (_scanBoardInfoList[i].SenderIndex == 255 || CustomTransform.IsDefaultScanRegion(_scanBoardInfoList[i]))
                {
                    continue;
                }

                SenderAreaInformation item = senderAreaInfoList.Find(c => c.SenderIndex == _scanBoardInfoList[i].SenderIndex);
                if (item == null)
                {
                    item = new SenderAreaInformation();
                    // The group list holds the stored region objects themselves, not clones, so
                    // edits made through a returned SenderAreaInformation change this screen.
                    item.ScannerRegionList = new List<ScanBoardRegionInfo>();
                    senderAreaInfoList.Add(item);
                }

                item.SenderIndex = _scanBoardInfoList[i].SenderIndex;
                item.ScannerRegionList.Add(_scanBoardInfoList[i]);
                // ScreenOffset is reset to (0,0) each time a region joins the group; only the
                // final value matters.
                item.ScreenOffset = new Point(0, 0);
            }

            for (int i = 0; i < senderAreaInfoList.Count; i++)
            {
                // Every group was created with at least one region, so the j == 0 branch always
                // seeds the bounds before any Min/Max step.
                int minX = 0, minY = 0, maxX = 0, maxY = 0;
                for (int j = 0; j < senderAreaInfoList[i].ScannerRegionList?.Count; j++)
                {
                    if (j == 0)
                    {
                        minX = senderAreaInfoList[i].ScannerRegionList[j].X;
                        minY = senderAreaInfoList[i].ScannerRegionList[j].Y;
                        maxX = senderAreaInfoList[i].ScannerRegionList[j].Width + senderAreaInfoList[i].ScannerRegionList[j].X;
                        maxY = senderAreaInfoList[i].ScannerRegionList[j].Height + senderAreaInfoList[i].ScannerRegionList[j].Y;
                    }
                    else
                    {
                        minX = Math.Min(minX, senderAreaInfoList[i].ScannerRegionList[j].X);
                        minY = Math.Min(minY, senderAreaInfoList[i].ScannerRegionList[j].Y);
                        if (maxX < senderAreaInfoList[i].ScannerRegionList[j].Width + senderAreaInfoList[i].ScannerRegionList[j].X)
                        {
                            maxX = senderAreaInfoList[i].ScannerRegionList[j].Width + senderAreaInfoList[i].ScannerRegionList[j].X;
                        }

                        if (maxY < senderAreaInfoList[i].ScannerRegionList[j].Height + senderAreaInfoList[i].ScannerRegionList[j].Y)
                        {
                            maxY = senderAreaInfoList[i].ScannerRegionList[j].Height + senderAreaInfoList[i].ScannerRegionList[j].Y;
                        }
                    }
                }

                // Width and height come from the exclusive edges. Example: sender regions
                // (0,0,64,32) and (64,0,64,32) give Rectangle(0,0,128,32).
                senderAreaInfoList[i].SenderArea = new Rectangle(minX, minY, maxX - minX, maxY - minY);
            }
        }

        /// <summary> 获得链表里的第一个扫描板
        /// </summary>
        public int GetFirstScanBoardInList(out ScanBoardRegionInfo scanBdInfo)
        {
            // Returns the list index of the first entry whose SenderIndex is not 255, with a clone
            // through the out parameter. When there is no such entry it returns -1 and null. Pass
            // the returned index as lastIndex to GetNextScanBoardInList to continue the walk.
            scanBdInfo = null;

            if (_scanBoardInfoList == null || _scanBoardInfoList.Count == 0)
            {
                return -1;
            }

            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                ScanBoardRegionInfo item = _scanBoardInfoList[i];

                if (item.SenderIndex == 255)
                {
                    continue;
                }

                // The caller gets a clone, so changes to it do not reach the stored region.
                scanBdInfo = (ScanBoardRegionInfo)item.Clone();
                return i;
            }

            return -1;
        }

        /// <summary> 获得异形屏宽度和高度最大扫描板尺寸
        /// </summary>
        public void GetScanBoardMaxinfo(out int width, out int height)
        {
            // Width and height are the largest X + Width and Y + Height measured from 0, not from
            // the layout's minimum corner, and 255 entries count. Example: a single board at X
            // 100, 64 wide, gives width 164, where GetScreenSize gives 64.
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
        }

        /// <summary> 获得链表里的下一个扫描板
        /// </summary>
        public int GetNextScanBoardInList(int lastIndex, out ScanBoardRegionInfo scanBdInfo)
        {
            // Continues the walk that GetFirstScanBoardInList starts. It returns the next non-255
            // index after lastIndex with a clone, or -1 and null when none remain.
            scanBdInfo = null;

            if (_scanBoardInfoList == null || _scanBoardInfoList.Count == 0)
            {
                return -1;
            }

            // A lastIndex at or past the last position ends the walk at once. A lastIndex of -1
            // starts from index 0, the same as GetFirstScanBoardInList.
            if (lastIndex >= _scanBoardInfoList.Count - 1)
            {
                return -1;
            }

            for (int i = lastIndex + 1; i < _scanBoardInfoList.Count; i++)
            {
                ScanBoardRegionInfo item = _scanBoardInfoList[i];
                if (item.SenderIndex == 255)
                {
                    continue;
                }

                scanBdInfo = (ScanBoardRegionInfo)item.Clone();
                return i;
            }

            return -1;
        }

        /// <summary> 比较异形屏坐标获取指定偏移区域内的扫描板列表
        /// </summary>
        /// <param name="areaRect"></param>
        /// <param name="offSetX"></param>
        /// <param name="offSetY"></param>
        /// <returns></returns>
        public List<ScanBoardRegionInfo> GetOffSetAreaScanBdList(Rectangle areaRect, int offSetX, int offSetY)
        {
            // Each region is moved so that the screen's minimum corner sits at (offSetX, offSetY),
            // then tested against areaRect. Example: with the minimum corner at (100,50) and zero
            // offsets, a region at (110,50,64,32) is tested as (10,0,64,32).
            Point originalScreenPos = GetScreenPosition();
            List<ScanBoardRegionInfo> ScanBoardInfoList = new List<ScanBoardRegionInfo>();
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                ScanBoardRegionInfo item = _scanBoardInfoList[i];
                Rectangle itemRect = new Rectangle(item.X - originalScreenPos.X + offSetX, item.Y - originalScreenPos.Y
                    + offSetY, item.Width, item.Height);
                // Rectangle.IntersectsWith uses strict comparisons, so a region that only touches
                // areaRect's edge is not included. Matches are cloned with their original,
                // unshifted coordinates, and 255 entries are not filtered out.
                if (areaRect.IntersectsWith(itemRect))
                {
                    ScanBoardInfoList.Add((ScanBoardRegionInfo)item.Clone());
                }
            }
            return ScanBoardInfoList;
        }

        /// <summary> 比较异形屏坐标获取指定区域内的扫描板列表
        /// </summary>
        public List<ScanBoardRegionInfo> GetAreaScanBdList(Rectangle areaRect)
        {
            // Same test as GetOffSetAreaScanBdList with both offsets at zero: coordinates are
            // relative to the screen's minimum corner.
            Point originalScreenPos = GetScreenPosition();
            List<ScanBoardRegionInfo> ScanBoardInfoList = new List<ScanBoardRegionInfo>();
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                ScanBoardRegionInfo item = _scanBoardInfoList[i];
                Rectangle itemRect = new Rectangle(item.X - originalScreenPos.X, item.Y - originalScreenPos.Y, item.Width, item.Height);
                if (areaRect.IntersectsWith(itemRect))
                {
                    ScanBoardInfoList.Add((ScanBoardRegionInfo)item.Clone());
                }
            }
            return ScanBoardInfoList;
        }

        /// <summary>
        /// 获取发送卡地址信息
        /// </summary>
        /// <param name="screenSenderAddrInfoList"></param>
        public void GetScreenSenderAddrInfo(out List<ScreenSenderAddrInfo> screenSenderAddrInfoList)
        {
            // Rolls the port entries up to one entry per SenderIndex by summing LoadScannerCount.
            // Because the port data already excludes 255 entries, they never reach this list.
            // Example: sender 0 with ports carrying 3 and 4 boards gives one entry with 7.
            screenSenderAddrInfoList = new List<ScreenSenderAddrInfo>();
            List<ScreenPortAddrInfo> screenPortAddrInfoList;
            GetScreenPortAddrInfo(out screenPortAddrInfoList);
            for (int i = 0; i < screenPortAddrInfoList.Count; i++)
            {
                //  分析收集卡端口加载几个箱体
                ScreenPortAddrInfo screenPortAddrInfo = screenPortAddrInfoList[i];

                //  从链表中查找是否已存在该发送卡
                int curIndex = screenSenderAddrInfoList.FindIndex(senderInfo =>
                {
                    if (senderInfo.SenderIndex == screenPortAddrInfo.SenderIndex)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                });

                //  如果已经有该发送卡，则累加加载扫描板数
                if (curIndex != -1)
                {
                    ScreenSenderAddrInfo tmpSenderInfo = screenSenderAddrInfoList[curIndex];

                    tmpSenderInfo.LoadScannerCount += screenPortAddrInfo.LoadScannerCount;
                }
                //  如果该发送卡链表没有记录则添加到链表
                else
                {
                    ScreenSenderAddrInfo tmpSenderInfo = new ScreenSenderAddrInfo();
                    tmpSenderInfo.SenderIndex = screenPortAddrInfo.SenderIndex;
                    tmpSenderInfo.LoadScannerCount = screenPortAddrInfo.LoadScannerCount;
                    screenSenderAddrInfoList.Add(tmpSenderInfo);
                }
            }
        }

        /// <summary>
        /// 获取发送卡端口加载扫描板数
        /// </summary>
        /// <param name="screenSenderAddrInfoList"></param>
        public void GetScreenSenderPortAddrInfo(out List<ScreenSenderPortAddrInfo> screenSenderAddrInfoList)
        {
            // GetScreenPortAddrInfo already yields each (sender, port) pair once, so each port
            // entry becomes one output entry in the same order, carrying its board count.
            screenSenderAddrInfoList = new List<ScreenSenderPortAddrInfo>();
            List<ScreenPortAddrInfo> screenPortAddrInfoList;
            GetScreenPortAddrInfo(out screenPortAddrInfoList);
            for (int i = 0; i < screenPortAddrInfoList.Count; i++)
            {
                //  分析收集卡端口加载几个箱体
                ScreenPortAddrInfo screenPortAddrInfo = screenPortAddrInfoList[i];

                //  从链表中查找是否已存在该发送卡端口
                int curIndex = screenSenderAddrInfoList.FindIndex(senderInfo =>
                {
                    if (senderInfo.SenderIndex == screenPortAddrInfo.SenderIndex &&
                        senderInfo.PortIndex == screenPortAddrInfo.PortIndex)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                });

                //  如果没有该发送卡端口，则添加到链表
                if (curIndex < 0)
                {
                    ScreenSenderPortAddrInfo tmpSenderInfo = new ScreenSenderPortAddrInfo();
                    tmpSenderInfo.SenderIndex = screenPortAddrInfo.SenderIndex;
                    tmpSenderInfo.LoadScannerCount = screenPortAddrInfo.LoadScannerCount;
                    tmpSenderInfo.PortIndex = screenPortAddrInfo.PortIndex;
                    screenSenderAddrInfoList.Add(tmpSenderInfo);
                    continue;
                }
            }

        }

        /// <summary>
        /// 获取自由拼接表格的发送器和扫描器显示信息
        /// </summary>
        /// <param name="senderAreaInfos"></param>
        /// <param name="scanAreaInfos"></param>
        public void GeFreeRoutScanBoardInfos(out List<ScanBoardRegionInfo> senderAreaInfos,
             out List<ScanBoardRegionInfo> scanAreaInfos)
        {
            // Each port entry goes through the same stages. Its boards are merged into horizontal
            // strips per row, and the strips into vertical columns that are appended to
            // senderAreaInfos with FreeRoutConnect numbers. Columns nested inside others are
            // removed. Finally the boards are laid into scanAreaInfos, with X relative to their
            // column and the columns stacked down in Y.
            List<ScreenPortAddrInfo> screenPortAddrInfoList;
            GetScreenPortAddrInfo(out screenPortAddrInfoList);
            senderAreaInfos = new List<ScanBoardRegionInfo>();
            scanAreaInfos = new List<ScanBoardRegionInfo>();
            for (int i = 0; i < screenPortAddrInfoList.Count; i++)
            {
                // Port entries never carry SenderIndex 255, so regions with that marker never
                // match here.
                List<ScanBoardRegionInfo> scanArea = _scanBoardInfoList.FindAll
                    (c => c.SenderIndex == screenPortAddrInfoList[i].SenderIndex && c.PortIndex == screenPortAddrInfoList[i].PortIndex);
                if (scanArea == null || scanArea.Count < 1)
                {
                    continue;
                }

                //找到所有扫描区域的Y 坐标集合
                List<ushort> yLists = new List<ushort>();
                // The distinct Y values, sorted ascending, define the rows that are processed top
                // to bottom.
                for (int j = 0; j < scanArea.Count; j++)
                {
                    if (yLists.Contains(scanArea[j].Y))
                    {
                        continue;
                    }
                    yLists.Add(scanArea[j].Y);
                }
                yLists.Sort();

                //将每个相同Y 坐标的扫描区按照X 坐标排序 ，自动合并
                List<ScanBoardRegionInfo> clonedScanArea = new List<ScanBoardRegionInfo>();
                for (int k = 0; k < yLists.Count; k++)
                {
                    List<ScanBoardRegionInfo> scanAreaTemp = scanArea.FindAll(c => c.Y == yLists[k]);
                    // Orders a row by ascending X. For equal X the comparer returns 1 rather than
                    // 0.
                    scanAreaTemp.Sort(delegate(ScanBoardRegionInfo first, ScanBoardRegionInfo second)
                    {
                        if (first.X < second.X)
                        {
                            return -1;
                        }
                        return 1;
                    });

                    // The first board of the row starts the first strip; later boards either widen
                    // the newest strip or start a new one.
                    ScanBoardRegionInfo areaInfo = new ScanBoardRegionInfo();
                    scanAreaTemp[0].CopyTo(areaInfo);
                    clonedScanArea.Add(areaInfo);
                    for (int j = 0; j < scanAreaTemp.Count; j++)
                    {
                        if (j < scanAreaTemp.Count - 1)
                        {
                            // Merges when two neighbouring boards have the same height and the
                            // first ends exactly where the second begins. Example: boards at X 0,
                            // 64 and 128, each 64 wide, become one strip 192 wide. A board at X
                            // 256 would start a new strip.
                            if (scanAreaTemp[j].Height == scanAreaTemp[j + 1].Height && (scanAreaTemp[j].X + scanAreaTemp[j].Width == scanAreaTemp[j + 1].X))
                            {
                                clonedScanArea[clonedScanArea.Count - 1].Width += scanAreaTemp[j + 1].Width;
                                continue;
                            }
                            ScanBoardRegionInfo areaInfoTemp = new ScanBoardRegionInfo();
                            scanAreaTemp[j + 1].CopyTo(areaInfoTemp);
                            clonedScanArea.Add(areaInfoTemp);

                        }
                    }
                }

                //按照由上到下的顺序，扫描区域自动合并。
                ScanBoardRegionInfo sInfo = new ScanBoardRegionInfo();
                // scanArea is non-empty here, so at least one strip exists. The first strip opens
                // the port's first column with FreeRoutConnect 0.
                clonedScanArea[0].CopyTo(sInfo);
                sInfo.FreeRoutConnect = 0;
                senderAreaInfos.Add(sInfo);

                // The numbering restarts at 0 for each port, so FreeRoutConnect values are unique
                // only within one port.
                int index = 0;
                for (int j = 0; j < clonedScanArea.Count; j++)
                {
                    if (j < clonedScanArea.Count - 1)
                    {
                        // Neighbouring strips merge into a column when X and width match and the
                        // first ends where the second starts. Example: (0,0,128,32) followed by
                        // (0,32,128,32) becomes the column (0,0,128,64).
                        if (clonedScanArea[j].X == clonedScanArea[j + 1].X && clonedScanArea[j].Width
                            == clonedScanArea[j + 1].Width && (clonedScanArea[j].Y + clonedScanArea[j].Height
                            == clonedScanArea[j + 1].Y))
                        {
                            // Grows the most recently added column, which always belongs to the
                            // current port.
                            senderAreaInfos[senderAreaInfos.Count - 1].Height += clonedScanArea[j + 1].Height;
                            continue;
                        }
                        ScanBoardRegionInfo sv = new ScanBoardRegionInfo();
                        clonedScanArea[j + 1].CopyTo(sv);
                        sv.FreeRoutConnect = (ushort)(index + 1);
                        senderAreaInfos.Add(sv);
                        index++;

                    }
                }


                //删除重铺
                List<ScanBoardRegionInfo> deleteTemp = new List<ScanBoardRegionInfo>();
                // Scans every column collected so far, including those from earlier ports, but
                // only compares columns that share both sender and port. A column lying strictly
                // inside another is queued for removal. For two identical columns, the later one
                // is queued only while no equal entry is queued yet, so one copy survives.
                for (int j = 0; j < senderAreaInfos.Count; j++)
                {
                    ScanBoardRegionInfo item = senderAreaInfos[j];
                    Rectangle souRect = new Rectangle(item.X, item.Y, item.Width, item.Height);
                    for (int k = 0; k < senderAreaInfos.Count; k++)
                    {
                        if (j == k)
                        {
                            continue;
                        }
                        if (item.SenderIndex == senderAreaInfos[k].SenderIndex && item.PortIndex == senderAreaInfos[k].PortIndex)
                        {
                            Rectangle tempRect = new Rectangle(senderAreaInfos[k].X, senderAreaInfos[k].Y, senderAreaInfos[k].Width, senderAreaInfos[k].Height);
                            if (souRect.Contains(tempRect))
                            {
                                if (tempRect.Contains(souRect))
                                {
                                    if (deleteTemp.Find(c => c.X == item.X && c.Y == item.Y && c.Width == item.Width && c.Height == item.Height) == null)
                                    {
                                        deleteTemp.Add(senderAreaInfos[k]);
                                    }
                                    continue;
                                }
                                else
                                {
                                    deleteTemp.Add(senderAreaInfos[k]);
                                }
                            }
                        }
                    }
                }
                for (int j = 0; j < deleteTemp.Count; j++)
                {
                    senderAreaInfos.Remove(deleteTemp[j]);
                }

                // oy is the Y at which the next column's boards start in scanAreaInfos. It
                // restarts at 0 for every port.
                int oy = 0;
                List<ScanBoardRegionInfo> senderInfos = senderAreaInfos.FindAll(c => c.SenderIndex == screenPortAddrInfoList[i].SenderIndex && c.PortIndex == screenPortAddrInfoList[i].PortIndex);
                for (int j = 0; j < senderInfos.Count; j++)
                {
                    Rectangle tempSenderInfoRt = new Rectangle(senderInfos[j].X, senderInfos[j].Y, senderInfos[j].Width, senderInfos[j].Height);
                    List<ScanBoardRegionInfo> tempScanInfoRect = new List<ScanBoardRegionInfo>();
                    int scannerWidth = tempSenderInfoRt.Width;

                    // A board joins a column by containment alone, so any non-255, non-default
                    // board that lies fully inside the column rectangle is picked up.
                    for (int k = 0; k < _scanBoardInfoList.Count; k++)
                    {
                        ScanBoardRegionInfo infoColl = _scanBoardInfoList[k];
                        Rectangle collRT = new Rectangle(infoColl.X, infoColl.Y, infoColl.Width, infoColl.Height);
                        if (tempSenderInfoRt.Contains(collRT))
                        {
                            if (infoColl.SenderIndex != 255
                                && !CustomTransform.IsDefaultScanRegion(infoColl))
                            {
                                tempScanInfoRect.Add((ScanBoardRegionInfo)infoColl.Clone());
                            }
                        }
                    }

                    if (tempScanInfoRect.Count < 1) continue;
                    // The column's topmost board row becomes the reference for the vertical shift.
                    int minYAixs = tempScanInfoRect[0].Y;
                    for (int cc = 0; cc < tempScanInfoRect.Count; cc++)
                    {
                        minYAixs = Math.Min(tempScanInfoRect[cc].Y, minYAixs);
                    }

                    // Moves the column so its top row lands at oy. Example: boards at Y 100 and
                    // 132 with oy 0 give offsetY -100, so they land at Y 0 and 32. X is reduced by
                    // the column's X so the leftmost board sits at 0.
                    int offsetY = oy - minYAixs;
                    for (int cc = 0; cc < tempScanInfoRect.Count; cc++)
                    {
                        ScanBoardRegionInfo scannerInfoTemp = new ScanBoardRegionInfo();
                        tempScanInfoRect[cc].CopyTo(scannerInfoTemp);
                        scannerInfoTemp.X -= (ushort)senderInfos[j].X;
                        scannerInfoTemp.Y += (ushort)offsetY;

                        // Duplicate check compares against the shifted coordinates, the same form
                        // the stored entries hold.
                        ScanBoardRegionInfo tmpAreaCheck = scanAreaInfos?.Find
                            (c => c.X == scannerInfoTemp.X && c.Y == scannerInfoTemp.Y
                        && c.Width == tempScanInfoRect[cc].Width && c.Height == tempScanInfoRect[cc].Height
                        && c.ConnectIndex == tempScanInfoRect[cc].ConnectIndex);

                        if (tmpAreaCheck == null)
                        {
                            scanAreaInfos.Add(scannerInfoTemp);
                        }
                    }

                    //针对当前扫描卡的显示在铺灭下一个的重叠关系
                    if (j < senderInfos.Count - 1)
                    {
                        // When either of the two consecutive columns contains the other, oy stays
                        // put and both share the same vertical band. Otherwise the next column
                        // starts below this one. Example: a column 64 high followed by a disjoint
                        // column moves oy from 0 to 64.
                        ScanBoardRegionInfo currentInfo = senderInfos[j + 1];
                        Rectangle currentRt = new Rectangle(currentInfo.X, currentInfo.Y, currentInfo.Width, currentInfo.Height);
                        if (currentRt.Contains(tempSenderInfoRt) || tempSenderInfoRt.Contains(currentRt))
                        {
                            //重叠连接关系
                        }
                        else
                        {
                            oy += senderInfos[j].Height;
                        }
                    }


                }
            }
        }

        /// <summary>
        /// 重置自由拼接表格坐标
        /// </summary>
        /// <param name="offsetX"></param>
        /// <param name="offsetY"></param>
        public bool ResetScreenLocation(int offsetX, int offsetY)
        {
            //按偏移量平移所有扫描板区域坐标
            int ox = offsetX;
            // Moves every region in place, 255 entries included, with no bounds check. The sum is
            // cast to ushort, so it wraps modulo 65536; for example, X 10 with offsetX -20 becomes
            // 65526. Returns true in every case.
            int oy = offsetY;
            int sendInfoCount = _scanBoardInfoList.Count;
            for (int i = 0; i < sendInfoCount; i++)
            {
                ScanBoardRegionInfo senderInfo = _scanBoardInfoList[i];

                senderInfo.X = (ushort)(senderInfo.X + ox);
                senderInfo.Y = (ushort)(senderInfo.Y + oy);
            }
            return true;
        }

        /// <summary>
        /// 根据发送卡和端口号查找扫描板坐标和点像素信息
        /// </summary>
        /// <returns></returns>
        public List<ScanBoardRegionInfo> GetScannerOfSpecifyPort(byte senderIndex, byte portIndex)
        {
            // Returns clones of the regions on the given sender and port. Entries with SenderIndex
            // byte.MaxValue (255) are skipped, so asking for sender 255 always gives an empty
            // list.
            List<ScanBoardRegionInfo> lists = new List<ScanBoardRegionInfo>();
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                ScanBoardRegionInfo info = _scanBoardInfoList[i];
                if (info.SenderIndex == byte.MaxValue) continue;
                if (info.SenderIndex == senderIndex && info.PortIndex == portIndex)
                {
                    lists.Add((ScanBoardRegionInfo)info.Clone());
                }
            }
            return lists;
        }

        

        #endregion

        #region 公用函数
        /// <summary>
        /// Regions and adjust params are cloned; the 18-bit and ClearView flags are copied.
        /// </summary>
        public object Clone()
        {
            // The new instance starts with its own empty region list from the field initializer,
            // so adding the cloned regions never touches this instance's list.
            ComplexLEDDisplayInfo cloneInfo = new ComplexLEDDisplayInfo();
            cloneInfo.VirtualMode = this.VirtualMode;
            cloneInfo.IsOpen18Bit = this.IsOpen18Bit;
            cloneInfo.IsOpenClearview = this.IsOpenClearview;
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                ScanBoardRegionInfo sbInfo = (ScanBoardRegionInfo)this[i].Clone();
                cloneInfo.ScanBoardRegionInfoList.Add(sbInfo);
            }
            cloneInfo.ScrAdjustParams = (ScreenAdjustParams)this.ScrAdjustParams.Clone();
            return cloneInfo;
        }

        #endregion

    }
}

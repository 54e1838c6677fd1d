/*
 * Describes a standard LED screen as a grid of scan-board regions, together with the screen's own
 * X/Y position, per-DVI offsets, virtual mode and two display flags. Until SetScreenSbColsAndRows
 * or the ScannerRegionList setter fills the shared region list, that list is empty and the
 * indexers return null. Many query methods walk the list, skip entries whose SenderIndex is 255 or
 * that CustomTransform.IsDefaultScanRegion flags, and group the rest by sender, by sender and
 * port, or by position. From those groups they yield counts, connect-index ranges and bounding
 * rectangles. GeFreeRoutScanBoardInfos builds on the per-port grouping to merge boards into strips
 * and columns and lay each port out again, while the position methods move the screen and every
 * region together. Clone rebuilds a copy through the same sizing call and then copies each region
 * into it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>< Describe: 标准屏LED type, please note
    /// 
    /// <Namespace>SyveTra.GigabitSystem.Common</Namespace>
    /// StandardLEDDisplayInfo
    /// Filename: StandardLEDDisplayInfo.cs
    /// </summary>
    [Serializable]
    public class StandardLEDDisplayInfo : ILEDDisplayInfo, ICloneable
    {
        // 是否开启18bit灰度模式，缺省没有
        private bool _isOpen18Bit = false;      // 是否开启18BIT 2017-04-25 add
        
        //是否开启极速视界，缺省没有
        private bool _isOpenClearview = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="StandardLEDDisplayInfo"/> class.
        /// </summary>
        public StandardLEDDisplayInfo()
        {

        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is open18 bit.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is open18 bit; otherwise, <c>false</c>.
        /// </value>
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
        /// Gets or sets a value indicating whether this instance is open clearview.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is open clearview; otherwise, <c>false</c>.
        /// </value>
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
        /// 取得Standard显示屏类型
        /// </summary>
        public LEDDisplyType Type
        {
            get
            {
                // The type is a constant here and does not depend on any state of the instance.
                return LEDDisplyType.StandardType;
            }
        }

        /// <summary>
        /// The X
        /// </summary>
        public ushort X = 0;

        /// <summary>
        /// The Y
        /// </summary>
        public ushort Y = 0;

        /// <summary>
        /// DVI双端口偏移坐标
        /// </summary>
        public Dictionary<int, Point> DVIOffest = new Dictionary<int, Point>();

        // 屏幕虚实拼展开模式
        private VirtualModeType _virtualMode = VirtualModeType.None;
        /// <summary>
        /// Gets or sets the virtual mode.
        /// </summary>
        /// <value>
        /// The virtual mode.
        /// </value>
        public VirtualModeType VirtualMode
        {
            get
            {
                return _virtualMode;
            }
            set
            {
                _virtualMode = value;
            }
        }

        // (1) 1屏扫描板列数(宽度)
        private ushort _scanBdCols = 1;
        /// <summary>
        /// Gets or sets the scan board cols.
        /// </summary>
        /// <value>
        /// The scan board cols.
        /// </value>
        public ushort ScanBoardCols
        {
            get
            {
                return _scanBdCols;
            }
            // Setting the column count alone leaves the region list as it is, so ScannerCount and
            // the two-argument indexer can stop matching the list; SetScreenSbColsAndRows changes
            // the counts and the list together.
            set
            {
                _scanBdCols = value;
            }
        }
        // (2) 1屏扫描板行数(高度)
        private ushort _scanBdRows = 1;
        /// <summary>
        /// Gets or sets the scan board rows.
        /// </summary>
        /// <value>
        /// The scan board rows.
        /// </value>
        public ushort ScanBoardRows
        {
            get
            {
                return _scanBdRows;
            }
            // Like the column setter, this leaves the region list untouched.
            set
            {
                _scanBdRows = value;
            }
        }

        /// <summary>
        /// 取得负载区域个数
        /// </summary>
        public int ScannerCount
        {
            // The two ushort counts are promoted to int before they are multiplied, so 4 columns
            // by 3 rows gives 12 without overflow. This is the grid size, which can differ from
            // ScannerRegionList.Count after that list has been replaced.
            get
            {
                // 列 * 行
                return (this.ScanBoardCols) * (this.ScanBoardRows);
            }
        }

        // 负载扫描板坐标
        private List<ScanBoardRegionInfo> _scannerRegionList = new List<ScanBoardRegionInfo>();
        /// <summary>
        /// 取得
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ScanBoardRegionInfo this[int index]
        {
            get 
            {
                // Only an index at or past Count yields null. A negative index gets past this test
                // and reaches the List indexer, which throws ArgumentOutOfRangeException.
                if (_scannerRegionList.Count <= index)
                    return null;

                return _scannerRegionList[index];
            }
        }

        // 取得扫描板信息
        /// <summary>
        /// Gets the <see cref="ScanBoardRegionInfo"/> with the specified col.
        /// </summary>
        /// <value>
        /// ScanBoardRegionInfo.
        /// </value>
        /// <param name="col">The col.</param>
        /// <param name="row">The row.</param>
        /// <returns></returns>
        public ScanBoardRegionInfo this[int col, int row]
        {
            get
            {
                // A column or row outside the configured grid returns null before any list access.
                if (((col >= 0) && (col < _scanBdCols)) && ((row >= 0) && (row < _scanBdRows)))
                {
                    // Regions are stored row by row: with 4 columns, col 2 of row 1 maps to 1 * 4
                    // + 2 = 6.
                    int index = row * _scanBdCols + col;
                    // The list can be shorter than the grid once it has been replaced through
                    // ScannerRegionList; such a position returns null.
                    if (_scannerRegionList.Count <= index)
                        return null;
                    return _scannerRegionList[index];
                }
                return null;
            }
        }

        // 屏幕调节参数
        private ScreenAdjustParams _scrAdjustParams = new ScreenAdjustParams();
        /// <summary>
        /// Gets or sets the scr adjust params.
        /// </summary>
        /// <value>
        /// The scr adjust params.
        /// </value>
        public ScreenAdjustParams ScrAdjustParams
        {
            get
            {
                return _scrAdjustParams;
            }
            // The setter stores the reference as given; Clone is the place that makes a separate
            // copy, through ScreenAdjustParams.Clone.
            set
            {
                _scrAdjustParams = value;
            }
        }
        /// <summary>
        /// 取得扫描板坐标信息
        /// </summary>
        /// <param name="scanBdCols"></param>
        /// <param name="scanBdRows"></param>
        /// <returns></returns>
        public bool SetScreenSbColsAndRows(ushort scanBdCols, ushort scanBdRows)
        {
            // The counts are stored before the list is rebuilt, so the indexers and ScannerCount
            // agree with the new list at once.
            this._scanBdCols = scanBdCols;
            this._scanBdRows = scanBdRows;
            // 新建_displayRegionInfoList
            this._scannerRegionList.Clear();
            // The existing list instance is cleared in place rather than replaced, so a reference
            // already taken through ScannerRegionList sees the reset as well. All earlier region
            // data is dropped, and each slot gets a fresh ScanBoardRegionInfo; 3 columns by 2 rows
            // gives six new regions.
            for (int id = 0; id < ((scanBdCols) * (scanBdRows)); id++)
            {
                this._scannerRegionList.Add(new ScanBoardRegionInfo());
            }
            // No input is rejected, so the result is always true; zero for either count leaves an
            // empty list.
            return true;
        }
        /// <summary>
        /// Gets or sets the scanner region list.
        /// </summary>
        /// <value>
        /// The scanner region list.
        /// </value>
        public List<ScanBoardRegionInfo> ScannerRegionList
        {
            get 
            {
                return this._scannerRegionList;
            }
            set 
            {
                // The new list is taken as is, without changing ScanBoardCols or ScanBoardRows to
                // match its length.
                this._scannerRegionList = value;
            }
        }


        /// <summary>
        /// 获取：以端口分的负载数 - 根据用户复制的内容分的
        /// / 行（寄存器）由小到大排序 
        /// </summary>
        /// <param name="screenPortAddrInfoList">屏端口地址信息集</param>
        public void GetScreenPortAddrInfo(out List<ScreenPortAddrInfo> screenPortAddrInfoList)
        {
            // One entry is produced per distinct (SenderIndex, PortIndex) pair, in the order in
            // which each pair first appears in the region list.
            screenPortAddrInfoList = new List<ScreenPortAddrInfo>();
            for (int i = 0; i < this._scannerRegionList.Count; ++i)                                                      //初始化区域信息列表
            {
                // Entries with SenderIndex 255 are skipped here, as in the other per-port and
                // per-sender queries.
                if (this._scannerRegionList[i].SenderIndex == 255)     //接受卡索引，默认为空，不处理
                {
                    continue;
                }
                // Regions that CustomTransform.IsDefaultScanRegion reports as default are left out
                // too, so they add to no count and no index range.
                if (CustomTransform.IsDefaultScanRegion(this._scannerRegionList[i]))
                {
                    continue;
                }


                ScreenPortAddrInfo screenPortAddrInfo = null;
                // On the first region the list is still empty, so the search is skipped and a new
                // entry is created.
                if (screenPortAddrInfoList.Count != 0)
                {
                    // The key is the pair, so the same port number on two different senders gives
                    // two separate entries.
                    screenPortAddrInfo = screenPortAddrInfoList.Find(info => (info.SenderIndex == this._scannerRegionList[i].SenderIndex && info.PortIndex == this._scannerRegionList[i].PortIndex));
                }
                // Example: regions on sender 0, port 1 with ConnectIndex 3, 1 and 2 collapse into
                // one entry with LoadScannerCount 3, MinConnectIndex 1 and MaxConnectIndex 3.
                if (screenPortAddrInfo == null)
                {
                    //增加端口
                    ScreenPortAddrInfo addrInfo = new ScreenPortAddrInfo();
                    addrInfo.SenderIndex = this._scannerRegionList[i].SenderIndex;
                    addrInfo.PortIndex = this._scannerRegionList[i].PortIndex;
                    // The new entry counts the region that created it; both connect bounds then
                    // start at that region's ConnectIndex.
                    addrInfo.LoadScannerCount += 1;
                    //增加新端口索引，
                    screenPortAddrInfoList.Add(addrInfo);
                    //上一个寄存器索引作为行注册最小索引
                    addrInfo.MinConnectIndex = this._scannerRegionList[i].ConnectIndex;//初始化行偏移
                    //设置最大索引，新的索引大于前一个索引的时候，赋值
                    addrInfo.MaxConnectIndex = this._scannerRegionList[i].ConnectIndex;
                }
                else
                {
                    //每个端口带一个负载进行赋值
                    // 因为列的添加，就是有了新的寄存器顺序，
                    //将元素按列添加，则可以得到正确的行寄存器大小
                    screenPortAddrInfo.LoadScannerCount += 1;
                    //将新的寄存器顺序添加到1行上
                    screenPortAddrInfo.MinConnectIndex = Math.Min(this._scannerRegionList[i].ConnectIndex, screenPortAddrInfo.MinConnectIndex);
                    //设置上一行的最大行寄存器
                    screenPortAddrInfo.MaxConnectIndex = Math.Max(this._scannerRegionList[i].ConnectIndex, screenPortAddrInfo.MaxConnectIndex);
                }

            }
        }
        /// <summary>
        /// 获取：以端口分的负载位置
        /// </summary>
        /// <param name="screenPortAreaInfoList">屏端口区域信息集</param>
        public void GetScreenPortAreaInfo(out List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            // One bounding box is built per (sender, port) pair, from the non-blank regions' X, Y,
            // X + Width and Y + Height.
            screenPortAreaInfoList = new List<ScreenPortAreaInfo>();
            //遍历负载区域
            for (int i = 0; i < this._scannerRegionList.Count; ++i)
            {
                //空负载信息
                if (this._scannerRegionList[i].SenderIndex == 255)
                {
                    continue;
                }

                if (CustomTransform.IsDefaultScanRegion(this._scannerRegionList[i]))  //去除Default负载
                {
                    continue;
                }

                ScreenPortAreaInfo screenPortAreaInfo = null;
                // The search runs on the list built so far; the first region of a pair finds
                // nothing and goes to the else branch.
                screenPortAreaInfo = screenPortAreaInfoList.Find(info => (info.SenderIndex == this._scannerRegionList[i].SenderIndex && info.PortIndex == this._scannerRegionList[i].PortIndex));
                //区域负载不为空
                if (screenPortAreaInfo != null)
                {
                    //计算当前区域的顶点，比较x,y坐标的最小值，修改当前区域最小值
                    screenPortAreaInfo.LoadMinX = Math.Min(this._scannerRegionList[i].X, screenPortAreaInfo.LoadMinX);//屏上的坐标最小值
                    screenPortAreaInfo.LoadMinY = Math.Min(this._scannerRegionList[i].Y, screenPortAreaInfo.LoadMinY);
                    //获得当前区域高度
                    screenPortAreaInfo.LoadMaxX = Math.Max(this._scannerRegionList[i].X + this._scannerRegionList[i].Width, screenPortAreaInfo.LoadMaxX);//包含该端口的区域高度
                    // Example: regions (0,0,64,32) and (64,0,64,32) on one port give LoadMinX 0,
                    // LoadMinY 0, LoadMaxX 128 and LoadMaxY 32.
                    screenPortAreaInfo.LoadMaxY = Math.Max(this._scannerRegionList[i].Y + this._scannerRegionList[i].Height, screenPortAreaInfo.LoadMaxY);
                }
                else
                {
                    //区域负载为空,新建屏区域端口，获得接收卡索引，端口索引
                    screenPortAreaInfo = new ScreenPortAreaInfo();
                    screenPortAreaInfo.SenderIndex = this._scannerRegionList[i].SenderIndex;
                    screenPortAreaInfo.PortIndex = this._scannerRegionList[i].PortIndex;

                    //赋值当前区域坐标位置
                    screenPortAreaInfo.LoadMinX = this._scannerRegionList[i].X;
                    screenPortAreaInfo.LoadMinY = this._scannerRegionList[i].Y;

                    //赋值当前区域坐标大小
                    screenPortAreaInfo.LoadMaxX = this._scannerRegionList[i].X + this._scannerRegionList[i].Width;
                    screenPortAreaInfo.LoadMaxY = this._scannerRegionList[i].Y + this._scannerRegionList[i].Height;
                    // The entry is added only after its first bounds are set, so later regions of
                    // the same pair find it already filled.
                    screenPortAreaInfoList.Add(screenPortAreaInfo);//添加区域参数
                }
            }
        }
        /// <summary>
        /// 获取：以端口分的负载位置
        /// </summary>
        /// <param name="screenPortAreaInfoList">屏端口区域信息集</param>
        public void GetPortAreaInfo(out List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            // The bounds are built just as in GetScreenPortAreaInfo; in addition, the DVI index
            // and deviation are taken from the first region of each pair and are not updated by
            // later regions of that pair.
            screenPortAreaInfoList = new List<ScreenPortAreaInfo>();
            //遍历负载区域
            for (int i = 0; i < this._scannerRegionList.Count; ++i)
            {
                //空负载信息
                if (this._scannerRegionList[i].SenderIndex == 255)
                {
                    continue;
                }

                if (CustomTransform.IsDefaultScanRegion(this._scannerRegionList[i]))  //去除Default负载
                {
                    continue;
                }

                ScreenPortAreaInfo screenPortAreaInfo = null;
                screenPortAreaInfo = screenPortAreaInfoList.Find(info => (info.SenderIndex == this._scannerRegionList[i].SenderIndex && info.PortIndex == this._scannerRegionList[i].PortIndex));
                //区域负载不为空
                if (screenPortAreaInfo != null)
                {
                    //计算当前区域的顶点，比较x,y坐标的最小值，修改当前区域最小值
                    screenPortAreaInfo.LoadMinX = Math.Min(this._scannerRegionList[i].X, screenPortAreaInfo.LoadMinX);//屏上的坐标最小值
                    screenPortAreaInfo.LoadMinY = Math.Min(this._scannerRegionList[i].Y, screenPortAreaInfo.LoadMinY);
                    //获得当前区域高度
                    screenPortAreaInfo.LoadMaxX = Math.Max(this._scannerRegionList[i].X + this._scannerRegionList[i].Width, screenPortAreaInfo.LoadMaxX);//包含该端口的区域高度
                    screenPortAreaInfo.LoadMaxY = Math.Max(this._scannerRegionList[i].Y + this._scannerRegionList[i].Height, screenPortAreaInfo.LoadMaxY);
                }
                else
                {
                    //区域负载为空,新建屏区域端口，获得接收卡索引，端口索引
                    screenPortAreaInfo = new ScreenPortAreaInfo();
                    screenPortAreaInfo.SenderIndex = this._scannerRegionList[i].SenderIndex;
                    screenPortAreaInfo.PortIndex = this._scannerRegionList[i].PortIndex;

                    //赋值当前区域坐标位置
                    screenPortAreaInfo.LoadMinX = this._scannerRegionList[i].X;
                    screenPortAreaInfo.LoadMinY = this._scannerRegionList[i].Y;

                    //赋值当前区域坐标大小
                    screenPortAreaInfo.LoadMaxX = this._scannerRegionList[i].X + this._scannerRegionList[i].Width;
                    screenPortAreaInfo.LoadMaxY = this._scannerRegionList[i].Y + this._scannerRegionList[i].Height;

                    // DviIndex is assigned before the offset lookup, so it stays set even when the
                    // lookup below throws and the exception is swallowed.
                    try
                    {
                        screenPortAreaInfo.DviIndex = this._scannerRegionList[i].DVIIndex;
                        // DVI indexes 1 to 4 read keys 1 to 4. A missing
                        // key throws KeyNotFoundException; the empty catch then keeps the region
                        // with no deviation set but still adds it.
                        switch (this._scannerRegionList[i].DVIIndex)
                        {
                            case 1:
                                screenPortAreaInfo.DeviationX = this.DVIOffest[1].X;
                                screenPortAreaInfo.DeviationY = this.DVIOffest[1].Y;
                                break;
                            case 2:
                                screenPortAreaInfo.DeviationX = this.DVIOffest[2].X;
                                screenPortAreaInfo.DeviationY = this.DVIOffest[2].Y;
                                break;
                            case 3:
                                screenPortAreaInfo.DeviationX = this.DVIOffest[3].X;
                                screenPortAreaInfo.DeviationY = this.DVIOffest[3].Y;
                                break;
                            case 4:
                                screenPortAreaInfo.DeviationX = this.DVIOffest[4].X;
                                screenPortAreaInfo.DeviationY = this.DVIOffest[4].Y;
                                break;
                            default:
                                // Any DVIIndex other than 1 to 4 takes the screen's own X and Y as
                                // the deviation.
                                screenPortAreaInfo.DeviationX = this.X;
                                screenPortAreaInfo.DeviationY = this.Y;
                                break;
                        }
                    }
                    catch
                    { }
                    // The entry is added whether or not the deviation lookup succeeded.
                    screenPortAreaInfoList.Add(screenPortAreaInfo);//添加区域参数
                }
            }
        }

        /// <summary>
        /// 获取整屏最大负载面积
        /// </summary>
        /// <returns>(最大负载面积)</returns>
        public int GetScreenMaxScanCardArea()
        {
            // Every region counts here, blank and default ones included; an empty list returns 0.
            int screenMaxScanCardArea = 0;
            for (int i = 0; i < this._scannerRegionList.Count; i++)
            {
                // Width times Height gives the area, so a 64 by 32 region contributes 2048 and the
                // largest such product is returned.
                if (this._scannerRegionList[i].Width * this._scannerRegionList[i].Height > screenMaxScanCardArea)
                {
                    screenMaxScanCardArea = this._scannerRegionList[i].Width * this._scannerRegionList[i].Height;
                }
            }
            return screenMaxScanCardArea;
        }
        
        /// <summary>
        /// 获取屏位置
        /// </summary>
        /// <returns>屏的位置</returns>
        public Point GetScreenPosition()
        {
            //获得屏的坐标
            Point point = new Point(this.X, this.Y);
            // The point holds the screen's stored X and Y; the region coordinates are not
            // consulted.
            return point;
        }
       
        /// <summary>
        /// 设置屏位置
        /// </summary>
        /// <param name="newPos">新坐标</param>
        public void SetScreenPosition(Point newPos)
        {
            //获得屏的坐标
            Point oldPos = new Point(this.X, this.Y);
            // The new coordinates are cast to ushort, so values outside 0 to 65535 keep only their
            // low 16 bits.
            this.X = (ushort)newPos.X;
            this.Y = (ushort)newPos.Y;
            // With no list, only the screen position changes.
            if (_scannerRegionList == null)
            {
            }
            else
            {
                // Moving to a smaller coordinate gives a negative difference that the cast turns
                // into a large value, and the 16-bit add below wraps it back: from 100 to 40 the
                // distance is 65476, and a region at X 70 ends at 10.
                ushort moveDistanceX = (ushort)(newPos.X - oldPos.X);
                ushort moveDistanceY = (ushort)(newPos.Y - oldPos.Y);
                for (int i = 0; i < this._scannerRegionList.Count; ++i)
                {
                    // Null slots are skipped; every other region moves by the same distance as the
                    // screen.
                    if ((this._scannerRegionList[i] == null))
                    {
                        continue;
                    }
                    //修改负载的坐标
                    this._scannerRegionList[i].X += moveDistanceX;
                    this._scannerRegionList[i].Y += moveDistanceY;
                }
            }
        }

        /// <summary>
        /// 获取屏大小
        /// </summary>
        /// <returns></returns>
        public Size GetScreenSize()
        {
            // Both corners start at the origin, so an empty list gives a size of 0 by 0.
            Point topLeftPoint = new Point();
            Point rightBottomPoint = new Point();
            for (int id = 0; id < _scannerRegionList.Count; id++)
            {
                // The first entry seeds both corners; unlike GetScreenSizeNoBlank, blank and
                // default regions are included in the bounds.
                if (id == 0)
                {
                    topLeftPoint.X = _scannerRegionList[id].X;
                    topLeftPoint.Y = _scannerRegionList[id].Y;
                    rightBottomPoint.X = _scannerRegionList[id].X + _scannerRegionList[id].Width;
                    rightBottomPoint.Y = _scannerRegionList[id].Y + _scannerRegionList[id].Height;
                }
                else
                {
                    if (_scannerRegionList[id].X < topLeftPoint.X)
                    {
                        topLeftPoint.X = _scannerRegionList[id].X;
                    }
                    if (_scannerRegionList[id].Y < topLeftPoint.Y)
                    {
                        topLeftPoint.Y = _scannerRegionList[id].Y;
                    }
                    // Example: regions (0,0,64,32) and (64,32,64,32) give a top-left of (0,0), a
                    // bottom-right of (128,64) and a size of 128 by 64.
                    int xIncrement = _scannerRegionList[id].X + _scannerRegionList[id].Width;
                    if (xIncrement > rightBottomPoint.X)
                    {
                        rightBottomPoint.X = xIncrement;
                    }
                    int yIncrement = _scannerRegionList[id].Y + _scannerRegionList[id].Height;
                    if (yIncrement > rightBottomPoint.Y)
                    {
                        rightBottomPoint.Y = yIncrement;
                    }
                }
            }
            // 返回屏幕大小
            return new Size((rightBottomPoint.X - topLeftPoint.X), (rightBottomPoint.Y - topLeftPoint.Y));
        }


        /// <summary>
        /// 获取屏大小
        /// </summary>
        /// <returns></returns>
        public Size GetScreenSizeNoBlank()
        {
            Point topLeftPoint = new Point();
            Point rightBottomPoint = new Point();
            // The counter holds the number of blank entries seen since the last reset, so that the
            // first non-blank entry can be recognised as the one whose index equals that count.
            int nBlankCount = 0;
            for (int id = 0; id < _scannerRegionList.Count; id++)
            {
                // Entries with SenderIndex 255 and default regions are only counted and never
                // widen the bounds; if every entry is blank, the size is 0 by 0.
                if (_scannerRegionList[id].SenderIndex == 255 || CustomTransform.IsDefaultScanRegion(_scannerRegionList[id]))
                {
                    // 空白区域
                    nBlankCount++;
                }
                else if (id == nBlankCount)
                {
                    // This branch runs for the first non-blank entry, because every earlier index
                    // was blank. With [blank, blank, A, blank, B], entry A at index 2 meets a
                    // count of 2 and seeds the bounds.
                    topLeftPoint.X = _scannerRegionList[id].X;
                    topLeftPoint.Y = _scannerRegionList[id].Y;
                    rightBottomPoint.X = _scannerRegionList[id].X + _scannerRegionList[id].Width;
                    rightBottomPoint.Y = _scannerRegionList[id].Y + _scannerRegionList[id].Height;
                    // After the reset, the counter only counts blanks that follow the seed, which
                    // always number fewer than the current index, so this branch cannot run again
                    // and B in the example above widens the bounds.
                    nBlankCount = 0;
                }
                else
                {
                    // From here on, each non-blank region extends the top-left corner downward and
                    // the bottom-right corner upward, as in GetScreenSize.
                    if (_scannerRegionList[id].X < topLeftPoint.X)
                    {
                        topLeftPoint.X = _scannerRegionList[id].X;
                    }
                    if (_scannerRegionList[id].Y < topLeftPoint.Y)
                    {
                        topLeftPoint.Y = _scannerRegionList[id].Y;
                    }
                    int xIncrement = _scannerRegionList[id].X + _scannerRegionList[id].Width;
                    if (xIncrement > rightBottomPoint.X)
                    {
                        rightBottomPoint.X = xIncrement;
                    }
                    int yIncrement = _scannerRegionList[id].Y + _scannerRegionList[id].Height;
                    if (yIncrement > rightBottomPoint.Y)
                    {
                        rightBottomPoint.Y = yIncrement;
                    }
                }
            }
            // 返回屏幕大小
            return new Size((rightBottomPoint.X - topLeftPoint.X), (rightBottomPoint.Y - topLeftPoint.Y));
        }


        /// <summary>
        /// 获取以接收卡分的负载区域
        /// / 根据负载类型分的区域
        /// </summary>
        /// <param name="senderAreaInfoList">以接收卡分的负载区域信息集</param>
        public void GetSenderAreaInfo(out List<SenderAreaInformation> senderAreaInfoList)
        {
            // The first pass groups the non-blank regions by SenderIndex alone, across all ports,
            // keeping the stored region references, not copies.
            senderAreaInfoList = new List<SenderAreaInformation>();
            //遍历负载
            for (int i = 0; i < this._scannerRegionList.Count; i++)//负载个数
            {
                if (this._scannerRegionList[i].SenderIndex == 255)
                {
                    continue;
                }
                if (CustomTransform.IsDefaultScanRegion(this._scannerRegionList[i]))
                {
                    continue;
                }
                //利用负载的索引获得接收卡的索引，赋值
                SenderAreaInformation senderAreaInfo = senderAreaInfoList.Find(c => (c.SenderIndex == this._scannerRegionList[i].SenderIndex));
                // A new group starts with an empty region list, and the group is added to the
                // result at once, in order of first appearance.
                if (senderAreaInfo == null)
                {
                    senderAreaInfo = new SenderAreaInformation();
                    senderAreaInfo.ScannerRegionList = new List<ScanBoardRegionInfo>();
                    senderAreaInfoList.Add(senderAreaInfo);
                }
                // SenderIndex is written again with the value that matched, and ScreenOffset is
                // set to the screen position for every region added, so every group ends with the
                // screen's current X and Y.
                senderAreaInfo.SenderIndex = this._scannerRegionList[i].SenderIndex;
                senderAreaInfo.ScannerRegionList.Add(this._scannerRegionList[i]);
                senderAreaInfo.ScreenOffset = new Point(this.X, this.Y);
            }
            //遍历负载类型
            for (int senderId = 0; senderId < senderAreaInfoList.Count; senderId++)
            {
                // The second pass computes each group's bounding rectangle from the regions
                // gathered in the first pass.
                int startX = 0;
                int startY = 0;
                int endX = 0;
                int endY = 0;
                // The list is always set in the first pass, so the null-conditional Count only
                // guards list instances set from outside.
                for (int scanId = 0; scanId < senderAreaInfoList[senderId].ScannerRegionList?.Count; scanId++)//负载个数
                {
                    if (scanId == 0)//初始化顶点坐标
                    {
                        startX = senderAreaInfoList[senderId].ScannerRegionList[scanId].X;
                        startY = senderAreaInfoList[senderId].ScannerRegionList[scanId].Y;
                        endX = senderAreaInfoList[senderId].ScannerRegionList[scanId].Width + senderAreaInfoList[senderId].ScannerRegionList[scanId].X;
                        endY = senderAreaInfoList[senderId].ScannerRegionList[scanId].Height + senderAreaInfoList[senderId].ScannerRegionList[scanId].Y;
                    }
                    else
                    {
                        startX = Math.Min(startX, senderAreaInfoList[senderId].ScannerRegionList[scanId].X);
                        startY = Math.Min(startY, senderAreaInfoList[senderId].ScannerRegionList[scanId].Y);

                        if (endX < senderAreaInfoList[senderId].ScannerRegionList[scanId].Width + senderAreaInfoList[senderId].ScannerRegionList[scanId].X)
                        {
                            endX = senderAreaInfoList[senderId].ScannerRegionList[scanId].Width + senderAreaInfoList[senderId].ScannerRegionList[scanId].X;
                        }
                        if (endY < senderAreaInfoList[senderId].ScannerRegionList[scanId].Height + senderAreaInfoList[senderId].ScannerRegionList[scanId].Y)
                        {
                            endY = senderAreaInfoList[senderId].ScannerRegionList[scanId].Height + senderAreaInfoList[senderId].ScannerRegionList[scanId].Y;
                        }
                    }
                }
                // Example: regions (0,0,64,32) and (64,32,64,32) give Rectangle(0, 0, 128, 64).
                senderAreaInfoList[senderId].SenderArea = new Rectangle(startX, startY, (endX - startX), (endY - startY));
            }
        }

        /// <summary>
        /// 获取第一个扫描区域信息
        /// </summary>
        /// <param name="scanBdInfo">(out 扫描区域信息) 如果集合为空则为空</param>
        /// <returns>符合的扫描区域索引,没找到符合的是负1(-1)</returns>
        public int GetFirstScanBoardInList(out ScanBoardRegionInfo scanBdInfo)
        {
            // The out value is a clone, so changing it leaves the stored region unchanged; null
            // comes back with -1.
            scanBdInfo = null;
            if (this._scannerRegionList == null || this._scannerRegionList.Count == 0)
            {
                return -1;
            }
            for (int index = 0; index < this._scannerRegionList.Count; index++)
            {
                ScanBoardRegionInfo scanTemp = this._scannerRegionList[index];
                if (scanTemp.SenderIndex == 255)
                {
                    continue;
                }
                // This inline test, which checks five fields for zero, is used instead of
                // CustomTransform.IsDefaultScanRegion to skip default regions.
                if (scanTemp.SenderIndex == 0 && scanTemp.PortIndex == 0 && scanTemp.ConnectIndex == 0 && scanTemp.Width == 0 && scanTemp.Height == 0)
                {
                    continue;
                }
                // The returned index can be passed to GetNextScanBoardInList to continue the same
                // walk.
                scanBdInfo = (ScanBoardRegionInfo)scanTemp.Clone();
                return index;
            }
            return -1;
        }
        /// <summary>
        /// 获取扫描板最大信息
        /// </summary>
        /// <param name="width">扫描板最大宽度 扫描板坐标x+宽度最大为宽度</param>
        /// <param name="height">扫描板最大高度 扫描板坐标y+高度最大为高度</param>
        public void GetScanBoardMaxinfo(out int width, out int height)
        {
            // The results are the largest X + Width and Y + Height in absolute coordinates, not an
            // extent measured from the smallest X or Y, and blank regions are included.
            width = 0;
            height = 0;
            // A null or empty list leaves both outputs at 0.
            if (this._scannerRegionList == null || this._scannerRegionList.Count == 0)
            {
                width = 0;
                height = 0;
            }
            else
            {
                for (int index = 0; index < this._scannerRegionList.Count; index++)
                {
                   if (width < (this._scannerRegionList[index].Width + this._scannerRegionList[index].X))
                   {
                       width = (this._scannerRegionList[index].Width + this._scannerRegionList[index].X);
                   }
                   if (height < (this._scannerRegionList[index].Height + this._scannerRegionList[index].Y))
                   {
                       height = (this._scannerRegionList[index].Height + this._scannerRegionList[index].Y);
                   }
                }
            }
        }

        /// <summary>
        /// 获取有效负载信息
        /// </summary>
        /// <param name="lastIndex">最后一个索引下标</param>
        /// <param name="scanBdInfo">out 负载输出信息</param>
        /// <returns>符合的扫描区域索引,没找到符合的是负1(-1)</returns>
        public int GetNextScanBoardInList( int lastIndex, out ScanBoardRegionInfo scanBdInfo )
        {
            // Together with GetFirstScanBoardInList, a walk runs: index = GetFirst(out r); while
            // index >= 0, index = GetNext(index, out r).
            scanBdInfo = null;
            if ((this._scannerRegionList == null) || (this._scannerRegionList.Count == 0))
            {
                return -1;
            }
            // A lastIndex at or past the last element has nothing after it. As in the first
            // search, default regions are skipped.
            if (lastIndex >= (this._scannerRegionList.Count - 1))
            {
                return -1;
            }
            // A lastIndex of -1 makes the search start at element 0.
            for (int index = lastIndex + 1; index < this._scannerRegionList.Count; ++index)
            {
                ScanBoardRegionInfo scanTemp = this._scannerRegionList[index];
                if (scanTemp.SenderIndex == 255)
                {
                    continue;
                }
                if (scanTemp.SenderIndex == 0 && scanTemp.PortIndex == 0 && scanTemp.ConnectIndex == 0 && scanTemp.Width == 0 && scanTemp.Height == 0)
                {
                    continue;
                }
                scanBdInfo = (ScanBoardRegionInfo)scanTemp.Clone();
                return index;
            }

            return -1;
        }
        
        /// <summary>
        /// 获取负载区域集
        /// </summary>
        /// <param name="areaRect">面积矩形</param>
        /// <returns>负载区域集</returns>
        public List<ScanBoardRegionInfo> GetAreaScanBdList(Rectangle areaRect)
        {
            // Each region is moved into screen-relative coordinates by subtracting the screen
            // position before it is tested against areaRect.
            Point offSet = this.GetScreenPosition();
            List<ScanBoardRegionInfo> tempScanBdInfoList = new List<ScanBoardRegionInfo>();
            for (int index = 0; index < this._scannerRegionList.Count; ++index)
            {
                ScanBoardRegionInfo scanTemp = this._scannerRegionList[index];
                Rectangle scanRect = new Rectangle(scanTemp.X - offSet.X, scanTemp.Y - offSet.Y, scanTemp.Width, scanTemp.Height);
                // Rectangle.IntersectsWith needs a real overlap: a region that only shares an edge
                // with areaRect, or has zero width or height, is not picked.
                if (areaRect.IntersectsWith(scanRect))
                {
                    // Copies are returned in list order; blank and default regions are not
                    // filtered out here.
                    tempScanBdInfoList.Add((ScanBoardRegionInfo)scanTemp.Clone());
                }
            }

            return tempScanBdInfoList;
        }
        
        /// <summary>
        /// 获取负载区域集
        /// </summary>
        /// <param name="areaRect">面积矩形</param>
        /// <param name="offSetX">X坐标偏移量</param>
        /// <param name="offSetY">Y坐标偏移量</param>
        /// <returns></returns>
        public List<ScanBoardRegionInfo> GetOffSetAreaScanBdList(Rectangle areaRect, int offSetX, int offSetY)
        {
            Point offSet = this.GetScreenPosition();
            List<ScanBoardRegionInfo> tempScanBdInfoList = new List<ScanBoardRegionInfo>();
            for (int index = 0; index < this._scannerRegionList.Count; ++index)
            {
                ScanBoardRegionInfo scanTemp = this._scannerRegionList[index];
                // Example: with the screen at (100,50), a region at (164,50) and offsets (10,0),
                // the region is tested at (74,0).
                Rectangle scanRect = new Rectangle(scanTemp.X - offSet.X + offSetX, scanTemp.Y - offSet.Y + offSetY, scanTemp.Width, scanTemp.Height);
                if (areaRect.IntersectsWith(scanRect))
                {
                    tempScanBdInfoList.Add((ScanBoardRegionInfo)scanTemp.Clone());
                }
            }
            return tempScanBdInfoList;
        }
        
        /// <summary>
        /// 获取屏幕上每个发送卡带载负载数
        /// </summary>
        /// <param name="screenSenderAddrInfoList">(out 屏幕发送卡类型集)</param>
        public void GetScreenSenderAddrInfo(out List<ScreenSenderAddrInfo> screenSenderAddrInfoList)
        {
            // The per-port counts from GetScreenPortAddrInfo are added up per sender, so blank and
            // default regions are already excluded.
            screenSenderAddrInfoList = new List<ScreenSenderAddrInfo>();
            List<ScreenPortAddrInfo> screenPortAddrInfoList;
            GetScreenPortAddrInfo(out screenPortAddrInfoList);
            for (int i = 0; i < screenPortAddrInfoList.Count; i++)
            {
                ScreenPortAddrInfo screenPortAddrInfo = screenPortAddrInfoList[i];
                int ind = screenSenderAddrInfoList.FindIndex(senderInfo =>
                {
                    if (senderInfo.SenderIndex == screenPortAddrInfo.SenderIndex)
                    {
                        return true;
                    }
                    return false;
                });
                if (ind != -1)
                {
                    ScreenSenderAddrInfo samePortAddr = screenSenderAddrInfoList[ind];
                    // Example: sender 0 with 5 regions on port 0 and 3 on port 1 gives one entry
                    // with LoadScannerCount 8.
                    samePortAddr.LoadScannerCount += screenPortAddrInfo.LoadScannerCount;
                }
                else
                {
                    ScreenSenderAddrInfo screenSenderAddrInfo = new ScreenSenderAddrInfo();
                    screenSenderAddrInfo.SenderIndex = screenPortAddrInfo.SenderIndex;
                    screenSenderAddrInfo.LoadScannerCount = screenPortAddrInfo.LoadScannerCount;
                    screenSenderAddrInfoList.Add(screenSenderAddrInfo);
                }
            }
        }
        /// <summary>
        /// 按接收卡端口获得屏幕发送卡类型集
        /// </summary>
        /// <param name="screenSenderAddrInfoList">(out 屏幕发送卡类型集)</param>
        public void GetScreenSenderPortAddrInfo(out List<ScreenSenderPortAddrInfo> screenSenderAddrInfoList)
        {
            screenSenderAddrInfoList = new List<ScreenSenderPortAddrInfo>();
            List<ScreenPortAddrInfo> screenPortAddrInfoList;
            GetScreenPortAddrInfo(out screenPortAddrInfoList);
            for (int i = 0; i < screenPortAddrInfoList.Count; i++)
            {
                ScreenPortAddrInfo screenPortAddrInfo = screenPortAddrInfoList[i];
                int ind = screenSenderAddrInfoList.FindIndex(senderInfo =>
                {
                    // The per-port list already holds each (sender, port) pair once, so each of
                    // its entries is copied exactly once, in the same order.
                    if (senderInfo.SenderIndex == screenPortAddrInfo.SenderIndex && senderInfo.PortIndex == screenPortAddrInfo.PortIndex)
                    {
                        return true;
                    }
                    return false;
                });
                if (ind < 0)
                {
                    ScreenSenderPortAddrInfo screenSenderAddrInfo = new ScreenSenderPortAddrInfo();
                    screenSenderAddrInfo.SenderIndex = screenPortAddrInfo.SenderIndex;
                    screenSenderAddrInfo.LoadScannerCount = screenPortAddrInfo.LoadScannerCount;
                    screenSenderAddrInfo.PortIndex = screenPortAddrInfo.PortIndex;
                    screenSenderAddrInfoList.Add(screenSenderAddrInfo);
                }
            }
        }
        /// <summary>
        /// 获取屏幕上每个发送卡带载负载数
        /// </summary>
        /// <param name="senderAreaInfos">自由拼接的负载类型,集合高度统一，宽度不统一</param>
        /// <param name="scanAreaInfos">自由拼接修改后的负载信息，根据发送拓扑图显示(新建的集合)</param>
        /// 1.根据接收卡索引和端口索引查找负载
        /// 2.遍历屏幕查找满足条件的区域
        /// 3.区域顺序存储，重新赋偏移量
        /// / 1.根据自由拼接确认列个数和每个列信息 xy坐标确认
        /// / 2.根据列中的位置关系确认每列的列和行偏移
        public void GeFreeRoutScanBoardInfos(out List<ScanBoardRegionInfo> senderAreaInfos, out List<ScanBoardRegionInfo> scanAreaInfos)
        {
            // The per-port list decides which ports are laid out, and in what order.
            List<ScreenPortAddrInfo> screenPortAddrInfoList;
            this.GetScreenPortAddrInfo(out screenPortAddrInfoList);     //端口负载信息
            senderAreaInfos = new List<ScanBoardRegionInfo>();          
            scanAreaInfos = new List<ScanBoardRegionInfo>();
            for (int scannerRegionIndex = 0; scannerRegionIndex < screenPortAddrInfoList.Count; scannerRegionIndex++)
            {
                // The connect counter is reset for each port, so FreeRoutConnect numbers the
                // columns of each port from 0.
                ushort count = 0;
                //获取每个端口的负载
                List<ScanBoardRegionInfo> scanBoardRegionInfos = this._scannerRegionList.FindAll(c=>c.SenderIndex ==screenPortAddrInfoList[scannerRegionIndex].SenderIndex&&c.PortIndex==screenPortAddrInfoList[scannerRegionIndex].PortIndex&&!CustomTransform.IsDefaultScanRegion(c));
                // A port whose matching regions are all default yields nothing and is skipped.
                if (scanBoardRegionInfos == null || scanBoardRegionInfos.Count < 1)//负载为空，跳出
                {
                    continue;
                }
                //获取负载信息里的Y坐标集合
                List<ushort> yLists = new List<ushort>();
                // The distinct Y values of this port's regions, each added once, define its rows.
                for (int scanBoardIndex = 0; scanBoardIndex < scanBoardRegionInfos.Count; scanBoardIndex++)
                {
                    //Y坐标包含
                    if (yLists.Contains(scanBoardRegionInfos[scanBoardIndex].Y))
                    {
                        continue;
                    }
                    //不包含加入集合
                    yLists.Add(scanBoardRegionInfos[scanBoardIndex].Y);
                }
                // Rows are then handled from top to bottom.
                yLists.Sort();//负载排序
                List<ScanBoardRegionInfo> tempScanBoardRegionList = new List<ScanBoardRegionInfo>();
                //遍历Y坐标集合得到了y坐标的负载集合
                for (int i = 0; i < yLists.Count; i++)
                {
                    //得到接收卡端口里包含当前Y坐标的所有的负载
                    List<ScanBoardRegionInfo> tempScanBoardRegionList1 = scanBoardRegionInfos.FindAll(c => c.Y == yLists[i]);
                    // Within a row, the boards are ordered by ascending X, so neighbours can be
                    // compared pairwise.
                    tempScanBoardRegionList1.Sort((first, second) =>
                    {
                        if (first.X < second.X)
                            return -1;
                        else
                            return 1;
                    });
                    ScanBoardRegionInfo scanBoardRegionInfo = new ScanBoardRegionInfo();
                    // The leftmost board of each row is copied to start that row's first strip.
                    tempScanBoardRegionList1[0].CopyTo(scanBoardRegionInfo);
                    tempScanBoardRegionList.Add(scanBoardRegionInfo);
                     
                    //负载赋值实现,两组数据比较，元素再次分组,整理在同一行负载
                    for (int j = 0; j < tempScanBoardRegionList1.Count; j++)
                    {
                        // Each pair of neighbours is compared. If the boards have the same Height
                        // and the right edge of the first meets the left edge of the second, the
                        // second widens the current strip; otherwise it starts a new one. Boards
                        // at X 0, 64 and 128, each 64 wide and 32 high, merge into one strip 192
                        // wide.
                        if (j < tempScanBoardRegionList1.Count - 1)
                        {
                            //1.查找与前一个负载传入Y坐标相同，并且Y坐标和负载高度前后相同的数据进行赋值
                            if (tempScanBoardRegionList1[j].Height == tempScanBoardRegionList1[j + 1].Height && tempScanBoardRegionList1[j].X +tempScanBoardRegionList1[j].Width== tempScanBoardRegionList1[j+1].X)
                            {
                                // The strip grows by the width of the next board, and the test
                                // above compares board edges, not the edge of the strip.
                                tempScanBoardRegionList[tempScanBoardRegionList.Count - 1].Width += tempScanBoardRegionList1[j + 1].Width;
                            }
                            //不满足赋值添加负载
                            else
                            {
                                // A gap or a change of height starts a new strip from a copy of
                                // the next board.
                                ScanBoardRegionInfo tScanBoardRegionInfo = new ScanBoardRegionInfo();
                                //拷贝当前负载
                                tempScanBoardRegionList1[j + 1].CopyTo(tScanBoardRegionInfo);
                                //新的负载添加进源负载集合
                                tempScanBoardRegionList.Add(tScanBoardRegionInfo);
                            }
  
                        }
                    }
                }
                // The first strip, which is the top row's leftmost one, becomes this port's column
                // with FreeRoutConnect 0.
                ScanBoardRegionInfo scannerInfo = new ScanBoardRegionInfo();//设置发送卡信息，设置负载元素
                tempScanBoardRegionList[0].CopyTo(scannerInfo);
                scannerInfo.FreeRoutConnect = count;//设置接收卡线路里的负载的寄存器开始的值
                senderAreaInfos.Add(scannerInfo);
                count++;
                //第二个步骤，列内的负载赋值
                for (int scanBoardIndex = 0; scanBoardIndex < tempScanBoardRegionList.Count; scanBoardIndex++)//每个端口的负载集合
                {
                    // Each later strip either extends an existing column downward or opens a new
                    // column.
                    if (scanBoardIndex < tempScanBoardRegionList.Count - 1)
                    {
                        //查找与前一个负载传入X坐标相同，并且X坐标和负载宽度前后相同的数据进行赋值
                        ScanBoardRegionInfo nextStrip = tempScanBoardRegionList[scanBoardIndex + 1];
                        // A column matches a strip when it is on the same sender and port, has the
                        // same X and Width, and its bottom edge equals the strip's Y. The last
                        // such column is used. Strips (0,0,192,32) and (0,32,192,32) give one
                        // column 64 high.
                        ScanBoardRegionInfo column = senderAreaInfos.FindLast(c => c.SenderIndex == nextStrip.SenderIndex && c.PortIndex == nextStrip.PortIndex && c.X == nextStrip.X && c.Width == nextStrip.Width && c.Y + c.Height == nextStrip.Y);
                        if (column != null)
                        {
                            column.Height += nextStrip.Height;
                        }
                        else
                        {
                            //新添加一个负载
                            ScanBoardRegionInfo tScanBoardRegionInfo = new ScanBoardRegionInfo();
                            // A strip that continues no column is copied into a new column, which
                            // gets the next connect number for this port.
                            tempScanBoardRegionList[scanBoardIndex + 1].CopyTo(tScanBoardRegionInfo);
                            tScanBoardRegionInfo.FreeRoutConnect = count;
                            senderAreaInfos.Add(tScanBoardRegionInfo);
                            count++;
                        }
                    }
                }
                //判断当前端口的每一列的偏移量
                List<ScanBoardRegionInfo> tempSenderInfoList = senderAreaInfos.FindAll(c => c.SenderIndex == screenPortAddrInfoList[scannerRegionIndex].SenderIndex && c.PortIndex == screenPortAddrInfoList[scannerRegionIndex].PortIndex);

                // This running Y is where the next column of this port is placed in the output, so
                // the columns end up stacked vertically.
                ushort areaYOffset = 0;
                //列的偏移量，判断是否是一个列，一个屏里，有与坐标最大的xy，通过大的xy转换为较小的xy，
                for (int senderInfoIndex = 0; senderInfoIndex < tempSenderInfoList.Count; senderInfoIndex++)
                {
                    // The column's rectangle is used to collect the original boards lying inside
                    // it.
                    System.Drawing.Rectangle tempSenderRect = new System.Drawing.Rectangle((int)tempSenderInfoList[senderInfoIndex].X, (int)tempSenderInfoList[senderInfoIndex].Y,
                        (int)tempSenderInfoList[senderInfoIndex].Width, (int)tempSenderInfoList[senderInfoIndex].Height);
                    List<ScanBoardRegionInfo> findScanBoardRegionInfo = new List<ScanBoardRegionInfo>();
                    for (int j = 0; j < this._scannerRegionList.Count; j++)//遍历屏幕上所有屏幕负载
                    {
                        ScanBoardRegionInfo tempInfo = this._scannerRegionList[j];
                        System.Drawing.Rectangle tempSbRect = new System.Drawing.Rectangle((int)tempInfo.X, (int)tempInfo.Y,
                            (int)tempInfo.Width, (int)tempInfo.Height);
                        // Rectangle.Contains includes shared edges, and this test runs against
                        // every region on the screen, whatever its sender or port.
                        if (tempSenderRect.Contains(tempSbRect))//在扫描区域范围
                        {
                            // Blank and default regions inside the column are left out of the
                            // output.
                            if (tempInfo.SenderIndex == 255 || CustomTransform.IsDefaultScanRegion(tempInfo))//跳过空负载
                            {
                                continue;
                            }
                            findScanBoardRegionInfo.Add((ScanBoardRegionInfo)tempInfo.Clone());
                        }
                    }
                    //偏移量设置方法
                    int areaOffset = areaYOffset - findScanBoardRegionInfo[0].Y;
                    // The shift moves the first collected region, in list order, to the running Y.
                    // For a column at (64,32) with a first region at Y 32 and a running Y of 0,
                    // the shift is -32, so a board at (128,64) comes out at (64,32).
                    for (int scanBoardNumber = 0; scanBoardNumber < findScanBoardRegionInfo.Count; scanBoardNumber++)
                    {
                        ScanBoardRegionInfo tempScanBoardRect = new ScanBoardRegionInfo();
                        findScanBoardRegionInfo[scanBoardNumber].CopyTo(tempScanBoardRect);
                        // X becomes relative to the column's left edge; boards inside the column
                        // always have X at or past that edge.
                        tempScanBoardRect.X = (ushort)(tempScanBoardRect.X - tempSenderInfoList[senderInfoIndex].X);
                        // The Y shift is added in int, and the sum is cast back to ushort.
                        tempScanBoardRect.Y = (ushort)(tempScanBoardRect.Y + areaOffset);
                        scanAreaInfos.Add(tempScanBoardRect);
                    }
                    // After the last column of a port there is no next column, so the running Y is
                    // not advanced.
                    if (senderInfoIndex < (tempSenderInfoList.Count - 1))
                    {
                        ScanBoardRegionInfo secondRect = tempSenderInfoList[(senderInfoIndex + 1)];
                        System.Drawing.Rectangle tempSecondInfo = new System.Drawing.Rectangle((int)secondRect.X, (int)secondRect.Y,
                            (int)secondRect.Width, (int)secondRect.Height);
                        // When the next column contains this one or lies inside it, both share the
                        // same running Y rather than being stacked.
                        if (tempSecondInfo.Contains(tempSenderRect) || tempSenderRect.Contains(tempSecondInfo))//在扫描区域范围
                        {
                            continue;
                        }
                        // Otherwise the next column starts below this one: columns 64 and 32 high
                        // are placed at Y 0 and Y 64.
                        areaYOffset += tempSenderInfoList[senderInfoIndex].Height;
                    }
                }
            }
        }
        /// <summary>
        /// 重设相对屏幕坐标
        /// </summary>
        /// <param name="offsetX">x坐标</param>
        /// <param name="offsetY">y坐标</param>
        /// <returns>是否成功</returns>
        public bool ResetScreenLocation(int offsetX, int offsetY)
        {
            int x = offsetX;
            int y = offsetY;
            // Every region moves by the same offset as the screen; negative offsets wrap through
            // the ushort casts just as in SetScreenPosition.
            for (int j = this._scannerRegionList.Count, id = 0; id < j; id++)
            {
                ScanBoardRegionInfo sb = this._scannerRegionList[id];
                sb.X = (ushort)(sb.X + x);
                sb.Y = (ushort)(sb.Y + y);
            }
            this.X = (ushort)(this.X + offsetX);
            this.Y = (ushort)(this.Y + offsetY);
            // No input is rejected, so the result is always true.
            return true;
        }
        /// <summary>
        /// 返回指定端口的负载信息
        /// </summary>
        /// <param name="senderIndex">发送卡索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <returns>指定端口的负载信息</returns>
        public List<ScanBoardRegionInfo> GetScannerOfSpecifyPort(byte senderIndex, byte portIndex)
        {
            // Blank and default regions are excluded even if their sender and port match.
            List<ScanBoardRegionInfo> scanBoards = new List<ScanBoardRegionInfo>();
            for (int i = 0; i < this._scannerRegionList.Count; i++)
            {
                ScanBoardRegionInfo scanBoard = this._scannerRegionList[i];
                if (scanBoard.SenderIndex == 255)
                {
                    continue;
                }
                if (CustomTransform.IsDefaultScanRegion(scanBoard))
                {
                    continue;
                }
                if (scanBoard.SenderIndex == senderIndex && scanBoard.PortIndex == portIndex)
                {
                    // Copies are returned, so callers can change them without altering the
                    // screen's regions.
                    scanBoards.Add((ScanBoardRegionInfo)scanBoard.Clone());
                }
            }
            return scanBoards;
        }
        /// <summary>
        /// 克隆 （外部调用需强制转换）
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The clone gets the same grid size first, which fills its list with fresh regions
            // that the loop below overwrites.
            StandardLEDDisplayInfo clone = new StandardLEDDisplayInfo();
            // 深复制初始化参数
            clone.SetScreenSbColsAndRows(this.ScanBoardCols, this.ScanBoardRows);

            clone.VirtualMode = this.VirtualMode;
            clone.IsOpen18Bit = this.IsOpen18Bit;
            clone.IsOpenClearview = this.IsOpenClearview;
            clone.X = this.X;
            clone.Y = this.Y;
            // The dictionary is copied, so changing the clone's offsets leaves this instance
            // untouched.
            clone.DVIOffest = this.DVIOffest == null ? null : new Dictionary<int, Point>(this.DVIOffest);
            // Copies by the list's own count; if the list was replaced with more entries than cols
            // times rows, clone[i] returns null and the extra entries are appended as copies.
            for (int i = 0; i < this._scannerRegionList.Count; ++i)
            {
                // A region with no slot in the clone is cloned and appended, while an existing
                // slot receives the values through CopyTo.
                if (clone[i] == null)
                {
                    clone.ScannerRegionList.Add((ScanBoardRegionInfo)this[i].Clone());
                    continue;
                }
                (this[i] as ScanBoardRegionInfo).CopyTo(clone[i]);
            }
            // The adjustment parameters are cloned, so the two instances do not share that object.
            clone.ScrAdjustParams = (ScreenAdjustParams)this.ScrAdjustParams.Clone();

            return clone;
        }
    }
}

/*
 * Describes one rectangular LED unit fed by a single sender: its origin, its grid of scan boards,
 * its grid of output ports and, for each port, the range of boards that port drives and the order
 * they are chained in. The constructor sizes the port list with SetPortColsAndRows, copies the
 * given port entries into it, and only then derives the cached board list with
 * GetScanBdRegionInfo. That method computes each board's pixel rectangle, DVI number, grid
 * position and chain index, then sorts the boards top to bottom and left to right. The indexers,
 * the First/Next iteration pair, the area queries and the position methods work on that cached
 * list, while the load summaries and ConverSimpleScreenToStandardScreen read the port list. The
 * cached list is built only in the constructor, so later port changes reach it only through a new
 * instance, as Clone makes. The nested PortScanBoardInfo holds one port's connect type, port
 * number and begin/end board rows and columns, and copies itself field by field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 单元系列 主要描述 矩形单元一些主要参数与状态.
    /// </summary>
    [Serializable]
    public class SimpleLEDDisplayInfo : ILEDDisplayInfo, ICloneable
    {
        #region 公共字段 

        /// <summary>
        /// x坐标.
        /// </summary>
        public UInt16 X;

        /// <summary>
        /// y坐标.
        /// </summary>
        public UInt16 Y;

        /// <summary>
        /// 每个单元扫描板数量的横坐标数量.
        /// </summary>
        public UInt16 ScanBdCols;

        /// <summary>
        /// 每个单元扫描板数量的纵坐标数量.
        /// </summary>
        public UInt16 ScanBdRows;

        /// <summary>
        /// 发送卡序号.
        /// </summary>
        public byte SenderIndex;

        /// <summary>
        /// 每个扫描板单个方向点数
        /// 此字段不从配置文件中读取
        /// 新建此结构体实例时赋初值
        /// </summary>
        public ushort PixelColsInScanBd = 32;

        /// <summary>
        /// 每个扫描板单个方向点数
        /// 此字段不从配置文件中读取
        /// 新建此结构体实例时赋初值
        /// </summary>
        public ushort PixelRowsInScanBd = 32;
        #endregion

        #region 公共属性

        /// <summary>
        /// 虚拟连接模式.
        /// </summary>
        VirtualModeType _virtualMode;

        /// <summary>
        /// 虚拟连接参数.
        /// </summary>
        VirtualModeParams _virtualModeParams = new VirtualModeParams();

        /// <summary>
        /// 虚拟连接参数.
        /// </summary>
        public VirtualModeParams VirtualModeParams
        {
            // Hands out the held instance itself; it starts as a new VirtualModeParams and may be
            // set to null, which Clone allows for.
            get { return _virtualModeParams; }
            set { _virtualModeParams = value; }
        }

        /// <summary>
        /// Not set by either constructor; Clone copies it across to the new instance.
        /// </summary>
        public string UUID { get; set; }

        private bool _isOpen18Bit = false;
        /// <summary>
        /// 是否打开18bit
        /// </summary>
        public bool IsOpen18Bit
        {
            get { return _isOpen18Bit; }
            set { _isOpen18Bit = value; }
        }

        private bool _isOpenClearview = false;
        public bool IsOpenClearview
        {
            get { return _isOpenClearview; }
            set { _isOpenClearview = value; }
        }


        /// <summary>
        /// 类型.
        /// </summary>
        public LEDDisplyType Type
        {
            // Fixed for this class, whatever the field values are.
            get { return LEDDisplyType.SimpleSingleType; }
        }

        /// <summary>
        /// 虚拟连接类型.
        /// </summary>
        public VirtualModeType VirtualMode
        {
            get { return _virtualMode; }
            set { _virtualMode = value; }
        }

        /// <summary>
        /// 屏幕口横坐标数量.
        /// </summary>

        byte _portCols;
        /// <summary>
        /// Setting this directly skips the bounds check and leaves the port list at its old size;
        /// SetPortColsAndRows keeps the count and the list in step.
        /// </summary>
        public byte PortCols
        {
            get { return _portCols; }
            set { _portCols = value; }
        }

        /// <summary>
        /// 屏幕口纵坐标数量.
        /// </summary>
        byte _portRows;
        /// <summary>
        /// Same as PortCols: a direct set does not resize the port list or rebuild the board list.
        /// </summary>
        public byte PortRows
        {
            get { return _portRows; }
            set { _portRows = value; }
        }

        /// <summary>
        /// 扫描板数量.
        /// </summary>
        public int ScannerCount
        {
            // Counts the whole board grid, for example 4 columns by 3 rows gives 12, whether or
            // not every board is covered by a port range.
            get { return this.ScanBdCols * this.ScanBdRows; }
        }

        /// <summary>
        /// 亮度色度调节参数
        /// </summary>
        ScreenAdjustParams _scrAdjustParams = new ScreenAdjustParams();

        /// <summary>
        /// 亮度色度调节参数
        /// </summary>
        public ScreenAdjustParams ScrAdjustParams
        {
            get { return _scrAdjustParams; }
            set { _scrAdjustParams = value; }
        }
        #endregion

        #region 公共接口

        /// <summary>
        /// 获取屏幕包括空白区域的扫描板信息.
        /// </summary>
        public ScanBoardRegionInfo this[int index]
        {
            get
            {
                // Reads the cached list built in the constructor; after a board list has been
                // built, its order is rows by Y, then columns by X.
                List<ScanBoardRegionInfo> info = _scanBoardInfoList;
                // Only an index past the end returns null; a negative index goes on to the list
                // indexer, which throws.
                if (info.Count - 1 < index)
                {
                    return null;
                }
                return info[index];
            }
        }
        /// <summary>
        /// 获取屏幕包括空白区域的扫描板信息.
        /// </summary>
        public ScanBoardRegionInfo this[int col, int row]
        {
            get
            {
                List<ScanBoardRegionInfo> info = _scanBoardInfoList;
                // Row-major position in the board grid: with ScanBdCols 4, column 1 of row 2 gives
                // index 9, which matches the sorted list when ports cover the whole grid.
                int index = ScanBdCols * row + col;
                if (info.Count - 1 < index)
                {
                    return null;
                }
                return info[index];
            }
        }
        #endregion

        #region 构造。析构函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public SimpleLEDDisplayInfo()
        { }

        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="senderIndex">发送卡Index.</param>
        /// <param name="scanBdCols">扫描板横向数量.</param>
        /// <param name="scanBdRows">扫描板纵向数量.</param>
        /// <param name="portInfoList">扫描口信息列表</param>
        public SimpleLEDDisplayInfo(ushort pixelColsInScanBd, ushort pixelRowsInScanBd, UInt16 scanBdCols,
                                UInt16 scanBdRows, byte portCols, byte portRows, byte senderIndex, UInt16 x, UInt16 y, VirtualModeType virtualMode,
                                List<PortScanBoardInfo> portInfoList)
        {
            // Overrides the 32-pixel defaults set on the fields.
            this.PixelColsInScanBd = pixelColsInScanBd;
            this.PixelRowsInScanBd = pixelRowsInScanBd;
            this.ScanBdCols = scanBdCols;
            this.ScanBdRows = scanBdRows;

            this.SenderIndex = senderIndex;

            this.X = x;
            this.Y = y;

            this._virtualMode = virtualMode;
            // The return value is not checked; if the port counts exceed the board counts, the
            // port list stays empty and _portCols stays at its previous value.
            this.SetPortColsAndRows(portCols, portRows);
            
            // Copies field values into the entries just created rather than keeping the caller's
            // objects. When the list has fewer entries than portInfoList, GetPortScanBoardInfo
            // returns null and CopyTo(null) returns false, so extra entries are dropped without an
            // error. A null portInfoList throws here.
            for (int i = 0; i < portInfoList.Count; ++i)
            {
                PortScanBoardInfo portInfo = this.GetPortScanBoardInfo(i);
                portInfoList[i].CopyTo(portInfo);
            }
            // Must run after the port entries are filled, because each board's position and chain
            // index come from the port ranges copied in above.
            this._scanBoardInfoList = this.GetScanBdRegionInfo();
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 设置口横向和纵向数量.
        /// </summary>
        /// <param name="portCols">口横向数量.</param>
        /// <param name="portRows">口纵向数量.</param>
        /// <returns>成功/失败.</returns>
        public bool SetPortColsAndRows(byte portCols, byte portRows)
        {
            // A grid with more ports than boards in either direction is refused, and the current
            // port grid and list are left unchanged.
            if (this.ScanBdCols < portCols || this.ScanBdRows < portRows)
            {
                return false;
            }

            this._portCols = portCols;
            this._portRows = portRows;

            // 扫描板连接信息
            // 建立4 * 4矩阵数组描述扫描板连接信息
            // 横着按照扫描口序号描述扫描板连接信息
            // e.g. 0  1  2  3
            //      4  5  6  7
            //      8  9  10 11
            //      12 13 14 15

            // 每个元素描述该扫描口连接扫描板信息(起始坐标，终止坐标，连接方式等).
            // 扫描口基于扫描板数量的起(终止)行号,起(终止)列号
            _portScanBdInfoList.Clear();
            // Replaces every existing port entry with a fresh one, for example 2 × 2 ports gives 4
            // entries. The new entries have zero-sized ranges, so they produce no boards until
            // they are filled by CopyTo.
            for (int i = 0; i < this._portCols * this._portRows; ++i)
            {
                this._portScanBdInfoList.Add(new PortScanBoardInfo());
            }

            return true;
        }

        /// <summary>
        /// 获取某个数据端口的信息
        /// </summary>
        public PortScanBoardInfo GetPortScanBoardInfo(int index)
        {
            // Only the upper bound is checked; a negative index reaches the list indexer.
            if (index >= this._portScanBdInfoList.Count)
            {
                return null;
            }

            return this._portScanBdInfoList[index];
        }

        /// <summary>
        /// 获取某个数据端口的信息
        /// </summary>
        public PortScanBoardInfo GetPortScanBoardInfo(int col, int row)
        {
            // Both coordinates must fall within the current port grid, otherwise null.
            if ((col < 0 || col >= this._portCols) ||
                (row < 0 || row >= this._portRows))
            {
                return null;
            }

            // Ports are stored row by row: with 2 port columns, column 1 of row 1 is entry 3.
            int index = row * (this._portCols) + col;
            // Catches a list shorter than the grid, which can happen after PortScanBdInfoList or
            // PortCols/PortRows is set directly.
            if (index >= this._portScanBdInfoList.Count)
            {
                return null;
            }

            return this._portScanBdInfoList[index];
        }

        /// <summary>
        /// 获取某个数据端口的信息
        /// </summary>
        public PortScanBoardInfo GetPortScanBoardInfoByPortIndex(int portIndex)
        {
            // Matches on the stored PortIndex rather than list position, returns the first match,
            // and returns null when no entry has that number.
            return this._portScanBdInfoList.Find(delegate(PortScanBoardInfo info)
            {
                if (info.PortIndex == portIndex)
                {
                    return true;
                }
                return false;
            });
        }

        public List<PortScanBoardInfo> PortScanBdInfoList
        {
            // Replacing the list here does not rebuild the cached board list, so the indexers and
            // area queries keep using the boards built in the constructor.
            get { return _portScanBdInfoList; }
            set { _portScanBdInfoList = value; }
        }

        /// <summary>
        /// 获取扫描板区域列表.
        /// </summary>
        /// <returns></returns>
        private List<ScanBoardRegionInfo> GetScanBdRegionInfo()
        {
            List<ScanBoardRegionInfo> regionInfoList = new List<ScanBoardRegionInfo>();
            List<SenderPortRegionInfo> senderPortRegionInfoList = new List<SenderPortRegionInfo>();

            // Walks ports by their position in the list; the board numbers come from each entry's
            // own PortIndex. If PortCols × PortRows exceeds the list size, GetPortScanBoardInfo
            // returns null and the next line throws.
            for (int portIndex = 0; portIndex < this.PortCols * this.PortRows; ++portIndex)
            {
                SenderPortRegionInfo senderPortRegionInfo = new SenderPortRegionInfo();
                senderPortRegionInfo.SenderIndex = this.SenderIndex;
                PortScanBoardInfo portScanBdInfo = this.GetPortScanBoardInfo(portIndex);

                senderPortRegionInfo.PortIndex = portScanBdInfo.PortIndex;
                // Port rectangle in pixels relative to the unit origin: a port with begin column
                // 2, begin row 0, end column 4 and end row 1 and 32-pixel boards gives X 64, Y 0,
                // width 64 and height 32. Convert.ToUInt16 throws OverflowException for results
                // above 65535 or below 0.
                senderPortRegionInfo.X = Convert.ToUInt16(portScanBdInfo.ScanBdBegColNo * this.PixelColsInScanBd);
                senderPortRegionInfo.Y = Convert.ToUInt16(portScanBdInfo.ScanBdBegRowNo * this.PixelRowsInScanBd);
                senderPortRegionInfo.Width = Convert.ToUInt16((portScanBdInfo.ScanBdEndColNo - portScanBdInfo.ScanBdBegColNo) * this.PixelColsInScanBd);
                senderPortRegionInfo.Height = Convert.ToUInt16((portScanBdInfo.ScanBdEndRowNo - portScanBdInfo.ScanBdBegRowNo) * this.PixelRowsInScanBd);

                // End numbers are exclusive, so this is the port's size in boards; an end below
                // the begin gives a negative size, and then the loops below add no boards.
                int width = portScanBdInfo.ScanBdEndColNo - portScanBdInfo.ScanBdBegColNo;
                int height = portScanBdInfo.ScanBdEndRowNo - portScanBdInfo.ScanBdBegRowNo;
                // j is the board row and i the board column inside the port, both counted from the
                // port's top-left board.
                for (int j = 0; j < height; ++j)
                {
                    for (int i = 0; i < width; ++i)
                    {
                        ScanBoardRegionInfo scanBoard = new ScanBoardRegionInfo();
                        scanBoard.SenderIndex = this.SenderIndex;
                        scanBoard.PortIndex = portScanBdInfo.PortIndex;
                        // Offset inside the port: in the example above, board i = 1 gets XInPort
                        // 32.
                        scanBoard.XInPort = Convert.ToUInt16(i * this.PixelColsInScanBd);
                        scanBoard.YInPort = Convert.ToUInt16(j * this.PixelRowsInScanBd);
                        scanBoard.Width = PixelColsInScanBd;
                        scanBoard.Height = PixelRowsInScanBd;
                        // Absolute position adds the board's offset, the port's offset and the
                        // unit origin: 32 + 64 + X for the example board.
                        scanBoard.X = Convert.ToUInt16(scanBoard.XInPort + senderPortRegionInfo.X + X);
                        scanBoard.Y = Convert.ToUInt16(scanBoard.YInPort + senderPortRegionInfo.Y + Y);

                        // DVI编号
                        // 计算扫描板属于哪个DVI
                        // DVI编号范围 1, 2, 3, 4
                        if ((DviSelectMode)'a' == scanBoard.DviSelect) // 双口模式
                        {
                            if (scanBoard.PortIndex <= 7)
                            {
                                scanBoard.DVIIndex = 1;
                            }
                            else
                            {
                                scanBoard.DVIIndex = 2;
                            }
                        }
                        else
                        {
                            // Otherwise ports are grouped by four: 0–3 to DVI 1, 4–7 to 2, 8–11 to
                            // 3, and anything from 12 up to 4, so port 9 lands on DVI 3.
                            if (scanBoard.PortIndex <= 3)
                            {
                                scanBoard.DVIIndex = 1;
                            }
                            else if (scanBoard.PortIndex <= 7)
                            {
                                scanBoard.DVIIndex = 2;
                            }
                            else if (scanBoard.PortIndex <= 11)
                            {
                                scanBoard.DVIIndex = 3;
                            }
                            else
                            {
                                scanBoard.DVIIndex = 4;
                            }
                        }

                        // 屏幕上扫描板位置
                        if (0 != scanBoard.Width)
                        {
                            scanBoard.ColIndexInScreen = scanBoard.X / scanBoard.Width;
                        }
                        if (0 != scanBoard.Height)
                        {
                            scanBoard.RowIndexInScreen = scanBoard.Y / scanBoard.Height;
                        }

                        // 连接方式
                        switch (portScanBdInfo.ConnectType)
                        {
                            case ScanBoardConnectType.LeftTop_Horizontal:
                                // Width 3, height 2: row 0 gets 0, 1, 2 from the left, and row 1
                                // runs back with i = 0 giving 1 × 3 + 3 − 0 − 1 = 5, so it reads
                                // 5, 4, 3.
                                if (j % 2 == 0)
                                {
                                    scanBoard.ConnectIndex = Convert.ToUInt16(j * width + i);
                                }
                                else
                                {
                                    scanBoard.ConnectIndex = Convert.ToUInt16(j * width + width - i - 1);
                                }
                                break;
                            case ScanBoardConnectType.LeftTop_Vertical:
                                // Columns are numbered in turn: with height 3, column 0 runs 0, 1,
                                // 2 downward and column 1 runs back upward, so its top board gets
                                // 1 × 3 + 3 − 0 − 1 = 5.
                                if (i % 2 == 0)
                                {
                                    scanBoard.ConnectIndex = Convert.ToUInt16(i * height + j);
                                }
                                else
                                {
                                    scanBoard.ConnectIndex = Convert.ToUInt16(i * height + height - j - 1);
                                }
                                break;
                            case ScanBoardConnectType.LeftBottom_Horizontal:
                                // Rows are counted from the bottom: with height 2 and width 3, the
                                // bottom row (j = 1) gives 0, 1, 2 from the left and the top row
                                // runs back, so its left board is 5.
                                if ((height - j - 1) % 2 == 0)
                                {
                                    scanBoard.ConnectIndex = Convert.ToUInt16((height - j - 1) * width + i);
                                }
                                else
                                {
                                    scanBoard.ConnectIndex = Convert.ToUInt16((height - j - 1) * width + width - i - 1);
                                }
                                break;
                            case ScanBoardConnectType.LeftBottom_Vertical:
                                // Column 0 starts at its bottom board, j = height − 1 giving 0,
                                // and climbs; odd columns run downward.
                                if (i % 2 == 0)
                                {
                                    scanBoard.ConnectIndex = Convert.ToUInt16(i * height + height - j - 1);
                                }
                                else
                                {
                                    scanBoard.ConnectIndex = Convert.ToUInt16(i * height + j);
                                }
                                break;
                            case ScanBoardConnectType.RightTop_Horizontal:
                                // Row 0 starts at its right end, width 3 giving 2, 1, 0 from the
                                // left; odd rows run left to right.
                                if (j % 2 == 0)
                                {
                                    scanBoard.ConnectIndex = Convert.ToUInt16(j * width + width - i - 1);
                                }
                                else
                                {
                                    scanBoard.ConnectIndex = Convert.ToUInt16(j * width + i);
                                }
                                break;
                            case ScanBoardConnectType.RightTop_Vertical:
                                // Columns are counted from the right, so the rightmost column
                                // holds 0 at its top and runs down.
                                if ((width - i - 1) % 2 == 0)
                                {
                                    scanBoard.ConnectIndex = Convert.ToUInt16((width - i - 1) * height + j);
                                }
                                else
                                {
                                    scanBoard.ConnectIndex = Convert.ToUInt16((width - i - 1) * height + height - j - 1);
                                }
                                break;
                            case ScanBoardConnectType.RightBottom_Horizontal:
                                // Starts at the bottom-right board, which gets 0; the bottom row
                                // runs right to left and the row above runs back.
                                if ((height - j - 1) % 2 == 0)
                                {
                                    scanBoard.ConnectIndex = Convert.ToUInt16((height - j - 1) * width + width - i - 1);
                                }
                                else
                                {
                                    scanBoard.ConnectIndex = Convert.ToUInt16((height - j - 1) * width + i);
                                }
                                break;
                            case ScanBoardConnectType.RightBottom_Vertical:
                                // Starts at the bottom-right board and climbs the rightmost column
                                // first, then snakes through the columns to its left.
                                if ((width - i - 1) % 2 == 0)
                                {
                                    scanBoard.ConnectIndex = Convert.ToUInt16((width - i - 1) * height + height - j - 1);
                                }
                                else
                                {
                                    scanBoard.ConnectIndex = Convert.ToUInt16((width - i - 1) * height + j);
                                }
                                break;
                        }
                        regionInfoList.Add(scanBoard);
                    }
                }
                senderPortRegionInfoList.Add(senderPortRegionInfo);
            }

            // 按照从左至右，从上至下的顺序排序
            regionInfoList.Sort(delegate(ScanBoardRegionInfo first, ScanBoardRegionInfo second)
            {

                if (first.Y > second.Y)
                {
                    return 1;
                }
                else if (first.Y < second.Y)
                {
                    return -1;
                }

                if (first.X > second.X)
                {
                    return 1;
                }
                else if (first.X < second.X)
                {
                    return -1;
                }

                return 0;
            });

            return regionInfoList;
        }

        /// <summary>
        /// 简单连接单元转化为单元系列[加载卡]
        /// </summary>
        /// <returns></returns>
        public StandardLEDDisplayInfo ConverSimpleScreenToStandardScreen()
        {
            // Builds the standard form from the current port list through a fresh
            // GetScanBdRegionInfo call rather than from the cached board list.
            StandardLEDDisplayInfo screenSeries = new StandardLEDDisplayInfo();
            screenSeries.SetScreenPosition(new Point(X, Y));
            screenSeries.SetScreenSbColsAndRows(this.ScanBdCols, this.ScanBdRows);
            screenSeries.IsOpen18Bit = this.IsOpen18Bit;
            screenSeries.IsOpenClearview = this.IsOpenClearview;
            screenSeries.ScanBoardCols = this.ScanBdCols;
            screenSeries.ScanBoardRows = this.ScanBdRows;
            screenSeries.ScrAdjustParams = this.ScrAdjustParams;
            screenSeries.ScannerRegionList = this.GetScanBdRegionInfo();
            return screenSeries;
        }

        /// <summary>
        /// 获取带载信息
        /// </summary>
        /// <param name="screenPortAddrInfoList"></param>
        public void GetScreenPortAddrInfo(out List<ScreenPortAddrInfo> screenPortAddrInfoList)
        {
            // One entry per port, in port-list order, each tagged with this unit's single
            // SenderIndex.
            screenPortAddrInfoList = new List<ScreenPortAddrInfo>();
            // 根据屏幕接收卡号、口号连续计算带载信息
            for (int portIndex = 0; portIndex < this.PortCols * this.PortRows; ++portIndex)
            {
                ScreenPortAddrInfo portAddrInfo = new ScreenPortAddrInfo();
                portAddrInfo.SenderIndex = this.SenderIndex;
                PortScanBoardInfo portScanBdInfo = this.GetPortScanBoardInfo(portIndex);
                portAddrInfo.PortIndex = portScanBdInfo.PortIndex;

                int width = portScanBdInfo.ScanBdEndColNo - portScanBdInfo.ScanBdBegColNo;
                int height = portScanBdInfo.ScanBdEndRowNo - portScanBdInfo.ScanBdBegRowNo;
                // Board count of the port's range, for example 2 × 1 = 2; connect indexes then run
                // from 0 to 1. A port with an empty range gives a count of 0 and a maximum of −1.
                portAddrInfo.LoadScannerCount = width * height;
                portAddrInfo.MinConnectIndex = 0;
                portAddrInfo.MaxConnectIndex = portAddrInfo.LoadScannerCount - 1;

                screenPortAddrInfoList.Add(portAddrInfo);
            }
        }

        /// <summary>
        /// 获取单元系列的端口的逻辑矩形.
        /// </summary>
        /// <param name="screenPortAreaInfoList">端口的逻辑区域.</param>
        public void GetScreenPortAreaInfo(out List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            screenPortAreaInfoList = new List<ScreenPortAreaInfo>();
        }

        /// <summary>
        /// 获取端口在单元系列中的区域范围.
        /// </summary>
        /// <param name="screenPortAreaInfoList">端口区域列表.</param>
        public void GetPortAreaInfo(out List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            screenPortAreaInfoList = new List<ScreenPortAreaInfo>();
        }

        /// <summary>
        /// 获取扫描板区域坐标，扫描板包含黑边在内.
        /// </summary>
        /// <returns>扫描板尺寸.</returns>
        public int GetScreenMaxScanCardArea()
        {
            //得到集合中扫描板最大的面积
            int scanBoardMaxArea = 0;
            // Returns 0 for an empty list. Boards built by GetScanBdRegionInfo all get the same
            // PixelColsInScanBd × PixelRowsInScanBd size, so for them this is one board's area.
            for (int i = 0; i < this._scanBoardInfoList.Count; ++i)
            {
                if (this._scanBoardInfoList[i].Width * this._scanBoardInfoList[i].Height > scanBoardMaxArea)
                {
                    scanBoardMaxArea = this._scanBoardInfoList[i].Width * this._scanBoardInfoList[i].Height;
                }
            }

            return scanBoardMaxArea;
        }

        /// <summary>
        /// 获取屏体的位置
        /// </summary>
        /// <returns>屏体的位置</returns>
        public Point GetScreenPosition()
        {
            return new Point(this.X, this.Y);
        }

        /// <summary>
        /// 设置屏体的位置
        /// </summary>
        /// <param name="newPos">屏体的位置</param>
        public void SetScreenPosition(Point newPos)
        {
            // The new position is truncated to 16 bits. The boards are then moved by the
            // difference between the new and old origin, so they keep their place relative to the
            // unit; if the list is null, only the origin changes.
            Point oldPos = new Point(this.X, this.Y);
            this.X = (ushort)(newPos.X);
            this.Y = (ushort)(newPos.Y);

            if (this._scanBoardInfoList == null)
            {
                return;
            }

            // A move toward smaller coordinates makes the difference negative before this 16-bit
            // cast.
            ushort offsetX = (ushort)(newPos.X - oldPos.X);
            ushort offsetY = (ushort)(newPos.Y - oldPos.Y);
            for (int i = 0; i < this._scanBoardInfoList.Count; ++i)
            {
                // Null entries are left as they are.
                if (_scanBoardInfoList[i] != null)
                {
                    _scanBoardInfoList[i].X += offsetX;
                    _scanBoardInfoList[i].Y += offsetY;
                }
            }
        }

        /// <summary>
        /// 获取屏体的尺寸
        /// </summary>
        /// <returns></returns>
        public Size GetScreenSize()
        {
            // Whole board grid in pixels, for example 4 columns of 32-pixel boards gives 128.
            // Ranges not covered by ports are included.
            Size size = new Size(ScanBdCols * PixelColsInScanBd,
                ScanBdRows * PixelRowsInScanBd);
            return size;
        }
        /// <summary>
        /// 获取屏体的不包括空白区的尺寸
        /// </summary>
        /// <returns></returns>
        public Size GetScreenSizeNoBlank()
        {
            Size size = new Size(ScanBdCols * PixelColsInScanBd,
                ScanBdRows * PixelRowsInScanBd);
            return size;
        } 
        #region 参考接口实现

        /// <summary>
        /// 获取单元的矩形连接信息.
        /// </summary>
        /// <param name="senderAreaInfoList">SenderRect参数列表 接收端控信息列表.</param> 
        public void GetSenderAreaInfo(out List<SenderAreaInformation> senderAreaInfoList)
        {
            senderAreaInfoList = null;
        }
        #endregion


        /// <summary>
        /// 获取扫描板起始扫描板信息（当前Index为-1），并调整当前遍历扫描板的索引
        /// </summary>
        /// <returns>查找到扫描板返回其索引，否则返回-1</returns>
        public int GetFirstScanBoardInList(out ScanBoardRegionInfo scanBdInfo)
        {
            // Starts an iteration with GetNextScanBoardInList: pass the returned index back in
            // until −1 comes out. The out value is a clone of the list entry.
            scanBdInfo = null;
            if (this._scanBoardInfoList == null || this._scanBoardInfoList.Count == 0)
            {
                return -1;
            }
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                ScanBoardRegionInfo curScanBd = _scanBoardInfoList[i];
                // Entries whose SenderIndex is 0xFF are passed over, here and in the other
                // scan-board lookups below.
                if (curScanBd.SenderIndex == 0xFF)
                {
                    continue;
                }
                scanBdInfo = (ScanBoardRegionInfo)curScanBd.Clone();
                return i;
            }

            return -1;
        }

        /// <summary>
        /// 获取扫描板最大横轴点数和最大纵轴点数
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void GetScanBoardMaxinfo(out int width, out int height)
        {
            // Gives the furthest right and bottom edges in absolute coordinates, origin included:
            // a board at X 64 with width 32 pushes width to 96. Both stay 0 for a missing or empty
            // list.
            width = 0;
            height = 0;
            if (this._scanBoardInfoList == null || this._scanBoardInfoList.Count == 0)
            {
                width = 0;
                height = 0;
                return;
            }
            for (int i = 0; i < this._scanBoardInfoList.Count; i++)
            {
                if (width < this._scanBoardInfoList[i].Width + this._scanBoardInfoList[i].X)
                {
                    width = this._scanBoardInfoList[i].Width + this._scanBoardInfoList[i].X;
                }
                if (height < this._scanBoardInfoList[i].Height + this._scanBoardInfoList[i].Y)
                {
                    height = this._scanBoardInfoList[i].Height + this._scanBoardInfoList[i].Y;
                }
            }
        }

        /// <summary>
        /// 获取列表中下个扫描板信息，并判断剩余扫描板是否存在
        /// </summary>
        /// <returns>查找到剩余扫描板返回其索引，否则返回-1</returns>
        public int GetNextScanBoardInList(int lastIndex, out ScanBoardRegionInfo scanBdInfo)
        {
            scanBdInfo = null;
            if (this._scanBoardInfoList == null || this._scanBoardInfoList.Count == 0)
            {
                return -1;
            }
            // No entries remain after the last index. A lastIndex of −1 starts at 0, the same as
            // GetFirstScanBoardInList.
            if (lastIndex >= (_scanBoardInfoList.Count - 1))
            {
                return -1;
            }

            for (int i = lastIndex + 1; i < _scanBoardInfoList.Count; i++)
            {
                ScanBoardRegionInfo curScanBd = _scanBoardInfoList[i];
                if (curScanBd.SenderIndex == 0xFF)
                {
                    continue;
                }
                scanBdInfo = (ScanBoardRegionInfo)curScanBd.Clone();
                return i;
            }

            return -1;
        }

        /// <summary>
        /// 根据指定区域修改扫描板区域信息内容, 设置新起始坐标
        /// </summary>
        /// <param name="areaRect"></param>
        /// <param name="offSetX"></param>
        /// <param name="offSetY"></param>
        /// <returns></returns>
        public List<ScanBoardRegionInfo> GetOffSetAreaScanBdList(Rectangle areaRect, int offSetX, int offSetY)
        {
            // Board positions are made relative to the unit origin before the offset is added, so
            // areaRect is given in the unit's own coordinates.
            Point scrPoint = this.GetScreenPosition();

            List<ScanBoardRegionInfo> scanAreaInfos = new List<ScanBoardRegionInfo>();

            for (int index = 0; index < _scanBoardInfoList.Count; index++)
            {
                // The test uses the shifted rectangle, but the clone added to the result keeps the
                // board's original coordinates.
                ScanBoardRegionInfo srcScanInfo = _scanBoardInfoList[index];

                //扫描板相对于发送卡区域显示的坐标
                Rectangle rect = new Rectangle(
                    srcScanInfo.X - scrPoint.X + offSetX,
                    srcScanInfo.Y - scrPoint.Y + offSetY,
                    srcScanInfo.Width, srcScanInfo.Height);

                //移动后扫描板与原来屏体重叠的区域
                if (areaRect.IntersectsWith(rect))
                {
                    // Rectangle.IntersectsWith needs real overlap: with areaRect (0, 0, 64, 64), a
                    // board moved to (64, 0) only touches the edge and is not included.
                    scanAreaInfos.Add((ScanBoardRegionInfo)srcScanInfo.Clone());
                }
            }
            return scanAreaInfos;
        }

        public List<ScanBoardRegionInfo> GetAreaScanBdList(Rectangle areaRect)
        {
            // Same test as GetOffSetAreaScanBdList with a zero offset.
            Point scrPoint = this.GetScreenPosition();

            List<ScanBoardRegionInfo> scanAreaInfos = new List<ScanBoardRegionInfo>();

            for (int index = 0; index < _scanBoardInfoList.Count; index++)
            {
                ScanBoardRegionInfo srcScanInfo = _scanBoardInfoList[index];

                //扫描板相对于发送卡区域显示的坐标
                Rectangle rect = new Rectangle(
                    srcScanInfo.X - scrPoint.X,
                    srcScanInfo.Y - scrPoint.Y,
                    srcScanInfo.Width, srcScanInfo.Height);

                //移动后扫描板与原来屏体重叠的区域
                if (areaRect.IntersectsWith(rect))
                {
                    scanAreaInfos.Add((ScanBoardRegionInfo)srcScanInfo.Clone());
                }
            }
            return scanAreaInfos;
        }

        /// <summary>
        /// 获取屏体的发送卡带载信息
        /// </summary>
        /// <param name="screenSenderAddrInfoList"></param>
        public void GetScreenSenderAddrInfo(out List<ScreenSenderAddrInfo> screenSenderAddrInfoList)
        {
            // Sums the board load of all ports per sender. Every port of this unit carries the
            // same SenderIndex, so the result has a single entry whenever there are ports (4 + 6
            // boards give 10), and no entries otherwise.
            screenSenderAddrInfoList = new List<ScreenSenderAddrInfo>();

            List<ScreenPortAddrInfo> screenPortAddrInfoList;
            this.GetScreenPortAddrInfo(out screenPortAddrInfoList);

            for (int i = 0; i < screenPortAddrInfoList.Count; i++)
            {
                ScreenPortAddrInfo info = screenPortAddrInfoList[i];
                int index = screenSenderAddrInfoList.FindIndex(delegate(ScreenSenderAddrInfo senderInfo)
                {
                    if (senderInfo.SenderIndex == info.SenderIndex)
                    {
                        return true;
                    }
                    return false;
                });

                // An existing entry for the sender gets this port's count added; otherwise a new
                // entry starts with it.
                if (index != -1)
                {
                    screenSenderAddrInfoList[index].LoadScannerCount += info.LoadScannerCount;
                }
                else
                {
                    ScreenSenderAddrInfo addrInfo = new ScreenSenderAddrInfo();
                    addrInfo.SenderIndex = info.SenderIndex;
                    addrInfo.LoadScannerCount = info.LoadScannerCount;
                    screenSenderAddrInfoList.Add(addrInfo);
                }
            }
        }

        /// <summary>
        /// 获取屏幕的发送卡端口带载信息
        /// </summary>
        /// <param name="screenSenderAddrInfoList"></param>
        public void GetScreenSenderPortAddrInfo(out List<ScreenSenderPortAddrInfo> screenSenderAddrInfoList)
        {
            // One entry per distinct sender and port-number pair.
            screenSenderAddrInfoList = new List<ScreenSenderPortAddrInfo>();

            List<ScreenPortAddrInfo> screenPortAddrInfoList;
            this.GetScreenPortAddrInfo(out screenPortAddrInfoList);

            for (int i = 0; i < screenPortAddrInfoList.Count; i++)
            {
                ScreenPortAddrInfo info = screenPortAddrInfoList[i];
                int index = screenSenderAddrInfoList.FindIndex(delegate(ScreenSenderPortAddrInfo senderInfo)
                {
                    if (senderInfo.SenderIndex == info.SenderIndex
                        && senderInfo.PortIndex == info.PortIndex)
                    {
                        return true;
                    }
                    return false;
                });

                // When two ports share a PortIndex, only the first is kept, and its board count is
                // not increased by the second.
                if (index < 0)
                {
                    ScreenSenderPortAddrInfo addrInfo = new ScreenSenderPortAddrInfo();
                    addrInfo.SenderIndex = info.SenderIndex;
                    addrInfo.LoadScannerCount = info.LoadScannerCount;
                    addrInfo.PortIndex = info.PortIndex;
                    screenSenderAddrInfoList.Add(addrInfo);
                }
            }
        }

        /// <summary>
        /// 获取抢线设置发送卡、扫描口信息列表
        /// </summary>
        /// <param name="senderAreaInfos"></param>
        /// <param name="scanAreaInfos"></param>
        public void GeFreeRoutScanBoardInfos(out List<ScanBoardRegionInfo> senderAreaInfos, out List<ScanBoardRegionInfo> scanAreaInfos)
        {
            senderAreaInfos = null;
            scanAreaInfos = null;
        }

        /// <summary>
        /// 获取抢线设置发送卡、扫描口信息列表
        /// </summary>
        /// <param name="senderAreaInfos"></param>
        /// <param name="scanAreaInfos"></param>
        public void GeFreeRoutMargeAreaInfos(out List<ScanBoardRegionInfo> senderAreaInfos, out List<ScanBoardRegionInfo> scanAreaInfos)
        {
            senderAreaInfos = null;
            scanAreaInfos = null;
        }

        /// <summary>
        /// 根据横竖坐标偏移修改扫描板信息重设屏体坐标位置信息
        /// </summary>
        /// <param name="offsetX"></param>
        /// <param name="offsetY"></param>
        /// <returns></returns>
        public bool ResetScreenLocation(int offsetX, int offsetY)
        {
            // Unlike SetScreenPosition, this takes the shift itself rather than a target position.
            // A missing board list throws here.
            int xOffset = offsetX;
            int yOffset = offsetY;

            for (int i = 0, icount = _scanBoardInfoList.Count; i < icount; i++)
            {
                ScanBoardRegionInfo scanBdInfo = _scanBoardInfoList[i];
                int scanBdNewX = scanBdInfo.X + xOffset;
                int scanBdNewY = scanBdInfo.Y + yOffset;
                // Values are cast to 16 bits without a range check, so a result below 0 wraps: X 5
                // with offset −10 becomes 65531.
                scanBdInfo.X = (UInt16)scanBdNewX;
                scanBdInfo.Y = (UInt16)scanBdNewY;
            }
            // The origin moves by the same amount as the boards, so positions relative to the unit
            // stay the same. The method returns true in every case that does not throw.
            X = (UInt16)(X + offsetX);
            Y = (UInt16)(Y + offsetY);

            return true;
        }

        /// <summary>
        /// 获取指定发送卡指定扫描板的扫描口下所有扫描板信息
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        public List<ScanBoardRegionInfo> GetScannerOfSpecifyPort(byte senderIndex, byte portIndex)
        {
            List<ScanBoardRegionInfo> scanBoardInfos = new List<ScanBoardRegionInfo>();
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                ScanBoardRegionInfo scanBoardInfo = _scanBoardInfoList[i];
                // Returns clones of the boards that the given sender and port drive, in list
                // order.
                if (scanBoardInfo.SenderIndex != 0xFF &&
                    scanBoardInfo.SenderIndex == senderIndex &&
                    scanBoardInfo.PortIndex == portIndex)
                {
                    scanBoardInfos.Add((ScanBoardRegionInfo)scanBoardInfo.Clone());
                }
            }
            return scanBoardInfos;
        }

        /// <summary>
        /// 克隆函数
        /// </summary>
        /// <returns>克隆单元副本</returns>
        public object Clone()
        {
            // The copy gets its board list rebuilt from the port settings. The values passed here,
            // ScrAdjustParams, VirtualModeParams, UUID and the 18-bit and clear-view options are carried over.
            SimpleLEDDisplayInfo leddisplay = new SimpleLEDDisplayInfo(this.PixelColsInScanBd, this.PixelRowsInScanBd, this.ScanBdCols,
                this.ScanBdRows, this.PortCols, this.PortRows,
                this.SenderIndex, this.X, this.Y, this.VirtualMode, this._portScanBdInfoList);

            // ScrAdjustParams is cloned without a null check, so a null value there makes Clone
            // throw; VirtualModeParams may be null.
            leddisplay.ScrAdjustParams = (ScreenAdjustParams)this.ScrAdjustParams.Clone();
            leddisplay.VirtualModeParams = this.VirtualModeParams == null ? null : (VirtualModeParams)this.VirtualModeParams.Clone();
            leddisplay.UUID = this.UUID;
            leddisplay.IsOpen18Bit = this.IsOpen18Bit;
            leddisplay.IsOpenClearview = this.IsOpenClearview;

            return leddisplay;
        }
        #endregion

        #region 私有字段

        /// <summary>
        /// 单元扫描板信息列表
        /// </summary>
        private List<ScanBoardRegionInfo> _scanBoardInfoList = new List<ScanBoardRegionInfo>();

        /// <summary>
        /// 端口扫描板信息列表
        /// 存放每个端口数据连接的扫描板信息，扫描板编号-行列号等
        /// </summary>
        private List<PortScanBoardInfo> _portScanBdInfoList = new List<PortScanBoardInfo>();
        #endregion

        #region 子结构体
        /// <summary>
        /// 端口扫描板信息
        /// </summary>
        [Serializable]
        public class PortScanBoardInfo : ICopy, ICloneable
        {
            /// <summary>
            /// 该扫描口的扫描板连接方式.
            /// </summary>
            public ScanBoardConnectType ConnectType;

            /// <summary>
            /// 端口号.
            /// </summary>
            public byte PortIndex;

            /// <summary>
            /// 该扫描口的起始扫描板列序号.
            /// </summary>
            public ushort ScanBdBegColNo;

            /// <summary>
            /// 该扫描口的起始扫描板行序号.
            /// </summary>
            public ushort ScanBdBegRowNo;

            /// <summary>
            /// 该扫描口的结束扫描板列序号.
            /// </summary>
            public ushort ScanBdEndColNo;

            /// <summary>
            /// 该扫描口的结束扫描板行序号.
            /// </summary>
            public ushort ScanBdEndRowNo;

            #region ICloneable 成员

            /// <summary>
            /// 克隆
            /// </summary>
            /// <returns></returns>
            public object Clone()
            {
                // The copy gets all six fields through CopyTo.
                PortScanBoardInfo o = new PortScanBoardInfo();
                this.CopyTo(o);

                return o;
            }

            #endregion

            #region ICopy 成员

            /// <summary>
            /// 复制
            /// </summary>
            /// <param name="obj"></param>
            /// <returns></returns>
            public bool CopyTo(object obj)
            {
                // A null target or one of another type gives false and copies nothing; the
                // constructor relies on this when a port entry is missing.
                if (!(obj is PortScanBoardInfo))
                {
                    return false;
                }

                PortScanBoardInfo o = (PortScanBoardInfo)obj;
                o.ConnectType = this.ConnectType;
                o.PortIndex = this.PortIndex;
                o.ScanBdBegColNo = this.ScanBdBegColNo;
                o.ScanBdBegRowNo = this.ScanBdBegRowNo;
                o.ScanBdEndColNo = this.ScanBdEndColNo;
                o.ScanBdEndRowNo = this.ScanBdEndRowNo;
                return true;
            }

            #endregion
        };
        #endregion
    }
}

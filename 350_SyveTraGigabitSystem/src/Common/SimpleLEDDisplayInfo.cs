/*
 * Models a simple LED screen as a grid of equal-sized scan boards fed by a grid of sender output
 * ports, and derives each board's pixel region and wiring order from per-port board ranges. The
 * constructor stores the geometry, sizes the port list through SetPortColsAndRows, copies the
 * supplied port ranges into it and then builds the sorted scan board region list once. Later
 * queries (indexers, board iteration, area searches, load summaries) read that list or regenerate
 * it from the port entries. Moving the screen shifts the stored regions in place, while changing
 * the public geometry fields afterwards does not rebuild them.
 */
namespace SyveTra.GigabitSystem.Common
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    [Serializable]
    public class SimpleLEDDisplayInfo : ILEDDisplayInfo, ICloneable
    {
        /// <summary>
        /// Leaves zero boards, zero ports and an empty region list; only the parameterised
        /// constructor builds the region list, so an instance made here answers region queries with
        /// empty results or -1.
        /// </summary>
        public SimpleLEDDisplayInfo()
        { }

        /// <summary>
        /// 开启18bit  当ExpCode的最高位值为1是，此项有效
        /// </summary>
        public bool IsOpen18Bit
        {
            get { return _isOpen18Bit; }
            set { _isOpen18Bit = value; }
        }

        /// <summary>
        /// 开启clearView功能  ExpCode的最高位值为1是，此项有效
        /// </summary>
        public bool IsOpenClearview
        {
            get { return _isOpenClearview; }
            set { _isOpenClearview = value; }
        }

        public LEDDisplyType Type
        {
            get
            {
                // Fixed regardless of the instance's state; callers can use it to tell this layout
                // apart from other ILEDDisplayInfo implementations.
                return LEDDisplyType.SimpleSingleType;
            }
        }

        public VirtualModeType VirtualMode
        {
            set
            {
                // Stored only; nothing in this class reads the virtual mode when building regions,
                // though Clone passes it on.
                _virtualMode = value;
            }
            get
            {
                return _virtualMode;
            }
        }

        /// <summary>
        /// 存储发送者接收者输出端口列数
        /// </summary>
        public byte PortCols
        {
            get
            {
                return _portCols;
            }
            set
            {
                // Assigning here does not resize the port list; SetPortColsAndRows is the path
                // that keeps the port count and the list length in step.
                _portCols = value;
            }
        }

        /// <summary>
        /// 存储发送者接收者输出端口行数
        /// </summary>
        public byte PortRows
        {
            get
            {
                return _portRows;
            }
            set
            {
                _portRows = value;
            }
        }

        public int ScannerCount
        {
            // Computed from the declared board grid, not from the number of built regions, so it
            // can differ from the region list's count when the port ranges do not cover the grid.
            get { return this.ScanBdCols * this.ScanBdRows; }
        }

        public ScreenAdjustParams ScrAdjustParams
        {
            get { return _scrAdjustParams; }
            set { _scrAdjustParams = value; }
        }

        public ScanBoardRegionInfo this[int index]
        {
            get
            {
                // Indexes the region list sorted by Y then X; an index past the last element
                // yields null instead of an exception.
                List<ScanBoardRegionInfo> scanInfoList = this._scanBoardInfoList;
                if (scanInfoList.Count - 1 < index)
                    return null;
                return scanInfoList[index];
            }
        }    

        public ScanBoardRegionInfo this[int col, int row]
        {
            get
            {
                List<ScanBoardRegionInfo> scanInfoList = this._scanBoardInfoList;
                // Row-major index into the sorted list, e.g. ScanBdCols 4, col 1, row 2 gives
                // 4*2+1 = 9; this matches the board at that grid cell only when the port ranges
                // tile the grid without gaps, since the list order comes from the Y-then-X sort.
                int index = this.ScanBdCols * row + col;
                if (scanInfoList.Count - 1 < index)
                    return null;
                return scanInfoList[index];
            }
        }


        /// <summary>
        /// 构造带遮挡屏信息
        /// </summary>
        /// <param name="pixelColsInScanBd">扫描板内的像素点列</param>
        /// <param name="pixelRowsInScanBd">扫描板内的像素点行数</param>
        /// <param name="scanBdCols">扫描板列数</param>
        /// <param name="scanBdRows">扫描板行数</param>
        /// <param name="portCols">端口列数</param>
        /// <param name="portRows">端口行数</param>
        /// <param name="senderIndex">发送器号</param>
        /// <param name="x">屏幕坐标-x</param>
        /// <param name="y">屏幕坐标-y</param>  
        /// <param name="virtualMode">虚拟显示类型</param>   
        /// <param name="portInfoList">端口信息</param>
        public SimpleLEDDisplayInfo(ushort pixelColsInScanBd, ushort pixelRowsInScanBd, ushort scanBdCols, ushort scanBdRows,
            byte portCols, byte portRows,byte senderIndex, ushort x, ushort y,
            VirtualModeType virtualMode, List<PortScanBoardInfo> portInfoList)
        {
            // The board counts must be set before SetPortColsAndRows runs, because it compares the
            // requested port grid against ScanBdCols and ScanBdRows.
            this.PixelColsInScanBd = pixelColsInScanBd;
            this.PixelRowsInScanBd = pixelRowsInScanBd;
            this.ScanBdCols = scanBdCols;
            this.ScanBdRows = scanBdRows;
            this.SenderIndex = senderIndex;
            this.X = x;
            this.Y = y;
            this._virtualMode = virtualMode;
            // Recreates the port list as PortCols*PortRows default entries; if the port grid is
            // larger than the board grid it returns false, the list stays empty and the port
            // counts stay zero.
            SetPortColsAndRows(portCols, portRows);
            // Each supplied entry is copied field by field into the slot with the same index, so
            // the instance does not hold the caller's objects. Extra entries find no slot and
            // CopyTo(null) just returns false; missing entries leave slots with all ranges at
            // zero, which produce no boards.
            for (int i = 0; i < portInfoList.Count; i++)
            {
                PortScanBoardInfo portInfo = GetPortScanBoardInfo(i);
                portInfoList[i].CopyTo(portInfo);
            }
            // Built once here from the copied port ranges and the screen origin; later edits to
            // geometry fields or port entries are not reflected until a new instance is made.
            this._scanBoardInfoList = GetScanBdRegionInfo();
        }

        public bool SetPortColsAndRows(byte portCols, byte portRows)
        {
            // Rejects a port grid wider or taller than the board grid, e.g. 4x3 boards with 5 port
            // columns; on rejection nothing changes.
            if (this.ScanBdCols < portCols || this.ScanBdRows < portRows)
            {
                return false;
            }
            else
            {
                _portCols = portCols;
                _portRows = portRows;
                // Any earlier port ranges are discarded, so ranges must be filled in after this
                // call.
                _portScanBdInfoList.Clear();
                for (int i = 0; i < _portCols * _portRows; i++)
                {
                    _portScanBdInfoList.Add(new PortScanBoardInfo());
                }
                return true;
            }          
        }

        public PortScanBoardInfo GetPortScanBoardInfo(int index)
        {
            // Flat index in row-major port order; an index past the end yields null.
            if (index >= _portScanBdInfoList.Count)
            {
                return null;
            }
            return _portScanBdInfoList[index];
        }

        public PortScanBoardInfo GetPortScanBoardInfo(int col, int row)
        {
            // Both coordinates are range-checked against the port grid before the row-major index
            // is formed, e.g. 2 port columns, col 1, row 1 gives index 3.
            if ((col < 0 || col >= _portCols) || (row < 0 || row >= _portRows))
            {
                return null;
            }
            int index = row * _portCols + col;
            if (index >= _portScanBdInfoList.Count)
            {
                return null;
            }
            return _portScanBdInfoList[index];
        }

        public PortScanBoardInfo GetPortScanBoardInfoByPortIndex(int portIndex)
        {
            // Matches on the stored PortIndex field rather than list position; List.Find returns
            // null when no entry matches, and with duplicate PortIndex values the first in list
            // order wins.
            PortScanBoardInfo portInfo = _portScanBdInfoList.Find(
                delegate (PortScanBoardInfo info)
                {
                    if (info.PortIndex == portIndex)
                    {
                        return true;
                    }
                    return false;
                }
                );
            return portInfo;
        }

        public List<PortScanBoardInfo> PortScanBdInfoList
        {
            get { return _portScanBdInfoList; }
            // Replaces the list as given, without checking it against PortCols*PortRows.
            set { _portScanBdInfoList = value; }
        }

        #region 构建扫描区域

        /// <summary>
        /// 取得扫描板信息
        /// </summary>
        /// <returns></returns>
        private List<ScanBoardRegionInfo> GetScanBdRegionInfo()
        {
            // For each port slot, turns the port's board range into one ScanBoardRegionInfo per
            // board with its pixel offset inside the port, its absolute screen position and its
            // wiring order, then sorts all boards top to bottom and left to right.
            List<ScanBoardRegionInfo> scanInfoList = new List<ScanBoardRegionInfo>();
            List<SenderPortRegionInfo> senderRegionList = new List<SenderPortRegionInfo>();
            // Walks the port slots by position, so a GetPortScanBoardInfo(i) entry exists for each
            // i only when the list still has PortCols*PortRows entries.
            int portCount = this.PortCols * this.PortRows;
            for (int i = 0; i < portCount; i++)
            {
                SenderPortRegionInfo senderRegionInfo = new SenderPortRegionInfo();
                senderRegionInfo.SenderIndex = this.SenderIndex;
                PortScanBoardInfo portInfo = GetPortScanBoardInfo(i);
                senderRegionInfo.PortIndex = (byte)portInfo.PortIndex;
                // The port's pixel rectangle is its board range scaled by board pixel size, e.g.
                // begin column 2 with 32-pixel boards gives X 64; Convert.ToUInt16 throws
                // OverflowException if a product exceeds 65535 or is negative, as when an end
                // number is below its begin number.
                senderRegionInfo.X = Convert.ToUInt16(portInfo.ScanBdBegColNo * this.PixelColsInScanBd);
                senderRegionInfo.Y = Convert.ToUInt16(portInfo.ScanBdBegRowNo * this.PixelRowsInScanBd);
                senderRegionInfo.Width = Convert.ToUInt16(((portInfo.ScanBdEndColNo - portInfo.ScanBdBegColNo) * this.PixelColsInScanBd));
                senderRegionInfo.Height = Convert.ToUInt16(((portInfo.ScanBdEndRowNo - portInfo.ScanBdBegRowNo) * this.PixelRowsInScanBd));

                //取得扫描板的列数与行数
                int scanBdCols = (portInfo.ScanBdEndColNo - portInfo.ScanBdBegColNo);
                // Ranges are half-open: begin is included and end is excluded, so begin 2 and end
                // 5 give 3 boards.
                int scanBdRows = (portInfo.ScanBdEndRowNo - portInfo.ScanBdBegRowNo);               

                //根据复杂输出端口信息取得输出端口的扫描板信息
                for (int row = 0; row < scanBdRows; row++)
                {
                    for (int col = 0; col < scanBdCols; col++)
                    {
                        ScanBoardRegionInfo region = new ScanBoardRegionInfo();
                        region.SenderIndex = this.SenderIndex;
                        region.PortIndex = (byte)portInfo.PortIndex;
                        // Offsets are relative to the port's own top-left board.
                        region.XInPort = Convert.ToUInt16(col * this.PixelColsInScanBd);
                        region.YInPort = Convert.ToUInt16(row * this.PixelRowsInScanBd);
                        region.Width = this.PixelColsInScanBd;
                        region.Height = this.PixelRowsInScanBd;
                        // Absolute position adds the in-port offset, the port's offset within the
                        // screen and the screen origin, e.g. 32 + 64 + 64 = 160.
                        region.X = Convert.ToUInt16((region.XInPort + senderRegionInfo.X+ this.X));
                        region.Y = Convert.ToUInt16((region.YInPort + senderRegionInfo.Y + this.Y));

                        if (region.Width != 0)
                        {
                            // Divides the absolute X, which includes the screen origin, by the
                            // board width, so with X 160 and width 32 the index is 5, counted from
                            // coordinate zero rather than from the screen's left edge; the zero
                            // checks skip the division for zero-sized boards.
                            region.ColIndexInScreen = region.X / region.Width;
                        }
                        if (region.Height != 0)
                        {
                            region.RowIndexInScreen = region.Y / region.Height;
                        }
                        // ConnectIndex is the board's position along the port's snake-shaped cable
                        // run, counted 0 to cols*rows-1 within this port. The examples below use a
                        // port 3 boards wide and 2 high; a ConnectType not listed here leaves
                        // ConnectIndex unassigned.
                        switch (portInfo.ConnectType)
                        {
                            //左上横
                            case ScanBoardConnectType.LeftTop_Horizontal:
                                {
                                    // Starts top-left and runs across: even rows left to right,
                                    // odd rows back right to left, so row 0 gets 0,1,2 and row 1
                                    // gets 5,4,3 from left to right.
                                    if (row % 2 == 0)
                                    {
                                        region.ConnectIndex = Convert.ToUInt16(row * scanBdCols + col);
                                    }
                                    else
                                    {
                                        region.ConnectIndex = Convert.ToUInt16(row * scanBdCols + scanBdCols - col - 1);
                                    }
                                }
                                break;
                            //左上竖
                            case ScanBoardConnectType.LeftTop_Vertical:
                                {
                                    // Starts top-left and runs down: even columns top to bottom,
                                    // odd columns bottom to top, so column 0 gets 0,1 and column 1
                                    // gets 3,2 from top to bottom.
                                    if (col % 2 == 0)
                                    {
                                        region.ConnectIndex = Convert.ToUInt16(col * scanBdRows + row);
                                    }
                                    else
                                    {
                                        region.ConnectIndex = Convert.ToUInt16(col * scanBdRows + scanBdRows - row - 1);
                                    }
                                    break;
                                }
                            //左下横
                            case ScanBoardConnectType.LeftBottom_Horizontal:
                                {
                                    // Counts rows from the bottom so the run starts bottom-left
                                    // and goes across; the bottom row gets 0,1,2 and the top row
                                    // 5,4,3 from left to right.
                                    if ((scanBdRows - row - 1) % 2 == 0)
                                    {
                                        region.ConnectIndex = Convert.ToUInt16((scanBdRows - row - 1) * scanBdCols + col);
                                    }
                                    else
                                    {
                                        region.ConnectIndex = Convert.ToUInt16((scanBdRows - row - 1) * scanBdCols + scanBdCols - col - 1);
                                    }
                                    break;
                                }
                            //左下竖
                            case ScanBoardConnectType.LeftBottom_Vertical:
                                {
                                    // Starts bottom-left and runs up: even columns bottom to top,
                                    // odd columns top to bottom, so column 0 gets 1,0 and column 1
                                    // gets 2,3 from top to bottom.
                                    if (col % 2 == 0)
                                    {
                                        region.ConnectIndex = Convert.ToUInt16(col * scanBdRows + scanBdRows - row - 1);
                                    }
                                    else
                                    {
                                        region.ConnectIndex = Convert.ToUInt16(col * scanBdRows + row);
                                    }
                                }
                                break;
                            //右上横
                            case ScanBoardConnectType.RightTop_Horizontal:
                                {
                                    // Mirror of the top-left horizontal run: the top row gets
                                    // 2,1,0 and the second row 3,4,5 from left to right.
                                    if (row % 2 == 0)
                                    {
                                        region.ConnectIndex = Convert.ToUInt16(row * scanBdCols + scanBdCols - col - 1);
                                    }
                                    else
                                    {
                                        region.ConnectIndex = Convert.ToUInt16(row * scanBdCols + col);
                                    }
                                    break;
                                }
                            //右上竖
                            case ScanBoardConnectType.RightTop_Vertical:
                                {
                                    // Counts columns from the right so the run starts top-right
                                    // and goes down; the rightmost column gets 0,1 from top to
                                    // bottom and the middle column 3,2.
                                    if ((scanBdCols - col - 1) % 2 == 0)
                                    {
                                        region.ConnectIndex = Convert.ToUInt16((scanBdCols - col - 1) * scanBdRows + row);
                                    }
                                    else
                                    {
                                        region.ConnectIndex = Convert.ToUInt16((scanBdCols - col - 1) * scanBdRows + scanBdRows - row - 1);
                                    }
                                }
                                break;
                            //右下横
                            case ScanBoardConnectType.RightBottom_Horizontal:
                                {
                                    // Starts bottom-right: the bottom row gets 2,1,0 and the row
                                    // above 3,4,5 from left to right.
                                    if ((scanBdRows - row - 1) % 2 == 0)
                                    {
                                        region.ConnectIndex = Convert.ToUInt16((scanBdRows - row - 1) * scanBdCols + (scanBdCols - col - 1));
                                    }
                                    else
                                    {
                                        region.ConnectIndex = Convert.ToUInt16((scanBdRows - row - 1) * scanBdCols + col);
                                    }
                                    break;
                                }
                            //右下竖
                            case ScanBoardConnectType.RightBottom_Vertical:
                                {
                                    // Starts bottom-right and goes up; the rightmost column gets
                                    // 1,0 from top to bottom and the middle column 2,3.
                                    if ((scanBdCols - col - 1) % 2 == 0)
                                    {
                                        region.ConnectIndex = Convert.ToUInt16((scanBdCols - col - 1) * scanBdRows + scanBdRows - row - 1);
                                    }
                                    else
                                    {
                                        region.ConnectIndex = Convert.ToUInt16((scanBdCols - col - 1) * scanBdRows + row);
                                    }
                                }
                                break;
                        }

                        // Boards are appended port by port here; the order callers see comes from
                        // the sort below.
                        scanInfoList.Add(region);
                    }
                }

                senderRegionList.Add(senderRegionInfo);
            }

            //给扫描板区域排序,将新生成的带遮挡图的扫描板进行排序
            //按从上往下，从左往右的顺序进行排序
            scanInfoList.Sort(delegate(ScanBoardRegionInfo first, ScanBoardRegionInfo second)
            {
                //如果y坐标比较小，则返回小数。
                if (first.Y < second.Y)
                {
                    return -1;
                }
                //如果y坐标比较大，则返回大数。
                else if (first.Y > second.Y)
                {
                    return 1;
                }
                //当y坐标相等时比较x坐标               
                else
                {
                    //如果x坐标比较小，则返回小数。
                    if (first.X < second.X)
                    {
                        return -1;
                    }
                    //如果x坐标比较大，则返回大数。
                    else if (first.X > second.X)
                    {
                        return 1;
                    }
                    //如果坐标相等则返回0
                    else
                    {
                        // Equal positions compare as equal, and List.Sort is not stable, so boards
                        // sharing the same X and Y may come out in either order; the indexers and
                        // the board iteration methods depend on this Y-then-X order.
                        return 0;
                    }
                }
            });
            return scanInfoList;
        }
        #endregion

        public StandardLEDDisplayInfo ConverSimpleScreenToStandardScreen()
        {
            // The standard screen receives a freshly built region list from GetScanBdRegionInfo
            // rather than this instance's list, so it reflects the current port entries and screen
            // origin.
            StandardLEDDisplayInfo standScreen = new StandardLEDDisplayInfo();
            standScreen.SetScreenPosition(new Point(this.X, this.Y));     
            standScreen.SetScreenSbColsAndRows(this.ScanBdCols, this.ScanBdRows);
            standScreen.IsOpen18Bit = this.IsOpen18Bit;
            standScreen.IsOpenClearview = this.IsOpenClearview;
            standScreen.ScanBoardCols = this.ScanBdCols;
            standScreen.ScanBoardRows = this.ScanBdRows;
            standScreen.ScrAdjustParams = this.ScrAdjustParams;
            standScreen.ScannerRegionList = this.GetScanBdRegionInfo();
            return standScreen;
        }
        public void GetScreenPortAddrInfo(out List<ScreenPortAddrInfo> screenPortAddrInfoList)
        {
            screenPortAddrInfoList = new List<ScreenPortAddrInfo>();
            // One entry per port slot, in slot order, all carrying this screen's SenderIndex.
            for (int portIndex = 0; portIndex < (this.PortCols * this.PortRows); portIndex++)
            {
                ScreenPortAddrInfo portAddrInfo = new ScreenPortAddrInfo();
                portAddrInfo.SenderIndex = this.SenderIndex;
                PortScanBoardInfo portInfo = GetPortScanBoardInfo(portIndex);
                portAddrInfo.PortIndex = (byte)portInfo.PortIndex;

                //取得扫描板的列数与行数
                int scanBdCols = (portInfo.ScanBdEndColNo - portInfo.ScanBdBegColNo);
                int scanBdRows = (portInfo.ScanBdEndRowNo - portInfo.ScanBdBegRowNo);
                // Board count is the port's column span times its row span, e.g. 3 by 2 gives 6,
                // with connect indices 0 to 5 as assigned in GetScanBdRegionInfo; an empty range
                // gives 0 and a maximum of -1.
                portAddrInfo.LoadScannerCount = scanBdCols * scanBdRows;
                portAddrInfo.MinConnectIndex = 0;
                portAddrInfo.MaxConnectIndex = (portAddrInfo.LoadScannerCount - 1);
                screenPortAddrInfoList.Add(portAddrInfo);
            }
        }

        public void GetScreenPortAreaInfo(out List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            // not use yet
            screenPortAreaInfoList = new List<ScreenPortAreaInfo>();
        }

        /// <summary>
        /// 取得简单屏的端口和区域信息
        /// </summary>
        /// <param name="screenPortAreaInfoList"></param>
        public void GetPortAreaInfo(out List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            // Always hands back an empty list, never null.
            screenPortAreaInfoList = new List<ScreenPortAreaInfo>();
            //不支持区域
        }

        /// <summary>
        /// 取得屏中最大扫描板坐标区域
        /// </summary>
        /// <returns></returns>
        public int GetScreenMaxScanCardArea()
        {
            // Largest Width*Height among the built regions; since every generated board has the
            // same pixel size this is PixelColsInScanBd*PixelRowsInScanBd, or 0 when there are no
            // regions.
            int maxArea = 0;
            for (int i = 0; i < _scanBoardInfoList.Count; i++)
            {
                if ((_scanBoardInfoList[i].Width * _scanBoardInfoList[i].Height) > maxArea)
                {
                    maxArea = (_scanBoardInfoList[i].Width * _scanBoardInfoList[i].Height);
                }
            }
            return maxArea;
        }

        public System.Drawing.Point GetScreenPosition()
        {
            return new System.Drawing.Point(this.X, this.Y);
        }

        public void SetScreenPosition( System.Drawing.Point newPos )
        {

            // The screen origin is updated first, even when the region list is null and the method
            // returns early.
            System.Drawing.Point oldPos = new System.Drawing.Point( this.X , this.Y );
            this.X = (ushort)newPos.X;
            this.Y = (ushort)newPos.Y;

            //如果扫描板列表为空时不再执行下边的语句
            if ( this._scanBoardInfoList == null )
                return;

            // The shift is carried as a ushort difference; in the default unchecked context a move
            // left or up wraps, e.g. 40 minus 50 becomes 65526.
            ushort xOffset = (ushort)( newPos.X - oldPos.X ); 
            ushort yOffset = (ushort)( newPos.Y - oldPos.Y );

            for ( int i = 0 ; i < this._scanBoardInfoList.Count ; i++ )
            {
                //如果_scanBoardInfoList有null值 不再执行下边的语句
                if ( this._scanBoardInfoList[ i ] == null )
                    continue;

                this._scanBoardInfoList[ i ].X += xOffset;
                this._scanBoardInfoList[ i ].Y += yOffset;
            }
        }

        /// <summary>
        /// 取得屏幕带消隐的大小
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Size GetScreenSize()
        {
            // Board grid times board pixel size, e.g. 4x3 boards of 32x32 pixels gives 128x96.
            return new System.Drawing.Size( this.ScanBdCols * this.PixelColsInScanBd , this.ScanBdRows 
                * this.PixelRowsInScanBd );
        }

        /// <summary>
        /// 取得屏幕去除消隐的大小
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Size GetScreenSizeNoBlank()
        {
            // Uses the same formula as GetScreenSize.
            return new System.Drawing.Size(this.ScanBdCols * this.PixelColsInScanBd, this.ScanBdRows
                * this.PixelRowsInScanBd);
        }

        /// <summary>
        /// 取得走线绘制区域
        /// </summary>
        /// <param name="senderAreaInfoList"></param>
        public void GetSenderAreaInfo(out List<SenderAreaInformation> senderAreaInfoList)
        {
            // not use yet
            senderAreaInfoList = null;
        }

        /// <summary>
        /// 取得列表中的第一个扫描板
        /// </summary>
        /// <param name="scanBdInfo"></param>
        /// <returns></returns>
        public int GetFirstScanBoardInList(out ScanBoardRegionInfo scanBdInfo)
        {
            // The out value stays null whenever -1 is returned.
            scanBdInfo = null;
            if ((this._scanBoardInfoList == null) || (this._scanBoardInfoList.Count == 0))
            {
                return -1;
            }
            for (int i = 0; i < this._scanBoardInfoList.Count; i++)
            {
                ScanBoardRegionInfo searchScanInfo = this._scanBoardInfoList[i];
                // Boards with SenderIndex 255 are skipped; since generated boards copy the
                // screen's SenderIndex, a screen with index 255 yields none. The caller gets a
                // clone, so editing it leaves the stored board untouched.
                if (searchScanInfo.SenderIndex == 255)
                {
                    continue;
                }
                scanBdInfo = (ScanBoardRegionInfo)searchScanInfo.Clone();
                return i;
            }
            return -1;
        }

        /// <summary>
        /// 取得扫描板的最大X，Y坐标
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void GetScanBoardMaxinfo(out int width, out int height)
        {
            // Reports the furthest right and bottom edges in absolute coordinates, so a
            // 128-pixel-wide screen at X 100 gives width 228, not 128; both stay 0 for an empty
            // list.
            width = 0;
            height = 0;
            if ((this._scanBoardInfoList == null) || (this._scanBoardInfoList.Count == 0))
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

        public int GetNextScanBoardInList(int lastIndex, out ScanBoardRegionInfo scanBdInfo)
        {
            // Continues the scan started by GetFirstScanBoardInList: pass the index it returned,
            // then each index this returns, until -1; the out value is null on -1.
            scanBdInfo = null;
            if ((this._scanBoardInfoList == null) || (this._scanBoardInfoList.Count == 0))
            {
                return -1;
            }
            // No boards remain after the last index, so this returns at once without searching.
            if (lastIndex >= this._scanBoardInfoList.Count - 1)
            {
                return -1;
            }
            // The search starts just after lastIndex, so -1 starts from the first board, and
            // boards with SenderIndex 255 are skipped as in GetFirstScanBoardInList.
            for (int i = lastIndex + 1; i < this._scanBoardInfoList.Count; i++)
            {
                ScanBoardRegionInfo searchScanInfo = this._scanBoardInfoList[i];
                if (searchScanInfo.SenderIndex == 255)
                {
                    continue;
                }
                scanBdInfo = (ScanBoardRegionInfo)searchScanInfo.Clone();
                return i;
            }

            return -1;
        }

        public List<ScanBoardRegionInfo> GetOffSetAreaScanBdList(Rectangle areaRect, int offSetX, int offSetY)
        {
            // Board rectangles are moved to screen-relative coordinates and then shifted by the
            // given offset before testing, so areaRect is in that offset frame.
            Point ledPos = this.GetScreenPosition();
            List<ScanBoardRegionInfo> scanPanelList = new List<ScanBoardRegionInfo>();
            for (int i = 0; i < this._scanBoardInfoList.Count; i++)
            {
                ScanBoardRegionInfo scanBdInfo = this._scanBoardInfoList[i];
                Rectangle scanBdRegion = new Rectangle(scanBdInfo.X - ledPos.X + offSetX,
                    scanBdInfo.Y - ledPos.Y + offSetY, scanBdInfo.Width, scanBdInfo.Height);
                // Rectangle.IntersectsWith needs real overlap, so a board that only shares an edge
                // with the area is not returned; boards with SenderIndex 255 are not filtered out
                // here.
                if (areaRect.IntersectsWith(scanBdRegion))
                {
                    scanPanelList.Add((ScanBoardRegionInfo)scanBdInfo.Clone());
                } 
            }
            return scanPanelList;
        }

        public List<ScanBoardRegionInfo> GetAreaScanBdList(Rectangle areaRect)
        {
            Point ledPos = this.GetScreenPosition();
            List<ScanBoardRegionInfo> scanPanelList = new List<ScanBoardRegionInfo>();
            for (int i = 0; i < this._scanBoardInfoList.Count; i++)
            {
                ScanBoardRegionInfo scanBdInfo = this._scanBoardInfoList[i];
                // Same test as GetOffSetAreaScanBdList with a zero offset: areaRect is relative to
                // the screen's top-left corner.
                Rectangle scanBdRegion = new Rectangle(scanBdInfo.X - ledPos.X, scanBdInfo.Y - ledPos.Y, scanBdInfo.Width, scanBdInfo.Height);
                if (areaRect.IntersectsWith(scanBdRegion))
                {
                    scanPanelList.Add((ScanBoardRegionInfo)scanBdInfo.Clone());
                }  
            }
            return scanPanelList;
        }

        /// <summary>
        /// 取得发送者的带载信息
        /// </summary>
        /// <param name="screenSenderAddrInfoList"></param>
        public void GetScreenSenderAddrInfo(out List<ScreenSenderAddrInfo> screenSenderAddrInfoList)
        {
            // Groups the per-port counts from GetScreenPortAddrInfo by sender index; every port
            // carries this screen's SenderIndex, so a screen with at least one port gives a single
            // entry, and zero ports give an empty list.
            screenSenderAddrInfoList = new List<ScreenSenderAddrInfo>();
            List<ScreenPortAddrInfo> portInfoList;
            this.GetScreenPortAddrInfo(out portInfoList);
            for (int i = 0; i < portInfoList.Count; i++)
            {
                ScreenPortAddrInfo info = portInfoList[i];
                int senderIndex = screenSenderAddrInfoList.FindIndex(delegate(ScreenSenderAddrInfo senderInfo)
                {
                    if (senderInfo.SenderIndex == info.SenderIndex)
                    {
                        return true;
                    }
                    return false;
                });

                // A sender already in the list gets this port's count added to its existing entry
                // instead of a second entry.
                if (senderIndex != -1)
                {
                    ScreenSenderAddrInfo result = screenSenderAddrInfoList[senderIndex];
                    result.LoadScannerCount += info.LoadScannerCount;
                    continue;
                }

                ScreenSenderAddrInfo senderAddrInfo = new ScreenSenderAddrInfo();
                senderAddrInfo.SenderIndex = info.SenderIndex;
                senderAddrInfo.LoadScannerCount = info.LoadScannerCount;
                screenSenderAddrInfoList.Add(senderAddrInfo);
            }
        }

        /// <summary>
        /// 取得发送者+输出端口的带载信息
        /// </summary>
        /// <param name="screenSenderAddrInfoList"></param>
        public void GetScreenSenderPortAddrInfo(out List<ScreenSenderPortAddrInfo> screenSenderAddrInfoList)
        {
            // One entry per distinct sender and port pair, in port slot order.
            screenSenderAddrInfoList = new List<ScreenSenderPortAddrInfo>();
            List<ScreenPortAddrInfo> portInfoList;
            this.GetScreenPortAddrInfo(out portInfoList);
            for (int i = 0; i < portInfoList.Count; i++)
            {
                ScreenPortAddrInfo info = portInfoList[i];

                int senderIndex = screenSenderAddrInfoList.FindIndex(delegate(ScreenSenderPortAddrInfo senderInfo)
                {
                    if (senderInfo.SenderIndex == info.SenderIndex && senderInfo.PortIndex == info.PortIndex)
                    {
                        return true;
                    }
                    return false;
                });

                // When two slots share a PortIndex only the first is kept and its count is not
                // combined with the second's.
                if (senderIndex < 0)
                {
                    ScreenSenderPortAddrInfo senderAddrInfo = new ScreenSenderPortAddrInfo();
                    senderAddrInfo.SenderIndex = info.SenderIndex;
                    senderAddrInfo.LoadScannerCount = info.LoadScannerCount;
                    senderAddrInfo.PortIndex = info.PortIndex;
                    screenSenderAddrInfoList.Add(senderAddrInfo);
                }
            }
        }

        /// <summary>
        /// 取得打散的区域和发送者
        /// </summary>
        /// <param name="senderAreaInfos"></param>
        /// <param name="scanAreaInfos"></param>
        public void GeFreeRoutScanBoardInfos(out List<ScanBoardRegionInfo> senderAreaInfos, out List<ScanBoardRegionInfo> scanAreaInfos)
        {
            // Both outputs are always null, not empty lists, so callers must check before use.
            senderAreaInfos = null;
            scanAreaInfos = null;
        }       

        /// <summary>
        /// 重新设置屏幕位置
        /// </summary>
        /// <param name="offsetX">X轴偏移</param>
        /// <param name="offsetY">Y轴偏移</param>
        /// <returns></returns>
        public bool ResetScreenLocation(int offsetX, int offsetY)
        {
            // Shifts every stored board and then the screen origin by the same signed offset; each
            // sum is cast to ushort, so results outside 0 to 65535 wrap, and the method returns
            // true in every case.
            int newX = offsetX;
            int newY = offsetY;
            int count = this._scanBoardInfoList.Count;
            for (int i = 0; i < count; i++)
            {
                ScanBoardRegionInfo scanInfo = this._scanBoardInfoList[i];

                scanInfo.X = (ushort)(scanInfo.X + newX);
                scanInfo.Y = (ushort)(scanInfo.Y + newY);
            }

            this.X = (ushort)(this.X + offsetX);
            this.Y = (ushort)(this.Y + offsetY);

            return true;
        }

        public List<ScanBoardRegionInfo> GetScannerOfSpecifyPort(byte senderIndex, byte portIndex)
        {
            // Returns clones in the stored Y-then-X order; boards with SenderIndex 255 are
            // excluded even when 255 is the requested sender.
            List<ScanBoardRegionInfo> scanBoardRegionList = new List<ScanBoardRegionInfo>();
            for (int i = 0; i < this._scanBoardInfoList.Count; i++)
            {
                ScanBoardRegionInfo scanBdInfo = this._scanBoardInfoList[i];
                if (scanBdInfo.SenderIndex == 255)
                {
                    continue;
                }
                    
                if (scanBdInfo.SenderIndex == senderIndex && scanBdInfo.PortIndex == portIndex)
                {
                    scanBoardRegionList.Add((ScanBoardRegionInfo)scanBdInfo.Clone());
                }
            }
            return scanBoardRegionList;
        }

        public object Clone()
        {
            // Goes through the full constructor, so the clone gets copies of the port entries and
            // a region list rebuilt from them and from the current origin, not a copy of this
            // instance's region list.
            SimpleLEDDisplayInfo newLedInfo = new SimpleLEDDisplayInfo(this.PixelColsInScanBd, this.PixelRowsInScanBd, this.ScanBdCols, this.ScanBdRows, this.PortCols, this.PortRows,
                this.SenderIndex, this.X, this.Y, this.VirtualMode, this._portScanBdInfoList);
            // Adjustment parameters and the two feature flags are set after construction because
            // the constructor does not take them.
            newLedInfo.ScrAdjustParams = (ScreenAdjustParams)this.ScrAdjustParams.Clone();
            newLedInfo.IsOpen18Bit = this.IsOpen18Bit;
            newLedInfo.IsOpenClearview = this.IsOpenClearview;
            return newLedInfo;
        }

        /// <summary>
        /// 扫描板列数
        /// </summary>
        public ushort ScanBdCols = 0;

        /// <summary>
        /// 扫描板行数
        /// </summary>
        public ushort ScanBdRows = 0;       

        /// <summary>
        /// 扫描板中的列像素数
        /// </summary>
        public ushort PixelColsInScanBd = 32;

        /// <summary>
        /// 扫描板中的行像素数
        /// </summary>
        public ushort PixelRowsInScanBd = 32;

        /// <summary>
        /// 屏幕左上角坐标
        /// </summary>
        public ushort X = 0;

        /// <summary>
        /// 屏幕左上角坐标
        /// </summary>
        public ushort Y = 0;

        /// <summary>
        /// 发送器孔号
        /// </summary>
        public byte SenderIndex = 0;

        /// <summary>
        /// 开启18bit
        /// </summary>
        private bool _isOpen18Bit = false;

        /// <summary>
        /// 开启clearview功能
        /// </summary>
        private bool _isOpenClearview = false;

        private ScreenAdjustParams _scrAdjustParams = new ScreenAdjustParams();
        /// <summary>
        /// Sorted by Y then X and assigned only in the parameterised constructor; position changes
        /// edit its entries in place.
        /// </summary>
        private List<ScanBoardRegionInfo> _scanBoardInfoList = new List<ScanBoardRegionInfo>();
        private VirtualModeType _virtualMode = VirtualModeType.VirtualMode_None;
        /// <summary>
        /// Port grid size set through SetPortColsAndRows; the port list is meant to hold
        /// PortCols*PortRows entries in row-major order.
        /// </summary>
        private byte _portCols = 0; //端口列数
        private byte _portRows = 0; //端口行数
        /// <summary>
        /// One entry per port slot, each holding a half-open board range, its port number and its
        /// cable run type.
        /// </summary>
        private List<PortScanBoardInfo> _portScanBdInfoList = new List<PortScanBoardInfo>();

        [Serializable]
        public class PortScanBoardInfo:ICopy, ICloneable
        {
            /// <summary>
            /// 输出端口
            /// </summary>
           public byte         PortIndex = 0;
            /// <summary>
            /// 扫描板开始列号
            /// </summary>
           public ushort   ScanBdBegColNo = 0;
            /// <summary>
            /// 扫描板结束列号
            /// </summary>
           public ushort   ScanBdEndColNo = 0;
            /// <summary>
            /// 扫描板开始行号
            /// </summary>
           public ushort   ScanBdBegRowNo = 0;
            /// <summary>
            /// 扫描板结束行号
            /// </summary>
           public ushort   ScanBdEndRowNo = 0;
            /// <summary>
            /// 顺序连接
            /// </summary>
           public ScanBoardConnectType ConnectType;

           public object Clone()
           {
               // Cloning goes through CopyTo, so any field added to this class must be copied
               // there as well.
               PortScanBoardInfo newPortInfo = new PortScanBoardInfo();
               this.CopyTo(newPortInfo);
               return newPortInfo;
           }

           public bool CopyTo(object obj)
           {
               // Returns false for null or any other type and leaves the target untouched;
               // otherwise copies all six fields and returns true.
               if (!(obj is PortScanBoardInfo))
               {
                   return false;
               }
               PortScanBoardInfo newPortInfo = (PortScanBoardInfo)obj;
               newPortInfo.ConnectType = this.ConnectType;
               newPortInfo.PortIndex = this.PortIndex;
               newPortInfo.ScanBdBegColNo = this.ScanBdBegColNo;
               newPortInfo.ScanBdBegRowNo = this.ScanBdBegRowNo;
               newPortInfo.ScanBdEndColNo = this.ScanBdEndColNo;
               newPortInfo.ScanBdEndRowNo = this.ScanBdEndRowNo;
               return true;
           }
        }
    }  

}

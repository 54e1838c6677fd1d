/*
 * Computes where each LED scan board, each sender output port and each sender DVI region sits in
 * graphics coordinates, working from a list of screen descriptions of three kinds. The
 * GetSenderAllRegionInfo overloads that take a screen list all follow the same order. They clear
 * and refill the per-screen board dictionary, flatten every screen's boards into one list with
 * zoom applied, group that list by sender index, and then compute bounding rectangles per sender,
 * plus per DVI and per port in the richer overloads. The port-computing overloads write each
 * board's position inside its port back onto the shared board objects. The DVIDic overload then
 * reworks port-relative positions for standard screens and moves the first screen's DVI origins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using SyveTra.GigabitSystem.Common;
using System.Drawing.Drawing2D;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Between calls the instance keeps the graphics description, the dictionary of the last
    /// calculation and a leftover counter. Each list-based calculation clears the dictionary first,
    /// so it reflects only the most recent call.
    /// </summary>
    public class HardwareDistributionCaculator
    {
        /// <summary>
        /// Read by the simple-screen path for its null check and DVI grid, and by the rectangle
        /// builders for GraphicsWidth and GraphicsHeight. When it is null the simple-screen
        /// calculation returns false, so any list-based overload fails as soon as its list holds a
        /// simple screen.
        /// </summary>
        private GraphicsDVIPortInfo _graphicsDviInf;//虚拟图像有效区域信息。 

        /// <summary>
        /// Returns the same dictionary instance every time, so a reference held by a caller is
        /// cleared and refilled by the next list-based calculation on this instance.
        /// </summary>
        public Dictionary<int, List<ScanBoardRegionInfo>> LastScreenScanBdRegion
        {
            get { return _lastScreenScanBdRegion; }
        }
        /// <summary>
        /// Keys are positions in the screen list of the last call, and only simple, standard and
        /// complex screens get a key. Simple screens map to their computed boards before zoom,
        /// standard screens to the original objects of their kept boards, and complex screens to
        /// the screen's own board list instance.
        /// </summary>
        Dictionary<int, List<ScanBoardRegionInfo>> _lastScreenScanBdRegion = new Dictionary<int, List<ScanBoardRegionInfo>>(); 

        /// <summary>
        /// Stays at -1 until DealLeaveBlackRegion first finds leftover boards. It then holds that
        /// pass's leftover count and is not reset anywhere on this instance.
        /// </summary>
        private int _allLeave = -1;

        public HardwareDistributionCaculator( GraphicsDVIPortInfo graphicsDviInf )
        {
            // The description is stored by reference and not checked here; a null value only shows
            // up later as a false result from the simple-screen path.
            this._graphicsDviInf = graphicsDviInf;
        }

        #region 简单屏
        /// <summary>
        /// 功能：根据图像有效信息计算简单屏中各个相关硬件的分布状态。
        /// </summary>
        /// <param name="scanBdRegionList">输出：扫描板对应的区域信息。</param>
        /// <returns>返回：True：计算成功；False：计算失败。</returns>
        public bool GetSenderAllRegionInfo( SimpleLEDDisplayInfo simplyLedInf, out List<ScanBoardRegionInfo> scanBdRegionList )
        {
            List<SenderDVIRegionInfo> dviRegionList = null;
            List<SenderPortRegionInfo> portRegionList = null;

            // The out list stays null when the graphics description is missing, so a caller that
            // gets false must not read it.
            scanBdRegionList = null;
            if( this._graphicsDviInf == null )
            {
                return false;
            }

            // The screen's pixel rectangle is the board count times the pixels per board in each
            // direction, placed at the screen's X and Y. For example, 4 board columns of 64 pixels
            // at X 100 give a rectangle from X 100 with width 256.
            Rectangle scrRect = new Rectangle();
            scrRect.X = simplyLedInf.X;
            scrRect.Y = simplyLedInf.Y;
            scrRect.Width = simplyLedInf.ScanBdCols * simplyLedInf.PixelColsInScanBd;
            scrRect.Height = simplyLedInf.ScanBdRows * simplyLedInf.PixelRowsInScanBd;

            //【1】. 计算发送卡 DVI 口与当前屏体图像区域相交的矩形区域信息。
            dviRegionList = new List<SenderDVIRegionInfo>();

            // The graphics area is split into equal DVI cells. Integer division drops any
            // remainder, so a width of 1921 over 2 columns gives cells 960 wide. Convert.ToUInt16
            // throws OverflowException if a cell size leaves the ushort range.
            ushort gWidthInDvi=Convert.ToUInt16(_graphicsDviInf.GraphicsWidth / _graphicsDviInf.DviPortCols);
            ushort gHeightInDvi=Convert.ToUInt16(_graphicsDviInf.GraphicsHeight / _graphicsDviInf.DviPortRows);
            
            Rectangle gRectInDvi = new Rectangle();
            gRectInDvi.Width = gWidthInDvi;
            gRectInDvi.Height = gHeightInDvi;
            Rectangle intersectRect=new Rectangle ();
            Rectangle oDVIIntersectscr = new Rectangle();

            // The DVI grid is walked row by row, and each cell's origin is its index times the
            // cell size.
            for( int rowIndex = 0; rowIndex < _graphicsDviInf.DviPortRows; rowIndex++ )
            {
                for( int colIndex = 0; colIndex < _graphicsDviInf.DviPortCols; colIndex++ )
                {
                    gRectInDvi.X = colIndex * gWidthInDvi;
                    gRectInDvi.Y = rowIndex * gHeightInDvi;

                    if( gRectInDvi.IntersectsWith( scrRect ) )
                    {
                        // Only cells that overlap the screen get an entry, and the overlap is
                        // stored relative to the cell's own origin. For example, a screen spanning
                        // 800 to 1200 and a cell spanning 960 to 1920 overlap at 960 with width
                        // 240, so the entry gets X 0 and width 240.
                        intersectRect = Rectangle.Intersect( gRectInDvi, scrRect );

                        // The first overlapping cell met in row-major order is kept in
                        // oDVIIntersectscr.
                        if( dviRegionList.Count == 0 )
                        {
                            oDVIIntersectscr = intersectRect;
                        }

                        SenderDVIRegionInfo gInf = new SenderDVIRegionInfo();
                        gInf.SenderIndex = simplyLedInf.SenderIndex;
                        gInf.X = Convert.ToUInt16( intersectRect.X - gRectInDvi.X );
                        gInf.Y = Convert.ToUInt16( intersectRect.Y - gRectInDvi.Y );
                        gInf.Width = Convert.ToUInt16( intersectRect.Width );
                        gInf.Height = Convert.ToUInt16( intersectRect.Height );
                        dviRegionList.Add( gInf );
                    }
                }
            }

            //【2】. 计算各个端口信息。
            scanBdRegionList = new List<ScanBoardRegionInfo>();
            portRegionList = new List<SenderPortRegionInfo>();

            // Ports are numbered 0 up to PortCols times PortRows minus one. Each port's board
            // range and connection type come from GetPortScanBoardInfo.
            int totalPortCount = simplyLedInf.PortCols * simplyLedInf.PortRows;
            for( int portIndex = 0; portIndex < totalPortCount; portIndex++ )
            {
                SenderPortRegionInfo gInf = new SenderPortRegionInfo();
                gInf.SenderIndex = simplyLedInf.SenderIndex;
                SimpleLEDDisplayInfo.PortScanBoardInfo oPortInf = simplyLedInf.GetPortScanBoardInfo( portIndex );
                gInf.PortIndex = oPortInf.PortIndex;
                // The port rectangle is in pixels relative to the screen, and the end column and
                // row numbers are exclusive. Begin column 2 and end column 4 with 64 pixels per
                // board give X 128 and width 128.
                gInf.X = Convert.ToUInt16( oPortInf.ScanBdBegColNo * simplyLedInf.PixelColsInScanBd );
                gInf.Y = Convert.ToUInt16( oPortInf.ScanBdBegRowNo * simplyLedInf.PixelRowsInScanBd );
                gInf.Width = Convert.ToUInt16( ( oPortInf.ScanBdEndColNo - oPortInf.ScanBdBegColNo ) * simplyLedInf.PixelColsInScanBd );
                gInf.Height = Convert.ToUInt16( ( oPortInf.ScanBdEndRowNo - oPortInf.ScanBdBegRowNo ) * simplyLedInf.PixelRowsInScanBd );
                
                //【3】. 计算端口中扫描板的信息。
                int colsCount=oPortInf.ScanBdEndColNo-oPortInf.ScanBdBegColNo;
                int rowsCount=oPortInf.ScanBdEndRowNo-oPortInf.ScanBdBegRowNo;
                
                for (int rowIndex = 0; rowIndex < rowsCount; rowIndex++)
                {
                    for( int colIndex = 0; colIndex < colsCount; colIndex++ )
                    {
                        ScanBoardRegionInfo oScBdInf = new ScanBoardRegionInfo();
                        oScBdInf.SenderIndex = simplyLedInf.SenderIndex;
                        oScBdInf.PortIndex = oPortInf.PortIndex;
                        // XInPort and YInPort give the board offset inside its port. X and Y add
                        // the port offset and the screen position. For example, column 1 of 64
                        // pixels gives XInPort 64, and with port X 128 and screen X 100 the board
                        // gets X 292.
                        oScBdInf.XInPort = Convert.ToUInt16( colIndex * simplyLedInf.PixelColsInScanBd);
                        oScBdInf.YInPort = Convert.ToUInt16( rowIndex * simplyLedInf.PixelRowsInScanBd);
                        oScBdInf.Width = simplyLedInf.PixelColsInScanBd;
                        oScBdInf.Height = simplyLedInf.PixelRowsInScanBd;
                        oScBdInf.X = Convert.ToUInt16( oScBdInf.XInPort + gInf.X + simplyLedInf.X );
                        oScBdInf.Y =Convert.ToUInt16( oScBdInf.YInPort + gInf.Y + simplyLedInf.Y );
                        #region  根据硬件连接信息，取得特定扫描板的编号信息。
                        // ConnectIndex is the board's place in the port's serpentine chain. A
                        // connection type not listed below leaves it at its default value.
                        switch( oPortInf.ConnectType )
                        {
                            //扫描板从左开始，从上往下排序
                            case ScanBoardConnectType.RightDown: //根据行列交错来确定扫描号,用于扫描板放置的缺陷,扫描板放置方向是从上往下.
                                {
                                    // Rows are numbered left to right on even rows and right to
                                    // left on odd rows. With 3 columns, row 0 gives 0, 1, 2 and
                                    // row 1 gives 5, 4, 3 for columns 0, 1, 2.
                                    if( rowIndex % 2 == 0 )
                                    {
                                        oScBdInf.ConnectIndex = Convert.ToUInt16( rowIndex * colsCount + colIndex );
                                    }
                                    else
                                    {
                                        oScBdInf.ConnectIndex = Convert.ToUInt16( rowIndex * colsCount + colsCount - colIndex - 1 );
                                    }
                                    break;
                                }
                            //扫描板从左开始，从下往上排序
                            case ScanBoardConnectType.RightUp: //根据行列交错来确定扫描号,用于扫描板放置的缺陷,扫描板放置方向是从下往上.
                                {
                                    // This is the same snake counted from the bottom row upward.
                                    // With 2 rows and 3 columns, the bottom row (rowIndex 1) gives
                                    // 0, 1, 2 and the top row gives 5, 4, 3 for columns 0, 1, 2.
                                    if( ( rowsCount - rowIndex - 1 ) % 2 == 0 )
                                    {
                                        oScBdInf.ConnectIndex = Convert.ToUInt16( ( rowsCount - rowIndex - 1 ) * colsCount + colIndex );
                                    }
                                    else
                                    {
                                        oScBdInf.ConnectIndex = Convert.ToUInt16( ( rowsCount - rowIndex - 1 ) * colsCount + colsCount - colIndex - 1 );
                                    }
                                    break;
                                }
                            //扫描板从右开始，从上往下排序
                            case ScanBoardConnectType.LeftDown:
                                {
                                    // This mirrors RightDown, so even rows start at the right.
                                    // With 3 columns, row 0 column 0 gets 2 and row 1 column 0
                                    // gets 3.
                                    if( rowIndex % 2 == 0 )
                                    {
                                        oScBdInf.ConnectIndex = Convert.ToUInt16( rowIndex * colsCount + colsCount - colIndex - 1 );
                                    }
                                    else
                                    {
                                        oScBdInf.ConnectIndex = Convert.ToUInt16( rowIndex * colsCount + colIndex );
                                    }
                                    break;
                                }
                            //扫描板从右开始，从下往上排序
                            case ScanBoardConnectType.LeftUp:
                                {
                                    // The bottom row is numbered from the right and each row above
                                    // reverses direction. With 2 rows and 3 columns, bottom row
                                    // column 2 gets 0 and top row column 2 gets 3.
                                    if( ( rowsCount - rowIndex - 1 ) % 2 == 0 )
                                    {
                                        oScBdInf.ConnectIndex = Convert.ToUInt16( ( rowsCount - rowIndex - 1 ) * colsCount + colsCount - colIndex - 1 );
                                    }
                                    else
                                    {
                                        oScBdInf.ConnectIndex = Convert.ToUInt16( ( rowsCount - rowIndex - 1 ) * colsCount + colIndex );
                                    }
                                    break;
                                }
                            //扫描板从上开始，从左到右排序
                            case ScanBoardConnectType.DownRight:
                                {
                                    // Numbering runs down columns: even columns go top to bottom
                                    // and odd columns bottom to top. With 2 rows, column 0 gives 0
                                    // and 1, and column 1 gives 3 at row 0 and 2 at row 1.
                                    if( colIndex % 2 == 0 )
                                    {
                                        oScBdInf.ConnectIndex = Convert.ToUInt16( colIndex * rowsCount + rowIndex );
                                    }
                                    else
                                    {
                                        oScBdInf.ConnectIndex = Convert.ToUInt16( colIndex * rowsCount + rowsCount - rowIndex - 1 );
                                    }
                                    break;
                                }
                            //扫描板从上开始，从右到左排序
                            case ScanBoardConnectType.DownLeft:
                                {
                                    // This is column-major like DownRight but starts at the
                                    // rightmost column. With 3 columns and 2 rows, column 2 gives
                                    // 0 and 1, and column 1 gives 3 and 2 for rows 0 and 1.
                                    if( ( colsCount - colIndex - 1 ) % 2 == 0 )
                                    {
                                        oScBdInf.ConnectIndex = Convert.ToUInt16( ( colsCount - colIndex - 1 ) * rowsCount + rowIndex );
                                    }
                                    else
                                    {
                                        oScBdInf.ConnectIndex = Convert.ToUInt16( ( colsCount - colIndex - 1 ) * rowsCount + rowsCount - rowIndex - 1 );
                                    }
                                    break;
                                }
                            //扫描板从下开始，从左到右排序
                            case ScanBoardConnectType.UpRight:
                                {
                                    // Even columns are numbered bottom to top. With 2 rows, column
                                    // 0 row 1 gives 0 and row 0 gives 1, while column 1 row 0
                                    // gives 2.
                                    if( colIndex % 2 == 0 )
                                    {
                                        oScBdInf.ConnectIndex = Convert.ToUInt16( colIndex * rowsCount + rowsCount - rowIndex - 1 );
                                    }
                                    else
                                    {
                                        oScBdInf.ConnectIndex = Convert.ToUInt16( colIndex * rowsCount + rowIndex );
                                    }
                                    break;
                                }
                            //扫描板从下开始，从右到左排序
                            case ScanBoardConnectType.UpLeft:
                                {
                                    // This starts at the rightmost column at its bottom board.
                                    // With 3 columns and 2 rows, column 2 row 1 gets 0 and column
                                    // 1 row 1 gets 3.
                                    if( ( colsCount - colIndex - 1 ) % 2 == 0 )
                                    {
                                        oScBdInf.ConnectIndex = Convert.ToUInt16( ( colsCount - colIndex - 1 ) * rowsCount + rowsCount - rowIndex - 1 );
                                    }
                                    else
                                    {
                                        oScBdInf.ConnectIndex = Convert.ToUInt16( ( colsCount - colIndex - 1 ) * rowsCount + rowIndex );
                                    }
                                    break;
                                }
                        }
                        #endregion

                        // Boards are appended by port, then row, then column, so list order is not
                        // ConnectIndex order.
                        scanBdRegionList.Add( oScBdInf );
                    }
                }

                portRegionList.Add( gInf );
            }

            // Any non-null graphics description yields true, including when no ports or boards
            // were produced.
            return true;
        }
        #endregion

        #region 标准屏
        /// <summary>
        /// 功能：根据图像有效信息计算标准屏中各个相关硬件的分布状态。
        /// </summary>
        /// <param name="scanBdRegionList">输出：扫描板对应的区域信息。</param>
        /// <returns>返回：True：计算成功；False：计算失败。</returns>
        public bool GetSenderAllRegionInfo( List<StandardLEDDisplayInfo> standardLedInfo, out List<SenderDVIRegionInfo> dviRegionList, out List<SenderPortRegionInfo> portRegionList, out List<ScanBoardRegionInfo> scanBdRegionList )
        {
            dviRegionList = null;
            portRegionList = null;
            scanBdRegionList = null;

            return true;
        }
        #endregion

        #region 多层 Mapping
        /// <summary>
        /// 功能：根据图像有效信息计算复杂屏中各个相关硬件的分布状态。
        /// </summary>
        /// <param name="scanBdRegionList">输出：扫描板对应的区域信息。</param>
        /// <returns>返回：True：计算成功；False：计算失败。</returns>
        public bool GetSenderAllRegionInfo( List<ComplexLEDDisplayInfo> standardLedInfo, out List<SenderDVIRegionInfo> dviRegionList, out List<SenderPortRegionInfo> portRegionList, out List<ScanBoardRegionInfo> scanBdRegionList )
        {
            dviRegionList = null;
            portRegionList = null;
            scanBdRegionList = null;

            return true;
        }
        #endregion

        #region 通用
        private List<ScreenPortAreaInfo> Get1600AreaInfo(List<ILEDDisplayInfo> ledDisplayList)
        {
            // The screens' port area lists are concatenated in screen-list order. The list created
            // inside the loop is only a placeholder that the out argument replaces.
            List<ScreenPortAreaInfo> scProAreaInfoList = new List<ScreenPortAreaInfo>();
            foreach (ILEDDisplayInfo item in ledDisplayList)
            {
                List<ScreenPortAreaInfo> areaInfolList = new List<ScreenPortAreaInfo>();
                item.GetPortAreaInfo(out areaInfolList);
                scProAreaInfoList.AddRange(areaInfolList);
            }
            return scProAreaInfoList;
        }
        /// <summary>
        /// 功能：根据图像有效信息计算屏幕中各个相关硬件的分布状态。
        /// </summary>
        /// <param name="ledDisplayList">输入：屏体列表</param>
        /// <param name="dviRegionList">输出：DVI 对应的区域信息</param>
        /// <param name="portRegionList">输出：端口对应的区域信息</param>
        /// <param name="scanBdRegionList">输出：扫描板对应的区域信息</param>
        /// <returns>返回：True：计算成功；False：计算失败</returns>
        public bool GetSenderAllRegionInfo( List<ILEDDisplayInfo> ledDisplayList, out List<SenderDVIRegionInfo> dviRegionList, out List<SenderDVIRegionInfo> realDviRegionList, out List<SenderPortRegionInfo> portRegionList, out List<ScanBoardRegionInfo> scanBdRegionList )
        {
            // All outputs are allocated before any failure can occur, so a false return leaves
            // empty lists rather than nulls.
            dviRegionList = new List<SenderDVIRegionInfo>();
            portRegionList = new List<SenderPortRegionInfo>();
            scanBdRegionList = new List<ScanBoardRegionInfo>();
            realDviRegionList = new List<SenderDVIRegionInfo>();

            // Clearing is needed because GetAllScanBoardAndGroupByScreen adds keys with
            // Dictionary.Add, which throws on a key already present.
            _lastScreenScanBdRegion.Clear();
            // scanBdRegionList receives zoomed clones, while the dictionary keeps the screens'
            // unzoomed boards.
            bool bRet = GetAllScanBoardAndGroupByScreen( ledDisplayList, ref scanBdRegionList ,ref _lastScreenScanBdRegion);
            if( !bRet )
            {
                return false;
            }

            //根据发送卡索引对扫描板进行分组并计算每张发送卡对应的区域信息。
            Dictionary<byte, List<ScanBoardRegionInfo>> scanBdGroup = new Dictionary<byte, List<ScanBoardRegionInfo>>();
            // Grouping keeps references rather than copies. The XInPort and YInPort values written
            // later by GetSenderAndPortRectRegion therefore land on the boards in
            // scanBdRegionList.
            GroupBySenderIndex( scanBdRegionList, out scanBdGroup );
            // dviRegionList and realDviRegionList come back as the same list instance, so changing
            // one changes the other.
            GetSenderAndPortRectRegion( scanBdGroup, out dviRegionList ,out realDviRegionList, out portRegionList);
            return true;
        }
        /// <summary>
        /// 功能：根据图像有效信息计算屏幕中各个相关硬件的分布状态。
        /// </summary>
        /// <param name="ledDisplayList">输入：屏体列表</param>
        /// <param name="dviRegionList">输出：DVI 对应的区域信息</param>
        /// <param name="portRegionList">输出：端口对应的区域信息</param>
        /// <param name="scanBdRegionList">输出：扫描板对应的区域信息</param>
        /// <returns>返回：True：计算成功；False：计算失败</returns>
        public bool GetSenderAllRegionInfo( List<ILEDDisplayInfo> ledDisplayList, out List<SenderDVIRegionInfo> dviRegionList, out List<SenderDVIRegionInfo> realDviRegionList, out List<SenderPortRegionInfo> portRegionList, out List<ScanBoardRegionInfo> scanBdRegionList,out List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            // This follows the same path as the previous overload and additionally returns the
            // screens' port area information.
            dviRegionList = new List<SenderDVIRegionInfo>();
            portRegionList = new List<SenderPortRegionInfo>();
            scanBdRegionList = new List<ScanBoardRegionInfo>();
            realDviRegionList = new List<SenderDVIRegionInfo>();
            screenPortAreaInfoList = new List<ScreenPortAreaInfo>();

            _lastScreenScanBdRegion.Clear();
            bool bRet = GetAllScanBoardAndGroupByScreen( ledDisplayList, ref scanBdRegionList, ref _lastScreenScanBdRegion );
            if( !bRet )
            {
                return false;
            }

            //根据发送卡索引对扫描板进行分组并计算每张发送卡对应的区域信息。
            Dictionary<byte, List<ScanBoardRegionInfo>> scanBdGroup = new Dictionary<byte, List<ScanBoardRegionInfo>>();
            GroupBySenderIndex( scanBdRegionList, out scanBdGroup );
            GetSenderAndPortRectRegion( scanBdGroup, out dviRegionList, out realDviRegionList, out portRegionList );

            // The area list is built from the screen objects themselves and does not depend on the
            // board lists computed above.
            screenPortAreaInfoList = Get1600AreaInfo(ledDisplayList);
            return true;
        }
    
        /// <summary>
        /// 根据图像有效信息计算屏幕中各个相关硬件的分布状态。
        /// </summary>
        /// <param name="DVIDic">发送卡上DVI的位置信息，长度为4</param>
        /// <param name="ledDisplayList">屏体列表</param>
        /// <param name="dviRegionList">输出：DVI 对应的区域信息</param>
        /// <param name="portRegionList">输出：端口对应的区域信息</param>
        /// <param name="scanBdRegionList">输出：扫描板对应的区域信息</param>
        /// <returns>返回：True：计算成功；False：计算失败</returns>
        public bool GetSenderAllRegionInfo( Dictionary<int, Point> DVIDic, List<ILEDDisplayInfo> ledDisplayList, out List<SenderDVIRegionInfo> dviRegionList, out List<SenderDVIRegionInfo> realDviRegionList, out List<SenderPortRegionInfo> portRegionList, out List<ScanBoardRegionInfo> scanBdRegionList )
        {
            // This is the DVIDic variant: DVI origins come from DVIDic, and standard screens then
            // get their in-port offsets reworked for blank or inactive boards.
            dviRegionList = new List<SenderDVIRegionInfo>();
            realDviRegionList = new List<SenderDVIRegionInfo>();
            portRegionList = new List<SenderPortRegionInfo>();
            scanBdRegionList = new List<ScanBoardRegionInfo>();

            _lastScreenScanBdRegion.Clear();
            bool bRet = GetAllScanBoardAndGroupByScreen( ledDisplayList, ref scanBdRegionList, ref _lastScreenScanBdRegion );
            if( !bRet )
            {
                return false;
            }

            //根据发送卡索引对扫描板进行分组并计算每张发送卡对应的区域信息。
            Dictionary<byte, List<ScanBoardRegionInfo>> scanBdGroup = new Dictionary<byte, List<ScanBoardRegionInfo>>();
            GroupBySenderIndex( scanBdRegionList, out scanBdGroup );
            // DVIDic needs an entry for every DVI index from 1 to 4 that occurs among the boards,
            // otherwise its indexer throws KeyNotFoundException.
            GetSenderAndPortRectRegion( true, DVIDic, scanBdGroup, out dviRegionList, out realDviRegionList, out portRegionList );
            #region 处理不足扫描板的区域
            if( ledDisplayList.Count > 0 )
            {
                foreach( ILEDDisplayInfo tempScredisplay in ledDisplayList )
                {
                    // Only standard screens take part in the adjustment below; other screen kinds
                    // are skipped.
                    StandardLEDDisplayInfo ledmdule = tempScredisplay as StandardLEDDisplayInfo;
                    if( ledmdule == null )
                    { continue; }
                    List<ScanBoardRegionInfo> tempSDRegionInfo =new List<ScanBoardRegionInfo>();
                    foreach( ScanBoardRegionInfo item in ledmdule.ScannerRegionList )
                    {
                        // Working on clones keeps SetScanBoardRegionList's DVIIndex rewrite away
                        // from the screen's own ScannerRegionList.
                        tempSDRegionInfo.Add( ( ScanBoardRegionInfo )item.Clone() );
                    }
                    // A screen with at least one board whose DVIIndex and SenderIndex are both 255
                    // goes through blank-region filling; any other screen gets the bounding-box
                    // offset shift. Both paths rewrite XInPort and YInPort on matching boards of
                    // the combined output list, and both shown helpers return true.
                    if( tempSDRegionInfo.Exists( s => s.DVIIndex == 255 && s.SenderIndex == 255) )
                    {
                        if( !SetScanBoardRegionList(ref tempSDRegionInfo, ref scanBdRegionList) )
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if( !SetScanBoardRegionListBlack( ref tempSDRegionInfo, ref scanBdRegionList ) )
                        {
                            return false;
                        }
                    }
                    // Only the first screen in the list moves DVI origins. Later standard screens
                    // still go through the in-port pass above.
                    if( tempScredisplay != ledDisplayList[0] )
                    { continue; }
                    foreach( SenderDVIRegionInfo sItem in dviRegionList )
                    {
                        SenderDVIRegionInfo tempSenderDVI = sItem;
                        // This runs only when the first screen in the list is this standard
                        // screen, so the cast below succeeds.
                        var findRegedin = ((StandardLEDDisplayInfo)ledDisplayList[0]).ScannerRegionList.Where( x => x.DVIIndex== tempSenderDVI.DVIIndex ); //第一屏的扫描板区域
                        // Among the first screen's active boards on this DVI, one query takes the
                        // smallest row and the other the smallest column. That row and column form
                        // a reference cell, which may hold a board of another DVI or an inactive
                        // board.
                        var temscalicol = findRegedin.Where(x=>x.SenderIndex!=255).OrderBy( x => x.RowIndexInScreen ).FirstOrDefault();
                        var temscalirow = findRegedin.Where(x=>x.SenderIndex!=255).OrderBy( x => x.ColIndexInScreen ).FirstOrDefault();
                        if(temscalirow!=null && temscalicol!=null)
                        {
                            int regiony=temscalicol.RowIndexInScreen;
                            int regionx=temscalirow.ColIndexInScreen;
                            // The reference board is looked up across the whole screen, not just
                            // this DVI.
                            ScanBoardRegionInfo region=((StandardLEDDisplayInfo)ledDisplayList[0]).ScannerRegionList.Where(x=>x.RowIndexInScreen==regiony &&x.ColIndexInScreen==regionx).FirstOrDefault();
                            var hlist = findRegedin.Where( x => x.RowIndexInScreen == region.RowIndexInScreen && x.ColIndexInScreen < region.ColIndexInScreen );
                            // The new X is the DVIDic origin plus the widths of this DVI's boards
                            // to the left of the reference cell in its row. For example, origin 0
                            // with two 64-pixel boards to the left gives 128. Y is built the same
                            // way from heights above it in its column.
                            int rx = tempSenderDVI.X;
                            foreach( ScanBoardRegionInfo lastregion in hlist )
                            {
                                rx = rx + lastregion.Width;
                            }
                            var vlist = findRegedin.Where( x => x.ColIndexInScreen == region.ColIndexInScreen && x.RowIndexInScreen < region.RowIndexInScreen );
                            int ry = tempSenderDVI.Y;
                            foreach( ScanBoardRegionInfo lastregion in vlist )
                            {
                                ry = ry + lastregion.Height;
                            }
                            // sItem is the same object held in dviRegionList, so the move shows in
                            // the returned list.
                            sItem.X = (ushort)rx;
                            sItem.Y = (ushort)ry;
                        }
                    }
                }
            }
            #endregion
            return true;
        }
        #region 处理屏体时，将扫描板区域补齐。
        private bool SetScanBoardRegionListBlack(ref List<ScanBoardRegionInfo> scanBdRegionList,ref List<ScanBoardRegionInfo> dirscanBdRegionList)
        {
            // Boards are split by DVI 1 to 4 into two sets: every board (dviN) and only boards
            // whose SenderIndex is not 255 (odviN). Boards on any other DVI index are ignored.
            List<ScanBoardRegionInfo> odvi1 = new List<ScanBoardRegionInfo>();
            List<ScanBoardRegionInfo> odvi2 = new List<ScanBoardRegionInfo>();
            List<ScanBoardRegionInfo> odvi3 = new List<ScanBoardRegionInfo>();
            List<ScanBoardRegionInfo> odvi4 = new List<ScanBoardRegionInfo>();

            List<ScanBoardRegionInfo> dvi1 = new List<ScanBoardRegionInfo>();
            List<ScanBoardRegionInfo> dvi2 = new List<ScanBoardRegionInfo>();
            List<ScanBoardRegionInfo> dvi3 = new List<ScanBoardRegionInfo>();
            List<ScanBoardRegionInfo> dvi4 = new List<ScanBoardRegionInfo>();

            foreach( ScanBoardRegionInfo item in scanBdRegionList )
            {
                if (item.DVIIndex == 1)
                {
                    if (item.SenderIndex != 255)
                    {
                        odvi1.Add((ScanBoardRegionInfo)item.Clone());
                    }
                    dvi1.Add((ScanBoardRegionInfo)item.Clone());
                }
                else if (item.DVIIndex == 2)
                {
                    if (item.SenderIndex != 255)
                    {
                        odvi2.Add((ScanBoardRegionInfo)item.Clone());
                    }
                    dvi2.Add((ScanBoardRegionInfo)item.Clone());
                }
                else if (item.DVIIndex == 3)
                {
                    if (item.SenderIndex != 255)
                    {
                        odvi3.Add((ScanBoardRegionInfo)item.Clone());
                    }
                    dvi3.Add((ScanBoardRegionInfo)item.Clone());
                }
                else if (item.DVIIndex == 4)
                {
                    if (item.SenderIndex != 255)
                    {
                        odvi4.Add((ScanBoardRegionInfo)item.Clone());
                    }
                    dvi4.Add((ScanBoardRegionInfo)item.Clone());
                }
                else { continue; }
            }

            // GetScanBoardRegion returns an all-zero rectangle for an empty list, so a DVI with no
            // boards contributes zeros to the differences below.
            Rectangle DVIregion1 = GetScanBoardRegion( dvi1 );
            Rectangle DVIregion2 = GetScanBoardRegion( dvi2 );
            Rectangle DVIregion3 = GetScanBoardRegion( dvi3 );
            Rectangle DVIregion4 = GetScanBoardRegion( dvi4 );
            Rectangle Odvi1point = GetScanBoardRegion( odvi1 );
            Rectangle Odvi2point = GetScanBoardRegion( odvi2 );
            Rectangle Odvi3point = GetScanBoardRegion( odvi3 );
            Rectangle Odvi4point = GetScanBoardRegion( odvi4 );

            // The shift applies to every board in the combined list that carries a DVI index from
            // 1 to 4, including boards from other screens. Boards with any other index are left
            // unchanged.
            foreach( ScanBoardRegionInfo item in dirscanBdRegionList )
            {
                switch( item.DVIIndex )
                {
                    case 1:
                        // The shift is the gap between the all-board box and the active-board box.
                        // For example, an all-board box at X 0 and an active box at X 128 add 128
                        // to XInPort. Math.Abs makes the order of subtraction irrelevant.
                        item.XInPort = ( ushort )( item.XInPort + Math.Abs( DVIregion1.X - Odvi1point.X ) );
                        item.YInPort = ( ushort )( item.YInPort + Math.Abs( Odvi1point.Y - DVIregion1.Y ) );
                        break;
                    case 2:
                        item.XInPort = ( ushort )( item.XInPort + Math.Abs( DVIregion2.X - Odvi2point.X ) );
                        item.YInPort = ( ushort )( item.YInPort + Math.Abs( Odvi2point.Y - DVIregion2.Y ) );
                        break;
                    case 3:
                        item.XInPort = ( ushort )( item.XInPort + Math.Abs( DVIregion3.X - Odvi3point.X ) );
                        item.YInPort = ( ushort )( item.YInPort + Math.Abs( Odvi3point.Y - DVIregion3.Y ) );
                        break;
                    case 4:
                        item.XInPort = ( ushort )( item.XInPort + Math.Abs( DVIregion4.X - Odvi4point.X ) );
                        item.YInPort = ( ushort )( item.YInPort + Math.Abs( Odvi4point.Y - DVIregion4.Y ) );
                        break;
                }
            }
            // No failure path exists here, so the caller's false branch is never taken for this
            // helper.
            return true;
        }
        private bool SetScanBoardRegionList(ref List<ScanBoardRegionInfo> scanBdRegionList,ref List<ScanBoardRegionInfo> dirscanBdRegionList )
        {
            // Inactive boards, those with sender 255, are moved to DVI 0xFF so that they fall
            // outside every DVI group below. This changes only the clones passed in.
            foreach( ScanBoardRegionInfo item in scanBdRegionList )
            {
                if( item.SenderIndex == 255 )
                {
                    item.DVIIndex = 0xFF;
                }
            }
            List<ScanBoardRegionInfo> dvi1 = new List<ScanBoardRegionInfo>();
            List<ScanBoardRegionInfo> dvi2 = new List<ScanBoardRegionInfo>();
            List<ScanBoardRegionInfo> dvi3 = new List<ScanBoardRegionInfo>();
            List<ScanBoardRegionInfo> dvi4 = new List<ScanBoardRegionInfo>();
            // Only active boards on DVI 1 to 4 are grouped, as clones.
            foreach( ScanBoardRegionInfo item in scanBdRegionList )
            {
                if( item.SenderIndex == 255 ) { continue; }
                else if( item.DVIIndex == 1 )
                {
                    dvi1.Add( ( ScanBoardRegionInfo )item.Clone() );
                }
                else if( item.DVIIndex == 2 )
                {
                    dvi2.Add( ( ScanBoardRegionInfo )item.Clone() );
                }
                else if( item.DVIIndex == 3 )
                {
                    dvi3.Add( ( ScanBoardRegionInfo )item.Clone() );
                }
                else if( item.DVIIndex == 4 )
                {
                    dvi4.Add( ( ScanBoardRegionInfo )item.Clone() );
                }
                else { continue; }
            }
            List<List<ScanBoardRegionInfo>> alldvi = new List<List<ScanBoardRegionInfo>>();
            alldvi.Add( dvi1 );
            alldvi.Add( dvi2 );
            alldvi.Add( dvi3 );
            alldvi.Add( dvi4 );
            // The blank set holds the boards of the whole list, including active ones, whose
            // rectangles lie inside none of the four DVI bounding boxes.
            List<ScanBoardRegionInfo> allblankRec = GetLeaveBlackRegionInfo( scanBdRegionList, dvi1, dvi2, dvi3, dvi4 );//得到空余的区域
            foreach( List<ScanBoardRegionInfo> dviitem in alldvi )
            {
                // A DVI without active boards has no box to fill around, so it is skipped.
                if( dviitem == null || dviitem.Count == 0 )
                { continue; }
                Rectangle Odvi1point = GetScanBoardRegion( dviitem );

                bool topexit = false;
                bool leftexit = false;
                bool cornerexit = false;
                Rectangle blankcorner = new Rectangle();
                Rectangle blankleft = new Rectangle();
                Rectangle blanktop = new Rectangle();
                // Candidates are sorted relative to the group box's top-left corner: left means
                // left of it and not above, top means above it and not to the left, and corner
                // means both above and to the left.
                List<ScanBoardRegionInfo> blankleftlist =allblankRec.FindAll( s => ( s.X < Odvi1point.X && s.Y >= ( Odvi1point.Y ) ) );
                List<ScanBoardRegionInfo> blanktoplist = allblankRec.FindAll( s => ( s.Y < Odvi1point.Y && s.X >= ( Odvi1point.X ) ) );
                List<ScanBoardRegionInfo> blankcornerlist = allblankRec.FindAll( s => ( s.X< Odvi1point.X && s.Y < Odvi1point.Y ) );
                // Left candidates all have Y at or below the box top. The Min test therefore
                // passes only when some candidate starts exactly at the box's top Y, and the left
                // strip is then kept only if it is at least as tall as the box.
                if( blankleftlist != null && blankleftlist.Count > 0 && Odvi1point.Y >= blankleftlist.Min( s => s.Y ) )
                {
                    leftexit = GetRegionFromEdgeBlankScanBoardList( blankleftlist, out blankleft );
                    if( blankleft.Height < Odvi1point.Height )
                    { leftexit = false; }
                }
                // The top strip follows the same rule: some candidate must start exactly at the
                // box's left X, and the strip must be at least as wide as the box.
                if( blanktoplist != null && blanktoplist.Count > 0 && Odvi1point.X >= blanktoplist.Min( s => s.X ) )
                {
                    topexit = GetRegionFromEdgeBlankScanBoardList( blanktoplist, out blanktop );
                    if( blanktop.Width < Odvi1point.Width )
                    { topexit = false; }
                }
                // Corner candidates are accepted without any size check.
                cornerexit = GetRegionFromEdgeBlankScanBoardList( blankcornerlist, out blankcorner );

                Rectangle rec = GetRealBlankRegionFromBlankScanBoardList( cornerexit, topexit, leftexit, blankcorner, blanktop, blankleft );

                // The group's top-left corner is the origin for each board's offset inside the
                // group.
                int ScanBoardRegionx = dviitem.Min( s => s.X );
                int ScanBoardRegiony = dviitem.Min( s => s.Y );
                foreach( ScanBoardRegionInfo one in dviitem )
                {
                    // Boards are matched on X, Y, DVI index, width and height. The target list
                    // holds zoomed clones, so a board whose zoom changed its position finds no
                    // match and keeps its old values.
                    ScanBoardRegionInfo sbinfo = dirscanBdRegionList.Find( s => ( s.X == one.X && s.Y == one.Y && s.DVIIndex == one.DVIIndex && s.Width == one.Width && s.Height == one.Height ) );
                    if( sbinfo == null )
                    { continue; }

                    // The in-port position is the offset inside the group plus the blank
                    // rectangle's right edge, or bottom edge for Y. For example, group X 128,
                    // board X 192 and a blank with X 0 and width 128 give XInPort 192.
                    sbinfo.XInPort = ( ushort )( one.X - ScanBoardRegionx + ( rec.X + rec.Width ) );
                    sbinfo.YInPort = ( ushort )( one.Y - ScanBoardRegiony + ( rec.Y + rec.Height ) );
                }
            }
            return true;
        }
        /// <summary>
        /// 输入的参数必须已经得到最小的一个扫描板区域，保证给出扫描板与这块空白区域之间的相对位置关系。
        /// 在这里只考虑处理扫描板的区域补齐，补齐后用于计算错误扫描板对于屏体的影响。
        /// </summary>
        /// <param name="blankRegLis">一个端口内的扫描板区域列表</param>
        /// <param name="blankReg">输出：这一组排序的扫描板区域列表表示的空白区域</param>
        /// <returns>输出空白区域是否存在</returns>
        private bool GetRegionFromEdgeBlankScanBoardList( List<ScanBoardRegionInfo> blankRegLis, out Rectangle blankReg )
        {
            int recx;
            int recy;
            // The method empties the list it is given; callers pass fresh FindAll results, so the
            // shared blank list stays intact. Only Width and Height of blankReg are accumulated,
            // and its X and Y stay 0.
            blankReg = new Rectangle();
            if( blankRegLis == null || blankRegLis.Count == 0 )
            { return false; }
            recx = 0;
            recy = 0;
            int countx = 0;
            int county = 0;
            ScanBoardRegionInfo boardregion=null;
            Rectangle oldblankReg = new Rectangle();
            // Tracking starts at the smallest X and smallest Y of all candidates, with zero size.
            oldblankReg.X = blankRegLis.Min(s => s.X);
            oldblankReg.Y = blankRegLis.Min(s => s.Y);
            blankRegLis.Remove(boardregion);
            // Boards 64 by 32 at (0,0), (0,32) and (64,0) are taken in that order. The first adds
            // 64 wide and 32 high, the second adds 32 high, and the third adds 64 wide, giving 128
            // by 64.
            while( blankRegLis.Count > 0 )
            {
                // The next board is the leftmost column's topmost board, so each column is
                // consumed top to bottom before the next column.
                recx = blankRegLis.Min(s => s.X);
                recy = blankRegLis.FindAll(s => s.X == recx).Min(s => s.Y);
                boardregion = blankRegLis.Find(s=>s.X==recx && s.Y==recy );
                countx = boardregion.Width + Math.Abs(oldblankReg.X - boardregion.X);
                // Width grows only when a board starts at or beyond the current right edge, so
                // boards stacked in one column do not widen the region. Height follows the same
                // rule with the bottom edge.
                if( ( oldblankReg.X + oldblankReg.Width ) <= boardregion.X )
                {
                    oldblankReg.Width = countx;
                    blankReg.Width += boardregion.Width;
                }
                county = boardregion.Height+ Math.Abs(oldblankReg.Y - boardregion.Y);
                if( ( oldblankReg.Y + oldblankReg.Height ) <= boardregion.Y )
                {
                    oldblankReg.Height = county;
                    blankReg.Height += boardregion.Height;
                }
                blankRegLis.Remove( boardregion );
            }
            return true;
        }
        private Rectangle GetRealBlankRegionFromBlankScanBoardList( bool cornerExist, bool topExist, bool leftExist, Rectangle blankCornerReg, Rectangle blankTopReg, Rectangle blankLeftReg )
        {
            // Corner alone gives a position with zero size. Top alone gives its height, and left
            // alone gives its width. Left and top together give both. Pairs that include the
            // corner take the smaller of each size. When no region exists the result is an
            // all-zero rectangle.
            Rectangle realBlankReg = new Rectangle();
            if( !cornerExist && !leftExist && topExist )
            {
                realBlankReg.X = blankTopReg.X;
                realBlankReg.Y = blankTopReg.Y;
                realBlankReg.Width = 0;
                realBlankReg.Height = blankTopReg.Height;
                return realBlankReg;
            }
            else if( !cornerExist && !topExist && leftExist )
            {
                realBlankReg.X = blankLeftReg.X;
                realBlankReg.Y = blankLeftReg.Y;
                realBlankReg.Width = blankLeftReg.Width;
                realBlankReg.Height = 0;
                return realBlankReg;
            }
            else if( cornerExist && !topExist && !leftExist )
            {
                realBlankReg.X = blankCornerReg.X;
                realBlankReg.Y = blankCornerReg.Y;
                realBlankReg.Width = 0;
                realBlankReg.Height = 0;
                return realBlankReg;
            }
            else if( cornerExist && leftExist && topExist )
            {
                realBlankReg.X = Math.Min( blankCornerReg.X, blankLeftReg.X );
                realBlankReg.Y = Math.Min( blankCornerReg.Y, blankLeftReg.Y );
                // The final X and Y come from the corner and top pair, because these two lines
                // overwrite the corner and left result.
                realBlankReg.X = Math.Min( blankCornerReg.X, blankTopReg.X );
                realBlankReg.Y = Math.Min( blankCornerReg.Y, blankTopReg.Y );
                realBlankReg.Width = Math.Min( blankCornerReg.Width, blankLeftReg.Width );
                realBlankReg.Height = Math.Min( blankCornerReg.Height, blankTopReg.Height );
                return realBlankReg;
            }
            else if( cornerExist && topExist && !leftExist )
            {
                realBlankReg.X = Math.Min( blankCornerReg.X, blankTopReg.X );
                realBlankReg.Y = Math.Min( blankCornerReg.Y, blankTopReg.Y );
                realBlankReg.Width = 0;
                realBlankReg.Height = Math.Min( blankCornerReg.Height, blankTopReg.Height );
                return realBlankReg;
            }
            else if( cornerExist && !topExist && leftExist )
            {
                realBlankReg.X = Math.Min( blankCornerReg.X, blankLeftReg.X );
                realBlankReg.Y = Math.Min( blankCornerReg.Y, blankLeftReg.Y );
                realBlankReg.Width = Math.Min( blankCornerReg.Width, blankLeftReg.Width );
                realBlankReg.Height = 0;
                return realBlankReg;
            }
            else if( !cornerExist && topExist && leftExist )
            {
                realBlankReg.X = Math.Min( blankTopReg.X, blankLeftReg.X );
                realBlankReg.Y = Math.Min( blankTopReg.Y, blankLeftReg.Y );
                realBlankReg.Width = blankLeftReg.Width;
                realBlankReg.Height = blankTopReg.Height;
                return realBlankReg;
            }
            else { return realBlankReg; }
        }
        #endregion
        /// <summary>
        /// 功能：根据图像有效信息计算屏幕中各个相关硬件的分布状态。
        /// </summary>
        /// <param name="ledDisplayList">输入：屏体列表</param>
        /// <param name="dviRegionList">输出：DVI 对应的区域信息</param>
        /// <param name="realDviRegionList">输出：DVI 对应的实际区域信息</param>
        /// <returns>返回：True：计算成功；False：计算失败</returns>
        public bool GetSenderAllRegionInfo( List<ILEDDisplayInfo> ledDisplayList, out List<SenderDVIRegionInfo> dviRegionList, out List<SenderDVIRegionInfo> realDviRegionList )
        {
            // This overload computes sender DVI rectangles only. No port pass runs, so XInPort and
            // YInPort of the boards are not rewritten.
            dviRegionList = new List<SenderDVIRegionInfo>();
            realDviRegionList = new List<SenderDVIRegionInfo>();

            List<ScanBoardRegionInfo> scanBdRegionList = new List<ScanBoardRegionInfo>();
            _lastScreenScanBdRegion.Clear();
            bool bRet = GetAllScanBoardAndGroupByScreen( ledDisplayList, ref scanBdRegionList, ref _lastScreenScanBdRegion );
            if( !bRet )
            {
                return false;
            }

            //根据发送卡索引对扫描板进行分组并计算每张发送卡对应的区域信息。
            Dictionary<byte, List<ScanBoardRegionInfo>> scanBdGroup = new Dictionary<byte, List<ScanBoardRegionInfo>>();
            GroupBySenderIndex( scanBdRegionList, out scanBdGroup );
            GetSenderAndPortRectRegion( scanBdGroup, out dviRegionList, out realDviRegionList );
            return true;
        }

        /// <summary>
        /// 得到坐标系内的区域
        /// </summary>
        /// <param name="regionlist"> 一个端口内的扫描板区域列表</param>
        /// <returns>这一组扫描板区域列表表示的区域</returns>
        private Rectangle GetScanBoardRegion( List<ScanBoardRegionInfo> regionlist )
        {
            // The box spans the smallest to the largest board corner plus the first board's size,
            // which assumes boards of equal size. Boards at X 0, 64 and 128 that are 64 wide give
            // X 0 and width 192.
            Rectangle region = new Rectangle();
            if( regionlist == null || regionlist.Count == 0 )
            { return region; }
            int minX = regionlist.Min( a => a.X );
            int minY = regionlist.Min( b => b.Y );
            int maxX = regionlist.Max( c => c.X );
            int maxY = regionlist.Max( d => d.Y );

            region.X = minX;
            region.Y = minY;
            region.Width = maxX - minX + regionlist[0].Width;
            region.Height = maxY - minY + regionlist[0].Height;
            return region;
        }
        /// <summary>
        /// 功能：根据图像有效信息 计算空白区域中各个相关硬件的分布状态。
        /// </summary>
        /// <param name="allleave">输入：空白扫描板</param>
        /// <param name="dvi1">输出：DVI1对应的所有扫描板的区域信息</param>
        /// <param name="dvi2">输出：DVI2对应的所有扫描板的区域信息</param>
        /// <param name="dvi3">输出：DVI3对应的所有扫描板的区域信息</param>
        /// <param name="dvi4">输出：DVI4对应的所有扫描板的区域信息</param>
        /// <returns>返回：True：计算成功；False：计算失败</returns>
        private bool DealLeaveBlackRegion(ref List<ScanBoardRegionInfo> allleave, ref List<ScanBoardRegionInfo> dvi1, ref List<ScanBoardRegionInfo> dvi2, ref List<ScanBoardRegionInfo> dvi3, ref List<ScanBoardRegionInfo> dvi4)
        {
            // Each leftover board is moved to a DVI group and removed from allleave. The DVI boxes
            // are recomputed on every recursive pass from the grown lists, so boards placed
            // earlier widen the targets for later passes.
            Rectangle dvi1region = GetScanBoardRegion(dvi1);
            Rectangle dvi2region = GetScanBoardRegion(dvi2);
            Rectangle dvi3region = GetScanBoardRegion(dvi3);
            Rectangle dvi4region = GetScanBoardRegion(dvi4);
            List<Rectangle> dviregion = new List<Rectangle>();
            dviregion.Add(dvi1region);
            
            dviregion.Add(dvi2region);
            dviregion.Add(dvi3region);
            dviregion.Add(dvi4region);

            List<List<ScanBoardRegionInfo>> alldvi = new List<List<ScanBoardRegionInfo>>();
            alldvi.Add(dvi1);
            alldvi.Add(dvi2);
            alldvi.Add(dvi3);
            alldvi.Add(dvi4);
            for( int i = 0; i < allleave.Count; i++ )
            {
                ScanBoardRegionInfo temsca = allleave[i];

                // The board rectangle is shifted one pixel right and down before testing. In the
                // two-DVI case the DVI boxes get the same shift when compared with each other and
                // with the board.
                Rectangle temSca = new Rectangle(temsca.X + 1, temsca.Y + 1, temsca.Width, temsca.Height);

                List<int> dviindex = new List<int>();
                // sum is the number of DVI boxes the board substantially overlaps, and dviindex
                // lists those DVI numbers in ascending order.
                int sum = RegionIntersectsCount( temSca, dvi1region, dvi2region, dvi3region, dvi4region,ref dviindex );
                switch( sum )//和三个DVI均不相交的区域在硬件上显示为私发卡为0x00，扫描板为0xFF
                {
                    case 0:
                        break;
                    case 1:
                        if( dviindex[0] == 1 )
                        {
                            dvi1.Add( temsca );
                            allleave.Remove( temsca );
                            // Remove shifts the next board into position i, so stepping back keeps
                            // the loop from skipping it.
                            i--;
                        }
                        else if( dviindex[0] == 2 )
                        {
                            dvi2.Add( temsca );
                            allleave.Remove( temsca );
                            i--;

                        }
                        else if( dviindex[0] == 3 )
                        {
                            dvi3.Add( temsca );
                            allleave.Remove( temsca );
                            i--;
                        }
                        else if( dviindex[0] == 4 )
                        {
                            dvi4.Add( temsca );
                            allleave.Remove( temsca );
                            i--;

                        }
                        break;
                    case 2:
                        // DVI numbers are 1-based while dviregion and alldvi are 0-based.
                        int index1 = dviindex[0] - 1;
                        int index2 = dviindex[1] - 1;
                        // When the first DVI overlaps the second by more than half of its own
                        // width or height, the overlap's shape decides. If the DVIs meet in a wide
                        // strip, the board joins the first DVI when its own overlap with it is at
                        // least as tall as wide. Otherwise the board joins the first DVI when its
                        // overlap with it is wider than tall.
                        if( IsIntersectsWithRectangle( new Rectangle( dviregion[index1].X + 1, dviregion[index1].Y + 1, dviregion[index1].Width, dviregion[index1].Height ), new Rectangle( dviregion[index2].X + 1, dviregion[index2].Y + 1, dviregion[index2].Width, dviregion[index2].Height ) ) )
                        {
                            if( IsIntersectsWithRectangleWidthOrHeight( new Rectangle( dviregion[index1].X + 1, dviregion[index1].Y + 1, dviregion[index1].Width, dviregion[index1].Height ), new Rectangle( dviregion[index2].X + 1, dviregion[index2].Y + 1, dviregion[index2].Width, dviregion[index2].Height ) ) == 0 )
                            {
                                if( IsIntersectsWithRectangleWidthOrHeight( temSca, new Rectangle( dviregion[index1].X + 1, dviregion[index1].Y + 1, dviregion[index1].Width, dviregion[index1].Height ) ) == 1 )
                                {
                                    alldvi[index1].Add( temsca );
                                    allleave.Remove( temsca );
                                    i--;
                                }
                                else
                                {
                                    alldvi[index2].Add( temsca );
                                    allleave.Remove( temsca );
                                    i--;
                                }
                            }
                            else
                            {
                                if( IsIntersectsWithRectangleWidthOrHeight( temSca, new Rectangle( dviregion[index1].X + 1, dviregion[index1].Y + 1, dviregion[index1].Width, dviregion[index1].Height ) ) == 0 )
                                {
                                    alldvi[index1].Add( temsca );
                                    allleave.Remove( temsca );
                                    i--;
                                }
                                else
                                {
                                    alldvi[index2].Add( temsca );
                                    allleave.Remove( temsca );
                                    i--;
                                }
                            }
                        }
                        else if( IsIntersectsWithRectangle( new Rectangle( dviregion[index2].X + 1, dviregion[index2].Y + 1, dviregion[index2].Width, dviregion[index2].Height ), new Rectangle( dviregion[index1].X + 1, dviregion[index1].Y + 1, dviregion[index1].Width, dviregion[index1].Height ) ) )
                        {
                            if( IsIntersectsWithRectangleWidthOrHeight( new Rectangle( dviregion[index2].X + 1, dviregion[index2].Y + 1, dviregion[index2].Width, dviregion[index2].Height ), new Rectangle( dviregion[index1].X + 1, dviregion[index1].Y + 1, dviregion[index1].Width, dviregion[index1].Height ) ) == 0 )
                            {
                                if( IsIntersectsWithRectangleWidthOrHeight( temSca, new Rectangle( dviregion[index2].X + 1, dviregion[index2].Y + 1, dviregion[index2].Width, dviregion[index2].Height ) ) == 1 )
                                {
                                    alldvi[index2].Add( temsca );
                                    allleave.Remove( temsca );
                                    i--;
                                }
                                else
                                {
                                    alldvi[index1].Add( temsca );
                                    allleave.Remove( temsca );
                                    i--;
                                }
                            }
                            else
                            {
                                if( IsIntersectsWithRectangleWidthOrHeight( temSca, new Rectangle( dviregion[index2].X + 1, dviregion[index2].Y + 1, dviregion[index2].Width, dviregion[index2].Height ) ) == 0 )
                                {
                                    alldvi[index2].Add( temsca );
                                    allleave.Remove( temsca );
                                    i--;
                                }
                                else
                                {
                                    alldvi[index1].Add( temsca );
                                    allleave.Remove( temsca );
                                    i--;
                                }
                            }
                        }
                        else
                        {
                            // When neither DVI box overlaps the other by more than half, the board
                            // goes to the lower-numbered DVI.
                            alldvi[index1].Add( temsca );
                            allleave.Remove( temsca );
                            i--;
                        }
                        break;
                    // A board touching three or four DVI boxes ends the whole pass with false, and
                    // boards already moved stay in their new groups.
                    case 3:
                        return false;
                    case 4:
                        return false;
                }
            }
            // Leftovers trigger another pass. The first pass with leftovers records its count, and
            // a later pass that still has exactly that count returns false.
            if( allleave.Count > 0 )
            {
                if( _allLeave == -1 )
                { _allLeave = allleave.Count; }
                else
                {
                    if( _allLeave == allleave.Count ) return false;
                }
                GetLeaveBlackRegionInfo( allleave, dvi1, dvi2, dvi3, dvi4 );
                // The same lists are passed on, so the recursive pass sees every move made so far.
                return DealLeaveBlackRegion( ref allleave, ref dvi1, ref dvi2, ref dvi3, ref dvi4 );
            }         
            else  return true;
        }
        /// <summary>
        /// 计算指定矩形与列表内矩形相交个户相包括的个数
        /// </summary>
        /// <param name="recsrc"></param>
        /// <param name="dvi1"></param>
        /// <param name="dvi2"></param>
        /// <param name="dvi3"></param>
        /// <param name="dvi4"></param>
        /// <returns></returns>
        private int RegionIntersectsCount( Rectangle recsrc, Rectangle dvi1, Rectangle dvi2, Rectangle dvi3, Rectangle dvi4,ref List<int> dviindex )
        {
            // Each pair is tested in both directions because the half-size rule is measured
            // against the first argument. A small board lying fully inside a large box passes when
            // measured against the board, even though it covers little of the box.
            int sum = 0;
            dviindex = new List<int>();
            if( IsIntersectsWithRectangle( recsrc, dvi1 ) || IsIntersectsWithRectangle( dvi1, recsrc ) )
            {
                sum++;
                dviindex.Add( 1 );
            }
            if( IsIntersectsWithRectangle( recsrc, dvi2 ) || IsIntersectsWithRectangle( dvi2, recsrc ) )
            {
                sum++;
                dviindex.Add( 2 );
            }
            if( IsIntersectsWithRectangle( recsrc, dvi3 ) || IsIntersectsWithRectangle( dvi3, recsrc ) )
            {
                sum++;
                dviindex.Add( 3 );
            }
            if( IsIntersectsWithRectangle( recsrc, dvi4 ) || IsIntersectsWithRectangle( dvi4, recsrc ) )
            {
                sum++;
                dviindex.Add( 4 );
            }
            return sum;
        }
        private int IsIntersectsWithRectangleWidthOrHeight( Rectangle recsrc, Rectangle recdir )
        {
            // The overlap is computed on a local copy, since Rectangle is a value type. An overlap
            // 64 wide and 10 high gives 0; a taller or square overlap gives 1. An empty overlap,
            // with width and height both 0, also gives 1.
            int oldwidth = recsrc.Width;
            int oldheight = recsrc.Height;
            recsrc.Intersect( recdir );
            if( recsrc.Width > recsrc.Height )
            { return 0; }
            else
            {
                return 1;
            }
        }
        /// <summary>
        /// 检查两个矩形是否相交,这里处理只处理错误扫描板和某个DVI有交错面积比较大的情况，如果相等则不处理，这样可能会引起硬件显示为不同DVI出现错误扫描板。
        /// </summary>
        /// <param name="recsrc"></param>
        /// <param name="recdir"></param>
        /// <returns></returns>
        private bool IsIntersectsWithRectangle( Rectangle recsrc, Rectangle recdir )
        {
            // The overlap has to exceed half of recsrc's width or half of its height, using
            // integer halves. For a 64 by 32 recsrc, an overlap 40 wide and 10 high passes because
            // 40 is more than 32. An all-zero rectangle on either side never counts.
            int oldwidth = recsrc.Width;
            int oldheight = recsrc.Height;

            if( recsrc.IntersectsWith(recdir) && recsrc!=new Rectangle() && recdir!=new Rectangle() )
            {
                recsrc.Intersect( recdir );
                if( recsrc.IsEmpty )
                {
                    return false;
                }
                else
                {
                    if( recsrc.Width > oldwidth / 2 || recsrc.Height > oldheight / 2 )
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

            }
            else
            {
                return false;
            }
        }
        private List<ScanBoardRegionInfo> GetLeaveBlackRegionInfo( List<ScanBoardRegionInfo> allblackRegion, List<ScanBoardRegionInfo> dvi1, List<ScanBoardRegionInfo> dvi2, List<ScanBoardRegionInfo> dvi3, List<ScanBoardRegionInfo> dvi4 )
        {
            // A board is kept only when its rectangle lies inside none of the four DVI boxes; a
            // board contained in any box is skipped by the continue.
            Rectangle dvi1region = GetScanBoardRegion( dvi1 );
            Rectangle dvi2region = GetScanBoardRegion( dvi2 );
            Rectangle dvi3region = GetScanBoardRegion( dvi3 );
            Rectangle dvi4region = GetScanBoardRegion( dvi4 );
            List<ScanBoardRegionInfo> odds = new List<ScanBoardRegionInfo>();
            foreach( ScanBoardRegionInfo item in allblackRegion )
            {
                Rectangle oneblock = new Rectangle(item.X, item.Y, item.Width, item.Height);
                if( !( !dvi1region.Contains( oneblock ) && !dvi2region.Contains( oneblock ) && !dvi3region.Contains( oneblock ) ) || dvi4region.Contains( oneblock ) )
                {
                    continue;
                }
                odds.Add( item );
            }
            return odds;
        }
        //得到屏体数组。该屏体数组即为指定发送卡DVI所带的屏体
        private bool GetAllScanBoardAndGroupByScreen(List<ILEDDisplayInfo> ledDisplayList, ref List<ScanBoardRegionInfo> scanBdRegionList, ref Dictionary<int, List<ScanBoardRegionInfo>> groupScreenSbRegionDict)
        {
            // Screens are visited in list order. A false return can come only from the
            // simple-screen calculation, and any screen of another kind is skipped without a
            // dictionary entry.
            for (int i = 0; i < ledDisplayList.Count; i++)
            {
                if (ledDisplayList[i] is SimpleLEDDisplayInfo)
                {
                    SimpleLEDDisplayInfo simpleLedInf = (SimpleLEDDisplayInfo)ledDisplayList[i];
                    List<ScanBoardRegionInfo> curScreenScanBdRegionInfoList = new List<ScanBoardRegionInfo>();
                    //若该调函数返回false，则表明该屏体无扫描板，与屏体的扫描模式无关。
                    bool isSuccess = GetSenderAllRegionInfo(simpleLedInf, out curScreenScanBdRegionInfoList);
                    if (!isSuccess)
                    {
                        return false;
                    }
                    for (int j = 0; j < curScreenScanBdRegionInfoList.Count; j++)
                    {
                        // Each board is cloned before zooming, so the screen's computed list keeps
                        // the unzoomed position.
                        ScanBoardRegionInfo oScBdInf = (ScanBoardRegionInfo)curScreenScanBdRegionInfoList[j].Clone();
                        Point position = simpleLedInf.GetScreenPosition();
                        //根据屏体的缩放信息，调整某个扫描板的位置。
                        ZoomScanBoard(position, simpleLedInf.ScrAdjustParams.ScreenXZoomType, simpleLedInf.ScrAdjustParams.ScreenYZoomType, simpleLedInf.ScrAdjustParams.ScreenXScale,
                        simpleLedInf.ScrAdjustParams.ScreenYScale, ref oScBdInf);
                        scanBdRegionList.Add(oScBdInf);
                    }
                    // For simple screens the dictionary keeps the unzoomed list computed above.
                    groupScreenSbRegionDict.Add(i, curScreenScanBdRegionInfoList);
                }
                else if (ledDisplayList[i] is StandardLEDDisplayInfo)
                {
                    //采用计算屏体位置偏移量的方法；
                    StandardLEDDisplayInfo simpleLedInf = (StandardLEDDisplayInfo)ledDisplayList[i];
                    List<ScanBoardRegionInfo> curScreenScanBdRegionInfoList = new List<ScanBoardRegionInfo>();
                    // Boards are read column by column through the screen's [col, row] indexer,
                    // and each clone is zoomed before the filter below.
                    for (int j = 0; j < simpleLedInf.ScanBoardCols; j++)
                    {
                        for (int k = 0; k < simpleLedInf.ScanBoardRows; k++)
                        {
                            ScanBoardRegionInfo oScBdInf = (ScanBoardRegionInfo)simpleLedInf[j, k].Clone();
                            Point position = simpleLedInf.GetScreenPosition();
                            //根据屏体的缩放信息，调整某个扫描板的位置。
                            ZoomScanBoard(position, simpleLedInf.ScrAdjustParams.ScreenXZoomType, simpleLedInf.ScrAdjustParams.ScreenYZoomType, simpleLedInf.ScrAdjustParams.ScreenXScale,
                            simpleLedInf.ScrAdjustParams.ScreenYScale, ref oScBdInf);
                            ScanBoardRegionInfo oDestScBdInf = simpleLedInf[j, k];
                            // Boards with sender 255 are dropped, as are boards for which
                            // CustomTransform.IsDefaultScanRegion returns true. Kept boards go
                            // into the flat list as zoomed clones and into the dictionary as the
                            // original objects.
                            if( oScBdInf.SenderIndex != 255 &&  !CustomTransform.IsDefaultScanRegion( oScBdInf ) )
                            {
                                scanBdRegionList.Add( oScBdInf );
                                curScreenScanBdRegionInfoList.Add( oDestScBdInf );
                            }
                        }
                    }
                    groupScreenSbRegionDict.Add(i, curScreenScanBdRegionInfoList);
                }
                else if (ledDisplayList[i] is ComplexLEDDisplayInfo)
                {
                    //采用计算屏体位置偏移量的方法；
                    ComplexLEDDisplayInfo simpleLedInf = (ComplexLEDDisplayInfo)ledDisplayList[i];
                    // Complex screens contribute every board without filtering.
                    for (int j = 0; j < simpleLedInf.ScanBoardRegionInfoList.Count; j++)
                    {
                        ScanBoardRegionInfo oScBdInf = (ScanBoardRegionInfo)simpleLedInf.ScanBoardRegionInfoList[j].Clone();
                        Point position = simpleLedInf.GetScreenPosition();
                        //根据屏体的缩放信息，调整某个扫描板的位置。
                        ZoomScanBoard(position, simpleLedInf.ScrAdjustParams.ScreenXZoomType, simpleLedInf.ScrAdjustParams.ScreenYZoomType, simpleLedInf.ScrAdjustParams.ScreenXScale,
                        simpleLedInf.ScrAdjustParams.ScreenYScale, ref oScBdInf);
                        scanBdRegionList.Add(oScBdInf);
                    }
                    // The dictionary stores the screen's own list instance, not a copy.
                    groupScreenSbRegionDict.Add(i, simpleLedInf.ScanBoardRegionInfoList);
                }
            }

            return true;
        }

        /// <summary>
        /// 功能：将输入的扫描板信息根据其对应的发送卡索引进行排序。
        /// </summary>
        /// <param name="scanBoardInfoList">输入：扫描板信息列表</param>
        /// <param name="scanBdGroup">输出：按发送卡索引排序的扫描板分组</param>
        private void GroupBySenderIndex( List<ScanBoardRegionInfo> scanBoardInfoList, out Dictionary<byte, List<ScanBoardRegionInfo>> scanBdGroup )
        {
            // Boards keep their list order within each sender group and are stored as references,
            // not copies.
            scanBdGroup = new Dictionary<byte, List<ScanBoardRegionInfo>>();
            for( int i = 0; i < scanBoardInfoList.Count; i++ )
            {
                byte senderIndex = scanBoardInfoList[i].SenderIndex;
                ScanBoardRegionInfo oScBdInf = scanBoardInfoList[i];

                if( scanBdGroup.ContainsKey( senderIndex ) )
                {
                    List<ScanBoardRegionInfo> list = scanBdGroup[senderIndex];
                    list.Add(oScBdInf);
                }
                else
                {
                    List<ScanBoardRegionInfo> list = new List<ScanBoardRegionInfo>();
                    list.Add(oScBdInf);
                    scanBdGroup.Add(senderIndex, list);
                }
            }
        }
        //按照端口排序
        private void GroupBySenderPortIndex( List<ScanBoardRegionInfo> scanBoardInfoList, out Dictionary<byte, List<ScanBoardRegionInfo>> scanBdGroup )
        {
            // Boards are grouped by PortIndex alone. Boards on different DVIs that share a port
            // number therefore end up in the same list.
            scanBdGroup = new Dictionary<byte, List<ScanBoardRegionInfo>>();
            for( int i = 0; i < scanBoardInfoList.Count; i++ )
            {
                byte senderIndex = scanBoardInfoList[i].PortIndex;
                ScanBoardRegionInfo oScBdInf = scanBoardInfoList[i];

                if( scanBdGroup.ContainsKey( senderIndex ) )
                {
                    List<ScanBoardRegionInfo> list = scanBdGroup[senderIndex];
                    list.Add(oScBdInf);
                }
                else
                {
                    List<ScanBoardRegionInfo> list = new List<ScanBoardRegionInfo>();
                    list.Add(oScBdInf);
                    scanBdGroup.Add(senderIndex, list);
                }
            }
        }
        /// <summary>
        /// 功能：根据扫描板列表计算发送卡对应的 DVI 口部分相关区域信息。
        /// </summary>
        /// <param name="scanBdGroup">输入：按发送卡索引排序的扫描板</param>
        /// <param name="dviRegionList">输出：DVI 对应的区域信息</param>
        private void GetSenderAndPortRectRegion( Dictionary<byte, List<ScanBoardRegionInfo>> scanBdGroup, out List<SenderDVIRegionInfo> dviRegionList, out List<SenderDVIRegionInfo> realDviRegionList )
        {
            // Each sender's rectangle is the union of its boards' rectangles. A sender with boards
            // at (0,0) and (64,32), both 64 by 32, gets a rectangle 128 by 64.
            dviRegionList = new List<SenderDVIRegionInfo>();
            realDviRegionList = new List<SenderDVIRegionInfo>();

            foreach( List<ScanBoardRegionInfo> regionlist in scanBdGroup.Values )//得到所有列表中的扫描板数长度（从scanBdGroup得到的）
            {
                byte senderIndex = 0;//发送卡号
                ushort recX = 0;//最小X
                ushort recY = 0;//最小Y
                ushort recRightX = 0;//最大X
                ushort recBottomY = 0;//最大Y

                for( int i = 0; i < regionlist.Count; i++ )
                {
                    senderIndex = regionlist[i].SenderIndex;
                    if( i == 0 )
                    {
                        recX = regionlist[i].X;
                        recY = regionlist[i].Y;
                        // Convert.ToUInt16 throws OverflowException when a right or bottom edge
                        // passes 65535.
                        recRightX = Convert.ToUInt16( regionlist[i].X + regionlist[i].Width );
                        recBottomY = Convert.ToUInt16( regionlist[i].Y + regionlist[i].Height );

                    }
                    else
                    {
                        recX = Math.Min( recX, regionlist[i].X );
                        recY = Math.Min( recY, regionlist[i].Y );
                        recRightX = Math.Max( recRightX, Convert.ToUInt16( regionlist[i].X + regionlist[i].Width ) );
                        recBottomY = Math.Max( recBottomY, Convert.ToUInt16( regionlist[i].Y + regionlist[i].Height ) );
                    }
                }

                Rectangle destDVIRec = new Rectangle(recX,recY,recRightX-recX,recBottomY-recY);

                //【1】. DVI 与图像的位置偏移。
                ushort graphicsWidthInDvi = _graphicsDviInf.GraphicsWidth;
                ushort graphicsHeightInDvi = _graphicsDviInf.GraphicsHeight;

                //【2】. 计算 DVI 区域有效大小。
                Rectangle rectangele = new Rectangle(recX, recY, recRightX - recX, recBottomY - recY ); 
                SenderDVIRegionInfo gInf = new SenderDVIRegionInfo();
                gInf.SenderIndex = senderIndex;
                gInf.X = ( ushort )( rectangele.X );
                gInf.Y = ( ushort )( rectangele.Y);
                gInf.Width = ( ushort )( rectangele.Width );
                gInf.Height = ( ushort )( rectangele.Height );
                realDviRegionList.Add( gInf );
            }
            // Both outputs refer to the same list instance.
            dviRegionList = realDviRegionList;
        }
        /// <summary>
        /// 功能：根据扫描板列表计算发送卡对应的 DVI 口部分相关区域信息，并计算端口相关信息。
        /// </summary>
        /// <param name="scanBdGroup">输入：按发送卡索引排序的扫描板</param>
        /// <param name="dviRegionList">输出：DVI 对应的区域信息</param>
        /// <param name="portRegionList">输出：端口对应的区域信息</param>
        private void GetSenderAndPortRectRegion( Dictionary<byte, List<ScanBoardRegionInfo>> scanBdGroup, out List<SenderDVIRegionInfo> dviRegionList, out List<SenderDVIRegionInfo> realDviRegionList, out List<SenderPortRegionInfo> portRegionList )
        {
            // This builds the same per-sender rectangles as the two-output version, then a port
            // rectangle for each port number inside each sender.
            dviRegionList = new List<SenderDVIRegionInfo>();
            portRegionList = new List<SenderPortRegionInfo>();

            realDviRegionList = new List<SenderDVIRegionInfo>();
            foreach( List<ScanBoardRegionInfo> regionlist in scanBdGroup.Values )//得到所有列表中的扫描板数长度（从scanBdGroup得到的）
            {
                byte senderIndex = 0;//发送卡号
                ushort recX = 0;//最小X
                ushort recY = 0;//最小Y
                ushort recRightX = 0;//最大X
                ushort recBottomY = 0;//最大Y
                for (int i = 0; i < regionlist.Count; i++)
                {
                    senderIndex = regionlist[i].SenderIndex;
                    if (i == 0)
                    {
                        recX = regionlist[i].X;
                        recY = regionlist[i].Y;
                        recRightX = (ushort)(regionlist[i].X + regionlist[i].Width);
                        recBottomY = (ushort)(regionlist[i].Y + regionlist[i].Height);
                    }
                    else
                    {
                        recX = Math.Min(recX, regionlist[i].X);
                        recY = Math.Min(recY, regionlist[i].Y);
                        recRightX = Math.Max(recRightX, (ushort)(regionlist[i].X + regionlist[i].Width));
                        recBottomY = Math.Max(recBottomY, (ushort)(regionlist[i].Y + regionlist[i].Height));
                    }
                }
                Rectangle destDVIRec = new Rectangle(recX,recY,recRightX-recX,recBottomY-recY);

                //【1】. DVI 与图像的位置偏移。
                ushort graphicsWidthInDvi = _graphicsDviInf.GraphicsWidth;
                ushort graphicsHeightInDvi = _graphicsDviInf.GraphicsHeight;

                //【2】. 计算 DVI 区域有效大小。
                Rectangle rectangele = new Rectangle(recX, recY, recRightX - recX, recBottomY - recY ); 
                SenderDVIRegionInfo gInf = new SenderDVIRegionInfo();
                gInf.SenderIndex = senderIndex;
                gInf.X = ( ushort )( rectangele.X );
                gInf.Y = ( ushort )( rectangele.Y );
                gInf.Width = ( ushort )(rectangele.Width );
                gInf.Height = ( ushort )(rectangele.Height );
                realDviRegionList.Add( gInf );
                // The assignment repeats each pass and leaves both outputs as the same list
                // instance.
                dviRegionList = realDviRegionList;

                //【3】. 计算端口相关区域信息。
                Dictionary<byte, List<ScanBoardRegionInfo>> portscanBdGroup;
                GroupBySenderPortIndex( regionlist, out portscanBdGroup );
                // These bounds are shared across ports and restarted at each port's first board.
                ushort minX = 0;
                ushort minY = 0;
                ushort maxX = 0;
                ushort maxY = 0;
                foreach (List<ScanBoardRegionInfo> scanBdList in portscanBdGroup.Values)
                {
                    byte destPortIndex = 0;
                    for (int i = 0; i < scanBdList.Count; i++)
                    {
                        destPortIndex = scanBdList[i].PortIndex;
                        if (i == 0)
                        {
                            minX = scanBdList[i].X;
                            minY = scanBdList[i].Y;
                            maxX = ( ushort )( scanBdList[i].X + scanBdList[i].Width );
                            maxY = ( ushort )( scanBdList[i].Y + scanBdList[i].Height );
                        }
                        else
                        {
                            minX = Math.Min(minX, scanBdList[i].X);
                            minY = Math.Min(minY, scanBdList[i].Y);
                            maxX = Math.Max(maxX, ( ushort )( scanBdList[i].X + scanBdList[i].Width ) );
                            maxY = Math.Max(maxY, ( ushort )( scanBdList[i].Y + scanBdList[i].Height ) );
                        }

                    }

                    // Offsets are written straight onto the shared board objects, relative to the
                    // port's top-left board.
                    for (int i = 0; i < scanBdList.Count; i++)
                    {
                        scanBdList[i].XInPort = Convert.ToUInt16(scanBdList[i].X - minX);
                        scanBdList[i].YInPort = Convert.ToUInt16(scanBdList[i].Y - minY);
                    }

                    SenderPortRegionInfo pInf = new SenderPortRegionInfo();
                    // The port position is relative to the sender rectangle. Sender X 256 and port
                    // minimum X 320 give a port X of 64.
                    pInf.X = Convert.ToUInt16(minX - recX);
                    pInf.Y = Convert.ToUInt16(minY - recY);
                    pInf.Width = Convert.ToUInt16(maxX - minX);
                    pInf.Height = Convert.ToUInt16(maxY - minY);
                    pInf.SenderIndex = senderIndex;
                    pInf.PortIndex = destPortIndex;
                    // LoadScanBoardCount is the number of boards grouped under this port number
                    // for this sender.
                    pInf.LoadScanBoardCount = (ushort)scanBdList.Count;
                    portRegionList.Add(pInf);
                }
            }
        }
        /// <summary>
        /// 功能：根据扫描板列表计算发送卡对应的 DVI 口部分相关区域信息，并计算端口相关信息。
        /// </summary>
        /// <param name="scanBdGroup">输入：按发送卡索引排序的扫描板</param>
        /// <param name="dviRegionList">输出：DVI 对应的区域信息</param>
        /// <param name="portRegionList">输出：端口对应的区域信息</param>
        private void GetSenderAndPortRectRegion(bool isTrue, Dictionary<int, Point> DVIDic, Dictionary<byte, List<ScanBoardRegionInfo>> scanBdGroup, out List<SenderDVIRegionInfo> dviRegionList,out List<SenderDVIRegionInfo> realDviRegionList, out List<SenderPortRegionInfo> portRegionList)
        {
            // For each sender, one DVI entry is produced per DVI index from 1 to 4 that has
            // boards. Each entry is positioned from DVIDic and sized by that DVI's boards, and
            // port positions are measured from the DVI's top-left board.
            dviRegionList = new List<SenderDVIRegionInfo>();
            portRegionList = new List<SenderPortRegionInfo>();
            realDviRegionList = new List<SenderDVIRegionInfo>();

            foreach (List<ScanBoardRegionInfo> regionlist in scanBdGroup.Values)//发送卡分装后的列表
            {
                byte senderIndex = 0;
                byte dviindex = 0;
                ushort recX = 0;
                ushort recY = 0;
                ushort recRightX = 0;
                ushort recBottomY = 0;
                Rectangle rect = new Rectangle(0,0,0,0);
                ushort graphicsWidthInDvi = 0;
                ushort graphicsHeightInDvi = 0;
                Rectangle recttwo=new Rectangle (0,0,0,0);
                SenderDVIRegionInfo gInf=null;
                bool isfirst=false;
                bool isenter = false;
                List<SenderDVIRegionInfo> cardDviList = new List<SenderDVIRegionInfo>();
                #region 扫描板
                //按照扫描板的dvi顺序取得多个dvi发卡框，然后再分装出每一个发卡框的端口list
                for (int i = 1; i <= 4; i++)
                {
                    // The DVI bounding box is restarted for each index, and isenter records
                    // whether any board on that DVI exists.
                    isenter = false;
                    isfirst = true;
                    for (int j = 0; j < regionlist.Count; j++)
                    {
                        if (regionlist[j].DVIIndex == i)
                        {
                            isenter = true;
                            senderIndex = regionlist[j].SenderIndex;
                            dviindex = regionlist[j].DVIIndex;
                            if (isfirst)
                            {
                                isfirst = false;
                                recX = regionlist[j].X;
                                recY = regionlist[j].Y;
                                recRightX = (ushort)(regionlist[j].X + regionlist[j].Width);
                                recBottomY = (ushort)(regionlist[j].Y + regionlist[j].Height);
                            }
                            else
                            {
                                recX = Math.Min(recX, regionlist[j].X);
                                recY = Math.Min(recY, regionlist[j].Y);
                                recRightX = Math.Max(recRightX, (ushort)(regionlist[j].X + regionlist[j].Width));
                                recBottomY = Math.Max(recBottomY, (ushort)(regionlist[j].Y + regionlist[j].Height));
                            }
                        }
                    }
                    if (isenter)
                    {
                        rect = new Rectangle(recX, recY, recRightX - recX, recBottomY - recY);
                        graphicsWidthInDvi = _graphicsDviInf.GraphicsWidth;
                        graphicsHeightInDvi = _graphicsDviInf.GraphicsHeight;
                        SenderDVIRegionInfo gInfone = new SenderDVIRegionInfo();
                        gInfone.SenderIndex = senderIndex;
                        gInfone.DVIIndex = dviindex;
                        // DVIDic supplies the DVI origin. Its indexer throws KeyNotFoundException
                        // if the DVI index has no entry.
                        gInfone.X = ( ushort )DVIDic[dviindex].X;
                        gInfone.Y = ( ushort )DVIDic[dviindex].Y;
                        gInfone.Width = ( ushort )rect.Width;
                        gInfone.Height = ( ushort )rect.Height;
                        cardDviList.Add( gInfone );
                    }
                }
                foreach( SenderDVIRegionInfo item in cardDviList )
                {
                    dviRegionList.Add( item );
                }
                cardDviList.Clear();
                #endregion
                #region 不需要扫描板所在的dvi，调用发送框最大的宽高
                // The sender's overall rectangle, taken over all DVIs, goes to realDviRegionList.
                for( int i = 0; i < regionlist.Count; i++ )
                {
                    senderIndex = regionlist[ i ].SenderIndex;
                    if( i == 0 )
                    {
                        recX = regionlist[ i ].X;
                        recY = regionlist[ i ].Y;
                        recRightX = ( ushort )( regionlist[ i ].X + regionlist[ i ].Width );
                        recBottomY = ( ushort )( regionlist[ i ].Y + regionlist[ i ].Height );

                    }
                    else
                    {
                        recX = Math.Min( recX, regionlist[ i ].X );
                        recY = Math.Min( recY, regionlist[ i ].Y );
                        recRightX = Math.Max( recRightX, ( ushort )( regionlist[ i ].X + regionlist[ i ].Width ) );
                        recBottomY = Math.Max( recBottomY, ( ushort )( regionlist[ i ].Y + regionlist[ i ].Height ) );
                    }
                }
                rect = new Rectangle(recX, recY, recRightX - recX, recBottomY - recY );
                graphicsWidthInDvi = _graphicsDviInf.GraphicsWidth;
                graphicsHeightInDvi = _graphicsDviInf.GraphicsHeight;
                SenderDVIRegionInfo gInf1 = new SenderDVIRegionInfo();
                gInf1.SenderIndex = senderIndex;
                gInf1.X = ( ushort )rect.X;
                gInf1.Y = ( ushort )rect.Y;
                gInf1.Width = ( ushort )rect.Width;
                gInf1.Height = ( ushort )rect.Height;
                realDviRegionList.Add( gInf1 );
                #endregion
                #region 端口区域
                //【2】. 计算端口相关区域信息。
                Dictionary<byte, List<ScanBoardRegionInfo>> portscanBdGroup;
                GroupBySenderPortIndex(regionlist, out portscanBdGroup);
                ushort minX = 0;
                ushort minY = 0;
                ushort maxX = 0;
                ushort maxY = 0;
                // This gathers the sender's boards again, now ordered by port number.
                List<ScanBoardRegionInfo> scaregionlist = new List<ScanBoardRegionInfo>();
                foreach( List<ScanBoardRegionInfo> tem in portscanBdGroup.Values )
                {
                    scaregionlist.AddRange( tem );
                }
                for (int dviflag = 1; dviflag < 5; dviflag++)
                {
                    int dviminx = -1,dviminy=-1,dvimaxx=-1,dvimaxy=-1;
                    //每个发卡框dvi的最小x,y
                    GetMinPortDVIOffset(scaregionlist, dviflag, out dviminx , out dviminy, out dvimaxx, out dvimaxy);
                    // A value of -1 means the sender has no board on this DVI.
                    if( dviminx == -1 && dviminy == -1 )
                        continue;
                    else
                    {
                        //发送框已知四个dvi初始点
                        foreach (List<ScanBoardRegionInfo> scanBdList in portscanBdGroup.Values)
                        {
                            int offsetX = -1, offsetY = -1;
                            if (scanBdList.Count == 0)
                                continue;
                            // A port list is assigned to the DVI of its first board.
                            if (scanBdList[0].DVIIndex != dviflag)
                                continue;
                            //开窗和四个dvi与当前分装框的左上点的横竖坐标偏移值
                            GetPortOffset(scanBdList, dviminx, dviminy, out offsetX, out offsetY);
                            byte destPortIndex = 0;
                            byte destDVIIndex = 0;
                            for (int i = 0; i < scanBdList.Count; i++)
                            {
                                destPortIndex = scanBdList[i].PortIndex;
                                destDVIIndex = scanBdList[i].DVIIndex;
                                if (i == 0)
                                {
                                    minX = scanBdList[i].X;
                                    minY = scanBdList[i].Y;
                                    maxX = (ushort)(scanBdList[i].X + scanBdList[i].Width);
                                    maxY = (ushort)(scanBdList[i].Y + scanBdList[i].Height);
                                }
                                else
                                {
                                    minX = Math.Min(minX, scanBdList[i].X);
                                    minY = Math.Min(minY, scanBdList[i].Y);
                                    maxX = Math.Max(maxX, (ushort)(scanBdList[i].X + scanBdList[i].Width));
                                    maxY = Math.Max(maxY, (ushort)(scanBdList[i].Y + scanBdList[i].Height));
                                }

                            }
                            // Board offsets are written onto the shared objects, relative to the
                            // port's top-left board.
                            for (int i = 0; i < scanBdList.Count; i++)
                            {
                                scanBdList[i].XInPort = Convert.ToUInt16(scanBdList[i].X - minX);
                                scanBdList[i].YInPort = Convert.ToUInt16(scanBdList[i].Y - minY);
                            }

                            SenderPortRegionInfo pInf = new SenderPortRegionInfo();
                            // Unlike the other overload, the port position here is relative to its
                            // DVI's top-left board, not to the sender rectangle.
                            pInf.X =  ( ushort )offsetX;
                            pInf.Y =  ( ushort )offsetY;
                            pInf.Width = Convert.ToUInt16(maxX - minX);
                            pInf.Height = Convert.ToUInt16(maxY - minY);
                            pInf.SenderIndex = senderIndex;
                            pInf.PortIndex = destPortIndex;
                            pInf.DVIIndex = destDVIIndex;
                            pInf.LoadScanBoardCount = (ushort)scanBdList.Count;
                            portRegionList.Add(pInf);
                        }
                    }
                }
                #endregion
            }
        }

        #endregion

        /// <summary>
        /// 获取端口的位置信息
        /// </summary>
        /// <param name="allScanAreaInfos">扫描板的列表</param>
        /// <param name="portRegionList">端口信息</param>
        public void GetSenderPortRegionList( List<ScanBoardRegionInfo> allScanAreaInfos, out List<SenderPortRegionInfo> portRegionList )
        {
            // Only the port list is returned, and the DVI lists are discarded. As a side effect,
            // XInPort and YInPort of the passed boards are rewritten.
            Dictionary<byte, List<ScanBoardRegionInfo>> scanBdGroup;
            GroupBySenderIndex( allScanAreaInfos, out scanBdGroup );
            List<SenderDVIRegionInfo> tt;
            List<SenderDVIRegionInfo> tt1;
            GetSenderAndPortRectRegion(scanBdGroup, out tt, out tt1, out portRegionList);
        }
        /// <summary>
        /// Dvi相对发送框的offset，以每个dvi所在的端口区域中最小的矩形为起始点
        /// </summary>
        /// <param name="allregionInfo"></param>
        /// <param name="dviflag"></param>
        /// <param name="minX"></param>
        /// <param name="minY"></param>
        /// <param name="maxX"></param>
        /// <param name="maxY"></param>
        private void GetMinPortDVIOffset(List<ScanBoardRegionInfo> allregionInfo, int dviflag, out int minX, out int minY, out int maxX, out int maxY)
        {
            // Every output is -1 when no board carries this DVI index. The max values are the
            // largest top-left corners, not right or bottom edges. Boards at X 64 and 192 give a
            // min X of 64 and a max X of 192.
            minX = -1;
            minY = -1;
            maxX = -1;
            maxY = -1;
            List<ScanBoardRegionInfo> dviregionInfo = new List<ScanBoardRegionInfo>();
            foreach (ScanBoardRegionInfo item in allregionInfo)
            {
                if (item.DVIIndex == dviflag)
                {
                    dviregionInfo.Add(item);
                }
            }
            if (dviregionInfo != null && dviregionInfo.Count() > 0)
            {
                minX = dviregionInfo.ElementAt(0).X;
                minY = dviregionInfo.ElementAt(0).Y;
                maxX = dviregionInfo.ElementAt(0).X;
                maxY = dviregionInfo.ElementAt(0).Y;
                foreach (ScanBoardRegionInfo item in dviregionInfo )
                {
                    minX = item.X <= minX ? item.X : minX;
                    minY = item.Y <= minY ? item.Y : minY;
                    maxX = item.X >= maxX ? item.X : maxX;
                    maxY = item.Y >= maxY ? item.Y : maxY;

                }
            }
        }
        /// <summary>
        /// 得到每个端口的副卡框相对主框框的左上横纵坐标Offset
        /// </summary>
        /// <param name="portregionInfo"></param>
        /// <param name="minX"></param>
        /// <param name="mixY"></param>
        /// <param name="offsetX"></param>
        /// <param name="offsetY"></param>
        private void GetPortOffset(List<ScanBoardRegionInfo> portregionInfo, int minX, int mixY, out int offsetX, out int offsetY)
        {
            // The offset is the port's smallest board corner minus the given origin. A port
            // minimum X of 192 against 128 gives 64. An empty or null list leaves the offset at
            // 0,0.
            offsetX = 0;
            offsetY = 0;
            if (portregionInfo != null && portregionInfo.Count() > 0)
            {
                int tempMinX, tempMinY, tempMaxX, tempMaxY;
                tempMinX = portregionInfo.ElementAt( 0 ).X;
                tempMinY = portregionInfo.ElementAt( 0 ).Y;
                foreach( ScanBoardRegionInfo item in portregionInfo )
                {
                    tempMinX = item.X <= tempMinX ? item.X : tempMinX;
                    tempMinY = item.Y <= tempMinY ? item.Y : tempMinY;
                }
                offsetX = tempMinX - minX;
                offsetY = tempMinY - mixY;
            }
        }
        /// <summary>
        /// 对于每个箱体模块，如果X,Y方向由缩放需求，则以屏体位置为原点，对扫描板的位置做响应变换。
        /// </summary>
        /// <param name="scrPos"></param>
        /// <param name="x_ZoomType"></param>
        /// <param name="y_ZoomType"></param>
        /// <param name="scaleX"></param>
        /// <param name="scaleY"></param>
        /// <param name="scanBdRegionInfo"></param>
        private void ZoomScanBoard(Point scrPos, ZoomType x_ZoomType, ZoomType y_ZoomType, int scaleX, int scaleY, ref ScanBoardRegionInfo scanBdRegionInfo)
        {
            // Only the position is scaled, toward the screen origin and with integer division;
            // width and height are unchanged. Screen X 100, board X 300 and scale 2 give (300 -
            // 100) / 2 + 100 = 200. A scale of 0 throws DivideByZeroException.
            if (x_ZoomType == ZoomType.ByScale)
            {
                if (scaleX != 1)
                {
                    scanBdRegionInfo.X = (ushort)((scanBdRegionInfo.X - scrPos.X)/scaleX + scrPos.X);
                }
            }
            if (y_ZoomType == ZoomType.ByScale)
            {
                if (scaleY != 1)
                {
                    scanBdRegionInfo.Y = (ushort)((scanBdRegionInfo.Y - scrPos.Y) / scaleY + scrPos.Y);
                }
            }
        }


        /// <summary>
        /// 功能：返回位置 （colIndex,rowIndex）对应的端口索引。
        /// </summary>
        /// <param name="colIndex">输入：指定列索引</param>
        /// <param name="rowIndex">输入：指定行索引</param>
        /// <param name="colsCount">输入：列数</param>
        /// <param name="rowsCount">输入：行数</param>
        /// <returns>返回：端口索引</returns>
        public static byte GetDVIPortIndex( byte colIndex, byte rowIndex, byte colsCount, byte rowsCount )
        {
            // Ports are numbered down each column first. With 2 rows, column 1 row 0 gives 2. The
            // result is cast to byte, so it must stay below 256 to be meaningful.
            return ( byte )( rowsCount * colIndex + rowIndex );
        }
    }
}

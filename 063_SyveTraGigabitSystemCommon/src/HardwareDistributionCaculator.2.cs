using SyveTra.GigabitSystem.ProtocolEnum;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 硬件分布获取类
    /// </summary>
    public class HardwareDistributionCaculator
    {
        /// <summary>
        /// 图形接口DVI端口数据类
        /// </summary>
        private GraphicsDVIPortInfo _graphicsDviInf;

        /// <summary>
        /// 屏体的老的表达的硬件关系列表集合<屏体,扫描板区域列表>
        /// </summary>
        public Dictionary<int, List<ScanBoardRegionInfo>> LastScreenScanBdRegion { get { return _lastScreenScanBdRegion; } }

        /// <summary>
        /// Keyed by the position of each display in the list most recently passed to a list-based
        /// GetSenderAllRegionInfo overload. Those overloads clear it first because
        /// GetAllScanBoardAndGroupByScreen fills it with Dictionary.Add, which throws on a repeated
        /// key. Values are unzoomed boards: the freshly built list for a simple display, the
        /// objects returned by a standard display's indexer, or the list returned by a complex
        /// display's ScanBoardRegionInfoList.
        /// </summary>
        private Dictionary<int, List<ScanBoardRegionInfo>> _lastScreenScanBdRegion =
            new Dictionary<int, List<ScanBoardRegionInfo>>();

        /// <summary>
        /// 记录剩余扫描板数量
        /// </summary>
        private int _allLeave = -1;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="graphicsDviInf"></param>
        public HardwareDistributionCaculator(GraphicsDVIPortInfo graphicsDviInf)
        {
            // The DVI layout is kept for the life of the instance; the simple-display overload
            // uses it to size DVI tiles and returns false when it is null, which in turn makes
            // GetAllScanBoardAndGroupByScreen fail for simple displays.
            this._graphicsDviInf = graphicsDviInf;
        }

        /// <summary>
        /// 获取发送卡硬件区域
        /// </summary>
        /// <param name="ledInf"></param>
        /// <param name="scanBdRegionList"></param>
        /// <returns>true：获取成功；false：获取失败</returns>
        public bool GetSenderAllRegionInfo(SimpleLEDDisplayInfo simplyLedInf, out List<ScanBoardRegionInfo> scanBdRegionList)
        {
            List<SenderDVIRegionInfo> dviRegionList = null;
            List<SenderPortRegionInfo> portRegionList = null;
            // The out list stays null when false is returned, so callers must check the result
            // before reading it.
            scanBdRegionList = null;

            // Without a DVI layout no tile size can be derived, so nothing is built.
            if (this._graphicsDviInf == null)
            {
                return false;
            }

            // The display's pixel rectangle in graphics coordinates: width is boards across times
            // pixels per board, so 4 boards of 128 pixels starting at X = 1000 span 1000 to 1512.
            Rectangle simpleLedRect = new Rectangle();
            simpleLedRect.X = simplyLedInf.X;
            simpleLedRect.Y = simplyLedInf.Y;
            simpleLedRect.Width = simplyLedInf.ScanBdCols * simplyLedInf.PixelColsInScanBd;
            simpleLedRect.Height = simplyLedInf.ScanBdRows * simplyLedInf.PixelRowsInScanBd;

            dviRegionList = new List<SenderDVIRegionInfo>();

            // Every DVI tile is an equal share of the graphics area; 1920 pixels over 2 columns
            // gives 960-pixel tiles. Convert.ToUInt16 throws OverflowException if the quotient
            // does not fit in 16 bits.
            ushort DVIWidth = Convert.ToUInt16(this._graphicsDviInf.GraphicsWidth / this._graphicsDviInf.DviPortCols);
            ushort DVIHeight = Convert.ToUInt16(this._graphicsDviInf.GraphicsHeight / this._graphicsDviInf.DviPortRows);

            Rectangle tmpRect = new Rectangle();
            Rectangle InteRect = new Rectangle();
            Rectangle leftRect = new Rectangle();
            tmpRect.Width = DVIWidth;
            tmpRect.Height = DVIHeight;

            // Tiles are visited row by row, tile (i, j) having its origin at (i * DVIWidth, j *
            // DVIHeight).
            for (int j = 0; j < this._graphicsDviInf.DviPortRows; j++)
            {
                for (int i = 0; i < this._graphicsDviInf.DviPortCols; i++)
                {
                    tmpRect.X = i * DVIWidth;
                    tmpRect.Y = j * DVIHeight;

                    // Only tiles that overlap the display yield a region; IntersectsWith ignores
                    // tiles that merely share an edge with it.
                    if (tmpRect.IntersectsWith(simpleLedRect))
                    {
                        InteRect = Rectangle.Intersect(tmpRect, simpleLedRect);
                        if (dviRegionList.Count == 0)
                        {
                            leftRect = InteRect;
                        }
                        SenderDVIRegionInfo region = new SenderDVIRegionInfo();
                        region.SenderIndex = simplyLedInf.SenderIndex;
                        // Offsets are relative to the tile's own origin: with 960-pixel tiles and
                        // a display starting at X = 1000, tile i = 1 begins at 960 and the region
                        // gets X = 40.
                        region.X = Convert.ToUInt16(InteRect.X - tmpRect.X);
                        region.Y = Convert.ToUInt16(InteRect.Y - tmpRect.Y);
                        region.Width = Convert.ToUInt16(InteRect.Width);
                        region.Height = Convert.ToUInt16(InteRect.Height);
                        dviRegionList.Add(region);
                    }
                }
            }

            scanBdRegionList = new List<ScanBoardRegionInfo>();
            portRegionList = new List<SenderPortRegionInfo>();
            // Ports are addressed by a flat index from 0 to PortCols * PortRows - 1; a zero in
            // either count builds no boards and the method returns true with an empty list.
            int portCount = simplyLedInf.PortCols * simplyLedInf.PortRows;
            for (int i = 0; i < portCount; i++)
            {
                SenderPortRegionInfo portRegion = new SenderPortRegionInfo();
                portRegion.SenderIndex = simplyLedInf.SenderIndex;
                SimpleLEDDisplayInfo.PortScanBoardInfo portScanBdInf = simplyLedInf.GetPortScanBoardInfo(i);
                portRegion.PortIndex = portScanBdInf.PortIndex;
                // End column and row numbers are exclusive, so a port from board column 2 to 5
                // with 128-pixel boards starts at X = 256 and is 384 pixels wide; these offsets
                // are relative to the display.
                portRegion.X = Convert.ToUInt16(portScanBdInf.ScanBdBegColNo * simplyLedInf.PixelColsInScanBd);
                portRegion.Y = Convert.ToUInt16(portScanBdInf.ScanBdBegRowNo * simplyLedInf.PixelRowsInScanBd);
                portRegion.Width = Convert.ToUInt16((portScanBdInf.ScanBdEndColNo - portScanBdInf.ScanBdBegColNo) * simplyLedInf.PixelColsInScanBd);
                portRegion.Height = Convert.ToUInt16((portScanBdInf.ScanBdEndRowNo - portScanBdInf.ScanBdBegRowNo) * simplyLedInf.PixelRowsInScanBd);

                // Board counts of the port; when an end number does not exceed its begin number
                // the loops below add no boards for that port.
                int colCount = portScanBdInf.ScanBdEndColNo - portScanBdInf.ScanBdBegColNo;
                int rowCount = portScanBdInf.ScanBdEndRowNo - portScanBdInf.ScanBdBegRowNo;
                for (int posRow = 0; posRow < rowCount; posRow++)
                {
                    for (int posCol = 0; posCol < colCount; posCol++)
                    {
                        ScanBoardRegionInfo scanBdRegionInfo = new ScanBoardRegionInfo();
                        scanBdRegionInfo.SenderIndex = simplyLedInf.SenderIndex;
                        scanBdRegionInfo.PortIndex = portScanBdInf.PortIndex;
                        // XInPort and YInPort place the board within its port, and X and Y add the
                        // port and display origins to give graphics coordinates; with the port at
                        // 256, the display at 1000 and posCol 1 of 128-pixel boards, X = 128 + 256
                        // + 1000 = 1384.
                        scanBdRegionInfo.XInPort = Convert.ToUInt16(posCol * simplyLedInf.PixelColsInScanBd);
                        scanBdRegionInfo.YInPort = Convert.ToUInt16(posRow * simplyLedInf.PixelRowsInScanBd);
                        scanBdRegionInfo.Width = simplyLedInf.PixelColsInScanBd;
                        scanBdRegionInfo.Height = simplyLedInf.PixelRowsInScanBd;
                        scanBdRegionInfo.X = Convert.ToUInt16(scanBdRegionInfo.XInPort + portRegion.X + simplyLedInf.X);
                        scanBdRegionInfo.Y = Convert.ToUInt16(scanBdRegionInfo.YInPort + portRegion.Y + simplyLedInf.Y);
                        // ConnectIndex is the board's position along the port's chain, counted
                        // from 0; the eight cases below differ in the starting corner and in
                        // whether the chain snakes along rows or along columns.
                        switch (portScanBdInf.ConnectType)
                        {
                            case ScanBoardConnectType.LineReturn:
                                #region
                                {
                                    // Rows counted from the top: even rows run left to right, odd
                                    // rows right to left. With colCount = 3, row 1 gets 5, 4, 3
                                    // for posCol 0, 1, 2.
                                    if (posRow % 2 == 0)
                                    {
                                        scanBdRegionInfo.ConnectIndex = Convert.ToUInt16(posRow * colCount + posCol);
                                    }
                                    else
                                    {
                                        scanBdRegionInfo.ConnectIndex = Convert.ToUInt16(posRow * colCount + (colCount - posCol - 1));
                                    }
                                }
                                #endregion
                                break;
                            case ScanBoardConnectType.VerRtUpDn:
                                #region
                                {
                                    // Columns counted from the left: even columns run top to
                                    // bottom, odd columns bottom to top. With rowCount = 2, column
                                    // 1 gets 3 for posRow 0 and 2 for posRow 1.
                                    if (posCol % 2 == 0)
                                    {
                                        scanBdRegionInfo.ConnectIndex = Convert.ToUInt16(posCol * rowCount + posRow);
                                    }
                                    else
                                    {
                                        scanBdRegionInfo.ConnectIndex = Convert.ToUInt16(posCol * rowCount + (rowCount - posRow - 1));
                                    }
                                }
                                #endregion
                                break;
                            case ScanBoardConnectType.LineReturnUpDn:
                                #region
                                {
                                    // Rows are counted from the bottom, so the bottom row is chain
                                    // row 0 and runs left to right, the row above it right to
                                    // left. With rowCount = 3 and colCount = 2, posRow 2 gets 0
                                    // and 1, posRow 1 gets 3 and 2.
                                    if ((rowCount - posRow - 1) % 2 == 0)
                                    {
                                        scanBdRegionInfo.ConnectIndex = Convert.ToUInt16((rowCount - posRow - 1) * colCount + posCol);
                                    }
                                    else
                                    {
                                        scanBdRegionInfo.ConnectIndex = Convert.ToUInt16((rowCount - posRow - 1) * colCount + (colCount - posCol - 1));
                                    }
                                }
                                #endregion
                                break;
                            case ScanBoardConnectType.VerRtDnUp:
                                #region
                                {
                                    // Columns counted from the left, but even columns run bottom
                                    // to top and odd columns top to bottom; with rowCount = 2,
                                    // column 0 gets 1 for posRow 0 and 0 for posRow 1.
                                    if (posCol % 2 == 0)
                                    {
                                        scanBdRegionInfo.ConnectIndex = Convert.ToUInt16(posCol * rowCount + (rowCount - posRow - 1));
                                    }
                                    else
                                    {
                                        scanBdRegionInfo.ConnectIndex = Convert.ToUInt16(posCol * rowCount + posRow);
                                    }
                                }
                                #endregion
                                break;
                            case ScanBoardConnectType.LineReturnRtLf:
                                #region
                                {
                                    // Mirror of the top-left row rule: even rows run right to left
                                    // and odd rows left to right, so with colCount = 3 row 0 gets
                                    // 2, 1, 0.
                                    if (posRow % 2 == 0)
                                    {
                                        scanBdRegionInfo.ConnectIndex = Convert.ToUInt16(posRow * colCount + (colCount - posCol - 1));
                                    }
                                    else
                                    {
                                        scanBdRegionInfo.ConnectIndex = Convert.ToUInt16(posRow * colCount + posCol);
                                    }
                                }
                                #endregion
                                break;
                            case ScanBoardConnectType.VerRtUpDnRtLf:
                                #region
                                {
                                    // Columns are counted from the right, so the rightmost column
                                    // is chain column 0 and runs top to bottom, the next one
                                    // bottom to top.
                                    if ((colCount - posCol - 1) % 2 == 0)
                                    {
                                        scanBdRegionInfo.ConnectIndex = Convert.ToUInt16((colCount - posCol - 1) * rowCount + posRow);
                                    }
                                    else
                                    {
                                        scanBdRegionInfo.ConnectIndex = Convert.ToUInt16((colCount - posCol - 1) * rowCount + (rowCount - posRow - 1));
                                    }
                                }
                                #endregion
                                break;
                            case ScanBoardConnectType.LineReturnRtLfUpDn:
                                #region
                                {
                                    // Rows counted from the bottom and the bottom row runs right
                                    // to left; with rowCount = 2 and colCount = 3, posRow 1 gets
                                    // 2, 1, 0 and posRow 0 gets 3, 4, 5.
                                    if ((rowCount - posRow - 1) % 2 == 0)
                                    {
                                        scanBdRegionInfo.ConnectIndex = Convert.ToUInt16((rowCount - posRow - 1) * colCount + (colCount - posCol - 1));
                                    }
                                    else
                                    {
                                        scanBdRegionInfo.ConnectIndex = Convert.ToUInt16((rowCount - posRow - 1) * colCount + posCol);
                                    }
                                }
                                #endregion
                                break;
                            case ScanBoardConnectType.VerRtDnUpRtLf:
                                #region
                                {
                                    // Columns counted from the right and the rightmost column runs
                                    // bottom to top; with colCount = 2 and rowCount = 2, column 1
                                    // gets 1 for posRow 0 and 0 for posRow 1, column 0 gets 2 then
                                    // 3.
                                    if ((colCount - posCol - 1) % 2 == 0)
                                    {
                                        scanBdRegionInfo.ConnectIndex = Convert.ToUInt16((colCount - posCol - 1) * rowCount + (rowCount - posRow - 1));
                                    }
                                    else
                                    {
                                        scanBdRegionInfo.ConnectIndex = Convert.ToUInt16((colCount - posCol - 1) * rowCount + posRow);
                                    }
                                }
                                #endregion
                                break;
                            // Any other connection type leaves ConnectIndex at whatever value a
                            // new ScanBoardRegionInfo starts with.
                            default:
                                break;
                        }
                        scanBdRegionList.Add(scanBdRegionInfo);
                    }
                }

                portRegionList.Add(portRegion);
            }
            // Success means only that a DVI layout was present; boards were appended port by port,
            // and within each port row by row.
            return true;
        }

        /// <summary>
        /// 获取发送卡硬件区域
        /// </summary>
        /// <param name="ledInf"></param>
        /// <param name="scanBdRegionList"></param>
        /// <returns>true：获取成功；false：获取失败</returns>
        public bool GetSenderAllRegionInfo(List<StandardLEDDisplayInfo> standardLedInfo,
            out List<SenderDVIRegionInfo> dviRegionList, out List<SenderPortRegionInfo> portRegionList, out List<ScanBoardRegionInfo> scanBdRegionList)
        {
            dviRegionList = null;
            portRegionList = null;
            scanBdRegionList = null;

            // Every out list is set to null while true is returned, so a caller of this overload
            // gets success with no lists to read.
            return true;
        }

        /// <summary>
        /// 获取发送卡硬件区域
        /// </summary>
        /// <param name="ledInf"></param>
        /// <param name="scanBdRegionList"></param>
        /// <returns>true：获取成功；false：获取失败</returns>
        public bool GetSenderAllRegionInfo(List<ComplexLEDDisplayInfo> standardLedInfo,
            out List<SenderDVIRegionInfo> dviRegionList, out List<SenderPortRegionInfo> portRegionList, out List<ScanBoardRegionInfo> scanBdRegionList)
        {
            dviRegionList = null;
            portRegionList = null;
            scanBdRegionList = null;

            return true;
        }


        /// <summary>
        /// 获取发送卡1600组合屏体区域
        /// </summary>
        /// <param name="ledDisplayList"></param>
        /// <returns></returns>
        private List<ScreenPortAreaInfo> Get1600AreaInfo(List<ILEDDisplayInfo> ledDisplayList)
        {
            // Concatenates each display's port areas in list order; every display fills its own
            // new list before it is appended, and an empty display list gives an empty result.
            List<ScreenPortAreaInfo> allScanAreaInfos = new List<ScreenPortAreaInfo>();
            foreach (var ledDisplayInfo in ledDisplayList)
            {
                List<ScreenPortAreaInfo> portAreaInfosList = new List<ScreenPortAreaInfo>();
                ledDisplayInfo.GetPortAreaInfo(ref portAreaInfosList);
                allScanAreaInfos.AddRange(portAreaInfosList);
            }
            return allScanAreaInfos;
        }

        /// <summary>
        /// 获取发送卡1600组合屏体区域
        /// </summary>
        /// <param name="ledInf"></param>
        /// <param name="scanBdRegionList"></param>
        /// <returns></returns>
        public bool GetSenderAllRegionInfo(List<ILEDDisplayInfo> ledDisplayList,
            out List<SenderDVIRegionInfo> dviRegionList, out List<SenderDVIRegionInfo> realDviRegionList,
            out List<SenderPortRegionInfo> portRegionList, out List<ScanBoardRegionInfo> scanBdRegionList)
        {
            // The out lists start empty so a failure still leaves callers non-null lists; on
            // success the port and DVI lists are replaced by the ones GetSenderAndPortRectRegion
            // creates.
            dviRegionList = new List<SenderDVIRegionInfo>();
            portRegionList = new List<SenderPortRegionInfo>();
            scanBdRegionList = new List<ScanBoardRegionInfo>();
            realDviRegionList = new List<SenderDVIRegionInfo>();

            // Must be cleared before refilling, since the grouping step adds one entry per display
            // index with Dictionary.Add and would throw ArgumentException on a key left from an
            // earlier call.
            _lastScreenScanBdRegion.Clear();
            //找出所有的扫描板区域并加入扫描板区域列表
            //并找出扫描板区域按发送卡分类的列表
            bool success = GetAllScanBoardAndGroupByScreen(ledDisplayList, ref scanBdRegionList, ref _lastScreenScanBdRegion);
            // Failure comes only from a simple display when no DVI layout exists; scanBdRegionList
            // may then already hold boards from earlier displays in the list.
            if (!success)
            {
                return false;
            }

            //从扫描板区域按发送卡分类的列表中找到每个发送卡包含的区域最大矩形
            Dictionary<byte, List<ScanBoardRegionInfo>> scanBdGroup;
            // The bucketed boards are the same objects as in scanBdRegionList, so the XInPort and
            // YInPort values written by the next call also appear in the returned scan board list.
            GroupBySenderIndex(scanBdRegionList, out scanBdGroup);
            // This variant assigns dviRegionList to realDviRegionList, so both outputs are one
            // list object holding the per-sender bounding boxes in bucket enumeration order.
            GetSenderAndPortRectRegion(scanBdGroup, out dviRegionList, out realDviRegionList, out portRegionList);
            return true;
        }

        /// <summary>
        /// 获取发送卡1600组合屏体区域
        /// </summary>
        /// <param name="ledInf"></param>
        /// <param name="scanBdRegionList"></param>
        /// <returns></returns>
        public bool GetSenderAllRegionInfo(List<ILEDDisplayInfo> ledDisplayList,
            out List<SenderDVIRegionInfo> dviRegionList, out List<SenderDVIRegionInfo> realDviRegionList,
            out List<SenderPortRegionInfo> portRegionList, out List<ScanBoardRegionInfo> scanBdRegionList,
            out List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            // Same pipeline as the previous overload, with each display's port areas collected at
            // the end; on failure screenPortAreaInfoList stays an empty list.
            dviRegionList = new List<SenderDVIRegionInfo>();
            portRegionList = new List<SenderPortRegionInfo>();
            scanBdRegionList = new List<ScanBoardRegionInfo>();
            realDviRegionList = new List<SenderDVIRegionInfo>();
            screenPortAreaInfoList = new List<ScreenPortAreaInfo>();

            _lastScreenScanBdRegion.Clear();
            //找出所有的扫描板区域并加入扫描板区域列表
            //并找出扫描板区域按发送卡分类的列表
            bool success = GetAllScanBoardAndGroupByScreen(ledDisplayList, ref scanBdRegionList, ref _lastScreenScanBdRegion);
            if (!success)
            {
                return false;
            }

            //从扫描板区域按发送卡分类的列表中找到每个发送卡包含的区域最大矩形
            Dictionary<byte, List<ScanBoardRegionInfo>> scanBdGroup;
            GroupBySenderIndex(scanBdRegionList, out scanBdGroup);
            GetSenderAndPortRectRegion(scanBdGroup, out dviRegionList, out realDviRegionList, out portRegionList);
            // Collected only after the region computation succeeds, in display list order.
            screenPortAreaInfoList = Get1600AreaInfo(ledDisplayList);

            return true;
        }

        /// <summary>
        /// 获取发送卡硬件区域
        /// </summary>
        /// <param name="ledInf"></param>
        /// <param name="scanBdRegionList"></param>
        /// <returns>true：获取成功；false：获取失败</returns>
        public bool GetSenderAllRegionInfo(Dictionary<int, Point> DVIDic, List<ILEDDisplayInfo> ledDisplayList,
            out List<SenderDVIRegionInfo> dviRegionList, out List<SenderDVIRegionInfo> realDviRegionList,
            out List<SenderPortRegionInfo> portRegionList, out List<ScanBoardRegionInfo> scanBdRegionList)
        {
            // DVIDic supplies the graphics origin of each DVI input by DVIIndex; it must hold
            // every index from 1 to 4 that appears among the collected boards, because the
            // DVI-aware region step reads it with the indexer, which throws KeyNotFoundException
            // on a missing key.
            dviRegionList = new List<SenderDVIRegionInfo>();
            portRegionList = new List<SenderPortRegionInfo>();
            scanBdRegionList = new List<ScanBoardRegionInfo>();
            realDviRegionList = new List<SenderDVIRegionInfo>();

            _lastScreenScanBdRegion.Clear();
            //找出所有的扫描板区域并加入扫描板区域列表
            //并找出扫描板区域按发送卡分类的列表
            bool success = GetAllScanBoardAndGroupByScreen(ledDisplayList, ref scanBdRegionList, ref _lastScreenScanBdRegion);
            if (!success)
            {
                return false;
            }

            //从扫描板区域按发送卡分类的列表中找到每个发送卡包含的区域最大矩形
            Dictionary<byte, List<ScanBoardRegionInfo>> scanBdGroup;
            GroupBySenderIndex(scanBdRegionList, out scanBdGroup);
            // Here dviRegionList receives one region per sender and DVI with its origin taken from
            // DVIDic, realDviRegionList receives each sender's bounding box, and port X and Y come
            // out relative to the top-left board of their DVI.
            GetSenderAndPortRectRegion(true, DVIDic, scanBdGroup, out dviRegionList, out realDviRegionList, out portRegionList);

            // The adjustments below apply only to standard displays; other display types in the
            // list are skipped. shiftedDviList collects the DVI regions already moved, across all
            // displays of this call.
            if (ledDisplayList.Count > 0)
            {
                var shiftedDviList = new List<SenderDVIRegionInfo>();
                foreach (var ledDisplayInfo in ledDisplayList)
                {
                    var stanInfo = ledDisplayInfo as StandardLEDDisplayInfo;
                    if (stanInfo == null)
                        continue;

                    // Clones of this display's boards, blank ones included, so the helpers can
                    // mark and bucket them without touching the display; the second argument, the
                    // combined scanBdRegionList, is the list whose XInPort and YInPort they
                    // change.
                    var scanboardList = new List<ScanBoardRegionInfo>();
                    foreach (var scanregion in stanInfo.ScannerRegionList)
                    {
                        scanboardList.Add((ScanBoardRegionInfo)scanregion.Clone());
                    }

                    //存在DVI和发送卡均为255的空白扫描板时，采用移动黑色点坐标点的方式来填补黑色区域
                    if (scanboardList.Exists(s => s.DVIIndex == 255 && s.SenderIndex == 255))
                    {
                        if (!SetScanBoardRegionList(ref scanboardList, ref scanBdRegionList))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!SetScanBoardRegionListBlack(ref scanboardList, ref scanBdRegionList))
                        {
                            return false;
                        }
                    }

                    foreach (var diregion in dviRegionList)
                    {
                        var di = diregion;
                        // DVI origins are adjusted from the current display's scanner list, and
                        // each DVI region is adjusted only once.
                        if (shiftedDviList.Contains(di))
                        {
                            continue;
                        }
                        // Boards of this display on the region's DVI; sender 255 boards are
                        // excluded when choosing the smallest row and the smallest column, which
                        // may come from two different boards.
                        var tbllist = stanInfo.ScannerRegionList.Where(x => x.DVIIndex == di.DVIIndex);
                        var rudnscan = tbllist.Where(x => x.SenderIndex != 255).OrderBy(x => x.RowIndexInScreen).FirstOrDefault();  // 某个DVI中扫描板行坐标最小的扫描板
                        var rtlfscan = tbllist.Where(x => x.SenderIndex != 255).OrderBy(x => x.ColIndexInScreen).FirstOrDefault();  // 某个DVI中扫描板列坐标最小的扫描板
                        // A display with no real boards on this DVI leaves the region unshifted
                        // and unrecorded, so a later display in the list can still shift it.
                        if (rtlfscan == null || rudnscan == null)
                        {
                            continue;
                        }

                        // The corner is the row of the topmost real board and the column of the
                        // leftmost one; the lookup below searches all of this display's boards,
                        // blank ones included, and needs a board at that row and column because
                        // its result is dereferenced without a null check.
                        var regiony = rudnscan.RowIndexInScreen;
                        var regionx = rtlfscan.ColIndexInScreen;

                        // 某个DVI中的修改后的起始x坐标和修改后的起始y坐标
                        var region =
                            stanInfo.ScannerRegionList.Where(
                                x => (x.RowIndexInScreen == regiony && x.ColIndexInScreen == regionx))
                                                                        .FirstOrDefault();
                        // 修改dvi的初识坐标
                        var lelist = tbllist.Where(x => x.RowIndexInScreen == region.RowIndexInScreen && x.ColIndexInScreen < region.ColIndexInScreen);
                        // The DVI origin moves right by the widths of this DVI's boards in the
                        // corner's row that lie left of the corner, which can only be sender 255
                        // boards; two 128-pixel blanks there add 256 to X.
                        var newx = di.X;
                        foreach (var leregion in lelist)
                        {
                            newx += leregion.Width;
                        }
                        var dilist = tbllist.Where(x => x.ColIndexInScreen == region.ColIndexInScreen && x.RowIndexInScreen < region.RowIndexInScreen);
                        // Likewise Y moves down by the heights of this DVI's boards above the
                        // corner in the corner's column.
                        var newy = di.Y;
                        foreach (var leregion in dilist)
                        {
                            newy += leregion.Height;
                        }
                        // In the default unchecked context these casts keep only the low 16 bits,
                        // so a sum above 65535 wraps instead of throwing.
                        di.X = (ushort)newx;
                        di.Y = (ushort)newy;
                        shiftedDviList.Add(di);
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Per DVI 1 to 4, compares two bounding boxes of this display's boards: one over all of
        /// them and one over those with a real sender. Every board of that DVI in the combined list
        /// then has XInPort and YInPort pushed by the gap between the two origins, for example 256
        /// when blanks fill the first two 128-pixel columns. A DVI without real boards measures its
        /// gap from an all-zero rectangle.
        /// </summary>
        private bool SetScanBoardRegionListBlack(ref List<ScanBoardRegionInfo> scanBdRegionList, ref List<ScanBoardRegionInfo> dirscanBdRegionList)
        {
            List<ScanBoardRegionInfo> dvi_1 = new List<ScanBoardRegionInfo>();
            List<ScanBoardRegionInfo> dvi_2 = new List<ScanBoardRegionInfo>();
            List<ScanBoardRegionInfo> dvi_3 = new List<ScanBoardRegionInfo>();
            List<ScanBoardRegionInfo> dvi_4 = new List<ScanBoardRegionInfo>();

            List<ScanBoardRegionInfo> dvi_1point = new List<ScanBoardRegionInfo>();
            List<ScanBoardRegionInfo> dvi_2point = new List<ScanBoardRegionInfo>();
            List<ScanBoardRegionInfo> dvi_3point = new List<ScanBoardRegionInfo>();
            List<ScanBoardRegionInfo> dvi_4point = new List<ScanBoardRegionInfo>();

            foreach (var region in scanBdRegionList)
            {
                if (region.DVIIndex == 1)
                {
                    if (region.SenderIndex != 255)
                    {
                        dvi_1.Add((ScanBoardRegionInfo)region.Clone());
                    }
                    dvi_1point.Add((ScanBoardRegionInfo)region.Clone());
                }
                else if (region.DVIIndex == 2)
                {
                    if (region.SenderIndex != 255)
                    {
                        dvi_2.Add((ScanBoardRegionInfo)region.Clone());
                    }
                    dvi_2point.Add((ScanBoardRegionInfo)region.Clone());
                }
                else if (region.DVIIndex == 3)
                {
                    if (region.SenderIndex != 255)
                    {
                        dvi_3.Add((ScanBoardRegionInfo)region.Clone());
                    }
                    dvi_3point.Add((ScanBoardRegionInfo)region.Clone());
                }
                else if (region.DVIIndex == 4)
                {
                    if (region.SenderIndex != 255)
                    {
                        dvi_4.Add((ScanBoardRegionInfo)region.Clone());
                    }
                    dvi_4point.Add((ScanBoardRegionInfo)region.Clone());
                }
                else
                {
                    continue;
                }
            }

            // Boxes assume every board has the size of the first one in its list; see
            // GetScanBoardRegion.
            var odvi1point = GetScanBoardRegion(dvi_1point);
            var odvi2point = GetScanBoardRegion(dvi_2point);
            var odvi3point = GetScanBoardRegion(dvi_3point);
            var odvi4point = GetScanBoardRegion(dvi_4point);

            var region1 = GetScanBoardRegion(dvi_1);
            var region2 = GetScanBoardRegion(dvi_2);
            var region3 = GetScanBoardRegion(dvi_3);
            var region4 = GetScanBoardRegion(dvi_4);

            // Runs once per standard display and shifts every board of DVI 1 to 4 in the combined
            // list, other displays' boards included, so with several standard displays the shifts
            // add up; boards with any other DVI number are left alone.
            foreach (var region in dirscanBdRegionList)
            {
                switch (region.DVIIndex)
                {
                    case 1:
                        // Math.Abs makes the operand order irrelevant, so DVI 1 computes the same
                        // gap as the other cases despite its swapped operands.
                        region.XInPort = (ushort)(region.XInPort + Math.Abs(odvi1point.X - region1.X));
                        region.YInPort = (ushort)(region.YInPort + Math.Abs(region1.Y - odvi1point.Y));
                        break;
                    case 2:
                        region.XInPort = (ushort)(region.XInPort + Math.Abs(region2.X - odvi2point.X));
                        region.YInPort = (ushort)(region.YInPort + Math.Abs(region2.Y - odvi2point.Y));
                        break;
                    case 3:
                        region.XInPort = (ushort)(region.XInPort + Math.Abs(region3.X - odvi3point.X));
                        region.YInPort = (ushort)(region.YInPort + Math.Abs(region3.Y - odvi3point.Y));
                        break;
                    case 4:
                        region.XInPort = (ushort)(region.XInPort + Math.Abs(region4.X - odvi4point.X));
                        region.YInPort = (ushort)(region.YInPort + Math.Abs(region4.Y - odvi4point.Y));
                        break;
                    default:
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// Used when blank boards exist: for each DVI it measures the blank strip above, the strip
        /// to the left and the blank corner block around its real boards, merges them into one size
        /// through GetRealBlankRegionFromBlankScanBoardList, and sets each matching board's port
        /// offset to its distance from the DVI's top-left real board plus that size. Only the
        /// clones passed in as scanBdRegionList get the DVI 255 marking.
        /// </summary>
        private bool SetScanBoardRegionList(ref List<ScanBoardRegionInfo> scanBdRegionList, ref List<ScanBoardRegionInfo> dirscanBdRegionList)
        {
            ////说明有空白扫描板区域

            //第一步：标记引脚值为0xFF，的扫描板将要作为空白区域四处延展的初始扫描板
            foreach (var region in scanBdRegionList)
            {
                if (region.SenderIndex == 255)
                {
                    region.DVIIndex = 255;
                }
            }

            List<ScanBoardRegionInfo> dvi1List = new List<ScanBoardRegionInfo>();
            List<ScanBoardRegionInfo> dvi2List = new List<ScanBoardRegionInfo>();
            List<ScanBoardRegionInfo> dvi3List = new List<ScanBoardRegionInfo>();
            List<ScanBoardRegionInfo> dvi4List = new List<ScanBoardRegionInfo>();
            // Real boards are bucketed by DVI 1 to 4 as fresh clones; boards with any other DVI
            // number take no part in the layout below.
            foreach (var region in scanBdRegionList)
            {
                if (region.SenderIndex == 255)
                {
                    continue;
                }
                if (region.DVIIndex == 1)
                {
                    dvi1List.Add((ScanBoardRegionInfo)region.Clone());
                }
                else if (region.DVIIndex == 2)
                {
                    dvi2List.Add((ScanBoardRegionInfo)region.Clone());
                }
                else if (region.DVIIndex == 3)
                {
                    dvi3List.Add((ScanBoardRegionInfo)region.Clone());
                }
                else if (region.DVIIndex == 4)
                {
                    dvi4List.Add((ScanBoardRegionInfo)region.Clone());
                }
                else
                {
                    continue;
                }
            }

           var dviAllList=new List<List<ScanBoardRegionInfo>>();
            dviAllList.Add(dvi1List);
            dviAllList.Add(dvi2List);
            dviAllList.Add(dvi3List);
            dviAllList.Add(dvi4List);

            #region //保存剩余黑色点的坐标集合
            // Keeps every board not fully inside any bucket's bounding box; with equal board sizes
            // each real board lies inside its own box, so what remains are the blank boards
            // outside all four boxes, as the clone objects themselves.
            var allblackRegion = GetLeaveBlackRegionInfo(scanBdRegionList, dvi1List, dvi2List, dvi3List, dvi4List);
            #endregion

            foreach (var dvilist in dviAllList)
            {
                if (dvilist == null || dvilist.Count == 0)
                {
                    continue;
                }
                // Bounding box of this DVI's real boards, the reference against which the blanks
                // are classified.
                var odvi1point = GetScanBoardRegion(dvilist);
                bool isCornerExist = false;
                bool isTopExist = false;
                bool isLeftExist = false;

                //dvi底层架构修改屏体的起始xy坐标值
                Rectangle blankTopReg = new Rectangle();            //相对于空白屏区域 "最上"端 扫描板区域
                Rectangle blankLeftReg = new Rectangle();           //相对于空白屏区域 "最左"点 扫描板区域
                Rectangle blankCornerReg = new Rectangle();         //空白区域的四个角所扫描板区域
                Rectangle resRegion = new Rectangle();              //着色区域最终的矩形区域

                // Blanks are split by position against the box's top-left: above but not left of
                // it, left of it but not above, or both above and left. FindAll returns new lists,
                // so the helper that empties them leaves allblackRegion intact for the next DVI.
                List<ScanBoardRegionInfo> topRegionList = allblackRegion.FindAll(s => ((s.Y < odvi1point.Y) && !(s.X < odvi1point.X)));
                List<ScanBoardRegionInfo> leftRegionList = allblackRegion.FindAll(s => ((s.X < odvi1point.X) && !(s.Y < odvi1point.Y)));
                List<ScanBoardRegionInfo> cornerRegionList = allblackRegion.FindAll(s => ((s.X < odvi1point.X) && (s.Y < odvi1point.Y)));

                if (topRegionList != null && topRegionList.Count > 0)
                {
                    // Because the filter keeps only boards with X at or right of the box, this
                    // test passes only when one of them starts exactly at the box's left edge.
                    if (odvi1point.X >= (topRegionList.Min(s => s.X)))
                    {
                        isTopExist = GetRegionFromEdgeBlankScanBoardList(topRegionList, out blankTopReg);
                        // A strip narrower than the DVI box does not count as the top blank area.
                        if (blankTopReg.Width < odvi1point.Width)
                        {
                            isTopExist = false;
                        }
                    }
                }
                if (leftRegionList != null && leftRegionList.Count > 0)
                {
                    // Likewise the left strip counts only if one of its boards starts exactly at
                    // the box's top edge, and only if it is at least as tall as the box.
                    if (odvi1point.Y >= (leftRegionList.Min(s => s.Y)))
                    {
                        isLeftExist = GetRegionFromEdgeBlankScanBoardList(leftRegionList, out blankLeftReg);
                        if (blankLeftReg.Height < odvi1point.Height)
                        {
                            isLeftExist = false;
                        }
                    }
                }
                // The corner block is measured without alignment checks; an empty list reports
                // false.
                isCornerExist = GetRegionFromEdgeBlankScanBoardList(cornerRegionList, out blankCornerReg);
                // The measured rectangles come from GetRegionFromEdgeBlankScanBoardList, which
                // never sets X or Y, so resRegion's X and Y are always 0 here and only its Width
                // and Height shift the boards.
                resRegion = GetRealBlankRegionFromBlankScanBoardList(isCornerExist, isTopExist, isLeftExist, blankCornerReg, blankTopReg, blankLeftReg);

                // The DVI's top-left real coordinates become offset 0 before the blank size is
                // added.
                int minx = dvilist.Min(s => s.X);
                int miny = dvilist.Min(s => s.Y);
                foreach (var one in dvilist)
                {
                    // The matching board in the combined list is found by X, Y, DVI index and
                    // size; a board whose coordinates differ there, such as one moved by
                    // ZoomScanBoard, finds no match and keeps its offsets.
                    var resdviregion =dirscanBdRegionList.Find(s =>
                        (s.X == one.X && s.Y == one.Y && s.DVIIndex == one.DVIIndex
                        && s.Width == one.Width && s.Height == one.Height));
                    if (resdviregion == null)
                    {
                        continue;
                    }

                    // Example: a board at X = 384 in a DVI whose leftmost real board is at 256,
                    // with a 128-pixel blank strip on the left, gets XInPort = 384 - 256 + 0 + 128
                    // = 256.
                    resdviregion.XInPort = (ushort)(one.X - minx + (resRegion.X + resRegion.Width));
                    resdviregion.YInPort = (ushort)(one.Y - miny + (resRegion.Y + resRegion.Height));
                }
            }

            return true;
        }

        /// <summary>
        /// 矩形区域集合里的关于空白区域的最大矩形
        /// </summary>
        /// <param name="blankRegLis"></param>
        /// <param name="blankReg"></param>
        private bool GetRegionFromEdgeBlankScanBoardList(List<ScanBoardRegionInfo> blankRegLis, out Rectangle blankReg)
        {
            // Measures the width and height a group of blank boards occupies by sweeping them from
            // the leftmost, then topmost, board onward and growing a running box only when a board
            // starts at or beyond its right or bottom edge. Only Width and Height of the result
            // are set, and the sweep empties the list passed in. Returns false for a null or empty
            // list, otherwise true.
            blankReg = new Rectangle();
            if (blankRegLis == null || blankRegLis.Count == 0)
                return false;

            int tempx = 0;
            int tempy = 0;
            int tempw = 0;
            int temph = 0;
            ScanBoardRegionInfo itemsc = null;

            Rectangle orgin_rec = new Rectangle();
            // The running box starts at the smallest X and smallest Y with zero size, so the first
            // board taken always extends both dimensions.
            orgin_rec.X = blankRegLis.Min(s => s.X);
            orgin_rec.Y = blankRegLis.Min(s => s.Y);

            blankRegLis.Remove(itemsc);
            while (blankRegLis.Count > 0)
            {
                // Boards are taken by smallest X, ties broken by smallest Y.
                tempx = blankRegLis.Min(s => s.X);
                tempy = blankRegLis.FindAll(s => s.X == tempx).Min(s => s.Y);
                itemsc = blankRegLis.Find(s => (s.X == tempx && s.Y == tempy));

                // Example with three 128-pixel boards at (0,0), (0,128) and (128,0): the first
                // grows the box to 128 by 128, (0,128) starts at its bottom edge and grows only
                // the height to 256, and (128,0) starts at its right edge and grows the width to
                // 256, giving 256 by 256.
                tempw = itemsc.Width + Math.Abs(orgin_rec.X - itemsc.X);
                if (orgin_rec.X + orgin_rec.Width <= itemsc.X)
                {
                    orgin_rec.Width = tempw;
                    blankReg.Width += itemsc.Width;
                }
                temph = itemsc.Height + Math.Abs(orgin_rec.Y - itemsc.Y);
                if (orgin_rec.Y + orgin_rec.Height <= itemsc.Y)
                {
                    orgin_rec.Height = temph;
                    blankReg.Height += itemsc.Height;
                }

                // Removing the processed board guarantees progress; the loop ends when the list is
                // empty.
                blankRegLis.Remove(itemsc);
            }
            return true;
        }

        /// <summary>
        /// 得到 过滤真真存在的矩形区域
        /// </summary>
        /// <param name="cornerExist"></param>
        /// <param name="topExist"></param>
        /// <param name="leftExist"></param>
        /// <param name="blankCornerReg"></param>
        /// <param name="blankTopReg"></param>
        /// <param name="blankLeftReg"></param>
        /// <returns></returns>
        private Rectangle GetRealBlankRegionFromBlankScanBoardList(
            bool cornerExist, bool topExist, bool leftExist,
            Rectangle blankCornerReg, Rectangle blankTopReg, Rectangle blankLeftReg)
        {
            // Combines the three blank measurements into the size boards are pushed by: width is
            // set only when a left strip exists and height only when a top strip exists, and when
            // the corner block is also present the smaller of the two values is used. A lone
            // corner block, or no blank area at all, yields zero size.
            Rectangle res = new Rectangle();

            if (!cornerExist && !leftExist && topExist)
            {
                res.X = blankTopReg.X;
                res.Y = blankTopReg.Y;
                res.Width = 0;
                res.Height = blankTopReg.Height;
                return res;
            }
            if (!cornerExist && !topExist && leftExist)
            {
                res.X = blankLeftReg.X;
                res.Y = blankLeftReg.Y;
                res.Width = blankLeftReg.Width;
                res.Height = 0;
                return res;
            }

            if (cornerExist && !topExist && !leftExist)
            {
                res.X = blankCornerReg.X;
                res.Y = blankCornerReg.Y;
                res.Width = 0;
                res.Height = 0;
                return res;
            }

            if (cornerExist && leftExist && topExist)
            {
                res.X = Math.Min(blankCornerReg.X, blankLeftReg.X);
                res.Y = Math.Min(blankCornerReg.Y, blankLeftReg.Y);

                res.X = Math.Min(blankCornerReg.X, blankTopReg.X);
                res.Y = Math.Min(blankCornerReg.Y, blankTopReg.Y);

                res.Width = Math.Min(blankCornerReg.Width, blankLeftReg.Width);
                res.Height = Math.Min(blankCornerReg.Height, blankTopReg.Height);
                return res;
            }

            if (cornerExist && topExist && !leftExist)
            {
                res.X = Math.Min(blankCornerReg.X, blankTopReg.X);
                res.Y = Math.Min(blankCornerReg.Y, blankTopReg.Y);

                res.Width = 0;
                res.Height = Math.Min(blankCornerReg.Height, blankTopReg.Height);
                return res;
            }

            // Example: a 256-pixel-wide left strip with a 128-pixel-wide corner block and no top
            // strip gives width 128 and height 0.
            if (cornerExist && !topExist && leftExist)
            {
                res.X = Math.Min(blankCornerReg.X, blankLeftReg.X);
                res.Y = Math.Min(blankCornerReg.Y, blankLeftReg.Y);

                res.Width = Math.Min(blankCornerReg.Width, blankLeftReg.Width);
                res.Height = 0;
                return res;
            }

            if (!cornerExist && topExist && leftExist)
            {
                res.X = Math.Min(blankTopReg.X, blankLeftReg.X);
                res.Y = Math.Min(blankTopReg.Y, blankLeftReg.Y);

                res.Width = blankLeftReg.Width;
                res.Height = blankTopReg.Height;
                return res;
            }
            return res;
        }

        /// <summary>
        /// 获取发送卡1600组合屏体区域
        /// </summary>
        /// <param name="ledInf"></param>
        /// <param name="scanBdRegionList"></param>
        /// <returns></returns>
        public bool GetSenderAllRegionInfo(List<ILEDDisplayInfo> ledDisplayList,
            out List<SenderDVIRegionInfo> dviRegionList, out List<SenderDVIRegionInfo> realDviRegionList)
        {
            // Lighter variant: only DVI boxes are returned, both out lists are the same list
            // object, and the boards' XInPort and YInPort are not written because this
            // GetSenderAndPortRectRegion variant computes no ports.
            dviRegionList = new List<SenderDVIRegionInfo>();
            realDviRegionList = new List<SenderDVIRegionInfo>();
            List<ScanBoardRegionInfo> scanBdRegionList = new List<ScanBoardRegionInfo>();

            _lastScreenScanBdRegion.Clear();
            //找出所有的扫描板区域并加入扫描板区域列表
            //并找出扫描板区域按发送卡分类的列表
            bool success = GetAllScanBoardAndGroupByScreen(ledDisplayList, ref scanBdRegionList, ref _lastScreenScanBdRegion);
            if (!success)
            {
                return false;
            }

            //从扫描板区域按发送卡分类的列表中找到每个发送卡包含的区域最大矩形
            Dictionary<byte, List<ScanBoardRegionInfo>> scanBdGroup;
            GroupBySenderIndex(scanBdRegionList, out scanBdGroup);
            GetSenderAndPortRectRegion(scanBdGroup, out dviRegionList, out realDviRegionList);
            return true;
        }

        /// <summary>
        /// 获得扫描板区域
        /// </summary>
        /// <param name="regionlist"></param>
        /// <returns></returns>
        private Rectangle GetScanBoardRegion(List<ScanBoardRegionInfo> regionlist)
        {
           // Bounding box of a board list, assuming every board has the size of the first: boards
           // at X = 0 and X = 256, 128 pixels wide, give X = 0 and Width = 384. A null or empty
           // list gives an all-zero rectangle, which IsIntersectsWithRectangle treats as no
           // region.
           var region=new Rectangle();
            if (regionlist==null || regionlist.Count==0)
            {
                return region;
            }
            int minx = regionlist.Min(a => a.X);
            int miny = regionlist.Min(a => a.Y);
            int maxx = regionlist.Max(a => a.X);
            int maxy = regionlist.Max(a => a.Y);
            region.X = minx;
            region.Y = miny;
            region.Width =maxx-minx+ regionlist[0].Width;
            region.Height = maxy-miny+ regionlist[0].Height;
            return region;
        }


        /// <summary>
        /// 处理剩余空白区域
        /// </summary>
        /// <param name="allleave">剩余的空白扫描板区域</param>
        /// <param name="dvi1">DVI1区域</param>
        /// <param name="dvi2">DVI2区域</param>
        /// <param name="dvi3">DVI3区域</param>
        /// <param name="dvi4">DVI4区域</param>
        /// <returns>true（扫描板黑色点填充成功） false（重新修改）</returns>
        private bool DealLeaveBlackRegion(ref List<ScanBoardRegionInfo> allleave,
            ref List<ScanBoardRegionInfo> dvi1, ref List<ScanBoardRegionInfo> dvi2,
            ref List<ScanBoardRegionInfo> dvi3, ref List<ScanBoardRegionInfo> dvi4)
        {
            //dvi1,dvi2,dvi3,dvi4
            Rectangle dvireg1 = GetScanBoardRegion(dvi1);
            // Hands leftover blank boards to neighbouring DVI lists by overlap with the DVI boxes,
            // which are measured once on entry; boards already moved stay in their lists when
            // false is returned. When boards remain it recurses, so the next pass sees boxes
            // enlarged by the boards just assigned.
            Rectangle dvireg2 = GetScanBoardRegion(dvi2);
            Rectangle dvireg3 = GetScanBoardRegion(dvi3);
            Rectangle dvireg4 = GetScanBoardRegion(dvi4);

            //剩余黑色区域跨越多个dvi区域，必须修正相应的区域
            List<Rectangle> allblackRegion1 = new List<Rectangle>();
            // The box list and the board-list list share positions 0 to 3 for DVI 1 to 4, so the
            // 1-based numbers from RegionIntersectsCount are reduced by one to address both.
            allblackRegion1.Add(dvireg1);
            allblackRegion1.Add(dvireg2);
            allblackRegion1.Add(dvireg3);
            allblackRegion1.Add(dvireg4);
            List<List<ScanBoardRegionInfo>> alldviInfoList = new List<List<ScanBoardRegionInfo>>();
            alldviInfoList.Add(dvi1);
            alldviInfoList.Add(dvi2);
            alldviInfoList.Add(dvi3);
            alldviInfoList.Add(dvi4);

            for (int i = 0; i < allleave.Count; i++)  //查看已有区域和未填充的区域交集
            {
                ScanBoardRegionInfo temprec = allleave[i];
                // The board is tested one pixel right of and below its real place; a board
                // directly left of or above a DVI box then overlaps it by a 1-pixel strip, and
                // since IsIntersectsWithRectangle accepts an overlap longer than half the board
                // along either axis, a neighbour aligned along that edge counts as touching.
                // Boards right of or below a box move away from it instead.
                var tempre = new Rectangle(temprec.X + 1, temprec.Y + 1, (int)temprec.Width, (int)temprec.Height);
                List<int> index = new List<int>();
                // num is how many of the four boxes pass the half-overlap test in either argument
                // order, and index lists their 1-based DVI numbers in ascending order.
                int num = RegionIntersectsCount(tempre, dvireg1, dvireg2, dvireg3, dvireg4, ref index);
                switch (num)
                {
                    // A board touching no box stays in allleave for a later pass.
                    case 0:
                        break;
                    case 1:        // 黑色区域与只有一个区域交集，将区域加入这个扫描板区域列表
                        {
                            // Each move removes the board at position i, so i is decremented to
                            // revisit that position, which now holds the next board.
                            if (index[0] == 1)
                            {
                                dvi1.Add(temprec);
                                allleave.Remove(temprec);
                                i--;
                            }
                            else if (index[0] == 2)
                            {
                                dvi2.Add(temprec);
                                allleave.Remove(temprec);
                                i--;
                            }
                            else if (index[0] == 3)
                            {
                                dvi3.Add(temprec);
                                allleave.Remove(temprec);
                                i--;
                            }
                            else if (index[0] == 4)
                            {
                                dvi4.Add(temprec);
                                allleave.Remove(temprec);
                                i--;
                            }
                        }
                        break;
                    case 2:
                        {
                            // With two candidate DVIs the board's side is chosen from the shape of
                            // the overlaps, tested first with the lower-numbered DVI box as the
                            // reference.
                            int num1 = index[0] - 1;
                            int num2 = index[1] - 1;
                            // If the two DVI boxes overlap by more than half of the first one,
                            // their overlap's orientation decides the rule: for an overlap wider
                            // than tall, the board goes to the first DVI when its own overlap with
                            // that box is at least as tall as wide, otherwise to the second.
                            if (IsIntersectsWithRectangle(
                                new Rectangle(
                                    allblackRegion1[num1].X + 1, 
                                    allblackRegion1[num1].Y + 1,                   
                                    allblackRegion1[num1].Width,
                                    allblackRegion1[num1].Height),
                                new Rectangle(
                                    allblackRegion1[num2].X + 1,    
                                    allblackRegion1[num2].Y + 1, 
                                    allblackRegion1[num2].Width, 
                                    allblackRegion1[num2].Height)))
                            {
                                //如果两个区域有交集，则根据区域和跨越对象的剩余区域的宽高比较大小
                                if (IsIntersectsWithRectangleWidthOrHeight(
                                new Rectangle(
                                    allblackRegion1[num1].X + 1, 
                                    allblackRegion1[num1].Y + 1,                   
                                    allblackRegion1[num1].Width,
                                    allblackRegion1[num1].Height),
                                new Rectangle(
                                    allblackRegion1[num2].X + 1,    
                                    allblackRegion1[num2].Y + 1, 
                                    allblackRegion1[num2].Width, 
                                    allblackRegion1[num2].Height)) == 0)
                                {                                
                                    //匹配宽大
                                    if (IsIntersectsWithRectangleWidthOrHeight(
                                        tempre,
                                        new Rectangle(
                                        allblackRegion1[num1].X + 1,
                                        allblackRegion1[num1].Y + 1,                   
                                        allblackRegion1[num1].Width,
                                        allblackRegion1[num1].Height)) == 1)
                                    {
                                        alldviInfoList[num1].Add(temprec);
                                        allleave.Remove(temprec);
                                        i--;
                                    }
                                    else
                                    {
                                        alldviInfoList[num2].Add(temprec);
                                        allleave.Remove(temprec);
                                        i--;
                                    }
                                }
                                else
                                {
                                    //匹配高大
                                    if (
                                        IsIntersectsWithRectangleWidthOrHeight(
                                        tempre,
                                        new Rectangle(
                                        allblackRegion1[num1].X + 1,
                                        allblackRegion1[num1].Y + 1,                   
                                        allblackRegion1[num1].Width,
                                        allblackRegion1[num1].Height)) == 0)
                                    {
                                        // For a DVI overlap that is not wider than tall, the first
                                        // DVI takes the board when the board's overlap with it is
                                        // wider than tall.
                                        alldviInfoList[num1].Add(temprec);
                                        allleave.Remove(temprec);
                                        i--;
                                    }
                                    else
                                    {
                                        alldviInfoList[num2].Add(temprec);
                                        allleave.Remove(temprec);
                                        i--;
                                    }
                                }
                            }
                            else if (IsIntersectsWithRectangle(
                                new Rectangle(
                                    allblackRegion1[num2].X + 1,  
                                    allblackRegion1[num2].Y + 1,   
                                    allblackRegion1[num2].Width, 
                                    allblackRegion1[num2].Height),
                                new Rectangle(
                                    allblackRegion1[num1].X + 1,   
                                    allblackRegion1[num1].Y + 1, 
                                    allblackRegion1[num1].Width, 
                                    allblackRegion1[num1].Height)))
                            {
                                //匹配宽大
                                if (IsIntersectsWithRectangleWidthOrHeight(
                                    new Rectangle(
                                    allblackRegion1[num2].X + 1,
                                    allblackRegion1[num2].Y + 1,                   
                                    allblackRegion1[num2].Width,
                                    allblackRegion1[num2].Height),
                                    new Rectangle(
                                    allblackRegion1[num1].X + 1,
                                    allblackRegion1[num1].Y + 1,                   
                                    allblackRegion1[num1].Width,
                                    allblackRegion1[num1].Height)) == 0)
                                {
                                    // Reached when the DVI boxes fail the test with the first as
                                    // reference but pass with the second, whose size then sets the
                                    // half-overlap threshold; the same orientation rules apply
                                    // with the second DVI in the first one's place.
                                    if (IsIntersectsWithRectangleWidthOrHeight(
                                        tempre,
                                        new Rectangle(
                                        allblackRegion1[num2].X + 1,
                                        allblackRegion1[num2].Y + 1,                   
                                        allblackRegion1[num2].Width,
                                        allblackRegion1[num2].Height)) == 1)
                                    {
                                        alldviInfoList[num2].Add(temprec);
                                        allleave.Remove(temprec);
                                        i--;
                                    }
                                    else
                                    {
                                        alldviInfoList[num1].Add(temprec);
                                        allleave.Remove(temprec);
                                        i--;
                                    }
                                }
                                else//匹配高大
                                {
                                    if (IsIntersectsWithRectangleWidthOrHeight(
                                        tempre,
                                        new Rectangle(
                                        allblackRegion1[num2].X + 1,
                                        allblackRegion1[num2].Y + 1,                   
                                        allblackRegion1[num2].Width,
                                        allblackRegion1[num2].Height)) == 0)
                                    {
                                        alldviInfoList[num2].Add(temprec);
                                        allleave.Remove(temprec);
                                        i--;
                                    }
                                    else
                                    {
                                        alldviInfoList[num1].Add(temprec);
                                        allleave.Remove(temprec);
                                        i--;
                                    }
                                }
                            }
                            else
                            {
                                // When the two DVI boxes do not substantially overlap, the board
                                // goes to the lower-numbered DVI.
                                alldviInfoList[num1].Add(temprec);
                                allleave.Remove(temprec);
                                i--;
                            }
                        }
                        break;
                    case 3:
                        // A board touching three or four boxes ends the pass with false; boards
                        // moved earlier in this pass stay in their DVI lists.
                        return false;
                    case 4:
                        return false;
                }
            }

            // _allLeave records the leftover count of the first pass that ended with leftovers and
            // is not reset afterwards, even across calls on this instance; a later pass ending
            // with that same count returns false instead of recursing. Example: 3 leftovers set it
            // to 3, and a following pass still left with 3 stops.
            if (allleave.Count > 0)
            {
                if (_allLeave == -1)
                {
                    _allLeave = allleave.Count;
                }
                else
                {
                    if (_allLeave == allleave.Count)
                    {
                        return false;
                    }
                }
                // The recursive pass works on the same allleave list and on DVI lists that now
                // include the boards assigned in this pass.
                GetLeaveBlackRegionInfo(allleave, dvi1, dvi2, dvi3, dvi4);
                return DealLeaveBlackRegion(ref allleave, ref dvi1, ref dvi2, ref dvi3, ref dvi4);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 得到矩形框跨越的区域数n和区域索引集合
        /// </summary>
        /// <param name="recsrc"></param>
        /// <param name="dvi1"></param>
        /// <param name="dvi2"></param>
        /// <param name="dvi3"></param>
        /// <param name="dvi4"></param>
        /// <param name="dviindex"></param>
        /// <returns></returns>
        private int RegionIntersectsCount(Rectangle recsrc, Rectangle dvi1, Rectangle dvi2, Rectangle dvi3, Rectangle dvi4, ref List<int> dviindex)
        {
            // Both argument orders are tried because IsIntersectsWithRectangle measures the
            // overlap against its first argument's size: a small board inside a large box passes
            // with the board first, while a box largely covered by a large board passes with the
            // box first. The caller's index list is replaced by a new one.
            int num = 0;
            dviindex = new List<int>();
            if (IsIntersectsWithRectangle(recsrc, dvi1) || IsIntersectsWithRectangle(dvi1, recsrc))
            {
                num++;
                dviindex.Add(1);
            }
            if (IsIntersectsWithRectangle(recsrc, dvi2) || IsIntersectsWithRectangle(dvi2, recsrc))
            {
                num++;
                dviindex.Add(2);
            }
            if (IsIntersectsWithRectangle(recsrc, dvi3) || IsIntersectsWithRectangle(dvi3, recsrc))
            {
                num++;
                dviindex.Add(3);
            }
            if (IsIntersectsWithRectangle(recsrc, dvi4) || IsIntersectsWithRectangle(dvi4, recsrc))
            {
                num++;
                dviindex.Add(4);
            }
            return num;
        }

        /// <summary>
        /// 矩形匹配尺寸是宽度还是高度，宽度返回值为0，高度返回值为1
        /// </summary>
        /// <param name="recsrc"></param>
        /// <param name="recdir"></param>
        /// <returns></returns>
        private int IsIntersectsWithRectangleWidthOrHeight(Rectangle recsrc, Rectangle recdir)
        {
            // Rectangle is a value type, so Intersect changes only this local copy. Returns 0 when
            // the overlap is strictly wider than tall and 1 otherwise, including a square overlap
            // or none at all, where the intersection is empty.
            int rw = recsrc.Width;
            int rh = recsrc.Height;

            recsrc.Intersect(recdir);
            if (recsrc.Width > recsrc.Height)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// 矩形相交宽度和高度判断，并判断相交部分是否大于矩形宽度和高度的一半值
        /// </summary>
        /// <param name="recsrc"></param>
        /// <param name="recdir"></param>
        /// <returns></returns>
        private bool IsIntersectsWithRectangle(Rectangle recsrc, Rectangle recdir)
        {
            //初始化原矩形的宽高
            int rw = recsrc.Width;
            // The overlap must be real area, since IntersectsWith ignores shared edges; neither
            // rectangle may be all zeros; and the overlap must exceed half the first rectangle's
            // width or half its height, using integer halves: a 128 by 128 source passes with a 65
            // by 10 overlap but fails with 64 by 64.
            int rh = recsrc.Height;

            if (recsrc.IntersectsWith(recdir) && recsrc != default(Rectangle) && recdir != default(Rectangle))
            {
                recsrc.Intersect(recdir);
                if (recsrc.IsEmpty)
                {
                    return false;
                }
                else
                {
                    if (recsrc.Width > rw / 2 || recsrc.Height > rh / 2)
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

        /// <summary>
        /// 获取剩下的扫描板区域信息
        /// </summary>
        /// <param name="allblackRegion">区域</param>
        /// <param name="dvi1">dvi1区域</param>
        /// <param name="dvi2">dvi2区域</param>
        /// <param name="dvi3">dvi3区域</param>
        /// <param name="dvi4">dvi4区域</param>
        /// <returns></returns>
        private List<ScanBoardRegionInfo> GetLeaveBlackRegionInfo(List<ScanBoardRegionInfo> allblackRegion,
           List<ScanBoardRegionInfo> dvi1, List<ScanBoardRegionInfo> dvi2, List<ScanBoardRegionInfo> dvi3, List<ScanBoardRegionInfo> dvi4)
        {
            // Returns, as the same objects, every board from allblackRegion not fully contained in
            // any of the four DVI bounding boxes; an empty DVI list gives an all-zero box, which
            // contains no board of non-zero size.
            Rectangle dvireg1 = GetScanBoardRegion(dvi1);   // dvi索引1
            Rectangle dvireg2 = GetScanBoardRegion(dvi2);   // dvi索引2
            Rectangle dvireg3 = GetScanBoardRegion(dvi3);   // dvi索引3
            Rectangle dvireg4 = GetScanBoardRegion(dvi4);   // dvi索引4
            List<ScanBoardRegionInfo> allleftRegion = new List<ScanBoardRegionInfo>();              // 空白区域列表
            foreach (var region in allblackRegion)
            {
                var tempre = new Rectangle((int)region.X, (int)region.Y, (int)region.Width, (int)region.Height);
                if (!dvireg1.Contains(tempre) && !dvireg2.Contains(tempre) && !dvireg3.Contains(tempre) && !dvireg4.Contains(tempre))
                {
                    allleftRegion.Add(region);
                }
            }
            return allleftRegion;
        }

        /// <summary>
        /// 找出所有的扫描板区域
        /// </summary>
        /// <param name="ledDisplayList"></param>
        /// <param name="scanBdRegionList"></param>
        /// <returns>true：获取成功；false：获取失败</returns>
        private bool GetAllScanBoardAndGroupByScreen(List<ILEDDisplayInfo> ledDisplayList,
            ref List<ScanBoardRegionInfo> scanBdRegionList, ref Dictionary<int, List<ScanBoardRegionInfo>> groupScreenSbRegionDict)
        {
            // Walks the displays in order and handles three display types; any other type adds no
            // boards and no dictionary entry. Each kept board is cloned and zoomed before being
            // added to scanBdRegionList, while the dictionary receives the unzoomed boards under
            // the display's list index. Returns false only when a simple display cannot be laid
            // out.
            for (int index = 0; index < ledDisplayList.Count; index++)
            {
                //说明当前操作的屏体肯定也是组合屏体
                if (ledDisplayList[index] is SimpleLEDDisplayInfo)
                {
                    // Simple displays have their boards generated from port tables by the
                    // single-display overload.
                    var simpleScreenInfo = (SimpleLEDDisplayInfo)ledDisplayList[index];
                    List<ScanBoardRegionInfo> scanBoardRegionInfoList = new List<ScanBoardRegionInfo>();

                    //找出所有的扫描板
                    bool success = GetSenderAllRegionInfo(simpleScreenInfo, out scanBoardRegionInfoList);
                    if (!success)
                    {
                        return false;
                    }

                    for (int i = 0; i < scanBoardRegionInfoList.Count; ++i)
                    {
                        // The generated boards are cloned before zooming so the dictionary keeps
                        // the unzoomed versions.
                        ScanBoardRegionInfo scanBdRegionInfo = (ScanBoardRegionInfo)scanBoardRegionInfoList[i].Clone();
                        var pos = simpleScreenInfo.GetScreenPosition();
                        ZoomScanBoard(pos,
                            simpleScreenInfo.ScrAdjustParams.ScreenXZoomType,
                            simpleScreenInfo.ScrAdjustParams.ScreenYZoomType,
                            simpleScreenInfo.ScrAdjustParams.ScreenXScale,
                            simpleScreenInfo.ScrAdjustParams.ScreenYScale, ref scanBdRegionInfo);

                        scanBdRegionList.Add(scanBdRegionInfo);
                    }
                    groupScreenSbRegionDict.Add(index, scanBoardRegionInfoList);
                }
                else if (ledDisplayList[index] is StandardLEDDisplayInfo)
                {
                    var standardScreenInfo = (StandardLEDDisplayInfo)ledDisplayList[index];
                    var screenRegionlist = new List<ScanBoardRegionInfo>();

                    // Boards are read column by column through the display's indexer, passage
                    // being the column and floor the row.
                    for (int passage = 0; passage < standardScreenInfo.ScanBoardCols; ++passage)
                    {
                        for (int floor = 0; floor < standardScreenInfo.ScanBoardRows; ++floor)
                        {
                            ScanBoardRegionInfo scanBdRegionInfo1 = (ScanBoardRegionInfo)standardScreenInfo[passage, floor].Clone();
                            var pos1 = standardScreenInfo.GetScreenPosition();
                            ZoomScanBoard(pos1,
                                          standardScreenInfo.ScrAdjustParams.ScreenXZoomType,
                                          standardScreenInfo.ScrAdjustParams.ScreenYZoomType,
                                          standardScreenInfo.ScrAdjustParams.ScreenXScale,
                                          standardScreenInfo.ScrAdjustParams.ScreenYScale, ref scanBdRegionInfo1);

                            var tempreg = standardScreenInfo[passage, floor];
                            // Boards with sender 255, and boards
                            // CustomTransform.IsDefaultScanRegion reports as default, are left out
                            // of both the combined list and the dictionary.
                            if (scanBdRegionInfo1.SenderIndex != 255 && !CustomTransform.IsDefaultScanRegion(scanBdRegionInfo1))
                            {
                                scanBdRegionList.Add(scanBdRegionInfo1);
                                // The dictionary gets the indexer's object, not the zoomed clone.
                                screenRegionlist.Add(tempreg);
                            }
                        }
                    }
                    groupScreenSbRegionDict.Add(index, screenRegionlist);
                }
                else if (ledDisplayList[index] is ComplexLEDDisplayInfo)
                {
                    var complexScreenInfo = (ComplexLEDDisplayInfo)ledDisplayList[index];

                    for (int i = 0; i < complexScreenInfo.ScanBoardRegionInfoList.Count; ++i)
                    {
                        // Complex displays keep every board, blank ones included, and the
                        // dictionary stores the ScanBoardRegionInfoList itself.
                        ScanBoardRegionInfo scanBdRegionInfo = (ScanBoardRegionInfo)complexScreenInfo.ScanBoardRegionInfoList[i].Clone();
                        var pos = complexScreenInfo.GetScreenPosition();
                        ZoomScanBoard(pos,
                            complexScreenInfo.ScrAdjustParams.ScreenXZoomType,
                            complexScreenInfo.ScrAdjustParams.ScreenYZoomType,
                            complexScreenInfo.ScrAdjustParams.ScreenXScale,
                            complexScreenInfo.ScrAdjustParams.ScreenYScale, ref scanBdRegionInfo);

                        scanBdRegionList.Add(scanBdRegionInfo);
                    }
                    groupScreenSbRegionDict.Add(index, complexScreenInfo.ScanBoardRegionInfoList);
                }
            }
            return true;
        }

        /// <summary>
        /// 根据发送卡号进行分类
        /// </summary>
        /// <param name="scanBoardInfoList">扫描板区域信息列表 </param>
        /// <param name="scanBdGroup">发送卡扫描板分组列表</param>
        private void GroupBySenderIndex(List<ScanBoardRegionInfo> scanBoardInfoList, out Dictionary<byte, List<ScanBoardRegionInfo>> scanBdGroup)
        {
            // Buckets boards by SenderIndex, keeping list order within each bucket; the buckets
            // hold the same objects as the input list, which is what lets later steps write
            // XInPort and YInPort back into the caller's boards. Sender 255 forms its own bucket
            // like any other value.
            scanBdGroup = new Dictionary<byte, List<ScanBoardRegionInfo>>();
            for (int index = 0; index < scanBoardInfoList.Count; index++)
            {
                byte senderIndex = scanBoardInfoList[index].SenderIndex;
                ScanBoardRegionInfo scanBdRegionInfo = scanBoardInfoList != null ? scanBoardInfoList[index] : null;

                if (scanBdGroup.ContainsKey(senderIndex))
                {
                    List<ScanBoardRegionInfo> items = scanBdGroup[senderIndex];
                    items.Add(scanBdRegionInfo);
                }
                else
                {
                    List<ScanBoardRegionInfo> items = new List<ScanBoardRegionInfo>();
                    items.Add(scanBdRegionInfo);
                    scanBdGroup.Add(senderIndex, items);
                }
            }
        }

        /// <summary>
        /// 根据发送卡号，端口号进行分类
        /// </summary>
        /// <param name="scanBoardInfoList">    扫描板区域信息列表   </param>
        /// <param name="scanBdGroup">发送卡扫描板分组列表</param>
        private void GroupBySenderPortIndex(List<ScanBoardRegionInfo> scanBoardInfoList, out Dictionary<byte, List<ScanBoardRegionInfo>> scanBdGroup)
        {
            // Same bucketing by PortIndex; callers pass one sender's boards, so equal port numbers
            // from different senders never share a bucket.
            scanBdGroup = new Dictionary<byte, List<ScanBoardRegionInfo>>();
            for (int index = 0; index < scanBoardInfoList.Count; index++)
            {
                byte portIndex = scanBoardInfoList[index].PortIndex;
                ScanBoardRegionInfo scanBdRegionInfo = scanBoardInfoList != null ? scanBoardInfoList[index] : null;

                if (scanBdGroup.ContainsKey(portIndex))
                {
                    List<ScanBoardRegionInfo> items = scanBdGroup[portIndex];
                    items.Add(scanBdRegionInfo);
                }
                else
                {
                    List<ScanBoardRegionInfo> items = new List<ScanBoardRegionInfo>();
                    items.Add(scanBdRegionInfo);
                    scanBdGroup.Add(portIndex, items);
                }
            }
        }

        /// <summary>
        /// 得到发送卡和端口的的区域
        /// </summary>
        /// <param name="scanBdGroup"></param>
        /// <param name="dviRegionList"></param>
        /// <param name="realDviRegionList"></param>
        private void GetSenderAndPortRectRegion(Dictionary<byte, List<ScanBoardRegionInfo>> scanBdGroup,
            out List<SenderDVIRegionInfo> dviRegionList, out List<SenderDVIRegionInfo> realDviRegionList)
        {
            // For each sender bucket the box runs from the smallest X and Y to the largest right
            // and bottom edge: boards (0,0,128,128) and (128,0,128,128) give (0,0,256,128).
            // Convert.ToUInt16 throws OverflowException when an edge exceeds 65535, and an empty
            // scanBdGroup yields empty lists.
            dviRegionList = new List<SenderDVIRegionInfo>();
            realDviRegionList = new List<SenderDVIRegionInfo>();

            foreach (var senderList in scanBdGroup.Values)
            {
                byte senderIndex = 0;
                ushort minX = 0;
                ushort minY = 0;
                ushort maxX = 0;
                ushort maxY = 0;
                Rectangle rec = new Rectangle();
                ushort dispactherPortCountMaxCols = 0;
                ushort dispactherPortCountMaxRows = 0;
                Rectangle dispactherPortCountMaxRect = new Rectangle();
                SenderDVIRegionInfo senderDVIRegion = null;

                for (int i = 0; i < senderList.Count; ++i)
                {
                    senderIndex = senderList[i].SenderIndex;
                    if (i == 0)
                    {
                        minX = senderList[i].X;
                        minY = senderList[i].Y;
                        maxX = Convert.ToUInt16(senderList[i].X + senderList[i].Width);
                        maxY = Convert.ToUInt16(senderList[i].Y + senderList[i].Height);
                    }
                    else
                    {
                        minX = Math.Min(minX, senderList[i].X);
                        minY = Math.Min(minY, senderList[i].Y);
                        maxX = Math.Max(maxX, Convert.ToUInt16(senderList[i].X + senderList[i].Width));
                        maxY = Math.Max(maxY, Convert.ToUInt16(senderList[i].Y + senderList[i].Height));
                    }
                }
                rec = new Rectangle(minX, minY, maxX - minX, maxY - minY);
                dispactherPortCountMaxCols = _graphicsDviInf.GraphicsWidth; //DVI端口数量 
                dispactherPortCountMaxRows = _graphicsDviInf.GraphicsHeight;//DVI端口数量
                dispactherPortCountMaxRect = new Rectangle(minX, minY, maxX - minX, maxY - minY);

                senderDVIRegion = new SenderDVIRegionInfo();
                senderDVIRegion.SenderIndex = senderIndex;
                senderDVIRegion.X = (ushort)dispactherPortCountMaxRect.X;
                senderDVIRegion.Y = (ushort)dispactherPortCountMaxRect.Y;
                senderDVIRegion.Width = (ushort)dispactherPortCountMaxRect.Width;
                senderDVIRegion.Height = (ushort)dispactherPortCountMaxRect.Height;
                realDviRegionList.Add(senderDVIRegion);
            }

            // Both outputs end up as one list object, so adding to one adds to the other.
            dviRegionList = realDviRegionList;
        }

        /// <summary>
        /// 得到发送卡和端口的的区域
        /// </summary>
        /// <param name="scanBdGroup"></param>
        /// <param name="dviRegionList"></param>
        /// <param name="realDviRegionList"></param>
        /// <param name="portRegionList"></param>
        private void GetSenderAndPortRectRegion(Dictionary<byte, List<ScanBoardRegionInfo>> scanBdGroup,
            out List<SenderDVIRegionInfo> dviRegionList, out List<SenderDVIRegionInfo> realDviRegionList, out List<SenderPortRegionInfo> portRegionList)
        {
            // Same per-sender boxes as the two-list variant, then per port within the sender: the
            // port's box, each board's XInPort and YInPort relative to it, and a port region
            // positioned relative to the sender box.
            dviRegionList = new List<SenderDVIRegionInfo>();
            portRegionList = new List<SenderPortRegionInfo>();
            realDviRegionList = new List<SenderDVIRegionInfo>();

            foreach (var senderList in scanBdGroup.Values)
            {
                byte senderIndex = 0;
                ushort minX = 0;
                ushort minY = 0;
                ushort maxX = 0;
                ushort maxY = 0;
                Rectangle rec = new Rectangle();
                ushort dispactherPortCountMaxCols = 0;
                ushort dispactherPortCountMaxRows = 0;
                Rectangle dispactherPortCountMaxRect = new Rectangle();
                SenderDVIRegionInfo senderDVIRegion = null;

                for (int i = 0; i < senderList.Count; ++i)
                {
                    senderIndex = senderList[i].SenderIndex;
                    if (i == 0)
                    {
                        minX = senderList[i].X;
                        minY = senderList[i].Y;
                        maxX = (ushort)(senderList[i].X + senderList[i].Width);
                        maxY = (ushort)(senderList[i].Y + senderList[i].Height);
                    }
                    else
                    {
                        minX = Math.Min(minX, senderList[i].X);
                        minY = Math.Min(minY, senderList[i].Y);
                        maxX = Math.Max(maxX, (ushort)(senderList[i].X + senderList[i].Width));
                        maxY = Math.Max(maxY, (ushort)(senderList[i].Y + senderList[i].Height));
                    }
                }
                rec = new Rectangle(minX, minY, maxX - minX, maxY - minY);
                dispactherPortCountMaxCols = _graphicsDviInf.GraphicsWidth; //DVI端口数量 
                dispactherPortCountMaxRows = _graphicsDviInf.GraphicsHeight;//DVI端口数量
                dispactherPortCountMaxRect = new Rectangle(minX, minY, maxX - minX, maxY - minY);

                senderDVIRegion = new SenderDVIRegionInfo();
                senderDVIRegion.SenderIndex = senderIndex;
                senderDVIRegion.X = (ushort)dispactherPortCountMaxRect.X;
                senderDVIRegion.Y = (ushort)dispactherPortCountMaxRect.Y;
                senderDVIRegion.Width = (ushort)dispactherPortCountMaxRect.Width;
                senderDVIRegion.Height = (ushort)dispactherPortCountMaxRect.Height;
                realDviRegionList.Add(senderDVIRegion);
                // Reassigned for every sender, so dviRegionList and realDviRegionList are one list
                // object once any sender exists.
                dviRegionList = realDviRegionList;

                //计算每个端口的最大矩形区域
                Dictionary<byte, List<ScanBoardRegionInfo>> portList;
                GroupBySenderPortIndex(senderList, out portList);

                // These accumulators are shared across ports but reset by each port's first board.
                ushort offsetX = 0;
                ushort offsetY = 0;
                ushort portMaxWidth = 0;
                ushort portMaxHeight = 0;
                foreach (var portInfoList in portList.Values)
                {
                    byte portIndex = 0;
                    for (int i = 0; i < portInfoList.Count; ++i)
                    {
                        portIndex = portInfoList[i].PortIndex;
                        if (i == 0)
                        {
                            offsetX = portInfoList[i].X;
                            offsetY = portInfoList[i].Y;
                            portMaxWidth = (ushort)(portInfoList[i].X + portInfoList[i].Width);
                            portMaxHeight = (ushort)(portInfoList[i].Y + portInfoList[i].Height);
                        }
                        else
                        {
                            offsetX = Math.Min(offsetX, portInfoList[i].X);
                            offsetY = Math.Min(offsetY, portInfoList[i].Y);
                            portMaxWidth = Math.Max(portMaxWidth, (ushort)(portInfoList[i].X + portInfoList[i].Width));
                            portMaxHeight = Math.Max(portMaxHeight, (ushort)(portInfoList[i].Y + portInfoList[i].Height));
                        }
                    }

                    // Writes onto the bucketed objects, so the caller's scan board list gets
                    // port-local offsets: boards at X = 256 and 384 in a port starting at 256 get
                    // XInPort 0 and 128.
                    for (int i = 0; i < portInfoList.Count; ++i)
                    {
                        portInfoList[i].XInPort = Convert.ToUInt16(portInfoList[i].X - offsetX);
                        portInfoList[i].YInPort = Convert.ToUInt16(portInfoList[i].Y - offsetY);
                    }

                    SenderPortRegionInfo senderPortRegion = new SenderPortRegionInfo();
                    // Port origin relative to the sender box, and size from the port's top-left
                    // corner to its farthest edge; portIndex comes from the last board, which
                    // shares it with the rest because of the grouping.
                    senderPortRegion.X = Convert.ToUInt16(offsetX - minX);
                    senderPortRegion.Y = Convert.ToUInt16(offsetY - minY);
                    senderPortRegion.Width = Convert.ToUInt16(portMaxWidth - offsetX);
                    senderPortRegion.Height = Convert.ToUInt16(portMaxHeight - offsetY);
                    senderPortRegion.SenderIndex = senderIndex;
                    senderPortRegion.PortIndex = portIndex;
                    // Number of boards in this port group.
                    senderPortRegion.LoadScanBoardCount = (ushort)portInfoList.Count;
                    portRegionList.Add(senderPortRegion);
                }
            }
        }

        /// <summary>
        /// 得到发送卡和端口的的区域
        /// </summary>
        /// <param name="scanBdGroup"></param>
        /// <param name="dviRegionList"></param>
        /// <param name="portRegionList"></param>
        private void GetSenderAndPortRectRegion(bool isTrue, Dictionary<int, Point> DVIDic, Dictionary<byte, List<ScanBoardRegionInfo>> scanBdGroup,
            out List<SenderDVIRegionInfo> dviRegionList, out List<SenderDVIRegionInfo> realDviRegionList, out List<SenderPortRegionInfo> portRegionList)
        {
            // Per sender, builds one region for each DVI 1 to 4 that has boards, sized by those
            // boards' box but positioned at DVIDic's point for that DVI, then the whole-sender
            // box, then port regions positioned relative to the top-left board of the port's DVI.
            // Boards with a DVI outside 1 to 4 still widen the sender box and form port groups,
            // but such ports are emitted only if their first board's DVI is 1 to 4.
            dviRegionList = new List<SenderDVIRegionInfo>();
            portRegionList = new List<SenderPortRegionInfo>();
            realDviRegionList = new List<SenderDVIRegionInfo>();

            foreach (var senderList in scanBdGroup.Values)
            {
                byte senderIndex = 0;
                byte senderdviIndex = 0;
                ushort minX = 0;
                ushort minY = 0;
                ushort maxX = 0;
                ushort maxY = 0;
                Rectangle dviInfoRec = new Rectangle(0, 0, 0, 0);
                ushort dispactherPortCountMaxCols = 0;
                ushort dispactherPortCountMaxRows = 0;
                Rectangle dispactherPortCountMaxRect = new Rectangle(0, 0, 0, 0);
                SenderDVIRegionInfo senderDVIRegion = null;
                bool val = false;
                bool floop = false;
                var senderDviList = new List<SenderDVIRegionInfo>();
                // DVI numbers are scanned from 1 to 4, so each sender's per-DVI regions come out
                // in ascending DVI order.
                for (int index = 1; index <= 4; index++)
                {
                    val = false;
                    floop = true;
                    for (int i = 0; i < senderList.Count; ++i)
                    {
                        if (senderList[i].DVIIndex == index)
                        {
                            val = true;
                            senderIndex = senderList[i].SenderIndex;
                            senderdviIndex = senderList[i].DVIIndex;
                            // floop marks the first board of the current DVI, which seeds the box.
                            if (floop)
                            {
                                floop = false;
                                minX = senderList[i].X;
                                minY = senderList[i].Y;
                                maxX = Convert.ToUInt16(senderList[i].X + senderList[i].Width);
                                maxY = Convert.ToUInt16(senderList[i].Y + senderList[i].Height);
                            }
                            else
                            {
                                minX = Math.Min(minX, senderList[i].X);
                                minY = Math.Min(minY, senderList[i].Y);
                                maxX = Math.Max(maxX, Convert.ToUInt16(senderList[i].X + senderList[i].Width));
                                maxY = Math.Max(maxY, Convert.ToUInt16(senderList[i].Y + senderList[i].Height));
                            }
                        }
                    }
                    if (val)
                    {
                        dviInfoRec = new Rectangle(minX, minY, maxX - minX, maxY - minY);
                        dispactherPortCountMaxCols = _graphicsDviInf.GraphicsWidth; //DVI端口数量 
                        dispactherPortCountMaxRows = _graphicsDviInf.GraphicsHeight;//DVI端口数量
                        dispactherPortCountMaxRect = new Rectangle(minX, minY, maxX - minX, maxY - minY);
                        senderDVIRegion = new SenderDVIRegionInfo();
                        senderDVIRegion.SenderIndex = senderIndex;
                        senderDVIRegion.DVIIndex = senderdviIndex;
                        // The region's origin is the DVIDic point rather than the boards' box; a
                        // missing key throws KeyNotFoundException.
                        senderDVIRegion.X = (ushort)DVIDic[senderdviIndex].X;
                        senderDVIRegion.Y = (ushort)DVIDic[senderdviIndex].Y;
                        senderDVIRegion.Width = (ushort)dviInfoRec.Width;
                        senderDVIRegion.Height = (ushort)dviInfoRec.Height;
                        senderDviList.Add(senderDVIRegion);
                    }
                }
                // This sender's per-DVI regions are moved into dviRegionList. realDviRegionList
                // receives the whole-sender bounding box below.
                foreach (var reg in senderDviList)
                {
                    dviRegionList.Add(reg);
                }

                // The whole-sender box is computed again over all of its boards, whatever their
                // DVI.
                for (int i = 0; i < senderList.Count; ++i)
                {
                    senderIndex = senderList[i].SenderIndex;
                    if (i == 0)
                    {
                        minX = senderList[i].X;
                        minY = senderList[i].Y;
                        maxX =(ushort)( senderList[i].X + senderList[i].Width);
                        maxY =( ushort)(senderList[i].Y + senderList[i].Height);
                    }
                    else
                    {
                        minX = Math.Min(minX, senderList[i].X);
                        minY = Math.Min(minY, senderList[i].Y);
                        maxX = Math.Max(maxX,(ushort)(senderList[i].X + senderList[i].Width));
                        maxY = Math.Max(maxY,(ushort)(senderList[i].Y + senderList[i].Height));
                    }
                }

                dviInfoRec = new Rectangle(minX, minY, maxX - minX, maxY - minY);
                dispactherPortCountMaxCols = _graphicsDviInf.GraphicsWidth; //DVI端口数量 
                dispactherPortCountMaxRows = _graphicsDviInf.GraphicsHeight;//DVI端口数量
                dispactherPortCountMaxRect = new Rectangle(minX, minY, maxX - minX, maxY - minY);

                senderDVIRegion = new SenderDVIRegionInfo();
                senderDVIRegion.SenderIndex = senderIndex;
                senderDVIRegion.X = (ushort)dispactherPortCountMaxRect.X;
                senderDVIRegion.Y = (ushort)dispactherPortCountMaxRect.Y;
                senderDVIRegion.Width = (ushort)dispactherPortCountMaxRect.Width;
                senderDVIRegion.Height = (ushort)dispactherPortCountMaxRect.Height;
                realDviRegionList.Add(senderDVIRegion);

                //计算每个端口的最大矩形区域
                Dictionary<byte, List<ScanBoardRegionInfo>> portList;
                GroupBySenderPortIndex(senderList, out portList);

                ushort offsetX = 0;
                ushort offsetY = 0;
                ushort portMaxWidth = 0;
                ushort portMaxHeight = 0;
                // All of the sender's boards in port-group order, searched to find each DVI's
                // top-left board.
                List<ScanBoardRegionInfo> newscaninfolist = new List<ScanBoardRegionInfo>();
                foreach (var portInfoList in portList.Values)
                {
                    newscaninfolist.AddRange(portInfoList);
                }

                for (int i = 1; i < 5; i++)
                {
                    int portoffsetX = -1;
                    int portoffsetY = -1;
                    int portwidth = -1;
                    int portheight = -1;
                    // portwidth and portheight receive the largest board X and Y on that DVI, not
                    // sizes; only the minimum pair is used below. A result of -1 for both means
                    // the sender has no board on DVI i.
                    GetMinPortDVIOffset(newscaninfolist, i, out portoffsetX, out portoffsetY, out portwidth, out portheight);
                    if (portoffsetX == -1 && portoffsetY == -1)
                    {
                        continue;
                    }
                    foreach (var objportInfoList in portList.Values)
                    {
                        // A port is handled under the DVI of its first board, so a port whose
                        // boards span two DVIs is emitted once, under that DVI.
                        if (objportInfoList.Count <= 0 || objportInfoList[0].DVIIndex != i)
                        {
                            continue;
                        }
                        int newportoffsetX = -1;
                        int newportoffsetY = -1;
                        // Port origin relative to the DVI's top-left board: a DVI minimum of (960,
                        // 0) and a port minimum of (1216, 128) give (256, 128).
                        GetPortOffset(objportInfoList, portoffsetX, portoffsetY, out newportoffsetX, out newportoffsetY);

                        byte portIndex = 0;
                        byte _dviindex = 0;
                        for (int z = 0; z < objportInfoList.Count; ++z)
                        {
                            portIndex = objportInfoList[z].PortIndex;
                            _dviindex = objportInfoList[z].DVIIndex;
                            if (senderdviIndex >= 1)
                            {
                                senderdviIndex -= 1;
                            }
                            if (z == 0)
                            {
                                offsetX = objportInfoList[z].X;
                                offsetY = objportInfoList[z].Y;
                                portMaxWidth = (ushort)(objportInfoList[z].X + objportInfoList[z].Width);
                                portMaxHeight = (ushort)(objportInfoList[z].Y + objportInfoList[z].Height);
                            }
                            else
                            {
                                offsetX = Math.Min(offsetX, objportInfoList[z].X);
                                offsetY = Math.Min(offsetY, objportInfoList[z].Y);
                                portMaxWidth = Math.Max(portMaxWidth, (ushort)(objportInfoList[z].X + objportInfoList[z].Width));
                                portMaxHeight = Math.Max(portMaxHeight, (ushort)(objportInfoList[z].Y + objportInfoList[z].Height));
                            }
                        }

                        for (int z = 0; z < objportInfoList.Count; ++z)
                        {
                            objportInfoList[z].XInPort = Convert.ToUInt16(objportInfoList[z].X - offsetX);
                            objportInfoList[z].YInPort = Convert.ToUInt16(objportInfoList[z].Y - offsetY);
                        }

                        SenderPortRegionInfo senderPortRegion = new SenderPortRegionInfo();
                        // Unlike the variant without DVIDic, X and Y here are relative to the
                        // port's DVI rather than to the sender box.
                        senderPortRegion.X = (ushort)newportoffsetX;
                        senderPortRegion.Y = (ushort)newportoffsetY;
                        senderPortRegion.Width = Convert.ToUInt16(portMaxWidth - offsetX);
                        senderPortRegion.Height = Convert.ToUInt16(portMaxHeight - offsetY);
                        senderPortRegion.SenderIndex = senderIndex;
                        senderPortRegion.PortIndex = portIndex;
                        // DVIIndex and PortIndex are taken from the port's last board.
                        senderPortRegion.DVIIndex = _dviindex;
                        senderPortRegion.LoadScanBoardCount = (ushort)objportInfoList.Count;
                        portRegionList.Add(senderPortRegion);
                    }
                }

            }
        }

        /// <summary>
        /// 获取P单元矩形集合
        /// </summary>
        /// <param name="allScanAreaInfos"></param>
        /// <param name="portRegionList"></param>
        public void GetSenderPortRegionList(
            List<ScanBoardRegionInfo> allScanAreaInfos, out List<SenderPortRegionInfo> portRegionList)
        {
            //从扫描板区域按发送卡分类的列表中找到每个发送卡包含的区域最大矩形
            Dictionary<byte, List<ScanBoardRegionInfo>> scanBdGroup;
            // Runs the per-sender and per-port step on the given boards and hands back only the
            // port regions; every given board also gets port-local XInPort and YInPort.
            GroupBySenderIndex(allScanAreaInfos, out scanBdGroup);
            List<SenderDVIRegionInfo> dviRegionList;
            List<SenderDVIRegionInfo> realDviRegionList;
            GetSenderAndPortRectRegion(scanBdGroup, out dviRegionList, out realDviRegionList, out portRegionList);
        }

        // 获取同一DVI的元素列表
        private void GetMinPortDVIOffset(List<ScanBoardRegionInfo> allregionInfo,
            int dviflag, out int minX, out int minY, out int maxX, out int maxY)
        {
            // Scans the boards whose DVIIndex equals dviflag and returns the smallest and largest
            // top-left X and Y among them; all four outputs stay -1 when none match. The maximum
            // values are board origins, not right or bottom edges.
            minX = -1;
            minY = -1;
            maxX = -1;
            maxY = -1;
            var objectlist = new List<ScanBoardRegionInfo>();
            foreach (var one in allregionInfo)
            {
                if (one.DVIIndex == dviflag)
                {
                    objectlist.Add(one);
                }
            }

            if (objectlist != null && objectlist.Count() > 0)
            {
                minX = objectlist.ElementAt(0).X;
                minY = objectlist.ElementAt(0).Y;
                maxX = objectlist.ElementAt(0).X;
                maxY = objectlist.ElementAt(0).Y;
                foreach (var region in objectlist)
                {
                    minX = (region.X <= minX) ? region.X : minX;
                    minY = (region.Y <= minY) ? region.Y : minY;
                    maxX = (region.X >= maxX) ? region.X : maxX;
                    maxY = (region.Y >= maxY) ? region.Y : maxY;
                }
            }

        }

        //  获取最左顶部扫描板的X，Y
        private void GetPortOffset(List<ScanBoardRegionInfo> portregionInfo, int minX, int mixY, out int offsetX, out int offsetY)
        {
            // Returns the port's top-left board coordinates minus the given minimum, or 0 and 0
            // for a null or empty list.
            offsetX = 0;
            offsetY = 0;
            if (portregionInfo != null && portregionInfo.Count > 0)
            {
                int portMinX = portregionInfo.ElementAt(0).X;
                int portMinY = portregionInfo.ElementAt(0).Y;
                foreach (var region in portregionInfo)
                {
                    portMinX = (region.X <= portMinX) ? region.X : portMinX;
                    portMinY = (region.Y <= portMinY) ? region.Y : portMinY;
                }
                offsetX = portMinX - minX;
                offsetY = portMinY - mixY;
            }
        }

        private void ZoomScanBoard(System.Drawing.Point scrPos,
            ZoomType x_ZoomType, ZoomType y_ZoomType, int scaleX, int scaleY, ref ScanBoardRegionInfo scanBdRegionInfo)
        {
            // Only ZoomWithParentCenter changes a coordinate: the board's distance from the screen
            // position is divided by the scale with integer division and added back, so with
            // screen X = 100, board X = 612 and scale 2 the board moves to 356. A scale of 1 is
            // skipped as it changes nothing, width and height are never scaled, and a scale of 0
            // would throw DivideByZeroException.
            if (x_ZoomType == ZoomType.ZoomWithParentCenter)
            {
                if (scaleX != 1)
                {
                    scanBdRegionInfo.X = (ushort)((scanBdRegionInfo.X - scrPos.X) / scaleX + scrPos.X);
                }
            }
            if (y_ZoomType == ZoomType.ZoomWithParentCenter)
            {
                if (scaleY != 1)
                {
                    scanBdRegionInfo.Y = (ushort)((scanBdRegionInfo.Y - scrPos.Y) / scaleY + scrPos.Y);
                }
            }

        }

        /// <summary>
        /// 获取DVI编号，从0开始
        /// </summary>
        /// <param name="colIndex"></param>
        /// <param name="rowIndex"></param>
        /// <param name="colsCount"></param>
        /// <param name="rowsCount"></param>
        /// <returns></returns>
        public static byte GetDVIPortIndex(byte colIndex, byte rowIndex, byte colsCount, byte rowsCount)
        {
            // Numbers ports column by column: with 2 rows, column 1 row 0 is index 2. The
            // arithmetic is done in int and the cast keeps only the low 8 bits, so results above
            // 255 wrap.
            return (byte)(rowsCount * colIndex + rowIndex);
        }
    }

}

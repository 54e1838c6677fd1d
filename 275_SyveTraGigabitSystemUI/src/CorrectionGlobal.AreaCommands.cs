/*
 * Works out which scan boards of the LED cabinets a selected pixel rectangle covers, and sends or
 * reads correction data to and from those boards through an ILCTServerBaseProxy. The two
 * GetAllSBSelectedAreaInfo overloads take the rectangle's header and either the whole physical
 * display or one display. Each returns, for every board the rectangle touches, the overlap in the
 * board's own coordinates and the board's position in its display. The command methods all use one
 * pattern: build a request with a completion callback that stores the result and sets an
 * AutoResetEvent. If the proxy refuses the request, the event is set at once; the caller then
 * blocks on the event and returns what the callback stored. The single-purpose helpers (gamma
 * read, coefficient save and erase) only pick an address, tag and payload and hand off to these
 * senders or to a protocol parser.
 */
using System.IO.Ports;
using System.Threading;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.LctCommon;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 点对点矫正全局属性
    /// </summary>
    internal partial class CorrectionGlobal
    {
        #region 获取物理屏配置文件中，各箱体选中的框选区域中各扫描板的选中区域信息

        /// <summary>
        /// 获取物理屏配置文件中，各箱体选中的 页信息 中各扫描板的所在框选区域的内容信息
        /// </summary>
        /// <param name="header">选中的框选区域的头信息</param>
        /// <param name="phyDisplayInfo">物理屏信息</param>
        /// <param name="isFullScreenSelected">这一点在调用接口之前就应该知道是否是全屏</param>
        /// <param name="sbSelectedAreaInfoList">选中这个页中，各扫描板的选中区域信息</param>
        /// <returns>true=获取成功</returns>
        internal static bool GetAllSBSelectedAreaInfo(PixelArea2 header, PhysicalDisplayInfo phyDisplayInfo,
        out Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> sbSelectedAreaInfoList, out bool isFullScreenSelected)
        {
            // Both outputs are given values before any early return, so a false result always
            // comes with a null dictionary and isFullScreenSelected false.
            isFullScreenSelected = false;
            sbSelectedAreaInfoList = null;

            #region 检查框选区域的正确性，如果有错，直接返回false

            // A null display is rejected before any dictionary or list is touched.
            if (phyDisplayInfo == null)
                return false;

            //检查全屏的大小
            Size wholeLedScreenSize = new Size() { };
            // These sentinels start the bounding box of all screens in the combined layout. With
            // no screens, Width works out to -1 - int.MaxValue, which is int.MinValue, so the size
            // check below returns false for any ordinary selection.
            int maxRight = -1;
            int minLeft = int.MaxValue;
            int maxDown = -1;
            int minUp = int.MaxValue;
            foreach (OneScreenInfoOfSupperDisplay screen in phyDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
            {
                //获取该箱体的配置信息
                int scrID = screen.ScreenIndex;
                // Maps the screen ID to its position in the per-port ID list. This first pass
                // needs only the screen's own X, Y, width and height.
                int lstIndex = phyDisplayInfo.CurConfigLedInfoIndexDic[screen.CommPortName].FindIndex(a => a == scrID);//根据读取的箱体id获取它是第几个箱体

                //获取屏的宽度
                minLeft = Math.Min(minLeft, screen.ScreenX);
                // Right and bottom edges are exclusive (origin plus size). For example, screens at
                // X=0 and X=128, each 128 wide, give minLeft 0, maxRight 256 and a width of 256.
                maxRight = Math.Max(maxRight, screen.ScreenX + screen.ScreenWidth);
                minUp = Math.Min(minUp, screen.ScreenY);
                maxDown = Math.Max(maxDown, screen.ScreenY + screen.ScreenHeight);
            }
            // The whole-screen size is the union bounding box, including any gaps between screens,
            // not the sum of the screen areas.
            wholeLedScreenSize.Height = maxDown - minUp;
            wholeLedScreenSize.Width = maxRight - minLeft;

            // Header end pixels are inclusive, so the span is End + 1 - Beg. For example, Beg 0
            // and End 255 give 256. Only the width and height are compared here, not the origin of
            // the selection.
            if ((header.EndPixelCol + 1 - header.BegPixelCol) > wholeLedScreenSize.Width
                || (header.EndPixelRow + 1 - header.BegPixelRow) > wholeLedScreenSize.Height)
                return false;

            #endregion

            // Full screen means both spans equal the bounding box exactly. A 256 by 128 selection
            // on a 256 by 128 layout sets it true, while 255 wide sets it false.
            isFullScreenSelected = ((header.EndPixelCol + 1 - header.BegPixelCol) == wholeLedScreenSize.Width) &&
                                  ((header.EndPixelRow + 1 - header.BegPixelRow) == wholeLedScreenSize.Height);

            // From here on the method always returns true with a non-null dictionary, even if no
            // board intersects the selection.
            sbSelectedAreaInfoList = new Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>>();
            foreach (OneScreenInfoOfSupperDisplay screen in phyDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
            {
                //获取该箱体的配置信息
                int scrID = screen.ScreenIndex;
                // The position of the screen ID in CurConfigLedInfoIndexDic indexes LedInfoDic for
                // the same port, so the two per-port collections must stay in the same order.
                int lstIndex = phyDisplayInfo.CurConfigLedInfoIndexDic[screen.CommPortName].FindIndex(a => a == scrID);//根据读取的箱体id获取它是第几个箱体
                ILEDDisplayInfo lEDDisplayInfo = phyDisplayInfo.LedInfoDic[screen.CommPortName][lstIndex];

                // The display's own origin is subtracted from board coordinates below, which makes
                // them relative to the display. screen.ScreenX/ScreenY are then added to place
                // them in the combined layout that the header rectangle uses.
                System.Drawing.Point screenPosition = lEDDisplayInfo.GetScreenPosition();
                #region 获取扫描板在整屏的开始点和大小，并过滤无关的扫描板
                // A new key object is built for every screen, so whether the ContainsKey branch
                // below can ever find it depends on LedScreenInfo's equality.
                LedScreenInfo ledScreenInfo = new LedScreenInfo()
                {
                    screen = screen,
                    lEDDisplayInfo = lEDDisplayInfo
                };
                // Each screen gets its own list. Display types not handled below leave it empty,
                // so such screens never appear in the result.
                List<ScanBoardSelectedAreaInfo> list = new List<ScanBoardSelectedAreaInfo>();
                // The selection rectangle is in combined-layout coordinates, with the inclusive
                // end pixels turned into width and height.
                Rectangle rect = new Rectangle(header.BegPixelCol, header.BegPixelRow, header.EndPixelCol + 1 - header.BegPixelCol, header.EndPixelRow + 1 - header.BegPixelRow);
                if (lEDDisplayInfo.Type == LEDDisplyType.COMPLEX)
                {
                    // For the complex type, boards are kept in a flat list with their own X/Y
                    // rather than a grid.
                    ComplexLEDDisplayInfo pd_compLedDisplayInfo = (ComplexLEDDisplayInfo)lEDDisplayInfo;

                    //过滤选中的箱体，从ScanBoardRegionInfoList中获取所有覆盖选择区域的扫描板
                    List<ScanBoardRegionInfo> infoList = pd_compLedDisplayInfo.ScanBoardRegionInfoList.FindAll((ScanBoardRegionInfo info) =>
                    {
                        // Board origin in combined coordinates. For example, info.X=320,
                        // screenPosition.X=256 and screen.ScreenX=1000 give 1064.
                        Rectangle r = new Rectangle(info.X - screenPosition.X + screen.ScreenX, info.Y - screenPosition.Y + screen.ScreenY, info.Width, info.Height);
                        if (r.IntersectsWith(rect))//如果交叉
                            return true;
                        return false;
                    });

                    //处理获取到的扫描板，从每个扫描板计算   选中区域信息--->主要是计算出在扫描板本地的OSD矩形，扫描板开始的屏幕坐标，该扫描板关于屏幕的信息
                    if (infoList != null)
                    {
                        // Every board in infoList is known to intersect rect, so each yields
                        // exactly one entry with a non-empty overlap.
                        for (int i = 0; i < infoList.Count; i++)
                        {
                            // sbPosition first holds the board origin in combined coordinates so
                            // the overlap with rect can be computed.
                            System.Drawing.Point sbPosition = new System.Drawing.Point(infoList[i].X - screenPosition.X + screen.ScreenX, infoList[i].Y - screenPosition.Y + screen.ScreenY);
                            Rectangle r2 = new Rectangle(sbPosition.X, sbPosition.Y, infoList[i].Width, infoList[i].Height);
                            // Intersect replaces r2 with the overlap, still in combined
                            // coordinates.
                            r2.Intersect(rect);//计算出物理屏上交互的区域
                            List<Rectangle> areaList = new List<Rectangle>();
                            // sbPosition becomes relative to the display by removing the screen
                            // offset. This is the position that is stored in the result.
                            sbPosition = new System.Drawing.Point(sbPosition.X - screen.ScreenX, sbPosition.Y - screen.ScreenY);
                            // Subtracting both sbPosition and the screen offset puts the overlap
                            // in board-local coordinates. With the numbers above, a selection
                            // starting at 1100 gives r2.X 1100, sbPosition.X 64, and a local X of
                            // 1100 - 64 - 1000 = 36.
                            areaList.Add(new Rectangle(r2.X - sbPosition.X - screen.ScreenX, r2.Y - sbPosition.Y - screen.ScreenY, r2.Width, r2.Height));
                            // Each entry holds the board, a one-rectangle area list, and the
                            // board's position relative to the display.
                            list.Add(new ScanBoardSelectedAreaInfo(infoList[i], areaList, sbPosition));
                        }
                    }
                }
                else if (lEDDisplayInfo.Type == LEDDisplyType.StandardType)
                {
                    // Standard displays keep boards in a grid that is read through the indexer,
                    // with the column first and the row second.
                    StandardLEDDisplayInfo sd_simpleLedDisplayInfo = (StandardLEDDisplayInfo)lEDDisplayInfo;
                    //在点对点矫正窗口中只要选中的区域即可，并不需要其它的空扫描板信息
                    for (int i = 0; i < sd_simpleLedDisplayInfo.ScanBoardRows; i++)
                    {
                        for (int j = 0; j < sd_simpleLedDisplayInfo.ScanBoardCols; j++)
                        {
                            ScanBoardRegionInfo sbInfo = sd_simpleLedDisplayInfo[j, i];
                            // Boards whose SenderIndex is 0xFF are skipped and never reported.
                            if (sbInfo.SenderIndex == 0xFF)
                                continue;
                            // Here sbPosition is display-relative from the start, and the screen
                            // offset is added only for the intersection test.
                            System.Drawing.Point sbPosition = new System.Drawing.Point(sbInfo.X - screenPosition.X, sbInfo.Y - screenPosition.Y);
                            Rectangle r = new Rectangle(sbPosition.X + screen.ScreenX, sbPosition.Y + screen.ScreenY, sbInfo.Width, sbInfo.Height);
                            if (r.IntersectsWith(rect))
                            {
                                // r is clipped to the overlap in combined coordinates. The next
                                // line subtracts the board origin and the screen offset to get
                                // board-local coordinates, the same result shape as the complex
                                // branch.
                                r.Intersect(rect);
                                List<Rectangle> areaList = new List<Rectangle>();
                                areaList.Add(new Rectangle(r.X - sbPosition.X - screen.ScreenX, r.Y - sbPosition.Y - screen.ScreenY, r.Width, r.Height));
                                list.Add(new ScanBoardSelectedAreaInfo(sbInfo, areaList, sbPosition));
                            }
                        }
                    }
                }
                else if (lEDDisplayInfo.Type == LEDDisplyType.SimpleSingleType)
                {
                    // Same grid walk as the standard type, but the row and column counts come from
                    // ScanBdRows/ScanBdCols.
                    SimpleLEDDisplayInfo pd_simpleLedDisplayInfo = (SimpleLEDDisplayInfo)lEDDisplayInfo;
                    //在点对点矫正窗口中只要选中的区域即可，并不需要其它的空扫描板信息
                    for (int i = 0; i < pd_simpleLedDisplayInfo.ScanBdRows; i++)
                    {
                        for (int j = 0; j < pd_simpleLedDisplayInfo.ScanBdCols; j++)
                        {
                            ScanBoardRegionInfo sbInfo = pd_simpleLedDisplayInfo[j, i];
                            // As in the standard branch, 0xFF boards are left out of the result.
                            if (sbInfo.SenderIndex == 0xFF)
                                continue;
                            System.Drawing.Point sbPosition = new System.Drawing.Point(sbInfo.X - screenPosition.X, sbInfo.Y - screenPosition.Y);
                            Rectangle r = new Rectangle(sbPosition.X + screen.ScreenX, sbPosition.Y + screen.ScreenY, sbInfo.Width, sbInfo.Height);
                            if (r.IntersectsWith(rect))
                            {
                                r.Intersect(rect);
                                List<Rectangle> areaList = new List<Rectangle>();
                                areaList.Add(new Rectangle(r.X - sbPosition.X - screen.ScreenX, r.Y - sbPosition.Y - screen.ScreenY, r.Width, r.Height));
                                list.Add(new ScanBoardSelectedAreaInfo(sbInfo, areaList, sbPosition));
                            }
                        }
                    }
                }
                #endregion
                // list is never null at this point. The check keeps screens with no intersecting
                // board out of the dictionary.
                if (list != null && list.Count != 0)
                {
                    // If an equal key is already present, the boards are appended to its list
                    // instead of letting Add throw on a duplicate key.
                    if (!sbSelectedAreaInfoList.ContainsKey(ledScreenInfo))
                    {
                        sbSelectedAreaInfoList.Add(ledScreenInfo, list);
                    }
                    else
                    {
                        sbSelectedAreaInfoList[ledScreenInfo].AddRange(list);
                    }
                }
            }
            // true only means the header fit the layout. An empty dictionary is still a success.
            return true;
        }
        /// <summary>
        /// 获取物理屏配置文件中，各箱体选中的 页信息 中各扫描板的所在框选区域的内容信息
        /// </summary>
        /// <param name="header">选中的框选区域的头信息</param>
        /// <param name="ledDisplayInfo">选中的框选区域盯住的箱体</param>
        /// <param name="isFullScreenSelected">这一点在调用接口之前就应该知道是否是全屏选择</param>
        /// <param name="sbSelectedAreaInfoList">选中这个页中，各扫描板的选中区域信息</param>
        /// <returns>true=获取成功</returns>
        internal static bool GetAllSBSelectedAreaInfo(PixelArea2 header, ILEDDisplayInfo ledDisplayInfo,
        out List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList, out bool isFullScreenSelected)
        {
            // Same contract as the multi-screen overload, except that a failed size check leaves
            // an empty list rather than null.
            isFullScreenSelected = false;
            sbSelectedAreaInfoList = null;

            #region 检查框选区域的正确性，如果有错，直接返回false
            // A null display returns false with a null list.
            if (ledDisplayInfo == null)
                return false;

            // The list is created before the size check, so a selection larger than the display
            // returns false with an empty list.
            sbSelectedAreaInfoList = new List<ScanBoardSelectedAreaInfo>();
            //检查全屏的大小
            System.Drawing.Point screenPosition = ledDisplayInfo.GetScreenPosition();
            // This overload works in the coordinates of a single display: board origins minus the
            // display origin, with no screen offset.
            Size screenSize = ledDisplayInfo.GetScreenSize();
            if ((header.EndPixelCol + 1 - header.BegPixelCol) > screenSize.Width ||
                (header.EndPixelRow + 1 - header.BegPixelRow) > screenSize.Height)
                return false;
            #endregion

            // Full-screen selection is judged against this one display's size, not a combined
            // layout.
            isFullScreenSelected = ((header.EndPixelCol + 1 - header.BegPixelCol) == screenSize.Width) &&
                                  ((header.EndPixelRow + 1 - header.BegPixelRow) == screenSize.Height);

            #region 获取扫描板在整屏的开始点和大小，并过滤无关的扫描板
            // The header is taken as relative to this display's origin, with inclusive ends
            // converted to width and height.
            Rectangle rect = new Rectangle(header.BegPixelCol, header.BegPixelRow, header.EndPixelCol + 1 - header.BegPixelCol, header.EndPixelRow + 1 - header.BegPixelRow);
            if (ledDisplayInfo.Type == LEDDisplyType.COMPLEX)
            {
                // For complex displays, boards come from the flat region list and are filtered by
                // intersection first.
                ComplexLEDDisplayInfo pd_compLedDisplayInfo = (ComplexLEDDisplayInfo)ledDisplayInfo;

                //过滤选中的箱体，从ScanBoardRegionInfoList中获取所有覆盖选择区域的扫描板
                List<ScanBoardRegionInfo> infoList = pd_compLedDisplayInfo.ScanBoardRegionInfoList.FindAll((ScanBoardRegionInfo info) =>
                {
                    // For example, info.X=320 and screenPosition.X=256 put the board at 64
                    // relative to the display.
                    Rectangle r = new Rectangle(info.X - screenPosition.X, info.Y - screenPosition.Y, info.Width, info.Height);
                    return r.IntersectsWith(rect);//如果交叉
                });

                //处理获取到的扫描板，从每个扫描板计算   选中区域信息--->主要是计算出在扫描板本地的OSD矩形，扫描板开始的屏幕坐标，该扫描板关于屏幕的信息
                if (infoList != null)
                {
                    for (int i = 0; i < infoList.Count; i++)
                    {
                        // sbPosition is display-relative and is used for both the intersection and
                        // the stored position.
                        System.Drawing.Point sbPosition = new System.Drawing.Point(infoList[i].X - screenPosition.X, infoList[i].Y - screenPosition.Y);
                        Rectangle r2 = new Rectangle(sbPosition.X, sbPosition.Y, infoList[i].Width, infoList[i].Height);
                        r2.Intersect(rect);//计算出物理屏上交互的区域
                        List<Rectangle> areaList = new List<Rectangle>();
                        // Overlap minus board origin gives board-local coordinates. For example, a
                        // board at 64 and a selection starting at 100 give a local X of 36.
                        areaList.Add(new Rectangle(r2.X - sbPosition.X, r2.Y - sbPosition.Y, r2.Width, r2.Height));
                        sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(infoList[i], areaList, sbPosition));
                    }
                }
            }
            else if (ledDisplayInfo.Type == LEDDisplyType.StandardType)
            {
                // Grid walk in the same order as the multi-screen overload, reading boards by
                // column and then row.
                StandardLEDDisplayInfo sd_simpleLedDisplayInfo = (StandardLEDDisplayInfo)ledDisplayInfo;
                //在点对点矫正窗口中只要选中的区域即可，并不需要其它的空扫描板信息
                for (int i = 0; i < sd_simpleLedDisplayInfo.ScanBoardRows; i++)
                {
                    for (int j = 0; j < sd_simpleLedDisplayInfo.ScanBoardCols; j++)
                    {
                        ScanBoardRegionInfo sbInfo = sd_simpleLedDisplayInfo[j, i];
                        // 0xFF boards are skipped and produce no entry.
                        if (sbInfo.SenderIndex == 0xFF)
                            continue;
                        System.Drawing.Point sbPosition = new System.Drawing.Point(sbInfo.X - screenPosition.X, sbInfo.Y - screenPosition.Y);
                        Rectangle r = new Rectangle(sbPosition.X, sbPosition.Y, sbInfo.Width, sbInfo.Height);
                        if (r.IntersectsWith(rect))
                        {
                            r.Intersect(rect);
                            List<Rectangle> areaList = new List<Rectangle>();
                            // Only boards that intersect reach this point, so every stored area
                            // has a positive size.
                            areaList.Add(new Rectangle(r.X - sbPosition.X, r.Y - sbPosition.Y, r.Width, r.Height));
                            sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(sbInfo, areaList, sbPosition));
                        }
                    }
                }
            }
            else if (ledDisplayInfo.Type == LEDDisplyType.SimpleSingleType)
            {
                // Simple single displays use ScanBdRows/ScanBdCols for the grid size. Otherwise
                // the handling matches the standard type.
                SimpleLEDDisplayInfo pd_simpleLedDisplayInfo = (SimpleLEDDisplayInfo)ledDisplayInfo;
                //在点对点矫正窗口中只要选中的区域即可，并不需要其它的空扫描板信息
                for (int i = 0; i < pd_simpleLedDisplayInfo.ScanBdRows; i++)
                {
                    for (int j = 0; j < pd_simpleLedDisplayInfo.ScanBdCols; j++)
                    {
                        ScanBoardRegionInfo sbInfo = pd_simpleLedDisplayInfo[j, i];
                        // Skipped exactly as in the other grid branch.
                        if (sbInfo.SenderIndex == 0xFF)
                            continue;
                        System.Drawing.Point sbPosition = new System.Drawing.Point(sbInfo.X - screenPosition.X, sbInfo.Y - screenPosition.Y);
                        Rectangle r = new Rectangle(sbPosition.X, sbPosition.Y, sbInfo.Width, sbInfo.Height);
                        if (r.IntersectsWith(rect))
                        {
                            r.Intersect(rect);
                            List<Rectangle> areaList = new List<Rectangle>();
                            // Board-local overlap, computed the same way as in the standard
                            // branch.
                            areaList.Add(new Rectangle(r.X - sbPosition.X, r.Y - sbPosition.Y, r.Width, r.Height));
                            sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(sbInfo, areaList, sbPosition));
                        }
                    }
                }
            }
            #endregion

            // Returns true even when no board intersects, leaving the list empty.
            return true;
        }
        #endregion

        #region 获取光暗线校正系数
        /// <summary>
        /// exArgs[0] must be a FlashType and exArgs[1] a CoefStoreAreaType. Both are taken with
        /// direct casts, unlike the Enum.Parse used by the erase methods, so string values are not
        /// accepted here.
        /// </summary>
        internal static bool SaveBrightDarkLineFixCoefsToFlash(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, object[] exArgs)
        {
            FlashType flashType = (FlashType)exArgs[0];
            CoefStoreAreaType storeArea = (CoefStoreAreaType)exArgs[1];

            bool bRes = false;
            // Signaled exactly once, either by the completion callback or by the send-failure
            // branch, so WaitOne below cannot miss the result.
            var locker = new AutoResetEvent(false);

            PackageRequestWriteData req = null;

            #region 模组命令
            // Only SPI flash builds a request here.
            if (flashType == FlashType.SPIFlash)
            {
                // The last board in a batch gets the "_Complete" tag, so its completion can be
                // told apart from the others.
                string tag = !isLast ? "SaveBrightDarkLineFixCoefsToFlash" : "SaveBrightDarkLineFixCoefsToFlash_Complete";
                byte OutSelect = 0;
                // The factory store area selects one output byte, and any other area selects the
                // other.
                if (storeArea == CoefStoreAreaType.factoryArea)
                {
                    OutSelect = 0xA1;
                }
                else
                {
                    OutSelect = 0xA2;
                }

                req = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SaveBrightDarkLineFixCoefsToFlash(
                   commPort, senderIndex, portIndex, scanBdIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, OutSelect,
                   null,
                   (object sender, CompletePackageRequestEventArgs readResult) =>
                   {
                       PackageRequestWriteData req_temp = (PackageRequestWriteData)readResult.Request;

                       // bRes is written on the callback's thread. Setting the event after the
                       // write makes the value visible to the waiting thread once WaitOne returns.
                       bRes = IsCompleteOK(readResult.Request);
                       locker.Set();
                   }
                   );
            }
            #endregion

            #region IC命令
            else if (flashType == FlashType.IIcFlash)
            {
                // IIC flash is refused with NotSupportedException before anything is sent.
                throw new NotSupportedException();
            }
            #endregion

            // If the proxy does not accept the request, no callback is expected, so the event is
            // set here to release the wait, with bRes false.
            if (!serverProxy.SendRequestWriteData(req))
            {
                bRes = false;
                locker.Set();
            }

            // Waits with no timeout. The call returns only after the callback or the failure
            // branch has signaled.
            locker.WaitOne();

            return bRes;
        }
        internal static bool EraseBrightDarkLineFixCoefs(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // Parsing the ToString form accepts a FlashType value, its name, or a numeric string
            // in exArgs[0].
            FlashType flashType = (FlashType)Enum.Parse(typeof(FlashType), exArgs[0].ToString());

            // Any flash type other than SPI returns false without sending anything.
            if (flashType != FlashType.SPIFlash)
                return false;

            bool bRes = false;
            var locker = new AutoResetEvent(false);

            PackageRequestWriteData req = null;

            #region 模组命令

            // The tag gains the "_Complete" suffix for the last board, as in the save method.
            string tag = !isLast ? "SetBrightDarkLineCoefsErase" : "SetBrightDarkLineCoefsErase_Complete";

            req = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetBrightDarkLineCoefsErase(
                commPort, senderIndex, portIndex, scanBdIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, 0x5A,
                null,
               (object sender, CompletePackageRequestEventArgs readResult) =>
               {
                   PackageRequestWriteData req_temp = (PackageRequestWriteData)readResult.Request;

                   // The erase succeeds only if IsCompleteOK accepts the completed request.
                   bRes = IsCompleteOK(readResult.Request);
                   locker.Set();
               }
               );
            #endregion

            if (!serverProxy.SendRequestWriteData(req))
            {
                bRes = false;
                locker.Set();
            }

            // Unbounded wait, released by the callback or by the send-failure branch.
            locker.WaitOne();

            return bRes;
        }
        #endregion

        #region 通用下发命令
        /// <summary>
        /// 通用下发命令(整模组)
        /// </summary>
        internal static bool CommonSendCommand(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, string strTag, byte[] data)
        {
            // Writes data to one board's address in a single request and blocks until it
            // completes, returning IsCompleteOK's verdict.
            bool bRes = false;
            var locker = new AutoResetEvent(false);

            // Splits the 32-bit address into two 16-bit halves. For example, 0x060003C2 gives
            // addrH 0x0600 and addrL 0x03C2.
            ushort addrH = (ushort)((addr & 0xFFFF0000) >> 16);
            ushort addrL = (ushort)((addr & 0xFFFF));

            PackageRequestWriteData req = null;

            #region 模组命令

            // The device-type argument is fixed at 0x01 here, whereas the receiver-card overload
            // takes it from deviceTypes. The length comes from data.Length, so data must not be
            // null.
            req = new PackageRequestWriteData(commPort,
                    0xFE,
                    senderIndex,
                    0x01,
                    portIndex,
                    scanBdIndex,
                    addrH, addrL, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    strTag, false, data, data.Length, null,
                   (object sender, CompletePackageRequestEventArgs readResult) =>
                   {
                       PackageRequestWriteData req_temp = (PackageRequestWriteData)readResult.Request;

                       bRes = IsCompleteOK(readResult.Request);
                       locker.Set();
                   }
                   );
            #endregion

            // A refused send releases the wait at once and returns false.
            if (!serverProxy.SendRequestWriteData(req))
            {
                bRes = false;
                locker.Set();
            }

            // No timeout on this wait.
            locker.WaitOne();

            return bRes;
        }
        /// <summary>
        /// 通用下发命令(带文件)
        /// </summary>
        /// <param name="replyDataLength">回报的文件大小</param>
        /// <param name="fileNameWithPath">要写进去的文件名字</param>
        internal static byte[] CommonSendCommand_File(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, string strTag, int replyDataLength, string fileNameWithPath)
        {
            // Returns the file's bytes, or null when the send is refused, the file check fails or
            // the read throws.
            var locker = new AutoResetEvent(false);

            byte[] data = null;
            // Same 16-bit split of the address as the write commands.
            ushort addrH = (ushort)((addr & 0xFFFF0000) >> 16);
            ushort addrL = (ushort)((addr & 0xFFFF));

            PackageRequestReadFile req = null;

            #region 模组命令

            // The proxy writes the reply into fileNameWithPath, and the callback reads it back.
            req = new PackageRequestReadFile(commPort,
                    0xFE,
                    senderIndex,
                    0x01,
                    portIndex,
                    scanBdIndex,
                    addrH, addrL, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    strTag, replyDataLength, fileNameWithPath, null,
                   (object sender, CompletePackageRequestEventArgs readResult) =>
                   {
                       string file;
                       // When the check fails, file stays an empty string, File.Exists returns
                       // false, and data remains null.
                       ParseFileData(readResult.Request as PackageRequestReadFile, replyDataLength, out file);
                       if (System.IO.File.Exists(file))
                       {
                           try
                           {
                               // FileShare.ReadWrite lets the file be opened even while another
                               // handle still has it open for writing.
                               using (System.IO.FileStream fs = new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                               {
                                   data = new byte[fs.Length];
                                   fs.Read(data, 0, (int)fs.Length);
                               }
                           }
                           catch (Exception ex)
                           {
                               // Read errors are logged and swallowed, so the caller only sees a
                               // null result.
                               SystemLogCtrl.Error(ex.Message);
                           }
                       }
                       // The event is set on every path through the callback, so the wait always
                       // ends once the callback runs.
                       locker.Set();
                   }
                   );

            #endregion

            // A refused send releases the wait immediately, and data stays null.
            if (!serverProxy.SendRequestReadFile(req))
            {
                locker.Set();
            }

            // Waits without a timeout.
            locker.WaitOne();

            return data;
        }
        /// <summary>
        /// Accepts the reply file only if it exists and its length equals replyDataLength. For
        /// example, a 1024-byte file passes only when 1024 is expected. Otherwise fileName stays
        /// empty.
        /// </summary>
        private static bool ParseFileData(PackageRequestReadFile pack, int replyDataLength, out string fileName)
        {
            fileName = string.Empty;
            if (!System.IO.File.Exists(pack.FileNameWithPath))
                return false;
            System.IO.FileInfo fileIn2 = new System.IO.FileInfo(pack.FileNameWithPath);
            if (fileIn2.Length != replyDataLength)
                return false;

            fileName = pack.FileNameWithPath;
            return true;
        }
        /// <summary>
        /// 通用下发命令(接收卡)
        /// </summary>
        internal static bool CommonSendCommand(ILCTServerBaseProxy serverProxy, string commPort, DeviceTypes deviceTypes, byte senderIndex,
            byte portIndex, ushort scanBdIndex, int addr, string strTag, byte[] data)
        {
            // Same flow as the whole-module writer. The device type comes from the deviceTypes
            // value cast to byte, and the request uses the longer save-params timeout.
            bool bRes = false;
            var locker = new AutoResetEvent(false);

            // Address split into high and low 16-bit halves, as in the other senders.
            ushort addrH = (ushort)((addr & 0xFFFF0000) >> 16);
            ushort addrL = (ushort)((addr & 0xFFFF));

            PackageRequestWriteData req = null;

            #region 模组命令

            req = new PackageRequestWriteData(commPort,
                    0xFE,
                    senderIndex,
                    (byte)(deviceTypes),
                    portIndex,
                    scanBdIndex,
                    addrH, addrL, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                    strTag, false, data, data.Length, null,
                   (object sender, CompletePackageRequestEventArgs readResult) =>
                   {
                       PackageRequestWriteData req_temp = (PackageRequestWriteData)readResult.Request;

                       bRes = IsCompleteOK(readResult.Request);
                       locker.Set();
                   }
                   );
            #endregion

            // A refused send sets the event so the wait below returns at once with false.
            if (!serverProxy.SendRequestWriteData(req))
            {
                bRes = false;
                locker.Set();
            }

            // Waits with no timeout until the callback or the failure branch signals.
            locker.WaitOne();

            return bRes;
        }
        /// <summary>
        /// 通用接收命令(整模组)
        /// </summary>
        internal static byte[] CommonReceiveCommand(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, string strTag, int replayDataLen)
        {
            // Reads replayDataLen bytes from one board's address and returns the callback's Data,
            // or null if the proxy refuses the request.
            var locker = new AutoResetEvent(false);

            // A plain shift followed by the ushort cast keeps the same 16 bits as the masked form
            // used by the writers, including for negative addr values.
            ushort addrH = (ushort)((addr >> 16));
            ushort addrL = (ushort)(addr & 0xFFFF);
            byte[] data = null;
            PackageRequestReadData req = null;

            #region 模组命令

            req = new PackageRequestReadData(commPort,
                    0xFE,
                    senderIndex,
                    0x01,
                    portIndex,
                    scanBdIndex,
                    addrH, addrL,0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    strTag, replayDataLen, null,
                   (object sender, CompletePackageRequestEventArgs readResult) =>
                   {
                       PackageRequestReadData req_temp = (PackageRequestReadData)readResult.Request;
                       // data is assigned on the callback thread and read after WaitOne returns.
                       data = req_temp.Data;

                       locker.Set();
                   }
                   );
            #endregion

			if(!serverProxy.SendRequestReadData(req))
            {
                locker.Set();
            }

            // Waits without a timeout.
            locker.WaitOne();

            return data;
        }
        /// <summary>
        /// 通用接收命令(接收卡)
        /// </summary>
        internal static byte[] CommonReceiveCommand_Sender(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, int addr, string strTag, int replayDataLen)
        {
            // Port and board fields are fixed at zero. Unlike the board-level reader, the wait
            // here is bounded.
            var locker = new AutoResetEvent(false);

            ushort addrH = (ushort)((addr >> 16));
            ushort addrL = (ushort)(addr & 0xFFFF);
            byte[] data = null;
            PackageRequestReadData req = null;

            #region 模组命令

            // The request uses the save-params timeout, while the local wait below uses ten times
            // the simple-command timeout.
            req = new PackageRequestReadData(commPort,
                0xFE,
                    senderIndex,
                    0x00,
                    0x00,
                    0x0000,
                    addrH, addrL, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                    strTag, replayDataLen, null,
                   (object sender, CompletePackageRequestEventArgs readResult) =>
                   {
                       PackageRequestReadData req_temp = (PackageRequestReadData)readResult.Request;
                       data = req_temp.Data;

                       locker.Set();
                   }
                   );
            #endregion

            // A refused send releases the wait, and the method returns null.
            if(!serverProxy.SendRequestReadData(req))
            {
                locker.Set();
            }

            // WaitOne's result is not checked. On a timeout, data is still null when it is
            // returned, and a later callback only writes to the captured variable.
            locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT*10);

            return data;
        }
        /// <summary>
        /// 通用接收命令(接收卡)
        /// </summary>
        internal static byte[] CommonReceiveCommand_SenderNew(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, int addr, string strTag, int replayDataLen)
        {
            // Same request as the reader above, but the request and local-wait timeouts are the
            // other way round, and a timeout is logged.
            var locker = new AutoResetEvent(false);

            ushort addrH = (ushort)((addr >> 16));
            ushort addrL = (ushort)(addr & 0xFFFF);
            byte[] data = null;
            PackageRequestReadData req = null;

            #region 模组命令

            req = new PackageRequestReadData(commPort,
                0xFE,
                    senderIndex,
                    0x00,
                    0x00,
                    0x0000,
                    addrH, addrL, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    strTag, replayDataLen, null,
                   (object sender, CompletePackageRequestEventArgs readResult) =>
                   {
                       PackageRequestReadData req_temp = (PackageRequestReadData)readResult.Request;
                       data = req_temp.Data;

                       locker.Set();
                   }
                   );
            #endregion

			// A refused send releases the wait, so no timeout log is written in that case.
			if(!serverProxy.SendRequestReadData(req))
            {
                locker.Set();
            }

            // The wait is bounded by twice the save-params timeout. When it times out, a line with
            // the port, sender, address, tag and request serial number is logged, and null is
            // returned.
            if(!locker.WaitOne(CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT*2))
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Info(string.Format("长时间未收到回报（{0}-{1}-{2}-{3}-{4}）",commPort.ToString(), senderIndex.ToString(), addr.ToString(), strTag.ToString(), req.SerialNum.ToString()));
                
            }

            return data;
        }
        #endregion

        #region 获取Gamma系数

        /// <summary>
        /// 获取Gamma系数
        /// </summary>
        /// <param name="commPort">端口名</param>
        /// <param name="senderIndex">发送卡索引</param>
        /// <param name="portIndex">SCAN PORT索引</param>
        /// <param name="scanBdIndex">扫描板索引</param>
        /// <param name="exArgs">
        /// [0] CMD:int类型
        /// [1] 命令名称:string类型
        /// [2] 接收卡命令要读取的数据长度
        /// </param>
        internal static byte[] GetGammaTable(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, params object[] exArgs)
        {
            // Each exArgs item is converted through ToString, so ints and numeric strings both
            // work, and int.Parse throws on anything else. For example, exArgs {16777216, "Tag",
            // 512} reads 512 bytes at addrH 0x0100, addrL 0x0000.
            return CommonReceiveCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                int.Parse(exArgs[0].ToString()), exArgs[1].ToString(), int.Parse(exArgs[2].ToString()));
        }
        #endregion

        #region 清零多层校正
        /// <summary>
        /// 清零多层校正
        /// </summary>
        internal static bool EraseMultiLayerCorrectionCoefs(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // Parsed the same way as EraseBrightDarkLineFixCoefs, and only SPI flash is handled.
            FlashType flashType = (FlashType)Enum.Parse(typeof(FlashType), exArgs[0].ToString());
            if (flashType != FlashType.SPIFlash)
                return false;
            //下发Layer FLAG
            SetLayerFlagOpen(serverProxy, commPort, new Common.ScanBoardPosition { SenderIndex = senderIndex, PortIndex = portIndex, ScanBdIndex = scanBdIndex }, 
                0x060003C2, new byte[] { 0x00 });

            // The layer flag write above goes out first. Only this erase command decides the
            // return value. The address 0x010000B2 splits into 0x0100 and 0x00B2, and the payload
            // is a single zero byte.
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 
                0x010000B2, !isLast ? "SetMultiLayerCorrectionCoefsErase" : "SetMultiLayerCorrectionCoefsErase_Complete", new byte[1]);
        }
        #endregion

        #region 清零框选矫正
        /// <summary>
        /// 清零框选矫正
        /// </summary>
        internal static bool EraseSelfAdaptionCorrectionCoefs(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // Packs the port, sender, port index and board index into a position object. The erase
            // then goes through SendCommandByScanner with an empty tag and the single byte 1, and
            // that call's result is returned as is.
            global::LCT.Utils.Models.ScanBoardPositionNew scanBoardInformation = new global::LCT.Utils.Models.ScanBoardPositionNew();
            scanBoardInformation.SelectedPortName = commPort;
            scanBoardInformation.SenderIndex = senderIndex;
            scanBoardInformation.PortIndex = portIndex;
            scanBoardInformation.ScanBdIndex = scanBdIndex; 

            // 回复清除框选的命令
            return global::LCT.DataManager.TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy, scanBoardInformation, 
                                                                                  global::LCT.DataManager.TGDataManager.AddressMappingScanner.Scanner_SelfAdaptionEraseCoefAddr, string.Empty, new byte[] { 1 });
        }
        #endregion
    }
}

/*
 * Maps a selected pixel rectangle onto the scan-board regions it covers, and sends blocking read,
 * write and file requests to sender and scan-board devices through an ILCTServerBaseProxy. The two
 * GetAllSBSelectedAreaInfo overloads check the selection's size against the display, then walk the
 * boards of a Complex, Normal or Simple layout and record each overlap in board-local coordinates:
 * keyed per screen for a joined display, or as a flat list for one display. A request helper
 * builds a package, hands it to the proxy, and blocks on its own AutoResetEvent until the reply
 * callback or a failed send sets it. The erase, save and reload methods pick a tag ending in
 * "_Complete" when isLast is true, and reuse CommonSendCommand or a TGProtocolParser builder;
 * EraseMultiLayerCorrectionCoefs calls SetLayerFlagOpen before its erase command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Equipment.Protocol.TGProtocol;
using System.Drawing;
using Nova.Message.Common;
using SyveTra.CorrectionProtocol;
using System.IO;
using SyveTra.GigabitSystem.Log;
using SyveTra.LctCommon;

namespace SyveTra.GigabitSystem.UI
{
    static partial class CorrectionGlobal
    {
        /// <summary>
        /// 取得像素范围经过的所有模组
        /// </summary>
        /// <param name="header">像素范围描述头</param>
        /// <param name="phyDisplayInfo">电子屏信息</param>
        /// <param name="isFullScreenSelected">是否选择了全屏</param>
        /// <returns>真：成功，假：失败</returns>
        internal static bool GetAllSBSelectedAreaInfo(PixelArea2 header, PhysicalDisplayInfo phyDisplayInfo,
            out Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> sbSelectedAreaInfoList, out bool isFullScreenSelected)
        {
            // Both outputs are assigned before any early return, so the failure paths reached
            // before the dictionary is created leave the caller with false and null.
            isFullScreenSelected = false;
            sbSelectedAreaInfoList = null;
            if (phyDisplayInfo == null)
            {
                return false;
            }

            // The first pass computes the bounding box of every screen in the joined display; the
            // selection is later checked against the size of that box only.
            Size screenRange = new Size(){ Width = 0, Height = 0 };
            // 多屏的最大屏右坐标
            int maxRightX = -1;
            // The minima start at int.MaxValue and the maxima at -1, so the first screen replaces
            // them. Example: screens at X = 0 (width 128) and X = 128 (width 128) give minLeftX 0
            // and maxRightX 256, a width of 256. With no screens the width becomes -1 -
            // int.MaxValue = int.MinValue, so any selection of non-negative width fails the check
            // below.
            int minLeftX = int.MaxValue;
            // 多屏的最大屏下坐标
            int maxDownY = -1;
            int minUpY = int.MaxValue;

            foreach (OneScreenInfoOfSupperDisplay screen in phyDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
            {
                int screenIndex = screen.ScreenIndex;
                int index = phyDisplayInfo.CurConfigLedInfoIndexDic[screen.CommPortName].FindIndex(a => a == screenIndex);
                minLeftX = Math.Min(minLeftX, screen.ScreenX);
                maxRightX = Math.Max(maxRightX, screen.ScreenX + screen.ScreenWidth);
                minUpY = Math.Min(minUpY, screen.ScreenY);
                maxDownY = Math.Max(maxDownY, screen.ScreenY + screen.ScreenHeight);
            }
            // Extent is the far edge minus the near edge, so a joined display that starts at a
            // nonzero origin still measures only its own size.
            screenRange.Height = maxDownY - minUpY;
            screenRange.Width = maxRightX - minLeftX;

            // Widths come from inclusive end indices: BegPixelCol 0 and EndPixelCol 255 make 256
            // columns. A selection wider or taller than the combined extent returns false with the
            // dictionary still null. Only the size is compared here, not where the selection
            // starts.
            if (header.EndPixelCol + 1 - header.BegPixelCol > screenRange.Width ||
                header.EndPixelRow + 1 - header.BegPixelRow > screenRange.Height)
            {
                return false;
            }

            // 判断是否选择的是全屏
            isFullScreenSelected = header.EndPixelCol + 1 - header.BegPixelCol == screenRange.Width &&
                header.EndPixelRow + 1 - header.BegPixelRow == screenRange.Height;

            // The full-screen flag above is true when the selection's size equals the bounding box
            // exactly, whatever its origin. The dictionary is created only after the size check
            // passes.
            sbSelectedAreaInfoList = new Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>>();
            // 选择的区域
            foreach (OneScreenInfoOfSupperDisplay screen in phyDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
            {
                int screenIndex = screen.ScreenIndex;
                // index is the position of this screen's ScreenIndex within the port's configured
                // index list, and it picks the matching ILEDDisplayInfo from LedInfoDic for the
                // same port. Both dictionaries must hold CommPortName or the indexer throws
                // KeyNotFoundException; an index not found gives -1, and the list indexer then
                // throws ArgumentOutOfRangeException.
                int index = phyDisplayInfo.CurConfigLedInfoIndexDic[screen.CommPortName].FindIndex(a => a == screenIndex);

                ILEDDisplayInfo lEDDisplayInfo = phyDisplayInfo.LedInfoDic[screen.CommPortName][index];
                // Board coordinates are stored relative to the display; subtracting screenPosition
                // makes them relative to this screen, and adding ScreenX and ScreenY places them
                // in the joined display, where rect lives.
                Point screenPosition = lEDDisplayInfo.GetScreenPosition();
                // A fresh key is built for each screen; whether two screens merge into one entry
                // below depends on how LedScreenInfo compares for equality.
                LedScreenInfo ledInfo = new LedScreenInfo()
                {
                    screen = screen,
                    lEDDisplayInfo = lEDDisplayInfo,
                };

                List<ScanBoardSelectedAreaInfo> areaList = new List<ScanBoardSelectedAreaInfo>();
                // rect is the selection in joined-display coordinates, converted from inclusive
                // end indices to a width and height.
                Rectangle rect = new Rectangle(header.BegPixelCol, header.BegPixelRow,
                    header.EndPixelCol + 1 - header.BegPixelCol, header.EndPixelRow + 1 - header.BegPixelRow);
                // Each layout type enumerates its boards differently; a Type other than Complex,
                // Normal or Simple leaves areaList empty, and the screen is not added.
                if (lEDDisplayInfo.Type == LEDDisplyType.Complex)
                {
                    ComplexLEDDisplayInfo complexInfo = lEDDisplayInfo as ComplexLEDDisplayInfo;
                    // A complex layout holds an irregular board list, so FindAll keeps only the
                    // boards whose shifted rectangle overlaps rect; board Width and Height are
                    // truncated to int.
                    List<ScanBoardRegionInfo> sbInfoList = complexInfo.ScanBoardRegionInfoList.FindAll(info =>
                    {
                        // In this branch board rectangles are made relative to the screen
                        // position and shifted by the screen's offset within the joined display.
                        Rectangle screenRect = new Rectangle(info.X - screenPosition.X + screen.ScreenX, info.Y - screenPosition.Y + screen.ScreenY,
                                (int)info.Width, (int)info.Height);
                        if (screenRect.IntersectsWith(rect))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    });

                    // FindAll returns an empty list when no board overlaps, and the loop then runs
                    // zero times.
                    if (sbInfoList != null)
                    {
                        for (int i = 0; i < sbInfoList.Count; i++)
                        {
                            // sbPosition is the board origin relative to the display, without the
                            // screen offset, and it is stored with the result.
                            Point sbPosition = new Point(sbInfoList[i].X - screenPosition.X, sbInfoList[i].Y - screenPosition.Y);
                            Rectangle sbRegion = new Rectangle(sbPosition.X + screen.ScreenX, sbPosition.Y + screen.ScreenY, (int)sbInfoList[i].Width, (int)sbInfoList[i].Height);
                            // Rectangle.Intersect replaces sbRegion with the overlap in place; the
                            // FindAll filter above guarantees that the overlap is not empty.
                            sbRegion.Intersect(rect);
                            List<Rectangle> selectedList = new List<Rectangle>();
                            // Subtracting the screen offset and the board origin turns the overlap
                            // into board-local coordinates. For example, a board at (32, 16) and an
                            // overlap at (40, 20) on a screen at the origin gives a local origin of (8, 4).
                            selectedList.Add(new Rectangle(sbRegion.X - sbPosition.X - screen.ScreenX, sbRegion.Y - sbPosition.Y - screen.ScreenY,
                                sbRegion.Width, sbRegion.Height));
                            // Each result holds the board, a one-element list with the board-local
                            // overlap, and the board position.
                            areaList.Add(new ScanBoardSelectedAreaInfo(sbInfoList[i], selectedList, sbPosition));
                        }
                    }
                }
                else if (lEDDisplayInfo.Type == LEDDisplyType.Normal)
                {
                    StandardLEDDisplayInfo stdInfo = lEDDisplayInfo as StandardLEDDisplayInfo;
                    for (int i = 0; i < stdInfo.ScanBoardRows; i++)
                    {
                        for (int j = 0; j < stdInfo.ScanBoardCols; j++)
                        {
                            // The indexer takes the column first and the row second; rows form the
                            // outer loop, so results come out in row-major order.
                            ScanBoardRegionInfo boardInfo = stdInfo[j, i];
                            Point sbPosition = new Point(boardInfo.X - screenPosition.X, boardInfo.Y - screenPosition.Y);
                            Rectangle sbRegion = new Rectangle(sbPosition.X + screen.ScreenX, sbPosition.Y + screen.ScreenY,
                                (int)boardInfo.Width, (int)boardInfo.Height);
                            // Boards outside the selection are skipped here, since Intersect would
                            // otherwise reduce them to Rectangle.Empty.
                            if (sbRegion.IntersectsWith(rect))
                            {
                                sbRegion.Intersect(rect);
                                List<Rectangle> selectedList = new List<Rectangle>();
                                selectedList.Add(new Rectangle(sbRegion.X - sbPosition.X - screen.ScreenX, sbRegion.Y - sbPosition.Y - screen.ScreenY,
                                sbRegion.Width, sbRegion.Height));
                                areaList.Add(new ScanBoardSelectedAreaInfo(boardInfo, selectedList, sbPosition));
                            }
                        }
                    }
                }
                else if (lEDDisplayInfo.Type == LEDDisplyType.Simple)
                {
                    // Same row-major walk as the Normal layout, using ScanBdRows and ScanBdCols.
                    SimpleLEDDisplayInfo simpleInfo = lEDDisplayInfo as SimpleLEDDisplayInfo;
                    for (int i = 0; i < simpleInfo.ScanBdRows; i++)
                    {
                        for (int j = 0; j < simpleInfo.ScanBdCols; j++)
                        {
                            ScanBoardRegionInfo boardInfo = simpleInfo[j, i];
                            Point sbPosition = new Point(boardInfo.X - screenPosition.X, boardInfo.Y - screenPosition.Y);
                            Rectangle sbRegion = new Rectangle(sbPosition.X + screen.ScreenX, sbPosition.Y + screen.ScreenY,
                                (int)boardInfo.Width, (int)boardInfo.Height);
                            if (sbRegion.IntersectsWith(rect))
                            {
                                sbRegion.Intersect(rect);
                                List<Rectangle> selectedList = new List<Rectangle>();
                                selectedList.Add(new Rectangle(sbRegion.X - sbPosition.X - screen.ScreenX, sbRegion.Y - sbPosition.Y - screen.ScreenY,
                                sbRegion.Width, sbRegion.Height));
                                areaList.Add(new ScanBoardSelectedAreaInfo(boardInfo, selectedList, sbPosition));
                            }
                        }
                    }
                }

                // Screens with no overlapping board get no entry, so a true result comes with an
                // empty dictionary when the selection touches no boards.
                if (areaList != null && areaList.Count != 0)
                {
                    if (!sbSelectedAreaInfoList.ContainsKey(ledInfo))
                    {
                        sbSelectedAreaInfoList.Add(ledInfo, areaList);
                    }
                    else
                    {
                        // If an equal key already exists, this screen's boards are appended to its
                        // list rather than replacing it.
                        sbSelectedAreaInfoList[ledInfo].AddRange(areaList);
                    }
                }
            }
            // true means only that the selection fit the display's size; the dictionary may still
            // be empty.
            return true;
        }

        /// <summary>
        /// Single-display form: coordinates are relative to the display's own position with no
        /// screen offset, and results go into one flat list in the order the boards are visited.
        /// </summary>
        internal static bool GetAllSBSelectedAreaInfo(PixelArea2 header, ILEDDisplayInfo ledDisplayInfo, out List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList, out bool isFullScreenSelected)
        {
            isFullScreenSelected = false;
            sbSelectedAreaInfoList = null;
            if (ledDisplayInfo == null)
            {
                return false;
            }

            // Unlike the joined-display overload, the list is created before the size check, so an
            // oversized selection returns false with an empty list rather than null.
            sbSelectedAreaInfoList = new List<ScanBoardSelectedAreaInfo>();
            // screenPosition turns stored board coordinates into display-relative ones, the frame
            // in which rect is given.
            Point screenPosition = ledDisplayInfo.GetScreenPosition();
            Size screenSize = ledDisplayInfo.GetScreenSize();
            // Same inclusive-index size test, made against GetScreenSize instead of a bounding
            // box; isFullScreenSelected below compares sizes only.
            if (header.EndPixelCol + 1 - header.BegPixelCol > screenSize.Width ||
                header.EndPixelRow + 1 - header.BegPixelRow > screenSize.Height)
            {
                return false;
            }

            // 判断是否选择的是全屏
            isFullScreenSelected = header.EndPixelCol + 1 - header.BegPixelCol == screenSize.Width &&
                header.EndPixelRow + 1 - header.BegPixelRow == screenSize.Height;

            // 选择的区域
            Rectangle rect = new Rectangle(header.BegPixelCol, header.BegPixelRow,
                header.EndPixelCol + 1 - header.BegPixelCol, header.EndPixelRow + 1 - header.BegPixelRow);
            if (ledDisplayInfo.Type == LEDDisplyType.Complex)
            {
                ComplexLEDDisplayInfo complexInfo = ledDisplayInfo as ComplexLEDDisplayInfo;
                // The filter builds the same display-relative rectangle as the loop below, so
                // every kept board has a non-empty overlap.
                List<ScanBoardRegionInfo> sbInfoList = complexInfo.ScanBoardRegionInfoList.FindAll(info =>
                {
                    Rectangle screenRect = new Rectangle(info.X - screenPosition.X, info.Y - screenPosition.Y,
                        (int)info.Width, (int)info.Height);
                    return screenRect.IntersectsWith(rect);
                });

                if (sbInfoList != null)
                {
                    for (int i = 0; i < sbInfoList.Count; i++)
                    {
                        // Example: a board at X = 160 on a display positioned at X = 128 has
                        // sbPosition.X 32; an overlap starting at X = 40 then gives a board-local
                        // X of 8.
                        Point sbPosition = new Point(sbInfoList[i].X - screenPosition.X, sbInfoList[i].Y - screenPosition.Y);
                        Rectangle sbRegion = new Rectangle(sbPosition.X, sbPosition.Y, (int)sbInfoList[i].Width, (int)sbInfoList[i].Height);
                        sbRegion.Intersect(rect);
                        List<Rectangle> selectedList = new List<Rectangle>();
                        selectedList.Add(new Rectangle(sbRegion.X - sbPosition.X, sbRegion.Y - sbPosition.Y,
                            sbRegion.Width, sbRegion.Height));
                        sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(sbInfoList[i], selectedList, sbPosition));
                    }
                }
            }
            else if (ledDisplayInfo.Type == LEDDisplyType.Normal)
            {
                // Same row-major grid walk as in the joined-display overload, minus the screen
                // offset.
                StandardLEDDisplayInfo stdInfo = ledDisplayInfo as StandardLEDDisplayInfo;
                for (int i = 0; i < stdInfo.ScanBoardRows; i++)
                {
                    for (int j = 0; j < stdInfo.ScanBoardCols; j++)
                    {
                        ScanBoardRegionInfo boardInfo = stdInfo[j, i];
                        Point sbPosition = new Point(boardInfo.X - screenPosition.X, boardInfo.Y - screenPosition.Y);
                        Rectangle sbRegion = new Rectangle(sbPosition.X, sbPosition.Y, (int)boardInfo.Width, (int)boardInfo.Height);
                        if (sbRegion.IntersectsWith(rect))
                        {
                            sbRegion.Intersect(rect);
                            List<Rectangle> selectedList = new List<Rectangle>();
                            selectedList.Add(new Rectangle(sbRegion.X - sbPosition.X, sbRegion.Y - sbPosition.Y,
                                sbRegion.Width, sbRegion.Height));
                            sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(boardInfo, selectedList, sbPosition));
                        }
                    }
                }
            }
            else if (ledDisplayInfo.Type == LEDDisplyType.Simple)
            {
                // Simple layouts use ScanBdRows and ScanBdCols but are otherwise walked like
                // Normal ones.
                SimpleLEDDisplayInfo simpleInfo = ledDisplayInfo as SimpleLEDDisplayInfo;
                for (int i = 0; i < simpleInfo.ScanBdRows; i++)
                {
                    for (int j = 0; j < simpleInfo.ScanBdCols; j++)
                    {
                        ScanBoardRegionInfo boardInfo = simpleInfo[j, i];
                        Point sbPosition = new Point(boardInfo.X - screenPosition.X, boardInfo.Y - screenPosition.Y);
                        Rectangle sbRegion = new Rectangle(sbPosition.X, sbPosition.Y, (int)boardInfo.Width, (int)boardInfo.Height);
                        if (sbRegion.IntersectsWith(rect))
                        {
                            sbRegion.Intersect(rect);
                            List<Rectangle> selectedList = new List<Rectangle>();
                            selectedList.Add(new Rectangle(sbRegion.X - sbPosition.X, sbRegion.Y - sbPosition.Y,
                                sbRegion.Width, sbRegion.Height));
                            sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(boardInfo, selectedList, sbPosition));
                        }
                    }
                }
            }
            // true even when no board overlaps and the list is empty.
            return true;
        }

        #region Flash
        /// <summary>
        /// 保存亮暗线校正系数到Flash
        /// </summary>
        /// <param name="serverProxy">通信</param>
        /// <param name="commPort">串口名</param>
        /// <param name="senderIndex">发送卡索引（zero-based）</param>
        /// <param name="portIndex">端口索引（zero-based）</param>
        /// <param name="scanBdIndex">接收卡索引（zero-based）</param>
        /// <param name="isLast">操作类型指示</param>
        /// <param name="exArgs">特殊参数</param>
        /// <returns></returns>
        internal static bool SaveBrightDarkLineFixCoefsToFlash(ILCTServerBaseProxy serverProxy, string commPort,
            byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, object[] exArgs)
        {
            // exArgs[0] and exArgs[1] are unboxed directly to FlashType and CoefStoreAreaType, so
            // passing a string or another mismatched type throws InvalidCastException.
            FlashType flashType = (FlashType)exArgs[0];

            CoefStoreAreaType coefStoreType = (CoefStoreAreaType)exArgs[1];
            bool bRes = false;
            // The event starts unset; the calling thread blocks on it at the end until the reply
            // callback or a failed send sets it.
            AutoResetEvent locker = new AutoResetEvent(false);

            PackageRequestWriteData packReqWriteData = null;
            // Only SPI flash builds a request here; IIC flash throws NotSupportedException before
            // anything is sent.
            if (flashType == FlashType.SPIFlash)
            {
                string tag = !isLast ? "SaveBrightDarkLineFixCoefsToFlash" : "SaveBrightDarkLineFixCoefsToFlash_Complete";
                byte tableNum = 0;

                // The table number depends only on the store area: 161 for the factory area, 162
                // for any other area.
                if (coefStoreType == CoefStoreAreaType.factoryArea)
                {
                    tableNum = 161;
                }
                else
                {
                    tableNum = 162;
                }

                packReqWriteData = TGProtocolParser.SaveBrightDarkLineFixCoefsToFlash(commPort, senderIndex,
                    portIndex, scanBdIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    tag, false, tableNum,
                    null,
                    delegate(object sender, CompletePackageRequestEventArgs readResult)
                    {
                        PackageRequestWriteData req = (readResult as RecvedPackageRequestEventArgs).Request as PackageRequestWriteData;
                        // The result is taken from IsCompleteOK on the request carried by the
                        // reply; setting the event afterwards releases the waiting caller with
                        // bRes already written.
                        bRes = IsCompleteOK((readResult as RecvedPackageRequestEventArgs).Request);
                        locker.Set();
                    });
            }
            else if (flashType == FlashType.IIcFlash)
            {
                throw new System.NotSupportedException();
            }

            // If the proxy refuses the request no reply will come, so the result is forced to
            // false and the event is set here, keeping WaitOne from blocking forever.
            if (!serverProxy.SendRequestWriteData(packReqWriteData))
            {
                bRes = false;
                locker.Set();
            }
            // WaitOne has no timeout, so this method returns only after the callback or the
            // failed-send branch has set the event.
            locker.WaitOne();

            return bRes;
        }

        /// <summary>
        /// 擦除亮暗线校正系数
        /// </summary>
        /// <param name="serverProxy">通信</param>
        /// <param name="commPort">串口名</param>
        /// <param name="senderIndex">发送卡索引（zero-based）</param>
        /// <param name="portIndex">端口索引（zero-based）</param>
        /// <param name="scanBdIndex">接收卡索引（zero-based）</param>
        /// <param name="isLast">操作类型指示</param>
        /// <param name="exArgs">特殊参数</param>
        /// <returns></returns>
        internal static bool EraseBrightDarkLineFixCoefs(ILCTServerBaseProxy serverProxy, string commPort,
                byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // The flash type is parsed from the text of exArgs[0], so either an enum value or its
            // name as a string works; text that names no member throws ArgumentException.
            FlashType flashType = (FlashType)Enum.Parse(typeof(FlashType), exArgs[0].ToString());
            // Non-SPI flash falls to the else branch and returns false without sending anything.
            if (flashType == FlashType.SPIFlash)
            {
                bool bRes = false;
                AutoResetEvent locker = new AutoResetEvent(false);

                PackageRequestWriteData packReqWriteData = null;
                string tag = !isLast ? "SetBrightDarkLineCoefsErase" : "SetBrightDarkLineCoefsErase_Complete";

                // Same send-and-wait pattern as the save method, with a fixed 0x5a argument and
                // the tag chosen by isLast.
                packReqWriteData = TGProtocolParser.SetBrightDarkLineCoefsErase(commPort, senderIndex,
                    portIndex, scanBdIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    tag, false, 0x5a,
                    null,
                    delegate(object sender, CompletePackageRequestEventArgs readResult)
                    {
                        PackageRequestWriteData req = (readResult as RecvedPackageRequestEventArgs).Request as PackageRequestWriteData;
                        bRes = IsCompleteOK((readResult as RecvedPackageRequestEventArgs).Request);
                        locker.Set();
                    });

                if (!serverProxy.SendRequestWriteData(packReqWriteData))
                {
                    bRes = false;
                    locker.Set();
                }
                locker.WaitOne();

                return bRes;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 网格校正系数设置

        /// <summary>
        /// 公共的发送命令
        /// </summary>
        /// <param name="serverProxy">连接的通信</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">发送卡的索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <param name="scanBdIndex">接收卡的索引</param>
        /// <param name="addr">命令地址</param>
        /// <param name="strTag">标记</param>
        /// <param name="data">参数</param>
        /// <returns>成功或失败</returns>
        internal static bool CommonSendCommand(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex,
            byte portIndex, ushort scanBdIndex, int addr, string strTag, byte[] data)
        {
            // Writes data to a scan board at a 32-bit address and blocks until the reply,
            // returning IsCompleteOK of the completed request.
            bool bRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            // The address is split into 16-bit halves: 0x010000B2 gives addrH 0x0100 and addrL
            // 0x00B2.
            ushort addrH = (ushort)((addr >> 16) & 0xFFFF);
            ushort addrL = (ushort)(addr & 0xFFFF);

            // The local device is the source, and the scan board at senderIndex, portIndex and
            // scanBdIndex is the target; data.Length is read here, so data must not be null. The
            // send callback does nothing.
            PackageRequestWriteData packReqWriteData = new PackageRequestWriteData(commPort, (byte)DeviceTypes.Local,
                senderIndex, (byte)SyveTra.GigabitSystem.Common.DeviceTypes.ScanBoard, portIndex, scanBdIndex, addrH, addrL, // 以此为目标
                0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length,
                // 发送结果回调委托
                delegate(object sender, BeginPackageRequestEventArgs sendResult)
                {
                },
                // 读取结果回调委托
                delegate(object sender, CompletePackageRequestEventArgs readResult)
                {
                    PackageRequestWriteData req = (readResult as RecvedPackageRequestEventArgs).Request as PackageRequestWriteData;
                    // As in the flash methods, IsCompleteOK decides the result, and setting the
                    // event wakes the caller.
                    bRes = IsCompleteOK((readResult as RecvedPackageRequestEventArgs).Request);
                    locker.Set();
                });

            // Same failed-send release as in the flash methods; the wait at the end has no
            // timeout.
            if (!serverProxy.SendRequestWriteData(packReqWriteData))
            {
                bRes = false;
                locker.Set();
            }
            locker.WaitOne();
            return bRes;
        }

        /// <summary>
        /// 取得文件
        /// </summary>
        /// <param name="serverProxy">通信</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">发送卡索引（zero-based）</param>
        /// <param name="portIndex">端口索引（zero-based）</param>
        /// <param name="scanBdIndex">接收卡索引（zero-based）</param>
        /// <param name="addr">地址</param>
        /// <param name="strTag">标记</param>
        /// <param name="replyDataLength">回报的原始数据长度</param>
        /// <param name="fileNameWithPath">文件名</param>
        /// <returns></returns>
        internal static byte[] CommonSendCommand_File(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex,
            byte portIndex, ushort scanBdIndex, int addr, string strTag, int replyDataLength, string fileNameWithPath)
        {
            // Returns the file's bytes, or null when the send fails, the file is missing, its size
            // differs from replyDataLength, or opening it throws.
            AutoResetEvent locker = new AutoResetEvent(false);
            byte[] temp = null;

            ushort addrH = (ushort)((addr >> 16) & 0xFFFF);
            ushort addrL = (ushort)(addr & 0xFFFF);
            // The request names fileNameWithPath, and the reply callback reads that same path back
            // through ParseFileData.
            PackageRequestReadFile packReqReadData = new PackageRequestReadFile(commPort, (byte)DeviceTypes.Local,
                senderIndex, (byte)SyveTra.GigabitSystem.Common.DeviceTypes.ScanBoard, portIndex, scanBdIndex, addrH, addrL, // 以此为目标
                0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, replyDataLength, fileNameWithPath,
                // 发送结果回调委托
                null,
                // 读取结果回调委托
                delegate(object sender, CompletePackageRequestEventArgs readResult)
                {
                    string fileName;
                    // ParseFileData leaves fileName empty unless the file exists with exactly
                    // replyDataLength bytes; File.Exists on an empty name is false, so temp then
                    // stays null. Its bool result is not needed, because fileName carries the
                    // outcome.
                    ParseFileData((readResult as RecvedPackageRequestEventArgs).Request as PackageRequestReadFile, replyDataLength, out fileName);
                    if (File.Exists(fileName))
                    {
                        try
                        {
                            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            {
                                // The whole file is read in a single Read call into a buffer sized
                                // from fs.Length.
                                temp = new byte[fs.Length];
                                fs.Read(temp, 0, (int)fs.Length);
                            }
                        }
                        catch (Exception err)
                        {
                            // Read errors are only logged; the callback still sets the event
                            // below.
                            SystemLogCtrl.Error(err.Message);
                        }
                    }
                    locker.Set();
                });

            // A refused request releases the wait at once, and the method returns null.
            if (!serverProxy.SendRequestReadFile(packReqReadData))
            {
                locker.Set();
            }
            locker.WaitOne();
            return temp;
        }

        /// <summary>
        /// 解析文件
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="replyDataLength"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static bool ParseFileData(PackageRequestReadFile pack, int replyDataLength, out string fileName)
        {
            // Accepts the file only if it exists and its length equals replyDataLength exactly:
            // with replyDataLength 4096, a 4000-byte file returns false and an empty name.
            fileName = string.Empty;

            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }

            FileInfo fInfo = new FileInfo(pack.FileNameWithPath);
            if (fInfo.Length != replyDataLength)
            {
                return false;
            }

            fileName = pack.FileNameWithPath;
            return true;
        }

        /// <summary>
        /// 公共的发送命令
        /// </summary>
        /// <param name="serverProxy">连接的通信</param>
        /// <param name="commPort">串口</param>
        /// <param name="deviceTypes">设备类型</param>
        /// <param name="senderIndex">发送卡的索引</param>
        /// <param name="portIndex">发送卡的端口索引</param>
        /// <param name="scanBdIndex">接收卡的索引</param>
        /// <param name="addr">命令地址</param>
        /// <param name="strTag">标记</param>
        /// <param name="data">参数</param>
        /// <returns>成功或失败</returns>
        internal static bool CommonSendCommand(ILCTServerBaseProxy serverProxy, string commPort, SyveTra.GigabitSystem.Common.DeviceTypes deviceTypes, byte senderIndex,
            byte portIndex, ushort scanBdIndex, int addr, string strTag, byte[] data)
        {
            // Same as the other CommonSendCommand, except that the caller chooses the target
            // device type and the request uses SENDER_SAVEPARAMS_TIMEOUT.
            bool bRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            ushort addrH = (ushort)((addr >> 16) & 0xFFFF);
            ushort addrL = (ushort)(addr & 0xFFFF);

            // The target device type comes from deviceTypes, so this overload can address a sender
            // card as well as a scan board.
            PackageRequestWriteData packReqWriteData = new PackageRequestWriteData(commPort, (byte)DeviceTypes.Local,
                senderIndex, (byte)deviceTypes, portIndex, scanBdIndex, addrH, addrL, // 以此为目标，发送给目标
                0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, strTag, false, data, data.Length,
                // 发送结果回调委托
                delegate(object sender, BeginPackageRequestEventArgs sendResult)
                {
                },
                // 读取结果回调委托
                delegate(object sender, CompletePackageRequestEventArgs readResult)
                {
                    PackageRequestWriteData req = (readResult as RecvedPackageRequestEventArgs).Request as PackageRequestWriteData;
                    bRes = IsCompleteOK((readResult as RecvedPackageRequestEventArgs).Request);
                    locker.Set();
                });

            if (!serverProxy.SendRequestWriteData(packReqWriteData))
            {
                bRes = false;
                locker.Set();
            }
            locker.WaitOne();
            return bRes;
        }

        /// <summary>
        /// 公共的接收命令
        /// </summary>
        /// <param name="serverProxy">连接的通信</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">发送卡的索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <param name="scanBdIndex">接收卡的索引</param>
        /// <param name="addr">命令地址</param>
        /// <param name="strTag">标记</param>
        /// <param name="replayDataLen">回复数据长度</param>
        /// <returns>回复数据</returns>
        internal static byte[] CommonReceiveCommand(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex,
            byte portIndex, ushort scanBdIndex, int addr, string strTag, int replayDataLen)
        {
            // Requests replayDataLen bytes from a scan-board address and blocks without a timeout
            // until the reply arrives.
            AutoResetEvent locker = new AutoResetEvent(false);
            // There is no mask here as in the write helpers, but the cast to ushort still keeps
            // only the low 16 bits of the shifted address.
            ushort addrH = (ushort)(addr >> 16);
            ushort addrL = (ushort)(addr & 0xFFFF);
            byte[] data = null;

            // The target is the scan board at the given sender, port and board index, with the
            // local device as the source and no send callback.
            PackageRequestReadData packReqReadData = new PackageRequestReadData(commPort, (byte)DeviceTypes.Local,
                senderIndex, (byte)SyveTra.GigabitSystem.Common.DeviceTypes.ScanBoard, portIndex, scanBdIndex, addrH, addrL, // 以此为目标
                0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, replayDataLen,
                // 发送结果回调委托
                null,
                // 读取结果回调委托
                delegate(object sender, CompletePackageRequestEventArgs readResult)
                {
                    // The reply's Data is taken as it is, with no completion check, so callers
                    // must check for null or a short array.
                    data = ((readResult as RecvedPackageRequestEventArgs).Request as PackageRequestReadData).Data;
                    locker.Set();
                });

            // A refused request returns null, because data is never assigned.
            if (!serverProxy.SendRequestReadData(packReqReadData))
            {
                locker.Set();
            }
            locker.WaitOne();
            return data;
        }

        /// <summary>
        /// 公共的接收命令2，接收卡指数是0(接收卡作为Brd板使用时)
        /// </summary>
        internal static byte[] CommonReceiveCommand_Sender(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex,
            int addr, string strTag, int replayDataLen)
        {
            // Reads from the sender card itself, with the port and board index fixed at 0, and
            // uses SENDER_SAVEPARAMS_TIMEOUT for the request.
            AutoResetEvent locker = new AutoResetEvent(false);
            ushort addrH = (ushort)(addr >> 16);
            ushort addrL = (ushort)(addr & 0xFFFF);
            byte[] data = null;

            PackageRequestReadData packReqReadData = new PackageRequestReadData(commPort, (byte)DeviceTypes.Local,
                senderIndex, (byte)SyveTra.GigabitSystem.Common.DeviceTypes.Sender, 0, 0, addrH, addrL, // 以此为目标
                0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, strTag, replayDataLen,
                // 发送结果回调委托
                null,
                // 读取结果回调委托
                delegate(object sender, CompletePackageRequestEventArgs readResult)
                {
                    data = ((readResult as RecvedPackageRequestEventArgs).Request as PackageRequestReadData).Data;
                    locker.Set();
                });

            if (!serverProxy.SendRequestReadData(packReqReadData))
            {
                locker.Set();
            }
            // Unlike CommonReceiveCommand, the wait is bounded: WaitOne takes
            // SENDER_SIMPLYCOMMAND_TIMEOUT * 10 as milliseconds. On expiry the method returns
            // data, which is still null unless the callback has already run.
            locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 10);
            return data;
        }

        /// <summary>
        /// 公共的接收命令3，新方式
        /// </summary>
        internal static byte[] CommonReceiveCommand_SenderNew(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex,
            int addr, string strTag, int replayDataLen)
        {
            // Same sender-card read as CommonReceiveCommand_Sender, but with the shorter request
            // timeout, a wait of SENDER_SAVEPARAMS_TIMEOUT * 2, and a log entry when that wait
            // expires.
            AutoResetEvent locker = new AutoResetEvent(false);
            ushort addrH = (ushort)(addr >> 16);
            ushort addrL = (ushort)(addr & 0xFFFF);
            byte[] data = null;

            PackageRequestReadData packReqReadData = new PackageRequestReadData(commPort, (byte)DeviceTypes.Local,
                senderIndex, (byte)SyveTra.GigabitSystem.Common.DeviceTypes.Sender, 0, 0, addrH, addrL, // 以此为目标
                0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, replayDataLen,
                // 发送结果回调委托
                null,
                // 读取结果回调委托
                delegate(object sender, CompletePackageRequestEventArgs readResult)
                {
                    data = ((readResult as RecvedPackageRequestEventArgs).Request as PackageRequestReadData).Data;
                    locker.Set();
                });

            if (!serverProxy.SendRequestReadData(packReqReadData))
            {
                locker.Set();
            }
            // If the reply does not arrive within SENDER_SAVEPARAMS_TIMEOUT * 2 milliseconds, the
            // call stops waiting and returns.
            if (!locker.WaitOne(CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT * 2))
            {
                // The log line carries the port, sender index, address, tag and request serial
                // number, so a missing reply can be matched to its request; data is returned
                // whatever its state.
                SystemLogCtrl.Info(string.Format("长时间未收到回报（{0}-{1}-{2}-{3}-{4}）", commPort.ToString(), senderIndex.ToString(), addr.ToString(), strTag.ToString(), packReqReadData.SerialNum.ToString()));
            }

            return data;
        }
        /// <summary>
        /// 获取伽玛表
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="exArgs"></param>
        /// <returns></returns>
        internal static byte[] GetGammaTable(ILCTServerBaseProxy serverProxy, string commPort,
               byte senderIndex, byte portIndex, ushort scanBdIndex, params object[] exArgs)
        {
            // exArgs holds the address, the tag and the reply length, in that order; the address
            // and length go through int.Parse on their text, so they must be decimal integers or
            // boxed ints, and other text throws FormatException.
            return CommonReceiveCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                int.Parse(exArgs[0].ToString()), exArgs[1].ToString(), int.Parse(exArgs[2].ToString()));
        }

        /// <summary>
        /// 擦除新网格
        /// </summary>
        /// <param name="serverProxy">通信</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">发送卡索引（zero-based）</param>
        /// <param name="portIndex">端口索引（zero-based）</param>
        /// <param name="scanBdIndex">接收卡索引（zero-based）</param>
        /// <param name="isLast">操作类型指示</param>
        /// <param name="exArgs">特殊参数</param>
        /// <returns></returns>
        internal static bool EraseMultiLayerCorrectionCoefs(ILCTServerBaseProxy serverProxy,
               string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // exArgs[0] is parsed by name or value, as in EraseBrightDarkLineFixCoefs.
            FlashType flashType = (FlashType)Enum.Parse(typeof(FlashType), exArgs[0].ToString());
            if (flashType == FlashType.SPIFlash)
            {
                // For SPI flash, SetLayerFlagOpen is called first at 0x060000C2 with one zero
                // byte, and the erase goes ahead whatever that call returns; a one-byte zero write
                // to 0x010000B2 follows, and its result is returned.
                byte[] layerFlag = new byte[1];
                // 操作新网格前先设置标志
                SetLayerFlagOpen(serverProxy, commPort, new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = portIndex, ScanBdIndex = scanBdIndex },
                    0x060000C2, layerFlag);

                // 设置新网格校正Eeprom擦写参数
                return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                    0x010000B2, isLast ? "SetMultiLayerCorrectionCoefsErase_Complete" :
                    "SetMultiLayerCorrectionCoefsErase", new byte[1] { 0 });
            }
            else
            {
                // Any other flash type returns false without sending anything.
                return false;
            }
        }

        /// <summary>
        /// 擦除原网格(部分SPoint)
        /// </summary>
        /// <param name="serverProxy">通信</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">发送卡索引（zero-based）</param>
        /// <param name="portIndex">端口索引（zero-based）</param>
        /// <param name="scanBdIndex">接收卡索引（zero-based）</param>
        /// <param name="isLast">操作类型指示</param>
        /// <param name="exArgs">特殊参数</param>
        /// <returns></returns>
        internal static bool EraseCommonCorrectionCoefs(ILCTServerBaseProxy serverProxy,
            string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // 设置原网格（快速校正）Flash擦写参数
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                (int)AddressMapping.CoefficientInSpiFlashEraseAddr, isLast ? "SetCommonCorrectionCoefsErase_Complete" : "SetCommonCorrectionCoefsErase", new byte[1] { 0 });
        }

        /// <summary>
        /// 原网格存储恢复(部分SPoint)
        /// </summary>
        /// <param name="serverProxy">通信</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">发送卡索引（zero-based）</param>
        /// <param name="portIndex">端口索引（zero-based）</param>
        /// <param name="scanBdIndex">接收卡索引（zero-based）</param>
        /// <param name="isLast">操作类型指示</param>
        /// <param name="exArgs">特殊参数</param>
        /// <returns></returns>
        internal static bool ReloadCommonCorrectionCoefs(ILCTServerBaseProxy serverProxy,
             string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // 设置原网格（快速校正）存储恢复参数
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                (int)AddressMapping.CoefficientReloadFromSpiFlashAddr, isLast ? "ReloadCommonCorrectionCoefs_Complete" : "ReloadCommonCorrectionCoefs", new byte[1] { 0 });
        }

        /// <summary>
        /// 新网格存储恢复
        /// </summary>
        /// <param name="serverProxy">通信</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">发送卡索引（zero-based）</param>
        /// <param name="portIndex">端口索引（zero-based）</param>
        /// <param name="scanBdIndex">接收卡索引（zero-based）</param>
        /// <param name="isLast">操作类型指示</param>
        /// <param name="exArgs">特殊参数</param>
        /// <returns></returns>
        internal static bool ReloadMultiLayerCorrectionCoefs(ILCTServerBaseProxy serverProxy,
             string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // 设置新网格存储恢复参数
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x010000B1,
                isLast ? "SetMultiLayerCorrectionCoefsReload_Complete" : "SetMultiLayerCorrectionCoefsReload", new byte[1] { 0 });
        }
        #endregion
    }
}

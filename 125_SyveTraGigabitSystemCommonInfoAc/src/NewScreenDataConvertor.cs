/*
 * Converts LED screen layouts between the edit-zone form (a list of ILEDDisplayInfo) and the
 * device form, a dictionary from sender device ID to the ScreenDataInSoftSpace pieces that device
 * drives. GetScreenDataInSoftSpace first maps each edit-zone screen to one whole record with a
 * fresh UUID, then GetDeviceScreenData splits those records by device, cabinet by cabinet.
 * GetScreenDataInEditZone runs the reverse path: GetIntegratedScreenData merges pieces sharing a
 * UUID into one record, the records and their cabinets are sorted, and
 * ConvertFromSoftSpaceToEditZone builds a Simple, Standard or Complex display object by screen
 * type. Screens of any type other than bar, normal or fixed-point are dropped from both
 * directions' results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    public class NewScreenDataConvertor
    {
        /// <summary>
        /// screenDataInEditZoneList
        /// out screenDataInSoftSpaceDic
        /// </summary>
        /// <param name="screenDataInEditZoneList">待转换屏数据</param>
        /// <param name="ScreenDataInSoftSpaceDic">转换结果</param>
        public bool GetScreenDataInSoftSpace(List<ILEDDisplayInfo> screenDataInEditZoneList, out Dictionary<byte, List<ScreenDataInSoftSpace>> ScreenDataInSoftSpaceDic)
        {
            // Returns false only for a null input. A non-null list, even an empty one, yields a
            // non-null dictionary and true, because both helper steps return null only for null
            // input.
            if (screenDataInEditZoneList == null)
            {
                ScreenDataInSoftSpaceDic = null;
                return false;
            }
            List<ScreenDataInSoftSpace> integratedScreenDataList = null;
            // The intermediate list holds one whole record per handled screen, with ScreenIndex 0,
            // 1, 2 and so on in input order.
            this.ConvertFromEditZoneToSoftSpace(screenDataInEditZoneList, out integratedScreenDataList);
            this.GetDeviceScreenData(integratedScreenDataList, out ScreenDataInSoftSpaceDic);
            if (ScreenDataInSoftSpaceDic == null)
                return false;
            return true;
        }

        /// <summary>
        /// 取得编辑区屏数据
        /// </summary>
        public bool GetScreenDataInEditZone(Dictionary<byte, List<ScreenDataInSoftSpace>> screenDataInSoftSpaceDic, out List<ILEDDisplayInfo> screenDataInEditZoneList)
        {
            // Returns false for a null dictionary; otherwise the merge and conversion steps always
            // produce lists, so the result is true. The merge step also rewrites device IDs on the
            // records inside the dictionary passed in.
            if (screenDataInSoftSpaceDic == null)
            {
                screenDataInEditZoneList = null;
                return false;
            }
            List<ScreenDataInSoftSpace> integratedScreenDataList = null;
            this.GetIntegratedScreenData(screenDataInSoftSpaceDic, out integratedScreenDataList);
            if (integratedScreenDataList == null)
            {
                screenDataInEditZoneList = null;
                return false;
            }

            // Screens are ordered by ascending ScreenIndex.
            integratedScreenDataList.Sort(
                delegate(ScreenDataInSoftSpace first, ScreenDataInSoftSpace second)
                {
                    // Sorting by ScreenIndex restores edit-zone order, because the merge emits
                    // screens in the order their UUIDs first appear while walking the devices.
                    return first.ScreenIndex.CompareTo(second.ScreenIndex);
                }
            );

            foreach (ScreenDataInSoftSpace screenData in integratedScreenDataList)
            {
                // Cabinets sort top to bottom, then left to right: (X,Y) positions (10,0), (0,5),
                // (0,0) come out as (0,0), (10,0), (0,5). The lists sorted belong to the merged
                // records, which CopyTo created as new lists.
                screenData.CabinetInDevice.Sort(
                    delegate(CabinetInDevice first, CabinetInDevice second)
                    {
                        if (first.YPos < second.YPos)
                            return -1;
                        else if (first.YPos == second.YPos)
                        {
                            if (first.XPos < second.XPos)
                                return -1;
                            else if (first.XPos == second.XPos)
                                return 0;
                            else
                                return 1;
                        }
                        return 1;
                    }
                );
            }

            this.ConvertFromSoftSpaceToEditZone(integratedScreenDataList, out screenDataInEditZoneList);
            if (screenDataInEditZoneList == null)
                return false;
            return true;
        }

        /// <summary>
        /// 从发送卡信息中，把每个屏的各个图通道数据合并到一起。
        /// </summary>
        private void GetIntegratedScreenData(Dictionary<byte, List<ScreenDataInSoftSpace>> screenDataInSoftSpaceDic, out List<ScreenDataInSoftSpace> integratedScreenDataList)
        {
            // Walks every device's piece list. The first piece with a given UUID is copied into a
            // new record, and each later piece with that UUID only adds its cabinets to that
            // record, so the other fields of later pieces are ignored.
            if (screenDataInSoftSpaceDic == null)
            {
                integratedScreenDataList = null;
                return;
            }

            integratedScreenDataList = new List<ScreenDataInSoftSpace>();
            List<string> guidList = new List<string>();
            string strGuid;
            int screenIndex = 0;
            foreach (byte keyDevID in screenDataInSoftSpaceDic.Keys)
            {
                foreach (ScreenDataInSoftSpace screen in screenDataInSoftSpaceDic[keyDevID])
                {
                    // Before merging, device IDs on the input pieces are set to the dictionary
                    // key: a bar screen's DeviceID, every fixed-point cabinet's DevID, and
                    // normal-screen cabinet DevIDs except those marked 0xFF.
                    if (screen.ScrType == LEDDisplyType.LEDBarScreen)//单排屏
                    {
                        screen.DeviceID = keyDevID;
                    }
                    else if (screen.ScrType == LEDDisplyType.NormalScreen)//异型屏
                    {
                        foreach (CabinetInDevice cab in screen.CabinetInDevice)
                        {
                            if (cab.DevID != 0xFF)
                                cab.DevID = keyDevID;
                        }
                    }
                    else if (screen.ScrType == LEDDisplyType.FixedPointScreen)//定点屏
                    {
                        foreach (CabinetInDevice cab in screen.CabinetInDevice)
                        {
                            cab.DevID = keyDevID;
                        }
                    }

                    strGuid = screen.UUID;
                    if (!guidList.Contains(strGuid))
                    {
                        guidList.Add(strGuid);
                        ScreenDataInSoftSpace screenData = new ScreenDataInSoftSpace();
                        // CopyTo makes new lists but keeps the cabinet objects, so the DevID
                        // writes above and cabinets appended later both reach the merged record.
                        screen.CopyTo(screenData);
                        integratedScreenDataList.Add(screenData);
                    }
                    else
                    {
                        // guidList and integratedScreenDataList grow together, so a UUID's
                        // position in one is its record's index in the other. For example, pieces
                        // with UUIDs A, B, A merge into two records, and the third piece's
                        // cabinets are appended to record 0.
                        screenIndex = this.FindScreenIndex(guidList, strGuid);
                        CabinetInDevice[] sectionCabinetArray = screen.CabinetInDevice.ToArray<CabinetInDevice>();
                        integratedScreenDataList[screenIndex].CabinetInDevice.AddRange(sectionCabinetArray);
                    }
                }
            }
        }

        /// <summary>
        /// integratedScreenDataList
        /// out screenDataInSoftSpaceDic
        /// </summary>
        private void GetDeviceScreenData(List<ScreenDataInSoftSpace> integratedScreenDataList, out Dictionary<byte, List<ScreenDataInSoftSpace>> screenDataInSoftSpaceDic)
        {
            // Splits whole screens into per-device pieces. A bar screen is added as the same
            // object under its DeviceID. Normal and fixed-point screens are split by each
            // cabinet's DevID into new records that share their cabinet objects with the source;
            // normal-screen pieces also share its DVIlist dictionary.
            if (integratedScreenDataList == null)
            {
                screenDataInSoftSpaceDic = null;
                return;
            }

            screenDataInSoftSpaceDic = new Dictionary<byte, List<ScreenDataInSoftSpace>>();
            foreach (ScreenDataInSoftSpace screen in integratedScreenDataList)
            {
                LEDDisplyType type = screen.ScrType;
                if (type == LEDDisplyType.LEDBarScreen)//单排屏
                {
                    byte devID = screen.DeviceID;
                    if (!screenDataInSoftSpaceDic.ContainsKey(devID))
                    {
                        List<ScreenDataInSoftSpace> screenDataList = new List<ScreenDataInSoftSpace>();
                        screenDataInSoftSpaceDic.Add(devID, screenDataList);
                        screenDataInSoftSpaceDic[devID].Add(screen);
                    }
                    else
                    {
                        screenDataInSoftSpaceDic[devID].Add(screen);
                    }
                }

                if (type == LEDDisplyType.NormalScreen)//异型屏
                {
                    // The query is lazy and is re-run at each Count and ElementAt call; it yields,
                    // in list order, the DevIDs of cabinets not marked 0xFF.
                    IEnumerable<uint> st = from c in screen.CabinetInDevice
                                           where c.DevID != 255
                                           select c.DevID;


                    foreach (CabinetInDevice cab in screen.CabinetInDevice)
                    {
                        byte devID = (byte)cab.DevID;
                        // A cabinet marked 0xFF is filed under the first unmarked DevID of its
                        // screen, or under device 0 when every cabinet is marked. With DevIDs
                        // [0xFF, 2, 3], the first cabinet goes to device 2. Only the dictionary
                        // key changes; the cabinet itself keeps DevID 0xFF.
                        if (devID == 0xFF)
                        {
                            if (st != null && st.Count() > 0)
                            {
                                devID = (byte)st.ElementAt(0);
                            }
                            else
                            {
                                devID = 0;
                            }
                        }

                        // Each device list holds at most one piece per UUID: the first cabinet for
                        // a device creates the piece, and later cabinets of the same screen on
                        // that device are appended to it.
                        if (!screenDataInSoftSpaceDic.ContainsKey(devID))
                        {
                            List<ScreenDataInSoftSpace> screenDataList = new List<ScreenDataInSoftSpace>();
                            screenDataInSoftSpaceDic.Add(devID, screenDataList);

                            // A piece copies the screen's UUID, type, virtual mode, position, grid
                            // size, index and DVI settings. Port counts, cabinet size, DeviceID
                            // and port-load entries are not copied and stay at their defaults.
                            ScreenDataInSoftSpace tempScreen = new ScreenDataInSoftSpace();                              
                            tempScreen.UUID = screen.UUID;
                            tempScreen.ScrType = screen.ScrType;
                            tempScreen.VirMode = screen.VirMode;
                            tempScreen.ScrX = screen.ScrX;
                            tempScreen.ScrY = screen.ScrY;
                            tempScreen.CabinetCol = screen.CabinetCol;
                            tempScreen.CabinetRow = screen.CabinetRow;
                            tempScreen.CabinetInDevice.Add(cab);
                            tempScreen.ScreenIndex = screen.ScreenIndex;
                            // DVIlist is assigned by reference, so every piece of one screen and
                            // the source record share one dictionary.
                            tempScreen.DVIlist = screen.DVIlist;
                            tempScreen.DviSelect = screen.DviSelect;
                            screenDataInSoftSpaceDic[devID].Add(tempScreen);
                        }
                        else
                        {
                            string guid = screen.UUID;
                            // Find returns the first piece with this UUID, which is the only one
                            // given the rule above.
                            ScreenDataInSoftSpace findScreen = screenDataInSoftSpaceDic[devID].Find(delegate(ScreenDataInSoftSpace temp) { if (temp.UUID == guid) return true; else return false; });

                            if (findScreen != null)
                            {
                                findScreen.CabinetInDevice.Add(cab);
                            }
                            else
                            {
                                ScreenDataInSoftSpace tempScreen = new ScreenDataInSoftSpace();
                                tempScreen.UUID = screen.UUID;
                                tempScreen.ScrType = screen.ScrType;
                                tempScreen.VirMode = screen.VirMode;
                                tempScreen.ScrX = screen.ScrX;
                                tempScreen.ScrY = screen.ScrY;
                                tempScreen.CabinetCol = screen.CabinetCol;
                                tempScreen.CabinetRow = screen.CabinetRow;
                                tempScreen.ScreenIndex = screen.ScreenIndex;
                                tempScreen.DVIlist = screen.DVIlist;
                                tempScreen.CabinetInDevice.Add(cab);
                                tempScreen.DviSelect = screen.DviSelect;
                                screenDataInSoftSpaceDic[devID].Add(tempScreen);
                            }
                        }
                    }
                }

                if (type == LEDDisplyType.FixedPointScreen)//定点屏
                {
                    foreach (CabinetInDevice cab in screen.CabinetInDevice)
                    {
                        byte devID = (byte)cab.DevID;
                        if (!screenDataInSoftSpaceDic.ContainsKey(devID))
                        {
                            List<ScreenDataInSoftSpace> screenDataList = new List<ScreenDataInSoftSpace>();
                            screenDataInSoftSpaceDic.Add(devID, screenDataList);
                            // Fixed-point pieces carry only UUID, type, virtual mode, index and
                            // cabinets; position and DVI fields stay at defaults. The reverse
                            // conversion reads only the virtual mode and cabinets for this type.
                            ScreenDataInSoftSpace tempScreen = new ScreenDataInSoftSpace();
                            tempScreen.UUID = screen.UUID;
                            tempScreen.ScrType = screen.ScrType;
                            tempScreen.VirMode = screen.VirMode;
                            tempScreen.ScreenIndex = screen.ScreenIndex;
                            tempScreen.CabinetInDevice.Add(cab);
                            screenDataInSoftSpaceDic[devID].Add(tempScreen);
                        }
                        else
                        {
                            string guid = screen.UUID;
                            ScreenDataInSoftSpace findScreen = screenDataInSoftSpaceDic[devID].Find(delegate(ScreenDataInSoftSpace temp) { if (temp.UUID == guid) return true; else return false; });

                            if (findScreen != null)
                            {
                                findScreen.CabinetInDevice.Add(cab);
                            }
                            else
                            {
                                ScreenDataInSoftSpace tempScreen = new ScreenDataInSoftSpace();
                                tempScreen.UUID = screen.UUID;
                                tempScreen.ScrType = screen.ScrType;
                                tempScreen.VirMode = screen.VirMode;
                                tempScreen.ScreenIndex = screen.ScreenIndex;
                                tempScreen.CabinetInDevice.Add(cab);
                                screenDataInSoftSpaceDic[devID].Add(tempScreen);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 从发送卡空间转换到编辑区空间
        /// </summary>
        private void ConvertFromSoftSpaceToEditZone(List<ScreenDataInSoftSpace> integratedScreenDataList, out List<ILEDDisplayInfo> screenDataInEditZoneList)
        {
            // Builds one edit-zone object per record of a handled type, in list order.
            if (integratedScreenDataList == null)
            {
                screenDataInEditZoneList = null;
                return;
            }

            screenDataInEditZoneList = new List<ILEDDisplayInfo>();
            foreach (ScreenDataInSoftSpace screen in integratedScreenDataList)
            {
                LEDDisplyType screenType = screen.ScrType;
                // Bar screens map one to one onto SimpleLEDDisplayInfo through its constructor,
                // with grid and pixel sizes taken from the record's cabinet fields.
                if (screenType == LEDDisplyType.LEDBarScreen)//单排屏
                {
                    VirtualModeType vMode = screen.VirMode;
                    // In the default unchecked context a negative coordinate wraps on the UInt16
                    // cast, e.g. -1 becomes 65535; the normal-screen branch below casts the same
                    // way.
                    UInt16 x = (UInt16)screen.ScrX;
                    UInt16 y = (UInt16)screen.ScrY;
                    byte senderID = screen.DeviceID;

                    byte portColsInSender = screen.PortCols;
                    byte portRowsInSender = screen.PortRows;

                    UInt16 scanBdColsInScreen = screen.CabinetCol;
                    UInt16 scanBdRowsInScreen = screen.CabinetRow;

                    UInt16 pixelColsInScanBd = screen.CabinetWidth;
                    UInt16 pixelRowsInScanBd = screen.CabinetHeight;
                    List<SimpleLEDDisplayInfo.PortScanBoardInfo> portInfoList = new List<SimpleLEDDisplayInfo.PortScanBoardInfo>();
                    foreach (OnePortLoadInfo OnePlInfo in screen.OnePortLoadInfo)
                    {
                        SimpleLEDDisplayInfo.PortScanBoardInfo portScanBdInfo = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                        portScanBdInfo.ConnectType = OnePlInfo.LineType;
                        portScanBdInfo.PortIndex = OnePlInfo.Port;
                        portScanBdInfo.ScanBdBegColNo = OnePlInfo.StartCabCol;
                        portScanBdInfo.ScanBdBegRowNo = OnePlInfo.StartCabRow;
                        portScanBdInfo.ScanBdEndColNo = OnePlInfo.EndCabCol;
                        portScanBdInfo.ScanBdEndRowNo = OnePlInfo.EndCabRow;
                        portInfoList.Add(portScanBdInfo);
                    }
                    SimpleLEDDisplayInfo simpleDispConfig = new SimpleLEDDisplayInfo(pixelColsInScanBd, pixelRowsInScanBd,
                        scanBdColsInScreen, scanBdRowsInScreen, portColsInSender, portRowsInSender,
                       senderID, x, y, vMode, portInfoList);
                    screenDataInEditZoneList.Add(simpleDispConfig);
                }

                if (screenType == LEDDisplyType.NormalScreen)/*普通 显示屏配置*/
                {
                    StandardLEDDisplayInfo StandScrDispConfig = new StandardLEDDisplayInfo();
                    StandScrDispConfig.VirtualMode = screen.VirMode;
                    StandScrDispConfig.X = (UInt16)screen.ScrX;
                    StandScrDispConfig.Y = (UInt16)screen.ScrY;
                    // DVIOffest receives the same dictionary object, not a copy.
                    StandScrDispConfig.DVIOffest = screen.DVIlist;

                    UInt16 scanBoardCols, scanBoardRows;
                    scanBoardCols = screen.CabinetCol;
                    scanBoardRows = screen.CabinetRow;
                    // The grid is sized before any indexer is used; cells are addressed by flat
                    // index when cleared and by [Col, Row] when filled.
                    StandScrDispConfig.SetScreenSbColsAndRows(scanBoardCols, scanBoardRows);
                    int SbNumber = scanBoardCols * scanBoardRows;
                    // Every cell is first set to sender, port, connection and size 0, so grid
                    // cells with no cabinet end up zero-sized; for example, a 3x2 grid with four
                    // cabinets leaves two such cells.
                    for (int i = 0; i < SbNumber; i++)
                    {
                        ScanBoardRegionInfo regionInfo = StandScrDispConfig[i];
                        regionInfo.SenderIndex = 0;
                        regionInfo.PortIndex = 0;
                        regionInfo.ConnectIndex = 0;
                        regionInfo.Width = 0;
                        regionInfo.Height = 0;
                    }

                    for (int i = 0; i < screen.CabinetInDevice.Count; i++)
                    {
                        CabinetInDevice cabinet = screen.CabinetInDevice[i];
                        int Row = cabinet.RowIndexInScreen;
                        int Col = cabinet.ColIndexInScreen;
                        // Each cabinet lands in the cell given by its own column and row indices,
                        // not by its position in the list; two cabinets with the same indices
                        // write the same cell, and the later one wins.
                        ScanBoardRegionInfo regionInfo = StandScrDispConfig[Col, Row];
                        regionInfo.SenderIndex = (byte)cabinet.DevID;
                        regionInfo.PortIndex = (byte)cabinet.NetPort;
                        regionInfo.ConnectIndex = (UInt16)cabinet.ConnectID;
                        regionInfo.X = (UInt16)cabinet.XPos;
                        regionInfo.Y = (UInt16)cabinet.YPos;
                        regionInfo.Width = (UInt16)cabinet.Width;
                        regionInfo.Height = (UInt16)cabinet.Height;
                        regionInfo.RowIndexInScreen = cabinet.RowIndexInScreen;
                        regionInfo.ColIndexInScreen = cabinet.ColIndexInScreen;
                        regionInfo.DVIIndex = cabinet.DviIndex;
                        // Every cell written from a cabinet gets the screen-wide DviSelect.
                        regionInfo.DviSelect = screen.DviSelect;
                    }

                    screenDataInEditZoneList.Add(StandScrDispConfig);
                }
                if (screenType == LEDDisplyType.FixedPointScreen)/*定点屏配置，目前只有单元板样式*/
                {
                    ComplexLEDDisplayInfo ComplexSrc = new ComplexLEDDisplayInfo();
                    ComplexSrc.VirtualMode = screen.VirMode;
                    // The list is emptied first, so the result holds exactly this screen's
                    // cabinets.
                    ComplexSrc.ScanBoardRegionInfoList.Clear();
                    foreach (CabinetInDevice cabinet in screen.CabinetInDevice)
                    {
                        ScanBoardRegionInfo region = new ScanBoardRegionInfo();
                        region.SenderIndex = (byte)cabinet.DevID;
                        region.PortIndex = (byte)cabinet.NetPort;
                        region.ConnectIndex = (UInt16)cabinet.ConnectID;
                        region.X = (UInt16)cabinet.XPos;
                        region.Y = (UInt16)cabinet.YPos;
                        region.Width = (UInt16)cabinet.Width;
                        region.Height = (UInt16)cabinet.Height;
                        ComplexSrc.ScanBoardRegionInfoList.Add(region);
                    }
                    screenDataInEditZoneList.Add(ComplexSrc);
                }
            }
        }

        private void ConvertFromEditZoneToSoftSpace(List<ILEDDisplayInfo> screenDataInEditZoneList, out List<ScreenDataInSoftSpace> integratedScreenDataList)
        {
            if (screenDataInEditZoneList == null)
            {
                integratedScreenDataList = null;
                return;
            }

            // screenIndex counts only handled screens, so an unhandled type in the input leaves no
            // gap in the indices.
            int screenIndex = 0;
            integratedScreenDataList = new List<ScreenDataInSoftSpace>();

            foreach (ILEDDisplayInfo LEDDispInfo in screenDataInEditZoneList)
            {
                ScreenDataInSoftSpace screen = new ScreenDataInSoftSpace();
                LEDDisplyType type = LEDDispInfo.Type;
                // A new GUID is made for each screen on every call, so converting the same layout
                // twice gives different UUIDs; within one call, the GUID ties a screen's device
                // pieces together.
                screen.UUID = Guid.NewGuid().ToString();
                screen.ScreenIndex = screenIndex;
                if (type == LEDDisplyType.LEDBarScreen)//单排屏
                {
                    // The cast relies on Type matching the concrete class; a mismatch throws
                    // InvalidCastException, and the same holds for the other two branches.
                    SimpleLEDDisplayInfo info = (SimpleLEDDisplayInfo)LEDDispInfo;


                    screen.ScrType = type;
                    screen.VirMode = info.VirtualMode;
                    screen.ScrX = info.X;
                    screen.ScrY = info.Y;
                    screen.DeviceID = info.SenderIndex;


                    screen.PortCols = info.PortCols;
                    screen.PortRows = info.PortRows;
                    screen.CabinetCol = info.ScanBdCols;
                    screen.CabinetRow = info.ScanBdRows;
                    screen.CabinetWidth = info.PixelColsInScanBd;
                    screen.CabinetHeight = info.PixelRowsInScanBd;
                    screen.OnePortLoadInfo.Clear();
                    foreach (SimpleLEDDisplayInfo.PortScanBoardInfo portInfo in info.PortScanBdInfoList)
                    {
                        OnePortLoadInfo OnePortInfo = new OnePortLoadInfo();
                        OnePortInfo.LineType = portInfo.ConnectType;
                        OnePortInfo.Port = portInfo.PortIndex;
                        OnePortInfo.StartCabCol = portInfo.ScanBdBegColNo;
                        OnePortInfo.StartCabRow = portInfo.ScanBdBegRowNo;
                        OnePortInfo.EndCabCol = portInfo.ScanBdEndColNo;
                        OnePortInfo.EndCabRow = portInfo.ScanBdEndRowNo;
                        screen.OnePortLoadInfo.Add(OnePortInfo);
                    }

                    integratedScreenDataList.Add(screen);
                    screenIndex++;
                }

                if (type == LEDDisplyType.NormalScreen)//异型屏
                {

                    // This default is the same as the ScreenDataInSoftSpace field initializer and
                    // is kept when the grid has no cells.
                    DviSelectMode dvi = (DviSelectMode)0x58;
                    StandardLEDDisplayInfo normalScreen = (StandardLEDDisplayInfo)LEDDispInfo;
                    screen.ScrType = type;
                    screen.VirMode = normalScreen.VirtualMode;
                    screen.ScrX = normalScreen.X;
                    screen.ScrY = normalScreen.Y;
                    screen.CabinetCol = normalScreen.ScanBoardCols;
                    screen.CabinetRow = normalScreen.ScanBoardRows;
                    screen.DVIlist = normalScreen.DVIOffest;
                    UInt16 ScanBoardCols, ScanBoardRows;
                    ScanBoardCols = normalScreen.ScanBoardCols;
                    ScanBoardRows = normalScreen.ScanBoardRows;
                    screen.CabinetInDevice.Clear();
                    // Cells are read in flat order from 0 to cols*rows-1, so every grid cell
                    // becomes a cabinet, including zero-sized empty cells; for example, a 4x2 grid
                    // yields 8 cabinets.
                    for (int i = 0; i < ScanBoardCols * ScanBoardRows; i++)
                    {
                        ScanBoardRegionInfo regionInfo = normalScreen.ScannerRegionList[i];

                        CabinetInDevice cabinet = new CabinetInDevice();
                        cabinet.DevID = regionInfo.SenderIndex;
                        cabinet.NetPort = regionInfo.PortIndex;
                        cabinet.ConnectID = regionInfo.ConnectIndex;
                        cabinet.XPos = regionInfo.X;
                        cabinet.YPos = regionInfo.Y;
                        cabinet.Width = regionInfo.Width;
                        cabinet.Height = regionInfo.Height;
                        cabinet.RowIndexInScreen = regionInfo.RowIndexInScreen;
                        cabinet.ColIndexInScreen = regionInfo.ColIndexInScreen;
                        cabinet.DviIndex = regionInfo.DVIIndex;
                        // The screen-wide DVI selection is taken from cell 0 alone.
                        if (i == 0)
                        {
                            dvi = regionInfo.DviSelect;
                        }
                        screen.CabinetInDevice.Add(cabinet);
                    }
                    screen.DviSelect = dvi;
                    integratedScreenDataList.Add(screen);
                    screenIndex++;
                }

                if (type == LEDDisplyType.FixedPointScreen)//定点屏
                {
                    ComplexLEDDisplayInfo fixedPoint = (ComplexLEDDisplayInfo)LEDDispInfo;
                    screen.ScrType = type;
                    screen.VirMode = fixedPoint.VirtualMode;
                    screen.CabinetInDevice.Clear();
                    // Fixed-point regions copy only position, size and addressing; row, column and
                    // DVI index are not set on these cabinets.
                    foreach (ScanBoardRegionInfo regionInfo in fixedPoint.ScanBoardRegionInfoList)
                    {
                        CabinetInDevice cabinet = new CabinetInDevice();
                        cabinet.DevID = regionInfo.SenderIndex;
                        cabinet.NetPort = regionInfo.PortIndex;
                        cabinet.ConnectID = regionInfo.ConnectIndex;
                        cabinet.XPos = regionInfo.X;
                        cabinet.YPos = regionInfo.Y;
                        cabinet.Width = regionInfo.Width;
                        cabinet.Height = regionInfo.Height;
                        screen.CabinetInDevice.Add(cabinet);
                    }
                    integratedScreenDataList.Add(screen);
                    screenIndex++;
                }
            }
        }

        /// <summary>
        /// Linear scan that returns the position of guid in guidList, or -1 when it is absent. Its
        /// only caller adds each UUID once, so any match is unique.
        /// </summary>
        private int FindScreenIndex(List<string> guidList, string guid)
        {
            int index = -1;
            for (int i = 0; i < guidList.Count; i++)
            {
                if (guid == guidList[i])
                {
                    index = i;
                }
            }
            return index;
        }
    }
}

/*
 * Converts LED screen layouts between two shapes: a flat list of display-info objects (simple,
 * standard and complex screens) and a dictionary keyed by device ID, whose lists hold only the
 * part of each screen that device serves. Going to the dictionary, ConvertFromEditZoneToSoftSpace
 * flattens each display into a ScreenDataInSoftSpace with a running ScreenIndex and a UUID.
 * GetDeviceScreenData then splits standard and complex screens by each cabinet's device ID. Going
 * back, GetIntegratedScreenData merges the per-device pieces by UUID, screens are re-sorted by
 * ScreenIndex and cabinets by position, and ConvertFromSoftSpaceToEditZone rebuilds the display
 * objects. The UUID is what ties the pieces of one screen together in both directions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    /// <summary>
    /// Keeps no state of its own; each method works on its arguments only, though some methods
    /// write into the objects passed in (UUIDs on edit-zone items, device IDs on per-device screens
    /// and cabinets).
    /// </summary>
    public class NewScreenDataConvertor
    {
        /// <summary>
        /// Edit-zone list to per-device dictionary. Returns false with a null dictionary only when
        /// the input list is null; otherwise the later null check cannot fail, since the flattened
        /// list is built for any non-null input. An empty list gives an empty dictionary and true.
        /// </summary>
        public bool GetScreenDataInSoftSpace(List<ILEDDisplayInfo> screenDataInEditZoneList, out Dictionary<byte, List<ScreenDataInSoftSpace>> ScreenDataInSoftSpaceDic)
        {
            if (screenDataInEditZoneList == null)
            {
                ScreenDataInSoftSpaceDic = null;
                return false;
            }

            List<ScreenDataInSoftSpace> integratedScreenDataList;

            // Flattening must come first, because it assigns the UUIDs and ScreenIndex values that
            // the split step copies onto every per-device piece.
            ConvertFromEditZoneToSoftSpace(screenDataInEditZoneList, out integratedScreenDataList);

            // Splits each flattened screen by device; a standard or complex screen spread over
            // several devices appears once under each of their keys.
            GetDeviceScreenData(integratedScreenDataList, out ScreenDataInSoftSpaceDic);

            if (ScreenDataInSoftSpaceDic == null)
                return false;

            return true;
        }


        /// <summary>
        /// Per-device dictionary back to an edit-zone list. Returns false with a null list only
        /// when the dictionary is null. The entries in the dictionary are changed in place by the
        /// merge step (device IDs are rewritten from the keys).
        /// </summary>
        public bool GetScreenDataInEditZone(Dictionary<byte, List<ScreenDataInSoftSpace>> screenDataInSoftSpaceDic, out List<ILEDDisplayInfo> screenDataInEditZoneList)
        {
            if (screenDataInSoftSpaceDic == null)
            {
                screenDataInEditZoneList = null;
                return false;
            }

            List<ScreenDataInSoftSpace> integratedScreenDataList = null; 

            // Merges the pieces of each screen, matched by UUID, into one entry per screen.
            GetIntegratedScreenData(screenDataInSoftSpaceDic, out integratedScreenDataList);

            if (integratedScreenDataList == null)
            {
                screenDataInEditZoneList = null;
                return false;
            }

            // Dictionary key order need not follow screen order, so sorting by the ScreenIndex set
            // during flattening restores the order the screens had in the original edit-zone list.
            integratedScreenDataList.Sort((first, second) => first.ScreenIndex.CompareTo(second.ScreenIndex));

            foreach (ScreenDataInSoftSpace screenData in integratedScreenDataList)
            {
                // Orders cabinets by YPos, then XPos, both ascending, so rows are read top to
                // bottom and left to right; for example cabinets at (x,y) = (0,100), (200,0),
                // (0,0) come out as (0,0), (200,0), (0,100). Complex screens keep this order in
                // their region list.
                screenData.CabinetInDevice.Sort((first, second) => first.YPos < second.YPos ? -1 : (first.YPos == second.YPos ? (first.XPos < second.XPos ? -1 : (first.XPos == second.XPos ? 0 : 1)) : 1));  
            }

            ConvertFromSoftSpaceToEditZone(integratedScreenDataList, out screenDataInEditZoneList);
            if (screenDataInEditZoneList == null)
                return false;

            return true;
        }

        /// <summary>
        /// Walks every device key and its screens, first stamping the key onto the screen or its
        /// cabinets, then gathering pieces with the same UUID into a single screen. The first piece
        /// of a UUID is copied with CopyTo into a new object; cabinets from later pieces are
        /// appended to that copy.
        /// </summary>
        private void GetIntegratedScreenData(Dictionary<byte, List<ScreenDataInSoftSpace>> screenDataInSoftSpaceDic, out List<ScreenDataInSoftSpace> integratedScreenDataList)
        {
            if (screenDataInSoftSpaceDic == null)
            {
                integratedScreenDataList = null;
                return;
            }

            integratedScreenDataList = new List<ScreenDataInSoftSpace>();
            // Runs parallel to integratedScreenDataList: both receive an entry at the same moment,
            // so a position in one names the same screen in the other.
            List<string> guidList = new List<string>();

            string guid = "";
            int screenIndex = 0;
            foreach (byte deviceID in screenDataInSoftSpaceDic.Keys)
            {
                foreach (ScreenDataInSoftSpace screenDataDevice in screenDataInSoftSpaceDic[deviceID])
                {
                    if (screenDataDevice.ScrType == Common.LEDDisplyType.SimpleLEDDisplay)
                    {
                        // A simple screen is filed whole under one key, so the key is its device
                        // ID.
                        screenDataDevice.DeviceID = deviceID;
                    }
                    else if (screenDataDevice.ScrType == Common.LEDDisplyType.StandardLEDDisplay)
                    {
                        foreach (CabinetInDevice cabinet in screenDataDevice.CabinetInDevice)
                        {
                            // Cabinets with DevID 255 keep that value. GetDeviceScreenData filed
                            // them under a borrowed key, and writing that key back would give them
                            // a device they did not have before the split.
                            if (cabinet.DevID != 255)
                            {
                                cabinet.DevID = deviceID;                              
                            } 
                        }
                    }
                    else if (screenDataDevice.ScrType == Common.LEDDisplyType.ComplexLEDDisplay)
                    {
                        foreach (CabinetInDevice cabinet in screenDataDevice.CabinetInDevice)
                        {
                            // Complex cabinets are each filed under their own DevID, so the key is
                            // always written back.
                            cabinet.DevID = deviceID;  
                        }
                    }
                    guid = screenDataDevice.UUID;
                    // First time this UUID is seen: the piece becomes the start of a merged
                    // screen.
                    if (!guidList.Contains(guid))
                    {
                        guidList.Add(guid);
                        ScreenDataInSoftSpace screenData = new ScreenDataInSoftSpace();
                        screenDataDevice.CopyTo(screenData);
                        integratedScreenDataList.Add(screenData);
                    }
                    else
                    {
                        // Later pieces of the same UUID only add their cabinets; header fields
                        // such as position and ScreenIndex come from the first piece seen.
                        screenIndex = FindScreenIndex(guidList, guid);
                        CabinetInDevice[] temArry = screenDataDevice.CabinetInDevice.ToArray();
                        integratedScreenDataList[screenIndex].CabinetInDevice.AddRange(temArry);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the per-device dictionary from flattened screens. A simple screen goes whole
        /// under its DeviceID. Standard and complex screens are broken up cabinet by cabinet, and
        /// each device gets one entry per screen UUID holding only that device's cabinets.
        /// </summary>
        private void GetDeviceScreenData(List<ScreenDataInSoftSpace> integratedScreenDataList, out Dictionary<byte, List<ScreenDataInSoftSpace>> screenDataInSoftSpaceDic)
        {
            if (integratedScreenDataList == null)
            {
                screenDataInSoftSpaceDic = null;
                return;
            }
            screenDataInSoftSpaceDic = new Dictionary<byte, List<ScreenDataInSoftSpace>>();
            foreach (ScreenDataInSoftSpace screenData in integratedScreenDataList)
            {
                LEDDisplyType type = screenData.ScrType;
                if (type == Common.LEDDisplyType.SimpleLEDDisplay)
                {
                    byte deviceID = screenData.DeviceID;
                    // The first screen for a device creates that device's list.
                    if (!screenDataInSoftSpaceDic.ContainsKey(deviceID))
                    {
                        List<ScreenDataInSoftSpace> screenDataList= new List<ScreenDataInSoftSpace>();
                        screenDataInSoftSpaceDic.Add(deviceID, screenDataList);
                        screenDataInSoftSpaceDic[deviceID].Add(screenData);
                    }
                    else
                    {
                        screenDataInSoftSpaceDic[deviceID].Add(screenData);
                    }
                }
                // The type checks are separate ifs rather than else-ifs, but a screen has one
                // ScrType, so at most one branch runs for it.
                if (type == Common.LEDDisplyType.StandardLEDDisplay)
                {
                    
                    // Device IDs of this screen's cabinets other than 255. The query is lazy, so
                    // each Count and ElementAt call enumerates the cabinets again.
                    IEnumerable<uint> connectedSand = from c in screenData.CabinetInDevice where c.DevID != 255 select c.DevID;
                    foreach (CabinetInDevice cabinet in screenData.CabinetInDevice)
                    {
                        byte deviceID = (byte)cabinet.DevID;
                        // A cabinet with DevID 255 is filed under the first other device ID in the
                        // screen's cabinet order. For example, with DevIDs [255, 3, 5] that
                        // cabinet goes under key 3; if every cabinet is 255 it goes under key 0.
                        // Its own DevID stays 255.
                        if(deviceID == 255)
                        {
                            if (connectedSand != null && connectedSand.Count() > 0)
                            {
                                deviceID = (byte)connectedSand.ElementAt(0);
                            }
                            else
                            {
                                deviceID = 0;
                            }
                            
                        }
                        // The first cabinet for a new device starts a per-device piece that copies
                        // the screen's header fields and holds just this cabinet.
                        if (!screenDataInSoftSpaceDic.ContainsKey(deviceID))
                        {
                            List<ScreenDataInSoftSpace> screenDataList = new List<ScreenDataInSoftSpace>();
                            screenDataInSoftSpaceDic.Add(deviceID, screenDataList);
                            ScreenDataInSoftSpace cellScreendata = new ScreenDataInSoftSpace();
                            cellScreendata.UUID = screenData.UUID;
                            cellScreendata.ScrType = screenData.ScrType;
                            cellScreendata.VirMode = screenData.VirMode;
                            cellScreendata.ScrX = screenData.ScrX;
                            cellScreendata.ScrY = screenData.ScrY;
                            cellScreendata.CabinetCol = screenData.CabinetCol;
                            cellScreendata.CabinetRow = screenData.CabinetRow;
                            cellScreendata.CabinetInDevice.Add(cabinet);
                            cellScreendata.ScreenIndex = screenData.ScreenIndex;
                            cellScreendata.DVIlist = screenData.DVIlist;
                            cellScreendata.DviSelect = screenData.DviSelect;
                            screenDataInSoftSpaceDic[deviceID].Add(cellScreendata);
                        }
                        else
                        {
                            string guid = screenData.UUID;
                            // Looks for a piece of the same screen, matched by UUID, already filed
                            // under this device, so that all of one screen's cabinets on one
                            // device end up in a single piece.
                            ScreenDataInSoftSpace isExistScreenData = screenDataInSoftSpaceDic[deviceID].Find((ScreenDataInSoftSpace screen) =>
                                {
                                    if (screen.UUID == guid)
                                        return true;
                                    return false;

                                });
                            if (isExistScreenData != null)
                            {
                                isExistScreenData.CabinetInDevice.Add(cabinet);
                            }
                            else
                            {
                                // The device already has pieces of other screens but none of this
                                // one, so a new piece is started under the same key.
                                ScreenDataInSoftSpace cellScreendata = new ScreenDataInSoftSpace();
                                cellScreendata.UUID = screenData.UUID;
                                cellScreendata.ScrType = screenData.ScrType;
                                cellScreendata.VirMode = screenData.VirMode;
                                cellScreendata.ScrX = screenData.ScrX;
                                cellScreendata.ScrY = screenData.ScrY;
                                cellScreendata.CabinetCol = screenData.CabinetCol;
                                cellScreendata.CabinetRow = screenData.CabinetRow;
                                cellScreendata.ScreenIndex = screenData.ScreenIndex;
                                cellScreendata.DVIlist = screenData.DVIlist;
                                cellScreendata.CabinetInDevice.Add(cabinet);
                                cellScreendata.DviSelect = screenData.DviSelect;
                                screenDataInSoftSpaceDic[deviceID].Add(cellScreendata);  
                            }
                            
                        }
                    }
                }
                // Same split as for standard screens, but without the 255 rule and without copying
                // ScrX, ScrY, CabinetCol or CabinetRow, which the complex conversion never reads.
                if (type == Common.LEDDisplyType.ComplexLEDDisplay)
                {
                    foreach (CabinetInDevice cabinet in screenData.CabinetInDevice)
                    {
                        // Every cabinet is filed under its own DevID, whatever its value.
                        byte deviceID = (byte)cabinet.DevID;
                        if (!screenDataInSoftSpaceDic.ContainsKey(deviceID))
                        {
                            List<ScreenDataInSoftSpace> screenDataList = new List<ScreenDataInSoftSpace>();
                            screenDataInSoftSpaceDic.Add(deviceID, screenDataList);
                            ScreenDataInSoftSpace cellScreendata = new ScreenDataInSoftSpace();
                            cellScreendata.UUID = screenData.UUID;
                            cellScreendata.ScrType = screenData.ScrType;
                            cellScreendata.VirMode = screenData.VirMode;
                            cellScreendata.ScreenIndex = screenData.ScreenIndex;
                            cellScreendata.CabinetInDevice.Add(cabinet);
                            cellScreendata.DVIlist = screenData.DVIlist;
                            cellScreendata.DviSelect = screenData.DviSelect;
                            screenDataInSoftSpaceDic[deviceID].Add(cellScreendata);
                        }
                        else
                        {
                            string guid = screenData.UUID;
                            ScreenDataInSoftSpace isExistScreenData = screenDataInSoftSpaceDic[deviceID].Find((ScreenDataInSoftSpace screen) =>
                            {
                                if (screen.UUID == guid)
                                    return true;
                                return false;

                            });
                            if (isExistScreenData != null)
                            {
                                isExistScreenData.CabinetInDevice.Add(cabinet);
                            }
                            else
                            {
                                ScreenDataInSoftSpace cellScreendata = new ScreenDataInSoftSpace();
                                cellScreendata.UUID = screenData.UUID;
                                cellScreendata.ScrType = screenData.ScrType;
                                cellScreendata.VirMode = screenData.VirMode;
                                cellScreendata.ScreenIndex = screenData.ScreenIndex;
                                cellScreendata.CabinetInDevice.Add(cabinet);
                                cellScreendata.DVIlist = screenData.DVIlist;
                                cellScreendata.DviSelect = screenData.DviSelect;
                                screenDataInSoftSpaceDic[deviceID].Add(cellScreendata);
                            }
                            
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds one display-info object per flattened screen, following the list order; the
        /// caller sorts screens and cabinets before this. Screens of other types are skipped.
        /// </summary>
        private void ConvertFromSoftSpaceToEditZone(List<ScreenDataInSoftSpace> integratedScreenDataList, out List<ILEDDisplayInfo> screenDataInEditZoneList)
        {
           if(integratedScreenDataList == null)
           {
               screenDataInEditZoneList = null;
               return;
           }
           screenDataInEditZoneList = new List<ILEDDisplayInfo>();
           foreach(ScreenDataInSoftSpace screenData in integratedScreenDataList)
           {
                LEDDisplyType type = screenData.ScrType;
                if(type == LEDDisplyType.SimpleLEDDisplay)
                {
                    VirtualModeType virtualMode = screenData.VirMode;
                    // Coordinates and sizes are narrowed to UInt16 for the display-info types.
                    UInt16 x = (UInt16)screenData.ScrX;
                    UInt16 y = (UInt16)screenData.ScrY;
                    Byte senderIndex = screenData.DeviceID;
                    Byte portCols = screenData.PortCols;
                    Byte portRows = screenData.PortRows;
                    UInt16 cabinetCols = screenData.CabinetCol;
                    UInt16 cabinetRows = screenData.CabinetRow;
                    UInt16 cabinetWidth = screenData.CabinetWidth;
                    UInt16 cabinetHeight = screenData.CabinetHeight;
                    List<SimpleLEDDisplayInfo.PortScanBoardInfo> portInfoList = new List<SimpleLEDDisplayInfo.PortScanBoardInfo>();
                    
                    // Turns each per-port load record back into a port entry, so the range of
                    // columns and rows on each port survives the round trip.
                    foreach (OnePortLoadInfo onePortLoadInfo in screenData.OnePortLoadInfo)
                    {
                        SimpleLEDDisplayInfo.PortScanBoardInfo portInfo = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                        portInfo.ConnectType = onePortLoadInfo.LineType;
                        portInfo.PortIndex = onePortLoadInfo.Port;
                        portInfo.ScanBdBegColNo = onePortLoadInfo.StartCabCol;
                        portInfo.ScanBdBegRowNo = onePortLoadInfo.StartCabRow;
                        portInfo.ScanBdEndColNo = onePortLoadInfo.EndCabCol;
                        portInfo.ScanBdEndRowNo = onePortLoadInfo.EndCabRow;
                        portInfoList.Add(portInfo);
                    }

                    // A simple display is built through its constructor from size, grid, port
                    // layout, sender, position and mode; the UUID is set afterwards so the merged
                    // screen keeps its identity.
                    SimpleLEDDisplayInfo info = new SimpleLEDDisplayInfo(cabinetWidth, cabinetHeight,
                                 cabinetCols, cabinetRows, portCols, portRows, senderIndex, x, y,
                                 virtualMode, portInfoList);
                    info.UUID = screenData.UUID;
                    screenDataInEditZoneList.Add(info);
                }
                if (type == LEDDisplyType.StandardLEDDisplay)
                {
                    StandardLEDDisplayInfo info = new StandardLEDDisplayInfo();
                    info.VirtualMode = screenData.VirMode;
                    info.X = (UInt16)screenData.ScrX;
                    info.Y = (UInt16)screenData.ScrY;
                    info.DVIOffest = screenData.DVIlist;
                    UInt16 cabinetCols = screenData.CabinetCol;
                    UInt16 cabinetRows = screenData.CabinetRow;
                    
                    // Sizes the cabinet grid first; the indexers used below depend on this size.
                    info.SetScreenSbColsAndRows(cabinetCols, cabinetRows);
                    // Every grid cell is reset before any cabinet is placed, so a cell that no
                    // cabinet in this screen fills ends up with sender, port, connect index, width
                    // and height all 0.
                    for (int cabinetslength = (cabinetCols * cabinetRows), i = 0; i < cabinetslength; i++)
                    {
                        ScanBoardRegionInfo region = info[i];
                        region.SenderIndex = 0;
                        region.PortIndex = 0;
                        region.ConnectIndex = 0;
                        region.Width = 0;
                        region.Height = 0;
                    }
                    for (int i = 0; i < screenData.CabinetInDevice.Count; i++)
                    {
                        CabinetInDevice cabinet = screenData.CabinetInDevice[i];
                        int rowIndex = cabinet.RowIndexInScreen;
                        int colIndex = cabinet.ColIndexInScreen;
                        // Each cabinet is placed by its stored grid position (column first, then
                        // row), not by its place in the list, so the position sort has no effect
                        // on standard screens.
                        ScanBoardRegionInfo region = info[colIndex, rowIndex];
                        
                        region.SenderIndex = (byte)cabinet.DevID;
                        region.PortIndex = (byte)cabinet.NetPort;
                        region.ConnectIndex = (UInt16)cabinet.ConnectID;
                        region.X = (UInt16)cabinet.XPos;
                        region.Y = (UInt16)cabinet.YPos;
                        region.Width = (UInt16)cabinet.Width;
                        region.Height = (UInt16)cabinet.Height;
                        region.RowIndexInScreen = cabinet.RowIndexInScreen;
                        region.ColIndexInScreen = cabinet.ColIndexInScreen;
                        region.DVIIndex = cabinet.DviIndex;
                        // Every region gets the screen's single DviSelect value; flattening took
                        // it from the first cell.
                        region.DviSelect = screenData.DviSelect;
                    }
                    info.UUID = screenData.UUID;
                    screenDataInEditZoneList.Add(info);
                }
                if (type == LEDDisplyType.ComplexLEDDisplay)
                {
                    ComplexLEDDisplayInfo info = new ComplexLEDDisplayInfo();
                    info.VirtualMode = screenData.VirMode;
                    info.DVIOffest = screenData.DVIlist;
                    // Clears any default regions so the list holds exactly one region per cabinet,
                    // in cabinet order.
                    info.ScanBoardRegionInfoList.Clear();
                    foreach (CabinetInDevice cabinet in screenData.CabinetInDevice)
                    {
                        ScanBoardRegionInfo region = new ScanBoardRegionInfo();
                        region.SenderIndex = (byte)cabinet.DevID;
                        region.PortIndex = (byte)cabinet.NetPort;
                        region.ConnectIndex = (UInt16)cabinet.ConnectID;
                        region.X = (UInt16)cabinet.XPos;
                        region.Y = (UInt16)cabinet.YPos;
                        region.Width = (UInt16)cabinet.Width;
                        region.Height = (UInt16)cabinet.Height;
                        region.DVIIndex = cabinet.DviIndex;
                        info.ScanBoardRegionInfoList.Add(region);
                    }
                    info.UUID = screenData.UUID;
                    screenDataInEditZoneList.Add(info);
                }
            }
        }

        /// <summary>
        /// Flattens each edit-zone display into a ScreenDataInSoftSpace. The item's Type decides
        /// which concrete class it is cast to; items of other types are dropped.
        /// </summary>
        private void ConvertFromEditZoneToSoftSpace(List<ILEDDisplayInfo> screenDataInEditZoneList, out List<ScreenDataInSoftSpace> integratedScreenDataList)
        {
            if (screenDataInEditZoneList == null)
            {
                integratedScreenDataList = null;
                return;
            }
            // Counts only screens that were converted, so ScreenIndex values run 0, 1, 2 … without
            // gaps even if unknown types are skipped.
            int index = 0;
            integratedScreenDataList = new List<ScreenDataInSoftSpace>();
            foreach (var item in screenDataInEditZoneList)
            {
                ScreenDataInSoftSpace screenData = new ScreenDataInSoftSpace();
                LEDDisplyType type = item.Type;
                // A display without a UUID gets a new GUID written onto the caller's object. Later
                // conversions of the same object then reuse that UUID, which the split and merge
                // steps use to find the screen's pieces.
                if (string.IsNullOrEmpty(item.UUID))
                {
                    item.UUID = Guid.NewGuid().ToString();
                }
                screenData.UUID = item.UUID;
                screenData.ScreenIndex = index;
                if (type == LEDDisplyType.SimpleLEDDisplay)
                {
                    SimpleLEDDisplayInfo info = (SimpleLEDDisplayInfo)item;
                    screenData.ScrType = type;
                    screenData.VirMode = info.VirtualMode;
                    screenData.ScrX = info.X;
                    screenData.ScrY = info.Y;
                    screenData.DeviceID = info.SenderIndex;
                    screenData.PortCols = info.PortCols;
                    screenData.PortRows = info.PortRows;
                    screenData.CabinetCol = info.ScanBdCols;
                    screenData.CabinetRow = info.ScanBdRows;
                    screenData.CabinetWidth = info.PixelColsInScanBd;
                    screenData.CabinetHeight = info.PixelRowsInScanBd;
                    // Port records are rebuilt from scratch so that nothing left in the new object
                    // is mixed with this display's ports.
                    screenData.OnePortLoadInfo.Clear();

                    foreach (SimpleLEDDisplayInfo.PortScanBoardInfo portInfo in info.PortScanBdInfoList)
                    {
                        OnePortLoadInfo onePortLoadInfo = new OnePortLoadInfo();
                        onePortLoadInfo.LineType = portInfo.ConnectType;
                        onePortLoadInfo.Port = portInfo.PortIndex;
                        onePortLoadInfo.StartCabCol = portInfo.ScanBdBegColNo;
                        onePortLoadInfo.StartCabRow = portInfo.ScanBdBegRowNo;
                        onePortLoadInfo.EndCabCol = portInfo.ScanBdEndColNo;
                        onePortLoadInfo.EndCabRow = portInfo.ScanBdEndRowNo;
                        screenData.OnePortLoadInfo.Add(onePortLoadInfo);
                    }
                    integratedScreenDataList.Add(screenData);
                    index++;
                }
                if (type == LEDDisplyType.StandardLEDDisplay)
                {
                    DviSelectMode dviSelect = DviSelectMode.None;
                    StandardLEDDisplayInfo info = (StandardLEDDisplayInfo)item;
                    screenData.ScrType = type;
                    screenData.VirMode = info.VirtualMode;
                    screenData.ScrX = info.X;
                    screenData.ScrY = info.Y;
                    screenData.CabinetCol = info.ScanBoardCols;
                    screenData.CabinetRow = info.ScanBoardRows;
                    screenData.DVIlist = info.DVIOffest;
                    UInt16 cabinetCols = info.ScanBoardCols;
                    UInt16 cabinetRows = info.ScanBoardRows;
                    screenData.CabinetInDevice.Clear();
                    // Reads the first cols × rows entries of ScannerRegionList in list order; for
                    // example a 4 × 2 grid reads indices 0 to 7, so the list must hold at least
                    // that many entries.
                    for (int i = 0; i < (cabinetCols * cabinetRows); i++)
                    {
                        ScanBoardRegionInfo region = info.ScannerRegionList[i];
                        CabinetInDevice cabinet = new CabinetInDevice();
                        cabinet.DevID = region.SenderIndex;
                        cabinet.NetPort = region.PortIndex;
                        cabinet.ConnectID = region.ConnectIndex;
                        cabinet.XPos = region.X;
                        cabinet.YPos = region.Y;
                        cabinet.Width = region.Width;
                        cabinet.Height = region.Height;
                        cabinet.RowIndexInScreen = region.RowIndexInScreen;
                        cabinet.ColIndexInScreen = region.ColIndexInScreen;
                        cabinet.DviIndex = region.DVIIndex;
                        // DviSelect is stored once per screen, taken from the first cell only.
                        // With a 0 × 0 grid no cell is read and it stays None.
                        if (i == 0)
                        {
                            dviSelect = region.DviSelect;
                        }
                        screenData.CabinetInDevice.Add(cabinet);
                    }
                    // The screen-level DviSelect is set once, after every cell has been read.
                    screenData.DviSelect = dviSelect;
                    integratedScreenDataList.Add(screenData);
                    index++;
                }
                // Complex regions carry no grid position, so RowIndexInScreen and ColIndexInScreen
                // are left unset on these cabinets.
                if (type == LEDDisplyType.ComplexLEDDisplay)
                {
                    ComplexLEDDisplayInfo info = (ComplexLEDDisplayInfo)item;
                    screenData.ScrType = type;
                    screenData.VirMode = info.VirtualMode;
                    screenData.CabinetInDevice.Clear();
                    screenData.DVIlist = info.DVIOffest;
                    foreach (ScanBoardRegionInfo region in info.ScanBoardRegionInfoList)
                    {
                        CabinetInDevice cabinet = new CabinetInDevice();
                        cabinet.DevID = region.SenderIndex;
                        cabinet.NetPort = region.PortIndex;
                        cabinet.ConnectID = region.ConnectIndex;
                        cabinet.XPos = region.X;
                        cabinet.YPos = region.Y;
                        cabinet.Width = region.Width;
                        cabinet.Height = region.Height;
                        cabinet.DviIndex = region.DVIIndex;
                        screenData.CabinetInDevice.Add(cabinet);
                    }
                    integratedScreenDataList.Add(screenData);
                    index++;
                }
            }
        }

        /// <summary>
        /// Linear scan that returns the last position whose string equals guid, or -1 when none
        /// does. Callers check Contains first, and guidList holds each UUID once, so the result is
        /// the single match.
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

/*
 * Converts LED screen configuration into little-endian byte blocks and parses such blocks back
 * into objects. The configuration covers a graphics port grid, per-screen layouts, per-screen
 * adjust parameters, sender redundancy pairs and sender modulation modes. Each block carries a
 * 16-bit additive checksum from CaculateCRC, checked against a stored value before any fields are
 * read. DviScreenInfoToArray joins the DVI, screen and adjust blocks behind a header tagged "DSCI"
 * that holds their lengths and a checksum, and may append a modulation block. ArrayToDviScreenInfo
 * checks that header and hands each slice to its block parser in the same order. Failures return
 * false, and the messages passed to OutPutDebugInfo go nowhere because its body is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    /// <summary>
    /// Linux软件空间解析
    /// </summary>
    public class SoftWareSpaceAnalyser
    {
        #region DVI

        /// <summary>
        /// 将DVI信息转化为数组
        /// </summary>
        /// <param name="dviInfo"></param>
        /// <param name="byteDviInfo"></param>
        /// <returns></returns>
        private static bool DviInfoToArray(GraphicsDVIPortInfo dviInfo, out byte[] byteDviInfo)
        {
            // The out parameter is cleared first so that the null-input return still leaves it
            // assigned.
            byteDviInfo = null;

            if (dviInfo == null)
            {
                return false;
            }

            // The DVI block is a fixed 128 bytes. Bytes 0-1 hold the version, 2-3 the checksum, 4
            // the port columns, 5 the port rows, 6-7 the width and 8-9 the height, all
            // little-endian. The remaining bytes stay zero. For example, a width of 1920 (0x0780)
            // is stored as byte 6 = 0x80 and byte 7 = 0x07.
            byteDviInfo = new byte[128];
            byteDviInfo[0] = (byte)ScreenInfoAccessorNew.DVIDataVer;
            byteDviInfo[1] = (byte)(ScreenInfoAccessorNew.DVIDataVer >> 8);
            byteDviInfo[4] = dviInfo.DviPortCols;
            byteDviInfo[5] = dviInfo.DviPortRows;
            byteDviInfo[6] = (byte)dviInfo.GraphicsWidth;
            byteDviInfo[7] = (byte)(dviInfo.GraphicsWidth >> 8);
            byteDviInfo[8] = (byte)dviInfo.GraphicsHeight;
            byteDviInfo[9] = (byte)(dviInfo.GraphicsHeight >> 8);
            // The sum covers bytes 4 to 127, so it leaves out the version and the checksum slot.
            // It must be taken after every field is written, because ArrayToDviInfo recomputes it
            // over the same range and compares the two.
            ushort crc = CaculateCRC(byteDviInfo, 4, byteDviInfo.Length - 4);
            byteDviInfo[2] = (byte)crc;
            byteDviInfo[3] = (byte)(crc >> 8);

            return true;
        }

        /// <summary>
        /// 字节数组解析为Dvi信息
        /// </summary>
        /// <returns></returns>
        public static bool ArrayToDviInfo(byte[] byteDviInfo, ref GraphicsDVIPortInfo dviInfo, out ushort version)
        {
            // If the array is shorter than 4 bytes, dviInfo comes back null. If the checksum
            // fails, it holds the default instance created below. On success it refers to a fresh
            // instance filled from the bytes.
            version = 0;
            dviInfo = null;

            // No null check precedes this, so a null array throws NullReferenceException here.
            // This method has no catch.
            if (byteDviInfo.Length < 4)
            {
                return false;
            }

            if (dviInfo == null)
            {
                dviInfo = new GraphicsDVIPortInfo();
            }

            // The stored checksum is read little-endian from bytes 2-3. For example, byte 2 = 0x34
            // and byte 3 = 0x12 give 0x1234. That value is compared with the sum of bytes 4 to the
            // end.
            ushort crc = CaculateCRC(byteDviInfo, 4, byteDviInfo.Length - 4);
            ushort newCrc = (ushort)((byteDviInfo[3] << 8) + byteDviInfo[2]);
            if (crc != newCrc)
            {
                OutPutDebugInfo("校验码错误");
                return false;
            }
            dviInfo = new GraphicsDVIPortInfo();
            // The fields are read from the same offsets DviInfoToArray writes. A 4 to 9 byte array
            // that passes the checksum still throws IndexOutOfRangeException on these reads.
            dviInfo.DviPortCols = byteDviInfo[4];
            dviInfo.DviPortRows = byteDviInfo[5];
            dviInfo.GraphicsWidth = (ushort)((byteDviInfo[7] << 8) + (byteDviInfo[6]));
            dviInfo.GraphicsHeight = (ushort)((byteDviInfo[9] << 8) + (byteDviInfo[8]));
            // The version is handed back to the caller without being compared with any expected
            // value.
            version = (ushort)((byteDviInfo[1] << 8) + byteDviInfo[0]);

            return true;
        }
        #endregion

        #region ScreenInfo
        
        /// <summary>
        /// 将屏体信息转化为字节数组
        /// </summary>
        /// <param name="screenInfo"></param>
        /// <param name="byteScreenInfo"></param>
        /// <returns></returns>
        public static bool ScreenInfoToArray1600(List<ILEDDisplayInfo> screenInfo, out byte[] byteScreenInfo)
        {
            byteScreenInfo = null;
            // A list of more than 255 screens wraps in this cast. For example, 256 screens give a
            // count of 0, and then no screens are written.
            byte screenCount = (byte)(screenInfo.Count); //此处实则只有初始设置，会让屏为1624


            // The header runs up to SCREEN_HEADERINFO_SCREENLENINFOADDR. It is followed by a
            // 4-byte little-endian body length for each screen. Both parts share this array, and
            // the bodies are appended after it later.
            int offset = ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR;
            byte[] screenInfoLenAll = new byte[offset + 4 * screenCount];
            // The stored version is ScreenDataVer + 1. ArrayToScreenInfo sends exactly that value
            // to ArrayToScreenInfo1600, so this writer and that reader must change together.
            screenInfoLenAll[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION] = (byte)(ScreenInfoAccessorNew.ScreenDataVer + 1);
            screenInfoLenAll[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION + 1] = (byte)((ScreenInfoAccessorNew.ScreenDataVer + 1) >> 8);
            screenInfoLenAll[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENCOUNT] = screenCount;

            List<byte[]> screenInfoList = new List<byte[]>();

            int byteAllInfoLen = 0;
            // DVI offsets are taken only from the first screen and copied to header byte 10
            // onward. An empty list throws ArgumentOutOfRangeException here. If the offsets run
            // past the end of the header array, Array.Copy throws.
            byte[] dviOffsetInfo = GetSingleDVIData(screenInfo[0]);
            if (dviOffsetInfo != null && dviOffsetInfo.Length != 0)
            {
                Array.Copy(dviOffsetInfo, 0, screenInfoLenAll, 10, dviOffsetInfo.Length);
            }
            // Each screen yields one body array, and its length goes into the table in list order.
            // The body layout depends on the runtime type. Anything that is neither Simple nor
            // Standard is cast to ComplexLEDDisplayInfo, and that cast throws InvalidCastException
            // for any other type.
            for (int i = 0; i < screenCount; i++)
            {
                if (screenInfo[i] is SimpleLEDDisplayInfo)
                {
                    SimpleLEDDisplayInfo singleDisplayInfo = (SimpleLEDDisplayInfo)screenInfo[i];
                    int portAndScanBoardCount = singleDisplayInfo.PortCols * singleDisplayInfo.PortRows;
                    // A simple body has 17 fixed bytes plus 10 bytes per port cell. For example,
                    // PortCols 2 and PortRows 3 give 6 cells, so 17 + 60 = 77 bytes, recorded as
                    // 4D 00 00 00.
                    int singleScreenTempInfoLen = 17 + 10 * portAndScanBoardCount;
                    byte[] singleInfo = new byte[singleScreenTempInfoLen];
                    byteAllInfoLen += singleScreenTempInfoLen;

                    //屏体信息长度
                    screenInfoLenAll[offset] = (byte)singleScreenTempInfoLen;
                    // The length entry takes 4 bytes, and offset then moves on to the next
                    // screen's table slot. The reader depends on this to find each body.
                    screenInfoLenAll[offset + 1] = (byte)(singleScreenTempInfoLen >> 8);
                    screenInfoLenAll[offset + 2] = (byte)(singleScreenTempInfoLen >> 16);
                    screenInfoLenAll[offset + 3] = (byte)(singleScreenTempInfoLen >> 24);
                    offset += 4;
                    

                    // The fixed part holds the type, virtual mode, X, Y, sender index, port
                    // columns, port rows, scan board columns and rows, and the pixel columns and
                    // rows per scan board. Single bytes are stored as-is and wider values as
                    // 2-byte little-endian pairs. Values above 0xFFFF keep only their low 16 bits.
                    singleInfo[0] = (byte)singleDisplayInfo.Type;
                    singleInfo[1] = (byte)singleDisplayInfo.VirtualMode;
                    singleInfo[2] = (byte)(singleDisplayInfo.X);
                    singleInfo[3] = (byte)(singleDisplayInfo.X >> 8);
                    singleInfo[4] = (byte)(singleDisplayInfo.Y);
                    singleInfo[5] = (byte)(singleDisplayInfo.Y >> 8);
                    singleInfo[6] = singleDisplayInfo.SenderIndex;
                    singleInfo[7] = singleDisplayInfo.PortCols;
                    singleInfo[8] = singleDisplayInfo.PortRows;
                    singleInfo[9] = (byte)singleDisplayInfo.ScanBdCols;
                    singleInfo[10] = (byte)(singleDisplayInfo.ScanBdCols >> 8);
                    singleInfo[11] = (byte)singleDisplayInfo.ScanBdRows;
                    singleInfo[12] = (byte)(singleDisplayInfo.ScanBdRows >> 8);
                    //扫描板像素列数
                    singleInfo[13] = (byte)(singleDisplayInfo.PixelColsInScanBd);
                    singleInfo[14] = (byte)(singleDisplayInfo.PixelColsInScanBd >> 8);
                    //扫描板像素行数
                    singleInfo[15] = (byte)(singleDisplayInfo.PixelRowsInScanBd);
                    singleInfo[16] = (byte)(singleDisplayInfo.PixelRowsInScanBd >> 8);

                    //估算长度
                    int address = 17;
                    // Cells are written with columns in the outer loop and rows in the inner loop,
                    // 10 bytes each, starting at body byte 17. Whatever GetPortScanBoardInfo
                    // returns for (j, k) goes into that slot.
                    for (int j = 0; j < singleDisplayInfo.PortCols; j++)
                    {
                        for (int k = 0; k < singleDisplayInfo.PortRows; k++)
                        {
                            SimpleLEDDisplayInfo.PortScanBoardInfo singleScanBoardInfo = singleDisplayInfo.GetPortScanBoardInfo(j, k);
                            // Each cell stores the connect type, the port index, then the begin
                            // column, begin row, end column and end row as 2-byte little-endian
                            // values.
                            singleInfo[address] = (byte)singleScanBoardInfo.ConnectType;
                            singleInfo[address + 1] = singleScanBoardInfo.PortIndex;
                            singleInfo[address + 2] = (byte)singleScanBoardInfo.ScanBdBegColNo;
                            singleInfo[address + 2 + 1] = (byte)(singleScanBoardInfo.ScanBdBegColNo >> 8);
                            singleInfo[address + 4] = (byte)singleScanBoardInfo.ScanBdBegRowNo;
                            singleInfo[address + 4 + 1] = (byte)(singleScanBoardInfo.ScanBdBegRowNo >> 8);
                            singleInfo[address + 6] = (byte)singleScanBoardInfo.ScanBdEndColNo;
                            singleInfo[address + 6 + 1] = (byte)(singleScanBoardInfo.ScanBdEndColNo >> 8);
                            singleInfo[address + 8] = (byte)singleScanBoardInfo.ScanBdEndRowNo;
                            singleInfo[address + 8 + 1] = (byte)(singleScanBoardInfo.ScanBdEndRowNo >> 8);
                            address += 10;
                        }
                    }
                    screenInfoList.Add(singleInfo);
                }
                else if (screenInfo[i] is StandardLEDDisplayInfo)
                {
                    StandardLEDDisplayInfo singleDisplayInfo = (StandardLEDDisplayInfo)screenInfo[i];
                    int scanBoardCount = singleDisplayInfo.ScanBoardCols * singleDisplayInfo.ScanBoardRows;
                    // A standard body has 10 fixed bytes plus 17 bytes per scan board. For
                    // example, a grid of 4 columns by 2 rows has 8 boards, so 10 + 136 = 146
                    // bytes.
                    int singleScreenTempInfoLen = 10 + 17 * scanBoardCount;  //屏体信息长度
                    byte[] singleInfo = new byte[singleScreenTempInfoLen];
                    byteAllInfoLen += singleScreenTempInfoLen;

                    //屏体信息长度
                    screenInfoLenAll[offset] = (byte)singleScreenTempInfoLen;
                    screenInfoLenAll[offset + 1] = (byte)(singleScreenTempInfoLen >> 8);
                    screenInfoLenAll[offset + 2] = (byte)(singleScreenTempInfoLen >> 16);
                    screenInfoLenAll[offset + 3] = (byte)(singleScreenTempInfoLen >> 24);
                    offset += 4;
                    
                    singleInfo[0] = (byte)singleDisplayInfo.Type;
                    singleInfo[1] = (byte)singleDisplayInfo.VirtualMode;
                    singleInfo[2] = (byte)singleDisplayInfo.X;
                    singleInfo[3] = (byte)(singleDisplayInfo.X >> 8);
                    singleInfo[4] = (byte)singleDisplayInfo.Y;
                    singleInfo[5] = (byte)(singleDisplayInfo.Y >> 8);
                    singleInfo[6] = (byte)singleDisplayInfo.ScanBoardCols;
                    singleInfo[7] = (byte)(singleDisplayInfo.ScanBoardCols >> 8);
                    singleInfo[8] = (byte)singleDisplayInfo.ScanBoardRows;
                    singleInfo[9] = (byte)(singleDisplayInfo.ScanBoardRows >> 8);

                    //估算长度
                    int address = 10;
                    for (int j = 0; j < singleDisplayInfo.ScanBoardCols; j++)
                    {
                        for (int k = 0; k < singleDisplayInfo.ScanBoardRows; k++)
                        {
                            // Before writing, each board's XInPort and YInPort are overwritten
                            // with its column and row index in the screen. This changes the
                            // caller's objects. The 1600 reader copies these two fields back into
                            // ColIndexInScreen and RowIndexInScreen.
                            singleDisplayInfo[j, k].YInPort = (ushort)singleDisplayInfo[j, k].RowIndexInScreen;
                            singleDisplayInfo[j, k].XInPort = (ushort)singleDisplayInfo[j, k].ColIndexInScreen;
                            // Each 17-byte record holds the sender index, the port index, then
                            // ConnectIndex, X, Y, XInPort, YInPort, Width and Height as 2-byte
                            // little-endian values, and ends with the DVIIndex byte.
                            singleInfo[address] = singleDisplayInfo[j, k].SenderIndex;
                            singleInfo[address + 1] = singleDisplayInfo[j, k].PortIndex;
                            singleInfo[address + 2] = (byte)singleDisplayInfo[j, k].ConnectIndex;
                            singleInfo[address + 2 + 1] = (byte)(singleDisplayInfo[j, k].ConnectIndex >> 8);
                            singleInfo[address + 4] = (byte)singleDisplayInfo[j, k].X;
                            singleInfo[address + 4 + 1] = (byte)(singleDisplayInfo[j, k].X >> 8);
                            singleInfo[address + 6] = (byte)singleDisplayInfo[j, k].Y;
                            singleInfo[address + 6 + 1] = (byte)(singleDisplayInfo[j, k].Y >> 8);
                            singleInfo[address + 8] = (byte)singleDisplayInfo[j, k].XInPort;
                            singleInfo[address + 8 + 1] = (byte)(singleDisplayInfo[j, k].XInPort >> 8);
                            singleInfo[address + 10] = (byte)singleDisplayInfo[j, k].YInPort;
                            singleInfo[address + 10 + 1] = (byte)(singleDisplayInfo[j, k].YInPort >> 8);
                            singleInfo[address + 12] = (byte)singleDisplayInfo[j, k].Width;
                            singleInfo[address + 12 + 1] = (byte)(singleDisplayInfo[j, k].Width >> 8);
                            singleInfo[address + 14] = (byte)singleDisplayInfo[j, k].Height;
                            singleInfo[address + 14 + 1] = (byte)(singleDisplayInfo[j, k].Height >> 8);
                            singleInfo[address + 16] = singleDisplayInfo[j, k].DVIIndex;
                            address += 17;
                        }
                    }
                    screenInfoList.Add(singleInfo);
                }
                else
                {
                    ComplexLEDDisplayInfo singleDisplayInfo = (ComplexLEDDisplayInfo)screenInfo[i];
                    // A complex body has 6 fixed bytes plus 16 bytes per region. The region count
                    // is stored in 4 bytes at body offsets 2-5. For example, 3 regions give 6 + 48
                    // = 54 bytes.
                    int singleScreenTempInfoLen = 6 + 16 * singleDisplayInfo.ScanBoardRegionInfoList.Count;
                    byte[] singleInfo = new byte[singleScreenTempInfoLen];
                    byteAllInfoLen += singleScreenTempInfoLen;

                    //屏体信息长度
                    screenInfoLenAll[offset] = (byte)singleScreenTempInfoLen;
                    screenInfoLenAll[offset + 1] = (byte)(singleScreenTempInfoLen >> 8);
                    screenInfoLenAll[offset + 2] = (byte)(singleScreenTempInfoLen >> 16);
                    screenInfoLenAll[offset + 3] = (byte)(singleScreenTempInfoLen >> 24);
                    offset += 4;

                    singleInfo[0] = (byte)singleDisplayInfo.Type;
                    singleInfo[1] = (byte)singleDisplayInfo.VirtualMode;
                    singleInfo[2] = (byte)singleDisplayInfo.ScanBoardRegionInfoList.Count;
                    singleInfo[3] = (byte)(singleDisplayInfo.ScanBoardRegionInfoList.Count >> 8);
                    singleInfo[4] = (byte)(singleDisplayInfo.ScanBoardRegionInfoList.Count >> 16);
                    singleInfo[5] = (byte)(singleDisplayInfo.ScanBoardRegionInfoList.Count >> 24);

                    //估算长度
                    int address = 6;
                    int count = singleDisplayInfo.ScanBoardRegionInfoList.Count;
                    for (int j = 0; j < count; j++)
                    {
                        // Each 16-byte region record has the same layout as a standard record
                        // without the trailing DVIIndex. Regions are written in list order.
                        singleInfo[address] = singleDisplayInfo.ScanBoardRegionInfoList[j].SenderIndex;
                        singleInfo[address + 1] = singleDisplayInfo.ScanBoardRegionInfoList[j].PortIndex;
                        singleInfo[address + 2] = (byte)singleDisplayInfo.ScanBoardRegionInfoList[j].ConnectIndex;
                        singleInfo[address + 2 + 1] = (byte)(singleDisplayInfo.ScanBoardRegionInfoList[j].ConnectIndex >> 8);
                        singleInfo[address + 4] = (byte)singleDisplayInfo.ScanBoardRegionInfoList[j].X;
                        singleInfo[address + 4 + 1] = (byte)(singleDisplayInfo.ScanBoardRegionInfoList[j].X >> 8);
                        singleInfo[address + 6] = (byte)singleDisplayInfo.ScanBoardRegionInfoList[j].Y;
                        singleInfo[address + 6 + 1] = (byte)(singleDisplayInfo.ScanBoardRegionInfoList[j].Y >> 8);
                        singleInfo[address + 8] = (byte)singleDisplayInfo.ScanBoardRegionInfoList[j].XInPort;
                        singleInfo[address + 8 + 1] = (byte)(singleDisplayInfo.ScanBoardRegionInfoList[j].XInPort >> 8);
                        singleInfo[address + 10] = (byte)singleDisplayInfo.ScanBoardRegionInfoList[j].YInPort;
                        singleInfo[address + 10 + 1] = (byte)(singleDisplayInfo.ScanBoardRegionInfoList[j].YInPort >> 8);
                        singleInfo[address + 12] = (byte)singleDisplayInfo.ScanBoardRegionInfoList[j].Width;
                        singleInfo[address + 12 + 1] = (byte)(singleDisplayInfo.ScanBoardRegionInfoList[j].Width >> 8);
                        singleInfo[address + 14] = (byte)singleDisplayInfo.ScanBoardRegionInfoList[j].Height;
                        singleInfo[address + 14 + 1] = (byte)(singleDisplayInfo.ScanBoardRegionInfoList[j].Height >> 8);
                        address += 16;
                    }
                    screenInfoList.Add(singleInfo);
                }
            }

            ushort crc = 0;
            // The output is the header and length table followed by every body in list order. Its
            // size matches the check in ArrayToScreenInfo1600: the header offset plus 4 per screen
            // plus the sum of the body lengths.
            byteScreenInfo = new byte[screenInfoLenAll.Length + byteAllInfoLen];
            int startIndex = 0;

            //添加屏体信息头
            Array.Copy(screenInfoLenAll, 0, byteScreenInfo, 0, screenInfoLenAll.Length);
            startIndex += screenInfoLenAll.Length;

            //添加屏体信息
            for (int i = 0; i < screenInfoList.Count; i++)
            {
                Array.Copy(screenInfoList[i], 0, byteScreenInfo, startIndex, screenInfoList[i].Length);
                startIndex += screenInfoList[i].Length;
            }
            // The checksum is computed last so that it covers all bodies, from
            // SCREEN_HEADERINFO_RESERVED to the end. The reader sums the same range and compares
            // the result with these two bytes.
            crc = CaculateCRC(byteScreenInfo, ScreenInfoRelativeAddress.SCREEN_HEADERINFO_RESERVED, byteScreenInfo.Length - ScreenInfoRelativeAddress.SCREEN_HEADERINFO_RESERVED);
            byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_CRC] = (byte)crc;
            byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_CRC + 1] = (byte)(crc >> 8);

            return true;
        }

        /// <summary>
        /// 得到单个DVIOffest偏移
        /// </summary>
        /// <param name="iLEDDisplayInfo"></param>
        /// <returns></returns>
        private static byte[] GetSingleDVIData(ILEDDisplayInfo iLEDDisplayInfo)
        {
            // Every exception in the body, including a missing key, is caught and turned into
            // null. In that case the screen header keeps zeros where the offsets would go.
            try
            {
                if (iLEDDisplayInfo == null)
                {
                    return null;
                }
                // Only standard screens carry DVI offsets. Every other type returns null, and
                // nothing is copied.
                if (iLEDDisplayInfo is StandardLEDDisplayInfo)
                {
                    StandardLEDDisplayInfo standard = (StandardLEDDisplayInfo)iLEDDisplayInfo;
                    // Offsets are looked up with keys 1 to Count, because the loop uses i + 1, and
                    // each entry becomes 4 bytes: X and Y as little-endian ushorts. For example,
                    // {1:(100,0), 2:(200,50)} becomes 64 00 00 00 C8 00 32 00.
                    if (standard.DVIOffest == null || standard.DVIOffest.Count == 0)
                    {
                        return null;
                    }
                    byte[] dviOffsetTempInfoArr = new byte[standard.DVIOffest.Count * 4];
                    for (int i = 0; i < standard.DVIOffest.Count; i++)
                    {
                        dviOffsetTempInfoArr[i * 4] = (byte)(standard.DVIOffest[i+1].X);
                        dviOffsetTempInfoArr[i * 4 + 1] = (byte)(standard.DVIOffest[i + 1].X >> 8);
                        dviOffsetTempInfoArr[i * 4 + 2] = (byte)(standard.DVIOffest[i + 1].Y);
                        dviOffsetTempInfoArr[i * 4 + 3] = (byte)(standard.DVIOffest[i + 1].Y >> 8);
                    }
                    return dviOffsetTempInfoArr;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 得到DVI偏移字典
        /// </summary>
        /// <param name="dviOffsetData"></param>
        /// <returns></returns>
        private static Dictionary<int, System.Drawing.Point> GetDviOffset(byte[] dviOffsetData)
        {
            // Each group of 4 bytes becomes one Point, with X = b0 + (b1 << 8) and Y = b2 + (b3 <<
            // 8), keyed from 1 upward. A 16-byte input gives keys 1 to 4. Trailing bytes that do
            // not fill a group of 4 are ignored, and a null array throws.
            Dictionary<int, System.Drawing.Point> dviOffsets = new Dictionary<int, System.Drawing.Point>();
            for (int i = 0; i < dviOffsetData.Length / 4; i++)
            {
                dviOffsets.Add(i + 1, new System.Drawing.Point(dviOffsetData[4 * i] + (dviOffsetData[4 * i + 1] << 8), dviOffsetData[4 * i + 2] + (dviOffsetData[4 * i + 3] << 8)));
            }
            return dviOffsets;
        }

        /// <summary>
        /// 将屏体信息转化为字节数组
        /// </summary>
        /// <param name="screenInfo"></param>
        /// <param name="byteScreenInfo"></param>
        /// <returns></returns>
        private static bool ScreenInfoToArray(List<ILEDDisplayInfo> screenInfo, out byte[] byteScreenInfo)
        {
            byteScreenInfo = null;
            byte screenCount = (byte)(screenInfo.Count); //此处实则只有初始设置，会让屏为1624。

            // The combined package gets its screen block from SoftWareSpaceAnalyser1600New, not
            // from the static ScreenInfoToArray1600 above. Its result and the out array are
            // returned unchanged.
            var s1600 = new SoftWareSpaceAnalyser1600New();
            return s1600.ScreenInfoToArray1600(screenInfo, out byteScreenInfo);
        }

        /// <summary>
        /// 字节数组解析为屏体信息
        /// </summary>
        /// <returns></returns>
        public static bool ArrayToScreenInfo1600(byte[] byteScreenInfo, ref List<ILEDDisplayInfo> screenInfo, out ushort version)
        {
            version = 0;
            try
            {
                // The checksum is checked before the null and header-size checks. A null array
                // therefore throws here, and the catch below turns that into false.
                ushort crc = CaculateCRC(byteScreenInfo, ScreenInfoRelativeAddress.SCREEN_HEADERINFO_RESERVED, byteScreenInfo.Length - ScreenInfoRelativeAddress.SCREEN_HEADERINFO_RESERVED);
                ushort newCrc = (ushort)(byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_CRC] + (byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_CRC + 1] << 8));
                if (crc != newCrc)
                {
                    OutPutDebugInfo("校验码错误");
                    return false;
                }
                // A null list is replaced, and because the parameter is ref, the caller sees the
                // new list even when the method later returns false.
                if (screenInfo == null)
                {
                    screenInfo = new List<ILEDDisplayInfo>();
                }
                if (byteScreenInfo == null || byteScreenInfo.Length < ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR)
                {
                    OutPutDebugInfo("信息头不正确");
                    return false;
                }
                version = (ushort)((byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION + 1] << 8) + byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION]);
                // The count is one byte, so at most 255 length entries are read. Each entry is a
                // 4-byte little-endian body length.
                byte screenCount = byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENCOUNT];
                int allScreenInfoLen = 0;
                for (int i = 0; i < screenCount; i++)
                {
                    int lenAddress = i * 4 + ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR;
                    allScreenInfoLen += byteScreenInfo[lenAddress] + (byteScreenInfo[lenAddress + 1] << 8) + (byteScreenInfo[lenAddress + 2] << 16) + (byteScreenInfo[lenAddress + 3] << 24);
                }
                // The array length must equal the header offset plus 4 per screen plus the sum of
                // the body lengths. For example, bodies of 77 and 146 bytes need an array of
                // SCREENLENINFOADDR + 8 + 223 bytes, and any extra or missing byte is rejected.
                if (allScreenInfoLen + screenCount * 4 + ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR != byteScreenInfo.Length)
                {
                    OutPutDebugInfo("屏体信息数组的长度不正确");
                    return false;
                }
                int address = screenCount * 4 + ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR;
                if (byteScreenInfo.Length < address)
                {
                    OutPutDebugInfo("信息长度不正确");
                    return false;
                }
                // The caller's list is cleared only after the header checks pass, so those earlier
                // failures leave it untouched. A failure inside the loop leaves the screens parsed
                // so far in the list.
                screenInfo.Clear();
                for (int screenIndex = 0; screenIndex < screenCount; screenIndex++)
                {
                    int lenAddress = ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR + 4 * screenIndex;
                    int singleScreenInfoLen = byteScreenInfo[lenAddress] + (byteScreenInfo[lenAddress + 1] << 8) + (byteScreenInfo[lenAddress + 2] << 16) + (byteScreenInfo[lenAddress + 3] << 24);
                    // A type byte that LEDDisplyType does not define stops the parse with false.
                    // Screens already added stay in the list.
                    if (!Enum.IsDefined(typeof(LEDDisplyType), (int)byteScreenInfo[address]))
                    {
                        return false;
                    }
                    LEDDisplyType displayType = (LEDDisplyType)Enum.Parse(typeof(LEDDisplyType), byteScreenInfo[address].ToString());
                    if (displayType == LEDDisplyType.SimpleScreenType)
                    {
                        // Enum.Parse with a numeric string accepts values outside the defined set,
                        // so the virtual mode byte is not checked the way the type byte is.
                        VirtualModeType virtualMode = (VirtualModeType)Enum.Parse(typeof(VirtualModeType), byteScreenInfo[address + 1].ToString());
                        ushort x = (ushort)(byteScreenInfo[address + 2] + (byteScreenInfo[address + 3] << 8));
                        ushort y = (ushort)(byteScreenInfo[address + 4] + (byteScreenInfo[address + 5] << 8));
                        byte senderIndex = byteScreenInfo[address + 6];
                        byte portCols = byteScreenInfo[address + 7];
                        byte portRows = byteScreenInfo[address + 8];
                        ushort scanBdCols = (ushort)(byteScreenInfo[address + 9] + (byteScreenInfo[address + 10] << 8));
                        ushort scanBdRows = (ushort)(byteScreenInfo[address + 11] + (byteScreenInfo[address + 12] << 8));
                        ushort pixelColsInScanBd = (ushort)(byteScreenInfo[address + 13] + (byteScreenInfo[address + 14] << 8));
                        ushort pixelRowsInScanBd = (ushort)(byteScreenInfo[address + 15] + (byteScreenInfo[address + 16] << 8));
                        List<SimpleLEDDisplayInfo.PortScanBoardInfo> portScanBoardInfoList = new List<SimpleLEDDisplayInfo.PortScanBoardInfo>();
                        // Port cells are read from body byte 17 in steps of 10, with rows in the
                        // outer loop and columns in the inner loop. They form a flat list that the
                        // SimpleLEDDisplayInfo constructor receives in that order.
                        int portAddress = address + 17;
                        for (int j = 0; j < portRows; j++)
                        {
                            for (int k = 0; k < portCols; k++)
                            {
                                SimpleLEDDisplayInfo.PortScanBoardInfo singleScanBoardInfo = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                                singleScanBoardInfo.ConnectType = (ScanBoardConnectType)byteScreenInfo[portAddress];
                                singleScanBoardInfo.PortIndex = byteScreenInfo[portAddress + 1];
                                singleScanBoardInfo.ScanBdBegColNo = (ushort)(byteScreenInfo[portAddress + 2] + (byteScreenInfo[portAddress + 3] << 8));
                                singleScanBoardInfo.ScanBdBegRowNo = (ushort)(byteScreenInfo[portAddress + 4] + (byteScreenInfo[portAddress + 5] << 8));
                                singleScanBoardInfo.ScanBdEndColNo = (ushort)(byteScreenInfo[portAddress + 6] + (byteScreenInfo[portAddress + 7] << 8));
                                singleScanBoardInfo.ScanBdEndRowNo = (ushort)(byteScreenInfo[portAddress + 8] + (byteScreenInfo[portAddress + 9] << 8));
                                portAddress += 10;
                                portScanBoardInfoList.Add(singleScanBoardInfo);
                            }
                        }
                        SimpleLEDDisplayInfo simpleDisplayInfo = new SimpleLEDDisplayInfo(pixelColsInScanBd, pixelRowsInScanBd, scanBdCols, scanBdRows, portCols, portRows, senderIndex, x, y, virtualMode, portScanBoardInfoList);
                        screenInfo.Add(simpleDisplayInfo);
                    }
                    else if (displayType == LEDDisplyType.StandardScreenType)
                    {
                        StandardLEDDisplayInfo standardDisplayInfo = new StandardLEDDisplayInfo();
                        standardDisplayInfo.VirtualMode = (VirtualModeType)byteScreenInfo[address + 1];
                        standardDisplayInfo.X = (ushort)(byteScreenInfo[address + 2] + (byteScreenInfo[address + 3] << 8));
                        standardDisplayInfo.Y = (ushort)(byteScreenInfo[address + 4] + (byteScreenInfo[address + 5] << 8));
                        ushort scanBoardCols = (ushort)(byteScreenInfo[address + 6] + (byteScreenInfo[address + 7] << 8));
                        ushort scanBoardRows = (ushort)(byteScreenInfo[address + 8] + (byteScreenInfo[address + 9] << 8));
                        standardDisplayInfo.SetScreenSbColsAndRows(scanBoardCols, scanBoardRows);
                        // These 16 bytes come from offset 10 of the whole block, not from this
                        // screen's body. They are the header offsets ScreenInfoToArray1600 copied
                        // from the first screen. Every standard screen in the block therefore gets
                        // the same four entries, keyed 1 to 4.
                        byte[] dviOffsetData = new byte[16];
                        Array.Copy(byteScreenInfo, 10, dviOffsetData, 0, 16);
                        Dictionary<int, System.Drawing.Point> dviOffsets = GetDviOffset(dviOffsetData);
                        standardDisplayInfo.DVIOffest = dviOffsets;
                        // The records are 17 bytes, matching the 1600 writer. The boards are the
                        // objects the indexer returns after SetScreenSbColsAndRows, and each is
                        // filled in place.
                        int scanBoardAddress = address + 10;
                        for (int j = 0; j < scanBoardCols; j++)
                        {
                            for (int k = 0; k < scanBoardRows; k++)
                            {
                                ScanBoardRegionInfo regionInfo = standardDisplayInfo[j, k];
                                regionInfo.SenderIndex = byteScreenInfo[scanBoardAddress];
                                regionInfo.PortIndex = byteScreenInfo[scanBoardAddress + 1];
                                regionInfo.ConnectIndex = (ushort)(byteScreenInfo[scanBoardAddress + 2] + (byteScreenInfo[scanBoardAddress + 3] << 8));
                                regionInfo.X = (ushort)(byteScreenInfo[scanBoardAddress + 4] + (byteScreenInfo[scanBoardAddress + 5] << 8));
                                regionInfo.Y = (ushort)(byteScreenInfo[scanBoardAddress + 6] + (byteScreenInfo[scanBoardAddress + 7] << 8));
                                regionInfo.XInPort = (ushort)(byteScreenInfo[scanBoardAddress + 8] + (byteScreenInfo[scanBoardAddress + 9] << 8));
                                regionInfo.YInPort = (ushort)(byteScreenInfo[scanBoardAddress + 10] + (byteScreenInfo[scanBoardAddress + 11] << 8));
                                regionInfo.Width = (ushort)(byteScreenInfo[scanBoardAddress + 12] + (byteScreenInfo[scanBoardAddress + 13] << 8));
                                regionInfo.Height = (ushort)(byteScreenInfo[scanBoardAddress + 14] + (byteScreenInfo[scanBoardAddress + 15] << 8));
                                regionInfo.DVIIndex = byteScreenInfo[scanBoardAddress + 16];
                                // Row and column indexes are taken from YInPort and XInPort, the
                                // reverse of the writer, which copied the indexes into those
                                // fields before serializing.
                                regionInfo.RowIndexInScreen = regionInfo.YInPort;
                                regionInfo.ColIndexInScreen = regionInfo.XInPort;
                                scanBoardAddress += 17;
                            }
                        }
                        screenInfo.Add(standardDisplayInfo);
                    }
                    else
                    {
                        ComplexLEDDisplayInfo complexDisplayInfo = new ComplexLEDDisplayInfo();
                        complexDisplayInfo.VirtualMode = (VirtualModeType)byteScreenInfo[address + 1];
                        // The region count is a 4-byte little-endian value. Region records are 16
                        // bytes starting at body byte 6, and the list is cleared first so that
                        // only parsed regions remain.
                        int regionCount = byteScreenInfo[address + 2] + (byteScreenInfo[address + 3] << 8) + (byteScreenInfo[address + 4] << 16) + (byteScreenInfo[address + 5] << 24);
                        complexDisplayInfo.ScanBoardRegionInfoList.Clear();
                        int regionAddress = address + 6;
                        for (int j = 0; j < regionCount; j++)
                        {
                            ScanBoardRegionInfo regionInfo = new ScanBoardRegionInfo();
                            regionInfo.SenderIndex = byteScreenInfo[regionAddress];
                            regionInfo.PortIndex = byteScreenInfo[regionAddress + 1];
                            regionInfo.ConnectIndex = (ushort)(byteScreenInfo[regionAddress + 2] + (byteScreenInfo[regionAddress + 3] << 8));
                            regionInfo.X = (ushort)(byteScreenInfo[regionAddress + 4] + (byteScreenInfo[regionAddress + 5] << 8));
                            regionInfo.Y = (ushort)(byteScreenInfo[regionAddress + 6] + (byteScreenInfo[regionAddress + 7] << 8));
                            regionInfo.XInPort = (ushort)(byteScreenInfo[regionAddress + 8] + (byteScreenInfo[regionAddress + 9] << 8));
                            regionInfo.YInPort = (ushort)(byteScreenInfo[regionAddress + 10] + (byteScreenInfo[regionAddress + 11] << 8));
                            regionInfo.Width = (ushort)(byteScreenInfo[regionAddress + 12] + (byteScreenInfo[regionAddress + 13] << 8));
                            regionInfo.Height = (ushort)(byteScreenInfo[regionAddress + 14] + (byteScreenInfo[regionAddress + 15] << 8));
                            regionAddress += 16;
                            complexDisplayInfo.ScanBoardRegionInfoList.Add(regionInfo);
                        }
                        screenInfo.Add(complexDisplayInfo);
                    }
                    // The next body starts at the length recorded in the table, not after the
                    // bytes just read. Each body's extent is therefore fixed by the table alone.
                    address += singleScreenInfoLen;
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the parse with false. This includes a null array, or a body
                // too short for its counts, which causes IndexOutOfRangeException.
                OutPutDebugInfo(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 字节数组解析为屏体信息
        /// </summary>
        /// <returns></returns>
        public static bool ArrayToScreenInfo(byte[] byteScreenInfo, ref List<ILEDDisplayInfo> screenInfo, out ushort version)
        {
            version = 0;
            try
            {
                // As in ArrayToScreenInfo1600, the checksum is taken before the null check, so a
                // null array reaches the catch and returns false.
                ushort crc = CaculateCRC(byteScreenInfo, ScreenInfoRelativeAddress.SCREEN_HEADERINFO_RESERVED, byteScreenInfo.Length - ScreenInfoRelativeAddress.SCREEN_HEADERINFO_RESERVED);
                ushort newCrc = (ushort)(byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_CRC] + (byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_CRC + 1] << 8));
                if (crc != newCrc)
                {
                    OutPutDebugInfo("校验码错误");
                    return false;
                }
                if (screenInfo == null)
                {
                    screenInfo = new List<ILEDDisplayInfo>();
                }
                if (byteScreenInfo == null || byteScreenInfo.Length < ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR)
                {
                    OutPutDebugInfo("信息头不正确");
                    return false;
                }
                // The version reported here is read little-endian, as the writers store it.
                // dataVersion on the next line is the little-endian reading that is actually used
                // for dispatch. Both delegated parsers overwrite version, so this value
                // reaches the caller only for the layout parsed in this method.
                version = (ushort)((byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION + 1] << 8) + byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION]);
                ushort dataVersion = (ushort)(byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION] + (byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION + 1] << 8));
                // When the version matches the value ScreenInfoToArray1600 writes (ScreenDataVer +
                // 1), the whole block is parsed again by that method, which rereads every check
                // and the version itself.
                if (dataVersion == ScreenInfoAccessorNew.ScreenDataVer + 1)
                {
                    return ArrayToScreenInfo1600(byteScreenInfo, ref screenInfo, out version);
                }
                // This branch does not pass version, so for this layout the caller receives the
                // header value read above. Parsing is handed to a SoftWareSpaceAnalyser1600New
                // instance.
                if (dataVersion == SoftWareSpaceAnalyser1600New.ScreenDataNewVer + 1)
                {
                    SoftWareSpaceAnalyser1600New s1600 = new SoftWareSpaceAnalyser1600New();
                    return s1600.ArrayToScreenInfo(byteScreenInfo, ref screenInfo);
                }
                // For other versions the layout is parsed here. It matches the 1600 layout except
                // that standard boards use 16-byte records without DVIIndex and no DVI offsets are
                // read.
                byte screenCount = byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENCOUNT];
                int allScreenInfoLen = 0;
                for (int i = 0; i < screenCount; i++)
                {
                    int lenAddress = i * 4 + ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR;
                    allScreenInfoLen += byteScreenInfo[lenAddress] + (byteScreenInfo[lenAddress + 1] << 8) + (byteScreenInfo[lenAddress + 2] << 16) + (byteScreenInfo[lenAddress + 3] << 24);
                }
                // The same exact-length rule applies: the header offset plus 4 per screen plus the
                // sum of the body lengths must equal the array length.
                if (allScreenInfoLen + screenCount * 4 + ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR != byteScreenInfo.Length)
                {
                    OutPutDebugInfo("屏体信息数组的长度不正确");
                    return false;
                }
                int address = screenCount * 4 + ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR;
                if (byteScreenInfo.Length < address)
                {
                    OutPutDebugInfo("信息长度不正确");
                    return false;
                }
                screenInfo.Clear();
                for (int screenIndex = 0; screenIndex < screenCount; screenIndex++)
                {
                    int lenAddress = ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR + 4 * screenIndex;
                    int singleScreenInfoLen = byteScreenInfo[lenAddress] + (byteScreenInfo[lenAddress + 1] << 8) + (byteScreenInfo[lenAddress + 2] << 16) + (byteScreenInfo[lenAddress + 3] << 24);
                    if (!Enum.IsDefined(typeof(LEDDisplyType), (int)byteScreenInfo[address]))
                    {
                        return false;
                    }
                    LEDDisplyType displayType = (LEDDisplyType)Enum.Parse(typeof(LEDDisplyType), byteScreenInfo[address].ToString());
                    if (displayType == LEDDisplyType.SimpleScreenType)
                    {
                        VirtualModeType virtualMode = (VirtualModeType)Enum.Parse(typeof(VirtualModeType), byteScreenInfo[address + 1].ToString());
                        ushort x = (ushort)(byteScreenInfo[address + 2] + (byteScreenInfo[address + 3] << 8));
                        ushort y = (ushort)(byteScreenInfo[address + 4] + (byteScreenInfo[address + 5] << 8));
                        byte senderIndex = byteScreenInfo[address + 6];
                        byte portCols = byteScreenInfo[address + 7];
                        byte portRows = byteScreenInfo[address + 8];
                        ushort scanBdCols = (ushort)(byteScreenInfo[address + 9] + (byteScreenInfo[address + 10] << 8));
                        ushort scanBdRows = (ushort)(byteScreenInfo[address + 11] + (byteScreenInfo[address + 12] << 8));
                        ushort pixelColsInScanBd = (ushort)(byteScreenInfo[address + 13] + (byteScreenInfo[address + 14] << 8));
                        ushort pixelRowsInScanBd = (ushort)(byteScreenInfo[address + 15] + (byteScreenInfo[address + 16] << 8));
                        List<SimpleLEDDisplayInfo.PortScanBoardInfo> portScanBoardInfoList = new List<SimpleLEDDisplayInfo.PortScanBoardInfo>();
                        int portAddress = address + 17;
                        for (int j = 0; j < portRows; j++)
                        {
                            for (int k = 0; k < portCols; k++)
                            {
                                SimpleLEDDisplayInfo.PortScanBoardInfo singleScanBoardInfo = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                                singleScanBoardInfo.ConnectType = (ScanBoardConnectType)byteScreenInfo[portAddress];
                                singleScanBoardInfo.PortIndex = byteScreenInfo[portAddress + 1];
                                singleScanBoardInfo.ScanBdBegColNo = (ushort)(byteScreenInfo[portAddress + 2] + (byteScreenInfo[portAddress + 3] << 8));
                                singleScanBoardInfo.ScanBdBegRowNo = (ushort)(byteScreenInfo[portAddress + 4] + (byteScreenInfo[portAddress + 5] << 8));
                                singleScanBoardInfo.ScanBdEndColNo = (ushort)(byteScreenInfo[portAddress + 6] + (byteScreenInfo[portAddress + 7] << 8));
                                singleScanBoardInfo.ScanBdEndRowNo = (ushort)(byteScreenInfo[portAddress + 8] + (byteScreenInfo[portAddress + 9] << 8));
                                portAddress += 10;
                                portScanBoardInfoList.Add(singleScanBoardInfo);
                            }
                        }
                        SimpleLEDDisplayInfo simpleDisplayInfo = new SimpleLEDDisplayInfo(pixelColsInScanBd, pixelRowsInScanBd, scanBdCols, scanBdRows, portCols, portRows, senderIndex, x, y, virtualMode, portScanBoardInfoList);
                        screenInfo.Add(simpleDisplayInfo);
                    }
                    else if (displayType == LEDDisplyType.StandardScreenType)
                    {
                        StandardLEDDisplayInfo standardDisplayInfo = new StandardLEDDisplayInfo();
                        standardDisplayInfo.VirtualMode = (VirtualModeType)byteScreenInfo[address + 1];
                        standardDisplayInfo.X = (ushort)(byteScreenInfo[address + 2] + (byteScreenInfo[address + 3] << 8));
                        standardDisplayInfo.Y = (ushort)(byteScreenInfo[address + 4] + (byteScreenInfo[address + 5] << 8));
                        ushort scanBoardCols = (ushort)(byteScreenInfo[address + 6] + (byteScreenInfo[address + 7] << 8));
                        ushort scanBoardRows = (ushort)(byteScreenInfo[address + 8] + (byteScreenInfo[address + 9] << 8));
                        standardDisplayInfo.SetScreenSbColsAndRows(scanBoardCols, scanBoardRows);
                        // Board records in this layout are 16 bytes, so DVIIndex keeps whatever
                        // default the board object already has.
                        int scanBoardAddress = address + 10;
                        for (int j = 0; j < scanBoardCols; j++)
                        {
                            for (int k = 0; k < scanBoardRows; k++)
                            {
                                ScanBoardRegionInfo regionInfo = standardDisplayInfo[j, k];
                                regionInfo.SenderIndex = byteScreenInfo[scanBoardAddress];
                                regionInfo.PortIndex = byteScreenInfo[scanBoardAddress + 1];
                                regionInfo.ConnectIndex = (ushort)(byteScreenInfo[scanBoardAddress + 2] + (byteScreenInfo[scanBoardAddress + 3] << 8));
                                regionInfo.X = (ushort)(byteScreenInfo[scanBoardAddress + 4] + (byteScreenInfo[scanBoardAddress + 5] << 8));
                                regionInfo.Y = (ushort)(byteScreenInfo[scanBoardAddress + 6] + (byteScreenInfo[scanBoardAddress + 7] << 8));
                                regionInfo.XInPort = (ushort)(byteScreenInfo[scanBoardAddress + 8] + (byteScreenInfo[scanBoardAddress + 9] << 8));
                                regionInfo.YInPort = (ushort)(byteScreenInfo[scanBoardAddress + 10] + (byteScreenInfo[scanBoardAddress + 11] << 8));
                                regionInfo.Width = (ushort)(byteScreenInfo[scanBoardAddress + 12] + (byteScreenInfo[scanBoardAddress + 13] << 8));
                                regionInfo.Height = (ushort)(byteScreenInfo[scanBoardAddress + 14] + (byteScreenInfo[scanBoardAddress + 15] << 8));
                                regionInfo.RowIndexInScreen = regionInfo.YInPort;
                                regionInfo.ColIndexInScreen = regionInfo.XInPort;
                                scanBoardAddress += 16;
                            }
                        }
                        screenInfo.Add(standardDisplayInfo);
                    }
                    else
                    {
                        ComplexLEDDisplayInfo complexDisplayInfo = new ComplexLEDDisplayInfo();
                        complexDisplayInfo.VirtualMode = (VirtualModeType)byteScreenInfo[address + 1];
                        int regionCount = byteScreenInfo[address + 2] + (byteScreenInfo[address + 3] << 8) + (byteScreenInfo[address + 4] << 16) + (byteScreenInfo[address + 5] << 24);
                        complexDisplayInfo.ScanBoardRegionInfoList.Clear();
                        int regionAddress = address + 6;
                        for (int j = 0; j < regionCount; j++)
                        {
                            ScanBoardRegionInfo regionInfo = new ScanBoardRegionInfo();
                            regionInfo.SenderIndex = byteScreenInfo[regionAddress];
                            regionInfo.PortIndex = byteScreenInfo[regionAddress + 1];
                            regionInfo.ConnectIndex = (ushort)(byteScreenInfo[regionAddress + 2] + (byteScreenInfo[regionAddress + 3] << 8));
                            regionInfo.X = (ushort)(byteScreenInfo[regionAddress + 4] + (byteScreenInfo[regionAddress + 5] << 8));
                            regionInfo.Y = (ushort)(byteScreenInfo[regionAddress + 6] + (byteScreenInfo[regionAddress + 7] << 8));
                            regionInfo.XInPort = (ushort)(byteScreenInfo[regionAddress + 8] + (byteScreenInfo[regionAddress + 9] << 8));
                            regionInfo.YInPort = (ushort)(byteScreenInfo[regionAddress + 10] + (byteScreenInfo[regionAddress + 11] << 8));
                            regionInfo.Width = (ushort)(byteScreenInfo[regionAddress + 12] + (byteScreenInfo[regionAddress + 13] << 8));
                            regionInfo.Height = (ushort)(byteScreenInfo[regionAddress + 14] + (byteScreenInfo[regionAddress + 15] << 8));
                            regionAddress += 16;
                            complexDisplayInfo.ScanBoardRegionInfoList.Add(regionInfo);
                        }
                        screenInfo.Add(complexDisplayInfo);
                    }
                    // As in the 1600 parser, the recorded body length, not the bytes consumed,
                    // decides where the next screen starts.
                    address += singleScreenInfoLen;
                }
            }
            catch (Exception ex)
            {
                OutPutDebugInfo(ex.ToString());
                return false;
            }
            return true;
        }


        /// <summary>
        /// The adjust block has a 133-byte header, with the version at 0-1, the checksum at 2-3 and
        /// the screen count at 132. It is followed by a 40-byte slot per screen, so 2 screens give
        /// 133 + 80 = 213 bytes.
        /// </summary>
        private static bool ScreenAdjustParamsToArray(List<ILEDDisplayInfo> screenInfo, out byte[] byteAdjustInfo)
        {
            byteAdjustInfo = null;
            byte screenCount = (byte)(screenInfo.Count); //此处实则只有初始设置，会让屏为1624
            var byteInfo_Desc = new byte[133 + screenCount * 40];
            byteInfo_Desc[0] = (byte)ScreenInfoAccessorNew.ScrAdjustParamsVer;
            byteInfo_Desc[1] = (byte)(ScreenInfoAccessorNew.ScrAdjustParamsVer >> 8);
            byteInfo_Desc[132] = screenCount;

            int offset = 133;

            for (int i = 0; i < screenCount; i++)
            {
                // Each slot holds X zoom type, X scale, Y zoom type, Y scale and the virtual map
                // at slot offsets 0-4. Every value is cast to one byte, so higher bits are
                // dropped.
                byteInfo_Desc[offset] = (byte)screenInfo[i].ScrAdjustParams.ScreenXZoomType;
                byteInfo_Desc[offset + 1] = (byte)screenInfo[i].ScrAdjustParams.ScreenXScale;
                byteInfo_Desc[offset + 2] = (byte)screenInfo[i].ScrAdjustParams.ScreenYZoomType;
                byteInfo_Desc[offset + 3] = (byte)screenInfo[i].ScrAdjustParams.ScreenYScale;
                byteInfo_Desc[offset + 4] = (byte)(screenInfo[i].ScrAdjustParams.VirtualMap);

                //存储屏体名称
                byte[] nameBytes = Encoding.Unicode.GetBytes(screenInfo[i].ScrAdjustParams.ScreenName);
                int nameLen = Math.Min(nameBytes.Length, 20);
                Array.Copy(nameBytes, 0, byteInfo_Desc, offset + 5, nameLen);
                //最后一字节保存3D屏体
                byteInfo_Desc[offset + 25] = screenInfo[i].ScrAdjustParams.ThreeD;

                offset += 40;
            }
            // The checksum covers bytes 4 to the end, including the count at 132 and every slot.
            // It is written after all slots are filled.
            ushort crc = CaculateCRC(byteInfo_Desc, 4, byteInfo_Desc.Length - 4);
            byteInfo_Desc[2] = (byte)crc;
            byteInfo_Desc[3] = (byte)(crc >> 8);
            byteAdjustInfo = byteInfo_Desc;
            return true;
        }

        /// <summary>
        /// 字节数组解析为屏体拼接信息
        /// </summary>
        /// <param name="screenInfo"></param>
        /// <returns></returns>
        private static bool ArrayToScreenAdjustParams(byte[] byteAdjustInfo, ref List<ILEDDisplayInfo> screenInfo, out ushort version)
        {
            version = 0;
            // The parser updates existing screen objects in place and creates none. It must
            // therefore run after the screen block has filled screenInfo, and the count must
            // match. A null list throws, because this method has no catch.
            if (byteAdjustInfo == null || byteAdjustInfo.Length < 133)
            {
                return false;
            }

            version = (ushort)((byteAdjustInfo[1] << 8) + (byteAdjustInfo[0]));
            // The checksum covers bytes 4 to the end and is stored little-endian at bytes 2 and 3.
            int crc = CaculateCRC(byteAdjustInfo, 4, byteAdjustInfo.Length - 4);
            if (crc != (byteAdjustInfo[3] << 8) + byteAdjustInfo[2])
            {
                OutPutDebugInfo("校验码错误");
                return false;
            }
            // The byte at 132 gives the screen count. The array must be exactly 133 + 40 × count
            // long. For example, a count of 3 needs 253 bytes.
            int screenCount = byteAdjustInfo[132];
            int totalLen = 133 + screenCount * 40;
            if (byteAdjustInfo.Length != totalLen)
            {
                return false;
            }
            if (screenInfo.Count != screenCount)
            {
                return false;
            }

            int offset = 133;
            //版本0
            if (version <= 1001)
            {
                // For versions up to 1001, each field is read at offset + i. Screen i's fields
                // therefore start i bytes into its 40-byte slot. For screen 2 the X zoom type is
                // read from 133 + 80 + 2 = 215.
                for (int i = 0; i < screenCount; i++)
                {
                    // GetZoomType maps any byte the ZoomType enum does not define to NotReverse,
                    // so unknown zoom values do not fail the parse.
                    screenInfo[i].ScrAdjustParams.ScreenXZoomType = GetZoomType(byteAdjustInfo[offset + i]);
                    screenInfo[i].ScrAdjustParams.ScreenXScale = byteAdjustInfo[offset + i + 1];
                    screenInfo[i].ScrAdjustParams.ScreenYZoomType = GetZoomType(byteAdjustInfo[offset + i + 2]);
                    screenInfo[i].ScrAdjustParams.ScreenYScale = byteAdjustInfo[offset + i + 3];
                    screenInfo[i].ScrAdjustParams.VirtualMap = byteAdjustInfo[offset + i + 4];


                    //读取屏体名称
                    string screenName = Encoding.Unicode.GetString(byteAdjustInfo, offset + i + 5, 20).TrimEnd('\0');
                    screenInfo[i].ScrAdjustParams.ScreenName = screenName;
                    //最后一字节保存3D屏体
                    screenInfo[i].ScrAdjustParams.ThreeD = byteAdjustInfo[offset + i + 25];

                    offset += 40;
                }
            }
            else
            {
                for (int i = 0; i < screenCount; i++)
                {
                    // For versions above 1001, fields are read at fixed slot offsets 0-4, the name
                    // at 5-24 and the 3D flag at 25, matching ScreenAdjustParamsToArray.
                    screenInfo[i].ScrAdjustParams.ScreenXZoomType = GetZoomType(byteAdjustInfo[offset]);
                    screenInfo[i].ScrAdjustParams.ScreenXScale = byteAdjustInfo[offset + 1];
                    screenInfo[i].ScrAdjustParams.ScreenYZoomType = GetZoomType(byteAdjustInfo[offset + 2]);
                    screenInfo[i].ScrAdjustParams.ScreenYScale = byteAdjustInfo[offset + 3];
                    screenInfo[i].ScrAdjustParams.VirtualMap = byteAdjustInfo[offset + 4];

                    //读取屏体名称
                    string screenName = Encoding.Unicode.GetString(byteAdjustInfo, offset + 5, 20).TrimEnd('\0');
                    screenInfo[i].ScrAdjustParams.ScreenName = screenName;
                    //最后一字节保存3D屏体
                    screenInfo[i].ScrAdjustParams.ThreeD = byteAdjustInfo[offset + 25];
                    offset += 40;
                }
            }

            return true;
        }


        /// <summary>
        /// DVI和Screen信息合成信息数组
        /// </summary>
        /// <param name="dviInfo"></param>
        /// <param name="screenInfo"></param>
        /// <param name="byteAllInfo"></param>
        /// <returns></returns>
        public static bool DviScreenInfoToArray(GraphicsDVIPortInfo dviInfo, List<ILEDDisplayInfo> screenInfo, List<SenderModulationInfo> modulationInfo, out byte[] byteAllInfo)
        {
            byteAllInfo = null;
            byte[] byteDviInfo, byteScreenInfo, byteAdjustInfo;
            // The package header is FileHeaderInfoLen bytes. Bytes 0-3 hold the ASCII tag, 4-5 the
            // checksum, 6-9 the DVI block length, 10-13 the screen block length and 14-15 the
            // adjust block length, all little-endian.
            byte[] byteDLmssage = new byte[ScreenInfoAccessorNew.FileHeaderInfoLen]; //DVI和Screen共用的标识符及长度信息
            byte[] dvivalue = Encoding.ASCII.GetBytes("DSCI");
            Array.Copy(dvivalue, 0, byteDLmssage, 0, dvivalue.Length);

            // Blocks are built in the order DVI, screen, adjust. The first failure returns false
            // and leaves byteAllInfo null. DviInfoToArray fails only for a null dviInfo.
            bool res = DviInfoToArray(dviInfo, out byteDviInfo);
            if (!res)
            {
                return false;
            }
            res = ScreenInfoToArray(screenInfo, out byteScreenInfo);
            if (!res)
            {
                return false;
            }
            res = ScreenAdjustParamsToArray(screenInfo, out byteAdjustInfo);
            if (!res)
            {
                return false;
            }
            byteDLmssage[6] = (byte)byteDviInfo.Length;
            byteDLmssage[7] = (byte)(byteDviInfo.Length >> 8);
            byteDLmssage[8] = (byte)(byteDviInfo.Length >> 16);
            byteDLmssage[9] = (byte)(byteDviInfo.Length >> 24);
            byteDLmssage[10] = (byte)(byteScreenInfo.Length);
            byteDLmssage[11] = (byte)(byteScreenInfo.Length >> 8);
            byteDLmssage[12] = (byte)(byteScreenInfo.Length >> 16);
            byteDLmssage[13] = (byte)(byteScreenInfo.Length >> 24);
            // Only two bytes are kept for the adjust block length. A length of 65536 or more keeps
            // only its low 16 bits in the header.
            byteDLmssage[14] = (byte)(byteAdjustInfo.Length);
            byteDLmssage[15] = (byte)(byteAdjustInfo.Length >> 8);
            int startIndex = 0;

            //组合数据包
            byteAllInfo = new byte[byteDLmssage.Length + byteDviInfo.Length + byteScreenInfo.Length + byteAdjustInfo.Length];
            Array.Copy(byteDLmssage, 0, byteAllInfo, startIndex, byteDLmssage.Length);
            startIndex += byteDLmssage.Length;
            Array.Copy(byteDviInfo, 0, byteAllInfo, startIndex, byteDviInfo.Length);
            startIndex += byteDviInfo.Length;
            Array.Copy(byteScreenInfo, 0, byteAllInfo, startIndex, byteScreenInfo.Length);
            startIndex += byteScreenInfo.Length;
            Array.Copy(byteAdjustInfo, 0, byteAllInfo, startIndex, byteAdjustInfo.Length);
            // The package checksum runs from byte 6 to the end of the screen block. It covers the
            // length fields and the DVI and screen blocks, but not the adjust block, which carries
            // its own checksum.
            ushort crc = CaculateCRC(byteAllInfo, 6, byteDLmssage.Length + byteDviInfo.Length + byteScreenInfo.Length - 6);
            byteAllInfo[4] = (byte)crc;
            byteAllInfo[5] = (byte)(crc >> 8);

            // A null modulationInfo throws here. A non-empty list appends the modulation block
            // after the adjust block without any length in the header, so ArrayToDviScreenInfo
            // detects it from leftover bytes.
            if (modulationInfo.Count>0)
            {
                byte[] bytemodulationInfo;
                res = SenderModulationInfoToArray(modulationInfo, out bytemodulationInfo);
                byte[] byteDviScreenInfo = byteAllInfo;
                byteAllInfo = new byte[bytemodulationInfo.Length + byteDviScreenInfo.Length];
                Array.Copy(byteDviScreenInfo, 0, byteAllInfo, 0, byteDviScreenInfo.Length);
                Array.Copy(bytemodulationInfo, 0, byteAllInfo, byteDviScreenInfo.Length, bytemodulationInfo.Length); 
            }

            return true;
        }

        /// <summary>
        /// 字节数组解析为信息
        /// </summary>
        /// <param name="dviInfo"></param>
        /// <param name="screenInfo"></param>
        /// <returns></returns>
        public static bool ArrayToDviScreenInfo(byte[] byteInfo, ref GraphicsDVIPortInfo dviInfo, out ushort dviVersion, ref List<ILEDDisplayInfo> screenInfo, out ushort screenVersion)
        {
            // This overload discards the modulation data and its version. Callers get only the DVI
            // and screen results.
            List<SyveTra.GigabitSystem.Common.SenderModulationInfo> senderModulationInfo =new List<SenderModulationInfo>() ;
            ushort modulationInfoVersion;
            return ArrayToDviScreenInfo(byteInfo, ref dviInfo, out dviVersion, ref screenInfo, out screenVersion,ref senderModulationInfo,out modulationInfoVersion);
        }
        /// <summary>
        /// 字节数组解析为信息
        /// </summary>
        /// <param name="dviInfo"></param>
        /// <param name="screenInfo"></param>
        /// <returns></returns>
        public static bool ArrayToDviScreenInfo(byte[] byteInfo, ref GraphicsDVIPortInfo dviInfo, out ushort dviVersion, ref List<ILEDDisplayInfo> screenInfo, out ushort screenVersion,ref List<SenderModulationInfo> modulationInfo, out ushort modulationInfoVersion)
        {
            dviVersion = 0;
            screenVersion = 0;
            modulationInfoVersion = 0;
            int byteAllInfoLen = 0;
            ushort adjustIndoVersion=0;
            // The array must hold at least the full header before the tag and lengths are read. A
            // null array throws NullReferenceException here.
            if (byteInfo.Length < ScreenInfoAccessorNew.FileHeaderInfoLen)
            {
                return false;
            }

            byte[] flagBytes = new byte[4];
            Array.Copy(byteInfo, 0, flagBytes, 0, flagBytes.Length);
            string flag = Encoding.ASCII.GetString(flagBytes);
            if (flag != "DSCI")
            {
                return false;
            }

            byte[] byteBasicInfo = new byte[ScreenInfoAccessorNew.FileHeaderInfoLen];
            Array.Copy(byteInfo, 0, byteBasicInfo, 0, byteBasicInfo.Length);
            // The DVI length is rebuilt from header bytes 6-9 in little-endian order. The array
            // must then hold the header plus that many bytes.
            int dviLen = (byteBasicInfo[9] << 24) + (byteBasicInfo[8] << 16) + (byteBasicInfo[7] << 8) + byteBasicInfo[6];
            if (byteInfo.Length < ScreenInfoAccessorNew.FileHeaderInfoLen + dviLen)
            {
                OutPutDebugInfo("DVI信息长度不正确！");
                return false;
            }

            int scrLen = (byteBasicInfo[13] << 24) + (byteBasicInfo[12] << 16) + (byteBasicInfo[11] << 8) + byteBasicInfo[10];
            // The screen length comes from bytes 10-13. This check compares the array with 54 plus
            // both block lengths.
            if (byteInfo.Length < 54 + dviLen + scrLen)
            {
                OutPutDebugInfo("显示屏信息长度不正确！");
                return false;
            }

            // The checksum is taken over the same span the writer summed: from byte 6 to the end
            // of the screen block. It is compared with bytes 4-5.
            ushort crc = CaculateCRC(byteInfo, 6, ScreenInfoAccessorNew.FileHeaderInfoLen + dviLen + scrLen - 6);
            ushort newCrc = (ushort)((byteInfo[5] << 8) + (byteInfo[4]));
            if (crc != newCrc)
            {
                OutPutDebugInfo("校验码错误");
                return false;
            }

            byte[] dviByteInfo = new byte[dviLen];
            Array.Copy(byteInfo, ScreenInfoAccessorNew.FileHeaderInfoLen, dviByteInfo, 0, dviLen);
            //DVI
            bool res = ArrayToDviInfo(dviByteInfo, ref dviInfo, out dviVersion);
            if (!res)
            {
                OutPutDebugInfo("DVI信息获取失败！");
                return false;
            }
            byte[] screenByteInfo = new byte[scrLen];
            Array.Copy(byteInfo, ScreenInfoAccessorNew.FileHeaderInfoLen + dviLen, screenByteInfo, 0, screenByteInfo.Length);
            //屏体
            res = ArrayToScreenInfo(screenByteInfo, ref screenInfo, out screenVersion);
            if (!res)
            {
                OutPutDebugInfo("显示屏信息获取失败！");
                return false;
            }
            // A zero adjust length means there is no adjust block. The parse result is not
            // checked, so a failed adjust parse still ends with true and leaves the earlier screen
            // results in place.
            int screenscaleinfolenth = (byteBasicInfo[15] << 8) + byteBasicInfo[14];
            if (screenscaleinfolenth != 0)
            {
                if (byteInfo.Length < ScreenInfoAccessorNew.FileHeaderInfoLen + dviLen + scrLen + screenscaleinfolenth)
                {
                    OutPutDebugInfo("信息长度不正确");
                    return false;
                }
                byte[] byteAdjinfo = new byte[screenscaleinfolenth];
                Array.Copy(byteInfo, ScreenInfoAccessorNew.FileHeaderInfoLen + dviLen + scrLen, byteAdjinfo, 0, screenscaleinfolenth);
                res = ArrayToScreenAdjustParams(byteAdjinfo, ref screenInfo ,out adjustIndoVersion);
            }
            // The modulation block is taken only when more than 11 bytes remain past 54 plus the
            // three block lengths. For example, 12 leftover bytes are passed on. Its parse result
            // is also ignored, and exceptions from it reach the caller.
            byteAllInfoLen = scrLen + 54 + dviLen + screenscaleinfolenth;
            if (byteAllInfoLen+11<byteInfo.Length)
            {
                byte[] byteModulationInfo=new byte[byteInfo.Length-byteAllInfoLen];
                Array.Copy(byteInfo, byteAllInfoLen, byteModulationInfo, 0, byteInfo.Length-byteAllInfoLen);
                res = ArrayToSenderModulationInfo(byteModulationInfo, ref modulationInfo, out modulationInfoVersion);
            }
            
            return true;
        }

        #endregion

        #region 冗余信息
        /// <summary>
        /// 将冗余信息转化为字节数组
        /// </summary>
        /// <param name="reduInfoList"></param>
        /// <returns></returns>

        public static bool SenderRedundancyInfoToArray(List<SenderRedundancyInfo> reduInfoList, out byte[] byteReduInfo)
        {

            byteReduInfo=null;
            if (reduInfoList==null)
            {
                return false;
            }

          // Each redundancy pair takes a 16-byte record, so 3 pairs give 48 data bytes and a
          // 58-byte array. Only the low 16 bits of the data length are stored, so more than 4095
          // pairs would not fit.
          int reduLen = reduInfoList.Count * 16;

          int byteAllInfoLen = 10 + reduLen;
          byteReduInfo = new byte[byteAllInfoLen];
          // Bytes 0-3 take the flag text, 4-5 the version, 6-7 the checksum and 8-9 the data
          // length.
          byte[] byteReduFlag = Encoding.ASCII.GetBytes(RedundancyInfoAccessor.ReduFlag);
          Array.Copy(byteReduFlag, 0,byteReduInfo, 0, byteReduFlag.Length);
          byteReduInfo[4] = (byte)RedundancyInfoAccessor.ReduDataVer;
          byteReduInfo[5] = (byte)(RedundancyInfoAccessor.ReduDataVer >> 8);
          byteReduInfo[8] = (byte)(reduLen);
          byteReduInfo[9] = (byte)(reduLen >> 8);
          int reduBegAddress = 10;
          int address = 0;
          for (int reduIndex = 0; reduIndex < reduInfoList.Count; reduIndex++)
          {
              address = reduBegAddress + 16 * reduIndex;
              // Within each record, the master sender index, master port, slave sender index and
              // slave port sit at offsets 0, 4, 8 and 12. The other bytes stay zero.
              byteReduInfo[address] = reduInfoList[reduIndex].MasterSenderIndex;
              byteReduInfo[address + 4] = reduInfoList[reduIndex].MasterPortIndex;
              byteReduInfo[address + 8] = reduInfoList[reduIndex].SlaveSenderIndex;
              byteReduInfo[address + 12] = reduInfoList[reduIndex].SlavePortIndex;

          }

          // The checksum covers byte 8 to the end, including the length field. It is computed
          // after every record is written.
          ushort crc = CaculateCRC(byteReduInfo, 8, byteReduInfo.Length - 8);
          byteReduInfo[6] = (byte)crc;
          byteReduInfo[7] = (byte)(crc >> 8);


            return true;
        }

        /// <summary>
        /// 字节数组解析为冗余信息
        /// </summary>
        /// <returns></returns>
        public static bool ArrayToSenderRedundanceInfo(byte[] byteReduInfo, ref List<SenderRedundancyInfo> reduInfoList, out ushort reduVersion)
        {

            reduVersion = 0;
            // Anything shorter than the 10-byte header is rejected before the flag and checksum
            // are checked.
            if (byteReduInfo == null || byteReduInfo.Length < 10)
            {
                return false;
            }
            byte[] flagBytes = new byte[4];
            Array.Copy(byteReduInfo, 0, flagBytes, 0, flagBytes.Length);
            string flag = Encoding.ASCII.GetString(flagBytes);
            if (flag != RedundancyInfoAccessor.ReduFlag)
            {
                return false;
            }
            reduVersion = (ushort)((byteReduInfo[5] << 8) + (byteReduInfo[4]));
            ushort crc = CaculateCRC(byteReduInfo, 8, byteReduInfo.Length - 8);
            ushort newCrc = (ushort)((byteReduInfo[7] << 8) + (byteReduInfo[6]));
            if (crc != newCrc)
            {
                OutPutDebugInfo("校验码错误");
                return false;
            }

            // The record count comes from the stored data length divided by 16, not from the array
            // size. A length that claims more records than the array holds throws
            // IndexOutOfRangeException, which is not caught.
            ushort myfileHeaderLen = (ushort)((byteReduInfo[9] << 8) + (byteReduInfo[8]));
            int reduInfoNum = myfileHeaderLen / 16;
            int reduBegAddress = 10;
            // The list is cleared only after the flag and checksum pass. A null list throws here.
            reduInfoList.Clear();

            for (int reduIndex = 0; reduIndex < reduInfoNum; reduIndex++)
            {

                SenderRedundancyInfo reduInfo =
                    new SenderRedundancyInfo(byteReduInfo[reduBegAddress],
                        byteReduInfo[reduBegAddress+4],
                         byteReduInfo[reduBegAddress + 8],
                         byteReduInfo[reduBegAddress + 12]);
                reduInfoList.Add(reduInfo);
                
                    reduBegAddress += 16;
            }

            return true;
        }
        #endregion

        #region 调制信息
        /// <summary>
        /// 将调制方式信息转化为字节数组
        /// </summary>
        /// <param name="modulationInfo"></param>
        /// <returns></returns>

        public static bool SenderModulationInfoToArray(List<SenderModulationInfo> modulationInfo, out byte[] bytemodulationInfo)
        {
            bytemodulationInfo=null;
            if (modulationInfo==null)
            {
                return false;
            }
            
            int datalenght = 0;
            GetBytesDataLenght(modulationInfo, ref datalenght);


            // The block has a 256-byte header followed by data. Bytes 0-3 hold the flag, 4-5 the
            // version, 6-7 the checksum, 8-9 the low 16 bits of the data length and 10 the sender
            // count as one byte.
            int totalLenth = datalenght + 256;
            bytemodulationInfo = new byte[totalLenth];
            byte[] byteModulationTag = Encoding.ASCII.GetBytes(SenderModulationInfoAccessor.SenderModulationFlag);
            Array.Copy(byteModulationTag, 0, bytemodulationInfo, 0, byteModulationTag.Length);
            bytemodulationInfo[4] = (byte)SenderModulationInfoAccessor.SenderModulationDataVer;
            bytemodulationInfo[5] = (byte)(SenderModulationInfoAccessor.SenderModulationDataVer >> 8);
            bytemodulationInfo[8] = (byte)(datalenght);
            bytemodulationInfo[9] = (byte)(datalenght >> 8);
            bytemodulationInfo[10] = (byte)modulationInfo.Count;
            //从256开始存储，接下来每128为一个发送卡的调制方式。
            int startIndex = 256;
            // Each sender gets a 128-byte slot whose first byte is PortIndex, followed by one
            // 128-byte slot per mode, with the mode value in its first byte. The size from
            // GetBytesDataLenght assumes the mode list holds exactly PortIndex entries. For
            // example, two senders with PortIndex 2 give 768 data bytes and 1024 in total.
            for (int i = 0; i < modulationInfo.Count; i++)
            {
                bytemodulationInfo[startIndex] = modulationInfo[i].PortIndex;
                startIndex = startIndex + 128;
                for (int k = 0; k < modulationInfo[i].ModulationModeTypeInfoList.Count; k++)
                {
                    bytemodulationInfo[startIndex] = (byte)modulationInfo[i].ModulationModeTypeInfoList[k];
                    startIndex = startIndex + 128;
                } 
            }
            // The checksum covers byte 8 to the end, including every zero-filled slot. It is
            // written after all slots are filled.
            ushort crc = CaculateCRC(bytemodulationInfo, 8, bytemodulationInfo.Length - 8);
            bytemodulationInfo[6] = (byte)crc;
            bytemodulationInfo[7] = (byte)(crc >> 8);
            return true;
        }

        /// <summary>
        /// 字节数组解析为调制信息
        /// </summary>
        /// <returns></returns>
        public static bool ArrayToSenderModulationInfo(byte[] byteModulationInfo, ref List<SenderModulationInfo> modulationInfo, out ushort modulationInfoVersion)
        {
            modulationInfoVersion = 0;
            // At least 11 bytes are needed, so that the sender count at byte 10 exists.
            if (byteModulationInfo == null || byteModulationInfo.Length < 11)
            {
                return false;
            }
            byte[] flagBytes = new byte[4];
            Array.Copy(byteModulationInfo, 0, flagBytes, 0, flagBytes.Length);
            string flag = Encoding.ASCII.GetString(flagBytes);
            if (flag != SenderModulationInfoAccessor.SenderModulationFlag)
            {
                return false;
            }
            modulationInfoVersion = (ushort)((byteModulationInfo[5] << 8) + (byteModulationInfo[4]));
            ushort crc = CaculateCRC(byteModulationInfo, 8, byteModulationInfo.Length - 8);
            ushort newCrc = (ushort)((byteModulationInfo[7] << 8) + (byteModulationInfo[6]));
            if (crc != newCrc)
            {
                OutPutDebugInfo("校验码错误");
                return false;
            }
            ushort myfileHeaderLen = (ushort)((byteModulationInfo[9] << 8) + (byteModulationInfo[8]));
            int startIndex = 256;
            modulationInfo.Clear();
            SenderModulationInfo info = null;
            // Senders are numbered by their position in the block, not by any stored value. The
            // count at byte 10 decides how many 128-byte sender groups are read, starting at 256.
            for (int i = 0; i < byteModulationInfo[10]; i++)
            {
                info = new SenderModulationInfo();
                info.SenderIndex = (byte)i;
                info.ModulationModeTypeInfoList = new List<SyveTra.GigabitSystem.Common.ModulationModeType>();
                info.PortIndex = byteModulationInfo[startIndex];
                startIndex = startIndex + 128;
                // The first byte of each sender's slot gives the number of mode slots that follow.
                // Mode byte 0 maps to NoUse, 1 to Use, 2 to MediaDistribution and anything else to
                // Error. Use and MediaDistribution also set IsUseDistributor.
                for (int k = 0; k < info.PortIndex; k++)
                {
                    // The array length is not checked against the slots read. A short array throws
                    // IndexOutOfRangeException, and no catch handles it here.
                    byte isAble = byteModulationInfo[startIndex];
                    if (isAble == 0)
                    {
                        info.ModulationModeTypeInfoList.Add(ModulationModeType.NoUse);
                    }
                    else if (isAble == 1)
                    {
                        info.ModulationModeTypeInfoList.Add(ModulationModeType.Use);
                        if (!info.IsUseDistributor)
                        {
                            info.IsUseDistributor = true;
                        }
                    }
                    else if (isAble == 2)
                    {
                        info.ModulationModeTypeInfoList.Add(ModulationModeType.MediaDistribution);
                        if (!info.IsUseDistributor)
                        {
                            info.IsUseDistributor = true;
                        }
                    }
                    else
                    {
                        info.ModulationModeTypeInfoList.Add(ModulationModeType.Error);
                    }  
                    startIndex = startIndex + 128;
                }
                if (info.PortIndex > info.ModulationModeTypeInfoList.Count)
                {
                    info.IsUseDistributor = false;
                    info.ModulationModeTypeInfoList.Clear();
                }
              
                modulationInfo.Add(info);
            }
            return true;
        }

        private static void GetBytesDataLenght(List<SenderModulationInfo> modulationInfo, ref int datalenght)
        {
            SenderModulationInfo itemInfo = null;
            for (int i = 0; i < modulationInfo.Count; i++)
            {
                itemInfo = modulationInfo[i];
                // Each sender adds PortIndex × 128 + 128 to the running total, one slot for the
                // sender plus one per port. The caller starts the total at zero.
                datalenght = datalenght + (itemInfo.PortIndex * 128 + 128);
            }
        }
        #endregion

        #region 基本函数
        // <summary>
        /// 输出调试信息
        /// </summary>
        /// <param name="info"></param>
        private static void OutPutDebugInfo(string info)
        {
        }

        /// <summary>
        /// 校验和，16位
        /// </summary>
        /// <param name="array"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        private static ushort CaculateCRC(byte[] array, int offset, int count)
        {
            ushort result = 0;

            // A range running past the end of the array returns 0 and does not throw. A stored
            // checksum of 0 would then match.
            if (offset + count > array.Length)
            {
                return result;
            }

            for (int i = 0; i < count; i++)
            {
                // Bytes are summed into a ushort, so the total wraps modulo 65536. For example,
                // 300 bytes of 0xFF sum to 76500, which gives 10964.
                result += array[offset + i];
            }

            return result;
        }

        private static ZoomType GetZoomType(int data)
        {
            ZoomType zoomType = ZoomType.NotReverse;
            // Values the ZoomType enum does not define fall back to NotReverse. Defined values are
            // parsed from their numeric string.
            if (System.Enum.IsDefined(typeof(ZoomType), data))
            {
                zoomType = (ZoomType)System.Enum.Parse(typeof(ZoomType), data.ToString());
            }
            return zoomType;
        }

        #endregion
    }
}

/*
 * Turns LED display settings into little-endian byte blocks and reads them back: a 128-byte DVI
 * port block, a per-screen layout block, a 40-byte-per-screen adjustment block, sender redundancy
 * records and sender modulation records. DviScreenInfoToArray puts the DVI, layout and adjustment
 * encoders behind a "DSCI" file header that carries their lengths and a checksum, and it can
 * append the modulation block. ArrayToDviScreenInfo walks the same layout in order: DVI, then
 * screens, then adjustments written onto the screens just built, then modulation. Screen layout
 * encoding is handed to SoftWareSpaceAnalyser1600New, and decoding picks one of three layouts by
 * the stored version. Each block is checked with CaculateCRC, a plain 16-bit byte sum.
 */
using System.Drawing;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    ///  解释软件空间的类
    /// </summary>
    public class SoftWareSpaceAnalyser
    {
        #region 表示信息

        #region Dvi

        /// <summary>
        /// 将DVI接口信息转化为字节数组
        /// </summary>
        /// <param name="dviInfo"></param>
        /// <param name="byteDviInfo"></param>
        /// <returns></returns>
        private static bool DviInfoToArray(SyveTra.GigabitSystem.Common.GraphicsDVIPortInfo dviInfo, out byte[] byteDviInfo)
        {
            // The out buffer stays null on failure, so callers must check the return value before
            // using byteDviInfo.
            byteDviInfo = null;
            // A null port description is the only input this encoder rejects. DviScreenInfoToArray
            // then aborts the whole file encode.
            if (dviInfo == null)
            {
                return false;
            }

            //信息头长度
            int dataLen = 128;

            // The block is a fixed 128 bytes. Only bytes 0 to 9 carry data, and bytes 10 to 127
            // stay zero. They are still included in the checksum, so the decoder must see the same
            // zeros to match.
            byteDviInfo = new byte[dataLen];
            // Two-byte values are stored low byte first. ArrayToDviInfo rebuilds them as (high <<
            // 8) + low, so both sides must keep this byte order.
            byteDviInfo[0] = (byte)ScreenInfoAccessor.DVIDataVer; // version
            byteDviInfo[1] = (byte)(ScreenInfoAccessor.DVIDataVer >> 8); // version
            //byte[2]/byte[3]-校验和

            //版本/校验和(2)/列数/行数/图像宽(2)/图像高(2)
            byteDviInfo[4] = dviInfo.DviPortCols;
            byteDviInfo[5] = dviInfo.DviPortRows;
            // Example: a width of 1920 (0x0780) is stored as byte 6 = 0x80 and byte 7 = 0x07.
            // Values above 65535 lose their upper bits here.
            byteDviInfo[6] = (byte)(dviInfo.GraphicsWidth);
            byteDviInfo[7] = (byte)(dviInfo.GraphicsWidth >> 8);
            byteDviInfo[8] = (byte)(dviInfo.GraphicsHeight);
            byteDviInfo[9] = (byte)(dviInfo.GraphicsHeight >> 8);

            //校验和
            ushort crc = CaculateCRC(byteDviInfo, 4, byteDviInfo.Length - 4);
            // The checksum covers bytes 4 to 127, so it excludes the version and the checksum slot
            // itself. It is written last so that every field it covers is already in place.
            byteDviInfo[2] = (byte)(crc);
            byteDviInfo[3] = (byte)(crc >> 8);

            //成功
            return true;
        }

        /// <summary>
        /// 将字节数组转化为DVI接口信息
        /// </summary>
        /// <param name="byteDviInfo"></param>
        /// <param name="dviInfo"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public static bool ArrayToDviInfo(byte[] byteDviInfo, ref SyveTra.GigabitSystem.Common.GraphicsDVIPortInfo dviInfo, out ushort version)
        {
            // dviInfo is cleared before the null test below, so any object the caller passed in is
            // discarded. On success the caller always gets a freshly created instance.
            version = 0;
            dviInfo = null;
            // Only arrays shorter than the 4-byte version/checksum prefix are rejected here. The
            // field reads below go up to index 9.
            if (byteDviInfo.Length < 4)
            {
                return false;
            }

            //接口信息对应的对象
            if (dviInfo == null)
            {
                dviInfo = new SyveTra.GigabitSystem.Common.GraphicsDVIPortInfo();
            }

            //计算对应校验和
            ushort crc = CaculateCRC(byteDviInfo, 4, byteDviInfo.Length - 4);
            // The stored checksum is rebuilt low byte first from bytes 2 and 3. It is compared
            // against the byte sum of everything from index 4, which is the same range
            // DviInfoToArray summed.
            ushort crcArray = (ushort)((byteDviInfo[3] << 8) + byteDviInfo[2]);

            //检查校验和，核对是否一致，一致则继续 
            if (crc != crcArray)
            {
                // OutPutDebugInfo has an empty body, so this message is dropped. The false return
                // is the only signal the caller receives.
                OutPutDebugInfo("校验码错误");
                return false;
            }

            //版本/校验和(2)/列数/行数/图像宽(2)/图像高(2)
            dviInfo = new SyveTra.GigabitSystem.Common.GraphicsDVIPortInfo();
            dviInfo.DviPortCols = byteDviInfo[4];
            dviInfo.DviPortRows = byteDviInfo[5];
            // Reverse of the encoder's split. Example: bytes 6 = 0x80 and 7 = 0x07 give (7 << 8) +
            // 128 = 1920.
            dviInfo.GraphicsWidth = (ushort)((byteDviInfo[7] << 8) + byteDviInfo[6]);
            dviInfo.GraphicsHeight = (ushort)((byteDviInfo[9] << 8) + byteDviInfo[8]);

            //版本
            version = (ushort)((byteDviInfo[1] << 8) + byteDviInfo[0]);

            //成功
            return true;
        }
        #endregion Dvi

        #region Screen

        /// <summary>
        /// 将显示屏信息转化为字节数组
        /// </summary>
        /// <param name="screenInfo"></param>
        /// <returns></returns>
        public static bool ScreenInfoToArray1600(List<ILEDDisplayInfo> screenInfo, out byte[] byteScreenInfo)
        {
            // This public static encoder writes the version as ScreenDataVer + 1.
            // ArrayToScreenInfo uses exactly that value to send data back to
            // ArrayToScreenInfo1600.
            byteScreenInfo = null;
            // The count is kept in one byte, so 256 screens would be recorded as 0. screenInfo
            // must be non-null.
            byte screenCount = (byte)screenInfo.Count;

            //显示屏信息头长度
            int headLen = ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR;
            // The buffer holds the fixed header followed by one 4-byte length slot per screen.
            // Example: 3 screens add 12 bytes after SCREEN_HEADERINFO_SCREENLENINFOADDR.
            byte[] headData = new byte[headLen + 4 * screenCount];

            //获取表信息数组 : 当前版本号 + 1 是为了区分之前版本的数据格式
            headData[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION] = (byte)(ScreenInfoAccessor.ScreenDataVer + 1);
            // Operator precedence makes this (ScreenDataVer + 1) >> 8, so the two bytes hold the
            // incremented version, low byte first.
            headData[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION + 1] = (byte)(ScreenInfoAccessor.ScreenDataVer + 1 >> 8);

            //显示屏个数
            headData[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENCOUNT] = screenCount;

            // Each screen's record is built separately and its length is added to bytesInfoLen.
            // The final buffer can then be sized once and filled by plain copies.
            List<byte[]> bytesInfo = new List<byte[]>();
            int bytesInfoLen = 0;

            //DVI分区信息数组 
            var singleDVIInfo = GetSingleDVIData(screenInfo[0]);
            // GetSingleDVIData is called with the first screen only, and screenInfo[0] throws on
            // an empty list. Its DVI offsets are copied into the header at byte 10 and are shared
            // by every screen on decode. Nothing is copied when it returns null.
            if (null != singleDVIInfo && singleDVIInfo.Length != 0)
            {
                Array.Copy(singleDVIInfo, 0, headData, 10, singleDVIInfo.Length);
            }

            //获取具体信息数组  
            for (int screenIndex = 0; screenIndex < screenCount; screenIndex++)
            {
                // The branch is chosen by the runtime class of each entry. Anything that is
                // neither simple nor standard is cast to ComplexLEDDisplayInfo, which throws for
                // other implementations.
                if (screenInfo[screenIndex] is SimpleLEDDisplayInfo)
                {
                    //简单显示屏信息
                    SimpleLEDDisplayInfo simpleScreenInfo = (SimpleLEDDisplayInfo)screenInfo[screenIndex];

                    // Each port cell in the PortCols x PortRows grid gets one 10-byte scan board
                    // record.
                    int portScanBoardCount = simpleScreenInfo.PortCols * simpleScreenInfo.PortRows;
                    // Example: 2 port columns by 3 port rows give 6 records, so infoLen = 17 + 60
                    // = 77 bytes.
                    int infoLen = 17 + 10 * portScanBoardCount;
                    byte[] tempData = new byte[infoLen];  //具体显示屏信息数组 17=14+2,扫描板在接口中的信息是10

                    //DVIIndex : =14,2-特殊区域偏移量，2-归属Dvi口
                    bytesInfoLen += infoLen;
                    // The record length goes into the next header slot as a 4-byte little-endian
                    // value. headLen doubles as the write cursor into the length table, which is
                    // why it grows by 4 after each screen.
                    headData[headLen] = (byte)infoLen;
                    headData[headLen + 1] = (byte)(infoLen >> 8);
                    headData[headLen + 2] = (byte)(infoLen >> 16);
                    headData[headLen + 3] = (byte)(infoLen >> 24);
                    headLen += 4;

                    //屏体类型： 显示类型-虚拟理类型-屏体X坐标-屏体Y坐标-发送卡号-接口列数-接口行数-物理扫描板列数-物理扫描板行数-宽度(点数)-高度(点数) 
                    tempData[0] = (byte)simpleScreenInfo.Type;
                    tempData[1] = (byte)simpleScreenInfo.VirtualMode;
                    tempData[2] = (byte)(simpleScreenInfo.X);
                    tempData[3] = (byte)(simpleScreenInfo.X >> 8);
                    tempData[4] = (byte)(simpleScreenInfo.Y);
                    tempData[5] = (byte)(simpleScreenInfo.Y >> 8);
                    tempData[6] = simpleScreenInfo.SenderIndex;
                    tempData[7] = simpleScreenInfo.PortCols;
                    tempData[8] = simpleScreenInfo.PortRows;
                    tempData[9] = (byte)simpleScreenInfo.ScanBdCols;
                    tempData[10] = (byte)(simpleScreenInfo.ScanBdCols >> 8);
                    tempData[11] = (byte)simpleScreenInfo.ScanBdRows;
                    tempData[12] = (byte)(simpleScreenInfo.ScanBdRows >> 8);
                    tempData[13] = (byte)simpleScreenInfo.PixelColsInScanBd;
                    tempData[14] = (byte)(simpleScreenInfo.PixelColsInScanBd >> 8);
                    tempData[15] = (byte)simpleScreenInfo.PixelRowsInScanBd;
                    tempData[16] = (byte)(simpleScreenInfo.PixelRowsInScanBd >> 8);

                    //扫描板信息： 信号接入类型（NET, FE）-接口号-横向连接位置-纵向连接位置-起始列号-起始行号-结束列号-结束行号 
                    //17=14（门控电控型） + 2（frGamma）+1（MCTypeCorrectMode）
                    int tempDataPos = 17;
                    // The column-outer, row-inner order must match the decoder, which rebuilds the
                    // port list in the same nesting.
                    for (int portColIndex = 0; portColIndex < simpleScreenInfo.PortCols; portColIndex++)
                    {
                        for (int portRowIndex = 0; portRowIndex < simpleScreenInfo.PortRows; portRowIndex++)
                        {
                            // Each record stores the connection type, the port number and the
                            // begin/end scan board column and row, with the numbers as 16-bit
                            // values.
                            SimpleLEDDisplayInfo.PortScanBoardInfo portScanBoardInfo = simpleScreenInfo.GetPortScanBoardInfo(portColIndex, portRowIndex);
                            tempData[tempDataPos] = (byte)portScanBoardInfo.ConnectType;
                            tempData[tempDataPos + 1] = portScanBoardInfo.PortIndex;
                            tempData[tempDataPos + 2] = (byte)portScanBoardInfo.ScanBdBegColNo;
                            tempData[tempDataPos + 3] = (byte)(portScanBoardInfo.ScanBdBegColNo >> 8);
                            tempData[tempDataPos + 4] = (byte)portScanBoardInfo.ScanBdBegRowNo;
                            tempData[tempDataPos + 5] = (byte)(portScanBoardInfo.ScanBdBegRowNo >> 8);
                            tempData[tempDataPos + 6] = (byte)portScanBoardInfo.ScanBdEndColNo;
                            tempData[tempDataPos + 7] = (byte)(portScanBoardInfo.ScanBdEndColNo >> 8);
                            tempData[tempDataPos + 8] = (byte)portScanBoardInfo.ScanBdEndRowNo;
                            tempData[tempDataPos + 9] = (byte)(portScanBoardInfo.ScanBdEndRowNo >> 8);

                            tempDataPos += 10;
                        }
                    }

                    bytesInfo.Add(tempData);
                }
                else if (screenInfo[screenIndex] is StandardLEDDisplayInfo)
                {
                    //标准显示屏信息
                    StandardLEDDisplayInfo standardScreenInfo = (StandardLEDDisplayInfo)screenInfo[screenIndex];

                    // Standard screens store one 17-byte record per scan board cell in their
                    // ScanBoardCols x ScanBoardRows grid, after a 10-byte header.
                    int portScanBoardCount = standardScreenInfo.ScanBoardCols * standardScreenInfo.ScanBoardRows;
                    // Example: a 4 x 2 board grid gives 8 records, so infoLen = 10 + 136 = 146
                    // bytes.
                    int infoLen = 10 + 17 * portScanBoardCount;
                    byte[] tempData = new byte[infoLen];  //具体显示屏信息数组 17=14+2,扫描板在接口中的信息是10

                    //DVIIndex, DVIX, DVIY
                    bytesInfoLen += infoLen;
                    headData[headLen] = (byte)infoLen;
                    headData[headLen + 1] = (byte)(infoLen >> 8);
                    headData[headLen + 2] = (byte)(infoLen >> 16);
                    headData[headLen + 3] = (byte)(infoLen >> 24);
                    headLen += 4;

                    //信号接入情况
                    tempData[0] = (byte)standardScreenInfo.Type;
                    tempData[1] = (byte)standardScreenInfo.VirtualMode;
                    tempData[2] = (byte)(standardScreenInfo.X);
                    tempData[3] = (byte)(standardScreenInfo.X >> 8);
                    tempData[4] = (byte)(standardScreenInfo.Y);
                    tempData[5] = (byte)(standardScreenInfo.Y >> 8);
                    tempData[6] = (byte)(standardScreenInfo.ScanBoardCols);
                    tempData[7] = (byte)(standardScreenInfo.ScanBoardCols >> 8);
                    tempData[8] = (byte)(standardScreenInfo.ScanBoardRows);
                    tempData[9] = (byte)(standardScreenInfo.ScanBoardRows >> 8);

                    //17=14（门控电控型） + 2（frGamma）+1（MCTypeCorrectMode）
                    int tempDataPos = 10;
                    for (int colIndex = 0; colIndex < standardScreenInfo.ScanBoardCols; colIndex++)
                    {
                        for (int rowIndex = 0; rowIndex < standardScreenInfo.ScanBoardRows; rowIndex++)
                        {
                            // This writes into the caller's objects: XInPort and YInPort are
                            // overwritten with the board's column and row index in the screen
                            // before they are serialized. The 1600 decoder copies them back into
                            // ColIndexInScreen and RowIndexInScreen.
                            standardScreenInfo[colIndex, rowIndex].YInPort = (ushort)standardScreenInfo[colIndex, rowIndex].RowIndexInScreen;
                            standardScreenInfo[colIndex, rowIndex].XInPort = (ushort)standardScreenInfo[colIndex, rowIndex].ColIndexInScreen;
                            tempData[tempDataPos] = standardScreenInfo[colIndex, rowIndex].SenderIndex;
                            tempData[tempDataPos + 1] = standardScreenInfo[colIndex, rowIndex].PortIndex;
                            tempData[tempDataPos + 2] = (byte)standardScreenInfo[colIndex, rowIndex].ConnectIndex;
                            tempData[tempDataPos + 3] = (byte)(standardScreenInfo[colIndex, rowIndex].ConnectIndex >> 8);
                            tempData[tempDataPos + 4] = (byte)standardScreenInfo[colIndex, rowIndex].X;
                            tempData[tempDataPos + 5] = (byte)(standardScreenInfo[colIndex, rowIndex].X >> 8);
                            tempData[tempDataPos + 6] = (byte)standardScreenInfo[colIndex, rowIndex].Y;
                            tempData[tempDataPos + 7] = (byte)(standardScreenInfo[colIndex, rowIndex].Y >> 8);
                            tempData[tempDataPos + 8] = (byte)standardScreenInfo[colIndex, rowIndex].XInPort;
                            tempData[tempDataPos + 9] = (byte)(standardScreenInfo[colIndex, rowIndex].XInPort >> 8);
                            tempData[tempDataPos + 10] = (byte)standardScreenInfo[colIndex, rowIndex].YInPort;
                            tempData[tempDataPos + 11] = (byte)(standardScreenInfo[colIndex, rowIndex].YInPort >> 8);
                            tempData[tempDataPos + 12] = (byte)(standardScreenInfo[colIndex, rowIndex].Width);
                            tempData[tempDataPos + 13] = (byte)(standardScreenInfo[colIndex, rowIndex].Width >> 8);
                            tempData[tempDataPos + 14] = (byte)(standardScreenInfo[colIndex, rowIndex].Height);
                            tempData[tempDataPos + 15] = (byte)(standardScreenInfo[colIndex, rowIndex].Height >> 8);
                            // The 17th byte holds the board's DVI port index.
                            // ArrayToScreenInfo1600 reads it back, and the older layout in
                            // ArrayToScreenInfo has no such byte.
                            tempData[tempDataPos + 16] = standardScreenInfo[colIndex, rowIndex].DVIIndex;

                            tempDataPos += 17;
                        }
                    }
                    bytesInfo.Add(tempData);
                }
                else
                {
                    //复杂显示屏信息
                    ComplexLEDDisplayInfo complexScreenInfo = (ComplexLEDDisplayInfo)screenInfo[screenIndex];

                    // Complex screens keep a free list of scan board regions rather than a grid,
                    // so the record stores its own region count.
                    int SbCount = complexScreenInfo.ScanBoardRegionInfoList.Count;
                    // Example: 5 regions give 6 + 80 = 86 bytes, 16 per region after the 6-byte
                    // type/mode/count prefix.
                    int infoLen = 6 + 16 * SbCount;
                    byte[] tempData = new byte[infoLen];

                    //DVIIndex :=0-归属Dvi口
                    bytesInfoLen += infoLen;
                    headData[headLen] = (byte)infoLen;
                    headData[headLen + 1] = (byte)(infoLen >> 8);
                    headData[headLen + 2] = (byte)(infoLen >> 16);
                    headData[headLen + 3] = (byte)(infoLen >> 24);
                    headLen += 4;

                    //信号接入情况
                    tempData[0] = (byte)complexScreenInfo.Type;
                    tempData[1] = (byte)complexScreenInfo.VirtualMode;
                    // The region count is stored in 4 bytes, unlike the 2-byte counts of the other
                    // screen kinds. The decoder reads all four.
                    tempData[2] = (byte)(SbCount);
                    tempData[3] = (byte)(SbCount >> 8);
                    tempData[4] = (byte)(SbCount >> 16);
                    tempData[5] = (byte)(SbCount >> 24);
                    int tempDataPos = 6;
                    //16=12（门控型） + 2（frGamma）+1（MCTypeCorrectMode）+1（ReservedSingleData)
                    for (int i = 0; i < SbCount; i++)
                    {
                        tempData[tempDataPos] = complexScreenInfo.ScanBoardRegionInfoList[i].SenderIndex;
                        tempData[tempDataPos + 1] = complexScreenInfo.ScanBoardRegionInfoList[i].PortIndex;
                        tempData[tempDataPos + 2] = (byte)complexScreenInfo.ScanBoardRegionInfoList[i].ConnectIndex;
                        tempData[tempDataPos + 3] = (byte)(complexScreenInfo.ScanBoardRegionInfoList[i].ConnectIndex >> 8);
                        tempData[tempDataPos + 4] = (byte)complexScreenInfo.ScanBoardRegionInfoList[i].X;
                        tempData[tempDataPos + 5] = (byte)(complexScreenInfo.ScanBoardRegionInfoList[i].X >> 8);
                        tempData[tempDataPos + 6] = (byte)complexScreenInfo.ScanBoardRegionInfoList[i].Y;
                        tempData[tempDataPos + 7] = (byte)(complexScreenInfo.ScanBoardRegionInfoList[i].Y >> 8);
                        tempData[tempDataPos + 8] = (byte)complexScreenInfo.ScanBoardRegionInfoList[i].XInPort;
                        tempData[tempDataPos + 9] = (byte)(complexScreenInfo.ScanBoardRegionInfoList[i].XInPort >> 8);
                        tempData[tempDataPos + 10] = (byte)complexScreenInfo.ScanBoardRegionInfoList[i].YInPort;
                        tempData[tempDataPos + 11] = (byte)(complexScreenInfo.ScanBoardRegionInfoList[i].YInPort >> 8);
                        tempData[tempDataPos + 12] = (byte)complexScreenInfo.ScanBoardRegionInfoList[i].Width;
                        tempData[tempDataPos + 13] = (byte)(complexScreenInfo.ScanBoardRegionInfoList[i].Width >> 8);
                        tempData[tempDataPos + 14] = (byte)complexScreenInfo.ScanBoardRegionInfoList[i].Height;
                        tempData[tempDataPos + 15] = (byte)(complexScreenInfo.ScanBoardRegionInfoList[i].Height >> 8);
                        tempDataPos += 16;
                    }
                    bytesInfo.Add(tempData);
                }
            }

            //计算CRC
            ushort checksum = 0;

            //拼接全部数据
            byteScreenInfo = new byte[headData.Length + bytesInfoLen];
            int pos = 0;
            // Layout of the output: header and length table first, then the screen records in list
            // order. The decoder finds each record by adding up the stored lengths in the same
            // order.
            Array.Copy(headData, 0, byteScreenInfo, 0, headData.Length);
            pos += headData.Length;
            for (int i = 0; i < bytesInfo.Count; i++)
            {
                Array.Copy(bytesInfo[i], 0, byteScreenInfo, pos, bytesInfo[i].Length);
                pos += bytesInfo[i].Length;
            }
            // The checksum covers everything from SCREEN_HEADERINFO_RESERVED to the end. It must
            // be computed after all records are copied in, and the decoders check the same range.
            checksum = CaculateCRC(byteScreenInfo, ScreenInfoRelativeAddress.SCREEN_HEADERINFO_RESERVED, byteScreenInfo.Length - ScreenInfoRelativeAddress.SCREEN_HEADERINFO_RESERVED);

            //存储数据
            byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_CRC] = (byte)checksum;
            // The checksum bytes are written last, low byte first. They lie at
            // SCREEN_HEADERINFO_CRC, before the range being summed.
            byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_CRC + 1] = (byte)(checksum >> 8);

            // Apart from the exceptions noted above, this always reports success.
            return true;
        }

        /// <summary>
        /// 获取单个DVI分区信息
        /// </summary>
        /// <param name="iLEDDisplayInfo"></param>
        /// <returns></returns>
        private static byte[] GetSingleDVIData(ILEDDisplayInfo iLEDDisplayInfo)
        {
            // Any exception while reading the offsets becomes a null result. Examples are a
            // missing dictionary key or a shift on a null entry. The caller then writes no DVI
            // offsets.
            try
            {
                if (iLEDDisplayInfo == null)
                {
                    return null;
                }
                if (iLEDDisplayInfo is StandardLEDDisplayInfo)
                {
                    StandardLEDDisplayInfo standardDisplayInfo = (StandardLEDDisplayInfo)iLEDDisplayInfo;
                    // Only standard screens with at least one DVI offset produce data. Every other
                    // case returns null rather than an empty array.
                    if (null == standardDisplayInfo.DVIOffest || standardDisplayInfo.DVIOffest.Count == 0)
                    {
                        return null;
                    }
                    // Each offset takes 4 bytes: X then Y, each as a 16-bit little-endian value.
                    byte[] data = new byte[standardDisplayInfo.DVIOffest.Count * 4];
                    for (int i = 0; i < standardDisplayInfo.DVIOffest.Count; i++)
                    {
                        // Dictionary keys are expected to run from 1 to Count, the same numbering
                        // GetDviOffset produces. Example: entry 1 at Point(16, 32) becomes the
                        // bytes 0x10, 0x00, 0x20, 0x00.
                        data[i * 4] = (byte)standardDisplayInfo.DVIOffest[i + 1].X;
                        data[i * 4 + 1] = (byte)(standardDisplayInfo.DVIOffest[i + 1].X >> 8);
                        data[i * 4 + 2] = (byte)(standardDisplayInfo.DVIOffest[i + 1].Y);
                        data[i * 4 + 3] = (byte)(standardDisplayInfo.DVIOffest[i + 1].Y >> 8);
                    }
                    return data;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Exception)
            {
                // The exception is swallowed, so the encoded header simply has no DVI offsets.
                return null;
            }
        }

        /// <summary>
        /// 获取DVI分区的偏移
        /// </summary>
        /// <param name="dviOffsetData"></param>
        /// <returns></returns>
        private static Dictionary<int, Point> GetDviOffset(byte[] dviOffsetData)
        {
            // Inverse of GetSingleDVIData: every whole group of 4 bytes becomes one Point, and any
            // trailing partial group is ignored.
            Dictionary<int, Point> offset = new Dictionary<int, Point>();
            for (int i = 0; i < dviOffsetData.Length / 4; i++)
            {
                // Keys start at 1, so 16 input bytes yield keys 1 to 4. All-zero groups still
                // produce entries.
                offset.Add(i + 1, new Point(dviOffsetData[4 * i] + (dviOffsetData[4 * i + 1] << 8), dviOffsetData[4 * i + 2] + (dviOffsetData[4 * i + 3] << 8)));
            }
            return offset;
        }

        /// <summary>
        /// 将显示屏信息转化为字节数组
        /// </summary>
        /// <param name="screenInfo"></param>
        /// <returns></returns>
        private static bool ScreenInfoToArray(List<ILEDDisplayInfo> screenInfo, out byte[] byteScreenInfo)
        {
            // screenCount is not used. The result comes entirely from
            // SoftWareSpaceAnalyser1600New.
            byteScreenInfo = null;
            int screenCount = screenInfo.Count;
            // DviScreenInfoToArray reaches the screen encoder only through this method, so file
            // output uses the SoftWareSpaceAnalyser1600New format and not this class's static
            // ScreenInfoToArray1600.
            SoftWareSpaceAnalyser1600New softWareSpaceAnalyser1600New = new SoftWareSpaceAnalyser1600New();
            return softWareSpaceAnalyser1600New.ScreenInfoToArray1600(screenInfo, out byteScreenInfo);
        }

        /// <summary>
        /// 将字节数组转化成显示屏信息
        /// </summary>
        /// <param name="byteScreenInfo"></param>
        /// <param name="screenInfo"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public static bool ArrayToScreenInfo1600(byte[] byteScreenInfo, ref List<ILEDDisplayInfo> screenInfo, out ushort version)
        {
            // Any exception in the parse, including indexing past the end of a short array, is
            // caught at the bottom and reported as false.
            version = 0;
            try
            {
                //计算对应校验和
                ushort tempCRC = CaculateCRC(byteScreenInfo, ScreenInfoRelativeAddress.SCREEN_HEADERINFO_RESERVED, byteScreenInfo.Length - ScreenInfoRelativeAddress.SCREEN_HEADERINFO_RESERVED);
                // The stored checksum is read low byte first. It is compared against the byte sum
                // from SCREEN_HEADERINFO_RESERVED to the end, mirroring ScreenInfoToArray1600.
                ushort temCRCGet = (ushort)(byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_CRC] +
                                (byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_CRC + 1] << 8));

                //检查校验和，核对是否一致，一致则继续 
                if (tempCRC != temCRCGet)
                {
                    OutPutDebugInfo("校验码错误");
                    return false;
                }

                // A null list is replaced with a new one, so the caller gets a list even when it
                // passed none.
                if (screenInfo == null)
                {
                    screenInfo = new List<ILEDDisplayInfo>();
                }
                //没有获取到屏体信息头
                if (byteScreenInfo == null || byteScreenInfo.Length < ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR)
                {
                    //获取屏体信息头失败，返回错误返回
                    OutPutDebugInfo("信息头不正确");
                    return false;
                }

                //显示屏版本获取
                version = (ushort)((byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION + 1] << 8) + byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION]);

                // A one-byte count, so at most 255 screens can be described.
                byte screenCount = byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENCOUNT];

                //显示屏数据总长度
                int totalScreenBytesLen = 0;
                for (int screenIndex = 0; screenIndex < screenCount; screenIndex++)
                {

                    int infoOffest = ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR + (screenIndex * 4);
                    // Each length slot is a 4-byte little-endian integer, and the loop adds them
                    // all up to validate the total size before any screen is parsed.
                    totalScreenBytesLen += (byteScreenInfo[infoOffest] + (byteScreenInfo[infoOffest + 1] << 8) + (byteScreenInfo[infoOffest + 2] << 16) + (byteScreenInfo[infoOffest + 3] << 24));
                }

                // The array must be exactly header + 4 x count + the sum of the record lengths.
                // Example: two records of 77 and 146 bytes need
                // SCREEN_HEADERINFO_SCREENLENINFOADDR + 8 + 223 bytes, and any extra or missing
                // byte fails.
                if (totalScreenBytesLen + screenCount * 4 + ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR != byteScreenInfo.Length)
                {
                    //获取屏体信息头失败，返回错误返回
                    OutPutDebugInfo("屏体信息数组的长度不正确");
                    return false;
                }

                //显示屏信息列表的起始位置
                int bytePos = ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR + (screenCount * 4);
                // The records start right after the length table.
                if (byteScreenInfo.Length < bytePos)
                {
                    //获取屏体信息头失败，返回错误返回
                    OutPutDebugInfo("信息长度不正确");
                    return false;
                }

                // The caller's list is cleared only after the size checks pass. A failure from
                // here on leaves it holding the screens parsed so far.
                screenInfo.Clear();

                for (byte screenIndex = 0; screenIndex < screenCount; screenIndex++)
                {
                    ILEDDisplayInfo tempScreenInfo = null;
                    int totalScreenLen = ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR + (screenIndex * 4);
                    // This record's declared length advances bytePos at the end of the loop. The
                    // cursor therefore follows the length table, not the number of bytes each
                    // branch actually reads.
                    int screenInfoLen = byteScreenInfo[totalScreenLen] + (byteScreenInfo[totalScreenLen + 1] << 8) + (byteScreenInfo[totalScreenLen + 2] << 16) + (byteScreenInfo[totalScreenLen + 3] << 24); ;

                    //信号接入情况:10 = 1显示屏类型 + 1显示屏虚拟连接方式 + 2横向位置（自左向右增长） + 2纵向位置（自上而下增长） + 2列数 + 2行数
                    //简单显示屏、标准显示屏、复杂显示屏的前面部分是一致的
                    if (!Enum.IsDefined(typeof(LEDDisplyType), (int)(byteScreenInfo[bytePos])))
                    {
                        // An unknown type byte stops the parse with false. Screens already added
                        // stay in the list.
                        return false;
                    }

                    LEDDisplyType displayType = (LEDDisplyType)Enum.Parse(typeof(LEDDisplyType), byteScreenInfo[bytePos].ToString());
                    // The stored type byte, not a class check, picks the layout:
                    // NatureDisplyScreen uses the simple record and SpecialDisplyScreen the
                    // standard one. Every other defined type is read as complex.
                    if (displayType == LEDDisplyType.NatureDisplyScreen)
                    {
                        //基本型显示屏
                        //获取基本的属性,紧跟在数组长度前的6个字节
                        VirtualModeType virualMode = (VirtualModeType)Enum.Parse(typeof(VirtualModeType), byteScreenInfo[bytePos + 1].ToString());
                        ushort X = (ushort)(byteScreenInfo[bytePos + 2] + (byteScreenInfo[bytePos + 3] << 8));
                        ushort Y = (ushort)(byteScreenInfo[bytePos + 4] + (byteScreenInfo[bytePos + 5] << 8));
                        byte senderIndex = byteScreenInfo[bytePos + 6];

                        //发送卡的列数
                        byte portCols = byteScreenInfo[bytePos + 7];
                        //发送卡的行数
                        byte portRows = byteScreenInfo[bytePos + 8];
                        //一个物理扫描板的列数
                        ushort scanBdCols = (ushort)(byteScreenInfo[bytePos + 9] + (byteScreenInfo[bytePos + 10] << 8));
                        //列数
                        ushort scanBdRows = (ushort)(byteScreenInfo[bytePos + 11] + (byteScreenInfo[bytePos + 12] << 8));
                        //一个物理扫描板的列数
                        ushort pixelColsInScanBd = (ushort)(byteScreenInfo[bytePos + 13] + (byteScreenInfo[bytePos + 14] << 8));
                        //一个物理扫描板的列数
                        ushort pixelRowsInScanBd = (ushort)(byteScreenInfo[bytePos + 15] + (byteScreenInfo[bytePos + 16] << 8));
                        // The port records follow the 17-byte simple header. They are read in the
                        // same column-outer, row-inner order the encoder wrote them.
                        int portScanBoardPos = bytePos + 17;
                        //获取每个发送卡端口的物理扫描板信息
                        List<SimpleLEDDisplayInfo.PortScanBoardInfo> portScanBoardInfoList = new List<SimpleLEDDisplayInfo.PortScanBoardInfo>();
                        for (int portIndexCol = 0; portIndexCol < portCols; portIndexCol++)
                        {
                            for (int portIndexRow = 0; portIndexRow < portRows; portIndexRow++)
                            {
                                SimpleLEDDisplayInfo.PortScanBoardInfo tempPsbInfo = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                                tempPsbInfo.ConnectType = (ScanBoardConnectType)byteScreenInfo[portScanBoardPos];
                                tempPsbInfo.PortIndex = byteScreenInfo[portScanBoardPos + 1];
                                tempPsbInfo.ScanBdBegColNo = (ushort)(byteScreenInfo[portScanBoardPos + 2] + (byteScreenInfo[portScanBoardPos + 3] << 8));
                                tempPsbInfo.ScanBdBegRowNo = (ushort)(byteScreenInfo[portScanBoardPos + 4] + (byteScreenInfo[portScanBoardPos + 5] << 8));
                                tempPsbInfo.ScanBdEndColNo = (ushort)(byteScreenInfo[portScanBoardPos + 6] + (byteScreenInfo[portScanBoardPos + 7] << 8));
                                tempPsbInfo.ScanBdEndRowNo = (ushort)(byteScreenInfo[portScanBoardPos + 8] + (byteScreenInfo[portScanBoardPos + 9] << 8));
                                portScanBoardPos += 10;

                                portScanBoardInfoList.Add(tempPsbInfo);
                            }
                        }

                        // The simple screen is built in one call from the decoded values and the
                        // port list.
                        SimpleLEDDisplayInfo tempSimpleScreenInfo = new SimpleLEDDisplayInfo(pixelColsInScanBd, pixelRowsInScanBd, scanBdCols, scanBdRows, portCols, portRows,
                                                                                senderIndex, X, Y, virualMode, portScanBoardInfoList);
                        tempScreenInfo = tempSimpleScreenInfo;
                        screenInfo.Add(tempScreenInfo);
                    }
                    else if (displayType == LEDDisplyType.SpecialDisplyScreen)
                    {
                        //kx455s系列标准
                        StandardLEDDisplayInfo tempStandardScreenInfo = new StandardLEDDisplayInfo();

                        //获取基本的属性,紧跟在型号后的6个字节
                        tempStandardScreenInfo.VirtualMode = (VirtualModeType)(int)byteScreenInfo[bytePos + 1];
                        tempStandardScreenInfo.X = (ushort)(byteScreenInfo[bytePos + 2] + (byteScreenInfo[bytePos + 3] << 8));
                        tempStandardScreenInfo.Y = (ushort)(byteScreenInfo[bytePos + 4] + (byteScreenInfo[bytePos + 5] << 8));
                        ushort ScanBdCols = (ushort)(byteScreenInfo[bytePos + 6] + (byteScreenInfo[bytePos + 7] << 8));
                        ushort ScanBdRows = (ushort)(byteScreenInfo[bytePos + 8] + (byteScreenInfo[bytePos + 9] << 8));
                        // The grid size must be set before the indexer below is used, because each
                        // cell object is fetched from the screen rather than created here.
                        tempStandardScreenInfo.SetScreenSbColsAndRows(ScanBdCols, ScanBdRows);
                        //获取DVI分区关联关系
                        byte[] dviOffsetData = new byte[16];
                        // The DVI offsets are read from bytes 10 to 25 of the whole array, the
                        // header area where ScreenInfoToArray1600 stored the first screen's
                        // offsets. Every standard screen decoded here therefore gets the same
                        // four-entry offset table.
                        Array.Copy(byteScreenInfo, 10, dviOffsetData, 0, 16);
                        Dictionary<int, Point> offset = GetDviOffset(dviOffsetData);
                        tempStandardScreenInfo.DVIOffest = offset;

                        int scanBdPos = bytePos + 10;
                        for (int colIndex = 0; colIndex < ScanBdCols; colIndex++)
                        {
                            for (int rowIndex = 0; rowIndex < ScanBdRows; rowIndex++)
                            {
                                ScanBoardRegionInfo tempSbInfo = tempStandardScreenInfo[colIndex, rowIndex];
                                tempSbInfo.SenderIndex = byteScreenInfo[scanBdPos];
                                tempSbInfo.PortIndex = byteScreenInfo[scanBdPos + 1];
                                tempSbInfo.ConnectIndex = (ushort)(byteScreenInfo[scanBdPos + 2] + (byteScreenInfo[scanBdPos + 3] << 8));
                                tempSbInfo.X = (ushort)(byteScreenInfo[scanBdPos + 4] + (byteScreenInfo[scanBdPos + 5] << 8));
                                tempSbInfo.Y = (ushort)(byteScreenInfo[scanBdPos + 6] + (byteScreenInfo[scanBdPos + 7] << 8));
                                tempSbInfo.XInPort = (ushort)(byteScreenInfo[scanBdPos + 8] + (byteScreenInfo[scanBdPos + 9] << 8));
                                tempSbInfo.YInPort = (ushort)(byteScreenInfo[scanBdPos + 10] + (byteScreenInfo[scanBdPos + 11] << 8));
                                tempSbInfo.Width = (ushort)(byteScreenInfo[scanBdPos + 12] + (byteScreenInfo[scanBdPos + 13] << 8));
                                tempSbInfo.Height = (ushort)(byteScreenInfo[scanBdPos + 14] + (byteScreenInfo[scanBdPos + 15] << 8));
                                // The 17th byte is the DVI port index, matching the 17-byte stride
                                // of the 1600 encoder.
                                tempSbInfo.DVIIndex = byteScreenInfo[scanBdPos + 16];

                                // Restores the in-screen grid position from the values the encoder
                                // copied into YInPort and XInPort.
                                tempSbInfo.RowIndexInScreen = tempSbInfo.YInPort;
                                tempSbInfo.ColIndexInScreen = tempSbInfo.XInPort;

                                scanBdPos += 17;
                            }
                        }
                        screenInfo.Add(tempStandardScreenInfo);
                    }
                    else
                    {
                        ComplexLEDDisplayInfo tempComplexScreenInfo = new ComplexLEDDisplayInfo();

                        tempComplexScreenInfo.VirtualMode = (VirtualModeType)(int)byteScreenInfo[bytePos + 1];
                        // A 4-byte little-endian region count, as written by the encoder.
                        int sbCount = byteScreenInfo[bytePos + 2] + (byteScreenInfo[bytePos + 3] << 8) + (byteScreenInfo[bytePos + 4] << 16) + (byteScreenInfo[bytePos + 5] << 24);
                        tempComplexScreenInfo.ScanBoardRegionInfoList.Clear();
                        int scanBdPos = bytePos + 6;

                        for (int sbIndex = 0; sbIndex < sbCount; sbIndex++)
                        {
                            ScanBoardRegionInfo tempSbInfo = new ScanBoardRegionInfo();

                            tempSbInfo.SenderIndex = byteScreenInfo[scanBdPos];
                            tempSbInfo.PortIndex = byteScreenInfo[scanBdPos + 1];
                            tempSbInfo.ConnectIndex = (ushort)(byteScreenInfo[scanBdPos + 2] + (byteScreenInfo[scanBdPos + 3] << 8));
                            tempSbInfo.X = (ushort)(byteScreenInfo[scanBdPos + 4] + (byteScreenInfo[scanBdPos + 5] << 8));
                            tempSbInfo.Y = (ushort)(byteScreenInfo[scanBdPos + 6] + (byteScreenInfo[scanBdPos + 7] << 8));
                            tempSbInfo.XInPort = (ushort)(byteScreenInfo[scanBdPos + 8] + (byteScreenInfo[scanBdPos + 9] << 8));
                            tempSbInfo.YInPort = (ushort)(byteScreenInfo[scanBdPos + 10] + (byteScreenInfo[scanBdPos + 11] << 8));
                            tempSbInfo.Width = (ushort)(byteScreenInfo[scanBdPos + 12] + (byteScreenInfo[scanBdPos + 13] << 8));
                            tempSbInfo.Height = (ushort)(byteScreenInfo[scanBdPos + 14] + (byteScreenInfo[scanBdPos + 15] << 8));

                            // Complex regions are 16 bytes with no DVI index byte, in both this
                            // decoder and the encoder.
                            scanBdPos += 16;
                            tempComplexScreenInfo.ScanBoardRegionInfoList.Add(tempSbInfo);
                        }

                        screenInfo.Add(tempComplexScreenInfo);
                    }

                    // The next record is found by adding the declared length. A record longer than
                    // what was read here is skipped over without error.
                    bytePos += screenInfoLen;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                // The exception text goes to OutPutDebugInfo, which discards it, so the caller
                // sees only false.
                OutPutDebugInfo(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 将字节数组转化成显示屏信息
        /// </summary>
        /// <param name="byteScreenInfo"></param>
        /// <param name="screenInfo"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public static bool ArrayToScreenInfo(byte[] byteScreenInfo, ref List<ILEDDisplayInfo> screenInfo, out ushort version)
        {
            // Dispatcher and legacy decoder. It checks the checksum and header, then either hands
            // off by version or parses the older layout itself.
            version = 0;
            try
            {
                //计算对应校验和
                ushort tempCRC = CaculateCRC(byteScreenInfo, ScreenInfoRelativeAddress.SCREEN_HEADERINFO_RESERVED, byteScreenInfo.Length - ScreenInfoRelativeAddress.SCREEN_HEADERINFO_RESERVED);
                // The same checksum test as ArrayToScreenInfo1600, repeated here because the
                // legacy path below needs it too.
                ushort temCRCGet = (ushort)(byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_CRC] +
                                (byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_CRC + 1] << 8));

                //检查校验和，核对是否一致，一致则继续 
                if (tempCRC != temCRCGet)
                {
                    OutPutDebugInfo("校验码错误");
                    return false;
                }

                if (screenInfo == null)
                {
                    screenInfo = new List<ILEDDisplayInfo>();
                }
                //没有获取到屏体信息头
                if (byteScreenInfo == null || byteScreenInfo.Length < ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR)
                {
                    //获取屏体信息头失败，返回错误返回
                    OutPutDebugInfo("信息头不正确");
                    return false;
                }

                //显示屏版本获取
                version = (ushort)((byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION + 1] << 8) + byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION]);
                // info_ver holds the same value as version, read low byte first.
                ushort info_ver = (ushort)(byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION] + (byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION + 1] << 8));
                // ScreenDataVer + 1 is the version ScreenInfoToArray1600 writes, so those arrays
                // go back through the matching static decoder. The checks already done are
                // repeated there.
                if (info_ver == ScreenInfoAccessor.ScreenDataVer + 1)
                {
                    //当版本为ScreenDataVer+1时，采用01版本结构拆解
                    return ArrayToScreenInfo1600(byteScreenInfo, ref screenInfo, out version);
                }

                // Arrays carrying ScreenDataNewVer + 1 go to the decoder of the class that
                // ScreenInfoToArray encodes with. That call does not set version, so it stays as
                // read above.
                if (info_ver == SoftWareSpaceAnalyser1600New.ScreenDataNewVer + 1)
                {
                    SoftWareSpaceAnalyser1600New softWareSpaceAnalyser1600New = new SoftWareSpaceAnalyser1600New();
                    return softWareSpaceAnalyser1600New.ArrayToScreenInfo(byteScreenInfo, ref screenInfo);
                }

                // Any other version is parsed below with the older layout, which matches
                // ArrayToScreenInfo1600 except for the standard screen records.
                byte screenCount = byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENCOUNT];

                //显示屏数据总长度
                int totalScreenBytesLen = 0;
                for (int screenIndex = 0; screenIndex < screenCount; screenIndex++)
                {

                    int infoOffest = ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR + (screenIndex * 4);
                    totalScreenBytesLen += (byteScreenInfo[infoOffest] + (byteScreenInfo[infoOffest + 1] << 8) + (byteScreenInfo[infoOffest + 2] << 16) + (byteScreenInfo[infoOffest + 3] << 24));
                }

                if (totalScreenBytesLen + screenCount * 4 + ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR != byteScreenInfo.Length)
                {
                    //获取屏体信息头失败，返回错误返回
                    OutPutDebugInfo("屏体信息数组的长度不正确");
                    return false;
                }

                //显示屏信息列表的起始位置
                int bytePos = ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR + (screenCount * 4);
                if (byteScreenInfo.Length < bytePos)
                {
                    //获取屏体信息头失败，返回错误返回
                    OutPutDebugInfo("信息长度不正确");
                    return false;
                }

                // Cleared only after the header and total-length checks pass.
                screenInfo.Clear();

                for (byte screenIndex = 0; screenIndex < screenCount; screenIndex++)
                {
                    ILEDDisplayInfo tempScreenInfo = null;
                    int totalScreenLen = ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR + (screenIndex * 4);
                    int screenInfoLen = byteScreenInfo[totalScreenLen] + (byteScreenInfo[totalScreenLen + 1] << 8) + (byteScreenInfo[totalScreenLen + 2] << 16) + (byteScreenInfo[totalScreenLen + 3] << 24); ;

                    //信号接入情况:10 = 1显示屏类型 + 1显示屏虚拟连接方式 + 2横向位置（自左向右增长） + 2纵向位置（自上而下增长） + 2列数 + 2行数
                    //简单显示屏、标准显示屏、复杂显示屏的前面部分是一致的
                    if (!Enum.IsDefined(typeof(LEDDisplyType), (int)(byteScreenInfo[bytePos])))
                    {
                        return false;
                    }

                    LEDDisplyType displayType = (LEDDisplyType)Enum.Parse(typeof(LEDDisplyType), byteScreenInfo[bytePos].ToString());
                    if (displayType == LEDDisplyType.NatureDisplyScreen)
                    {
                        //基本型显示屏
                        //获取基本的属性,紧跟在数组长度前的6个字节
                        VirtualModeType virualMode = (VirtualModeType)Enum.Parse(typeof(VirtualModeType), byteScreenInfo[bytePos + 1].ToString());
                        ushort X = (ushort)(byteScreenInfo[bytePos + 2] + (byteScreenInfo[bytePos + 3] << 8));
                        ushort Y = (ushort)(byteScreenInfo[bytePos + 4] + (byteScreenInfo[bytePos + 5] << 8));
                        byte senderIndex = byteScreenInfo[bytePos + 6];

                        //发送卡的列数
                        byte portCols = byteScreenInfo[bytePos + 7];
                        //发送卡的行数
                        byte portRows = byteScreenInfo[bytePos + 8];
                        //一个物理扫描板的列数
                        ushort scanBdCols = (ushort)(byteScreenInfo[bytePos + 9] + (byteScreenInfo[bytePos + 10] << 8));
                        //列数
                        ushort scanBdRows = (ushort)(byteScreenInfo[bytePos + 11] + (byteScreenInfo[bytePos + 12] << 8));
                        //一个物理扫描板的列数
                        ushort pixelColsInScanBd = (ushort)(byteScreenInfo[bytePos + 13] + (byteScreenInfo[bytePos + 14] << 8));
                        //一个物理扫描板的列数
                        ushort pixelRowsInScanBd = (ushort)(byteScreenInfo[bytePos + 15] + (byteScreenInfo[bytePos + 16] << 8));
                        int portScanBoardPos = bytePos + 17;
                        //获取每个发送卡端口的物理扫描板信息
                        List<SimpleLEDDisplayInfo.PortScanBoardInfo> portScanBoardInfoList = new List<SimpleLEDDisplayInfo.PortScanBoardInfo>();
                        for (int portIndexCol = 0; portIndexCol < portCols; portIndexCol++)
                        {
                            for (int portIndexRow = 0; portIndexRow < portRows; portIndexRow++)
                            {
                                SimpleLEDDisplayInfo.PortScanBoardInfo tempPsbInfo = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                                tempPsbInfo.ConnectType = (ScanBoardConnectType)byteScreenInfo[portScanBoardPos];
                                tempPsbInfo.PortIndex = byteScreenInfo[portScanBoardPos + 1];
                                tempPsbInfo.ScanBdBegColNo = (ushort)(byteScreenInfo[portScanBoardPos + 2] + (byteScreenInfo[portScanBoardPos + 3] << 8));
                                tempPsbInfo.ScanBdBegRowNo = (ushort)(byteScreenInfo[portScanBoardPos + 4] + (byteScreenInfo[portScanBoardPos + 5] << 8));
                                tempPsbInfo.ScanBdEndColNo = (ushort)(byteScreenInfo[portScanBoardPos + 6] + (byteScreenInfo[portScanBoardPos + 7] << 8));
                                tempPsbInfo.ScanBdEndRowNo = (ushort)(byteScreenInfo[portScanBoardPos + 8] + (byteScreenInfo[portScanBoardPos + 9] << 8));
                                portScanBoardPos += 10;

                                portScanBoardInfoList.Add(tempPsbInfo);
                            }
                        }

                        SimpleLEDDisplayInfo tempSimpleScreenInfo = new SimpleLEDDisplayInfo(pixelColsInScanBd, pixelRowsInScanBd, scanBdCols, scanBdRows, portCols, portRows,
                                                                                senderIndex, X, Y, virualMode, portScanBoardInfoList);
                        tempScreenInfo = tempSimpleScreenInfo;
                        screenInfo.Add(tempScreenInfo);
                    }
                    else if (displayType == LEDDisplyType.SpecialDisplyScreen)
                    {
                        //kx455s系列标准
                        StandardLEDDisplayInfo tempStandardScreenInfo = new StandardLEDDisplayInfo();

                        //获取基本的属性,紧跟在型号后的6个字节
                        tempStandardScreenInfo.VirtualMode = (VirtualModeType)(int)byteScreenInfo[bytePos + 1];
                        tempStandardScreenInfo.X = (ushort)(byteScreenInfo[bytePos + 2] + (byteScreenInfo[bytePos + 3] << 8));
                        tempStandardScreenInfo.Y = (ushort)(byteScreenInfo[bytePos + 4] + (byteScreenInfo[bytePos + 5] << 8));
                        ushort ScanBdCols = (ushort)(byteScreenInfo[bytePos + 6] + (byteScreenInfo[bytePos + 7] << 8));
                        ushort ScanBdRows = (ushort)(byteScreenInfo[bytePos + 8] + (byteScreenInfo[bytePos + 9] << 8));
                        tempStandardScreenInfo.SetScreenSbColsAndRows(ScanBdCols, ScanBdRows);
                        // In this layout standard screens get no DVI offset table, and each scan
                        // board record starts right after the 10-byte header.
                        int scanBdPos = bytePos + 10;

                        for (int colIndex = 0; colIndex < ScanBdCols; colIndex++)
                        {
                            for (int rowIndex = 0; rowIndex < ScanBdRows; rowIndex++)
                            {
                                ScanBoardRegionInfo tempSbInfo = tempStandardScreenInfo[colIndex, rowIndex];
                                tempSbInfo.SenderIndex = byteScreenInfo[scanBdPos];
                                tempSbInfo.PortIndex = byteScreenInfo[scanBdPos + 1];
                                tempSbInfo.ConnectIndex = (ushort)(byteScreenInfo[scanBdPos + 2] + (byteScreenInfo[scanBdPos + 3] << 8));
                                tempSbInfo.X = (ushort)(byteScreenInfo[scanBdPos + 4] + (byteScreenInfo[scanBdPos + 5] << 8));
                                tempSbInfo.Y = (ushort)(byteScreenInfo[scanBdPos + 6] + (byteScreenInfo[scanBdPos + 7] << 8));
                                tempSbInfo.XInPort = (ushort)(byteScreenInfo[scanBdPos + 8] + (byteScreenInfo[scanBdPos + 9] << 8));
                                tempSbInfo.YInPort = (ushort)(byteScreenInfo[scanBdPos + 10] + (byteScreenInfo[scanBdPos + 11] << 8));
                                tempSbInfo.Width = (ushort)(byteScreenInfo[scanBdPos + 12] + (byteScreenInfo[scanBdPos + 13] << 8));
                                tempSbInfo.Height = (ushort)(byteScreenInfo[scanBdPos + 14] + (byteScreenInfo[scanBdPos + 15] << 8));

                                // Grid positions are restored from YInPort and XInPort, as in
                                // ArrayToScreenInfo1600.
                                tempSbInfo.RowIndexInScreen = tempSbInfo.YInPort;
                                tempSbInfo.ColIndexInScreen = tempSbInfo.XInPort;

                                // Older standard records are 16 bytes with no DVI index. Reading a
                                // 1600-format array here would shift every board after the first.
                                scanBdPos += 16;
                            }
                        }
                        screenInfo.Add(tempStandardScreenInfo);
                    }
                    else
                    {
                        ComplexLEDDisplayInfo tempComplexScreenInfo = new ComplexLEDDisplayInfo();

                        tempComplexScreenInfo.VirtualMode = (VirtualModeType)(int)byteScreenInfo[bytePos + 1];
                        int sbCount = byteScreenInfo[bytePos + 2] + (byteScreenInfo[bytePos + 3] << 8) + (byteScreenInfo[bytePos + 4] << 16) + (byteScreenInfo[bytePos + 5] << 24);
                        tempComplexScreenInfo.ScanBoardRegionInfoList.Clear();
                        int scanBdPos = bytePos + 6;

                        for (int sbIndex = 0; sbIndex < sbCount; sbIndex++)
                        {
                            ScanBoardRegionInfo tempSbInfo = new ScanBoardRegionInfo();

                            tempSbInfo.SenderIndex = byteScreenInfo[scanBdPos];
                            tempSbInfo.PortIndex = byteScreenInfo[scanBdPos + 1];
                            tempSbInfo.ConnectIndex = (ushort)(byteScreenInfo[scanBdPos + 2] + (byteScreenInfo[scanBdPos + 3] << 8));
                            tempSbInfo.X = (ushort)(byteScreenInfo[scanBdPos + 4] + (byteScreenInfo[scanBdPos + 5] << 8));
                            tempSbInfo.Y = (ushort)(byteScreenInfo[scanBdPos + 6] + (byteScreenInfo[scanBdPos + 7] << 8));
                            tempSbInfo.XInPort = (ushort)(byteScreenInfo[scanBdPos + 8] + (byteScreenInfo[scanBdPos + 9] << 8));
                            tempSbInfo.YInPort = (ushort)(byteScreenInfo[scanBdPos + 10] + (byteScreenInfo[scanBdPos + 11] << 8));
                            tempSbInfo.Width = (ushort)(byteScreenInfo[scanBdPos + 12] + (byteScreenInfo[scanBdPos + 13] << 8));
                            tempSbInfo.Height = (ushort)(byteScreenInfo[scanBdPos + 14] + (byteScreenInfo[scanBdPos + 15] << 8));

                            scanBdPos += 16;
                            tempComplexScreenInfo.ScanBoardRegionInfoList.Add(tempSbInfo);
                        }

                        screenInfo.Add(tempComplexScreenInfo);
                    }

                    // As in ArrayToScreenInfo1600, the cursor follows the declared record length.
                    bytePos += screenInfoLen;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                OutPutDebugInfo(ex.ToString());
                return false;
            }
        }
        #endregion

        #region ScreenAdjustParams

        /// <summary>
        /// 将显示屏信息转化为字节数组
        /// </summary>
        /// <param name="screenInfo"></param>
        /// <returns></returns>
        private static bool ScreenAdjustParamsToArray(List<ILEDDisplayInfo> screenInfo, out byte[] byteAdjustInfo)
        {
            // screenInfo must be non-null, and each entry's ScrAdjustParams is read without a null
            // check.
            byteAdjustInfo = null;
            // One-byte count, matching the single byte at offset 132 read back by
            // ArrayToScreenAdjustParams.
            byte screenCount = (byte)screenInfo.Count;

            //屏体信息矫正参数头长度
            int headLen = 133 + screenCount * 40;
            //具体显示屏矫正参数数组
            byte[] headData = new byte[headLen];
            // Layout: version at 0 to 1, checksum at 2 to 3, bytes 4 to 131 zero, screen count at
            // 132, then one 40-byte record per screen from 133. Example: 2 screens give 133 + 80 =
            // 213 bytes.
            headData[0] = (byte)ScreenInfoAccessor.ScrAdjustParamsVer;
            headData[1] = (byte)(ScreenInfoAccessor.ScrAdjustParamsVer >> 8);
            // The screen count sits at a fixed offset 132, after a 128-byte zero area that still
            // counts toward the checksum.
            headData[132] = screenCount;

            int pos = 133;
            for (int i = 0; i < screenCount; i++)
            {
                // The enum values and scales are narrowed to single bytes, so only their low 8
                // bits are kept.
                headData[pos] = (byte)screenInfo[i].ScrAdjustParams.ScreenXZoomType;
                headData[pos + 1] = (byte)screenInfo[i].ScrAdjustParams.ScreenXScale;
                headData[pos + 2] = (byte)screenInfo[i].ScrAdjustParams.ScreenYZoomType;
                headData[pos + 3] = (byte)screenInfo[i].ScrAdjustParams.ScreenYScale;
                headData[pos + 4] = (byte)screenInfo[i].ScrAdjustParams.VirtualMap;
                // The name is stored as UTF-16 little-endian (Encoding.Unicode). Its 20-byte slot
                // holds 10 UTF-16 code units, longer names are cut at 20 bytes, and shorter ones
                // are padded with zeros.
                byte[] temArray = System.Text.Encoding.Unicode.GetBytes(screenInfo[i].ScrAdjustParams.ScreenName);
                int len = Math.Min(temArray.Length, 20);
                Array.Copy(temArray, 0, headData, pos + 5, len);
                // Bytes 26 to 39 of each record stay zero.
                headData[pos + 25] = screenInfo[i].ScrAdjustParams.ThreeD; //3D类型写入
                //序列化扩充区，预留用
                pos = pos + 40;
            }

            //计算CRC
            ushort crc = CaculateCRC(headData, 4, headData.Length - 4);
            // The checksum covers from byte 4 to the end and is written last, low byte first.
            headData[2] = (byte)(crc);
            headData[3] = (byte)(crc >> 8);

            byteAdjustInfo = headData;
            return true;
        }

        /// <summary>
        /// 将字节数组转化为显示屏矫正参数
        /// </summary>
        /// <param name="screenInfo"></param>
        /// <returns></returns>
        private static bool ArrayToScreenAdjustParams(byte[] byteAdjustInfo, ref List<ILEDDisplayInfo> screenInfo, out ushort version)
        {
            // Updates adjustment parameters on screens that already exist, so it must run after
            // the screen list has been decoded. ArrayToDviScreenInfo keeps this order.
            version = 0;
            //判断长度正确性
            if (byteAdjustInfo == null || byteAdjustInfo.Length < 133)
            {
                return false;
            }

            // The version is set before the checksum is checked, so it is filled in even when the
            // call then returns false.
            version = (ushort)((byteAdjustInfo[1] << 8) + byteAdjustInfo[0]);
            // The same byte-sum rule as the encoder: bytes 4 to end against the stored low/high
            // pair at 2 and 3.
            if (CaculateCRC(byteAdjustInfo, 4, byteAdjustInfo.Length - 4) != (byteAdjustInfo[3] << 8) + byteAdjustInfo[2])
            {
                OutPutDebugInfo("校验码错误");
                return false;
            }

            // Example: a count byte of 3 requires exactly 133 + 120 = 253 bytes.
            int screenCount = byteAdjustInfo[132];
            int length = 133 + screenCount * 40;

            //检查长度数据区的长度，核对是否一致，一致则继续 
            if (byteAdjustInfo.Length != length)
            {
                return false;
            }
            //检查是否与显示屏数量一致
            if (screenInfo.Count != screenCount)
            {
                // The block is rejected unless it has exactly one record per screen already in the
                // list. Nothing is written before all checks pass, so on failure the screens keep
                // their previous parameters.
                return false;
            }

            // Each pass reads one 40-byte record and then moves pos forward by 40.
            int pos = 133;
            // Version 1001 and below adds the loop index to every offset as well. Example: screen
            // 1 reads its X zoom type from 133 + 40 + 1 = 174. Version 1002 and up reads at pos
            // directly.
            if (version <= 1001)
            {
                for (int i = 0; i < screenCount; i++)
                {
                    // GetZoomType maps any byte that is not a defined ZoomType value to
                    // ZoomType.None instead of failing.
                    screenInfo[i].ScrAdjustParams.ScreenXZoomType = GetZoomType(byteAdjustInfo[pos + i]);    //版本小于1002时不会用到uint的进位标志
                    screenInfo[i].ScrAdjustParams.ScreenXScale = byteAdjustInfo[pos + i + 1];
                    screenInfo[i].ScrAdjustParams.ScreenYZoomType = GetZoomType(byteAdjustInfo[pos + i + 2]);
                    screenInfo[i].ScrAdjustParams.ScreenYScale = byteAdjustInfo[pos + i + 3];
                    screenInfo[i].ScrAdjustParams.VirtualMap = byteAdjustInfo[pos + i + 4];
                    // The 20-byte name slot is decoded as UTF-16 and trailing zero padding is
                    // removed. Example: "AB" stored as 41 00 42 00 followed by zeros comes back as
                    // "AB".
                    screenInfo[i].ScrAdjustParams.ScreenName = System.Text.Encoding.Unicode.GetString(byteAdjustInfo, pos + i + 5, 20).TrimEnd('\0');
                    screenInfo[i].ScrAdjustParams.ThreeD = byteAdjustInfo[pos + i + 25];
                    //序列化扩充区，预留用
                    pos = pos + 40;
                }
            }
            else
            {
                for (int i = 0; i < screenCount; i++)
                {
                    screenInfo[i].ScrAdjustParams.ScreenXZoomType = GetZoomType(byteAdjustInfo[pos]);    //从版本1002起，缩放Zoom类型才有进位标志FF
                    screenInfo[i].ScrAdjustParams.ScreenXScale = byteAdjustInfo[pos + 1];
                    screenInfo[i].ScrAdjustParams.ScreenYZoomType = GetZoomType(byteAdjustInfo[pos + 2]);
                    screenInfo[i].ScrAdjustParams.ScreenYScale = byteAdjustInfo[pos + 3];
                    screenInfo[i].ScrAdjustParams.VirtualMap = byteAdjustInfo[pos + 4];
                    screenInfo[i].ScrAdjustParams.ScreenName = System.Text.Encoding.Unicode.GetString(byteAdjustInfo, pos + 5, 20).TrimEnd('\0');
                    screenInfo[i].ScrAdjustParams.ThreeD = byteAdjustInfo[pos + 25];
                    //序列化扩充区，预留用
                    pos = pos + 40;
                }
            }


            return true;
        }
        #endregion

        /// <summary>
        /// 全部信息转化为字节数组
        /// </summary>
        /// <param name="dviInfo"></param>
        /// <param name="screenInfo"></param>
        /// <param name="modulationInfo"></param>
        /// <param name="byteAllInfo"></param>
        /// <returns></returns>
        public static bool DviScreenInfoToArray(GraphicsDVIPortInfo dviInfo, List<ILEDDisplayInfo> screenInfo, List<SenderModulationInfo> modulationInfo, out byte[] byteAllInfo)
        {
            // The output stays null on every early failure.
            byteAllInfo = null;

            //各模块的信息
            byte[] dviData;
            byte[] scrData;
            byte[] adjustData;

            //全部信息头
            byte[] data = new byte[ScreenInfoAccessor.FileHeaderInfoLen];

            //起始标识
            byte[] flag = Encoding.ASCII.GetBytes("DSCI");
            // Header layout in the FileHeaderInfoLen-byte block: "DSCI" at 0 to 3, checksum at 4
            // to 5, DVI length at 6 to 9, screen length at 10 to 13, adjustment length at 14 to
            // 15. The remaining bytes stay zero.
            Array.Copy(flag, 0, data, 0, flag.Length);

            //转换DVI信息
            if (!DviInfoToArray(dviInfo, out dviData))
            {
                // The three sections are encoded before any length is written, and any failure
                // aborts the whole file.
                return false;
            }
            //转换显示屏信息
            if (!ScreenInfoToArray(screenInfo, out scrData))
            {
                return false;
            }
            //转换显示屏矫正参数
            if (!ScreenAdjustParamsToArray(screenInfo, out adjustData))
            {
                return false;
            }
            //DVI信息长度 4Byte
            data[6] = (byte)(dviData.Length);
            data[7] = (byte)(dviData.Length >> 8);
            data[8] = (byte)(dviData.Length >> 16);
            data[9] = (byte)(dviData.Length >> 24);
            //显示屏信息长度 4Byte
            data[10] = (byte)(scrData.Length);
            data[11] = (byte)(scrData.Length >> 8);
            data[12] = (byte)(scrData.Length >> 16);
            data[13] = (byte)(scrData.Length >> 24);
            //显示屏矫正参数长度 2Byte
            data[14] = (byte)(adjustData.Length);
            // The adjustment length has only 2 bytes. The largest block, 255 screens, is 133 +
            // 10200 = 10333 bytes and fits.
            data[15] = (byte)(adjustData.Length >> 8);

            //拼接全部数据
            int pos = 0;
            // Sections are joined in the fixed order header, DVI, screens, adjustments.
            // ArrayToDviScreenInfo reads them back by adding the stored lengths in that order.
            byte[] temp = new byte[(data.Length + dviData.Length + scrData.Length + adjustData.Length)];
            Array.Copy(data, 0, temp, pos, data.Length);
            pos += data.Length;
            Array.Copy(dviData, 0, temp, pos, dviData.Length);
            pos += dviData.Length;
            Array.Copy(scrData, 0, temp, pos, scrData.Length);
            pos += scrData.Length;
            Array.Copy(adjustData, 0, temp, pos, adjustData.Length);

            //计算校验 2Byte
            ushort crc = CaculateCRC(temp, 6, data.Length + dviData.Length + scrData.Length - 6);
            // The file checksum is the byte sum from offset 6 through the end of the screen
            // section. It covers the length fields, DVI and screen data but not the adjustment
            // block, which has its own sum.
            temp[4] = (byte)(crc);
            temp[5] = (byte)(crc >> 8);

            // modulationInfo must be non-null. An empty list adds nothing, so the file ends after
            // the adjustment block.
            if (modulationInfo.Count > 0)
            {
                byte[] sendModulationData;
                // The modulation block is appended after the checksummed region and relies on its
                // own flag and checksum. Its return value is not checked.
                SenderModulationInfoToArray(modulationInfo, out sendModulationData);
                byteAllInfo = new byte[sendModulationData.Length + temp.Length];
                Array.Copy(temp, 0, byteAllInfo, 0, temp.Length);
                Array.Copy(sendModulationData, 0, byteAllInfo, temp.Length, sendModulationData.Length);
            }
            else
            {
                byteAllInfo = temp;
            }
            return true;
        }

        /// <summary>
        /// 将字节数组 转化成DVI和显示屏信息
        /// </summary>
        /// <param name="byteInfo"></param>
        /// <param name="dviInfo"></param>
        /// <param name="dviVersion"></param>
        /// <param name="screenInfo"></param>
        /// <param name="screenVersion"></param>
        /// <returns></returns>
        public static bool ArrayToDviScreenInfo(byte[] byteInfo, ref GraphicsDVIPortInfo dviInfo, out ushort dviVersion, ref List<ILEDDisplayInfo> screenInfo, out ushort screenVersion)
        {
            // Parses the same file but discards any modulation data by handing the full overload a
            // throwaway list.
            List<SenderModulationInfo> modulationInfoTemp = new List<SenderModulationInfo>();
            ushort modulationInfoVersion;
            return ArrayToDviScreenInfo(byteInfo, ref dviInfo, out dviVersion, ref screenInfo, out screenVersion, ref modulationInfoTemp, out modulationInfoVersion);
        }

        /// <summary>
        /// 将字节数组 转化成DVI和显示屏信息
        /// 包含基本信息和额外信息
        /// </summary>
        /// <param name="byteInfo"></param>
        /// <param name="dviInfo"></param>
        /// <param name="dviVersion"></param>
        /// <param name="screenInfo"></param>
        /// <param name="screenVersion"></param>
        /// <returns></returns>
        public static bool ArrayToDviScreenInfo(byte[] byteInfo, ref GraphicsDVIPortInfo dviInfo, out ushort dviVersion, ref List<ILEDDisplayInfo> screenInfo, out ushort screenVersion,
                                                ref List<SenderModulationInfo> modulationInfo, out ushort modulationInfoVersion)
        {
            // Every version output is zeroed first, so the out values are defined on every return
            // path.
            dviVersion = 0;
            screenVersion = 0;
            modulationInfoVersion = 0;
            int modulationInfoPos = 0;
            ushort adjustParamsVersion = 0;

            //共54个字节，否则返回错误
            if (byteInfo.Length < ScreenInfoAccessor.FileHeaderInfoLen)
            {
                // Anything shorter than the fixed header is rejected. The existing comment puts
                // that header at 54 bytes.
                return false;
            }

            //检查起始标识（flag校验）
            byte[] flag = new byte[4];
            // The first four bytes must read "DSCI" in ASCII, the marker DviScreenInfoToArray
            // writes.
            Array.Copy(byteInfo, 0, flag, 0, flag.Length);
            if (Encoding.ASCII.GetString(flag) != "DSCI")
            {
                return false;
            }

            //获取数组中各模块的信息长度
            byte[] dataInfo = new byte[ScreenInfoAccessor.FileHeaderInfoLen];
            Array.Copy(byteInfo, 0, dataInfo, 0, dataInfo.Length);
            // The section lengths are rebuilt from little-endian bytes. The checks below require
            // the array to reach the end of each section before its data is used.
            int dviLen = (dataInfo[9] << 24) + (dataInfo[8] << 16) + (dataInfo[7] << 8) + (dataInfo[6]);
            if (byteInfo.Length < ScreenInfoAccessor.FileHeaderInfoLen + dviLen)
            {
                OutPutDebugInfo("DVI信息长度不正确！");
                return false;
            }
            int scrLen = (dataInfo[13] << 24) + (dataInfo[12] << 16) + (dataInfo[11] << 8) + (dataInfo[10]);
            // This check and the modulation offset below use the literal 54 where other lines use
            // FileHeaderInfoLen, so the two must agree.
            if (byteInfo.Length < 54 + dviLen + scrLen)
            {
                OutPutDebugInfo("显示屏信息长度不正确！");
                return false;
            }

            //计算对应校验和
            ushort tempCRC = CaculateCRC(byteInfo, 6, ScreenInfoAccessor.FileHeaderInfoLen + dviLen + scrLen - 6);
            // The checksum covers the same span as the encoder: from offset 6 up to the end of the
            // screen section.
            ushort temCRCGet = (ushort)((byteInfo[5] << 8) + (byteInfo[4]));

            //检查校验和,并返回错误
            if (tempCRC != temCRCGet)
            {
                OutPutDebugInfo("校验码错误");
                return false;
            }

            //获取DVI信息
            byte[] dvi = new byte[dviLen];
            // The DVI section is copied into its own array because ArrayToDviInfo reads at fixed
            // offsets from zero.
            Array.Copy(byteInfo, ScreenInfoAccessor.FileHeaderInfoLen, dvi, 0, dviLen);
            // A DVI decode failure stops here, before the screen list is touched.
            if (!ArrayToDviInfo(dvi, ref dviInfo, out dviVersion))
            {
                OutPutDebugInfo("DVI信息获取失败！");
                return false;
            }

            //获取显示屏信息
            byte[] scr = new byte[scrLen];
            Array.Copy(byteInfo, ScreenInfoAccessor.FileHeaderInfoLen + dviLen, scr, 0, scr.Length);
            // screenInfo is passed by ref, so ArrayToScreenInfo can replace a null list with a new
            // one visible to the caller.
            if (!ArrayToScreenInfo(scr, ref screenInfo, out screenVersion))
            {
                OutPutDebugInfo("显示屏信息获取失败！");
                return false;
            }

            //获取矫正参数信息
            int adjustLen = (dataInfo[15] << 8) + (dataInfo[14]);
            // A zero adjustment length is allowed and simply skips the step.
            if (byteInfo.Length < ScreenInfoAccessor.FileHeaderInfoLen + dviLen + scrLen + adjustLen)
            {
                OutPutDebugInfo("矫正参数信息长度不正确！");
                return false;
            }
            if (adjustLen != 0)
            {
                byte[] adjust = new byte[adjustLen];
                Array.Copy(byteInfo, ScreenInfoAccessor.FileHeaderInfoLen + dviLen + scrLen, adjust, 0, adjustLen);
                // Applied after the screens exist. The return value is ignored, so a rejected
                // adjustment block leaves the parameters as the screen decoder set them and the
                // call still succeeds.
                ArrayToScreenAdjustParams(adjust, ref screenInfo, out adjustParamsVersion);
            }

            //获取额外信息
            //输出数据缓冲
            modulationInfoPos = dviLen + 54 + scrLen + adjustLen; //额外信息的起始位置
            // Modulation data is parsed only when more than 11 bytes follow the adjustment block.
            // Example: 12 trailing bytes are handed on and 11 are ignored.
            if (modulationInfoPos + 11 < byteInfo.Length)  //额外信息数组最小为11
            {
                byte[] byteMoudlationInfo = new byte[byteInfo.Length - modulationInfoPos];
                Array.Copy(byteInfo, modulationInfoPos, byteMoudlationInfo, 0, byteInfo.Length - modulationInfoPos);
                // Its result is ignored too. A rejected block leaves modulationInfo unchanged,
                // since the decoder clears the list only after its checks pass.
                ArrayToSenderModulationInfo(byteMoudlationInfo, ref modulationInfo, out modulationInfoVersion);
            }
            return true;
        }
        #endregion

        #region 功能信息

        #region Redundance

        /// <summary>
        /// 发送卡级联备份信息转化为数组
        /// </summary>
        /// <param name="reduInfoList"></param>
        /// <param name="byteReduInfo"></param>
        /// <returns></returns>
        public static bool SenderRedundancyInfoToArray(List<SenderRedundancyInfo> reduInfoList, out byte[] byteReduInfo)
        {
            // A null list fails, while an empty list yields a 10-byte header with no records.
            byteReduInfo = null;
            if (reduInfoList == null)
            {
                return false;
            }

            //计算输出缓冲区大小
            int lenght = 16 * reduInfoList.Count;
            // Example: 3 records give a data length of 48 and a buffer of 58 bytes.
            int len = 10 + lenght;

            //分配内存区 + 校验和
            byteReduInfo = new byte[len];

            //填充输入数据
            byte[] flag = Encoding.ASCII.GetBytes(RedundancyInfoAccessor.ReduFlag);
            // ReduFlag's ASCII bytes start the block. The decoder compares only the first four
            // bytes with ReduFlag, so a round trip needs a four-character flag.
            Array.Copy(flag, 0, byteReduInfo, 0, flag.Length);
            byteReduInfo[4] = (byte)RedundancyInfoAccessor.ReduDataVer; // version
            byteReduInfo[5] = (byte)(RedundancyInfoAccessor.ReduDataVer >> 8); // version
            // The data length goes into bytes 8 and 9, so it can hold at most 65535, which is 4095
            // records.
            byteReduInfo[8] = (byte)(lenght);
            byteReduInfo[9] = (byte)(lenght >> 8);

            //数据从第10个字节开始，一个记录占用16个字节，记录格式为：主(DVI端口号+发送卡号) + 从(DVI端口号+发送卡号)
            int pos = 10;
            int temppos = 0;
            for (int i = 0; i < reduInfoList.Count; i++)
            {
                // Each record is 16 bytes: master sender at +0, master port at +4, slave sender at
                // +8 and slave port at +12. The bytes in between stay zero.
                temppos = pos + (16 * i);
                byteReduInfo[temppos] = reduInfoList[i].MasterSenderIndex;
                //[temppos + 1], [temppos + 2], [temppos + 3]预留未用
                byteReduInfo[temppos + 4] = reduInfoList[i].MasterPortIndex;
                //[temppos + 5], [temppos + 6], [temppos + 7]预留未用
                byteReduInfo[temppos + 8] = reduInfoList[i].SlaveSenderIndex;
                //[temppos + 9], [temppos + 10], [temppos + 11]预留未用
                byteReduInfo[temppos + 12] = reduInfoList[i].SlavePortIndex;
                //[temppos + 13], [temppos + 14], [temppos + 15]预留未用
            }

            // The checksum starts at byte 8, so it covers the length field and the records but not
            // the flag or version.
            ushort checksum = CaculateCRC(byteReduInfo, 8, byteReduInfo.Length - 8);
            byteReduInfo[6] = (byte)(checksum);
            byteReduInfo[7] = (byte)(checksum >> 8);
            return true;

        }

        /// <summary>
        /// 数组转化成发送卡级联备份信息列表
        /// </summary>
        /// <param name="byteReduInfo"></param>
        /// <param name="reduInfoList"></param>
        /// <param name="reduVersion"></param>
        /// <returns></returns>
        public static bool ArrayToSenderRedundanceInfo(byte[] byteReduInfo, ref List<SenderRedundancyInfo> reduInfoList, out ushort reduVersion)
        {
            // reduInfoList must be non-null, since it is cleared below without a check.
            reduVersion = 0;

            //判断长度正确性
            if (byteReduInfo == null || byteReduInfo.Length < 10)
            {
                return false;
            }

            //检查起始标识（flag校验）
            byte[] flag = new byte[4];
            Array.Copy(byteReduInfo, 0, flag, 0, flag.Length);
            // The flag and then the checksum must both match before the list is changed.
            if (Encoding.ASCII.GetString(flag) != RedundancyInfoAccessor.ReduFlag)
            {
                return false;
            }
            //获取版本信息
            reduVersion = (ushort)((byteReduInfo[5] << 8) + byteReduInfo[4]);

            //计算对应校验和
            ushort tempCRC = CaculateCRC(byteReduInfo, 8, byteReduInfo.Length - 8);
            ushort temCRCGet = (ushort)((byteReduInfo[7] << 8) + byteReduInfo[6]);

            //检查校验和,并返回错误
            if (tempCRC != temCRCGet)
            {
                OutPutDebugInfo("校验码错误");
                return false;
            }

            //解析数据,数据从10开始，一个记录占用16个字节，记录格式为：主(DVI端口号+发送卡号) + 从(DVI端口号+发送卡号)
            int reduNum = (ushort)((byteReduInfo[9] << 8) + byteReduInfo[8]) / 16;
            // The record count comes from the stored data length divided by 16, rounding down.
            // Example: a length of 40 gives 2 records.
            int pos = 10;
            // Existing entries are dropped only after validation succeeds.
            reduInfoList.Clear();
            for (int i = 0; i < reduNum; i++)
            {
                // Only the four data bytes of each record are read, and the zero padding between
                // them is skipped.
                SenderRedundancyInfo tempInfo =
                    new SenderRedundancyInfo(byteReduInfo[pos], byteReduInfo[pos + 4], byteReduInfo[pos + 8], byteReduInfo[pos + 12]);
                reduInfoList.Add(tempInfo);
                pos += 16;
            }
            return true;
        }

        #endregion

        #region SenderModulationInfo

        /// <summary>
        /// 发送卡端口调制模式信息转化为数组
        /// </summary>
        /// <param name="modulationInfo"></param>
        /// <returns></returns>
        public static bool SenderModulationInfoToArray(List<SenderModulationInfo> modulationInfo, out byte[] bytemodulationInfo)
        {
            // The output is left null when the input list is null.
            bytemodulationInfo = null;

            if (modulationInfo == null)
            {
                return false;
            }
            //计算数据缓冲区大小
            int modulationInfoDataLenght = 0;
            // The size is 128 bytes per sender plus 128 per port, counted from PortIndex. The mode
            // lists are expected to have no more entries than PortIndex.
            GetBytesDataLenght(modulationInfo, ref modulationInfoDataLenght);

            //分配内存区 + 校验和
            int arrayLen = 256 + modulationInfoDataLenght;
            // A 256-byte header comes before the per-sender slots. Example: two senders with 4 and
            // 2 ports need 256 + 640 + 384 = 1280 bytes.
            bytemodulationInfo = new byte[arrayLen];

            //填充输入数据
            byte[] flag = Encoding.ASCII.GetBytes(SenderModulationInfoAccessor.SenderModulationFlag);
            Array.Copy(flag, 0, bytemodulationInfo, 0, flag.Length);
            bytemodulationInfo[4] = (byte)SenderModulationInfoAccessor.SenderModulationDataVer; // version
            bytemodulationInfo[5] = (byte)(SenderModulationInfoAccessor.SenderModulationDataVer >> 8); // version
            // Only the low 16 bits of the data length are stored. The checksum, however, covers
            // the whole buffer.
            bytemodulationInfo[8] = (byte)(modulationInfoDataLenght);
            bytemodulationInfo[9] = (byte)(modulationInfoDataLenght >> 8);
            // The sender count is one byte. Senders are identified only by their order, which the
            // decoder turns back into SenderIndex.
            bytemodulationInfo[10] = (byte)(modulationInfo.Count);

            //数据从第256个字节开始，每一项占用128个字节，记录格式为：发送端口数量 + 模式(每个发送端口一项)
            int pos = 256;
            for (int i = 0; i < modulationInfo.Count; i++)
            {
                //数据包含发送端口数量
                bytemodulationInfo[pos] = modulationInfo[i].PortIndex;
                // Each value sits alone at the start of its own 128-byte slot, and the rest of the
                // slot stays zero.
                pos += 128;
                //数据包含改发送卡的模型
                for (int j = 0; j < modulationInfo[i].ModulationModeTypeInfoList.Count; j++)
                {
                    // The mode enum is narrowed to one byte per port.
                    bytemodulationInfo[pos] = (byte)(modulationInfo[i].ModulationModeTypeInfoList[j]);
                    //数据预留未用
                    pos += 128;
                }
            }

            // The checksum is the byte sum from offset 8 to the end, including all the zero
            // padding, and is written low byte first into bytes 6 and 7.
            ushort checksum = CaculateCRC(bytemodulationInfo, 8, bytemodulationInfo.Length - 8);
            bytemodulationInfo[6] = (byte)(checksum);
            bytemodulationInfo[7] = (byte)(checksum >> 8);
            return true;

        }

        /// <summary>
        /// 数组转化成发送卡调制模式信息列表
        /// </summary>
        /// <param name="byteModulationInfo"></param>
        /// <param name="modulationInfo"></param>
        /// <returns></returns>
        public static bool ArrayToSenderModulationInfo(byte[] byteModulationInfo, ref List<SenderModulationInfo> modulationInfo, out ushort modulationInfoVersion)
        {
            // modulationInfo must be non-null. It is cleared once the flag and checksum have
            // passed.
            modulationInfoVersion = 0;

            //判断长度正确性
            if (byteModulationInfo == null || byteModulationInfo.Length < 11)
            {
                return false;
            }
            //检查起始标识（flag校验）
            byte[] flag = new byte[4];
            Array.Copy(byteModulationInfo, 0, flag, 0, flag.Length);
            // Arrays that fail the flag or checksum test return false, with the version already
            // set but the list unchanged.
            if (Encoding.ASCII.GetString(flag) != SenderModulationInfoAccessor.SenderModulationFlag)
            {
                return false;
            }
            //获取版本信息
            modulationInfoVersion = (ushort)((byteModulationInfo[5] << 8) + byteModulationInfo[4]);

            //计算对应校验和
            ushort tempCRC = CaculateCRC(byteModulationInfo, 8, byteModulationInfo.Length - 8);
            ushort temCRCGet = (ushort)((byteModulationInfo[7] << 8) + byteModulationInfo[6]);

            //检查校验和,并返回错误
            if (tempCRC != temCRCGet)
            {
                OutPutDebugInfo("校验码错误");
                return false;
            }

            // 发送卡个数
            int senderCount = byteModulationInfo[10];

            //解析数据,数据从256开始，每一项占用128个字节，记录格式为：发送端口数量 + 模式(每个发送端口一项)
            int pos = 256;
            modulationInfo.Clear();
            SenderModulationInfo tempModulationInfo = null;
            // Sender records are read in order from offset 256, each taking 128 bytes plus 128
            // bytes per port.
            for (int i = 0; i < senderCount; i++)
            {
                tempModulationInfo = new SenderModulationInfo();
                // The sender index is not stored in the data. It is the record's position in the
                // block.
                tempModulationInfo.SenderIndex = (byte)(i);
                tempModulationInfo.ModulationModeTypeInfoList = new List<ModulationModeType>();
                // 端口数量
                tempModulationInfo.PortIndex = byteModulationInfo[pos];
                // 端口数量后的内容保留，暂时用不到，直接跳过
                pos += 128;
                // One mode byte is read per port, each from the start of its own 128-byte slot.
                for (int j = 0; j < tempModulationInfo.PortIndex; j++)
                {
                    int modelType = byteModulationInfo[pos];
                    switch (modelType)
                    {
                        case (int)ModulationModeType.NoDistributor:
                            tempModulationInfo.ModulationModeTypeInfoList.Add(ModulationModeType.NoDistributor);
                            break;
                        case (int)ModulationModeType.UseGammaModulationMode:
                            tempModulationInfo.ModulationModeTypeInfoList.Add(ModulationModeType.UseGammaModulationMode);
                            // Either modulation mode marks the sender as using a distributor,
                            // while NoDistributor leaves the flag unchanged.
                            if (!tempModulationInfo.IsUseDistributor)
                            {
                                tempModulationInfo.IsUseDistributor = true;
                            }
                            break;
                        case (int)ModulationModeType.UseNoneGammaModulationMode:
                            tempModulationInfo.ModulationModeTypeInfoList.Add(ModulationModeType.UseNoneGammaModulationMode);
                            if (!tempModulationInfo.IsUseDistributor)
                            {
                                tempModulationInfo.IsUseDistributor = true;
                            }
                            break;
                        // Byte values outside the known modes become ModulationModeType.Unknown,
                        // so each port still gets one list entry.
                        default:
                            tempModulationInfo.ModulationModeTypeInfoList.Add(ModulationModeType.Unknown);
                            break;
                    }
                    pos += 128;
                }
                if (tempModulationInfo.PortIndex > tempModulationInfo.ModulationModeTypeInfoList.Count)
                {
                    tempModulationInfo.IsUseDistributor = false;
                    tempModulationInfo.ModulationModeTypeInfoList.Clear();
                }
                // Senders are added in the order found, so the list index matches the SenderIndex
                // set above.
                modulationInfo.Add(tempModulationInfo);
            }
            return true;
        }

        /// <summary>
        /// 获取发送卡调制模式数据数组的数组长度
        /// </summary>
        /// <param name="modulationInfo"></param>
        /// <param name="dataLenght"></param>
        private static void GetBytesDataLenght(List<SenderModulationInfo> modulationInfo, ref int dataLenght)
        {
            // Adds to dataLenght instead of resetting it, so the caller must pass it in as zero.
            SenderModulationInfo tempModulationInfo = null;
            for (int i = 0; i < modulationInfo.Count; i++)
            {
                tempModulationInfo = modulationInfo[i];
                //发送端口数量 + 模式(每个发送端口一项)
                dataLenght += tempModulationInfo.PortIndex * 128 + 128;
            }
        }
        #endregion

        #endregion

        #region 辅助函数
        /// <summary>
        /// 改写log
        /// </summary>
        /// <param name="info"></param>
        static void OutPutDebugInfo(string info)
        {
        }

        /// <summary>
        /// 计算校验和
        /// </summary>
        /// <param name="array">目标数组</param>
        /// <param name="offset">位置偏移</param>
        /// <param name="count">参与计算的数量</param>
        /// <returns></returns>
        static private ushort CaculateCRC(byte[] array, int offset, int count)
        {
            // A plain 16-bit sum of bytes, not a polynomial CRC. Example: the bytes 200 and 100
            // give 300.
            ushort crc = 0;

            //检查：如果offset和count超出数组长度，直接返回0
            if (offset + count > array.Length)
            {
                // A range that runs past the end of the array returns 0 without summing. A stored
                // checksum of 0 would then still match.
                return crc; ;
            }
            for (int i = 0; i < count; i++)
            {
                // ushort addition wraps modulo 65536. Example: a running total of 70000 is kept as
                // 4464.
                crc += array[offset + i];
            }
            return crc;
        }

        /// <summary>
        /// 将数据转化为缩放类型
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static ZoomType GetZoomType(int data)
        {
            // ZoomType.None is the fallback for any value that is not a defined member.
            ZoomType t = ZoomType.None;
            if (Enum.IsDefined(typeof(ZoomType), data))
            {
                // Enum.Parse on the decimal string of a defined value yields that same member, as
                // a direct cast would.
                t = (ZoomType)Enum.Parse(typeof(ZoomType), data.ToString());
            }
            return t;
        }
        #endregion
    }
}

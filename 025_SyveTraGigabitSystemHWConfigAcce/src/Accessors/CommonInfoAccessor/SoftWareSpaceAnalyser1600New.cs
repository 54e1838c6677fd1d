/*
 * Converts a list of LED screen descriptions to and from the flat byte block kept in a
 * controller's software area, and carries per-screen DVI offsets in a JSON extension appended
 * after the screen records. ScreenInfoToArray1600 writes a header (version, screen count, a
 * four-byte length per screen, and the extension's start address at byte 28), then one record per
 * screen, then the extension as a two-byte length plus UTF-8 JSON, and finally an additive
 * checksum over the result. ArrayToScreenInfo verifies that checksum, reads the extension through
 * GetDVIExtends and GetDVI1600Infos, and rebuilds each screen from its type byte, stepping from
 * record to record by the stored lengths. Both directions must agree on each type's field layout,
 * and the nth StandardLEDDisplayInfo written is paired with the nth JSON entry read back.
 */
using Newtonsoft.Json;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    /// <summary>
    /// V10新结构软件区域(本质相对软件区域结构，做了拓展)
    /// </summary>
    internal class SoftWareSpaceAnalyser1600New
    {

        /// <summary>
        /// Base version value. The writer stores this value plus one in the header's two version
        /// bytes, low byte first.
        /// </summary>
        internal static readonly ushort ScreenDataNewVer = 0x03ED;
        /// <summary>
        /// Byte offset inside the header where the writer puts the four-byte start address of the
        /// DVI JSON extension, and where GetDVIExtends reads it back.
        /// </summary>
        internal static readonly ushort StartAddressIndex = 28;
        /// <summary>
        /// Width of that address. It is written and read as a UInt32 through BitConverter, so it
        /// follows the host byte order.
        /// </summary>
        internal static readonly byte StartAddressLength = 4;

        #region 序列化
        /// <summary>
        /// 将ScreenInfo转为数据存放在控制器的字节数组
        /// 按如下顺序:  头信息 => 存放屏大小的数组 => 一个一个的屏
        /// 头信息为: 版本号 + 屏的个数
        /// 1.在保存时点击保存调用 点发送屏幕调用的时候调用
        /// </summary>
        /// <param name="screenInfo"></param>
        /// <param name="byteScreenInfo"></param>
        /// <returns></returns>
        public bool ScreenInfoToArray1600(List<ILEDDisplayInfo> screenInfo, out byte[] byteScreenInfo)
        {
            // The out parameter is assigned first. The method then either returns true with the
            // full block or lets an exception escape, for example from screenInfo.Count on a null
            // list, from screenInfo[0] on an empty list, or from the cast in the last branch.
            byteScreenInfo = null;
            // 1屏有几个 int
            byte screenCount = (byte)screenInfo.Count;

            // start walks the per-screen length table. Each screen advances it by four bytes, so
            // once the loop ends, start is where the screen records would begin.
            int start = ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR;

            // Header plus length table, e.g. three screens give
            // SCREEN_HEADERINFO_SCREENLENINFOADDR + 12 bytes. The count is cast to a byte, so a
            // list of 256 screens would be stored and looped as 0.
            byte[] byteRet = new byte[start + screenCount * 4];
            // The version is stored little-endian as ScreenDataNewVer + 1 across two bytes.
            byteRet[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION] = (byte)(ScreenDataNewVer + 1);
            byteRet[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION + 1] = (byte)((ScreenDataNewVer + 1) >> 8);
            byteRet[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENCOUNT] = screenCount; // 屏的个数

            // 用于记录每一个屏的全部数据
            List<byte[]> listByteRow = new List<byte[]>();

            //  新增DVI数据项
            List<Dictionary<int, Point>> dviOffsets = new List<Dictionary<int, Point>>();
            // Running total of all screen record lengths. It sizes the output buffer and gives the
            // DVI extension's start address.
            int dviLengths = 0;
            // 获取DVI偏移数据
            byte[] dviSingleData = GetSingleDVIData(screenInfo[0]);
            if (null != dviSingleData && dviSingleData.Length != 0)
            {
                // Each point takes four bytes starting at offset 10, X then Y, 16 bits each, e.g.
                // two points fill bytes 10 through 17.
                Array.Copy(dviSingleData, 0, byteRet, 10, dviSingleData.Length);
            }

            // 遍历 1屏一个一个的转换
            for (int num = 0; num < screenCount; num++)
            {
                // LEDDispsky 即老的SimpleLEDDisplayInfo
                if (screenInfo[num] is SimpleLEDDisplayInfo)
                {
                    // 屏的信息赋值
                    SimpleLEDDisplayInfo led = (SimpleLEDDisplayInfo)screenInfo[num];

                    // Number of port cells. Each cell gets one 10-byte block after the 17-byte
                    // fixed part.
                    int portScanBdCount = led.PortCols * led.PortRows;
                    // e.g. PortCols 2 and PortRows 3 give 6 cells and 17 + 10 * 6 = 77 bytes.
                    int curLength = 17 + 10 * portScanBdCount; // 开头14个属性，外加扫描板in port 10个属性
                                                               // 每一个屏的信息
                    byte[] oneScreenRow = new byte[curLength];

                    // Counts toward the total that fixes the extension address and the final
                    // buffer size.
                    dviLengths += curLength;

                    // The length goes into this screen's four-byte slot of the table, low byte
                    // first. The reader uses it to jump from this record to the next.
                    byteRet[start] = (byte)curLength;
                    byteRet[start + 1] = (byte)(curLength >> 8);
                    byteRet[start + 2] = (byte)(curLength >> 16);
                    byteRet[start + 3] = (byte)(curLength >> 24);
                    start += 4;


                    // The type byte comes first. The reader checks it against LEDDisplyType and
                    // decodes Matrix records with this 17-byte fixed layout.
                    oneScreenRow[0] = (byte)(led.Type); // 屏的类型
                    oneScreenRow[1] = (byte)(led.VirtualMode); // 屏的虚拟显示
                    // Screen X and Y offsets are kept as 16-bit values, low byte first, as is
                    // every multi-byte field below.
                    oneScreenRow[2] = (byte)(led.X);
                    oneScreenRow[3] = (byte)(led.X >> 8); // 屏偏移量 在背投里面有用
                    oneScreenRow[4] = (byte)(led.Y);
                    oneScreenRow[5] = (byte)(led.Y >> 8);
                    // SenderIndex, PortCols and PortRows are stored as single bytes, so each side
                    // of the port grid is at most 255.
                    oneScreenRow[6] = led.SenderIndex;
                    oneScreenRow[7] = led.PortCols; // 接收卡个数 也即横断面连接的数量
                    oneScreenRow[8] = led.PortRows; // 横纵  横断面连接竖断面连接

                    //  1个接口中有几个扫描板 也即扫描板的所有范围
                    oneScreenRow[9] = (byte)(led.ScanBdCols);
                    oneScreenRow[10] = (byte)(led.ScanBdCols >> 8);

                    oneScreenRow[11] = (byte)(led.ScanBdRows);
                    oneScreenRow[12] = (byte)(led.ScanBdRows >> 8);

                    // 1个 扫描板 的宽 高
                    oneScreenRow[13] = (byte)(led.PixelColsInScanBd);
                    oneScreenRow[14] = (byte)(led.PixelColsInScanBd >> 8);

                    oneScreenRow[15] = (byte)(led.PixelRowsInScanBd);
                    oneScreenRow[16] = (byte)(led.PixelRowsInScanBd >> 8);

                    // 将 ScanBdBegColNo，ScanBdBegRowNo，ScanBdEndColNo，ScanBdEndRowNo 存入oneScreenRow
                    int ind = 17;
                    // Port cells are written column by column: for each column i, all rows j. So
                    // with PortRows 3, the fourth block belongs to column 1, row 0.
                    for (int i = 0; i < led.PortCols; ++i)
                    {
                        for (int j = 0; j < led.PortRows; ++j)
                        {
                            SimpleLEDDisplayInfo.PortScanBoardInfo onePSBInfo = led.GetPortScanBoardInfo(i, j);
                            // Each cell block holds the connect type, the port index, then the
                            // begin column, begin row, end column and end row of its scan-board
                            // range, each 16-bit.
                            oneScreenRow[ind] = (byte)(onePSBInfo.ConnectType);
                            oneScreenRow[ind + 1] = onePSBInfo.PortIndex;

                            oneScreenRow[ind + 2] = (byte)onePSBInfo.ScanBdBegColNo;
                            oneScreenRow[ind + 3] = (byte)(onePSBInfo.ScanBdBegColNo >> 8);

                            oneScreenRow[ind + 4] = (byte)onePSBInfo.ScanBdBegRowNo;
                            oneScreenRow[ind + 5] = (byte)(onePSBInfo.ScanBdBegRowNo >> 8);

                            oneScreenRow[ind + 6] = (byte)onePSBInfo.ScanBdEndColNo;
                            oneScreenRow[ind + 7] = (byte)(onePSBInfo.ScanBdEndColNo >> 8);

                            oneScreenRow[ind + 8] = (byte)onePSBInfo.ScanBdEndRowNo;
                            oneScreenRow[ind + 9] = (byte)(onePSBInfo.ScanBdEndRowNo >> 8);

                            ind += 10;
                        }
                    }

                    listByteRow.Add(oneScreenRow);
                }
                // LEDDispsky2 即老的STDLEDDisplayInfo
                else if (screenInfo[num] is StandardLEDDisplayInfo)
                {
                    StandardLEDDisplayInfo std = (StandardLEDDisplayInfo)screenInfo[num];

                    // e.g. 4 columns by 2 rows of scan boards give 8 boards and 10 + 17 * 8 = 146
                    // bytes.
                    int scanBdCount = std.ScanBoardCols * std.ScanBoardRows;
                    int curLength = 10 + 17 * scanBdCount;
                    // 每一个屏的信息
                    byte[] oneScreenRow = new byte[curLength];

                    dviLengths += curLength;

                    byteRet[start] = (byte)curLength;
                    byteRet[start + 1] = (byte)(curLength >> 8);
                    byteRet[start + 2] = (byte)(curLength >> 16);
                    byteRet[start + 3] = (byte)(curLength >> 24);
                    start += 4;


                    oneScreenRow[0] = (byte)(std.Type); // 屏的类型
                    oneScreenRow[1] = (byte)(std.VirtualMode); // 屏的虚拟显示
                    oneScreenRow[2] = (byte)(std.X);
                    oneScreenRow[3] = (byte)(std.X >> 8); // 屏偏移量 在背投里面有用
                    oneScreenRow[4] = (byte)(std.Y);
                    oneScreenRow[5] = (byte)(std.Y >> 8);

                    // 横断面 扫描板的数量
                    oneScreenRow[6] = (byte)(std.ScanBoardCols);
                    oneScreenRow[7] = (byte)(std.ScanBoardCols >> 8);

                    // 纵断面 扫描板的数量
                    oneScreenRow[8] = (byte)(std.ScanBoardRows);
                    oneScreenRow[9] = (byte)(std.ScanBoardRows >> 8);

                    int oneScreenRowNo = 10; // 记录1个用来存放ScanBoardRegionInfoList信息的索引
                    // Boards are written column by column (all rows of column 0, then column 1),
                    // and ArrayToScreenInfo walks them in the same col/row order.
                    for (int col = 0; col < std.ScanBoardCols; ++col)
                    {
                        // Before encoding, each board's YInPort and XInPort are overwritten with
                        // its row and column index in the screen, which changes the caller's board
                        // objects. The reader mirrors this by copying them back into
                        // RowIndexInScreen and ColIndexInScreen.
                        for (int row = 0; row < std.ScanBoardRows; ++row)
                        {
                            // LEDDispsky2 中的 YInPort 就是 RowIndexInScreen，XInPort 就是 ColIndexInScreen
                            std[col, row].YInPort = (ushort)std[col, row].RowIndexInScreen;
                            std[col, row].XInPort = (ushort)std[col, row].ColIndexInScreen;

                            // 17-byte board record: sender, port, then 16-bit connect index, X, Y,
                            // XInPort, YInPort, Width and Height, then one DVI port byte.
                            oneScreenRow[oneScreenRowNo] = std[col, row].SenderIndex;
                            oneScreenRow[oneScreenRowNo + 1] = std[col, row].PortIndex;

                            oneScreenRow[oneScreenRowNo + 2] = (byte)std[col, row].ConnectIndex;
                            oneScreenRow[oneScreenRowNo + 3] = (byte)(std[col, row].ConnectIndex >> 8);

                            oneScreenRow[oneScreenRowNo + 4] = (byte)std[col, row].X;
                            oneScreenRow[oneScreenRowNo + 5] = (byte)(std[col, row].X >> 8);

                            oneScreenRow[oneScreenRowNo + 6] = (byte)std[col, row].Y;
                            oneScreenRow[oneScreenRowNo + 7] = (byte)(std[col, row].Y >> 8);

                            oneScreenRow[oneScreenRowNo + 8] = (byte)std[col, row].XInPort;
                            oneScreenRow[oneScreenRowNo + 9] = (byte)(std[col, row].XInPort >> 8);

                            oneScreenRow[oneScreenRowNo + 10] = (byte)std[col, row].YInPort;
                            oneScreenRow[oneScreenRowNo + 11] = (byte)(std[col, row].YInPort >> 8);

                            oneScreenRow[oneScreenRowNo + 12] = (byte)std[col, row].Width;
                            oneScreenRow[oneScreenRowNo + 13] = (byte)(std[col, row].Width >> 8);

                            oneScreenRow[oneScreenRowNo + 14] = (byte)std[col, row].Height;
                            oneScreenRow[oneScreenRowNo + 15] = (byte)(std[col, row].Height >> 8);
                            // 保存DVI网口数据
                            oneScreenRow[oneScreenRowNo + 16] = (std[col, row].DVIIndex);

                            oneScreenRowNo += 17;
                        }
                    }
                    listByteRow.Add(oneScreenRow);
                    // Only Standard screens add an entry, in screen order, so JSON entry n belongs
                    // to the nth Standard screen, not to screen n. A null DVIOffest is kept and
                    // later encoded with default coordinates.
                    dviOffsets.Add(std.DVIOffest);
                }
                else                                                                                 // 此外在后面添加 区域扫描板信息
                {
                    // ComplexLEDDisplayInfo 复杂异型屏
                    ComplexLEDDisplayInfo complex = (ComplexLEDDisplayInfo)screenInfo[num];

                    // Every type other than the two above reaches the cast just before this line.
                    // A screen that is not a ComplexLEDDisplayInfo throws InvalidCastException
                    // there.
                    int scanBoardRegionCounts = complex.ScanBoardRegionInfoList.Count;
                    // e.g. 3 regions give 6 + 16 * 3 = 54 bytes.
                    int curLength = 6 + 16 * scanBoardRegionCounts;

                    // 每一个屏的信息
                    byte[] oneScreenRow = new byte[curLength];

                    dviLengths += curLength;

                    byteRet[start] = (byte)curLength;
                    byteRet[start + 1] = (byte)(curLength >> 8);
                    byteRet[start + 2] = (byte)(curLength >> 16);
                    byteRet[start + 3] = (byte)(curLength >> 24);
                    start += 4;

                    oneScreenRow[0] = (byte)(complex.Type); // 屏的类型
                    oneScreenRow[1] = (byte)(complex.VirtualMode); // 屏的虚拟显示

                    // The region count is stored in four bytes, unlike the 16-bit grid sizes of
                    // the other types.
                    oneScreenRow[2] = (byte)(scanBoardRegionCounts);
                    oneScreenRow[3] = (byte)(scanBoardRegionCounts >> 8);
                    oneScreenRow[4] = (byte)(scanBoardRegionCounts >> 16);
                    oneScreenRow[5] = (byte)(scanBoardRegionCounts >> 24);
                    int oneScreenRowNo = 6; // 记录1个用来存放ScanBoardRegionInfoList信息的索引
                    for (int sr = 0; sr < scanBoardRegionCounts; ++sr)
                    {
                        // 16-byte region record: the Standard board layout without the trailing
                        // DVI byte. Complex screens add nothing to dviOffsets.
                        oneScreenRow[oneScreenRowNo] = (complex.ScanBoardRegionInfoList[sr].SenderIndex);
                        oneScreenRow[oneScreenRowNo + 1] = (complex.ScanBoardRegionInfoList[sr].PortIndex);

                        oneScreenRow[oneScreenRowNo + 2] = (byte)complex.ScanBoardRegionInfoList[sr].ConnectIndex;
                        oneScreenRow[oneScreenRowNo + 3] = (byte)(complex.ScanBoardRegionInfoList[sr].ConnectIndex >> 8);

                        oneScreenRow[oneScreenRowNo + 4] = (byte)complex.ScanBoardRegionInfoList[sr].X;
                        oneScreenRow[oneScreenRowNo + 5] = (byte)(complex.ScanBoardRegionInfoList[sr].X >> 8);

                        oneScreenRow[oneScreenRowNo + 6] = (byte)complex.ScanBoardRegionInfoList[sr].Y;
                        oneScreenRow[oneScreenRowNo + 7] = (byte)(complex.ScanBoardRegionInfoList[sr].Y >> 8);

                        oneScreenRow[oneScreenRowNo + 8] = (byte)complex.ScanBoardRegionInfoList[sr].XInPort;
                        oneScreenRow[oneScreenRowNo + 9] = (byte)(complex.ScanBoardRegionInfoList[sr].XInPort >> 8);

                        oneScreenRow[oneScreenRowNo + 10] = (byte)complex.ScanBoardRegionInfoList[sr].YInPort;
                        oneScreenRow[oneScreenRowNo + 11] = (byte)(complex.ScanBoardRegionInfoList[sr].YInPort >> 8);

                        oneScreenRow[oneScreenRowNo + 12] = (byte)complex.ScanBoardRegionInfoList[sr].Width;
                        oneScreenRow[oneScreenRowNo + 13] = (byte)(complex.ScanBoardRegionInfoList[sr].Width >> 8);

                        oneScreenRow[oneScreenRowNo + 14] = (byte)complex.ScanBoardRegionInfoList[sr].Height;
                        oneScreenRow[oneScreenRowNo + 15] = (byte)(complex.ScanBoardRegionInfoList[sr].Height >> 8);

                        oneScreenRowNo += 16;
                    }
                    listByteRow.Add(oneScreenRow);
                }
            }

            //  表示DVI数据偏移量起始位置
            byte[] dviByte = GetDVI1600Bytes(dviOffsets);
            // The extension starts right after the header, table and all records. e.g. if the
            // header and table take 40 bytes and the records total 77 + 146, the address is 263.
            uint dviStartAddress = (uint)(byteRet.Length + dviLengths);
            // This is written after the bytes copied at offset 10. For a first screen with five or
            // more DVI points, the bytes from 28 onward are therefore replaced by this address.
            Array.Copy(BitConverter.GetBytes(dviStartAddress), 0, byteRet, StartAddressIndex, StartAddressLength);

            // 软件区中数据区域的CRC
            ushort crc = 0;
            // The header and records are assembled first. The extension is appended in a second
            // copy below.
            byteScreenInfo = new byte[byteRet.Length + dviLengths];
            int startIndex = 0;
            Array.Copy(byteRet, 0, byteScreenInfo, 0, byteRet.Length);
            startIndex += byteRet.Length;

            for (int num = 0; num < listByteRow.Count; ++num)
            {
                Array.Copy(listByteRow[num], 0, byteScreenInfo, startIndex, listByteRow[num].Length);
                startIndex += listByteRow[num].Length;
            }


            // Final layout: header and table, screen records, then the two-byte length and JSON of
            // the DVI extension.
            var finalArry = new byte[byteScreenInfo.Length + dviByte.Length];

            Array.Copy(byteScreenInfo, 0, finalArry, 0, byteScreenInfo.Length);
            Array.Copy(dviByte, 0, finalArry, byteScreenInfo.Length, dviByte.Length);

            byteScreenInfo = finalArry;
            // The checksum is computed last, over everything from SCREEN_HEADERINFO_RESERVED to
            // the end, extension included. Any change to those bytes afterwards makes
            // ArrayToScreenInfo reject the block.
            crc = CaculateCRC(byteScreenInfo, ScreenInfoRelativeAddress.SCREEN_HEADERINFO_RESERVED, byteScreenInfo.Length - ScreenInfoRelativeAddress.SCREEN_HEADERINFO_RESERVED);
            // The checksum is stored low byte first. ArrayToScreenInfo recomputes it over the same
            // range and compares.
            byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_CRC] = (byte)(crc);
            byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_CRC + 1] = (byte)(crc >> 8);

            return true;
        }


        /// <summary>
        /// 获取第一个屏的DVI1600规格数据
        /// </summary>
        /// <param name="iLEDDisplayInfo"></param>
        /// <returns></returns>
        private static byte[] GetSingleDVIData(ILEDDisplayInfo iLEDDisplayInfo)
        {
            // Any exception, such as a missing dictionary key, yields null. The header slot then
            // stays empty instead of failing the save.
            try
            {
                if (null == iLEDDisplayInfo)
                {
                    return null;
                }

                if (iLEDDisplayInfo is StandardLEDDisplayInfo)
                {
                    var std = (StandardLEDDisplayInfo)iLEDDisplayInfo;
                    if (null == std.DVIOffest || std.DVIOffest.Count == 0)
                    {
                        return null;
                    }

                    // Points are read by keys 1 to Count, so the keys must run contiguously from
                    // 1. e.g. keys 1 and 3 give Count 2; the lookup of key 2 throws and ends in
                    // the catch.
                    byte[] dviByte = new byte[std.DVIOffest.Count * 4];
                    for (var i = 0; i < std.DVIOffest.Count; i++)
                    {
                        dviByte[i * 4] = (byte)std.DVIOffest[i + 1].X;
                        dviByte[i * 4 + 1] = (byte)(std.DVIOffest[i + 1].X >> 8);
                        dviByte[i * 4 + 2] = (byte)(std.DVIOffest[i + 1].Y);
                        dviByte[i * 4 + 3] = (byte)(std.DVIOffest[i + 1].Y >> 8);
                    }
                    return dviByte;
                }

                return null;

            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Plain additive checksum: it sums count bytes from offset into a ushort that wraps at
        /// 65536, e.g. bytes 0xFF and 0x02 give 0x0101. A range running past the array end returns
        /// 0 instead of throwing.
        /// </summary>
        private ushort CaculateCRC(byte[] array, int offset, int count)
        {
            ushort crc = 0;
            if (offset + count > array.Length)
            {
                return crc;
            }

            // 自变量和
            for (int index = 0; index < count; index++)
            {
                crc += array[offset + index];
            }
            return crc;
        }
        #endregion

        #region 反序列化
        /// <summary>
        /// 将控制器数据解析为ScreenInfo
        /// 按如下顺序:  头信息 => 存放屏大小的数组 => 每一个屏
        /// 若读取失败则不改变传进来的值
        /// 读取时点击读取调用 发送屏幕给控制器调用 核查屏幕给控制器调用
        /// </summary>
        /// <param name="byteScreenInfo"></param>
        /// <param name="screenInfo"></param>
        /// <returns></returns>
        public bool ArrayToScreenInfo(byte[] byteScreenInfo, ref List<ILEDDisplayInfo> screenInfo)
        {
            // Failures end in false, either through the checks below or through the catch. This
            // includes a null buffer, which throws on its Length, as well as out-of-range indexes
            // and bad enum text.
            try
            {
                // The checksum is verified before anything else is read, over the same range the
                // writer summed.
                ushort crc = CaculateCRC(byteScreenInfo, ScreenInfoRelativeAddress.SCREEN_HEADERINFO_RESERVED, byteScreenInfo.Length - ScreenInfoRelativeAddress.SCREEN_HEADERINFO_RESERVED);

                ushort byteScreenInfoCRC = (ushort)(byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_CRC] + (byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_CRC + 1] << 8));
                if (crc != byteScreenInfoCRC)
                {
                    return false;
                }

                // 空判断
                if (screenInfo == null)
                {
                    // A null list is replaced, so the caller receives the new list through ref.
                    screenInfo = new List<ILEDDisplayInfo>();
                }

                // The header must at least reach the start of the per-screen length table.
                if (byteScreenInfo == null || byteScreenInfo.Length < ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR)
                {
                    return false;
                }

                // The version and screen count are read from the same header positions the writer
                // fills.
                ushort version = (ushort)((byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION + 1] << 8) + byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION]);
                byte screenCount = byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENCOUNT];

                int nowLength = 0;
                // 屏的个数 * 每个屏的结构体的长度
                for (int num = 0; num < screenCount; ++num)
                {
                    int index = num * 4 + ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR;
                    nowLength += (byteScreenInfo[index]) + (byteScreenInfo[index + 1] << 8) + (byteScreenInfo[index + 2] << 16) + (byteScreenInfo[index + 3] << 24);
                }

                // 上面的nowLength表示的是所有的参数信息 下面是加上之前的结构后的长度
                int offset = screenCount * 4 + ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR;
                // offset now points at the first screen record, just past the length table.
                if (byteScreenInfo.Length < offset)
                {
                    return false;
                }

                // 获取DVI
                var dviOffsets = GetDVI1600Infos(byteScreenInfo);

                // 开始解析
                screenInfo.Clear();
                // stdindex counts Module screens, so each takes the next DVI entry from the JSON
                // list. The caller's list was cleared just above, so a failure from here on
                // returns false with only the screens already added.
                int stdindex = 0;
                for (byte num = 0; num < screenCount; ++num)
                {
                    // 每一块屏幕配置项区域中信息的长度
                    int index = ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR + 4 * num;
                    // The stored record length, used at the end of the loop to step offset to the
                    // next record, whatever the decoder itself read.
                    int curLength = (byteScreenInfo[index]) + (byteScreenInfo[index + 1] << 8) + (byteScreenInfo[index + 2] << 16) + (byteScreenInfo[index + 3] << 24);

                    //  从byteScreenInfo[offset]开始是存储的具体屏的数据
                    if (!Enum.IsDefined(typeof(LEDDisplyType), (int)byteScreenInfo[offset]))
                    {
                        return false;
                    }

                    //  LEDDispsky类型
                    LEDDisplyType type = (LEDDisplyType)Enum.Parse(typeof(LEDDisplyType), byteScreenInfo[offset].ToString());
                    // Matrix records are decoded into SimpleLEDDisplayInfo with the 17-byte fixed
                    // part and 10-byte port cells.
                    if (type == LEDDisplyType.Matrix)
                    {
                        // Enum.Parse of a numeric string also accepts values that VirtualModeType
                        // does not define, so only the screen type byte is validated.
                        VirtualModeType virtualMode = (VirtualModeType)Enum.Parse(typeof(VirtualModeType), byteScreenInfo[offset + 1].ToString());
                        UInt16 x = (UInt16)(byteScreenInfo[offset + 2] + (byteScreenInfo[offset + 3] << 8));
                        UInt16 y = (UInt16)(byteScreenInfo[offset + 4] + (byteScreenInfo[offset + 5] << 8));
                        byte senderIndex = byteScreenInfo[offset + 6];
                        byte portCols = byteScreenInfo[offset + 7];
                        byte portRows = byteScreenInfo[offset + 8];
                        UInt16 scanBdCols = (UInt16)(byteScreenInfo[offset + 9] + (byteScreenInfo[offset + 10] << 8));
                        UInt16 scanBdRows = (UInt16)(byteScreenInfo[offset + 11] + (byteScreenInfo[offset + 12] << 8));
                        UInt16 pixelColsInScanBd = (UInt16)(byteScreenInfo[offset + 13] + (byteScreenInfo[offset + 14] << 8));
                        UInt16 pixelRowsInScanBd = (UInt16)(byteScreenInfo[offset + 15] + (byteScreenInfo[offset + 16] << 8));

                        // 将SoftWareAnalyser1.5里面的文件解析为
                        List<SimpleLEDDisplayInfo.PortScanBoardInfo> psbInfoList = new List<SimpleLEDDisplayInfo.PortScanBoardInfo>();
                        int indexOffset = offset + 17;
                        // Cells are read row by row here (for each row i, all columns j) and
                        // handed to the constructor in that list order.
                        for (int i = 0; i < portRows; ++i)
                        {
                            for (int j = 0; j < portCols; ++j)
                            {
                                SimpleLEDDisplayInfo.PortScanBoardInfo psbInfo = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                                psbInfo.ConnectType = (ScanBoardConnectType)(byteScreenInfo[indexOffset]);
                                psbInfo.PortIndex = byteScreenInfo[indexOffset + 1];
                                psbInfo.ScanBdBegColNo = (ushort)(byteScreenInfo[indexOffset + 2] + (byteScreenInfo[indexOffset + 3] << 8));
                                psbInfo.ScanBdBegRowNo = (ushort)(byteScreenInfo[indexOffset + 4] + (byteScreenInfo[indexOffset + 5] << 8));
                                psbInfo.ScanBdEndColNo = (ushort)(byteScreenInfo[indexOffset + 6] + (byteScreenInfo[indexOffset + 7] << 8));
                                psbInfo.ScanBdEndRowNo = (ushort)(byteScreenInfo[indexOffset + 8] + (byteScreenInfo[indexOffset + 9] << 8));

                                indexOffset += 10;
                                psbInfoList.Add(psbInfo);
                            }
                        }

                        SimpleLEDDisplayInfo sled = new SimpleLEDDisplayInfo(pixelColsInScanBd, pixelRowsInScanBd, scanBdCols, scanBdRows,
                                                                            portCols, portRows, senderIndex,
                                                                            x, y, virtualMode, psbInfoList);
                        screenInfo.Add(sled);
                    }
                    // LEDDispsky2类型
                    else if (type == LEDDisplyType.Module)
                    {
                        // Module records: a 10-byte fixed part, then one 17-byte record per board.
                        StandardLEDDisplayInfo std = new StandardLEDDisplayInfo();

                        std.VirtualMode = (VirtualModeType)byteScreenInfo[offset + 1];
                        std.X = (UInt16)(byteScreenInfo[offset + 2] + (byteScreenInfo[offset + 3] << 8));
                        std.Y = (UInt16)(byteScreenInfo[offset + 4] + (byteScreenInfo[offset + 5] << 8));

                        UInt16 scanBoardCols = (UInt16)(byteScreenInfo[offset + 6] + (byteScreenInfo[offset + 7] << 8));
                        UInt16 scanBoardRows = (UInt16)(byteScreenInfo[offset + 8] + (byteScreenInfo[offset + 9] << 8));

                        // Sizes the board grid first, because the std[col, row] lookups below
                        // index into it.
                        std.SetScreenSbColsAndRows(scanBoardCols, scanBoardRows);

                        byte[] standard = new byte[16];
                        Array.Copy(byteScreenInfo, 10, standard, 0, 16);

                        // 还原DVI网口数据
                        std.DVIOffest = dviOffsets[stdindex];

                        // The DVI points come from dviOffsets[stdindex] just above. If the
                        // extension holds fewer entries than there are Module screens, that index
                        // throws and the catch returns false.
                        int oneScreenRowNo = offset + 10;
                        for (int col = 0; col < scanBoardCols; ++col)
                        {
                            for (int row = 0; row < scanBoardRows; ++row)
                            {
                                ScanBoardRegionInfo oneScanBoardRegionInfo = std[col, row];

                                oneScanBoardRegionInfo.SenderIndex = byteScreenInfo[oneScreenRowNo];
                                oneScanBoardRegionInfo.PortIndex = byteScreenInfo[oneScreenRowNo + 1];

                                oneScanBoardRegionInfo.ConnectIndex = (UInt16)(byteScreenInfo[oneScreenRowNo + 2] + (byteScreenInfo[oneScreenRowNo + 3] << 8));

                                oneScanBoardRegionInfo.X = (UInt16)(byteScreenInfo[oneScreenRowNo + 4] + (byteScreenInfo[oneScreenRowNo + 5] << 8));
                                oneScanBoardRegionInfo.Y = (UInt16)(byteScreenInfo[oneScreenRowNo + 6] + (byteScreenInfo[oneScreenRowNo + 7] << 8));

                                oneScanBoardRegionInfo.XInPort = (UInt16)(byteScreenInfo[oneScreenRowNo + 8] + (byteScreenInfo[oneScreenRowNo + 9] << 8));
                                oneScanBoardRegionInfo.YInPort = (UInt16)(byteScreenInfo[oneScreenRowNo + 10] + (byteScreenInfo[oneScreenRowNo + 11] << 8));

                                oneScanBoardRegionInfo.Width = (UInt16)(byteScreenInfo[oneScreenRowNo + 12] + (byteScreenInfo[oneScreenRowNo + 13] << 8));
                                oneScanBoardRegionInfo.Height = (UInt16)(byteScreenInfo[oneScreenRowNo + 14] + (byteScreenInfo[oneScreenRowNo + 15] << 8));
                                // Restores the DVI port byte, the seventeenth byte of each board
                                // record.
                                oneScanBoardRegionInfo.DVIIndex = byteScreenInfo[oneScreenRowNo + 16];

                                // 保存旧版本的信息
                                oneScanBoardRegionInfo.RowIndexInScreen = oneScanBoardRegionInfo.YInPort; // 扫描板在纵向上的索引
                                // The writer copied the column and row indexes into XInPort and
                                // YInPort, so they are copied back here.
                                oneScanBoardRegionInfo.ColIndexInScreen = oneScanBoardRegionInfo.XInPort; // 扫描板在横断面上的索引

                                oneScreenRowNo += 17;
                            }
                        }
                        stdindex += 1;

                        screenInfo.Add(std);
                    }
                    else
                    {
                        // Every other defined type is decoded as a complex screen: a four-byte
                        // region count, then 16-byte region records. This layout has no screen X
                        // or Y.
                        ComplexLEDDisplayInfo complex = new ComplexLEDDisplayInfo();
                        complex.VirtualMode = (VirtualModeType)byteScreenInfo[offset + 1];
                        int scanBoardRegionCount = (byteScreenInfo[offset + 2]) + (byteScreenInfo[offset + 3] << 8) + (byteScreenInfo[offset + 4] << 16) + (byteScreenInfo[offset + 5] << 24);
                        // Cleared before filling, so the list holds only the regions decoded here.
                        complex.ScanBoardRegionInfoList.Clear();
                        int oneScreenRowNo = offset + 6;
                        for (int region = 0; region < scanBoardRegionCount; ++region)
                        {
                            ScanBoardRegionInfo oneScanBoardRegionInfo = new ScanBoardRegionInfo();

                            oneScanBoardRegionInfo.SenderIndex = byteScreenInfo[oneScreenRowNo];
                            oneScanBoardRegionInfo.PortIndex = byteScreenInfo[oneScreenRowNo + 1];

                            oneScanBoardRegionInfo.ConnectIndex = (UInt16)(byteScreenInfo[oneScreenRowNo + 2] + (byteScreenInfo[oneScreenRowNo + 3] << 8));

                            oneScanBoardRegionInfo.X = (UInt16)(byteScreenInfo[oneScreenRowNo + 4] + (byteScreenInfo[oneScreenRowNo + 5] << 8));
                            oneScanBoardRegionInfo.Y = (UInt16)(byteScreenInfo[oneScreenRowNo + 6] + (byteScreenInfo[oneScreenRowNo + 7] << 8));

                            oneScanBoardRegionInfo.XInPort = (UInt16)(byteScreenInfo[oneScreenRowNo + 8] + (byteScreenInfo[oneScreenRowNo + 9] << 8));
                            oneScanBoardRegionInfo.YInPort = (UInt16)(byteScreenInfo[oneScreenRowNo + 10] + (byteScreenInfo[oneScreenRowNo + 11] << 8));

                            oneScanBoardRegionInfo.Width = (UInt16)(byteScreenInfo[oneScreenRowNo + 12] + (byteScreenInfo[oneScreenRowNo + 13] << 8));
                            oneScanBoardRegionInfo.Height = (UInt16)(byteScreenInfo[oneScreenRowNo + 14] + (byteScreenInfo[oneScreenRowNo + 15] << 8));

                            oneScreenRowNo += 16;
                            complex.ScanBoardRegionInfoList.Add(oneScanBoardRegionInfo);
                        }

                        screenInfo.Add(complex);
                    }

                    // Advances by the stored length, e.g. 77 bytes past a Matrix record with six
                    // port cells.
                    offset += curLength;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Turns a byte run into points keyed from 1, four bytes each (16-bit X then Y, low byte
        /// first), matching GetSingleDVIData's packing. A tail shorter than four bytes is skipped,
        /// e.g. 10 bytes give keys 1 and 2.
        /// </summary>
        private Dictionary<int, Point> GetDviOffset(byte[] dviOffsetData)
        {
            var dicPoint = new Dictionary<int, Point>();
            for (int i = 0; i < (dviOffsetData.Length / 4); i++)
            {
                dicPoint.Add(i + 1, new Point(dviOffsetData[4 * i] + (dviOffsetData[4 * i + 1] << 8), dviOffsetData[4 * i + 2] + (dviOffsetData[4 * i + 3] << 8)));
            }
            return dicPoint;
        }
        #endregion

        #region 现场更换控制卡 读写DVI1600

        /// <summary>
        /// 从回读的1600格式中，读取DVI的数据
        /// </summary>
        /// <param name="byteScreenInfo"></param>
        /// <returns></returns>
        private List<Dictionary<int, Point>> GetDVI1600Infos(byte[] byteScreenInfo)
        {
            // Returns an empty list when there is no extension or its JSON yields no entries. In
            // either case a Module screen in ArrayToScreenInfo has no entry to take.
            var extend = GetDVIExtends(byteScreenInfo);
            var ret = new List<Dictionary<int, Point>>();
            if (extend != null)
            {
                var dvilist = GetDVI1600ListsFormBytes(extend.JsonBytes);
                if (dvilist != null)
                {
                    foreach (var dvi in dvilist)
                    {
                        var dic = new Dictionary<int, Point>();
                        // Each JSON entry becomes a dictionary with keys 1 to 4. Its ScreenIndex
                        // is not read, so list order alone decides which Standard screen receives
                        // it.
                        dic.Add(1, new Point(dvi.X1, dvi.Y1));
                        dic.Add(2, new Point(dvi.X2, dvi.Y2));
                        dic.Add(3, new Point(dvi.X3, dvi.Y3));
                        dic.Add(4, new Point(dvi.X4, dvi.Y4));
                        ret.Add(dic);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 计算DVI1600拓展格式的字节数组
        /// </summary>
        /// <param name="dvilist"></param>
        /// <returns></returns>
        private byte[] GetDVI1600Bytes(List<Dictionary<int, Point>> dvilist)
        {
            // One entry per dictionary in list order, with ScreenIndex set to that position. Keys
            // outside 1 to 4 are dropped, and missing keys or a null dictionary leave those
            // coordinates at DVI1600Info's defaults.
            var list = new List<DVI1600Info>();
            for (int i = 0; i < dvilist.Count; i++)
            {
                var dvi = new DVI1600Info();
                dvi.ScreenIndex = i;
                var dic = dvilist[i];
                if (dic != null)
                {
                    if (dic.ContainsKey(1)) { dvi.X1 = dic[1].X; dvi.Y1 = dic[1].Y; }
                    if (dic.ContainsKey(2)) { dvi.X2 = dic[2].X; dvi.Y2 = dic[2].Y; }
                    if (dic.ContainsKey(3)) { dvi.X3 = dic[3].X; dvi.Y3 = dic[3].Y; }
                    if (dic.ContainsKey(4)) { dvi.X4 = dic[4].X; dvi.Y4 = dic[4].Y; }
                }
                list.Add(dvi);
            }

            // An empty input list still serializes to a JSON array, so an extension block is
            // appended on every save.
            var jsonList = GetDVI1600ListBytes(list);

            var saveInfo = new DVIExtendSaveInfo();
            // The length prefix is 16 bits; the cast keeps the low 16 bits of the JSON byte count,
            // so it describes JSON of up to 65535 bytes.
            saveInfo.Length = (ushort)jsonList.Length;
            saveInfo.JsonBytes = jsonList;

            return GetDVIExtendsBytes(saveInfo);
        }


        /// <summary>
        /// 从软件区中读取DVIEXTENDS拓展结构
        /// </summary>
        /// <param name="byteScreenInfo"></param>
        /// <returns></returns>
        private DVIExtendSaveInfo GetDVIExtends(byte[] byteScreenInfo)
        {
            byte[] dviStartAddress = new byte[4];

            // Reads the start address that ScreenInfoToArray1600 wrote at StartAddressIndex.
            Array.Copy(byteScreenInfo, StartAddressIndex, dviStartAddress, 0, StartAddressLength);
            var z = BitConverter.ToUInt32(dviStartAddress, 0);

            // An address at or beyond the end means no extension, and null is returned. Otherwise
            // the two bytes at the address give the JSON length; if those two bytes or the JSON
            // run past the end, Array.Copy throws to the caller.
            if (byteScreenInfo.Length > z)
            {
                var extend = new DVIExtendSaveInfo();
                byte[] arr = new byte[2];
                Array.Copy(byteScreenInfo, z, arr, 0, 2);
                extend.Length = BitConverter.ToUInt16(arr, 0);
                extend.JsonBytes = new byte[extend.Length];

                Array.Copy(byteScreenInfo, z + 2, extend.JsonBytes, 0, extend.Length);
                return extend;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// /将拓展结构保存成字节数据
        /// </summary>
        /// <param name="esaveinfo"></param>
        /// <returns></returns>
        private byte[] GetDVIExtendsBytes(DVIExtendSaveInfo esaveinfo)
        {
            // Block layout: a two-byte length from BitConverter in host byte order, then the first
            // Length bytes of JsonBytes, e.g. 30 bytes of JSON give a 32-byte block.
            byte[] buffer = new byte[2 + esaveinfo.Length];
            Array.Copy(BitConverter.GetBytes(esaveinfo.Length), buffer, 2);
            Array.Copy(esaveinfo.JsonBytes, 0, buffer, 2, esaveinfo.Length);
            return buffer;
        }

        /// <summary>
        /// 1600拓展区的JSON字节数据
        /// </summary>
        /// <param name="dvilists"></param>
        /// <returns></returns>
        private byte[] GetDVI1600ListBytes(List<DVI1600Info> dvilists)
        {
            // Null input gives null. Otherwise the list is serialized with Json.NET and encoded as
            // UTF-8.
            if (dvilists == null)
            {
                return null;
            }

            string json = JsonConvert.SerializeObject(dvilists);
            return System.Text.Encoding.UTF8.GetBytes(json);
        }

        /// <summary>
        /// 根据字节数据，反序列化成json对象
        /// </summary>
        /// <param name="dvibytes"></param>
        /// <returns></returns>
        private List<DVI1600Info> GetDVI1600ListsFormBytes(byte[] dvibytes)
        {
            // Any decode or parse failure returns an empty list. JSON text of null can still come
            // back as null, which GetDVI1600Infos checks for.
            try
            {
                var jsonstring = System.Text.Encoding.UTF8.GetString(dvibytes);
                return JsonConvert.DeserializeObject<List<DVI1600Info>>(jsonstring);
            }
            catch
            {
                return new List<DVI1600Info>();
            }
        }
        #endregion
    }

    /// <summary>
    /// DVI1600拓展结构体
    /// </summary>
    public class DVIExtendSaveInfo
    {
        /// <summary>
        /// 长度
        /// </summary>
        public ushort Length { get; set; }

        /// <summary>
        /// 字节数据
        /// </summary>
        public byte[] JsonBytes { get; set; }
    }
}

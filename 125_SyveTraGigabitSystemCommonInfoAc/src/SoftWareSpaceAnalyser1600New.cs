/*
 * Converts a list of LED display configurations (simple, standard and complex screens) to one byte
 * image and back. The image is a header holding a version, a screen count, a 16-bit checksum and
 * one 4-byte length per screen. One little-endian record per screen follows, then a
 * length-prefixed UTF-8 JSON block with DVI port offsets and, for complex screens, one DVI index
 * per cabinet. ScreenInfoToArray1600 builds the records and gathers the DVI data in one pass,
 * serializes the JSON block through GetDVI1600Bytes, appends it, stores its start address at
 * StartAddressIndex, and writes the checksum last. ArrayToScreenInfo checks the checksum, reads
 * the JSON block through that address, then walks the records in order, handing extension entries
 * to standard and complex screens by their order of appearance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.CorrectionProtocol;
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// Has no instance fields, so its instance methods share only the static layout constants
    /// below; results flow only through parameters and return values.
    /// </summary>
    internal class SoftWareSpaceAnalyser1600New
    {
        /// <summary>
        /// The writer stores ScreenDataNewVer + 1 as a 16-bit little-endian value at
        /// SCREEN_HEADERINFO_VERSION; ArrayToScreenInfo never reads it back, so changing it does
        /// not affect parsing here.
        /// </summary>
        internal static readonly ushort ScreenDataNewVer = 1005;
        /// <summary>
        /// Header offset of the 4-byte DVI extension start address, written with BitConverter
        /// (machine byte order); its value equals header length plus the total length of all screen
        /// records, which is exactly where the extension is appended.
        /// </summary>
        internal static readonly ushort StartAddressIndex = 28;
        /// <summary>
        /// Used both as the size of the address buffer and as the copy count, so it must stay in
        /// step with the UInt32 that BitConverter reads and writes.
        /// </summary>
        internal static readonly byte StartAddressLength = 4;
        /// <summary>
        /// Size of the trailing virtual block in each standard-screen record: 1 flag byte, three
        /// 4-byte values (VirtualMapNew, SubpixelModeNew, RGBModeNew), then 1 byte each for
        /// light-point mode and layout, giving 1 + 12 + 2 = 15.
        /// </summary>
        internal static readonly int VirtualParamsLen = 15;

        /// <summary>
        /// Writes the per-cabinet DVI indices read from the extension onto a complex screen's
        /// cabinets, position by position, and returns how many it wrote; the count is used only
        /// for the read log. Only values 1 to 4 overwrite a cabinet, others leave its DVIIndex as
        /// constructed. Example: extension bytes {1, 0, 3} with scanBdCount 3 set cabinets 0 and 2
        /// and return 2.
        /// </summary>
        private static int ApplyCabDvi(ComplexLEDDisplayInfo complexInfo, byte[] cabDvisFromExt, int scanBdCount)
        {
            //记录解析cab dvi后，实际应用了多少台柜，便于确认数据是否真的读回
            int appliedCount = 0;
            // With no screen or cabinet list there is nothing to write, so 0 is returned and
            // nothing is logged.
            if (complexInfo == null || complexInfo.ScanBoardRegionInfoList == null)
                return appliedCount;
            //扩展区cab 个数与主数据不一致，跳过，避免误用陈旧字节
            if (cabDvisFromExt == null || cabDvisFromExt.Length != scanBdCount)
            {
                // A missing extension array is silent; only an array whose length disagrees with
                // the cabinet count is logged, e.g. 4 bytes against 5 cabinets.
                if (cabDvisFromExt != null)
                {
                    SystemLogCtrl.Info(string.Format("SoftWareSpace1600New ApplyCabDvi skip: cd.Length={0}, scanBdCount={1}",
                        cabDvisFromExt.Length, scanBdCount));
                }
                return appliedCount;
            }

            // Min keeps the loop inside both the byte array and the list; ArrayToScreenInfo builds
            // the list with exactly scanBdCount entries, so there both bounds are equal.
            int count = Math.Min(scanBdCount, complexInfo.ScanBoardRegionInfoList.Count);
            for (int i = 0; i < count; i++)
            {
                // Same 1..4 range that CountValidCabDvi counts on the write side, so the read and
                // write logs report comparable numbers.
                if (cabDvisFromExt[i] >= 1 && cabDvisFromExt[i] <= 4)
                {
                    complexInfo.ScanBoardRegionInfoList[i].DVIIndex = cabDvisFromExt[i];
                    appliedCount++;
                }
            }
            return appliedCount;
        }

        /// <summary>
        /// Returns 1 for a DVI index in 1..4 and 0 otherwise, so summing it over cabinets gives the
        /// valid count logged on write; for cabinets {2, 0, 5} the sum is 1.
        /// </summary>
        private static int CountValidCabDvi(byte dvi)
        {
            return (dvi >= 1 && dvi <= 4) ? 1 : 0;
        }

        /// <summary>
        /// Picks the offset map for the n-th standard screen; on success the out value is the
        /// list's own dictionary object, assigned by reference.
        /// </summary>
        private static bool TryPickDviOffset(
            List<Dictionary<int, Point>> dvilist,
            int dviScreenIndex,
            out Dictionary<int, Point> offset)
        {
            //取当前屏对应的DVI端口偏移
            offset = null;
            // A negative index or one past the end, for example more standard screens in the main
            // data than standard entries in the extension, yields false with a null offset.
            if (dvilist == null || dviScreenIndex < 0 || dviScreenIndex >= dvilist.Count)
            {
                return false;
            }
            offset = dvilist[dviScreenIndex];
            return true;
        }

        /// <summary>
        /// standardScreenIndex is the position among standard screens only, counted by
        /// ArrayToScreenInfo, not the position in the full screen list.
        /// </summary>
        private static void ApplyStandardDviOffsetIfAny(
            StandardLEDDisplayInfo standardInfo,
            List<Dictionary<int, Point>> dvilist,
            int standardScreenIndex)
        {
            //普通屏若能取到偏移则写进StandardInfo，否则保留默认
            if (standardInfo == null || !TryPickDviOffset(dvilist, standardScreenIndex, out var offset))
            {
                return;
            }
            standardInfo.DVIOffest = offset;
        }

        /// <summary>
        /// Fetches the offset map and cabinet DVI bytes of the n-th complex screen's extension
        /// entry; both outputs stay null when the index is out of range or the entry is null, and
        /// the callers accept nulls.
        /// </summary>
        private static void TryTakeComplexDviExt(
            List<Tuple<Dictionary<int, Point>, byte[]>> complexDviList,
            int complexScreenIndex,
            out Dictionary<int, Point> cxDvi,
            out byte[] cabDvisFromExt)
        {
            cxDvi = null;
            cabDvisFromExt = null;
            if (complexDviList == null || complexScreenIndex < 0 || complexScreenIndex >= complexDviList.Count)
            {
                return;
            }
            var pair = complexDviList[complexScreenIndex];
            if (pair == null)
            {
                return;
            }
            cxDvi = pair.Item1;
            cabDvisFromExt = pair.Item2;
        }

        /// <summary>
        /// The map is assigned by reference, so later changes to the dictionary from the extension
        /// entry show up in the screen.
        /// </summary>
        private static void ApplyComplexDviOffsetIfAny(
            ComplexLEDDisplayInfo complexInfo,
            Dictionary<int, Point> cxDvi)
        {
            //复杂屏若能取到偏移则写进ComplexInfo，否则保留默认
            if (complexInfo == null || cxDvi == null)
            {
                return;
            }
            complexInfo.DVIOffest = cxDvi;
        }

        /// <summary>
        /// Decodes consecutive 4-byte groups into points keyed 1, 2, 3 and so on: X from bytes 0
        /// and 1, Y from bytes 2 and 3, both little-endian. Example: {0x10, 0x01, 0x20, 0x00} gives
        /// key 1 at (272, 32). Trailing bytes short of a full group are ignored, and a null array
        /// throws on Length. The layout matches what GetSingleDVIData produces.
        /// </summary>
        private Dictionary<int, Point> GetDviOffset(byte[] dviOffsetData)
        {
            Dictionary<int,Point> dictionary = new Dictionary<int, Point>();

            for (int i=0;i<dviOffsetData.Length/4;i++)
            {
                dictionary.Add(i+1,new Point(dviOffsetData[4*i] + (dviOffsetData[4*i+1]<<8), dviOffsetData[4*i +2] + (dviOffsetData[4*i+3]<<8)));
            }

            return dictionary;
        }

        /// <summary>
        /// 获取普通屏1600 DVI偏移
        /// </summary>
        /// <param name="byteScreenInfo"></param>
        /// <returns></returns>
        private List<Dictionary<int, Point>> GetDVI1600Infos(byte[] byteScreenInfo)
        {
            // Entries with EntryType 1 belong to complex screens and are skipped; every other
            // entry becomes one standard-screen offset map in JSON order, which ArrayToScreenInfo
            // hands out to standard screens by counting them.
            List<DVI1600Info> dvilist = GetDVI1600EntityList(byteScreenInfo);

            List<Dictionary<int, Point>> dvis = new List<Dictionary<int, Point>>();

            // No extension found gives an empty list rather than null, so TryPickDviOffset then
            // simply finds no entry.
            if (dvilist == null)
            {
                return dvis;
            }

            foreach (var onedvi in dvilist)
            {
                // Skipping a null entry shifts every later standard entry down one position, since
                // matching is by position, not by ScreenIndex.
                if (onedvi == null || onedvi.EntryType == 1)
                {
                    continue;
                }
                Dictionary<int, Point> dic = new Dictionary<int, Point>();
                dic.Add(1, new Point(onedvi.X1, onedvi.Y1));
                dic.Add(2, new Point(onedvi.X2, onedvi.Y2));
                dic.Add(3, new Point(onedvi.X3, onedvi.Y3));
                dic.Add(4, new Point(onedvi.X4, onedvi.Y4));
                dvis.Add(dic);
            }
            return dvis;
        }

        /// <summary>
        /// Same extension scan as GetDVI1600Infos but keeping only EntryType 1 entries, each paired
        /// with the CabDvi bytes from that same entry so offsets and cabinet indices stay together.
        /// </summary>
        private List<Tuple<Dictionary<int, Point>, byte[]>> GetDVI1600ComplexInfos(byte[] byteScreenInfo)
        {
            // The JSON is parsed again here, independently of GetDVI1600Infos, so both lists
            // reflect the same bytes but share no objects.
            List<DVI1600Info> dvilist = GetDVI1600EntityList(byteScreenInfo);
            var complexInfos = new List<Tuple<Dictionary<int, Point>, byte[]>>();
            if (dvilist == null)
            {
                return complexInfos;
            }
            foreach (var onedvi in dvilist)
            {
                //复杂屏条目扩展区EntryType==1，其余视为普通屏
                if (onedvi == null || onedvi.EntryType != 1)
                {
                    continue;
                }
                Dictionary<int, Point> dic = new Dictionary<int, Point>();
                dic.Add(1, new Point(onedvi.X1, onedvi.Y1));
                dic.Add(2, new Point(onedvi.X2, onedvi.Y2));
                dic.Add(3, new Point(onedvi.X3, onedvi.Y3));
                dic.Add(4, new Point(onedvi.X4, onedvi.Y4));
                complexInfos.Add(Tuple.Create(dic, onedvi.CabDvi));
            }
            return complexInfos;
        }

        /// <summary>
        /// Returns null when the header address points at or past the end of the array, and an
        /// empty list when the JSON cannot be deserialized.
        /// </summary>
        private List<DVI1600Info> GetDVI1600EntityList(byte[] byteScreenInfo)
        {
            DVIExtendSaveInfo dviExtendSaveInfo = GetDVIExtends(byteScreenInfo);
            //未找到扩展区时返回空
            if (dviExtendSaveInfo == null)
            {
                return null;
            }
            return GetDVI1600ListsFormBytes(dviExtendSaveInfo.JsonBytes);
        }

        /// <summary>
        /// Copies ports 1 to 4 of the map into X1/Y1 through X4/Y4; a missing key leaves that pair
        /// at the value DVI1600Info was created with, and keys other than 1 to 4 are ignored.
        /// </summary>
        private static void FillDviOffsetFields(DVI1600Info onedviinfo, Dictionary<int, Point> onedvi)
        {
            if (onedviinfo == null || onedvi == null)
            {
                return;
            }
            if (onedvi.ContainsKey(1))
            {
                onedviinfo.X1 = onedvi[1].X;
                onedviinfo.Y1 = onedvi[1].Y;
            }
            if (onedvi.ContainsKey(2))
            {
                onedviinfo.X2 = onedvi[2].X;
                onedviinfo.Y2 = onedvi[2].Y;
            }
            if (onedvi.ContainsKey(3))
            {
                onedviinfo.X3 = onedvi[3].X;
                onedviinfo.Y3 = onedvi[3].Y;
            }
            if (onedvi.ContainsKey(4))
            {
                onedviinfo.X4 = onedvi[4].X;
                onedviinfo.Y4 = onedvi[4].Y;
            }
        }

        /// <summary>
        /// 获取DVI相关1600扩展区数据写入下位机
        /// </summary>
        /// <param name="dvilist"></param>
        /// <returns></returns>
        private byte[] GetDVI1600Bytes(
            List<Dictionary<int, Point>> dvilist,
            List<Dictionary<int, Point>> complexDviPoints,
            List<byte[]> complexCabDvis)
        {
            // Standard entries are emitted first, then complex ones, and ScreenIndex restarts at 0
            // in each group, so it is the position within its own type. The reader matches entries
            // by their order within each EntryType, so the order of the two input lists must
            // follow screen order.
            List<DVI1600Info> len = new List<DVI1600Info>();

            if (dvilist != null)
            {
                for (int i = 0; i < dvilist.Count; i++)
                {
                    DVI1600Info onedviinfo = new DVI1600Info();
                    onedviinfo.ScreenIndex = i;//普通屏序号
                    onedviinfo.EntryType = 0;//标记 普通屏条目
                    // A null map here, from a standard screen without offsets, leaves the entry's
                    // offset fields at their defaults but still emits the entry, keeping later
                    // standard screens at the right position.
                    Dictionary<int, Point> onedvi = dvilist[i];
                    FillDviOffsetFields(onedviinfo, onedvi);//1~4 路偏移写入
                    len.Add(onedviinfo);//加入本批次列表
                }
            }

            //EntryType==1 的为复杂屏
            if (complexDviPoints != null)
            {
                for (int i = 0; i < complexDviPoints.Count; i++)
                {
                    DVI1600Info onedviinfo = new DVI1600Info();
                    onedviinfo.EntryType = 1;
                    onedviinfo.ScreenIndex = i;
                    FillDviOffsetFields(onedviinfo, complexDviPoints[i]);
                    // ScreenInfoToArray1600 fills complexDviPoints and complexCabDvis in the same
                    // loop, so their counts match and each entry gets the cabinet bytes of its own
                    // screen.
                    if (complexCabDvis != null && i < complexCabDvis.Count)
                    {
                        //每台 cab 的 DVI 枚举值随 JSON 一起下发
                        onedviinfo.CabDvi = complexCabDvis[i];
                    }
                    len.Add(onedviinfo);
                }
            }

            // Non-null here because len is always a list, so the JSON payload exists even when it
            // is just an empty array.
            byte[] dvijsonbytes = GetDVI1600ListBytes(len);

            DVIExtendSaveInfo dviExtendSaveInfo = new DVIExtendSaveInfo();
            // The JSON length goes into the 2-byte prefix that GetDVIExtends uses to size its copy
            // on read.
            dviExtendSaveInfo.Length = (ushort)dvijsonbytes.Length;
            dviExtendSaveInfo.JsonBytes = dvijsonbytes;

            byte[] dviExtendBytes = GetDVIExtendsBytes(dviExtendSaveInfo);

            return dviExtendBytes;
        }

        /// <summary>
        /// 获取DVI扩展区数据
        /// </summary>
        /// <param name="byteScreenInfo"></param>
        /// <returns></returns>
        private DVIExtendSaveInfo GetDVIExtends(byte[] byteScreenInfo)
        {
            // Reads the extension start from the header, then a 2-byte length at that address and
            // that many JSON bytes right after it. Example: a 40-byte header and 100 bytes of
            // records give start 140, length at 140 and 141, JSON from 142 onward. A start at or
            // past the end means no extension and returns null; a length that runs past the end
            // makes Array.Copy throw, which ArrayToScreenInfo's catch turns into false.
            byte[] inStartIndex=new byte[StartAddressLength];
            Array.Copy(byteScreenInfo, StartAddressIndex, inStartIndex,0,StartAddressLength );
            //StartAddressIndex 处为扩展区起始地址，按 UInt32 转换
            uint start = BitConverter.ToUInt32(inStartIndex,0 );

            if (byteScreenInfo.Length > start)
            {
                DVIExtendSaveInfo dVIExtendSaveInfo = new DVIExtendSaveInfo();

                byte[] len=new byte[2];

                Array.Copy(byteScreenInfo, start, len, 0, 2);

                dVIExtendSaveInfo.Length = BitConverter.ToUInt16(len, 0);
                dVIExtendSaveInfo.JsonBytes=new byte[dVIExtendSaveInfo.Length];
                Array.Copy(byteScreenInfo, (start+2), dVIExtendSaveInfo.JsonBytes, 0, dVIExtendSaveInfo.Length);
                
                return dVIExtendSaveInfo;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Inverse of GetDVIExtends: 2 length bytes from BitConverter (machine byte order) followed
        /// by the JSON bytes, with no address of its own; the address lives in the header.
        /// </summary>
        private byte[] GetDVIExtendsBytes(DVIExtendSaveInfo esaveinfo)
        {
            byte[] bytes = new byte[2+esaveinfo.Length];
            Array.Copy(BitConverter.GetBytes(esaveinfo.Length), bytes, 2);
            Array.Copy(esaveinfo.JsonBytes, 0, bytes, 2, esaveinfo.Length);

            return bytes;
        }

        /// <summary>
        /// 获取dvi相关的信息序列化到字节数组
        /// </summary>
        /// <param name="dvilists"></param>
        /// <returns></returns>
        private byte[] GetDVI1600ListBytes(List<DVI1600Info> dvilists)
        {
            // Serializes the entry list with Json.NET and encodes it as UTF-8;
            // GetDVI1600ListsFormBytes decodes with the same encoding, so the two must change
            // together.
            if (dvilists == null)
            {
                return null;
            }
            /* 负载JSON + UTF-8，读回见 GetDVI1600ListsFormBytes */
            string jsonString = JsonConvert.SerializeObject(dvilists);
            return Encoding.UTF8.GetBytes(jsonString);
        }

        /// <summary>
        /// 将字节数组反序列化为dvi信息
        /// </summary>
        /// <param name="dvibytes"></param>
        /// <returns></returns>
        private List<DVI1600Info> GetDVI1600ListsFormBytes(byte[] dvibytes)
        {
            // Any decoding or parse exception yields an empty list, so a damaged extension reads
            // as if it had no entries and the screens keep their default offsets.
            try
            {
              return  JsonConvert.DeserializeObject<List<DVI1600Info>>(Encoding.UTF8.GetString(dvibytes));
            }
            catch
            {
                return new List<DVI1600Info>();
            }

        }


        /// <summary>
        /// 序列号屏体信息，
        /// </summary>
        /// <param name="screenInfo">待序列化的屏体信息</param>
        /// <param name="byteScreenInfo">序列化后的屏体信息</param>
        /// <returns>成功/失败</returns>
        public bool ScreenInfoToArray1600(List<ILEDDisplayInfo> screenInfo, out byte[] byteScreenInfo)
        {
            // No try block here, so exceptions such as an empty list or an unexpected screen type
            // propagate to the caller; every path that finishes returns true.
            byteScreenInfo = null;

            // The count is cast to byte, so 256 or more screens wrap: the header stores Count mod
            // 256 and only that many screens are written.
            byte screenCount = (byte)screenInfo.Count;

            // index starts at the per-screen length table and advances 4 bytes per screen as
            // records are built; the header is that table's offset plus 4 bytes per screen, e.g. 8
            // more bytes for 2 screens.
            int index = ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR;
            byte[] headerInfo =
                new byte[index + 4 * screenCount];


            headerInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION] =
                (byte)(ScreenDataNewVer + 1);
            headerInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_VERSION + 1] =
                (byte)((ScreenDataNewVer + 1) >> 8);
            headerInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENCOUNT] = screenCount;

            List<byte[]> screenBytesData = new List<byte[]>();

            int screenBytesDataLen = 0;

            /* 首屏 DVI 偏移写入头部 */
            byte[] inDviOffsetData = GetSingleDVIData(screenInfo[0]);

            // The first screen's 16-byte offset block is copied into the header at byte 10; when
            // the first screen is simple or has no offsets those header bytes stay zero. An empty
            // screen list already threw on screenInfo[0] above.
            if (inDviOffsetData != null && inDviOffsetData.Length != 0)
            {
                Array.Copy(inDviOffsetData, 0, headerInfo,
                    10, inDviOffsetData.Length);
            }

            /* 普通屏 / 复杂屏 DVI 与屏体条目同一循环追加 */
            List<Dictionary<int, Point>> dvipoints = new List<Dictionary<int, Point>>();
            // Complex offset maps and per-cabinet DVI arrays are appended in the same iteration,
            // so the same index in both lists always refers to the same complex screen.
            List<Dictionary<int, Point>> complexDviPoints = new List<Dictionary<int, Point>>();
            List<byte[]> complexCabDvis = new List<byte[]>();

            for (int screenIndex = 0; screenIndex < screenCount; screenIndex++)
            {
                // Dispatch is on the runtime type: simple, standard, and anything else is cast to
                // ComplexLEDDisplayInfo, which throws InvalidCastException for any other type.
                if (screenInfo[screenIndex] is SimpleLEDDisplayInfo)
                {
                    SimpleLEDDisplayInfo simplescreen = (SimpleLEDDisplayInfo)screenInfo[screenIndex];

                    // A simple record is 17 fixed bytes plus 10 per port; a 2 x 3 port grid gives
                    // 17 + 60 = 77 bytes.
                    int portNumsInScreen = simplescreen.PortCols*simplescreen.PortRows;

                    int scrRecordBytesLen =
                        17 + 10*portNumsInScreen;

                    byte[] oneScreenInfoBytes =
                        new byte[scrRecordBytesLen];

                    screenBytesDataLen +=
                        scrRecordBytesLen;

                    // Record length goes into the header table as 4 little-endian bytes; the
                    // reader jumps between records using these lengths.
                    headerInfo[index] = (byte) scrRecordBytesLen;
                    headerInfo[index + 1] = (byte) (scrRecordBytesLen >> 8);
                    headerInfo[index + 2] = (byte) (scrRecordBytesLen >> 16);
                    headerInfo[index + 3] = (byte) (scrRecordBytesLen >> 24);
                    index += 4;

                    // The type byte comes first in every record kind because ArrayToScreenInfo
                    // reads it to decide how to parse the rest.
                    oneScreenInfoBytes[0] = (byte)simplescreen.Type;
                    oneScreenInfoBytes[1] = (byte)simplescreen.VirtualMode;
                    oneScreenInfoBytes[2] = (byte)simplescreen.X;
                    oneScreenInfoBytes[3] = (byte)(simplescreen.X >> 8);
                    oneScreenInfoBytes[4] = (byte)simplescreen.Y;
                    oneScreenInfoBytes[5] = (byte) (simplescreen.Y >> 8);
                    oneScreenInfoBytes[6] = simplescreen.SenderIndex;
                    oneScreenInfoBytes[7] = simplescreen.PortCols;
                    oneScreenInfoBytes[8] = simplescreen.PortRows;
                    oneScreenInfoBytes[9] = (byte)simplescreen.ScanBdCols;
                    oneScreenInfoBytes[10] = (byte) (simplescreen.ScanBdCols >>8);
                    oneScreenInfoBytes[11] = (byte)simplescreen.ScanBdRows;
                    oneScreenInfoBytes[12] = (byte) (simplescreen.ScanBdRows >> 8);
                    oneScreenInfoBytes[13] = (byte)simplescreen.PixelColsInScanBd;
                    oneScreenInfoBytes[14] = (byte) (simplescreen.PixelColsInScanBd>>8);
                    oneScreenInfoBytes[15] = (byte)simplescreen.PixelRowsInScanBd;
                    oneScreenInfoBytes[16] = (byte) (simplescreen.PixelRowsInScanBd>>8);

                    int portInfoIndex = 17;/* 每台简单屏后紧接 10B/端口元组 */
                    // Each port tuple holds connect type, port index, then begin column, begin
                    // row, end column and end row as 16-bit little-endian values.
                    for (int k=0;k<simplescreen.PortCols;k++)
                    {
                        for (int m=0;m<simplescreen.PortRows;m++)
                        {
                            SimpleLEDDisplayInfo.PortScanBoardInfo onePortScanBoard =
                                simplescreen.GetPortScanBoardInfo(k,m);

                            oneScreenInfoBytes[portInfoIndex] =
                                (byte)onePortScanBoard.ConnectType;
                            oneScreenInfoBytes[portInfoIndex+1] = onePortScanBoard.PortIndex;
                            oneScreenInfoBytes[portInfoIndex+2] =
                                (byte)onePortScanBoard.ScanBdBegColNo;
                            oneScreenInfoBytes[portInfoIndex+3] =
                                (byte) (onePortScanBoard.ScanBdBegColNo >> 8);
                            oneScreenInfoBytes[portInfoIndex+4] =
                                (byte) onePortScanBoard.ScanBdBegRowNo;
                            oneScreenInfoBytes[portInfoIndex+5] =
                                (byte) (onePortScanBoard.ScanBdBegRowNo >> 8);
                            oneScreenInfoBytes[portInfoIndex+6] =
                                (byte) onePortScanBoard.ScanBdEndColNo;
                            oneScreenInfoBytes[portInfoIndex+7] =
                                (byte) (onePortScanBoard.ScanBdEndColNo >> 8);
                            oneScreenInfoBytes[portInfoIndex+8] =
                                (byte) onePortScanBoard.ScanBdEndRowNo;
                            oneScreenInfoBytes[portInfoIndex+9] =
                                (byte) (onePortScanBoard.ScanBdEndRowNo >> 8);

                            portInfoIndex += 10;
                        }
                    }

                    screenBytesData.Add(oneScreenInfoBytes);
                }
                else if (screenInfo[screenIndex] is StandardLEDDisplayInfo)
                {
                    StandardLEDDisplayInfo standardScreen =
                        (StandardLEDDisplayInfo)screenInfo[screenIndex];

                    // A standard record is 10 fixed bytes, 17 per scan board and the 15-byte
                    // virtual block; a 4 x 3 board grid gives 10 + 204 + 15 = 229 bytes.
                    int scanbdInfoInScreen=
                        standardScreen.ScanBoardCols * standardScreen.ScanBoardRows;

                    int curScreenRecordLen =10
                        + 17 * scanbdInfoInScreen
                        + VirtualParamsLen;

                    byte[] screenData = new byte[curScreenRecordLen];

                    screenBytesDataLen += curScreenRecordLen;

                    headerInfo[index] = (byte)curScreenRecordLen;
                    headerInfo[index + 1] = (byte)(curScreenRecordLen >> 8);
                    headerInfo[index + 2] = (byte)(curScreenRecordLen >> 16);
                    headerInfo[index + 3] = (byte)(curScreenRecordLen >> 24);
                    index += 4;

                    screenData[0] = (byte)standardScreen.Type;
                    screenData[1] = (byte)standardScreen.VirtualMode;

                    screenData[2] = (byte)standardScreen.X;
                    screenData[3] = (byte)(standardScreen.X >> 8);
                    screenData[4] = (byte)standardScreen.Y;
                    screenData[5] = (byte)(standardScreen.Y >> 8);

                    screenData[6] = (byte)standardScreen.ScanBoardCols;
                    screenData[7] = (byte)(standardScreen.ScanBoardCols >> 8);
                    screenData[8] = (byte)standardScreen.ScanBoardRows;
                    screenData[9] = (byte)(standardScreen.ScanBoardRows >> 8);

                    int inScanBdInfoIndex = 10;

                    // Column-outer, row-inner order; the reader uses the same order, so each
                    // 17-byte entry returns to the same [j, k] cell.
                    for (int j = 0; j < standardScreen.ScanBoardCols; j++)
                    {
                        for (int k = 0; k < standardScreen.ScanBoardRows; k++)
                        {
                            // This mutates the caller's scan boards: the in-port fields are
                            // overwritten with the screen row and column indices before
                            // serializing. The reader restores RowIndexInScreen and
                            // ColIndexInScreen from these two fields, so changing one side
                            // requires changing the other.
                            standardScreen[j,k].YInPort = (UInt16)standardScreen[j, k].RowIndexInScreen;
                            standardScreen[j, k].XInPort = (UInt16)standardScreen[j, k].ColIndexInScreen;

                            screenData[inScanBdInfoIndex] = standardScreen[j, k].SenderIndex;
                            screenData[inScanBdInfoIndex + 1] = standardScreen[j, k].PortIndex;
                            screenData[inScanBdInfoIndex + 2] = (byte)standardScreen[j, k].ConnectIndex;
                            screenData[inScanBdInfoIndex + 3] = (byte)(standardScreen[j, k].ConnectIndex >> 8);
                            screenData[inScanBdInfoIndex + 4] = (byte)standardScreen[j, k].X;
                            screenData[inScanBdInfoIndex + 5] = (byte)(standardScreen[j, k].X >> 8);
                            screenData[inScanBdInfoIndex + 6] = (byte)standardScreen[j, k].Y;
                            screenData[inScanBdInfoIndex + 7] = (byte)(standardScreen[j, k].Y >> 8);
                            screenData[inScanBdInfoIndex + 8] = (byte)standardScreen[j, k].XInPort;
                            screenData[inScanBdInfoIndex + 9] = (byte)(standardScreen[j, k].XInPort >> 8);
                            screenData[inScanBdInfoIndex + 10] = (byte)standardScreen[j, k].YInPort;
                            screenData[inScanBdInfoIndex + 11] = (byte)(standardScreen[j, k].YInPort >> 8);
                            screenData[inScanBdInfoIndex + 12] = (byte)standardScreen[j, k].Width;
                            screenData[inScanBdInfoIndex + 13] = (byte)(standardScreen[j, k].Width >> 8);
                            screenData[inScanBdInfoIndex + 14] = (byte)standardScreen[j, k].Height;
                            screenData[inScanBdInfoIndex + 15] = (byte)(standardScreen[j, k].Height >> 8);
                            // Byte 16 of each entry is the board's DVI index, carried in the main
                            // record for standard screens, unlike complex screens where it goes to
                            // the extension.
                            screenData[inScanBdInfoIndex + 16] = standardScreen[j, k].DVIIndex;

                            inScanBdInfoIndex += 17;
                        }
                    }

                    // The virtual block begins right after the last scan-board entry; the reader
                    // recomputes the same offset from the column and row counts.
                    int virtualInfoIndex =
                        10 + 17 * scanbdInfoInScreen;

                    screenData[virtualInfoIndex] =
                        (byte) (standardScreen.VirtualModeParams.IsVirtualScreen ? 1 : 0);
                    screenData[virtualInfoIndex + 1] =
                        (byte)standardScreen.VirtualModeParams.VirtualMapNew;
                    screenData[virtualInfoIndex + 2] =
                        (byte) (standardScreen.VirtualModeParams.VirtualMapNew >> 8);
                    screenData[virtualInfoIndex + 3] =
                        (byte)(standardScreen.VirtualModeParams.VirtualMapNew >> 16);
                    screenData[virtualInfoIndex + 4] =
                        (byte)(standardScreen.VirtualModeParams.VirtualMapNew >> 24);
                    screenData[virtualInfoIndex + 5] =
                        (byte)standardScreen.VirtualModeParams.SubpixelModeNew;
                    screenData[virtualInfoIndex + 6] =
                        (byte)(standardScreen.VirtualModeParams.SubpixelModeNew >> 8);
                    screenData[virtualInfoIndex + 7] =
                        (byte)(standardScreen.VirtualModeParams.SubpixelModeNew >> 16);
                    screenData[virtualInfoIndex + 8] =
                        (byte)(standardScreen.VirtualModeParams.SubpixelModeNew >> 24);
                    screenData[virtualInfoIndex + 9] =
                        (byte)standardScreen.VirtualModeParams.RGBModeNew;
                    screenData[virtualInfoIndex + 10] =
                        (byte)(standardScreen.VirtualModeParams.RGBModeNew >> 8);
                    screenData[virtualInfoIndex + 11] =
                        (byte)(standardScreen.VirtualModeParams.RGBModeNew >> 16);
                    screenData[virtualInfoIndex + 12] =
                        (byte)(standardScreen.VirtualModeParams.RGBModeNew >> 24);
                    screenData[virtualInfoIndex + 13] =
                        (byte)standardScreen.VirtualModeParams.SubpixelLightPointMode;
                    screenData[virtualInfoIndex + 14] =
                        (byte)standardScreen.VirtualModeParams.SubpixelLightPointLayout;

                    screenBytesData.Add(screenData);
                    // The offset map may be null; GetDVI1600Bytes still writes an entry for it so
                    // standard-screen positions in the extension stay aligned.
                    dvipoints.Add(standardScreen.DVIOffest);
                }
                else
                {
                    /* 复杂屏：柜列表写入主数据，每台柜的 DVI 另存于扩展区条目 CabDvi */
                    ComplexLEDDisplayInfo complexScreen = (ComplexLEDDisplayInfo)screenInfo[screenIndex];
                    // A complex record is 6 bytes (type, virtual mode, 4-byte cabinet count) plus
                    // 16 per cabinet, with no DVI byte; 5 cabinets give 6 + 80 = 86 bytes.
                    int scanbdInfoInScreen/* 扫描板条目数量 */ = complexScreen.ScanBoardRegionInfoList.Count;
                    int curScreenRecordLen = 6 + 16 * scanbdInfoInScreen;//头部 + 列表
                    byte[] screenData = new byte[curScreenRecordLen];
                    screenBytesDataLen += curScreenRecordLen;//screenBytesDataLen 是整块数据字节总数

                    headerInfo[index] = (byte)curScreenRecordLen;
                    headerInfo[index + 1] = (byte)(curScreenRecordLen >> 8);//高字节
                    headerInfo[index + 2] = (byte)(curScreenRecordLen >> 16);
                    headerInfo[index + 3] = (byte)(curScreenRecordLen >> 24);//32 bit
                    index += 4;

                    screenData[0] = (byte)complexScreen.Type;
                    screenData[1] = (byte)complexScreen.VirtualMode;
                    screenData[2] = (byte)scanbdInfoInScreen;
                    screenData[3] = (byte)(scanbdInfoInScreen >> 8);
                    screenData[4] = (byte)(scanbdInfoInScreen >> 16);
                    screenData[5] = (byte)(scanbdInfoInScreen >> 24);

                    int inScanBdInfoIndex = 6;

                    // Holds one DVI byte per cabinet in list order; it is written only to the
                    // extension, and ApplyCabDvi accepts it on read only if its length equals the
                    // cabinet count.
                    byte[] cabDvisOut = new byte[scanbdInfoInScreen];
                    int validDviCount = 0;

                    for (int j = 0; j < scanbdInfoInScreen; j++)
                    {
                        screenData[inScanBdInfoIndex] = complexScreen.ScanBoardRegionInfoList[j].SenderIndex;
                        screenData[inScanBdInfoIndex + 1] = complexScreen.ScanBoardRegionInfoList[j].PortIndex;
                        screenData[inScanBdInfoIndex + 2] = (byte)complexScreen.ScanBoardRegionInfoList[j].ConnectIndex;
                        screenData[inScanBdInfoIndex + 3] = (byte)(complexScreen.ScanBoardRegionInfoList[j].ConnectIndex >> 8);
                        screenData[inScanBdInfoIndex + 4] = (byte)complexScreen.ScanBoardRegionInfoList[j].X;
                        screenData[inScanBdInfoIndex + 5] = (byte)(complexScreen.ScanBoardRegionInfoList[j].X >> 8);
                        screenData[inScanBdInfoIndex + 6] = (byte)complexScreen.ScanBoardRegionInfoList[j].Y;
                        screenData[inScanBdInfoIndex + 7] = (byte)(complexScreen.ScanBoardRegionInfoList[j].Y >> 8);
                        screenData[inScanBdInfoIndex + 8] = (byte)complexScreen.ScanBoardRegionInfoList[j].XInPort;
                        screenData[inScanBdInfoIndex + 9] = (byte)(complexScreen.ScanBoardRegionInfoList[j].XInPort >> 8);
                        screenData[inScanBdInfoIndex + 10] = (byte)complexScreen.ScanBoardRegionInfoList[j].YInPort;
                        screenData[inScanBdInfoIndex + 11] = (byte)(complexScreen.ScanBoardRegionInfoList[j].YInPort >> 8);
                        screenData[inScanBdInfoIndex + 12] = (byte)complexScreen.ScanBoardRegionInfoList[j].Width;
                        screenData[inScanBdInfoIndex + 13] = (byte)(complexScreen.ScanBoardRegionInfoList[j].Width >> 8);
                        screenData[inScanBdInfoIndex + 14] = (byte)complexScreen.ScanBoardRegionInfoList[j].Height;
                        screenData[inScanBdInfoIndex + 15] = (byte)(complexScreen.ScanBoardRegionInfoList[j].Height >> 8);
                        cabDvisOut[j] = complexScreen.ScanBoardRegionInfoList[j].DVIIndex;
                        // Counts cabinets whose DVI index falls in 1..4, only for the log line
                        // below.
                        validDviCount += CountValidCabDvi(cabDvisOut[j]);
                        inScanBdInfoIndex += 16;//下一条柜
                    }
                    screenBytesData.Add(screenData);
                    complexDviPoints.Add(complexScreen.DVIOffest);
                    complexCabDvis.Add(cabDvisOut);
                    SystemLogCtrl.Info(string.Format("SoftWareSpace1600New write complex: cabs={0}, record=16, validDvi={1}/{0}",
                        scanbdInfoInScreen, validDviCount));
                }

            }

            // Built after the loop because it needs every screen's offsets; the result is placed
            // right after the last screen record.
            byte[] dvibs = GetDVI1600Bytes(dvipoints, complexDviPoints, complexCabDvis);
            //无扩展数据时使用空数组
            if (dvibs == null)
            {
                dvibs = new byte[0];
            }
            // The extension address is header length plus all record bytes, the exact offset where
            // dvibs is appended below; it is written into headerInfo before the header is copied
            // into the output.
            Array.Copy(
                BitConverter.GetBytes((UInt32)(headerInfo.Length + screenBytesDataLen)),
                0,
                headerInfo,
                StartAddressIndex,
                StartAddressLength);

            UInt16 crcwithoutheader = 0;

            // Sized for header and records only; the extension is added by copying into a larger
            // array afterwards.
            byteScreenInfo = new byte[headerInfo.Length + screenBytesDataLen];

            int indexforinit = 0;

            Array.Copy(
                headerInfo,
                0,
                byteScreenInfo,
                0,
                headerInfo.Length);

            indexforinit += headerInfo.Length;

            // Records are concatenated in screen order without padding, matching the lengths
            // stored in the header table.
            for (int i = 0; i < screenBytesData.Count; i++)
            {
                Array.Copy(
                    screenBytesData[i],
                    0,
                    byteScreenInfo,
                    indexforinit,
                    screenBytesData[i].Length);

                indexforinit += screenBytesData[i].Length;
            }

            //在屏配置后追加DVI扩展区
            byte[] bytes = new byte[byteScreenInfo.Length + dvibs.Length];
            // The old contents are copied into a larger array so the extension starts exactly at
            // the address stored in the header.
            Array.Copy(byteScreenInfo, 0, bytes, 0, byteScreenInfo.Length);
            Array.Copy(dvibs, 0, bytes, byteScreenInfo.Length, dvibs.Length);

            byteScreenInfo = bytes;


            // The checksum covers everything from SCREEN_HEADERINFO_RESERVED to the end, extension
            // included, so it is computed only after every other byte is in place; any later write
            // would not be covered.
            crcwithoutheader = CaculateCRC(
                byteScreenInfo,
                ScreenInfoRelativeAddress.SCREEN_HEADERINFO_RESERVED,
                byteScreenInfo.Length - ScreenInfoRelativeAddress.SCREEN_HEADERINFO_RESERVED);

            // Stored little-endian; ArrayToScreenInfo rebuilds it from the same two bytes.
            byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_CRC] =
                (byte)crcwithoutheader;
            byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_CRC + 1] =
                (byte)(crcwithoutheader >> 8);

            return true;
        }

        /// <summary>
        /// 获取单个配置信息的DVI偏移字节
        /// </summary>
        /// <param name="iLEDDisplayInfo"></param>
        /// <returns></returns>
        private static byte[] GetSingleDVIData(ILEDDisplayInfo iLEDDisplayInfo)
        {
            // Encodes ports 1 to 4 as 16 bytes, 4 per port: X low, X high, Y low, Y high, with a
            // missing port written as zeros. Example: port 2 at (300, 5) fills bytes 4..7 with
            // 0x2C, 0x01, 0x05, 0x00. Simple screens, null input and empty maps give null, and any
            // exception is caught and also gives null.
            try
            {
                if (iLEDDisplayInfo == null)
                {
                    return null;
                }

                Dictionary<int, Point> dvi = null;
                if (iLEDDisplayInfo is StandardLEDDisplayInfo)
                {
                    dvi = (iLEDDisplayInfo as StandardLEDDisplayInfo).DVIOffest;
                }
                else if (iLEDDisplayInfo is ComplexLEDDisplayInfo)
                {
                    dvi = (iLEDDisplayInfo as ComplexLEDDisplayInfo).DVIOffest;
                }
                if (dvi == null || dvi.Count == 0)
                {
                    return null;
                }

                byte[] bytes = new byte[16];
                for (int i = 0; i < 4; i++)
                {
                    int portIndex = i + 1;
                    Point offset = Point.Empty;
                    if (dvi.ContainsKey(portIndex))
                    {
                        offset = dvi[portIndex];
                    }
                    // Coordinates are truncated to their low 16 bits by the byte casts.
                    bytes[i * 4] = (byte)offset.X;
                    bytes[i * 4 + 1] = (byte)(offset.X >> 8);
                    bytes[i * 4 + 2] = (byte)offset.Y;
                    bytes[i * 4 + 3] = (byte)(offset.Y >> 8);
                }

                return bytes;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// A plain 16-bit byte sum that wraps modulo 65536, not a polynomial CRC; {0xFF, 0x02}
        /// gives 257. A range running past the end of the array returns 0 instead of throwing.
        /// </summary>
        private UInt16 CaculateCRC(byte[] array, int offset, int count)
        {
            UInt16 crc = 0;

            if (offset + count > array.Length)
            {
                return crc;
            }

            for (int i = 0; i < count; i++)
            {
                crc += array[offset + i];
            }

            return crc;
        }

        /// <summary>
        /// 解析获取屏体信息
        /// </summary>
        /// <param name="byteScreenInfo">屏体字节数组信息</param>
        /// <param name="screenInfo">屏体信息</param>
        /// <returns>成功/失败</returns>
        public bool ArrayToScreenInfo(byte[] byteScreenInfo, ref List<ILEDDisplayInfo> screenInfo)
        {
            
            // The whole parse is inside one try, so any index or parse exception on short or
            // damaged input returns false. A null array fails inside the checksum computation and
            // the catch returns false.
            try
            {
                UInt16 crcwithoutheader = CaculateCRC(
                    byteScreenInfo,
                    ScreenInfoRelativeAddress.SCREEN_HEADERINFO_RESERVED,
                    byteScreenInfo.Length - ScreenInfoRelativeAddress.SCREEN_HEADERINFO_RESERVED);

                UInt16 crcfromscreen =(UInt16)
                    (byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_CRC] +
                    (byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_CRC + 1] << 8));

                // On a checksum mismatch the caller's list is returned untouched.
                if (crcwithoutheader != crcfromscreen)
                {
                    return false;
                }

                // The list is created if needed but cleared only later, so failures before the
                // Clear call leave the caller's earlier contents in place.
                if (screenInfo==null)
                {
                    screenInfo = new List<ILEDDisplayInfo>();
                }
                
                if (byteScreenInfo == null
                    || byteScreenInfo.Length < ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR)
                {
                    return false;
                }
                
                byte screenCount =
                    byteScreenInfo[ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENCOUNT];

                int sumscreeninfolen = 0;

                for (int i = 0; i < screenCount; i++)
                {
                    int screenlenindex =
                        i * 4 + ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR;

                    sumscreeninfolen +=
                        byteScreenInfo[screenlenindex]
                        + (byteScreenInfo[screenlenindex + 1] << 8)
                        + (byteScreenInfo[screenlenindex + 2] << 16)
                        + (byteScreenInfo[screenlenindex + 3] << 24);
                }

                // Records begin right after the per-screen length table; inRecIndex then moves
                // forward by each stored length.
                int inRecIndex = ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR
                    + screenCount * 4;

                if (byteScreenInfo.Length< inRecIndex)
                {
                    return false;
                }


                // The extension is found through the header address, not by walking records, so
                // both DVI lists are parsed before any screen is built.
                List<Dictionary<int, Point>> dvilist = GetDVI1600Infos(byteScreenInfo);
                List<Tuple<Dictionary<int, Point>, byte[]>> complexDviOffsets = GetDVI1600ComplexInfos(byteScreenInfo);

                

                // Cleared only after the checksum and header checks pass; a failure during the
                // record walk below returns false with only the screens parsed so far in the list.
                screenInfo.Clear();


                // 普通屏 DVI 以 DVI1600Info 放在扩展 JSON 的 entryType=0 中
                // 复杂屏：entryType=1，按复杂屏出现顺序对应
                int standardScreenIndex = 0;
                // standardScreenIndex and complexScreenIndex2 count screens of each type seen so
                // far, and each indexes its own filtered extension list.
                int complexScreenIndex2 = 0;
                for (byte index = 0; index < screenCount; index++)
                {
                    int screenlenindex =
                        ScreenInfoRelativeAddress.SCREEN_HEADERINFO_SCREENLENINFOADDR + 4 * index;

                    int screenLen = byteScreenInfo[screenlenindex]
                        + (byteScreenInfo[screenlenindex + 1] << 8)
                        + (byteScreenInfo[screenlenindex + 2] << 16)
                        + (byteScreenInfo[screenlenindex + 3] << 24);

                    // An undefined type byte stops the parse with false, before Enum.Parse could
                    // produce an undefined value.
                    if (!Enum.IsDefined(typeof(LEDDisplyType), (int)byteScreenInfo[inRecIndex]))
                    {
                        return false;
                    }

                    LEDDisplyType screenType = (LEDDisplyType)Enum.Parse(
                        typeof(LEDDisplyType),
                        byteScreenInfo[inRecIndex].ToString());

                    if (screenType == LEDDisplyType.NormalSerialDatBoard)
                    {
                        // Enum.Parse on a numeric string accepts values with no named member, so
                        // the virtual mode byte is not checked here.
                        VirtualModeType virtualModeType = (VirtualModeType)Enum.Parse(
                            typeof(VirtualModeType),
                            byteScreenInfo[inRecIndex + 1].ToString());

                        UInt16 x = (ushort)(byteScreenInfo[inRecIndex + 2]
                            + (byteScreenInfo[inRecIndex + 3] << 8));
                        UInt16 y = (ushort)(byteScreenInfo[inRecIndex + 4]
                            + (byteScreenInfo[inRecIndex + 5] << 8));
                        Byte senderIndex = byteScreenInfo[inRecIndex + 6];
                        Byte portCols = byteScreenInfo[inRecIndex + 7];
                        Byte portRows = byteScreenInfo[inRecIndex + 8];
                        UInt16 scrBdCols = (ushort)(byteScreenInfo[inRecIndex + 9]
                            + (byteScreenInfo[inRecIndex + 10] << 8));
                        UInt16 scrBdRows = (ushort)(byteScreenInfo[inRecIndex + 11]
                            + (byteScreenInfo[inRecIndex + 12] << 8));
                        UInt16 pixelColInScanBd = (ushort)(byteScreenInfo[inRecIndex + 13]
                            + (byteScreenInfo[inRecIndex + 14] << 8));
                        UInt16 pixelRowInScanBd = (ushort)(byteScreenInfo[inRecIndex + 15]
                            + (byteScreenInfo[inRecIndex + 16] << 8));

                        List<SimpleLEDDisplayInfo.PortScanBoardInfo> portInfo
                            = new List<SimpleLEDDisplayInfo.PortScanBoardInfo>();

                        // Port tuples start right after the 17 fixed bytes, 10 bytes each, in the
                        // order the constructor receives them in portInfo.
                        int portInfoIndex = inRecIndex + 17;

                        for (int i = 0; i < portRows; i++)
                        {
                            for (int j = 0; j < portCols; j++)
                            {
                                SimpleLEDDisplayInfo.PortScanBoardInfo onePort =
                                    new SimpleLEDDisplayInfo.PortScanBoardInfo();

                                onePort.ConnectType = (ScanBoardConnectType)byteScreenInfo[portInfoIndex];
                                onePort.PortIndex = byteScreenInfo[portInfoIndex + 1];
                                onePort.ScanBdBegColNo = (UInt16)
                                    (byteScreenInfo[portInfoIndex + 2] + (byteScreenInfo[portInfoIndex + 3] << 8));
                                onePort.ScanBdBegRowNo = (UInt16)
                                    (byteScreenInfo[portInfoIndex + 4] + (byteScreenInfo[portInfoIndex + 5] << 8));
                                onePort.ScanBdEndColNo = (UInt16)
                                    (byteScreenInfo[portInfoIndex + 6] + (byteScreenInfo[portInfoIndex + 7] << 8));
                                onePort.ScanBdEndRowNo = (UInt16)
                                    (byteScreenInfo[portInfoIndex + 8] + (byteScreenInfo[portInfoIndex + 9] << 8));

                                portInfoIndex += 10;

                                portInfo.Add(onePort);
                            }
                        }

                        // Simple screens take no extension data, so neither DVI counter advances
                        // for them.
                        SimpleLEDDisplayInfo onescreen = new SimpleLEDDisplayInfo(
                            pixelColInScanBd,
                            pixelRowInScanBd,
                            scrBdCols,
                            scrBdRows,
                            portCols,
                            portRows,
                            senderIndex,
                            x,
                            y,
                            virtualModeType,
                            portInfo);

                        screenInfo.Add(onescreen);
                    }
                    else if (screenType== LEDDisplyType.NormalParallelBoard)
                    {
                        StandardLEDDisplayInfo standscreen = new StandardLEDDisplayInfo();

                        standscreen.VirtualMode = (VirtualModeType)byteScreenInfo[inRecIndex + 1];

                        standscreen.X = (UInt16)(byteScreenInfo[inRecIndex + 2]
                            + (byteScreenInfo[inRecIndex + 3] << 8));
                        standscreen.Y = (UInt16)(byteScreenInfo[inRecIndex + 4]
                            + (byteScreenInfo[inRecIndex + 5] << 8));
                        UInt16 scanBdCols = (UInt16)
                            (byteScreenInfo[inRecIndex + 6] + (byteScreenInfo[inRecIndex + 7] << 8));
                        UInt16 scanBdRows = (UInt16)
                            (byteScreenInfo[inRecIndex + 8] + (byteScreenInfo[inRecIndex + 9] << 8));

                        // The grid is sized from the record before the loop below fills its cells
                        // through standscreen[j, k].
                        standscreen.SetScreenSbColsAndRows(scanBdCols,scanBdRows);

                        byte[] dviOffsetData = new byte[16];

                        Array.Copy(byteScreenInfo,
                            10,
                            dviOffsetData,
                            0,
                            16);

                        // A standard screen with no matching extension entry keeps its default
                        // offsets; the counter still advances so the next standard screen takes
                        // the next entry.
                        ApplyStandardDviOffsetIfAny(standscreen, dvilist, standardScreenIndex);
                        standardScreenIndex++;

                        int indexInScanBDInfo = inRecIndex + 10;

                        for (int j=0;j< scanBdCols;j++)
                        {
                            for (int k=0;k< scanBdRows;k++)
                            {
                                ScanBoardRegionInfo oneScanBd = standscreen[j, k];
                                oneScanBd.SenderIndex = byteScreenInfo[indexInScanBDInfo];
                                oneScanBd.PortIndex = byteScreenInfo[indexInScanBDInfo + 1];
                                oneScanBd.ConnectIndex = (UInt16)(byteScreenInfo[indexInScanBDInfo + 2]
                                    + (byteScreenInfo[indexInScanBDInfo + 3] << 8));
                                oneScanBd.X = (UInt16)(byteScreenInfo[indexInScanBDInfo + 4]
                                    + (byteScreenInfo[indexInScanBDInfo + 5] << 8));
                                oneScanBd.Y = (UInt16)(byteScreenInfo[indexInScanBDInfo + 6]
                                    + (byteScreenInfo[indexInScanBDInfo + 7] << 8));
                                oneScanBd.XInPort = (UInt16)(byteScreenInfo[indexInScanBDInfo + 8]
                                    + (byteScreenInfo[indexInScanBDInfo + 9] << 8));
                                oneScanBd.YInPort = (UInt16)(byteScreenInfo[indexInScanBDInfo + 10]
                                    + (byteScreenInfo[indexInScanBDInfo + 11] << 8));
                                oneScanBd.Width = (UInt16)(byteScreenInfo[indexInScanBDInfo + 12]
                                    + (byteScreenInfo[indexInScanBDInfo + 13] << 8));
                                oneScanBd.Height = (UInt16)(byteScreenInfo[indexInScanBDInfo + 14]
                                    + (byteScreenInfo[indexInScanBDInfo + 15] << 8));
                                oneScanBd.DVIIndex = byteScreenInfo[indexInScanBDInfo + 16];

                                // Reverses the write side, which stored the screen row and column
                                // indices in YInPort and XInPort.
                                oneScanBd.RowIndexInScreen = oneScanBd.YInPort;
                                oneScanBd.ColIndexInScreen = oneScanBd.XInPort;

                                indexInScanBDInfo = indexInScanBDInfo + 17;
                            }
                        }

                        // Same offset the writer used: 10 fixed bytes plus 17 per board.
                        int virtualInfoInRecIndex = inRecIndex + 10 + 17 * scanBdCols * scanBdRows;

                        standscreen.VirtualModeParams.IsVirtualScreen =
                            byteScreenInfo[virtualInfoInRecIndex] == 1 ? true : false;
                        standscreen.VirtualModeParams.VirtualMapNew = byteScreenInfo[virtualInfoInRecIndex + 1]
                            + (byteScreenInfo[virtualInfoInRecIndex + 2] << 8)
                            + (byteScreenInfo[virtualInfoInRecIndex + 3] << 16)
                            + (byteScreenInfo[virtualInfoInRecIndex + 4] << 24);
                        standscreen.VirtualModeParams.SubpixelModeNew = byteScreenInfo[virtualInfoInRecIndex + 5]
                            + (byteScreenInfo[virtualInfoInRecIndex + 6] << 8)
                            + (byteScreenInfo[virtualInfoInRecIndex + 7] << 16)
                            + (byteScreenInfo[virtualInfoInRecIndex + 8] << 24);
                        standscreen.VirtualModeParams.RGBModeNew = byteScreenInfo[virtualInfoInRecIndex + 9]
                            + (byteScreenInfo[virtualInfoInRecIndex + 10] << 8)
                            + (byteScreenInfo[virtualInfoInRecIndex + 11] << 16)
                            + (byteScreenInfo[virtualInfoInRecIndex + 12] << 24);
                        standscreen.VirtualModeParams.SubpixelLightPointMode =
                            (SubpixelLightPointMode)byteScreenInfo[virtualInfoInRecIndex + 13];
                        standscreen.VirtualModeParams.SubpixelLightPointLayout = 
                            (SubpixelLightPointLayout)byteScreenInfo[virtualInfoInRecIndex + 14];
                        screenInfo.Add(standscreen);
                    }
                    else
                    {
                        ComplexLEDDisplayInfo complexscreen = new ComplexLEDDisplayInfo();
                        complexscreen.VirtualMode = (VirtualModeType)byteScreenInfo[inRecIndex + 1];
                        int scanbdNum = byteScreenInfo[inRecIndex + 2]
                            + (byteScreenInfo[inRecIndex + 3] << 8)
                            + (byteScreenInfo[inRecIndex + 4] << 16)
                            + (byteScreenInfo[inRecIndex + 5] << 24);

                        Dictionary<int, Point> cxDvi;
                        byte[] cabDviSlice;
                        // One extension entry is consumed per complex screen even when it is
                        // missing, keeping later complex screens paired with their own entries.
                        TryTakeComplexDviExt(complexDviOffsets, complexScreenIndex2, out cxDvi, out cabDviSlice);
                        complexScreenIndex2++;
                        ApplyComplexDviOffsetIfAny(complexscreen, cxDvi);

                        // Cleared so that only cabinets read from this record remain in the list
                        // ApplyCabDvi indexes by position.
                        complexscreen.ScanBoardRegionInfoList.Clear();
                        /* 主数据里每台 cab 为 16 字节（自 6 起）；cabDvi 取自扩展区 EntryType==1 的条目 */
                        int indexInScanBDInfo = inRecIndex + 6;

                        // Each cabinet entry is 16 bytes with no DVI byte; DVI indices come from
                        // the extension afterwards.
                        for (int j = 0; j < scanbdNum; j++)
                        {
                            ScanBoardRegionInfo oneScanBd = new ScanBoardRegionInfo();
                            oneScanBd.SenderIndex = byteScreenInfo[indexInScanBDInfo];
                            oneScanBd.PortIndex = byteScreenInfo[indexInScanBDInfo + 1];
                            oneScanBd.ConnectIndex = (UInt16)(byteScreenInfo[indexInScanBDInfo + 2]
                                + (byteScreenInfo[indexInScanBDInfo + 3] << 8));
                            oneScanBd.X = (UInt16)(byteScreenInfo[indexInScanBDInfo + 4]
                                + (byteScreenInfo[indexInScanBDInfo + 5] << 8));
                            oneScanBd.Y = (UInt16)(byteScreenInfo[indexInScanBDInfo + 6]
                                + (byteScreenInfo[indexInScanBDInfo + 7] << 8));
                            oneScanBd.XInPort = (UInt16)(byteScreenInfo[indexInScanBDInfo + 8]
                                + (byteScreenInfo[indexInScanBDInfo + 9] << 8));
                            oneScanBd.YInPort = (UInt16)(byteScreenInfo[indexInScanBDInfo + 10]
                                + (byteScreenInfo[indexInScanBDInfo + 11] << 8));
                            oneScanBd.Width = (UInt16)(byteScreenInfo[indexInScanBDInfo + 12]
                                + (byteScreenInfo[indexInScanBDInfo + 13] << 8));
                            oneScanBd.Height = (UInt16)(byteScreenInfo[indexInScanBDInfo + 14]
                                + (byteScreenInfo[indexInScanBDInfo + 15] << 8));
                            indexInScanBDInfo = indexInScanBDInfo + 16;
                            complexscreen.ScanBoardRegionInfoList.Add(oneScanBd);
                        }

                        // Runs after the cabinet list is complete because ApplyCabDvi indexes it
                        // by position and checks the extension length against scanbdNum.
                        int cabDviApplied = ApplyCabDvi(complexscreen, cabDviSlice, scanbdNum);
                        SystemLogCtrl.Info(string.Format("SoftWareSpace1600New read complex: cabs={0}, recordSize={1}, cabDviHit={2}",
                            scanbdNum, 16, cabDviApplied));
                        screenInfo.Add(complexscreen);
                    }

                    // Advances by the length stored in the header table rather than the size
                    // parsed, so the walk follows the header even if a record parse read fewer
                    // bytes.
                    inRecIndex = inRecIndex + screenLen;
                }

            }
            catch (System.Exception error)
            {
                error.ToString();
                // Any exception during parsing is reported only as false; the message is not
                // logged.
                return false;
            }

            return true;
        }
    }
}

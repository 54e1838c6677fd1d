/*
 * Models the light-board topology read back from a module. ModuleFlashInfo holds the board grid
 * size, two header words and one FlashMessageInfo per board, giving its bus position, origin, size
 * and data groups. BytesToLightPlankFlashTopology parses a reply buffer into that array.
 * BytesToNoSmartModuleLightPlankFlashTopology then reads a second buffer to fill each existing
 * board's data-group list, so it must run after FlashMessages is populated. Both classes offer
 * CopyTo and Clone, and their JsonProperty attributes fix the serialized field names.
 */
using Newtonsoft.Json;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using System.Collections.Generic;
using System.Linq;

namespace Nova.DMLayer.Object.ModuleFlash
{
    public class FlashMessageInfo : IDeepCopyReferenceType<FlashMessageInfo>, IDeepCloneable<FlashMessageInfo>
    {
        /// <summary>
        /// 序号
        /// </summary>
        [JsonProperty(PropertyName = "serialNumOfThisBus")]
        public byte BusIndex
        {
            get;
            set;
        }

        /// <summary>
        /// flash在同一根线上的的序号
        /// </summary>
        [JsonProperty(PropertyName = "flashSerialNumOnThisBus")]
        public byte NumOnThisBus
        {
            get;
            set;
        }

        /// <summary>
        /// flash是否存在
        /// </summary>
        [JsonProperty(PropertyName = "exists")]
        public bool FlashExist
        {
            get;
            set;
        }

        /// <summary>
        /// flash 起始位置的位置
        /// </summary>
        [JsonProperty(PropertyName = "startXOfThisFlash")]
        public ushort FlashX
        {
            get;
            set;
        }

        /// <summary>
        /// flash 起始位置的位置
        /// </summary>
        [JsonProperty(PropertyName = "startYOfThisFlash")]
        public ushort FlashY
        {
            get;
            set;
        }

        /// <summary>
        /// 当前线上的flash数
        /// </summary>
        [JsonProperty(PropertyName = "totalFlashCascadedOnThisBus")]
        public byte TotalFlashInBus
        {
            get;
            set;
        }

        /// <summary>
        /// 点列 宽度
        /// </summary>
        [JsonProperty(PropertyName = "pixelColsOfThisFlash")]
        public ushort Width
        {
            get;
            set;
        }
        /// <summary>
        /// 点行 高度
        /// </summary>
        [JsonProperty(PropertyName = "pixelRowsOfThisFlash")]
        public ushort Height
        {
            get;
            set;
        }

        /// <summary>
        /// 模组内数据组数目
        /// </summary>
        [JsonProperty(PropertyName = "groupNumInModule")]
        public byte GroupNum
        {
            get;
            set;
        }
        /// <summary>
        /// 模组内数据组集合
        /// </summary>
        [JsonProperty(PropertyName = "allDataGroups")]
        public List<int> AllDataGroups { get; set; } = new List<int>();

        /// <summary>
        /// 模组出厂编码
        /// </summary>
        [JsonProperty(PropertyName = "moduleSeqNo")]
        public string ModuleSeqNo
        {
            get;
            set;
        }

        /// <summary>
        /// Copies every field. AllDataGroups gets a new list with the same numbers, so later edits
        /// to one object's list do not affect the other. Returns false only for a null target.
        /// </summary>
        public bool CopyTo(FlashMessageInfo obj)
        {
            //reference object copy
            if (obj == null)
                return false;
            FlashMessageInfo info = obj;
            info.BusIndex = BusIndex;
            info.NumOnThisBus = NumOnThisBus;
            info.FlashExist = FlashExist;
            info.FlashX = FlashX;
            info.FlashY = FlashY;
            info.TotalFlashInBus = TotalFlashInBus;
            info.Width = Width;
            info.Height = Height;
            info.GroupNum = GroupNum;
            info.AllDataGroups = AllDataGroups == null ? null : new List<int>(AllDataGroups);
            info.ModuleSeqNo = ModuleSeqNo;

            return true;
        }

        /// <summary>
        /// The target is freshly created, so CopyTo cannot fail and Clone never returns null.
        /// </summary>
        public FlashMessageInfo Clone()
        {
            FlashMessageInfo obj = new FlashMessageInfo();
            if (!CopyTo(obj))
                return null;
            return obj;
        }

    }

    public class ModuleFlashInfo : IDeepCopyReferenceType<ModuleFlashInfo>, IDeepCloneable<ModuleFlashInfo>
    {
        /// <summary>
        /// 模组内光板的行数
        /// </summary>
        [JsonProperty(PropertyName = "row")]
        public byte FlashRows
        {
            get;
            set;
        }

        /// <summary>
        /// 模组内光板的列数
        /// </summary>
        [JsonProperty(PropertyName = "col")]
        public byte FlashCols
        {
            get;
            set;
        }

        /// <summary>
        /// 开启光板功能,标志是否有效,非0表示灯板已开启
        /// </summary>
        [JsonProperty(PropertyName = "topOInfoValidL")]
        public ushort TopOInfoValidL
        {
            get;
            set;
        }

        /// <summary>
        /// 开启光板过程会设置为0x060F
        /// </summary>
        [JsonProperty(PropertyName = "topOInfoValidH")]
        public ushort TopOInfoValidH
        {
            get;
            set;
        }


        [JsonProperty(PropertyName = "flashTopologyAndMeaasges")]
        public FlashMessageInfo[] FlashMessages
        {
            get;
            set;
        }

        /// <summary>
        /// Has no JsonProperty attribute, so Json.NET serializes it under its own property name.
        /// Only BytesToLightPlankFlashTopology sets it during parsing.
        /// </summary>
        public bool IsEnableFlashAdvance
        {
            get;
            set;
        }

        /// <summary>
        /// Returns false only for a null target. The header values are copied directly.
        /// </summary>
        public bool CopyTo(ModuleFlashInfo obj)
        {
            //reference object copy
            if (obj == null)
                return false;
            ModuleFlashInfo info = obj;
            info.FlashRows = FlashRows;
            info.FlashCols = FlashCols;
            info.TopOInfoValidL = TopOInfoValidL;
            info.TopOInfoValidH = TopOInfoValidH;
            info.IsEnableFlashAdvance = IsEnableFlashAdvance;

            // Each source entry is cloned, in source order. A null source stays null.
            info.FlashMessages = FlashMessages?.Select(m => m.Clone()).ToArray();

            return true;
        }

        public ModuleFlashInfo Clone()
        {
            ModuleFlashInfo obj = new ModuleFlashInfo();
            if (!CopyTo(obj))
                return null;
            return obj;

        }


        /// <summary>
        /// 回读光板拓扑CMD(0x86)，收到的返回数据解析
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool BytesToLightPlankFlashTopology(byte[] data)
        {
            {
                // A null or empty buffer is rejected before any field changes.
                if (data == null || data.Length == 0)
                {
                    return false;
                }
                else
                {
                    // Bytes 0 and 1 are stored in the two ushort header fields, and bytes 2 and 3
                    // in rows and columns. These are overwritten even when the checks below then
                    // reject the buffer.
                    TopOInfoValidL = data[0];//开启光板时该参数一直保持为0x060f
                    TopOInfoValidH = data[1];
                    FlashRows = data[2];
                    FlashCols = data[3];


                    // Reset first, so a rejected buffer leaves the flag false.
                    IsEnableFlashAdvance = false;
                    // Accepts only header bytes 0x02 and 0x05 with fewer than 256 boards, since
                    // rows * cols * 16 must be below 4096: 4 × 8 = 32 boards gives 512 and passes.
                    // Otherwise FlashMessages is left unchanged and false is returned.
                    if (TopOInfoValidL == 0x02 && TopOInfoValidH == 0x05 && FlashRows * FlashCols * 16 < 4096)
                    {
                        IsEnableFlashAdvance = true;
                        List<FlashMessageInfo> tmpInfoArray = new List<FlashMessageInfo>();

                        // Board records are 16 bytes each and i is 1-based, so board i occupies
                        // bytes i*16 to i*16+15. The buffer must therefore hold at least
                        // (rows*cols + 1) * 16 bytes.
                        for (int i = 1; i <= FlashRows * FlashCols; i++)
                        {
                            FlashMessageInfo tmpInfo = new FlashMessageInfo();
                            // A record whose byte 0 is 0x05 marks a present board. An absent board
                            // is still added, with BusIndex 0xFF and its other fields zero, so the
                            // array keeps one entry per grid cell.
                            tmpInfo.FlashExist = data[i * 16] == 0x05 ? true : false;
                            if (!tmpInfo.FlashExist)
                            {
                                tmpInfo.BusIndex = 0xFF;
                                tmpInfoArray.Add(tmpInfo);
                            }
                            else
                            {
                                tmpInfo.BusIndex = data[i * 16 + 2];
                                tmpInfo.TotalFlashInBus = data[i * 16 + 3];
                                tmpInfo.NumOnThisBus = data[i * 16 + 4];
                                // The 16-bit fields are little-endian, low byte first: bytes 5 =
                                // 0x20 and 6 = 0x01 give FlashX = 0x0120 = 288. Width and Height
                                // use the same rule.
                                tmpInfo.FlashX = (ushort)((data[i * 16 + 6] << 8) + data[i * 16 + 5]);
                                tmpInfo.FlashY = (ushort)((data[i * 16 + 8] << 8) + data[i * 16 + 7]);
                                tmpInfo.Width = (ushort)((data[i * 16 + 10] << 8) + data[i * 16 + 9]);
                                tmpInfo.Height = (ushort)((data[i * 16 + 12] << 8) + data[i * 16 + 11]);
                                tmpInfo.GroupNum = data[i * 16 + 13];
                                tmpInfoArray.Add(tmpInfo);
                            }
                        }

                        // Ordered by ascending FlashY, then FlashX within equal FlashY, whatever
                        // order the records arrived in.
                        FlashMessages = tmpInfoArray.OrderBy(r => r.FlashY).ThenBy(r => r.FlashX).ToArray();
                        return true;
                    }
                    else
                    {//没有开启模组智能
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// 回读光板拓扑CMD(0x86)，收到的返回数据解析
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool BytesToNoSmartModuleLightPlankFlashTopology(byte[] data)
        {
            // Needs FlashMessages from an earlier BytesToLightPlankFlashTopology call; without it
            // nothing is parsed.
            if (data == null || data.Length == 0 || FlashMessages == null)
            {
                return false;
            }
            else
            {
                try
                {
                    // The header is read into locals only, so unlike the other parser this one
                    // leaves the stored grid size and header words untouched.
                    ushort topInfoLowData = data[0];//如果开启了模组智能,Flash模式也默认开启了
                    ushort topInfoHighData = data[1];
                    byte rows = data[2];
                    byte cols = data[3];

                    // Orders by FlashX, then FlashY, which differs from the order FlashMessages
                    // was stored in. The list holds the same objects, so the writes below update
                    // FlashMessages in place.
                    var tmpFlashArray = FlashMessages.AsEnumerable().OrderBy(r => r.FlashX).ThenBy(r => r.FlashY).ToList();
                    // Each board takes cols + 4 bytes after a 16-byte header. For example, 6
                    // boards with cols = 3 give 6*7 + 16 = 58, which must be below 2048.
                    int count = tmpFlashArray.ToList().Count * (cols + 4) + 16;
                    if (topInfoLowData == 0x02 && topInfoHighData == 0x05 && count < 2048)
                    {
                        // With cols > 0, board i's record starts at 16 + i*(cols+4) and its group
                        // numbers begin 4 bytes in. For example, cols = 3 and i = 1 give groups
                        // from byte 27.
                        if (cols > 0)
                        {
                            for (int i = 0; i < tmpFlashArray.Count; i++)
                            {
                                // Absent boards and boards with no groups are skipped and keep
                                // their existing AllDataGroups.
                                if (!tmpFlashArray[i].FlashExist || tmpFlashArray[i].GroupNum < 1)
                                    continue;
                                // The list is replaced rather than appended to, so re-parsing does
                                // not duplicate groups. GroupNum from the earlier parse decides
                                // how many bytes are read.
                                tmpFlashArray[i].AllDataGroups = new List<int>();
                                for (int j = 0; j < tmpFlashArray[i].GroupNum; j++)
                                {
                                    tmpFlashArray[i].AllDataGroups.Add(data[16 + (i * (cols + 4)) + 4 + j]);
                                }
                            }
                        }
                        else
                        {
                            // With cols = 0 the layout uses a 16-byte stride instead, and board
                            // i's groups start at (i+1)*16 + 4; for example, i = 0 gives byte 20.
                            for (int i = 0; i < tmpFlashArray.Count; i++)
                            {
                                if (!tmpFlashArray[i].FlashExist || tmpFlashArray[i].GroupNum < 1)
                                    continue;
                                tmpFlashArray[i].AllDataGroups = new List<int>();
                                for (int j = 0; j < tmpFlashArray[i].GroupNum; j++)
                                {
                                    tmpFlashArray[i].AllDataGroups.Add(data[(i + 1) * 16 + 4 + j]);
                                }
                            }
                        }

                        return true;
                    }
                    else
                    {//没有开启模组智能
                        return false;
                    }
                }
                catch (System.Exception ex)
                {
                    // Any exception while reading, such as an index past the end of a short
                    // buffer, is logged at error level and reported as false. Boards updated
                    // before the failure keep their new lists.
                    global::Common.Log.LogHelper.WriteLog(new global::Common.Log.MsgInfo()
                    {
                        Caption = "BytesToNoSmartModuleLightPlankFlashTopology",
                        Content = "解析flash拓扑的数据组信息异常：" + ex.Message,
                        ErrLevel = global::Common.Log.ErrLevel.Error,
                    });

                    return false;
                }
            }
        }
    }
}

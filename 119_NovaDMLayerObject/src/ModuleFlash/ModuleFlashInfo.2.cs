/*
 * Holds a module's splice grid: its row and column counts, two validity words, an advance flag and
 * one FlashMessageInfo per cell. BytesToLightPlankFlashTopology fills these from a byte buffer
 * laid out in 16-byte blocks. Block 0 is the header, each later block is one cell, and the records
 * are stored sorted by start Y, then X. CopyTo and Clone give a copy whose records are cloned one
 * by one.
 */
using Newtonsoft.Json;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Nova.DMLayer.Object.ModuleFlash
{
    public class ModuleFlashInfo : IDeepCopyReferenceType<ModuleFlashInfo>, IDeepCloneable<ModuleFlashInfo>
    {
        [JsonProperty(PropertyName = "row")]
        public byte FlashRows { get; set; }

        [JsonProperty(PropertyName = "col")]
        public byte FlashCols { get; set; }

        [JsonProperty(PropertyName = "topOInfoValidL")]
        public ushort TopOInfoValidL { get; set; }

        [JsonProperty(PropertyName = "topOInfoValidH")]
        public ushort TopOInfoValidH { get; set; }

        [JsonProperty(PropertyName = "flashTopologyAndMeaasges")]
        public FlashMessageInfo[] FlashMessages { get; set; }
        
        /// <summary>
        /// 是否启用了增强版拼接功能 需要设置bit2=1
        /// </summary>
        public bool IsEnableFlashAdvance { get; set; }


        public bool CopyTo(ModuleFlashInfo obj)
        {
            if (obj == null)
            {
                return false;
            }
            ModuleFlashInfo o = (ModuleFlashInfo)obj;
            o.FlashRows = FlashRows;
            o.FlashCols = FlashCols;
            o.TopOInfoValidL = TopOInfoValidL;
            o.TopOInfoValidH = TopOInfoValidH;
            o.IsEnableFlashAdvance = IsEnableFlashAdvance;
            // Starts from an empty array, so a null source arrives as an empty array, not null;
            // each cloned record is then appended in source order.
            o.FlashMessages = new FlashMessageInfo[0];
            if (FlashMessages != null)
            {
                foreach (FlashMessageInfo item in FlashMessages)
                {
                    o.FlashMessages = ArrayUtils.AppendRefrence<FlashMessageInfo>(o.FlashMessages, item.Clone());
                }
            }
            return true;
        }
        public ModuleFlashInfo Clone()
        {
            ModuleFlashInfo obj = new ModuleFlashInfo();
            if (!this.CopyTo(obj))
                return null;
            else
                return obj;
        }
        /// <summary>
        /// Returns false for null or empty data and when the header check fails. On that failure,
        /// the two validity words and FlashRows/FlashCols have already been overwritten from bytes
        /// 0–3 and IsEnableFlashAdvance is false, while FlashMessages keeps its previous value.
        /// </summary>
        public bool BytesToLightPlankFlashTopology(byte[] data)
        {
            if (null == data || data.Length == 0)
            {
                return false;
            }
            //点亮拼接信息
            //0-1   拼接的有效型
            TopOInfoValidL = data[0];
            TopOInfoValidH = data[1];
            //总的行列数
            FlashRows = data[2];
            FlashCols = data[3];
            IsEnableFlashAdvance = false;
            // Example: header bytes 2, 5, 2, 3 give a 2 × 3 grid; 2 × 3 × 16 = 96 < 4096, so six
            // records are read. The size test allows at most 255 cells.
            if (TopOInfoValidL == 2 && TopOInfoValidH == 5
                && (FlashRows * FlashCols * 16) < 4096)
            {
                IsEnableFlashAdvance = true;

                List<FlashMessageInfo> msgList = new List<FlashMessageInfo>();

                // Block i begins at byte 16*i, so cell records occupy bytes 16 through
                // 16*rows*cols+15; within a block, bytes 1, 14 and 15 are not read.
                for (int i = 1, k = 0; i <= FlashRows * FlashCols; i++)
                {
                    if (i > 1 && (i - 1) % FlashRows == 0)
                    {
                        k++;
                    }
                    FlashMessageInfo e = new FlashMessageInfo();
                    //拼接开关
                    e.FlashExist = data[16 * i] == 5;// 1: off 5:on
                    //总线编号
                    e.BusIndex = data[16 * i + 2];
                    //驱动总线上级联的拼接数量
                    e.TotalFlashInBus = data[16 * i + 3];
                    //当前拼接在总线上位置
                    e.NumOnThisBus = data[16 * i + 4];
                    //起始起点坐标
                    e.FlashX = (UInt16)((data[16 * i + 6] << 8) + data[16 * i + 5]);
                    // Two-byte fields are read low byte first: bytes 0x10 then 0x01 give 0x0110 =
                    // 272.
                    e.FlashY = (UInt16)((data[16 * i + 8] << 8) + data[16 * i + 7]);
                    //拼接列
                    e.Width = (UInt16)((data[16 * i + 10] << 8) + data[16 * i + 9]);
                    e.Height = (UInt16)((data[16 * i + 12] << 8) + data[16 * i + 11]);
                    //当前模组包含的数据组数量
                    e.GroupNum = data[16 * i + 13];


                    msgList.Add(e);
                }

                //当前拼接在总线上位置 从左到右 按照XY排序

                this.FlashMessages = msgList.OrderBy(r => r.FlashY).ThenBy(r => r.FlashX).ToArray();

                // FlashMessages is now ordered by FlashY, then FlashX, so a record's array index
                // need not match its block number.
                return true;
            }

            return false;
        }

    }


}

/*
 * Parses the flash topology block that a light board returns into a header object and a list of
 * per-flash records, and makes deep copies of the result. The block is read in 16-byte groups.
 * Group 0 holds a validity marker and the row and column counts, and groups 1 to rows × cols each
 * describe one flash. LightPlankFlashTopologyByteChangeValue builds a new topology from a block.
 * FlashTopologyValuePrase1 then writes extra values into the records of an already parsed
 * topology, so it has an effect only after the list is populated. CopyTo and Clone produce copies
 * that share no header or record objects with the source.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// FLASH拓扑E784结构
    /// </summary>
    [Serializable]
    public class FlashTopology : ICopy, ICloneable
    {
        /// <summary>
        /// 公共拓扑字节
        /// </summary>
        private FlashPublicTopology _flashPTopology;

        /// <summary>
        ///  扫描部件拓扑字节
        /// </summary>
        private List<FlashTopologyAndMeaasge> _flashTopologyAndMeaasges;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FlashTopology()
        {

            // Both members start as empty objects rather than null, so a default topology has a
            // zeroed header and no records.
            _flashPTopology = new FlashPublicTopology();
            _flashTopologyAndMeaasges = new List<FlashTopologyAndMeaasge>();
        }

        /// <summary>
        /// 公共拓扑字节
        /// </summary>
        public FlashPublicTopology FlashPubTopology
        {
            get { return _flashPTopology; }
            set { _flashPTopology = value; }
        }

        /// <summary>
        ///  扫描部件拓扑字节
        /// </summary>
        public List<FlashTopologyAndMeaasge> FlashTopologyAndMeaasges
        {
            get { return _flashTopologyAndMeaasges; }
            set { _flashTopologyAndMeaasges = value; }
        }

        /// <summary>
        /// FLASH写入的速度
        /// </summary>

        public float FlashWriteSpeed { get; set; }

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="bLightPlankFlashTopology">灯板返回的FLASH信息</param>
        /// <returns>返回结果</returns>
        public static FlashTopology LightPlankFlashTopologyByteChangeValue(byte[] bLightPlankFlashTopology)
        {
            // A null block yields an empty topology, the same result as a block whose header fails
            // the check below, so the return value alone cannot tell the two cases apart.
            if (bLightPlankFlashTopology == null)
            {
                return new FlashTopology();
            }

            FlashTopology flashPTopology = new FlashTopology();
            flashPTopology.FlashPubTopology = new FlashPublicTopology();
            flashPTopology.FlashTopologyAndMeaasges = new List<FlashTopologyAndMeaasge>();

            // The block must hold at least four bytes for these header reads; a shorter array
            // throws IndexOutOfRangeException.
            flashPTopology.FlashPubTopology.TopoInfoValidL = bLightPlankFlashTopology[0];
            flashPTopology.FlashPubTopology.TopoInfoValidH = bLightPlankFlashTopology[1];
            flashPTopology.FlashPubTopology.FlashRows = bLightPlankFlashTopology[2];//行数
            flashPTopology.FlashPubTopology.FlashCols = bLightPlankFlashTopology[3];//列数

            // A block is accepted only when byte 0 is 0x02, byte 1 is 0x05 and rows × cols × 16 is
            // below 4096, which caps the grid at 255 flashes. For example, 2 rows and 3 columns
            // give 96, so six records are read. The block must then be at least 16 × (rows × cols
            // + 1) bytes long, or the loop throws. A zero row or column count passes the check and
            // yields no records.
            if (flashPTopology.FlashPubTopology.TopoInfoValidL == 0x02 && flashPTopology.FlashPubTopology.TopoInfoValidH == 0x05
                && flashPTopology.FlashPubTopology.FlashRows * flashPTopology.FlashPubTopology.FlashCols * 16 < 4096)
            {
                flashPTopology.FlashTopologyAndMeaasges = new List<FlashTopologyAndMeaasge>();
                // One scratch record is refilled on each pass, and a clone of it is stored. Adding
                // the scratch object itself would leave every list entry pointing at one object
                // holding the last record's values.
                FlashTopologyAndMeaasge mFlashTopologyMeaasge = new FlashTopologyAndMeaasge();

                int i = 1;//跳过存储公共信息的组
                for (; i <= flashPTopology.FlashPubTopology.FlashRows * flashPTopology.FlashPubTopology.FlashCols; i++)
                {
                    // A flash counts as present only when byte 0 of its group equals 0x05; byte 1
                    // of the group is not read.
                    mFlashTopologyMeaasge.ThisFlashExist = bLightPlankFlashTopology[16 * i + 0] == 0x05 ? true : false;
                    mFlashTopologyMeaasge.SerialNumOfThisBus = bLightPlankFlashTopology[16 * i + 2];

                    mFlashTopologyMeaasge.TotalFlashCascadedOnThisBus = bLightPlankFlashTopology[16 * i + 3];
                    mFlashTopologyMeaasge.FlashSerialNumOnThisBus = bLightPlankFlashTopology[16 * i + 4];

                    // Two-byte values are little-endian, low byte first. For example, 0x40 at
                    // offset 5 and 0x01 at offset 6 give 0x0140 = 320.
                    mFlashTopologyMeaasge.StartXOfThisFlash = (bLightPlankFlashTopology[16 * i + 6] << 8) + bLightPlankFlashTopology[16 * i + 5];
                    mFlashTopologyMeaasge.StartYOfThisFlash = (bLightPlankFlashTopology[16 * i + 8] << 8) + bLightPlankFlashTopology[16 * i + 7];
                    mFlashTopologyMeaasge.PixelColsOfThisFlash = (bLightPlankFlashTopology[16 * i + 10] << 8) + bLightPlankFlashTopology[16 * i + 9];
                    mFlashTopologyMeaasge.PixelRowsOfThisFlash = (bLightPlankFlashTopology[16 * i + 12] << 8) + bLightPlankFlashTopology[16 * i + 11];
                    mFlashTopologyMeaasge.GroupNumInModule = bLightPlankFlashTopology[16 * i + 13];

                    flashPTopology.FlashTopologyAndMeaasges.Add((FlashTopologyAndMeaasge)mFlashTopologyMeaasge.Clone());
                }
            }
            else
            {
                // Any header that fails the check discards the counts already read, and an empty
                // topology is returned.
                return new FlashTopology();
            }

            return flashPTopology;
        }

        /// <summary>
        /// 测试宏笼接收LED数量
        /// </summary>
        /// <param name="bLightPlankFlashTopology">灯板数据</param>
        /// <param name="flashPTopology">解析对象</param>
        public static void FlashTopologyValuePrase1(byte[] bLightPlankFlashTopology, FlashTopology flashPTopology)
        {
            if (bLightPlankFlashTopology == null)
            {
                return;
            }

            // Byte 2 of this block is stored as BusNum. The method writes into flashPTopology,
            // which is not checked for null.
            flashPTopology.FlashPubTopology.BusNum = bLightPlankFlashTopology[2];

            // The number of records updated comes from the existing list, not from the block, so
            // the block must hold at least 16 × (count + 1) bytes. Record i takes the 12 bytes
            // from 16 × i + 4 to 16 × i + 15; for i = 1 that is bytes 20 to 31.
            for (int i = 1; i <= flashPTopology.FlashTopologyAndMeaasges.Count; i++)
            {
                for (int j = 0; j < 12; j++)
                {
                    flashPTopology.FlashTopologyAndMeaasges[i - 1].GroupOrderInModule[j] = bLightPlankFlashTopology[16 * i + 4 + j];
                }
            }
        }
        #region 公开函数

        /// <summary>
        /// 把当前复制数据到参数的对象中
        /// </summary>
        /// <param name="obj">待复制的实体</param>
        /// <returns>true:复制成功,false:复制失败</returns>
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is FlashTopology))
            {
                return false;
            }

            FlashTopology result = (FlashTopology)obj;
            // The public topology object is cloned, so changes made through either instance do
            // not show in the other.
            result.FlashPubTopology = this.FlashPubTopology == null ? null : (FlashPublicTopology)this.FlashPubTopology.Clone();
            result.FlashTopologyAndMeaasges = this.FlashTopologyAndMeaasges;
            result.FlashWriteSpeed = this.FlashWriteSpeed;

            // This replaces the list reference assigned above with a new list of cloned records,
            // so the copy and the source share no record objects.
            result.FlashTopologyAndMeaasges = new List<FlashTopologyAndMeaasge>();
            foreach (FlashTopologyAndMeaasge item in  FlashTopologyAndMeaasges)
            {
                result.FlashTopologyAndMeaasges.Add((FlashTopologyAndMeaasge)item.Clone());
            }

            // Success is reported without any further base copy.
            return true;
        }

        /// <summary>
        /// 克隆当前对象
        /// </summary>
        /// <returns>克隆后的对象</returns>
        public object Clone()
        {
            // CopyTo replaces the new instance's own empty header and list.
            FlashTopology temp = new FlashTopology();
            if (CopyTo(temp))
            {
                return temp;
            }

            return null;
        }

        #endregion
    }

    /// <summary>
    /// E784寄存器 公共拓扑
    /// </summary>
    [Serializable]
    public class FlashPublicTopology : ICopy, ICloneable
    {
        /// <summary>
        /// FLASH拓扑行数
        /// </summary>
        private int _flashRows;

        /// <summary>
        /// FLASH拓扑列数
        /// </summary>
        private int _flashCols;

        /// <summary>
        /// 拓扑信息有效1
        /// </summary>
        private ushort _topoInfoValidL;

        /// <summary>
        /// 拓扑信息有效2
        /// </summary>
        private ushort _topoInfoValidH;

        /// <summary>
        /// 总线序号
        /// </summary>
        private ushort _busNum;

        /// <summary>
        /// FLASH拓扑行数
        /// </summary>
        public int FlashRows
        {
            // The parser sets FlashRows and FlashCols from single bytes, so parsed values range
            // from 0 to 255.
            get { return _flashRows; }
            set { _flashRows = value; }
        }

        /// <summary>
        /// FLASH拓扑列数
        /// </summary>
        public int FlashCols
        {
            get { return _flashCols; }
            set { _flashCols = value; }
        }

        /// <summary>
        /// 拓扑信息有效1
        /// </summary>
        public ushort TopoInfoValidL
        {
            // The parser accepts a block only when this holds 0x02 and TopoInfoValidH holds 0x05.
            get { return _topoInfoValidL; }
            set { _topoInfoValidL = value; }
        }

        /// <summary>
        /// 拓扑信息有效2
        /// </summary>
        public ushort TopoInfoValidH
        {
            get { return _topoInfoValidH; }
            set { _topoInfoValidH = value; }
        }
        /// <summary>
        /// 总线序号
        /// </summary>
        public ushort BusNum
        {
            get { return _busNum; }
            set { _busNum = value; }
        }

        #region 公开函数
        /// <summary>
        /// 把当前复制数据到参数的对象中
        /// </summary>
        /// <param name="obj">待复制的实体</param>
        /// <returns>true:复制成功,false:复制失败</returns>
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is FlashPublicTopology))
            {
                return false;
            }

            // All five members are value types, so a member-by-member copy leaves the two objects
            // fully independent.
            FlashPublicTopology result = (FlashPublicTopology)obj;
            result.FlashRows = this.FlashRows;
            result.FlashCols = this.FlashCols;
            result.TopoInfoValidL = this.TopoInfoValidL;
            result.TopoInfoValidH = this.TopoInfoValidH;
            result.BusNum = this.BusNum;

            return true;
        }

        /// <summary>
        /// 克隆当前对象
        /// </summary>
        /// <returns>克隆后的对象</returns>
        public object Clone()
        {
            // temp is a non-null FlashPublicTopology, so CopyTo succeeds and null is never
            // returned here.
            FlashPublicTopology temp = new FlashPublicTopology();
            if (CopyTo(temp))
            {
                return temp;
            }

            return null;
        }

        #endregion
    }

}

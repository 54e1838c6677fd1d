/*
 * Parses a flash topology block from a byte buffer into a header object and a list of per-flash
 * records, and deep-copies those objects. The buffer starts with a four-byte header: two marker
 * bytes, a row count and a column count. One 16-byte record per flash follows, starting at offset
 * 16. Parsing proceeds only when the markers are 0x2 and 0x5 and rows times columns times 16 is
 * below 4096. Otherwise, or on null input, an empty FlashTopology is returned; FlashWriteSpeed is
 * never taken from the buffer.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// flash拓扑结构类
    /// </summary>
    [Serializable]
    public class FlashTopology : ICopy, ICloneable
    {
        /// <summary>
        /// This header is filled from bytes 0-3 by the parser; the constructor creates it, but
        /// CopyTo can set it to null when the source header is null.
        /// </summary>
        private FlashPublicTopology _flashPTopology;

        /// <summary>
        /// One entry per flash, in the order their records appear in the buffer.
        /// </summary>
        private List<FlashTopologyAndMeaasge> _flashTopologyAndMeaasges;

        public FlashTopology()
        {
            _flashPTopology = new FlashPublicTopology();
            _flashTopologyAndMeaasges = new List<FlashTopologyAndMeaasge>();
        }

        public FlashPublicTopology FlashPubTopology
        {
            get { return _flashPTopology; }
            set { _flashPTopology = value; }
        }

        public List<FlashTopologyAndMeaasge> FlashTopologyAndMeaasges
        {
            get { return _flashTopologyAndMeaasges; }
            set { _flashTopologyAndMeaasges = value; }
        }

        /// <summary>
        /// 固件写入Flash速度
        /// </summary>
        public float FlashWriteSpeed
        {
            // The byte parser does not set this, so a parsed topology reports 0 until it is
            // assigned elsewhere; CopyTo carries it across.
            get;
            set;
        }

        /// <summary>
        /// Flash拓扑通过字节数组转化成FlashTopology类
        /// </summary>
        public static FlashTopology LightPlankFlashTopologyByteChangeValue(byte[] bLightPlankFlashTopology)
        {
            // Null input gives an empty topology rather than an exception; a non-null buffer must
            // hold at least four bytes for the header reads.
            if (bLightPlankFlashTopology == null)
            {
                return new FlashTopology();
            }

            FlashTopology flashTopology = new FlashTopology();
            flashTopology.FlashPubTopology = new FlashPublicTopology();
            flashTopology.FlashTopologyAndMeaasges = new List<FlashTopologyAndMeaasge>();
            //公共拓扑配置
            flashTopology.FlashPubTopology.TopoInfoValidL = bLightPlankFlashTopology[0];
            flashTopology.FlashPubTopology.TopoInfoValidH = bLightPlankFlashTopology[1];
            flashTopology.FlashPubTopology.FlashRows = bLightPlankFlashTopology[2];
            flashTopology.FlashPubTopology.FlashCols = bLightPlankFlashTopology[3];
            //flash拓扑页
            if ((flashTopology.FlashPubTopology.TopoInfoValidL == 0x2)
              && (flashTopology.FlashPubTopology.TopoInfoValidH == 0x5)
              && ((flashTopology.FlashPubTopology.FlashRows * flashTopology.FlashPubTopology.FlashCols * 16) < 4096))
            {
                flashTopology.FlashTopologyAndMeaasges = new List<FlashTopologyAndMeaasge>();
                // One scratch record is refilled on every pass, and Add stores a clone; without
                // the clone, every list entry would be the same object holding the last record's
                // values.
                FlashTopologyAndMeaasge flashTopologyAndMeaasge = new FlashTopologyAndMeaasge();
                // Reads rows times columns records, which the size check caps at 255. Record i,
                // counted from 1, spans bytes 16*i to 16*i+15, so the buffer must be at least
                // 16*n+14 bytes long. For example, 4 rows by 8 columns gives 32 records, 512 is
                // below 4096, and the last byte read is index 525.
                for (int i = 1, j = 0; i <= flashTopology.FlashPubTopology.FlashRows * flashTopology.FlashPubTopology.FlashCols; i++)
                {
                    if ((i > 1) && ((i - 1) % flashTopology.FlashPubTopology.FlashRows == 0))
                    {
                        j++;
                    }

                    // Only the value 0x5 in byte 0 marks the flash as present; byte 1 is not read.
                    flashTopologyAndMeaasge.ThisFlashExist = ((bLightPlankFlashTopology[16 * i + 0] == 0x5) ? 1 : 0) > 0;
                    flashTopologyAndMeaasge.SerialNumOfThisBus = bLightPlankFlashTopology[16 * i + 2];
                    flashTopologyAndMeaasge.TotalFlashCascadedOnThisBus = bLightPlankFlashTopology[16 * i + 3];
                    flashTopologyAndMeaasge.FlashSerialNumOnThisBus = bLightPlankFlashTopology[16 * i + 4];
                    // Two-byte values are little-endian, low byte first; for example, bytes 5 and
                    // 6 equal to 0x20 and 0x01 give StartX 0x0120 = 288.
                    flashTopologyAndMeaasge.StartXOfThisFlash = (bLightPlankFlashTopology[16 * i + 6] << 8) + bLightPlankFlashTopology[16 * i + 5];
                    flashTopologyAndMeaasge.StartYOfThisFlash = (bLightPlankFlashTopology[16 * i + 8] << 8) + bLightPlankFlashTopology[16 * i + 7];
                    flashTopologyAndMeaasge.PixelColsOfThisFlash = (bLightPlankFlashTopology[16 * i + 10] << 8) + bLightPlankFlashTopology[16 * i + 9];
                    flashTopologyAndMeaasge.PixelRowsOfThisFlash = (bLightPlankFlashTopology[16 * i + 12] << 8) + bLightPlankFlashTopology[16 * i + 11];
                    // Byte 13 is the last byte read from each record; bytes 14 and 15 are not
                    // read.
                    flashTopologyAndMeaasge.GroupNumInModule = bLightPlankFlashTopology[16 * i + 13];

                    flashTopology.FlashTopologyAndMeaasges.Add((FlashTopologyAndMeaasge)flashTopologyAndMeaasge.Clone());
                }
            }
            else
            {
                // A failed marker or size check discards the header bytes already read and returns
                // a fresh empty topology.
                return new FlashTopology();
            }

            return flashTopology;
        }

        #region ICopy 成员

        /// <summary>
        /// The header object is cloned for the target, and the list of flash entries is rebuilt
        /// from clones; changing the header through one object does not affect the other.
        /// </summary>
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

            FlashTopology flashTopology = (FlashTopology)obj;
            // A null header on the source stays null on the target instead of causing an
            // exception.
            flashTopology.FlashPubTopology = this.FlashPubTopology == null ? null : (FlashPublicTopology)this.FlashPubTopology.Clone();
            flashTopology.FlashTopologyAndMeaasges = this.FlashTopologyAndMeaasges;
            flashTopology.FlashWriteSpeed = this.FlashWriteSpeed;

            flashTopology.FlashTopologyAndMeaasges = new List<FlashTopologyAndMeaasge>();
            foreach (FlashTopologyAndMeaasge iter in this.FlashTopologyAndMeaasges)
            {
                flashTopology.FlashTopologyAndMeaasges.Add((FlashTopologyAndMeaasge)iter.Clone());
            }

            // The method returns true whenever the target is a FlashTopology; it has no other
            // failure path after the type check.
            return true;
        }

        public object Clone()
        {
            FlashTopology flashTopology = new FlashTopology();
            // CopyTo succeeds for any FlashTopology target, so a fresh instance always comes back
            // filled.
            if (CopyTo(flashTopology))
            {
                return flashTopology;
            }
            else
            {
                return null;
            }
        }

        #endregion
    }

    /// <summary>
    /// flash公共拓扑结构
    /// </summary>
    [Serializable]
    public class FlashPublicTopology : ICopy, ICloneable
    {
        /// <summary>
        /// The parser fills these counts from single bytes, so parsed values lie between 0 and 255.
        /// </summary>
        private int _flashRows;

        private int _flashCols;

        /// <summary>
        /// The parser accepts the buffer only when this is 0x2 and TopoInfoValidH is 0x5.
        /// </summary>
        private ushort _topoInfoValidL;

        private ushort _topoInfoValidH;

        public int FlashRows
        {
            get { return _flashRows; }
            set { _flashRows = value; }
        }

        public int FlashCols
        {
            get { return _flashCols; }
            set { _flashCols = value; }
        }

        public ushort TopoInfoValidL
        {
            get { return _topoInfoValidL; }
            set { _topoInfoValidL = value; }
        }

        public ushort TopoInfoValidH
        {
            get { return _topoInfoValidH; }
            set { _topoInfoValidH = value; }
        }
        #region ICopy 成员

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

            FlashPublicTopology flashPublicTopology = (FlashPublicTopology)obj;
            // All four values are plain value copies, so the target shares no state with the
            // source.
            flashPublicTopology.FlashRows = this.FlashRows;
            flashPublicTopology.FlashCols = this.FlashCols;
            flashPublicTopology.TopoInfoValidL = this.TopoInfoValidL;
            flashPublicTopology.TopoInfoValidH = this.TopoInfoValidH;
            return true;
        }

        public object Clone()
        {
            FlashPublicTopology flashPublicTopology = new FlashPublicTopology();
            if (CopyTo(flashPublicTopology))
            {
                return flashPublicTopology;
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
}

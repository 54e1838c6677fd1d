/*
 * Keeps one refresh-rate parameter entry per AutoAdjustFreqType value for chip type 288 and
 * converts the set to and from a byte buffer of 512-byte blocks, one block per enum value in
 * Enum.GetValues order. Each entry pairs a configured flag with a ChipICND2169RGBVExtendProperty
 * whose special-group bytes fill its block from offset 16. InitialRefrehRateParam or
 * FromAutoAdjustParamBytes fills the list; the Get and Set methods find entries by frequency type
 * and hand out or store clones; Clone and CopyTo copy the whole set by index.
 */
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class ChipICND2169AutoRefreshRataParam : ChipAutoAdjustRefreshRateParamBase, IChipAutoAdjustRefreshRateConfig
    {
        public ChipICND2169AutoRefreshRataParam()
        {

        }
        /// <summary>
        /// Built fresh on each read from ChipCoreICND2169.ChipTypeValue, 288, with false as the
        /// second argument.
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return new ChipType(ChipCoreICND2169.ChipTypeValue, false);
            }
        }
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        public override AutoAdjustFreqConfigMode ConfigMode
        {
            get
            {
                return AutoAdjustFreqConfigMode.AutoAdjustRefreshRateConfig;
            }
        }

        /// <summary>
        /// Returns false and leaves the list as it was when data is null or shorter than
        /// AutoAdjustParamDataLen; otherwise replaces the list. Block i starts at i × 512: bytes 1
        /// and 2 equal to 85 and 170, the 0x55, 0xAA pair that GetAutoAdjustParamBytes writes, mark
        /// the entry configured. Bytes 0, 3, 4 and 5 are not read; the frequency type comes from
        /// the block's position.
        /// </summary>
        public bool FromAutoAdjustParamBytes(byte[] data)
        {
            if (data == null || data.Length < AutoAdjustParamDataLen)
            {
                return false;
            }

            int i = 0;
            ChipAutoRefreshRateParamList = new List<SingleRefreshRateParam>();
            foreach (AutoAdjustFreqType freqType in Enum.GetValues(typeof(AutoAdjustFreqType)))
            {
                SingleRefreshRateParam singleRefreshRateParam = new SingleRefreshRateParam();
                singleRefreshRateParam.AutoAdjustFreqType = freqType;

                if (data[i * 512 + 1] == 85 && data[i * 512 + 2] == 170)
                {
                    singleRefreshRateParam.IsConfigCurrentField = true;
                }
                else
                {
                    singleRefreshRateParam.IsConfigCurrentField = false;
                }


                ChipICND2169RGBVExtendProperty chipProperty = new ChipICND2169RGBVExtendProperty();
                // 512 minus the 16-byte header leaves 496 payload bytes; e.g. block i = 1 copies
                // offsets 528 to 1023, so data must hold 512 bytes for every enum value or
                // Array.Copy throws.
                byte[] refreshRateBuffer = new byte[512 - 16];
                Array.Copy(data, i * 512 + 16, refreshRateBuffer, 0, refreshRateBuffer.Length);

                chipProperty.FromSpecialGroupBytes(refreshRateBuffer);

                singleRefreshRateParam.RefreshRateParam = chipProperty;

                ChipAutoRefreshRateParamList.Add(singleRefreshRateParam);

                ++i;
            }

            return true;
        }
        /// <summary>
        /// Returns null when the list is null or empty. Each found entry writes its header bytes 0
        /// to 5 (mode, marker pair when configured, ConfigMode, chip type, ScanCount) and then its
        /// property's special-group bytes from offset 16; bytes 6 to 15 stay zero.
        /// </summary>
        public Byte[] GetAutoAdjustParamBytes()
        {
            byte[] data = new byte[this.AutoAdjustParamDataLen];

            if (ChipAutoRefreshRateParamList == null || ChipAutoRefreshRateParamList.Count <= 0)
            {
                return null;
            }

            int i = 0;
            foreach (AutoAdjustFreqType mode in Enum.GetValues(typeof(AutoAdjustFreqType)))
            {
                SingleRefreshRateParam sp = ChipAutoRefreshRateParamList.Find(s => s.AutoAdjustFreqType == mode);
                // A mode with no entry is skipped without advancing i, so the next mode takes its
                // block and the trailing blocks stay all zero.
                if (sp == null)
                {
                    continue;
                }

                data[i * 512] = (byte)mode;
                if (sp.IsConfigCurrentField)
                {
                    data[i * 512 + 1] = 0x55;
                    data[i * 512 + 2] = 0xAA;
                }

                data[i * 512 + 3] = (byte)ConfigMode;
                data[i * 512 + 4] = (byte)(int)ChipType.Chip_ICND2055;
                data[i * 512 + 5] = ScanCount;

                var p = ((sp.RefreshRateParam as ChipICND2169RGBVExtendProperty)).GetSpecialGroupBytes();

                Array.Copy(p, 0, data, i * 512 + 16, p.Length);

                ++i;
            }

            return data;
        }

        /// <summary>
        /// Replaces the list with one unconfigured entry per enum value, each holding its own clone
        /// of chipProperty; chipProperty must be a ChipICND2169RGBVExtendProperty, since the result
        /// of the as cast is used without a null check.
        /// </summary>
        public override void InitialRefrehRateParam(ChipBaseExtendPropey chipProperty)
        {
            this.ChipAutoRefreshRateParamList = new List<SingleRefreshRateParam>();
            foreach (AutoAdjustFreqType freqType in Enum.GetValues(typeof(AutoAdjustFreqType)))
            {
                ChipICND2169RGBVExtendProperty property = (ChipICND2169RGBVExtendProperty)(chipProperty as ChipICND2169RGBVExtendProperty).Clone();

                this.ChipAutoRefreshRateParamList.Add(new SingleRefreshRateParam() { AutoAdjustFreqType = freqType, IsConfigCurrentField = false, RefreshRateParam = property });
            }
        }

        /// <summary>
        /// Overwrites the first entry with the same frequency type by param.Clone(), so the stored
        /// object is not param itself; with no list or no match nothing is added.
        /// </summary>
        public override void SetAutoAdjustRefreshRateParam(SingleRefreshRateParam param)
        {
            if (this.ChipAutoRefreshRateParamList!=null && this.ChipAutoRefreshRateParamList.Count > 0)
            {
                for (int i = 0; i < this.ChipAutoRefreshRateParamList.Count; ++i)
                {
                    if (this.ChipAutoRefreshRateParamList[i].AutoAdjustFreqType == param.AutoAdjustFreqType)
                    {
                        this.ChipAutoRefreshRateParamList[i] = (SingleRefreshRateParam)param.Clone();

                        break;
                    }
                }
            }
        }
        /// <summary>
        /// On a match returns a new wrapper with the stored flag and a clone of the stored
        /// property, not the stored objects. On a miss returns an unconfigured entry whose property
        /// holds register defaults, and does not store it.
        /// </summary>
        public override SingleRefreshRateParam GetAutoAdjustRefreshRateParam(AutoAdjustFreqType freqType)
        {
            if (this.ChipAutoRefreshRateParamList != null && this.ChipAutoRefreshRateParamList.Count > 0)
            {
                for (int i = 0; i < this.ChipAutoRefreshRateParamList.Count; ++i)
                {
                    if (this.ChipAutoRefreshRateParamList[i].AutoAdjustFreqType == freqType)
                    {
                        SingleRefreshRateParam sp = new SingleRefreshRateParam();
                        sp.AutoAdjustFreqType = freqType;
                        sp.IsConfigCurrentField = this.ChipAutoRefreshRateParamList[i].IsConfigCurrentField;
                        sp.RefreshRateParam = (ChipBaseExtendPropey)((this.ChipAutoRefreshRateParamList[i].RefreshRateParam as ChipICND2169RGBVExtendProperty).Clone());
                        return sp;
                    }
                }
            }

            ChipICND2169RGBVExtendProperty chipProperty = new ChipICND2169RGBVExtendProperty();
            chipProperty.SetChipRegisterDefaultValue();
            return new SingleRefreshRateParam() { AutoAdjustFreqType = freqType, IsConfigCurrentField = false, RefreshRateParam = chipProperty };
        }

        /// <summary>
        /// Changes the stored entry's flag in place; does nothing when the list is empty or has no
        /// entry for freqType.
        /// </summary>
        public override void SetOneRefreshRateConfigStatus(AutoAdjustFreqType freqType, bool isConfig)
        {
            if (this.ChipAutoRefreshRateParamList != null && this.ChipAutoRefreshRateParamList.Count > 0)
            {
                for (int i = 0; i < this.ChipAutoRefreshRateParamList.Count; ++i)
                {
                    if (this.ChipAutoRefreshRateParamList[i].AutoAdjustFreqType == freqType)
                    {
                        this.ChipAutoRefreshRateParamList[i].IsConfigCurrentField = isConfig;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new instance filled by CopyTo, or null if CopyTo reports failure.
        /// </summary>
        public override object Clone()
        {
            ChipICND2169AutoRefreshRataParam newPararm = new ChipICND2169AutoRefreshRataParam();
            if (CopyTo(newPararm))
            {
                return newPararm;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// A null target returns true with nothing copied, and a target of another type returns
        /// false. Either side with an empty list is first filled with default entries, so this call
        /// can change the source too. Entries are then copied by index, so the target needs at
        /// least as many entries as the source, in the same order; lists built by
        /// InitialRefrehRateParam both follow Enum.GetValues order.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return true;
            }

            if (!(obj is ChipICND2169AutoRefreshRataParam))
            {
                return false;
            }

            ChipICND2169AutoRefreshRataParam chipP = obj as ChipICND2169AutoRefreshRataParam;
            if (this.ChipAutoRefreshRateParamList==null || this.ChipAutoRefreshRateParamList.Count <= 0)
            {
                this.InitialRefrehRateParam(new ChipICND2169RGBVExtendProperty());
            }

            if (chipP.ChipAutoRefreshRateParamList == null || chipP.ChipAutoRefreshRateParamList.Count <= 0)
            {
                chipP.InitialRefrehRateParam(new ChipICND2169RGBVExtendProperty());
            }

            chipP.ScanCount = this.ScanCount;
            for (int i = 0; i < this.ChipAutoRefreshRateParamList.Count; ++i)
            {
                chipP.ChipAutoRefreshRateParamList[i].AutoAdjustFreqType = this.ChipAutoRefreshRateParamList[i].AutoAdjustFreqType;
                chipP.ChipAutoRefreshRateParamList[i].IsConfigCurrentField = this.ChipAutoRefreshRateParamList[i].IsConfigCurrentField;
                (this.ChipAutoRefreshRateParamList[i].RefreshRateParam as ChipICND2169RGBVExtendProperty).CopyTo(chipP.ChipAutoRefreshRateParamList[i].RefreshRateParam as ChipICND2169RGBVExtendProperty);
            }

            return true;
        }
    }
}

using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ICND2165自动校正刷新率参数（after the ICND2168 chip, 222). Holds one chip register set for each AutoAdjustFreqType value, laid out in 512-byte blocks
    /// when serialised.
    /// </summary>
    public class ChipICND2165AutoRefreshRataParam : ChipAutoAdjustRefreshRateParamBase, ChipInterface.IChipAutoAdjustRefreshRateConfig
    {
        /// <summary>
        /// 构造
        /// </summary>
        public ChipICND2165AutoRefreshRataParam()
        { }
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return new ChipType(ChipType.Chip_ICND2165); }
        }
        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }
        /// <summary>
        /// 校正模式
        /// </summary>
        public override AutoAdjustFreqConfigMode ConfigMode
        {
            get { return AutoAdjustFreqConfigMode.ByAllFreqParam; }
        }
        /// <summary>
        /// 自动校正寄存器地址
        /// </summary>
        public UInt32 AutoAdjustParamAddress
        {
            // The auto-adjust block address of the sibling chips (ICN2065, FM6565CE): placeholder.
            get { return 0x2D000000; }
        }
        /// <summary>
        /// 自动校正寄存器参数长度
        /// </summary>
        public int AutoAdjustParamDataLen
        {
            // 16 blocks of 512 bytes, one for each AutoAdjustFreqType value (as the ICN2065 chip).
            get { return 512 * 16; }
        }

        public bool FromAutoAdjustParamBytes(byte[] data)
        {
            int index = 0;
            if (null == data || data.Length < AutoAdjustParamDataLen)
            {
                return false;
            }
            ChipAutoRefreshRateParamList = new List<Common.SingleRefreshRateParam>();

            foreach (AutoAdjustFreqType mode in Enum.GetValues(typeof(AutoAdjustFreqType)))
            {
                Common.SingleRefreshRateParam singleRefreshRateParam = new Common.SingleRefreshRateParam();
                singleRefreshRateParam.AutoAdjustFreqType = mode;
                // In each 512-byte block, bytes 1 and 2 set to 0x55 0xAA mark that refresh rate as
                // configured; register data starts at offset 16 and runs 496 bytes.
                if (data[index * 512 + 0x01] == 0x55 && data[index * 512 + 0x02] == 0xAA)
                {
                    singleRefreshRateParam.IsConfigCurrentField = true;
                }
                else
                {
                    singleRefreshRateParam.IsConfigCurrentField = false;
                }
                ChipICND2165RGBVExtendProperty extendProperty = new ChipICND2165RGBVExtendProperty();
                Byte[] regValue = new Byte[496];
                Array.Copy(data, index * 512 + 16, regValue, 0, regValue.Length);

                extendProperty.FromSpecialGroupBytes(regValue);
                singleRefreshRateParam.RefreshRateParam = extendProperty;

                ChipAutoRefreshRateParamList.Add(singleRefreshRateParam);
                index++;
            }
            return true;
        }

        public byte[] GetAutoAdjustParamBytes()
        {
            int index = 0;
            byte[] data = new byte[AutoAdjustParamDataLen];

            if (ChipAutoRefreshRateParamList == null || ChipAutoRefreshRateParamList.Count <= 0)
            {
                return null;
            }
            foreach (AutoAdjustFreqType mode in Enum.GetValues(typeof(AutoAdjustFreqType)))
            {
                // Missing modes are skipped without advancing the index, so the remaining blocks
                // move up and the trailing blocks stay zero.
                Common.SingleRefreshRateParam singleRefreshRateParam = ChipAutoRefreshRateParamList.Find(
                    delegate(Common.SingleRefreshRateParam s) { return s.AutoAdjustFreqType == mode; });
                if (singleRefreshRateParam != null)
                {
                    data[index * 512] = (byte)mode;
                    if (singleRefreshRateParam.IsConfigCurrentField)
                    {
                        data[index * 512 + 1] = 0x55;
                        data[index * 512 + 2] = 0xaa;
                    }
                    data[index * 512 + 3] = (byte)ConfigMode;
                    // The chip-type byte is the family chip ICND2055, as the ICND2168 and ICND2169 chips write.
                    data[index * 512 + 4] = (byte)ChipType.Chip_ICND2055;
                    data[index * 512 + 5] = this.ScanCount;

                    Byte[] regValue = (singleRefreshRateParam.RefreshRateParam as ChipICND2165RGBVExtendProperty).GetSpecialGroupBytes();
                    Array.Copy(regValue, 0, data, index * 512 + 16, regValue.Length);
                    index++;
                }
            }
            return data;
        }

        public override void InitialRefrehRateParam(Common.ChipBaseExtendPropey chipProperty)
        {
            ChipAutoRefreshRateParamList = new List<Common.SingleRefreshRateParam>();
            foreach (AutoAdjustFreqType mode in Enum.GetValues(typeof(AutoAdjustFreqType)))
            {
                // Each mode gets its own clone, so later edits to one rate do not change the
                // others or the source property; a non-ICND2165 argument makes this line throw.
                ChipICND2165RGBVExtendProperty property = (ChipICND2165RGBVExtendProperty)((chipProperty as ChipICND2165RGBVExtendProperty).Clone());
                ChipAutoRefreshRateParamList.Add(new Common.SingleRefreshRateParam()
                {
                    AutoAdjustFreqType = mode,
                    IsConfigCurrentField = false,
                    RefreshRateParam = property
                });
            }
        }
        public override void SetAutoAdjustRefreshRateParam(Common.SingleRefreshRateParam param)
        {
            if (null != ChipAutoRefreshRateParamList && 0 < ChipAutoRefreshRateParamList.Count)
            {
                for (int i = 0; i < ChipAutoRefreshRateParamList.Count; i++)
                {
                    if (ChipAutoRefreshRateParamList[i].AutoAdjustFreqType == param.AutoAdjustFreqType)
                    {
                        // A clone is stored, so the caller's object stays independent; when the
                        // type is not in the list, nothing is stored.
                        ChipAutoRefreshRateParamList[i] = (Common.SingleRefreshRateParam)param.Clone();
                        return;
                    }
                }
            }
        }
        public override Common.SingleRefreshRateParam GetAutoAdjustRefreshRateParam(AutoAdjustFreqType freqType)
        {
            if (null != ChipAutoRefreshRateParamList && 0 < ChipAutoRefreshRateParamList.Count)
            {
                for (int i = 0; i < ChipAutoRefreshRateParamList.Count; i++)
                {
                    if (ChipAutoRefreshRateParamList[i].AutoAdjustFreqType == freqType)
                    {
                        return new Common.SingleRefreshRateParam()
                        {
                            AutoAdjustFreqType = freqType,
                            IsConfigCurrentField = ChipAutoRefreshRateParamList[i].IsConfigCurrentField,
                            RefreshRateParam = (ChipICND2165RGBVExtendProperty)(ChipAutoRefreshRateParamList[i].RefreshRateParam as ChipICND2165RGBVExtendProperty).Clone()
                        };
                    }
                }
            }

            // An unknown type returns a default register set that is not added to the list.
            ChipICND2165RGBVExtendProperty property = new ChipICND2165RGBVExtendProperty();
            property.SetChipRegisterDefaultValue();

            return new Common.SingleRefreshRateParam()
            {
                AutoAdjustFreqType = freqType,
                IsConfigCurrentField = false,
                RefreshRateParam = property
            };
        }

        public override void SetOneRefreshRateConfigStatus(AutoAdjustFreqType freqType, bool isConfig)
        {
            if (null != ChipAutoRefreshRateParamList && 0 < ChipAutoRefreshRateParamList.Count)
            {
                for (int i = 0; i < ChipAutoRefreshRateParamList.Count; i++)
                {
                    if (ChipAutoRefreshRateParamList[i].AutoAdjustFreqType == freqType)
                    {
                        ChipAutoRefreshRateParamList[i].IsConfigCurrentField = isConfig;
                        break;
                    }
                }
            }
        }
        public override object Clone()
        {
            ChipICND2165AutoRefreshRataParam chipAutoRefreshRataParam = new ChipICND2165AutoRefreshRataParam();
            if (CopyTo(chipAutoRefreshRataParam))
            {
                return chipAutoRefreshRataParam;
            }
            return null;
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                // A null target counts as success, so Clone only returns null for a target of the
                // wrong type.
                return true;
            }
            if (!(obj is ChipICND2165AutoRefreshRataParam))
            {
                return false;
            }
            ChipICND2165AutoRefreshRataParam chipAutoRefreshRataParam = obj as ChipICND2165AutoRefreshRataParam;

            if (ChipAutoRefreshRateParamList == null || ChipAutoRefreshRateParamList.Count <= 0)
            {
                this.InitialRefrehRateParam(new ChipICND2165RGBVExtendProperty());
            }
            if (chipAutoRefreshRataParam.ChipAutoRefreshRateParamList == null || chipAutoRefreshRataParam.ChipAutoRefreshRateParamList.Count <= 0)
            {
                chipAutoRefreshRataParam.InitialRefrehRateParam(new ChipICND2165RGBVExtendProperty());
            }

            chipAutoRefreshRataParam.ScanCount = this.ScanCount;
            // Both lists are filled by InitialRefrehRateParam over the same enum, so the indexes
            // match only while neither list has been filled some other way.
            for (int i = 0; i < ChipAutoRefreshRateParamList.Count; i++)
            {
                chipAutoRefreshRataParam.ChipAutoRefreshRateParamList[i].AutoAdjustFreqType = ChipAutoRefreshRateParamList[i].AutoAdjustFreqType;
                chipAutoRefreshRataParam.ChipAutoRefreshRateParamList[i].IsConfigCurrentField = ChipAutoRefreshRateParamList[i].IsConfigCurrentField;
                (ChipAutoRefreshRateParamList[i].RefreshRateParam as ChipICND2165RGBVExtendProperty).CopyTo((chipAutoRefreshRataParam.ChipAutoRefreshRateParamList[i].RefreshRateParam as ChipICND2165RGBVExtendProperty));
            }

            return true;
        }
    }
}

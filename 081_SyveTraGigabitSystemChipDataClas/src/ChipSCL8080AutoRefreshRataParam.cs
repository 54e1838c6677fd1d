/*
 * Keeps one refresh-rate entry per AutoAdjustFreqType value for the SCL8080 chip, and each entry
 * holds its own ChipSCL8080RGBVExtendProperty with three register groups per colour.
 * InitialRefrehRateParam builds that list in enum order. The Get and Set methods look entries up
 * by type and hand out or store clones, so the objects passed in or returned are not the ones kept
 * in the list. GetAutoAdjustParamBytes packs the entries into consecutive 512-byte blocks of an
 * 8192-byte table, and FromAutoAdjustParamBytes rebuilds the list from such a table. It reads
 * block n as the n-th enum value, which matches the packing whenever every enum value has an
 * entry. The class is exported as ChipAutoAdjustRefreshRateParamBase for composition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipAutoAdjustRefreshRateParamBase))]
    public class ChipSCL8080AutoRefreshRataParam: ChipAutoAdjustRefreshRateParamBase, IChipAutoAdjustRefreshRateConfig
    {
        public override ChipType ChipType
        {
            get
            {
                // GetAutoAdjustParamBytes writes this value into byte 4 of every table block.
                return ChipType.ChipType_SCL8080;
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
                // GetAutoAdjustParamBytes writes this value into byte 3 of every table block.
                return AutoAdjustFreqConfigMode.AutoAdjustFreqConfig_Color;
            }
        }

        public ChipSCL8080AutoRefreshRataParam()
            :base()
        {

        }

        #region 克隆
        /// <summary>
        /// Builds a fresh instance and fills it through CopyTo; the null branch is taken only if
        /// CopyTo reports false.
        /// </summary>
        public override object Clone()
        {
            ChipSCL8080AutoRefreshRataParam retParam = new ChipSCL8080AutoRefreshRataParam();
            if (this.CopyTo(retParam))
            {
                return retParam;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region 深拷贝
        public override bool CopyTo(object obj)
        {
            // A null target counts as success: nothing is copied and true is returned, whereas a
            // target of another type gives false.
            if (null == obj)
            {
                return true;
            }

            if (obj is ChipSCL8080AutoRefreshRataParam == false)
            {
                return false;
            }

            ChipSCL8080AutoRefreshRataParam destObj = obj as ChipSCL8080AutoRefreshRataParam;

            // An empty or missing source list is first rebuilt on this instance with registers
            // left at 0, because SetChipRegisterDefaultValue is not called, so copying can change
            // the source as well as the target.
            if (this.ChipAutoRefreshRateParamList == null || this.ChipAutoRefreshRateParamList.Count <= 0)
            {
                this.InitialRefrehRateParam(new ChipSCL8080RGBVExtendProperty());
            }

            // The target is rebuilt only when its count differs. Copying then goes index by index,
            // which relies on both lists being in the enum order that InitialRefrehRateParam
            // produces.
            if (destObj.ChipAutoRefreshRateParamList == null || destObj.ChipAutoRefreshRateParamList.Count != this.ChipAutoRefreshRateParamList.Count)
            {
                destObj.InitialRefrehRateParam(new ChipSCL8080RGBVExtendProperty());
            }

            // For each entry, the type and flag are assigned, and the register values are copied
            // into the target's existing RGBV object rather than replacing it. Both sides must
            // hold ChipSCL8080RGBVExtendProperty instances, or the as-cast yields null.
            for (int i = 0; i < this.ChipAutoRefreshRateParamList.Count; i++)
            {
                destObj.ChipAutoRefreshRateParamList[i].AutoAdjustFreqType = this.ChipAutoRefreshRateParamList[i].AutoAdjustFreqType;
                destObj.ChipAutoRefreshRateParamList[i].IsConfigCurrentField = this.ChipAutoRefreshRateParamList[i].IsConfigCurrentField;
                (this.ChipAutoRefreshRateParamList[i].RefreshRateParam as ChipSCL8080RGBVExtendProperty).CopyTo((destObj.ChipAutoRefreshRateParamList[i].RefreshRateParam as ChipSCL8080RGBVExtendProperty));
            }


            return true;
        }
        #endregion

     

        /// <summary>
        /// Replaces the whole list with one entry per AutoAdjustFreqType value, in the order
        /// Enum.GetValues returns (sorted by underlying value), each marked not configured.
        /// chipProperty must be a ChipSCL8080RGBVExtendProperty, and each entry gets its own clone
        /// of it, so editing one entry's registers does not touch another's.
        /// </summary>
        public override void InitialRefrehRateParam(ChipBaseExtendPropey chipProperty)
        {
            this.ChipAutoRefreshRateParamList = new List<SingleRefreshRateParam>();

            foreach (AutoAdjustFreqType mode in Enum.GetValues(typeof(AutoAdjustFreqType)))
            {
                ChipSCL8080RGBVExtendProperty cloneProperty = (ChipSCL8080RGBVExtendProperty)(chipProperty as ChipSCL8080RGBVExtendProperty).Clone();

                this.ChipAutoRefreshRateParamList.Add(new SingleRefreshRateParam()
                {
                    AutoAdjustFreqType = mode,
                    IsConfigCurrentField = false,
                    RefreshRateParam = cloneProperty
                });
            }
        }

        /// <summary>
        /// Stores a clone of param in place of the first entry whose type matches. If the list is
        /// empty or no entry matches, nothing is added and param is dropped.
        /// </summary>
        public override void SetAutoAdjustRefreshRateParam(SingleRefreshRateParam param)
        {
            if (this.ChipAutoRefreshRateParamList != null && this.ChipAutoRefreshRateParamList.Count > 0)
            {
                for (int i = 0; i < this.ChipAutoRefreshRateParamList.Count; i++)
                {
                    if (this.ChipAutoRefreshRateParamList[i].AutoAdjustFreqType == param.AutoAdjustFreqType)
                    {
                        this.ChipAutoRefreshRateParamList[i] = param.Clone() as SingleRefreshRateParam;

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 根据类型获取对应的自动调刷新率参数
        /// </summary>
        /// <param name="freqType"></param>
        /// <returns></returns>
        public override SingleRefreshRateParam GetAutoAdjustRefreshRateParam(AutoAdjustFreqType freqType)
        {
            // On a match a clone is returned, so changes to the result reach the list only through
            // SetAutoAdjustRefreshRateParam.
            if (this.ChipAutoRefreshRateParamList != null && this.ChipAutoRefreshRateParamList.Count > 0)
            {
                for (int i = 0; i < this.ChipAutoRefreshRateParamList.Count; i++)
                {
                    if (this.ChipAutoRefreshRateParamList[i].AutoAdjustFreqType == freqType)
                    {
                        return this.ChipAutoRefreshRateParamList[i].Clone() as SingleRefreshRateParam;
                    }
                }
            }

            // Without a match the caller gets a new, unconfigured entry with the chip's default
            // register values; that entry is not added to the list.
            ChipSCL8080RGBVExtendProperty chipProperty = new ChipSCL8080RGBVExtendProperty();
            chipProperty.SetChipRegisterDefaultValue();

            return new SingleRefreshRateParam()
            {
                AutoAdjustFreqType = freqType,
                IsConfigCurrentField = false,
                RefreshRateParam = chipProperty
            };
        }

        /// <summary>
        /// Changes only the configured flag of the first matching entry, in place; an unknown type
        /// or an empty list is silently ignored.
        /// </summary>
        public override void SetOneRefreshRateConfigStatus(AutoAdjustFreqType freqType,bool isConfig)
        {
            if (this.ChipAutoRefreshRateParamList != null && this.ChipAutoRefreshRateParamList.Count > 0)
            {
                for (int i = 0; i < this.ChipAutoRefreshRateParamList.Count; i++)
                {
                    if (this.ChipAutoRefreshRateParamList[i].AutoAdjustFreqType == freqType)
                    {
                        this.ChipAutoRefreshRateParamList[i].IsConfigCurrentField = isConfig;
                        break;
                    }
                }
            }
        }


        #region 绑卡需要的参数
        public uint AutoAdjustParamAddress
        {
            get { return 0x2D000000; }
        }

        /// <summary>
        /// 调整参数表格分配的字节个数
        /// </summary>
        public int AutoAdjustParamDataLen
        {
            // 16 blocks of 512 bytes give 8192 bytes, so the table has room for 16 entries, with
            // block n starting at n * 512.
            get { return 512 * 16; }
        }

        /// <summary>
        /// Each entry that is found fills the next 512-byte block, so an enum value without an
        /// entry moves all later entries one block down; unused bytes stay 0. Returns null when the
        /// list is empty.
        /// </summary>
        public byte[] GetAutoAdjustParamBytes()
        {
            byte[] retArray = new byte[AutoAdjustParamDataLen];
            if (this.ChipAutoRefreshRateParamList == null || this.ChipAutoRefreshRateParamList.Count <= 0)
            {
                return null;
            }

            int cnt = 0;
            foreach (var mode in Enum.GetValues(typeof(AutoAdjustFreqType)))
            {
                var tempParam = this.ChipAutoRefreshRateParamList.Find(s=>s.AutoAdjustFreqType== (AutoAdjustFreqType)mode);
                if(null == tempParam)
                {
                    continue;
                }

                // Byte 0 of a block holds the enum value. Only configured entries get the 0x55,
                // 0xAA pair at bytes 1-2, which FromAutoAdjustParamBytes tests, together with the
                // A5 C4 pairs at 22-23 and 30-31.
                retArray[cnt * 512 ] = (byte)(AutoAdjustFreqType)mode;
                if (tempParam.IsConfigCurrentField)
                {
                    retArray[cnt * 512 + 1] = 0x55;
                    retArray[cnt * 512 + 2] = 0xAA;

                  
                    retArray[cnt * 512 + 22] = 0xA5;
                    retArray[cnt * 512 + 23] = 0xC4;

                    retArray[cnt * 512 + 30] = 0xA5;
                    retArray[cnt * 512 + 31] = 0xC4;
                }

                // Bytes 3, 4 and 5 carry the config mode, chip type and ScanCount, and these are
                // the same in every block.
                retArray[cnt * 512 + 3] = (byte)(this.ConfigMode);
                retArray[cnt * 512 + 4] = (byte)(this.ChipType);
                retArray[cnt * 512 + 5] = this.ScanCount;

                //依次存放1到3组刷新率寄存器的值
                retArray[cnt * 512 + 16] = (byte)(tempParam.RefreshRateParam as ChipSCL8080RGBVExtendProperty).RedProperty.RegValueConfigFirst;
                // Each 16-bit register is stored low byte first. For example, a Red first-group
                // value of 64535 (0xFC17) gives byte 16 = 0x17 and byte 17 = 0xFC. Red, Green and
                // Blue take bytes 16-21 for the first group and 24-29 for the second; VRed is not
                // stored.
                retArray[cnt * 512 + 17] = (byte)((tempParam.RefreshRateParam as ChipSCL8080RGBVExtendProperty).RedProperty.RegValueConfigFirst >> 8);
                retArray[cnt * 512 + 18] = (byte)(tempParam.RefreshRateParam as ChipSCL8080RGBVExtendProperty).GreenProperty.RegValueConfigFirst;
                retArray[cnt * 512 + 19] = (byte)((tempParam.RefreshRateParam as ChipSCL8080RGBVExtendProperty).GreenProperty.RegValueConfigFirst >> 8);
                retArray[cnt * 512 + 20] = (byte)((tempParam.RefreshRateParam as ChipSCL8080RGBVExtendProperty).BlueProperty.RegValueConfigFirst);
                retArray[cnt * 512 + 21] = (byte)((tempParam.RefreshRateParam as ChipSCL8080RGBVExtendProperty).BlueProperty.RegValueConfigFirst>>8);

                retArray[cnt * 512 + 24] = (byte)(tempParam.RefreshRateParam as ChipSCL8080RGBVExtendProperty).RedProperty.RegValueConfigSecond;
                retArray[cnt * 512 + 25] = (byte)((tempParam.RefreshRateParam as ChipSCL8080RGBVExtendProperty).RedProperty.RegValueConfigSecond >> 8);
                retArray[cnt * 512 + 26] = (byte)(tempParam.RefreshRateParam as ChipSCL8080RGBVExtendProperty).GreenProperty.RegValueConfigSecond;
                retArray[cnt * 512 + 27] = (byte)((tempParam.RefreshRateParam as ChipSCL8080RGBVExtendProperty).GreenProperty.RegValueConfigSecond >> 8);
                retArray[cnt * 512 + 28] = (byte)(tempParam.RefreshRateParam as ChipSCL8080RGBVExtendProperty).BlueProperty.RegValueConfigSecond;
                retArray[cnt * 512 + 29] = (byte)((tempParam.RefreshRateParam as ChipSCL8080RGBVExtendProperty).BlueProperty.RegValueConfigSecond >> 8);

                // Third-group values keep only their low byte, at 32, 34 and 36, so a value above
                // 255 loses its high byte; bytes 33, 35 and 37 stay 0.
                retArray[cnt * 512 + 32] = (byte)(tempParam.RefreshRateParam as ChipSCL8080RGBVExtendProperty).RedProperty.RegValueConfigThird;
                retArray[cnt * 512 + 34] = (byte)(tempParam.RefreshRateParam as ChipSCL8080RGBVExtendProperty).GreenProperty.RegValueConfigThird;
                retArray[cnt * 512 + 36] = (byte)(tempParam.RefreshRateParam as ChipSCL8080RGBVExtendProperty).BlueProperty.RegValueConfigThird;

                cnt++;
            }

            return retArray;
        }

        /// <summary>
        /// Reads back a table in the GetAutoAdjustParamBytes layout, rejecting null or anything
        /// shorter than 8192 bytes; extra bytes are ignored. The list is replaced by one entry per
        /// enum value, with block n taken as the n-th enum value.
        /// </summary>
        public bool FromAutoAdjustParamBytes(byte[] data)
        {
            if (data == null || data.Length < this.AutoAdjustParamDataLen)
            {
                return false;
            }

            int cnt = 0;
            this.ChipAutoRefreshRateParamList = new List<SingleRefreshRateParam>();

            foreach (var mode in Enum.GetValues(typeof(AutoAdjustFreqType)))
            {
                var tempParam = new SingleRefreshRateParam();
                tempParam.AutoAdjustFreqType = (AutoAdjustFreqType)mode;
                // Only the 0x55, 0xAA pair at bytes 1-2 marks an entry as configured; the other
                // marker bytes and bytes 3-5 are not read.
                if (data[cnt * 512 + 1] == 0x55 && data[cnt * 512 + 2] == 0xAA)
                {
                    tempParam.IsConfigCurrentField = true;
                }
                else
                {
                    tempParam.IsConfigCurrentField = false;
                }

                ChipSCL8080RGBVExtendProperty chipProperty = new ChipSCL8080RGBVExtendProperty();
                // << binds tighter than |, so each value is low | (high << 8); for example, 0x17
                // and 0xFC give 0xFC17 = 64535.
                chipProperty.RedProperty.RegValueConfigFirst = (UInt16)(data[cnt * 512 + 16] | data[cnt * 512 + 17] << 8);
                chipProperty.GreenProperty.RegValueConfigFirst = (UInt16)(data[cnt * 512 + 18] | data[cnt * 512 + 19] << 8);
                chipProperty.BlueProperty.RegValueConfigFirst = (UInt16)(data[cnt * 512 + 20] | data[cnt * 512 + 21] << 8);

                chipProperty.RedProperty.RegValueConfigSecond = (UInt16)(data[cnt * 512 + 24] | data[cnt * 512 + 25] << 8);
                chipProperty.GreenProperty.RegValueConfigSecond = (UInt16)(data[cnt * 512 + 26] | data[cnt * 512 + 27] << 8);
                chipProperty.BlueProperty.RegValueConfigSecond = (UInt16)(data[cnt * 512 + 28] | data[cnt * 512 + 29] << 8);

                // Third-group values come from single bytes, so they lie in 0-255. VRed registers
                // and ScanType stay at their initial values.
                chipProperty.RedProperty.RegValueConfigThird = (data[cnt * 512 + 32]);
                chipProperty.GreenProperty.RegValueConfigThird = (data[cnt * 512 + 34]);
                chipProperty.BlueProperty.RegValueConfigThird = (data[cnt * 512 + 36]);

                tempParam.RefreshRateParam = chipProperty;

                this.ChipAutoRefreshRateParamList.Add(tempParam);

                cnt++;
            }

            return true;
        }
        #endregion

    }
}

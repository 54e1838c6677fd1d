/*
 * Keeps FM6565CE auto refresh-rate settings as a list holding one SingleRefreshRateParam per
 * AutoAdjustFreqType value, each with its own clone of a ChipFM6565CERGBVExtendProperty. The class
 * is exported through MEF as a ChipAutoAdjustRefreshRateParamBase. InitialRefrehRateParam builds
 * the list in enum order, and the get and set methods read or replace entries by frequency type.
 * GetAutoAdjustParamBytes packs the list into an 8192-byte block of 512-byte slots, and
 * FromAutoAdjustParamBytes rebuilds the list from such a block. CopyTo pairs entries by position,
 * so both lists must come from the same enum order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// FM6565CE自动刷新率相关参数
    /// </summary>
    [Export(typeof(ChipAutoAdjustRefreshRateParamBase))]
    public class ChipFM6565CEAutoRefreshRataParam : ChipAutoAdjustRefreshRateParamBase, IChipAutoAdjustRefreshRateConfig
    {
        #region 重写基类或实现接口

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.Chip_FM6565CE; }
        }

        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 自动调整刷新率配置方式
        /// </summary>
        public override AutoAdjustFreqConfigMode ConfigMode
        {
            get { return AutoAdjustFreqConfigMode.FM6555_SpecialGrp; }
        }

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipFM6565CEAutoRefreshRataParam() : base() { }

        #endregion

        /// <summary>
        /// 克隆一个芯片属性，用于记录改动
        /// </summary>
        public override object Clone()
        {
            // Builds a fresh instance and fills it through CopyTo, which also initializes this
            // instance's list if it is empty; null comes back only when CopyTo reports failure.
            ChipFM6565CEAutoRefreshRataParam newAutoAdjustParam = new ChipFM6565CEAutoRefreshRataParam();

            if (this.CopyTo(newAutoAdjustParam))
            {
                return newAutoAdjustParam;
            }

            return null;
        }

        /// <summary>
        /// 复制参数
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>结果</returns>
        public override bool CopyTo(object obj)
        {
            // A null target counts as success and nothing is copied, while a target of any other
            // type returns false.
            if (obj == null)
            {
                return true;
            }

            if (!(obj is ChipFM6565CEAutoRefreshRataParam))
            {
                return false;
            }

            ChipFM6565CEAutoRefreshRataParam temp = obj as ChipFM6565CEAutoRefreshRataParam;
            // Either side with a null or empty list is first filled with default entries, one per
            // frequency type, so the index loop below has entries to pair on both sides.
            if (this.ChipAutoRefreshRateParamList == null || this.ChipAutoRefreshRateParamList.Count <= 0)
            {
                // 初始化参数
                this.InitialRefrehRateParam(new ChipFM6565CERGBVExtendProperty());
            }

            if (temp.ChipAutoRefreshRateParamList == null || temp.ChipAutoRefreshRateParamList.Count <= 0)
            {
                // 初始化参数
                temp.InitialRefrehRateParam(new ChipFM6565CERGBVExtendProperty());
            }

            // Only ScanCount and the per-entry fields are copied. Entries are matched by position,
            // not by AutoAdjustFreqType, and the target's register values are overwritten through
            // the property's own CopyTo.
            temp.ScanCount = ScanCount;

            for (int i = 0; i < ChipAutoRefreshRateParamList.Count; i++)
            {
                temp.ChipAutoRefreshRateParamList[i].AutoAdjustFreqType = ChipAutoRefreshRateParamList[i].AutoAdjustFreqType;
                temp.ChipAutoRefreshRateParamList[i].IsConfigCurrentField = ChipAutoRefreshRateParamList[i].IsConfigCurrentField;
                (ChipAutoRefreshRateParamList[i].RefreshRateParam as ChipFM6565CERGBVExtendProperty).CopyTo(
                    (temp.ChipAutoRefreshRateParamList[i].RefreshRateParam as ChipFM6565CERGBVExtendProperty));
            }
            return true;
        }

        /// <summary>
        /// 初始化自动刷新率参数
        /// </summary>
        public override void InitialRefrehRateParam(ChipBaseExtendPropey chipProperty)
        {
            // Replaces any existing list. Each frequency type gets its own clone of chipProperty,
            // so editing one entry's registers leaves the others untouched. chipProperty must be a
            // ChipFM6565CERGBVExtendProperty for the Clone call to work.
            this.ChipAutoRefreshRateParamList = new List<SingleRefreshRateParam>();
            foreach (AutoAdjustFreqType mode in Enum.GetValues(typeof(AutoAdjustFreqType)))
            {
                ChipFM6565CERGBVExtendProperty temp = (ChipFM6565CERGBVExtendProperty)(chipProperty as ChipFM6565CERGBVExtendProperty).Clone();
                this.ChipAutoRefreshRateParamList.Add(new SingleRefreshRateParam()
                {
                    AutoAdjustFreqType = mode,
                    IsConfigCurrentField = false,
                    RefreshRateParam = temp
                });
            }
        }

        /// <summary>
        /// 当单个刷新率配置修改情况，实现该函数
        /// </summary>
        /// <param name="param">单个刷新率</param>
        public override void SetAutoAdjustRefreshRateParam(SingleRefreshRateParam param)
        {
            // Replaces the first entry whose frequency type matches with a clone of param, so
            // later changes to param do not reach the stored entry. A type with no entry, or an
            // empty list, is ignored rather than added.
            if (this.ChipAutoRefreshRateParamList != null && this.ChipAutoRefreshRateParamList.Count > 0)
            {
                for (int i = 0; i < this.ChipAutoRefreshRateParamList.Count; i++)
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
        /// 获取自动调整刷新率时某个刷新率下配置参数
        /// </summary>
        /// <param name="freqType">刷新率类型</param>
        /// <returns>自动调整刷新率时某个刷新率下配置参数</returns>
        public override SingleRefreshRateParam GetAutoAdjustRefreshRateParam(AutoAdjustFreqType freqType)
        {
            // Returns a new SingleRefreshRateParam with a cloned register property, so the caller
            // can edit it freely; SetAutoAdjustRefreshRateParam stores any changes.
            if (this.ChipAutoRefreshRateParamList != null && this.ChipAutoRefreshRateParamList.Count > 0)
            {
                for (int i = 0; i < this.ChipAutoRefreshRateParamList.Count; i++)
                {
                    if (this.ChipAutoRefreshRateParamList[i].AutoAdjustFreqType == freqType)
                    {
                        SingleRefreshRateParam retValue = new SingleRefreshRateParam();
                        retValue.AutoAdjustFreqType = freqType;
                        retValue.IsConfigCurrentField = this.ChipAutoRefreshRateParamList[i].IsConfigCurrentField;
                        retValue.RefreshRateParam = (ChipFM6565CERGBVExtendProperty)(this.ChipAutoRefreshRateParamList[i].RefreshRateParam as ChipFM6565CERGBVExtendProperty).Clone();
                        return retValue;
                    }
                }
            }

            // 如果未配置,则返回默认值
            ChipFM6565CERGBVExtendProperty defaultProp = new ChipFM6565CERGBVExtendProperty();
            // When the list is empty or lacks freqType, a fresh property with chip register
            // defaults is returned, marked as not configured.
            defaultProp.SetChipRegisterDefaultValue();
            return new SingleRefreshRateParam()
            {
                AutoAdjustFreqType = freqType,
                IsConfigCurrentField = false,
                RefreshRateParam = defaultProp,
            };
        }

        /// <summary>
        /// 当单个刷新率配置修改情况，实现该函数
        /// </summary>
        /// <param name="freqType">自动调整刷新率配置类型</param>
        /// <param name="isConfig">是否配置</param>
        public override void SetOneRefreshRateConfigStatus(AutoAdjustFreqType freqType, bool isConfig)
        {
            // Changes only the configured flag of the matching entry in place; unknown types are
            // ignored.
            if (this.ChipAutoRefreshRateParamList != null && this.ChipAutoRefreshRateParamList.Count > 0)
            {
                for (int i = 0; i < this.ChipAutoRefreshRateParamList.Count; i++)
                {
                    if (this.ChipAutoRefreshRateParamList[i].AutoAdjustFreqType == freqType)
                    {
                        this.ChipAutoRefreshRateParamList[i].IsConfigCurrentField = isConfig;
                        return;
                    }
                }
            }
        }

        #endregion

        #region 实现IChipAutoAdjustRefreshRateConfig 接口成员

        /// <summary>
        /// 配置自动参数起始地址
        /// </summary>
        public uint AutoAdjustParamAddress
        {
            get { return 0x2D000000; }
        }

        /// <summary>
        /// 自动调整参数数据长度
        /// </summary>
        public int AutoAdjustParamDataLen
        {
            get { return 8192; } // 2k * 4 = 8K
        }

        /// <summary>
        /// 获取需要配置的数据
        /// </summary>
        public byte[] GetAutoAdjustParamBytes()
        {
            byte[] bytes = new byte[AutoAdjustParamDataLen];
            if (this.ChipAutoRefreshRateParamList == null || this.ChipAutoRefreshRateParamList.Count <= 0)
            {
                return null;
            }

            // Each mode found in the list takes the next 512-byte slot. Byte 0 holds the mode,
            // bytes 1 and 2 hold 0x55 and 0xAA only when the entry is configured, bytes 3 to 5
            // hold config mode, chip type and scan count, and the special group bytes start at
            // offset 16. The slot index advances only for modes present in the list, so a missing
            // mode leaves no empty slot. For example, the third mode found starts at byte 1024.
            int index = 0;
            foreach (AutoAdjustFreqType mode in Enum.GetValues(typeof(AutoAdjustFreqType)))
            {
                SingleRefreshRateParam module = this.ChipAutoRefreshRateParamList.Find(s => s.AutoAdjustFreqType == mode);
                if (module == null)
                {
                    continue;
                }

                bytes[index * 512] = (byte)mode;   // 自动调整刷新率类型
                if (module.IsConfigCurrentField)  // 是否需要配置
                {
                    bytes[index * 512 + 1] = 0x55;
                    bytes[index * 512 + 2] = 0xAA;
                }

                bytes[index * 512 + 3] = (byte)this.ConfigMode;              // 自动调整刷新率方式
                bytes[index * 512 + 4] = (byte)ChipType.Chip_FM6565CE;       // 芯片类型
                bytes[index * 512 + 5] = this.ScanCount;                               // 扫描方式

                byte[] tempBytes = (module.RefreshRateParam as ChipFM6565CERGBVExtendProperty).GetSpecialGroupBytes();  // 特殊配置组, 496Byte
                // The special group data is copied at its own length from slot offset 16; at 496
                // bytes it fills the slot to exactly 512.
                Array.Copy(tempBytes, 0, bytes, index * 512 + 16, tempBytes.Length);
                index++;
            }

            return bytes;
        }

        /// <summary>
        /// 自动调整刷新率数据转换到参数
        /// </summary>
        /// <param name="data">参数数据</param>
        /// <returns>结果</returns>
        public bool FromAutoAdjustParamBytes(byte[] data)
        {
            // Data shorter than 8192 bytes is rejected before the list is touched, so a failed
            // call keeps the current settings.
            if (data == null || data.Length < this.AutoAdjustParamDataLen)
            {
                return false;
            }

            int index = 0;
            // The list is rebuilt with one entry per enum value, taking slots in enum order. The
            // mode, config mode, chip type and scan count bytes of each slot are not read, and
            // ScanCount keeps its current value.
            this.ChipAutoRefreshRateParamList = new List<SingleRefreshRateParam>();
            foreach (AutoAdjustFreqType mode in Enum.GetValues(typeof(AutoAdjustFreqType)))
            {
                SingleRefreshRateParam retParam = new SingleRefreshRateParam();
                retParam.AutoAdjustFreqType = mode;
                // Only the exact pair 0x55 then 0xAA marks a slot as configured; any other value,
                // including zeros in an unconfigured slot, clears the flag.
                if (data[index * 512 + 1] == 0x55 && data[index * 512 + 2] == 0xAA)
                {
                    retParam.IsConfigCurrentField = true;
                }
                else
                {
                    retParam.IsConfigCurrentField = false;
                }

                ChipFM6565CERGBVExtendProperty tempProp = new ChipFM6565CERGBVExtendProperty();
                byte[] tempBytes = new byte[496];
                Array.Copy(data, index * 512 + 16, tempBytes, 0, tempBytes.Length);
                tempProp.FromSpecialGroupBytes(tempBytes);
                retParam.RefreshRateParam = tempProp;
                this.ChipAutoRefreshRateParamList.Add(retParam);
                index++;
            }

            return true;
        }

        #endregion
    }
}

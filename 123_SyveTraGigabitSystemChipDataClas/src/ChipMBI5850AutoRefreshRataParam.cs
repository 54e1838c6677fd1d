/*
 * Holds the MBI5850 refresh-rate settings as one entry per AutoAdjustFreqType, and packs them into
 * an 8K parameter block and back. Each entry pairs a "configure this field" flag with its own copy
 * of the chip's register set. InitialRefrehRateParam builds the list in enum order from a template
 * property, and the Get, Set and status methods read or change single entries by type.
 * GetAutoAdjustParamBytes writes one 512-byte slot per entry, and FromAutoAdjustParamBytes
 * rebuilds the list from such a block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片MBI5850自动调整刷新率参数
    /// </summary>
    /// 
    [Export(typeof(ChipAutoAdjustRefreshRateParamBase))]
    public class ChipMBI5850AutoRefreshRataParam : ChipAutoAdjustRefreshRateParamBase, IChipAutoAdjustRefreshRateConfig
    {
        #region 实现
        public override ChipType ChipType
        {
            get { return ChipType.Chip_MBI5850; }
        }

        public override byte ChipLibVersion
        {
            get { return 0x00; }
        }

        public override AutoAdjustFreqConfigMode ConfigMode
        {
            get { return AutoAdjustFreqConfigMode.GRB5上下调整; }
        }

        public ChipMBI5850AutoRefreshRataParam()
            : base()
        {

        }

        /// <summary>
        ///  对象自身的深拷贝方法；主要是因为该类含List类型变量，clone方法无法做到深拷贝
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // When the new object's list is null or empty, CopyTo first fills it from a default
            // property and then copies values into those entries, so the clone does not share
            // register objects with this one.
            ChipMBI5850AutoRefreshRataParam chipRefreshRataParam = new ChipMBI5850AutoRefreshRataParam();
            if (CopyTo(chipRefreshRataParam))
            {
                return chipRefreshRataParam;
            }
            return null;
        }

        public override bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return true;
            }
            if (!(obj is ChipMBI5850AutoRefreshRataParam))
            {
                return false;
            }
            ChipMBI5850AutoRefreshRataParam destination = obj as ChipMBI5850AutoRefreshRataParam;
            // Lists are built on demand here, so copying also fills an empty source list with
            // default entries as a side effect.
            if (null == ChipAutoRefreshRateParamList || ChipAutoRefreshRateParamList.Count <= 0)
            {
                InitialRefrehRateParam(new ChipMBI5850RGBVExtendProperty());
            }
            if (null == destination.ChipAutoRefreshRateParamList || destination.ChipAutoRefreshRateParamList.Count <= 0)
            {
                destination.InitialRefrehRateParam(new ChipMBI5850RGBVExtendProperty());
            }

            // Copies by index, which assumes entry i in both lists holds the same
            // AutoAdjustFreqType. Lists built by InitialRefrehRateParam or
            // FromAutoAdjustParamBytes follow enum order, and SetAutoAdjustRefreshRateParam
            // replaces entries in place, so that order holds.
            for (int i = 0; i < ChipAutoRefreshRateParamList.Count; i++)
            {
                destination.ChipAutoRefreshRateParamList[i].AutoAdjustFreqType = ChipAutoRefreshRateParamList[i].AutoAdjustFreqType;
                destination.ChipAutoRefreshRateParamList[i].IsConfigCurrentField = ChipAutoRefreshRateParamList[i].IsConfigCurrentField;
                (ChipAutoRefreshRateParamList[i].RefreshRateParam as ChipMBI5850RGBVExtendProperty).CopyTo(
                    (destination.ChipAutoRefreshRateParamList[i].RefreshRateParam as ChipMBI5850RGBVExtendProperty));
            }
            return true;
        }
        //1.创建各刷新类型对应的刷新率参数设置列表
        public override void InitialRefrehRateParam(ChipBaseExtendPropey chipProperty)
        {

            // Replaces any existing list. Every enum value gets one unconfigured entry with its
            // own Clone of chipProperty, so editing one entry's registers does not reach the
            // others. The argument must be a ChipMBI5850RGBVExtendProperty: for any other type the
            // cast yields null and the Clone call throws.
            ChipAutoRefreshRateParamList = new List<SingleRefreshRateParam>();
            foreach (AutoAdjustFreqType mode in Enum.GetValues(typeof(AutoAdjustFreqType)))
            {
                ChipMBI5850RGBVExtendProperty paramter = (ChipMBI5850RGBVExtendProperty)(chipProperty as ChipMBI5850RGBVExtendProperty).Clone();
                ChipAutoRefreshRateParamList.Add(new SingleRefreshRateParam()
                {
                    AutoAdjustFreqType = mode,
                    IsConfigCurrentField = false,
                    RefreshRateParam = paramter,
                });
            }
        }

        //2.设置刷新类型设置列表为传入的刷新类型参数
        public override void SetAutoAdjustRefreshRateParam(SingleRefreshRateParam param)
        {
            // Only the first entry with the same type is replaced, at the same index, so list
            // order is kept. With a null or empty list, or no matching type, the call changes
            // nothing.
            if (null != ChipAutoRefreshRateParamList
                        && ChipAutoRefreshRateParamList.Count > 0)
            {
                for (int i = 0; i < ChipAutoRefreshRateParamList.Count; i++)
                {
                    if (ChipAutoRefreshRateParamList[i].AutoAdjustFreqType == param.AutoAdjustFreqType)
                    {
                        ChipAutoRefreshRateParamList[i] = param.Clone() as SingleRefreshRateParam;
                        break;
                    }
                }
            }
        }

        //3.获取其中某一调整状态的刷新类型参数设置列表
        public override SingleRefreshRateParam GetAutoAdjustRefreshRateParam(AutoAdjustFreqType freqType)
        {
            // Hands back a new SingleRefreshRateParam with a cloned register property, so the
            // caller's changes reach the stored list only through SetAutoAdjustRefreshRateParam.
            if (null != ChipAutoRefreshRateParamList && ChipAutoRefreshRateParamList.Count > 0)
            {
                for (int i = 0; i < ChipAutoRefreshRateParamList.Count; i++)
                {
                    if (ChipAutoRefreshRateParamList[i].AutoAdjustFreqType == freqType)
                    {
                        SingleRefreshRateParam paramter = new SingleRefreshRateParam();
                        paramter.AutoAdjustFreqType = freqType;
                        paramter.IsConfigCurrentField = ChipAutoRefreshRateParamList[i].IsConfigCurrentField;
                        paramter.RefreshRateParam = (ChipMBI5850RGBVExtendProperty)((ChipAutoRefreshRateParamList[i].RefreshRateParam as ChipMBI5850RGBVExtendProperty).Clone());
                        return paramter;
                    }
                }
            }
            // Used when the list is empty or holds no entry of this type: a fresh property with
            // the chip's default register values, flagged unconfigured. It is not added to the
            // list.
            ChipMBI5850RGBVExtendProperty defaultProperty = new ChipMBI5850RGBVExtendProperty();
            defaultProperty.SetChipRegisterDefaultValue();
            return new SingleRefreshRateParam()
            {
                AutoAdjustFreqType = freqType,
                IsConfigCurrentField = false,
                RefreshRateParam = defaultProperty,
            };
        }

        //4.设置一组配置的状态为配置或不配置
        public override void SetOneRefreshRateConfigStatus(AutoAdjustFreqType freqType, bool isConfig)
        {
            if (null != ChipAutoRefreshRateParamList
                        && ChipAutoRefreshRateParamList.Count > 0)
            {
                for (int i = 0; i < ChipAutoRefreshRateParamList.Count; i++)
                {
                    if (ChipAutoRefreshRateParamList[i].AutoAdjustFreqType == freqType)
                    {
                        // Edits the stored entry in place and leaves its registers untouched.
                        ChipAutoRefreshRateParamList[i].IsConfigCurrentField = isConfig;
                        break;
                    }
                }
            }
        }
        #endregion
        #region 单独特有定义
        public uint AutoAdjustParamAddress
        {
            get
            {
                return 0x2D000000;
            }
        }

        public int AutoAdjustParamDataLen
        {
            get
            {
                // 0x2000 bytes give room for 16 slots of 512 bytes.
                return 0x2000;//8K.
            }
        }
        /// <summary>
        /// Slot i starts at i*512. Byte 0 holds the type, and bytes 1 and 2 hold 0x55 0xAA when the
        /// entry is configured and stay zero otherwise. Bytes 3 to 5 hold ConfigMode, ChipType and
        /// ScanCount, bytes 6 to 15 stay zero, and the register bytes start at offset 16.
        /// </summary>
        public byte[] GetAutoAdjustParamBytes()
        {
            byte[] data = new byte[AutoAdjustParamDataLen];
            if (null == ChipAutoRefreshRateParamList
                || ChipAutoRefreshRateParamList.Count <= 0)
            {
                return null;
            }
            // Types absent from the list are skipped without advancing i, so slots stay packed.
            // FromAutoAdjustParamBytes reads slot i as the i-th enum value, so the two line up
            // when the list holds every type, as InitialRefrehRateParam builds it.
            int i = 0;
            foreach (AutoAdjustFreqType mode in Enum.GetValues(typeof(AutoAdjustFreqType)))
            {
                SingleRefreshRateParam temp = ChipAutoRefreshRateParamList.Find(s => s.AutoAdjustFreqType == mode);
                if (temp == null)
                {
                    continue;
                }
                data[i * 512 + 0] = (byte)mode;
                //配置了保存值后续发
                if (temp.IsConfigCurrentField)
                {
                    data[i * 512 + 1] = 0x55;
                    data[i * 512 + 2] = 0xAA;
                }
                //模式
                data[i * 512 + 3] = (byte)(ConfigMode);
                //芯片类型
                data[i * 512 + 4] = (byte)(ChipType);
                //扫描数
                data[i * 512 + 5] = ScanCount;
                //数据
                byte[] modeValue = (temp.RefreshRateParam as ChipMBI5850RGBVExtendProperty).GetSpecialGroupBytes();
                // The register bytes are 48 + 4 × ICVLEDNumber long, 176 with the default 32
                // words. They fit in the 496 bytes after offset 16 only while ICVLEDNumber is at
                // most 112.
                Array.Copy(modeValue, 0, data, i * 512+16, modeValue.Length);
                i++;
            }
            return data;
        }

        public bool FromAutoAdjustParamBytes(byte[] data)
        {
            // A block shorter than 8K is refused with false, and the current list is kept.
            if (null == data || data.Length < AutoAdjustParamDataLen)
            {
                return false;
            }

            int i = 0;
            List<SingleRefreshRateParam> knownList = ChipAutoRefreshRateParamList;
            // The list is rebuilt with one entry per enum value in enum order, taking slot i for
            // the i-th value. Byte 0 of the slot is not compared with the type.
            ChipAutoRefreshRateParamList = new List<SingleRefreshRateParam>();
            foreach (AutoAdjustFreqType freqType in Enum.GetValues(typeof(AutoAdjustFreqType)))
            {
                SingleRefreshRateParam param = new SingleRefreshRateParam();
                param.AutoAdjustFreqType = freqType;
                // Only the exact 0x55 0xAA pair written by GetAutoAdjustParamBytes marks the entry
                // as configured.
                if (data[i * 512 + 1] == 0x55 && data[i * 512 + 2] == 0xAA)
                {
                    param.IsConfigCurrentField = true;
                }
                else
                {
                    param.IsConfigCurrentField = false;
                }
                ChipMBI5850RGBVExtendProperty extendProperty = new ChipMBI5850RGBVExtendProperty();
                // The slot holds no LED count, so only the register data length of this mode's
                // registers held so far (or of a new register set) is passed on, and the zero
                // padding after it is not parsed as ICVLED values.
                SingleRefreshRateParam known = knownList == null ? null : knownList.Find(s => s.AutoAdjustFreqType == freqType);
                ChipMBI5850RGBVExtendProperty knownProperty = known == null ? null : known.RefreshRateParam as ChipMBI5850RGBVExtendProperty;
                // Example: a held property with 32 ICVLED words gives 48 + 128 = 176 bytes, read
                // from i*512+16 to i*512+191. FromSpecialGroupBytes then splits them into the
                // 48-byte register block and 32 words.
                byte[] extendPropertyByte = new byte[(knownProperty ?? extendProperty).GetSpecialGroupBytes().Length];
                Array.Copy(data, i * 512+16, extendPropertyByte, 0, extendPropertyByte.Length);
                extendProperty.FromSpecialGroupBytes(extendPropertyByte);
                param.RefreshRateParam = extendProperty;

                ChipAutoRefreshRateParamList.Add(param);
                i ++;
            }
            return true;
        }
        #endregion
    }
}

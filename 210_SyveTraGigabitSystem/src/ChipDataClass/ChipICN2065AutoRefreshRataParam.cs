/*
 * Builds and stores the ICN2065 chip's per-frequency auto refresh-rate settings and turns them
 * into an 8192-byte image and back. The list holds one SingleRefreshRateParam per
 * AutoAdjustFreqType value. InitialRefrehRateParam fills it with clones of one property, and the
 * get/set methods find entries by frequency type. CopyTo and Clone copy the list by index, so both
 * lists must be built in the same order. ScanCount is set from outside and is written into every
 * block of the byte image. The class is exported through MEF as a
 * ChipAutoAdjustRefreshRateParamBase.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// class ChipICN2065AutoRefreshRataParam
    ///  This class implements the interface IChipAutoAdjustRefreshRateConfig.
    /// </summary>
    [Export(typeof(ChipAutoAdjustRefreshRateParamBase))]
    public class ChipICN2065AutoRefreshRataParam : ChipAutoAdjustRefreshRateParamBase, IChipAutoAdjustRefreshRateConfig
    {

        /// <summary>
        /// Gets the type of chip.
        /// </summary>
        /// <value>The type of chip.</value>
        public override Common.ChipType ChipType
        {
            get { return Common.ChipType.ICN2065; }
        }

        /// <summary>
        /// Gets the chip lib version.
        /// </summary>
        /// <value>The chip lib version.</value>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// Gets the configuration mode.
        /// </summary>
        /// <value>The configuration mode.</value>
        public override AutoAdjustFreqConfigMode ConfigMode
        {
            get
            {
                // The byte value of this mode goes into byte 3 of every 512-byte block in
                // GetAutoAdjustParamBytes.
                return Common.AutoAdjustFreqConfigMode.Global;
            }
        }

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ChipICN2065AutoRefreshRataParam"/> class.
        /// </summary>
        public ChipICN2065AutoRefreshRataParam()
            : base()
        {

        }
        #endregion

        #region ICloneable 成员

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>ICloneable.</returns>
        public override object Clone()
        {
            // The new instance starts with no list. CopyTo fills it with defaults before copying,
            // so the clone comes back fully populated.
            ChipICN2065AutoRefreshRataParam obj = new ChipICN2065AutoRefreshRataParam();
            if (!this.CopyTo(obj))
            {
                return null;
            }
            return obj;
        }
        #endregion

        #region ICopyable's method

        /// <summary>
        /// Copyto other object.
        /// </summary>
        /// <returns>
        /// </returns>
        public override bool CopyTo(object obj)
        {
            // A null target counts as success and nothing is copied. Only an object of another
            // type makes the copy fail.
            if (obj == null)
            {
                return true;
            }

            if (!(obj is ChipICN2065AutoRefreshRataParam))
            {
                return false;
            }

            ChipICN2065AutoRefreshRataParam chipICN2065AutoRefreshRataParam = obj as ChipICN2065AutoRefreshRataParam;
            // Both lists are filled with default entries if they are missing, so the index loop
            // below has entries on both sides. A newly built list has one entry per enum value, in
            // enum order.
            if (this.ChipAutoRefreshRateParamList == null || this.ChipAutoRefreshRateParamList.Count <= 0)
            {
                this.InitialRefrehRateParam(new ChipICN2065RGBVExtendProperty());
            }
            if (chipICN2065AutoRefreshRataParam.ChipAutoRefreshRateParamList == null || chipICN2065AutoRefreshRataParam.ChipAutoRefreshRateParamList.Count <= 0)
            {
                chipICN2065AutoRefreshRataParam.InitialRefrehRateParam(new ChipICN2065RGBVExtendProperty());
            }

            chipICN2065AutoRefreshRataParam.ScanCount = this.ScanCount;

            // The loop copies by position, not by frequency type, so it relies on both lists
            // having the same length and order. The properties are copied into the target's own
            // objects, so the two instances share no property object.
            for (int index = 0; index < this.ChipAutoRefreshRateParamList.Count; index++)
            {
                chipICN2065AutoRefreshRataParam.ChipAutoRefreshRateParamList[index].AutoAdjustFreqType = this.ChipAutoRefreshRateParamList[index].AutoAdjustFreqType;
                chipICN2065AutoRefreshRataParam.ChipAutoRefreshRateParamList[index].IsConfigCurrentField = this.ChipAutoRefreshRateParamList[index].IsConfigCurrentField;
                (this.ChipAutoRefreshRateParamList[index].RefreshRateParam as ChipICN2065RGBVExtendProperty).CopyTo(chipICN2065AutoRefreshRataParam.ChipAutoRefreshRateParamList[index].RefreshRateParam as ChipICN2065RGBVExtendProperty);
            }

            return true;

        }

        #endregion

        #region IChipAutoAdjustRefreshRateConfig's method

        /// <summary>
        /// Initials the refreh rate param.
        /// </summary>
        /// <param name="chipProperty">The chip property.</param>
        public override void InitialRefrehRateParam(Common.ChipBaseExtendPropey chipProperty)
        {
            // Any existing list is thrown away, so earlier settings are lost.
            this.ChipAutoRefreshRateParamList = new List<Common.SingleRefreshRateParam>();

            foreach (AutoAdjustFreqType freqType in Enum.GetValues(typeof(AutoAdjustFreqType)))
            {
                // chipProperty must be a ChipICN2065RGBVExtendProperty; otherwise the as-cast
                // gives null and Clone throws. Each entry gets its own clone, so changing one
                // frequency's property does not touch the others.
                ChipICN2065RGBVExtendProperty property = (ChipICN2065RGBVExtendProperty)(chipProperty as ChipICN2065RGBVExtendProperty).Clone();
                this.ChipAutoRefreshRateParamList.Add(new Common.SingleRefreshRateParam()
                {
                    AutoAdjustFreqType = freqType,
                    IsConfigCurrentField = false,
                    RefreshRateParam = property
                });
            }
        }

        /// <summary>
        /// Sets the auto adjust refresh rate parameter.
        /// </summary>
        /// <param name="param">The parameter.</param>
        public override void SetAutoAdjustRefreshRateParam(SingleRefreshRateParam param)
        {
            // If the list is empty, or no entry has the same frequency type, the call does
            // nothing. Only the first matching entry is replaced.
            if (this.ChipAutoRefreshRateParamList != null && this.ChipAutoRefreshRateParamList.Count > 0)
            {
                for (int index = 0; index < this.ChipAutoRefreshRateParamList.Count; ++index)
                {
                    if (this.ChipAutoRefreshRateParamList[index].AutoAdjustFreqType == param.AutoAdjustFreqType)
                    {
                        // The stored entry is whatever param.Clone() returns, not the caller's
                        // param object.
                        this.ChipAutoRefreshRateParamList[index] = (SingleRefreshRateParam)param.Clone();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the auto adjust refresh rate parameter.
        /// </summary>
        /// <param name="freqType">Type of the freq.</param>
        /// <returns>SingleRefreshRateParam.</returns>
        public override SingleRefreshRateParam GetAutoAdjustRefreshRateParam(AutoAdjustFreqType freqType)
        {
            if (this.ChipAutoRefreshRateParamList != null && this.ChipAutoRefreshRateParamList.Count > 0)
            {
                for (int index = 0; index < this.ChipAutoRefreshRateParamList.Count; index++)
                {
                    if (this.ChipAutoRefreshRateParamList[index].AutoAdjustFreqType == freqType)
                    {
                        // The result is a new object with a cloned property, so callers can change
                        // it without touching the stored list. They must call
                        // SetAutoAdjustRefreshRateParam to save their changes.
                        SingleRefreshRateParam paramResult = new SingleRefreshRateParam();
                        paramResult.AutoAdjustFreqType = freqType;
                        paramResult.IsConfigCurrentField = this.ChipAutoRefreshRateParamList[index].IsConfigCurrentField;
                        paramResult.RefreshRateParam = (ChipICN2065RGBVExtendProperty)(this.ChipAutoRefreshRateParamList[index].RefreshRateParam as ChipICN2065RGBVExtendProperty).Clone();
                        return paramResult;
                    }
                }
            }

            // If there is no list or no matching entry, a default result is built: a new property
            // set to its register defaults, with the flag off. It is not added to the list.
            ChipICN2065RGBVExtendProperty property = new ChipICN2065RGBVExtendProperty();
            property.SetChipRegisterDefaultValue();
            return new SingleRefreshRateParam()
            {
                AutoAdjustFreqType = freqType,
                IsConfigCurrentField = false,
                RefreshRateParam = property
            };
        }

        /// <summary>
        /// Sets the one refresh rate config status.
        /// </summary>
        /// <param name="freqType">Type of the freq.</param>
        /// <param name="isConfig">if set to <c>true</c> [is config].</param>
        public override void SetOneRefreshRateConfigStatus(AutoAdjustFreqType freqType, bool isConfig)
        {
            if (this.ChipAutoRefreshRateParamList != null && this.ChipAutoRefreshRateParamList.Count > 0)
            {
                for (int index = 0; index < this.ChipAutoRefreshRateParamList.Count; ++index)
                {
                    // Only the flag of the first matching entry changes. The property is kept, and
                    // an unknown type is ignored.
                    if (this.ChipAutoRefreshRateParamList[index].AutoAdjustFreqType == freqType)
                    {
                        this.ChipAutoRefreshRateParamList[index].IsConfigCurrentField = isConfig;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the auto adjust param address.
        /// </summary>
        /// <value>The auto adjust param address.</value>
        public uint AutoAdjustParamAddress
        {
            get
            {
                return 0x2d000000;
            }
        }

        /// <summary>
        /// Gets the length of the auto adjust param data.
        /// </summary>
        /// <value>The length of the auto adjust param data.</value>
        public int AutoAdjustParamDataLen
        {
            get
            {
                // The image has 16 blocks of 512 bytes, 8192 bytes in total.
                return 512 * 16;
            }
        }

        /// <summary>
        /// Gets the auto adjust parameter bytes.
        /// </summary>
        /// <returns>System.Byte[].</returns>
        public byte[] GetAutoAdjustParamBytes()
        {
            byte[] ret = new byte[AutoAdjustParamDataLen];

            // When there is no list, null is returned rather than the zero-filled buffer.
            if (this.ChipAutoRefreshRateParamList == null || (this.ChipAutoRefreshRateParamList.Count <= 0))
            {
                return null;
            }
            int index = 0;
            // Entries are written in enum order into consecutive 512-byte blocks. The block index
            // moves on only when a matching entry exists, so a missing frequency type leaves no
            // gap.
            foreach (AutoAdjustFreqType mode in Enum.GetValues(typeof(AutoAdjustFreqType)))
            {
                SingleRefreshRateParam target = this.ChipAutoRefreshRateParamList.Find(s => (s.AutoAdjustFreqType == mode));
                if (target == null)
                {
                    continue;
                }
                // Block layout: byte 0 is the frequency type, bytes 1–2 hold the 0x55 0xAA marker
                // only when the field is flagged, byte 3 is ConfigMode, byte 4 is a fixed 0x6B and
                // byte 5 is ScanCount. The property bytes start at offset 16. For example, the
                // third block starts at 1024, its marker sits at 1025–1026 and its property data
                // starts at 1040.
                ret[index * 512] = (byte)(mode);
                if (target.IsConfigCurrentField)
                {
                    ret[index * 512 + 1] = 0x55;
                    ret[index * 512 + 2] = 0xAA;
                }
                ret[index * 512 + 3] = (byte)(this.ConfigMode);
                ret[index * 512 + 4] = 0x6B;
                ret[index * 512 + 5] = this.ScanCount;

                byte[] data = (target.RefreshRateParam as ChipICN2065RGBVExtendProperty).GetSpecialGroupBytes();
                // The property bytes must fit in the 496 bytes after the header, or Array.Copy
                // throws.
                Array.Copy(data, 0, ret, (index * 512 + 16), data.Length);

                index++;
            }
            return ret;
        }


        /// <summary>
        /// Reads the auto adjust parameters from the parameter bytes.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>true if the data was read.</returns>
        public bool FromAutoAdjustParamBytes(byte[] data)
        {
            // The input must be at least the full 8192 bytes; anything shorter is rejected before
            // the list is touched.
            if ((data == null) || (data.Length < this.AutoAdjustParamDataLen))
            {
                return false;
            }
            int index = 0;
            this.ChipAutoRefreshRateParamList = new List<SingleRefreshRateParam>();
            // Reading goes by enum position: the n-th enum value reads block n. The frequency type
            // stored in byte 0 is not checked.
            foreach (AutoAdjustFreqType mode in Enum.GetValues(typeof(AutoAdjustFreqType)))
            {
                SingleRefreshRateParam param = new SingleRefreshRateParam();
                param.AutoAdjustFreqType = mode;
                // The flag is set only when both marker bytes match exactly. Any other pair,
                // including all zeros, leaves it false.
                if ((data[index * 512 + 1] == 0x55) && (data[index * 512 + 2] == 0xAA))
                {
                    param.IsConfigCurrentField = true;
                }
                else
                {
                    param.IsConfigCurrentField = false;
                }
                ChipICN2065RGBVExtendProperty property = new ChipICN2065RGBVExtendProperty();
                // 496 = 512 − 16, so each block is read from offset 16 up to its end. For the
                // second block that is bytes 528 to 1023.
                byte[] tempData = new byte[496];
                Array.Copy(data, index * 512 + 16, tempData, 0, tempData.Length);
                property.FromSpecialGroupBytes(tempData);
                param.RefreshRateParam = property;

                this.ChipAutoRefreshRateParamList.Add(param);
                index++;
            }
            return true;
        }
        #endregion
    }
}

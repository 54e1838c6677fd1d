/*
 * Provides the ICND2168 configuration hooks for a scan board and the per-refresh-rate register
 * store used for automatic refresh-rate adjustment. ChipICND2168ScannerConfigData copies the scan
 * type into the chip and auto-refresh objects. Unless full-colour or custom gamma is chosen, it
 * builds one gamma table shared by red, green and blue; for OE tables and extra packages it
 * returns fixed or empty answers. ChipICND2168AutoRefreshRataParam keeps one entry per
 * AutoAdjustFreqType value, each with its own ChipICND2168RGBVExtendProperty, and converts them to
 * and from 512-byte blocks.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Resource;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2168ScannerConfigData : ChipScannerConfigDataBase
    {
        #region 成员变量

        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipICND2168ScannerConfigData()
        {
        }
        #endregion
        #region 接口ChipScannerConfigDataBase 成员
        /// <summary>
        /// 芯片类型。
        /// </summary>
        public override ChipType ChipType
        {
            // Each read builds a new ChipType that wraps the ICND2168 value.
            get { return new ChipType(ChipType.Chip_ICND2168); }
        }
        /// <summary>
        /// 扫描板属性内芯片电流校正值和芯片个数进行扩充
        /// </summary>
        /// <param name="scanProperty">扫描板属性类</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base configuration runs first, and the chip-specific fields are set after it.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (null != scanProperty)
            {
                // Driver function code 35 is written whenever a property object is present.
                scanProperty.DriverFucntion = 35;
            }

            // Copies the module scan type only when the chip property is an ICND2168 extended
            // property; other types are left untouched.
            if (null != scanProperty.ChipPropey && scanProperty.ChipPropey is ChipICND2168RGBVExtendProperty)
            {
                (scanProperty.ChipPropey as ChipICND2168RGBVExtendProperty).ScanType = scanProperty.StandardLedModuleProp.ScanType;
            }

            // ScanCount is the scan-type enum's integer value narrowed to a byte, and it is later
            // written at byte 5 of each auto-adjust block.
            if (null != scanProperty.ChipAutoAdjustRefreshRateParam && scanProperty.ChipAutoAdjustRefreshRateParam is ChipICND2168AutoRefreshRataParam)
            {
                (scanProperty.ChipAutoAdjustRefreshRateParam as ChipICND2168AutoRefreshRataParam).ScanCount =(byte)((int)scanProperty.StandardLedModuleProp.ScanType);
            }
        }

        /// <summary>
        /// 扫描板属性内芯片SCLK/SDATA反向输出进行扩充
        /// </summary>
        /// <param name="scanBoardProperty"></param>
        /// <returns></returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Only the scan type is refreshed, and the same instance is returned.
            if (null != scanBoardProperty.ChipPropey && scanBoardProperty.ChipPropey is ChipICND2168RGBVExtendProperty)
            {
                (scanBoardProperty.ChipPropey as ChipICND2168RGBVExtendProperty).ScanType = scanBoardProperty.StandardLedModuleProp.ScanType;
            }
            return scanBoardProperty;
        }
        /// <summary>
        /// Gamma校正表，生成默认的校正表(需要特殊芯片则需替换)
        /// </summary>
        /// <param name="isSmartMode">是否智能校正模式</param>
        /// <param name="isInCalibration">是否在校正中</param>
        /// <returns></returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename,ScanBoardProperty scanBoardProp)
        {
            byte[] tempGamma = null;
            // The flag is set on every call, before any table is chosen.
            scanBoardProp.isSupportMulticolorGamma = true;
            // With full-colour or custom gamma, the existing per-channel tables are kept and only
            // written to files. Otherwise, one generated table replaces all three.
            if (scanBoardProp.GammaValue != (Byte)MulContrastGammaType.FullColorGamma 
           && scanBoardProp.GammaValue != (Byte)MulContrastGammaType.CustomGamma)
            {
                int[] gammaArray;
                // Passes Disable22BitColor and no 22-bit flag, and the overload below supplies a
                // maximum of 65535.
                if (GenerateGammaTable(scanBoardProp, HDEnableMode.Disable22BitColor, false, out gammaArray, 0))
                {
                    tempGamma = GammaTableInfo.GetGammaTableValue(gammaArray);
                }
                // Copies tempGamma.Length bytes, so each channel table must be at least that long.
                Array.Copy(tempGamma, scanBoardProp.RedGammaTable, tempGamma.Length);
                Array.Copy(tempGamma, scanBoardProp.GreenGammaTable, tempGamma.Length);
                Array.Copy(tempGamma, scanBoardProp.BlueGammaTable, tempGamma.Length);
            }

            // All three channel files are written in both branches, from whatever tables the board
            // now holds.
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            // Returns null when the existing tables were kept, even though the files were written.
            return tempGamma;
        }
        /// <summary>
        /// 获取最小组消影
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性类</param>
        /// <param name="minOE">组消影的偏移</param>
        /// <returns>最小组消影</returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // No OE table is produced for this chip: this returns null, and GetOETableCreateFile
            // below reports false.
            return null;
        }
        /// <summary>
        /// 获取消影表
        /// </summary>
        /// <param name="oefilename"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }
        /// <summary>
        /// 获取智能模式
        /// </summary>
        /// <param name="isSmartMode">是否智能模式</param>
        /// <param name="screenType">扫描类型</param>
        /// <returns>芯片4 0010011 0001V</returns>
        public override byte GetSmartMode(bool isSmartMode, Common.ScreenDriveType screenType)
        {
            // Maps the flag to 1 or 0; the screen drive type has no effect.
            return (byte)(isSmartMode ? 1 : 0);
        }
        /// <summary>
        /// 获取其它扫描板专有数据。
        /// </summary>
        /// <returns>其它扫描板专有数据。</returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // null here means there are no extra packets for this chip.
            return null;
        }
        /// <summary>
        /// 生成亮度表
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性类</param>
        /// <param name="hDEnable">22Bit模式解码类型标志位</param>
        /// <param name="isOpen22Bit">LED驱动芯片是否开启22位灰度</param>
        /// <param name="gammaArray">亮度列表 out</param>
        /// <param name="token">异步加载时取消的标记</param>
        /// <returns>是否生成亮度列表成功</returns>
        public override bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable,
         bool isOpen22Bit, out int[] gammaArray, object token)
        {
            // hDEnable is forwarded, but isOpen22Bit and token are not. The call always uses 65535
            // as the maximum, false for 22-bit and 0 as the token.
            return GenerateGammaTable(scanBoardProp, 65535, hDEnable, false, out gammaArray, 0);
        }
        /// <summary>
        /// 获取整宽逐行的值，若为分屏模式则缩小nWidth寄存器的值
        /// </summary>
        /// <param name="subFiled"></param>
        /// <returns></returns>
        private int GetnWidthTotalFromSubField(int subFiled)
        {
            int result;
            if (subFiled > 1)
            {
                result = 1024 / subFiled;
            }
            else
            {
                result = 1020;
            }
            return result;
        }

        #endregion
    }

    #region ICND2168自动校正刷新率参数类：ChipICND2168AutoRefreshRataParam
    /// <summary>
    /// Holds one SingleRefreshRateParam per AutoAdjustFreqType value in
    /// ChipAutoRefreshRateParamList. The getter and setter work on clones, so callers do not share
    /// entries with the list.
    /// </summary>
    public class ChipICND2168AutoRefreshRataParam : ChipAutoAdjustRefreshRateParamBase, ChipInterface.IChipAutoAdjustRefreshRateConfig
    {
        /// <summary>
        /// 构造
        /// </summary>
        public ChipICND2168AutoRefreshRataParam()
        { }
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return new ChipType(ChipType.Chip_ICND2168); }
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
            get { throw new NotSupportedException(); }
        }
        /// <summary>
        /// 自动校正寄存器参数长度
        /// </summary>
        public int AutoAdjustParamDataLen
        {
            get { throw new NotSupportedException(); }
        }

        public bool FromAutoAdjustParamBytes(byte[] data)
        {
            // Reads one 512-byte block per enum value in declaration order, assigning each type by
            // position rather than from byte 0 of the block. Bytes 1 and 2 equal to 0x55 and 0xAA
            // mark the entry as configured, and the 496 bytes from offset 16 rebuild the register
            // property.
            int index = 0;
            if (null == data || data.Length < AutoAdjustParamDataLen)
            {
                return false;
            }
            // The existing list is replaced, so every earlier entry is discarded.
            ChipAutoRefreshRateParamList = new List<Common.SingleRefreshRateParam>();

            foreach (AutoAdjustFreqType mode in Enum.GetValues(typeof(AutoAdjustFreqType)))
            {
                Common.SingleRefreshRateParam singleRefreshRateParam = new Common.SingleRefreshRateParam();
                singleRefreshRateParam.AutoAdjustFreqType = mode;
                if (data[index * 512 + 0x01] == 0x55 && data[index * 512 + 0x02] == 0xAA)
                {
                    singleRefreshRateParam.IsConfigCurrentField = true;
                }
                else
                {
                    singleRefreshRateParam.IsConfigCurrentField = false;
                }
                ChipICND2168RGBVExtendProperty extendProperty = new ChipICND2168RGBVExtendProperty();
                Byte[] regValue = new Byte[496];
                Array.Copy(data, index * 512 + 16, regValue, 0, regValue.Length);

                extendProperty.FromSpecialGroupBytes(regValue);
                singleRefreshRateParam.RefreshRateParam = extendProperty;

                ChipAutoRefreshRateParamList.Add(singleRefreshRateParam);
                // index counts every enum value, so block n always belongs to the n-th declared
                // type.
                index++;
            }
            return true;
        }

        public byte[] GetAutoAdjustParamBytes()
        {
            // Each entry gets its own 512-byte block: byte 0 is the type, bytes 1–2 hold 0x55/0xAA
            // when configured, byte 3 is the config mode, byte 4 is a chip type code and byte 5 is
            // ScanCount. Register bytes start at offset 16.
            int index = 0;
            byte[] data = new byte[AutoAdjustParamDataLen];

            // An empty or missing list yields null instead of a zero-filled buffer.
            if (ChipAutoRefreshRateParamList == null || ChipAutoRefreshRateParamList.Count <= 0)
            {
                return null;
            }
            foreach (AutoAdjustFreqType mode in Enum.GetValues(typeof(AutoAdjustFreqType)))
            {
                Common.SingleRefreshRateParam singleRefreshRateParam = ChipAutoRefreshRateParamList.Find(
                    delegate(Common.SingleRefreshRateParam s) { return s.AutoAdjustFreqType == mode; });
                // index advances only for types that are found, so blocks are packed. A missing
                // type leaves no gap, and later types move up one block, while the reader maps
                // blocks by position.
                if (singleRefreshRateParam != null)
                {
                    data[index * 512] = (byte)mode;
                    if (singleRefreshRateParam.IsConfigCurrentField)
                    {
                        data[index * 512 + 1] = 0x55;
                        data[index * 512 + 2] = 0xaa;
                    }
                    data[index * 512 + 3] = (byte)ConfigMode;
                    data[index * 512 + 4] = (byte)ChipType.Chip_ICND2055;
                    data[index * 512 + 5] = this.ScanCount;

                    Byte[] regValue = (singleRefreshRateParam.RefreshRateParam as ChipICND2168RGBVExtendProperty).GetSpecialGroupBytes();
                    // Register bytes start at offset 16, the same place FromAutoAdjustParamBytes
                    // reads its 496 bytes from.
                    Array.Copy(regValue, 0, data, index * 512 + 16, regValue.Length);
                    index++;
                }
            }
            return data;
        }

        public override void InitialRefrehRateParam(Common.ChipBaseExtendPropey chipProperty)
        {
            // chipProperty must be a ChipICND2168RGBVExtendProperty. Each type gets its own
            // unconfigured clone, so edits to one entry reach neither the others nor the source.
            ChipAutoRefreshRateParamList = new List<Common.SingleRefreshRateParam>();
            foreach (AutoAdjustFreqType mode in Enum.GetValues(typeof(AutoAdjustFreqType)))
            {
                ChipICND2168RGBVExtendProperty property = (ChipICND2168RGBVExtendProperty)((chipProperty as ChipICND2168RGBVExtendProperty).Clone());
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
            // Replaces the first entry of the same type with a clone of param. If no entry matches
            // or the list is empty, nothing is added.
            if (null != ChipAutoRefreshRateParamList && 0 < ChipAutoRefreshRateParamList.Count)
            {
                for (int i = 0; i < ChipAutoRefreshRateParamList.Count; i++)
                {
                    if (ChipAutoRefreshRateParamList[i].AutoAdjustFreqType == param.AutoAdjustFreqType)
                    {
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
                    // A match returns a fresh wrapper with a cloned register property, so the
                    // caller can change it without touching the list.
                    if (ChipAutoRefreshRateParamList[i].AutoAdjustFreqType == freqType)
                    {
                        return new Common.SingleRefreshRateParam()
                        {
                            AutoAdjustFreqType = freqType,
                            IsConfigCurrentField = ChipAutoRefreshRateParamList[i].IsConfigCurrentField,
                            RefreshRateParam = (ChipICND2168RGBVExtendProperty)(ChipAutoRefreshRateParamList[i].RefreshRateParam as ChipICND2168RGBVExtendProperty).Clone()
                        };
                    }
                }
            }

            // When no entry is stored, an unconfigured property with default registers is returned
            // instead of null.
            ChipICND2168RGBVExtendProperty property = new ChipICND2168RGBVExtendProperty();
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
                        // Only the flag of the first matching entry changes, in place; unknown
                        // types are ignored.
                        ChipAutoRefreshRateParamList[i].IsConfigCurrentField = isConfig;
                        break;
                    }
                }
            }
        }
        public override object Clone()
        {
            // CopyTo accepts a new instance of this exact type, so the filled copy is returned
            // here.
            ChipICND2168AutoRefreshRataParam chipAutoRefreshRataParam = new ChipICND2168AutoRefreshRataParam();
            if (CopyTo(chipAutoRefreshRataParam))
            {
                return chipAutoRefreshRataParam;
            }
            return null;
        }

        public override bool CopyTo(object obj)
        {
            // A null target counts as success with nothing copied, and a target of another type
            // returns false.
            if (obj == null)
            {
                return true;
            }
            if (!(obj is ChipICND2168AutoRefreshRataParam))
            {
                return false;
            }
            ChipICND2168AutoRefreshRataParam chipAutoRefreshRataParam = obj as ChipICND2168AutoRefreshRataParam;

            // Both lists are filled with default entries when empty, so this call can change the
            // source object as well as the target.
            if (ChipAutoRefreshRateParamList == null || ChipAutoRefreshRateParamList.Count <= 0)
            {
                this.InitialRefrehRateParam(new ChipICND2168RGBVExtendProperty());
            }
            if (chipAutoRefreshRataParam.ChipAutoRefreshRateParamList == null || chipAutoRefreshRataParam.ChipAutoRefreshRateParamList.Count <= 0)
            {
                chipAutoRefreshRataParam.InitialRefrehRateParam(new ChipICND2168RGBVExtendProperty());
            }

            chipAutoRefreshRataParam.ScanCount = this.ScanCount;
            // Copies position by position, so both lists must hold the types in the same order and
            // the target must be at least as long. Freshly initialised lists meet this because
            // both follow the enum. Register values go into the target's own property objects, so
            // no reference is shared.
            for (int i = 0; i < ChipAutoRefreshRateParamList.Count; i++)
            {
                chipAutoRefreshRataParam.ChipAutoRefreshRateParamList[i].AutoAdjustFreqType = ChipAutoRefreshRateParamList[i].AutoAdjustFreqType;
                chipAutoRefreshRataParam.ChipAutoRefreshRateParamList[i].IsConfigCurrentField = ChipAutoRefreshRateParamList[i].IsConfigCurrentField;
                (ChipAutoRefreshRateParamList[i].RefreshRateParam as ChipICND2168RGBVExtendProperty).CopyTo((chipAutoRefreshRataParam.ChipAutoRefreshRateParamList[i].RefreshRateParam as ChipICND2168RGBVExtendProperty));
            }

            return true;
        }
    }
    #endregion
}

/*
 * Builds the byte packages and temporary table files used to write a ScanBoardProperty to a
 * receiving card. Most public methods take the caller's property by ref and both read and change
 * it: they set chip-dependent limits, force feature flags for smart mode, refresh gamma and RAM
 * tables, and recompute shift units and GCLK counts. The gamma methods all end in one private
 * routine, which generates a table when the mode allows, copies it into the red, green and blue
 * tables, and writes all three to fixed temp files. GetDataSendData serialises the property once
 * with ToArray and lets the chip and decode group writers receive that buffer. It then cuts the
 * buffer into address/data groups, most under high address 512, in the order they are to be sent.
 * The other methods turn flash topology, IR cabinet, OE, low-gray and driver-chip gain settings
 * into byte arrays or files, returning null or false when the settings do not call for that data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using System.IO;
using SyveTra.GigabitSystem.Log;
using LCT.Global;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.HWConfigAccessorBase;

// 用于写卡数据的处理
namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Lazily created singleton. Apart from the public Config660FileID field, it keeps no state
    /// between calls; every method works only on the arguments it is given, so one shared instance
    /// serves all callers.
    /// </summary>
    class ScannerPropertyDataProcess
    {
        /// <summary>
        /// 扫描板Register的最大点数，该值与传统的RunLineTableMaxpoints一致
        /// </summary>
        private const int MODULERUNLINETABLEMAXPOINTS = 512;
        /// <summary>
        /// 扫描板属性报头
        /// </summary>
        public uint Config660FileID;

        #region Singleton

        /// <summary>
        /// Stays null until the first read of Instance creates the single object.
        /// </summary>
        static ScannerPropertyDataProcess _instance = null;
        /// <summary>
        /// Private lock object used only to guard creation, so threads racing on first access
        /// cannot each build their own instance.
        /// </summary>
        static readonly object _lockobj = new object();

        /// <summary>
        /// 单例实现
        /// </summary>
        public static ScannerPropertyDataProcess Instance
        {
            get
            {
                // The first check lets every call after creation return without taking the lock.
                if (_instance == null)
                {
                    lock (_lockobj) // 锁定代码块的意思：当第二个线程想进来的时候 此时第一个还没结束 所以lock里的代码确保只有一个线程单独访问
                    {
                        // The second check is needed inside the lock: a thread that waited while
                        // another thread created the instance must return that object rather than
                        // replace it.
                        if (_instance == null)
                        {
                            _instance = new ScannerPropertyDataProcess();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion
        /// <summary>
        /// Private constructor, so the only way to get an instance is through Instance.
        /// </summary>
        private ScannerPropertyDataProcess() { }

        /// <summary>
        /// 获取保留字段2的数据信息。
        /// </summary>
        public TestMode GetReserved2_ModeData
        {
            get
            {
                // Fixed value that does not depend on any board property.
                return TestMode.AllLayersBright;
            }
        }


        /// <summary>
        /// 获取保留字段1的数据信息。
        /// </summary>
        public TestMode GetReserved1_ModeData
        {
            // Like reserved field 2, this getter is constant and reads no property.
            get
            {
                // 扫描板的属性里 ： 普通模式
                return TestMode.Normal;
            }
        }


        /// <summary>
        /// 获取设置锁的模式数据信息。
        /// </summary>
        public byte GetSetLockModeData
        {
            // Always 0, whatever the board settings.
            get { return 0; }
        }


        /// <summary>
        /// 获取设置KID的模式数据信息。
        /// </summary>
        public byte GetSetKillModeData
        {
            // Always 0, whatever the board settings.
            get { return 0; }
        }


        /// <summary>
        /// 增加的功能点参数。
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <returns></returns>
        public byte[] GetAdditionalFunParamPackage(ScanBoardProperty scanBdProperty)
        {
            // Three bytes in fixed order: the two EMC values, then 0x55 when IsCloseLcdBacklight
            // is false and 0 when it is true. Example: values 3 and 7 with the backlight not
            // closed give {3, 7, 0x55}. After ScanBdPropertyExchanged runs in smart mode, the EMC
            // values are 0 and the backlight is closed, so the package is {0, 0, 0}.
            return new byte[] 
            { 
                scanBdProperty.OpenEMCFunValue1,
                scanBdProperty.OpenEMCFunValue2, 
                (byte)(scanBdProperty.IsCloseLcdBacklight == false?0x55:0) 
            };
        }



        /// <summary>
        /// 获取灯板Flash的拓扑值数据。
        /// </summary>
        /// <param name="scanBoardProp">指向扫描板属性的引用。</param>
        /// <returns></returns>
        public byte[] GetLightPlankFlashData(ref ScanBoardProperty scanBoardProp)
        {
            // Uses the layout that puts rows and columns at header bytes 2 and 3 and writes
            // positions and sizes into each 16-byte record.
            return LightPlankFlashTopologyValueChangeByte(scanBoardProp);
        }

        /// <summary>
        /// 获取灯板Flash的拓扑值数据。
        /// </summary>
        /// <param name="scanBoardProp">指向扫描板属性的引用。</param>
        /// <returns></returns>
        public byte[] GetLightPlankFlashData1(ref ScanBoardProperty scanBoardProp)
        {
            // Uses the other layout, with BusNum in the header and group order bytes in each
            // record instead of positions and sizes.
            return LightPlankFlashTopologyValueChangeByte1(scanBoardProp);
        }



        /// <summary>
        /// 获取红外数据。
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public byte[] GetIrData(ref ScanBoardProperty scanBoardProp)
        {
            // A board without an IR cabinet property yields null, so callers must handle a missing
            // IR package.
            if (scanBoardProp.IrCabinetProp != null)
            {
                byte[] data;
                // CustomTransform serialises the cabinet property, and its out array is returned
                // as is.
                CustomTransform.SaveIrCabinetPropToData(scanBoardProp.IrCabinetProp, out data);
                return data;
            }
            return null;
        }

        /// <summary>
        /// 获取红外数据。
        /// </summary>
        /// <param name="IrCabinetProp"></param>
        /// <returns></returns>
        public byte[] GetIrData(IrRegularCabinetProperty IrCabinetProp)
        {
            // Same result as the ref overload, but takes the cabinet property directly; a null
            // argument returns null without calling the serialiser.
            byte[] data   = null;
            if (IrCabinetProp != null)
            {
                CustomTransform.SaveIrCabinetPropToData(IrCabinetProp, out data);
            }
            return data;
        }


        /// <summary>
        /// 获取低亮查询数据。
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public byte[] GetLowGrayQueryData(ref ScanBoardProperty scanBoardProp)
        {
            byte[] ls9918LowGrayQueryData = null;
            // A low-gray query table is built only for Move_Gclk_And_Lat gray realization or the
            // WindowSelect and LowAshBright query modes; any other combination returns null.
            // ScanBdPropertyExchanged uses the same three conditions to set IsLowGrayRamEnable.
            if (scanBoardProp.GrayRealize == GrayRealizeType.Move_Gclk_And_Lat || scanBoardProp.LowGrayQuery == LowGrayQueryMode.WindowSelect || scanBoardProp.LowGrayQuery == LowGrayQueryMode.LowAshBright)
            {
                // The table is built from gray depth, query mode and gray realization, all taken
                // from the property.
                ls9918LowGrayQueryData = Files.LowGrayQueryFileCreateor.GetLowGrayQueryData(
                scanBoardProp.GrayDepth, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
            }
            return ls9918LowGrayQueryData;
        }


        /// <summary>
        /// 获取Gamma类型，主要用于90782、9838的17行模组矫正
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns>true代表17行Gamma </returns>
        public bool GetGammaType(ScanBoardProperty scanBoardProp)
        {
            // True only when multicolor gamma is supported and GammaValue is 255 or 254. Example:
            // GammaValue 254 with support off gives false. These two values also make
            // GetGammaTableCreateFile skip table generation in normal mode.
            return scanBoardProp.isSupportMulticolorGamma && (scanBoardProp.GammaValue == 255 ||
                scanBoardProp.GammaValue == 254);
        }


        /// <summary>
        /// 获取GammaTable数据。
        /// </summary>
        /// <param name="isSmartMode">是否为智能模式。</param>
        /// <param name="isInCalibration">是否在矫正下。</param>
        /// <param name="scanBoardProp">扫描板属性。</param>
        /// <returns></returns>
        private byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, ref ScanBoardProperty scanBoardProp)
        {
            // Remains null whenever no table is generated, but the temp files below are still
            // written from the tables already in the property.
            byte[] gammaData = null;
            if (isSmartMode)
            {
                // In smart mode, a chip property that implements ILSChipParamRegistor first
                // refreshes the board property, so the generator sees the chip's current register
                // values. Chip properties of other types skip this step.
                ChipDataClass.ChipInterface.ILSChipParamRegistor chipRegister = scanBoardProp.ChipPropey as ChipDataClass.ChipInterface.ILSChipParamRegistor;
                if (chipRegister != null)
                {
                    chipRegister.RefreshScanBoardProperty(ref scanBoardProp);
                }

                int[] gammaTable;
                // The generator reads the whole property, including MaxGammaValue and GrayDepth as
                // set by the public callers just before this call.
                bool result = GammaCoreProcess.GammaDealCore.GenerateGammaTable(out gammaTable, scanBoardProp);
                if (result)
                {
                    // The converted table is copied into all three color tables, so on this path
                    // red, green and blue end up identical. Each color table must be at least as
                    // long as gammaData, or Array.Copy throws.
                    gammaData = GammaTableInfo.GetGammaTableValue(gammaTable);
                    Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
                    Array.Copy(gammaData, scanBoardProp.GreenGammaTable, gammaData.Length);
                    Array.Copy(gammaData, scanBoardProp.BlueGammaTable, gammaData.Length);
                }
            }
            else
            {
                // Outside smart mode, a table is generated only when GammaValue is neither 255 nor
                // 254 and the board is not in calibration. Otherwise the color tables already in
                // the property are kept unchanged.
                if (scanBoardProp.GammaValue != 255 && scanBoardProp.GammaValue != 254
                    && isInCalibration == false)
                {
                    int[] gammaTable;
                    bool result = GammaCoreProcess.GammaDealCore.GenerateGammaTable(out gammaTable,
                        scanBoardProp);
                    if (result)
                    {
                        gammaData = GammaTableInfo.GetGammaTableValue(gammaTable);
                        Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
                        Array.Copy(gammaData, scanBoardProp.GreenGammaTable, gammaData.Length);
                        Array.Copy(gammaData, scanBoardProp.BlueGammaTable, gammaData.Length);
                    } 
                }
            }

            // All three color tables are written to their temp files on every path, including when
            // nothing was regenerated, so the files always match the property's current tables.
            Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
            Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
            Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);

            // A null return means the tables were left as they were; the files still reflect them.
            return gammaData;
        }

        /// <summary>
        /// 获取Gamma数据。
        /// </summary>
        /// <param name="isSmartMode">是否为智能模式。</param>
        /// <param name="isInCalibration">是否在矫正下。</param>
        /// <param name="scanBoardProp">扫描板属性。</param>
        /// <returns></returns>
        public byte[] GetGammaData(bool isSmartMode, bool isInCalibration, ref ScanBoardProperty scanBoardProp)
        {
            // 可用gamma表个数依赖于芯片类型
            if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
            {
                // For LS9960,the number of the ValueForRef equals to to MaxGclkNum chosen for smart set.
                scanBoardProp.MaxGammaValue = scanBoardProp.LS9960Data.MaxGamaValue;
                // For Chip_LS9960, both limits come from LS9960Data: MaxGammaValue is copied, and
                // GrayDepth is derived from that same value through GetGrayScaleByGclkNumPerRef.
                scanBoardProp.GrayDepth = GammaCoreProcess.GammaDealCore.GetGrayScaleByGclkNumPerRef(scanBoardProp.LS9960Data.MaxGamaValue);
                return GetGammaTableCreateFile(isSmartMode, isInCalibration, ref scanBoardProp);
            }
            else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918)
            {
                // Chip_LS9918 uses fixed 16-bit limits: depth 16 and maximum 2^16 - 1 = 65535.
                scanBoardProp.MaxGammaValue = 65535;
                scanBoardProp.GrayDepth = 16;
                return GetGammaTableCreateFile(isSmartMode, isInCalibration, ref scanBoardProp);
            }
            else
            {
                // Every other chip keeps the MaxGammaValue and GrayDepth already stored in the
                // property.
                return GetGammaTableCreateFile(isSmartMode, isInCalibration, ref scanBoardProp);
            }
        }

        /// <summary>
        /// 获取绿色GammaTable数据。
        /// </summary>
        /// <param name="isSmartMode">是否为智能模式。</param>
        /// <param name="isInCalibration">是否在矫正下。</param>
        /// <param name="scanBoardProp">扫描板属性。</param>
        /// <returns></returns>
        public byte[] GetGreenGammaData(bool isSmartMode, bool isInCalibration, ref ScanBoardProperty scanBoardProp)
        {
            // 可用gamma表个数依赖于芯片类型
            if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
            {
                // For LS9960,the number of the ValueForRef equals to to MaxGclkNum chosen for smart set.
                scanBoardProp.MaxGammaValue = scanBoardProp.LS9960Data.MaxGamaValue;
                // Same steps as GetGammaData. All three public gamma methods end in
                // GetGammaTableCreateFile, which fills and writes the red, green and blue tables
                // together, not only the green one.
                scanBoardProp.GrayDepth = GammaCoreProcess.GammaDealCore.GetGrayScaleByGclkNumPerRef(scanBoardProp.LS9960Data.MaxGamaValue);
                return GetGammaTableCreateFile(isSmartMode, isInCalibration, ref scanBoardProp);
            }
            else if(scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918)
            {
                scanBoardProp.MaxGammaValue = 65535;
                scanBoardProp.GrayDepth = 16;
                return GetGammaTableCreateFile(isSmartMode, isInCalibration, ref scanBoardProp);
            }
            else
            {
                return GetGammaTableCreateFile(isSmartMode, isInCalibration, ref scanBoardProp);
            }
        }

        /// <summary>
        /// 获取蓝色GammaTable数据。
        /// </summary>
        /// <param name="isSmartMode">是否为智能模式。</param>
        /// <param name="isInCalibration">是否在矫正下。</param>
        /// <param name="scanBoardProp">扫描板属性。</param>
        /// <returns></returns>
        public byte[] GetBlueGammaData(bool isSmartMode, bool isInCalibration, ref ScanBoardProperty scanBoardProp)
        {
            // 可用gamma表个数依赖于芯片类型
            if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
            {
                // For LS9960,the number of the ValueForRef equals to to MaxGclkNum chosen for smart set.
                scanBoardProp.MaxGammaValue = scanBoardProp.LS9960Data.MaxGamaValue;
                // Same steps as GetGammaData and GetGreenGammaData; the returned array is the
                // shared table, not a blue-only one.
                scanBoardProp.GrayDepth = GammaCoreProcess.GammaDealCore.GetGrayScaleByGclkNumPerRef(scanBoardProp.LS9960Data.MaxGamaValue);
                return GetGammaTableCreateFile(isSmartMode, isInCalibration, ref scanBoardProp);
            }
            else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918)
            {
                scanBoardProp.MaxGammaValue = 65535;
                scanBoardProp.GrayDepth = 16;
                return GetGammaTableCreateFile(isSmartMode, isInCalibration, ref scanBoardProp);
            }
            else
            {
                return GetGammaTableCreateFile(isSmartMode, isInCalibration, ref scanBoardProp);
            }
        }

        #region 单双绿点线表的获取

        /// <summary>
        /// 获取点线表数据(读取扫描板走线表)
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public bool GetPointTableData2(out byte[] data, ref ScanBoardProperty scanBoardProp)
        {
            // data stays null on every path except a successful write.
            data = null;

            bool result;

            // Only IR-regular boards have a scanner run-line table to write here; all other boards
            // return false with data null, and no file is touched.
            if (scanBoardProp.IsIrRegular)
            {
                try
                {
                    // FileMode.Create truncates any earlier temp run-line file, and FileShare.None
                    // blocks other opens of it while writing. The using block closes the stream
                    // even if Write throws.
                    using (FileStream fs = new FileStream(ConstValue.TEMP_SCANNER_RUNLINE_FILE,
                        FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                    {
                        fs.Write(scanBoardProp.PointTableData, 0, scanBoardProp.PointTableData.Length);
                    }
                    // data refers to the property's own PointTableData array, so changes made
                    // through it by the caller also show in the property.
                    data = scanBoardProp.PointTableData;
                    result = true;
                }
                catch (Exception ex)
                {
                    // Any exception is logged with its full text and reported as false rather than
                    // rethrown.
                    SystemLogCtrl.Error("写接收卡线表异常！" + ex.ToString());
                    result = false;
                }
            }
            else
            {
                return false;
            }
            return result;
        }
        #endregion


        /// <summary>
        /// 是否使用扩展走线表写模组走线表，当模组点数小于512点或者不需要使用扩展走线表时，返回false。
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public bool ShouldUseModuleRunLineTableExt(ScanBoardProperty scanBdProp)
        {
            // All four conditions must hold: the property and its module property exist, the
            // global extension switch is on, and the module table has more than 512 points.
            // Example: 600 points with the switch on gives true; exactly 512 gives false.
            return scanBdProp != null
                && scanBdProp.StandardLedModuleProp != null
                && global::LCT.Global.Global.CommonGlobal.IsModuleRunLineTableExt  //这里需要取自GLobal里的东西，表示当前扩展走线表是否打开。
                && scanBdProp.StandardLedModuleProp.TotalPointInTable > MODULERUNLINETABLEMAXPOINTS;
        }

        /// <summary>
        /// 获取点线表数据(读取灯板走线表)
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public byte[] GetPointTableData1(ref ScanBoardProperty scanBoardProp)
        {
            // Writes the module run-line table to its temp file and returns the property's
            // PointTableData array itself. Returns null if opening or writing throws.
            byte[] data = null;
            FileStream file = null;
            try
            {
                // Create mode overwrites the temp file on every call, so it holds only the latest
                // table.
                file = new FileStream(ConstValue.TEMP_MODULE_RUNLINE_FILE,
                    FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                file.Write(scanBoardProp.StandardLedModuleProp.PointTableData, 0, scanBoardProp.StandardLedModuleProp.PointTableData.Length);
                file.Close();
                file.Dispose();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("写灯板走线表异常！" + ex.ToString());
                if (file != null)
                {
                    file.Close();
                    file.Dispose();
                }
                // After logging, a failure returns null, which is how callers tell a failed write
                // from success.
                return data;
            }
            data = scanBoardProp.StandardLedModuleProp.PointTableData;
            return data;
        }
        #region 获取Ram数据信息及其代理方法

        /// <summary>
        /// 获取Ram数据信息。
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性。</param>
        /// <returns></returns>
        public List<byte[]> GetRamData(ref ScanBoardProperty scanBoardProp)
        {
            // Stays null unless the file loads and lists enough tables for the board's driver
            // chip.
            List<byte[]> ramDataList = null;

            string fileName = ConstValue.CHIP_RAMTABLE_FILENAME;
            // Boards with clear-blank-line enabled read the alternative RAM table file instead of
            // the standard one.
            if (scanBoardProp.IsOpenClearBlankLine)
            {
                fileName = ConstValue.CHIP_NEWRAMTABLE_FILENAME;
            }
            Dictionary<ChipType, List<byte[]>> tableAParamDict;

            ushort precisionFactor;
            // Reads the multi-chip file into a dictionary of byte-array lists keyed by chip type.
            Files.MultipChipFileResult result = Files.MultipleChip.GetMultipleChipInfo(fileName, out tableAParamDict, out precisionFactor);
            ChipType chipType = scanBoardProp.StandardLedModuleProp.DriverChipType;

            if (result == Files.MultipChipFileResult.Success)
            {
                if (tableAParamDict.ContainsKey(chipType))
                {
                    // Requires at least five entries for the chip; entries 0 to 3 are copied into
                    // RamAData to RamDData in that order and returned in the same order.
                    if (tableAParamDict[chipType].Count >= 5)
                    {
                        ramDataList = new List<byte[]>();
                        byte[] ramA = tableAParamDict[chipType][0];

                        // Copies into the property's existing arrays, so each Ram*Data array must
                        // be at least as long as its source entry.
                        Array.Copy(ramA, scanBoardProp.RamAData, ramA.Length);
                        // The list holds the dictionary's arrays, while the property keeps its own
                        // copies, so changing one does not change the other.
                        ramDataList.Add(ramA);

                        byte[] ramB = tableAParamDict[chipType][1];
                        Array.Copy(ramB, scanBoardProp.RamBData, ramB.Length);
                        ramDataList.Add(ramB);

                        byte[] ramC = tableAParamDict[chipType][2];
                        Array.Copy(ramC, scanBoardProp.RamCData, ramC.Length);
                        ramDataList.Add(ramC);

                        byte[] ramD = tableAParamDict[chipType][3];
                        Array.Copy(ramD, scanBoardProp.RamDData, ramD.Length);
                        ramDataList.Add(ramD);
                    }
                }

            }

            return ramDataList;
        }
        #endregion

        #region 获取所有需要发送的数据信息及其代理方法
        /// <summary>
        /// 发送数据组
        /// </summary>
        public struct SendDataGroup
        {
            /// <summary>
            /// High address word. GetDataSendData uses 512 for register writes and 6912 for the
            /// extra register block.
            /// </summary>
            public ushort AddrHigh;
            /// <summary>
            /// Low address. For the register groups this is the byte offset of the data within the
            /// serialised property, so the address and the buffer index match.
            /// </summary>
            public ushort AddrLow;
            /// <summary>
            /// Bytes to write at that address, in order.
            /// </summary>
            public byte[] Data;
        }

        /// <summary>
        /// 获取数据发送信息(用于写卡)
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public List<SendDataGroup> GetDataSendData(bool isSmartMode,
ref ScanBoardProperty scanBoardProp)
        {
            // Groups are added in the order they are to be sent; two offsets (467 and the 22-bit
            // byte at 370) appear more than once.
            List<SendDataGroup> sendDataList = new List<SendDataGroup>();

            byte[] data;
            ushort startIndex = 0;
            // The first slice covers buffer offsets 0 to 82.
            int sendByteCount = 83;
            // Every group except the 6912 block uses 512 as its high address, the same value as
            // the run-line point limit constant.
            ushort addr = MODULERUNLINETABLEMAXPOINTS;
            ushort lowAddr = 0;

            /* 开启智能设置时，扫描板的属性信息在扫描板图形向导界面不需要设置，统一把Smart风格调整，对应
             * 的扫描板属性信息来自于ScanBoardSmartTreeProp，界面显示基本锁定，若有变则为selected,以便区
             * 分，设置ShiftUnitNum也需要重新计算，这样就不会报错也不会乱码。在这里一定要注意，setbar时 
             * IsDeviceSmartModeOpened的值必须要保证正确性。
             */
            //未开启智能设置时，ShiftUnit信息要重新计算，否则会出错，智能设置时一定要mark。

            if (!isSmartMode
                 && scanBoardProp.StandardLedModuleProp.DriverChipType != ChipType.Chip_LS9935
                 && scanBoardProp.StandardLedModuleProp.DriverChipType != ChipType.Chip_LS9929
                 && scanBoardProp.StandardLedModuleProp.DriverChipType != ChipType.Chip_LS9930
                 && scanBoardProp.StandardLedModuleProp.DriverChipType != ChipType.Chip_LS9926)
            {
                // In normal mode the shift unit count is recomputed from the property, except for
                // the four listed chips, which keep the stored value. In smart mode the stored
                // value is used as is.
                scanBoardProp.ShiftUnitNum = CustomTransform.ShiftUnitNumCalculate(scanBoardProp);

                //数码管类型：ShiftUnitNum 区分真实点和虚拟点
                if (scanBoardProp.CommonIrCabinetMode == CommonIrCabinetType.SevenSegDigitalCabinet || scanBoardProp.CommonIrCabinetMode == CommonIrCabinetType.LampBoard)
                {
                    if (scanBoardProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.RGB)
                    {
                        // For seven-segment or lamp-board cabinets with RGB drive, each point
                        // takes three shift units, so 48 units give 16 points per driver; integer
                        // division drops any remainder, as 50 units also give 16.
                        scanBoardProp.PointNumberPerDriver = scanBoardProp.ShiftUnitNum / 3;
                    }
                    else
                    {
                        // Any drive type other than RGB maps one shift unit to one point.
                        scanBoardProp.PointNumberPerDriver = scanBoardProp.ShiftUnitNum;
                    }
                }

            }

            // Smart mode forces calibration, sequence adjustment, bright/dark line, total gray
            // scale, module standard adjustment, blue-and-white and PAM off and fixes the
            // correction mode. This happens before ToArray below, so the serialised bytes carry
            // the forced values.
            if (isSmartMode)
            {
                //在智能模式下，启用了早于自动拷屏而打开的功能都清空。 2012-08-20
                scanBoardProp.ScanSequenceAdjustEn = false;
                scanBoardProp.IsEnableCalibration = false;
                scanBoardProp.CorrectionMode = CorrectType.StandardCubeAndPointCorrect;
                scanBoardProp.IsChromaCorrentionLowGray = true;
                scanBoardProp.IsEnableBrightDarkLine = false;
                scanBoardProp.IsEnableTotalGrayScale = false;
                scanBoardProp.IsEnableModuleStandardAdj = false;
                scanBoardProp.IsEnableBlueAndWhite = false;
                scanBoardProp.IsEnablePAM = false;
            }

            if (scanBoardProp.Support22BitModel)
            {
                // For 22-bit models, a single zero byte is written to offset 370 before any other
                // group.
                sendDataList.Add(new SendDataGroup { AddrHigh = addr, AddrLow = 370, Data = new byte[1] });
            }

            // The property is serialised once, and every following slice indexes into this buffer,
            // so it must hold at least 509 bytes for the highest index read, 508.
            byte[] roaData = scanBoardProp.ToArray();
            ChipType roaChipType = scanBoardProp.StandardLedModuleProp.DriverChipType;
            byte roaPackType = scanBoardProp.StandardLedModuleProp.DriverTypePro;
            // A chip that belongs to a group is first resolved to one specific chip, using the
            // group id and the package type byte. Only then is roaData handed to the package
            // writer, so any bytes it writes are included in the slices below.
            if (ChipGroupManagerCore.IsVaildGroupManagerChip(roaChipType))
            {
                roaChipType = ChipGroupManagerCore.GetChipByIndex((ChipType)ChipGroupManagerCore.GetChipGroup(roaChipType).Id, roaPackType);
            }
            ChipGroupManagerCore.Hardware.PackageWriter(roaData, (int)roaChipType);

            DecodeType dtType = scanBoardProp.StandardLedModuleProp.DecType;
            byte dtPackType = scanBoardProp.StandardLedModuleProp.DecodeTypePro;
            // Same resolution for the decode chip, using the decode package type byte, before the
            // decode writer is given the same buffer.
            if (DecodeChipGroupManagerCore.IsVaildGroupManagerChip(dtType))
            {
                dtType = DecodeChipGroupManagerCore.GetChipByIndex((DecodeType)DecodeChipGroupManagerCore.GetChipGroup(dtType).Id, dtPackType);
            }
            DecodeChipGroupManagerCore.Hardware.DecodePackageWriter(roaData, dtType);

            /******2012-03-09******
             * 屏面参数的发送通过新表进行发送,这一部分对应moduleRunLine.c的发送
             * 至于ScannerRunline在getBitMapData时已经写卡，该延后的发送仍需延后
             ***************************************************/
            #region 延后发送屏面参数

            #region 全局参数兼容
            data = new byte[sendByteCount];
            // Slice 1: 83 bytes from offset 0, sent to low address 0.
            Array.Copy(roaData, startIndex, data, 0, data.Length);
            sendDataList.Add(new SendDataGroup()
            {
                AddrHigh = addr,
                AddrLow = lowAddr,
                Data = data
            });

            // Slice 2: offsets 84 to 153 (70 bytes), sent to low address 84.
            startIndex = 84;
            sendByteCount = 70;

            ushort addr1 = startIndex;
            data = new byte[sendByteCount];
            Array.Copy(roaData, startIndex, data, 0, data.Length);
            sendDataList.Add(new SendDataGroup()
            {
                AddrHigh = addr,
                AddrLow = addr1,
                Data = data
            });
            /*******************
             * 发送屏体本身的数据
             ********************/
            startIndex = 155;
            // Slice 3: 255 - 155 = 100 bytes, offsets 155 to 254.
            sendByteCount = 255 - startIndex;

            ushort addr2 = startIndex;
            data = new byte[sendByteCount];
            Array.Copy(roaData, startIndex, data, 0, data.Length);
            sendDataList.Add(new SendDataGroup()
            {
                AddrHigh = addr,
                AddrLow = addr2,
                Data = data
            });

            // 发送延后的伽玛矫正数据到寄存器
            startIndex = 304;
            // Slice 4: 370 - 304 = 66 bytes, offsets 304 to 369.
            sendByteCount = 370 - startIndex;
            ushort addr304 = startIndex;
            data = new byte[sendByteCount];
            Array.Copy(roaData, startIndex, data, 0, data.Length);
            sendDataList.Add(new SendDataGroup()
            {
                AddrHigh = addr,
                AddrLow = addr304,
                Data = data
            });
            //写接口卡测试项数据
            sendDataList.Add(new SendDataGroup { AddrHigh = addr, AddrLow = 473, Data = new byte[] { roaData[473] } });
            //受线宽影响的参数设置
            sendDataList.Add(new SendDataGroup
            {
                AddrHigh = addr,
                AddrLow = 398,
                Data = new byte[] { roaData[398], roaData[399], roaData[400], roaData[401] }
            });
            // Each of these single-byte groups copies one roaData offset to the matching low
            // address; their place in the list is their send order.
            sendDataList.Add(new SendDataGroup { AddrHigh = addr, AddrLow = 458, Data = new byte[] { roaData[458] } });
            sendDataList.Add(new SendDataGroup { AddrHigh = addr, AddrLow = 425, Data = new byte[] { roaData[425] } });
            sendDataList.Add(new SendDataGroup { AddrHigh = addr, AddrLow = 402, Data = new byte[] { roaData[402] } });
            sendDataList.Add(new SendDataGroup { AddrHigh = addr, AddrLow = 467, Data = new byte[] { roaData[467] } });
            sendDataList.Add(new SendDataGroup { AddrHigh = addr, AddrLow = 472, Data = new byte[] { roaData[472] } });
            sendDataList.Add(new SendDataGroup { AddrHigh = addr, AddrLow = 483, Data = new byte[] { roaData[483] } });
            sendDataList.Add(new SendDataGroup { AddrHigh = addr, AddrLow = 484, Data = new byte[] { roaData[484] } });
            sendDataList.Add(new SendDataGroup { AddrHigh = addr, AddrLow = 485, Data = new byte[] { roaData[485] } });
            sendDataList.Add(new SendDataGroup { AddrHigh = addr, AddrLow = 488, Data = new byte[] { roaData[488] } });
            // Looks up the fixed traits of the driver chip. A null entry skips both the four-byte
            // block at 490 and the 6912 block.
            ChipInherentProperty chipBuildInAttribute = new ChipInherentProperty();
            byte[] dataT = new byte[4];
            ChipInfo cInfoT = chipBuildInAttribute.ChipInherentPropertyDict[scanBoardProp.StandardLedModuleProp.DriverChipType];
            if (cInfoT != null)
            {
                // Byte 0 is 0x05 for chips with Hit_17 register config and 0 otherwise; byte 1 is
                // the register count truncated to a byte.
                dataT[0] = (byte)(cInfoT.RegConfigMode == RegConfigMode.Hit_17 ? 0x05 : 0x00);
                dataT[1] = (byte)cInfoT.RegNum;

                // Byte 3 packs three flags: bit 0 for series DCLK output, bit 2 for DDR mode, bit
                // 4 for double-edge count. Masks 0xF3 and 0xCF clear bits 2-3 and 4-5 before each
                // flag is or-ed in. Example: series and DDR set with double-edge clear gives 1,
                // then (1 & 0xF3) | 4 = 5, then 5 stays 0x05.
                byte tempData = (byte)(cInfoT.DclkIsSeriesOutput ? 0x01 : 0x00);
                tempData = (byte)((tempData & 0xF3) | (cInfoT.IsDDRMode ? 0x01 : 0x00) << 2);
                dataT[3] = (byte)((tempData & 0xCF) | (cInfoT.IsDoubleEdgeCount ? 0x01 : 0x00) << 4);
                if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)// 写入logic Address = 492的值
                {
                    // Byte 2 stays 0 for every chip except Chip_MBI5359, which gets 5.
                    dataT[2] = 5;
                }
                // The four bytes go to low address 490, so they cover offsets 490 to 493.
                sendDataList.Add(new SendDataGroup { AddrHigh = addr, AddrLow = 490, Data = dataT });
                if (cInfoT.RegDataIsIn02Addr)
                {
                    // 46-byte buffer (3 * 16 - 2) with six runs from roaData placed at 8-byte
                    // strides: 8 bytes each from offsets 141, 234 and 113 at positions 0, 8 and
                    // 16, then 6 bytes each from 245, 344 and 350 at positions 24, 32 and 40.
                    // Positions 30-31 and 38-39 stay zero, and the last run ends exactly at 46.
                    byte[] data02 = new byte[3 * 16 - 2];
                    Array.Copy(roaData, 141, data02, 0, 8);
                    Array.Copy(roaData, 234, data02, 8, 8);
                    Array.Copy(roaData, 113, data02, 16, 8);
                    Array.Copy(roaData, 245, data02, 24, 6);
                    Array.Copy(roaData, 344, data02, 32, 6);
                    Array.Copy(roaData, 350, data02, 40, 6);
                    // Sent to high address 6912, low address 0, only for chips whose
                    // RegDataIsIn02Addr trait is set.
                    sendDataList.Add(new SendDataGroup { AddrHigh = 6912, AddrLow = 0, Data = data02 });
                }
            }
            //受线宽影响的参数设置
            sendDataList.Add(new SendDataGroup { AddrHigh = addr, AddrLow = 508, Data = new byte[] { roaData[508] } });
            // Offset 467 is sent a second time here, after the 490 and 6912 blocks.
            sendDataList.Add(new SendDataGroup { AddrHigh = addr, AddrLow = 467, Data = new byte[] { roaData[467] } });
            sendDataList.Add(new SendDataGroup { AddrHigh = addr, AddrLow = 469, Data = new byte[] { roaData[469] } });
            #endregion
            /******2012-03-09******/
            #endregion

            return sendDataList;
        }
        #endregion

        /// <summary>
        /// 获取智能模式数据。
        /// </summary>
        /// <param name="isSmartMode">是否为智能模式。</param>
        /// <param name="scanBoardProp">扫描板属性。</param>
        /// <returns></returns>
        public byte GetSmartModeData(bool isSmartMode, ref ScanBoardProperty scanBoardProp)
        {
            // The smart mode byte depends only on the flag, the screen drive type and the driver
            // chip; CustomTransform computes it.
            return CustomTransform.GetSmartMode(isSmartMode,
                scanBoardProp.StandardLedModuleProp.ScreenDriveType,
                scanBoardProp.StandardLedModuleProp.DriverChipType);
        }

        /// <summary>
        /// 获取自动刷新率数据。
        /// </summary>
        /// <param name="isSmartMode">是否为智能模式。</param>
        /// <param name="scanBoardProp">扫描板属性。</param>
        /// <returns></returns>
        public byte[] GetDataAutoData(bool isSmartMode, ref ScanBoardProperty scanBoardProp)
        {
            List<AutoAdjustRefreshRateParameters> refreshRateParams;
            // Fills refreshRateParams from the property and the mode, then flattens the list into
            // the byte sequence that is returned.
            HWAccessorCalculator.SetVariousScanBdRefreshRate(scanBoardProp, isSmartMode, out refreshRateParams);
            return HWAccessorCalculator.GetAutoRefreshRateBytesSeq(refreshRateParams);
        }

        /// <summary>
        /// 根据是否为智能模式调整扫描板属性。
        /// </summary>
        /// <param name="minOE">最小OE。</param>
        /// <param name="isSmartMode">是否为智能模式。</param>
        /// <param name="scanBoardProp">扫描板属性。</param>
        public void ScanBdPropertyExchanged(int minOE, bool isSmartMode, ref ScanBoardProperty scanBoardProp)
        {
            // Smart mode sets SmartSetMode to Smart, closes the LCD backlight, zeroes all three
            // EMC values and turns RGB misalignment closing and auto hot-correction upload off.
            // Normal mode only sets SmartSetMode back to Normal and leaves those flags as they
            // are.
            if (isSmartMode)
            {
                scanBoardProp.SmartSetMode = SmartSetMode.Smart;
                scanBoardProp.IsCloseRgbMisalignment = false;
                scanBoardProp.IsCloseLcdBacklight = true;
                scanBoardProp.OpenEMCFunValue = 0;
                scanBoardProp.OpenEMCFunValue1 = 0;
                scanBoardProp.OpenEMCFunValue2 = 0;
                scanBoardProp.AutoHotCorrectLightUpload = false;
            }
            else
            {
                scanBoardProp.SmartSetMode = SmartSetMode.Normal;
            }

            ushort noCorrectionThreshold = 0;
            // When the no-correction threshold is disabled, the red, green, blue and virtual red
            // thresholds are reset to 0; when it is enabled, they keep their set values.
            if (!scanBoardProp.IsNoCorrectionThresholdEable)
            {
                scanBoardProp.RedNoCorrectionThreshold = noCorrectionThreshold;
                scanBoardProp.GreenNoCorrectionThreshold = noCorrectionThreshold;
                scanBoardProp.BlueNoCorrectionThreshold = noCorrectionThreshold;
                scanBoardProp.VirRedNoCorrectionThreshold = noCorrectionThreshold;
            }

            ChipType chipType = scanBoardProp.StandardLedModuleProp.DriverChipType;
            // GclkNumPerScan is recomputed only in normal mode and only for PWM chips that have
            // part numbers.
            if (!isSmartMode && ChipInherentProperty.IsPWMAndHavePartNum(chipType))
            {
                int gclkNumPerScan, gclkNumPerRef, gclkMultiple;
                // This generic call runs first for every such chip. The branches below call again
                // with extra chip-specific inputs, so the outputs and result come from the last
                // call made.
                bool result = CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, scanBoardProp.SubFields,
                    out gclkNumPerScan, out gclkNumPerRef, out gclkMultiple);
                if (chipType == ChipType.Chip_MY9373)
                {
                    // For Chip_MY9373, ChipPropey must be a Chip9373ExtendPropety; its
                    // GclkMutiRate feeds the calculation.
                    result = CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, scanBoardProp.SubFields, 0, false,
                        (scanBoardProp.ChipPropey as Chip9373ExtendPropety).GclkMutiRate,
                        out gclkNumPerScan, out gclkNumPerRef, out gclkMultiple);
                }
                else if (chipType == ChipType.Chip_MBI5353)
                {
                    result = CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, scanBoardProp.SubFields, 0,
                        (scanBoardProp.ChipPropey as Chip5353RGBVExtendPropey).EnableGCLKMutiplier, false,
                        out gclkNumPerScan, out gclkNumPerRef, out gclkMultiple);
                }
                else if (chipType == ChipType.Chip_MBI5354)
                {
                    result = CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, scanBoardProp.SubFields, 0,
                        (scanBoardProp.ChipPropey as Chip5354RGBVExtendPropey).EnableGCLKMutiplier, false,
                        out gclkNumPerScan, out gclkNumPerRef, out gclkMultiple);
                }
                else if (chipType == ChipType.Chip_MY9348)
                {
                    result = CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, scanBoardProp.SubFields, 0,
                        (scanBoardProp.ChipPropey as Chip9348RGBVExtendPropey).DummyGclkEn, false,
                        out gclkNumPerScan, out gclkNumPerRef, out gclkMultiple);
                }
                else if (chipType == ChipType.Chip_MY9748)
                {
                    result = CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, scanBoardProp.SubFields, 0,
                        (scanBoardProp.ChipPropey as Chip9748RGBVExtendPropey).DummyGclkEn, false,
                        out gclkNumPerScan, out gclkNumPerRef, out gclkMultiple);
                }
                else if (chipType == ChipType.Chip_MBI5253)
                {
                    // For Chip_MBI5253, ChipPropey must be a Chip5253RGBExtendPropety. Contrast
                    // reduction, double refresh, the GCLK multiplier and low-ash compensation are
                    // all passed to the 5253 calculator.
                    Chip5253RGBExtendPropety chip5253 = scanBoardProp.ChipPropey as Chip5253RGBExtendPropety;
                    result = CommonCaculator.Get5253GclkInfoByPartNumPerRef(chipType, scanBoardProp.SubFields,
                        (int)scanBoardProp.ReduceHighContrast, chip5253.EnDoubleRefresh, chip5253.EnGCLKMutiRate,
                        scanBoardProp.IsOpenLowAshCompensation,
                        out gclkNumPerScan, out gclkNumPerRef, out gclkMultiple);
                }
                else if (chipType == ChipType.Chip_SUM2033 || chipType == ChipType.Chip_SUM2131
                    || chipType == ChipType.Chip_SUM2035 || chipType == ChipType.Chip_SUM2135)
                {
                    // The SUM2033, SUM2131, SUM2035 and SUM2135 chips use an overload that reads
                    // what it needs from the whole property.
                    result = CommonCaculator.GetGclkInfoByPartNumPerRef(scanBoardProp,
                        out gclkNumPerScan, out gclkNumPerRef, out gclkMultiple);
                }
                else if (chipType == ChipType.Chip_MBI5359)
                {
                    result = CommonCaculator.Get5359GclkInfoByPartNumPerRef(chipType, scanBoardProp.SubFields,
                        (int)scanBoardProp.ReduceHighContrast,
                        (scanBoardProp.ChipPropey as Chip5359RGBExtendProperty).EnDoubleRefresh, false,
                        scanBoardProp.IsOpenLowAshCompensation,
                        out gclkNumPerScan, out gclkNumPerRef, out gclkMultiple);
                }
                else if (chipType == ChipType.Chip_MBI5253B)
                {
                    // Chip_MBI5253B shares the 5253 calculator but takes its flags from a
                    // Chip5253BRGBExtendPropety, reached through a direct cast.
                    Chip5253BRGBExtendPropety chip5253B = (Chip5253BRGBExtendPropety)scanBoardProp.ChipPropey;
                    result = CommonCaculator.Get5253GclkInfoByPartNumPerRef(chipType, scanBoardProp.SubFields,
                        (int)scanBoardProp.ReduceHighContrast, chip5253B.EnDoubleRefresh, chip5253B.EnGCLKMutiRate,
                        scanBoardProp.IsOpenLowAshCompensation,
                        out gclkNumPerScan, out gclkNumPerRef, out gclkMultiple);
                }
                else
                {
                    result = CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, scanBoardProp.SubFields,
                        out gclkNumPerScan, out gclkNumPerRef, out gclkMultiple);
                }

                // Only a successful calculation updates GclkNumPerScan, truncated to ushort; on
                // failure the previous value stays.
                if (result)
                {
                    scanBoardProp.GclkNumPerScan = (ushort)gclkNumPerScan;
                }
            }

            // Gray enhancement, low-gray RAM and new OE RAM are all forced off in smart mode. In
            // normal mode, gray enhancement depends on chip support and low-gray RAM uses the same
            // condition as GetLowGrayQueryData.
            scanBoardProp.Mbi5042GrayEnhanced = !isSmartMode
                && ChipInherentProperty.IsSupport5042GrayEnhanced(scanBoardProp.StandardLedModuleProp.DriverChipType);

            scanBoardProp.IsLowGrayRamEnable = !isSmartMode
                && (scanBoardProp.GrayRealize == GrayRealizeType.Move_Gclk_And_Lat
                    || scanBoardProp.LowGrayQuery == LowGrayQueryMode.WindowSelect
                    || scanBoardProp.LowGrayQuery == LowGrayQueryMode.LowAshBright);

            scanBoardProp.IsNewOERamEnable = !isSmartMode;

            // Normal mode also switches the frequency type to LDF_Custom; smart mode leaves it
            // unchanged.
            if (isSmartMode)
            {
                scanBoardProp.IsEnableOtherRefreshNumParams = false;
            }
            else
            {
                scanBoardProp.IsEnableOtherRefreshNumParams = true;
                scanBoardProp.FrequencyType = FrequencyType.LDF_Custom;
            }
        }

        /// <summary>
        /// 获取OE数据并生成OE表文件。
        /// </summary>
        /// <param name="minOE">最小OE。</param>
        /// <param name="isSmartMode">是否为智能模式。</param>
        /// <param name="oldFileName">OE表文件名。</param>
        /// <param name="scanBoardProp">扫描板属性。</param>
        /// <param name="newOE">新OE表数据。</param>
        /// <returns></returns>
        public bool GetOEData(int minOE, bool isSmartMode, string oldFileName, ref ScanBoardProperty scanBoardProp, out byte[] newOE)
        {
            // newOE is non-null only when an OE table file is written for a chip that is not a PWM
            // chip.
            newOE = null;
            ChipType chipType = scanBoardProp.StandardLedModuleProp.DriverChipType;
            // Chips with the new OE realisation write their own table file and return true at
            // once, in either mode.
            if (ChipInherentProperty.IsSupportNewOERealizeWay(chipType))
            {
                Files.OEFileCreator.SaveAs5124NewOETableFile(oldFileName, ref scanBoardProp);
                return true;
            }
            // Double-lat chips using Double_Lat gray realization also write a dedicated file and
            // return true before any mode check.
            if (ChipInherentProperty.IsDoubleLatChip(chipType) && scanBoardProp.GrayRealize == GrayRealizeType.Double_Lat)
            {
                Files.OEFileCreator.Save16237DSOEDataToFile(oldFileName, ref scanBoardProp);
                return true;
            }

            if (!isSmartMode)
            {
                // In normal mode these five chips are treated as Chip_MY9868A for the PWM checks
                // below. Only the local variable changes, not the property.
                if (chipType == ChipType.Chip_SUM2117 || chipType == ChipType.Chip_ICN2038S
                    || chipType == ChipType.Chip_ICND2046 || chipType == ChipType.Chip_ICND2047
                    || chipType == ChipType.Chip_FM6648)
                {
                    chipType = ChipType.Chip_MY9868A;
                }
                // In normal mode the OE table is written for non-PWM chips, or for PWM chips with
                // 5042 gray enhancement. Any other PWM chip returns false and no file is written.
                if (!ChipInherentProperty.IsPWMChip(chipType) || ChipInherentProperty.IsSupport5042GrayEnhanced(chipType))
                {
                    Files.OEFileCreator.SaveAsOETableFile(oldFileName, ref scanBoardProp);
                    // This check uses the local chipType, so a remapped chip is judged as
                    // Chip_MY9868A.
                    if (!ChipInherentProperty.IsPWMChip(chipType))
                    {
                        newOE = Files.OEFileCreator.GetNewOETableData(scanBoardProp, minOE);
                    }
                }
                else
                {
                    return false;
                }
            }
            else if (chipType == ChipType.Chip_MY9868 || chipType == ChipType.Chip_FM6182
                || chipType == ChipType.Chip_MY9862 || chipType == ChipType.Chip_ICN2038
                || chipType == ChipType.Chip_MY9868A || chipType == ChipType.Chip_FM6648
                || chipType == ChipType.Chip_SM16237 || chipType == ChipType.Chip_SM16227
                || chipType == ChipType.Chip_MY9862A || chipType == ChipType.Chip_ICN2038S
                || chipType == ChipType.Chip_ICND2046 || chipType == ChipType.Chip_ICND2047
                || chipType == ChipType.Chip_FM6126 || chipType == ChipType.Chip_FM6127
                || chipType == ChipType.Chip_MY9866 || chipType == ChipType.Chip_SM16218
                || chipType == ChipType.Chip_SUM2117 || chipType == ChipType.Chip_ICN2038A
                || chipType == ChipType.Chip_MY9553)
            {
                // In smart mode only the listed chips get a real OE table file. The new OE data is
                // then built for those whose property chip is not a PWM chip.
                Files.OEFileCreator.SaveAsOETableFile(oldFileName, ref scanBoardProp);
                if (!ChipInherentProperty.IsPWMChip(scanBoardProp.StandardLedModuleProp.DriverChipType))
                {
                    newOE = Files.OEFileCreator.GetNewOETableData(scanBoardProp, minOE);
                }
            }
            else
            {
                // Every other chip in smart mode gets the default OE: byte 0 = 0xF0, byte 2 = 0xE0
                // and the rest zero, both in the property and in the file written next.
                scanBoardProp.OEData[0] = 0xF0;
                scanBoardProp.OEData[1] = 0;
                scanBoardProp.OEData[2] = 0xE0;
                scanBoardProp.OEData[3] = 0;
                for (int i = 4; i < scanBoardProp.OEData.Length; i++)
                {
                    scanBoardProp.OEData[i] = 0;
                }
                // The default table is written to TEMP_OE_FILE, not to oldFileName.
                WriteDefaultOETable(ConstValue.TEMP_OE_FILE);
            }
            // Returns true on every path except the normal-mode PWM case above.
            return true;
        }

        /// <summary>
        /// 获取灯板Flash的拓扑值数据。
        /// </summary>
        /// <param name="scanBdprop"></param>
        /// <returns></returns>
        private byte[] LightPlankFlashTopologyValueChangeByte(ScanBoardProperty scanBdprop)
        {
            // The default 16-byte buffer is returned with only the header when the topology is
            // marked invalid, and all zeros when there is no public topology.
            byte[] flashTopologyBytes = new byte[16];
            // 行*列 +1代表灯板Flash配置信息+N行*每行对应的Flash配置信息列表; 
            if (scanBdprop.FlashPTopology.FlashPubTopology != null)
            {
                // The record count is rows times columns, capped at 225. Example: 20 x 15 = 300
                // becomes 225, so a valid topology gives (225 + 1) * 16 = 3616 bytes.
                int topologyLength = scanBdprop.FlashPTopology.FlashPubTopology.FlashRows * scanBdprop.FlashPTopology.FlashPubTopology.FlashCols;
                topologyLength = (topologyLength > 225) ? 225 : topologyLength;

                // The full-size buffer is used only when the two validity bytes equal 0x02 and
                // 0x05 and the record list exists.
                if (scanBdprop.FlashPTopology.FlashPubTopology.TopoInfoValidL == 0x02 &&
                    scanBdprop.FlashPTopology.FlashPubTopology.TopoInfoValidH == 0x05 &&
                    scanBdprop.FlashPTopology.FlashTopologyAndMeaasges != null)
                {
                    flashTopologyBytes = new byte[(topologyLength + 1) * 16];
                }
                // Header: validity low and high at bytes 0-1, rows and columns at bytes 2-3, each
                // truncated to a byte; this is written even when the topology is invalid.
                flashTopologyBytes[0] = (byte)scanBdprop.FlashPTopology.FlashPubTopology.TopoInfoValidL;
                flashTopologyBytes[1] = (byte)scanBdprop.FlashPTopology.FlashPubTopology.TopoInfoValidH;
                flashTopologyBytes[2] = (byte)scanBdprop.FlashPTopology.FlashPubTopology.FlashRows;
                flashTopologyBytes[3] = (byte)scanBdprop.FlashPTopology.FlashPubTopology.FlashCols;
                // Records start at index 1 because the first 16 bytes are the header; record n
                // occupies bytes 16n to 16n + 15.
                int flashTopologyIndex = 1;
                if (scanBdprop.FlashPTopology.FlashPubTopology.TopoInfoValidL == 0x02 &&
                    scanBdprop.FlashPTopology.FlashPubTopology.TopoInfoValidH == 0x05 &&
                    scanBdprop.FlashPTopology.FlashTopologyAndMeaasges != null)
                {
                    foreach (var flashTopology in scanBdprop.FlashPTopology.FlashTopologyAndMeaasges)
                    {
                        // Byte 0 of a record is 0x05 when this flash exists, else 0; byte 1 is
                        // left zero.
                        flashTopologyBytes[16 * flashTopologyIndex] = flashTopology.ThisFlashExist ? (byte)0x05 : (byte)00;
                        flashTopologyBytes[16 * flashTopologyIndex + 2] = (byte)flashTopology.SerialNumOfThisBus;
                        flashTopologyBytes[16 * flashTopologyIndex + 3] = (byte)flashTopology.TotalFlashCascadedOnThisBus;
                        flashTopologyBytes[16 * flashTopologyIndex + 4] = (byte)flashTopology.FlashSerialNumOnThisBus;
                        // 16-bit start positions and pixel sizes are stored low byte first, then
                        // value >> 8. Example: StartX 300 (0x12C) writes 0x2C, then 0x01.
                        flashTopologyBytes[16 * flashTopologyIndex + 5] = (byte)flashTopology.StartXOfThisFlash;
                        flashTopologyBytes[16 * flashTopologyIndex + 6] = (byte)(flashTopology.StartXOfThisFlash >> 8);
                        flashTopologyBytes[16 * flashTopologyIndex + 7] = (byte)flashTopology.StartYOfThisFlash;
                        flashTopologyBytes[16 * flashTopologyIndex + 8] = (byte)(flashTopology.StartYOfThisFlash >> 8);
                        flashTopologyBytes[16 * flashTopologyIndex + 9] = (byte)flashTopology.PixelColsOfThisFlash;
                        flashTopologyBytes[16 * flashTopologyIndex + 10] = (byte)(flashTopology.PixelColsOfThisFlash >> 8);
                        flashTopologyBytes[16 * flashTopologyIndex + 11] = (byte)flashTopology.PixelRowsOfThisFlash;
                        flashTopologyBytes[16 * flashTopologyIndex + 12] = (byte)(flashTopology.PixelRowsOfThisFlash >> 8);
                        // Byte 13 holds the group count; bytes 14 and 15 stay zero.
                        flashTopologyBytes[16 * flashTopologyIndex + 13] = (byte)flashTopology.GroupNumInModule;
                        flashTopologyIndex++;
                    }
                }
            }
            return flashTopologyBytes;
        }


        /// <summary>
        /// 获取灯板Flash的拓扑值数据。
        /// </summary>
        /// <param name="scanBdprop"></param>
        /// <returns></returns>
        private byte[] LightPlankFlashTopologyValueChangeByte1(ScanBoardProperty scanBdprop)
        {
            // In this layout the header adds BusNum at byte 2, which moves rows and columns to
            // bytes 3 and 4. An invalid or missing topology returns 16 zero bytes, because the
            // header is written only inside the valid branch.
            byte[] flashTopologyBytes = new byte[16];
            // 行*列 +1代表灯板Flash配置信息+N行*每行对应的Flash配置信息列表; 
            if (scanBdprop.FlashPTopology.FlashPubTopology != null)
            {
                int topologyLength = scanBdprop.FlashPTopology.FlashPubTopology.FlashRows * scanBdprop.FlashPTopology.FlashPubTopology.FlashCols;
                topologyLength = (topologyLength > 225) ? 225 : topologyLength;

                if (scanBdprop.FlashPTopology.FlashPubTopology.TopoInfoValidL == 0x02 &&
                    scanBdprop.FlashPTopology.FlashPubTopology.TopoInfoValidH == 0x05 &&
                    scanBdprop.FlashPTopology.FlashTopologyAndMeaasges != null)
                {
                    flashTopologyBytes = new byte[(topologyLength + 1) * 16];
                    flashTopologyBytes[0] = (byte)scanBdprop.FlashPTopology.FlashPubTopology.TopoInfoValidL;
                    flashTopologyBytes[1] = (byte)scanBdprop.FlashPTopology.FlashPubTopology.TopoInfoValidH;
                    flashTopologyBytes[2] = (byte)scanBdprop.FlashPTopology.FlashPubTopology.BusNum;
                    flashTopologyBytes[3] = (byte)scanBdprop.FlashPTopology.FlashPubTopology.FlashRows;
                    flashTopologyBytes[4] = (byte)scanBdprop.FlashPTopology.FlashPubTopology.FlashCols;
                    int flashTopologyIndex = 1;
                    foreach (FlashTopologyAndMeaasge flashTopology in scanBdprop.FlashPTopology.FlashTopologyAndMeaasges)
                    {
                        // Stops after topologyLength records, so the loop stays within the buffer
                        // even when the list holds more entries than rows times columns, or more
                        // than the cap of 225.
                        if (flashTopologyIndex > topologyLength)
                        {
                            break;
                        }
                        flashTopologyBytes[16 * flashTopologyIndex] = flashTopology.ThisFlashExist ? (byte)0x05 : (byte)00;
                        // Record layout: byte 0 existence flag, byte 1 group count, byte 3 bus
                        // serial number, and from byte 4 the group order bytes; byte 2 stays zero.
                        flashTopologyBytes[16 * flashTopologyIndex + 1] = (byte)flashTopology.GroupNumInModule;
                        flashTopologyBytes[16 * flashTopologyIndex + 3] = (byte)flashTopology.SerialNumOfThisBus;
                        // GroupOrderInModule must have at most 12 entries to fit the 16-byte
                        // record (4 + 12); longer arrays write into the next record, or past the
                        // end for the last one.
                        for (int i = 0; i < flashTopology.GroupOrderInModule.Length; i++)
                        {
                            flashTopologyBytes[16 * flashTopologyIndex + 4 + i] = flashTopology.GroupOrderInModule[i];
                        }
                        flashTopologyIndex++;
                    }
                }
            }
            return flashTopologyBytes;
        }

        #region 私有方法

        /// <summary>
        /// Writes a 512-byte default OE table with byte 0 = 0xF0, byte 2 = 0xE0 and the rest zero,
        /// the same leading bytes GetOEData puts into the property.
        /// </summary>
        private void WriteDefaultOETable(string fileName)
        {
            byte[] defaultOETableData = new byte[MODULERUNLINETABLEMAXPOINTS];
            // Only bytes 0 and 2 are set; new arrays start at zero, so every other byte is 0.
            defaultOETableData[0] = 0xF0;
            defaultOETableData[2] = 0xE0;
            FileStream file = null;
            try
            {
                // The directory is created first, because opening a FileStream in a folder that
                // does not exist throws.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                // Create mode replaces any existing file of the same name.
                file = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                file.Write(defaultOETableData, 0, defaultOETableData.Length);
                file.Close();
            }
            catch (Exception ex)
            {
                // The stream is closed here on failure, since the Close call in the try block was
                // skipped.
                if (file != null)
                {
                    file.Close();
                }
                // Only the message is logged and nothing is rethrown, so GetOEData still returns
                // true after a failed write.
                SystemLogCtrl.Error(ex.Message);
            }
        }
        #endregion


        /// <summary>
        /// Result of GetDriverChipCurrentGainData: mask and gain payloads for the first and second
        /// driver register sets, plus an overall success flag.
        /// </summary>
        public class DriverChipCurrentGainInfo
        {
            public bool IsSuccess { get; set; }
            public DriverChipParam OneDriverMask { get; set; }
            public DriverChipParam OneDriverGain { get; set; }
            public DriverChipParam TwoDriverMask { get; set; }
            public DriverChipParam TwoDriverGain { get; set; }
        }

        /// <summary>
        /// One payload: whether it was built, whether it is sent with the extended config command,
        /// and its bytes.
        /// </summary>
        public class DriverChipParam
        {
            public bool IsSuccess { get; set; }
            public bool IsExtendCfgCmd { get; set; }
            public byte[] Data { get; set; }
        }

        #region  获取驱动芯片亮度系数和RGB增益数据

        /// <summary>
        /// 获取驱动芯片亮度系数和RGB增益数据。
        /// </summary>
        /// <param name="chipBuildInAttributeDict"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public ScannerPropertyDataProcess.DriverChipCurrentGainInfo GetDriverChipCurrentGainData(
            Dictionary<ChipType, ChipInfo> chipBuildInAttributeDict,
             ref ScanBoardProperty scanBoardProp)
        {
            // All four parts are created at the start, so callers can read them even for
            // unsupported chips; their IsSuccess flags then stay false.
            DriverChipCurrentGainInfo info = new DriverChipCurrentGainInfo();
            info.OneDriverMask = new DriverChipParam();
            info.OneDriverGain = new DriverChipParam();
            info.TwoDriverMask = new DriverChipParam();
            info.TwoDriverGain = new DriverChipParam();

            if (chipBuildInAttributeDict != null)
            {
                if (chipBuildInAttributeDict.ContainsKey(scanBoardProp.StandardLedModuleProp.DriverChipType))
                {
                    // Continues only for chips that support current gain, or that
                    // ChipInherentProperty lists as configured without current gain.
                    if (chipBuildInAttributeDict[scanBoardProp.StandardLedModuleProp.DriverChipType].IsSupportCurrentGain ||
                        ChipInherentProperty.IsNoCurrentGainButConfig(scanBoardProp.StandardLedModuleProp.DriverChipType))
                    {
                        info.IsSuccess = true;

                        ChipRegistorConfigBase cfg = null;
                        ChipType chipType = scanBoardProp.StandardLedModuleProp.DriverChipType;

                        // The factory picks a register config object from the property. A null
                        // config makes the whole method return null, not an info object.
                        cfg = ChipRegistorConfigFactory.GetChipRegistorConfig(scanBoardProp);

                        if (cfg == null)
                        {
                            return null;
                        }

                        byte[] data;
                        // The first mask is read whenever a config exists, whether or not gain is
                        // supported.
                        bool result = cfg.GetMask(out data);
                        info.OneDriverMask.IsSuccess = result;
                        info.OneDriverMask.IsExtendCfgCmd = cfg.IsExtendCfgCmd;
                        info.OneDriverMask.Data = data;
                        // Gain bytes are built only when the chip passes IsSupport and supports
                        // current gain. The four gains are truncated to ushort before ToBytes
                        // packs them.
                        if (cfg != null && ChipInherentProperty.IsSupport(scanBoardProp.StandardLedModuleProp.DriverChipType) && chipBuildInAttributeDict[scanBoardProp.StandardLedModuleProp.DriverChipType].IsSupportCurrentGain)
                        {
                            cfg.RedGain = (ushort)scanBoardProp.RedGain;
                            cfg.GreenGain = (ushort)scanBoardProp.GreenGain;
                            cfg.BlueGain = (ushort)scanBoardProp.BlueGain;
                            cfg.VRedGain = (ushort)scanBoardProp.VRedGain;
                            byte[] bData = cfg.ToBytes();
                            if (bData != null)
                            {
                                info.OneDriverGain.IsSuccess = true;
                                info.OneDriverGain.IsExtendCfgCmd = cfg.IsExtendCfgCmd;
                                info.OneDriverGain.Data = bData;
                            }
                        }

                        // For Chip_ICND2055 the data is kept, but both first-register entries are
                        // marked unsuccessful.
                        if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055)
                        {
                            info.OneDriverMask.IsSuccess = false;
                            info.OneDriverGain.IsSuccess = false;
                        }

                        // The second register set is handled only when the config reports that it
                        // uses one.
                        if (cfg != null && ChipInherentProperty.IsSupport(scanBoardProp.StandardLedModuleProp.DriverChipType) && cfg.IsUseSecondRegistor)
                        {
                            result = cfg.GetMaskSecondReg(out data);

                            if (chipType == ChipType.Chip_ICND2046 || chipType == ChipType.Chip_ICND2047)
                            {
                                if (scanBoardProp.IsStarSwipPoint)
                                {
                                    // For Chip_ICND2046 and Chip_ICND2047, bits 3-4 of bytes 4, 6,
                                    // 8 and 10 are set when IsStarSwipPoint is on and cleared
                                    // otherwise; mask 0xE7 clears them first. Example: 0x07
                                    // becomes 0x1F with the flag and stays 0x07 without it. The
                                    // mask must be at least 11 bytes long.
                                    data[4] = (byte)((data[4] & 0xE7) + 0x18);
                                    data[6] = (byte)((data[6] & 0xE7) + 0x18);
                                    data[8] = (byte)((data[8] & 0xE7) + 0x18);
                                    data[10] = (byte)((data[10] & 0xE7) + 0x18);
                                }
                                else
                                {
                                    data[4] = (byte)(data[4] & 0xE7);
                                    data[6] = (byte)(data[6] & 0xE7);
                                    data[8] = (byte)(data[8] & 0xE7);
                                    data[10] = (byte)(data[10] & 0xE7);
                                }
                            }

                            info.TwoDriverMask.IsSuccess = result;
                            info.TwoDriverMask.IsExtendCfgCmd = cfg.IsExtendCfgCmd;
                            info.TwoDriverMask.Data = data;
                            // The second gain bytes are built without the IsSupportCurrentGain
                            // check that guards the first gain.
                            byte[] bData = cfg.ToBytesSecondReg();
                            if (bData != null)
                            {
                                info.TwoDriverGain.IsSuccess = true;
                                info.TwoDriverGain.IsExtendCfgCmd = cfg.IsExtendCfgCmd;
                                info.TwoDriverGain.Data = bData;
                            }
                            // Chip_ICND2055 again has both second-register entries marked
                            // unsuccessful.
                            if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055)
                            {
                                info.TwoDriverMask.IsSuccess = false;
                                info.TwoDriverGain.IsSuccess = false;
                            }
                        }
                    }
                }
            }

            // With a null dictionary or an unlisted chip, info comes back with every IsSuccess
            // false and no data.
            return info;
        }
        #endregion //End of  #region  获取驱动芯片亮度系数和RGB增益数据
    }
}

/*
 * Supplies LS9928-specific behaviour to the scanner configuration framework, which discovers it
 * through MEF as a ChipScannerConfigDataBase. The gamma methods either write the three per-colour
 * tables already held on a ScanBoardProperty to fixed temporary files, or build a new curve from
 * the chip's ChipLS9928ExtendProperty, copy it into all three channels and then write them. OE
 * output copies the chip property's OE bytes into a fixed-length buffer on the board property and
 * saves that buffer to a file. Outside smart mode, UpdateScanBoardPropertyConfig re-initialises
 * the extended property before its parameters are used. Several overrides are stubs that return
 * null or zero, or return their input unchanged.
 */
#region

using SyveTra.GigabitSystem.Common;

using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.IO;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

#endregion

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MEF composes this type as a ChipScannerConfigDataBase, so it relies on the parameterless
    /// constructor below.
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipLS9928ScannerConfigData : ChipScannerConfigDataBase
    {
        private readonly ChipType _chipType;

        public ChipLS9928ScannerConfigData() : base()
        {
            _chipType = ChipType.ChipLS9928;
        }

        public override ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0X00;//不支持协议更新
            }
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The driver function is forced to 0 whatever value the property held before.
            scanProperty.DriverFucntion = 0x00;
        }

        /// <summary>
        /// 因为在配置增加了一些参数，这些参数影响最初配置产生的伽玛表，所以必须根据最新的要求修改其中的一些参数
        /// 这里的更新放在导入扫描板属性那里。不要放到ApplyOptionChange这样导出文件时才开始更新。
        /// 因为这样会导致两种结果AutoSend为true时，有时显示正常，一过伽玛表也显示不正常。
        /// </summary>
        /// <param name="scanProperty"></param>
        public override void UpdateScanBoardPropertyConfig(bool isSmartMode, ref ScanBoardProperty scanProperty)
        {
            // Without a chip property there is nothing to re-initialise, so the board property is
            // left as it is.
            if (scanProperty == null || scanProperty.ChipPropey == null)
            {
                return;
            }

            // In smart mode nothing is changed. Otherwise ChipPropey must be a
            // ChipLS9928ExtendProperty, and Initailize(false) runs before UpdateParamaters(true).
            if (!isSmartMode)
            {
                //更新伽玛表
                (scanProperty.ChipPropey as ChipLS9928ExtendProperty).Initailize(false);
                (scanProperty.ChipPropey as ChipLS9928ExtendProperty).UpdateParamaters(true);
            }
        }

        /// <summary>
        /// 获取LS9928 的伽玛表
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="isInCalibration"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammaTable = null;

            bool isColorTemperatureMode;
            bool isDecGammaMode, isCutOutStartGray;
            // The default 28 is overwritten at once by the conversion below; the converted value
            // sets the curve and the out flags choose the branch.
            byte gammaValue = 28;
            gammaValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isColorTemperatureMode, out isDecGammaMode, out isCutOutStartGray);
            // In calibration, or in colour-temperature mode when a red table exists, the stored
            // per-channel tables are written unchanged. gammaTable then stays null, so the caller
            // gets null even though the files were written.
            if ((isColorTemperatureMode && scanBoardProp.RedGammaTable != null) || isInCalibration)
            {
                GammaFileCreator.WriteGammaTable(Common.ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(Common.ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(Common.ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }
            else
            {
                if (scanBoardProp.ChipPropey == null)
                {
                    // This returns before any temporary file is written, unlike every other path.
                    return null;
                }
                ChipLS9928ExtendProperty chipPropey = scanBoardProp.ChipPropey as ChipLS9928ExtendProperty;
                // Example: a logical gamma of 28 gives 2.8, and GammaMaxValue 4000 at
                // MaxBrightness 50 gives a top value of 2000. The integer cast truncates the
                // product.
                int[] gammaArray = (scanBoardProp.ChipPropey as ChipLS9928ExtendProperty).GetNewGammaTable(gammaValue / 10f, chipPropey.GammaStartValue, chipPropey.GammaShift, (int)(chipPropey.GammaMaxValue * chipPropey.MaxBrightness / 100f), 0);
                // If no curve comes back, the board's existing tables are written unchanged below
                // and the method returns null.
                if (gammaArray != null)
                {
                    gammaTable = GammaFileCreator.GammaInts2Bytes(gammaArray);
                    // The curve is copied into the existing channel arrays. Each array must
                    // already be at least gammaTable.Length long, and all three channels end up
                    // identical.
                    Array.Copy(gammaTable, scanBoardProp.RedGammaTable, gammaTable.Length);
                    Array.Copy(gammaTable, scanBoardProp.GreenGammaTable, gammaTable.Length);
                    Array.Copy(gammaTable, scanBoardProp.BlueGammaTable, gammaTable.Length);
                }

                GammaFileCreator.WriteGammaTable(Common.ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(Common.ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(Common.ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }

            // Non-null only when a new curve was computed and converted in the else branch.
            return gammaTable;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // No OE table is computed for this chip, so callers get null.
            return null;
        }


        /// <summary>
        /// 获得OE表的二进制文件并存储，供底层查看
        /// </summary>
        /// <param name="oefilename">OE表文件名</param>
        /// <param name="scanBoardProp">OE表数据</param>
        /// <returns>是否生成成功:bool</returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // The chip property must be an LS9928 extended property holding at least one OE byte.
            // Otherwise nothing is copied or saved and the method returns false.
            if (scanBoardProp != null && scanBoardProp.ChipPropey != null && scanBoardProp.ChipPropey is ChipLS9928ExtendProperty
                  && (scanBoardProp.ChipPropey as ChipLS9928ExtendProperty).OEData != null && (scanBoardProp.ChipPropey as ChipLS9928ExtendProperty).OEData.Length > 0)
            {
                // A fresh buffer replaces any earlier OEData, so the saved file always has
                // MAX_OETABLE_LENGHT bytes.
                scanBoardProp.OEData = new byte[MaxValue.MAX_OETABLE_LENGHT];
                // Longer source data is cut to the maximum, and shorter data leaves the tail zero.
                // For example, 100 source bytes fill indices 0 to 99 and the rest stay 0.
                int length = Math.Min((scanBoardProp.ChipPropey as ChipLS9928ExtendProperty).OEData.Length, MaxValue.MAX_OETABLE_LENGHT);
                Array.Copy((scanBoardProp.ChipPropey as ChipLS9928ExtendProperty).OEData, scanBoardProp.OEData, length);
                return SaveOEDataToFile(oefilename, scanBoardProp.OEData);
            }

            return false;
        }

        /// <summary>
        /// Writes the bytes to fileName and reports success as a bool instead of throwing. Any
        /// exception is traced and turns into false.
        /// </summary>
        private bool SaveOEDataToFile(string fileName, byte[] OEData)
        {
            if (OEData == null)
            {
                return false;
            }

            FileStream fs = null;
            try
            {
                // An empty directory part means a bare file name in the current directory, so no
                // directory is created.
                if (!string.IsNullOrEmpty(Path.GetDirectoryName(fileName)) && !Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                // FileMode.Create truncates an existing file, so the old contents are fully
                // replaced.
                fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                fs.Write(OEData, 0, OEData.Length);
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                return false;
            }

            finally
            {
                // The stream is closed on both the success path and the failure path.
                if (fs != null)
                    fs.Close();
            }
        }

        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // This chip adds no extra write packages.
            return null;
        }


        /// <param name="isSmartMode"></param>
        /// <param name="screenType"></param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Smart mode maps to 0x02 and normal mode to 0x00. screenType is not used.
            byte result;
            if (!isSmartMode)
            {
                result = 0x00;
            }
            else
            {
                result = 0X02;
            }

            return result;
        }

        /// <summary>
        /// 功能扩展，由于LS9866增加了一些配置，导致上位机的扫描板扩展属性也需要增加配置
        /// </summary>
        /// <param name="scanBoardProperty">扫描板属性</param>
        /// <returns></returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // The same instance is returned without changes.
            return scanBoardProperty;
        }


        /// <summary>
        /// 生成GammaTable
        /// </summary>
        /// <param name="scanProp">扫描板属性</param>
        /// <param name="gammaArray">返回数组</param>
        /// <returns></returns>
        public override bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray, object token)
        {
            // These defaults are replaced by the conversion inside the try block.
            bool isColorTemperatureMode = false;
            bool isDecGammaMode = false, isCutOutStartGray = false;
            byte gammaValue = 28;

            // gammaArray is null on every early or failed return unless a branch below assigns it
            // first.
            gammaArray = null;
            if (scanBoardProp == null)
            {
                return false;
            }
            try
            {
                gammaValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isColorTemperatureMode, out isDecGammaMode, out isCutOutStartGray);
                // Logical values outside 10..40 fall back to 28. For example, 45 becomes 28, which
                // gives a curve exponent of 2.8 in the fallback branch.
                if (gammaValue < 10 || gammaValue > 40)
                {
                    gammaValue = 28;
                }

                // With an LS9928 property, the table already stored on a clone of that property is
                // returned, and gammaValue, hDEnable and isOpen22Bit are not used.
                if (scanBoardProp.ChipPropey != null && scanBoardProp.ChipPropey is ChipLS9928ExtendProperty)
                {
                    ChipLS9928ExtendProperty ls9866Prop = (ChipLS9928ExtendProperty)(scanBoardProp.ChipPropey as ChipLS9928ExtendProperty).Clone();
                    byte[] gammaTable = ls9866Prop.GameTable;
                    // The stored byte table is converted into the int array returned through
                    // gammaArray.
                    gammaArray = GammaFileCreator.GetGammaArray(gammaTable);
                    return true;
                }
                else
                {
                    // With no LS9928 property, a curve is computed whose length depends on the HD
                    // enable mode. It uses gammaValue / 10, a factor of 1.0 and an offset of 0.
                    int arraySize = CustomTransform.GetGammaTableLenghtByHDEnableMode(hDEnable);
                    gammaArray = new int[arraySize];

                    GammaTableInfo.CountGammaCurve(
                        out gammaArray,
                        gammaValue / 10.0f,
                        scanBoardProp.GrayDepth,
                        1.0f,
                        isDecGammaMode,
                        isCutOutStartGray,
                        scanBoardProp.LowGrayQuery,
                        scanBoardProp.GrayRealize,
                        0,
                        arraySize);

                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception during conversion or curve building is logged, and false is
                // returned.
                Debug.WriteLine("Generate gamma failed" + ex.ToString());
                return false;
            }
        }

    }

}

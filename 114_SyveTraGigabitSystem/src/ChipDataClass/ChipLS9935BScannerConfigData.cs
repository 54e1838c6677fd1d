/*
 * Supplies the LS9935B chip's behaviour for scan-board configuration and is exported through MEF
 * as a ChipScannerConfigDataBase. Most hooks return fixed values, and the real work is handed to
 * the ChipLS9935BExtendProperty held in ScanBoardProperty.ChipPropey. That property computes gamma
 * curves and holds OE data. Gamma generation uses the extended property's GetNewGammaTable when it
 * is present and otherwise falls back to a generic curve from CustomTransform and GammaTableInfo.
 * Results are written to the temporary per-channel gamma files, or to the OE file path the caller
 * gives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ChipLS9935B扫描板配置数据
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(SyveTra.GigabitSystem.Common.ChipScannerConfigDataBase))]
    public class ChipLS9935BScannerConfigData : SyveTra.GigabitSystem.Common.ChipScannerConfigDataBase
    {
        /// <summary>
        /// Set once in the constructor and never changed afterwards.
        /// </summary>
        private readonly SyveTra.GigabitSystem.Common.ChipType _chipType;
        /// <summary>
        /// _chipType
        /// </summary>
        public override SyveTra.GigabitSystem.Common.ChipType ChipType
        {
            get { return _chipType; }
        }

        /// <summary>
        /// ChipLibVersion
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                // This implementation returns 0 no matter which board is configured.
                return 0;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipLS9935BScannerConfigData()
            : base()
        {
            // Fixes this instance's identity as LS9935B, which the ChipType override reports.
            _chipType = ChipType.LS9935B;
        }

        /// <summary>
        /// 扫描板定制属性、配置
        /// </summary>
        /// <param name="scanProperty"></param>
        public override void ScanBoardPropertyConfigEx(ref Common.ScanBoardProperty scanProperty)
        {
            // Only DriverFucntion is set; every other field of scanProperty is left as the caller
            // passed it.
            scanProperty.DriverFucntion = 0;
        }

        /// <summary>
        /// 更新当前芯片相关属性或参数（用于导入配置文件或者切换当前驱动芯片）
        /// </summary>
        public override void UpdateScanBoardPropertyConfig(bool isSmartMode, ref Common.ScanBoardProperty scanProperty)
        {
            // A missing board property or missing chip property makes the update a no-op.
            if (scanProperty == null || scanProperty.ChipPropey == null)
            {
                return;
            }
            //非智能模式，写AB.UpdateParamaters
            else if (!isSmartMode)
            {
                // In smart mode nothing changes. Otherwise ShiftUnitNum takes
                // PointNumberPerDriver, then the extended property is run through
                // Initailize(false) and then UpdateParamaters(true), in that order.
                scanProperty.ShiftUnitNum = scanProperty.PointNumberPerDriver;
                (scanProperty.ChipPropey as ChipLS9935BExtendProperty).Initailize(false);
                (scanProperty.ChipPropey as ChipLS9935BExtendProperty).UpdateParamaters(true);
            }
        }

        /// <summary>
        /// 获得此类芯片Gamma表文件
        /// 芯片A在灰度校正时调用
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="isInCalibration">是否校正时生成GammaTable</param>
        /// <param name="filename"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns>二进制的GammaTable文件流</returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] res = null;

            bool isC, isLow, is24Bit;
            byte roughPara = 0x1C;//2.2
            // Of this conversion's outputs, only isC decides the branch below.
            roughPara = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isC, out isLow, out is24Bit);

            // Because && binds tighter than ||, this reads as (isC and RedGammaTable non-null) or
            // isInCalibration. On this path the existing tables are written unchanged and the
            // method returns null.
            if (isC && scanBoardProp.RedGammaTable != null || isInCalibration)// 生成临时gamma表，客户指定gamma表
            {
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }
            else
            {
                // Without the LS9935B extended property, the method returns null and writes no
                // file.
                if (!(scanBoardProp.ChipPropey is ChipLS9935BExtendProperty))
                {
                    return null;
                }
                ChipLS9935BExtendProperty p;
                p = (scanBoardProp.ChipPropey as ChipLS9935BExtendProperty);
                // GammaValue is divided by 10, so 22 becomes 2.2. The top value is scaled by
                // MaxBrightness as a percent: GammaMaxValue 4000 at MaxBrightness 50 gives
                // (int)2000.0 = 2000.
                int[] gammaTable = (scanBoardProp.ChipPropey as ChipLS9935BExtendProperty).GetNewGammaTable(scanBoardProp.GammaValue / 10.0f,
                    p.GammaStartValue,
                    p.GammaShift,
                    (int)(p.GammaMaxValue * (float)p.MaxBrightness / 100.0f),
                    0
                    );
                if (gammaTable != null)
                {

                    res = GammaFileCreator.GammaInts2Bytes(gammaTable);
                    // The same bytes go into all three channel arrays, so red, green and blue
                    // share one curve. Each array must be non-null and at least res.Length long,
                    // or Array.Copy throws.
                    Array.Copy(res, scanBoardProp.RedGammaTable, res.Length);
                    Array.Copy(res, scanBoardProp.GreenGammaTable, res.Length);
                    Array.Copy(res, scanBoardProp.BlueGammaTable, res.Length);
                }

                // These writes run whether or not a new table was computed. When gammaTable is
                // null, the tables the board already held are written and res stays null.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }
            return res;
        }

        /// <summary>
        /// For this chip no OE table is built this way; callers get null.
        /// </summary>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        /// <summary>
        /// 生成芯片OE表文件
        /// </summary>
        /// <param name="oefilename"></param>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // OE output needs the LS9935B extended property with non-empty OEData; any other case
            // returns false without touching disk.
            if (scanBoardProp != null && scanBoardProp.ChipPropey != null && scanBoardProp.ChipPropey is ChipLS9935BExtendProperty
                && (scanBoardProp.ChipPropey as ChipLS9935BExtendProperty).OEData != null && (scanBoardProp.ChipPropey as ChipLS9935BExtendProperty).OEData.Length > 0)
            {
                // The buffer always has MAX_OETABLE_LENGHT bytes, so shorter source data is
                // zero-padded and longer data is cut. For example, with a maximum of 512 and 300
                // source bytes, bytes 300 to 511 stay 0.
                scanBoardProp.OEData = new byte[MaxValue.MAX_OETABLE_LENGHT];
                int copelength = Math.Min((scanBoardProp.ChipPropey as ChipLS9935BExtendProperty).OEData.Length, MaxValue.MAX_OETABLE_LENGHT);
                Array.Copy((scanBoardProp.ChipPropey as ChipLS9935BExtendProperty).OEData, scanBoardProp.OEData, copelength);
                // scanBoardProp.OEData has already been replaced at this point, even if saving the
                // file then fails.
                return SaveOEDataToFile(oefilename, scanBoardProp.OEData);
            }
            return false;
        }

        /// <summary>
        /// 获取其他迁移数据包（如消隐baseAddr等独立数据包、但跟某个芯片有关的数据包）
        /// </summary>
        /// <returns></returns> 
        public override List<ChipInterface.SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Callers receive null rather than an empty list.
            return null;
        }

        /// <summary>
        /// 获得智能模式下得到的参数
        /// </summary>
        /// <param name="isSmartMode">是否智能模式</param>
        /// <param name="screenType">屏体输出类型</param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, Common.ScreenDriveType screenType)
        {
            // Smart mode maps to 2 and non-smart mode to 0; screenType does not affect the result.
            byte res = 2;
            if (!isSmartMode)
                res = 0;
            return res;
        }

        /// <summary>
        /// Returns false with gammaArray null when scanBoardProp is null or any step throws;
        /// otherwise returns true.
        /// </summary>
        public override bool GenerateGammaTable(ScanBoardProperty scanBoardProp, Common.HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray,object token)
        {
            bool isC = false;
            bool isLow = false;
            bool is24Bit = false;
            byte roughPara = 0x1C;//2.2
            gammaArray = null;
            if (scanBoardProp == null)
            {
                return false;
            }
            try
            {
                roughPara = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isC, out isLow, out is24Bit);
                // Logical gamma values outside 10 to 40 fall back to the default. A kept value is
                // later divided by 10, so 25 is used as an exponent of 2.5.
                if (roughPara < 10 || roughPara > 40)
                {
                    roughPara = 0x1C;
                }

                if (scanBoardProp.ChipPropey != null && scanBoardProp.ChipPropey is ChipLS9935BExtendProperty)
                {
                    // The curve is computed on a Clone of the extended property, not on the
                    // instance held by scanBoardProp. On this path hDEnable is not consulted, and
                    // the table length comes from GetNewGammaTable.
                    ChipLS9935BExtendProperty p = (ChipLS9935BExtendProperty)(scanBoardProp.ChipPropey as ChipLS9935BExtendProperty).Clone();
                    gammaArray = p.GetNewGammaTable(scanBoardProp.GammaValue / 10.0f,
                        p.GammaStartValue,
                        p.GammaShift,
                        (int)(p.GammaMaxValue * (float)p.MaxBrightness / 100.0f),
                        0
                        );
                    return true;
                }

                // The generic path sizes the table from the HD enable mode.
                int tableLenght = CustomTransform.GetGammaTableLenghtByHDEnableMode(hDEnable);
                gammaArray = new int[tableLenght];
                // CountGammaCurve fills gammaArray through its out parameter. It uses GrayDepth,
                // the low-gray and gray-realize settings and the isLow/isC flags, starting at 0
                // for tableLenght entries.
                GammaTableInfo.CountGammaCurve(out gammaArray, roughPara / 10.0, scanBoardProp.GrayDepth, 1.0,
                    isLow, isC, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize, 0, tableLenght);
                return true;
            }
            catch (Exception ex)
            {
                // Failures are reported only to the debug output; the caller just sees false.
                System.Diagnostics.Debug.WriteLine("Generate gamma failed" + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// This overload follows the same steps as the one above: a clone-based LS9935B curve when
        /// the extended property exists, otherwise the generic curve.
        /// </summary>
        public override bool GenerateGammaTable(ScanBoardProperty scanBoardProp,int maxGammaY, Common.HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray, object token)
        {
            bool isC = false;
            bool isLow = false;
            bool is24Bit = false;
            byte roughPara = 0x1C;//2.2
            gammaArray = null;
            if (scanBoardProp == null)
            {
                return false;
            }
            try
            {
                roughPara = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isC, out isLow, out is24Bit);
                if (roughPara < 10 || roughPara > 40)
                {
                    roughPara = 0x1C;
                }

                if (scanBoardProp.ChipPropey != null && scanBoardProp.ChipPropey is ChipLS9935BExtendProperty)
                {
                    ChipLS9935BExtendProperty p = (ChipLS9935BExtendProperty)(scanBoardProp.ChipPropey as ChipLS9935BExtendProperty).Clone();
                    gammaArray = p.GetNewGammaTable(scanBoardProp.GammaValue / 10.0f,
                        p.GammaStartValue,
                        p.GammaShift,
                        (int)(p.GammaMaxValue * (float)p.MaxBrightness / 100.0f),
                        0
                        );
                    return true;
                }

                int tableLenght = CustomTransform.GetGammaTableLenghtByHDEnableMode(hDEnable);
                gammaArray = new int[tableLenght];
                GammaTableInfo.CountGammaCurve(out gammaArray, roughPara / 10.0, scanBoardProp.GrayDepth, 1.0,
                    isLow, isC, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize, 0, tableLenght);
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Generate gamma failed" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 根据一个scanBoardProperty对象的扩展属性和原来的扩展属性计算新的扩展属性

        /// </summary>
        /// <param name="scanBoardProperty"></param>
        /// <returns></returns>
        public override GigabitSystem.Common.ScanBoardProperty UpDataExtendParam(
            GigabitSystem.Common.ScanBoardProperty scanBoardProperty)
        {
            // The same object is returned unmodified; this chip adds no extended-parameter
            // merging.
            return scanBoardProperty;
        }
        #region privateMethod
        
        /// <summary>
        /// 把OE数据写入文件
        /// </summary>
        /// <param name="fileName">文件路径名</param>
        /// <param name="OEData">需要写入的数据</param>
        /// <returns></returns>
        private bool SaveOEDataToFile(string fileName, byte[] OEData)
        {
            // Null or empty data returns false before any file or directory is touched.
            if ((OEData == null) || (OEData.Length == 0))
            {
                return false;
            }
            System.IO.FileStream fileStream = null;
            try
            {
                // A missing parent directory is created first. A bare file name has an empty
                // directory part, so this step is skipped for it.
                if (!string.IsNullOrEmpty(System.IO.Path.GetDirectoryName(fileName)) && !System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(fileName)))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fileName));
                }
                // FileMode.Create replaces any existing file, so older OE data at this path is
                // overwritten.
                fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);

                fileStream.Write(OEData, 0, OEData.Length);
                return true;
            }
            catch (System.Exception ex)
            {
                // Errors are written to Trace and turned into a false result instead of being
                // thrown.
                System.Diagnostics.Trace.WriteLine(ex.Message);
                return false;
            }
            finally
            {
                // Runs on both success and failure, so the stream is closed on every path that
                // opened it.
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }
        #endregion
    }
}

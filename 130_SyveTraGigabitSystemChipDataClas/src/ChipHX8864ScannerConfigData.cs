/*
 * Supplies HX8864 scan-board configuration: it reports chip type HX8864 and library version 0,
 * tags the board property with driver function code 35, and builds gamma tables into the board
 * property and into temporary gamma files. OE tables, extra data packages and parameter updates
 * are not handled here; those calls return null, false or their input unchanged. The class is
 * exported through MEF as a ChipScannerConfigDataBase.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
// (unused using of SyveTra.GigabitSystem.HardwareFiles dropped: only another chip plug-in, 742, holds that namespace)
// (unused using of SyveTra.GigabitSystem.IFDataClass dropped: no part holds that namespace)

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipHX8864ScannerConfigData : ChipScannerConfigDataBase
    {
        #region 属性
        /// <summary>
        /// 芯片型号
        /// </summary>
        private ChipType _chipType;
        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }
        #endregion

        #region 构造函数

        public ChipHX8864ScannerConfigData()
            : base()
        {
            _chipType = ChipType.HX8864;
        }

        #endregion

        #region 函数
        /// <summary>
        /// 扫描板属性配置扩展
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base configuration runs first, so 35 replaces any driver function the base set;
            // the null check comes after because the base receives the property by ref.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 35;
            }
        }

        /// <summary>
        /// 对数据配置更新
        /// </summary>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same instance without changes.
            return scanBoardProperty;
        }

        /// <summary>
        /// 获取Gamma表和GammaDll文件
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <returns>Gamma表集合</returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammaTalbe = null;
            if (!isSmartMode)
            {
                // In non-smart mode the board is flagged for per-channel gamma before either
                // branch runs.
                scanBoardProp.isSupportMulticolorGamma = true;
                // For GammaValue 255 or 254 the board's existing red, green and blue tables are
                // written to the temp files unchanged, nothing is generated, and the method
                // returns null.
                if (scanBoardProp.GammaValue == 255 || scanBoardProp.GammaValue == 254)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    int[] _reVals;
                    // Otherwise one table is generated with mode value 5 and copied into all three
                    // channels before the files are written; if generation fails, nothing is
                    // copied or written and null is returned.
                    if (GenerateGammaTable(scanBoardProp, (HDEnableMode)5, false, out _reVals, 0))
                    {
                        gammaTalbe = GammaTableInfo.GetGammaTableValue(_reVals);
                        Array.Copy(gammaTalbe, scanBoardProp.RedGammaTable, gammaTalbe.Length);
                        Array.Copy(gammaTalbe, scanBoardProp.GreenGammaTable, gammaTalbe.Length);
                        Array.Copy(gammaTalbe, scanBoardProp.BlueGammaTable, gammaTalbe.Length);

                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                    }
                }
            }
            else
            {
                int[] _reVals;
                // Smart mode does not check GammaValue and generates the table the same way as the
                // non-smart path.
                if (GenerateGammaTable(scanBoardProp, (HDEnableMode)5, false, out _reVals, 0))
                {
                    gammaTalbe = GammaTableInfo.GetGammaTableValue(_reVals);
                }
                Array.Copy(gammaTalbe, scanBoardProp.RedGammaTable, gammaTalbe.Length);
                Array.Copy(gammaTalbe, scanBoardProp.GreenGammaTable, gammaTalbe.Length);
                Array.Copy(gammaTalbe, scanBoardProp.BlueGammaTable, gammaTalbe.Length);

                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }
            // Returns the generated table; the three channel tables hold copies of it, not the
            // same array.
            return gammaTalbe;
        }

        /// <summary>
        /// OE tables are not produced for this chip: this call returns null and
        /// GetOETableCreateFile reports false.
        /// </summary>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }
        /// <summary>
        /// 获取其它数据
        /// </summary>
        /// <returns>其它数据数组</returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// 获取智能模式
        /// </summary>
        /// <param name="isSmartMode">是否智能模式</param>
        /// <returns>智能模式</returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Smart mode selects ECO and anything else selects PM, returned as the enum's byte
            // value.
            if (isSmartMode)
            {
                return (byte)HDEnableMode.ECO;
            }
            else
            {
                return (byte)HDEnableMode.PM;
            }
        }
        #endregion
    }
}

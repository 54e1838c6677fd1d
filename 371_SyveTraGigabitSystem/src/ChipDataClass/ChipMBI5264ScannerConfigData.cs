/*
 * Supplies the MBI5264-specific scan board configuration steps and is exported through MEF as a
 * ChipScannerConfigDataBase. It sets the driver function code on a scan board property. It builds
 * the red, green and blue gamma tables either from a logical gamma value or from tables already on
 * the board. OE table generation and saving go to a new ChipMBI5264OEFile on each call. It adds no
 * extra write packages and no extended parameters.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipFile;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 支持扫描板ChipMBI5264系列数据类
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipMBI5264ScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5264ScannerConfigData()
            : base()
        {
            // Set once at construction, so ChipType always reports MBI5264.
            _chipType = ChipType.MBI5264;
        }

        /// <summary>
        /// 基于具体的驱动芯片，支持扫描板属性配置
        /// </summary>
        /// <param name="scanProperty">扫描板属性</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Only DriverFucntion changes; every other field of the property keeps its value.
            scanProperty.DriverFucntion = 35;
        }

        /// <summary>
        /// 扫描的类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }
        
        /// <summary>
        /// Gamma相关文件创建编辑
        /// </summary>
        /// <returns></returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammaData = null;
            if (!isSmartMode)
            {
                bool isCubing;
                bool isBelieveTable;
                bool isA0_GammaG2;
                byte gammavalue = 28;
                // Overwrites the starting value of 28. The logical value is passed on divided by
                // 10, so 28 would become 2.8.
                gammavalue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isBelieveTable, out isCubing, out isA0_GammaG2);
                // && binds tighter than ||, so calibration alone selects this branch even when the
                // red table is null. Here the existing tables are written out and gammaData stays
                // null, so the method returns null.
                if (isBelieveTable && (scanBoardProp.RedGammaTable != null) || isInCalibration)//是完全相信表
                {
					GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    byte GrayScale = scanBoardProp.GrayDepth;
                    // Each call returns a table, and only the last one, for blue, is kept. All
                    // three calls share the same inputs, so that one table is copied into all
                    // three colour arrays below.
                    gammaData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, (double)(gammavalue / 10f), GrayScale, 1, isCubing, isA0_GammaG2, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    gammaData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, (double)(gammavalue / 10f), GrayScale, 1, isCubing, isA0_GammaG2, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    gammaData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, (double)(gammavalue / 10f), GrayScale, 1, isCubing, isA0_GammaG2, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    // Array.Copy throws if a destination table is null or shorter than gammaData.
                    System.Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
                    System.Array.Copy(gammaData, scanBoardProp.GreenGammaTable, gammaData.Length);
                    System.Array.Copy(gammaData, scanBoardProp.BlueGammaTable, gammaData.Length);
                }
            }
            else
            {
                // Smart mode uses the board's gamma value directly, so 22 becomes 2.2; again the
                // last returned table is copied into all three colours.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10f), true, out gammaData);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10f), true, out gammaData);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10f), true, out gammaData);
                System.Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
                System.Array.Copy(gammaData, scanBoardProp.GreenGammaTable, gammaData.Length);
                System.Array.Copy(gammaData, scanBoardProp.BlueGammaTable, gammaData.Length);
            }

            return gammaData;
        }

        /// <summary>
        /// 取得新的OE配置数据
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <param name="minOE"></param>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            ChipMBI5264OEFile oeFile = new ChipMBI5264OEFile();
            // A new OE file object is made on each call, so nothing carries over between calls.
            return oeFile.GetNewOETableData(scanBoardProp, minOE);
        }

        /// <summary>
        /// OE配置数据另存到文件
        /// </summary>
        /// <param name="oefilename"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            ChipMBI5264OEFile oeFile = new ChipMBI5264OEFile();
            return oeFile.SaveAsOETableFile(oefilename, ref scanBoardProp);
        }

        /// <summary>
        /// 除了四大块数据以外，其他的写入数据包集合
        /// </summary>
        /// <returns></returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Callers receive null, not an empty list.
            return null;
        }
        
        /// <summary>
        /// 获取Smart模式下或者灰度增强模式的命令
        /// </summary>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Returns 1 for smart mode and 0 otherwise; screenType has no effect on the result.
            byte result = 1;
            if (!isSmartMode)
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// 更新扩展参数,换算逻辑参数
        /// </summary>
        /// <returns></returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            //不用添加任何扩展参数，只要将其其余参数储存好就行
            return scanBoardProperty;
        }

    }
}

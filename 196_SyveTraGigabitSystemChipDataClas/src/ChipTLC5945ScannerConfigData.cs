/*
 * Provides the TLC5945 project-maintenance hooks and is exported through MEF as a
 * ChipScannerConfigDataBase. Most of the work is in GetGammaTableCreateFile, which writes three
 * temporary gamma files (red, green, blue). When it builds a table rather than writing existing
 * ones, it copies that same table into all three colour tables of the property.
 * ScanBoardPropertyConfigEx sets the driver function to 35. The OE table hooks return null or
 * false, the extra-packages hook returns null, and UpDataExtendParam returns its input unchanged.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.Files;

    /// <summary>
    /// TLC5945工程维护扫描板硬件属性
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipTLC5945ScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// Set once in the constructor and never changed.
        /// </summary>
        private ChipType _chipType;

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipTLC5945ScannerConfigData()
        {
            this._chipType = ChipType.Chip_TLC5945;
        }

        /// <summary>
        /// 修改TLC5945芯片扫描板属性.
        /// </summary>
        /// <param name="scanProperty"> 扫描板全属性。</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Overwrites any earlier value, such as the 7 that FillScanBdPropDefaultContent
            // writes, with 35.
            scanProperty.DriverFucntion = 35;
        }

        /// <summary>
        /// 获取伽码表文件.
        /// </summary>
        /// <param name="isSmartMode">是否智能模式</param>
        /// <param name="isInCalibration">是否正在校正中</param>
        /// <param name="filename">文件名称</param>
        /// <param name="scanBoardProp">扫描板属性类</param>
        /// <returns>结果   </returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] colGammaTable = null;
            if (!isSmartMode)
            {
                // 常规模式
                bool isLGPhase5;
                bool isGMEPhase;
                bool isGMEPhaseForFan;
                // The starting 28 is overwritten right away by the conversion; the three out flags
                // then pick the branch and are passed to table creation.
                byte gammaValue = 28;
                gammaValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out  isLGPhase5, out isGMEPhase, out isGMEPhaseForFan);

                // When the phase flag is set and a red table exists, or during calibration, the
                // stored per-colour tables are written to file as they are; colGammaTable stays
                // null, so the method returns null.
                if ((isLGPhase5 && null != scanBoardProp.RedGammaTable) || isInCalibration)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    byte grayScale = scanBoardProp.GrayDepth;

                    // Gamma goes in as a tenth of the logical value, so 28 becomes 2.8; all three
                    // calls use the same arguments, and only the last (blue) result is kept in
                    // colGammaTable.
                    colGammaTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, gammaValue / 10f, grayScale, 1.0, isGMEPhase, isGMEPhaseForFan, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    colGammaTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, gammaValue / 10f, grayScale, 1.0, isGMEPhase, isGMEPhaseForFan, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    colGammaTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, gammaValue / 10f, grayScale, 1.0, isGMEPhase, isGMEPhaseForFan, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    // Copies colGammaTable.Length entries, so each colour table must be at least
                    // that long.
                    System.Array.Copy(colGammaTable, scanBoardProp.RedGammaTable, colGammaTable.Length);
                    System.Array.Copy(colGammaTable, scanBoardProp.GreenGammaTable, colGammaTable.Length);
                    System.Array.Copy(colGammaTable, scanBoardProp.BlueGammaTable, colGammaTable.Length);
                }
            }
            else
            {
                // 智能模式
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out colGammaTable);
                // Smart mode uses the raw GammaValue over 10 with no logical conversion; each call
                // replaces colGammaTable through out, so the blue result is copied into all three
                // colours.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out colGammaTable);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out colGammaTable);
                System.Array.Copy(colGammaTable, scanBoardProp.RedGammaTable, colGammaTable.Length);
                System.Array.Copy(colGammaTable, scanBoardProp.GreenGammaTable, colGammaTable.Length);
                System.Array.Copy(colGammaTable, scanBoardProp.BlueGammaTable, colGammaTable.Length);
            }

            // Null from the branch that writes existing tables; otherwise the table that was
            // generated last.
            return colGammaTable;
        }

        /// <summary>
        /// 生成新的OE模式数据的方法
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性类。</param>
        /// <param name="minOE">最小OE</param>
        /// <returns>OE表</returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        /// <summary>
        /// 生成OE配置文件，指定配置文件路径
        /// </summary>
        /// <param name="oefilename">OE配置文件路径</param>
        /// <param name="scanBoardProp">扫描板属性类</param>
        /// <returns>是否成功</returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        /// <summary>
        /// 获取需要发送数据到扫描板中的数据包
        /// </summary>
        /// <returns>需要写入的数据包列表</returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// 获取Smart模式 0:常规模式，1:智能模式
        /// </summary>
        /// <param name="isSmartMode">是否是智能模式</param>
        /// <param name="screenType">屏类型</param>
        /// <returns>
        /// smart模式的值
        /// </returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Gives 1 for smart mode and 0 otherwise; screenType is not read.
            byte smartMode = 1;
            if (!isSmartMode)
            {
                smartMode = 0;
            }

            return smartMode;
        }

        /// <summary>
        /// 更新扫描板扩展参数。
        /// </summary>
        /// <param name="scanBoardProperty">扫描板全属性。</param>
        /// <returns> 扫描板属性</returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // The same instance comes back with no field changed.
            return scanBoardProperty;
        }
    }
}

/*
 * Static configuration for the chip with type code 267, used when building chip-related packages.
 * It fixes the chip type and library version and sets the board's driver function byte after the
 * base configuration. It generates one gamma table and applies it to all three colour channels,
 * writing the tables to temporary files. OE table work is delegated to OEFileCreator.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System;
    using Files;
    using Common;
    using System.Collections.Generic;
    using ChipDataClass.ChipInterface;

    /// <summary>
    /// 静态配置文件配置类，用户与芯片相关的包的创建使用，如：Ts文件，orc文件，单元箱文件，伽玛
    /// </summary>
    public class ChipDP3246CommonScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// Assigned only in the constructor, so ChipType returns the same instance for the object's
        /// lifetime.
        /// </summary>
        private ChipType _chipType;

        #region ChipScannerConfigDataBase 成员
        public override ChipType ChipType
        {
            get { return _chipType; }
        }
        public override byte ChipLibVersion
        {
            get { return 0x00; }
        }
        #endregion

        #region Public Method
        public ChipDP3246CommonScannerConfigData()
        {
            _chipType = new ChipType(267);
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base configuration runs first, and DriverFucntion is then set to 0x40 over
            // whatever the base assigned; the null check comes after the base call.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty!=null)
            {
                scanProperty.DriverFucntion = 0x40;
            }
        }
        /// <summary>
        /// 更新动态数据 “扫描板属性大小” 
        /// </summary>
        /// <param name="scanBoardProperty">扫描板属性</param>
        /// <returns>更新结果</returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the given property unchanged, with no extended parameters to update for this
            // chip.
            return scanBoardProperty;

        }


        #region Overrider
        /// <summary>
        /// 取得GrammaTS传输请求的包
        /// </summary>
        /// <param name="isSmartMode">是否是智能调节模式</param> 
        /// <param name="isInCalibration">是否在校正中</param> 
        /// <param name="filename">文件的名称</param>
        /// <param name="scanBoardProp">扫描板属性</param> 
        /// <returns>GrammaTS的字节数组</returns> 
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammaTableValue = null;

            // There are three paths. Non-smart mode with GammaValue 255 or 254 skips generation
            // and writes the existing tables. Other non-smart values write files only if
            // generation succeeds. Smart mode writes files whether or not generation succeeded.
            if (!isSmartMode)
            {
                if (scanBoardProp.GammaValue != 255 && scanBoardProp.GammaValue != 254)
                {
                    int [] data;

                     // Enum.Parse with the string "5" yields the HDEnableMode member whose numeric
                     // value is 5.
                     if(GenerateGammaTable(scanBoardProp,(HDEnableMode)Enum.Parse(typeof(HDEnableMode),Convert.ToString(5)),false, out data))
                     {
                        gammaTableValue = GammaTableInfo.GetGammaTableValue(data);
                        // One generated table is copied into red, green and blue alike, so each
                        // destination array must be at least gammaTableValue.Length long.
                        Array.Copy(gammaTableValue,scanBoardProp.RedGammaTable ,gammaTableValue.Length);
                        Array.Copy(gammaTableValue,scanBoardProp.GreenGammaTable ,gammaTableValue.Length);
                        Array.Copy(gammaTableValue,scanBoardProp.BlueGammaTable ,gammaTableValue.Length);
                        
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true); 
                     }

                }
                else
                {
                      GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                      GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                      GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true); 
                }
            }
            else
            {
                int [] data;

                if(GenerateGammaTable(scanBoardProp, (HDEnableMode)Enum.Parse(typeof(HDEnableMode),Convert.ToString(5)), false, out data))
                {
                     gammaTableValue = GammaTableInfo.GetGammaTableValue(data);                    
                     Array.Copy(gammaTableValue,scanBoardProp.RedGammaTable ,gammaTableValue.Length);
                     Array.Copy(gammaTableValue,scanBoardProp.GreenGammaTable ,gammaTableValue.Length);
                     Array.Copy(gammaTableValue,scanBoardProp.BlueGammaTable ,gammaTableValue.Length);
                }
                
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true); 
            }
            // Returns null whenever no table was generated, including the 255/254 path where
            // existing tables were written.
            return gammaTableValue;
        }

        /// <summary>
        /// 取得OetableTS传输请求的包
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性</param> 
        /// <param name="minOE">最小OE</param>
        /// <returns>OetableTS的字节数组</returns>
        public override byte[] GetNewOETable( ScanBoardProperty scanBoardProp, int minOE )
        {
            // Table bytes come entirely from OEFileCreator using the given board property and
            // minimum OE.
            byte[] oeTableValue = OEFileCreator.GetNewOETableData( scanBoardProp, minOE );

            return oeTableValue;
        }

        /// <summary>
        /// 通过oe表信息生成.oe文件
        /// </summary>
        /// <param name="oefilename">OE表文件名</param>
        /// <param name="scanBoardProp">扫描板属性</param> 
        /// <returns>生成是否成功</returns>
        public override bool GetOETableCreateFile( string oefilename, ScanBoardProperty scanBoardProp )
        {
            // Writes the OE file through OEFileCreator and returns its success flag.
            return OEFileCreator.SaveAsOETableFile( oefilename, ref scanBoardProp );
    	}

        /// <summary>
        /// 获取扫描板特有的数据传送帧
        /// </summary>
        /// <returns>扫描板特有数据传送帧列表</returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // null表示没有扫描板特有的数据传送帧
            return null;
        }
        /// <summary>
        /// 获取开启智能模式的标记字
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="screenType"></param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Returns 0x01 for smart mode and 0x00 otherwise; screenType does not affect the
            // result.
            if (isSmartMode)
            {
                return 0x01;
            }
            else
            {
                return 0x00;
            }
        }
        #endregion
        #endregion
    }

}

/*
 * Chip-specific scan-board configuration for chip type 290. It reports the type and library
 * version and sets the driver function after the base configuration. It also builds gamma tables:
 * GetGammaTableCreateFile generates one table and copies its bytes into the red, green and blue
 * tables before writing all three temp gamma files. OE table and extra register package overrides
 * return null or false. Smart mode is a plain flag mapping.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;
using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Gamma相关
    /// </summary>
    public class ChipMBI5261ScannerConfigData : ChipScannerConfigDataBase
    {
        #region override func

        private readonly ChipType _chipType;
        public override ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }

        /// <summary>
        /// 扫描板库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            // Library version is reported as 0.
            get { return 0; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5261ScannerConfigData()
            : base()
        {
            // Type code fixed at construction, the same code ChipMBI5261SpecialICData reports.
            _chipType = new ChipType(290);
        }

        /// <summary>
        /// 更新扫描板属性
        /// </summary>
        /// <param name="scanProperty">扫描板属性</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            //调用基类配置
            base.ScanBoardPropertyConfigEx(ref scanProperty);

            // The base configuration runs first, so the driver function value 3 replaces whatever
            // the base set.
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 3;
            }
        }

        /// <summary>
        /// 更新扫描板扩展属性
        /// </summary>
        /// <param name="scanBoardProperty"></param>
        /// <returns></returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // The property is returned unchanged.
            return scanBoardProperty;
        }

        /// <summary>
        /// 根据给定条件产生伽马表数据
        /// </summary>
        /// <param name="isSmartMode">是否为智能模式</param>
        /// <param name="isInCalibration">是否是在校正模式下</param>
        /// <param name="filename">文件名</param>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <returns>伽马表数据</returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammaValue = null;
            // Three paths: non-smart with an ordinary gamma value generates a table, and non-smart
            // with GAP or ZERO writes the existing tables as they are. Smart mode generates a
            // table whatever the gamma value.
            if (!isSmartMode)
            {
                if (scanBoardProp.GammaValue != (int)(ESpecialGammaValue.SPECIAL_GAMMA_GAP) && scanBoardProp.GammaValue != (int)(ESpecialGammaValue.SPECIAL_GAMMA_ZERO))
                {
                    int[] tempGammavalue;
                    bool bRet = GenerateGammaTable(scanBoardProp,
                                               HDEnableMode.HD_GAMMA_WITHOUT_MAINTABLE, out tempGammavalue);
                    // If generation fails here, nothing is copied or written and null is returned.
                    if (bRet)
                    {
                        gammaValue = GammaTableInfo.GetGammaTableValue(tempGammavalue);
                        // Copies gammaValue.Length bytes from the start, so each color table must
                        // be at least that long or Array.Copy throws ArgumentException.
                        Array.Copy(gammaValue, scanBoardProp.RedGammaTable, gammaValue.Length);
                        Array.Copy(gammaValue, scanBoardProp.GreenGammaTable, gammaValue.Length);
                        Array.Copy(gammaValue, scanBoardProp.BlueGammaTable, gammaValue.Length);

                        // Each color goes to its own temp file, all written with the same flag
                        // true.
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                    }
                }
                else
                {
                    //特殊伽马值直接写入现有伽马表
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
            }
            else
            {
                int[] tempGammavalue;
                bool bRet = GenerateGammaTable(scanBoardProp,
                                           HDEnableMode.HD_GAMMA_WITHOUT_MAINTABLE, out tempGammavalue);
                if (bRet)
                {
                    gammaValue = GammaTableInfo.GetGammaTableValue(tempGammavalue);
                }

                Array.Copy(gammaValue, scanBoardProp.RedGammaTable, gammaValue.Length);
                Array.Copy(gammaValue, scanBoardProp.GreenGammaTable, gammaValue.Length);
                Array.Copy(gammaValue, scanBoardProp.BlueGammaTable, gammaValue.Length);

                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }

            // Returns the generated bytes, or null when no table was generated on the non-smart
            // paths.
            return gammaValue;
        }

        /// <summary>
        /// 获取新消隐表
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <param name="minOE"></param>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // Returns null; GetOETableCreateFile returns false and GetOtherSendWriteDataPackages
            // returns null.
            return null;
        }

        /// <summary>
        /// 产生消隐表文件
        /// </summary>
        /// <param name="oefilename"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        /// <summary>
        ///  获取额外发送寄存器
        /// </summary>
        /// <returns></returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// 获取智能模式
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="screenType"></param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // ENABLE unless isSmartMode is false; screenType does not affect the result.
            byte retSmartMode = (byte)EEnableSmartMode.ENABLE;

            if (!isSmartMode)
            {
                retSmartMode = (byte)(EEnableSmartMode.DISABLE);
            }

            return retSmartMode;
        }
        #endregion
    }
}

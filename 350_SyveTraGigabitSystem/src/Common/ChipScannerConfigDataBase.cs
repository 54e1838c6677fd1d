/*
 * Default implementation of IChipScannerConfigData and IChipGammaGenerate for chip classes to
 * derive from. Most members return zero, false, null or their input unchanged, so a derived class
 * overrides only what its chip needs. The one worked path is gamma generation. Both
 * GenerateGammaTable overloads convert the board's gamma value to a logical gamma byte, force it
 * into 10..40, size the output array from the HD-enable mode, and pass the curve computation to
 * GammaTableInfo.CountGammaCurve. They log and return false if that call throws.
 * CNSChipTypeConversion maps old chip type codes to small indices.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 为了方便THP管理所有芯片，所有芯片都继承这个类
    /// </summary>
    public class ChipScannerConfigDataBase : IChipScannerConfigData, IChipGammaGenerate
    {
        /// <summary>
        /// Backing field for GammaType; it starts at the enum's default value until the setter
        /// runs.
        /// </summary>
        private CustomGammaType _gammaType;

        /// <summary>
        /// 芯片的类型
        /// </summary>
        public virtual ChipType ChipType { get; set; } = ChipType.Unknown;

        /// <summary>
        /// The base reports library version 0 and no support for special or two-type gamma; a
        /// derived chip overrides these getters.
        /// </summary>
        public virtual byte ChipLibVersion
        {
            get { return 0; }
        }
        public virtual bool IsSupportSpecialGamma
        {
            get { return false; }
        }

        public virtual bool IsSupportTwoTypeGamma
        {
            get { return false; }
        }

        public virtual CustomGammaType GammaType
        {
            get { return _gammaType; }
            set { _gammaType = value; }
        }

        public virtual Byte[] NewOETable { get; set; }

        #region "方法"
        /// <summary>
        /// 获取当前的SmartMode的值
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="screenType"></param>
        /// <returns></returns>
        public virtual Byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            return 0;
        }

        /// <summary>
        /// 获取OE表文件（可能用到的芯片有ICND2112、SE208等等）
        /// </summary>
        /// <param name="oefilename"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public virtual Boolean GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        /// <summary>
        /// Ignores both arguments and returns whatever was last assigned to NewOETable, which is
        /// null until something sets it.
        /// </summary>
        public virtual Byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return NewOETable;
        }

        public virtual Boolean GetOETableCreateFile(Boolean isSmartMode, string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        public virtual byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            return null;
        }

        /// <summary>
        /// 获取不在上面几个函数写入的数据
        /// </summary>
        /// <returns></returns>
        public virtual List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Null here means no extra packages, so code that iterates the result has to handle
            // null.
            return null;
        }

        /// <summary>
        /// 主要是配置屏体能力和非智能模式下寄存器的默认配置（除了和连接屏体的方式有关）
        /// </summary>
        /// <param name="scanProperty"></param>
        public virtual void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {

        }
        /// <summary>
        /// 更新扩展参数
        /// </summary>
        /// <param name="scanProperty"></param>
        /// <returns></returns>
        public virtual ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty)
        {
            // Returns the argument it received without changing anything.
            return scanProperty;
        }

        /// <summary>
        /// 根据智能/宏控模式下更新扫描板参数（主要是寄存器配置），
        /// 当前主要应用在更改后扫描方式和列(行)电流后
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="scanProperty"></param>
        public virtual void UpdateScanBoardPropertyConfig(bool isSmartMode, ref ScanBoardProperty scanProperty)
        {
        }


        /// <summary>
        /// 生成Gamma表
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <param name="maxGammaY"></param>
        /// <param name="gammaArray"></param>
        /// <returns></returns>
        public virtual bool GenerateGammaTable(ScanBoardProperty scanBoardProp, int maxGammaY, HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray, Object token)
        {
            bool isLogic = false;
            bool isInsert = false;
            bool isCorrect = false;
            byte bGamma = 28;
            // Converts the board's gamma value to a logical byte plus out flags that feed the
            // curve. A result outside 10..40 is replaced by 28, so 45 becomes 28 while 22 is kept.
            bGamma = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isLogic, out isInsert, out isCorrect);
            if (bGamma < 10 || bGamma > 40)
            {
                bGamma = 28;
            }

            // A negative ceiling is raised to 0 before it reaches the curve routine.
            if (maxGammaY < 0)
            {
                maxGammaY = 0;
            }

            int gammaLenght = CustomTransform.GetGammaTableLenghtByHDEnableMode(hDEnable);
            // Allocated before the try so the out parameter is assigned on the catch path too. On
            // failure the caller gets this zero-filled array, or whatever CountGammaCurve had
            // assigned before it threw.
            gammaArray = new int[gammaLenght];

            try
            {
                if (isOpen22Bit)
                {
                    // In 22-bit mode, 24 - 6 = 18 is passed as the gray depth in place of
                    // scanBoardProp.GrayDepth. The exponent is bGamma / 10 computed in float, so
                    // 28 arrives as 2.7999999523 rather than exactly 2.8.
                    GammaTableInfo.CountGammaCurve(out gammaArray, (double)((float)bGamma / 10), 24 - 6
                   , 1d, isInsert, isCorrect, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize, maxGammaY, gammaLenght);
                }
                else
                {
                    GammaTableInfo.CountGammaCurve(out gammaArray, (double)((float)bGamma / 10), scanBoardProp.GrayDepth
                    , 1d, isInsert, isCorrect, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize, maxGammaY, gammaLenght);
                }

                return true;
            }
            catch (Exception err)
            {
                SystemLogCtrl.Error(err.ToString());
                return false;
            }
        }

        public virtual bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray, Object token)
        {
            bool isLogic = false;
            bool isInsert = false;
            bool isCorrect = false;
            byte bGamma = 28;
            bGamma = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isLogic, out isInsert, out isCorrect);
            if (bGamma < 10 || bGamma > 40)
            {
                bGamma = 28;
            }

            int gammaLenght = CustomTransform.GetGammaTableLenghtByHDEnableMode(hDEnable);
            gammaArray = new int[gammaLenght];

            // Unlike the first overload, this one fixes the ceiling itself. In 22-bit mode it uses
            // 18 bits with 0x3FFFF (2^18 − 1 = 262143); otherwise it uses the board's depth with
            // 0xFFFF (65535).
            byte Gammagrays = isOpen22Bit == true ? (byte)18 : scanBoardProp.GrayDepth;
            int maxGammaY = isOpen22Bit == true ? 0x3FFFF : 0xFFFF;
            try
            {
                GammaTableInfo.CountGammaCurve(out gammaArray,
                                               (double)((float)bGamma / 10),
                                               Gammagrays,
                                               1d,
                                               isInsert,
                                               isCorrect,
                                               scanBoardProp.LowGrayQuery,
                                               scanBoardProp.GrayRealize,
                                               maxGammaY,
                                               gammaLenght);
                return true;
            }
            catch (Exception err)
            {
                SystemLogCtrl.Error("Generate gamma failed" + err.ToString());
                return false;
            }
        }


        /// <summary>
        /// The three listed OldChipType members map to 0, 1 and 2 in that order. Any other code
        /// also yields 0, the same result as the first member.
        /// </summary>
        protected int CNSChipTypeConversion(int nParaType)
        {
            int nChipType = 0;
            switch (nParaType)
            {
                case (int)OldChipType.DSD_AGENT_CHIP_ICN2053:
                    nChipType = 0;
                    break;
                case (int)OldChipType.DSD_AGENT_CHIP_MBI5153:
                    nChipType = 1;
                    break;
                case (int)OldChipType.DSD_AGENT_CHIP_ICND2012:
                    nChipType = 2;
                    break;

                default:    //默认是2053、5153、2012验证
                    nChipType = 0;
                    break;
            }

            return nChipType;
        }

        #endregion
    }
}

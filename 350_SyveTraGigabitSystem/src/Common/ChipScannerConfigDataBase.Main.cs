/*
 * Default chip-specific behaviour for scan board configuration: gamma and OE table generation,
 * smart-mode selection, extra write packages, scan board property updates and a mapping from old
 * chip type codes. Most members are virtual stubs that return false, null, 0 or their input
 * unchanged, so a derived chip class supplies real behaviour by overriding them. The four
 * GenerateGammaTable overloads follow one path. Each converts the board's gamma value to a logical
 * gamma, falls back to 28 outside 10 to 40, sizes the table from the HD enable mode, then fills it
 * through GammaTableInfo.CountGammaCurve. If that call throws, they return false.
 * GenerateTBSGammaTable instead fills a Gamma.GammaParameter and calls Gamma.GainGammaTable.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Gamma = SyveTra.Common.Gamma;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 扫描板属性各芯家类基类 IChipScannerConfigData, IChipGammaGenerate
    /// </summary>
    public partial class ChipScannerConfigDataBase : IChipScannerConfigData, IChipGammaGenerate
    {
        /// <summary>
        /// 芯片类型
        /// </summary>
        private ChipType _chipType = ChipType.Unknown;
        public virtual ChipType ChipType
        {
            // Unknown marks a chip type that neither a derived class nor the plug-in loader set.
            get { return _chipType; }
            set { _chipType = value; }
        }
        /// <summary>
        /// The base reports library version 0x00 from a getter with no backing field, so a
        /// different version needs an override.
        /// </summary>
        public virtual byte ChipLibVersion
        {
            get { return 0x00; }
        }

        /// <summary>
        /// Both capability flags return a fixed false unless a derived class overrides them.
        /// </summary>
        public virtual bool IsSupportSpecialGamma
        {
            get { return false;}
        }

        public virtual bool IsSupportTwoTypeGamma
        {
            get { return false; }
        }

        /// <summary>
        /// GammaType starts as CustomGamma, and its setter stores any value without checking it.
        /// </summary>
        private CustomGammaType _gammaType = CustomGammaType.CustomGamma;
        /// <summary>
        /// Gamma类型
        /// </summary>
        public virtual CustomGammaType GammaType 
        { 
            get
            {
                return _gammaType;
            } 
            set
            {
                _gammaType = value;
            }
        }        

        /// <summary>
        /// 生成OETable
        /// </summary>
        public virtual bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // Both GetOETableCreateFile overloads return false without writing the named file.
            return false;
        }

        public virtual byte[] NewOETable { get; set; }

        /// <summary>
        /// Ignores scanBoardProp and minOE and returns whatever was last assigned to NewOETable,
        /// which is null until something sets it.
        /// </summary>
        public virtual byte[] GetNewOETable(ScanBoardProperty scanBoardProp,int minOE)
        {
            return NewOETable;
        }

        /// <summary>
        /// 获取智能模式
        /// </summary>
        public virtual byte GetSmartMode(bool isSmartMode,ScreenDriveType screenType)
        {
            // The default smart mode is 0 whatever the flag and drive type are.
            return 0;
        }

        public virtual bool GetOETableCreateFile(bool isSmartMode, string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        /// <summary>
        /// 生成Gamma , 自定义 G2.2/Gord Gamma 或 机芯专用Gamma
        /// </summary>
        public virtual byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            // Returns null by default, so no gamma table or file is produced unless a derived
            // class overrides this.
            return null;
        }



        /// <summary>
        /// 其它发送节点
        /// </summary>
        public virtual List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Returns null rather than an empty list by default.
            return null;
        }

        /// <summary>
        /// 重绘实施，更新芯片扩展属性
        /// </summary>
        public virtual void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
        }

        /// <summary>
        /// 更新芯片扩展模式
        /// </summary>
        public virtual ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty)
        {
            // Hands back the same ScanBoardProperty it received, unchanged.
            return scanProperty;
        }

        /// <summary>
        /// 写扫描板属性时候，扫描板属性有时候需要更新
        /// </summary>
        public virtual void UpdateScanBoardPropertyConfig(bool isSmartMode, ref ScanBoardProperty scanProperty)
        {
        }

        /// <summary>
        /// 生成Gamma
        /// </summary>
        public virtual bool GenerateGammaTable(ScanBoardProperty scanBoardProp, int maxGammaY, HDEnableMode hDEnable, out int[] gammaArray, object token)
        {
            bool isLowlightycwz = false;
            bool isLowlightcwz = false;
            //以下四行与生成Test Data Gamma保持一样
            bool isLowlight = false;
            byte gamma = 28;
            // The 28 assigned just above is overwritten here, and the range check below supplies
            // the fallback. For example, a converted value of 22 passes and becomes a curve gamma
            // of 2.2 through gamma / 10f, while 45 or 5 is replaced by 28, giving 2.8.
            gamma = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isLowlight, out isLowlightcwz, out isLowlightycwz);
            if (gamma < 10 || gamma > 40)
            {
                gamma = 28; //默认值
            }
            // A negative ceiling is raised to 0 before it reaches CountGammaCurve; zero and
            // positive values pass unchanged.
            if (maxGammaY < 0)
            {
                maxGammaY = 0;
            }

            int gammaTableLengh = CustomTransform.GetGammaTableLenghtByHDEnableMode(hDEnable);
            // Allocating before the try gives the out parameter an array of the table length on
            // the catch path, which returns false.
            gammaArray = new int[gammaTableLengh];
            try
            {
                // Passes 1 as the fourth argument together with the board's GrayDepth,
                // LowGrayQuery and GrayRealize. Any exception is written to debug output and
                // turned into a false result instead of propagating.
                GammaTableInfo.CountGammaCurve(out gammaArray, (double)(gamma / 10f), scanBoardProp.GrayDepth, 1,
                    isLowlightcwz,
                    isLowlightycwz,
                    scanBoardProp.LowGrayQuery,
                    scanBoardProp.GrayRealize, maxGammaY, gammaTableLengh);
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Generate gamma failed" + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 生成Gamma 老芯腿使用 12bit
        /// </summary>
        public virtual bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable, out int[] gammaArray)
        {
            bool isLowlightycwz = false;
            bool isLowlightcwz = false;
            //以下四行与生成Test Data Gamma保持一样
            bool isLowlight = false;
            byte gamma = 28;
            gamma = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isLowlight, out isLowlightcwz, out isLowlightycwz);
            if (gamma < 10 || gamma > 40)
            {
                gamma = 28; //默认值
            }

            int gammaTableLengh = CustomTransform.GetGammaTableLenghtByHDEnableMode(hDEnable);
            gammaArray = new int[gammaTableLengh];
            try
            {
                // Same as the first overload, except the ceiling is fixed at 65535 instead of a
                // caller-supplied maxGammaY, and there is no negative check because nothing is
                // passed in.
                GammaTableInfo.CountGammaCurve(out gammaArray, (double)(gamma / 10f), scanBoardProp.GrayDepth, 1,
                    isLowlightcwz,
                    isLowlightycwz,
                    scanBoardProp.LowGrayQuery,
                    scanBoardProp.GrayRealize, 65535, gammaTableLengh);
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Generate gamma failed" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 生成Gamma
        /// </summary>
        public virtual bool GenerateGammaTable(ScanBoardProperty scanBoardProp, int maxGammaY, HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray, object token)
        {
            bool isLowlightycwz = false;
            bool isLowlightcwz = false;
            //以下四行与生成Test Data Gamma保持一样
            bool isLowlight = false;
            byte gamma = 28;
            gamma = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isLowlight, out isLowlightcwz, out isLowlightycwz);
            if (gamma < 10 || gamma > 40)
            {
                gamma = 28; //默认值
            }
            if (maxGammaY < 0)
            {
                maxGammaY = 0;
            }

            int gammaTableLengh = CustomTransform.GetGammaTableLenghtByHDEnableMode(hDEnable);

            gammaArray = new int[gammaTableLengh];
            try
            {
                //处理22bit属性，刷新模式，显示深度需要刷新成2bit 20220509
                if (isOpen22Bit)
                {
                    // With 22-bit mode on, the gray depth passed is 18 instead of
                    // scanBoardProp.GrayDepth. The caller's maxGammaY, already clamped at 0, is
                    // used in both branches.
                    GammaTableInfo.CountGammaCurve(out gammaArray, (double)(gamma / 10f), 18, 1,
                   isLowlightcwz,
                   isLowlightycwz,
                   scanBoardProp.LowGrayQuery,
                   scanBoardProp.GrayRealize, maxGammaY, gammaTableLengh);
                }
                else
                {
                    GammaTableInfo.CountGammaCurve(out gammaArray, (double)(gamma / 10f), scanBoardProp.GrayDepth, 1,
                   isLowlightcwz,
                   isLowlightycwz,
                   scanBoardProp.LowGrayQuery,
                   scanBoardProp.GrayRealize, maxGammaY, gammaTableLengh);
                }      
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Generate gamma failed" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 生成Gamma 老机芯留着已后用
        /// </summary>
        public virtual bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray, object token)
        {
            bool isLowlightycwz = false;
            bool isLowlightcwz = false;
            //以下四行与生成Test Data Gamma保持一样
            bool isLowlight = false;
            byte gamma = 28;
            gamma = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isLowlight, out isLowlightcwz, out isLowlightycwz);
            if (gamma < 10 || gamma > 40)
            {
                gamma = 28; //默认值
            }

            int gammaTableLengh = CustomTransform.GetGammaTableLenghtByHDEnableMode(hDEnable);

            gammaArray = new int[gammaTableLengh];
            // isOpen22Bit chooses both the depth and the ceiling. False gives the board's
            // GrayDepth with 65535 (2^16 − 1), and true gives 18 with 262143 (2^18 − 1).
            int graydepth = isOpen22Bit == false ? scanBoardProp.GrayDepth : 18;
            int graymaxValue = isOpen22Bit == false ? 65535 : 262143;
            try
            {            
                GammaTableInfo.CountGammaCurve(out gammaArray, (double)(gamma / 10f), graydepth, 1,
               isLowlightcwz,
               isLowlightycwz,
               scanBoardProp.LowGrayQuery,
               scanBoardProp.GrayRealize, graymaxValue, gammaTableLengh);
            
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Generate gamma failed" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 芯片类型重新映射 CNS 老版使用
        /// </summary>
        protected int CNSChipTypeConversion(int nParaType)
        {
            int newType = 0;
            // The int is cast straight to OldChipType, so any value, including one that matches no
            // member, reaches the switch.
            OldChipType oldType = (OldChipType)(nParaType);
            switch (oldType)
            {
                case OldChipType.CS9800: newType = (int)SyveTra.ChipToolChainDIP.Common.ChipType.CS9800; break;
                case OldChipType.CS9813: newType = (int)SyveTra.ChipToolChainDIP.Common.ChipType.CS9813; break;
                case OldChipType.CS9828: newType = (int)SyveTra.ChipToolChainDIP.Common.ChipType.CS9828; break;
                // Any code other than the three listed falls back to CS9800, so an unrecognised or
                // negative nParaType still yields a defined new type. For example, an int equal to
                // OldChipType.CS9813 becomes the ChipToolChainDIP CS9813 value.
                default: newType = (int)SyveTra.ChipToolChainDIP.Common.ChipType.CS9800; break; //卡默认值 
            }
            return newType;
        }

        /// <summary>
        /// ACCEL去调试
        /// </summary>
        public virtual bool GenerateTBSGammaTable(ScanBoardProperty scanBoardProp, int graydepth,
            int videoSource, int maxgamma, ChipEffectiveType EffectiveType, out int[] gammaArray)
        {
            
            // newusedata is always 0 here. The bit-depth condition below therefore reduces to
            // "22-bit mode off and effective type other than CCS53KSTBS", and
            // new_data_path_process is always set to 0.
            int newusedata = 0; // 暂时不考虑处理方式

            {
                Gamma.GainGammaTable gg = new Gamma.GainGammaTable();
                Gamma.GammaParameter dc;
                dc = new Gamma.GammaParameter();

                // GammaValue is divided by 10 directly, without the RealGammaToLogicalGamma
                // conversion or the 10-to-40 range check used by GenerateGammaTable; a value of 22
                // gives 2.2.
                dc.gamma = scanBoardProp.GammaValue / 10.0f;
                dc.input_source_bit = videoSource; //VIDEO_BIT
                dc.panel_bit_depth = scanBoardProp.Enable22BitModel ? 18 : scanBoardProp.GrayDepth;  //默认12bit，但如果FormParam.g_GrayDepth=12bit会有色彩不均匀的问题
                // Depth selection: with 22-bit mode on the depth is 18. With it off and type
                // CCS53KSTBS, scanBoardProp.GrayDepth is kept. With it off and any other type, the
                // graydepth argument replaces it.
                if (newusedata == 0 && scanBoardProp.Enable22BitModel == false && EffectiveType != ChipEffectiveType.CCS53KSTBS)
                {
                    dc.panel_bit_depth = graydepth;
                }
                // The data path depth always mirrors the chosen panel depth, while lumratio,
                // lowgray_set and low_effect are fixed constants.
                dc.data_path_bit_depth = dc.panel_bit_depth;
                dc.lumratio = 1.0;
                dc.lowgray_set = 0.0625;
                dc.gamma_max = maxgamma;
                // precision_gray follows the same 22-bit switch as the panel depth: 1 when on, 0
                // when off.
                dc.precision_gray = scanBoardProp.Enable22BitModel ? 1 : 0; // 1：2位小数处理
                dc.low_effect = 1;                                          //1：请开启芯片低灰优化功能。0：请关闭芯片低灰优化功能。
                dc.new_data_path_process = newusedata;

                // The result of GetGammaTable is returned directly. Unlike GenerateGammaTable
                // there is no try/catch here, so an exception from the gamma library reaches the
                // caller.
                bool ret = gg.GetGammaTable(out gammaArray, ref dc);

                return ret;
            }

        }
    }
}

/*
 * Supplies CNS7253-specific configuration data and is exported through MEF as a
 * ChipScannerConfigDataBase. It reports the chip type, maps the smart-mode flag to a byte, and
 * copies scan type and sub-field count into the chip's extended property. OE tables are delegated
 * to ChipCNS7253OEFile, and gamma tables are built through the native GeneratedGammaCurve export
 * of CKSCNSCamma.dll. GetGammaTableCreateFile is the entry point for gamma. It either writes the
 * board's existing red, green and blue tables to temporary files, or generates one curve, copies
 * it into all three tables and writes those. The curve depends on RefNumPerVs already being set on
 * the property.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipFile;
using System.ComponentModel.Composition;
using System.Runtime.InteropServices;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CNS7253配置数据
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipCNS7253ScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;
        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public ChipCNS7253ScannerConfigData()
        {
            _chipType = ChipType.Chip_CNS7253;
        }

        /// <summary>
        /// 扫描板配置
        /// </summary>
        /// <param name="scanProperty"></param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            //非super扫描时，参考点数目为1，
            //扫描是super时，参考点Ref1_if_Super1
            base.ScanBoardPropertyConfigEx(ref scanProperty);
        }



        //CNS模组库
        [DllImport("CKSCNSCamma.dll", EntryPoint = "GeneratedGammaCurve", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int GeneratedGammaCurve(int[] nGammaOutput, double dbExponent, int nRef, int nLightRate, int nParaType);

        /// <summary>
        /// 重写伽玛，更新索引表(IC-Play 智能模式)
        /// </summary>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            // This stays null when the existing tables are written or when generation fails. A
            // null return therefore does not mean that no file was written.
            byte[] NewGammaData = null;

            bool isExit, isExitRedCorGamma, isExitBlueCorGamma;

            byte GammaY = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isExit
                                                                                           ,out isExitRedCorGamma
                                                                                           ,out isExitBlueCorGamma);

            int[] gArray;
            // The existing red, green and blue tables are written as they stand in two cases: when
            // RealGammaToLogicalGamma sets isExit and a red table is present, or during
            // calibration. Nothing new is generated in either case.
            if ((isExit && scanBoardProp.RedGammaTable != null) || isInCalibration)
            {
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable,true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable,true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable,true);
            }
            else if (GenerateGammaTable(scanBoardProp, HDEnableMode.ENABLE_255, false, out gArray, 0))
            {
                // The int curve from the generator is converted to bytes by GammaTableInfo. The
                // same bytes then go to all three colour channels.
                NewGammaData = GammaTableInfo.GetGammaTableValue(gArray);

                // Copies into the existing arrays, allocating any table that is null; an existing
                // table must be at least as long as NewGammaData.
                if (scanBoardProp.RedGammaTable == null)
                    scanBoardProp.RedGammaTable = new byte[NewGammaData.Length];
                if (scanBoardProp.GreenGammaTable == null)
                    scanBoardProp.GreenGammaTable = new byte[NewGammaData.Length];
                if (scanBoardProp.BlueGammaTable == null)
                    scanBoardProp.BlueGammaTable = new byte[NewGammaData.Length];
                Array.Copy(NewGammaData, scanBoardProp.RedGammaTable, NewGammaData.Length);
                Array.Copy(NewGammaData, scanBoardProp.GreenGammaTable, NewGammaData.Length);
                Array.Copy(NewGammaData, scanBoardProp.BlueGammaTable, NewGammaData.Length);

                // The three temporary files are written only after all three arrays have been
                // filled. Each file therefore holds the same curve.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable,true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable,true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable,true);
            }

            return NewGammaData;
        }

        /// <summary>
        /// 重写最小OE索引表
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // A new ChipCNS7253OEFile is created on each call, and no OE state is kept in this
            // class.
            ChipCNS7253OEFile chipOeFile = new ChipCNS7253OEFile();
            return chipOeFile.GetNewOETableData(scanBoardProp, minOE);
        }

        /// <summary>
        /// 重写最小OE索引表，文件创建
        /// </summary>
        /// <param name="oefilename"></param>
        /// <param name="scanBoardProp"></param>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            ChipCNS7253OEFile chipOeFile = new ChipCNS7253OEFile();
            return chipOeFile.SaveAsOETableFile(oefilename, ref scanBoardProp);
        }

        /// <summary>
        /// 获取其它需要发送的写入命令
        /// </summary>
        /// <returns>重写返回的值，新芯片表使用，此处不需要增加命令，</returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Callers receive null rather than an empty list.
            return null;
        }

        /// <summary>
        /// 获取配置数据包中的智能模式
        /// </summary>
        /// <param name="isSmartMode">默认的bool型的智能模式</param>
        /// <param name="screenType">屏类型</param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Smart mode maps to 2 and any other case to 0. The screenType argument does not
            // affect the result.
            if (isSmartMode)
            {
                return 2;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 更新扩展参数 
        /// </summary>
        /// <param name="scanProperty"></param>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty)
        {
            // The as-cast gives null for any other property type. The update then runs only when
            // the driver chip is CNS7253 and the extended property has the matching type.
            ChipCNS7253RGBVExtendProperty extendpro = scanProperty.ChipPropey as ChipCNS7253RGBVExtendProperty;
            if (scanProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_CNS7253)
            {
                if (extendpro != null)
                {
                    extendpro.ScanType = (byte)scanProperty.StandardLedModuleProp.ScanType;
                    // The byte cast keeps only the low 8 bits of SubFields. The same value goes to
                    // the R, G and B entries.
                    extendpro.CNS7253_R.PartNumPerRefValue = (byte)scanProperty.SubFields;
                    extendpro.CNS7253_G.PartNumPerRefValue = (byte)scanProperty.SubFields;
                    extendpro.CNS7253_B.PartNumPerRefValue = (byte)scanProperty.SubFields;
                }
            }
            // The same object is returned, changed in place.
            return scanProperty;
        }

        /// <summary>
        /// 重写生成伽玛表
        /// </summary>
        /// <param name="scanBoardProp">配置包</param>
        /// <param name="maxGammaY">灰度最大值</param>
        /// <param name="hDEnable">支持HD模式</param>
        /// <param name="isOpen22Bit">启用22位增强选项</param>
        /// <param name="gammaArray">层叠后数据</param>
        /// <param name="token">光敏每通道亮度值[若没有光敏此参数为null 反之不是null]</param>
        /// <returns>层叠状态</returns>
        public override bool GenerateGammaTable(ScanBoardProperty scanBoardProp, int maxGammaY, HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray, object token)
        {
            //生成真实伽玛表
            int length = CustomTransform.GetGammaTableLenghtByHDEnableMode(hDEnable);//伽玛表长度
            // The array is allocated before the null check, so the out parameter holds an array of
            // the mode's length on every return path, including false.
            gammaArray = new int[length];
            if (scanBoardProp == null)
                return false;
            byte gammaVal = scanBoardProp.GammaValue;
            // A gamma value outside 10 to 40 is replaced by 28. The value is passed in tenths, so
            // 22 becomes 2.2.
            if (gammaVal < 10 || gammaVal > 40)
                gammaVal = 28;//默认值
            // For example, 4 references per field give nRef = 240.
            int nRef = scanBoardProp.RefNumPerVs * 60;
            int paraType = CNSChipTypeConversion((int)scanBoardProp.StandardLedModuleProp.DriverChipType);
            try
            {
                // The int array is blittable and pinned during the call, so the native function
                // fills gammaArray in place. A negative native result gives false. So does any
                // exception, such as a DllNotFoundException or EntryPointNotFoundException when
                // the library or its export cannot be loaded.
                if (GeneratedGammaCurve(gammaArray, gammaVal / 10f, nRef, scanBoardProp.Brightness, paraType) < 0)//参数准备
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 重写生成伽玛表
        /// </summary>
        /// <param name="scanBoardProp">配置包</param>
        /// <param name="hDEnable">支持HD模式</param>
        /// <param name="isOpen22Bit">启用22位增强选项</param>
        /// <param name="gammaArray">层叠后数据</param>
        /// <param name="token">光敏每通道亮度值[若没有光敏此参数为null 反之不是null]</param>
        /// <returns>层叠状态</returns>
        public override bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray, object token)
        {
            // Passes 65535 as the maximum, and forces isOpen22Bit to false and the token to 0
            // whatever the caller supplied. GetGammaTableCreateFile uses this overload with
            // ENABLE_255.
            return GenerateGammaTable(scanBoardProp, 65535, hDEnable, false, out gammaArray, 0);
        }

        }
}

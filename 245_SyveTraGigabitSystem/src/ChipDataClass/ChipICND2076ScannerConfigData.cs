/*
 * Supplies ICND2076-specific scan board configuration and is exported through MEF as a
 * ChipScannerConfigDataBase. After the base configuration it sets the driver-function byte and
 * keeps the extended chip property's ScanCount in step with the module scan type. It builds the
 * gamma table through the base class's GenerateGammaTable overload with a fixed 65535 and writes
 * the table to the temporary gamma file. OE table work goes to a new ChipICND2076OEFile, and smart
 * mode is reported to data packages as 2, otherwise 0.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.Runtime.InteropServices;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ChipFile;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipICND2076ScannerConfigData : ChipScannerConfigDataBase
    {
        #region 成员
        /// <summary>
        /// Set only by the constructor, so ChipType always reports ICND2076.
        /// </summary>
        ChipType _chipType;

        //GAMMA集成库
        [DllImport("IcnGamma.dll", EntryPoint = "GammaV2_Variable_BitWidth_Exponent", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe System.Int32 GammaV2_Variable_BitWidth_Exponent(Int32* GammaOutput, Int32 nIputBitWidth,
            Int32 nGroupNumber, Int32 nWidthTotal, bool bIs18Bit, double dbExponent);

        #endregion

        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public ChipICND2076ScannerConfigData()
        {
            _chipType = ChipType.ICND2076;
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Base settings are applied first, and then the driver-function byte is set to the
            // same 35 that ChipICND2076Info.DriverFunction returns.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            //icn2076驱动功能字节：0-亮度可调节；1-RGB子场消影；2-RGB刷新率可微调；3-RGB有效模式配置
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 35;   //00100011
            }
        }
        
        /// <summary>
        /// 更新扩展参数
        /// </summary>
        /// <param name="scanBoardProperty">扫描板属性</param>
        /// <returns>扫描板属性</returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            if (scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.ICND2076)
            {
                ChipICND2076RGBVExtendProperty chip = scanBoardProperty.ChipPropey as ChipICND2076RGBVExtendProperty;
                // The module's scan type value is narrowed to a byte and stored as the chip
                // property's scan count.
                chip.ScanCount = (byte)scanBoardProperty.StandardLedModuleProp.ScanType;
            }
            return scanBoardProperty;
        }

        /// <summary>
        /// 得到当前GAMMA表的二进制数组
        /// </summary>
        /// <param name="isSmartMode">是否智能模式</param>
        /// <param name="isInCalibration">是否校正中</param>
        /// <param name="filename">GAMMA文件名</param>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <returns>二进制数组</returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration,  string filename,ScanBoardProperty scanBoardProp)
        {
            byte[] gammaTable = null;
            // 不是智能模式下
            if (!isSmartMode)
            {
                // Outside smart mode a GammaValue of 255 skips generation: the board's existing
                // RedGammaTable is written to the temporary file and null is returned.
                if (scanBoardProp.GammaValue != 255)
                {
                    int[] gammaTableArray ;
                    // The generated int table is turned into bytes, copied into the start of
                    // RedGammaTable and written to the temporary gamma file, so RedGammaTable must
                    // be at least as long as the byte table.
                    if (GenerateGammaTable(scanBoardProp,HDEnableMode.ICND2076, false,out gammaTableArray, 0))
                    {
                        gammaTable = GammaTableInfo.GetGammaTableValue(gammaTableArray);
                    }
                    Array.Copy(gammaTable, scanBoardProp.RedGammaTable, gammaTable.Length);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                }
                else
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                }
            }
            else
            {
                int[] gammaTableArray;
                // Smart mode always regenerates the table, whatever GammaValue holds.
                if (GenerateGammaTable(scanBoardProp,HDEnableMode.ICND2076,false,out gammaTableArray, 0))
                {
                    gammaTable = GammaTableInfo.GetGammaTableValue(gammaTableArray);
                }
                Array.Copy(gammaTable, scanBoardProp.RedGammaTable, gammaTable.Length);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
            } 
            // Returns the newly built bytes, which match the start of RedGammaTable.
            return gammaTable;  
        }

        /// <summary>
        /// 获取根据傅里叶变换计算后的OE表
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <param name="minOE"></param>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // A new ChipICND2076OEFile is created on each call, so no OE state is kept between
            // calls.
            ChipICND2076OEFile oeFile = new ChipICND2076OEFile();
            return oeFile.GetNewOETableData(scanBoardProp, minOE);
        }

        /// <summary>
        /// IOE函数重写
        /// </summary>
        /// <param name="oefilename"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            ChipICND2076OEFile oeFile = new ChipICND2076OEFile();
            // The ref here refers to this method's own parameter, so a replacement made by the OE
            // file does not reach the caller's variable.
            return oeFile.SaveAsOETableFile(oefilename, ref scanBoardProp);
        }

        /// <summary>
        /// WriteSendWriteDataPackages里，发送完毕包连接灰度数据
        /// </summary>
        /// <returns>返回SendWriteDataPackages队列</returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Callers get null here, not an empty list.
            return null;
        }

        /// <summary>
        /// WriteSendWriteDataPackages里，数据包混合数据项赋值
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="screenType"></param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // The screen type does not affect the result.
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
        /// 生成GAMMATABLE表（旧函数封装）
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <param name="hDEnable">高灰模式</param>
        /// <param name="isOpen22Bit">是否22位</param>
        /// <param name="gammaArray">gamma表</param>
        /// <param name="token"></param>
        /// <returns></returns>
        public override bool GenerateGammaTable(ScanBoardProperty scanBoardProp,HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray, object token)
        {
            // Passes a fixed 65535 and uses false and 0 in place of isOpen22Bit and token, so
            // those two arguments have no effect here.
            return GenerateGammaTable(scanBoardProp,65535, hDEnable,false,out gammaArray, 0);
        }
    }
}

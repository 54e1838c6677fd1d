/*
 * Supplies ICN2152-specific data to the chip framework through overrides of two base classes. The
 * special-IC class reports the chip type and returns three fixed hexadecimal RAM strings. The
 * scanner-config class adjusts the base scan-board configuration and maps the smart-mode flag. It
 * also builds a gamma table through the base generator, copies it into the red, green and blue
 * tables and writes those three tables to temporary files. Its OE tables are fixed: the first 16
 * entries step down from 0xF0 and the rest stay zero.
 */
using System;
using System.Runtime.InteropServices;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using static SyveTra.GigabitSystem.Common.ChipType;
using SyveTra.GigabitSystem.Files;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2152SpecialICData : ChipSpecialICDataBase
    {
        public override ChipType ChipType
        {
            get
            {
                // A new ChipType is built on every read.
                return new ChipType(ICType.ChipICND2152);
            }
        }

        #region ICN2152disable
        public override string RamAStr
        {
            get
            {
                // A new string is built from a fixed literal on every read; RamBStr and RamDStr
                // work the same way.
                string ramA = "";

                ramA +=
                 "01808010069D16780180802007101C440180803A40E1C28501808040020508540180904100840085000022420000040600068443000004040180808E01841050018090810084008500002282000004060001848300000404000080BF00000408";

                return ramA;
            }
        }

        public override string RamBStr
        {
            get
            {
                string ramB = "";

                ramB +=
                "00008010018B105000008020020706600A008031020746070800A222020706060800C424020706040800805F02070604";

                return ramB;
            }
        }

        public override string RamDStr
        {
            get
            {

                string ramD = "";

                ramD +=
                "01808010069D347801850610019324500180803007101C44018080458309008501808050018402500000806D00000C18002302400000020401808080070F107C0180809582880085018080A583090085018080B001840250000080C000000408040080D200000306000206DD00001028040082F6000003870000A4D3000004880180811007101CC40180812582880085018081358309008501808145840B00850000814F00000A14";

                return ramD;
            }
        }

        #endregion
    }

    
    public class ChipICND2152ScannerConfigData : ChipScannerConfigDataBase
    {
        private readonly ChipType _chipType;

        /// <summary>
        /// Native entry point in IcnGamma.dll, using cdecl and ANSI marshaling; its output is a raw
        /// int pointer, so a call needs an unsafe context and a pinned buffer.
        /// </summary>
        [DllImport("IcnGamma.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        unsafe private static extern int GammaV3_Variable_BitWidth_Exponent(int* GammaOutput, int nIputBitWidth, int nGroupNumber, int nWidthTotal, bool bIs18Bit, double dbExponent);

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        /// <summary>
        /// 芯片Lib 库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        public ChipICND2152ScannerConfigData()
        {
            // Fixed at construction; ChipType returns this same instance on every read.
            _chipType = new ChipType(ICType.ChipICND2152);
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base configuration runs before the null check; afterwards DriverFucntion is
            // cleared.
            base.ScanBoardPropertyConfigEx(ref scanProperty);

            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 0;
            }
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Only isSmartMode decides the result; screenType has no effect.
            if (isSmartMode)
                return 1;
            return 0;
        }


        /// <summary>
        /// 通过Gamma计算器计算Gamma值并创建Gamma table文件，并返回Gamma值
        /// </summary>
        /// <returns></returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename,
            ScanBoardProperty scanBoardProp)
        {
            byte[] gamaTable = null;
            // Set before the gamma-value check, so it is on even when no table is generated.
            scanBoardProp.isSupportMulticolorGamma = true;
            // GammaValue 255 and 254 skip generation, so null is returned and the board's existing
            // RGB tables are written as they are.
            if (scanBoardProp.GammaValue != 255 && scanBoardProp.GammaValue != 254)
            {
                int[] gammaArray;
                bool isGenerate = GenerateGammaTable(scanBoardProp,HDEnableMode.GammaMode24Bit, false,
                    out gammaArray, 0);

                if (isGenerate)
                {
                    gamaTable = GammaTableInfo.GetGammaTableValue(gammaArray);
                }
                //创建色坐标Gamma时会单独调用本方法，需要对RGB三组Gamma赋值,不然创建Gamma文件时为空，默认创建unit文件
                if (gamaTable != null)
                {
                    // Array.Copy throws if a destination table is null or shorter than gamaTable.
                    Array.Copy(gamaTable, scanBoardProp.RedGammaTable, gamaTable.Length); 
                    Array.Copy(gamaTable, scanBoardProp.GreenGammaTable, gamaTable.Length);
                    Array.Copy(gamaTable, scanBoardProp.BlueGammaTable, gamaTable.Length);
                }
            }
            // All three tables go to the fixed ConstValue temp paths on every call, whether or not
            // a new table was produced.
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable,true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable,true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable,true);
  
            return gamaTable;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // The result depends only on the fixed table from GetOETableData and on the save to
            // ConstValue.TEMP_OE_FILE.
            return OEFileCreator.SaveOETableDataToFile(ConstValue.TEMP_OE_FILE, GetOETableData());
        }

        private UInt16[] GetOETableData()
        {
            UInt16[] data = new UInt16[512];
            // Only the first 16 of the 512 entries are set: i = 0 gives 0xF0 (240) and i = 15
            // gives 0.
            for (int i = 0; i < 16; i++)
            {
                data[i] = (byte)(0xF0 - i*16);
            }
            return data;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            var OETable = new Byte[1024];
            // Same 16-step pattern as GetOETableData, in a 1024-byte array whose other entries
            // stay 0.
            for (int i = 0; i < 16; i++)
            {
                OETable[i] = (byte)(0xF0 - i*16);
            }
            return OETable;
        }


        public override bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray, object token)
        {
            // Delegates to the six-argument overload with 65535, passing false and 0 in place of
            // isOpen22Bit and token.
            bool ret = GenerateGammaTable(scanBoardProp, 65535, hDEnable, false, out gammaArray, 0);
            return ret;
        }

    }
}

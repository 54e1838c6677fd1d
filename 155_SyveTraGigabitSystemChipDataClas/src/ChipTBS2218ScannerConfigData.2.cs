/*
 * Supplies TBS2218-specific configuration: it fixes the chip type, stamps driver function 3 onto
 * board properties and builds gamma tables. For gamma, it either generates a table in PWM2218 mode
 * and copies it into the red, green and blue tables, or keeps the tables already there. In either
 * case it writes the three tables to fixed temporary files so they can be sent later.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTBS2218ScannerConfigData : ChipScannerConfigDataBase
    {

        private readonly ChipType _chipType;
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

        public ChipTBS2218ScannerConfigData()
        {
            _chipType = ChipType.ChipTBS2218;
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base configuration runs first, so the driver function set below replaces any
            // value the base may have written.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 3;
            }
        }

        /// <summary>
        /// 根据不同芯片出来gamma表，将gamma值写入到临时文件中，用于之后的发送
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="isInCalibration"></param>
        /// <param name="filename"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] ret = null;

            if (!isSmartMode)
            {
                // Gamma values 255 and 254 keep the tables already on the board property and skip
                // generation.
                if (scanBoardProp.GammaValue != 255 && scanBoardProp.GammaValue != 254)
                {
                    int[] tmpGammaTable;
                    // If generation fails, nothing is copied or written and the method returns
                    // null.
                    if (GenerateGammaTable(scanBoardProp, HDEnableMode.PWM2218, out tmpGammaTable))
                    {
                        // The same bytes go into all three colour tables, so the tables end up
                        // identical; each table must be at least as long as this array, or
                        // Array.Copy throws ArgumentException.
                        ret = GammaTableInfo.GetGammaTableValue(tmpGammaTable);               
                        Array.Copy(ret, scanBoardProp.RedGammaTable, ret.Length);
                        Array.Copy(ret, scanBoardProp.GreenGammaTable, ret.Length);
                        Array.Copy(ret, scanBoardProp.BlueGammaTable, ret.Length);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                    }
                }
                else
                {
                    // Writes the existing tables unchanged and returns null, because no table was
                    // generated.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
            }
            else
            {
                int[] tmpGammaTable;
                // In smart mode a table is generated whatever the gamma value is.
                if (GenerateGammaTable(scanBoardProp, HDEnableMode.PWM2218, out tmpGammaTable))
                {
                    ret = GammaTableInfo.GetGammaTableValue(tmpGammaTable);
                }

                Array.Copy(ret, scanBoardProp.RedGammaTable, ret.Length);
                Array.Copy(ret, scanBoardProp.GreenGammaTable, ret.Length);
                Array.Copy(ret, scanBoardProp.BlueGammaTable, ret.Length);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }

            return ret;
        }

        /// <summary>
        /// 仅获取OE表，不生成临时文件
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <param name="minOE"></param>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        /// <summary>
        /// 根据不同芯片出来OE表，生成临时文件储存OE值，用于之后的发送
        /// </summary>
        /// <param name="oefilename"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }
       
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Smart mode maps to 1 and any other mode to 0; the screen drive type does not change
            // the result.
            return (byte)(isSmartMode ? 0x01 : 0x00);
        }
    }
}

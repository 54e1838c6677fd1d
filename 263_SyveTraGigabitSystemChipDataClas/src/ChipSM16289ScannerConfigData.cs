/*
 * Configures scan boards for chip type 320 and produces their gamma tables.
 * ScanBoardPropertyConfigEx applies the base configuration, then sets the driver function to 3.
 * GetGammaTableCreateFile builds one table from the board's MaxGammaValue, which the capability
 * gray depth step sets. It then copies that table into red, green and blue and writes three
 * temporary gamma files. For gamma values 254 and 255 it writes the board's existing tables
 * instead.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片（SM16289）扫描板配置参数类
    /// </summary>
    public class ChipSM16289ScannerConfigData : ChipScannerConfigDataBase
    {
        private readonly ChipType _chipType;

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }


        public ChipSM16289ScannerConfigData()
        {
            // Built from 320 and false; ChipSM16289SpecialICData reports the same type number.
            _chipType = new ChipType(320, false);
        }


        /// <summary>
        /// 屏体属性配置。重载，初始化特定芯片特殊寄存器相关参数
        /// </summary>
        /// <param name="scanProperty"></param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Base configuration runs first, so the driver function below is set after it.
            base.ScanBoardPropertyConfigEx(ref scanProperty);

            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 3;//ICN2377的电阻上拉和电阻下拉都要设置为0,否则直接影响消隐
            }
        }


        /// <summary>
        /// 获取Gamma表 
        /// </summary>
        /// <param name="isSmartMode">智能模式是否打开. True为打开，False为关闭</param>
        /// <returns></returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammaTable = null;

            // For 254 or 255 no table is generated, the existing tables are written and null is
            // returned.
            if (scanBoardProp.GammaValue != 255 && scanBoardProp.GammaValue != 254)//不加载默认Gamma
            {
                int[] rawData;

                ChipSM16289RGBVExtendProperty extendProp = new ChipSM16289RGBVExtendProperty();

                ChipSM16289RGBVExtendProperty tmpExtendProp = scanBoardProp.ChipPropey as ChipSM16289RGBVExtendProperty;

                if (null != tmpExtendProp)
                    extendProp = tmpExtendProp;

                // The original limit is saved so the board keeps it after generation.
                var originalMaxGammaValue = scanBoardProp.MaxGammaValue;
                int maxGammaValue = scanBoardProp.MaxGammaValue;
                // Capped at 65535, then scaled by GammaMinValue percent when GammaMinen is set;
                // 4096 at 50 gives 2048, truncated.
                maxGammaValue = maxGammaValue > 65535 ? 65535 : maxGammaValue;

                if (extendProp.GammaMinen)
                {
                    maxGammaValue = (int)(maxGammaValue * extendProp.GammaMinValue / 100f);
                }

                scanBoardProp.MaxGammaValue = maxGammaValue;

                bool generated = GammaCoreProcess.GammaDealCore.GenerateGammaTable(out rawData, scanBoardProp);
                scanBoardProp.MaxGammaValue = originalMaxGammaValue;

                // On failure nothing is copied or written and null is returned.
                if (generated)
                {
                    gammaTable = GammaTableInfo.GetGammaTableValue(rawData);
                    // One table fills all three colours; Array.Copy throws if a colour table is
                    // shorter.
                    Array.Copy(gammaTable, scanBoardProp.RedGammaTable, gammaTable.Length);
                    Array.Copy(gammaTable, scanBoardProp.GreenGammaTable, gammaTable.Length);
                    Array.Copy(gammaTable, scanBoardProp.BlueGammaTable, gammaTable.Length);

                    //生成Gamma table的bin文件到临时文件夹
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
            }
            else
            {
                //生成Gamma table的bin文件到临时文件夹(2.2灰度值)
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }

            return gammaTable;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        /// <summary>
        /// 1 when smart mode is on, otherwise 0.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            return (byte)(isSmartMode ? 0x01 : 0x00);
        }
    }
}

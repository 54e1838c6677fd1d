/*
 * Supplies CFD465A scan-board configuration. It gives the chip type with library version 0 and
 * sets two driver values after the base class applies common properties. It also builds gamma
 * tables, writes them to the temporary red, green and blue gamma files and copies them into the
 * property's channel tables. The OE-table, extra-package and extend-parameter overrides return
 * null, false or the property unchanged. GetSmartMode turns the smart flag into 1 or 0.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD456A－ARGBV芯片扫描板的配置数据
    /// </summary>
    public class ChipCFD465AScannerConfigData : ChipScannerConfigDataBase
    {
        private readonly ChipType _chipType;

        public ChipCFD465AScannerConfigData()
        {
            this._chipType = new ChipType(ChipFormulationType.ChipCFD465A);
        }

        public override ChipType ChipType
        {
            get { return this._chipType; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        #region 获取数据包[发送数据]

        /// <summary>
        /// 获取配置数据等
        /// </summary>
        /// <param name="scanProperty">绑定属性模块</param>
        /// <remarks>父类的通用属性在此方法重写前被设置,需要在子类中对父类部分属性重新赋值的,则可以在子类中进行赋值</remarks>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            scanProperty.DriverFucntion = 35;
            scanProperty.LatDelay = 0;
        }
        #endregion

        #region GetGammaTableCreateFile

        /// <summary>
        /// 生成Gamma文件
        /// </summary>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode,bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {

            byte[] glist = null;
 
            // Manual mode converts the real gamma value to a logical one, which also reports the
            // low-gray-query, gray-realize and isdot5 flags used below.
            if (isSmartMode == false)
            {
                bool isLowGrayQuery;
                bool isGrayRealize;
                bool isdot5;
                byte gamma = 28;
                 gamma = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isLowGrayQuery, out isGrayRealize, out isdot5);
               
                // When low-gray query is on and a red table exists, or during calibration, the
                // existing channel tables are written out as they are; glist stays null, so null
                // is returned.
                if ((isLowGrayQuery && scanBoardProp.RedGammaTable!=null)||isInCalibration)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable,true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    // Otherwise a table is built from gamma / 10 (a logical 22 gives 2.2) at the
                    // board's gray depth. The three calls differ only in file name, so glist keeps
                    // the last result.
                    glist = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, gamma / 10.0f, scanBoardProp.GrayDepth, 1, isGrayRealize, isdot5, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    glist = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, gamma / 10.0f, scanBoardProp.GrayDepth, 1, isGrayRealize, isdot5, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    glist = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, gamma / 10.0f, scanBoardProp.GrayDepth, 1, isGrayRealize, isdot5, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);


                    // Array.Copy copies glist.Length bytes, so each channel table that exists must
                    // be at least that long.
                    if (scanBoardProp.RedGammaTable != null) Array.Copy(glist, scanBoardProp.RedGammaTable, glist.Length);
                    if (scanBoardProp.GreenGammaTable != null) Array.Copy(glist, scanBoardProp.GreenGammaTable, glist.Length);
                    if (scanBoardProp.BlueGammaTable != null) Array.Copy(glist, scanBoardProp.BlueGammaTable, glist.Length);
                }

            }
            else
            {
                // Smart mode uses the stored gamma value / 10 directly. It copies the last
                // generated table into all three channel tables and returns it.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out glist);
               GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out glist);
               GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out glist);
                Array.Copy(glist, scanBoardProp.RedGammaTable, glist.Length);
                Array.Copy(glist, scanBoardProp.GreenGammaTable, glist.Length);
                Array.Copy(glist, scanBoardProp.BlueGammaTable, glist.Length);
            }
            return glist;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // Returns null instead of an OE table.
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // Reports false; no OE file is written.
            return false;
        }

        #endregion

        #region 扫描芯片的配置数据转换到发送数据包

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // 1 for smart mode, 0 otherwise.
            var smartMode = (byte)1;
            if(isSmartMode == false) 
            {
                smartMode = 0;
            }
            return smartMode;
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same property object without changes.
            return scanBoardProperty;
        }

        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Returns null instead of a list of packages.
            return null;
        }

        #endregion
    }
}

/*
 * Applies the GW6816's fixed scanner settings. It forces driver function 7 and builds the red,
 * green and blue gamma tables into temporary files through GammaFileCreator. When a table is
 * generated, the resulting bytes are copied into all three colour tables of the ScanBoardProperty
 * and returned. Custom or calibration tables are written out as they are, and the method returns
 * null for them. OE tables and extra write packages are not provided (null or false). The
 * smart-mode byte is 3 when smart mode is on and 0 otherwise.
 */
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipGW6816ScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;
        public override ChipType ChipType
        {
            get { return _chipType; }
        }
        public ChipGW6816ScannerConfigData()
        {
            _chipType = new ChipType(317, false);
        }
        /// <summary>
        /// 只修改<paramref name="scanProperty"/>中固定的参数，保证一些芯片固定的参数不出错。
        /// </summary>
        /// <param name="scanProperty"></param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Only the driver function is changed. It matches ChipGW6816Info.DriverFunction.
            scanProperty.DriverFucntion = 7;
        }

        /// <summary>
        /// 获取Gamma表的记事本内容
        /// </summary>
        /// <returns></returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            bool isContainMDParam;
            bool isScanGamma;
            bool isAutoScale;
            byte[] tempByte = null;
            if (!isSmartMode)
            {
                byte gammaRealValue = 28;
                gammaRealValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isContainMDParam,
                    out isScanGamma, out isAutoScale);

                // && binds before ||, so this reads (custom tables present and RedGammaTable not
                // null) or in calibration. In this branch tempByte stays null and the method
                // returns null.
                if (isContainMDParam && scanBoardProp.RedGammaTable != null || isInCalibration)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    byte grayDepth = scanBoardProp.GrayDepth;

                    // The logical gamma is divided by 10; for example, 22 gives 2.2. Each of the
                    // three calls overwrites tempByte, so only the blue result is kept.
                    tempByte = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, gammaRealValue / 10f, grayDepth, 1, isScanGamma, isAutoScale,
                        scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    tempByte = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, gammaRealValue / 10f, grayDepth, 1, isScanGamma, isAutoScale,
                        scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    tempByte = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, gammaRealValue / 10f, grayDepth, 1, isScanGamma, isAutoScale,
                        scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    // The blue result is copied into all three colour tables. Each destination
                    // must be at least tempByte.Length long, otherwise Array.Copy throws.
                    System.Array.Copy(tempByte, scanBoardProp.RedGammaTable, tempByte.Length);
                    System.Array.Copy(tempByte, scanBoardProp.GreenGammaTable, tempByte.Length);
                    System.Array.Copy(tempByte, scanBoardProp.BlueGammaTable, tempByte.Length);
                }
            }
            else
            {
                // Smart mode uses GammaValue / 10 directly, without the logical conversion. As
                // above, the last call's bytes are copied into all three tables.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out tempByte);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out tempByte);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out tempByte);

                System.Array.Copy(tempByte, scanBoardProp.RedGammaTable, tempByte.Length);
                System.Array.Copy(tempByte, scanBoardProp.GreenGammaTable, tempByte.Length);
                System.Array.Copy(tempByte, scanBoardProp.BlueGammaTable, tempByte.Length);
            }

            // Null when the custom or calibration branch was taken; otherwise the last generated
            // table.
            return tempByte;
        }

        /// <summary>
        /// 通过最小OE值来获取OE表
        /// </summary>
        /// <returns>生成的OE的字节数组</returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // Returns null for any minimum OE, so no OE table is produced.
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // Always false, and no file is written.
            return false;
        }

        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// 获得智能模式所编辑的字节
        /// </summary>
        /// <param name="isSmartMode">是否是智能模式</param>
        /// <param name="screenType">屏的类型</param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // screenType is ignored. Smart mode gives 3, otherwise 0.
            return (byte)(isSmartMode == true ? 3 : 0);

        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same instance, unchanged.
            return scanBoardProperty;
        }
    }
}

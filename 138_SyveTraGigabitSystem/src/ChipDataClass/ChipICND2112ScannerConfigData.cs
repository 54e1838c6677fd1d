/*
 * Supplies the ICND2112-specific scanner settings and is exported through MEF as a
 * ChipScannerConfigDataBase. It sets the driver function and OE polarity on a scan board, builds
 * and writes gamma tables, and reports that it provides no OE table, OE file or extra waveforms.
 * For load sizing, CaculateMaxloadSize first finds the maximum unit chip count, either from the
 * extended chip property or from the calculator held in _chipInfo. It then calls the horizontal or
 * vertical helper according to the cascade direction and clamps the result so that width times
 * height stays within maxArea.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel.Composition;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片配置数据类
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipICND2112ScannerConfigData : ChipScannerConfigDataBase, IChipScannerMaxLoadSize
    {
        /// <summary>
        /// Holds the value returned by the ChipType property; nothing in this class reassigns it.
        /// </summary>
        private ChipType _chipType = ChipType.ChipICND2112;

        /// <summary>
        /// Gamma计算接口
        /// </summary>
        [DllImport("IcnGamma.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Gamma_Icn2112_Compatible_Series")]
        private static unsafe extern Int32 Gamma_Icn2112_Compatible_Series(Int32* GammaOutput, Int32 nIputBitWidth, Int32 nDataMax_2112, Int32 nGroupNumber_2112, Int32 nWidthTotal_2112, bool bIs18Bit, double dbExponent);

        /// <summary>
        /// 芯片类型属性
        /// </summary>
        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        /// <summary>
        /// Created in the constructor and used only by CaculateMaxloadSize, as the calculator
        /// fallback when the board has no ICND2112 extended property.
        /// </summary>
        private ChipICND2112Info _chipInfo = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipICND2112ScannerConfigData()
            : base()
        {
            _chipInfo = new ChipICND2112Info();
        }

        /// <summary>
        /// 扫描板属性补充配置
        /// </summary>
        /// <param name="scanProperty">扫描板属性</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // A null property is left untouched; otherwise the driver function is set to 15 and
            // the module OE polarity to zero.
            if (null != scanProperty)
            {
                //驱动芯片功能设置：开593三线回差补偿、数据组lsb在低位
                scanProperty.DriverFucntion = 15;

                //模组参数的驱动芯片OE极性设为0
                scanProperty.StandardLedModuleProp.OEPolarity =  OEPolarityType.OEPolarityZero;
            }
        }
        /// <summary>
        /// 用ICND2112的新模组参数信息覆盖原参数信息
        /// </summary>
        /// <param name="scanBoardProperty">原来的参数信息</param>
        /// <returns>更新扩展参数信息的扫描卡属性信息</returns>
        public override ScanBoardProperty UpDataExtendParam(
            ScanBoardProperty scanBoardProperty)
        {
            //参数信息不变
            return scanBoardProperty;
        }

        /// <summary>
        /// 生成下载gamma文件,同时生成单个gamma文件
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="isInCalibration"></param>
        /// <param name="filename"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override Byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, String filename,
            ScanBoardProperty scanBoardProp)
        {
            //获取gamma文件的字节数组
            Byte[] gammaBuffer = null;

            // These three flags are filled by the out parameters of RealGammaToLogicalGamma; the
            // first one selects which branch runs below.
            bool isGreenGammaTable = false;
            bool isSixComp = false;
            bool isFourPointSixDec = false;

            // The initial 28 is always overwritten on the next line; the result is later divided
            // by 10, so a logical 28 gives a gamma of 2.8.
            Byte gammaValue = 28;  //默认值为280
            gammaValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isGreenGammaTable, out isSixComp, out isFourPointSixDec);

            // In this branch the existing red, green and blue tables are written to their temp
            // files unchanged, and gammaBuffer stays null, so the method returns null.
            if ((isGreenGammaTable && scanBoardProp.RedGammaTable != null) || isInCalibration)
            {
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);

                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);

                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }
            else
            {
                //变杂色矫正值生成Gamma值
                Int32[] gammaBuffertemp;
                // A generated table is tried first, with 65535 and the 6-matrix mode; only when
                // GenerateGammaTable returns false is a table computed from the gamma value, gray
                // depth and low-gray settings.
                if (GenerateGammaTable(scanBoardProp, 65535, HDEnableMode.EnableMode6MatrixACread, false, out gammaBuffertemp, null))
                {
                    gammaBuffer = GammaFileCreator.GammaInts2Bytes(gammaBuffertemp);
                }
                else
                {
                    //生成gamma文件
                    gammaBuffer = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, (gammaValue / 10f), scanBoardProp.GrayDepth, 1, isSixComp, isFourPointSixDec,
                                                                  scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                }

                // One buffer is copied into all three colour tables, so every colour gets the same
                // curve; each destination must be non-null and at least gammaBuffer.Length long,
                // or Array.Copy throws.
                Array.Copy(gammaBuffer, scanBoardProp.RedGammaTable, gammaBuffer.Length);
                Array.Copy(gammaBuffer, scanBoardProp.GreenGammaTable, gammaBuffer.Length);
                Array.Copy(gammaBuffer, scanBoardProp.BlueGammaTable, gammaBuffer.Length);

                // The files are written after the copies so that they hold the tables just
                // generated.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);

                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);

                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }

            // This holds the generated table in the else branch and null in the first branch.
            return gammaBuffer;
        }

        /// <summary>
        /// 生成最新OE表
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <param name="minOE"></param>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            //均匀调节时单组恒流源芯片没有OE表。杂色矫正时会下载OE表，但在第二步重新生成。
            //多灰度时,不需要OE表
            return null;
        }

        /// <summary>
        /// 生成OE文件
        /// </summary>
        /// <param name="oefilename"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override bool GetOETableCreateFile(String oefilename,ScanBoardProperty scanBoardProp)
        {
            // ICND2112 produces no OE file, so callers always get false.
            return false;
        }

        /// <summary>
        /// 为驱动芯片添加额外的波形:驱动芯片的其他功能控制波形
        /// </summary>
        /// <returns></returns>
        public override List<ChipInterface.SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;  //无附加波形
        }

        /// <summary>
        /// 获取自动亮度调节参数
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <returns></returns>
        public override Byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // The screenType argument is not consulted; the result depends only on isSmartMode, 2
            // when it is on and 0 when it is off.
            if (isSmartMode)
            {
                return 2;
            }
            return 0;
        }
        /// <summary>
        /// Computes how large an area one scan board can load. All outputs start at zero, so an
        /// early return or a caught exception leaves zeros or partial values. maxShiftUnitNum is
        /// always 0.
        /// </summary>
        public void CaculateMaxloadSize(ScanBoardProperty scanBdProp, object obj, int maxArea,
                                        out int maxWidth, out int maxHeight,
                                        out int maxShiftUnitNum)
        {
            maxShiftUnitNum = 0;
            maxWidth = 0;
            maxHeight = 0;

            int maxUnitChipNum = 0;

            try
            {
                // A null board, or a module whose driver chip is not ICND2112, yields zero sizes.
                // A null StandardLedModuleProp throws here and is caught below.
                if (null == scanBdProp || scanBdProp.StandardLedModuleProp.DriverChipType != ChipType.ICND2112)
                {
                    return;
                }
                // A MaxUnitChipPerScan stored in the extended property takes priority; otherwise
                // it is calculated from the DCLK unit cycle with 60f.
                if (scanBdProp.ChipPropey != null && scanBdProp.ChipPropey is ChipICND2112RGBVExtendPropey)
                {
                    maxUnitChipNum =
                        (scanBdProp.ChipPropey as ChipICND2112RGBVExtendPropey).MaxUnitChipPerScan;
                }
                else
                {
                    maxUnitChipNum =
                        (_chipInfo.CommonCaculator as ChipICND2112Caculator)
                                  .CalculateMaxUnitChipPerScan(60f, scanBdProp.DclkUnitCycle);
                }

                // Horizontal cascades have their width clamped to the area, while vertical
                // cascades and any other direction have their height clamped.
                switch (scanBdProp.ModCascadeType)
                {
                    case ModuleCascadeDiretion.HDisplayForward:
                    case ModuleCascadeDiretion.HDisplayBackward:
                        GetICND2112HorizontalCascadeMaxLoad(scanBdProp, maxUnitChipNum, maxArea,
                                                            out maxWidth, out maxHeight,
                                                            out maxShiftUnitNum);
                        // Example: maxArea 100000, Height 256 and maxWidth 500 give 128000 >
                        // 100000, so maxWidth becomes 100000/256 = 390.
                        if (maxWidth*scanBdProp.Height > maxArea)
                        {
                            maxWidth = maxArea/scanBdProp.Height;
                        }
                        break;
                    case ModuleCascadeDiretion.VDisplayForward:
                    case ModuleCascadeDiretion.VDisplayBackward:
                    default:
                        GetICND2112VerticalCascadeMaxLoad(scanBdProp, maxUnitChipNum, maxArea,
                                                          out maxWidth, out maxHeight,
                                                          out maxShiftUnitNum);
                        // Same clamp on height: Width 256, maxHeight 500 and maxArea 100000 give
                        // maxHeight 390.
                        if (scanBdProp.Width*maxHeight > maxArea)
                        {
                            maxHeight = maxArea/scanBdProp.Width;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {

                // Every exception, including division by zero from a zero rows, cols, scan, data
                // group or door count, is swallowed; the outputs keep whatever was assigned before
                // the failure.
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// ICND2112的横向级联屏配置数据最大加载面积尺寸【子模组数量】（一般是宽度，高度）
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="maxUnitChipNum">最大单元芯片个数</param>
        /// <param name="maxArea">最大面积</param>
        /// <param name="maxWidth">可级联的最大宽度</param>
        /// <param name="maxHeight">可级联的最大高度</param>
        /// <param name="maxShiftUnitNum">最大移位单元数</param>
        private static void GetICND2112HorizontalCascadeMaxLoad(ScanBoardProperty scanBdProp, 
            int maxUnitChipNum, int maxArea,
            out int maxWidth, out int maxHeight,
            out int maxShiftUnitNum)
        {
            // Horizontal case: rows per module and data groups bound the height, while area and
            // chip count bound the width.
            maxShiftUnitNum = 0;
            // The maximum data-group count of the cabinet for the board's extension and data-group
            // flags, which is divided among the module's own data groups.
            int dataGroupN =
                CommonCaculator.GetMaxCabinetDataGroup(scanBdProp.IsDExtendMode, scanBdProp.Is64DataGroup,
                                                            scanBdProp.TwentyDataGroupEnable,
                                                            scanBdProp.Is24DataGroup,
                                                            scanBdProp.Is28DataGroup, scanBdProp.StandardLedModuleProp.ScreenDriveType);
            int height = scanBdProp.Height;

            //扫描方式
            int scan = (int)scanBdProp.StandardLedModuleProp.ScanType;
            //数据组数
            int dataGroup = scanBdProp.StandardLedModuleProp.DataGroup;
            //模组列数
            int cols = scanBdProp.StandardLedModuleProp.ModulePixelCols;
            //模组行数
            int rows = scanBdProp.StandardLedModuleProp.ModulePixelRows;
            //数据表像素点的个数
            int totalLedNumInTable = scanBdProp.StandardLedModuleProp.TotalPointInTable;
            //是否为100%出屏
            bool isSymmetryOutput = scanBdProp.IsSymmetricalOutputMode;
            ScreenDriveType screenType = scanBdProp.StandardLedModuleProp.ScreenDriveType;
            //最大出屏宽度
            var maxWidthPerDoor = dataGroupN/dataGroup;
            // With several doors the data groups are shared between them. For example, dataGroupN
            // 32 and dataGroup 2 give 16, but with doorCount 2 they give 32/2/2 = 8.
            var doorCount = CustomTransform.GetDoorCountFromScanBdInfo(scanBdProp);

            if (doorCount!=1)
            {
                maxWidthPerDoor = dataGroupN / doorCount / dataGroup;
            }
            // The cascade height is one module's rows for each module that fits in the data groups
            // of one door.
            maxHeight = rows * maxWidthPerDoor;
            // This is the ceiling of height over rows: height 100 and rows 32 give 3, raised to 4
            // by the remainder.
            int groupLine = height / rows;
            if (height % rows != 0)
            {
                groupLine++;
            }

            // ICND2128 raises groups to at least 4. ICND2153 rounds any value of 8 or less up to
            // 8, values 9 to 15 up to 16, and leaves 16 and above unchanged.
            int groups = groupLine*dataGroup;
            if (screenType == ScreenDriveType.ICND2128)
            {
                if (groups < 4)
                {
                    groups = 4;
                }
            }
            else if (screenType == ScreenDriveType.ICND2153)
            {
                if (groups > 8)
                {
                    if (groups < 16)
                    {
                        groups = 16;
                    }
                }
                else
                {
                    groups = 8;
                }
            }
            // Integer division left to right: maxArea 131072, scan 16, groups 8 and rows 32 give
            // 8192, 1024 and then 32.
            long maxUnitChipPerScan = maxArea / scan / groups / rows;

            // The limit from the chip count is computed in int arithmetic before being widened to
            // long: maxUnitChipNum 60 and rows 32 give 960/32 = 30.
            long maxSeriesUnitChipNum2 = maxUnitChipNum * 16 / rows;

            // The smaller limit applies for one door and is then multiplied by the door count, so
            // the previous examples with 2 doors give min(32, 30) × 2 = 60.
            maxWidth = (int)Math.Min(maxUnitChipPerScan  , maxSeriesUnitChipNum2);
            maxWidth = maxWidth * doorCount;
        }

        /// <summary>
        /// ICND2112最大级联单元芯片数量（一般是宽度，高度）
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="maxUnitChipNum">最大单元芯片个数</param>
        /// <param name="maxArea">最大面积</param>
        /// <param name="maxWidth">可级联的最大宽度</param>
        /// <param name="maxHeight">可级联的最大高度</param>
        /// <param name="maxShiftUnitNum">最大移位单元数</param>
        private static void GetICND2112VerticalCascadeMaxLoad( ScanBoardProperty scanBdProp, 
            int maxUnitChipNum, int maxArea,
            out int maxWidth, out int maxHeight,
            out int maxShiftUnitNum)
        {
            // Vertical case, the mirror of the horizontal one: columns bound the width, while area
            // and chip count bound the height. Door count is not used here.
            maxShiftUnitNum = 0;
            int dataGroupN =
                CommonCaculator.GetMaxCabinetDataGroup(scanBdProp.IsDExtendMode, scanBdProp.Is64DataGroup,
                                                            scanBdProp.TwentyDataGroupEnable,
                                                            scanBdProp.Is24DataGroup,
                                                            scanBdProp.Is28DataGroup, scanBdProp.StandardLedModuleProp.ScreenDriveType);
            // The board width plays the role that the height plays in the horizontal case.
            int width = scanBdProp.Width;

            //扫描方式
            int scan = (int)scanBdProp.StandardLedModuleProp.ScanType;
            //数据组数
            int dataGroup = scanBdProp.StandardLedModuleProp.DataGroup;
            //模组列数
            int cols = scanBdProp.StandardLedModuleProp.ModulePixelCols;
            //模组行数
            int rows = scanBdProp.StandardLedModuleProp.ModulePixelRows;
            //数据表像素点的个数
            int totalLedNumInTable = scanBdProp.StandardLedModuleProp.TotalPointInTable;
            //是否为100%出屏
            bool isSymmetryOutput = scanBdProp.IsSymmetricalOutputMode;
            ScreenDriveType screenType = scanBdProp.StandardLedModuleProp.ScreenDriveType;
            //最大出屏宽度
            var maxWidthPerDoor = dataGroupN / dataGroup;


            //总宽度
            maxWidth = cols * maxWidthPerDoor;
            // Ceiling of width over cols, e.g. width 130 and cols 64 give 2 + 1 = 3.
            int groupLine = width / cols;
            if (width % cols != 0)
            {
                groupLine++;
            }

            // The same ICND2128 and ICND2153 adjustments as in the horizontal case follow.
            int groups = groupLine * dataGroup; //串行输出是一个小组算1列的亮度

            if (screenType == ScreenDriveType.ICND2128)
            {
                if (groups < 4)
                {
                    groups = 4;
                }
            }
            else if (screenType == ScreenDriveType.ICND2153)
            {
                if (groups > 8)
                {
                    if (groups < 16)
                    {
                        groups = 16;
                    }
                }
                else
                {
                    groups = 8;
                }
            }
            // Integer division left to right, e.g. maxArea 131072, scan 16, groups 8 and cols 64
            // give 16.
            long maxSeriesUnitChipNum = maxArea/scan/groups/cols;
            // maxUnitChipNum 60 and cols 64 give 960/64 = 15, so maxHeight would be 15.
            long maxWids = maxUnitChipNum * 16 / cols;
            //集控卡出屏高度
            maxHeight = (int)Math.Min(maxSeriesUnitChipNum, maxWids);
            // Symmetrical output doubles the height and halves the width, e.g. 15 and 512 become
            // 30 and 256, so the product is kept when the width is even.
            if (isSymmetryOutput)
            {
                maxHeight = maxHeight * 2;
                maxWidth = maxWidth / 2;
            }
        }
    }
}

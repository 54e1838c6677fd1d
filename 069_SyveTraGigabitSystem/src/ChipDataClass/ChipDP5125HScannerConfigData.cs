/*
 * Supplies the DP5125H scanner configuration on top of ChipScannerConfigDataBase. It forces the
 * driver function to 0, builds one gamma table and copies it into the red, green and blue tables
 * of the given ScanBoardProperty, and writes those tables to the temporary gamma files. It
 * produces OE data either through OEFileCreator's OE-table writers or by reading the saved OE file
 * into OEData. Each method works on the ScanBoardProperty the caller passes in, so results reach
 * the caller through that object's arrays and fields as well as through return values. The
 * constructor fixes the chip type at Chip_DP5125H, and the library version, extra packets and
 * extended-parameter update are constant answers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 扫描板配置参数
    /// 配置方式：按扫描板进行配置
    /// </summary>
    public class ChipDP5125HScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// Set only by the constructor, so ChipType always reports Chip_DP5125H.
        /// </summary>
        private ChipType _chipType;
        private bool isSmarts;

        /// <summary>
        /// Gets 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        /// <summary>
        /// Gets 芯片函数库版本号
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                // The chip library version is reported as 0 regardless of the board.
                return 0;
            }
        }

        /// <summary>
        /// Initializes a new instance of the ChipDP5125HScannerConfigData class.
        /// </summary>
        public ChipDP5125HScannerConfigData()
        {
            _chipType = ChipType.Chip_DP5125H;
        }

        /// <summary>
        /// 初始化Scan Board Property的定制的成员数据
        /// 针对不同的芯片，将自己专用的配置数据刷新到这个函数里面相应芯片的ChipPropey中
        /// </summary>
        /// <param name="scanProperty">scan Property</param>
        public override void ScanBoardPropertyConfigEx(ref SyveTra.GigabitSystem.Common.ScanBoardProperty scanProperty)
        {
            // The base configuration runs first, and DriverFucntion is then forced to 0 whatever
            // the base set.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 0;
            }
        }

        /// <summary>
        /// 更新芯片扩展参数页的默认值以及属性可用性
        /// </summary>
        /// <param name="scanBoardProperty">扫描板属性</param>
        /// <returns>扫描板属性</returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            //DP5125H不做设置
            return scanBoardProperty;
        }

        /// <summary>
        /// 获取Gamma表创建文件
        /// </summary>
        /// <param name="isSmartMode">是否开启智能</param>
        /// <param name="isInCalibration">isInCalibration</param>
        /// <param name="filename">文件名</param>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <returns>返回Gamma表数据</returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            // Stays null unless a table is generated, so null is returned both when generation
            // fails and when a non-smart board keeps its existing tables.
            byte[] tmpArray = null;

            isSmarts = isSmartMode;
            if (false == isSmartMode)
            {
                // For GammaValue 255 or 254 the table is not regenerated; the else branch
                // syncs the files from the existing tables.
                if (scanBoardProp.GammaValue != 255 && scanBoardProp.GammaValue != 254)
                {
                    int[] gammaPoints;
                    // The table is generated with HDEnableMode.Ver5_X. On success the same bytes
                    // go into all three color tables, so red, green and blue end up identical, and
                    // Array.Copy throws if a color table is shorter than the generated array.
                    if (GenerateGammaTable(scanBoardProp, HDEnableMode.Ver5_X, out gammaPoints))
                    {
                        tmpArray = GammaTableInfo.GetGammaTableValue(gammaPoints);

                        //将Gamma表赋给扫描板属性
                        Array.Copy(tmpArray, scanBoardProp.RedGammaTable, tmpArray.Length);
                        Array.Copy(tmpArray, scanBoardProp.GreenGammaTable, tmpArray.Length);
                        Array.Copy(tmpArray, scanBoardProp.BlueGammaTable, tmpArray.Length);

                        // The temporary gamma files are rewritten from the property's tables after
                        // the copy, so they match what was just generated.
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                    }
                }
                else
                {   //读取文件也需要同步gamma表
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }

                return tmpArray;
            }
            else
            {
                // Smart mode generates whatever the GammaValue is, unlike the non-smart path.
                int[] gammaPoints;
                if (GenerateGammaTable(scanBoardProp, HDEnableMode.Ver5_X, out gammaPoints))
                {
                    tmpArray = GammaTableInfo.GetGammaTableValue(gammaPoints);
                }

                // In smart mode a failed generation leaves tmpArray null, and nothing is
                // copied or written.
                if (tmpArray == null)
                {
                    return tmpArray;
                }

                Array.Copy(tmpArray, scanBoardProp.RedGammaTable, tmpArray.Length);
                Array.Copy(tmpArray, scanBoardProp.GreenGammaTable, tmpArray.Length);
                Array.Copy(tmpArray, scanBoardProp.BlueGammaTable, tmpArray.Length);

                //根据智能模式下的Gamma表动态生成gamma文件
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }

            return tmpArray;

        }

        /// <summary>
        /// 获取新的效率表
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <param name="minOE">最小效率</param>
        /// <returns>返回效率表Byte数组</returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // Delegates entirely to OEFileCreator, passing the caller's minimum OE.
            return OEFileCreator.GetNewOETableData(scanBoardProp, minOE);
        }

        /// <summary>
        /// DP5125H ,直接使用OE效率表
        /// </summary>
        /// <param name="oefilename">oe文件名</param>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <returns>返回获取效率表操作是否成功</returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            //生成万能OE并且保存成文件格式
            if (scanBoardProp.SmartSetMode == SmartSetMode.Mode1)
            {
                // In smart mode 1 the OE table is saved to ConstValue.TEMP_OE_FILE, built either
                // from the new OE description file or from the gray settings alone, and the
                // writer's result is returned.
                if (scanBoardProp.GrayRealize == GrayRealizeType.NewOEDiscription)
                {
                    return OEFileCreator.SaveAsOETableFileFromNewOEDiscriptionFile(ConstValue.TEMP_OE_FILE,
                        ConstValue.NEW_OE_DISCRIPTION_FILENAME, scanBoardProp.GrayRealize, scanBoardProp.LowGrayQuery, scanBoardProp.GrayDepth, scanBoardProp.GrayMode, scanBoardProp.SubFields);
                }
                else
                {
                    // The standard writer takes the same gray realization, low-gray query, depth,
                    // mode and subfield inputs but no description file.
                    return OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, scanBoardProp.GrayRealize, scanBoardProp.LowGrayQuery, scanBoardProp.GrayDepth, scanBoardProp.GrayMode, scanBoardProp.SubFields);
                }
            }
            else
            {
                // Other modes save a lookup OE file for Chip_DP5125H and load the whole file into
                // OEData; if the file is missing, OEData is left as it was and the method still
                // returns true.
                OEFileCreator.SaveLookFileOE(ConstValue.TEMP_OE_FILE, ChipType.Chip_DP5125H, scanBoardProp.GrayDepth, scanBoardProp.SubFields, scanBoardProp.GrayRealize);
                if (File.Exists(ConstValue.TEMP_OE_FILE))
                {
                    // FileShare.ReadWrite lets the file open even while other handles hold it for
                    // reading or writing.
                    using (FileStream curFileStream = new FileStream(ConstValue.TEMP_OE_FILE, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        scanBoardProp.OEData = new byte[curFileStream.Length];
                        curFileStream.Read(scanBoardProp.OEData, 0, scanBoardProp.OEData.Length);
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// 获取其它发送写包
        /// </summary>
        /// <returns>返回null</returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Callers get null rather than an empty list.
            return null;
        }

        /// <summary>
        /// 计算智能模式
        /// </summary>
        /// <param name="isSmartMode">是否开启智能</param>
        /// <param name="screenType">屏类型</param>
        /// <returns>返回智能模式</returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Smart mode yields the literal 2; only a disabled smart mode maps to
            // SmartSetMode.NoUse.
            byte result = 2;
            if (false == isSmartMode)
            {
                result = (byte)SmartSetMode.NoUse;
            }

            return result;
        }
    }
}

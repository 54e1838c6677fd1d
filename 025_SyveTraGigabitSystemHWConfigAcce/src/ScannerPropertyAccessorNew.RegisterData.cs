/*
 * Builds the register payloads a scan board receives and queues some of them for sending.
 * GetRamTable fills the RAM-table arrays on accessParam.ScanBdProperty and returns them as a list.
 * GetGroupDataList first adjusts that same property, then serializes it with ToArray and lets the
 * driver-chip and decode-chip writers patch the image. It then slices the image into GroupData
 * address/data pieces. Smaller helpers give auto-refresh-rate bytes, cabinet bytes, decode
 * parameters and a little-endian byte packer. GetGroupGainPackageNew queues per-chip gain register
 * writes on threadSend, using the shared _selectPortName, _chipScannerConfig and _chipInfo fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using System.IO;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Files;
using global::LCT.Global;
using Nova.Lct.Framework.Common.Log;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ThreadNew;
using System.Collections.Concurrent;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.HWConfigAccessorBase;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public partial class ScannerPropertyAccessorNew : HWConfigAccessorBase
    {
        #region 方法
        /// <summary>
        /// Returns the RAM tables in a fixed order, A, B, C, D and then ICRamA, ICRamD, RamA_100,
        /// RamD_100, and stores each one on ScanBdProperty as well. The list normally holds 8
        /// arrays. When the file lookup at the multi-chip branch fails, it holds only the last 4,
        /// so callers cannot assume a fixed count.
        /// </summary>
        private List<byte[]> GetRamTable(ScanDBAccessParams accessParam)
        {
            List<byte[]> regRamTables = new List<byte[]>(); // 记录寄存器表值，后续写入drv专用区 单号DCSZD00432697
            // The multi-chip file path defaults to the standard RAM-table file and switches to the
            // alternate one when IsOpenClearBlankLine is set; the path is only read in the
            // file-based branch.
            String multiChipFilePath = ConstValue.CHIP_RAMTABLE_FILENAME;
            ScanBoardProperty prop = accessParam.ScanBdProperty;
            if (accessParam.ScanBdProperty.IsOpenClearBlankLine)
            {
                multiChipFilePath = ConstValue.CHIP_NEWRAMTABLE_FILENAME;
            }
            // Special IC data is looked up by the configured DriverChipType, before any group
            // resolution, so a group chip type may find no entry here even when its resolved chip
            // would.
            ChipSpecialICDataBase chipSpecialICDataBase = ChipDataMaker.GetChipSpecialICDataBase(prop.StandardLedModuleProp.DriverChipType);
            ChipType drivechipType = prop.StandardLedModuleProp.DriverChipType;
            // Group-managed chip types are resolved to a concrete chip using DriverTypePro as the
            // index; only this resolved value is compared against 255 below.
            if(ChipGroupManagerCore.IsVaildGroupManagerChip(prop.StandardLedModuleProp.DriverChipType))
            {
                drivechipType = ChipGroupManagerCore.GetChipByIndex(prop.StandardLedModuleProp.DriverChipType, prop.StandardLedModuleProp.DriverTypePro);
            }
            // Worked cases: resolved type 100 takes this branch; configured 100 with no special
            // data takes it as well. Configured 100 with special data that resolves to 300 goes to
            // the else branch, as does any resolved type above 255 whose configured type is 255 or
            // more.
            if (drivechipType <= (ChipType)255 || (prop.StandardLedModuleProp.DriverChipType < (ChipType)255 && chipSpecialICDataBase == null))   //DCSZD00580143 不应该把自定义机型类型当成第二代芯片走。因为123456走的是自定义机型流程。
            {
                // With special IC data, each table is parsed from that data's string form through
                // GetRamTableValue, and the parsed array is both stored and listed.
                if(chipSpecialICDataBase!=null)
                {
                    accessParam.ScanBdProperty.RamAData = chipSpecialICDataBase.GetRamTableValue(chipSpecialICDataBase.RamAStr);
                    accessParam.ScanBdProperty.RamBData = chipSpecialICDataBase.GetRamTableValue(chipSpecialICDataBase.RamBStr);
                    accessParam.ScanBdProperty.RamCData = chipSpecialICDataBase.GetRamTableValue(chipSpecialICDataBase.RamCStr);
                    accessParam.ScanBdProperty.RamDData = chipSpecialICDataBase.GetRamTableValue(chipSpecialICDataBase.RamDStr);
                    regRamTables.Add(accessParam.ScanBdProperty.RamAData);
                    regRamTables.Add(accessParam.ScanBdProperty.RamBData);
                    regRamTables.Add(accessParam.ScanBdProperty.RamCData);
                    regRamTables.Add(accessParam.ScanBdProperty.RamDData);
                }
                else
                {
                    // Fallback path: the tables come from the multi-chip file, keyed by hardware
                    // chip type.
                    Dictionary<ChipType, List<byte[]>> multipleDictionary;
                    ushort groupNumer = 0;
                    MultipChipFileResult fileOpResult = MultipleChip.GetMultipleChipInfo(multiChipFilePath, out multipleDictionary, out groupNumer);
                    // The key is computed on a clone passed through RealChipTypeToHWChipType, so
                    // the conversion is applied to the copy and not to prop.StandardLedModuleProp
                    // itself.
                    LEDModuleProperty transLedProp = (LEDModuleProperty)prop.StandardLedModuleProp.Clone();
                    CustomTransform.RealChipTypeToHWChipType(ref transLedProp);
                    ChipType currentChipType = transLedProp.DriverChipType;
                    // All three conditions must hold, and the entry needs at least 5 arrays even
                    // though only indexes 0 to 3 are used. Otherwise no A to D tables are added
                    // and the Ram*Data properties keep their previous contents.
                    if (fileOpResult == MultipChipFileResult.Suceess && multipleDictionary.ContainsKey(currentChipType)
                        && multipleDictionary[currentChipType].Count >= 5)
                    {
                        // Array.Copy writes into the already allocated RamAData, so that array
                        // must exist and be at least aBuf.Length long or the copy throws. The list
                        // receives the dictionary's own array, not RamAData.
                        byte[] aBuf = multipleDictionary[currentChipType][0];
                        Array.Copy(aBuf, accessParam.ScanBdProperty.RamAData, aBuf.Length);
                        regRamTables.Add(aBuf);

                        byte[] bBuf = multipleDictionary[currentChipType][1];
                        Array.Copy(bBuf, accessParam.ScanBdProperty.RamBData, bBuf.Length);
                        regRamTables.Add(bBuf);

                        byte[] cBuf = multipleDictionary[currentChipType][2];
                        Array.Copy(cBuf, accessParam.ScanBdProperty.RamCData, cBuf.Length);
                        regRamTables.Add(cBuf);

                        byte[] dBuf = multipleDictionary[currentChipType][3];
                        Array.Copy(dBuf, accessParam.ScanBdProperty.RamDData, dBuf.Length);
                        regRamTables.Add(dBuf);
                    }
                }
            }
            else
            {
                // Second-generation and custom path: A to D are always produced here, so this
                // branch always contributes 4 arrays.
                regRamTables = new List<byte[]>();

                if(chipSpecialICDataBase!=null)
                {
                    // Non-cabinet-tool chips parse their tables from strings. Cabinet tool chips
                    // use the prebuilt RamA to RamD arrays as they are.
                    if(!chipSpecialICDataBase.ChipType.IsCabinetToolChip)
                    {
                        accessParam.ScanBdProperty.RamAData = chipSpecialICDataBase.GetRamTableValue(chipSpecialICDataBase.RamAStr);
                        accessParam.ScanBdProperty.RamBData = chipSpecialICDataBase.GetRamTableValue(chipSpecialICDataBase.RamBStr);
                        accessParam.ScanBdProperty.RamCData = chipSpecialICDataBase.GetRamTableValue(chipSpecialICDataBase.RamCStr);
                        accessParam.ScanBdProperty.RamDData = chipSpecialICDataBase.GetRamTableValue(chipSpecialICDataBase.RamDStr);
                    }
                    else
                    {
                        accessParam.ScanBdProperty.RamAData = chipSpecialICDataBase.RamA;
                        accessParam.ScanBdProperty.RamBData = chipSpecialICDataBase.RamB;
                        accessParam.ScanBdProperty.RamCData = chipSpecialICDataBase.RamC;
                        accessParam.ScanBdProperty.RamDData = chipSpecialICDataBase.RamD;
                    }
                }
                else
                {
                    // Without special IC data, the tables default to 256 zero bytes each.
                    accessParam.ScanBdProperty.RamAData = new byte[256];
                    accessParam.ScanBdProperty.RamBData = new byte[256];
                    accessParam.ScanBdProperty.RamCData = new byte[256];
                    accessParam.ScanBdProperty.RamDData = new byte[256];
                }
                
                regRamTables.Add(accessParam.ScanBdProperty.RamAData);
                regRamTables.Add(accessParam.ScanBdProperty.RamBData);
                regRamTables.Add(accessParam.ScanBdProperty.RamCData);
                regRamTables.Add(accessParam.ScanBdProperty.RamDData);
            }

            // The second group of four tables is appended whichever branch ran above; with no
            // special IC data each is 256 zero bytes.
            if (chipSpecialICDataBase==null)
            {
                accessParam.ScanBdProperty.ICRamAData = new byte[256];
                accessParam.ScanBdProperty.ICRamDData = new byte[256];
                accessParam.ScanBdProperty.RamA_100Data = new byte[256];
                accessParam.ScanBdProperty.RamD_100Data = new byte[256];
            }
            else
            {
                accessParam.ScanBdProperty.ICRamAData = chipSpecialICDataBase.GetRamTableValue(chipSpecialICDataBase.ICRamAStr);
                accessParam.ScanBdProperty.ICRamDData = chipSpecialICDataBase.GetRamTableValue(chipSpecialICDataBase.ICRamDStr);
                accessParam.ScanBdProperty.RamA_100Data = chipSpecialICDataBase.GetRamTableValue(chipSpecialICDataBase.RamA_100Str);
                accessParam.ScanBdProperty.RamD_100Data = chipSpecialICDataBase.GetRamTableValue(chipSpecialICDataBase.RamD_100Str);
            }

            regRamTables.Add(accessParam.ScanBdProperty.ICRamAData);
            regRamTables.Add(accessParam.ScanBdProperty.ICRamDData);
            regRamTables.Add(accessParam.ScanBdProperty.RamA_100Data);
            regRamTables.Add(accessParam.ScanBdProperty.RamD_100Data);

            return regRamTables;
        }

        /// <summary>
        /// Always returns 0; accessParam is not read.
        /// </summary>
        private int GetScaleInfo(ScanDBAccessParams accessParam)
        {
            return 0;
        }

        /// <summary>
        /// Slices the serialized base register image into write groups whose AddrLow equals the
        /// byte offset in the image. The block ranges are 0–82, 84–153, 155–254 and 304–369,
        /// followed by single bytes or short runs at fixed offsets. Bytes 83, 154 and 255–303 are
        /// never sent. The image must be at least 509 bytes long, because offset 508 is read.
        /// </summary>
        private List<GroupData> GetGroupDataList(ScanDBAccessParams accessParam)
        {
            List<GroupData> groupDatas = new List<GroupData>();
            ushort addLow, addHigh;

            addLow = 0; //参数起始地址
            addHigh = 0;//暂为0

            // Block lengths: 83 bytes from offset 0, 70 bytes from offset 84 (ending at 153), and
            // 370 − 304 = 66 bytes from offset 304.
            int baseRegisterLen = 83;
            int enLlcMode = 70;
            int effectiveLowPoint = 304;
            int currentIndex = 0;       //按数组起始位置
            // Every group built from the image uses MODULERUNLINETABLEMAXPOINTS as AddrHigh;
            // addLow set to 0 above applies only to the first block.
            addHigh = MODULERUNLINETABLEMAXPOINTS;        //线表

            #region 基本寄存器
            // In normal mode, ShiftUnitNum is recomputed for every driver chip except the four
            // listed types and ChipType(401, false), which keep their stored value.
            if (accessParam.IsSmartMode == false)
            {
                if (accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_XM11202G &&
                    accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_XM11201G &&
                    accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_XM11920G &&
                    accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_XM10480G &&
                    accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType != new ChipType(401, false))
                {
                    accessParam.ScanBdProperty.ShiftUnitNum = CustomTransform.ShiftUnitNumCalculate(accessParam.ScanBdProperty); //底板写入给发送卡的，已经除过8了
                    // PointNumberPerDriver is changed only for the Collect and Separate cabinet
                    // modes. For ICN2053-series drive it uses integer division, so a ShiftUnitNum
                    // of 48 gives 16 and 50 also gives 16.
                    if (accessParam.ScanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.Collect || accessParam.ScanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.Separate)
                    {
                        if (accessParam.ScanBdProperty.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.ICN2053_Series)
                        {
                            accessParam.ScanBdProperty.PointNumberPerDriver = accessParam.ScanBdProperty.ShiftUnitNum / 3;  //2053芯片它的drv_line为驱动芯片个数
                        }
                        else
                        {
                            accessParam.ScanBdProperty.PointNumberPerDriver = accessParam.ScanBdProperty.ShiftUnitNum;
                        }
                    }
                }
            }
            else
            {
                // 智能设置模式下，以下参数强制为False。
                accessParam.ScanBdProperty.ScanSequenceAdjustEn = false;         //自适应部分关闭
                // Calibration, correction and the listed enhancement features are forced off,
                // while low-gray chroma compensation is forced on, before the image is built.
                accessParam.ScanBdProperty.IsEnableCalibration = false;
                accessParam.ScanBdProperty.CorrectionMode = CorrectType.Off;
                accessParam.ScanBdProperty.IsChromaCorrentionLowGray = true;     //开启低灰补偿
                accessParam.ScanBdProperty.IsEnableBrightDarkLine = false;
                accessParam.ScanBdProperty.IsEnableTotalGrayScale = false;
                accessParam.ScanBdProperty.IsEnableModuleStandardAdj = false;
                accessParam.ScanBdProperty.IsEnableBlueAndWhite = false;
                accessParam.ScanBdProperty.IsEnablePAM = false;
            }
            // The image is serialized only after the changes above and the config update, so this
            // order is required; calling ToArray earlier would send the values from before these
            // adjustments.
            ScanBoardProperty spp = accessParam.ScanBdProperty;
            _chipScannerConfig.UpdateScanBoardPropertyConfig(accessParam.IsSmartMode, ref spp);
            byte[] baseRegisterValues =accessParam.ScanBdProperty.ToArray();

            // The driver chip is resolved through its group Id plus DriverTypePro, and
            // PackageWriter then patches baseRegisterValues for that chip before any slice is
            // copied.
            ChipType _driverChip = accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType;
            byte orderIndex = accessParam.ScanBdProperty.StandardLedModuleProp.DriverTypePro;
            if (ChipGroupManagerCore.IsVaildGroupManagerChip(_driverChip))
            {
                _driverChip = ChipGroupManagerCore.GetChipByIndex((ChipType)ChipGroupManagerCore.GetChipGroup(_driverChip).Id,
                                                                                                                                           orderIndex);
            }
            ChipGroupManagerCore.Hardware.PackageWriter(baseRegisterValues, (int)_driverChip);
            // The same resolution is done for the decode chip, using DecodeTypePro, and its writer
            // also patches the image before slicing.
            DecodeType _decodeType = accessParam.ScanBdProperty.StandardLedModuleProp.DecType;
            byte decodeIndex = accessParam.ScanBdProperty.StandardLedModuleProp.DecodeTypePro;
            if (DecodeChipGroupManagerCore.IsVaildGroupManagerChip(_decodeType))
            {
                _decodeType = DecodeChipGroupManagerCore.GetChipByIndex((DecodeType)DecodeChipGroupManagerCore.GetChipGroup(_decodeType).Id,
                                                                                                                                        decodeIndex);
            }
            DecodeChipGroupManagerCore.Hardware.DecodePackageWriter(baseRegisterValues, _decodeType);

            // First block: image bytes 0–82, sent at AddrLow 0.
            byte[] baseRegisterSendValues = new byte[baseRegisterLen];
            Array.Copy(baseRegisterValues, currentIndex, baseRegisterSendValues, 0, baseRegisterSendValues.Length);
            groupDatas.Add(new GroupData() { AddrHigh = addHigh, AddrLow = addLow, Data = baseRegisterSendValues });

            // Offset 83 is skipped; this block covers 84–153.
            currentIndex = 84;
            addLow = (ushort)currentIndex;
            baseRegisterSendValues = new byte[enLlcMode];
            Array.Copy(baseRegisterValues, currentIndex, baseRegisterSendValues, 0, baseRegisterSendValues.Length);
            groupDatas.Add(new GroupData() { AddrHigh = addHigh, AddrLow = addLow, Data = baseRegisterSendValues });


            // Length is 255 − 155 = 100, so bytes 155–254 are sent.
            currentIndex = 155;
            addLow = (ushort)currentIndex;
            baseRegisterSendValues = new byte[255-addLow];
            Array.Copy(baseRegisterValues, currentIndex, baseRegisterSendValues, 0, baseRegisterSendValues.Length);
            groupDatas.Add(new GroupData() { AddrHigh = addHigh, AddrLow = addLow, Data = baseRegisterSendValues });

            // Offsets 255–303 are skipped; this block covers 304–369.
            currentIndex = effectiveLowPoint;
            addLow = (ushort)currentIndex;
            baseRegisterSendValues = new byte[370 - effectiveLowPoint];
            Array.Copy(baseRegisterValues, currentIndex, baseRegisterSendValues, 0, baseRegisterSendValues.Length);
            groupDatas.Add(new GroupData() { AddrHigh = addHigh, AddrLow = addLow, Data = baseRegisterSendValues });

            // From here on, single registers or short runs are copied out by absolute offset; the
            // 398 group carries four bytes, 398 to 401.
            currentIndex = 473;
            groupDatas.Add(new GroupData() { AddrHigh = MODULERUNLINETABLEMAXPOINTS, AddrLow = (ushort)currentIndex, Data = new byte[]{ baseRegisterValues[473] } });  //ChipRowIndex  RED_WIDTH
            currentIndex = 398;
            groupDatas.Add(new GroupData() { AddrHigh = MODULERUNLINETABLEMAXPOINTS, AddrLow = (ushort)currentIndex, Data = new byte[] { baseRegisterValues[398], baseRegisterValues[399], baseRegisterValues[400], baseRegisterValues[401] } });
            currentIndex = 412;
            groupDatas.Add(new GroupData() { AddrHigh = MODULERUNLINETABLEMAXPOINTS, AddrLow = (ushort)currentIndex, Data = new byte[] { baseRegisterValues[412] } });
            var isSupport22BitModel = accessParam.ScanBdProperty.Support22BitModel;        //  是否支持22位灯板
            // For 22-bit boards, zero bytes are queued at 304 and 370. The one at 304 sits after
            // the 304–369 block in the list, so a zero follows the image value at that address.
            if (isSupport22BitModel)
            {
                groupDatas.Add(new GroupData() { AddrHigh = MODULERUNLINETABLEMAXPOINTS, AddrLow = (ushort)effectiveLowPoint, Data = new byte[1] { 0 } });
                groupDatas.Add(new GroupData() { AddrHigh = MODULERUNLINETABLEMAXPOINTS, AddrLow = 370, Data = new byte[1] { 0 } });
            }
            currentIndex = 458;  //添加速度相关参数
            groupDatas.Add(new GroupData() { AddrHigh = MODULERUNLINETABLEMAXPOINTS, AddrLow = (ushort)currentIndex, Data = new byte[] { baseRegisterValues[458] } });
            currentIndex = 425;
            groupDatas.Add(new GroupData() { AddrHigh = MODULERUNLINETABLEMAXPOINTS, AddrLow = (ushort)currentIndex, Data = new byte[] { baseRegisterValues[425] } });
            currentIndex = 467;
            groupDatas.Add(new GroupData() { AddrHigh = MODULERUNLINETABLEMAXPOINTS, AddrLow = (ushort)currentIndex, Data = new byte[] { baseRegisterValues[467] } });
            currentIndex = 472;
            groupDatas.Add(new GroupData() { AddrHigh = MODULERUNLINETABLEMAXPOINTS, AddrLow = (ushort)currentIndex, Data = new byte[] { baseRegisterValues[472] } });
            currentIndex = 402;
            groupDatas.Add(new GroupData() { AddrHigh = MODULERUNLINETABLEMAXPOINTS, AddrLow = (ushort)currentIndex, Data = new byte[] { baseRegisterValues[402] } });
            currentIndex = 380;
            groupDatas.Add(new GroupData() { AddrHigh = MODULERUNLINETABLEMAXPOINTS, AddrLow = (ushort)currentIndex, Data = new byte[] { baseRegisterValues[380] } });
            currentIndex = 503;
            // Offset 503 is sent as a two-byte run, 503 and 504.
            groupDatas.Add(new GroupData() { AddrHigh = MODULERUNLINETABLEMAXPOINTS, AddrLow = (ushort)currentIndex, Data = new byte[] { baseRegisterValues[503],baseRegisterValues[504] } });
            currentIndex = 488;
            groupDatas.Add(new GroupData() { AddrHigh = MODULERUNLINETABLEMAXPOINTS, AddrLow = (ushort)currentIndex, Data = new byte[] { baseRegisterValues[488] } });
            
            // Chip info is looked up by the configured DriverChipType, not the group-resolved chip
            // used for PackageWriter.
            var chipInfo = ChipDataMaker.GetChipInfo(accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType);
            if (chipInfo != null && chipInfo.IsForTBS)//透明屏专用
            {
                //参数控制字--需要控制不同芯片的不同控制参数(491/493/495/497)
                //此处发送内容在下发逻辑帧之后
                var extra=new byte[4];
                // Byte 0 of the 490 group is 0x05 in Freq_Frame_Mode and 0x00 otherwise. Byte 1 is
                // RegNum truncated to a byte. Byte 2 stays 0.
                extra[0] = (byte)(chipInfo.RegConfigMode == RegConfigMode.Freq_Frame_Mode ? 0x05 : 0x00);// //491 逻辑帧
                extra[1] = (byte)(chipInfo.RegNum);//492 chiprownum
                
                // Byte 3 packs bit 0 = DclkIsSeriesOutput, bit 2 = IsDDRMode and bit 4 =
                // IsDoubleEdgeCount. Worked example: all three true gives 0x01, then (0x01 &
                // ~0x04) | 0x04 = 0x05, then (0x05 & ~0x10) | 0x10 = 0x15.
                byte   b = (byte)(chipInfo.DclkIsSeriesOutput ? 0x01 : 0x00);//where size=1; //dclk_sor
                b = (byte)((b & ~(1 << 2)) | ((chipInfo.IsDDRMode ? 1 : 0) << 2));//  force_double
                extra[3] = (byte)((b & ~(1 << 4)) | ((chipInfo.IsDoubleEdgeCount ? 1 : 0) << 4));//  start_polar
                
                groupDatas.Add(new GroupData()
                {
                    AddrHigh = MODULERUNLINETABLEMAXPOINTS,  //490 keep
                    AddrLow = 490,//490 keep
                    Data = extra //keep
                });
                // Chips that take register data at the separate address get a 256-byte buffer sent
                // at AddrHigh 6912, AddrLow 0. Three 8-byte runs from image offsets 141, 234 and
                // 113 go to buffer offsets 0, 8 and 16. Three 6-byte runs from 245, 344 and 350 go
                // to 24, 32 and 40. All other buffer bytes stay zero.
                if (chipInfo.RegDataIsIn02Addr)
                {
                    var formatpreData = new byte[256];//ic1 ic2 ic3
                    Array.Copy(baseRegisterValues, 141, formatpreData, 0, 8);  //ic1
                    Array.Copy(baseRegisterValues, 234, formatpreData, 8, 8);
                    Array.Copy(baseRegisterValues, 113, formatpreData, 16, 8);

                    Array.Copy(baseRegisterValues, 245, formatpreData, 24, 6);  //ic2
                    Array.Copy(baseRegisterValues, 344, formatpreData, 32, 6);
                    Array.Copy(baseRegisterValues, 350, formatpreData, 40, 6);

                    groupDatas.Add(new GroupData()
                    {
                        AddrHigh = 6912,
                        AddrLow = 0x00,   //子地址从0x00开始,配合手动选择 
                        Data = formatpreData //keep
                    });
                }
            }
            else//避免修改兼容
            {
                // For all other chips, image bytes 490 to 493 are sent unchanged at 490.
                groupDatas.Add(new GroupData()
                {
                    AddrHigh = MODULERUNLINETABLEMAXPOINTS,  //490 keep
                    AddrLow = 490,//490 keep
                    Data = new byte[]{baseRegisterValues[490],baseRegisterValues[491],baseRegisterValues[492],baseRegisterValues[493]}
                });
            }

            // These three writes come after the 490 group in the list; offset 467 is written here
            // a second time, after its earlier entry.
            currentIndex = 508; //ic_line
            groupDatas.Add(new GroupData() { AddrHigh = MODULERUNLINETABLEMAXPOINTS, AddrLow = (ushort)currentIndex, Data = new byte[] { baseRegisterValues[currentIndex] } });
            currentIndex = 467; //disable line end
            groupDatas.Add(new GroupData() { AddrHigh = MODULERUNLINETABLEMAXPOINTS, AddrLow = (ushort)currentIndex, Data = new byte[] { baseRegisterValues[currentIndex] } });
            currentIndex = 469; //IC_LINE_TOAL
            groupDatas.Add(new GroupData() { AddrHigh = MODULERUNLINETABLEMAXPOINTS, AddrLow = (ushort)currentIndex, Data = new byte[] { baseRegisterValues[currentIndex] } });
            #endregion

            return groupDatas;
        }

        /// <summary>
        /// Delegates to the scanner config, which decides the byte from the smart-mode flag and the
        /// screen drive type.
        /// </summary>
        private byte GetSmartSetMode(ScanDBAccessParams accessParam)
        {
            return _chipScannerConfig.GetSmartMode(accessParam.IsSmartMode, accessParam.ScanBdProperty.StandardLedModuleProp.ScreenDriveType);
        }


        /// <summary>
        /// Cabinet tool chips return the preset AutoRefreshRateData. Other chips try the chip-aware
        /// multi-rate calculation when the global IsSupportChipAutoRate flag is on. If that flag is
        /// off, or the calculation throws, the generic single-rate calculation runs instead.
        /// </summary>
        private byte[] GetAutoRefreshRate(ScanDBAccessParams accessParam, List<ILEDDisplayInfo> ledDisplay)
        {
            if (_chipInfo.ChipType.IsCabinetToolChip == false)
            {
                List<AutoAdjustRefreshRateParameters> AutoRefreshRate;
                try
                {
                    //如果是50系列挂第二代让第二代在自动帧率时去自动开启线性模式
                    List<AutoRateParameters> autoRefreshRate;
                    if(global::LCT.Global.Global.CommonGlobal.IsSupportChipAutoRate)
                    {
                        // The flag is set on the property before the calculation, so the
                        // calculator sees chip auto-rate as enabled.
                        accessParam.ScanBdProperty.IsSupportChipAutoRate = true;
                        HWAccessorCalculator.SetVariousScanBdRefreshRates(accessParam.ScanBdProperty, accessParam.IsSmartMode,
                            out autoRefreshRate);
                        return HWAccessorCalculator.GetAutoRefreshRateBytesSeqs(autoRefreshRate);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and not rethrown; control falls through to the
                    // generic path below.
                    ChipLog.LogError(ex.Message);
                }
                // The flag is cleared before the fallback, so after an exception the property no
                // longer claims chip auto-rate support.
                accessParam.ScanBdProperty.IsSupportChipAutoRate = false;
                //60/50通用自动帧率脱离芯片特性
                HWAccessorCalculator.SetVariousScanBdRefreshRate(accessParam.ScanBdProperty, accessParam.IsSmartMode,out AutoRefreshRate);
                return HWAccessorCalculator.GetAutoRefreshRateBytesSeq(AutoRefreshRate);
            }
            else//机柜调试工具
            {
                return _chipInfo.AutoRefreshRateData;
            }
        }

        /// <summary>
        /// Always returns ParameterFreeze; accessParam is not read.
        /// </summary>
        private TestMode GetParaFreezeData(ScanDBAccessParams accessParam)
        {
            return TestMode.ParameterFreeze;
        }

        /// <summary>
        /// Splits a float into two bytes. With preByte true it returns the integer part, truncated
        /// toward zero; with false it returns the first two fractional digits. For example, 12.34f
        /// gives 12 and 34, and 7.5f gives 7 and 50.
        /// </summary>
        private byte GetSendByte(float value, bool preByte = true)
        {

            // byte.Parse throws for integer parts above 255 or below 0, so out-of-range values
            // surface as exceptions for the caller to handle.
            string strInt = ((int)value).ToString("0");
            if (preByte)
            {
                return byte.Parse(strInt);
            }
            // The fraction is formatted with three decimals, the leading "0." or "0," is removed,
            // and two digits are kept, so 0.345 becomes "345" and then 34. A fraction of 0.9995 or
            // more formats as "1.000" and yields 0. A negative fraction keeps its sign and fails
            // to parse.
            return byte.Parse((value - (int)value).ToString("0.000").Remove(0, 2).Substring(0, 2));
        }
        /// <summary>
        /// 机柜调试工具
        /// </summary>
        /// <param name="accessParam"></param>
        /// <returns></returns>
        private byte[] GetCabinetByteInfo(ScanDBAccessParams accessParam)
        {
            byte[] sendBytes = null;
            if (accessParam.ScanBdProperty.CabinetInfo == null)
            {
                return null;
            }
            CabinetInfomation cbinf = accessParam.ScanBdProperty.CabinetInfo;
            // Layout: bytes 0–9 hold integer/fraction pairs for Weight, Power, Voltage, Width and
            // Height. Bytes 10–13 hold PixelWidth and PixelHeight as big-endian 16-bit values; 480
            // (0x01E0), for example, becomes 0x01, 0xE0. Bytes 14–15 are zero.
            sendBytes = new byte[16];
            try
            {
                sendBytes[0] = Convert.ToByte(GetSendByte(cbinf.Weight));
                sendBytes[1] = Convert.ToByte(GetSendByte(cbinf.Weight, false));
                sendBytes[2] = Convert.ToByte(GetSendByte(cbinf.Power));
                sendBytes[3] = Convert.ToByte(GetSendByte(cbinf.Power, false));
                sendBytes[4] = Convert.ToByte(GetSendByte(cbinf.Voltage));
                sendBytes[5] = Convert.ToByte(GetSendByte(cbinf.Voltage, false));
                sendBytes[6] = Convert.ToByte(GetSendByte(cbinf.Width));
                sendBytes[7] = Convert.ToByte(GetSendByte(cbinf.Width, false));
                sendBytes[8] = Convert.ToByte(GetSendByte(cbinf.Height));
                sendBytes[9] = Convert.ToByte(GetSendByte(cbinf.Height, false));
                sendBytes[10] = (byte)(cbinf.PixelWidth >> 8);
                sendBytes[11] = (byte)(cbinf.PixelWidth);
                sendBytes[12] = (byte)(cbinf.PixelHeight >> 8);
                sendBytes[13] = (byte)(cbinf.PixelHeight);
                sendBytes[14] = 0;
                sendBytes[15] = 0;
                return sendBytes;
            }
            catch (Exception ex)
            {
                // If a conversion throws, the error is logged and null is returned, as when
                // there is no cabinet info.
                SystemLogCtrl.Error("GetCabinetByteInfo: " + ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// Returns null when no extended decode-chip properties are set, so callers must handle a
        /// null list.
        /// </summary>
        private List<ScanParamRegisterSendCmd> GetDecodeParamList(ScanDBAccessParams accessParam)
        {
            if (accessParam.ScanBdProperty.DecodeChipParamExtendProp != null)
            {
                return accessParam.ScanBdProperty.DecodeChipParamExtendProp.GetDecodeParamSendList();
            }
            else
            {
                return null;
            }
        }

        #region 墨方解密
        /// <summary>
        /// Packs data into length bytes, least significant byte first: length 4 with 0x12345678
        /// gives 78 56 34 12. Since C# masks an int shift count to 5 bits, a fifth byte shifts by
        /// 32, which acts as 0, so it repeats 0x78.
        /// </summary>
        private static void PatchDataWithoutUnLockCodes(out byte[] bytes, int length, int data)
        {
            bytes = new byte[length];
            int index = 0;
            for (int i = 0; i < length; i++)
            {
                bytes[i] = (byte)(data >> index);
                index += 8;
            }
        }
        #endregion

        /// <summary>
        /// Writes the data only when IsIrRegular is set; otherwise it returns false without
        /// touching the file. Returns true only after a complete write, and false after a logged
        /// exception.
        /// </summary>
        private bool SavePointTableDataToFile(ScanBoardProperty scanBoardProp, string filePath, byte[] data)
        {
            if (scanBoardProp.IsIrRegular)
            {
                FileStream fStream = null;
                try
                {
                    // Any existing file is deleted first, and the new one is opened with
                    // FileShare.None, so no other handle can share it during the write.
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                    fStream = new FileStream(filePath, FileMode.Create,
                        FileAccess.ReadWrite, FileShare.None);
                    fStream.Write(data, 0, data.Length);
                    fStream.Close();
                    fStream.Dispose();
                }
                catch (Exception ee)
                {
                    SystemLogCtrl.Error("写接收卡线表异常！" + ee.ToString());
                    // The stream is closed here only if it was opened, since the exception may
                    // have come from Delete or from the constructor.
                    if (fStream != null)
                    {
                        fStream.Close();
                        fStream.Dispose();
                    }
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Queues one write task per register-group interface the chip property object implements,
        /// in first-to-seventh order, all to the same board position. Groups whose interface is not
        /// implemented are skipped, so zero to seven tasks may be queued.
        /// </summary>
        private void GetGroupGainPackageNew(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, 
            ScanBoardPosition scanBd)
        {
            if (accessParam.ScanBdProperty.ChipPropey is IFirstGroupRegistor)
            {
                // Only the first-group case refreshes the chip object from ScanBdProperty before
                // reading bytes. Later groups read whatever state the object already has, which
                // includes this refresh only when the first interface is present.
                accessParam.ScanBdProperty.ChipPropey.UpdateParamer(accessParam.ScanBdProperty);
                byte[] firstGroupGiandatas = (accessParam.ScanBdProperty.ChipPropey as IFirstGroupRegistor).GetFirstGroupBytes();
                // The first four groups use fixed addresses from AddressMapping; each task carries
                // a distinct operation name.
                threadSend.EnqueueTask(new ModelSend(_selectPortName,scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex,
                    Nova.Equipment.Protocol.TGProtocol.AddressMapping.FirstGroupRegistorGainAddr,
                    firstGroupGiandatas, "SetConfigRegister",
                    DeviceTypes.SEND_DEVICE_SCANMODULE, SendType.WriteData));
            }

            if (accessParam.ScanBdProperty.ChipPropey is ISecondGroupRegistor)
            {
                byte[] secondGroupGiandatas = (accessParam.ScanBdProperty.ChipPropey as ISecondGroupRegistor).GetSecondGroupBytes();
                threadSend.EnqueueTask(new ModelSend(_selectPortName,scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex,
                    Nova.Equipment.Protocol.TGProtocol.AddressMapping.SecondGroupRegistorGainAddr,
                    secondGroupGiandatas, "SetConfigRegisterWrite2",
                    DeviceTypes.SEND_DEVICE_SCANMODULE, SendType.WriteData));
            }

            if (accessParam.ScanBdProperty.ChipPropey is IThirdGroupRegistor)
            {
                byte[] thirdGroupGiandatas = (accessParam.ScanBdProperty.ChipPropey as IThirdGroupRegistor).GetThirdGroupBytes();
                threadSend.EnqueueTask(new ModelSend(_selectPortName,scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex,
                    Nova.Equipment.Protocol.TGProtocol.AddressMapping.ThirdGroupRegistorGainAddr,
                    thirdGroupGiandatas, "SetConfigRegisterWrite3",
                    DeviceTypes.SEND_DEVICE_SCANMODULE, SendType.WriteData));
            }

            if (accessParam.ScanBdProperty.ChipPropey is IFourthGroupRegistor)
            {
                byte[] fourthGroupGiandatas = (accessParam.ScanBdProperty.ChipPropey as IFourthGroupRegistor).GetFourthGroupBytes();
                threadSend.EnqueueTask(new ModelSend(_selectPortName,scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex,
                    Nova.Equipment.Protocol.TGProtocol.AddressMapping.FourthGroupRegistorGainAddr,
                    fourthGroupGiandatas, "SetConfigRegisterWrite4",
                    DeviceTypes.SEND_DEVICE_SCANMODULE, SendType.WriteData));
            }

            if (accessParam.ScanBdProperty.ChipPropey is IFifthGroupRegistor)
            {
                byte[] FifthGroupGiandatas = (accessParam.ScanBdProperty.ChipPropey as IFifthGroupRegistor).GetFifthGroupBytes();
                // From the fifth group on, the address is computed as the register base plus the
                // start index. It is split into 16-bit halves and then recombined, which gives
                // back the same value: 0x00123456 becomes 0x0012 and 0x3456, then 0x00123456
                // again.
                uint addr =(uint)((accessParam.ScanBdProperty.ChipPropey as IFifthGroupRegistor).FifthRegisterAddr + (accessParam.ScanBdProperty.ChipPropey as IFifthGroupRegistor).FifthStartIndex);
                var addrh = (ushort)(addr >> 16);
                var addrl = (ushort)(addr);
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex,
                    scanBd.ScanBdIndex,
                    ((uint)addrh << 16) | addrl,
                    FifthGroupGiandatas, "SetConfigRegisterWrite5",
                    DeviceTypes.SEND_DEVICE_SCANMODULE, SendType.WriteData));
            }

            if (accessParam.ScanBdProperty.ChipPropey is ISixthGroupRegistor)
            {
                var chip = accessParam.ScanBdProperty.ChipPropey as ISixthGroupRegistor;
                byte[] SixthGroupGiandatas = chip.GetSixthGroupBytes();
                // Sixth group: same address scheme as the fifth, computed from SixthRegisterAddr
                // plus SixthStartIndex.
                uint addr = (uint)(chip.SixthRegisterAddr + chip.SixthStartIndex);
                var addrh = (ushort)(addr >> 16);
                var addrl = (ushort)(addr);
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex,
                    scanBd.ScanBdIndex,
                    ((uint)addrh << 16) | addrl,
                    SixthGroupGiandatas, "SetConfigRegisterWrite6",
                    DeviceTypes.SEND_DEVICE_SCANMODULE, SendType.WriteData));
            }

            if (accessParam.ScanBdProperty.ChipPropey is ISeventhGroupRegistor)
            {
                var chip = accessParam.ScanBdProperty.ChipPropey as ISeventhGroupRegistor;
                byte[] SeventhGroupGiandatas = chip.GetSeventhGroupBytes();
                // Seventh group: same address scheme, computed from SeventhRegisterAddr plus
                // SeventhStartIndex.
                uint addr = (uint)(chip.SeventhRegisterAddr + chip.SeventhStartIndex);
                var addrh = (ushort)(addr >> 16);
                var addrl = (ushort)(addr);
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex,
                    scanBd.ScanBdIndex,
                    ((uint)addrh << 16) | addrl,
                    SeventhGroupGiandatas, "SetConfigRegisterWrite7",
                    DeviceTypes.SEND_DEVICE_SCANMODULE, SendType.WriteData));
            }
        }
        #endregion
    }
}

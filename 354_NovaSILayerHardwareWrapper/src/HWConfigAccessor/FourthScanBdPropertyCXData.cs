/*
 * Pushes a receiver card's whole hardware configuration to its scan board as a series of tagged
 * byte packets, and reads flash and raw data back. SendScanBoard sets pacing values and the
 * save-to-file flag, then sends reset packets, flash and board data, chip registers, brightness,
 * correction switches, gamma, XBit and a closing pair of packets, in that order. Every write goes
 * through SendData, which either queues a Block in blockList when saving to file or sends the
 * packet through DataAccessor. The read helpers request a length that may be rounded up to 16
 * bytes and trim the reply back to the length asked for.
 */
#region

using Nova.DMLayer.Common;
using Nova.DMLayer.Common.Data;
using Nova.DMLayer.Object.Cabinet;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Object.CabinetConstruction;
using Nova.DMLayer.Object.ModuleFlash;
using Nova.DMLayer.Object.RegValue;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.Utilities;
using Nova.SILayer.HardwareWrapper.HardwareBasicServices;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerNetworkLayer;
using BRARARIO.ControllerMode.XxController;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using PDLayer.Bin;
#endregion

namespace Nova.SILayer.HardwareWrapper.HWConfigAccessor
{
    /// <summary>
    ///     A class to operate UARTupgrading scanboard property data with CX card.
    /// </summary>
    public class FourthScanBdPropertyCXData : AbstractService<FourthScanBdPropertyCXData>
    {
        /// <summary>
        /// Packets queued by SetPackageRequest while _isSaveFile is true, in send order; this class
        /// only ever adds to the list.
        /// </summary>
        public List<Block> blockList = new List<Block>();

        /// <summary>
        /// The pacing and timeout fields below hold their initial values only until the first
        /// SendScanBoard call, which overwrites all of them from the broadcast and save-file state.
        /// </summary>
        private int gammaSleep = 1000;

        private int recalculatBigDataTime = 18000;

        private int recalculatSmallDataTime = 5000;

        private int xBitTime = 20;

        private int gammaTimeOut = 1000;

        private int recalculatBigTimeOut = 18000;

        private int recalculatSmallTimeOut = 5000;

        /// <summary>
        /// Shared switch read by SendData and SetPackageList: true queues packets into blockList,
        /// false sends them at once. It is set by SendScanBoard, SendSpaceData and SetSaveFile.
        /// </summary>
        private bool _isSaveFile = false;

        /// <summary>
        /// Offset passed for single-register writes; withoffsetConst is the default offset of
        /// SendData.
        /// </summary>
        private const int offsetConst = -1;

        private const int withoffsetConst = 0;

        #region Send ToScanboard Methods
        /// <summary>
        /// Returns true once every packet has been issued; the results of the individual SendData
        /// calls are not checked. Mutates scan (large-payload flag, irregular flag, data group
        /// counts) before sending.
        /// </summary>
        public bool SendScanBoard(ReceiverCard scan, bool isSaveFile)
        {
            _isSaveFile = isSaveFile;
            // Broadcast and save-file runs add sleeps after the gamma, recalculation and XBit
            // packets. A direct connection sends them with no sleep.
            if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast || isSaveFile)
            {
                gammaSleep = 1000;
                recalculatBigDataTime = 5000;
                recalculatSmallDataTime = 5000;
                xBitTime = 20;

                if (isSaveFile)
                {
                    // Zero timeouts are stored as-is in the queued Blocks; in send mode SendData
                    // would turn them into 500 ms.
                    gammaTimeOut = 0;
                    recalculatBigTimeOut = 0;
                    recalculatSmallTimeOut = 0;
                }
                else
                {
                    gammaTimeOut = 1000;
                    recalculatBigTimeOut = 18000;
                    recalculatSmallTimeOut = 5000;
                }
            }
            else
            {
                gammaSleep = 0;
                recalculatBigDataTime = 0;
                recalculatSmallDataTime = 0;
                xBitTime = 0;
                gammaTimeOut = 1000;
                recalculatBigTimeOut = 18000;
                recalculatSmallTimeOut = 5000;
            }


            #region hwconfigcx

            scan.ConstData.CabinetConstructionInfo.IsLargePayLoad = true;
            #region RunOrder

            var runLineData = NormalSingleton<FourthGenerationRunLineDataCalculateService>.Instance.CalculateRunLines(scan.ConstData.CabinetConstructionInfo);

            scan.Scanboard02Info.IsIrRegular = true;

            // Both the physical and the logical count take the cabinet's logical data group count.
            scan.VarData.PhysicalDataGroupCount = (ushort)scan.ConstData.CabinetConstructionInfo.LogicalDataGroupCount;
            scan.VarData.LogicalDataGroupCount = (ushort)scan.ConstData.CabinetConstructionInfo.LogicalDataGroupCount;
            var cabinetGroupInfoData = CabinetHelper.GetIrCabinetGroupDataOutputOnfo(scan.ConstData.CabinetConstructionInfo);

            #endregion

            // Four single-register writes come before any data; each passes offsetConst rather
            // than a data offset.
            SendData(new byte[1], 109, offsetConst, gammaSleep, gammaTimeOut);//还原原始状态30ind
            SendData(new byte[1], 87, offsetConst);
            SendData(new byte[] { 0x80, 0x00 }, 125, offsetConst);
            SendData(new byte[1], 136, offsetConst);//reset data from scan.
            // Flash layout data is zero-padded to a multiple of 16 bytes and written to tag 112,
            // the same tag ReadFlashTop reads back.
            SendData(GetAppend16Data(NormalSingleton<FourthGenerationScanBoardAccessor>.Instance.GetLightPlankFlashDataFourth(scan)), 112, 0x00);

            byte[] finalData = FourthGenerationScanBoardAccessor.Scanboard02Data(scan, 0);
            SendData(finalData, 160, 0x00);

            #region dot verification

            #region write register(chip hw config changed)

            // Any exception from the chip script calls or the string-to-byte conversions is
            // swallowed. The rest of this block is then skipped, and the method continues with the
            // gamma registers.
            try
            {
                // All three RAM tables come from the first module's driver chip type, so
                // ModuleInfos must hold at least one entry.
                var dclkRam = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getDclkRam", new object[0]);
                var latchRAM = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getLatchRAM", new object[0]);
                object gclkRAM = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getGclkRAM", new object[0]);

                SendData(NormalSingleton<FourthGenerationScanBoardAccessor>.Instance.GetBytesFromString(dclkRam.ToString()), 30, 0x00);
                SendData(NormalSingleton<FourthGenerationScanBoardAccessor>.Instance.GetBytesFromString(latchRAM.ToString()), 31, 0x00);

                byte[] gclkData = NormalSingleton<FourthGenerationScanBoardAccessor>.Instance.GetBytesFromString(gclkRAM.ToString());
                if (gclkData != null && gclkData.Length != 0)
                {
                    // The Gclk table goes to the same tag as the Dclk table, but at offset 0x100,
                    // and only when it converts to a non-empty array.
                    SendData(gclkData, 30, 0x100);
                }
            }
            catch
            {
            }

            #endregion

            #region hw gamma reg value (chip hw config changed)

            // Default register layout is 8 bytes per group, each value little-endian: Red, Green,
            // Blue, then Red again in bytes 6–7. For example, Red 0x1234 becomes 34 12.
            byte[] hwData = new byte[scan.ConstData.ChipRegisterGroups.Length * 8];
            int curIndex = 0;

            foreach (RegValueGroup chipGroup in scan.ConstData.ChipRegisterGroups)
            {
                hwData[curIndex] = (byte)((chipGroup.Red) & 0xFF);
                hwData[curIndex + 1] = (byte)((chipGroup.Red >> 8) & 0xFF);
                hwData[curIndex + 2] = (byte)((chipGroup.Green) & 0xFF);
                hwData[curIndex + 3] = (byte)((chipGroup.Green >> 8) & 0xFF);
                hwData[curIndex + 4] = (byte)((chipGroup.Blue) & 0xFF);
                hwData[curIndex + 5] = (byte)((chipGroup.Blue >> 8) & 0xFF);
                hwData[curIndex + 6] = (byte)((chipGroup.Red) & 0xFF);
                hwData[curIndex + 7] = (byte)((chipGroup.Red >> 8) & 0xFF);

                curIndex += 8;
            }

            // For this chip the buffer is replaced by the library's own encoding. That encoding is
            // still sent by the final else branch unless one of the later chip branches matches.
            if (scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == (int)ModuleChipType.Chip_AB7835S)
            {
                hwData = ChipRegisterOperate.ChipRegValuesToBytes(scan.ConstData.ChipRegisterGroups.ToList());
            }

            // Indexes groups 0–313 directly, so at least 314 register groups are required. They
            // fill the first 1884 bytes of the 2046-byte buffer at 6 bytes per group, with no
            // repeated Red, and the rest stays zero.
            if (scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == (int)ModuleChipType.Chip_ICND2035 || scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == (int)ModuleChipType.Chip_ICND2055)
            {
                byte[] rgbData = new byte[2046];
                for (int i = 0; i < 314; i++)
                {
                    rgbData[i * 6] = (byte)((scan.ConstData.ChipRegisterGroups[i].Red) & 0x00FF);
                    rgbData[(i * 6) + 1] = (byte)(((scan.ConstData.ChipRegisterGroups[i].Red) & 0xFF00) >> 8);
                    rgbData[(i * 6) + 2] = (byte)((scan.ConstData.ChipRegisterGroups[i].Green) & 0x00FF);
                    rgbData[(i * 6) + 3] = (byte)(((scan.ConstData.ChipRegisterGroups[i].Green) & 0xFF00) >> 8);
                    rgbData[(i * 6) + 4] = (byte)((scan.ConstData.ChipRegisterGroups[i].Blue) & 0x00FF);
                    rgbData[(i * 6) + 5] = (byte)(((scan.ConstData.ChipRegisterGroups[i].Blue) & 0xFF00) >> 8);
                }

                SendData(rgbData, 28, 0x0);
                // The detect-point registers go at offset 1790 of the same tag, but only if
                // RefNumPerVs*6 does not pass 1790. For example, 298 refs need 1788 bytes and are
                // allowed, while 299 need 1794 and skip the write.
                if (scan.DetectPointConfig.IsOpenDetectPoint && scan.DetectPointConfig.RegisterData != null && scan.DetectPointConfig.RegisterData.Length != 0 && !((scan.ConstData.CapabilityParam.RefNumPerVs * 6) > 1790))
                {
                    SendData(scan.DetectPointConfig.RegisterData, 28, 1790);
                }
            }
            else if ((ModuleChipType)scan.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_MY9758)
            {
                byte[] rgbData = new byte[32];
                // Only a list of exactly 6 groups is encoded. Groups 2–5 land at offsets 0, 8, 16
                // and 24, with 6 bytes each and 2 zero bytes between. Any other count sends 32
                // zero bytes.
                if (scan.ConstData.ChipRegisterGroups.Length == 6)
                {
                    int j = 0;
                    for (int i = 2; i < scan.ConstData.ChipRegisterGroups.Length; i++)
                    {
                        RegValueGroup regValueGroup = scan.ConstData.ChipRegisterGroups[i];
                        rgbData[j] = (byte)((regValueGroup.Red) & 0xFF);
                        rgbData[j + 1] = (byte)(((regValueGroup.Red) >> 8) & 0xFF);
                        rgbData[j + 2] = (byte)((regValueGroup.Green) & 0xFF);
                        rgbData[j + 3] = (byte)(((regValueGroup.Green) >> 8) & 0xFF);
                        rgbData[j + 4] = (byte)((regValueGroup.Blue) & 0xFF);
                        rgbData[j + 5] = (byte)(((regValueGroup.Blue) >> 8) & 0xFF);
                        j += 8;
                    }
                }

                SendData(rgbData, 28, 0x0);
            }
            else if ((ModuleChipType)scan.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_NT27002S)
            {
                // The first 512 bytes stay zero; the loop only restates that, since a new array is
                // already zeroed.
                byte[] rgbData = new byte[2080];

                for (int i = 0; i < 512; i++)
                {
                    rgbData[i] = 0x00;
                }

                // Groups are taken in pairs, after leaving two out of the count. Each pair fills
                // 16 bytes from offset 512, interleaving the even and odd group for Red, Green,
                // Blue and VRed. For example, 130 groups give 64 pairs, which end at byte 1536.
                for (int i = 0; i < (scan.ConstData.ChipRegisterGroups.Length - 2) / 2; i++)
                {
                    rgbData[512 + 16 * i] = (byte)(scan.ConstData.ChipRegisterGroups[2 * i].Red);
                    rgbData[512 + 16 * i + 1] = (byte)(scan.ConstData.ChipRegisterGroups[2 * i].Red >> 8);
                    rgbData[512 + 16 * i + 2] = (byte)(scan.ConstData.ChipRegisterGroups[2 * i + 1].Red);
                    rgbData[512 + 16 * i + 3] = (byte)(scan.ConstData.ChipRegisterGroups[2 * i + 1].Red >> 8);
                    rgbData[512 + 16 * i + 4] = (byte)(scan.ConstData.ChipRegisterGroups[2 * i].Green);
                    rgbData[512 + 16 * i + 5] = (byte)(scan.ConstData.ChipRegisterGroups[2 * i].Green >> 8);
                    rgbData[512 + 16 * i + 6] = (byte)(scan.ConstData.ChipRegisterGroups[2 * i + 1].Green);
                    rgbData[512 + 16 * i + 7] = (byte)(scan.ConstData.ChipRegisterGroups[2 * i + 1].Green >> 8);
                    rgbData[512 + 16 * i + 8] = (byte)(scan.ConstData.ChipRegisterGroups[2 * i].Blue);
                    rgbData[512 + 16 * i + 9] = (byte)(scan.ConstData.ChipRegisterGroups[2 * i].Blue >> 8);
                    rgbData[512 + 16 * i + 10] = (byte)(scan.ConstData.ChipRegisterGroups[2 * i + 1].Blue);
                    rgbData[512 + 16 * i + 11] = (byte)(scan.ConstData.ChipRegisterGroups[2 * i + 1].Blue >> 8);
                    rgbData[512 + 16 * i + 12] = (byte)(scan.ConstData.ChipRegisterGroups[2 * i].VRed);
                    rgbData[512 + 16 * i + 13] = (byte)(scan.ConstData.ChipRegisterGroups[2 * i].VRed >> 8);
                    rgbData[512 + 16 * i + 14] = (byte)(scan.ConstData.ChipRegisterGroups[2 * i + 1].VRed);
                    rgbData[512 + 16 * i + 15] = (byte)(scan.ConstData.ChipRegisterGroups[2 * i + 1].VRed >> 8);
                }

                SendData(rgbData, 28, 0x0);
            }
            else if ((ModuleChipType)scan.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_MBI5850)
            {
                // The size assumes 6 bytes per group plus 4 per ICVLED word. With 8 groups that is
                // 48 + 4·n bytes. Any other group count sends this buffer all zeros.
                hwData = new byte[scan.ConstData.ChipRegisterGroups.Length * 6 + scan.ConstData.ICVLED.Length * 4];
                if (scan.ConstData.ChipRegisterGroups.Length == 8)
                {
                    curIndex = 0;
                    List<uint> saveRealdata = new List<uint>();
                    // The value order is R, G, B of groups 0 and 1, then all Reds of groups 2–7,
                    // then their Greens, then their Blues. That makes 24 values, written as 2
                    // little-endian bytes each.
                    for (int index = 0; index < 2; index++)
                    {
                        saveRealdata.Add(scan.ConstData.ChipRegisterGroups[index].Red);
                        saveRealdata.Add(scan.ConstData.ChipRegisterGroups[index].Green);
                        saveRealdata.Add(scan.ConstData.ChipRegisterGroups[index].Blue);
                    }

                    for (int index = 2; index < 8; index++)
                    {
                        saveRealdata.Add(scan.ConstData.ChipRegisterGroups[index].Red);
                    }

                    for (int index = 2; index < 8; index++)
                    {
                        saveRealdata.Add(scan.ConstData.ChipRegisterGroups[index].Green);
                    }

                    for (int index = 2; index < 8; index++)
                    {
                        saveRealdata.Add(scan.ConstData.ChipRegisterGroups[index].Blue);
                    }

                    for (int i = 0; i < saveRealdata.Count; i++)
                    {
                        hwData[curIndex] = (byte)((saveRealdata[i]) & 0xFF);
                        hwData[curIndex + 1] = (byte)(((saveRealdata[i]) >> 8) & 0xFF);
                        curIndex += 2;
                    }

                    for (int i = 0; i < scan.ConstData.ICVLED.Length; i++)
                    {
                        // Each 32-bit ICVLED word is written as byte 1, byte 0, byte 3, byte 2.
                        // For example, 0x11223344 becomes 33 44 11 22.
                        hwData[curIndex] = (byte)(scan.ConstData.ICVLED[i] >> 8);
                        hwData[curIndex + 1] = (byte)scan.ConstData.ICVLED[i];
                        hwData[curIndex + 2] = (byte)(scan.ConstData.ICVLED[i] >> 24);
                        hwData[curIndex + 3] = (byte)(scan.ConstData.ICVLED[i] >> 16);
                        curIndex += 4;
                    }
                }

                SendData(hwData, 28, 0x0);
            }

            else
            {
                SendData(hwData, 28, 0x0);
            }
            #endregion

            #endregion

            // The cabinet group output table is padded to a multiple of 16 bytes like the flash
            // data; an empty table becomes null.
            SendData(GetAppend16Data(cabinetGroupInfoData), 146, 0x0);

            SendData(runLineData, 156, 0x0);

            var brightnessData = NormalSingleton<FourthGenerationScanBoardAccessor>.Instance.RGBBrightnessData(scan);
            SendData(brightnessData, 18, offsetConst);

            SendData(new byte[] { 0x00, 0xff, 0xf, 0x00, 0x7 }, 13, offsetConst);//background相关参数

            SendData(new byte[1], 89, offsetConst);//pattern

            if (scan != null && scan.ConstData != null && scan.ConstData.CabinetConstructionInfo != null && scan.ConstData.CabinetConstructionInfo.PropertySet != null)
            {
                #region 扫描板相关的属性

                if (scan.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet != null)
                {
                    // The flag is inverted: a true switch sends 0x00, a false one sends 0x01.
                    byte dostatByte = scan.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet.IndicatorLightSwitch ? (byte)(0x00) : (byte)(0x01);        //是否打开指示灯

                    SendData(new byte[] { dostatByte }, 14, offsetConst);//open indicator setting

                    // Packs two hash codes into one byte, the first in the low bits and the second
                    // shifted left by 2. For example, codes 1 and 2 give 1 + 8 = 9.
                    dostatByte = (byte)(scan.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet.PictureStatus.GetHashCode() +
                       (scan.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet.NoDviPictureStatus.GetHashCode() << 2));        //黑屏/花屏

                    SendData(new byte[] { dostatByte }, 88, offsetConst);
                }

                if (scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter != null && scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.CorrectionThreshold != null)
                {
                    // The three 16-bit thresholds go little-endian as R, G, B, only when enabled.
                    // The on/off byte below is sent in either case.
                    if (scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.CorrectionThreshold.Enable)
                    {
                        byte[] rgbthreshold = new byte[6];
                        rgbthreshold[0] = (byte)scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.CorrectionThreshold.R;
                        rgbthreshold[1] = (byte)(scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.CorrectionThreshold.R >> 8);
                        rgbthreshold[2] = (byte)scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.CorrectionThreshold.G;
                        rgbthreshold[3] = (byte)(scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.CorrectionThreshold.G >> 8);
                        rgbthreshold[4] = (byte)scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.CorrectionThreshold.B;
                        rgbthreshold[5] = (byte)(scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.CorrectionThreshold.B >> 8);
                        SendData(rgbthreshold, 151, offsetConst);//correct threshold
                    }

                    var threSwitchData = scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.CorrectionThreshold.Enable ? (byte)(1) : (byte)(0);//3x1/1x2 correction function threshold open
                    SendData(new byte[] { threSwitchData }, 0xA4, offsetConst);

                    var edgecorrectswitch = scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.EdgeCorrectionSwitch ? (byte)(1) : (byte)(0);//edge correct
                    SendData(new byte[] { edgecorrectswitch }, 140, offsetConst);

                    threSwitchData = scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.CorrectionSwitchData;
                    SendData(new byte[] { threSwitchData }, 53, offsetConst);

                    threSwitchData = scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.LowGrayCorrectEn ? (byte)(1) : (byte)(0);//low gray correct
                    SendData(new byte[] { threSwitchData }, 148, offsetConst);
                }
                #endregion
            }

            // Gamma tables are sent through GammaLogic, which is outside SendData. So they don't
            // pass through this class's blockList/send switch.
            NormalSingleton<GammaLogic>.Instance.SendGammaTableAll(scan, scan.VarData.DisplayParam.CustomGammaCurve.GammaValue, false, false);

            var xbitData = NormalSingleton<ChipManager>.Instance.GetChipXBitData((ModuleChipType)scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType);

            if (xbitData != null)
            {
                // The gray depth is cut to one byte and appended as the sixth byte after the
                // chip's five XBit fields. No XBit packet is sent if the chip has no XBit data.
                byte grayDepth = (byte)scan.ConstData.CapabilityParam.GrayDepth;                
                byte[] xBitData = new byte[] { xbitData.XbitWidth, xbitData.XBitMode, xbitData.XBitEn, xbitData.XbitTwinkleOpti, xbitData.XBitHighValidEn, grayDepth };                 
                SendData(xBitData, 19, offsetConst, xBitTime);

            }

            // Tag 142 is sent after all the configuration above, with the longer recalculation
            // wait for the two ICND chips. It is followed by a two-byte tag 148 packet whose first
            // byte is 1 when the low byte of group 52's Blue (group 56 for ICND2055) is non-zero.
            // This requires at least 53 or 57 groups.
            if (scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == (int)ModuleChipType.Chip_ICND2035 || scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == (int)ModuleChipType.Chip_ICND2055)
            {
                SendData(new byte[1], 142, offsetConst, recalculatBigDataTime, recalculatBigTimeOut);
                var isOpenLoad2 = ((byte)(scan.ConstData.ChipRegisterGroups[52].Blue & 0xFF) > 0) ? true : false;
                if (scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == (int)ModuleChipType.Chip_ICND2055)
                {
                    isOpenLoad2 = ((byte)(scan.ConstData.ChipRegisterGroups[56].Blue & 0xFF) > 0) ? true : false;
                }
                if (isOpenLoad2)
                {
                    SendData(new byte[2] { 1, 0 }, 148, offsetConst, 5000, 3000);
                }
                else
                {
                    SendData(new byte[2] { 0, 0 }, 148, offsetConst, 5000, 3000);
                }
            }
            else
            {
                SendData(new byte[1], 142, offsetConst, recalculatSmallDataTime, recalculatSmallTimeOut);
            }
            // The same tag 148 packet is sent a second time for these chips, now with a 4000 ms
            // timeout instead of 3000.
            if (scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == (int)ModuleChipType.Chip_ICND2035 || scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == (int)ModuleChipType.Chip_ICND2055)
            {
                
                var isOpenLoad2 = ((byte)(scan.ConstData.ChipRegisterGroups[52].Blue & 0xFF) > 0) ? true : false;
                if (scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == (int)ModuleChipType.Chip_ICND2055)
                {
                    isOpenLoad2 = ((byte)(scan.ConstData.ChipRegisterGroups[56].Blue & 0xFF) > 0) ? true : false;
                }
                if (isOpenLoad2)
                {
                    SendData(new byte[2] { 1, 0 }, 148, offsetConst, 5000, 4000);
                }
                else
                {
                    SendData(new byte[2] { 0, 0 }, 148, offsetConst, 5000, 4000);
                }
            }

            #endregion

            return true;
        }

        #endregion
        #region Send ToScanboard Methods

        /// <summary>
        /// Writes both buffers to tag 55, the second at offset 0x1ff. It also sets the save-file
        /// flag, which stays in force for later SendData calls. The second write is skipped if the
        /// first returns false.
        /// </summary>
        public bool SendSpaceData(byte[] data1, byte[] data2, bool isSaveFile)
        {
            _isSaveFile = isSaveFile;

            if (SendData(data1, 55, 0x00) && SendData(data2, 55, 0x1ff))
            {
                return true;
            }
            else
            {
                return false;
            }


        }

        #endregion

        /// <summary>
        /// Lets callers switch between queueing and sending before calling SendData or
        /// SetPackageList directly.
        /// </summary>
        public void SetSaveFile(bool isSaveFile)
        {
            _isSaveFile = isSaveFile;
        }

        /// <summary>
        /// Zero-pads to the next multiple of 16 bytes. For example, 37 bytes leave remainder 5, so
        /// 11 zeros are added to make 48. Lengths already a multiple of 16 come back unchanged, and
        /// null or empty input gives null.
        /// </summary>
        private byte[] GetAppend16Data(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return null;
            }

            int reminder = data.Length % 16;
            if (reminder == 0)
            {
                return data;
            }

            reminder = 16 - reminder;
            return ArrayUtils.Append(data, new byte[reminder]);
        }

        /// <summary>
        /// In save-file mode the package is queued and true is returned. Otherwise a zero timeout
        /// becomes 500 ms before the package is sent, and DataAccessor's result is returned.
        /// </summary>
        public bool SendData(byte[] data, uint tag, int offset = withoffsetConst, int sleepTime = 0, int timeout = 0, int type = 0, int scanboardindex = 0, bool isBroadcast = false)
        {
            bool sendData = true;

            PackageRequest pkg = GetPackage(data, tag,offset, sleepTime, timeout, type, scanboardindex, isBroadcast);
            if (_isSaveFile)
            {
                SetPackageRequest(pkg);
            }
            else
            {
                if (pkg.Timeout == 0)
                {
                    pkg.Timeout = 500;
                }

                sendData = SendData(pkg);
            }
            return sendData;
        }

        /// <summary>
        /// The 500 ms default applies only to direct callers; SendData always passes its own
        /// timeout.
        /// </summary>
        public PackageRequest GetPackage(byte[] data, uint tag, int offset, int sleepTime = 0, int timeout = 500, int type = 0, int scanboardindex = 0, bool isBroadcast = false)
        {
            PackageRequest pkg = new PackageRequest();
            pkg.DataFour = data;
            pkg.TagAddr = tag;
            pkg.Offset = offset;
            pkg.Timeout = timeout;
            pkg.SleepTime = sleepTime;
            pkg.Type = type;
            pkg.ScanBoardIndex = scanboardindex;
            pkg.Broadcast = isBroadcast;

            return pkg;
        }
        public bool SendData(PackageRequest pkg)
        {
            return NormalSingleton<DataAccessor>.Instance.SendData(pkg);
        }

        /// <summary>
        /// Same queue-or-send switch as the byte-array SendData, but a zero Timeout is passed
        /// through unchanged.
        /// </summary>
        public bool SetPackageList(PackageRequest request)
        {
            bool isSend = true;
            if (_isSaveFile)
            {
                SetPackageRequest(request);
            }
            else
            {
                isSend = SendData(request);
            }
            return isSend;
        }

        /// <summary>
        /// Only the data, offset, tag, sleep and timeout are kept; type, scan board index and
        /// broadcast are dropped.
        /// </summary>
        private void SetPackageRequest(PackageRequest request)
        {
            Block item = new Block();
            item.Data = request.DataFour;
            item.OffsetAddr = request.Offset;
            item.TagAddr = request.TagAddr;
            item.SleepTime = request.SleepTime;
            item.OverTime = request.Timeout;
            blockList.Add(item);
        }

        /// <summary>
        /// Reads 1024 bytes from tag 112 of one device. The layout is a marker byte that must be 5,
        /// a row count, a column count, then one 13-byte record per flash from byte 3. Record i
        /// starts at 3 + 13·i, so record 2 starts at 29. Its 16-bit fields are little-endian. Any
        /// read error, including a rows×cols count that runs past the buffer, makes the catch
        /// return null.
        /// </summary>
        public ModuleFlashInfo ReadFlashTop(int deviceIndex)
        {
            try
            {
                byte[] tempData = NormalSingleton<FourthGenerationScanBoardAccessor>.Instance.ReadDataWithOffsetAndDevice(112, 1024, 0x00, (ushort)deviceIndex, "");
                if (tempData == null || tempData[0] != 5)
                {
                    return null;
                }
                ModuleFlashInfo flashInfo = new ModuleFlashInfo();
                flashInfo.FlashRows = tempData[1];
                flashInfo.FlashCols = tempData[2];
                int length = flashInfo.FlashRows * flashInfo.FlashCols;

                flashInfo.FlashMessages = new FlashMessageInfo[length];
                for (int i = 0; i < length; i++)
                {
                    FlashMessageInfo info = new FlashMessageInfo();

                    info.FlashExist = tempData[3 + 13 * i] == 5;
                    info.BusIndex = tempData[3 + 13 * i + 1];
                    info.TotalFlashInBus = tempData[3 + 13 * i + 2];
                    info.NumOnThisBus = tempData[3 + 13 * i + 3];
                    info.FlashX = (ushort)(tempData[3 + 13 * i + 4] + (tempData[3 + 13 * i + 5] << 8));
                    info.FlashY = (ushort)(tempData[3 + 13 * i + 6] + (tempData[3 + 13 * i + 7] << 8));
                    info.Width = (ushort)(tempData[3 + 13 * i + 8] + (tempData[3 + 13 * i + 9] << 8));
                    info.Height = (ushort)(tempData[3 + 13 * i + 10] + (tempData[3 + 13 * i + 11] << 8));
                    info.GroupNum = tempData[3 + 13 * i + 12];

                    flashInfo.FlashMessages[i] = info;
                }
                return flashInfo;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Looks up the network or broadcast device on the selected connection whose output and
        /// index match. It sends a self-test read and decodes the Base64 reply. A missing device or
        /// an empty reply gives null.
        /// </summary>
        public byte[] ReadDataWithOffsetFromCX(int portindex, int cardinxex, uint address, int dataLen, int offset, bool is16Multiple = false)
        {
            ConcurrentDictionary<string, AbstractEquipment> elist = Singleton.NormalSingleton<EquipmentManagerService>.Instance.GetEquipmentDic();
            var eques = GetMXEquipment(elist);

            AbstractEquipment equipment = eques.FirstOrDefault(r => r.OutputId == portindex && r.Index == cardinxex);

            if (equipment == null) return null;
            int readRequestDataLen = dataLen;

            // Rounds the requested length up to 16 when asked. For example, 20 bytes become a
            // 32-byte request.
            if (is16Multiple && ((dataLen % 16) != 0))
            {
                readRequestDataLen = ((dataLen / 16) + 1) * 16;
            }

            var readRequest = new SelfTestReadRequestV1(equipment.OutputId, equipment.Index, address, readRequestDataLen, offset);
            var ret = Singleton.NormalSingleton<XxControllerSelfTestToolController>.Instance.GetV1(equipment.IpAddress, readRequest);

            byte[] readData = new byte[dataLen];

            if (ret != null && ret.Length > 0)
            {
                byte[] totalData = Convert.FromBase64String(ret);

                // Longer replies are cut to dataLen. Shorter or equal ones are returned whole, so
                // the result can be shorter than dataLen.
                if (totalData.Length > dataLen)
                {
                    Array.Copy(totalData, readData, dataLen);
                }
                else
                {
                    readData = totalData;
                }

                return readData;
            }

            return null;
        }

        /// <summary>
        /// Same rounding and trimming as the network read, but through the scan board accessor for
        /// a device index. A null or short result is returned as-is.
        /// </summary>
        public byte[] ReadDataWithOffsetFromDirection(int deviceIndex, uint address, int dataLen, int offset, bool is16Multiple = false)
        {
            int readRequestDataLen = dataLen;

            if (is16Multiple && ((dataLen % 16) != 0))
            {
                readRequestDataLen = ((dataLen / 16) + 1) * 16;
            }

            byte[] dataList = NormalSingleton<FourthGenerationScanBoardAccessor>.Instance.ReadDataWithOffsetAndDevice(address, (ushort)readRequestDataLen, offset, (ushort)deviceIndex, "");

            if (dataList != null && dataList.Length > dataLen)
            {
                byte[] totalData = new byte[dataLen];

                Array.Copy(dataList, totalData, dataLen);

                return totalData;
            }

            return dataList;
        }

        /// <summary>
        /// Keeps only network and broadcast devices whose IP address equals the selected connection
        /// device. An IpAddress of null on any such device would throw here.
        /// </summary>
        private List<AbstractEquipment> GetMXEquipment(ConcurrentDictionary<string, AbstractEquipment> elist)
        {
            var eques = new List<AbstractEquipment>();
            foreach (AbstractEquipment item in elist.Values)
            {
                if ((item.ConnectionMode == EquipmentConnectionMode.NetWork || item.ConnectionMode == EquipmentConnectionMode.BroadCast)
                    && item.IpAddress.Equals(Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.ConnectionDevice))
                {
                    eques.Add(item);
                }
            }
            return eques;
        }

    }
}

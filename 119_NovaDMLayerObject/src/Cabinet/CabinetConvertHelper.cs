/*
 * Converts LED cabinet layouts between three forms: the CabinetConstructionInfo/ModuleInfo model,
 * the IrRegularCabinetProperty/LEDModuleProperty model, and raw byte buffers read from or written
 * to a receiving card. The model-to-model paths convert each module with
 * ModuleInfoToLEDModuleProperty or LEDModulePropertyToModuleInfo. They also flip every connect
 * index against the number of module groups sharing the same cabinet group. Read-back starts from
 * RecviverCardReadParam, which is turned into a grid of cloned modules (with an optional
 * data-group swap) or parsed from the legacy irregular bytes. The scan-board table is then decoded
 * into points and written into a per-module point grid that InitAllModuleRunLineInfo must create
 * first. Pump-line data shrinks and shifts modules afterwards, and GetNewIrRegularCabinetData
 * writes modules back in the same record layout the legacy parser reads.
 */
using System.Collections.Generic;
using Nova.DMLayer.Object.CabinetConstruction;
using SyveTra.GigabitSystem.Common;

namespace Nova.DMLayer.Object.Cabinet
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using global::Common.Log;
    using DMLayer.Common;
    using DMLayer.Object.CabinetConstruction;
    using DMLayer.Object.Module;

    /// <summary>
    /// Every method here is static. The only shared mutable state is ChipChannelCount, which the
    /// conversion paths set to 16 on first use when it is zero or less, so a change made by one
    /// caller is seen by all others.
    /// </summary>
    public class CabinetConvertHelper
    {
        /// <summary>
        /// 单芯片通道数，一般是16
        /// </summary>
        public static int ChipChannelCount { get; set; }

        /// <summary>
        /// 箱体对象转换为异形柜对象
        /// </summary>
        /// <param name="constructionInfo">箱体对象</param>
        /// <returns>异形柜对象</returns>
        public static IrRegularCabinetProperty CabinetToLCTIrRegularCabinet(CabinetConstructionInfo constructionInfo)
        {
            // A missing cabinet or a cabinet with no modules gives null rather than an empty
            // result. GetIrRegularCabinetData relies on this to stop before serialising anything.
            if (constructionInfo == null || constructionInfo.ModuleInfos == null || constructionInfo.ModuleInfos.Length == 0)
            {
                return null;
            }

            IrRegularCabinetProperty irRegularCabinet = new IrRegularCabinetProperty();
            try
            {
                // Each ModuleInfo becomes one ModuleInIrRegularCabinet. Its position is the
                // module's OffsetX/OffsetY, while its pixel size comes from the converted property
                // (PixelCols/PixelRows), not from the enclosing-rectangle fields of the
                // ModuleInfo.
                for (int i = 0; i < constructionInfo.ModuleInfos.Length; i++)
                {
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleInIrRegularCabinet = new IrRegularCabinetProperty.ModuleInIrRegularCabinet();
                    LEDModuleProperty moduleProperty = ModuleInfoToLEDModuleProperty(constructionInfo.ModuleInfos[i]);
                    moduleInIrRegularCabinet.ModuleProperty = moduleProperty;
                    moduleInIrRegularCabinet.XInCabinet = constructionInfo.ModuleInfos[i].OffsetX;
                    moduleInIrRegularCabinet.YInCabinet = constructionInfo.ModuleInfos[i].OffsetY;
                    moduleInIrRegularCabinet.PixelColInCabinet = moduleProperty.ModulePixelCols;
                    moduleInIrRegularCabinet.PixelRowInCabinet = moduleProperty.ModulePixelRows;
                    moduleInIrRegularCabinet.GroupInfoInCabinet = new List<IrRegularCabinetProperty.ModuleGroupInCabinet>();
                    // Only the first DataGroupCount entries of ModuleGroupInfoArr are read. An
                    // array shorter than DataGroupCount throws inside the try, and the whole
                    // conversion then returns null instead of a partly built cabinet.
                    for (int j = 0; j < constructionInfo.ModuleInfos[i].DataGroupCount; j++)
                    {
                        // connectIndex here is not the module's own index: it is the number of
                        // module groups, over the whole cabinet, that are wired to this cabinet
                        // data group (see GetOneGroupConnectNum).
                        int connectIndex = GetOneGroupConnectNum(constructionInfo.ModuleInfos[i].ModuleGroupInfoArr[j].DataGroupInCabinet, constructionInfo);
                        IrRegularCabinetProperty.ModuleGroupInCabinet oneGroup = new IrRegularCabinetProperty.ModuleGroupInCabinet();
                        oneGroup.groupIndex = constructionInfo.ModuleInfos[i].ModuleGroupInfoArr[j].DataGroupInCabinet;
                        // The stored connect index is that count minus the module's ConnectIndex.
                        // Three modules on cabinet group 2 with ConnectIndex 1, 2 and 3 are stored
                        // as 2, 1 and 0. LCTIrRegularCabinetToCabinet subtracts again from the
                        // same count, so a round trip gives back 1, 2, 3. The byte cast wraps a
                        // negative difference or one above 255.
                        oneGroup.connectIndex = (byte)(connectIndex - constructionInfo.ModuleInfos[i].ModuleGroupInfoArr[j].ConnectIndex);
                        moduleInIrRegularCabinet.GroupInfoInCabinet.Add(oneGroup);
                    }

                    irRegularCabinet.ModuleListInCabinet.Add(moduleInIrRegularCabinet);
                    // Assigned once per module with the same cabinet value, so the final result
                    // equals a single assignment. The value stays at its default when the loop
                    // never runs, but the guard above rules out an empty module array.
                    irRegularCabinet.PhysicalDataGroupNum = constructionInfo.PhysicalDataGroupCount;
                }

                return irRegularCabinet;
            }
            catch (Exception ex)
            {
                // Any exception, such as a null array inside a module or a too short group array,
                // is logged with its stack and turned into a null return.
                LogHelper.WriteLog("CabinetConvertHelper.CabinetToLCTIrRegularCabinet", ex);
                return null;
            }
        }

        /// <summary>
        /// 异形柜对象转换成箱体对象
        /// </summary>
        /// <param name="irRegularCabinet">异形柜对象</param>
        /// <param name="cabinetConInfo">箱体对象</param>
        /// <returns>true成功，false失败</returns>
        public static bool LCTIrRegularCabinetToCabinet(IrRegularCabinetProperty irRegularCabinet, ref CabinetConstructionInfo cabinetConInfo)
        {
            // Because the parameter is passed by ref, a null target is replaced by a new object
            // that the caller receives. An existing object is updated in place: its
            // ModuleOePolarity is read for every module below before being overwritten from module
            // 0 at the end.
            if (cabinetConInfo == null)
            {
                cabinetConInfo = new CabinetConstructionInfo();
            }
            List<ModuleInfo> moduleInfos = new List<ModuleInfo>();
            try
            {
                // irRegularCabinet is not null-checked. A null argument or a null module list
                // throws inside the try, which logs the message and returns false.
                for (int i = 0; i < irRegularCabinet.ModuleListInCabinet.Count; i++)
                {
                    ModuleInfo moduleInfo = LEDModulePropertyToModuleInfo(irRegularCabinet.ModuleListInCabinet[i].ModuleProperty);
                    if (moduleInfo == null)
                    {
                        LogHelper.WriteLog(new MsgInfo()
                        {
                            Caption = "CabinetConvertHelper=>LCTIrRegularCabinetToCabinet",
                            Content = "转换出来的灯板对象为空",
                            ErrLevel = ErrLevel.Error
                        });
                        return false;
                    }
                    // Each module takes the OE polarity that the target cabinet held on entry, not
                    // the one stored in the module property. The cabinet-level field is then reset
                    // from module 0 after the loop.
                    moduleInfo.OePolarity = (ModuleOEPolarityType)cabinetConInfo.ModuleOePolarity;
                    moduleInfo.OffsetX = irRegularCabinet.ModuleListInCabinet[i].XInCabinet;
                    moduleInfo.OffsetY = irRegularCabinet.ModuleListInCabinet[i].YInCabinet;
                    moduleInfo.PixelColsOfEnclosingRectangle = irRegularCabinet.ModuleListInCabinet[i].PixelColInCabinet;
                    moduleInfo.PixelRowOfEnclosingRectangle = irRegularCabinet.ModuleListInCabinet[i].PixelRowInCabinet;
                    // Both arrays get DataGroupCount slots, taken from the property's DataGroup.
                    // The group loop below indexes them by position in GroupInfoInCabinet, so a
                    // module listing more groups than DataGroupCount throws and the method returns
                    // false.
                    moduleInfo.ModuleGroupInfoArr = new ModuleGroupInfo[moduleInfo.DataGroupCount];
                    moduleInfo.DataGroupDriverChipNumPairArray = new DataGroupDriverChipNumPair[moduleInfo.DataGroupCount];
                    // A purchase-type value of 0x0F is replaced by 0, separately for the decode
                    // chip and the driver chip. Other values pass through unchanged.
                    if (moduleInfo.DecodeTypePro == 0x0F)
                        moduleInfo.DecodeTypePro = 0;
                    if (moduleInfo.DriverTypePro == 0x0F)
                        moduleInfo.DriverTypePro = 0x00;

                    // A module that has no group wiring makes the whole conversion fail with
                    // false. No module list is assigned to cabinetConInfo in that case, so the
                    // target keeps its earlier modules.
                    if (irRegularCabinet.ModuleListInCabinet[i].GroupInfoInCabinet == null
                        || irRegularCabinet.ModuleListInCabinet[i].GroupInfoInCabinet.Count == 0)
                    {
                        LogHelper.WriteLog(new MsgInfo()
                        {
                            Caption = "CabinetConvertHelper=>LCTIrRegularCabinetToCabinet",
                            Content = "转换出来的灯板里面的数据组信息为空",
                            ErrLevel = ErrLevel.Error
                        });
                        return false;
                    }

                    // Falls back to 16 channels when the shared count was never set or was set to
                    // zero or a negative value. This keeps the chip-count division below positive.
                    if (CabinetConvertHelper.ChipChannelCount <= 0)
                        CabinetConvertHelper.ChipChannelCount = 16;

                    // The array was allocated with exactly DataGroupCount slots a few lines up, so
                    // this length test holds and the array is allocated again. Every slot is
                    // therefore null when the group loop starts, and each pair is built below.
                    if (moduleInfo.DataGroupDriverChipNumPairArray == null
                        || moduleInfo.DataGroupDriverChipNumPairArray.Length <= moduleInfo.DataGroupCount)
                        moduleInfo.DataGroupDriverChipNumPairArray = new DataGroupDriverChipNumPair[moduleInfo.DataGroupCount];

                    for (int j = 0; j < irRegularCabinet.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                    {
                        ModuleGroupInfo oneGroup = new ModuleGroupInfo();
                        DataGroupDriverChipNumPair dataGroupDriver = new DataGroupDriverChipNumPair();
                        // Counts, over the whole irregular cabinet, how many module groups share
                        // this groupIndex. It then undoes the flip made by
                        // CabinetToLCTIrRegularCabinet: a stored 0 with a count of 3 becomes
                        // ConnectIndex 3.
                        int connectIndex = GetOneGroupConnectNum(irRegularCabinet.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex, irRegularCabinet);
                        oneGroup.DataGroupInCabinet = irRegularCabinet.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex;
                        oneGroup.ConnectIndex = connectIndex - irRegularCabinet.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex;
                        // The module-side group number is taken from DataGroupSequence by position
                        // j, so the sequence must have at least as many entries as the module has
                        // groups. ConnectIndexOfRunLine starts equal to ConnectIndex.
                        oneGroup.DataGroupInModule = moduleInfo.DataGroupSequence[j];
                        oneGroup.ConnectIndexOfRunLine = oneGroup.ConnectIndex;

                        // Slots are filled only while empty. After the reallocation above this is
                        // every slot, so each group gets a fresh chip-count pair.
                        if (moduleInfo.DataGroupDriverChipNumPairArray[j] == null)
                        {
                            dataGroupDriver.DataGroup = moduleInfo.DataGroupSequence[j];
                            // Without per-group chip counts in the source property, the count is
                            // derived. The four listed driver chip types get one chip per group;
                            // any other type gets ceil(TotalPointInTable / ChipChannelCount), so
                            // 100 points on 16 channels gives ceil(6.25) = 7.
                            if (irRegularCabinet.ModuleListInCabinet[i].ModuleProperty.DataGroupDriverChipNumPairArray == null
                                || irRegularCabinet.ModuleListInCabinet[i].ModuleProperty.DataGroupDriverChipNumPairArray.Length == 0)
                            {
                                if (moduleInfo.DriverChipType == 193 || moduleInfo.DriverChipType == 194
                                    || moduleInfo.DriverChipType == 247
                                    || moduleInfo.DriverChipType == 300)//通用信设芯片
                                {
                                    dataGroupDriver.DriverChipNum = 1;
                                }
                                else
                                {
                                    dataGroupDriver.DriverChipNum = (int)Math.Ceiling(moduleInfo.TotalPointInTable * 1F / ChipChannelCount);
                                }
                            }
                            else
                            {
                                // Otherwise the count is copied by position j from the source
                                // array. That array must be at least as long as the module's group
                                // list, or indexing throws and the method returns false.
                                dataGroupDriver.DriverChipNum = irRegularCabinet.ModuleListInCabinet[i].ModuleProperty.DataGroupDriverChipNumPairArray[j].DriverChipNum;
                            }

                            moduleInfo.DataGroupDriverChipNumPairArray[j] = dataGroupDriver;
                        }

                        moduleInfo.ModuleGroupInfoArr[j] = oneGroup;
                    }

                    // An unnamed module gets the fixed prefix plus a random non-negative number. A
                    // new Random is made each time, so names can repeat and are not guaranteed
                    // unique.
                    if (string.IsNullOrEmpty(moduleInfo.Name))
                    {
                        moduleInfo.Name = "灯板" + new Random().Next().ToString();
                    }
                    moduleInfos.Add(moduleInfo);
                }

                // The cabinet-level chip, scan, polarity and drive fields all mirror module 0.
                // With no modules in the irregular cabinet, ModuleInfos[0] throws, and the catch
                // returns false after ModuleInfos has already been replaced by the empty array.
                cabinetConInfo.ModuleInfos = moduleInfos.ToArray();
                cabinetConInfo.IsLargePayLoad = true;
                cabinetConInfo.ModuleDecodeChipType = (int)cabinetConInfo.ModuleInfos[0].DecodeChipType;
                cabinetConInfo.ModuleDecodeTypePro = cabinetConInfo.ModuleInfos[0].DecodeTypePro;
                cabinetConInfo.ModuleDriverChipType = cabinetConInfo.ModuleInfos[0].DriverChipType;
                cabinetConInfo.ModuleDriverTypePro = cabinetConInfo.ModuleInfos[0].DriverTypePro;
                cabinetConInfo.ModuleOePolarity = (int)cabinetConInfo.ModuleInfos[0].OePolarity;
                cabinetConInfo.ModuleScanType = (int)cabinetConInfo.ModuleInfos[0].ScanType;
                cabinetConInfo.ModuleScreenDriverType = (int)cabinetConInfo.ModuleInfos[0].ScreenDriverType;
                return true;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged here, not the stack. The caller sees false
                // and may find cabinetConInfo partly updated.
                LogHelper.WriteLog(new MsgInfo()
                {
                    Caption = "CabinetConvertHelper",
                    Content = "LCTIrRegularCabinetToCabinet=>异常信息为：" + ex.Message,
                    ErrLevel = ErrLevel.Error
                });
                return false;
            }
        }

        /// <summary>
        /// 反算异形箱体，兼容旧逻辑
        /// </summary>
        /// <param name="irData"></param>
        /// <param name="_02AdressData"></param>
        /// <param name="cabinetConInfo"></param>
        /// <returns></returns>
        public static bool IrRegularCabinetToCabinet(byte[] irData, byte[] _02AdressData, ref CabinetConstructionInfo cabinetConInfo)
        {
            // Parses the legacy irregular layout: irData holds the module records, and the second
            // buffer holds module-wide settings. Byte 16 of the second buffer is the group count
            // per module, and it fixes how many group and connect bytes each record carries. There
            // is no try/catch and no length check, so short buffers throw to the caller; byte 504
            // is read when the chip byte is 0xFF.
            int dataGroup = _02AdressData[16];
            if (cabinetConInfo == null)
            {
                cabinetConInfo = new CabinetConstructionInfo();
            }

            // The first two bytes are a little-endian module count, so 0x05 0x00 means five
            // records. The first record starts at offset 2.
            int num = irData[0] | irData[1] << 8;
            List<ModuleInfo> moduleInfos = new List<ModuleInfo>();
            int index = 2;
            // Records after the first are found by scanning for an 0xFF 0xFF pair. The scan starts
            // at the byte after the flag byte of the previous record (header of 11 bytes plus two
            // bytes per group plus one), and index moves to just past the pair. If no pair is
            // found, index does not move and the same record is read again.
            for (int i = 0; i < num; i++)
            {
                if (i > 0)
                {
                    int t = index + 2 * dataGroup + 12;
                    for (int m = 0; m < irData.Length - t; m++)
                    {
                        if (irData[t] == 0xFF && irData[t + 1] == 0xFF)
                        {
                            index = t + 2;
                            break;
                        }

                        t++;
                    }
                }

                ModuleInfo moduleInfo = new ModuleInfo();
                // Record header layout: byte 0 is the module type id; bytes 1–2 are columns, 3–4
                // rows, 5–6 X offset and 7–8 Y offset, all little-endian. For example, 0x40 0x00
                // at bytes 1–2 gives 64 columns. Columns and rows fill both the module size and
                // the enclosing rectangle.
                moduleInfo.ModuleTypeId = irData[index];
                moduleInfo.OffsetX = irData[index + 5] | irData[index + 6] << 8;
                moduleInfo.OffsetY = irData[index + 7] | irData[index + 8] << 8;
                moduleInfo.PixelColsOfEnclosingRectangle = irData[index + 1] | irData[index + 2] << 8;
                moduleInfo.PixelRowOfEnclosingRectangle = irData[index + 3] | irData[index + 4] << 8;
                moduleInfo.ModuleGroupInfoArr = new ModuleGroupInfo[dataGroup];
                moduleInfo.DataGroupDriverChipNumPairArray = new DataGroupDriverChipNumPair[dataGroup];
                // Every module-wide setting comes from the shared second buffer, so all modules in
                // this layout get the same direction, drive type, chip types, scan, polarity,
                // codes and sequences. Only the header and group bytes differ per record.
                int moduleDataDirectionType = _02AdressData[9];
                // Enum.IsDefined guards the parse, so an undefined byte leaves the field at its
                // default here. The data direction is cast again directly a few lines below
                // without that check.
                if (Enum.IsDefined(typeof(ModuleDataDirectionType), (ModuleDataDirectionType)moduleDataDirectionType))
                {
                    moduleInfo.DataDirectionType = (ModuleDataDirectionType)Enum.Parse(typeof(ModuleDataDirectionType), moduleDataDirectionType.ToString());
                }
                moduleDataDirectionType = _02AdressData[7];
                if (Enum.IsDefined(typeof(ModuleScreenDriverType), (ModuleScreenDriverType)moduleDataDirectionType))
                {
                    moduleInfo.ScreenDriverType = (ModuleScreenDriverType)Enum.Parse(typeof(ModuleScreenDriverType), moduleDataDirectionType.ToString());
                }
                // A driver-chip byte below 0xFF is the chip id itself. 0xFF marks an extended id:
                // 0xFF plus the little-endian word at bytes 503–504, so bytes 0x02 and 0x01 there
                // give 0xFF + 0x0102 = 0x201.
                if (_02AdressData[12] < 0xFF)
                {
                    moduleInfo.DriverChipType = (int)new ChipType(_02AdressData[12], false);
                }
                else
                {
                    moduleInfo.DriverChipType = (int)new ChipType(_02AdressData[12] + (_02AdressData[504] << 8 | _02AdressData[503]), false);
                }
                moduleInfo.DataGroupCount = _02AdressData[16];
                moduleInfo.ScanType = (ModuleScanType)_02AdressData[13];
                moduleInfo.OePolarity = (ModuleOEPolarityType)_02AdressData[14];
                moduleInfo.PixelCols = irData[index + 1] | irData[index + 2] << 8;
                moduleInfo.PixelRows = irData[index + 3] | irData[index + 4] << 8;
                moduleInfo.DataDirectionType = (ModuleDataDirectionType)_02AdressData[9];

                // Byte 103 packs two purchase types: the low nibble is for the driver chip and the
                // high nibble for the decode chip. For example, 0x3A gives driver 0x0A and decoder
                // 0x03.
                moduleInfo.DriverTypePro = (byte)(_02AdressData[103] & 0x0F);
                moduleInfo.DecodeTypePro = (byte)((_02AdressData[103] & 0xF0) >> 4);

                // Four two-bit codes are unpacked from byte 223 (0xDF), lowest bits first. For
                // example, 0xE4 gives 0, 1, 2, 3. Color count and dots per color are the two bytes
                // just before it.
                moduleInfo.SerialRGBCode = new byte[4];
                for (int x = 0; x < moduleInfo.SerialRGBCode.Length; x++)
                {
                    moduleInfo.SerialRGBCode[x] = (byte)((_02AdressData[223] >> (x * 2)) & 0x3);
                }
                moduleInfo.SerialColorNum = _02AdressData[0xDD];
                moduleInfo.SerialDotsNumPerColor = _02AdressData[0XDE];

                // Eight bytes each are copied as they stand: rows per data group from offset 0x47
                // and data-group start positions from offset 0x83.
                moduleInfo.RowsCtrlByDataGroup = new byte[8];
                for (int k = 0; k < moduleInfo.RowsCtrlByDataGroup.Length; k++)
                {
                    moduleInfo.RowsCtrlByDataGroup[k] = _02AdressData[0x47 + k];
                }
                moduleInfo.StartPositionOfDataGroup = new byte[8];
                for (int k = 0; k < moduleInfo.StartPositionOfDataGroup.Length; k++)
                {
                    moduleInfo.StartPositionOfDataGroup[k] = _02AdressData[0x83 + k];
                }

                // Four bytes from offset 0x11 unpack into eight four-bit group numbers, low nibble
                // first. For example, 0x10 0x32 0x54 0x76 gives 0 through 7 in order.
                moduleInfo.DataGroupSequence = new byte[8];
                for (int k = 0; k < 4; k++)
                {
                    moduleInfo.DataGroupSequence[k * 2] = (byte)(_02AdressData[0x11 + k] & 0x0F);
                    moduleInfo.DataGroupSequence[k * 2 + 1] = (byte)((_02AdressData[0x11 + k] >> 4) & 0x0F);
                }
                // Sixteen scan codes come from eight bytes at offset 0x54, low nibble first, in
                // the same way as the group sequence. Although stored as uint, no value can exceed
                // 15.
                moduleInfo.ScanABCDCode = new uint[16];
                //off主控给出的ScanABCDCode字节流顺序做过特殊处理
                for (int j = 0; j < (moduleInfo.ScanABCDCode.Length / 2); j++)
                {
                    moduleInfo.ScanABCDCode[j * 2] = (byte)(_02AdressData[0x54 + j] & 0x0F);
                    moduleInfo.ScanABCDCode[j * 2 + 1] = (byte)((_02AdressData[0x54 + j] >> 4) & 0x0F);
                }

                // ModuleIndex follows record order in irData, starting at 0.
                moduleInfo.ModuleIndex = i;
                moduleInfo.DecodeChipType = (ModuleDecodeType)_02AdressData[15];

                // The RGB code unpacks byte 92 into four two-bit values, lowest bits first, like
                // the serial RGB code above.
                moduleInfo.RgbCode = new byte[] { (byte)(_02AdressData[92] & 0x3), (byte)((_02AdressData[92] >> 2) & 0x3), (byte)((_02AdressData[92] >> 4) & 0x3), (byte)((_02AdressData[92] >> 6) & 0x3), };
                LogHelper.WriteLog(new MsgInfo()
                {
                    Content = string.Format("灯板RGB数据:{0}", _02AdressData[92]),
                    ErrLevel = ErrLevel.Debug
                });

                if (CabinetConvertHelper.ChipChannelCount <= 0)
                    CabinetConvertHelper.ChipChannelCount = 16;

                // The array was sized to dataGroup a few lines up and DataGroupCount is that same
                // byte, so the length test holds and the array is allocated again with every slot
                // null.
                if (moduleInfo.DataGroupDriverChipNumPairArray == null
                    || moduleInfo.DataGroupDriverChipNumPairArray.Length <= moduleInfo.DataGroupCount)
                {
                    moduleInfo.DataGroupDriverChipNumPairArray = new DataGroupDriverChipNumPair[dataGroup];
                }
                // Group bytes follow the 11-byte header: first dataGroup cabinet group numbers,
                // then dataGroup connect indices. With two groups, offsets 11–12 hold the groups
                // and 13–14 the connects. DataGroupInModule is simply the loop position k.
                for (int k = 0; k < dataGroup; k++)
                {
                    ModuleGroupInfo moduleGroupInfo = new ModuleGroupInfo();
                    DataGroupDriverChipNumPair dataGroupDriver = new DataGroupDriverChipNumPair();

                    moduleGroupInfo.DataGroupInCabinet = irData[index + 11 + k];
                    moduleGroupInfo.ConnectIndex = irData[index + 11 + dataGroup + k];
                    moduleGroupInfo.DataGroupInModule = k;
                    // The point total is little-endian at offsets 9–10 and is the same on each
                    // pass. It must be set before the chip count below uses it.
                    moduleInfo.TotalPointInTable = irData[index + 9] | ((irData[index + 10] << 8) & 0xFF00);
                    moduleGroupInfo.ConnectIndexOfRunLine = moduleGroupInfo.ConnectIndex;

                    if (moduleInfo.DataGroupDriverChipNumPairArray[k] == null)
                    {
                        dataGroupDriver.DataGroup = k;
                        // In this path, chip types outside the listed four use integer division,
                        // which truncates: 100 points on 16 channels gives 6 rather than 7.
                        if (moduleInfo.DriverChipType == 193 || moduleInfo.DriverChipType == 194
                            || moduleInfo.DriverChipType == 247
                            || moduleInfo.DriverChipType == 300)//通用信设芯片
                        {
                            dataGroupDriver.DriverChipNum = 1;
                        }
                        else
                        {
                            dataGroupDriver.DriverChipNum = moduleInfo.TotalPointInTable / ChipChannelCount;
                        }
                        moduleInfo.DataGroupDriverChipNumPairArray[k] = dataGroupDriver;
                    }

                    moduleInfo.ModuleGroupInfoArr[k] = moduleGroupInfo;
                }

                // Right after the connect bytes come a flag byte and a JXIndex byte. When both are
                // 0xFF, the terminator sits there, so the record carries no flags: both flags are
                // cleared and JXIndex becomes -1. Otherwise bit 0 sets IregularCaculate and bit 1
                // sets IsArcRotated, so flag 0x03 sets both.
                if (irData[index + 11 + 2 * dataGroup] == 0xFF && irData[index + 11 + 2 * dataGroup + 1] == 0xFF)
                {
                    moduleInfo.IregularCaculate = false;
                    moduleInfo.IsArcRotated = false;
                    moduleInfo.JXIndex = -1;
                }
                else
                {
                    //bit0现在没使用，这个bit0是最近两笔相减反算是否反算的标识。现在是在主控固件中反算的，所以LCT中的bit0也就没多大意义，
                    //只有boot层用到加载控制器文件时需要用到。两笔相减反算必须以下要求全都具备才能够计算：
                    //1、反算点表数据的标识为有效。
                    //2、能接收大负载发送反算数据的功能正常（boot程序接收普通大负载）。
                    //3、控制器文件向反算数据位置写完数据后，重启进入APP程序，工作判断为真正有效时。
                    moduleInfo.IregularCaculate = ((irData[index + 11 + 2 * dataGroup] & 0x01) == 0x01);
                    moduleInfo.IsArcRotated = ((irData[index + 11 + 2 * dataGroup] & 0x02) == 0x02);
                    moduleInfo.JXIndex = irData[index + 11 + 2 * dataGroup + 1];
                }

                if (string.IsNullOrEmpty(moduleInfo.Name))
                {
                    // Modules read from the card all get the same fixed name when unnamed, unlike
                    // the random suffix used in LCTIrRegularCabinetToCabinet.
                    moduleInfo.Name = "Light_Read";
                }

                moduleInfos.Add(moduleInfo);
            }

            // Cabinet-level fields are taken from the shared buffer and from module 0. A module
            // count of 0 leaves moduleInfos empty, and moduleInfos[0] then throws
            // ArgumentOutOfRangeException.
            cabinetConInfo.ModuleInfos = moduleInfos.ToArray();
            cabinetConInfo.IsLargePayLoad = true;
            cabinetConInfo.ModuleDecodeChipType = _02AdressData[15];
            cabinetConInfo.ModuleDriverChipType = moduleInfos[0].DriverChipType;
            cabinetConInfo.ModuleOePolarity = _02AdressData[14];
            cabinetConInfo.ModuleScanType = _02AdressData[13];
            cabinetConInfo.ModuleScreenDriverType = _02AdressData[7];

            // ConnectIndexOfRunLine is reversed against the largest ConnectIndex in the whole
            // cabinet. With a maximum of 3, indices 1, 2, 3 become 3, 2, 1, and 0 becomes 4. Max
            // throws on an empty group array, so every module needs at least one group.
            int max = cabinetConInfo.ModuleInfos.Max(r => r.ModuleGroupInfoArr.Max(h => h.ConnectIndex));
            for (int i = 0; i < cabinetConInfo.ModuleInfos.Length; i++)
            {
                for (int j = 0; j < cabinetConInfo.ModuleInfos[i].ModuleGroupInfoArr.Count(); j++)
                {
                    cabinetConInfo.ModuleInfos[i].ModuleGroupInfoArr[j].ConnectIndexOfRunLine = max - cabinetConInfo.ModuleInfos[i].ModuleGroupInfoArr[j].ConnectIndexOfRunLine + 1;
                }
            }

            return true;
        }

        /// <summary>
        /// 获取LCT正规箱体的GigabitCtrl的异形箱体对象
        /// </summary>
        /// <param name="cardReadParam">接收卡读到的数据对象</param>
        /// <returns>异形箱体对象</returns>
        public static IrRegularCabinetProperty LCTRegularCabinetToIrRegular(RecviverCardReadParam cardReadParam)
        {
            // A null read parameter gives null. Everything after this runs inside a try, so any
            // exception also ends in null.
            if (cardReadParam == null)
            {
                return null;
            }
            try
            {
                IrRegularCabinetProperty irRegularCabinet = new IrRegularCabinetProperty();
                //获取一个灯板的异形对象
                LEDModuleProperty moduleProperty = GetModulePropertyFromReadData(cardReadParam);
                // The cascade direction chooses the layout routine below and the cabinet dimension
                // passed to it.
                var casDiretion = cardReadParam.ModuleCasDiretion;

                // GetCabColRow turns the logical group count and door count into a cabinet column
                // count (vertical cascades) or row count (others). A DoorCount of 0 throws there
                // and ends in a null return.
                GetCabColRow(cardReadParam.LogicalTotalDataGroupNum, cardReadParam.DoorCount, casDiretion, out var cabCol, out var cabRow);

                List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet;
                // Up2Down and Down2Up lay modules out column by column and need the cabinet column
                // count; every other direction goes row by row with the row count. Both routines
                // return null when any count is zero.
                if (casDiretion == ModuleCascadeDiretion.Up2Down || casDiretion == ModuleCascadeDiretion.Down2Up)
                {
                    moduleListInCabinet = GetHorizontalModuleInCabinetConnectHortizontal(moduleProperty, cardReadParam.GroupNumInModule, casDiretion, cardReadParam.ModuelRows, cardReadParam.ModuelCols, cabCol);
                }
                else
                {
                    moduleListInCabinet = GetVerticalModuleInCabinetConnectVertical(moduleProperty, cardReadParam.GroupNumInModule, casDiretion, cardReadParam.ModuelRows, cardReadParam.ModuelCols, cabRow);
                }
                // A null or empty module list gives null. No empty cabinet is returned.
                if (moduleListInCabinet == null || moduleListInCabinet.Count == 0)
                {
                    return null;
                }

                // A swap table is applied only when it has a flag byte plus at least one mapping
                // byte. GroupSwapInfoOperate rewrites groupIndex values in this list in place
                // before it is copied into the cabinet.
                if (cardReadParam.GroupSwapInfoData != null && cardReadParam.GroupSwapInfoData.Length > 1)
                {
                    GroupSwapInfoOperate(cardReadParam, moduleListInCabinet);
                }

                irRegularCabinet.ModuleListInCabinet.AddRange(moduleListInCabinet);
                return irRegularCabinet;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(new MsgInfo()
                {
                    Caption = "CabinetConvertHelper",
                    Content = "LCTRegularCabinetToIrRegular=>异常信息为：" + ex.Message,
                    ErrLevel = ErrLevel.Error
                });
                return null;
            }
        }

        /// <summary>
        /// 从读到的接收卡数据转换为一个灯板对象
        /// </summary>
        /// <param name="recviverCardReadParam">接收卡读到的灯板数据</param>
        /// <returns>灯板对象</returns>
        public static LEDModuleProperty GetModulePropertyFromReadData(RecviverCardReadParam recviverCardReadParam)
        {
            // Builds the single module template that LCTRegularCabinetToIrRegular clones for every
            // position. Module pixel size is the cabinet size divided by the module grid, so a
            // width of 256 over 4 columns gives 64. A zero grid count leaves the default size.
            LEDModuleProperty moduleProperty = new LEDModuleProperty();
            if (recviverCardReadParam.ModuelCols > 0)
            {
                moduleProperty.ModulePixelCols = recviverCardReadParam.CabinetWidth / recviverCardReadParam.ModuelCols;
            }

            if (recviverCardReadParam.ModuelRows > 0)
            {
                moduleProperty.ModulePixelRows = recviverCardReadParam.CabinetHeight / recviverCardReadParam.ModuelRows;
            }

            // Address200Data is read at the same byte offsets as the legacy parser's second
            // buffer. It must be at least 505 bytes long when the driver-chip byte is 0xFF.
            byte[] data = recviverCardReadParam.Address200Data;
            int value = data[9];
            if (Enum.IsDefined(typeof(DataDirectionType), (DataDirectionType)value))
            {
                moduleProperty.DataDirectType = (DataDirectionType)Enum.Parse(typeof(DataDirectionType), value.ToString());
            }

            // The same extended driver-chip rule as the legacy parser: 0xFF adds the little-endian
            // word at 503–504, and any other byte is the id itself.
            if (data[12] < 0xFF)
            {
                moduleProperty.DriverChipType = new ChipType(data[12], false);
            }
            else
            {
                moduleProperty.DriverChipType = new ChipType(data[12] + (data[504] << 8 | data[503]), false);
            }
            moduleProperty.DriverTypePro = (byte)(data[103] & 0x0F);
            moduleProperty.DecodeTypePro = (byte)((data[103] & 0xF0) >> 4);

            value = data[15];
            if (Enum.IsDefined(typeof(DecodeType), (DecodeType)value))
            {
                moduleProperty.DecType = (DecodeType)Enum.Parse(typeof(DecodeType), value.ToString());
            }
            value = data[7];
            if (Enum.IsDefined(typeof(ScreenDriveType), (ScreenDriveType)value))
            {
                moduleProperty.ScreenDriveType = (ScreenDriveType)Enum.Parse(typeof(ScreenDriveType), value.ToString());
            }
            value = data[13];
            if (Enum.IsDefined(typeof(ScanType), (ScanType)value))
            {
                moduleProperty.ScanType = (ScanType)Enum.Parse(typeof(ScanType), value.ToString());
            }
            value = data[9];
            if (Enum.IsDefined(typeof(DataDirectionType), (DataDirectionType)value))
            {
                moduleProperty.DataDirectType = (DataDirectionType)Enum.Parse(typeof(DataDirectionType), value.ToString());
            }
            //关联通道
            moduleProperty.RGBCode = new byte[4];
            for (int i = 0; i < moduleProperty.RGBCode.Length; i++)
            {
                moduleProperty.RGBCode[i] = (byte)((data[0x5c] >> (i * 2)) & 0x3);
            }


            moduleProperty.SerialRGBCode = new byte[4];
            for (int i = 0; i < moduleProperty.SerialRGBCode.Length; i++)
            {
                moduleProperty.SerialRGBCode[i] = (byte)((data[0xdf] >> (i * 2)) & 0x3);
            }
            moduleProperty.SerialColorNum = data[0xdd];
            moduleProperty.SerialDotsNumPerColor = data[0xde];

            moduleProperty.RowsCtrlByDataGroup = new byte[8];
            for (int i = 0; i < moduleProperty.RowsCtrlByDataGroup.Length; i++)
            {
                moduleProperty.RowsCtrlByDataGroup[i] = data[0x47 + i];
            }

            moduleProperty.StartPositionOfDataGroup = new byte[8];
            for (int i = 0; i < moduleProperty.StartPositionOfDataGroup.Length; i++)
            {
                moduleProperty.StartPositionOfDataGroup[i] = data[0x83 + i];
            }

            moduleProperty.DataGroupSequence = new byte[8];
            for (int i = 0; i < 4; i++)
            {
                moduleProperty.DataGroupSequence[i * 2] = (byte)(data[0x11 + i] & 0x0F);
                moduleProperty.DataGroupSequence[i * 2 + 1] = (byte)((data[0x11 + i] >> 4) & 0x0F);
            }
            moduleProperty.ScanABCDCode = new byte[16];
            for (int i = 0; i < (moduleProperty.ScanABCDCode.Length / 2); i++)
            {
                moduleProperty.ScanABCDCode[i * 2] = (byte)(data[0x54 + i] & 0x0F);
                moduleProperty.ScanABCDCode[i * 2 + 1] = (byte)((data[0x54 + i] >> 4) & 0x0F);
            }

            // A scan sequence read from the card goes into NewScanABCDCode; otherwise that field
            // is a copy of the nibble-unpacked ScanABCDCode. The point expansion at the end of
            // this method and LEDModulePropertyToModuleInfo both read NewScanABCDCode.
            if (recviverCardReadParam.ModuleScanSequence?.Length > 0)
            {
                moduleProperty.NewScanABCDCode = new byte[recviverCardReadParam.ModuleScanSequence.Length];
                Array.Copy(recviverCardReadParam.ModuleScanSequence, moduleProperty.NewScanABCDCode, recviverCardReadParam.ModuleScanSequence.Length);
            }
            else
            {
                moduleProperty.NewScanABCDCode = new byte[moduleProperty.ScanABCDCode.Length];
                Array.Copy(moduleProperty.ScanABCDCode, moduleProperty.NewScanABCDCode, moduleProperty.ScanABCDCode.Length);
            }
            // The group count is byte 0x10, and the point total is a little-endian word at
            // 0x1D–0x1E: 0x80 0x00 gives 128.
            moduleProperty.DataGroup = data[0x10];
            moduleProperty.TotalPointInTable = (ushort)((data[0x1E] << 8) | (data[0x1D]));

            // PointTableData is looked up by reflection, public or not. Both branches build the
            // same buffer of two bytes per point, zero-filled beyond what was read. With 128
            // points and a 200-byte table, bytes 0–199 are copied and 200–255 stay zero. A null
            // ModulePointTable copies nothing.
            var propertyPointTable = moduleProperty.GetType().GetProperty("PointTableData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            if (propertyPointTable != null)
            {
                var pointCount = Math.Min(moduleProperty.TotalPointInTable * 2, recviverCardReadParam.ModulePointTable?.Length ?? 0);
                var pointData = new byte[moduleProperty.TotalPointInTable * 2];
                for (var i = 0; i < pointCount; i++)
                {
                    pointData[i] = recviverCardReadParam.ModulePointTable[i];
                }

                propertyPointTable.SetValue(moduleProperty, pointData);
            }
            else
            {
                LogHelper.WriteLog(new MsgInfo()
                {
                    Caption = "CabinetConvertHelper=>GetModulePropertyFromReadData",
                    Content = "LEDModuleProperty.PointTableData属性不存在，跳过该属性的赋值",
                    ErrLevel = ErrLevel.Warn
                });
                var pointCount = Math.Min(moduleProperty.TotalPointInTable * 2, recviverCardReadParam.ModulePointTable?.Length ?? 0);
                var pointData = new byte[moduleProperty.TotalPointInTable * 2];
                for (var i = 0; i < pointCount; i++)
                {
                    pointData[i] = recviverCardReadParam.ModulePointTable[i];
                }

                moduleProperty.PointTableData = pointData;
            }

            // Every group gets the same chip count: ceil(points / the card's channel count). For
            // example, 128 points on 16 channels gives 8, and 100 points gives 7.
            moduleProperty.DataGroupDriverChipNumPairArray = new IrregularDataGroupDriverChipNumPair[moduleProperty.DataGroup];
            for (int i = 0; i < moduleProperty.DataGroup; i++)
            {
                IrregularDataGroupDriverChipNumPair dataGroupDriver = new IrregularDataGroupDriverChipNumPair();
                dataGroupDriver.DataGroup = i;
                dataGroupDriver.DriverChipNum = (int)Math.Ceiling((moduleProperty.TotalPointInTable * 1.0) / recviverCardReadParam.ChipChannelCount);
                moduleProperty.DataGroupDriverChipNumPairArray[i] = dataGroupDriver;
            }

            // The point list is expanded last because it needs the point table, group sequence,
            // scan codes, start positions and direction set above.
            moduleProperty.IrregularPointInfoArray = GetIrregularPointInfoList(moduleProperty).ToArray();
            return moduleProperty;
        }

        /// <summary>
        /// 兼容之前的老逻辑
        /// 根据扫描转移表更新灯板点表信息
        /// </summary>
        /// <param name="cardReadParam">从接收卡读出的灯板数据</param>
        /// <param name="constructionInfo">反算的灯板数据</param>
        public static void UpdateMoudlePointTableFromScanRunLine(RecviverCardReadParam cardReadParam, CabinetConstructionInfo constructionInfo)
        {
            // Both arguments must be present. Nothing is changed when either is null.
            if (cardReadParam == null || constructionInfo == null)
            {
                return;
            }

            // Every module first gets a full grid of (-1, -1) placeholders for each group, scan
            // and position. The loop below writes coordinates into that grid, and any slot the
            // scan table never reaches stays at -1.
            InitAllModuleRunLineInfo(constructionInfo, cardReadParam.ChipChannelCount);

            // Channel-scan mode is byte 394 of SoftWareSpaceData equal to 5. A short array yields
            // 0 from ElementAtOrDefault, and a null array yields null, so both count as not
            // channel scan.
            bool isChannelScan = cardReadParam.SoftWareSpaceData?.ElementAtOrDefault(394) == 5;
            // The decoded table maps cabinet group to scan to points in table order. A missing or
            // empty table leaves the placeholder grid as the result.
            Dictionary<int, Dictionary<int, List<Point>>> dicScanBoardLineInfo = GetScanBoardRunLineDic(cardReadParam, isChannelScan);

            if (dicScanBoardLineInfo == null || dicScanBoardLineInfo.Count <= 0)
            {
                return;
            }

            // One lookup per module, keyed by (group, scan, position). This avoids a linear search
            // of ModulePointInfos for every scanned point.
            Dictionary<ModuleInfo, Dictionary<long, ModulePointInfo>> modulePointIndexDict = new Dictionary<ModuleInfo, Dictionary<long, ModulePointInfo>>();
            foreach (ModuleInfo module in constructionInfo.ModuleInfos)
            {
                modulePointIndexDict[module] = BuildModulePointIndex(module);
            }

            // The total-points cache is cleared for each cabinet group because
            // GetModuleTotalPointNum depends on the group as well as the module.
            Dictionary<ModuleInfo, int> totalPointCachePerGroup = new Dictionary<ModuleInfo, int>();
            foreach (int groupIndex in dicScanBoardLineInfo.Keys)
            {
                totalPointCachePerGroup.Clear();

                // The real point count of a cabinet group is the sum of TotalPointInTable over all
                // module groups wired to it, capped at PointNumPerDrive. PointNumPerDrive minus
                // this count is the number of leading slots in each scan row that hold no module
                // point.
                int onegroupRealPoints = GetOneGroupRealPoints(groupIndex, constructionInfo);
                if (onegroupRealPoints > cardReadParam.PointNumPerDrive)
                {
                    onegroupRealPoints = cardReadParam.PointNumPerDrive;
                }

                foreach (int scanIndex in dicScanBoardLineInfo[groupIndex].Keys)
                {
                    List<Point> lstPoints = dicScanBoardLineInfo[groupIndex][scanIndex];
                    // index counts every slot in the scan row, including empty and unmatched ones,
                    // so positions stay aligned with the table. That is why each skip path below
                    // still increments it.
                    int index = 0;
                    foreach (Point point in lstPoints)
                    {
                        // (-1, -1) is the empty marker produced by the decoders.
                        if (point.X == -1 || point.Y == -1)
                        {
                            index++;
                            continue;
                        }

                        // The point goes to the first module whose rectangle contains it and which
                        // has a group on this cabinet group. A point outside all such modules is
                        // skipped.
                        ModuleInfo module = FindModuleInfoByPoint(point, groupIndex, constructionInfo);
                        if (module == null)
                        {
                            index++;
                            continue;
                        }

                        int moudleTotalPoints = GetModuleTotalPointNumCached(groupIndex, module, constructionInfo, totalPointCachePerGroup);
                        ModulePointInfo moduleNewPoint = new ModulePointInfo();
                        moduleNewPoint.X = point.X - module.OffsetX;
                        moduleNewPoint.Y = point.Y - module.OffsetY;
                        moduleNewPoint.ScanIndex = scanIndex;
                        moduleNewPoint.PixRGB = point.PixRGB;
                        // The module-local position subtracts the leading empty slots and the
                        // points of modules with a higher ConnectIndex on the same group, which
                        // this arithmetic places earlier in the row. With PointNumPerDrive 64, a
                        // real count of 48 and one such module of 16 points, slot 40 gives 40 - 16
                        // - 16 = 8.
                        moduleNewPoint.PositionIndex = index - (cardReadParam.PointNumPerDrive - onegroupRealPoints) - moudleTotalPoints;
                        // The module-side group is the position of this cabinet group in
                        // ModuleGroupInfoArr. This matches the 0..DataGroupCount-1 numbering
                        // InitAllModuleRunLineInfo used for the grid.
                        int moduleDataGroupIndex = ResolveModuleDataGroupIndex(module, groupIndex);
                        if (moduleDataGroupIndex < 0)
                        {
                            index++;
                            continue;
                        }
                        moduleNewPoint.DataGroupIndex = moduleDataGroupIndex;
                        if (modulePointIndexDict.TryGetValue(module, out Dictionary<long, ModulePointInfo> modulePointIndex))
                        {
                            // EncodePointKey returns -1 when any part is negative, such as a slot
                            // before the module's first point. Grid points built from non-negative
                            // indices never get that key, so such slots find no match and are left
                            // alone.
                            long pointKey = EncodePointKey(moduleNewPoint.DataGroupIndex, moduleNewPoint.ScanIndex, moduleNewPoint.PositionIndex);
                            if (modulePointIndex.TryGetValue(pointKey, out ModulePointInfo moduleOldPoint) && moduleOldPoint != null)
                            {
                                // X, Y and their Original copies are all set to the module-local
                                // coordinate. PixRGB carries the two channel bits only in channel
                                // scan; otherwise it is 0.
                                moduleOldPoint.X = moduleNewPoint.X;
                                moduleOldPoint.Y = moduleNewPoint.Y;
                                moduleOldPoint.OriginalX = moduleNewPoint.X;
                                moduleOldPoint.OriginalY = moduleNewPoint.Y;
                                moduleOldPoint.PixRGB = moduleNewPoint.PixRGB;
                            }
                        }

                        index++;
                    }
                }
            }

            // Marks every module as channel scan only after the whole update, using the same value
            // 5 that was read from the card.
            if (isChannelScan)
            {
                foreach (ModuleInfo module in constructionInfo.ModuleInfos)
                {
                    module.IsChannelScan = 5;
                }
            }
        }

        /// <summary>
        /// 兼容之前的老逻辑
        /// 根据扫描转移表更新灯板点表信息
        /// </summary>
        /// <param name="cardReadParam">从接收卡读出的灯板数据</param>
        /// <param name="constructionInfo">反算的灯板数据</param>
        public static void UpdateMoudlePointTableFromScanRunLine_New(RecviverCardReadParam cardReadParam, CabinetConstructionInfo constructionInfo)
        {
            // Same walk as UpdateMoudlePointTableFromScanRunLine, with four differences: the grid
            // uses a fixed 16 channels, points are decoded without channel bits, null scan rows
            // are skipped, and only X/Y are written. OriginalX/OriginalY therefore keep the -1
            // placeholders set by InitAllModuleRunLineInfo.
            if (cardReadParam == null || constructionInfo == null)
            {
                return;
            }

            // The channel count is fixed at 16 here instead of the card's ChipChannelCount, which
            // changes the grid length for chip types other than 384.
            InitAllModuleRunLineInfo(constructionInfo, 16);

            Dictionary<int, Dictionary<int, List<Point>>> dicScanBoardLineInfo = GetScanBoardRunLineDic(cardReadParam);

            if (dicScanBoardLineInfo == null || dicScanBoardLineInfo.Count <= 0)
            {
                return;
            }

            Dictionary<ModuleInfo, Dictionary<long, ModulePointInfo>> modulePointIndexDict = new Dictionary<ModuleInfo, Dictionary<long, ModulePointInfo>>();
            foreach (ModuleInfo module in constructionInfo.ModuleInfos)
            {
                modulePointIndexDict[module] = BuildModulePointIndex(module);
            }

            Dictionary<ModuleInfo, int> totalPointCachePerGroup = new Dictionary<ModuleInfo, int>();
            foreach (int groupIndex in dicScanBoardLineInfo.Keys)
            {
                totalPointCachePerGroup.Clear();

                int onegroupRealPoints = GetOneGroupRealPoints(groupIndex, constructionInfo);
                if (onegroupRealPoints > cardReadParam.PointNumPerDrive)
                {
                    onegroupRealPoints = cardReadParam.PointNumPerDrive;
                }

                foreach (int scanIndex in dicScanBoardLineInfo[groupIndex].Keys)
                {
                    List<Point> lstPoints = dicScanBoardLineInfo[groupIndex][scanIndex];
                    int index = 0;
                    // A null scan row is skipped as a whole; index is reset for each row anyway.
                    if (lstPoints == null)
                    {
                        continue;
                    }
                    foreach (Point point in lstPoints)
                    {
                        if (point.X == -1 || point.Y == -1)
                        {
                            index++;
                            continue;
                        }

                        ModuleInfo module = FindModuleInfoByPoint(point, groupIndex, constructionInfo);
                        if (module == null)
                        {
                            index++;
                            continue;
                        }

                        int moudleTotalPoints = GetModuleTotalPointNumCached(groupIndex, module, constructionInfo, totalPointCachePerGroup);
                        ModulePointInfo moduleNewPoint = new ModulePointInfo();
                        moduleNewPoint.X = point.X - module.OffsetX;
                        moduleNewPoint.Y = point.Y - module.OffsetY;
                        moduleNewPoint.ScanIndex = scanIndex;
                        moduleNewPoint.PositionIndex = index - (cardReadParam.PointNumPerDrive - onegroupRealPoints) - moudleTotalPoints;
                        int moduleDataGroupIndex = ResolveModuleDataGroupIndex(module, groupIndex);
                        if (moduleDataGroupIndex < 0)
                        {
                            index++;
                            continue;
                        }

                        moduleNewPoint.DataGroupIndex = moduleDataGroupIndex;
                        // A module without a lookup only advances the slot counter. Every module
                        // got one above, so this matters only if ModuleInfos changes in between.
                        if (!modulePointIndexDict.TryGetValue(module, out Dictionary<long, ModulePointInfo> modulePointIndex))
                        {
                            index++;
                            continue;
                        }

                        long pointKey = EncodePointKey(moduleNewPoint.DataGroupIndex, moduleNewPoint.ScanIndex, moduleNewPoint.PositionIndex);
                        // Only the coordinate is written. PixRGB and the Original coordinates stay
                        // as the grid had them.
                        if (modulePointIndex.TryGetValue(pointKey, out ModulePointInfo moduleOldPoint) && moduleOldPoint != null)
                        {
                            moduleOldPoint.X = moduleNewPoint.X;
                            moduleOldPoint.Y = moduleNewPoint.Y;
                        }
                        index++;
                    }
                }
            }
        }

        /// <summary>
        /// 更新异形箱体模块的点表内容
        /// </summary>
        /// <param name="cardReadParam"></param>
        /// <param name="constructionInfo"></param>
        public static void UpdateMoudlePointTable(RecviverCardReadParam cardReadParam, CabinetConstructionInfo constructionInfo)
        {
            // Needs a cabinet with modules. cardReadParam is not null-checked, and it is read only
            // when a module has no point table, needs scan codes, or in the channel-scan test.
            if (constructionInfo == null || constructionInfo.ModuleInfos == null || constructionInfo.ModuleInfos.Length == 0)
            {
                return;
            }

            // ExistModuleLineIsNull is true when some module has only empty points. Only then are
            // point lists rebuilt for every module from its point table; otherwise the existing
            // run-line points are kept as they are.
            if (!ExistModuleLineIsNull(constructionInfo))
            {
                return;
            }

            foreach (ModuleInfo moduleInfo in constructionInfo.ModuleInfos)
            {
                // A missing point table is filled from the card's table at two entries per point,
                // truncated to what was read. For example, 128 points and a 200-byte table copies
                // 200 entries. A table shorter than two entries per point later yields no points
                // for that module.
                if (moduleInfo.PointTableData == null || moduleInfo.PointTableData.Length == 0)
                {
                    int length = Math.Min(moduleInfo.TotalPointInTable * 2, cardReadParam.ModulePointTable.Length);
                    moduleInfo.PointTableData = new uint[length];
                    for (int i = 0; i < length; i++)
                    {
                        moduleInfo.PointTableData[i] = cardReadParam.ModulePointTable[i];
                    }
                }

                // Scan codes come from the card only when the module has fewer codes than its scan
                // count and the card sequence has enough. The integer value of ScanType is used as
                // the number of scans.
                if ((moduleInfo.ScanABCDCode == null || moduleInfo.ScanABCDCode.Length < (int)moduleInfo.ScanType)
                    && cardReadParam.ModuleScanSequence?.Length >= (int)moduleInfo.ScanType)
                {
                    moduleInfo.ScanABCDCode = new uint[(int)moduleInfo.ScanType];
                    for (int j = 0; j < (int)moduleInfo.ScanType; j++)
                    {
                        moduleInfo.ScanABCDCode[j] = cardReadParam.ModuleScanSequence[j];
                    }
                }

                // Here channel scan is byte 8 of SoftWareSpaceData equal to 5, not byte 394 as in
                // UpdateMoudlePointTableFromScanRunLine. The channel-scan expansion leaves out the
                // data-group start position.
                if (cardReadParam.SoftWareSpaceData != null && cardReadParam.SoftWareSpaceData[8] == 5) // 通道扫
                {
                    moduleInfo.ModulePointInfos = GetNewIrregularPointInfoList(moduleInfo).ToArray();
                }
                else
                {
                    moduleInfo.ModulePointInfos = GetIrregularPointInfoList(moduleInfo).ToArray();
                }
            }
        }

        /// <summary>
        /// 反算箱体的泵线信息
        /// </summary>
        /// <param name="irRegularCabinet">异形箱体信息，里面有泵线模式和箱体泵线对象数组</param>
        /// <param name="constructionInfo">正规箱体对象</param>
        public static void OperatePumpLinesInfo(IrRegularCabinetProperty irRegularCabinet, CabinetConstructionInfo constructionInfo)
        {
            // Nothing happens for a missing object, pump model 0, or empty pump data. Model 1
            // reads the data as two-byte line positions and model 2 as three-byte entries; any
            // other model returns unchanged.
            if (constructionInfo == null || irRegularCabinet == null
                || irRegularCabinet.PumpModel == 0
                || irRegularCabinet.pumpGroupsLines == null || irRegularCabinet.pumpGroupsLines.Length == 0)
            {
                return;
            }

            try
            {
                if (irRegularCabinet.PumpModel == 1)
                {
                    OperateNormalModePumpLine(irRegularCabinet.pumpGroupsLines, constructionInfo);
                }
                else if (irRegularCabinet.PumpModel == 2)
                {
                    OperateAdvancedModePumpLine(irRegularCabinet.pumpGroupsLines, constructionInfo);

                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged. Modules already moved by MoveModules keep their
                // changes, because it edits the ModuleInfo objects in place.
                LogHelper.WriteLog(new MsgInfo()
                {
                    Caption = "OperatePumpLinesInfo",
                    Content = ex.Message,
                    ErrLevel = ErrLevel.Error
                });
            }
        }

        /// <summary>
        /// 获取发送给控制器的数据
        /// </summary>
        /// <param name="constructionInfo"></param>
        /// <returns></returns>
        public static byte[] GetIrRegularCabinetData(CabinetConstructionInfo constructionInfo)
        {
            if (constructionInfo == null)
            {
                return null;
            }
            IrRegularCabinetProperty irRegularCabinet = CabinetToLCTIrRegularCabinet(constructionInfo);
            if (irRegularCabinet == null)
            {
                return null;
            }

            // Point lists are cleared on the converted LEDModuleProperty objects before
            // serialising. ModuleInfoToLEDModuleProperty made those objects with their own arrays,
            // so the ModuleInfo points are not touched.
            if (irRegularCabinet.ModuleListInCabinet?.Count > 0)
            {
                foreach (var item in irRegularCabinet.ModuleListInCabinet)
                {
                    item.ModuleProperty.IrregularPointInfoArray = null;
                    item.ModuleProperty.IrregularPointInfo = "";
                }
            }

            // CustomTransform.SaveIrCabinetPropToData produces the byte stream, which is returned
            // without trimming.
            CustomTransform.SaveIrCabinetPropToData(irRegularCabinet, out var irData);

            // 暂时发送全部数据
            return irData;
        }

        /// <summary>
        /// 获取发送给控制器的数据
        /// </summary>
        /// <param name="constructionInfo"></param>
        /// <returns></returns>
        public static byte[] GetNewIrRegularCabinetData(CabinetConstructionInfo constructionInfo, bool isSend = false)
        {
            // Writes the same record layout that IrRegularCabinetToCabinet reads. The buffer is
            // 4096 bytes when isSend is set and 8192 otherwise, but the 4068 stop below applies to
            // both sizes. constructionInfo and its module array are used without a null check.
            byte[] irData;
            if (isSend)
            {
                irData = new byte[4096];
            }
            else
            {
                irData = new byte[8192];
            }

            // count
            irData[0] = (byte)(constructionInfo.ModuleInfos.Length & 0xFF);
            // The module count is written little-endian, so 300 modules gives 0x2C 0x01. Records
            // start at offset 2.
            irData[1] = (byte)((constructionInfo.ModuleInfos.Length >> 8) & 0xFF);

            int index = 2;
            try
            {
                for (int i = 0; i < constructionInfo.ModuleInfos.Length; i++)
                {
                    // Each record takes 15 + 2×groups bytes, so 23 bytes with four groups.
                    // Reaching offset 4068 before a record stops writing, logs an error and
                    // returns the whole untrimmed buffer, which keeps the count of all modules.
                    if (index >= 4068)
                    {
                        LogHelper.WriteLog(new MsgInfo()
                        {
                            Content = $"灯板个数太多{constructionInfo.ModuleInfos.Length}，超出03004000长度",
                            ErrLevel = ErrLevel.Error
                        });
                        return irData;
                    }
                    irData[index++] = (byte)constructionInfo.ModuleInfos[i].ModuleTypeId;
                    irData[index++] = (byte)(constructionInfo.ModuleInfos[i].PixelCols & 0x00FF);
                    irData[index++] = (byte)((constructionInfo.ModuleInfos[i].PixelCols & 0xFF00) >> 8);
                    irData[index++] = (byte)(constructionInfo.ModuleInfos[i].PixelRows & 0x00FF);
                    irData[index++] = (byte)((constructionInfo.ModuleInfos[i].PixelRows & 0xFF00) >> 8);
                    irData[index++] = (byte)(constructionInfo.ModuleInfos[i].OffsetX & 0x00FF);
                    irData[index++] = (byte)((constructionInfo.ModuleInfos[i].OffsetX & 0xFF00) >> 8);
                    irData[index++] = (byte)(constructionInfo.ModuleInfos[i].OffsetY & 0x00FF);
                    irData[index++] = (byte)((constructionInfo.ModuleInfos[i].OffsetY & 0xFF00) >> 8);
                    irData[index++] = (byte)(constructionInfo.ModuleInfos[i].TotalPointInTable & 0xFF);
                    irData[index++] = (byte)((constructionInfo.ModuleInfos[i].TotalPointInTable & 0xFF00) >> 8);
                    // All cabinet group bytes come first, then all connect bytes, one per
                    // ModuleGroupInfoArr entry. Values above 255 keep only their low byte.
                    for (int j = 0; j < constructionInfo.ModuleInfos[i].ModuleGroupInfoArr.Length; j++)
                    {
                        irData[index++] = (byte)(constructionInfo.ModuleInfos[i].ModuleGroupInfoArr[j].DataGroupInCabinet);
                    }
                    for (int j = 0; j < constructionInfo.ModuleInfos[i].ModuleGroupInfoArr.Length; j++)
                    {
                        irData[index++] = (byte)(constructionInfo.ModuleInfos[i].ModuleGroupInfoArr[j].ConnectIndex);
                    }

                    // The flag byte holds IregularCaculate in bit 0 and IsArcRotated in bit 1, so
                    // both true gives 3.
                    int d1 = constructionInfo.ModuleInfos[i].IregularCaculate ? 1 : 0;
                    int d2 = constructionInfo.ModuleInfos[i].IsArcRotated ? 1 : 0;
                    irData[index++] = (byte)(d1 + (d2 << 1));

                    // A JXIndex of -1 is written as 0xFE. The record then ends with the 0xFF 0xFF
                    // pair that the legacy parser searches for.
                    irData[index++] = (byte)(constructionInfo.ModuleInfos[i].JXIndex == -1 ? 0xFE : constructionInfo.ModuleInfos[i].JXIndex);
                    irData[index++] = 0xFF;
                    irData[index++] = 0xFF;
                }

                // The buffer is trimmed just after the last 0xFF byte, which is the terminator of
                // the last record written. With no modules there is no 0xFF, and the full
                // zero-filled buffer is returned. An exception inside the try also returns the
                // untrimmed buffer.
                int lastValidByteindex = -1;
                for (int i = irData.Length - 1; i >= 0; i--)
                {
                    if (irData[i] == 0xFF)
                    {
                        lastValidByteindex = i;
                        break;
                    }
                }

                if (lastValidByteindex >= 0)
                {
                    byte[] newData = new byte[lastValidByteindex + 1];
                    Array.Copy(irData, 0, newData, 0, lastValidByteindex + 1);
                    return newData;
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(new MsgInfo()
                {
                    Caption = "获取新异形箱体数据0x03004000--GetNewIrRegularCabinetData失败",
                    Content = e.Message,
                    ErrLevel = ErrLevel.Error
                });
            }

            return irData;
        }

        /// <summary>
        /// 获取抽点点位信息
        /// </summary>
        /// <param name="lEDModuleExtractPoints"></param>
        /// <param name="moduleInfo"></param>
        /// <returns></returns>
        private static List<LEDModuleExtractPoint> GetExtractPoints(List<LEDModuleExtractPoint> lEDModuleExtractPoints, ModuleInfo moduleInfo)
        {
            // Collapses extract points. A point number that appears once for every group and scan
            // pair (DataGroupCount × scan count times) becomes one entry with DataGroup and
            // ScanNumber set to -1; all others are copied one by one. With 2 groups and 4 scans, a
            // point number seen 8 times gives one such entry. A null input gives an empty list.
            List<LEDModuleExtractPoint> list = new List<LEDModuleExtractPoint>();
            if (lEDModuleExtractPoints == null)
            {
                return list;
            }
            for (int i = 0; i < lEDModuleExtractPoints.Count; i++)
            {
                if (lEDModuleExtractPoints.Count(r => r.PointNumber == lEDModuleExtractPoints[i].PointNumber) == (moduleInfo.DataGroupCount * (int)moduleInfo.ScanType))
                {
                    // The -1/-1 entry is added only the first time its point number is met. Later
                    // occurrences are skipped.
                    if (list.Any(r => r.PointNumber == lEDModuleExtractPoints[i].PointNumber && r.ScanNumber == -1 && r.DataGroup == -1))
                    {
                        continue;
                    }
                    list.Add(new LEDModuleExtractPoint() { DataGroup = -1, ScanNumber = -1, PointNumber = lEDModuleExtractPoints[i].PointNumber });
                }
                else
                {
                    list.Add(new LEDModuleExtractPoint() { DataGroup = lEDModuleExtractPoints[i].DataGroup, ScanNumber = lEDModuleExtractPoints[i].ScanNumber, PointNumber = lEDModuleExtractPoints[i].PointNumber });
                }
            }

            return list;
        }

        /// <summary>
        /// 初始化所有灯板走线信息
        /// </summary>
        /// <param name="constructionInfo"></param>
        /// <param name="channelCount"></param>
        private static void InitAllModuleRunLineInfo(CabinetConstructionInfo constructionInfo, int channelCount = 16)
        {
            // Replaces every module's ModulePointInfos with a placeholder grid. Any points the
            // module had before are discarded.
            if (constructionInfo == null || constructionInfo.ModuleInfos == null || constructionInfo.ModuleInfos.Length == 0)
            {
                return;
            }

            foreach (ModuleInfo moduleInfo in constructionInfo.ModuleInfos)
            {
                //moduleInfo.ModulePointInfos: DataGroup, ScanType, TotalPointInTable
                List<ModulePointInfo> lstModulePointInfo = new List<ModulePointInfo>();
                // The grid is built group first, then scan, then position. A module with 2 groups,
                // 4 scans and 32 positions per scan gets 256 placeholders.
                for (int dataGroupIndex = 0; dataGroupIndex < moduleInfo.DataGroupCount; dataGroupIndex++)
                {
                    for (int scanIndex = 0; scanIndex < (int)moduleInfo.ScanType; scanIndex++)
                    {
                        int tempTotalPoints = 0;
                        // Positions per scan: driver chip type 384 uses the point total alone.
                        // Other types take the larger of the point total and chips × channels, so
                        // 100 points with 7 chips on 16 channels gives 112. Those types need a
                        // non-null chip-count pair for every group.
                        if(moduleInfo.DriverChipType == 384)
                            tempTotalPoints = moduleInfo.TotalPointInTable;
                        else
                            tempTotalPoints = Math.Max(moduleInfo.TotalPointInTable, moduleInfo.DataGroupDriverChipNumPairArray[dataGroupIndex].DriverChipNum * channelCount);
                        for (int positionIndex = 0; positionIndex < tempTotalPoints; positionIndex++)
                        {
                            ModulePointInfo modulePointInfo = new ModulePointInfo();
                            modulePointInfo.DataGroupIndex = dataGroupIndex;
                            modulePointInfo.ScanIndex = scanIndex;
                            modulePointInfo.PositionIndex = positionIndex;
                            modulePointInfo.X = -1;
                            modulePointInfo.Y = -1;
                            modulePointInfo.OriginalY = -1;
                            modulePointInfo.OriginalX = -1;
                            lstModulePointInfo.Add(modulePointInfo);
                        }
                    }
                }

                moduleInfo.ModulePointInfos = lstModulePointInfo.ToArray();
            }
        }

        /// <summary>
        /// Returns the first module, in ModuleInfos order, whose inclusive pixel rectangle holds
        /// the point and which has a group on this cabinet group. A module at (64, 0) sized 64×32
        /// matches X 64–127 and Y 0–31. Overlapping modules resolve to the earlier one.
        /// </summary>
        private static ModuleInfo FindModuleInfoByPoint(Point point, int groupIndex, CabinetConstructionInfo constructionInfo)
        {
            ModuleInfo[] modules = constructionInfo.ModuleInfos;
            if (modules == null || modules.Length == 0)
            {
                return null;
            }

            for (int i = 0; i < modules.Length; i++)
            {
                if (point.X >= modules[i].OffsetX && point.X <= modules[i].OffsetX + modules[i].PixelCols - 1
                    && point.Y >= modules[i].OffsetY && point.Y <= modules[i].OffsetY + modules[i].PixelRows - 1
                    && modules[i].ModuleGroupInfoArr.Any(r => r.DataGroupInCabinet == groupIndex))
                {
                    return modules[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the array position of the first group wired to this cabinet group, skipping null
        /// entries. A module with no groups, or none on this cabinet group, gives -1, and the
        /// update loops then skip the point.
        /// </summary>
        private static int ResolveModuleDataGroupIndex(ModuleInfo moduleInfo, int dataGroupInCabinet)
        {
            if (moduleInfo?.ModuleGroupInfoArr == null || moduleInfo.ModuleGroupInfoArr.Length == 0)
            {
                return -1;
            }

            for (int i = 0; i < moduleInfo.ModuleGroupInfoArr.Length; i++)
            {
                if (moduleInfo.ModuleGroupInfoArr[i] != null && moduleInfo.ModuleGroupInfoArr[i].DataGroupInCabinet == dataGroupInCabinet)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Decodes ScanBDPointTable into cabinet group → scan → point list. Entries are stored scan
        /// first, then position, then group, so with 2 groups the order is (s0,p0,g0), (s0,p0,g1),
        /// (s0,p1,g0) and so on. Each entry is 4 bytes under large payload and 2 bytes otherwise. A
        /// missing table gives null.
        /// </summary>
        private static Dictionary<int, Dictionary<int, List<Point>>> GetScanBoardRunLineDic(RecviverCardReadParam cardReadParam, bool isChannelScan = false)
        {
            if (cardReadParam?.ScanBDPointTable == null || cardReadParam.ScanBDPointTable.Length == 0)
            {
                return null;
            }

            //每个接收卡会找一个数组偏移 
            byte[] data = cardReadParam.ScanBDPointTable;
            int logicTotalDataGroupNum = cardReadParam.LogicalTotalDataGroupNum;
            //根据数据组、扫描组对扫描板点表点信息进行分类  Key1:数据组号 Key2:扫描号 value:坐标
            //<Key1: 数据组索引 , <Key2: 扫描索引, 扫描板上的坐标点的列表>>
            Dictionary<int, Dictionary<int, List<Point>>> dicScanBoardLineInfo = new Dictionary<int, Dictionary<int, List<Point>>>();
            int scanCountPerDrive = cardReadParam.ScanCount;
            int pointPerDrive = cardReadParam.PointNumPerDrive;
            int index = 0;
            int width = cardReadParam.CabinetWidth;
            // The entry count follows from the entry size: a 4096-byte table holds 1024 four-byte
            // entries or 2048 two-byte entries.
            int totalPointCount = (cardReadParam.IsLargePayLoad) ? data.Length / 4 : data.Length / 2;
            for (int scanIndex = 0; scanIndex < scanCountPerDrive; scanIndex++)
            {
                for (int pointIndex = 0; pointIndex < pointPerDrive; pointIndex++)
                {
                    for (int groupIndex = 0; groupIndex < logicTotalDataGroupNum; groupIndex++)
                    {
                        // The break leaves only the group loop. The outer loops keep running but
                        // add nothing, so rows at the end of the table come out shorter.
                        if (index >= totalPointCount)
                        {
                            break;
                        }

                        byte pixRGB = 0;
                        int x;
                        int y;
                        if (cardReadParam.IsLargePayLoad)
                        {
                            CalculatePointPos(index, width, data, isChannelScan, out x, out y, out pixRGB);
                        }
                        else
                        {
                            // Two-byte entries are little-endian linear pixel indices, with 0xFFFF
                            // as the empty marker. An index is split by cabinet width into row and
                            // column: 1000 at width 256 gives y 3 and x 232. A width of 0 throws.
                            uint value = data[index * 2] | ((uint)(data[index * 2 + 1] << 8));
                            if (value == 0xFFFF)
                            {
                                x = -1;
                                y = -1;
                            }
                            else
                            {
                                y = (int)(value / width);
                                x = (int)(value - y * width);
                            }
                        }
                        // Group and scan entries are created on first use. Within a scan, points
                        // keep table order, which the update loops rely on for their slot counter.
                        if (dicScanBoardLineInfo.ContainsKey(groupIndex))
                        {
                            if (dicScanBoardLineInfo[groupIndex].ContainsKey(scanIndex))
                            {
                                dicScanBoardLineInfo[groupIndex][scanIndex].Add(new Point() { X = x, Y = y, PixRGB = pixRGB });
                            }
                            else
                            {
                                dicScanBoardLineInfo[groupIndex].Add(scanIndex, new List<Point>() { new Point() { X = x, Y = y, PixRGB = pixRGB } });
                            }
                        }
                        else
                        {
                            dicScanBoardLineInfo.Add(groupIndex, new Dictionary<int, List<Point>>()
                                {
                                     { scanIndex,new List<Point>(){new Point(){ X=x,Y=y, PixRGB = pixRGB }}}
                                });
                        }

                        index++;
                    }
                }
            }

            return dicScanBoardLineInfo;
        }

        /// <summary>
        /// 解算出扫描点坐标
        /// </summary>
        /// <param name="index">索引</param>
        /// <param name="width">箱体宽</param>
        /// <param name="totalPointData">箱体位宽的缓存区</param>
        /// <param name="isChannelScan">是否是通道扫模式</param>
        /// <param name="x">扫描点的x坐标</param>
        /// <param name="y">扫描点的y坐标</param>
        /// <param name="pixRGB">通道扫下，对应的扫描的RGB的值</param>
        private static void CalculatePointPos(int index, int width, byte[] totalPointData, bool isChannelScan, out int x, out int y, out byte pixRGB)
        {
            // The outputs start as -1, -1 and 0, so the empty marker returns them unchanged.
            x = -1;
            y = -1;
            pixRGB = 0;
            var offset = index * 4;
            var value3 = totalPointData[offset + 3];
            // In channel scan, the low two bits of the top byte are RGB channel bits. They are
            // saved and cleared before the pixel index is formed.
            if (isChannelScan)
            {
                // 保存RGB信息
                pixRGB = (byte)(value3 & 0x03);
                value3 = (byte)(value3 & 0xFC);
            }

            // Four little-endian bytes form the pixel index, and 0x50FFFFFF is treated as empty.
            // Bytes 0x10 0x02 0x00 0x00 give 528, which at width 256 is x 16, y 2.
            var value = (uint)(totalPointData[offset] | (totalPointData[offset + 1] << 8)
                | (totalPointData[offset + 2] << 16) | (value3 << 24));
            if (value == 0x50FFFFFF)
            {
                return;
            }

            y = (int)(value / width);
            x = (int)(value - y * width);
        }

        /// <summary>
        /// Vertical cascades (Up2Down, Down2Up) use the door count as columns and logical groups
        /// divided by doors as rows; other directions swap the two. 16 groups over 2 doors with
        /// Up2Down gives 2 columns and 8 rows. The division truncates, and a door count of 0
        /// throws.
        /// </summary>
        private static void GetCabColRow(int logicalGroupNum, int doorCount, ModuleCascadeDiretion casDiretion, out int cabCol, out int cabRow)
        {
            if (casDiretion == ModuleCascadeDiretion.Up2Down || casDiretion == ModuleCascadeDiretion.Down2Up)
            {
                cabCol = doorCount;
                cabRow = logicalGroupNum / doorCount;
            }
            else
            {
                cabRow = doorCount;
                cabCol = logicalGroupNum / doorCount;
            }
        }

        /// <summary>
        /// ModuleInfo转换成LEDModuleProperty
        /// </summary>
        /// <param name="moduleInfo"></param>
        /// <returns></returns>
        private static LEDModuleProperty ModuleInfoToLEDModuleProperty(ModuleInfo moduleInfo)
        {
            // Copies a ModuleInfo into a new LEDModuleProperty, giving every array a fresh copy so
            // the two objects share no arrays. Enum-typed fields are set only when the numeric
            // value is defined in the target enum; otherwise they keep their defaults.
            LEDModuleProperty lEDModuleProperty = new LEDModuleProperty();
            lEDModuleProperty.DriverChipType = (ChipType)moduleInfo.DriverChipType;
            lEDModuleProperty.DriverTypePro = moduleInfo.DriverTypePro;
            if (!string.IsNullOrWhiteSpace(moduleInfo.Name))
            {
                lEDModuleProperty.Name = moduleInfo.Name;
            }
            // DecodeTypePro is copied only together with a defined decode type.
            if (Enum.IsDefined(typeof(DecodeType), (DecodeType)moduleInfo.DecodeChipType))
            {
                lEDModuleProperty.DecType = (DecodeType)Enum.Parse(typeof(DecodeType), ((int)moduleInfo.DecodeChipType).ToString());
                lEDModuleProperty.DecodeTypePro = moduleInfo.DecodeTypePro;
            }
            if (Enum.IsDefined(typeof(ScanType), (ScanType)moduleInfo.ScanType))
            {
                lEDModuleProperty.ScanType = (ScanType)Enum.Parse(typeof(ScanType), ((int)moduleInfo.ScanType).ToString());
            }
            if (Enum.IsDefined(typeof(DataDirectionType), (DataDirectionType)moduleInfo.DataDirectionType))
            {
                lEDModuleProperty.DataDirectType = (DataDirectionType)Enum.Parse(typeof(DataDirectionType), ((int)moduleInfo.DataDirectionType).ToString());
            }
            if (Enum.IsDefined(typeof(ScreenDriveType), (ScreenDriveType)moduleInfo.ScreenDriverType))
            {
                lEDModuleProperty.ScreenDriveType = (ScreenDriveType)Enum.Parse(typeof(ScreenDriveType), ((int)moduleInfo.ScreenDriverType).ToString());
            }
            if (Enum.IsDefined(typeof(OEPolarityType), (OEPolarityType)moduleInfo.OePolarity))
            {
                lEDModuleProperty.OEPolarity = (OEPolarityType)Enum.Parse(typeof(OEPolarityType), ((int)moduleInfo.OePolarity).ToString());
            }
            lEDModuleProperty.TotalPointInTable = moduleInfo.TotalPointInTable;
            lEDModuleProperty.DataGroup = (byte)moduleInfo.DataGroupCount;
            lEDModuleProperty.DataGroupSequence = new byte[moduleInfo.DataGroupSequence.Length];
            Array.Copy(moduleInfo.DataGroupSequence, lEDModuleProperty.DataGroupSequence, moduleInfo.DataGroupSequence.Length);
            lEDModuleProperty.StartPositionOfDataGroup = new byte[moduleInfo.StartPositionOfDataGroup.Length];
            Array.Copy(moduleInfo.StartPositionOfDataGroup, lEDModuleProperty.StartPositionOfDataGroup, moduleInfo.StartPositionOfDataGroup.Length);
            lEDModuleProperty.RowsCtrlByDataGroup = new byte[moduleInfo.RowsCtrlByDataGroup.Length];
            Array.Copy(moduleInfo.RowsCtrlByDataGroup, lEDModuleProperty.RowsCtrlByDataGroup, moduleInfo.RowsCtrlByDataGroup.Length);
            lEDModuleProperty.DataGroupDriverChipNumPairArray = new IrregularDataGroupDriverChipNumPair[moduleInfo.DataGroupCount];
            // ChipNumber starts from group 0's chip count and rises to the largest count among
            // non-null groups, truncated to a byte. Counts of 7 and 8 give 8. Group 0 must have a
            // pair or this line throws.
            lEDModuleProperty.ChipNumber = (byte)moduleInfo.DataGroupDriverChipNumPairArray[0].DriverChipNum;
            for (int i = 0; i < moduleInfo.DataGroupCount; i++)
            {
                // A null chip-count slot stays null in the copy, and ChipNumber ignores it.
                if (moduleInfo.DataGroupDriverChipNumPairArray[i] == null)
                {
                    continue;
                }
                IrregularDataGroupDriverChipNumPair dataGroupDriverChipNumPair = new IrregularDataGroupDriverChipNumPair();
                if (moduleInfo.DataGroupDriverChipNumPairArray[i] != null)
                {
                    dataGroupDriverChipNumPair.DataGroup = moduleInfo.DataGroupDriverChipNumPairArray[i].DataGroup;
                    dataGroupDriverChipNumPair.DriverChipNum = moduleInfo.DataGroupDriverChipNumPairArray[i].DriverChipNum;
                    lEDModuleProperty.DataGroupDriverChipNumPairArray[i] = dataGroupDriverChipNumPair;
                }
                if (lEDModuleProperty.ChipNumber < dataGroupDriverChipNumPair.DriverChipNum)
                {
                    lEDModuleProperty.ChipNumber = (byte)dataGroupDriverChipNumPair.DriverChipNum;
                }
            }

            // Scan codes are narrowed from uint to byte, and ScanABCDCode and NewScanABCDCode get
            // the same values.
            lEDModuleProperty.ScanABCDCode = new byte[moduleInfo.ScanABCDCode.Length];
            for (int i = 0; i < lEDModuleProperty.ScanABCDCode.Length; i++)
            {
                lEDModuleProperty.ScanABCDCode[i] = (byte)moduleInfo.ScanABCDCode[i];
            }

            lEDModuleProperty.NewScanABCDCode = new byte[moduleInfo.ScanABCDCode.Length];
            for (int i = 0; i < lEDModuleProperty.ScanABCDCode.Length; i++)
            {
                lEDModuleProperty.NewScanABCDCode[i] = (byte)moduleInfo.ScanABCDCode[i];
            }
            lEDModuleProperty.RGBCode = new byte[moduleInfo.RgbCode.Length];
            Array.Copy(moduleInfo.RgbCode, lEDModuleProperty.RGBCode, moduleInfo.RgbCode.Length);
            lEDModuleProperty.SerialRGBCode = new byte[moduleInfo.SerialRGBCode.Length];
            Array.Copy(moduleInfo.SerialRGBCode, lEDModuleProperty.SerialRGBCode, moduleInfo.SerialRGBCode.Length);
            lEDModuleProperty.SerialColorNum = moduleInfo.SerialColorNum;
            lEDModuleProperty.SerialDotsNumPerColor = moduleInfo.SerialDotsNumPerColor;

            // Points carry over group, scan, position and X/Y. OriginalX/OriginalY have no
            // counterpart and are not copied.
            if (moduleInfo.ModulePointInfos != null && moduleInfo.ModulePointInfos.Length > 0)
            {
                List<IrregularPointInfo> lstPointInfo = new List<IrregularPointInfo>();
                for (int i = 0; i < moduleInfo.ModulePointInfos.Length; i++)
                {
                    IrregularPointInfo pointInfo = new IrregularPointInfo();
                    pointInfo.DG = moduleInfo.ModulePointInfos[i].DataGroupIndex;
                    pointInfo.Scan = moduleInfo.ModulePointInfos[i].ScanIndex;
                    pointInfo.Pos = moduleInfo.ModulePointInfos[i].PositionIndex;
                    pointInfo.PointX = moduleInfo.ModulePointInfos[i].X;
                    pointInfo.PointY = moduleInfo.ModulePointInfos[i].Y;
                    lstPointInfo.Add(pointInfo);
                }
                lEDModuleProperty.IrregularPointInfoArray = lstPointInfo.ToArray();
            }

            // Point-table entries are narrowed from uint to byte, so values above 255 keep only
            // their low byte. PointTableData must not be null on either branch.
            var propertyPointTable = lEDModuleProperty.GetType().GetProperty("PointTableData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            if (propertyPointTable != null)
            {
                var pointData = new byte[moduleInfo.PointTableData.Length];
                for (var i = 0; i < moduleInfo.PointTableData.Length; i++)
                {
                    pointData[i] = (byte)moduleInfo.PointTableData[i];
                }

                propertyPointTable.SetValue(lEDModuleProperty, pointData);
            }
            else
            {
                LogHelper.WriteLog(new MsgInfo()
                {
                    Caption = "CabinetConvertHelper=>ModuleInfoToLEDModuleProperty",
                    Content = "LEDModuleProperty.PointTableData属性不存在，跳过该属性的赋值",
                    ErrLevel = ErrLevel.Warn
                });
                var pointData = new byte[moduleInfo.PointTableData.Length];
                for (var i = 0; i < moduleInfo.PointTableData.Length; i++)
                {
                    pointData[i] = (byte)moduleInfo.PointTableData[i];
                }

                lEDModuleProperty.PointTableData = pointData;
            }

            lEDModuleProperty.ModulePixelCols = moduleInfo.PixelCols;
            lEDModuleProperty.ModulePixelRows = moduleInfo.PixelRows;
            return lEDModuleProperty;
        }

        /// <summary>
        /// LEDModuleProperty转换成ModuleInfo
        /// </summary>
        /// <param name="lEDModuleProperty"></param>
        /// <returns></returns>
        private static ModuleInfo LEDModulePropertyToModuleInfo(LEDModuleProperty lEDModuleProperty)
        {
            // Rebuilds a ModuleInfo from an LEDModuleProperty. Arrays are copied rather than
            // shared, and enum fields are set only for values defined in the target enum.
            // PixelCols/PixelRows come from the property's module size.
            ModuleInfo moduleInfo = new ModuleInfo();
            moduleInfo.DriverChipType = (int)lEDModuleProperty.DriverChipType;
            moduleInfo.DriverTypePro = lEDModuleProperty.DriverTypePro;

            // ModuleChipType.ConvertGroupChipId maps the chip id and purchase type pair to a new
            // pair. Both outputs replace the values copied just above.
            ModuleChipType.ConvertGroupChipId(moduleInfo.DriverChipType, moduleInfo.DriverTypePro, out int driveCompany, out byte driveBuyType);
            moduleInfo.DriverChipType = driveCompany;
            moduleInfo.DriverTypePro = driveBuyType;

            if (!string.IsNullOrWhiteSpace(lEDModuleProperty.Name))
            {
                moduleInfo.Name = lEDModuleProperty.Name;
            }
            if (Enum.IsDefined(typeof(DecodeType), lEDModuleProperty.DecType))
            {
                moduleInfo.DecodeChipType = (ModuleDecodeType)Enum.Parse(typeof(ModuleDecodeType), ((int)lEDModuleProperty.DecType).ToString());
            }
            moduleInfo.DecodeTypePro = lEDModuleProperty.DecodeTypePro;
            if (Enum.IsDefined(typeof(ModuleScanType), (ModuleScanType)lEDModuleProperty.ScanType))
            {
                moduleInfo.ScanType = (ModuleScanType)Enum.Parse(typeof(ModuleScanType), ((int)lEDModuleProperty.ScanType).ToString());
            }
            if (Enum.IsDefined(typeof(ModuleDataDirectionType), (ModuleDataDirectionType)lEDModuleProperty.DataDirectType))
            {
                moduleInfo.DataDirectionType = (ModuleDataDirectionType)Enum.Parse(typeof(ModuleDataDirectionType), ((int)lEDModuleProperty.DataDirectType).ToString());
            }
            if (Enum.IsDefined(typeof(ModuleScreenDriverType), (ModuleScreenDriverType)lEDModuleProperty.ScreenDriveType))
            {
                moduleInfo.ScreenDriverType = (ModuleScreenDriverType)Enum.Parse(typeof(ModuleScreenDriverType), ((int)lEDModuleProperty.ScreenDriveType).ToString());
            }
            if (Enum.IsDefined(typeof(ModuleOEPolarityType), (ModuleOEPolarityType)lEDModuleProperty.OEPolarity))
            {
                moduleInfo.OePolarity = (ModuleOEPolarityType)Enum.Parse(typeof(ModuleOEPolarityType), ((int)lEDModuleProperty.OEPolarity).ToString());
            }
            moduleInfo.TotalPointInTable = lEDModuleProperty.TotalPointInTable;
            moduleInfo.DataGroupCount = lEDModuleProperty.DataGroup;
            moduleInfo.DataGroupSequence = new byte[lEDModuleProperty.DataGroupSequence.Length];
            Array.Copy(lEDModuleProperty.DataGroupSequence, moduleInfo.DataGroupSequence, lEDModuleProperty.DataGroupSequence.Length);
            moduleInfo.StartPositionOfDataGroup = new byte[lEDModuleProperty.StartPositionOfDataGroup.Length];
            Array.Copy(lEDModuleProperty.StartPositionOfDataGroup, moduleInfo.StartPositionOfDataGroup, lEDModuleProperty.StartPositionOfDataGroup.Length);
            moduleInfo.RowsCtrlByDataGroup = new byte[lEDModuleProperty.RowsCtrlByDataGroup.Length];
            Array.Copy(lEDModuleProperty.RowsCtrlByDataGroup, moduleInfo.RowsCtrlByDataGroup, lEDModuleProperty.RowsCtrlByDataGroup.Length);
            // A chip-count pair at index i in the source is copied; otherwise group i gets
            // TotalPointInTable / 16 chips, truncated, so 100 points gives 6. A null source array
            // fails the index test and takes that second branch.
            moduleInfo.DataGroupDriverChipNumPairArray = new DataGroupDriverChipNumPair[lEDModuleProperty.DataGroup];
            for (int i = 0; i < moduleInfo.DataGroupCount; i++)
            {
                DataGroupDriverChipNumPair dataGroupDriverChipNumPair = new DataGroupDriverChipNumPair();
                if (lEDModuleProperty.DataGroupDriverChipNumPairArray?.Length != 0
                      && i < lEDModuleProperty.DataGroupDriverChipNumPairArray?.Length)
                {
                    dataGroupDriverChipNumPair.DataGroup = lEDModuleProperty.DataGroupDriverChipNumPairArray[i].DataGroup;
                    dataGroupDriverChipNumPair.DriverChipNum = lEDModuleProperty.DataGroupDriverChipNumPairArray[i].DriverChipNum;
                }
                else
                {
                    dataGroupDriverChipNumPair.DataGroup = i;
                    dataGroupDriverChipNumPair.DriverChipNum = lEDModuleProperty.TotalPointInTable / 16;
                }
                moduleInfo.DataGroupDriverChipNumPairArray[i] = dataGroupDriverChipNumPair;
            }
            // The array is sized by ScanABCDCode but filled from NewScanABCDCode, so
            // NewScanABCDCode must be at least as long. The module keeps the NewScanABCDCode
            // order, which may be the card-supplied sequence.
            moduleInfo.ScanABCDCode = new uint[lEDModuleProperty.ScanABCDCode.Length];
            for (int i = 0; i < lEDModuleProperty.ScanABCDCode.Length; i++)
            {
                moduleInfo.ScanABCDCode[i] = lEDModuleProperty.NewScanABCDCode[i];
            }

            moduleInfo.RgbCode = new byte[lEDModuleProperty.RGBCode.Length];
            Array.Copy(lEDModuleProperty.RGBCode, moduleInfo.RgbCode, lEDModuleProperty.RGBCode.Length);
            moduleInfo.SerialRGBCode = new byte[lEDModuleProperty.SerialRGBCode.Length];
            Array.Copy(lEDModuleProperty.SerialRGBCode, moduleInfo.SerialRGBCode, lEDModuleProperty.SerialRGBCode.Length);
            moduleInfo.SerialColorNum = lEDModuleProperty.SerialColorNum;
            moduleInfo.SerialDotsNumPerColor = lEDModuleProperty.SerialDotsNumPerColor;
            // Point X/Y are copied; OriginalX/OriginalY are not set here.
            if (lEDModuleProperty.IrregularPointInfoArray != null && lEDModuleProperty.IrregularPointInfoArray.Length > 0)
            {
                List<ModulePointInfo> lstPointInfo = new List<ModulePointInfo>();
                for (int i = 0; i < lEDModuleProperty.IrregularPointInfoArray.Length; i++)
                {
                    ModulePointInfo pointInfo = new ModulePointInfo();
                    pointInfo.DataGroupIndex = lEDModuleProperty.IrregularPointInfoArray[i].DG;
                    pointInfo.ScanIndex = lEDModuleProperty.IrregularPointInfoArray[i].Scan;
                    pointInfo.PositionIndex = lEDModuleProperty.IrregularPointInfoArray[i].Pos;
                    pointInfo.X = lEDModuleProperty.IrregularPointInfoArray[i].PointX;
                    pointInfo.Y = lEDModuleProperty.IrregularPointInfoArray[i].PointY;
                    lstPointInfo.Add(pointInfo);
                }
                moduleInfo.ModulePointInfos = lstPointInfo.ToArray();
            }

            // A non-empty byte point table is widened entry by entry. Otherwise a zero table of
            // two entries per point is written back into the source property, and a matching zero
            // uint table is given to the module, so 64 points gives 128 entries in both.
            var propertyPointTable = lEDModuleProperty.GetType().GetProperty("PointTableData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            if (propertyPointTable != null)
            {
                var pointTable = propertyPointTable.GetValue(lEDModuleProperty, null);
                if (pointTable is byte[] pointTable2 && pointTable2.Length > 0)
                {
                    moduleInfo.PointTableData = new uint[pointTable2.Length];
                    for (var i = 0; i < pointTable2.Length; i++)
                    {
                        moduleInfo.PointTableData[i] = pointTable2[i];
                    }
                }
                else
                {
                    var pointCount = lEDModuleProperty.TotalPointInTable * 2;
                    var pointData = new byte[pointCount];
                    propertyPointTable.SetValue(lEDModuleProperty, pointData);
                    moduleInfo.PointTableData = new uint[pointCount];
                }
            }
            else
            {
                LogHelper.WriteLog(new MsgInfo()
                {
                    Caption = "CabinetConvertHelper=>LEDModulePropertyToModuleInfo",
                    Content = "LEDModuleProperty.PointTableData属性不存在，使用默认值初始化",
                    ErrLevel = ErrLevel.Warn
                });
                moduleInfo.PointTableData = new uint[lEDModuleProperty.TotalPointInTable * 2];
            }

            moduleInfo.PixelCols = lEDModuleProperty.ModulePixelCols;
            moduleInfo.PixelRows = lEDModuleProperty.ModulePixelRows;
            return moduleInfo;
        }

        /// <summary>
        /// 获取灯板格式数据，灯板对象为空的时候，返回null
        /// </summary>
        /// <param name="lEDModuleProperty"></param>
        /// <returns></returns>
        private static List<IrregularPointInfo> GetIrregularPointInfoList(LEDModuleProperty lEDModuleProperty)
        {
            // Expands the point table into one entry for every group, scan and position. Each
            // table entry is an (x, y) byte pair within one scan of one group, and the pair 0xFF
            // 0xFF marks an unused position. PointTableData must hold two bytes per point; there
            // is no length check in this overload.
            if (lEDModuleProperty == null)
            {
                return null;
            }

            List<IrregularPointInfo> lst = new List<IrregularPointInfo>();
            for (int dataGroupIndex = 0; dataGroupIndex < lEDModuleProperty.DataGroup; dataGroupIndex++)
            {
                // dataGroupOffset is the physical slot of this group in DataGroupSequence. It
                // picks which start position is added.
                int dataGroupOffset = GetCurrentGroupOffset(dataGroupIndex, lEDModuleProperty.DataGroupSequence);
                for (int scanIndex = 0; scanIndex < (int)lEDModuleProperty.ScanType; scanIndex++)
                {
                    // The scan offset is read from NewScanABCDCode, not ScanABCDCode.
                    int scanOffset = GetCurrentScanOffset(scanIndex, lEDModuleProperty.NewScanABCDCode);
                    for (int pointIndex = 0; pointIndex < lEDModuleProperty.TotalPointInTable; pointIndex++)
                    {
                        IrregularPointInfo point = new IrregularPointInfo();
                        point.DG = dataGroupIndex;
                        point.Scan = scanIndex;
                        point.Pos = pointIndex;

                        // A placeholder position still produces an entry, so the list length is
                        // always groups × scans × points.
                        if (lEDModuleProperty.PointTableData[pointIndex * 2] == 0xFF
                            && lEDModuleProperty.PointTableData[pointIndex * 2 + 1] == 0xFF) // 灯板点表坐标占位符
                        {
                            point.PointX = -1;
                            point.PointY = -1;
                            lst.Add(point);
                        }
                        else if (lEDModuleProperty.DataDirectType == DataDirectionType.Direction_X)
                        {
                            // With Direction_X, Y is shifted by the scan offset and the group
                            // start position; otherwise X is. For example, table (5, 2) with scan
                            // offset 4 and start 16 gives (5, 22).
                            point.PointX = lEDModuleProperty.PointTableData[pointIndex * 2];
                            point.PointY = lEDModuleProperty.PointTableData[pointIndex * 2 + 1] + scanOffset
                                + lEDModuleProperty.StartPositionOfDataGroup[dataGroupOffset];
                            lst.Add(point);
                        }
                        else
                        {
                            point.PointX = lEDModuleProperty.PointTableData[pointIndex * 2] + scanOffset
                                + lEDModuleProperty.StartPositionOfDataGroup[dataGroupOffset];
                            point.PointY = lEDModuleProperty.PointTableData[pointIndex * 2 + 1];
                            lst.Add(point);
                        }
                    }
                }
            }

            return lst;
        }

        /// <summary>
        /// 获取灯板格式数据，灯板对象为空的时候，返回null
        /// </summary>
        /// <param name="lEDModuleProperty"></param>
        /// <returns></returns>
        private static List<ModulePointInfo> GetIrregularPointInfoList(ModuleInfo lEDModuleProperty)
        {
            // ModuleInfo counterpart of the overload above. OriginalX/OriginalY mirror X/Y, and
            // the scan offsets are taken from ScanABCDCode.
            if (lEDModuleProperty == null)
            {
                return null;
            }

            List<ModulePointInfo> lst = new List<ModulePointInfo>();
            //如果ic个数不一样，就注意读回来的数据个数和算出来的数据个数
            byte[] scanData = new byte[lEDModuleProperty.ScanABCDCode.Length];
            for (int i = 0; i < lEDModuleProperty.ScanABCDCode.Length; i++)
            {
                scanData[i] = (byte)lEDModuleProperty.ScanABCDCode[i];
            }
            for (int dataGroupIndex = 0; dataGroupIndex < lEDModuleProperty.DataGroupCount; dataGroupIndex++)
            {
                int dataGroupOffset = GetCurrentGroupOffset(dataGroupIndex, lEDModuleProperty.DataGroupSequence);
                for (int scanIndex = 0; scanIndex < (int)lEDModuleProperty.ScanType; scanIndex++)
                {
                    int scanOffset = GetCurrentScanOffset(scanIndex, scanData);
                    // A point table shorter than two entries per point produces no entries for any
                    // scan, instead of reading past its end.
                    if(lEDModuleProperty.PointTableData.Length < lEDModuleProperty.TotalPointInTable * 2)
                    {
                        continue;
                    }
                    for (int pointIndex = 0; pointIndex < lEDModuleProperty.TotalPointInTable; pointIndex++)
                    {
                        ModulePointInfo point = new ModulePointInfo();
                        point.DataGroupIndex = dataGroupIndex;
                        point.ScanIndex = scanIndex;
                        point.PositionIndex = pointIndex;

                        if (lEDModuleProperty.PointTableData[pointIndex * 2] == 0xFF
                            && lEDModuleProperty.PointTableData[pointIndex * 2 + 1] == 0xFF) // 灯板点表坐标占位符
                        {
                            point.X = -1;
                            point.Y = -1;
                            point.OriginalX = point.X;
                            point.OriginalY = point.Y;
                            lst.Add(point);
                        }
                        else if (lEDModuleProperty.DataDirectionType == ModuleDataDirectionType.Direction_X)
                        {
                            point.X = (int)lEDModuleProperty.PointTableData[pointIndex * 2];
                            point.Y = (int)(lEDModuleProperty.PointTableData[pointIndex * 2 + 1] + scanOffset
                                + lEDModuleProperty.StartPositionOfDataGroup[dataGroupOffset]);
                            point.OriginalX = point.X;
                            point.OriginalY = point.Y;
                            lst.Add(point);
                        }
                        else
                        {
                            point.X = (int)(lEDModuleProperty.PointTableData[pointIndex * 2] + scanOffset
                                + lEDModuleProperty.StartPositionOfDataGroup[dataGroupOffset]);
                            point.Y = (int)lEDModuleProperty.PointTableData[pointIndex * 2 + 1];
                            point.OriginalX = point.X;
                            point.OriginalY = point.Y;
                            lst.Add(point);
                        }
                    }
                }
            }

            return lst;
        }

        /// <summary>
        /// 获取灯板格式数据，灯板对象为空的时候，返回null
        /// </summary>
        /// <param name="lEDModuleProperty"></param>
        /// <returns></returns>
        private static List<ModulePointInfo> GetNewIrregularPointInfoList(ModuleInfo lEDModuleProperty)
        {
            // Same expansion as the ModuleInfo overload of GetIrregularPointInfoList, except that
            // the group start position is not added. Only the scan offset shifts the coordinate,
            // so (5, 2) with scan offset 4 gives (5, 6) under Direction_X.
            if (lEDModuleProperty == null)
            {
                return null;
            }

            List<ModulePointInfo> lst = new List<ModulePointInfo>();
            //如果ic个数不一样，就注意读回来的数据个数和算出来的数据个数
            byte[] scanData = new byte[lEDModuleProperty.ScanABCDCode.Length];
            for (int i = 0; i < lEDModuleProperty.ScanABCDCode.Length; i++)
            {
                scanData[i] = (byte)lEDModuleProperty.ScanABCDCode[i];
            }
            for (int dataGroupIndex = 0; dataGroupIndex < lEDModuleProperty.DataGroupCount; dataGroupIndex++)
            {
                int dataGroupOffset = GetCurrentGroupOffset(dataGroupIndex, lEDModuleProperty.DataGroupSequence);
                for (int scanIndex = 0; scanIndex < (int)lEDModuleProperty.ScanType; scanIndex++)
                {
                    int scanOffset = GetCurrentScanOffset(scanIndex, scanData);
                    if (lEDModuleProperty.PointTableData.Length < lEDModuleProperty.TotalPointInTable * 2)
                    {
                        continue;
                    }
                    for (int pointIndex = 0; pointIndex < lEDModuleProperty.TotalPointInTable; pointIndex++)
                    {
                        ModulePointInfo point = new ModulePointInfo();
                        point.DataGroupIndex = dataGroupIndex;
                        point.ScanIndex = scanIndex;
                        point.PositionIndex = pointIndex;

                        if (lEDModuleProperty.PointTableData[pointIndex * 2] == 0xFF
                            && lEDModuleProperty.PointTableData[pointIndex * 2 + 1] == 0xFF) // 灯板点表坐标占位符
                        {
                            point.X = -1;
                            point.Y = -1;
                            point.OriginalX = point.X;
                            point.OriginalY = point.Y;
                            lst.Add(point);
                        }
                        else if (lEDModuleProperty.DataDirectionType == ModuleDataDirectionType.Direction_X)
                        {
                            point.X = (int)lEDModuleProperty.PointTableData[pointIndex * 2];
                            point.Y = (int)(lEDModuleProperty.PointTableData[pointIndex * 2 + 1] + scanOffset );
                            point.OriginalX = point.X;
                            point.OriginalY = point.Y;
                            lst.Add(point);
                        }
                        else
                        {
                            point.X = (int)(lEDModuleProperty.PointTableData[pointIndex * 2] + scanOffset );
                            point.Y = (int)lEDModuleProperty.PointTableData[pointIndex * 2 + 1];
                            point.OriginalX = point.X;
                            point.OriginalY = point.Y;
                            lst.Add(point);
                        }
                    }
                }
            }

            return lst;
        }

        /// <summary>
        /// Returns the position of code scanIndex in the array minus the position of code 0. With
        /// codes {2, 0, 1, 3}, scan 1 gives 2 - 1 = 1 and scan 2 gives 0 - 1 = -1; scan 0 always
        /// gives 0. A missing code makes FindIndex return -1. A null array passes the length test
        /// and throws in ToList.
        /// </summary>
        private static int GetCurrentScanOffset(int scanIndex, byte[] scanABCDCode)
        {
            if (scanABCDCode?.Length == 0 || scanIndex == 0)
            {
                return 0;
            }

            //ScanABCDCode:扫描A,B,C,D译码数组,如[4] = B，表示扫描顺序为1,5,9,13,则存储为 4|0|13|5，最多16扫
            var scanOrderIndex = scanABCDCode.ToList().FindIndex(item => item == (byte)scanIndex);
            var zeroIndex = scanABCDCode.ToList().FindIndex(item => item == 0);
            return scanOrderIndex - zeroIndex;
        }

        /// <summary>
        /// Returns the position of groupIndex in the sequence, or 0 when it is absent. A sequence
        /// starting {1, 0, ...} maps group 0 to 1 and group 1 to 0. A null sequence passes the
        /// length test and throws in ToList.
        /// </summary>
        private static int GetCurrentGroupOffset(int groupIndex, byte[] dataGroupSequence)
        {
            if (dataGroupSequence?.Length == 0)
            {
                return 0;
            }

            //数据组顺序：8个数据组的物理顺序,如[0] = 3，表示接口0存储的是数据组3的像素
            int index = dataGroupSequence.ToList().FindIndex(item => item == groupIndex);
            if (index >= 0)
                return index;
            else
                return 0;
        }

        /// <summary>
        /// 初始化水平级联
        /// </summary>
        /// <param name="lEDModuleProperty"></param>
        /// <param name="groupInModule"></param>
        /// <param name="cascadeDiretion"></param>
        /// <param name="moduelRows"></param>
        /// <param name="moduelCols"></param>
        /// <param name="cabCol"></param>
        /// <returns></returns>
        private static List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> GetHorizontalModuleInCabinetConnectHortizontal(LEDModuleProperty lEDModuleProperty,
                                                                                                                       int groupInModule,
                                                                                                                       ModuleCascadeDiretion cascadeDiretion,
                                                                                                                       int moduelRows, int moduelCols, int cabCol)
        {
            // Lays out moduelCols × moduelRows copies of the template, column by column, each with
            // groupInModule groups. Module position is index times module size, so column 2 of
            // 64-pixel modules sits at X 128.
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> lstModuleInIrRegularCabinet = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();
            // The cabinet column count is capped at the module column count, so each block of
            // columns spans at least one module column.
            if (cabCol > moduelCols)
            {
                cabCol = moduelCols;
            }

            // Any zero count returns null, which keeps the divisions below from dividing by zero.
            if (cabCol == 0 || moduelCols == 0 || moduelRows == 0 || (moduelCols / cabCol) == 0)
            {
                return null;
            }

            //遍历整个箱体
            for (int i = 0; i < moduelCols; i++)
            {
                //一列灯板
                for (int j = 0; j < moduelRows; j++)
                {
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleInIrRegularCabinet = new IrRegularCabinetProperty.ModuleInIrRegularCabinet();
                    moduleInIrRegularCabinet.ModuleProperty = (LEDModuleProperty)lEDModuleProperty.Clone();
                    moduleInIrRegularCabinet.XInCabinet = i * moduleInIrRegularCabinet.ModuleProperty.ModulePixelCols;
                    moduleInIrRegularCabinet.YInCabinet = j * moduleInIrRegularCabinet.ModuleProperty.ModulePixelRows;
                    moduleInIrRegularCabinet.PixelColInCabinet = moduleInIrRegularCabinet.ModuleProperty.ModulePixelCols;
                    moduleInIrRegularCabinet.PixelRowInCabinet = moduleInIrRegularCabinet.ModuleProperty.ModulePixelRows;
                    moduleInIrRegularCabinet.GroupInfoInCabinet = new List<IrRegularCabinetProperty.ModuleGroupInCabinet>();
                    for (int m = 0; m < groupInModule; m++)
                    {
                        IrRegularCabinetProperty.ModuleGroupInCabinet oneGroup = new IrRegularCabinetProperty.ModuleGroupInCabinet();
                        // Group index = block number × rows × groups + row × groups + m, with
                        // blocks of moduelCols / cabCol columns. With 4 columns, 2 rows, cabCol 2
                        // and 1 group, column 3 row 1 is in block 1 and gets group 1×2×1 + 1 = 3.
                        oneGroup.groupIndex = i / (moduelCols / cabCol) * moduelRows * groupInModule + j * groupInModule + m;
                        if (cascadeDiretion == ModuleCascadeDiretion.Down2Up)  //两个反的
                        {
                            // The connect index is the column position within its block: 3 % 2 = 1
                            // for column 3. Down2Up reverses it to 2 - 1 - 1 = 0.
                            oneGroup.connectIndex = (byte)(moduelCols / cabCol - i % (moduelCols / cabCol) - 1);
                        }
                        else
                        {
                            oneGroup.connectIndex = (byte)(i % (moduelCols / cabCol)); //求模
                        }

                        moduleInIrRegularCabinet.GroupInfoInCabinet.Add(oneGroup);
                    }

                    lstModuleInIrRegularCabinet.Add(moduleInIrRegularCabinet);
                }
            }

            return lstModuleInIrRegularCabinet;
        }

        /// <summary>
        /// 初始化垂直级联
        /// </summary>
        /// <param name="lEDModuleProperty"></param>
        /// <param name="groupInModule"></param>
        /// <param name="cascadeDiretion"></param>
        /// <param name="moduelRows"></param>
        /// <param name="moduelCols"></param>
        /// <param name="cabRow"></param>
        /// <returns></returns>
        private static List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> GetVerticalModuleInCabinetConnectVertical(LEDModuleProperty lEDModuleProperty,
                                                                                                                       int groupInModule,
                                                                                                                       ModuleCascadeDiretion cascadeDiretion,
                                                                                                                       int moduelRows, int moduelCols, int cabRow)
        {
            // Row-major counterpart of the horizontal routine. It blocks rows by moduelRows /
            // cabRow, and Right2Left reverses the connect index within each block.
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> lstModuleInIrRegularCabinet = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();
            if (cabRow > moduelRows)
            {
                cabRow = moduelRows;
            }

            if (cabRow == 0 || moduelCols == 0 || moduelRows == 0 || (moduelRows / cabRow) == 0)
            {
                return null;
            }

            if (cabRow > moduelRows)
            {
                cabRow = moduelRows;
            }

            //遍历整个箱体
            for (int i = 0; i < moduelRows; i++)
            {
                //一行灯板
                for (int j = 0; j < moduelCols; j++)
                {
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleInIrRegularCabinet = new IrRegularCabinetProperty.ModuleInIrRegularCabinet();
                    moduleInIrRegularCabinet.ModuleProperty = (LEDModuleProperty)lEDModuleProperty.Clone();
                    moduleInIrRegularCabinet.XInCabinet = j * moduleInIrRegularCabinet.ModuleProperty.ModulePixelCols;
                    moduleInIrRegularCabinet.YInCabinet = i * moduleInIrRegularCabinet.ModuleProperty.ModulePixelRows;
                    moduleInIrRegularCabinet.PixelColInCabinet = moduleInIrRegularCabinet.ModuleProperty.ModulePixelCols;
                    moduleInIrRegularCabinet.PixelRowInCabinet = moduleInIrRegularCabinet.ModuleProperty.ModulePixelRows;
                    moduleInIrRegularCabinet.GroupInfoInCabinet = new List<IrRegularCabinetProperty.ModuleGroupInCabinet>();
                    for (int m = 0; m < groupInModule; m++)
                    {
                        IrRegularCabinetProperty.ModuleGroupInCabinet oneGroup = new IrRegularCabinetProperty.ModuleGroupInCabinet();
                        // With 4 rows, 2 columns, cabRow 2 and 1 group, row 3 column 1 is in block
                        // 1 and gets group 1×2×1 + 1 = 3. Its connect index is 3 % 2 = 1, or 0
                        // under Right2Left.
                        oneGroup.groupIndex = i / (moduelRows / cabRow) * moduelCols * groupInModule + j * groupInModule + m;
                        if (cascadeDiretion == ModuleCascadeDiretion.Right2Left)  //两个反的
                        {
                            oneGroup.connectIndex = (byte)(moduelRows / cabRow - i % (moduelRows / cabRow) - 1);
                        }
                        else
                        {
                            oneGroup.connectIndex = (byte)(i % (moduelRows / cabRow)); //求模
                        }

                        moduleInIrRegularCabinet.GroupInfoInCabinet.Add(oneGroup);
                    }

                    lstModuleInIrRegularCabinet.Add(moduleInIrRegularCabinet);
                }
            }

            return lstModuleInIrRegularCabinet;
        }

        /// <summary>
        /// 处理数据组有置换的逻辑
        /// </summary>
        /// <param name="cardReadParam"></param>
        /// <param name="moduleInIrRegularCabinets"></param>
        private static void GroupSwapInfoOperate(RecviverCardReadParam cardReadParam, List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleInIrRegularCabinets)
        {
            // Nothing changes without swap data. A non-empty list is needed because module 0's
            // property supplies the module size below.
            if (moduleInIrRegularCabinets?.Count <= 0 || cardReadParam?.GroupSwapInfoData == null || cardReadParam.GroupSwapInfoData.Length == 0)
            {
                return;
            }

            // 是否启动 数据组置换功能的标志：05  启动数据组置换功能  
            bool swapFlag = cardReadParam.GroupSwapInfoData[0] == 5;
            // Byte 0 is the flag; the remaining bytes form the swap table handed to
            // GetAllGroupsInfo.
            byte[] tempSwapArry = new byte[cardReadParam.GroupSwapInfoData.Length - 1];
            Array.Copy(cardReadParam.GroupSwapInfoData, 1, tempSwapArry, 0, tempSwapArry.Length);

            // 如果没有置换信息则直接返回
            if (!swapFlag)
            {
                return;
            }

            // Slot positions are computed from the first module's size and data direction, which
            // assumes every module shares them.
            List<OneGroupPositionInfo> lstGroupsInfo = GetAllGroupsInfo(cardReadParam, moduleInIrRegularCabinets[0].ModuleProperty, tempSwapArry);

            if (lstGroupsInfo == null)
            {
                return;
            }

            if (lstGroupsInfo.Count == 0)
            {
                return;
            }

            // Original group indices are replaced in list order. Each newly met index takes the
            // next entry of lstGroupsInfo, and the dictionary gives every later use of that same
            // original index the same replacement. Once lstGroupsInfo runs out, indices met after
            // that stay unchanged.
            int lstGroupsInfoindex = 0;
            // 存储<实际数据组，箱体内的数据组偏移>
            Dictionary<int, int> dic = new Dictionary<int, int>();

            // 数据组置换的值为：byte数组，每一个位置的值是 00 02 04 06 08 0A...FE
            //0d、0e、0f、 1d、1e、1f  数据组号有效公式
            for (int i = 0; i < moduleInIrRegularCabinets.Count; i++)
            {
                for (int j = 0; j < moduleInIrRegularCabinets[i].GroupInfoInCabinet.Count; j++)
                {
                    // The dictionary is keyed by the original index, so modules later in the list
                    // that share a group with an earlier one stay on the same replaced group.
                    if (dic.ContainsKey(moduleInIrRegularCabinets[i].GroupInfoInCabinet[j].groupIndex))
                    {
                        moduleInIrRegularCabinets[i].GroupInfoInCabinet[j].groupIndex = dic[moduleInIrRegularCabinets[i].GroupInfoInCabinet[j].groupIndex];
                    }
                    else if (moduleInIrRegularCabinets[i].GroupInfoInCabinet[j].groupIndex >= 0 && lstGroupsInfoindex <= lstGroupsInfo.Count - 1)
                    {
                        // tempSwapArry[0] = 2, 表示数据0x02的实际物理数据组是0
                        dic[moduleInIrRegularCabinets[i].GroupInfoInCabinet[j].groupIndex] = lstGroupsInfo[lstGroupsInfoindex].GroupInCabinet;

                        // moduleInIrRegularCabinets[i].GroupInfoInCabinet[j].DataGroup:需要被置换的数据组
                        // 0x0D02置换后的实际数据组是0，需要将groupIndex改成0
                        // 因为是反算，需要跳过已经分配过的数据组
                        // 即如果传给发送卡的是dgIndex:2，置换之后的真实应该是dgIndex：0
                        // 但是此时反算应该是已经占用dgIndex：0，需要将结果偏移到1
                        moduleInIrRegularCabinets[i].GroupInfoInCabinet[j].groupIndex = lstGroupsInfo[lstGroupsInfoindex].GroupInCabinet;


                        lstGroupsInfoindex++;
                    }
                }
            }
        }

        /// <summary>
        /// 初始化整个箱子里面物理数据组的箱体内坐标位置信息
        /// GetAllGroupsInfo:从接收卡解析出0x0D02映射表
        /// 解析地址数据内容如下：(地址:0x0D02)获取到映射表传入的参数是：数据组置换 08 00 02 04 06 FF FF FF   24 24 24 24 24 24 24
        /// tempSwapArry即 01 00 02 04 06 ff ff ff
        /// </summary>
        /// <param name="cardReadParam"></param>
        /// <param name="lEDModuleProperty"></param>
        /// <param name="swapData"></param>
        /// <returns></returns>
        private static List<OneGroupPositionInfo> GetAllGroupsInfo(RecviverCardReadParam cardReadParam, LEDModuleProperty lEDModuleProperty, byte[] swapData)
        {
            // Builds one slot per swap-table byte. The byte's position gives the slot's place in
            // the cabinet grid, and GroupInCabinet is the inverse lookup of the table.
            int moduleHeight = lEDModuleProperty.ModulePixelRows;
            int moduleWidth = lEDModuleProperty.ModulePixelCols;
            ModuleCascadeDiretion direction = cardReadParam.ModuleCasDiretion;
            int doorCount = cardReadParam.DoorCount;
            int logicalGroupNum = cardReadParam.LogicalTotalDataGroupNum;
            // DExtendMode 1, 2 and 18 replace the logical group count with 32, 24 and 28. Any
            // other mode keeps the card's value.
            if (cardReadParam.DExtendMode == 1)//修改逻辑格数为32
            {
                logicalGroupNum = 32;
            }
            else if (cardReadParam.DExtendMode == 2)//修改逻辑格数为24
            {
                logicalGroupNum = 24;
            }
            else if (cardReadParam.DExtendMode == 18)//修改逻辑格数为28
            {
                logicalGroupNum = 28;
            }
            else
            {
                logicalGroupNum = cardReadParam.LogicalTotalDataGroupNum;
            }


            try
            {
                // With several groups per module, the module is split along its data direction:
                // Direction_X divides the height and the other direction divides the width. 64
                // rows with 2 groups gives 32-row strips.
                if (lEDModuleProperty.DataGroup > 1)
                {
                    if (lEDModuleProperty.DataDirectType == DataDirectionType.Direction_X)
                    {
                        moduleHeight = lEDModuleProperty.ModulePixelRows / lEDModuleProperty.DataGroup;
                        moduleWidth = lEDModuleProperty.ModulePixelCols;
                    }
                    else
                    {
                        moduleHeight = lEDModuleProperty.ModulePixelRows;
                        moduleWidth = lEDModuleProperty.ModulePixelCols / lEDModuleProperty.DataGroup;
                    }
                }

                // temp inverts the table: temp[i] is the position where value i appears, or 0 when
                // i is absent. For example, {2, 0, 1} gives temp {1, 2, 0}.
                byte[] temp = new byte[swapData.Length];
                for (int i = 0; i < swapData.Length; i++) // { 3, 2, 1, 0}: 
                {
                    int result = swapData.ToList().FindIndex(x => x == i);
                    if (result < 0)
                    {
                        continue;
                    }

                    temp[i] = (byte)result;
                }

                List<OneGroupPositionInfo> lstGroupsInfo = new List<OneGroupPositionInfo>();
                for (int i = 0; i < swapData.Length; i++)
                {
                    OneGroupPositionInfo oneGroup = new OneGroupPositionInfo();
                    oneGroup.GroupInCabinet = temp[i];
                    // Positions are laid out logicalGroupNum / doorCount per line. Vertical
                    // cascades fill columns (X from i / perLine, Y from i % perLine), and others
                    // fill rows. With 8 per line and 64×32 strips, i = 10 in a vertical cascade
                    // gives X 64 and Y 64.
                    if (direction == ModuleCascadeDiretion.Up2Down || direction == ModuleCascadeDiretion.Down2Up)
                    {
                        oneGroup.OffSetX = (i / (logicalGroupNum / doorCount)) * moduleWidth;
                        oneGroup.OffSetY = (i % (logicalGroupNum / doorCount)) * moduleHeight;
                    }
                    else
                    {
                        oneGroup.OffSetX = (i % (logicalGroupNum / doorCount)) * moduleWidth;
                        oneGroup.OffSetY = (i / (logicalGroupNum / doorCount)) * moduleHeight;
                    }

                    // With at most two doors, slots outside the cabinet are dropped, so the list
                    // can be shorter than the table. With more doors, all slots are kept.
                    if (doorCount <= 2 && (oneGroup.OffSetX > cardReadParam.CabinetWidth - 1 || oneGroup.OffSetY > cardReadParam.CabinetHeight - 1))
                    {
                        continue;
                    }

                    lstGroupsInfo.Add(oneGroup);
                }
                return lstGroupsInfo;
            }
            catch (Exception ex)
            {
                // Any exception, such as a per-line count of 0 when there are fewer groups than
                // doors, is logged and gives null. The caller then leaves group indices unchanged.
                LogHelper.WriteLog("CabinetConvertHelper.GetAllGroupsInfo", ex);
                Debug.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 获取一个模组的总点数
        /// </summary>
        /// <param name="constructionInfo">箱体对象</param>
        /// <param name="module">灯板对象</param>
        /// <param name="currentGroup">数据组在箱子中的位置</param>
        private static int GetModuleTotalPointNum(int currentGroup, ModuleInfo module, CabinetConstructionInfo constructionInfo)
        {
            // Sums TotalPointInTable over every module group on currentGroup whose ConnectIndex is
            // greater than this module's. A group counts only when its module has a chip-count
            // pair whose DataGroup equals the group's DataGroupInModule. With connect indices 1,
            // 2, 3 of 16 points each, the module at 1 gets 32 and the one at 3 gets 0.
            if (module == null || constructionInfo == null || constructionInfo.ModuleInfos == null || constructionInfo.ModuleInfos.Length == 0)
            {
                return 0;
            }

            ModuleInfo[] modules = constructionInfo.ModuleInfos;
            ModuleGroupInfo group = null;

            // The first group of this module on currentGroup supplies the reference ConnectIndex.
            // A module not on that group gets 0.
            for (int i = 0; i < module.ModuleGroupInfoArr.Length; i++)
            {
                if (module.ModuleGroupInfoArr[i].DataGroupInCabinet == currentGroup)
                {
                    group = module.ModuleGroupInfoArr[i];
                    break;
                }
            }

            if (group == null)
            {
                return 0;
            }

            int connectIndex = group.ConnectIndex;
            int totalPoint = 0;
            for (int i = 0; i < modules.Length; i++)
            {
                ModuleGroupInfo[] moduleGroups = modules[i].ModuleGroupInfoArr;
                if (moduleGroups == null || moduleGroups.Length == 0)
                {
                    continue;
                }

                DataGroupDriverChipNumPair[] updateDataGroupPairArr = modules[i].DataGroupDriverChipNumPairArray;
                for (int j = 0; j < moduleGroups.Length; j++)
                {
                    // The module's own group is not counted, because its ConnectIndex is not
                    // greater than itself.
                    if (moduleGroups[j].DataGroupInCabinet == currentGroup && moduleGroups[j].ConnectIndex > connectIndex)
                    {
                        bool updatePoint = false;
                        if (updateDataGroupPairArr != null)
                        {
                            for (int k = 0; k < updateDataGroupPairArr.Length; k++)
                            {
                                if (updateDataGroupPairArr[k].DataGroup == moduleGroups[j].DataGroupInModule)
                                {
                                    updatePoint = true;  // 相等则使用，反之则忽略
                                    break;
                                }
                            }
                        }

                        if (updatePoint)
                        {
                            totalPoint += modules[i].TotalPointInTable;
                        }
                    }
                }
            }

            return totalPoint;
        }

        private static int GetModuleTotalPointNumCached(int currentGroup, ModuleInfo module, CabinetConstructionInfo constructionInfo, Dictionary<ModuleInfo, int> totalPointCache)
        {
            // The cache is keyed by module only, so it must be cleared whenever currentGroup
            // changes, as both update loops do for each cabinet group.
            if (totalPointCache != null && totalPointCache.TryGetValue(module, out var cachedTotalPoint))
            {
                return cachedTotalPoint;
            }

            var computedTotalPoint = GetModuleTotalPointNum(currentGroup, module, constructionInfo);
            // The null-conditional Add allows a missing cache. Add throws on a duplicate key,
            // which the lookup above prevents.
            totalPointCache?.Add(module, computedTotalPoint);
            return computedTotalPoint;
        }

        private static Dictionary<long, ModulePointInfo> BuildModulePointIndex(ModuleInfo moduleInfo)
        {
            // Keys each point by EncodePointKey. A null or empty point array gives an empty
            // lookup.
            ModulePointInfo[] points = moduleInfo.ModulePointInfos;
            Dictionary<long, ModulePointInfo> index = new Dictionary<long, ModulePointInfo>(points?.Length ?? 0);
            if (points == null || points.Length == 0)
            {
                return index;
            }

            for (int i = 0; i < points.Length; i++)
            {
                ModulePointInfo point = points[i];
                long key = EncodePointKey(point.DataGroupIndex, point.ScanIndex, point.PositionIndex);
                // A duplicate key keeps the first point. Points with out-of-range parts all share
                // key -1, and only the first of them is stored.
                if (!index.ContainsKey(key))
                {
                    index[key] = point;
                }
            }

            return index;
        }

        private static long EncodePointKey(int dataGroupIndex, int scanIndex, int positionIndex)
        {
            // Packs three 20-bit fields into a long: group in bits 40–59, scan in bits 20–39 and
            // position in bits 0–19. (1, 2, 3) gives 2^40 + 2×2^20 + 3 = 1099513724931.
            const int positionBits = 20;
            const int scanBits = 20;
            const int dataGroupBits = 20;

            int scanShift = positionBits;
            int dataGroupShift = positionBits + scanBits;

            long maxPosition = 1 << positionBits;
            long maxScan = 1 << scanBits;
            long maxDataGroup = 1 << dataGroupBits;

            // Any negative part, or a part of 2^20 or more, gives -1 instead of a key that could
            // collide with another point.
            if (positionIndex < 0 || scanIndex < 0 || dataGroupIndex < 0)
            {
                return -1;
            }

            if (positionIndex >= maxPosition || scanIndex >= maxScan || dataGroupIndex >= maxDataGroup)
            {
                return -1;
            }

            return ((long)dataGroupIndex << dataGroupShift) | ((long)scanIndex << scanShift) | positionIndex;
        }

        /// <summary>
        /// 获取箱子上一个数据组上实际的点数
        /// </summary>
        /// <param name="currentGroup"></param>
        /// <param name="constructionInfo"></param>
        /// <returns></returns>
        public static int GetOneGroupRealPoints(int currentGroup, CabinetConstructionInfo constructionInfo)
        {
            // Adds the module's TotalPointInTable once for each of its groups on currentGroup, so
            // a module with two groups on the same cabinet group counts twice. A null group array
            // passes the length test and throws in the foreach.
            if (constructionInfo == null || constructionInfo.ModuleInfos == null || constructionInfo.ModuleInfos.Length == 0)
            {
                return 0;
            }
            int totalPoint = 0;
            foreach (var module in constructionInfo.ModuleInfos)
            {
                if (module.ModuleGroupInfoArr?.Length == 0)
                {
                    continue;
                }

                foreach (var moduleGroup in module.ModuleGroupInfoArr)
                {
                    if (moduleGroup.DataGroupInCabinet != currentGroup)
                    {
                        continue;
                    }

                    totalPoint += module.TotalPointInTable;
                }
            }

            return totalPoint;
        }

        /// <summary>
        /// 反算某一普通模式的泵线信息
        /// 数据结构：组号1|连接值1|逻辑空线值1#组号2|连接值2|逻辑空线值2#\n
        /// </summary>
        /// <param name="pumpBytes">从控制器下发的泵线数据</param>
        /// <param name="constructionInfo">箱体反算数据</param>
        private static void OperateNormalModePumpLine(byte[] pumpBytes, CabinetConstructionInfo constructionInfo)
        {
            // Module 0's data direction applies to all modules, and ModuleInfos must be non-empty.
            ModuleDataDirectionType oneDirection = constructionInfo.ModuleInfos[0].DataDirectionType;

            // 先将泵线信息拿出来，好操作
            List<int> pumpGroupsLines = new List<int>();
            // Pump data is read as big-endian 16-bit line positions, so 0x01 0x20 gives 288. An
            // odd trailing byte is ignored.
            for (int i = 0; i < pumpBytes.Length / 2; i++)
            {
                pumpGroupsLines.Add((pumpBytes[2 * i] << 8) | pumpBytes[2 * i + 1]);
            }

            Dictionary<ModuleInfo, Tuple<int, int>> allModulePumpsInfo = new Dictionary<ModuleInfo, Tuple<int, int>>();
            // 遍历模组，将模组中的泵线信息筛选出来
            foreach (var oneModule in constructionInfo.ModuleInfos)
            {
                // Under Direction_X, each module counts the lines inside its row range (rows to
                // remove) and the lines above it (how far it moves up); otherwise columns are
                // used. With lines at 10 and 40, a module at Y 32 with 32 rows has one line inside
                // and one above, so it loses a row and moves up by one.
                if (oneDirection == ModuleDataDirectionType.Direction_X)
                {
                    var interval = pumpGroupsLines.FindAll(x => x >= oneModule.OffsetY && x <= (oneModule.OffsetY + oneModule.PixelRows - 1));
                    int shiftCount = pumpGroupsLines.FindAll(x => x < oneModule.OffsetY).Count;
                    allModulePumpsInfo.Add(oneModule, new Tuple<int, int>(interval.Count, shiftCount));
                }
                else
                {
                    var interval = pumpGroupsLines.FindAll(x => x >= oneModule.OffsetX && x <= (oneModule.OffsetX + oneModule.PixelCols - 1));
                    int shiftCount = pumpGroupsLines.FindAll(x => x < oneModule.OffsetX).Count;
                    allModulePumpsInfo.Add(oneModule, new Tuple<int, int>(interval.Count, shiftCount));
                }
            }

            MoveModules(allModulePumpsInfo, oneDirection, constructionInfo);
        }

        /// <summary>
        /// 反算高级泵模式下的泵线信息
        /// </summary>
        /// <param name="pumpBytes">从控制器下发的泵线数据</param>
        /// <param name="constructionInfo">箱体反算数据</param>
        private static void OperateAdvancedModePumpLine(byte[] pumpBytes, CabinetConstructionInfo constructionInfo)
        {
            // Module 0's direction again applies to all modules. Advanced mode matches lines to
            // individual module groups instead of to pixel ranges.
            ModuleDataDirectionType oneDirection = constructionInfo.ModuleInfos[0].DataDirectionType;

            List<Tuple<byte, byte, byte>> pumpGroupsLines = new List<Tuple<byte, byte, byte>>();
            // Entries are three bytes: cabinet group, zero-based connect index, and a line value.
            // Only the number of matching entries is used, not the value. Trailing bytes that do
            // not fill an entry are ignored.
            for (int i = 0; i < pumpBytes.Length / 3; i++)
            {
                pumpGroupsLines.Add(new Tuple<byte, byte, byte>(pumpBytes[3 * i], pumpBytes[3 * i + 1], pumpBytes[3 * i + 2]));
            }

            Dictionary<ModuleInfo, Tuple<int, int>> allModulePumpsInfo = new Dictionary<ModuleInfo, Tuple<int, int>>();
            // 遍历模组，将模组中的泵线信息筛选出来
            foreach (var one in constructionInfo.ModuleInfos)
            {
                var moduleGroups = one.ModuleGroupInfoArr;
                List<byte> allSortLineValues = new List<byte>();
                foreach (var oneGroupInfo in moduleGroups)
                {
                    // An entry matches a module group when the groups agree and the second byte
                    // plus one equals the group's ConnectIndex, so entry (3, 0, x) matches group 3
                    // with connect index 1.
                    var interval = pumpGroupsLines.FindAll(x => x.Item1 == oneGroupInfo.DataGroupInCabinet && (x.Item2 + 1) == oneGroupInfo.ConnectIndex)?.ToList();
                    if (interval != null && interval.Count > 0)
                    {
                        allSortLineValues.AddRange(interval.Select(x => x.Item3));
                    }
                }

                // The shift counts matching entries of earlier modules in the same column or row,
                // computed by GetMoudleMove.
                int shiftCount = GetMoudleMove(one, oneDirection, pumpGroupsLines, constructionInfo.ModuleInfos.ToList());
                allModulePumpsInfo.Add(one, new Tuple<int, int>(allSortLineValues.Count, shiftCount));
            }

            MoveModules(allModulePumpsInfo, oneDirection, constructionInfo);
        }

        private static int GetMoudleMove(ModuleInfo module, ModuleDataDirectionType dataDirectType, List<Tuple<byte, byte, byte>> pumpGroupsLines, List<ModuleInfo> moduleListInCabinet)
        {
            // Earlier modules are those in the same column with a smaller OffsetY under
            // Direction_X, or those in the same row with a smaller OffsetX otherwise. The result
            // is the number of pump entries matching any of their groups, or 0 when there are
            // none.
            List<ModuleGroupInfo> moduleGroups;
            int allMove;

            List<ModuleInfo> allPreModules;
            if (dataDirectType == ModuleDataDirectionType.Direction_X)
            {
                allPreModules = moduleListInCabinet.FindAll(w => w.OffsetX == module.OffsetX && w.OffsetY < module.OffsetY);
            }
            else
            {
                allPreModules = moduleListInCabinet.FindAll(w => w.OffsetY == module.OffsetY && w.OffsetX < module.OffsetX);
            }

            if (allPreModules == null || allPreModules.Count == 0)
            {
                return 0;
            }

            allMove = 0;
            moduleGroups = new List<ModuleGroupInfo>();
            allPreModules.ForEach(x => moduleGroups.AddRange(x.ModuleGroupInfoArr.ToList()));
            // FindAll never returns null, so each group adds its match count.
            moduleGroups.ForEach(w => {
                var allSortLineValues = pumpGroupsLines.FindAll(lineInfo => lineInfo.Item1 == w.DataGroupInCabinet && (lineInfo.Item2 + 1) == w.ConnectIndex)?.Count;
                allMove += allSortLineValues ?? 0;
            });

            return allMove;
        }

        /// <summary>
        /// 移动所有模组的位置，并且设置模组的泵线数量
        /// </summary>
        /// <param name="allModulePumpsInfo">模组泵线信息，如：主块数量与移动的量</param>
        /// <param name="directionType">模组的数据方向</param>
        /// <param name="constructionInfo">箱体反算</param>
        private static void MoveModules(Dictionary<ModuleInfo, Tuple<int, int>> allModulePumpsInfo, ModuleDataDirectionType directionType, CabinetConstructionInfo constructionInfo)
        {
            // Along the data direction, each module loses its removed lines from its size and
            // enclosing rectangle and moves back by its shift. Under Direction_X, a module with 32
            // rows, one removed line and a shift of one goes from Y 32 to 31 rows at Y 31.
            for (int i = 0; i < constructionInfo.ModuleInfos.Length; i++)
            {
                if (!allModulePumpsInfo.ContainsKey(constructionInfo.ModuleInfos[i]))
                {
                    continue;
                }

                int primaryNum = allModulePumpsInfo[constructionInfo.ModuleInfos[i]].Item1;
                int moveNum = allModulePumpsInfo[constructionInfo.ModuleInfos[i]].Item2;
                if (directionType == ModuleDataDirectionType.Direction_X)
                {
                    constructionInfo.ModuleInfos[i].PixelRows = constructionInfo.ModuleInfos[i].PixelRows - primaryNum;
                    constructionInfo.ModuleInfos[i].PixelRowOfEnclosingRectangle = constructionInfo.ModuleInfos[i].PixelRowOfEnclosingRectangle - primaryNum;
                    constructionInfo.ModuleInfos[i].OffsetY = constructionInfo.ModuleInfos[i].OffsetY - moveNum;
                }
                else
                {
                    constructionInfo.ModuleInfos[i].PixelCols = constructionInfo.ModuleInfos[i].PixelCols - primaryNum;
                    constructionInfo.ModuleInfos[i].PixelColsOfEnclosingRectangle = constructionInfo.ModuleInfos[i].PixelColsOfEnclosingRectangle - primaryNum;
                    constructionInfo.ModuleInfos[i].OffsetX = constructionInfo.ModuleInfos[i].OffsetX - moveNum;
                }
            }
        }

        /// <summary>
        /// Counts the module groups wired to currentGroup across all modules. This count N is what
        /// connect indices are flipped against (N - ConnectIndex). A null group array passes the
        /// length test and throws in the foreach.
        /// </summary>
        private static int GetOneGroupConnectNum(int currentGroup, CabinetConstructionInfo constructionInfo)
        {
            if (constructionInfo == null || constructionInfo.ModuleInfos == null)
            {
                return 0;
            }

            int connectNum = 0;
            foreach (ModuleInfo module in constructionInfo.ModuleInfos)
            {
                if (module.ModuleGroupInfoArr?.Length == 0)
                {
                    continue;
                }
                foreach (ModuleGroupInfo moduleGroup in module.ModuleGroupInfoArr)
                {
                    if (moduleGroup.DataGroupInCabinet != currentGroup)
                    {
                        continue;
                    }

                    connectNum++;
                }
            }

            return connectNum;
        }

        /// <summary>
        /// Counterpart over the irregular model, counting groupIndex values. It supplies the N used
        /// to undo the connect-index flip.
        /// </summary>
        private static int GetOneGroupConnectNum(int currentGroup, IrRegularCabinetProperty constructionInfo)
        {
            if (constructionInfo == null || constructionInfo.ModuleListInCabinet?.Count <= 0)
            {
                return 0;
            }

            int connectNum = 0;
            foreach (var module in constructionInfo.ModuleListInCabinet)
            {
                if (module.GroupInfoInCabinet?.Count <= 0)
                {
                    continue;
                }

                foreach (var moduleGroup in module.GroupInfoInCabinet)
                {
                    if (moduleGroup.groupIndex != currentGroup)
                    {
                        continue;
                    }

                    connectNum++;
                }
            }

            return connectNum;
        }

        /// <summary>
        /// 判断是否存在有灯板的走线为空
        /// </summary>
        /// <param name="constructionInfo"></param>
        /// <returns></returns>
        private static bool ExistModuleLineIsNull(CabinetConstructionInfo constructionInfo)
        {
            // Returns true, logging a warning, as soon as one module has only points with both X
            // and Y negative; an empty point array also counts. Returns false when every module
            // has at least one placed point.
            foreach (ModuleInfo module in constructionInfo.ModuleInfos)
            {
                int nullCount = module.ModulePointInfos.ToList().FindAll(item => item.X < 0 && item.Y < 0).Count;
                if (nullCount == module.ModulePointInfos.Length)
                {
                    LogHelper.WriteLog(new MsgInfo()
                    {
                        Caption = "CabinetConvertHelper=>ExistModuleLineIsNull",
                        Content = "反算出来箱体中灯板走线为空",
                        ErrLevel = ErrLevel.Warn
                    });
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A grid slot produced by GetAllGroupsInfo: the replacement group index and the slot's
        /// pixel offset. GroupSwapInfoOperate reads only GroupInCabinet.
        /// </summary>
        internal class OneGroupPositionInfo
        {
            public int GroupInCabinet
            {
                get;
                set;
            }

            public int OffSetX
            {
                get;
                set;
            }

            public int OffSetY
            {
                get;
                set;
            }
        }

        #region 接收卡读到的数据对象

        /// <summary>
        /// Holds raw blocks and decoded counts read back from a receiving card. This class reads
        /// Address200Data, ModulePointTable, ScanBDPointTable, GroupSwapInfoData,
        /// SoftWareSpaceData, ModuleScanSequence and the size, count, cascade, DExtendMode,
        /// DoorCount, IsLargePayLoad and ChipChannelCount members. The defaults are 16 channels,
        /// one door and large payload.
        /// </summary>
        public class RecviverCardReadParam
        {
            /// <summary>
            /// 02地址数据
            /// </summary>
            public byte[] Address200Data { get; set; }

            /// <summary>
            /// 0E地址数据
            /// </summary>
            public byte[] Address0E00Data { get; set; }

            /// <summary>
            /// 0F地址数据
            /// </summary>
            public byte[] LightPlankFlashData { get; set; }

            /// <summary>
            /// 点表数据
            /// </summary>
            public byte[] ModulePointTable { get; set; }

            /// <summary>
            /// 最终的扫描转移表（正规箱体此表不为空）
            /// </summary>
            public byte[] ScanBDPointTable { get; set; }

            /// <summary>
            /// 异形箱体所有数据
            /// </summary>
            public byte[] IrCabinetData { get; set; }

            /// <summary>
            /// 数据组置换数据
            /// </summary>
            public byte[] GroupSwapInfoData { get; set; }

            /// <summary>
            /// 芯片寄存器数据
            /// </summary>
            public byte[] ChipRegGoupsData { get; set; }

            /// <summary>
            /// 0X14地址芯片参数偏移数据
            /// </summary>
            public byte[] SoftWareSpaceData { get; set; }

            /// <summary>
            /// 箱体信息（Flash一次性读取）
            /// </summary>
            public byte[] CabinetInfomation { get; set; }

            /// <summary>
            /// 色域校正数据
            /// </summary>
            public byte[] ColorGamutData { get; set; }

            /// <summary>
			/// R精密灰度系数数据
			/// </summary>
			public byte[] RPreciseGrayCoefData { get; set; }

            /// <summary>
            /// G精密灰度系数数据
            /// </summary>
            public byte[] GPreciseGrayCoefData { get; set; }

            /// <summary>
            /// B精密灰度系数数据
            /// </summary>
            public byte[] BPreciseGrayCoefData { get; set; }

            /// <summary>
            /// R精密灰度系数补偿数据
            /// </summary>
            public byte[] RPreciseGrayCoefExtendData { get; set; }

            /// <summary>
            /// G精密灰度系数补偿数据
            /// </summary>
            public byte[] GPreciseGrayCoefExtendData { get; set; }

            /// <summary>
            /// B精密灰度系数补偿数据
            /// </summary>
            public byte[] BPreciseGrayCoefExtendData { get; set; }

            /// <summary>
            /// 灯光调节模块，幅度调节数据（幅度微调，GAMMA）
            /// </summary>
            public byte[] Magnitude { get; set; }

            /// <summary>
            /// 压缩系数数据
            /// </summary>
            public byte[] CoeffcientOfCompress { get; set; }

            /// <summary>
            /// 快速版温补数据
            /// </summary>
            public byte[] TempCalibrationNewData { get; set; }

            /// <summary>
            /// 快速版温补的短时间刷新除法数据
            /// </summary>
            public byte[] DivisionLutRAMNewData { get; set; }

            /// <summary>
            /// 获取源文件最终版本信息
            /// </summary>
            public byte AutoFreVerion { get; set; }

            /// <summary>
            /// 获取自动调频数据
            /// </summary>
            public byte[] ChipAutoAdjustRefreshData { get; set; }

            /// <summary>
            /// 获取自动调频补偿数据
            /// </summary>
            public byte[] ChipAutoAdjustRefreshGrayExtendData { get; set; }

            /// <summary>
            /// 点表总数
            /// </summary>
            public ushort TotalPointInTable { get; set; }

            /// <summary>
            /// 单扫描内点数，在点表中的一个扫描内的点数
            /// </summary>                                         
            public ushort PointNumPerDrive { get; set; }

            /// <summary>
            /// 实际物理数据组数量
            /// </summary>
            public ushort PhysicalDataGroupNum { get; set; }

            /// <summary>
            /// 逻辑数据组数量
            /// </summary>
            public ushort LogicalTotalDataGroupNum { get; set; }

            /// <summary>
            /// 扫描数
            /// </summary>
            public ushort ScanCount { get; set; }

            /// <summary>
            /// 芯片通道数
            /// </summary>
            public ushort ChipChannelCount { get; set; } = 16;

            public bool IsIrregular { get; set; }

            /// <summary>
            /// 模组列数
            /// </summary>
            public byte ModuelCols { get; set; }

            /// <summary>
            /// 模组行数
            /// </summary>
            public byte ModuelRows { get; set; }

            /// <summary>
            /// 箱体宽度
            /// </summary>
            public ushort CabinetWidth { get; set; }

            /// <summary>
            /// 箱体高度
            /// </summary>
            public ushort CabinetHeight { get; set; }

            /// <summary>
            /// 一个灯板内的数据组数
            /// </summary>
            public ushort GroupNumInModule { get; set; }

            /// <summary>
            /// 级联方向
            /// </summary>
            public ModuleCascadeDiretion ModuleCasDiretion { get; set; }

            /// <summary>
            /// 是否需要读取扫描板走线表
            /// </summary>
            public bool IsNeedReadScanBoardLineTable { get; set; }

            /// <summary>
            /// 驱动芯片类型
            /// </summary>
            public ushort DriverChipID { get; set; }

            /// <summary>
            /// 驱动芯片购买类型
            /// </summary>
            public byte DriverTypePro { get; set; }

            /// <summary>
            /// 驱动芯片过孔正反面
            /// </summary>
            public ChipManager.DirverChipVersion DriverChipVersion { get; set; }

            /// <summary>
            /// 模组译码芯片
            /// </summary>
            public byte DecodeType { get; set; }

            /// <summary>
            /// 模组译码芯片购买类型
            /// </summary>
            public byte DecodeTypePro { get; set; }

            /// <summary>
            /// 模组扫描译码方式
            /// </summary>
            public byte[] ModuleScanSequence { get; set; }

            /// <summary>
            /// 程序版本号信息
            /// </summary> 
            public byte[] ProgramVerData { get; set; }

            /// <summary>
            /// d扩展模式
            /// </summary>
            public ushort DExtendMode { get; set; }

            /// <summary>
            /// 对应的逻辑箱体中的箱体数量
            /// </summary>
            public int DoorCount { get; set; } = 1;

            /// <summary>
            /// 0x200+0x400地址数据
            /// </summary>
            public byte[] Address200Offset400Data { get; set; }

            /// <summary>
            /// 0x3720+0x1280地址数据
            /// </summary>
            public byte[] Address3720ffset1280Data { get; set; }

            /// <summary>
            /// 是否是大负载
            /// </summary>
            public bool IsLargePayLoad { get; set; } = true;

            /// <summary>
            /// PWM查找表
            /// </summary>
            public byte[] PWMLUT { get; set; }

            /// <summary>
            /// 偶帧PWM查找表
            /// </summary>
            public byte[] EvenPWMLUT { get; set; }

            /// <summary>
            /// 奇帧PWM查找表
            /// </summary>
            public byte[] OddPWMLUT { get; set; }

            /// <summary>
            /// R通道PAM查找表
            /// </summary>
            public byte[] PAMLUT_R { get; set; }

            /// <summary>
            /// G通道PAM查找表
            /// </summary>
            public byte[] PAMLUT_G { get; set; }

            /// <summary>
            /// B通道PAM查找表
            /// </summary>
            public byte[] PAMLUT_B { get; set; }

            /// <summary>
            /// PAM查找表
            /// </summary>
            public byte[] PAMLUT { get; set; }

            /// <summary>
            /// 备份0x5000模块加载出现擦屏的备份数据
            /// </summary>
            public byte[] BackupData { get; set; }

            /// <summary>
            /// 屏体驱动类型
            /// </summary>
            public ModuleScreenDriverType ModuleScreenDriverType { get; set; }

            /// <summary>
            /// 峰值矫正数据
            /// </summary>
            public byte[] PeakCaliGamma { get; set; }

            /// <summary>
            /// 频段拓展数据
            /// </summary>
            public byte[] FreqSpaceExtendMGCoef { get; set; }

            /// <summary>
            /// 获取LEDS层数据
            /// </summary>
            public byte[] LSChipPMData { get; set; }
        }

        #endregion
    }
}

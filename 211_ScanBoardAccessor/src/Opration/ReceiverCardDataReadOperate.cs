/*
 * Converts the screen-parameter data read back from a scan board into the in-memory ReceiverCard
 * model. ScanBoardParamFromBytes decodes fixed byte offsets of the parameter block into a
 * RecviverCardReadParam, and the other public methods take that object and update the card with
 * its cabinet layout, point tables, chip register groups, frequency version, chip calibration data
 * and matching program file. IrregularCabinetDataToReceiverCard stores the resolved cabinet in a
 * field that UpdateMoudlePointTableFromScanRunLine reads, so on one instance it has to run first.
 * The MBI5754B mode check in UpdateScanBoardChipAutoFreParam reads register groups that
 * UpdateScanBoardChipRegister fills. Chip-specific details come from the ChipManager singleton and
 * from chip objects created by ChipFactoryHelper.
 */
using ChipCommon.Enums;
using ChipCommon.Factory;
using ChipCommon.Helper;
using ChipCommon.Interfaces;
using Common.Log;
using Commom.Helper;
using Common.Params;
using Common.Public.Enums;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.Cabinet;
using Nova.DMLayer.Object.CabinetConstruction;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Object.RegValue;
using Nova.DMLayer.Object.ScanBoard;
using SyveTra.GigabitSystem.Common;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.UI.Wpf;
using Nova.SampleFrameWork.Utilities;
using ProgramInfo.Entity;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace ScanBoardAccessor.Opration
{
    public class ReceiverCardDataReadOperate : AbstractService<ReceiverCardDataReadOperate>
    {
        /// <summary>
        /// Cabinet description from the last IrregularCabinetDataToReceiverCard call on this
        /// instance; it stays null until that method runs and is read by
        /// UpdateMoudlePointTableFromScanRunLine.
        /// </summary>
        IrRegularCabinetProperty _lctIrIrRegularCabinet = null;

        /// <summary>
        /// 根据屏参的数据转换为全局绑定信息,如果你修改此方法，一定要确认什么不该修改，这是很关键的算法,千万不要疏忽算法的正确性和效率
        /// </summary>
        /// <param name="data">屏参二进制数据</param>
        public void ScanBoardParamFromBytes(byte[] data, ref Nova.DMLayer.Object.Cabinet.CabinetConvertHelper.RecviverCardReadParam cardReadParam)
        {
            // Blocks shorter than 512 bytes are ignored without any change, so a null
            // cardReadParam stays null in that case.
            if (data == null || data.Length < 512)
            {
                return;
            }
            if (cardReadParam == null)
            {
                cardReadParam = new Nova.DMLayer.Object.Cabinet.CabinetConvertHelper.RecviverCardReadParam();
            }
            cardReadParam.PhysicalDataGroupNum = data[27];
            cardReadParam.LogicalTotalDataGroupNum = data[34];
            // Two-byte values are little-endian: bytes 29 = 0x20 and 30 = 0x01 give 0x0120, that
            // is 288 points.
            cardReadParam.TotalPointInTable = (ushort)(data[30] << 8 | data[29]);
            cardReadParam.PointNumPerDrive = (ushort)(data[32] << 8 | data[31]);
            cardReadParam.ScanCount = data[13];
            // Copies the 33 bytes that start at offset 183.
            cardReadParam.GroupSwapInfoData=new byte[33];
            Array.Copy(data, 183, cardReadParam.GroupSwapInfoData, 0, cardReadParam.GroupSwapInfoData.Length);
            cardReadParam.IsIrregular = ((data[33] & 0x01) > 0);
            cardReadParam.ModuelCols = (data[21]);
            cardReadParam.ModuelRows = (data[22]);
            cardReadParam.CabinetWidth = (ushort)(data[24] << 8 | data[23]);
            cardReadParam.CabinetHeight = (ushort)(data[26] << 8 | data[25]);
            cardReadParam.GroupNumInModule = data[16];
            cardReadParam.AutoFreVerion = data[130];
            // A value of 255 in byte 12 marks an extended chip ID stored little-endian at bytes
            // 503 and 504 and offset by 255; for example 503 = 0x05 and 504 = 0x00 give 260.
            if (data[12] < 255)
            {
                cardReadParam.DriverChipID = data[12];
            }
            else
            {
                cardReadParam.DriverChipID = (ushort)(((data[504] << 8) | (data[503])) + 255);
            }
            // The low nibble of byte 103 is the driver chip variant and its high nibble is the
            // decode chip variant.
            cardReadParam.DriverTypePro = (byte)(data[103] & 0x0f);
            // ICND2165 with variant 2, and CFD555B with variant 2 below, are recorded as ICND1069
            // and CFD535A with the variant reset to 0, so chip lookups further down use the
            // replacement type.
            if ((ModuleChipType)cardReadParam.DriverChipID == ModuleChipType.Chip_ICND2165 && cardReadParam.DriverTypePro == 0x02)
            {
                cardReadParam.DriverChipID = (ushort)ModuleChipType.Chip_ICND1069.ChipCode;
                cardReadParam.DriverTypePro = 0;
            }
            if ((ModuleChipType)cardReadParam.DriverChipID == ModuleChipType.Chip_CFD555B && cardReadParam.DriverTypePro == 0x02)
            {
                cardReadParam.DriverChipID = (ushort)ModuleChipType.Chip_CFD535A.ChipCode;
                cardReadParam.DriverTypePro = 0;
            }
            cardReadParam.DecodeType = data[15];
            cardReadParam.DecodeTypePro = (byte)((data[103] & 0xf0) >> 4);
            var casDire = ((int)data[28]);
            // An undefined cascade value leaves ModuleCasDiretion as it was.
            if (Enum.IsDefined(typeof(ModuleCascadeDiretion), casDire))
            {
                cardReadParam.ModuleCasDiretion = (ModuleCascadeDiretion)Enum.Parse(typeof(ModuleCascadeDiretion), casDire.ToString());
            }
            // Bit 0 of byte 98 forces two doors; otherwise the high nibble of byte 33 decides: 1
            // gives 4, 2 gives 3 and any other value gives 1. For example 0x21 in byte 33 gives 3
            // doors and also sets IsIrregular through bit 0.
            if ((data[98] & 0x01) > 0)
            {
                cardReadParam.DoorCount = 2;
            }
            else
            {
                var flags = data[33] >> 4;
                if (flags == 1)
                {
                    cardReadParam.DoorCount = 4;
                }
                else if (flags == 2)
                {
                    cardReadParam.DoorCount = 3;
                }
                else
                {
                    cardReadParam.DoorCount = 1;
                }
            }
            // Nine bytes from offset 474.
            cardReadParam.Magnitude = new byte[9];
            Array.Copy(data, 474, cardReadParam.Magnitude, 0, cardReadParam.Magnitude.Length);
            // Either bit 0 or bit 4 of byte 251 marks a large payload.
            cardReadParam.IsLargePayLoad = ((data[251] & 0x01) == 0x01) || ((data[251] & 0x10) == 0x10);
            // The channel count is only set for chip types ChipManager knows; otherwise it keeps
            // its earlier value.
            var chipProperty = NormalSingleton<ChipManager>.Instance.GetChipBaseProp((ModuleChipType)cardReadParam.DriverChipID);
            if (chipProperty != null)
            {
                cardReadParam.ChipChannelCount = chipProperty.ChannelCnt;
            }
            cardReadParam.DExtendMode = data[36];
        }

        /// <summary>
        /// 不规则屏的异型数据转换
        /// </summary>
        public bool IrregularCabinetDataToReceiverCard(Nova.DMLayer.Object.Cabinet.CabinetConvertHelper.RecviverCardReadParam cardReadParam, ref Nova.DMLayer.Object.ScanBoard.ReceiverCard receiverCard)
        {
            // Irregular cabinet data that parses successfully is used as it is and asks for the
            // scan board line table to be read; missing or unparsable data falls back to a
            // description built from the regular parameters, with no line table read.
            var bytes = cardReadParam.IrCabinetData;
            if (bytes != null && bytes.Length > 0)
            {
                IrRegularCabinetProperty lctIrProp;
                if (CustomTransform.LoadIrCabinetPropFromData(bytes, out lctIrProp))
                {
                    this._lctIrIrRegularCabinet = lctIrProp;
                    cardReadParam.IsNeedReadScanBoardLineTable = true;
                }
                else
                {
                    this._lctIrIrRegularCabinet = CabinetConvertHelper.LCTRegularCabinetToIrRegular(cardReadParam);
                    cardReadParam.IsNeedReadScanBoardLineTable = false;
                }
            }
            else
            {
                this._lctIrIrRegularCabinet = CabinetConvertHelper.LCTRegularCabinetToIrRegular(cardReadParam);
                cardReadParam.IsNeedReadScanBoardLineTable = false;
            }
            // A null result returns false before the card is touched, but the field still holds
            // that null.
            if (_lctIrIrRegularCabinet == null)
            {
                return false;
            }

            // The card's construction info object is handed over through a local variable; the
            // conversion works on that object.
            var sooure = receiverCard.ConstData.CabinetConstructionInfo;
            return CabinetConvertHelper.LCTIrRegularCabinetToCabinet(_lctIrIrRegularCabinet, ref sooure);



        }

        /// <summary>
        /// 更新扫描系数配置信息
        /// </summary>
        public void UpdateMoudlePointTableFromScanRunLine(Nova.DMLayer.Object.Cabinet.CabinetConvertHelper.RecviverCardReadParam cardReadParam, Nova.DMLayer.Object.CabinetConstruction.CabinetConstructionInfo constructionInfo)
        {
            // Pump line information from the stored cabinet is applied before the point table is
            // rebuilt from the scan run lines.
            CabinetConvertHelper.OperatePumpLinesInfo(this._lctIrIrRegularCabinet, constructionInfo);
            CabinetConvertHelper.UpdateMoudlePointTableFromScanRunLine(cardReadParam, constructionInfo);
        }

        /// <summary>
        /// 将扫描板中的芯片寄存器转换芯片寄存器信息
        /// </summary>
        public void UpdateScanBoardChipRegister(Nova.DMLayer.Object.Cabinet.CabinetConvertHelper.RecviverCardReadParam cardReadParam, Nova.DMLayer.Object.ScanBoard.ReceiverCard receiverCard)
        {
            // The MBI5850 uses its own register layout; every other chip is split into fixed-size
            // groups.
            if ((ModuleChipType)receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == ModuleChipType.Chip_MBI5850)
            {
                ConvertChipMBI5850RegisterData(cardReadParam, receiverCard);
            }
            else
            {
                var chipProp = NormalSingleton<ChipManager>.Instance.GetChipBaseProp((ModuleChipType)receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType);
                // Group size comes from the chip's properties and falls back to 8 bytes when the
                // chip is unknown or reports zero.
                int oneCount = 8;
                if (chipProp != null && chipProp.OneGroupRegisterBytes > 0)
                {
                    oneCount = chipProp.OneGroupRegisterBytes;
                }
                // Integer division drops a trailing partial group: 52 bytes with 8-byte groups
                // give 6 groups and the last 4 bytes are ignored.
                receiverCard.ConstData.ChipRegisterGroups = new RegValueGroup[(cardReadParam.ChipRegGoupsData.Length) / oneCount];
                for (int i = 0; i < receiverCard.ConstData.ChipRegisterGroups.Length; i++)
                {
                    var gp = new RegValueGroup();
                    // Each channel is a little-endian 16-bit value; with groups other than 8 bytes
                    // VRed keeps its default.
                    gp.Red = (uint)cardReadParam.ChipRegGoupsData[i * oneCount + 1] << 8 | cardReadParam.ChipRegGoupsData[i * oneCount + 0];
                    gp.Green = (uint)cardReadParam.ChipRegGoupsData[i * oneCount + 3] << 8 | cardReadParam.ChipRegGoupsData[i * oneCount + 2];
                    gp.Blue = (uint)cardReadParam.ChipRegGoupsData[i * oneCount + 5] << 8 | cardReadParam.ChipRegGoupsData[i * oneCount + 4];
                    if (oneCount == 8)
                    {
                        gp.VRed = (uint)cardReadParam.ChipRegGoupsData[i * oneCount + 7] << 8 | cardReadParam.ChipRegGoupsData[i * oneCount + 6];
                    }
                    receiverCard.ConstData.ChipRegisterGroups[i] = gp;
                }
            }
        }

        /// <summary>
        /// 更新芯片自动校正系数和屏参
        /// </summary>
        public bool UpdateScanBoardChipAutoFreParam(Nova.DMLayer.Object.Cabinet.CabinetConvertHelper.RecviverCardReadParam cardReadParam, Nova.DMLayer.Object.ScanBoard.ReceiverCard receiverCard)
        {
            // Returns false for missing inputs or an empty module list, before any card field
            // changes.
            if (cardReadParam == null || receiverCard == null || receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos?.Length == 0)
            {
                return false;
            }

            // Version byte 1 maps to FreVersion1, 3 maps to FreVersion2 and any other value to
            // Normal.
            if (cardReadParam.AutoFreVerion == 1)
            {
                receiverCard.FreqVersion = FreVerionEnum.FreVersion1;
            }
            else if (cardReadParam.AutoFreVerion == 3)
            {
                receiverCard.FreqVersion = FreVerionEnum.FreVersion2;
            }
            else
            {
                receiverCard.FreqVersion = FreVerionEnum.Normal;
            }

            //芯片类型转换
            try
            {
                // Both are cleared before the chip object is created; after creation the code
                // reads ChipList[0] as that chip.
                receiverCard.Chip = null;
                receiverCard.ChipList = null;

                //驱动芯片
                var chip = (ModuleChipType)receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType;
                //译码芯片
                var decode = receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DecodeChipType;

                // The flag stays true only during the conversion and is reset to false on every
                // exit after this point, including the exception path.
                CommonConstValue.Instance.IsReadParamFromScan = true;

                if ((ModuleChipType)receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == ModuleChipType.Chip_MBI5754B)
                {
                    // Bits 8 and 9 of the red value of register group 4 select the mode: a red
                    // value of 0x0200 gives 2 and so Visual. This needs at least five register
                    // groups on the card.
                    if (((receiverCard.ConstData.ChipRegisterGroups[4].Red >> 8) & 0x3) == 0x02)
                    {
                        receiverCard.ChipModlEnum = ChipMode.Visual;
                    }
                    else
                    {
                        receiverCard.ChipModlEnum = ChipMode.Normal;
                    }
                }

                // An unsupported frequency version is replaced by the latest one the chip
                // supports.
                if (!ChipFactoryHelper.IsSupportFreVersion(chip, receiverCard.FreqVersion.Value))
                {
                    receiverCard.FreqVersion = ChipFactoryHelper.GetLastFrequencyVersion(chip);
                }

                bool isCur = false;
                // The created control is discarded; only isCur decides whether conversion goes on,
                // and false returns false.
                ChipFactoryHelper.CreateUserControl(chip, decode.ToString(), TransferState.NotTransferFormat, out isCur);
                if (isCur)
                {
                    // Chips that can decode their own scan board data do so; older chips go
                    // through the generic conversion below.
                    if (receiverCard.ChipList[0] is IConvertChipReadDataFromScanBoard)
                    {
                        ((IConvertChipReadDataFromScanBoard)receiverCard.ChipList[0]).AnalysisChipRelatedData(cardReadParam, ref receiverCard);
                    }
                    else
                    {
                        #region 对于老芯片的转换
                        // Any existing precise grayscale modes are cleared, so the card ends up
                        // with at most the single Mode1 entry built here.
                        if (receiverCard.MutiModeCalibrationInfo == null)
                        {
                            receiverCard.MutiModeCalibrationInfo = new MutiModeCalibrationInfo();
                        }

                        if (receiverCard.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList == null)
                        {
                            receiverCard.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList = new List<OneMutiModePreciseGrayscaleCoef>();
                        }
                        receiverCard.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.Clear();
                        //默认将参数放到Mode1里面
                        List<PreciseGrayscaleCoef> tmpList = new List<PreciseGrayscaleCoef>();
                        // Coefficients are converted against the chip's first frequency default.
                        var coef = ReadScanBoardParamHelper.ConvertImageEngineData(((IChipCommon)receiverCard.ChipList[0]).FrequencyDefaults[0],
                            cardReadParam.RPreciseGrayCoefData, cardReadParam.GPreciseGrayCoefData,
                            cardReadParam.BPreciseGrayCoefData, cardReadParam.Magnitude, cardReadParam.ColorGamutData);
                        if (coef != null)
                        {
                            tmpList.Add(coef);
                        }
                        if (tmpList.Count > 0)
                        {
                            OneMutiModePreciseGrayscaleCoef item = new OneMutiModePreciseGrayscaleCoef();
                            item.ModeName = "Mode1";
                            item.PreciseGrayscaleCoefsList = tmpList;
                            receiverCard.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.Add(item);
                        }
                        #endregion
                    }

                    // Decode chips attached to the driver chip also read their data from the same
                    // read parameters.
                    var chipOne = (IChipCommon)receiverCard.ChipList[0];

                    //兼容原来的数据
                    if (chipOne.CodeChipList != null && chipOne.CodeChipList.Count > 0)
                    {
                        for (int i = 0; i < chipOne.CodeChipList.Count; i++)
                        {
                            if (chipOne.CodeChipList[i] is IDecodeChipCommon)
                            {
                                if (chipOne.CodeChipList[i] is IConvertChipReadDataFromScanBoard)
                                {
                                    ((IConvertChipReadDataFromScanBoard)chipOne.CodeChipList[i]).AnalysisChipRelatedData(cardReadParam, ref receiverCard);
                                }
                            }
                        }
                    }
                    //分组扩展
                    if (receiverCard.ChipList[0] is IChipBPExtendCommunication && ConstFunctionList.Instance.IsBPDataGroupExtend)
                    {
                        ((IChipBPExtendCommunication)receiverCard.ChipList[0]).AnalysisDataGroupExtendData(cardReadParam, receiverCard);
                    }

                    // Image engine data is applied after all chip-specific conversion.
                    ReadScanBoardParamHelper.ConvertImageEngineInfoToReceiverCard(cardReadParam, receiverCard);

                    // The chip object is replaced by its JSON text, so any use of ChipList[0] as a
                    // chip object has to come before this line.
                    receiverCard.ChipList[0] = JsonHelper.ToJson(receiverCard.ChipList[0], false);

                    CommonConstValue.Instance.IsReadParamFromScan = false;
                    return true;
                }
                else
                {
                    CommonConstValue.Instance.IsReadParamFromScan = false;

                    return false;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);

                CommonConstValue.Instance.IsReadParamFromScan = false;
                return false;
            }

        }

        /// <summary>
        /// 更新程序版本信息到屏体信息
        /// </summary>
        public void UpdateProgramVersionInfoToReceiverCard(Nova.DMLayer.Object.Cabinet.CabinetConvertHelper.RecviverCardReadParam cardReadParam, Nova.DMLayer.Object.ScanBoard.ReceiverCard receiverCard)
        {
            // Returns without change when there is no version data or no card.
            if (cardReadParam == null || cardReadParam.ProgramVerData == null || cardReadParam.ProgramVerData.Length == 0 || receiverCard == null)
            {
                return;
            }

            var data = cardReadParam.ProgramVerData;

            // Module ID is bytes 0 and 1 little-endian as four uppercase hex digits: byte 0 = 0x34
            // and byte 1 = 0x12 give "1234".
            var modleID = (((((data[1] << 8)) | data[0])).ToString("X4"));
            byte[] bVerdata = new byte[] { data[6], data[7], data[8], data[9] };
            // Version text comes from bytes 6 to 9.
            var sVer = BytesToString(bVerdata);

            List<ProgramFile> scanFileList = PDLayer.LibManage.ScanProvider.Operation.GetInstance().fileOp.ScanFiles;


            // The program stays null when no scan file matches both the version and the module ID.
            receiverCard.Program = null;
            for (int i = 0; i < scanFileList.Count; i++)
            {
                // This trims leading and trailing V or v from each entry's Version in the shared
                // scan file list itself, so the stored list is changed too.
                scanFileList[i].Version = scanFileList[i].Version.Trim('V', 'v');
                if (scanFileList[i].Version.Equals(sVer) && modleID.Equals(scanFileList[i].IniInfo.basicInfo.ModuleID))
                {
                    receiverCard.Program = new Program();
                    receiverCard.Program.FileModel = scanFileList[i].FileModel;
                    receiverCard.Program.FileTypeStr = scanFileList[i].FileTypeStr;
                    // The INI information is cloned, so later changes on the card do not reach the
                    // file list entry.
                    receiverCard.Program.IniInfo = (ScanCardIni)scanFileList[i].IniInfo.CloneObject();
                    receiverCard.Program.Number = scanFileList[i].Number;
                    receiverCard.Program.ProgramFilePath = scanFileList[i].FilePath;
                    receiverCard.Program.ProgramIniFilePath = scanFileList[i].FileIniPath;
                    receiverCard.Program.ProgramName = scanFileList[i].FileName;
                    receiverCard.Program.PrograTime = scanFileList[i].ModifyTime;
                    receiverCard.Program.Version = scanFileList[i].Version;
                    receiverCard.Program.ProgramNameWithExtension = Path.GetFileName(scanFileList[i].FilePath);
                    // The first match wins.
                    break;
                }
            }
        }

        /// <summary>
        /// Formats the first four bytes as dotted hex, using one digit for values up to 0x0F; for
        /// example 01 0A 10 2F gives "1.A.10.2F". Fewer than four bytes give an empty string.
        /// </summary>
        private string BytesToString(byte[] bytesData)
        {
            if (bytesData == null || bytesData.Length < 4)
            {
                return "";
            }
            StringBuilder str = new StringBuilder();

            for (int i = 0; i < 4; i++)
            {
                if (bytesData[i] <= 0x0F)
                {
                    str.Append(bytesData[i].ToString("X1") + ".");
                    continue;
                }
                str.Append(bytesData[i].ToString("X2") + ".");
            }
            return str.ToString().TrimEnd('.');
        }

        /// <summary>
        /// 转换chip的驱动校正数据
        /// </summary>
        static void ConvertChipMBI5850RegisterData(Nova.DMLayer.Object.Cabinet.CabinetConvertHelper.RecviverCardReadParam cardReadParam, Nova.DMLayer.Object.ScanBoard.ReceiverCard receiverCard)
        {
            // Without register data the card's register groups are left unchanged.
            if (cardReadParam == null || cardReadParam.ChipRegGoupsData == null)
            {
                return;
            }

            // Eight slots are allocated before the length check, so data shorter than 48 bytes
            // leaves eight empty slots.
            receiverCard.ConstData.ChipRegisterGroups = new RegValueGroup[8];
            var data = cardReadParam.ChipRegGoupsData;
            if (data.Length < 48)
            {
                return;
            }
            //前面两组为ABMode的值
            for (int i = 0; i < 2; i++)
            {
                var gp = new RegValueGroup();
                // The first two groups take three little-endian values each from bytes 0 to 11.
                gp.Red = (uint)data[i * 6 + 1] << 8 | data[i * 6 + 0];
                gp.Green = (uint)data[i * 6 + 3] << 8 | data[i * 6 + 2];
                gp.Blue = (uint)data[i * 6 + 5] << 8 | data[i * 6 + 4];
                receiverCard.ConstData.ChipRegisterGroups[i] = gp;
            }

            //中间6组是RGB三组芯片寄存器
            for (int i = 0; i < 6; i++)
            {
                var gp = new RegValueGroup();
                // The next six groups take red from bytes 12 to 23, green from 24 to 35 and blue
                // from 36 to 47, two bytes per value.
                gp.Red = (uint)data[12 + i * 2 + 1] << 8 | data[12 + i * 2 + 0];
                gp.Green = (uint)data[24 + i * 2 + 1] << 8 | data[24 + i * 2 + 0];
                gp.Blue = (uint)data[36 + i * 2 + 1] << 8 | data[36 + i * 2 + 0];
                receiverCard.ConstData.ChipRegisterGroups[i + 2] = gp;
            }
            //独亮值
            receiverCard.ConstData.ICVLED = new uint[16];
            // Sixteen 32-bit values start at offset 48; only those whose four bytes lie fully
            // inside the data are filled, and the rest stay zero.
            for (int i = 0; i < 16; i++)
            {
                if (48 + i * 4 + 3 < data.Length)
                {
                    // The bytes are combined in the order 2, 3, 0, 1: 0x11 0x22 0x33 0x44 give
                    // 0x33441122.
                    receiverCard.ConstData.ICVLED[i] = (uint)data[48 + i * 4 + 2] << 24 | (uint)data[48 + i * 4 + 3] << 16 | (uint)data[48 + i * 4] << 8 | data[48 + i * 4 + 1];
                }
            }
        }
    }
}

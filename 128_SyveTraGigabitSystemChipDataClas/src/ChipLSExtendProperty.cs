/*
 * Moves LS chip parameters between an unmanaged SDK configuration and this object's properties.
 * ReadParamaters picks a parameter buffer: on first load, or when the cached PmData fails
 * PmDataIsValid, it parses a comma-separated hex text stream; otherwise it reuses PmData. It loads
 * that buffer into the SDK and then calls Initailize(true), which reads each parameter back into
 * properties. UpdateParamaters and UpdateParamaters900x go the other way, pushing property values
 * into the SDK, then rebuilding the gamma table and calling GetLS9935Data. The SDK's loaded
 * configuration and the PmData byte cache are the state these methods share.
 */
using System;
using System.Linq;
using System.IO;

using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Security;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS芯片额外参数数据类
    /// </summary>
    public partial class ChipLSExtendProperty : ChipBaseExtendPropey, ILSChipParamRegistor
    {
        /// <summary>
        /// Neither gray counter is read or written by any method shown here; both start at 1.
        /// </summary>
        private int curGrayIndex = 1;
        private int curGrayTotal = 1;

        private int _value3D;   //3D同步--9
        private int _doubleClk; //双时钟--10
        private int _brightMode = 0;//调光模式

        #region ILSChipParamRegistor 成员

        #region construct ChipLSExtendProperty

        /// <summary>
        /// 初始化芯片参数文件
        /// </summary>
        /// <param name="isTrue"></param>
        [SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe void Initailize(bool isTrue)
        {
            // Keeps the second part when the chip name splits into exactly two parts on '_', and
            // otherwise the first part: "A_B" gives "B", while "A" and "A_B_C" both give "A".
            // Later list lookups test this string.
            string chipNum = ChipTypeHelper.ChipName(this.ChipType).Split('_').Length == 2 ? ChipTypeHelper.ChipName(this.ChipType).Split('_')[1] : ChipTypeHelper.ChipName(this.ChipType).Split('_').First();
            // Set before the first SDK read so that every Get call below runs with card ID 0.
            SDK.SetControlCardID(0);  //默认为0
            GetFixValueSelf();

            GetFieldFrequence6619Self();
            GetSystemClock6619Self();
            GetShiftClockListSelf();
            GetShiftClockSelf();
            Get16To16VersionListSelf();
            Get16To16VersionSelf();
            GetBrightUtilization6619Self();
            // ReadParamaters always passes true, so the refresh-rate, high-number and star
            // refresh-rate lists are read on every load through it.
            if (isTrue)
            {
                GetRefreshRateList6619Self();
                GetHighNumberListSelf();
                GetStarRefreshRateListSelf();
            }

            GetControlInforSelf();

            // Chips whose code is in _needSetICNumChipList are configured by IC number and not by
            // shift length; UpdateParamaters makes the same choice when writing back.
            if (this._needSetICNumChipList.Contains(this.ChipType.ChipCode))
            {
                GetICNumber();
            }
            else
            {
                GetShiftLen6619Self();
            }

            GetScanNum6619Self();
            GetGammaStart6619Self();
            GetGammaMax6619Self();
            GetGammaStep6619Self();
            double gammaValue;
            // The SDK returns gamma as a double through a pointer, and it is narrowed to float for
            // GammaValue.
            SDK.GetGammaPara(&gammaValue);
            this.GammaValue = (float)gammaValue;
            GetContrastness6619Self();
            // Chips listed in SDKRelation.SetBrightBFNew use the newer read; for the rest,
            // MaxBrightness comes straight from GetBrightBF. Both update methods write it back
            // through SetBrightBF.
            if (SDKRelation.SetBrightBFNew.Contains(chipNum))
            {
                GetBrightBFNewSelf();
            }
            else
            {
                int g;
                SDK.GetBrightBF(&g);
                this.MaxBrightness = g;
            }

            GetRGBSeq9929Self();
            GetErrorSelf();
            double compensateValue;
            SDK.GetDeltaK(&compensateValue);
            this.CompensateValue = compensateValue;
            int minWidth;
            SDK.GetMinPulse(&minWidth);
            this.MinWidth = minWidth;
            GetOEHiLevelSelf();
            GetOELoLevelSelf();
            GetClockPhase6619Self();
            GetColBankingWaitingTimeSelf();
            Get9930SetValueSelf();
            int DW;
            SDK.GetRowDownTime(&DW);
            this.RowShadow = DW;
            GetColBankingTimeSelf();
            int backRelease;
            SDK.GetColReleaseTime(&backRelease);
            this.ShadowThree = backRelease;
            GetPCBVersionSelf();
            int isLevelEnable;
            SDK.GetLevelEnable(&isLevelEnable);
            // Only a returned value of exactly 1 turns IsLineShadowOK on; any other value turns it
            // off. UpdateParamaters maps it back to 1 or 0.
            if (isLevelEnable == 1)
            {
                IsLineShadowOK = true;
            }
            else
            {
                IsLineShadowOK = false;
            }
            // The chip list decides which column-blanking read applies. UpdateParamaters chooses
            // its write path with literal chip names instead of this list.
            if (SDKRelation.SetColBlankingStatusNewChips.Contains(chipNum))
            {
                GetColBlankingStatusNewSelf();
            }
            else
            {
                GetColBlankingStatus6619Self();
            }
            Get32PortSelf();
            GetFirstLine9929Self();
            GetCurrent6619Self();
            GetHighFrequenceStatusSelf();
            Get9739ModeSelf();
            int passThroughMode;
            SDK.Get16to16Mode(&passThroughMode);
            this.PassThroughMode = passThroughMode;
            int redPresentGain, greenPresentGain, bluePresentGain;
            // Despite the local names, these three values fill the R, G and B data-phase
            // properties.
            SDK.GetDataPhase(&redPresentGain, &greenPresentGain, &bluePresentGain);
            this.RDataPhase = redPresentGain;
            this.GDataPhase = greenPresentGain;
            this.BDataPhase = bluePresentGain;
            GetMCupSelf();
            GetBlSelSelf();
            GetSelVdsSelf();
            GetIgesSelf();
            GetMPadSelf();
            GetRowBankingModeSelf();
            GetRowPullVoltageSelf();
            GetRowPullVoltageCutSelf();
            GetStartColorSelf();
            GetStartScanSelf();
            GetDutyRationSelf();
            GetRowModeSelf();
            FunGetBankPresetSelf();
            int rowBankVoltageRed;
            int rowBankVoltageGreen;
            int rowBankVoltageBlue;
            SDK.GetRowBankVoltage(&rowBankVoltageRed, &rowBankVoltageGreen, &rowBankVoltageBlue);
            this.RowBankVoltageRed = rowBankVoltageRed;
            this.RowBankVoltageGreen = rowBankVoltageGreen;
            this.RowBankVoltageBlue = rowBankVoltageBlue;

            GetBackModeSelf();
            GetRowPhaseSelf();
            GetRowJiangPingSelf();
            GetRowDutyRationSelf();
            GetRowOEDelaySelf();
            GetParaTableSelf();
            int isSimplyfy;
            SDK.GetJianMode(&isSimplyfy);
            this.IsSimplyfy = Convert.ToBoolean(isSimplyfy);
            GetTotalLineSelf();
            GetFlashIndexSelf();
            GetLeakageIndexSelf();
            GetGrayIndexSelf();
            Get3DParaSelf();
            GetOpenDetectionNewSelf();
            GetLowFirstLineSelf();
            GetLowPowerSelf();
            GetResistanceSelf();
            // isSimplyfy is reused as scratch output for the IC count and then the unit count
            // after its IsSimplyfy value has been stored.
            SDK.GetICNum9961(&isSimplyfy);
            UnitIcCount = isSimplyfy;
            SDK.GetUnitNum9961(&isSimplyfy);
            ConnnectUnitCount = isSimplyfy;
            // UnitIcCount sets the size of the pad array. When it is zero or negative, the pad
            // read is skipped and ICNumberOrder keeps its previous value.
            int length = UnitIcCount;
            if (length > 0)
            {
                int[] icNum = new int[length];
                fixed (int* numPtr = &icNum[0])
                {
                    // The array is pinned so that GetPadInfor9961 can fill length ints through a
                    // raw pointer.
                    SDK.GetPadInfor9961(numPtr, length);
                }
                // Cleared before appending so that a repeated Initailize does not add to an older
                // string.
                ICNumberOrder = string.Empty;
                for (int i = 0; i < length; i++)
                {
                    // Each entry is written as two digits, so the pads {3, 12} build "0312".
                    // UpdateParamaters parses this string back in pairs.
                    ICNumberOrder += icNum[i].ToString("00");
                }
            }
            GetPreCurrentSelf();
            GetShowFlicker();
            GetErrorBegin9929Self();
            GetTakePicturesOptimization();
            GetTimeDivisionOpen();
            // Reads parameter groups 0 through 13 in ascending order. UpdateParamaters writes back
            // only group 5.
            GetParamByIndex(0);
            GetParamByIndex(1);
            GetParamByIndex(2);
            GetParamByIndex(3);
            GetParamByIndex(4);
            GetParamByIndex(5);
            GetParamByIndex(6);
            GetParamByIndex(7);
            GetParamByIndex(8);
            GetParamByIndex(9);
            GetParamByIndex(10);
            GetParamByIndex(11);
            GetParamByIndex(12);
            GetParamByIndex(13);                       
            GetLowGrayColorCompensation();  //读取低灰值补偿                                              
            GetOutCon();
            GetCorrectionDispersion();    //iC Uniformity Correction 值分散补偿
            // Reads gray-related groups 0, 1 and 2.
            GetParamAboutGray(0);
            GetParamAboutGray(1);
            GetParamAboutGray(2);
            GetColumnClampSwitch();
            GetColumnBlankingMode();
            GetLineBlankingPotential();
            // Chip code 348 is the only one that skips the per-line count read.
            if (ChipType.ChipCode != 348)
            {
                GetICNumPerLine();       //读取每行灯数
            }
            GetPowerOnTime();       //Get the power-on time              
            GetPowerOnCycle();      //Get the power-on cycle                
            // Send mode is read only for chips listed in SDKRelation.SetSendMode.
            if (SDKRelation.SetSendMode.Contains(chipNum))
            {
                GetSendMode();  //Get the send mode
            }

            GetDryJoint();
            GetNoSkipPointsSwitch();
        }

        /// <summary>
        /// 更新呼吸灯控制器参数文件
        /// </summary>
        /// <param name="isTrue"></param>
        [SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public virtual void UpdateParamaters900x(bool isTrue)
        {
            // Card 0 is selected before any write so that the values below reach that card. The
            // isTrue argument is not read in this method.
            SDK.SetControlCardID(0);  //默认为0
            SDK.SetShiftClock6619(this.ShiftClock);
            SDK.SetFieldFrequence6619(this.FriedFreuquance);
            SDK.SetSystemClock6619(this.SystemClock);
            SDK.SetGammaStart6619(this.GammaStartValue);
            SDK.SetGammaStep6619(this.GammaShift);
            SDK.SetBrightBF(this.MaxBrightness);
            SDK.SetClockPhase6619(this.ClockPhase);
            SDK.SetCurrent6619(this.CurrentRed, this.CurrentGreen, this.CurrentBlue);
            SDK.SetPreCurrent(this.RedPresentGain, this.GreenPresentGain, this.BluePresentGain);
            SDK.SetDataPhase(this.RDataPhase, this.GDataPhase, this.BDataPhase);
            // Gear current, coupling optimization and voltage clamp go through this class's own
            // setters, not direct SDK calls, and are read back after the gamma table is built.
            SetGearCurrent(this.GearCurrent);
            Set9001Hbit(this.CouplingOptimization);
            SetCutVol(this.VoltageClamp, this.VoltageClampEn);
            SDK.SetLowPower(this.IsLowPower ? 1 : 0);
            this.SetICNumber(this.ICNumber);
            // PassThroughMode is passed as a bool: a value of 1 turns it on, and anything else
            // turns it off.
            this.UpdateSet16to16Mode(this.PassThroughMode == 1);
            SDK.SetSelVds(this.CurrentThresholdVoltateOne, this.CurrentThresholdVoltateTwo, this.CurrentThresholdVoltateThree);
            SDK.SetMPad(this.ModePinControlOne, this.ModePinControlTwo, this.ModePinControlThree);
            SDK.SetDeltaK(this.CompensateValue);
            SetCorrectionState(CorrectionState); //方案二设置开关
            SetJianMode(this.IsSimplyfy);
            this.SetDryJoint(this.DryJointEn, this.DryJointLevel);

            this.SetNoSkipPointsSwitch(NoSkipPointsSwitch);
            // The fourth argument scales GammaMaxValue by MaxBrightness as a percentage, and the
            // cast truncates: a maximum of 4095 at brightness 50 gives 2047.5, which becomes 2047.
            GetGamaTable(this.GammaValue, this.GammaStartValue, this.GammaShift, (int)(this.GammaMaxValue * this.MaxBrightness / 100f)); //设置Gamma表
            this.GetLS9935Data();   
            this.GetGearCurrent();
            this.GetCutVol();
            Get9001Hbit();
            // SetPMDMData is an empty virtual in this class, so it does something only when a
            // derived type overrides it.
            SetPMDMData();
        }

        /// <summary>
        /// 更新普通控制卡参数文件
        /// </summary>
        /// <param name="isTrue"></param>
        [SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public virtual unsafe void UpdateParamaters(bool isTrue)
        {
            if (this != null)
            {
                string chipNum = "";
                // Codes above 255 use the full chip name. Lower codes use the text after the first
                // underscore, so their names must contain '_' or indexing [1] throws.
                if (ChipType > (ChipType)255)
                {
                    chipNum = ChipTypeHelper.ChipName(ChipType);
                }
                else
                {
                    chipNum = ChipTypeHelper.ChipName(ChipType).Split('_')[1];
                }
                SDK.SetControlCardID(0); //默认为0
                SDK.SetFieldFrequence6619(this.FriedFreuquance);
                SDK.SetSystemClock6619(this.SystemClock);
                SDK.SetShiftClock6619(this.ShiftClock);

                // Mirrors the choice in Initailize: listed chips write ICNumber, and the rest
                // write a shift length.
                if (this._needSetICNumChipList.Contains(this.ChipType.ChipCode))
                {
                    this.SetICNumber(this.ICNumber);
                }
                else
                {
                    //iC数量和ICNumber保持一致
                    if (ShiftLenth % ChannelNum != 0)
                    {
                        // Rounds ShiftLenth up to the next multiple of ChannelNum and stores it
                        // back, so the property matches what is sent: 50 with 16 channels becomes
                        // (3 + 1) * 16 = 64. ChannelNum must be non-zero for the modulo above.
                        ShiftLenth = (ShiftLenth / ChannelNum + 1) * ChannelNum;
                    }
                    SDK.SetShiftLen6619(this.ShiftLenth);
                }
                // Reads start-scan values from the SDK partway through the write sequence;
                // SetStartScan later sends the StartScan properties.
                this.GetStartScanSelf();
                SDK.SetGammaStart6619(this.GammaStartValue);
                SDK.SetGammaStep6619(this.GammaShift);
                SDK.SetBrightBF(this.MaxBrightness);
                SDK.SetClockPhase6619(this.ClockPhase);
                SDK.SetColBankingWaitingTime(this.ShadowZone);
                SDK.SetRowDownTime(this.RowShadow);
                // The column banking time is written from LineCharge, not from a property named
                // after the SDK call.
                SDK.SetColBankingTime(LineCharge);
                SDK.SetColReleaseTime(this.ShadowThree);
                SDK.SetErrorBegin9929(this.ErrorBegin);
                SDK.SetFirstLine9929(this.FirstLineRed, this.FirstLineGreen, this.FirstLineBlue);
                SDK.SetCurrent6619(this.CurrentRed, this.CurrentGreen, this.CurrentBlue);
                SDK.SetPreCurrent(this.RedPresentGain, this.GreenPresentGain, this.BluePresentGain);
                SDK.SetDataPhase(this.RDataPhase, this.GDataPhase, this.BDataPhase);
                SDK.SetLowFirstLine(this.RedLowGrayFirstLine, this.GreenLowGrayFirstLine, this.BlueLowGrayFirstLine);
                SDK.Set9936BSVBL(1, this.NoColUpVoltateR, this.NoColUpVoltateG, this.NoColUpVoltateB);
                //行OE噪音消除开关
                SDK.SetRowOEPara(this.LineNoiseCheck ? 1 : 0, this.LineNoiseNum, this.LineNoiseLab);
                // Starts at 0 so that a switched-off row-cut switch sends 0.
                int isLevelEnable = 0;

                //行切块开关为关时，isLevelEnable取值0，行切块开关为开时，isLevelEnable取值1
                if (IsLineShadowOK)
                {
                    isLevelEnable = 1;
                }
                SDK.SetLevelEnable(isLevelEnable);
                //TB、DB设置行切块模式需要使用新的SDK方法
                if ("LS9928/LS9931".Contains(chipNum))
                {
                    SDK.SetColBlankingStatusNew(this.SelectRowSwitch, this.SelectRowSwitchG, this.SelectRowSwitchB);
                }
                else if ("LS6850".Contains(chipNum))
                {
                    // LS6850 uses the same new call, but feeds it the three column-blanking-mode
                    // properties.
                    SDK.SetColBlankingStatusNew(this.ColumnBlankingModeOne, this.ColumnBlankingModeTwo, this.ColumnBlankingModeThree);
                }
                else
                {
                    // All other chips send only SelectRowSwitch through the older single-value
                    // call.
                    SDK.SetColBlankingStatus6619(this.SelectRowSwitch);
                }
                SDK.Set32Port(this.Select32Port);
                SDK.SetHighFrequenceStatus(this.HighFrequenceStatus);
                SDK.Set9739Mode(this.Mode9739);
                // These three values are read from the SDK at this point in the sequence, not
                // written.
                this.GetOELoLevelSelf();
                this.GetOEHiLevelSelf();
                this.GetMinPulseSelf();
                SDK.SetMCup(this.ColEliminateUpPointOne, this.ColEliminateUpPointTwo, this.ColEliminateUpPointThree);
                SDK.SetBlSel(this.ColUpVoltageOne, this.ColUpVoltageTwo, this.ColUpVoltageThree);
                SDK.SetSelVds(this.CurrentThresholdVoltateOne, this.CurrentThresholdVoltateTwo, this.CurrentThresholdVoltateThree);
                SDK.SetIges(this.ColUpDriveOne, this.ColUpDriveTwo, this.ColUpDriveThree);
                SDK.SetMPad(this.ModePinControlOne, this.ModePinControlTwo, this.ModePinControlThree);
                SDK.SetRowBankingMode(this.RowEliminateModeOne, this.RowEliminateModeTwo, this.RowEliminateModeThree);
                SDK.SetRowBankVoltage(this.RowBankVoltageRed, this.RowBankVoltageGreen, this.RowBankVoltageBlue);
                SDK.SetRowPullVoltage(this.RowDownVoltagePointOne, this.RowDownVoltagePointTwo, this.RowDownVoltagePointThree);
                SDK.SetRowPullVoltageCut(this.RowDownVoltageClampPointOne, this.RowDownVoltageClampPointTwo, this.RowDownVoltageClampPointThree);
                SDK.SetStartColor(this.StartColorOne, this.StartColorTwo, this.StartColorThree, this.StartColorFour);
                SDK.SetStartScan(this.StartScanOne, this.StartScanTwo, this.StartScanThree, this.StartScanFour);
                SDK.SetDutyRation(this.DutyRation);
                SDK.SetRowMode(this.RowMergeMode);
                SDK.SetBackMode(this.BackMode);
                SDK.SetRowPhase(this.LineClockPhase);
                this.SetShowFlicker(this.Flicker);
                SDK.SetRowJiangPing(this.RowJiangPing);
                SDK.SetRowDutyRation(this.LineDutyCycle);
                SDK.SetRowOEDelay(this.LineOutPutDalay);
                SDK.SetTotalLine(this.TotalNumber);
                SDK.SetICNum9961(this.UnitIcCount);
                SDK.SetUnitNum9961(this.ConnnectUnitCount);
                // Rebuilds the pad array from ICNumberOrder, which must hold at least 2 *
                // UnitIcCount digit characters.
                int length = this.UnitIcCount;
                if (length > 0)
                {
                    int[] icNum = new int[length];
                    for (int j = 0; j < length; j++)
                    {
                        // Subtracting 48 turns a digit character into its value, and each pair is
                        // tens then units: "0312" gives 0*10+3 = 3 and 1*10+2 = 12. This reverses
                        // the two-digit formatting in Initailize.
                        icNum[j] = this.ICNumberOrder[2 * j + 1] - 48 + (this.ICNumberOrder[2 * j] - 48) * 10;
                    }
                    // The array is pinned so that the SDK can read it through a pointer of the
                    // given length.
                    fixed (int* numPtr = &icNum[0])
                    {
                        SDK.SetPadInfor9961(numPtr, length);
                    }
                }
                // Only parameter group 5 is written back, using the three SlowOpen2 values.
                SetParamByIndex(5, this.SlowOpen2One, this.SlowOpen2Two, this.SlowOpen2Three);
                SDK.SetResistance(this.RedResistance, this.GreenResistance, this.BlueResistance);

                SetNewPcbVersion(this.IsNewPcbVersion);

                // The PMDM hook runs before delta-K and pass-through mode are sent.
                this.SetPMDMData();
                SDK.SetDeltaK(this.CompensateValue);
                SDK.Set16to16Mode(this.PassThroughMode);

                this.SetPowerOnTime(this.PowerOnTimeA, this.PowerOnTimeB, this.PowerOnTimeC);   //设置上电时间
                this.SetPowerOnCycle(this.PowerOnCycle);    //Set the power-on cycle                
                this.SetDryJoint(this.DryJointEn, this.DryJointLevel);

                // Builds the gamma table with the same brightness-scaled maximum as
                // UpdateParamaters900x, then refreshes the 9935 data.
                this.GetGamaTable(this.GammaValue, this.GammaStartValue, this.GammaShift, (int)(this.GammaMaxValue * this.MaxBrightness / 100f)); //设置Gamma表
                this.GetLS9935Data();   //获取参数
            }
        }



        /// <summary>
        /// 芯片类型相关的PMDM下发
        /// </summary>
        public virtual void SetPMDMData()
        { }

        /// <summary>
        /// 检查PMDM文件数据是否有效
        /// </summary>
        /// <param name="pmData"></param>
        /// <returns></returns>
        public virtual bool PmDataIsValid(byte[] pmData)
        {
            // A null buffer, or one shorter than DataLength * 2 bytes (two bytes per 16-bit
            // entry), is invalid.
            if (pmData == null || pmData.Length < Constants.DataLength * 2)
            {
                return false;
            }
            else
            {
                int num = 0;
                for (int i = 0; i < pmData.Length; i++)
                {
                    // The first non-zero byte proves the buffer holds data, so the method returns
                    // at once.
                    if (pmData[i] != 0)
                    {
                        return true;
                    }
                    num++;
                }
                // Reaching this point means every byte was zero, so num equals the length and an
                // all-zero buffer is reported invalid.
                if (num == pmData.Length)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// 由于之间写入了参数寄存器中的参数,导致需要重写mDotStar写入时需要调用的方法
        /// </summary>
        /// <param name="isFirstLoad"></param>
        /// <param name="decodeType"></param>
        [SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public virtual void ReadParamaters(bool isFirstLoad, DecodeType decodeType)
        {
            string str = "";
            // Codes above 255 use the full chip name, and lower codes use the text after the first
            // underscore. The result must be an LSChipEnum member name, or Enum.Parse throws.
            if (this.ChipType > (ChipType)255)
            {
                str = ChipTypeHelper.ChipName(this.ChipType);
            }
            else
            {
                str = ChipTypeHelper.ChipName(this.ChipType).Split('_')[1];
            }
            int chipID = (int)Enum.Parse(typeof(LSChipEnum), str);
            // The SDK is initialised for this chip ID before any buffer is loaded into it.
            SDK.iniDLL6619(chipID);
            // The text source is re-read on first load, or when the cached PmData is null, too
            // short or all zero; otherwise the cached bytes are reused.
            if (isFirstLoad || !PmDataIsValid(this.PmData))
            {
                string fileText;
                // GetStreamReader returns null in this class, so a subclass must override it for
                // this branch to read any text.
                using (StreamReader reader = GetStreamReader(decodeType)) fileText = reader.ReadToEnd();
                fileText = fileText.Trim();
                // Removes CRLF line breaks so that values on different lines join into one
                // comma-separated list. The list must hold at least DataLength entries.
                fileText = fileText.Replace("\r\n", "");
                string[] strArray = fileText.Split(',');
                byte[] buffer = new byte[Constants.DataLength * 2];
                int index = 0;
                for (int i = 0; i < Constants.DataLength; i++)
                {
                    // Each hex token is stored little-endian as two bytes: "1A2B" becomes 0x2B
                    // followed by 0x1A. Bits above 16 are lost in the byte casts.
                    buffer[index] = (byte)Convert.ToInt32(strArray[i], 0x10);
                    index++;
                    buffer[index] = (byte)(Convert.ToInt32(strArray[i], 0x10) >> 8);
                    index++;
                }
                // The parsed bytes are cached in a fresh PmData array, so later loads can skip the
                // text source while it stays valid.
                PmData = new byte[Constants.DataLength * 2];
                Array.Copy(buffer, PmData, buffer.Length);
                unsafe
                {
                    fixed (byte* numPtr = &buffer[0])
                    {
                        // DataLength * 16 bits / 8 is DataLength * 2 bytes, which equals the
                        // buffer length: 100 entries give 200 bytes.
                        SDK.loadConfigBuffer6619(numPtr, (Constants.DataLength * 0x10) / 8);
                    }
                }
            }
            else
            {
                unsafe
                {
                    fixed (byte* numPtr2 = &PmData[0])
                    {
                        // The cached buffer is loaded with the same computed size as a freshly
                        // parsed one.
                        SDK.loadConfigBuffer6619(numPtr2, (Constants.DataLength * 0x10) / 8);
                    }
                }
            }
            //参数解析
            this.Initailize(true);
        }

        /// <summary>
        /// 带IP的ReadParamaters
        /// </summary>
        /// <param name="isFirstLoad"></param>
        /// <param name="decodeType"></param>
        /// <param name="chipIP"></param>
        [SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public virtual unsafe void ReadParamaters(bool isFirstLoad, DecodeType decodeType, int chipIP)
        {
            string str = "";
            if (this.ChipType > (ChipType)255)
            {
                str = ChipTypeHelper.ChipName(this.ChipType);
            }
            else
            {
                str = ChipTypeHelper.ChipName(this.ChipType).Split('_')[1];
            }
            // Resolves the chip ID exactly as the overload without an IP does, then initialises
            // the SDK with it.
            int chipID = (int)Enum.Parse(typeof(LSChipEnum), str);
            SDK.iniDLL6619(chipID);
            if (isFirstLoad || !PmDataIsValid(this.PmData))
            {
                int numTemp = 0;
                // Only on the re-read path is the IP version set from chipIP before the text
                // source is parsed.
                SDK.SetIPVersion(chipIP, &numTemp);
                string fileText;
                using (StreamReader reader = GetStreamReader(decodeType)) fileText = reader.ReadToEnd();
                fileText = fileText.Trim();
                fileText = fileText.Replace("\r\n", "");
                string[] strArray = fileText.Split(',');
                byte[] buffer = new byte[Constants.DataLength * 2];
                int index = 0;
                for (int i = 0; i < Constants.DataLength; i++)
                {
                    buffer[index] = (byte)Convert.ToInt32(strArray[i], 0x10);
                    index++;
                    buffer[index] = (byte)(Convert.ToInt32(strArray[i], 0x10) >> 8);
                    index++;
                }
                PmData = new byte[Constants.DataLength * 2];
                Array.Copy(buffer, PmData, buffer.Length);
                fixed (byte* numPtr = &buffer[0])
                {
                    SDK.loadConfigBuffer6619(numPtr, (Constants.DataLength * 0x10) / 8);
                }
            }
            else
            {
                fixed (byte* numPtr2 = &this.PmData[0])
                {
                    // Here the full PmData length is passed; PmDataIsValid has already ensured it
                    // is at least DataLength * 2 bytes.
                    SDK.loadConfigBuffer6619(numPtr2, this.PmData.Length);
                }
            }

            //参数解析
            this.Initailize(true);
        }

        /// <summary>
        /// Returns null in this class; overrides supply the comma-separated hex text, which both
        /// ReadParamaters overloads read inside a using block.
        /// </summary>
        public virtual StreamReader GetStreamReader(DecodeType decodeType)
        {
            return null;
        }
        #endregion
        #endregion
    }
}

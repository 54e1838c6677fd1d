/*
 * Keeps the LS9903 chip's parameter set and moves it between properties and the native library
 * configDLL6619.dll, which it calls through P/Invoke. ReadParamaters loads a PM byte buffer into
 * the library: the packet from the screen, or a hex text file when that buffer is missing, short
 * or all zero. Initailize then reads every value back into the properties. Each Update* method
 * sends one setting and re-reads the values that depend on it. UpdateParamaters sends the whole
 * property set, then pulls the generated PM and three DM segments and rebuilds the gamma table;
 * GetScanParamPackageList and GetCurrentGainSendCmds wrap these buffers into register commands. A
 * property assigned directly reaches the library only at the next UpdateParamaters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片参数类--LS9903
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipLS9903ExtendProperty : ChipBaseExtendPropey, ILSChipParamRegistor, ICurrentGainChip
    {
        /// <summary>
        /// Gamma exponent used to build the gamma table in UpdateParamaters and sent as a byte of
        /// tenths by RefreshScanBoardProperty. Initailize, CopyTo and UpdateGammaPara all write it
        /// through the setter, so each of them is range-checked.
        /// </summary>
        public float GammaValue
        {
            get { return _gammaValue; }
            set
            {
                // The test uses value*10 truncated toward zero. 0.95 gives 9 and is rejected, 4.05
                // gives 40 and is kept, and 4.1 gives 41 and is rejected. The accepted span is
                // therefore 1.0 up to just under 4.1.
                if ((int)(value * 10) < 10 || (int)(value * 10) >40)
                {
                    // Out-of-range input falls back to 2.8 rather than to the nearest bound, so
                    // 4.5 becomes 2.8, not 4.0.
                    _gammaValue = 2.8f;
                }
                else
                {
                    _gammaValue = value;
                }
                 
            }
        }

        /// <summary>
        /// 是否为精简模式
        /// </summary>
        public bool IsSimplyfy { get; set; }

        /// <summary>
        /// 当前选择档位
        /// </summary>
        public int CurGrayIndex { get; set; }

        /// <summary>
        /// 档位总数
        /// </summary>
        public int CurGrayTotal { get; set; }

        /// <summary>
        /// 3D参数
        /// </summary>
        public int Value3D { get; set; }

        /// <summary>
        /// CopyTo does not copy this value, so a clone starts at 0. An UpdateParamaters on that
        /// clone then sends SetDoubleClk(0).
        /// </summary>
        private int _doubleClk;
        /// <summary>
        /// Filled by GetDoubleClkSelf, set by UpdateDoubleClk after a call that does not throw, and
        /// sent by UpdateParamaters near the end of its push sequence.
        /// </summary>
        public int DoubleClk {
            get { return _doubleClk; }
            set { _doubleClk = value; }
        }

        /// <summary>
        /// Fixed at true for every instance, whatever the object's state.
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// Fixed at 0 for every instance.
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

    #region dll calling
    /// <summary>
    /// Called with 15 at the start of both ReadParamaters overloads, before the PM buffer is
    /// loaded. The ANSI and SetLastError settings affect only marshalling and
    /// Marshal.GetLastWin32Error.
    /// </summary>
    [DllImport("configDLL6619.dll", CharSet = CharSet.Ansi, EntryPoint = "iniDLL6619",
            ExactSpelling = true, SetLastError = true)]
        public static extern int iniDLL6619(int chipID);
        [DllImport("configDLL6619.dll", EntryPoint = "uniniDLL6619")]
        public static extern int uniniDLL6619(int chipID);

        [DllImport("configDLL6619.dll", EntryPoint = "GenFile6619")]
        public static extern unsafe int GenFile6619(char* filePath);

        /// <summary>
        /// Receives the terminated byte path built by LoadTestMode. The char* is a reinterpreted
        /// byte buffer, so the library sees one byte per character.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetTestData")]
        public static extern unsafe int SetTestData(char* strFilePath);

        /// <summary>
        /// Takes the raw PM bytes. The file path and the first overload pass DataLength*2 = 4096
        /// bytes; the chip-IP overload passes PmData.Length when it reuses PmData.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "loadConfigBuffer6619")]
        public static extern unsafe int loadConfigBuffer6619(byte* lpBuffer, int bufLen);

        [DllImport("configDLL6619.dll", EntryPoint = "getConfigBuffer6619")]
        public static extern unsafe int getConfigBuffer6619(byte* lpBuffer, int bufLen);

        /// <summary>
        /// UpdateParamaters and FixedJump pass paramCount 4 with a four-int array. The callers
        /// treat the returned lengths as the PM, DM1, DM2 and DM3 segments in that order, and sum
        /// only the first paraActualCount of them.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetGenParamBufLen6619")]
        public static extern unsafe int GetGenParamBufLen6619(int paramCount, int* paramLen, int* paraActualCount);

        /// <summary>
        /// Fills the whole concatenated segment buffer of bufLen bytes. GetDataFrom9935IC calls it
        /// once per segment and slices out the part it needs.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetGenParamToBuf6619")]
        public static extern unsafe int GetGenParamToBuf6619(byte* lpBuffer, int bufLen);

        /// <summary>
        /// Field frequency stored in FriedFreuquance. UpdateFieldFrequency follows it with
        /// GetRefreshData, which reloads the clock and refresh lists.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetFieldFrequence6619")]
        public static extern int SetFieldFrequence6619(int val);

        /// <summary>
        /// Initailize reads this into FriedFreuquance right after the shift length.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetFieldFrequence6619")]
        public static extern unsafe int GetFieldFrequence6619(int* val);

        /// <summary>
        /// SystemClock is read here and later divided by ShiftClock to size the duty list in
        /// GetDutyRationList.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetSystemClock6619")]
        public static extern unsafe int GetSystemClock6619(int* val);

        [DllImport("configDLL6619.dll", EntryPoint = "SetSystemClock6619")]
        public static extern int SetSystemClock6619(int val);

        /// <summary>
        /// The current shift clock as a double. Both Initailize and GetRefreshData store it in
        /// ShiftClock after loading the list.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetShiftClock6619")]
        public static extern unsafe int GetShiftClock6619(double* val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetFrequenceDivsion")]
        public static extern unsafe int GetFrequenceDivsion(double* val);


        [DllImport("configDLL6619.dll", EntryPoint = "SetShiftClock6619")]
        public static extern int SetShiftClock6619(double val);

        /// <summary>
        /// The library writes retNum doubles into the caller's buffer. Initailize passes 512 slots
        /// and GetRefreshData 256, and both copy exactly retNum entries into ShiftClockList.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetShiftClockList6619")]
        public static extern unsafe int GetShiftClockList6619(double* val, int* retNum);

        /// <summary>
        /// Three outputs: the list, its default entry and the count. Callers give 100 slots and
        /// store the default as MaxRefreshRate.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetRefreshRateList6619")]
        public static extern unsafe int GetRefreshRateList6619(int* pRefreshRateList, int* nDefaultVal, int* nNum);

        [DllImport("configDLL6619.dll", EntryPoint = "SetRefreshRate6619")]
        public static extern int SetRefreshRate6619(int nRefreshRate);

        /// <summary>
        /// Same list, default and count shape as GetRefreshRateList6619. The default becomes
        /// StarRefreshRate, and UpdateMaxRefresh and UpdateHighNumber also push it back with
        /// SetStartRefreshRate.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetStartRefreshRateList")]
        public static extern unsafe int GetStartRefreshRateList(int* pStartRefreshRate, int* nDefaultVal, int* nNum);

        [DllImport("configDLL6619.dll", EntryPoint = "SetStartRefreshRate")]
        public static extern int SetStartRefreshRate(int nStartRefreshRate);

        /// <summary>
        /// Same shape again. The default becomes HighNumber, and UpdateMaxRefresh applies it with
        /// SetHighBitsNum before reloading the start-rate list.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetHighBitsNumList")]
        public static extern unsafe int GetHighBitsNumList(int* pHighBitsNum, int* nDefaultVal, int* nNum);

        [DllImport("configDLL6619.dll", EntryPoint = "SetHighBitsNum")]
        public static extern int SetHighBitsNum(int nHighBitsNum);

        /// <summary>
        /// Brightness efficiency is only read, never set. Many updates refresh BrightnessEfficiency
        /// from it after changing a related setting.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetBrightUtilization6619")]
        public static extern unsafe int GetBrightUtilization6619(int* val);

        /// <summary>
        /// Shift length is sent by UpdateParamaters only when isTrue, and by UpdateShiftLength.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetShiftLen6619")]
        public static extern int SetShiftLen6619(int val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetShiftLen6619")]
        public static extern unsafe int GetShiftLen6619(int* val);

        [DllImport("configDLL6619.dll", EntryPoint = "SetScanNum6619")]
        public static extern int SetScanNum6619(int val);

        // 1303特殊接口动态切换模组宽高（屏顶）
        [DllImport("configDLL6619.dll", EntryPoint = "SetModuleWH6619")]
        public static extern int SetModuleWH6619(int w, int h);

        [DllImport("configDLL6619.dll", EntryPoint = "GetScanNum6619")]
        public static extern unsafe int GetScanNum6619(int* val);

        /// <summary>
        /// GetGammaStart/SetGammaStart and GetGammaStep/SetGammaStep back GammaStartValue and
        /// GammaShift. GetGammaMax6619 has no setter import, so GammaMaxValue is only read from the
        /// library or copied by CopyTo.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetGammaStart6619")]
        public static extern unsafe int GetGammaStart6619(int* val);

        [DllImport("configDLL6619.dll", EntryPoint = "SetGammaStart6619")]
        public static extern int SetGammaStart6619(int val);

        /// <summary>
        /// Most Update* methods re-read this after their own setter, so GammaMaxValue follows
        /// whatever the library recomputes.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetGammaMax6619")]
        public static extern unsafe int GetGammaMax6619(int* val);


        [DllImport("configDLL6619.dll", EntryPoint = "SetGammaStep6619")]
        public static extern int SetGammaStep6619(int val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetGammaStep6619")]
        public static extern unsafe int GetGammaStep6619(int* val);

        /// <summary>
        /// Contrast is read only. It feeds ContrastValue in Initailize, GetRefreshData,
        /// GetGammaParam and the refresh-rate updates.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetContrastness6619")]
        public static extern unsafe int GetContrastness6619(int* val);

        /// <summary>
        /// Maximum brightness, stored in MaxBrightness and sent by UpdateParamaters and
        /// UpdateMaxBright.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetBrightBF")]
        public static extern int SetBrightBF(int val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetBrightBF")]
        public static extern unsafe int GetBrightBF(int* val);

        /// <summary>
        /// Values 0 to 5 name the six channel orders. Initailize stores the value read back as an
        /// int in RGBSQ.
        /// </summary>
        public enum RGBSEQ
        {
            RGB = 0, BGR = 1, RBG = 2, GRB = 3, GBR = 4, BRG = 5,
        }

        [DllImport("configDLL6619.dll", EntryPoint = "SetRGBSeq9929")]
        public static extern int SetRGBSeq9929(RGBSEQ rgbSeq);

        [DllImport("configDLL6619.dll", EntryPoint = "GetRGBSeq9929")]
        public static extern unsafe int GetRGBSeq9929(RGBSEQ* rgbSeq);

        /// <summary>
        /// Mode and channel come first, then four doubles. UpdateParamaters and UpdateSetError pass
        /// the channel as both mode and rgb; FixedJump passes mode 3. The doubles are always
        /// JumpTwo, compensation, JumpFour, JumpOne in that order.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetError")]
        public static extern int SetError(int mode, int rgb, double val0, double val1,
            double val2, double val3);

        /// <summary>
        /// rgb 0, 1 and 2 select red, green and blue. Every reader in the class maps val0 to
        /// JumpTwo, val1 to the compensation, val2 to JumpFour and val3 to JumpOne.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetError")]
        public static extern unsafe int GetError(int rgb, double* val0, double* val1,
            double* val2, double* val3);


        /// <summary>
        /// Backs CompensateValue. Many updates re-read it with GetDeltaK after a related setting
        /// changes, because the property otherwise keeps its old value.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetDeltaK")]
        public static extern int SetDeltaK(double val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetDeltaK")]
        public static extern unsafe int GetDeltaK(double* val);

        /// <summary>
        /// Minimum pulse width, stored in MinWidth by UpdateMinPlus and re-read by UpdateScanNum.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetMinPulse")]
        public static extern int SetMinPulse(int val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetMinPulse")]
        public static extern unsafe int GetMinPulse(int* val);

        /// <summary>
        /// OE high and low levels. Their update methods re-read several dependent timing values
        /// after sending.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetOEHiLevel")]
        public static extern int SetOEHiLevel(int val);

        [DllImport("configDLL6619.dll", EntryPoint = "SetOELoLevel")]
        public static extern int SetOELoLevel(int val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetOEHiLevel")]
        public static extern unsafe int GetOEHiLevel(int* val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetOELoLevel")]
        public static extern unsafe int GetOELoLevel(int* val);

        /// <summary>
        /// ClockPhase does not come from here. It is stored in the bits above the low byte of
        /// ReadLine/WriteLine index 23.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetClockPhase6619")]
        public static extern unsafe int GetClockPhase6619(int* val);

        [DllImport("configDLL6619.dll", EntryPoint = "SetClockPhase6619")]
        public static extern int SetClockPhase6619(int val);

        /// <summary>
        /// Column banking waiting time, stored in ShadowZone.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetColBankingWaitingTime")]
        public static extern int SetColBankingWaitingTime(int val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetColBankingWaitingTime")]
        public static extern unsafe int GetColBankingWaitingTime(int* val);


        /// <summary>
        /// Row down time, stored in RowShadow.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowDownTime")]
        public static extern int SetRowDownTime(int val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetRowDownTime")]
        public static extern unsafe int GetRowDownTime(int* val);

        /// <summary>
        /// Column banking time, stored in LineCharge.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetColBankingTime")]
        public static extern int SetColBankingTime(int val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetColBankingTime")]
        public static extern unsafe int GetColBankingTime(int* val);

        /// <summary>
        /// Column release time, stored in ShadowThree.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetColReleaseTime")]
        public static extern int SetColReleaseTime(int val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetColReleaseTime")]
        public static extern unsafe int GetColReleaseTime(int* val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetModeList")]
        public static extern unsafe int GetModeList(byte* pShiftBits, byte* pSubFrames, int* sel, int* len);

        /// <summary>
        /// Mode index sent by UpdateModeValue, with ModeValue kept alongside it.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetModeIndex")]
        public static extern int SetModeIndex(int index);

        /// <summary>
        /// Level-enable flag, sent by UpdateIsLineShadowOK as 1 or 0.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetLevelEnable")]
        public static extern int SetLevelEnable(int val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetLevelEnable")]
        public static extern unsafe int GetLevelEnable(int* val);

        /// <summary>
        /// Sent by UpdateIsRowSwitch with SelectRowSwitch; the column timing and voltages are
        /// re-read afterwards.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetColBlankingStatus6619")]
        public static extern int SetColBlankingStatus6619(int val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetColBlankingStatus6619")]
        public static extern unsafe int GetColBlankingStatus6619(int* val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetParaTable")]
        public static extern unsafe int GetParaTable(byte* val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetBitsSubFrameNum")]
        public static extern unsafe int GetBitsSubFrameNum(int* nBitNum, int* nSubFrameNum, int* nFactor);

        [DllImport("configDLL6619.dll", EntryPoint = "Get32Port")]
        public static extern unsafe int Get32Port(int* val);

        /// <summary>
        /// Sent by Update32Port with the Select32Port value.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "Set32Port")]
        public static extern int Set32Port(int val);

        [DllImport("configDLL6619.dll", EntryPoint = "SetNovaPortPhase")]
        public static extern int SetNovaPortPhase(int val);

        /// <summary>
        /// First-line values per channel, sent by UpdateFirstLine.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetFirstLine9929")]
        public static extern int SetFirstLine9929(int valR, int valG, int valB);

        [DllImport("configDLL6619.dll", EntryPoint = "GetFirstLine9929")]
        public static extern unsafe int GetFirstLine9929(int* valR, int* valG, int* valB);

        /// <summary>
        /// Per-channel current. RedGain, GreenGain and BlueGain are aliases of the stored currents,
        /// so gain changes reach the library here.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetCurrent6619")]
        public static extern int SetCurrent6619(int valR, int valG, int valB);

        [DllImport("configDLL6619.dll", EntryPoint = "GetCurrent6619")]
        public static extern unsafe int GetCurrent6619(int* valR, int* valG, int* valB);

        /// <summary>
        /// Per-channel data phase, stored in RDataPhase, GDataPhase and BDataPhase.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetDataPhase")]
        public static extern int SetDataPhase(int rval, int gval, int bval);

        [DllImport("configDLL6619.dll", EntryPoint = "GetDataPhase")]
        public static extern unsafe int GetDataPhase(int* rval, int* gval, int* bval);

        /// <summary>
        /// UpdateParamaters calls this with 0 before sending any other setting.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetControlCardID")]
        public static extern int SetControlCardID(int val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetControlCardID")]
        public static extern unsafe int GetControlCardID(int* val);


        [DllImport("configDLL6619.dll", EntryPoint = "SetHighFrequenceStatus")]
        public static extern int SetHighFrequenceStatus(int val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetHighFrequenceStatus")]
        public static extern unsafe int GetHighFrequenceStatus(int* val);

        /// <summary>
        /// Update9739Mode maps a DecodeType to a number from 0 to 14 and sends it here.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "Set9739Mode")]
        public static extern int Set9739Mode(int val);

        [DllImport("configDLL6619.dll", EntryPoint = "Get9739Mode")]
        public static extern unsafe int Get9739Mode(int* val);

        /// <summary>
        /// Default column phase. GetRefreshData stores it in ClockPhase, while GetDefaultClock only
        /// returns it.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetDefaultPhase9929")]
        public static extern unsafe int GetDefaultPhase9929(int* val);

        /// <summary>
        /// Default row phase. GetRefreshData stores it in LineClockPhase, while GetRowDefaultClock
        /// only returns it.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetDefaultRowPhase9929")]
        public static extern unsafe int GetDefaultRowPhase9929(int* val);

        /// <summary>
        /// UpdateShiftLength derives PositiveScan and NegetiveScan from the first three outputs.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetControlInfor")]
        public static extern unsafe int GetControlInfor(int* nHightBits, int* nCoverBits, int* nRestBits, int* nLoops);

        /// <summary>
        /// Pass-through mode flag behind PassThroughMode: 0 or 1.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "Set16to16Mode")]
        public static extern int Set16to16Mode(int val);

        [DllImport("configDLL6619.dll", EntryPoint = "Get16to16Mode")]
        public static extern unsafe int Get16to16Mode(int* val);

        /// <summary>
        /// Fixed value plus a double ratio. Reads round the ratio to two decimals before storing it
        /// in ROScale.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetFixValue")]
        public static extern int SetFixValue(int val, double dR0Scale);

        [DllImport("configDLL6619.dll", EntryPoint = "GetFixValue")]
        public static extern unsafe int GetFixValue(int* val, double* dR0Scale);
        //*****************************************
        #region 6618
        [DllImport("configDLL6619.dll", EntryPoint = "SetMCup")]
        public static extern int SetMCup(int valR, int valG, int valB);

        /// <summary>
        /// Column blanking up-points, stored in ColEliminateUpPointOne to Three.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetMCup")]
        public static extern unsafe int GetMCup(int* valR, int* valG, int* valB);
        //*************************************************

        //防闪烁 
        [DllImport("configDLL6619.dll", EntryPoint = "SetBlSel")]
        public static extern int SetBlSel(int valR, int valG, int valB);

        /// <summary>
        /// Read back into ColUpVoltageOne to Three by the index and row-switch updates, and written
        /// by UpdateColUpVoltage.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetBlSel")]
        public static extern unsafe int GetBlSel(int* valR, int* valG, int* valB);
        //*************************************************

        //电流驱动电压
        [DllImport("configDLL6619.dll", EntryPoint = "SetSelVds")]
        public static extern int SetSelVds(int valR, int valG, int valB);

        /// <summary>
        /// Per-channel values stored in CurrentThresholdVoltateOne to Three.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetSelVds")]
        public static extern unsafe int GetSelVds(int* valR, int* valG, int* valB);

        [DllImport("configDLL6619.dll", EntryPoint = "SetIges")]
        public static extern int SetIges(int valR, int valG, int valB);

        /// <summary>
        /// Per-channel values stored in ColUpDriveOne to Three by UpdateColUpDrive.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetIges")]
        public static extern unsafe int GetIges(int* valR, int* valG, int* valB);
        //******************************************************

        //模式选择控制
        [DllImport("configDLL6619.dll", EntryPoint = "SetMPad")]
        public static extern int SetMPad(int valR, int valG, int valB);

        /// <summary>
        /// MPad values stored in ModePinControlOne to Three.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetMPad")]
        public static extern unsafe int GetMPad(int* valR, int* valG, int* valB);

        [DllImport("configDLL6619.dll", EntryPoint = "SetRowBankingMode")]
        public static extern int SetRowBankingMode(int valR, int valG, int valB);

        /// <summary>
        /// Row blanking mode per channel, re-read by the leakage and gray index updates.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowBankingMode")]
        public static extern unsafe int GetRowBankingMode(int* valR, int* valG, int* valB);

        [DllImport("configDLL6619.dll", EntryPoint = "SetRowPullVoltage")]
        public static extern int SetRowPullVoltage(int valR, int valG, int valB);

        /// <summary>
        /// Row pull voltage, re-read by UpdateRowBankVoltage after the blanking voltage changes.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowPullVoltage")]
        public static extern unsafe int GetRowPullVoltage(int* valR, int* valG, int* valB);

        [DllImport("configDLL6619.dll", EntryPoint = "SetRowPullVoltageCut")]
        public static extern int SetRowPullVoltageCut(int valR, int valG, int valB);

        /// <summary>
        /// Clamp point for the row pull voltage, re-read alongside it.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowPullVoltageCut")]
        public static extern unsafe int GetRowPullVoltageCut(int* valR, int* valG, int* valB);
        //****************************************************

        //开始显示线和开始显示顺序控制
        [DllImport("configDLL6619.dll", EntryPoint = "SetStartColor")]
        public static extern int SetStartColor(int val0, int val1, int val2, int val3);

        /// <summary>
        /// Four start-color values, re-read by UpdataSetRGBSeq after the channel order changes.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetStartColor")]
        public static extern unsafe int GetStartColor(int* val0, int* val1, int* val2, int* val3);

        [DllImport("configDLL6619.dll", EntryPoint = "SetStartScan")]
        public static extern int SetStartScan(int val0, int val1, int val2, int val3);

        /// <summary>
        /// Four start-scan values, re-read alongside the start colors.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetStartScan")]
        public static extern unsafe int GetStartScan(int* val0, int* val1, int* val2, int* val3);
        //*******************************************************************

        [DllImport("configDLL6619.dll", EntryPoint = "SetDutyRation")]
        public static extern int SetDutyRation(int nSel);

        /// <summary>
        /// Writes the duty list and its default index, but no count. GetDutyRationList therefore
        /// sizes the buffer from SystemClock / ShiftClock minus one.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetDutyRation")]
        public static extern unsafe int GetDutyRation(double* valList, int* nDefault);

        [DllImport("configDLL6619.dll", EntryPoint = "SetRowMode")]
        public static extern int SetRowMode(int val);

        /// <summary>
        /// Row merge mode, sent by UpdateRowMergeMode.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowMode")]
        public static extern unsafe int GetRowMode(int* val);

        [DllImport("configDLL6619.dll", EntryPoint = "SetRowBankVoltage")]
        public static extern int SetRowBankVoltage(int valR, int valG, int valB);

        /// <summary>
        /// Row blanking voltage per channel, stored in RowBankVoltageRed, Green and Blue.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowBankVoltage")]
        public static extern unsafe int GetRowBankVoltage(int* valR, int* valG, int* valB);

        //末尾灭点控制
        [DllImport("configDLL6619.dll", EntryPoint = "SetBackMode")]
        public static extern int SetBackMode(int val);

        /// <summary>
        /// Back mode value, stored in BackMode.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetBackMode")]
        public static extern unsafe int GetBackMode(int* val);
        //*****************************

        //9918预设
        [DllImport("configDLL6619.dll", EntryPoint = "SetPreSet9929")]
        public static extern int SetPreSet9929(char[] pSel, int nIndex);

        [DllImport("configDLL6619.dll", EntryPoint = "GetPreSetList9929")]
        public static extern unsafe int GetPreSetList9929(char* pBuffer, int nBufferLen, int* val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetPreSet9929")]
        public static extern unsafe int GetPreSet9929(int* val);

        //********************


        //行占空比率
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowDutyRation")]
        public static extern int SetRowDutyRation(int nSel);

        [DllImport("configDLL6619.dll", EntryPoint = "GetRowDutyRation")]
        public static extern unsafe int GetRowDutyRation(double* valList, int* nDefault);

        //***************

        //行线结束信号延时值
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowOEDelay")]
        public static extern int SetRowOEDelay(int val);

        /// <summary>
        /// Row OE delay, sent by UpdateRowOEDelay.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowOEDelay")]
        public static extern unsafe int GetRowOEDelay(int* val);

        //************

        //设置模组行数
        [DllImport("configDLL6619.dll", EntryPoint = "SetTotalLine")]
        public static extern int SetTotalLine(int val);

        /// <summary>
        /// UpdateTotalLine reads the line count back after setting it.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetTotalLine")]
        public static extern unsafe int GetTotalLine(int* val);

        //**************

        //行驱动时钟相位
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowPhase")]
        public static extern int SetRowPhase(int val);

        /// <summary>
        /// Row phase, stored in LineClockPhase; it is distinct from the column ClockPhase.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowPhase")]
        public static extern unsafe int GetRowPhase(int* val);
        //**************

        //设置抗搅屏系数
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowJiangPing")]
        public static extern int SetRowJiangPing(int nVal);
        /// <summary>
        /// Anti-stir factor, stored in RowJiangPing.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowJiangPing")]
        public static extern unsafe int GetRowJiangPing(int* nVal);

        //补偿选项
        [DllImport("configDLL6619.dll", EntryPoint = "GetDefaultDeltaK9929")]
        public static extern unsafe int GetDefaultDeltaK9929(double* val);

        /// <summary>
        /// Default gamma start and step. GetRefreshData and GetGammaParam overwrite GammaStartValue
        /// and GammaShift with these; GetGammaDefaultClock returns them as outs.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetDefaultGammaPara")]
        public static extern unsafe int GetDefaultGammaPara(int* nStart, int* nStep);

        /// <summary>
        /// Fills piGamma. Both callers pass 768 ints (256 × 3). nZeroNum is 0 from GetGamaTable and
        /// caller-chosen from GetNewGammaTable.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "CreateGammaTable6619")]
        public static extern unsafe int CreateGammaTable6619(double dGammaPara, int nStart, int nStep, int nMaxVal, int nZeroNum, int* piGamma);
        //*************************

        //行起点控制延时值
        [DllImport("configDLL6619.dll", EntryPoint = "SetErrorBegin9929")]
        public static extern int SetErrorBegin9929(int val);

        /// <summary>
        /// Row start delay, stored in ErrorBegin.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetErrorBegin9929")]
        public static extern unsafe int GetErrorBegin9929(int* val);
        //***************

        //消隐
        [DllImport("configDLL6619.dll", EntryPoint = "Get9930SetValue")]
        public static extern unsafe int Get9930SetValue(int* val0, int* val1, int* val2);

        /// <summary>
        /// Three values stored one-to-one in ShadowZeroVal0 to ShadowZeroVal2.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "Set9930SetValue")]
        public static extern int Set9930SetValue(int val0, int val1, int val2);
        //***************

        //精简模式
        [DllImport("configDLL6619.dll", EntryPoint = "SetJianMode")]
        public static extern int SetJianMode(int val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetJianMode")]
        public static extern unsafe int GetJianMode(int* val);
        //************

        //PCB 版本
        [DllImport("configDLL6619.dll", EntryPoint = "SetPCBVersion")]
        public static extern int SetPCBVersion(int nVersion);

        [DllImport("configDLL6619.dll", EntryPoint = "GetPCBVersion")]
        public static extern unsafe int GetPCBVersion(int* nVersion);
        //**************

        //档位更新
        [DllImport("configDLL6619.dll", EntryPoint = "GetFlashIndex")]
        public static extern unsafe int GetFlashIndex(int* nCurrentSelIndex, int* TotalSel);

        /// <summary>
        /// SetCurFlashIndex forwards to this without storing the index.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetFlashIndex")]
        public static extern int SetFlashIndex(int nSelIndex);

        [DllImport("configDLL6619.dll", EntryPoint = "GetLeakageIndex")]
        public static extern unsafe int GetLeakageIndex(int* nCurrentSelIndex, int* TotalSel);

        /// <summary>
        /// SetCurLeakageIndex forwards here and then re-reads the dependent values.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetLeakageIndex")]
        public static extern int SetLeakageIndex(int nSelIndex);

        /// <summary>
        /// SetCurGrayIndex forwards here and then re-reads the dependent values, including the
        /// correction values.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetGrayIndex")]
        public static extern int SetGrayIndex(int nSelIndex);

        [DllImport("configDLL6619.dll", EntryPoint = "GetGrayIndex")]
        public static extern unsafe int GetGrayIndex(int* nCurrentSelIndex, int* TotalSel);

        //***********************

        //设定3D参数
        [DllImport("configDLL6619.dll", EntryPoint = "Set3DPara")]
        public static extern int Set3DPara(int val);

        /// <summary>
        /// Current 3D value and its maximum. Value3DMax keeps the 4559 default until one of these
        /// reads runs.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "Get3DPara")]
        public static extern unsafe int Get3DPara(int* val, int* maxVal);

        //**************

        //设定开路检测模式
        [DllImport("configDLL6619.dll", EntryPoint = "SetOpenDetection")]
        public static extern int SetOpenDetection(int valR, int valG, int valB);

        /// <summary>
        /// Per-channel open detection, stored in RedOpenDetection, GreenOpenDetection and
        /// BlueOpenDetection.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetOpenDetection")]
        public static extern unsafe int GetOpenDetection(int* valR, int* valG, int* valB);

        //********

        //设置低灰修正首行
        [DllImport("configDLL6619.dll", EntryPoint = "SetLowFirstLine")]
        public static extern int SetLowFirstLine(int valR, int valG, int valB);

        /// <summary>
        /// Per-channel low-gray first-line values.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetLowFirstLine")]
        public static extern unsafe int GetLowFirstLine(int* valR, int* valG, int* valB);

        //***********

        //设置预行电源开窗信号
        [DllImport("configDLL6619.dll", EntryPoint = "SetPreCurrent")]
        public static extern int SetPreCurrent(int valR, int valG, int valB);

        /// <summary>
        /// Pre-row values stored in RedPresentGain, GreenPresentGain and BluePresentGain;
        /// UpdateCurrent re-reads them after setting currents.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetPreCurrent")]
        public static extern unsafe int GetPreCurrent(int* valR, int* valG, int* valB);
        //***********

        
        //设置c#计算gamma数据
        [DllImport("configDLL6619.dll", EntryPoint = "SetCustomGammaFlag")]
        public static extern int SetCustomGammaFlag(int val);

        /// <summary>
        /// UpdateCustomGamma sends the matching setter this flag as 1 or 0.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetCustomGammaFlag")]
        public static extern unsafe int GetCustomGammaFlag(int* val);
        
        //获取行取反状态变量
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowReverseFlag")]
        public static extern unsafe int GetRowReverseFlag(int* val);

        //设置gamma系数
        [DllImport("configDLL6619.dll", EntryPoint = "SetGammaPara")]
        public static extern int SetGammaPara(double val);

        /// <summary>
        /// Initailize reads this into GammaValue through the range-checking setter. UpdateGammaPara
        /// sends its argument here.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetGammaPara")]
        public static extern unsafe int GetGammaPara(double* val);

        //设置太阳包亮化参数
        [DllImport("configDLL6619.dll", EntryPoint = "SetSunPara")]
        public static extern int SetSunPara(int nSwitch, double dPara);

        /// <summary>
        /// UpdatePreParam sends the enable flag as 1 or 0 together with the parameter.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetSunPara")]
        public static extern unsafe int GetSunPara(int* nSwitch, double* dPara);

        //设置ip接口帧数
        [DllImport("configDLL6619.dll", EntryPoint = "SetIPVersion")]
        public static extern unsafe int SetIPVersion(int val, int* isOld);

        /// <summary>
        /// SetIPVersion, declared just above, is called by the chip-IP overload of ReadParamaters
        /// before the default file is parsed.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetIPVersion")]
        public static extern unsafe int GetIPVersion(int* val);

        //低功耗模式
        [DllImport("configDLL6619.dll", EntryPoint = "GetLowPower")]
        public static extern unsafe int GetLowPower(int* val);

        /// <summary>
        /// Low power flag. Initailize counts any positive value as enabled.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetLowPower")]
        public static extern int SetLowPower(int val);

        //档位电流
        [DllImport("configDLL6619.dll", EntryPoint = "GetGearCurrent")]
        public static extern unsafe int GetGearCurrent(int* val);

        /// <summary>
        /// Gear current, sent by UpdateParamaters and UpdateGearCurrent.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetGearCurrent")]
        public static extern int SetGearCurrent(int val);

        /// <summary>
        /// Name-addressed register access. The strings marshal as ANSI with the Cdecl calling
        /// convention, unlike the other imports, which use the default convention.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetRegByName", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int SetRegByName(string pName, int val);

        [DllImport("configDLL6619.dll", EntryPoint = "GetRegByName", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe int GetRegByName(string pName, int* val);

		
		/// <summary>
		/// Raw 32-bit register access by index. This class uses index 23 for the clock phase and
		/// always writes it back over the value it has just read.
		/// </summary>
		[DllImport("configDLL6619.dll", EntryPoint = "WriteLine")]
        public static extern int WriteLine(int nLineNum, uint val);

        [DllImport("configDLL6619.dll", EntryPoint = "ReadLine")]
        public static extern unsafe int ReadLine(int nLineNum, uint* val);

        /// <summary>
        /// Double-clock mode, backing DoubleClk.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetDoubleClk")]
        public static extern unsafe int GetDoubleClk(int* nMode);

        [DllImport("configDLL6619.dll", EntryPoint = "SetDoubleClk")]
        public static extern int SetDoubleClk(int nMode);
        #endregion
        #endregion
        #region ChipBaseData接口属性

        /// <summary>
        /// RGB顺序
        /// </summary>
        public int RGBSQ { get; set; }

        /// <summary>
        /// Pm数据
        /// </summary>
        public byte[] PmData { get; set; } = new byte[DataLength * 2];

        /// <summary>
        /// DM1
        /// </summary>
        public byte[] DmFirstData { get; set; } = new byte[DataLength];

        /// <summary>
        /// DM2
        /// </summary>
        public byte[] DmSecondData { get; set; } = new byte[DataLength];

        /// <summary>
        /// DM3
        /// </summary>
        public byte[] DmThridData { get; set; } = new byte[DataLength];

        /// <summary>
        /// OE数据--9929 里面这两用不到
        /// </summary>
        public byte[] OEData { get; set; } = null;
        #endregion

        #region ILSChipParamRegistor接口实现

        /// <summary>
        /// 位宽
        /// </summary>
        public int BitsNum { get; set; } = 16;

        /// <summary>
        /// 子场数
        /// </summary>
        public int SubFrameNum { get; set; } = 1;

        /// <summary>
        /// 分频数
        /// </summary>
        public int Factor { get; set; } = 0;

        /// <summary>
        /// FrequenceDivsion分频系数
        /// </summary>
        public int FrequenceDivsion { get; set; } = 0;
        /// <summary>
        /// 刷新率
        /// </summary>
        public int FriedFreuquance { get; set; } = 60;

        /// <summary>
        /// 系统时钟
        /// </summary>
        public int SystemClock { get; set; } = 0;

        /// <summary>
        /// 移位时钟
        /// </summary>
        public List<double> ShiftClockList { get; set; } = new List<double>();

        /// <summary>
        /// 移位时钟
        /// </summary>
        public double ShiftClock { get; set; } = 0;

        /// <summary>
        /// 最小刷新率
        /// </summary>
        public int StarRefreshRate { get; set; } = 0;

        /// <summary>
        /// 最小刷新率列表
        /// </summary>
        public List<int> StarRefreshRateList { get; set; } = new List<int>();
        /// <summary>
        /// 最大刷新率
        /// </summary>
        public int MaxRefreshRate { get; set; } = 0;

        /// <summary>
        /// 最大刷新率列表
        /// </summary>
        public List<int> MaxRefreshRateList { get; set; } = new List<int>();

        /// <summary>
        /// 高位数
        /// </summary>
        public int HighNumber { get; set; } = 0;

        /// <summary>
        /// 高位数列表
        /// </summary>
        public List<int> HighNumberList { get; set; } = new List<int>();
        /// <summary>
        /// 行正扫数--9929中用不到
        /// </summary>
        public int PositiveScan { get; set; } = 0;

        /// <summary>
        /// 行扫数--9929中用不到
        /// </summary>
        public int NegetiveScan { get; set; } = 0;

        /// <summary>
        /// 亮度效率
        /// </summary>
        public int BrightnessEfficiency { get; set; } = 0;

        /// <summary>
        /// 移位长度
        /// </summary>
        public int ShiftLenth { get; set; } = 0;

        /// <summary>
        /// 行扫描方式
        /// </summary>
        public int ScanType { get; set; } = 0;

        /// <summary>
        /// GAMMA起点值
        /// </summary>
        public int GammaStartValue { get; set; } = 0;

        /// <summary>
        /// GAMMA最大值
        /// </summary>
        public int GammaMaxValue { get; set; } = 0;

        /// <summary>
        /// GAMMA值
        /// </summary>
        public int GammaShift { get; set; } = 0;
        /// <summary>
        /// 1536个GAMMA值
        /// </summary>
        public byte[] GameTable { get; set; } = new byte[GamaDataLengthNEO];
        private float _gammaValue = 2.8f;

        /// <summary>
        /// Read only from GetContrastness6619. CopyTo copies it, but UpdateParamaters does not send
        /// it.
        /// </summary>
        public int ContrastValue { get; set; } = 0;
        /// <summary>
        /// 最大亮度
        /// </summary>
        public int MaxBrightness { get; set; } = 0;

        /// <summary>
        /// 红跳沿
        /// </summary>
        public double RedJumpOne { get; set; } = 0;

        /// <summary>
        /// 红跳沿
        /// </summary>
        public double RedJumpTwo { get; set; } = 0;

        /// <summary>
        /// 红跳沿
        /// </summary>
        public double RedJumpThree { get; set; } = 0;

        /// <summary>
        /// 红跳沿
        /// </summary>
        public double RedJumpFour { get; set; } = 0;

        /// <summary>
        /// 绿跳沿
        /// </summary>
        public double GreenJumpOne { get; set; } = 0;

        /// <summary>
        /// 绿跳沿
        /// </summary>
        public double GreenJumpTwo { get; set; } = 0;

        /// <summary>
        /// 绿跳沿
        /// </summary>
        public double GreenJumpThree { get; set; } = 0;

        /// <summary>
        /// 绿跳沿
        /// </summary>
        public double GreenJumpFour { get; set; } = 0;

        /// <summary>
        /// 蓝跳沿
        /// </summary>
        public double BlueJumpOne { get; set; } = 0;

        /// <summary>
        /// 蓝跳沿
        /// </summary>
        public double BlueJumpTwo { get; set; } = 0;

        /// <summary>
        /// 蓝跳沿
        /// </summary>
        public double BlueJumpThree { get; set; } = 0;

        /// <summary>
        /// 蓝跳沿
        /// </summary>
        public double BlueJumpFour { get; set; } = 0;

        /// <summary>
        /// 红色补偿
        /// </summary>
        public double RedCompsentionOne { get; set; } = 0;

        /// <summary>
        /// 绿色补偿
        /// </summary>
        public double GreenCompsentionOne { get; set; } = 0;

        /// <summary>
        /// 蓝色补偿
        /// </summary>
        public double BlueCompsentionOne { get; set; } = 0;

        /// <summary>
        /// 补偿值
        /// </summary>
        public double CompensateValue { get; set; } = 0;

        /// <summary>
        /// 最小窄脉冲
        /// </summary>
        public int MinWidth { get; set; } = 0;

        /// <summary>
        /// OE高电平
        /// </summary>
        public int OEHiLevel { get; set; } = 0;

        /// <summary>
        /// OE低电平
        /// </summary>
        public int OELoLevel { get; set; } = 0;
        /// <summary>
        /// 时钟相位
        /// </summary>
        public int ClockPhase { get; set; } = 0;
        /// <summary>
        /// 起点控制
        /// </summary>
        public int ShadowZone { get; set; } = 0;

        /// <summary>
        /// 起点控制
        /// </summary>
        public int ShadowZeroVal0 { get; set; } = 0;

        /// <summary>
        /// 起点控制
        /// </summary>
        public int ShadowZeroVal1 { get; set; } = 0;

        /// <summary>
        /// 起点控制
        /// </summary>
        public int ShadowZeroVal2 { get; set; } = 0;

        /// <summary>
        /// Row down time. UpdateRowShadow writes it with SetRowDownTime, and the OE-level and index
        /// updates re-read it.
        /// </summary>
        public int RowShadow { get; set; } = 0;

        /// <summary>
        /// 预窗口
        /// </summary>
        public int LineCharge { get; set; } = 0;

        /// <summary>
        /// 后窗口
        /// </summary>
        public int ShadowThree { get; set; } = 0;
        /// <summary>
        /// 行起点控制延时值
        /// </summary>       
    
        public int ErrorBegin { get; set; } = 0;

        /// <summary>
        /// 是否是新Pcb版本 6404B
        /// </summary>
        public bool IsNewPcbVersion { get; set; } = false;

        /// <summary>
        /// 模式值
        /// </summary>
        public int ModeValue { get; set; } = 0;
        /// <summary>
        /// 模式值
        /// </summary>
        public List<string> ModeList { get; set; } = new List<string>();

        /// <summary>
        /// 是否消隐
        /// </summary>
        public bool IsLineShadowOK { get; set; } = false;

        /// <summary>
        /// 是否开行切换
        /// </summary>
        public bool IsRowSwitch { get; set; } = false;

        /// <summary>
        /// The int that UpdateIsRowSwitch sends with SetColBlankingStatus6619.
        /// </summary>
        public int SelectRowSwitch { get; set; } = 0;

        /// <summary>
        /// 转接口用 0:不转 1:转
        /// </summary>
        public int Select32Port { get; set; } = 0;

        /// <summary>
        /// 首行电流红
        /// </summary>
        public int FirstLineRed { get; set; } = 0;

        /// <summary>
        /// 首行电流绿
        /// </summary>
        public int FirstLineGreen { get; set; } = 0;

        /// <summary>
        /// 首行电流蓝
        /// </summary>
        public int FirstLineBlue { get; set; } = 0;

        /// <summary>
        /// 当前电流红
        /// </summary>
        public int CurrentRed { get; set; } = 0;

        /// <summary>
        /// 当前电流绿
        /// </summary>
        public int CurrentGreen { get; set; } = 0;

        /// <summary>
        /// 当前电流蓝
        /// </summary>
        public int CurrentBlue { get; set; } = 0;

        /// <summary>
        /// 数据时钟相位红
        /// </summary>
        public int RDataPhase { get; set; } = 0;

        /// <summary>
        /// 数据时钟相位绿
        /// </summary>
        public int GDataPhase { get; set; } = 0;

        /// <summary>
        /// 数据时钟相位蓝
        /// </summary>
        public int BDataPhase { get; set; } = 0;

        /// <summary>
        /// 高频模式   0：普通 1：高频
        /// </summary>
        public int HighFrequenceStatus { get; set; } = 0;

        /// <summary>
        /// 9739模式
        /// </summary>
        public int Mode9739 { get; set; } = 0;

        /// <summary>
        /// 透传模式 0：升压 1：透传
        /// </summary>
        public int PassThroughMode { get; set; } = 0;

        /// <summary>
        /// 定值
        /// </summary>
        public int FixValue { get; set; } = 0;

        /// <summary>
        /// 定制比率
        /// </summary>
        public double ROScale { get; set; } = 0;

        /// <summary>
        /// 列消隐上翻点
        /// </summary>
        public int ColEliminateUpPointOne { get; set; } = 0;

        /// <summary>
        /// 列消隐上翻点
        /// </summary>
        public int ColEliminateUpPointTwo { get; set; } = 0;

        /// <summary>
        /// 列消隐上翻点
        /// </summary>
        public int ColEliminateUpPointThree { get; set; } = 0;

        /// <summary>
        /// 列升压电压红
        /// </summary>
        public int ColUpVoltageOne { get; set; } = 0;

        /// <summary>
        /// 列升压电压绿
        /// </summary>
        public int ColUpVoltageTwo { get; set; } = 0;

        /// <summary>
        /// 列升压电压蓝
        /// </summary>
        public int ColUpVoltageThree { get; set; } = 0;

        /// <summary>
        /// 电流阈值电压
        /// </summary>
        public int CurrentThresholdVoltateOne { get; set; } = 0;

        /// <summary>
        /// 电流阈值电压
        /// </summary>
        public int CurrentThresholdVoltateTwo { get; set; } = 0;

        /// <summary>
        /// 电流阈值电压
        /// </summary>
        public int CurrentThresholdVoltateThree { get; set; } = 0;

        /// <summary>
        /// 列上翻驱动
        /// </summary>
        public int ColUpDriveOne { get; set; } = 0;

        /// <summary>
        /// 列上翻驱动
        /// </summary>
        public int ColUpDriveTwo { get; set; } = 0;

        /// <summary>
        /// 列上翻驱动
        /// </summary>
        public int ColUpDriveThree { get; set; } = 0;

        /// <summary>
        /// MPad模式选择控制
        /// </summary>
        public int ModePinControlOne { get; set; } = 0;

        /// <summary>
        /// MPad模式选择控制
        /// </summary>
        public int ModePinControlTwo { get; set; } = 0;

        /// <summary>
        /// MPad模式选择控制
        /// </summary>
        public int ModePinControlThree { get; set; } = 0;

        /// <summary>
        /// 行消隐方式
        /// </summary>
        public int RowEliminateModeOne { get; set; } = 0;

        /// <summary>
        /// 行消隐方式
        /// </summary>
        public int RowEliminateModeTwo { get; set; } = 0;

        /// <summary>
        /// 行消隐方式
        /// </summary>
        public int RowEliminateModeThree { get; set; } = 0;

        /// <summary>
        /// 行驱动下翻点
        /// </summary>
        public int RowDownVoltagePointOne { get; set; } = 0;

        /// <summary>
        /// 行驱动下翻点
        /// </summary>
        public int RowDownVoltagePointTwo { get; set; } = 0;

        /// <summary>
        /// 行驱动下翻点
        /// </summary>
        public int RowDownVoltagePointThree { get; set; } = 0;

        /// <summary>
        /// 行下翻电压钳位点
        /// </summary>
        public int RowDownVoltageClampPointOne { get; set; } = 0;

        /// <summary>
        /// 行下翻电压钳位点
        /// </summary>
        public int RowDownVoltageClampPointTwo { get; set; } = 0;

        /// <summary>
        /// 行下翻电压钳位点
        /// </summary>
        public int RowDownVoltageClampPointThree { get; set; } = 0;

        /// <summary>
        /// 开始显示线
        /// </summary>
        public int StartColorOne { get; set; } = 0;

        /// <summary>
        /// 开始显示线
        /// </summary>
        public int StartColorTwo { get; set; } = 0;

        /// <summary>
        /// 开始显示线
        /// </summary>
        public int StartColorThree { get; set; } = 0;

        /// <summary>
        /// 开始显示线
        /// </summary>
        public int StartColorFour { get; set; } = 0;

        /// <summary>
        /// 开始显示顺序控制
        /// </summary>
        public int StartScanOne { get; set; } = 0;

        /// <summary>
        /// 开始显示顺序控制
        /// </summary>
        public int StartScanTwo { get; set; } = 0;

        /// <summary>
        /// 开始显示顺序控制
        /// </summary>
        public int StartScanThree { get; set; } = 0;

        /// <summary>
        /// 开始显示顺序控制
        /// </summary>
        public int StartScanFour { get; set; } = 0;

        /// <summary>
        /// 行占空比
        /// </summary>
        public int DutyRation { get; set; } = 0;

        /// <summary>
        /// Duty choices filled by GetDutyRationList. DutyRation holds the selection value that
        /// UpdateParamaters sends with SetDutyRation.
        /// </summary>
        public List<double> DutyRationList { get; set; } = new List<double>();

        /// <summary>
        /// 消隐行合并模式
        /// </summary>
        public int RowMergeMode { get; set; } = 0;

        /// <summary>
        /// 9918预设
        /// </summary>
        public int BankPreset { get; set; } = 0;

        /// <summary>
        /// 9918预设列表
        /// </summary>
        public List<string> BankPresetList { get; set; } = new List<string>();

        /// <summary>
        /// 9918预设列表
        /// </summary>
        public string BankPresetStr { get; set; } = "";

        /// <summary>
        /// 行消隐电压红
        /// </summary>
        public int RowBankVoltageRed { get; set; } = 0;

        /// <summary>
        /// 行消隐电压绿
        /// </summary>
        public int RowBankVoltageGreen { get; set; } = 0;

        /// <summary>
        /// 行消隐电压蓝
        /// </summary>
        public int RowBankVoltageBlue { get; set; } = 0;

        /// <summary>
        /// 末尾灭点
        /// </summary>
        public int BackMode { get; set; } = 0;

        /// <summary>
        /// 行驱动时钟相位
        /// </summary>
        public int LineClockPhase { get; set; } = 0;

        /// <summary>
        /// 行占空比率
        /// </summary>
        public int LineDutyCycle { get; set; } = 0;

        /// <summary>
        /// Row duty choices. UpdateLineDutyRation sends only the chosen LineDutyCycle, through
        /// SetRowDutyRation.
        /// </summary>
        public List<double> LineDutyCycleList { get; set; } = new List<double>();

        /// <summary>
        /// 行线结束信号延时值
        /// </summary>
        public int LineOutPutDalay { get; set; } = 0;

        /// <summary>
        /// 模组行数
        /// </summary>
        public int TotalNumber { get; set; }

        /// <summary>
        /// 搅屏系数
        /// </summary>
        public int RowJiangPing { get; set; }

        /// <summary>
        /// 刷新档位显示
        /// </summary>
        public int CurFlashIndex { get; set; } = 0;

        /// <summary>
        /// Count that goes with CurFlashIndex. SetCurFlashIndex sends only the index.
        /// </summary>
        public int CurFlashTotal { get; set; } = 0;

        /// <summary>
        /// 刷新档位显示
        /// </summary>
        public int CurLeakageIndex { get; set; } = 0;

        /// <summary>
        /// Count that goes with CurLeakageIndex. SetCurLeakageIndex sends only the index.
        /// </summary>
        public int CurLeakageTotal { get; set; } = 0;
        /// <summary>
        /// 3D参数最大值
        /// </summary>
        public int Value3DMax { get; set; } = 4559;

        /// <summary>
        /// 红色开路检测
        /// </summary>
        public int RedOpenDetection { get; set; } = 0;

        /// <summary>
        /// 绿色开路检测
        /// </summary>
        public int GreenOpenDetection { get; set; } = 0;

        /// <summary>
        /// 蓝色开路检测
        /// </summary>
        public int BlueOpenDetection { get; set; } = 0;

        /// <summary>
        /// 低灰首行修正
        /// </summary>
        public int RedLowGrayFirstLine { get; set; } = 0;

        /// <summary>
        /// 低灰首行修正
        /// </summary>
        public int GreenLowGrayFirstLine { get; set; } = 0;

        /// <summary>
        /// 低灰首行修正
        /// </summary>
        public int BlueLowGrayFirstLine { get; set; } = 0;

        /// <summary>
        /// 预行电源开窗信号
        /// </summary>
        public int RedPresentGain { get; set; } = 0;

        /// <summary>
        /// 预行电源开窗信号
        /// </summary>
        public int GreenPresentGain { get; set; } = 0;

        /// <summary>
        /// 预行电源开窗信号
        /// </summary>
        public int BluePresentGain { get; set; } = 0;

        /// <summary>
        /// 太阳光亮化使能
        /// </summary>
        public bool PreParamEnable { get; set; } = false;

        /// <summary>
        /// 太阳光亮化值
        /// </summary>
        public double PreParamValue { get; set; } = 0;

        /// <summary>
        /// 低功耗模式
        /// </summary>
        public bool IsLowPower { get; set; } = false;

        /// <summary>
        /// 档位电流
        /// </summary>
        public int GearCurrent { get; set; } = 0;

        /// <summary>
        /// 映射系数，乘以此系数得到灰度值，该值>0
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale { get; set; } = 0;
        #endregion

        /// <summary>
        /// Step table behind CurrentGainStepInfo. GetDefaultGain and GetStepCurrentGain index it
        /// directly and need it non-null; GetGainRange returns zeros when it is null.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipLS9903ExtendProperty()
        {
            // Tags the instance as LS9903 through the base-class ChipType property.
            ChipType = ChipType.Chip_LS9903;
            // Builds the default 101-step gain table once per instance. The CurrentGainStepInfo
            // setter can replace it later.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        #region ILSChipParamRegistor接口实现

        /// <summary>
        /// PM数据长度
        /// </summary>
        public int ReadPMDataLen
        {
            // Twice DataLength: 2 × 2048 = 4096 bytes. This is the exact size
            // FromLSChipPMDataBytes accepts.
            get { return DataLength * 2; }
        }

        /// <summary>
        /// 读取芯片PM数据寄存器
        /// </summary>  
        public uint ReadPMDataRegisterAddr
        {
            // 1024 × 1024 × 256 = 268,435,456, which is 0x10000000.
            get { return 1024 * 1024 * 256; }
        }

        /// <summary>
        /// 从屏反馈的一包数据(包含计算参数的数据)中获取PM数据，根据解码方式对data进行变换后，解析各个变量数据
        /// 根据传入的data计算参数，并将参数一一赋值给属性
        /// </summary>
        /// <param name="data"> 由屏反馈的一包计算参数的数据，method为True</param> 
        /// <returns>成功：true ；失败： false </returns>
        public bool FromLSChipPMDataBytes(byte[] data, DecodeType decodeType)
        {
            // Anything but exactly ReadPMDataLen bytes is rejected and leaves PmData untouched, so
            // a short or padded packet returns false.
            if (data == null || data.Length != ReadPMDataLen)
            {
                return false;
            }
            // Copies into the current PmData array, so PmData must hold at least data.Length bytes
            // at this point. UpdateParamaters may have replaced it with a segment of the library's
            // chosen length.
            Array.Copy(data, PmData, data.Length);
            // ReadParamaters(false, …) keeps these bytes unless they are all zero, in which case
            // it loads the default PM file instead. It then refreshes every property from the
            // library.
            ReadParamaters(false, decodeType);
            
            return true;
        }

        /// <summary>
        /// 参数写入寄存器
        /// 获取扫描板加扰等级关联参数包队列
        /// </summary>
        /// <returns>扫描板加扰等级关联参数包队列List<ScanParamRegisterSendCmd>; 
        /// 失败：NULL</returns>
        public List<ScanParamRegisterSendCmd> GetScanParamPackageList()
        {
            // Commands are added in the order DM1, DM2, DM3, PM, each only when its buffer is
            // non-null and non-empty. A zero-length segment from UpdateParamaters simply drops out
            // of the list.
            List<ScanParamRegisterSendCmd> resultCmdList = new List<ScanParamRegisterSendCmd>();

            // Each command keeps a reference to the property's array, not a copy. Reassigning the
            // property later leaves built commands alone, but writing into the same array changes
            // what they send.
            if (DmFirstData != null && DmFirstData.Length > 0)
            {
                //DM_1数据
                ScanParamRegisterSendCmd dm1Package = new ScanParamRegisterSendCmd()
                {
                    Address = new RegisterAddress() { HightAddress = 0x1300 },
                                                      DelayTimeMilllSecond = 0,
                    ScanParamDataBytes = DmFirstData
                };
                resultCmdList.Add(dm1Package);
            }
            // DM2 goes to high address 0x1100. Only HightAddress is set, so the rest of
            // RegisterAddress keeps its defaults.
            if (DmSecondData != null && DmSecondData.Length > 0)
            {
                //DM_2数据
                ScanParamRegisterSendCmd dm2Package = new ScanParamRegisterSendCmd()
                {
                    Address = new RegisterAddress() { HightAddress = 0x1100 },
                                                      DelayTimeMilllSecond = 0,
                    ScanParamDataBytes = DmSecondData
                };
                resultCmdList.Add(dm2Package);
            }
            // DM3 goes to 0xf00, the lowest of the four addresses, yet is queued third.
            if (DmThridData != null && DmThridData.Length > 0)
            {
                //DM_3数据
                ScanParamRegisterSendCmd dm3Package = new ScanParamRegisterSendCmd()
                {
                    Address = new RegisterAddress() { HightAddress = 0xf00 },
                                                      DelayTimeMilllSecond = 0,
                    ScanParamDataBytes = DmThridData
                };
                resultCmdList.Add(dm3Package);
            }
            // PM goes last, to 0x1000, the same address GetCurrentGainSendCmds uses for its single
            // PM command.
            if (PmData != null && PmData.Length > 0)
            {
                //PM数据
                ScanParamRegisterSendCmd pmPackage = new ScanParamRegisterSendCmd()
                {
                    Address = new RegisterAddress() { HightAddress = 0x1000 },
                                                      DelayTimeMilllSecond = 0,
                    ScanParamDataBytes = PmData
                };
                resultCmdList.Add(pmPackage);
            }
            // An empty list, not null, comes back when all four buffers are empty.
            return resultCmdList;
        }


        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Null or any other type returns false before the destination is touched.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipLS9903ExtendProperty))
            {
                return false;
            }
            ChipLS9903ExtendProperty destCloneObject = (ChipLS9903ExtendProperty)obj;
            // PmData is grown when the destination's array is shorter. A longer destination array
            // is kept, so its trailing bytes survive the copy.
            if (destCloneObject.PmData.Length < PmData.Length)
            {
                destCloneObject.PmData = new byte[PmData.Length];
            }
            Array.Copy(PmData, destCloneObject.PmData, PmData.Length);
            // DM1 and DM2 copy into the destination's existing arrays, which must be at least as
            // long as the source's. DM3 instead gets a fresh array of exactly the source length.
            Array.Copy(DmFirstData, destCloneObject.DmFirstData,
                       DmFirstData.Length);
            Array.Copy(DmSecondData, destCloneObject.DmSecondData,
                       DmSecondData.Length);
            destCloneObject.DmThridData = new byte[DmThridData.Length];
            Array.Copy(DmThridData, destCloneObject.DmThridData,
                       DmThridData.Length);
            // The copy uses the destination's GameTable length, so the source table must be at
            // least that long. Both are 1536 bytes by default.
            Array.Copy(GameTable, 0, destCloneObject.GameTable, 0, destCloneObject.GameTable.Length);
            destCloneObject.BitsNum = BitsNum;
            destCloneObject.SubFrameNum = SubFrameNum;
            destCloneObject.Factor = Factor;
            destCloneObject.FrequenceDivsion = FrequenceDivsion;
            destCloneObject.ScanType = ScanType;
            destCloneObject.ShiftLenth = ShiftLenth;
            destCloneObject.ShiftClock = ShiftClock;
            // List properties are assigned by reference. After the copy, both objects share
            // ShiftClockList, DutyRationList, MaxRefreshRateList, StarRefreshRateList and
            // HighNumberList, so Initailize or GetRefreshData clearing one empties the other.
            destCloneObject.ShiftClockList = ShiftClockList;
            destCloneObject.ClockPhase = ClockPhase;
            destCloneObject.DutyRation = DutyRation;
            destCloneObject.DutyRationList = DutyRationList;

            destCloneObject.MaxRefreshRate = MaxRefreshRate;
            destCloneObject.MaxRefreshRateList = MaxRefreshRateList;

            destCloneObject.BrightnessEfficiency = BrightnessEfficiency;
            destCloneObject.MaxBrightness = MaxBrightness;

            destCloneObject.GammaStartValue = GammaStartValue;
            destCloneObject.GammaMaxValue = GammaMaxValue;
            destCloneObject.GammaShift = GammaShift;
            // Goes through the GammaValue setter, which leaves an in-range source value as it is.
            destCloneObject.GammaValue = GammaValue;
            destCloneObject.ContrastValue = ContrastValue;

            destCloneObject.FixValue = FixValue;
            destCloneObject.ROScale = ROScale;

            destCloneObject.FriedFreuquance = FriedFreuquance;
            destCloneObject.SystemClock = SystemClock;
            destCloneObject.StarRefreshRate = StarRefreshRate;
            destCloneObject.StarRefreshRateList = StarRefreshRateList;
            destCloneObject.HighNumber = HighNumber;
            destCloneObject.HighNumberList = HighNumberList;

            destCloneObject.ShadowZeroVal0 = ShadowZeroVal0;
            destCloneObject.ShadowZeroVal1 = ShadowZeroVal1;
            destCloneObject.ShadowZeroVal2 = ShadowZeroVal2;
            destCloneObject.RedCompsentionOne = RedCompsentionOne;
            destCloneObject.GreenCompsentionOne = GreenCompsentionOne;
            destCloneObject.BlueCompsentionOne = BlueCompsentionOne;
            destCloneObject.RGBSQ = RGBSQ;
            destCloneObject.Value3D = Value3D;
            // Value3DMax is copied along with Value3D, so the clone keeps the source's range
            // instead of the 4559 default.
            destCloneObject.Value3DMax = Value3DMax;

            destCloneObject.RedJumpOne = RedJumpOne;
            destCloneObject.RedJumpTwo = RedJumpTwo;
            destCloneObject.RedJumpThree = RedJumpThree;
            destCloneObject.RedJumpFour = RedJumpFour;

            destCloneObject.GreenJumpOne = GreenJumpOne;
            destCloneObject.GreenJumpTwo = GreenJumpTwo;
            destCloneObject.GreenJumpThree = GreenJumpThree;
            destCloneObject.GreenJumpFour = GreenJumpFour;

            destCloneObject.BlueJumpOne = BlueJumpOne;
            destCloneObject.BlueJumpTwo = BlueJumpTwo;
            destCloneObject.BlueJumpThree = BlueJumpThree;
            destCloneObject.BlueJumpFour = BlueJumpFour;

            destCloneObject.CompensateValue = CompensateValue;
            destCloneObject.CurrentRed = CurrentRed;
            destCloneObject.CurrentGreen = CurrentGreen;
            destCloneObject.CurrentBlue = CurrentBlue;
            destCloneObject.CurrentThresholdVoltateOne = CurrentThresholdVoltateOne;
            destCloneObject.CurrentThresholdVoltateTwo = CurrentThresholdVoltateTwo;
            destCloneObject.CurrentThresholdVoltateThree = CurrentThresholdVoltateThree;
            destCloneObject.ModePinControlOne = ModePinControlOne;
            destCloneObject.ModePinControlTwo = ModePinControlTwo;
            destCloneObject.ModePinControlThree = ModePinControlThree;
            destCloneObject.GearCurrent = GearCurrent;
            destCloneObject.RedPresentGain = RedPresentGain;
            destCloneObject.GreenPresentGain = GreenPresentGain;
            destCloneObject.BluePresentGain = BluePresentGain;
            destCloneObject.PassThroughMode = PassThroughMode;
            // Members not listed keep the destination's own values. These include the timing
            // values, start colors and scans, row voltages, first-line values, DoubleClk and the
            // gain table.
            destCloneObject.IsLowPower = IsLowPower;
            return true;
        }

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The fresh instance starts with its own default arrays and gain table; CopyTo then
            // overlays the copied members.
            ChipLS9903ExtendProperty cloneObject = new ChipLS9903ExtendProperty();
            if (CopyTo(cloneObject))
            {
                return cloneObject;
            }
            return null;
        }

        #endregion

        #region ICurrentGainChip
        /// <summary>
        /// 红色电流增益尺度值
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            // RedGain, GreenGain and BlueGain alias CurrentRed, CurrentGreen and CurrentBlue. A
            // gain set through the interface is what SetCurrent6619 sends at the next
            // UpdateParamaters.
            get { return CurrentRed; }
            set { CurrentRed = value; }
        }

        /// <summary>
        /// 绿色电流增益尺度值
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get { return CurrentGreen; }
            set { CurrentGreen = value; }
        }

        /// <summary>
        /// 蓝色电流增益尺度值
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get { return CurrentBlue; }
            set { CurrentBlue = value; }
        }

        /// <summary>
        /// 红预电流增益
        /// </summary>
        [XmlIgnore]
        public int VRedGain { get; set; }

        /// <summary>
        /// 发送之前是否读取相关寄存器的值
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // Reports true for every instance. The read commands themselves come from
            // GetCurrentGainReadCmds.
            get { return true; }
        }

        /// <summary>
        /// 远程屏亮度调节使用的当前芯片的电流档位信息(对于同一芯片不同发送板卡时产生的电流档位的不同)
        /// 其连接的扫描板扫数不同，要求的电流值不同， 增益不同，所用的档位信息也不同
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // Each read returns the table kept in _currentGainStepInfo. A table given to the
            // setter is kept there, and that field is what GetDefaultGain, GetStepCurrentGain and
            // GetGainRange use.
            get 
            {
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// 创建自定义的档位信息
        /// </summary>
        /// <returns>自定义的档位信息</returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo gainStepInfo = new CurrentGainStepInfo();

            //缺省创建0-100步进增益档位信息,对应的电流增益范围为0-2
            gainStepInfo.TotalStep = 101;
            // Step i maps to register value i, so the step number and the register value coincide
            // across 0 to 100.
            for (int i = 0; i < gainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();
                // The byte cast loses nothing, because i stays below 101.
                gainMapping.RegistorValue = (byte)i;
                // The integer product i*2 is divided by the float 100. Step 1 gives 0.02, step 50
                // gives 1.0 and step 100 gives 2.0.
                gainMapping.CurrentGain = i * 2 / 100f;

                // Keys are the step numbers 0 to 100. GetStepCurrentGain relies on this when it
                // uses a register value as the key.
                gainStepInfo.GainStepMapping.Add(i, gainMapping);
            }
            return gainStepInfo;
        }

        /// <summary>
        /// 根据电阻值与电流增益计算最终电流值
        /// </summary>
        /// <param name="resitanceValue">电阻值</param>
        /// <param name="currentGain">电流增益</param>
        /// <returns>电流值</returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0;

            // 2400 / 100 is integer division and gives 24, so the formula reduces to 14400 × gain
            // / R. Gain 1.0 with R 1200 gives 12. R of 0 gives infinity under float division.
            current = (0.6f * currentGain * (2400 / 100) * 1000) / resitanceValue;

            return current;
        }
        /// <summary>
        /// 根据电阻值与电流值计算电流增益值
        /// </summary>
        /// <param name="resitanceValue">电阻值</param>
        /// <param name="current">电流值</param>
        /// <returns>电流增益值</returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float gain = 0;

            // Inverse of GetCurrentFromGain: dividing by 1200, 2 and 6 is dividing by 14400, so
            // current 12 with R 1200 gives gain 1.0.
            gain = current * resitanceValue / 1200 / 2 / 6;

            return gain;
        }


        /// <summary>
        /// 获取档位信息-以电流为例
        /// </summary>
        /// <param name="defalutStep"> 缺省的档位</param>
        /// <param name="registorValue">对应的寄存器值</param>
        /// <param name="currentGain">上传当前配置到增益界面</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // These literal defaults are overwritten below by step 50 of the current table. With
            // the default table that yields register 50 and gain 1.0.
            defalutStep = 50;
            registorValue = 50;
            currentGain = 0.4950495f;

            //从增益界面的配置生成增益参数并赋值
            RegistorGainMapping gainMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gainMapping.RegistorValue;
            currentGain = gainMapping.CurrentGain;
        }

        /// <summary>
        /// 根据寄存器值获取对应的当前增益
        /// </summary>
        /// <param name="registorValue">寄存器值</param>
        /// <param name="step">根据寄存器获取对应档位</param>
        /// <param name="currentGain">根据寄存器获取对应含义下的增益参数</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The register value is taken as the step number. This matches the default table,
            // where step i has register i; a replaced table must keep that identity for the gain
            // returned to match the register.
            step = registorValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 获取当前芯片的增益范围
        /// </summary>
        /// <param name="maxGain">最大增益值</param>
        /// <param name="minGain">最小增益值</param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;

            // With no table, both outputs stay 0.
            if (_currentGainStepInfo != null)
            {
                int totalCount = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                // Uses TotalStep-1 as the last key, so the keys must run from 0 to TotalStep-1.
                // The default table gives a minimum of 0 and a maximum of 2.0.
                maxGain = _currentGainStepInfo.GainStepMapping[totalCount - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 根据当前增益生成发送给LCTServer的寄存器值或者增益值,时间超时以毫秒为单位
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // Regenerates PmData from the current properties first, without resending the shift
            // length, so the command below carries the fresh buffer.
            UpdateParamaters(false);
            List<RegisterCmdInfo> cmdList = new List<RegisterCmdInfo>();

            //计算参数数据：写寄存器PM数据
            RegisterCmdInfo pmDataPackage9929Value = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.Param_Cal,
                RegisterData = PmData,
                Address = new RegisterAddress()
                {
                    HightAddress = 0x1000
                }
            };
            // Only the PM segment is sent for a gain change. The DM segments regenerated alongside
            // it are not included.
            cmdList.Add(pmDataPackage9929Value);

            return cmdList;
        }

        /// <summary>
        /// 获取读取芯片寄存器的命令(有些芯片需要在发送之前读关联寄存器的值，获取格式化的命令)
        /// </summary>
        /// <returns>读取芯片寄存器的命令；失败 null</returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            return null;
        }
        #endregion
        /// <summary>
        /// 初始化显示，获取所有参数
        /// </summary>
        /// <param name="isTrue"> 是否还需要访问频率相关参数</param>
        public unsafe void Initailize(bool isTrue)
        {
            int val;
            // The first read on Initailize's fixed sequence of reads; val is reused for each
            // scalar that follows.
            Get16to16Mode(&val);
            PassThroughMode = val;

            //刷新率(不用,GetRefreshData()会获取刷新率)
            GetSystemClock6619(&val);
            // SystemClock here and ShiftClock below feed GetDutyRationList, which divides one by
            // the other. Both must be read before it runs.
            SystemClock = val;
            
            GetShiftLen6619(&val);
            ShiftLenth = val;
            GetFieldFrequence6619(&val);
            FriedFreuquance = val;
            try
            {
                // The list is cleared in place, so a clone that shares this instance through
                // CopyTo is emptied as well.
                if (ShiftClockList != null && ShiftClockList.Count > 0)
                {
                    ShiftClockList.Clear();
                }
                // 512 slots here, against 256 in GetRefreshData. The count from the library
                // decides how many are copied.
                double[] shiftClockArray = new double[512];
                int actullyShitClockNum = 0;
                fixed (double* ptrClockSzie = &shiftClockArray[0])
                {
                    GetShiftClockList6619(ptrClockSzie, &actullyShitClockNum);
                }
                for (int i = 0; i < actullyShitClockNum; i++)
                {
                    ShiftClockList.Add(shiftClockArray[i]);
                }
                double fDatd = 0;
                GetShiftClock6619(&fDatd);
                ShiftClock = Convert.ToDouble(fDatd);

            }
            catch (Exception ex)
            {
                // Any exception from the shift-clock read is swallowed. ShiftClockList may then be
                // partly filled or empty, and ShiftClock keeps its previous value.
                ex.ToString();
            }
            
            uint regVal = 0;
            // Index 23 holds the clock phase above its low byte. The value taken with
            // GetBitsValue(…, 15, 8) is what UpdateParamaters later shifts left by 8 and writes
            // back over the kept low byte.
            ReadLine(23, &regVal);
            regVal = UIntOperation.GetBitsValue(regVal, 15, 8);
            ClockPhase = (int)regVal;

            // Runs after the clock reads because the duty list size comes from them. It also sends
            // the library's default duty back with SetDutyRation, replacing any earlier choice.
            GetDutyRationList();

            // isTrue guards the three refresh lists. Both ReadParamaters overloads pass true.
            if (isTrue)
            {
                if (MaxRefreshRateList != null && MaxRefreshRateList.Count > 0)
                {
                    MaxRefreshRateList.Clear();
                }
                int maxRefreshRate = 0;
                // maxRefreshRate and TotalNum are reused for all three lists. Each call overwrites
                // the default and the count before its own copy loop.
                int TotalNum = 0;
                int[] freashrate = new int[100];
                int[] freashrates;
                fixed (int* intptrFreashRate = &freashrate[0])
                {
                    GetRefreshRateList6619(intptrFreashRate, &maxRefreshRate, &TotalNum);
                }
                for (int i = 0; i < TotalNum; i++)
                {
                    MaxRefreshRateList.Add(freashrate[i]);
                }

                // The list's default output becomes the selected maximum refresh rate.
                MaxRefreshRate = maxRefreshRate;

                if (HighNumberList != null && HighNumberList.Count > 0)
                {
                    HighNumberList.Clear();
                }
                freashrates = new int[100];
                fixed (int* intptrFreashRate = &freashrates[0])
                {
                    GetHighBitsNumList(intptrFreashRate, &maxRefreshRate, &TotalNum);
                }
                for (int i = 0; i < TotalNum; i++)
                {
                    HighNumberList.Add(freashrates[i]);
                }

                // HighNumber takes the high-bits default, reusing maxRefreshRate only as an output
                // slot.
                HighNumber = maxRefreshRate;

                if (StarRefreshRateList != null && StarRefreshRateList.Count > 0)
                {
                    StarRefreshRateList.Clear();
                }
                int[] intHz = new int[100];
                fixed (int* intptrHz = &intHz[0])
                {
                    GetStartRefreshRateList(intptrHz, &maxRefreshRate, &TotalNum);
                }
                for (int i = 0; i < TotalNum; i++)
                {
                    StarRefreshRateList.Add(intHz[i]);
                }
                // StarRefreshRate takes the start-rate default from the last of the three list
                // calls.
                StarRefreshRate = maxRefreshRate;
            }

            GetBrightUtilization6619(&val);
            BrightnessEfficiency = val;
            GetBrightBF(&val);
            MaxBrightness = val;
            
            GetGammaStart6619(&val);
            GammaStartValue = val;
            GetGammaMax6619(&val);
            GammaMaxValue = val;
            GetGammaStep6619(&val);
            GammaShift = val;

            double fVal = 0;
            GetGammaPara(&fVal);
            // Goes through the GammaValue setter, so a library value outside the accepted span
            // shows up as 2.8.
            GammaValue = (float)(fVal);

            GetContrastness6619(&val);
            ContrastValue = val;

            int RedVal = 0;
            int GreenVal = 0;
            int BlueVal = 0;
            GetCurrent6619(&RedVal, &GreenVal, &BlueVal);
            CurrentRed = RedVal;
            CurrentGreen = GreenVal;
            CurrentBlue = BlueVal;

            int nFixVal;
            double dROScale;
            GetFixValue(&nFixVal, &dROScale);
            FixValue = nFixVal;
            // ROScale is rounded to two decimals: 0.456 becomes 0.46. UpdateFixvalueAndROScale
            // rounds the same way.
            ROScale = Math.Round(dROScale, 2);

            int retVal;
            int val0, val1, val2;
            // The three blanking values map one-to-one onto ShadowZeroVal0 to ShadowZeroVal2, the
            // same triple UpdateParamaters sends back with Set9930SetValue.
            retVal = Get9930SetValue(&val0, &val1, &val2);
            ShadowZeroVal0 = val0;
            ShadowZeroVal1 = val1;
            ShadowZeroVal2 = val2;

            //sync RS by selection
            GetScanNum6619(&val);
            // ScanType mirrors the scan number that UpdateScanNum sends.
            ScanType = val;

            double dval = 0;
            GetDeltaK(&dval);
            CompensateValue = dval;
            
            //获取当前RGB顺序
            RGBSEQ rgbSeq;
            // The enum is read into a local and widened to int for RGBSQ.
            GetRGBSeq9929(&rgbSeq);
            RGBSQ = (int)rgbSeq;

            //获取当前修正值
            double errVal0, errVal1, errVal2, errVal3;
            GetError(0, &errVal0, &errVal1, &errVal2, &errVal3);
            // Outputs are rotated when stored: val3 becomes JumpOne, val0 JumpTwo, val1 the
            // compensation and val2 JumpFour. SetError later receives them in the order JumpTwo,
            // compensation, JumpFour, JumpOne.
            RedJumpOne = errVal3;
            RedJumpTwo = errVal0;
            RedCompsentionOne = errVal1;
            RedJumpFour = errVal2;

            // Same mapping for green (rgb 1).
            GetError(1, &errVal0, &errVal1, &errVal2, &errVal3);
            GreenJumpOne = errVal3;
            GreenJumpTwo = errVal0;
            GreenCompsentionOne = errVal1;
            GreenJumpFour = errVal2;

            // Same mapping for blue (rgb 2).
            GetError(2, &errVal0, &errVal1, &errVal2, &errVal3);
            BlueJumpOne = errVal3;
            BlueJumpTwo = errVal0;
            BlueCompsentionOne = errVal1;
            BlueJumpFour = errVal2;

            int v3D;
            int v3DMax;
            Get3DPara(&v3D, &v3DMax);
            Value3D = v3D;
            // Replaces the 4559 default with the library's limit.
            Value3DMax = v3DMax;

            int val0a, val1a, val2a;
            GetSelVds(&val0a, &val1a, &val2a);
            CurrentThresholdVoltateOne = val0a;
            CurrentThresholdVoltateTwo = val1a;
            CurrentThresholdVoltateThree = val2a;

            // The three locals from the threshold read are reused for the MPad values.
            GetMPad(&val0a, &val1a, &val2a);
            ModePinControlOne = val0a;
            ModePinControlTwo = val1a;
            ModePinControlThree = val2a;

            int tempGear = 0;
            GetGearCurrent(&tempGear);
            GearCurrent = tempGear;

            int preR;
            int preG;
            int preB;
            GetPreCurrent(&preR, &preG, &preB);
            RedPresentGain = preR;
            GreenPresentGain = preG;
            BluePresentGain = preB;

            int lowPower = 0;
            GetLowPower(&lowPower);
            // Any positive flag counts as low power.
            IsLowPower = lowPower > 0 ? true : false;
        }

        /// <summary>
        /// 上传所有参数
        /// </summary>
        /// <param name="isTrue"> 是否还需要访问频率相关参数</param>
        public unsafe void UpdateParamaters(bool isTrue)
        {
            if(this == null)
            {
                return;
            }
            // The card ID is reset to 0 before anything else is sent.
            SetControlCardID(0);
            // Settings are sent in this fixed order, and the segment buffers read at the end
            // reflect all of them.
            Set16to16Mode(PassThroughMode);
            SetFieldFrequence6619(FriedFreuquance);
            SetSystemClock6619(SystemClock);
            SetShiftClock6619(ShiftClock);

            uint regVal;
            // Read-modify-write of index 23: the low byte is kept and ClockPhase goes above it.
            // For example, register 0x12AB with phase 5 becomes 0x5AB; bits above the phase are
            // taken from ClockPhase << 8.
            ReadLine(23, &regVal);
            WriteLine(23, (regVal & 0xff) | (uint)(this.ClockPhase << 8));

            // DutyRation is the value GetDutyRationList or UpdateDutyRation last stored.
            SetDutyRation(DutyRation);

            SetBrightBF(MaxBrightness);
            SetGammaStart6619(GammaStartValue);
            SetGammaStep6619(GammaShift);
            SetCurrent6619(CurrentRed, CurrentGreen, CurrentBlue);
            SetPreCurrent(RedPresentGain, GreenPresentGain, BluePresentGain);
            SetDeltaK(CompensateValue);
            SetFixValue(FixValue, ROScale);

            // The shift length is sent only when isTrue. GetCurrentGainSendCmds passes false and
            // LoadTestMode passes true.
            if (isTrue)
            {
                SetShiftLen6619(ShiftLenth);
            }

            Set9930SetValue(ShadowZeroVal0, ShadowZeroVal1, ShadowZeroVal2);

            double val0 = RedJumpOne;
            double val1 = RedJumpTwo;
            double val2 = RedCompsentionOne;
            double val3 = RedJumpFour;
            // The first two arguments are mode and channel, both 0 for red. The doubles go in the
            // order JumpTwo, compensation, JumpFour, JumpOne, the reverse of Initailize's mapping.
            SetError(0, 0, val1, val2, val3, val0);

            double val0g = GreenJumpOne;
            double val1g = GreenJumpTwo;
            double val2g = GreenCompsentionOne;
            double val3g = GreenJumpFour;
            // Green uses mode 1 and channel 1, with the same argument order.
            SetError(1, 1, val1g, val2g, val3g, val0g);

            double val0b = BlueJumpOne;
            double val1b = BlueJumpTwo;
            double val2b = BlueCompsentionOne;
            double val3b = BlueJumpFour;
            // Blue uses mode 2 and channel 2, with the same argument order.
            SetError(2, 2, val1b, val2b, val3b, val0b);
            SetSelVds(CurrentThresholdVoltateOne, CurrentThresholdVoltateTwo, CurrentThresholdVoltateThree);
            SetMPad(ModePinControlOne, ModePinControlTwo, ModePinControlThree);

            SetGearCurrent(GearCurrent);

            SetLowPower(IsLowPower ? 1 : 0);

            // Initailize does not read DoubleClk, so this sends 0 unless GetDoubleClkSelf or
            // UpdateDoubleClk has run.
            SetDoubleClk(DoubleClk);

            // Four segment lengths in PM, DM1, DM2, DM3 order. Only the first paraActualCount are
            // summed, and entries the library leaves untouched stay zero.
            int[] paramLen = new int[4];
            int paraActualCount;
            fixed (int* ptrReadBackLength = &paramLen[0])
            {
                GetGenParamBufLen6619(4, ptrReadBackLength, &paraActualCount);
            }
            int bufferLen = 0;
            // bufferLen is the total of the reported segments: lengths 4096, 1024, 1024 and 512
            // give 6656.
            for (int i = 0; i < paraActualCount; i++)
            {
                bufferLen += paramLen[i];
            }

            //写PM数据
            if (bufferLen == 0)
            {
                // With no generated data, the previous PmData, DM buffers and gamma table are
                // kept.
                return;
            }
            // Each segment starts at the sum of the earlier lengths: with 4096, 1024, 1024 and 512
            // the offsets are 0, 4096, 5120 and 6144. Every call re-fetches the whole buffer and
            // rewrites its own dump file.
            PmData = GetDataFrom9935IC(paramLen, bufferLen, 0, 0, PmPath);
            DmFirstData = GetDataFrom9935IC(paramLen, bufferLen, 1, paramLen[0], DmFirstPath);
            DmSecondData = GetDataFrom9935IC(paramLen, bufferLen, 2, paramLen[1] + paramLen[0], DmSecondPath);
            // A zero length for DM3 gives an empty array, which GetScanParamPackageList then
            // skips.
            DmThridData = GetDataFrom9935IC(paramLen, bufferLen, 3, paramLen[2] + paramLen[1] + paramLen[0], DmThirdPath);
            // The gamma table is rebuilt last from the current gamma properties and written to the
            // config folder.
            GetGamaTable(GammaValue, GammaStartValue, GammaShift, GammaMaxValue);
        }

        /// <summary>
        /// C#计算GAMMA表
        /// </summary>
        /// <param name="isCustomGamma"></param>
        /// <returns></returns>
        public int UpdateCustomGamma(bool isCustomGamma)
        {
            int retVal;
            int flag = 0;
            // Maps the bool to 1 or 0 for the library flag and returns the library status
            // unchanged.
            if (isCustomGamma)
            {
                flag = 1;
            }

            retVal = SetCustomGammaFlag(flag);
            return retVal;
        }
        /// <summary>
        /// Hands a test-data file path to the library, then sends all properties, including the
        /// shift length, and regenerates every buffer.
        /// </summary>
        public unsafe void LoadTestMode(string path)
        {
            // The array is sized from the path plus one terminator byte, so a path of any length
            // fits.
            byte[] chars = Encoding.Default.GetBytes(path + "\0");
            if (this == null)
            {
                return;
            }
            // The path goes to the library as a null-terminated ANSI string.
            fixed (byte* ptrPath = &chars[0])
            {
                SetTestData((char*)ptrPath);
            }
            // Runs after the test data is loaded, sending every property over it and regenerating
            // all four segments and the gamma table.
            UpdateParamaters(true);
        }
        /// <summary>
        /// 从文件读取参数
        /// </summary>
        /// <param name="isFirstLoad"></param>
        public unsafe void ReadParamaters(bool isFirstLoad, DecodeType decodeType )
        {
            // The library is initialised with 15 on every read, before any buffer is loaded.
            iniDLL6619(15);
            // PmData counts as unusable when it is null, shorter than 4096 bytes or all zero. The
            // default PM text file is parsed instead in that case.
            if (isFirstLoad || !PmDataIsValid(PmData))  //为解决bug:未打开工程文件，连接屏幕，读不到屏幕反馈的值
            {
                StreamReader sr = null;
                // FirstPmOutPath holds comma-separated hex words. Trimming and removing CRLF and
                // spaces leaves a plain comma list for the split.
                sr = File.OpenText(FirstPmOutPath);
                string str = sr.ReadToEnd();
                sr.Close();
                str = str.Trim();
                str = str.Replace("\r\n", "");
                str = str.Replace(" ", "");
                string[] ss = str.Split(',');
                byte[] bb = new byte[DataLength * 2];
                int s = 0;
                // Each word becomes two bytes, low byte first: "1A2B" gives 0x2B then 0x1A.
                // Exactly DataLength (2048) words are read, so the file needs at least that many,
                // and only the low 16 bits of each word are kept.
                for (int i = 0; i < DataLength; i++)
                {
                    bb[s] = (byte)(Convert.ToInt32(ss[i], 16));
                    s++;
                    bb[s] = (byte)(Convert.ToInt32(ss[i], 16) >> 8);
                    s++;
                }
                // PmData receives a copy of the parsed bytes, and the same bytes are loaded into
                // the library.
                PmData = new byte[DataLength * 2];
                Array.Copy(bb, PmData, bb.Length);
                fixed (byte* pb = &bb[0])
                {
                    loadConfigBuffer6619(pb, DataLength * 2);
                }
            }
            else
            {
                //PmData已经是一个有效的PmData, 直接使用就好
                fixed (byte* pb = &PmData[0])
                {
                    // A valid PmData is loaded as is, with the fixed length 4096.
                    loadConfigBuffer6619(pb, DataLength * 2);
                }
            }
             
            // Reads every value back, including the refresh lists, so the properties match what
            // was just loaded.
            Initailize(true);
        }

        /// <summary>
        /// 通过指定芯片IP的版本号加载版本所对应的数据(此方法只有9929有用)
        /// </summary>
        /// <param name="isFirstLoad"></param>
        /// <param name="chipIP">芯片IP版本号</param>
        public unsafe void ReadParamaters(bool isFirstLoad, DecodeType decodeType,int chipIP)
        {
            // Same flow as the other overload, except that the IP version is set before parsing
            // and a reused PmData is loaded at its own length.
            iniDLL6619(15);
            if (isFirstLoad || !PmDataIsValid(PmData))  //为解决bug:未打开工程文件，连接屏幕，读不到屏幕反馈的值
            {
                StreamReader sr = null;
                //在读数据之前需先设置版本，否则会将低版本的数据显示到高版本界面上(9929特殊情况)
                int isOld = 0;
                SetIPVersion(chipIP, &isOld);
                sr = File.OpenText(FirstPmOutPath);
                string str = sr.ReadToEnd();
                sr.Close();
                str = str.Trim();
                str = str.Replace("\r\n", "");
                str = str.Replace(" ", "");
                string[] ss = str.Split(',');
                byte[] bb = new byte[DataLength * 2];
                int s = 0;
                for (int i = 0; i < DataLength; i++)
                {
                    bb[s] = (byte)(Convert.ToInt32(ss[i], 16));
                    s++;
                    bb[s] = (byte)(Convert.ToInt32(ss[i], 16) >> 8);
                    s++;
                }
                PmData = new byte[DataLength * 2];
                Array.Copy(bb, PmData, bb.Length);
                fixed (byte* pb = &bb[0])
                {
                    loadConfigBuffer6619(pb, DataLength * 2);
                }
            }
            else
            {
                //PmData已经是一个有效的PmData, 直接使用就好
                fixed (byte* pb = &PmData[0])
                {
                    // Unlike the other overload, this path passes PmData.Length, which
                    // PmDataIsValid has ensured is at least 4096.
                    loadConfigBuffer6619(pb, PmData.Length);
                }
            }
            Initailize(true);
        }

        private void WritePmDataToFile(string fileName, byte[] pmData)
        {
			if (pmData == null)
            {
                return;
            }
            FileStream fs = null;
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                fs.Write(pmData, 0, pmData.Length);
                fs.Close();
                fs.Dispose();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 刷新扫描板属性的Gamma相关参数
        /// </summary>
        public void RefreshScanBoardProperty(ref ScanBoardProperty scanBoardProperty)
        {
            // Gamma is sent as a byte of tenths rounded to nearest: 2.8 gives 28 and 2.86 gives
            // 29.
            scanBoardProperty.GammaValue = (byte)(GammaValue * 10 + 0.5);
            // AshValue takes the gamma start, StepValue the gamma step and MaxGammaValue the gamma
            // maximum, all as they are currently stored.
            scanBoardProperty.AshValue = GammaStartValue;
            scanBoardProperty.StepValue = GammaShift;
            scanBoardProperty.MaxGammaValue = GammaMaxValue;
        }

        /// <summary>
        /// 获取占空比列表
        /// </summary>
        public unsafe void GetDutyRationList()
        {
            try
            {
                int nDefaul;
                // List length is SystemClock / ShiftClock truncated, minus one: clock 100 with
                // shift clock 12.5 gives 8, so 7 entries are read.
                int num = (int)(SystemClock / ShiftClock);
                if (DutyRationList != null && DutyRationList.Count > 0)
                {
                    DutyRationList.Clear();
                }
                // A quotient of 1 gives an empty array, and taking &intHz[0] throws; a quotient of
                // 0 or less makes the allocation throw. The catch below swallows both, leaving the
                // list cleared and DutyRation unchanged.
                double[] intHz = new double[num - 1];
                fixed (double* intptrHz = &intHz[0])
                {
                    GetDutyRation(intptrHz, &nDefaul);
                }
                for (int i = 0; i < num - 1; i++)
                {
                    DutyRationList.Add(intHz[i]);
                }
                // The library's default index is sent back and stored, so each call resets any
                // duty choice made earlier.
                SetDutyRation(nDefaul);
                DutyRation = nDefaul;
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

		/// <summary>
        /// 获取行驱动是否取反
        /// </summary>
        /// <returns></returns>
        public unsafe bool GetReverseEnable()
        {
            int variableValue = 0;
            GetRowReverseFlag(&variableValue);
            // Any positive flag from the library means reversed.
            if (variableValue > 0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 设置简精简模式
        /// </summary>
        /// <param name="isStreamline"></param>
        public int SetJianMode(bool isStreamline)
        {
            int retVal =0;
            // Overload on bool that forwards 1 or 0 to the int import of the same name.
            if (isStreamline)
            {
                retVal = 1;
            }
            else
            {
                retVal = 0;
            }
            return SetJianMode(retVal);
        }

        /// <summary>
        /// 更新刷新率，会导致重新获取移位时钟列表等
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateFieldFrequency(int val)
        {
            // The value is stored before sending. GetRefreshData then reloads the shift-clock and
            // refresh lists and resets gamma start, step, maximum, contrast and both clock phases
            // to the library's values.
            FriedFreuquance = val;
            int retVal = SetFieldFrequence6619(val);
            GetRefreshData();
            return retVal;
        }

        /// <summary>
        /// 获取刷新相关(移位时钟移位时钟列表、最大刷新率列表 、高位数列表、 最小刷新率列表)
        /// </summary>
        private unsafe void GetRefreshData()
        {
            //移位时钟
            if (ShiftClockList != null && ShiftClockList.Count > 0)
            {
                ShiftClockList.Clear();
            }
            // 256 slots here, half of Initailize's 512. The count from the library decides how
            // many are copied.
            double[] shiftClockArray = new double[256];
            int actullyShitClockNum = 0;
            fixed (double* ptrClockSzie = &shiftClockArray[0])
            {
                GetShiftClockList6619(ptrClockSzie, &actullyShitClockNum);
            }
            for (int i = 0; i < actullyShitClockNum; i++)
            {
                ShiftClockList.Add(shiftClockArray[i]);
            }

            double fDatd = 0;
            GetShiftClock6619(&fDatd);
            // ShiftClock takes the library's current value, which may differ from what was set
            // before the refresh.
            ShiftClock = Convert.ToDouble(fDatd);

            //刷新率
            if (MaxRefreshRateList != null && MaxRefreshRateList.Count > 0)
            {
                MaxRefreshRateList.Clear();
            }
            // maxRefreshRate and TotalNum are reused as output slots for all three lists, as in
            // Initailize.
            int maxRefreshRate = 0;
            int TotalNum = 0;
            int[] freashrate = new int[100];
            fixed (int* intptrFreashRate = &freashrate[0])
            {
                GetRefreshRateList6619(intptrFreashRate, &maxRefreshRate, &TotalNum);
            }
            for (int i = 0; i < TotalNum; i++)
            {
                MaxRefreshRateList.Add(freashrate[i]);
            }
            MaxRefreshRate = maxRefreshRate;

            //高位数
            if (HighNumberList != null && HighNumberList.Count > 0)
            {
                HighNumberList.Clear();
            }
            int[] freashRates = new int[100];
            fixed (int* intptrFreashRate = &freashRates[0])
            {
                GetHighBitsNumList(intptrFreashRate, &maxRefreshRate, &TotalNum);
            }
            for (int i = 0; i < TotalNum; i++)
            {
                HighNumberList.Add(freashRates[i]);
            }
            // HighNumber takes the high-bits default; no SetHighBitsNum follows here.
            HighNumber = maxRefreshRate;

            //最小刷新
            if (StarRefreshRateList != null && StarRefreshRateList.Count > 0)
            {
                StarRefreshRateList.Clear();
            }
            int[] intHz = new int[100];
            fixed (int* intptrHz = &intHz[0])
            {
                GetStartRefreshRateList(intptrHz, &maxRefreshRate, &TotalNum);
            }
            for (int i = 0; i < TotalNum; i++)
            {
                StarRefreshRateList.Add(intHz[i]);
            }
            // StarRefreshRate takes the start-rate default; no SetStartRefreshRate follows here.
            StarRefreshRate = maxRefreshRate;
          
            int nAsh;
            int nStep;
            int nMaxVal;
            int nContrastval;
            int val;
            int PhsseVal;
            int rowphsseVal;
            // Gamma start and step are replaced by the defaults, not by the current library
            // values. A start or step set earlier is lost on every clock or refresh change.
            GetDefaultGammaPara(&nAsh, &nStep);
            GammaStartValue = nAsh;
            GammaShift = nStep;

            GetContrastness6619(&nContrastval);
            ContrastValue = nContrastval;

            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;

            // ClockPhase takes the default phase. It reaches index 23 only at the next
            // UpdateParamaters.
            GetDefaultPhase9929(&PhsseVal);
            ClockPhase = PhsseVal;

            GetDefaultRowPhase9929(&rowphsseVal);
            // LineClockPhase takes the default row phase without a SetRowPhase call.
            LineClockPhase = rowphsseVal;

        }

        /// <summary>
        /// 设置系统时钟
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateSystemClock(int val)
        {
            if(this == null)
            {
                return 0;
            }
            // Stores, then sends. The lists reloaded afterwards are those the library reports for
            // the new clock.
            SystemClock = val;
            int retVal = SetSystemClock6619(val);
            GetRefreshData();
            return retVal;
        }

        /// <summary>
        /// 设置最小刷新率
        /// </summary>
        /// <param name="startRefresh"></param>
        public unsafe int UpdateStartRefresh(int startRefresh)
        {
            if(this == null)
            {
                return 0;
            }
            // Only the start rate and the gamma maximum are refreshed; the refresh-rate and
            // high-bits lists are left alone.
            int retVal = SetStartRefreshRate(startRefresh);
            StarRefreshRate = startRefresh;
            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            return retVal;
        }

        /// <summary>
        /// 设置最大刷新率
        /// </summary>
        /// <param name="maxRefresh"></param>
        public unsafe int UpdateMaxRefresh(int maxRefresh)
        {
            if(this == null)
            {
                return 0;
            }
            // Changing the maximum cascades downward: the high-bits list is reloaded and its
            // default applied, then the start-rate list is reloaded and its default applied. Both
            // earlier choices are replaced.
            int retVal = SetRefreshRate6619(maxRefresh);
            MaxRefreshRate = maxRefresh;
            if (HighNumberList != null && HighNumberList.Count > 0)
            {
                HighNumberList.Clear();
            }
            int nDefaul;
            int nNum;
            int[] tempHigh = new int[100];
            fixed (int* intptrFreashRate = &tempHigh[0])
            {
                GetHighBitsNumList(intptrFreashRate, &nDefaul, &nNum);
            }
            for (int i = 0; i < nNum; i++)
            {
                HighNumberList.Add(tempHigh[i]);
            }
            // The high-bits default is applied before the start-rate list is read, so that list is
            // the one reported after the new high-bits value.
            SetHighBitsNum(nDefaul);
            HighNumber = nDefaul;
            if (StarRefreshRateList != null && StarRefreshRateList.Count > 0)
            {
                StarRefreshRateList.Clear();
            }
            int[] intHz = new int[100];
            fixed (int* intptrHz = &intHz[0])
            {
                GetStartRefreshRateList(intptrHz, &nDefaul, &nNum);
            }
            for (int i = 0; i < nNum; i++)
            {
                StarRefreshRateList.Add(intHz[i]);
            }
            SetStartRefreshRate(nDefaul);
            StarRefreshRate = nDefaul;

            // Gamma maximum, contrast and brightness efficiency are re-read after the cascade.
            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            int nContrastval;
            GetContrastness6619(&nContrastval);
            ContrastValue = nContrastval;
            int nBrightness;
            GetBrightUtilization6619(&nBrightness);
            BrightnessEfficiency = nBrightness;
            return retVal;
        }

        /// <summary>
        ///  设置高位值
        /// </summary>
        /// <param name="highNum">高位值</param>
        /// <returns></returns>
        public unsafe int UpdateHighNumber(int highNum)
        {
            if(this == null)
            {
                return 0;
            }
            // One level of the same cascade: only the start-rate list is reloaded and its default
            // applied.
            int retVal = SetHighBitsNum(highNum);
            HighNumber = highNum;
            if (StarRefreshRateList != null && StarRefreshRateList.Count > 0)
            {
                StarRefreshRateList.Clear();
            }
            int nDefaul;
            int nNum;
            int[] intHz = new int[100];
            fixed (int* intptrHz = &intHz[0])
            {
                GetStartRefreshRateList(intptrHz, &nDefaul, &nNum);
            }
            for (int i = 0; i < nNum; i++)
            {
                StarRefreshRateList.Add(intHz[i]);
            }
            SetStartRefreshRate(nDefaul);
            StarRefreshRate = nDefaul;

            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            int nContrastval;
            GetContrastness6619(&nContrastval);
            ContrastValue = nContrastval;
            int nBrightness;
            GetBrightUtilization6619(&nBrightness);
            BrightnessEfficiency = nBrightness;
            return retVal;
        }
        /// <summary>
        /// 获取默认时钟
        /// </summary>
        /// <returns></returns>
        public unsafe int GetDefaultClock()
        {
            if(this == null)
            {
                return 0;
            }
            int PhsseVal = 0;
            // The default phase is returned, not stored in ClockPhase. GammaMaxValue is refreshed
            // as a side effect.
            GetDefaultPhase9929(&PhsseVal);

            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            return PhsseVal;
        }
        /// <summary>
        /// 获取Gamma默认时钟
        /// </summary>
        /// <param name="nStart"></param>
        /// <param name="nStep"></param>
        /// <returns></returns>
        public unsafe int GetGammaDefaultClock(out int nStart, out int nStep)
        {
            // The outs are set to 0 first so that they are assigned on every path.
            nStart = 0;
            nStep = 0;
            if(this == null)
            {
                return 0;
            }
            int nAsh;
            int nNotStep;
            // Returns the library status. The defaults go out through nStart and nStep without
            // touching GammaStartValue or GammaShift.
            int callVal = GetDefaultGammaPara(&nAsh, &nNotStep);
            nStart = nAsh;
            nStep = nNotStep;

            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            return callVal;
        }

        /// <summary>
        /// 更新移位时钟
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateShiftClock(double val)
        {
			if (this == null)
            {
                return 0;
            }
            // Stored before sending, then the refresh data are reloaded, which also resets gamma
            // and phase defaults.
            ShiftClock = val;
            int retVal = SetShiftClock6619(val);
            GetRefreshData();
            return retVal;
        }

        /// <summary>
        /// 更新时钟相位
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateClockPhase(int val)
        {
            uint regVal;
            // Same read-modify-write of index 23 as UpdateParamaters: the low byte is kept and val
            // goes above it. ClockPhase is not changed here, so the next UpdateParamaters writes
            // the property's value.
            ReadLine(23, &regVal);
            WriteLine(23, (regVal & 0xff) | (uint)(val << 8));
            // Returns 0 whatever the register calls reported.
            return 0;
        }

        /// <summary>
        /// 更新列占空比
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateDutyRation(int val)
        {
            // Stored, then sent. The selection stays in DutyRation for UpdateParamaters.
            DutyRation = val;
            return SetDutyRation(val);
        }

        /// <summary>
        /// 更新移位长度
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateShiftLength(int val)
        {
            if (this == null)
            {
                return 0;
            }
            ShiftLenth = val;
            // The refresh data reloaded next depend on the new shift length.
            int retVal = SetShiftLen6619(val);
            GetRefreshData();
            int nHightBits;
            int nCoverBits;
            int nRestBits;
            int nLoops;
            // PositiveScan becomes high bits plus cover bits, and NegetiveScan the rest bits: 4, 2
            // and 3 give 6 and 3. nLoops is read but not stored.
            GetControlInfor(&nHightBits, &nCoverBits, &nRestBits, &nLoops);
            PositiveScan = nHightBits + nCoverBits;
            NegetiveScan = nRestBits;
            return retVal;
        }

        /// <summary>
        /// 行扫描方式
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateScanNum(int val)
        {
            if(this == null)
            {
                return 0;
            }
            ScanType = val;
            int retVal = SetScanNum6619(val);

            int nMinPulse;
            // The minimum pulse is re-read after the scan change, before the refresh lists.
            GetMinPulse(&nMinPulse);
            MinWidth = nMinPulse;

            GetRefreshData();
            return retVal;
        }
        /// <summary>
        /// 设置GAMMA起始点
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateGammaStartValue(int val)
        {
			if (this == null)
            {
                return 0;
            }
            GammaStartValue = val;
            // Stored, then sent; GammaMaxValue is not re-read here.
            return SetGammaStart6619(val);
        }

        /// <summary>
        /// 设置Gamma
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateGammaPara(float val)
        {
            if (this == null)
            {
                return 0;
            }
            // The property goes through the setter's range check, while SetGammaPara gets val as
            // passed. For 5.0 the property holds 2.8 and the library 5.0.
            GammaValue = val;
            return SetGammaPara(val);
        }

        /// <summary>
        /// 设置GAMMA值移位
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateGammaLengthValue(int val)
        {
			if (this == null)
            {
                return 0;
            }
            // GammaShift is the step value sent with SetGammaStep6619.
            GammaShift = val;
            return SetGammaStep6619(val);
        }

        /// <summary>
        /// 设置最大亮度
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateMaxBright(int val)
        {
            if (this == null)
            {
                return 0;
            }
            // Stored in MaxBrightness and sent with SetBrightBF.
            MaxBrightness = val;
            return SetBrightBF(val);
        }
        /// <summary>
        /// 获取Gamma参数
        /// </summary>
        private unsafe void GetGammaParam()
        {
            int nAsh;
            int nStep;
            // Like GetRefreshData, this takes the default start and step rather than the current
            // ones. It then refreshes gamma maximum, contrast and brightness efficiency.
            GetDefaultGammaPara(&nAsh, &nStep);
            GammaStartValue = nAsh;
            GammaShift = nStep;

            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            int nContrastval;
            GetContrastness6619(&nContrastval);
            ContrastValue = nContrastval;
            int nBrightness;
            GetBrightUtilization6619(&nBrightness);
            BrightnessEfficiency = nBrightness;
        }

        /// <summary>
        /// 设置PcB版本
        /// </summary>
        /// <param name="isNewPcbVerssion">是否是新Pcb版本 6404B</param>
        public void SetNewPcbVersion(bool isNewPcbVerssion)
        {
            int val = 0;
            if (isNewPcbVerssion)
            {
                val = 1;
            }
            else
            {
                val = 0;
            }

            // Only the library receives the flag; IsNewPcbVersion is left as it is.
            int retVal = SetPCBVersion(val);
        }

        /// <summary>
        /// 设置修正值
        /// </summary>
        /// <param name="flag">0: R 1: G 2: B</param>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <param name="val3"></param>
        /// <param name="val4"></param>
        public unsafe void FixedJump(int flag, double val1, double val2, double val3, double val4)
        {
            // flag 0 is red, 1 is green and anything else is blue. The arguments arrive as val1
            // JumpTwo, val2 compensation, val3 JumpFour and val4 JumpOne, already in SetError's
            // order; UpdateSetError takes JumpOne first instead.
            if (flag == 0)
            {
                RedJumpOne = val4;
                RedJumpTwo = val1;
                RedCompsentionOne = val2;
                RedJumpFour = val3;
                // Mode 3 here, where UpdateSetError and UpdateParamaters pass the channel number
                // as the mode.
                SetError(3, 0, val1, val2, val3, val4);
            }
            else if (flag == 1)
            {
                GreenJumpOne = val4;
                GreenJumpTwo = val1;
                GreenCompsentionOne = val2;
                GreenJumpFour = val3;

                SetError(3, 1, val1, val2, val3, val4);
            }
            else
            {
                BlueJumpOne = val4;
                BlueJumpTwo = val1;
                BlueCompsentionOne = val2;
                BlueJumpFour = val3;

                SetError(3, 2, val1, val2, val3, val4);
            }

            //获取实际传出数据的参数情况
            int[] paramLen = new int[4];
            int paraActualCount;
            fixed (int* ptrReadBackLength = &paramLen[0])
            {
                GetGenParamBufLen6619(4, ptrReadBackLength, &paraActualCount);
            }
            //计算总长度
            int bufferLen = 0;
            for (int i = 0; i < paraActualCount; i++)
            {
                bufferLen += paramLen[i];
            }

            // When nothing is reported, PmData stays as it was.
            if (bufferLen == 0)
            {
                return;
            }
            //获取数据缓存!
            PmData = GetDataFrom9935IC(paramLen, bufferLen, 0, 0, PmPath);
        }

        /// <summary>
        /// 设置修正值
        /// </summary>
        /// <param name="flag">0: R 1: G 2: B</param>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <param name="val3"></param>
        /// <param name="val4"></param>
        public void UpdateSetError(int flag, double val1, double val2, double val3, double val4)
        {
            // The caller's order is JumpOne, JumpTwo, compensation, JumpFour. The call below moves
            // JumpOne to last to match SetError. Mode equals the channel, and any flag other than
            // 0 or 1 writes blue.
            if (flag == 0)
            {
                RedJumpOne = val1;
                RedJumpTwo = val2;
                RedCompsentionOne = val3;
                RedJumpFour = val4;

                SetError(0, 0, val2, val3, val4, val1);
            }
            else if (flag == 1)
            {
                GreenJumpOne = val1;
                GreenJumpTwo = val2;
                GreenCompsentionOne = val3;
                GreenJumpFour = val4;

                SetError(1, 1, val2, val3, val4, val1);
            }
            else
            {
                BlueJumpOne = val1;
                BlueJumpTwo = val2;
                BlueCompsentionOne = val3;
                BlueJumpFour = val4;

                SetError(2, 2, val2, val3, val4, val1);
            }
        }

        /// <summary>
        /// 更新补偿值
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateConpensate(double val)
        {
            CompensateValue = val;
            int retVal = SetDeltaK(val);
            // GetGammaParam then re-reads the gamma defaults, maximum, contrast and brightness
            // efficiency.
            GetGammaParam();
            return retVal;
        }

        /// <summary>
        /// 更新默认补偿值
        /// </summary>
        /// <returns></returns>
        public unsafe double GetDefaultConpensate()
        {
            double val = 0;
            // The library default becomes CompensateValue locally but is not sent with SetDeltaK
            // here.
            GetDefaultDeltaK9929(&val);
            CompensateValue = val;
            GetGammaParam();
            return val;
        }

        /// <summary>
        /// 设置RGB顺序
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdataSetRGBSeq(int val)
        {
            // Any int is cast to RGBSEQ, so values outside 0 to 5 pass through unchanged. Start
            // colors and start scans are re-read afterwards.
            int retVal = SetRGBSeq9929((RGBSEQ)val);
            //获取相关参数
            int val1;
            int val2;
            int val3;
            int val4;
            GetStartColor(&val1, &val2, &val3, &val4);
            StartColorOne = val1;
            StartColorTwo = val2;
            StartColorThree = val3;
            StartColorFour = val4;
            GetStartScan(&val1, &val2, &val3, &val4);
            StartScanOne = val1;
            StartScanTwo = val2;
            StartScanThree = val3;
            StartScanFour = val4;
            return retVal;
        }

        /// <summary>
        /// 设置刷新档位
        /// </summary>
        /// <param name="chipBaseData"></param>
        /// <param name="curSelectIndex"></param>
        /// <returns></returns>
        public int SetCurFlashIndex(int curSelectIndex)
        {
            int retVal = 0;
            // CurFlashIndex is not updated here.
            retVal = SetFlashIndex(curSelectIndex);
            return retVal;
        }

        /// <summary>
        /// 设置消隐档位
        /// </summary>
        /// <param name="chipBaseData"></param>
        /// <param name="curSelectIndex"></param>
        /// <returns></returns>
        public unsafe int SetCurLeakageIndex(int curSelectIndex)
        {
            int retVal = 0;
            // After the index change, column voltage, column banking time, row blanking voltage,
            // row down time, row blanking mode, compensation and brightness efficiency are
            // re-read. val1 and nVal are reused between reads.
            retVal = SetLeakageIndex(curSelectIndex);
            int val1;
            int val2;
            int val3;
            GetBlSel(&val1, &val2, &val3);
            ColUpVoltageOne = val1;
            ColUpVoltageTwo = val2;
            ColUpVoltageThree = val3;
            int nVal;
            GetColBankingTime(&nVal);
            LineCharge = nVal;
            GetRowBankVoltage(&val1, &val2, &val3);
            RowBankVoltageRed = val1;
            RowBankVoltageGreen = val2;
            RowBankVoltageBlue = val3;
            GetRowDownTime(&nVal);
            RowShadow = nVal;
            GetRowBankingMode(&val1, &val2, &val3);
            RowEliminateModeOne = val1;
            RowEliminateModeTwo = val2;
            RowEliminateModeThree = val3;
            double val;
            GetDeltaK(&val);
            CompensateValue = val;
            GetBrightUtilization6619(&nVal);
            BrightnessEfficiency = nVal;
            return retVal;
        }

        /// <summary>
        /// 设置灰阶档位
        /// </summary>
        /// <param name="chipBaseData"></param>
        /// <param name="curSelectIndex"></param>
        /// <returns></returns>
        public unsafe int SetCurGrayIndex(int curGrayIndex)
        {
            int retVal = 0;
            // Same re-reads as SetCurLeakageIndex, plus all three channels' correction values.
            // CurGrayIndex is not updated here.
            retVal = SetGrayIndex(curGrayIndex);
            int val1;
            int val2;
            int val3;
            GetBlSel(&val1, &val2, &val3);
            ColUpVoltageOne = val1;
            ColUpVoltageTwo = val2;
            ColUpVoltageThree = val3;
            int nVal;
            GetColBankingTime(&nVal);
            LineCharge = nVal;
            GetRowBankVoltage(&val1, &val2, &val3);
            RowBankVoltageRed = val1;
            RowBankVoltageGreen = val2;
            RowBankVoltageBlue = val3;
            GetRowDownTime(&nVal);
            RowShadow = nVal;
            GetRowBankingMode(&val1, &val2, &val3);
            RowEliminateModeOne = val1;
            RowEliminateModeTwo = val2;
            RowEliminateModeThree = val3;
            double val;
            GetDeltaK(&val);
            CompensateValue = val;
            GetBrightUtilization6619(&nVal);
            BrightnessEfficiency = nVal;
            double val0;
            double val1a;
            double val2a;
            double val3a;
            // Correction values are stored with the usual rotation: val3a becomes JumpOne and val0
            // becomes JumpTwo.
            GetError(0, &val0, &val1a, &val2a, &val3a);
            RedJumpOne = val3a;
            RedJumpTwo = val0;
            RedCompsentionOne = val1a;
            RedJumpFour = val2a;
            GetError(1, &val0, &val1a, &val2a, &val3a);
            GreenJumpOne = val3a;
            GreenJumpTwo = val0;
            GreenCompsentionOne = val1a;
            GreenJumpFour = val2a;
            GetError(2, &val0, &val1a, &val2a, &val3a);
            BlueJumpOne = val3a;
            BlueJumpTwo = val0;
            BlueCompsentionOne = val1a;
            BlueJumpFour = val2a;
            return retVal;
        }

        /// <summary>
        /// 设置最小脉冲宽度
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateMinPlus(int val)
        {
            MinWidth = val;
            int retVal = SetMinPulse(val);
			double dEataK;
            // Takes the default compensation from GetDefaultDeltaK9929, where most other updates
            // re-read the current value with GetDeltaK.
            GetDefaultDeltaK9929(&dEataK);
            CompensateValue = dEataK;
            int nTmpV3D;
            int nTmpV3DMax;
            Get3DPara(&nTmpV3D, &nTmpV3DMax);
            Value3D = nTmpV3D;
            Value3DMax = nTmpV3DMax;
            GetGammaParam();
            return retVal;
        }
        /// <summary>
        /// 设置OHHI电平宽度
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateOEHiLevel(int val)
        {
            OEHiLevel = val;
            // The SetOEHiLevel status is not kept; 1 is returned after the re-reads.
            SetOEHiLevel(val);
            int val1;
            // val1 is reused for six reads of dependent timings, each stored before the next read.
            GetColBankingTime(&val1);
            LineCharge = val1;
            GetRowDownTime(&val1);

            RowShadow = val1;
            GetColBankingWaitingTime(&val1);
            ShadowZone = val1;
            GetColReleaseTime(&val1);
            ShadowThree = val1;
            GetErrorBegin9929(&val1);
            ErrorBegin = val1;
            GetRowPhase(&val1);
            LineClockPhase = val1;

            return 1;
        }
        /// <summary>
        /// 设置OELo电平宽度
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateOELoLevel(int val)
        {
            OELoLevel = val;
            // Unlike UpdateOEHiLevel, this also re-reads the three channels' correction values.
            SetOELoLevel(val);
            //刷新设置
            double val0;
            double val1;
            double val2;
            double val3;
            GetError(0, &val0, &val1, &val2, &val3);
            RedJumpOne = val3;
            RedJumpTwo = val0;
            RedCompsentionOne = val1;
            RedJumpFour = val2;
            GetError(1, &val0, &val1, &val2, &val3);
            GreenJumpOne = val3;
            GreenJumpTwo = val0;
            GreenCompsentionOne = val1;
            GreenJumpFour = val2;
            GetError(2, &val0, &val1, &val2, &val3);
            BlueJumpOne = val3;
            BlueJumpTwo = val0;
            BlueCompsentionOne = val1;
            BlueJumpFour = val2;
            int val1a;
            GetColBankingTime(&val1a);
            LineCharge = val1a;
            GetRowDownTime(&val1a);
            RowShadow = val1a;
            GetColBankingWaitingTime(&val1a);
            ShadowZone = val1a;
            GetColReleaseTime(&val1a);
            ShadowThree = val1a;
            GetErrorBegin9929(&val1a);
            ErrorBegin = val1a;
            GetRowPhase(&val1a);
            LineClockPhase = val1a;
            return 1;
        }
        /// <summary>
        /// 起点控制数值
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateShadowZone(int val)
        {
            ShadowZone = val;
            // After the waiting time, the compensation and the 3D value with its maximum are
            // re-read.
            int retVal = SetColBankingWaitingTime(val);
			double dEataK;
            GetDeltaK(&dEataK);
            CompensateValue = dEataK;
            int nTmpV3D;
            int nTmpV3DMax;
            Get3DPara(&nTmpV3D, &nTmpV3DMax);
            Value3D = nTmpV3D;
            Value3DMax = nTmpV3DMax;
            return retVal;
        }

        /// <summary>
        /// 预窗口
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateRowShadow(int val)
        {
            RowShadow = val;
            // Stored, then sent with SetRowDownTime; nothing dependent is re-read.
            return SetRowDownTime(val);
        }

        /// <summary>
        /// 更新行电子
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateLineCharge(int val)
        {
            LineCharge = val;
            // LineCharge holds the column banking time.
            return SetColBankingTime(val);
        }

        /// <summary>
        /// 设置后窗口
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateShadowThree(int val)
        {
            ShadowThree = val;
            // After the release time, the compensation and the 3D value with its maximum are
            // re-read.
            int retVal = SetColReleaseTime(val);
            double dEataK;
            GetDeltaK(&dEataK);
            CompensateValue = dEataK;
            int nTmpV3D;
            int nTmpV3DMax;
            Get3DPara(&nTmpV3D, &nTmpV3DMax);
            Value3D = nTmpV3D;
            Value3DMax = nTmpV3DMax;
            return retVal;
        }

        /// <summary>
        /// 更新ErrorBegin
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateErrorBegin(int val)
        {
            ErrorBegin = val;
            // After the start delay, the compensation and the 3D value with its maximum are
            // re-read.
            int retVal = SetErrorBegin9929(val);
            double dEataK;
            GetDeltaK(&dEataK);
            CompensateValue = dEataK;
            int nTmpV3D;
            int nTmpV3DMax;
            Get3DPara(&nTmpV3D, &nTmpV3DMax);
            Value3D = nTmpV3D;
            Value3DMax = nTmpV3DMax;
            return retVal;
        }

        /// <summary>
        /// 6604A更新小行电流
        /// </summary>
        /// <param name="valR"></param>
        /// <param name="valG"></param>
        /// <param name="valB"></param>
        /// <returns></returns>
        public unsafe int UpdateFirstLine(int valR, int valG, int valB)
        {
            FirstLineRed = valR;
            FirstLineGreen = valG;
            FirstLineBlue = valB;
            // The first-line values are sent, then the compensation and the gamma values from
            // GetGammaParam are refreshed.
            int retVal = SetFirstLine9929(valR, valG, valB);
            double dEataK;
            GetDeltaK(&dEataK);
            CompensateValue = dEataK;
            GetGammaParam();
            return retVal;
        }

        /// <summary>
        /// 更新太阳光亮化
        /// </summary>
        /// <param name="enable"></param>
        /// <param name="paramValue"></param>
        /// <returns></returns>
        public unsafe int UpdatePreParam(bool enable, double paramValue)
        {
            PreParamEnable = enable;
            PreParamValue = paramValue;

            // The enable flag maps to 1 or 0. Brightness efficiency and compensation are re-read
            // afterwards.
            int val = enable ? 1 : 0;
            int retVal = SetSunPara(val, paramValue);
            int nBrightness;
            GetBrightUtilization6619(&nBrightness);
            BrightnessEfficiency = nBrightness;
            double dEataK;
            GetDeltaK(&dEataK);
            CompensateValue = dEataK;
            return retVal;
        }

        /// <summary>
        /// 低灰修正首行
        /// </summary>
        /// <param name="valR"></param>
        /// <param name="valG"></param>
        /// <param name="valB"></param>
        /// <returns></returns>
        public int UpdateLowGrayFirstLine(int valR, int valG, int valB)
        {
            RedLowGrayFirstLine = valR;
            GreenLowGrayFirstLine = valG;
            BlueLowGrayFirstLine = valB;
            // Stored, then sent; nothing dependent is re-read.
            return SetLowFirstLine(valR, valG, valB);
        }

        /// <summary>
        /// 设置开路检测
        /// </summary>
        /// <param name="valR"></param>
        /// <param name="valG"></param>
        /// <param name="valB"></param>
        /// <returns></returns>
        public int UpdateOpenDetection(int valR, int valG, int valB)
        {
            RedOpenDetection = valR;
            GreenOpenDetection = valG;
            BlueOpenDetection = valB;
            // Stored, then sent; nothing dependent is re-read.
            return SetOpenDetection(valR, valG, valB);
        }

        /// <summary>
        /// 刷新刷新率相关参数
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateHighFrequenceStatus(int val)
        {
            HighFrequenceStatus = val;
            int retVal = SetHighFrequenceStatus(val);
            // The refresh lists and defaults are reloaded, as for a frequency change.
            GetRefreshData();
            return retVal;
        }

        /// <summary>
        /// 低功耗模式
        /// </summary>
        /// <returns></returns>
        public int UpdateLowPower(bool isLowPower)
        {
            IsLowPower = isLowPower;
            // Convert.ToInt32 maps true to 1 and false to 0.
            return SetLowPower(Convert.ToInt32(isLowPower));
        }

        /// <summary>
        /// 消隐
        /// </summary>
        /// <param name="val0"></param>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <returns></returns>
        public int UpDateShadowZoneVal(int val0, int val1, int val2)
        {
            ShadowZeroVal0 = val0;
            ShadowZeroVal1 = val1;
            ShadowZeroVal2 = val2;
            // Stored in ShadowZeroVal0 to ShadowZeroVal2 before sending.
            return Set9930SetValue(val0, val1, val2);
        }

        /// <summary>
        /// 设置电流
        /// </summary>
        /// <param name="valR"></param>
        /// <param name="valG"></param>
        /// <param name="valB"></param>
        /// <returns></returns>
        public unsafe int UpdateCurrent(int valR, int valG, int valB)
        {
            CurrentRed = valR;
            CurrentGreen = valG;
            CurrentBlue = valB;
            // After the new currents are set, the pre-row values are re-read so the properties
            // match the library.
            int val = SetCurrent6619(valR, valG, valB);
            //获取当前预行增益
            int preR;
            int preG;
            int preB;
            GetPreCurrent(&preR, &preG, &preB);
            RedPresentGain = preR;
            GreenPresentGain = preG;
            BluePresentGain = preB;
            return val;
        }

        /// <summary>
        /// 设置预行电流
        /// </summary>
        /// <param name="valR"></param>
        /// <param name="valG"></param>
        /// <param name="valB"></param>
        /// <returns></returns>
        public int UpdatePreCurrent(int valR, int valG, int valB)
        {
            RedPresentGain = valR;
            GreenPresentGain = valG;
            BluePresentGain = valB;
            // Stored, then sent; nothing dependent is re-read.
            return SetPreCurrent(valR, valG, valB);
        }

        /// <summary>
        /// 获取默认行时钟相位
        /// </summary>
        /// <returns></returns>
        public unsafe int GetRowDefaultClock()
        {
            int rowPhase;
            // Returns the default row phase without storing it in LineClockPhase.
            GetDefaultRowPhase9929(&rowPhase);
            return rowPhase;
        }

        /// <summary>
        /// 设置9739模式
        /// </summary>
        /// <param name="DecodeType"></param>
        /// <returns></returns>
        public int Update9739Mode(DecodeType DecodeType)
        {
            int retVal = 0;
            // Maps DecodeType to 0 through 14. Chen2009LowMode shares 9 with LS9711LowMode2, and
            // any unlisted type falls back to 0, the same as 9708Mode.
            switch (DecodeType)
            {
                case DecodeType.DecMatrixType_ChipType_9708Mode:
                    {
                        retVal = 0;
                       break;
                    }
                case DecodeType.DecMatrixType_ChipType_LBMode:
                    {
                        retVal = 1;
                       break;
                    }
                case DecodeType.DecMatrixType_ChipType_9708LBMode:
                    {
                        retVal = 2;
                        break;
                    }
                case DecodeType.DecMatrixType_ChipType_95xxMode:
                    {
                        retVal = 3;
                        break;
                    }
                case DecodeType.DecMatrixType_ChipType_TalrerexMode:
                    {
                        retVal = 4;
                        break;
                    }
                case DecodeType.DecMatrixType_ChipType_DynamicDataIncreaseMode:
                    {
                        retVal = 5;
                        break;
                    }
                case DecodeType.DecMatrixType_ChipType_LS9711HighMode:
                    {
                        retVal = 6;
                        break;
                    }
                case DecodeType.DecMatrixType_ChipType_LS9711HighMode2:
                    {
                        retVal = 7;
                        break;
                    }
                case DecodeType.DecMatrixType_ChipType_LS9711LowMode:
                    {
                        retVal = 8;
                        break;
                    }
                case DecodeType.DecMatrixType_ChipType_Chen2009LowMode:
                case DecodeType.DecMatrixType_ChipType_LS9711LowMode2:
                    {
                        retVal = 9;
                       break;
                    }
                case DecodeType.DecMatrixType_ChipType_LS9711LowMode3:
                    {
                        retVal = 10;
                       break;
                    }
                case DecodeType.DecMatrixType_ChipType_LS9711LowMode5:
                    {
                        retVal = 11;
                      break;
                    }
                case DecodeType.DecMatrixType_ChipType_2009LowModeA:
                {
                        retVal = 12;
                      break;
                    }
                case DecodeType.DecMatrixType_ChipType_2009LowModeB:
                    {
                        retVal = 13;
                      break;
                    }

                case DecodeType.DecMatrixType_ChipType_2010Mode23Plus :
                    {
                        retVal = 14;
                        break;
                    }
                default:
                    {
                        retVal = 0;
                       break;
                    }
            }
            // Mode9739 is set before sending, so it holds the mapped value whatever the library
            // call returns.
            this.Mode9739 = retVal;
            return Set9739Mode(retVal);
        }

        /// <summary>
        /// 设置透传模式 0 非透传，1 透传
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdatePassThrough(bool val)
        {
            int retVal = 0;
            if (val)
            {
                retVal = 1;
            }
            PassThroughMode = retVal;
            // PassThroughMode is 1 for true and 0 for false; the gamma maximum is re-read
            // afterwards.
            int flag = Set16to16Mode(retVal);

            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            return flag;
        }

        /// <summary>
        /// 设置定值，设置定制比率
        /// </summary>
        /// <param name="fixVal"></param>
        /// <param name="roscale"></param>
        /// <returns></returns>
        public unsafe int UpdateFixvalueAndROScale(int fixVal, double roscale)
        {
            FixValue = fixVal;
            ROScale = roscale;
            int retVal = SetFixValue(fixVal, roscale);
            int val;
            double dVal;
            // Read back after setting, so the properties show the accepted values, with ROScale
            // rounded to two decimals.
            GetFixValue(&val, &dVal);
            FixValue = val;
            ROScale = Math.Round(dVal, 2);
            return retVal;
        }

        /// <summary>
        /// 设置电流阈值电压
        /// </summary>
        /// <param name="valOne"></param>
        /// <param name="valTwo"></param>
        /// <param name="valThree"></param>
        /// <returns></returns>
        public unsafe int UpdateCurrentThresholdVoltate(int valOne, int valTwo, int valThree)
        {
            CurrentThresholdVoltateOne = valOne;
            CurrentThresholdVoltateTwo = valTwo;
            CurrentThresholdVoltateThree = valThree;
            // Stored, sent, then GammaMaxValue is re-read.
            int retVal = SetSelVds(valOne, valTwo, valThree);
            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            return retVal;
        }

        /// <summary>
        /// 设置模式选择控制电压
        /// </summary>
        /// <param name="valOne"></param>
        /// <param name="valTwo"></param>
        /// <param name="valThree"></param>
        /// <returns></returns>
        public unsafe int UpdateModePinControl(int valOne, int valTwo, int valThree)
        {
            ModePinControlOne = valOne;
            ModePinControlTwo = valTwo;
            ModePinControlThree = valThree;
            // Stored, sent, then GammaMaxValue is re-read.
            int retVal = SetMPad(valOne, valTwo, valThree);
            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            return retVal;
        }

        /// <summary>
        /// 设置3D参数
        /// </summary>
        /// <param name="nValue3D"></param>
        /// <returns></returns>
        public unsafe int UpDate3DParam(int nValue3D)
        {
            Value3D = nValue3D;
            // Afterwards only the compensation is re-read; Value3DMax stays as it was.
            int retVal = Set3DPara(nValue3D);
            double dEataK;
            GetDeltaK(&dEataK);
            CompensateValue = dEataK;
            return retVal;
        }

        /// <summary>
        /// 获取3D参数
        /// </summary>
        /// <param name="value3d"></param>
        /// <returns></returns>
        public unsafe int Get3DValue(int value3d)
        {
            int max3dvalue;
            // value3d is a value parameter, so the current 3D value written into it stays local.
            // Only the maximum is returned.
            Get3DPara(&value3d, &max3dvalue);
            return max3dvalue;
        }

        /// <summary>
        /// 设置转接口控制
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateNovaPortPhase(int val)
        {
            // Forwards without storing any property.
            return SetNovaPortPhase(val);
        }

        /// <summary>
        /// 设置档位电流
        /// </summary>
        /// <param name="gearValue"></param>
        /// <returns></returns>
        public int UpdateGearCurrent(int gearValue)
        {
            // Stored in GearCurrent, then sent.
            this.GearCurrent = gearValue;
            return SetGearCurrent(gearValue);
        }

        /// <summary>
        /// 获取档位电流
        /// </summary>
        /// <param name="gearValue"></param>
        /// <returns></returns>
        public unsafe int GetGearCurrentValue(int gearValue)
        {
            // Returns the library status. The gear value lands in the local copy of gearValue and
            // is not passed back.
            return GetGearCurrent(&gearValue);
        }

        /// <summary>
        /// Get Double clk
        /// </summary>
        /// <returns></returns>
        public unsafe void GetDoubleClkSelf()
        {
            int nMode;
            // DoubleClk takes the library's mode, so the next UpdateParamaters sends it back
            // unchanged.
            GetDoubleClk(&nMode);
            this.DoubleClk = nMode;
        }

        /// <summary>
        /// UpdateDoubleClk, refresh self after update success
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateDoubleClk(int val)
        {
            try
            {
                // DoubleClk is assigned only when SetDoubleClk returns without throwing. A throw,
                // such as a missing DLL, returns 1.
                int retVal = SetDoubleClk(val);
                this.DoubleClk = val;
                return retVal;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        #region 6618
        //******************************************************
        /// <summary>
        /// 列消隐上翻点
        /// </summary>
        /// <param name="valR"></param>
        /// <param name="valG"></param>
        /// <param name="valB"></param>
        /// <returns></returns>
        public unsafe int UpdateColEliminateUpPoint(int valOne, int valTwo, int valThree)
        {
            // Each update in this region stores its inputs, sends them and re-reads GammaMaxValue;
            // a few also re-read related values.
            ColEliminateUpPointOne = valOne;
            ColEliminateUpPointTwo = valTwo;
            ColEliminateUpPointThree = valThree;
            int retVal = SetMCup(valOne, valTwo, valThree);
            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            return retVal;
        }
        //*************************************************

        /// <summary>
        /// 列升压电压
        /// </summary>
        /// <param name="valR"></param>
        /// <param name="valG"></param>
        /// <param name="valB"></param>
        /// <returns></returns>
        public unsafe int UpdateColUpVoltage(int valOne, int valTwo, int valThree)
        {
            ColUpVoltageOne = valOne;
            ColUpVoltageTwo = valTwo;
            ColUpVoltageThree = valThree;
            // The column up voltage goes to the library through SetBlSel.
            int retVal =  SetBlSel(valOne, valTwo, valThree);
            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            return retVal;
        }
        //*************************************************

        /// <summary>
        /// 列上翻驱动 flag 0: R 1: G 2: B
        /// </summary>
        /// <param name="valR"></param>
        /// <param name="valG"></param>
        /// <param name="valB"></param>
        /// <returns></returns>
        public unsafe int UpdateColUpDrive(int valOne, int valTwo, int valThree)
        {
            ColUpDriveOne = valOne;
            ColUpDriveTwo = valTwo;
            ColUpDriveThree = valThree;
            // The column up drive goes to the library through SetIges.
            int retVal = SetIges(valOne, valTwo, valThree);
            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            return retVal;
        }
        //******************************************************

        /// <summary>
        /// 行消隐方式
        /// </summary>
        /// <param name="valR"></param>
        /// <param name="valG"></param>
        /// <param name="valB"></param>
        /// <returns></returns>
        public unsafe int UpdateRowEliminateMode(int valOne, int valTwo, int valThree)
        {
            RowEliminateModeOne = valOne;
            RowEliminateModeTwo = valTwo;
            RowEliminateModeThree = valThree;
            // The row blanking mode goes to the library through SetRowBankingMode.
            int retVal = SetRowBankingMode(valOne, valTwo, valThree);
            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            return retVal;
        }

        /// <summary>
        /// 行驱动下翻点
        /// </summary>
        /// <param name="valR"></param>
        /// <param name="valG"></param>
        /// <param name="valB"></param>
        /// <returns></returns>
        public unsafe int UpdateRowDownVoltagePoint(int valOne, int valTwo, int valThree)
        {
            RowDownVoltagePointOne = valOne;
            RowDownVoltagePointTwo = valTwo;
            RowDownVoltagePointThree = valThree;
            // The row drive down-points go to the library through SetRowPullVoltage.
            int retVal = SetRowPullVoltage(valOne, valTwo, valThree);
            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            return retVal;
        }
        //****************************************************

        /// <summary>
        /// 行下翻电压钳位点
        /// </summary>
        /// <param name="valR"></param>
        /// <param name="valG"></param>
        /// <param name="valB"></param>
        /// <returns></returns>
        public unsafe int UpdateRowDownVoltageClampPoint(int valOne, int valTwo, int valThree)
        {
            RowDownVoltageClampPointOne = valOne;
            RowDownVoltageClampPointTwo = valTwo;
            RowDownVoltageClampPointThree = valThree;
            // The clamp points go to the library through SetRowPullVoltageCut.
            int retVal = SetRowPullVoltageCut(valOne, valTwo, valThree);
            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;       
            return retVal;
        }
        //*******************************************************

        /// <summary>
        /// 开始显示线
        /// </summary>
        /// <param name="valR"></param>
        /// <param name="valG"></param>
        /// <param name="valB"></param>
        /// <param name="valFour"></param>
        /// <returns></returns>
        public unsafe int UpdateStartColor(int valOne, int valTwo, int valThree, int valFour)
        {
            StartColorOne = valOne;
            StartColorTwo = valTwo;
            StartColorThree = valThree;
            StartColorFour = valFour;
            // Four start-color values. UpdataSetRGBSeq may later overwrite them from the library.
            int retVal = SetStartColor(valOne, valTwo, valThree, valFour);
            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            return retVal;
        }
        //*******************************************************

        /// <summary>
        /// 开始显示顺序控制
        /// </summary>
        /// <param name="valR"></param>
        /// <param name="valG"></param>
        /// <param name="valB"></param>
        /// <param name="valFour"></param>
        /// <returns></returns>
        public unsafe int UpdateStartScan(int valOne, int valTwo, int valThree, int valFour)
        {
            StartScanOne = valOne;
            StartScanTwo = valTwo;
            StartScanThree = valThree;
            StartScanFour = valFour;
            // Four start-scan values. UpdataSetRGBSeq may later overwrite them from the library.
            int retVal = SetStartScan(valOne, valTwo, valThree, valFour);
            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            return retVal;
        }
        //**********************************************
        /// <summary>
        /// 消隐行合并模式 rowMergeMode: Normal, 1_0; 1_2; 1_4; 1_6; 1_8; 1_10; 1_12; 1_14; 1_16, DeltaTime = 2.23uS
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateRowMergeMode(int val)
        {
            RowMergeMode = val;
            // Stored, then sent; nothing dependent is re-read.
            return SetRowMode(val);
        }

        /// <summary>
        /// 更新9918预设
        /// </summary>
        /// <param name="bankStr"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateBankPreset(string bankStr, int val)
        {
            int retVal = 0;
            // A null or empty string sends null with the index and leaves BankPresetStr and
            // BankPreset unchanged.
            if (bankStr != null && !bankStr.Equals(""))
            {
                this.BankPresetStr = bankStr;
                this.BankPreset = val;
                // The text is encoded as GB2312 bytes and decoded with Encoding.Default, so the
                // chars handed to the import depend on the system's default code page.
                byte[] temp = Encoding.GetEncoding("gb2312").GetBytes(BankPresetStr);
                char[] tempChar = Encoding.Default.GetChars(temp);
                SetPreSet9929(tempChar, val);
            }
            else
            {
                SetPreSet9929(null, val);
            }
            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            // Always returns 0, whatever SetPreSet9929 reports.
            return retVal;
        }

        /// <summary>
        /// 行消隐电压
        /// </summary>
        /// <param name="valR"></param>
        /// <param name="valG"></param>
        /// <param name="valB"></param>
        /// <returns></returns>
        public unsafe int UpdateRowBankVoltage(int valaR, int valaG, int valaB)
        {
            RowBankVoltageRed = valaR;
            RowBankVoltageGreen = valaG;
            RowBankVoltageBlue = valaB;
            int retVal = SetRowBankVoltage(valaR, valaG, valaB);
            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            int val1;
            int val2;
            int val3;
            // The row pull voltages and their clamp points are re-read after the blanking voltage
            // change.
            GetRowPullVoltage(&val1, &val2, &val3);
            RowDownVoltagePointOne = val1;
            RowDownVoltagePointTwo = val2;
            RowDownVoltagePointThree = val3;
            GetRowPullVoltageCut(&val1, &val2, &val3);
            RowDownVoltageClampPointOne = val1;
            RowDownVoltageClampPointTwo = val2;
            RowDownVoltageClampPointThree = val3;
            return retVal;
        }

        /// <summary>
        /// 数据时钟相位
        /// </summary>
        /// <param name="rval"></param>
        /// <param name="gval"></param>
        /// <param name="bval"></param>
        /// <returns></returns>
        public unsafe int UpdateDataPhase(int rval, int gval, int bval)
        {
            RDataPhase = rval;
            GDataPhase = gval;
            BDataPhase = bval;
            // Stored per channel, sent, then GammaMaxValue is re-read.
            int retVal = SetDataPhase(rval, gval, bval);
            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            return retVal;
        }

        /// <summary>
        /// 模式值
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateModeValue(int val)
        {
            this.ModeValue = val;
            // Stored in ModeValue, then sent.
            return SetModeIndex(val);
        }

        /// <summary>
        /// 是否消隐
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateIsLineShadowOK(bool val)
        {
            IsLineShadowOK= val;
            int flag = 0;
            if (val)
            {
                flag = 1;
            }
            // The bool maps to 1 or 0 for SetLevelEnable.
            return SetLevelEnable(flag);
        }

        /// <summary>
        /// 末尾灭点
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateBackMode(int val)
        {
            BackMode = val;
            // Stored, sent, then GammaMaxValue is re-read.
            int retVal = SetBackMode(val);
            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            return retVal;
        }

        /// <summary>
        /// 行驱动时钟相位
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateLineClockPhase(int val)
        {
            LineClockPhase = val;
            // The row clock phase goes through SetRowPhase and is separate from the column
            // ClockPhase kept at index 23.
            int retVal = SetRowPhase(val);
            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            return retVal;
        }

        /// <summary>
        /// 设置搅屏系数
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateRowJiangPing(int val)
        {
            RowJiangPing = val;
            // Stored, sent, then GammaMaxValue is re-read.
            int retVal = SetRowJiangPing(val);
            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            return retVal;
        }

        /// <summary>
        /// 行占空比率
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateLineDutyRation(int val)
        {
            this.LineDutyCycle = val;
            // Stored in LineDutyCycle, then sent.
            return SetRowDutyRation(val);
        }

        /// <summary>
        /// 行线结束信号延时值
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateRowOEDelay(int val)
        {
            this.LineOutPutDalay = val;
            // Stored in LineOutPutDalay, then sent.
            return SetRowOEDelay(val);
        }

        /// <summary>
        /// 模组行数
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateTotalLine(int val)
        {
            this.TotalNumber = val;
            int retVal = SetTotalLine(val);
            int nVal = 0;
            // The line count is read back, so TotalNumber holds the library's value, which may
            // differ from val.
            GetTotalLine(&nVal);
            TotalNumber = nVal;
            int nMaxVal;
            GetGammaMax6619(&nMaxVal);
            GammaMaxValue = nMaxVal;
            return retVal;
        }

        /// <summary>
        /// 开行切换
        /// </summary>
        /// <returns></returns>
        public unsafe int UpdateIsRowSwitch(int val)
        {
            SelectRowSwitch = val;
            // After the switch, the column banking time, the MCup points and the column up
            // voltages are re-read.
            int retVal = SetColBlankingStatus6619(SelectRowSwitch);
            int nVal;
            GetColBankingTime(&nVal);
            LineCharge = nVal;
            int val1;
            int val2;
            int val3;
            GetMCup(&val1, &val2, &val3);
            ColEliminateUpPointOne = val1;
            ColEliminateUpPointTwo = val2;
            ColEliminateUpPointThree = val3;
            GetBlSel(&val1, &val2, &val3);
            ColUpVoltageOne = val1;
            ColUpVoltageTwo = val2;
            ColUpVoltageThree = val3;
            return retVal;
        }

        /// <summary>
        /// 32转换器
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int Update32Port(int val)
        {
            Select32Port = val;
            // Stored in Select32Port, then sent.
            return Set32Port(Select32Port);
        }
        #endregion
        /// <summary>
        /// 获取GAMMA表
        /// </summary>
        /// <param name="gamaValue"></param>
        /// <param name="minGama"></param>
        /// <param name="step"></param>
        /// <param name="maxGama"></param>
        public unsafe void GetGamaTable(double gamaValue, int minGama, int step, int maxGama)
        {
            // 768 ints (256 × 3), turned below into 1536 bytes.
            int[] gamaArray = new int[256 * 3];
            // Outside 1 to 4 the value falls back to 2.8. The float literal widens to double, so
            // the fallback is 2.7999999523…, not exactly 2.8.
            if (gamaValue < 1 || gamaValue > 4)
            {
                gamaValue = 2.8f;
            }
            fixed (int* ptrPara = &gamaArray[0])
            {
                // nZeroNum is fixed at 0 for this path.
                int retVal = CreateGammaTable6619(gamaValue, minGama, step, maxGama, 0, ptrPara);
            }
            // Each int becomes two little-endian bytes.
            byte[] gammaData = GetGammaTable9935(gamaArray);
            // Copies 1536 bytes into GameTable, which must be at least that long; the default is
            // GamaDataLengthNEO = 1536.
            Array.Copy(gammaData, GameTable, gammaData.Length);
			// The gamdat file in the config folder is overwritten on each call.
			WriteGammaTable(ConstValue.CONFIG_FOLDER + "sc6618.gamdat", GameTable, true);
        }

        /// <summary>
        /// Rebuilds the table from the current properties, the same as the last step of
        /// UpdateParamaters.
        /// </summary>
        public void GetGammaTable()
        {
            GetGamaTable(GammaValue, GammaStartValue, GammaShift, GammaMaxValue);
        }

        /// <summary>
        /// 将新的Gamma保存到文件中
        /// </summary>
        /// <param name="fileName">文件全路径</param>
        /// <param name="gammaArray">Gamma数组</param>
        public void WriteGammaTable(string fileName, byte[] gammaArray, bool createNew)
        {
            FileStream f = null;
            try
            {
                // createNew creates the folder and overwrites the file. Otherwise the bytes are
                // appended, and a missing folder makes the open fail into the catch.
                if (createNew)
                {
                    if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                    }
                    f =
                        new FileStream(fileName,
                                       FileMode.Create, FileAccess.Write,
                                       FileShare.None);
                }
                else
                {
                    f =
                        new FileStream(fileName,
                                       FileMode.Append, FileAccess.Write,
                                       FileShare.None);
                }
                f.Write(gammaArray, 0, gammaArray.Length);
                f.Close();
                f.Dispose();
            }
            catch (Exception)
            {
                // On failure the stream, if it was opened, is closed, and the error is not
                // reported.
                if (f != null)
                {
                    f.Close();
                    f.Dispose();
                }
            }
        }

        /// <summary>
        /// 将整数数组保存为int16或方式的字节数组
        /// </summary>
        /// <param name="graArray"></param>
        /// <returns></returns>
        public byte[] GetGammaTable9935(int[] gammaArray)
        {
            byte[] byteArray = new byte[gammaArray.Length * 2];
            // i advances twice per j, once in the loop header and once inside: [0x0123, 0x0456]
            // gives 23 01 56 04. Bits above 16 are dropped.
            for (int i = 0, j = 0; j < gammaArray.Length; i++, j++)
            {
                byteArray[i] = (byte)gammaArray[j];
                i++;
                byteArray[i] = (byte)(gammaArray[j] >> 8);
            }
            return byteArray;
        }

        /// <summary>
        /// 根据定制比率获取 Gamma表
        /// </summary>
        /// <param name="dROScale"></param>
        /// <returns></returns>
        public unsafe int[] GetNewGammaTable(double dGammaPara, int nStart, int nStep, int nMaxVal, int nZeroNum)
        {
            int[] gamaArray = new int[256 * 3];
            // Same fallback to 2.8 as GetGamaTable, but nZeroNum is passed through.
            if (dGammaPara < 1 || dGammaPara > 4)
            {
                dGammaPara = 2.8f;
            }
            fixed (int* ptrPara = &gamaArray[0])
            {
                int retVal = CreateGammaTable6619(dGammaPara, nStart, nStep, nMaxVal, nZeroNum, ptrPara);
            }
            // Returns the raw 768 ints, without converting or storing them.
            return gamaArray;
        }
        private void GetLS9935Data()  //由于所有参数设置完毕之后需要获取9929的参数 参数写入的次序是pm->dm1->dm2->dm3
        {
        }

        /// <summary>
        /// 从9935IC里面获取参数
        /// </summary>
        /// <param name="nPara"></param>
        /// <param name="nTotalByte"></param>
        /// <param name="tempCount"></param>
        /// <param name="index"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private unsafe byte[] GetDataFrom9935IC(int[] nPara, int nTotalByte, int tempCount, int index, string filePath)
        {
            // The output length is this segment's length nPara[tempCount]. The scratch buffer
            // holds every segment, and index is where this segment starts.
            byte[] pDataBuff = new byte[nPara[tempCount]];
            byte[] pDatatepBuff = new byte[nTotalByte];
            fixed (byte* ptrPara = &pDatatepBuff[0])
            {
                // The whole buffer is fetched on each call, which is four times per
                // UpdateParamaters.
                GetGenParamToBuf6619(ptrPara, nTotalByte);
            }

            // FileMode.Create truncates this segment's dump file on every call.
            FileStream fs = new FileStream(filePath, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            string str = "";
            int pDataindex = 0;
            for (int i = 0; i < nPara[tempCount]; i++)
            {
                // Bytes are prepended, so after the group 11 22 33 44 the string is "44332211".
                str = pDatatepBuff[i + index].ToString("X2") + str;
                if ((i + 1) % 4 == 0)
                {
                    // Substring(6,2) is the group's first byte, so pDataBuff gets 11 22 33 44 in
                    // source order; only the text line is reversed. A length not divisible by 4
                    // leaves the last 1 to 3 bytes zero and unwritten to the file.
                    if (4 * pDataindex + 3 < pDataBuff.Length)
                    {
                        pDataBuff[4 * pDataindex] = Convert.ToByte(Int64.Parse(str.Substring(6, 2), System.Globalization.NumberStyles.HexNumber));
                        pDataBuff[4 * pDataindex + 1] = Convert.ToByte(Int64.Parse(str.Substring(4, 2), System.Globalization.NumberStyles.HexNumber));
                        pDataBuff[4 * pDataindex + 2] = Convert.ToByte(Int64.Parse(str.Substring(2, 2), System.Globalization.NumberStyles.HexNumber));
                        pDataBuff[4 * pDataindex + 3] = Convert.ToByte(Int64.Parse(str.Substring(0, 2), System.Globalization.NumberStyles.HexNumber));
                    }
                    pDataindex++;

                    // Each group is written as eight hex digits followed by a comma and CRLF.
                    str += ",\r\n";
                    sw.Write(str);
                    str = "";
                }
            }
            // Closing the writer flushes it and closes fs as well.
            sw.Close();
            fs.Close();
            return pDataBuff;
        }
        /// <summary>
        /// True as soon as a non-zero byte is found. Null, fewer than 4096 bytes, or all zero
        /// counts as invalid.
        /// </summary>
        private bool PmDataIsValid(byte[] pmData)  //判断是否是有效的pm数据
        {
            if (pmData == null || pmData.Length < DataLength * 2)
            {
                return false;
            }
            int reliabilityCount = 0;

            for (int i = 0; i < pmData.Length; i++)
            {
                if (pmData[i] != 0)
                {
                    return true;
                }
                reliabilityCount++;
            }
            if (reliabilityCount == pmData.Length)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// PM dump written by GetDataFrom9935IC on each UpdateParamaters. Despite the .dat
        /// extension, it holds hex text lines.
        /// </summary>
        private static string PmPath = Application.StartupPath + "\\CommonData\\pm9903.dat";
        /// <summary>
        /// DM1 dump in the same hex-line format.
        /// </summary>
        private static string DmFirstPath = Application.StartupPath + "\\CommonData\\dm09903.txt";
        /// <summary>
        /// DM2 dump in the same hex-line format.
        /// </summary>
        private static string DmSecondPath = Application.StartupPath + "\\CommonData\\dm19903.txt";
        /// <summary>
        /// DM3 dump in the same hex-line format.
        /// </summary>
        private static string DmThirdPath = Application.StartupPath + "\\CommonData\\dm29903.txt";
        /// <summary>
        /// Default PM source that ReadParamaters parses when the current PmData is unusable. This
        /// class only reads it.
        /// </summary>
        private static string FirstPmOutPath = Application.StartupPath + "\\CommonData\\pm_9903.dat";
        /// <summary>
        /// 2048 words, or 4096 PM bytes. The DM arrays start at 2048 bytes each.
        /// </summary>
        private static readonly int DataLength = 1024 * 2;
        private static readonly int GamaDataLength = 512;
        /// <summary>
        /// 1536 bytes, which is 768 gamma entries of 16 bits each.
        /// </summary>
        private static readonly int GamaDataLengthNEO = 512 * 3;
    }
}

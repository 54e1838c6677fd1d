/*
 * Keeps the settings of one LS9928 driver-chip configuration in C# properties and mirrors them
 * into the native configDLL6619 library through P/Invoke. ReadParamaters loads a 2048-byte PM
 * buffer into the library, and Initailize then reads the library's derived values back into the
 * properties. That buffer is either one read from hardware or one parsed from a default text file
 * chosen by receive-card type. The Update methods push one setting and then re-read what the
 * library recalculates from it. UpdateParamaters pushes the whole set and regenerates the PM, DM
 * and gamma buffers that GetScanParamPackageList packages for sending. The externs take no
 * instance handle, so the library holds whatever the last caller pushed, from whichever instance.
 */
using System;
using System.Collections.Generic;
 
using System.Text;
using System.Runtime.InteropServices;
using SyveTra.GigabitSystem.Common;
using System.IO;
using System.Diagnostics;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MEF exports the class under ChipBaseExtendPropey, so a composition container hands it out as
    /// that base type; the unsafe modifier is needed because most methods take addresses of locals
    /// or pin arrays to pass raw pointers to the library.
    /// </summary>
    [ExportAttribute(typeof(ChipBaseExtendPropey))]
    public unsafe class ChipLS9928ExtendProperty : ChipBaseExtendPropey, ILSChipParamRegistor
    {
        /// <summary>
        /// Colour order kept as a plain int; Initailize casts the library's RGBSEQ value into it,
        /// while UpdataSetRGBSeq pushes a new order without writing this field.
        /// </summary>
        private int _rgbsq = 0;
        /// <summary>
        /// PM buffer of DataLength (2048) bytes. ReadParamaters loads it into the library when it
        /// holds at least one nonzero byte, UpdateParamaters and FixedJump overwrite it with the
        /// segment the library regenerates, and GetScanParamPackageList sends it last.
        /// </summary>
        private byte[] _pmData = new byte[DataLength];
        /// <summary>
        /// First DM buffer, sent first by GetScanParamPackageList; it starts at DataLength bytes,
        /// but UpdateParamaters replaces it with an array as long as the second segment length the
        /// library reports.
        /// </summary>
        private byte[] _dmFirstData = new byte[DataLength];
        private byte[] _dmSecondData = new byte[DataLength];
        /// <summary>
        /// Third DM buffer, starting at twice DataLength; once UpdateParamaters runs it takes the
        /// library-reported length of the fourth segment. CopyTo always allocates a fresh array for
        /// it in the target, so a length difference never blocks that copy.
        /// </summary>
        private byte[] _dmThridData = new byte[DataLength * 2];
        /// <summary>
        /// OE parameter table; the 512-byte array holds until GetLSChipData replaces it with one of
        /// BitsNum × SubFrameNum × 2 bytes, so code reading it must use its actual Length.
        /// </summary>
        private byte[] _oEData = new byte[512];
        /// <summary>
        /// Bit count and sub-frame count that size the OE table; 2 and 3 hold only until
        /// GetLSChipData reads the library's values, after which 8 bits and 4 sub-frames, for
        /// example, give a 64-byte table.
        /// </summary>
        private int _nBitsNum = 2;
        private int _nSubFrameNum = 3;
        private int _nFactor = 0;
        private int _frequenceDivsion = 0;
        /// <summary>
        /// Field frequency, 60 until Initailize reads GetFieldFrequence6619; UpdateFieldFrequency
        /// and UpdateParamaters push it back with SetFieldFrequence6619.
        /// </summary>
        private int _friedFreuquance = 60;
        /// <summary>
        /// System clock pushed by UpdateParamaters and UpdateSystemClock; changing it through
        /// UpdateSystemClock makes GetRefreshData rebuild the shift clock and refresh rate lists.
        /// </summary>
        private int _systemClock = 0;
        /// <summary>
        /// Shift clock choices as the library lists them, at most 100 because the receiving buffer
        /// holds 100; the list is cleared and refilled in place, so a CopyTo target sharing the
        /// reference sees the refill too.
        /// </summary>
        private List<double> _shiftClockList = new List<double>();
        private double _shiftClock = 0;
        /// <summary>
        /// Selected start refresh rate and its choice list; the list is read after the high-bit
        /// selection, which is read after the max refresh rate, so UpdateMaxRefresh and
        /// UpdateHighNumber rebuild it last.
        /// </summary>
        private int _starRefreshRate = 0;
        private List<int> _starRefreshRateList = new List<int>();
        private int _maxRefreshRate = 0;
        private List<int> _maxRefreshRateList = new List<int>();
        /// <summary>
        /// Selected high-bit count and its choice list, rebuilt by UpdateMaxRefresh whenever the
        /// max refresh rate changes, with the library default becoming the selection.
        /// </summary>
        private int _highNumber = 0;
        private List<int> _highNumberList = new List<int>();
        /// <summary>
        /// Sum of the first two GetControlInfor outputs; NegetiveScan takes the third output and
        /// the fourth is read but not stored.
        /// </summary>
        private int _positiveScan = 0;
        private int _negetiveScan = 0;
        private int _brightnessEfficiency = 0;
        /// <summary>
        /// Shift length, kept a multiple of 16: UpdateShiftLength and UpdateParamaters(true) round
        /// other values up before pushing.
        /// </summary>
        private int _shiftLength = 0;
        private int _scanType = 0;
        /// <summary>
        /// Gamma start, step (GammaShift) and maximum, fed to CreateGammaTable6619 by
        /// UpdateParamaters; GetRefreshData and GetGammaParam overwrite start and step with the
        /// library defaults rather than the values last pushed.
        /// </summary>
        private int _gammaStartValue = 0;
        private int _gammaMaxValue = 0;
        private int _gammaShift = 0;
        /// <summary>
        /// Gamma table as 512 bytes, that is 256 sixteen-bit entries stored low byte first by
        /// GetGammaTable; CopyTo copies the target's length out of this array, so it must stay at
        /// least 512 bytes.
        /// </summary>
        private byte[] _gameTable = new byte[GamaDataLength];
        /// <summary>
        /// The default 2.8 is also what the GammaValue setter and both table builders substitute
        /// for out-of-range input.
        /// </summary>
        private float _gammaValue = 2.8F;
        private int _contrastValue = 0;
        /// <summary>
        /// Max brightness as a percentage: UpdateParamaters scales GammaMaxValue by it before
        /// building the gamma table.
        /// </summary>
        private int _maxBrightness = 0;
        /// <summary>
        /// Colour output orders; the member names spell the order, and the values 0 to 5 pass
        /// straight through SetRGBSeq9929 and GetRGBSeq9929 as the enum's underlying int.
        /// </summary>
        public enum RGBSEQ
        {
           RGB= 0,
           BGR= 1,
           RBG= 2,
           GRB= 3,
           GBR= 4,
           BRG= 5,
        }

        /// <summary>
        /// Opens the library for a chip ID; both ReadParamaters overloads call it with 0xd before
        /// loading a buffer. Only this import sets ExactSpelling, Ansi and SetLastError, so only
        /// after this call can Marshal.GetLastWin32Error report its native error code.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "iniDLL6619", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int iniDLL6619(int chipID);
        [DllImport("configDLL6619.dll", EntryPoint = "uniniDLL6619")]
        public static extern int uniniDLL6619(int chipID);
        /// <summary>
        /// Path arguments typed char* are filled by callers with a pinned byte buffer cast to
        /// char*, so the library receives single-byte characters ending in a zero byte.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GenFile6619")]
        public static extern unsafe int GenFile6619(char* filePath);
        [DllImport("configDLL6619.dll", EntryPoint = "SetTestData")]
        public static extern unsafe int SetTestData(char* strFilePath);
        /// <summary>
        /// Loads the caller's bufLen bytes as the library's configuration; both ReadParamaters
        /// overloads pass DataLength bytes, from either the parsed file or the stored PmData.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "loadConfigBuffer6619")]
        public static extern unsafe int loadConfigBuffer6619(byte* lpBuffer, int bufLen);
        [DllImport("configDLL6619.dll", EntryPoint = "getConfigBuffer6619")]
        public static extern unsafe int getConfigBuffer6619(byte* lpBuffer, int bufLen);
        /// <summary>
        /// Reports the lengths of up to paramCount generated segments into paramLen and how many it
        /// filled into paraActualCount; UpdateParamaters and FixedJump pass a four-int array and
        /// sum the filled entries to size the buffer for GetGenParamToBuf6619.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetGenParamBufLen6619")]
        public static extern unsafe int GetGenParamBufLen6619(int paramCount, int* paramLen, int* paraActualCount);
        /// <summary>
        /// Copies the whole generated buffer, all segments back to back, into lpBuffer;
        /// GetDataFromIC calls it once per segment and slices its own part out.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetGenParamToBuf6619")]
        public static extern unsafe int GetGenParamToBuf6619(byte* lpBuffer, int bufLen);
        [DllImport("configDLL6619.dll", EntryPoint = "SetFieldFrequence6619")]
        public static extern int SetFieldFrequence6619(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetFieldFrequence6619")]
        public static extern unsafe int GetFieldFrequence6619(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetSystemClock6619")]
        public static extern unsafe int GetSystemClock6619(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetSystemClock6619")]
        public static extern int SetSystemClock6619(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetShiftClock6619")]
        public static extern unsafe int GetShiftClock6619(double* val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetFrequenceDivsion")]
        public static extern unsafe int GetFrequenceDivsion(double* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetShiftClock6619")]
        public static extern int SetShiftClock6619(double val);
        /// <summary>
        /// This and the three list getters below write into a caller buffer with no capacity
        /// argument and report the count through a pointer; each caller here passes a 100-element
        /// array, so the count must stay at or below 100.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetShiftClockList6619")]
        public static extern unsafe int GetShiftClockList6619(double* val, int* retNum);
        /// <summary>
        /// Besides the list and its length, the default entry comes back through nDefaultVal, and
        /// callers take that default as the current selection.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetRefreshRateList6619")]
        public static extern unsafe int GetRefreshRateList6619(int* pRefreshRateList, int* nDefaultVal, int* nNum);
        [DllImport("configDLL6619.dll", EntryPoint = "SetRefreshRate6619")]
        public static extern int SetRefreshRate6619(int nRefreshRate);
        [DllImport("configDLL6619.dll", EntryPoint = "GetStartRefreshRateList")]
        public static extern unsafe int GetStartRefreshRateList(int* pStartRefreshRate, int* nDefaultVal, int* nNum);
        [DllImport("configDLL6619.dll", EntryPoint = "SetStartRefreshRate")]
        public static extern int SetStartRefreshRate(int nStartRefreshRate);
        [DllImport("configDLL6619.dll", EntryPoint = "GetHighBitsNumList")]
        public static extern unsafe int GetHighBitsNumList(int* pHighBitsNum, int* nDefaultVal, int* nNum);
        [DllImport("configDLL6619.dll", EntryPoint = "SetHighBitsNum")]
        public static extern int SetHighBitsNum(int nHighBitsNum);
        [DllImport("configDLL6619.dll", EntryPoint = "GetBrightUtilization6619")]
        public static extern unsafe int GetBrightUtilization6619(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetShiftLen6619")]
        public static extern int SetShiftLen6619(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetShiftLen6619")]
        public static extern unsafe int GetShiftLen6619(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetScanNum6619")]
        public static extern int SetScanNum6619(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetModuleWH6619")]
        public static extern int SetModuleWH6619(int w, int h);
        [DllImport("configDLL6619.dll", EntryPoint = "GetScanNum6619")]
        public static extern unsafe int GetScanNum6619(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetGammaStart6619")]
        public static extern unsafe int GetGammaStart6619(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetGammaStart6619")]
        public static extern int SetGammaStart6619(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetGammaMax6619")]
        public static extern unsafe int GetGammaMax6619(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetGammaStep6619")]
        public static extern int SetGammaStep6619(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetGammaStep6619")]
        public static extern unsafe int GetGammaStep6619(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetContrastness6619")]
        public static extern unsafe int GetContrastness6619(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetBrightBF")]
        public static extern int SetBrightBF(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetBrightBF")]
        public static extern unsafe int GetBrightBF(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetRGBSeq9929")]
        public static extern int SetRGBSeq9929(RGBSEQ rgbSeq);
        [DllImport("configDLL6619.dll", EntryPoint = "GetRGBSeq9929")]
        public static extern unsafe int GetRGBSeq9929(RGBSEQ* rgbSeq);
        /// <summary>
        /// SetError takes a mode, a channel and four values. UpdateParamaters, UpdateSetError and
        /// FixedJump all send the values in the order JumpTwo, CompsentionOne, JumpFour, JumpOne,
        /// the order GetError hands them back, so a read followed by a write round-trips unchanged;
        /// FixedJump sends mode 3, the others the channel number.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetError")]
        public static extern int SetError(int mode, int rgb, double val0, double val1, double val2, double val3);
        /// <summary>
        /// Reads four values for channel rgb into val0 to val3; callers pass 0, 1 and 2 and store
        /// the outputs as the red, green and blue JumpTwo, CompsentionOne, JumpFour and JumpOne
        /// properties in that order.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetError")]
        public static extern unsafe int GetError(int rgb, double* val0, double* val1, double* val2, double* val3);
        [DllImport("configDLL6619.dll", EntryPoint = "SetDeltaK")]
        public static extern int SetDeltaK(double val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetDeltaK")]
        public static extern unsafe int GetDeltaK(double* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetMinPulse")]
        public static extern int SetMinPulse(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetOEHiLevel")]
        public static extern int SetOEHiLevel(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetOELoLevel")]
        public static extern int SetOELoLevel(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetMinPulse")]
        public static extern unsafe int GetMinPulse(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetOEHiLevel")]
        public static extern unsafe int GetOEHiLevel(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetOELoLevel")]
        public static extern unsafe int GetOELoLevel(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetClockPhase6619")]
        public static extern unsafe int GetClockPhase6619(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetClockPhase6619")]
        public static extern int SetClockPhase6619(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetColBankingWaitingTime")]
        public static extern int SetColBankingWaitingTime(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetColBankingWaitingTime")]
        public static extern unsafe int GetColBankingWaitingTime(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowDownTime")]
        public static extern int SetRowDownTime(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowDownTime")]
        public static extern unsafe int GetRowDownTime(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetColBankingTime")]
        public static extern int SetColBankingTime(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetColBankingTime")]
        public static extern unsafe int GetColBankingTime(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetColReleaseTime")]
        public static extern int SetColReleaseTime(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetColReleaseTime")]
        public static extern unsafe int GetColReleaseTime(int* val);
        /// <summary>
        /// Fills parallel byte arrays of shift bits and sub-frame counts plus the selected index
        /// and the count; FunGetModleList passes 100-byte arrays.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetModeList")]
        public static extern unsafe int GetModeList(byte* pShiftBits, byte* pSubFrames, int* sel, int* len);
        [DllImport("configDLL6619.dll", EntryPoint = "SetModeIndex")]
        public static extern int SetModeIndex(int index);
        [DllImport("configDLL6619.dll", EntryPoint = "SetLevelEnable")]
        public static extern int SetLevelEnable(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetLevelEnable")]
        public static extern unsafe int GetLevelEnable(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetColBlankingStatus6619")]
        public static extern int SetColBlankingStatus6619(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetColBlankingStatus6619")]
        public static extern unsafe int GetColBlankingStatus6619(int* val);
        /// <summary>
        /// Writes the OE table into val with no length argument; GetLSChipData sizes the buffer as
        /// BitsNum × SubFrameNum × 2 from GetBitsSubFrameNum, so that call has to come first.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetParaTable")]
        public static extern unsafe int GetParaTable(byte* val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetBitsSubFrameNum")]
        public static extern unsafe int GetBitsSubFrameNum(int* nBitNum, int* nSubFrameNum, int* nFactor);
        [DllImport("configDLL6619.dll", EntryPoint = "Get32Port")]
        public static extern unsafe int Get32Port(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "Set32Port")]
        public static extern int Set32Port(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetNovaPortPhase")]
        public static extern int SetNovaPortPhase(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetFirstLine9929")]
        public static extern int SetFirstLine9929(int valR, int valG, int valB);
        [DllImport("configDLL6619.dll", EntryPoint = "GetFirstLine9929")]
        public static extern unsafe int GetFirstLine9929(int* valR, int* valG, int* valB);
        [DllImport("configDLL6619.dll", EntryPoint = "SetCurrent6619")]
        public static extern int SetCurrent6619(int valR, int valG, int valB);
        [DllImport("configDLL6619.dll", EntryPoint = "GetCurrent6619")]
        public static extern unsafe int GetCurrent6619(int* valR, int* valG, int* valB);
        [DllImport("configDLL6619.dll", EntryPoint = "SetDataPhase")]
        public static extern int SetDataPhase(int rval, int gval, int bval);
        [DllImport("configDLL6619.dll", EntryPoint = "GetDataPhase")]
        public static extern unsafe int GetDataPhase(int* rval, int* gval, int* bval);
        [DllImport("configDLL6619.dll", EntryPoint = "SetControlCardID")]
        public static extern int SetControlCardID(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetControlCardID")]
        public static extern unsafe int GetControlCardID(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetHighFrequenceStatus")]
        public static extern int SetHighFrequenceStatus(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetHighFrequenceStatus")]
        public static extern unsafe int GetHighFrequenceStatus(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "Set9739Mode")]
        public static extern int Set9739Mode(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "Get9739Mode")]
        public static extern unsafe int Get9739Mode(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetDefaultPhase9929")]
        public static extern unsafe int GetDefaultPhase9929(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetDefaultRowPhase9929")]
        public static extern unsafe int GetDefaultRowPhase9929(int* val);
        /// <summary>
        /// Four outputs; Initailize and UpdateShiftLength add the first two into PositiveScan and
        /// store the third as NegetiveScan.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetControlInfor")]
        public static extern unsafe int GetControlInfor(int* nHightBits, int* nCoverBits, int* nRestBits, int* nLoops);
        [DllImport("configDLL6619.dll", EntryPoint = "Set16to16Mode")]
        public static extern int Set16to16Mode(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "Get16to16Mode")]
        public static extern unsafe int Get16to16Mode(int* val);
        /// <summary>
        /// Fix value travels with a double scale; UpdateFixvalueAndROScale and Initailize read both
        /// back and round the scale to two places.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetFixValue")]
        public static extern int SetFixValue(int val, double dR0Scale);
        [DllImport("configDLL6619.dll", EntryPoint = "GetFixValue")]
        public static extern unsafe int GetFixValue(int* val, double* dR0Scale);
        [DllImport("configDLL6619.dll", EntryPoint = "SetMCup")]
        public static extern int SetMCup(int valR, int valG, int valB);
        [DllImport("configDLL6619.dll", EntryPoint = "GetMCup")]
        public static extern unsafe int GetMCup(int* valR, int* valG, int* valB);
        [DllImport("configDLL6619.dll", EntryPoint = "SetBlSel")]
        public static extern int SetBlSel(int valR, int valG, int valB);
        [DllImport("configDLL6619.dll", EntryPoint = "GetBlSel")]
        public static extern unsafe int GetBlSel(int* valR, int* valG, int* valB);
        [DllImport("configDLL6619.dll", EntryPoint = "SetSelVds")]
        public static extern int SetSelVds(int valR, int valG, int valB);
        [DllImport("configDLL6619.dll", EntryPoint = "GetSelVds")]
        public static extern unsafe int GetSelVds(int* valR, int* valG, int* valB);
        [DllImport("configDLL6619.dll", EntryPoint = "SetIges")]
        public static extern int SetIges(int valR, int valG, int valB);
        [DllImport("configDLL6619.dll", EntryPoint = "GetIges")]
        public static extern unsafe int GetIges(int* valR, int* valG, int* valB);
        [DllImport("configDLL6619.dll", EntryPoint = "SetMPad")]
        public static extern int SetMPad(int valR, int valG, int valB);
        [DllImport("configDLL6619.dll", EntryPoint = "GetMPad")]
        public static extern unsafe int GetMPad(int* valR, int* valG, int* valB);
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowBankingMode")]
        public static extern int SetRowBankingMode(int valR, int valG, int valB);
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowBankingMode")]
        public static extern unsafe int GetRowBankingMode(int* valR, int* valG, int* valB);
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowPullVoltage")]
        public static extern int SetRowPullVoltage(int valR, int valG, int valB);
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowPullVoltage")]
        public static extern unsafe int GetRowPullVoltage(int* valR, int* valG, int* valB);
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowPullVoltageCut")]
        public static extern int SetRowPullVoltageCut(int valR, int valG, int valB);
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowPullVoltageCut")]
        public static extern unsafe int GetRowPullVoltageCut(int* valR, int* valG, int* valB);
        [DllImport("configDLL6619.dll", EntryPoint = "SetStartColor")]
        public static extern int SetStartColor(int val0, int val1, int val2, int val3);
        [DllImport("configDLL6619.dll", EntryPoint = "GetStartColor")]
        public static extern unsafe int GetStartColor(int* val0, int* val1, int* val2, int* val3);
        [DllImport("configDLL6619.dll", EntryPoint = "SetStartScan")]
        public static extern int SetStartScan(int val0, int val1, int val2, int val3);
        [DllImport("configDLL6619.dll", EntryPoint = "GetStartScan")]
        public static extern unsafe int GetStartScan(int* val0, int* val1, int* val2, int* val3);
        /// <summary>
        /// SetDutyRation takes an index into the seven ratios GetDutyRation lists; GetDutyRation
        /// also reports the default index through nDefault.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetDutyRation")]
        public static extern int SetDutyRation(int nSel);
        [DllImport("configDLL6619.dll", EntryPoint = "GetDutyRation")]
        public static extern unsafe int GetDutyRation(double* valList, int* nDefault);
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowMode")]
        public static extern int SetRowMode(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowMode")]
        public static extern unsafe int GetRowMode(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowBankVoltage")]
        public static extern int SetRowBankVoltage(int valR, int valG, int valB);
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowBankVoltage")]
        public static extern unsafe int GetRowBankVoltage(int* valR, int* valG, int* valB);
        [DllImport("configDLL6619.dll", EntryPoint = "SetBackMode")]
        public static extern int SetBackMode(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetBackMode")]
        public static extern unsafe int GetBackMode(int* val);
        /// <summary>
        /// Takes the preset name as a char array plus an index; SetBankPreset and UpdateBankPreset
        /// pass null when the name is empty.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetPreSet9929")]
        public static extern int SetPreSet9929(char[] pSel, int nIndex);
        /// <summary>
        /// Fills pBuffer, up to nBufferLen, with preset names separated by '$' and writes the byte
        /// count into val; FunGetBankPreset decodes exactly that many bytes.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "GetPreSetList9929")]
        public static extern unsafe int GetPreSetList9929(char* pBuffer, int nBufferLen, int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetPreSet9929")]
        public static extern unsafe int GetPreSet9929(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowDutyRation")]
        public static extern int SetRowDutyRation(int nSel);
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowDutyRation")]
        public static extern unsafe int GetRowDutyRation(double* valList, int* nDefault);
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowOEDelay")]
        public static extern int SetRowOEDelay(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowOEDelay")]
        public static extern unsafe int GetRowOEDelay(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetTotalLine")]
        public static extern int SetTotalLine(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetTotalLine")]
        public static extern unsafe int GetTotalLine(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowPhase")]
        public static extern int SetRowPhase(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowPhase")]
        public static extern unsafe int GetRowPhase(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowJiangPing")]
        public static extern int SetRowJiangPing(int nVal);
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowJiangPing")]
        public static extern unsafe int GetRowJiangPing(int* nVal);
        [DllImport("configDLL6619.dll", EntryPoint = "GetDefaultDeltaK9929")]
        public static extern unsafe int GetDefaultDeltaK9929(double* val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetDefaultGammaPara")]
        public static extern unsafe int GetDefaultGammaPara(int* nStart, int* nStep);
        /// <summary>
        /// Writes a gamma curve into piGamma with no length argument; both callers pass a 256-int
        /// array.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "CreateGammaTable6619")]
        public static extern unsafe int CreateGammaTable6619(double dGammaPara, int nStart, int nStep, int nMaxVal, int nZeroNum, int* piGamma);
        [DllImport("configDLL6619.dll", EntryPoint = "SetErrorBegin9929")]
        public static extern int SetErrorBegin9929(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetErrorBegin9929")]
        public static extern unsafe int GetErrorBegin9929(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "Get9930SetValue")]
        public static extern unsafe int Get9930SetValue(int* val0, int* val1, int* val2);
        [DllImport("configDLL6619.dll", EntryPoint = "Set9930SetValue")]
        public static extern int Set9930SetValue(int val0, int val1, int val2);
        [DllImport("configDLL6619.dll", EntryPoint = "SetJianMode")]
        public static extern int SetJianMode(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetJianMode")]
        public static extern unsafe int GetJianMode(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetPCBVersion")]
        public static extern int SetPCBVersion(int nVersion);
        [DllImport("configDLL6619.dll", EntryPoint = "GetPCBVersion")]
        public static extern unsafe int GetPCBVersion(int* nVersion);
        [DllImport("configDLL6619.dll", EntryPoint = "GetFlashIndex")]
        public static extern unsafe int GetFlashIndex(int* nCurrentSelIndex, int* TotalSel);
        [DllImport("configDLL6619.dll", EntryPoint = "SetFlashIndex")]
        public static extern int SetFlashIndex(int nSelIndex);
        [DllImport("configDLL6619.dll", EntryPoint = "GetLeakageIndex")]
        public static extern unsafe int GetLeakageIndex(int* nCurrentSelIndex, int* TotalSel);
        [DllImport("configDLL6619.dll", EntryPoint = "SetLeakageIndex")]
        public static extern int SetLeakageIndex(int nSelIndex);
        [DllImport("configDLL6619.dll", EntryPoint = "SetGrayIndex")]
        public static extern int SetGrayIndex(int nSelIndex);
        [DllImport("configDLL6619.dll", EntryPoint = "GetGrayIndex")]
        public static extern unsafe int GetGrayIndex(int* nCurrentSelIndex, int* TotalSel);
        [DllImport("configDLL6619.dll", EntryPoint = "Set3DPara")]
        public static extern int Set3DPara(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "Get3DPara")]
        public static extern unsafe int Get3DPara(int* val, int* maxVal);
        [DllImport("configDLL6619.dll", EntryPoint = "SetOpenDetection")]
        public static extern int SetOpenDetection(int valR, int valG, int valB);
        [DllImport("configDLL6619.dll", EntryPoint = "GetOpenDetection")]
        public static extern unsafe int GetOpenDetection(int* valR, int* valG, int* valB);
        [DllImport("configDLL6619.dll", EntryPoint = "SetLowFirstLine")]
        public static extern int SetLowFirstLine(int valR, int valG, int valB);
        [DllImport("configDLL6619.dll", EntryPoint = "GetLowFirstLine")]
        public static extern unsafe int GetLowFirstLine(int* valR, int* valG, int* valB);
        [DllImport("configDLL6619.dll", EntryPoint = "SetPreCurrent")]
        public static extern int SetPreCurrent(int valR, int valG, int valB);
        [DllImport("configDLL6619.dll", EntryPoint = "GetPreCurrent")]
        public static extern unsafe int GetPreCurrent(int* valR, int* valG, int* valB);
        [DllImport("configDLL6619.dll", EntryPoint = "SetCustomGammaFlag")]
        public static extern int SetCustomGammaFlag(int val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetCustomGammaFlag")]
        public static extern unsafe int GetCustomGammaFlag(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowReverseFlag")]
        public static extern unsafe int GetRowReverseFlag(int* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetGammaPara")]
        public static extern int SetGammaPara(double val);
        [DllImport("configDLL6619.dll", EntryPoint = "GetGammaPara")]
        public static extern unsafe int GetGammaPara(double* val);
        [DllImport("configDLL6619.dll", EntryPoint = "SetSunPara")]
        public static extern int SetSunPara(int nSwitch, double dPara);
        [DllImport("configDLL6619.dll", EntryPoint = "GetSunPara")]
        public static extern unsafe int GetSunPara(int* nSwitch, double* dPara);
        /// <summary>
        /// Sets the chip IP version and reports through isOld; the chipIP overload of
        /// ReadParamaters calls it only on the path that parses a default file.
        /// </summary>
        [DllImport("configDLL6619.dll", EntryPoint = "SetIPVersion")]
        public static extern unsafe int SetIPVersion(int val, int* isOld);
        [DllImport("configDLL6619.dll", EntryPoint = "GetIPVersion")]
        public static extern unsafe int GetIPVersion(int* val);
        public int RGBSQ
        {
            get { return _rgbsq; }
            set { _rgbsq = value; }
        }

        /// <summary>
        /// FromLSChipPMDataBytes copies 2048 bytes into the current array, so it relies on this
        /// array being at least that long.
        /// </summary>
        public byte[] PmData
        {
            get { return _pmData; }
            set { _pmData = value; }
        }

        public byte[] DmFirstData
        {
            get { return _dmFirstData; }
            set { _dmFirstData = value; }
        }

        public byte[] DmSecondData
        {
            get { return _dmSecondData; }
            set { _dmSecondData = value; }
        }

        public byte[] DmThridData
        {
            get { return _dmThridData; }
            set { _dmThridData = value; }
        }

        public byte[] OEData
        {
            get { return _oEData; }
            set { _oEData = value; }
        }

        /// <summary>
        /// Set by GetLSChipData from the library; with SubFrameNum it decides the OE table size.
        /// </summary>
        public int BitsNum
        {
            get { return _nBitsNum; }
            set { _nBitsNum = value; }
        }

        public int SubFrameNum
        {
            get { return _nSubFrameNum; }
            set { _nSubFrameNum = value; }
        }

        public int Factor
        {
            get { return _nFactor; }
            set { _nFactor = value; }
        }

        public int FrequenceDivsion
        {
            get { return _frequenceDivsion; }
            set { _frequenceDivsion = value; }
        }

        public int FriedFreuquance
        {
            get { return _friedFreuquance; }
            set { _friedFreuquance = value; }
        }

        public int SystemClock
        {
            get { return _systemClock; }
            set { _systemClock = value; }
        }

        /// <summary>
        /// The setter replaces the list object; CopyTo uses it to make the target share this
        /// instance's list.
        /// </summary>
        public List<double> ShiftClockList
        {
            get { return _shiftClockList; }
            set { _shiftClockList = value; }
        }

        public double ShiftClock
        {
            get { return _shiftClock; }
            set { _shiftClock = value; }
        }

        public int StarRefreshRate
        {
            get { return _starRefreshRate; }
            set { _starRefreshRate = value; }
        }

        public List<int> StarRefreshRateList
        {
            get { return _starRefreshRateList; }
            set { _starRefreshRateList = value; }
        }

        public int MaxRefreshRate
        {
            get { return _maxRefreshRate; }
            set { _maxRefreshRate = value; }
        }

        public List<int> MaxRefreshRateList
        {
            get { return _maxRefreshRateList; }
            set { _maxRefreshRateList = value; }
        }

        public int HighNumber
        {
            get { return _highNumber; }
            set { _highNumber = value; }
        }

        public List<int> HighNumberList
        {
            get { return _highNumberList; }
            set { _highNumberList = value; }
        }

        public int PositiveScan
        {
            get { return _positiveScan; }
            set { _positiveScan = value; }
        }

        public int NegetiveScan
        {
            get { return _negetiveScan; }
            set { _negetiveScan = value; }
        }

        public int BrightnessEfficiency
        {
            get { return _brightnessEfficiency; }
            set { _brightnessEfficiency = value; }
        }

        public int ShiftLenth
        {
            get { return _shiftLength; }
            set { _shiftLength = value; }
        }

        public int ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }

        public int GammaStartValue
        {
            get { return _gammaStartValue; }
            set { _gammaStartValue = value; }
        }

        public int GammaMaxValue
        {
            get { return _gammaMaxValue; }
            set { _gammaMaxValue = value; }
        }

        public int GammaShift
        {
            get { return _gammaShift; }
            set { _gammaShift = value; }
        }

        /// <summary>
        /// The setter replaces the array; GetGamaTable copies 512 bytes into whatever array is
        /// here, so a replacement must hold at least 512 bytes.
        /// </summary>
        public byte[] GameTable
        {
            get { return _gameTable; }
            set { _gameTable = value; }
        }

        public float GammaValue
        {
            get { return _gammaValue; }
            set
            {
                // Works on tenths truncated toward zero: 0.95 gives 9 and resets to 2.8, 1.0 gives
                // 10 and is kept, 4.05 gives 40 and is kept, and 4.2, stored as a float just under
                // 4.2, gives 41 and resets. A kept 4.05 still exceeds 4 as a double, so
                // GetGamaTable then builds with 2.8.
                if ((int)(value * 10d) < 10 || (int)(value * 10d) > 40)
                {
                    _gammaValue = 2.8F;
                }
                else
                {
                    _gammaValue = value;
                }
            }
        }

        public int ContrastValue
        {
            get { return _contrastValue; }
            set { _contrastValue = value; }
        }

        public int MaxBrightness
        {
            get { return _maxBrightness; }
            set { _maxBrightness = value; }
        }
        /// <summary>
        /// Simplified-mode flag read from GetJianMode in Initailize; SetJianMode(bool) pushes a new
        /// value without updating it.
        /// </summary>
        private bool _isSimplyfy;
        /// <summary>
        /// Four values per colour channel for the SetError and GetError calls; JumpThree is written
        /// only by UpdateSetError, where it receives the same value as CompsentionOne.
        /// </summary>
        private double _redJumpOne = 0;
        private double _redJumpTwo = 0;
        private double _redJumpThree = 0;
        private double _redJumpFour = 0;
        private double _greenJumpOne = 0;
        private double _greenJumpTwo = 0;
        private double _greenJumpThree = 0;
        private double _greenJumpFour = 0;
        private double _blueJumpOne = 0;
        private double _blueJumpTwo = 0;
        private double _blueJumpThree = 0;
        private double _blueJumpFour = 0;
        private double _redCompsentionOne = 0;
        private double _greenCompsentionOne = 0;
        private double _blueCompsentionOne = 0;
        /// <summary>
        /// Delta K as last read or pushed; several Update methods re-read it from the library after
        /// their own set call.
        /// </summary>
        private double _compensateValue = 0;
        private int _minWidth = 0;
        private int _OEHiLevel = 0;
        private int _OELoLevel = 0;
        private int _clockPhase = 0;
        /// <summary>
        /// Column banking wait time, pushed with SetColBankingWaitingTime and re-read after OE
        /// level changes.
        /// </summary>
        private int _shadowZone = 0;
        private int _shadowZeroVal0 = 0;
        private int _shadowZeroVal1 = 0;
        private int _shadowZeroVal2 = 0;
        private int _rowShadow = 0;
        private int _lineCharge = 0;
        private int _shadowThree = 0;
        private int _errorBegin = 0;
        /// <summary>
        /// Set from any nonzero GetPCBVersion result; SetNewPcbVersion pushes a new value without
        /// touching it.
        /// </summary>
        private bool _isNewPcbVersion = false;
        private int _modeValue = 0;
        /// <summary>
        /// Mode strings built by FunGetModleList in the library's index order; ModeValue is the
        /// selected index.
        /// </summary>
        private List<String> _modeList = new List<string>();
        private bool _isLineShadowOK = false;
        private bool _isRowSwitch = false;
        private int _selectRowSwitch = 0;
        private int _select32Port = 0;
        private int _firstLineRed = 0;
        private int _firstLineGreen = 0;
        private int _firstLineBlue = 0;
        private int _currentRed = 0;
        private int _currentGreen = 0;
        private int _currentBlue = 0;
        private int _rDataPhase = 0;
        private int _gDataPhase = 0;
        private int _bDataPhase = 0;
        private int _highFrequenceStatus = 0;
        private int _mode9739 = 0;
        private int _passThroughMode = 0;
        private int _fixValue = 0;
        private double _roscale = 0;
        private int _colEliminateUpPointOne = 0;
        private int _colEliminateUpPointTwo = 0;
        private int _colEliminateUpPointThree = 0;
        private int _colUpVoltageOne = 0;
        private int _colUpVoltageTwo = 0;
        private int _colUpVoltageThree = 0;
        private int _currentThresholdVoltateOne = 0;
        private int _currentThresholdVoltateTwo = 0;
        private int _currentThresholdVoltateThree = 0;
        private int _colUpDriveOne = 0;
        private int _colUpDriveTwo = 0;
        private int _colUpDriveThree = 0;
        private int _modePinControlOne = 0;
        private int _modePinControlTwo = 0;
        private int _modePinControlThree = 0;
        private int _rowEliminateModeOne = 0;
        private int _rowEliminateModeTwo = 0;
        private int _rowEliminateModeThree = 0;
        private int _rowDownVoltagePointOne = 0;
        private int _rowDownVoltagePointTwo = 0;
        private int _rowDownVoltagePointThree = 0;
        private int _rowDownVoltageClampPointOne = 0;
        private int _rowDownVoltageClampPointTwo = 0;
        private int _rowDownVoltageClampPointThree = 0;
        private int _startColorOne = 0;
        private int _startColorTwo = 0;
        private int _startColorThree = 0;
        private int _startColorFour = 0;
        private int _startScanOne = 0;
        private int _startScanTwo = 0;
        private int _startScanThree = 0;
        private int _startScanFour = 0;
        /// <summary>
        /// Selected duty ratio index and the seven ratios it indexes; the row duty cycle pair below
        /// follows the same pattern.
        /// </summary>
        private int _dutyRation = 0;
        private List<double> _dutyRationList = new List<double>();
        private int _rowMergeMode = 0;
        private int _bankPreset = 0;
        /// <summary>
        /// Bank preset names, with the selected index and the name last chosen; FunGetBankPreset
        /// puts "other" in front of the library's names.
        /// </summary>
        private List<string> _bankPresetList = new List<string>();
        private string _bankPresetStr = "";
        private int _rowBankVoltageRed = 0;
        private int _rowBankVoltageGreen = 0;
        private int _rowBankVoltageBlue = 0;
        private int _backMode = 0;
        private int _lineClockPhase = 0;
        private int _lineDutyCycle = 0;
        private List<double> _lineDutyCycleList = new List<double>();
        private int _lineOutPutDalay = 0;
        private int _totalNumber = 0;
        private int _rowJiangPing = 0;
        /// <summary>
        /// Current selection and number of choices for the flash, leakage and gray settings, read
        /// as pairs in Initailize.
        /// </summary>
        private int curFlashIndex = 0;
        private int curFlashTotal = 0;
        private int curLeakageIndex = 0;
        private int curLeakageTotal = 0;
        private int curGrayIndex = 0;
        private int curGrayTotal = 0;
        private int _value3D = 0;
        /// <summary>
        /// 4559 holds only until Initailize or one of the 3D re-reads stores the library's maximum.
        /// </summary>
        private int _value3DMax = 4559;
        /// <summary>
        /// open detection, red channel
        /// </summary>
        private int _redOpenDetection = 0;
        /// <summary>
        /// open detection, green channel
        /// </summary>
        private int _greenOpenDetection = 0;
        /// <summary>
        /// open detection, blue channel
        /// </summary>
        private int _blueOpenDetection = 0;
        /// <summary>
        /// low gray first line, red
        /// </summary>
        private int _redLowGrayFirstLine = 0;
        /// <summary>
        /// low gray first line , green
        /// </summary>
        private int _greenLowGrayFirstLine = 0;
        /// <summary>
        /// low gray first line, blue
        /// </summary>
        private int _blueLowGrayFirstLine = 0;
        /// <summary>
        /// Pre-current gains per channel; UpdateCurrent re-reads them after a current change and
        /// UpdatePreCurrent pushes them directly.
        /// </summary>
        private int _redPresentGain = 0;
        private int _greenPresentGain = 0;
        private int _bluePresentGain = 0;
        /// <summary>
        /// Flag and value sent together through SetSunPara by UpdatePreParam; Initailize does not
        /// read them back.
        /// </summary>
        private bool _preParamEnable = false;
        private double _preParamValue = 0;

        /// <summary>
        /// Tags the instance with its chip type; the library is not opened until ReadParamaters
        /// runs.
        /// </summary>
        public ChipLS9928ExtendProperty()
            : base()
        {
            this.ChipType = ChipType.ChipLS9928;
        }

        /// <summary>
        /// Expected length of a PM read; FromLSChipPMDataBytes rejects any other length.
        /// </summary>
        public int ReadPMDataLen
        {
            get { return DataLength; }
        }

        /// <summary>
        /// Constant register address for reading PM data, used with ReadPMDataLen.
        /// </summary>
        public uint ReadPMDataRegisterAddr
        {
            get { return 0x10000000; }
        }

        /// <summary>
        /// Rejects null or any length but 2048 before touching state. The bytes go into the
        /// existing PmData array, and ReadParamaters(false) loads them into the library unless all
        /// are zero, in which case the default PM file for decodeType is parsed instead. Either way
        /// Initailize(true) refreshes the properties and the method returns true.
        /// </summary>
        public bool FromLSChipPMDataBytes(byte[] data, DecodeType decodeType)
        {
            if (data == null || data.Length != ReadPMDataLen)
            {
                return false;
            }
            Array.Copy(data, this.PmData, data.Length);
            ReadParamaters(false, decodeType);
            return true;
        }

        /// <summary>
        /// Builds send commands in the order DM1 at high address 0x1300, DM2 at 0x1100, DM3 at
        /// 0x0F00 and PM at 0x1000, each with low address 0 and no delay. The byte arrays are the
        /// properties themselves, not copies, so later writes to them change what a queued command
        /// sends.
        /// </summary>
        public List<ScanParamRegisterSendCmd> GetScanParamPackageList()
        {
            List<ScanParamRegisterSendCmd> result = new List<ScanParamRegisterSendCmd>();
            // A null or empty buffer drops its command rather than sending zero bytes, so the list
            // can hold fewer than four entries.
            if (this.DmFirstData != null && this.DmFirstData.Length != 0)
            {
                result.Add(new ScanParamRegisterSendCmd
                {
                    Address = new RegisterAddress
                    {
                        HightAddress = 0x1300,
                        LowAddress = 0
                    },
                    DelayTimeMilllSecond = 0,
                    ScanParamDataBytes = this.DmFirstData
                });
            }
            if (this.DmSecondData != null && this.DmSecondData.Length != 0)
            {
                result.Add(new ScanParamRegisterSendCmd
                {
                    Address = new RegisterAddress
                    {
                        HightAddress = 0x1100,
                        LowAddress = 0
                    },
                    DelayTimeMilllSecond = 0,
                    ScanParamDataBytes = this.DmSecondData
                });
            }
            if (this.DmThridData != null && this.DmThridData.Length != 0)
            {
                result.Add(new ScanParamRegisterSendCmd
                {
                    Address = new RegisterAddress
                    {
                        HightAddress = 0x0F00,
                        LowAddress = 0
                    },
                    DelayTimeMilllSecond = 0,
                    ScanParamDataBytes = this.DmThridData
                });
            }
            if (this.PmData != null && this.PmData.Length != 0)
            {
                result.Add(new ScanParamRegisterSendCmd
                {
                    Address = new RegisterAddress
                    {
                        HightAddress = 0x1000,
                        LowAddress = 0
                    },
                    DelayTimeMilllSecond = 0,
                    ScanParamDataBytes = this.PmData
                });
            }

            return result;
        }

        /// <summary>
        /// Copies state into another instance of this class and returns false for null or any other
        /// type. Byte buffers are copied element by element, but the List properties are assigned
        /// by reference, so both objects then share one list and a Clear on either, as Initailize
        /// does, empties both.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;
            if (!(obj is ChipLS9928ExtendProperty))
                return false;
            ChipLS9928ExtendProperty extendProperty = obj as ChipLS9928ExtendProperty;
            // Only PmData is grown when the target's is shorter; DmFirstData and DmSecondData copy
            // this object's length into the target's existing arrays, so those must be at least as
            // long.
            if (extendProperty.PmData.Length < this.PmData.Length)
                extendProperty.PmData = new byte[PmData.Length];
            Array.Copy(this.PmData, extendProperty.PmData, this.PmData.Length);
            Array.Copy(this.DmFirstData, extendProperty.DmFirstData, this.DmFirstData.Length);
            Array.Copy(this.DmSecondData, extendProperty.DmSecondData, this.DmSecondData.Length);
            extendProperty.DmThridData = new byte[DmThridData.Length];
            Array.Copy(this.DmThridData, extendProperty.DmThridData, this.DmThridData.Length);
            // Copies the target's GameTable length out of this array, the reverse of the other
            // buffers, so this table must be at least as long as the target's.
            Array.Copy(this.GameTable, 0, extendProperty.GameTable, 0, extendProperty.GameTable.Length);
            // OE copy length is the smaller of the two array lengths: a 64-byte source into a
            // 512-byte target copies 64 bytes and leaves the other 448 as they were.
            int nLength = 512;
            if (extendProperty.OEData.Length > this.OEData.Length)
            {
                nLength = this.OEData.Length;
            }
            else
            {
                nLength = extendProperty.OEData.Length;
            }
            Array.Copy(this.OEData, 0, extendProperty.OEData, 0, nLength);
            extendProperty.BitsNum = this.BitsNum;
            extendProperty.SubFrameNum = this.SubFrameNum;
            extendProperty.Factor = this.Factor;
            extendProperty.FrequenceDivsion = this.FrequenceDivsion;
            extendProperty.SelectRowSwitch = this.SelectRowSwitch;
            extendProperty.Select32Port = this.Select32Port;
            extendProperty.FriedFreuquance = this.FriedFreuquance;
            extendProperty.SystemClock = this.SystemClock;
            extendProperty.ShiftClock = this.ShiftClock;
            extendProperty.ShiftClockList = this.ShiftClockList;
            extendProperty.StarRefreshRate = this.StarRefreshRate;
            extendProperty.StarRefreshRateList = this.StarRefreshRateList;
            extendProperty.MaxRefreshRate = this.MaxRefreshRate;
            extendProperty.MaxRefreshRateList = this.MaxRefreshRateList;
            extendProperty.HighNumber = this.HighNumber;
            extendProperty.HighNumberList = this.HighNumberList;
            extendProperty.BrightnessEfficiency = this.BrightnessEfficiency;
            extendProperty.ShiftLenth = this.ShiftLenth;
            extendProperty.ScanType = this.ScanType;
            extendProperty.GammaStartValue = this.GammaStartValue;
            extendProperty.GammaMaxValue = this.GammaMaxValue;
            extendProperty.GammaShift = this.GammaShift;
            extendProperty.GammaValue = this.GammaValue;
            extendProperty.ContrastValue = this.ContrastValue;
            extendProperty.MaxBrightness = this.MaxBrightness;
            extendProperty.RGBSQ = this.RGBSQ;
            extendProperty.IsSimplyfy = this.IsSimplyfy;
            extendProperty.RedJumpOne = this.RedJumpOne;
            extendProperty.RedJumpTwo = this.RedJumpTwo;
            extendProperty.RedJumpThree = this.RedJumpThree;
            extendProperty.RedJumpFour = this.RedJumpFour;
            extendProperty.GreenJumpOne = this.GreenJumpOne;
            extendProperty.GreenJumpTwo = this.GreenJumpTwo;
            extendProperty.GreenJumpThree = this.GreenJumpThree;
            extendProperty.GreenJumpFour = this.GreenJumpFour;
            extendProperty.BlueJumpOne = this.BlueJumpOne;
            extendProperty.BlueJumpTwo = this.BlueJumpTwo;
            extendProperty.BlueJumpThree = this.BlueJumpThree;
            extendProperty.BlueJumpFour = this.BlueJumpFour;
            extendProperty.CompensateValue = this.CompensateValue;
            extendProperty.MinWidth = this.MinWidth;
            extendProperty.OEHiLevel = this.OEHiLevel;
            extendProperty.OELoLevel = this.OELoLevel;
            extendProperty.ClockPhase = this.ClockPhase;
            extendProperty.ShadowZone = this.ShadowZone;
            extendProperty.ShadowZeroVal0 = this.ShadowZeroVal0;
            extendProperty.ShadowZeroVal1 = this.ShadowZeroVal1;
            extendProperty.ShadowZeroVal2 = this.ShadowZeroVal2;
            extendProperty.RowShadow = this.RowShadow;
            extendProperty.LineCharge = this.LineCharge;
            extendProperty.ShadowThree = this.ShadowThree;
            extendProperty.ErrorBegin = this.ErrorBegin;
            extendProperty.IsNewPcbVersion = this.IsNewPcbVersion;
            extendProperty.ModeValue = this.ModeValue;
            extendProperty.ModeList = this.ModeList;
            extendProperty.IsLineShadowOK = this.IsLineShadowOK;
            extendProperty.IsRowSwitch = this.IsRowSwitch;
            extendProperty.FirstLineRed = this.FirstLineRed;
            extendProperty.FirstLineGreen = this.FirstLineGreen;
            extendProperty.FirstLineBlue = this.FirstLineBlue;
            extendProperty.CurrentRed = this.CurrentRed;
            extendProperty.CurrentGreen = this.CurrentGreen;
            extendProperty.CurrentBlue = this.CurrentBlue;
            extendProperty.RDataPhase = this.RDataPhase;
            extendProperty.GDataPhase = this.GDataPhase;
            extendProperty.BDataPhase = this.BDataPhase;
            extendProperty.PositiveScan = this.PositiveScan;
            extendProperty.NegetiveScan = this.NegetiveScan;
            extendProperty.HighFrequenceStatus = this.HighFrequenceStatus;
            extendProperty.Mode9739 = this.Mode9739;
            extendProperty.PassThroughMode = this.PassThroughMode;
            extendProperty.FixValue = this.FixValue;
            extendProperty.ROScale = this.ROScale;
            extendProperty.ColEliminateUpPointOne = this.ColEliminateUpPointOne;
            extendProperty.ColEliminateUpPointTwo = this.ColEliminateUpPointTwo;
            extendProperty.ColEliminateUpPointThree = this.ColEliminateUpPointThree;
            extendProperty.ColUpVoltageOne = this.ColUpVoltageOne;
            extendProperty.ColUpVoltageTwo = this.ColUpVoltageTwo;
            extendProperty.ColUpVoltageThree = this.ColUpVoltageThree;
            extendProperty.CurrentThresholdVoltateOne = this.CurrentThresholdVoltateOne;
            extendProperty.CurrentThresholdVoltateTwo = this.CurrentThresholdVoltateTwo;
            extendProperty.CurrentThresholdVoltateThree = this.CurrentThresholdVoltateThree;
            extendProperty.ColUpDriveOne = this.ColUpDriveOne;
            extendProperty.ColUpDriveTwo = this.ColUpDriveTwo;
            extendProperty.ColUpDriveThree = this.ColUpDriveThree;
            extendProperty.ModePinControlOne = this.ModePinControlOne;
            extendProperty.ModePinControlTwo = this.ModePinControlTwo;
            extendProperty.ModePinControlThree = this.ModePinControlThree;
            extendProperty.RowEliminateModeOne = this.RowEliminateModeOne;
            extendProperty.RowEliminateModeTwo = this.RowEliminateModeTwo;
            extendProperty.RowEliminateModeThree = this.RowEliminateModeThree;
            extendProperty.RowDownVoltagePointOne = this.RowDownVoltagePointOne;
            extendProperty.RowDownVoltagePointTwo = this.RowDownVoltagePointTwo;
            extendProperty.RowDownVoltagePointThree = this.RowDownVoltagePointThree;
            extendProperty.RowDownVoltageClampPointOne = this.RowDownVoltageClampPointOne;
            extendProperty.RowDownVoltageClampPointTwo = this.RowDownVoltageClampPointTwo;
            extendProperty.RowDownVoltageClampPointThree = this.RowDownVoltageClampPointThree;
            extendProperty.StartColorOne = this.StartColorOne;
            extendProperty.StartColorTwo = this.StartColorTwo;
            extendProperty.StartColorThree = this.StartColorThree;
            extendProperty.StartColorFour = this.StartColorFour;
            extendProperty.StartScanOne = this.StartScanOne;
            extendProperty.StartScanTwo = this.StartScanTwo;
            extendProperty.StartScanThree = this.StartScanThree;
            extendProperty.StartScanFour = this.StartScanFour;
            extendProperty.DutyRation = this.DutyRation;
            extendProperty.DutyRationList = this.DutyRationList;
            extendProperty.RowMergeMode = this.RowMergeMode;
            extendProperty.BankPreset = this.BankPreset;
            extendProperty.BankPresetList = this.BankPresetList;
            extendProperty.BankPresetStr = this.BankPresetStr;
            extendProperty.RowBankVoltageRed = this.RowBankVoltageRed;
            extendProperty.RowBankVoltageGreen = this.RowBankVoltageGreen;
            extendProperty.RowBankVoltageBlue = this.RowBankVoltageBlue;
            extendProperty.BackMode = this.BackMode;
            extendProperty.LineClockPhase = this.LineClockPhase;
            extendProperty.LineDutyCycle = this.LineDutyCycle;
            extendProperty.LineOutPutDalay = this.LineOutPutDalay;
            extendProperty.TotalNumber = this.TotalNumber;
            extendProperty.LineDutyCycleList = this.LineDutyCycleList;
            extendProperty.RowJiangPing = this.RowJiangPing;
            extendProperty.CurFlashIndex = this.CurFlashIndex;
            extendProperty.CurFlashTotal = this.CurFlashTotal;
            extendProperty.CurLeakageIndex = this.CurLeakageIndex;
            extendProperty.CurLeakageTotal = this.CurLeakageTotal;
            extendProperty.CurGrayIndex = this.CurGrayIndex;
            extendProperty.CurGrayTotal = this.CurGrayTotal;
            extendProperty.Value3D = this.Value3D;
            extendProperty.Value3DMax = this.Value3DMax;
            extendProperty.RedCompsentionOne = this.RedCompsentionOne;
            extendProperty.GreenCompsentionOne = this.GreenCompsentionOne;
            extendProperty.BlueCompsentionOne = this.BlueCompsentionOne;
            extendProperty.RedOpenDetection = this.RedOpenDetection;
            extendProperty.GreenOpenDetection = this.GreenOpenDetection;
            extendProperty.BlueOpenDetection = this.BlueOpenDetection;
            extendProperty.RedLowGrayFirstLine = this.RedLowGrayFirstLine;
            extendProperty.GreenLowGrayFirstLine = this.GreenLowGrayFirstLine;
            extendProperty.BlueLowGrayFirstLine = this.BlueLowGrayFirstLine;
            extendProperty.RedPresentGain = this.RedPresentGain;
            extendProperty.GreenPresentGain = this.GreenPresentGain;
            extendProperty.BluePresentGain = this.BluePresentGain;
            extendProperty.PreParamEnable = this.PreParamEnable;
            extendProperty.PreParamValue = this.PreParamValue;

            return true;
        }

        /// <summary>
        /// Fresh instance filled by CopyTo; null comes back only if CopyTo returns false, which it
        /// does only for null or a foreign type.
        /// </summary>
        public override object Clone()
        {
            ChipLS9928ExtendProperty extendProperty = new ChipLS9928ExtendProperty();
            if (CopyTo(extendProperty))
            {
                return extendProperty;
            }

            return null;
        }

        /// <summary>
        /// Pulls the library's current values into the properties after a buffer has been loaded.
        /// isTrue also rebuilds the max refresh, high-bit and start refresh lists with their
        /// defaults; with false those lists and selections keep their previous contents. It ends by
        /// reloading the OE table, bank presets, index selections and per-channel extras.
        /// </summary>
        public void Initailize(bool isTrue)
        {
            int tempValue = 0;
            double roscale = 0;
            // The scale is rounded to two decimals, so 0.456 reads back as 0.46;
            // UpdateFixvalueAndROScale applies the same rounding.
            GetFixValue(&tempValue, &roscale);
            FixValue = tempValue;
            ROScale = Math.Round(roscale, 2);

            // One int local is reused as the output of many getters below; each value is stored in
            // its property before the next call overwrites it.
            int tempField = 0;
            GetFieldFrequence6619(&tempField);
            FriedFreuquance = tempField;
            GetSystemClock6619(&tempField);
            SystemClock = tempField;
            // Clearing in place keeps the same list object, so lists shared with a CopyTo target
            // are refilled as well.
            if (ShiftClockList != null && ShiftClockList.Count > 0)
            {
                ShiftClockList.Clear();
            }

            // The buffer holds 100 entries and the library's count decides how many are copied; a
            // count of 0 leaves the list empty.
            double[] tempArray = new double[100];
            fixed (double* lpTempArray = &tempArray[0])
            {
                GetShiftClockList6619(lpTempArray, &tempField);
            }
            for (var i = 0; i < tempField; i++)
            {
                ShiftClockList.Add(tempArray[i]);
            }
            double temp = 35;
            GetShiftClock6619(&temp);
            ShiftClock = Convert.ToDouble(temp);
            GetBrightUtilization6619(&tempField);
            BrightnessEfficiency = tempField;
            // The three lists are read in the order max refresh, high bits, start refresh, the
            // same order GetRefreshData uses.
            if (isTrue)
            {
                if (MaxRefreshRateList != null && MaxRefreshRateList.Count > 0)
                {
                    MaxRefreshRateList.Clear();
                }
                int tempRefreshRate, tempNum;
                int[] tempBigArray = new int[100];

                fixed (int* lpTempBigArray = &tempBigArray[0])
                {
                    GetRefreshRateList6619(lpTempBigArray, &tempRefreshRate, &tempNum);
                }
                for (var i = 0; i < tempNum; i++)
                {
                    MaxRefreshRateList.Add(tempBigArray[i]);
                }
                // tempRefreshRate is reused for each list's default, and each default becomes the
                // selected value.
                MaxRefreshRate = tempRefreshRate;
                if (HighNumberList != null && HighNumberList.Count > 0)
                {
                    HighNumberList.Clear();
                }

                int[] tempHighArray = new int[100];
                fixed (int* lpTempHighArray = &tempHighArray[0])
                {
                    GetHighBitsNumList(lpTempHighArray, &tempRefreshRate, &tempNum);
                }
                for (var i = 0; i < tempNum; i++)
                {
                    HighNumberList.Add(tempHighArray[i]);
                }
                HighNumber = tempRefreshRate;
                if (StarRefreshRateList != null && StarRefreshRateList.Count > 0)
                {
                    StarRefreshRateList.Clear();
                }
                int[] sRefrefreshArray = new int[100];
                fixed (int* lpRefreshArray = &sRefrefreshArray[0])
                {
                    GetStartRefreshRateList(lpRefreshArray, &tempRefreshRate, &tempNum);
                }
                for (var i = 0; i < tempNum; i++)
                {
                    StarRefreshRateList.Add(sRefrefreshArray[i]);
                }
                StarRefreshRate = tempRefreshRate;
            }
            int refreshInforOne, refreshInforTwo, refreshInforThree, refreshInforFour;
            GetControlInfor(&refreshInforOne, &refreshInforTwo, &refreshInforThree, &refreshInforFour);
            // Outputs of 3 and 5 in the first two places give a PositiveScan of 8.
            PositiveScan = refreshInforOne + refreshInforTwo;
            NegetiveScan = refreshInforThree;
            GetShiftLen6619(&tempField);
            ShiftLenth = tempField;
            GetScanNum6619(&tempField);
            ScanType = tempField;
            GetGammaStart6619(&tempField);
            GammaStartValue = tempField;
            GetGammaMax6619(&tempField);
            GammaMaxValue = tempField;
            GetGammaStep6619(&tempField);
            GammaShift = tempField;
            // Reuses the double local; the GammaValue setter replaces anything outside roughly 1.0
            // to 4.0 with 2.8.
            GetGammaPara(&temp);
            GammaValue = (float)temp;
            GetContrastness6619(&tempField);
            ContrastValue = tempField;
            GetBrightBF(&tempField);
            MaxBrightness = tempField;
            RGBSEQ rgbsq;
            // The enum local receives the library's order and is stored as its int value.
            GetRGBSeq9929(&rgbsq);
            RGBSQ = (int)rgbsq;

            double jumpTwo, compensateOne, modeLowValueOne, jumpOne;
            // Outputs arrive as JumpTwo, CompsentionOne, JumpFour, JumpOne; channels 0, 1 and 2
            // fill red, green and blue, and the JumpThree properties are not read here.
            GetError(0, &jumpTwo, &compensateOne, &modeLowValueOne, &jumpOne);
            RedJumpOne = jumpOne;
            RedJumpTwo = jumpTwo;
            RedCompsentionOne = compensateOne;
            RedJumpFour = modeLowValueOne;
            GetError(1, &jumpTwo, &compensateOne, &modeLowValueOne, &jumpOne);
            GreenJumpOne = jumpOne;
            GreenJumpTwo = jumpTwo;
            GreenCompsentionOne = compensateOne;
            GreenJumpFour = modeLowValueOne;
            GetError(2, &jumpTwo, &compensateOne, &modeLowValueOne, &jumpOne);
            BlueJumpOne = jumpOne;
            BlueJumpTwo = jumpTwo;
            BlueCompsentionOne = compensateOne;
            BlueJumpFour = modeLowValueOne;
            double deltaK = 0;
            GetDeltaK(&deltaK);
            CompensateValue = deltaK;
            GetMinPulse(&tempField);
            MinWidth = tempField;
            GetOEHiLevel(&tempField);
            OEHiLevel = tempField;
            GetOELoLevel(&tempField);
            OELoLevel = tempField;
            GetClockPhase6619(&tempField);
            ClockPhase = tempField;
            var result = GetColBankingWaitingTime(&tempField);
            ShadowZone = tempField;
            int valTwo, valThree;
            // tempValue, which earlier held the fix value, is reused for the first of three values
            // stored as ShadowZeroVal0 to 2.
            result = Get9930SetValue(&tempValue, &valTwo, &valThree);
            ShadowZeroVal0 = tempValue;
            ShadowZeroVal1 = valTwo;
            ShadowZeroVal2 = valThree;
            GetRowDownTime(&tempField);
            RowShadow = tempField;
            GetColBankingTime(&tempField);
            LineCharge = tempField;
            GetColReleaseTime(&tempField);
            ShadowThree = tempField;
            GetErrorBegin9929(&tempField);
            ErrorBegin = tempField;
            GetPCBVersion(&tempField);
            // Any nonzero library value counts as a new PCB version.
            IsNewPcbVersion = Convert.ToBoolean(tempField);
            // ModeList is emptied here and is not refilled by this method.
            if (ModeList != null && ModeList.Count > 0)
            {
                ModeList.Clear();
            }
            GetLevelEnable(&tempField);
            // Only exactly 1 turns the flag on; 2 or -1 leave it off.
            if (tempField == 1)
            {
                IsLineShadowOK = true;
            }
            else
            {
                IsLineShadowOK = false;
            }
            GetColBlankingStatus6619(&tempField);

            SelectRowSwitch = tempField;
            Get32Port(&tempField);
            Select32Port = tempField;
            GetFirstLine9929(&tempValue, &valTwo, &valThree);
            FirstLineRed = tempValue;
            FirstLineGreen = valTwo;
            FirstLineBlue = valThree;
            GetCurrent6619(&tempValue, &valTwo, &valThree);
            CurrentRed = tempValue;
            CurrentGreen = valTwo;
            CurrentBlue = valThree;
            GetHighFrequenceStatus(&tempField);
            HighFrequenceStatus = tempField;
            Get9739Mode(&tempField);
            Mode9739 = tempField;
            Get16to16Mode(&tempField);
            PassThroughMode = tempField;
            GetDataPhase(&tempValue, &valTwo, &valThree);
            RDataPhase = tempValue;
            GDataPhase = valTwo;
            BDataPhase = valThree;
            GetMCup(&tempValue, &valTwo, &valThree);
            ColEliminateUpPointOne = tempValue;
            ColEliminateUpPointTwo = valTwo;
            ColEliminateUpPointThree = valThree;
            GetBlSel(&tempValue, &valTwo, &valThree);
            ColUpVoltageOne = tempValue;
            ColUpVoltageTwo = valTwo;
            ColUpVoltageThree = valThree;
            GetSelVds(&tempValue, &valTwo, &valThree);
            CurrentThresholdVoltateOne = tempValue;
            CurrentThresholdVoltateTwo = valTwo;
            CurrentThresholdVoltateThree = valThree;
            GetIges(&tempValue, &valTwo, &valThree);
            ColUpDriveOne = tempValue;
            ColUpDriveTwo = valTwo;
            ColUpDriveThree = valThree;
            GetMPad(&tempValue, &valTwo, &valThree);
            ModePinControlOne = tempValue;
            ModePinControlTwo = valTwo;
            ModePinControlThree = valThree;
            GetRowBankingMode(&tempValue, &valTwo, &valThree);
            RowEliminateModeOne = tempValue;
            RowEliminateModeTwo = valTwo;
            RowEliminateModeThree = valThree;
            GetRowPullVoltage(&tempValue, &valTwo, &valThree);
            RowDownVoltagePointOne = tempValue;
            RowDownVoltagePointTwo = valTwo;
            RowDownVoltagePointThree = valThree;
            GetRowPullVoltageCut(&tempValue, &valTwo, &valThree);
            RowDownVoltageClampPointOne = tempValue;
            RowDownVoltageClampPointTwo = valTwo;
            RowDownVoltageClampPointThree = valThree;
            int valFour;
            GetStartColor(&tempValue, &valTwo, &valThree, &valFour);
            StartColorOne = tempValue;
            StartColorTwo = valTwo;
            StartColorThree = valThree;
            StartColorFour = valFour;
            GetStartScan(&tempValue, &valTwo, &valThree, &valFour);
            StartScanOne = tempValue;
            StartScanTwo = valTwo;
            StartScanThree = valThree;
            StartScanFour = valFour;
            if (DutyRationList != null && DutyRationList.Count > 0)
            {
                DutyRationList.Clear();
            }
            // All seven duty ratios are copied, whatever the library wrote; the default index goes
            // into tempField.
            double[] tempBigDoubleArray = new double[7];
            fixed (double* lpDutyArray = &tempBigDoubleArray[0])
            {
                GetDutyRation(lpDutyArray, &tempField);
            }
            for (var i = 0; i < 7; i++)
            {
                DutyRationList.Add(tempBigDoubleArray[i]);
            }
            // Writing the default index back makes the library's selection match DutyRation, which
            // UpdateParamaters later re-sends.
            SetDutyRation(tempField);
            DutyRation = tempField;
            GetRowMode(&tempField);
            RowMergeMode = tempField;
            // Rebuilds BankPresetList and BankPreset from the library.
            FunGetBankPreset();
            GetRowBankVoltage(&tempValue, &valTwo, &valThree);
            RowBankVoltageRed = tempValue;
            RowBankVoltageGreen = valTwo;
            RowBankVoltageBlue = valThree;
            int isback;
            GetBackMode(&isback);
            BackMode = isback;
            int row;
            GetRowPhase(&row);
            LineClockPhase = row;
            int Jiangping;
            GetRowJiangPing(&Jiangping);
            RowJiangPing = Jiangping;

            if (LineDutyCycleList != null && LineDutyCycleList.Count > 0)
            {
                LineDutyCycleList.Clear();
            }
            double[] tempBigArrayLDCL = new double[7];
            fixed (double* lpLineDutyArray = &tempBigArrayLDCL[0])
            {
                GetRowDutyRation(lpLineDutyArray, &tempField);
            }
            for (var i = 0; i < 7; i++)
            {
                LineDutyCycleList.Add(tempBigArrayLDCL[i]);
            }
            // Same seven-entry pattern for row duty cycles: the default is pushed back and stored
            // in LineDutyCycle.
            SetRowDutyRation(tempField);
            LineDutyCycle = tempField;
            int rowOeDelay;
            GetRowOEDelay(&rowOeDelay);
            LineOutPutDalay = rowOeDelay;
            int totalLine;
            GetTotalLine(&totalLine);
            TotalNumber = totalLine;

            // Reloads BitsNum, SubFrameNum, Factor and the OE table for the configuration just
            // loaded.
            GetLSChipData();
            GetJianMode(&tempField);
            IsSimplyfy = Convert.ToBoolean(tempField);
            int curIndex = 0, totalItem = 0;
            // Each index pair stores the current selection and the number of choices.
            GetFlashIndex(&curIndex, &totalItem);
            CurFlashIndex = curIndex;
            CurFlashTotal = totalItem;

            int curLeakageIndex = 0, totalLeakageItem = 0;
            GetLeakageIndex(&curLeakageIndex, &totalLeakageItem);
            CurLeakageIndex = curLeakageIndex;
            CurLeakageTotal = totalLeakageItem;

            int curGrayIndex = 0, totalGrayItem = 0;
            GetGrayIndex(&curGrayIndex, &totalGrayItem);
            CurGrayIndex = curGrayIndex;
            CurGrayTotal = totalGrayItem;

            int nValue3D = 0, nValue3DMax = 0;
            // Replaces the initial 4559 of Value3DMax with the library's maximum.
            Get3DPara(&nValue3D, &nValue3DMax);
            Value3D = nValue3D;
            Value3DMax = nValue3DMax;

            int openDetectionVaueRed = 0;
            int openDetectionVaueGreen = 0;
            int openDetectionVaueBlue = 0;
            GetOpenDetection(&openDetectionVaueRed, &openDetectionVaueGreen, &openDetectionVaueBlue);
            RedOpenDetection = openDetectionVaueRed;
            GreenOpenDetection = openDetectionVaueGreen;
            BlueOpenDetection = openDetectionVaueBlue;

            int LowGrayFirstLineRed = 0;
            int LowGrayFirstLineGreen = 0;
            int LowGrayFirstLineBlue = 0;
            GetLowFirstLine(&LowGrayFirstLineRed, &LowGrayFirstLineGreen, &LowGrayFirstLineBlue);
            RedLowGrayFirstLine = LowGrayFirstLineRed;
            GreenLowGrayFirstLine = LowGrayFirstLineGreen;
            BlueLowGrayFirstLine = LowGrayFirstLineBlue;

            int PresentGainValueRed = 0;
            int PresentGainValueGreen = 0;
            int PresentGainValueBlue = 0;
            GetPreCurrent(&PresentGainValueRed, &PresentGainValueGreen, &PresentGainValueBlue);
            RedPresentGain = PresentGainValueRed;
            GreenPresentGain = PresentGainValueGreen;
            BluePresentGain = PresentGainValueBlue;
        }

        /// <summary>
        /// Pushes the property values into the library, asks it to generate the PM and DM segments,
        /// and rebuilds the gamma table. isTrue also rounds and pushes ShiftLenth. If the library
        /// reports no generated bytes the method returns right after the pushes, leaving the
        /// buffers, gamma table and OE table unchanged.
        /// </summary>
        public void UpdateParamaters(bool isTrue)
        {
            if (this == null)
                return;

            // The control card ID is set to 0 before anything else is pushed.
            SetControlCardID(0);
            var tempField = FriedFreuquance;
            SetFieldFrequence6619(tempField);
            tempField = SystemClock;
            SetSystemClock6619(tempField);
            double temp = ShiftClock;
            SetShiftClock6619(temp);
            if (isTrue)
            {
                tempField = ShiftLenth;
                if (tempField % 16 != 0)
                {
                    // Rounds up to the next multiple of 16 and stores the result: 70 becomes (4 +
                    // 1) × 16 = 80, while 64 and 0 stay as they are.
                    tempField = (tempField / 16 + 1) * 16;
                    ShiftLenth = tempField;
                }
                SetShiftLen6619(tempField);
            }
            int StartScanvalOne, StartScanvalTwo, StartScanvalThree, StartScanvalFour;
            // Start-scan properties are refreshed from the library here, so SetStartScan further
            // down re-sends what the library already held, not earlier property values.
            GetStartScan(&StartScanvalOne, &StartScanvalTwo, &StartScanvalThree, &StartScanvalFour);
            StartScanOne = StartScanvalOne;
            StartScanTwo = StartScanvalTwo;
            StartScanThree = StartScanvalThree;
            StartScanFour = StartScanvalFour;
            tempField = GammaStartValue;
            SetGammaStart6619(tempField);
            tempField = GammaShift;
            SetGammaStep6619(tempField);
            tempField = MaxBrightness;
            SetBrightBF(tempField);

            double tempOne;
            double tempTwo;
            double tempThree;
            double tempFour;
            int valTwo;
            int valThree;
            tempOne = RedJumpOne;
            tempTwo = RedJumpTwo;
            tempThree = RedCompsentionOne;
            tempFour = RedJumpFour;
            // The argument order matches what GetError returns in Initailize, and the channel
            // number is passed as both mode and channel.
            SetError(0, 0, tempTwo, tempThree, tempFour, tempOne);
            tempOne = GreenJumpOne;
            tempTwo = GreenJumpTwo;
            tempThree = GreenCompsentionOne;
            tempFour = GreenJumpFour;
            SetError(1, 1, tempTwo, tempThree, tempFour, tempOne);
            tempOne = BlueJumpOne;
            tempTwo = BlueJumpTwo;
            tempThree = BlueCompsentionOne;
            tempFour = BlueJumpFour;
            SetError(2, 2, tempTwo, tempThree, tempFour, tempOne);

            tempField = MinWidth;
            SetMinPulse(tempField);
            tempField = OEHiLevel;
            SetOEHiLevel(tempField);
            tempField = OELoLevel;
            SetOELoLevel(tempField);
            tempField = ClockPhase;
            SetClockPhase6619(tempField);
            tempField = ShadowZone;
            SetColBankingWaitingTime(tempField);
            tempField = ShadowZeroVal0;
            valTwo = ShadowZeroVal1;
            valThree = ShadowZeroVal2;
            Set9930SetValue(tempField, valTwo, valThree);
            tempField = RowShadow;
            SetRowDownTime(tempField);
            tempField = LineCharge;
            SetColBankingTime(tempField);
            tempField = ShadowThree;
            SetColReleaseTime(tempField);
            tempField = ErrorBegin;
            SetErrorBegin9929(tempField);
            tempField = FirstLineRed;
            valTwo = FirstLineGreen;
            valThree = FirstLineBlue;
            SetFirstLine9929(tempField, valTwo, valThree);
            tempField = CurrentRed;
            valTwo = CurrentGreen;
            valThree = CurrentBlue;
            SetCurrent6619(tempField, valTwo, valThree);
            tempField = RedPresentGain;
            valTwo = GreenPresentGain;
            valThree = BluePresentGain;
            SetPreCurrent(tempField, valTwo, valThree);
            tempField = RDataPhase;
            valTwo = GDataPhase;
            valThree = BDataPhase;
            SetDataPhase(tempField, valTwo, valThree);
            tempField = RedLowGrayFirstLine;
            valTwo = GreenLowGrayFirstLine;
            valThree = BlueLowGrayFirstLine;
            SetLowFirstLine(tempField, valTwo, valThree);
            tempField = RedOpenDetection;
            valTwo = GreenOpenDetection;
            valThree = BlueOpenDetection;
            SetOpenDetection(tempField, valTwo, valThree);
            // The bool flag goes out as 1 or 0.
            tempField = 0;
            if (IsLineShadowOK)
            {
                tempField = 1;
            }
            SetLevelEnable(tempField);
            tempField = SelectRowSwitch;
            SetColBlankingStatus6619(tempField);
            tempField = Select32Port;
            Set32Port(tempField);
            tempField = HighFrequenceStatus;
            SetHighFrequenceStatus(tempField);
            tempField = PassThroughMode;
            Set16to16Mode(tempField);
            tempOne = ROScale;
            tempField = FixValue;
            SetFixValue(tempField, tempOne);
            tempField = ColEliminateUpPointOne;
            valTwo = ColEliminateUpPointTwo;
            valThree = ColEliminateUpPointThree;
            SetMCup(tempField, valTwo, valThree);
            tempField = ColUpVoltageOne;
            valTwo = ColUpVoltageTwo;
            valThree = ColUpVoltageThree;
            SetBlSel(tempField, valTwo, valThree);
            tempField = CurrentThresholdVoltateOne;
            valTwo = CurrentThresholdVoltateTwo;
            valThree = CurrentThresholdVoltateThree;
            SetSelVds(tempField, valTwo, valThree);
            tempField = ColUpDriveOne;
            valTwo = ColUpDriveTwo;
            valThree = ColUpDriveThree;
            SetIges(tempField, valTwo, valThree);
            tempField = ModePinControlOne;
            valTwo = ModePinControlTwo;
            valThree = ModePinControlThree;
            SetMPad(tempField, valTwo, valThree);
            tempField = RowEliminateModeOne;
            valTwo = RowEliminateModeTwo;
            valThree = RowEliminateModeThree;
            SetRowBankingMode(tempField, valTwo, valThree);
            tempField = RowBankVoltageRed;
            valTwo = RowBankVoltageGreen;
            valThree = RowBankVoltageBlue;
            SetRowBankVoltage(tempField, valTwo, valThree);
            tempField = RowDownVoltagePointOne;
            valTwo = RowDownVoltagePointTwo;
            valThree = RowDownVoltagePointThree;
            SetRowPullVoltage(tempField, valTwo, valThree);
            tempField = RowDownVoltageClampPointOne;
            valTwo = RowDownVoltageClampPointTwo;
            valThree = RowDownVoltageClampPointThree;
            SetRowPullVoltageCut(tempField, valTwo, valThree);
            tempField = StartColorOne;
            valTwo = StartColorTwo;
            valThree = StartColorThree;
            int valFour = StartColorFour;
            SetStartColor(tempField, valTwo, valThree, valFour);
            tempField = StartScanOne;
            valTwo = StartScanTwo;
            valThree = StartScanThree;
            valFour = StartScanFour;
            SetStartScan(tempField, valTwo, valThree, valFour);
            tempField = DutyRation;
            SetDutyRation(tempField);
            tempField = RowMergeMode;
            SetRowMode(tempField);
            tempField = BackMode;
            SetBackMode(tempField);
            tempField = LineClockPhase;
            SetRowPhase(tempField);
            tempField = RowJiangPing;
            SetRowJiangPing(tempField);
            tempField = LineDutyCycle;
            SetRowDutyRation(tempField);
            tempField = LineOutPutDalay;
            SetRowOEDelay(tempField);
            // Bank preset and delta K are the last settings pushed before the segments are
            // generated.
            SetBankPreset();
            temp = CompensateValue;
            SetDeltaK(temp);

            // Four slots, one per segment, indexed below as PM, DM1, DM2 and DM3.
            int[] tempArray = new int[4];
            int readLength = 0;
            fixed (int* lpTempArray = &tempArray[0])
            {
                GetGenParamBufLen6619(4, lpTempArray, &readLength);
            }

            tempField = 0;

            // The total is the sum of the lengths actually reported; a total of 0 means there is
            // nothing to fetch.
            for (int i = 0; i < readLength; i++)
            {
                tempField += tempArray[i];
            }
            if (tempField == 0)
                return;

            // Each segment starts where the previous one ends: lengths 2048, 2048, 2048 and 4096
            // give offsets 0, 2048, 4096 and 6144 in the combined buffer. Each call also rewrites
            // its matching text file.
            PmData = GetDataFromIC(tempArray, tempField, 0, 0, PmPath);
            DmFirstData = GetDataFromIC(tempArray, tempField, 1, tempArray[0], DmFirstPath);
            DmSecondData = GetDataFromIC(tempArray, tempField, 2, tempArray[1] + tempArray[0], DmSecondPath);
            DmThridData = GetDataFromIC(tempArray, tempField, 3, tempArray[2] + tempArray[1] + tempArray[0], DmThirdPath);
            // The table maximum is GammaMaxValue scaled by MaxBrightness percent: 4000 at 80 gives
            // 4000 × 80 / 100 = 3200, with the product taken in int before the division.
            GetGamaTable(this.GammaValue, this.GammaStartValue, this.GammaShift, (int)(this.GammaMaxValue * this.MaxBrightness / 100.0f));
            // The OE table is re-read after generation.
            GetLSChipData();
        }

        /// <summary>
        /// Passes true as 1 and false as 0 and returns the library's status; no property stores the
        /// flag.
        /// </summary>
        public int UpdateCustomGamma(bool isCustomGamma)
        {
            int temp = 0;
            if (isCustomGamma)
            {
                temp = 1;
            }
            int val = SetCustomGammaFlag(temp);
            return val;
        }

        /// <summary>
        /// The path is pinned as a null-terminated ANSI string. The reload after SetTestData pulls
        /// the test configuration into PM and DM data.
        /// </summary>
        public void LoadTestMode(string path)
        {
            byte[] pathChars = Encoding.Default.GetBytes(path + "\0");
            if (this == null)
            {
                return;
            }
            fixed (byte* lpPath = &pathChars[0])
            {
                SetTestData((char*)lpPath);
            }
            // UpdateParamaters(true) pushes this object's current property values on top of the
            // test data before regenerating, and rounds ShiftLenth to a multiple of 16 on the way.
            UpdateParamaters(true);
        }

        /// <summary>
        /// Opens the library, loads a PM buffer into it and refreshes the properties through
        /// Initailize(true). The stored PmData is used unless isFirstLoad is set or the buffer is
        /// too short or all zero. In those cases a default text file chosen by decodeType is parsed
        /// instead and also becomes the new PmData.
        /// </summary>
        public void ReadParamaters(bool isFirstLoad, DecodeType decodeType)
        {
            // Runs on each call before any buffer is loaded, with 0xd as the chip ID.
            iniDLL6619(0xd);
            if (isFirstLoad || !PmDataIsValid(this.PmData))
            {
                StreamReader streamReader = null;
                // The three types QsReceiveCardS, ZStarReceiveCard7037S and QsReceiveCard20E9
                // share one file, ReceiveCardYin has its own, the two _SC types share a third, and
                // any other type uses the general default.
                switch (decodeType)
                {
                    case DecodeType.QsReceiveCardS:
                    case DecodeType.ZStarReceiveCard7037S:
                    case DecodeType.QsReceiveCard20E9:
                        streamReader = File.OpenText(Cathode9736PmOutPath);
                        break;
                    case DecodeType.ReceiveCardYin:
                        streamReader = File.OpenText(CathodePmOutPath);
                        break;
                    case DecodeType.ReceiveCardYin9737_SC:
                    case DecodeType.QsReceiveCard201E_SC:
                        streamReader = File.OpenText(Cathode9737PmOutPath);
                        break;
                    default:
                        streamReader = File.OpenText(FirstPmOutPath);
                        break;
                }
                // The file is read whole and closed before parsing; if it is absent, File.OpenText
                // throws and nothing is loaded.
                string tempStr = streamReader.ReadToEnd();
                streamReader.Close();
                tempStr = tempStr.Trim();
                // After trimming and removing CRLF pairs the text is a plain comma list, such as
                // "1A2B,0004", ready for Split.
                tempStr = tempStr.Replace("\r\n", "");
                string[] tempStrArray = tempStr.Split(new char[] { ',' });
                byte[] pmByteArray = new byte[DataLength];
                int pmIndex = 0;
                // Reads DataLength / 2 = 1024 hex words and writes each as two bytes, low then
                // high: "1A2B" becomes 0x2B then 0x1A, and only the low 16 bits survive. The file
                // needs at least 1024 entries; any beyond that are ignored.
                for (int i = 0; i < DataLength / 2; i++)
                {
                    pmByteArray[pmIndex] = (byte)(Convert.ToInt32(tempStrArray[i], 16));
                    pmIndex++;
                    pmByteArray[pmIndex] = (byte)(Convert.ToInt32(tempStrArray[i], 16) >> 8);
                    pmIndex++;
                }
                // PmData gets its own copy, so the pinned array handed to the library and the
                // property are separate arrays.
                PmData = new byte[DataLength];
                Array.Copy(pmByteArray, this.PmData, pmByteArray.Length);
                fixed (byte* lpPmByteArray = &pmByteArray[0])
                {
                    loadConfigBuffer6619(lpPmByteArray, DataLength);
                }
            }
            else
            {
                // Here the library reads straight from the pinned PmData array.
                fixed (byte* lpPmData = &this.PmData[0])
                {
                    loadConfigBuffer6619(lpPmData, DataLength);
                }
            }
            // isTrue is passed, so the refresh includes the refresh rate and high-bit lists.
            this.Initailize(true);
        }

        /// <summary>
        /// Same as the two-argument overload, except that when a default file is parsed
        /// SetIPVersion(chipIP) runs first; with a usable stored PmData the IP version is not sent.
        /// </summary>
        public void ReadParamaters(bool isFirstLoad, DecodeType decodeType, int chipIP)
        {
            iniDLL6619(0xd);
            
            if (isFirstLoad || !PmDataIsValid(this.PmData))
            {
                StreamReader streamReader = null;
                int isOld = 0;
                // Sent before the file is chosen and loaded; isOld stays in this local.
                SetIPVersion(chipIP, &isOld);
                switch (decodeType)
                {
                    case DecodeType.QsReceiveCardS:
                    case DecodeType.ZStarReceiveCard7037S:
                    case DecodeType.QsReceiveCard20E9:
                        streamReader = File.OpenText(Cathode9736PmOutPath);
                        break;
                    case DecodeType.ReceiveCardYin:
                        streamReader = File.OpenText(CathodePmOutPath);
                        break;
                    case DecodeType.ReceiveCardYin9737_SC:
                    case DecodeType.QsReceiveCard201E_SC:
                        streamReader = File.OpenText(Cathode9737PmOutPath);
                        break;
                    default:
                        streamReader = File.OpenText(FirstPmOutPath);
                        break;
                }
                string tempStr = streamReader.ReadToEnd();
                streamReader.Close();
                tempStr = tempStr.Trim();
                tempStr = tempStr.Replace("\r\n", "");
                string[] tempStrArray = tempStr.Split(new char[] { ',' });
                byte[] pmByteArray = new byte[DataLength];
                int pmIndex = 0;
                for (int i = 0; i < DataLength / 2; i++)
                {
                    pmByteArray[pmIndex] = (byte)(Convert.ToInt32(tempStrArray[i], 16));
                    pmIndex++;
                    pmByteArray[pmIndex] = (byte)(Convert.ToInt32(tempStrArray[i], 16) >> 8);
                    pmIndex++;
                }
                PmData = new byte[DataLength];
                Array.Copy(pmByteArray, this.PmData, pmByteArray.Length);
                fixed (byte* lpPmByteArray = &pmByteArray[0])
                {
                    loadConfigBuffer6619(lpPmByteArray, DataLength);
                }
            }
            else
            {
                fixed (byte* lpPmData = &this.PmData[0])
                {
                    loadConfigBuffer6619(lpPmData, DataLength);
                }
            }
            this.Initailize(true);
        }

        /// <summary>
        /// Writes the bytes to fileName, creating the directory if needed and replacing any
        /// existing file; null data returns at once, and an IO error is only written to the debug
        /// output.
        /// </summary>
        private void WritePmDataToFile(string fileName, byte[] pmData)
        {
            if (pmData == null)
                return;

            FileStream fileStream = null;
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));

                fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                fileStream.Write(pmData, 0, pmData.Length);
                fileStream.Close();
                fileStream.Dispose();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// A positive flag means enabled; zero or negative means disabled.
        /// </summary>
        public bool GetReverseEnable()
        {
            int flag = 0;
            GetRowReverseFlag(&flag);
            if (flag > 0)
            {
                return true;

            }
            return false;
        }

        /// <summary>
        /// Turns the bool into 1 or 0 and calls the int extern of the same name, which overload
        /// resolution selects by argument type; IsSimplyfy is not updated.
        /// </summary>
        public int SetJianMode(bool isStreamline)
        {
            int temp = 0;
            if (isStreamline)
            {
                temp = 1;
            }
            else
            {
                temp = 0;
            }
            return SetJianMode(temp);
        }

        /// <summary>
        /// Stores and pushes the field frequency, then GetRefreshData re-reads the dependent lists
        /// and defaults; the return value is the set call's status.
        /// </summary>
        public int UpdateFieldFrequency(int val)
        {
            FriedFreuquance = val;
            int result = SetFieldFrequence6619(val);
            GetRefreshData();
            return result;
        }

        /// <summary>
        /// Re-reads what the library recalculates after a clock or frequency change: the shift
        /// clock list and value, the three refresh lists with their defaults, gamma max and
        /// contrast. It also resets GammaStartValue, GammaShift, ClockPhase and LineClockPhase to
        /// the library defaults, so values set before are lost from the properties.
        /// </summary>
        private void GetRefreshData()
        {
            if (ShiftClockList != null && ShiftClockList.Count > 0)
            {
                ShiftClockList.Clear();
            }
            double[] tempArray = new double[100];
            int temp;
            fixed (double* lpTempArray = &tempArray[0])
            {
                GetShiftClockList6619(lpTempArray, &temp);
            }
            for (var i = 0; i < temp; i++)
            {
                ShiftClockList.Add(tempArray[i]);
            }
            double tempDouble = 35;
            GetShiftClock6619(&tempDouble);
            ShiftClock = Convert.ToDouble(tempDouble);
            // Same max refresh, high bits, start refresh order as Initailize, and each default
            // becomes the selection.
            if (MaxRefreshRateList != null && MaxRefreshRateList.Count > 0)
            {
                MaxRefreshRateList.Clear();
            }
            int tempRefreshRate, tempNum;
            int[] tempBigArray = new int[100];

            fixed (int* lpTempBigArray = &tempBigArray[0])
            {
                GetRefreshRateList6619(lpTempBigArray, &tempRefreshRate, &tempNum);
            }
            for (var i = 0; i < tempNum; i++)
            {
                MaxRefreshRateList.Add(tempBigArray[i]);
            }
            MaxRefreshRate = tempRefreshRate;
            if (HighNumberList != null && HighNumberList.Count > 0)
            {
                HighNumberList.Clear();
            }
            int[] tempHighArray = new int[100];
            fixed (int* lpTempHighArray = &tempHighArray[0])
            {
                GetHighBitsNumList(lpTempHighArray, &tempRefreshRate, &tempNum);
            }
            for (var i = 0; i < tempNum; i++)
            {
                HighNumberList.Add(tempHighArray[i]);
            }
            HighNumber = tempRefreshRate;
            if (StarRefreshRateList != null && StarRefreshRateList.Count > 0)
            {
                StarRefreshRateList.Clear();
            }
            int[] sRefrefreshArray = new int[100];
            fixed (int* lpRefreshArray = &sRefrefreshArray[0])
            {
                GetStartRefreshRateList(lpRefreshArray, &tempRefreshRate, &tempNum);
            }
            for (var i = 0; i < tempNum; i++)
            {
                StarRefreshRateList.Add(sRefrefreshArray[i]);
            }
            StarRefreshRate = tempRefreshRate;
            int tempGammaStart, tempGammaStep, tempDefaultResult;
            // Gamma start and step come from the default getter rather than GetGammaStart6619 or
            // GetGammaStep6619, so they are reset, not read back.
            tempDefaultResult = GetDefaultGammaPara(&tempGammaStart, &tempGammaStep);
            GammaStartValue = tempGammaStart;
            GammaShift = tempGammaStep;
            int tempContrastness;
            GetContrastness6619(&tempContrastness);
            ContrastValue = tempContrastness;
            int tempGammaMax;
            GetGammaMax6619(&tempGammaMax);
            GammaMaxValue = tempGammaMax;
            int defaultPhase;
            // Both clock phases are reset to the library defaults here.
            GetDefaultPhase9929(&defaultPhase);
            ClockPhase = defaultPhase;
            int defaultRowPhase;
            GetDefaultRowPhase9929(&defaultRowPhase);
            LineClockPhase = defaultRowPhase;
        }
        /// <summary>
        /// Stores and pushes the system clock, then re-reads the dependent values through
        /// GetRefreshData; returns the set call's status.
        /// </summary>
        public int UpdateSystemClock(int val)
        {
            if (this == null)
                return 0;

            SystemClock = val;
            int result = SetSystemClock6619(val);
            GetRefreshData();

            return result;
        }

        /// <summary>
        /// Sets only the start refresh rate; the lists stay as they are and only GammaMaxValue is
        /// re-read.
        /// </summary>
        public int UpdateStartRefresh(int startRefresh)
        {
            if (this == null)
                return 0;
            int result = SetStartRefreshRate(startRefresh);
            StarRefreshRate = startRefresh;
            int tempGammaMax;
            GetGammaMax6619(&tempGammaMax);
            GammaMaxValue = tempGammaMax;
            return result;
        }

        /// <summary>
        /// Sets the max refresh rate and then works down the chain: the high-bit list is rebuilt
        /// and its default pushed with SetHighBitsNum, then the start refresh list is rebuilt and
        /// its default pushed. Earlier high-bit and start selections are replaced by the defaults
        /// for the new rate, and the result is the status of the max refresh call.
        /// </summary>
        public int UpdateMaxRefresh(int maxRefresh)
        {
            if (this == null)
                return 0;
            int result = SetRefreshRate6619(maxRefresh);
            MaxRefreshRate = maxRefresh;

            if (HighNumberList != null && HighNumberList.Count > 0)
            {
                HighNumberList.Clear();
            }
            int tempMaxRefresh, tempNum;
            int[] tempArray = new int[100];
            fixed (int* lpTempArray = &tempArray[0])
            {
                GetHighBitsNumList(lpTempArray, &tempMaxRefresh, &tempNum);
            }
            for (var i = 0; i < tempNum; i++)
            {
                HighNumberList.Add(tempArray[i]);
            }
            // Pushing the default high-bit count before reading the start list lets that list
            // match the selection now stored in HighNumber.
            SetHighBitsNum(tempMaxRefresh);
            HighNumber = tempMaxRefresh;
            if (StarRefreshRateList != null && StarRefreshRateList.Count > 0)
            {
                StarRefreshRateList.Clear();
            }
            int[] sRefrefreshArray = new int[100];
            fixed (int* lpRefreshArray = &sRefrefreshArray[0])
            {
                GetStartRefreshRateList(lpRefreshArray, &tempMaxRefresh, &tempNum);
            }
            for (var i = 0; i < tempNum; i++)
            {
                StarRefreshRateList.Add(sRefrefreshArray[i]);
            }
            // As in the previous step, the default start refresh rate becomes the selection and is
            // pushed.
            SetStartRefreshRate(tempMaxRefresh);
            StarRefreshRate = tempMaxRefresh;
            // Gamma max, contrast and brightness efficiency are re-read last, after the whole
            // chain has been applied.
            int tempGammaMax;
            GetGammaMax6619(&tempGammaMax);
            GammaMaxValue = tempGammaMax;
            int tempContrastness;
            GetContrastness6619(&tempContrastness);
            ContrastValue = tempContrastness;
            int tempBrightUti;
            GetBrightUtilization6619(&tempBrightUti);
            BrightnessEfficiency = tempBrightUti;
            return result;
        }

        /// <summary>
        /// Follows UpdateMaxRefresh from the high-bit step on: the start refresh list is rebuilt
        /// for the new count and its default pushed, then gamma max, contrast and brightness
        /// efficiency are re-read.
        /// </summary>
        public int UpdateHighNumber(int highNum)
        {
            if (this == null)
                return 0;
            int result = SetHighBitsNum(highNum);
            HighNumber = highNum;

            if (StarRefreshRateList != null && StarRefreshRateList.Count > 0)
            {
                StarRefreshRateList.Clear();
            }
            int tempMaxRefresh, tempNum;
            int[] sRefrefreshArray = new int[100];
            fixed (int* lpRefreshArray = &sRefrefreshArray[0])
            {
                GetStartRefreshRateList(lpRefreshArray, &tempMaxRefresh, &tempNum);
            }
            for (var i = 0; i < tempNum; i++)
            {
                StarRefreshRateList.Add(sRefrefreshArray[i]);
            }
            SetStartRefreshRate(tempMaxRefresh);
            StarRefreshRate = tempMaxRefresh;
            int tempGammaMax;
            GetGammaMax6619(&tempGammaMax);
            GammaMaxValue = tempGammaMax;
            int tempContrastness;
            GetContrastness6619(&tempContrastness);
            ContrastValue = tempContrastness;
            int tempBrightUti;
            GetBrightUtilization6619(&tempBrightUti);
            BrightnessEfficiency = tempBrightUti;
            return result;
        }

        /// <summary>
        /// Returns the library's default clock phase without storing it in ClockPhase;
        /// GammaMaxValue is re-read as a side effect.
        /// </summary>
        public int GetDefaultClock()
        {
            if (this == null)
                return 0;

            int defaultClockPhase;
            GetDefaultPhase9929(&defaultClockPhase);
            int tempGammaMax;
            GetGammaMax6619(&tempGammaMax);
            GammaMaxValue = tempGammaMax;
            return defaultClockPhase;
        }

        /// <summary>
        /// Outputs the default gamma start and step, both 0 until the call writes them, without
        /// storing them in properties; returns the getter's status and re-reads GammaMaxValue.
        /// </summary>
        public int GetGammaDefaultClock(out int nStart,out int nStep)
        {
            nStart = 0;
            nStep = 0;
            if (this == null)
                return 0;

            int defaultGammaStart, defaultGammaStep;
            int result = GetDefaultGammaPara(&defaultGammaStart, &defaultGammaStep);
            nStart = defaultGammaStart;
            nStep = defaultGammaStep;

            int tempGammaMax;
            GetGammaMax6619(&tempGammaMax);
            GammaMaxValue = tempGammaMax;
            return result;
        }

        /// <summary>
        /// Stores and pushes the shift clock, then runs GetRefreshData, which also resets the clock
        /// phases and gamma start and step to defaults.
        /// </summary>
        public int UpdateShiftClock(double val)
        {
            if (this == null)
                return 0;
            ShiftClock = val;
            int result = SetShiftClock6619(val);
            GetRefreshData();
            return result;
        }

        public int UpdateShiftLength(int val)
        {
            if (this == null)
                return 0;

            // Rounds up as UpdateParamaters does: 33 becomes (2 + 1) × 16 = 48, and the rounded
            // value, not the argument, is stored and pushed.
            if (val % 16 != 0)
            {
                val = (val / 16 + 1) * 16;
            }
            ShiftLenth = val;
            int result = SetShiftLen6619(val);
            GetRefreshData();
            int temp, temp1, temp2, temp3;
            // Scan counts are re-read after the refresh; PositiveScan is the sum of the first two
            // outputs.
            GetControlInfor(&temp, &temp1, &temp2, &temp3);
            PositiveScan = temp + temp1;
            NegetiveScan = temp2;
            return result;
        }

        /// <summary>
        /// Pushes the scan count, re-reads MinWidth, then runs GetRefreshData; returns the set
        /// call's status.
        /// </summary>
        public int UpdateScanNum(int val)
        {
            if (this == null)
                return 0;

            ScanType = val;
            int result = SetScanNum6619(val);
            int temMinPulse;
            GetMinPulse(&temMinPulse);
            MinWidth = temMinPulse;
            GetRefreshData();
            return result;
        }

        /// <summary>
        /// Store-and-push setter returning the library status without re-reading anything;
        /// UpdateGammaLengthValue and UpdateMaxBright follow the same pattern.
        /// </summary>
        public int UpdateGammaStartValue(int val)
        {
            if (this == null)
                return 0;
            GammaStartValue = val;
            return SetGammaStart6619(val);
        }

        /// <summary>
        /// GammaValue passes val through its setter's range rule, while SetGammaPara receives val
        /// as given, widened to double.
        /// </summary>
        public int UpdateGammaPara(float val)
        {
            if (this == null)
                return 0;
            GammaValue = val;
            return SetGammaPara(val);
        }

        public int UpdateGammaLengthValue(int val)
        {
            if (this == null)
                return 0;
            GammaShift = val;
            return SetGammaStep6619(val);
        }

        public int UpdateMaxBright(int val)
        {
            if (this == null)
                return 0;
            MaxBrightness = val;
            return SetBrightBF(val);
        }

        /// <summary>
        /// Pushes the flash index and returns its status; CurFlashIndex is not changed here.
        /// </summary>
        public int SetCurFlashIndex(int curSelectIndex)
        {
            int result = 0;

            result = SetFlashIndex(curSelectIndex);

            return result;
        }

        /// <summary>
        /// Pushes the leakage index, then re-reads the settings tied to it: column up voltage, line
        /// charge, row bank voltage, row shadow, row eliminate mode, delta K and brightness
        /// efficiency. CurLeakageIndex itself is not changed.
        /// </summary>
        public int SetCurLeakageIndex(int curSelectIndex)
        {
            int result = 0;

            result = SetLeakageIndex(curSelectIndex);
            int valOne, valTwo, valThree;
            GetBlSel(&valOne, &valTwo, &valThree);
            ColUpVoltageOne = valOne;
            ColUpVoltageTwo = valTwo;
            ColUpVoltageThree = valThree;
            int LineChargeResult;
            GetColBankingTime(&LineChargeResult);
            LineCharge = LineChargeResult;
            GetRowBankVoltage(&valOne, &valTwo, &valThree);
            RowBankVoltageRed = valOne;
            RowBankVoltageGreen = valTwo;
            RowBankVoltageBlue = valThree;
            int rowShadowResult;
            GetRowDownTime(&rowShadowResult);
            RowShadow = rowShadowResult;
            GetRowBankingMode(&valOne, &valTwo, &valThree);
            RowEliminateModeOne = valOne;
            RowEliminateModeTwo = valTwo;
            RowEliminateModeThree = valThree;
            double deltaK;
            GetDeltaK(&deltaK);
            CompensateValue = deltaK;
            int brightnessEff;
            GetBrightUtilization6619(&brightnessEff);
            BrightnessEfficiency = brightnessEff;
            return result;
        }

        /// <summary>
        /// Resets gamma start and step to the library defaults and re-reads gamma max, contrast and
        /// brightness efficiency; called after delta K, min pulse and first-line changes.
        /// </summary>
        private void GetGammaParam()
        {
            int gammaStart, gammaShift;
            GetDefaultGammaPara(&gammaStart, &gammaShift);
            GammaStartValue = gammaStart;
            GammaShift = gammaShift;
            int gammaMax;
            GetGammaMax6619(&gammaMax);
            GammaMaxValue = gammaMax;
            int contrast;
            GetContrastness6619(&contrast);
            ContrastValue = contrast;
            int brightnessEfficiency;
            GetBrightUtilization6619(&brightnessEfficiency);
            BrightnessEfficiency = brightnessEfficiency;
        }

        /// <summary>
        /// Does what SetCurLeakageIndex does for the gray index, and also re-reads the three
        /// channels' error values with the Initailize mapping: first output JumpTwo, second
        /// CompsentionOne, third JumpFour, fourth JumpOne.
        /// </summary>
        public int SetCurGrayIndex(int curGrayIndex)
        {
            int result = 0;
            result = SetGrayIndex(curGrayIndex);
            int valOne, valTwo, valThree;
            GetBlSel(&valOne, &valTwo, &valThree);
            ColUpVoltageOne = valOne;
            ColUpVoltageTwo = valTwo;
            ColUpVoltageThree = valThree;
            int LineChargeResult;
            GetColBankingTime(&LineChargeResult);
            LineCharge = LineChargeResult;
            GetRowBankVoltage(&valOne, &valTwo, &valThree);
            RowBankVoltageRed = valOne;
            RowBankVoltageGreen = valTwo;
            RowBankVoltageBlue = valThree;
            int rowShadowResult;
            GetRowDownTime(&rowShadowResult);
            RowShadow = rowShadowResult;
            GetRowBankingMode(&valOne, &valTwo, &valThree);
            RowEliminateModeOne = valOne;
            RowEliminateModeTwo = valTwo;
            RowEliminateModeThree = valThree;
            double deltaK;
            GetDeltaK(&deltaK);
            CompensateValue = deltaK;
            int brightnessEff;
            GetBrightUtilization6619(&brightnessEff);
            BrightnessEfficiency = brightnessEff;
            double tempOne, tempTwo, tempThree, tempFour;
            GetError(0, &tempOne, &tempTwo, &tempThree, &tempFour);
            RedJumpOne = tempFour;
            RedJumpTwo = tempOne;
            RedCompsentionOne = tempTwo;
            RedJumpFour = tempThree;
            GetError(1, &tempOne, &tempTwo, &tempThree, &tempFour);
            GreenJumpOne = tempFour;
            GreenJumpTwo = tempOne;
            GreenCompsentionOne = tempTwo;
            GreenJumpFour = tempThree;
            GetError(2, &tempOne, &tempTwo, &tempThree, &tempFour);
            BlueJumpOne = tempFour;
            BlueJumpTwo = tempOne;
            BlueCompsentionOne = tempTwo;
            BlueJumpFour = tempThree;
            return result;
        }

        /// <summary>
        /// Sends 1 or 0; IsNewPcbVersion is not changed and the status is discarded.
        /// </summary>
        public void SetNewPcbVersion(bool isNewPcbVerssion)
        {
            int temp = 0;
            if (isNewPcbVerssion)
            {
                temp = 1;
            }
            int val = SetPCBVersion(temp);
        }

        /// <summary>
        /// Stores one channel's values, flag 0 for red, 1 for green and anything else for blue, and
        /// sends them with SetError mode 3. It then regenerates only PmData, leaving the DM buffers
        /// and gamma table as they were. val1 becomes JumpTwo, val2 CompsentionOne, val3 JumpFour
        /// and val4 JumpOne.
        /// </summary>
        public void FixedJump(int flag, double val1, double val2, double val3, double val4)
        {
            if (flag == 0)
            {
                RedJumpOne = val4;
                RedJumpTwo = val1;
                RedCompsentionOne = val2;
                RedJumpFour = val3;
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
            // Same segment query as UpdateParamaters; with a zero total PmData keeps its old
            // content.
            int[] tempArray = new int[4];
            int readLength = 0;
            fixed (int* lpTempArray = &tempArray[0])
            {
                GetGenParamBufLen6619(4, lpTempArray, &readLength);
            }
            int tempField = 0;
            for (int i = 0; i < readLength; i++)
            {
                tempField += tempArray[i];
            }
            if (tempField == 0)
                return;
            PmData = GetDataFromIC(tempArray, tempField, 0, 0, PmPath);
        }

        /// <summary>
        /// Stores one channel and sends it with the channel as the mode; flag 0 is red, 1 green,
        /// anything else blue. Here val1 is JumpOne, val2 JumpTwo, val3 both JumpThree and
        /// CompsentionOne, and val4 JumpFour. SetError receives them as val2, val3, val4, val1 to
        /// keep the library's order, and nothing is regenerated.
        /// </summary>
        public void UpdateSetError(int flag, double val1, double val2, double val3, double val4)
        {
            if (flag == 0)
            {
                RedJumpOne = val1;
                RedJumpTwo = val2;
                RedJumpThree = val3;
                RedCompsentionOne = val3;
                RedJumpFour = val4;
                SetError(0, 0, val2, val3, val4, val1);
            }
            else if (flag == 1)
            {
                GreenJumpOne = val1;
                GreenJumpTwo = val2;
                GreenJumpThree = val3;
                GreenCompsentionOne = val3;
                GreenJumpFour = val4;
                SetError(1, 1, val2, val3, val4, val1);
            }
            else
            {
                BlueJumpOne = val1;
                BlueJumpTwo = val2;
                BlueJumpThree = val3;
                BlueCompsentionOne = val3;
                BlueJumpFour = val4;
                SetError(2, 2, val2, val3, val4, val1);
            }
        }

        /// <summary>
        /// Pushes delta K, then GetGammaParam resets gamma start and step to the defaults; returns
        /// the set call's status.
        /// </summary>
        public int UpdateConpensate(double val)
        {
            CompensateValue = val;
            int result = SetDeltaK(val);
            GetGammaParam();
            return result;
        }

        /// <summary>
        /// Reads the library's default delta K into CompensateValue and returns it without pushing
        /// it through SetDeltaK, then runs GetGammaParam.
        /// </summary>
        public double GetDefaultConpensate()
        {
            double result = 0;
            GetDefaultDeltaK9929(&result);
            CompensateValue = result;
            GetGammaParam();
            return result;
        }

        /// <summary>
        /// Casts val to RGBSEQ, and an enum cast accepts any int, so no range check happens here;
        /// the four start colour and four start scan values are then re-read, and RGBSQ is left as
        /// it was.
        /// </summary>
        public int UpdataSetRGBSeq(int val)
        {
            int result = SetRGBSeq9929((RGBSEQ)val);
            int valOne, valTwo, valThree, valFour;
            GetStartColor(&valOne, &valTwo, &valThree, &valFour);
            StartColorOne = valOne;
            StartColorTwo = valTwo;
            StartColorThree = valThree;
            StartColorFour = valFour;
            GetStartScan(&valOne, &valTwo, &valThree, &valFour);
            StartScanOne = valOne;
            StartScanTwo = valTwo;
            StartScanThree = valThree;
            StartScanFour = valFour;
            return result;
        }

        /// <summary>
        /// Pushes the min pulse, then stores the default delta K rather than the current one,
        /// re-reads the 3D value and maximum, and runs GetGammaParam.
        /// </summary>
        public int UpdateMinPlus(int val)
        {
            MinWidth = val;
            int result = SetMinPulse(val);
            double deltaK = 0;
            GetDefaultDeltaK9929(&deltaK);
            CompensateValue = deltaK;

            int redLowGrayFirstLine = 0;
            int greenLowGrayFirstLine = 0;
            // Despite their names, these two locals receive the 3D value and its maximum.
            Get3DPara(&redLowGrayFirstLine, &greenLowGrayFirstLine);
            Value3D = redLowGrayFirstLine;
            Value3DMax = greenLowGrayFirstLine;
            GetGammaParam();
            return result;
        }

        /// <summary>
        /// Pushes the OE high level and re-reads six timing values; returns 1 whatever the set call
        /// returned.
        /// </summary>
        public int UpdateOEHiLevel(int val)
        {
            OEHiLevel = val;
            SetOEHiLevel(val);
            int lineChareResult = 0;
            GetColBankingTime(&lineChareResult);
            LineCharge = lineChareResult;
            int rowShadowResult = 0;
            GetRowDownTime(&rowShadowResult);
            RowShadow = rowShadowResult;
            int zoneResult = 0;
            GetColBankingWaitingTime(&zoneResult);
            ShadowZone = zoneResult;
            int shadowThreeResult = 0;
            GetColReleaseTime(&shadowThreeResult);
            ShadowThree = shadowThreeResult;
            int errorBeginResult = 0;
            GetErrorBegin9929(&errorBeginResult);
            ErrorBegin = errorBeginResult;
            int rowPhaseResult = 0;
            GetRowPhase(&rowPhaseResult);
            LineClockPhase = rowPhaseResult;
            return 1;
        }
        /// <summary>
        /// Does what UpdateOEHiLevel does and also re-reads the three channels' error values with
        /// the Initailize mapping; returns 1.
        /// </summary>
        public int UpdateOELoLevel(int val)
        {
            OELoLevel = val;
            SetOELoLevel(val);
            double redLowGrayFirstLine = 0;
            double greenLowGrayFirstLine = 0;
            double blueLowGrayFirstLine = 0;
            double flag = 0;
            // These locals carry JumpTwo, CompsentionOne, JumpFour and JumpOne in that order,
            // whatever their names say.
            GetError(0, &redLowGrayFirstLine, &greenLowGrayFirstLine, &blueLowGrayFirstLine, &flag);
            RedJumpOne = flag;
            RedJumpTwo = redLowGrayFirstLine;
            RedCompsentionOne = greenLowGrayFirstLine;
            RedJumpFour = blueLowGrayFirstLine;
            GetError(1, &redLowGrayFirstLine, &greenLowGrayFirstLine, &blueLowGrayFirstLine, &flag);
            GreenJumpOne = flag;
            GreenJumpTwo = redLowGrayFirstLine;
            GreenCompsentionOne = greenLowGrayFirstLine;
            GreenJumpFour = blueLowGrayFirstLine;
            GetError(2, &redLowGrayFirstLine, &greenLowGrayFirstLine, &blueLowGrayFirstLine, &flag);
            BlueJumpOne = flag;
            BlueJumpTwo = redLowGrayFirstLine;
            BlueCompsentionOne = greenLowGrayFirstLine;
            BlueJumpFour = blueLowGrayFirstLine;
            int lineChareResult = 0;
            GetColBankingTime(&lineChareResult);
            LineCharge = lineChareResult;
            int rowShadowResult = 0;
            GetRowDownTime(&rowShadowResult);
            RowShadow = rowShadowResult;
            int zoneResult = 0;
            GetColBankingWaitingTime(&zoneResult);
            ShadowZone = zoneResult;
            int shadowThreeResult = 0;
            GetColReleaseTime(&shadowThreeResult);
            ShadowThree = shadowThreeResult;
            int errorBeginResult = 0;
            GetErrorBegin9929(&errorBeginResult);
            ErrorBegin = errorBeginResult;
            int rowPhaseResult = 0;
            GetRowPhase(&rowPhaseResult);
            LineClockPhase = rowPhaseResult;
            return 1;
        }

        /// <summary>
        /// Store-and-push with no re-read; UpdateRowShadow and UpdateLineCharge below follow the
        /// same pattern.
        /// </summary>
        public int UpdateClockPhase(int val)
        {
            ClockPhase = val;
            return SetClockPhase6619(val);
        }

        /// <summary>
        /// Pushes the column banking wait time held in ShadowZone, then re-reads delta K and the 3D
        /// value and maximum; UpdateShadowThree and UpdateErrorBegin do the same after their own
        /// set call.
        /// </summary>
        public int UpdateShadowZone(int val)
        {
            ShadowZone = val;
            int result = SetColBankingWaitingTime(val);
            double deltaK = 0;
            GetDeltaK(&deltaK);
            CompensateValue = deltaK;

            int redLowGrayFirstLine = 0;
            int greenLowGrayFirstLine = 0;
            Get3DPara(&redLowGrayFirstLine, &greenLowGrayFirstLine);
            Value3D = redLowGrayFirstLine;
            Value3DMax = greenLowGrayFirstLine;
            return result;
        }

        /// <summary>
        /// All three values go out together in one Set9930SetValue call.
        /// </summary>
        public int UpDateShadowZoneVal(int val0, int val1, int val2)
        {
            ShadowZeroVal0 = val0;
            ShadowZeroVal1 = val1;
            ShadowZeroVal2 = val2;
            return Set9930SetValue(val0, val1, val2);
        }

        public int UpdateRowShadow(int val)
        {
            RowShadow = val;
            return SetRowDownTime(val);
        }

        public int UpdateLineCharge(int val)
        {
            LineCharge = val;
            return SetColBankingTime(val);
        }

        public int UpdateShadowThree(int val)
        {
            ShadowThree = val;
            int result = SetColReleaseTime(val);
            double deltaK = 0;
            GetDeltaK(&deltaK);
            CompensateValue = deltaK;

            int redLowGrayFirstLine = 0;
            int greenLowGrayFirstLine = 0;
            Get3DPara(&redLowGrayFirstLine, &greenLowGrayFirstLine);
            Value3D = redLowGrayFirstLine;
            Value3DMax = greenLowGrayFirstLine;
            return result;
        }

        public int UpdateErrorBegin(int val)
        {
            ErrorBegin = val;
            int result = SetErrorBegin9929(val);
            double deltaK = 0;
            GetDeltaK(&deltaK);
            CompensateValue = deltaK;

            int redLowGrayFirstLine = 0;
            int greenLowGrayFirstLine = 0;
            Get3DPara(&redLowGrayFirstLine, &greenLowGrayFirstLine);
            Value3D = redLowGrayFirstLine;
            Value3DMax = greenLowGrayFirstLine;
            return result;
        }

        /// <summary>
        /// Pushes first-line values for three channels, then re-reads delta K and runs
        /// GetGammaParam.
        /// </summary>
        public int UpdateFirstLine(int valR, int valG, int valB)
        {
            FirstLineRed = valR;
            FirstLineGreen = valG;
            FirstLineBlue = valB;
            int result = SetFirstLine9929(valR, valG, valB);
            double deltaK = 0;
            GetDeltaK(&deltaK);
            CompensateValue = deltaK;
            GetGammaParam();
            return result;
        }

        /// <summary>
        /// Pushes the current, then re-reads the three pre-current gains into the PresentGain
        /// properties.
        /// </summary>
        public int UpdateCurrent(int valR, int valG, int valB)
        {
            CurrentRed = valR;
            CurrentGreen = valG;
            CurrentBlue = valB;
            int result = SetCurrent6619(valR, valG, valB);
            int readChipRedGain, readChipGreenGain, readChipBlueGain;
            GetPreCurrent(&readChipRedGain, &readChipGreenGain, &readChipBlueGain);
            RedPresentGain = readChipRedGain;
            GreenPresentGain = readChipGreenGain;
            BluePresentGain = readChipBlueGain;
            return result;
        }

        /// <summary>
        /// Pushes the gains directly with no re-read.
        /// </summary>
        public int UpdatePreCurrent(int valR, int valG, int valB)
        {
            RedPresentGain = valR;
            GreenPresentGain = valG;
            BluePresentGain = valB;
            return SetPreCurrent(valR, valG, valB);
        }

        /// <summary>
        /// Sends the enable flag as 1 or 0 with the value through SetSunPara, then re-reads
        /// brightness efficiency and delta K.
        /// </summary>
        public int UpdatePreParam(bool enable, double paramValue)
        {
            PreParamEnable = enable;
            PreParamValue = paramValue;
            int flag = enable ? 1 : 0;
            int result = SetSunPara(flag, paramValue);
            int brightnessEfficiency;
            GetBrightUtilization6619(&brightnessEfficiency);
            BrightnessEfficiency = brightnessEfficiency;
            double deltaK;
            GetDeltaK(&deltaK);
            CompensateValue = deltaK;
            return result;
        }

        public int UpdateLowGrayFirstLine(int valR, int valG, int valB)
        {
            RedLowGrayFirstLine = valR;
            GreenLowGrayFirstLine = valG;
            BlueLowGrayFirstLine = valB;
            return SetLowFirstLine(valR, valG, valB);
        }

        public int UpdateOpenDetection(int valR, int valG, int valB)
        {
            RedOpenDetection = valR;
            GreenOpenDetection = valG;
            BlueOpenDetection = valB;
            return SetOpenDetection(valR, valG, valB);
        }

        /// <summary>
        /// Pushes the status, then GetRefreshData reloads rates, clock phases and gamma defaults as
        /// after a clock change.
        /// </summary>
        public int UpdateHighFrequenceStatus(int val)
        {
            HighFrequenceStatus = val;
            int result = SetHighFrequenceStatus(val);
            GetRefreshData();
            return result;
        }

        /// <summary>
        /// Returns the default row phase without storing it.
        /// </summary>
        public int GetRowDefaultClock()
        {
            int rowDefaultClockPhase;
            GetDefaultRowPhase9929(&rowDefaultClockPhase);
            return rowDefaultClockPhase;
        }

        /// <summary>
        /// CustomTransform maps the receive-card decode type to the library's mode number, which is
        /// stored and pushed.
        /// </summary>
        public int Update9739Mode(DecodeType DecodeType)
        {
            int temp = 0;
            temp = CustomTransform.DecodeTypeToLSDecodeType(DecodeType);
            Mode9739 = temp;
            return Set9739Mode(temp);
        }

        /// <summary>
        /// The bool goes out as 1 or 0, and gamma max is re-read afterwards.
        /// </summary>
        public int UpdatePassThrough(bool val)
        {
            int temp = 0;
            if (val)
            {
                temp = 1;
            }
            PassThroughMode = temp;
            int result = Set16to16Mode(temp);
            int tempGammaMax;
            GetGammaMax6619(&tempGammaMax);
            GammaMaxValue = tempGammaMax;
            return result;
        }

        /// <summary>
        /// Stores the requested values, then overwrites them with what the library reports,
        /// rounding the scale to two places; returns the set call's status.
        /// </summary>
        public int UpdateFixvalueAndROScale(int fixVal, double roscale)
        {
            FixValue = fixVal;
            ROScale = roscale;
            int tempReslult = SetFixValue(fixVal, roscale);
            int fixValue;
            double roScale;
            GetFixValue(&fixValue, &roScale);
            FixValue = fixValue;
            ROScale = Math.Round(roScale, 2);
            return tempReslult;
        }

        /// <summary>
        /// UpdateColEliminateUpPoint through UpdateStartScan all push their values and then re-read
        /// only GammaMaxValue.
        /// </summary>
        public int UpdateColEliminateUpPoint(int valOne, int valTwo, int valThree)
        {
            ColEliminateUpPointOne = valOne;
            ColEliminateUpPointTwo = valTwo;
            ColEliminateUpPointThree = valThree;
            int result = SetMCup(valOne, valTwo, valThree);
            int tempGammaMax;
            GetGammaMax6619(&tempGammaMax);
            GammaMaxValue = tempGammaMax;
            return result;
        }

        public int UpdateColUpVoltage(int valOne, int valTwo, int valThree)
        {
            ColUpVoltageOne = valOne;
            ColUpVoltageTwo = valTwo;
            ColUpVoltageThree = valThree;
            int result = SetBlSel(valOne, valTwo, valThree);
            int tempGammaMax;
            GetGammaMax6619(&tempGammaMax);
            GammaMaxValue = tempGammaMax;
            return result;
        }

        public int UpdateCurrentThresholdVoltate(int valOne, int valTwo, int valThree)
        {
            CurrentThresholdVoltateOne = valOne;
            CurrentThresholdVoltateTwo = valTwo;
            CurrentThresholdVoltateThree = valThree;
            int result = SetSelVds(valOne, valTwo, valThree);
            int tempGammaMax;
            GetGammaMax6619(&tempGammaMax);
            GammaMaxValue = tempGammaMax;
            return result;
        }

        public int UpdateColUpDrive(int valOne, int valTwo, int valThree)
        {
            ColUpDriveOne = valOne;
            ColUpDriveTwo = valTwo;
            ColUpDriveThree = valThree;
            int result = SetIges(valOne, valTwo, valThree);
            int tempGammaMax;
            GetGammaMax6619(&tempGammaMax);
            GammaMaxValue = tempGammaMax;
            return result;
        }

        public int UpdateModePinControl(int valOne, int valTwo, int valThree)
        {
            ModePinControlOne = valOne;
            ModePinControlTwo = valTwo;
            ModePinControlThree = valThree;
            int result = SetMPad(valOne, valTwo, valThree);
            int tempGammaMax;
            GetGammaMax6619(&tempGammaMax);
            GammaMaxValue = tempGammaMax;
            return result;
        }

        public int UpdateRowEliminateMode(int valOne, int valTwo, int valThree)
        {
            RowEliminateModeOne = valOne;
            RowEliminateModeTwo = valTwo;
            RowEliminateModeThree = valThree;
            int result = SetRowBankingMode(valOne, valTwo, valThree);
            int tempGammaMax;
            GetGammaMax6619(&tempGammaMax);
            GammaMaxValue = tempGammaMax;
            return result;
        }

        public int UpdateRowDownVoltagePoint(int valOne, int valTwo, int valThree)
        {
            RowDownVoltagePointOne = valOne;
            RowDownVoltagePointTwo = valTwo;
            RowDownVoltagePointThree = valThree;
            int result = SetRowPullVoltage(valOne, valTwo, valThree);
            int tempGammaMax;
            GetGammaMax6619(&tempGammaMax);
            GammaMaxValue = tempGammaMax;
            return result;
        }

        public int UpdateRowDownVoltageClampPoint(int valOne, int valTwo, int valThree)
        {
            RowDownVoltageClampPointOne = valOne;
            RowDownVoltageClampPointTwo = valTwo;
            RowDownVoltageClampPointThree = valThree;
            int result = SetRowPullVoltageCut(valOne, valTwo, valThree);
            int tempGammaMax;
            GetGammaMax6619(&tempGammaMax);
            GammaMaxValue = tempGammaMax;
            return result;
        }

        public int UpdateStartColor(int valOne, int valTwo, int valThree, int valFour)
        {
            StartColorOne = valOne;
            StartColorTwo = valTwo;
            StartColorThree = valThree;
            StartColorFour = valFour;
            int result = SetStartColor(valOne, valTwo, valThree, valFour);
            int tempGammaMax;
            GetGammaMax6619(&tempGammaMax);
            GammaMaxValue = tempGammaMax;
            return result;
        }

        public int UpdateStartScan(int valOne, int valTwo, int valThree, int valFour)
        {
            StartScanOne = valOne;
            StartScanTwo = valTwo;
            StartScanThree = valThree;
            StartScanFour = valFour;
            int result = SetStartScan(valOne, valTwo, valThree, valFour);
            int tempGammaMax;
            GetGammaMax6619(&tempGammaMax);
            GammaMaxValue = tempGammaMax;

            return result;
        }

        /// <summary>
        /// Store-and-push; the index selects one of the seven entries in DutyRationList.
        /// </summary>
        public int UpdateDutyRation(int val)
        {
            DutyRation = val;
            return SetDutyRation(val);
        }

        public int UpdateRowMergeMode(int val)
        {
            RowMergeMode = val;
            return SetRowMode(val);
        }

        /// <summary>
        /// With a non-empty name, stores name and index, encodes the name with GB2312 and decodes
        /// those bytes with Encoding.Default into the char array sent to the library. With null or
        /// empty, it sends null and leaves BankPresetStr and BankPreset unchanged. Gamma max is
        /// re-read, and the return value is always 0.
        /// </summary>
        public int UpdateBankPreset(string bankStr, int val)
        {
            int result = 0;
            if (bankStr != null && bankStr != "")
            {
                BankPresetStr = bankStr;
                BankPreset = val;
                byte[] bytestr = System.Text.Encoding.GetEncoding("gb2312").GetBytes(BankPresetStr);
                char[] encodedChars = System.Text.Encoding.Default.GetChars(bytestr);
                SetPreSet9929(encodedChars, val);
            }
            else
            {
                SetPreSet9929(null, val);
            }
            int tempGammaMax;
            GetGammaMax6619(&tempGammaMax);
            GammaMaxValue = tempGammaMax;
            return result;
        }

        /// <summary>
        /// Pushes the row bank voltage, then re-reads gamma max and the pull and pull-cut voltages
        /// for all three channels.
        /// </summary>
        public int UpdateRowBankVoltage(int valaR, int valaG, int valaB)
        {
            RowBankVoltageRed = valaR;
            RowBankVoltageGreen = valaG;
            RowBankVoltageBlue = valaB;
            int result = SetRowBankVoltage(valaR, valaG, valaB);
            int tempRGBVol;
            GetGammaMax6619(&tempRGBVol);
            GammaMaxValue = tempRGBVol;
            int tempPullValR, tempPullValG, tempPullValB;
            GetRowPullVoltage(&tempPullValR, &tempPullValG, &tempPullValB);
            RowDownVoltagePointOne = tempPullValR;
            RowDownVoltagePointTwo = tempPullValG;
            RowDownVoltagePointThree = tempPullValB;
            GetRowPullVoltageCut(&tempPullValR, &tempPullValG, &tempPullValB);
            RowDownVoltageClampPointOne = tempPullValR;
            RowDownVoltageClampPointTwo = tempPullValG;
            RowDownVoltageClampPointThree = tempPullValB;
            return result;
        }

        /// <summary>
        /// Pushes the three data phases and re-reads gamma max; UpdateBackMode,
        /// UpdateLineClockPhase, UpdateRowJiangPing and UpdateTotalLine follow the same pattern.
        /// </summary>
        public int UpdateDataPhase(int rval, int gval, int bval)
        {
            RDataPhase = rval;
            GDataPhase = gval;
            BDataPhase = bval;
            int result = SetDataPhase(rval, gval, bval);
            int tempRGBVol;
            GetGammaMax6619(&tempRGBVol);
            GammaMaxValue = tempRGBVol;
            return result;
        }

        /// <summary>
        /// Pushes the mode index, which refers to the order FunGetModleList builds ModeList in.
        /// </summary>
        public int UpdateModeValue(int val)
        {
            ModeValue = val;
            return SetModeIndex(val);
        }

        /// <summary>
        /// Stores the flag and sends it as 1 or 0.
        /// </summary>
        public int UpdateIsLineShadowOK(bool val)
        {
            IsLineShadowOK = val;
            int result = 0;
            if (val)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return SetLevelEnable(result);
        }

        public int UpdateBackMode(int val)
        {
            BackMode = val;
            int result = SetBackMode(val);
            int temp;
            GetGammaMax6619(&temp);
            GammaMaxValue = temp;
            return result;
        }

        public int UpdateLineClockPhase(int val)
        {
            LineClockPhase = val;
            int result = SetRowPhase(val);
            int temp;
            GetGammaMax6619(&temp);
            GammaMaxValue = temp;
            return result;
        }

        public int UpdateRowJiangPing(int val)
        {
            RowJiangPing = val;
            int result = SetRowJiangPing(val);
            int temp;
            GetGammaMax6619(&temp);
            GammaMaxValue = temp;
            return result;
        }

        /// <summary>
        /// Store-and-push without re-read; UpdateRowOEDelay is the same.
        /// </summary>
        public int UpdateLineDutyRation(int val)
        {
            LineDutyCycle = val;
            return SetRowDutyRation(val);
        }

        public int UpdateRowOEDelay(int val)
        {
            LineOutPutDalay = val;
            return SetRowOEDelay(val);
        }

        public int UpdateTotalLine(int val)
        {
            TotalNumber = val;
            int result = SetTotalLine(val);
            int temp;
            GetGammaMax6619(&temp);
            GammaMaxValue = temp;
            return result;
        }

        /// <summary>
        /// Pushes the 3D value and re-reads delta K; Value3DMax is unchanged.
        /// </summary>
        public int UpDate3DParam(int nValue3D)
        {
            Value3D = nValue3D;
            int result = Set3DPara(nValue3D);
            double deltaK;
            GetDeltaK(&deltaK);
            CompensateValue = deltaK;
            return result;
        }

        /// <summary>
        /// Pushes the column blanking status from SelectRowSwitch, then re-reads line charge and
        /// the column eliminate-up and column up voltage triples.
        /// </summary>
        public int UpdateIsRowSwitch(int val)
        {
            SelectRowSwitch = val;
            int result = SetColBlankingStatus6619(this.SelectRowSwitch);
            int LineChargeResult;
            GetColBankingTime(&LineChargeResult);
            LineCharge = LineChargeResult;
            int tempOne, tempTwo, tempThree;
            GetMCup(&tempOne, &tempTwo, &tempThree);
            ColEliminateUpPointOne = tempOne;
            ColEliminateUpPointTwo = tempTwo;
            ColEliminateUpPointThree = tempThree;
            GetBlSel(&tempOne, &tempTwo, &tempThree);
            ColUpVoltageOne = tempOne;
            ColUpVoltageTwo = tempTwo;
            ColUpVoltageThree = tempThree;
            return result;
        }

        public int Update32Port(int val)
        {
            Select32Port = val;
            return Set32Port(Select32Port);
        }

        /// <summary>
        /// Pushes the port phase without storing it anywhere.
        /// </summary>
        public int UpdateNovaPortPhase(int val)
        {
            return SetNovaPortPhase(val);
        }

        /// <summary>
        /// Builds the 256-entry curve through the library, packs it into 512 bytes, copies it into
        /// GameTable and writes it to sc6618.gamdat in the config folder, replacing the file. A
        /// gamma outside 1 to 4 is replaced by 2.8, and nZeroNum is passed as 0.
        /// </summary>
        public void GetGamaTable(double gamaValue, int minGama, int step, int maxGama)
        {
            int[] tempgammaArray = new int[256];
            if (gamaValue < 1 || gamaValue > 4)
            {
                gamaValue = 2.8F;
            }
            fixed (int* lpGammaArray = &tempgammaArray[0])
            {
                int result = CreateGammaTable6619(gamaValue, minGama, step, maxGama, 0, lpGammaArray);
            }
            byte[] sendByteArray = new byte[512];
            sendByteArray = GetGammaTable(tempgammaArray);
            // The packed length for 256 entries is 512, which fills GameTable exactly.
            Array.Copy(sendByteArray, this.GameTable, sendByteArray.Length);
            WriteGammaTable(ConstValue.CONFIG_FOLDER + "sc6618.gamdat", GameTable, true);
        }

        /// <summary>
        /// createNew replaces the file, creating its directory if needed, while false appends to
        /// it. An IO error closes any open stream and is written to the debug output; nothing is
        /// rethrown.
        /// </summary>
        public void WriteGammaTable(string fileName, byte[] gammaArray, bool createNew)
        {
            FileStream fs = null;
            try
            {
                if (createNew)
                {
                    if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                        Directory.CreateDirectory(Path.GetDirectoryName(fileName));

                    System.Diagnostics.Debug.WriteLine("将创建gamma，路径：" + fileName);
                    fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine("续写gamma，路径：" + fileName);
                    fs = new FileStream(fileName, FileMode.Append, FileAccess.Write, FileShare.None);
                }
                fs.Write(gammaArray, 0, gammaArray.Length);
                fs.Close();
                fs.Dispose();
            }
            catch (System.Exception e)
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
                System.Diagnostics.Debug.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Packs each int as two bytes, low first: 0x0123 becomes 0x23, 0x01, and bits above 16 are
        /// dropped, so 0x12345 packs as 0x45, 0x23. The output is twice the input length, because
        /// index advances once in the body and once in the loop header.
        /// </summary>
        public byte[] GetGammaTable(int[] gammaArray)
        {
            byte[] returnvalue = new byte[gammaArray.Length * 2];
            for (int index = 0, i = 0; i < gammaArray.Length; index++, i++)
            {
                returnvalue[index] = ((byte)gammaArray[i]);
                index++;
                returnvalue[index] = (byte)(gammaArray[i] >> 8);
            }
            return returnvalue;
        }

        /// <summary>
        /// Same library call as GetGamaTable, using the caller's zero count, but returns the raw
        /// 256 ints without packing them or writing a file.
        /// </summary>
        public int[] GetNewGammaTable(double dGammaPara, int nStart, int nStep, int nMaxVal, int nZeroNum)
        {
            int[] tempgammaArray = new int[256];
            if (dGammaPara < 1 || dGammaPara > 4)
            {
                dGammaPara = 2.8F;
            }
            fixed (int* lpGammaArray = &tempgammaArray[0])
            {
                int result = CreateGammaTable6619(dGammaPara, nStart, nStep, nMaxVal, nZeroNum, lpGammaArray);
            }
            return tempgammaArray;
        }

        /// <summary>
        /// Reads the bit count, sub-frame count and factor, then an OE table of 2 bytes per bit per
        /// sub-frame: 8 and 4 give 64 bytes. If either count is zero, the empty array has no
        /// element 0 to pin and the catch logs the error. OEData then keeps its old content while
        /// the three counts are already updated.
        /// </summary>
        private void GetLSChipData()
        {
            try
            {
                int nBitsNum = 0, nSubFrameNum = 0, nFactor = 0;
                GetBitsSubFrameNum(&nBitsNum, &nSubFrameNum, &nFactor);
                BitsNum = nBitsNum;
                SubFrameNum = nSubFrameNum;
                Factor = nFactor;
                byte[] oeParams = new byte[nBitsNum * nSubFrameNum * 2];
                fixed (byte* lpOeParams = &oeParams[0])
                {
                    GetParaTable(lpOeParams);
                }
                OEData = oeParams;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Sends BankPresetStr as a char array after a GB2312 round trip, which turns characters
        /// GB2312 cannot encode into '?'; an empty or null name sends null with BankPreset.
        /// </summary>
        private void SetBankPreset()
        {
            if (BankPresetStr != null && BankPresetStr != "" && BankPresetStr != string.Empty)
            {
                byte[] tempBytes = System.Text.Encoding.GetEncoding("gb2312").GetBytes(BankPresetStr);
                char[] tempChars = System.Text.Encoding.GetEncoding("gb2312").GetChars(tempBytes);
                SetPreSet9929(tempChars, BankPreset);
            }
            else
            {
                SetPreSet9929(null, BankPreset);
            }
        }

        /// <summary>
        /// Rebuilds BankPresetList as "other" followed by the names the library lists, then reads
        /// the selected index into BankPreset.
        /// </summary>
        private void FunGetBankPreset()
        {
            if (BankPresetList != null || BankPresetList.Count != 0)
            {
                BankPresetList.Clear();
            }
            int result = 0;
            // The library may write up to 1024 units into this 1025-element buffer and reports a
            // byte count.
            char[] tempCharArray = new char[1025];
            fixed (char* tempLpTempCharArray = &tempCharArray[0])
            {
                GetPreSetList9929(tempLpTempCharArray, 1024, &result);
            }
            BankPresetList.Add("other");
            // The char buffer is turned back into its UTF-16 byte image, and the first count bytes
            // are decoded as UTF-8.
            byte[] ff = Encoding.Unicode.GetBytes(tempCharArray);
            var tempOther = new byte[result];
            Array.Copy(ff, 0, tempOther, 0, result);
            string aa = Encoding.UTF8.GetString(tempOther);
            // Names are split on '$' and empty pieces dropped: "A$B$" yields "other", "A", "B".
            string[] tempStrArray = aa.Split(new char[] { '$' });
            foreach (var a in tempStrArray)
            {
                if (a != null && a != "")
                {
                    BankPresetList.Add(a);
                }
            }
            // result is reused to hold the selected index.
            GetPreSet9929(&result);
            BankPreset = result;
        }

        /// <summary>
        /// Builds ModeList entries as shift bits, "T_" and sub-frames, so 16 and 3 become "16T_3",
        /// and stores the selected index in ModeValue. It appends without clearing the list first,
        /// and both buffers hold 100 entries.
        /// </summary>
        private void FunGetModleList()
        {
            byte[] shiftBitsValue = new byte[100];
            byte[] subFrameValue = new byte[100];
            int ModleSelVal, len;
            fixed (byte* shiftBitsValue2 = &shiftBitsValue[0])
            {
                fixed (byte* subFrameValue2 = &subFrameValue[0])
                {
                    GetModeList(shiftBitsValue2, subFrameValue2, &ModleSelVal, &len);
                }
            }
            for (int i = 0; i < len; i++)
            {
                string tempStr = shiftBitsValue[i] + "T_" + subFrameValue[i];
                ModeList.Add(tempStr);
            }
            ModeValue = ModleSelVal;
        }

        /// <summary>
        /// Fetches the whole generated buffer and takes segment tempCount, nPara[tempCount] bytes
        /// starting at index. The segment is written to filePath as text, one line per 4 bytes with
        /// the last byte first, and returned as bytes in the original order. Bytes after the last
        /// full group of four are neither written nor copied and stay zero.
        /// </summary>
        private byte[] GetDataFromIC(int[] nPara, int nTotalByte, int tempCount, int index, string filePath)
        {
            byte[] tempValue = new byte[nPara[tempCount]];
            byte[] nValue = new byte[nTotalByte];
            fixed (byte* tempNValue = &nValue[0])
            {
                // The full buffer is fetched again on every call, once per segment.
                GetGenParamToBuf6619(tempNValue, nTotalByte);
            }
            // FileMode.Create replaces any earlier segment file at this path.
            FileStream fs = new FileStream(filePath, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            string result = "";
            int index2 = 0;
            for (int i = 0; i < nPara[tempCount]; i++)
            {
                // Prepending builds the word most significant byte first: bytes 01 02 03 04 give
                // "04030201".
                result = nValue[i + index].ToString("X2") + result;
                if ((i + 1) % 4 == 0)
                {
                    // Substring(6, 2) holds the first byte read, so the four assignments restore
                    // 01, 02, 03, 04 in their original order.
                    if ((4 * index2 + 3) < tempValue.Length)
                    {
                        tempValue[4 * index2] = Convert.ToByte(int.Parse(result.Substring(6, 2), System.Globalization.NumberStyles.HexNumber));
                        tempValue[4 * index2 + 1] = Convert.ToByte(int.Parse(result.Substring(4, 2), System.Globalization.NumberStyles.HexNumber));
                        tempValue[4 * index2 + 2] = Convert.ToByte(int.Parse(result.Substring(2, 2), System.Globalization.NumberStyles.HexNumber));
                        tempValue[4 * index2 + 3] = Convert.ToByte(int.Parse(result.Substring(0, 2), System.Globalization.NumberStyles.HexNumber));
                    }
                    index2++;
                    // The line goes out as "04030201," followed by CRLF.
                    result = result + ",\r\n";
                    sw.Write(result);
                    result = "";
                }
            }
            sw.Close();
            fs.Close();
            return tempValue;
        }

        /// <summary>
        /// A buffer counts as usable when it is at least DataLength long and holds a nonzero byte;
        /// null, short or all-zero buffers make ReadParamaters parse a default file instead.
        /// </summary>
        private bool PmDataIsValid(byte[] pmData)
        {
            if (pmData == null || pmData.Length < DataLength)
                return false;

            int invalidCount = 0;
            // Returns at the first nonzero byte; reaching the end means every byte was zero.
            for (int i = 0; i < pmData.Length; i++)
            {
                if (pmData[i] != 0)
                    return true;
                else invalidCount++;
            }

            if (invalidCount == pmData.Length)
                return false;
            else return true;
        }

        public bool IsSimplyfy
        {
            get { return _isSimplyfy; }
            set { _isSimplyfy = value; }
        }

        /// <summary>
        /// With the other Jump and CompsentionOne properties, holds the four SetError and GetError
        /// values for one channel.
        /// </summary>
        public double RedJumpOne
        {
            get { return _redJumpOne; }
            set { _redJumpOne = value; }
        }

        public double RedJumpTwo
        {
            get { return _redJumpTwo; }
            set { _redJumpTwo = value; }
        }

        public double RedJumpThree
        {
            get { return _redJumpThree; }
            set { _redJumpThree = value; }
        }

        public double RedJumpFour
        {
            get { return _redJumpFour; }
            set { _redJumpFour = value; }
        }

        public double GreenJumpOne
        {
            get { return _greenJumpOne; }
            set { _greenJumpOne = value; }
        }

        public double GreenJumpTwo
        {
            get { return _greenJumpTwo; }
            set { _greenJumpTwo = value; }
        }

        public double GreenJumpThree
        {
            get { return _greenJumpThree; }
            set { _greenJumpThree = value; }
        }

        public double GreenJumpFour
        {
            get { return _greenJumpFour; }
            set { _greenJumpFour = value; }
        }

        public double BlueJumpOne
        {
            get { return _blueJumpOne; }
            set { _blueJumpOne = value; }
        }

        public double BlueJumpTwo
        {
            get { return _blueJumpTwo; }
            set { _blueJumpTwo = value; }
        }

        public double BlueJumpThree
        {
            get { return _blueJumpThree; }
            set { _blueJumpThree = value; }
        }

        public double BlueJumpFour
        {
            get { return _blueJumpFour; }
            set { _blueJumpFour = value; }
        }

        public double RedCompsentionOne
        {
            get { return _redCompsentionOne; }
            set { _redCompsentionOne = value; }
        }

        public double GreenCompsentionOne
        {
            get { return _greenCompsentionOne; }
            set { _greenCompsentionOne = value; }
        }

        public double BlueCompsentionOne
        {
            get { return _blueCompsentionOne; }
            set { _blueCompsentionOne = value; }
        }

        /// <summary>
        /// Delta K; GetDefaultConpensate and UpdateMinPlus load the library's default into it, and
        /// other Update methods re-read the current value.
        /// </summary>
        public double CompensateValue
        {
            get { return _compensateValue; }
            set { _compensateValue = value; }
        }

        public int MinWidth
        {
            get { return _minWidth; }
            set { _minWidth = value; }
        }

        /// <summary>
        /// Changed through UpdateOEHiLevel, which also re-reads six dependent timing values.
        /// </summary>
        public int OEHiLevel
        {
            get { return _OEHiLevel; }
            set { _OEHiLevel = value; }
        }

        public int OELoLevel
        {
            get { return _OELoLevel; }
            set { _OELoLevel = value; }
        }

        public int ClockPhase
        {
            get { return _clockPhase; }
            set { _clockPhase = value; }
        }

        public int ShadowZone
        {
            get { return _shadowZone; }
            set { _shadowZone = value; }
        }

        public int ShadowZeroVal0
        {
            get { return _shadowZeroVal0; }
            set { _shadowZeroVal0 = value; }
        }

        public int ShadowZeroVal1
        {
            get { return _shadowZeroVal1; }
            set { _shadowZeroVal1 = value; }
        }

        public int ShadowZeroVal2
        {
            get { return _shadowZeroVal2; }
            set { _shadowZeroVal2 = value; }
        }

        public int RowShadow
        {
            get { return _rowShadow; }
            set { _rowShadow = value; }
        }

        public int LineCharge
        {
            get { return _lineCharge; }
            set { _lineCharge = value; }
        }

        public int ShadowThree
        {
            get { return _shadowThree; }
            set { _shadowThree = value; }
        }

        public int ErrorBegin
        {
            get { return _errorBegin; }
            set { _errorBegin = value; }
        }

        public bool IsNewPcbVersion
        {
            get { return _isNewPcbVersion; }
            set { _isNewPcbVersion = value; }
        }

        public int ModeValue
        {
            get { return _modeValue; }
            set { _modeValue = value; }
        }

        /// <summary>
        /// Emptied by Initailize and appended to by FunGetModleList; CopyTo makes the target share
        /// this list.
        /// </summary>
        public List<String> ModeList
        {
            get { return _modeList; }
            set { _modeList = value; }
        }

        public bool IsLineShadowOK
        {
            get { return _isLineShadowOK; }
            set { _isLineShadowOK = value; }
        }

        public bool IsRowSwitch
        {
            get { return _isRowSwitch; }
            set { _isRowSwitch = value; }
        }

        /// <summary>
        /// Column blanking status pushed with SetColBlankingStatus6619 by UpdateIsRowSwitch and
        /// UpdateParamaters.
        /// </summary>
        public int SelectRowSwitch
        {
            get { return _selectRowSwitch; }
            set { _selectRowSwitch = value; }
        }

        public int Select32Port
        {
            get { return _select32Port; }
            set { _select32Port = value; }
        }

        public int FirstLineRed
        {
            get { return _firstLineRed; }
            set { _firstLineRed = value; }
        }

        public int FirstLineGreen
        {
            get { return _firstLineGreen; }
            set { _firstLineGreen = value; }
        }

        public int FirstLineBlue
        {
            get { return _firstLineBlue; }
            set { _firstLineBlue = value; }
        }

        public int CurrentRed
        {
            get { return _currentRed; }
            set { _currentRed = value; }
        }

        public int CurrentGreen
        {
            get { return _currentGreen; }
            set { _currentGreen = value; }
        }

        public int CurrentBlue
        {
            get { return _currentBlue; }
            set { _currentBlue = value; }
        }

        public int RDataPhase
        {
            get { return _rDataPhase; }
            set { _rDataPhase = value; }
        }

        public int GDataPhase
        {
            get { return _gDataPhase; }
            set { _gDataPhase = value; }
        }

        public int BDataPhase
        {
            get { return _bDataPhase; }
            set { _bDataPhase = value; }
        }

        public int HighFrequenceStatus
        {
            get { return _highFrequenceStatus; }
            set { _highFrequenceStatus = value; }
        }

        public int Mode9739
        {
            get { return _mode9739; }
            set { _mode9739 = value; }
        }

        public int PassThroughMode
        {
            get { return _passThroughMode; }
            set { _passThroughMode = value; }
        }

        public int FixValue
        {
            get { return _fixValue; }
            set { _fixValue = value; }
        }

        /// <summary>
        /// Rounded to two decimals whenever it is read back from the library.
        /// </summary>
        public double ROScale
        {
            get { return _roscale; }
            set { _roscale = value; }
        }

        public int ColEliminateUpPointOne
        {
            get { return _colEliminateUpPointOne; }
            set { _colEliminateUpPointOne = value; }
        }

        public int ColEliminateUpPointTwo
        {
            get { return _colEliminateUpPointTwo; }
            set { _colEliminateUpPointTwo = value; }
        }

        public int ColEliminateUpPointThree
        {
            get { return _colEliminateUpPointThree; }
            set { _colEliminateUpPointThree = value; }
        }

        public int ColUpVoltageOne
        {
            get { return _colUpVoltageOne; }
            set { _colUpVoltageOne = value; }
        }

        public int ColUpVoltageTwo
        {
            get { return _colUpVoltageTwo; }
            set { _colUpVoltageTwo = value; }
        }

        public int ColUpVoltageThree
        {
            get { return _colUpVoltageThree; }
            set { _colUpVoltageThree = value; }
        }

        public int CurrentThresholdVoltateOne
        {
            get { return _currentThresholdVoltateOne; }
            set { _currentThresholdVoltateOne = value; }
        }

        public int CurrentThresholdVoltateTwo
        {
            get { return _currentThresholdVoltateTwo; }
            set { _currentThresholdVoltateTwo = value; }
        }

        public int CurrentThresholdVoltateThree
        {
            get { return _currentThresholdVoltateThree; }
            set { _currentThresholdVoltateThree = value; }
        }

        public int ColUpDriveOne
        {
            get { return _colUpDriveOne; }
            set { _colUpDriveOne = value; }
        }

        public int ColUpDriveTwo
        {
            get { return _colUpDriveTwo; }
            set { _colUpDriveTwo = value; }
        }

        public int ColUpDriveThree
        {
            get { return _colUpDriveThree; }
            set { _colUpDriveThree = value; }
        }

        public int ModePinControlOne
        {
            get { return _modePinControlOne; }
            set { _modePinControlOne = value; }
        }

        public int ModePinControlTwo
        {
            get { return _modePinControlTwo; }
            set { _modePinControlTwo = value; }
        }

        public int ModePinControlThree
        {
            get { return _modePinControlThree; }
            set { _modePinControlThree = value; }
        }

        public int RowEliminateModeOne
        {
            get { return _rowEliminateModeOne; }
            set { _rowEliminateModeOne = value; }
        }

        public int RowEliminateModeTwo
        {
            get { return _rowEliminateModeTwo; }
            set { _rowEliminateModeTwo = value; }
        }

        public int RowEliminateModeThree
        {
            get { return _rowEliminateModeThree; }
            set { _rowEliminateModeThree = value; }
        }

        public int RowDownVoltagePointOne
        {
            get { return _rowDownVoltagePointOne; }
            set { _rowDownVoltagePointOne = value; }
        }

        public int RowDownVoltagePointTwo
        {
            get { return _rowDownVoltagePointTwo; }
            set { _rowDownVoltagePointTwo = value; }
        }

        public int RowDownVoltagePointThree
        {
            get { return _rowDownVoltagePointThree; }
            set { _rowDownVoltagePointThree = value; }
        }

        public int RowDownVoltageClampPointOne
        {
            get { return _rowDownVoltageClampPointOne; }
            set { _rowDownVoltageClampPointOne = value; }
        }

        public int RowDownVoltageClampPointTwo
        {
            get { return _rowDownVoltageClampPointTwo; }
            set { _rowDownVoltageClampPointTwo = value; }
        }

        public int RowDownVoltageClampPointThree
        {
            get { return _rowDownVoltageClampPointThree; }
            set { _rowDownVoltageClampPointThree = value; }
        }

        public int StartColorOne
        {
            get { return _startColorOne; }
            set { _startColorOne = value; }
        }

        public int StartColorTwo
        {
            get { return _startColorTwo; }
            set { _startColorTwo = value; }
        }

        public int StartColorThree
        {
            get { return _startColorThree; }
            set { _startColorThree = value; }
        }

        public int StartColorFour
        {
            get { return _startColorFour; }
            set { _startColorFour = value; }
        }

        public int StartScanOne
        {
            get { return _startScanOne; }
            set { _startScanOne = value; }
        }

        public int StartScanTwo
        {
            get { return _startScanTwo; }
            set { _startScanTwo = value; }
        }

        public int StartScanThree
        {
            get { return _startScanThree; }
            set { _startScanThree = value; }
        }

        public int StartScanFour
        {
            get { return _startScanFour; }
            set { _startScanFour = value; }
        }

        public int DutyRation
        {
            get { return _dutyRation; }
            set { _dutyRation = value; }
        }

        /// <summary>
        /// Seven ratios from the library; DutyRation indexes into it.
        /// </summary>
        public List<double> DutyRationList
        {
            get { return _dutyRationList; }
            set { _dutyRationList = value; }
        }

        public int RowMergeMode
        {
            get { return _rowMergeMode; }
            set { _rowMergeMode = value; }
        }

        public int BankPreset
        {
            get { return _bankPreset; }
            set { _bankPreset = value; }
        }

        /// <summary>
        /// FunGetBankPreset puts "other" first, ahead of the library's names.
        /// </summary>
        public List<string> BankPresetList
        {
            get { return _bankPresetList; }
            set { _bankPresetList = value; }
        }

        /// <summary>
        /// Empty by default, which makes SetBankPreset send null.
        /// </summary>
        public string BankPresetStr
        {
            get { return _bankPresetStr; }
            set { _bankPresetStr = value; }
        }

        public int RowBankVoltageRed
        {
            get { return _rowBankVoltageRed; }
            set { _rowBankVoltageRed = value; }
        }

        public int RowBankVoltageGreen
        {
            get { return _rowBankVoltageGreen; }
            set { _rowBankVoltageGreen = value; }
        }

        public int RowBankVoltageBlue
        {
            get { return _rowBankVoltageBlue; }
            set { _rowBankVoltageBlue = value; }
        }

        public int BackMode
        {
            get { return _backMode; }
            set { _backMode = value; }
        }

        public int LineClockPhase
        {
            get { return _lineClockPhase; }
            set { _lineClockPhase = value; }
        }

        public int LineDutyCycle
        {
            get { return _lineDutyCycle; }
            set { _lineDutyCycle = value; }
        }

        /// <summary>
        /// Seven row duty ratios from the library; LineDutyCycle indexes into it.
        /// </summary>
        public List<double> LineDutyCycleList
        {
            get { return _lineDutyCycleList; }
            set { _lineDutyCycleList = value; }
        }

        public int LineOutPutDalay
        {
            get { return _lineOutPutDalay; }
            set { _lineOutPutDalay = value; }
        }

        public int TotalNumber
        {
            get { return _totalNumber; }
            set { _totalNumber = value; }
        }

        public int RowJiangPing
        {
            get { return _rowJiangPing; }
            set { _rowJiangPing = value; }
        }

        public int CurFlashIndex
        {
            get { return curFlashIndex; }
            set { curFlashIndex = value; }
        }

        public int CurFlashTotal
        {
            get { return curFlashTotal; }
            set { curFlashTotal = value; }
        }

        public int CurLeakageIndex
        {
            get { return curLeakageIndex; }
            set { curLeakageIndex = value; }
        }

        public int CurLeakageTotal
        {
            get { return curLeakageTotal; }
            set { curLeakageTotal = value; }
        }

        public int CurGrayIndex
        {
            get { return curGrayIndex; }
            set { curGrayIndex = value; }
        }

        public int CurGrayTotal
        {
            get { return curGrayTotal; }
            set { curGrayTotal = value; }
        }

        public int Value3D
        {
            get { return _value3D; }
            set { _value3D = value; }
        }

        /// <summary>
        /// Starts at 4559 until Get3DPara reports the library's maximum.
        /// </summary>
        public int Value3DMax
        {
            get { return _value3DMax; }
            set { _value3DMax = value; }
        }

        public int RedOpenDetection
        {
            get { return _redOpenDetection; }
            set { _redOpenDetection = value; }
        }

        public int GreenOpenDetection
        {
            get { return _greenOpenDetection; }
            set { _greenOpenDetection = value; }
        }

        public int BlueOpenDetection
        {
            get { return _blueOpenDetection; }
            set { _blueOpenDetection = value; }
        }

        public int RedLowGrayFirstLine
        {
            get { return _redLowGrayFirstLine; }
            set { _redLowGrayFirstLine = value; }
        }

        public int GreenLowGrayFirstLine
        {
            get { return _greenLowGrayFirstLine; }
            set { _greenLowGrayFirstLine = value; }
        }

        public int BlueLowGrayFirstLine
        {
            get { return _blueLowGrayFirstLine; }
            set { _blueLowGrayFirstLine = value; }
        }

        public int RedPresentGain
        {
            get { return _redPresentGain; }
            set { _redPresentGain = value; }
        }

        public int GreenPresentGain
        {
            get { return _greenPresentGain; }
            set { _greenPresentGain = value; }
        }

        public int BluePresentGain
        {
            get { return _bluePresentGain; }
            set { _bluePresentGain = value; }
        }

        public Boolean PreParamEnable
        {
            get { return _preParamEnable; }
            set { _preParamEnable = value; }
        }

        public double PreParamValue
        {
            get { return _preParamValue; }
            set { _preParamValue = value; }
        }

        /// <summary>
        /// Constant overrides: the new module path is always used and the library version reported
        /// is 0.
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 刷新扫描板属性的Gamma相关参数 (written for the build: ILSChipParamRegistor asks for it and
        /// no file of this chip holds it; as its LS9903 sibling, 111, copies the gamma settings)
        /// </summary>
        public void RefreshScanBoardProperty(ref ScanBoardProperty scanBoardProperty)
        {
            // Gamma as tenths in a byte, rounded half up: 2.25 gives 22.5 + 0.5 = 23. A float 2.8
            // sits slightly below 2.8, so 27.99999 + 0.5 truncates to 28.
            scanBoardProperty.GammaValue = (byte)(GammaValue * 10 + 0.5);
            scanBoardProperty.AshValue = GammaStartValue;
            scanBoardProperty.StepValue = GammaShift;
            scanBoardProperty.MaxGammaValue = GammaMaxValue;
        }

        /// <summary>
        /// Files under CommonData beside the executable. The pm and dm paths are written by
        /// GetDataFromIC, and the pm_ paths are the default PM files ReadParamaters parses, picked
        /// by decode type; static initialisers take the startup path once per process.
        /// </summary>
        private static string PmPath = string.Concat(System.Windows.Forms.Application.StartupPath, "\\CommonData\\pm9928.dat");
        private static string DmFirstPath = string.Concat(System.Windows.Forms.Application.StartupPath, "\\CommonData\\dm09928.txt");
        private static string DmSecondPath = string.Concat(System.Windows.Forms.Application.StartupPath, "\\CommonData\\dm19928.txt");
        private static string DmThirdPath = string.Concat(System.Windows.Forms.Application.StartupPath, "\\CommonData\\dm29928.txt");
        private static string FirstPmOutPath = string.Concat(System.Windows.Forms.Application.StartupPath, "\\CommonData\\pm_9928.dat");
        private static string Cathode9736PmOutPath = string.Concat(System.Windows.Forms.Application.StartupPath, "\\CommonData\\pm_9928_973x.dat");
        private static string PmFileData = string.Concat(System.Windows.Forms.Application.StartupPath, "\\CommonData\\My_pm.txt");
        private static string Dm2FileData = string.Concat(System.Windows.Forms.Application.StartupPath, "\\CommonData\\My_DM2.txt");
        private static string CathodePmOutPath = string.Concat(System.Windows.Forms.Application.StartupPath, "\\CommonData\\pm_9928_yin.dat");
        private static string Cathode9737PmOutPath = string.Concat(System.Windows.Forms.Application.StartupPath, "\\CommonData\\pm_9928_9737yin.dat");
        /// <summary>
        /// PM length in bytes, also the starting size of the first two DM buffers and half that of
        /// the third; parsed files supply DataLength / 2 = 1024 sixteen-bit words.
        /// </summary>
        private static readonly int DataLength = 2048;
        /// <summary>
        /// Gamma table size in bytes: 256 entries of 2 bytes each.
        /// </summary>
        private static readonly int GamaDataLength = 512;
    }
}

/*
 * Keeps an LS9929Data model in step with the settings held inside the native configDLL6619.dll
 * library, which is called through P/Invoke with pointer out-parameters. ReadParamaters
 * initialises the library, loads a 2048-byte parameter buffer (parsed from a hex text file chosen
 * by DecodeType, or taken from the cached PmData), then Initailize reads every setting back into
 * the model. Each Update* method writes one value to both the model and the library, then re-reads
 * related values the library may have recomputed. UpdateParamaters pushes the whole model back and
 * regenerates the parameter text files, the gamma file and the OE table.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.LS9929Caculater
{
    /// <summary>
    /// Declared unsafe because almost every native getter returns its result through a pointer, and
    /// array buffers are pinned with fixed before their address is handed to the library.
    /// </summary>
    public unsafe class LS9929SpecialParamterCaculate
    {
        #region private  member
        /// <summary>
        /// Byte size of the parameter buffer passed to loadConfigBuffer6619. ReadParamaters parses
        /// DataLength / 2 = 1024 hex entries and turns each into two bytes. PmDataIsValid rejects
        /// any cached buffer shorter than this.
        /// </summary>
        private static int DataLength = 2048;
        /// <summary>
        /// Output file for parameter block 0. UpdateParamaters and FixedJump both rewrite it
        /// through GetDataFrom9929IC, which truncates it first.
        /// </summary>
        private static string PmPath = Application.StartupPath + @"\CommonData\pm9929.dat";
        /// <summary>
        /// Output file for parameter block 1, which starts right after block 0 in the buffer
        /// returned by GetGenParamToBuf6619.
        /// </summary>
        private static string DmFirstPath = Application.StartupPath + @"\CommonData\dm09929.txt";
        /// <summary>
        /// Output file for parameter block 2, whose offset is the sum of the lengths of blocks 0
        /// and 1.
        /// </summary>
        private static string DmSecondPath = Application.StartupPath + @"\CommonData\dm19929.txt";
        /// <summary>
        /// Output file for parameter block 3, whose offset is the sum of the lengths of blocks 0, 1
        /// and 2.
        /// </summary>
        private static string DmThirdPath = Application.StartupPath + @"\CommonData\dm29929.txt";
        /// <summary>
        /// Input file that ReadParamaters falls back to when the decode type matches none of the
        /// other groups.
        /// </summary>
        private static string FirstPmOutPath = Application.StartupPath + @"\CommonData\pm_9929.dat";
        /// <summary>
        /// Input file that ReadParamaters reads only for DecodeType.NovaDecode9733Cathode.
        /// </summary>
        private static string CathodePmOutPath = Application.StartupPath + @"\CommonData\pm_9929_yin.dat";
        /// <summary>
        /// Input file for the four 973x and 9731 decode types. The ChipIP overload uses it only
        /// when SetIPVersion reports 0 or less.
        /// </summary>
        private static string Cathode9736PmOutPath = Application.StartupPath + @"\CommonData\pm_9929_973x.dat";
        /// <summary>
        /// Input file for the two NovaDecode9735Anode decode types. The ChipIP overload uses it
        /// only when SetIPVersion reports 0 or less.
        /// </summary>
        private static string Cathode9737PmOutPath = Application.StartupPath + @"\CommonData\pm_9929_9737yin.dat";
        /// <summary>
        /// Used instead of Cathode9736PmOutPath only by the ChipIP overload of ReadParamaters, and
        /// only when SetIPVersion sets its flag above 0.
        /// </summary>
        private static string Cathode9736PmOutPathOld = Application.StartupPath + @"\CommonData\pm_9929_973x_v2.dat";
        /// <summary>
        /// Used instead of Cathode9737PmOutPath only by the ChipIP overload of ReadParamaters, and
        /// only when SetIPVersion sets its flag above 0.
        /// </summary>
        private static string Cathode9737PmOutPathOld = Application.StartupPath + @"\CommonData\pm_9929_9737yin_v2.dat";

        /// <summary>
        /// The model every method reads and writes. The public setter can replace it with null,
        /// which is why most public methods return early when it is null.
        /// </summary>
        private LS9929Data _ls9929Data = new LS9929Data();
        /// <summary>
        /// Only the GamaValue property touches this field. The gamma-table code takes its exponent
        /// from ls9929Data.GammaValue instead.
        /// </summary>
        private float _gamaValue = 2.8f;
        #endregion

        #region public member
        /// <summary>
        /// The 0, 1, 2 numbering matches the channel index this class passes to GetError and
        /// SetError: 0 fills the Red fields, 1 the Green fields and 2 the Blue fields.
        /// </summary>
        public enum RGBJump
        {
            red = 0,
            green,
            blue
        }

        /// <summary>
        /// Values run 0 to 5 in declaration order and are marshalled as their underlying int.
        /// ls9929Data.RGBSQ stores that int, and UpdataSetRGBSeq9929 casts an int back without a
        /// range check, since C# allows any int in an enum cast.
        /// </summary>
        public enum RGBSEQ
        {
            RGB,
            BGR,
            RBG,
            GRB,
            GBR,
            BRG
        }
        #endregion

        #region library

        #region config
        /// <summary>
        /// All imports bind to configDLL6619.dll. Most return an Int32 status and hand back values
        /// through pointer arguments. ReadParamaters calls this one, with 4, before any buffer is
        /// loaded.
        /// </summary>
        [DllImport(("configDLL6619.dll"), CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        public static extern int iniDLL6619(int chipID);
        [DllImport("configDLL6619.dll")]
        public static extern int uniniDLL6619(int chipID);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GenFile6619(char* filePath);
        /// <summary>
        /// LoadTestMode passes an ANSI byte string reinterpreted as char*, so the pointer type does
        /// not say what encoding the library reads.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 SetTestData(char* strFilePath);
        /// <summary>
        /// Receives the 2048-byte parameter buffer from either overload of ReadParamaters. This
        /// class passes DataLength as bufLen.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 loadConfigBuffer6619(byte* lpBuffer, Int32 bufLen);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 getConfigBuffer6619(byte* lpBuffer, Int32 bufLen);
        /// <summary>
        /// Callers pass paramCount 4 and a 4-slot array. paraActualCount reports how many leading
        /// slots hold block lengths, and only those are summed.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetGenParamBufLen6619(Int32 paramCount, Int32* paramLen, Int32* paraActualCount);
        /// <summary>
        /// Fills lpBuffer with the concatenated blocks. GetDataFrom9929IC asks for the full total
        /// on every call and then slices out one block.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetGenParamToBuf6619(byte* lpBuffer, Int32 bufLen);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetFieldFrequence6619(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetFieldFrequence6619(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetSystemClock6619(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetSystemClock6619(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetShiftClock6619(double* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetFrequenceDivsion(double* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetShiftClock6619(double val);
        /// <summary>
        /// Callers supply a 100-double buffer, so the library must report at most 100 entries.
        /// retNum bounds the copy loop.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetShiftClockList6619(double* val,Int32* retNum);
        /// <summary>
        /// The list goes into a 100-int buffer. nDefaultVal becomes the model's selected value and
        /// nNum bounds the copy.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetRefreshRateList6619(int* pRefreshRateList, int* nDefaultVal, int* nNum);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetRefreshRate6619(Int32 nRefreshRate);
        /// <summary>
        /// Same pattern as the refresh-rate list: a 100-int buffer, a default that becomes the
        /// model's selection, and a count that bounds the copy.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetStartRefreshRateList(int* pStartRefreshRate, int* nDefaultVal, int* nNum);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetStartRefreshRate(Int32 nStartRefreshRate);
        /// <summary>
        /// Same pattern again. UpdateMaxRefresh sends the returned default back through
        /// SetHighBitsNum so the library's selection matches the model.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetHighBitsNumList(int* pHighBitsNum, int* nDefaultVal, int* nNum);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetHighBitsNum(Int32 nHighBitsNum);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetBrightUtilization6619(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetShiftLen6619(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetShiftLen6619(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetScanNum6619(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetModuleWH6619(Int32 w, Int32 h);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetScanNum6619(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetGammaStart6619(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetGammaStart6619(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetGammaMax6619(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetGammaStep6619(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetGammaStep6619(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetContrastness6619(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetBrightBF(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetBrightBF(Int32* val);
        /// <summary>
        /// The enum is marshalled by value as its underlying int.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetRGBSeq9929(RGBSEQ rgbSeq);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetRGBSeq9929(RGBSEQ* rgbSeq);
        /// <summary>
        /// The first argument is a mode and the second a channel. UpdateParamaters and
        /// UpdateSetError pass mode equal to the channel, while FixedJump passes mode 3. Callers
        /// put JumpTwo, JumpThree, JumpFour and JumpOne into val0 to val3, in that order.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetError(Int32 mode, Int32 rgb, double val0, double val1, double val2, double val3);
        /// <summary>
        /// Read back with the mapping that mirrors SetError: val3 feeds JumpOne and val0 to val2
        /// feed JumpTwo to JumpFour. A write followed by a read therefore keeps the four values in
        /// their own fields.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetError(Int32 rgb, double* val0, double* val1, double* val2, double* val3);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetDeltaK(double val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetDeltaK(double* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetMinPulse(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetOEHiLevel(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetOELoLevel(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetMinPulse(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetOEHiLevel(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetOELoLevel(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetClockPhase6619(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetClockPhase6619(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetColBankingWaitingTime(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetColBankingWaitingTime(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetRowDownTime(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetRowDownTime(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetColBankingTime(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetColBankingTime(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetColReleaseTime(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetColReleaseTime(Int32* val);
        /// <summary>
        /// FunGetModleList supplies two 100-byte buffers, so len must not exceed 100. sel becomes
        /// ModeValue.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetModeList(byte* pShiftBits, byte* pSubFrames, Int32* sel, Int32* len);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetModeIndex(Int32 index);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetLevelEnable(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetLevelEnable(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetColBlankingStatus6619(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetColBlankingStatus6619(Int32* val);
        /// <summary>
        /// GetLS9929Data sizes the receiving buffer as bits × sub-frames × 2 bytes, taken from
        /// GetBitsSubFrameNum just before this call.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetParaTable(byte* val);
        /// <summary>
        /// Its three outputs size and describe the OE table that GetLS9929Data fetches next.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetBitsSubFrameNum(Int32* nBitNum, Int32* nSubFrameNum, Int32* nFactor);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 Get32Port(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 Set32Port(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetNovaPortPhase(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetFirstLine9929(Int32 valR, Int32 valG, Int32 valB);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetFirstLine9929(Int32* valR, Int32* valG, Int32* valB);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetCurrent6619(Int32 valR, Int32 valG, Int32 valB);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetCurrent6619(Int32* valR, Int32* valG, Int32* valB);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetDataPhase(Int32 rval, Int32 gval, Int32 bval);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetDataPhase(Int32* rval, Int32* gval, Int32* bval);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetControlCardID(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetControlCardID(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetHighFrequenceStatus(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetHighFrequenceStatus(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 Set9739Mode(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 Get9739Mode(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetDefaultPhase9929(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetDefaultRowPhase9929(Int32* val);
        /// <summary>
        /// Callers combine the first two outputs into PositiveScan and store the third as
        /// NegetiveScan. nLoops is read but never stored.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetControlInfor(Int32* nHightBits, Int32* nCoverBits, Int32* nRestBits, Int32* nLoops);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 Set16to16Mode(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 Get16to16Mode(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetFixValue(Int32 val, double dR0Scale);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetFixValue(Int32* val, double* dR0Scale);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetMCup(Int32 valR, Int32 valG, Int32 valB);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetMCup(Int32* valR, Int32* valG, Int32* valB);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetBlSel(Int32 valR, Int32 valG, Int32 valB);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetBlSel(Int32* valR, Int32* valG, Int32* valB);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetSelVds(Int32 valR, Int32 valG, Int32 valB);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetSelVds(Int32* valR, Int32* valG, Int32* valB);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetIges(Int32 valR, Int32 valG, Int32 valB);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetIges(Int32* valR, Int32* valG, Int32* valB);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetMPad(Int32 valR, Int32 valG, Int32 valB);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetMPad(Int32* valR, Int32* valG, Int32* valB);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetRowBankingMode(Int32 valR, Int32 valG, Int32 valB);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetRowBankingMode(Int32* valR, Int32* valG, Int32* valB);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetRowPullVoltage(Int32 valR, Int32 valG, Int32 valB);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetRowPullVoltage(Int32* valR, Int32* valG, Int32* valB);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetRowPullVoltageCut(Int32 valR, Int32 valG, Int32 valB);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetRowPullVoltageCut(Int32* valR, Int32* valG, Int32* valB);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetStartColor(Int32 val0, Int32 val1, Int32 val2, Int32 val3);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetStartColor(Int32* val0, Int32* val1, Int32* val2, Int32* val3);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetStartScan(Int32 val0, Int32 val1, Int32 val2, Int32 val3);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetStartScan(Int32* val0, Int32* val1, Int32* val2, Int32* val3);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetDutyRation(Int32 nSel);
        /// <summary>
        /// Initailize supplies a 7-double buffer and copies all 7 entries whatever the library
        /// filled. nDefault is both stored and sent back through SetDutyRation.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetDutyRation(double* valList, Int32* nDefault);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetRowMode(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetRowMode(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetRowBankVoltage(Int32 valR, Int32 valG, Int32 valB);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetRowBankVoltage(Int32* valR, Int32* valG, Int32* valB);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetBackMode(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetBackMode(Int32* val);
        /// <summary>
        /// SetBankPreset and UpdateBankPreset pass null here when no preset string is stored,
        /// sending only the index.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetPreSet9929(char[] pSel, Int32 nIndex);
        /// <summary>
        /// FunGetBankPreset passes a 1025-char buffer but reports 1024 as its length. val returns
        /// the byte count of the '$'-separated name list.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetPreSetList9929(char* pBuffer, Int32 nBufferLen, Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetPreSet9929(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetRowDutyRation(Int32 nSel);
        /// <summary>
        /// Same 7-entry pattern as GetDutyRation. The returned default index is written back with
        /// SetRowDutyRation.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetRowDutyRation(double* valList, Int32* nDefault);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetRowOEDelay(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetRowOEDelay(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetTotalLine(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetTotalLine(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetRowPhase(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetRowPhase(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetRowJiangPing(Int32 nVal);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetRowJiangPing(Int32* nVal);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetDefaultDeltaK9929(double* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetDefaultGammaPara(Int32* nStart, Int32* nStep);
        /// <summary>
        /// Fills 256 ints. GetNewGammaTable multiplies every entry by the return value, while
        /// GetGamaTable ignores it.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 CreateGammaTable6619(double dGammaPara, Int32 nStart, Int32 nStep, Int32 nMaxVal, Int32 nZeroNum, Int32* piGamma);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetErrorBegin9929(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetErrorBegin9929(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 Get9930SetValue(Int32* val0, Int32* val1, Int32* val2);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 Set9930SetValue(Int32 val0, Int32 val1, Int32 val2);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetJianMode(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetJianMode(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetPCBVersion(Int32 nVersion);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetPCBVersion(Int32* nVersion);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetFlashIndex(Int32* nCurrentSelIndex, Int32* TotalSel);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetFlashIndex(Int32 nSelIndex);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetLeakageIndex(Int32* nCurrentSelIndex, Int32* TotalSel);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetLeakageIndex(Int32 nSelIndex);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetGrayIndex(Int32 nSelIndex);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32  GetGrayIndex(Int32* nCurrentSelIndex, Int32* TotalSel);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 Set3DPara(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 Get3DPara(Int32* val, Int32* maxVal);
        /// <summary>
        /// The value written to isOld selects the _v2 input files in the ChipIP overload of
        /// ReadParamaters.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 SetIPVersion(Int32 val, Int32* isOld);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetIPVersion(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetCustomGammaFlag(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetCustomGammaFlag(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetRowReverseFlag(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetGammaPara(double val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetGammaPara(double* val);
        #endregion
        #endregion

        #region proptery

        /// <summary>
        /// The setter accepts null. After that, the Update* methods return 0 or do nothing until a
        /// model is set again.
        /// </summary>
        public LS9929Data ls9929Data
        {
            get { return _ls9929Data; }
            set { _ls9929Data = value; }
        }

        /// <summary>
        /// Reads return the stored value. Writes outside the accepted range silently fall back to
        /// 2.8 instead of throwing.
        /// </summary>
        public float GamaValue
        {
            get { return _gamaValue; }
            set 
            {
                // The range test truncates value × 10 to an int. So 0.99 gives 9 and resets to
                // 2.8, 1.0 gives 10 and is kept, 4.09 gives 40 and is kept, and 4.1 gives 41 and
                // resets.
                if (((int)(value * 10) < 10) || ((int)(value * 10) > 40))
                {
                    _gamaValue = 2.8f;
                }
                else
                {
                    _gamaValue = value;
                }
            }
        }

        #endregion

        #region public method 

        /// <summary>
        /// Reads every setting from the library into the model, so it must run after a buffer has
        /// been loaded (ReadParamaters calls it last). isTrue also rebuilds the three
        /// refresh-related lists with their defaults. Each list is cleared before it is refilled,
        /// and the Add loops expect the lists to already exist.
        /// </summary>
        public void Initailize(bool isTrue)
        {
            // One scratch slot is reused by many Int32 getters. Each result is copied into the
            // model before the next call overwrites it.
            int nTemp = 0;
            GetFieldFrequence6619(&nTemp);
            _ls9929Data.FriedFreuquance = nTemp;
            GetSystemClock6619(&nTemp);
            _ls9929Data.SystemClock = nTemp;
            if (_ls9929Data.ShiftClockList != null && _ls9929Data.ShiftClockList.Count > 0)
            {
                _ls9929Data.ShiftClockList.Clear();
            }
            // The library writes into this 100-entry pinned buffer, and only the first retNum
            // entries are copied.
            double[] retArray = new double[100];
            int retNum = 0;
            fixed (double* p = &retArray[0])
            {
                GetShiftClockList6619(p, &retNum);
            }
            for (int i = 0; i < retNum; i++)
            {
                _ls9929Data.ShiftClockList.Add(retArray[i]);
            }
            double d;
            GetShiftClock6619(&d);
            _ls9929Data.ShiftClock = Convert.ToDouble(d);
            GetBrightUtilization6619(&nTemp);
            _ls9929Data.BrightnessEfficiency = nTemp;
            // Gates the max-refresh, high-bit and start-refresh lists. Both ReadParamaters
            // overloads pass true.
            if (isTrue)
            {
                if (_ls9929Data.MaxRefreshRateList != null && _ls9929Data.MaxRefreshRateList.Count > 0)
                {
                    _ls9929Data.MaxRefreshRateList.Clear();
                }
                // defaultVal and num are reused by the three list calls below. Each is copied out
                // before the next call overwrites it.
                int defaultVal, num;
                int[] pRefreshRateList = new int[100];
                fixed (int* p = &pRefreshRateList[0])
                {
                    GetRefreshRateList6619(p, &defaultVal, &num);
                }
                for (int i = 0; i < num; i++)
                {
                    _ls9929Data.MaxRefreshRateList.Add(pRefreshRateList[i]);
                }
                _ls9929Data.MaxRefreshRate = defaultVal;
                if (_ls9929Data.HighNumberList != null && _ls9929Data.HighNumberList.Count > 0)
                {
                    _ls9929Data.HighNumberList.Clear();
                }
                int[] pHighNumber = new int[100];
                fixed (int* p = &pHighNumber[0])
                {
                    GetHighBitsNumList(p, &defaultVal, &num);
                }
                for (int i = 0; i < num; i++)
                {
                    _ls9929Data.HighNumberList.Add(pHighNumber[i]);
                }
                _ls9929Data.HighNumber = defaultVal;
                if (_ls9929Data.StarRefreshRateList != null && _ls9929Data.StarRefreshRateList.Count > 0)
                {
                    _ls9929Data.StarRefreshRateList.Clear();
                }
                int[] pStartRefresh = new int[100];
                fixed (int* p = &pStartRefresh[0])
                {
                    GetStartRefreshRateList(p, &defaultVal, &num);
                }
                for (int i = 0; i < num; i++)
                {
                    _ls9929Data.StarRefreshRateList.Add(pStartRefresh[i]);
                }
                _ls9929Data.StarRefreshRate = defaultVal;
            }
            // PositiveScan is high bits plus cover bits and NegetiveScan is the rest bits. For
            // example, 8, 2 and 4 give PositiveScan 10 and NegetiveScan 4.
            int nHightBits, nCoverBits, nRestBits, nLoops;
            GetControlInfor(&nHightBits, &nCoverBits, &nRestBits, &nLoops);
            _ls9929Data.PositiveScan = nHightBits + nCoverBits;
            _ls9929Data.NegetiveScan = nRestBits;
            GetShiftLen6619(&nTemp);
            _ls9929Data.ShiftLenth = nTemp;
            GetScanNum6619(&nTemp);
            _ls9929Data.ScanType = nTemp;
            GetGammaStart6619(&nTemp);
            _ls9929Data.GammaStartValue = nTemp;
            GetGammaMax6619(&nTemp);
            _ls9929Data.GammaMaxValue = nTemp;
            GetGammaStep6619(&nTemp);
            _ls9929Data.GammaShift = nTemp;
            GetGammaPara(&d);
            _ls9929Data.GammaValue = (float)d;
            GetContrastness6619(&nTemp);
            _ls9929Data.ContrastValue = nTemp;
            GetBrightBF(&nTemp);
            _ls9929Data.MaxBrightness = nTemp;
            RGBSEQ rgbSeq;
            GetRGBSeq9929(&rgbSeq);
            _ls9929Data.RGBSQ = (int)rgbSeq;
            // Channel 0 fills Red, 1 Green and 2 Blue. The fourth output maps to JumpOne and the
            // first three to JumpTwo to JumpFour, which is the reverse of the order
            // UpdateParamaters sends them in.
            double val0, val1, val2, val3;
            GetError(0, &val0, &val1, &val2, &val3);
            _ls9929Data.RedJumpOne = val3;
            _ls9929Data.RedJumpTwo = val0;
            _ls9929Data.RedJumpThree = val1;
            _ls9929Data.RedJumpFour = val2;
            GetError(1, &val0, &val1, &val2, &val3);
            _ls9929Data.GreenJumpOne = val3;
            _ls9929Data.GreenJumpTwo = val0;
            _ls9929Data.GreenJumpThree = val1;
            _ls9929Data.GreenJumpFour = val2;
            GetError(2, &val0, &val1, &val2, &val3);
            _ls9929Data.BlueJumpOne = val3;
            _ls9929Data.BlueJumpTwo = val0;
            _ls9929Data.BlueJumpThree = val1;
            _ls9929Data.BlueJumpFour = val2;
            double val;
            GetDeltaK(&val);
            _ls9929Data.CompensateValue = val;
            GetMinPulse(&nTemp);
            _ls9929Data.MinWidth = nTemp;
            GetOEHiLevel(&nTemp);
            _ls9929Data.OEHiLevel = nTemp;
            GetOELoLevel(&nTemp);
            _ls9929Data.OELoLevel = nTemp;
            GetClockPhase6619(&nTemp);
            _ls9929Data.ClockPhase = nTemp;
            int retVal = GetColBankingWaitingTime(&nTemp);
            _ls9929Data.ShadowZone = nTemp;
            // The three control-info locals are reused here as scratch slots, so after this call
            // they hold the 9930 values, not bit counts.
            retVal = Get9930SetValue(&nHightBits, &nCoverBits, &nRestBits);
            _ls9929Data.ShadowZeroVal0 = nHightBits;
            _ls9929Data.ShadowZeroVal1 = nCoverBits;
            _ls9929Data.ShadowZeroVal2 = nRestBits;
            GetRowDownTime(&nTemp);
            _ls9929Data.RowShadow = nTemp;
            GetColBankingTime(&nTemp);
            _ls9929Data.LineCharge = nTemp;
            GetColReleaseTime(&nTemp);
            _ls9929Data.ShadowThree = nTemp;
            GetErrorBegin9929(&nTemp);
            _ls9929Data.ErrorBegin = nTemp;
            GetPCBVersion(&nTemp);
            // Convert.ToBoolean on an int returns true for any nonzero value.
            _ls9929Data.IsNewPcbVersion = Convert.ToBoolean(nTemp);
            // Only emptied here. In this class, only FunGetModleList adds entries to ModeList.
            if (_ls9929Data.ModeList != null && _ls9929Data.ModeList.Count > 0)
            {
                _ls9929Data.ModeList.Clear();
            }
            GetLevelEnable(&nTemp);
            // Only 1 counts as enabled; every other value, 2 included, maps to false.
            // UpdateParamaters sends it back as 1 or 0.
            if (nTemp == 1)
            {
                _ls9929Data.IsLineShadowOK = true;
            }
            else
            {
                _ls9929Data.IsLineShadowOK = false;
            }
            GetColBlankingStatus6619(&nTemp);
            _ls9929Data.SelectRowSwitch = nTemp;
            Get32Port(&nTemp);
            _ls9929Data.Select32Port = nTemp;
            // nFour is the fourth slot that only the start-colour and start-scan getters fill.
            int nRed, nGreen, nBlue, nFour;
            GetFirstLine9929(&nRed, &nGreen, &nBlue);
            _ls9929Data.FirstLineRed = nRed;
            _ls9929Data.FirstLineGreen = nGreen;
            _ls9929Data.FirstLineBlue = nBlue;
            GetCurrent6619(&nRed, &nGreen, &nBlue);
            _ls9929Data.CurrentRed = nRed;
            _ls9929Data.CurrentGreen = nGreen;
            _ls9929Data.CurrentBlue = nBlue;
            GetHighFrequenceStatus(&nTemp);
            _ls9929Data.HighFrequenceStatus = nTemp;
            Get9739Mode(&nTemp);
            _ls9929Data.Mode9739 = nTemp;
            Get16to16Mode(&nTemp);
            _ls9929Data.PassThroughMode = nTemp;
            GetDataPhase(&nRed, &nGreen, &nBlue);
            _ls9929Data.RDataPhase = nRed;
            _ls9929Data.GDataPhase = nGreen;
            _ls9929Data.BDataPhase = nBlue;
            int valFix;
            double scale;
            GetFixValue(&valFix, &scale);
            _ls9929Data.FixValue = valFix;
            // Rounded to two decimals with banker's rounding: 0.456 becomes 0.46 and 0.125 becomes
            // 0.12. UpdateFixvalueAndROScale stores its argument without rounding.
            _ls9929Data.ROScale = Math.Round(scale, 2);
            GetMCup(&nRed, &nGreen, &nBlue);
            _ls9929Data.ColEliminateUpPointOne = nRed;
            _ls9929Data.ColEliminateUpPointTwo = nGreen;
            _ls9929Data.ColEliminateUpPointThree = nBlue;
            GetBlSel(&nRed, &nGreen, &nBlue);
            _ls9929Data.ColUpVoltageOne = nRed;
            _ls9929Data.ColUpVoltageTwo = nGreen;
            _ls9929Data.ColUpVoltageThree = nBlue;
            GetSelVds(&nRed, &nGreen, &nBlue);
            _ls9929Data.CurrentThresholdVoltateOne = nRed;
            _ls9929Data.CurrentThresholdVoltateTwo = nGreen;
            _ls9929Data.CurrentThresholdVoltateThree = nBlue;
            GetIges(&nRed, &nGreen, &nBlue);
            _ls9929Data.ColUpDriveOne = nRed;
            _ls9929Data.ColUpDriveTwo = nGreen;
            _ls9929Data.ColUpDriveThree = nBlue;
            GetMPad(&nRed, &nGreen, &nBlue);
            _ls9929Data.ModePinControlOne = nRed;
            _ls9929Data.ModePinControlTwo = nGreen;
            _ls9929Data.ModePinControlThree = nBlue;
            GetRowBankingMode(&nRed, &nGreen, &nBlue);
            _ls9929Data.RowEliminateModeOne = nRed;
            _ls9929Data.RowEliminateModeTwo = nGreen;
            _ls9929Data.RowEliminateModeThree = nBlue;
            GetRowPullVoltage(&nRed, &nGreen, &nBlue);
            _ls9929Data.RowDownVoltagePointOne = nRed;
            _ls9929Data.RowDownVoltagePointTwo = nGreen;
            _ls9929Data.RowDownVoltagePointThree = nBlue;
            GetRowPullVoltageCut(&nRed, &nGreen, &nBlue);
            _ls9929Data.RowDownVoltageClampPointOne = nRed;
            _ls9929Data.RowDownVoltageClampPointTwo = nGreen;
            _ls9929Data.RowDownVoltageClampPointThree = nBlue;
            GetStartColor(&nRed, &nGreen, &nBlue, &nFour);
            _ls9929Data.StartColorOne = nRed;
            _ls9929Data.StartColorTwo = nGreen;
            _ls9929Data.StartColorThree = nBlue;
            _ls9929Data.StartColorFour = nFour;
            GetStartScan(&nRed, &nGreen, &nBlue, &nFour);
            _ls9929Data.StartScanOne = nRed;
            _ls9929Data.StartScanTwo = nGreen;
            _ls9929Data.StartScanThree = nBlue;
            _ls9929Data.StartScanFour = nFour;
            if (_ls9929Data.DutyRationList != null && _ls9929Data.DutyRationList.Count>0)
            {
                _ls9929Data.DutyRationList.Clear();
            }
            // Fixed at 7 entries. All 7 are added even if the library filled fewer, so unfilled
            // slots appear as 0.0.
            double[] valList = new double[7];
            fixed (double* p=&valList[0])
            {
                GetDutyRation(p, &nTemp);
            }
            for (int i = 0; i < 7; i++)
            {
                _ls9929Data.DutyRationList.Add(valList[i]);
            }
            // The library's default duty index is applied back to the library as well as stored,
            // so both sides agree on the selection.
            SetDutyRation(nTemp);
            _ls9929Data.DutyRation = nTemp;
            GetRowMode(&nTemp);
            _ls9929Data.RowMergeMode = nTemp;
            // Rebuilds BankPresetList and BankPreset from the library's preset list.
            FunGetBankPreset();
            int nModeStatus;
            GetBackMode(&nModeStatus);
            _ls9929Data.BackMode = nModeStatus;
            GetRowPhase(&nModeStatus);
            _ls9929Data.LineClockPhase = nModeStatus;
            GetRowJiangPing(&nModeStatus);
            _ls9929Data.RowJiangPing = nModeStatus;
            if (_ls9929Data.LineDutyCycleList != null && _ls9929Data.LineDutyCycleList.Count > 0)
            {
                _ls9929Data.LineDutyCycleList.Clear();
            }
            double[] lineDutyCycle = new double[7];
            fixed (double* p = &lineDutyCycle[0])
            {
                GetRowDutyRation(p, &nTemp);
            }
            for (int i = 0; i < 7; i++)
            {
                _ls9929Data.LineDutyCycleList.Add(lineDutyCycle[i]);
            }
            // The default row-duty index is written back, for the same reason as SetDutyRation
            // above.
            SetRowDutyRation(nTemp);
            _ls9929Data.LineDutyCycle = nTemp;
            GetRowOEDelay(&nModeStatus);
            _ls9929Data.LineOutPutDalay = nModeStatus;
            GetTotalLine(&nModeStatus);
            _ls9929Data.TotalNumber = nModeStatus;
            // Runs after every setter-related value has been read, so the OE table reflects the
            // library's current settings.
            GetLS9929Data();
            GetJianMode(&nTemp);
            _ls9929Data.IsSimplyfy=Convert.ToBoolean(nTemp);
            Int32 curFlashIndex = 0;
            Int32 curFlashTotal = 0;
            // Index and total are stored in the model as a pair. SetCurFlashIndex later changes
            // only the library's side.
            GetFlashIndex(&curFlashIndex, &curFlashTotal);
            _ls9929Data.CurFlashIndex = curFlashIndex;
            _ls9929Data.CurFlashTotal = curFlashTotal;
            Int32 curLeakageIndex = 0;
            Int32 curLeakageTotal = 0;
            GetLeakageIndex(&curLeakageIndex, &curLeakageTotal);
            _ls9929Data.CurLeakageIndex = curLeakageIndex;
            _ls9929Data.CurLeakageTotal = curLeakageTotal;

            Int32 curGrayIndex = 0;
            Int32 curGrayTotal = 0;
            GetGrayIndex(&curGrayIndex, &curGrayTotal);
            _ls9929Data.CurGrayIndex = curGrayIndex;
            _ls9929Data.CurGrayTotal = curGrayTotal;

            Int32 value3D = 0;
            Int32 value3DMax = 0;
            // Value3DMax is read here together with the value. The Update* methods that touch 3D
            // refresh both fields the same way.
            Get3DPara(&value3D, &value3DMax);
            _ls9929Data.Value3D = value3D;
            _ls9929Data.Value3DMax = value3DMax;
            
            Int32 isNewVersion = 0;
            GetCustomGammaFlag(&isNewVersion);
        }

        /// <summary>
        /// Rebuilds BankPresetList with "other" first, followed by each non-empty name from the
        /// library's '$'-separated list, and stores the library's current preset index.
        /// </summary>
        private void FunGetBankPreset()
        {
            if (_ls9929Data.BankPresetList != null || _ls9929Data.BankPresetList.Count!=0)
            {
                _ls9929Data.BankPresetList.Clear();
            }
            int nPLen = 0;
            // One extra char beyond the 1024 reported to the library. The byte copy below reads at
            // most the 2050 bytes this buffer yields, so nPLen must not exceed that.
            char[] pBuffer = new char[1024 + 1];
            fixed (char* p = &pBuffer[0])
            {
                GetPreSetList9929(p, 1024, &nPLen);
            }
            _ls9929Data.BankPresetList.Add("other");
            // The library fills the char buffer with bytes. Encoding it as UTF-16 little-endian
            // gives those bytes back in order, and the first nPLen are decoded as UTF-8. For
            // example, char 0x2441 becomes bytes 41 24, which reads as "A$".
            byte[] tempBuffer = System.Text.Encoding.Unicode.GetBytes(pBuffer);
            byte[] temp1 = new byte[nPLen];
            Array.Copy(tempBuffer, 0, temp1, 0, nPLen);
            string pStrResult = System.Text.Encoding.UTF8.GetString(temp1);
            // Empty pieces are dropped by the check below, so "A$$B$" adds only "A" and "B" after
            // "other".
            string[] strRel = pStrResult.Split('$');


            foreach (string val in strRel)
            {
                if (val!=null && val!="")
                {
                    _ls9929Data.BankPresetList.Add(val);
                }
            }
            // nPLen is reused as the out slot for the selected preset index.
            GetPreSet9929(&nPLen);
            _ls9929Data.BankPreset = nPLen;
        }

        /// <summary>
        /// Returns true only for a strictly positive flag. Zero and negative values give false.
        /// </summary>
        public bool GetReverseEnable()
        {
            int val = 0;
            GetRowReverseFlag(&val);
            if (val > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Appends one "shift T_ sub-frames" label per mode, e.g. bytes 16 and 4 give "16T_4". It
        /// appends without clearing, so callers must empty ModeList first. nNum must be at most
        /// 100.
        /// </summary>
        private void FunGetModleList()
        {
            Byte[] pShiftBits = new Byte[100];
            Byte[] pSubFrames = new Byte[100];
            int nModleSel, nNum;
            fixed (byte *p=&pShiftBits[0],p1=&pSubFrames[0])
            {
                GetModeList(p, p1, &nModleSel, &nNum);
            }
            for (int i = 0; i < nNum; i++)
            {
                string val = pShiftBits[i].ToString() + "T_" + pSubFrames[i].ToString();
                _ls9929Data.ModeList.Add(val);
            }
            _ls9929Data.ModeValue = nModleSel;
        }

        /// <summary>
        /// SetTestData loads a test configuration into the library. UpdateParamaters(true) then
        /// pushes the cached model over it and regenerates all files. The path is passed as a
        /// null-terminated ANSI string.
        /// </summary>
        public  void LoadTestMode(string path)
        {
            // The terminator is appended before encoding, and Encoding.Default turns the path into
            // bytes of the system ANSI code page.
            byte[] temp=Encoding.Default.GetBytes(path + "\0");
            if (_ls9929Data == null)
            {
                return;
            }
            fixed (byte* p=&temp[0])
            {
                // The byte pointer is cast to char* only to fit the import's signature; the
                // library receives the ANSI bytes.
                SetTestData((char*)p);
            }
            UpdateParamaters(true);
        }

        /// <summary>
        /// Initialises the library, loads a parameter buffer and reads every setting back. The
        /// buffer comes from a file on first load or when the cached PmData fails PmDataIsValid;
        /// otherwise the cached PmData is reloaded, which keeps the bytes UpdateParamaters or
        /// FixedJump last stored.
        /// </summary>
        public void ReadParamaters(bool isFirstLoad,DecodeType decodeType)
        {
            // Runs before loadConfigBuffer6619 and before the getters called by Initailize.
            iniDLL6619(4);
            if (isFirstLoad || !PmDataIsValid(_ls9929Data.PmData))
            {
                StreamReader sr = null;
                // The input file depends only on the decode-type group. For example,
                // NovaDecode9735Anode32 reads Cathode9737PmOutPath and any unlisted type reads
                // FirstPmOutPath.
                if (decodeType == DecodeType.NovaDecode9733Cathode)
                {
                    sr = File.OpenText(CathodePmOutPath);
                }
                else if (decodeType == DecodeType.Nova973xNormalCathode
                 || decodeType == DecodeType.Nova973xCommonCathode
                  || decodeType == DecodeType.Nova973xCommonCathode256
                    || decodeType == DecodeType.NovaDecode9731Normal)
                {
                    sr = File.OpenText(Cathode9736PmOutPath);
                }
                else if (decodeType == DecodeType.NovaDecode9735Anode
                     || decodeType == DecodeType.NovaDecode9735Anode32)
                {
                    sr = File.OpenText(Cathode9737PmOutPath);
                }
                else
                {
                    sr = File.OpenText(FirstPmOutPath);
                }
                string datastr = sr.ReadToEnd();
                sr.Close();
                datastr = datastr.Trim();
                // Trim and CRLF removal keep line breaks from sticking to the tokens. A trailing
                // comma leaves an empty last entry, which is never parsed once there are more than
                // 1024 entries.
                datastr = datastr.Replace("\r\n", "");
                string[] allData = datastr.Split(new char[] { ',' });
                Byte[] arrays = new Byte[DataLength];
                int dataNum = 0;
                // The file must hold at least 1024 comma-separated hex entries. Each contributes
                // its low byte and then its second byte, and anything above 16 bits is dropped.
                // For example, "1A2B" yields 0x2B, 0x1A.
                for (int index = 0; index < DataLength / 2; index++)
                {
                    arrays[dataNum] = (byte)(Convert.ToInt32(allData[index], 16));
                    dataNum++;
                    arrays[dataNum] = (byte)(Convert.ToInt32(allData[index], 16) >> 8);
                    dataNum++;
                }
                if (_ls9929Data == null)
                {
                    return;
                }
                // Keeps a copy so a later call with isFirstLoad false can reload without reading
                // the file again.
                _ls9929Data.PmData = new byte[DataLength];
                Array.Copy(arrays, _ls9929Data.PmData, arrays.Length);
                fixed (byte* p = &arrays[0])
                {
                    loadConfigBuffer6619(p, DataLength);
                }
            }
            else
            {
                if (_ls9929Data == null)
                {
                    return;
                }
                fixed (byte* p = &_ls9929Data.PmData[0])
                {
                    loadConfigBuffer6619(p, DataLength);
                }
            }
            // Reads everything back, including the refresh lists, only after the buffer is in the
            // library.
            Initailize(true);
        }

        /// <summary>
        /// Same flow as the two-argument overload, with two additions. On first load it applies the
        /// model's simplify flag, and it always reports the chip version first. A positive flag
        /// from SetIPVersion switches the two 973x/9735 groups to their _v2 files.
        /// </summary>
        public void ReadParamaters(bool isFirstLoad, DecodeType decodeType,int ChipIP)
        {
            iniDLL6619(4);
            if (isFirstLoad || !PmDataIsValid(_ls9929Data.PmData))
            {
                StreamReader sr = null;
                int retVal = 0;
                if (_ls9929Data!=null && isFirstLoad)
                {
                    // Resolves to the bool wrapper further down, not the Int32 import. That
                    // wrapper also resets CompensateValue from the library's default delta-K.
                    this.SetJianMode(_ls9929Data.IsSimplyfy);
                }
                // Has to come before the file choice, because retVal is the flag that selects the
                // _v2 paths below.
                SetIPVersion(ChipIP, &retVal);
                if (decodeType == DecodeType.NovaDecode9733Cathode)
                {
                    sr = File.OpenText(CathodePmOutPath);
                }
                else if (decodeType == DecodeType.Nova973xNormalCathode
                 || decodeType == DecodeType.Nova973xCommonCathode
                  || decodeType == DecodeType.Nova973xCommonCathode256
                    || decodeType == DecodeType.NovaDecode9731Normal)
                {
                    if (retVal > 0)
                    {
                        sr = File.OpenText(Cathode9736PmOutPathOld);
                    }
                    else
                    {
                        sr = File.OpenText(Cathode9736PmOutPath);
                    }                   
                }
                else if (decodeType == DecodeType.NovaDecode9735Anode
                     || decodeType == DecodeType.NovaDecode9735Anode32)
                {
                    if (retVal>0)
                    {
                        sr = File.OpenText(Cathode9737PmOutPathOld);
                    }
                    else
                    {
                        sr = File.OpenText(Cathode9737PmOutPath);
                    }                    
                }
                else
                {
                    sr = File.OpenText(FirstPmOutPath);
                }
                string datastr = sr.ReadToEnd();
                sr.Close();
                datastr = datastr.Trim();
                datastr = datastr.Replace("\r\n", "");
                string[] allData = datastr.Split(new char[] { ',' });
                Byte[] arrays = new Byte[DataLength];
                int dataNum = 0;
                for (int index = 0; index < DataLength / 2; index++)
                {
                    arrays[dataNum] = (byte)(Convert.ToInt32(allData[index], 16));
                    dataNum++;
                    arrays[dataNum] = (byte)(Convert.ToInt32(allData[index], 16) >> 8);
                    dataNum++;
                }
                if (_ls9929Data == null)
                {
                    return;
                }
                _ls9929Data.PmData = new byte[DataLength];
                Array.Copy(arrays, _ls9929Data.PmData, arrays.Length);
                fixed (byte* p = &arrays[0])
                {
                    loadConfigBuffer6619(p, DataLength);
                }
            }
            else
            {
                if (_ls9929Data == null)
                {
                    return;
                }
                fixed (byte* p = &_ls9929Data.PmData[0])
                {
                    loadConfigBuffer6619(p, DataLength);
                }
            }
            Initailize(true);
        }


        /// <summary>
        /// Pushes the whole model to the library in a fixed order, then regenerates the four
        /// parameter block files, the gamma file and the OE table from the library's output. It
        /// returns early without writing files when the library reports zero total parameter bytes.
        /// </summary>
        public void UpdateParamaters(bool isTrue)
        {
            if (_ls9929Data == null)
            {
                return;
            }

            SetControlCardID(0);
            SetFieldFrequence6619(_ls9929Data.FriedFreuquance);
            SetSystemClock6619(_ls9929Data.SystemClock);
            SetShiftClock6619(_ls9929Data.ShiftClock);
            // When isTrue, the shift length is rounded up to a multiple of 16 before sending: 70
            // becomes (4 + 1) × 16 = 80, while 64 is kept.
            if (isTrue)
            {
                if (_ls9929Data.ShiftLenth % 16 != 0)
                {
                    _ls9929Data.ShiftLenth = (_ls9929Data.ShiftLenth / 16 + 1) * 16;
                }
                SetShiftLen6619(_ls9929Data.ShiftLenth);
            }
            int nTemp0, nTemp1, nTemp2,nTemp3;
            // Start-scan values are taken from the library here and sent back unchanged by
            // SetStartScan below. Start-scan values changed only in the model are therefore
            // replaced.
            GetStartScan(&nTemp0, &nTemp1, &nTemp2, &nTemp3);
            _ls9929Data.StartScanOne = nTemp0;
            _ls9929Data.StartScanTwo = nTemp1;
            _ls9929Data.StartScanThree = nTemp2;
            _ls9929Data.StartScanFour = nTemp3;
            SetGammaStart6619(_ls9929Data.GammaStartValue);
            SetGammaStep6619(_ls9929Data.GammaShift);
            SetBrightBF(_ls9929Data.MaxBrightness);

            double red1 = _ls9929Data.RedJumpOne;
            double red2 = _ls9929Data.RedJumpTwo;
            double red3 = _ls9929Data.RedJumpThree;
            double red4 = _ls9929Data.RedJumpFour;
            // The mode equals the channel, and the argument order Two, Three, Four, One matches
            // the GetError mapping, so the values Initailize read come back in the same slots.
            SetError(0, 0, red2, red3, red4, red1);
            double green1 = _ls9929Data.GreenJumpOne;
            double green2 = _ls9929Data.GreenJumpTwo;
            double green3 = _ls9929Data.GreenJumpThree;
            double green4 = _ls9929Data.GreenJumpFour;
            SetError(1, 1, green2, green3, green4, green1);
            double blue1 = _ls9929Data.BlueJumpOne;
            double blue2 = _ls9929Data.BlueJumpTwo;
            double blue3 = _ls9929Data.BlueJumpThree;
            double blue4 = _ls9929Data.BlueJumpFour;
            SetError(2, 2, blue2, blue3, blue4, blue1);
            SetMinPulse(_ls9929Data.MinWidth);
            SetOEHiLevel(_ls9929Data.OEHiLevel);
            SetOELoLevel(_ls9929Data.OELoLevel);
            SetClockPhase6619(_ls9929Data.ClockPhase);
            SetColBankingWaitingTime(_ls9929Data.ShadowZone);
            Set9930SetValue(_ls9929Data.ShadowZeroVal0, _ls9929Data.ShadowZeroVal1, _ls9929Data.ShadowZeroVal2);
            SetRowDownTime(_ls9929Data.RowShadow);
            SetColBankingTime(_ls9929Data.LineCharge);
            SetColReleaseTime(_ls9929Data.ShadowThree);
            SetErrorBegin9929(_ls9929Data.ErrorBegin);
            SetFirstLine9929(_ls9929Data.FirstLineRed, _ls9929Data.FirstLineGreen, _ls9929Data.FirstLineBlue);
            SetCurrent6619(_ls9929Data.CurrentRed, _ls9929Data.CurrentGreen, _ls9929Data.CurrentBlue);
            SetDataPhase(_ls9929Data.RDataPhase, _ls9929Data.GDataPhase, _ls9929Data.BDataPhase);
            int nTemp = 0;
            // The bool becomes 1 or 0, matching Initailize, which treats only 1 as enabled.
            if (_ls9929Data.IsLineShadowOK)
            {
                nTemp = 1;
            }
            SetLevelEnable(nTemp);
            SetColBlankingStatus6619(_ls9929Data.SelectRowSwitch);
            Set32Port(_ls9929Data.Select32Port);
            SetHighFrequenceStatus(_ls9929Data.HighFrequenceStatus);
            Set16to16Mode(_ls9929Data.PassThroughMode);
            SetFixValue(_ls9929Data.FixValue, _ls9929Data.ROScale);
            SetMCup(_ls9929Data.ColEliminateUpPointOne, _ls9929Data.ColEliminateUpPointTwo, _ls9929Data.ColEliminateUpPointThree);
            SetBlSel(_ls9929Data.ColUpVoltageOne, _ls9929Data.ColUpVoltageTwo, _ls9929Data.ColUpVoltageThree);
            SetSelVds(_ls9929Data.CurrentThresholdVoltateOne, _ls9929Data.CurrentThresholdVoltateTwo, _ls9929Data.CurrentThresholdVoltateThree);
            SetIges(_ls9929Data.ColUpDriveOne, _ls9929Data.ColUpDriveTwo, _ls9929Data.ColUpDriveThree);
            SetMPad(_ls9929Data.ModePinControlOne, _ls9929Data.ModePinControlTwo, _ls9929Data.ModePinControlThree);
            SetRowBankingMode(_ls9929Data.RowEliminateModeOne, _ls9929Data.RowEliminateModeTwo, _ls9929Data.RowEliminateModeThree);
            SetRowPullVoltage(_ls9929Data.RowDownVoltagePointOne, _ls9929Data.RowDownVoltagePointTwo, _ls9929Data.RowDownVoltagePointThree);
            SetRowPullVoltageCut(_ls9929Data.RowDownVoltageClampPointOne, _ls9929Data.RowDownVoltageClampPointTwo, _ls9929Data.RowDownVoltageClampPointThree);
            SetStartColor(_ls9929Data.StartColorOne, _ls9929Data.StartColorTwo, _ls9929Data.StartColorThree, _ls9929Data.StartColorFour);
            SetStartScan(_ls9929Data.StartScanOne, _ls9929Data.StartScanTwo, _ls9929Data.StartScanThree, _ls9929Data.StartScanFour);
            SetDutyRation(_ls9929Data.DutyRation);
            SetRowMode(_ls9929Data.RowMergeMode);
            SetBackMode(_ls9929Data.BackMode);
            SetRowPhase(_ls9929Data.LineClockPhase);
            SetRowJiangPing(_ls9929Data.RowJiangPing);
            SetRowDutyRation(_ls9929Data.LineDutyCycle);
            SetRowOEDelay(_ls9929Data.LineOutPutDalay);
            // Sends the stored preset string (or null) with the preset index.
            SetBankPreset();
            // Sent after every setter that the Update* methods follow with a GetDeltaK read-back,
            // so this is the last delta-K value the library receives in this pass.
            SetDeltaK(_ls9929Data.CompensateValue);
            // Four slots are zero-initialised. Only the first nParaCount are summed; any slot the
            // library leaves untouched stays 0.
            int[] parameterlen = new int[4];
            int nParaCount = 0;
            fixed (int* p = &parameterlen[0])
            {
                GetGenParamBufLen6619(4, p, &nParaCount);
            }
            int nTotalBytes = 0;
            for (int i = 0; i < nParaCount; i++)
            {
                nTotalBytes += parameterlen[i];
            }
            if (nTotalBytes==0)
            {
                return;
            }
            // Each block starts at the sum of the earlier block lengths. Lengths 512, 256, 256 and
            // 128 give offsets 0, 512, 768 and 1024. A block whose length stays 0 yields an empty
            // array and a truncated empty file.
            _ls9929Data.PmData = GetDataFrom9929IC(parameterlen, nTotalBytes, 0, 0, PmPath);
            _ls9929Data.DmFirstData = GetDataFrom9929IC(parameterlen, nTotalBytes, 1, parameterlen[0], DmFirstPath);
            _ls9929Data.DmSecondData = GetDataFrom9929IC(parameterlen, nTotalBytes, 2, parameterlen[1] + parameterlen[0], DmSecondPath);
            _ls9929Data.DmThridData = GetDataFrom9929IC(parameterlen, nTotalBytes, 3, parameterlen[2] + parameterlen[1] + parameterlen[0], DmThirdPath);
            // The top gamma value is scaled by the brightness percentage. GammaMaxValue 4095 and
            // MaxBrightness 80 give 4095 × 80 / 100f = 3276.
            GetGamaTable(_ls9929Data.GammaValue, _ls9929Data.GammaStartValue, _ls9929Data.GammaShift, (int)(_ls9929Data.GammaMaxValue * _ls9929Data.MaxBrightness / 100f));
            // The OE table is rebuilt last, after the library has received every setting.
            GetLS9929Data();
        }

        /// <summary>
        /// A cached buffer counts as valid when it is non-null, at least DataLength bytes long, and
        /// has at least one nonzero byte. The loop returns true at the first nonzero byte.
        /// </summary>
        private bool PmDataIsValid(byte[] pmData)
        {
            if (pmData == null || pmData.Length < DataLength)
            {
                return false;
            }
            int check = 0;
            for (int i = 0; i < pmData.Length; i++)
            {
                if (pmData[i] != 0x00)
                {
                    return true;
                }
                check++;
            }
            if (check == pmData.Length)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Fetches the OE table sized from the library's bit and sub-frame counts; for example, 16
        /// bits and 4 sub-frames give 128 bytes. Both counts must be positive, since taking
        /// &amp;temp[0] of an empty array throws.
        /// </summary>
        private void GetLS9929Data()
        {
            int nBitsNum, nSubFrameNum, nFactor;
            GetBitsSubFrameNum(&nBitsNum, &nSubFrameNum, &nFactor);
            _ls9929Data.BitsNum = nBitsNum;
            _ls9929Data.SubFrameNum = nSubFrameNum;
            _ls9929Data.Factor = nFactor;
            byte[] temp = new byte[nBitsNum * nSubFrameNum * 2];
            fixed (byte* p = &temp[0])
            {
                GetParaTable(p);
            }
            _ls9929Data.LS9929OEData = temp;
        }

        /// <summary>
        /// An empty or null string sends only the index. Otherwise the string goes through GB2312
        /// bytes and back, so any character GB2312 cannot encode reaches the library as '?'.
        /// </summary>
        private void SetBankPreset()
        {
            if (_ls9929Data.BankPresetStr == null ||_ls9929Data.BankPresetStr == "" || _ls9929Data.BankPresetStr==string.Empty)
            {
                SetPreSet9929(null, _ls9929Data.BankPreset);
            }
            else
            {
                byte[] buffer = System.Text.Encoding.GetEncoding("gb2312").GetBytes(_ls9929Data.BankPresetStr);
                Char[] chars = System.Text.Encoding.GetEncoding("gb2312").GetChars(buffer);
                SetPreSet9929(chars, _ls9929Data.BankPreset);
            }
        }

        /// <summary>
        /// Stores and sends the new field frequency, then refreshes the clock and refresh lists,
        /// because their contents are re-read from the library afterwards. Returns the setter's
        /// status, or 0 when there is no model.
        /// </summary>
        public int UpdateFieldFrequency(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.FriedFreuquance = val;
            int retVal = SetFieldFrequence6619(val);
            GetRefreshData();
            return retVal;
        }

        /// <summary>
        /// Re-reads the shift-clock list and value plus the three refresh-related lists and their
        /// defaults. Unlike UpdateMaxRefresh, it stores the defaults only in the model and does not
        /// send them back.
        /// </summary>
        private void GetRefreshData()
        {
            if (_ls9929Data.ShiftClockList != null && _ls9929Data.ShiftClockList.Count > 0)
            {
                _ls9929Data.ShiftClockList.Clear();
            }
            // The same 100-entry limit as in Initailize applies to every buffer here.
            double[] shiftClockList = new double[100];
            int nNum;
            double db;
            int defaultVal, num;
            int[] pRefreshRateList, pHighNumber, pStartRefresh;
            fixed (double* p0 = &shiftClockList[0])
            {
                GetShiftClockList6619(p0, &nNum);
            }
            for (int i = 0; i < nNum; i++)
            {
                _ls9929Data.ShiftClockList.Add(shiftClockList[i]);
            }
            GetShiftClock6619(&db);
            _ls9929Data.ShiftClock = Convert.ToDouble(db);

            if (_ls9929Data.MaxRefreshRateList != null && _ls9929Data.MaxRefreshRateList.Count > 0)
            {
                _ls9929Data.MaxRefreshRateList.Clear();
            }
            pRefreshRateList = new int[100];
            fixed (int* p = &pRefreshRateList[0])
            {
                GetRefreshRateList6619(p, &defaultVal, &num);
            }
            for (int i = 0; i < num; i++)
            {
                _ls9929Data.MaxRefreshRateList.Add(pRefreshRateList[i]);
            }
            _ls9929Data.MaxRefreshRate = defaultVal;
            if (_ls9929Data.HighNumberList != null && _ls9929Data.HighNumberList.Count > 0)
            {
                _ls9929Data.HighNumberList.Clear();
            }
            pHighNumber = new int[100];
            fixed (int* p = &pHighNumber[0])
            {
                GetHighBitsNumList(p, &defaultVal, &num);
            }
            for (int i = 0; i < num; i++)
            {
                _ls9929Data.HighNumberList.Add(pHighNumber[i]);
            }
            _ls9929Data.HighNumber = defaultVal;
            if (_ls9929Data.StarRefreshRateList != null && _ls9929Data.StarRefreshRateList.Count > 0)
            {
                _ls9929Data.StarRefreshRateList.Clear();
            }
            pStartRefresh = new int[100];
            fixed (int* p = &pStartRefresh[0])
            {
                GetStartRefreshRateList(p, &defaultVal, &num);
            }
            for (int i = 0; i < num; i++)
            {
                _ls9929Data.StarRefreshRateList.Add(pStartRefresh[i]);
            }
            _ls9929Data.StarRefreshRate = defaultVal;
        }

        /// <summary>
        /// Same pattern as UpdateFieldFrequency, for the system clock.
        /// </summary>
        public int UpdateSystemClock(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.SystemClock = val;
            int retVal = SetSystemClock6619(val);
            GetRefreshData();
            return retVal;
        }

         /// <summary>
         /// Updates only the start refresh rate. Nothing else is re-read, because no other list is
         /// refreshed after this setter.
         /// </summary>
         public int UpdateStartRefresh(int startRefresh)
         {
             if (_ls9929Data == null)
             {
                 return 0;
             }
             int retVal = SetStartRefreshRate(startRefresh);
             _ls9929Data.StarRefreshRate = startRefresh;
             return retVal;
         }

         /// <summary>
         /// After the max refresh changes, the library's new default high-bit count and start
         /// refresh are stored and also sent back, so the library's selection matches the model.
         /// Gamma max, contrast and brightness utilization are then re-read.
         /// </summary>
         public int UpdateMaxRefresh(int maxRefresh)
         {
             if (_ls9929Data == null)
             {
                 return 0;
             }
             int retVal = SetRefreshRate6619(maxRefresh);
             _ls9929Data.MaxRefreshRate = maxRefresh;

             if (_ls9929Data.HighNumberList != null && _ls9929Data.HighNumberList.Count > 0)
             {
                 _ls9929Data.HighNumberList.Clear();
             }
             int defaultVal, num;

             int[] pHighNumber = new int[100];
             fixed (int* p = &pHighNumber[0])
             {
                 GetHighBitsNumList(p, &defaultVal, &num);
             }
             for (int i = 0; i < num; i++)
             {
                 _ls9929Data.HighNumberList.Add(pHighNumber[i]);
             }
             // Applies the library's default rather than the old HighNumber, since the list it
             // belongs to has just been rebuilt.
             SetHighBitsNum(defaultVal);

             _ls9929Data.HighNumber = defaultVal;


             if (_ls9929Data.StarRefreshRateList != null && _ls9929Data.StarRefreshRateList.Count > 0)
             {
                 _ls9929Data.StarRefreshRateList.Clear();
             }

             int[] pStartRefresh = new int[100];
             fixed (int* p = &pStartRefresh[0])
             {
                 GetStartRefreshRateList(p, &defaultVal, &num);
             }
             for (int i = 0; i < num; i++)
             {
                 _ls9929Data.StarRefreshRateList.Add(pStartRefresh[i]);
             }
             SetStartRefreshRate(defaultVal);
             _ls9929Data.StarRefreshRate = defaultVal;

             int nDefaultVal;

             GetGammaMax6619(&nDefaultVal);
             _ls9929Data.GammaMaxValue = nDefaultVal;

             GetContrastness6619(&nDefaultVal);
             _ls9929Data.ContrastValue = nDefaultVal;

             GetBrightUtilization6619(&nDefaultVal);
             _ls9929Data.BrightnessEfficiency = nDefaultVal;

             return retVal;
         }

         /// <summary>
         /// Cascades one level less than UpdateMaxRefresh: only the start-refresh list and its
         /// default are rebuilt and applied. It also refreshes gamma max, contrast, brightness
         /// utilization and the scan split.
         /// </summary>
         public int UpdateHighNumber(int highNum)
         {
             if (_ls9929Data == null)
             {
                 return 0;
             }
             int retVal = SetHighBitsNum(highNum);
             _ls9929Data.HighNumber = highNum;
             if (_ls9929Data.StarRefreshRateList != null && _ls9929Data.StarRefreshRateList.Count > 0)
             {
                 _ls9929Data.StarRefreshRateList.Clear();
             }
             int defaultVal,num;
             int[] pStartRefresh = new int[100];
             fixed (int* p = &pStartRefresh[0])
             {
                 GetStartRefreshRateList(p, &defaultVal, &num);
             }
             for (int i = 0; i < num; i++)
             {
                 _ls9929Data.StarRefreshRateList.Add(pStartRefresh[i]);
             }
             SetStartRefreshRate(defaultVal);
             _ls9929Data.StarRefreshRate = defaultVal;

             int nDefaultVal;

             GetGammaMax6619(&nDefaultVal);
             _ls9929Data.GammaMaxValue = nDefaultVal;

             GetContrastness6619(&nDefaultVal);
             _ls9929Data.ContrastValue = nDefaultVal;

             GetBrightUtilization6619(&nDefaultVal);
             _ls9929Data.BrightnessEfficiency = nDefaultVal;

             int nHightBits, nCoverBits, nRestBits, nLoops;
             GetControlInfor(&nHightBits, &nCoverBits, &nRestBits, &nLoops);
             _ls9929Data.PositiveScan = nHightBits + nCoverBits;
             _ls9929Data.NegetiveScan = nRestBits;
             

             return retVal;
         }

         /// <summary>
         /// Returns the library's default clock phase without storing it; the caller decides
         /// whether to apply it. Returns 0 when there is no model.
         /// </summary>
         public int GetDefaultClock()
         {
             if (_ls9929Data == null)
             {
                 return 0;
             }
             int val;
             GetDefaultPhase9929(&val);
             return val;
         }

         /// <summary>
         /// The out values are zeroed first, so they are defined even on the early null-model
         /// return.
         /// </summary>
         public int GetGammaDefaultClock(out int nStart,out int nStep)
         {
             nStart = 0;
             nStep = 0;
             if (_ls9929Data == null)
             {
                 return 0;
             }
             int val0,val1;
             int retVal = GetDefaultGammaPara(&val0,&val1);
             nStart = val0;
             nStep = val1;
             return retVal;
         }

        /// <summary>
        /// Same pattern as UpdateFieldFrequency, for the shift clock.
        /// </summary>
        public int UpdateShiftClock(double val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.ShiftClock = val;
            int retVal = SetShiftClock6619(val);
            GetRefreshData();
            return retVal;
        }

        /// <summary>
        /// Sends 1 or 0. The model has no field for this flag in the shown code, so nothing is
        /// stored.
        /// </summary>
        public int UpdateCustomGamma(bool isCustomGamma) 
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            int val = 0;
            if (isCustomGamma) 
            {
                val = 1;
            }
            int retVal = SetCustomGammaFlag(val);
            return retVal;
        }
         
        /// <summary>
        /// Rounds up to a multiple of 16 with truncating division. 33 becomes 48 and 64 stays 64,
        /// while -5 becomes (0 + 1) × 16 = 16 and -20 becomes 0. It then refreshes the clock lists
        /// and the scan split, which depend on the length.
        /// </summary>
        public int UpdateShiftLength(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            if (val % 16 != 0)
            {
                val = (val / 16 + 1) * 16;
            }
            _ls9929Data.ShiftLenth = val;
            int retVal = SetShiftLen6619(val);
            GetRefreshData();
            Int32 nHightBits, nCoverBits, nRestBits, nLoops;
            GetControlInfor(&nHightBits, &nCoverBits, &nRestBits, &nLoops);
            _ls9929Data.PositiveScan = nHightBits + nCoverBits;
            _ls9929Data.NegetiveScan = nRestBits;
            return retVal;
        }

        /// <summary>
        /// Stores and sends the scan count. Nothing dependent is re-read.
        /// </summary>
        public int UpdateScanNum(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.ScanType = val;
            return SetScanNum6619(val);
        }

        /// <summary>
        /// Stores and sends the gamma start. The gamma file is regenerated only by UpdateParamaters
        /// and UpdateSetError.
        /// </summary>
        public int UpdateGammaStartValue(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.GammaStartValue = val;
            return SetGammaStart6619(val);
        }

        /// <summary>
        /// The float widens to double for the library. Values outside 1.0 to 4.0 are stored as
        /// given here, and only GetGamaTable replaces them with 2.8.
        /// </summary>
        public int UpdateGammaPara(float val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.GammaValue = val;
            return SetGammaPara(val);
        }
        /// <summary>
        /// Stores the value as GammaShift, which UpdateParamaters later sends as the gamma step.
        /// </summary>
        public int UpdateGammaLengthValue(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.GammaShift = val;
            return SetGammaStep6619(val);
        }
        /// <summary>
        /// MaxBrightness also scales the top gamma value when the gamma table is rebuilt.
        /// </summary>
        public int UpdateMaxBright(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.MaxBrightness = val;
            return SetBrightBF(val);
        }

        /// <summary>
        /// Changes only the library's selection. CurFlashIndex in the model keeps its old value,
        /// and no null-model check is made because the model is not touched.
        /// </summary>
        public int SetCurFlashIndex(int curSelectIndex) 
        {
            Int32 retVal= 0;
            retVal = SetFlashIndex(curSelectIndex);
            return retVal;
        }

        /// <summary>
        /// After switching the leakage index it re-reads column voltages, line charge, row shadow,
        /// row banking mode, delta-K and brightness utilization, since these are refreshed from the
        /// library. It writes to the model without a null check, so the model must be set.
        /// </summary>
        public int SetCurLeakageIndex(int curSelectIndex)
        {
            Int32 retVal = 0;
            retVal = SetLeakageIndex(curSelectIndex);
            Int32 blBankVoltage, blCtrlVoltage; 
            Int32 start;
            // The three locals are generic scratch slots for triple-channel getters and are reused
            // for the row banking mode below.
            GetBlSel(&blBankVoltage, &blCtrlVoltage, &start);
            _ls9929Data.ColUpVoltageOne = blBankVoltage;
            _ls9929Data.ColUpVoltageTwo = blCtrlVoltage;
            _ls9929Data.ColUpVoltageThree = start;

            Int32 lineCharge;
            GetColBankingTime(&lineCharge);
            _ls9929Data.LineCharge = lineCharge;

            Int32 rowShadow;
            GetRowDownTime(&rowShadow);
            _ls9929Data.RowShadow = rowShadow;

            GetRowBankingMode(&blBankVoltage, &blCtrlVoltage, &start);
            _ls9929Data.RowEliminateModeOne = blBankVoltage;
            _ls9929Data.RowEliminateModeTwo = blCtrlVoltage;
            _ls9929Data.RowEliminateModeThree = start;

            double deltaK;
            GetDeltaK(&deltaK);
            _ls9929Data.CompensateValue = deltaK;

            Int32 luminancyUsage;
            GetBrightUtilization6619(&luminancyUsage);
            _ls9929Data.BrightnessEfficiency = luminancyUsage;
            return retVal;
        }

        /// <summary>
        /// Refreshes the same values as SetCurLeakageIndex, plus all twelve error values in the
        /// same channel and slot mapping as Initailize. The model must be non-null.
        /// </summary>
        public int SetCurGrayIndex(int curGrayIndex)
        {
            Int32 retVal = 0;
            retVal = SetGrayIndex(curGrayIndex);
            Int32 blBankVoltage, blCtrlVoltage;
            Int32 start;
            GetBlSel(&blBankVoltage, &blCtrlVoltage, &start);
            _ls9929Data.ColUpVoltageOne = blBankVoltage;
            _ls9929Data.ColUpVoltageTwo = blCtrlVoltage;
            _ls9929Data.ColUpVoltageThree = start;

            Int32 lineCharge;
            GetColBankingTime(&lineCharge);
            _ls9929Data.LineCharge = lineCharge;

            Int32 rowShadow;
            GetRowDownTime(&rowShadow);
            _ls9929Data.RowShadow = rowShadow;

            GetRowBankingMode(&blBankVoltage, &blCtrlVoltage, &start);
            _ls9929Data.RowEliminateModeOne = blBankVoltage;
            _ls9929Data.RowEliminateModeTwo = blCtrlVoltage;
            _ls9929Data.RowEliminateModeThree = start;

            double deltaK;
            GetDeltaK(&deltaK);
            _ls9929Data.CompensateValue = deltaK;

            Int32 luminancyUsage;
            GetBrightUtilization6619(&luminancyUsage);
            _ls9929Data.BrightnessEfficiency = luminancyUsage;

            double val0, val1, val2, val3;
            GetError(0, &val0, &val1, &val2, &val3);
            _ls9929Data.RedJumpOne = val3;
            _ls9929Data.RedJumpTwo = val0;
            _ls9929Data.RedJumpThree = val1;
            _ls9929Data.RedJumpFour = val2;
            GetError(1, &val0, &val1, &val2, &val3);
            _ls9929Data.GreenJumpOne = val3;
            _ls9929Data.GreenJumpTwo = val0;
            _ls9929Data.GreenJumpThree = val1;
            _ls9929Data.GreenJumpFour = val2;
            GetError(2, &val0, &val1, &val2, &val3);
            _ls9929Data.BlueJumpOne = val3;
            _ls9929Data.BlueJumpTwo = val0;
            _ls9929Data.BlueJumpThree = val1;
            _ls9929Data.BlueJumpFour = val2;
            return retVal;
        }

        /// <summary>
        /// Sends mode 3 with the arguments in their given order, so val4 is stored as JumpOne. With
        /// UpdateSetError, val1 is JumpOne instead. Only parameter block 0 and PmPath are
        /// regenerated afterwards. For example, (0, a, b, c, d) sets RedJumpOne to d and calls
        /// SetError(3, 0, a, b, c, d).
        /// </summary>
        public void FixedJump(int flag,double val1,double val2,double val3,double val4)
        {
            if (_ls9929Data == null)
            {
                return;
            }
            if (flag == 0)
            {                
                _ls9929Data.RedJumpOne =val4;
                _ls9929Data.RedJumpTwo = val1;
                _ls9929Data.RedJumpThree = val2;
                _ls9929Data.RedJumpFour = val3;
                SetError(3, 0, val1, val2, val3,val4);
            }
            else if (flag == 1)
            {
                _ls9929Data.GreenJumpOne = val4;
                _ls9929Data.GreenJumpTwo = val1;
                _ls9929Data.GreenJumpThree = val2;
                _ls9929Data.GreenJumpFour = val3;
                SetError(3, 1, val1, val2, val3,val4);
            }
            else
            {
                _ls9929Data.BlueJumpOne = val4;
                _ls9929Data.BlueJumpTwo = val1;
                _ls9929Data.BlueJumpThree = val2;
                _ls9929Data.BlueJumpFour = val3;
                SetError(3, 2, val1, val2, val3,val4);
            }
            // Sizes the library's output buffer exactly as UpdateParamaters does, and stops before
            // writing when the total is 0.
            int[] parameterlen = new int[4];
            int nParaCount = 0;
            fixed (int* p = &parameterlen[0])
            {
                GetGenParamBufLen6619(4, p, &nParaCount);
            }
            int nTotalBytes = 0;
            for (int i = 0; i < nParaCount; i++)
            {
                nTotalBytes += parameterlen[i];
            }
            if (nTotalBytes == 0)
            {
                return;
            }
            // Block 0 always starts at offset 0. The DM files, the gamma file and the OE table are
            // left as they were.
            _ls9929Data.PmData = GetDataFrom9929IC(parameterlen, nTotalBytes, 0, 0, PmPath);
        }

        /// <summary>
        /// Sends one channel's error values with mode equal to the channel and val1 as JumpOne. It
        /// then reloads the gamma parameters and all error values from the library and regenerates
        /// the gamma file. The stored error values are overwritten by whatever GetError returns.
        /// </summary>
        public void UpdateSetError(int flag, double val1, double val2, double val3, double val4)
        {
            if (_ls9929Data == null)
            {
                return;
            }
            if (flag == 0)
            {
                _ls9929Data.RedJumpOne = val1;
                _ls9929Data.RedJumpTwo = val2;
                _ls9929Data.RedJumpThree = val3;
                _ls9929Data.RedJumpFour = val4;
                SetError(0, 0, val2, val3, val4,val1);
            }
            else if (flag == 1)
            {
                _ls9929Data.GreenJumpOne = val1;
                _ls9929Data.GreenJumpTwo = val2;
                _ls9929Data.GreenJumpThree = val3;
                _ls9929Data.GreenJumpFour = val4;
                SetError(1, 1, val2, val3, val4, val1);
            }
            else
            {
                _ls9929Data.BlueJumpOne = val1;
                _ls9929Data.BlueJumpTwo = val2;
                _ls9929Data.BlueJumpThree = val3;
                _ls9929Data.BlueJumpFour = val4;
                SetError(2, 2, val2, val3, val4, val1);
            }

            int GammaStartValue;
            int GammaShift;
            // Takes the library's default gamma start and step into the model only; the library is
            // not sent these defaults.
            GetDefaultGammaPara(&GammaStartValue, &GammaShift);
            _ls9929Data.GammaStartValue = GammaStartValue;
            _ls9929Data.GammaShift = GammaShift;

            int GammaMaxValue;
            GetGammaMax6619(&GammaMaxValue);
            _ls9929Data.GammaMaxValue = GammaMaxValue;

            // Overwrites the default step just stored with the library's current step, so
            // GammaShift ends at GetGammaStep6619's value.
            GetGammaStep6619(&GammaMaxValue);
            _ls9929Data.GammaShift = GammaMaxValue;

            int ContrastValue;
            GetContrastness6619(&ContrastValue);
            _ls9929Data.ContrastValue = ContrastValue;

            double valT0, valT1, valT2, valT3;
            GetError(0, &valT0, &valT1, &valT2, &valT3);
            _ls9929Data.RedJumpOne = valT3;
            _ls9929Data.RedJumpTwo = valT0;
            _ls9929Data.RedJumpThree = valT1;
            _ls9929Data.RedJumpFour = valT2;
            GetError(1, &valT0, &valT1, &valT2, &valT3);
            _ls9929Data.GreenJumpOne = valT3;
            _ls9929Data.GreenJumpTwo = valT0;
            _ls9929Data.GreenJumpThree = valT1;
            _ls9929Data.GreenJumpFour = valT2;
            GetError(2, &valT0, &valT1, &valT2, &valT3);
            _ls9929Data.BlueJumpOne = valT3;
            _ls9929Data.BlueJumpTwo = valT0;
            _ls9929Data.BlueJumpThree = valT1;
            _ls9929Data.BlueJumpFour = valT2;
            
            
            // Rebuilds the gamma file with the same brightness-scaled maximum as UpdateParamaters.
            GetGamaTable(_ls9929Data.GammaValue,_ls9929Data.GammaStartValue, _ls9929Data.GammaShift, (int)(_ls9929Data.GammaMaxValue * _ls9929Data.MaxBrightness / 100f));
        }

        /// <summary>
        /// Stores and sends delta-K directly. Several other Update* methods overwrite
        /// CompensateValue by reading it back from the library.
        /// </summary>
        public int UpdateConpensate(double val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.CompensateValue = val;
            return SetDeltaK(val);
        }

        /// <summary>
        /// Stores the library's default delta-K in the model but does not send it with SetDeltaK.
        /// Returns 0 when there is no model.
        /// </summary>
        public double GetDefaultConpensate()
        {
            double retNumVal = 0;
            if (_ls9929Data == null)
            {
                return retNumVal;
            }
            GetDefaultDeltaK9929(&retNumVal);
            _ls9929Data.CompensateValue = retNumVal;
            return retNumVal;
        }

        /// <summary>
        /// Sends the colour order but does not store RGBSQ. It re-reads the start colours and start
        /// scans, which the code refreshes after a sequence change.
        /// </summary>
        public int UpdataSetRGBSeq9929(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            int retVal=SetRGBSeq9929((RGBSEQ)val);
            int nRed, nGreen, nBlue,nThree;
            GetStartColor(&nRed, &nGreen, &nBlue, &nThree);
            _ls9929Data.StartColorOne = nRed;
            _ls9929Data.StartColorTwo = nGreen;
            _ls9929Data.StartColorThree = nBlue;
            _ls9929Data.StartColorFour =nThree;
            GetStartScan(&nRed, &nGreen, &nBlue, &nThree);
            _ls9929Data.StartScanOne = nRed;
            _ls9929Data.StartScanTwo = nGreen;
            _ls9929Data.StartScanThree = nBlue;
            _ls9929Data.StartScanFour = nThree;            
            return retVal;
        }

        /// <summary>
        /// After the minimum pulse changes, delta-K and the 3D value and maximum are re-read from
        /// the library. Returns SetMinPulse's status.
        /// </summary>
        public int UpdateMinPlus(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.MinWidth = val;
            int nVal= SetMinPulse(val);
           
            double retVal = 0;
            GetDeltaK(&retVal);
            _ls9929Data.CompensateValue = retVal;


            Int32 value3D = 0;
            Int32 value3DMax = 0;
            Get3DPara(&value3D, &value3DMax);
            _ls9929Data.Value3D = value3D;
            _ls9929Data.Value3DMax = value3DMax;
            
            return  nVal;
        }
        /// <summary>
        /// Returns 1 whatever SetOEHiLevel reports. Only the row clock phase is re-read afterwards.
        /// </summary>
        public int UpdateOEHiLevel(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.OEHiLevel = val;
            SetOEHiLevel(val);
            Int32 nTemp = 0;
            
            GetRowPhase(&nTemp);
            _ls9929Data.LineClockPhase = nTemp;
            return 1;
        }
        /// <summary>
        /// Returns 1 whatever SetOELoLevel reports. Of the values read afterwards, only the row
        /// clock phase is stored.
        /// </summary>
        public int UpdateOELoLevel(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.OELoLevel = val;
             SetOELoLevel(val);
            double retVal0, retVal1, retVal2, retVal3;
            GetError(0, &retVal0, &retVal1, &retVal2, &retVal3);
            GetError(1, &retVal0, &retVal1, &retVal2, &retVal3);
            GetError(2, &retVal0, &retVal1, &retVal2, &retVal3);
            Int32 nTemp = 0;
            GetRowPhase(&nTemp);
            _ls9929Data.LineClockPhase = nTemp;
            return 1;
        }
        /// <summary>
        /// Stores and sends the clock phase. GetDefaultClock gives the library's default for
        /// comparison.
        /// </summary>
        public int UpdateClockPhase(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.ClockPhase = val;
            return SetClockPhase6619(val);
        }
        /// <summary>
        /// Same read-back pattern as UpdateMinPlus: delta-K and the 3D value and maximum are
        /// refreshed after the setter.
        /// </summary>
        public int UpdateShadowZone(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.ShadowZone = val;
            int nVal= SetColBankingWaitingTime(val);
            double retVal = 0;
            GetDeltaK(&retVal);
            _ls9929Data.CompensateValue = retVal;

            Int32 value3D = 0;
            Int32 value3DMax = 0;
            Get3DPara(&value3D, &value3DMax);
            _ls9929Data.Value3D = value3D;
            _ls9929Data.Value3DMax = value3DMax;

            return nVal;
        }

        /// <summary>
        /// Stores the three values in the ShadowZeroVal fields and sends them in one call.
        /// </summary>
        public int UpDateShadowZoneVal(int val0, int val1, int val2)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.ShadowZeroVal0 = val0;
            _ls9929Data.ShadowZeroVal1 = val1;
            _ls9929Data.ShadowZeroVal2 = val2;
            return Set9930SetValue(val0, val1, val2);
        }

        public int UpdateRowShadow(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.RowShadow = val;
            return SetRowDownTime(val);
        }
        public int UpdateLineCharge(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.LineCharge = val;
            return SetColBankingTime(val);
        }
        /// <summary>
        /// Same read-back pattern as UpdateMinPlus, applied after SetColReleaseTime.
        /// </summary>
        public int UpdateShadowThree(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.ShadowThree = val;
            int nVal= SetColReleaseTime(val);
            double retVal = 0;
            GetDeltaK(&retVal);
            _ls9929Data.CompensateValue = retVal;

            Int32 value3D = 0;
            Int32 value3DMax = 0;
            Get3DPara(&value3D, &value3DMax);
            _ls9929Data.Value3D = value3D;
            _ls9929Data.Value3DMax = value3DMax;

            return nVal;
        }
        /// <summary>
        /// Same read-back pattern as UpdateMinPlus, applied after SetErrorBegin9929.
        /// </summary>
        public int UpdateErrorBegin(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.ErrorBegin = val;
            int nVal= SetErrorBegin9929(val);
            double retval = 0;
            GetDeltaK(&retval);
            _ls9929Data.CompensateValue = retval;

            Int32 value3D = 0;
            Int32 value3DMax = 0;
            Get3DPara(&value3D, &value3DMax);
            _ls9929Data.Value3D = value3D;
            _ls9929Data.Value3DMax = value3DMax;
            return nVal;
        }

        /// <summary>
        /// Stores and sends per-channel first-line values in red, green, blue order.
        /// </summary>
        public int UpdateFirstLine(int valR, int valG, int valB)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.FirstLineRed = valR;
            _ls9929Data.FirstLineGreen = valG;
            _ls9929Data.FirstLineBlue = valB;

            return SetFirstLine9929(valR, valG, valB);
        }

        public int UpdateCurrent(int valR, int valG, int valB)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.CurrentRed = valR;
            _ls9929Data.CurrentGreen = valG;
            _ls9929Data.CurrentBlue = valB;

            return SetCurrent6619(valR, valG, valB);
        }

        /// <summary>
        /// Refreshes the clock and refresh lists afterwards, like the clock updaters.
        /// </summary>
        public int UpdateHighFrequenceStatus(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.HighFrequenceStatus = val;
            int retVal= SetHighFrequenceStatus(val);
            GetRefreshData();
            return retVal;
        }

        /// <summary>
        /// Returns the library's default row phase without storing it; 0 when there is no model.
        /// </summary>
        public int GetRowDefaultClock()
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            int val;
            GetDefaultRowPhase9929(&val);
            return val;
        }
         

        /// <summary>
        /// Stores and sends the int that CustomTransform.DecodeTypeToLSDecodeType returns for the
        /// decode type.
        /// </summary>
        public int Update9739Mode(DecodeType DecodeType)
        {
            int val = 0;
            if (_ls9929Data == null)
            {
                return 0;
            }
            val=CustomTransform.DecodeTypeToLSDecodeType(DecodeType);
            _ls9929Data.Mode9739 = val;
            return Set9739Mode(val);
        }

        /// <summary>
        /// Stored and sent as 1 or 0.
        /// </summary>
        public int UpdatePassThrough(bool val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            int nVal = 0;
            if (val)
            {
                nVal = 1;
            }
            _ls9929Data.PassThroughMode = nVal;
            return Set16to16Mode(nVal);
        }

        /// <summary>
        /// Stores ROScale unrounded, then re-reads delta-K and the 3D value and maximum, as
        /// UpdateMinPlus does.
        /// </summary>
        public int UpdateFixvalueAndROScale(int fixVal,double roscale)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.FixValue = fixVal;
            _ls9929Data.ROScale = roscale;

            int nVal = SetFixValue(fixVal, roscale);
            double retVal = 0;
            GetDeltaK(&retVal);
            _ls9929Data.CompensateValue = retVal;

            Int32 value3D = 0;
            Int32 value3DMax = 0;
            Get3DPara(&value3D, &value3DMax);
            _ls9929Data.Value3D = value3D;
            _ls9929Data.Value3DMax = value3DMax;

            return nVal;
        }

        /// <summary>
        /// Each of the following triple updaters stores its three values in the matching model
        /// fields and returns the library status.
        /// </summary>
        public int UpdateColEliminateUpPoint(int valOne, int valTwo, int valThree)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.ColEliminateUpPointOne = valOne;
            _ls9929Data.ColEliminateUpPointTwo = valTwo;
            _ls9929Data.ColEliminateUpPointThree = valThree;
            return SetMCup(valOne, valTwo, valThree);
        }

        public int UpdateColUpVoltage(int valOne, int valTwo, int valThree)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.ColUpVoltageOne = valOne;
            _ls9929Data.ColUpVoltageTwo = valTwo;
            _ls9929Data.ColUpVoltageThree = valThree;
            return SetBlSel(valOne, valTwo, valThree);
        }

        public int UpdateCurrentThresholdVoltate(int valOne, int valTwo, int valThree)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.CurrentThresholdVoltateOne = valOne;
            _ls9929Data.CurrentThresholdVoltateTwo = valTwo;
            _ls9929Data.CurrentThresholdVoltateThree = valThree;
            return SetSelVds(valOne, valTwo, valThree);
        }

        public int UpdateColUpDrive(int valOne, int valTwo, int valThree)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.ColUpDriveOne = valOne;
            _ls9929Data.ColUpDriveTwo = valTwo;
            _ls9929Data.ColUpDriveThree = valThree;
            return SetIges(valOne, valTwo, valThree);
        }

        public int UpdateModePinControl(int valOne, int valTwo, int valThree)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.ModePinControlOne = valOne;
            _ls9929Data.ModePinControlTwo = valTwo;
            _ls9929Data.ModePinControlThree = valThree;
            return SetMPad(valOne, valTwo, valThree);
        }

        public int UpdateRowEliminateMode(int valOne, int valTwo, int valThree)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.RowEliminateModeOne = valOne;
            _ls9929Data.RowEliminateModeTwo = valTwo;
            _ls9929Data.RowEliminateModeThree = valThree;
            return SetRowBankingMode(valOne, valTwo, valThree);
        }      

        public int UpdateRowDownVoltagePoint(int valOne, int valTwo, int valThree)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.RowDownVoltagePointOne = valOne;
            _ls9929Data.RowDownVoltagePointTwo = valTwo;
            _ls9929Data.RowDownVoltagePointThree = valThree;
            return SetRowPullVoltage(valOne, valTwo, valThree);
        }

        public int UpdateRowDownVoltageClampPoint(int valOne, int valTwo, int valThree)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.RowDownVoltageClampPointOne = valOne;
            _ls9929Data.RowDownVoltageClampPointTwo = valTwo;
            _ls9929Data.RowDownVoltageClampPointThree = valThree;
            return SetRowPullVoltageCut(valOne, valTwo, valThree);
        }

        /// <summary>
        /// Four-slot counterpart of the triple updaters. UpdataSetRGBSeq9929 may later overwrite
        /// these values from the library.
        /// </summary>
        public int UpdateStartColor(int valOne, int valTwo, int valThree, int valFour)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.StartColorOne = valOne;
            _ls9929Data.StartColorTwo = valTwo;
            _ls9929Data.StartColorThree = valThree;
            _ls9929Data.StartColorFour = valFour;
            return SetStartColor(valOne, valTwo, valThree, valFour);
        }
        /// <summary>
        /// UpdateParamaters reads start-scan back from the library before sending it, so these
        /// model values matter only until the next full push.
        /// </summary>
        public int UpdateStartScan(int valOne, int valTwo, int valThree, int valFour)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.StartScanOne = valOne;
            _ls9929Data.StartScanTwo = valTwo;
            _ls9929Data.StartScanThree = valThree;
            _ls9929Data.StartScanFour = valFour;
            return SetStartScan(valOne, valTwo, valThree, valFour);
        }
        /// <summary>
        /// The argument is an index into the 7-entry DutyRationList, not a ratio.
        /// </summary>
        public int UpdateDutyRation(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.DutyRation = val;

            return SetDutyRation(val);
        }
        public int UpdateRowMergeMode(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.RowMergeMode = val;
            return SetRowMode(val);
        }
        /// <summary>
        /// A non-empty string is stored together with the index before sending. An empty or null
        /// string sends only the index and leaves BankPresetStr and BankPreset unchanged. Always
        /// returns 0.
        /// </summary>
        public int UpdateBankPreset(string bankStr,int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            int nVal = 0;
            if (bankStr!=null && bankStr!="")
            {
                _ls9929Data.BankPresetStr = bankStr;
                _ls9929Data.BankPreset = val;
                byte[] buffer = System.Text.Encoding.GetEncoding("gb2312").GetBytes(_ls9929Data.BankPresetStr);
                Char[] chars = System.Text.Encoding.Default.GetChars(buffer);
                SetPreSet9929(chars, val);
            }
            else
            {
                SetPreSet9929(null, val);                
            }
            return nVal;
        }
        /// <summary>
        /// After the row bank voltage changes, the row pull voltage and pull-voltage cut triples
        /// are re-read, since the model takes them from the library.
        /// </summary>
        public int UpdateRowBankVoltage(int valaR, int valaG, int valaB)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.RowBankVoltageRed = valaR;
            _ls9929Data.RowBankVoltageGreen = valaG;
            _ls9929Data.RowBankVoltageBlue = valaB;
            int nVal=SetRowBankVoltage(valaR, valaG, valaB);
            Int32 valOne, valTwo, valThree;
            GetRowPullVoltage(&valOne, &valTwo, &valThree);
            _ls9929Data.RowDownVoltagePointOne = valOne;
            _ls9929Data.RowDownVoltagePointTwo = valTwo;
            _ls9929Data.RowDownVoltagePointThree = valThree;
            GetRowPullVoltageCut(&valOne, &valTwo, &valThree);
            _ls9929Data.RowDownVoltageClampPointOne = valOne;
            _ls9929Data.RowDownVoltageClampPointTwo = valTwo;
            _ls9929Data.RowDownVoltageClampPointThree = valThree;
            return nVal;
        }

        public int UpdateDataPhase(int rval, int gval, int bval)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.RDataPhase = rval;
            _ls9929Data.GDataPhase = gval;
            _ls9929Data.BDataPhase = bval;
            return SetDataPhase(rval, gval, bval);
        }

        /// <summary>
        /// Stores and sends the mode index. ModeList labels come from FunGetModleList in the same
        /// order.
        /// </summary>
        public int UpdateModeValue(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.ModeValue = val;
            return SetModeIndex(val);
        }

        /// <summary>
        /// Stored as a bool and sent as 1 or 0.
        /// </summary>
        public int UpdateIsLineShadowOK(bool val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.IsLineShadowOK = val;
            int nVal = 0;
            if (val)
            {
                nVal = 1;
            }
            return SetLevelEnable(nVal);
        }

        public int UpdateBackMode(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.BackMode = val;
            return SetBackMode(val);
        }

        public int UpdateLineClockPhase(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.LineClockPhase = val;

            return SetRowPhase(val);
        }

        public int UpdateRowJiangPing(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.RowJiangPing = val;

            return SetRowJiangPing(val);
        }

        /// <summary>
        /// The argument is an index into the 7-entry LineDutyCycleList.
        /// </summary>
        public int UpdateLineDutyRation(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.LineDutyCycle = val;
            return SetRowDutyRation(val);
        }

        public int UpdateRowOEDelay(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.LineOutPutDalay = val;
            return SetRowOEDelay(val);
        }

        /// <summary>
        /// Stores and sends the total line count.
        /// </summary>
        public int UpdateTotalLine(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.TotalNumber = val;
            return SetTotalLine(val);
        }

        /// <summary>
        /// Re-reads only delta-K afterwards. Value3DMax is left as last read.
        /// </summary>
        public int UpDate3DParam(Int32 nValue3D)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.Value3D = nValue3D;
            int nVal= Set3DPara(nValue3D);
            double retval = 0;
            GetDeltaK(&retval);
            _ls9929Data.CompensateValue = retval;
            return nVal;
        }

        /// <summary>
        /// After the column blanking status changes, line charge, the MCup triple and the column-up
        /// voltage triple are re-read from the library.
        /// </summary>
        public int UpdateIsRowSwitch(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.SelectRowSwitch = val;            
            int nVal= SetColBlankingStatus6619(_ls9929Data.SelectRowSwitch);
            int value;
            GetColBankingTime(&value);
            _ls9929Data.LineCharge = value;

            int valOne, valTwo, valThree;
            GetMCup(&valOne, &valTwo, &valThree);
            _ls9929Data.ColEliminateUpPointOne = valOne;
            _ls9929Data.ColEliminateUpPointTwo = valTwo;
            _ls9929Data.ColEliminateUpPointThree = valThree;

            GetBlSel(&valOne, &valTwo, &valThree);
            _ls9929Data.ColUpVoltageOne = valOne;
            _ls9929Data.ColUpVoltageTwo = valTwo;
            _ls9929Data.ColUpVoltageThree = valThree;
            return nVal;
        }

        public int Update32Port(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            _ls9929Data.Select32Port = val;
            return Set32Port(_ls9929Data.Select32Port);
        }
        /// <summary>
        /// Sends the phase without storing it, because the model has no field for it in the shown
        /// code.
        /// </summary>
        public int UpdateNovaPortPhase(int val)
        {
            if (_ls9929Data == null)
            {
                return 0;
            }
            return SetNovaPortPhase(val);
        }

        /// <summary>
        /// Builds a 256-entry gamma table in the library, packs it into 512 little-endian bytes,
        /// copies them into the model's GameTable (which must hold at least 512 bytes) and
        /// overwrites sc6618.gamdat in the config folder. An exponent outside 1.0 to 4.0 is
        /// replaced by the float 2.8, which widens to about 2.7999999523.
        /// </summary>
        public void GetGamaTable(double gamaValue,int minGama, int step, int maxGama)
        {
            int[] gammaArray = new int[256];
            if (gamaValue < 1.0 || gamaValue > 4.0)
            {
                gamaValue = 2.8f;
            }
            byte[] gammaByte;
            fixed (int* p=&gammaArray[0])
            {
                int retVal =CreateGammaTable6619(gamaValue, minGama, step, maxGama, 0, p);
            }
            gammaByte = new byte[512];
            // Packs each 16-bit entry low byte first.
            gammaByte= GetGammaTable9929(gammaArray);
            Array.Copy(gammaByte, _ls9929Data.GameTable, gammaByte.Length);            
            WriteGammaTable(SyveTra.GigabitSystem.Common.ConstValue.CONFIG_FOLDER + "sc6618.gamdat", _ls9929Data.GameTable, true);
        }

        /// <summary>
        /// With createNew true it creates any missing directory and truncates the file; otherwise
        /// it appends. Any exception is caught and the stream closed, so the caller gets no signal
        /// that the write failed.
        /// </summary>
        public static void WriteGammaTable(string fileName, byte[] gammaArray, bool createNew)
        {
            FileStream fs = null;
            try
            {
                if (createNew)
                {
                    if (!Directory.Exists(System.IO.Path.GetDirectoryName(fileName)))
                    {
                        Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fileName));
                    }

                    fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                }
                else
                {
                    fs = new FileStream(fileName, FileMode.Append, FileAccess.Write, FileShare.None);
                }
                fs.Write(gammaArray, 0, gammaArray.Length);
                fs.Close();
                fs.Dispose();
            }
            catch (Exception)
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }
        /// <summary>
        /// Output is twice the input length, with each int's low byte then next byte. 0x0123
        /// becomes 0x23, 0x01, and bits above 16 are dropped. The loop advances i twice per j.
        /// </summary>
        public static byte[] GetGammaTable9929(int[] gammaArray)
        {
            byte[] gammaByte = new byte[gammaArray.Length * 2];
            for (int i = 0, j = 0; j < gammaArray.Length; i++, j++)
            {
                gammaByte[i] = (byte)(gammaArray[j]);
                i++;
                gammaByte[i] = (byte)(gammaArray[j] >> 8);
            }
            return gammaByte;
        }

        /// <summary>
        /// Sends 1 or 0, then replaces CompensateValue with the library's default delta-K. It does
        /// not store IsSimplyfy and requires a non-null model.
        /// </summary>
        public void SetJianMode(bool isStreamline)
        {
            int nVal = 0;
            if (isStreamline)
            {
                nVal = 1;
            }
            else
            {
                nVal = 0;
            }
            int retVal = SetJianMode(nVal);
            double db = 0;
            GetDefaultDeltaK9929(&db);
            _ls9929Data.CompensateValue = db;
        }
        /// <summary>
        /// Sends 1 or 0 only. IsNewPcbVersion in the model is not updated here.
        /// </summary>
        public void SetNewPcbVersion(bool isNewPcbVerssion)
        {
            int nVal=0;
            if (isNewPcbVerssion)
            {
                nVal = 1;
            }
            else
            {
                nVal = 0;
            }
            int val = SetPCBVersion(nVal);
        }

        /// <summary>
        /// Fetches the full parameter buffer, slices nPara[tempCount] bytes starting at index, and
        /// writes them as 32-bit hex words, one "XXXXXXXX," line each. Bytes 78 56 34 12 build
        /// "12345678". The returned array holds the slice's bytes in their original order. Trailing
        /// bytes past the last full group of four are neither written nor copied and stay 0.
        /// </summary>
        private byte[] GetDataFrom9929IC(int[] nPara,int nTotalByte,int tempCount,int index,string filePath)
        {
            byte[] pTemp = new byte[nPara[tempCount]];
            byte[] pBufferFirst = new byte[nTotalByte];
            fixed (byte* p=&pBufferFirst[0])
            {
                GetGenParamToBuf6619(p, nTotalByte);
            }
            // FileMode.Create truncates any existing file, so each call fully replaces its block
            // file.
            FileStream fsFirst = new FileStream(filePath, FileMode.Create);
            StreamWriter swFirst = new StreamWriter(fsFirst);
            string s = "";
            int l = 0;
            for (int i = 0; i < nPara[tempCount]; i++)
            {
                // Prepending makes the last byte of each group appear first, so the line reads as
                // a little-endian word shown most significant byte first.
                s = pBufferFirst[i + index].ToString("X2") + s;
                if ((i + 1) % 4 == 0)
                {
                    if (4 * l + 3 < pTemp.Length)
                    {
                        // Substring(6, 2) holds the group's first byte, so pTemp gets the bytes
                        // back in buffer order.
                        pTemp[4 * l + 0] = System.Convert.ToByte(int.Parse(s.Substring(6, 2), System.Globalization.NumberStyles.HexNumber));
                        pTemp[4 * l + 1] = System.Convert.ToByte(int.Parse(s.Substring(4, 2), System.Globalization.NumberStyles.HexNumber));
                        pTemp[4 * l + 2] = System.Convert.ToByte(int.Parse(s.Substring(2, 2), System.Globalization.NumberStyles.HexNumber));
                        pTemp[4 * l + 3] = System.Convert.ToByte(int.Parse(s.Substring(0, 2), System.Globalization.NumberStyles.HexNumber));
                    }
                    l++;
                    s += ",\r\n";
                    swFirst.Write(s);
                    s = "";
                }
            }
            swFirst.Close();
            fsFirst.Close();
            return pTemp;
        }

        /// <summary>
        /// Like GetGamaTable's exponent clamp, but with a caller-chosen zero count and no file
        /// output. Each entry is multiplied by CreateGammaTable6619's return, so a 0 return zeroes
        /// the table and a 1 leaves it unchanged.
        /// </summary>
        public int[] GetNewGammaTable(double dGammaPara, int nStart, int nStep, int nMaxVal, int nZeroNum)
        {
            int[] gammaArray = new int[256];
            if (dGammaPara < 1.0 || dGammaPara > 4.0)
            {
                dGammaPara = 2.8f;
            }
            fixed (int* p=&gammaArray[0])
            {
                int retVal= CreateGammaTable6619(dGammaPara, nStart, nStep, nMaxVal, nZeroNum, p);
                for (int i = 0; i < gammaArray.Length; i++)
                {
                    gammaArray[i] = gammaArray[i] * retVal;
                }
            }
            return gammaArray;
        }

        /// <summary>
        /// Maps decode types to numbers 0 to 14. NovaDecode9737Normal and NovaDecode9737Anode32
        /// both map to 9, and any unlisted type gives 0, the same as Nova5237A.
        /// </summary>
        private int GetDecodeType9929(DecodeType decodeTyoe)
        {
            int retVal = 0;
            switch (decodeTyoe)
            {
                case DecodeType.Nova5237A:
                    retVal = 0;
                    break;
                case  DecodeType.NovaDecode9733Anode:
                    retVal = 1;
                    break;
                case DecodeType.NovaDecode9733Cathode:
                    retVal = 2;
                    break;
                case DecodeType.NovaDecode9735Cathode:
                    retVal = 3;
                    break;
                case DecodeType.Nova5237:
                    retVal = 4;
                    break;
                case DecodeType.Nova5733:
                    retVal = 5;
                    break;
                case DecodeType.Nova973xCommonCathode:
                    retVal = 6;
                    break;
                case DecodeType.Nova973xNormalCathode:
                    retVal = 7;
                    break;
                case DecodeType.Nova973xCommonCathode256:
                    retVal = 8;
                    break;
                case  DecodeType.NovaDecode9737Normal:                
                case DecodeType.NovaDecode9737Anode32:
                    retVal = 9;
                    break;
                case DecodeType.NovaDecode9735Anode:
                    retVal = 10;
                    break;
                case DecodeType.NovaDecode9735Anode32:
                    retVal = 11;
                    break;
                case DecodeType.Nova573xAnode:
                    retVal = 12;
                    break;
                case DecodeType.Nova573xCommonAnode:
                    retVal = 13;
                    break;
                case DecodeType.PatrolDecodeCathode:
                    retVal = 14;
                    break;
                default:
                    retVal = 0;
                    break;
            }

            return retVal;
        }
        #endregion
    }
}

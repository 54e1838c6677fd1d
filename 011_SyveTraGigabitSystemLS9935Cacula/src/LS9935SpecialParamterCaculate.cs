/*
 * Mirrors the parameters of a native configuration library in an LS9935Data object and keeps the
 * two in step through P/Invoke calls. ReadParamaters starts the library, loads a 4096-byte PM
 * buffer into it from a hex text file or from the cached PmData, and then calls Initailize to read
 * every parameter back into the cache. Each Update method writes one value to both the cache and
 * the library, then re-reads the values that follow from it so the cache keeps showing what the
 * library reports. UpdateParamaters pushes the whole cache back to the library, pulls the
 * generated parameter blocks, writes them out as hex text and binary files, and rebuilds the gamma
 * table. Every method works on the shared _ls9935Data instance, so ReadParamaters must run before
 * the getters and setters return meaningful values.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Windows.Forms;
using System.IO;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.LS9935Caculater
{
    /// <summary>
    /// 处理大卡特殊参数类
    /// </summary>
    public class LS9935SpecialParamterCaculate
    {
        #region "声明变量(Declare 变量 As 类型)"

        //DLL的方法
        [DllImport("configDLL6619.dll", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int iniDLL6619(int chipID);//初始化0号模组的9935

        /// <summary>
        /// Every import below binds to the same native library by entry-point name and returns an
        /// int status. The Update methods pass that status back to their callers; the bulk loaders
        /// ignore it. Pointer parameters are out-values that the library fills, so callers pass the
        /// address of a local or a pinned array.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern int uniniDLL6619(int chipID);//关闭

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GenFile6619(char* filePath);//生成文件

        /// <summary>
        /// LoadTestMode passes an ANSI byte buffer that ends in a zero byte, reinterpreted as
        /// char*. The native side therefore receives a narrow, zero-terminated path even though the
        /// C# signature declares 16-bit chars.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetTestData(char* strFilePath);//装载测试模式的参数

        /// <summary>
        /// ReadParamaters pins a DataLength (4096) byte array and passes that length, either
        /// freshly parsed from a PM text file or taken from the cached PmData.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int loadConfigBuffer6619(byte* lpBuffer, int bufLen);//运用buffer更改参数

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int getConfigBuffer6619(byte* lpBuffer, int bufLen);

        /// <summary>
        /// Called with paramCount 4 and a pinned 4-int array. The library fills the length of each
        /// generated block and the number of blocks it actually produced, and callers add up the
        /// first paraActualCount lengths to size the buffer for GetGenParamToBuf6619.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetGenParamBufLen6619(int paramCount, int* paramLen,  int* paraActualCount);//获取块1-4的长度

        /// <summary>
        /// Receives every generated block end to end in one buffer. GetDataFrom9935IC slices one
        /// block out of it using an offset equal to the sum of the earlier block lengths.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetGenParamToBuf6619(byte* lpBuffer, int bufLen);//获取BIN内容


        /// <summary>
        /// Used by UpdateFieldFrequency and UpdateParamaters. After either call, GetRefreshData or
        /// the block export re-reads the lists that depend on the field frequency.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetFieldFrequence6619(int val);//设置刷新率

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetFieldFrequence6619(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetSystemClock6619(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetSystemClock6619(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetShiftClock6619(double* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetFrequenceDivsion(double* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetShiftClock6619(double val);

        /// <summary>
        /// The caller supplies a 100-double pinned buffer, and retNum reports how many entries were
        /// written. The copy loops in this class read exactly retNum entries, so that count has to
        /// stay within the buffer size.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetShiftClockList6619(double* val, int* retNum);

        /// <summary>
        /// Returns the available maximum refresh rates, the library's default choice, and the list
        /// length, using the same 100-element buffer pattern as the shift-clock list.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetRefreshRateList6619(int* pRefreshRateList, int* nDefaultVal, int* nNum);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetRefreshRate6619(int nRefreshRate);

        /// <summary>
        /// Same list/default/count contract as the refresh-rate list. UpdateMaxRefresh and
        /// UpdateHighNumber write the returned default straight back through SetStartRefreshRate.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetStartRefreshRateList(int* pStartRefreshRate, int* nDefaultVal, int* nNum);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetStartRefreshRate(int nStartRefreshRate);

        /// <summary>
        /// Same list/default/count contract. UpdateMaxRefresh writes the default back through
        /// SetHighBitsNum before it queries the start refresh list.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetHighBitsNumList(int* pHighBitsNum, int* nDefaultVal, int* nNum);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetHighBitsNum(int nHighBitsNum);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetBrightUtilization6619(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetShiftLen6619(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetShiftLen6619(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetScanNum6619(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetModuleWH6619(int w, int h);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetScanNum6619(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetGammaStart6619(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetGammaStart6619(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetGammaMax6619(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetGammaStep6619(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetGammaStep6619(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetContrastness6619(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetBrightBF(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetBrightBF(int* val);

        /// <summary>
        /// RGBSEQ is declared with an int base, so the enum crosses the boundary as a plain 32-bit
        /// value. UpdataSetRGBSeq9935 casts any int to it without a range check.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetRGBSeq9929(RGBSEQ rgbSeq);

        /// <summary>
        /// Writes the sequence into a local enum variable. Initailize stores it in RGBSQ as an int.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetRGBSeq9929(RGBSEQ* rgbSeq);

        /// <summary>
        /// mode selects the kind of write: UpdateSetError and UpdateParamaters pass 0, 1 or 2 equal
        /// to the colour index, and FixedJump passes 3. val0..val3 carry JumpTwo, CompsentionOne,
        /// JumpFour and JumpOne, in the same order GetError returns them.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetError(int mode, int rgb, double val0, double val1, double val2, double val3);

        /// <summary>
        /// rgb is the RGBJump index. ReadJumpPoints maps val0 to JumpTwo, val1 to CompsentionOne,
        /// val2 to JumpFour and val3 to JumpOne, so JumpOne comes from the last out-parameter.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetError(int rgb, double* val0, double* val1, double* val2, double* val3);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetDeltaK(double val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetDeltaK(double* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetMinPulse(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetOEHiLevel(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetOELoLevel(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetMinPulse(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetOEHiLevel(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetOELoLevel(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetClockPhase6619(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetClockPhase6619(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetColBankingWaitingTime(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetColBankingWaitingTime(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetRowDownTime(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetRowDownTime(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetColBankingTime(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetColBankingTime(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetColReleaseTime(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetColReleaseTime(int* val);

        /// <summary>
        /// Fills two parallel 100-byte arrays (shift bits and sub frames), the selected index, and
        /// the number of valid pairs. FunGetModleList joins each pair into a label.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetModeList(byte* pShiftBits, byte* pSubFrames, int* sel, int* len);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetModeIndex(int index);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetLevelEnable(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetLevelEnable(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetColBlankingStatus6619(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetColBlankingStatus6619(int* val);

        /// <summary>
        /// GetLS9935Data sizes the destination as bits × sub frames × 2 bytes, using the counts
        /// from GetBitsSubFrameNum. That query has to come first, or the buffer size is unknown.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetParaTable(byte* val);

        /// <summary>
        /// Supplies the bit count, sub-frame count and factor that both the cache and the OE table
        /// size depend on.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetBitsSubFrameNum(int* nBitNum, int* nSubFrameNum, int* nFactor);


        [DllImport("configDLL6619.dll")]
        public unsafe static extern int Get32Port(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int Set32Port(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetNovaPortPhase(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetFirstLine9929(int valR, int valG, int valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetFirstLine9929(int* valR, int* valG, int* valB);


        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetCurrent6619(int valR, int valG, int valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetCurrent6619(int* valR, int* valG, int* valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetDataPhase(int rval, int gval, int bval);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetDataPhase(int* rval, int* gval, int* bval);

        /// <summary>
        /// UpdateParamaters calls this with 0 before it pushes any other value.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public static extern int SetControlCardID(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetControlCardID(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetHighFrequenceStatus(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetHighFrequenceStatus(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int Set9739Mode(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int Get9739Mode(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetDefaultPhase9929(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetDefaultRowPhase9929(int* val);

        /// <summary>
        /// Initailize and UpdateShiftLength derive PositiveScan as high bits plus cover bits and
        /// NegetiveScan as rest bits. nLoops is read but not stored.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetControlInfor(int* nHightBits, int* nCoverBits, int* nRestBits, int* nLoops);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int Set16to16Mode(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int Get16to16Mode(int* val);

        //修正DC、MTK
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetFixValue(int val, double dR0Scale);

        /// <summary>
        /// Initailize keeps the scale rounded to two decimals. UpdateFixvalueAndROScale reads both
        /// values back into locals only.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetFixValue(int* val, double* dR0Scale);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetMCup(int valR, int valG, int valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetMCup(int* valR, int* valG, int* valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetBlSel(int valR, int valG, int valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetBlSel(int* valR, int* valG, int* valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetSelVds(int valR, int valG, int valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetSelVds(int* valR, int* valG, int* valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetIges(int valR, int valG, int valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetIges(int* valR, int* valG, int* valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetMPad(int valR, int valG, int valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetMPad(int* valR, int* valG, int* valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetRowBankingMode(int valR, int valG, int valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetRowBankingMode(int* valR, int* valG, int* valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetRowPullVoltage(int valR, int valG, int valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetRowPullVoltage(int* valR, int* valG, int* valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetRowPullVoltageCut(int valR, int valG, int valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetRowPullVoltageCut(int* valR, int* valG, int* valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetStartColor(int val0, int val1, int val2, int val3);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetStartColor(int* val0, int* val1, int* val2, int* val3);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetStartScan(int val0, int val1, int val2, int val3);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetStartScan(int* val0, int* val1, int* val2, int* val3);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetDutyRation(int nSel);

        /// <summary>
        /// The caller passes a pinned 7-double buffer for the ratio list. nDefault comes back as
        /// the selection that Initailize immediately writes back through SetDutyRation.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetDutyRation(double* valList, int* nDefault);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetRowMode(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetRowMode(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetRowBankVoltage(int valR, int valG, int valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetRowBankVoltage(int* valR, int* valG, int* valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetBackMode(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetBackMode(int* val);

        /// <summary>
        /// The char array is marshalled as a string. Callers pass null when no preset text is set,
        /// together with the preset index.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetPreSet9929(char[] pSel, int nIndex);

        /// <summary>
        /// Writes '$'-separated preset names into the buffer. FunGetBankPreset treats *val as the
        /// number of valid bytes, not chars, when it decodes them.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetPreSetList9929(char* pBuffer, int nBufferLen, int* val);

        /// <summary>
        /// Returns the index of the current bank preset. FunGetBankPreset stores it in BankPreset.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetPreSet9929(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetRowDutyRation(int nSel);

        /// <summary>
        /// Same 7-double list plus default-selection contract as GetDutyRation, used for the row
        /// duty list.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetRowDutyRation(double* valList, int* nDefault);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetRowOEDelay(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetRowOEDelay(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetTotalLine(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetTotalLine(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetRowPhase(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetRowPhase(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetRowJiangPing(int nVal);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetRowJiangPing(int* nVal);

        /// <summary>
        /// Supplies the library's default compensation. GetDefaultConpensate, UpdateMinPlus and
        /// UpDateShadowZoneVal store this default rather than the current value.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetDefaultDeltaK9929(double* val);

        /// <summary>
        /// Supplies the default gamma start and step. GetGammaParam copies both into the cache;
        /// GetGammaDefaultClock hands them back through out-parameters.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetDefaultGammaPara(int* nStart, int* nStep);

        /// <summary>
        /// The caller provides a pinned 256-int buffer for the table. GetGamaTable discards the
        /// returned int, while GetNewGammaTable multiplies every entry by it.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int CreateGammaTable6619(double dGammaPara, int nStart, int nStep, int nMaxVal, int nZeroNum, int* piGamma);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetErrorBegin9929(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetErrorBegin9929(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int Get9930SetValue(int* val0, int* val1, int* val2);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int Set9930SetValue(int val0, int val1, int val2);

        [DllImport("configDLL6619.dll")]
        public static extern int SetJianMode(int val);//是否为简约版

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetJianMode(int* val);//取出是否为简约版

        [DllImport("configDLL6619.dll")]
        public static extern int SetPCBVersion(int nVersion);//设置新旧版

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetPCBVersion(int* nVersion);//取出新旧版

        /// <summary>
        /// Returns the current selection and the number of choices. Initailize zeroes both locals
        /// before each of these index queries.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetFlashIndex(int* nCurrentSelIndex, int* TotalSel);//取出爆闪列表

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetFlashIndex(int nSelIndex);//设置爆闪列表

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetLeakageIndex(int* nCurrentSelIndex, int* TotalSel);//取出漏电列表

        [DllImport("configDLL6619.dll")]
        public static extern int SetLeakageIndex(int nSelIndex);//设置漏电列表


        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetGrayIndex(int nSelIndex);//设置灰螺旋列表

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetGrayIndex(int* nCurrentSelIndex, int* TotalSel);//取出灰螺旋列表



        [DllImport("configDLL6619.dll")]
        public unsafe static extern int Set3DPara(int val);

        /// <summary>
        /// Returns the current 3D value and its maximum. Several Update methods re-read both after
        /// changing timing values.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int Get3DPara(int* val, int* maxVal);

        //侦错模式
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetOpenDetection(int valR, int valG, int valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetOpenDetection(int* valR, int* valG, int* valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetLowFirstLine(int valR, int valG, int valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetLowFirstLine(int* valR, int* valG, int* valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetPreCurrent(int valR, int valG, int valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetPreCurrent(int* valR, int* valG, int* valB);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetCustomGammaFlag(int val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetCustomGammaFlag(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetRowReverseFlag(int* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetGammaPara(double val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetGammaPara(double* val);

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetSunPara(int nSwitch, double dPara);//阳光屏参数

        /// <summary>
        /// Initailize treats any nSwitch greater than zero as enabled.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetSunPara(int* nSwitch, double* dPara);

        /// <summary>
        /// The second argument is an out-value. The three-argument ReadParamaters passes the
        /// address of a local and does not read it afterwards.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetIPVersion(int val, int* isOld);//设置IP版本 6619 6634

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetIPVersion(int* val);//获取IP版本 6619 6634

        [DllImport("configDLL6619.dll")]
        public unsafe static extern int GetLowPower(int* val);

        /// <summary>
        /// Receives 0 or 1 from Convert.ToInt32 on a bool in UpdateLowPower.
        /// </summary>
        [DllImport("configDLL6619.dll")]
        public unsafe static extern int SetLowPower(int val);

        #endregion

        #region MyRegion

        /// <summary>
        /// Byte size of a PM buffer: 2048 16-bit words parsed from a text file, two bytes each.
        /// PmDataIsValid rejects any buffer shorter than this.
        /// </summary>
        private static int DataLength = 4096;


        /// <summary>
        /// Hex text output for generated block 0. GetDataFrom9935IC rewrites it on every export;
        /// the three Dm paths below receive blocks 1, 2 and 3.
        /// </summary>
        private static string PmPath = Application.StartupPath + @"\CommonData\pm9935.dat";

        /// <summary>
        /// Output for block 1, written at offset nPara[0] of the generated buffer.
        /// </summary>
        private static string DmFirstPath = Application.StartupPath + @"\CommonData\dm09935.txt";

        /// <summary>
        /// Output for block 2. Its bytes are also stored in DmSecondData and written as binary to
        /// Dm2FileData.
        /// </summary>
        private static string DmSecondPath = Application.StartupPath + @"\CommonData\dm19935.txt";

        /// <summary>
        /// Output for block 3, whose offset is the sum of the first three block lengths.
        /// </summary>
        private static string DmThirdPath = Application.StartupPath + @"\CommonData\dm29935.txt";

        /// <summary>
        ///  设置大卡默认的PM参数
        /// </summary>
        private static String FirstPmOutPath = Application.StartupPath + @"\CommonData\pm_9935.dat";

        /// <summary>
        /// PM source read by ReadParamaters for the four 0913 decode types.
        /// </summary>
        private static String Cathode9736PmOutPath = Application.StartupPath + @"\CommonData\pm_9935_973x.dat";

        /// <summary>
        /// Binary copy of the exported PM block, written by UpdateParamaters through
        /// WritePmDataToFile.
        /// </summary>
        private static string PmFileData = Application.StartupPath + @"\CommonData\My_pm.txt";

        /// <summary>
        /// Binary copy of exported block 2, written after the PM copy.
        /// </summary>
        private static string Dm2FileData = Application.StartupPath + @"\CommonData\My_DM2.txt";

        /// <summary>
        /// 设置大卡阴层PM参数
        /// </summary>
        private static String CathodePmOutPath = Application.StartupPath + @"\CommonData\pm_9935_yin.dat";

        /// <summary>
        /// 大卡0913层 阴层9737屏设置PM
        /// </summary>
        private static String Cathode9737PmOutPath = Application.StartupPath + @"\CommonData\pm_9935_9737yin.dat";

        /// <summary>
        /// 大卡传进来未经处理的数据
        /// </summary>
        private LS9935Data _ls9935Data = new LS9935Data();

        /// <summary>
        /// gama值
        /// </summary>
        private float _gamaValue = 2.8f;

        /// <summary>
        /// 红色，绿色，蓝色跳点
        /// </summary>
        public enum RGBJump : int
        {
            /// <summary>
            /// These values double as the rgb argument of GetError, and as the flag values
            /// FixedJump and UpdateSetError use to choose a colour.
            /// </summary>
            red = 0,//红色
            green = 1,//绿色
            blue = 2,////蓝色
        }

        /// <summary>
        /// RGB色排序
        /// </summary>
        public enum RGBSEQ : int
        {
            /// <summary>
            /// R->G->B
            /// </summary>
            RGB = 0,
            /// <summary>
            /// B->G->R
            /// </summary>
            BGR = 1,
            /// <summary>
            /// R->B->G
            /// </summary>
            RBG = 2,
            /// <summary>
            /// G->R->B
            /// </summary>
            GRB = 3,
            /// <summary>
            /// G->B->R
            /// </summary>
            GBR = 4,
            /// <summary>
            /// B->R->G
            /// </summary>
            BRG = 5
        }

        #endregion

        #region "属性值(System.enum 变量/方法 As 类型)"
        /// <summary>
        /// 大卡传进来未经处理的数据
        /// </summary>
        public LS9935Data ls9935Data
        {
            // Hands out the same instance the class mutates, so the UI and this class share state.
            // Setting it to null makes nearly every public method return early without calling the
            // library.
            get { return _ls9935Data; }
            set { _ls9935Data = value; }
        }

        /// <summary>
        /// gama值
        /// </summary>
        public float GamaValue
        {
            get { return _gamaValue; }
            set { _gamaValue = value; }
        }
        #endregion

        /// <summary>
        /// 初始化大卡必要参数
        /// </summary>
        /// <param name="isTrue"></param>
        public unsafe void Initailize(bool isTrue)
        {
            // Pulls every parameter from the library into the cache in one pass. ReadParamaters
            // calls it with isTrue true after loading a PM buffer; isTrue decides whether the
            // three refresh-rate lists and their defaults are reloaded. valGlobal is scratch
            // storage reused by most single-value getters, so each result is copied into the cache
            // before the next call overwrites it.
            int valGlobal;
            GetFieldFrequence6619(&valGlobal);//获取场频

            _ls9935Data.FriedFreuquance = valGlobal;

            //System.Clock
            GetSystemClock6619(&valGlobal);

            _ls9935Data.SystemClock = valGlobal;

            // Fixed 100-element buffer; the list call reports how many of its entries are valid.
            double[] shiftClockValArr = new double[100];
            int shiftClockRetNum;
            //ShiftClock
            fixed (double* pShiftClockVal = &shiftClockValArr[0])
            {
                GetShiftClockList6619(pShiftClockVal, &shiftClockRetNum);
            }

            // The list is cleared only when it already exists and has items. The Add loop that
            // follows relies on the list being non-null.
            if (_ls9935Data.ShiftClockList != null && _ls9935Data.ShiftClockList.Count > 0)
            {
                _ls9935Data.ShiftClockList.Clear();
            }

            // Copies exactly the reported count. With a count of 0 the list ends up empty and the
            // buffer contents are ignored.
            for (int i = 0; i < shiftClockRetNum; i++)
            {
                _ls9935Data.ShiftClockList.Add(shiftClockValArr[i]);
            }

            double fValGlobal;
            GetShiftClock6619(&fValGlobal);

            _ls9935Data.ShiftClock = Convert.ToDouble(fValGlobal);

            GetBrightUtilization6619(&valGlobal);//亮度占比

            _ls9935Data.BrightnessEfficiency = valGlobal;

            //刷新率
            if (isTrue)
            {
                //最高刷新率
                if (_ls9935Data.MaxRefreshRateList != null && _ls9935Data.MaxRefreshRateList.Count > 0)
                {
                    _ls9935Data.MaxRefreshRateList.Clear();
                }

                // retNum and defaultVal are shared by the three list queries below. Each query
                // overwrites both, so each default is stored right after its own list is copied.
                int retNum, defaultVal;
                int[] maxRateArr = new int[100];
                fixed (int* pMaxRateArr = &maxRateArr[0])
                {
                    GetRefreshRateList6619(pMaxRateArr, &defaultVal, &retNum);
                }

                for (int i = 0; i < retNum; i++)
                {
                    _ls9935Data.MaxRefreshRateList.Add(maxRateArr[i]);
                }

                // The library's default becomes the selected maximum refresh rate in the cache. No
                // set call is made here, unlike UpdateMaxRefresh.
                _ls9935Data.MaxRefreshRate = defaultVal;

                //高位数
                if (_ls9935Data.HighNumberList != null && _ls9935Data.HighNumberList.Count > 0)
                {
                    _ls9935Data.HighNumberList.Clear();
                }

                int[] highListArr = new int[100];
                fixed (int* pHighListArr = &highListArr[0])
                {
                    GetHighBitsNumList(pHighListArr, &defaultVal, &retNum);
                }

                for (int i = 0; i < retNum; i++)
                {
                    _ls9935Data.HighNumberList.Add(highListArr[i]);
                }

                // Stores the default high-bit count as the current selection.
                _ls9935Data.HighNumber = defaultVal;

                //开始刷新率
                if (_ls9935Data.StarRefreshRateList != null && _ls9935Data.StarRefreshRateList.Count > 0)
                {
                    _ls9935Data.StarRefreshRateList.Clear();
                }

                int[] startRateListArr = new int[100];
                fixed (int* pStartRateListArrt = &startRateListArr[0])
                {
                    GetStartRefreshRateList(pStartRateListArrt, &defaultVal, &retNum);
                }

                for (int i = 0; i < retNum; i++)
                {
                    _ls9935Data.StarRefreshRateList.Add(startRateListArr[i]);
                }

                // Stores the default start refresh rate as the current selection.
                _ls9935Data.StarRefreshRate = defaultVal;
            }

            //纠错(定范围是0.9999df~1.15322584df，输入参数范围0~13200会影响Gamma一些参数值，滑动条是中间到最大就固定了。)
            double compensateValue;
            GetDeltaK(&compensateValue);
            _ls9935Data.CompensateValue = compensateValue;

            //GetControlInfor
            int nHightBits, nCoverBits, nRestBits, nLoops;
            // Example: 3 high bits and 2 cover bits give PositiveScan 5, and 4 rest bits give
            // NegetiveScan 4. nRestBits and nCoverBits are reused further down as scratch for the
            // 9930 values.
            GetControlInfor(&nHightBits, &nCoverBits, &nRestBits, &nLoops);

            //扫描卡数设置
            _ls9935Data.PositiveScan = nHightBits + nCoverBits;
            _ls9935Data.NegetiveScan = nRestBits;

            GetShiftLen6619(&valGlobal);//获取移位长度

            _ls9935Data.ShiftLenth = valGlobal;

            GetScanNum6619(&valGlobal);//获取扫描卡数

            _ls9935Data.ScanType = valGlobal;

            GetGammaStart6619(&valGlobal);//获取Gamma起点

            _ls9935Data.GammaStartValue = valGlobal;

            GetGammaMax6619(&valGlobal);//获取Gamma最大值

            _ls9935Data.GammaMaxValue = valGlobal;

            GetGammaStep6619(&valGlobal);//获取Gamma步数

            _ls9935Data.GammaShift = valGlobal;

            GetGammaPara(&fValGlobal);

            // The library returns a double; the cache holds a float, so precision is narrowed
            // here.
            _ls9935Data.GammaValue = (float)fValGlobal;

            GetContrastness6619(&valGlobal);//获取对比度

            _ls9935Data.ContrastValue = valGlobal;

            GetBrightBF(&valGlobal);//获取最大灰度

            _ls9935Data.MaxBrightness = valGlobal;

            RGBSEQ rgbConfigValue;
            // The enum is read straight into an RGBSEQ local and stored as its int value, e.g. GRB
            // becomes 3.
            GetRGBSeq9929(&rgbConfigValue);//获取RGBSEQ

            _ls9935Data.RGBSQ = (int)rgbConfigValue;

            // Loads the four jump and compensation values for each of the three colours in one
            // step.
            ReadJumpPoints();


            GetMinPulse(&valGlobal);//最小脉冲宽度

            _ls9935Data.MinWidth = valGlobal;

            GetOEHiLevel(&valGlobal);//OE高点

            _ls9935Data.OEHiLevel = valGlobal;

            GetOELoLevel(&valGlobal);//OE低点

            _ls9935Data.OELoLevel = valGlobal;

            GetClockPhase6619(&valGlobal);//时钟走向

            _ls9935Data.ClockPhase = valGlobal;

            //消影时间
            int result;

            //列消影
            result = GetColBankingWaitingTime(&valGlobal);

            // The status in result is assigned but not inspected; the waiting time is cached
            // whatever the call returns.
            _ls9935Data.ShadowZone = valGlobal;

            //9930 数值
            result = Get9930SetValue(&valGlobal, &nRestBits, &nCoverBits);

            // The second and third 9930 values arrive in the reused nRestBits and nCoverBits
            // locals, which no longer hold control-info values by now.
            _ls9935Data.ShadowZeroVal0 = valGlobal;
            _ls9935Data.ShadowZeroVal1 = nRestBits;
            _ls9935Data.ShadowZeroVal2 = nCoverBits;

            //行消影
            GetRowDownTime(&valGlobal);

            _ls9935Data.RowShadow = valGlobal;

            //子场前消影
            GetColBankingTime(&valGlobal);

            _ls9935Data.LineCharge = valGlobal;

            //子场后消影
            GetColReleaseTime(&valGlobal);

            _ls9935Data.ShadowThree = valGlobal;


            //GetErrorBegin9929
            GetErrorBegin9929(&valGlobal);
            _ls9935Data.ErrorBegin = valGlobal;


            //判断新旧模组
            GetPCBVersion(&valGlobal);

            // Any non-zero version number maps to true, zero to false.
            _ls9935Data.IsNewPcbVersion = Convert.ToBoolean(valGlobal);

            if (_ls9935Data.ModeList != null && _ls9935Data.ModeList.Count > 0)
            {
                _ls9935Data.ModeList.Clear();
            }

            GetLevelEnable(&valGlobal);

            // Only the exact value 1 counts as enabled. A reported 2 or -1 leaves IsLineShadowOK
            // false.
            if (valGlobal == 1)
            {
                _ls9935Data.IsLineShadowOK = true;
            }
            else
            {
                _ls9935Data.IsLineShadowOK = false;
            }


            GetColBlankingStatus6619(&valGlobal);

            _ls9935Data.SelectRowSwitch = valGlobal;

            Get32Port(&valGlobal);

            _ls9935Data.Select32Port = valGlobal;

            int lineRed, lineGreen, lineBlue;

            GetFirstLine9929(&lineRed, &lineGreen, &lineBlue);//获取初始行

            _ls9935Data.FirstLineRed = lineRed;
            _ls9935Data.FirstLineGreen = lineGreen;
            _ls9935Data.FirstLineBlue = lineBlue;

            GetCurrent6619(&lineRed, &lineGreen, &lineBlue);//获取电流

            _ls9935Data.CurrentRed = lineRed;
            _ls9935Data.CurrentGreen = lineGreen;
            _ls9935Data.CurrentBlue = lineBlue;

            GetHighFrequenceStatus(&valGlobal);//高频启动

            _ls9935Data.HighFrequenceStatus = valGlobal;

            Get9739Mode(&valGlobal);//9737

            _ls9935Data.Mode9739 = valGlobal;

            Get16to16Mode(&valGlobal);

            _ls9935Data.PassThroughMode = valGlobal;

            GetDataPhase(&lineRed, &lineGreen, &lineBlue);

            _ls9935Data.RDataPhase = lineRed;
            _ls9935Data.GDataPhase = lineGreen;
            _ls9935Data.BDataPhase = lineBlue;

            GetFixValue(&valGlobal, &fValGlobal);

            _ls9935Data.FixValue = valGlobal;
            // Rounded to two decimals before caching, e.g. 0.876 becomes 0.88.
            // UpdateFixvalueAndROScale stores the caller's value unrounded.
            _ls9935Data.ROScale = Math.Round(fValGlobal, 2);

            // Four scratch ints shared by the three- and four-value getters below; each group is
            // copied out before the next call reuses them.
            int valOne, valTwo, valThree, valFour;

            GetMCup(&valOne, &valTwo, &valThree);

            _ls9935Data.ColEliminateUpPointOne = valOne;
            _ls9935Data.ColEliminateUpPointTwo = valTwo;
            _ls9935Data.ColEliminateUpPointThree = valThree;

            GetBlSel(&valOne, &valTwo, &valThree);

            _ls9935Data.ColUpVoltageOne = valOne;
            _ls9935Data.ColUpVoltageTwo = valTwo;
            _ls9935Data.ColUpVoltageThree = valThree;

            GetSelVds(&valOne, &valTwo, &valThree);

            _ls9935Data.CurrentThresholdVoltateOne = valOne;
            _ls9935Data.CurrentThresholdVoltateTwo = valTwo;
            _ls9935Data.CurrentThresholdVoltateThree = valThree;

            GetIges(&valOne, &valTwo, &valThree);

            _ls9935Data.ColUpDriveOne = valOne;
            _ls9935Data.ColUpDriveTwo = valTwo;
            _ls9935Data.ColUpDriveThree = valThree;

            GetMPad(&valOne, &valTwo, &valThree);

            _ls9935Data.ModePinControlOne = valOne;
            _ls9935Data.ModePinControlTwo = valTwo;
            _ls9935Data.ModePinControlThree = valThree;

            GetRowBankingMode(&valOne, &valTwo, &valThree);

            _ls9935Data.RowEliminateModeOne = valOne;
            _ls9935Data.RowEliminateModeTwo = valTwo;
            _ls9935Data.RowEliminateModeThree = valThree;

            GetRowPullVoltage(&valOne, &valTwo, &valThree);

            _ls9935Data.RowDownVoltagePointOne = valOne;
            _ls9935Data.RowDownVoltagePointTwo = valTwo;
            _ls9935Data.RowDownVoltagePointThree = valThree;

            GetRowPullVoltageCut(&valOne, &valTwo, &valThree);

            _ls9935Data.RowDownVoltageClampPointOne = valOne;
            _ls9935Data.RowDownVoltageClampPointTwo = valTwo;
            _ls9935Data.RowDownVoltageClampPointThree = valThree;

            GetStartColor(&valOne, &valTwo, &valThree, &valFour);

            _ls9935Data.StartColorOne = valOne;
            _ls9935Data.StartColorTwo = valTwo;
            _ls9935Data.StartColorThree = valThree;
            _ls9935Data.StartColorFour = valFour;

            GetStartScan(&valOne, &valTwo, &valThree, &valFour);

            _ls9935Data.StartScanOne = valOne;
            _ls9935Data.StartScanTwo = valTwo;
            _ls9935Data.StartScanThree = valThree;
            _ls9935Data.StartScanFour = valFour;

            // The ratio list is fixed at 7 entries. The loop below always adds 7 values, whatever
            // the library filled.
            double[] valList = new double[7];
            fixed (double* pValList = &valList[0])
            {
                GetDutyRation(pValList, &valGlobal);
            }

            if (_ls9935Data.DutyRationList != null && _ls9935Data.DutyRationList.Count > 0)
            {
                _ls9935Data.DutyRationList.Clear();
            }

            for (int i = 0; i < 7; i++)
            {
                _ls9935Data.DutyRationList.Add(valList[i]);
            }

            // The default selection is written back to the library and the cache at once, so both
            // agree even if a different ratio was active before.
            SetDutyRation(valGlobal);
            _ls9935Data.DutyRation = valGlobal;

            GetRowMode(&valGlobal);

            _ls9935Data.RowMergeMode = valGlobal;

            // Rebuilds the bank preset names and the current preset index.
            FunGetBankPreset();

            GetBackMode(&valGlobal);

            _ls9935Data.BackMode = valGlobal;

            GetRowPhase(&valGlobal);

            _ls9935Data.LineClockPhase = valGlobal;

            GetRowJiangPing(&valGlobal);

            _ls9935Data.RowJiangPing = valGlobal;

            int isLowPower;
            GetLowPower(&isLowPower);
            // A non-zero flag means low-power mode.
            _ls9935Data.IsLowPower = Convert.ToBoolean(isLowPower);

            if (_ls9935Data.LineDutyCycleList != null && _ls9935Data.LineDutyCycleList.Count > 0)
            {
                _ls9935Data.LineDutyCycleList.Clear();
            }

            // Same fixed 7-entry pattern as the duty ratio list, for the row duty cycle.
            double[] lineDutyCycleArr = new double[7];
            fixed (double* pLineDutyCycleArr = &lineDutyCycleArr[0])
            {
                GetRowDutyRation(pLineDutyCycleArr, &valGlobal);
            }

            for (int i = 0; i < 7; i++)
            {
                _ls9935Data.LineDutyCycleList.Add(lineDutyCycleArr[i]);
            }

            // Like the duty ratio, the row duty default is pushed back immediately so the library
            // and the cache match.
            SetRowDutyRation(valGlobal);
            _ls9935Data.LineDutyCycle = valGlobal;

            GetRowOEDelay(&valGlobal);

            _ls9935Data.LineOutPutDalay = valGlobal;

            GetTotalLine(&valGlobal);

            _ls9935Data.TotalNumber = valGlobal;

            // Reads the bit and sub-frame counts and the OE parameter table into the cache.
            GetLS9935Data();//获取代码部分

            GetJianMode(&valGlobal);

            _ls9935Data.IsSimplyfy = Convert.ToBoolean(valGlobal);

            //增加漏点学习参数
            int nCurIndex, nTotalIndex;

            // Both indices are zeroed before every query, so a call that writes nothing leaves 0
            // in the cache rather than the previous query's values.
            nCurIndex = 0;
            nTotalIndex = 0;
            GetFlashIndex(&nCurIndex, &nTotalIndex);

            _ls9935Data.CurFlashIndex = nCurIndex;
            _ls9935Data.CurFlashTotal = nTotalIndex;

            nCurIndex = 0;
            nTotalIndex = 0;
            GetLeakageIndex(&nCurIndex, &nTotalIndex);

            _ls9935Data.CurLeakageIndex = nCurIndex;
            _ls9935Data.CurLeakageTotal = nTotalIndex;

            nCurIndex = 0;
            nTotalIndex = 0;
            GetGrayIndex(&nCurIndex, &nTotalIndex);

            _ls9935Data.CurGrayIndex = nCurIndex;
            _ls9935Data.CurGrayTotal = nTotalIndex;


            int val3D, val3DMax;
            Get3DPara(&val3D, &val3DMax);

            _ls9935Data.Value3D = val3D;
            _ls9935Data.Value3DMax = val3DMax;

            //侦错模式
            int redSwh, greenSwh, blueSwh;
            GetOpenDetection(&redSwh, &greenSwh, &blueSwh);

            _ls9935Data.RedOpenDetection = redSwh;
            _ls9935Data.GreenOpenDetection = greenSwh;
            _ls9935Data.BlueOpenDetection = blueSwh;

            //灰螺旋
            int redLowValue, greenLowValue, blueLowValue;

            GetLowFirstLine(&redLowValue, &greenLowValue, &blueLowValue);

            _ls9935Data.RedLowGrayFirstLine = redLowValue;
            _ls9935Data.GreenLowGrayFirstLine = greenLowValue;
            _ls9935Data.BlueLowGrayFirstLine = blueLowValue;


            GetPreCurrent(&redLowValue, &greenLowValue, &blueLowValue);

            _ls9935Data.RedPresentGain = redLowValue;
            _ls9935Data.GreenPresentGain = greenLowValue;
            _ls9935Data.BluePresentGain = blueLowValue;

            //阳光屏的参数
            int nSwh = 0;
            double dPara = 0;
            GetSunPara(&nSwh, &dPara);
            // Any positive switch value enables the parameter, e.g. 2 gives true; 0 or a negative
            // value gives false.
            _ls9935Data.PreParamEnable = (nSwh <= 0) ? false : true;
            _ls9935Data.PreParamValue = dPara;
        }

        /// <summary>
        /// 获取Bank预置名称和Bank预置编码
        /// </summary>
        private unsafe void FunGetBankPreset()
        {
            #region 声明变量

            // The buffer has one more char than the 1024 length passed to the library, and
            // nListNum later receives the byte count of the written names.
            int nListNum = 0;
            char[] pBuffer = new char[1025];

            #endregion

            //获取Bank名称
            if (_ls9935Data.BankPresetList == null || _ls9935Data.BankPresetList.Count != 0)
            {
                // Old names are dropped before the list is rebuilt from the library.
                _ls9935Data.BankPresetList.Clear();
            }

            //C#语言和C/C++的兼容 进行指针转换
            fixed (char *pChar=&pBuffer[0])
            {
                // The pinned char buffer is filled with bytes, not UTF-16 chars; the conversion
                // below recovers those raw bytes.
                GetPreSetList9929(pChar, 1024,&nListNum);
            }
            
            // "other" is always the first entry, so the library's presets start at index 1 of the
            // list.
            _ls9935Data.BankPresetList.Add("other");
            //char[]转byte[] 取出文件的内容
            byte[] tempbyte = System.Text.Encoding.Unicode.GetBytes(pBuffer);
            // Encoding.Unicode turns each char back into its two little-endian bytes, which
            // recreates the raw memory the library filled. Only the first nListNum bytes are kept
            // and decoded as UTF-8; Array.Copy throws if nListNum exceeds the 2050 bytes the
            // buffer holds.
            byte[] tempByteTwo = new byte[nListNum];
            Array.Copy(tempbyte, 0, tempByteTwo, 0, nListNum);
            //转化为string
            string tempString = System.Text.Encoding.UTF8.GetString(tempByteTwo);
            //拆分子串
            string[] presetArray = tempString.Split('$');
            // Example: the bytes "ab$cd$" split into "ab", "cd" and "". The empty piece is
            // skipped, giving the list other, ab, cd.
            foreach (string item in presetArray)
            {
                if (item != null && item != "")
                {
                    _ls9935Data.BankPresetList.Add(item);
                }
            }

            //预置的参数
            GetPreSet9929(&nListNum);
            // nListNum is reused here for the index of the active preset.
            _ls9935Data.BankPreset = nListNum;
        }

        /// <summary>
        /// Builds one label per mode from the parallel arrays, e.g. shift bits 8 and sub frames 16
        /// give "8T_16", and stores the library's selected index in ModeValue. It only appends, so
        /// callers clear ModeList first.
        /// </summary>
        private unsafe void FunGetModleList()
        {
            byte[] pShiftBits = new byte[100];
            byte[] pSubFrames = new byte[100];
            int sel;
            int len;

            fixed (byte* pShifBitsPointer = &pShiftBits[0], pSubFramsPointer = &pSubFrames[0])
            {
                GetModeList(pShifBitsPointer, pSubFramsPointer, &sel, &len);
            }

            for (int i = 0; i < len; i++)
            {
                string modValue = pShiftBits[i].ToString() + "T_" + pSubFrames[i].ToString();
                _ls9935Data.ModeList.Add(modValue);
            }

            _ls9935Data.ModeValue = sel;
        }

        /// <summary>
        /// 测试模式
        /// </summary>
        /// <param name="path"></param>
        public unsafe void LoadTestMode(string path)
        {
            // ToCharArray runs before the null check, so a null path throws at once.
            byte[] charArrayGlobal = Encoding.Default.GetBytes(path.ToCharArray().Concat(new char[] { '\0' }).ToArray());

            // The path is encoded before this check, so a null cache only stops the library call
            // and the push that follows.
            if (_ls9935Data == null)
            {
                return;
            }

            // The Concat above adds a trailing zero byte, and Encoding.Default uses the system
            // ANSI code page. The library therefore receives a narrow zero-terminated string
            // through the char* cast.
            fixed (byte* pCharArrayGlobal = &charArrayGlobal[0])
            {
                SetTestData((char*)pCharArrayGlobal);
            }

            // After the test data is loaded, every cached value is pushed back to the library and
            // the parameter blocks and files are regenerated.
            UpdateParamaters(true);
        }

        /// <summary>
        /// 读取参数
        /// </summary>
        /// <param name="isFirstLoad"></param>
        /// <param name="decodeType"></param>
        public unsafe void ReadParamaters(bool isFirstLoad, DecodeType decodeType)
        {
            // The library is started with chip id 8 on every call, before the null check, so it is
            // initialised even when nothing is loaded.
            iniDLL6619(8);
            if (this._ls9935Data == null)
            {
                return;
            }

            // A PM text file is parsed on the first load, or when the cached PmData is missing,
            // shorter than 4096 bytes, or all zero. Otherwise the cached bytes are reloaded as
            // they are.
            if (isFirstLoad || !this.PmDataIsValid(this._ls9935Data.PmData))
            {
                #region 读取文件
                // The decode type picks one of four PM files: the 0913 types use the 973x file,
                // the binary cathode type the yin file, the two 026YSP types the 9737yin file, and
                // every other type the default file. File.OpenText throws if the chosen file is
                // absent.
                StreamReader reader = null;
                //20130515 大卡层数为9736和9735 又分阴模组的PM 参数
                //大卡层数为0913的才读特殊的PM参数 文件有多个,需要判断多种情况
                if (decodeType == DecodeType.DecodeTypeAM0913 || decodeType == DecodeType.DecodeTypeCM0913 ||
                    decodeType == DecodeType.DecodeTypeDoublemoduleA0913 || decodeType == DecodeType.DecodeTypeDoublemoduleC0913)
                {
                    reader = File.OpenText(Cathode9736PmOutPath);
                }
                //大卡阴极8位灰度不同的PM参数文件
                else if (decodeType == DecodeType.DecodeTypeCathodeBinary)
                {
                    reader = File.OpenText(CathodePmOutPath);
                }
                else if (decodeType == DecodeType.Decode8T026YSP || decodeType == DecodeType.Decode4T026YSP)
                {
                    reader = File.OpenText(Cathode9737PmOutPath);
                }
                else
                {
                    reader = File.OpenText(FirstPmOutPath);
                }

                // The whole file is read as one comma-separated list of hex words.
                string ReadStr = reader.ReadToEnd();
                reader.Close();
                ReadStr = ReadStr.Trim();
                // Line breaks are removed so that "1A2B,\r\n3C4D" becomes "1A2B,3C4D" and splits
                // cleanly on commas.
                ReadStr = ReadStr.Replace("\r\n", "");
                string[] strArray = ReadStr.Split(',');
                //给data赋值
                byte[] data = new byte[DataLength];
                int m = 0;
                // 2048 entries each become two bytes, low byte first. For example "1A2B" yields
                // 0x2B then 0x1A, and anything above 16 bits is dropped. A file with fewer than
                // 2048 entries or a non-hex entry throws here.
                for (int n = 0; n < DataLength / 2; n++)
                {
                    data[m] = (byte)Convert.ToInt32(strArray[n], 16);
                    m++;
                    data[m] = (byte)(Convert.ToInt32(strArray[n], 16) >> 8);
                    m++;
                }
                //重新赋值
                _ls9935Data.PmData = new byte[DataLength];
                // The parsed bytes are copied into a fresh cache array, so the buffer handed to
                // the library and the cached PmData are separate arrays.
                Array.Copy(data, _ls9935Data.PmData, data.Length);

                #endregion

                // The parsed buffer is pinned only for the duration of the native load.
                fixed (byte* p = &data[0])
                {
                    loadConfigBuffer6619(p, DataLength);
                }

            }
            else
            {
                // Reload path: the cached bytes, already known to contain at least one non-zero
                // byte, go straight to the library.
                fixed (byte* p = &_ls9935Data.PmData[0])
                {
                    loadConfigBuffer6619(p, DataLength);
                }
            }

            // Whichever path ran, the cache is then refreshed from the library, including the
            // refresh-rate lists.
            Initailize(true);
        }

        /// <summary>
        /// 读取参数
        /// </summary>
        /// <param name="isFirstLoad"></param>
        /// <param name="decodeType"></param>
        /// <param name="chipIP"></param>
        public unsafe void ReadParamaters(bool isFirstLoad, DecodeType decodeType, int chipIP)
        {
            // Same flow as the two-argument overload, with one difference: the IP version is set
            // only on the file-parsing path. Reloading cached PmData leaves the library's IP
            // version as it was.
            iniDLL6619(8);
            if (this._ls9935Data == null)
            {
                return;
            }

            if (isFirstLoad || !this.PmDataIsValid(this._ls9935Data.PmData))
            {
                #region 读取文件
                StreamReader reader = null;
                // val receives the library's second output from SetIPVersion and is not used
                // afterwards.
                int val = 0;

                //IP版本选择
                SetIPVersion(chipIP, &val);

                //20130515 大卡层数为9736和9735 又分阴模组的PM 参数
                //大卡层数为0913的才读特殊的PM参数 文件有多个,需要判断多种情况
                if (decodeType == DecodeType.DecodeTypeAM0913 || decodeType == DecodeType.DecodeTypeCM0913 ||
                    decodeType == DecodeType.DecodeTypeDoublemoduleA0913 || decodeType == DecodeType.DecodeTypeDoublemoduleC0913)
                {
                    // Same file choice as the other overload: the four 0913 types use the 973x PM
                    // file.
                    reader = File.OpenText(Cathode9736PmOutPath);
                }
                //大卡阴极8位灰度不同的PM参数文件
                else if (decodeType == DecodeType.DecodeTypeCathodeBinary)
                {
                    reader = File.OpenText(CathodePmOutPath);
                }
                else if (decodeType == DecodeType.Decode8T026YSP || decodeType == DecodeType.Decode4T026YSP)
                {
                    reader = File.OpenText(Cathode9737PmOutPath);
                }
                else
                {
                    reader = File.OpenText(FirstPmOutPath);
                }

                // Parsing is identical to the other overload: 2048 comma-separated hex words, each
                // split into a low byte and a high byte.
                string ReadStr = reader.ReadToEnd();
                reader.Close();
                ReadStr = ReadStr.Trim();
                ReadStr = ReadStr.Replace("\r\n", "");
                string[] strArray = ReadStr.Split(',');
                //给data赋值
                byte[] data = new byte[DataLength];
                int m = 0;
                for (int n = 0; n < DataLength / 2; n++)
                {
                    data[m] = (byte)Convert.ToInt32(strArray[n], 16);
                    m++;
                    data[m] = (byte)(Convert.ToInt32(strArray[n], 16) >> 8);
                    m++;
                }
                //重新赋值
                _ls9935Data.PmData = new byte[DataLength];
                // Copying gives the cache its own array, independent of the buffer handed to the
                // library.
                Array.Copy(data, _ls9935Data.PmData, data.Length);

                #endregion

                fixed (byte* p = &data[0])
                {
                    loadConfigBuffer6619(p, DataLength);
                }

            }
            else
            {
                fixed (byte* p = &_ls9935Data.PmData[0])
                {
                    loadConfigBuffer6619(p, DataLength);
                }
            }

            // The cache is rebuilt from the library whichever branch ran.
            Initailize(true);
        }

        /// <summary>
        /// 写入Pm数据
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="pmData"></param>
        private void WritePmDataToFile(string fileName, byte[] pmData)
        {
            // A null buffer writes nothing and leaves any existing file as it is.
            if (pmData == null)
            {
                return;
            }

            FileStream stream = null;

            try
            {
                // The target folder is created on demand.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }

                // FileMode.Create truncates an existing file, so the file always holds exactly
                // this buffer. Any exception, such as a locked file, is swallowed, and the caller
                // cannot tell that nothing was written.
                stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                stream.Write(pmData, 0, pmData.Length);
                stream.Close();
                stream.Dispose();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 更改刷新率
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateFieldFrequency(int val)
        {
            // Each Update method returns 0 without touching the library when no cache is attached.
            // Otherwise it returns the native status.
            if (this._ls9935Data == null)
            {
                return 0;
            }

            // The cache is updated before the native call, so it holds the requested value even if
            // the library rejects it.
            this._ls9935Data.FriedFreuquance = val;
            int retVal = SetFieldFrequence6619(val);
            // The field frequency affects the clock and refresh lists, so those lists are re-read
            // from the library.
            GetRefreshData();
            return retVal;
        }

        /// <summary>
        /// Re-reads everything that depends on the clocks: the shift-clock list and current value,
        /// the three refresh-rate lists with their defaults as the new selections, and the gamma
        /// maximum. Unlike UpdateMaxRefresh, it does not write the defaults back. nDefalutVal and
        /// nListNum are shared by the three list queries.
        /// </summary>
        private unsafe void GetRefreshData()
        {
            #region 声明变量
            double[] shiftClockValArr = new double[100];
            int nShifClockRetNum, nDefalutVal, nListNum;
            double fValGlobal;
            int[] maxRateArr;
            int[] highListArr;
            int[] startRateListArr;
            int grayValue;
            #endregion

            // The shift-clock list is emptied before its refill, as in Initailize.
            if (_ls9935Data.ShiftClockList != null && _ls9935Data.ShiftClockList.Count > 0)
            {
                _ls9935Data.ShiftClockList.Clear();
            }

            //ShiftClock
            fixed (double* pShiftClockVal = &shiftClockValArr[0])
            {
                GetShiftClockList6619(pShiftClockVal, &nShifClockRetNum);
            }

            for (int i = 0; i < nShifClockRetNum; i++)
            {
                _ls9935Data.ShiftClockList.Add(shiftClockValArr[i]);
            }

            // The current shift clock is read after the list, so the selection reflects the
            // library after the change.
            GetShiftClock6619(&fValGlobal);

            _ls9935Data.ShiftClock = Convert.ToDouble(fValGlobal);

            //最高刷新率
            if (_ls9935Data.MaxRefreshRateList != null && _ls9935Data.MaxRefreshRateList.Count > 0)
            {
                _ls9935Data.MaxRefreshRateList.Clear();
            }

            maxRateArr = new int[100];

            fixed (int* pMaxRateArr = &maxRateArr[0])
            {
                GetRefreshRateList6619(pMaxRateArr, &nDefalutVal, &nListNum);
            }

            for (int i = 0; i < nListNum; i++)
            {
                _ls9935Data.MaxRefreshRateList.Add(maxRateArr[i]);
            }

            // The default becomes the new cached maximum refresh rate.
            _ls9935Data.MaxRefreshRate = nDefalutVal;

            //高位数
            if (_ls9935Data.HighNumberList != null && _ls9935Data.HighNumberList.Count > 0)
            {
                _ls9935Data.HighNumberList.Clear();
            }

            highListArr = new int[100];
            fixed (int* pHighListArr = &highListArr[0])
            {
                GetHighBitsNumList(pHighListArr, &nDefalutVal, &nListNum);
            }

            for (int i = 0; i < nListNum; i++)
            {
                _ls9935Data.HighNumberList.Add(highListArr[i]);
            }

            // Stores the default high-bit count for the new clock setting.
            _ls9935Data.HighNumber = nDefalutVal;

            //开始刷新率
            if (_ls9935Data.StarRefreshRateList != null && _ls9935Data.StarRefreshRateList.Count > 0)
            {
                _ls9935Data.StarRefreshRateList.Clear();
            }

            startRateListArr = new int[100];

            fixed (int* pStartRateListArrt = &startRateListArr[0])
            {
                GetStartRefreshRateList(pStartRateListArrt, &nDefalutVal, &nListNum);
            }

            for (int i = 0; i < nListNum; i++)
            {
                _ls9935Data.StarRefreshRateList.Add(startRateListArr[i]);
            }

            // Stores the default start refresh rate for the new clock setting.
            _ls9935Data.StarRefreshRate = nDefalutVal;

            //最大灰度
            GetGammaMax6619(&grayValue);

            // The gray maximum depends on the timing settings, so it is refreshed last.
            _ls9935Data.GammaMaxValue = grayValue;
        }

        /// <summary>
        /// 修改系统时钟
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateSystemClock(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            // Cached first, then sent, then the dependent lists are re-read, in the same order as
            // UpdateFieldFrequency.
            this._ls9935Data.SystemClock = val;
            int retVal = SetSystemClock6619(val);

            GetRefreshData();

            return retVal;
        }

        /// <summary>
        /// 开始刷新率
        /// </summary>
        /// <param name="startRefresh"></param>
        /// <returns></returns>
        public unsafe int UpdateStartRefresh(int startRefresh)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            // The library is set before the cache here; the requested value is cached whatever
            // status comes back.
            int retVal = SetStartRefreshRate(startRefresh);

            this._ls9935Data.StarRefreshRate = startRefresh;

            int temp;

            // Only the gamma maximum is re-read after a start-rate change.
            GetGammaMax6619(&temp);
            _ls9935Data.GammaMaxValue = temp;

            return retVal;
        }

        /// <summary>
        /// 更改最大刷新率
        /// </summary>
        /// <param name="maxRefresh"></param>
        /// <returns></returns>
        public unsafe int UpdateMaxRefresh(int maxRefresh)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            // A new maximum cascades down: the high-bit list is reloaded and its default applied,
            // then the start-rate list is reloaded and its default applied, and finally the gamma
            // maximum, contrast and brightness share are re-read. Choosing a maximum therefore
            // resets both the high number and the start rate to the library's defaults.
            int nValueGlobal = SetRefreshRate6619(maxRefresh);

            this._ls9935Data.MaxRefreshRate = maxRefresh;

            //高位数
            int nDefalutVal, nListnum;

            if (_ls9935Data.HighNumberList != null && _ls9935Data.HighNumberList.Count > 0)
            {
                _ls9935Data.HighNumberList.Clear();
            }

            int[] highListArr = new int[100];
            fixed (int* pHighListArr = &highListArr[0])
            {
                GetHighBitsNumList(pHighListArr, &nDefalutVal, &nListnum);
            }

            for (int i = 0; i < nListnum; i++)
            {
                _ls9935Data.HighNumberList.Add(highListArr[i]);
            }

            // The default high-bit count is written back before the start-rate list is queried, so
            // that query sees the same high-bit count that is cached.
            SetHighBitsNum(nDefalutVal);

            _ls9935Data.HighNumber = nDefalutVal;

            //开始刷新率
            if (_ls9935Data.StarRefreshRateList != null && _ls9935Data.StarRefreshRateList.Count > 0)
            {
                _ls9935Data.StarRefreshRateList.Clear();
            }

            int[] startRateListArr = new int[100];
            fixed (int* pStartRateListArrt = &startRateListArr[0])
            {
                GetStartRefreshRateList(pStartRateListArrt, &nDefalutVal, &nListnum);
            }

            for (int i = 0; i < nListnum; i++)
            {
                _ls9935Data.StarRefreshRateList.Add(startRateListArr[i]);
            }

            // The start-rate default is applied to the library, not only cached.
            SetStartRefreshRate(nDefalutVal);

            _ls9935Data.StarRefreshRate = nDefalutVal;

            //亮度等级
            GetGammaMax6619(&nDefalutVal);
            _ls9935Data.GammaMaxValue = nDefalutVal;

            //对比度
            GetContrastness6619(&nDefalutVal);
            _ls9935Data.ContrastValue = nDefalutVal;

            // Brightness share is re-read last, after every rate setting is in place.
            GetBrightUtilization6619(&nDefalutVal);//亮度占比
            _ls9935Data.BrightnessEfficiency = nDefalutVal;

            return nValueGlobal;
        }

        /// <summary>
        /// 更改高位数
        /// </summary>
        /// <param name="highNum"></param>
        /// <returns></returns>
        public unsafe int UpdateHighNumber(int highNum)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            // Same cascade as UpdateMaxRefresh, starting one level lower: only the start-rate list
            // is reloaded and its default applied before gamma maximum, contrast and brightness
            // are refreshed.
            int nValueGlobal = SetHighBitsNum(highNum);

            this._ls9935Data.HighNumber = highNum;

            //开始刷新率
            if (_ls9935Data.StarRefreshRateList != null && _ls9935Data.StarRefreshRateList.Count > 0)
            {
                _ls9935Data.StarRefreshRateList.Clear();
            }

            int[] startRateListArr = new int[100];
            int startRateInt, nListnum;
            fixed (int* pStartRateListArrt = &startRateListArr[0])
            {
                GetStartRefreshRateList(pStartRateListArrt, &startRateInt, &nListnum);
            }

            for (int i = 0; i < nListnum; i++)
            {
                _ls9935Data.StarRefreshRateList.Add(startRateListArr[i]);
            }

            // startRateInt holds the default from the list query and becomes the active start rate
            // in both the library and the cache.
            SetStartRefreshRate(startRateInt);

            _ls9935Data.StarRefreshRate = startRateInt;

            //亮度等级
            int nDefalutVal;
            GetGammaMax6619(&nDefalutVal);
            _ls9935Data.GammaMaxValue = nDefalutVal;

            //对比度
            GetContrastness6619(&nDefalutVal);
            _ls9935Data.ContrastValue = nDefalutVal;

            GetBrightUtilization6619(&nDefalutVal);//亮度占比
            _ls9935Data.BrightnessEfficiency = nDefalutVal;

            return nValueGlobal;
        }

        /// <summary>
        /// 获取默认时钟
        /// </summary>
        /// <returns></returns>
        public unsafe int GetDefaultClock()
        {
            // Returns the library's default phase without applying it. As a side effect it
            // refreshes the cached gamma maximum; with no cache it returns 0.
            if (this._ls9935Data == null)
            {
                return 0;
            }
            int retVal;

            //获取相位
            GetDefaultPhase9929(&retVal);

            //亮度等级
            int maxValue;
            GetGammaMax6619(&maxValue);

            _ls9935Data.GammaMaxValue = maxValue;

            return retVal;

        }

        /// <summary>
        /// The out-parameters are set to 0 before the null check, so callers always get defined
        /// values. Unlike GetGammaParam, the default start and step are returned but not stored in
        /// the cache; the return value is the native status.
        /// </summary>
        public unsafe int GetGammaDefaultClock(out int nStart, out int nStep)
        {
            nStart = 0;
            nStep = 0;

            if (this._ls9935Data == null)
            {
                return 0;
            }
            int nDefaultStart, nDefaultSetp;

            int retVal = GetDefaultGammaPara(&nDefaultStart, &nDefaultSetp);

            nStart = nDefaultStart;
            nStep = nDefaultSetp;
            int maxValue;
            GetGammaMax6619(&maxValue);

            _ls9935Data.GammaMaxValue = maxValue;

            return retVal;
        }

        /// <summary>
        /// 修改移位时钟
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateShiftClock(double val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            // Same pattern as the other clock setters: cache, set, then re-read the dependent
            // lists.
            this._ls9935Data.ShiftClock = val;
            int retVal = SetShiftClock6619(val);
            GetRefreshData();
            return retVal;
        }

        /// <summary>
        /// 修改移位长度
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateShiftLength(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            // Rounds up to the next multiple of 16: 50 becomes (3 + 1) × 16 = 64, 48 stays 48, and
            // 0 stays 0. For a negative input such as -5, integer division gives 0, so the result
            // is 16.
            if (val % 16 != 0)
            {
                val = (val / 16 + 1) * 16;
            }

            this._ls9935Data.ShiftLenth = val;
            int retVal = SetShiftLen6619(val);
            GetRefreshData();

            //28编号等的行数也需要跟着变化
            int nHightBits, nCoverBits, nRestBits, nLoops;

            // The shift length changes the row split, so the control info is re-read and both scan
            // counts recomputed as in Initailize.
            GetControlInfor(&nHightBits, &nCoverBits, &nRestBits, &nLoops);

            _ls9935Data.PositiveScan = nHightBits + nCoverBits;
            _ls9935Data.NegetiveScan = nRestBits;

            return retVal;
        }

        /// <summary>
        /// 修改扫描卡数
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateScanNum(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            // After the scan count changes, the minimum pulse width is re-read before the clock
            // and refresh lists.
            this._ls9935Data.ScanType = val;
            int retVal = SetScanNum6619(val);

            //最小脉宽
            int retValue;

            GetMinPulse(&retValue);

            this._ls9935Data.MinWidth = retValue;

            GetRefreshData();
            return retVal;
        }

        /// <summary>
        /// 修改Gamma起点
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateGammaStartValue(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.GammaStartValue = val;
            int retVal = SetGammaStart6619(val);

            //对比度
            int retValue;

            // The gamma start affects contrast, so contrast is re-read; the gamma maximum is left
            // untouched.
            GetContrastness6619(&retValue);
            _ls9935Data.ContrastValue = retValue;
            return retVal;
        }

        /// <summary>
        /// 修改Gamma值
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateGammaPara(float val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.GammaValue = val;

            // The float is widened to double for the library. Nothing is re-read afterwards.
            return SetGammaPara(val);
        }

        /// <summary>
        /// 修改Gamma步长
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateGammaLengthValue(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            // Only the step is cached and sent; dependent values are not refreshed here.
            this._ls9935Data.GammaShift = val;

            int ret = SetGammaStep6619(val);

            return ret;
        }

        /// <summary>
        /// 修改最大灰度
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateMaxBright(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.MaxBrightness = val;

            // Maximum brightness is also used by UpdateParamaters to scale the gamma table limit.
            return SetBrightBF(val);
        }

        /// <summary>
        /// 爆闪学习列表选项改变
        /// </summary>
        /// <param name="curSelectIndex">选择的值</param>
        /// <returns></returns>
        public int SetCurFlashIndex(int curSelectIndex)
        {
            // Writes only to the library; CurFlashIndex in the cache keeps the value Initailize
            // read.
            int nValueGlobal = 0;

            nValueGlobal = SetFlashIndex(curSelectIndex);

            return nValueGlobal;
        }

        /// <summary>
        /// 漏电学习列表选项改变
        /// </summary>
        /// <param name="curSelectIndex">选择的值</param>
        /// <returns></returns>
        public unsafe int SetCurLeakageIndex(int curSelectIndex)
        {
            // A new leakage selection changes several derived settings, so the column voltages,
            // sub-field charge time, row blanking time, row banking mode, compensation and
            // brightness share are re-read. The cache is used without a null check.
            int nValueGlobal = 0;
            nValueGlobal = SetLeakageIndex(curSelectIndex);

            int valOne, valTwo, valThree;

            GetBlSel(&valOne, &valTwo, &valThree);
            _ls9935Data.ColUpVoltageOne = valOne;
            _ls9935Data.ColUpVoltageTwo = valTwo;
            _ls9935Data.ColUpVoltageThree = valThree;

            int nValue;
            //子场充电
            GetColBankingTime(&nValue);
            _ls9935Data.LineCharge = nValue;

            GetRowDownTime(&nValue);
            _ls9935Data.RowShadow = nValue;

            GetRowBankingMode(&valOne, &valTwo, &valThree);
            _ls9935Data.RowEliminateModeOne = valOne;
            _ls9935Data.RowEliminateModeTwo = valTwo;
            _ls9935Data.RowEliminateModeThree = valThree;

            double fGlobal;
            GetDeltaK(&fGlobal);
            _ls9935Data.CompensateValue = fGlobal;


            GetBrightUtilization6619(&nValue);//亮度占比
            _ls9935Data.BrightnessEfficiency = nValue;

            return nValueGlobal;
        }

        /// <summary>
        /// 获取Gamma部分参数
        /// </summary>
        private unsafe void GetGammaParam()
        {
            // Stores the library's default start and step, not the current ones, as the cached
            // gamma start and shift, replacing any user value. It also refreshes the gamma maximum
            // and contrast. Called after changes to compensation, minimum pulse or first line.
            int start, step;
            GetDefaultGammaPara(&start, &step);
            _ls9935Data.GammaStartValue = start;

            _ls9935Data.GammaShift = step;

            int temp;

            GetGammaMax6619(&temp);
            _ls9935Data.GammaMaxValue = temp;

            GetContrastness6619(&temp);
            _ls9935Data.ContrastValue = temp;
        }

        /// <summary>
        /// 读取红、绿、蓝跳点
        /// </summary>
        private unsafe void ReadJumpPoints()
        {
            // GetError returns the jump values in a rotated order: the last out-value goes to
            // JumpOne, and the first three go to JumpTwo, CompsentionOne and JumpFour.
            double val0, val1, val2, val3;

            //获取红色跳点
            GetError((int)RGBJump.red, &val0, &val1, &val2, &val3);

            // For red, val3 fills JumpOne; the same mapping repeats for green and blue.
            _ls9935Data.RedJumpOne = val3;
            _ls9935Data.RedJumpTwo = val0;
            _ls9935Data.RedCompsentionOne = val1;
            _ls9935Data.RedJumpFour = val2;

            //获取绿色跳点
            GetError((int)RGBJump.green, &val0, &val1, &val2, &val3);
            _ls9935Data.GreenJumpOne = val3;
            _ls9935Data.GreenJumpTwo = val0;
            _ls9935Data.GreenCompsentionOne = val1;
            _ls9935Data.GreenJumpFour = val2;

            //获取蓝色跳点
            GetError((int)RGBJump.blue, &val0, &val1, &val2, &val3);
            _ls9935Data.BlueJumpOne = val3;
            _ls9935Data.BlueJumpTwo = val0;
            _ls9935Data.BlueCompsentionOne = val1;
            _ls9935Data.BlueJumpFour = val2;
        }

        /// <summary>
        /// 灰螺旋学习列表选项改变
        /// </summary>
        /// <param name="curGrayIndex">选择的值</param>
        /// <returns></returns>
        public unsafe int SetCurGrayIndex(int curGrayIndex)
        {
            int nValueGlobal = 0;

            // Refreshes the same derived settings as SetCurLeakageIndex and then also reloads the
            // jump points, since a gray selection can change them too.
            nValueGlobal = SetGrayIndex(curGrayIndex);

            int valOne, valTwo, valThree;

            GetBlSel(&valOne, &valTwo, &valThree);
            _ls9935Data.ColUpVoltageOne = valOne;
            _ls9935Data.ColUpVoltageTwo = valTwo;
            _ls9935Data.ColUpVoltageThree = valThree;

            int nValue;
            //子场充电
            GetColBankingTime(&nValue);
            _ls9935Data.LineCharge = nValue;

            GetRowDownTime(&nValue);
            _ls9935Data.RowShadow = nValue;

            GetRowBankingMode(&valOne, &valTwo, &valThree);
            _ls9935Data.RowEliminateModeOne = valOne;
            _ls9935Data.RowEliminateModeTwo = valTwo;
            _ls9935Data.RowEliminateModeThree = valThree;

            double fGlobal;
            GetDeltaK(&fGlobal);
            _ls9935Data.CompensateValue = fGlobal;

            GetBrightUtilization6619(&nValue);//亮度占比
            _ls9935Data.BrightnessEfficiency = nValue;

            ReadJumpPoints();

            return nValueGlobal;
        }

        /// <summary>
        /// 修改前跳点
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <param name="val3"></param>
        /// <param name="val4"></param>
        public unsafe void FixedJump(int flag, double val1, double val2, double val3, double val4)
        {
            if (this._ls9935Data == null)
            {
                return;
            }

            // flag 0 is red, 1 is green, and any other value, e.g. 5, is treated as blue. Write
            // mode 3 is used for every colour, unlike UpdateSetError.
            if (flag == 0)
            {
                // Here val4 becomes JumpOne and val1 to val3 fill JumpTwo, CompsentionOne and
                // JumpFour, so SetError receives the values in the argument order GetError
                // returns.
                this._ls9935Data.RedJumpOne = val4;
                this._ls9935Data.RedJumpTwo = val1;
                this._ls9935Data.RedCompsentionOne = val2;
                this._ls9935Data.RedJumpFour = val3;
                SetError(3, 0, val1, val2, val3, val4);

            }
            else if (flag == 1)
            {
                this._ls9935Data.GreenJumpOne = val4;
                this._ls9935Data.GreenJumpTwo = val1;
                this._ls9935Data.GreenCompsentionOne = val2;
                this._ls9935Data.GreenJumpFour = val3;
                SetError(3, 1, val1, val2, val3, val4);
            }
            else
            {
                this._ls9935Data.BlueJumpOne = val4;
                this._ls9935Data.BlueJumpTwo = val1;
                this._ls9935Data.BlueCompsentionOne = val2;
                this._ls9935Data.BlueJumpFour = val3;
                SetError(3, 2, val1, val2, val3, val4);
            }


            // Asks for up to four block lengths plus the real block count, so the full generated
            // buffer can be sized.
            int[] nPara = new int[4];
            int nTotalBlock, nTotalByte;

            fixed (int* pPara = &nPara[0])
            {
                GetGenParamBufLen6619(4, pPara, &nTotalBlock);
            }

            nTotalByte = 0;

            // Example: block lengths 1024, 512, 512 and 256 with a count of 4 sum to 2304 bytes.
            for (int i = 0; i < nTotalBlock; i++)
            {
                nTotalByte = nTotalByte + nPara[i];
            }
            // Nothing was generated, so there is nothing to export. Otherwise only block 0 (the PM
            // block) is re-exported: written to PmPath and stored in PmData.
            if (nTotalByte == 0)
            {
                return;
            }

            //获取参数
            _ls9935Data.PmData = GetDataFrom9935IC(nPara, nTotalByte, 0, 0, PmPath);
        }

        /// <summary>
        /// 修改initial error学习的值
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <param name="val3"></param>
        /// <param name="val4"></param>
        public void UpdateSetError(int flag, double val1, double val2, double val3, double val4)
        {
            if (this._ls9935Data == null)
            {
                return;
            }

            // Here val1 is JumpOne, unlike FixedJump where val4 is. SetError receives (val2, val3,
            // val4, val1) so the library still gets JumpOne last, with mode equal to the colour
            // index.
            if (flag == 0)
            {
                this._ls9935Data.RedJumpOne = val1;
                this._ls9935Data.RedJumpTwo = val2;
                this._ls9935Data.RedCompsentionOne = val3;
                this._ls9935Data.RedJumpFour = val4;
                SetError(0, 0, val2, val3, val4, val1);
            }
            else if (flag == 1)
            {
                this._ls9935Data.GreenJumpOne = val1;
                this._ls9935Data.GreenJumpTwo = val2;
                this._ls9935Data.GreenCompsentionOne = val3;
                this._ls9935Data.GreenJumpFour = val4;
                SetError(1, 1, val2, val3, val4, val1);
            }
            else
            {
                this._ls9935Data.BlueJumpOne = val1;
                this._ls9935Data.BlueJumpTwo = val2;
                this._ls9935Data.BlueCompsentionOne = val3;
                this._ls9935Data.BlueJumpFour = val4;
                SetError(2, 2, val2, val3, val4, val1);
            }
        }

        /// <summary>
        /// 修改纠错
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateConpensate(double val)
        {
            if (_ls9935Data == null)
            {
                return 0;
            }

            // Cached before the set, then the default gamma start and step are pulled into the
            // cache.
            _ls9935Data.CompensateValue = val;

            int retVal = SetDeltaK(val);
            GetGammaParam();
            return retVal;
        }

        /// <summary>
        /// 获取默认纠错
        /// </summary>
        /// <returns></returns>
        public unsafe double GetDefaultConpensate()
        {
            // Returns 0 when no cache exists. Otherwise the default is cached and returned but not
            // sent through SetDeltaK; the library keeps its current value until UpdateParamaters
            // pushes CompensateValue.
            double defaultNum = 0;

            if (this._ls9935Data == null)
            {
                return defaultNum;
            }

            GetDefaultDeltaK9929(&defaultNum);

            _ls9935Data.CompensateValue = defaultNum;

            // Refreshes gamma start, shift, maximum and contrast from the library's defaults.
            GetGammaParam();

            return defaultNum;
        }

        /// <summary>
        /// 更改RGBSEQ
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdataSetRGBSeq9935(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            // Any int is cast to RGBSEQ and passed through; the cached RGBSQ is not changed here.
            // The start column and start scan values depend on the sequence, so both four-value
            // groups are re-read.
            int nValueGlobal = SetRGBSeq9929((RGBSEQ)val);

            //刷新起点列和起点扫描
            int val0, val1, val2, val3;
            GetStartColor(&val0, &val1, &val2, &val3);

            _ls9935Data.StartColorOne = val0;
            _ls9935Data.StartColorTwo = val1;
            _ls9935Data.StartColorThree = val2;
            _ls9935Data.StartColorFour = val3;

            GetStartScan(&val0, &val1, &val2, &val3);

            _ls9935Data.StartScanOne = val0;
            _ls9935Data.StartScanTwo = val1;
            _ls9935Data.StartScanThree = val2;
            _ls9935Data.StartScanFour = val3;

            return nValueGlobal;
        }

        /// <summary>
        /// 修改最小脉宽宽度
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateMinPlus(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.MinWidth = val;
            // After the pulse width change, the default compensation (not the current one) is
            // cached, followed by the 3D values and the default gamma parameters.
            int retVal = SetMinPulse(val);

            double _global;
            GetDefaultDeltaK9929(&_global);
            _ls9935Data.CompensateValue = _global;

            //3D效果
            int val3D, val3DMax;
            Get3DPara(&val3D, &val3DMax);

            _ls9935Data.Value3D = val3D;
            _ls9935Data.Value3DMax = val3DMax;

            GetGammaParam();

            return retVal;
        }

        /// <summary>
        /// 修改OE高度
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateOEHiLevel(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.OEHiLevel = val;
            // The native status is ignored; this method always returns 1 once the cache exists.
            // The row clock phase is re-read after the change.
            SetOEHiLevel(val);

            int nPhase;

            //行输出时钟
            GetRowPhase(&nPhase);

            _ls9935Data.LineClockPhase = nPhase;

            return 1;
        }

        /// <summary>
        /// 修改OE低度
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateOELoLevel(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.OELoLevel = val;
            // The low OE level also affects the jump points, so they are reloaded before the row
            // phase; the return value is again always 1.
            SetOELoLevel(val);

            ReadJumpPoints();

            //行输出时钟
            int nPhase;
            GetRowPhase(&nPhase);
            _ls9935Data.LineClockPhase = nPhase;
            return 1;
        }

        /// <summary>
        /// 修改时钟走向
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateClockPhase(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            // Cache and library only; nothing is re-read.
            this._ls9935Data.ClockPhase = val;
            return SetClockPhase6619(val);
        }

        /// <summary>
        /// 修改补偿时间
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateShadowZone(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.ShadowZone = val;
            // A new waiting time changes the current compensation and the 3D range, so both are
            // re-read.
            int retVal = SetColBankingWaitingTime(val);

            double _global;
            GetDeltaK(&_global);
            _ls9935Data.CompensateValue = _global;

            //3D效果
            int val3D, val3DMax;
            Get3DPara(&val3D, &val3DMax);

            _ls9935Data.Value3D = val3D;
            _ls9935Data.Value3DMax = val3DMax;

            return retVal;
        }

        /// <summary>
        /// 修改9930相关的参数
        /// </summary>
        /// <param name="val0"></param>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <returns></returns>
        public unsafe int UpDateShadowZoneVal(int val0, int val1, int val2)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            _ls9935Data.ShadowZeroVal0 = val0;
            _ls9935Data.ShadowZeroVal1 = val1;
            _ls9935Data.ShadowZeroVal2 = val2;
            // After the three 9930 values are set, the cache takes the default compensation, not
            // the library's current one.
            int retVal = Set9930SetValue(val0, val1, val2);

            double _global;
            GetDefaultDeltaK9929(&_global);
            _ls9935Data.CompensateValue = _global;

            return retVal;
        }

        /// <summary>
        /// 修改行消隐
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateRowShadow(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            // Cached and sent with no follow-up read; the native status is returned.
            this._ls9935Data.RowShadow = val;
            return SetRowDownTime(val);
        }

        /// <summary>
        /// 修改子场充电
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateLineCharge(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            // The sub-field charge time is only cached and sent; no dependent value is refreshed.
            this._ls9935Data.LineCharge = val;
            return SetColBankingTime(val);
        }

        /// <summary>
        /// 修改子场后消影
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateShadowThree(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.ShadowThree = val;
            // Same follow-up reads as UpdateShadowZone: current compensation and the 3D range.
            int retVal = SetColReleaseTime(val);

            double _global;
            GetDeltaK(&_global);
            _ls9935Data.CompensateValue = _global;

            //3D效果
            int val3D, val3DMax;
            Get3DPara(&val3D, &val3DMax);

            _ls9935Data.Value3D = val3D;
            _ls9935Data.Value3DMax = val3DMax;

            return retVal;
        }

        /// <summary>
        /// 修改initial error(补偿起点)/ healthy error(补偿终点)
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateErrorBegin(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.ErrorBegin = val;
            // The error start point shifts compensation and the 3D range, so both are re-read.
            int retVal = SetErrorBegin9929(val);

            double _global;
            GetDeltaK(&_global);
            _ls9935Data.CompensateValue = _global;

            //3D效果
            int val3D, val3DMax;
            Get3DPara(&val3D, &val3DMax);

            _ls9935Data.Value3D = val3D;
            _ls9935Data.Value3DMax = val3DMax;

            return retVal;
        }

        /// <summary>
        /// 修改第一行
        /// </summary>
        /// <param name="valR"></param>
        /// <param name="valG"></param>
        /// <param name="valB"></param>
        /// <returns></returns>
        public unsafe int UpdateFirstLine(int valR, int valG, int valB)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.FirstLineRed = valR;
            this._ls9935Data.FirstLineGreen = valG;
            this._ls9935Data.FirstLineBlue = valB;
            // The default gamma values are pulled first and the current compensation second, so
            // both reflect the new first lines.
            int retVal = SetFirstLine9929(valR, valG, valB);

            GetGammaParam();

            double _global;
            GetDeltaK(&_global);
            _ls9935Data.CompensateValue = _global;

            return retVal;
        }

        /// <summary>
        /// 修改电流
        /// </summary>
        /// <param name="valR"></param>
        /// <param name="valG"></param>
        /// <param name="valB"></param>
        /// <returns></returns>
        public unsafe int UpdateCurrent(int valR, int valG, int valB)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.CurrentRed = valR;
            this._ls9935Data.CurrentGreen = valG;
            this._ls9935Data.CurrentBlue = valB;

            // Setting the current changes the pre-current gains, which are re-read into the cache.
            int retVal = SetCurrent6619(valR, valG, valB);

            //增益值
            int preR, preG, preB;
            GetPreCurrent(&preR, &preG, &preB);

            _ls9935Data.RedPresentGain = preR;
            _ls9935Data.GreenPresentGain = preG;
            _ls9935Data.BluePresentGain = preB;

            return retVal;
        }

        /// <summary>
        /// 修改增益控制
        /// </summary>
        /// <param name="valR"></param>
        /// <param name="valG"></param>
        /// <param name="valB"></param>
        /// <returns></returns>
        public int UpdatePreCurrent(int valR, int valG, int valB)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            this._ls9935Data.RedPresentGain = valR;
            this._ls9935Data.GreenPresentGain = valG;
            this._ls9935Data.BluePresentGain = valB;

            // Writes the gains directly; they are the values UpdateCurrent re-reads.
            return SetPreCurrent(valR, valG, valB);
        }

        /// <summary>
        /// 修改低灰第一行
        /// </summary>
        /// <param name="valR"></param>
        /// <param name="valG"></param>
        /// <param name="valB"></param>
        /// <returns></returns>
        public int UpdateLowGrayFirstLine(int valR, int valG, int valB)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            this._ls9935Data.RedLowGrayFirstLine = valR;
            this._ls9935Data.GreenLowGrayFirstLine = valG;
            this._ls9935Data.BlueLowGrayFirstLine = valB;

            // Cached and sent with no follow-up read.
            return SetLowFirstLine(valR, valG, valB);
        }

        /// <summary>
        /// 设置阳光屏参数
        /// </summary>
        /// <param name="enable"></param>
        /// <param name="paramValue"></param>
        /// <returns></returns>
        public unsafe int UpdatePreParam(bool enable, double paramValue)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.PreParamEnable = enable;
            this._ls9935Data.PreParamValue = paramValue;

            // true becomes 1 and false 0, consistent with Initailize's rule that any positive
            // switch means enabled.
            int nSwh = enable ? 1 : 0;

            int retVal = SetSunPara(nSwh, paramValue);

            //亮度占比
            int brightVal;
            // The parameter affects the brightness share and the compensation, so both are
            // re-read.
            GetBrightUtilization6619(&brightVal);

            _ls9935Data.BrightnessEfficiency = brightVal;

            //纠错
            double _global;
            GetDeltaK(&_global);
            _ls9935Data.CompensateValue = _global;

            return retVal;
        }

        /// <summary>
        /// 修改侦错模式
        /// </summary>
        /// <param name="valR"></param>
        /// <param name="valG"></param>
        /// <param name="valB"></param>
        /// <returns></returns>
        public int UpdateOpenDetection(int valR, int valG, int valB)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            this._ls9935Data.RedOpenDetection = valR;
            this._ls9935Data.GreenOpenDetection = valG;
            this._ls9935Data.BlueOpenDetection = valB;

            // Cached and sent; UpdateModePinControl may later overwrite these values from the
            // library.
            return SetOpenDetection(valR, valG, valB);
        }

        /// <summary>
        /// 修改动画格式
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateHighFrequenceStatus(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            _ls9935Data.HighFrequenceStatus = val;
            // The status changes the refresh lists, so GetRefreshData reloads them and their
            // defaults.
            int retVal = SetHighFrequenceStatus(val);

            GetRefreshData();

            return retVal;
        }

        /// <summary>
        /// 获取行默认时钟
        /// </summary>
        /// <returns></returns>
        public unsafe int GetRowDefaultClock()
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            int retVal;

            // Returns the default row phase without applying or caching it.
            GetDefaultRowPhase9929(&retVal);
            return retVal;
        }

        public int Update9739Mode(DecodeType DecodeType)
        {
            int temp = 0;

            if (this._ls9935Data == null)
            {
                return 0;
            }
            // The decode type is converted to the library's numeric mode, which is cached and
            // sent.
            temp = CustomTransform.DecodeTypeToLSDecodeType(DecodeType);

            _ls9935Data.Mode9739 = temp;
            return Set9739Mode(temp);
        }

        /// <summary>
        /// 修改16转16
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdatePassThrough(bool val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            int nTemp = 0;
            // true becomes 1 and false 0. The gray maximum depends on this mode and is re-read.
            if (val)
            {
                nTemp = 1;
            }
            this._ls9935Data.PassThroughMode = nTemp;

            //灰度等级
            int ret = Set16to16Mode(nTemp);
            int temp;

            GetGammaMax6619(&temp);
            _ls9935Data.GammaMaxValue = temp;


            return ret;
        }

        public unsafe int UpdateFixvalueAndROScale(int fixVal, double roscale)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.FixValue = fixVal;
            _ls9935Data.ROScale = roscale;
            int retVal = SetFixValue(fixVal, roscale);

            int val;
            double fVal;
            // The values read back into locals are not stored, so the cache keeps the caller's
            // unrounded roscale. Compensation, the 3D range and the gamma maximum are then
            // refreshed.
            GetFixValue(&val, &fVal);

            double compensateValue;
            GetDeltaK(&compensateValue);
            _ls9935Data.CompensateValue = compensateValue;

            int val3D;
            int val3DMax;
            Get3DPara(&val3D, &val3DMax);
            _ls9935Data.Value3D = val3D;
            _ls9935Data.Value3DMax = val3DMax;

            int maxValue;
            GetGammaMax6619(&maxValue);
            _ls9935Data.GammaMaxValue = maxValue;

            return retVal;
        }

        /// <summary>
        /// 修改列消影上切
        /// </summary>
        /// <param name="valOne"></param>
        /// <param name="valTwo"></param>
        /// <param name="valThree"></param>
        /// <returns></returns>
        public unsafe int UpdateColEliminateUpPoint(int valOne, int valTwo, int valThree)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            this._ls9935Data.ColEliminateUpPointOne = valOne;
            this._ls9935Data.ColEliminateUpPointTwo = valTwo;
            this._ls9935Data.ColEliminateUpPointThree = valThree;

            // Like the other three-value setters below, only the gamma maximum is re-read after
            // writing the three values.
            int ret = SetMCup(valOne, valTwo, valThree);
            int temp;

            GetGammaMax6619(&temp);
            _ls9935Data.GammaMaxValue = temp;


            return ret;
        }

        /// <summary>
        /// 修改列上切电压
        /// </summary>
        /// <param name="valOne"></param>
        /// <param name="valTwo"></param>
        /// <param name="valThree"></param>
        /// <returns></returns>
        public unsafe int UpdateColUpVoltage(int valOne, int valTwo, int valThree)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            this._ls9935Data.ColUpVoltageOne = valOne;
            this._ls9935Data.ColUpVoltageTwo = valTwo;
            this._ls9935Data.ColUpVoltageThree = valThree;

            // Same pattern as the column cut-off points: cache, set, then refresh the gamma
            // maximum.
            int ret = SetBlSel(valOne, valTwo, valThree);
            int temp;

            GetGammaMax6619(&temp);
            _ls9935Data.GammaMaxValue = temp;


            return ret;
        }

        /// <summary>
        /// 修改电流门限电压
        /// </summary>
        /// <param name="valOne"></param>
        /// <param name="valTwo"></param>
        /// <param name="valThree"></param>
        /// <returns></returns>
        public unsafe int UpdateCurrentThresholdVoltate(int valOne, int valTwo, int valThree)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            this._ls9935Data.CurrentThresholdVoltateOne = valOne;
            this._ls9935Data.CurrentThresholdVoltateTwo = valTwo;
            this._ls9935Data.CurrentThresholdVoltateThree = valThree;

            // The three threshold voltages are cached before the library call.
            int ret = SetSelVds(valOne, valTwo, valThree);
            int temp;

            GetGammaMax6619(&temp);
            _ls9935Data.GammaMaxValue = temp;


            return ret;
        }

        /// <summary>
        /// 修改列驱动
        /// </summary>
        /// <param name="valOne"></param>
        /// <param name="valTwo"></param>
        /// <param name="valThree"></param>
        /// <returns></returns>
        public unsafe int UpdateColUpDrive(int valOne, int valTwo, int valThree)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            this._ls9935Data.ColUpDriveOne = valOne;
            this._ls9935Data.ColUpDriveTwo = valTwo;
            this._ls9935Data.ColUpDriveThree = valThree;

            // Cached, sent, followed by the gamma-maximum refresh.
            int ret = SetIges(valOne, valTwo, valThree);
            int temp;

            GetGammaMax6619(&temp);
            _ls9935Data.GammaMaxValue = temp;


            return ret;
        }

        /// <summary>
        /// 修改模式控制
        /// </summary>
        /// <param name="valOne"></param>
        /// <param name="valTwo"></param>
        /// <param name="valThree"></param>
        /// <returns></returns>
        public unsafe int UpdateModePinControl(int valOne, int valTwo, int valThree)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            _ls9935Data.ModePinControlOne = valOne;
            _ls9935Data.ModePinControlTwo = valTwo;
            _ls9935Data.ModePinControlThree = valThree;

            // After the set, the open-detection values are re-read through the parameter
            // variables; the cache already holds the requested pin values, so reusing them is
            // harmless.
            int ret = SetMPad(valOne, valTwo, valThree);

            int temp;
            GetGammaMax6619(&temp);
            _ls9935Data.GammaMaxValue = temp;

            //侦错模式
            GetOpenDetection(&valOne, &valTwo, &valThree);
            _ls9935Data.RedOpenDetection = valOne;
            _ls9935Data.GreenOpenDetection = valTwo;
            _ls9935Data.BlueOpenDetection = valThree;

            return ret;
        }

        /// <summary>
        /// 修改行消影模式
        /// </summary>
        /// <param name="valOne"></param>
        /// <param name="valTwo"></param>
        /// <param name="valThree"></param>
        /// <returns></returns>
        public unsafe int UpdateRowEliminateMode(int valOne, int valTwo, int valThree)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            this._ls9935Data.RowEliminateModeOne = valOne;
            this._ls9935Data.RowEliminateModeTwo = valTwo;
            this._ls9935Data.RowEliminateModeThree = valThree;

            // Cached, sent, and the gamma maximum re-read.
            int ret = SetRowBankingMode(valOne, valTwo, valThree);
            int temp;

            GetGammaMax6619(&temp);
            _ls9935Data.GammaMaxValue = temp;


            return ret;
        }

        /// <summary>
        /// 修改行下拉上切电压
        /// </summary>
        /// <param name="valOne"></param>
        /// <param name="valTwo"></param>
        /// <param name="valThree"></param>
        /// <returns></returns>
        public unsafe int UpdateRowDownVoltagePoint(int valOne, int valTwo, int valThree)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            this._ls9935Data.RowDownVoltagePointOne = valOne;
            this._ls9935Data.RowDownVoltagePointTwo = valTwo;
            this._ls9935Data.RowDownVoltagePointThree = valThree;

            // Cached, sent, and the gamma maximum re-read; UpdateRowBankVoltage may later replace
            // these values from the library.
            int ret = SetRowPullVoltage(valOne, valTwo, valThree);
            int temp;

            GetGammaMax6619(&temp);

            _ls9935Data.GammaMaxValue = temp;
            return ret;
        }

        /// <summary>
        /// 修改行下拉上夹电压
        /// </summary>
        /// <param name="valOne"></param>
        /// <param name="valTwo"></param>
        /// <param name="valThree"></param>
        /// <returns></returns>
        public unsafe int UpdateRowDownVoltageClampPoint(int valOne, int valTwo, int valThree)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            this._ls9935Data.RowDownVoltageClampPointOne = valOne;
            this._ls9935Data.RowDownVoltageClampPointTwo = valTwo;
            this._ls9935Data.RowDownVoltageClampPointThree = valThree;

            // Same handling as the pull voltage points, for the clamp points.
            int ret = SetRowPullVoltageCut(valOne, valTwo, valThree);
            int temp;

            GetGammaMax6619(&temp);
            _ls9935Data.GammaMaxValue = temp;


            return ret;
        }

        /// <summary>
        /// 修改刷新起点列
        /// </summary>
        /// <param name="valOne"></param>
        /// <param name="valTwo"></param>
        /// <param name="valThree"></param>
        /// <param name="valFour"></param>
        /// <returns></returns>
        public unsafe int UpdateStartColor(int valOne, int valTwo, int valThree, int valFour)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            this._ls9935Data.StartColorOne = valOne;
            this._ls9935Data.StartColorTwo = valTwo;
            this._ls9935Data.StartColorThree = valThree;
            this._ls9935Data.StartColorFour = valFour;

            // Cached and sent as four values. UpdataSetRGBSeq9935 may later overwrite them from
            // the library.
            int ret = SetStartColor(valOne, valTwo, valThree, valFour);
            int temp;

            GetGammaMax6619(&temp);
            _ls9935Data.GammaMaxValue = temp;


            return ret;
        }

        /// <summary>
        /// 修改刷新起点扫描
        /// </summary>
        /// <param name="valOne"></param>
        /// <param name="valTwo"></param>
        /// <param name="valThree"></param>
        /// <param name="valFour"></param>
        /// <returns></returns>
        public unsafe int UpdateStartScan(int valOne, int valTwo, int valThree, int valFour)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.StartScanOne = valOne;
            this._ls9935Data.StartScanTwo = valTwo;
            this._ls9935Data.StartScanThree = valThree;
            this._ls9935Data.StartScanFour = valFour;

            // Cached and sent as four values. UpdateParamaters reads these back from the library
            // before re-sending them.
            int ret = SetStartScan(valOne, valTwo, valThree, valFour);
            int temp;

            GetGammaMax6619(&temp);
            _ls9935Data.GammaMaxValue = temp;


            return ret;
        }

        /// <summary>
        /// 修改duty配比
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateDutyRation(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            this._ls9935Data.DutyRation = val;
            // val is a selection of the same kind as the default that Initailize receives from
            // GetDutyRation; no list or value is re-read.
            return SetDutyRation(val);
        }

        /// <summary>
        /// 修改行归并模式
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateRowMergeMode(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            this._ls9935Data.RowMergeMode = val;
            // Cached and sent only.
            return SetRowMode(val);
        }

        /// <summary>
        /// 修改Bank预置
        /// </summary>
        /// <param name="bankStr"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateBankPreset(string bankStr, int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            int ret = 0;

            // A non-empty name is cached with its index and sent. For null or "", the library gets
            // null with the index and neither BankPresetStr nor BankPreset changes. The method
            // returns 0 whatever the library reports.
            if (bankStr != null && bankStr != "")
            {
                this._ls9935Data.BankPresetStr = bankStr;
                this._ls9935Data.BankPreset = val;

                //解决中文乱码
                byte[] bytChinese = System.Text.Encoding.GetEncoding("gb2312").GetBytes(this._ls9935Data.BankPresetStr);
                // The string is encoded as GB2312 but decoded with Encoding.Default, the system
                // ANSI code page. SetBankPreset uses GB2312 for both steps.
                char[] charChinese = System.Text.Encoding.Default.GetChars(bytChinese);
                SetPreSet9929(charChinese, val);
            }
            else
            {
                SetPreSet9929(null, val);
            }

            int temp;

            GetGammaMax6619(&temp);
            _ls9935Data.GammaMaxValue = temp;

            return ret;
        }

        /// <summary>
        /// 修改Bank电压
        /// </summary>
        /// <param name="valaR"></param>
        /// <param name="valaG"></param>
        /// <param name="valaB"></param>
        /// <returns></returns>
        public unsafe int UpdateRowBankVoltage(int valaR, int valaG, int valaB)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.RowBankVoltageRed = valaR;
            this._ls9935Data.RowBankVoltageGreen = valaG;
            this._ls9935Data.RowBankVoltageBlue = valaB;

            // Besides the gamma maximum, the bank voltage changes the row pull and clamp voltages,
            // so both three-value groups are re-read.
            int ret = SetRowBankVoltage(valaR, valaG, valaB);
            int temp;
            GetGammaMax6619(&temp);
            _ls9935Data.GammaMaxValue = temp;

            //行下拉上切电压
            int valOne, valTwo, valThree;
            GetRowPullVoltage(&valOne, &valTwo, &valThree);
            _ls9935Data.RowDownVoltagePointOne = valOne;
            _ls9935Data.RowDownVoltagePointTwo = valTwo;
            _ls9935Data.RowDownVoltagePointThree = valThree;

            GetRowPullVoltageCut(&valOne, &valTwo, &valThree);

            _ls9935Data.RowDownVoltageClampPointOne = valOne;
            _ls9935Data.RowDownVoltageClampPointTwo = valTwo;
            _ls9935Data.RowDownVoltageClampPointThree = valThree;

            return ret;
        }

        /// <summary>
        /// 修改数据相位
        /// </summary>
        /// <param name="rval"></param>
        /// <param name="gval"></param>
        /// <param name="bval"></param>
        /// <returns></returns>
        public unsafe int UpdateDataPhase(int rval, int gval, int bval)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.RDataPhase = rval;
            this._ls9935Data.GDataPhase = gval;
            this._ls9935Data.BDataPhase = bval;

            // All three data phases are sent in one call, then the gamma maximum is refreshed.
            int ret = SetDataPhase(rval, gval, bval);
            int temp;

            GetGammaMax6619(&temp);
            _ls9935Data.GammaMaxValue = temp;

            return ret;
        }

        /// <summary>
        /// 修改模式控制
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateModeValue(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.ModeValue = val;

            // ModeValue is an index into the list built by FunGetModleList.
            return SetModeIndex(val);
        }

        /// <summary>
        /// 修改IsLineShadowOK
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateIsLineShadowOK(bool val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.IsLineShadowOK = val;
            // true becomes 1, which is the only value Initailize reads back as enabled.
            int nVal = 0;
            if (val)
            {
                nVal = 1;
            }

            return SetLevelEnable(nVal);
        }

        /// <summary>
        /// 修改回显模式
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateBackMode(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.BackMode = val;

            // Cached, sent, and the gamma maximum re-read.
            int ret = SetBackMode(val);
            int temp;

            GetGammaMax6619(&temp);
            _ls9935Data.GammaMaxValue = temp;

            return ret;
        }

        /// <summary>
        /// 修改行时钟走向
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateLineClockPhase(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.LineClockPhase = val;

            // Cached, sent, and the gamma maximum re-read.
            int ret = SetRowPhase(val);
            int temp;

            GetGammaMax6619(&temp);
            _ls9935Data.GammaMaxValue = temp;

            return ret;
        }

        /// <summary>
        /// 修改行相位调整
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateRowJiangPing(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.RowJiangPing = val;

            // Cached, sent, and the gamma maximum re-read.
            int ret = SetRowJiangPing(val);
            int temp;

            GetGammaMax6619(&temp);
            _ls9935Data.GammaMaxValue = temp;

            return ret;
        }

        /// <summary>
        /// 修改行duty配比
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateLineDutyRation(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.LineDutyCycle = val;
            // Same selection semantics as the value Initailize obtains from GetRowDutyRation.
            return SetRowDutyRation(val);
        }

        /// <summary>
        /// 修改行输出延时
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public int UpdateRowOEDelay(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.LineOutPutDalay = val;
            // Cached and sent only.
            return SetRowOEDelay(val);
        }

        /// <summary>
        /// 修改总行数
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateTotalLine(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.TotalNumber = val;

            // Cached, sent, and the gamma maximum re-read.
            int ret = SetTotalLine(val);
            int temp;

            GetGammaMax6619(&temp);
            _ls9935Data.GammaMaxValue = temp;

            return ret;
        }

        /// <summary>
        /// 修改3D参数
        /// </summary>
        /// <param name="nValue3D"></param>
        /// <returns></returns>
        public unsafe int UpDate3DParam(int nValue3D)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.Value3D = nValue3D;

            // The maximum is not re-read; only the current compensation is refreshed after the 3D
            // change.
            int ret = Set3DPara(nValue3D);

            double _global;
            GetDeltaK(&_global);
            _ls9935Data.CompensateValue = _global;

            return ret;
        }

        public int UpdateLowPower(bool isLowPower)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }
            this._ls9935Data.IsLowPower = isLowPower;

            // Convert.ToInt32 turns true into 1 and false into 0.
            return SetLowPower(Convert.ToInt32(isLowPower));
        }

        /// <summary>
        /// 修改行消影开关#设置列亮行灭开关,切换到pm
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public unsafe int UpdateIsRowSwitch(int val)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            this._ls9935Data.SelectRowSwitch = val;

            // The cached value is what gets sent. Afterwards the sub-field charge time, column
            // cut-off points and column voltages are re-read, because the switch changes them.
            int ret = SetColBlankingStatus6619(this._ls9935Data.SelectRowSwitch);

            int val0, val1, val2;

            //子场前消影
            GetColBankingTime(&val0);
            _ls9935Data.LineCharge = val0;

            //行扫描模式上切电压485页面
            GetMCup(&val0, &val1, &val2);

            _ls9935Data.ColEliminateUpPointOne = val0;
            _ls9935Data.ColEliminateUpPointTwo = val1;
            _ls9935Data.ColEliminateUpPointThree = val2;

            //子场充电静态电压485页面
            GetBlSel(&val0, &val1, &val2);

            _ls9935Data.ColUpVoltageOne = val0;
            _ls9935Data.ColUpVoltageTwo = val1;
            _ls9935Data.ColUpVoltageThree = val2;

            return ret;
        }

        /// <summary>
        /// 带离开关处理程序
        /// </summary>
        /// <returns></returns>
        public int Update32Port(int val)
        {
            if (_ls9935Data == null)
            {
                return 0;
            }
            _ls9935Data.Select32Port = val;
            // The cached value is what gets sent; nothing is re-read.
            return Set32Port(_ls9935Data.Select32Port);
        }

        /// <summary>
        /// 端口相位
        /// </summary>
        public int UpdateNovaPortPhase(int val)
        {
            if (_ls9935Data == null)
            {
                return 0;
            }
            // The phase goes straight to the library; nothing is cached.
            return SetNovaPortPhase(val);
        }

        /// <summary>
        /// 获取Gma表
        /// </summary>
        /// <param name="gamaValue"></param>
        /// <param name="minGama"></param>
        /// <param name="step"></param>
        /// <param name="maxGama"></param>
        public unsafe void GetGamaTable(double gamaValue, int minGama, int step, int maxGama)
        {
            int[] pGama = new int[256];

            // A gamma outside [1, 4] falls back to 2.8f, e.g. 0.5 does; 1 and 4 are kept. The
            // float literal widened to double is about 2.7999999523, not exactly 2.8.
            if (gamaValue < 1 || gamaValue > 4)
            {
                gamaValue = 2.8f;
            }

            fixed (int* pPGama = &pGama[0])
            {
                // The returned int is ignored here. The zero count is 0 and the 256-int buffer
                // receives the table.
                int t = CreateGammaTable6619(gamaValue, minGama, step, maxGama, 0, pPGama);
            }

            byte[] data1 = new byte[512];
            // 256 ints become 512 bytes. The array allocated on the line above is replaced, not
            // filled.
            data1 = GetGammaTable9935(pGama);
            // GameTable must already hold at least 512 bytes, because the copy writes into it in
            // place.
            Array.Copy(data1, _ls9935Data.GameTable, data1.Length);

            // The table is written to a fresh file in the config folder, replacing any earlier
            // table.
            WriteGammaTable
                (ConstValue.CONFIG_FOLDER + "sc6618.gamdat", _ls9935Data.GameTable, true);
        }

        /// <summary>
        /// 写入Gamma表
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="gammaArray"></param>
        public static void WriteGammaTable(string fileName, byte[] gammaArray, bool createNew)
        {
            FileStream stream = null;

            try
            {
                // createNew creates the folder if needed and truncates the file. Append mode
                // instead requires the folder to exist and adds to the end of the file.
                if (createNew)
                {
                    if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                    }

                    stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                }
                else
                {
                    stream = new FileStream(fileName, FileMode.Append, FileAccess.Write, FileShare.None);
                }

                stream.Write(gammaArray, 0, gammaArray.Length);
                stream.Close();
                stream.Dispose();
            }
            catch (Exception)
            {
                // Errors are swallowed after closing any open stream, so a failed write is silent.
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
            }
        }

        /// <summary>
        /// 将获取的Gamma表转化成9935需要的格式
        /// </summary>
        /// <param name="gammaArray"></param>
        /// <returns></returns>
        public static byte[] GetGammaTable9935(int[] gammaArray)
        {
            // Two bytes per entry, low byte then high byte, with bits above 16 dropped: 0x1234
            // gives 0x34, 0x12, and 70000 (0x11170) gives 0x70, 0x11. i is advanced twice per
            // iteration, once inside the loop body and once in the header.
            byte[] reByte = new byte[gammaArray.Length * 2];
            for (int i = 0, j = 0; j < gammaArray.Length; i++, j++)
            {
                reByte[i] = (byte)gammaArray[j];
                i++;
                reByte[i] = (byte)(gammaArray[j] >> 8);
            }

            return reByte;
        }

        /// <summary>
        /// 是否为简约版
        /// </summary>
        /// <param name="isStreamline"></param>
        public void SetJianMode(bool isStreamline)
        {
            // Maps the flag to 1 or 0. The call with an int resolves to the native SetJianMode,
            // not back to this bool overload; the status is discarded.
            int val = 0;
            if (isStreamline)
            {
                val = 1;
            }
            else
            {
                val = 0;
            }

            int nRet = SetJianMode(val);

        }

        /// <summary>
        /// 设置新旧模组
        /// </summary>
        /// <param name="isNewPcbVerssion"></param>
        public void SetNewPcbVersion(bool isNewPcbVerssion)
        {
            // Maps the flag to 1 or 0 for the native call and discards its status.
            int val = 0;
            if (isNewPcbVerssion)
            {
                val = 1;
            }
            else
            {
                val = 0;
            }

            int nRet = SetPCBVersion(val);
        }

        /// <summary>
        /// 生成Gamma 表
        /// </summary>
        /// <param name="dGammaPara"></param>
        /// <param name="nStart"></param>
        /// <param name="nStep"></param>
        /// <param name="nMaxVal"></param>
        /// <param name="nZeroNum"></param>
        public unsafe int[] GetNewGammaTable(double dGammaPara, int nStart, int nStep, int nMaxVal, int nZeroNum)
        {
            int[] pGama = new int[256];

            // Same clamp as GetGamaTable: values outside [1, 4] become 2.8f widened to double.
            if (dGammaPara < 1 || dGammaPara > 4)
            {
                dGammaPara = 2.8f;
            }

            fixed (int* ppGama = &pGama[0])
            {
                // Unlike GetGamaTable, the returned int scales every entry: with t = 2 an entry of
                // 100 becomes 200, and with t = 0 the whole table becomes zero.
                int t = CreateGammaTable6619(dGammaPara, nStart, nStep, nMaxVal, nZeroNum, ppGama);

                for (int i = 0; i < pGama.Length; i++)
                {
                    pGama[i] *= t;
                }
            }
            return pGama;
        }

        /// <summary>
        /// 取Pm 数据
        /// </summary>
        /// <param name="nPara"></param>
        /// <param name="nTotalByte"></param>
        /// <param name="tempCount">数据块的索引</param>
        /// <param name="filePath">写出数据的文件路径</param>
        /// <param name="index">sc9935出的Pm数据偏移开始位置</param>
        /// <returns></returns>
        private unsafe byte[] GetDataFrom9935IC(int[] nPara, int nTotalByte, int tempCount, int index, string filePath)
        {
            #region 声明变量
            // data holds one block, sized by its length, while GetParamArr receives every block.
            // Pinning the first element throws when nTotalByte is 0, which is why both callers
            // return early in that case.
            byte[] data = new byte[nPara[tempCount]], GetParamArr = new byte[nTotalByte];
            fixed (byte* pArr = &GetParamArr[0])
            {
                GetGenParamToBuf6619(pArr, nTotalByte);
            }
            // FileMode.Create truncates the text file, so it only ever holds the latest export of
            // this block.
            FileStream fs = new FileStream(filePath, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            string strValue = "";
            int writeCount = 0;
            #endregion

            for (int i = 0; i < nPara[tempCount]; i++)
            {
                // Each byte is prepended, so after four bytes the string is big-endian: bytes
                // 0x11, 0x22, 0x33, 0x44 give "44332211".
                strValue = GetParamArr[i + index].ToString("X2") + strValue;

                if ((i + 1) % 4 == 0)
                {
                    // Reading the string from the end restores the original order, so data[0..3]
                    // become 0x11, 0x22, 0x33, 0x44 and data matches the block byte for byte.
                    if (4 * writeCount + 3 < data.Length)
                    {
                        data[4 * writeCount] = Convert.ToByte(int.Parse(strValue.Substring(6, 2), NumberStyles.HexNumber));
                        data[4 * writeCount + 1] = Convert.ToByte(int.Parse(strValue.Substring(4, 2), NumberStyles.HexNumber));
                        data[4 * writeCount + 2] = Convert.ToByte(int.Parse(strValue.Substring(2, 2), NumberStyles.HexNumber));
                        data[4 * writeCount + 3] = Convert.ToByte(int.Parse(strValue.Substring(0, 2), NumberStyles.HexNumber));
                    }
                    writeCount++;
                    // Each complete group is written as a line like "44332211,". When the block
                    // length is not a multiple of 4, e.g. 10, the last 2 bytes are neither written
                    // nor copied and stay 0 in data.
                    strValue += ",\r\n";
                    sw.Write(strValue);
                    strValue = "";
                }
            }
            sw.Close();
            fs.Close();

            return data;
        }

        /// <summary>
        /// 判断Pm数据是否有效
        /// </summary>
        /// <param name="pmData"></param>
        /// <returns></returns>
        private bool PmDataIsValid(byte[] pmData)
        {
            // A buffer shorter than 4096 bytes is invalid, and so is one made only of zeros. The
            // first non-zero byte makes it valid.
            if (pmData == null || pmData.Length < DataLength)
            {
                return false;
            }

            int count = 0;

            for (int i = 0; i < pmData.Length; i++)
            {
                if (pmData[i] != 0)
                {
                    return true;
                }

                count++;
            }

            // The loop only finishes when every byte was zero, so count always equals the length
            // here and the result is false.
            if (count == pmData.Length)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 更改参数
        /// </summary>
        public unsafe void UpdateParamaters(bool isTrue)
        {
            if (this._ls9935Data == null)
            {
                return;
            }

            // Control card 0 is selected before any value is pushed.
            SetControlCardID(0);

            SetFieldFrequence6619(this._ls9935Data.FriedFreuquance);

            SetSystemClock6619(this._ls9935Data.SystemClock);

            SetShiftClock6619(this._ls9935Data.ShiftClock);

            // With isTrue the shift length is rounded up to a multiple of 16 as in
            // UpdateShiftLength, e.g. 100 becomes 112, and the cache keeps the rounded value.
            if (isTrue)
            {
                if (this._ls9935Data.ShiftLenth % 16 != 0)
                {
                    this._ls9935Data.ShiftLenth = (this._ls9935Data.ShiftLenth / 16 + 1) * 16;
                }

                SetShiftLen6619(this._ls9935Data.ShiftLenth);
            }

            //开始扫描归并模式扫描线(开始扫描归并线前四位)
            int val0, val1, val2, val3;
            // The cached start-scan values are replaced by the library's current ones here, and
            // those same values are sent back further down.
            GetStartScan(&val0, &val1, &val2, &val3);

            _ls9935Data.StartScanOne = val0;
            _ls9935Data.StartScanTwo = val1;
            _ls9935Data.StartScanThree = val2;
            _ls9935Data.StartScanFour = val3;

            //先把Gamma设置起点和步长
            SetGammaStart6619(this._ls9935Data.GammaStartValue);
            SetGammaStep6619(this._ls9935Data.GammaShift);
            SetBrightBF(this._ls9935Data.MaxBrightness);

            double val4, val5, val6, val7;

            #region 红色跳点

            // The jump points go out in the same rotated order UpdateSetError uses, with JumpOne
            // as the last value and mode equal to the colour index.
            val4 = this._ls9935Data.RedJumpOne;
            val5 = this._ls9935Data.RedJumpTwo;
            val6 = this._ls9935Data.RedCompsentionOne;
            val7 = this._ls9935Data.RedJumpFour;
            SetError(0, 0, val5, val6, val7, val4);
            #endregion

            #region 绿色跳点

            val4 = this._ls9935Data.GreenJumpOne;
            val5 = this._ls9935Data.GreenJumpTwo;
            val6 = this._ls9935Data.GreenCompsentionOne;
            val7 = this._ls9935Data.GreenJumpFour;
            SetError(1, 1, val5, val6, val7, val4);
            #endregion

            #region 蓝色跳点

            val4 = this._ls9935Data.BlueJumpOne;
            val5 = this._ls9935Data.BlueJumpTwo;
            val6 = this._ls9935Data.BlueCompsentionOne;
            val7 = this._ls9935Data.BlueJumpFour;
            SetError(2, 2, val5, val6, val7, val4);

            #endregion

            //动画参数
            SetMinPulse(this._ls9935Data.MinWidth);
            // Minimum pulse, OE levels and clock phase are pushed in that order.
            SetOEHiLevel(this._ls9935Data.OEHiLevel);
            SetOELoLevel(this._ls9935Data.OELoLevel);
            SetClockPhase6619(this._ls9935Data.ClockPhase);


            //消影时间
            SetColBankingWaitingTime(this._ls9935Data.ShadowZone);

            //9930消影
            Set9930SetValue(this._ls9935Data.ShadowZeroVal0, this._ls9935Data.ShadowZeroVal1, this._ls9935Data.ShadowZeroVal2);

            SetRowDownTime(this._ls9935Data.RowShadow);
            SetColBankingTime(this._ls9935Data.LineCharge);
            SetColReleaseTime(this._ls9935Data.ShadowThree);
            SetErrorBegin9929(this._ls9935Data.ErrorBegin);

            SetFirstLine9929(this._ls9935Data.FirstLineRed, this._ls9935Data.FirstLineGreen, this._ls9935Data.FirstLineBlue);

            SetCurrent6619(this._ls9935Data.CurrentRed, this._ls9935Data.CurrentGreen, this._ls9935Data.CurrentBlue);

            //预电流
            SetPreCurrent(this._ls9935Data.RedPresentGain, this._ls9935Data.GreenPresentGain, this._ls9935Data.BluePresentGain);

            //数据相位
            SetDataPhase(_ls9935Data.RDataPhase, _ls9935Data.GDataPhase, _ls9935Data.BDataPhase);

            //灰螺旋值
            SetLowFirstLine(this._ls9935Data.RedLowGrayFirstLine, this._ls9935Data.GreenLowGrayFirstLine, this._ls9935Data.BlueLowGrayFirstLine);

            // Only true sends 1, consistent with Initailize's read-back rule.
            int val = 0;
            if (this._ls9935Data.IsLineShadowOK)
            {
                val = 1;
            }
            SetLevelEnable(val);

            SetColBlankingStatus6619(this._ls9935Data.SelectRowSwitch);

            Set32Port(this._ls9935Data.Select32Port);

            SetHighFrequenceStatus(this._ls9935Data.HighFrequenceStatus);

            Set16to16Mode(this._ls9935Data.PassThroughMode);

            SetMCup(this._ls9935Data.ColEliminateUpPointOne, this._ls9935Data.ColEliminateUpPointTwo, this._ls9935Data.ColEliminateUpPointThree);

            SetBlSel(this._ls9935Data.ColUpVoltageOne, this._ls9935Data.ColUpVoltageTwo, this._ls9935Data.ColUpVoltageThree);

            SetSelVds(this._ls9935Data.CurrentThresholdVoltateOne,
                this._ls9935Data.CurrentThresholdVoltateTwo,
                this._ls9935Data.CurrentThresholdVoltateThree);

            SetIges(this._ls9935Data.ColUpDriveOne, this._ls9935Data.ColUpDriveTwo, this._ls9935Data.ColUpDriveThree);

            SetMPad(this._ls9935Data.ModePinControlOne, this._ls9935Data.ModePinControlTwo, this._ls9935Data.ModePinControlThree);

            SetRowBankingMode(this._ls9935Data.RowEliminateModeOne, this._ls9935Data.RowEliminateModeTwo, this._ls9935Data.RowEliminateModeThree);

            SetRowPullVoltage(this._ls9935Data.RowDownVoltagePointOne,
                this._ls9935Data.RowDownVoltagePointTwo,
                this._ls9935Data.RowDownVoltagePointThree);

            SetRowPullVoltageCut(this._ls9935Data.RowDownVoltageClampPointOne,
                this._ls9935Data.RowDownVoltageClampPointTwo,
                this._ls9935Data.RowDownVoltageClampPointThree);

            SetStartColor(this._ls9935Data.StartColorOne,
                this._ls9935Data.StartColorTwo,
                this._ls9935Data.StartColorThree,
                this._ls9935Data.StartColorFour);

            SetStartScan(this._ls9935Data.StartScanOne,
                this._ls9935Data.StartScanTwo,
                this._ls9935Data.StartScanThree,
                this._ls9935Data.StartScanFour);

            SetDutyRation(this._ls9935Data.DutyRation);

            SetRowMode(this._ls9935Data.RowMergeMode);

            SetBackMode(this._ls9935Data.BackMode);

            SetRowPhase(this._ls9935Data.LineClockPhase);

            SetRowJiangPing(this._ls9935Data.RowJiangPing);

            SetRowDutyRation(this._ls9935Data.LineDutyCycle);

            SetRowOEDelay(this._ls9935Data.LineOutPutDalay);

            // Sends the preset name (or null) and index, with the name converted through GB2312.
            SetBankPreset();

            SetFixValue(this._ls9935Data.FixValue, this._ls9935Data.ROScale);

            //设置阳光屏的参数
            SetSunPara(this._ls9935Data.PreParamEnable?1:0, this._ls9935Data.PreParamValue);

            // Compensation is set after every other parameter, so the cached value is the last one
            // applied.
            SetDeltaK(this._ls9935Data.CompensateValue);

            #region 获取参数

            // After the push, the generated blocks are sized the same way as in FixedJump.
            int[] nPara = new int[4];
            int nTotalBlock, nTotalByte;
            fixed (int* pPara = &nPara[0])
            {
                GetGenParamBufLen6619(4, pPara, &nTotalBlock);
            }

            nTotalByte = 0;

            for (int i = 0; i < nTotalBlock; i++)
            {
                nTotalByte = nTotalByte + nPara[i];
            }
            // With nothing generated, the block export, gamma table, OE data and binary files are
            // all skipped.
            if (nTotalByte == 0)
            {
                return;
            }

            //获取参数
            _ls9935Data.PmData = GetDataFrom9935IC(nPara, nTotalByte, 0, 0, PmPath);
            // Each block starts where the previous ones end. With lengths 1024, 512, 512 and 256
            // the offsets are 0, 1024, 1536 and 2048. Each call fetches the full generated buffer
            // again before slicing its block.
            _ls9935Data.DmFirstData = GetDataFrom9935IC(nPara, nTotalByte, 1, nPara[0], DmFirstPath);
            _ls9935Data.DmSecondData = GetDataFrom9935IC(nPara, nTotalByte, 2, nPara[1] + nPara[0], DmSecondPath);
            _ls9935Data.DmThridData = GetDataFrom9935IC(nPara, nTotalByte, 3, nPara[2] + nPara[1] + nPara[0], DmThirdPath);

            // The gray limit is the gamma maximum scaled by the brightness percentage, with the
            // product formed before dividing by 100f: 4095 and 50 give 2047.5, truncated to 2047
            // by the int cast.
            GetGamaTable(_ls9935Data.GammaValue,
                _ls9935Data.GammaStartValue,
                _ls9935Data.GammaShift,

                    //亮度等级-灰度最大值
                (int)(this._ls9935Data.GammaMaxValue * this._ls9935Data.MaxBrightness / 100f));

            // Reloads the bit counts and OE table after all parameters are applied.
            GetLS9935Data();//获取Gmamma表-敲码时

            // Writes the PM block and block 2 as raw binary; errors in these writes are swallowed.
            WritePmDataToFile(PmFileData, _ls9935Data.PmData);

            WritePmDataToFile(Dm2FileData, _ls9935Data.DmSecondData);

            #endregion
        }

        /// <summary>
        /// 是否反转
        /// </summary>
        /// <returns></returns>
        public unsafe bool GetReverseEnable()
        {
            // Any positive flag counts as reversed; 0 or a negative value does not.
            int nTemp = 0;

            GetRowReverseFlag(&nTemp);
            if (nTemp > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 将代码部分放在LSDataClass中
        /// </summary>
        private unsafe void GetLS9935Data()
        {
            // Exceptions are swallowed. If bits × sub frames is 0, pinning the empty array throws,
            // and BitsNum, SubFrameNum and Factor stay updated while LS9935OEData keeps its
            // previous table. For example, 8 bits and 16 sub frames give a 256-byte table.
            try
            {
                int nBits, nSub, nFactor;
                GetBitsSubFrameNum(&nBits, &nSub, &nFactor);
                _ls9935Data.BitsNum = nBits;
                _ls9935Data.SubFrameNum = nSub;
                _ls9935Data.Factor = nFactor;

                byte[] lsOEData = new byte[nBits * nSub * 2];
                fixed (byte* lpOEData = &lsOEData[0])
                {
                    GetParaTable(lpOEData);//敲Gamma码
                }
                _ls9935Data.LS9935OEData = lsOEData;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 设置Bank预置表
        /// </summary>
        private void SetBankPreset()
        {
            // A null or empty name sends null with the cached index; otherwise the name is sent.
            if (!(this._ls9935Data.BankPresetStr != null && this._ls9935Data.BankPresetStr != "") 
                || this._ls9935Data.BankPresetStr == string.Empty)
            {
                SetPreSet9929(null, this._ls9935Data.BankPreset);
            }
            else
            {
                #region /*解决中文乱码*/
                // Encoding to GB2312 and decoding with the same encoding gives back the original
                // chars, except that characters GB2312 cannot represent become '?'.
                byte[] bytChinese = System.Text.Encoding.GetEncoding("gb2312").GetBytes(_ls9935Data.BankPresetStr);
                char[] charChinese = System.Text.Encoding.GetEncoding("gb2312").GetChars(bytChinese);
                SetPreSet9929(charChinese, this._ls9935Data.BankPreset);
                #endregion               
            }
        }

        /// <summary>
        /// 是否自定义Gamma表
        /// </summary>
        /// <param name="isCustomGamma"></param>
        /// <returns></returns>
        public int UpdateCustomGamma(bool isCustomGamma)
        {
            if (this._ls9935Data == null)
            {
                return 0;
            }

            // true becomes 1 and false 0. The flag is sent without being cached or followed by a
            // re-read.
            int nVal = 0;
            if (isCustomGamma)
            {
                nVal = 1;
            }

            int retVal = SetCustomGammaFlag(nVal);

            return retVal;
        }
    }
}

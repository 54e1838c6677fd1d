using SyveTra.GigabitSystem.Common;
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.LS9926Caculater
{
    /// <summary>
    /// LS9926 parameter calculation through the chip vendor's configuration library
    /// (configDLL6619.dll, opened for the LS9926 with chip ID 10), the LS9926 twin of the LS9929
    /// calculator; chip ID and default PM files as ChipLS9926ExtendProperty gives them.
    /// </summary>
    public unsafe partial class LS9926SpecialParamterCaculate
    {
        #region private  member
        /// <summary>
        /// The size in bytes of the parameter buffer exchanged with loadConfigBuffer6619. The
        /// default files must supply half that many 16-bit words.
        /// </summary>
        private static int DataLength = 2048;
        /// <summary>
        /// All input and output paths are fixed under the application folder's CommonData
        /// directory. pm9926.dat is overwritten on every regeneration, while the pm_9926* files are
        /// only read as defaults.
        /// </summary>
        private static string PmPath = Application.StartupPath + @"\CommonData\pm9926.dat";
        private static string DmFirstPath = Application.StartupPath + @"\CommonData\dm09926.txt";
        private static string DmSecondPath = Application.StartupPath + @"\CommonData\dm19926.txt";
        private static string DmThirdPath = Application.StartupPath + @"\CommonData\dm29926.txt";
        private static string FirstPmOutPath = Application.StartupPath + @"\CommonData\pm_9926.dat";
        private static string Cathode9736PmOutPath = Application.StartupPath + @"\CommonData\pm_9926_973x.dat";

        private LS9926Data _ls9926Data = new LS9926Data();
        private float _gamaValue = 2.8f;
        #endregion

        #region public member
        /// <summary>
        /// The 0 to 2 colour index used as the rgb argument of GetError and SetError.
        /// </summary>
        public enum RGBJump
        {
            red = 0,
            green,
            blue
        }

        /// <summary>
        /// Passed to the library by value, so the member order must match the library's numbering
        /// starting at 0.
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
        [DllImport(("configDLL6619.dll"), CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        public static extern int iniDLL6619(int chipID);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 loadConfigBuffer6619(byte* lpBuffer, Int32 bufLen);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetGenParamBufLen6619(Int32 paramCount, Int32* paramLen, Int32* paraActualCount);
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
        public static extern Int32 SetShiftClock6619(double val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetShiftClockList6619(double* val,Int32* retNum);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetRefreshRateList6619(int* pRefreshRateList, int* nDefaultVal, int* nNum);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetStartRefreshRateList(int* pStartRefreshRate, int* nDefaultVal, int* nNum);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetHighBitsNumList(int* pHighBitsNum, int* nDefaultVal, int* nNum);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetBrightUtilization6619(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetShiftLen6619(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetShiftLen6619(Int32* val);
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
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetRGBSeq9929(RGBSEQ* rgbSeq);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetError(Int32 mode, Int32 rgb, double val0, double val1, double val2, double val3);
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
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetLevelEnable(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetLevelEnable(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetColBlankingStatus6619(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetColBlankingStatus6619(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetParaTable(byte* val);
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
        public static extern Int32 SetHighFrequenceStatus(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetHighFrequenceStatus(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 Get9739Mode(Int32* val);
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
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetDutyRation(double* valList, Int32* nDefault);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetRowMode(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetRowMode(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetBackMode(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetBackMode(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetPreSet9929(char[] pSel, Int32 nIndex);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetPreSetList9929(char* pBuffer, Int32 nBufferLen, Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetPreSet9929(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetRowDutyRation(Int32 nSel);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetRowDutyRation(double* valList, Int32* nDefault);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetRowOEDelay(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetRowOEDelay(Int32* val);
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
        public static extern unsafe Int32 GetJianMode(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetPCBVersion(Int32* nVersion);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetFlashIndex(Int32* nCurrentSelIndex, Int32* TotalSel);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetLeakageIndex(Int32* nCurrentSelIndex, Int32* TotalSel);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32  GetGrayIndex(Int32* nCurrentSelIndex, Int32* TotalSel);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 Get3DPara(Int32* val, Int32* maxVal);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetCustomGammaFlag(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetGammaPara(double* val);
        #endregion
        #endregion

        #region proptery

        public LS9926Data ls9926Data
        {
            get { return _ls9926Data; }
            set { _ls9926Data = value; }
        }

        public float GamaValue
        {
            get { return _gamaValue; }
            set 
            {
                // The value is truncated after scaling by 10. 0.99 gives 9 and is rejected, while
                // 4.09 gives 40 and is accepted. Any rejected value falls back to 2.8 instead of
                // keeping the previous one.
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

        public void Initailize(bool isTrue)
        {
            int nTemp = 0;
            GetFieldFrequence6619(&nTemp);
            _ls9926Data.FriedFreuquance = nTemp;
            GetSystemClock6619(&nTemp);
            _ls9926Data.SystemClock = nTemp;
            if (_ls9926Data.ShiftClockList != null && _ls9926Data.ShiftClockList.Count > 0)
            {
                _ls9926Data.ShiftClockList.Clear();
            }
            // The shift clock, refresh, high-bit and start refresh lists are pinned as 100-entry
            // arrays. A count above 100 reported by the library would overrun them.
            double[] retArray = new double[100];
            int retNum = 0;
            fixed (double* p = &retArray[0])
            {
                GetShiftClockList6619(p, &retNum);
            }
            for (int i = 0; i < retNum; i++)
            {
                _ls9926Data.ShiftClockList.Add(retArray[i]);
            }
            double d;
            GetShiftClock6619(&d);
            _ls9926Data.ShiftClock = Convert.ToDouble(d);
            GetBrightUtilization6619(&nTemp);
            _ls9926Data.BrightnessEfficiency = nTemp;
            // The three refresh-related lists are reloaded only when isTrue is set. Otherwise they
            // keep their earlier contents.
            if (isTrue)
            {
                if (_ls9926Data.MaxRefreshRateList != null && _ls9926Data.MaxRefreshRateList.Count > 0)
                {
                    _ls9926Data.MaxRefreshRateList.Clear();
                }
                int defaultVal, num;
                int[] pRefreshRateList = new int[100];
                fixed (int* p = &pRefreshRateList[0])
                {
                    GetRefreshRateList6619(p, &defaultVal, &num);
                }
                for (int i = 0; i < num; i++)
                {
                    _ls9926Data.MaxRefreshRateList.Add(pRefreshRateList[i]);
                }
                _ls9926Data.MaxRefreshRate = defaultVal;
                if (_ls9926Data.HighNumberList != null && _ls9926Data.HighNumberList.Count > 0)
                {
                    _ls9926Data.HighNumberList.Clear();
                }
                int[] pHighNumber = new int[100];
                fixed (int* p = &pHighNumber[0])
                {
                    GetHighBitsNumList(p, &defaultVal, &num);
                }
                for (int i = 0; i < num; i++)
                {
                    _ls9926Data.HighNumberList.Add(pHighNumber[i]);
                }
                _ls9926Data.HighNumber = defaultVal;
                if (_ls9926Data.StarRefreshRateList != null && _ls9926Data.StarRefreshRateList.Count > 0)
                {
                    _ls9926Data.StarRefreshRateList.Clear();
                }
                int[] pStartRefresh = new int[100];
                fixed (int* p = &pStartRefresh[0])
                {
                    GetStartRefreshRateList(p, &defaultVal, &num);
                }
                for (int i = 0; i < num; i++)
                {
                    _ls9926Data.StarRefreshRateList.Add(pStartRefresh[i]);
                }
                _ls9926Data.StarRefreshRate = defaultVal;
            }
            int nHightBits, nCoverBits, nRestBits, nLoops;
            GetControlInfor(&nHightBits, &nCoverBits, &nRestBits, &nLoops);
            // The positive scan count is the high bits plus the cover bits. The rest bits form the
            // negative scan, and the loop count is not stored.
            _ls9926Data.PositiveScan = nHightBits + nCoverBits;
            _ls9926Data.NegetiveScan = nRestBits;
            GetShiftLen6619(&nTemp);
            _ls9926Data.ShiftLenth = nTemp;
            GetScanNum6619(&nTemp);
            _ls9926Data.ScanType = nTemp;
            GetGammaStart6619(&nTemp);
            _ls9926Data.GammaStartValue = nTemp;
            GetGammaMax6619(&nTemp);
            _ls9926Data.GammaMaxValue = nTemp;
            GetGammaStep6619(&nTemp);
            _ls9926Data.GammaShift = nTemp;
            GetGammaPara(&d);
            _ls9926Data.GammaValue = (float)d;
            GetContrastness6619(&nTemp);
            _ls9926Data.ContrastValue = nTemp;
            GetBrightBF(&nTemp);
            _ls9926Data.MaxBrightness = nTemp;
            RGBSEQ rgbSeq;
            GetRGBSeq9929(&rgbSeq);
            _ls9926Data.RGBSQ = (int)rgbSeq;
            double val0, val1, val2, val3;
            // The library returns the four jump values rotated. The fourth output is JumpOne, and
            // the first three are JumpTwo to JumpFour. SetError takes them in the same rotated
            // order, so the two mappings must stay in step.
            GetError(0, &val0, &val1, &val2, &val3);
            _ls9926Data.RedJumpOne = val3;
            _ls9926Data.RedJumpTwo = val0;
            _ls9926Data.RedJumpThree = val1;
            _ls9926Data.RedJumpFour = val2;
            GetError(1, &val0, &val1, &val2, &val3);
            _ls9926Data.GreenJumpOne = val3;
            _ls9926Data.GreenJumpTwo = val0;
            _ls9926Data.GreenJumpThree = val1;
            _ls9926Data.GreenJumpFour = val2;
            GetError(2, &val0, &val1, &val2, &val3);
            _ls9926Data.BlueJumpOne = val3;
            _ls9926Data.BlueJumpTwo = val0;
            _ls9926Data.BlueJumpThree = val1;
            _ls9926Data.BlueJumpFour = val2;
            double val;
            GetDeltaK(&val);
            _ls9926Data.CompensateValue = val;
            GetMinPulse(&nTemp);
            _ls9926Data.MinWidth = nTemp;
            GetOEHiLevel(&nTemp);
            _ls9926Data.OEHiLevel = nTemp;
            GetOELoLevel(&nTemp);
            _ls9926Data.OELoLevel = nTemp;
            GetClockPhase6619(&nTemp);
            _ls9926Data.ClockPhase = nTemp;
            int retVal = GetColBankingWaitingTime(&nTemp);
            _ls9926Data.ShadowZone = nTemp;
            // The three outputs are reused only as temporaries for the 9930 values. The earlier
            // control-info readings in these variables are already stored.
            retVal = Get9930SetValue(&nHightBits, &nCoverBits, &nRestBits);
            _ls9926Data.ShadowZeroVal0 = nHightBits;
            _ls9926Data.ShadowZeroVal1 = nCoverBits;
            _ls9926Data.ShadowZeroVal2 = nRestBits;
            GetRowDownTime(&nTemp);
            _ls9926Data.RowShadow = nTemp;
            GetColBankingTime(&nTemp);
            _ls9926Data.LineCharge = nTemp;
            GetColReleaseTime(&nTemp);
            _ls9926Data.ShadowThree = nTemp;
            GetErrorBegin9929(&nTemp);
            _ls9926Data.ErrorBegin = nTemp;
            GetPCBVersion(&nTemp);
            _ls9926Data.IsNewPcbVersion = Convert.ToBoolean(nTemp);
            // ModeList is emptied here and is not refilled by this method.
            if (_ls9926Data.ModeList != null && _ls9926Data.ModeList.Count > 0)
            {
                _ls9926Data.ModeList.Clear();
            }
            GetLevelEnable(&nTemp);
            if (nTemp == 1)
            {
                _ls9926Data.IsLineShadowOK = true;
            }
            else
            {
                _ls9926Data.IsLineShadowOK = false;
            }
            GetColBlankingStatus6619(&nTemp);
            _ls9926Data.SelectRowSwitch = nTemp;
            Get32Port(&nTemp);
            _ls9926Data.Select32Port = nTemp;
            int nRed, nGreen, nBlue, nFour;
            GetFirstLine9929(&nRed, &nGreen, &nBlue);
            _ls9926Data.FirstLineRed = nRed;
            _ls9926Data.FirstLineGreen = nGreen;
            _ls9926Data.FirstLineBlue = nBlue;
            GetCurrent6619(&nRed, &nGreen, &nBlue);
            _ls9926Data.CurrentRed = nRed;
            _ls9926Data.CurrentGreen = nGreen;
            _ls9926Data.CurrentBlue = nBlue;
            GetHighFrequenceStatus(&nTemp);
            _ls9926Data.HighFrequenceStatus = nTemp;
            Get9739Mode(&nTemp);
            _ls9926Data.Mode9739 = nTemp;
            Get16to16Mode(&nTemp);
            _ls9926Data.PassThroughMode = nTemp;
            GetDataPhase(&nRed, &nGreen, &nBlue);
            _ls9926Data.RDataPhase = nRed;
            _ls9926Data.GDataPhase = nGreen;
            _ls9926Data.BDataPhase = nBlue;
            int valFix;
            double scale;
            GetFixValue(&valFix, &scale);
            _ls9926Data.FixValue = valFix;
            // The scale is rounded to two decimals before caching, e.g. 0.3456 becomes 0.35.
            _ls9926Data.ROScale = Math.Round(scale, 2);
            GetMCup(&nRed, &nGreen, &nBlue);
            _ls9926Data.ColEliminateUpPointOne = nRed;
            _ls9926Data.ColEliminateUpPointTwo = nGreen;
            _ls9926Data.ColEliminateUpPointThree = nBlue;
            GetBlSel(&nRed, &nGreen, &nBlue);
            _ls9926Data.ColUpVoltageOne = nRed;
            _ls9926Data.ColUpVoltageTwo = nGreen;
            _ls9926Data.ColUpVoltageThree = nBlue;
            GetSelVds(&nRed, &nGreen, &nBlue);
            _ls9926Data.CurrentThresholdVoltateOne = nRed;
            _ls9926Data.CurrentThresholdVoltateTwo = nGreen;
            _ls9926Data.CurrentThresholdVoltateThree = nBlue;
            GetIges(&nRed, &nGreen, &nBlue);
            _ls9926Data.ColUpDriveOne = nRed;
            _ls9926Data.ColUpDriveTwo = nGreen;
            _ls9926Data.ColUpDriveThree = nBlue;
            GetMPad(&nRed, &nGreen, &nBlue);
            _ls9926Data.ModePinControlOne = nRed;
            _ls9926Data.ModePinControlTwo = nGreen;
            _ls9926Data.ModePinControlThree = nBlue;
            GetRowBankingMode(&nRed, &nGreen, &nBlue);
            _ls9926Data.RowEliminateModeOne = nRed;
            _ls9926Data.RowEliminateModeTwo = nGreen;
            _ls9926Data.RowEliminateModeThree = nBlue;
            GetRowPullVoltage(&nRed, &nGreen, &nBlue);
            _ls9926Data.RowDownVoltagePointOne = nRed;
            _ls9926Data.RowDownVoltagePointTwo = nGreen;
            _ls9926Data.RowDownVoltagePointThree = nBlue;
            GetRowPullVoltageCut(&nRed, &nGreen, &nBlue);
            _ls9926Data.RowDownVoltageClampPointOne = nRed;
            _ls9926Data.RowDownVoltageClampPointTwo = nGreen;
            _ls9926Data.RowDownVoltageClampPointThree = nBlue;
            GetStartColor(&nRed, &nGreen, &nBlue, &nFour);
            _ls9926Data.StartColorOne = nRed;
            _ls9926Data.StartColorTwo = nGreen;
            _ls9926Data.StartColorThree = nBlue;
            _ls9926Data.StartColorFour = nFour;
            GetStartScan(&nRed, &nGreen, &nBlue, &nFour);
            _ls9926Data.StartScanOne = nRed;
            _ls9926Data.StartScanTwo = nGreen;
            _ls9926Data.StartScanThree = nBlue;
            _ls9926Data.StartScanFour = nFour;
            if (_ls9926Data.DutyRationList != null && _ls9926Data.DutyRationList.Count>0)
            {
                _ls9926Data.DutyRationList.Clear();
            }
            // The library fills exactly seven duty ratio entries, and the loop copies all seven
            // regardless of content.
            double[] valList = new double[7];
            fixed (double* p=&valList[0])
            {
                GetDutyRation(p, &nTemp);
            }
            for (int i = 0; i < 7; i++)
            {
                _ls9926Data.DutyRationList.Add(valList[i]);
            }
            // The default selection reported by the library is written straight back, so the
            // library's active duty ratio matches the cached index.
            SetDutyRation(nTemp);
            _ls9926Data.DutyRation = nTemp;
            GetRowMode(&nTemp);
            _ls9926Data.RowMergeMode = nTemp;
            FunGetBankPreset();
            int nModeStatus;
            GetBackMode(&nModeStatus);
            _ls9926Data.BackMode = nModeStatus;
            GetRowPhase(&nModeStatus);
            _ls9926Data.LineClockPhase = nModeStatus;
            GetRowJiangPing(&nModeStatus);
            _ls9926Data.RowJiangPing = nModeStatus;
            if (_ls9926Data.LineDutyCycleList != null && _ls9926Data.LineDutyCycleList.Count > 0)
            {
                _ls9926Data.LineDutyCycleList.Clear();
            }
            double[] lineDutyCycle = new double[7];
            fixed (double* p = &lineDutyCycle[0])
            {
                GetRowDutyRation(p, &nTemp);
            }
            for (int i = 0; i < 7; i++)
            {
                _ls9926Data.LineDutyCycleList.Add(lineDutyCycle[i]);
            }
            // Same write-back as the column duty ratio: the reported default becomes the active
            // row duty ratio.
            SetRowDutyRation(nTemp);
            _ls9926Data.LineDutyCycle = nTemp;
            GetRowOEDelay(&nModeStatus);
            _ls9926Data.LineOutPutDalay = nModeStatus;
            GetTotalLine(&nModeStatus);
            _ls9926Data.TotalNumber = nModeStatus;
            // The OE table depends on the settings read above, so it is fetched after them.
            GetLS9926Data();
            GetJianMode(&nTemp);
            _ls9926Data.IsSimplyfy=Convert.ToBoolean(nTemp);
            Int32 curFlashIndex = 0;
            Int32 curFlashTotal = 0;
            GetFlashIndex(&curFlashIndex, &curFlashTotal);
            _ls9926Data.CurFlashIndex = curFlashIndex;
            _ls9926Data.CurFlashTotal = curFlashTotal;
            Int32 curLeakageIndex = 0;
            Int32 curLeakageTotal = 0;
            GetLeakageIndex(&curLeakageIndex, &curLeakageTotal);
            _ls9926Data.CurLeakageIndex = curLeakageIndex;
            _ls9926Data.CurLeakageTotal = curLeakageTotal;

            Int32 curGrayIndex = 0;
            Int32 curGrayTotal = 0;
            GetGrayIndex(&curGrayIndex, &curGrayTotal);
            _ls9926Data.CurGrayIndex = curGrayIndex;
            _ls9926Data.CurGrayTotal = curGrayTotal;

            Int32 value3D = 0;
            Int32 value3DMax = 0;
            Get3DPara(&value3D, &value3DMax);
            _ls9926Data.Value3D = value3D;
            _ls9926Data.Value3DMax = value3DMax;
            
            Int32 isNewVersion = 0;
            GetCustomGammaFlag(&isNewVersion);
        }

        /// <summary>
        /// The list starts with the entry "other", followed by the '$'-separated names from the
        /// library. Empty names are skipped, and BankPreset is set to the library's current
        /// selection.
        /// </summary>
        private void FunGetBankPreset()
        {
            if (_ls9926Data.BankPresetList != null || _ls9926Data.BankPresetList.Count!=0)
            {
                _ls9926Data.BankPresetList.Clear();
            }
            int nPLen = 0;
            // One extra char past the 1024 passed to the library leaves room for a terminator.
            char[] pBuffer = new char[1024 + 1];
            fixed (char* p = &pBuffer[0])
            {
                GetPreSetList9929(p, 1024, &nPLen);
            }
            _ls9926Data.BankPresetList.Add("other");
            // The library writes narrow bytes into the char buffer. Re-encoding the chars as
            // UTF-16 in little-endian order recovers those raw bytes in memory order, and the
            // first nPLen of them are then decoded as UTF-8.
            byte[] tempBuffer = System.Text.Encoding.Unicode.GetBytes(pBuffer);
            byte[] temp1 = new byte[nPLen];
            Array.Copy(tempBuffer, 0, temp1, 0, nPLen);
            string pStrResult = System.Text.Encoding.UTF8.GetString(temp1);
            string[] strRel = pStrResult.Split('$');


            foreach (string val in strRel)
            {
                if (val!=null && val!="")
                {
                    _ls9926Data.BankPresetList.Add(val);
                }
            }
            GetPreSet9929(&nPLen);
            _ls9926Data.BankPreset = nPLen;
        }

        public void ReadParamaters(bool isFirstLoad,DecodeType decodeType)
        {
            // The library is initialised with chip ID 4 before any buffer is loaded. Every get and
            // set below relies on that state.
            iniDLL6619(10);
            // The file is read when this is the first load or when the cached PmData is unusable.
            // Otherwise the cached buffer is pushed back into the library unchanged.
            if (isFirstLoad || !PmDataIsValid(_ls9926Data.PmData))
            {
                StreamReader sr = null;
                // The four Cathode97 decode types have their own default table; every other decode
                // type uses the common file (as ChipLS9926ExtendProperty chooses).
                if (decodeType == DecodeType.Cathode97_12 || decodeType == DecodeType.Cathode97_16
                    || decodeType == DecodeType.Cathode97_15 || decodeType == DecodeType.Cathode97_38)
                {
                    sr = File.OpenText(Cathode9736PmOutPath);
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
                // Each comma-separated field is one hex word split into two bytes, low byte first:
                // "1A2B" gives 0x2B then 0x1A. 1024 fields fill the 2048-byte buffer, so the file
                // must hold at least that many fields.
                for (int index = 0; index < DataLength / 2; index++)
                {
                    arrays[dataNum] = (byte)(Convert.ToInt32(allData[index], 16));
                    dataNum++;
                    arrays[dataNum] = (byte)(Convert.ToInt32(allData[index], 16) >> 8);
                    dataNum++;
                }
                if (_ls9926Data == null)
                {
                    return;
                }
                _ls9926Data.PmData = new byte[DataLength];
                // PmData keeps its own copy of the parsed buffer, so later reloads can skip the
                // file.
                Array.Copy(arrays, _ls9926Data.PmData, arrays.Length);
                fixed (byte* p = &arrays[0])
                {
                    loadConfigBuffer6619(p, DataLength);
                }
            }
            else
            {
                if (_ls9926Data == null)
                {
                    return;
                }
                // This path relies on PmDataIsValid having confirmed that the buffer is at least
                // 2048 bytes long.
                fixed (byte* p = &_ls9926Data.PmData[0])
                {
                    loadConfigBuffer6619(p, DataLength);
                }
            }
            // After loading, every cached field and the option lists are refreshed from the
            // library, including the refresh rate lists.
            Initailize(true);
        }

        /// <summary>
        /// Pushes every cached field into the library and then regenerates the parameter and data
        /// files and the gamma table. The order matters: the clocks and shift length go first,
        /// because the library derives the start scan values read back right after.
        /// </summary>
        public void UpdateParamaters(bool isTrue)
        {
            if (_ls9926Data == null)
            {
                return;
            }

            // Control card ID 0 is set before any timing value is written.
            SetControlCardID(0);
            SetFieldFrequence6619(_ls9926Data.FriedFreuquance);
            SetSystemClock6619(_ls9926Data.SystemClock);
            SetShiftClock6619(_ls9926Data.ShiftClock);
            // When isTrue is false the shift length is not sent, and the library keeps its current
            // value.
            if (isTrue)
            {
                // The shift length is rounded up to the next multiple of 16: 70 becomes 80, 64
                // stays 64, and 0 stays 0.
                if (_ls9926Data.ShiftLenth % 16 != 0)
                {
                    _ls9926Data.ShiftLenth = (_ls9926Data.ShiftLenth / 16 + 1) * 16;
                }
                SetShiftLen6619(_ls9926Data.ShiftLenth);
            }
            int nTemp0, nTemp1, nTemp2,nTemp3;
            // The start scan values are read back from the library and then written again
            // unchanged further down. Any cached value set before this call is lost.
            GetStartScan(&nTemp0, &nTemp1, &nTemp2, &nTemp3);
            _ls9926Data.StartScanOne = nTemp0;
            _ls9926Data.StartScanTwo = nTemp1;
            _ls9926Data.StartScanThree = nTemp2;
            _ls9926Data.StartScanFour = nTemp3;
            SetGammaStart6619(_ls9926Data.GammaStartValue);
            SetGammaStep6619(_ls9926Data.GammaShift);
            SetBrightBF(_ls9926Data.MaxBrightness);

            double red1 = _ls9926Data.RedJumpOne;
            double red2 = _ls9926Data.RedJumpTwo;
            double red3 = _ls9926Data.RedJumpThree;
            double red4 = _ls9926Data.RedJumpFour;
            // The argument order here is the inverse of the GetError mapping in Initailize: Two,
            // Three, Four, then One last. The first argument, 0 to 2, matches the colour index
            // here.
            SetError(0, 0, red2, red3, red4, red1);
            double green1 = _ls9926Data.GreenJumpOne;
            double green2 = _ls9926Data.GreenJumpTwo;
            double green3 = _ls9926Data.GreenJumpThree;
            double green4 = _ls9926Data.GreenJumpFour;
            SetError(1, 1, green2, green3, green4, green1);
            double blue1 = _ls9926Data.BlueJumpOne;
            double blue2 = _ls9926Data.BlueJumpTwo;
            double blue3 = _ls9926Data.BlueJumpThree;
            double blue4 = _ls9926Data.BlueJumpFour;
            SetError(2, 2, blue2, blue3, blue4, blue1);
            SetMinPulse(_ls9926Data.MinWidth);
            SetOEHiLevel(_ls9926Data.OEHiLevel);
            SetOELoLevel(_ls9926Data.OELoLevel);
            SetClockPhase6619(_ls9926Data.ClockPhase);
            SetColBankingWaitingTime(_ls9926Data.ShadowZone);
            Set9930SetValue(_ls9926Data.ShadowZeroVal0, _ls9926Data.ShadowZeroVal1, _ls9926Data.ShadowZeroVal2);
            SetRowDownTime(_ls9926Data.RowShadow);
            SetColBankingTime(_ls9926Data.LineCharge);
            SetColReleaseTime(_ls9926Data.ShadowThree);
            SetErrorBegin9929(_ls9926Data.ErrorBegin);
            SetFirstLine9929(_ls9926Data.FirstLineRed, _ls9926Data.FirstLineGreen, _ls9926Data.FirstLineBlue);
            SetCurrent6619(_ls9926Data.CurrentRed, _ls9926Data.CurrentGreen, _ls9926Data.CurrentBlue);
            SetDataPhase(_ls9926Data.RDataPhase, _ls9926Data.GDataPhase, _ls9926Data.BDataPhase);
            int nTemp = 0;
            if (_ls9926Data.IsLineShadowOK)
            {
                nTemp = 1;
            }
            SetLevelEnable(nTemp);
            SetColBlankingStatus6619(_ls9926Data.SelectRowSwitch);
            Set32Port(_ls9926Data.Select32Port);
            SetHighFrequenceStatus(_ls9926Data.HighFrequenceStatus);
            Set16to16Mode(_ls9926Data.PassThroughMode);
            SetFixValue(_ls9926Data.FixValue, _ls9926Data.ROScale);
            SetMCup(_ls9926Data.ColEliminateUpPointOne, _ls9926Data.ColEliminateUpPointTwo, _ls9926Data.ColEliminateUpPointThree);
            SetBlSel(_ls9926Data.ColUpVoltageOne, _ls9926Data.ColUpVoltageTwo, _ls9926Data.ColUpVoltageThree);
            SetSelVds(_ls9926Data.CurrentThresholdVoltateOne, _ls9926Data.CurrentThresholdVoltateTwo, _ls9926Data.CurrentThresholdVoltateThree);
            SetIges(_ls9926Data.ColUpDriveOne, _ls9926Data.ColUpDriveTwo, _ls9926Data.ColUpDriveThree);
            SetMPad(_ls9926Data.ModePinControlOne, _ls9926Data.ModePinControlTwo, _ls9926Data.ModePinControlThree);
            SetRowBankingMode(_ls9926Data.RowEliminateModeOne, _ls9926Data.RowEliminateModeTwo, _ls9926Data.RowEliminateModeThree);
            SetRowPullVoltage(_ls9926Data.RowDownVoltagePointOne, _ls9926Data.RowDownVoltagePointTwo, _ls9926Data.RowDownVoltagePointThree);
            SetRowPullVoltageCut(_ls9926Data.RowDownVoltageClampPointOne, _ls9926Data.RowDownVoltageClampPointTwo, _ls9926Data.RowDownVoltageClampPointThree);
            SetStartColor(_ls9926Data.StartColorOne, _ls9926Data.StartColorTwo, _ls9926Data.StartColorThree, _ls9926Data.StartColorFour);
            SetStartScan(_ls9926Data.StartScanOne, _ls9926Data.StartScanTwo, _ls9926Data.StartScanThree, _ls9926Data.StartScanFour);
            SetDutyRation(_ls9926Data.DutyRation);
            SetRowMode(_ls9926Data.RowMergeMode);
            SetBackMode(_ls9926Data.BackMode);
            SetRowPhase(_ls9926Data.LineClockPhase);
            SetRowJiangPing(_ls9926Data.RowJiangPing);
            SetRowDutyRation(_ls9926Data.LineDutyCycle);
            SetRowOEDelay(_ls9926Data.LineOutPutDalay);
            // The preset is applied by name when one is stored, or by index alone otherwise.
            SetBankPreset();
            SetDeltaK(_ls9926Data.CompensateValue);
            // Section lengths come from the library in this order: parameter table, then the
            // first, second and third data tables.
            int[] parameterlen = new int[4];
            int nParaCount = 0;
            fixed (int* p = &parameterlen[0])
            {
                // At most four section lengths are requested. nParaCount limits how many of them
                // are summed.
                GetGenParamBufLen6619(4, p, &nParaCount);
            }
            int nTotalBytes = 0;
            for (int i = 0; i < nParaCount; i++)
            {
                nTotalBytes += parameterlen[i];
            }
            // If the library reports no parameter bytes, nothing is regenerated. The files and
            // PmData keep their previous contents.
            if (nTotalBytes==0)
            {
                return;
            }
            // Sections sit back to back in the library buffer. Offsets are 0, len0, len0+len1 and
            // len0+len1+len2. For example, lengths 512, 256, 256 and 256 give starts 0, 512, 768
            // and 1024.
            _ls9926Data.PmData = GetDataFrom9926IC(parameterlen, nTotalBytes, 0, 0, PmPath);
            _ls9926Data.DmFirstData = GetDataFrom9926IC(parameterlen, nTotalBytes, 1, parameterlen[0], DmFirstPath);
            _ls9926Data.DmSecondData = GetDataFrom9926IC(parameterlen, nTotalBytes, 2, parameterlen[1] + parameterlen[0], DmSecondPath);
            _ls9926Data.DmThridData = GetDataFrom9926IC(parameterlen, nTotalBytes, 3, parameterlen[2] + parameterlen[1] + parameterlen[0], DmThirdPath);
            // The gamma ceiling is scaled by the brightness percentage. GammaMaxValue 4095 at
            // MaxBrightness 80 gives (int)(4095*80/100f) = 3276.
            GetGamaTable(_ls9926Data.GammaValue, _ls9926Data.GammaStartValue, _ls9926Data.GammaShift, (int)(_ls9926Data.GammaMaxValue * _ls9926Data.MaxBrightness / 100f));
            GetLS9926Data();
        }

        /// <summary>
        /// A buffer shorter than 2048 bytes, or made up only of zero bytes, counts as missing.
        /// Either one forces a reload from the default file.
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
            // This check is reached only when every byte was zero, because the loop returns on the
            // first non-zero byte.
            if (check == pmData.Length)
            {
                return false;
            }
            return true;
        }
        private void GetLS9926Data()
        {
            int nBitsNum, nSubFrameNum, nFactor;
            GetBitsSubFrameNum(&nBitsNum, &nSubFrameNum, &nFactor);
            _ls9926Data.BitsNum = nBitsNum;
            _ls9926Data.SubFrameNum = nSubFrameNum;
            _ls9926Data.Factor = nFactor;
            // The table holds two bytes per bit and subframe slot, e.g. 12 bits by 8 subframes
            // gives 192 bytes. If either count is 0 the array is empty and pinning temp[0] throws.
            byte[] temp = new byte[nBitsNum * nSubFrameNum * 2];
            fixed (byte* p = &temp[0])
            {
                GetParaTable(p);
            }
            _ls9926Data.LS9926OEData = temp;
        }

        /// <summary>
        /// An empty preset string sends null with the index, so the library picks the preset by
        /// index alone. Otherwise the text goes through a gb2312 byte round trip before being
        /// passed.
        /// </summary>
        private void SetBankPreset()
        {
            if (_ls9926Data.BankPresetStr == null ||_ls9926Data.BankPresetStr == "" || _ls9926Data.BankPresetStr==string.Empty)
            {
                SetPreSet9929(null, _ls9926Data.BankPreset);
            }
            else
            {
                byte[] buffer = System.Text.Encoding.GetEncoding("gb2312").GetBytes(_ls9926Data.BankPresetStr);
                Char[] chars = System.Text.Encoding.GetEncoding("gb2312").GetChars(buffer);
                SetPreSet9929(chars, _ls9926Data.BankPreset);
            }
        }
        public int UpdateNovaPortPhase(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            return SetNovaPortPhase(val);
        }

        public void GetGamaTable(double gamaValue,int minGama, int step, int maxGama)
        {
            // The library is expected to fill exactly 256 entries. A larger table would overrun
            // this pinned array.
            int[] gammaArray = new int[256];
            // Out-of-range gamma is replaced by 2.8 rather than clamped to the nearer bound.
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
            // The 256 ints become 512 bytes, two per entry, low byte first. The preceding
            // allocation is replaced by the returned array.
            gammaByte= GetGammaTable9926(gammaArray);
            // GameTable must be at least 512 bytes, or Array.Copy throws.
            Array.Copy(gammaByte, _ls9926Data.GameTable, gammaByte.Length);            
            // The table file is recreated on every call. The write runs as part of each
            // UpdateParamaters and UpdateSetError.
            WriteGammaTable(SyveTra.GigabitSystem.Common.ConstValue.CONFIG_FOLDER + "sc6618.gamdat", _ls9926Data.GameTable, true);
        }

        /// <summary>
        /// createNew truncates or creates the file and makes any missing folder. Otherwise the
        /// bytes are appended. Any I/O exception is swallowed after closing the stream, so callers
        /// get no signal that the write failed.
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
        /// Each entry is stored as 16-bit little-endian, and bits above 16 are dropped. For
        /// example, 0x0123 becomes 0x23 then 0x01. The output is always twice the input length.
        /// </summary>
        public static byte[] GetGammaTable9926(int[] gammaArray)
        {
            byte[] gammaByte = new byte[gammaArray.Length * 2];
            // i advances twice per iteration (once in the body and once in the header), so it
            // walks the byte array at double the rate of j.
            for (int i = 0, j = 0; j < gammaArray.Length; i++, j++)
            {
                gammaByte[i] = (byte)(gammaArray[j]);
                i++;
                gammaByte[i] = (byte)(gammaArray[j] >> 8);
            }
            return gammaByte;
        }

        /// <summary>
        /// Writes one section of the generated parameter buffer to filePath as hex words, one per
        /// line, and returns that section's raw bytes. index is the section's start offset, which
        /// is the sum of the lengths of the sections before it. tempCount selects which length in
        /// nPara to use.
        /// </summary>
        private byte[] GetDataFrom9926IC(int[] nPara,int nTotalByte,int tempCount,int index,string filePath)
        {
            // The returned slice is sized from the selected section length. The fetch buffer is
            // sized from the total, so the index plus the length must stay within nTotalByte.
            byte[] pTemp = new byte[nPara[tempCount]];
            byte[] pBufferFirst = new byte[nTotalByte];
            // The whole buffer is fetched from the library on each call, and only the slice
            // starting at index is used.
            fixed (byte* p=&pBufferFirst[0])
            {
                GetGenParamToBuf6619(p, nTotalByte);
            }
            // FileMode.Create replaces any existing file, so each regeneration overwrites the
            // previous table.
            FileStream fsFirst = new FileStream(filePath, FileMode.Create);
            StreamWriter swFirst = new StreamWriter(fsFirst);
            string s = "";
            int l = 0;
            for (int i = 0; i < nPara[tempCount]; i++)
            {
                // Each byte is prepended, so after four bytes the string reads in reverse order.
                // Bytes 01 02 03 04 become "04030201", which is one 32-bit little-endian word
                // written most significant byte first.
                s = pBufferFirst[i + index].ToString("X2") + s;
                // Output is flushed only on every fourth byte. If a section length is not a
                // multiple of 4, its last one to three bytes are neither written nor copied into
                // pTemp.
                if ((i + 1) % 4 == 0)
                {
                    if (4 * l + 3 < pTemp.Length)
                    {
                        // The substrings are taken back in reverse, so pTemp keeps the bytes in
                        // their original buffer order (01 02 03 04). Only the text line is written
                        // byte-swapped.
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
        #endregion

        #region the page calls (276's LS9926 capability and extend pages), after the LS9929 twin (117)

        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetDefaultDeltaK9929(double* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetDefaultGammaPara(Int32* nStart, Int32* nStep);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetDefaultPhase9929(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 GetDefaultRowPhase9929(Int32* val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 Set3DPara(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetFlashIndex(Int32 nSelIndex);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetHighBitsNum(Int32 nHighBitsNum);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetJianMode(Int32 val);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetRGBSeq9929(RGBSEQ rgbSeq);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetRefreshRate6619(Int32 nRefreshRate);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetStartRefreshRate(Int32 nStartRefreshRate);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetGrayIndex(Int32 nSelIndex);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetLeakageIndex(Int32 nSelIndex);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetPCBVersion(Int32 nVersion);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe Int32 SetTestData(char* strFilePath);
        [DllImport("configDLL6619.dll")]
        public static extern Int32 SetTotalLine(Int32 val);

         public int GetDefaultClock()
         {
             if (_ls9926Data == null)
             {
                 return 0;
             }
             int val;
             GetDefaultPhase9929(&val);
             return val;
         }

        public int UpdateShiftLength(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            if (val % 16 != 0)
            {
                val = (val / 16 + 1) * 16;
            }
            _ls9926Data.ShiftLenth = val;
            int retVal = SetShiftLen6619(val);
            GetRefreshData();
            Int32 nHightBits, nCoverBits, nRestBits, nLoops;
            GetControlInfor(&nHightBits, &nCoverBits, &nRestBits, &nLoops);
            _ls9926Data.PositiveScan = nHightBits + nCoverBits;
            _ls9926Data.NegetiveScan = nRestBits;
            return retVal;
        }

        public double GetDefaultConpensate()
        {
            double retNumVal = 0;
            if (_ls9926Data == null)
            {
                return retNumVal;
            }
            GetDefaultDeltaK9929(&retNumVal);
            _ls9926Data.CompensateValue = retNumVal;
            return retNumVal;
        }

         public int UpdateStartRefresh(int startRefresh)
         {
             if (_ls9926Data == null)
             {
                 return 0;
             }
             int retVal = SetStartRefreshRate(startRefresh);
             _ls9926Data.StarRefreshRate = startRefresh;
             return retVal;
         }

        public int UpdateShiftClock(double val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.ShiftClock = val;
            int retVal = SetShiftClock6619(val);
            GetRefreshData();
            return retVal;
        }

        public int UpdateOELoLevel(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.OELoLevel = val;
             SetOELoLevel(val);
            double retVal0, retVal1, retVal2, retVal3;
            GetError(0, &retVal0, &retVal1, &retVal2, &retVal3);
            GetError(1, &retVal0, &retVal1, &retVal2, &retVal3);
            GetError(2, &retVal0, &retVal1, &retVal2, &retVal3);
            Int32 nTemp = 0;
            GetRowPhase(&nTemp);
            _ls9926Data.LineClockPhase = nTemp;
            return 1;
        }

        public int UpdateOEHiLevel(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.OEHiLevel = val;
            SetOEHiLevel(val);
            Int32 nTemp = 0;
            
            GetRowPhase(&nTemp);
            _ls9926Data.LineClockPhase = nTemp;
            return 1;
        }

         public int UpdateMaxRefresh(int maxRefresh)
         {
             if (_ls9926Data == null)
             {
                 return 0;
             }
             int retVal = SetRefreshRate6619(maxRefresh);
             _ls9926Data.MaxRefreshRate = maxRefresh;

             if (_ls9926Data.HighNumberList != null && _ls9926Data.HighNumberList.Count > 0)
             {
                 _ls9926Data.HighNumberList.Clear();
             }
             int defaultVal, num;

             int[] pHighNumber = new int[100];
             fixed (int* p = &pHighNumber[0])
             {
                 GetHighBitsNumList(p, &defaultVal, &num);
             }
             for (int i = 0; i < num; i++)
             {
                 _ls9926Data.HighNumberList.Add(pHighNumber[i]);
             }
             SetHighBitsNum(defaultVal);

             _ls9926Data.HighNumber = defaultVal;

             if (_ls9926Data.StarRefreshRateList != null && _ls9926Data.StarRefreshRateList.Count > 0)
             {
                 _ls9926Data.StarRefreshRateList.Clear();
             }

             int[] pStartRefresh = new int[100];
             fixed (int* p = &pStartRefresh[0])
             {
                 GetStartRefreshRateList(p, &defaultVal, &num);
             }
             for (int i = 0; i < num; i++)
             {
                 _ls9926Data.StarRefreshRateList.Add(pStartRefresh[i]);
             }
             SetStartRefreshRate(defaultVal);
             _ls9926Data.StarRefreshRate = defaultVal;

             int nDefaultVal;

             GetGammaMax6619(&nDefaultVal);
             _ls9926Data.GammaMaxValue = nDefaultVal;

             GetContrastness6619(&nDefaultVal);
             _ls9926Data.ContrastValue = nDefaultVal;

             GetBrightUtilization6619(&nDefaultVal);
             _ls9926Data.BrightnessEfficiency = nDefaultVal;

             return retVal;
         }

        public int UpdateMaxBright(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.MaxBrightness = val;
            return SetBrightBF(val);
        }

         public int UpdateHighNumber(int highNum)
         {
             if (_ls9926Data == null)
             {
                 return 0;
             }
             int retVal = SetHighBitsNum(highNum);
             _ls9926Data.HighNumber = highNum;
             if (_ls9926Data.StarRefreshRateList != null && _ls9926Data.StarRefreshRateList.Count > 0)
             {
                 _ls9926Data.StarRefreshRateList.Clear();
             }
             int defaultVal,num;
             int[] pStartRefresh = new int[100];
             fixed (int* p = &pStartRefresh[0])
             {
                 GetStartRefreshRateList(p, &defaultVal, &num);
             }
             for (int i = 0; i < num; i++)
             {
                 _ls9926Data.StarRefreshRateList.Add(pStartRefresh[i]);
             }
             SetStartRefreshRate(defaultVal);
             _ls9926Data.StarRefreshRate = defaultVal;

             int nDefaultVal;

             GetGammaMax6619(&nDefaultVal);
             _ls9926Data.GammaMaxValue = nDefaultVal;

             GetContrastness6619(&nDefaultVal);
             _ls9926Data.ContrastValue = nDefaultVal;

             GetBrightUtilization6619(&nDefaultVal);
             _ls9926Data.BrightnessEfficiency = nDefaultVal;

             int nHightBits, nCoverBits, nRestBits, nLoops;
             GetControlInfor(&nHightBits, &nCoverBits, &nRestBits, &nLoops);
             _ls9926Data.PositiveScan = nHightBits + nCoverBits;
             _ls9926Data.NegetiveScan = nRestBits;
             

             return retVal;
         }

        public int UpdateHighFrequenceStatus(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.HighFrequenceStatus = val;
            int retVal= SetHighFrequenceStatus(val);
            GetRefreshData();
            return retVal;
        }

        public int UpdateClockPhase(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.ClockPhase = val;
            return SetClockPhase6619(val);
        }

        public int UpdataSetRGBSeq9926(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            int retVal=SetRGBSeq9929((RGBSEQ)val);
            int nRed, nGreen, nBlue,nThree;
            GetStartColor(&nRed, &nGreen, &nBlue, &nThree);
            _ls9926Data.StartColorOne = nRed;
            _ls9926Data.StartColorTwo = nGreen;
            _ls9926Data.StartColorThree = nBlue;
            _ls9926Data.StartColorFour =nThree;
            GetStartScan(&nRed, &nGreen, &nBlue, &nThree);
            _ls9926Data.StartScanOne = nRed;
            _ls9926Data.StartScanTwo = nGreen;
            _ls9926Data.StartScanThree = nBlue;
            _ls9926Data.StartScanFour = nThree;            
            return retVal;
        }

        public int UpDate3DParam(Int32 nValue3D)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.Value3D = nValue3D;
            int nVal= Set3DPara(nValue3D);
            double retval = 0;
            GetDeltaK(&retval);
            _ls9926Data.CompensateValue = retval;
            return nVal;
        }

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
            _ls9926Data.CompensateValue = db;
        }

        public int SetCurFlashIndex(int curSelectIndex) 
        {
            Int32 retVal= 0;
            retVal = SetFlashIndex(curSelectIndex);
            return retVal;
        }

        public int GetRowDefaultClock()
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            int val;
            GetDefaultRowPhase9929(&val);
            return val;
        }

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

         public int GetGammaDefaultClock(out int nStart,out int nStep)
         {
             nStart = 0;
             nStep = 0;
             if (_ls9926Data == null)
             {
                 return 0;
             }
             int val0,val1;
             int retVal = GetDefaultGammaPara(&val0,&val1);
             nStart = val0;
             nStep = val1;
             return retVal;
         }

        private void GetRefreshData()
        {
            if (_ls9926Data.ShiftClockList != null && _ls9926Data.ShiftClockList.Count > 0)
            {
                _ls9926Data.ShiftClockList.Clear();
            }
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
                _ls9926Data.ShiftClockList.Add(shiftClockList[i]);
            }
            GetShiftClock6619(&db);
            _ls9926Data.ShiftClock = Convert.ToDouble(db);

            if (_ls9926Data.MaxRefreshRateList != null && _ls9926Data.MaxRefreshRateList.Count > 0)
            {
                _ls9926Data.MaxRefreshRateList.Clear();
            }
            pRefreshRateList = new int[100];
            fixed (int* p = &pRefreshRateList[0])
            {
                GetRefreshRateList6619(p, &defaultVal, &num);
            }
            for (int i = 0; i < num; i++)
            {
                _ls9926Data.MaxRefreshRateList.Add(pRefreshRateList[i]);
            }
            _ls9926Data.MaxRefreshRate = defaultVal;
            if (_ls9926Data.HighNumberList != null && _ls9926Data.HighNumberList.Count > 0)
            {
                _ls9926Data.HighNumberList.Clear();
            }
            pHighNumber = new int[100];
            fixed (int* p = &pHighNumber[0])
            {
                GetHighBitsNumList(p, &defaultVal, &num);
            }
            for (int i = 0; i < num; i++)
            {
                _ls9926Data.HighNumberList.Add(pHighNumber[i]);
            }
            _ls9926Data.HighNumber = defaultVal;
            if (_ls9926Data.StarRefreshRateList != null && _ls9926Data.StarRefreshRateList.Count > 0)
            {
                _ls9926Data.StarRefreshRateList.Clear();
            }
            pStartRefresh = new int[100];
            fixed (int* p = &pStartRefresh[0])
            {
                GetStartRefreshRateList(p, &defaultVal, &num);
            }
            for (int i = 0; i < num; i++)
            {
                _ls9926Data.StarRefreshRateList.Add(pStartRefresh[i]);
            }
            _ls9926Data.StarRefreshRate = defaultVal;
        }

        public void FixedJump(int flag,double val1,double val2,double val3,double val4)
        {
            if (_ls9926Data == null)
            {
                return;
            }
            if (flag == 0)
            {                
                _ls9926Data.RedJumpOne =val4;
                _ls9926Data.RedJumpTwo = val1;
                _ls9926Data.RedJumpThree = val2;
                _ls9926Data.RedJumpFour = val3;
                SetError(3, 0, val1, val2, val3,val4);
            }
            else if (flag == 1)
            {
                _ls9926Data.GreenJumpOne = val4;
                _ls9926Data.GreenJumpTwo = val1;
                _ls9926Data.GreenJumpThree = val2;
                _ls9926Data.GreenJumpFour = val3;
                SetError(3, 1, val1, val2, val3,val4);
            }
            else
            {
                _ls9926Data.BlueJumpOne = val4;
                _ls9926Data.BlueJumpTwo = val1;
                _ls9926Data.BlueJumpThree = val2;
                _ls9926Data.BlueJumpFour = val3;
                SetError(3, 2, val1, val2, val3,val4);
            }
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
            _ls9926Data.PmData = GetDataFrom9926IC(parameterlen, nTotalBytes, 0, 0, PmPath);
        }

        public  void LoadTestMode(string path)
        {
            byte[] temp=Encoding.Default.GetBytes(path + "\0");
            if (_ls9926Data == null)
            {
                return;
            }
            fixed (byte* p=&temp[0])
            {
                SetTestData((char*)p);
            }
            UpdateParamaters(true);
        }

        public int SetCurGrayIndex(int curGrayIndex)
        {
            Int32 retVal = 0;
            retVal = SetGrayIndex(curGrayIndex);
            Int32 blBankVoltage, blCtrlVoltage;
            Int32 start;
            GetBlSel(&blBankVoltage, &blCtrlVoltage, &start);
            _ls9926Data.ColUpVoltageOne = blBankVoltage;
            _ls9926Data.ColUpVoltageTwo = blCtrlVoltage;
            _ls9926Data.ColUpVoltageThree = start;

            Int32 lineCharge;
            GetColBankingTime(&lineCharge);
            _ls9926Data.LineCharge = lineCharge;

            Int32 rowShadow;
            GetRowDownTime(&rowShadow);
            _ls9926Data.RowShadow = rowShadow;

            GetRowBankingMode(&blBankVoltage, &blCtrlVoltage, &start);
            _ls9926Data.RowEliminateModeOne = blBankVoltage;
            _ls9926Data.RowEliminateModeTwo = blCtrlVoltage;
            _ls9926Data.RowEliminateModeThree = start;

            double deltaK;
            GetDeltaK(&deltaK);
            _ls9926Data.CompensateValue = deltaK;

            Int32 luminancyUsage;
            GetBrightUtilization6619(&luminancyUsage);
            _ls9926Data.BrightnessEfficiency = luminancyUsage;

            double val0, val1, val2, val3;
            GetError(0, &val0, &val1, &val2, &val3);
            _ls9926Data.RedJumpOne = val3;
            _ls9926Data.RedJumpTwo = val0;
            _ls9926Data.RedJumpThree = val1;
            _ls9926Data.RedJumpFour = val2;
            GetError(1, &val0, &val1, &val2, &val3);
            _ls9926Data.GreenJumpOne = val3;
            _ls9926Data.GreenJumpTwo = val0;
            _ls9926Data.GreenJumpThree = val1;
            _ls9926Data.GreenJumpFour = val2;
            GetError(2, &val0, &val1, &val2, &val3);
            _ls9926Data.BlueJumpOne = val3;
            _ls9926Data.BlueJumpTwo = val0;
            _ls9926Data.BlueJumpThree = val1;
            _ls9926Data.BlueJumpFour = val2;
            return retVal;
        }

        public int SetCurLeakageIndex(int curSelectIndex)
        {
            Int32 retVal = 0;
            retVal = SetLeakageIndex(curSelectIndex);
            Int32 blBankVoltage, blCtrlVoltage; 
            Int32 start;
            GetBlSel(&blBankVoltage, &blCtrlVoltage, &start);
            _ls9926Data.ColUpVoltageOne = blBankVoltage;
            _ls9926Data.ColUpVoltageTwo = blCtrlVoltage;
            _ls9926Data.ColUpVoltageThree = start;

            Int32 lineCharge;
            GetColBankingTime(&lineCharge);
            _ls9926Data.LineCharge = lineCharge;

            Int32 rowShadow;
            GetRowDownTime(&rowShadow);
            _ls9926Data.RowShadow = rowShadow;

            GetRowBankingMode(&blBankVoltage, &blCtrlVoltage, &start);
            _ls9926Data.RowEliminateModeOne = blBankVoltage;
            _ls9926Data.RowEliminateModeTwo = blCtrlVoltage;
            _ls9926Data.RowEliminateModeThree = start;

            double deltaK;
            GetDeltaK(&deltaK);
            _ls9926Data.CompensateValue = deltaK;

            Int32 luminancyUsage;
            GetBrightUtilization6619(&luminancyUsage);
            _ls9926Data.BrightnessEfficiency = luminancyUsage;
            return retVal;
        }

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

        public int UpDateShadowZoneVal(int val0, int val1, int val2)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.ShadowZeroVal0 = val0;
            _ls9926Data.ShadowZeroVal1 = val1;
            _ls9926Data.ShadowZeroVal2 = val2;
            return Set9930SetValue(val0, val1, val2);
        }

        public int Update32Port(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.Select32Port = val;
            return Set32Port(_ls9926Data.Select32Port);
        }

        public int UpdateBankPreset(string bankStr,int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            int nVal = 0;
            if (bankStr!=null && bankStr!="")
            {
                _ls9926Data.BankPresetStr = bankStr;
                _ls9926Data.BankPreset = val;
                byte[] buffer = System.Text.Encoding.GetEncoding("gb2312").GetBytes(_ls9926Data.BankPresetStr);
                Char[] chars = System.Text.Encoding.Default.GetChars(buffer);
                SetPreSet9929(chars, val);
            }
            else
            {
                SetPreSet9929(null, val);                
            }
            return nVal;
        }

        public int UpdateColEliminateUpPoint(int valOne, int valTwo, int valThree)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.ColEliminateUpPointOne = valOne;
            _ls9926Data.ColEliminateUpPointTwo = valTwo;
            _ls9926Data.ColEliminateUpPointThree = valThree;
            return SetMCup(valOne, valTwo, valThree);
        }

        public int UpdateColUpDrive(int valOne, int valTwo, int valThree)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.ColUpDriveOne = valOne;
            _ls9926Data.ColUpDriveTwo = valTwo;
            _ls9926Data.ColUpDriveThree = valThree;
            return SetIges(valOne, valTwo, valThree);
        }

        public int UpdateColUpVoltage(int valOne, int valTwo, int valThree)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.ColUpVoltageOne = valOne;
            _ls9926Data.ColUpVoltageTwo = valTwo;
            _ls9926Data.ColUpVoltageThree = valThree;
            return SetBlSel(valOne, valTwo, valThree);
        }

        public int UpdateConpensate(double val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.CompensateValue = val;
            return SetDeltaK(val);
        }

        public int UpdateCurrent(int valR, int valG, int valB)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.CurrentRed = valR;
            _ls9926Data.CurrentGreen = valG;
            _ls9926Data.CurrentBlue = valB;

            return SetCurrent6619(valR, valG, valB);
        }

        public int UpdateCurrentThresholdVoltate(int valOne, int valTwo, int valThree)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.CurrentThresholdVoltateOne = valOne;
            _ls9926Data.CurrentThresholdVoltateTwo = valTwo;
            _ls9926Data.CurrentThresholdVoltateThree = valThree;
            return SetSelVds(valOne, valTwo, valThree);
        }

        public int UpdateDataPhase(int rval, int gval, int bval)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.RDataPhase = rval;
            _ls9926Data.GDataPhase = gval;
            _ls9926Data.BDataPhase = bval;
            return SetDataPhase(rval, gval, bval);
        }

        public int UpdateDutyRation(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.DutyRation = val;

            return SetDutyRation(val);
        }

        public int UpdateErrorBegin(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.ErrorBegin = val;
            int nVal= SetErrorBegin9929(val);
            double retval = 0;
            GetDeltaK(&retval);
            _ls9926Data.CompensateValue = retval;

            Int32 value3D = 0;
            Int32 value3DMax = 0;
            Get3DPara(&value3D, &value3DMax);
            _ls9926Data.Value3D = value3D;
            _ls9926Data.Value3DMax = value3DMax;
            return nVal;
        }

        public int UpdateFieldFrequency(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.FriedFreuquance = val;
            int retVal = SetFieldFrequence6619(val);
            GetRefreshData();
            return retVal;
        }

        public int UpdateFirstLine(int valR, int valG, int valB)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.FirstLineRed = valR;
            _ls9926Data.FirstLineGreen = valG;
            _ls9926Data.FirstLineBlue = valB;

            return SetFirstLine9929(valR, valG, valB);
        }

        public int UpdateFixvalueAndROScale(int fixVal,double roscale)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.FixValue = fixVal;
            _ls9926Data.ROScale = roscale;

            int nVal = SetFixValue(fixVal, roscale);
            double retVal = 0;
            GetDeltaK(&retVal);
            _ls9926Data.CompensateValue = retVal;

            Int32 value3D = 0;
            Int32 value3DMax = 0;
            Get3DPara(&value3D, &value3DMax);
            _ls9926Data.Value3D = value3D;
            _ls9926Data.Value3DMax = value3DMax;

            return nVal;
        }

        public int UpdateGammaLengthValue(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.GammaShift = val;
            return SetGammaStep6619(val);
        }

        public int UpdateGammaStartValue(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.GammaStartValue = val;
            return SetGammaStart6619(val);
        }

        public int UpdateIsRowSwitch(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.SelectRowSwitch = val;            
            int nVal= SetColBlankingStatus6619(_ls9926Data.SelectRowSwitch);
            int value;
            GetColBankingTime(&value);
            _ls9926Data.LineCharge = value;

            int valOne, valTwo, valThree;
            GetMCup(&valOne, &valTwo, &valThree);
            _ls9926Data.ColEliminateUpPointOne = valOne;
            _ls9926Data.ColEliminateUpPointTwo = valTwo;
            _ls9926Data.ColEliminateUpPointThree = valThree;

            GetBlSel(&valOne, &valTwo, &valThree);
            _ls9926Data.ColUpVoltageOne = valOne;
            _ls9926Data.ColUpVoltageTwo = valTwo;
            _ls9926Data.ColUpVoltageThree = valThree;
            return nVal;
        }

        public int UpdateLineCharge(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.LineCharge = val;
            return SetColBankingTime(val);
        }

        public int UpdateLineClockPhase(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.LineClockPhase = val;

            return SetRowPhase(val);
        }

        public int UpdateLineDutyRation(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.LineDutyCycle = val;
            return SetRowDutyRation(val);
        }

        public int UpdateMinPlus(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.MinWidth = val;
            int nVal= SetMinPulse(val);
           
            double retVal = 0;
            GetDeltaK(&retVal);
            _ls9926Data.CompensateValue = retVal;

            Int32 value3D = 0;
            Int32 value3DMax = 0;
            Get3DPara(&value3D, &value3DMax);
            _ls9926Data.Value3D = value3D;
            _ls9926Data.Value3DMax = value3DMax;
            
            return  nVal;
        }

        public int UpdateModePinControl(int valOne, int valTwo, int valThree)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.ModePinControlOne = valOne;
            _ls9926Data.ModePinControlTwo = valTwo;
            _ls9926Data.ModePinControlThree = valThree;
            return SetMPad(valOne, valTwo, valThree);
        }

        public int UpdatePassThrough(bool val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            int nVal = 0;
            if (val)
            {
                nVal = 1;
            }
            _ls9926Data.PassThroughMode = nVal;
            return Set16to16Mode(nVal);
        }

        public int UpdateRowDownVoltageClampPoint(int valOne, int valTwo, int valThree)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.RowDownVoltageClampPointOne = valOne;
            _ls9926Data.RowDownVoltageClampPointTwo = valTwo;
            _ls9926Data.RowDownVoltageClampPointThree = valThree;
            return SetRowPullVoltageCut(valOne, valTwo, valThree);
        }

        public int UpdateRowDownVoltagePoint(int valOne, int valTwo, int valThree)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.RowDownVoltagePointOne = valOne;
            _ls9926Data.RowDownVoltagePointTwo = valTwo;
            _ls9926Data.RowDownVoltagePointThree = valThree;
            return SetRowPullVoltage(valOne, valTwo, valThree);
        }

        public int UpdateRowEliminateMode(int valOne, int valTwo, int valThree)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.RowEliminateModeOne = valOne;
            _ls9926Data.RowEliminateModeTwo = valTwo;
            _ls9926Data.RowEliminateModeThree = valThree;
            return SetRowBankingMode(valOne, valTwo, valThree);
        }      

        public int UpdateRowJiangPing(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.RowJiangPing = val;

            return SetRowJiangPing(val);
        }

        public int UpdateRowMergeMode(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.RowMergeMode = val;
            return SetRowMode(val);
        }

        public int UpdateRowOEDelay(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.LineOutPutDalay = val;
            return SetRowOEDelay(val);
        }

        public int UpdateRowShadow(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.RowShadow = val;
            return SetRowDownTime(val);
        }

        public void UpdateSetError(int flag, double val1, double val2, double val3, double val4)
        {
            if (_ls9926Data == null)
            {
                return;
            }
            if (flag == 0)
            {
                _ls9926Data.RedJumpOne = val1;
                _ls9926Data.RedJumpTwo = val2;
                _ls9926Data.RedJumpThree = val3;
                _ls9926Data.RedJumpFour = val4;
                SetError(0, 0, val2, val3, val4,val1);
            }
            else if (flag == 1)
            {
                _ls9926Data.GreenJumpOne = val1;
                _ls9926Data.GreenJumpTwo = val2;
                _ls9926Data.GreenJumpThree = val3;
                _ls9926Data.GreenJumpFour = val4;
                SetError(1, 1, val2, val3, val4, val1);
            }
            else
            {
                _ls9926Data.BlueJumpOne = val1;
                _ls9926Data.BlueJumpTwo = val2;
                _ls9926Data.BlueJumpThree = val3;
                _ls9926Data.BlueJumpFour = val4;
                SetError(2, 2, val2, val3, val4, val1);
            }

            int GammaStartValue;
            int GammaShift;
            GetDefaultGammaPara(&GammaStartValue, &GammaShift);
            _ls9926Data.GammaStartValue = GammaStartValue;
            _ls9926Data.GammaShift = GammaShift;

            int GammaMaxValue;
            GetGammaMax6619(&GammaMaxValue);
            _ls9926Data.GammaMaxValue = GammaMaxValue;

            GetGammaStep6619(&GammaMaxValue);
            _ls9926Data.GammaShift = GammaMaxValue;

            int ContrastValue;
            GetContrastness6619(&ContrastValue);
            _ls9926Data.ContrastValue = ContrastValue;

            double valT0, valT1, valT2, valT3;
            GetError(0, &valT0, &valT1, &valT2, &valT3);
            _ls9926Data.RedJumpOne = valT3;
            _ls9926Data.RedJumpTwo = valT0;
            _ls9926Data.RedJumpThree = valT1;
            _ls9926Data.RedJumpFour = valT2;
            GetError(1, &valT0, &valT1, &valT2, &valT3);
            _ls9926Data.GreenJumpOne = valT3;
            _ls9926Data.GreenJumpTwo = valT0;
            _ls9926Data.GreenJumpThree = valT1;
            _ls9926Data.GreenJumpFour = valT2;
            GetError(2, &valT0, &valT1, &valT2, &valT3);
            _ls9926Data.BlueJumpOne = valT3;
            _ls9926Data.BlueJumpTwo = valT0;
            _ls9926Data.BlueJumpThree = valT1;
            _ls9926Data.BlueJumpFour = valT2;
            
            
            GetGamaTable(_ls9926Data.GammaValue,_ls9926Data.GammaStartValue, _ls9926Data.GammaShift, (int)(_ls9926Data.GammaMaxValue * _ls9926Data.MaxBrightness / 100f));
        }

        public int UpdateShadowThree(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.ShadowThree = val;
            int nVal= SetColReleaseTime(val);
            double retVal = 0;
            GetDeltaK(&retVal);
            _ls9926Data.CompensateValue = retVal;

            Int32 value3D = 0;
            Int32 value3DMax = 0;
            Get3DPara(&value3D, &value3DMax);
            _ls9926Data.Value3D = value3D;
            _ls9926Data.Value3DMax = value3DMax;

            return nVal;
        }

        public int UpdateShadowZone(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.ShadowZone = val;
            int nVal= SetColBankingWaitingTime(val);
            double retVal = 0;
            GetDeltaK(&retVal);
            _ls9926Data.CompensateValue = retVal;

            Int32 value3D = 0;
            Int32 value3DMax = 0;
            Get3DPara(&value3D, &value3DMax);
            _ls9926Data.Value3D = value3D;
            _ls9926Data.Value3DMax = value3DMax;

            return nVal;
        }

        public int UpdateStartColor(int valOne, int valTwo, int valThree, int valFour)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.StartColorOne = valOne;
            _ls9926Data.StartColorTwo = valTwo;
            _ls9926Data.StartColorThree = valThree;
            _ls9926Data.StartColorFour = valFour;
            return SetStartColor(valOne, valTwo, valThree, valFour);
        }

        public int UpdateStartScan(int valOne, int valTwo, int valThree, int valFour)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.StartScanOne = valOne;
            _ls9926Data.StartScanTwo = valTwo;
            _ls9926Data.StartScanThree = valThree;
            _ls9926Data.StartScanFour = valFour;
            return SetStartScan(valOne, valTwo, valThree, valFour);
        }

        public int UpdateTotalLine(int val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.TotalNumber = val;
            return SetTotalLine(val);
        }
        #endregion
    }
}

/*
 * Keeps the parameters of a display driver chip in step between an LS9918Data object and a native
 * configuration library, and turns the library's generated configuration into byte arrays and text
 * files. ReadParamaters loads a 2048-byte configuration into the library, taken either from a hex
 * text file or from the stored PmData, and then Initailize reads every parameter back into the
 * data object. The single-value Update methods write one field and the matching library setter.
 * UpdateParamaters pushes all fields at once, then regenerates the four parameter sections, the
 * gamma table and the OE table. Those update paths return early when the data object is null.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace SyveTra.GigabitSystem.LS9918Caculater
{
    /// <summary>
    /// Each setter call in this class is paired with an assignment to the matching field of
    /// _ls9918Data, so later reads from the data object show what was last sent to the library.
    /// </summary>
    public class LS9918SpecialParamterCaculate
    {
        /// <summary>
        /// All imports come from one native library. Pointer arguments are output slots, so callers
        /// pin arrays with fixed and pass the addresses of locals. The int results are only passed
        /// through or ignored here, never interpreted.
        /// </summary>
        [DllImport("configDLL6619.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int iniDLL6619(int chipID);
        [DllImport("configDLL6619.dll")]
        public static extern int uniniDLL6619(int chipID);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GenFile6619(char* filePath);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int loadConfigBuffer6619(byte* lpBuffer, int bufLen);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int getConfigBuffer6619(byte* lpBuffer, int bufLen);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetGenParamBufLen6619(int paramCount, int* paramLen, int* paraActualCount);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetGenParamToBuf6619(byte* lpBuffer, int bufLen);
        [DllImport("configDLL6619.dll")]
        public static extern int SetFieldFrequence6619(int val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetFieldFrequence6619(int* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetSystemClock6619(int* val);
        [DllImport("configDLL6619.dll")]
        public static extern int SetSystemClock6619(int val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetShiftClock6619(double* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetFrequenceDivsion(double* val);
        [DllImport("configDLL6619.dll")]
        public static extern int SetShiftClock6619(double val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetShiftClockList6619(double* val, int* retNum);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetRefreshRateList6619(int* pRefreshRateList, int* nDefaultVal, int* nNum);
        [DllImport("configDLL6619.dll")]
        public static extern int SetRefreshRate6619(int nRefreshRate);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetStartRefreshRateList(int* pStartRefreshRate, int* nDefaultVal, int* nNum);
        [DllImport("configDLL6619.dll")]
        public static extern int SetStartRefreshRate(int nStartRefreshRate);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetHighBitsNumList(int* pHighBitsNum, int* nDefaultVal, int* nNum);
        [DllImport("configDLL6619.dll")]
        public static extern int SetHighBitsNum(int nHighBitsNum);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetBrightUtilization6619(int* val);
        [DllImport("configDLL6619.dll")]
        public static extern int SetShiftLen6619(int val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetShiftLen6619(int* val);
        [DllImport("configDLL6619.dll")]
        public static extern int SetScanNum6619(int val);
        [DllImport("configDLL6619.dll")]
        public static extern int SetModuleWH6619(int w, int h);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetScanNum6619(int* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetGammaStart6619(int* val);
        [DllImport("configDLL6619.dll")]
        public static extern int SetGammaStart6619(int val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetGammaMax6619(int* val);
        [DllImport("configDLL6619.dll")]
        public static extern int SetGammaStep6619(int val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetGammaStep6619(int* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetContrastness6619(int* val);
        [DllImport("configDLL6619.dll")]
        public static extern int SetBrightBF(int val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetBrightBF(int* val);
        [DllImport("configDLL6619.dll")]
        public static extern int SetError(int mode, int rgb, double val0, double val1, double val2, double val3);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetError(int rgb, double* val0, double* val1, double* val2, double* val3);
        [DllImport("configDLL6619.dll")]
        public static extern int SetDeltaK(double val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetDeltaK(double* val);
        [DllImport("configDLL6619.dll")]
        public static extern int SetMinPulse(int val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetMinPulse(int* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetClockPhase6619(int* val);
        [DllImport("configDLL6619.dll")]
        public static extern int SetClockPhase6619(int val);
        [DllImport("configDLL6619.dll")]
        public static extern int SetColBankingWaitingTime(int val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetColBankingWaitingTime(int* val);
        [DllImport("configDLL6619.dll")]
        public static extern int SetRowDownTime(int val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetRowDownTime(int* val);
        [DllImport("configDLL6619.dll")]
        public static extern int SetColBankingTime(int val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetColBankingTime(int* val);
        [DllImport("configDLL6619.dll")]
        public static extern int SetColReleaseTime(int val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetColReleaseTime(int* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetModeList(byte* pShiftBits, byte* pSubFrames, int* sel, int* len);
        [DllImport("configDLL6619.dll")]
        public static extern int SetModeIndex(int index);
        [DllImport("configDLL6619.dll")]
        public static extern int SetLevelEnable(int val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetLevelEnable(int* val);
        [DllImport("configDLL6619.dll")]
        public static extern int SetColBlankingStatus6619(int val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetColBlankingStatus6619(int* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetParaTable(byte* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetBitsSubFrameNum(int* nBitNum, int* nSubFrameNum, int* nFactor);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int Get32Port(int* val);
        [DllImport("configDLL6619.dll")]
        public static extern int Set32Port(int val);
        [DllImport("configDLL6619.dll")]
        public static extern int SetFirstLine(int val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetFirstLine(int* val);
        [DllImport("configDLL6619.dll")]
        public static extern int SetDataPhase(int rval, int gval, int bval);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetDataPhase(int* rval, int* gval, int* bval);
        [DllImport("configDLL6619.dll")]
        public static extern int SetControlCardID(int val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int GetControlCardID(int* val);
        [DllImport("configDLL6619.dll")]
        public static extern unsafe int CreateGammaTable6619(double dGammaPara, int nStart, int nStep, int nMaxVal, int nZeroNum, int* piGamma);

        /// <summary>
        /// Size in bytes of a full configuration buffer. ReadParamaters loads this many bytes, and
        /// GetDataFrom6618IC uses it as both its result size and its read cap.
        /// </summary>
        private static int DataLength = 2048;
        /// <summary>
        /// Text outputs of GetDataFrom6618IC, one per parameter section, under the application's
        /// start folder. Each regeneration opens them with FileMode.Create, so older contents are
        /// replaced.
        /// </summary>
        private static string PmPath = Application.StartupPath + "\\CommonData\\pm9918.dat";
        private static string DmFirstPath = Application.StartupPath + "\\CommonData\\dm09918.txt";
        private static string DmSecondPath = Application.StartupPath + "\\CommonData\\dm19918.txt";
        private static string DmThirdPath = Application.StartupPath + "\\CommonData\\dm29918.txt";
        /// <summary>
        /// Source that ReadParamaters reads on first load: comma-separated hex values, with line
        /// breaks stripped before splitting.
        /// </summary>
        private static string FirstPmOutPath = Application.StartupPath + "\\CommonData\\pm_9918.dat";
        /// <summary>
        /// Exponent passed to the native curve generator when UpdateParamaters rebuilds the gamma
        /// table.
        /// </summary>
        private float _gamaValue = 2.8f;
        private LS9918Data _ls9918Data = new LS9918Data();
        /// <summary>
        /// Replacing the object changes what every method reads and writes. Setting it to null
        /// turns UpdateParamaters and the single-value updates into no-ops, but Initailize and
        /// GetGamaTable would then throw.
        /// </summary>
        public LS9918Data ls9918Data
        {
            get
            {
                return _ls9918Data;
            }
            set
            {
                _ls9918Data = value;
            }
        }
        //来自于后台的伽马值，用来计算伽马表
        public float GamaValue
        {
            get
            {
                return _gamaValue;
            }
            set
            {
                _gamaValue = value;
            }
        }

        /// <summary>
        /// 方法：初始化自定义参数结构
        /// </summary>
        unsafe public void Initailize()
        {
            // Reads each parameter back from the library into _ls9918Data, so it must run after a
            // configuration buffer has been loaded; ReadParamaters calls it for that reason. nVal
            // is reused as the output slot for every int getter.
            int nVal;
            GetFieldFrequence6619(&nVal);
            _ls9918Data.FriedFreuquance = nVal;

            GetSystemClock6619(&nVal);
            _ls9918Data.SystemClock = nVal;

            //创建移位时钟列表
            if (_ls9918Data.ShiftClockList != null && _ls9918Data.ShiftClockList.Count > 0)
            {
                // Clearing first keeps repeated calls from appending duplicate entries. The Add
                // calls below need ShiftClockList to be non-null already, because a null list is
                // skipped here rather than created.
                _ls9918Data.ShiftClockList.Clear();
            }

            //创建ShiftClockList
            double[] tempArray = new double[100];
            // The library fills the pinned 100-slot array and reports the number of entries in
            // retNum. Only the first retNum values are copied into the list.
            int retNum;
            double val;
            fixed (double* ptr = &tempArray[0])
            {
                GetShiftClockList6619(ptr, &retNum);
            }
            for (int iTemp = 0; iTemp < retNum; iTemp++)
            {
                _ls9918Data.ShiftClockList.Add(tempArray[iTemp]);
            }

            GetShiftClock6619(&val);
            _ls9918Data.ShiftClock = Convert.ToDouble(val);

            GetBrightUtilization6619(&nVal);
            _ls9918Data.BrightnessEfficiency = nVal;

            if (_ls9918Data.HighNumberList != null && _ls9918Data.HighNumberList.Count > 0)
            {
                _ls9918Data.HighNumberList.Clear();
            }

            //创建HighNumberList
            int[] tempHighNumberArray = new int[100];
            fixed (int* ptr = &tempHighNumberArray[0])
            {
                // Besides the list, this call returns a default selection in nVal.
                GetHighBitsNumList(ptr, &nVal, &retNum);
            }

            for (int iTemp = 0; iTemp < retNum; iTemp++)
            {
                _ls9918Data.HighNumberList.Add(tempHighNumberArray[iTemp]);
            }
            // The default that came with the list is written back to the library and stored in the
            // data object, so both start from the same selection. The start and maximum refresh
            // rate lists below follow the same pattern.
            SetHighBitsNum(nVal);
            _ls9918Data.HighNumber = nVal;

            //创建StarRefreshRateList
            if (_ls9918Data.StarRefreshRateList != null && _ls9918Data.StarRefreshRateList.Count > 0)
            {
                _ls9918Data.StarRefreshRateList.Clear();
            }

            int[] tempStartRefreshArray = new int[100];
            fixed (int* ptr = &tempStartRefreshArray[0])
            {
                GetStartRefreshRateList(ptr, &nVal, &retNum);
            }

            for (int iTemp = 0; iTemp < retNum; iTemp++)
            {
                _ls9918Data.StarRefreshRateList.Add(tempStartRefreshArray[iTemp]);
            }
            SetStartRefreshRate(nVal);
            _ls9918Data.StarRefreshRate = nVal;

            //创建MaxRefreshRateList
            if (_ls9918Data.MaxRefreshRateList != null && _ls9918Data.MaxRefreshRateList.Count > 0)
            {
                _ls9918Data.MaxRefreshRateList.Clear();
            }

            int[] tempMaxRefreshArray = new int[100];
            fixed (int* ptr = &tempMaxRefreshArray[0])
            {
                GetRefreshRateList6619(ptr, &nVal, &retNum);
            }

            for (int iTemp = 0; iTemp < retNum; iTemp++)
            {
                _ls9918Data.MaxRefreshRateList.Add(tempMaxRefreshArray[iTemp]);
            }
            SetRefreshRate6619(nVal);
            _ls9918Data.MaxRefreshRate = nVal;

            //创建ShiftLength
            GetShiftLen6619(&nVal);
            _ls9918Data.ShiftLenth = nVal;

            //创建ScanNumType
            GetScanNum6619(&nVal);
            _ls9918Data.ScanType = nVal;

            //创建GammaStartValue
            GetGammaStart6619(&nVal);
            _ls9918Data.GammaStartValue = nVal;

            //创建GammaMaxValue
            GetGammaMax6619(&nVal);
            _ls9918Data.GammaMaxValue = nVal;

            //创建GammaShift
            GetGammaStep6619(&nVal);
            _ls9918Data.GammaShift = nVal;

            //创建ContrastValue
            GetContrastness6619(&nVal);
            _ls9918Data.ContrastValue = nVal;

            //创建MaxBrightness
            GetBrightBF(&nVal);
            _ls9918Data.MaxBrightness = nVal;

            double redJump, greenJump, blueJump, signalJump;
            //创建RedJump
            GetError(0, &redJump, &greenJump, &blueJump, &signalJump);
            // GetError returns four values per channel, and only the first is kept.
            // UpdateParamaters later writes one number into all four slots, so each channel
            // round-trips as a single value. The int cast truncates toward zero, so 3.7 becomes 3.
            _ls9918Data.RedJump = (int)redJump;

            GetError(1, &redJump, &greenJump, &blueJump, &signalJump);
            _ls9918Data.GreenJump = (int)redJump;

            GetError(2, &redJump, &greenJump, &blueJump, &signalJump);
            _ls9918Data.BlueJump = (int)redJump;

            //创建CompensateValue
            double deltaK;
            GetDeltaK(&deltaK);
            _ls9918Data.CompensateValue = deltaK;

            //创建MinWidth
            GetMinPulse(&nVal);
            _ls9918Data.MinWidth = nVal;

            //创建ClockPhase
            GetClockPhase6619(&nVal);
            _ls9918Data.ClockPhase = nVal;

            //创建ShadowZone
            GetColBankingWaitingTime(&nVal);
            _ls9918Data.ShadowZone = nVal;

            //创建RowShadow
            GetRowDownTime(&nVal);
            _ls9918Data.RowShadow = nVal;

            //创建LineCharge
            GetColBankingTime(&nVal);
            _ls9918Data.LineCharge = nVal;

            //创建ShadowThree
            GetColReleaseTime(&nVal);
            _ls9918Data.ShadowThree = nVal;

            //创建ModeList
            if (_ls9918Data.ModeList != null && _ls9918Data.ModeList.Count > 0)
            {
                _ls9918Data.ModeList.Clear();
            }

            //创建IsLineShadowOK
            GetLevelEnable(&nVal);
            // Only a library value of 1 maps to true; 0 or any other value maps to false.
            // UpdateParamaters and UpdateIsLineShadowOK write 1 or 0 back.
            if (nVal == 1)
            {
                _ls9918Data.IsLineShadowOK = true;
            }
            else
            {
                _ls9918Data.IsLineShadowOK = false;
            }

            //创建SelectRowSwitch
            GetColBlankingStatus6619(&nVal);
            _ls9918Data.SelectRowSwitch = nVal;

            //创建Select32Port
            Get32Port(&nVal);
            _ls9918Data.Select32Port = nVal;

            //创建FirstLine
            GetFirstLine(&nVal);
            _ls9918Data.FirstLine = nVal;

            //创建数据发出时的传输延时
            int rval, gval, bval;
            // Three per-channel phases come back through separate output slots and are stored as
            // red, green and blue.
            GetDataPhase(&rval, &gval, &bval);
            _ls9918Data.RDataPhase = rval;
            _ls9918Data.GDataPhase = gval;
            _ls9918Data.BDataPhase = bval;

            // Runs last, so the bit count, sub-frame count, factor and OE table reflect the buffer
            // that was just loaded.
            GetSC6618Data();
        }
        /// <summary>
        /// Builds one label per mode from two parallel byte arrays: 16 shift bits with 4 sub-frames
        /// gives "16T_4". The labels are appended to ModeList, and the selected index is stored as
        /// ModeValue.
        /// </summary>
        private unsafe void FunGetModleList()
        {
            byte[] tempShiftBits = new byte[100];
            byte[] tempSubFrames = new byte[100];
            int index;
            int length;
            fixed (byte* ptrShiftBits = &tempShiftBits[0], ptrSubFrames = &tempSubFrames[0])
            {
                GetModeList(ptrShiftBits, ptrSubFrames, &index, &length);
            }
            for (int i = 0; i < length; i++)
            {
                string tempMode = tempShiftBits[i].ToString() + "T_" + tempSubFrames[i].ToString();
                _ls9918Data.ModeList.Add(tempMode);
            }
            _ls9918Data.ModeValue = index;
        }

        /// <summary>
        /// 方法：读取pm数据
        /// </summary>
        unsafe public void ReadParamaters(bool isFirstLoad)
        {
            // Initialises the library before any buffer is loaded. The argument goes in as the
            // chip ID.
            iniDLL6619(3);

            if (isFirstLoad)
            {
                // File.OpenText throws if the file is missing, and it does so before anything
                // reaches the library.
                StreamReader sr = File.OpenText(FirstPmOutPath);
                string str = sr.ReadToEnd();
                sr.Close();
                str = str.Trim();
                str = str.Replace("\r\n", "");
                string[] ss = str.Split(new char[] { ',' });
                byte[] bytData = new byte[DataLength];
                int i = 0;
                // Takes 1024 hex values and splits each one little-endian into two bytes, filling
                // all 2048. For example, "1A2B" gives 0x2B and then 0x1A. Fewer than 1024 entries
                // makes ss[j] throw, and bits above 16 are dropped by the byte casts.
                for (int j = 0; j < (DataLength / 2); j++)
                {
                    bytData[i] = (byte)Convert.ToInt32(ss[j], 16);
                    i++;
                    bytData[i] = (byte)(Convert.ToInt32(ss[j], 16) >> 8);
                    i++;
                }
                // This null check comes after the parsing. A null data object therefore still
                // costs the file read, but it skips both the load and Initailize.
                if (_ls9918Data == null)
                {
                    return;
                }
                fixed (byte* ptrTempBuffer = &bytData[0])
                {
                    loadConfigBuffer6619(ptrTempBuffer, DataLength);
                }
            }
            else
            {
                if (_ls9918Data == null)
                {
                    return;
                }
                // The library is told the buffer is DataLength long, so the stored PmData must
                // hold at least 2048 bytes.
                fixed (byte* ptrTempBuffer = &_ls9918Data.PmData[0])
                {
                    loadConfigBuffer6619(ptrTempBuffer, DataLength);
                }
            }
            Initailize();
        }

        /// <summary>
        /// 方法：更新所有参数
        /// </summary>
        unsafe public void UpdateParamaters(bool isTrue)
        {
            if (_ls9918Data != null)
            {
                // Every field is pushed to the library in turn. The isTrue argument decides only
                // whether the shift length is written as well.
                SetControlCardID(0);

                SetFieldFrequence6619(_ls9918Data.FriedFreuquance);

                SetSystemClock6619(_ls9918Data.SystemClock);

                SetShiftClock6619(_ls9918Data.ShiftClock);

                if (isTrue)
                {
                    SetShiftLen6619(_ls9918Data.ShiftLenth);
                }


                SetGammaStart6619(_ls9918Data.GammaStartValue);

                SetGammaStep6619(_ls9918Data.GammaShift);

                SetBrightBF(_ls9918Data.MaxBrightness);

                SetStartRefreshRate(_ls9918Data.StarRefreshRate);

                SetRefreshRate6619(_ls9918Data.MaxRefreshRate);

                SetScanNum6619(_ls9918Data.ScanType);

                double redJump = _ls9918Data.RedJump;
                // Each colour's jump goes into all four error slots with mode 0. The channel
                // indexes 0, 1 and 2 are red, green and blue, as in Initailize.
                SetError(0, 0, redJump, redJump, redJump, redJump);

                double greenJump = _ls9918Data.GreenJump;
                SetError(0, 1, greenJump, greenJump, greenJump, greenJump);

                double blueJump = _ls9918Data.BlueJump;
                SetError(0, 2, blueJump, blueJump, blueJump, blueJump);

                SetDeltaK(_ls9918Data.CompensateValue);

                SetMinPulse(_ls9918Data.MinWidth);

                SetClockPhase6619(_ls9918Data.ClockPhase);

                SetColBankingWaitingTime(_ls9918Data.ShadowZone);

                SetRowDownTime(_ls9918Data.RowShadow);

                SetColBankingTime(_ls9918Data.LineCharge);

                SetColReleaseTime(_ls9918Data.ShadowThree);

                SetFirstLine(_ls9918Data.FirstLine);

                SetDataPhase(_ls9918Data.RDataPhase, _ls9918Data.GDataPhase, _ls9918Data.BDataPhase);

                // The bool is sent as 1 or 0, which matches how Initailize reads it back.
                int LineShadow = 0;
                if (_ls9918Data.IsLineShadowOK)
                {
                    LineShadow = 1;
                }
                SetLevelEnable(LineShadow);

                SetColBlankingStatus6619(_ls9918Data.SelectRowSwitch);

                Set32Port(_ls9918Data.Select32Port);

                // Asks for up to four section lengths, and nRealLen says how many of them are
                // valid. If they sum to 0, the method returns here and the section arrays, gamma
                // table and OE table are left as they were.
                int[] paraLen = new int[4];
                int nRealLen;
                fixed (int* ptr = &paraLen[0])
                {
                    GetGenParamBufLen6619(4, ptr, &nRealLen);
                }
                int nTotalByte = 0;
                for (int i = 0; i < nRealLen; i++)
                {
                    nTotalByte += paraLen[i];
                }

                if (nTotalByte == 0)
                {
                    return;
                }
                // The sections sit back to back, so each one starts at the sum of the earlier
                // lengths. Lengths 1024, 256, 256 and 256 give offsets 0, 1024, 1280 and 1536.
                // Each call fetches the whole generated buffer again and rewrites its own text
                // file.
                _ls9918Data.PmData = GetDataFrom6618IC(paraLen, nTotalByte, 0, 0, PmPath);
                _ls9918Data.DmFirstData = GetDataFrom6618IC(paraLen, nTotalByte, 1, paraLen[0], DmFirstPath);
                _ls9918Data.DmSecondData = GetDataFrom6618IC(paraLen, nTotalByte, 2, paraLen[1] + paraLen[0], DmSecondPath);
                _ls9918Data.DmThridData = GetDataFrom6618IC(paraLen, nTotalByte, 3, paraLen[2] + paraLen[1] + paraLen[0], DmThirdPath);

                // The gamma ceiling is scaled by MaxBrightness as a percentage and then truncated.
                // A maximum of 1000 at brightness 80 gives 800.
                GetGamaTable(this._gamaValue,
                    _ls9918Data.GammaStartValue,
                    _ls9918Data.GammaShift,
                    (int)(_ls9918Data.GammaMaxValue * _ls9918Data.MaxBrightness / 100f));

                GetSC6618Data();
            }
        }
        private unsafe void GetSC6618Data()
        {
            int Num, SubNum, Factor;
            // The bit and sub-frame counts are read first because they size the OE table at two
            // bytes per bit per sub-frame: 14 bits and 8 sub-frames give 224 bytes. Both counts
            // must be positive, since pinning element 0 of an empty array throws.
            GetBitsSubFrameNum(&Num, &SubNum, &Factor);

            _ls9918Data.BitsNum = Num;
            _ls9918Data.SubFrameNum = SubNum;
            _ls9918Data.Factor = Factor;

            byte[] OEData = new byte[Num * SubNum * 2];

            fixed (byte* ptr = &OEData[0])
            {
                GetParaTable(ptr);
            }
            _ls9918Data.LS9918OEData = OEData;
        }

        #region LS9918

        /// <summary>
        /// 方法：更新场频值
        /// </summary>
        public int UpdateFieldFrequency(int val)
        {
            // Like the other single-value updates below, this returns 0 without calling the
            // library when no data object is set, and otherwise returns the library's result. The
            // field is stored whether or not the library accepts the value.
            if (_ls9918Data == null) return 0;
            _ls9918Data.FriedFreuquance = val;
            return SetFieldFrequence6619(val);
        }

        /// <summary>
        /// 方法：更新系统时钟
        /// </summary>
        public int UpdateSystemClock(int val)
        {
            if (_ls9918Data == null) return 0;
            _ls9918Data.SystemClock = val;
            return SetSystemClock6619(val);
        }

        /// <summary>
        /// 方法：更新起始刷新率
        /// </summary>
        public int UpdateStartRefresh(int startRefresh)
        {
            if (_ls9918Data == null) return 0;
            // The library is called before the field is stored here. The field ends up with
            // startRefresh whatever rVal is, so the order makes no difference to the data object.
            int rVal = SetStartRefreshRate(startRefresh);
            _ls9918Data.StarRefreshRate = startRefresh;
            return rVal;
        }

        /// <summary>
        /// 方法：更新最大刷新率
        /// </summary>
        public int UpdateMaxRefresh(int maxRefresh)
        {
            if (_ls9918Data == null) return 0;
            int rVal = SetRefreshRate6619(maxRefresh);
            _ls9918Data.MaxRefreshRate = maxRefresh;
            return rVal;
        }

        /// <summary>
        /// 方法：更新高位数
        /// </summary>
        public int UpdateHighNumber(int highNum)
        {
            if (_ls9918Data == null) return 0;
            // The value is not checked against HighNumberList; any int is passed through to the
            // library.
            int rVal = SetHighBitsNum(highNum);
            _ls9918Data.HighNumber = highNum;
            return rVal;
        }

        /// <summary>
        /// 方法：更新移位时钟
        /// </summary>
        public int UpdateShiftClock(double val)
        {
            if (_ls9918Data == null) return 0;
            _ls9918Data.ShiftClock = val;
            int nVal = SetShiftClock6619(val);
            return nVal;
        }

        /// <summary>
        /// 方法：更新移位长度
        /// </summary>
        public int UpdateShiftLength(int val)
        {
            if (_ls9918Data == null) return 0;
            _ls9918Data.ShiftLenth = val;
            int nVal = SetShiftLen6619(val);
            return nVal;
        }

        /// <summary>
        /// 方法：更新扫描方式
        /// </summary>
        public int UpdateScanNum(int val)
        {
            if (_ls9918Data == null) return 0;
            _ls9918Data.ScanType = val;
            return SetScanNum6619(val);
        }

        /// <summary>
        /// 方法：更新伽马启始值
        /// </summary>
        public int UpdateGammaStartValue(int val)
        {
            if (_ls9918Data == null) return 0;
            _ls9918Data.GammaStartValue = val;
            return SetGammaStart6619(val);
        }

        /// <summary>
        /// 方法：更新伽马步长
        /// </summary>
        public int UpdateGammaLengthValue(int val)
        {
            if (_ls9918Data == null) return 0;
            _ls9918Data.GammaShift = val;
            return SetGammaStep6619(val);
        }

        /// <summary>
        /// 方法：更新最大亮度值
        /// </summary>
        public int UpdateMaxBright(int val)
        {
            if (_ls9918Data == null) return 0;
            _ls9918Data.MaxBrightness = val;
            return SetBrightBF(val);
        }

        /// <summary>
        /// 方法：更新固定跳变值
        /// </summary>
        public unsafe void FixedJump(int flag, int val)
        {
            if (_ls9918Data == null) return;
            // A flag of 0 selects red and 1 selects green; any other value, including negatives,
            // selects blue.
            if (flag == 0)
            {
                _ls9918Data.RedJump = val;
                SetError(0, 0, val, val, val, val);
            }
            else if (flag == 1)
            {
                _ls9918Data.GreenJump = val;
                SetError(0, 1, val, val, val, val);
            }
            else
            {
                _ls9918Data.BlueJump = val;
                SetError(0, 2, val, val, val, val);
            }
            // After the jump is set, only the first section is regenerated into PmData and its
            // text file. The three Dm arrays, the gamma table and the OE table are not refreshed
            // here, unlike in UpdateParamaters.
            int[] paraLen = new int[4];
            int nRealLen;
            fixed (int* ptr = &paraLen[0])
            {
                GetGenParamBufLen6619(4, ptr, &nRealLen);
            }
            int nTotalByte = 0;
            for (int i = 0; i < nRealLen; i++)
            {
                nTotalByte += paraLen[i];
            }
            // If the reported sections total zero bytes, PmData keeps its previous contents.
            if (nTotalByte == 0)
            {
                return;
            }
            byte[] tempPmData_pm = new byte[DataLength];
            tempPmData_pm = GetDataFrom6618IC(paraLen, nTotalByte, 0, 0, PmPath);
            _ls9918Data.PmData = tempPmData_pm;
        }

        /// <summary>
        /// 方法：更新补偿值
        /// </summary>
        public int UpdateConpensate(double val)
        {
            if (_ls9918Data == null) return 0;
            _ls9918Data.CompensateValue = val;
            return SetDeltaK(val);
        }

        /// <summary>
        /// 方法：更新最小脉宽
        /// </summary>
        public int UpdateMinPlus(int val)
        {
            if (_ls9918Data == null) return 0;
            _ls9918Data.MinWidth = val;
            return SetMinPulse(val);
        }

        /// <summary>
        /// 方法：更新时钟相位
        /// </summary>
        public int UpdateClockPhase(int val)
        {
            if (_ls9918Data == null) return 0;
            _ls9918Data.ClockPhase = val;
            return SetClockPhase6619(val);
        }

        /// <summary>
        /// 方法：更新消隐区一
        /// </summary>
        public int UpdateShadowZone(int val)
        {
            if (_ls9918Data == null) return 0;
            _ls9918Data.ShadowZone = val;
            return SetColBankingWaitingTime(val);
        }

        /// <summary>
        /// 方法：更新消隐区二
        /// </summary>
        public int UpdateRowShadow(int val)
        {
            if (_ls9918Data == null) return 0;
            _ls9918Data.RowShadow = val;
            return SetRowDownTime(val);
        }

        /// <summary>
        /// 方法：更新行充电
        /// </summary>
        public int UpdateLineCharge(int val)
        {
            if (_ls9918Data == null) return 0;
            _ls9918Data.LineCharge = val;
            return SetColBankingTime(val);
        }

        /// <summary>
        /// 方法：更新消隐区三
        /// </summary>
        public int UpdateShadowThree(int val)
        {
            if (_ls9918Data == null) return 0;
            _ls9918Data.ShadowThree = val;
            return SetColReleaseTime(val);
        }

        /// <summary>
        /// 方法：更新起始行
        /// </summary>
        public int UpdateFirstLine(int val)
        {
            if (_ls9918Data == null) return 0;
            _ls9918Data.FirstLine = val;
            return SetFirstLine(val);
        }

        /// <summary>
        /// 方法：更新数据发出时的延时
        /// </summary>
        public int UpdateDataPhase(int rval, int gval, int bval)
        {
            if (_ls9918Data == null) return 0;
            _ls9918Data.RDataPhase = rval;
            _ls9918Data.GDataPhase = gval;
            _ls9918Data.BDataPhase = bval;
            return SetDataPhase(rval, gval, bval);

        }

        /// <summary>
        /// 方法：更新模式
        /// </summary>
        public int UpdateModeValue(int val)
        {
            if (_ls9918Data == null) return 0;
            _ls9918Data.ModeValue = val;
            // The index is passed straight to the library. It is meant to select a mode, such as
            // one of the labels built from the library's mode list.
            return SetModeIndex(val);

        }

        /// <summary>
        /// 方法：更新IsLineShadowOK
        /// </summary>
        public int UpdateIsLineShadowOK(bool val)
        {
            if (_ls9918Data == null) return 0;
            _ls9918Data.IsLineShadowOK = val;
            int nVal = 0;
            // The library takes the flag as an int, so true is sent as 1 and false as 0.
            if (val)
            {
                nVal = 1;
            }
            return SetLevelEnable(nVal);
        }

        /// <summary>
        /// 方法：更新选择行消隐开关
        /// </summary>
        public int UpdateIsRowSwitch(int val)
        {
            if (_ls9918Data == null) return 0;
            _ls9918Data.SelectRowSwitch = val;
            // The stored field is read back for the call, so the library always gets exactly what
            // the data object holds.
            return SetColBlankingStatus6619(_ls9918Data.SelectRowSwitch);
        }

        /// <summary>
        /// 方法：更新选择32口驱动开关
        /// </summary>
        public int Update32Port(int val)
        {
            if (_ls9918Data == null) return 0;
            _ls9918Data.Select32Port = val;
            return Set32Port(_ls9918Data.Select32Port);
        }
        #endregion

        #region Gamma
        /// <summary>
        /// 方法：获取Gamma表
        /// </summary>
        public unsafe void GetGamaTable(double gamaValue, int minGama, int step, int maxGama)
        {
            // Fills 256 curve points with the native generator and converts them to 512
            // little-endian bytes. It then copies them into GameTable, which must already hold at
            // least 512 bytes, and overwrites the gamma file in the configuration folder.
            int[] tempList = new int[256];
            fixed (int* ptr = &tempList[0])
            {
                //按6618的算法计算曲线
                int nCalcVal = CreateGammaTable6619(
                     gamaValue,
                     minGama,
                     step,
                     maxGama,
                     0, ptr);
            }
            byte[] tempLs6618 = new byte[512];
            tempLs6618 = GetGammaTable6618(tempList);


            Array.Copy(tempLs6618, _ls9918Data.GameTable, tempLs6618.Length);
            // createNew is true, so each rebuild replaces the file instead of appending to it.
            WriteGammaTable(ConstValue.CONFIG_FOLDER + @"sc6618.gamdat", _ls9918Data.GameTable, true);
        }

        /// <summary>
        /// 写Gamma表格
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="gammaArray">字节数组</param>
        /// <param name="createNew">是否将原数据清除</param>
        public static void WriteGammaTable(string fileName, byte[] gammaArray, bool createNew)
        {
            // With createNew, the folder is created if needed and the file is truncated; without
            // it, the bytes are appended to the existing file. Any exception lands in the catch,
            // which only closes the stream, so the method returns normally either way.
            FileStream fileStream = null;
            try
            {
                if (createNew)
                {
                    if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                        Directory.CreateDirectory(Path.GetDirectoryName(fileName));

                    fileStream = new FileStream(
                        fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                }
                else
                {
                    fileStream = new FileStream(
                        fileName, FileMode.Append, FileAccess.Write, FileShare.None);
                }
                fileStream.Write(gammaArray, 0, gammaArray.Length);
                fileStream.Close();
                fileStream.Dispose();
            }

            catch (Exception)
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream.Dispose();
                }
            }

        }

        /// <summary>
        /// 将Gamma表转换为为6618的格式
        /// </summary>
        /// <param name="gammaArray">原始Gamma表</param>
        public static byte[] GetGammaTable6618(int[] gammaArray)
        {
            // Writes two bytes per entry, low byte first. i advances once in the body and once in
            // the loop header, while j advances once. For example, 0x0123 becomes 0x23, 0x01, and
            // bits above 16 are dropped.
            byte[] bytArray = new byte[gammaArray.Length * 2];
            for (int i = 0, j = 0; j < gammaArray.Length; i++, j++)
            {
                bytArray[i] = (byte)gammaArray[j];
                i++;
                bytArray[i] = (byte)(gammaArray[j] >> 8);
            }
            return bytArray;
        }
        #endregion

        #region  生成SC6618CVT数据
            private unsafe byte[] GetDataFrom6618IC(int[] nPara, int nTotalByte, int tempCount, int index, string filePath)
        {
            // result is always DataLength bytes long. Any space not filled from the section stays
            // zero.
            byte[] result = new byte[DataLength];
            byte[] TempBuf = new byte[nTotalByte];

            fixed (byte* ptrCofingBuffer = &TempBuf[0])
            {
                // The whole generated buffer is fetched on every call. index then picks where this
                // section starts within it.
                GetGenParamToBuf6619(ptrCofingBuffer, nTotalByte);
            }
            // FileMode.Create replaces any earlier file of the same name.
            FileStream fs = new FileStream(filePath, FileMode.Create);
            StreamWriter st = new StreamWriter(fs);
            string str = "";
            int Cot = 0;

            // Reads nPara[tempCount] bytes starting at index, stopping at 2048. Each byte's hex is
            // prepended, so bytes 01 02 03 04 leave str as "04030201". The substrings below then
            // put 01, 02, 03, 04 back into result in source order, and "04030201," is written as
            // one line. A trailing group of fewer than four bytes is neither stored nor written.
            for (int i = 0; i < nPara[tempCount]; i++)
            {
                if (i >= 2048) break;
                str = TempBuf[i + index].ToString("X2") + str;
                if ((i + 1) % 4 == 0)
                {
                    if (((4 * Cot) + 3) < result.Length)
                    {
                        result[4 * Cot] = System.Convert.ToByte(Int32.Parse(str.Substring(6, 2), NumberStyles.HexNumber));
                        result[(4 * Cot) + 1] = System.Convert.ToByte(Int32.Parse(str.Substring(4, 2), NumberStyles.HexNumber));
                        result[(4 * Cot) + 2] = System.Convert.ToByte(Int32.Parse(str.Substring(2, 2), NumberStyles.HexNumber));
                        result[(4 * Cot) + 3] = System.Convert.ToByte(Int32.Parse(str.Substring(0, 2), NumberStyles.HexNumber));
                    }                    
                    // Cot counts completed four-byte groups and sets where the next group lands in
                    // result.
                    Cot++;
                    str = str + ",\r\n";
                    st.Write(str);
                    str = "";
                }
            }
            // The writer is closed before the stream so that its buffered text is flushed into the
            // file.
            st.Close();
            fs.Close();
            return result;
        }
        #endregion

        #region  生成Gamma表
        public unsafe int[] GetNewGammaTable(double dGammaPara, int nStart, int nStep, int nMaxVal, int nZeroNum)
        {
            // Unlike GetGamaTable, this scales every point by the generator's return value, so a
            // return of 4 turns 100 into 400. It passes nZeroNum through instead of 0 and stores
            // or writes nothing.
            int[] iGammaArr = new int[256];

            fixed (int* ptr=&iGammaArr[0])
            {

                int iCalcVal = CreateGammaTable6619(
                    dGammaPara,
                    nStart,
                    nStep,
                    nMaxVal,
                    nZeroNum, ptr);

                for (int i = 0; i < iGammaArr.Length; i++)
                {
                    iGammaArr[i] *= iCalcVal;
                }
            }
            return iGammaArr;

        }
        #endregion


    }
}

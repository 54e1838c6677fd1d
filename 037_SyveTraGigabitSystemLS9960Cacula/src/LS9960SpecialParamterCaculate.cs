/*
 * Wraps a native chip configuration library through P/Invoke and keeps its settings mirrored in
 * one shared LS9960Data object. ReadParamaters initializes the library and loads either a
 * parameter file on first load or the saved PmData buffer, then Initailize reads the library's
 * values back into LS9960Data. The Update methods go the other way: they store a new value in
 * LS9960Data and pass it to the matching native setter, and several then read back other values
 * such as brightness utilization and refresh-rate limits. Some also ask the library for up to five
 * generated parameter blocks, which GetDataFrom6660IC copies into 2048-byte arrays and hex text
 * files. GetGamaTable builds a 256-entry gamma table, packs it into 512 bytes and writes it to a
 * binary file.
 */
using System;

using System.Runtime.InteropServices;

using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.LS9960Caculater
{
    /// <summary>
    /// Holds no state of its own apart from the LS9960Data object and the gamma value. The native
    /// library keeps the working configuration, and every method reaches it through the static
    /// imports below. A caller has to run ReadParamaters before the Update or Get helpers, because
    /// ReadParamaters is the only shown code that calls iniDLL and loads a configuration.
    /// </summary>
    public class LS9960SpecialParamterCaculate
    {
        /// <summary>
        /// The only import with explicit ANSI marshalling, exact spelling and SetLastError.
        /// ReadParamaters calls it with chip ID 2 before every configuration load.
        /// </summary>
        [DllImport("configDLL.dll", EntryPoint = "iniDLL", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int iniDLL(int chipID);

        [DllImport("configDLL.dll")]
        public static extern int uniniDLL(int chipID);

        /// <summary>
        /// ReadParamaters passes an ANSI byte string with a trailing NUL and casts its pointer to
        /// char*. The library therefore receives single bytes, not UTF-16 characters.
        /// </summary>
        [DllImport("configDLL.dll")]
        public static unsafe extern int loadConfigFile(char* filePath);

        /// <summary>
        /// ReadParamaters passes the pinned PmData array with length DataLength. The array must
        /// hold at least that many bytes, which holds for arrays returned by GetDataFrom6660IC.
        /// </summary>
        [DllImport("configDLL.dll")]
        public static unsafe extern int loadConfigBuffer(byte* lpBuffer, int bufLen);

        [DllImport("configDLL.dll")]
        public static unsafe extern int getConfigBuffer(byte* lpBuffer, int bufLen);

        [DllImport("configDLL.dll")]
        public static extern int setFrequencyDivision(int val);

        #region 新增函数---------------------------------------------------------------------------------------


       
        /// <summary>
        /// In this class index 1 carries RowElimination, index 2 ColElimination, index 8 Vol_blkl
        /// and index 9 Mode_blkl. getConfigData reads back through the same indexes.
        /// </summary>
        [DllImport("configDLL.dll")]
        public static extern int setConfigData(int index, int val);

        /// <summary>
        /// Writes the value for the given index through the pointer. Callers reuse a single local
        /// int for successive reads.
        /// </summary>
        [DllImport("configDLL.dll")]
        public static unsafe extern int getConfigData(int index, int* val);

        [DllImport("configDLL.dll")]
        public static unsafe extern int GenFile(char* strOutputDir);

        /// <summary>
        /// Every caller passes 5 with a five-int array. The library writes each block length into
        /// it and reports through paraActualCount how many entries it filled, and callers sum only
        /// that many.
        /// </summary>
        [DllImport("configDLL.dll")]
        public static unsafe extern int GetGenParamBufLen(int paramCount, int* paramLen, int* paraActualCount);


        /// <summary>
        /// Fills the buffer with the generated blocks placed back to back. GetDataFrom6660IC then
        /// slices one block out using an offset equal to the summed lengths of the blocks before
        /// it.
        /// </summary>
        [DllImport("configDLL.dll")]
        public static unsafe extern int GetGenParamToBuf(byte* lpBuffer, int bufLen);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetSystemClock(int* val);

        [DllImport("configDLL.dll")]
        public static unsafe extern int GetGammaStepDefault(int* val);

        [DllImport("configDLL.dll")]
        public static unsafe extern int GetGammaStartDefault(int* val);

        [DllImport("configDLL.dll")]
        public static extern int SetSystemClock(int val);

        [DllImport("configDLL.dll")]
        public static unsafe extern int GetShiftClock(double* val);

        /// <summary>
        /// Initailize supplies room for 100 doubles and copies as many as retNum reports.
        /// </summary>
        [DllImport("configDLL.dll")]
        public static unsafe extern int GetShiftClockList(double* val, int* retNum);


        [DllImport("configDLL.dll")]
        public static extern int SetShiftClock(double shiftClcok);

        [DllImport("configDLL.dll")]
        public static unsafe extern int GetBrightness(int* val);


        [DllImport("configDLL.dll")]
        public static extern int SetBrightness(int val);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetRefreshRate(int* val);


        /// <summary>
        /// Callers pass a delta of +1 or -1 and receive the resulting rate through the pointer.
        /// SetStartRefreshRate works the same way.
        /// </summary>
        [DllImport("configDLL.dll")]
        public static unsafe extern int SetRefreshRate(int deltaOne,int* refreshRate);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetSerialConnectModualNum(int* val);


        [DllImport("configDLL.dll")]
        public static extern int SetSerialConnectModualNum(int val);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetParallConnectModualNum(int* val);


        [DllImport("configDLL.dll")]
        public static extern int SetParallConnectModualNum(int val);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetContrastness(int* val);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetGammaStart(int* val);


        [DllImport("configDLL.dll")]
        public static extern int SetGammaStart(int val);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetGammaMax(int* val);

        /// <summary>
        /// FixedJump passes the RGBJump value as rgb and -1 or +1 as mode. The int written through
        /// ret is stored as that color's jump value.
        /// </summary>
        [DllImport("configDLL.dll")]
        public static unsafe extern int FixJump(int rgb, int mode,int* ret);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetResistance(int* r, int* g, int* b);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetCurrent(int* r, int* g, int* b);


        [DllImport("configDLL.dll")]
        public static extern int SetCurrent(int r, int g, int b);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetIDValue(int* val);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetMaxCurrent(int* r, int* g, int* b);


        [DllImport("configDLL.dll")]
        public static extern int SetMaxCurrent(int r, int g, int b);


        [DllImport("configDLL.dll")]
        public static extern int SetModuleWH(int w, int h);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetModuleWH(int* w, int* h);

        [DllImport("configDLL.dll")]
        public static unsafe extern int GetVersion(int* version);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetBrightUtilization(int* val);


        [DllImport("configDLL.dll")]
        public static extern int SetFieldFrequence(int val);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetFieldFrequence(int* val);

       
        [DllImport("configDLL.dll")]
        public static extern int SetScanNum(int val);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetScanNum(int* val);


        [DllImport("configDLL.dll")]
        public static extern int SetICNum(int val);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetICNum(int* val);

        [DllImport("configDLL.dll")]
        public static extern int SetPortNum(int valX, int valY);
        

        [DllImport("configDLL.dll")]
        public static unsafe extern int GetPortNum( int* valX, int* valY);

       
        /// <summary>
        /// pBuff must hold num entries. UpdateParamaters and UpdateICOrder fill it with IC numbers
        /// parsed from a string of two-digit decimal pairs.
        /// </summary>
        [DllImport("configDLL.dll")]
        public static unsafe extern int SetSerialConnectInfo(int mode, int num, ushort* pBuff);

        
        [DllImport("configDLL.dll")]
        public static unsafe extern int GetSerialConnectInfo(int* mode, int* num, ushort* pBuff);


        [DllImport("configDLL.dll")]
        public static unsafe extern int SetStartRefreshRate(int deltaOne,int* refreshRate);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetStartRefreshRate(int* val);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetErrorValue(int* r, int* g, int* b);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetClockPhase(int* val);


        [DllImport("configDLL.dll")]
        public static extern int SetClockPhase(int val);


        [DllImport("configDLL.dll")]
        public static unsafe extern int SetUserData(byte* pBuffer, int len);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetUserData(byte* pBuffer, int len);


        /// <summary>
        /// The enum is passed by value as its underlying int, so the stored integers 0 to 5 map to
        /// RGB, BGR, RBG, GRB, GBR and BRG in declaration order.
        /// </summary>
        [DllImport("configDLL.dll")]
        public static extern int SetRGBSeq(RGBSEQ rgbSeq);

        
        [DllImport("configDLL.dll")]
        public static unsafe extern int GetRGBSeq(RGBSEQ* rgbSeq);


        [DllImport("configDLL.dll")]
        public static extern int SetRGBColPhase(int rColPhase, int gColPhase, int bColPhase);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetRGBColPhase(int* rColPhase, int* gColPhase, int* bColPhase);


        [DllImport("configDLL.dll")]
        public static extern int SetAddValue(int val);


        [DllImport("configDLL.dll")]
        public static unsafe extern int GetAddValue(int* val);


        /// <summary>
        /// These imports load the DLL by the same bare name used above.
        /// </summary>
        [DllImport("configDLL.dll")]
        public static unsafe extern int GetPLLMode(int* val);

        [DllImport("configDLL.dll")]
        public static unsafe extern int GetFirstLine(int* valR, int* valG, int* valB);

        [DllImport("configDLL.dll")]
        public static unsafe extern int GetKValueGammaValue(int* KR, int* KG, int* KB);

        [DllImport("configDLL.dll")]
        public static unsafe extern int GetBlkIC(int* val);

        [DllImport("configDLL.dll")]
        public static unsafe extern int GetColBankingMode(int* val);

        [DllImport("configDLL.dll")]
        public static unsafe extern int GetVersion6660(int* version);

        [DllImport("configDLL.dll")]
        public static unsafe extern int GetGammaStep(int* val);

        [DllImport("configDLL.dll")]
        public static unsafe extern int Get3or2Level(int* val);

        [DllImport("configDLL.dll")]
        public static extern int SetGammaStep(int val);

        [DllImport("configDLL.dll")]
        public static extern int SetFirstLine(int valR, int valG, int valB);

        [DllImport("configDLL.dll")]
        public static extern int SetKValueGammaValue(int KR, int KG, int KB);

        [DllImport("configDLL.dll")]
        public static extern int Set3or2Level(int val);

        [DllImport("configDLL.dll")]
        public static extern int SetBlkIC(int val);

        [DllImport("configDLL.dll")]
        public static extern int SetColBankingMode(int val);

        [DllImport("configDLL.dll")]
        public static extern int SetPLLMode(int val);

       [DllImport("configDLL.dll")]
        public static extern int SetLowPower(int val);

        [DllImport("configDLL.dll")]
        public static unsafe extern int GetLowPower(int* val);

        [DllImport("configDLL.dll")]
        public static extern int SetPreVoltage(int r, int g, int b);

        [DllImport("configDLL.dll")]
        public static unsafe extern int GetPreVoltage(int* r, int* g, int* b);

        [DllImport("configDLL.dll")]
        public static extern int SetCutTime(int val);

        [DllImport("configDLL.dll")]
        public static unsafe extern int GetCutTime(int* val);

        [DllImport("configDLL.dll")]
        public static extern int Set96Port(int val);

        [DllImport("configDLL.dll")]
        public static unsafe extern int Get96Port(int* val);

        /// <summary>
        /// Both callers pass a 256-int buffer for piGamma and multiply every entry by the returned
        /// int afterwards.
        /// </summary>
        [DllImport("configDLL.dll")]
        public static unsafe extern int CreateGammaTable(double dGammaPara, int nStart, int nStep, int nMaxVal, int nZeroNum, int* piGamma);


        #endregion

        /// <summary>
        /// Cast to int as the rgb argument of FixJump, giving red 0, green 1 and blue 2. FixedJump
        /// also uses it to pick which jump field stores the result.
        /// </summary>
        public enum RGBJump
        {
            red,
            green,
            blue
        }
        /// <summary>
        /// 颜色相位参照
        /// </summary>
        public enum ColPhaseColor
        {
            red,
            green,
            blue
        }

        /// <summary>
        /// Declaration order sets the numeric codes stored in LS9960Data.RGBSQ and RgbSeq.
        /// Reordering these members would change what stored integers mean.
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

        #region 第三代软件添加自定义伽玛接口

        /// <summary>
        /// 用户自定义伽玛配置结构体
        /// </summary>
        [Serializable]
        public class CustomGammaConfig
        {
            public int X_Start
            {
                get { return _x_start;}
                set { _x_start = value;}
            }

            public int X_End 
            { 
                get{return _x_end;}
                set{_x_end = value;}
            }
            public int Y_Start
            {
                get { return _y_start; }
                set { _y_start = value; }
            }

            public int Y_End
            {
                get { return _y_end; }
                set { _y_end = value; }
            }

            public int GammaValue
            {
                get{return _gammaValue;}
                set{_gammaValue = value;}
            }

            public CustomGammaMode CustomGM
            {
                get{return _customGM;}
                set{_customGM = value;}
            }

            public CustomImageQualityMode CustomImageQuality
            {
                get{return _customImageQuality;}
                set{_customImageQuality = value;}
            }

            public SyveTra.GigabitSystem.Common.HDEnableMode GammaBitType
            {
                get{return _gammaType;}
                set{_gammaType = value;}
            }

            /// <summary>
            /// Defaults to null, so the serialized config has no array until one is assigned.
            /// </summary>
            public int[] GammaArray
            {
                get{return _gammaArray;}
                set{_gammaArray = value;}
            }

            /// <summary>
            /// Default range is 0 to 255 on X and 0 to 65535 on Y, with a gamma value of 28, GammaA
            /// mode, Soft image quality and PwmAndScan bit type. XmlSerializer in SaveCustomConfig
            /// writes these through the public properties.
            /// </summary>
            private int _x_start = 0;

            private int _x_end = 255;

            private int _y_start = 0;

            private int _y_end = 65535;

            private int _gammaValue = 28;

            private CustomGammaMode _customGM = CustomGammaMode.GammaA;

            private CustomImageQualityMode _customImageQuality = CustomImageQualityMode.Soft;

            private SyveTra.GigabitSystem.Common.HDEnableMode _gammaType = SyveTra.GigabitSystem.Common.HDEnableMode.PwmAndScan;

            private Int32[] _gammaArray = null;
        }
        /// <summary>
        /// 自定义伽玛模式
        /// </summary>
        [Serializable]
        public enum CustomGammaMode
        {
            Original=0, // 原本值
            GammaA=1,   // B值
            GammaB=2    // C值
        }
        /// <summary>
        /// 自定义画质模式
        /// </summary>
        public enum CustomImageQualityMode
        {
            Soft    = 0, // 弱化
            Strengthen=1 // 增强
        }
        #endregion

        public LS9960SpecialParamterCaculate()
        {
        }
       
        
        #region 属性与变量

        float _gamaValue = 2.8f;
        public float GamaValue
        {
            get { return _gamaValue; }
            set { _gamaValue = value; }
        }

        /// <summary>
        /// The one object all methods read from and write to. Every Update method returns early
        /// when it is null. Assigning a different instance through the property changes what the
        /// next push or readback uses.
        /// </summary>
        private LS9960Data _ls9960Data = new LS9960Data();
        public LS9960Data LS9960Data
        {
            get
            {
                return this._ls9960Data;
            }
            set
            {
                this._ls9960Data = value;
            }
        }
        #endregion


        /// <summary>
        /// 初始化相关的关键得调整参数
        /// </summary>
        public unsafe void Initailize()
        {
            // Expects the library to be initialized and a configuration loaded, which
            // ReadParamaters does right before calling this. Each native getter writes into temp,
            // and the value is copied out at once because temp is reused for the next call.
            int temp;
            GetBrightness(&temp);
            _ls9960Data.BrightMaxValue = temp;


            GetSystemClock(&temp);
            int systemCloc = temp;
            _ls9960Data.ClkAndPhaseClock = temp;

            GetFieldFrequence(&temp);
            _ls9960Data.FriedFreuquance = temp;

            GetScanNum(&temp);
            _ls9960Data.ScanType = temp;

            // Clears the old entries so repeated loads do not append duplicate shift clock values.
            if (_ls9960Data.ShiftClockList != null && _ls9960Data.ShiftClockList.Count > 0)
            {
                _ls9960Data.ShiftClockList.Clear();
            }

            // Fixed room for 100 values. The loop below copies only the first retNum that the
            // library reports.
            double[] shiftClcokArray = new double[100];
            int retNum;
            fixed (double* shiftClcokList = &shiftClcokArray[0])
            {
                GetShiftClockList(shiftClcokList, &retNum);
            }
            for (int i = 0; i < retNum; i++)
            {
                _ls9960Data.ShiftClockList.Add(shiftClcokArray[i]);
            }
            double shiftClock;
            GetShiftClock(&shiftClock);
            _ls9960Data.ShiftClock = Convert.ToDouble(shiftClock);

            // Prefilled with 0 to 31, so any byte the native read leaves unchanged keeps its index
            // value. All 32 bytes are then copied into ScanLineArray.
            byte[] userDataArray=new byte[32];
            for (int i = 0; i < userDataArray.Length; i++)
            {
                userDataArray[i] = Convert.ToByte(i);
            }
            
            fixed (byte* userData = &userDataArray[0])
            {
                int ret = GetUserData(userData, userDataArray.Length);
            }

            // Allocated only when missing. An existing array is reused and must hold at least 32
            // bytes for Array.Copy.
            if (_ls9960Data.ScanLineArray == null)
            {
                _ls9960Data.ScanLineArray = new byte[32];
            }
            Array.Copy(userDataArray, _ls9960Data.ScanLineArray, userDataArray.Length);


            GetBrightUtilization(&temp);
            _ls9960Data.BirghtEfficty = Convert.ToDouble(temp);
            GetContrastness(&temp);
            _ls9960Data.ContrastValue = temp;
            GetSerialConnectModualNum(&temp);
            _ls9960Data.ConnnectUnitCount = temp;
            GetGammaStart(&temp);
            _ls9960Data.MinGamaValue = temp;
            GetGammaMax(&temp);
            _ls9960Data.MaxGamaValue = temp;

            int red, green, blue;
            GetCurrent(&red, &green, &blue);
            
            _ls9960Data.RedCurrentValue = red;
            _ls9960Data.GreenCurrentValue = green;
            _ls9960Data.BlueCurrentValue = blue;

            GetICNum(&temp);
            _ls9960Data.UnitIcCount = temp;


            int redJump, greenJump, blueJump;
            GetErrorValue(&redJump, &greenJump, &blueJump);
            _ls9960Data.RedJump = redJump;
            _ls9960Data.GreenJump = greenJump;
            _ls9960Data.BlueJump = blueJump;

            int moudleW, moudleH;
            GetModuleWH(&moudleW, &moudleH);
            _ls9960Data.MoudleWeidth = moudleW;
            _ls9960Data.MoudleHeight = moudleH;

            // Config index 1 maps to row elimination and index 2 to column elimination.
            // UpdateParamaters and UpdateEimation write back through the same indexes.
            getConfigData(1, &temp);
            _ls9960Data.RowElimination = temp;
            getConfigData(2, &temp);
            _ls9960Data.ColElimination = temp;

            GetClockPhase(&temp);
            _ls9960Data.ClokPhase = temp;

            GetRefreshRate(&temp);
            _ls9960Data.MaxFreshRate = temp;
            GetStartRefreshRate(&temp);
            _ls9960Data.MinFreshRate = temp;
            // Read again further down into RgbSeq, so after loading both fields hold the same
            // code. UpdateRGBSeq keeps them equal as well.
            RGBSEQ tempRgb;
            GetRGBSeq(&tempRgb);
            _ls9960Data.RGBSQ =(int)tempRgb;
            int rColPhase, gColPhase, bColPhase;
            GetRGBColPhase(&rColPhase, &gColPhase, &bColPhase);
            _ls9960Data.RedColPhase = rColPhase;
            _ls9960Data.GreenColPhase = gColPhase;
            _ls9960Data.BlueColPhase = bColPhase;


            GetAddValue(&temp);
            _ls9960Data.ConpensationValue = temp;

            // The library writes the mode, the entry count and up to 64 IC numbers. Only the first
            // num entries are used.
            int mode, num;
            ushort[] buf=new ushort[64];
 	        
            fixed (ushort* pbuf = &buf[0])
            {
                GetSerialConnectInfo(&mode, &num, pbuf);
            }
            // Mode 1 turns on IsSelfMode, and any other value turns it off. UpdateParamaters turns
            // the flag back into 1 or 0 when sending.
            if (mode == 1)
            {
                _ls9960Data.IsSelfMode = true;
            }
            else
            {
                _ls9960Data.IsSelfMode = false;
            }
            // Each IC number becomes two decimal digits, so entries {3, 12} give "0312". The
            // parsers in UpdateParamaters and UpdateICOrder rely on two characters per entry,
            // which only holds for values from 0 to 99.
            _ls9960Data.ICNumberOrder = string.Empty;
            for (int i = 0; i < num; i++)
            {
                _ls9960Data.ICNumberOrder += buf[i].ToString("00");
            }

            // The same scan number read into ScanType above is stored in ScanNum as well.
            // UpdateParamaters sends ScanType, while UpdatescanNum and UpdateExtendParamerts send
            // ScanNum.
            GetScanNum(&temp);
            _ls9960Data.ScanNum = temp;
            GetGammaStep(&temp);
            _ls9960Data.GammaStepupLength = temp;
            RGBSEQ rgbseq;
            GetRGBSeq(&rgbseq);
            _ls9960Data.RgbSeq = (int)rgbseq;
            GetFirstLine(&rColPhase, &gColPhase, &bColPhase);
            _ls9960Data.FirstDarkertoeliminateR = rColPhase;
            _ls9960Data.FirstDarkertoeliminateG = gColPhase;
            _ls9960Data.FirstDarkertoeliminateB = bColPhase;

            //新增消拖影
            getConfigData(8, &temp);
            // Index 8 feeds Vol_blkl and index 9 feeds Mode_blkl. Updatevol_blkl and
            // Updatemodel_blkl write back through the same indexes.
            _ls9960Data.Vol_blkl = temp;
            getConfigData(9, &temp);
            _ls9960Data.Mode_blkl = temp;
            // The three values from GetKValueGammaValue are stored as the MinPulse fields, and
            // UpdateMinPulse sends them back through SetKValueGammaValue.
            GetKValueGammaValue(&rColPhase, &gColPhase, &bColPhase);
            _ls9960Data.MinPulseR = rColPhase;
            _ls9960Data.MinPulseG = gColPhase;
            _ls9960Data.MinPulseB = bColPhase;

            GetVersion6660(&temp);
            _ls9960Data.NVersion = temp;
            GetBlkIC(&temp);
            _ls9960Data.BlkIC = temp;
            GetColBankingMode(&temp);
            _ls9960Data.ColBankingMode = temp;
            GetPLLMode(&temp);
            _ls9960Data.PllMode = temp;
            Get3or2Level(&temp);
            _ls9960Data.TableMode = temp;

            GetLowPower(&temp);
            _ls9960Data.LowPower = temp;
            GetCutTime(&temp);
            _ls9960Data.CutTime = temp;
            Get96Port(&temp);
            _ls9960Data.Pre96Port = temp;
            GetPreVoltage(&rColPhase, &gColPhase, &bColPhase);
            _ls9960Data.PreVoltageRed = rColPhase;
            _ls9960Data.PreVoltageGreen = gColPhase;
            _ls9960Data.PreVoltageBlue = bColPhase;
           
        }
        /// <summary>
        /// 自定义伽玛的部分参数更新
        /// </summary>
        public unsafe void UpdateExtendParamerts()
        {
            // Sends a subset of the stored settings, leaving out frequency, shift clock, module
            // size and IC order, and then regenerates only PmData. The DM and WSP arrays and the
            // gamma table are left as they were.
            if (_ls9960Data != null)
            {
                SetCurrent(_ls9960Data.RedCurrentValue, 
                           _ls9960Data.GreenCurrentValue,
                           _ls9960Data.BlueCurrentValue);

                SetRGBSeq((RGBSEQ)_ls9960Data.RGBSQ);


                SetRGBColPhase(_ls9960Data.RedColPhase,
                    _ls9960Data.GreenColPhase, _ls9960Data.BlueColPhase);

                SetBrightness(_ls9960Data.BrightMaxValue);

                SetAddValue(_ls9960Data.ConpensationValue);

                SetScanNum(_ls9960Data.ScanNum);
                SetFirstLine(_ls9960Data.FirstDarkertoeliminateR,
                    _ls9960Data.FirstDarkertoeliminateG, _ls9960Data.FirstDarkertoeliminateB);

                //新增消拖影
                setConfigData(8, _ls9960Data.Vol_blkl);
                setConfigData(9, _ls9960Data.Mode_blkl);
                SetKValueGammaValue(_ls9960Data.MinPulseR,
                    _ls9960Data.MinPulseG, _ls9960Data.MinPulseB);

                SetBlkIC(_ls9960Data.BlkIC);
                SetColBankingMode(_ls9960Data.ColBankingMode);
                SetPLLMode(_ls9960Data.PllMode);
                Set3or2Level(_ls9960Data.TableMode);
                SetLowPower(_ls9960Data.LowPower);

                SetPreVoltage(_ls9960Data.PreVoltageRed,
                    _ls9960Data.PreVoltageGreen,
                    _ls9960Data.PreVoltageBlue);
                SetCutTime(_ls9960Data.CutTime);
                Set96Port(_ls9960Data.Pre96Port);
                

                // Only the first generateCount lengths are summed. For lengths {100, 200, 300,
                // 400, 500} the total is 1500 bytes.
                int[] lenArray = new int[5];
                int generateCount, totalLength;
                fixed (int* lenList = &lenArray[0])
                {
                    GetGenParamBufLen(5, lenList, &generateCount);
                }
                totalLength = 0;
                for (int i = 0; i < generateCount; i++)
                {
                    totalLength += lenArray[i];
                }

                // Block 0 starts at offset 0, so PmData is rebuilt from the first block and pm.dat
                // is rewritten.
                _ls9960Data.PmData = GetDataFrom6660IC(lenArray, totalLength, 0, 0,PmPath);
            }

           

        }

        #region 二代软件功能

        public unsafe void ReadParamaters(bool isFirstLoad)
        {
            // On first load the library reads the parameter file at FirstPmOutPath. Later loads
            // replay the PmData bytes kept in LS9960Data.
            if (isFirstLoad)
            {
                // Encodes the path in the system default code page and adds a NUL so the native
                // side can find the end of the string.
                byte[] dirPath = System.Text.Encoding.Default.GetBytes(FirstPmOutPath + "\0");
                iniDLL(2);
 
                // The null check comes after iniDLL, so the library is initialized even when there
                // is no data object, but nothing is loaded or read back.
                if (_ls9960Data == null) return;
                fixed (byte* dir = &dirPath[0])
                {
                    loadConfigFile((char*)dir);
                }
            }
            else
            {
                iniDLL(2);
                 if (_ls9960Data == null) return;
                // PmData must hold at least DataLength (2048) bytes, because that length is passed
                // with it.
                fixed (byte* buf = &_ls9960Data.PmData[0])
                {
                    loadConfigBuffer(buf, DataLength);
                }
            }
            // Pulls every value from the freshly loaded configuration into LS9960Data, replacing
            // what the data object held before.
            Initailize();
        }

        /// <summary>
        /// 从参数调整界面修改相关的数据
        /// </summary>
        public unsafe void UpdateParamaters(bool isTrue)
        {
            // Pushes every edited field to the library, including module size, IC order and scan
            // line bytes, then regenerates all parameter blocks and the gamma table. isTrue
            // decides whether BlkIC is sent.
            if (_ls9960Data != null)
            {
                SetFieldFrequence(_ls9960Data.FriedFreuquance);
                SetScanNum(_ls9960Data.ScanType);
                SetShiftClock(_ls9960Data.ShiftClock);
                SetBrightness((int)_ls9960Data.BirghtEfficty);
                SetSerialConnectModualNum(_ls9960Data.ConnnectUnitCount);
                SetGammaStart(_ls9960Data.MinGamaValue);
                SetCurrent(_ls9960Data.RedCurrentValue,
                           _ls9960Data.GreenCurrentValue,
                           _ls9960Data.BlueCurrentValue);
                SetICNum(_ls9960Data.UnitIcCount);
                setConfigData(1, _ls9960Data.RowElimination);
                setConfigData(2, _ls9960Data.ColElimination);
                SetClockPhase(_ls9960Data.ClokPhase);
                SetModuleWH(_ls9960Data.MoudleWeidth, _ls9960Data.MoudleHeight);
                SetRGBSeq((RGBSEQ)_ls9960Data.RGBSQ);
                SetRGBColPhase(_ls9960Data.RedColPhase,
                    _ls9960Data.GreenColPhase, _ls9960Data.BlueColPhase);
                // Brightness is sent twice: first the utilization value cast to int, then
                // BrightMaxValue, which is the last one passed to the library.
                SetBrightness(_ls9960Data.BrightMaxValue);

                SetAddValue(_ls9960Data.ConpensationValue);
                SetGammaStep(_ls9960Data.GammaStepupLength);
                
                SetFirstLine(_ls9960Data.FirstDarkertoeliminateR, 
                    _ls9960Data.FirstDarkertoeliminateG, _ls9960Data.FirstDarkertoeliminateB);

                //新增消拖影
                setConfigData(8, _ls9960Data.Vol_blkl);
                setConfigData(9, _ls9960Data.Mode_blkl);
                SetKValueGammaValue(_ls9960Data.MinPulseR, 
                    _ls9960Data.MinPulseG, _ls9960Data.MinPulseB);
                // BlkIC is sent only when the caller asks for it, while every other field is sent
                // unconditionally.
                if (isTrue)
                {
                    SetBlkIC(_ls9960Data.BlkIC);
                }

                SetColBankingMode(_ls9960Data.ColBankingMode);
                SetPLLMode(_ls9960Data.PllMode);
                SetSystemClock(_ls9960Data.ClkAndPhaseClock);
                SetGammaStep(_ls9960Data.GammaStepupLength);
                Set3or2Level(_ls9960Data.TableMode);
                SetLowPower(_ls9960Data.LowPower);

                SetPreVoltage(_ls9960Data.PreVoltageRed,
                    _ls9960Data.PreVoltageGreen,
                    _ls9960Data.PreVoltageBlue);
                SetCutTime(_ls9960Data.CutTime);
                Set96Port(_ls9960Data.Pre96Port);
                // Default scan line bytes 0 to 31. They are used only to seed ScanLineArray when
                // it is missing, and then nothing is sent. Otherwise the first 32 bytes of the
                // existing array go to SetUserData.
                byte[] buf = new byte[32];
                for (int i = 0; i < buf.Length; i++)
                {
                    buf[i] =Convert.ToByte(i);
                }
                if (_ls9960Data.ScanLineArray == null)
                {
                    _ls9960Data.ScanLineArray = new byte[32];
                    Array.Copy(buf, _ls9960Data.ScanLineArray, buf.Length);
                }
                else
                {
                    fixed (byte* img = &_ls9960Data.ScanLineArray[0])
                    {
                        int ret = SetUserData(img, buf.Length);
                    }
                }
                int icNumber = _ls9960Data.UnitIcCount;
                int contNumber = _ls9960Data.ConnnectUnitCount;
                int selfmode, icTotalNum;
                // In self mode the order covers every IC across all connected units, for example 4
                // ICs times 3 units gives 12 entries. Otherwise it covers the ICs of a single
                // unit.
                if (_ls9960Data.IsSelfMode)
                {
                    icTotalNum = icNumber * contNumber;
                    selfmode = 1;
                    
                }
                else
                {
                    icTotalNum = icNumber;
                    selfmode = 0;
                }
                ushort[] icNumOrder = new ushort[icTotalNum];
                // Reads the two-digit pairs from ICNumberOrder, with the tens digit at 2i and the
                // units digit at 2i+1, so "0312" gives 3 and 12. The string must hold at least 2 *
                // icTotalNum characters.
                for (int i = 0; i < icTotalNum; i++)
                {
                    icNumOrder[i] = Convert.ToUInt16(
                        _ls9960Data.ICNumberOrder[2 * i + 1] - '0' +
                        (Convert.ToInt16(_ls9960Data.ICNumberOrder[2 * i ]) - 48) * 10);
                }
                // Pinning element 0 needs icTotalNum to be at least 1.
                fixed (ushort* icOrder = &icNumOrder[0])
                {
                    SetSerialConnectInfo(selfmode, icTotalNum, icOrder);
                }
                int[] lenArray=new int[5];
                int generateCount, totalLength;
                fixed (int* lenList = &lenArray[0])
                {
                    GetGenParamBufLen(5, lenList, &generateCount);
                }
                totalLength = 0;
                for (int i = 0; i < generateCount; i++)
                {
                    totalLength += lenArray[i];
                }

                // Nothing to slice when no block reports a length. Returning here also keeps
                // GetDataFrom6660IC from receiving an empty buffer, whose element 0 cannot be
                // pinned.
                if (totalLength == 0)
                {
                    return;
                }

                // With five blocks each one starts at the sum of the lengths before it. For
                // lengths {100, 200, 300, 400, 500} the offsets are 0, 100, 300, 600 and 1000.
                if (generateCount == 5)
                {
                    _ls9960Data.PmData = GetDataFrom6660IC(lenArray, totalLength, 0, 0, PmPath);
                    _ls9960Data.DmFirstData = GetDataFrom6660IC(lenArray, totalLength, 1, lenArray[0], DmFirstPath);
                    _ls9960Data.DmSecondData = GetDataFrom6660IC(lenArray, totalLength, 2, lenArray[1] + lenArray[0], DmSecondPath);             
                    _ls9960Data.DmThridData = GetDataFrom6660IC(lenArray, totalLength, 3, lenArray[2] + lenArray[1] + lenArray[0], DmThirdPath);
                    _ls9960Data.WspData = GetDataFrom6660IC(lenArray, totalLength, 4, lenArray[3] + lenArray[2] + lenArray[1] + lenArray[0], WspPath);
                    // The top of the gamma table is scaled by brightness percent, so a maximum of
                    // 4000 at brightness 80 gives 4000 * 80 / 100 = 3200, and the fraction is
                    // dropped by the int cast.
                    GetGamaTable(_ls9960Data.GammaModulus,
                        _ls9960Data.MinGamaValue,
                        _ls9960Data.GammaStepupLength,
                        (int)(_ls9960Data.MaxGamaValue * _ls9960Data.BrightMaxValue / 100.0f)
                        );
                }
                else
                {
                    // With fewer than five blocks the third DM block is skipped, and WSP is taken
                    // from block 3 at the offset after the first three blocks. DmThridData keeps
                    // its earlier contents.
                    _ls9960Data.PmData = GetDataFrom6660IC(lenArray, totalLength, 0, 0, PmPath);
                    _ls9960Data.DmFirstData = GetDataFrom6660IC(lenArray, totalLength, 1, lenArray[0], DmFirstPath);
                    _ls9960Data.DmSecondData = GetDataFrom6660IC(lenArray, totalLength, 2, lenArray[1] + lenArray[0], DmSecondPath);

                    _ls9960Data.WspData = GetDataFrom6660IC(lenArray, totalLength, 3, lenArray[2] + lenArray[1] + lenArray[0], WspPath);
                    GetGamaTable(_ls9960Data.GammaModulus,
                        _ls9960Data.MinGamaValue,
                        _ls9960Data.GammaStepupLength,
                        (int)(_ls9960Data.MaxGamaValue * _ls9960Data.BrightMaxValue / 100.0f)
                        );


                }
            } 
        }

        #region  ----------------------2012-11-21:----------------------
        /// <summary>
        /// temp starts at 0, so the method returns 0 if the native call leaves the value unwritten.
        /// </summary>
        public unsafe int GetGammaStepDefault()
        {
            int temp = 0;
            
            GetGammaStepDefault(&temp);
            return temp;

        }

        public unsafe int GetGammaStartDefault()
        {
            int temp = 0;
            
            GetGammaStartDefault(&temp);
            return temp;

        }

        /// <summary>
        /// Refreshes the gamma maximum together with contrast and brightness utilization, and
        /// returns the new maximum. There is no null check, so LS9960Data must be set.
        /// </summary>
        public unsafe int GetGammaMaxForChange()
        {
            int temp;
            GetGammaMax(&temp);
            _ls9960Data.MaxGamaValue = temp;

            GetContrastness(&temp);
            _ls9960Data.ContrastValue = temp;

            GetBrightUtilization(&temp);
            _ls9960Data.BirghtEfficty = Convert.ToDouble(temp);

            return _ls9960Data.MaxGamaValue;
        }
        #endregion


        public unsafe void FixedJump(RGBJump rgb, bool isRight)
        {
            if (_ls9960Data == null)
            {
                return;
            }
            int ret;
            // A right step sends mode -1 and a left step sends +1, and the library returns the new
            // jump value for the chosen color through ret.
            if (isRight)
            {
                FixJump((int)rgb, -1,&ret);

            }
            else
            {
                FixJump((int)rgb, 1,&ret);
            }
            switch (rgb)
            {
                case RGBJump.red:
                    _ls9960Data.RedJump = ret;
                    break;
                case RGBJump.green:
                    _ls9960Data.GreenJump = ret;
                    break;
                case RGBJump.blue:
                    _ls9960Data.BlueJump = ret;
                    break;
                default:
                    break;
            }
            int[] lenArray = new int[5];

            int generateCount, totalLength;
            fixed (int* lenList = &lenArray[0])
            {
                GetGenParamBufLen(5, lenList, &generateCount);
            }

            totalLength = 0;
            for (int i = 0; i < generateCount; i++)
            {
                totalLength += lenArray[i];
            }

            // Only the first block is regenerated, so the new jump value reaches PmData and pm.dat
            // but no other block.
            _ls9960Data.PmData = GetDataFrom6660IC(lenArray, totalLength, 0, 0, PmPath);
        }
        public void UpdateCloakPhase(int clockPhase)
        {
            if (_ls9960Data == null)
            {
                return;
            }
            // Sends the phase directly without storing it in ClokPhase, so the data object keeps
            // its old value until the next read.
            SetClockPhase(clockPhase );
        }
        public unsafe void UpdateFiveData()
        {
          
            if (_ls9960Data == null)
            {
                return;
            }
      
            int[] lenArray = new int[5];
           
            int generateCount, totalLength;
            fixed (int* lenList = &lenArray[0])
            {
                GetGenParamBufLen(5, lenList, &generateCount);
            }

            totalLength = 0;
            for (int i = 0; i < generateCount; i++)
            {
                totalLength += lenArray[i];
            }
            // Same slicing as in UpdateParamaters, but without the zero-length check and without
            // pushing any settings first. It only rebuilds the five files, the arrays and the
            // gamma table from the library's current state.
            if (generateCount == 5)
            {
                _ls9960Data.PmData = GetDataFrom6660IC(lenArray, totalLength, 0, 0, PmPath);
                _ls9960Data.DmFirstData = GetDataFrom6660IC(lenArray, totalLength, 1, lenArray[0], DmFirstPath);
                _ls9960Data.DmSecondData = GetDataFrom6660IC(lenArray, totalLength, 2, lenArray[1] + lenArray[0], DmSecondPath);

                _ls9960Data.DmThridData = GetDataFrom6660IC(lenArray, totalLength, 3, lenArray[2] + lenArray[1] + lenArray[0], DmThirdPath);
                _ls9960Data.WspData = GetDataFrom6660IC(lenArray, totalLength, 4, lenArray[3] + lenArray[2] + lenArray[1] + lenArray[0], WspPath);
                GetGamaTable(_ls9960Data.GammaModulus,
                    _ls9960Data.MinGamaValue,
                    _ls9960Data.GammaStepupLength,
                    (int)(_ls9960Data.MaxGamaValue * _ls9960Data.BrightMaxValue / 100.0f)
                    );
            }
            else
            {
                _ls9960Data.PmData = GetDataFrom6660IC(lenArray, totalLength, 0, 0, PmPath);
                _ls9960Data.DmFirstData = GetDataFrom6660IC(lenArray, totalLength, 1, lenArray[0], DmFirstPath);
                _ls9960Data.DmSecondData = GetDataFrom6660IC(lenArray, totalLength, 2, lenArray[1] + lenArray[0], DmSecondPath);

                _ls9960Data.WspData = GetDataFrom6660IC(lenArray, totalLength, 3, lenArray[2] + lenArray[1] + lenArray[0], WspPath);
                GetGamaTable(_ls9960Data.GammaModulus,
                _ls9960Data.MinGamaValue,
                _ls9960Data.GammaStepupLength,
                (int)(_ls9960Data.MaxGamaValue * _ls9960Data.BrightMaxValue / 100.0f)
                );
               
            }


        }

        public unsafe bool UpdataShiftClock(double selectShiftClock)
        {

            if (_ls9960Data == null)
            {
                return false;
            }

            int temp;

            // A non-zero status is treated as failure, and the method returns false before any
            // readback.
            int ret = SetShiftClock(selectShiftClock);

            if (ret != 0)
            {
                return false;
            }

            #region 更新默认值

            // The shift clock itself is not stored in ShiftClock. Only the values read after the
            // change are copied into the data object.
            GetBrightUtilization(&temp);
            _ls9960Data.BirghtEfficty = Convert.ToDouble(temp);

            GetSerialConnectModualNum(&temp);
            _ls9960Data.ConnnectUnitCount = temp;


            GetGammaStart(&temp);
            _ls9960Data.MinGamaValue = temp;

            GetGammaMax(&temp);
            _ls9960Data.MaxGamaValue = temp;

            GetContrastness(&temp);
            _ls9960Data.ContrastValue = temp;

            GetRefreshRate(&temp);
            _ls9960Data.MaxFreshRate = temp;
            GetStartRefreshRate(&temp);
            _ls9960Data.MinFreshRate = temp;

            getConfigData(1, &temp);
            _ls9960Data.RowElimination = temp;
            getConfigData(2, &temp);
            _ls9960Data.ColElimination = temp;

            #endregion
            return true;
        }

        public unsafe int UpdateConnectUnitCount(int unitCount)
        {
            if (_ls9960Data == null)
            {
                return 2;
            }

            int temp;
            // Returns 2 when there is no data object. Any non-zero native status is passed
            // straight back and skips the readback.
            int ret = SetSerialConnectModualNum(unitCount);
            if (ret != 0)
            {
                return ret;
            }

            #region 更新默认值

            GetBrightUtilization(&temp);
            _ls9960Data.BirghtEfficty = Convert.ToDouble(temp);

            GetSerialConnectModualNum(&temp);
            _ls9960Data.ConnnectUnitCount = temp;

            GetGammaStart(&temp);
            _ls9960Data.MinGamaValue = temp;

            GetGammaMax(&temp);
            _ls9960Data.MaxGamaValue = temp;

            GetContrastness(&temp);
            _ls9960Data.ContrastValue = temp;

            GetRefreshRate(&temp);
            _ls9960Data.MaxFreshRate = temp;
            GetStartRefreshRate(&temp);
            _ls9960Data.MinFreshRate = temp;

            #endregion
            return ret;
        }


        public unsafe bool UpdateICCount(int icCount)
        {
            // Returns true only when SetICNum reports 0 and the data object exists. A status of 1
            // or any other non-zero value leaves the result false.
            bool state = false;
            if (_ls9960Data == null)
            {
                state = false;
            }
            int temp;
            int ret = SetICNum(icCount);
            if (ret == 1)
            {
                state = false;
            }
            else if (_ls9960Data != null && ret == 0)
            {
                #region 更新默认值

                GetBrightUtilization(&temp);
                _ls9960Data.BirghtEfficty = Convert.ToDouble(temp);

                GetSerialConnectModualNum(&temp);
                _ls9960Data.ConnnectUnitCount = temp;

                GetGammaStart(&temp);
                _ls9960Data.MinGamaValue = temp;

                GetGammaMax(&temp);
                _ls9960Data.MaxGamaValue = temp;

                GetContrastness(&temp);
                _ls9960Data.ContrastValue = temp;

                GetRefreshRate(&temp);
                _ls9960Data.MaxFreshRate = temp;
                GetStartRefreshRate(&temp);
                _ls9960Data.MinFreshRate = temp;

                #endregion
                state = true;
            }

            return state;
        }

        /// <summary>
        /// 此处将iconOrder传过来的icOrder为十进制数的ASCII，所以需要转换为真实的十进制
        /// </summary>
        /// <param name="unitCount"></param>
        /// <param name="IcCount"></param>
        /// <param name="IcOrder"></param>
        /// <param name="_IsSelfMode"></param>
        /// <returns></returns>
        public unsafe bool UpdateICOrder(int unitCount, int IcCount, string IcOrder,bool _IsSelfMode)
        {
            if (_ls9960Data == null)
            {
                return false;
            }

            int icNumber = IcCount;
            int contNumber = unitCount;
            int selfmode, icTotalNum;

            if (_IsSelfMode)
            {
                icTotalNum = icNumber * contNumber;
                selfmode = 1;
            }
            else
            {
                icTotalNum = icNumber;
                selfmode = 0;
            }

            // The order string must hold exactly two characters per IC. For 3 units of 4 ICs in
            // self mode that is 24 characters. Any other length is rejected before anything is
            // sent.
            if (IcOrder.Length != icTotalNum * 2)
            {
                return false;
            }
            ushort[] icNumOrder = new ushort[icTotalNum];
            // Same two-digit decoding as UpdateParamaters: characters '1' and '5' give 1 * 10 + 5
            // = 15. The string is only passed to the library and is not stored in ICNumberOrder.
            for (int i = 0; i < icTotalNum; i++)
            {
                icNumOrder[i] = Convert.ToUInt16(
                    IcOrder[2 * i + 1] - '0' +
                    (Convert.ToInt16(IcOrder[2 * i]) - 48) * 10);
            }
            fixed (ushort* icOrder = &icNumOrder[0])
            {
                SetSerialConnectInfo(selfmode, icTotalNum, icOrder);
            }
            
            return true;
        }

        public unsafe void UpdateMinGama(int gamaMin)
        {
            if (_ls9960Data == null)
            {
                return;
            }

            // Contrast is read back after the gamma start changes, but MinGamaValue is not updated
            // here.
            SetGammaStart(gamaMin);
            int temp;
            GetContrastness(&temp);
            _ls9960Data.ContrastValue = temp;
        }

        public void UpdateMaxBrigtValue(int brightValue)
        {
            if (_ls9960Data == null)
            {
                return;
            }

            // Stored before the native call, so the data object holds the new value even if the
            // library rejects it.
            _ls9960Data.BrightMaxValue = brightValue;
            SetBrightness(brightValue);
        }

        public unsafe int UpdateCurentValue(int redCur, int greenCur, int blueCur)
        {
            if (_ls9960Data == null)
            {
                return 0;
            }
            _ls9960Data.RedCurrentValue = redCur;
            _ls9960Data.GreenCurrentValue = greenCur;
            _ls9960Data.BlueCurrentValue = blueCur;
            // The status from SetCurrent is returned after PmData and pm.dat are regenerated from
            // block 0, whatever that status is.
            int ret=SetCurrent(redCur, greenCur, blueCur);
            int[] lenArray = new int[5];

            int generateCount, totalLength;
            fixed (int* lenList = &lenArray[0])
            {
                GetGenParamBufLen(5, lenList, &generateCount);
            }

            totalLength = 0;
            for (int i = 0; i < generateCount; i++)
            {
                totalLength += lenArray[i];
            }

            _ls9960Data.PmData = GetDataFrom6660IC(lenArray, totalLength, 0, 0, PmPath);

            return ret;
        }

        public unsafe bool UpdateEimation(bool IsCol, int EliValue)
        {
            if (_ls9960Data == null)
            {
                return false;
            }
            // Column values go to config index 2 and row values to index 1, matching the mapping
            // in Initailize. The value itself is not stored in RowElimination or ColElimination.
            if (IsCol)
            {
                setConfigData(2, EliValue);
            }
            else
            {
                setConfigData(1, EliValue);
            }


            int temp;

            // Reads back the gamma maximum, contrast and brightness utilization, which are stored
            // after the elimination change.
            GetGammaMax(&temp);
            _ls9960Data.MaxGamaValue = temp;
            GetContrastness(&temp);
            _ls9960Data.ContrastValue = temp;
            
            //更新使用效率
            GetBrightUtilization(&temp);
            _ls9960Data.BirghtEfficty = Convert.ToDouble(temp);

            return true;
        }

        public unsafe void UpdateMinFreshRate(bool isAdd)
        {
            if (_ls9960Data == null)
            {
                return;
            }

            int temp;
            // Moves the start rate one step up or down. The result is briefly stored in
            // MaxFreshRate, but the reads further down overwrite both refresh fields with the
            // library's current values.
            if (isAdd)
            {
                SetStartRefreshRate(1, &temp);
            }
            else
            {
                SetStartRefreshRate(-1, &temp);
            }
            _ls9960Data.MaxFreshRate = temp;


            GetBrightUtilization(&temp);
            _ls9960Data.BirghtEfficty = Convert.ToDouble(temp);

            GetSerialConnectModualNum(&temp);
            _ls9960Data.ConnnectUnitCount = temp;


            GetGammaStart(&temp);
            _ls9960Data.MinGamaValue = temp;

            GetGammaMax(&temp);
            _ls9960Data.MaxGamaValue = temp;

            GetContrastness(&temp);
            _ls9960Data.ContrastValue = temp;

            GetRefreshRate(&temp);
            _ls9960Data.MaxFreshRate = temp;
            GetStartRefreshRate(&temp);
            _ls9960Data.MinFreshRate = temp;
        }

        public unsafe void UpdateMaxFreshRate(bool isAdd)
        {
            if (_ls9960Data == null)
            {
                return;
            }
            int temp;
            if (isAdd)
            {
                // Moves the refresh rate one step up or down and stores the rate the library
                // returns. The full readback below then sets MaxFreshRate and MinFreshRate again.
                SetRefreshRate(1,&temp);
            }
            else
            {
                SetRefreshRate(-1, &temp);
            }
            _ls9960Data.MaxFreshRate = temp;
            GetBrightUtilization(&temp);
            _ls9960Data.BirghtEfficty = Convert.ToDouble(temp);

            GetSerialConnectModualNum(&temp);
            _ls9960Data.ConnnectUnitCount = temp;

            GetGammaStart(&temp);
            _ls9960Data.MinGamaValue = temp;

            GetGammaMax(&temp);
            _ls9960Data.MaxGamaValue = temp;

            GetContrastness(&temp);
            _ls9960Data.ContrastValue = temp;

            GetRefreshRate(&temp);
            _ls9960Data.MaxFreshRate = temp;
            GetStartRefreshRate(&temp);
            _ls9960Data.MinFreshRate = temp;
        }

        public void UpdateColPhase(int colPhase, ColPhaseColor color)
        {
            if (_ls9960Data == null)
            {
                return;
            }
            // Only the chosen color's field changes, but all three stored phases are sent, so the
            // other two colors keep their current values.
            switch (color)
            {
                case ColPhaseColor.red:
                    _ls9960Data.RedColPhase = colPhase;
                    break;
                case ColPhaseColor.green:
                    _ls9960Data.GreenColPhase = colPhase;
                    break;
                case ColPhaseColor.blue:
                    _ls9960Data.BlueColPhase = colPhase;
                    break;
                default:
                    break;
            }
            // The stored color phases are sent through SetRGBColPhase.
            SetRGBColPhase(_ls9960Data.RedColPhase,
                _ls9960Data.GreenColPhase, _ls9960Data.BlueColPhase);
        }

        public void UpdateConpensate(int conpensation)
        {
            if (_ls9960Data == null)
            {
                return;
            }

            // Stored first and then sent. The native status is not returned.
            _ls9960Data.ConpensationValue = conpensation;
            SetAddValue(conpensation);
        }
        #endregion

        #region  生成并读取6660相应配置参数

        public unsafe void GetGamaTable(double gamaValue, int minGama,int step,int maxGama)
        {
            // The table has 256 entries. CreateGammaTable fills it with zero reserved entries, and
            // every entry is multiplied by the returned factor, so 100 with a factor of 4 becomes
            // 400.
            int[] gammaTable = new int[256];
            fixed (int* gamaPointer = &gammaTable[0])
            {
                int scaleNum= CreateGammaTable(gamaValue, minGama, step, maxGama, 0, gamaPointer);
                for (int i = 0; i < gammaTable.Length; i++)
                {
                    gammaTable[i] *= scaleNum;
                }
            }

            byte[] gameArray = new byte[512];
#region  此处将配置好的数值 转换为十进制数,且参配置文件中int类型有符号, 而此处为byte无符号,需要进过变换人为转换为有符号数
            // Packs each entry as two bytes, low byte first, which gives 512 bytes. Bits above 16
            // are dropped.
            gameArray = GetGammaTable(gammaTable);
            // GameTable must already exist with room for 512 bytes, because Array.Copy does not
            // allocate it.
            Array.Copy(gameArray, _ls9960Data.GameTable, gameArray.Length);
            #endregion
            //生成伽玛表,供三代环境写入使用

            WriteGammaTable(SyveTra.GigabitSystem.Common.ConstValue.CONFIG_FOLDER + "sc6660.gamdat", _ls9960Data.GameTable, true);
        }


        /// <summary>
        /// Serializes the config to XML at fileName and returns true, or returns false when any
        /// step throws. The finally block closes the writer on both paths.
        /// </summary>
        bool SaveCustomConfig(string fileName, CustomGammaConfig config)
        {
            XmlSerializer xmlSer = null;

            StreamWriter sw = null;
            try
            {
                xmlSer = new XmlSerializer(typeof(CustomGammaConfig));

                sw = new StreamWriter(fileName);

                System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(sw);

                // Serializes through the StreamWriter. The XmlWriter created on the line above is
                // not used for output.
                xmlSer.Serialize(sw, config);

                sw.Close();

                return true;

            }
            catch (Exception)
            {
                
                return false;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                }
            }
        }
        /// <summary>
        /// 将伽玛表信息写入二进制文件
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <param name="gammaArray">256伽玛值</param>
        /// <param name="createNew">是否需要生成新文件</param>
        public static void WriteGammaTable(string fileName, byte[] gammaArray, bool createNew)
        {
            FileStream fs = null;
            try
            {
                // createNew makes any missing directory and truncates or creates the file.
                // Otherwise the bytes are appended to an existing file.
                if (createNew)
                {
                    if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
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
                // Exceptions are caught and discarded after the stream is closed, so the caller
                // gets no sign that the write failed.
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }
        /// <summary>
        /// 获取伽玛表　
        /// </summary>
        /// <param name="dGammaPara">伽玛系数：1-4</param>
        /// <param name="nStart">伽玛起点</param>
        /// <param name="nStep">伽玛步调</param>
        /// <param name="nMaxVal">最大亮度</param>
        /// <param name="nZeroNum">0保留数量：范围1-60</param>
        /// <returns>返回256的伽玛表，返回为值已经大小后的值</returns>
        public unsafe int[] GetNewGammaTable(double dGammaPara, int nStart, int nStep, int nMaxVal, int nZeroNum)
        {
            // Same generation and scaling as GetGamaTable but with the caller's reserved-zero
            // count, and the table is returned instead of being stored or written.
            int[] gammaTable = new int[256];
            fixed (int* gamaPointer = &gammaTable[0])
            {
                int scaleNum = CreateGammaTable(dGammaPara, nStart, nStep, nMaxVal, nZeroNum, gamaPointer);
                for (int i = 0; i < gammaTable.Length; i++)
                {
                    gammaTable[i] *= scaleNum;
                }
            }
            return gammaTable;
        }
        /// <summary>
        /// 将int类型转换为byte
        /// </summary>
        /// <param name="gammaArray">伽玛原数据</param>
        /// <returns></returns>
        public static byte[] GetGammaTable(int[] gammaArray)
        {
            // Two output bytes per input entry, so 256 entries give 512 bytes.
            byte[] gameArray = new byte[gammaArray.Length * 2];
            // i advances once in the body and once in the loop header, so entry k fills bytes 2k
            // and 2k+1. For 300 (0x012C) that is 0x2C followed by 0x01.
            for (int i = 0, k = 0; k < gammaArray.Length; i++, k++)
            {
                gameArray[i] = (byte)gammaArray[k]; //赋值8位
                i++;
                gameArray[i] = (byte)(gammaArray[k] >> 8); //赋值16位
            }
            return gameArray;
        }
        #endregion
        #region  -----------------------2012-11-21:-----------------------
        /// <summary>
        /// 调整画质界面消拖影相关参数的更新处理
        /// </summary>
        /// <param name="FirstR"></param>
        /// <param name="FirstG"></param>
        /// <param name="FirstB"></param>
        /// <returns></returns>
        public int UpdateFirstDarkertoeliminate(int FirstR,int FirstG,int FirstB)
        {
            // Like the other single-value updates below, this returns 0 when there is no data
            // object, and otherwise stores the values and returns the native setter's status.
            if (_ls9960Data == null)
            {
                return 0;
            }
            _ls9960Data.FirstDarkertoeliminateR = FirstR;
            _ls9960Data.FirstDarkertoeliminateG = FirstG;
            _ls9960Data.FirstDarkertoeliminateB = FirstB;
            return SetFirstLine(FirstR,FirstG, FirstB);
        }
        public int Updatemodel_blkl(int mode_blkl)
        {
            if (_ls9960Data == null)
            {
                return 0;
            }
            _ls9960Data.Mode_blkl = mode_blkl;
            // Index 9 is the slot Initailize reads into Mode_blkl.
            return setConfigData(9,mode_blkl);
        }
        public int Updatevol_blkl(int vol_blkl)
        {
            if (_ls9960Data == null)
            {
                return 0;
            }
            _ls9960Data.Vol_blkl = vol_blkl;
            return setConfigData(8,vol_blkl);
        }

        public int UpdateMinPulse(int minPulseR, int minPulseG, int minPulseB)
        {
            if (_ls9960Data == null)
            {
                return 0;
            }
            _ls9960Data.MinPulseR = minPulseR;
            _ls9960Data.MinPulseG = minPulseG;
            _ls9960Data.MinPulseB = minPulseB;
            return SetKValueGammaValue(minPulseR, minPulseG,minPulseB);
         
        }

        public int UpdateRGBSeq(int rgbSeq)
        {
            if (_ls9960Data == null)
            {
                return 0;
            }
            _ls9960Data.RgbSeq = rgbSeq;
            // Both sequence fields are set so UpdateParamaters and the readers of RgbSeq see the
            // same code. The int is cast to RGBSEQ, so values outside 0 to 5 pass through
            // unchanged.
            _ls9960Data.RGBSQ = rgbSeq;
            return SetRGBSeq((RGBSEQ )rgbSeq );

        }

        public unsafe int UpdatescanNum(int scanNum)
        {
            int temp = 0;
            if (_ls9960Data == null)
            {
                return 0;
            }
            _ls9960Data.ScanNum = scanNum;
            // Stores and sends the scan number, then reads back the values listed below and
            // returns the setter's status.
            int ret = SetScanNum( scanNum);

            #region 更新默认值

            GetBrightUtilization(&temp);
            _ls9960Data.BirghtEfficty = Convert.ToDouble(temp);

            GetSerialConnectModualNum(&temp);
            _ls9960Data.ConnnectUnitCount = temp;

            GetGammaStart(&temp);
            _ls9960Data.MinGamaValue = temp;

            GetGammaMax(&temp);
            _ls9960Data.MaxGamaValue = temp;

            GetContrastness(&temp);
            _ls9960Data.ContrastValue = temp;

            GetRefreshRate(&temp);
            _ls9960Data.MaxFreshRate = temp;
            GetStartRefreshRate(&temp);
            _ls9960Data.MinFreshRate = temp;

            #endregion
            return ret;
        }

        public int UpdateGammaStep(int GammaStep)
        {
            if (_ls9960Data == null)
            {
                return 0;
            }
            _ls9960Data.GammaStepupLength = GammaStep;
         return SetGammaStep (GammaStep);
        }

        public int UpdateGammaModulus(float GammaModulus)
        {
            if (_ls9960Data == null)
            {
                return 0;
            }
            // Only stored, with no native call. GetGamaTable uses it the next time
            // UpdateParamaters or UpdateFiveData rebuilds the gamma table. A non-null data object
            // gives 1.
            _ls9960Data.GammaModulus = GammaModulus;
            return 1;
        }
        

        /// <summary>
        /// Stores the value first, so LS9960Data holds it even when the setter's status shows
        /// failure.
        /// </summary>
        public int UpdateColBankingMode(int colBankingMode)
        {
            if (_ls9960Data == null)
            {
                return 0;
            }
            _ls9960Data.ColBankingMode = colBankingMode;
            return SetColBankingMode(colBankingMode);
        }

        public int UpdatepllMode(int pllMode)
        {
            if (_ls9960Data == null)
            {
                return 0;
            }
            _ls9960Data.PllMode = pllMode;
            return SetPLLMode(pllMode);
        }

        public int UpdateblkIC(int blkIC)
        {

            if (_ls9960Data == null)
            {
                return 0;
            }
            _ls9960Data.BlkIC = blkIC;
            return SetBlkIC(blkIC);
        }

        public int Update2or3Level(int val)
        {

            if (_ls9960Data == null)
            {
                return 0;
            }
            _ls9960Data.TableMode = val;
            return Set3or2Level(val);
        }

        public int UpdateFieldFrequency(int val)
        {
            if (_ls9960Data == null)
            {
                return 0;
            }
            _ls9960Data.FriedFreuquance = val;
            return SetFieldFrequence(val);

        }

        public int UpdateSystemClock(int val)
        {
            if (_ls9960Data == null)
            {
                return 0;
            }
            _ls9960Data.ClkAndPhaseClock = val;
            return SetSystemClock(val);
        }

        public int UpdateLowPower(int val)
        {
            if (_ls9960Data == null)
            {
                return 0;
            }
            _ls9960Data.LowPower = val;
            return SetLowPower(val);
        }

        public int UpdateCutTime(int val)
        {
            if (_ls9960Data == null)
            {
                return 0;
            }
            _ls9960Data.CutTime = val;
            return SetCutTime(val);
        }

        public int Update96Port(int val)
        {

            if (_ls9960Data == null)
            {
                return 0;
            }
            _ls9960Data.Pre96Port = val;
            return Set96Port(val);
        }
        public int UpdatePreVoltage(int r, int g, int b)
        {
            if (_ls9960Data == null)
            {
                return 0;
            }
            _ls9960Data.PreVoltageRed = r;
            _ls9960Data.PreVoltageGreen = g;
            _ls9960Data.PreVoltageBlue= b;
            return SetPreVoltage(r, g,b);
        }
        #endregion
        /// <summary>
        /// 配置文件文件长度
        /// </summary>
        static int DataLength = 2048;
        /// <summary>
        /// Built once from the application's startup directory when the class is first used.
        /// GetDataFrom6660IC rewrites each file as hex text, whatever its extension.
        /// </summary>
        static string PmPath = System.Windows.Forms.Application.StartupPath + "\\CommonData\\" + @"pm.dat";
        static string DmFirstPath = Application.StartupPath + "\\CommonData\\" + @"dm0.txt";
        static string DmSecondPath = Application.StartupPath + "\\CommonData\\" + @"dm1.txt";
        static string DmThirdPath = Application.StartupPath + "\\CommonData\\" + @"dm2.txt";
        static string WspPath = System.Windows.Forms.Application.StartupPath + "\\CommonData\\" + @"wsp.dat";
        static string FirstPmOutPath = Application.StartupPath + "\\CommonData\\" + @"pm_6660_v6_1x64.dat";

        /// <summary>
        /// 6660调节相关函数
        /// </summary>
        /// <param name="nPara"></param>
        /// <param name="nTotalByte"></param>
        /// <param name="tempCount"></param>
        /// <param name="index"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private unsafe byte[] GetDataFrom6660IC(int[] nPara, int nTotalByte, int tempCount, int index, string filePath)
        {
            // The result always has DataLength bytes. Bytes past the copied block stay zero, so
            // the array fits the length that ReadParamaters later passes to loadConfigBuffer.
            byte[] returnBytes = new byte[DataLength];
            byte[] bytelist = new byte[nTotalByte];
            // Pulls all generated blocks into one buffer of nTotalByte bytes. The block for
            // tempCount is read from offset index onward.
            fixed (byte* p = &bytelist[0])
            {
                GetGenParamToBuf (p,  nTotalByte);
            }
            // FileMode.Create replaces any earlier file at filePath.
            var fs = new FileStream(filePath, FileMode.Create);
            var sw = new StreamWriter(fs);
            //开始写入
            string str = "";
            int count = 0;
            // Walks the block's own length, nPara[tempCount], capped at 2048 bytes. index + i must
            // stay below nTotalByte.
            for (var i = 0; i < nPara[tempCount]; i++)
            {
                if (i >= 2048)
                    break;
                // Each byte's hex is prepended, so after bytes 12 34 56 78 the string reads
                // "78563412".
                str = bytelist[i + index].ToString("X2") + str;
                if ((i + 1) % 4 == 0)
                {
                    // Substring 6 holds the first byte, so bytes 12 34 56 78 are stored in their
                    // original order. Only the text line is reversed.
                    if ((4 * count + 3) < returnBytes.Length)
                    {
                        returnBytes[4 * count] = Convert.ToByte(int.Parse(str.Substring(6, 2), System.Globalization.NumberStyles.HexNumber));
                        returnBytes[4 * count + 1] = Convert.ToByte(int.Parse(str.Substring(4, 2), System.Globalization.NumberStyles.HexNumber));
                        returnBytes[4 * count + 2] = Convert.ToByte(int.Parse(str.Substring(2, 2), System.Globalization.NumberStyles.HexNumber));
                        returnBytes[4 * count + 3] = Convert.ToByte(int.Parse(str.Substring(0, 2), System.Globalization.NumberStyles.HexNumber));
                    }
                    count++;
                    // Each group of four bytes becomes one line such as "78563412,". A final group
                    // of fewer than four bytes is dropped from both the file and the array.
                    str += ",\r\n";
                    sw.Write(str);
                    str = "";

                }
            }
            sw.Close();
            fs.Close();
            // The caller stores this array in one of the LS9960Data block fields.
            return returnBytes;
        }

    }
}

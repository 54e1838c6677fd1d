/*
 * Keeps an LS9930Data object in step with the parameter set held by a native LED-driver
 * configuration library, reading values out of it and writing edits back. ReadParamaters
 * initialises the library and loads a 2048-byte parameter buffer. That buffer is either parsed
 * from a hex text file chosen by decode type or taken from the cached PmData. Initailize then
 * pulls the scalar values and option lists into the data object. The Update methods change one
 * setting at a time: each stores the value, forwards it to the library and, where other settings
 * follow from it, re-reads those (refresh-rate lists, compensation numerator, 3D values).
 * UpdateParamaters pushes the whole data object back, regenerates the PM and DM buffers with their
 * text dumps, and writes a 512-byte gamma table, so the library must already hold a loaded
 * configuration before any of these run.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.LS9930Caculater
{
    /// <summary>
    /// Declares the native entry points as static externs and owns one shared data object. The
    /// getters return whatever configuration the library currently holds, so ReadParamaters or
    /// LoadTestMode has to run before Initailize or the Update methods give meaningful values. The
    /// static helpers WriteGammaTable and GetGammaTable9930 do not touch the data object.
    /// </summary>
    public class LS9930SpecialParamterCaculate
    {
        //===========================================
        private float _gamaValue = 2.8f;
        /// <summary>
        /// Byte size of the PM parameter buffer. ReadParamaters builds exactly this many bytes from
        /// the first 1024 hex tokens of the source file and passes this count to
        /// loadConfigBuffer6619. PmDataIsValid rejects any cached buffer shorter than this.
        /// </summary>
        private static int DataLength = 2048;
        /// <summary>
        /// Text dump of the PM segment, rewritten by GetDataFrom9930IC whenever UpdateParamaters or
        /// FixedJump regenerates PmData. Like the other paths, it is built once from the
        /// executable's start-up folder when the class is first used.
        /// </summary>
        private static string PmPath = Application.StartupPath + "\\CommonData\\pm9930.dat";
        /// <summary>
        /// Text dumps of the three DM segments that follow the PM segment in the library's
        /// generated buffer. UpdateParamaters rewrites all three, while FixedJump rewrites none of
        /// them.
        /// </summary>
        private static string DmFirstPath = Application.StartupPath + "\\CommonData\\dm09930.txt";
        private static string DmSecondPath = Application.StartupPath + "\\CommonData\\dm19930.txt";
        private static string DmThirdPath = Application.StartupPath + "\\CommonData\\dm29930.txt";
        /// <summary>
        /// Comma-separated hex source that ReadParamaters reads for the first group of decode types
        /// and for any decode type not listed. The next two paths serve the other two groups.
        /// </summary>
        private static string FirstPmOutPath = Application.StartupPath + "\\CommonData\\pm_9930.dat";
        private static string Cathode9736PmOutPath =Application.StartupPath + "\\CommonData\\pm_9930_973x.dat";
        private static string Cathode9737PmOutPath = Application.StartupPath + "\\CommonData\\pm_9930_9737yin.dat";

        /// <summary>
        /// 红蓝绿三个点的跳变
        /// </summary>
        public enum RGBJump { red = 0, green = 1, blue = 2 }

        /// <summary>
        /// RGB的顺序
        /// </summary>
        public enum RGBSEQ{ RGB = 0, BGR = 1, RBG = 2, GRB = 3, GBR = 4, BRG = 5 }

        //函数声明
        /// <summary>
        /// 根据chip id，生成g_Chip[index]，用于指向不同的芯片数据对象
        /// </summary>
        /// <param name="chipID"></param>
        /// <returns></returns>
        [DllImportAttribute("configDLL6619.dll", EntryPoint = "iniDLL6619", ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern int iniDLL6619(int chipID);

        /// <summary>
        /// 释放内存
        /// </summary>
        /// <param name="chipID"></param>
        /// <returns></returns>
        [DllImportAttribute("configDLL6619.dll", EntryPoint = "uniniDLL6619")]
        public static extern int uniniDLL6619(int chipID);


        /// <summary>
        /// 生成文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll", EntryPoint = "GenFile6619")]
        public static extern unsafe int GenFile6619(char* filePath);


        /// <summary>
        /// 读取文件，并设置为当前配置
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll", EntryPoint = "SetTestData")]
        public static extern unsafe int SetTestData(char* strFilePath);


        /// <summary>
        /// 将Buffer中的数据加载到aLSIConfig[index]中
        /// </summary>
        /// <param name="lpBuffer"></param>
        /// <param name="bufLen"></param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll", EntryPoint = "loadConfigBuffer6619")]
        public static extern unsafe int loadConfigBuffer6619(byte* lpBuffer, int bufLen);

        /// <summary>
        /// Buffer中的数据加为aLSIConfig[index]中的数据
        /// </summary>
        /// <param name="lpBuffer"></param>
        /// <param name="bufLen"></param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll", EntryPoint = "getConfigBuffer6619")]
        public static extern unsafe int getConfigBuffer6619(byte* lpBuffer, int bufLen);

        /// <summary>
        /// 得到当前的配置共需要多个参数Buf的长度。
        /// </summary>
        /// <param name="paramCount">[IN] 传入参数组的个数</param>
        /// <param name="paramLen">[IN] 每个参数组的长度,不能为null</param>
        /// <param name="paraActualCount">[out] 返回实际的参数组的个数</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll", EntryPoint = "GetGenParamBufLen6619")]
        public static extern unsafe int GetGenParamBufLen6619(int paramCount, int* paramLen, int* paraActualCount);

        /// <summary>
        /// 得到参数Buffer数据。
        /// </summary>
        /// <param name="lpBuffer">[IN/OUT] 传入buffer的长度,根据GetSetting需要的长度</param>
        /// <param name="bufLen">[IN] 传入buffer的长度,根据GetSetting需要的长度</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll", EntryPoint = "GetGenParamToBuf6619")]
        public static extern unsafe int GetGenParamToBuf6619(byte* lpBuffer, int bufLen);

        //设置场扫频率
        [DllImport("configDLL6619.dll", EntryPoint = "SetFieldFrequence6619")]
        public static extern int SetFieldFrequence6619(int val);
        //获取场扫频率
        [DllImport("configDLL6619.dll", EntryPoint = "GetFieldFrequence6619")]
        public static extern unsafe int GetFieldFrequence6619(int* val);

        //获取系统时钟
        [DllImport("configDLL6619.dll", EntryPoint = "GetSystemClock6619")]
        public static extern unsafe int GetSystemClock6619(int* val);
        //设置系统时钟
        [DllImport("configDLL6619.dll", EntryPoint = "SetSystemClock6619")]
        public static extern int SetSystemClock6619(int val);

        //获取数据移位时钟
        [DllImport("configDLL6619.dll", EntryPoint = "GetShiftClock6619")]
        public static extern unsafe int GetShiftClock6619(double* val);
        //获取分频系数 
        [DllImport("configDLL6619.dll", EntryPoint = "GetFrequenceDivsion")]
        public static extern unsafe int GetFrequenceDivsion(double* val);  

        //设置数据移位时钟
        [DllImport("configDLL6619.dll", EntryPoint = "SetShiftClock6619")]
        public static extern int SetShiftClock6619(double val);

        //获取数据移位时钟的列表
        [DllImport("configDLL6619.dll", EntryPoint = "GetShiftClockList6619")]
        public static extern unsafe int GetShiftClockList6619(double* val, int* retNum);

        //获取最大刷新率的列表
        [DllImport("configDLL6619.dll", EntryPoint = "GetRefreshRateList6619")]
        public static extern unsafe int GetRefreshRateList6619(int* pRefreshRateList, int* nDefaultVal, int* nNum);
        //由当前的场扫频率求得最大刷新速度
        [DllImport("configDLL6619.dll", EntryPoint = "SetRefreshRate6619")]
        public static extern int SetRefreshRate6619(int nRefreshRate);

        //获取初始刷新速度的列表
        [DllImport("configDLL6619.dll", EntryPoint = "GetStartRefreshRateList")]
        public static extern unsafe int GetStartRefreshRateList(int* pStartRefreshRate, int* nDefaultVal, int* nNum);

        //根据当前的最大刷新率设置初始刷新率
        [DllImport("configDLL6619.dll", EntryPoint = "SetStartRefreshRate")]
        public static extern int SetStartRefreshRate(int nStartRefreshRate);

        //获取LED显示的高位
        [DllImport("configDLL6619.dll", EntryPoint = "GetHighBitsNumList")]
        public static extern unsafe int GetHighBitsNumList(int* pHighBitsNum, int* nDefaultVal, int* nNum);

        //根据当前的显示高位设置最大，初始刷新速度
        [DllImport("configDLL6619.dll", EntryPoint = "SetHighBitsNum")]
        public static extern int SetHighBitsNum(int nHighBitsNum);

        //计算亮度利用率
        [DllImport("configDLL6619.dll", EntryPoint = "GetBrightUtilization6619")]
        public static extern unsafe int GetBrightUtilization6619(int* val);

        //设置数据移位长度
        [DllImport("configDLL6619.dll", EntryPoint = "SetShiftLen6619")]
        public static extern int SetShiftLen6619(int val);

        //获取数据移位长度
        [DllImport("configDLL6619.dll", EntryPoint = "GetShiftLen6619")]
        public static extern unsafe int GetShiftLen6619(int* val);

        //设置扫描种类 
        [DllImport("configDLL6619.dll", EntryPoint = "SetScanNum6619")]
        public static extern int SetScanNum6619(int val);

        //设置模组宽高
        [DllImport("configDLL6619.dll", EntryPoint = "SetModuleWH6619")]
        public static extern int SetModuleWH6619(int w, int h);

        //获取扫描种类
        [DllImport("configDLL6619.dll", EntryPoint = "GetScanNum6619")]
        public static extern unsafe int GetScanNum6619(int* val);

        //获取Gamma初始阈值
        [DllImport("configDLL6619.dll", EntryPoint = "GetGammaStart6619")]
        public static extern unsafe int GetGammaStart6619(int* val);
        //设置Gamma初始阈值
        [DllImport("configDLL6619.dll", EntryPoint = "SetGammaStart6619")]
        public static extern int SetGammaStart6619(int val);

        //获取Gamma最大阈值
        [DllImport("configDLL6619.dll", EntryPoint = "GetGammaMax6619")]
        public static extern unsafe int GetGammaMax6619(int* val);

        //设置Gamma步进值
        [DllImport("configDLL6619.dll", EntryPoint = "SetGammaStep6619")]
        public static extern int SetGammaStep6619(int val);

        //获取Gamma步进值
        [DllImport("configDLL6619.dll", EntryPoint = "GetGammaStep6619")]
        public static extern unsafe int GetGammaStep6619(int* val);

        //获取对比度 
        [DllImport("configDLL6619.dll", EntryPoint = "GetContrastness6619")]
        public static extern unsafe int GetContrastness6619(int* val);

        //设置最大亮度
        [DllImport("configDLL6619.dll", EntryPoint = "SetBrightBF")]
        public static extern int SetBrightBF(int val);

        //获取最大亮度
        [DllImport("configDLL6619.dll", EntryPoint = "GetBrightBF")]
        public static extern unsafe int GetBrightBF(int* val);

        //设置RGB的顺序字节
        [DllImport("configDLL6619.dll", EntryPoint = "SetRGBSeq9929")]
        public static extern int SetRGBSeq9929(RGBSEQ rgbSeq);

        //获取RGB的顺序
        [DllImport("configDLL6619.dll", EntryPoint = "GetRGBSeq9929")]
        public static extern unsafe int GetRGBSeq9929(RGBSEQ* rgbSeq);

        //根据输入的Red, Green, Blue三点设置跳变
        [DllImport("configDLL6619.dll", EntryPoint = "SetError")]
        public static extern int SetError(int mode, int rgb, double val0, double val1, double val2,double val3);

        //根据输入的Red, Green, Blue
        [DllImport("configDLL6619.dll", EntryPoint = "GetError")]
        public static extern unsafe int GetError(int rgb, double* val0, double* val1, double* val2, double* val3);

        //设置补偿系数分子
        [DllImport("configDLL6619.dll", EntryPoint = "SetDeltaK")]
        public static extern int SetDeltaK(double val);

        //获取补偿系数分子
        [DllImport("configDLL6619.dll", EntryPoint = "GetDeltaK")]
        public static extern unsafe int GetDeltaK(double* val);

        //设置极窄脉冲宽度
        [DllImport("configDLL6619.dll", EntryPoint = "SetMinPulse")]
        public static extern int SetMinPulse(int val);

        //设置OE高电平
        [DllImport("configDLL6619.dll", EntryPoint = "SetOEHiLevel")]
        public static extern int SetOEHiLevel(int val);        

        //设置OE低电平
        [DllImport("configDLL6619.dll", EntryPoint = "SetOELoLevel")]
        public static extern int SetOELoLevel(int val);

        //获取极窄脉冲宽度
        [DllImport("configDLL6619.dll", EntryPoint = "GetMinPulse")]
        public static extern unsafe int GetMinPulse(int* val);

        //获取OE高电平
        [DllImport("configDLL6619.dll", EntryPoint = "GetOEHiLevel")]
        public static extern unsafe int GetOEHiLevel(int* val);        

        //获取OE低电平
        [DllImport("configDLL6619.dll", EntryPoint = "GetOELoLevel")]
        public static extern unsafe int GetOELoLevel(int* val);

        //获取时钟相位
        [DllImport("configDLL6619.dll", EntryPoint = "GetClockPhase6619")]
        public static extern unsafe int GetClockPhase6619(int* val);
        //设置时钟相位
        [DllImport("configDLL6619.dll", EntryPoint = "SetClockPhase6619")]
        public static extern int SetClockPhase6619(int val);

        //设置行切换等待时间
        [DllImport("configDLL6619.dll", EntryPoint = "SetColBankingWaitingTime")]
        public static extern int SetColBankingWaitingTime(int val);
        //获取行切换等待时间
        [DllImport("configDLL6619.dll", EntryPoint = "GetColBankingWaitingTime")]
        public static extern unsafe int GetColBankingWaitingTime(int* val);
        //设置行关断时间
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowDownTime")]
        public static extern int SetRowDownTime(int val);
        //获取行关断时间
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowDownTime")]
        public static extern unsafe int GetRowDownTime(int* val);
        //设置行选通时间
        [DllImport("configDLL6619.dll", EntryPoint = "SetColBankingTime")]
        public static extern int SetColBankingTime(int val);
        //获取行选通时间
        [DllImport("configDLL6619.dll", EntryPoint = "GetColBankingTime")]
        public static extern unsafe int GetColBankingTime(int* val);
        //设置行免灭时间
        [DllImport("configDLL6619.dll", EntryPoint = "SetColReleaseTime")]
        public static extern int SetColReleaseTime(int val);
        //获取行免灭时间
        [DllImport("configDLL6619.dll", EntryPoint = "GetColReleaseTime")]
        public static extern unsafe int GetColReleaseTime(int* val);

        //获取数据流列表
        [DllImport("configDLL6619.dll", EntryPoint = "GetModeList")]
        public static extern unsafe int GetModeList(byte* pShiftBits, byte* pSubFrames, int* sel, int* len);
        //设置数据流模式
        [DllImport("configDLL6619.dll", EntryPoint = "SetModeIndex")]
        public static extern int SetModeIndex(int index);

        //设置是否允许行消隐
        [DllImport("configDLL6619.dll", EntryPoint = "SetLevelEnable")]
        public static extern int SetLevelEnable(int val);
        //判别是否允许行消隐
        [DllImport("configDLL6619.dll", EntryPoint = "GetLevelEnable")]
        public static extern unsafe int GetLevelEnable(int* val);

        //时间模式：0为时间消隐，1为Bank选择
        [DllImport("configDLL6619.dll", EntryPoint = "SetColBlankingStatus6619")]
        public static extern int SetColBlankingStatus6619(int val);
        //时间模式：0为时间消隐，1为Bank选择
        [DllImport("configDLL6619.dll", EntryPoint = "GetColBlankingStatus6619")]
        public static extern unsafe int GetColBlankingStatus6619(int* val);

        //获取时钟表
        [DllImport("configDLL6619.dll", EntryPoint = "GetParaTable")]
        public static extern unsafe int GetParaTable(byte* val);

        //现有数据流对应的现有位数和子帧数
        [DllImport("configDLL6619.dll", EntryPoint = "GetBitsSubFrameNum")]
        public static extern unsafe int GetBitsSubFrameNum(int* nBitNum, int* nSubFrameNum, int* nFactor);

        //判断是否是端口模式
        [DllImport("configDLL6619.dll", EntryPoint = "Get32Port")]
        public static extern unsafe int Get32Port(int* val);
        //是否是端口模式
        [DllImport("configDLL6619.dll", EntryPoint = "Set32Port")]
        public static extern int Set32Port(int val);
		
		[DllImport("configDLL6619.dll", EntryPoint = "SetNovaPortPhase")]
        public static extern int SetNovaPortPhase(int val);

        //设置第一行数据计数
        [DllImport("configDLL6619.dll", EntryPoint = "SetFirstLine9929")]
        public static extern int SetFirstLine9929(int valR, int valG, int valB);
        //判断第一行数据计数
        [DllImport("configDLL6619.dll", EntryPoint = "GetFirstLine9929")]
        public static extern unsafe int GetFirstLine9929(int* valR, int* valG, int* valB);

        //设置工作电流，电流基数
        [DllImport("configDLL6619.dll", EntryPoint = "SetCurrent6619")]
        public static extern int SetCurrent6619(int valR, int valG, int valB);
        //判断工作电流，电流基数
        [DllImport("configDLL6619.dll", EntryPoint = "GetCurrent6619")]
        public static extern unsafe int GetCurrent6619(int* valR, int* valG, int* valB);

        //数据相位
        [DllImport("configDLL6619.dll", EntryPoint = "SetDataPhase")]
        public static extern int SetDataPhase(int rval, int gval, int bval);
        //数据相位
        [DllImport("configDLL6619.dll", EntryPoint = "GetDataPhase")]
        public static extern unsafe int GetDataPhase(int* rval, int* gval, int* bval);

        //设置控制卡类型
        [DllImport("configDLL6619.dll", EntryPoint = "SetControlCardID")]
        public static extern int SetControlCardID(int val);
        //判断控制卡类型
        [DllImport("configDLL6619.dll", EntryPoint = "GetControlCardID")]
        public static extern unsafe int GetControlCardID(int* val);

        //设置是否高频
        [DllImport("configDLL6619.dll", EntryPoint = "SetHighFrequenceStatus")]
        public static extern int SetHighFrequenceStatus(int val);
        //判断是否高频
        [DllImport("configDLL6619.dll", EntryPoint = "GetHighFrequenceStatus")]
        public static extern unsafe int GetHighFrequenceStatus(int* val);

        //设置模式
        [DllImport("configDLL6619.dll", EntryPoint = "Set9739Mode")]
        public static extern int Set9739Mode(int val);
        //判断模式
        [DllImport("configDLL6619.dll", EntryPoint = "Get9739Mode")]
        public static extern unsafe int Get9739Mode(int* val);

        //某些情况下会取到行线不合理的默认时钟相位
        [DllImport("configDLL6619.dll", EntryPoint = "GetDefaultPhase9929")]
        public static extern unsafe int GetDefaultPhase9929(int* val);

        //某些情况下会取到行线不合理的默认行线时钟相位
        [DllImport("configDLL6619.dll", EntryPoint = "GetDefaultRowPhase9929")]
        public static extern unsafe int GetDefaultRowPhase9929(int* val);

        //获取扫描模式的控制信息

        [DllImport("configDLL6619.dll", EntryPoint = "GetControlInfor")]
        public static extern unsafe int GetControlInfor(int* nHightBits, int* nCoverBits, int* nRestBits, int* nLoops);

        //16进16出
        [DllImport("configDLL6619.dll", EntryPoint = "Set16to16Mode")]
        public static extern int Set16to16Mode(int val);
        //判断模式
        [DllImport("configDLL6619.dll", EntryPoint = "Get16to16Mode")]
        public static extern unsafe int Get16to16Mode(int* val);

        //固定值设置
        [DllImport("configDLL6619.dll", EntryPoint = "SetFixValue")]
        public static extern int SetFixValue(int val, double dR0Scale);

        //判断值
        [DllImport("configDLL6619.dll", EntryPoint = "GetFixValue")]
        public static extern unsafe int GetFixValue(int* val, double* dR0Scale);

        //设置上拉消隐点
        [DllImport("configDLL6619.dll", EntryPoint = "SetMCup")]
        public static extern int SetMCup(int valR, int valG, int valB);
        //获取上拉消隐点
        [DllImport("configDLL6619.dll", EntryPoint = "GetMCup")]
        public static extern unsafe int GetMCup(int* valR, int* valG, int* valB);

        //设置行线上拉电压
        [DllImport("configDLL6619.dll", EntryPoint = "SetBlSel")]
        public static extern int SetBlSel(int valR, int valG, int valB);
        //获取行线上拉电压
        [DllImport("configDLL6619.dll", EntryPoint = "GetBlSel")]
        public static extern unsafe int GetBlSel(int* valR, int* valG, int* valB);

        //设置电流遥控电压
        [DllImport("configDLL6619.dll", EntryPoint = "SetSelVds")]
        public static extern int SetSelVds(int valR, int valG, int valB);
        //获取电流遥控电压
        [DllImport("configDLL6619.dll", EntryPoint = "GetSelVds")]
        public static extern unsafe int GetSelVds(int* valR, int* valG, int* valB);

        //设置限流
        [DllImport("configDLL6619.dll", EntryPoint = "SetIges")]
        public static extern int SetIges(int valR, int valG, int valB);
        //获取限流
        [DllImport("configDLL6619.dll", EntryPoint = "GetIges")]
        public static extern unsafe int GetIges(int* valR, int* valG, int* valB);


        //设置模式控制
        [DllImport("configDLL6619.dll", EntryPoint = "SetMPad")]
        public static extern int SetMPad(int valR, int valG, int valB);
        //获取模式控制
        [DllImport("configDLL6619.dll", EntryPoint = "GetMPad")]
        public static extern unsafe int GetMPad(int* valR, int* valG, int* valB);

        //设置行免灭控制
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowBankingMode")]
        public static extern int SetRowBankingMode(int valR, int valG, int valB);
        //获取行免灭控制
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowBankingMode")]
        public static extern unsafe int GetRowBankingMode(int* valR, int* valG, int* valB);

        //设置下拉起压点
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowPullVoltage")]
        public static extern int SetRowPullVoltage(int valR, int valG, int valB);
        //获取下拉起压点
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowPullVoltage")]
        public static extern unsafe int GetRowPullVoltage(int* valR, int* valG, int* valB);

        //设置下拉钳压点
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowPullVoltageCut")]
        public static extern int SetRowPullVoltageCut(int valR, int valG, int valB);
        //获取下拉钳压点
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowPullVoltageCut")]
        public static extern unsafe int GetRowPullVoltageCut(int* valR, int* valG, int* valB);

        //设置启动行色
        [DllImport("configDLL6619.dll", EntryPoint = "SetStartColor")]
        public static extern int SetStartColor(int val0, int val1, int val2, int val3);
        //获取启动行色
        [DllImport("configDLL6619.dll", EntryPoint = "GetStartColor")]
        public static extern unsafe int GetStartColor(int* val0, int* val1, int* val2, int* val3);

        //设置启动行位置
        [DllImport("configDLL6619.dll", EntryPoint = "SetStartScan")]
        public static extern int SetStartScan(int val0, int val1, int val2, int val3);
        //获取启动行位置
        [DllImport("configDLL6619.dll", EntryPoint = "GetStartScan")]
        public static extern unsafe int GetStartScan(int* val0, int* val1, int* val2, int* val3);
      
        //设置Bank占空比
        [DllImport("configDLL6619.dll", EntryPoint = "SetDutyRation")]
        public static extern int SetDutyRation(int nSel);
        //获取Bank占空比
        [DllImport("configDLL6619.dll", EntryPoint = "GetDutyRation")]
        public static extern unsafe int GetDutyRation(double* valList, int* nDefault);

        //设置横向合并模式
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowMode")]
        public static extern int SetRowMode(int val);
        //获取横向合并模式
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowMode")]
        public static extern unsafe int GetRowMode(int* val);

        //设置行线ENT电压
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowBankVoltage")]
        public static extern int SetRowBankVoltage(int valR, int valG, int valB);
        //获取行线ENT电压
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowBankVoltage")]
        public static extern unsafe int GetRowBankVoltage(int* valR, int* valG, int* valB);

        //整数值
        [DllImport("configDLL6619.dll", EntryPoint = "SetBackMode")]
        public static extern int SetBackMode(int val);
        //整数值
        [DllImport("configDLL6619.dll", EntryPoint = "GetBackMode")]
        public static extern unsafe int GetBackMode(int* val);

        //预充指示
        [DllImport("configDLL6619.dll", EntryPoint = "SetPreSet9929")]
        public static extern int SetPreSet9929(char[] pSel, int nIndex);
        //预充指示
        [DllImport("configDLL6619.dll", EntryPoint = "GetPreSetList9929")]
        public static extern unsafe int GetPreSetList9929(char* pBuffer,int nBufferLen, int* val);
        //预充指示
        [DllImport("configDLL6619.dll", EntryPoint = "GetPreSet9929")]
        public static extern unsafe int GetPreSet9929(int* val);

        //设置行线占空比
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowDutyRation")]
        public static extern int SetRowDutyRation(int nSel);
        //获取行线占空比
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowDutyRation")]
        public static extern unsafe int GetRowDutyRation(double* valList, int* nDefault);

        //设置行OE延时时间
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowOEDelay")]
        public static extern int SetRowOEDelay(int val);
        //获取行OE延时时间
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowOEDelay")]
        public static extern unsafe int GetRowOEDelay(int* val);

        //总行数
        [DllImport("configDLL6619.dll", EntryPoint = "SetTotalLine")]
        public static extern int SetTotalLine(int val);
        //总行数
        [DllImport("configDLL6619.dll", EntryPoint = "GetTotalLine")]
        public static extern unsafe int GetTotalLine(int* val);

        //行线时钟相位
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowPhase")]
        public static extern int SetRowPhase(int val);
        //行线时钟相位
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowPhase")]
        public static extern unsafe int GetRowPhase(int* val);

        //设置消影方式
        [DllImport("configDLL6619.dll", EntryPoint = "SetRowJiangPing")]
        public static extern int SetRowJiangPing(int nVal);
        //获得消影方式
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowJiangPing")]
        public static extern unsafe int GetRowJiangPing(int* nVal);

        //补偿系数分子的默认值
        [DllImport("configDLL6619.dll", EntryPoint = "GetDefaultDeltaK9929")]
        public static extern unsafe int GetDefaultDeltaK9929(double* val);

        //默认的Gamma起始值和步进值
        [DllImport("configDLL6619.dll", EntryPoint = "GetDefaultGammaPara")]
        public static extern unsafe int GetDefaultGammaPara(int* nStart, int* nStep);

        /// <summary>
        /// 根据选定的Gamma参数生成查找表
        /// </summary>
        /// <param name="dGammaPara"></param>
        /// <param name="nStart"></param>
        /// <param name="nStep"></param>
        /// <param name="nMaxVal"></param>
        /// <param name="nZeroNum"></param>
        /// <param name="piGamma"></param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll", EntryPoint = "CreateGammaTable6619")]
        public static extern unsafe int CreateGammaTable6619(double dGammaPara, int nStart, int nStep, int nMaxVal, int nZeroNum, int* piGamma);

        //设置补偿的起始级数
        [DllImport("configDLL6619.dll", EntryPoint = "SetErrorBegin9929")]
        public static extern int SetErrorBegin9929(int val);
        //获取补偿的起始级数
        [DllImport("configDLL6619.dll", EntryPoint = "GetErrorBegin9929")]
        public static extern unsafe int GetErrorBegin9929(int* val);

        //获取暗场消隐置0
        [DllImport("configDLL6619.dll", EntryPoint = "Get9930SetValue")]
        public static extern unsafe int Get9930SetValue(int* val0, int* val1, int* val2);
        //设置暗场消隐置0
        [DllImport("configDLL6619.dll", EntryPoint = "Set9930SetValue")]
        public static extern int Set9930SetValue(int val0, int val1, int val2);

        //获取是否为低功耗
        [DllImport("configDLL6619.dll", EntryPoint = "GetLowPower")]
        public static extern unsafe int GetLowPower(int* val);

        //设置是否为低功耗
        [DllImport("configDLL6619.dll", EntryPoint = "SetLowPower")]
        public static extern int SetLowPower(int val);

        //获取漏电选项
        [DllImport("configDLL6619.dll", EntryPoint = "GetLeakageIndex")]
        public static extern unsafe int GetLeakageIndex(int* nCurrentSelIndex, int* TotalSel);

        //设置漏电选项
        [DllImport("configDLL6619.dll", EntryPoint = "SetLeakageIndex")]
        public static extern int SetLeakageIndex(int nSelIndex);

        //设置灰度选项
        [DllImport("configDLL6619.dll", EntryPoint = "SetGrayIndex")]
        public static extern int SetGrayIndex(int nSelIndex);
        //获取灰度选项
        [DllImport("configDLL6619.dll", EntryPoint = "GetGrayIndex")]
        public static extern unsafe int GetGrayIndex(int* nCurrentSelIndex, int* TotalSel);

        //设置3D设置
        [DllImport("configDLL6619.dll", EntryPoint = "Set3DPara")]
        public static extern int Set3DPara(int val);
        //获取3D设置
        [DllImport("configDLL6619.dll", EntryPoint = "Get3DPara")]
        public static extern unsafe int Get3DPara(int* val, int* maxVal);

        //获取色光平衡选项
        [DllImport("configDLL6619.dll", EntryPoint = "GetFlashIndex")]
        public static extern unsafe int GetFlashIndex(int* nCurrentSelIndex, int* TotalSel);

        //设置色光平衡选项
        [DllImport("configDLL6619.dll", EntryPoint = "SetFlashIndex")]
        public static extern int SetFlashIndex(int nSelIndex);

        //设置简洁模式
        [DllImportAttribute("configDLL6619.dll", EntryPoint = "SetJianMode")]
        public static extern int SetJianMode(int val);
        //判断简洁模式
        [DllImport("configDLL6619.dll", EntryPoint = "GetJianMode")]
        public static extern unsafe int GetJianMode(int* val);

        //设置自定义Gamma参数
        [DllImportAttribute("configDLL6619.dll", EntryPoint = "SetCustomGammaFlag")]
        public static extern int SetCustomGammaFlag(int val);
        //判断自定义Gamma参数
        [DllImport("configDLL6619.dll", EntryPoint = "GetCustomGammaFlag")]
        public static extern unsafe int GetCustomGammaFlag(int* val);

        //判断行反转
        [DllImport("configDLL6619.dll", EntryPoint = "GetRowReverseFlag")]
        public static extern unsafe int GetRowReverseFlag(int* val);

        //设置Gamma值
        [DllImport("configDLL6619.dll", EntryPoint = "SetGammaPara")]
        public static extern int SetGammaPara(double val);

        //获取Gamma值
        [DllImport("configDLL6619.dll", EntryPoint = "GetGammaPara")]
        public static extern unsafe int GetGammaPara(double* val);

        //切换LS9830跟老LS9930的IP号
        [DllImport("configDLL6619.dll", EntryPoint = "SetIPVersion")]
        public static extern unsafe int SetIPVersion(int val, int* isOld);

        //获取IP比对
        [DllImport("configDLL6619.dll", EntryPoint = "GetIPVersion")]
        public static extern unsafe int GetIPVersion(int* val);

        /// <summary>
        /// 获取9930数据
        /// </summary>
        private LS9930Data _ls9930Data = new LS9930Data();
        /// <summary>
        /// 9930数据
        /// </summary>
        public LS9930Data ls9930Data
        {
            get { return _ls9930Data; }
            // Replacing the object takes effect on the next call, because each method reads the
            // field afresh. If it is set to null, the guarded Update methods return 0 without
            // touching the library.
            set { _ls9930Data = value; }
        }

        /// <summary>
        /// gama值
        /// </summary>
        public float GamaValue
        {
            get { return _gamaValue; }
            set 
            {
                // Multiplying by ten and truncating checks the value at one decimal place. For
                // example, 2.45 gives 24 and 4.05 gives 40, so both are kept, while 4.1 gives 41
                // and 0.95 gives 9. Out-of-range values are silently replaced by the 2.8 default
                // rather than raising an error.
                if ((int)(value * 10) >= 10 &&
                    (int)(value * 10) <= 40)
                {
                    _gamaValue = value;
                }
                else
                {
                    _gamaValue = 2.8f;
                }
            }
        }

        /// <summary>
        /// 初始化后读取相关数据
        /// </summary>
        public unsafe void Initailize(bool isTrue)
        {         
            //场扫频率
            int val;
            // Every value below is read from the configuration the library currently holds, so
            // this must follow loadConfigBuffer6619 or SetTestData. It also writes the library's
            // own defaults back for the two duty ratios.
            GetFieldFrequence6619(&val);
            _ls9930Data.FriedFreuquance = val;

            //系统时钟
            GetSystemClock6619(&val);
            _ls9930Data.SystemClock = val;

            //数据移位时钟列表
            if (_ls9930Data.ShiftClockList != null && _ls9930Data.ShiftClockList.Count > 0)
            {
                // The list is cleared only when it exists and has entries, and the Add calls below
                // need the data object to have created it.
                _ls9930Data.ShiftClockList.Clear();
            }
            // The library fills a caller-owned 100-slot array, pinned by fixed for the duration of
            // the call, and reports the count in nCount. Only the first nCount entries reach the
            // list, so a count above 100 would run past the array.
            double[] shiftClocklList = new double[100];
            int nCount;
            double shiftClock;
            fixed (double* temp = &shiftClocklList[0])
            {
                GetShiftClockList6619(temp, &nCount);
            }
            for (int iCount = 0; iCount < nCount; iCount++)
            {
                _ls9930Data.ShiftClockList.Add(shiftClocklList[iCount]);
            }

            //数据移位时钟
            GetShiftClock6619(&shiftClock);
            _ls9930Data.ShiftClock = Convert.ToDouble(shiftClock);

            //亮度利用率
            GetBrightUtilization6619(&val);
            _ls9930Data.BrightnessEfficiency = val;

            // With isTrue false, the three refresh-rate lists and their selected defaults keep
            // whatever the data object already held. ReadParamaters passes true.
            if (isTrue == true)
            {
                //最大刷新率列表
                if (_ls9930Data.MaxRefreshRateList != null && _ls9930Data.MaxRefreshRateList.Count > 0)
                {
                    _ls9930Data.MaxRefreshRateList.Clear();
                }
                // ret receives the library's default choice and n the list length. The default,
                // not the first list entry, becomes the selected maximum refresh rate, and the
                // same pattern repeats for high bits and start refresh rate.
                int ret, n;
                int[] refreshlist = new int[100];
                fixed (int* temp = &refreshlist[0])
                {
                    GetRefreshRateList6619(temp, &ret, &n);
                }
                for (int iCount = 0; iCount < n; iCount++)
                {
                    _ls9930Data.MaxRefreshRateList.Add(refreshlist[iCount]);
                }

                _ls9930Data.MaxRefreshRate = ret;

                if (_ls9930Data.HighNumberList != null && _ls9930Data.HighNumberList.Count > 0)
                {
                    _ls9930Data.HighNumberList.Clear();
                }
                int[] highList = new int[100];
                fixed (int* temp = &highList[0])
                {
                    GetHighBitsNumList(temp, &ret, &n);
                }
                for (int iCount = 0; iCount < n; iCount++)
                {
                    _ls9930Data.HighNumberList.Add(highList[iCount]);
                }

                _ls9930Data.HighNumber = ret;
                //初始刷新率列表
                if (_ls9930Data.StarRefreshRateList != null && _ls9930Data.StarRefreshRateList.Count > 0)
                {
                    _ls9930Data.StarRefreshRateList.Clear();
                }
                int[] sList = new int[100];
                fixed (int* temp = &sList[0])
                {
                    GetStartRefreshRateList(temp, &ret, &n);
                }
                for (int iCount = 0; iCount < n; iCount++)
                {
                    _ls9930Data.StarRefreshRateList.Add(sList[iCount] );
                }

                _ls9930Data.StarRefreshRate = ret;
            }            

            //扫描百分比
            int nHightBits, nCoverBits, nRestBits, nLoops;
            // The scan split adds high and cover bits on the positive side. For example, 3 high
            // bits, 2 cover bits and 4 rest bits give PositiveScan 5 and NegetiveScan 4.
            GetControlInfor(&nHightBits, &nCoverBits, &nRestBits, &nLoops);
            _ls9930Data.PositiveScan = nHightBits + nCoverBits;
            _ls9930Data.NegetiveScan = nRestBits;

            //数据移位长度
            GetShiftLen6619(&val);
            _ls9930Data.ShiftLenth = val;

            //扫描类型
            GetScanNum6619(&val);
            _ls9930Data.ScanType = val;

            //Gamma初始值
            GetGammaStart6619(&val);
            _ls9930Data.GammaStartValue = val;

            //Gamma最大值
            GetGammaMax6619(&val);
            _ls9930Data.GammaMaxValue = val;

            //Gamma步进值
            GetGammaStep6619(&val);
            _ls9930Data.GammaShift = val;

            //gamma值
            GetGammaPara(&shiftClock);
            // The gamma value arrives as a double through the reused shiftClock local and is
            // narrowed to float for the data object.
            _ls9930Data.GammaValue = (float)shiftClock;

            //对比度
            GetContrastness6619(&val);
            _ls9930Data.ContrastValue = val;

            //最大亮度
            GetBrightBF(&val);
            _ls9930Data.MaxBrightness = val;

            //RGB顺序
            RGBSEQ rgbSEQ;
            GetRGBSeq9929(&rgbSEQ);
            // The order code is stored as its integer, 0 to 5 in RGBSEQ order, and
            // UpdataSetRGBSeq9930 casts it back.
            _ls9930Data.RGBSQ = (int)rgbSEQ;

            //“跳变点”的补偿，三个颜色
            double Tx_adjust, T0_adjust, T1_adjust, T2_adjust;
            // The first argument 0, 1 or 2 selects red, green or blue, the order of RGBJump. The
            // four outputs (Tx, T0, T1, T2) are stored as Two, Three, Four, One. UpdateParamaters
            // and UpdateSetError send the fields back as Two, Three, Four, One in the val0 to val3
            // slots, so a value read here returns to the same slot on write.
            GetError(0, &Tx_adjust, &T0_adjust, &T1_adjust, &T2_adjust);
            _ls9930Data.RedJumpOne = T2_adjust; 
            _ls9930Data.RedJumpTwo = Tx_adjust;
            _ls9930Data.RedJumpThree = T0_adjust;
            _ls9930Data.RedJumpFour = T1_adjust;

            GetError(1, &Tx_adjust, &T0_adjust, &T1_adjust, &T2_adjust);
            _ls9930Data.GreenJumpOne = T2_adjust;
            _ls9930Data.GreenJumpTwo = Tx_adjust;
            _ls9930Data.GreenJumpThree = T0_adjust;
            _ls9930Data.GreenJumpFour = T1_adjust;

            GetError(2, &Tx_adjust, &T0_adjust, &T1_adjust, &T2_adjust);
            _ls9930Data.BlueJumpOne = T2_adjust;
            _ls9930Data.BlueJumpTwo = Tx_adjust;
            _ls9930Data.BlueJumpThree = T0_adjust;
            _ls9930Data.BlueJumpFour = T1_adjust;

            //补偿值
            double k0;
            GetDeltaK(&k0);
            _ls9930Data.CompensateValue = k0;

            //极窄脉冲宽度
            GetMinPulse(&val);
            _ls9930Data.MinWidth = val;

            //OE高电平设置
            GetOEHiLevel(&val);
            _ls9930Data.OEHiLevel = val;

            //OE低电平设置
            GetOELoLevel(&val);
            _ls9930Data.OELoLevel = val;

            //时钟相位
            GetClockPhase6619(&val);
            _ls9930Data.ClockPhase = val;

            //行切换等待时间
            GetColBankingWaitingTime(&val);
            _ls9930Data.ShadowZone = val;
            int row0, row1, row2;
            int ret9930 = Get9930SetValue(&row0, &row1, &row2);
            _ls9930Data.ShadowZeroVal0 = row0;
            _ls9930Data.ShadowZeroVal1 = row1;
            _ls9930Data.ShadowZeroVal2 = row2;

            //行关断时间
            GetRowDownTime(&val);
            _ls9930Data.RowShadow = val;

            //行选通时间
            GetColBankingTime(&val);
            _ls9930Data.LineCharge = val;

            //行免灭时间
            GetColReleaseTime(&val);
            _ls9930Data.ShadowThree = val;

            //补偿的起始级数
            GetErrorBegin9929(&val);
            _ls9930Data.ErrorBegin = val;

            //数据流列表
            if (_ls9930Data.ModeList != null && _ls9930Data.ModeList.Count > 0)
            {
                _ls9930Data.ModeList.Clear();
            }
            //行消影开启
            GetLevelEnable(&val);
            // Only a returned 1 counts as enabled; 0, 2 or any other value reads as disabled.
            // IsLowPower below differs, because Convert.ToBoolean treats any nonzero value as
            // true.
            if (val == 1)
            {
                _ls9930Data.IsLineShadowOK = true;
            }
            else
            {
                _ls9930Data.IsLineShadowOK = false;
            }
            //时间消影还是Bank选择
            GetColBlankingStatus6619(&val);
            _ls9930Data.SelectRowSwitch = val;

            //是否是端口模式
            Get32Port(&val);
            _ls9930Data.Select32Port = val;

            //第一行数据计数
            GetFirstLine9929(&row0, &row1, &row2);
            _ls9930Data.FirstLineRed = row0;
            _ls9930Data.FirstLineGreen = row1;
            _ls9930Data.FirstLineBlue = row2;

            //工作电流与电流基数
            GetCurrent6619(&row0, &row1, &row2);
            _ls9930Data.CurrentRed = row0;
            _ls9930Data.CurrentGreen = row1;
            _ls9930Data.CurrentBlue = row2;

            //是否高频
            GetHighFrequenceStatus(&val);
            _ls9930Data.HighFrequenceStatus = val;

            //模式
            Get9739Mode(&val);
            _ls9930Data.Mode9739 = val;

            //16进16出
            Get16to16Mode(&val);
            _ls9930Data.PassThroughMode = val;

            //RGB数据相位平移点
            GetDataPhase(&row0, &row1, &row2);
            _ls9930Data.RDataPhase = row0;
            _ls9930Data.GDataPhase = row1;
            _ls9930Data.BDataPhase = row2;

            //固定值
            int fixVal;
            // Tx_adjust is reused to receive the R0 scale. Math.Round to two places turns 0.4567
            // into 0.46, and a midpoint such as 0.125 rounds to the even 0.12.
            GetFixValue(&fixVal, &Tx_adjust);
            _ls9930Data.FixValue = fixVal;
            _ls9930Data.ROScale = Math.Round(Tx_adjust, 2);

            //行线消隐点
            int pointOne, pointTwo, pointThree;
            GetMCup(&pointOne, &pointTwo, &pointThree);
            _ls9930Data.ColEliminateUpPointOne = pointOne;
            _ls9930Data.ColEliminateUpPointTwo = pointTwo;
            _ls9930Data.ColEliminateUpPointThree = pointThree;

            //行线上拉电阻
            GetBlSel(&pointOne, &pointTwo, &pointThree);
            _ls9930Data.ColUpVoltageOne = pointOne;
            _ls9930Data.ColUpVoltageTwo = pointTwo;
            _ls9930Data.ColUpVoltageThree = pointThree;

            //电流遥控电压
            GetSelVds(&pointOne, &pointTwo, &pointThree);
            _ls9930Data.CurrentThresholdVoltateOne = pointOne;
            _ls9930Data.CurrentThresholdVoltateTwo = pointTwo;
            _ls9930Data.CurrentThresholdVoltateThree = pointThree;

            //行线限流
            GetIges(&pointOne, &pointTwo, &pointThree);
            _ls9930Data.ColUpDriveOne = pointOne;
            _ls9930Data.ColUpDriveTwo = pointTwo;
            _ls9930Data.ColUpDriveThree = pointThree;

            //行线MPAD
            GetMPad(&pointOne, &pointTwo, &pointThree);
            _ls9930Data.ModePinControlOne = pointOne;
            _ls9930Data.ModePinControlTwo = pointTwo;
            _ls9930Data.ModePinControlThree = pointThree;

            //行免灭控制
            GetRowBankingMode(&pointOne, &pointTwo, &pointThree);
            _ls9930Data.RowEliminateModeOne = pointOne;
            _ls9930Data.RowEliminateModeTwo = pointTwo;
            _ls9930Data.RowEliminateModeThree = pointThree;

            //下拉起压点
            GetRowPullVoltage(&pointOne, &pointTwo, &pointThree);
            _ls9930Data.RowDownVoltagePointOne = pointOne;
            _ls9930Data.RowDownVoltagePointTwo = pointTwo;
            _ls9930Data.RowDownVoltagePointThree = pointThree;

            //下拉钳压点
            GetRowPullVoltageCut(&pointOne, &pointTwo, &pointThree);
            _ls9930Data.RowDownVoltageClampPointOne = pointOne;
            _ls9930Data.RowDownVoltageClampPointTwo = pointTwo;
            _ls9930Data.RowDownVoltageClampPointThree = pointThree;

            //起始行色
            int val4;
            GetStartColor(&pointOne, &pointTwo, &pointThree, &val4);
            _ls9930Data.StartColorOne = pointOne;
            _ls9930Data.StartColorTwo = pointTwo;
            _ls9930Data.StartColorThree = pointThree;
            _ls9930Data.StartColorFour = val4;

            //起始行位置
            GetStartScan(&pointOne, &pointTwo, &pointThree, &val4);
            _ls9930Data.StartScanOne = pointOne;
            _ls9930Data.StartScanTwo = pointTwo;
            _ls9930Data.StartScanThree = pointThree;
            _ls9930Data.StartScanFour = val4;

            //Bank占空比
            if (_ls9930Data.DutyRationList != null && _ls9930Data.DutyRationList.Count > 0)
            {
                _ls9930Data.DutyRationList.Clear();
            }
            // GetDutyRation returns no count, so all seven slots are copied into the list. Any
            // slot the library leaves unwritten stays 0.0, and val receives the default index.
            double[] dutyRation = new double[7];
            fixed (double* temp = &dutyRation[0])
            {
                GetDutyRation(temp, &val);
            }
            for (int bCount = 0; bCount < 7; bCount++)
            {
                _ls9930Data.DutyRationList.Add(dutyRation[bCount]);
            }
            // The default index is sent straight back, so the library's selection and DutyRation
            // agree even if the library held a different choice before.
            SetDutyRation(val);
            _ls9930Data.DutyRation = val;

            //横向合并模式
            GetRowMode(&val);
            _ls9930Data.RowMergeMode = val;

            //Bank预充预充
            FunGetBankPreset();

            //背置模式
            int val0;
            GetBackMode(&val0);
            _ls9930Data.BackMode = val0;

            //行线时钟相位
            GetRowPhase(&val0);
            _ls9930Data.LineClockPhase = val0;

            //消影方式
            GetRowJiangPing(&val0);
            _ls9930Data.RowJiangPing = val0;

            //是否低功耗
            int val2;
            GetLowPower(&val2);
            // Any nonzero value from the library becomes true.
            _ls9930Data.IsLowPower = Convert.ToBoolean(val2);

            //行线占空比列表
            if (_ls9930Data.LineDutyCycleList != null && _ls9930Data.LineDutyCycleList.Count > 0)
            {
                _ls9930Data.LineDutyCycleList.Clear();
            }
            // The line duty cycle follows the same seven-slot pattern as the bank duty ratio
            // above, including writing the default index back.
            double[] dutyCycle = new double[7];
            fixed (double* temp = &dutyCycle[0])
            {
                GetRowDutyRation(temp, &val);
            }
            for (int cCount = 0; cCount < 7; cCount++)
            {
                _ls9930Data.LineDutyCycleList.Add(dutyCycle[cCount]);
            }
            SetRowDutyRation(val);
            _ls9930Data.LineDutyCycle = val;

            //行线输出延时
            GetRowOEDelay(&val0);
            _ls9930Data.LineOutPutDalay = val0;

            //总线数
            GetTotalLine(&val0);
            _ls9930Data.TotalNumber = val0;

            // The locals start at 0, so if the getter leaves them untouched, index and total stay
            // 0 rather than holding stale values.
            int curLeakageIndex=0;
            int curLeakageTotal=0;
            GetLeakageIndex(&curLeakageIndex, &curLeakageTotal);
            _ls9930Data.CurLeakageIndex = curLeakageIndex;
            _ls9930Data.CurLeakageTotal = curLeakageTotal;

            int curGrayIndex = 0;
            int curGrayTotal = 0;
            GetGrayIndex(&curGrayIndex, &curGrayTotal);
            _ls9930Data.CurGrayIndex = curGrayIndex;
            _ls9930Data.CurGrayTotal = curGrayTotal;

            //3D做参数
            int value3D,max3D;
            Get3DPara(&value3D, &max3D);
            _ls9930Data.Value3D = value3D;
            _ls9930Data.Value3DMax = max3D;

            // Reads the bit, subframe and factor counts and then the OE table sized from them.
            // This happens after both duty ratios have been written back.
            GetLS9930Data();            

            //简洁模式
            GetJianMode(&val0);
            _ls9930Data.IsSimplyfy = Convert.ToBoolean(val0);

            int curFlashIndex = 0;
            int flashTotal = 0;
            GetFlashIndex(&curFlashIndex, &flashTotal);
            _ls9930Data.CurFlashIndex = curFlashIndex;
            _ls9930Data.CurFlashTotal = flashTotal;

            int customGamma;
            GetCustomGammaFlag(&customGamma);            
        }

        /// <summary>
        /// 此屏是否有逆转功能
        /// </summary>
        /// <returns></returns>
        public unsafe bool GetReverseEnable()
        {
            // The flag starts at 0, so it stays false if the getter leaves it untouched. Only a
            // positive value means reversal is available; zero or a negative value returns false.
            int reval = 0;
            GetRowReverseFlag(&reval);
            if (reval > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取Bank预充
        /// </summary>
        private unsafe void FunGetBankPreset()
        {
            // Rebuilds BankPresetList as "other" followed by the preset names the library reports,
            // then stores the library's selected index in BankPreset.
            if (_ls9930Data.BankPresetList != null || _ls9930Data.BankPresetList.Count != 0)
            {
                _ls9930Data.BankPresetList.Clear();
            }
            int nBufferLen = 0;
            // 1025 chars are allocated but only 1024 are offered to the library, which leaves one
            // spare slot past its limit.
            char[] buffer = new char[1025];
            fixed (char* temp = &buffer[0])
            {
                // nBufferLen is treated below as a byte count, not a char count, when the decoded
                // bytes are sliced.
                GetPreSetList9929(temp, 1024, &nBufferLen);
            }
            // Because "other" is added first, index 0 of the list is that entry and the library's
            // names start at index 1.
            _ls9930Data.BankPresetList.Add("other");
            // Encoding.Unicode turns the char array back into its little-endian byte image, which
            // reproduces the bytes the library placed there unless a pair forms an unpaired
            // surrogate. The first nBufferLen of those bytes are then decoded as UTF-8.
            byte[] unicodeData = System.Text.Encoding.Unicode.GetBytes(buffer);
            byte[] utf8Data = new byte[nBufferLen];
            Array.Copy(unicodeData, 0, utf8Data, 0, nBufferLen);
            string strBuffer = System.Text.Encoding.UTF8.GetString(utf8Data);
            // Names are separated by '$'. For example, "A$B$" splits into "A", "B" and a trailing
            // empty piece; the loop skips the empty piece, leaving the list "other", "A", "B".
            string[] presetStrArray = strBuffer.Split('$');

            foreach (string str in presetStrArray)
            {
                if (str != null && str != "")
                {
                    _ls9930Data.BankPresetList.Add(str);
                }
            }
            // nBufferLen is reused as the output slot for the selected preset index.
            GetPreSet9929(&nBufferLen);
            _ls9930Data.BankPreset = nBufferLen;
        }

        /// <summary>
        /// 获取数据流列表
        /// </summary>
        private unsafe void FunGetModleList()
        {
            // Builds ModeList from two parallel 100-byte arrays the library fills, with len giving
            // the entry count. Entries are appended to what is already in the list, and sel
            // becomes ModeValue.
            byte[] nBits = new byte[100];
            byte[] nRow = new byte[100];
            int sel, len;
            fixed (byte* temp0 = &nBits[0])
            {
                fixed (byte* temp1 = &nRow[0])
                {
                    GetModeList(temp0, temp1, &sel, &len);
                }
            }
            for (int i = 0; i < len; i++)
            {
                // Each entry joins the bit count and the row or subframe count with "T_". For
                // example, 16 and 8 give "16T_8".
                string strOne = nBits[i].ToString() + "T_" + nRow[i].ToString();
                _ls9930Data.ModeList.Add(strOne);
            }
            _ls9930Data.ModeValue = sel;
        }

        /// <summary>
        /// 读取测试用的文件
        /// </summary>
        /// <param name="path"></param>
        public unsafe void LoadTestMode(string path)
        {
            //先读一个数据文件到结构中  
            byte[] charTestData = Encoding.Default.GetBytes(path + "\0");

            //若设置失败，则出错
            if (_ls9930Data == null)
            {
                // The path is encoded with the system ANSI code page plus a NUL terminator, and
                // the byte buffer is passed through a char* cast, so the library receives a narrow
                // zero-terminated string. Without a data object the method returns before the
                // library sees the path.
                return;
            }
            // 将数据文件设置为当前配置参数
            fixed (byte* temp = &charTestData[0])
            {
                // SetTestData makes the file's contents the current configuration.
                // UpdateParamaters then pushes the data object over it, so for every field
                // UpdateParamaters sends, the value held in ls9930Data replaces the one from the
                // file.
                SetTestData((char*)temp);
            }
            UpdateParamaters(true);
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="isFirstLoad"></param>
        public unsafe void ReadParamaters(bool isFirstLoad, DecodeType decodeType)
        {
            // Passes chip id 6 on each call, before any buffer is loaded.
            iniDLL6619(6);
            // A first load, or a cached PmData that PmDataIsValid rejects (null, shorter than 2048
            // bytes, or all zero), reloads from a text file. Otherwise the cached bytes are fed
            // back unchanged.
            if (isFirstLoad == true || PmDataIsValid(_ls9930Data.PmData) == false)
            {
                // Each group of decode types picks one of three source files, and types not named
                // fall back to FirstPmOutPath like the first group. File.OpenText throws if the
                // chosen file does not exist.
                StreamReader sReader = null;
                //9929,9830,9736都走
                if (decodeType == DecodeType.TYPE_OTHER || decodeType == DecodeType.TYPE_6518 ||
                    decodeType == DecodeType.TYPE_6602 || decodeType == DecodeType.TYPE_6618 ||
                    decodeType == DecodeType.UnKnow)
                {
                    sReader = File.OpenText(FirstPmOutPath);                    
                }
                else if(decodeType == DecodeType.TYPE_6619
                    || decodeType == DecodeType.TYPE_6602B
                    || decodeType == DecodeType.TYPE_66XXB
                    || decodeType == DecodeType.TYPE_66XXA)
                {
                    sReader = File.OpenText(Cathode9736PmOutPath);
                }
                else if (decodeType == DecodeType.TYPE_6620
                    || decodeType == DecodeType.TYPE_661X)
                {
                    sReader = File.OpenText(Cathode9737PmOutPath);
                }
                else
                {
                    sReader = File.OpenText(FirstPmOutPath);
                }

                string s = sReader.ReadToEnd();
                sReader.Close();
                // Trimming and removing CRLF pairs joins a file laid out one token per line into a
                // single comma-separated list.
                s = s.Trim();
                s = s.Replace("\r\n", "");
                string[] pmStr = s.Split(',');

                byte[] pmData = new byte[DataLength];
                int iCount = 0;
                // Each of the first 1024 tokens yields two bytes, low then high, filling 2048
                // bytes. For example, "1A2B" gives 0x2B then 0x1A, "7F" gives 0x7F then 0x00, and
                // bits above the low sixteen are dropped. Fewer than 1024 tokens throw
                // IndexOutOfRangeException and a non-hex token throws FormatException, both before
                // loadConfigBuffer6619 is reached.
                for (int i = 0; i < DataLength / 2; i++)
                {
                    pmData[iCount] = (byte)Convert.ToInt32(pmStr[i], 16);
                    iCount++;
                    pmData[iCount] = (byte)(Convert.ToInt32(pmStr[i], 16) >> 8);
                    iCount++;
                }
                // The null check comes after parsing, so a missing data object still costs the
                // file read but nothing is loaded and Initailize is skipped.
                if (_ls9930Data == null)
                {
                    return;
                }
                fixed (byte* temp = &pmData[0])
                {
                    loadConfigBuffer6619(temp, DataLength);
                }
                
            }
            else
            {
                if (_ls9930Data == null)
                {
                    return;
                }
                // PmDataIsValid has already guaranteed at least 2048 bytes here, so passing
                // DataLength cannot read past the cached array.
                fixed (byte* temp = &_ls9930Data.PmData[0])
                {
                    loadConfigBuffer6619(temp, DataLength);
                }
            }
            //获取并显示
            Initailize(true);
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="isFirstLoad"></param>
        public unsafe void ReadParamaters(bool isFirstLoad, DecodeType decodeType,int chipIP)
        {
            // Follows the same flow as the two-argument overload but switches the IP version to
            // chipIP first, and only on the file-loading path. When the cached PmData is reused,
            // the IP version is left as the library has it.
            iniDLL6619(6);
            if (isFirstLoad == true || PmDataIsValid(_ls9930Data.PmData) == false)
            {
                StreamReader sReader = null;
                //先切换IP版本
                int val = 0;
                SetIPVersion(chipIP, &val);
                //9929,9830,9736都走
                if (decodeType == DecodeType.TYPE_OTHER || decodeType == DecodeType.TYPE_6518 ||
                    decodeType == DecodeType.TYPE_6602 || decodeType == DecodeType.TYPE_6618 ||
                    decodeType == DecodeType.UnKnow)
                {
                    sReader = File.OpenText(FirstPmOutPath);                    
                }
                else if (decodeType == DecodeType.TYPE_6619
                    || decodeType == DecodeType.TYPE_6602B
                    || decodeType == DecodeType.TYPE_66XXB
                    || decodeType == DecodeType.TYPE_66XXA)
                {
                    sReader = File.OpenText(Cathode9736PmOutPath);
                }
                else if (decodeType == DecodeType.TYPE_6620
                    || decodeType == DecodeType.TYPE_661X )
                {
                    sReader = File.OpenText(Cathode9737PmOutPath);
                }
                else
                {
                    sReader = File.OpenText(FirstPmOutPath);
                }

                string s = sReader.ReadToEnd();
                sReader.Close();
                s = s.Trim();
                s = s.Replace("\r\n", "");
                string[] pmStr = s.Split(',');

                byte[] pmData = new byte[DataLength];
                int iCount = 0;
                for (int i = 0; i < DataLength / 2; i++)
                {
                    pmData[iCount] = (byte)Convert.ToInt32(pmStr[i], 16);
                    iCount++;
                    pmData[iCount] = (byte)(Convert.ToInt32(pmStr[i], 16) >> 8);
                    iCount++;
                }
                if (_ls9930Data == null)
                {
                    return;
                }
                fixed (byte* temp = &pmData[0])
                {
                    loadConfigBuffer6619(temp, DataLength);
                }

            }
            else
            {
                if (_ls9930Data == null)
                {
                    return;
                }
                fixed (byte* temp = &_ls9930Data.PmData[0])
                {
                    loadConfigBuffer6619(temp, DataLength);
                }
            }
            //获取并显示
            Initailize(true);
        }

        /// <summary>
        /// 下传或更新参数
        /// </summary>
        /// <returns></returns>
        public unsafe void UpdateParamaters(bool isTrue)
        {
            // Pushes the data object into the library field by field, then regenerates the four
            // parameter segments and the gamma table. Order matters in three places: the
            // control-card id is sent first; start-scan positions are re-read right after the scan
            // type, so SetStartScan later sends back what the library then holds; and the buffers
            // are fetched only after every setter has run. With a null data object nothing
            // happens.
            if (_ls9930Data != null)
            {
                //控制卡ID要先下传，因为很多状态根据控制卡ID会做一些调整
                SetControlCardID(0);
                //场扫频率
                SetFieldFrequence6619(_ls9930Data.FriedFreuquance);
                //系统时钟
                SetSystemClock6619(_ls9930Data.SystemClock);
                //数据移位时钟
                SetShiftClock6619(_ls9930Data.ShiftClock);
                //数据移位长度
                if (isTrue == true)
                {
                    // With isTrue false the stored shift length is not sent, and the library keeps
                    // its current value.
                    SetShiftLen6619(_ls9930Data.ShiftLenth);
                }
                //扫描类型
                SetScanNum6619(_ls9930Data.ScanType);
                int val0, val1, val2, val3;
                GetStartScan(&val0, &val1, &val2, &val3);
                _ls9930Data.StartScanOne = val0;
                _ls9930Data.StartScanTwo = val1;
                _ls9930Data.StartScanThree = val2;
                _ls9930Data.StartScanFour = val3;

                //Gamma初始值
                SetGammaStart6619(_ls9930Data.GammaStartValue);

                //Gamma步进值
                SetGammaStep6619(_ls9930Data.GammaShift);

                //最大亮度
                SetBrightBF(_ls9930Data.MaxBrightness);

                //“跳变点”的补偿，三个颜色
                double Tx_adjust, T0_adjust, T1_adjust, T2_adjust;
                // The fields go out as Two, Three, Four, One in the val0 to val3 slots, the
                // inverse of Initailize's mapping, so a read-then-write round trip leaves each
                // slot unchanged. Here the mode argument equals the color index, whereas FixedJump
                // passes mode 3.
                Tx_adjust = _ls9930Data.RedJumpOne; 
                T0_adjust = _ls9930Data.RedJumpTwo;
                T1_adjust = _ls9930Data.RedJumpThree;
                T2_adjust = _ls9930Data.RedJumpFour; 
                SetError(0, 0, T0_adjust, T1_adjust,T2_adjust,Tx_adjust);

                Tx_adjust = _ls9930Data.GreenJumpOne;
                T0_adjust = _ls9930Data.GreenJumpTwo;
                T1_adjust = _ls9930Data.GreenJumpThree;
                T2_adjust = _ls9930Data.GreenJumpFour; 
                SetError(1, 1, T0_adjust, T1_adjust, T2_adjust, Tx_adjust);

                Tx_adjust = _ls9930Data.BlueJumpOne;
                T0_adjust = _ls9930Data.BlueJumpTwo;
                T1_adjust = _ls9930Data.BlueJumpThree;
                T2_adjust = _ls9930Data.BlueJumpFour; 
                SetError(2, 2, T0_adjust, T1_adjust, T2_adjust, Tx_adjust);

                //极窄脉冲宽度
                SetMinPulse(_ls9930Data.MinWidth);

                //OE高电平设置
                SetOEHiLevel(_ls9930Data.OEHiLevel);

                //OE低电平设置
                SetOELoLevel(_ls9930Data.OELoLevel);

                //时钟相位
                SetClockPhase6619(_ls9930Data.ClockPhase);

                //行切换等待时间
                SetColBankingWaitingTime(_ls9930Data.ShadowZone);

                //行关断时间
                SetRowDownTime(_ls9930Data.RowShadow);

                //行选通时间
                SetColBankingTime(_ls9930Data.LineCharge);

                //行免灭时间
                SetColReleaseTime(_ls9930Data.ShadowThree);

                //第一行数据计数与工作电流
                SetFirstLine9929(_ls9930Data.FirstLineRed, _ls9930Data.FirstLineGreen, _ls9930Data.FirstLineBlue);
                SetCurrent6619(_ls9930Data.CurrentRed, _ls9930Data.CurrentGreen, _ls9930Data.CurrentBlue);

                //RGB数据相位平移点
                SetDataPhase(_ls9930Data.RDataPhase, _ls9930Data.GDataPhase, _ls9930Data.BDataPhase);

                // The flag is sent as 1 or 0. Initailize maps only a returned 1 back to true.
                int cVal = 0;
                if (_ls9930Data.IsLineShadowOK == true)
                {
                    cVal = 1;
                }
                SetLevelEnable(cVal);
                //行消影开启
                //时间消影还是Bank选择
                SetColBlankingStatus6619(_ls9930Data.SelectRowSwitch);

                //是否是端口模式
                Set32Port(_ls9930Data.Select32Port);

                //是否高频
                SetHighFrequenceStatus(_ls9930Data.HighFrequenceStatus);

                //模式
                Set9739Mode(_ls9930Data.Mode9739);

                //16进16出
                Set16to16Mode(_ls9930Data.PassThroughMode);

                //固定值
                SetFixValue(_ls9930Data.FixValue, _ls9930Data.ROScale);

                //行线消隐点
                SetMCup(_ls9930Data.ColEliminateUpPointOne, _ls9930Data.ColEliminateUpPointTwo, _ls9930Data.ColEliminateUpPointThree);

                //行线上拉电阻
                SetBlSel(_ls9930Data.ColUpVoltageOne, _ls9930Data.ColUpVoltageTwo, _ls9930Data.ColUpVoltageThree);

                //电流遥控电压
                SetSelVds(_ls9930Data.CurrentThresholdVoltateOne, _ls9930Data.CurrentThresholdVoltateTwo, _ls9930Data.CurrentThresholdVoltateThree);

                //行线限流
                SetIges(_ls9930Data.ColUpDriveOne, _ls9930Data.ColUpDriveTwo, _ls9930Data.ColUpDriveThree);

                //行线MPAD
                SetMPad(_ls9930Data.ModePinControlOne, _ls9930Data.ModePinControlTwo, _ls9930Data.ModePinControlThree);

                //行免灭控制
                SetRowBankingMode(_ls9930Data.RowEliminateModeOne, _ls9930Data.RowEliminateModeTwo, _ls9930Data.RowEliminateModeThree);

                //下拉起压点
                SetRowPullVoltage(_ls9930Data.RowDownVoltagePointOne, _ls9930Data.RowDownVoltagePointTwo, _ls9930Data.RowDownVoltagePointThree);

                //下拉钳压点
                SetRowPullVoltageCut(_ls9930Data.RowDownVoltageClampPointOne, _ls9930Data.RowDownVoltageClampPointTwo, _ls9930Data.RowDownVoltageClampPointThree);

                //起始行色
                SetStartColor(_ls9930Data.StartColorOne, _ls9930Data.StartColorTwo, _ls9930Data.StartColorThree, _ls9930Data.StartColorFour);

                //起始行位置
                SetStartScan(_ls9930Data.StartScanOne, _ls9930Data.StartScanTwo, _ls9930Data.StartScanThree, _ls9930Data.StartScanFour);

                //Bank占空比
                SetDutyRation(_ls9930Data.DutyRation);

                //横向合并模式
                SetRowMode(_ls9930Data.RowMergeMode);

                //背置模式
                SetBackMode(_ls9930Data.BackMode);

                //行线时钟相位
                SetRowPhase(_ls9930Data.LineClockPhase);

                //消影方式
                SetRowJiangPing(_ls9930Data.RowJiangPing);

                //行线占空比
                SetRowDutyRation(_ls9930Data.LineDutyCycle);

                //行线输出延时
                SetRowOEDelay(_ls9930Data.LineOutPutDalay);

                //Bank预充预充
                SetBankPreset();

                //更新补偿
                SetDeltaK(_ls9930Data.CompensateValue);

                //低功耗
                int cVal2 = 0;
                if (_ls9930Data.IsLowPower)
                {
                    cVal2 = 1;
                }
                SetLowPower(cVal2);                

                //得到当前的配置共需要多少个参数
                int[] pNum = new int[4];
                // GetGenParamBufLen6619 writes up to four segment lengths into pNum (PM first,
                // then three DM) and reports in paraCount how many are in use. For example,
                // lengths 2048, 256, 256 and 256 with paraCount 4 give a totalLength of 2816.
                int paraCount;
                fixed (int* temp = &pNum[0])
                {
                    GetGenParamBufLen6619(4, temp, &paraCount);
                }
                int totalLength = 0;
                for (int iCount = 0; iCount < paraCount; iCount++)
                {
                    totalLength = totalLength + pNum[iCount];
                }
                // A zero total returns before any segment, dump or gamma table is produced, so
                // PmData and the DM arrays keep their earlier contents.
                if (totalLength == 0)
                {
                    return;
                }
                //得到参数Buffer
                _ls9930Data.PmData = GetDataFrom9930IC(pNum, totalLength, 0, 0, PmPath);
                // Each segment starts where the earlier ones end. With the lengths above, DM1
                // starts at byte 2048, DM2 at 2304 and DM3 at 2560. Each call fetches the whole
                // buffer from the library again.
                _ls9930Data.DmFirstData = GetDataFrom9930IC(pNum, totalLength, 1, pNum[0], DmFirstPath);
                _ls9930Data.DmSecondData = GetDataFrom9930IC(pNum, totalLength, 2, pNum[1] + pNum[0], DmSecondPath);
                _ls9930Data.DmThridData = GetDataFrom9930IC(pNum, totalLength, 3, pNum[2] + pNum[1] + pNum[0], DmThirdPath);

                //生成Gamma表
                GetGamaTable(ls9930Data.GammaValue, _ls9930Data.GammaStartValue, _ls9930Data.GammaShift, (int)(_ls9930Data.GammaMaxValue * _ls9930Data.MaxBrightness / 100f));
                // The gamma table above uses the gamma maximum scaled by MaxBrightness as a
                // percentage; for example, 4000 at 80 gives 3200. GetLS9930Data then refreshes the
                // counts and the OE table from the configuration just sent.
                GetLS9930Data();
            }
        }

        /// <summary>
        /// 检查PM数据是否错误
        /// </summary>
        /// <param name="pmData"></param>
        private bool PmDataIsValid(byte[] pmData)
        {
            // A buffer is valid when it exists, holds at least 2048 bytes and has a nonzero byte
            // anywhere. The scan returns true at the first nonzero byte, so only an all-zero
            // buffer, such as 2048 zeros, reaches the final check and gives false.
            if (pmData == null || pmData.Length < DataLength)
            {
                return false;
            }
            int iCount = 0;
            for (int iIndex = 0; iIndex < pmData.Length; iIndex++)
            {
                if (pmData[iIndex] != 0)
                {
                    return true;
                }
                iCount++;
            }
            //是否都为0
            if (iCount == pmData.Length)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取Ls9930Data
        /// </summary>
        private unsafe void GetLS9930Data()
        {
            // The OE table holds bitsNum times subFrameNum two-byte entries; for example, 16 bits
            // and 8 subframes give 256 bytes. GetParaTable takes no length, so the counts and the
            // table must come from the same configuration. A zero count leaves the array empty,
            // and taking the address of its first element then throws IndexOutOfRangeException.
            int bitsNum, subFrameNum, Factor;
            //数据基本信息
            GetBitsSubFrameNum(&bitsNum, &subFrameNum, &Factor);
            _ls9930Data.BitsNum = bitsNum;
            _ls9930Data.SubFrameNum = subFrameNum;
            _ls9930Data.Factor = Factor;
            //初始数据数组
            byte[] data = new byte[bitsNum * subFrameNum * 2];

            fixed (byte* temp = &data[0])
            {
                GetParaTable(temp);
            }
            _ls9930Data.LS9930OEData = data;
        }

        /// <summary>
        /// 设置 Bank预充预充
        /// </summary>
        private void SetBankPreset()
        {
            //为null或者为空时，只传第一位，其他用于设置预充模式
            if (_ls9930Data.BankPresetStr == null || _ls9930Data.BankPresetStr == "" || _ls9930Data.BankPresetStr == string.Empty)
            {
                // With no string, only the index is sent, together with a null array.
                SetPreSet9929(null, _ls9930Data.BankPreset);
            }
            else
            {
                // The gb2312 encode-then-decode turns the string into a char array. Characters
                // gb2312 cannot represent come back as '?' under the encoding's default
                // replacement fallback.
                byte[] presetStr = System.Text.Encoding.GetEncoding("gb2312").GetBytes(_ls9930Data.BankPresetStr);
                char[] charPresetData = System.Text.Encoding.GetEncoding("gb2312").GetChars(presetStr);
                SetPreSet9929(charPresetData, _ls9930Data.BankPreset);
            }
        }

        /// <summary>
        /// 精简还是完整模式
        /// </summary>
        /// <param name="isStreamline"></param>
        public unsafe void SetJianMode(bool isStreamline)
        {
            // True selects mode 1 and false mode 0. After the switch, the library's default
            // compensation numerator replaces CompensateValue without being sent back through
            // SetDeltaK, and the SetJianMode return code is not passed to the caller.
            int mode = 0;
            if (isStreamline)
            {
                mode = 1;
            }
            else
            {
                mode = 0;
            }
            int reVal = SetJianMode(mode);
            double delta = 0;
            GetDefaultDeltaK9929(&delta);
            _ls9930Data.CompensateValue = delta;
        }

        /// <summary>
        /// 设置自定义Gamma参数
        /// </summary>
        /// <param name="isCustomGamma"></param>
        public int UpdateCustomGamma(bool isCustomGamma)
        {
            // The flag is stored only in the library; the data object gets no field for it here.
            if (_ls9930Data == null)
            {
                return 0;
            }
            int mode = 0;
            if (isCustomGamma)
            {
                mode = 1;
            }
            int re = SetCustomGammaFlag(mode);
            return re;
        }

        /// <summary>
        /// 更新场扫频率
        /// </summary>
        /// <param name="val"></param>
        public int UpdateFieldFrequency(int val)
        {
            // The stored value changes before the library call, so it stays changed even if the
            // library returns an error code.
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.FriedFreuquance = val;
            int reVal = SetFieldFrequence6619(val);
            // Rebuilds the three refresh-rate lists and their defaults so they match the new field
            // frequency.
            GetRefreshData();
            return reVal;
        }

        /// <summary>
        /// Rebuilds the maximum refresh, high-bit and start refresh lists, each through a pinned
        /// 100-slot array and a count, and stores the library's default for each. Unlike
        /// UpdateMaxRefresh, the defaults are only stored, not sent back through SetHighBitsNum or
        /// SetStartRefreshRate. Field frequency, system clock, shift clock, shift length and
        /// high-frequency changes all call it.
        /// </summary>
        private unsafe void GetRefreshData()
        {
            //刷新最大速率
            if (_ls9930Data.MaxRefreshRateList != null && _ls9930Data.MaxRefreshRateList.Count > 0)
            {
                _ls9930Data.MaxRefreshRateList.Clear();
            }
            int ret, n;
            int[] refreshlist = new int[100];
            fixed (int* temp = &refreshlist[0])
            {                
                GetRefreshRateList6619(temp, &ret, &n);
            }
            for (int iCount = 0; iCount < n; iCount++)
            {
                _ls9930Data.MaxRefreshRateList.Add(refreshlist[iCount]);
            }

            _ls9930Data.MaxRefreshRate = ret;

            //显示高位
            if (_ls9930Data.HighNumberList != null && _ls9930Data.HighNumberList.Count > 0)
            {
                _ls9930Data.HighNumberList.Clear();
            }
            int[] highList = new int[100];
            fixed (int* temp = &highList[0])
            {
                GetHighBitsNumList(temp, &ret, &n);
            }
            for (int iCount = 0; iCount < n; iCount++)
            {
                _ls9930Data.HighNumberList.Add(highList[iCount]);
            }

            _ls9930Data.HighNumber = ret;

            //初始刷新速率
            if (_ls9930Data.StarRefreshRateList != null && _ls9930Data.StarRefreshRateList.Count > 0)
            {
                _ls9930Data.StarRefreshRateList.Clear();
            }
            int[] sList = new int[100];
            fixed (int* temp = &sList[0])
            {
                GetStartRefreshRateList(temp, &ret, &n);
            }
            for (int iCount = 0; iCount < n; iCount++)
            {
                _ls9930Data.StarRefreshRateList.Add(sList[iCount]);
            }

            _ls9930Data.StarRefreshRate = ret;
        }

        /// <summary>
        /// 更新系统时钟
        /// </summary>
        /// <param name="val"></param>
        public int UpdateSystemClock(int val)
        {

            // Stores the system clock, sends it, then rebuilds the refresh lists as
            // UpdateFieldFrequency does.
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.SystemClock = val;
            int reVal = SetSystemClock6619(val);
            GetRefreshData();
            return reVal;
        }

        /// <summary>
        /// 更新启动刷新率
        /// </summary>
        /// <param name="startRefresh"></param>
        public int UpdateStartRefresh(int startRefresh)
        {
            // Only the start rate changes. The stored value is set after the library call, and
            // nothing else is re-read.
            if (_ls9930Data == null)
            {
                return 0;
            }
            int re = SetStartRefreshRate(startRefresh);
            _ls9930Data.StarRefreshRate = startRefresh;
            return re;
        }

        /// <summary>
        /// 更新最大刷新率
        /// </summary>
        /// <param name="maxRefresh"></param>
        public unsafe int UpdateMaxRefresh(int maxRefresh)
        {
            // Setting the maximum refresh rate starts a cascade. The high-bit list is re-read and
            // its default both stored and sent; then the start refresh list is re-read and its
            // default both stored and sent, replacing any earlier user choice of either. Gamma
            // maximum, contrast and brightness efficiency are re-read last.
            if (_ls9930Data == null)
            {
                return 0;
            }
            int re = SetRefreshRate6619(maxRefresh);
            _ls9930Data.MaxRefreshRate = maxRefresh;           

            if (_ls9930Data.HighNumberList != null && _ls9930Data.HighNumberList.Count > 0)
            {
                _ls9930Data.HighNumberList.Clear();
            }
            int ret, n;
            int[] highList = new int[100];
            fixed (int* temp = &highList[0])
            {
                GetHighBitsNumList(temp, &ret, &n);
            }
            for (int iCount = 0; iCount < n; iCount++)
            {
                _ls9930Data.HighNumberList.Add(highList[iCount]);
            }
            // Sending the high-bit default before reading the start refresh list makes that list
            // follow the new high-bit setting.
            SetHighBitsNum(ret);
            _ls9930Data.HighNumber = ret;

            if (_ls9930Data.StarRefreshRateList != null && _ls9930Data.StarRefreshRateList.Count > 0)
            {
                _ls9930Data.StarRefreshRateList.Clear();
            }
            int[] sList = new int[100];
            fixed (int* temp = &sList[0])
            {
                GetStartRefreshRateList(temp, &ret, &n);
            }
            for (int iCount = 0; iCount < n; iCount++)
            {
                _ls9930Data.StarRefreshRateList.Add(sList[iCount] );
            }
            SetStartRefreshRate(ret);
            _ls9930Data.StarRefreshRate = ret;

            int val;
            //Gamma最大值
            GetGammaMax6619(&val);
            _ls9930Data.GammaMaxValue = val;
            //对比度
            GetContrastness6619(&val);
            _ls9930Data.ContrastValue = val;

            GetBrightUtilization6619(&val);
            _ls9930Data.BrightnessEfficiency = val;
            return re;
        }

        /// <summary>
        /// 更新显示高位
        /// </summary>
        /// <param name="highNum"></param>
        public unsafe int UpdateHighNumber(int highNum)
        {
            // Performs one step of the UpdateMaxRefresh cascade. The start refresh list is re-read
            // and its default applied, then gamma maximum, contrast and efficiency are re-read,
            // while the maximum refresh rate stays as it is.
            if (_ls9930Data == null)
            {
                return 0;
            }
            int re = SetHighBitsNum(highNum);
            _ls9930Data.HighNumber = highNum;

            if (_ls9930Data.StarRefreshRateList != null && _ls9930Data.StarRefreshRateList.Count > 0)
            {
                _ls9930Data.StarRefreshRateList.Clear();
            }
            int ret, n;
            int[] sList = new int[100];
            fixed (int* temp = &sList[0])
            {
                GetStartRefreshRateList(temp, &ret, &n);
            }
            for (int iCount = 0; iCount < n; iCount++)
            {
                _ls9930Data.StarRefreshRateList.Add(sList[iCount]);
            }
            SetStartRefreshRate(ret);
            _ls9930Data.StarRefreshRate = ret;

            int val;
            //Gamma最大值
            GetGammaMax6619(&val);
            _ls9930Data.GammaMaxValue = val;
            //对比度
            GetContrastness6619(&val);
            _ls9930Data.ContrastValue = val;

            GetBrightUtilization6619(&val);
            _ls9930Data.BrightnessEfficiency = val;

            return re;
        }

        /// <summary>
        /// 获取默认的时钟相
        /// </summary>
        /// <returns></returns>
        public unsafe int GetDefaultClock()
        {
            // Returns the library's default clock phase, or 0 without a data object. It neither
            // stores nor applies that phase.
            if (_ls9930Data == null)
            {
                return 0;
            }
            int re;
            GetDefaultPhase9929(&re);

            return re;
        }

        /// <summary>
        /// 获取默认的Gamma起始值和步进值
        /// </summary>
        /// <returns></returns>
        public unsafe int GetGammaDefaultClock(out int nStart, out int nStep)
        {
            // Both outputs are set to 0 first, so the caller gets zeros when there is no data
            // object. The return value is the library's code.
            nStart = 0;
            nStep = 0;
            if (_ls9930Data == null)
            {
                return 0;
            }
            int piGammaStart, piGammaStep;
            int re = GetDefaultGammaPara(&piGammaStart, &piGammaStep);
            nStart = piGammaStart;
            nStep = piGammaStep;
            return re;
        }

        /// <summary>
        /// 更新移位时钟
        /// </summary>
        /// <param name="val"></param>
        public int UpdateShiftClock(double val)
        {
            // Stores the shift clock, sends it, then rebuilds the refresh lists.
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.ShiftClock = val;
            int reVal = SetShiftClock6619(val);
            GetRefreshData();
            return reVal;
        }

        /// <summary>
        /// 更新数据移位长度
        /// </summary>
        /// <param name="val"></param>
        public unsafe int UpdateShiftLength(int val)
        {
            // Besides rebuilding the refresh lists, it recomputes the positive and negative scan
            // split the same way Initailize does.
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.ShiftLenth = val;
            int reVal = SetShiftLen6619(val);
            GetRefreshData();
            int nHightBits, nCoverBits, nRestBits, nLoops;
            GetControlInfor(&nHightBits, &nCoverBits, &nRestBits, &nLoops);
            _ls9930Data.PositiveScan = nHightBits + nCoverBits;
            _ls9930Data.NegetiveScan = nRestBits;
            return reVal;
        }        

        /// <summary>
        /// 更新扫描种类
        /// </summary>
        /// <param name="val"></param>
        public int UpdateScanNum(int val)
        {
            // The scan type is stored and sent, but the start-scan positions, which
            // UpdateParamaters re-reads after the scan type, are not re-read here.
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.ScanType = val;
            return SetScanNum6619(val);
        }

        /// <summary>
        /// 更新 gamma起始点
        /// </summary>
        /// <param name="val"></param>
        public int UpdateGammaStartValue(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.GammaStartValue = val;
            return SetGammaStart6619(val);
        }

        /// <summary>
        /// 更新gamma值
        /// </summary>
        /// <param name="val"></param>
        public int UpdateGammaPara(float val)
        {
            // The float is widened to double for the library. There is no range check here, unlike
            // the GamaValue property and the table builders.
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.GammaValue = val;
            return SetGammaPara(val);
        }

        /// <summary>
        /// 更新gamma步进值
        /// </summary>
        /// <param name="val"></param>
        public int UpdateGammaLengthValue(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.GammaShift = val;
            return SetGammaStep6619(val);
        }

        /// <summary>
        /// 更新最大亮度
        /// </summary>
        /// <param name="val"></param>
        public int UpdateMaxBright(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.MaxBrightness = val;
            return SetBrightBF(val);
        }

        /// <summary>
        /// 设置“跳变点”
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <param name="val3"></param>
        /// <param name="val4"></param>
        public unsafe void FixedJump(int flag, double val1, double val2, double val3, double val4)
        {
            // Parameters arrive already in library slot order. val1 to val4 are sent unchanged
            // with mode 3 and stored as Two, Three, Four, One, the same mapping as Initailize.
            // Afterwards only the PM segment and its dump are regenerated; the DM segments and the
            // gamma table are not.
            if (_ls9930Data == null)
            {
                return;
            }
            // Any flag other than 0 or 1 is treated as blue.
            if (flag == 0)
            {
                _ls9930Data.RedJumpOne = val4;
                _ls9930Data.RedJumpTwo = val1;
                _ls9930Data.RedJumpThree = val2;
                _ls9930Data.RedJumpFour = val3;
                SetError(3, 0, val1, val2, val3, val4);
            }
            else if (flag == 1)
            {
                _ls9930Data.GreenJumpOne = val4;
                _ls9930Data.GreenJumpTwo = val1;
                _ls9930Data.GreenJumpThree = val2;
                _ls9930Data.GreenJumpFour = val3;
                SetError(3, 1, val1, val2, val3, val4);
            }
            else
            {
                _ls9930Data.BlueJumpOne = val4;
                _ls9930Data.BlueJumpTwo = val1;
                _ls9930Data.BlueJumpThree = val2;
                _ls9930Data.BlueJumpFour = val3;
                SetError(3, 2, val1, val2, val3, val4);
            }
            #region 根据UI界面的操作对LSIConfigure[] 进行处理

            int[] pNum = new int[4];
            int paraCount;
            //得到当前的配置共需要多少个参数
            fixed (int* temp =&pNum[0])
            {
                GetGenParamBufLen6619(4, temp, &paraCount);
            }
            // This local DataLength hides the static 2048 constant within this method and holds
            // the sum of the segment lengths. A sum of 0 returns without regenerating PmData.
            int DataLength = 0;
            for (int iCount = 0; iCount < paraCount; iCount++)
            {
                DataLength = DataLength + pNum[iCount];
            }
            if (DataLength == 0)
            {
                return;
            }
            //得到参数Buffer
            _ls9930Data.PmData = GetDataFrom9930IC(pNum, DataLength, 0, 0, PmPath);

            #endregion

            return;
        }

        /// <summary>
        /// “跳变点”补偿
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <param name="val3"></param>
        /// <param name="val4"></param>
        public unsafe void UpdateSetError(int flag, double val1, double val2, double val3, double val4)
        {
            // Parameters arrive in field order One to Four and are sent as Two, Three, Four, One,
            // and any flag other than 0 or 1 means blue. Gamma start and step are then reset from
            // the library defaults without being sent. The jump points of all three colors are
            // re-read, so the data object shows what the library actually kept.
            if (_ls9930Data == null)
            {
                return;
            }
            else
            {
                if (flag == 0)
                {
                    _ls9930Data.RedJumpOne = val1;
                    _ls9930Data.RedJumpTwo = val2;
                    _ls9930Data.RedJumpThree = val3;
                    _ls9930Data.RedJumpFour = val4;
                    SetError(0, 0, val2, val3, val4, val1);
                }
                else if (flag == 1)
                {
                    _ls9930Data.GreenJumpOne = val1;
                    _ls9930Data.GreenJumpTwo = val2;
                    _ls9930Data.GreenJumpThree = val3;
                    _ls9930Data.GreenJumpFour = val4;
                    SetError(1, 1, val2, val3, val4, val1);
                }
                else
                {
                    _ls9930Data.BlueJumpOne = val1;
                    _ls9930Data.BlueJumpTwo = val2;
                    _ls9930Data.BlueJumpThree = val3;
                    _ls9930Data.BlueJumpFour = val4;
                    SetError(2, 2, val2, val3, val4, val1);
                }
                int start, step;
                GetDefaultGammaPara(&start, &step);
                _ls9930Data.GammaStartValue = start;
                _ls9930Data.GammaShift = step;

                int val;
                //Gamma最大值
                GetGammaMax6619(&val);
                _ls9930Data.GammaMaxValue = val;
                //Gamma步进值
                GetGammaStep6619(&val);
                // Overwrites the default step stored a few lines above with the step the library
                // currently holds.
                _ls9930Data.GammaShift = val;


                double Tx_adjust, T0_adjust, T1_adjust, T2_adjust;
                GetError(0, &Tx_adjust, &T0_adjust, &T1_adjust, &T2_adjust);
                _ls9930Data.RedJumpOne = T2_adjust;
                _ls9930Data.RedJumpTwo = Tx_adjust;
                _ls9930Data.RedJumpThree = T0_adjust;
                _ls9930Data.RedJumpFour = T1_adjust;

                GetError(1, &Tx_adjust, &T0_adjust, &T1_adjust, &T2_adjust);
                _ls9930Data.GreenJumpOne = T2_adjust;
                _ls9930Data.GreenJumpTwo = Tx_adjust;
                _ls9930Data.GreenJumpThree = T0_adjust;
                _ls9930Data.GreenJumpFour = T1_adjust;

                GetError(2, &Tx_adjust, &T0_adjust, &T1_adjust, &T2_adjust);
                _ls9930Data.BlueJumpOne = T2_adjust;
                _ls9930Data.BlueJumpTwo = Tx_adjust;
                _ls9930Data.BlueJumpThree = T0_adjust;
                _ls9930Data.BlueJumpFour = T1_adjust;
            }
        }

        /// <summary>
        /// 补偿系数分子
        /// </summary>
        /// <param name="val"></param>
        public int UpdateConpensate(double val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.CompensateValue = val;
            return SetDeltaK(val);
        }

        /// <summary>
        /// 获取默认的补偿系数分子
        /// </summary>
        public unsafe double GetDefaultConpensate()
        {
            // Returns the library's default compensation numerator, or 0 when there is no data
            // object.
            double val = 0;
            if (_ls9930Data == null)
            {
                return val;
            }
            _ls9930Data.CompensateValue = val;
            GetDefaultDeltaK9929(&val);
            return val;
        }

        /// <summary>
        /// 设置RGB的顺序
        /// </summary>
        public unsafe int UpdataSetRGBSeq9930(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            int val0, val1, val2, val3;
            // The int is cast to RGBSEQ without a range check: 0 to 5 match named orders, and
            // other values pass through as raw integers.
            int reVal = SetRGBSeq9929((RGBSEQ)val);

            // Start colors and start-scan positions are re-read so the data object shows the
            // values the library holds after the new order.
            GetStartColor(&val0, &val1, &val2, &val3);
            _ls9930Data.StartColorOne = val0;
            _ls9930Data.StartColorTwo = val1;
            _ls9930Data.StartColorThree = val2;
            _ls9930Data.StartColorFour = val3;

            GetStartScan(&val0, &val1, &val2, &val3);
            _ls9930Data.StartScanOne = val0;
            _ls9930Data.StartScanTwo = val1;
            _ls9930Data.StartScanThree = val2;
            _ls9930Data.StartScanFour = val3;

            return reVal;
        }

        /// <summary>
        /// 极窄脉冲宽度
        /// </summary>
        /// <param name="val"></param>
        public unsafe int UpdateMinPlus(int val)
        {
            // After the pulse width is sent, the compensation numerator, 3D value and 3D maximum
            // are re-read. UpdateShadowZone, UpdateShadowThree, UpdateErrorBegin and
            // UpdateFixvalueAndROScale follow the same pattern.
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.MinWidth = val;
            int re = SetMinPulse(val);
            double val1 = 0;
            GetDeltaK(&val1);
            _ls9930Data.CompensateValue = val1;
            int val2 = 0;
            int val3 = 0;
            Get3DPara(&val2, &val3);
            _ls9930Data.Value3D = val2;
            _ls9930Data.Value3DMax = val3;
            return re;
        }

        /// <summary>
        /// OE高电平设置
        /// </summary>
        /// <param name="val"></param>
        public int UpdateOEHiLevel(int val)
        {
            // Returns 1 whenever a data object exists and does not pass on the library's return
            // code, the same as UpdateOELoLevel.
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.OEHiLevel = val;
            SetOEHiLevel(val);
            return 1;
        }

        /// <summary>
        /// OE低电平设置
        /// </summary>
        /// <param name="val"></param>
        public unsafe int UpdateOELoLevel(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.OELoLevel = val;
            SetOELoLevel(val);
            double val1, val2, val3, val4;

            GetError(0, &val1, &val2, &val3, &val4);
            GetError(1, &val1, &val2, &val3, &val4);
            GetError(2, &val1, &val2, &val3, &val4);
            return 1;
        }

        /// <summary>
        /// 时钟相位
        /// </summary>
        /// <param name="val"></param>
        public int UpdateClockPhase(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.ClockPhase = val;
            return SetClockPhase6619(val);
        }

        /// <summary>
        ///行切换等待时间
        /// </summary>
        /// <param name="val"></param>
        public unsafe int UpdateShadowZone(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.ShadowZone = val;
            int re = SetColBankingWaitingTime(val);
            double val1 = 0;
            GetDeltaK(&val1);
            _ls9930Data.CompensateValue = val1;
            int val2 = 0;
            int val3 = 0;
            Get3DPara(&val2, &val3);
            _ls9930Data.Value3D = val2;
            _ls9930Data.Value3DMax = val3;
            return re;
        }

        /// <summary>
        /// 暗场消隐置0
        /// </summary>
        /// <param name="val0"></param>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        public int UpDateShadowZoneVal(int val0,int val1,int val2)
        {
            // The three values are stored and sent in the same order in which Initailize reads
            // them into ShadowZeroVal0 to ShadowZeroVal2.
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.ShadowZeroVal0 = val0;
            _ls9930Data.ShadowZeroVal1 = val1;
            _ls9930Data.ShadowZeroVal2 = val2;
            return Set9930SetValue(val0, val1, val2);
        }

        /// <summary>
        /// 行关断时间
        /// </summary>
        /// <param name="val"></param>
        public int UpdateRowShadow(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.RowShadow = val;
            return SetRowDownTime(val);
        }

        /// <summary>
        /// 行选通时间
        /// </summary>
        /// <param name="val"></param>
        public int UpdateLineCharge(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.LineCharge = val;
            return SetColBankingTime(val);
        }

        /// <summary>
        /// 行免灭时间
        /// </summary>
        /// <param name="val"></param>
        public unsafe int UpdateShadowThree(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.ShadowThree = val;
            int re = SetColReleaseTime(val);
            double val1 = 0;
            GetDeltaK(&val1);
            _ls9930Data.CompensateValue = val1;
            int val2 = 0;
            int val3 = 0;
            Get3DPara(&val2, &val3);
            _ls9930Data.Value3D = val2;
            _ls9930Data.Value3DMax = val3;
            return re;
        }

        /// <summary>
        /// 补偿的起始级数
        /// </summary>
        /// <param name="val"></param>
        public unsafe int UpdateErrorBegin(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.ErrorBegin = val;
            int re = SetErrorBegin9929(val);
            double val1 = 0;
            GetDeltaK(&val1);
            _ls9930Data.CompensateValue = val1;
            int val2 = 0;
            int val3 = 0;
            Get3DPara(&val2, &val3);
            _ls9930Data.Value3D = val2;
            _ls9930Data.Value3DMax = val3;
            return re;
        }

        /// <summary>
        /// 第一行数据计数
        /// </summary>
        public int UpdateFirstLine(int valR, int valG, int valB)
        {
            // This setter and the triple setters below store R, G, B (or One, Two, Three) first
            // and then forward them in that order. The stored fields change even if the library
            // rejects the values, since its code is only returned.
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.FirstLineRed = valR;
            _ls9930Data.FirstLineGreen = valG;
            _ls9930Data.FirstLineBlue = valB;
            return SetFirstLine9929(valR, valG, valB);
        }

        /// <summary>
        /// 工作电流和电流基数
        /// </summary>
        public int UpdateCurrent(int valR, int valG, int valB)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.CurrentRed = valR;
            _ls9930Data.CurrentGreen = valG;
            _ls9930Data.CurrentBlue = valB;
            return SetCurrent6619(valR, valG, valB);
        }

        /// <summary>
        /// 是否高频
        /// </summary>
        /// <param name="val"></param>
        public int UpdateHighFrequenceStatus(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.HighFrequenceStatus = val;
            int re = SetHighFrequenceStatus(val);
            // A change in high-frequency status rebuilds the refresh lists, like the clock and
            // frequency updates.
            GetRefreshData();

            return re;
        }

        /// <summary>
        /// 获取默认行线的时钟相
        /// </summary>
        /// <returns></returns>
        public unsafe int GetRowDefaultClock()
        {
            // Returns the default row-line clock phase without storing or applying it, or 0
            // without a data object.
            if (_ls9930Data == null)
            {
                return 0;
            }
            int re;
            GetDefaultRowPhase9929(&re);
            return re;
        }

        /// <summary>
        /// 模式
        /// </summary>
        /// <param name="val"></param>
        public int Update9739Mode(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.Mode9739 = val;
            return Set9739Mode(val);            
        }
        /// <summary>
        /// 模式
        /// </summary>
        /// <param name="DecodeType"></param>
        public int Update9739Mode(DecodeType DecodeType)
        {
            int mode = 0;
            if (_ls9930Data == null)
            {
                return 0;
            }
            // The decode type is mapped to a mode number by CustomTransform, and the result is
            // stored and sent as in the int overload.
            mode = CustomTransform.DecodeTypeToLSDecodeType(DecodeType);
            _ls9930Data.Mode9739 = mode;
            return Set9739Mode(mode);
        }

        /// <summary>
        /// 16进16出
        /// </summary>
        /// <param name="val"></param>
        public int UpdatePassThrough(bool val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            // The flag becomes 1 or 0 for both the data object and the library.
            int value = 0;
            if (val)
            {
                value = 1;
            }
            _ls9930Data.PassThroughMode = value;
            return Set16to16Mode(value);
        }

        /// <summary>
        /// 固定值
        /// </summary>
        public unsafe int UpdateFixvalueAndROScale(int fixVal,double roscale)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }            
            // The R0 scale is stored unrounded here, whereas Initailize rounds the value it reads
            // back to two decimals.
            _ls9930Data.FixValue = fixVal;
            _ls9930Data.ROScale = roscale;
            int reVal = SetFixValue(fixVal, roscale);
            double val = 0;
            GetDeltaK(&val);
            _ls9930Data.CompensateValue = val;
            int val2 = 0;
            int val3 = 0;
            Get3DPara(&val2, &val3);
            _ls9930Data.Value3D = val2;
            _ls9930Data.Value3DMax = val3;
            return reVal;
        }

        /// <summary>
        /// 行线消隐点
        /// </summary>
        public int UpdateColEliminateUpPoint(int valOne, int valTwo, int valThree)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.ColEliminateUpPointOne = valOne;
            _ls9930Data.ColEliminateUpPointTwo = valTwo;
            _ls9930Data.ColEliminateUpPointThree = valThree;
            return SetMCup(valOne, valTwo, valThree);
        }

        /// <summary>
        /// 行线上拉电阻
        /// </summary>
        public int UpdateColUpVoltage(int valOne, int valTwo, int valThree)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.ColUpVoltageOne = valOne;
            _ls9930Data.ColUpVoltageTwo = valTwo;
            _ls9930Data.ColUpVoltageThree = valThree;
            return SetBlSel(valOne, valTwo, valThree);
        }

        /// <summary>
        /// 电流遥控电压
        /// </summary>
        public int UpdateCurrentThresholdVoltate(int valOne, int valTwo, int valThree)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.CurrentThresholdVoltateOne = valOne;
            _ls9930Data.CurrentThresholdVoltateTwo = valTwo;
            _ls9930Data.CurrentThresholdVoltateThree = valThree;
            return SetSelVds(valOne, valTwo, valThree);
        }

        /// <summary>
        /// 行线限流
        /// </summary>
        public int UpdateColUpDrive(int valOne, int valTwo, int valThree)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.ColUpDriveOne = valOne;
            _ls9930Data.ColUpDriveTwo = valTwo;
            _ls9930Data.ColUpDriveThree = valThree;
            return SetIges(valOne, valTwo, valThree);
        }

        /// <summary>
        /// 行线MPAD
        /// </summary>
        public int UpdateModePinControl(int valOne, int valTwo, int valThree)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.ModePinControlOne = valOne;
            _ls9930Data.ModePinControlTwo = valTwo;
            _ls9930Data.ModePinControlThree = valThree;
            return SetMPad(valOne, valTwo, valThree);
        }

        /// <summary>
        /// 行免灭控制
        /// </summary>
        public int UpdateRowEliminateMode(int valOne, int valTwo, int valThree)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.RowEliminateModeOne = valOne;
            _ls9930Data.RowEliminateModeTwo = valTwo;
            _ls9930Data.RowEliminateModeThree = valThree;
            return SetRowBankingMode(valOne, valTwo, valThree);
        }

        /// <summary>
        /// 下拉起压点
        /// </summary>
        public int UpdateRowDownVoltagePoint(int valOne, int valTwo, int valThree)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.RowDownVoltagePointOne = valOne;
            _ls9930Data.RowDownVoltagePointTwo = valTwo;
            _ls9930Data.RowDownVoltagePointThree = valThree;
            return SetRowPullVoltage(valOne, valTwo, valThree);
        }

        /// <summary>
        /// 下拉钳压点
        /// </summary>
        public int UpdateRowDownVoltageClampPoint(int valOne, int valTwo, int valThree)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.RowDownVoltageClampPointOne = valOne;
            _ls9930Data.RowDownVoltageClampPointTwo = valTwo;
            _ls9930Data.RowDownVoltageClampPointThree = valThree;
            return SetRowPullVoltageCut(valOne, valTwo, valThree);
        }

        /// <summary>
        /// 起始行色
        /// </summary>
        public int UpdateStartColor(int valOne, int valTwo, int valThree, int valFour)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            // All four start-color values are stored and sent in order, and the library's return
            // code is passed back.
            _ls9930Data.StartColorOne = valOne;
            _ls9930Data.StartColorTwo = valTwo;
            _ls9930Data.StartColorThree = valThree;
            _ls9930Data.StartColorFour = valFour;
            return SetStartColor(valOne, valTwo, valThree, valFour);
        }

        /// <summary>
        /// 起始行位置
        /// </summary>
        public int UpdateStartScan(int valOne, int valTwo, int valThree, int valFour)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.StartScanOne = valOne;
            _ls9930Data.StartScanTwo = valTwo;
            _ls9930Data.StartScanThree = valThree;
            _ls9930Data.StartScanFour = valFour;
            return SetStartScan(valOne, valTwo, valThree, valFour);
        }

        /// <summary>
        /// Bank占空比
        /// </summary>
        /// <param name="val"></param>
        public int UpdateDutyRation(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            // The value is an index into the seven-entry DutyRationList and is not range-checked
            // here.
            _ls9930Data.DutyRation = val;
            return SetDutyRation(val);
        }

        /// <summary>
        /// 横向合并模式
        /// </summary>
        /// <param name="val"></param>
        public int UpdateRowMergeMode(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.RowMergeMode = val;
            return SetRowMode(val);
        }

        /// <summary>
        /// Bank预充预充
        /// </summary>
        /// <param name="bankStr"></param>
        /// <param name="val"></param>
        public int UpdateBankPreset(string bankStr, int val)
        {
            // A non-empty string stores both the string and the index, then sends the string's
            // chars with the index. A null or empty string sends only the index with a null array
            // and changes neither BankPresetStr nor BankPreset.
            if (_ls9930Data == null)
            {
                return 0;
            }
            int reVal = 0;
            if (bankStr != null && bankStr != "")
            {
                _ls9930Data.BankPresetStr = bankStr;
                _ls9930Data.BankPreset = val;

                byte[] presetStr = System.Text.Encoding.GetEncoding("gb2312").GetBytes(_ls9930Data.BankPresetStr);
                // The gb2312 bytes are turned back into chars with the system default code page.
                char[] charPresetData = System.Text.Encoding.Default.GetChars(presetStr);
                SetPreSet9929(charPresetData, val);
            }
            else
            {
                SetPreSet9929(null, val);
            }
            // The result is 0 in every case; the library's return code is not passed back.
            return reVal;
        }

        /// <summary>
        /// 行线ENT电压
        /// </summary>
        public int UpdateRowBankVoltage(int valaR, int valaG, int valaB)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.RowBankVoltageRed = valaR;
            _ls9930Data.RowBankVoltageGreen = valaG;
            _ls9930Data.RowBankVoltageBlue = valaB;
            int reVal = SetRowBankVoltage(valaR, valaG, valaB);
            return reVal;
        }

        /// <summary>
        /// 数据相位
        /// </summary>
        public int UpdateDataPhase(int rval, int gval, int bval)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.RDataPhase = rval;
            _ls9930Data.GDataPhase = gval;
            _ls9930Data.BDataPhase = bval;
            return SetDataPhase(rval, gval, bval);
        }

        /// <summary>
        ///设置模式
        /// </summary>
        /// <param name="val"></param>
        public int UpdateModeValue(int val)
        {
            // The value is an index into the library's data-flow mode list, stored as ModeValue
            // and sent through SetModeIndex.
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.ModeValue = val;
            return SetModeIndex(val);
        }

        /// <summary>
        /// 消影开启IsLineShadowOK
        /// </summary>
        /// <param name="val"></param>
        public int UpdateIsLineShadowOK(bool val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.IsLineShadowOK = val;
            // The flag is sent as 1 or 0.
            int re = 0;
            if (val)
            {
                re = 1;
            }
            return SetLevelEnable(re);
        }

        /// <summary>
        /// 背置模式
        /// </summary>
        /// <param name="val"></param>
        public int UpdateBackMode(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.BackMode = val;
            return SetBackMode(val);
        }

        /// <summary>
        /// 行线时钟相位
        /// </summary>
        /// <param name="val"></param>
        public int UpdateLineClockPhase(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.LineClockPhase = val;
            return SetRowPhase(val);
        }

        /// <summary>
        /// 消影方式
        /// </summary>
        /// <param name="val"></param>
        public int UpdateRowJiangPing(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.RowJiangPing = val;
            return SetRowJiangPing(val);
        }

        /// <summary>
        /// 低功耗
        /// </summary>
        /// <param name="isLowPower"></param>
        /// <returns></returns>
        public int UpdateLowPower(bool isLowPower)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.IsLowPower = isLowPower;
            // Convert.ToInt32 of a bool gives 1 for true and 0 for false.
            return SetLowPower(Convert.ToInt32(isLowPower));
        }

        /// <summary>
        /// 线占空比
        /// </summary>
        /// <param name="val"></param>
        public int UpdateLineDutyRation(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.LineDutyCycle = val;
            return SetRowDutyRation(val);
        }

        /// <summary>
        /// 线输出延时
        /// </summary>
        /// <param name="val"></param>
        public int UpdateRowOEDelay(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.LineOutPutDalay = val;
            return SetRowOEDelay(val);
        }

        /// <summary>
        /// 总线数
        /// </summary>
        /// <param name="val"></param>
        public int UpdateTotalLine(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            // The total line count is stored and sent without any other value being re-read.
            _ls9930Data.TotalNumber = val;
            return SetTotalLine(val);
        }

        /// <summary>
        /// 设置3D参数
        /// </summary>
        /// <param name="nValue3D"></param>
        public unsafe int UpDate3DParam(int nValue3D)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.Value3D = nValue3D;
            int rev = Set3DPara(nValue3D);

            // After the 3D value is sent, only the compensation numerator is re-read; Value3DMax
            // keeps its earlier value.
            double delta;
            GetDeltaK(&delta);
            _ls9930Data.CompensateValue = delta;

            return rev;
        }

        /// <summary>
        /// 设置漏电选项
        /// </summary>
        /// <param name="curSelectIndex"></param>
        public unsafe int SetCurLeakageIndex(int curSelectIndex)
        {
            // Unlike the Update methods there is no null check, so the data object must be set.
            // After choosing the leakage option it re-reads line pull-up, gating time, row off
            // time, row banking mode, the compensation numerator and brightness efficiency, so the
            // data object picks up whatever the library changed.
            int rev = 0;
            rev = SetLeakageIndex(curSelectIndex);

            int val0, val1, val2;
            GetBlSel(&val0, &val1, &val2);
            _ls9930Data.ColUpVoltageOne = val0;
            _ls9930Data.ColUpVoltageTwo = val1;
            _ls9930Data.ColUpVoltageThree = val2;

            int val;
            GetColBankingTime(&val);
            _ls9930Data.LineCharge = val;
            GetRowDownTime(&val);
            _ls9930Data.RowShadow = val;

            GetRowBankingMode(&val0, &val1, &val2);
            _ls9930Data.RowEliminateModeOne = val0;
            _ls9930Data.RowEliminateModeTwo = val1;
            _ls9930Data.RowEliminateModeThree = val2;

            double delta;
            GetDeltaK(&delta);

            _ls9930Data.CompensateValue = delta;
            GetBrightUtilization6619(&val);
            _ls9930Data.BrightnessEfficiency = val;

            return rev;
        }

        /// <summary>
        /// 更新灰度选项
        /// </summary>
        /// <param name="curGrayIndex"></param>
        public unsafe int SetCurGrayIndex(int curGrayIndex)
        {
            // Re-reads the same values as SetCurLeakageIndex and also the jump points of all three
            // colors using Initailize's slot mapping. It likewise needs the data object to be set.
            int rev = 0;
            rev = SetGrayIndex(curGrayIndex);

            int val0, val1, val2;
            GetBlSel(&val0, &val1, &val2);
            _ls9930Data.ColUpVoltageOne = val0;
            _ls9930Data.ColUpVoltageTwo = val1;
            _ls9930Data.ColUpVoltageThree = val2;

            int val;
            GetColBankingTime(&val);
            _ls9930Data.LineCharge = val;
            GetRowDownTime(&val);
            _ls9930Data.RowShadow = val;

            GetRowBankingMode(&val0, &val1, &val2);
            _ls9930Data.RowEliminateModeOne = val0;
            _ls9930Data.RowEliminateModeTwo = val1;
            _ls9930Data.RowEliminateModeThree = val2;

            double delta;
            GetDeltaK(&delta);

            _ls9930Data.CompensateValue = delta;
            GetBrightUtilization6619(&val);
            _ls9930Data.BrightnessEfficiency = val;

            double Tx_adjust, T0_adjust, T1_adjust, T2_adjust;
            GetError(0, &Tx_adjust, &T0_adjust, &T1_adjust, &T2_adjust);
            _ls9930Data.RedJumpOne = T2_adjust;
            _ls9930Data.RedJumpTwo = Tx_adjust;
            _ls9930Data.RedJumpThree = T0_adjust;
            _ls9930Data.RedJumpFour = T1_adjust;

            GetError(1, &Tx_adjust, &T0_adjust, &T1_adjust, &T2_adjust);
            _ls9930Data.GreenJumpOne = T2_adjust;
            _ls9930Data.GreenJumpTwo = Tx_adjust;
            _ls9930Data.GreenJumpThree = T0_adjust;
            _ls9930Data.GreenJumpFour = T1_adjust;

            GetError(2, &Tx_adjust, &T0_adjust, &T1_adjust, &T2_adjust);
            _ls9930Data.BlueJumpOne = T2_adjust;
            _ls9930Data.BlueJumpTwo = Tx_adjust;
            _ls9930Data.BlueJumpThree = T0_adjust;
            _ls9930Data.BlueJumpFour = T1_adjust;

            return rev;
        }

        /// <summary>
        /// 设置色光平衡选项
        /// </summary>
        /// <param name="curSelectIndex"></param>
        /// <returns></returns>
        public int SetCurFlashIndex(int curSelectIndex)
        {
            // Only forwards the index. CurFlashIndex in the data object is not updated here.
            int rev = 0;
            rev = SetFlashIndex(curSelectIndex);
            return rev;
        }

        /// <summary>
        ///时间模式：0为时间消隐，1为Bank选择
        /// </summary>
        /// <param name="val"></param>
        public int UpdateIsRowSwitch(int val)    
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.SelectRowSwitch = val;
            // The value is stored first and then sent from the stored field, so both always match.
            return SetColBlankingStatus6619(_ls9930Data.SelectRowSwitch);
        }

        /// <summary>
        /// 是否是端口模式
        /// </summary>
        /// <param name="val"></param>
        public int Update32Port(int val)    
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            _ls9930Data.Select32Port = val;
            return Set32Port(_ls9930Data.Select32Port);
        }

        /// <summary>
        /// Sends the port phase without storing it in the data object, and returns 0 when there is
        /// no data object.
        /// </summary>
        public int UpdateNovaPortPhase(int val)
        {
            if (_ls9930Data == null)
            {
                return 0;
            }
            return SetNovaPortPhase(val);
        }

        /// <summary>
        /// 得到Gama表
        /// </summary>
        /// <param name="gamaValue"></param>
        /// <param name="minGama"></param>
        /// <param name="step"></param>
        /// <param name="maxGama"></param>
        public unsafe void GetGamaTable(double gamaValue, int minGama, int step, int maxGama)
        {
            int[] igama = new int[256];
            // Gamma values outside 1 to 4 become 2.8, with 1 and 4 themselves kept. A 4.05 that
            // the GamaValue property accepts is therefore replaced here.
            if (gamaValue < 1 || gamaValue > 4)
            {
                gamaValue = 2.8;
            }
            // Passes 0 as the zero count. GetNewGammaTable passes the caller's value instead.
            fixed (int* temp = &igama[0])
            {
                int reg = CreateGammaTable6619(gamaValue, minGama, step, maxGama, 0, temp);
            }
            //转成byte[]数组
            byte[] tempBuffer = new byte[512];
            // The 256 entries are packed into 512 little-endian bytes and copied into GameTable,
            // which must hold at least 512 bytes or Array.Copy throws. The table is then written
            // to the config folder, replacing any earlier copy.
            tempBuffer = GetGammaTable9930(igama);
            Array.Copy(tempBuffer, _ls9930Data.GameTable, tempBuffer.Length);
            WriteGammaTable(ConstValue.CONFIG_FOLDER + "sc6618.gamdat", _ls9930Data.GameTable, true);
        }

        /// <summary>
        /// With createNew it creates any missing directory and truncates or creates the target;
        /// otherwise it appends, creating the file if absent. Exceptions are caught after closing
        /// the stream, so the caller receives no sign that the write failed.
        /// </summary>
        public static void WriteGammaTable(string fileName, byte[] gammaArray, bool createNew)
        {
            FileStream stream = null;
            try
            {
                if (createNew)
                {
                    string gammaFilePath = fileName;

                    if (!Directory.Exists(Path.GetDirectoryName(gammaFilePath)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(gammaFilePath));
                    }
                    stream = new FileStream(gammaFilePath, FileMode.Create, FileAccess.Write, FileShare.None);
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
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
            }
        }

        /// <summary>
        /// 将int[256]Gama数组转化成byte[512]数组
        /// </summary>
        /// <param name="gammaArray"></param>
        /// <returns></returns>
        public static byte[] GetGammaTable9930(int[] gammaArray)
        {
            // Each int becomes two bytes of its low sixteen bits, low byte first. For example,
            // 0x0123 gives 0x23 then 0x01, and 70000 (0x11170) gives 0x70 then 0x11, losing the
            // top bit. The output is twice the input length, so 256 entries become 512 bytes.
            byte[] bGammaArray = new byte[gammaArray.Length * 2];

            // M advances twice per entry, once in the body and once in the loop header, while N
            // advances once.
            for (int M = 0, N = 0; N < gammaArray.Length; M++, N++)
            {
                bGammaArray[M] = (byte)gammaArray[N];
                M = M + 1;
                bGammaArray[M] = (byte)(gammaArray[N] >> 8);
            }
            return bGammaArray;
        }

        /// <summary>
        /// 从9930中提取相关参数
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private unsafe byte[] GetDataFrom9930IC(int[] nPara, int nTotalByte, int tempCount, int index, string filePath)
        {
            // Fetches the library's whole generated buffer, takes the segment of length
            // nPara[tempCount] starting at index, returns those bytes and writes them to filePath
            // as one hex word per line. For example, segment bytes 01 02 03 04 give the line
            // "04030201," and a returned array starting 01 02 03 04.
            try
            {
                // Only complete groups of four are copied and written. For a segment of 10 bytes,
                // 8 bytes are copied on two lines and the last 2 stay 0 in the returned array.
                byte[] dataBuffer = new byte[nPara[tempCount]];

                //提取9930生成的文件
                byte[] reBuffer = new byte[nTotalByte];
                fixed (byte* temp = &reBuffer[0])
                {
                    GetGenParamToBuf6619(temp, nTotalByte);
                }
                // FileMode.Create replaces any earlier dump at this path.
                FileStream temp1 = new FileStream(filePath, FileMode.Create);
                StreamWriter temp2 = new StreamWriter(temp1);
                string s = "";
                //全部写进去，留作数据显示
                int iCount = 0;
                for (int iPara = 0; iPara < nPara[tempCount]; iPara++)
                {
                    // Prepending each new byte's hex builds the word with the most significant
                    // byte first: after 01, 02, 03, 04 the string is "04030201".
                    s = reBuffer[iPara + index].ToString("X2") + s;
                    if ((iPara + 1) % 4 == 0)
                    {
                        if ((4 * iCount + 3) < dataBuffer.Length)
                        {
                            // Reading substrings from the right end recovers the group's first
                            // byte first, since offset 6 holds the byte read first, so the
                            // returned array keeps the buffer's original order.
                            dataBuffer[4 * iCount] = Convert.ToByte(int.Parse(s.Substring(6, 2), System.Globalization.NumberStyles.HexNumber));
                            dataBuffer[4 * iCount + 1] = Convert.ToByte(int.Parse(s.Substring(4, 2), System.Globalization.NumberStyles.HexNumber));
                            dataBuffer[4 * iCount + 2] = Convert.ToByte(int.Parse(s.Substring(2, 2), System.Globalization.NumberStyles.HexNumber));
                            dataBuffer[4 * iCount + 3] = Convert.ToByte(int.Parse(s.Substring(0, 2), System.Globalization.NumberStyles.HexNumber));
                        }
                        iCount++;
                        // Each word is written as its own line ending in a comma and CRLF, then
                        // the accumulator is reset for the next group.
                        s = s + ",\r\n";
                        temp2.Write(s);
                        s = "";
                    }
                }

                temp2.Close();
                temp1.Close();
                // Closing the writer flushes its buffered text before the stream is closed.
                return dataBuffer;
            }
            catch (Exception)
            {
                // Any failure in the library call, the file write or the parse returns null, which
                // UpdateParamaters and FixedJump store into the data object as it is.
                return null;
            }
        }

        /// <summary>
        /// 根据设置，获取Gamma查找表
        /// </summary>
        public unsafe int[] GetNewGammaTable(double dGammaPara, int nStart, int nStep, int nMaxVal, int nZeroNum)
        {
            //初始化256个数据
            int[] igama = new int[256];
            // Applies the same gamma clamp as GetGamaTable, but the caller chooses the zero count,
            // and the table is returned without being written anywhere.
            if (dGammaPara < 1 || dGammaPara > 4)
            {
                dGammaPara = 2.8;
            }

            fixed (int* temp = &igama[0])
            {
                int te = CreateGammaTable6619(dGammaPara, nStart, nStep, nMaxVal, nZeroNum, temp);
                // Every entry is multiplied by the library's return code: a code of 1 leaves the
                // table unchanged, and 0 zeroes it.
                for (int i = 0; i < igama.Length; i++)
                {
                    igama[i] = igama[i] * te;
                }
            }
            return igama;
        }
    }
}

using SyveTra.GigabitSystem.ChipDataClass;
using System.Runtime.InteropServices;
using System.Security;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// SDK接口类
    /// </summary>
    public class SDK
    {
        #region 初始化与反初始化
        /// <summary>
        /// 通讯库的初始化(必须调用)。且必须与uniniDLL6619成对
        /// </summary>
        /// <param name="chipID">设备链上的芯片对应的实现芯片</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public extern static int iniDLL6619(int
            chipID);

        /// <summary>
        /// 通讯库的反初始化。且必须与iniDLL6619成对
        /// </summary>
        /// <param name="chipID">设备链上的芯片对应的实现芯片</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int uniniDLL6619(int chipID);
		#endregion

		#region 26位16bit系列独有
        /// <summary>
		/// 设置16to16模式
		/// </summary>
		/// <param name="val">要设置的值，0：8to8,1:16to16,默认为1</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int Set16to16Mode(int val);

		/// <summary>
		/// 获取16to16模式
		/// </summary>
		/// <param name="val">返回的当前芯片寄存器值，0:8to8,1:16to16</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern unsafe static int Get16to16Mode(int* val);
		#endregion

		#region 特殊驱动芯片才有
		/// <summary>
		/// 设置消影时间
		/// </summary>
		/// <param name="val">要设置的值,扫描和单双通道消影时间一样</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetRowDownTime(int val);
		/// <summary>
		/// 获取消影时间
		/// </summary>
		/// <param name="val">返回的当前芯片寄存器值,扫描和单双通道消影时间一样</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern unsafe static int GetRowDownTime(int* val);
        #endregion
        #region 预设相关
        /// <summary>
        /// 设置电流增益
        /// </summary>
        /// <param name="valR">R通道要设置的当前芯片寄存器值，0--127</param>
        /// <param name="valG">G通道要设置的当前芯片寄存器值，0--127</param>
        /// <param name="valB">B通道要设置的当前芯片寄存器值，0--127</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetCurrent6619(int
            valR,
            int
            valG,
            int
            valB);

        /// <summary>
        /// 获取电流增益
        /// </summary>
        /// <param name="valR">返回的R通道当前芯片寄存器值，0--127</param>
        /// <param name="valG">返回的G通道当前芯片寄存器值，0--127</param>
        /// <param name="valB">返回的B通道当前芯片寄存器值，0--127</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetCurrent6619(int* valR,
            int* valG,
            int* valB
           );

        /// <summary>
        ///  设置列消隐后消影时间(以us为单位)
        /// </summary>
        /// <param name="val">要设置的翻转消隐时间,取值为0－255</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetColBankingTime(int val);
        /// <summary>
        /// 获取列消隐后消影时间(以us为单位)
        /// </summary>
        /// <param name="val">返回寄存器值,数据为0－255</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetColBankingTime(int* val);
#endregion

		#region 等宽码方式才有
        /// <summary>
        /// 	设置列消隐前等待时间(以10x2*system_clock为单位)
        /// </summary>
        /// <param name="val">要设置的数值，有芯片最大值限制</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetColBankingWaitingTime(int val);
        /// <summary>
        /// 	获取列消隐前等待时间(以10x2*system_clock为单位)
        /// </summary>
        /// <param name="val">返回的寄存器值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetColBankingWaitingTime(int* val);
            
        /// <summary>
        /// 设置列消隐后的释放时间(以 sysytem_clock为单位)
        /// </summary>
        /// <param name="val">要设置的翻转消隐时间,取值为0－31</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetColReleaseTime(int val);
        /// <summary>
        ///	获取列消隐后的释放时间(以 sysytem_clock为单位)
        /// </summary>
        /// <param name="val">返回寄存器值,数据为0－31</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetColReleaseTime(int* val);
#endregion
        #region 统一的SIC芯片参数配置
        /// <summary>
        /// 设置SIC芯片参数(不影响生产库)
        /// </summary>
        /// <param name="lpBuffer">芯片参数</param>
        /// <param name="bufLen">参数长度</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int loadConfigBuffer6619(byte* lpBuffer, int bufLen);

        /// <summary>
        /// 获取SIC参数(不影响生产库)
        /// </summary>
        /// <param name="lpBuffer">芯片参数</param>
        /// <param name="bufLen">参数长度</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int getConfigBuffer6619(byte* lpBuffer, int bufLen);

        /// <summary>
        /// 读取设备链上的某个芯片对SIC芯片的设定配置参数长度(使用该函数还会立即读取芯片的参数值，因此获取的从缓存数据库中获取，同时也将芯片的最新数据回读到缓存数据中)
        /// </summary>
        /// <param name="paramCount">参数个数</param>
        /// <param name="paramLen">参数数组</param>
        /// <param name="paraActualCount">实际个数</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetGenParamBufLen6619(int paramCount,int*paramLen,int* paraActualCount);

        /// <summary>
        /// 读取某个芯片的参数到内存缓存中(使用该函数还会立即读取芯片的参数值，因此获取的从缓存数据库中获取，同时也将芯片的最新数据回读到缓存数据中)
        /// </summary>
        /// <param name="lpBuffer">读取的参数</param>
        /// <param name="bufLen">参数长度</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetGenParamToBuf6619(byte* lpBuffer, int bufLen);
		#endregion

		#region 系统时钟（刚好有两块表才有，分别是独立于升级的实时时钟和芯片带有的内部时钟）
        /// <summary>
        /// 读取系统时钟(系统时钟)
        /// </summary>
        /// <param name="val">寄存器值,取值为0－255</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetSystemClock6619(int* val);
        
        /// <summary>
        /// 设置系统时钟(系统时钟)
        /// </summary>
        /// <param name="val">要设置的寄存器值,取值为0－255</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetSystemClock6619(int val);
		
        /// <summary>
        /// 读取系统时钟(芯片内部时钟)
        /// </summary>
        /// <param name="val">寄存器值,浮点数，以MHz为单位的频点或毫秒为单位周期</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetShiftClock6619(double* val);

        /// <summary>
        /// 输出支持的系统时钟值(芯片内部时钟)
        /// </summary>
        /// <param name="val">容器,浮点类型，以MHz为单位的频点或毫秒为单位周期</param>
        /// <param name="retNum">实际获取的个数</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetShiftClockList6619(double* val,
            int* retNum);

        /// <summary>
        /// 设置系统时钟(芯片内部时钟)
        /// </summary>
        /// <param name="shiftClcok">要设置的寄存器值,浮点类型，以MHz为单位的频点或毫秒为单位周期</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetShiftClock6619(double shiftClcok);
        #endregion

        #region SIC芯片常规亮度、灰度控制(核酸检测芯片和一样都有)
        /// <summary>
        /// 读取芯片亮度值
        /// </summary>
        /// <param name="val">返回的寄存器值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetBrightness6619(int* val);

        /// <summary>
        /// 设置芯片亮度
        /// </summary>
        /// <param name="val">要设置的亮度</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetBrightness6619(int val);
        /// <summary>
        /// 读取芯片对比度值
        /// </summary>
        /// <param name="val">返回的寄存器值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetContrastness6619(int* val);

        /// <summary>
        /// 读取GAMMA起始值
        /// </summary>
        /// <param name="val">返回的寄存器值,数据为0－255</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetGammaStart6619(int* val);

        /// <summary>
        /// 获取GAMMA起始默认值
        /// </summary>
        /// <param name="val">返回的默认寄存器值,数据为0－255</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetGammaStartDefault6619(int* val);

        /// <summary>
        ///  设置GAMMA起始值
        /// </summary>
        /// <param name="val">要设置的寄存器值,数据为0－255</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetGammaStart6619(int val);

        /// <summary>
        /// 读取GAMMA最大值
        /// </summary>
        /// <param name="val">返回的寄存器值,数据为0－255</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetGammaMax6619(int* val);

        /// <summary>
        /// 读取芯片版本号
        /// </summary>
        /// <param name="version">返回的芯片版本号</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetVersion6619(int* version);

        /// <summary>
        /// 读取芯片亮度控制后的亮度利用率
        /// </summary>
        /// <param name="val">返回的亮度利用率,百分制</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetBrightUtilization6619(int* val);


        /// <summary>
        /// 设置场频
        /// </summary>
        /// <param name="val">要设置的值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetFieldFrequence6619(int val);

        /// <summary>
        /// 读取芯片场频
        /// </summary>
        /// <param name="val">返回的寄存器值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetFieldFrequence6619(int* val);

        /// <summary>
        /// 设置扫描数
        /// </summary>
        /// <param name="val">要设置的扫描数为1,2,4,8,16中某个有效值,默认为4</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetScanNum6619(int val);
   
        /// <summary>
        /// 读取芯片扫描数
        /// </summary>
        /// <param name="val">返回的扫描数</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetScanNum6619(int* val);
        
 		/// <summary>
        /// 设置芯片移位长度
        /// </summary>
        /// <param name="val">要设置的移位长度</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetShiftLen6619(int val);

        /// <summary>
        /// 读取芯片移位长度
        /// </summary>
        /// <param name="val">返回的移位长度</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetShiftLen6619(int* val);

        /// <summary>
        /// 读取芯片dclk和sclk相位
        /// </summary>
        /// <param name="val">返回的寄存器值,0:dclk相位为0,sclk相位为0;1:dclk相位为0,sclk相位为90;2:dclk相位为90,sclk相位为90;3:dclk相位为90,sclk相位为0</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetClockPhase6619(int* val);

        /// <summary>
        /// 设置芯片dclk和sclk相位
        /// </summary>
        /// <param name="val">要设置的寄存器值 0:dclk相位为0,sclk相位为0;1:dclk相位为0,sclk相位为90;2:dclk相位为90,sclk相位为90;3:dclk相位为90,sclk相位为0</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int SetClockPhase6619(int val);


        /// <summary>
        /// 设置RGB三个通道偏移值
        /// </summary>
        /// <param name="mode">0,设置RGB三个通道统一的偏移值,1:单独设置RGB通道偏移值,2:将一个统一的偏移值映射到RGB三个通道上(离散点模式用)</param>
        /// <param name="rgb">0:R,1:G,2:B</param>
        /// <param name="val0">近端u值的偏移</param>
        /// <param name="val1">中端v_a值的偏移</param>
        /// <param name="val2">中端v_b值的偏移</param>
        /// <param name="val3">近端w值的偏移</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetError(int mode,
            int rgb,
            double val0,
            double val1,
            double val2,
            double val3
            );
        
        /// <summary>
        /// 获取RGB某个通道偏移值
        /// </summary>
        /// <param name="rgb">0:R,1:G,2:B</param>
        /// <param name="val0">近端u值的偏移</param>
        /// <param name="val1">中端v_a值的偏移</param>
        /// <param name="val2">中端v_b值的偏移</param>
        /// <param name="val3">近端w值的偏移</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetError(int rgb,
            double* val0,
            double* val1,
            double* val2,
            double* val3);

        /// <summary>
        /// 设置系统亮度等级
        /// </summary>
        /// <param name="val">传入开关：0关，1开</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetLevelEnable(int val);

        /// <summary>
        /// 读取亮度等级
        /// </summary>
        /// <param name="val">返回的开关：0关，1开</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetLevelEnable(int* val);

        /// <summary>
        /// 设置显示器亮度的调节介数
        /// </summary>
        /// <param name="val">传入的系数,0,1				</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetDeltaK(double val);

        /// <summary>
        /// 读取显示器亮度的调节介数
        /// </summary>
        /// <param name="val">返回的系数,0,1			</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetDeltaK(double* val);

        /// <summary>
        /// 设置最小脉冲宽度
        /// </summary>
        /// <param name="val">传入的脉冲宽度,0,1			</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetMinPulse(int val);

        /// <summary>
        /// 读取显示器最小脉冲宽度
        /// </summary>
        /// <param name="val">返回的脉冲宽度,0,1		</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetMinPulse(int* val);
        
        /// <summary>
        /// 获取OE是高电平还是低电平
        /// </summary>
        /// <param name="val">返回的电平极性,1:高电平,0:低电平</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetOEHiLevel(int* val);
                
        /// <summary>
        /// 设置OE为高电平
        /// </summary>
        /// <param name="val">要设置的值,1:高电平,0:低电平</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetOEHiLevel(int val);

       /// <summary>
       /// 设置OE为低电平
       /// </summary>
       /// <param name="val">要设置的值,1:高电平,0:低电平</param>
       /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetOELoLevel(int val);

        /// <summary>
        /// 获取OE是高电平还是低电平
        /// </summary>
        /// <param name="val">返回的电平极性,1:高电平,0:低电平</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetOELoLevel(int* val);

        /// <summary>
        /// 多元多项式gamma曲线生成
        /// </summary>
        /// <param name="dGammaPara">大Gamma系数(非定标的原始值)</param>
        /// <param name="nStart">Gamma起始值</param>
        /// <param name="nStep">Gamma调节间隔</param>
        /// <param name="nMaxVal">最大值</param>
        /// <param name="nZeroNum">几个0开始</param>
        /// <param name="piGamma">输出Gamma表</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int CreateGammaTable6619(double dGammaPara,
            int nStart,
            int nStep,
            int nMaxVal,
            int nZeroNum,
            int* piGamma);


		#region SIC管理系统（核酸检测芯片有）
        /// <summary>
        /// 设置亮度BF
        /// </summary>
        /// <param name="val">要设置的值（0-0xffff）</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetBrightBF(int val);

        /// <summary>
        /// 获取亮度BF
        /// </summary>
        /// <param name="val">返回的值（0-0xffff）</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetBrightBF(int* val);

        /// <summary>
        ///设置亮度BF值
        /// </summary>
        /// <param name="valR">R通道要设置的值（0-0xffff）</param>
        /// <param name="valG">G通道要设置的值（0-0xffff）</param>
        /// <param name="valB">B通道要设置的值（0-0xffff）</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetBrightBFNew(int valR, int valG, int valB);

        /// <summary>
        /// 获取亮度BF值
        /// </summary>
        /// <param name="valR">R通道返回的值（0-0xffff）</param>
        /// <param name="valG">G通道返回的值（0-0xffff）</param>
        /// <param name="valB">B通道返回的值（0-0xffff）</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetBrightBFNew(int* valR, int* valG, int* valB);
        #endregion
        #region SPI的gamma解析
        /// <summary>
        /// 设置the gamma unites复用
        /// </summary>
        /// <param name="val">传入开关：0关，1开</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetGammaMode6619(int val);

        /// <summary>
        /// 读取the gamma unites复用
        /// </summary>
        /// <param name="val">返回的开关：0关，1开</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetGammaMode6619(int* val);
    
        /// <summary>
        /// 设置the gamma unites 调节单位
        /// </summary>
        /// <param name="val">要设置的值：0:2；1:4</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetGammaStep6619(int val);

        /// <summary>
        /// 读取the gamma unites 调节单位
        /// </summary>
        /// <param name="val">返回的值：0:2；1:4</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetGammaStep6619(int* val);
        #endregion
		#endregion
        #region 其他功能偶尔才有
        /// <summary>
		/// 设置列消隐与否
		/// </summary>
		/// <param name="val">传入开关：0关，1开</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetColBlankingStatus6619(int val);

		/// <summary>
		/// 读取列消影状态
		/// </summary>
		/// <param name="val">返回的开关：0关，1开</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern unsafe static int GetColBlankingStatus6619(int* val);

        /// <summary>
        /// 从驱动芯片寄存器表里读取芯片工作在何种模式
        /// </summary>
        /// <param name="val">返回芯片工作的模式对应的枚举类型的参数，返回参数类型转换后为ChipSICType</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetChipMode(int* val);

        /// <summary>
        /// 读取起始线
        /// </summary>
        /// <param name="val">返回的寄存器值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetFirstLine(int* val);

        /// <summary>
        /// 设置起始线
        /// </summary>
        /// <param name="val">要设置的值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetFirstLine(int val);

        /// <summary>
		/// 设置9929芯片的起始行数
		/// </summary>
		/// <param name="valR">R通道要设置的值</param>
		/// <param name="valG">G通道要设置的值</param>
		/// <param name="valB">B通道要设置的值</param>
		/// <returns></returns>
       [DllImport("configDLL6619.dll")]
		public extern static int SetFirstLine9929(int valR, int valG, int valB);

		/// <summary>
		/// 读取9929芯片的起始行数
		/// </summary>
		/// <param name="valR">R通道返回的值</param>
		/// <param name="valG">G通道返回的值</param>
		/// <param name="valB">B通道返回的值</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern unsafe static int GetFirstLine9929(int* valR,
			int* valG,
			int* valB);

        /// <summary>
        /// 设置测试模式(修复前)
        /// </summary>
        /// <param name="val">要设置的测试模式,有效范围0x00-0xff</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetTestMode6619(int val);
        /// <summary>
        /// 读取测试模式
        /// </summary>
        /// <param name="val">返回的测试模式,有效范围0x00-0xff</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetTestMode6619(int* val);
        /// <summary>
	 	/// 获取芯片寄存器表
	 	/// </summary>
	 	/// <param name="pBuf">获取的表</param>
	 	/// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetRegTable(byte* pBuf);

        /// <summary>
        /// 通过芯片型号获取芯片的参数表
        /// </summary>
        /// <param name="pBuffer">自定义参数表</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetParaTable(byte* pBuffer);
        #endregion
        #region 特殊驱动芯片才有
        /// <summary>
      	/// 根据模组类型和参数获取位数和分频系数
      	/// </summary>
      	/// <param name="nBitNum">位数</param>
      	/// <param name="nSubFrameNum">分频数子场数</param>
      	/// <param name="nFactor">硬件刷新率系数</param>
      	/// <returns></returns>
     	[DllImport("configDLL6619.dll")]
     	public extern unsafe static int GetBitsSubFrameNum(int*nBitNum,int*nSubFrameNum,int*nFactor);
     	/// <summary>
     	/// 设置站上81排针开关
     	/// </summary>
     	/// <param name="val">要设置的值</param>
     	/// <returns></returns>
     	[DllImport("configDLL6619.dll")]
     	public extern static int Set32Port(int val);
     	
     	/// <summary>
     	/// 读取站上81排针开关
     	/// </summary>
     	/// <param name="val">返回的值</param>
     	/// <returns></returns>
     	[DllImport("configDLL6619.dll")]
     	public extern unsafe static int Get32Port(int* val);



        /// <summary>
        /// 设置RGB各自相位值
        /// </summary>
        /// <param name="rPhase">R通道值</param>
        /// <param name="gPhase">G通道值</param>
        /// <param name="bPhase">B通道值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetDataPhase(int rPhase, int gPhase, int bPhase);

        /// <summary>
        /// 读取RGB各自相位值
        /// </summary>
        /// <param name="rPhase">R通道值</param>
        /// <param name="gPhase">G通道值</param>
        /// <param name="bPhase">B通道值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetDataPhase(int* rPhase, int* gPhase, int* bPhase);

        /// <summary>
        /// 设置起始刷新率值
        /// </summary>
        /// <param name="nStartRefreshRate">要设置的值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetStartRefreshRate(int nStartRefreshRate);
        /// <summary>
        /// 读取起始刷新率值
        /// </summary>
        /// <param name="pStartRefreshRate">读取列表(起始刷新为0时，实际最小值为60)</param>
        /// <param name="nDefaultVal">默认值，-1无效</param>
        /// <param name="nNum">列表大小</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetStartRefreshRateList(int* pStartRefreshRate, int* nDefaultVal, int* nNum);

        /// <summary>
        /// 设置灰度位数值
        /// </summary>
        /// <param name="nHighBitsNum">要设置的值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetHighBitsNum(int nHighBitsNum);

        /// <summary>
        /// 读取灰度位数值
        /// </summary>
        /// <param name="pHighBitsNum">读取列表</param>
        /// <param name="nDefaultVal">默认值,-1无效</param>
        /// <param name="nNum">列表大小</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetHighBitsNumList(int* pHighBitsNum, int* nDefaultVal, int* nNum);

        /// <summary>
        /// 设置刷新率中起始值和当前值
        /// </summary>
        /// <param name="nRefreshRate">高16位为起始刷新率值，低16位为当前刷新率值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetRefreshRate6619(int nRefreshRate);      

        /// <summary>
        /// 获取刷新率列表
        /// </summary>
        /// <param name="pRefreshRateList">刷新率列表</param>
        /// <param name="nDefaultVal">默认值,-1无效</param>
        /// <param name="nNum">大小</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetRefreshRateList6619(int* pRefreshRateList, int* nDefaultVal, int* nNum);
        /// <summary>
        /// 获取列表和当前值
        /// </summary>
        /// <param name="nHightBits">高消隐位数</param>
        /// <param name="nCoverBits">低消隐位数</param>
        /// <param name="nRestBits">独立消隐位数</param>
        /// <param name="nLoops">没通道循环次数</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetControlInfor(int* nHightBits, int* nCoverBits, int* nRestBits, int* nLoops);

        /// <summary>
        /// 获取驱动芯片最高扫描频率开关状态
        /// </summary>
        /// <param name="val">0:开,1:关</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetHighFrequenceStatus(int* val);

        /// <summary>
        /// 设置驱动芯片最高扫描频率开关
        /// </summary>
        /// <param name="val">0:开,1:关</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int SetHighFrequenceStatus(int val);


        /// <summary>
        /// 获取RGB各自灰阶补偿上升时间
        /// </summary>
        /// <param name="valR">R通道达到的值</param>
        /// <param name="valG">G通道达到的值</param>
        /// <param name="valB">B通道达到的值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetMCup(int* valR, int* valG, int* valB);

        /// <summary>
        /// 设置RGB各自灰阶补偿上升时间
        /// </summary>
        /// <param name="valR">R通道要设置的的值</param>
        /// <param name="valG">G通道要设置的的值</param>
        /// <param name="valB">B通道要设置的的值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int SetMCup(int valR, int valG, int valB);


        /// <summary>
        /// 获取RGB各自的迟滞为3倍增益开关
        /// </summary>
        /// <param name="valR">R通道返回的值,0:关,1:开</param>
        /// <param name="valG">G通道返回的值,0:关,1:开</param>
        /// <param name="valB">B通道返回的值,0:关,1:开</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetBlSel(int* valR, int* valG, int* valB);

        /// <summary>
        /// 设置RGB各自的迟滞为3倍增益开关
        /// </summary>
        /// <param name="valR">R通道要设置的值,0:关,1:开</param>
        /// <param name="valG">G通道要设置的值,0:关,1:开</param>
        /// <param name="valB">B通道要设置的值,0:关,1:开</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int SetBlSel(int valR, int valG, int valB);

        /// <summary>
        /// 获取灯管上拉电阻开关
        /// </summary>
        /// <param name="valR">R通道返回的值,0:关,1:开</param>
        /// <param name="valG">G通道返回的值,0:关,1:开</param>
        /// <param name="valB">B通道返回的值,0:关,1:开</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetSelVds(int* valR, int* valG, int* valB);

        /// <summary>
        /// 设置灯管上拉电阻开关
        /// </summary>
        /// <param name="valR">R通道要设置的的值,0:关,1:开</param>
        /// <param name="valG">G通道要设置的的值,0:关,1:开</param>
        /// <param name="valB">B通道要设置的的值,0:关,1:开</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int SetSelVds(int valR, int valG, int valB);


        /// <summary>
        /// 获取RGB各自的Sel设置回读通仓
        /// </summary>
        /// <param name="valR">R通道返回的值,0:关,1:开</param>
        /// <param name="valG">G通道返回的值,0:关,1:开</param>
        /// <param name="valB">B通道返回的值,0:关,1:开</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetIges(int* valR, int* valG, int* valB);

        /// <summary>
        /// 设置RGB各自的Sel设置回读通仓
        /// </summary>
        /// <param name="valR">R通道要设置的值,0:关,1:开</param>
        /// <param name="valG">G通道要设置的值,0:关,1:开</param>
        /// <param name="valB">B通道要设置的值,0:关,1:开</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int SetIges(int valR, int valG, int valB);

        /// <summary>
        /// 获取RGB各自的Pad回读使能开关
        /// </summary>
        /// <param name="valR">R通道返回的值,0:关,1:开</param>
        /// <param name="valG">G通道返回的值,0:关,1:开</param>
        /// <param name="valB">B通道返回的值,0:关,1:开</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetMPad(int* valR, int* valG, int* valB);

        /// <summary>
        /// 设置RGB各自的Pad回读使能
        /// </summary>
        /// <param name="valR">R通道要设置的的值,0:关,1:开</param>
        /// <param name="valG">G通道要设置的的值,0:关,1:开</param>
        /// <param name="valB">B通道要设置的的值,0:关,1:开</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int SetMPad(int valR, int valG, int valB);

        /// <summary>
        /// 获取灯管抗静电设置开关
        /// </summary>
        /// <param name="valR">R通道返回的值,0:关,1:开</param>
        /// <param name="valG">G通道返回的值,0:关,1:开</param>
        /// <param name="valB">B通道返回的值,0:关,1:开</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetShut(int* valR, int* valG, int* valB);

        /// <summary>
        /// 设置灯管抗静电设置开关
        /// </summary>
        /// <param name="valR">R通道要设置的的值,0:关,1:开</param>
        /// <param name="valG">G通道要设置的的值,0:关,1:开</param>
        /// <param name="valB">B通道要设置的的值,0:关,1:开</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int SetShut(int valR, int valG, int valB);

        /// <summary>
        /// 设置67306芯片三通用串行接口
        /// </summary>
        /// <param name="nLineNum">芯片上串行接口数量</param>
        /// <param name="val">要设置的值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int WriteLine(int nLineNum, int val);

        /// <summary>
        /// 读取67306芯片三通用串行接口
        /// </summary>
        /// <param name="nLineNum">芯片上串行接口数量</param>
        /// <param name="val">返回的值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int ReadLine(int nLineNum, int* val);

        /// <summary>
        /// 支持固定值数据显示并计算修正系数R0SCALE的值
        /// </summary>
        /// <param name="val">数据控制</param>
        /// <param name="dR0Scale">输出修正值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetFixValue(int val,double dR0Scale);
        /// <summary>
        /// 读取67306支持固定值数据显示数据控制
        /// </summary>
        /// <param name="val">返回的寄存器值</param>
        /// <param name="dR0Scale">返回的修正值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetFixValue(int* val,double* dR0Scale);

        /// <summary>
        /// 设置ET9501控制卡ID 
        /// </summary>
        /// <param name="val">要设置的ID</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetControlCardID(int val);

        /// <summary>
        /// 读取ET9501控制卡ID 
        /// </summary>
        /// <param name="val">返回的ID</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetControlCardID(int* val);

        /// <summary>
        /// 设置9929芯片顺显模式
        /// </summary>
        /// <param name="rgbSeq">要设置的顺显模式</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetRGBSeq9929(RGBSEQ rgbSeq);

        /// <summary>
        /// 读取9929芯片顺显模式
        /// </summary>
        /// <param name="rgbSeq">读取的顺显模式</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetRGBSeq9929(RGBSEQ* rgbSeq);

        /// <summary>
        /// 获取9929预设参数(浮点数)列表
        /// </summary>
        /// <param name="pBuffer">以逗号分隔</param>
        /// <param name="nBufferLen">缓存长度</param>
        /// <param name="val">预设个数</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetPreSetList9929(char* pBuffer, int nBufferLen, int* val);

        /// <summary>
        /// 获取9929当前预设参数
        /// </summary>
        /// <param name="val">当前预设参数索引值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetPreSet9929(int* val);

        /// <summary>
        /// 设置9929当前预设参数
        /// </summary>
        /// <param name="pSel">设置的预设参数(浮点数)</param>
        /// <param name="nIndex">预设参数索引</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int SetPreSet9929(char* pSel, int nIndex);

        /// <summary>
        /// 获取9929芯片默认相位值
        /// </summary>
        /// <param name="val">返回的寄存器值,数据为0－4</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetDefaultPhase9929(int*val);

        /// <summary>
        /// 设置行内消影模式
        /// </summary>
        /// <param name="valR">置为0 -- 行内消影，置为1 -- 行内消影(解决单通道消影偏暗问题)</param>
        /// <param name="valG">置为0 -- 行内消影，置为1 -- 行内消影(解决单通道消影偏暗问题)</param>
        /// <param name="valB">置为0 -- 行内消影，置为1 -- 行内消影(解决单通道消影偏暗问题)</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetRowBankingMode(int valR, int valG, int valB);

        /// <summary>
        /// 读取行内消影模式
        /// </summary>
        /// <param name="valR">0 -- 行内消影，1 -- 行内消影(解决单通道消影偏暗问题)</param>
        /// <param name="valG">0 -- 行内消影，1 -- 行内消影(解决单通道消影偏暗问题)</param>
        /// <param name="valB">0 -- 行内消影，1 -- 行内消影(解决单通道消影偏暗问题)</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetRowBankingMode(int* valR, int* valG, int* valB);

        /// <summary>
        /// 设置行驱动芯片RGB三通道消影电压
        /// </summary>
        /// <param name="valR">0 -- 消影电压5V，1 -- 消影电压8V</param>
        /// <param name="valG">0 -- 消影电压5V，1 -- 消影电压8V</param>
        /// <param name="valB">0 -- 消影电压5V，1 -- 消影电压8V</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetRowBankVoltage(int valR, int valG, int valB);

        /// <summary>
        /// 读取行驱动芯片RGB三通道消影电压
        /// </summary>
        /// <param name="valR">0 -- 消影电压5V，1 -- 消影电压8V</param>
        /// <param name="valG">0 -- 消影电压5V，1 -- 消影电压8V</param>
        /// <param name="valB">0 -- 消影电压5V，1 -- 消影电压8V</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetRowBankVoltage(int* valR, int* valG, int* valB);

        /// <summary>
        /// 设置行驱动芯片RGB三通道的上拉电压
        /// </summary>
        /// <param name="valR">0 -- 上拉电压5V，1 -- 上拉电压8V</param>
        /// <param name="valG">0 -- 上拉电压5V，1 -- 上拉电压8V</param>
        /// <param name="valB">0 -- 上拉电压5V，1 -- 上拉电压8V</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int SetRowPullVoltage(int valR, int valG, int valB);

        /// <summary>
        /// 读取行驱动芯片RGB三通道的上拉电压
        /// </summary>
        /// <param name="valR">0 -- 上拉电压5V，1 -- 上拉电压8V</param>
        /// <param name="valG">0 -- 上拉电压5V，1 -- 上拉电压8V</param>
        /// <param name="valB">0 -- 上拉电压5V，1 -- 上拉电压8V</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetRowPullVoltage(int* valR, int* valG, int* valB);

        /// <summary>
        /// 设置行驱动芯片RGB三通道的排阻断路时的上拉电压
        /// </summary>
        /// <param name="valR">0 -- 上拉电压5V，1 -- 上拉电压8V</param>
        /// <param name="valG">0 -- 上拉电压5V，1 -- 上拉电压8V</param>
        /// <param name="valB">0 -- 上拉电压5V，1 -- 上拉电压8V</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int SetRowPullVoltageCut(int valR, int valG, int valB);

        /// <summary>
        /// 读取行驱动芯片RGB三通道的排阻断路时的上拉电压
        /// </summary>
        /// <param name="valR">0 -- 上拉电压5V，1 -- 上拉电压8V</param>
        /// <param name="valG">0 -- 上拉电压5V，1 -- 上拉电压8V</param>
        /// <param name="valB">0 -- 上拉电压5V，1 -- 上拉电压8V</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetRowPullVoltageCut(int* valR, int* valG, int* valB);

        /// <summary>
        /// 设置9961起始色序
        /// </summary>
        /// <param name="val0">单色，实际的值为0</param>
        /// <param name="val1">顺显，实际的值为1</param>
        /// <param name="val2">插显，实际的值为2</param>
        /// <param name="val3">R=b,G=g,B=r，实际的值为3</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetStartColor(int val0, int val1, int val2, int val3);

        /// <summary>
        /// 获取9961起始色序
        /// </summary>
        /// <param name="val0">单色，实际的值为0</param>
        /// <param name="val1">顺显，实际的值为1</param>
        /// <param name="val2">插显，实际的值为2</param>
        /// <param name="val3">R=b,G=g,B=r，实际的值为3</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetStartColor(int* val0,int* val1,int* val2,int* val3);

        /// <summary>
        /// 设置9961起始扫描方式
        /// </summary>
        /// <param name="val0">8 扫 1 - 1扫， 0 - 2扫， 1 - 4扫 1 - 8扫</param>
        /// <param name="val1">16扫</param>
        /// <param name="val2">32扫</param>
        /// <param name="val3">扫描个数大于32</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetStartScan(int val0, int val1, int val2, int val3);

        /// <summary>
        /// 获取9961起始扫描方式
        /// </summary>
        /// <param name="val0">8 扫 1 - 1扫， 0 - 2扫， 1 - 4扫 1 - 8扫</param>
        /// <param name="val1">16扫</param>
        /// <param name="val2">32扫</param>
        /// <param name="val3">扫描个数大于32</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetStartScan(int* val0, int* val1, int* val2, int* val3);

        /// <summary>
        /// 设置9739模式
        /// </summary>
        /// <param name="val">要设置的值 0 - 16to9， 1 - 16to8， 2 - 16to7， 3 - 8to7， 4 - 16to16</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int Set9739Mode(int val);

        /// <summary>
        /// 获取9739模式
        /// </summary>
        /// <param name="val">返回的值 0 - 16to9， 1 - 16to8， 2 - 16to7， 3 - 8to7， 4 - 16to16</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int Get9739Mode(int* val);

        /// <summary>
        /// 回灌点阵数据
        /// </summary>
        /// <param name="strFilePath">回灌文件路径</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int SetTestData(char* strFilePath);

        /// <summary>
        /// 某驱动芯片的移位时钟移位长度
        /// </summary>
        /// <param name="val">返回的寄存器值 57608S:移位是第1拍到第8拍，201618S：移位是第1拍到第18拍</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetMaxShiftLen(int* val);

        /// <summary>
        /// 设置行模式
        /// </summary>
        /// <param name="val">要设置的行模式	0 行-1，1-行最短，2-数据脉冲最短</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetRowMode(int val);

        /// <summary>
        ///	获取行模式
        /// </summary>
        /// <param name="val">返回的值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetRowMode(int* val);

        /// <summary>
        /// 设置占空比
        /// </summary>
        /// <param name="nSel">选择想要设置的占空比(1/8,1/9,...,1/16)</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetDutyRation(int nSel);

        /// <summary>
        /// 获取占空比
        /// </summary>
        /// <param name="valList">输出列表</param>
        /// <param name="nDefault">默认值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetDutyRation(double* valList, int* nDefault);

        /// <summary>
        /// 设置R001返显模式
        /// </summary>
        /// <param name="val">0 -- 常规，1 -- 特殊</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetBackMode(int val);

        /// <summary>
        /// 获取R001返显模式
        /// </summary>
        /// <param name="val">0 -- 常规，1 -- 特殊</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetBackMode(int* val);

        /// <summary>
        /// 设置总行数
        /// </summary>
        /// <param name="val">要设置的总行数</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetTotalLine(int val);

        /// <summary>
        /// 获取芯片的总行数
        /// </summary>
        /// <param name="val">返回的行数</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetTotalLine(int* val);

        /// <summary>
        /// 设置行相位
        /// </summary>
        /// <param name="val">0 -- 0相位，1 -- 180相位</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetRowPhase(int val);
        /// <summary>
        /// 获取行相位
        /// </summary>
        /// <param name="val">返回的寄存器值,数据为0－1</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern unsafe static int GetRowPhase(int* val);

        /// <summary>
        /// 设置行驱动占空比
        /// </summary>
        /// <param name="nSel">传入值(0 -- 占空比1，1 -- 占空比2，2 -- 占空比3)</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetRowDutyRation(int nSel);

        /// <summary>
        /// 获取行驱动占空比
        /// </summary>
        /// <param name="valList">占空比列表</param>
        /// <param name="nDefault">默认值,-1无效</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetRowDutyRation(double* valList, int* nDefault);

        /// <summary>
        /// 设置OE延时
        /// </summary>
        /// <param name="val">芯片OE的延时</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetRowOEDelay(int val);

        /// <summary>
        /// 获取OE延时
        /// </summary>
        /// <param name="val">返回的芯片OE的延时</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetRowOEDelay(int* val);

        /// <summary>
        /// 获取9001默认灰度参数
        /// </summary>
        /// <param name="nStart">GAMMA的起始值</param>
        /// <param name="nStep">GAMMA的步进值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetDefaultGammaPara(int* nStart, int* nStep);

        /// <summary>
        /// 设置60移位线驱动芯片M001的相位
		/// </summary>
		/// <param name="nVal">要设置的值</param>
		/// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetRowJiangPing(int nVal);
        /// <summary>
        /// 获取60移位线驱动芯片M001的相位
		/// </summary>
		/// <param name="nVal">返回的值</param>
		/// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetRowJiangPing(int* nVal);

        /// <summary>
        /// 设置隔N 点1 选1回读或某类芯片的相关模式
        /// </summary>
        /// <param name="val">要设置的值 寄存器的值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetJianMode(int val);

        /// <summary>
        /// 读取隔N 点1 选1回读或某类芯片的相关模式
        /// </summary>
        /// <param name="val">返回的值 寄存器的值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetJianMode(int* val);

        /// <summary>
        /// 获取9929RGB通道有助R、G或B的默认公共小gamma
        /// </summary>
        /// <param name="val">默认值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetDefaultDeltaK9929(double* val);

        /// <summary>
        /// nova接口的相位设置
        /// </summary>
        /// <param name="nPortNum">端口号</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetNovaPortPhase(int nPortNum);
      
        /// <summary>
        /// 设置9961每行IC的个数
        /// </summary>
        /// <param name="val">设置行数</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetICNum9961(int val);

        /// <summary>
        /// 获取9961每行IC的个数
        /// </summary>
        /// <param name="val">获取的行数</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetICNum9961(int* val);

        /// <summary>
        /// 设置9961IC的个数
        /// </summary>
        /// <param name="val">设置行数</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetUnitNum9961(int val);

        /// <summary>
        /// 获取9961IC的个数
        /// </summary>
        /// <param name="val">获取的行数</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetUnitNum9961(int* val);

		/// <summary>
		/// 设置连接器顺序
		/// </summary>
		/// <param name="pBuffer">要设置的连接器顺序</param>
		/// <param name="num">长度</param>
		/// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int SetPadInfor9961(int* pBuffer, int num);

        /// <summary>
        /// 获取连接器顺序
        /// </summary>
        /// <param name="pBuffer">获取的连接器顺序</param>
        /// <param name="num">长度</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetPadInfor9961(int* pBuffer, int num);

        /// <summary>
        /// 获取9929D RGB默认相位
        /// </summary>
        /// <param name="val">默认值</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetDefaultRowPhase9929(int* val);

        /// <summary>
        /// 设置低功耗灯板的输出电压
        /// </summary>
        /// <param name="val">要设置的电压,有效范围0x00-0xff</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int Set9930Mode(int val);
        /// <summary>
        /// 读取低功耗灯板的输出电压
        /// </summary>
        /// <param name="val">返回的电压,有效范围0x00-0xff</param>
        /// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int Get9930Mode(int* val);

        /// <summary>
		/// 设置低功耗灯板的通道间的电压差
		/// </summary>
		/// <param name="val">要设置的电压差,有效范围0x00-0xff</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetLowPower(int val);

		/// <summary>
		/// 读取低功耗灯板的通道间的电压差
		/// </summary>
		/// <param name="val">返回的电压差,有效范围0x00-0xff</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern unsafe static int GetLowPower(int* val);

        /// <summary>
		/// 设置9930芯片的RGB三通道电压差
		/// </summary>
		/// <param name="val0">R通道要设置的电压差,有效范围0x00-0x1f(0-31)</param>
		/// <param name="val1">G通道要设置的电压差,有效范围0x00-0x1f(0-31)</param>
		/// <param name="val2">B通道要设置的电压差,有效范围0x00-0x1f(0-31)</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int Set9930SetValue(int val0,int val1,int val2);

		/// <summary>
		/// 读取9930芯片的RGB三通道电压差
		/// </summary>
		/// <param name="val0">返回的R通道电压差,有效范围0x00-0x1f(0-31)</param>
		/// <param name="val1">返回的G通道电压差,有效范围0x00-0x1f(0-31)</param>
		/// <param name="val2">返回的B通道电压差,有效范围0x00-0x1f(0-31)</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int Get9930SetValue(int* val0,int* val1,int* val2);

        /// <summary>
		/// 设置9929开始检测的上拉电压
		/// </summary>
		/// <param name="val">0-5v,1-8v</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetErrorBegin9929(int val);

		/// <summary>
		/// 读取9929开始检测的上拉电压
		/// </summary>
		/// <param name="val">0-5v,1-8v</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetErrorBegin9929(int* val);

        /// <summary>
		/// 设置PCB版本(DLL中根据该值在行驱动检测等特定功能流程中作兼容处理)
		/// </summary>
		/// <param name="nVersion">0-1.0 版本；1-1.1 版本；</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetPCBVersion(int nVersion);

		/// <summary>
		/// 获取PCB版本(DLL中根据该值在行驱动检测等特定功能流程中作兼容处理)
		/// </summary>
		/// <param name="nVersion">0-1.0 版本；1-1.1 版本；</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetPCBVersion(int* nVersion);
        #endregion
        #region 生产测试
        /// <summary>
      	/// 读取用Flash加载SIC参数的当前索引和总索引数
      	/// </summary>
      	/// <param name="nCurrentSelIndex">当前使用的Flash索引</param>
      	/// <param name="TotalSel">最大总的Flash索引</param>
      	/// <returns></returns>
     	[DllImport("configDLL6619.dll")]
     	public unsafe extern static int GetFlashIndex(int* nCurrentSelIndex, int* TotalSel);
     	
     	/// <summary>
     	/// 设置用Flash加载SIC参数的索引
     	/// </summary>
     	/// <param name="nSelIndex">Flash索引</param>
     	/// <returns></returns>
     	[DllImport("configDLL6619.dll")]
     	public extern static int SetFlashIndex(int nSelIndex);
     	

     	/// <summary>
     	/// 读取灯珠漏电索引
     	/// </summary>
     	/// <param name="nCurrentSelIndex">当前选择的索引</param>
     	/// <param name="TotalSel">灯珠漏电总的索引</param>
     	/// <returns></returns>
     	[DllImport("configDLL6619.dll")]
     	public unsafe extern static int GetLeakageIndex(int*nCurrentSelIndex,int*TotalSel);
     	/// <summary>
     	/// 设置灯珠漏电索引
     	/// </summary>
     	/// <param name="nSelIndex">要设置的索引</param>
     	/// <returns></returns>
     	[DllImport("configDLL6619.dll")]
     	public extern static int SetLeakageIndex(int nSelIndex);









        /// <summary>
        /// 设置灰度索引
        /// </summary>
        /// <param name="nSelIndex">要设置的灰度索引</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public extern static int SetGrayIndex(int nSelIndex);

        /// <summary>
        /// 读取灰度索引
        /// </summary>
        /// <param name="nCurrentSelIndex">当前选择的索引</param>
        /// <param name="TotalSel">灰度总的索引</param>
        /// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int GetGrayIndex(int* nCurrentSelIndex, int* TotalSel);
        /// <summary>
		/// 设置驱动芯片返显模式的其它设置(例如在支持开短路功能的芯片上,可配置是否检测开路 )
		/// </summary>
		/// <param name="valR">R通道要设置的的值,0:关,1:开</param>
		/// <param name="valG">G通道要设置的的值,0:关,1:开</param>
		/// <param name="valB">B通道要设置的的值,0:关,1:开</param>
		/// <returns></returns>
        [DllImport("configDLL6619.dll")]
        public unsafe extern static int SetOpenDetection(int valR, int valG, int valB);

		/// <summary>
		/// 读取驱动芯片返显模式的其它设置(例如在支持开短路功能的芯片上,可配置是否检测开路 )
		/// </summary>
		/// <param name="valR">R通道返回的的值,0:关,1:开</param>
		/// <param name="valG">G通道返回的的值,0:关,1:开</param>
		/// <param name="valB">B通道返回的的值,0:关,1:开</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetOpenDetection(int* valR, int* valG, int* valB);
        
        /// <summary>
		/// 设置临时文件路径（文件路径（包含文件名）长度要小于260，此文件系统自动生成）
		/// </summary>
		/// <param name="strFilePath">文件路径（包含文件名）最大长度为260</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int SetTempFilePath(byte *strFilePath);
        /// <summary>
      	/// 10071芯片的新灰度支持
      	/// </summary>
      	/// <param name="val">val为0时，使用老的灰度方法； val为1时，使用新的灰度方法，其中最大值为1，如果设置的值大于1，按照增量控制</param>
      	/// <returns></returns>
      	[DllImport("configDLL6619.dll")]
      	public extern static int Set3DPara(int val);

		/// <summary>
		///	10071芯片的新灰度支持状态
		/// </summary>
		/// <param name="val">当前的值</param>
		/// <param name="maxVal">能设置的最大值</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int Get3DPara(int*val, int* maxVal);

		/// <summary>
		/// 读取芯片预充电正向电流
		/// </summary>
		/// <param name="valR">返回R 通道的值</param>
		/// <param name="valG">返回G 通道的值</param>
		/// <param name="valB">返回B 通道的值</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetPreCurrent(int* valR, int* valG, int* valB);

		/// <summary>
		/// 设置芯片预充电正向电流
		/// </summary>
		/// <param name="valR">设置R 通道的值</param>
		/// <param name="valG">设置G 通道的值</param>
		/// <param name="valB">设置B 通道的值</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetPreCurrent(int valR, int valG, int valB);

		/// <summary>
		///	芯片低灰起始行
		/// </summary>
		/// <param name="valR">R通道要显示的值</param>
		/// <param name="valG">G通道要显示的值</param>
		/// <param name="valB">B通道要显示的值</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetLowFirstLine(int* valR, int* valG, int* valB);

		/// <summary>
		/// 设置芯片低灰起始行
		/// </summary>
		/// <param name="valR">R通道要设置的值</param>
		/// <param name="valG">G通道要设置的值</param>
		/// <param name="valB">B通道要设置的值</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetLowFirstLine(int valR, int valG, int valB);

		/// <summary>
		///	9936芯片的亮度补偿消影时间
		/// 注意：配置芯片参数时，请使用新接口Set9936BSVBL以及Get9936BSVBL，
		/// 使用旧接口会导致BSVBL数组处于未定义（默认为0）。
		/// 旧接口中的SetError函数中的BSVBL[0]：使用Set9936BSVBL中的参数nVoff代替，默认值为0
		/// 旧接口中的SetError函数中的BSVBL[1]：使用Set9936BSVBL中的参数nVoffG代替，默认值为0
		/// 旧接口中的SetError函数中的BSVBL[2]：使用Set9936BSVBL中的参数nVoffB代替，默认值为0
		/// </summary>
		/// <param name="nEn">0，不使用；1，使用</param>
		/// <param name="valR">R通道要显示的值</param>
		/// <param name="valG">G通道要显示的值</param>
		/// <param name="valB">B通道要显示的值</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int Get9936BSVBL(int* nEn, int* valR, int* valG, int* valB);

		/// <summary>
		/// 设置1x3x48-16位芯片的亮度补偿消影时间
		/// 注意：配置芯片参数时，请使用新接口Set9936BSVBL以及Get9936BSVBL，
		/// 使用旧接口会导致BSVBL数组处于未定义（默认为0）。
		/// 旧接口中的SetError函数中的BSVBL[0]：使用Set9936BSVBL中的参数nVoff代替，默认值为0
		/// 旧接口中的SetError函数中的BSVBL[1]：使用Set9936BSVBL中的参数nVoffG代替，默认值为0
		/// 旧接口中的SetError函数中的BSVBL[2]：使用Set9936BSVBL中的参数nVoffB代替，默认值为0
		/// </summary>
		/// <param name="nEn">0，不使用；1，使用</param>
		/// <param name="valR">R通道要设置的值</param>
		/// <param name="valG">G通道要设置的值</param>
		/// <param name="valB">B通道要设置的值</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int Set9936BSVBL(int nEn, int valR, int valG, int valB);

		/// <summary>
		/// 读取行驱动芯片模式OE的复用设置
		/// </summary>
		/// <param name="nEn">控制开关 0，OE作为OE信号；1，OE作为OE拉高延时信号</param>
		/// <param name="val">OE拉高延时值</param>
		/// <param name="nReserved">备用</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetRowOEPara(int* nEn, int*val, int* nReserved);

		/// <summary>
		/// 设置行驱动芯片模式OE的复用设置
		/// </summary>
		/// <param name="nEn">控制开关 0，OE作为OE信号；1，OE作为OE拉高延时信号</param>
		/// <param name="val">OE拉高延时值 0-2047</param>
		/// <param name="nReserved">备用</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetRowOEPara(int nEn, int val, int nReserved);

        /// <summary>
		/// 配置588IP版本
		/// </summary>
		/// <param name="val">0:IP新版本,1:IP老版本</param>
		/// <param name="isOld">指示当前硬件是否是老版本，0:硬件新版本,1:硬件老版本</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int SetIPVersion(int val,int*isOld); 

		/// <summary>
		/// 读取588IP版本
		/// </summary>
		/// <param name="val">0:IP新版本,1:IP老版本,2:不支持</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetIPVersion(int* val); 
		
		/// <summary>
		/// 设置是否自定义Gamma曲线
		/// </summary>
		/// <param name="val">0:使用传统gamma,;1:使用自定义gamma</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetCustomGammaFlag(int val);

		/// <summary>
		/// 获取是否是自定义Gamma曲线
		/// </summary>
		/// <param name="val">0:使用传统gamma,;1:使用自定义gamma</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetCustomGammaFlag(int* val);

		///<summary>
		/// 是否翻转行.
		///</summary>
		///<param name="isReverse">output,是否翻面行。isReverse[0]=1，则偶数行翻转（0，2，4，...）;isReverse[1]=1，则奇数行翻转（1，3，5，...）;</param>
		///<returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetRowReverseFlag(int* isReverse);

		///<summary>
		/// 设置gamma梯度.
		///gamma梯度值修正后须介于0和16384之间。若设置了改变gamma梯度，则传统sic常规亮度的gamma渐变效果将受影响
		///</summary>
		///<param name="val">input</param>
		///<returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetGammaPara(double val);

		/// <summary>
		/// 获取gamma梯度.
		/// </summary>
		/// <param name="val">output</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetGammaPara(double* val);

		/// <summary>
		/// 设置新16to16模式
		/// </summary>
		/// <param name="nSwitch">0:8-8灰级,1:16-16灰级</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetNew16to16(int nSwitch);

		/// <summary>
		/// 读取新16to16模式
		/// </summary>
		/// <param name="nSwitch">0:8-8灰级,1:16-16灰级</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetNew16to16(int* nSwitch);

		/// <summary>
		/// 设置电阻至对应寄存器
		/// </summary>
		/// <param name="valR">要设置芯片的返回电阻值</param>
		/// <param name="ValG">要设置芯片的返回电阻值</param>
		/// <param name="ValB">要设置芯片的返回电阻值</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetResistance(int valR, int ValG, int ValB);

		/// <summary>
		/// 读取芯片中实际的电阻
		/// </summary>
		/// <param name="valR">返回芯片的R通道返回电阻</param>
		/// <param name="ValG">返回芯片的G通道返回电阻</param>
		/// <param name="ValB">返回芯片的B通道返回电阻</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetResistance(int* valR, int* ValG, int* ValB);

		/// <summary>
		/// 设置驱动芯片的大小电流模式切换
		/// </summary>
		/// <param name="val">0:大电流,1:小电流</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetGearCurrent(int val);

		/// <summary>
		/// 读取驱动芯片的大小电流模式切换状态
		/// </summary>
		/// <param name="val">0:大电流,1:小电流</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetGearCurrent(int* val);
        /// <summary>
		/// 设置EFUSE
		/// </summary>
		/// <param name="nEn">nEn = 1烧写</param>
		/// <param name="nVal">烧写值</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetEFUSE(int nEn, int nVal);
        /// <summary>
		/// 读取EFUSE
		/// </summary>
		/// <param name="nEn">nEn = 1 烧写中</param>
		/// <param name="nVal">返回值</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetEFUSE(int* nEn, int* nVal);
        /// <summary>
		/// 软件低进模式，每32位一组显示0，偶数组
		/// </summary>
		/// <param name="nEn">nEn = 1 开启低功耗、nEn = 0</param>
		/// <param name="n32bitArray">32位BBB数组</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetPortLowPower(int nEn, int[] n32bitArray);
        /// <summary>
		/// 软件低进模式状态回读
		/// </summary>
		/// <param name="nEn">nEn = 1 开启低功耗、nEn = 0</param>
		/// <param name="n32bitArray">32位BBB数组</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetPortLowPower(int* nEn, int[] n32bitArray);
		/// <summary>
		/// 其他设置
		/// </summary>
		/// <param name="pName"></param>
		/// <param name="val"></param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int SetRegByName(char*pName, int val);
        /// <summary>
		/// 读取
		/// </summary>
		/// <param name="pName"></param>
		/// <param name="val"></param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetRegByName(char*pName, int* val);
        /// <summary>
		/// 读取库版本号
		/// </summary>
		/// <param name="Major"></param>
		/// <param name="Mid"></param>
		/// <param name="Minor"></param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetLibVerion(int *Major, int* Mid, int* Minor);
        /// <summary>
		/// 设置行架构参数
		/// </summary>
		/// <param name="nBankingMode">消影参数开关:0-关闭,1-开启</param>
		/// <param name="nBankingVotage">消影参数设置:PCB1.1可选择 5 或 8 v; PCB1.0为 5v</param>
		/// <param name="nOPT">OPT选择:0-8路，1-16路</param>
		/// <param name="nReserved">保留</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetLineDecoderPara(int nBankingMode, int nBankingVotage, int nOPT, int nReserved);

		/// <summary>
		/// 读取行架构参数
		/// </summary>
		/// <param name="nBankingMode">消影参数开关:0-关闭,1-开启</param>
		/// <param name="nBankingVotage">消影参数设置:PCB1.1可选择 5 或 8 v; PCB1.0为 5v</param>
		/// <param name="nOPT">OPT选择:0-8路，1-16路</param>
		/// <param name="nReserved">保留</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetLineDecoderPara(int* nBankingMode, int* nBankingVotage, int* nOPT, int* nReserved);
        /// <summary>
		/// 回灌新开短路
		/// </summary>
		/// <param name="nDetect">开关:0-打开开短路，1-关闭开短路</param>
		/// <param name="nModuleSwitch">开关:0-有灯板，1-无灯板</param>
		/// <param name="nLevelR">模组R通道开短路上限</param>
		/// <param name="nLevelG">模组G通道开短路上限</param>
		/// <param name="nLevelB">模组B通道开短路上限</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetOpenDetectionNew(int nDetect, int nModuleSwitch, int nLevelR, int nLevelG, int nLevelB);
        /// <summary>
		/// 回灌新开短路
		/// </summary>
		/// <param name="nDetect">开关:0-打开开短路，1-关闭开短路</param>
		/// <param name="nModuleSwitch">开关:0-有灯板，1-无灯板</param>
		/// <param name="nLevelR">模组R通道开短路上限</param>
		/// <param name="nLevelG">模组G通道开短路上限</param>
		/// <param name="nLevelB">模组B通道开短路上限</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetOpenDetectionNew(int* nDetect, int* nModuleSwitch, int* nLevelR, int* nLevelG, int* nLevelB);
        /// <summary>
		///16to16版本设置
		/// </summary>
		/// <param name="nVerison">nSwitch = 0，表示16to16使用旧模式,nSwitch = 1，表示16to16使用新模式</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int Set16to16Version(int nVerison);
        
		/// <summary>
		/// 16to16版本读
		/// </summary>
		/// <param name="nVerison">nSwitch = 0，表示16to16使用旧模式,nSwitch = 1，表示16to16使用新模式</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int Get16to16Version(int* nVerison);
        /// <summary>
		/// 获取16to16版本信息,可修改值
		/// </summary>
		/// <param name="pList"></param>
		/// <param name="nNum"></param>
		/// <returns></returns>

		[DllImport("configDLL6619.dll")]
		public unsafe extern static int Get16to16VersionList(double* pList, int* nNum);
        /// <summary>
		/// gamma最高位数设置
		/// </summary>
		/// <param name="val">gamma最高位数，取值 8,9,10,11,12,13,14,16</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetGammaBits(int val);
		/// <summary>
		/// 获取gamma最高位数
		/// </summary>
		/// <param name="val">11，12，13,14,16</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetGammaBits(int* val);
		/// <summary>
		/// 获取16to16Gamma表值
		/// </summary>
		/// <param name="gammaStep">gamma梯度值</param>
		/// <param name="gammaBits">实际可用gamma表位数</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetGammaSeries(int gammaStep, int *gammaBits);

		/// <summary>
		/// 回读驱动芯片三色电流（单位：MA)
		/// </summary>
		/// <param name="valR">返回的R通道的实际值</param>
		/// <param name="valG">返回的G通道的实际值</param>
		/// <param name="valB">返回的B通道的实际值</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetCurrentMA(double* valR, double* valG, double* valB);
		/// <summary>
		/// 获取芯片灰度级可调范围（供LED_ConfigAccess调用）
		/// </summary>
		/// <param name="pMin"></param>
		/// <param name="pMax"></param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetRange(int* pMin, int* pMax);

		/// <summary>
		/// 最高位对齐控制
		/// </summary>
		/// <param name="val">0:不启用;1:启用</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int Set65535Align(int val);

		/// <summary>
		/// 回读最高位对齐控制
		/// </summary>
		/// <param name="val">0:不启用;1:启用</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int Get65535Align(int* val);
		/// <summary>
		/// 设置列消隐与否RGB独立
		/// </summary>
		/// <param name="ValR">0:关,1:开</param>
		/// <param name="ValG">0:关,1:开</param>
		/// <param name="ValB">0:关,1:开</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetColBlankingStatusNew(int ValR, int ValG, int ValB);

		/// <summary>
		/// 读取列消影状态RGB独立
		/// </summary>
		/// <param name="ValR">0:关,1:开</param>
		/// <param name="ValG">0:关,1:开</param>
		/// <param name="ValB">0:关,1:开</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetColBlankingStatusNew(int* ValR, int* ValG, int* ValB);

        /// <summary>
		/// 设置屏闪展示缓存数量和索引
		/// </summary>
		/// <param name="nEn">缓存数量,索引值</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetShowFlicker(int nEn);
		/// <summary>
		///  获取屏闪展示缓存数量和索引
		/// </summary>
		/// <param name="nEn">缓存数量,索引值</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetShowFlicker(int* nEn);
		/// <summary>
		/// 设置9931BF亮度加成方式
		/// </summary>
		/// <param name="nMode">0:偶数通道的数据，偶数通道的BF亮度值调节，1:奇数通道数据</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int Set9931AddBrightMode(int nMode);
		/// <summary>
		/// 获取9931BF亮度加成方式
		/// </summary>
		/// <param name="nMode">0:偶数通道的数据，偶数通道的BF亮度值调节，1:奇数通道数据</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int Get9931AddBrightMode(int* nMode);
		/// <summary>
		/// 获取时钟传输方式
		/// </summary>
		/// <param name="nMode">0:原始模式,1:时钟传输模式</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetDoubleClk(int* nMode);

		/// <summary>
		/// 设置时钟传输方式
		/// </summary>
		/// <param name="nMode">0:原始模式,1:时钟传输模式</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetDoubleClk(int nMode);
		/// <summary>
		/// 设置行IC个数
		/// </summary>
		/// <param name="icNumPerLine">行IC个数</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetICNumPerLine(int icNumPerLine);

		/// <summary>
		/// 获取行IC个数
		/// </summary>
		/// <param name="icNumPerLine">行IC个数</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetICNumPerLine(int* icNumPerLine);
		
        /// <summary>
		/// 设置行惰性点校正
		/// </summary>
		/// <param name="val">设置值</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetCorrection(int val);

		/// <summary>
		/// 获取行惰性点校正
		/// </summary>
		/// <param name="nval">读取值</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetCorrection(int* nval);

		/// <summary>
		/// 获取AMC5965公共电流值
		/// </summary>
		/// <param name="nEn">0-not used,1-used</param>
		/// <param name="nVal">设定值</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetCommonCurrent(int* nEn, int* nVal);

		/// <summary>
		/// 设置AMC5965公共电流值
		/// </summary>
		/// <param name="nEn">0-not used,1-used</param>
		/// <param name="nVal">设定值</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetCommonCurrent(int nEn, int nVal);
		/// <summary>
		/// 把不同通道相关设置写到芯片
		/// </summary>
		/// <param name="index">通道序号，0-31</param>
		/// <param name="rVal">红色的通道相关</param>
		/// <param name="gVal">绿色的通道相关</param>
		/// <param name="bVal">蓝色的通道相关</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int Set9832VC(int index, int rVal, int gVal, int bVal);

        /// <summary>
		/// 9832的输出CON1或者CON2
		/// </summary>
		/// <param name="nCoutCon">0:CON1, 1:CON2</param>
		/// <param name="nLR">0:偶数通道偶数通道，1:奇数通道</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetOutCon(int nCoutCon, int nLR);
		/// <summary>
		/// 获取9832的输出CON1或者CON2
		/// </summary>
		/// <param name="nCoutCon">0:CON1, 1:CON2</param>
		/// <param name="nLR">0:偶数通道偶数通道，1:奇数通道</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetOutCon(int* nCoutCon, int* nLR);

		/// <summary>
		/// 获取9832的不同通道相关设置的值
		/// </summary>
		/// <param name="index">通道序号，0-31</param>
		/// <param name="rVal">红色的通道相关</param>
		/// <param name="gVal">绿色的通道相关</param>
		/// <param name="bVal">蓝色的通道相关</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int Get9832VC(int index, int* rVal, int* gVal, int* bVal);

		/// <summary>
		/// 芯片9004的CC相关设置
		/// </summary>
		/// <param name="rVal">红色的亮度调节相关参数</param>
		/// <param name="gVal">绿色的亮度调节相关参数</param>
		/// <param name="bVal">蓝色的亮度调节相关参数</param>
		/// <param name="r1Val">红色的亮度调节相关参数</param>
		/// <param name="g1Val">绿色的亮度调节相关参数</param>
		/// <param name="b1Val">蓝色的亮度调节相关参数</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int LS9004SetCCPara(
		 float rVal, float gVal, float bVal,
		 float r1Val, float g1Val, float b1Val);

		/// <summary>
		/// 芯片9004的看CC相关设置
		/// </summary>
		/// <param name="rVal">红色的亮度调节相关参数</param>
		/// <param name="gVal">绿色的亮度调节相关参数</param>
		/// <param name="bVal">蓝色的亮度调节相关参数</param>
		/// <param name="r1Val">红色的亮度调节相关参数</param>
		/// <param name="g1Val">绿色的亮度调节相关参数</param>
		/// <param name="b1Val">蓝色的亮度调节相关参数</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int LS9004GetCCPara(
		 float* rVal, float* gVal, float* bVal,
		 float* r1Val, float* g1Val, float* b1Val);

		/// <summary>
		/// 芯片9937的CC相关设置
		/// </summary>
		/// <param name="rVal">红色的亮度调节相关参数</param>
		/// <param name="gVal">绿色的亮度调节相关参数</param>
		/// <param name="bVal">蓝色的亮度调节相关参数</param>
		/// <param name="r1Val">红色的亮度调节相关参数</param>
		/// <param name="g1Val">绿色的亮度调节相关参数</param>
		/// <param name="b1Val">蓝色的亮度调节相关参数</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int LS9937SetCCPara(
		 float rVal, float gVal, float bVal,
		 float r1Val, float g1Val, float b1Val);

		/// <summary>
		/// 芯片9937的看CC相关设置
		/// </summary>
		/// <param name="rVal">红色的亮度调节相关参数</param>
		/// <param name="gVal">绿色的亮度调节相关参数</param>
		/// <param name="bVal">蓝色的亮度调节相关参数</param>
		/// <param name="r1Val">红色的亮度调节相关参数</param>
		/// <param name="g1Val">绿色的亮度调节相关参数</param>
		/// <param name="b1Val">蓝色的亮度调节相关参数</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int LS9937GetCCPara(
		 float* rVal, float* gVal, float* bVal,
		 float* r1Val, float* g1Val, float* b1Val);

		/// <summary>
		/// 芯片9030设置允许点数控制
		/// </summary>
		/// <param name="value">芯片9030每行最大的有效个数</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetColsPerChip(int value);

		/// <summary>
		/// 芯片9030读取允许点数控制
		/// </summary>
		/// <param name="value">芯片9030每行最大的有效个数</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetColsPerChip(int* value);

        /// <summary>
		/// 芯片9937的E文件转换
		/// </summary>
		/// <param name="width">模组宽度</param>
		/// <param name="height">模组高度</param>
		/// <param name="currentR">R通道当前亮度</param>
		/// <param name="currentG">G通道当前亮度</param>
		/// <param name="currentB">B通道当前亮度</param>
		/// <param name="incali">校正BIN文件原始的组合校正数据结构</param>
		/// <param name="outcali">转化E文件输出数据结构，RGBE记录单个点的值</param>
		/// <param name="outcalitbl">转化E文件输出数据结构，RGBE占用的4个二维数组的具体值</param>
		/// <param name="ledranger">R通道点灯值</param>
		/// <param name="ledrangeg">G通道点灯值</param>
		/// <param name="ledrangeb">B通道点灯值</param>
		/// <param name="fixr">R固定值</param>
		/// <param name="fixg">G固定值</param>
		/// <param name="fixb">B固定值</param>
		/// <param name="mode">0，模组设为（0x1f,0x1f,0x1f）; 1，通道1设为（0，0，0），其余通道（0，0x1f,0x1f）</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int LS9937TransDataV2(int width, int height, int currentR, int currentG, int currentB, ChipLSExtendProperty.calidata* incali,
			ChipLSExtendProperty.califor9937* outcali, ref ChipLSExtendProperty.calitbl outcalitbl,
			float ledranger, float ledrangeg, float ledrangeb, float fixr, float fixg, float fixb, int mode);

		/// <summary>
		/// 设置开机时间
		/// </summary>
		/// <param name="vala">要设置的开机时间,有效范围0x00-0xffff</param>
		/// <param name="valb">要设置的开机时间,有效范围0x00-0xffff</param>
		/// <param name="valc">要设置的开机时间,有效范围0x00-0xffff</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetPowerOnTime(int vala, int valb, int valc);

		/// <summary>
		/// 读取开机时间
		/// </summary>
		/// <param name="vala">返回的开机时间,有效范围0x00-0xffff</param>
		/// <param name="valb">返回的开机时间,有效范围0x00-0xffff</param>
		/// <param name="valc">返回的开机时间,有效范围0x00-0xffff</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetPowerOnTime(int* vala, int* valb, int* valc);

		/// <summary>
		/// 设置开机通电周期
		/// </summary>
		/// <param name="nVal">要设置的开机通电周期</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetPowerOnCycle(int nVal);

		/// <summary>
		/// 读取开机通电周期
		/// </summary>
		/// <param name="nVal">读取的开机通电周期</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetPowerOnCycle(int* nVal);

        /// <summary>
		/// 设置是否发送灯板数据模式（模组软件用)
		/// </summary>
		/// <param name="nModuleSwitch">0 - 不发送灯板数据，1 - 发送灯板数据</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetSendMode(int nModuleSwitch);

		/// <summary>	
		///  读取是否发送灯板数据模式
		/// </summary>
		/// <param name="nModuleSwitch">0 - 不发送灯板数据，1 - 发送灯板数据</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetSendMode(int* nModuleSwitch);

		/// <summary>
		/// 设置立即检测电压
		/// </summary>
		/// <param name="nEn">nEn:0不测试，1测试</param>
		/// <param name="nVal">nVal:要设置的帧号</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetCutVol(int nEn, int nVal);

		/// <summary>
		/// 读取立即检测电压值
		/// </summary>
		/// <param name="nEn">nEn:0不测试，1测试</param>
		/// <param name="nVal">nVal:要读取的帧号</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetCutVol(int *nEn, int* nVal);

        /// <summary>
		/// 设置是否为9001的硬件高位数
		/// </summary>
		/// <param name="nEn">nEn:0为硬件高位数，1为9001高位数</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int Set9001HBitMode(int nEn);

		/// <summary>
		/// 读取是否为9001的硬件高位数
		/// </summary>
		/// <param name="nEn">nEn:0为硬件高位数，1为9001高位数</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int Get9001HBitMode(int* nEn);

		/// <summary>
		/// 上电G通道和B通道延时值
		/// </summary>
		/// <param name="nValG">要设置的G通道延时值</param>
		/// <param name="nValB">要设置的B通道延时值</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetPowerOnDelay(int nValG, int nValB);

		/// <summary>
		/// 回读上电G通道和B通道延时值
		/// </summary>
		/// <param name="nValG">读取的G通道延时值</param>
		/// <param name="nValB">读取的B通道延时值</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetPowerOnDelay(int* nValG, int* nValB);

		/// <summary>
		/// 设置干接方式
		/// </summary>
		/// <param name="nEn">是否干接标志0：不是干接，用于帧扫描，1：干接，用以AB板切换</param>
		/// <param name="nVal">当nEn=0时，nVal为帧扫次数，当nEn=1时，nVal为AB板切换标志0：AB比较待检测，1：B待检测，2：A待检测</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetDryJoint(int nEn, int nVal);

		/// <summary>
		/// 回读干接方式
		/// </summary>
		/// <param name="nEn">是否干接标志0：不是干接，用于帧扫描，1：干接，用以AB板切换</param>
		///  <param name="nVal">当nEn=0时，nVal为帧扫次数，当nEn=1时，nVal为AB板切换标志0：AB比较待检测，1：B待检测，2：A待检测</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetDryJoint(int* nEn, int* nVal);

		/// <summary>
		/// 回读AB板切屏数量
		/// </summary>
		/// <param name="nVal">当前AB板切屏数量</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetDryJointNum(int* nVal);

		/// <summary>
		/// 设置AB板切屏数量
		/// </summary>
		/// <param name="nVal">要设置的AB板同显数量</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetDryJointNum(int nVal);

        /// <summary>
		/// 设置是否跳点数据的开关
		/// 为0时执行跳点功能，为1时表示全读clcok数
		/// </summary>
		/// <param name="nVal">开关变量</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public extern static int SetNoSkipPointsSwitch(int nVal);

		/// <summary>
		/// 获取是否跳点数据的开关
		/// 为0时执行跳点功能，为1时表示全读clcok数
		/// </summary>
		/// <param name="nVal">变量指针</param>
		/// <returns></returns>
		[DllImport("configDLL6619.dll")]
		public unsafe extern static int GetNoSkipPointsSwitch(int* nVal);
		#endregion
    }
}

/*
 * Defines the shared parameter and value types for correction work, plus the ErrType table of
 * numeric result codes. CaptureParam bundles the settings for one camera capture, and ConfigInfo
 * bundles correction options. Both are plain classes whose properties read and write fields with
 * no checks. EdgeCoe, EdgeCoeValueEx and GunCirclePosition are small structs with public mutable
 * fields; as value types they are copied on assignment, so changing a copy leaves the original as
 * it was. ErrType holds only constants, grouped mostly by hex range, which callers compare with
 * returned codes.
 */
using System;
using Nova.Correct.LEDMatch;
using Nova.Correct.Algorithm.CabinetSkewing;

namespace Nova.Correct.Application
{
    /// <summary>
    /// Describes one capture request. Reference-typed members (file name, zone info, view info)
    /// start null and ints start 0. The coefficient mode starts at Lum, area location at false and
    /// the filter wheel at Empty.
    /// </summary>
    public class CaptureParam
    {
        private string _imageSaveFileName;

        private DisplayColorType _colorType;

        private LedZoneInfo _getImageLedZoonInfo;

        /// <summary>
        /// Starts at 0. No range is enforced, so the caller must supply a value the capture side
        /// accepts.
        /// </summary>
        private int _bright;

        private bool _isEnableCalibration;

        private ScreenViewInfo _screenViewInfo;

        /// <summary>
        /// Starts at 0. No unit or minimum is fixed in this class.
        /// </summary>
        private int _waitTimeCapture;

        /// <summary>
        /// Exposed through the property CorrectCoefCoef, so searches for uses must cover both that
        /// name and this field name.
        /// </summary>
        private CorrectModeType _correctCoefMode = CorrectModeType.Lum;

        private bool _isWaitCoefMode;
        
        private bool _isAreaLocation=false;

        /// <summary>
        /// Starts at Empty, so a capture uses the Empty wheel position unless a caller chooses
        /// another.
        /// </summary>
        private FilterWheelType filterWheelType = FilterWheelType.Empty;

        /// <summary>
        /// 保存图像的文件全名
        /// </summary>
        public string ImageSaveFileName
        {
            get { return _imageSaveFileName; }
            set { _imageSaveFileName = value; }
        }


        /// <summary>
        /// 相机需要采集的颜色类型
        /// </summary>
        public DisplayColorType ColorType
        {
            get { return _colorType; }
            set { _colorType = value; }
        }

        public LedZoneInfo GetImageLedZoonInfo
        {
            get { return _getImageLedZoonInfo; }
            set { _getImageLedZoonInfo = value; }
        }

        public int Bright
        {
            get { return _bright; }
            set { _bright = value; }
        }

        public bool IsEnableCalibration
        {
            get { return _isEnableCalibration; }
            set { _isEnableCalibration = value; }
        }

        public ScreenViewInfo ScreenViewInfo
        {
            get { return _screenViewInfo; }
            set { _screenViewInfo = value; }
        }

        public int WaitTimeCapture
        {
            get { return _waitTimeCapture; }
            set { _waitTimeCapture = value; }
        }

        /// <summary>
        /// Reads and writes _correctCoefMode. Despite the different name, it is the only accessor
        /// for that field.
        /// </summary>
        public CorrectModeType CorrectCoefCoef
        {
            get { return _correctCoefMode; }
            set { _correctCoefMode = value; }
        }

        public bool IsWaitCoefMode
        {
            get { return _isWaitCoefMode; }
            set { _isWaitCoefMode = value; }
        }

        public bool IsAreaLocation
        {
            get { return _isAreaLocation; }
            set { _isAreaLocation = value; }
        }

        public FilterWheelType FilterWheelType
        {
            get { return filterWheelType; }
            set { filterWheelType = value; }
        }
    }

    /// <summary>
    /// Collects correction options. Its defaults are single-batch-order cabinet mode, no area
    /// merge, dead-LED ratio on, search from the left-top with automatic direction on, no steady
    /// upload, no background subtraction, Only_Expand flash operation and 1 for each channel's
    /// correct mode.
    /// </summary>
    public class ConfigInfo
    {
        private CorrectCabinetMode _correctCabinetMode = CorrectCabinetMode.SingleBatchOrder;
        private bool _isAreaMerge = false;
        private bool _isEnableDadLedRatio = true;
        private LocateDirection _direction = LocateDirection.FromLefTop;
        private bool _isAutoDirection = true;
        private bool isUploadCoefSteady = false;
        private bool _isSubBackGround = false;
        /// <summary>
        /// Defaults to Only_Expand from LCT.CorrectionProtocol; any other member of that enum can
        /// be set.
        /// </summary>
        private LCT.CorrectionProtocol.ModuleFlashOperation _moduleFlashOperation = LCT.CorrectionProtocol.ModuleFlashOperation.Only_Expand;
        /// <summary>
        /// Each channel's mode starts at 1. The setters take any int, and the three channels are
        /// independent.
        /// </summary>
        private int _correctmodeR = 1;
        private int _correctmodeG = 1;
        private int _correctmodeB = 1;
        /// <summary>
        /// GunMeaMode starts at Default. GunCirPos is a struct with no initializer, so it starts
        /// with Xoff, Yoff and Radius all 0.
        /// </summary>
        private GunMeasureMode _gunMeaMode = GunMeasureMode.Default;
        private GunCirclePosition _gunCirPos;
        /// <summary>
        /// Null until assigned, unlike the struct-typed GunCirPos, so readers must check before
        /// using its members.
        /// </summary>
        private LedImageInfo _ledImageInfo;
        /// <summary>
        /// 矫正模式枚举 单模组批量矫正/整箱矫正
        /// </summary>
        public CorrectCabinetMode CorrectCabinetMode
        {
            get { return _correctCabinetMode; }
            set { _correctCabinetMode = value; }
        }

        /// <summary>
        /// 是否使用分割区域系数合并
        /// </summary>
        public bool IsAreaMerge
        {
            get { return _isAreaMerge; }
            set { _isAreaMerge = value; }
        }

        public bool IsEnableDadLedRatio
        {
            get { return _isEnableDadLedRatio; }
            set { _isEnableDadLedRatio = value; }
        }

        /// <summary>
        /// 单模组矫正搜索方向
        /// </summary>
        public LocateDirection Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }

        public bool IsAutoDirection
        {
            get { return _isAutoDirection; }
            set { _isAutoDirection = value; }
        }
        public LedImageInfo LedImageInfo
        {
            get { return _ledImageInfo; }
            set { _ledImageInfo = value; }
        }

        public bool IsUploadCoefSteady
        {
            get { return isUploadCoefSteady; }
            set { isUploadCoefSteady = value; }
        }

        public bool IsSubBackGround
        {
            get { return _isSubBackGround; }
            set { _isSubBackGround = value; }
        }

        public LCT.CorrectionProtocol.ModuleFlashOperation ModuleFlashOperation
        {
            get { return _moduleFlashOperation; }
            set { _moduleFlashOperation = value; }
        }

        public int CorrectmodeR
        {
            get { return _correctmodeR; }
            set { _correctmodeR = value; }
        }

        public int CorrectmodeG
        {
            get { return _correctmodeG; }
            set { _correctmodeG = value; }
        }

        public int CorrectmodeB
        {
            get { return _correctmodeB; }
            set { _correctmodeB = value; }
        }

        public GunMeasureMode GunMeaMode
        {
            get { return _gunMeaMode; }
            set { _gunMeaMode = value; }
        }
        public GunCirclePosition GunCirPos
        {
            get { return _gunCirPos; }
            set { _gunCirPos = value; }
        }
    } 


    /// <summary>
    /// Four edge coefficients as public mutable fields. Assigning an EdgeCoe copies all four
    /// values, so changing the copy does not affect the source.
    /// </summary>
    public struct EdgeCoe
    {
        public double cabincoeTop; //上边缘系数
        public double cabincoeBottom;//下边缘系数
        public double cabincoeLeft;//左边缘系数
        public double cabincoeRight;//右边缘系数
        public EdgeCoe(double coeTop, double coeBottom, double coeleft, double coeRight)
        {
            cabincoeTop = coeTop;
            cabincoeBottom = coeBottom;
            cabincoeLeft = coeleft;
            cabincoeRight = coeRight;
        }
        /// <summary>
        /// Writes the one value to all four edges: EdgeCoe(1.2) gives top, bottom, left and right
        /// each 1.2.
        /// </summary>
        public EdgeCoe(double coeTop)//上下左右系数相同时，只传一个值
        {
            cabincoeTop = coeTop;
            cabincoeBottom = coeTop;
            cabincoeLeft = coeTop;
            cabincoeRight = coeTop;
        }
    }
    /// <summary>
    /// Carries the same four edge values as EdgeCoe under different field names. It is a separate
    /// type with no conversion between the two, so moving data across means copying each field by
    /// hand.
    /// </summary>
    public struct EdgeCoeValueEx
    {
        public double CoeTop;
        public double CoeBottom;
        public double CoeLeft;
        public double CoeRight;
        public EdgeCoeValueEx(double coeTop, double coeBottom, double coeleft, double coeRight)
        {
            CoeTop = coeTop;
            CoeBottom = coeBottom;
            CoeLeft = coeleft;
            CoeRight = coeRight;
        }
    }

    /// <summary>
    /// Integer offsets and radius. A default instance has all three at 0, and the constructor sets
    /// each from its argument with no range check.
    /// </summary>
    public struct GunCirclePosition
    {
        public int Xoff;
        public int Yoff;
        public int Radius;
          public GunCirclePosition(int xoff, int yoff, int radius)
        {
            Xoff = xoff;
            Yoff = yoff;
            Radius = radius;


        }
    }

    /// <summary>
    /// 返回video操作成功的错误码
    /// </summary>
    public class ErrType
    {
        /// <summary>
        /// ERR_SUCCESS is 0, but ERR_OK, DB_SUCCESS, ERR_COLOR_SET_SUCCESS and
        /// ERR_SUCCESS_IMAGEINFOISHAS are nonzero, so testing a code against zero alone does not
        /// catch those results.
        /// </summary>
        public const UInt32 ERR_SUCCESS = 0x00000000;   //成功
        public const UInt32 ERR_CANCELOK = 0x10000000;  //取消操作

        /// <summary>
        /// 相机错误码
        /// </summary>
        public const UInt32 ERR_CAMERA_ERROR = 0x1;   //相机内部错误
        /// <summary>
        /// Camera codes occupy the small values from 0x1 to 0x15. ERR_CAMERA_SaveImage below sits
        /// in the 0x400 range instead.
        /// </summary>
        public const UInt32 ERR_CAMERA_TV = 0x2; // Tv值范围错误
        public const UInt32 ERR_CAMERA_AV = 0x3; // Av值范围错误
        public const UInt32 ERR_CAMERA_ISO = 0x4; // ISO范围错误
        public const UInt32 ERR_CAMERA_NOCONNECT = 0x5;   //相机未连接
        public const UInt32 ERR_CAMERA_CAPTRUEFAIL = 0x6; //采集失败
        public const UInt32 ERR_CAMERA_CAPTRUETIMEOUT = 0x7; //图像拍摄等待超时
        public const UInt32 ERR_CAMERA_AFMODE = 0x8; //自动对焦模式错误
        public const UInt32 ERR_CAMERA_NOCR2PHOTO = 0x9; //相机内存没有 CR2 格式的图片
        public const UInt32 ERR_CAMERA_NOPGM = 0x10; //相机没有PGM格式图片
        public const UInt32 ERR_CAPTUREING = 0x11; //正在采集图像
        public const UInt32 ERR_CAMERA_OFF = 0x12; //相机连接中断
        public const UInt32 ERR_CAMERA_RAW = 0x13; // 获取图片失败
        public const UInt32 ERR_CAMERA_ELECTRICITY = 0x14;//相机电力不足
        public const UInt32 ERR_CAMERA_AutoFocus = 0x15;//自动对焦失败

        public const UInt32 ERR_CAMERA_SaveImage = 0x407;//保存图像失败
        /// <summary>
        /// LED相关协议
        /// </summary>
        public const UInt32 ERR_LED_ANGLE = 0x100; // LED发光角度协议
        /// <summary>
        /// The LED codes run consecutively from 0x100.
        /// </summary>
        public const UInt32 ERR_LED_PIXEL_INTERVAL = 0x101; // 灯间隔像素数协议
        public const UInt32 ERR_LED_NUMBER = 0x102; // LED灯个数协议


        /// <summary>
        /// 图像相关数据协议
        /// </summary>
        public const UInt32 ERR_NO_IMAGE = 0x200; // 当前没有图像数据协议
        /// <summary>
        /// The image and locate codes fill the 0x200 range, next to ERR_NO_IMAGE at 0x200.
        /// </summary>
        public const UInt32 ERR_IMAGE_LENGTH = 0x201; // 数据协议
        public const UInt32 ERR_IMAGE_COLOR = 0x202;  // 数据协议
        public const UInt32 ERR_POINT_LOCATE = 0x203; // 搜索点失败协议
        public const UInt32 ERR_RECT_LOCATE = 0x204;  // 搜索边界失败协议
        public const UInt32 ERR_DATA_MATCH = 0x204;  // 匹配数据失败协议
        public const UInt32 ERR_CURVE = 0x205;  // 曲线拟合协议
        public const UInt32 ERR_SUBPIXELCENTERLOCATION = 0x206;
        public const UInt32 ERR_SUCCESS_IMAGEINFOISHAS = 0x207; // 拟合成功 
        public const UInt32 ERR_RECT_LOCATE_NULL = 0x208;  //搜索机箱边界没有出错只是边界是null
        /// <summary>
        /// ERR_OK is 0x400, not 0, so it must be compared with ERR_OK itself and not with
        /// ERR_SUCCESS.
        /// </summary>
        public const UInt32 ERR_OK = 0x400;
        public const UInt32 ERR_SCRINFOERR = 0x401;
        public const UInt32 ERR_LCTRECVFILEERR = 0x402;
        public const UInt32 ERR_LCTRECVDATAERR = 0x403;
        public const UInt32 ERR_FILEERR = 0x404;
        public const UInt32 ERR_NETERR = 0x405;
        public const UInt32 ERR_HARDWAREEXCP = 0x406; //硬件异常
        public const UInt32 ERR_RECVERRRESP = 0x407;//应答错误
        public const UInt32 ERR_TIMEOUT = 0x408;//超时
        public const UInt32 ERR_PARAERR = 0x409;//参数错误
        public const UInt32 ERR_PENDING = 0x411;//挂起
        public const UInt32 ERR_COEF_WRITETIMEOUT = 0x412;//写表达到86检查超时
        public const UInt32 ERR_VIEWSCREEN_TIMEOUT = 0x413;//点屏超时
        public const UInt32 ERR_LCTDISCONECT = 0x414;//链接断开
        public const UInt32 ERR_LCTCONIFGFILENOTEXIST = 0x415;//配置文件不存在
        public const UInt32 ERR_SOLIDIFY = 0x416;//系数已固化

        //错误信息在信息表里面
        public const UInt32 ERR_EXCEPTION = 0x300;    //算法异常
        /// <summary>
        /// The algorithm exception codes fill the 0x300 range and are listed out of numeric order,
        /// with 0x330 before 0x320.
        /// </summary>
        public const UInt32 ERR_IMAGE_EXCEPTION = 0x301;    //计算图像数据异常
        public const UInt32 ERR_MEASURE_EXCEPTION = 0x302;  //测量数据异常
        public const UInt32 ERR_DRAWIMAGE_EXCEPTION = 0x303;  //绘制图像异常
        public const UInt32 ERR_LOCATE_EXCEPTION = 0x304; // 点搜索异常
        public const UInt32 ERR_ZERO_EXCEPTION = 0x305; // 零灰度值异常
        public const UInt32 ERR_UNKNOWN_EXCEPTION = 0x306; // 未知异常
        public const UInt32 ERR_DATA_HIATUS_EXCEPTION = 0x307; // 数据缺省异常
        public const UInt32 ERR_DISK_FREESPACE = 0x308;         //出现硬盘数据异常
        public const UInt32 ERR_OUTOfMEMORY = 0x310;            //内存不足
        public const UInt32 ERR_AutoAreaFailed = 0x330;//分割时出现分割线向上下偏移50%，依然没有符合的点
        public const UInt32 ERR_SATURATIONEXCEPTION = 0x320;//饱和度矫正超出可调范围异常


        /// <summary>
        /// The 0x500 range continues past 0x509 with 0x510 to 0x519, because these values are hex
        /// and not decimal.
        /// </summary>
        public const UInt32 ERR_CREATEBMP = 0x500; // 拍摄图片分辨率与机箱分辨率不匹配
        public const UInt32 ERR_INITEPARA = 0x501; // 全局数据结构没有初始化
        public const UInt32 ERR_AREAEXCEPTION = 0x502; // 分割区域时，区域间没有重叠区域
        public const UInt32 ERR_ZONE = 0x503; // 采集区域不全
        public const UInt32 ERR_FIRSTCREATECOEF = 0x504; // 首次矫正没有残差系数 
        public const UInt32 ERR_NOCAPTURE = 0X505;           //采集图片失败
        public const UInt32 ERR_AREADATALACK = 0x506; // “请生成分割区域”
        public const UInt32 ERR_CAPTURENOOVER = 0x507; // 采集图片没有完整
        public const UInt32 ERR_UNZIPIMAGE = 0x508; // 采集图片没有完整
        public const UInt32 ERR_EDGE = 0x509;  //边缘像素比例有误
        public const UInt32 ERR_RECAPTURE = 0x510;  //边缘像素比例有误 
        public const UInt32 ERR_COMPUTEBLOCKCOLROW = 0x511;  //拟合分割块行列数时，有采集图片与相机照片分辨率不匹配情况

        /// <summary>
        /// 机箱校准系数计算错误
        /// </summary>
        public const UInt32 ERR_InputParameterError = 0x512; //机箱波长参数错误
        public const UInt32 ERR_ColumnGapError = 0x513; //机箱列间距参数错误
        public const UInt32 ERR_RowGapError = 0x514; //机箱行间距参数错误
        public const UInt32 ERR_SpecialLEDColumnError = 0x515; //特殊灯所在列数错误
        public const UInt32 ERR_SpecialLEDRowError = 0x516; //特殊灯所在行数错误
        public const UInt32 ERR_OptimalCoefficientsColumnError = 0x517; //最佳系数单元参考列数错误
        public const UInt32 ERR_OptimalCoefficientsRowError = 0x518; //最佳系数单元参考行数错误
        public const UInt32 ERR_COEFNULL = 0x519;//获取到的系数为空
        /// <summary>
        /// 数据库错误码
        /// </summary>
        public const UInt32 DB_SUCCESS = 0x600; //操作数据库成功
        /// <summary>
        /// Database codes start at DB_SUCCESS, 0x600, so a database success is not equal to
        /// ERR_SUCCESS or ERR_OK.
        /// </summary>
        public const UInt32 DB_INVALID_PASSWORD = 0x601; //密码异常
        public const UInt32 DB_NOFOUND_SPECIFIEDDATA = 0x602; //没有找到指定数据
        public const UInt32 DB_DATALACK = 0x603; //数据不全
        public const UInt32 DB_OVERFLOW = 0x604; //没有空间
        public const UInt32 DB_INVALID_PARAS = 0x605; //invalid parameter
        public const UInt32 DB_NOCONNECTION = 0x606; //数据库异常
        public const UInt32 DB_OCCUPY = 0x607; //文件正被占用
        public const UInt32 DB_OTHERS = 0x608; //访问数据库异常，其余异常

        public const UInt32 ERR_MOORECHECK = 0x705;              //进行摩尔纹消除

        /// <summary>
        /// The 0x700 range holds the luminance, edge, NMSE and difference checks, with
        /// ERR_MOORECHECK at 0x705 declared before them.
        /// </summary>
        public const UInt32 ERR_MODULEAVGLUM = 0x700;            //模组平均亮度过大
        public const UInt32 ERR_CABINETAVGLUM = 0x701;           //箱体平均亮度过大
        public const UInt32 ERR_CHANGEEDGE = 0x702;              //边缘系数过大
        public const UInt32 ERR_IMAGENMSE = 0x703;               //箱体间NMSE超标

        public const UInt32 ERR_DIFFMODULEAVGLUM = 0x704;        //箱体间模组平均亮度较差较大

        /// <summary>
        /// 模拟20反馈的错误码
        /// </summary>
        public const UInt32 ERR_MODULEFLASH_CHECKSUM = 0x0800;         //校验错
        /// <summary>
        /// The module flash codes run consecutively from 0x0800 to 0x0807.
        /// </summary>
        public const UInt32 ERR_MODULEFLASH_COMUNICATION = 0x0801; //通信错误
        public const UInt32 ERR_MODULEFLASH_DATAERROR = 0x0802; //模组回送数据错
        public const UInt32 ERR_MODULEFLASH_HARDWARE = 0x0803; //模组回送其他硬件错
        public const UInt32 ERR_MODULEFLASH_NOCOEFS = 0x0804; //数据域中无系数
        public const UInt32 ERR_MOUDLEFLASH_SETTINGTOPLOGY = 0x0805; //设置模组拓扑错
        public const UInt32 ERR_MODULEFLASH = 0x0806; //8751应答不是控制码应答
        public const UInt32 ERR_MODULETIMEOUT = 0x0807; //模组通信超时

        public const UInt32 ERR_MODCOLORROW = 0x1000;            //修正系数行列数为异常
        /// <summary>
        /// The values 0x1000, 0x1003 and 0x1005 leave gaps at 0x1001, 0x1002 and 0x1004.
        /// </summary>
        public const UInt32 ERR_MODULEAVGLUMOVERMAX = 0x1003;    //模组平均亮度超出允许最大偏差
        public const UInt32 ERR_COEFOVER = 0x1005;               //修正系数超出约束范围


        public const UInt32 ERR_AS_ProportionAndDotinterlace = 0x0899;   //当比例系数时，不支持隔点交织
        /// <summary>
        /// The 0x900 range follows ERR_AS_ProportionAndDotinterlace at 0x0899, and its codes are
        /// split between AS and CIA prefixes.
        /// </summary>
        public const UInt32 ERR_AS_FocalLength = 0x900;                   //焦距\等于0
        public const UInt32 ERR_AS_FALSE_SORTRGB = 0x901;
        public const UInt32 ERR_AS_FALSE_GETMEANVALUE = 0x902;
        public const UInt32 ERR_AS_OTHERS = 0x903;
        public const UInt32 ERR_CIA_INVALID_PARAS = 0x904;
        public const UInt32 ERR_CIA_OTHERS = 0x905;

        public const UInt32 ERR_COLOR_SET_SUCCESS = 0x10501;   //色域设置成功
        /// <summary>
        /// The color-gamut results use values above 0x10000: 0x10501 for success and 0x10502 for
        /// failure.
        /// </summary>
        public const UInt32 ERR_COLOR_SET_FAIL = 0x10502;      //色域设置失败

        public const UInt32 ERR_NO_DATA = 0x10205;              //无数据
        /// <summary>
        /// The data and coefficient read codes run from 0x10205 to 0x10209.
        /// </summary>
        public const UInt32 ERR_READ_REVISECOE = 0x10206;       //读取修正系数时出错
        public const UInt32 ERR_MODULE_SIZE = 0x10207;          //模组大小不正确
        public const UInt32 ERR_ARRAY_LENGTH = 0x10208 ;         //矩阵长度不合理
        public const UInt32 ERR_READ_MODULELUM = 0x10209 ;       //读取模组亮度矩阵时出错

        //枪协议
        public const UInt32 ERR_CAMERA_POSITION = 0x10007; //相机角度错误
        /// <summary>
        /// The gun-related codes are 0x10007 and 0x10008. ERR_INTERNAL is declared with the uint
        /// alias, which is the same type as UInt32.
        /// </summary>
        public const UInt32 ERR_GUN_AIM_SETTING = 0x10008; //调焦设置不可调
        public const uint ERR_INTERNAL = 0x10301;

        //界面出异常添加
        public const UInt32 ERR_LOCATIONEXCEPTION = 0x10302;               //点搜索时，出现异常
        /// <summary>
        /// The UI-side exception codes leave 0x10304 unused.
        /// </summary>
        public const UInt32 ERR_CURVEEXCEPTION = 0x10303;                   //拟合曲线出现异常
        public const UInt32 ERR_DRAWIMGEXCEPTION = 0x10305;                 //绘制图像出现异常
        public const UInt32 ERR_CAMERA_ID = 0x10400;                        //相机产品编号错误


        /// <summary>
        /// Declared as int rather than UInt32. Comparing it with a uint code promotes both sides to
        /// long, so equal values still match.
        /// </summary>
        public const int ERR_XYZRatioNull = 0x11001;

        /// <summary>
        /// Also an int constant, in its own 0x12000 range.
        /// </summary>
        public const int ERR_ANASISERROR = 0x12001;



    }
}

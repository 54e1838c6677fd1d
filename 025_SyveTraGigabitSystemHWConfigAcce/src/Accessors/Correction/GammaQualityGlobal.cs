/*
 * Gathers static values for display adjustment and correction, plus two small data carriers.
 * StaticValue builds each protocol tag by joining FrmTag, the '#' separator and a command name,
 * and each End variant appends a further '#End'. Changing FrmTag or the separator therefore
 * changes every tag. StaticValue also holds brightness limits, the colour temperature folder and
 * the display strings for forms and list headers. SubPartCoefsInfo pairs a scan board region with
 * an address offset and a coefficient byte block. SetGammaParameter pairs an address and a tag
 * with data bytes.
 */
using SyveTra.LctCommon;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using HardwareFunctionManager;
using SyveTra.CorrectionProtocol;
using System.Windows.Forms;
using SyveTra.GigabitSystem.DataClass;
using Newtonsoft.Json;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    #region Define
    /// <summary>
    /// All members are public mutable statics. A tag built from FrmTag keeps the value it had when
    /// the type was initialised, even if FrmTag is changed later.
    /// </summary>
    public class StaticValue
    {
        ///2053 cabinet light can't less than 13, adjust set color temperature reg to 13.
        public static int GammaBrightMinValueFor2053 = 13;
        public static int GammaBrightMinValuePercentFor2053 = 5;

        /// <summary>
        /// Static fields initialise in textual order, so this separator and FrmTag must stay above
        /// every tag built from them. If they were moved below, the tags would be built from
        /// default values.
        /// </summary>
        public static char CommonProtocalTagSeperate = '#';
        /// <summary>
        /// Every tag below starts with this value: ReadGammaValueTag, for example, becomes
        /// "DispalyAdjustment#ReadGamma".
        /// </summary>
        public static string FrmTag = "DispalyAdjustment";
        public static string SupperDisplayName = "SupperDisplay";

        /// <summary>
        /// Built the same way as the read tags below: FrmTag, then '#', then the command name.
        /// </summary>
        public static string ReadOnePackageSBParametersTag = FrmTag + CommonProtocalTagSeperate + "ReadOnePackageSBParameters";

        public static string ReadRedBrightTag = FrmTag + CommonProtocalTagSeperate + "ReadRedBrightness";
        public static string ReadGreenBrightTag = FrmTag + CommonProtocalTagSeperate + "ReadGreenBrightness";
        public static string ReadBlueBrightTag = FrmTag + CommonProtocalTagSeperate + "ReadBlueBrightness";
        public static string ReadGlobalBrightTag = FrmTag + CommonProtocalTagSeperate + "ReadGlobalBrightness";
        public static string ReadGammaValueTag = FrmTag + CommonProtocalTagSeperate + "ReadGamma";
        public static string ReadConfigRegisterTag = FrmTag + CommonProtocalTagSeperate + "ReadConfigRegister";
        public static string ReadDriverTypeTag = FrmTag + CommonProtocalTagSeperate + "ReadDriverType";

        /// <summary>
        /// 为了兼容上位机升级,此处保留原来设置灰度功能；新添加的一步设置所有参数标记详见SendSaveToHWTag.
        /// </summary>
        public static string SendRedBrightTag = FrmTag + CommonProtocalTagSeperate + "SetRedBrightness";
        /// <summary>
        /// Built like the other set tags, with its own command name after the separator.
        /// </summary>
        public static string SendVRedBrightTag = FrmTag + CommonProtocalTagSeperate + "SetVRedBrightness";
        public static string SendGreenBrightTag = FrmTag + CommonProtocalTagSeperate + "SetGreenBrightness";
        public static string SendBlueBrightTag = FrmTag + CommonProtocalTagSeperate + "SetBlueBrightness";
        public static string SendGlobalBrightTag = FrmTag + CommonProtocalTagSeperate + "SetGlobalBrightness";
        public static string SendGammaValueTag = FrmTag + CommonProtocalTagSeperate + "SetGamma";
        /// <summary>
        /// 发送系列Gamma值标记
        /// </summary>
        public static string SendGammaTableTag = FrmTag + CommonProtocalTagSeperate + "SetRedGammaTable";
        /// <summary>
        /// 发送系列Gamma最后一条指令标记
        /// </summary>
        public static string SendGammaTableEndTag = FrmTag + CommonProtocalTagSeperate + "SetRedGammaTable" + CommonProtocalTagSeperate + "End";
        /// <summary>
        /// Set tag for the configuration register, with the same FrmTag#command layout.
        /// </summary>
        public static string SendConfigRegisterTag = FrmTag + CommonProtocalTagSeperate + "SetConfigRegister";
        public static string SendSaveToHWTag = FrmTag + CommonProtocalTagSeperate + "SetParameterStore2SpiFlash";
        /// <summary>
        /// An End variant adds a second separator, giving
        /// "DispalyAdjustment#SetParameterStore2SpiFlash#End".
        /// </summary>
        public static string SendSaveToHWEndTag = FrmTag + CommonProtocalTagSeperate + "SetParameterStore2SpiFlash" + CommonProtocalTagSeperate + "End";
        ///发送卡探头
        public static string ReadSenderLightSensorTag = FrmTag + CommonProtocalTagSeperate + "ReadSenderBrightnessLux";
        ///功能卡读值
        public static string ReadFCLightSensorTag = FrmTag + CommonProtocalTagSeperate + "FuncCard_ReadOutDeviceValue";

        /// <summary>
        /// These four names carry no Tag suffix but are built exactly like the tags above.
        /// </summary>
        public static string GetImageQualityInfo = FrmTag + CommonProtocalTagSeperate + "GetImageQualityInfo";
        public static string GetGammaModeInfo = FrmTag + CommonProtocalTagSeperate + "GetGammaModeInfo";
        public static string SetImageQualityInfo = FrmTag + CommonProtocalTagSeperate + "SetImageQualityInfo";
        public static string SetGammaMode = FrmTag + CommonProtocalTagSeperate + "SetGammaMode";

        /// <summary>
        /// End markers for the image quality and gamma mode set commands, each in the form
        /// FrmTag#command#End.
        /// </summary>
        public static string SetImageQualityInfoEnd = FrmTag + CommonProtocalTagSeperate + "SetImageQualityInfo" + CommonProtocalTagSeperate + "End";
        public static string SetGammaModeEnd = FrmTag + CommonProtocalTagSeperate + "SetGammaMode" + CommonProtocalTagSeperate + "End";

        /// <summary>
        /// gamma曲线调节类型字符串
        /// </summary>
        public static string[] GammaAdjustTypeStr = new string[] { "固定值", "自定义" };
        /// <summary>
        /// Two fixed choice strings kept alongside GammaAdjustTypeStr.
        /// </summary>
        public static string[] IsSupportGammaAdjustStr = new string[] { "是", "否" };

        /// <summary>
        /// 色温文件路径
        /// </summary>
        public static readonly string CORTEMPDICPATH = Application.StartupPath + "\\ClrTempFile";

        /// <summary>
        /// 显示屏调节窗体标题
        /// </summary>
        public static string BrightAdjustFrmMainText = "显示屏调节";
        /// <summary>
        /// 定时调节显示屏亮度说明信息
        /// </summary>
        public static string SchedualBrightNoticeInf = "  “定时调节”:调节软件根据定时指令表调节显示屏的亮度、Gamma和色温!" +
                                                       "\n  点击“配置”按钮可对定时指令表进行配置!";
        /// <summary>
        /// 自动调节显示屏亮度说明信息
        /// </summary>
        public static string AutoBrightNoticeInf = "  “自动调节”:调节软件根据环境亮度调节显示屏的亮度!" +
                                                   "\n  点击“配置”按钮可对自动亮度调节信息进行配置!";
        /// <summary>
        /// 智能调节显示屏亮度说明信息
        /// </summary>
        public static string SmartBrightNoticeInf = "  “智能调节”:调节将定时调节与自动调节混合调节!" +
                                                    "\n  点击“配置”按钮可对智能亮度调节信息进行配置!";

        /// <summary>
        /// Message text shown when opening the smart brightness configuration fails.
        /// </summary>
        public static string OpenSmartBrightFailed = "打开智能亮度配置失败,可能进程未关闭或者其他原因，请重试...";
        /// <summary>
        /// 显示屏亮度最大值
        /// </summary>
        public static byte MaxBrightValue = 100;
        /// <summary>
        /// 显示屏RGB亮度组件最大值
        /// </summary>
        public static byte MaxBrightComponent = 255;
        /// <summary>
        /// Upper bound of the colour temperature percentage, kept as a float unlike the byte limits
        /// around it.
        /// </summary>
        public static float MaxClrTempPercent = 100;
        /// <summary>
        /// 定时调节列表columns显示的列表头
        /// </summary>
        public static string[] AutoBrightListColumsText = new string[] { "状态", "序号", "地址" };

        /// <summary>
        /// 选择光探头列表columns显示的列表头
        /// </summary>
        public static string[] SelectSensorColumsText = new string[] { "序号", "地址", "光探头值", "操作" };
        /// <summary>
        /// 选择光探头窗体标题
        /// </summary>
        public static string[] SelectSensorFrmText = new string[] { "选择光探头", "查看光探头的值" };
        /// <summary>
        /// Label text for the read-value action.
        /// </summary>
        public static string ReadValueStr = "读值";
        /// <summary>
        /// 发送卡名称
        /// </summary>
        public static string SenderName = "发送卡";
        /// <summary>
        /// 网口名称
        /// </summary>
        public static string SenderPortName = "网口";

        /// <summary>
        /// 多功能卡名称
        /// </summary>
        public static string FuncCardName = "多功能卡";
        /// <summary>
        /// 外设名称
        /// </summary>
        public static string OutDeviceName = "外设";
        /// <summary>
        /// 光探头
        /// </summary>
        public static string LightSensor = "光探头";
        /// <summary>
        /// 未连接光探头
        /// </summary>
        public static string NoLightSensor = "未连接光探头";

        //灰度模式显示字符串
        public static string[] GrayModeName = new string[] { "低亮", "正常", "高亮", "较低亮" };
        //灰度实现模式显示字符串
        public static string[] GrayRealizeName = new string[] { "传统灰度", "改进灰度", "低灰优先", "性能均衡" };
        /// <summary>
        /// 标准低亮模式 项 显示字符串
        /// </summary>
        public static string StandardLowBrightMode = "标准项";


        /// <summary>
        /// 添加与编辑定时调节信息字符串定义
        /// </summary>
        public static class AddOrEditSchedualInfo
        {
            /// <summary>
            /// Three entries in the same order as AddOrEditType: the OK button text, the cancel
            /// button text and the form title.
            /// </summary>
            public static string[] AddSchedualText = new string[] { "添加", "退出", "添加定时调节信息" };
            /// <summary>
            /// The edit variant, with the same three-entry layout as the add array above.
            /// </summary>
            public static string[] EditSchedualText = new string[] { "确定", "取消", "编辑选中定时调节信息" };
        }
        /// <summary>
        /// 添加或编辑色温信息字符串定义
        /// </summary>
        public static class AddOrEditColorTemp
        {
            /// <summary>
            /// Colour temperature texts, using the same OK, cancel and title order.
            /// </summary>
            public static string[] AddColorTempText = new string[] { "导入色温", "退出", "添加色温信息" };
            public static string[] EditColorTempText = new string[] { "确定", "取消", "编辑选中色温信息" };
        }
        /// <summary>
        /// 添加或编辑亮度信息字符串定义
        /// </summary>
        public static class AddOrEditBrightInfo
        {
            /// <summary>
            /// Brightness info texts, using the same OK, cancel and title order.
            /// </summary>
            public static string[] AddBrightInfoText = new string[] { "添加", "退出", "添加亮度信息" };
            public static string[] EditBrightInfoText = new string[] { "确定", "取消", "编辑选中亮度信息" };
        }
        /// <summary>
        /// 添加定时调节与自定义Gamma调节调节信息字符串定义
        /// </summary>
        public static class AddSchedualOrCustomAdjust
        {
            /// <summary>
            /// Gamma texts, using the same three-entry order.
            /// </summary>
            public static string[] AddSchedualGammaText = new string[] { "确定", "取消", "添加自定义Gamma信息" };
            public static string[] CustomGammaAdjustText = new string[] { "发送", "关闭", "自定义Gamma调节" };
        }

        /// <summary>
        /// Values 0, 1 and 2 match the positions of the three entries in each array of the nested
        /// classes above.
        /// </summary>
        public enum AddOrEditType
        {
            OkButtonText,
            CancelButtonText,
            FrmText
        }
    }
    /// <summary>
    /// One scan board's share of a coefficient block, located by an address offset.
    /// </summary>
    public class SubPartCoefsInfo
    {
        public ScanBoardRegionInfo ScanBdInfo;
        /// <summary>
        /// offset to subpart coef info pointing
        /// </summary>
        public int AddressOffset;
        /// <summary>
        /// Null until set. The constructor stores the caller's array reference, so later changes to
        /// that array are visible here.
        /// </summary>
        public byte[] Coefs = null;

        public SubPartCoefsInfo(ScanBoardRegionInfo scanBdInfo, int addrOffset, byte[] coefs)
        {
            ScanBdInfo = scanBdInfo;
            AddressOffset = addrOffset;
            Coefs = coefs;
        }
    }
    /// <summary>
    /// Carries one target address and tag string with a byte payload.
    /// </summary>
    public class SetGammaParameter
    {
        public int addr;
        public string strTag;
        public byte[] data;//低字节在前.
    }
    #endregion
}

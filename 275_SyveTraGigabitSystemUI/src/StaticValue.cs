/*
 * Holds the static text and numbers shared by the display adjustment screens: protocol tags, UI
 * strings, column headers and value limits. Each tag is built from FrmTag, the '#' separator and a
 * command name, so ReadGammaValueTag becomes "DispalyAdjustment#ReadGamma", and each End variant
 * adds a further "#End". Static field initializers run in textual order, so FrmTag and
 * CommonProtocalTagSeperate must stay above the tags that use them. Otherwise those tags would be
 * built from null and '\0'. The tags are plain fields computed once, so changing FrmTag at runtime
 * leaves the tags already built unchanged.
 */
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Every member is static and most are writable fields, so values are read through the class
    /// name. An assignment anywhere is seen by every caller in the process.
    /// </summary>
    public class StaticValue
    {
        /// <summary>
        /// 12比特灰度色温最小值
        /// </summary>
        public static int GammaBrightMinValueFor2053 = 13;

        /// <summary>
        /// 12比特灰度色温最小值2053
        /// </summary>
        public static int GammaBrightMinValuePercentFor2053 = 5;
        #region 参数绑定
        /// <summary>
        /// 逻辑参数交互字符间隔符
        /// </summary>
        public static char CommonProtocalTagSeperate = '#';
        /// <summary>
        /// 窗体标志
        /// </summary>
        public static string FrmTag = "DispalyAdjustment";
        /// <summary>
        /// 发送卡类型（划分2个进程展示界面）
        /// </summary>
        public static string SupperDisplayName = "SupperDisplay";
        /// <summary>
        /// 读单个字节参数
        /// </summary>
        public static string ReadOnePackageSBParametersTag = FrmTag + CommonProtocalTagSeperate + "ReadOnePackageSBParameters";
        /// <summary>
        /// 读红亮度标志
        /// </summary>
        public static string ReadRedBrightTag = FrmTag + CommonProtocalTagSeperate + "ReadRedBrightness";
        /// <summary>
        /// 读绿亮度标志
        /// </summary>
        public static string ReadGreenBrightTag = FrmTag + CommonProtocalTagSeperate + "ReadGreenBrightness";
        /// <summary>
        /// 读蓝亮度标志
        /// </summary>
        public static string ReadBlueBrightTag = FrmTag + CommonProtocalTagSeperate + "ReadBlueBrightness";
        /// <summary>
        /// 读全局亮度标志
        /// </summary>
        public static string ReadGlobalBrightTag = FrmTag + CommonProtocalTagSeperate + "ReadGlobalBrightness";

        /// <summary>
        /// 读Gamma值标志
        /// </summary>
        public static string ReadGammaValueTag = FrmTag + CommonProtocalTagSeperate + "ReadGamma";

        /// <summary>
        /// 读配置寄存器标志
        /// </summary>
        public static string ReadConfigRegisterTag = FrmTag + CommonProtocalTagSeperate + "ReadConfigRegister";

        /// <summary>
        /// 读驱动IC标志
        /// </summary>
        public static string ReadDriverTypeTag = FrmTag + CommonProtocalTagSeperate + "ReadDriverType";

        /// <summary>
        /// 发送红色亮度标志
        /// </summary>
        public static string SendRedBrightTag = FrmTag + CommonProtocalTagSeperate + "SetRedBrightness";
        /// <summary>
        /// 发送虚拟红亮度标志
        /// </summary>
        public static string SendVRedBrightTag = FrmTag + CommonProtocalTagSeperate + "SetVRedBrightness";
        /// <summary>
        /// 发送绿色亮度标志
        /// </summary>
        public static string SendGreenBrightTag = FrmTag + CommonProtocalTagSeperate + "SetGreenBrightness";
        /// <summary>
        /// 发送蓝亮度标志
        /// </summary>
        public static string SendBlueBrightTag = FrmTag + CommonProtocalTagSeperate + "SetBlueBrightness";
        /// <summary>
        /// 发送全局亮度标志
        /// </summary>
        public static string SendGlobalBrightTag = FrmTag + CommonProtocalTagSeperate + "SetGlobalBrightness";
  /// <summary>
        /// 发送Gamma标志
        /// </summary>
        public static string SendGammaValueTag = FrmTag + CommonProtocalTagSeperate + "SetGamma";
        /// <summary>
        /// 发送自定义Gamma曲线标志
        /// </summary>
        public static string SendGammaTableTag = FrmTag + CommonProtocalTagSeperate + "SetRedGammaTable";
        /// <summary>
        /// 发送自定义Gamma曲线结束标志
        /// </summary>
        public static string SendGammaTableEndTag = FrmTag + CommonProtocalTagSeperate + "SetRedGammaTable" + CommonProtocalTagSeperate + "End";

        /// <summary>
        /// 发送配置寄存器标志
        /// </summary>
        public static string SendConfigRegisterTag = FrmTag + CommonProtocalTagSeperate + "SetConfigRegister";
        /// <summary>
        /// 参数保存至硬件标志
        /// </summary>
        public static string SendSaveToHWTag = FrmTag + CommonProtocalTagSeperate + "SetParameterStore2SpiFlash";
        /// <summary>
        /// 参数保存至硬件标志结束   
        /// </summary>
        public static string SendSaveToHWEndTag = FrmTag + CommonProtocalTagSeperate + "SetParameterStore2SpiFlash" + CommonProtocalTagSeperate + "End";

        /// <summary>
        /// 读发送卡光探头值
        /// </summary>
        public static string ReadSenderLightSensorTag = FrmTag + CommonProtocalTagSeperate + "ReadSenderBrightnessLux";
        /// <summary>
        /// 读多功能卡光探头值
        /// </summary>
        public static string ReadFCLightSensorTag = FrmTag + CommonProtocalTagSeperate + "FuncCard_ReadOutDeviceValue";

        /// <summary>
        /// 读图像引擎参数
        /// </summary>
        public static string GetImageQualityInfo = FrmTag + CommonProtocalTagSeperate + "GetImageQualityInfo";

        /// <summary>
        /// The tag text is "DispalyAdjustment#GetGammaModeInfo", the Get counterpart of
        /// SetGammaMode below.
        /// </summary>
        public static string GetGammaModeInfo = FrmTag + CommonProtocalTagSeperate + "GetGammaModeInfo";

        /// <summary>
        /// 写图像引擎参数
        /// </summary>
        public static string SetImageQualityInfo = FrmTag + CommonProtocalTagSeperate + "SetImageQualityInfo";

        /// <summary>
        /// The tag text is "DispalyAdjustment#SetGammaMode". SetGammaModeEnd is this same text with
        /// "#End" appended.
        /// </summary>
        public static string SetGammaMode= FrmTag + CommonProtocalTagSeperate + "SetGammaMode";

        /// <summary>
        /// 写图像引擎参数结束    
        /// </summary>
        public static string SetImageQualityInfoEnd = FrmTag + CommonProtocalTagSeperate + "SetImageQualityInfo" + CommonProtocalTagSeperate + "End";

        /// <summary>
        /// Appends the separator and "End" to the SetGammaMode text, giving
        /// "DispalyAdjustment#SetGammaMode#End". This follows the same pattern as
        /// SetImageQualityInfoEnd and SendSaveToHWEndTag.
        /// </summary>
        public static string SetGammaModeEnd = FrmTag + CommonProtocalTagSeperate + "SetGammaMode" + CommonProtocalTagSeperate + "End";

        #endregion

        #region 显示屏调节

        /// <summary>
        /// Two choices in display order: index 0 is "fixed value" and index 1 is "custom". A
        /// selected index maps straight to one of these, so reordering the array changes what each
        /// index means.
        /// </summary>
        public static string[] GammaAdjustTypeStr = new string[] { "固定值", "自定义" };
        /// <summary>
        /// 支持选择调节g亮度
        /// </summary>
        public static string[] IsSupportGammaAdjustStr = new string[] { "是", "否" };
        /// <summary>
        /// 色度临时文件目录
        /// </summary>
        public static readonly string CORTEMPDICPATH = Application.StartupPath + "\\ClrTempFile";

        /// <summary>
        /// 本界面
        /// </summary>
        public static string BrightAdjustFrmMainText = "显示屏调节";
        /// <summary>
        /// Each array here and in the three classes below holds three texts in the order of
        /// AddOrEditType: OK button, cancel button, window title. For example,
        /// (int)AddOrEditType.FrmText is 2, which picks the "add scheduled adjustment info" title
        /// from AddSchedualText.
        /// </summary>
        public static class AddOrEditSchedualInfo
        {
            /// <summary>
            /// 添加定时调节指令、编辑定时调节信息
            /// </summary>
            public static string[] AddSchedualText = new string[] { "添加", "退出", "添加定时调节信息" };
            /// <summary>
            /// 编辑定时调节信息
            /// </summary>
            public static string[] EditSchedualText = new string[] { "确定", "取消", "编辑选中定时调节信息" };
        }

        /// <summary>
        /// Unlike the other Add arrays, the OK-button slot here reads "import color temperature".
        /// </summary>
        public static class AddOrEditColorTemp
        {
            /// <summary>
            /// 添加色温信息
            /// </summary>
            public static string[] AddColorTempText = new string[] { "导入色温", "退出", "添加色温信息" };
            /// <summary>
            /// 编辑色温信息
            /// </summary>
            public static string[] EditColorTempText = new string[] { "确定", "取消", "编辑选中色温信息" };
        }

        /// <summary>
        /// The Add texts are add, exit and title, and the Edit texts are confirm, cancel and title,
        /// all indexed by AddOrEditType.
        /// </summary>
        public static class AddOrEditBrightInfo
        {
            /// <summary>
            /// 添加亮度信息
            /// </summary>
            public static string[] AddBrightInfoText = new string[] { "添加", "退出", "添加亮度信息" };
            /// <summary>
            /// 编辑亮度信息
            /// </summary>
            public static string[] EditBrightInfoText = new string[] { "确定", "取消", "编辑选中亮度信息" };
        }

        /// <summary>
        /// Both arrays use the same three-slot layout. The second serves the custom Gamma
        /// adjustment window, with send and close as its button texts.
        /// </summary>
        public static class AddSchedualOrCustomAdjust
        {
            /// <summary>
            /// 添加自定义Gamma信息
            /// </summary>
            public static string[] AddSchedualGammaText = new string[] { "确定", "取消", "添加自定义Gamma信息" };
            /// <summary>
            ///  自定义亮度调节
            /// </summary>
            public static string[] CustomGammaAdjustText = new string[] { "发送", "关闭", "自定义Gamma调节" };
        }

        /// <summary>
        /// Notice text for scheduled adjustment, made of two lines joined by \n, each indented by
        /// two spaces. It says the schedule table drives brightness, Gamma and color temperature,
        /// and that the Configure button edits that table.
        /// </summary>
        public static string SchedualBrightNoticeInf = "  “定时调节”:调节软件根据定时指令表调节显示屏的亮度、Gamma和色温!\n"
                                                        + "  点击“配置”按钮可对定时指令表进行配置!";
        /// <summary>
        /// Uses the same two-line layout; auto adjustment follows the ambient brightness.
        /// </summary>
        public static string AutoBrightNoticeInf = "  “自动调节”:调节软件根据环境亮度调节显示屏的亮度!\n"
                                                        + "  点击“配置”按钮可对自动亮度调节信息进行配置!";
        /// <summary>
        /// Uses the same two-line layout; smart adjustment mixes scheduled and auto adjustment.
        /// </summary>
        public static string SmartBrightNoticeInf = "  “智能调节”:调节将定时调节与自动调节混合调节!\n"
                                                        + "  点击“配置”按钮可对智能亮度调节信息进行配置!";
        /// <summary>
        /// Message shown when opening the smart brightness configuration fails. It suggests a
        /// process may still be running and asks the user to retry.
        /// </summary>
        public static string OpenSmartBrightFailed = "打开智能亮度配置失败,可能进程未关闭或者其他原因，请重试...";


        /// <summary>
        /// 添加调节、编辑
        /// </summary>
        public enum AddOrEditType
        {
            /// <summary>
            /// Value 0, which selects the OK button text slot.
            /// </summary>
            OkButtonText,
            /// <summary>
            /// Value 1, which selects the cancel button text slot.
            /// </summary>
            CancelButtonText,
            /// <summary>
            /// Value 2, which selects the window title slot.
            /// </summary>
            FrmText
        }

        /// <summary>
        /// 最大的亮度值
        /// </summary>
        public static byte MaxBrightValue = 100;

        /// <summary>
        /// 最大的色温值
        /// </summary>
        public static byte MaxBrightComponent = 255;

        /// <summary>
        ///  色温调节最大的亮度百分比
        /// </summary>
        public static float MaxClrTempPercent = 100;

        /// <summary>
        /// 自动亮度调节表头内容
        /// </summary>
        public static string[] AutoBrightListColumsText = new string[] { "状态", "序号", "地址" };


        /// <summary>
        /// 选择光标头表头内容
        /// </summary>
        public static string[] SelectSensorColumsText = new string[] { "序号", "地址", "光探头值", "操作" };
        /// <summary>
        /// 光探头窗体名
        /// </summary>
        public static string[] SelectSensorFrmText = new string[] { "选择光探头", "查看光探头的值" };
        /// <summary>
        /// 读取光探头的值按钮
        /// </summary>
        public static string ReadValueStr = "读值";
        /// <summary>
        /// 发送卡名称
        /// </summary>
        public static string SenderName = "发送卡";
        /// <summary>
        /// 发送卡网口名称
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
        /// 未连接光探头：<br/>窗体提示
        /// </summary>
        public static string NoLightSensor = "未连接光探头";

        /// <summary>
        /// 显示屏低灰等级
        /// </summary>
        public static string[] GrayModeName = new string[]{ "低亮","正常","高亮","较低亮"};
        /// <summary>
        /// 显示屏低灰等级
        /// </summary>
        public static string[] GrayRealizeName = new string[] { "传统灰度", "改进灰度", "低灰优先", "性能均衡" };
        /// <summary>
        /// 新低灰上传固件版本号
        /// </summary>
        public static string StandardLowBrightMode = "标准项";

        #endregion

    }
}

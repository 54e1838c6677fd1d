/*
 * Shared constants and text for display adjustment: command tags, limits, a data path and
 * interface strings grouped in nested classes. Each tag is built from the form tag, the '#'
 * separator and a command name, and end tags add one more '#End' part. Apart from the path, every
 * field of StaticValue and its nested classes is public static and not readonly, so any code can
 * change a value for the whole process.
 */
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    /// <summary>
    /// Plain holder for an address, a string tag and a data block.
    /// </summary>
    public class SetGammaParameter
    {
        public int addr;
        public string strTag;
        public byte[] data;
    }

    public class StaticValue
    {
        /// <summary>
        /// Numbers named for 2053, used as given; because they are static and writable, a change
        /// here reaches every reader.
        /// </summary>
        public static int GammaBrightMinValueFor2053 = 13;
        public static int GammaBrightMinValuePercentFor2053 = 5;
        /// <summary>
        /// Static fields initialize in text order, so this separator and FrmTag must stay above the
        /// tags built from them. If moved below, the tags would be built from '\0' and null.
        /// </summary>
        public static char CommonProtocalTagSeperate = '#';
        public static string FrmTag = "DispalyAdjustment";
        public static string SupperDisplayName = "SupperDisplay";
        /// <summary>
        /// For example, this gives "DispalyAdjustment#ReadRedBrightness".
        /// </summary>
        public static string ReadOnePackageSBParametersTag = FrmTag + CommonProtocalTagSeperate + "ReadOnePackageSBParameters";
        public static string ReadRedBrightTag = FrmTag + CommonProtocalTagSeperate + "ReadRedBrightness";
        public static string ReadGreenBrightTag = FrmTag + CommonProtocalTagSeperate + "ReadGreenBrightness";
        public static string ReadBlueBrightTag = FrmTag + CommonProtocalTagSeperate + "ReadBlueBrightness";
        public static string ReadGlobalBrightTag = FrmTag + CommonProtocalTagSeperate + "ReadGlobalBrightness";
        public static string ReadGammaValueTag = FrmTag + CommonProtocalTagSeperate + "ReadGamma";
        public static string ReadConfigRegisterTag = FrmTag + CommonProtocalTagSeperate + "ReadConfigRegister";
        public static string ReadDriverTypeTag = FrmTag + CommonProtocalTagSeperate + "ReadDriverType";
        public static string SendRedBrightTag = FrmTag + CommonProtocalTagSeperate + "SetRedBrightness";
        public static string SendVRedBrightTag = FrmTag + CommonProtocalTagSeperate + "SetVRedBrightness";
        public static string SendGreenBrightTag = FrmTag + CommonProtocalTagSeperate + "SetGreenBrightness";
        public static string SendBlueBrightTag = FrmTag + CommonProtocalTagSeperate + "SetBlueBrightness";
        public static string SendGlobalBrightTag = FrmTag + CommonProtocalTagSeperate + "SetGlobalBrightness";
        public static string SendGammaValueTag = FrmTag + CommonProtocalTagSeperate + "SetGamma";
        /// <summary>
        /// The gamma table tag and its end tag share the SetRedGammaTable name; the end tag is
        /// "DispalyAdjustment#SetRedGammaTable#End".
        /// </summary>
        public static string SendGammaTableTag = FrmTag + CommonProtocalTagSeperate + "SetRedGammaTable";
        public static string SendGammaTableEndTag = FrmTag + CommonProtocalTagSeperate + "SetRedGammaTable" + CommonProtocalTagSeperate + "End";
        public static string SendConfigRegisterTag = FrmTag + CommonProtocalTagSeperate + "SetConfigRegister";
        public static string SendSaveToHWTag = FrmTag + CommonProtocalTagSeperate + "SetParameterStore2SpiFlash";
        public static string SendSaveToHWEndTag = FrmTag + CommonProtocalTagSeperate + "SetParameterStore2SpiFlash" + CommonProtocalTagSeperate + "End";
        public static string ReadSenderLightSensorTag = FrmTag + CommonProtocalTagSeperate + "ReadSenderBrightnessLux";
        public static string ReadFCLightSensorTag = FrmTag + CommonProtocalTagSeperate + "FuncCard_ReadOutDeviceValue";
        public static string GetImageQualityInfo = FrmTag + CommonProtocalTagSeperate + "GetImageQualityInfo";
        public static string GetGammaModeInfo = FrmTag + CommonProtocalTagSeperate + "GetGammaModeInfo";
        public static string SetImageQualityInfo = FrmTag + CommonProtocalTagSeperate + "SetImageQualityInfo";
        public static string SetGammaMode = FrmTag + CommonProtocalTagSeperate + "SetGammaMode";
        public static string SetImageQualityInfoEnd = FrmTag + CommonProtocalTagSeperate + "SetImageQualityInfo" + CommonProtocalTagSeperate + "End";
        public static string SetGammaModeEnd = FrmTag + CommonProtocalTagSeperate + "SetGammaMode" + CommonProtocalTagSeperate + "End";
        /// <summary>
        /// Two-entry arrays. An array held in a static field can still have its entries
        /// overwritten.
        /// </summary>
        public static string[] GammaAdjustTypeStr = new string[] { "固定值", "自定义" };
        public static string[] IsSupportGammaAdjustStr = new string[] { "是", "否" };
        /// <summary>
        /// The only readonly field. It is built once, at type initialization, from the WinForms
        /// startup folder plus a ClrTempFile folder name.
        /// </summary>
        public static readonly string CORTEMPDICPATH = Application.StartupPath + "\\ClrTempFile";
        public static string BrightAdjustFrmMainText = "显示屏调节";
        public static string SchedualBrightNoticeInf = "  “定时调节”:调节软件根据定时指令表调节显示屏的亮度、Gamma和色温!\n  点击“配置”按钮可对定时指令表进行配置!";
        public static string AutoBrightNoticeInf = "  “自动调节”:调节软件根据环境亮度调节显示屏的亮度!\n  点击“配置”按钮可对自动亮度调节信息进行配置!";
        public static string SmartBrightNoticeInf = "  “智能调节”:调节将定时调节与自动调节混合调节!\n  点击“配置”按钮可对智能亮度调节信息进行配置!";
        public static string OpenSmartBrightFailed = "打开智能亮度配置失败,可能进程未关闭或者其他原因，请重试...";
        /// <summary>
        /// Limits: 100 for brightness, 255 for a colour component, and 100 for colour temperature
        /// percent.
        /// </summary>
        public static byte MaxBrightValue = 100;
        public static byte MaxBrightComponent = 255;
        public static float MaxClrTempPercent = 100f;
        /// <summary>
        /// Column headers: three for the auto brightness list and four for sensor selection.
        /// </summary>
        public static string[] AutoBrightListColumsText = new string[] { "状态", "序号", "地址" };
        public static string[] SelectSensorColumsText = new string[] { "序号", "地址", "光探头值", "操作" };
        public static string[] SelectSensorFrmText = new string[] { "选择光探头", "查看光探头的值" };
        public static string ReadValueStr = "读值";
        public static string SenderName = "发送卡";
        public static string SenderPortName = "网口";
        public static string FuncCardName = "多功能卡";
        public static string OutDeviceName = "外设";
        public static string LightSensor = "光探头";
        public static string NoLightSensor = "未连接光探头";
        /// <summary>
        /// Four entries in each of these two arrays.
        /// </summary>
        public static string[] GrayModeName = new string[] { "低亮", "正常", "高亮", "较低亮" };
        public static string[] GrayRealizeName = new string[] { "传统灰度", "改进灰度", "低灰优先", "性能均衡" };
        public static string StandardLowBrightMode = "标准项";

        /// <summary>
        /// Each nested class holds two three-entry text arrays, one for adding and one for editing.
        /// </summary>
        public static class AddOrEditSchedualInfo
        {
            public static string[] AddSchedualText = new string[] { "添加", "退出", "添加定时调节信息" };
            public static string[] EditSchedualText = new string[] { "确定", "取消", "编辑选中定时调节信息" };
        }

        public static class AddOrEditColorTemp
        {
            public static string[] AddColorTempText = new string[] { "导入色温", "退出", "添加色温信息" };
            public static string[] EditColorTempText = new string[] { "确定", "取消", "编辑选中色温信息" };
        }

        public static class AddOrEditBrightInfo
        {
            public static string[] AddBrightInfoText = new string[] { "添加", "退出", "添加亮度信息" };
            public static string[] EditBrightInfoText = new string[] { "确定", "取消", "编辑选中亮度信息" };
        }

        public static class AddSchedualOrCustomAdjust
        {
            public static string[] AddSchedualGammaText = new string[] { "确定", "取消", "添加自定义Gamma信息" };
            public static string[] CustomGammaAdjustText = new string[] { "发送", "关闭", "自定义Gamma调节" };
        }

        /// <summary>
        /// Members are 0, 1 and 2, the same positions as the three entries of each array in the
        /// nested text classes above.
        /// </summary>
        public enum AddOrEditType
        {
            OkButtonText,
            CancelButtonText,
            FrmText
        }
    }
}

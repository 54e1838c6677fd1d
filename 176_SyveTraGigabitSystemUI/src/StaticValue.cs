/*
 * Shared UI constants: protocol tag strings, the colour temperature file folder and brightness
 * limits. Each tag joins FrmTag, the separator and a command name, giving for example
 * DispalyAdjustment#ReadRedBrightness.
 */
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public class StaticValue
    {
        /// <summary>
        /// Static fields are initialised in declaration order, so this separator and FrmTag must
        /// stay above the tags built from them, or those tags would be built from '\0' and null.
        /// These fields are writable, but changing them later does not rebuild tags that were
        /// already built.
        /// </summary>
        public static char CommonProtocalTagSeperate = '#';
        public static string FrmTag = "DispalyAdjustment";
        public static string SupperDisplayName = "SupperDisplay";
        /// <summary>
        /// The members name an OK button text, a Cancel button text and a form text.
        /// </summary>
        public enum AddOrEditType
        {
            OkButtonText,
            CancelButtonText,
            FrmText,
        }
        public static string ReadOnePackageSBParametersTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("ReadOnePackageSBParameters");
        public static string ReadRedBrightTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("ReadRedBrightness");
        public static string ReadGreenBrightTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("ReadGreenBrightness");
        public static string ReadBlueBrightTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("ReadBlueBrightness");
        public static string ReadGlobalBrightTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("ReadGlobalBrightness");
        public static string ReadGammaValueTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("ReadGamma");
        public static string ReadConfigRegisterTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("ReadConfigRegister");
        public static string ReadDriverTypeTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("ReadDriverType");
        public static string SendRedBrightTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("SetRedBrightness");
        public static string SendVRedBrightTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("SetVRedBrightness");
        public static string SendGreenBrightTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("SetGreenBrightness");
        public static string SendBlueBrightTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("SetBlueBrightness");
        public static string SendWhiteBrightTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("SetWhiteBrightness");
        public static string SendGlobalBrightTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("SetGlobalBrightness");
        public static string SendGammaValueTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("SetGamma");
        public static string SendGammaTableTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("SetRedGammaTable");
        /// <summary>
        /// End variants append the separator and End to the base tag, giving
        /// DispalyAdjustment#SetRedGammaTable#End here.
        /// </summary>
        public static string SendGammaTableEndTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("SetRedGammaTable") + CommonProtocalTagSeperate.ToString() + ("End");
        public static string SendConfigRegisterTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("SetConfigRegister");
        /// <summary>
        /// The save tag uses the command name SetParameterStore2SpiFlash, and the next field adds
        /// #End to it.
        /// </summary>
        public static string SendSaveToHWTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("SetParameterStore2SpiFlash");
        public static string SendSaveToHWEndTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("SetParameterStore2SpiFlash") + CommonProtocalTagSeperate.ToString() + ("End");
        public static string ReadSenderLightSensorTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("ReadSenderBrightnessLux");
        public static string ReadFCLightSensorTag = FrmTag + CommonProtocalTagSeperate.ToString() + ("FuncCard_ReadOutDeviceValue");

        /// <summary>
        /// 画质调节中读图像质量信息和Gamma校正模式
        /// </summary>
        public static string GetImageQualityInfo = FrmTag + CommonProtocalTagSeperate.ToString() + ("GetImageQualityInfo");
        public static string GetGammaModeInfo = FrmTag + CommonProtocalTagSeperate.ToString() + ("GetGammaModeInfo");
        public static string SetImageQualityInfo = FrmTag + CommonProtocalTagSeperate.ToString() + ("SetImageQualityInfo");
        public static string SetGammaMode = FrmTag + CommonProtocalTagSeperate.ToString() + ("SetGammaMode");
        public static string SetImageQualityInfoEnd = FrmTag + CommonProtocalTagSeperate.ToString() + ("SetImageQualityInfo") + CommonProtocalTagSeperate.ToString() + ("End");
        /// <summary>
        /// Like the other End tags, these extend the matching Set tag with #End, for example
        /// DispalyAdjustment#SetGammaMode#End.
        /// </summary>
        public static string SetGammaModeEnd = FrmTag + CommonProtocalTagSeperate.ToString() + ("SetGammaMode") + CommonProtocalTagSeperate.ToString() + ("End");

        /// <summary>
        /// Readonly and computed once from the executable's folder, so C:\App gives
        /// C:\App\ClrTempFile.
        /// </summary>
        public static readonly string CORTEMPDICPATH = Application.StartupPath + @"\ClrTempFile";
        /// <summary>
        /// Both limits are bytes: 100 for a brightness value and 255 for one colour component.
        /// </summary>
        public static byte MaxBrightValue = 100;
        public static byte MaxBrightComponent = 255;

        /// <summary>
        /// An upper bound of 100 for colour temperature percentages, held as a float.
        /// </summary>
        public static float MaxClrTempPercent = 100;

    }
}

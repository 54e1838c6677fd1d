#region using

using System.Collections;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;

#endregion using

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 灯板灌点配置类。
    /// </summary>
    public partial class Form_LightPlankFlashConfig : System.Windows.Forms.Form, ILCTFunctionForm
    {
        #region 静态字段

        /// <summary>
        /// Static, so one value is shared by all instances of the form. It starts empty, not null.
        /// </summary>
#if FORM_LIGHTPLANKFLASHCONFIG_COPY // repeats members that Form_LightPlankFlashConfig.cs holds fuller
        public static string LanguageFileName = "";

        /// <summary>
        /// Shared across instances like the language file name, and also starts empty rather than
        /// null.
        /// </summary>
        public static string ProtocalLangFileName = "";

        /// <summary>
        /// Stays null until something assigns it, so every reader has to check for null first.
        /// Being static, one table is shared by all instances of the form.
        /// </summary>
        public static Hashtable HsLangTable = null;
#endif

        #endregion 静态字段

        #region 枚举

        /// <summary>
        /// 每个顶线配置信息。
        /// </summary>
        public enum FlashTopType
        {
            /// <summary>
            /// 组合1（对应控制器X5）。
            /// </summary>
            X5,
            /// <summary>
            /// 组合2（对应控制器A1，部分使用X5的客户也归为此类）。
            /// </summary>
            A1_9,
            /// <summary>
            /// 组合3（对应控制器A1S-6010,暂时市场没有使用）。
            /// </summary>
            A1_6,
            /// <summary>
            /// 组合1（对应控制器N4）。
            /// </summary>
            N4_3_1,
            /// <summary>
            /// 组合2（对应控制器N4，其中一个顶线正常配置，另一个顶线配置为“01010000”，部分使用N4的客户也归为此类）。
            /// </summary>
            N4_1_3,
            /// <summary>
            /// 组合3（对应控制器N4，其中一个顶线正常配置，另一个顶线配置为“11110000”，部分使用N4的客户也归为此类）。
            /// </summary>
            N4_1_5,
            /// <summary>
            /// 组合4（对应控制器N4，其中一个顶线正常配置，另一个顶线配置为“11000000”，部分使用N4的客户也归为此类）。
            /// </summary>
            N4_5_1,
            /// <summary>
            /// 组合5（对应控制器N4，其中一个顶线正常配置，另一个顶线配置为“10000000”）。
            /// </summary>
            N4_4_1,
            /// <summary>
            /// 组合6（对应控制器N4，其中一个顶线正常配置，另一个顶线配置为全“0”）。
            /// </summary>
            N4_1_4,
            /// <summary>
            /// 新组合2、3（含A2、A3系列）。
            /// </summary>
            A2_5,
            /// <summary>
            /// A2_9, A3_47 and A3_9 belong to the new combination 2/3 group with A2_5. Members take
            /// implicit values in declaration order, so inserting or reordering any member changes
            /// the numbers of every member after it.
            /// </summary>
            A2_9,
            A3_47,
            A3_9,
            /// <summary>
            /// 新组合1（含N3、N5系列）。
            /// </summary>
            N3,
            N5,
            /// <summary>
            /// 新组合4（含X7、X9系列）。
            /// </summary>
            X10,
            /// <summary>
            /// X16 and X20 belong to the new combination 4 group with X10.
            /// </summary>
            X16,
            X20,
            /// <summary>
            /// 新增8位上报（含XD6、XD10系列）。
            /// </summary>
            XD6,
            XD10,
            /// <summary>
            /// 自定义。
            /// </summary>
            Custom,
        }

        #endregion 枚举
    }
}

/*
 * Base user control that holds a shared language table and, for a given decode type, fills an
 * LSExtendUI with visibility, a label and a value range. On Load it copies the language table from
 * the static Form_LEDScreenConfig.HsLangTable, which GetTotalNumberShowValue then uses for label
 * lookup, so calls made before Load see only a table the caller set.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_ChipExtendBase : UserControl
    {
        #region 数据成员

        /// <summary>
        /// 多语言
        /// </summary>
        public Hashtable LanguageTable { get; set; }
        #endregion
        #region 构造函数(Constructor)
        public UC_ChipExtendBase()
        {
            InitializeComponent();
        }
        #endregion
        #region 事件(Events)
        private void UC_ChipExtendBase_Load(object sender, EventArgs e)
        {
            //更新多语言
            UpdateLanguage();
        }
        #endregion
        #region  方法(Methods)

        /// <summary>
        /// 根据扫描板类型发送值
        /// </summary>
        public void GetTotalNumberShowValue(Common.DecodeType decodeType,ref LSExtendUI lsExtendUI)
        {
            // Visible by default, so only the decode types listed in the group below end up
            // hidden.
            lsExtendUI.IsVisible = true;
            switch (decodeType)
            {
                case Common.DecodeType.Decode2067:
                case Common.DecodeType.Decode2116:
                    string lineVanishingValue;
                    // If the lookup fails, the built-in label is used instead, so LableStr is
                    // always set for these types.
                    if (!CustomTransform.GetLanguageString("LineVanishing", LanguageTable, out lineVanishingValue))
                    {
                        lineVanishingValue = "行管消影";
                    }
                    lsExtendUI.LableStr = lineVanishingValue;
                    // These two decode types get the range 8..23.
                    lsExtendUI.TotalMaxValue = 23;
                    lsExtendUI.TotalMinValue = 8;
                    break;
                case Common.DecodeType.Decode57651:
                case Common.DecodeType.Decode1969:
                case Common.DecodeType.Decode57651Sync:
                case Common.DecodeType.Decode2037:
                case Common.DecodeType.Decode5658p:
                case Common.DecodeType.DecodeFM6363:
                case Common.DecodeType.DecodeFM6363To57651:
                case Common.DecodeType.Decode3038FM5868x:
                    lsExtendUI.IsVisible = false;
                    break;
                case Common.DecodeType.Decode2116MUX3_16:
                case Common.DecodeType.Decode2116MUX5_16:
                    // Same label lookup as above, but the MUX variants use the narrower range
                    // 0..15.
                    if (!CustomTransform.GetLanguageString("LineVanishing", LanguageTable, out lineVanishingValue))
                    {
                        lineVanishingValue = "行管消影";
                    }
                    lsExtendUI.LableStr = lineVanishingValue;
                    lsExtendUI.TotalMaxValue = 15;
                    lsExtendUI.TotalMinValue = 0;
                    break;
                case Common.DecodeType.DecodeFM6364:
                    // Only the range 1..512 is set here, so LableStr keeps whatever the passed
                    // object already held.
                    lsExtendUI.TotalMaxValue = 512;
                    lsExtendUI.TotalMinValue = 1;
                    break;
                default:
                    // Unlisted decode types only get IsVisible = true, and keep their existing
                    // label and range.
                    break;
            }
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        private void UpdateLanguage()
        {
            Hashtable ht = Form_LEDScreenConfig.HsLangTable;
            // Only the reference is stored, so later changes to the static table are visible here.
            LanguageTable = ht;
        }
        #endregion
    }
}

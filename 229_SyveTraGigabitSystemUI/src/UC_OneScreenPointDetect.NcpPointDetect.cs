using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Windows.Forms;
using Nova.Drawing;
using System.Xml.XPath;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_OneScreenPointDetect : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 单屏不支持点检：参数区置灰并给出提示。
        /// </summary>
        private void ShowNcpNotSupportPointDetect()
        {
            _isNcpPointDetectMode = true;
            _isSupportDetectPoint = false;

            // Pass false so the NCP mode flag set just above stays true. The rows and radios are
            // still made visible and enabled again before the two areas below are disabled.
            ResetNcpPointDetectUi(false);
            groupBox_pdParams.Enabled = false;
            panel_operateButton.Enabled = false;

            string message = "";
            string key = "NotSupportDetectPoint";
            // The built-in text is used when the key is missing from the language table.
            if (!Common.CustomTransform.GetLanguageString(key, FrmPointDetect.HsLangTable, out message))
            {
                message = "该显示屏不支持点检！";
            }
            ShowUIInfo(true, message, key);
        }

        /// <summary>
        /// 恢复常规参数区。
        /// </summary>
        private void ResetNcpPointDetectUi()
        {
            ResetNcpPointDetectUi(true);
        }

        /// <summary>
        /// True also leaves NCP mode and resets the detect type to 0, while false only restores the
        /// layout.
        /// </summary>
        private void ResetNcpPointDetectUi(bool clearNcpMode)
        {
            if (clearNcpMode)
            {
                _isNcpPointDetectMode = false;
                _ncpDetectType = 0;
            }

            panel_detectTypeSelect.Visible = true;
            SetDetectTypeSelectRadiosEnabled(true);
            SetTableLayoutRowVisible(1, panel_thresholdShow, true);
            SetTableLayoutRowVisible(2, panel5, true);
            SetTableLayoutRowVisible(3, panel10, true);
        }

        private void SetDetectTypeSelectRadiosEnabled(bool enabled)
        {
            foreach (Control child in panel_detectTypeSelect.Controls)
            {
                RadioButton rb = child as RadioButton;
                if (rb == null) continue;
                // AutoCheck follows Enabled, so when off a click does not change which radio is
                // checked.
                rb.AutoCheck = enabled;
                rb.Enabled = enabled;
            }
        }

        private void SetTableLayoutRowVisible(int rowIndex, Control rowControl, bool visible)
        {
            // A missing control or a row index outside RowStyles is ignored without error.
            if (rowControl == null || tableLayoutPanel1 == null || rowIndex < 0 || rowIndex >= tableLayoutPanel1.RowStyles.Count)
            {
                return;
            }

            rowControl.Visible = visible;
            if (visible)
            {
                tableLayoutPanel1.RowStyles[rowIndex].SizeType = SizeType.Percent;
                tableLayoutPanel1.RowStyles[rowIndex].Height = 25f;
            }
            else
            {
                // A hidden row gets absolute height 0 and takes no space, so the shown percent
                // rows share the table.
                tableLayoutPanel1.RowStyles[rowIndex].SizeType = SizeType.Absolute;
                tableLayoutPanel1.RowStyles[rowIndex].Height = 0f;
            }
        }
#if UC_ONESCREENPOINTDETECT_DISPOSE_COPY // repeats Dispose of UC_OneScreenPointDetect.Designer.cs, which is built
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#endif
    }
}

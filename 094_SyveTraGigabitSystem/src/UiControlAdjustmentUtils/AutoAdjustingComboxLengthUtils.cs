/*
 * Widens a combo box's drop-down list to fit its longest item text. It accepts a WinForms ComboBox
 * or a ToolStripComboBox and silently ignores any other object.
 */
namespace SyveTra.GigabitSystem.UiControlAdjustmentUtils
{
    #region using

    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    #endregion using

    #region 自动调整下拉列表框的宽度

    /// <summary>
    /// 自动调整下拉列表框的宽度
    /// </summary>
    public class AutoAdjustingComboxLengthUtils
    {
        /// <summary>
        /// The protected constructor blocks direct construction while the static method is called
        /// on the type.
        /// </summary>
        protected AutoAdjustingComboxLengthUtils()
        {
        }

        public static void AdjustComboBoxDropDownListWidth(object comboBox)
        {
            Graphics grep = null;

            try
            {
                ComboBox cob = null;

                if (comboBox is ComboBox)
                {
                    cob = (ComboBox)comboBox;
                }
                else if (comboBox is ToolStripComboBox)
                {
                    var toolComboBox = (ToolStripComboBox)comboBox;
                    cob = toolComboBox.ComboBox;
                }
                else
                {
                    return;
                }

                // Starting from the control's own width means the drop-down is never made narrower
                // than the box itself.
                int maxWidth = cob.Width;
                grep = cob.CreateGraphics();
                Font font = cob.Font;
                // Room for the vertical scroll bar is added to each measured width only when there
                // are more items than the list shows at once.
                int vertScrollBarWidth = (cob.Items.Count > cob.MaxDropDownItems) ? (SystemInformation.VerticalScrollBarWidth) : 0;
                foreach (var item in cob.Items)
                {
                    if (item == null)
                    {
                        continue;
                    }

                    // Example: Width 100, items measuring 80.6 and 130.4, and a 17-pixel scroll
                    // bar give widths 97 and 147 after truncation, so DropDownWidth becomes 147.
                    int newWidth = (int)grep.MeasureString(item.ToString().Trim(), font).Width + vertScrollBarWidth;
                    maxWidth = (maxWidth < newWidth) ? newWidth : maxWidth;
                }

                cob.DropDownWidth = maxWidth;
            }
            finally
            {
                // The Graphics object from CreateGraphics is disposed even if measuring throws; it
                // is still null after the early return for unsupported objects.
                if (grep != null)
                {
                    grep.Dispose();
                }
            }
        }
    }

    #endregion 自动调整下拉列表框的宽度
}

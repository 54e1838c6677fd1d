/*
 * A modal dialog that edits one receiving card's ID and its correction area (start column, start
 * row, width, height) relative to its cabinet. The caller must assign ScanBoardRegionInfo before
 * showing the dialog, because Load fills the controls from that object and OK writes back into it.
 * An empty MrvID marks a fresh entry, and the area then defaults to the whole board starting at
 * 0,0. OK rejects a blank ID with a message and keeps the dialog open. Otherwise it stores the
 * trimmed ID, marks the area valid and returns DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol;
using Novc.Platform.DAL.Player.Access;
using Nova.Lct.Framework.Common;
using Nova.Control;
using Nova.Resource.Language;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_ModifyCabinetID : System.Windows.Forms.Form , ILCTFunctionForm
    {
        /// <summary>
        /// cabinetfactoryconfigobj
        /// </summary>
        private ScanBoardRegionInfo _scanBoardRegionInfo;

        /// <summary>
        /// 字符串空检验,当为空时，则认为为默认值
        /// </summary>
        private String strHasNullID = "接收卡ID不能为空";

        /// <summary>
        /// @brief
        ///     不正常字符数组
        /// <para>Date: 2012-10-19</para>
        /// </summary>
        private char[] UnormalChars = new char[] { '/', ':', '*', '?', '"', '<', '>', '\\', '|', '\'', '@' };
        /// <summary>
        /// @brief
        ///     自适应字体对象
        /// <para>Date: 2012-12-03</para>
        /// </summary>
        public Nova.Drawing.FontAdjuster AdjusterFontObj = new Nova.Drawing.FontAdjuster();

        /// <summary>
        /// cabinetfactoryconfigobj
        /// </summary>
        public ScanBoardRegionInfo ScanBoardRegionInfo
        {
            // This must be set before the form loads, because Load and the OK handler dereference
            // it without a null check.
            get { return _scanBoardRegionInfo; }
            set { _scanBoardRegionInfo = value; }
        }

        /// <summary>
        /// @brief
        ///     构造
        /// <para>Date: 2013-04-03</para>
        /// </summary>
        public Frm_ModifyCabinetID()
        {
            InitializeComponent();
        }

        /// <summary>
        /// @brief
        ///     不在ID号的不正常字符数组当中
        /// <para>Date: 2012-10-19</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">e</param>
        private void textBox_MrvID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A key matching any entry in UnormalChars is marked handled, so that character never
            // reaches the text box; all other keys pass through.
            for (int i = 0; i < UnormalChars.Length; i++)
            {
                if (e.KeyChar == UnormalChars[i])
                {
                    // 是否处理 KeyPress 事件。如果设置为 true，则键盘按键被忽略，控件看不到击键过程。
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// @brief
        ///     点击确定按钮后调用，将设置值返回
        /// <para>Date: 2013-04-03</para>
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void crystalButton_ok_Click(object sender, EventArgs e)
        {
            //将自己的ID信息返回到设置当中去
            if(!CustomTransform.GetLanguageString("strHasNullID", Frm_CorrectionConfig.HsLangTable, out strHasNullID))
            {
                // The lookup overwrites strHasNullID through its out parameter, so when the lookup
                // fails the built-in text has to be restored.
                strHasNullID = "接收卡ID不能为空";
            }
            // An ID made only of whitespace counts as blank, and returning without setting
            // DialogResult keeps the dialog open so the user can correct it.
            if (string.IsNullOrEmpty(textBox_MrvID.Text.Trim()))
            {
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                                                        strHasNullID , "",
                                                        MessageBoxButtons.OK,
                                                        Nova.Windows.Forms.MessageBoxIconType.Information);
                return;
            }

            // The stored ID is trimmed, so leading or trailing spaces never reach the region info.
            _scanBoardRegionInfo.MrvID = textBox_MrvID.Text.Trim();

            _scanBoardRegionInfo.CabinetCorrectLocationSize.IsValid = true;
            // Each spinner's Maximum of 65535 keeps its value within ushort range, so these casts
            // cannot overflow.
            _scanBoardRegionInfo.CabinetCorrectLocationSize.StartCol = (ushort)numericUpDown_areaX.Value;
            _scanBoardRegionInfo.CabinetCorrectLocationSize.StartRow = (ushort)numericUpDown_areaY.Value;
            _scanBoardRegionInfo.CabinetCorrectLocationSize.Width = (ushort)numericUpDown_areaWidth.Value;
            _scanBoardRegionInfo.CabinetCorrectLocationSize.Height = (ushort)numericUpDown_areaHeight.Value;
            // Setting DialogResult on a modally shown form closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;           
        }

        /// <summary>
        /// @brief
        ///     取消按钮，关闭窗口
        /// <para>Date: 2013-04-03</para>
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void crystalButton_cancel_Click(object sender, EventArgs e)
        {
            // On cancel, nothing is written back to ScanBoardRegionInfo.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// @brief
        ///     为窗口界面赋初值
        /// <para>Date: 2013-04-03</para>
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Frm_ModifyCabinetID_Load(object sender, EventArgs e)
        {
            Frm_CorrectionConfig.FontAdjuster.Attach(this);

            // With no ID yet, the area starts at 0,0 and spans the board's full Width and Height,
            // e.g. a 128×64 board gets width 128 and height 64.
            if (string.IsNullOrEmpty(_scanBoardRegionInfo.MrvID))
            {
                numericUpDown_areaX.Value = 0;
                numericUpDown_areaY.Value = 0;
                numericUpDown_areaWidth.Value = _scanBoardRegionInfo.Width;
                numericUpDown_areaHeight.Value = _scanBoardRegionInfo.Height;
            }
            else
            {
                // MrvIDObject is cast to ScannerIDInfo and its UserModeID is shown, while OK
                // writes the edited text into MrvID.
                textBox_MrvID.Text = ((TGProtocol.ScannerIDInfo)_scanBoardRegionInfo.MrvIDObject).UserModeID;
                numericUpDown_areaX.Value = _scanBoardRegionInfo.CabinetCorrectLocationSize.StartCol;
                numericUpDown_areaY.Value = _scanBoardRegionInfo.CabinetCorrectLocationSize.StartRow;
                numericUpDown_areaWidth.Value = _scanBoardRegionInfo.CabinetCorrectLocationSize.Width;
                numericUpDown_areaHeight.Value = _scanBoardRegionInfo.CabinetCorrectLocationSize.Height;
            }
        }

        /// <summary>
        /// @brief
        ///     文本发生变化之后，将文本框的背景色改变
        /// <para>Date: 2013-04-18</para>
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void textBox_MrvID_TextChanged(object sender, EventArgs e)
        {
            // Any edit resets the text box background to the default window color.
            textBox_MrvID.BackColor = SystemColors.Window;
        }

        #region ILCTFunctionForm 成员

        public bool UpdateFont(Font windowFont)
        {
            // Sizing comes from the shared FontAdjuster on Frm_CorrectionConfig; windowFont is not
            // read, and the method always returns true.
            Frm_CorrectionConfig.FontAdjuster.Attach(this);
            return true;
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }

        #endregion

        /// <summary>
        /// 数值改变后不允许出现空值的处理
        /// </summary>
        /// <param name="sender">NumericUpDown</param>
        /// <param name="e"> e</param>
        private void numericUpDown_NullValueJudgment_leave(object sender, EventArgs e)
        {
            // When the control loses focus, reading Value makes it parse any text still being
            // typed, and that whole number is written back through
            // CommonHelper.SetNumericUpDownControlValue.
            CommonHelper.SetNumericUpDownControlValue((NumericUpDown)sender, (int)(sender as NumericUpDown).Value);
        }
    }
}

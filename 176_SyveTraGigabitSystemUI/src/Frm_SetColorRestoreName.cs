/*
 * Modal dialog that asks for a color restore name and accepts it only if it is not blank and not
 * already used with the same RGBCIEType. Before showing the dialog, the caller fills
 * ColorRestoreNameList and RgbType, and HsTable if translated messages are wanted. On OK the typed
 * text is copied into ColorRestoreName and DialogResult becomes OK, which tells the caller the
 * name can be read.
 */
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_SetColorRestoreName : Form
    {
        /// <summary>
        /// 用于多语言
        /// </summary>
        private Hashtable _hsTable;

        public System.Collections.Hashtable HsTable
        {
            set { _hsTable = value; }
            get { return _hsTable; }
        }

        private List<ColorRestoreNameAndType> _colorRestoreNameList=new List<ColorRestoreNameAndType>();

        public List<ColorRestoreNameAndType> ColorRestoreNameList
        {
            get { return _colorRestoreNameList; }
            set { _colorRestoreNameList = value; }
        }
   
        private RGBCIEType _rgbType;

        public RGBCIEType RgbType
        {
            set { _rgbType = value; }
            get { return _rgbType; }
        }


        private string _colorRestoreName = "";

        public string ColorRestoreName
        {
            get { return _colorRestoreName; }
            set { _colorRestoreName = value; }
        }


        public Frm_SetColorRestoreName()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A name longer than seven characters is shown as its first five characters plus "..",
        /// seven in all, which matches the text box MaxLength of 7; the name must not be null,
        /// since its Length is read directly.
        /// </summary>
        public Frm_SetColorRestoreName(string colorRestoreName)
        {
            InitializeComponent();
            if (colorRestoreName.Length > 7)
            {
                this.textBox_ColorRestoreName.Text = colorRestoreName.Substring(0, 5) + "..";
            }
            else
                this.textBox_ColorRestoreName.Text = colorRestoreName;
        }

        /// <summary>
        /// The font comes from the static WindowsFont of Form_ProfessorSetting, so this dialog
        /// matches that form.
        /// </summary>
        private void Frm_SetColorRestoreName_Load(object sender, EventArgs e)
        {
            this.Font = Form_ProfessorSetting.WindowsFont;
        }

        /// <summary>
        /// 加载窗口字体
        /// </summary>
        /// <param name="windowFont"></param>
        /// <returns></returns>
        public bool UpdateFont(Font windowFont)
        {
            // Hands the font to the shared adjuster on Form_ProfessorSetting rather than applying
            // it to this form, and returns true without checking any result.
            Form_ProfessorSetting.FontAdjuster.UpdateFont(windowFont);
            return true;
        }

        /// <summary>
        /// 加载窗口语言
        /// </summary>
        /// <param name="langFileName"></param>
        public void UpdateLanguage(string langFileName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
        }

        private void crystalButton_Ok_Click(object sender, EventArgs e)
        {
            string langValue = string.Empty;
            // Blank means empty or whitespace only; the message comes from HsTable under the key
            // ColorRestoreNameIsNULL, with a built-in fallback if the lookup fails.
            if (this.textBox_ColorRestoreName.Text == null || this.textBox_ColorRestoreName.Text.Trim() == "")
            {
                if (!CustomTransform.GetLanguageString("ColorRestoreNameIsNULL", _hsTable, out langValue))
                {
                    langValue = "色域信息名称不能为空！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, langValue, "", MessageBoxButtons.OK, MessageBoxIconType.Correct);
                return;
            }
            // The comparison uses the untrimmed text and is case-sensitive: "A" already saved with
            // the current RgbType is rejected, while "A" saved under another type is accepted, and
            // so is " A".
            for (int i = 0; i < _colorRestoreNameList.Count; i++)
            {
                if (_colorRestoreNameList[i].ColorRestoreName == this.textBox_ColorRestoreName.Text && _colorRestoreNameList[i].RgbType==_rgbType)
                {
                    if (!CustomTransform.GetLanguageString("ColorRestoreNameIsSame", _hsTable, out langValue))
                    {
                        langValue = "已存在相同的色域名称，请重新定义！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, langValue, "", MessageBoxButtons.OK, MessageBoxIconType.Correct);
                    return;
                }
            }

            // ColorRestoreName is set only on this path, so after Cancel it keeps its earlier
            // value.
            _colorRestoreName=this.textBox_ColorRestoreName.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so a caller that checks for OK treats this as
            // cancelled.
            Close();
        }

    }
}

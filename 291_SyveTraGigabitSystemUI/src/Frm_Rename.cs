/*
 * Asks for a new name in a small dialog and hands it back through CurrentName with
 * DialogResult.OK, or closes with Cancel. The caller sets NameList to the names already taken and
 * may set CurrentName to prefill the box. OK rejects blank input, an existing name and any text
 * holding one of the special characters; each time it shows a warning and leaves the dialog open.
 * On load the font and message texts are taken from Frm_MultiBatchControl.CommonData.
 */
namespace SyveTra.GigabitSystem.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Nova.Resource.Language;
    using Nova.Windows.Forms;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Frm_Rename : Form
    {
        public Frm_Rename()
        {
            InitializeComponent();
        }

        #region 私有变量属性

        private List<string> _nameList = new List<string>();

        private string _currentName = string.Empty;

        private string _strNameHas = "输入的名字已经存在！";

        private string _strNameEmpty = "名字不能为空！";

        private string _strNameNoHasEspChar = "名称不能包含特殊字符(例如：";

        // 特殊字符表
        private string _strEspChar = "!@#$%^&*()-=+)*/_\\<>~`?"; 

        public Frm_Rename(string text, string lableRename, string btnOK, string btnCancel)
        {
            InitializeComponent();

            this.Text = text;
            this.crystalButton_Ok.Text = btnOK;
            this.crystalButton_Cancel.Text = btnCancel;
            this.label_Rename.Text = lableRename;

        }

        /// <summary>
        /// Kept by reference, not copied, and used only for the duplicate check on OK.
        /// </summary>
        public List<string> NameList
        {
            set
            {
                _nameList = value;
            }
        }

        /// <summary>
        /// The setter also fills the text box; after OK the getter returns the accepted text,
        /// otherwise whatever was last set.
        /// </summary>
        public string CurrentName
        {
            get
            {
                return _currentName;
            }
            set
            {
                _currentName = value;
                textBox_Name.Text = _currentName;
            }
        }

        #endregion

        #region 事件

        private void crystalButton_Ok_Click(object sender, EventArgs e)
        {
            // Only this check trims. The duplicate test and the stored name use the text as typed,
            // so ' A' is not a duplicate of 'A', and List.Contains compares case-sensitively.
            if (string.IsNullOrEmpty(textBox_Name.Text.Trim()))
            {
                CustomMessageBox.ShowCustomMessageBox(this, _strNameEmpty, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            if (_nameList.Contains(textBox_Name.Text))
            {
                CustomMessageBox.ShowCustomMessageBox(this, _strNameHas, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            #region 禁止输入特殊字符
            // The warning is rebuilt on each click from the prefix, which UpdateLanguage may have
            // replaced, followed by each special character and a space, then a closing
            // parenthesis; for a list '!@' it would read prefix + '! @ )'.
            string _strNameControlEspChar = _strNameNoHasEspChar;
            char[] controlEspChar = _strEspChar.ToCharArray();
            foreach (char esp in controlEspChar)
            {
                _strNameControlEspChar = _strNameControlEspChar + esp.ToString() + " ";
            }
            _strNameControlEspChar = _strNameControlEspChar + ")";

            for (int i = 0; i <= controlEspChar.Length - 1; i++)
            {
                if (textBox_Name.Text.Contains(controlEspChar[i].ToString()))
                {
                    CustomMessageBox.ShowCustomMessageBox(this, _strNameControlEspChar, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }

            }

            #endregion

            this._currentName = textBox_Name.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void Frm_Rename_Load(object sender, EventArgs e)
        {
            this.crystalButton_Ok.Focus();

            UpdateFont(Frm_MultiBatchControl.CommonData.CurrentFont);
            UpdateLanguage();
        }

        #endregion

        #region 方法

        /// <summary>
        /// Reads the table for the section named after the form, Frm_Rename_String, and replaces
        /// each message whose lower-cased key is present. A null table or a missing key keeps the
        /// built-in text. Captions are not touched, and the result is always true.
        /// </summary>
        public bool UpdateLanguage()
        {
            Hashtable _hashTaleKeyList = null;
            MultiLanguageUtils.ReadLanguageResource(Frm_MultiBatchControl.CommonData.LangFile, this.Name + "_String", out _hashTaleKeyList);

            if (_hashTaleKeyList != null)
            {
                if (_hashTaleKeyList.Contains("_strNameHas".ToLower()))
                {
                    _strNameHas = (string)_hashTaleKeyList["_strNameHas".ToLower()];
                }

                if (_hashTaleKeyList.Contains("_strNameEmpty".ToLower()))
                {
                    _strNameEmpty = (string)_hashTaleKeyList["_strNameEmpty".ToLower()];
                }

                if (_hashTaleKeyList.Contains("_strNameNoHasEspChar".ToLower()))
                {
                    _strNameNoHasEspChar = (string)_hashTaleKeyList["_strNameNoHasEspChar".ToLower()];
                }
            }

            return true;
        }

        public bool UpdateFont(Font windowFont)
        {
            Nova.Drawing.FontAdjuster.UpdateCtrlFont(this, windowFont);

            return true;
        }

        #endregion

    }
}

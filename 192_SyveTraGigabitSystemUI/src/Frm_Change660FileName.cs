/*
 * Dialog for renaming a stored 660 file or device: it opens with OldFileName in the text box and,
 * on OK, checks the entered name against ExistFileNameList. The OK button carries DialogResult.OK,
 * so the dialog closes unless validation fails and resets DialogResult to None. On success
 * NewFileName holds the text. When IsDeviceRename is set, each key release filters the text:
 * unless IsTwoInOneDevice is set, it must be letters only and at most 12 characters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// name：Frm_Change660FileName.cs
    /// function：change File name
    /// </summary>
    public partial class Frm_Change660FileName : Form
    {
        #region member

        private string _newFileName = "";

        private string _oldFileName = "";

        /// <summary>
        /// Must be set before OK is pressed with a changed name, because CheckFileNameValid
        /// searches it without a null check.
        /// </summary>
        private List<string> _existFileNameList = null;

        private bool _isTwoInOneDevice = false;
        /// <summary>
        /// Both flags only affect filtering in textBox_newFileName_KeyUp.
        /// </summary>
        private bool _isDeviceRename = false;
        #endregion

        #region property
        public string NewFileName
        {
            get { return _newFileName; }
            set { _newFileName = value; } 
        }

        public string OldFileName
        {
            get { return _oldFileName; }
            set { _oldFileName = value; }
        }

        public List<string> ExistFileNameList
        {
            get { return _existFileNameList; }
            set { _existFileNameList = value; }
        }


        public bool IsTwoInOneDevice
        {
            get { return _isTwoInOneDevice; }
            set { _isTwoInOneDevice = value; }
        }

        public bool IsDeviceRename
        {
            get { return _isDeviceRename; }
            set { _isDeviceRename = value; }
        }

        #endregion
        public Frm_Change660FileName()
        {
            InitializeComponent();
        }
        #region method

        private void Frm_Change660FileName_Load(object sender, EventArgs e)
        {
            
            textBox_newFileName.Text = _oldFileName;

            
        }


        private void crystalButton_ok_Click(object sender, EventArgs e)
        {
            string errMsg = "";
            if ( !CheckFileNameValid(textBox_newFileName.Text,_oldFileName, out errMsg) )
            {
                CustomMessageBox.ShowCustomMessageBox(this, errMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                // Overrides the OK result the button assigned, keeping the dialog open so the user
                // can correct the name.
                this.DialogResult = DialogResult.None;
                return;
            }
            else
            {
                // Also reached for an unchanged name, in which case NewFileName equals
                // OldFileName.
                _newFileName = textBox_newFileName.Text;
            }

        }

        private Boolean CheckFileNameValid(string newfileName,string oldFileName ,out  string errMsg)
        {

            string strMsg = "";
            errMsg = "";
            // An unchanged name is accepted before the empty and duplicate checks.
            if ( newfileName == oldFileName)
            {
                return true;
            }
            else
            {
                // The message stays pending rather than returning, so the duplicate check below
                // can still replace it; an empty name matches an empty entry in the list, for
                // example.
                if ( newfileName == "")
                {
                    if (!(CustomTransform.GetLanguageString("FileIsNull", Frm_Sender660Setting._hsLangTable, out strMsg)))
                    {
                        strMsg = "文件名不能为空!";
                    }
                }

                // Exact, case-sensitive match: "Show" and "show" count as different names.
                int fileIndex = _existFileNameList.FindIndex(first => {
                    if (first == newfileName)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                });

                if (fileIndex != -1)
                {
                    if (!(CustomTransform.GetLanguageString("FileNameIsExsit", Frm_Sender660Setting._hsLangTable, out strMsg)))
                    {
                        strMsg = "已经存在相同的文件名!";
                    }
                }

               

                // Any pending message means failure; both texts come from Frm_Sender660Setting's
                // shared table.
                if (strMsg != "")
                {
                    errMsg = strMsg;
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        #region language,skin,font approach
        /// <summary>
        /// update language
        /// </summary>
        /// <param name="langFileName">language file name</param>
        /// <param name="proxyLangName">proxy name</param>
        /// <returns>success return true；failure return false</returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            #region update text

            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            #endregion

            return true;
        }

        #endregion

      
        #endregion

        private void textBox_newFileName_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Letters A–Z and a–z only; an empty string counts as not letters, and so do digits, so
        /// "ab1" fails.
        /// </summary>
        private bool IsEnglishChar(string str)
        {
            if ( string.IsNullOrEmpty(str))
            {
                return false;
            }

            for (int i = 0; i < str.Length ; i++)
            {
                char c = str[i];

                if (c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z')
                {
                    continue;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        private void textBox_newFileName_KeyUp(object sender, KeyEventArgs e)
        {
            if (_isDeviceRename == false)
            {
                return;
            }
            string strText = textBox_newFileName.Text;
           
            // Outside two-in-one devices, any non-letter clears the whole box rather than dropping
            // one character.
            if (!IsEnglishChar(strText) && _isTwoInOneDevice == false)
            {
                textBox_newFileName.Text = "";
                return;
            }

            // Truncates to 12 characters, so "abcdefghijklmn" becomes "abcdefghijkl"; two-in-one
            // devices keep the text box's own 32-character limit.
            if (textBox_newFileName.Text.Length > 12 && _isTwoInOneDevice == false)
            {
                textBox_newFileName.Text = strText.Substring(0, 12);
            }
        }


         

    }
}

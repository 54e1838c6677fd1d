/*
 * Modal dialog that collects a new name for a configuration file or a device, and rejects it if it
 * is empty, longer than 60 characters or already in ExistFileNameList. The caller sets
 * OldFileName, NewFileName, ExistFileNameList and IsDeviceRename, calls UpdateLanguage and then
 * sets IsTwoInOneDevice, and finally calls ShowDialog. The Load handler copies the two names into
 * the text boxes. When every check passes, the text is written back to NewFileName and
 * DialogResult becomes OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using System.Collections;


namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_Change660FileName : Form
    {
        /// <summary>
        /// Static, so every instance of this dialog shares one string table. UpdateLanguage refills
        /// it, and every message lookup below reads from it.
        /// </summary>
        public static Hashtable _hsLangTable = new Hashtable();

        /// <summary>
        /// 旧的文件名
        /// </summary>
        private string _oldFileName = "new File";
        public string OldFileName
        {
            set
            {
                _oldFileName = value;
            }
            get
            {
                return _oldFileName;
            }
        }

        /// <summary>
        /// 新的文件名
        /// </summary>
        private string _newFileName = "new File";
        public string NewFileName
        {
            set
            {
                _newFileName = value;
            }
            get
            {
                return _newFileName;
            }
        }

        private bool _isDeviceRename = false;
        public bool IsDeviceRename
        {
            get
            {
                return _isDeviceRename;
            }
            set
            {
                _isDeviceRename = value;
                // Device renaming uses the wider 710-pixel layout and file renaming uses 586
                // pixels.
                if (_isDeviceRename)
                {
                    this.Width = 710;
                }
                else
                {
                    this.Width = 586;
                }
            }
        }

        private List<string> _oldNameList = new List<string>();
        public List<string> ExistFileNameList
        {
            get
            {
                return _oldNameList;
            }
            set
            {
                _oldNameList = value;
            }
        }

        private string _langFileName = "";

        private string _proxyLangName = "";

        public bool _IsTwoInOneDevice = false;
        /// <summary>
        /// 是否为一拖二类型的设备，决定重命名同步提示信息
        /// </summary>
        public bool IsTwoInOneDevice
        {
            set
            {
                _IsTwoInOneDevice = value;
                if (_IsTwoInOneDevice)
                {
                    string language = "同步重命名：启用则重命名会同步修改相应的EXP配置名称";
                    
                    // Both branches look up the same key and fall back to the same short text, so
                    // the checkbox caption depends only on the loaded table. UpdateLanguage must
                    // run first, or the fallback text is shown.
                    if (!CustomTransform.GetLanguageString(Name + "_CheckBox_AutomaticSynchronizationEXP", _hsLangTable , out language))
                    {
                        language = "同步重命名";
                    }
                    checkBox_AutomaticSynchronizationEXP.Text = language;
                }
                else
                {
                    string language = "同步重命名：启用则重命名会同步修改相应的子配置名称";
                    if (!CustomTransform.GetLanguageString(Name + "_CheckBox_AutomaticSynchronizationEXP", _hsLangTable, out language))
                    {
                        language = "同步重命名";
                    }
                    checkBox_AutomaticSynchronizationEXP.Text = language;
                }
            }
        }

        public Frm_Change660FileName()
        {
            InitializeComponent();
        }      

        private void Frm_Change660FileName_Load(object sender, EventArgs e)
        {
            // Runs when the form loads, so the names must be assigned before ShowDialog for them
            // to appear.
            textBox_oldFileName.Text = _oldFileName;
            textBox_newFileName.Text = _newFileName;
        }

        /// <summary>
        /// 根据语言环境动态更新
        /// </summary>
        /// <param name="langFileName">语言文件名称</param>
        /// <param name="proxyLangName">代理程序集语言文件名称</param>
        /// <returns></returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            _langFileName = langFileName;
            _proxyLangName = proxyLangName;
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFileName, this);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(langFileName, this.Name + "_String", ref _hsLangTable);
            return true;
        }

        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            // The checks run in this order: empty, then longer than 60 characters (61 fails and 60
            // passes), then an exact match in ExistFileNameList. Each failure shows a message and
            // leaves the dialog open.
            if (textBox_newFileName.Text == "")
            {
                string msg = "";
                if (!CustomTransform.GetLanguageString("InputFileNameToChange", _hsLangTable, out msg))
                {
                    msg = "请输入新的配置文件名!";
                }
                CustomMessageBox.ShowCustomMessageBox(this.Parent,
                    msg, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                return;
            }

            if (textBox_newFileName.Text.Length > 60)
            {
                string notifyText = "";
                if (!CustomTransform.GetLanguageString(this.Name + "_FileNameLengthNotMoreThan32", _hsLangTable, out notifyText))
                {
                    notifyText = "文件名最多只能输入32个字符!";
                }
                CustomMessageBox.ShowCustomMessageBox(this.Parent, notifyText,
                    "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);                
                return;
            }

            if (CustomTransform.IsExistSameString(_oldNameList, textBox_newFileName.Text))
            {
                string msg = "";
                if (!CustomTransform.GetLanguageString("FileExistPleaseReGiveOtherName", _hsLangTable, out msg))
                {
                    msg = "配置文件已经存在，请重新输入!";
                }
                CustomMessageBox.ShowCustomMessageBox(this.Parent,
                   msg, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                return;
            }
            // Setting DialogResult on a modal form closes it, so NewFileName changes only after
            // every check has passed.
            _newFileName = textBox_newFileName.Text;
            DialogResult = DialogResult.OK;
        }

        private void crystalButton_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void textBox_newFileName_KeyPress(object sender, KeyPressEventArgs e)
        {
            int key = Convert.ToInt32(e.KeyChar);
            // Pressing Enter in the new-name box runs the same validation as the OK button.
            if (key == (int)Keys.Return)
                crystalButton_OK_Click(sender, e);
        }

        private void textBox_newFileName_TextChanged(object sender, EventArgs e)
        {
            // This static property turns off WinForms cross-thread access checks for the whole
            // process. It is set again on every text change.
            TextBoxBase.CheckForIllegalCrossThreadCalls = false;
        }
    }
}

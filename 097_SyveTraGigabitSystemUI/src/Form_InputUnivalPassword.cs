/*
 * A modal dialog that authorizes access either by a typed password or by an encrypted
 * authorization file. With the file checkbox cleared, the OK handler accepts the text if it equals
 * the universal password derived from the first sender's SN, or if its 16-byte form equals the
 * expected password given to the constructor. With the checkbox set, the handler decrypts the
 * chosen file, checks its SN bytes against FirstSenderSn and its password bytes against the
 * expected password, and then reads an expiry time or a permanent flag. Callers read
 * InputPasswordType, IsFileAhthor, AuthorizedTime and IsAuthrForever after the dialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Nova.Control;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.HWConfigAccessor;
using NVCodec = Nova.NVCodec;

namespace SyveTra.GigabitSystem.UI
{
    public class Form_InputUnivalPassword : Form
    {
        #region 常量定义

        /// <summary>
        /// Decrypted file layout: bytes 0 to 7 hold the SN, bytes 8 to 11 hold the time, and the
        /// password bytes start at offset 12.
        /// </summary>
        private static readonly int SNCOUNT = 8;
        private static readonly int TIMECOUNT = 4;
        /// <summary>
        /// Only the first 16 password bytes are used; any extra bytes in the file are ignored.
        /// </summary>
        private static readonly int PASSWORD_MAXLENGTH = 16;

        /// <summary>
        /// Set by the typed-password branch to show which of the two comparisons succeeded; the
        /// file branch leaves it unchanged.
        /// </summary>
        public enum PasswordType
        {
            UnivalPassword,
            NormalPassword,
        }

        #endregion

        #region 私有成员定义

        /// <summary>
        /// 表示当前输入的是那种密码.
        /// </summary>
        private PasswordType _inputPasswordType = PasswordType.NormalPassword;
        /// <summary>
        /// Filled only by the load-file button, so pressing OK in file mode before choosing a file
        /// shows the "choose file" warning.
        /// </summary>
        private string _aurFileName = "";
        private string _passWord;
        /// <summary>
        /// Keeps its construction-time value unless a file with a non-permanent time is accepted.
        /// </summary>
        private DateTime _authorizedTime = DateTime.Now;
        /// <summary>
        /// Set only in file mode: true when all four time bytes are 255, otherwise false.
        /// </summary>
        public bool IsAuthrForever = false;
        private byte[] _firstSenderSn = null;

        #endregion

        #region 属性方法定义

        public PasswordType InputPasswordType
        {
            get { return _inputPasswordType; }
        }
        /// <summary>
        /// 取目标硬件输入的密码.
        /// </summary>
        public string PassWord
        {
            get { return this._passWord; }
            set { this._passWord = value; }
        }
        /// <summary>
        /// 需要通过文件方式授权.
        /// </summary>
        public bool IsFileAhthor
        {
            // Reads the checkbox live, so its value matches the mode in which OK was last
            // accepted.
            get { return checkBox_ChangeAuthrFile.Checked; }
        }

        public DateTime AuthorizedTime
        {
            get { return _authorizedTime; }
        }
        /// <summary>
        /// 设置第一级sender的SN.
        /// </summary>
        public byte[] FirstSenderSn
        {
            get { return this._firstSenderSn; }
            set { _firstSenderSn = value; }
        }
        #endregion

        public Form_InputUnivalPassword()
        {
            InitializeComponent();
            // The codec key is set in both constructors so that DecryptFiletoData in the OK
            // handler uses it.
            NVCodec.KeyCodec.DataFileKeyCodec._CustomEncryptKey = "YOUR_FILE_ENCRYPT_KEY";
        }

        /// <summary>
        /// passWordCmp becomes the expected password for both the typed comparison and the file
        /// comparison.
        /// </summary>
        public Form_InputUnivalPassword(byte[] firstSenderSn, string passWordCmp)
        {
            InitializeComponent();
            NVCodec.KeyCodec.DataFileKeyCodec._CustomEncryptKey = "YOUR_FILE_ENCRYPT_KEY";
            this._firstSenderSn = firstSenderSn;
            _passWord = passWordCmp;
        }
        #region 控件回调函数定义

        private void crystalButton_ok_Click(Object sender, EventArgs e)
        {
            string MsgStr;
            if (checkBox_ChangeAuthrFile.Checked)
            {
                byte[] fileData = null;
                MsgStr = string.Empty;
                if (_aurFileName == null || _aurFileName == "")
                {
                    if (
                        !Common.CustomTransform.GetLanguageString("ChooseAuthrFile", Frm_HWInfo.HsLangTable,
                                                                  out MsgStr))
                        MsgStr = "请选择授权文件!";
                    CustomMessageBox.ShowCustomMessageBox(this, MsgStr, "", MessageBoxButtons.OK,
                                                            MessageBoxIconType.Warning);
                    return;
                }
                if (!System.IO.File.Exists(_aurFileName))
                {
                    if (!Common.CustomTransform.GetLanguageString("AuthrFileNoExist", Frm_HWInfo.HsLangTable,
                                                                  out MsgStr))
                        MsgStr = "授权文件不存在，请重新载入!";
                    CustomMessageBox.ShowCustomMessageBox(this, MsgStr, "", MessageBoxButtons.OK,
                                                            MessageBoxIconType.Warning);
                    return;
                }
                if (!NVCodec.KeyCodec.DataFileKeyCodec.DecryptFiletoData(_aurFileName, ref fileData))
                {
                    if (!Common.CustomTransform.GetLanguageString("AuthrFileError", Frm_HWInfo.HsLangTable,
                                                                  out MsgStr))
                        MsgStr = "授权文件错误!";
                    CustomMessageBox.ShowCustomMessageBox(this, MsgStr, "", MessageBoxButtons.OK,
                                                            MessageBoxIconType.Warning);
                    return;
                }
                // At least 12 bytes are needed for the SN and time; the password part may be
                // empty, which leaves passwordBuf all zero.
                if (fileData.Length < SNCOUNT + TIMECOUNT)
                {
                    if (!Common.CustomTransform.GetLanguageString("AuthrFileError", Frm_HWInfo.HsLangTable,
                                                                  out MsgStr))
                        MsgStr = "授权文件错误!";
                    CustomMessageBox.ShowCustomMessageBox(this, MsgStr, "", MessageBoxButtons.OK,
                                                            MessageBoxIconType.Warning);
                    return;
                }
                bool isMatchSn = false;
                byte[] sn = new byte[8];
                Array.Copy(fileData, sn, sn.Length);
                // Only bytes 0 to 5 pass through INT2BCD; bytes 6 and 7 are compared exactly as
                // they appear in the file.
                for (int i = 0; i < sn.Length - 2; i++)
                {
                    sn[i] = Common.CustomTransform.INT2BCD(sn[i]);
                }
                // A match needs FirstSenderSn to be exactly 8 bytes long and equal at every index;
                // a null or wrongly sized SN always fails.
                if (_firstSenderSn != null && fileData != null && _firstSenderSn.Length == sn.Length)
                {
                    for (int i = 0; i < _firstSenderSn.Length; i++)
                    {
                        if (_firstSenderSn[i] != sn[i])
                        {
                            isMatchSn = false;
                            break;
                        }
                        // isMatchSn becomes true only after the last index compares equal, so any
                        // mismatch leaves it false.
                        if (i == _firstSenderSn.Length - 1)
                            isMatchSn = true;
                    }
                }
                else
                    isMatchSn = false;
                if (isMatchSn == false)
                {
                    if (!Common.CustomTransform.GetLanguageString("AuthrFileSNError", Frm_HWInfo.HsLangTable,
                                                                  out MsgStr))
                        MsgStr = "该授权文件SN号与当前控制系统不匹配!";
                    CustomMessageBox.ShowCustomMessageBox(this, MsgStr, "", MessageBoxButtons.OK,
                                                            MessageBoxIconType.Warning);
                    return;
                }
                byte[] passwordBuf = new byte[PASSWORD_MAXLENGTH];
                int lenth = fileData.Length - (SNCOUNT + TIMECOUNT);
                // Copies min(length − 12, 16) bytes; for example, a 20-byte file gives 8 password
                // bytes and leaves the last 8 as zero.
                for (int i = 0; i < lenth && i < passwordBuf.Length; i++)
                {
                    passwordBuf[i] = fileData[SNCOUNT + TIMECOUNT + i];
                }
                #region 比较授权密码

                // The 16 bytes are decoded as UTF-16, so they always form 8 characters, and
                // unfilled zero bytes become '\0' characters.
                string aurPassWord = UnicodeEncoding.Unicode.GetString(passwordBuf);

                string tmpPwd = AuthorizedCommonTran.Get16bytePassword(aurPassWord);
                if (tmpPwd != this._passWord)
                {
                    if (!Common.CustomTransform.GetLanguageString("AuthrPasswordError", Frm_HWInfo.HsLangTable,
                                                                  out MsgStr))
                        MsgStr = "该授权文件中的授权密码错误!";
                    CustomMessageBox.ShowCustomMessageBox(this, MsgStr, "", MessageBoxButtons.OK,
                                                            MessageBoxIconType.Warning);
                    return;
                }

                #endregion

                #region 比较授权时间

                // Four bytes of 255 at offsets 8 to 11 mark permanent authorization, and the time
                // is then not parsed.
                if (fileData[SNCOUNT] == 255 && fileData[SNCOUNT + 1] == 255
                    && fileData[SNCOUNT + 2] == 255 && fileData[SNCOUNT + 3] == 255)
                {
                    IsAuthrForever = true;
                }
                else
                {
                    byte[] timeBuf = new byte[TIMECOUNT];
                    Array.Copy(fileData, SNCOUNT, timeBuf, 0, timeBuf.Length);
                    for (int i = 0; i < timeBuf.Length; i++)
                    {
                        // Each time byte is BCD-decoded into year-since-2000, month, day and hour;
                        // for example, a decoded first byte of 25 gives year 2025. Minutes and
                        // seconds are always zero.
                        timeBuf[i] = (byte)Common.CustomTransform.BCD2INT(timeBuf[i]);
                    }
                    _authorizedTime = new DateTime(timeBuf[0] + 2000, timeBuf[1], timeBuf[2], timeBuf[3], 0, 0);
                    IsAuthrForever = false;
                }

                #endregion

                DialogResult = DialogResult.OK;
            }
            else
            {
                string unitePassWord;
                // The universal password is tested first against the raw text, so it wins even
                // when the text would also match the normal password.
                AuthorizedCommonTran.GetUniversalPassword(_firstSenderSn, out unitePassWord);
                string tmpPwd = AuthorizedCommonTran.Get16bytePassword(this.textBox_UnivalPassword.Text);
                if (this.textBox_UnivalPassword.Text == unitePassWord)
                {
                    _inputPasswordType = PasswordType.UnivalPassword;
                    DialogResult = DialogResult.OK;
                }
                else if (tmpPwd == this.PassWord)
                {
                    _inputPasswordType = PasswordType.NormalPassword;
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    if (
                        !Common.CustomTransform.GetLanguageString("InvalidPassword", Frm_HWInfo.HsLangTable,
                                                                  out MsgStr))
                        MsgStr = "无效的密码!";
                    CustomMessageBox.ShowCustomMessageBox(this, MsgStr, "", MessageBoxButtons.OK,
                                                            MessageBoxIconType.Warning);
                }

                // The box is cleared on both success and failure; on success DialogResult is
                // already OK, so the dialog closes anyway.
                this.textBox_UnivalPassword.Clear();
                this.textBox_UnivalPassword.Focus();
            }
        }

        #endregion

        private void Form_InputUnivalPassword_Load(object sender, EventArgs e)
        {
            // Applies the language file first and then attaches the shared font adjuster to every
            // control of the form.
            MultiLanguageUtils.UpdateLanguage(Frm_HWInfo.LangFileName, this);
            Frm_HWInfo.FontAdjuster.Attach(this);
        }

        private void checkBox_ChangeAuthrFile_Click(object sender, EventArgs e)
        {
            // The two input modes are mutually exclusive: the checkbox enables the file path and
            // load button and disables the password label and box.
            label_UnivalPassword.Enabled = !checkBox_ChangeAuthrFile.Checked;
            textBox_UnivalPassword.Enabled = !checkBox_ChangeAuthrFile.Checked;

            textBox_FilePath.Enabled = checkBox_ChangeAuthrFile.Checked;
            crystalButton_LoadFile.Enabled = checkBox_ChangeAuthrFile.Checked;
        }

        private void crystalButton_LoadFile_Click(object sender, EventArgs e)
        {
            // Cancelling the open dialog keeps any previously chosen file name.
            if (openFileDialog_AuthrFile.ShowDialog() == DialogResult.OK)
            {
                _aurFileName = openFileDialog_AuthrFile.FileName;
                textBox_FilePath.Text = _aurFileName;
            }
        }

        #region 窗体设计器生成的代码

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container only on explicit disposal and then lets the base Form
        /// release its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton makes Enter run the OK handler, and the cancel button's DialogResult of
        /// Cancel closes the dialog with no handler code.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalButton_ok = new Nova.Control.CrystalButton();
            this.crystalButton_cancel = new Nova.Control.CrystalButton();
            this.label_UnivalPassword = new System.Windows.Forms.Label();
            this.textBox_UnivalPassword = new System.Windows.Forms.TextBox();
            this.checkBox_ChangeAuthrFile = new System.Windows.Forms.CheckBox();
            this.textBox_FilePath = new System.Windows.Forms.TextBox();
            this.crystalButton_LoadFile = new Nova.Control.CrystalButton();
            this.openFileDialog_AuthrFile = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // crystalButton_ok
            // 
            this.crystalButton_ok.AutoEllipsis = true;
            this.crystalButton_ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ok.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ok.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ok.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ok.ButtonCornorRadius = 3;
            this.crystalButton_ok.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ok.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ok.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ok.IsButtonFoucs = false;
            this.crystalButton_ok.Location = new System.Drawing.Point(71, 165);
            this.crystalButton_ok.Name = "crystalButton_ok";
            this.crystalButton_ok.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_ok.TabIndex = 3;
            this.crystalButton_ok.Text = "确定";
            this.crystalButton_ok.Transparency = 50;
            this.crystalButton_ok.UseVisualStyleBackColor = false;
            this.crystalButton_ok.Click += new System.EventHandler(this.crystalButton_ok_Click);
            // 
            // crystalButton_cancel
            // 
            this.crystalButton_cancel.AutoEllipsis = true;
            this.crystalButton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_cancel.ButtonCornorRadius = 3;
            this.crystalButton_cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_cancel.IsButtonFoucs = false;
            this.crystalButton_cancel.Location = new System.Drawing.Point(191, 165);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_cancel.TabIndex = 4;
            this.crystalButton_cancel.Text = "取消";
            this.crystalButton_cancel.Transparency = 50;
            this.crystalButton_cancel.UseVisualStyleBackColor = false;
            // 
            // label_UnivalPassword
            // 
            this.label_UnivalPassword.AutoEllipsis = true;
            this.label_UnivalPassword.BackColor = System.Drawing.Color.Transparent;
            this.label_UnivalPassword.Location = new System.Drawing.Point(7, 9);
            this.label_UnivalPassword.Name = "label_UnivalPassword";
            this.label_UnivalPassword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label_UnivalPassword.Size = new System.Drawing.Size(100, 41);
            this.label_UnivalPassword.TabIndex = 5;
            this.label_UnivalPassword.Text = "请输入密码:";
            this.label_UnivalPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_UnivalPassword
            // 
            this.textBox_UnivalPassword.Location = new System.Drawing.Point(109, 18);
            this.textBox_UnivalPassword.Name = "textBox_UnivalPassword";
            this.textBox_UnivalPassword.PasswordChar = '*';
            this.textBox_UnivalPassword.Size = new System.Drawing.Size(208, 21);
            this.textBox_UnivalPassword.TabIndex = 0;
            // 
            // checkBox_ChangeAuthrFile
            // 
            this.checkBox_ChangeAuthrFile.AutoEllipsis = true;
            this.checkBox_ChangeAuthrFile.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_ChangeAuthrFile.Location = new System.Drawing.Point(10, 54);
            this.checkBox_ChangeAuthrFile.Name = "checkBox_ChangeAuthrFile";
            this.checkBox_ChangeAuthrFile.Size = new System.Drawing.Size(232, 20);
            this.checkBox_ChangeAuthrFile.TabIndex = 1;
            this.checkBox_ChangeAuthrFile.Text = "使用文件更改授权";
            this.checkBox_ChangeAuthrFile.UseVisualStyleBackColor = false;
            this.checkBox_ChangeAuthrFile.Click += new System.EventHandler(this.checkBox_ChangeAuthrFile_Click);
            // 
            // textBox_FilePath
            // 
            this.textBox_FilePath.Enabled = false;
            this.textBox_FilePath.Location = new System.Drawing.Point(26, 79);
            this.textBox_FilePath.Multiline = true;
            this.textBox_FilePath.Name = "textBox_FilePath";
            this.textBox_FilePath.ReadOnly = true;
            this.textBox_FilePath.Size = new System.Drawing.Size(216, 73);
            this.textBox_FilePath.TabIndex = 30;
            // 
            // crystalButton_LoadFile
            // 
            this.crystalButton_LoadFile.AutoEllipsis = true;
            this.crystalButton_LoadFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadFile.ButtonCornorRadius = 3;
            this.crystalButton_LoadFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadFile.Enabled = false;
            this.crystalButton_LoadFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadFile.IsButtonFoucs = false;
            this.crystalButton_LoadFile.Location = new System.Drawing.Point(245, 80);
            this.crystalButton_LoadFile.Name = "crystalButton_LoadFile";
            this.crystalButton_LoadFile.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_LoadFile.TabIndex = 2;
            this.crystalButton_LoadFile.Text = "载入文件";
            this.crystalButton_LoadFile.Transparency = 50;
            this.crystalButton_LoadFile.UseVisualStyleBackColor = false;
            this.crystalButton_LoadFile.Click += new System.EventHandler(this.crystalButton_LoadFile_Click);
            // 
            // openFileDialog_AuthrFile
            // 
            this.openFileDialog_AuthrFile.FileName = "AuthrFile.aur";
            this.openFileDialog_AuthrFile.Filter = "(*.aur)|*.aur";
            // 
            // Form_InputUnivalPassword
            // 
            this.AcceptButton = this.crystalButton_ok;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.crystalButton_cancel;
            this.ClientSize = new System.Drawing.Size(334, 201);
            this.Controls.Add(this.crystalButton_LoadFile);
            this.Controls.Add(this.textBox_FilePath);
            this.Controls.Add(this.checkBox_ChangeAuthrFile);
            this.Controls.Add(this.textBox_UnivalPassword);
            this.Controls.Add(this.label_UnivalPassword);
            this.Controls.Add(this.crystalButton_cancel);
            this.Controls.Add(this.crystalButton_ok);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_InputUnivalPassword";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "授权登陆";
            this.Load += new System.EventHandler(this.Form_InputUnivalPassword_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Control fields created in InitializeComponent; the handlers above read the checkbox, the
        /// password box and the file dialog.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_ok;
        private Nova.Control.CrystalButton crystalButton_cancel;
        private System.Windows.Forms.Label label_UnivalPassword;
        private System.Windows.Forms.TextBox textBox_UnivalPassword;
        private System.Windows.Forms.CheckBox checkBox_ChangeAuthrFile;
        private System.Windows.Forms.TextBox textBox_FilePath;
        private Nova.Control.CrystalButton crystalButton_LoadFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog_AuthrFile;

        #endregion
    }
}

/*
 * Lets an operator load an encrypted XML authorization file, check that its serial numbers match
 * the connected sender card, and then write a timed or permanent authorization to the hardware.
 * Loading decrypts the file with DataFileKeyCodec, parses it into _encryptionFile, fills the grid,
 * and enables the action button only when some row matches the SN shown. Encryption writes the
 * scan-card key, then the authorization mapping, then the send-card key. Decryption writes the
 * mapping, then the send-card key, then the scan-card key. Each step starts the next from its
 * completion callback, routed by the request tag, and both chains end by saving parameters to
 * flash.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

using Nova.Windows.Forms;
using Nova.Resource.Language;
using Nova.NVCodec.KeyCodec;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 分期授权
    /// </summary>
    public class Form_AuthorizeByStages : Form
    {
        /// <summary>
        /// Request tags. The completion handlers compare e.Request.Tag with these values to tell
        /// which step of the encrypt or decrypt chain has finished, so each value must stay
        /// distinct from the other three.
        /// </summary>
        public static string SETSENDCARDENCRYPT = "SetSendCardEncrypt";
        public static string SETSENDCARDDECRYPT = "SetSendCardDecrypt";
        public static string SETSCANCARDENCRYPTALL = "SetScanCardEncryptAllInfo";
        public static string SETSCANCARDDECRYPTALL = "SetScanCardDecryptAllInfo";
        /// <summary>
        /// Default grid header texts, which UpdateLanguage overwrites in place. The array is
        /// static, so a translation loaded by one form instance is seen by every later instance.
        /// </summary>
        private static String[] _snHeadGridText = new String[] { 
                            "序号",
                            "SN号",
                            "授权结束日期",
                            "备注"};

        /// <summary>
        /// String table loaded by UpdateLanguage and read by every message lookup in this form. It
        /// is static, so the last UpdateLanguage call on any instance decides the texts.
        /// </summary>
        private static System.Collections.Hashtable HsLangTable = null;//系统语言资源文件
        private String _langFileName = "";

        private bool _bFrmClose = false;
        /// <summary>
        /// Data source of dataGridView_File. InitializeFileDataGridView binds it at Load, and
        /// ReadFileData clears and refills it.
        /// </summary>
        private BindingSource _fileDataBinding = new BindingSource();

        //载入加密/解密文件信息
        private AuthorizationFileInfo _encryptionFile = new AuthorizationFileInfo();
        //载入文件中SN号列表
        private List<string> _readFileSNList = new List<string>();

        //代理
        private ILCTServerBaseProxy _proxy = null;
        /// <summary>
        /// Supplied by the caller before any button is used. Both chains call SetAuthorzation on
        /// it, so it must be set before the action button is clicked.
        /// </summary>
        private AuthorizationAccessor _authorAccessor = null;
        //发送卡序号与SN对应信息<序号，SN数据>
        private Dictionary<int, SenderSNMapping> _senderSnMapInfoDict = new Dictionary<int, SenderSNMapping>();
        /// <summary>
        /// Port name passed to every write request this form sends. The caller assigns it before
        /// starting a chain.
        /// </summary>
        private string _selectedPortName = String.Empty;

        //等待提示框
        private Frm_Processing _processFrm = new Frm_Processing();

        //加密/解密数据
        private byte[] _encryptData = null;
        /// <summary>
        /// The key bytes are kept in fields because later steps run in completion callbacks:
        /// CompletedWriteAuthorization reuses _encryptData, while
        /// CompletedWriteForeverAuthorization and OnCompletedWriteEncryptAndDecrypt reuse
        /// _decryptData.
        /// </summary>
        private byte[] _decryptData = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox_SystemInfo;
        private System.Windows.Forms.GroupBox groupBox_EncryptOrDecrypt;
        private System.Windows.Forms.Label label_AuthorizeEndDateInfo;
        private System.Windows.Forms.Label label_AuthorizeEndDate;
        private System.Windows.Forms.Label label_SNInfo;
        private System.Windows.Forms.Label label_Sn;
        private System.Windows.Forms.TextBox textBox_FileName;
        private System.Windows.Forms.Label label_AuthorizeFile;
        private System.Windows.Forms.Label label_CurrentSelectFile;
        private Nova.Control.CrystalButton crystalButton_SelectFile;
        private Nova.Control.CrystalButton crystalButton_EncryptOrDecrypt;
        private System.Windows.Forms.GroupBox groupBox_FileKeyInfo;
        private System.Windows.Forms.DataGridView dataGridView_File;
        private System.Windows.Forms.Label label_Tip;

        /// <summary>
        /// Delegates used to re-enter SendProcessEnable and ShowCustomMessageBox on the UI thread
        /// through Invoke when a callback arrives on another thread.
        /// </summary>
        private delegate void SendWaitProcessDele(bool isShow, string showText);
        private delegate void ShowCustomMessageBoxDele(Form parent, string sMsg, string sTitle, MessageBoxButtons Button, MessageBoxIconType messageType);

        /// <summary>
        /// Write-only. It must be assigned before the form loads, because Load subscribes to its
        /// NotifyRegisterErrEvent and every step sends through it.
        /// </summary>
        public ILCTServerBaseProxy Proxy
        {
            set
            {
                _proxy = value;
            }
        }

        /// <summary>
        /// 授权访问器
        /// </summary>
        public AuthorizationAccessor AuthorAccessor
        {
            get
            {
                return _authorAccessor;
            }
            set
            {
                _authorAccessor = value;
            }
        }

        /// <summary>
        /// 发送卡序号与SN对应信息<序号，SN数据>
        /// </summary>
        public Dictionary<int, SenderSNMapping> SenderSnMapInfoDict
        {
            // Keys are expected to run from 0 to Count-1, because GetSenderSNMapping indexes this
            // dictionary with a loop counter rather than enumerating its keys. A gap in the keys
            // makes that indexing throw KeyNotFoundException.
            get
            {
                return _senderSnMapInfoDict;
            }
            set
            {
                _senderSnMapInfoDict = value;
            }
        }

        /// <summary>
        /// 选择端口名
        /// </summary>
        public string SelectedPortName
        {
            get
            {
                return _selectedPortName;
            }
            set
            {
                _selectedPortName = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Form_AuthorizeByStages()
        {
            // Builds only the designer controls. The grid columns are added later in Load, so
            // UpdateLanguage can still translate the headers after construction.
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container only when disposing is true. Child controls are released
        /// through base.Dispose.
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
        /// Designer layout. The action button starts disabled and is enabled only by
        /// CompareSNNumber. The path box is read-only and is filled from the file dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_SystemInfo = new System.Windows.Forms.GroupBox();
            this.label_AuthorizeEndDateInfo = new System.Windows.Forms.Label();
            this.label_AuthorizeEndDate = new System.Windows.Forms.Label();
            this.label_SNInfo = new System.Windows.Forms.Label();
            this.label_Sn = new System.Windows.Forms.Label();
            this.groupBox_EncryptOrDecrypt = new System.Windows.Forms.GroupBox();
            this.label_Tip = new System.Windows.Forms.Label();
            this.groupBox_FileKeyInfo = new System.Windows.Forms.GroupBox();
            this.dataGridView_File = new System.Windows.Forms.DataGridView();
            this.label_CurrentSelectFile = new System.Windows.Forms.Label();
            this.crystalButton_SelectFile = new Nova.Control.CrystalButton();
            this.crystalButton_EncryptOrDecrypt = new Nova.Control.CrystalButton();
            this.textBox_FileName = new System.Windows.Forms.TextBox();
            this.label_AuthorizeFile = new System.Windows.Forms.Label();
            this.groupBox_SystemInfo.SuspendLayout();
            this.groupBox_EncryptOrDecrypt.SuspendLayout();
            this.groupBox_FileKeyInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_File)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_SystemInfo
            // 
            this.groupBox_SystemInfo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_SystemInfo.Controls.Add(this.label_AuthorizeEndDateInfo);
            this.groupBox_SystemInfo.Controls.Add(this.label_AuthorizeEndDate);
            this.groupBox_SystemInfo.Controls.Add(this.label_SNInfo);
            this.groupBox_SystemInfo.Controls.Add(this.label_Sn);
            this.groupBox_SystemInfo.Location = new System.Drawing.Point(12, 12);
            this.groupBox_SystemInfo.Name = "groupBox_SystemInfo";
            this.groupBox_SystemInfo.Size = new System.Drawing.Size(534, 72);
            this.groupBox_SystemInfo.TabIndex = 0;
            this.groupBox_SystemInfo.TabStop = false;
            this.groupBox_SystemInfo.Text = "系统信息";
            // 
            // label_AuthorizeEndDateInfo
            // 
            this.label_AuthorizeEndDateInfo.AutoSize = true;
            this.label_AuthorizeEndDateInfo.Location = new System.Drawing.Point(352, 31);
            this.label_AuthorizeEndDateInfo.Name = "label_AuthorizeEndDateInfo";
            this.label_AuthorizeEndDateInfo.Size = new System.Drawing.Size(0, 12);
            this.label_AuthorizeEndDateInfo.TabIndex = 3;
            // 
            // label_AuthorizeEndDate
            // 
            this.label_AuthorizeEndDate.Location = new System.Drawing.Point(221, 26);
            this.label_AuthorizeEndDate.Name = "label_AuthorizeEndDate";
            this.label_AuthorizeEndDate.Size = new System.Drawing.Size(125, 23);
            this.label_AuthorizeEndDate.TabIndex = 2;
            this.label_AuthorizeEndDate.Text = "授权结束日期：";
            this.label_AuthorizeEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SNInfo
            // 
            this.label_SNInfo.AutoSize = true;
            this.label_SNInfo.Location = new System.Drawing.Point(55, 31);
            this.label_SNInfo.Name = "label_SNInfo";
            this.label_SNInfo.Size = new System.Drawing.Size(0, 12);
            this.label_SNInfo.TabIndex = 1;
            // 
            // label_Sn
            // 
            this.label_Sn.AutoSize = true;
            this.label_Sn.Location = new System.Drawing.Point(16, 31);
            this.label_Sn.Name = "label_Sn";
            this.label_Sn.Size = new System.Drawing.Size(23, 12);
            this.label_Sn.TabIndex = 0;
            this.label_Sn.Text = "SN:";
            // 
            // groupBox_EncryptOrDecrypt
            // 
            this.groupBox_EncryptOrDecrypt.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_EncryptOrDecrypt.Controls.Add(this.label_Tip);
            this.groupBox_EncryptOrDecrypt.Controls.Add(this.groupBox_FileKeyInfo);
            this.groupBox_EncryptOrDecrypt.Controls.Add(this.label_CurrentSelectFile);
            this.groupBox_EncryptOrDecrypt.Controls.Add(this.crystalButton_SelectFile);
            this.groupBox_EncryptOrDecrypt.Controls.Add(this.crystalButton_EncryptOrDecrypt);
            this.groupBox_EncryptOrDecrypt.Controls.Add(this.textBox_FileName);
            this.groupBox_EncryptOrDecrypt.Controls.Add(this.label_AuthorizeFile);
            this.groupBox_EncryptOrDecrypt.Location = new System.Drawing.Point(12, 90);
            this.groupBox_EncryptOrDecrypt.Name = "groupBox_EncryptOrDecrypt";
            this.groupBox_EncryptOrDecrypt.Size = new System.Drawing.Size(534, 279);
            this.groupBox_EncryptOrDecrypt.TabIndex = 1;
            this.groupBox_EncryptOrDecrypt.TabStop = false;
            this.groupBox_EncryptOrDecrypt.Text = "授权加密/解密";
            // 
            // label_Tip
            // 
            this.label_Tip.AutoSize = true;
            this.label_Tip.Location = new System.Drawing.Point(16, 250);
            this.label_Tip.Name = "label_Tip";
            this.label_Tip.Size = new System.Drawing.Size(41, 12);
            this.label_Tip.TabIndex = 35;
            this.label_Tip.Text = "提示：";
            // 
            // groupBox_FileKeyInfo
            // 
            this.groupBox_FileKeyInfo.Controls.Add(this.dataGridView_File);
            this.groupBox_FileKeyInfo.Location = new System.Drawing.Point(18, 62);
            this.groupBox_FileKeyInfo.Name = "groupBox_FileKeyInfo";
            this.groupBox_FileKeyInfo.Size = new System.Drawing.Size(501, 170);
            this.groupBox_FileKeyInfo.TabIndex = 34;
            this.groupBox_FileKeyInfo.TabStop = false;
            this.groupBox_FileKeyInfo.Text = "文件密文信息";
            // 
            // dataGridView_File
            // 
            this.dataGridView_File.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.dataGridView_File.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_File.Location = new System.Drawing.Point(8, 20);
            this.dataGridView_File.Name = "dataGridView_File";
            this.dataGridView_File.RowTemplate.Height = 23;
            this.dataGridView_File.Size = new System.Drawing.Size(487, 144);
            this.dataGridView_File.TabIndex = 1;
            // 
            // label_CurrentSelectFile
            // 
            this.label_CurrentSelectFile.Location = new System.Drawing.Point(63, 245);
            this.label_CurrentSelectFile.Name = "label_CurrentSelectFile";
            this.label_CurrentSelectFile.Size = new System.Drawing.Size(368, 23);
            this.label_CurrentSelectFile.TabIndex = 21;
            this.label_CurrentSelectFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_SelectFile
            // 
            this.crystalButton_SelectFile.AutoEllipsis = true;
            this.crystalButton_SelectFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SelectFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SelectFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SelectFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SelectFile.ButtonCornorRadius = 5;
            this.crystalButton_SelectFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SelectFile.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SelectFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SelectFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SelectFile.IsButtonFoucs = false;
            this.crystalButton_SelectFile.Location = new System.Drawing.Point(452, 26);
            this.crystalButton_SelectFile.Name = "crystalButton_SelectFile";
            this.crystalButton_SelectFile.Size = new System.Drawing.Size(67, 30);
            this.crystalButton_SelectFile.TabIndex = 20;
            this.crystalButton_SelectFile.Text = "...";
            this.crystalButton_SelectFile.Transparency = 50;
            this.crystalButton_SelectFile.UseVisualStyleBackColor = false;
            this.crystalButton_SelectFile.Click += new System.EventHandler(this.crystalButton_SelectFile_Click);
            // 
            // crystalButton_EncryptOrDecrypt
            // 
            this.crystalButton_EncryptOrDecrypt.AutoEllipsis = true;
            this.crystalButton_EncryptOrDecrypt.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_EncryptOrDecrypt.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_EncryptOrDecrypt.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_EncryptOrDecrypt.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_EncryptOrDecrypt.ButtonCornorRadius = 5;
            this.crystalButton_EncryptOrDecrypt.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_EncryptOrDecrypt.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_EncryptOrDecrypt.Enabled = false;
            this.crystalButton_EncryptOrDecrypt.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_EncryptOrDecrypt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_EncryptOrDecrypt.IsButtonFoucs = false;
            this.crystalButton_EncryptOrDecrypt.Location = new System.Drawing.Point(452, 238);
            this.crystalButton_EncryptOrDecrypt.Name = "crystalButton_EncryptOrDecrypt";
            this.crystalButton_EncryptOrDecrypt.Size = new System.Drawing.Size(67, 30);
            this.crystalButton_EncryptOrDecrypt.TabIndex = 19;
            this.crystalButton_EncryptOrDecrypt.Text = "加密";
            this.crystalButton_EncryptOrDecrypt.Transparency = 50;
            this.crystalButton_EncryptOrDecrypt.UseVisualStyleBackColor = false;
            this.crystalButton_EncryptOrDecrypt.Click += new System.EventHandler(this.crystalButton_EncryptOrDecrypt_Click);
            // 
            // textBox_FileName
            // 
            this.textBox_FileName.Location = new System.Drawing.Point(105, 32);
            this.textBox_FileName.Name = "textBox_FileName";
            this.textBox_FileName.ReadOnly = true;
            this.textBox_FileName.Size = new System.Drawing.Size(326, 21);
            this.textBox_FileName.TabIndex = 1;
            // 
            // label_AuthorizeFile
            // 
            this.label_AuthorizeFile.AutoSize = true;
            this.label_AuthorizeFile.Location = new System.Drawing.Point(16, 35);
            this.label_AuthorizeFile.Name = "label_AuthorizeFile";
            this.label_AuthorizeFile.Size = new System.Drawing.Size(83, 12);
            this.label_AuthorizeFile.TabIndex = 0;
            this.label_AuthorizeFile.Text = "授权文件路径:";
            // 
            // Form_AuthorizeByStages
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(559, 375);
            this.Controls.Add(this.groupBox_EncryptOrDecrypt);
            this.Controls.Add(this.groupBox_SystemInfo);
            this.MaximizeBox = false;
            this.Name = "Form_AuthorizeByStages";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "分期授权窗口";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_AuthorizeByStages_FormClosing);
            this.Load += new System.EventHandler(this.Form_AuthorizeByStages_Load);
            this.groupBox_SystemInfo.ResumeLayout(false);
            this.groupBox_SystemInfo.PerformLayout();
            this.groupBox_EncryptOrDecrypt.ResumeLayout(false);
            this.groupBox_EncryptOrDecrypt.PerformLayout();
            this.groupBox_FileKeyInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_File)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // The path is stored and the control texts are translated first, then the string table
            // is loaded so the header lookups below can use it.
            _langFileName = langFileName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_HWInfo_String", out HsLangTable);

            // Each header is replaced only when its lookup returns true, so a missing key keeps
            // the earlier text. This must run before Load, because InitializeFileDataGridView
            // copies these texts into the columns once.
            string str = "";
            if (CustomTransform.GetLanguageString("SerialNum", HsLangTable, out str))
            {
                _snHeadGridText[0] = str;
            }
            if (CustomTransform.GetLanguageString("SNNumber", HsLangTable, out str))
            {
                _snHeadGridText[1] = str;
            }
            if (CustomTransform.GetLanguageString("AuthorizedEndTime", HsLangTable, out str))
            {
                _snHeadGridText[2] = str;
            }
            if (CustomTransform.GetLanguageString("AuthorizedNote", HsLangTable, out str))
            {
                _snHeadGridText[3] = str;
            }
            return true;
        }

        /// <summary>
        /// 更新界面字体
        /// </summary>
        public bool UpdateFont(Font windowFont)
        {
            return true;
        }

        /// <summary>
        /// 读取xml文件
        /// </summary>
        private bool ReadXmlFile(string filePath)
        {
            // Reads the whole file into memory. The length is cast to int, so the file size must
            // fit in an int.
            byte[] data = null;
            using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                data = new byte[fileStream.Length];
                fileStream.Read(data, 0, (int)fileStream.Length);
            }

            byte[] befordata = null;
            // The codec's key is a static field shared by all its callers, so it is reset here
            // before each decryption.
            DataFileKeyCodec._CustomEncryptKey = "";

            // If decryption fails, the user is warned and false is returned, with _encryptionFile
            // left unchanged.
            if (!DataFileKeyCodec.DecryptData(data, ref befordata))
            {
                string message = "载入文件不是有效文件！";
                CustomTransform.GetLanguageString("LoadFileInvalid", HsLangTable, out message);
                ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }
            else
            {
                // The decrypted bytes go into a memory stream rewound to position 0, so
                // ReadConfigurationFile parses from the start. Its out argument replaces
                // _encryptionFile and its result is returned.
                MemoryStream stream = new MemoryStream();
                stream.Write(befordata, 0, befordata.Length);
                stream.Position = 0;
                bool result = CreateXmlFile.ReadConfigurationFile(stream, out _encryptionFile);
                return result;
            }
        }

        /// <summary>
        /// 读取文件数据
        /// </summary>
        private void ReadFileData()
        {
            // The binding is cleared before the null check, so a null file leaves an empty grid.
            _fileDataBinding.Clear();
            if (_encryptionFile == null)
            {
                return;
            }
            if (_readFileSNList.Count > 0)
            {
                _readFileSNList.Clear();
            }

            // All rows share one period text. It is the localized permanent-authorization text
            // when Authorization is None, and otherwise the file's EncryptEndTime string exactly
            // as stored.
            String authorizePeriod = "";
            if (_encryptionFile.Authorization == AuthorizateType.None)
            {
                String authorString = "永久授权";
                CustomTransform.GetLanguageString("AuthorizedForever", HsLangTable, out authorString);

                authorizePeriod = authorString;
            }
            else
            {
                authorizePeriod = _encryptionFile.EncryptEndTime;
            }

            // Adds one row per device SN in file order and copies the same SN into
            // _readFileSNList. Setting CurrentCell to null after each add leaves no row selected.
            for (int i = 0; i < _encryptionFile.DeviceSNList.Count; i++)
            {
                _readFileSNList.Add(_encryptionFile.DeviceSNList[i]);
                _fileDataBinding.Add(new FileData(_encryptionFile.DeviceSNList[i],
                                                  authorizePeriod,
                                                  _encryptionFile.Remark));
                dataGridView_File.CurrentCell = null;
            }
        }

        /// <summary>
        /// 比较SN号，确保相一致
        /// </summary>
        private bool CompareSNNumber()
        {
            // The button is disabled first, then re-enabled by any row whose first cell equals the
            // SN label, so one match among several rows is enough; rows that differ turn red. For
            // example, with label A and rows A and B, row B turns red and the method returns true.
            // An empty grid returns false.
            crystalButton_EncryptOrDecrypt.Enabled = false;
            string senderSN = "";

            //比较加载的SN
            for (int i = 0; i < dataGridView_File.Rows.Count; i++)
            {
                // Cells[0] is the SenderSN column, which InitializeFileDataGridView adds first.
                senderSN = dataGridView_File.Rows[i].Cells[0].Value.ToString();
                if (label_SNInfo.Text != senderSN)
                {
                    dataGridView_File.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    crystalButton_EncryptOrDecrypt.Enabled = true;
                }
            }

            return crystalButton_EncryptOrDecrypt.Enabled;
        }

        /// <summary>
        /// 初始化文件数据表头
        /// </summary>
        private void InitializeFileDataGridView()
        {
            // Columns are created by hand, with DataPropertyName naming the bound object's
            // properties. Their headers come from entries 1 to 3 of _snHeadGridText.
            DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();
            textColumn.Width = 140;
            textColumn.HeaderText = _snHeadGridText[1];
            textColumn.DataPropertyName = "SenderSN";
            textColumn.Name = "SenderSN";
            textColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            textColumn.ReadOnly = true;
            dataGridView_File.Columns.Add(textColumn);

            textColumn = new DataGridViewTextBoxColumn();
            textColumn.HeaderText = _snHeadGridText[2];
            textColumn.DataPropertyName = "authorizedString";
            textColumn.Name = "authorizedString";
            textColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            textColumn.ReadOnly = true;
            dataGridView_File.Columns.Add(textColumn);

            textColumn = new DataGridViewTextBoxColumn();
            textColumn.HeaderText = _snHeadGridText[3];
            textColumn.DataPropertyName = "Remark";
            textColumn.Name = "Remark";
            textColumn.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            textColumn.ReadOnly = true;
            dataGridView_File.Columns.Add(textColumn);

            // The grid is bound to the shared binding source, so ReadFileData only has to change
            // the binding to refresh the rows.
            dataGridView_File.DataSource = _fileDataBinding;

            this.dataGridView_File.AutoGenerateColumns = false;
            // Users cannot add rows or resize anything, and all columns are read-only, so the grid
            // only displays the file contents.
            this.dataGridView_File.AllowUserToAddRows = false;
            this.dataGridView_File.EnableHeadersVisualStyles = false;
            this.dataGridView_File.RowHeadersVisible = false;
            this.dataGridView_File.AutoGenerateColumns = false;
            this.dataGridView_File.AllowUserToResizeColumns = false;
            this.dataGridView_File.AllowUserToResizeRows = false;
        }

        /// <summary>
        /// 显示横向弹出窗口
        /// </summary>
        private void ShowCustomMessageBox(Form parent, string sMsg, string sTitle, MessageBoxButtons Button, MessageBoxIconType messageType)
        {
            // On the UI thread the box is shown directly. Otherwise the method calls itself
            // through Invoke, which blocks the calling thread until the call returns.
            if (!this.InvokeRequired)
            {
                CustomMessageBox.ShowCustomMessageBox(parent, sMsg, sTitle, Button, messageType);
                return;
            }
            ShowCustomMessageBoxDele st = new ShowCustomMessageBoxDele(ShowCustomMessageBox);
            Invoke(st, new object[] { parent, sMsg, sTitle, Button, messageType });
        }

        /// <summary>
        /// 发送等待进度条窗体
        /// </summary>
        private void SendProcessEnable(bool isShow, string showText)
        {
            try
            {
                // When showing, a new progress window is created only if the current one is not
                // visible, so repeated calls just update its text. When hiding, IsDialogMode is
                // cleared before Close. Any exception, including one from Invoke, is swallowed.
                if (!this.InvokeRequired)
                {
                    if (isShow)
                    {
                        if (!_processFrm.Visible)
                        {
                            _processFrm = new Frm_Processing();
                            _processFrm.IsDialogMode = true;
                            _processFrm.BringToFront();
                        }
                        _processFrm.ShowProcessText(this, showText);
                    }
                    else
                    {
                        if (_processFrm != null)
                        {
                            _processFrm.IsDialogMode = false;
                            _processFrm.Close();
                        }
                    }
                }
                else
                {
                    SendWaitProcessDele st = new SendWaitProcessDele(SendProcessEnable);
                    Invoke(st, new object[] { isShow, showText });
                }
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// 获取授权信息
        /// </summary>
        private Dictionary<int, SenderSNMapping> GetSenderSNMapping(AuthorizateType authorizateType)
        {
            // Builds a new dictionary keyed by each card's SenderIndex. It copies the index, SN
            // and SN bytes but attaches fresh AuthorizeInfo of the requested type. A repeated
            // SenderIndex makes Add throw ArgumentException.
            Dictionary<int, SenderSNMapping> senderSnOrderDic = new Dictionary<int, SenderSNMapping>();
            SenderSNMapping senderSnMapTemp = null;
            for (int i = 0; i < _senderSnMapInfoDict.Count; i++)
            {
                byte senderIndex = _senderSnMapInfoDict[i].SenderIndex;
                string senderSN = _senderSnMapInfoDict[i].SenderSN;
                byte[] snBytes = _senderSnMapInfoDict[i].SNBytes;
                // GetAuthorizeInfo is called once per card, so each mapping gets its own
                // AuthorizeInfo object.
                senderSnMapTemp = new SenderSNMapping(senderIndex, senderSN, snBytes, GetAuthorizeInfo(authorizateType));
                senderSnOrderDic.Add(senderIndex, senderSnMapTemp);
            }
            return senderSnOrderDic;
        }

        /// <summary>
        /// 获取授权信息
        /// </summary>
        private AuthorizeInfo GetAuthorizeInfo(AuthorizateType authorizateType)
        {
            // Encryption gives a timed authorization with a normal password type. Any other type
            // gives a permanent one with an invalid password type. In both cases the file's end
            // time and password are copied and the password is flagged as changed.
            AuthorizeInfo authorInfo = new AuthorizeInfo();
            if (authorizateType == AuthorizateType.Encryption)
            {
                authorInfo.AuthorizeType = AuthorizeType.Timing;
                authorInfo.PasswordType = PasswordType.Normal;
            }
            else
            {
                authorInfo.PasswordType = PasswordType.Invalid;
                authorInfo.AuthorizeType = AuthorizeType.Forever;
            }

            // EncryptEndTime must match "MM-dd-yyyy HH:mm:ss" exactly, or ParseExact throws
            // FormatException. A null provider means the current culture is used. This parse also
            // runs for the permanent case.
            authorInfo.MaxTime = DateTime.ParseExact(_encryptionFile.EncryptEndTime, "MM-dd-yyyy HH:mm:ss", null);
            authorInfo.PassWord = _encryptionFile.PassWord;
            authorInfo.IsPasswordChanged = true;
            return authorInfo;
        }

        /// <summary>
        /// 生成加密数据
        /// </summary>
        private byte[] GetEncryptData()
        {
            // Splits the current local time into six two-digit fields and parses each one as
            // hexadecimal, so the decimal digits become the byte's two nibbles; for example, a
            // minute of 47 becomes 0x47. hh is the 12-hour clock, so the hour field lies in 01 to
            // 12. Substring(0) returns the whole field.
            string date = DateTime.Now.ToString("yy:MM:dd:hh:mm:ss");
            string[] dateSplit = date.Split(':');
            byte[] destData = new byte[dateSplit.Length];
            for (int i = 0; i < dateSplit.Length; i++)
            {
                destData[i] = System.Convert.ToByte(dateSplit[i].Substring(0), 16);
            }

            return destData;
        }

        /// <summary>
        /// 生成解密数据
        /// </summary>
        private byte[] GetDecryptData()
        {
            // Calls GetEncryptData only to get an array of the same six-byte length, then
            // overwrites every byte with zero.
            byte[] destData = GetEncryptData();
            for (int i = 0; i < destData.Length; i++)
            {
                destData[i] = 0x00;
            }
            return destData;
        }

        /// <summary>
        /// 设置扫描卡秘钥的数据及是否使能坏块用表开关
        /// </summary>
        private bool SetScanCardKeyDataAndEnable(string portName, byte[] data, bool isEnable)
        {
            // isEnable chooses both the tag and the enable flag passed to the protocol, so
            // OnCompletedSetScanCardData can tell the encrypt step from the decrypt step.
            string tag = "";
            if (isEnable)
            {
                tag = SETSCANCARDENCRYPTALL;
            }
            else
            {
                tag = SETSCANCARDDECRYPTALL;
            }

            // Sent to all senders, ports and scan boards through the broadcast addresses. The
            // return value reports the send call; the device's outcome arrives later in
            // OnCompletedSetScanCardData.
            PackageRequestWriteData package = TGProtocolParser.SetDVIEncryptAllInfo(portName,
                                            SystemAddress.SENDER_BROADCAST_ADDRESS,
                                            SystemAddress.PORT_BROADCAST_ADDRESS,
                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                            tag,
                                            false,
                                            isEnable,
                                            data,
                                            null,
                                            new CompletePackageRequestEventHandler(OnCompletedSetScanCardData)
                                                );
            return _proxy.SendRequestWriteData(package); 
        }

        /// <summary>
        /// 完成写扫描卡加密/解密命令
        /// </summary>
        private void OnCompletedSetScanCardData(object sender, CompletePackageRequestEventArgs e)
        {
            // The failure branch runs only when the pack result, comm result and ack code all
            // differ from success. It hides the progress window and shows the warning that matches
            // the tag.
            string str = "";
            if (e.Request.PackResult != PackageResults.ok
            && e.Request.CommResult != CommResults.SUCCESS
            && e.Request.AckCode != (byte)AckResults.SUCCESS)
            {
                SendProcessEnable(false, "");
                if (e.Request.Tag == SETSCANCARDENCRYPTALL)
                {
                    str = "加密失败！";
                    CustomTransform.GetLanguageString("EncryptFialure", HsLangTable, out str);
                    ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                else if (e.Request.Tag == SETSCANCARDDECRYPTALL)
                {
                    str = "解密失败！";
                    CustomTransform.GetLanguageString("DecryptFialure", HsLangTable, out str);
                    ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
            }
            else
            {
                // On success, the encrypt chain goes on to write the timed authorization mapping,
                // which completes in CompletedWriteAuthorization. The decrypt chain, for which
                // this scan-card write is the last hardware write, goes on to save parameters.
                if (e.Request.Tag == SETSCANCARDENCRYPTALL)
                {
                    _authorAccessor.SetAuthorzation(GetSenderSNMapping(AuthorizateType.Encryption),
                        new CompleteWriteAuthorizationConfig(CompletedWriteAuthorization), AuthorizateType.Encryption);
                }
                else if (e.Request.Tag == SETSCANCARDDECRYPTALL)
                {
                    this.SendSaveParams(false); 
                }
            }
        }

        /// <summary>
        /// 写授权完成
        /// </summary>
        private void CompletedWriteAuthorization(WriteConfigRes res, object userToken)
        {
            // Second callback of the encrypt chain. A successful authorization write is followed
            // by writing _encryptData to the send card. A failed write, or a send that is refused,
            // ends the chain with a warning and hides the progress window.
            string str = "";
            if (res == WriteConfigRes.Success)
            {

                if (!SetSendCardKey(_encryptData, true))
                {
                    SendProcessEnable(false, "");
                    str = "加密失败！";
                    CustomTransform.GetLanguageString("EncryptFialure", HsLangTable, out str);
                    ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            else
            {
                SendProcessEnable(false, "");
                str = "加密失败！";
                CustomTransform.GetLanguageString("EncryptFialure", HsLangTable, out str);
                ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }
        
        /// <summary>
        /// 永久授权
        /// </summary>
        private void CompletedWriteForeverAuthorization(WriteConfigRes res, object userToken)
        {
            // First callback of the decrypt chain, with the same shape as
            // CompletedWriteAuthorization. After the permanent mapping is written, the zeroed
            // _decryptData is sent to the send card with the decrypt tag.
            string str = "";
            if (res == WriteConfigRes.Success)
            {
                if (!SetSendCardKey(_decryptData, false))
                {
                    SendProcessEnable(false, "");
                    str = "解密失败！";
                    CustomTransform.GetLanguageString("DecryptFialure", HsLangTable, out str);
                    ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            else
            {
                SendProcessEnable(false, "");
                str = "解密失败！";
                CustomTransform.GetLanguageString("DecryptFialure", HsLangTable, out str);
                ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// 设置发送卡秘钥数据
        /// </summary>
        /// <param name="keyData">秘钥数据</param>
        /// <param name="isEncrypt">是否加密</param>
        private bool SetSendCardKey(byte[] keyData, bool isEncrypt)
        {
            // The tag tells OnCompletedWriteEncryptAndDecrypt which chain this write belongs to.
            string tag = "";
            if (isEncrypt)
            {
                tag = SETSENDCARDENCRYPT;
            }
            else
            {
                tag = SETSENDCARDDECRYPT;
            }

            // Targets sender index 254 and splits the 32-bit register address into two 16-bit
            // halves: 0x03100103 becomes high 0x0310 and low 0x0103. The length is taken from
            // keyData, which is six bytes for both key arrays.
            byte senderindex = 254;
            uint addr = 0x03100103;
            ushort addrHigh = (ushort)(addr >> 16);
            ushort addrLow = (ushort)addr;
            PackageRequestWriteData package = new PackageRequestWriteData(
                                                        _selectedPortName,
                                                        senderindex, 
                                                        0, 
                                                        0,
                                                        0, 
                                                        0, 
                                                        addrHigh, 
                                                        addrLow, 
                                                        0,
                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                        tag,
                                                        false,
                                                        keyData,
                                                        keyData.Length,
                                                        null,
                                                        new CompletePackageRequestEventHandler(OnCompletedWriteEncryptAndDecrypt));
            return _proxy.SendRequestWriteData(package);   
        }

        /// <summary>
        /// 完成写发送卡加密/解密命令
        /// </summary>
        private void OnCompletedWriteEncryptAndDecrypt(object sender, CompletePackageRequestEventArgs e)
        {
            // Failures are handled as for the scan-card write. On success, the encrypt chain moves
            // to SendSaveParams(true). The decrypt chain writes the zeroed key to the scan cards
            // with the enable flag false, which returns control to OnCompletedSetScanCardData.
            string str = "";
            if (e.Request.PackResult != PackageResults.ok
            && e.Request.CommResult != CommResults.SUCCESS
            && e.Request.AckCode != (byte)AckResults.SUCCESS)
            {
                SendProcessEnable(false, "");
                if (e.Request.Tag == SETSENDCARDENCRYPT)
                {
                    str = "加密失败！";
                    CustomTransform.GetLanguageString("EncryptFialure", HsLangTable, out str);
                    ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                else if (e.Request.Tag == SETSENDCARDDECRYPT)
                {
                    str = "解密失败！";
                    CustomTransform.GetLanguageString("DecryptFialure", HsLangTable, out str);
                    ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
            }
            else
            {
                if (e.Request.Tag == SETSENDCARDENCRYPT)
                {
                    SendSaveParams(true);
                }
                else if (e.Request.Tag == SETSENDCARDDECRYPT)
                {
                    SetScanCardKeyDataAndEnable(_selectedPortName, _decryptData, false);
                }
            }
        }

        /// <summary>
        /// 发送参数保存命令
        /// </summary>
        private void SendSaveParams(bool isEncrypt)
        {
            string str = "";
            SpecialPackageRequest spRequest = null;

            // Chooses between two timeout pairs. With LCTServerMessageProxy the constants are used
            // unchanged. With any other proxy, 10 is added to the special packet's response time
            // and 10000 to the command timeout; for example, a special timeout of 30 becomes 40.
            int timeOut = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT;
            int collectID = 0;

            if (_proxy is LCTServerMessageProxy)
            {
                spRequest = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID, SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT);
                timeOut = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT;
            }
            else
            {
                spRequest = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID,
                    (ushort)(SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT + 10));     //响应时间比超时时间多10S
                timeOut = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT + 10000;
            }

            // The special save packet is started first. If starting fails, the matching warning is
            // shown and no save command is sent. RequestComplete later sends the matching end
            // packet.
            if (!_proxy.SendStartRequestSpecialPacke(spRequest, out collectID))
            {
                if (isEncrypt)
                {
                    str = "加密失败！";
                    CustomTransform.GetLanguageString("EncryptFialure", HsLangTable, out str);
                    ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
                else
                {
                    str = "解密失败！";
                    CustomTransform.GetLanguageString("DecryptFialure", HsLangTable, out str);
                    ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            else
            {
                // Decryption uses tags with a Decrypt suffix so RequestComplete can choose the
                // matching message.
                string setSaveParams = "SetSaveSendCardsParameters";
                string setParamStore2SpiFlash = "SetParameterStore2SpiFlash";
                if (!isEncrypt)
                {
                    setSaveParams = "SetSaveSendCardsParametersDecrypt";
                    setParamStore2SpiFlash = "SetParameterStore2SpiFlashDecrypt";
                }


                if (_proxy != null)
                {
                    // Both requests set Reserved2 to the save-params ID and complete through
                    // CompleteRequestDealing, but only the flash-store tag is acted on there. The
                    // save request uses the base timeout, while the flash request uses the
                    // adjusted one.
                    PackageRequestWriteData packageRes 
                        = TGProtocolParser.SetSaveSendCardsParameters(_selectedPortName,
                                                                      SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                      CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                                                                      setSaveParams,
                                                                       false,
                                                                       0,
                                                                       null,
                                                                      new CompletePackageRequestEventHandler(CompleteRequestDealing));
                    packageRes.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;

                    _proxy.SendRequestWriteData(packageRes);

                    PackageRequestWriteData package
                      = TGProtocolParser.SetParameterStore2SpiFlash(_selectedPortName,
                                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                    timeOut,
                                                                    setParamStore2SpiFlash,
                                                                    false,
                                                                    0,
                                                                    null,
                                                                    new CompletePackageRequestEventHandler(CompleteRequestDealing));

                    package.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                    _proxy.SendRequestWriteData(package); 
                }
            }
        }

        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Off the UI thread, the call is re-invoked on the UI thread, and any exception from
            // Invoke is dropped. On the UI thread, requests that are not PackageRequestWrite are
            // ignored, and the ack code is cast to AckResults before being passed on.
            if (this.InvokeRequired)
            {
                try
                {
                    CompletePackageRequestEventHandler eh = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                    this.Invoke(eh, new object[] { sender, e });
                }
                catch
                { }
            }
            else
            {
                PackageRequestWrite writeReq = e.Request as PackageRequestWrite;
                if (writeReq != null)
                {
                    string strTag = writeReq.Tag;
                    RequestComplete(writeReq.PackResult, writeReq.CommResult, (AckResults)(writeReq.AckCode), strTag);
                }
            }
        }

        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag)
        {
            string str = "";
            // Success requires all three results to be OK. A failure shows a warning chosen by
            // tag. Other tags, such as the save-parameters request, match neither branch and have
            // no effect.
            if (!(ackType == AckResults.SUCCESS &&
                         comRes == CommResults.SUCCESS &&
                         packageRes == PackageResults.ok))
            {
                if (strTag == "SetParameterStore2SpiFlash")
                {
                    str = "加密失败！";
                    CustomTransform.GetLanguageString("EncryptFialure", HsLangTable, out str);
                    ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
                else if (strTag == "SetParameterStore2SpiFlashDecrypt")
                {
                    str = "解密失败！";
                    CustomTransform.GetLanguageString("DecryptFialure", HsLangTable, out str);
                    ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            else
            {
                if (strTag == "SetParameterStore2SpiFlash" || strTag == "SetParameterStore2SpiFlashDecrypt")
                {
                    // After a successful flash store, the method waits through
                    // CustomTransform.Delay, using SAVE_PARAMS_TIMEOUT times 1000. It then
                    // rebuilds the special packet with the same timeout rule as SendSaveParams and
                    // sends the end request. Finally it hides the progress window and reports
                    // success.
                    CustomTransform.Delay(SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT * 1000, 60);

                    SpecialPackageRequest spRequest = null;
                    int timeOut = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT;
                    if (_proxy is LCTServerMessageProxy)
                    {
                        spRequest = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID, SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT);
                        timeOut = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT;
                    }
                    else
                    {
                        spRequest = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID,
                            (ushort)(SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT + 10));     //响应时间比超时时间多10S
                        timeOut = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT + 10000;
                    }
                    int collectID = 0;
                    _proxy.SendEndRequestSpecialPacke(spRequest, out collectID);

                    if (strTag == "SetParameterStore2SpiFlash" )
                    {
                        SendProcessEnable(false, "");
                        str = "加密成功！";
                        CustomTransform.GetLanguageString("EncryptOK", HsLangTable, out str);
                        ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (strTag == "SetParameterStore2SpiFlashDecrypt")
                    {
                        SendProcessEnable(false, "");
                        str = "解密成功！";
                        CustomTransform.GetLanguageString("DecryptOK", HsLangTable, out str);
                        ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
            }
        }

        private void Proxy_NotifyRegisterErrEvent(object sender, NotifyRegisterErrorEventArgs e)
        {
            try
            {
                if (!this.InvokeRequired)
                {
                    // A registration error reported by the proxy closes this form. The close is
                    // marshalled onto the UI thread, and exceptions are swallowed.
                    this.Close();
                }
                else
                {
                    NotifyRegisterErrEventHandler notfierr = new NotifyRegisterErrEventHandler(Proxy_NotifyRegisterErrEvent);
                    Invoke(notfierr, new object[] { sender, e });
                }
            }
            catch (Exception)
            { }
        }

        private void Form_AuthorizeByStages_Load(object sender, EventArgs e)
        {
            //显示已连控制器信息
            foreach (int sender1 in _senderSnMapInfoDict.Keys)
            {
                // Each iteration overwrites both labels, so when there are several entries the
                // last key enumerated is the one shown. A Forever type shows the localized
                // permanent text; any other type shows MaxTime formatted as yyyy-MM-dd HH:mm:ss.
                label_SNInfo.Text = _senderSnMapInfoDict[sender1].SenderSN;
                if (_senderSnMapInfoDict[sender1].AuthorizedInfo.AuthorizeType == AuthorizeType.Forever)
                {
                    string authorString = "永久授权";
                    CustomTransform.GetLanguageString("AuthorizedForever", HsLangTable, out authorString);
                    label_AuthorizeEndDateInfo.Text = authorString;
                }
                else
                {
                    label_AuthorizeEndDateInfo.Text 
                        = _senderSnMapInfoDict[sender1].AuthorizedInfo.MaxTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            // _proxy must be non-null at this point, since the subscription dereferences it.
            _proxy.NotifyRegisterErrEvent += new NotifyRegisterErrEventHandler(Proxy_NotifyRegisterErrEvent);

            // Columns are built here, once, using the header texts as they are translated at this
            // moment.
            InitializeFileDataGridView();
        }

        private void crystalButton_SelectFile_Click(object sender, EventArgs e)
        {
            //文件选择
            using (OpenFileDialog opFileDialog = new OpenFileDialog())
            {
                // Only .xml files are offered. Cancelling returns before the path or any loaded
                // state is changed.
                opFileDialog.Filter = "(*.xml)|*.xml";
                if (opFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                textBox_FileName.Text = opFileDialog.FileName;
            }
            string str = "";
            // After a successful read, the rows are filled and compared with the SN label. A
            // mismatch shows the warning both in the label and in a box, then returns before the
            // button caption is updated.
            if (ReadXmlFile(textBox_FileName.Text))
            {
                ReadFileData();
                if (!CompareSNNumber())
                {
                    str = "请加载正确(SN匹配)加密或解密文件!";
                    CustomTransform.GetLanguageString("LoadKeyFileBySN", HsLangTable, out str);
                    label_CurrentSelectFile.Text = str;
                    CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                else if (_encryptionFile.DeviceSNList.Count <= 0)
                {
                    crystalButton_EncryptOrDecrypt.Enabled = false;
                }
            }

            // The label and button caption follow the file's authorization type: Encryption
            // selects the encrypt texts, and any other type selects the decrypt ones.
            if (_encryptionFile.Authorization == AuthorizateType.Encryption)
            {
                str = "当前选择的是加密文件...";
                CustomTransform.GetLanguageString("SelectEnryptFile", HsLangTable, out str);
                label_CurrentSelectFile.Text = str;
                CustomTransform.GetLanguageString("EnryptButton", HsLangTable, out str);
                crystalButton_EncryptOrDecrypt.Text = str;
            }
            else
            {
                str = "当前选择的是解密文件...";
                CustomTransform.GetLanguageString("SelectEnryptFile", HsLangTable, out str);
                label_CurrentSelectFile.Text = str;
                CustomTransform.GetLanguageString("DeryptButton", HsLangTable, out str);
                crystalButton_EncryptOrDecrypt.Text = str;
            }
            
        }

        private void crystalButton_EncryptOrDecrypt_Click(object sender, EventArgs e)
        {
            string str = "";
            // Blocks the action when no SNs are loaded or no path has been chosen.
            if (_encryptionFile.DeviceSNList.Count <= 0 || textBox_FileName.Text == "")
            {
                str = "请加载正确的加密或解密文件！";
                CustomTransform.GetLanguageString("LoadKeyFile", HsLangTable, out str);
                CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else
            {
                // Encryption starts with the scan-card write, using a freshly generated time key.
                // The key is stored so CompletedWriteAuthorization can later write the same bytes
                // to the send card. If the send is refused, the progress window is hidden and a
                // warning is shown.
                if (_encryptionFile.Authorization == AuthorizateType.Encryption)
                {
                    _encryptData = GetEncryptData();
                    if (!SetScanCardKeyDataAndEnable(_selectedPortName, _encryptData, true))
                    {
                        SendProcessEnable(false, "");
                        str = "加密失败！";
                        CustomTransform.GetLanguageString("EncryptFialure", HsLangTable, out str);
                        ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;
                    }
                }
                else
                {
                    // Decryption starts with the authorization write instead of a card write, so
                    // its first callback is CompletedWriteForeverAuthorization.
                    _decryptData = GetDecryptData();
                    // The mapping carries Forever authorization (and an Invalid password type),
                    // which Load and ReadFileData show as permanent authorization.
                    if (!_authorAccessor.SetAuthorzation(GetSenderSNMapping(AuthorizateType.None),
                       new CompleteWriteAuthorizationConfig(CompletedWriteForeverAuthorization), AuthorizateType.Encryption))
                    {
                        str = "解密失败！";
                        CustomTransform.GetLanguageString("DecryptFialure", HsLangTable, out str);
                        ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;
                    }
                }
                // The progress window is shown only after the first request has been accepted. The
                // chain's callbacks hide it again later.
                CustomTransform.GetLanguageString("SetHardWareInfo", HsLangTable, out str);
                SendProcessEnable(true, str);
            }            
        }

        private void Form_AuthorizeByStages_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

    }
}

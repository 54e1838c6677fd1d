/*
 * A dialog that takes a name for an LED module property object and writes that object to a
 * user-chosen ".module" file through ModuleXml.SerialToXml. The one-argument constructor supplies
 * the object and fills the name box. UpdateLanguage localizes the controls and loads the message
 * tables that every prompt below looks up, falling back to built-in Chinese text when a key is
 * missing. The browse button picks a path, enables saving and sets the flag the save handler
 * checks. The save handler then confirms overwrite, checks the name, copies it into the object and
 * serializes it. The finish button calls the save handler when no save has succeeded yet.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Collections;
using System.IO;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Files;

using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.IrregularModule
{
    /// <summary>
    /// 保存模组窗体界面
    /// </summary>
    public class Frm_SaveModuleInfo : Form
    {
        /// <summary>
        /// Section read from the main language file into _hsLangTable; it holds every message key
        /// used by the prompts in this form.
        /// </summary>
        private const string OBJECT_FORM_NAME = "Form_LEDScreenConfig_String";
        /// <summary>
        /// Section read from the proxy language file into _hsProtocalTable.
        /// </summary>
        private const string PROTOCOL_FORM_NAME = "ProtocolEnum_Interface";

        /// <summary>
        /// Plain storage behind IsScanSequenceAdjustEn; nothing else in this form reads or writes
        /// it.
        /// </summary>
        private bool _isScanSequenceAdjustEn = false;
        /// <summary>
        /// Stays null with the parameterless constructor; the save path writes the entered name
        /// into this object and serializes it.
        /// </summary>
        private LEDModuleProperty _moduleProperty = null;
        private string _langFileName = "";
        private string _proxyLangFileName = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        public Frm_SaveModuleInfo()
        {
            // Leaves _moduleProperty null, so this form has no object to save until one is
            // supplied.
            InitializeComponent();
        }

        public bool IsScanSequenceAdjustEn
        {
            get { return _isScanSequenceAdjustEn; }
            set { _isScanSequenceAdjustEn = value; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="moduleProperty">根据灯板属性名称赋值</param>
        public Frm_SaveModuleInfo(LEDModuleProperty moduleProperty)
        {
            // moduleProperty must not be null: its Name is read at once to pre-fill the name box.
            InitializeComponent();
            _moduleProperty = moduleProperty;
            textBox_moduleName.Text = moduleProperty.Name;   
        }
        /// <summary>
        /// 本地化方法
        /// </summary>
        /// <param name="langFileName"></param>
        /// <param name="proxyLangName"></param>
        /// <returns></returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Remembers both file names, then localizes the controls and loads the two string
            // tables; the method always returns true.
            _langFileName = langFileName;
            _proxyLangFileName = proxyLangName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, OBJECT_FORM_NAME, out _hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(proxyLangName, PROTOCOL_FORM_NAME, out _hsProtocalTable);
            return true;
        }
        /// <summary>
        /// Static, so every instance of this form shares both tables, and each call to
        /// UpdateLanguage replaces them for all instances.
        /// </summary>
        private static Hashtable _hsLangTable = null;
        private static Hashtable _hsProtocalTable = null;
        /// <summary>
        /// 浏览选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_selectFile_Click(object sender, EventArgs e)
        {
            // Show the SaveFileDialog. 
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                string strfilterInfo = string.Empty;
                // Each lookup falls back to the hard-coded Chinese text when GetLanguageString
                // reports failure, so a missing key never leaves the text empty.
                if (!CustomTransform.GetLanguageString("ModuleConfigFile", _hsLangTable, out strfilterInfo))
                {
                    strfilterInfo = ("灯板配置文件");
                }
                string strAllFileInfo = string.Empty;
                if (!CustomTransform.GetLanguageString("AllFile", _hsLangTable, out strAllFileInfo))
                {
                    strAllFileInfo = ("所有文件");
                }
                // Builds two filter entries, for example "Label(*.module)|*.module|All(*.*)|*.*".
                // The first is the default, so DefaultExt ".module" is appended when the user
                // types no extension.
                saveFileDialog.Filter = strfilterInfo + "(*.module)|*.module|" + strAllFileInfo + "(*.*)|*.*";
                saveFileDialog.DefaultExt = ".module";
                // The dialog's own overwrite question is turned off because the save handler asks
                // it when Save is clicked.
                saveFileDialog.OverwritePrompt = false;
                if ((DialogResult.OK == saveFileDialog.ShowDialog()))
                {
                    this.textBox_moduleFilePath.Text = saveFileDialog.FileName;
                    //开启保存按钮
                    this.crystalButton_save.Enabled = true;
                    // Marks that a path came from the dialog; the save handler does nothing until
                    // this is set.
                    _isFileModuleCheck = true;
                }
            }
        }
       /// <summary>
        /// 保存按钮点击事件
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        bool _isFileModuleCheck = false;
        /// <summary>
        /// Set only after a successful serialization; the finish handler skips saving once it is
        /// true.
        /// </summary>
        bool _isFileSave = false;
        private void crystalButton_save_Click(object sender, EventArgs e)
        {
            //定义灯板配置文件名称
            string msgInfo = string.Empty;
            //获取保存文件的路径
            string strSelectPath = this.textBox_moduleFilePath.Text;
            // The save button is disabled until a path is chosen, but the finish handler calls
            // this method directly, so this guard stops that path from saving without a file.
            if (!_isFileModuleCheck) return;
            //文件存在
            if (File.Exists(strSelectPath))
            {
                // When the file exists the user must confirm. Answering No returns without saving
                // and leaves _isFileSave unchanged.
                if (!CustomTransform.GetLanguageString("FileExistOverwrite", _hsLangTable, out msgInfo))
                {
                    msgInfo = ("文件已经存在，是否覆盖？");
                }
                //如果不确定覆盖
                if ((DialogResult.Yes != CustomMessageBox.ShowCustomMessageBox(this,
                                                                                msgInfo,
                                                                                String.Empty,
                                                                                MessageBoxButtons.YesNo,
                                                                                MessageBoxIconType.Info)))
                {
                    //不保存
                    return;
                }
            }
            // The name is checked only after the overwrite question. A user can confirm
            // overwriting and still be stopped here for an empty name.
            if (this.textBox_moduleName.Text == string.Empty)
            {
                if (!CustomTransform.GetLanguageString("FillNameOfModule", _hsLangTable, out msgInfo))
                {
                    msgInfo = ("请填写灯板的名称！");
                }
                // Shows the error icon beside the name box as well as the message box.
                this.errorProvider_errorShow.SetError(this.textBox_moduleName, msgInfo);
                CustomMessageBox.ShowCustomMessageBox(this,
                                                                                msgInfo,
                                                                                String.Empty,
                                                                                MessageBoxButtons.OK,
                                                                                MessageBoxIconType.Prompting);
                // Resetting DialogResult to None keeps a modally shown form open after this click,
                // so the user can enter a name.
                this.DialogResult = DialogResult.None;
            }
            else
            {
                // Clears any icon left by an earlier failed check or by the Validating handler.
                this.errorProvider_errorShow.SetError(textBox_moduleName, "");
                
                //////////////////////////////////   保存灯板Module文件    ////////////////////////////////
                _moduleProperty.Name = this.textBox_moduleName.Text;
                // The name was written into the caller's object just before this call, so that
                // object keeps the new name even if serialization fails and false is returned.
                bool bStatus = ModuleXml.SerialToXml(strSelectPath, _moduleProperty);
                if (bStatus == false)
                {
                    if (!CustomTransform.GetLanguageString("SaveModulesFileError", _hsLangTable, out msgInfo))
                    {
                        msgInfo = ("保存灯板配置文件失败！");
                    }
                    CustomMessageBox.ShowCustomMessageBox(this,
                                                                                msgInfo,
                                                                                String.Empty,
                                                                                MessageBoxButtons.OK,
                                                                                MessageBoxIconType.Prompting);
                }
                else
                {
                    // Saving again to another path is still allowed; this flag only changes what
                    // the finish button does.
                    _isFileSave = true;
                    if (!CustomTransform.GetLanguageString("SaveModulesFileSuccessful", _hsLangTable, out msgInfo))
                    {
                        msgInfo = ("保存灯板配置文件成功！");
                    }
                    CustomMessageBox.ShowCustomMessageBox(this,
                                                                                msgInfo,
                                                                                String.Empty,
                                                                                MessageBoxButtons.OK,
                                                                                MessageBoxIconType.Info);
                }
            }        
        }
       /// <summary>
       /// 获取实际驱动方式
       /// </summary>
       /// <param name="moduleProp"></param>
       /// <param name="hsProtocalTable"></param>
       /// <returns></returns>
        ChipType GetRealChipType(LEDModuleProperty moduleProp, Hashtable hsProtocalTable)
        {
            // Maps a base chip plus DriverTypePro to the chip actually used. For example,
            // Chip_MBI5153 with DriverTypePro 1 gives Chip_FM6153, and with 0 it stays
            // Chip_MBI5153.
            string strInfo = string.Empty;
            // Result when moduleProp is null: no property is read and no mapping below applies.
            ChipType chipType = ChipType.Chip_CommonBase;
            byte driverTypepro = 0;
            if (moduleProp != null)
            {
                chipType = moduleProp.DriverChipType;
                driverTypepro = moduleProp.DriverTypePro;
            }

            // Each branch swaps the base chip for its variant only when DriverTypePro is exactly
            // 1; any other value keeps the base chip, as do chips not listed here.
            if (chipType == ChipType.Chip_ICN2038A)
            {
                if (driverTypepro == 1)
                {
                    chipType = ChipType.Chip_FM6142;
                }
            }
            else if (chipType == ChipType.Chip_MBI5153)
            {
                if (driverTypepro == 1)
                {
                    chipType = ChipType.Chip_FM6153;
                }
            }
            else if (chipType == ChipType.Chip_SM16237)
            {
                if (driverTypepro == 1)
                {
                    chipType = ChipType.Chip_SM16237DS;
                }
            }
            else if (chipType == ChipType.Chip_ICN2053)
            {
                if (driverTypepro == 1)
                {
                    chipType = ChipType.Chip_ICND2153;
                }
            }
            else if (chipType == ChipType.Chip_ICN2050)
            {
                if (driverTypepro == 1)
                {
                    chipType = ChipType.Chip_ICND2150;
                }
            }
            else if (chipType == ChipType.Chip_ICND2055)
            {
                if (driverTypepro == 1)
                {
                    chipType = ChipType.Chip_ICN2065;
                }
            }
            return chipType;
        }

        private void crystalButton_check_Click(object sender, EventArgs e)
        {

        }
      /// <summary>
      /// 加载方法
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>

        private void Frm_SaveModuleInfo_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Only tries to save when no save has succeeded. Passing null sender and args is harmless
        /// because the save handler reads only form state.
        /// </summary>
        private void crystalButton_close_Click(object sender, EventArgs e)
        {
            //如果文件已经保存，则直接关闭窗体
            if (_isFileSave)
            {
                return;
            }
            else
            {
                //尚未保存时先尝试保存文件
                crystalButton_save_Click(null, null);
            }
        }
        /// <summary>
        /// 灯板名称检测方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_moduleName_Validating(object sender, CancelEventArgs e)
        {
            // Only shows or clears the error icon and never sets e.Cancel, so focus can still
            // leave an empty name box.
            string msgInfo = string.Empty;
            if (this.textBox_moduleName.Text == string.Empty)
            {
                if (!CustomTransform.GetLanguageString("FillNameOfModule", _hsLangTable, out msgInfo))
                {
                    msgInfo = ("请填写灯板的名称！");
                }
                this.errorProvider_errorShow.SetError(this.textBox_moduleName, msgInfo);
            }
            else
            {
                this.errorProvider_errorShow.SetError(this.textBox_moduleName, "");
            }
        }

        /// <summary>
        /// Owns the ErrorProvider created in InitializeComponent, which is why Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components=null;
        /// <summary>
        /// 触发Event事件
        /// </summary>
        public event System.EventHandler DataBaseChangeEvent;
        /// <summary>
        /// 灯箱数据触发转换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDataBaseChange(object sender, EventArgs e)
        {
            // Forwards sender and args unchanged to subscribers and does nothing when none are
            // attached.
            if (this.DataBaseChangeEvent != null)
            {
                this.DataBaseChangeEvent(sender, e);
            }
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the ErrorProvider registered with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 初始化组建
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox_moduleName = new System.Windows.Forms.TextBox();
            this.label_moduleName = new System.Windows.Forms.Label();
            this.crystalButton_selectFile = new Nova.Control.CrystalButton();
            this.textBox_moduleFilePath = new System.Windows.Forms.TextBox();
            this.label_selectFileInfo = new System.Windows.Forms.Label();
            this.label_alertFirst = new System.Windows.Forms.Label();
            this.label_alert = new System.Windows.Forms.Label();
            this.crystalButton_close = new Nova.Control.CrystalButton();
            this.crystalButton_save = new Nova.Control.CrystalButton();
            this.errorProvider_errorShow = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_errorShow)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox_moduleName);
            this.groupBox1.Controls.Add(this.label_moduleName);
            this.groupBox1.Controls.Add(this.crystalButton_selectFile);
            this.groupBox1.Controls.Add(this.textBox_moduleFilePath);
            this.groupBox1.Controls.Add(this.label_selectFileInfo);
            this.groupBox1.Controls.Add(this.label_alertFirst);
            this.groupBox1.Controls.Add(this.label_alert);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(607, 155);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // textBox_moduleName
            // 
            this.errorProvider_errorShow.SetIconPadding(this.textBox_moduleName, 4);
            this.textBox_moduleName.Location = new System.Drawing.Point(139, 69);
            this.textBox_moduleName.Name = "textBox_moduleName";
            this.textBox_moduleName.Size = new System.Drawing.Size(130, 21);
            this.textBox_moduleName.TabIndex = 0;
            this.textBox_moduleName.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_moduleName_Validating);
            // 
            // label_moduleName
            // 
            this.label_moduleName.AutoEllipsis = true;
            this.label_moduleName.Location = new System.Drawing.Point(16, 72);
            this.label_moduleName.Name = "label_moduleName";
            this.label_moduleName.Size = new System.Drawing.Size(117, 20);
            this.label_moduleName.TabIndex = 33;
            this.label_moduleName.Text = "灯板名称：";
            // 
            // crystalButton_selectFile
            // 
            this.crystalButton_selectFile.AutoEllipsis = true;
            this.crystalButton_selectFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_selectFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_selectFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_selectFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_selectFile.ButtonCornorRadius = 5;
            this.crystalButton_selectFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_selectFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_selectFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_selectFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_selectFile.IsButtonFoucs = false;
            this.crystalButton_selectFile.Location = new System.Drawing.Point(510, 99);
            this.crystalButton_selectFile.Name = "crystalButton_selectFile";
            this.crystalButton_selectFile.Size = new System.Drawing.Size(57, 28);
            this.crystalButton_selectFile.TabIndex = 3;
            this.crystalButton_selectFile.Text = "浏览";
            this.crystalButton_selectFile.Transparency = 50;
            this.crystalButton_selectFile.UseVisualStyleBackColor = false;
            this.crystalButton_selectFile.Click += new System.EventHandler(this.crystalButton_selectFile_Click);
            // 
            // textBox_moduleFilePath
            // 
            this.textBox_moduleFilePath.Enabled = false;
            this.textBox_moduleFilePath.Location = new System.Drawing.Point(139, 105);
            this.textBox_moduleFilePath.Name = "textBox_moduleFilePath";
            this.textBox_moduleFilePath.ReadOnly = true;
            this.textBox_moduleFilePath.Size = new System.Drawing.Size(353, 21);
            this.textBox_moduleFilePath.TabIndex = 2;
            // 
            // label_selectFileInfo
            // 
            this.label_selectFileInfo.AutoEllipsis = true;
            this.label_selectFileInfo.Location = new System.Drawing.Point(32, 109);
            this.label_selectFileInfo.Name = "label_selectFileInfo";
            this.label_selectFileInfo.Size = new System.Drawing.Size(101, 20);
            this.label_selectFileInfo.TabIndex = 26;
            this.label_selectFileInfo.Text = "文件路径：";
            // 
            // label_alertFirst
            // 
            this.label_alertFirst.AutoEllipsis = true;
            this.label_alertFirst.Location = new System.Drawing.Point(32, 33);
            this.label_alertFirst.Name = "label_alertFirst";
            this.label_alertFirst.Size = new System.Drawing.Size(535, 29);
            this.label_alertFirst.TabIndex = 24;
            this.label_alertFirst.Text = "可将灯板信息保存到灯箱库或文件，以便下次直接载入。";
            // 
            // label_alert
            // 
            this.label_alert.AutoEllipsis = true;
            this.label_alert.Location = new System.Drawing.Point(11, 8);
            this.label_alert.Name = "label_alert";
            this.label_alert.Size = new System.Drawing.Size(122, 20);
            this.label_alert.TabIndex = 23;
            this.label_alert.Text = "提示：";
            // 
            // crystalButton_close
            // 
            this.crystalButton_close.AutoEllipsis = true;
            this.crystalButton_close.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_close.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_close.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_close.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_close.ButtonCornorRadius = 5;
            this.crystalButton_close.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_close.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_close.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_close.IsButtonFoucs = false;
            this.crystalButton_close.Location = new System.Drawing.Point(480, 171);
            this.crystalButton_close.Name = "crystalButton_close";
            this.crystalButton_close.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_close.TabIndex = 3;
            this.crystalButton_close.Text = "完成(&F)";
            this.crystalButton_close.Transparency = 50;
            this.crystalButton_close.UseVisualStyleBackColor = false;
            this.crystalButton_close.Click += new System.EventHandler(this.crystalButton_close_Click);
            // 
            // crystalButton_save
            // 
            this.crystalButton_save.AutoEllipsis = true;
            this.crystalButton_save.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_save.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_save.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_save.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_save.ButtonCornorRadius = 5;
            this.crystalButton_save.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_save.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_save.Enabled = false;
            this.crystalButton_save.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_save.IsButtonFoucs = false;
            this.crystalButton_save.Location = new System.Drawing.Point(377, 171);
            this.crystalButton_save.Name = "crystalButton_save";
            this.crystalButton_save.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_save.TabIndex = 2;
            this.crystalButton_save.Text = "保存(&S)";
            this.crystalButton_save.Transparency = 50;
            this.crystalButton_save.UseVisualStyleBackColor = false;
            this.crystalButton_save.Click += new System.EventHandler(this.crystalButton_save_Click);
            // 
            // errorProvider_errorShow
            // 
            this.errorProvider_errorShow.ContainerControl = this;
            // 
            // Frm_SaveModuleInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(607, 216);
            this.Controls.Add(this.crystalButton_close);
            this.Controls.Add(this.crystalButton_save);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_SaveModuleInfo";
            this.ShowInTaskbar = false;
            this.Text = "Frm_SaveModuleInfo";
            this.Load += new System.EventHandler(this.Frm_SaveModuleInfo_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_errorShow)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_alertFirst;
        private System.Windows.Forms.Label label_alert;
        private System.Windows.Forms.Label label_moduleName;
        private Nova.Control.CrystalButton crystalButton_selectFile;
        /// <summary>
        /// Disabled and read-only, so a path can only come from the browse dialog, which also sets
        /// _isFileModuleCheck.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_moduleFilePath;
        private System.Windows.Forms.Label label_selectFileInfo;
        private Nova.Control.CrystalButton crystalButton_close;
        /// <summary>
        /// Created disabled and enabled by the browse handler once a path is chosen.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_save;
        private System.Windows.Forms.TextBox textBox_moduleName;
        private System.Windows.Forms.ErrorProvider errorProvider_errorShow;
    }
}

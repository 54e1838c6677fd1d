/*
 * A modal dialog for choosing whether a cabinet is saved to or loaded from a library file (.mcl)
 * or a standalone configuration file (.cabinet), and for picking that path. The constructor fixes
 * the operation type and preselects the target used last time. The radio handlers then enable only
 * the panel of the chosen target, and the browse buttons fill its path box through an open or save
 * dialog, depending on the operation. The OK click validates the input before closing with
 * DialogResult.OK, after which the caller reads PathType, Path and CabinetName.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Nova.Windows.Forms;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    public class Frm_SelectCaninetOperate : Form
    {
        private Nova.Control.CrystalButton crystalButton_cancel;
        private Nova.Control.CrystalButton crystalButton_OK;
        private System.Windows.Forms.RadioButton radioButton_SaveToDataBase;
        private System.Windows.Forms.RadioButton radioButton_SaveToFile;
        private System.Windows.Forms.Label label_FilePath;
        private System.Windows.Forms.TextBox textBox_FilePath;
        private Nova.Control.CrystalButton crystalButton_FileBrowse;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel doubleBufferPanel_File;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel doubleBufferPanel_DataLib;
        private System.Windows.Forms.TextBox textBox_DataLibPath;
        private Nova.Control.CrystalButton crystalButton_DataLibBrowse;
        private System.Windows.Forms.Label label_DataLibPath;
        private System.Windows.Forms.GroupBox groupBox_SelectPath;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.TextBox textBox_CabinetName;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel doubleBufferPanel_CabinetName;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Static, so the language file last passed to UpdateLanguage by any instance is shared by
        /// all instances of this form.
        /// </summary>
        private static string _lanFileName = "";

        /// <summary>
        /// Decided only by the database radio button, so any state where it is unchecked reports
        /// File; the constructor always checks one of the two.
        /// </summary>
        public OperatePathType PathType
        {
            get
            {
                if (radioButton_SaveToDataBase.Checked)
                {
                    return OperatePathType.DataBase;
                }
                else
                {
                    return OperatePathType.File;
                }
            }
        }

        /// <summary>
        /// Returns the text box of the selected target only; the other box keeps whatever it was
        /// given but is ignored.
        /// </summary>
        public string Path
        {
            get
            {
                if (radioButton_SaveToDataBase.Checked)
                {
                    return textBox_DataLibPath.Text;
                }
                else
                {
                    return textBox_FilePath.Text;
                }
            }
        }

        /// <summary>
        /// The setter lets the caller prefill the name before showing the dialog; the OK click
        /// requires it to be non-empty only when saving.
        /// </summary>
        public string CabinetName
        {
            get { return textBox_CabinetName.Text; }
            set { textBox_CabinetName.Text = value; }
        }

        /// <summary>
        /// Chooses open versus save dialogs, the radio captions, whether the name row is shown and
        /// which checks the OK click runs.
        /// </summary>
        private OperateType _operateType = OperateType.SaveCabinet;

        /// <summary>
        /// InitializeComponent must run first because every control field is null until it does.
        /// Setting Checked below raises the matching CheckedChanged handler, which enables that
        /// target's panel and disables the other.
        /// </summary>
        public Frm_SelectCaninetOperate(OperateType opateType, string fileName, string dataLibPath, OperatePathType lastType)
        {
            this.InitializeComponent();
            this._operateType = opateType;
            this.textBox_FilePath.Text = fileName;
            this.textBox_DataLibPath.Text = dataLibPath;

            if (lastType == OperatePathType.File)
            {
                this.radioButton_SaveToFile.Checked = true;
            }
            else
            {
                this.radioButton_SaveToDataBase.Checked = true;
            }
            // Loading needs no name, so the name row is hidden and the form is 30 pixels shorter:
            // 253 instead of 283.
            if (opateType == OperateType.LoadCabinet)
            {
                this.doubleBufferPanel_CabinetName.Visible = false;
                this.Height = 253;
            }
            else
            {
                this.doubleBufferPanel_CabinetName.Visible = true;
                this.Height = 283;
            }
        }


        /// <summary>
        /// Applies the translated texts to this form's controls through the shared language
        /// utility.
        /// </summary>
        public void UpdateLanguage(string langFileName)
        {
            _lanFileName = langFileName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
        }

        /// <summary>
        /// Acts only when this button becomes checked. The other button's uncheck event does
        /// nothing, so the panel states always follow the newly checked button.
        /// </summary>
        private void radioButton_SaveToDataBase_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_SaveToDataBase.Checked)
            {
                this.radioButton_SaveToFile.Checked = false;
                this.doubleBufferPanel_File.Enabled = false;
                this.doubleBufferPanel_DataLib.Enabled = true;
            }
        }

        private void radioButton_SaveToFile_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_SaveToFile.Checked)
            {
                this.radioButton_SaveToDataBase.Checked = false;
                this.doubleBufferPanel_File.Enabled = true;
                this.doubleBufferPanel_DataLib.Enabled = false;
            }
        }

        /// <summary>
        /// Cancelling either dialog returns early and leaves the current library path unchanged.
        /// </summary>
        private void crystalButton_DataLibBrowse_Click(object sender, EventArgs e)
        {
            if (_operateType == OperateType.LoadCabinet)
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Multiselect = false;
                    // The filter caption is a localized text with a fallback; the extension part
                    // is appended here, so the result reads like "caption(*.mcl)|*.mcl".
                    string filter = Global.GetFrmIrregularCabinetLangControlText("ModuleCabinetLib", "灯箱库");
                    openFileDialog.Filter = filter + "(*.mcl)|*.mcl";

                    if (openFileDialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    this.textBox_DataLibPath.Text = openFileDialog.FileName;
                }
            }
            else
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    // An existing library can be picked without a warning, and the OK click does
                    // not ask about overwriting library paths either.
                    saveFileDialog.OverwritePrompt = false;
                    string filter = Global.GetFrmIrregularCabinetLangControlText("ModuleCabinetLib", "灯箱库");
                    saveFileDialog.Filter = filter + "(*.mcl)|*.mcl";
                    saveFileDialog.DefaultExt = ".mcl";

                    if (saveFileDialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    this.textBox_DataLibPath.Text = saveFileDialog.FileName;
                }
            }
        }

        /// <summary>
        /// Mirrors the library browse for .cabinet files, except that the save dialog keeps its
        /// default overwrite prompt.
        /// </summary>
        private void crystalButton_FileBrowse_Click(object sender, EventArgs e)
        {
            if (_operateType == OperateType.LoadCabinet)
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Multiselect = false;
                    string filter = Global.GetFrmIrregularCabinetLangControlText("CabinetConfigFile", "箱体配置文件");
                    openFileDialog.Filter = filter + "(*.cabinet)|*.cabinet";

                    if (openFileDialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    this.textBox_FilePath.Text = openFileDialog.FileName;
                }
            }
            else
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    string filter = Global.GetFrmIrregularCabinetLangControlText("CabinetConfigFile", "箱体配置文件");
                    saveFileDialog.Filter = filter + "(*.cabinet)|*.cabinet";
                    saveFileDialog.DefaultExt = ".cabinet";

                    if (saveFileDialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    this.textBox_FilePath.Text = saveFileDialog.FileName;
                }
            }
        }

        /// <summary>
        /// Checks run in order: the name (save only), then the path of the selected target, then
        /// the overwrite question (file save only). Any failure shows a message and returns, so the
        /// dialog stays open and its DialogResult is not set.
        /// </summary>
        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            String strErrorInfo = "";

            if (_operateType == OperateType.SaveCabinet)
            {
                if (this.textBox_CabinetName.Text == "")
                {
                    strErrorInfo = Global.GetFrmIrregularCabinetLangControlText("PleaseSetCabinetName", "请填写箱体的名称!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, strErrorInfo);
                    return;
                }
            }

            if (this.radioButton_SaveToDataBase.Checked)
            {
                // The path boxes are disabled in the designer, so an empty path here means the
                // browse dialog was never completed.
                if ((this.textBox_DataLibPath.Text == "") || (this.textBox_DataLibPath.Text == null))
                {
                    strErrorInfo = Global.GetFrmIrregularCabinetLangControlText("PleaseChooseDataLibPath", "请选择灯箱库路径!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, strErrorInfo);
                    return;
                }
            }
            else
            {
                if ((this.textBox_FilePath.Text == "") || (this.textBox_FilePath.Text == null))
                {
                    strErrorInfo = Global.GetFrmIrregularCabinetLangControlText("PleaseChooseFilePath", "请选择文件路径!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, strErrorInfo);
                    return;
                }
                // The overwrite question is asked only when saving. Answering anything but Yes
                // keeps the dialog open so another file can be chosen.
                if (System.IO.File.Exists(this.textBox_FilePath.Text))
                {
                    if (_operateType == OperateType.SaveCabinet)
                    {
                        strErrorInfo = Global.GetFrmIrregularCabinetLangControlText("FileExistOverwrite", "文件已存在,是否覆盖?");
                        if (CustomMessageBox.ShowTopMostCustomMessageBox(this, strErrorInfo, "", MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }
            }

            // Set before Close so that ShowDialog returns OK to the caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void crystalButton_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Replaces the designer's save-only captions with texts that match the operation; the font
        /// adjustment runs after the texts are set.
        /// </summary>
        private void Frm_SelectCaninetOperate_Load(object sender, EventArgs e)
        {
            if (_operateType == OperateType.SaveCabinet)
            {
                radioButton_SaveToDataBase.Text = Global.GetFrmIrregularCabinetLangControlText("SaveCabinetToDataBase", "保存箱体到数据库");
                radioButton_SaveToFile.Text = Global.GetFrmIrregularCabinetLangControlText("SaveCabinetToFile", "保存箱体到文件");
            }
            else
            {
                radioButton_SaveToDataBase.Text = Global.GetFrmIrregularCabinetLangControlText("LoadCabinetFromDataBase", "从数据库载入箱体");
                radioButton_SaveToFile.Text = Global.GetFrmIrregularCabinetLangControlText("LoadCabinetFromFile", "从文件载入箱体");
            }


            SyveTra.GigabitSystem.UI.Global.AdjusterFontObj(this);
        }

        private void label_DataLibPath_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Releases the designer component container when the form is disposed explicitly.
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
        /// Builds the layout with both path boxes disabled, so paths can only arrive through the
        /// constructor or the browse buttons. The designer client size is overridden by the Height
        /// set in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalButton_cancel = new Nova.Control.CrystalButton();
            this.crystalButton_OK = new Nova.Control.CrystalButton();
            this.radioButton_SaveToDataBase = new System.Windows.Forms.RadioButton();
            this.radioButton_SaveToFile = new System.Windows.Forms.RadioButton();
            this.label_FilePath = new System.Windows.Forms.Label();
            this.textBox_FilePath = new System.Windows.Forms.TextBox();
            this.crystalButton_FileBrowse = new Nova.Control.CrystalButton();
            this.doubleBufferPanel_File = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.doubleBufferPanel_DataLib = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.textBox_DataLibPath = new System.Windows.Forms.TextBox();
            this.crystalButton_DataLibBrowse = new Nova.Control.CrystalButton();
            this.label_DataLibPath = new System.Windows.Forms.Label();
            this.groupBox_SelectPath = new System.Windows.Forms.GroupBox();
            this.label_Name = new System.Windows.Forms.Label();
            this.textBox_CabinetName = new System.Windows.Forms.TextBox();
            this.doubleBufferPanel_CabinetName = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.doubleBufferPanel_File.SuspendLayout();
            this.doubleBufferPanel_DataLib.SuspendLayout();
            this.groupBox_SelectPath.SuspendLayout();
            this.doubleBufferPanel_CabinetName.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_cancel
            // 
            this.crystalButton_cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.crystalButton_cancel.AutoEllipsis = true;
            this.crystalButton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_cancel.ButtonCornorRadius = 5;
            this.crystalButton_cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_cancel.IsButtonFoucs = false;
            this.crystalButton_cancel.Location = new System.Drawing.Point(293, 202);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_cancel.TabIndex = 8;
            this.crystalButton_cancel.Text = "取消";
            this.crystalButton_cancel.Transparency = 50;
            this.crystalButton_cancel.UseVisualStyleBackColor = false;
            this.crystalButton_cancel.Click += new System.EventHandler(this.crystalButton_cancel_Click);
            // 
            // crystalButton_OK
            // 
            this.crystalButton_OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.crystalButton_OK.AutoEllipsis = true;
            this.crystalButton_OK.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OK.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_OK.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_OK.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_OK.ButtonCornorRadius = 5;
            this.crystalButton_OK.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_OK.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_OK.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_OK.IsButtonFoucs = false;
            this.crystalButton_OK.Location = new System.Drawing.Point(129, 202);
            this.crystalButton_OK.Name = "crystalButton_OK";
            this.crystalButton_OK.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_OK.TabIndex = 7;
            this.crystalButton_OK.Text = "确定";
            this.crystalButton_OK.Transparency = 50;
            this.crystalButton_OK.UseVisualStyleBackColor = false;
            this.crystalButton_OK.Click += new System.EventHandler(this.crystalButton_OK_Click);
            // 
            // radioButton_SaveToDataBase
            // 
            this.radioButton_SaveToDataBase.AutoEllipsis = true;
            this.radioButton_SaveToDataBase.Location = new System.Drawing.Point(25, 18);
            this.radioButton_SaveToDataBase.Name = "radioButton_SaveToDataBase";
            this.radioButton_SaveToDataBase.Size = new System.Drawing.Size(357, 20);
            this.radioButton_SaveToDataBase.TabIndex = 1;
            this.radioButton_SaveToDataBase.TabStop = true;
            this.radioButton_SaveToDataBase.Text = "保存到数据库";
            this.radioButton_SaveToDataBase.UseVisualStyleBackColor = true;
            this.radioButton_SaveToDataBase.CheckedChanged += new System.EventHandler(this.radioButton_SaveToDataBase_CheckedChanged);
            // 
            // radioButton_SaveToFile
            // 
            this.radioButton_SaveToFile.AutoEllipsis = true;
            this.radioButton_SaveToFile.Location = new System.Drawing.Point(25, 80);
            this.radioButton_SaveToFile.Name = "radioButton_SaveToFile";
            this.radioButton_SaveToFile.Size = new System.Drawing.Size(344, 20);
            this.radioButton_SaveToFile.TabIndex = 4;
            this.radioButton_SaveToFile.TabStop = true;
            this.radioButton_SaveToFile.Text = "保存到文件";
            this.radioButton_SaveToFile.UseVisualStyleBackColor = true;
            this.radioButton_SaveToFile.CheckedChanged += new System.EventHandler(this.radioButton_SaveToFile_CheckedChanged);
            // 
            // label_FilePath
            // 
            this.label_FilePath.AutoEllipsis = true;
            this.label_FilePath.Location = new System.Drawing.Point(3, 11);
            this.label_FilePath.Name = "label_FilePath";
            this.label_FilePath.Size = new System.Drawing.Size(65, 20);
            this.label_FilePath.TabIndex = 28;
            this.label_FilePath.Text = "路径:";
            // 
            // textBox_FilePath
            // 
            this.textBox_FilePath.Enabled = false;
            this.textBox_FilePath.Location = new System.Drawing.Point(71, 5);
            this.textBox_FilePath.Name = "textBox_FilePath";
            this.textBox_FilePath.Size = new System.Drawing.Size(319, 21);
            this.textBox_FilePath.TabIndex = 5;
            // 
            // crystalButton_FileBrowse
            // 
            this.crystalButton_FileBrowse.AutoEllipsis = true;
            this.crystalButton_FileBrowse.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_FileBrowse.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_FileBrowse.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_FileBrowse.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_FileBrowse.ButtonCornorRadius = 5;
            this.crystalButton_FileBrowse.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_FileBrowse.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_FileBrowse.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_FileBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_FileBrowse.IsButtonFoucs = false;
            this.crystalButton_FileBrowse.Location = new System.Drawing.Point(396, 1);
            this.crystalButton_FileBrowse.Name = "crystalButton_FileBrowse";
            this.crystalButton_FileBrowse.Size = new System.Drawing.Size(78, 30);
            this.crystalButton_FileBrowse.TabIndex = 6;
            this.crystalButton_FileBrowse.Text = "浏览";
            this.crystalButton_FileBrowse.Transparency = 50;
            this.crystalButton_FileBrowse.UseVisualStyleBackColor = false;
            this.crystalButton_FileBrowse.Click += new System.EventHandler(this.crystalButton_FileBrowse_Click);
            // 
            // doubleBufferPanel_File
            // 
            this.doubleBufferPanel_File.Controls.Add(this.textBox_FilePath);
            this.doubleBufferPanel_File.Controls.Add(this.crystalButton_FileBrowse);
            this.doubleBufferPanel_File.Controls.Add(this.label_FilePath);
            this.doubleBufferPanel_File.Location = new System.Drawing.Point(9, 104);
            this.doubleBufferPanel_File.Name = "doubleBufferPanel_File";
            this.doubleBufferPanel_File.Size = new System.Drawing.Size(482, 35);
            this.doubleBufferPanel_File.TabIndex = 31;
            // 
            // doubleBufferPanel_DataLib
            // 
            this.doubleBufferPanel_DataLib.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.doubleBufferPanel_DataLib.Controls.Add(this.textBox_DataLibPath);
            this.doubleBufferPanel_DataLib.Controls.Add(this.crystalButton_DataLibBrowse);
            this.doubleBufferPanel_DataLib.Controls.Add(this.label_DataLibPath);
            this.doubleBufferPanel_DataLib.Location = new System.Drawing.Point(5, 42);
            this.doubleBufferPanel_DataLib.Name = "doubleBufferPanel_DataLib";
            this.doubleBufferPanel_DataLib.Size = new System.Drawing.Size(485, 33);
            this.doubleBufferPanel_DataLib.TabIndex = 32;
            // 
            // textBox_DataLibPath
            // 
            this.textBox_DataLibPath.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.textBox_DataLibPath.Enabled = false;
            this.textBox_DataLibPath.Location = new System.Drawing.Point(97, 3);
            this.textBox_DataLibPath.Name = "textBox_DataLibPath";
            this.textBox_DataLibPath.Size = new System.Drawing.Size(297, 21);
            this.textBox_DataLibPath.TabIndex = 2;
            // 
            // crystalButton_DataLibBrowse
            // 
            this.crystalButton_DataLibBrowse.AutoEllipsis = true;
            this.crystalButton_DataLibBrowse.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DataLibBrowse.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DataLibBrowse.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DataLibBrowse.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DataLibBrowse.ButtonCornorRadius = 5;
            this.crystalButton_DataLibBrowse.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DataLibBrowse.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DataLibBrowse.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DataLibBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DataLibBrowse.IsButtonFoucs = false;
            this.crystalButton_DataLibBrowse.Location = new System.Drawing.Point(400, 3);
            this.crystalButton_DataLibBrowse.Name = "crystalButton_DataLibBrowse";
            this.crystalButton_DataLibBrowse.Size = new System.Drawing.Size(78, 30);
            this.crystalButton_DataLibBrowse.TabIndex = 3;
            this.crystalButton_DataLibBrowse.Text = "浏览";
            this.crystalButton_DataLibBrowse.Transparency = 50;
            this.crystalButton_DataLibBrowse.UseVisualStyleBackColor = false;
            this.crystalButton_DataLibBrowse.Click += new System.EventHandler(this.crystalButton_DataLibBrowse_Click);
            // 
            // label_DataLibPath
            // 
            this.label_DataLibPath.AutoEllipsis = true;
            this.label_DataLibPath.Location = new System.Drawing.Point(6, 5);
            this.label_DataLibPath.Name = "label_DataLibPath";
            this.label_DataLibPath.Size = new System.Drawing.Size(85, 24);
            this.label_DataLibPath.TabIndex = 28;
            this.label_DataLibPath.Text = "路径:";
            this.label_DataLibPath.Click += new System.EventHandler(this.label_DataLibPath_Click);
            // 
            // groupBox_SelectPath
            // 
            this.groupBox_SelectPath.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_SelectPath.Controls.Add(this.radioButton_SaveToDataBase);
            this.groupBox_SelectPath.Controls.Add(this.doubleBufferPanel_File);
            this.groupBox_SelectPath.Controls.Add(this.doubleBufferPanel_DataLib);
            this.groupBox_SelectPath.Controls.Add(this.radioButton_SaveToFile);
            this.groupBox_SelectPath.Location = new System.Drawing.Point(-1, 44);
            this.groupBox_SelectPath.Name = "groupBox_SelectPath";
            this.groupBox_SelectPath.Size = new System.Drawing.Size(497, 152);
            this.groupBox_SelectPath.TabIndex = 33;
            this.groupBox_SelectPath.TabStop = false;
            this.groupBox_SelectPath.Text = "选择路径";
            // 
            // label_Name
            // 
            this.label_Name.AutoEllipsis = true;
            this.label_Name.Location = new System.Drawing.Point(7, 5);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(142, 20);
            this.label_Name.TabIndex = 34;
            this.label_Name.Text = "箱体名称:";
            // 
            // textBox_CabinetName
            // 
            this.textBox_CabinetName.Location = new System.Drawing.Point(155, 2);
            this.textBox_CabinetName.Name = "textBox_CabinetName";
            this.textBox_CabinetName.Size = new System.Drawing.Size(284, 21);
            this.textBox_CabinetName.TabIndex = 0;
            // 
            // doubleBufferPanel_CabinetName
            // 
            this.doubleBufferPanel_CabinetName.Controls.Add(this.textBox_CabinetName);
            this.doubleBufferPanel_CabinetName.Controls.Add(this.label_Name);
            this.doubleBufferPanel_CabinetName.Location = new System.Drawing.Point(12, 12);
            this.doubleBufferPanel_CabinetName.Name = "doubleBufferPanel_CabinetName";
            this.doubleBufferPanel_CabinetName.Size = new System.Drawing.Size(472, 28);
            this.doubleBufferPanel_CabinetName.TabIndex = 35;
            // 
            // Frm_SelectCaninetOperate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(508, 244);
            this.Controls.Add(this.doubleBufferPanel_CabinetName);
            this.Controls.Add(this.groupBox_SelectPath);
            this.Controls.Add(this.crystalButton_cancel);
            this.Controls.Add(this.crystalButton_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_SelectCaninetOperate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "请选择操作类型";
            this.Load += new System.EventHandler(this.Frm_SelectCaninetOperate_Load);
            this.doubleBufferPanel_File.ResumeLayout(false);
            this.doubleBufferPanel_File.PerformLayout();
            this.doubleBufferPanel_DataLib.ResumeLayout(false);
            this.doubleBufferPanel_DataLib.PerformLayout();
            this.groupBox_SelectPath.ResumeLayout(false);
            this.doubleBufferPanel_CabinetName.ResumeLayout(false);
            this.doubleBufferPanel_CabinetName.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

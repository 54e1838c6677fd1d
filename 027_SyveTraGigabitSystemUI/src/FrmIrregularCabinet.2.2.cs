/*
 * Nested dialog forms let the user pick LED modules or a single cabinet from a
 * ModuleCabinetDataBase, or answer a notice about differing information; static fields shared by
 * FrmIrregularCabinet sit alongside them. Each picker first checks that it was given a library,
 * then asks its library control for the selection, and reports the outcome through DialogResult.
 * DialogResult.None keeps a picker open after a warning. The caller then reads the result from
 * LedModulesList or CabinetInfo. Both pickers write the language file names they receive into the
 * outer class's static fields, so the latest call is what every instance sees.
 */
namespace SyveTra.GigabitSystem.UI
{
    #region 引用命名

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Nova.Control;
    using Nova.Control.ModuleCabinetControl;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.DataBase;
    using SyveTra.GigabitSystem.DataClass;
    using SyveTra.GigabitSystem.SystemLogCtrl;
    using Nova.Resource.Language;
    using Nova.Windows.Forms;
    #endregion

    /// <summary>
    /// 异型灯箱自绘窗口。
    /// </summary>
    public partial class FrmIrregularCabinet : Form, ILCTFunctionForm
    {
        #region 异型灯箱弹出窗体设置

        #region 选择模组

        /// <summary>
        /// 弹窗预处理。
        /// </summary>
        public class FrmLoadModuleFromDB : Form, ILCTFunctionForm
        {
            #region 成员变量

            #region 模组和箱体库

            /// <summary>
            /// 灯箱库。
            /// </summary>
            private ModuleCabinetDataBase _moduleCabinetDataBse = null;

            #endregion

            #region 其他

            /// <summary>
            /// Dispose only disposes this container when it is non-null, and InitializeComponent
            /// never assigns it, so it stays null.
            /// </summary>
            private IContainer components = null;

            /// <summary>
            /// Written only by the IsStaticMode setter, which derives the load button's visibility
            /// from it.
            /// </summary>
            private bool _isStaticMode = false;

            /// <summary>
            /// 存放添加的模组参数。
            /// </summary>
            private List<LEDModuleProperty> _ledModulesList = null;

            #region 控件

            /// <summary>
            /// 获取选择的模组按钮。
            /// </summary>
            private CrystalButton crystalButton_getSelectModules;

            /// <summary>
            /// 取消按钮。
            /// </summary>
            private CrystalButton crystalButton_select;

            /// <summary>
            /// 要选择的模组。
            /// </summary>
            public UC_Module uC_Module_selectModules;
            #endregion

            #endregion

            #endregion

            #region 构造函数

            /// <summary>
            /// 获取或设置是不是静止模式。
            /// </summary>
            public bool IsStaticMode
            {
                // The property has no getter, so the mode must be set before the dialog is shown.
                // Setting true hides the load button, so OK can never be produced and
                // LedModulesList keeps its previous value, which is null on a fresh dialog.
                set
                {
                    this._isStaticMode = value;

                    //如果是启动模式，那么因为载入模组无意义，把该按钮隐藏。
                    this.crystalButton_getSelectModules.Visible = !this._isStaticMode;
                }
            }

            /// <summary>
            /// 获取要添加到品字窗体上的模组参数。
            /// </summary>
            public List<LEDModuleProperty> LedModulesList
            {
                // Null until the load button's handler fills it through the selection control's
                // out parameter. Read it only after ShowDialog returned OK, because a failed
                // selection still overwrites it with whatever the control wrote to the out
                // argument.
                get
                {
                    return this._ledModulesList;
                }
            }

            /// <summary>
            /// 默认的构造函数。
            /// </summary>
            public FrmLoadModuleFromDB()
            {
                // No library is stored on this path, so the load button always answers with the
                // set-library-first warning. The selection control keeps the empty
                // ModuleCabinetDataBase created in InitializeComponent.
                this.InitializeComponent();
            }

            /// <summary>
            /// 带箱体库参数的构造函数。
            /// </summary>
            /// <param name="moduleCabinetDataBse">缺省的箱体库</param>
            public FrmLoadModuleFromDB(ModuleCabinetDataBase moduleCabinetDataBse)
            {
                this.InitializeComponent();

                // The click handler checks this field, not the control's property, for null.
                // Passing null here therefore leaves both null and makes the load button show the
                // warning.
                this._moduleCabinetDataBse = moduleCabinetDataBse;

                //设置默认模组库。
                this.uC_Module_selectModules.ModuleCabinetDataBase = moduleCabinetDataBse;
            }

            #endregion 构造函数

            #region 语言相关

            /// <summary>
            /// 更新本控件的语言。
            /// </summary>
            /// <param name="langFileName">语言文件名</param>
            /// <param name="proxyLangName">代理语言文件名</param>
            /// <returns>是否更新成功</returns>
            public bool UpdateLanguage(string langFileName, string proxyLangName)
            {
                // These are static fields of the outer form, so this assignment changes the stored
                // language names for every FrmIrregularCabinet code path, not just this dialog.
                _lanFileName   = langFileName;
                _proxyLangName = proxyLangName;

                MultiLanguageUtils.UpdateLanguage(langFileName, this);
                // The embedded selection control is updated separately and is the only receiver of
                // the proxy language name here.
                this.uC_Module_selectModules.UpdateLanguage(langFileName, proxyLangName);

                // Returns true unconditionally; any exception thrown by the two update calls
                // propagates to the caller instead of becoming false.
                return true;
            }

            #endregion 语言相关

            #region 调整字体

            /// <summary>
            /// 改变字体。
            /// </summary>
            /// <param name="font">更新字体</param>
            /// <returns>是否更新成功</returns>
            public bool UpdateFont(Font font)
            {
                // Returns true without touching any control; this dialog's font is adjusted in its
                // Load handler through Global.AdjusterFontObj.
                return true;
            }

            #endregion

            #region 消息处理

            /// <summary>
            /// 载入灯板关系的Module到窗体上。
            /// </summary>
            /// <param name="sender">事件源</param>
            /// <param name="e">事件参数</param>
            private void crystalButton_getSelectModules_Click(object sender, EventArgs e)
            {
                string msg = "";
                // With the default constructor this field is null, so the dialog stays open and
                // shows the warning instead of querying the control.
                if (null == this._moduleCabinetDataBse)
                {
                    // On a modal form DialogResult.None does not close it, so the user can correct
                    // the selection and press the button again.
                    this.DialogResult = DialogResult.None;

                    // The text is looked up by key, with the Chinese string given as the fallback.
                    msg = Global.GetFrmIrregularCabinetLangControlText("SetLibraryFirst", "请首先设置要使用的灯箱库!");
                    CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK);
                }
                else
                {
                    // The out argument writes straight into the field, so LedModulesList reflects
                    // this call's output whether or not the selection succeeded.
                    bool retVal = this.uC_Module_selectModules.GetSelectModuleInfo(out this._ledModulesList);
                    if (!retVal)
                    {
                        this.DialogResult = DialogResult.None;

                        msg = Global.GetFrmIrregularCabinetLangControlText("SelectLoadedModule", "请选择要载入到箱体的灯板!");
                        CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK);
                    }
                    else
                    {
                        // Assigning OK on a modal form closes it and makes ShowDialog return OK,
                        // so no explicit Close is needed here.
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }

            /// <summary>
            /// 取消按钮。
            /// </summary>
            /// <param name="sender">事件源</param>
            /// <param name="e">事件参数</param>
            private void crystalButton_select_Click(object sender, EventArgs e)
            {
            }

            #endregion

            #region 普通

            private void FrmLoadModuleFromDB_Load(object sender, EventArgs e)
            {
                // Runs on Load, after InitializeComponent and the constructor, so the adjustment
                // applies to the final control set.
                Global.AdjusterFontObj(this);
            }

            #region Code Generated by Windows Form Designer

            /// <summary> 
            /// 清理所有正在使用的资源。
            /// </summary>
            /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
            protected override void Dispose(bool disposing)
            {
                // Managed resources are released only on the disposing path; base.Dispose always
                // runs afterwards.
                if (disposing && (null != this.components))
                {
                    this.components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Places the multi-select module control in the top 774x458 area and the two 120x30
            /// buttons below it at y 477. The Cancel button carries DialogResult.Cancel, which
            /// closes the modal dialog with Cancel even though its Click handler is empty. The
            /// control is given a new empty ModuleCabinetDataBase, which the parameterised
            /// constructor then replaces.
            /// </summary>
            private void InitializeComponent()
            {
                ModuleCabinetDataBase _modCabDataBase = new ModuleCabinetDataBase();
                this.crystalButton_getSelectModules = new Nova.Control.CrystalButton();
                this.crystalButton_select = new Nova.Control.CrystalButton();
                this.uC_Module_selectModules = new Nova.Control.ModuleCabinetControl.UC_Module();
                this.SuspendLayout();
                /// 
                /// crystalButton_getSelectModules
                /// 
                this.crystalButton_getSelectModules.BackColor = System.Drawing.Color.DodgerBlue;
                this.crystalButton_getSelectModules.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
                this.crystalButton_getSelectModules.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
                this.crystalButton_getSelectModules.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
                this.crystalButton_getSelectModules.ButtonCornorRadius = 3;
                this.crystalButton_getSelectModules.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
                this.crystalButton_getSelectModules.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
                this.crystalButton_getSelectModules.ForeColor = System.Drawing.Color.Black;
                this.crystalButton_getSelectModules.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.crystalButton_getSelectModules.IsButtonFoucs = false;
                this.crystalButton_getSelectModules.Location = new System.Drawing.Point(514, 477);
                this.crystalButton_getSelectModules.Name = "crystalButton_getSelectModules";
                this.crystalButton_getSelectModules.Size = new System.Drawing.Size(120, 30);
                this.crystalButton_getSelectModules.TabIndex = 18;
                this.crystalButton_getSelectModules.Text = "载入选择的灯板";
                this.crystalButton_getSelectModules.Transparency = 50;
                this.crystalButton_getSelectModules.UseVisualStyleBackColor = false;
                this.crystalButton_getSelectModules.Click += new System.EventHandler(this.crystalButton_getSelectModules_Click);
                /// 
                /// crystalButton_select
                /// 
                this.crystalButton_select.BackColor = System.Drawing.Color.DodgerBlue;
                this.crystalButton_select.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
                this.crystalButton_select.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
                this.crystalButton_select.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
                this.crystalButton_select.ButtonCornorRadius = 3;
                this.crystalButton_select.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
                this.crystalButton_select.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
                this.crystalButton_select.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.crystalButton_select.ForeColor = System.Drawing.Color.Black;
                this.crystalButton_select.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.crystalButton_select.IsButtonFoucs = false;
                this.crystalButton_select.Location = new System.Drawing.Point(657, 477);
                this.crystalButton_select.Name = "crystalButton_select";
                this.crystalButton_select.Size = new System.Drawing.Size(120, 30);
                this.crystalButton_select.TabIndex = 19;
                this.crystalButton_select.Text = "取消";
                this.crystalButton_select.Transparency = 50;
                this.crystalButton_select.UseVisualStyleBackColor = false;
                this.crystalButton_select.Click += new System.EventHandler(this.crystalButton_select_Click);
                /// 
                /// uC_Module_selectModules
                /// 
                this.uC_Module_selectModules.BackColor = System.Drawing.Color.AliceBlue;
                this.uC_Module_selectModules.CustomSearch = null;
                this.uC_Module_selectModules.IsCustomSearch = false;
                this.uC_Module_selectModules.IsSupportMoreSelect = true;
                this.uC_Module_selectModules.Location = new System.Drawing.Point(13, 13);
                this.uC_Module_selectModules.Margin = new System.Windows.Forms.Padding(0);
                this.uC_Module_selectModules.ModuleCabinetDataBase = _modCabDataBase;
                this.uC_Module_selectModules.Name = "uC_Module_selectModules";
                this.uC_Module_selectModules.Size = new System.Drawing.Size(774, 458);
                this.uC_Module_selectModules.TabIndex = 20;
                /// 
                /// FrmLoadModuleFromDB
                /// 
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                this.BackColor = System.Drawing.Color.AliceBlue;
                this.ClientSize = new System.Drawing.Size(798, 517);
                this.Controls.Add(this.uC_Module_selectModules);
                this.Controls.Add(this.crystalButton_select);
                this.Controls.Add(this.crystalButton_getSelectModules);
                this.Name = "FrmLoadModuleFromDB";
                this.ShowIcon = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.Text = "FrmLoadModuleFromDB";
                this.Load += new System.EventHandler(this.FrmLoadModuleFromDB_Load);
                this.ResumeLayout(false);
            }
           #endregion 
            #endregion
        }

        #endregion //选择模组

        #region 选择箱体

        /// <summary>
        /// 选择箱体窗体。
        /// </summary>
        public class Frm_LoadCabinetFromDB : Form
        {
            #region 成员变量

            /// <summary>
            /// 灯箱库。
            /// </summary>
            private ModuleCabinetDataBase _moduleCabinetDataBse = null;
            /// <summary>
            /// 灯箱信息。
            /// </summary>
            private IrRegularCabinetProperty _cabinetInfo = null;

            /// <summary>
            /// InitializeComponent never assigns this container, so Dispose skips it.
            /// </summary>
            private IContainer components = null;

            #region 控件
            
            /// <summary>
            /// 箱体控件。
            /// </summary>
            private UC_Cabinet uC_Cabinet;
            /// <summary>
            /// 取消按钮。
            /// </summary>
            private CrystalButton crystalButton_Cancel;
            /// <summary>
            /// 获取选择的箱体。
            /// </summary>
            private CrystalButton crystalButton_getSelectCabinet;

            #endregion 成员变量

            #region 箱体信息

            /// <summary>
            /// 箱体信息。
            /// </summary>
            public IrRegularCabinetProperty CabinetInfo
            {
                // Only the successful branch of the load button assigns the field. Before that it
                // is null, and calling Clone on it throws NullReferenceException. Read this only
                // after ShowDialog returned OK.
                get { return (IrRegularCabinetProperty)this._cabinetInfo.Clone(); }
            }

            #endregion

            #endregion 成员变量

            #region 构造函数

            /// <summary>
            /// 不规则的构造函数
            /// </summary>
            /// <param name="moduleCabinetDataBse">现有的灯箱数据库</param>
            public Frm_LoadCabinetFromDB(ModuleCabinetDataBase moduleCabinetDataBse)
            {
                this.InitializeComponent();

                // The library is kept here but not given to uC_Cabinet, whose library the designer
                // leaves null. UpdateLanguage hands it over, so that call is needed before the
                // control sees this library.
                this._moduleCabinetDataBse      = moduleCabinetDataBse;
                // InitializeComponent sets IsSupportMoreSelect to true; this later assignment
                // overrides it, and the load handler relies on single selection by taking the
                // first entry only.
                this.uC_Cabinet.IsSupportMoreSelect = false;
            }

            #endregion 构造函数

            #region 语言相关

            /// <summary>
            /// 语言更新相关
            /// </summary>
            /// <param name="langFileName">语言文件名</param>
            public void UpdateLanguage(string langFileName)
            {
                // Only the language file name is stored; unlike the module picker, this form
                // leaves the shared proxy name field unchanged.
                _lanFileName = langFileName;
                MultiLanguageUtils.UpdateLanguage(langFileName, this);
                this.uC_Cabinet.UpdateLanguage(langFileName);
                // This is the only place the cabinet control receives the library. Calling
                // UpdateLanguage again reassigns the same instance.
                this.uC_Cabinet.ModuleCabinetDataBase = this._moduleCabinetDataBse;
            }

            #endregion 语言相关语

            #region 事件

            /// <summary>
            /// 载入选择的箱体。
            /// </summary>
            /// <param name="sender">事件源</param>
            /// <param name="e">事件参数</param>
            private void crystalButton_getSelectCabinet_Click(object sender, EventArgs e)
            {
                string msg = "";
                // The library check comes first, so the selection control is never queried while
                // no library was passed in.
                if (null == this._moduleCabinetDataBse)
                {
                    this.DialogResult = DialogResult.None;

                    msg = Global.GetFrmIrregularCabinetLangControlText("SetLibraryFirst", "请首先设置要使用的灯箱库!");
                    CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK);
                }
                else
                {
                    List<ICabinetProperty> cabinetInfoList = null;
                    bool retVal = this.uC_Cabinet.GetSelectCabinetInfo(out cabinetInfoList);
                    // All three conditions must hold: a true return, a non-null list and at least
                    // one entry. Otherwise the dialog stays open with a warning.
                    if (retVal && null != cabinetInfoList && cabinetInfoList.Count > 0)
                    {
                        // Single selection makes the first entry the chosen cabinet. The cast
                        // requires that entry to be an IrRegularCabinetProperty.
                        this._cabinetInfo = (IrRegularCabinetProperty)cabinetInfoList[0];

                        this.DialogResult = DialogResult.OK;
                        // Close is called explicitly after OK, so ShowDialog returns OK and
                        // CabinetInfo can be read.
                        this.Close();
                    }
                    else
                    {
                        this.DialogResult = DialogResult.None;

                        // Reuses the module picker's language key, with a cabinet-specific
                        // fallback text.
                        msg = Global.GetFrmIrregularCabinetLangControlText("SelectLoadedModule", "请选择要载入的箱体!");
                        CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK);
                    }
                }

            }

            /// <summary>
            /// 取消。
            /// </summary>
            /// <param name="sender">事件源</param>
            /// <param name="e">事件参数</param>
            private void crystalButton_Cancel_Click(object sender, EventArgs e)
            {
                // The designer already gives this button DialogResult.Cancel; the handler sets the
                // same result and closes the form explicitly.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }

            #endregion 事件

            #region 普通

            private void Frm_LoadCabinetFromDB_Load(object sender, EventArgs e)
            {
                // Adjusts fonts on Load, after the constructor has reconfigured the cabinet
                // control.
                Global.AdjusterFontObj(this);
            }
            
            #region Code Generated by Windows Form Designer

            /// <summary> 
            /// 清理所有正在使用的资源。
            /// </summary>
            /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (null != this.components))
                {
                    this.components.Dispose();
                }
                base.Dispose(disposing);
            }
            /// <summary>
            /// Places the cabinet list at the top and the load and Cancel buttons at y 469. The
            /// border is fixed, there are no maximize or minimize boxes and no taskbar entry. The
            /// cabinet control starts with a null library.
            /// </summary>
            private void InitializeComponent()
            {
                this.uC_Cabinet = new Nova.Control.ModuleCabinetControl.UC_Cabinet();
                this.crystalButton_Cancel = new Nova.Control.CrystalButton();
                this.crystalButton_getSelectCabinet = new Nova.Control.CrystalButton();
                this.SuspendLayout();
                /// 
                /// uC_Cabinet
                /// 
                this.uC_Cabinet.BackColor = System.Drawing.Color.AliceBlue;
                this.uC_Cabinet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                this.uC_Cabinet.IsSupportMoreSelect = true;
                this.uC_Cabinet.Location = new System.Drawing.Point(9, 9);
                this.uC_Cabinet.Margin = new System.Windows.Forms.Padding(0);
                this.uC_Cabinet.ModuleCabinetDataBase = null;
                this.uC_Cabinet.Name = "uC_Cabinet";
                this.uC_Cabinet.Size = new System.Drawing.Size(774, 446);
                this.uC_Cabinet.TabIndex = 0;
                /// 
                /// crystalButton_Cancel
                /// 
                this.crystalButton_Cancel.AutoEllipsis = true;
                this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
                this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
                this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
                this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
                this.crystalButton_Cancel.ButtonCornorRadius = 3;
                this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
                this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
                this.crystalButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
                this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.crystalButton_Cancel.IsButtonFoucs = false;
                this.crystalButton_Cancel.Location = new System.Drawing.Point(661, 469);
                this.crystalButton_Cancel.Name = "crystalButton_Cancel";
                this.crystalButton_Cancel.Size = new System.Drawing.Size(120, 30);
                this.crystalButton_Cancel.TabIndex = 2;
                this.crystalButton_Cancel.Text = "取消";
                this.crystalButton_Cancel.Transparency = 50;
                this.crystalButton_Cancel.UseVisualStyleBackColor = false;
                this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
                /// 
                /// crystalButton_getSelectCabinet
                /// 
                this.crystalButton_getSelectCabinet.AutoEllipsis = true;
                this.crystalButton_getSelectCabinet.BackColor = System.Drawing.Color.DodgerBlue;
                this.crystalButton_getSelectCabinet.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
                this.crystalButton_getSelectCabinet.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
                this.crystalButton_getSelectCabinet.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
                this.crystalButton_getSelectCabinet.ButtonCornorRadius = 3;
                this.crystalButton_getSelectCabinet.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
                this.crystalButton_getSelectCabinet.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
                this.crystalButton_getSelectCabinet.ForeColor = System.Drawing.Color.Black;
                this.crystalButton_getSelectCabinet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.crystalButton_getSelectCabinet.IsButtonFoucs = false;
                this.crystalButton_getSelectCabinet.Location = new System.Drawing.Point(512, 469);
                this.crystalButton_getSelectCabinet.Name = "crystalButton_getSelectCabinet";
                this.crystalButton_getSelectCabinet.Size = new System.Drawing.Size(120, 30);
                this.crystalButton_getSelectCabinet.TabIndex = 1;
                this.crystalButton_getSelectCabinet.Text = "载入选择的箱体";
                this.crystalButton_getSelectCabinet.Transparency = 50;
                this.crystalButton_getSelectCabinet.UseVisualStyleBackColor = false;
                this.crystalButton_getSelectCabinet.Click += new System.EventHandler(this.crystalButton_getSelectCabinet_Click);
                /// 
                /// Frm_LoadCabinetFromDB
                /// 
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                this.BackColor = System.Drawing.Color.AliceBlue;
                this.ClientSize = new System.Drawing.Size(792, 510);
                this.Controls.Add(this.crystalButton_Cancel);
                this.Controls.Add(this.crystalButton_getSelectCabinet);
                this.Controls.Add(this.uC_Cabinet);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "Frm_LoadCabinetFromDB";
                this.ShowIcon = false;
                this.ShowInTaskbar = false;
                this.Text = "Frm_LoadCabinetFromDB";
                this.Load += new System.EventHandler(this.Frm_LoadCabinetFromDB_Load);
                this.ResumeLayout(false);
            }
            #endregion
            #endregion
        }

        #endregion

        #region 发现不一致信息

        /// <summary>
        /// 异型灯箱搜索到不一致信息。
        /// </summary>
        public class Frm_NoticeDifferentInfo : Form
        {
            #region 成员变量
            
            private IContainer components = null;

            #region 控件

            private CrystalButton crystalButton_View;
            private CrystalButton crystalButton_Cancel;
            private PictureBox pictureBox1;
            /// <summary>
            /// Shows the text passed to the constructor. AutoEllipsis cuts off text that does not
            /// fit the 332x64 area with an ellipsis.
            /// </summary>
            private Label label_msg;
            
            #endregion 成员变量

            #endregion

            #region 构造函数

            /// <summary>
            /// 不一致信息的构造函数。
            /// </summary>
            /// <param name="info">不一致信息</param>
            public Frm_NoticeDifferentInfo(string info)
            {
                this.InitializeComponent();

                // TopMost keeps the notice above other top-level windows while it is open.
                this.TopMost      = true;
                // Replaces the designer's placeholder text.
                this.label_msg.Text = info;
            }

            #endregion 构造函数

            #region 语言相关

            /// <summary>
            /// 语言更新相关。
            /// </summary>
            /// <param name="langFileName">语言文件名</param>
            public void UpdateLanguage(string langFileName)
            {
                // Only this form's own texts are updated. The language name is not stored in the
                // shared static fields, unlike in the two pickers.
                MultiLanguageUtils.UpdateLanguage(langFileName, this);
            }

            #endregion 语言相关
            
            #region 消息处理

            /// <summary>
            /// 查看不一致信息。
            /// </summary>
            /// <param name="sender">事件源</param>
            /// <param name="e">事件参数</param>
            private void crystalButton_View_Click(object sender, EventArgs e)
            {
                // Yes, not OK, is the result that means view the details. Cancel is the only other
                // result these buttons produce.
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }

            /// <summary>
            /// 取消。
            /// </summary>
            /// <param name="sender">事件源</param>
            /// <param name="e">事件参数</param>
            private void crystalButton_Cancel_Click(object sender, EventArgs e)
            {
                // Unlike the pickers' Cancel buttons, this one has no designer DialogResult, so
                // the handler sets Cancel itself before closing.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            #endregion

            #region 普通

            private void Frm_NoticeDifferentInfo_Load(object sender, EventArgs e)
            {
                // Adjusts fonts on Load, after the constructor has set the message text.
                Global.AdjusterFontObj(this);
            }

            #region Code Generated by Windows Form Designer

            /// <summary> 
            /// 清理所有正在使用的资源。
            /// </summary>
            /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (null != this.components))
                {
                    this.components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Builds a fixed 408x138 dialog centred on its parent, with a question icon, the
            /// message label, and View and Cancel buttons anchored bottom-right. BeginInit and
            /// EndInit on the picture box bracket its property setup.
            /// </summary>
            private void InitializeComponent()
            {
                this.crystalButton_View = new Nova.Control.CrystalButton();
                this.crystalButton_Cancel = new Nova.Control.CrystalButton();
                this.label_msg = new System.Windows.Forms.Label();
                this.pictureBox1 = new System.Windows.Forms.PictureBox();
                ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
                this.SuspendLayout();
                /// 
                /// crystalButton_View
                /// 
                this.crystalButton_View.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.crystalButton_View.AutoEllipsis = true;
                this.crystalButton_View.BackColor = System.Drawing.Color.DodgerBlue;
                this.crystalButton_View.BottonActivatedColor = System.Drawing.Color.LimeGreen;
                this.crystalButton_View.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
                this.crystalButton_View.ButtonClickColor = System.Drawing.Color.Green;
                this.crystalButton_View.ButtonCornorRadius = 5;
                this.crystalButton_View.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
                this.crystalButton_View.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
                this.crystalButton_View.ForeColor = System.Drawing.Color.Black;
                this.crystalButton_View.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.crystalButton_View.IsButtonFoucs = false;
                this.crystalButton_View.Location = new System.Drawing.Point(86, 92);
                this.crystalButton_View.Name = "crystalButton_View";
                this.crystalButton_View.Size = new System.Drawing.Size(80, 30);
                this.crystalButton_View.TabIndex = 0;
                this.crystalButton_View.Text = "查看";
                this.crystalButton_View.Transparency = 50;
                this.crystalButton_View.UseVisualStyleBackColor = false;
                this.crystalButton_View.Click += new System.EventHandler(this.crystalButton_View_Click);
                /// 
                /// crystalButton_Cancel
                /// 
                this.crystalButton_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.crystalButton_Cancel.AutoEllipsis = true;
                this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
                this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
                this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
                this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.Green;
                this.crystalButton_Cancel.ButtonCornorRadius = 5;
                this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
                this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
                this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
                this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.crystalButton_Cancel.IsButtonFoucs = false;
                this.crystalButton_Cancel.Location = new System.Drawing.Point(245, 92);
                this.crystalButton_Cancel.Name = "crystalButton_Cancel";
                this.crystalButton_Cancel.Size = new System.Drawing.Size(80, 30);
                this.crystalButton_Cancel.TabIndex = 1;
                this.crystalButton_Cancel.Text = "取消";
                this.crystalButton_Cancel.Transparency = 50;
                this.crystalButton_Cancel.UseVisualStyleBackColor = false;
                this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
                /// 
                /// label_msg
                /// 
                this.label_msg.AutoEllipsis = true;
                this.label_msg.Location = new System.Drawing.Point(59, 15);
                this.label_msg.Name = "label_msg";
                this.label_msg.Size = new System.Drawing.Size(332, 64);
                this.label_msg.TabIndex = 28;
                this.label_msg.Text = "提示信息";
                this.label_msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                /// 
                /// pictureBox1
                /// 
                this.pictureBox1.BackgroundImage = global::GigbitSystemLctInternalManage.UI.Resource1.question;
                this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                this.pictureBox1.Location = new System.Drawing.Point(16, 30);
                this.pictureBox1.Name = "pictureBox1";
                this.pictureBox1.Size = new System.Drawing.Size(35, 31);
                this.pictureBox1.TabIndex = 29;
                this.pictureBox1.TabStop = false;
                /// 
                /// Frm_NoticeDifferentInfo
                /// 
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                this.BackColor = System.Drawing.Color.AliceBlue;
                this.ClientSize = new System.Drawing.Size(408, 138);
                this.Controls.Add(this.pictureBox1);
                this.Controls.Add(this.label_msg);
                this.Controls.Add(this.crystalButton_View);
                this.Controls.Add(this.crystalButton_Cancel);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "Frm_NoticeDifferentInfo";
                this.ShowIcon = false;
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.Text = "提示";
                this.Load += new System.EventHandler(this.Frm_NoticeDifferentInfo_Load);
                ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
                this.ResumeLayout(false);
            }
            #endregion
        }
        #endregion
        #endregion
        
        #endregion

        #region 成员变量

        /// <summary>
        /// 要装载和加载的名字列表。
        /// </summary>
        private static string _lanFileName   = "";
        /// <summary>
        /// Written by the module picker's UpdateLanguage. The cabinet picker only writes the
        /// language file name beside it.
        /// </summary>
        private static string _proxyLangName = "";

        #region 语言文件和代理语言文件索引

        /// <summary>
        /// 当前语言文件索引。
        /// </summary>
        private static System.Collections.Hashtable _hsLangTable = null;

        /// <summary>
        /// 当前语言代理文件索引。
        /// </summary>
        private static System.Collections.Hashtable _hsProxyTable = null;

        #endregion

        /// <summary>
        /// 当前窗体字体。
        /// </summary>
        private static Font CurrentFont = null;

        /// <summary>
        /// 自动调整字体大小。
        /// </summary>
        public static Nova.Drawing.FontAdjuster AdjusterFontObj = null;

        #region 窗体尺寸

        /// <summary>
        /// 客户区的实际大小。
        /// </summary>
        private static int DefautAppWorkSize = 640;
        /// <summary>
        /// 每个像素点在窗体上显示的大小。
        /// </summary>
        private static int DefaultPixelLength = 5;

        #endregion

        #region 箱体参数

        /// <summary>
        /// 默认的数据组数。
        /// </summary>
        private static int DefaultDataGroup = 4;
        /// <summary>
        /// 最大的灯板数。
        /// </summary>
        private static int MaxModuleCnt = 256;

        #endregion

        #region 通信参数

        /// <summary>
        /// 模组通信模式参数。
        /// </summary>
        private struct ModuleCommInfo
        {
            #region 通信信息

            /// <summary>
            /// 模组是否存在通信信息。
            /// </summary>
            public bool IsHasCommInfo;
            /// <summary>
            /// 数据方向。
            /// </summary>
            public DataDirectionType DataDirect;
            /// <summary>
            /// 模组驱动芯片类型。
            /// </summary>
            public ChipType DriverChip;
            /// <summary>
            /// 模组扫描方式。
            /// </summary>
            public ScanType ScanMode;
            /// <summary>
            /// 模组OE极性。
            /// </summary>
            public OEPolarityType OEPrority;
            /// <summary>
            /// 模组解码方式。
            /// </summary>
            public DecodeType DecodeMode;
            /// <summary>
            /// 模组内绑定的数据点数。
            /// </summary>
            public int TotalPointInTable;
            /// <summary>
            /// ABCD码数据。
            /// </summary>
            public byte[] ABCDCode;
            /// <summary>
            /// RGB数据。
            /// </summary>
            public byte[] RGBCode;

            #endregion 通信信息
        }

        #endregion

        #region 箱体数据参数

        /// <summary>
        /// 当前箱体存放目录。
        /// </summary>
        private static string _cabinetDataBasePath = "";
        /// <summary>
        /// 当前箱体文件名。
        /// </summary>
        private static string _cabinetFileName = "";

        #endregion

        #endregion //成员变量
    }
}

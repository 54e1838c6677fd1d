/*
 * Lets the user pick LED modules from a module/cabinet database through a UC_Module control and
 * returns the pick in LedModulesList. The caller passes the database to the constructor, may hide
 * the load button through IsStaticMode, then shows the dialog. A successful load sets DialogResult
 * to OK. A missing database or an empty selection resets DialogResult to None, so the dialog stays
 * open, and shows a message instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataBase;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class FrmLoadModuleFromDB : Form, ILCTFunctionForm
    {
        #region Private Members

        //装载灯板矩阵的模式，true时表示静态（不可以选择将多个矩阵作为整体，用于异形屏设计时）、false时表示动态（可以多箱体灯板选择）
        private bool _isStaticMode = false;

        /// <summary>
        /// Written only by the load button through the control's out parameter. It stays null if
        /// the dialog is cancelled first, and may hold whatever the control wrote even when that
        /// call reported no selection.
        /// </summary>
        List<LEDModuleProperty> _ledModulesList = null;

        #region module database

        private ModuleCabinetDataBase _moduleCabinetDataBse = null;

        #endregion

        private static string _lanFileName = "";

        private static string _proxyLangName = "";

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves _moduleCabinetDataBse null, so the load button always stops at the set-library
        /// message, even though the control still holds the database instance created in
        /// InitializeComponent.
        /// </summary>
        public FrmLoadModuleFromDB()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the designer-created database on the control, so the null check in the load
        /// handler and the control's listing refer to the same instance.
        /// </summary>
        public FrmLoadModuleFromDB(ModuleCabinetDataBase moduleCabinetDataBse)
        {
            InitializeComponent();
            _moduleCabinetDataBse = moduleCabinetDataBse;

            uC_Module_selectModules.ModuleCabinetDataBase = moduleCabinetDataBse;
        }
        #endregion

        #region Public Members

        public List<LEDModuleProperty> LedModulesList
        {
            get
            {
                return _ledModulesList;
            }
        }

        /// <summary>
        /// Write-only. Setting true hides the load button, so the dialog can then only be left
        /// through the cancel button and never returns OK.
        /// </summary>
        public bool IsStaticMode
        {
            set
            {
                _isStaticMode = value;
                crystalButton_getSelectModules.Visible = !_isStaticMode;
            }
        }
        #endregion

        #region Implement Interface

        /// <summary>
        /// The names go into static fields shared by every instance. Always returns true.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            _lanFileName = langFileName;
            _proxyLangName = proxyLangName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            uC_Module_selectModules.UpdateLanguage(langFileName, proxyLangName);
            return true;
        }

        /// <summary>
        /// Ignores the font and reports success; sizing is applied instead by
        /// Global.AdjusterFontObj when the form loads.
        /// </summary>
        public bool UpdateFont(Font font)
        {
            return true;
        }
        #endregion


        #region Private Method

        private void crystalButton_getSelectModules_Click(object sender, EventArgs e)
        {
            string info = "";
            if (null == _moduleCabinetDataBse)
            {
                this.DialogResult = DialogResult.None;
                info = Global.GetFrmIrregularCabinetLangControlText("SetLibraryFirst", "请首先设置要使用的灯箱库!");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, info, "", MessageBoxButtons.OK);
                return;
            }

            // GetSelectModuleInfo writes its out parameter straight into the field before the
            // result is checked.
            bool hasSelect = uC_Module_selectModules.GetSelectModuleInfo(out _ledModulesList);
            if (!hasSelect)
            {
                this.DialogResult = DialogResult.None;
                info = Global.GetFrmIrregularCabinetLangControlText("SelectLoadedModule", "请选择要载入到箱体的灯板!");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, info, "", MessageBoxButtons.OK);
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Left empty because the designer sets this button's DialogResult to Cancel, and WinForms
        /// closes a modal dialog with that result on click.
        /// </summary>
        private void crystalButton_select_Click(object sender, EventArgs e)
        {

        }


        private void FrmLoadModuleFromDB_Load(object sender, EventArgs e)
        {
            Global.AdjusterFontObj(this);
        }

        #endregion
    }
}

/*
 * Lets the user pick a single irregular cabinet from a module/cabinet database through a
 * UC_Cabinet control. The constructor stores the database and turns off multi-select. The control
 * receives the database only inside UpdateLanguage, so that call must come before the dialog is
 * shown. After DialogResult is OK, CabinetInfo returns a copy of the chosen cabinet.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataBase;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_LoadCabinetFromDB : Form
    {
        #region Private Members

        private ModuleCabinetDataBase _moduleCabinetDataBse = null;

        private static string _lanFileName = "";

        /// <summary>
        /// Null until the load button succeeds.
        /// </summary>
        private IrRegularCabinetProperty _cabinetInfo = null;

        #endregion

        #region Constructors

        public Frm_LoadCabinetFromDB(ModuleCabinetDataBase moduleCabinetDataBse)
        {
            InitializeComponent();
            _moduleCabinetDataBse = moduleCabinetDataBse;
            uC_Cabinet.IsSupportMoreSelect = false;
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Returns a clone, so callers can change the result without altering the stored selection.
        /// Read it only after an OK result, because before that the field is null and the call
        /// throws.
        /// </summary>
        public IrRegularCabinetProperty CabinetInfo
        {
            get
            {
                return (IrRegularCabinetProperty)_cabinetInfo.Clone();
            }
        }

        #endregion

        #region Public Methods 

        public void UpdateLanguage(string langFileName)
        {
            _lanFileName = langFileName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            uC_Cabinet.UpdateLanguage(langFileName);
            // The designer leaves the control's database null; this is the only place the control
            // receives it.
            uC_Cabinet.ModuleCabinetDataBase = _moduleCabinetDataBse;
        }

        #endregion

        #region Private Method.
        private void crystalButton_getSelectCabinet_Click(object sender, EventArgs e)
        {
            string info = "";
            if (null == _moduleCabinetDataBse)
            {
                this.DialogResult = DialogResult.None;
                info = Global.GetFrmIrregularCabinetLangControlText("SetLibraryFirst", "请首先设置要使用的灯箱库!");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, info, "", MessageBoxButtons.OK);
                return;
            }

            List<ICabinetProperty> selectCabinetList = null;
            bool hasSelect = uC_Cabinet.GetSelectCabinetInfo(out selectCabinetList);
            // Covers three cases: the control reports no selection, returns no list, or returns an
            // empty list. Resetting DialogResult to None keeps the dialog open.
            if (!hasSelect || null == selectCabinetList || selectCabinetList.Count <= 0)
            {
                this.DialogResult = DialogResult.None;
                info = Global.GetFrmIrregularCabinetLangControlText("SelectLoadedModule", "请选择要载入的箱体!");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, info, "", MessageBoxButtons.OK);
            }
            else
            {
                // Only the first entry is used, since multi-select is off. Any selected item that
                // is not an IrRegularCabinetProperty throws InvalidCastException here.
                _cabinetInfo = (IrRegularCabinetProperty)selectCabinetList[0];
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Sets Cancel explicitly and closes, so callers can tell this apart from the OK path.
        /// </summary>
        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void Frm_LoadCabinetFromDB_Load(object sender, EventArgs e)
        {
            Global.AdjusterFontObj(this);
        }
        #endregion
    }
}

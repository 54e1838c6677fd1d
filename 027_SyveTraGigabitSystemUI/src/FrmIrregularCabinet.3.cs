/*
 * Handles the load, OK and cancel buttons of the irregular cabinet form, together with the checks
 * that decide whether each action goes ahead. Loading either reads a cabinet from an XML file or
 * opens the chosen cabinet database, if needed, and lets the user pick a record from it. The
 * loaded cabinet is then checked for data group indexes, the user confirms overwriting a non-empty
 * current cabinet, and LoadCabinetInfo applies it; pump info is cleared on success. OK clones the
 * cabinet being built, runs the save check and the pump line check, and stores a clone in
 * _cabinetInfo before closing. The handlers share _cabinetFileName, _cabinetDataBasePath,
 * _lastOperateType, _moduleCabinetDB and _cabinetPumpInfo.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.GigabitSystem.SystemLogCtrl;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Assistant;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Control;
using SyveTra.GigabitSystem.Control.Cabinet.Display;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 异形箱体构建窗体
    /// </summary>
    public partial class FrmIrregularCabinet : Form, ILCTFunctionForm
    {
        /// <summary>
        /// The selector is seeded with the last file name, database path and path type, so it opens
        /// on the previous choice; its results are written back into those same fields.
        /// </summary>
        private void crystalButton_Load_Click(object sender, EventArgs e)
        {
            // 打开选择路径的界面
            Frm_SelectCaninetOperate frm_SelectCaninetOperate = new Frm_SelectCaninetOperate(OperateType.LoadCabinet, _cabinetFileName, _cabinetDataBasePath, _lastOperateType);
            frm_SelectCaninetOperate.UpdateLanguage(_lanFileName);
            // The using block disposes the selector when the handler leaves, including on every
            // early return below.
            using (frm_SelectCaninetOperate)
            if (frm_SelectCaninetOperate.ShowDialog(this) == DialogResult.OK)
            {
                string msg = "";
                ICabinetProperty loadCabinetInfo = null;
                // 确定载入箱体的文件信息
                _lastOperateType = frm_SelectCaninetOperate.PathType;
                if (_lastOperateType == OperatePathType.File)
                {
                    // 如果是从Xml文件中进行载入
                    _cabinetFileName = frm_SelectCaninetOperate.Path;
                    // If parsing fails, the handler returns with the current cabinet and pump info
                    // untouched; only _cabinetFileName has changed.
                    bool bGetCabinet = Files.CabinetXml.DeserializeXml(_cabinetFileName, out loadCabinetInfo);
                    if (!bGetCabinet)
                    {
                        msg = GetLangControlText("ParseInfoFromFileFailed", "从文件中获取箱体信息失败!");
                        CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                        return;
                    }
                }
                else if (_lastOperateType == OperatePathType.DataBase)
                {
                    // Only a different database path closes the open one; choosing the same path
                    // keeps the existing connection and skips the open step below.
                    if (frm_SelectCaninetOperate.Path != _cabinetDataBasePath)// 说明不是当前打开或打开过的库
                    {
                        // 数据库如果打开,先关闭
                        if (this._moduleCabinetDB != null && this._moduleCabinetDB.IsOpenDataBase == true)
                        {
                            this._moduleCabinetDB.Close();
                        }
                    }

                    // The path is stored before the existence check, so a missing file still
                    // becomes the remembered database path.
                    _cabinetDataBasePath = frm_SelectCaninetOperate.Path;

                    // 如果是从箱体数据库中进行载入
                    if (this._moduleCabinetDB == null || this._moduleCabinetDB.IsOpenDataBase == false)
                    {
                        // FileMode.Open is used, so a missing database is reported to the user
                        // rather than created.
                        FileMode fileMode = FileMode.Open;
                        if (!File.Exists(_cabinetDataBasePath))
                        {
                            msg = this.GetLangControlText("DataLibIsNotExist", "当前选中的数据库不存在,请选择有效数据库,选中数据库路径为:" + _cabinetDataBasePath);
                            CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                            return;
                        }

                        if (this.OpenOrCreateDataBase(_cabinetDataBasePath, fileMode, false) == false)// 打开箱体数据库
                        {
                            return;
                        }
                    }

                    // The record picker reads from _moduleCabinetDB, which must be open at this
                    // point, either from earlier use or from the call above.
                    Frm_LoadCabinetFromDB frm_LoadCabinetFromDB = new Frm_LoadCabinetFromDB(this._moduleCabinetDB);
                    frm_LoadCabinetFromDB.StartPosition = FormStartPosition.CenterParent;
                    frm_LoadCabinetFromDB.UpdateLanguage(_lanFileName);
                    if (frm_LoadCabinetFromDB.ShowDialog() != DialogResult.OK)
                    {
                        frm_LoadCabinetFromDB.Dispose();
                        return;
                    }
                    // The picked record is cloned and cast to IrRegularCabinetProperty; a record
                    // of another cabinet type would throw here.
                    loadCabinetInfo = (IrRegularCabinetProperty)frm_LoadCabinetFromDB.CabinetInfo.Clone();
                    frm_LoadCabinetFromDB.Dispose();

                }
                // If the path type is neither File nor DataBase, loadCabinetInfo is still null
                // here, and the check below returns true for null.
                if (!DetectCabinetIsValidWhenLoad((IrRegularCabinetProperty)loadCabinetInfo))
                {
                    return;
                }
                // 取出当前的control中正在使用的箱体实例
                IrRegularCabinetProperty irRegularCabinetProperty = this.irRegularCabinetConstruction_build.CurCabinetProperty;

                // Confirmation is asked only when the current cabinet has at least one module; an
                // empty cabinet is replaced without a prompt.
                if (irRegularCabinetProperty != null && irRegularCabinetProperty.ModuleListInCabinet != null
                   && irRegularCabinetProperty.ModuleListInCabinet.Count > 0)
                {
                    msg = GetLangControlText("IsContinueToLoadCabinet", "载入后当前箱体信息将被覆盖,是否继续?");
                    if (CustomMessageBox.ShowTopMostCustomMessageBox(this, msg, "", MessageBoxButtons.YesNo,
                                     Nova.Windows.Forms.MessageBoxIconType.Information) != DialogResult.Yes)
                    {
                        return;
                    }
                }
                // Pump settings are cleared only after a successful load; a failed load keeps them
                // and shows a warning.
                if (!LoadCabinetInfo((IrRegularCabinetProperty)loadCabinetInfo))
                {
                    msg = GetLangControlText("LoadFromFileFailed", "从灯箱库中载入箱体信息失败!");
                    CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                }
                else
                {
                    ClearPumpInfo(_cabinetPumpInfo);
                }
            }
        }
        /// <summary>
        /// 载入时检测载入的箱体是否正确
        /// </summary>
        /// <param name="cabinetInfo">箱体实例</param>
        /// <returns>正确则返回true，否则返回false</returns>
        private bool DetectCabinetIsValidWhenLoad(IrRegularCabinetProperty cabinetInfo)
        {
            string msg = "";
            // A null cabinet, a null module list or an empty module list counts as valid; only
            // cabinets that have modules are checked.
            if (cabinetInfo != null && cabinetInfo.ModuleListInCabinet != null && cabinetInfo.ModuleListInCabinet.Count > 0)
            {
                if ((cabinetInfo != null) && (cabinetInfo.ModuleListInCabinet != null))
                {
                    int cabinetGroupNum = cabinetInfo.PhysicalDataGroupNum;
                    bool outGroup = false;
                    for (int i = 0; i < cabinetInfo.ModuleListInCabinet.Count; i++)
                    {
                        // A module without group info rejects the load with no message, unlike the
                        // out-of-range case below.
                        if (cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet == null)
                        {
                            return false;
                        }
                        for (int j = 0; j < cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                        {
                            // A group index may equal PhysicalDataGroupNum but not exceed it. With
                            // 4 groups, index 4 passes, while index 5 sets outGroup and ends both
                            // loops at the first offending entry.
                            if (cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex > cabinetGroupNum)
                            {
                                outGroup = true;
                                break;
                            }
                        }
                        if (outGroup == true)
                        {
                            break;
                        }
                    }
                    if (outGroup == true)
                    {
                        msg = this.GetLangControlText("CabinetConnectHasProblem", "载入的箱体中连接灯板的数据组数大于箱体的数据组数,无法载入信息!");
                        CustomMessageBox.ShowTopMostCustomMessageBox(this, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 点击"确定"按钮的事件处理程序
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            // The save check and the stored result both work on a clone, not on the control's own
            // instance.
            IrRegularCabinetProperty irRegularCabinetProperty = (IrRegularCabinetProperty)this.irRegularCabinetConstruction_build.CurCabinetProperty.Clone();
            if (!DetectCabinetIsValidWhenSave(irRegularCabinetProperty))
            {
                return;
            }
            else
            {
                // The pump check reads _cabinetPumpInfo, so pump lines set in this form must be
                // valid before the form closes with OK.
                if (!VertifyPumpInfoEnable(irRegularCabinetProperty))
                {
                    Assistant.Assistant.ShowCustonMessageBox(_hsLangTable, this, "NoEnablePumpInfo", "存在无效抽行数据", "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                else
                {
                    // A second clone is stored, so _cabinetInfo does not share an instance with
                    // the copy that was checked.
                    _cabinetInfo = (IrRegularCabinetProperty)irRegularCabinetProperty.Clone();
                    this.Close();
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Returns true when there is nothing to check: a null cabinet or module list, no pump
        /// info, or an empty or null list for the active pump model. Otherwise every line in that
        /// list must pass VertifyPumpLineEnable, and the first failure returns false.
        /// </summary>
        private bool VertifyPumpInfoEnable(IrRegularCabinetProperty irRegularCabinetProperty)
        {
            if (irRegularCabinetProperty == null || irRegularCabinetProperty.ModuleListInCabinet == null)
            {
                return true;
            }
            if (_cabinetPumpInfo == null || (_cabinetPumpInfo.pumpModel == PumpModel.ChipGroup && (_cabinetPumpInfo.pumpGroupsLines == null || _cabinetPumpInfo.pumpGroupsLines.Count <= 0))
               || (_cabinetPumpInfo.pumpModel == PumpModel.Line && (_cabinetPumpInfo.pumpLinesByCabinet == null || _cabinetPumpInfo.pumpLinesByCabinet.Count <= 0)))
            {
                return true;
            }
            else
            {
                // Any pump model other than ChipGroup is checked against pumpLinesByCabinet in the
                // else branch.
                if (_cabinetPumpInfo.pumpModel == PumpModel.ChipGroup)
                {
                    for (int i = 0; i < _cabinetPumpInfo.pumpGroupsLines.Count; i++)
                    {
                        if (!VertifyPumpLineEnable(_cabinetPumpInfo.pumpGroupsLines[i]))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    for (int i = 0; i < _cabinetPumpInfo.pumpLinesByCabinet.Count; i++)
                    {
                        if (!VertifyPumpLineEnable(_cabinetPumpInfo.pumpLinesByCabinet[i]))
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// 点击"取消"按钮的事件处理程序
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves _cabinetInfo unchanged, so the caller keeps whatever was stored by an
            // earlier OK.
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 重写Dispose()方法
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only when disposing is true; the base form is
            // disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

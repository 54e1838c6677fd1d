/*
 * Lets the user load a cabinet layout from an XML file or a cabinet database, validates it, and
 * pushes it into the construction control; OK validates the edited layout and its pump settings
 * and then stores a clone in _cabinetInfo. The fields _cabinetFileName, _cabinetDataBasePath,
 * _lastOperateType and _moduleCabinetDB persist between loads. They are handed to the
 * source-selection dialog each time, and an open database connection is reused while the chosen
 * path stays the same. Closing the form also turns off the dot-screen mapping if it is still
 * switched on.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.IO;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Control;
using SyveTra.GigabitSystem.Communication;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.GigabitSystem.Assistant;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class FrmIrregularCabinet : Form, ILCTFunctionForm
    {
        /// <summary>
        /// Loading runs in four steps: pick a source, read the cabinet, validate it and ask before
        /// overwriting, then apply it. Any failure or refusal returns early and leaves the current
        /// cabinet as it was.
        /// </summary>
        private void crystalButton_Load_Click(object sender, EventArgs e)
        {
            //加载箱体文件;后续有初始化箱体的操作放在下面添加
            //1.加载文件
            //2.获取箱体属性的信息
            //3.下发箱体信息到控制器中
            //4.读取控制器信息,构建界面
            //初始界面为空; 读取界面载入的数据显示界面

            //1. 加载文件;过滤器,获取一个路径

            using (Frm_SelectCaninetOperate frmSelectCa = new Frm_SelectCaninetOperate(OperateType.LoadCabinet,
                                 _cabinetFileName, _cabinetDataBasePath, _lastOperateType))
            {
            frmSelectCa.UpdateLanguage(_lanFileName);

            // Only OK continues; any other dialog result leaves every field unchanged, including
            // the last path type.
            if (frmSelectCa.ShowDialog(this) == DialogResult.OK)
            {
                string pathName = "";
                //2.获取箱体属性的信息
                ICabinetProperty ircInfo = null;
                // The path type is remembered even if reading then fails, so the next selection
                // dialog opens on the same kind of source.
                _lastOperateType = frmSelectCa.PathType;
                if (_lastOperateType == OperatePathType.File)
                {
                    _cabinetFileName = frmSelectCa.Path;    //从这里获取文件路径

                    // If parsing fails, an error is shown and the method returns before any
                    // validation or controller step.
                    bool isReadSuccess = Files.CabinetXml.DeserializeXml(_cabinetFileName, out ircInfo);
                    if (!isReadSuccess)
                    {
                        pathName = GetLangControlText("ParseInfoFromFileFailed", "从文件中获取箱体信息失败!");
                        CustomMessageBox.ShowCustomMessageBox(this, pathName, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        return;
                    }
                }
                else if (_lastOperateType == OperatePathType.DataBase)
                {
                    // A different database path closes the old connection, so the open check below
                    // runs again against the new file.
                    if (frmSelectCa.Path != _cabinetDataBasePath)
                    {
                        if (_moduleCabinetDB != null && _moduleCabinetDB.IsOpenDataBase)//已经连接数据库了，但是和之前已经打开的数据库路径不同，需要关闭之前数据库链接
                        {
                            _moduleCabinetDB.Close();
                        }
                    }
                    _cabinetDataBasePath = frmSelectCa.Path;

                    if (_moduleCabinetDB == null || !_moduleCabinetDB.IsOpenDataBase)
                    {
                        FileMode fileMode = FileMode.Open;
                        // The file must already exist, because the database is opened here with
                        // FileMode.Open.
                        if (!System.IO.File.Exists(_cabinetDataBasePath))
                        {
                            pathName = GetLangControlText("DataLibIsNotExist",
                                "当前选中的数据库不存在,请选择有效数据库,选中数据库路径为:" + _cabinetDataBasePath);
                            CustomMessageBox.ShowCustomMessageBox(this, pathName, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                            return;
                        }
                        // If the open fails, the method returns without showing a message of its
                        // own.
                        if (!OpenOrCreateDataBase(_cabinetDataBasePath, fileMode, false))
                        {
                            return;
                        }
                    }

                    using (Frm_LoadCabinetFromDB frmLoadCaninetFromDB = new Frm_LoadCabinetFromDB(_moduleCabinetDB))
                    {
                        frmLoadCaninetFromDB.StartPosition = FormStartPosition.CenterParent;
                        frmLoadCaninetFromDB.UpdateLanguage(_lanFileName);
                        // Cancelling the database picker ends the load with nothing applied.
                        if (frmLoadCaninetFromDB.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        // The clone of the picked cabinet is used from here on, rather than the
                        // picker's own CabinetInfo object.
                        ircInfo = (IrRegularCabinetProperty)frmLoadCaninetFromDB.CabinetInfo.Clone();
                    }
                }
                // Validation runs before the overwrite prompt, so an invalid cabinet is rejected
                // without asking the user anything.
                if (!DetectCabinetIsValidWhenLoad((IrRegularCabinetProperty)ircInfo))
                {
                    return;
                }

                IrRegularCabinetProperty irRegularCabinetProperty = irRegularCabinetConstruction_build.CurCabinetProperty;

                // The overwrite question appears only when the current layout already holds at
                // least one module; an empty layout is replaced silently.
                if (irRegularCabinetProperty != null && irRegularCabinetProperty.ModuleListInCabinet != null && irRegularCabinetProperty.ModuleListInCabinet.Count > 0)
                {
                    pathName = GetLangControlText("IsContinueToLoadCabinet", "载入后当前箱体信息将被覆盖,是否继续?");
                    if (CustomMessageBox.ShowTopMostCustomMessageBox(this, pathName, "", MessageBoxButtons.YesNo, MessageBoxIconType.Question)
                               != DialogResult.Yes)
                    {
                        return;
                    }
                }

                //3.下发箱体信息到控制器中
                if (!LoadCabinetInfo((IrRegularCabinetProperty)ircInfo))
                {
                    pathName = GetLangControlText("LoadFromFileFailed", "从灯箱库中载入箱体信息失败!");
                    CustomMessageBox.ShowCustomMessageBox(this, pathName, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                else
                {
                    // Pump info is cleared only after a successful load; on failure the old pump
                    // settings are kept.
                    ClearPumpInfo(_cabinetPumpInfo);
                }
            }
            }
        }

        /// <summary>
        /// Returns true for a null cabinet, a null module list or an empty module list. Returns
        /// false without a message if any module has a null GroupInfoInCabinet. Returns false with
        /// an error message if any group index is larger than PhysicalDataGroupNum. For example,
        /// with PhysicalDataGroupNum 4, a groupIndex of 4 passes and 5 fails.
        /// </summary>
        private Boolean DetectCabinetIsValidWhenLoad(IrRegularCabinetProperty cabinetInfo)
        {
            string strMsg = "";

            if (cabinetInfo != null && cabinetInfo.ModuleListInCabinet != null && cabinetInfo.ModuleListInCabinet.Count > 0)
            {
                if (cabinetInfo != null && cabinetInfo.ModuleListInCabinet != null)
                {
                    Int32 dataGroupNum = cabinetInfo.PhysicalDataGroupNum;
                    Boolean isShowMsg = false;
                    for (Int32 i = 0; i < cabinetInfo.ModuleListInCabinet.Count; i++)
                    {
                        if (cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet == null)
                        {
                            return false;
                        }
                        for (Int32 j = 0; j < cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                        {
                            if (cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex > dataGroupNum)
                            {
                                isShowMsg = true;
                                // The first index that is too large ends the inner loop, and the
                                // flag check below then ends the outer loop as well.
                                break;
                            }
                        }
                        if (isShowMsg)
                        {
                            break;
                        }
                    }
                    if (isShowMsg)
                    {
                        strMsg = GetLangControlText("CabinetConnectHasProblem", "载入的箱体中连接灯板的数据组数大于箱体的数据组数,无法载入信息!");
                        CustomMessageBox.ShowTopMostCustomMessageBox(this, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        return false;
                    }
                }
            }


            return true;
        }

        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            // The checks run on a clone of the control's current cabinet, so rejecting it leaves
            // the control's data as it was.
            IrRegularCabinetProperty irRegularCabinet = (IrRegularCabinetProperty)irRegularCabinetConstruction_build.CurCabinetProperty.Clone();

            if (!DetectCabinetIsValidWhenSave(irRegularCabinet))
            {
                return;
            }

            // Pump lines are checked after the save validation; either failure keeps the form
            // open.
            if (!VertifyPumpInfoEnable(irRegularCabinet))
            {
                Assistant.Assistant.ShowCustonMessageBox(_hsLangTable, this, "NoEnablePumpInfo",
                        "存在无效抽行数据", "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            // _cabinetInfo is filled only on this successful path, and the caller reads it when
            // DialogResult is OK.
            _cabinetInfo = (IrRegularCabinetProperty)irRegularCabinet.Clone();
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns true when there is no cabinet or module list, no pump info, or when the list for
        /// the chosen pump mode is null or empty. Otherwise it checks each line of the list that
        /// matches pumpModel: pumpGroupsLines for pump_group, and pumpLinesByCabinet for any other
        /// mode. The first line that fails VertifyPumpLineEnable makes it return false.
        /// </summary>
        private Boolean VertifyPumpInfoEnable(IrRegularCabinetProperty irRegularCabinetProperty)
        {
            if (irRegularCabinetProperty == null || irRegularCabinetProperty.ModuleListInCabinet == null)
            {
                return true;
            }

            if (_cabinetPumpInfo == null ||
                (_cabinetPumpInfo.pumpModel == PumpModel.pump_group && (_cabinetPumpInfo.pumpGroupsLines == null || _cabinetPumpInfo.pumpGroupsLines.Count == 0)) ||
                (_cabinetPumpInfo.pumpModel == PumpModel.pump_line && (_cabinetPumpInfo.pumpLinesByCabinet == null || _cabinetPumpInfo.pumpLinesByCabinet.Count == 0)))
            {
                return true;
            }

            if (_cabinetPumpInfo.pumpModel == PumpModel.pump_group)
            {
                for (int i = 0; i < _cabinetPumpInfo.pumpGroupsLines.Count; i++)
                {
                    if (!VertifyPumpLineEnable(_cabinetPumpInfo.pumpGroupsLines[i]))
                    {
                        return false;
                    }
                }
            }
            else
            {
                // Every mode other than pump_group falls through to this branch.
                for (int i = 0; i < _cabinetPumpInfo.pumpLinesByCabinet.Count; i++)
                {
                    if (!VertifyPumpLineEnable(_cabinetPumpInfo.pumpLinesByCabinet[i]))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves _cabinetInfo untouched.
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Switches mapping on or off for the currently selected data group, passing its index as a
        /// byte.
        /// </summary>
        private void checkBox_MappingDotScr_CheckedChanged(object sender, EventArgs e)
        {
            //异形屏的映射//点击事件
            MappingDotScreen((byte)_currentSelectedDG, checkBox_MappingDotScr.Checked);
        }

        private void FrmIrregularCabinet_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Mapping left switched on is turned off on close, using the same data group index as
            // the checkbox handler.
            if (checkBox_MappingDotScr.Checked)
            {
                //如果是选中状态,需要取消勾选
                MappingDotScreen((byte)_currentSelectedDG, false);
            }
        }

        private void button_autoZoom_Click(object sender, EventArgs e)
        {
            // The zoom is recalculated inside the construction control itself.
            this.irRegularCabinetConstruction_build.AutoZoom();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer-created components container is disposed only on an explicit dispose,
            // not on the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

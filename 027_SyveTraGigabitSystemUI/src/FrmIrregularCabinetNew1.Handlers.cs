/*
 * Handles the irregular-cabinet editor form's buttons, keys and mouse wheel, forwarding most
 * actions to the irRegularCabinetConstruction_build control, which holds the cabinet being built,
 * its selection and its undo history. A separate list, _cabinetHubInfos, maps each HUB index to
 * its data-group indexes. InitHUBPopButtonList and chkModuleExtend_Click rebuild that list
 * together with the row of "J" pop buttons, UpdateCabinetHubInfos overwrites its data groups from
 * the placed modules, and the HUB mapping dialog and the A/S keyboard cursor read it. Save and
 * load go through a selection dialog that picks either an XML file or a cabinet database, and the
 * last path and path type are kept for the next call. AddModuleInfo gates every module addition,
 * and the first module placed fixes the number of data groups per HUB.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
	/// <summary>
	/// 描述:特殊箱体
	/// 功能:实现特殊箱体的构建功能
	/// </summary>
	public partial class FrmIrregularCabinetNew1 : System.Windows.Forms.Form, SyveTra.GigabitSystem.Common.ILCTFunctionForm
	{
        /// <summary>
        /// 缩小按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Sub_Click(object sender, System.EventArgs e)
		{
			// The current module height is treated as the zoom step and is written to both height
			// and width, so cells stay square. Add is re-enabled on every shrink attempt, which
			// restores it after the upper bound has disabled it.
			int currentModule = irRegularCabinetConstruction_build.ModuleHeight;
            button_Add.Enabled = true;
			// The lower bound is 2: at 3 one click sets 2, and the next click changes nothing and
			// only disables Sub.
			if (currentModule <= 2)
			{
				button_Sub.Enabled = false;
				return;
			}

			irRegularCabinetConstruction_build.ModuleHeight = currentModule - 1;
			irRegularCabinetConstruction_build.ModuleWidth = currentModule - 1;
        }

        /// <summary>
        /// 增大按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Add_Click(object sender, System.EventArgs e)
		{
			// Mirrors the shrink handler with an upper bound of 30: a click at 29 sets 30, and the
			// next click only disables Add.
			int currentModule = irRegularCabinetConstruction_build.ModuleHeight;
            button_Sub.Enabled = true;
            if (currentModule >= 30)
			{
				button_Add.Enabled = false;
                return;
			}

			irRegularCabinetConstruction_build.ModuleHeight = currentModule + 1;
			irRegularCabinetConstruction_build.ModuleWidth = currentModule + 1;
        }

		/// <summary>
		/// 撤消
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			//撤消操作
			irRegularCabinetConstruction_build.UndoLastOperation();
		}


		/// <summary>
		/// 重复
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void crystalButton_Redo_Click(object sender, System.EventArgs e)
		{
			//重做
			irRegularCabinetConstruction_build.RedoOperation();
		}

        

		#region "模块编辑"
        
		/// <summary>
		/// 应用
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void crystalButton_Apply_Click(object sender, System.EventArgs e)
		{
			// Rotate takes its angle from the numeric box. Otherwise a mirror is applied with 0
			// for the first combo item (up-down) or 90 for any other item (left-right), in the
			// item order set by InitComboBox_MorrorModeList.
			if(radioButton_Rotate.Checked)
			{
				RotateSelectedModule((double)numericUpDown_ModuleRotateValue.Value);
			}
			else
			{
			MirrorSelectedModule(comboBox_MorrorMode.SelectedIndex == 0 ? 0 : 90);
			}
		}

		#endregion


		#region "箱体HUB操作以及按钮控制"
        /// <summary>
        /// 扩展模式改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkModuleExtend_Click(object sender, System.EventArgs e)
		{
			// The value 16 is never used past the early return, because the Common drive type
			// leaves the HUB list and the buttons untouched.
			int num = 16;

			if (_screenDriveType == SyveTra.GigabitSystem.Common.ScreenDriveType.Common)
			{
				return;
			}

			// The HUB count is the total number of data groups divided by the groups per HUB: 64
			// normally, or 128 with extend checked. For example, OneHubDataGruop = 4 gives 16
			// HUBs, or 32 when extended. Integer division throws if OneHubDataGruop is 0.
			num = 64 / OneHubDataGruop;
			if (chkModuleExtend.Checked)
			{
				num = 128 / OneHubDataGruop;
			}

            // The list is rebuilt in identity order, so HUB i owns groups i*k through i*k+k-1 with
            // the origin index equal to the current index. Any earlier manual remapping is dropped
            // until UpdateCabinetHubInfos copies the module data groups back in.
            _cabinetHubInfos.Clear();
			for (int i = 0; i < num; i++)
			{
				for (int j = 0; j < OneHubDataGruop; j++)
				{
					_cabinetHubInfos.Add(
						new CabinetHubInfo
						{
							HubIndex = i,
							OriginDataGroupIndex = i * OneHubDataGruop + j,
							DataGroupIndex = i * OneHubDataGruop + j
						});
				}
			}

			//清除原来的，添加新的
			int oldCount = popButtonBoard_popButtonShow.PopButtonCount;
			// The button row is adjusted by the difference in count instead of being rebuilt.
			// Button labels are 1-based, J1 to Jn.
			int addCount = num - oldCount;

			popButtonBoard_popButtonShow.SetVerticalScrollValueMin();
			if (addCount > 0)
			{
				//add
				for (int i = oldCount; i < num; i++)
				{
					popButtonBoard_popButtonShow.AddButton("J" + (i + 1).ToString(), "");
                    popButtonBoard_popButtonShow.PopButtonSize = new System.Drawing.Size(38, 38);
                }
			}
			else
			{
				//delete
				for (int i = oldCount; i >= num; i--)
				{
					// Buttons are deleted from the highest index downward, so the lower indexes do
					// not shift while removal runs.
					popButtonBoard_popButtonShow.DeleteButton(i);
				}
			}

			// Unchecks all buttons, refreshes the data groups from the modules, and resets
			// _currentSelectedHUB to -1, so the next A key press lands on J1 (index 0).
			UpdateAllPopButtonUnChecked();
			UpdateCabinetHubInfos();
			_currentSelectedHUB = -1;
		}

        /// <summary>
        /// HUB映射配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHubMapping_Click(object sender, System.EventArgs e)
		{
			// Builds the default HUB list on demand when it is empty, using the drive type stored
			// in _moduleProperty, then overlays the module data groups.
			if (_cabinetHubInfos == null || _cabinetHubInfos.Count <= 0)
			{
				InitHUBPopButtonList(_moduleProperty.ScreenDriveType);
				UpdateCabinetHubInfos();
			}

			// The dialog receives the live list. On OK the list is cleared and refilled with new
			// CabinetHubInfo objects copied field by field from the dialog's result list.
			using (Frm_CabinetHub frmCabinetHub = new Frm_CabinetHub(_cabinetHubInfos))
			{
			frmCabinetHub.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			frmCabinetHub.UpdateLanguage(_lanFileName, _proxyLangName);
			frmCabinetHub.UpdateFont(CurrentFont);
			frmCabinetHub.SelectedPortName = _selectedPortName;
			frmCabinetHub.ServerProxy = _serverProxy;

            if (frmCabinetHub.ShowDialog() == DialogResult.OK)
			{
				_cabinetHubInfos.Clear();
				foreach(var v in frmCabinetHub.CabinetHubInfoList)
				{
					_cabinetHubInfos.Add(new CabinetHubInfo
					{
						HubIndex = v.HubIndex,
						OriginDataGroupIndex = v.OriginDataGroupIndex,
						DataGroupIndex = v.DataGroupIndex
					});
				}

				//获取配置
				Dictionary<int, List<int>> hubConfig = new Dictionary<int, List<int>>();
				// Groups the data-group indexes by HUB in list order. For example, entries (hub 0,
				// dg 3), (0, 2) and (1, 5) give {0: [3, 2], 1: [5]}.
				foreach (var v in _cabinetHubInfos)
				{
					if (hubConfig.ContainsKey(v.HubIndex))
					{
						hubConfig[v.HubIndex].Add(v.DataGroupIndex);
					}
					else
					{
						hubConfig.Add(v.HubIndex, new List<int> { v.DataGroupIndex });
					}
				}

                // With no modules placed, the new mapping lives only in _cabinetHubInfos.
                // Otherwise the control reassigns the module groups from hubConfig.
                if (irRegularCabinetConstruction_build.CurModuleCount <= 0) { return; }

                //配置重置
                irRegularCabinetConstruction_build.RestCabinetGruopInfo(hubConfig);
            }
			}
		}

        #endregion


        #region "小拼数据配置"
        /// <summary>
        /// 编辑选中灯板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// Only the first selected module's property seeds the edit-type dialog. The chosen
			// operation runs through the same helpers that Apply uses, such as
			// MirrorSelectedModule and RotateSelectedModule.
			List<SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleInfo;
			List<Rectangle> rectangles;
			irRegularCabinetConstruction_build.GetSelectedModuleInfoList(out moduleInfo, out rectangles);

			if (moduleInfo == null || moduleInfo.Count == 0)
			{
				return;
			}

			using (FrmSelectEditType frmSelectEditTypeType = new FrmSelectEditType(moduleInfo[0].ModuleProperty))
			{
				frmSelectEditTypeType.UpdateLanguage(_lanFileName);
				frmSelectEditTypeType.UpdateFont(CurrentFont);
                frmSelectEditTypeType.OnSelectedModuleEditChanged = 
					delegate(SelectEditType selectedEditType, double angle, ModuleAlignStyle alignStyle, ModuleStrentchInfo moduleStrentch)
				{
					// The angle parameter serves both Mirror and Rotate, while alignStyle and
					// moduleStrentch are read only by their own cases. Any other edit type does
					// nothing.
					switch (selectedEditType)
					{
						case SelectEditType.Cut:
							CutSelectedModule();
							break;
						case SelectEditType.Mirror:
							MirrorSelectedModule(angle);
							break;
						case SelectEditType.Rotate:
							RotateSelectedModule(angle);
							break;
						case SelectEditType.Align:
							ScatterSelectedModule(alignStyle);
							break;
						case SelectEditType.Strentch:
							StrentchSelectedModule(moduleStrentch);
                            break;
					}
				};
                

                frmSelectEditTypeType.ShowDialog();
			}
		}

        #endregion


        #region "小拼构建对齐"
        //小拼构建对齐方式改变
        private void btnDockLeft_Click(object sender, System.EventArgs e)
        {
            // The module list returned here is not used. It only gates the call, so alignment is
            // requested only when tryGetSelectedModule returns true.
            List<SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet> modules;
            if (tryGetSelectedModule(out modules))
            {
                irRegularCabinetConstruction_build.SetAlign(SyveTra.GigabitSystem.Control.IrRegularCabinet.AlignStyle.Left);
            }
        }

        /// <summary>
        /// Uses the same gate as the left-align handler. Here and in the handlers below, only the
        /// AlignStyle passed to SetAlign differs.
        /// </summary>
        private void btnDockCenterV_Click(object sender, System.EventArgs e)
        {
            List<SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet> modules;
            if (tryGetSelectedModule(out modules))
            {
                irRegularCabinetConstruction_build.SetAlign(SyveTra.GigabitSystem.Control.IrRegularCabinet.AlignStyle.CenterV);
            }
        }

        private void btnDockRight_Click(object sender, System.EventArgs e)
        {
            List<SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet> modules;
            if (tryGetSelectedModule(out modules))
            {
                irRegularCabinetConstruction_build.SetAlign(SyveTra.GigabitSystem.Control.IrRegularCabinet.AlignStyle.Right);
            }
        }

        private void btnDockTop_Click(object sender, System.EventArgs e)
        {
            List<SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet> modules;
            if (tryGetSelectedModule(out modules))
            {
                irRegularCabinetConstruction_build.SetAlign(SyveTra.GigabitSystem.Control.IrRegularCabinet.AlignStyle.Top);
            }
        }

        private void btnDockCenterH_Click(object sender, System.EventArgs e)
        {
            List<SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet> modules;
            if (tryGetSelectedModule(out modules))
            {
                irRegularCabinetConstruction_build.SetAlign(SyveTra.GigabitSystem.Control.IrRegularCabinet.AlignStyle.CenterH);
            }
        }

        private void btnDockBottom_Click(object sender, System.EventArgs e)
        {
            List<SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet> modules;
            if (tryGetSelectedModule(out modules))
            {
                irRegularCabinetConstruction_build.SetAlign(SyveTra.GigabitSystem.Control.IrRegularCabinet.AlignStyle.Bottom);
            }
        }
        #endregion

        /// <summary>
        /// 网格组号显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_GroupShow_Click(object sender, System.EventArgs e)
		{
			// This handler and the two below copy the checkbox state straight into a display flag
			// on the control. They run on Click, after the CheckBox has already toggled Checked,
			// so the new state is the one copied.
			irRegularCabinetConstruction_build.DataGroupMappingVisible = checkBox_GroupShow.Checked;
		}
        /// <summary>
        /// 网格连接线显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_ConnectLine_Click(object sender, System.EventArgs e)
		{
			irRegularCabinetConstruction_build.ConnectionLineVisible = checkBox_ConnectLine.Checked;
		}

		private void chkDrawRectange_Click(object sender, System.EventArgs e)
		{
			irRegularCabinetConstruction_build.EdgeLineVisible = chkDrawRectange.Checked;
		}

		/// <summary>
		/// 保存
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void crystalButton_Save_Click(object sender, System.EventArgs e)
		{
			// There is nothing to save without a current cabinet property.
			if (irRegularCabinetConstruction_build.CurCabinetProperty == null)
			{
				return;
			}

			string msg = "";
			bool saved = true;
			// Validation and renaming work on a clone. The live property only receives the new
			// name once the user confirms the dialog.
			IrRegularCabinetProperty irrCabinet = (IrRegularCabinetProperty)irRegularCabinetConstruction_build.CurCabinetProperty.Clone();
			if (DetectCabinetIsValidWhenSave(irrCabinet) == false)
			{
				return;
			}

			// The dialog is seeded with the last file path, the last database path and the last
			// path type. Its choice is written back to _lastOperateType for the next save or load.
			using (Frm_SelectCaninetOperate frmSelectCabinetOperate = new Frm_SelectCaninetOperate(OperateType.SaveCabinet, _cabinetFileName, _cabinetDataBasePath, _lastOperateType))
			{
				frmSelectCabinetOperate.CabinetName = irrCabinet.Name;
				frmSelectCabinetOperate.UpdateLanguage(_lanFileName);
				if (frmSelectCabinetOperate.ShowDialog(this) == DialogResult.OK)
				{
					irrCabinet.Name = frmSelectCabinetOperate.CabinetName;
					irRegularCabinetConstruction_build.CurCabinetProperty.Name = frmSelectCabinetOperate.CabinetName;
					_lastOperateType = frmSelectCabinetOperate.PathType;

					if (_lastOperateType == OperatePathType.File)
					{
                        _cabinetFileName = frmSelectCabinetOperate.Path;
						// A false return from SerialToXml marks the save as failed, shows an
						// error, and suppresses the success message.
						bool ret = Files.CabinetXml.SerialToXml(_cabinetFileName, irrCabinet);
						if (ret == false)
						{
							saved = false;
							msg = GetLangControlText("SaveFileFailed", "保存箱体到文件失败!");
                            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
						}
					}
					else if (_lastOperateType == OperatePathType.DataBase)
					{

						// Choosing a different database path closes the open database, so the
						// check below reopens it at the new path. Choosing the same path reuses
						// the open connection.
						if (frmSelectCabinetOperate.Path != _cabinetDataBasePath)
						{
                            
							if (_moduleCabinetDB != null && _moduleCabinetDB.IsOpenDataBase)
							{
								_moduleCabinetDB.Close();
							}
						}

						_cabinetDataBasePath = frmSelectCabinetOperate.Path;

						if ((_moduleCabinetDB == null) || (!_moduleCabinetDB.IsOpenDataBase))
						{
							// On save, a missing database file is created; the load handler below
							// always uses FileMode.Open instead.
							FileMode fileModeType = FileMode.Open;
							if (!File.Exists(_cabinetDataBasePath))
							{
								fileModeType = FileMode.Create;
							}

							// If the database cannot be opened or created, the method returns
							// without showing any success or failure message of its own.
							if (OpenOrCreateDataBase(_cabinetDataBasePath, fileModeType, false) == false)
							{
								return;
							}
						}

						// Each module's property is added to the database before the cabinet
						// itself. The loop continues past failures, and each failure shows its own
						// box, so several failing modules produce several error boxes.
						for (int index = 0; index < irrCabinet.ModuleListInCabinet.Count; index++)
						{
							if (_moduleCabinetDB.AddModule(irrCabinet.ModuleListInCabinet[index].ModuleProperty) == false)
							{
								saved = false;
								msg = GetLangControlText("SaveDataBaseFailed", "保存箱体到数据库失败!");
                                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
							}
						}

						if (_moduleCabinetDB.AddCabinet(irrCabinet) == false)
						{
							saved = false;
							msg = GetLangControlText("SaveDataBaseFailed", "保存箱体到数据库失败!");
                            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
						}
					}


                    // The success message appears only when no step set saved to false.
                    if (saved)
                    {
                    msg = GetLangControlText("SaveCabinetInfoSuccess", "保存箱体信息成功!");
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
                    }
                }
			}
		}
        
		/// <summary>
		/// 载入灯箱
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void crystalButton_Load_Click(object sender, System.EventArgs e)
		{
			string msg = "";
			ICabinetProperty cabinetInfo = null;
			using (Frm_SelectCaninetOperate frmSelCabinet = new Frm_SelectCaninetOperate(OperateType.LoadCabinet, _cabinetFileName, _cabinetDataBasePath, _lastOperateType))
			{
				frmSelCabinet.UpdateLanguage(_lanFileName);
				//选择载入箱体
				if (frmSelCabinet.ShowDialog(this) == DialogResult.OK)
				{
					// Stores the chosen path type, as the save handler does, so both dialogs open
					// on the same source next time.
					_lastOperateType = frmSelCabinet.PathType;

					//取出箱体配置信息
					if (_lastOperateType == OperatePathType.File)
					{
						_cabinetFileName = frmSelCabinet.Path;
						
						//从文件读取箱体
						bool ret = Files.CabinetXml.DeserializeXml(_cabinetFileName, out cabinetInfo);
						if (ret == false)
						{
							msg = GetLangControlText("ParseInfoFromFileFailed", "从文件中获取箱体信息失败!");
                            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
						}
					}
					else if (_lastOperateType == OperatePathType.DataBase)
					{
						if (frmSelCabinet.Path != _cabinetDataBasePath)
						{
							if (_moduleCabinetDB != null && _moduleCabinetDB.IsOpenDataBase)
							{
								_moduleCabinetDB.Close();
							}
						}

						// The same close-and-reopen rule as in save applies: only a changed path
						// closes the open database.
						_cabinetDataBasePath = frmSelCabinet.Path;

						if ((_moduleCabinetDB == null) || (!_moduleCabinetDB.IsOpenDataBase))
						{
							FileMode fileModeType = FileMode.Open;
							if (!File.Exists(_cabinetDataBasePath))
							{
								msg = GetLangControlText("DataLibIsNotExist", "当前选中的数据库不存在,请选择有效数据库,选中数据库路径为:" + _cabinetDataBasePath);
                                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
							}

							if (OpenOrCreateDataBase(_cabinetDataBasePath, fileModeType, false) == false)
							{
								return;
							}
						}

						// A database load needs a second dialog that lists the cabinets in the
						// open database. Its selection is cloned and cast to
						// IrRegularCabinetProperty.
						using (Frm_LoadCabinetFromDB frmSelectIrCabinetOp = new Frm_LoadCabinetFromDB(_moduleCabinetDB))
						{
                        frmSelectIrCabinetOp.StartPosition = FormStartPosition.CenterParent;

                        frmSelectIrCabinetOp.UpdateLanguage(_lanFileName);
						if (frmSelectIrCabinetOp.ShowDialog() != DialogResult.OK)
						{
							return;
						}

						cabinetInfo = (IrRegularCabinetProperty)frmSelectIrCabinetOp.CabinetInfo.Clone();
						}
					}
				}
				else
				{
					// Cancelling the first dialog ends the load with no further checks.
					return;
				}
			}

            // Validation runs for both sources before anything is replaced.
            if (DetectCabinetIsValidWhenLoad((IrRegularCabinetProperty)cabinetInfo) == false)
			{
                
				return;
			}

			// Confirmation is asked only when the current cabinet already holds modules, because
			// loading overwrites it. Any answer other than Yes aborts.
			IrRegularCabinetProperty currentCabinetInfo = irRegularCabinetConstruction_build.CurCabinetProperty;
			if (currentCabinetInfo != null && currentCabinetInfo.ModuleListInCabinet != null && currentCabinetInfo.ModuleListInCabinet.Count > 0)
			{
				msg = GetLangControlText("IsContinueToLoadCabinet", "载入后当前箱体信息将被覆盖,是否继续?");
                if (Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, msg, "", MessageBoxButtons.YesNo, Nova.Windows.Forms.MessageBoxIconType.Question) != DialogResult.Yes)
				{
					return;
				}
			}

            //执行载入箱体操作
            if (LoadCabinetInfo((IrRegularCabinetProperty)cabinetInfo) == false)
			{
				// A false return from LoadCabinetInfo shows one failure text, whichever source was
				// used.
				msg = GetLangControlText("LoadFromFileFailed", "从灯箱库中载入箱体信息失败!");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
            }
		}

		/* ----------确定取消------------ */
		/// <summary>
		/// 确定
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void crystalButton_OK_Click(object sender, System.EventArgs e)
		{
			//检测箱体的有效性
			IrRegularCabinetProperty irrCabinet = (IrRegularCabinetProperty)irRegularCabinetConstruction_build.CurCabinetProperty.Clone();
			// Validation runs on a clone. Only a valid cabinet is cloned again into _cabinetInfo
			// before the form closes with OK, and an invalid one keeps the form open.
			if (DetectCabinetIsValidWhenSave(irrCabinet) == false)
			{
				return;
			}

			_cabinetInfo = (IrRegularCabinetProperty)irrCabinet.Clone();
			this.Close();
			this.DialogResult = DialogResult.OK;
		}

		private void crystalButton_Cancel_Click(object sender, EventArgs e)
		{
			// Cancel leaves _cabinetInfo unchanged.
			this.Close();
			this.DialogResult = DialogResult.Cancel;
		}

        /// <summary>
        /// 查看说明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel_KeyTip_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			showTips();
		}

		/// <summary>
		/// Wheel up zooms in and wheel down zooms out by one step through the button handlers, so
		/// the 2 to 30 bounds and the button enabling still apply. Those handlers do not read the
		/// null sender and args passed here, and a delta of 0 does nothing.
		/// </summary>
		private void FrmIrregularCabinet_MouseWheel(object sender, MouseEventArgs e)
		{
			if (e.Delta > 0)
			{
				button_Add_Click(null, null);
			}
			else if (e.Delta < 0)
			{
				button_Sub_Click(null, null);
			}
		}

        private void FrmIrregularCabinet_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+Z undoes and Ctrl+Y redoes. Comparing Modifiers for equality with Keys.Control
			// means Control alone: Ctrl+Shift+Z does not match.
			if (e.Modifiers == Keys.Control)
			{
				if (e.KeyCode == Keys.Z)
				{
					irRegularCabinetConstruction_build.UndoLastOperation();
				}
				if (e.KeyCode == Keys.Y)
				{
					irRegularCabinetConstruction_build.RedoOperation();
				}
			}

            #region Cusor Changed
            // Plain A moves the HUB cursor to the next J button and plain S to the previous one,
            // and both stop at the ends. Requiring e.Control to be false keeps Ctrl+A and Ctrl+S
            // out.
            if (e.Control == false && e.KeyCode == Keys.A)
			{
				//Down
				if (_currentSelectedHUB + 1 < popButtonBoard_popButtonShow.PopButtonCount)
				{
					_currentSelectedHUB++;
					// _currentSelectedHUB is advanced before the focus call. The cursor image and
					// the control's current HUB are updated only when ShowButtonFocus returns
					// true.
					bool ret = popButtonBoard_popButtonShow.ShowButtonFocus(_currentSelectedHUB, SortOrder.Ascending);
					if (ret)
					{
						// The cursor image shows "J<hub>-<connect number>", both 1-based, plus an
						// Esc hint. For example, HUB index 2 with connect number 0 reads J3-1.
						Bitmap bmp = DrawHelper.Instance.CreateWordImage(DefaultCursorImageWidth, DefaultCursorImageHeight, 
							SpaceStr + string.Format("J{0}-{1}\r\nEsc", _currentSelectedHUB + 1, GetCurrentHuBConnectedIndex(_currentSelectedHUB) + 1) + GetLangControlText("Exit", "退出"),
							CursorBackgroundColor, CursorFontColor, CursorFontSize);
                        CursorHelper.Instance.SetCursor(this, bmp, new Point(0, 0));

						// Collects the data groups currently mapped to this HUB from
						// _cabinetHubInfos, in list order, and hands them to the control together
						// with the HUB index.
						List<int> curHubDataGroup = new List<int>();
						if (_cabinetHubInfos != null)
						{
							foreach (var v in _cabinetHubInfos)
							{
								if (v.HubIndex == _currentSelectedHUB)
								{
									curHubDataGroup.Add(v.DataGroupIndex);
								}
							}
						}
                        
                        
						irRegularCabinetConstruction_build.SetCabinetCurrentHUBIndex(_currentSelectedHUB, curHubDataGroup);

						UpdatePopButtonState();
					}
				}
			}

			if (e.Control == false && e.KeyCode == Keys.S)
			{
				//UP
				if (_currentSelectedHUB > 0)
				{
					_currentSelectedHUB--;
					// Mirrors the A-key branch above, with the focus search running in descending
					// order.
					bool ret = popButtonBoard_popButtonShow.ShowButtonFocus(_currentSelectedHUB, SortOrder.Descending);
					if (ret)
					{
						Bitmap bmp = DrawHelper.Instance.CreateWordImage(DefaultCursorImageWidth, DefaultCursorImageHeight,
							SpaceStr + string.Format("J{0}-{1}\r\nEsc", _currentSelectedHUB + 1, GetCurrentHuBConnectedIndex(_currentSelectedHUB) + 1) + GetLangControlText("Exit", "退出"),
							CursorBackgroundColor, CursorFontColor, CursorFontSize);
                        CursorHelper.Instance.SetCursor(this, bmp, new Point(0, 0));

						List<int> curHubDataGroup = new List<int>();
						if (_cabinetHubInfos != null)
						{
							foreach (var v in _cabinetHubInfos)
							{
								if (v.HubIndex == _currentSelectedHUB)
								{
									curHubDataGroup.Add(v.DataGroupIndex);
								}
							}
						}
						irRegularCabinetConstruction_build.SetCabinetCurrentHUBIndex(_currentSelectedHUB, curHubDataGroup);
						UpdatePopButtonState();
					}
				}
			}

			// Esc restores the default cursor, sets a thin border on the button at
			// _currentSelectedDG - 1 if one is found, leaves manual HUB mapping mode, clears
			// _currentSelectedDG and unchecks all buttons. _currentSelectedHUB is left as it is.
			if (e.Control == false && e.KeyCode == Keys.Escape)
			{
				//清空
				this.Cursor = Cursors.Default;
				Nova.Control.Button.PopButton currentButton = popButtonBoard_popButtonShow.GetPopButton(_currentSelectedDG - 1);
				if (currentButton != null)
				{
					currentButton.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Thin;
				}
				irRegularCabinetConstruction_build.IsMannulHubMappingMode = false;
				_currentSelectedDG = -1;
				UpdateAllPopButtonUnChecked();
            }
            #endregion
        }

        #region "建构模块初始化"
        /// <summary>
        /// 初始化镜像模式
        /// </summary>
        private void InitComboBox_MorrorModeList()
		{
			// Item order matters: index 0 (up-down) maps to a mirror angle of 0 in Apply, and
			// index 1 (left-right) maps to 90.
			this.comboBox_MorrorMode.Items.Clear();
			this.comboBox_MorrorMode.Items.Add(GetLangControlText("UpToDown", "上下"));
			this.comboBox_MorrorMode.Items.Add(GetLangControlText("LeftToRight", "左右"));
			this.comboBox_MorrorMode.SelectedIndex = 0;
		}

        /// <summary>
        /// 初始化Hub
        /// </summary>
        /// <param name="screenDriveType"></param>
        private void InitHUBPopButtonList(SyveTra.GigabitSystem.Common.ScreenDriveType screenDriveType)
		{
			int num = 16;

			// ScannerB splits 64 or 128 data groups per HUB, as chkModuleExtend_Click does; any
			// other drive type uses 32. This is integer division, so 8 groups per HUB on a
			// non-ScannerB type gives 4 HUBs, and 5 per HUB gives 6 HUBs covering 30 groups.
			if (screenDriveType == ScreenDriveType.ScannerB)
			{
				num = 64 / OneHubDataGruop;
                
				if (chkModuleExtend.Checked)
				{
					num = 128 / OneHubDataGruop;
				}
            }
            else
			{
				num = 32 / OneHubDataGruop;
			}

			_cabinetHubInfos.Clear();
			for (int i = 0; i < num; i++)
			{
				for (int j = 0; j < OneHubDataGruop; j++)
				{
					_cabinetHubInfos.Add(new CabinetHubInfo { 
						HubIndex = i, 
						OriginDataGroupIndex = i * OneHubDataGruop + j,
						DataGroupIndex = i * OneHubDataGruop + j
					});
				}
			}

			// Unlike the extend handler, every button is cleared and recreated, one per HUB, and
			// the HUB cursor is reset.
			popButtonBoard_popButtonShow.Clear();
			for (int i = 0; i < num; i++)
			{
				popButtonBoard_popButtonShow.AddButton("J" + (i + 1).ToString(), "");

                popButtonBoard_popButtonShow.PopButtonSize = new System.Drawing.Size(38, 38);
            }

			_currentSelectedHUB = -1;

		}

		/// <summary>
		/// 更新Hub结构信息
		/// </summary>
		private void UpdateCabinetHubInfos()
		{
			// Reads the data groups from a clone of the current cabinet and returns early when
			// there is no cabinet or it has no modules.
			if (irRegularCabinetConstruction_build.CurCabinetProperty == null)
			{
				return;
			}

			IrRegularCabinetProperty irrCabinet = (IrRegularCabinetProperty)irRegularCabinetConstruction_build.CurCabinetProperty.Clone();
			if (irrCabinet == null || irrCabinet.ModuleListInCabinet == null || irrCabinet.ModuleListInCabinet.Count == 0)
			{
				return;
			}

			Dictionary<int, List<int>> hubIndexazn_dzIndex = new Dictionary<int, List<int>>();

			foreach (var m in irrCabinet.ModuleListInCabinet)
			{
				// For each HUB, only the first module with that HUB index and non-empty group info
				// is counted; later modules on the same HUB are skipped, and modules with HUB -1
				// are ignored.
				if (m.HubIndex != -1 && m.GroupInfoInCabinet != null && m.GroupInfoInCabinet.Count > 0)
				{
					if (hubIndexazn_dzIndex.ContainsKey(m.HubIndex))
					{
						continue;
					}
					else
					{
						List<int> dgList = new List<int>();
						for (int i = 0; i < m.GroupInfoInCabinet.Count; i++)
						{
							dgList.Add(m.GroupInfoInCabinet[i].groupIndex);
						}
						hubIndexazn_dzIndex.Add(m.HubIndex, dgList);
					}
				}
			}

			// Each HUB's entries in _cabinetHubInfos have DataGroupIndex replaced position by
			// position, while OriginDataGroupIndex never changes. If the module lists fewer groups
			// than the HUB has entries, the rest keep their values. For example, entries for
			// groups 4, 5, 6 and 7 with module groups [9, 8] become 9, 8, 6 and 7.
			if (hubIndexazn_dzIndex != null && hubIndexazn_dzIndex.Count > 0)
			{
				foreach (int hubIndex in hubIndexazn_dzIndex.Keys)
				{
					var temp = _cabinetHubInfos.FindAll(s => s.HubIndex == hubIndex);
					if (temp == null || temp.Count == 0)
					{
						// A HUB found on modules but absent from the list, for example after the
						// HUB count shrank, is skipped.
						continue;   
					}
					else
					{
						for (int i = 0; i < temp.Count; i++)
						{
							if (hubIndexazn_dzIndex[hubIndex].Count > i)
							{
								temp[i].DataGroupIndex = hubIndexazn_dzIndex[hubIndex][i];
							}
						}
					}
				}
			}
		}

		private int GetCurrentHuBConnectedIndex(int hubIndex)
		{
			// The connect number shown in the cursor label comes straight from the control for the
			// given HUB.
			return irRegularCabinetConstruction_build.GetConnectNumInCurrentHub(hubIndex);
        }
        #endregion

        #region "Abstract"

        /// <summary>
        /// 添加模块信息（添加灯板）
        /// </summary>
        /// <param name="moduleProperty"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="canSelectColRow"></param>
        /// <returns></returns>
        private bool AddModuleInfo(SyveTra.GigabitSystem.Common.LEDModuleProperty moduleProperty, int startX, int startY, bool canSelectColRow = false)
		{
			// Returns false on a null module, on any rejected check, when the row and column
			// dialog is cancelled, or when addModule fails. Only a fully placed module updates the
			// shared settings and the labels.
			if (moduleProperty == null)
			{
				return false;
			}

			string msg = "";

			//检测灯板数据组数
			if (moduleProperty.DataGroup > irRegularCabinetConstruction_build.CabinetGroupCount)
			{
				// A module may not carry more data groups than the cabinet. For example, a module
				// with 16 groups is rejected for a cabinet count of 8.
				msg = GetLangControlText("ModulDataGroupeSmaller", "灯板数据组数不能大于箱体的数据组数,无法添加该灯板!");
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);

                return false;
			}

			if(moduleProperty.ScreenDriveType == SyveTra.GigabitSystem.Common.ScreenDriveType.Common)
			{
				int eyOneHubGroup = 32;
				if (eyOneHubGroup  > SyveTra.GigabitSystem.Common.MaxValue.MAX_SCANNER_DATAGROUP)
				{
					msg = GetLangControlText("ConcurrentMustLessThan64", "并行灯板不能用来构造大于64组数据的箱体!");
					Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);

					return false;
				}
			}

			// Once common settings are recorded, every new module must match their data direction,
			// decode type, driver chip and scan type. The names of all mismatching fields are
			// joined with commas into a single message.
			if (_moduleCommInfo.IsHasCommInfo)
			{
				//有数据
				string diffInfo = "";
				bool isInfoDiff = false;
				#region 比较数据
				if (moduleProperty.DataDirectType != _moduleCommInfo.DataDirect)
				{
					isInfoDiff = true;
					diffInfo += GetLangControlText("DataDirectTypeDifferent", "灯板数据传输方向");
				}
				if (moduleProperty.DecType != _moduleCommInfo.DecodeMode)
				{
					if (isInfoDiff)
					{
						diffInfo += ",";
					}
					isInfoDiff = true;
					diffInfo += GetLangControlText("DecTypeDifferent", "编码方式");
				}


				if (moduleProperty.DriverChipType != _moduleCommInfo.DriverChip)
				{
					if (isInfoDiff)
					{
						diffInfo += ",";
					}
					isInfoDiff = true;
					diffInfo += GetLangControlText("DriverChipTypeDifferent", "驱动芯片");

				}

				if (moduleProperty.ScanType != _moduleCommInfo.ScanMode)
				{
					if (isInfoDiff)
					{
						diffInfo += ",";
					}
					isInfoDiff = true;
					diffInfo += GetLangControlText("ScanTypeDifferent", "扫描方式");
				}
				#endregion
				if (isInfoDiff)
				{
					//is diff
					msg = GetLangControlText("SomeInfoDifferentAndCantAdd", "添加的灯板与现有灯板的信息不同，无法添加(不同的信息为:") +
						diffInfo + GetLangControlText("IsViewAllInfo", "),是否需要查看详细信息?");

					using (Frm_NoticeDifferentInfo noticeFrm = new Frm_NoticeDifferentInfo(msg))
					{
						noticeFrm.StartPosition = FormStartPosition.CenterParent;
						noticeFrm.UpdateLanguage(_lanFileName);
						// Yes opens the detail view of the rejected module; in either case the
						// module is not added.
						if (noticeFrm.ShowDialog() == DialogResult.Yes)
						{
							ShowModuleInfoFrm(moduleProperty);
						}
					}

					return false;
				}
			}

			// The module grid defaults to one row by one column. Only when canSelectColRow is true
			// does the user choose the grid, and cancelling that dialog aborts the addition.
			int rowNum = 1;
			int colNum = 1;

			if (canSelectColRow)
			{
				//选择行列
				using (Frm_SelectModuleNum frmSelectModuleNum = new Frm_SelectModuleNum())
				{
					frmSelectModuleNum.UpdateLanguage(_lanFileName, _proxyLangName);
					if (frmSelectModuleNum.ShowDialog() != DialogResult.OK)
					{
						return false;
					}

					rowNum = frmSelectModuleNum.RowNum;
					colNum = frmSelectModuleNum.ColNum;
				}
			}

			// When no modules exist yet, the new module becomes the reference. Its DataGroup sets
			// OneHubDataGruop, the HUB list and buttons are rebuilt for its drive type, and the
			// control receives the same per-HUB count, all before addModule runs.
			int mouldCnt = GetCurModuleCnt();
			if (mouldCnt <= 0)
			{
				_moduleProperty = moduleProperty;
				OneHubDataGruop = _moduleProperty.DataGroup;
				InitHUBPopButtonList(_moduleProperty.ScreenDriveType);
				irRegularCabinetConstruction_build.OneHubGroupCunt = OneHubDataGruop;
			}

			//添加灯板
			if (addModule(moduleProperty, startX, startY, rowNum, colNum) == false)
			{
				return false;
			}

			// The common info is recorded only after the module has been placed, so later
			// additions are compared against it.
			SetModuleCommInfo(moduleProperty);

			//更新
			UpdateDataGroupMode(moduleProperty);
			// The module count label is refreshed from the control after the data-group mode
			// update, followed by the cabinet info display.
			label_ModuleCntValue.Text = GetCurModuleCnt().ToString();
			ShowCabinetInfo();

			return true;
        }


        #endregion
    }
}

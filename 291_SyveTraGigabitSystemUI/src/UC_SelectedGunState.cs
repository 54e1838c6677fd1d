/*
 * Drives one wizard step in which the user either picks a colorimeter and its precision or loads a
 * saved adjustment file, then moves on. The two check boxes are kept mutually exclusive, and the
 * checked one decides which group of controls is shown and which branch NextStep takes. NextStep
 * first broadcasts a coefficient reload to every port, then waits on _waitDBCompleteMetux, which
 * ReloadCoefs or RequestComplete sets. It then reads the _isSaveDataSuccess flag they leave
 * behind. On success, results are written into the shared BoxData and the next state control is
 * created.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.IO.Port;
using Equipment = Nova.Equipment;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using Nova.Correct.ColorGamutInfo;
using System.Collections.Generic;
using Nova.Xml.Serialization;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_SelectedGunState : UC_BoxState
    {
        /// <summary>
        /// 载入系数并更新数据库是否成功
        /// </summary>
        private bool _isSaveDataSuccess = true;

        /// <summary>
        /// 上次选择的色度计的Index
        /// </summary>
        private int _selectGunIndex = -1;

        /// <summary>
        /// Coefficients keyed by int, copied entry by entry from the loaded file and handed to
        /// BoxData.ExtendCoefResult when importing.
        /// </summary>
        private Dictionary<int, CoefficientAdjustment.CommonData.Coefficient> _extendCoefResult;

        /// <summary>
        /// Batch names keyed by int; NextStep walks these and looks up each name in
        /// _batchColorGamut.
        /// </summary>
        private SerializableDictionary<int, string> _dicBatchName;

        /// <summary>
        /// Target gamut read from the file; NextStep copies its nine luminance and chromaticity
        /// values into BoxData.ExtendCG.
        /// </summary>
        private ColorGamut _targetColorGamut = null;

        /// <summary>
        /// Per-batch gamuts keyed by batch name, filled with clones of the file's entries.
        /// </summary>
        private Dictionary<string, ColorGamut> _batchColorGamut = null;

        /// <summary>
        /// Passed by ref to GetExtendCoefResult, which fills it; its BatchSData goes to BoxData on
        /// import.
        /// </summary>
        private ColorGamutInfo _colorGamutInfo = new ColorGamutInfo();

        /// <summary>
        /// Cleared while comboBox_Gun is rebound, so SelectedIndexChanged events raised by the
        /// rebinding do not overwrite _selectGunIndex.
        /// </summary>
        private bool _isChangeGun = true;

        private string _tempTitleText = "";

        /// <summary>
        /// Localized remark shown whenever the colorimeter check box is checked; refreshed on
        /// language change.
        /// </summary>
        private string _tempRemark = "";

        public UC_SelectedGunState()
        {
            this.InitializeComponent();
            // Setting Checked raises radioButton_Gun_CheckedChanged, which fills comboBox_Gun with
            // the common list and selects its first row.
            radioButton_CommonGun.Checked = true; 
            Label_TitleText = GetCustomMessage("SelectedGunStateTitle", "选择色度计信息");
            _tempRemark =GetCustomMessage("SelectedGunStateRemark", "根据选择色度计信息，来确定精度。");
        }

        /// <summary>
        /// 某个控件设置状态
        /// </summary>
        public override void InitializeVisible()
        {
            this.Name = "uc_SelectedGunState";
            this.Dock = DockStyle.Fill;
     
            // Only created when absent, so the type and precision from an earlier pass survive and
            // NextStep can compare against them.
            if (BoxData.GunData == null)
            {
                BoxData.GunData = new SelectedGunData();//每次点击更改按键都初始化
            }

            foreach (var item in BoxData.ListControls)
            {
                // Later wizard steps and the navigation buttons named here are hidden; every other
                // registered control is shown and re-enabled, including ones an earlier step
                // disabled.
                if (item.Key == "uc_BatchState"
                    || item.Key == "crystalButton_Back"
                    || item.Key == "crystalButton_AllBatchComplete"
                    || item.Key == "uc_UpdateScreenEffectState"
                    || item.Key == "uc_SelectTargetBatchState"
                    || item.Key == "uc_ColorFinetuningState"
                    || item.Key == "UC_ColorDeviationDisplayState"
                    || item.Key == "UC_ColorFinetuningWhiteState"
                    || item.Key == "UC_BatchFineTuningCompleteState")
                {
                    item.Value.Visible = false;
                }
                else
                {
                    item.Value.Visible = true;
                    item.Value.Enabled = true;
                }
            }

            StateControlAdd("uc_SelectedGunState"); //将当前界面添加到传递队列，除返回外每一步都要添加。
        }

        /// <summary>
        /// 点击下一步
        /// </summary>
        public override void NextStep()
        {
            // 判断用户是否选择操作
            if (!checkBox_ImpoutForFile.Checked && !checkBox_Mul.Checked)
            {
                // Nothing happens while neither mode is checked, which is the case until the user
                // first ticks one, since neither box starts checked.
                return;
            }
            if (checkBox_ImpoutForFile.Checked
                && (string.IsNullOrEmpty(textBox_Path.Text)))
            {
                // On a failed read the path box is reset to its prior text, so a non-empty box
                // means some file was loaded successfully.
                return;
            }

            // Sets the hardware correction switch state with (true, CorrectType.None) before the
            // reload broadcast.
            SetHWCorrectionSwitchState();
            ReloadCoefs();
            // Waits in 200 ms slices and pumps window messages between them, so the form keeps
            // handling events until the last reload reply, or the no-hardware path, sets the
            // handle.
            while (!_waitDBCompleteMetux.WaitOne(200, false))
            {
                Application.DoEvents();
            }
            // False when no hardware was found or a reload reply reported failure; the wizard
            // stays on this step.
            if (!_isSaveDataSuccess)
            {
                return;
            }

            if (checkBox_ImpoutForFile.Checked)
            {//从文件导入时
                // Import branch: the file's contents become the shared data for the finishing
                // step.
                BoxData.ExtendCoefResult = _extendCoefResult;
                BoxData.DicBatchName = _dicBatchName;
                // A fresh dictionary on each pass; a batch whose name has no gamut in the file is
                // skipped, so CorrectCG can hold fewer entries than DicBatchName.
                BoxData.CorrectCG = new Dictionary<int, CoefficientAdjustment.CommonData.ColorGamut>();
                foreach (KeyValuePair<int, string> p in BoxData.DicBatchName)
                {
                    CoefficientAdjustment.CommonData.ColorGamut cg = new CoefficientAdjustment.CommonData.ColorGamut();
                    if (_batchColorGamut.ContainsKey(p.Value))
                    {
                        cg.redLum = _batchColorGamut[p.Value].RedLum;
                        cg.redCx = _batchColorGamut[p.Value].RedCx;
                        cg.redCy = _batchColorGamut[p.Value].RedCy;
                        cg.greenLum = _batchColorGamut[p.Value].GreenLum;
                        cg.greenCx = _batchColorGamut[p.Value].GreenCx;
                        cg.greenCy = _batchColorGamut[p.Value].GreenCy;
                        cg.blueLum = _batchColorGamut[p.Value].BlueLum;
                        cg.blueCx = _batchColorGamut[p.Value].BlueCx;
                        cg.blueCy = _batchColorGamut[p.Value].BlueCy;
                        BoxData.CorrectCG.Add(p.Key, cg);
                    }
                }

                {
                    // The target gamut is converted field by field in the same way as each batch
                    // gamut.
                    CoefficientAdjustment.CommonData.ColorGamut cg = new CoefficientAdjustment.CommonData.ColorGamut();
                    cg.redLum = _targetColorGamut.RedLum;
                    cg.redCx = _targetColorGamut.RedCx;
                    cg.redCy = _targetColorGamut.RedCy;
                    cg.greenLum = _targetColorGamut.GreenLum;
                    cg.greenCx = _targetColorGamut.GreenCx;
                    cg.greenCy = _targetColorGamut.GreenCy;
                    cg.blueLum = _targetColorGamut.BlueLum;
                    cg.blueCx = _targetColorGamut.BlueCx;
                    cg.blueCy = _targetColorGamut.BlueCy;
                    BoxData.ExtendCG = cg;
                    BoxData.BatchSData = _colorGamutInfo.BatchSData;
                    // Import skips batch selection and goes straight to the finish state.
                    UC_FinashState ucFinashState = new UC_FinashState();
                    this.InitializeVisibleProcess(ucFinashState);
                }
            }
            else
            {
                // Colorimeter branch: builds a type and precision pair from the radio selection.
                string tempGun = string.Empty;
                double tempValue = 0;
                if (radioButton_CommonGun.Checked)
                {
                    tempGun = comboBox_Gun.Text;
                    // SelectedValue is the double "key" column of the bound DataTable, e.g. 0.004
                    // when the second common row is selected.
                    tempValue = (double)comboBox_Gun.SelectedValue;
                }
                else if (radioButton_OtherGun.Checked)
                {
                    tempGun = "OtherGun";
                    // The designer limits this input to at most 1 with four decimal places.
                    tempValue = (double)numericUpDown_ChromaAccuracy.Value;
                }
                else
                {
                    // tempValue stays 0, matching the 0d row bound for the no-colorimeter case.
                    tempGun = "NoGun";
                }
                // 判断是否重新选择了色度计信息
                if (tempGun == BoxData.GunData.GunType && BoxData.GunData.Cprecision == tempValue)
                {
                    // Common types compare by displayed combo text, so the same device shown in
                    // another language counts as a change.
                    BoxData.GunData.IsChange = false;
                }
                else
                {
                    BoxData.GunData.IsChange = true;
                }

                // When the choice is unchanged and a batch step already exists, return to it and
                // keep its data.
                if (BoxData.ListControls.ContainsKey("uc_BatchState")
                    && !BoxData.GunData.IsChange)
                {
                    StateManager.SetState(BoxData.ListControls["uc_BatchState"] as UC_BatchState);
                    (BoxData.ListControls["uc_BatchState"] as UC_BatchState).InitializeVisibleFinish();
                    return;//没有变化不需要清除后续数据
                }
                else if (BoxData.ListControls.ContainsKey("uc_BatchState"))
                {
                    //清除后续控件
                    ClearNoUserControl("uc_BatchState,uc_UpdateScreenEffectState"); 
                }
                BoxData.BatchSData = null;//重置为空,根据下一步选择批次来确定
                // Stored only after the comparison above, so the next pass compares against this
                // choice.
                BoxData.GunData.GunType = tempGun;
                BoxData.GunData.Cprecision = tempValue;//修改色度计

                // A new batch step is built whenever the choice changed or no batch step existed
                // yet.
                UC_BatchState ucBatchState = new UC_BatchState();
                this.InitializeVisibleProcess(ucBatchState);
            }
        }

        /// <summary>
        /// 上一步
        /// </summary>
        public override void PreviousStep()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 根据用户状态对当前界面，及相应控件状态进行设置
        /// </summary>
        public override void ControlState()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 更新多语言
        /// </summary>
        protected override void UpdateLanguageOverride()
        {
            // Re-reads the localized title and remark after a language switch.
            Label_TitleText = GetCustomMessage("SelectedGunStateTitle", "选择色度计信息");
            _tempRemark = GetCustomMessage("SelectedGunStateRemark", "根据选择色度计信息，来确定精度。");
            // The remark follows whichever mode box is checked; with neither checked it is left
            // unchanged.
            if (checkBox_Mul.Checked)
            {
                Label_Remark = _tempRemark;
            }
            else if (checkBox_ImpoutForFile.Checked)
            {
                Label_Remark = GetCustomMessage("InportConfigFileMsg", "请载入多批次调节完成时保存的调节文件，用来将调节效果快速应用到其他箱体。");
            }

            // Same rows that radioButton_Gun_CheckedChanged builds, rebuilt so the names appear in
            // the new language.
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("value", typeof(string));
            dt.Columns.Add("key", typeof(double));
            if (radioButton_CommonGun.Checked)
            {
                dt.Rows.Add(new object[] { GetCustomMessage("GunTypeMND2000", "美能达CS2000"), 0.0015 });
                dt.Rows.Add(new object[] { GetCustomMessage("GunTypeMND100A", "美能达CS100A"), 0.004 });
                dt.Rows.Add(new object[] { GetCustomMessage("GunTypeJapanTPKBM", "日本拓扑康BM-7"), 0.005 });
                dt.Rows.Add(new object[] { GetCustomMessage("GunTypeHZYFBM", "杭州远方BM-7"), 0.005 });
                dt.Rows.Add(new object[] { GetCustomMessage("GunTYpeHZYFCBM", "杭州远方CBM-7"), 0.005 });
            }
            else if (radioButton_OtherGun.Checked)
            {
                dt.Rows.Add(new object[] { GetCustomMessage("GunTypeOther", "其他"), 0.0001 });
            }
            else//无色度计
            {
                dt.Rows.Add(new object[] { GetCustomMessage("GunTypeNo", "无"), 0d });
            }
            // Guard off during rebinding, so the binding's index changes are not recorded as a
            // user pick.
            _isChangeGun = false;
            comboBox_Gun.DataSource = dt;
            comboBox_Gun.DisplayMember = "value";
            comboBox_Gun.ValueMember = "key";
            _isChangeGun = true;
            // Index 0 is what the rebound list shows anyway, so only a saved pick above 0 needs
            // restoring.
            if (radioButton_CommonGun.Checked && _selectGunIndex > 0)
            {
                comboBox_Gun.SelectedIndex = _selectGunIndex;
            }
        }

        /// <summary>
        /// Records the pick only for the common list and only outside rebinding, keeping the user's
        /// last common choice.
        /// </summary>
        private void comboBox_Gun_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioButton_CommonGun.Checked && _isChangeGun)
            {
                _selectGunIndex = comboBox_Gun.SelectedIndex;
            }
        }

        private void radioButton_Gun_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender as RadioButton).Checked)//响应每次点击，选中用户还是响应，不选中用户没有点选时不响应
            {
                return;
            }
            // Guard off until the list is rebound and the index set below.
            _isChangeGun = false;
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("value", typeof(string));
            dt.Columns.Add("key", typeof(double));

            // Each radio fills the list and sets the combo and precision input; only the
            // other-colorimeter case shows the numeric precision input and label.
            switch ((sender as RadioButton).Name)
            {
                case "radioButton_CommonGun":
                    dt.Rows.Add(new object[] { GetCustomMessage("GunTypeMND2000", "美能达CS2000"), 0.0015 });
                    dt.Rows.Add(new object[] { GetCustomMessage("GunTypeMND100A", "美能达CS100A"), 0.004 });
                    dt.Rows.Add(new object[] { GetCustomMessage("GunTypeJapanTPKBM", "日本拓扑康BM-7"), 0.005 });
                    dt.Rows.Add(new object[] { GetCustomMessage("GunTypeHZYFBM", "杭州远方BM-7"), 0.005 });
                    dt.Rows.Add(new object[] { GetCustomMessage("GunTYpeHZYFCBM", "杭州远方CBM-7"), 0.005 });
                    comboBox_Gun.Enabled = true;
                    numericUpDown_ChromaAccuracy.Visible = false;
                    label_ChromaAccuracy.Visible = false;
                    break;
                case "radioButton_OtherGun":
                    dt.Rows.Add(new object[] { GetCustomMessage("GunTypeOther", "其他"), 0.0001 });
                    comboBox_Gun.Enabled = false;
                    numericUpDown_ChromaAccuracy.Visible = true;
                    label_ChromaAccuracy.Visible = true;
                    break;
                case "radioButton_NoGun":
                    dt.Rows.Add(new object[] { GetCustomMessage("GunTypeNo", "无"), 0d });
                    comboBox_Gun.Enabled = false;
                    numericUpDown_ChromaAccuracy.Visible = false;
                    label_ChromaAccuracy.Visible = false;
                    break;
                default:
                    break;
            }

            comboBox_Gun.DataSource = dt;
            comboBox_Gun.DisplayMember = "value";
            comboBox_Gun.ValueMember = "key";
            _isChangeGun = true;
            // Returning to the common list restores the last pick above index 0; every other case
            // selects the first row.
            if ((sender as RadioButton).Name == "radioButton_CommonGun"
                && _selectGunIndex > 0)
            {
                comboBox_Gun.SelectedIndex = _selectGunIndex;
            }
            else
            {
                comboBox_Gun.SelectedIndex = 0;
            }
        }

        #region 更改校正DB开关

        private void SetHWCorrectionSwitchState()
        {
            // Shortcut for the base overload with the fixed arguments NextStep uses.
            SetHWCorrectionSwitchState(true, CorrectType.None);
        }

        #endregion

        #region 重新加载校正系数

        /// <summary>
        /// 重新加载系数
        /// </summary>
        private void ReloadCoefs()
        {
            // Without ports, warn, set the handle so NextStep's wait ends at once, and mark
            // failure.
            if (AllCommPortLedDisplayDic == null || AllCommPortLedDisplayDic.Count == 0)
            {
                ShowCustomMessageBox(this.Parent.Parent as Form, GetCustomMessage("SelectedGunNoHW", "无硬件信息,请重试!"), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                _waitDBCompleteMetux.Set();
                _isSaveDataSuccess = false;
                return;
            }
            // Reset before a new broadcast, so a failure from an earlier attempt does not carry
            // over.
            _isSaveDataSuccess = true; //重置状态
            string tag = "SetCoefficientReloadFromSpiFlash";
            // Counts down so only the last port's request carries the Complete tag; with three
            // ports nNum becomes 2, 1, then 0, and the third request is tagged complete.
            int nNum = AllCommPortLedDisplayDic.Count;
            foreach (string commName in AllCommPortLedDisplayDic.Keys)
            {
                nNum--;
                if (0 == nNum)
                {
                    tag = "SetCoefficientReloadFromSpiFlash_Complete";
                }
                // Broadcast to all senders, ports and scan boards on this port; the reply is
                // routed to CompleteRequestDealing.
                PackageRequestWriteData packetData = Equipment.Protocol.TGProtocol.TGProtocolParser.SetCoefficientReloadFromSpiFlash(
                commName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                tag,
                false,
                0,
                null,
                CompleteRequestDealing
                );
                _serverProxy.SendRequestWriteData(packetData);
            }
        }


        /// <summary>
        /// 重新载入系数并更新数据库命令完成处理程序
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件数据</param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Unpacks the request's results and tag for RequestComplete; a null request is
            // ignored.
            PackageBase request = e.Request;
            if (request != null)
            {
                string tag = request.Tag;
                RequestComplete(request.PackResult, request.CommResult, (AckResults)request.AckCode, tag, request);
            }
        }

        /// <summary>
        /// 请求完成处理函数
        /// </summary>
        /// <param name="strTag">发送请求时携带的标记</param>
        /// <param name="packageRes"></param>
        /// <param name="ackType"></param>
        /// <param name="comRes"></param>
        /// <param name="request"></param>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            // A failed non-final reply only records failure and leaves the wait running; only the
            // reply tagged complete sets the handle, whether it failed or succeeded.
            if (comRes != CommResults.OK || packageRes != PackageResults.ok || ackType != AckResults.OK)
            {
                if (strTag == "SetCoefficientReloadFromSpiFlash")
                {
                    _isSaveDataSuccess = false;
                    return;
                }
                else if (strTag == "SetCoefficientReloadFromSpiFlash_Complete")
                {
                    ShowCustomMessageBox(this.Parent.Parent as Form, "重新载入校正系数失败!", "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    _isSaveDataSuccess = false;
                    _waitDBCompleteMetux.Set();// 没读到数据库
                }
            }
            else if (strTag == "SetCoefficientReloadFromSpiFlash_Complete")
            {
                // Success on the final reply does not reset the flag, so a failure recorded by an
                // earlier port still makes NextStep stop.
                _waitDBCompleteMetux.Set();// 已经读出数据库
            }
        }

        #endregion

        private void crystalButton_ImputToFile_Click(object sender, EventArgs e)
        {
            // Kept so the box can be restored if the chosen file cannot be read.
            string previousPath = this.textBox_Path.Text;
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                // The dialog offers only .lxy files.
                openFileDialog.Filter = "File Type|*.lxy";
                openFileDialog.DefaultExt = "lxy";
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                this.textBox_Path.Text = openFileDialog.FileName;
            }

            ColorGamutInfoOpertion s = new ColorGamutInfoOpertion();
            // A failed read returns before the cached fields are replaced, so data from an earlier
            // good load stays. The path box is set back to the previous path.
            if (!s.GetExtendCoefResult(textBox_Path.Text, false, ref _colorGamutInfo))
            {
                this.textBox_Path.Text = previousPath;
                string messageInfo = GetCustomMessage("FileReadFault", "文件载入失败！");
                ShowCustomMessageBox(this.Parent.Parent as Form, messageInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Hand);
                return;
            }

            // New containers on each good load, so entries from an earlier file do not mix in.
            _extendCoefResult = new Dictionary<int, CoefficientAdjustment.CommonData.Coefficient>();
            _dicBatchName = new SerializableDictionary<int, string>();
            _batchColorGamut = new Dictionary<string, ColorGamut>();
            foreach (int key in _colorGamutInfo.ExtendCoefResult.Keys)
            {
                _extendCoefResult.Add(key, _colorGamutInfo.ExtendCoefResult[key]);
            }
            _dicBatchName = _colorGamutInfo.DicBatchName;
            _targetColorGamut = _colorGamutInfo.ExtendCG;
            foreach (string key in _colorGamutInfo.BatchColorGamut.Keys)
            {
                // Cloned so later changes to _colorGamutInfo do not alter the stored gamuts.
                _batchColorGamut.Add(key, (ColorGamut)_colorGamutInfo.BatchColorGamut[key].Clone());
            }
        }

        private void checkBox_ImpoutForFile_CheckedChanged(object sender, EventArgs e)
        {
            // Checking import unchecks the colorimeter box, hides its groups and shows the file
            // path group.
            if (checkBox_ImpoutForFile.Checked)
            {
                checkBox_Mul.Checked = false;
                groupBox_SelectColorTemp.Visible = false;
                groupBox_Operation.Visible = false;
                groupBox1.Visible = true;
                StateManager.Current.Label_Remark = GetCustomMessage("InportConfigFileMsg","请载入多批次调节完成时保存的调节文件，用来将调节效果快速应用到其他箱体。");
            }
            else
            {
                // Unchecking while the other box is also unchecked re-checks this one. Switching
                // modes is safe: checking Mul first unchecks import, and by then Mul is already
                // checked, so no re-check occurs.
                if (!checkBox_Mul.Checked)
                {
                    checkBox_ImpoutForFile.Checked = true;
                }
            }
        }

        private void checkBox_Mul_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the import handler: shows the colorimeter groups and hides the file path
            // group.
            if (checkBox_Mul.Checked)
            {
                checkBox_ImpoutForFile.Checked = false;
                groupBox_SelectColorTemp.Visible = true;
                groupBox_Operation.Visible = true;
                groupBox1.Visible = false;
                StateManager.Current.Label_Remark = _tempRemark;
            }
            else
            {
                if (!checkBox_ImpoutForFile.Checked)
                {
                    checkBox_Mul.Checked = true;
                }
            }
        }
    }
}

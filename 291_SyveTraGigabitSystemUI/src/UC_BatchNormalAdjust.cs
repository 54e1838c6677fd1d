/*
 * Drives the normal-adjust step of offline multi-batch adjustment: a grid lists the batches held
 * in the shared Frm_MultiBatchControl.CommonData, and the selected batch's coefficients are edited
 * through either the RGB or the HSI sub-control. Each edit is cloned into
 * CommonData.ResultAdjustBatchCoef under the batch index that GetCurrentBatchNameIndex finds in
 * CurrentBatchNum, and every batch whose "显示" box is ticked is redrawn in the current color. When
 * the control becomes visible it rebuilds the grid, the value ranges and the panel in a fixed
 * order, with _isLoadViewInfo set so RowEnter does not react to that rebuild. NextStep hands the
 * edited coefficients on to ResultBatchCoef for the next step. The balance button and its help
 * link stay hidden until a key sequence arrives through NotifyAdminCipherKeyPressed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Nova.Correct.Algorithm;
using Nova.Correct.Algorithm.Common;
using Nova.Correct.ColorGamutInfo;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;
using Nova.Correct.Algorithm;
using Nova.Control;
using Nova.Resource.Language;
using Color = System.Drawing.Color;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 离线多批次调节——普通调节（批次上一步 下一步 保存） ，并且由FrmMultiBatch界面的上一步 下一步 开关控制显示/隐藏
    /// </summary>
    public partial class UC_BatchNormalAdjust : UC_Master
    {
        #region 成员变量及结构
        /// <summary>
        /// 定义一个委托，用于控件AllFrame向FrmMultiBatch传递按钮关闭开启状态
        /// </summary>
        /// <param name="statu">开启为true,关闭为false</param>
        public delegate void SwitchStatusEventHandle(bool statu);

        /// <summary>
        /// 定义一个事件，用于FrmMultiBatch订阅，并与受控界面的SwitchStatusEvent事件进行关联
        /// </summary>
        public event SwitchStatusEventHandle UpdateSwitchStatusEvent;
        #region[调节界面]
        /// <summary>
        /// Default prompt texts; UpLoadLan replaces each one only when the language section holds
        /// its lowercased key.
        /// </summary>
        private string strExportFileSuccess = "导出文件成功!";
        private string strExportFileFail = "导出文件失败!";
        private string strConfrmClearAdjustCoef = "是否撤销当前调节系数到初始值？";
        #endregion[调节界面]

        #region[UC_BatchSetting里用到的 多语言]
        /// <summary>
        /// Used by the delete handler; UpLoadLan can replace them from the same section as the
        /// texts above.
        /// </summary>
        private string _strConfirmDel = "确认要删除当前选中批次信息吗？";
        private string _strNoSelectBatch = "请选中批次！";
        private string _strDelErr = "删除批次失败，原因：选中批次无法找到数据！";
        #endregion

        /// <summary>
        /// Row of the chosen batch, set by RowEnter and LoadBatchNameList; only LoadBatchNameList
        /// reads it, to highlight that row.
        /// </summary>
        int currentSelectRow = 0;

        // 是否已通过管理口令解锁均衡功能
        private bool _isUnlockedByAdminCipher;

        // 是否正在载入界面信息
        private bool _isLoadViewInfo;

        // 均衡调节窗体
        private Frm_BalanceBatch Frm_BalanceBatch;
        #endregion

        #region   离线多批次调节界面功能修改
        /// <summary>
        /// Working batch name used by delete, RGB/HSI switching, balance, cancel and the area-data
        /// saves. LoadRightAdjustValue copies it from currentBatchName only when that name is
        /// non-empty, so the two names can differ until that method runs.
        /// </summary>
        private string _currentBatchName = string.Empty;

        /// <summary>
        /// Unlike the other texts, this one is refreshed from the "UC_BatchSetting_String" section
        /// at every delete click, not in UpLoadLan.
        /// </summary>
        private string strBatchMustTwo = "样本批次至少需要两个";
        #endregion

        // 当前选中的批次名
        private string currentBatchName = "";

        // 管理口令按键缓存
        private readonly StringBuilder _adminCipherBuffer = new StringBuilder();

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_BatchNormalAdjust()
        {
            // Must run first, because the sub-controls subscribed below are created inside
            // InitializeComponent.
            this.InitializeComponent();

            // Only export and delete are handled; Load hides the tool's add and import buttons.
            this.uC_ADEITool.ExportEvent += this.uC_ADEITool_ExportEvent;
            this.uC_ADEITool.DelEvent += this.uC_ADEITool_DelEvent;

            // The RGB and HSI controls both write into the same ResultAdjustBatchCoef entry, so
            // only the visible one should be producing changes.
            this.uC_RGBAdjust.ValueChangeEvent += this.uC_RGBAdjust_ValueChangeEvent;
            this.uC_RGBAdjust.ColorChangeEvent += this.uC_RGBAdjust_ColorChangeEvent;

            this.uC_HSIAdjust.ValueChangeEvent += this.uC_HSIAdjust_ValueChangeEvent;
            this.uC_HSIAdjust.ColorChangeEvent += this.uC_HSIAdjust_ColorChangeEvent;

            // Color picks made in the preview strip come back through this event and are forwarded
            // to the adjust controls.
            this.uC_DisplayView.DisplayColorEvent += this.uC_DisplayView_DisplayColorEvent;

            // Hides the preview control's automatic color-change option on this page.
            this.uC_DisplayView.ShowAutoChange = false;

            // Sets the inherited _bright field to 100, which matches the brightness DisPlayView
            // passes.
            this._bright = 100;
        }

        #region 界面控件事件及委托

        #region  多语言更新方法
        /// <summary>
        /// 上载(读取)当前语言包资源
        /// </summary>
        public override void UpLoadLan()
        {
            // The base class loads its own texts first, and this control then overrides its
            // specific strings.
            base.UpLoadLan();
            #region[调节界面]
            System.Collections.Hashtable myHashtable = null;
            // Resource keys are looked up lowercased, so every lookup below calls ToLower on the
            // field name. A null table or a missing key keeps the default text.
            MultiLanguageUtils.ReadLanguageResource(Frm_MultiBatchControl.CommonData.LangFile, "UC_BatchNormalAdjust_String", out myHashtable);
            if (myHashtable != null && myHashtable.Contains("strExportFileSuccess".ToLower()))
            {
                strExportFileSuccess = (string)myHashtable["strExportFileSuccess".ToLower()];
            }
            if (myHashtable != null && myHashtable.Contains("strExportFileFail".ToLower()))
            {
                strExportFileFail = (string)myHashtable["strExportFileFail".ToLower()];
            }
            if (myHashtable != null && myHashtable.Contains("strConfrmClearAdjustCoef".ToLower()))
            {
                strConfrmClearAdjustCoef = (string)myHashtable["strConfrmClearAdjustCoef".ToLower()];
            }

            #endregion[调节界面]

            #region[UC_BatchSetting里用到的 多语言]
            if (myHashtable != null && myHashtable.Contains("_strConfirmDel".ToLower()))
            {
                _strConfirmDel = (string)myHashtable["_strConfirmDel".ToLower()];
            }
            if (myHashtable != null && myHashtable.Contains("_strNoSelectBatch".ToLower()))
            {
                _strNoSelectBatch = (string)myHashtable["_strNoSelectBatch".ToLower()];
            }
            if (myHashtable != null && myHashtable.Contains("_strDelErr".ToLower()))
            {
                _strDelErr = (string)myHashtable["_strDelErr".ToLower()];
            }
            // Grid headers are localized by column name, which overwrites the Designer's "名称" and
            // "显示".
            if (myHashtable != null && myHashtable.Contains("CName".ToLower()))
            {
                this.dataGridView_BatchManage.Columns["CName"].HeaderText = (string)myHashtable["CName".ToLower()];
            }
            if (myHashtable != null && myHashtable.Contains("CView".ToLower()))
            {
                this.dataGridView_BatchManage.Columns["CView"].HeaderText = (string)myHashtable["CView".ToLower()];
            }
            #endregion
        }
        #endregion

        #region  上一步下一步，因为该对象有自己的下一步、保存按钮，因此需要定义父类界面FrmMultiBatch控制下一步按钮的方法NextStep()

        #region NextStep()参数,返回值,函数说明

        /// <summary>
        /// 下一步按钮点击，FrmMultiBatch用于做下一步去校正的工作。
        /// 在离线多批次调节下一步界面，要将批次调节系数对象的值添加到BatchCoef中，用于校正计算，再去校正界面。
        /// 
        /// 输入参数：无
        /// 返回值：bool, 代表这个界面处理下一步的工作是否正常完成
        /// </summary>
        /// <returns> 
        ///  方法返回值为Bool型,该方法返回的是该方法的执行是否成功.   
        ///  a:如果操作成功则方法返回true;   
        ///  b:如果操作失败则方法返回false. 
        ///  </returns>

        #endregion

        public override bool NextStep()
        {
            // Cleared first, so each key is added once. The values are the ResultAdjustBatchCoef
            // objects themselves, passed without CloneCoefficient. The method always returns true.
            Frm_MultiBatchControl.CommonData.ResultBatchCoef.Clear();
            foreach (int batchNumber in Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Keys)
            {
                Frm_MultiBatchControl.CommonData.ResultBatchCoef.Add(batchNumber, Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNumber]);
            }
            return true;
        }
        #endregion  上一步下一步

        /// <summary>
        /// 是否在普通调节之后保留色温调节步骤
        /// </summary>
        public bool ShouldKeepColorTemperatureStepAfterBatchNormal
        {
            get
            {
                // Mirrors the unlock flag; nothing in this control sets it back to false once the
                // sequence has been typed.
                return _isUnlockedByAdminCipher;
            }
        }

        /// <summary>
        /// 接收按键字符，输入管理口令后解锁均衡功能
        /// </summary>
        /// <param name="keyChar">按下的字符</param>
        public void NotifyAdminCipherKeyPressed(char keyChar)
        {
            // Keys only count while the page is shown. Non-letters are dropped, so digits or
            // symbols typed between letters do not break a sequence.
            if (!this.Visible)
            {
                return;
            }
            if (!char.IsLetter(keyChar))
            {
                return;
            }
            // Lowercased before buffering, so the match ignores case.
            _adminCipherBuffer.Append(char.ToLowerInvariant(keyChar));
            // Caps the buffer. For example, at 129 characters the Remove call drops 65 from the
            // front and keeps the newest 64, which is still longer than the suffix being matched.
            if (_adminCipherBuffer.Length > 128)
            {
                _adminCipherBuffer.Remove(0, _adminCipherBuffer.Length - 64);
            }
            // Ordinal suffix test on the lowercased buffer, so the sequence must be the last
            // letters typed.
            if (!_adminCipherBuffer.ToString().EndsWith("admin", StringComparison.Ordinal))
            {
                return;
            }
            // Sets the flag, then shows the balance button and link at once instead of waiting for
            // the next visibility change.
            _isUnlockedByAdminCipher = true;
            this.RefreshBalanceFeaturesVisibility();
        }

        /// <summary>
        /// Stores an HSI edit for the selected batch and redraws it.
        /// </summary>
        private void uC_HSIAdjust_ValueChangeEvent(object sender, AdjustRGBValueEventArgs args)
        {
            //调节数据发生改变：修改 批次调节数据
            if (!string.IsNullOrEmpty(this.currentBatchName))
            {
                //批次调节数据 要 更新，刷新显示。
                string curBatchName = this.currentBatchName;
                // The dictionary key is the batch index from CurrentBatchNum, not the grid row.
                int curIndex = GetCurrentBatchNameIndex(curBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);

                // Stores what CloneCoefficient returns rather than the object carried in args, and
                // overwrites or adds that index through the indexer.
                Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex] = this.CloneCoefficient(args.AdjustCoefficient);

                // Redraws only when IsFormShow reports false; the area-data save below runs either
                // way.
                if (!this.IsFormShow())
                {
                    this.DisPlayView(this.currentDisColor);
                }

                // 后台保存一份区域选择的显示出来的数据
                UpdateCoefficientDataByName(Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[this._currentBatchName], Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex], this._currentBatchName);
            }
        }

        /// <summary>
        /// DisplayTabColor also updates currentDisColor and the preview strip, so all three stay in
        /// step.
        /// </summary>
        private void uC_HSIAdjust_ColorChangeEvent(object sender, Color color)
        {
            this.DisplayTabColor(color);
        }

        /// <summary>
        /// Same path as the HSI handler: clone into ResultAdjustBatchCoef, redraw conditionally,
        /// then save the area data under _currentBatchName.
        /// </summary>
        private void uC_RGBAdjust_ValueChangeEvent(object sender, AdjustRGBValueEventArgs args)
        {
            //调节数据发生改变：修改 批次调节数据
            if (!string.IsNullOrEmpty(this.currentBatchName))
            {
                //批次调节数据 要 更新，刷新显示。
                string curBatchName = this.currentBatchName;
                int curIndex = GetCurrentBatchNameIndex(curBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);

                Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex] = this.CloneCoefficient(args.AdjustCoefficient);

                if (!this.IsFormShow())
                {
                    this.DisPlayView(this.currentDisColor);
                }

                // 后台保存一份区域选择的显示出来的数据
                UpdateCoefficientDataByName(Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[this._currentBatchName], Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex], this._currentBatchName);
            }
        }

        /// <summary>
        /// Keeps the shown color in step with the color tab chosen inside the RGB control.
        /// </summary>
        private void uC_RGBAdjust_ColorChangeEvent(object sender, Color color)
        {
            this.DisplayTabColor(color);
        }


        //离线多批次调节的 导出 工具按钮。
        private void uC_ADEITool_ExportEvent(object sender, EventArgs e)
        {
            // 打开文件保存对话框
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                // Only XML output is offered, because the whole CommonDataEx object is serialized.
                saveFileDialog.Filter = "Xml|*.xml";
                // Nothing is written when the dialog is cancelled.
                if (DialogResult.OK == saveFileDialog.ShowDialog())
                {
                    string filename = saveFileDialog.FileName;
                    StreamWriter sw = null;
                    try
                    {
                        // 创建序列化实例
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(CommonDataEx));

                        // The false argument overwrites an existing file instead of appending to
                        // it.
                        sw = new StreamWriter(filename, false);
                        // 序列化操作
                        XmlWriter xmlWriter = XmlWriter.Create(sw);
                        // Serializes the full shared CommonData, so every batch, coefficient
                        // dictionary and setting reachable by XmlSerializer goes into one file.
                        xmlSerializer.Serialize(xmlWriter, Frm_MultiBatchControl.CommonData);

                        // The owner passed is the grandparent cast to Form, which becomes null
                        // when that ancestor is not a Form.
                        ShowCustomMessageBox(this.Parent.Parent as Form, this.strExportFileSuccess);
                    }
                    catch (Exception ex)
                    {
                        // The full exception text goes to the system log before the short failure
                        // message is shown.
                        SystemLogCtrl.Error(String.Format("模块 >> 方法 >> 导出文件失败: {0}", ex.ToString()));
                        ShowCustomMessageBox(this.Parent.Parent as Form, this.strExportFileFail);
                    }
                    finally
                    {
                        // Runs on success and on failure alike; sw stays null when the
                        // StreamWriter constructor itself threw.
                        if (sw != null)
                        {
                            sw.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 删除按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uC_ADEITool_DelEvent(object sender, EventArgs e)
        {
            #region   离线多批次调节界面功能修改
            //需要处理的 批次 如果少于2个，当点击 下一步的时候给提示： "样本批次至少需要2个"

            // 获取多语言字符串
            System.Collections.Hashtable myHashtable = null;
            // Reads the minimum-count text from the batch-setting language section each time the
            // button is pressed.
            MultiLanguageUtils.ReadLanguageResource(Frm_MultiBatchControl.CommonData.LangFile, "UC_BatchSetting_String", out myHashtable);
            if (myHashtable != null && myHashtable.Contains("strBatchMustTwo".ToLower()))
            {
                this.strBatchMustTwo = (string)myHashtable["strBatchMustTwo".ToLower()];
            }

            #region 删除批次、一个则提醒 批次个数至少两个
            // Refuses once two or fewer batches remain. For example, with 3 batches one can be
            // deleted, leaving 2; with 2 the message is shown and nothing changes.
            if (Frm_MultiBatchControl.CommonData.BatchSData.Count <= 2)
            {
                ShowCustomMessageBox(this.Parent.Parent as Form, strBatchMustTwo);
                return;
            }
            #endregion
            #endregion
            // Asks for confirmation before checking whether a batch is chosen, so the user
            // confirms first and then may see the no-selection message.
            if (ShowCustomMessageBox(this.Parent.Parent as Form, _strConfirmDel, "", MessageBoxButtons.OKCancel, Nova.Windows.Forms.MessageBoxIconType.Alert) == DialogResult.OK)
            {
                // _currentBatchName is set only by LoadRightAdjustValue, so it is empty until a
                // batch has been loaded into the panel.
                if (string.IsNullOrEmpty(this._currentBatchName))
                {
                    //操作时没有选中任何批次！
                    ShowCustomMessageBox(this.Parent.Parent as Form, _strNoSelectBatch);
                    return;
                }

                string delBatchName = string.Empty;
                delBatchName = this._currentBatchName;
                // Defaults to row 0 when no row name matches. If names repeated, the last matching
                // row would win.
                int currentBatchRow = 0;
                for (int i = 0; i < dataGridView_BatchManage.Rows.Count; i++)
                {
                    // Calls ToString on the cell value, which throws if a CName cell holds null.
                    if (dataGridView_BatchManage.Rows[i].Cells["CName"].Value.ToString().Equals(delBatchName))
                    {
                        currentBatchRow = i;
                    }
                }
                //Remove批次名
                if (Frm_MultiBatchControl.CommonData.BatchNameList.Contains(delBatchName))
                {
                    // The grid row is removed first, then every name-keyed collection.
                    this.dataGridView_BatchManage.Rows.Remove(this.dataGridView_BatchManage.Rows[currentBatchRow]);

                    Frm_MultiBatchControl.CommonData.BatchNameList.Remove(delBatchName);

                    // DicGunValueDT, BatchSData, CabinetOverwriteParam, ListSelectAreaInfo and
                    // UsingBatchCoefObj are keyed by batch name.
                    Frm_MultiBatchControl.CommonData.DicGunValueDT.Remove(delBatchName);

                    Frm_MultiBatchControl.CommonData.BatchNameList.Remove(delBatchName);
                    Frm_MultiBatchControl.CommonData.BatchSData.Remove(delBatchName);
                    Frm_MultiBatchControl.CommonData.CabinetOverwriteParam.Remove(delBatchName);
                    Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.Remove(delBatchName);

                    // 删除当前选中批次对应的其他调节系数对象
                    int curDeleteIndex = GetCurrentBatchNameIndex(delBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
                    // The index-keyed dictionaries are cleared with curDeleteIndex, which must be
                    // read before the name's CurrentBatchNum entry is removed at the end of this
                    // block. Reversing that order would lose the index.
                    Frm_MultiBatchControl.CommonData.ColorTemperatureAdjustBatchCoef.Remove(curDeleteIndex);
                    Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Remove(curDeleteIndex);
                    Frm_MultiBatchControl.CommonData.UsingBatchCoefObj.Remove(delBatchName);
                    Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef.Remove(curDeleteIndex);
                    Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef.Remove(curDeleteIndex);
                    Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef.Remove(curDeleteIndex);
                    Frm_MultiBatchControl.CommonData.BalanceAdjustBatchCoef.Remove(curDeleteIndex);
                    Frm_MultiBatchControl.CommonData.ResultBatchCoef.Remove(curDeleteIndex);
                    Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Remove(curDeleteIndex);
                    Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Remove(curDeleteIndex);

                    // 批次序号
                    Frm_MultiBatchControl.CommonData.CurrentBatchNum.Remove(delBatchName);

                }
                else
                {
                    //操作失败，提示：删除批次失败，原因：选中批次无法找到数据！
                    ShowCustomMessageBox(this.Parent.Parent as Form, _strDelErr);

                    // Leaves the grid and all data unchanged when the name is not in
                    // BatchNameList.
                    return;
                }
                //如果批次调节界面提示某个批次已经选中，则删除时需要把选中标志状态也删除掉。
                if (delBatchName.Equals(Frm_MultiBatchControl.CommonData.StrTargetBatchName))
                {
                    // Clears the target marker so LoadRightAdjustValue no longer disables the
                    // panel for a deleted name.
                    Frm_MultiBatchControl.CommonData.StrTargetBatchName = "";
                    Frm_MultiBatchControl.CommonData.IsHasTarget = false;
                }
            }
        }

        // 页面载入
        private void UC_BatchNormalAdjust_Load(object sender, EventArgs e)
        {
            // Only export and delete are offered on this page; UpdateUIDisplay turns export on.
            this.uC_ADEITool.IsHasAdd = false;
            this.uC_ADEITool.IsHasImport = false;
            for (int i = 0; i < dataGridView_BatchManage.Columns.Count; i++)
            {
                // Sorting is disabled so the grid keeps the row order that LoadBatchNameList wrote
                // from CurrentBatchNum.
                dataGridView_BatchManage.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        // 页面可见性改变
        private void UC_BatchNormalAdjust_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the control is shown, its state is rebuilt from CommonData; when it is
            // hidden, every display is closed.
            if (this.Visible)
            {
                // Button visibility is refreshed even when CommonData or its ServerProxy is null.
                UpdateUIDisplay();

                // Without a server proxy nothing is loaded and the switch event is not raised.
                if (Frm_MultiBatchControl.CommonData != null && Frm_MultiBatchControl.CommonData.ServerProxy != null)
                {
                    this.ServerProxy = Frm_MultiBatchControl.CommonData.ServerProxy;
                    this.AllCommPortLedDisplayDic = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic;

                    // Blocks RowEnter while LoadBatchNameList rebuilds rows and sets
                    // currentBatchName to the first batch. SetValueMaxMin then pushes the ranges
                    // before LoadRightAdjustValue pushes the values. ClonePreStepCoefData(false)
                    // leaves the data unchanged, and the first redraw uses red.
                    this._isLoadViewInfo = true;

                    // 加载批次名这一块
                    this.LoadBatchNameList();

                    // 设置RGB HSI范围
                    this.SetValueMaxMin();

                    // 每次显示都是用计算得到的结果
                    this.ClonePreStepCoefData(false);

                    // 载入系数
                    this.LoadRightAdjustValue();

                    // 刷新界面颜色
                    this.DisPlayView(Color.Red);

                    // 向FrmMultiBatch传递按钮状态
                    if (UpdateSwitchStatusEvent != null)
                    {
                        // Tells the parent form to enable its buttons, but only once CommonData
                        // has loaded.
                        UpdateSwitchStatusEvent(true);
                    }

                    // 批次！新増
                    this.HandlerViewBatch();

                    // 设定当前界面调节颜色
                    if (this.radioButton_NormalRGB.Checked)
                    {
                        // Takes the display color from whichever adjust control matches the
                        // checked radio button, so the preview matches the visible tab.
                        this.DisplayTabColor(this.uC_RGBAdjust.CurrentDisColor);
                        this.currentDisColor = this.uC_RGBAdjust.CurrentDisColor;
                    }
                    else if (this.radioButton_NormalHSI.Checked)
                    {
                        this.DisplayTabColor(this.uC_HSIAdjust.CurrentDisColor);
                        this.currentDisColor = this.uC_HSIAdjust.CurrentDisColor;
                    }

                    // Cleared only on the loaded path. If the proxy guard failed, the flag keeps
                    // its earlier value.
                    this._isLoadViewInfo = false;

                }
            }
            else
            {
                // Turns off what was drawn for the batches when the page is left.
                this.CloseAllDisplay();
            }
        }

        // 批次！新增
        private void HandlerViewBatch()
        {
            // 批次数据
            if (this._batchViewNameList != null)
            {
                // Clears the list in place. If it was null it is created lazily inside the loop,
                // so an empty grid leaves it null.
                this._batchViewNameList.Clear();
            }

            for (int i = 0; i < this.dataGridView_BatchManage.Rows.Count; i++)
            {
                if (this._batchViewNameList == null)
                {
                    this._batchViewNameList = new List<string>();
                }
                string curBatchName = this.dataGridView_BatchManage.Rows[i].Cells["CName"].Value.ToString();
                // Reads the committed Value and casts it to bool, which needs a non-null value;
                // LoadBatchNameList sets every CView cell to false or true first.
                bool isView = (bool)(this.dataGridView_BatchManage.Rows[i].Cells["CView"] as DataGridViewCheckBoxCell).Value;
                if (isView)
                {
                    if (!this._batchViewNameList.Contains(curBatchName))
                    {
                        this._batchViewNameList.Add(curBatchName);
                    }
                }
                else
                {
                    // An unticked row is removed from the list even if it was never in it, which
                    // is harmless for List.Remove.
                    this._batchViewNameList.Remove(curBatchName);
                }
            }
        }

        /// <summary>
        /// DataGridView 执行某个Cell中的Check控件的状态变更事件时的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_BatchManage_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            #region DataGridView 执行某个Cell中的Check控件的状态变更事件时的处理
            // A header click has RowIndex -1 and is ignored before any cell is read.
            if (e.RowIndex == -1)
            {
                // 表头单选框处理
                return;
            }
            #endregion
            // Only the CView column changes the displayed set. A click in any other column still
            // falls through to the redraw at the end.
            if (e.ColumnIndex == this.dataGridView_BatchManage.Columns["CView"].Index)
            {
                if (this._batchViewNameList == null)
                {
                    this._batchViewNameList = new List<string>();
                }
                string curBatchName = this.dataGridView_BatchManage.Rows[e.RowIndex].Cells["CName"].Value.ToString();
                // EditingCellFormattedValue gives the box's new state during the click, before the
                // edit is committed to Value.
                bool isViewChange = (bool)(this.dataGridView_BatchManage.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell).EditingCellFormattedValue;
                if (isViewChange)
                {
                    if (!this._batchViewNameList.Contains(curBatchName))
                    {
                        this._batchViewNameList.Add(curBatchName);
                    }
                }
                else
                {
                    this._batchViewNameList.Remove(curBatchName);
                }
            }

            // Redraws with the current color so a newly ticked or unticked batch shows up at once.
            this.DisplayTabColor(this.currentDisColor);
        }


        private void dataGridView_BatchManage_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (sender is DataGridViewCheckBoxCell)
            {
                // 忽略Check框的执行事件
                return;
            }

            // Skips entering rows while VisibleChanged is loading the list, so the loading
            // sequence keeps control of selection and panel values.
            if (this._isLoadViewInfo)
            {
                return;
            }

            // Paints every row white, then paints the entered row blue, so only one row stands
            // out.
            for (int i = 0; i < dataGridView_BatchManage.Rows.Count; i++)
            {
                dataGridView_BatchManage.Rows[i].DefaultCellStyle.BackColor = Color.White;
            }

            dataGridView_BatchManage.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(51, 153, 255);

            // Sets currentBatchName; _currentBatchName follows it only inside LoadRightAdjustValue
            // below.
            currentBatchName = dataGridView_BatchManage.Rows[e.RowIndex].Cells["CName"].Value.ToString();
            currentSelectRow = e.RowIndex;

            // 当前行设为显示
            DataGridViewCheckBoxCell checkView = this.dataGridView_BatchManage.Rows[e.RowIndex].Cells["CView"] as DataGridViewCheckBoxCell;
            // The entered batch is always ticked for display: the box is forced to true and the
            // edit committed, so Value matches before the list is rebuilt below.
            checkView.EditingCellFormattedValue = true;
            checkView.EditingCellValueChanged = true;
            dataGridView_BatchManage.CommitEdit(DataGridViewDataErrorContexts.Commit);

            // 启用右边调节的界面
            if (!string.IsNullOrEmpty(currentBatchName))
            {
                // Loads the batch's coefficients into the panel, and this also moves
                // _currentBatchName to the new batch.
                LoadRightAdjustValue();
            }

            // 批次选择！
            #region  画勾选定状态下的显示颜色
            this._batchViewNameList = new List<string>();

            // A fresh list is filled from every row's committed CView value, so the entered row,
            // now ticked, is included.
            for (int i = 0; i < this.dataGridView_BatchManage.Rows.Count; i++)
            {
                string curBatchName = this.dataGridView_BatchManage.Rows[i].Cells["CName"].Value.ToString();
                bool isView = (bool)(this.dataGridView_BatchManage.Rows[i].Cells["CView"] as DataGridViewCheckBoxCell).Value;
                if (isView)
                {
                    if (!this._batchViewNameList.Contains(curBatchName))
                    {
                        this._batchViewNameList.Add(curBatchName);
                    }
                }
                else
                {
                    this._batchViewNameList.Remove(curBatchName);
                }
            }
            #endregion
            // Redraws all ticked batches in the current color.
            DisplayTabColor(this.currentDisColor);
        }

        // RGB / HSI切换使用
        private void radioButton_NormalHSI_Click(object sender, EventArgs e)
        {
            // Both radio buttons share this handler; the branch follows whichever button is
            // checked after the click.
            if (this.radioButton_NormalRGB.Checked)
            {
                this.uC_RGBAdjust.CurrentDisColor = this.currentDisColor;
                this.uC_RGBAdjust.Visible = true;
                this.uC_HSIAdjust.Visible = false;
                this.DisplayTabColor(this.uC_RGBAdjust.CurrentDisColor);
                this.currentDisColor = this.uC_RGBAdjust.CurrentDisColor;
            }
            else if (this.radioButton_NormalHSI.Checked)
            {
                #region 更新当前调节值
                // 方式1：修改界面值
                bool isConvertSucceed = true;
                // Each primary's three RGB coefficients are converted to HSI for the HSI control.
                // One HSI instance is reused for all three conversions.
                RGB curAdjustRGB = new RGB();
                HSI curAdjustHSI = new HSI();
                AdjustHSIValue adjustHSIValue = new AdjustHSIValue();

                // Uses _currentBatchName, the batch last loaded into the panel.
                int curIndex = GetCurrentBatchNameIndex(this._currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);

                curAdjustRGB.R = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].RedR;
                curAdjustRGB.G = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].RedG;
                curAdjustRGB.B = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].RedB;
                // A failed conversion only clears isConvertSucceed; the remaining primaries are
                // still tried, and the result is checked once afterwards.
                if (Nova.Correct.Algorithm.AdjustCoefficient.IsRGBtoHSI(Nova.Correct.Algorithm.Common.Color.Red, curAdjustRGB, ref curAdjustHSI))
                {
                    adjustHSIValue.RedH = curAdjustHSI.H;
                    adjustHSIValue.RedS = curAdjustHSI.S;
                    adjustHSIValue.RedI = curAdjustHSI.I;
                }
                else
                {
                    isConvertSucceed = false;
                }
                curAdjustRGB.R = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].GreenR;
                curAdjustRGB.G = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].GreenG;
                curAdjustRGB.B = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].GreenB;
                if (Nova.Correct.Algorithm.AdjustCoefficient.IsRGBtoHSI(Nova.Correct.Algorithm.Common.Color.Green, curAdjustRGB, ref curAdjustHSI))
                {
                    adjustHSIValue.GreenH = curAdjustHSI.H;
                    adjustHSIValue.GreenS = curAdjustHSI.S;
                    adjustHSIValue.GreenI = curAdjustHSI.I;
                }
                else
                {
                    isConvertSucceed = false;
                }
                curAdjustRGB.R = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].BlueR;
                curAdjustRGB.G = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].BlueG;
                curAdjustRGB.B = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].BlueB;
                if (Nova.Correct.Algorithm.AdjustCoefficient.IsRGBtoHSI(Nova.Correct.Algorithm.Common.Color.Blue, curAdjustRGB, ref curAdjustHSI))
                {
                    adjustHSIValue.BlueH = curAdjustHSI.H;
                    adjustHSIValue.BlueS = curAdjustHSI.S;
                    adjustHSIValue.BlueI = curAdjustHSI.I;
                }
                else
                {
                    isConvertSucceed = false;
                }

                // On any failure the RGB view is restored and the inherited strCurrentColorError
                // is shown, so the HSI control never gets a partial set of values.
                if (!isConvertSucceed)
                {
                    this.radioButton_NormalRGB.Checked = true;
                    this.uC_RGBAdjust.Visible = true;
                    this.uC_HSIAdjust.Visible = false;
                    this.DisplayTabColor(this.uC_RGBAdjust.CurrentDisColor);
                    this.currentDisColor = this.uC_RGBAdjust.CurrentDisColor;

                    ShowCustomMessageBox(this.Parent.Parent as Form, this.strCurrentColorError);
                    return;
                }
                else
                {
                    // The HSI control gets both the converted values and the coefficient object,
                    // with the current color as its tab.
                    this.uC_HSIAdjust.AdjustRGBValue = adjustHSIValue;
                    this.uC_HSIAdjust.Coef = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex];
                    this.uC_HSIAdjust.CurrentDisColor = this.currentDisColor;
                    this.uC_RGBAdjust.Visible = false;
                    this.uC_HSIAdjust.Visible = true;
                    this.DisplayTabColor(this.uC_HSIAdjust.CurrentDisColor);
                    this.currentDisColor = this.uC_HSIAdjust.CurrentDisColor;
                }
                #endregion
            }

            // Runs for both branches and reloads the visible control from ResultAdjustBatchCoef.
            // In HSI mode the conversion is repeated there, and a failure there also falls back to
            // RGB.
            this.LoadRightAdjustValue();
        }

        // 均衡调节
        private void crystalButton_AutoBalanced_Click(object sender, EventArgs e)
        {
            // A new balance form is made for each click and disposed after its dialog closes.
            this.Frm_BalanceBatch = new Frm_BalanceBatch();

            this.Frm_BalanceBatch.UpdateFont(Frm_MultiBatchControl.CommonData.CurrentFont);
            this.Frm_BalanceBatch.UpdateLanguage(Frm_MultiBatchControl.CommonData.LangFile, "");

            // The three balance dictionaries are reseeded with separate clones of every batch's
            // current adjust coefficients. BalanceChatAdjustBatchCoef is not seeded here.
            if (Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef != null
                && Frm_MultiBatchControl.CommonData.BalanceAdjustBatchCoef != null
                && Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef != null
                && Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef != null)
            {
                Frm_MultiBatchControl.CommonData.BalanceAdjustBatchCoef.Clear();
                Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef.Clear();
                Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef.Clear();
                foreach (int batchNumber in Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Keys)
                {
                    Frm_MultiBatchControl.CommonData.BalanceAdjustBatchCoef.Add(batchNumber, CloneCoefficient(Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNumber]));
                    Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef.Add(batchNumber, CloneCoefficient(Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNumber]));
                    Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef.Add(batchNumber, CloneCoefficient(Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNumber]));
                }
            }

            // All displays are closed before the modal dialog opens.
            CloseAllDisplay();

            this.Frm_BalanceBatch.CurrentBatchName = this._currentBatchName;
            this.Frm_BalanceBatch.StartPosition = FormStartPosition.CenterParent;
            // The index is read before the dialog, so it refers to the batch chosen when the
            // button was pressed.
            int curIndex = GetCurrentBatchNameIndex(this._currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);

            // On OK the current batch's entry is replaced by a clone of BalanceChatAdjustBatchCoef
            // at the same index; Remove before Add avoids a duplicate-key exception. On any other
            // result the entry is kept and only saved again for the area.
            if (this.Frm_BalanceBatch.ShowDialog(this) == DialogResult.OK)
            {
                this.DisPlayView(this.currentDisColor);

                Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Remove(curIndex);
                Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Add(curIndex, CloneCoefficient(Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[curIndex]));
            }
            else
            {
                this.DisPlayView(this.currentDisColor);
                // 后台保存一份区域选择的显示出来的数据
                UpdateCoefficientDataByName(Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[this._currentBatchName], Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex], this._currentBatchName);
            }

            this.Frm_BalanceBatch.Dispose();

            // Reloads the panel so it shows any replaced coefficients.
            this.LoadRightAdjustValue();
        }

        // 为什么要均衡
        private void linkLabel_WhyBalance_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a topic in the help file at CurrentChmPath; the topic file name is the
            // GetHelpLikIndex value for WhyBalance with ".html" appended.
            Help.ShowHelp(this.ParentForm, Frm_MultiBatchControl.CurrentChmPath, HelpNavigator.Topic, this.GetHelpLikIndex(HelpLinkType.WhyBalance) + ".html");
        }

        // 撤销调节
        private void crystalButton_CancelAdjust_Click(object sender, EventArgs e)
        {
            // Asks before restoring, and nothing changes when the answer is No.
            if (Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.strConfrmClearAdjustCoef,
                "", MessageBoxButtons.YesNo, Nova.Windows.Forms.MessageBoxIconType.Question) == DialogResult.No)
            {
                return;
            }

            // Replaces only the current batch's adjust entry with a clone of its
            // ResultBatchSettingCoef entry, then reloads the panel from it.
            this.ClonePreStepCoefData(true);
            this.LoadRightAdjustValue();
            // Same condition as the value-change handlers: a redraw happens only when IsFormShow
            // reports false.
            if (!this.IsFormShow())
            {
                this.DisplayTabColor(this.currentDisColor);
            }

            // The restored entry is also saved as the batch's area data, as after any edit.
            int curIndex = GetCurrentBatchNameIndex(this._currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
            // 后台保存一份区域选择的显示出来的数据
            UpdateCoefficientDataByName(Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[this._currentBatchName], Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex], this._currentBatchName);
        }

        // 重置调节
        private void crystalButton_ResetAdjust_Click(object sender, EventArgs e)
        {
        }

        // 向控件uC_DisplayView订阅颜色更改控制事件
        private void uC_DisplayView_DisplayColorEvent(Color color)
        {
            // A color chosen in the preview strip becomes the current color, is drawn, and is
            // passed to the visible adjust control.
            currentDisColor = color;
            this.DisPlayView(currentDisColor);
            this.SetAdjustTabIndex();
        }
        #endregion

        #region 界面功能方法
        // 设定调节界面索引
        private void SetAdjustTabIndex()
        {
            // Only these four colors are forwarded as adjust tabs, and any other color is only
            // drawn. System.Drawing.Color equality also compares how a color was made, so
            // Color.FromArgb(255, 0, 0) would not match Color.Red.
            if (currentDisColor == Color.Red || currentDisColor == Color.Green || currentDisColor == Color.Blue || currentDisColor == Color.Lime)
            {
                // Only the adjust control matching the checked radio button is updated; the hidden
                // one keeps its old tab.
                if (this.radioButton_NormalRGB.Checked)
                {
                    this.uC_RGBAdjust.CurrentDisColor = currentDisColor;
                }
                else
                {
                    this.uC_HSIAdjust.CurrentDisColor = currentDisColor;
                }
            }
        }

        // 设置界面显示
        private void DisplayTabColor(Color color)
        {
            // Sets the field before drawing so later handlers redraw in the same color, then syncs
            // the preview strip.
            currentDisColor = color;
            this.DisPlayView(color);
            uC_DisplayView.CurrentDisColor = color;
        }

        // 显示采集数据
        private void DisPlayView(Color color)
        {
            // 批次调节用批次

            List<string> curDisplayNameList = new List<string>();

            // Builds a separate list from _batchViewNameList, so a null list draws no batches.
            if (this._batchViewNameList != null)
            {
                for (int j = 0; j < this._batchViewNameList.Count; j++)
                {
                    curDisplayNameList.Add(_batchViewNameList[j]);
                }
            }
            // Writes the IsExtend flag to the error log on every redraw, then draws the listed
            // batches at brightness 100 with that flag.
            SystemLogCtrl.Error(String.Format("isExpand 2:{0}", Frm_MultiBatchControl.CommonData.IsExtend));
            // 亮度按100显示
            this.DisplayListByBatchNames(true, curDisplayNameList, color, 100, false, Frm_MultiBatchControl.CommonData.IsExtend);
        }

        /// <summary>
        /// With false nothing happens. With true the current batch's ResultAdjustBatchCoef entry is
        /// reset to a clone of its ResultBatchSettingCoef entry.
        /// </summary>
        private void ClonePreStepCoefData(bool isConstraint)
        {
            if (isConstraint)
            {
                // 记录初始化的值
                if (Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef != null
    && Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef != null)
                {
                    // The index comes from _currentBatchName, so only the batch last loaded into
                    // the panel is reset; Remove before Add keeps Add from throwing on an existing
                    // key.
                    int curIndex = GetCurrentBatchNameIndex(this._currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
                    Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Remove(curIndex);
                    Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Add(curIndex, CloneCoefficient(Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef[curIndex]));
                }
            }
        }

        /// <summary>
        /// 载入右侧调节界面系数
        /// </summary>
        private void LoadRightAdjustValue()
        {
            #region
            // With no chosen batch the panel is left as it is.
            if (!string.IsNullOrEmpty(this.currentBatchName))
            {
                // This is where _currentBatchName catches up with the selected row's name.
                this._currentBatchName = this.currentBatchName;
                // The whole adjust group is re-enabled, then disabled only when the chosen batch
                // is the marked target.
                groupBox_AdjustBatch.Enabled = true;
                //如果批次调节界面提示某个批次已经选中时，则不可调节。
                if (Frm_MultiBatchControl.CommonData.IsHasTarget && currentBatchName.Equals(Frm_MultiBatchControl.CommonData.StrTargetBatchName))
                {
                    groupBox_AdjustBatch.Enabled = false;
                }
                int curIndex = GetCurrentBatchNameIndex(this.currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
                // The key is checked in ResultBatchSettingCoef, while the values below are read
                // from ResultAdjustBatchCoef at the same index.
                if (Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.ContainsKey(curIndex))
                {
                    // 显示当前(ExeWorkSpace)值。
                    if (this.radioButton_NormalRGB.Checked)
                    {
                        // RGB
                        AdjustRGBValue per = new AdjustRGBValue();

                        // The nine coefficients are copied field by field into the RGB control's
                        // value type.
                        per.RedR = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].RedR;
                        per.RedG = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].RedG;
                        per.RedB = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].RedB;

                        per.GreenR = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].GreenR;
                        per.GreenG = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].GreenG;
                        per.GreenB = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].GreenB;

                        per.BlueR = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].BlueR;
                        per.BlueG = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].BlueG;
                        per.BlueB = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].BlueB;

                        // Shows the RGB control and hides the HSI one so only one writes edits.
                        uC_RGBAdjust.Visible = true;
                        uC_HSIAdjust.Visible = false;

                        // 显示进度条的百分比，就只是显示而已
                        this.uC_RGBAdjust.AdjustRGBValue = per;
                        // 向RGB BC存一份数据
                        this.uC_RGBAdjust.Coef = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex];
                    }
                    else if (this.radioButton_NormalHSI.Checked)
                    {
                        // HSI
                        AdjustHSIValue per = new AdjustHSIValue();

                        RGB curAdjustRGB = new RGB();
                        HSI curAdjustHSI = new HSI();

                        curAdjustRGB.R = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].RedR;
                        curAdjustRGB.G = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].RedG;
                        curAdjustRGB.B = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].RedB;
                        // The first primary that fails to convert switches to RGB and calls this
                        // method again, which then takes the RGB branch; the early return stops
                        // the rest of the HSI load.
                        if (Nova.Correct.Algorithm.AdjustCoefficient.IsRGBtoHSI(Nova.Correct.Algorithm.Common.Color.Red, curAdjustRGB, ref curAdjustHSI))
                        {
                            per.RedH = curAdjustHSI.H;
                            per.RedS = curAdjustHSI.S;
                            per.RedI = curAdjustHSI.I;
                            // Each successful conversion marks HSI as enabled and checked.
                            this.radioButton_NormalHSI.Enabled = true;
                            this.radioButton_NormalHSI.Checked = true;
                        }
                        else
                        {
                            this.radioButton_NormalHSI.Checked = false;
                            this.radioButton_NormalRGB.Checked = true;

                            this.LoadRightAdjustValue();
                            return;
                        }

                        curAdjustRGB.R = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].GreenR;
                        curAdjustRGB.G = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].GreenG;
                        curAdjustRGB.B = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].GreenB;
                        // Same success and fallback handling for green.
                        if (Nova.Correct.Algorithm.AdjustCoefficient.IsRGBtoHSI(Nova.Correct.Algorithm.Common.Color.Green, curAdjustRGB, ref curAdjustHSI))
                        {
                            per.GreenH = curAdjustHSI.H;
                            per.GreenS = curAdjustHSI.S;
                            per.GreenI = curAdjustHSI.I;
                            this.radioButton_NormalHSI.Enabled = true;
                            this.radioButton_NormalHSI.Checked = true;
                        }
                        else
                        {
                            this.radioButton_NormalHSI.Checked = false;
                            this.radioButton_NormalRGB.Checked = true;
                            this.LoadRightAdjustValue();
                            return;
                        }

                        curAdjustRGB.R = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].BlueR;
                        curAdjustRGB.G = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].BlueG;
                        curAdjustRGB.B = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex].BlueB;
                        // Same success and fallback handling for blue; the HSI control is filled
                        // only after all three succeed.
                        if (Nova.Correct.Algorithm.AdjustCoefficient.IsRGBtoHSI(Nova.Correct.Algorithm.Common.Color.Blue, curAdjustRGB, ref curAdjustHSI))
                        {
                            per.BlueH = curAdjustHSI.H;
                            per.BlueS = curAdjustHSI.S;
                            per.BlueI = curAdjustHSI.I;
                            this.radioButton_NormalHSI.Enabled = true;
                            this.radioButton_NormalHSI.Checked = true;
                        }
                        else
                        {
                            this.radioButton_NormalHSI.Checked = false;
                            this.radioButton_NormalRGB.Checked = true;
                            this.LoadRightAdjustValue();
                            return;
                        }

                        // Swapped only after all three conversions succeeded.
                        uC_RGBAdjust.Visible = false;
                        uC_HSIAdjust.Visible = true;

                        // 显示进度条的百分比，就只是显示而已
                        this.uC_HSIAdjust.AdjustRGBValue = per;
                        // 向HSI BC存一份数据
                        uC_HSIAdjust.Coef = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[curIndex];
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 更新界面按钮的显示状态
        /// </summary>
        private void UpdateUIDisplay()
        {
            // Export is offered, the HSI choice is shown, and reset stays hidden on every show.
            this.uC_ADEITool.IsHasExport = true;

            this.radioButton_NormalHSI.Visible = true;

            this.crystalButton_ResetAdjust.Visible = false;
            // The balance controls follow the unlock flag, so an earlier unlock still applies
            // after the page is shown again.
            this.RefreshBalanceFeaturesVisibility();
        }

        /// <summary>
        /// 根据解锁状态刷新均衡功能的显示
        /// </summary>
        private void RefreshBalanceFeaturesVisibility()
        {
            // The balance button and the "为什么要均衡？" link are always shown or hidden together.
            bool isVisible = _isUnlockedByAdminCipher;
            this.crystalButton_AutoBalanced.Visible = isVisible;
            this.linkLabel_WhyBalance.Visible = isVisible;
        }

        /// <summary>
        /// 设置 RGB和HSI 范围
        /// </summary>
        private void SetValueMaxMin()
        {
            // RGB
            {
                #region RGB
                // Slider limits come from the algorithm library and are copied one field at a
                // time: 18 RGB limits, minimum and maximum of R, G and B for each of the three
                // primaries.
                AdjustRGBRange myRGBRange = new AdjustRGBRange();

                RGBRange rgbRange = new RGBRange();
                // The library fills the struct through ref, so it starts as a default instance.
                Nova.Correct.Algorithm.AdjustCoefficient.CalculateRGBRodRange(ref rgbRange);
                myRGBRange.RedRMax = rgbRange.RedRMax;
                myRGBRange.RedRMin = rgbRange.RedRMin;
                myRGBRange.RedGMax = rgbRange.RedGMax;
                myRGBRange.RedGMin = rgbRange.RedGMin;
                myRGBRange.RedBMax = rgbRange.RedBMax;
                myRGBRange.RedBMin = rgbRange.RedBMin;

                myRGBRange.GreenRMax = rgbRange.GreenRMax;
                myRGBRange.GreenRMin = rgbRange.GreenRMin;
                myRGBRange.GreenGMax = rgbRange.GreenGMax;
                myRGBRange.GreenGMin = rgbRange.GreenGMin;
                myRGBRange.GreenBMax = rgbRange.GreenBMax;
                myRGBRange.GreenBMin = rgbRange.GreenBMin;

                myRGBRange.BlueRMax = rgbRange.BlueRMax;
                myRGBRange.BlueRMin = rgbRange.BlueRMin;
                myRGBRange.BlueGMax = rgbRange.BlueGMax;
                myRGBRange.BlueGMin = rgbRange.BlueGMin;
                myRGBRange.BlueBMax = rgbRange.BlueBMax;
                myRGBRange.BlueBMin = rgbRange.BlueBMin;

                // Set before LoadRightAdjustValue so the control has its limits before values
                // arrive.
                uC_RGBAdjust.AdjustRGBRange = myRGBRange;
                #endregion
            }

            // HSI
            {
                #region HSI
                AdjustHSIRange myHSIRange = new AdjustHSIRange();

                HSIRange hsiRange = new HSIRange();
                // Filled by the library through ref, as for RGB.
                Nova.Correct.Algorithm.AdjustCoefficient.CalculateHSIRodRange(ref hsiRange);
                myHSIRange.RedHMax = hsiRange.RedHMax;
                myHSIRange.RedHMin = hsiRange.RedHMin;
                myHSIRange.RedSMax = hsiRange.RedSMax;
                myHSIRange.RedSMin = hsiRange.RedSMin;
                myHSIRange.RedIMax = hsiRange.RedIMax;
                myHSIRange.RedIMin = hsiRange.RedIMin;

                myHSIRange.GreenHMax = hsiRange.GreenHMax;
                myHSIRange.GreenHMin = hsiRange.GreenHMin;
                myHSIRange.GreenSMax = hsiRange.GreenSMax;
                myHSIRange.GreenSMin = hsiRange.GreenSMin;
                myHSIRange.GreenIMax = hsiRange.GreenIMax;
                myHSIRange.GreenIMin = hsiRange.GreenIMin;

                myHSIRange.BlueHMax = hsiRange.BlueHMax;
                myHSIRange.BlueHMin = hsiRange.BlueHMin;
                myHSIRange.BlueSMax = hsiRange.BlueSMax;
                myHSIRange.BlueSMin = hsiRange.BlueSMin;
                myHSIRange.BlueIMax = hsiRange.BlueIMax;
                myHSIRange.BlueIMin = hsiRange.BlueIMin;

                // Set before LoadRightAdjustValue so the HSI control has its limits before values
                // arrive.
                uC_HSIAdjust.AdjustHSIRange = myHSIRange;
                #endregion
            }
        }

        /// <summary>
        /// 加载批次名列表
        /// </summary>
        private void LoadBatchNameList()
        {
            #region 加载批次名列表
            // An empty CurrentBatchNum leaves the grid rows and currentBatchName as they were.
            if (Frm_MultiBatchControl.CommonData.CurrentBatchNum.Keys.Count > 0)
            {
                // All rows are rebuilt: cleared, then created in one call for the key count.
                dataGridView_BatchManage.Rows.Clear();
                dataGridView_BatchManage.Rows.Add(Frm_MultiBatchControl.CommonData.CurrentBatchNum.Keys.Count);
                int i = 0;
                // Row order follows the key enumeration order of CurrentBatchNum, and the row
                // index is not the batch index used as a coefficient key.
                foreach (string curBatch in Frm_MultiBatchControl.CommonData.CurrentBatchNum.Keys)
                {
                    dataGridView_BatchManage.Rows[i].Cells["CName"].Value = curBatch;
                    dataGridView_BatchManage.Rows[i].Selected = false;
                    i++;
                }

                // The first batch always becomes the chosen one after a reload.
                dataGridView_BatchManage.Rows[0].Selected = true;
                currentBatchName = dataGridView_BatchManage.Rows[0].Cells["CName"].Value.ToString();
                currentSelectRow = 0;

                // 清理状态数据
                for (int j = 0; j < dataGridView_BatchManage.Rows.Count; j++)
                {
                    // Every row is reset to white and unticked, so CView values are non-null
                    // before HandlerViewBatch casts them to bool.
                    this.dataGridView_BatchManage.Rows[j].DefaultCellStyle.BackColor = Color.White;
                    (this.dataGridView_BatchManage.Rows[j].Cells["CView"] as DataGridViewCheckBoxCell).Value = false;
                }

                // 默认进入的是第一个批次，把批次放在选择列表里进去
                dataGridView_BatchManage.Rows[currentSelectRow].DefaultCellStyle.BackColor = Color.FromArgb(51, 153, 255);

                // Only the first row is ticked and committed, so after a reload just that batch is
                // displayed.
                DataGridViewCheckBoxCell checkbtn = this.dataGridView_BatchManage.Rows[currentSelectRow].Cells["CView"] as DataGridViewCheckBoxCell;
                checkbtn.EditingCellFormattedValue = true;
                checkbtn.EditingCellValueChanged = true;
                checkbtn.Value = true;

                // Commits the edit so Value matches the ticked state when HandlerViewBatch reads
                // it.
                dataGridView_BatchManage.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            #endregion
        }
        #endregion
    }
}

/*
 * Provides a wizard step where the operator adjusts per-batch color-correction coefficients, as
 * raw RGB components or converted to HSI, while the checked batches are lit on the screen in a
 * test color. All state is shared through Frm_MultiBatchControl.CommonData. CurrentBatchNum maps a
 * batch name to an integer batch number, and coefficient dictionaries keyed by that number hold
 * the batch-setting values (ResultBatchSettingCoef), the working values edited here
 * (ResultAdjustBatchCoef) and the staging copies used by the balance dialog. Showing the control
 * refills the grid, sets slider ranges, loads the selected batch's values and repaints the screen;
 * hiding it closes the display. Slider edits store a cloned coefficient in ResultAdjustBatchCoef
 * and send it to the screen, and NextStep copies the working set into ResultBatchCoef when a
 * target batch exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using Nova.Control;
using Nova.IO.Port.ICommProcessorBase;
using SyveTra.GigabitSystem.Common;
using Nova.Correct;
using Nova.Correct.Algorithm;
using Nova.Correct.Algorithm.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.ScreenAreaAcquirer;
using SyveTra.GigabitSystem.Log;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Resource.Language;
using System.Collections;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using Nova.Windows.Forms;
using SyveTra.LCTServerMessageProxy;
using Color = System.Drawing.Color;
using AlgorithmColor = Nova.Correct.Algorithm.Common.Color;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Left side: a grid of batch names with a check column choosing which batches are lit. Right
    /// side: a color selector plus RGB and HSI adjustment panels, only one of which is visible at a
    /// time. The field pairs below keep the two sides in step.
    /// </summary>
    public class UC_BatchNormalAdjust : UC_Master
    {
        /// <summary>
        /// Holds the balance dialog. A new instance is created on each balance click and disposed
        /// once that dialog closes.
        /// </summary>
        private Frm_BalanceBatch Frm_BalanceBatch;
        private UC_ADEITool uC_ADEITool;
        private UC_DisplayView uC_DisplayView;
        private GroupBox groupBox_AdjustBatch;
        private GroupBox groupBox_ColorView;
        private UC_RGBAdjust uC_RGBAdjust;
        private CrystalButton crystalButton_AutoBalanced;
        private CrystalButton crystalButton_CancelAdjust;
        private GroupBox groupBox_AdjustCoef;
        private RadioButton radioButton_NormalRGB;
        private Label label_NormalAdjustType;
        private RadioButton radioButton_NormalHSI;
        private LinkLabel linkLabel_WhyBalance;
        private DataGridView dataGridView_BatchManage;
        private UC_HSIAdjust uC_HSIAdjust;
        private DataGridViewTextBoxColumn CName;
        private DataGridViewCheckBoxColumn CView;

        /// <summary>
        /// Default Chinese message texts; UpLoadLan replaces any of them found in the loaded
        /// language resource.
        /// </summary>
        private string strExportFileSuccess = "导出文件成功!";
        private string strExportFileFail = "导出文件失败!";
        private string strConfrmClearAdjustCoef = "是否撤销当前调节系数到初始值？";
        private string _strConfirmDel = "确认要删除当前选中批次信息吗？";
        private string _strNoSelectBatch = "请选中批次！";
        private string _strDelErr = "删除批次失败，原因：选中批次无法找到数据！";
        /// <summary>
        /// Batch whose coefficients the right-hand panels show. LoadRightAdjustValue copies it from
        /// currentBatchName, and the delete, cancel and balance actions act on it.
        /// </summary>
        private string _currentBatchName = string.Empty;
        /// <summary>
        /// Refreshed from the UC_BatchSetting_String resource section each time delete runs, not
        /// from this control's own section.
        /// </summary>
        private string strBatchMustTwo = "样本批次至少需要两个";
        /// <summary>
        /// True only while VisibleChanged refills the grid, so that RowEnter ignores the row events
        /// raised by that refill.
        /// </summary>
        private bool _isLoadViewInfo = false;
        private List<BatchNameObj> listObj = new List<BatchNameObj>();
        /// <summary>
        /// Name of the grid row last entered, set by RowEnter and LoadBatchNameList. The slider
        /// handlers only act when it is non-empty.
        /// </summary>
        private string currentBatchName = "";
        private int currentSelectRow = 0;

        private IContainer components = null;

        /// <summary>
        /// Designer setup must run first so the child controls exist before their events are
        /// subscribed. The display view's timer stays off, so colors change only on explicit
        /// events.
        /// </summary>
        public UC_BatchNormalAdjust()
        {
            InitializeComponent();
            uC_ADEITool.ExportEvent += new EventHandler(uC_ADEITool_ExportEvent);
            uC_ADEITool.ImportEvent += new EventHandler(uC_ADEITool_ImportEvent);
            uC_ADEITool.DelEvent += new EventHandler(uC_ADEITool_DelEvent);
            uC_RGBAdjust.ValueChangeEvent += new UC_RGBAdjust.ValueChangeEventHandler(uC_RGBAdjust_ValueChangeEvent);
            uC_HSIAdjust.ValueChangeEvent += new UC_HSIAdjust.ValueChangeEventHandler(uC_HSIAdjust_ValueChangeEvent);
            uC_RGBAdjust.ColorChangeEvent += new UC_RGBAdjust.ColorChangeHandler(uC_RGBAdjust_ColorChangeEvent);
            uC_HSIAdjust.ColorChangeEvent += new UC_HSIAdjust.ColorChangeHandler(uC_HSIAdjust_ColorChangeEvent);
            uC_DisplayView.DisplayColorEvent += new UC_DisplayView.DisplayColorEventHandler(uC_DisplayView_DisplayColorEvent);
            uC_DisplayView.BrightChangeEvent += new UC_DisplayView.BrightChangeEventHandler(uC_DisplayView_BrightChangeEvent);
            uC_DisplayView.TimerEnabled = false;
        }

        /// <summary>
        /// Reads the UC_BatchNormalAdjust_String section of the current language file. Keys are
        /// looked up in lower case, and only keys present in the table override a default. A null
        /// table leaves every string and header unchanged.
        /// </summary>
        public override void UpLoadLan()
        {
            base.UpLoadLan();
            base.UpLoadLan();

            #region 根据语言包更新界面

            Hashtable ht = null;
            MultiLanguageUtils.ReadLanguageResource(Frm_MultiBatchControl.CommonData.LangFile, "UC_BatchNormalAdjust_String",
                out ht);
            if (ht != null && ht.Contains("strExportFileSuccess".ToLower()))
            {
                strExportFileSuccess = (String) ht["strExportFileSuccess".ToLower()];
            }
            if (ht != null && ht.Contains("strExportFileFail".ToLower()))
            {
                strExportFileFail = (String) ht["strExportFileFail".ToLower()];
            }
            if (ht != null && ht.Contains("strConfrmClearAdjustCoef".ToLower()))
            {
                strConfrmClearAdjustCoef = (String) ht["strConfrmClearAdjustCoef".ToLower()];
            }
            if (ht != null && ht.Contains("_strConfirmDel".ToLower()))
            {
                _strConfirmDel = (String) ht["_strConfirmDel".ToLower()];
            }
            if (ht != null && ht.Contains("_strNoSelectBatch".ToLower()))
            {
                _strNoSelectBatch = (String) ht["_strNoSelectBatch".ToLower()];
            }
            if (ht != null && ht.Contains("_strDelErr".ToLower()))
            {
                _strDelErr = (String) ht["_strDelErr".ToLower()];
            }
            if (ht != null && ht.Contains("CName".ToLower()))
            {
                // Column headers are found by column Name, which is why CName and CView must keep
                // these names in the designer.
                dataGridView_BatchManage.Columns["CName"].HeaderText = (String) ht["CName".ToLower()];
            }
            if (ht != null && ht.Contains("CView".ToLower()))
            {
                dataGridView_BatchManage.Columns["CView"].HeaderText = (String) ht["CView".ToLower()];
            }
            #endregion

        }

        /// <summary>
        /// HSI and RGB panels route their color change to the same path, so the screen and the
        /// color selector follow whichever panel is active.
        /// </summary>
        private void uC_HSIAdjust_ColorChangeEvent(object sender, Color color)
        {
            DisplayTabColor(color);
        }

        private void uC_RGBAdjust_ColorChangeEvent(object sender, Color color)
        {
            DisplayTabColor(color);
        }

        /// <summary>
        /// The field is set before painting because DisPlayView and later handlers read
        /// _CurrentDisColor. The display view is updated last so its selection matches the color
        /// just painted.
        /// </summary>
        private void DisplayTabColor(Color color)
        {
            _CurrentDisColor = color;
            DisPlayView(_CurrentDisColor);
            uC_DisplayView.CurrentDisColor = _CurrentDisColor;
        }

        /// <summary>
        /// Runs only when CommonData reports a target batch. ResultBatchCoef is cleared and
        /// refilled with the same entries found in ResultAdjustBatchCoef, without calling
        /// CloneCoefficient. The method returns true in both cases, so moving forward is never
        /// blocked.
        /// </summary>
        public override bool NextStep()
        {
            if (Frm_MultiBatchControl.CommonData.IsHasTarget)
            {
                Frm_MultiBatchControl.CommonData.ResultBatchCoef.Clear();
                foreach (int index in Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Keys)
                {
                    Frm_MultiBatchControl.CommonData.ResultBatchCoef.Add(index, Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[index]);
                }
            }
            return true;
            
        }

        public override bool PreviousStep()
        {
            return base.PreviousStep();
        }

        /// <summary>
        /// The batch number comes from CurrentBatchNum using the entered row's name. The stored
        /// value is the result of CloneCoefficient on the event's coefficient. The screen repaint
        /// is skipped while IsFormShow reports true. The coefficient is then sent for the area list
        /// of _currentBatchName.
        /// </summary>
        private void uC_HSIAdjust_ValueChangeEvent(object sender, AdjustRGBValueEventArgs args)
        {
            if (!string.IsNullOrEmpty(currentBatchName))
            {
                string strBatchName = currentBatchName;
                int batchNum = GetCurrentBatchNameIndex(strBatchName,
                    Frm_MultiBatchControl.CommonData.CurrentBatchNum);
                Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNum] =
                    CloneCoefficient(args.AdjustCoefficient);
                if (!IsFormShow())
                {
                    DisPlayView(_CurrentDisColor);
                }
                // ListSelectAreaInfo must contain an entry for _currentBatchName here, because the
                // indexer is used directly without a lookup check.
                UpdateCoefficientDataByName(Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[_currentBatchName],
                    Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNum], _currentBatchName);

            }
        }

        /// <summary>
        /// Same flow as the HSI handler: it clones the edited coefficient into
        /// ResultAdjustBatchCoef, repaints unless IsFormShow, and sends the coefficient for the
        /// current batch's area.
        /// </summary>
        private void uC_RGBAdjust_ValueChangeEvent(object sender, AdjustRGBValueEventArgs args)
        {
            if (!string.IsNullOrEmpty(currentBatchName))
            {
                string strBatchName = currentBatchName;
                int batchNum = GetCurrentBatchNameIndex(strBatchName,
                    Frm_MultiBatchControl.CommonData.CurrentBatchNum);
                Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNum] =
                    CloneCoefficient(args.AdjustCoefficient);
                if (!IsFormShow())
                {
                    DisPlayView(_CurrentDisColor);
                }
                UpdateCoefficientDataByName(Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[_currentBatchName],
                    Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNum], _currentBatchName);
            }
        }

        private void uC_ADEITool_ImportEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Serializes the whole CommonData object as CommonDataEx to the chosen XML file. Because
        /// the writer is opened with append false, an existing file is overwritten. A cancelled
        /// dialog does nothing.
        /// </summary>
        private void uC_ADEITool_ExportEvent(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Xml|*.xml";
                DialogResult result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    string fileName = dlg.FileName;
                    StreamWriter sw = null;
                    try
                    {
                        XmlSerializer xs = new XmlSerializer(typeof (CommonDataEx));
                        sw = new StreamWriter(fileName, false);
                        XmlWriter xmlwrite = XmlWriter.Create(sw);
                        xs.Serialize(xmlwrite, Frm_MultiBatchControl.CommonData);
                        // The owner is the grandparent cast to Form; if the grandparent is not a
                        // Form, the message box gets a null owner.
                        ShowCustomMessageBox(this.Parent.Parent as Form, strExportFileSuccess, "", MessageBoxButtons.OK,
                                                         MessageBoxIconType.Information);
                    }
                    catch (Exception em)
                    {
                        // The exception text is appended to the failure message, so the operator
                        // sees the reason next to the localized text.
                        ShowCustomMessageBox(this.Parent.Parent as Form, strExportFileFail + em.Message, "", MessageBoxButtons.OK,
                                                         MessageBoxIconType.Information);
                    }
                    finally
                    {
                        // Runs on both success and failure, so the file handle is closed even when
                        // serialization throws.
                        if (sw != null)
                        {
                            sw.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Before the dialog opens, the three Balance* dictionaries are cleared and seeded, each
        /// with its own clone of every working coefficient. This happens only when all four
        /// dictionaries exist. All display output is closed while the dialog is modal. On OK, the
        /// current batch's working coefficient is replaced by a clone of its
        /// BalanceChatAdjustBatchCoef entry. On any other result, the unchanged working coefficient
        /// is sent back to the screen.
        /// </summary>
        private void crystalButton_AutoBalanced_Click(object sender, EventArgs e)
        {
            Frm_BalanceBatch = new Frm_BalanceBatch();
            Frm_BalanceBatch.UpdateFont(Frm_MultiBatchControl.CommonData.CurrentFont);
            Frm_BalanceBatch.UpdateLanguage(Frm_MultiBatchControl.CommonData.LangFile, "");
            //先把已调的系数，克隆到暂存集合中供Frm_BalanceBatch使用
            if (Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef != null &&
                Frm_MultiBatchControl.CommonData.BalanceAdjustBatchCoef != null
                && Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef != null &&
                Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef != null)
            {
                //清除缓存数据
                Frm_MultiBatchControl.CommonData.BalanceAdjustBatchCoef.Clear();
                Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef.Clear();
                Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef.Clear();
                // Each batch gets three independent clones, so edits made inside the dialog to one
                // staging dictionary do not reach the others or the working set.
                foreach (int batchNum in Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Keys)
                {
                    Frm_MultiBatchControl.CommonData.BalanceAdjustBatchCoef.Add(batchNum,
                        CloneCoefficient(Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNum]));
                    Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef.Add(batchNum,
                        CloneCoefficient(Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNum]));
                    Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef.Add(batchNum,
                        CloneCoefficient(Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNum]));
                }
            }

            CloseAllDisplay();
            Frm_BalanceBatch.CurrentBatchName = _currentBatchName;
            Frm_BalanceBatch.StartPosition = FormStartPosition.CenterParent;
            // The batch number is resolved before the dialog opens; the OK and cancel branches
            // both use it.
            int batchNum1 = GetCurrentBatchNameIndex(_currentBatchName,
                Frm_MultiBatchControl.CommonData.CurrentBatchNum);
            if (Frm_BalanceBatch.ShowDialog(this) == DialogResult.OK)
            {
                //染屏
                DisPlayView(_CurrentDisColor);
                // Removing the key and then adding it replaces the entry for this batch number;
                // other batches keep their working values.
                Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Remove(batchNum1);
                Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Add(batchNum1,
                    CloneCoefficient(
                        Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[
                            batchNum1]));
            }
            else
            {
                //染屏
                DisPlayView(_CurrentDisColor);
                //还原调节系数
                UpdateCoefficientDataByName(Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[_currentBatchName],
                    Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNum1], _currentBatchName);
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            // The sliders are reloaded because the working coefficient may have changed.
            Frm_BalanceBatch.Dispose();
            LoadRightAdjustValue();
        }

        /// <summary>
        /// Hides the add and import buttons of the tool strip. Every column is made non-sortable so
        /// rows stay in the order LoadBatchNameList wrote them.
        /// </summary>
        private void UC_BatchNormalAdjust_Load(object sender, EventArgs e)
        {
            uC_ADEITool.IsHasAdd = false;
            uC_ADEITool.IsHasImport = false;
            for (int i = 0; i < dataGridView_BatchManage.Columns.Count; i++)
            {
                dataGridView_BatchManage.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Only stores the brightness; it takes effect at the next DisPlayView call.
        /// </summary>
        private void uC_DisplayView_BrightChangeEvent(int brightValue)
        {
            _bright = brightValue;
        }

        /// <summary>
        /// The screen is repainted first, then the visible adjustment panel is told which primary
        /// color is now shown.
        /// </summary>
        private void uC_DisplayView_DisplayColorEvent(Color color)
        {
            _CurrentDisColor = color;

            //触发后再染屏
            DisPlayView(_CurrentDisColor);

            SetAdjustTabIndex();
        }

        /// <summary>
        /// Only Red, Green, Blue and Lime reach the adjustment panels; any other color leaves their
        /// current color unchanged. System.Drawing.Color equality also compares named-color state,
        /// so Color.FromArgb(255, 0, 0) does not match Color.Red here. Green (0,128,0) and Lime
        /// (0,255,0) are both accepted.
        /// </summary>
        private void SetAdjustTabIndex()
        {
            if (_CurrentDisColor == Color.Red || _CurrentDisColor == Color.Green || _CurrentDisColor == Color.Blue ||
                _CurrentDisColor == Color.Lime)
            {
                if (radioButton_NormalRGB.Checked)
                {
                    uC_RGBAdjust.CurrentDisColor = _CurrentDisColor;
                }
                else
                {
                    uC_HSIAdjust.CurrentDisColor = _CurrentDisColor;
                }
            }
        }

        /// <summary>
        /// 显示指定颜色
        /// </summary>
        /// <param name="color"></param>
        private void DisPlayView(Color color)
        {
            // Copies the visible-batch names into a new list, so the list passed to the display
            // call is not changed by later edits of _batchViewNameList. A null list gives an empty
            // one.
            List<string> listBatchName = new List<string>();
            if (_batchViewNameList != null)
            {
                for (int i = 0; i < _batchViewNameList.Count; i++)
                {
                    listBatchName.Add(_batchViewNameList[i]);
                }
            }
            // Writes the IsExtend flag to the system log before each repaint.
            SystemLogCtrl.Error(string.Format("isExpand 2:{0}", Frm_MultiBatchControl.CommonData.IsExtend));

            // Sends the chosen color and the stored brightness for every batch in the copied list,
            // passing CommonData.IsExtend through.
            DisplayListByBatchNames(true, listBatchName, color, _bright, false, Frm_MultiBatchControl.CommonData.IsExtend);
        }

        /// <summary>
        /// Deletion is refused while BatchSData holds two or fewer batches. For example, with three
        /// batches one can be deleted, but after that the next attempt is refused. After
        /// confirmation, the selected batch's row and every per-name and per-number entry in
        /// CommonData are removed. If it was the target batch, the target is cleared.
        /// </summary>
        private void uC_ADEITool_DelEvent(object sender, EventArgs e)
        {
            Hashtable ht = null;
            MultiLanguageUtils.ReadLanguageResource(Frm_MultiBatchControl.CommonData.LangFile,
                "UC_BatchSetting_String",
                out ht);
            if (ht != null && ht.Contains("strBatchMustTwo".ToLower()))
            {
                strBatchMustTwo = (String) ht["strBatchMustTwo".ToLower()];
            }

            if (Frm_MultiBatchControl.CommonData.BatchSData.Count <= 2)
            {
                ShowCustomMessageBox(this.Parent.Parent as Form, strBatchMustTwo, "", MessageBoxButtons.OK,
                                                 MessageBoxIconType.Information);
                return;
            }

            if (ShowCustomMessageBox(this.Parent.Parent as Form, _strConfirmDel, "", MessageBoxButtons.OKCancel,
                                                 MessageBoxIconType.Information) == DialogResult.OK)
            {
                if (string.IsNullOrEmpty(_currentBatchName))
                {
                    ShowCustomMessageBox(this.Parent.Parent as Form, _strNoSelectBatch, "", MessageBoxButtons.OK,
                                                     MessageBoxIconType.Information);
                }
                else
                {
                    string strBatchName = string.Empty;
                    strBatchName = _currentBatchName;
                    int selectRow = 0;
                    // Scans every row and keeps the last row whose name matches. If none matches,
                    // selectRow stays 0.
                    for (int i = 0; i < dataGridView_BatchManage.Rows.Count; i++)
                    {
                        if (dataGridView_BatchManage.Rows[i].Cells["CName"].Value.ToString().Equals(strBatchName))
                        {
                            selectRow = i;
                        }
                    }
                    if (Frm_MultiBatchControl.CommonData.BatchNameList.Contains(strBatchName))
                    {
                        dataGridView_BatchManage.Rows.Remove(dataGridView_BatchManage.Rows[selectRow]);
                        Frm_MultiBatchControl.CommonData.BatchNameList.Remove(strBatchName);
                        Frm_MultiBatchControl.CommonData.DicGunValueDT.Remove(strBatchName);
                        Frm_MultiBatchControl.CommonData.BatchNameList.Remove(strBatchName);
                        Frm_MultiBatchControl.CommonData.BatchSData.Remove(strBatchName);
                        Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.Remove(strBatchName);
                        // The batch number must be looked up before CurrentBatchNum.Remove,
                        // because the name-to-number mapping is what that lookup reads.
                        int iBatchNum = GetCurrentBatchNameIndex(strBatchName,
                            Frm_MultiBatchControl.CommonData.CurrentBatchNum);
                        Frm_MultiBatchControl.CommonData.ColorTemperatureAdjustBatchCoef.Remove(iBatchNum);
                        Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Remove(iBatchNum);

                        Frm_MultiBatchControl.CommonData.UsingBatchCoefObj.Remove(strBatchName);

                        Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef.Remove(iBatchNum);
                        Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef.Remove(iBatchNum);
                        Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef.Remove(iBatchNum);
                        Frm_MultiBatchControl.CommonData.BalanceAdjustBatchCoef.Remove(iBatchNum);
                        Frm_MultiBatchControl.CommonData.ResultBatchCoef.Remove(iBatchNum);
                        Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Remove(iBatchNum);
                        Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Remove(iBatchNum);
                        Frm_MultiBatchControl.CommonData.CurrentBatchNum.Remove(strBatchName);
                    }
                    else
                    {
                        // Shown when the selected name is not in BatchNameList. Nothing is removed
                        // in that case.
                        ShowCustomMessageBox(this.Parent.Parent as Form, _strDelErr, "",
                                                         MessageBoxButtons.OK,
                                                         MessageBoxIconType.Information);
                        return;
                    }
                    // Clearing both fields keeps IsHasTarget and StrTargetBatchName consistent, so
                    // NextStep and LoadRightAdjustValue no longer treat a deleted batch as the
                    // target.
                    if (strBatchName.Equals(Frm_MultiBatchControl.CommonData.StrTargetBatchName))
                    {
                        Frm_MultiBatchControl.CommonData.StrTargetBatchName = "";
                        Frm_MultiBatchControl.CommonData.IsHasTarget = false;
                    }

                }

            }
        }

        /// <summary>
        /// On show, with CommonData and its ServerProxy set, the control reloads in a fixed order.
        /// The grid is filled first, which sets currentBatchName to row 0. Slider ranges are set
        /// before values are loaded. The working coefficients from earlier visits are kept. The
        /// panels are loaded, the screen is painted red, and hardware correction is switched on.
        /// The visible-batch list is rebuilt from the check column, and the screen is repainted in
        /// the active panel's color.
        /// </summary>
        private void UC_BatchNormalAdjust_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                if (Frm_MultiBatchControl.CommonData != null && Frm_MultiBatchControl.CommonData.ServerProxy != null)
                {
                    ServerProxy = Frm_MultiBatchControl.CommonData.ServerProxy;
                    AllCommPortLedDisplayDic = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic;
                    // Raised before LoadBatchNameList so that the RowEnter events triggered by
                    // refilling the grid return early.
                    _isLoadViewInfo = true;
                    LoadBatchNameList();
                    SetValueMaxMin();
                    // With false, ClonePreStepCoefData leaves ResultAdjustBatchCoef as it is
                    // instead of resetting it from ResultBatchSettingCoef.
                    ClonePreStepCoefData(false);
                    LoadRightAdjustValue();
                    //----------批次染屏 20160330修改--提前到界面进入时就开始染屏
                    SystemLogCtrl.Error(string.Format("isExpand 1"));
                    DisPlayView(Color.Red);
                    SetHWCorrectionSwitchState(true, CorrectType.CorrectionCoefficient);
                    HandlerViewBatch();
                    if (radioButton_NormalRGB.Checked)
                    {
                        DisplayTabColor(uC_RGBAdjust.CurrentDisColor);
                        _CurrentDisColor = uC_RGBAdjust.CurrentDisColor;
                    }
                    else if (radioButton_NormalHSI.Checked)
                    {
                        DisplayTabColor(uC_HSIAdjust.CurrentDisColor);
                        _CurrentDisColor = uC_HSIAdjust.CurrentDisColor;
                    }
                    _isLoadViewInfo = false;
                   
                }
            }
            else
            {
                // Hiding the step turns off all screen output, so the test color does not stay on
                // after leaving.
                CloseAllDisplay();
            }
        }

        /// <summary>
        /// 处理当前显示批次集合
        /// </summary>
        private void HandlerViewBatch()
        {
            if (_batchViewNameList != null)
            {
                _batchViewNameList.Clear();
            }
            for (int i = 0; i < dataGridView_BatchManage.Rows.Count; i++)
            {
                _batchViewNameList = _batchViewNameList ?? new List<string>();

                string text = dataGridView_BatchManage.Rows[i].Cells["CName"].Value.ToString();
                DataGridViewCheckBoxCell cell = dataGridView_BatchManage.Rows[i].Cells["CView"] as DataGridViewCheckBoxCell;
                if ((bool)cell.Value)
                {
                    if (!_batchViewNameList.Contains(text))
                    {
                        _batchViewNameList.Add(text);
                    }
                }
                else
                {
                    _batchViewNameList.Remove(text);
                }
            }
        }

        /// <summary>
        /// 显示或是关闭表格中勾选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_BatchManage_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            if (e.ColumnIndex == dataGridView_BatchManage.Columns["CView"].Index)
            {
                _batchViewNameList = _batchViewNameList ?? new List<string>();

                string text = dataGridView_BatchManage.Rows[e.RowIndex].Cells["CName"].Value.ToString();
                DataGridViewCheckBoxCell cell = (dataGridView_BatchManage.Rows[e.RowIndex].Cells[e.ColumnIndex]) as DataGridViewCheckBoxCell;
                if ((bool)cell.EditingCellFormattedValue)
                {
                    if (!_batchViewNameList.Contains(text))
                    {
                        _batchViewNameList.Add(text);
                    }
                }
                else
                {
                    _batchViewNameList.Remove(text);
                }
            }
            DisplayTabColor(_CurrentDisColor);
        }

        /// <summary>
        ///     更换调节方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_NormalHSI_Click(object sender, EventArgs e)
        {
            if (radioButton_NormalRGB.Checked)
            {
                uC_RGBAdjust.CurrentDisColor = _CurrentDisColor;
                uC_RGBAdjust.Visible = true;
                uC_HSIAdjust.Visible = false;
                DisplayTabColor(uC_RGBAdjust.CurrentDisColor);
                _CurrentDisColor = uC_RGBAdjust.CurrentDisColor;
            }
            else if (radioButton_NormalHSI.Checked)
            {
                bool isNormal = true;
                AdjustHSIValue adjustHSIValue = new AdjustHSIValue();
                RGB rgb;
                HSI hsi = new HSI();
                int batchNum1 = GetCurrentBatchNameIndex(_currentBatchName,
                    Frm_MultiBatchControl.CommonData.CurrentBatchNum);
                // The red row's R, G and B coefficients are converted as the Red primary; the same
                // hsi struct is reused for green and blue below.
                rgb.R = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNum1].RedR;
                rgb.G = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNum1].RedG;
                rgb.B = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNum1].RedB;
                if (!AdjustCoefficient.IsRGBtoHSI(AlgorithmColor.Red, rgb, ref hsi))
                {
                    isNormal = false;
                }
                else
                {
                    adjustHSIValue.RedH = hsi.H;
                    adjustHSIValue.RedS = hsi.S;
                    adjustHSIValue.RedI = hsi.I;
                }
                rgb.R = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNum1].GreenR;
                rgb.G = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNum1].GreenG;
                rgb.B = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNum1].GreenB;
                if (!AdjustCoefficient.IsRGBtoHSI(AlgorithmColor.Green, rgb, ref hsi))
                {
                    isNormal = false;
                }
                else
                {
                    adjustHSIValue.GreenH = hsi.H;
                    adjustHSIValue.GreenS = hsi.S;
                    adjustHSIValue.GreenI = hsi.I;
                }
                rgb.R = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNum1].BlueR;
                rgb.G = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNum1].BlueG;
                rgb.B = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNum1].BlueB;
                if (!AdjustCoefficient.IsRGBtoHSI(AlgorithmColor.Blue, rgb, ref hsi))
                {
                    isNormal = false;
                }
                else
                {
                    adjustHSIValue.BlueH = hsi.H;
                    adjustHSIValue.BlueS = hsi.S;
                    adjustHSIValue.BlueI = hsi.I;
                }
                // A single failed primary is enough to reject HSI mode. The RGB radio is
                // re-checked so the radios match the visible panel.
                if (!isNormal)
                {
                    radioButton_NormalRGB.Checked = true;
                    uC_RGBAdjust.Visible = true;
                    uC_HSIAdjust.Visible = false;
                    DisplayTabColor(uC_RGBAdjust.CurrentDisColor);
                    _CurrentDisColor = uC_RGBAdjust.CurrentDisColor;
                    ShowCustomMessageBox(this.Parent.Parent as Form, strCurrentColorError, "", MessageBoxButtons.OK,
                                                     MessageBoxIconType.Information);
                    return;
                }
                // The HSI panel receives both the converted values and the raw working coefficient
                // it was derived from.
                uC_HSIAdjust.AdjustRGBValue = adjustHSIValue;
                uC_HSIAdjust.Coef = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNum1];
                uC_HSIAdjust.CurrentDisColor = _CurrentDisColor;
                uC_RGBAdjust.Visible = false;
                uC_HSIAdjust.Visible = true;
                DisplayTabColor(uC_HSIAdjust.CurrentDisColor);
                _CurrentDisColor = uC_HSIAdjust.CurrentDisColor;
            }
            LoadRightAdjustValue();
        }


        /// <summary>
        ///     撤销调节
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_CancelAdjust_Click(object sender, EventArgs e)
        {
            if (
                 Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strConfrmClearAdjustCoef, "",
                                                  MessageBoxButtons.YesNo, MessageBoxIconType.Question) ==
                DialogResult.No)
            {
                return;
            }
            ClonePreStepCoefData(true);
            LoadRightAdjustValue();
            if (!IsFormShow())
            {
                DisplayTabColor(_CurrentDisColor);
            }
            int batchNum = GetCurrentBatchNameIndex(_currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
            UpdateCoefficientDataByName(Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[_currentBatchName],
                Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[batchNum], _currentBatchName);
        }

        /// <summary>
        ///     切换批次时更改右边数据集显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_BatchManage_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (sender is DataGridViewCheckBoxCell)
            {
                return;
            }
            if (_isLoadViewInfo)
            {
                return;
            }
            for (int i = 0; i < dataGridView_BatchManage.Rows.Count; i++)
            {
                dataGridView_BatchManage.Rows[i].DefaultCellStyle.BackColor = Color.White;
            }
            dataGridView_BatchManage.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(51, 153, 255);
            currentBatchName = dataGridView_BatchManage.Rows[e.RowIndex].Cells["CName"].Value.ToString();
            currentSelectRow = e.RowIndex;
            System.Diagnostics.Debug.WriteLine("DEV--当前批次信息：" + currentBatchName);
            DataGridViewCheckBoxCell dgcell = (dataGridView_BatchManage.Rows[e.RowIndex].Cells["CView"]) as DataGridViewCheckBoxCell;
            // Setting the editing value and then calling CommitEdit makes the checkbox's new state
            // become the cell's Value before the loop reads it.
            dgcell.EditingCellFormattedValue = true;
            dgcell.EditingCellValueChanged = true;
            dataGridView_BatchManage.CommitEdit(DataGridViewDataErrorContexts.Commit);

            if (!string.IsNullOrEmpty(currentBatchName))
            {
                LoadRightAdjustValue();
            }
            // A fresh list is built on each row change. Entering a row therefore adds that batch
            // to the visible set while keeping any other checked rows.
            _batchViewNameList = new List<string>();
            for (int i = 0; i < dataGridView_BatchManage.Rows.Count; i++)
            {
                string text = dataGridView_BatchManage.Rows[i].Cells["CName"].Value.ToString();
                DataGridViewCheckBoxCell cell = dataGridView_BatchManage.Rows[i].Cells["CView"] as DataGridViewCheckBoxCell;
                if ((bool)cell.Value)
                {
                    if (!_batchViewNameList.Contains(text))
                    {
                        _batchViewNameList.Add(text);
                    }
                }
                else
                {
                    _batchViewNameList.Remove(text);
                }
            }
            DisplayTabColor(_CurrentDisColor);
        }
        /// <summary>
        ///     克隆上一步批次设置的系数到当前批次的调节系数
        ///     isConstraint为true时才执行克隆
        /// </summary>
        private void ClonePreStepCoefData(bool isConstraint)
        {
            if (Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef != null &&
                Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef != null)
            {
                if (isConstraint)
                {
                    int batchNum = GetCurrentBatchNameIndex(_currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
                    Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Remove(batchNum);
                    Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Add(batchNum,
                        CloneCoefficient(Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef[batchNum]));
                }
            }
           
        }

        /// <summary>
        ///     加载调节值到右边集
        /// </summary>
        private void LoadRightAdjustValue()
        {
            if (!string.IsNullOrEmpty(currentBatchName))
            {
                _currentBatchName = currentBatchName;
                groupBox_AdjustBatch.Enabled = true;
                //目标批次置为不可调
                if (Frm_MultiBatchControl.CommonData.IsHasTarget)
                {
                    if (currentBatchName.Equals(Frm_MultiBatchControl.CommonData.StrTargetBatchName))
                    {
                        groupBox_AdjustBatch.Enabled = false;
                    }
                }
                int _batchNum = GetCurrentBatchNameIndex(currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
                if (Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.ContainsKey(_batchNum))
                {
                    if (radioButton_NormalRGB.Checked)
                    {
                        // Nine values, one per primary row (red, green, blue) and channel (R, G,
                        // B), copied one to one from the working coefficient.
                        AdjustRGBValue adjustRgbValue = new AdjustRGBValue();
                        #region 加载调节值
                        adjustRgbValue.RedR = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[_batchNum].RedR;
                        adjustRgbValue.RedG = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[_batchNum].RedG;
                        adjustRgbValue.RedB = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[_batchNum].RedB;
                        adjustRgbValue.GreenR = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[_batchNum].GreenR;
                        adjustRgbValue.GreenG = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[_batchNum].GreenG;
                        adjustRgbValue.GreenB = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[_batchNum].GreenB;
                        adjustRgbValue.BlueR = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[_batchNum].BlueR;
                        adjustRgbValue.BlueG = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[_batchNum].BlueG;
                        adjustRgbValue.BlueB = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[_batchNum].BlueB;
                        #endregion
                        uC_RGBAdjust.Visible = true;
                        uC_HSIAdjust.Visible = false;
                        uC_RGBAdjust.AdjustRGBValue = adjustRgbValue;
                        uC_RGBAdjust.Coef = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[_batchNum];
                    }
                    else if (radioButton_NormalHSI.Checked)
                    {
                        AdjustHSIValue adjustHSIValue = new AdjustHSIValue();
                        RGB rgb;
                        HSI hsi = new HSI();
                        #region 加载调节值
                        rgb.R = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[_batchNum].RedR;
                        rgb.G = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[_batchNum].RedG;
                        rgb.B = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[_batchNum].RedB;
                        // A successful conversion keeps HSI mode enabled and checked.
                        if (AdjustCoefficient.IsRGBtoHSI(AlgorithmColor.Red, rgb, ref hsi))
                        {
                            adjustHSIValue.RedH = hsi.H;
                            adjustHSIValue.RedS = hsi.S;
                            adjustHSIValue.RedI = hsi.I;
                            radioButton_NormalHSI.Enabled = true;
                            radioButton_NormalHSI.Checked = true;
                        }
                        else
                        {
                            // When a conversion fails, the radios switch to RGB and the method
                            // calls itself. That second pass takes the RGB branch, which never
                            // recurses, so the recursion is one level deep.
                            radioButton_NormalHSI.Checked = false;
                            radioButton_NormalRGB.Checked = true;
                            LoadRightAdjustValue();
                            return;
                        }
                        rgb.R = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[_batchNum].GreenR;
                        rgb.G = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[_batchNum].GreenG;
                        rgb.B = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[_batchNum].GreenB;
                        if (AdjustCoefficient.IsRGBtoHSI(AlgorithmColor.Green, rgb, ref hsi))
                        {
                            adjustHSIValue.GreenH = hsi.H;
                            adjustHSIValue.GreenS = hsi.S;
                            adjustHSIValue.GreenI = hsi.I;
                            radioButton_NormalHSI.Enabled = true;
                            radioButton_NormalHSI.Checked = true;
                        }
                        else
                        {
                            radioButton_NormalHSI.Checked = false;
                            radioButton_NormalRGB.Checked = true;
                            LoadRightAdjustValue();
                            return;
                        }
                        rgb.R = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[_batchNum].BlueR;
                        rgb.G = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[_batchNum].BlueG;
                        rgb.B = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[_batchNum].BlueB;
                        if (AdjustCoefficient.IsRGBtoHSI(AlgorithmColor.Blue, rgb, ref hsi))
                        {
                            adjustHSIValue.BlueH = hsi.H;
                            adjustHSIValue.BlueS = hsi.S;
                            adjustHSIValue.BlueI = hsi.I;
                            radioButton_NormalHSI.Enabled = true;
                            radioButton_NormalHSI.Checked = true;
                        }
                        else
                        {
                            radioButton_NormalHSI.Checked = false;
                            radioButton_NormalRGB.Checked = true;
                            LoadRightAdjustValue();
                            return;
                        }
                        #endregion
                        // This is reached only when all three primaries converted, so the HSI
                        // panel never shows partly filled values.
                        uC_RGBAdjust.Visible = false;
                        uC_HSIAdjust.Visible = true;
                        uC_HSIAdjust.AdjustRGBValue = adjustHSIValue;
                        uC_HSIAdjust.Coef = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[_batchNum];
                    }
                }
            }
        }

        /// <summary>
        ///     设置参数最大最小值
        /// </summary>
        private void SetValueMaxMin()
        {
            RGBRange rgbRange = new RGBRange();
            AdjustCoefficient.CalculateRGBRodRange(ref rgbRange);
            HSIRange hsiRange = new HSIRange();
            AdjustCoefficient.CalculateHSIRodRange(ref hsiRange);
            AdjustRGBRange adjustRgbRange = new AdjustRGBRange();
            adjustRgbRange.RedRMax = rgbRange.RedRMax;
            adjustRgbRange.RedRMin = rgbRange.RedRMin;
            adjustRgbRange.RedGMax = rgbRange.RedGMax;
            adjustRgbRange.RedGMin = rgbRange.RedGMin;
            adjustRgbRange.RedBMax = rgbRange.RedBMax;
            adjustRgbRange.RedBMin = rgbRange.RedBMin;
            adjustRgbRange.GreenRMax = rgbRange.GreenRMax;
            adjustRgbRange.GreenRMin = rgbRange.GreenRMin;
            adjustRgbRange.GreenGMax = rgbRange.GreenGMax;
            adjustRgbRange.GreenGMin = rgbRange.GreenGMin;
            adjustRgbRange.GreenBMax = rgbRange.GreenBMax;
            adjustRgbRange.GreenBMin = rgbRange.GreenBMin;
            adjustRgbRange.BlueRMax = rgbRange.BlueRMax;
            adjustRgbRange.BlueRMin = rgbRange.BlueRMin;
            adjustRgbRange.BlueGMax = rgbRange.BlueGMax;
            adjustRgbRange.BlueGMin = rgbRange.BlueGMin;
            adjustRgbRange.BlueBMax = rgbRange.BlueBMax;
            adjustRgbRange.BlueBMin = rgbRange.BlueBMin;
            uC_RGBAdjust.AdjustRGBRange = adjustRgbRange;
            AdjustHSIRange adjustHSIRange = new AdjustHSIRange();
            adjustHSIRange.RedHMax = hsiRange.RedHMax;
            adjustHSIRange.RedHMin = hsiRange.RedHMin;
            adjustHSIRange.RedSMax = hsiRange.RedSMax;
            adjustHSIRange.RedSMin = hsiRange.RedSMin;
            adjustHSIRange.RedIMax = hsiRange.RedIMax;
            adjustHSIRange.RedIMin = hsiRange.RedIMin;
            adjustHSIRange.GreenHMax = hsiRange.GreenHMax;
            adjustHSIRange.GreenHMin = hsiRange.GreenHMin;
            adjustHSIRange.GreenSMax = hsiRange.GreenSMax;
            adjustHSIRange.GreenSMin = hsiRange.GreenSMin;
            adjustHSIRange.GreenIMax = hsiRange.GreenIMax;
            adjustHSIRange.GreenIMin = hsiRange.GreenIMin;
            adjustHSIRange.BlueHMax = hsiRange.BlueHMax;
            adjustHSIRange.BlueHMin = hsiRange.BlueHMin;
            adjustHSIRange.BlueSMax = hsiRange.BlueSMax;
            adjustHSIRange.BlueSMin = hsiRange.BlueSMin;
            adjustHSIRange.BlueIMax = hsiRange.BlueIMax;
            adjustHSIRange.BlueIMin = hsiRange.BlueIMin;
            uC_HSIAdjust.AdjustHSIRange = adjustHSIRange;
        }

        /// <summary>
        /// Does nothing when CurrentBatchNum is empty, leaving any existing rows in place.
        /// Otherwise it writes one row per batch name in the dictionary's key order. Row 0 is
        /// selected, highlighted and the only checked row, and becomes currentBatchName. For
        /// example, keys A, B and C give rows 0 to 2, with A active.
        /// </summary>
        private void LoadBatchNameList()
        {
            if (Frm_MultiBatchControl.CommonData.CurrentBatchNum.Keys.Count > 0)
            {
                dataGridView_BatchManage.Rows.Clear();

                //根据相应批次名称，加载批次数量             
                dataGridView_BatchManage.Rows.Add(Frm_MultiBatchControl.CommonData.CurrentBatchNum.Keys.Count);
                int i = 0;
                bool isSelected = false;
                int selectTarget = 0;
                int selectNormal = 0;
                foreach (string strBatchName in Frm_MultiBatchControl.CommonData.CurrentBatchNum.Keys)
                {
                    dataGridView_BatchManage.Rows[i].Cells["CName"].Value = strBatchName;
                    dataGridView_BatchManage.Rows[i].Selected = false;
                    if(Frm_MultiBatchControl.CommonData.IsHasTarget)
                    {
                        if (strBatchName.Equals(Frm_MultiBatchControl.CommonData.StrTargetBatchName))
                        {
                            selectTarget = i;
                        }
                    }
                    else
                    {
                        if (!isSelected)
                        {
                            selectNormal = i;
                        }
                    }
                   
                    i++;
                }
                // Row 0 is always chosen, whether or not a target batch exists.
                dataGridView_BatchManage.Rows[0].Selected = true;
                currentBatchName = dataGridView_BatchManage.Rows[0].Cells["CName"].Value.ToString();
                currentSelectRow = 0;
                for (int i1 = 0; i1 < dataGridView_BatchManage.Rows.Count; i1++)
                {
                    // Every check is cleared first, so each cell holds a bool before
                    // HandlerViewBatch and RowEnter cast cell.Value.
                    dataGridView_BatchManage.Rows[i1].DefaultCellStyle.BackColor = Color.White;
                    ((DataGridViewCheckBoxCell) dataGridView_BatchManage.Rows[i1].Cells["CView"]).Value = false;
                }
                dataGridView_BatchManage.Rows[currentSelectRow].DefaultCellStyle.BackColor = Color.FromArgb(51, 153, 255);
                DataGridViewCheckBoxCell dgcell = (dataGridView_BatchManage.Rows[currentSelectRow].Cells["CView"]) as DataGridViewCheckBoxCell;
                // The editing value, the Value and a commit are all set so that both the edit
                // state and the committed value read true for row 0.
                dgcell.EditingCellFormattedValue = true;
                dgcell.EditingCellValueChanged = true;
                dgcell.Value = true;
                dataGridView_BatchManage.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }


        }

        /// <summary>
        /// Opens the help file at CurrentChmPath on the topic named by the balance help index
        /// followed by ".html".
        /// </summary>
        private void linkLabel_WhyBalance_LinkClicked(object sender,
            LinkLabelLinkClickedEventArgs e)
        {
            Help.ShowHelp(ParentForm, Frm_MultiBatchControl.CurrentChmPath, HelpNavigator.Topic,
                GetHelpLikIndex(HelpLinkType.WhyBalance) + ".html");
        }

        private void dataGridView_BatchManage_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        } 

        private void dataGridView_BatchManage_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void dataGridView_BatchManage_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {

        }

        private void dataGridView_BatchManage_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        private void dataGridView_BatchManage_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGridView_BatchManage_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
        }

        /// <summary>
        /// Releases the designer component container if present, then lets the base class dispose
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Designer-built layout: the batch grid on the left and the adjustment group on the right,
        /// with the RGB panel visible and checked and the HSI panel hidden at the same position.
        /// Both radio buttons use radioButton_NormalHSI_Click. The grid enters edit mode on cell
        /// entry, allows no user-added rows, and uses cell selection, which is why RowEnter paints
        /// the row highlight itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_AdjustBatch = new GroupBox();
            this.groupBox_AdjustCoef = new GroupBox();
            this.linkLabel_WhyBalance = new LinkLabel();
            this.label_NormalAdjustType = new Label();
            this.radioButton_NormalHSI = new RadioButton();
            this.crystalButton_CancelAdjust = new CrystalButton();
            this.radioButton_NormalRGB = new RadioButton();
            this.crystalButton_AutoBalanced = new CrystalButton();
            this.uC_RGBAdjust = new UC_RGBAdjust();
            this.uC_HSIAdjust = new UC_HSIAdjust();
            this.groupBox_ColorView = new GroupBox();
            this.uC_DisplayView = new UC_DisplayView();
            this.uC_ADEITool = new UC_ADEITool();
            this.dataGridView_BatchManage = new DataGridView();
            this.CName = new DataGridViewTextBoxColumn();
            this.CView = new DataGridViewCheckBoxColumn();
            this.groupBox_AdjustBatch.SuspendLayout();
            this.groupBox_AdjustCoef.SuspendLayout();
            this.groupBox_ColorView.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView_BatchManage)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_AdjustBatch
            // 
            this.groupBox_AdjustBatch.Controls.Add(this.groupBox_AdjustCoef);
            this.groupBox_AdjustBatch.Controls.Add(this.groupBox_ColorView);
            this.groupBox_AdjustBatch.Location = new Point(178, 64);
            this.groupBox_AdjustBatch.Name = "groupBox_AdjustBatch";
            this.groupBox_AdjustBatch.Size = new Size(528, 386);
            this.groupBox_AdjustBatch.TabIndex = 4;
            this.groupBox_AdjustBatch.TabStop = false;
            this.groupBox_AdjustBatch.Text = "调节批次";
            // 
            // groupBox_AdjustCoef
            // 
            this.groupBox_AdjustCoef.Controls.Add(this.linkLabel_WhyBalance);
            this.groupBox_AdjustCoef.Controls.Add(this.label_NormalAdjustType);
            this.groupBox_AdjustCoef.Controls.Add(this.radioButton_NormalHSI);
            this.groupBox_AdjustCoef.Controls.Add(this.crystalButton_CancelAdjust);
            this.groupBox_AdjustCoef.Controls.Add(this.radioButton_NormalRGB);
            this.groupBox_AdjustCoef.Controls.Add(this.crystalButton_AutoBalanced);
            this.groupBox_AdjustCoef.Controls.Add(this.uC_RGBAdjust);
            this.groupBox_AdjustCoef.Controls.Add(this.uC_HSIAdjust);
            this.groupBox_AdjustCoef.Location = new Point(6, 122);
            this.groupBox_AdjustCoef.Name = "groupBox_AdjustCoef";
            this.groupBox_AdjustCoef.Size = new Size(516, 255);
            this.groupBox_AdjustCoef.TabIndex = 10;
            this.groupBox_AdjustCoef.TabStop = false;
            this.groupBox_AdjustCoef.Text = "系数调节";
            // 
            // linkLabel_WhyBalance
            // 
            this.linkLabel_WhyBalance.AutoSize = true;
            this.linkLabel_WhyBalance.Location = new Point(117, 211);
            this.linkLabel_WhyBalance.Name = "linkLabel_WhyBalance";
            this.linkLabel_WhyBalance.Size = new Size(89, 12);
            this.linkLabel_WhyBalance.TabIndex = 14;
            this.linkLabel_WhyBalance.TabStop = true;
            this.linkLabel_WhyBalance.Text = "为什么要均衡？";
            this.linkLabel_WhyBalance.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_WhyBalance_LinkClicked);
            // 
            // label_NormalAdjustType
            // 
            this.label_NormalAdjustType.AutoEllipsis = true;
            this.label_NormalAdjustType.AutoSize = true;
            this.label_NormalAdjustType.Location = new Point(26, 25);
            this.label_NormalAdjustType.Name = "label_NormalAdjustType";
            this.label_NormalAdjustType.Size = new Size(65, 12);
            this.label_NormalAdjustType.TabIndex = 13;
            this.label_NormalAdjustType.Text = "调节方式：";
            // 
            // radioButton_NormalHSI
            // 
            this.radioButton_NormalHSI.AutoSize = true;
            this.radioButton_NormalHSI.Location = new Point(340, 25);
            this.radioButton_NormalHSI.Name = "radioButton_NormalHSI";
            this.radioButton_NormalHSI.Size = new Size(41, 16);
            this.radioButton_NormalHSI.TabIndex = 12;
            this.radioButton_NormalHSI.Text = "HSI";
            this.radioButton_NormalHSI.UseVisualStyleBackColor = true;
            this.radioButton_NormalHSI.Click += new EventHandler(this.radioButton_NormalHSI_Click);
            // 
            // crystalButton_CancelAdjust
            // 
            this.crystalButton_CancelAdjust.AutoEllipsis = true;
            this.crystalButton_CancelAdjust.BackColor = Color.DodgerBlue;
            this.crystalButton_CancelAdjust.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_CancelAdjust.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_CancelAdjust.ButtonClickColor = Color.Green;
            this.crystalButton_CancelAdjust.ButtonCornorRadius = 5;
            this.crystalButton_CancelAdjust.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_CancelAdjust.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_CancelAdjust.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.crystalButton_CancelAdjust.ForeColor = Color.Black;
            this.crystalButton_CancelAdjust.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_CancelAdjust.IsButtonFoucs = false;
            this.crystalButton_CancelAdjust.Location = new Point(400, 201);
            this.crystalButton_CancelAdjust.Name = "crystalButton_CancelAdjust";
            this.crystalButton_CancelAdjust.Size = new Size(100, 29);
            this.crystalButton_CancelAdjust.TabIndex = 9;
            this.crystalButton_CancelAdjust.Text = "撤销调节";
            this.crystalButton_CancelAdjust.Transparency = 50;
            this.crystalButton_CancelAdjust.UseVisualStyleBackColor = false;
            this.crystalButton_CancelAdjust.Click += new EventHandler(this.crystalButton_CancelAdjust_Click);
            // 
            // radioButton_NormalRGB
            // 
            this.radioButton_NormalRGB.AutoSize = true;
            this.radioButton_NormalRGB.Checked = true;
            this.radioButton_NormalRGB.Location = new Point(167, 25);
            this.radioButton_NormalRGB.Name = "radioButton_NormalRGB";
            this.radioButton_NormalRGB.Size = new Size(41, 16);
            this.radioButton_NormalRGB.TabIndex = 11;
            this.radioButton_NormalRGB.TabStop = true;
            this.radioButton_NormalRGB.Text = "RGB";
            this.radioButton_NormalRGB.UseVisualStyleBackColor = true;
            this.radioButton_NormalRGB.Click += new EventHandler(this.radioButton_NormalHSI_Click);
            // 
            // crystalButton_AutoBalanced
            // 
            this.crystalButton_AutoBalanced.AutoEllipsis = true;
            this.crystalButton_AutoBalanced.BackColor = Color.DodgerBlue;
            this.crystalButton_AutoBalanced.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_AutoBalanced.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_AutoBalanced.ButtonClickColor = Color.Green;
            this.crystalButton_AutoBalanced.ButtonCornorRadius = 5;
            this.crystalButton_AutoBalanced.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_AutoBalanced.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_AutoBalanced.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.crystalButton_AutoBalanced.ForeColor = Color.Black;
            this.crystalButton_AutoBalanced.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_AutoBalanced.IsButtonFoucs = false;
            this.crystalButton_AutoBalanced.Location = new Point(10, 201);
            this.crystalButton_AutoBalanced.Name = "crystalButton_AutoBalanced";
            this.crystalButton_AutoBalanced.Size = new Size(100, 29);
            this.crystalButton_AutoBalanced.TabIndex = 8;
            this.crystalButton_AutoBalanced.Text = "均衡调节";
            this.crystalButton_AutoBalanced.Transparency = 50;
            this.crystalButton_AutoBalanced.UseVisualStyleBackColor = false;
            this.crystalButton_AutoBalanced.Click += new EventHandler(this.crystalButton_AutoBalanced_Click);
            // 
            // uC_RGBAdjust
            // 
            this.uC_RGBAdjust.AdjustType = AdjustType.RGB;
            this.uC_RGBAdjust.AllCommPortLedDisplayDic = null;
            this.uC_RGBAdjust.BackColor = Color.Transparent;
            this.uC_RGBAdjust.CommonDataEx = null;
            this.uC_RGBAdjust.CurrentDisColor = Color.Red;
            this.uC_RGBAdjust.HsAdjustType = HSAdjustType.NormalRGBW;
            this.uC_RGBAdjust.Location = new Point(10, 49);
            this.uC_RGBAdjust.Name = "uC_RGBAdjust";
            this.uC_RGBAdjust.SelectedPortName = "";
            this.uC_RGBAdjust.ServerProxy = null;
            this.uC_RGBAdjust.Size = new Size(500, 155);
            this.uC_RGBAdjust.TabIndex = 5;
            // 
            // uC_HSIAdjust
            // 
            this.uC_HSIAdjust.AllCommPortLedDisplayDic = null;
            this.uC_HSIAdjust.BackColor = Color.Transparent;
            this.uC_HSIAdjust.CommonDataEx = null;
            this.uC_HSIAdjust.CurrentDisColor = Color.Red;
            this.uC_HSIAdjust.HsAdjustType = HSAdjustType.NormalRGBW;
            this.uC_HSIAdjust.Location = new Point(10, 49);
            this.uC_HSIAdjust.Name = "uC_HSIAdjust";
            this.uC_HSIAdjust.SelectedPortName = "";
            this.uC_HSIAdjust.ServerProxy = null;
            this.uC_HSIAdjust.Size = new Size(490, 135);
            this.uC_HSIAdjust.TabIndex = 15;
            this.uC_HSIAdjust.Visible = false;
            // 
            // groupBox_ColorView
            // 
            this.groupBox_ColorView.Controls.Add(this.uC_DisplayView);
            this.groupBox_ColorView.Location = new Point(6, 25);
            this.groupBox_ColorView.Name = "groupBox_ColorView";
            this.groupBox_ColorView.Size = new Size(516, 83);
            this.groupBox_ColorView.TabIndex = 4;
            this.groupBox_ColorView.TabStop = false;
            this.groupBox_ColorView.Text = "颜色";
            // 
            // uC_DisplayView
            // 
            this.uC_DisplayView.AllCommPortLedDisplayDic = null;
            this.uC_DisplayView.AutoChange = false;
            this.uC_DisplayView.BackColor = Color.Transparent;
            this.uC_DisplayView.CommonDataEx = null;
            this.uC_DisplayView.CurrentDisColor = Color.Red;
            this.uC_DisplayView.Location = new Point(5, 6);
            this.uC_DisplayView.Name = "uC_DisplayView";
            this.uC_DisplayView.SelectedPortName = "";
            this.uC_DisplayView.ServerProxy = null;
            this.uC_DisplayView.Size = new Size(472, 71);
            this.uC_DisplayView.TabIndex = 3;
            this.uC_DisplayView.TimerEnabled = false;
            // 
            // uC_ADEITool
            // 
            this.uC_ADEITool.BorderStyle = BorderStyle.FixedSingle;
            this.uC_ADEITool.Location = new Point(6, 3);
            this.uC_ADEITool.Name = "uC_ADEITool";
            this.uC_ADEITool.Size = new Size(704, 55);
            this.uC_ADEITool.TabIndex = 1;
            // 
            // dataGridView_BatchManage
            // 
            this.dataGridView_BatchManage.AllowUserToAddRows = false;
            this.dataGridView_BatchManage.AllowUserToResizeRows = false;
            this.dataGridView_BatchManage.BackgroundColor = Color.White;
            this.dataGridView_BatchManage.ColumnHeadersHeight = 26;
            this.dataGridView_BatchManage.Columns.AddRange(new DataGridViewColumn[] {
            this.CName,
            this.CView});
            this.dataGridView_BatchManage.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridView_BatchManage.Location = new Point(6, 64);
            this.dataGridView_BatchManage.MultiSelect = false;
            this.dataGridView_BatchManage.Name = "dataGridView_BatchManage";
            this.dataGridView_BatchManage.RowHeadersVisible = false;
            this.dataGridView_BatchManage.RowTemplate.Height = 23;
            this.dataGridView_BatchManage.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView_BatchManage.Size = new Size(166, 386);
            this.dataGridView_BatchManage.TabIndex = 5;
            this.dataGridView_BatchManage.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridView_BatchManage_CellBeginEdit);
            this.dataGridView_BatchManage.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView_BatchManage_CellContentClick);
            this.dataGridView_BatchManage.CellContentDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_BatchManage_CellContentDoubleClick);
            this.dataGridView_BatchManage.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView_BatchManage_CellEndEdit);
            this.dataGridView_BatchManage.CurrentCellDirtyStateChanged += new EventHandler(this.dataGridView_BatchManage_CurrentCellDirtyStateChanged);
            this.dataGridView_BatchManage.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridView_BatchManage_EditingControlShowing);
            this.dataGridView_BatchManage.RowEnter += new DataGridViewCellEventHandler(this.dataGridView_BatchManage_RowEnter);
            // 
            // CName
            // 
            this.CName.DataPropertyName = "StrBatchName";
            this.CName.FillWeight = 40F;
            this.CName.HeaderText = "名称";
            this.CName.Name = "CName";
            this.CName.ReadOnly = true;
            // 
            // CView
            // 
            this.CView.DataPropertyName = "IsCheck";
            this.CView.FillWeight = 30F;
            this.CView.HeaderText = "显示";
            this.CView.Name = "CView";
            this.CView.Resizable = DataGridViewTriState.False;
            this.CView.Width = 63;
            // 
            // UC_BatchNormalAdjust
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.Controls.Add(this.dataGridView_BatchManage);
            this.Controls.Add(this.groupBox_AdjustBatch);
            this.Controls.Add(this.uC_ADEITool);
            this.Name = "UC_BatchNormalAdjust";
            this.Size = new Size(710, 466);
            this.Load += new EventHandler(this.UC_BatchNormalAdjust_Load);
            this.VisibleChanged += new EventHandler(this.UC_BatchNormalAdjust_VisibleChanged);
            this.groupBox_AdjustBatch.ResumeLayout(false);
            this.groupBox_AdjustCoef.ResumeLayout(false);
            this.groupBox_AdjustCoef.PerformLayout();
            this.groupBox_ColorView.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView_BatchManage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

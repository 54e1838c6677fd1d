/*
 * Imports a cabinet ID spreadsheet and matches its entries, by grid position, against the scan
 * board regions of the current LED display. Matching IDs and cabinet sizes are written into a
 * cloned copy of the display layout. Mismatches and changes are listed in a dialog, and the clone
 * replaces `_ledDisplayInfo` only if that dialog is not cancelled. The remaining handlers pick the
 * spreadsheet and database paths and toggle import and back-up buttons. They also watch key
 * presses for a typed sequence that adds the ID-upload tab page, forward key events to
 * `uC_ScreenAreaAcquirer`, and release it on disposal. The tab page count set by the key handler
 * is read again when the result dialog is built.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Correction;
using Nova.Database;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Assistant;
using Nova.Correct.QuickViewCorrect;
using SyveTra.GigabitSystem.Log;
using Nova.Equipment.Protocol.TGProtocol;
using ServiceLogger = SyveTra.LCTServerBaseClass.Log;
using CinemaRSBag = SyveTra.GigabitSystem.Cinema.RSBag;
using Windows = Nova.Windows;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_UploadCoefFactory : UC_CorrectionBase
    {
        #region 变量
        /// <summary>
        /// Returns true only when the spreadsheet loads without error, the region loop finishes
        /// without throwing and the user does not cancel the result dialog. In that case
        /// `_ledDisplayInfo` is replaced by the edited clone and `ResetData` runs. Every failure
        /// path, including any exception caught below, returns false and leaves `_ledDisplayInfo`
        /// untouched.
        /// </summary>
        private bool SetNewIDTo_ledDisplayInfo(String strFileName)
        {
            // A blank path or a missing file fails at once, before the spreadsheet loader is
            // constructed.
            if ((string.IsNullOrWhiteSpace(strFileName)) || (!File.Exists(strFileName)))
                return false;
            //将选中的区域信息传入
            List<ScanBoardSelectedAreaInfo> scanBoardSelectedAreaInfoList = new List<ScanBoardSelectedAreaInfo>();
            try
            {
                // Filled by `PackagingDatatable` below. Each row collects one region to show in
                // the dialog. Column 0 is the current ID and column 1 the current size. Column 2
                // is the spreadsheet ID and column 3 the spreadsheet size. Column 4 is the
                // position and column 5 is a flag string.
                DataTable unrightful;
                LoadExcelScanBoardInfo loadExcelScanBoardInfo = new LoadExcelScanBoardInfo(strFileName);
                // A load error is reported to the user and ends the import before any region is
                // inspected.
                if (loadExcelScanBoardInfo.ErrorMsg != CaseIDFileErrorType.None)
                {
                    this.ShowCustomMessageBox(this.ParentForm, loadExcelScanBoardInfo.GetErrorMsg());
                    return false;
                }

                // An empty selection list means no area is selected, and the loops below then
                // treat every region as selected.
                uC_ScreenAreaAcquirer.GetAllSBSelectedAreaInfo(out scanBoardSelectedAreaInfoList);
                loadExcelScanBoardInfo.PackagingDatatable(out unrightful);
                if (_ledDisplayInfo.Type == LEDDisplyType.Complexed)
                {
                    // All edits go to this clone, so cancelling the dialog later discards them.
                    var tempLedDisplayInfo = (_ledDisplayInfo as ComplexLEDDisplayInfo).Clone() as ComplexLEDDisplayInfo;
                    Point StartLocation = new Point(0, 0);
                    int changedCount = 0;
                    for (int i = 0; i < tempLedDisplayInfo.ScanBoardRegionInfoList.Count; i++)
                    {
                        var sbRegionInfo = tempLedDisplayInfo.ScanBoardRegionInfoList[i];
                        // Regions whose `SenderIndex` is 255 are never compared or updated.
                        if (sbRegionInfo.SenderIndex == 255)
                            continue;
                        // A region counts as selected when sender and net port match exactly and
                        // both screen coordinates lie within 0.01 of a selected area. This
                        // tolerance keeps floating-point coordinates from failing an exact
                        // comparison.
                        var selArea = scanBoardSelectedAreaInfoList.Where(p => p.SenderIndex == sbRegionInfo.SenderIndex
                            && p.NetPortIndex == sbRegionInfo.NetPortIndex
                            && Math.Abs(p.DisplayScreenCoordinate.X - sbRegionInfo.DisplayScreenCoordinate.X) < 0.01
                            && Math.Abs(p.DisplayScreenCoordinate.Y - sbRegionInfo.DisplayScreenCoordinate.Y) < 0.01).Select(m => m).ToList();

                        // A region is skipped only when something is selected and this region is
                        // not part of it.
                        if (selArea.Count == 0 && scanBoardSelectedAreaInfoList.Count != 0)
                        {
                            continue;
                        }

                        // Spreadsheet entries are paired with regions by their `ArrayIndexInGrid`
                        // (X, Y). If several entries share a grid cell, only the first one is
                        // used.
                        var caseIDList = loadExcelScanBoardInfo.AllScanBoardRegionInfo.Where(p => p.ArrayIndexInGrid.X == sbRegionInfo.ArrayIndexInGrid.X
                            && p.ArrayIndexInGrid.Y == sbRegionInfo.ArrayIndexInGrid.Y
                            ).Select(m => m).ToList();

                        // No spreadsheet entry for this cell: the region is listed with flag "1",
                        // its spreadsheet columns 2 and 3 stay empty and the region is left
                        // unchanged.
                        if (caseIDList.Count == 0)
                        {
                            //显示在界面中
                            DataRow rows1 = unrightful.NewRow();
                            rows1[0] = sbRegionInfo.MrvID;
                            rows1[1] = sbRegionInfo.CabinetCorrectLocationSize == null ? string.Empty : string.Format("({0},{1})", sbRegionInfo.CabinetCorrectLocationSize.Width, sbRegionInfo.CabinetCorrectLocationSize.Height);
                            // In the list-based layout the position is the one-based list index.
                            // The region at index 4 therefore shows as "(5)".
                            rows1[4] = string.Format("({0})", i + 1);
                            rows1[5] = "1";
                            unrightful.Rows.Add(rows1);
                        }
                        else
                        {
                            // When `MrvID` is null, empty or whitespace, the region's own
                            // `Width`/`Height` are used. Otherwise its
                            // `CabinetCorrectLocationSize` is used.
                            int sbWidth = !(!string.IsNullOrEmpty(sbRegionInfo.MrvID) && !string.IsNullOrWhiteSpace(sbRegionInfo.MrvID)) ? sbRegionInfo.Width : sbRegionInfo.CabinetCorrectLocationSize.Width;
                            int sbHeight = !(!string.IsNullOrEmpty(sbRegionInfo.MrvID) && !string.IsNullOrWhiteSpace(sbRegionInfo.MrvID)) ? sbRegionInfo.Height : sbRegionInfo.CabinetCorrectLocationSize.Height;
                            int width1 = caseIDList[0].CabinetCorrectLocationSize.Width;
                            int height1 = caseIDList[0].CabinetCorrectLocationSize.Height;
                            // If either dimension differs, the row gets flag "1" and the region is
                            // not updated. For example, a region of 64x64 against a spreadsheet
                            // size of 64x32 is listed but keeps its old ID.
                            if ((caseIDList[0].CabinetCorrectLocationSize.Width != sbWidth)
                                || (caseIDList[0].CabinetCorrectLocationSize.Height != sbHeight)
                                )
                            {
                                //如果Size不一样，显示到界面
                                DataRow rows1 = unrightful.NewRow();
                                rows1[0] = sbRegionInfo.MrvID;
                                rows1[1] = string.Format("({0},{1})", sbWidth, sbHeight);
                                rows1[2] = caseIDList[0].MrvID;
                                rows1[3] = string.Format("({0},{1})", width1, height1);
                                rows1[4] = string.Format("({0})", i + 1);
                                rows1[5] = "1";
                                unrightful.Rows.Add(rows1);
                            }
                            else
                            {
                                #region

                                // Same size but a different ID gives a flag "0" row. When the IDs
                                // already match, no row is added, but the region is still
                                // rewritten below.
                                if (sbRegionInfo.MrvID != caseIDList[0].MrvID)
                                {
                                    changedCount++;

                                    //如果Size一样，显示在界面中
                                    DataRow rows1 = unrightful.NewRow();
                                    rows1[0] = sbRegionInfo.MrvID;
                                    rows1[1] = string.Format("({0},{1})", sbWidth, sbHeight);
                                    rows1[2] = caseIDList[0].MrvID;
                                    rows1[3] = string.Format("({0},{1})", width1, height1);
                                    rows1[4] = string.Format("({0})", i + 1);
                                    rows1[5] = "0";
                                    unrightful.Rows.Add(rows1);
                                }

                                // Every region whose size matches gets the spreadsheet ID, a fresh
                                // `ScannerIDInfo` with a new GUID, `IsHasMrvID` set to true, and
                                // the spreadsheet's size and start row/column. A missing size
                                // object is created first so these assignments have a target.
                                string mruID = caseIDList[0].MrvID;
                                ScannerIDInfo senderMRVId = new ScannerIDInfo();
                                senderMRVId.UserModeID = mruID;
                                senderMRVId.IsValid = true;
                                senderMRVId.ScannerGUID = Guid.NewGuid();
                                sbRegionInfo.MrvID = mruID;
                                sbRegionInfo.MrvIDObject = senderMRVId;
                                sbRegionInfo.IsHasMrvID = true;
                                if (sbRegionInfo.CabinetCorrectLocationSize == null)
                                {
                                    sbRegionInfo.CabinetCorrectLocationSize = new CabinetCorrectLocationSize();
                                }
                                sbRegionInfo.CabinetCorrectLocationSize.Height = height1;
                                sbRegionInfo.CabinetCorrectLocationSize.Width = width1;
                                sbRegionInfo.CabinetCorrectLocationSize.StartCol = caseIDList[0].CabinetCorrectLocationSize.StartCol;
                                sbRegionInfo.CabinetCorrectLocationSize.StartRow = caseIDList[0].CabinetCorrectLocationSize.StartRow;
                                #endregion
                            }
                        }

                    }

                    bool re = false;
                    // The dialog is created and shown through `Invoke` on the control's thread.
                    // `re` is captured by the lambda so the cancel result is known once `Invoke`
                    // returns.
                    this.Invoke(new Action(() =>
                    {
                        // The second argument is true only when the tab control has more than two
                        // pages, which happens after the key sequence in
                        // `UC_UploadCoefFactory_KeyPress` adds `tabPage_UploadCaseID`.
                        frmShowExist = new frmShowExistCaseID(unrightful, this.tabControl_UploadCoefs.TabPages.Count > 2);
                        var dr = MyShowDialog(frmShowExist);
                        if (dr == DialogResult.Cancel)
                        {
                            re = true;
                        }
                    }));
                    if (re)
                    {
                        return false;
                    }
                    // The clone is committed only when the dialog was not cancelled. `ResetData`
                    // runs after the swap, so it sees the new layout.
                    _ledDisplayInfo = tempLedDisplayInfo;
                    ResetData();

                    return true;
                }
                else
                {
                    // In the grid layout the same matching runs over a clone, walking rows `i` and
                    // columns `j`.
                    StandardLEDDisplayInfo _standardLedDisplayInfo = (_ledDisplayInfo as StandardLEDDisplayInfo).Clone() as StandardLEDDisplayInfo;

                    Point StartLocation = new Point(-1, -1);
                    int changedCount = 0;
                    for (int i = 0; i < _standardLedDisplayInfo.ScanBoardRows; i++)
                    {
                        for (int j = 0; j < _standardLedDisplayInfo.ScanBoardCols; j++)
                        {
                            // The indexer takes the column first, then the row.
                            var sbRegionInfo = _standardLedDisplayInfo[j, i];
                            if (sbRegionInfo.SenderIndex == 255)
                                continue;

                            var selArea = scanBoardSelectedAreaInfoList.Where(p => p.SenderIndex == sbRegionInfo.SenderIndex
                            && p.NetPortIndex == sbRegionInfo.NetPortIndex
                            && Math.Abs(p.DisplayScreenCoordinate.X - sbRegionInfo.DisplayScreenCoordinate.X) < 0.01
                            && Math.Abs(p.DisplayScreenCoordinate.Y - sbRegionInfo.DisplayScreenCoordinate.Y) < 0.01).Select(m => m).ToList();

                            if (selArea.Count == 0 && scanBoardSelectedAreaInfoList.Count != 0)
                            {
                                continue;
                            }

                            // Records the first processed region, storing the row and then the
                            // column.
                            if (StartLocation.X == -1)
                            {
                                StartLocation = new Point(i, j);
                            }
                            var caseIDList = loadExcelScanBoardInfo.AllScanBoardRegionInfo.Where(p => p.ArrayIndexInGrid.X == sbRegionInfo.ArrayIndexInGrid.X
                                && p.ArrayIndexInGrid.Y == sbRegionInfo.ArrayIndexInGrid.Y
                                ).Select(m => m).ToList();

                            if (caseIDList.Count == 0)
                            {
                                //显示在界面中
                                DataRow rows1 = unrightful.NewRow();
                                rows1[0] = sbRegionInfo.MrvID;
                                rows1[1] = string.Format("({0},{1})", sbRegionInfo.CabinetCorrectLocationSize.Width, sbRegionInfo.CabinetCorrectLocationSize.Height);
                                // The position is the one-based (row, column) pair. Row 0, column
                                // 2 shows as "(1,3)".
                                rows1[4] = string.Format("({0},{1})", (i + 1), (j + 1));
                                rows1[5] = "1";
                                unrightful.Rows.Add(rows1);
                            }
                            else
                            {
                                #region
                                // The same size source rule as in the list-based branch applies: a
                                // blank `MrvID` selects `Width`/`Height`, otherwise the cabinet
                                // size.
                                int sbWidth = !(!string.IsNullOrEmpty(sbRegionInfo.MrvID) && !string.IsNullOrWhiteSpace(sbRegionInfo.MrvID)) ? sbRegionInfo.Width : sbRegionInfo.CabinetCorrectLocationSize.Width;
                                int sbHeight = !(!string.IsNullOrEmpty(sbRegionInfo.MrvID) && !string.IsNullOrWhiteSpace(sbRegionInfo.MrvID)) ? sbRegionInfo.Height : sbRegionInfo.CabinetCorrectLocationSize.Height;
                                int width1 = caseIDList[0].CabinetCorrectLocationSize.Width;
                                int height1 = caseIDList[0].CabinetCorrectLocationSize.Height;
                                // A size mismatch gives a flag "1" row and the region keeps its
                                // values.
                                if ((caseIDList[0].CabinetCorrectLocationSize.Width != sbWidth)
                                    || (caseIDList[0].CabinetCorrectLocationSize.Height != sbHeight)
                                    )
                                {
                                    //如果Size不一样，显示到界面
                                    DataRow rows1 = unrightful.NewRow();
                                    rows1[0] = sbRegionInfo.MrvID;
                                    rows1[1] = string.Format("({0},{1})", sbWidth, sbHeight);
                                    rows1[2] = caseIDList[0].MrvID;
                                    rows1[3] = string.Format("({0},{1})", width1, height1);
                                    rows1[4] = string.Format("({0},{1})", (i + 1), (j + 1));
                                    rows1[5] = "1";
                                    unrightful.Rows.Add(rows1);
                                }
                                else
                                {
                                    // A matching size with a different ID adds a flag "0" row. A
                                    // matching ID adds no row, and either way the region is then
                                    // overwritten.
                                    if (sbRegionInfo.MrvID != caseIDList[0].MrvID)
                                    {
                                        changedCount++;
                                        //如果Size一样，显示在界面中
                                        DataRow rows1 = unrightful.NewRow();
                                        rows1[0] = sbRegionInfo.MrvID;
                                        rows1[1] = string.Format("({0},{1})", sbWidth, sbHeight);
                                        rows1[2] = caseIDList[0].MrvID;
                                        rows1[3] = string.Format("({0},{1})", width1, height1);
                                        rows1[4] = string.Format("({0},{1})", (i + 1), (j + 1));
                                        rows1[5] = "0";
                                        unrightful.Rows.Add(rows1);
                                    }

                                    // The region takes the spreadsheet ID with a newly generated
                                    // GUID, plus the spreadsheet's cabinet size and start
                                    // position.
                                    string mruID = caseIDList[0].MrvID;
                                    ScannerIDInfo senderMRVId = new ScannerIDInfo();
                                    senderMRVId.UserModeID = mruID;
                                    senderMRVId.IsValid = true;
                                    senderMRVId.ScannerGUID = Guid.NewGuid();
                                    sbRegionInfo.MrvID = mruID;
                                    sbRegionInfo.MrvIDObject = senderMRVId;
                                    sbRegionInfo.IsHasMrvID = true;
                                    if (sbRegionInfo.CabinetCorrectLocationSize == null)
                                    {
                                        sbRegionInfo.CabinetCorrectLocationSize = new CabinetCorrectLocationSize();
                                    }
                                    sbRegionInfo.CabinetCorrectLocationSize.Height = height1;
                                    sbRegionInfo.CabinetCorrectLocationSize.Width = width1;
                                    sbRegionInfo.CabinetCorrectLocationSize.StartCol = caseIDList[0].CabinetCorrectLocationSize.StartCol;
                                    sbRegionInfo.CabinetCorrectLocationSize.StartRow = caseIDList[0].CabinetCorrectLocationSize.StartRow;

                                }
                                #endregion
                            }

                        }
                    }

                    bool re = false;
                    // The dialog runs on the control's thread, and a Cancel result skips the
                    // commit.
                    this.Invoke(new Action(() =>
                    {
                        frmShowExist = new frmShowExistCaseID(unrightful, this.tabControl_UploadCoefs.TabPages.Count > 2);
                        var dr = MyShowDialog(frmShowExist);
                        if (dr == DialogResult.Cancel)
                        {
                            re = true;
                        }
                    }));
                    if (re)
                    {
                        return false;
                    }
                    // The grid clone replaces the current layout only after the dialog is
                    // accepted.
                    _ledDisplayInfo = _standardLedDisplayInfo;
                    ResetData();

                    return true;
                }
            }
            catch
            {
                // Any exception while reading or matching is swallowed and reported only as a
                // false result. `_ledDisplayInfo` is untouched, because the swap happens last in
                // the `try` block.
                return false;
            }

        }
        #endregion

        #region 选择文件按钮事件

        /// <summary>
        /// 选择CaseID文件按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnLoadFile_Click(object sender, EventArgs e)
        {
            // The dialog only lets the user choose an existing .xlsx file. The chosen path lands
            // in `TbxidFIlePath` and nothing is loaded here.
            OpenFileDialog openFileDlg = new OpenFileDialog();
            string temp = "";
            // The filter label comes from the language table, with a built-in label when the key
            // is missing.
            if (!CustomTransform.GetLanguageString("CabinetIDFile", Frm_CorrectionConfig.HsLangTable, out temp)) temp = "箱体ID文件";
            string tempfilter = temp + "|*.xlsx";
            openFileDlg.Filter = tempfilter;
            openFileDlg.ValidateNames = true;
            openFileDlg.CheckPathExists = true;
            openFileDlg.CheckFileExists = true;

            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                TbxidFIlePath.Text = openFileDlg.FileName;
            }
        }
        #endregion

        #region 选择文件单选框，全屏校正
        /// <summary>
        /// This handler is shared by the import and back-up radio buttons. Acting only on the
        /// checked sender handles each switch once, because the button that becomes unchecked also
        /// raises this event.
        /// </summary>
        private void radioButton_ReadcabinetIDAllScreen_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = (RadioButton)sender;
            if (radioButton.Checked == true)
            {
                // The sender's control name decides the mode: import shows only the import button,
                // and any other button shows only the back-up button.
                if (radioButton.Name == "radioButton_ImportcabinetIDAllScreen")
                {
                    Button_BackCaseIDAllScreen.Visible = false;
                    button_ImportCaseIDAllScreen.Visible = true;
                }
                else
                {
                    Button_BackCaseIDAllScreen.Visible = true;
                    button_ImportCaseIDAllScreen.Visible = false;
                }
            }
        }
        /// <summary>
        /// 全屏校正选择路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SelectPathAllScreen_Click(object sender, EventArgs e)
        {
            // With the folder box checked, a folder is chosen. Otherwise a single database or
            // coefficient file is chosen and checked by its type before the path is accepted.
            if (checkBox_FolderAllScreen.Checked)
            {
                if (DialogResult.OK != fbd.ShowDialog()) return;
                textBox_DbPathAllScreen.Text = fbd.SelectedPath;
            }
            else
            {
                string temp = "";
                if (!CustomTransform.GetLanguageString("AccessDatabase", Frm_CorrectionConfig.HsLangTable, out temp)) temp = "校正数据库";
                string tempfilter = temp + "(*.db;*.coef;*.scrcoef;*.cabcoef)|*.db;*.coef;*.scrcoef;*.cabcoef";
                ofd.Filter = tempfilter;
                if (DialogResult.OK != ofd.ShowDialog()) return;
                // `IsAllowedExtension` sorts the chosen file into a type. `Invalid` and
                // `CoefficientExchanger` return silently, `InvalidAccess` shows an error, and only
                // the remaining types set the path text box.
                var DbType = FileProperty.IsAllowedExtension(ofd.FileName);
                if (DbType == EnumFileType.Invalid || DbType == EnumFileType.CoefficientExchanger)
                {
                    return;
                }
                else if (DbType == EnumFileType.InvalidAccess)
                {
                    if (!CustomTransform.GetLanguageString("OpenDataBaseFail", Frm_CorrectionConfig.HsLangTable, out temp)) temp = "打开数据库失败！";
                    this.ShowCustomMessageBox(this.ParentForm, temp, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);
                }
                else textBox_DbPathAllScreen.Text = ofd.FileName;
            }
        }
        #endregion

        /// <summary>
        /// The on-screen selection form is closed first, then the acquirer control is disposed
        /// along with this control.
        /// </summary>
        private void UC_UploadCoefFactory_Disposed(object sender, EventArgs e)
        {
            uC_ScreenAreaAcquirer.CloseFrmSelectOnScreen();
            uC_ScreenAreaAcquirer.Dispose();
        }

        /// <summary>
        /// `currentIndex` persists across key presses and counts how many leading characters of
        /// "SelfTest" have been typed in a row. A wrong key resets the count to 0. Typing "Sel"
        /// then "x" goes 1, 2, 3, then 0.
        /// </summary>
        public void UC_UploadCoefFactory_KeyPress(object sender, KeyPressEventArgs e)
        {
            string unlockSequence = "SelfTest";
            if (e.KeyChar == unlockSequence[currentIndex])
            {
                currentIndex++;
            }
            else
            {
                currentIndex = 0;
            }
            // On a full match the counter restarts. The page is added only while the control has
            // exactly two pages, so repeating the sequence adds nothing more.
            if (currentIndex == unlockSequence.Length)
            {
                currentIndex = 0;
                if (tabControl_UploadCoefs.TabPages.Count == 2) tabControl_UploadCoefs.TabPages.Add(tabPage_UploadCaseID);
            }
            // Every key press is logged together with the counter value after it is updated.
            SystemLogCtrl.Info(e.KeyChar.ToString() + "," + currentIndex.ToString());
        }

        /// <summary>
        /// Key-up events are forwarded unchanged to the screen area acquirer.
        /// </summary>
        public void UC_UploadCoefFactory_KeyUp(object sender, KeyEventArgs e)
        {
            uC_ScreenAreaAcquirer.UC_ScreenAreaAcquirer_KeyUp(sender, e);
        }

        /// <summary>
        /// Key-down events are forwarded unchanged to the screen area acquirer.
        /// </summary>
        public void UC_UploadCoefFactory_KeyDown(object sender, KeyEventArgs e)
        {
            uC_ScreenAreaAcquirer.UC_ScreenAreaAcquirer_KeyDown(sender, e);
        }

        /// <summary>
        /// Pushes the global `CorrectionGlobal.ScreenOperationMode` into the acquirer. It needs
        /// calling again whenever that global changes.
        /// </summary>
        public void SetScreenOperationMode()
        {
            uC_ScreenAreaAcquirer.SetScreenOperationMode(CorrectionGlobal.ScreenOperationMode);
        }

        /// <summary>
        /// The designer `components` container is released only on explicit disposal, not during
        /// finalization. The base class then finishes its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Imports cabinet IDs from an Excel file, picks correction file and folder paths, reveals an extra
 * tab after a typed key sequence, and drives the module flash-test view of this correction
 * control. The import runs on a background task. It parses the chosen .xlsx file and compares each
 * cabinet of a clone of _ledDisplayInfo with the file by position and size. The outcome returns to
 * the UI thread through Invoke, which fills the labels and shows a review dialog. The clone
 * replaces _ledDisplayInfo, followed by ResetData, only when every difference is a pure ID change.
 * The flash-test part picks a display info for _selectedPortName, builds a
 * UC_FlashModuleInfoDisplay inside panel_Rect and labels the screen's position and size.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;

using Nova.Equipment.Protocol;
using Nova.Equipment.Protocol.TGProtocol;

using System.Threading.Tasks;

using Nova.Windows.Forms;
using CorrectionCoefAnalysis = SyveTra.Correction.CorrectionCoefAnalysis;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 上传工厂数据模块
    /// </summary>
    public partial class UC_UploadCoefFactory : UC_CorrectionBase
    {
        /// <summary>
        /// 批量导入箱体ID
        /// </summary>
        private void CBtnImportCaseID_Click(object sender, EventArgs e)
        {
            string strFileName;
            // The sender is kept so the background task can later tell which of the two import
            // buttons started it and write to the matching label.
            Button btn = (Button)sender;

            OpenFileDialog fileDialog = new OpenFileDialog();

            string LangContent = string.Empty;
            // Here and below, when GetLanguageString does not find the key in the language table,
            // the built-in Chinese text is used instead.
            if (!CustomTransform.GetLanguageString("CabinetIDFile", Frm_CorrectionConfig.HsLangTable, out LangContent))
            {
                LangContent = "箱体ID文件";
            }
            // The filter has the form label|*.xlsx, so the dialog lists only .xlsx files.
            string filter = LangContent+"|*.xlsx";

            fileDialog.ValidateNames = true;
            fileDialog.CheckPathExists = true;
            fileDialog.CheckFileExists = true;
            fileDialog.Filter = filter;

            // Cancelling the dialog ends the handler before any task is created or any progress
            // text is set.
            if (fileDialog.ShowDialog() != DialogResult.OK) return;

            strFileName = fileDialog.FileName;

            // The import runs off the UI thread, so every control update inside the task goes
            // through Invoke.
            var task = new Task(() =>
            {
                string strResult = string.Empty;
                // res is false for a missing file, an Excel read error, a size mismatch, a cabinet
                // missing from the file, or any exception during the import.
                bool res = SetNewIDTo_ledDisplayInfo(strFileName);
                if (res)
                {
                    if (!CustomTransform.GetLanguageString("InPutSuceess", Frm_CorrectionConfig.HsLangTable, out strResult))
                    {
                        strResult = "导入成功!";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("ImportFaild", Frm_CorrectionConfig.HsLangTable, out strResult))
                    {
                        strResult = "导入失败!";
                    }
                }
                // Invoke blocks until the UI thread has set the label. The button named
                // button_ImportCaseIDAllScreen reports to labMsgAllScreen, and any other sender
                // reports to labMsg.
                this.Invoke(new Action(() => 
                {
                    if (btn.Name == "button_ImportCaseIDAllScreen")
                    {
                        labMsgAllScreen.Text = strResult;
                    }
                    else
                    {
                        labMsg.Text = strResult;
                    }
                }));
                // The progress form is closed with OK after both success and failure.
                CloseProcessForm(DialogResult.OK);
            }
            );
            // The task starts before the progress text is set, so it may already be running, or
            // even finished, when SetProcCtrlText is called.
            task.Start();

            if (!CustomTransform.GetLanguageString("strImportID", Frm_CorrectionConfig.HsLangTable, out strImportID))
            {
                strImportID = "正在导入箱体ID文件";
            }
            SetProcCtrlText(strImportID, true);
        }

        /// <summary>
        /// 通过选择导入的excel文件来设置新的ID信息
        /// </summary>
        private bool SetNewIDTo_ledDisplayInfo(string strFileName)
        {
            // A blank path or a file that does not exist fails at once, before the Excel file is
            // opened.
            if (string.IsNullOrWhiteSpace(strFileName) || !System.IO.File.Exists(strFileName)) return false;

            // The list stays empty unless the acquirer fills it, and an empty list means no
            // selection filter is applied below.
            List<ScanBoardSelectedAreaInfo> lstsbSelAreaInfo = new List<ScanBoardSelectedAreaInfo>();

            try
            {
                // Any error found while parsing is shown to the user as a warning, and the import
                // stops with false.
                LoadExcelScanBoardInfo loadExcelScanBoardInfo = new LoadExcelScanBoardInfo(strFileName);
                if (loadExcelScanBoardInfo.ErrorMsg != CaseIDFileErrorType.None)
                {
                    ShowCustomMessageBox(ParentForm, loadExcelScanBoardInfo.GetErrorMsg(), AppGlobal.ErrorCaption, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return false;
                }

                //获取所有的箱体选择区域信息{索引，用户ID}
                uC_ScreenAreaAcquirer.GetAllSBSelectedAreaInfo(out lstsbSelAreaInfo);

                DataTable unrightfulDt;
                // unrightfulDt collects every mismatch. Columns 0 and 1 hold the current ID and
                // size, columns 2 and 3 the file's ID and size, and column 4 the 1-based position.
                // Column 5 holds a flag: "1" blocks the import and "0" marks an ID change only.
                loadExcelScanBoardInfo.PackagingDatatable(out unrightfulDt);

                #region//异构情况

                // Complex displays keep cabinets in a flat list, so the list index serves as the
                // row matched against RowIndexInScreen. Standard displays are walked as a grid in
                // the else branch.
                if (_ledDisplayInfo.Type == LEDDisplyType.Complex)
                {
                    // changedCount counts the rows flagged "0", so the blocking rows can later be
                    // found as the difference from the table's row count.
                    int changedCount = 0;
                    Point StartLocation = new Point(0, 0);
                    // All edits go to a clone, and _ledDisplayInfo stays untouched until the
                    // checks pass.
                    ComplexLEDDisplayInfo cplxLedDisplayInfo = (_ledDisplayInfo as ComplexLEDDisplayInfo).Clone() as ComplexLEDDisplayInfo;

                    for (int row = 0; row < cplxLedDisplayInfo.ScanBoardRegionInfoList.Count; row++)
                    {
                        var sbRegionInfo = cplxLedDisplayInfo.ScanBoardRegionInfoList[row];
                        // Cabinets whose SenderIndex is 0xFF are skipped; they are neither checked
                        // nor changed.
                        if (sbRegionInfo.SenderIndex == 0xFF)
                            continue;

                        // Finds this cabinet among the selected areas by matching sender, port and
                        // connect index.
                        List<ScanBoardSelectedAreaInfo> versionLst = lstsbSelAreaInfo.Where(sel => sel.ScanBoardInfo.SenderIndex == sbRegionInfo.SenderIndex && sel.ScanBoardInfo.PortIndex == sbRegionInfo.PortIndex && sel.ScanBoardInfo.ConnectIndex == sbRegionInfo.ConnectIndex).Select(item => item).ToList();
                        // When a selection exists, cabinets outside it are skipped; with no
                        // selection, every cabinet is checked.
                        if (versionLst.Count == 0 && lstsbSelAreaInfo.Count != 0)
                            continue;

                        // If several file entries share this row, only the first one is used
                        // below.
                        List<ScanBoardRegionInfo> excelLst = loadExcelScanBoardInfo.AllScanBoardRegionInfo.Where(excel => excel.RowIndexInScreen == row).Select(item => item).ToList();
                        // A cabinet with no entry in the file is recorded as blocking. Only its
                        // current ID, size and position are filled in.
                        if (excelLst.Count == 0)
                        {
                            DataRow dr1 = unrightfulDt.NewRow();
                            dr1[0] = sbRegionInfo.MrvID;
                            dr1[1] = string.Format("({0},{1})", sbRegionInfo.CabinetCorrectLocationSize?.Width, sbRegionInfo.CabinetCorrectLocationSize?.Height);
                            dr1[4] = string.Format("({0})", row + 1);
                            dr1[5] = "1";
                            unrightfulDt.Rows.Add(dr1);
                            continue;
                        }

                        // With no current ID, the region's own Width and Height are the expected
                        // size. With an ID, the size comes from CabinetCorrectLocationSize, and
                        // any exception there is caught below and returns false.
                        int versionWidth = string.IsNullOrEmpty(sbRegionInfo.MrvID) || string.IsNullOrWhiteSpace(sbRegionInfo.MrvID) ? sbRegionInfo.Width : sbRegionInfo.CabinetCorrectLocationSize.Width;
                        int versionHeight = string.IsNullOrEmpty(sbRegionInfo.MrvID) || string.IsNullOrWhiteSpace(sbRegionInfo.MrvID) ? sbRegionInfo.Height : sbRegionInfo.CabinetCorrectLocationSize.Height;

                        int excelWidth = excelLst[0].CabinetCorrectLocationSize.Width;
                        int excelHeight = excelLst[0].CabinetCorrectLocationSize.Height;

                        //验证是否有效
                        if (excelLst[0].CabinetCorrectLocationSize.Width != versionWidth ||
                            excelLst[0].CabinetCorrectLocationSize.Height != versionHeight)
                        {
                            // A size mismatch is blocking, and the cabinet is left unchanged. For
                            // example, current size (64,64) against file size (64,32) in row 3
                            // adds a row with position (3) and flag "1".
                            DataRow dr1 = unrightfulDt.NewRow();
                            dr1[0] = sbRegionInfo.MrvID;
                            dr1[1] = string.Format("({0},{1})", versionWidth, versionHeight);
                            dr1[2] = excelLst[0].MrvID;
                            dr1[3] = string.Format("({0},{1})", excelWidth, excelHeight);
                            dr1[4] = string.Format("({0})", row + 1);
                            dr1[5] = "1";
                            unrightfulDt.Rows.Add(dr1);
                        }
                        else
                        {
                            // A matching size with a different ID is accepted but listed with flag
                            // "0" for the user to review. Equal IDs add no row.
                            if (sbRegionInfo.MrvID != excelLst[0].MrvID)
                            {
                                changedCount++;
                                DataRow dr1 = unrightfulDt.NewRow();
                                dr1[0] = sbRegionInfo.MrvID;
                                dr1[1] = string.Format("({0},{1})", versionWidth, versionHeight);
                                dr1[2] = excelLst[0].MrvID;
                                dr1[3] = string.Format("({0},{1})", excelWidth, excelHeight);
                                dr1[4] = string.Format("({0})", row + 1);
                                dr1[5] = "0";
                                unrightfulDt.Rows.Add(dr1);
                            }

                            // The cabinet takes the file's ID with a new ScannerIDInfo holding a
                            // fresh GUID. Each cabinet that passes the size check gets a new GUID,
                            // even when its ID is unchanged.
                            string userID = excelLst[0].MrvID;
                            ScannerIDInfo moduleID = new ScannerIDInfo
                            {
                                UserModeID = userID,
                                IsValid = true,
                                ScannerGUID = Guid.NewGuid()
                            };

                            sbRegionInfo.MrvID = userID;
                            sbRegionInfo.MrvIDObject = moduleID;
                            sbRegionInfo.IsHasMrvID = true;

                            // A missing size object is created first, so the file's size and start
                            // row and column can be copied into it.
                            if (sbRegionInfo.CabinetCorrectLocationSize == null)
                            {
                                sbRegionInfo.CabinetCorrectLocationSize = new CabinetCorrectLocationSize();
                            }
                            sbRegionInfo.CabinetCorrectLocationSize.Height = excelHeight;
                            sbRegionInfo.CabinetCorrectLocationSize.Width = excelWidth;
                            sbRegionInfo.CabinetCorrectLocationSize.StartCol = excelLst[0].CabinetCorrectLocationSize.StartCol;
                            sbRegionInfo.CabinetCorrectLocationSize.StartRow = excelLst[0].CabinetCorrectLocationSize.StartRow;
                        }
                    }

                    // Rigth is set inside the Invoke below and read afterwards. It stays false
                    // when the table has no rows.
                    bool Rigth = false;
                    this.Invoke(new Action(() =>
                    {
                        if (unrightfulDt.Rows.Count > 0)
                        {
                            // For example, 3 rows with changedCount 2 means one blocking row, so
                            // Rigth is true. 2 rows with changedCount 2 leaves Rigth false.
                            Rigth = unrightfulDt.Rows.Count > changedCount;

                            // The complex review view always starts at (0,0).
                            StartLocation = new Point(0, 0);

                            string LangContent = string.Empty;
                            if (!CustomTransform.GetLanguageString("CabinetIDNotMatch", Frm_CorrectionConfig.HsLangTable, out LangContent))
                            {
                                LangContent = "检测到箱体ID不匹配:";
                            }
                            // The label shows the total row count, ID changes included.
                            labMsg.Text = LangContent + unrightfulDt.Rows.Count;

                            // The review dialog is shown from inside the synchronous Invoke, so
                            // the background task waits until that UI work returns.
                            UC_ChangeCoef_View changeCoefCaseId = new UC_ChangeCoef_View(unrightfulDt, result, StartLocation, changedCount);
                            string title = string.Format("{0}", Resource.Resource_LED_DisplaySystem.UploadCoefFactory_ChangeID);
                            ShowMessageBox(ParentForm, title, changeCoefCaseId);
                        }

                    }));

                    // The dialog sets Rigth inside the synchronous Invoke, so it is read here only
                    // after the UI thread has run the check. A row flagged "1" returns false and
                    // leaves _ledDisplayInfo unchanged; rows flagged "0" only list the ID changes.
                    if (Rigth)
                    {
                        return false;
                    }

                    // The edits were made on the clone, so the display info is replaced only when
                    // every checked cabinet matched the file in size.
                    _ledDisplayInfo = cplxLedDisplayInfo;
                    // ResetData runs after the swap, so it works on the new display info.
                    ResetData();

                    return true;
                } 
               #endregion


                #region//同构情况
                else
                {
                    // Applies the same checks as the complex branch, but addresses cabinets by
                    // grid position and matches both RowIndexInScreen and ColIndexInScreen.
                    StandardLEDDisplayInfo standardLedDisplayInfo = (_ledDisplayInfo as StandardLEDDisplayInfo).Clone() as StandardLEDDisplayInfo;

                    int changedCount = 0;
                    // (-1,-1) marks that no cabinet has passed the filters yet.
                    Point StartLocation = new Point(-1, -1);

                    for (int i = 0; i < standardLedDisplayInfo.ScanBoardRows; i++)//rows
                        for (int j = 0; j < standardLedDisplayInfo.ScanBoardCols; j++)//cols
                        {
                            // The indexer takes the column first, then the row. Cabinets with
                            // SenderIndex 0xFF are skipped as above.
                            var sbRegionInfo = standardLedDisplayInfo[j, i];
                            if (sbRegionInfo.SenderIndex == 0xFF)
                                continue;

                            // Uses the same selection filter as the complex branch: unselected
                            // cabinets are skipped only when a selection exists.
                            List<ScanBoardSelectedAreaInfo> versionLst = lstsbSelAreaInfo.Where(sel => sel.ScanBoardInfo.SenderIndex == sbRegionInfo.SenderIndex && sel.ScanBoardInfo.PortIndex == sbRegionInfo.PortIndex && sel.ScanBoardInfo.ConnectIndex == sbRegionInfo.ConnectIndex).Select(item => item).ToList();
                            if (versionLst.Count == 0 && lstsbSelAreaInfo.Count != 0)
                                continue;

                            //获取物理层中箱体位置处的数据信息
                            if(StartLocation.X == -1)
                            {
                                // StartLocation takes the first cabinet that passes the filters,
                                // stored as (row, column). For example, if that cabinet is at row
                                // 0, column 2, it becomes (0,2). It stays (-1,-1) if no cabinet
                                // passes.
                                StartLocation = new Point(i, j);
                            }
                            // Only the first entry matching both row and column is used.
                            List<ScanBoardRegionInfo> excelLst = loadExcelScanBoardInfo.AllScanBoardRegionInfo.Where(excel => excel.RowIndexInScreen == i && excel.ColIndexInScreen == j).Select(item => item).ToList();
                            if (excelLst.Count == 0)
                            {
                                //箱体位置不在开启范围中
                                DataRow dr1 = unrightfulDt.NewRow();
                                dr1[0] = sbRegionInfo.MrvID;
                                dr1[1] = string.Format("({0},{1})", sbRegionInfo.CabinetCorrectLocationSize?.Width, sbRegionInfo.CabinetCorrectLocationSize?.Height);
                                // Positions are shown 1-based as (row, column), so grid cell i=0,
                                // j=2 appears as (1,3).
                                dr1[4] = string.Format("({0},{1})", i + 1, j + 1);
                                dr1[5] = "1";
                                unrightfulDt.Rows.Add(dr1);
                                continue;
                            }

                            int versionWidth = string.IsNullOrEmpty(sbRegionInfo.MrvID) || string.IsNullOrWhiteSpace(sbRegionInfo.MrvID) ? sbRegionInfo.Width : sbRegionInfo.CabinetCorrectLocationSize.Width;
                            int versionHeight = string.IsNullOrEmpty(sbRegionInfo.MrvID) || string.IsNullOrWhiteSpace(sbRegionInfo.MrvID) ? sbRegionInfo.Height : sbRegionInfo.CabinetCorrectLocationSize.Height;
                            int excelWidth = excelLst[0].CabinetCorrectLocationSize.Width;
                            int excelHeight = excelLst[0].CabinetCorrectLocationSize.Height;

                            //验证是否有效
                            if (excelLst[0].CabinetCorrectLocationSize.Width != versionWidth ||
                                excelLst[0].CabinetCorrectLocationSize.Height != versionHeight)
                            {
                                DataRow dr1 = unrightfulDt.NewRow();
                                dr1[0] = sbRegionInfo.MrvID;
                                dr1[1] = string.Format("({0},{1})", versionWidth, versionHeight);
                                dr1[2] = excelLst[0].MrvID;
                                dr1[3] = string.Format("({0},{1})", excelWidth, excelHeight);
                                dr1[4] = string.Format("({0},{1})", i + 1, j + 1);
                                dr1[5] = "1";
                                unrightfulDt.Rows.Add(dr1);
                            }
                            else
                            {
                                // Same rule as the complex branch: an equal size with a new ID is
                                // applied and listed with flag "0".
                                if (sbRegionInfo.MrvID != excelLst[0].MrvID)
                                {
                                    changedCount++;
                                    DataRow dr1 = unrightfulDt.NewRow();
                                    dr1[0] = sbRegionInfo.MrvID;
                                    dr1[1] = string.Format("({0},{1})", versionWidth, versionHeight);
                                    dr1[2] = excelLst[0].MrvID;
                                    dr1[3] = string.Format("({0},{1})", excelWidth, excelHeight);
                                    dr1[4] = string.Format("({0},{1})", i + 1, j + 1);
                                    dr1[5] = "0";
                                    unrightfulDt.Rows.Add(dr1);
                                }

                                string userID = excelLst[0].MrvID;
                                ScannerIDInfo moduleID = new ScannerIDInfo
                                {
                                    UserModeID = userID,
                                    IsValid = true,
                                    ScannerGUID = Guid.NewGuid()
                                };

                                sbRegionInfo.MrvID = userID;
                                sbRegionInfo.MrvIDObject = moduleID;
                                sbRegionInfo.IsHasMrvID = true;

                                if (sbRegionInfo.CabinetCorrectLocationSize == null)
                                {
                                    sbRegionInfo.CabinetCorrectLocationSize = new CabinetCorrectLocationSize();
                                }
                                sbRegionInfo.CabinetCorrectLocationSize.Height = excelHeight;
                                sbRegionInfo.CabinetCorrectLocationSize.Width = excelWidth;
                                sbRegionInfo.CabinetCorrectLocationSize.StartCol = excelLst[0].CabinetCorrectLocationSize.StartCol;
                                sbRegionInfo.CabinetCorrectLocationSize.StartRow = excelLst[0].CabinetCorrectLocationSize.StartRow;
                            }
                        }

                    bool Rigth = false;
                    this.Invoke(new Action(() =>
                    {
                        if (unrightfulDt.Rows.Count > 0)
                        {
                            // Same blocking test as above: any row beyond the ID changes makes the
                            // import fail.
                            Rigth = unrightfulDt.Rows.Count > changedCount;

                            string LangContent = string.Empty;
                            if (!CustomTransform.GetLanguageString("CabinetIDNotMatch", Frm_CorrectionConfig.HsLangTable, out LangContent))
                            {
                                LangContent = "检测到箱体ID不匹配:";
                            }
                            labMsg.Text = LangContent + unrightfulDt.Rows.Count;

                            // This constructor takes StartLocation first, which is the first
                            // cabinet checked in the grid.
                            UC_ChangeCoef_View changeCoefCaseId = new UC_ChangeCoef_View(StartLocation, unrightfulDt, result, changedCount);
                            string title = string.Format("{0}", Resource.Resource_LED_DisplaySystem.UploadCoefFactory_ChangeID);
                            ShowMessageBox(ParentForm, title, changeCoefCaseId);
                        }
                    }));

                    // As in the complex branch, a size mismatch or missing cabinet discards the
                    // edited clone and reports failure; ID-only changes are applied.
                    if (Rigth)
                    {
                        return false;
                    }

                    _ledDisplayInfo = standardLedDisplayInfo;
                    ResetData();

                    return true;
                }
                #endregion
            }
            catch
            {
                // Any exception during parsing, comparison or the UI call ends the import with
                // false and shows no message.
                return false;
            }
        }

        #region 从箱体ID文件中读取配置信息按钮
        /// <summary>
        /// Only puts the chosen .xlsx path into TbxidFIlePath; nothing is read from the file here.
        /// </summary>
        private void BtnLoadFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();

            string LangContent = string.Empty;
            if (!CustomTransform.GetLanguageString("CabinetIDFile", Frm_CorrectionConfig.HsLangTable, out LangContent))
            {
                LangContent = "箱体ID文件";
            }
            string filter = LangContent + "|*.xlsx";

            fileDialog.Filter = filter;
            fileDialog. ValidateNames = true;
            fileDialog. CheckPathExists = true;
            fileDialog. CheckFileExists = true;

            if (fileDialog.ShowDialog() != DialogResult.OK) return;

            TbxidFIlePath.Text = fileDialog.FileName;
        }

        #endregion

        #region//按键选择
        /// <summary>
        /// Shared by the radio buttons. Only the button that becomes checked acts, so the other
        /// button's uncheck event does nothing. Any radio other than
        /// radioButton_ImportcabinetIDAllScreen shows the back button instead of the import button.
        /// </summary>
        private void radioButton_ReadcabinetIDAllScreen_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked)
            {
                if (rb.Name != "radioButton_ImportcabinetIDAllScreen")
                {
                    Button_BackCaseIDAllScreen.Visible = true;
                    button_ImportCaseIDAllScreen.Visible = false;
                }
                else
                {
                    Button_BackCaseIDAllScreen.Visible = false;
                    button_ImportCaseIDAllScreen.Visible = true;
                }
            }
        }

        private void crystalButton_SelectPathAllScreen_Click(object sender, EventArgs e)
        {
          
            // When the folder box is ticked, a folder is picked through fbd; otherwise a single
            // correction file is picked through ofd.
            if (checkBox_FolderAllScreen.Checked)
            {
                if (fbd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                textBox_DbPathAllScreen.Text = fbd.SelectedPath;
            }
            else
            {
                string LangContent = string.Empty;
                if (!CustomTransform.GetLanguageString("AccessDatabase", Frm_CorrectionConfig.HsLangTable, out LangContent))
                {
                    LangContent = "校正数据库";
                }
                string filter = LangContent + "(*.db;*.coef;*.scrcoef;*.cabcoef)|*.db;*.coef;*.scrcoef;*.cabcoef";

                ofd.Filter = filter;
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Files recognised as V4 databases are accepted directly, and all other files must
                // pass the extension check.
                if (!CorrectionCoefAnalysis.CorrectionV4DBOperation.IsV4DB(ofd.FileName))
                {
                    var strExt = SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.FileProperty.IsAllowedExtension(ofd.FileName);

                    // An extension reported as Err ends the handler without a message and keeps
                    // the old path.
                    if (strExt == Nova.Database.EnumFileType.Err || strExt == Nova.Database.EnumFileType.Err)
                        return;

                    // CSV files are refused with an error message, and any other allowed type is
                    // accepted.
                    if (strExt == Nova.Database.EnumFileType.CSV)
                    {
                        if (!CustomTransform.GetLanguageString("OpenDataBaseFail", Frm_CorrectionConfig.HsLangTable, out LangContent))
                        {
                            LangContent = "打开数据库失败！";
                        }
                        ShowCustomMessageBox(ParentForm, LangContent, AppGlobal.ErrorCaption, MessageBoxButtons.OK, MessageBoxIconType.Error);
                        return;
                    }
                }
                // Reached for V4 databases and for allowed non-CSV files.
                textBox_DbPathAllScreen.Text = ofd.FileName;
            }
       
        }
        #endregion

        #region//关闭配置工程
        private void UC_UploadCoefFactory_Disposed(object sender, EventArgs e)
        {
            // The on-screen selection form is closed before the acquirer itself is disposed.
            uC_ScreenAreaAcquirer.CloseFrmSelectOnScreen();
            uC_ScreenAreaAcquirer.Dispose();
        }

        #region//自检模式
        public void UC_UploadCoefFactory_KeyPress(object sender, KeyPressEventArgs e)
        {
            // currentIndex counts how many characters of "SelfTest" have been typed in a row. The
            // match is case-sensitive, and the count lives in a field, so it persists between key
            // presses.
            string str = "SelfTest";
            if (e.KeyChar == str[currentIndex])
            {
                currentIndex++;
            }
            else
            {
                // A wrong key resets the count to 0 without counting as a new first letter. After
                // "SS", the whole word must be typed again starting from "S".
                currentIndex = 0;
            }
            if (currentIndex == str.Length)
            {
                currentIndex = 0;
                // The extra tab is added only while exactly two pages exist, so repeating the
                // sequence does not add it twice.
                if (tabControl_UploadCoefs.TabPages.Count==2)
                tabControl_UploadCoefs.TabPages.Add(tabPage_UploadCaseID);

            }
            // Each key and the current index are written to the system log.
            SyveTra.GigabitSystem.Log.SystemLogCtrl.Info(e.KeyChar.ToString()+","+currentIndex.ToString());
        }
        
        /// <summary>
        /// KeyUp 自检模式
        /// </summary>
        public void UC_UploadCoefFactory_KeyUp(object sender, KeyEventArgs e)
        {
            // Key-up events go to the screen area acquirer unchanged.
            uC_ScreenAreaAcquirer.UC_ScreenAreaAcquirer_KeyUp(sender, e);
        }

        /// <summary>
        /// KeyDown 自检模式
        /// </summary>
        public void UC_UploadCoefFactory_KeyDown(object sender, KeyEventArgs e)
        {
            // Key-down events are forwarded the same way as key-up events.
            uC_ScreenAreaAcquirer.UC_ScreenAreaAcquirer_KeyDown(sender, e);
        }

        /// <summary>
        /// 设置AllScreen范围
        /// </summary>
        public void SetScreenOperationMode()
        {
            // The acquirer receives whatever CorrectionGlobal.ScreenOperationMode holds at the
            // time of the call.
            uC_ScreenAreaAcquirer.SetScreenOperationMode(CorrectionGlobal.ScreenOperationMode);
        }
        #endregion
        #endregion


        #region 模组闪测ID

        #region 方法

        /// <summary>
        /// 获取当前处于工作状态的闪测的显示屏信息
        /// </summary>
        private ILEDDisplayInfo GetModuleFlashLedDisplayInfo()
        {
            // Uses the first entry stored for _selectedPortName in PhysicalScreenInfo.LedInfoDic.
            // A missing dictionary, empty port name, missing key, empty list or null first entry
            // each fall back to _ledDisplayInfo.
            if (PhysicalScreenInfo?.LedInfoDic != null && !string.IsNullOrEmpty(_selectedPortName))
            {
                List<ILEDDisplayInfo> ledDisplayInfos;
                if (PhysicalScreenInfo.LedInfoDic.TryGetValue(_selectedPortName, out ledDisplayInfos))
                {
                    if (ledDisplayInfos != null && ledDisplayInfos.Count > 0)
                    {
                        if (ledDisplayInfos[0] != null)
                        {
                            return ledDisplayInfos[0];
                        }
                    }
                }
            }

            return _ledDisplayInfo;
        }

        /// <summary>
        /// 初始化模组闪测实时信息
        /// </summary>
        private void InitModuleFlashInfoDisplay()
        {
            // Nothing is built while _ledDisplayInfo is null.
            if (_ledDisplayInfo == null) return;

            var ledDisplayInfo = GetModuleFlashLedDisplayInfo();

            // The type test uses _ledDisplayInfo, not the display info fetched for the port.
            // Complex screens get a view carrying the IsNotSupportComplexType text and no
            // double-click handler.
            if (_ledDisplayInfo.Type == LEDDisplyType.Complex)
            {
                _uc_FlashInfoDisplay = new UC_FlashModuleInfoDisplay(_selectedPortName, ledDisplayInfo, Frm_CorrectionConfig.GetLanguageInfo("IsNotSupportComplexType"));
            }
            else
            {
                _uc_FlashInfoDisplay = new UC_FlashModuleInfoDisplay(_selectedPortName, ledDisplayInfo, Frm_CorrectionConfig.GetLanguageInfo("NotScreen"));
                _uc_FlashInfoDisplay.GridMouseDoubleClick += uC_FlashInfoDisplay_GridMouseDoubleClick;
            }

            // The view fills panel_Rect and is redrawn once it has been added.
            _uc_FlashInfoDisplay.Dock = DockStyle.Fill;
            panel_Rect.Controls.Add(_uc_FlashInfoDisplay);
            panel_Rect.BorderStyle = BorderStyle.FixedSingle;
            panel_Rect.AutoScroll = true;

            _uc_FlashInfoDisplay.InvalidateDrawArea();

            // checkBox_screenSelect is unticked, enabled and hidden.
            checkBox_screenSelect.Checked = false;
            checkBox_screenSelect.Enabled = true;
            checkBox_screenSelect.Visible = false;
            // SetScreenInfo resolves the display info again in the same way, so the label
            // describes what the view was given.
            SetScreenInfo();

            _uc_FlashInfoDisplay.UpdateLabelScaleInfo(Frm_CorrectionConfig.GetLanguageInfo("ScaleInfo"));

            // For complex screens, the module ID panels, tabs and save button are disabled,
            // leaving only the view.
            if (_ledDisplayInfo.Type == LEDDisplyType.Complex)
            {
                panel_ModuleCoefID.Enabled = false;
                panel2.Enabled = false;
                panel_Rect.Enabled = false;
                tabControl_UploadModuleCoef.Enabled = false;
                crystalButton_SaveModuleCoef.Enabled = false;
            }
            // Reading module IDs is possible only when the view is not showing its no-screen
            // message.
            crystalButton_ReadModuleID.Enabled = !_uc_FlashInfoDisplay.IsVisableNoScreenInfo;

            // The live data is applied last, once the view exists.
            RefreshModuleFlashInfoDisplay();
        }

        /// <summary>
        /// 刷新模组闪测实时信息
        /// </summary>
        private void RefreshModuleFlashInfoDisplay()
        {
            // Does nothing before InitModuleFlashInfoDisplay has created the view, or while
            // PhysicalScreenInfo is null.
            if (_uc_FlashInfoDisplay == null || PhysicalScreenInfo == null)
                return;

            _uc_FlashInfoDisplay.SetDisplayInfo(PhysicalScreenInfo);
        }

        /// <summary>
        /// 设置模组区域的信息
        /// </summary>
        private void SetScreenInfo()
        {
            var ledDisplayInfo = GetModuleFlashLedDisplayInfo();
            // With no display info, the label keeps its previous text.
            if (ledDisplayInfo == null) return;

            Size displayScreenSize = ledDisplayInfo.GetScreenSize();
            Point screenLocation = ledDisplayInfo.GetScreenPosition();
            string startLocationInfo;
          

            string lblArea;
            if (!CustomTransform.GetLanguageString("ScreenTextNew", Frm_CorrectionConfig.HsLangTable, out lblArea))
            {
                lblArea = "当前显示屏";
            }
            string strOne;
            if (!CustomTransform.GetLanguageString("StartLocation", Frm_CorrectionConfig.HsLangTable, out strOne))
            {
                strOne = "起始坐标:";
            }
            string strTwo;
            if (!CustomTransform.GetLanguageString("Size", Frm_CorrectionConfig.HsLangTable, out strTwo))
            {
                strTwo = "大小:";
            }
            // For example, position (0,0) and size 1920×1080 with the default texts gives "当前显示屏
            // 起始坐标:X=0, Y=0  大小:1920W×1080H".
            startLocationInfo = lblArea + "  " + strOne + "X=" + screenLocation.X + ", Y=" + screenLocation.Y +
                                          "  " + strTwo + displayScreenSize.Width + "W×" + displayScreenSize.Height + "H";

            label_screenSize.Text = startLocationInfo;
        }

       

        #endregion

        #endregion


    }
}

using Nova.Control;
using Nova.Control.Button;
using Nova.Drawing;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_LightPlankFlashConfig : Form, ILCTFunctionForm
    {
#if FORM_LIGHTPLANKFLASHCONFIG_COPY // repeats members that Form_LightPlankFlashConfig.cs holds fuller
        public static string LanguageFileName = null;
        public static string ProtocalLangFileName = null;
        public static Hashtable HsLangTable;
#endif

        private void GetModelWH(FlashTopType type, out int weidth, out int height)
        {
            // Types with no case below keep the pixel size of the standard LED module from the
            // board property.
            weidth = _scanBoardProperty.StandardLedModuleProp.ModulePixelCols;
            height = _scanBoardProperty.StandardLedModuleProp.ModulePixelRows;

            switch (type)
            {
                case FlashTopType.X5:
                    weidth = 48;
                    height = 54;
                    break;
                case FlashTopType.A3_9:
                    weidth = 64;
                    height = 64;
                    break;
                case FlashTopType.A2_5:
                    weidth = 80;
                    height = 20;
                    break;
                case FlashTopType.A1_9:
                    weidth = 104;
                    height = 26;
                    break;
                case FlashTopType.A1_6:
                    weidth = 120;
                    height = 30;
                    break;
                case FlashTopType.N4_3_1:
                case FlashTopType.N4_1_3:
                case FlashTopType.N4_1_5:
                case FlashTopType.N4_5_1:
                case FlashTopType.N4_4_1:
                case FlashTopType.N4_1_4:
                case FlashTopType.A3_47:
                    weidth = 72;
                    height = 72;
                    break;
                case FlashTopType.A2_9:
                    weidth = 86;
                    height = 86;
                    break;
                case FlashTopType.N3:
                    weidth = 90;
                    height = 90;
                    break;
                case FlashTopType.N5:
                    weidth = 56;
                    height = 56;
                    break;
                case FlashTopType.X10:
                    weidth = 30;
                    height = 30;
                    break;
                case FlashTopType.X16:
                    weidth = 20;
                    height = 20;
                    break;
                case FlashTopType.X20:
                    weidth = 16;
                    height = 16;
                    break;
                case FlashTopType.XD6:
                    weidth = 48;
                    height = 48;
                    break;
                case FlashTopType.XD10:
                    weidth = 32;
                    height = 32;
                    break;
                default:                    
                    break;
            }
        }

        /// <summary>
        /// 驱动按照flash信息绘制扫描板
        /// </summary>
        /// <param name="flashTopologyAndMeaasges"></param>
        private void DrowFlashMap(List<FlashTopologyAndMeaasge> flashTopologyAndMeaasges)
        {
            #region 1.0 drow by read flash
            int startColIndex = 0;
            int startRowIndex = 0;

            // Entries are cloned so that shifting the bus number for display leaves the caller's
            // list in its stored 0-based form.
            foreach (FlashTopologyAndMeaasge flashTopologyAndMeaasge in flashTopologyAndMeaasges)
            {
                FlashTopologyAndMeaasge flashTopologyAndMeaasgeTemp = (FlashTopologyAndMeaasge)flashTopologyAndMeaasge.Clone();
                // 注意flash中的bus起始是从0起始的，界面显示是从1起始的
                if (flashTopologyAndMeaasgeTemp.ThisFlashExist)
                {
                    // Flash storage numbers buses from 0 while the grid and the bus buttons number
                    // them from 1, so a present chip is shown with its bus raised by one; absent
                    // chips keep their stored value and are drawn in the unselected colour.
                    flashTopologyAndMeaasgeTemp.SerialNumOfThisBus = flashTopologyAndMeaasge.SerialNumOfThisBus + 1; ;
                    scannerDataGridView_scannerCollection.SetScannerRegionInfo(scannerDataGridView_scannerCollection.GetPosKey(startColIndex, startRowIndex), "SelectedColor", flashTopologyAndMeaasgeTemp);
                }
                else
                {
                    scannerDataGridView_scannerCollection.SetScannerRegionInfo(scannerDataGridView_scannerCollection.GetPosKey(startColIndex, startRowIndex), "OldColor", flashTopologyAndMeaasgeTemp);
                }

                // Cells are filled column by column: the row index runs first and wraps to the
                // next column at _rows. Example: with _rows = 3, the fifth entry lands in column
                // 1, row 1.
                startRowIndex++;
                if (startRowIndex == _rows)
                {
                    startRowIndex = 0;
                    startColIndex++;
                }             
            }

            #endregion

        }

        private void SetFlashTopologyAndMeaasges()
        {
            int cols = 0;
            int rows = 0;

            // The combo box must be bound so that SelectedValue is a FlashTopType; the cast throws
            // otherwise.
            FlashTopType value = (FlashTopType)comboBox_FlashType.SelectedValue;
            _flashTopologyAndMeaasges = GetFlashTopologyAndMeaasgesInfo(value, out cols, out rows);
            _rows = rows;
            _cols = cols;

            numberTextBox_FlashRows.Text = rows.ToString();
            numberTextBox_FlashCols.Text = cols.ToString();           

            // The grid is resized before the map is drawn, so the positions computed in
            // DrowFlashMap fall inside it. An empty or null list leaves the grid resized but
            // blank.
            ResetScanBoardControl(_cols, _rows);

            if (_flashTopologyAndMeaasges == null || _flashTopologyAndMeaasges.Count == 0)
            {
                return;
            }

            DrowFlashMap(_flashTopologyAndMeaasges);
        }

        private void scannerDataGridView_scannerCollection_ExecutionRightAfterEvent(string keyPostion, object info)
        {            
            // Only buses 1..32 have a button; any other value, such as 0 for an unassigned cell,
            // is ignored. The button is found by the name "popButton_Bus" plus the number, and the
            // [0] index throws if no such control exists.
            if ((info as FlashTopologyAndMeaasge).SerialNumOfThisBus > 0 && (info as FlashTopologyAndMeaasge).SerialNumOfThisBus < 33)
            {
                AllowPortSingleRidge(groupBox_Bus.Controls.Find("popButton_Bus" + (info as FlashTopologyAndMeaasge).SerialNumOfThisBus.ToString(), false)[0] as PopButton);

                // Clears every chip on the selected bus whose order number is at or above this
                // chip's number, so the chain on that bus can be redrawn from this point.
                RevocationAllOperatingByPortAndSenderIndex((info as FlashTopologyAndMeaasge).FlashSerialNumOnThisBus);
            }
        }

        /// <summary>
        /// Called when a cell with no data is assigned. It gets the selected bus and the current
        /// size and group count. Its order number is reset to 0 and the grid is expected to number
        /// it.
        /// </summary>
        private void scannerDataGridView_scannerCollection_UpdateDisplayNoDataDataEvent(int col, int row, Dictionary<String, int> keyCount, object info, out String strDisplayColor)
        {
            (info as FlashTopologyAndMeaasge).SerialNumOfThisBus = _busSelectedIndex;

            numericUpDown_StartX.Value = (info as FlashTopologyAndMeaasge).StartXOfThisFlash;
            numericUpDown_StartY.Value = (info as FlashTopologyAndMeaasge).StartYOfThisFlash;
            (info as FlashTopologyAndMeaasge).PixelColsOfThisFlash = (int)numericUpDown_scannerWidth.Value;
            (info as FlashTopologyAndMeaasge).PixelRowsOfThisFlash = (int)numericUpDown_scannerHeight.Value;

            (info as FlashTopologyAndMeaasge).GroupNumInModule = (int)numericUpDown_GroupOfModule.Value;
            (info as FlashTopologyAndMeaasge).FlashSerialNumOnThisBus = 0;

            strDisplayColor = "SelectedColor";
        }
        private void scannerDataGridView_scannerCollection_UpdateDisplayDataEvent(int col, int row, object info)
        {
            string message = "";

            // 获取模组分组数,检查是否为0，如果为0，提示模组分组数不能为0
            int groupNum = (info as FlashTopologyAndMeaasge).GroupNumInModule;
            numericUpDown_StartX.Value = (info as FlashTopologyAndMeaasge).StartXOfThisFlash;
            numericUpDown_StartY.Value = (info as FlashTopologyAndMeaasge).StartYOfThisFlash;
            numericUpDown_scannerWidth.Value = (info as FlashTopologyAndMeaasge).PixelColsOfThisFlash;
            numericUpDown_scannerHeight.Value = (info as FlashTopologyAndMeaasge).PixelRowsOfThisFlash;

            // A group count outside the spin box range would throw when assigned to Value, so the
            // box is set to 1 and the user is warned instead.
            if (groupNum < numericUpDown_GroupOfModule.Minimum || groupNum > numericUpDown_GroupOfModule.Maximum)
            {
                numericUpDown_GroupOfModule.Value = 1;

                message = GetMessageBoxValue("GroupNumInModuleCannotNULL", "模组数据组数不能为0！");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message);
            }
            else
            {
                numericUpDown_GroupOfModule.Value = groupNum;
            }
           
            AllowPortSingleRidge(groupBox_Bus.Controls.Find("popButton_Bus" + (info as FlashTopologyAndMeaasge).SerialNumOfThisBus.ToString(), false)[0] as PopButton);
        }
        private object scannerDataGridView_scannerCollection_GetInitialObjectEvent(int colIndex, int rowIndex)
        {
            FlashTopologyAndMeaasge flashTopologyAndMeaasge = new FlashTopologyAndMeaasge();
            flashTopologyAndMeaasge.PixelRowsOfThisFlash = (int)numericUpDown_scannerHeight.Value;
            flashTopologyAndMeaasge.PixelColsOfThisFlash = (int)numericUpDown_scannerWidth.Value;

            if (colIndex >= 0 && colIndex >= 0)
            {
                // A new cell's start defaults to its grid position times the current chip size.
                // Example: column 2 with width 64 gives StartX 128.
                flashTopologyAndMeaasge.StartXOfThisFlash = colIndex * (int)numericUpDown_scannerWidth.Value;
                flashTopologyAndMeaasge.StartYOfThisFlash = rowIndex * (int)numericUpDown_scannerHeight.Value;
            }

            flashTopologyAndMeaasge.SerialNumOfThisBus = 0;
            flashTopologyAndMeaasge.FlashSerialNumOnThisBus = 0;

            return flashTopologyAndMeaasge;
        }

        private void numUd_Count_ValueChanged(object sender, EventArgs e)
        {
            int count = 0;
            // The column and row branches each run for every sender, so a change from one box also
            // resets the other box's text from the stored field. Counts are limited to 1..15 per
            // side.
            if ((sender as NumericUpDown).Name == "numberTextBox_FlashCols"
                && int.TryParse((sender as NumericUpDown).Value.ToString(), out count) && (count > 0 && count <= 15))
            {
                _cols = count;
            }
            else
            {
                numberTextBox_FlashCols.Text = _cols.ToString();
            }

            if ((sender as NumericUpDown).Name == "numberTextBox_FlashRows"
                && int.TryParse((sender as NumericUpDown).Value.ToString(), out count) && (count > 0 && count <= 15))
            {
                _rows = count;
            }
            else
            {
                numberTextBox_FlashRows.Text = _rows.ToString();
            }
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            string message = "";            
           
            Dictionary<String, List<CommonDataGridView.DataGridViewObject>> dictDataGridView;
            Dictionary<int, int> cascadedOnThisBusDic = new Dictionary<int, int>(); // <bus, total>
            List<FlashTopologyAndMeaasge> flashTopologyAndMeaasges = new List<FlashTopologyAndMeaasge>();
            List<object> objAllScanerInfos = scannerDataGridView_scannerCollection.GetAllObjectData();

            // 获取开机选型中flash显示的位置和个数,实际上检查是否有重复和丢弃判断
            scannerDataGridView_scannerCollection.FindAllScanerInfoList(out dictDataGridView);

            #region 1.0 获取每路Bus上的的个数

            foreach (string key in dictDataGridView.Keys)
            {
                cascadedOnThisBusDic.Add(int.Parse(key), dictDataGridView[key].Count);
            }

            #endregion

            #region 2.0 初始化connectOutIndex，出波点对应flash对应选型保存数据
            List<int> busNumList = new List<int>();
            ushort datelength = 0;

            foreach (var bus in objAllScanerInfos)
            {
                FlashTopologyAndMeaasge flashTopologyAndMeaasge;
                flashTopologyAndMeaasge = (bus as FlashTopologyAndMeaasge).Clone() as FlashTopologyAndMeaasge;

                if (flashTopologyAndMeaasge.SerialNumOfThisBus > 0 && flashTopologyAndMeaasge.SerialNumOfThisBus < 33)
                {
                    // The dictionary keys come from the grid's 1-based bus texts, so the lookup
                    // must use the bus number before it is lowered to 0-based.
                    flashTopologyAndMeaasge.TotalFlashCascadedOnThisBus = cascadedOnThisBusDic[flashTopologyAndMeaasge.SerialNumOfThisBus];
                    // Turns the 1-based bus shown in the grid back into the 0-based number stored
                    // in flash, so a chip on the button "3" is saved as bus 2. The cascade total
                    // was looked up before this step, while the number still matched the
                    // dictionary keys.
                    flashTopologyAndMeaasge.SerialNumOfThisBus = flashTopologyAndMeaasge.SerialNumOfThisBus - 1;
                    flashTopologyAndMeaasge.ThisFlashExist = true;
                }
                else
                {
                    flashTopologyAndMeaasge.ThisFlashExist = false;
                    // Chips on no bus are saved with bus 33, one past the highest 0-based bus the
                    // 1..32 range allows, and are marked absent.
                    flashTopologyAndMeaasge.SerialNumOfThisBus = 33; // 不存在
                }

                // Counts distinct bus numbers in the saved list, including the value 33 shared by
                // all absent chips. Example: chips on buses 1, 1, 2 and one empty cell give 0, 1
                // and 33, so BusNum is 3.
                if (!busNumList.Contains(flashTopologyAndMeaasge.SerialNumOfThisBus))
                {
                    datelength++;
                    busNumList.Add(flashTopologyAndMeaasge.SerialNumOfThisBus);
                }

                flashTopologyAndMeaasges.Add(flashTopologyAndMeaasge);
            }

            // Saving stops here, before the board property is touched, if any present chip has a
            // group count of 0; the dialog then stays open with the grid unchanged.
            if (flashTopologyAndMeaasges.Where(item => item.ThisFlashExist == true && item.GroupNumInModule == 0).Count() > 0)
            {
                message = GetMessageBoxValue("GroupNumInModuleCannotNULL", "模组数据组数不能为0！");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message);
                return;
            }
            
            // 检查全部用其结果
            if (_scanBoardProperty == null)
            {
                _scanBoardProperty = new ScanBoardProperty();
                _scanBoardProperty.FlashPTopology.FlashPubTopology = new FlashPublicTopology();
                _scanBoardProperty.FlashPTopology.FlashTopologyAndMeaasges = new List<FlashTopologyAndMeaasge>();
            }

            // 保存行或列数
            _scanBoardProperty.FlashPTopology.FlashPubTopology.FlashRows = _rows;
            _scanBoardProperty.FlashPTopology.FlashPubTopology.FlashCols = _cols;
            _scanBoardProperty.FlashPTopology.FlashPubTopology.TopoInfoValidL = 0x02;
            _scanBoardProperty.FlashPTopology.FlashPubTopology.TopoInfoValidH = 0x05;
            _scanBoardProperty.FlashPTopology.FlashPubTopology.BusNum = datelength;
            _scanBoardProperty.FlashPTopology.FlashTopologyAndMeaasges = flashTopologyAndMeaasges;
            // The result is set to OK before closing, so the caller sees OK and can read the new
            // topology from the board property.
            this.DialogResult = DialogResult.OK;
            ImageDispose();

            #endregion
        }
#if FORM_LIGHTPLANKFLASHCONFIG_COPY // repeats members that Form_LightPlankFlashConfig.cs holds fuller
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            ImageDispose();
        }
        private void popButton_Bus_Click(object sender, EventArgs e)
        {
            AllowPortSingleRidge(sender as PopButton);
        }

        private void crystalButton_ClearGridOneScan_Click(object sender, EventArgs e)
        {
            RevocationPreviousOperating();
        }

        /// <summary>
        /// 按下回车时，首先判断是否合数还是自定义状态，当前情况只有自定义状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numberTextBox_Flash_KeyDown(object sender, KeyEventArgs e)
        {
            // _isInital is raised so that setting FlashTopTypeValue to Custom does not run the
            // combo handler, which would rebuild the grid and send the module type to the
            // hardware.
            _isInital = true;
            if (e.KeyCode == Keys.Enter)
            {
                // Sending Tab moves focus away, which raises Validating on the count box and
                // applies the new size.
                SendKeys.Send("{TAB}");
                FlashTopTypeValue = FlashTopType.Custom;
            }
            _isInital = false;
        }

        /// <summary>
        /// 按下回车 或 失去焦点，当不符合合数时，将进行矩阵的自动设置，
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numberTextBox_Flash_Validating(object sender, CancelEventArgs e)
        {
            if (!int.TryParse(numberTextBox_FlashCols.Text, out _cols)
                || !int.TryParse(numberTextBox_FlashRows.Text, out _rows)
                || _cols < 1 || _rows < 1 || (_cols * _rows > 225))//225==15*15
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, (GetMessageBoxValue("FlashNumberMustInRange", "Flash支持数必须在范围：") + "1" + "~" + "225"), "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.Warning);
                e.Cancel = true;
                return;
            }

            ResetScanBoardControl(_cols, _rows);
        }
#endif

        private void crystalButton_Clear_Click(object sender, EventArgs e)
        {
            // Switches the type to Custom without running the combo handler, then resets every
            // cell to the unselected colour.
            _isInital = true;
            FlashTopTypeValue = FlashTopType.Custom;
            _isInital = false;

            scannerDataGridView_scannerCollection.ClearAllOperating("OldColor");
        }

        private void numericUpDown_Validating(object sender, CancelEventArgs e)
        {
            if (scannerDataGridView_scannerCollection != null && scannerDataGridView_scannerCollection.SelectedCells != null
                  && scannerDataGridView_scannerCollection.SelectedCells.Count > 0)
            {
                int col = scannerDataGridView_scannerCollection.SelectedCells[0].ColumnIndex;
                int row = scannerDataGridView_scannerCollection.SelectedCells[0].RowIndex;

                // Selected cell coordinates can be -1 for header cells, and those cells are
                // skipped.
                if (col != -1 && row != -1)
                {
                    FlashTopologyAndMeaasge scannerInfos;
                    object info = new object();
                    scannerDataGridView_scannerCollection.GetScannerRegionInfo(col, row, ref info);

                    scannerInfos = (FlashTopologyAndMeaasge)info;

                    // Edits apply only to cells that already hold region data; for empty cells the
                    // spin box change is not stored.
                    if (scannerDataGridView_scannerCollection.IsGridHasRegionInfo(col, row))
                    {
                        switch ((sender as NumericUpDown).Name)
                        {
                            case "numericUpDown_scannerWidth":
                                _oldScanWidth = (int)numericUpDown_scannerWidth.Value;
                                scannerInfos.PixelColsOfThisFlash = _oldScanWidth;;
                                break;
                            case "numericUpDown_scannerHeight":
                                _oldScanHeigth = (int)numericUpDown_scannerHeight.Value;
                                scannerInfos.PixelRowsOfThisFlash = _oldScanHeigth;
                                break;
                            case "numericUpDown_StartX":
                                scannerInfos.StartXOfThisFlash = (int)numericUpDown_StartX.Value;
                                break;
                            case "numericUpDown_StartY":
                                scannerInfos.StartYOfThisFlash = (int)numericUpDown_StartY.Value;
                                break;
                            case "numericUpDown_GroupOfModule":
                                scannerInfos.GroupNumInModule = (int)numericUpDown_GroupOfModule.Value;
                                break;

                        }
                        scannerDataGridView_scannerCollection.SetObjectInfo("SelectedColor", scannerInfos);
                    }
                }
            }
        }

        private void crystalButton_SetSize_Click(object sender, EventArgs e)
        {
            ushort newWidth = (ushort)numericUpDown_scannerWidth.Value;
            ushort newHeight = (ushort)numericUpDown_scannerHeight.Value;

            // A zero size is ignored, so chips on the selected bus are never given an empty area.
            if (newWidth == 0 || newHeight == 0)
            {
                return;
            }

            Dictionary<String, object> dicScanInfosInPort;
            // 同一种颜色可能对应多组扫描板
            if (!scannerDataGridView_scannerCollection.FindScanerInfoList(_busSelectedIndex.ToString(), out dicScanInfosInPort) || dicScanInfosInPort == null || dicScanInfosInPort.Count == 0)
            {
                return;
            }

            foreach (var scanKey in dicScanInfosInPort.Keys)
            {
                (dicScanInfosInPort[scanKey] as FlashTopologyAndMeaasge).PixelColsOfThisFlash = newWidth;
                (dicScanInfosInPort[scanKey] as FlashTopologyAndMeaasge).PixelRowsOfThisFlash = newHeight;

                scannerDataGridView_scannerCollection.SetScannerRegionInfo(scanKey, "SelectColor", dicScanInfosInPort[scanKey]);
            }
        }

        private void comboBox_FlashType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Set while the type is changed in code, so the grid is not rebuilt and no packet is
            // sent.
            if (_isInital)
            {
                return;
            }
            SetFlashTopologyAndMeaasges();

            // The enum's integer value is the module number sent to every sender, port and scan
            // board through the broadcast addresses.
            int moudleNumber = (int)(FlashTopType)comboBox_FlashType.SelectedValue;
            SendData(moudleNumber, "SetMoudleNumber");
        }

#if FORM_LIGHTPLANKFLASHCONFIG_COPY // repeats members that Form_LightPlankFlashConfig.cs holds fuller
        private void SendData(int MoudleNumber, string tag)
        {
            PackageRequestWriteData packSend = TGProtocolParser.SetMoudleNumber(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, MoudleNumber, null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(packSend);
        }

        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // The completion callback can arrive off the UI thread, so it is marshalled back with
            // Invoke before any form state is read.
            if (!this.InvokeRequired)
            {
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Success)
                {
                    byte packResult = e.Request.PackResult;
                }
            }
            else
            {
                CompletePackageRequestEventHandler action = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(action, new object[] { sender, e });
            }
        }

        private void ImageDispose()
        {
            this.Close();
        }

        private string GetMessageBoxValue(string strKey, string strDefalut)
        {
            string strTemp = string.Empty;
            // Falls back to the built-in text when the key is missing from the language table.
            if (!CustomTransform.GetLanguageString(strKey, HsLangTable, out strTemp))
            {
                strTemp = strDefalut;
            }

            return strTemp;
        }
#endif

        /// <summary>
        /// 当前连接只允许设置一个PopButton
        /// </summary>
        /// <param name="popButton"></param>
        private void AllowPortSingleRidge(PopButton popButton)
        {
            // Every control in the bus group box is cast to PopButton, so the box must hold only
            // those buttons. The chosen button gets no border to mark it as selected.
            foreach (var item in groupBox_Bus.Controls)
            {
                (item as PopButton).ButtonBorderStyle = ButtonBorderStyleType.Groove;
            }
            popButton.ButtonBorderStyle = ButtonBorderStyleType.None;

            // The selected bus is taken from the button text, so each button's text must be its
            // bus number.
            _busSelectedIndex = int.Parse(popButton.Text);

        }

        /// <summary>
        /// 撤销上一个操作
        /// </summary>
        /// <returns></returns>
        private bool RevocationPreviousOperating()
        {
            object info;
            string key;
            if (scannerDataGridView_scannerCollection.FindMaxInfo(_busSelectedIndex.ToString(), out info, out key))
            {
                // Only the chip with the highest order number on the bus is cleared, and only if
                // its order number is 0. True means a chip was found on the bus, whether or not it
                // was cleared.
                if ((info as FlashTopologyAndMeaasge).FlashSerialNumOnThisBus == 0)
                {
                    (info as FlashTopologyAndMeaasge).SerialNumOfThisBus = 0;
                    (info as FlashTopologyAndMeaasge).FlashSerialNumOnThisBus = 0;
                    (info as FlashTopologyAndMeaasge).GroupNumInModule = 0;
                    (info as FlashTopologyAndMeaasge).TotalFlashCascadedOnThisBus = 0;

                    scannerDataGridView_scannerCollection.SetScannerRegionInfo(key, "OldColor", info);
                    // Order numbers on the bus are rebuilt after a chip is removed, so the
                    // remaining chain stays continuous.
                    scannerDataGridView_scannerCollection.UpdateSequenceNumber(_busSelectedIndex.ToString());
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 撤销某个"端口+级"所有大于等于级的所有方块操作信息
        /// </summary>
        /// <param name="startRemoveConnectIndex"></param>
        /// <returns></returns>
#if FORM_LIGHTPLANKFLASHCONFIG_COPY // repeats members that Form_LightPlankFlashConfig.cs holds fuller
        private bool RevocationAllOperatingByPortAndSenderIndex(int startRemoveConnectIndex)
        {
            Dictionary<String, object> dicScanInfosInPort;
            if (!scannerDataGridView_scannerCollection.FindScanerInfoList(_busSelectedIndex.ToString(), out dicScanInfosInPort))
            {
                // 如果没有发送卡使用该端口，直接返回
                return false;
            }

            // 擦掉从connectOutIndex开始大于connectOutIndex的数据
            foreach (string scanKey in dicScanInfosInPort.Keys)
            {
                object scanInfo = null;
                scanInfo = dicScanInfosInPort[scanKey];
                if (scanInfo != null && (scanInfo as FlashTopologyAndMeaasge).FlashSerialNumOnThisBus >= startRemoveConnectIndex)
                {
                    (scanInfo as FlashTopologyAndMeaasge).FlashSerialNumOnThisBus = 0;
                    (scanInfo as FlashTopologyAndMeaasge).SerialNumOfThisBus = 0;
                    (scanInfo as FlashTopologyAndMeaasge).TotalFlashCascadedOnThisBus = 0;
                    (scanInfo as FlashTopologyAndMeaasge).GroupNumInModule = 0;

                    scannerDataGridView_scannerCollection.SetScannerRegionInfo(scanKey, "OldColor", scanInfo);
                }
            }
            return true;
        }
#endif

        private void ResetScanBoardControl(int scannerCols, int scannerRows)
        {
            // An unchanged size returns at once, so the progress window and clearing are skipped.
            if (scannerDataGridView_scannerCollection.ScannerCols == scannerCols && scannerDataGridView_scannerCollection.ScannerRows == scannerRows)
            {
                return;
            }
            string message = string.Empty;

            if (!CustomTransform.GetLanguageString("UpdataColRowCols",HsLangTable, out message))
            {
                message = "正在更新列表，请稍候....剩余:";
            }

            //显示"正在更新列表，请稍候....剩余:**列"
            ShowProcessForm(message + scannerCols.ToString());
            _processForm.Refresh();
            Application.DoEvents();

            // Shrinking either side clears all assignments, since cells outside the new size would
            // be lost.
            if (scannerDataGridView_scannerCollection.ScannerCols > scannerCols
                || scannerDataGridView_scannerCollection.ScannerRows > scannerRows)
            {
                //清理操作信息
                scannerDataGridView_scannerCollection.ClearAllOperating("OldColor");
            }

            int dCol = scannerCols - scannerDataGridView_scannerCollection.ScannerCols;
            int dcCol = dCol;

            #region 增减列
            int addCountCol = 0;
            if (dCol > 0)
            {
                if (!CustomTransform.GetLanguageString("UpdataColRowCols", HsLangTable, out message))
                {
                    message = "正在更新列表，请稍候....剩余:";
                }

                while (0 < dcCol)
                {
                    // Columns and rows are added at most 10 at a time, with Application.DoEvents
                    // in between, so the progress text keeps updating and the window stays
                    // responsive during large grows. Example: growing by 25 adds 10, 10 and then
                    // 5.
                    addCountCol = Math.Min(10, dcCol);
                    scannerDataGridView_scannerCollection.ScannerCols += addCountCol;

                    //剩余列数
                    dcCol -= addCountCol;

                    _processForm.ProcessText = (message + dcCol.ToString());
                    _processForm.Refresh();
                    Application.DoEvents();
                }
            }
            else
            {
                scannerDataGridView_scannerCollection.ScannerCols = scannerCols;
            }
            #endregion

            int dRow = scannerRows - scannerDataGridView_scannerCollection.ScannerRows;
            int dcRow = dRow;

            #region 增减行

            int addCountRow = 0;
            if (dRow > 0)
            {
                if (!CustomTransform.GetLanguageString("UpdataColRowCols", HsLangTable, out message))
                {
                    message = "正在更新列表，请稍候....剩余:";
                }

                while (0 < dcRow)
                {
                    addCountRow = Math.Min(10, dcRow);
                    scannerDataGridView_scannerCollection.ScannerRows += addCountRow;

                    //剩余行数
                    dcRow -= addCountRow;

                    _processForm.ProcessText = (message + dcRow.ToString());
                    _processForm.Refresh();
                    Application.DoEvents();
                }
            }
            else
            {
                scannerDataGridView_scannerCollection.ScannerRows = scannerRows;
            }
            #endregion

            _processForm.Close();
            _processForm.Dispose();
            Application.DoEvents();
        }

        private void ShowProcessForm(string msg)
        {
            // A progress window that is still alive is disposed first; a new one is always created.
            if (_processForm != null && !_processForm.IsDisposed)
            {
                _processForm.Dispose();
            }
            _processForm = new Form_Processing();

            Point result = scannerDataGridView_scannerCollection.PointToScreen(new Point(0, 0));

            _processForm.ProcessText = msg;
            // The progress window is centred over the grid in screen coordinates.
            _processForm.Left = result.X + scannerDataGridView_scannerCollection.Width / 2 - _processForm.Width / 2;
            _processForm.Top = result.Y + scannerDataGridView_scannerCollection.Height / 2 - _processForm.Height / 2;

            _processForm.Show(this);
        }

        #region ILCTFunctionForm 成员

        public bool UpdateFont(Font font)
        {
            FontAdjuster.UpdateCtrlFont(this, font);

            return true;
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            LanguageFileName = langFileName;
            ProtocalLangFileName = proxyLangName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            // Message text is read into the shared static table, which is used by
            // GetMessageBoxValue for all instances.
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_LightPlankFlashConfig_String", out HsLangTable);
            // The apply button copies the translated text of the set-size button.
            crystalButton_Aplay.Text = crystalButton_SetSize.Text;
            return true;
        }
        #endregion
        /// <summary>
        /// 导入xml
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
#if FORM_LIGHTPLANKFLASHCONFIG_COPY // repeats members that Form_LightPlankFlashConfig.cs holds fuller
        private void crystalButton_InportConfig_Click(object sender, EventArgs e)
        {
            string path = "";
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                path = fbd.SelectedPath;
            }
            if (!string.IsNullOrEmpty(path))
            {
                InportConfig(path);
            }
        }
#endif

        private void crystalButton_SaveConfig_Click(object sender, EventArgs e)
        {
            
        }
#if FORM_LIGHTPLANKFLASHCONFIG_COPY // repeats members that Form_LightPlankFlashConfig.cs holds fuller
        private void InportConfig(string path)
        {
            DirectoryInfo folder = new DirectoryInfo(path);
            FileInfo[] files = folder.GetFiles(".");
           
        }
#endif
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.Control.Button;
using Nova.Drawing;
using Nova.IO.Port;
using SyveTra.Common.Gamma;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Resource.Language;
using System.Collections;
using Nova.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_LightPlankFlashConfig : Form, ILCTFunctionForm
    {
        #region 方法定义

        /// <summary>
        /// 获取当前灯板类型模组的宽高
        /// </summary>
        /// <param name="type"></param>
        /// <param name="weidth"></param>
        /// <param name="height"></param>
#if FORM_LIGHTPLANKFLASHCONFIG_COPY // repeats members that Form_LightPlankFlashConfig.FlashMap.cs holds fuller
        private void GetModelWH(FlashTopType type, out int weidth, out int height)
        {
            // Types not listed below keep the standard module's pixel size from
            // _scanBoardProperty, which must not be null here.
            weidth = _scanBoardProperty.StandardLedModuleProp.ModulePixelCols;
            height = _scanBoardProperty.StandardLedModuleProp.ModulePixelRows;
            switch (type)
            {
                case FlashTopType.N3: //  (90 X 90) 
                    weidth = 90;
                    height = 90;
                    break;
                case FlashTopType.N4_1_3: //72X72扫描16列163 
                case FlashTopType.N4_1_5: //72X72扫描16列155
                case FlashTopType.N4_3_1: //72X72扫描16列153
                case FlashTopType.N4_5_1: //72x72扫面16列155
                case FlashTopType.N4_4_1:
                case FlashTopType.N4_1_4: //72x72扫描16列14
                case FlashTopType.A3_47: //4.5mm 72X72的板子定制
                    weidth = 72;
                    height = 72;
                    break;
                case FlashTopType.A3_9:
                    weidth = 64;
                    height = 64;
                    break;
                case FlashTopType.A2_9:  // (86 X 86)
                    weidth = 86;
                    height = 86;
                    break;
                case FlashTopType.X5:
                    weidth = 48;
                    height = 54;
                    break;
                case FlashTopType.N5:   //  (56 X 56) 
                    weidth = 56;
                    height = 56;
                    break;
                case FlashTopType.X16:
                    weidth = 20;
                    height = 20;
                    break;
                case FlashTopType.A1_9: //1.9大模组尺寸
                    weidth = 104;
                    height = 26;
                    break;
                case FlashTopType.A1_6://1.6大模组尺寸
                    weidth = 120;
                    height = 30;
                    break;
                case FlashTopType.A2_5://2.5大模组尺寸
                    weidth = 80;
                    height = 20;
                    break;
                case FlashTopType.X20:
                    weidth = 16;
                    height = 16;
                    break;
                case FlashTopType.X10:
                    weidth = 30;
                    height = 30;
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
        /// 对显示控件初始化
        /// </summary>
        /// <param name="flashTopologyAndMeaasges"></param>
        private void DrowFlashMap(List<FlashTopologyAndMeaasge> flashTopologyAndMeaasges)
        {
            int col = 0;
            int row = 0;
            foreach (FlashTopologyAndMeaasge topologyAndMeaasge in flashTopologyAndMeaasges)
            {
                FlashTopologyAndMeaasge temp = (FlashTopologyAndMeaasge)topologyAndMeaasge.Clone();
                if (temp.ThisFlashExist)
                {
                    // Saved bus numbers are 0-based and the grid shows them 1-based. Example: a
                    // flash stored on bus 0 is drawn on bus button 1.
                    temp.SerialNumOfThisBus = topologyAndMeaasge.SerialNumOfThisBus + 1;
                    this.scannerDataGridView_scannerCollection.SetScannerRegionInfo(this.scannerDataGridView_scannerCollection.GetPosKey(col, row), "SelectedColor", temp);
                }
                else
                {
                    this.scannerDataGridView_scannerCollection.SetScannerRegionInfo(this.scannerDataGridView_scannerCollection.GetPosKey(col, row), "OldColor", temp);
                }
                // Cells are filled column by column. With _rows = 3, items 0 to 2 go to column 0,
                // rows 0 to 2, and item 3 starts column 1.
                row++;
                if (row == _rows)
                {
                    row = 0;
                    col++;
                }
            }
        }

        /// <summary>
        /// 根据Flash类型，初始化网格
        /// </summary>
        private void SetFlashTopologyAndMeaasges()
        {
            int cols = 0, rows = 0;
            _flashTopologyAndMeaasges = GetFlashTopologyAndMeaasgesInfo((FlashTopType)comboBox_FlashType.SelectedValue,out cols,out rows);
            // _rows must be set before DrowFlashMap runs, because it wraps to the next column when
            // row reaches _rows.
            _rows = rows;
            _cols = cols;
            this.numberTextBox_FlashRows.Text = rows.ToString();
            this.numberTextBox_FlashCols.Text = cols.ToString();
            // The grid is resized before drawing so that every position DrowFlashMap asks for
            // already exists.
            ResetScanBoardControl(_cols, _rows);
            if (_flashTopologyAndMeaasges == null || _flashTopologyAndMeaasges.Count == 0)
            {
                return;
            }
            DrowFlashMap(_flashTopologyAndMeaasges);
        }
#endif



        #endregion

        #region 事件定义

        /// <summary>
        /// 数据更新后的事件处理
        /// </summary>
        /// <param name="keyPostion"></param>
#if FORM_LIGHTPLANKFLASHCONFIG_COPY // repeats members that Form_LightPlankFlashConfig.FlashMap.cs holds fuller
        private void scannerDataGridView_scannerCollection_ExecutionRightAfterEvent(string keyPostion, Object info)
        {
            // Only bus numbers 1 to 32 have a popButton_Bus button. Find(...)[0] throws if the
            // button is absent.
            if ((info as FlashTopologyAndMeaasge).SerialNumOfThisBus > 0 &&
                (info as FlashTopologyAndMeaasge).SerialNumOfThisBus < 33)
            {
                //显示修改功能
                AllowPortSingleRidge(this.groupBox_Bus.Controls.Find("popButton_Bus" + (info as FlashTopologyAndMeaasge).SerialNumOfThisBus, false)[0] as PopButton);
                // AllowPortSingleRidge must run first, because it sets _busSelectedIndex, and the
                // revocation works on that bus. Every cell on the bus from this flash's serial
                // number onward is unassigned.
                RevocationAllOperatingByPortAndSenderIndex((info as FlashTopologyAndMeaasge).FlashSerialNumOnThisBus);
            }

        }
#endif



#if FORM_LIGHTPLANKFLASHCONFIG_COPY // repeats members that Form_LightPlankFlashConfig.FlashMap.cs holds fuller
        private void scannerDataGridView_scannerCollection_UpdateDisplayNoDataDataEvent(int col, int row, Dictionary<string, int> keyCount, Object info, out string strDisplayColor)
        {
            (info as FlashTopologyAndMeaasge).SerialNumOfThisBus = _busSelectedIndex;
            this.numericUpDown_StartX.Value = (info as FlashTopologyAndMeaasge).StartXOfThisFlash;
            this.numericUpDown_StartY.Value = (info as FlashTopologyAndMeaasge).StartYOfThisFlash;
            (info as FlashTopologyAndMeaasge).PixelColsOfThisFlash = (int)this.numericUpDown_scannerWidth.Value;
            (info as FlashTopologyAndMeaasge).PixelRowsOfThisFlash = (int)this.numericUpDown_scannerHeight.Value;
            (info as FlashTopologyAndMeaasge).GroupNumInModule = (int)this.numericUpDown_GroupOfModule.Value;
            (info as FlashTopologyAndMeaasge).FlashSerialNumOnThisBus = 0;
            // The out parameter tells the grid which color key to paint the new cell with.
            strDisplayColor = "SelectedColor";

        }
#endif

#if FORM_LIGHTPLANKFLASHCONFIG_COPY // repeats members that Form_LightPlankFlashConfig.FlashMap.cs holds fuller
        private void scannerDataGridView_scannerCollection_UpdateDisplayDataEvent(int col, int row, Object info)
        {
            string strAlert = "";
            int groupCount = (info as FlashTopologyAndMeaasge).GroupNumInModule;
            this.numericUpDown_StartX.Value = (info as FlashTopologyAndMeaasge).StartXOfThisFlash;
            this.numericUpDown_StartY.Value = (info as FlashTopologyAndMeaasge).StartYOfThisFlash;
            this.numericUpDown_scannerWidth.Value = (info as FlashTopologyAndMeaasge).PixelColsOfThisFlash;
            this.numericUpDown_scannerHeight.Value = (info as FlashTopologyAndMeaasge).PixelRowsOfThisFlash;
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum and Maximum,
            // so an out-of-range group count is shown as 1 and the user is told.
            if (groupCount < numericUpDown_GroupOfModule.Minimum || groupCount > numericUpDown_GroupOfModule.Maximum)
            {
                numericUpDown_GroupOfModule.Value = 1;
                
                strAlert = GetMessageBoxValue("GroupNumInModuleCannotNULL", "模组数据组数不能为0！");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strAlert);
            }
            else
            {
                numericUpDown_GroupOfModule.Value = groupCount;
            }
            //显示修改功能
            AllowPortSingleRidge(this.groupBox_Bus.Controls.Find("popButton_Bus" + (info as FlashTopologyAndMeaasge).SerialNumOfThisBus, false)[0] as PopButton);
        }
#endif



#if FORM_LIGHTPLANKFLASHCONFIG_COPY // repeats members that Form_LightPlankFlashConfig.FlashMap.cs holds fuller
        private object scannerDataGridView_scannerCollection_GetInitialObjectEvent(int colIndex, int rowIndex)
        {
            FlashTopologyAndMeaasge info = new FlashTopologyAndMeaasge();
            info.PixelRowsOfThisFlash = (int)this.numericUpDown_scannerHeight.Value;
            info.PixelColsOfThisFlash = (int)this.numericUpDown_scannerWidth.Value;
            if (colIndex >= 0 && colIndex >= 0)
            {
                // A new cell starts at its index times the current size. Example: column 2 with
                // width 64 gives StartX 128.
                info.StartXOfThisFlash = colIndex * ((int)this.numericUpDown_scannerWidth.Value);
                info.StartYOfThisFlash = rowIndex * ((int)this.numericUpDown_scannerHeight.Value);
            }
            info.SerialNumOfThisBus = 0;
            info.FlashSerialNumOnThisBus = 0;
            return info;
        }

        private void numUd_Count_ValueChanged(object sender, EventArgs e)
        {
            int result = 0;
            if ((sender as NumericUpDown).Name == "numberTextBox_FlashCols" &&
                int.TryParse((sender as NumericUpDown).Value.ToString(), out result) &&
                result > 0 && result <= 15)
            {
                _cols = result;
            }
            else
            {
                numberTextBox_FlashCols.Text = _cols.ToString();
            }
            if ((sender as NumericUpDown).Name == "numberTextBox_FlashRows" &&
                int.TryParse((sender as NumericUpDown).Value.ToString(), out result) &&
                result > 0 && result <= 15)
            {
                _rows = result;
            }
            else
            {
                numberTextBox_FlashRows.Text = _rows.ToString();
            }
        }
#endif
        #endregion

        /// <summary>
        /// 点击确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
#if FORM_LIGHTPLANKFLASHCONFIG_COPY // repeats members that Form_LightPlankFlashConfig.FlashMap.cs holds fuller
        private void btn_Save_Click(object sender, EventArgs e)
        {

            string strAlert = "";
            Dictionary<string, List<SyveTra.GigabitSystem.Control.CommonDataGridView.DataGridViewObject>> dicList;
            Dictionary<int, int> dicBusCount = new Dictionary<int, int>();
            List<FlashTopologyAndMeaasge> flashTopologyAndMeaasges = new List<FlashTopologyAndMeaasge>();
            List<object> tempInfo = this.scannerDataGridView_scannerCollection.GetAllObjectData();

            this.scannerDataGridView_scannerCollection.FindAllScanerInfoList(out dicList);
            foreach (string key in dicList.Keys)
            {
                dicBusCount.Add(int.Parse(key), dicList[key].Count);
            }

            List<int> buslist = new List<int>();
            ushort busNum = 0;
            bool hasFlashExist = false;
            foreach (object topologyAndMeaasge in tempInfo)
            {
                FlashTopologyAndMeaasge temp = (topologyAndMeaasge as FlashTopologyAndMeaasge).Clone() as FlashTopologyAndMeaasge;
                if (temp.SerialNumOfThisBus > 0 && temp.SerialNumOfThisBus < 33)
                {
                    // dicBusCount is keyed by the grid's 1-based bus number, so this lookup must
                    // happen before the value is shifted down by one.
                    temp.TotalFlashCascadedOnThisBus = dicBusCount[temp.SerialNumOfThisBus];
                    // Buses are stored 0-based on save while the grid uses 1 to 32, so bus 1 in
                    // the grid is written as 0. DrowFlashMap adds the 1 back when a saved topology
                    // is loaded.
                    temp.SerialNumOfThisBus = temp.SerialNumOfThisBus - 1;
                    temp.ThisFlashExist = true;
                    hasFlashExist = true;
                }
                else
                {
                    temp.ThisFlashExist = false;
                    // A cell with no bus is written as bus 33 and marked as not existing, so every
                    // grid cell still has an entry in the saved list.
                    temp.SerialNumOfThisBus = 33;
                }
                // busNum counts each distinct bus value in the list. When any cell is unassigned,
                // the value 33 is counted too.
                if (!buslist.Contains(temp.SerialNumOfThisBus))
                {
                    busNum++;
                    buslist.Add(temp.SerialNumOfThisBus);
                }
                flashTopologyAndMeaasges.Add(temp);
            }
            // Saving stops before _scanBoardProperty is touched, so a failed check leaves the
            // previous topology unchanged.
            if (flashTopologyAndMeaasges.Where(item => item.ThisFlashExist && item.GroupNumInModule == 0).Count() > 0)
            {

                strAlert = GetMessageBoxValue("GroupNumInModuleCannotNULL", "模组数据组数不能为0！");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strAlert);
                return;
            }
            if (null == _scanBoardProperty)
            {
                // With no board property yet, an empty topology is created so the fields below can
                // be written.
                _scanBoardProperty = new ScanBoardProperty();
                _scanBoardProperty.FlashPTopology.FlashPubTopology = new FlashPublicTopology();
                _scanBoardProperty.FlashPTopology.FlashTopologyAndMeaasges = new List<FlashTopologyAndMeaasge>();
            }
            _scanBoardProperty.FlashPTopology.FlashPubTopology.FlashRows = _rows;
            _scanBoardProperty.FlashPTopology.FlashPubTopology.FlashCols = _cols;
            _scanBoardProperty.FlashPTopology.FlashPubTopology.TopoInfoValidL = 0x2;
            _scanBoardProperty.FlashPTopology.FlashPubTopology.TopoInfoValidH = 0x05;
            // With no assigned cell, both validity bytes are cleared instead of keeping the values
            // set just above.
            if (!hasFlashExist)
            {
                _scanBoardProperty.FlashPTopology.FlashPubTopology.TopoInfoValidL = 0x0;
                _scanBoardProperty.FlashPTopology.FlashPubTopology.TopoInfoValidH = 0x0;
            }

            _scanBoardProperty.FlashPTopology.FlashPubTopology.BusNum = busNum;
            _scanBoardProperty.FlashPTopology.FlashTopologyAndMeaasges = flashTopologyAndMeaasges;

            // DialogResult is set before Close so that the caller of ShowDialog receives it.
            DialogResult = DialogResult.OK;
            ImageDispose();
        }
#endif

        /// <summary>
        /// 点击取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            ImageDispose();
        }


        public static string LanguageFileName;



        /// <summary>
        /// 点击端口放大按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_Bus_Click(object sender, EventArgs e)
        {
            AllowPortSingleRidge(sender as PopButton);
        }





        /// <summary>
        /// 清除某一个扫描板上的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_ClearGridOneScan_Click(object sender, EventArgs e)
        {
            RevocationPreviousOperating();
        }

        private void numberTextBox_Flash_KeyDown(object sender, KeyEventArgs e)
        {
            // While _isInital is set, comboBox_FlashType_SelectedIndexChanged returns at once.
            // Switching to Custom here therefore neither rebuilds the grid nor sends a module
            // number.
            _isInital = true;

            if (e.KeyCode == Keys.Return)
            {
                // Moving focus with Tab raises Validating on the box, which checks and applies the
                // new rows and columns.
                SendKeys.Send("{TAB}");
                FlashTopTypeValue = FlashTopType.Custom;
            }
            _isInital = false;

        }

        private void numberTextBox_Flash_Validating(object sender, CancelEventArgs e)
        {
            if (int.TryParse(this.numberTextBox_FlashCols.Text, out _cols) &&
                int.TryParse(this.numberTextBox_FlashRows.Text, out _rows) &&
                _cols >= 1 && _rows >= 1 && _cols * _rows <= 225)
            {
                ResetScanBoardControl(_cols, _rows);
            }
            else
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, GetMessageBoxValue("FlashNumberMustInRange", "Flash支持数必须在范围：") + "1~225", "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                // Cancelling keeps focus in the box until a valid size is entered.
                e.Cancel = true;
            }

        }




        /// <summary>
        /// 清除所有操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
#if FORM_LIGHTPLANKFLASHCONFIG_COPY // repeats members that Form_LightPlankFlashConfig.FlashMap.cs holds fuller
        private void crystalButton_Clear_Click(object sender, EventArgs e)
        {
            _isInital = true;
            // _isInital keeps the switch to Custom from rebuilding the grid and broadcasting a
            // module number. The grid is then cleared directly.
            FlashTopTypeValue = FlashTopType.Custom;
            _isInital = false;
            scannerDataGridView_scannerCollection.ClearAllOperating("OldColor");
        }


        private void numericUpDown_Validating(object sender, CancelEventArgs e)
        {
            if (scannerDataGridView_scannerCollection != null && scannerDataGridView_scannerCollection.SelectedCells != null && scannerDataGridView_scannerCollection.SelectedCells.Count > 0)
            {
                int col = scannerDataGridView_scannerCollection.SelectedCells[0].ColumnIndex;
                int row = scannerDataGridView_scannerCollection.SelectedCells[0].RowIndex;
                if (col != -1 && row != -1)
                {
                    object info = new object();
                    FlashTopologyAndMeaasge temp;
                    scannerDataGridView_scannerCollection.GetScannerRegionInfo(col, row, ref info);
                    temp = (FlashTopologyAndMeaasge)info;
                    // Only a cell that already holds region info takes the edited value.
                    // Unassigned cells are left alone.
                    if (scannerDataGridView_scannerCollection.IsGridHasRegionInfo(col, row))
                    {

                        switch ((sender as NumericUpDown).Name)
                        {
                            case "numericUpDown_scannerWidth":
                                // Width and height are also kept in _oldScanWidth and
                                // _oldScanHeigth.
                                this._oldScanWidth = (int)this.numericUpDown_scannerWidth.Value;
                                temp.PixelColsOfThisFlash = _oldScanWidth;
                                break;
                            case "numericUpDown_scannerHeight":
                                this._oldScanHeigth = (int)this.numericUpDown_scannerHeight.Value;
                                temp.PixelRowsOfThisFlash = _oldScanHeigth;
                                break;
                            case "numericUpDown_StartX":
                                temp.StartXOfThisFlash = (int)this.numericUpDown_StartX.Value;
                                break;
                            case "numericUpDown_StartY":
                                temp.StartYOfThisFlash = (int)this.numericUpDown_StartY.Value;
                                break;
                            case "numericUpDown_GroupOfModule":
                                temp.GroupNumInModule = (int)this.numericUpDown_GroupOfModule.Value;
                                break;
                        }

                        this.scannerDataGridView_scannerCollection.SetObjectInfo("SelectedColor", temp);
                    }
                }

            }
        }


        /// <summary>
        /// 应用宽高查找所有
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SetSize_Click(object sender, EventArgs e)
        {

            ushort width = (ushort)numericUpDown_scannerWidth.Value;
            ushort heigth = (ushort)numericUpDown_scannerHeight.Value;
            // A zero width or height is not applied.
            if (width != 0 && heigth != 0)
            {
                Dictionary<string, object> infos;
                if (scannerDataGridView_scannerCollection.FindScanerInfoList(_busSelectedIndex.ToString(), out infos))
                {
                    if (infos != null && infos.Count > 0)
                    {
                        // The size is applied to every cell on the currently selected bus, not
                        // only to the selected cell.
                        foreach (string key in infos.Keys)
                        {
                            (infos[key] as FlashTopologyAndMeaasge).PixelColsOfThisFlash = width;
                            (infos[key] as FlashTopologyAndMeaasge).PixelRowsOfThisFlash = heigth;
                            scannerDataGridView_scannerCollection.SetScannerRegionInfo(key, "SelectColor", infos[key]);
                        }
                    }
                }
            }
        }

        private void comboBox_FlashType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isInital)
            {
                return;
            }
            // The grid is rebuilt before the module number is sent.
            SetFlashTopologyAndMeaasges();
            // The enum's numeric value is sent as the module number to every sender, port and
            // scanning board through the broadcast addresses.
            SendData((int)(FlashTopType)comboBox_FlashType.SelectedValue, "SetMoudleNumber");
        }
#endif

        private void SendData(int MoudleNumber, string tag)
        {

            PackageRequestWriteData request =
               TGProtocolParser.SetMoudleNumber(SelectedPortName,
               SystemAddress.SENDER_BROADCAST_ADDRESS,
               SystemAddress.PORT_BROADCAST_ADDRESS,
               SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
               tag,
               false,
               MoudleNumber,
               null,
               CompleteRequestDealing);

            _serverProxy.SendRequestWriteData(request);

        }
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // The completion callback can arrive off the UI thread, so it is marshalled back with
            // Invoke before any control is touched.
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler temp = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(temp, new object[] { sender, e });
            }
            else
            {
                string strRevecedMessage = string.Empty;
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.SUCCESS)
                {
                    string strResult = e.Request.PackResult.ToString();
                }
            }
        }


        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void ImageDispose()
        {
            this.Close();
        }
        /// <summary>
        /// 获取信息
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="strDefalut"></param>
        /// <returns></returns>
        private string GetMessageBoxValue(string strKey, string strDefalut)
        {
            string messageValue = string.Empty;
            // When the key is missing from HsLangTable, the built-in text is used.
            if (!CustomTransform.GetLanguageString(strKey, HsLangTable, out messageValue))
            {
                messageValue = strDefalut;
            }
            return messageValue;

        }

        #region Flash相关

        /// <summary>
        /// 允许港口单行
        /// </summary>
        /// <param name="popButton"></param>
#if FORM_LIGHTPLANKFLASHCONFIG_COPY // repeats members that Form_LightPlankFlashConfig.FlashMap.cs holds fuller
        private void AllowPortSingleRidge(PopButton popButton)
        {
            // The foreach casts every control in groupBox_Bus to PopButton, so the group box must
            // contain only PopButtons.
            foreach (PopButton popButton1 in this.groupBox_Bus.Controls)
            {
                popButton1.ButtonBorderStyle = ButtonBorderStyleType.None;

            }
            popButton.ButtonBorderStyle = ButtonBorderStyleType.Self;
            // The button text is the bus number and must parse as an int.
            _busSelectedIndex = int.Parse(popButton.Text);
        }

        /// <summary>
        /// 撤销某总线的最后一个操作
        /// </summary>
        private bool RevocationPreviousOperating()
        {
            object info;
            string posNum;
            // FindMaxInfo returns the highest-numbered cell on the selected bus. It is cleared
            // only when its FlashSerialNumOnThisBus is 0. The method still returns true when a
            // cell is found but not cleared.
            if (scannerDataGridView_scannerCollection.FindMaxInfo(_busSelectedIndex.ToString(), out info, out posNum))
            {
                if ((info as FlashTopologyAndMeaasge).FlashSerialNumOnThisBus == 0)
                {
                    (info as FlashTopologyAndMeaasge).SerialNumOfThisBus = 0;
                    (info as FlashTopologyAndMeaasge).FlashSerialNumOnThisBus = 0;
                    (info as FlashTopologyAndMeaasge).GroupNumInModule = 0;
                    (info as FlashTopologyAndMeaasge).TotalFlashCascadedOnThisBus = 0;
                    scannerDataGridView_scannerCollection.SetScannerRegionInfo(posNum, "OldColor", info);

                    // The remaining cells on the bus are renumbered after one is removed.
                    scannerDataGridView_scannerCollection.UpdateSequenceNumber(_busSelectedIndex.ToString());
                }
                return true;
            }
            return false;
        }
#endif
        /// <summary>
        /// 撤销从某个值开始和以此连接后面的所有操作
        /// </summary>
        /// <param name="startRemoveConnectIndex"></param>
        private bool RevocationAllOperatingByPortAndSenderIndex(int startRemoveConnectIndex)
        {
            Dictionary<string, object> dictionary;
            if (!scannerDataGridView_scannerCollection.FindScanerInfoList(_busSelectedIndex.ToString(), out dictionary))
            {
                return false;
            }
            foreach (string key in dictionary.Keys)
            {
                object temp = null;
                temp = dictionary[key];
                if (temp != null)
                {
                    // A start index of 0 clears every cell on the bus.
                    if ((temp as FlashTopologyAndMeaasge).FlashSerialNumOnThisBus >= startRemoveConnectIndex)
                    {
                        (temp as FlashTopologyAndMeaasge).FlashSerialNumOnThisBus = 0;
                        (temp as FlashTopologyAndMeaasge).SerialNumOfThisBus = 0;
                        (temp as FlashTopologyAndMeaasge).TotalFlashCascadedOnThisBus = 0;
                        (temp as FlashTopologyAndMeaasge).GroupNumInModule = 0;
                        scannerDataGridView_scannerCollection.SetScannerRegionInfo(key, "OldColor", temp);
                    }
                }
            }
            return true;
        }



        /// <summary>
        /// 重新设置扫描板网格
        /// </summary>
        /// <param name="scannerCols"></param>
        /// <param name="scannerRows"></param>
#if FORM_LIGHTPLANKFLASHCONFIG_COPY // repeats members that Form_LightPlankFlashConfig.FlashMap.cs holds fuller
        private void ResetScanBoardControl(int scannerCols, int scannerRows)
        {
            // If the size is unchanged, the grid keeps its contents and no progress form is shown.
            if (scannerDataGridView_scannerCollection.ScannerCols == scannerCols &&
                scannerDataGridView_scannerCollection.ScannerRows == scannerRows)
            {
                return;
            }
            string strAlert = string.Empty;
            if (!CustomTransform.GetLanguageString("UpdataColRowCols", HsLangTable, out strAlert))
            {
                strAlert = "正在更新列表，请稍候....剩余:";
            }
            ShowProcessForm(strAlert + scannerCols);
            _processForm.Refresh();
            Application.DoEvents();
            //搜索所有Flash总线中所在列不存在的
            if (this.scannerDataGridView_scannerCollection.ScannerCols > scannerCols || this.scannerDataGridView_scannerCollection.ScannerRows > scannerRows)
            {
                scannerDataGridView_scannerCollection.ClearAllOperating("OldColor");
            }

            int tempCols = scannerCols - this.scannerDataGridView_scannerCollection.ScannerCols;

            int countCols = tempCols;
            int addCount = 0;
            if (tempCols > 0)
            {
                if (!CustomTransform.GetLanguageString("UpdataColRowCols", HsLangTable, out strAlert))
                {
                    strAlert = "正在更新列表，请稍候....剩余:";
                }
                do
                {
                    // Columns are added at most 10 at a time, with DoEvents between steps so the
                    // progress form repaints. Example: growing from 3 to 15 adds 10 and then 2,
                    // showing 2 and then 0 as remaining.
                    addCount = Math.Min(10, countCols);
                    this.scannerDataGridView_scannerCollection.ScannerCols += addCount;
                    countCols -= addCount;
                    _processForm.ProcessText = strAlert + countCols;
                    _processForm.Refresh();
                    Application.DoEvents();
                } while (countCols > 0);
            }
            else
            {
                this.scannerDataGridView_scannerCollection.ScannerCols = scannerCols;
            }



            int tempRows = scannerRows - this.scannerDataGridView_scannerCollection.ScannerRows;
            int countRow = tempRows;
            int addRow = 0;
            if (tempRows > 0)
            {


                if (!CustomTransform.GetLanguageString("UpdataColRowCols", HsLangTable, out strAlert))
                {
                    strAlert = "正在更新列表，请稍候....剩余:";
                }
                do
                {
                    // Rows grow in the same way as columns, in steps of at most 10.
                    addRow = Math.Min(10, countRow);
                    this.scannerDataGridView_scannerCollection.ScannerRows += addRow;
                    countRow -= addRow;
                    _processForm.ProcessText = strAlert + countRow;
                    _processForm.Refresh();
                    Application.DoEvents();
                } while (countRow > 0);
            }
            else
            {
                this.scannerDataGridView_scannerCollection.ScannerRows = scannerRows;
            }
            _processForm.Close();
            _processForm.Dispose();
            Application.DoEvents();
        }





        private void ShowProcessForm(string msg)
        {
            if (_processForm == null || _processForm.IsDisposed)
            {
                _processForm = new Form_AddColsRowsProcessing();
            }
            else
            {
                _processForm.Dispose();
                _processForm = new Form_AddColsRowsProcessing();
            }
            // The progress form is centered on the grid. Example: a grid at screen X 100 and 600
            // wide with a 200-wide form gives X = 100 + 300 - 100 = 300.
            Point scannerPoint = this.scannerDataGridView_scannerCollection.PointToScreen(new Point(0, 0));
            _processForm.ProcessText = msg;
            _processForm.Location = new Point(scannerPoint.X + this.scannerDataGridView_scannerCollection.Width / 2 - _processForm.Width / 2, scannerPoint.Y + this.scannerDataGridView_scannerCollection.Height / 2 - _processForm.Height / 2);
            _processForm.Show(this);
        }
#endif

        #endregion

        #region ILCTFucntionForm成员

#if FORM_LIGHTPLANKFLASHCONFIG_COPY // repeats members that Form_LightPlankFlashConfig.FlashMap.cs holds fuller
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
            // HsLangTable is static and shared by every instance. Until this runs,
            // GetMessageBoxValue falls back to its default strings.
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_LightPlankFlashConfig_String", out HsLangTable);
            // The apply button reuses the translated text of the size button.
            crystalButton_Aplay.Text = crystalButton_SetSize.Text;
            return true;
        }
#endif

        public static string ProtocalLangFileName;

        /// <summary>
        /// 哈希表
        /// </summary>
        public static Hashtable HsLangTable;
        #endregion

        #region 导入导出

        /// <summary>
        /// 导入配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_InportConfig_Click(object sender, EventArgs e)
        {
            string dir = "";
            //选择目录
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                dir = fbd.SelectedPath;
            }

            if (!string.IsNullOrEmpty(dir))
            {
                InportConfig(dir);
            }
        }

#if FORM_LIGHTPLANKFLASHCONFIG_COPY // repeats members that Form_LightPlankFlashConfig.FlashMap.cs holds fuller
        private void crystalButton_SaveConfig_Click(object sender, EventArgs e)
        {
        }
#endif

        /// <summary>
        /// 导入Flash配置
        /// </summary>
        /// <param name="path"></param>
        private void InportConfig(string path)
        {
            DirectoryInfo di = new DirectoryInfo(path);
            FileInfo[] fis = di.GetFiles(".");

        }
        #endregion
    }
}

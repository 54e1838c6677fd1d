using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Nova.ComplexControl;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 这是异型配置界面与箱体界面混合的集合控件
    /// </summary>
    public partial class UC_LEDScreen_CommonIrregular : UC_ScreenConfigBase, I_UC_LEDScreen
    {
        #region incomplete func
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase pack)
        {
            // 1.回包合法性验证
            if (ackType != AckResults.Successful || comRes != CommResults.Successful || packageRes != PackageResults.ok)
            {
                // Any failed send, transport or ack result ends the refresh cycle and resets the
                // retry count. Skipping this would leave the auto-refresh waiting for good.
                AutoRefreshIsFinish = true;
                CurrentRefreshCount = 0;
                return;
            }

            // 根据strTag判断是请求握手还是请求配置信息,回包写入相应数据集合
            if (strTag == "ReadScanerCountOfSenderCard")
            {
                #region 读取调试端口信息
                PackageRequestReadData SDCardStreamPara = (PackageRequestReadData)pack;
                byte[] count = SDCardStreamPara.Data;
                // The cast on the line above throws if pack is a different package type, so this
                // null check only catches a missing Data array.
                if ((SDCardStreamPara == null) || (count == null)) return;
                // Any reply whose first byte is not 0x02 is dropped without touching the refresh
                // state.
                if (count[0] != 0x02)
                {
                    return;
                }
                SystemLogCtrl.Error(string.Join<byte>("-", count));
                int index = 1;
                int portIndex = 1;
                bool isFirst = true;
                // Replaced on every valid reply, so the grid only ever shows the latest reading,
                // never a merge with earlier ones.
                _portListInfo = new List<EquipmentStateInfo>();
                EquipmentStateInfo eqinfo = null;
                // Parses the reply after its leading 0x02 byte. Each port takes three bytes: a
                // flag byte (0x00 means no card on that port), then a two-byte count. A 0xFF byte
                // ends the list early. For example, 02 01 05 00 00 00 00 FF gives port 1 with a
                // count of 5, skips port 2, and stops.
                while (index < count.Length)
                {
                    if (count[index] == 0xFF)
                    {
                        break;
                    }
                    if (isFirst)
                    {
                        if (count[index] == 0x00)
                        {
                            eqinfo = null;
                            // Skips the flag byte and both count bytes of an empty port in one
                            // step, so isFirst stays true and the next byte read is the next
                            // port's flag.
                            index += 3;
                            portIndex++;
                        }
                        else
                        {
                            eqinfo = new EquipmentStateInfo();
                            eqinfo.PortIndex = portIndex;
                            // SenderIndex is 1-based and taken from the current combo selection
                            // when the reply arrives, not when the request was sent.
                            eqinfo.SenderIndex = comboBox_sender.SelectedIndex + 1;
                            isFirst = false;
                            index++;
                            portIndex++;
                        }
                    }
                    else
                    {
                        if (eqinfo == null)
                        {
                            // This branch is only reached if eqinfo was cleared while isFirst was
                            // false. It skips the two count bytes so the parse stays aligned on
                            // the next flag byte.
                            index += 2;
                        }
                        else
                        {
                            // Reads count[index + 1] without a bounds check, so a reply cut off
                            // after a flag byte throws here. BitConverter uses the machine's byte
                            // order, which is little-endian on Windows: bytes 05 00 give 5.
                            List<byte> numberBytes = new List<byte>() { count[index], count[index + 1] };
                            // ToInt16 is signed, so a count byte pair above 0x7FFF comes out
                            // negative.
                            int signal = BitConverter.ToInt16(numberBytes.ToArray(), 0);
                            eqinfo.ScandBordCount = signal;
                            _portListInfo.Add(eqinfo);
                            isFirst = true;
                            eqinfo = null;
                            index += 2;
                        }
                    }
                }
                LastAutoRefreshScanCardFinishDate = DateTime.Now;
                CurrentRefreshCount = 0;
                if (_frm_ComplexScanBoardList != null)
                {
                    _frm_ComplexScanBoardList.InitGridData(_portListInfo, LastAutoRefreshScanCardFinishDate.Value);
                }
                // Sends the next count request straight away, so the count keeps refreshing while
                // replies keep passing the checks above.
                WriteSenderCardToGetScanerCount();
                #endregion
            }
        }

        /// <summary>
        /// 导出箱体位图按钮
        /// </summary>   
        private void button_outBMP_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "箱体位图文件(*.Bmp)|*.Bmp";
            sfd.DefaultExt = ".Bmp";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The check for a selection comes after the save dialog, so the user picks a file
                // name before learning that nothing is selected.
                if ((dragRectangleGridLayout_Screen.CurSelectedGridInfoList != null) && (dragRectangleGridLayout_Screen.CurSelectedGridInfoList.Count > 0))
                {
                    Bitmap bmp = dragRectangleGridLayout_Screen.GetSelectedGridBMP(dragRectangleGridLayout_Screen.CurSelectedGridInfoList);
                    // A null bitmap is ignored without any message.
                    if (bmp != null)
                    {
                        bmp.Save(sfd.FileName, ImageFormat.Bmp);
                        bmp.Dispose();
                        string content = "";
                        if (!CustomTransform.GetLanguageString("saveImgFinish", _hsLangTable, out content))
                            content = "保存完成!";
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, content);
                    }
                }
                else
                {
                    string content = "";
                    if (!CustomTransform.GetLanguageString("selectAndExportBox", _hsLangTable, out content))
                        content = "请选择箱体再导出!";
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, content);
                }
            }
        }
        #endregion

        #region I_LCTLanguageTransform 成员
        /// <summary>
        /// 词条处理
        /// </summary>
        /// <returns>true/false</returns>
        public bool UpdateLanguage(Hashtable hsLangTable, Hashtable hsProxyLangTable)
        {
            _hsLangTable = hsLangTable;
            _hsProtocalTable = hsProxyLangTable;
            // When called off the UI thread, nothing is updated but true is still returned. The
            // caller must call again on the UI thread.
            if (!this.InvokeRequired)
            {
                // 界面右键菜单语言更换
                this.toolStripMenuItem_samePort.Text = GetLangControlText("toolStripMenuItem_samePort", "选中网口箱体");
                this.ToolStripMenuItem_topLevelSelected.Text = GetLangControlText("ToolStripMenuItem_topLevelSelected", "选中最上层箱体");
                this.toolStripMenuItem_editPort.Text = GetLangControlText("toolStripMenuItem_editPort", "编辑箱体");
                this.toolStripMenuItem_scrowMirror.Text = GetLangControlText("toolStripMenuItem_scrowMirror", "镜像旋转");
                this.toolStripMenuItem_changeConfig.Text = GetLangControlText("toolStripMenuItem_changeConfig", "更换箱体配置");
                this.toolStripMenuItem_sendParam.Text = GetLangControlText("toolStripMenuItem_sendParam", "下发箱体参数");
                this.ToolStripMenuItem_CheckPosition.Text = GetLangControlText("ToolStripMenuItem_CheckPosition", "查看箱体位置");
                this.ToolStripMenuItem_Alignment.Text = GetLangControlText("ToolStripMenuItem_Alignment", "对齐(数据扫方向)");
                this.ToolStripMenuItem_leftside.Text = GetLangControlText("ToolStripMenuItem_leftside", "居左");
                this.ToolStripMenuItem_rightside.Text = GetLangControlText("ToolStripMenuItem_rightside", "居右");
                this.ToolStripMenuItem_middleside.Text = GetLangControlText("ToolStripMenuItem_middleside", "居中");
                this.ToolStripMenuItem_scatter.Text = GetLangControlText("ToolStripMenuItem_scatter", "打散(数据扫方向)");
                this.ToolStripMenuItem_scatterscope.Text = GetLangControlText("ToolStripMenuItem_scatterscope", "指定像素打散");
                this.ToolStripMenuItem_scatterall.Text = GetLangControlText("ToolStripMenuItem_scatterall", "整体打散");
                this.ToolStripMenuItem_mutiscatterall.Text = GetLangControlText("ToolStripMenuItem_mutiscatterall", "多箱整体打散");
                this.ToolStripMenuItem_stretching.Text = GetLangControlText("ToolStripMenuItem_stretching", "拉伸/压缩");
                this.ToolStripMenuItem_toSector.Text = GetLangControlText("ToolStripMenuItem_toSector", "弧形转换");

                // The same assignments as at the top of the method. The static tables are already
                // set before the menu texts are looked up.
                _hsLangTable = hsLangTable;
                _hsProtocalTable = hsProxyLangTable;

                string strLangugage = string.Empty;
                //集控器选择词条处理
                if (CustomTransform.GetLanguageString("SenderIndex", hsLangTable, out strLangugage))
                    _scannerBdListHeadNames[0] = strLangugage;
                if (CustomTransform.GetLanguageString("NetPortIndex", hsLangTable, out strLangugage))
                    _scannerBdListHeadNames[1] = strLangugage;
                if (CustomTransform.GetLanguageString("ScannerIndex", hsLangTable, out strLangugage))
                    _scannerBdListHeadNames[2] = strLangugage;
                if (CustomTransform.GetLanguageString("StartX", hsLangTable, out strLangugage))
                    _scannerBdListHeadNames[3] = strLangugage;
                if (CustomTransform.GetLanguageString("StartY", hsLangTable, out strLangugage))
                    _scannerBdListHeadNames[4] = strLangugage;
                if (CustomTransform.GetLanguageString("Width", hsLangTable, out strLangugage))
                    _scannerBdListHeadNames[5] = strLangugage;
                if (CustomTransform.GetLanguageString("Height", hsLangTable, out strLangugage))
                    _scannerBdListHeadNames[6] = strLangugage;

                #region 左上角tips词条处理
                if (CustomTransform.GetLanguageString("chk_IsEnableSync_ToolTip", hsLangTable, out strLangugage))
                    toolTip1.SetToolTip(chk_IsEnableSync, strLangugage);
                if (CustomTransform.GetLanguageString("lb_ScreenTotalSize_ToolTip", hsLangTable, out strLangugage))
                    toolTip1.SetToolTip(lb_ScreenTotalSize, strLangugage);
                #endregion
                #region 右上句控制箱体信息词条处理

                // On A10s Pro cards the grid's headers start from the third name (ScannerIndex),
                // leaving out the sender and port columns. _scannerBdListHeadNames must therefore
                // have at least Columns.Count + 2 entries.
                for (int ii = 0; ii < dataGridView_scanBdInfo.Columns.Count; ii++)
                {
                    if (_hwDeviceType == NSCardType.NSCardType_A10s_Pro)
                        dataGridView_scanBdInfo.Columns[ii].HeaderText = _scannerBdListHeadNames[ii + 2];
                    else
                        dataGridView_scanBdInfo.Columns[ii].HeaderText = _scannerBdListHeadNames[ii];
                }
                #endregion
                #region 各underComboBox词条处理
                UpdateComboBoxLaguage(hsLangTable, hsProxyLangTable);
                ChangeComboBoxtagLug();
                #endregion
                #region 其余词条处理
                string strWidth;
                string strHeight;
                string strContent;

                if (!CustomTransform.GetLanguageString("Width", hsLangTable, out strWidth))
                    strWidth = "宽度";
                if (!CustomTransform.GetLanguageString("Height", hsLangTable, out strHeight))
                    strHeight = "高度";

                cmbTransform.Items.Clear();

                // Only the first two entries have their own transform type. Any later entry looks
                // up the Normal text, so it shows the same label as entry 0.
                if (turnArround != null && turnArround.Length > 0)
                {
                    for (int ii = 0; ii < turnArround.Length; ii++)
                    {
                        TransformType transform = TransformType.Normal;
                        switch (ii)
                        {
                            case 0:
                                transform = TransformType.Normal;
                                break;
                            case 1:
                                transform = TransformType.RightTransform;
                                break;
                            default:
                                transform = TransformType.Normal;
                                break;
                        }

                        string strSelect = string.Empty;
                        if (CustomTransform.GetLanguageString(transform.ToString(), hsLangTable, out strSelect))
                            this.cmbTransform.Items.Add(strSelect);
                        else
                            this.cmbTransform.Items.Add(turnArround[ii]);
                    }
                    // Setting SelectedIndex fires the combo's selection event, so a language
                    // change also resets the transform to its first entry.
                    this.cmbTransform.SelectedIndex = 0;
                }
                cmbMirror.Items.Clear();

                // Mirror entries follow the same rule: only index 1 maps to Horizontal, and later
                // entries fall back to NONE.
                if (mirrorArround != null && mirrorArround.Length > 0)
                {
                    for (int ii = 0; ii < mirrorArround.Length; ii++)
                    {
                        MirrorType mirror = MirrorType.NONE;
                        switch (ii)
                        {
                            case 0:
                                mirror = MirrorType.NONE;
                                break;
                            case 1:
                                mirror = MirrorType.RightLeftMirror;
                                break;
                            default:
                                mirror = MirrorType.NONE;
                                break;
                        }
                        string strSelect = string.Empty;
                        if (CustomTransform.GetLanguageString(mirror.ToString(), hsLangTable, out strSelect))
                            this.cmbMirror.Items.Add(strSelect);
                        else
                            this.cmbMirror.Items.Add(mirrorArround[ii]);
                    }
                    this.cmbMirror.SelectedIndex = 0;
                }

                strContent = "";
                if (CustomTransform.GetLanguageString("BoxWidth", _hsLangTable, out strContent))
                    _boxWidthString = strContent;
                strContent = "";
                if (CustomTransform.GetLanguageString("BoxHeight", _hsLangTable, out strContent))
                    _boxHeightString = strContent;

                // Passes the translated labels on to the grid control, which keeps its own copies.
                dragRectangleGridLayout_Screen._boxHeightString = _boxHeightString;
                dragRectangleGridLayout_Screen._boxWidthString = _boxWidthString;
                #endregion

                return true;
            }
            return true;
        }

        /// <summary>
        /// 词条处理函数
        /// </summary>
        public static string GetLangControlText(string controlName, string defaultText)
        {
            if (_hsLangTable!=null && _hsLangTable.Contains(controlName.ToLower()))
            {
                return (string)_hsLangTable[controlName.ToLower()];
            }
            return defaultText;
        }

        public bool UpdateFont(Font windowFont)
        {
            return true;
        }
        #endregion

        #region ComplexDragScreenRectangleGrid Delegate

        /// <summary>
        /// Called by the grid after it deletes cells. The screen info is rebuilt before the forced
        /// collection so that the removed grids can be reclaimed at once.
        /// </summary>
        public void OnDeleteSelectedGridsComplete()
        {
            UpdateValueToLedInfo();
            GC.Collect();
        }

        #endregion

        #region Component Designer generate code
        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( components != null ) )
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region data member
        /// <summary>
        /// 界面词条哈希表
        /// </summary>
#if UC_LEDSCREEN_COMMONIRREGULAR_COPY // repeats members that UC_LECD_Screen_Fiterul.Designer.Fin.cs, UC_LEDScreen_CommonIrregular.cs holds fuller
        private static Hashtable _hsLangTable;
        /// <summary>
        /// 协议词条哈希表
        /// </summary>
        private static Hashtable _hsProtocalTable;
#endif
        #endregion
    }
}

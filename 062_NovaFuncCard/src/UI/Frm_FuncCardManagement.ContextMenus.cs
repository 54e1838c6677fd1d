/*
 * Handles the function-card management form's context-menu and toolbar actions, tree selection,
 * closing, timers and the temperature/humidity page switch. Exchanging two serial ports swaps the
 * port names through the per-port card lists, the SysData address and power-config tables and the
 * form's address list. It also passes per-sender-port card counts to AddOperPortLoadInfo, rebuilds
 * the tree, saves both configurations and sends each entry of _onePortLoadCnt through
 * SetSendingBoardLoadCount. Renaming locates the selected card through GetIndexInfoByAddr and
 * hands JustSameName to the rename dialog. The dialog's result is written to the card list, the
 * tree node and SysData. AfterSelect sets _selectNodeCommPort and the menu states that the
 * exchange and rename handlers rely on.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Nova.FuncCard.Files;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace Nova.FuncCard.UI
{
    public partial class Frm_FuncCardManagement : Form, ILCTFunctionForm
    {
        /// <summary>
        /// Swaps the selected serial port (_selectNodeCommPort, set in AfterSelect) with another
        /// port chosen in Frm_ModifyCommPort. It runs only when port info exists and the current
        /// card address is among _curAllAddrList.
        /// </summary>
        private void ToolStripMenuItem_ExchangeCommPort_Click(object sender, EventArgs e)
        {
            if (_curAllCommPortInfoList == null || !(_curAllCommPortInfoList.Count > 0))
            {
                return;
            }
            if (_curAllAddrList == null || !(_curAllAddrList.Count > 0) || !(_curAllAddrList.Contains(_curFuncCardAddr)))
                return;
            // The candidate list is rebuilt on every call from the ports that pass the filters
            // below.
            _portNameTempList.Clear();
            // Every port found in EquipmentTable overwrites this before it is read. Ports missing
            // from the table skip the card-type check and are always offered.
            NSCardType cardType = (NSCardType)0xffff;
            // Index i is used in both _curAllCommPortList and _curAllCommPortInfoList, so the two
            // lists must stay parallel.
            for (int i = 0; i < _curAllCommPortList.Count; i += 1)
            {
                // The selected port cannot be exchanged with itself.
                if (_curAllCommPortList[i] == _selectNodeCommPort)
                {
                    continue;
                }
                if (_serverProxy.EquipmentTable.ContainsKey(_curAllCommPortList[i]))
                {
                    cardType = CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[_curAllCommPortList[i]].ModuleID);
                    // A Talrerex_ZX400 on a direct connection cannot take part in an exchange, and
                    // neither can a system controller on a non-direct connection.
                    if (cardType == NSCardType.Talrerex_ZX400 && _curAllCommPortInfoList[i].IsDirectConnect)
                    {
                        continue;
                    }
                    else if (CustomTransform.IsSystemController(_serverProxy.EquipmentTable[_curAllCommPortList[i]].ModuleID) && !_curAllCommPortInfoList[i].IsDirectConnect)
                    {
                        continue;
                    }
                }
                _portNameTempList.Add(_curAllCommPortList[i]);
            }
            // With no candidate left, a warning is shown and the dialog is never opened.
            if (_portNameTempList == null || !(_portNameTempList.Count > 0))
            {
                string warningMsg = GetLangControlText("NoCOMForChange", "当前不存在可供选择的串口,无法更换该串口!");
                CustomMessageBox.ShowTopMostCustomMessageBox(this, warningMsg, "", MessageBoxButtons.OK);
                return;
            }
            _modifyCommPortFrm = new Frm_ModifyCommPort(CommPortModifyType.ExchangeCommPort, _selectNodeCommPort, _portNameTempList);
            DialogResult result = _modifyCommPortFrm.ShowDialog();
            if (result == DialogResult.OK)
            {
                // tempNode1 is the name the user picked; _selectNodeCommPort stays the name being
                // moved.
                string tempNode1 = _modifyCommPortFrm.NewCommPort;
                bool isExhangeDirect = false;
                bool tempNode2Direct = false;
                int tempCardCnt = 0;
                // Only the names in _curAllCommPortList swap places; _curAllCommPortInfoList is
                // not reordered. For example, with [COM1, COM3], selected COM1 and chosen COM3,
                // the list becomes [COM3, COM1]. The info at index 0, which holds COM1's cards,
                // now sits under COM3, so its cards are renamed to COM3 below.
                int curNodeIndex = _curAllCommPortList.IndexOf(_selectNodeCommPort);
                int newNodeIndex = _curAllCommPortList.IndexOf(_modifyCommPortFrm.NewCommPort);
                _curAllCommPortList[curNodeIndex] = tempNode1;
                _curAllCommPortList[newNodeIndex] = _selectNodeCommPort;
                // Cleared so the final loop sends only the counts gathered in this exchange.
                _onePortLoadCnt.Clear();
                // Records whether the chosen port's own info is a direct connection; the sender
                // branch below uses this to pass a zero count.
                if (_curAllCommPortInfoList[newNodeIndex].IsDirectConnect)
                {
                    tempNode2Direct = true;
                }
                // Keeps the current card address on the same card after its port is renamed.
                if (_curFuncCardAddr.PortName == _selectNodeCommPort)
                {
                    _curFuncCardAddr.PortName = tempNode1;
                }
                FuncCardAddrInfo tempAddr;
                // On a direct connection the cards sit straight in FuncCardOfCommPortList, so
                // renaming them is all that is needed and no load counts are passed.
                if (_curAllCommPortInfoList[curNodeIndex].IsDirectConnect)
                {
                    for (int j = 0; j < _curAllCommPortInfoList[curNodeIndex].FuncCardOfCommPortList.Count; j += 1)
                    {
                        if (_curAllCommPortInfoList[curNodeIndex].FuncCardOfCommPortList[j].AddrInfo.PortName == _selectNodeCommPort)
                        {
                            _curAllCommPortInfoList[curNodeIndex].FuncCardOfCommPortList[j].AddrInfo.PortName = tempNode1;
                        }
                    }
                    isExhangeDirect = true;
                }
                else
                {
                    // SenderAddrList and SenderInfoList are read with the same index j, and
                    // PortAddrList and PorInfoList with the same index k, so each pair must have
                    // equal lengths.
                    for (int j = 0; j < _curAllCommPortInfoList[curNodeIndex].SenderAddrList.Count; j += 1)
                    {
                        for (int k = 0; k < _curAllCommPortInfoList[curNodeIndex].SenderInfoList[j].PortAddrList.Count; k += 1)
                        {
                            tempCardCnt = _curAllCommPortInfoList[curNodeIndex].SenderInfoList[j].PorInfoList[k].FuncCardList.Count;
                            for (int m = 0; m < tempCardCnt; m += 1)
                            {
                                if (_curAllCommPortInfoList[curNodeIndex].SenderInfoList[j].PorInfoList[k].FuncCardList[m].AddrInfo.PortName == _selectNodeCommPort)
                                {
                                    _curAllCommPortInfoList[curNodeIndex].SenderInfoList[j].PorInfoList[k].FuncCardList[m].AddrInfo.PortName = tempNode1;
                                }
                            }
                            // A zero count for the old name at this sender and port address is
                            // passed only when the chosen port is direct. The real card count is
                            // always passed under tempNode1; for example, 3 cards on sender 0,
                            // port 1 give (tempNode1, 0, 1, 3).
                            if (tempNode2Direct)
                            {
                                AddOperPortLoadInfo(_selectNodeCommPort, (byte)_curAllCommPortInfoList[curNodeIndex].SenderAddrList[j], (byte)_curAllCommPortInfoList[curNodeIndex].SenderInfoList[j].PortAddrList[k], 0);
                            }
                            AddOperPortLoadInfo(tempNode1, (byte)_curAllCommPortInfoList[curNodeIndex].SenderAddrList[j], (byte)_curAllCommPortInfoList[curNodeIndex].SenderInfoList[j].PortAddrList[k], tempCardCnt);
                        }
                    }
                    // Tells the second block whether the selected port was direct, which decides
                    // its zero-count entries.
                    isExhangeDirect = false;
                }
                // Mirrors the block above for the chosen port's info: cards named tempNode1 are
                // renamed to _selectNodeCommPort.
                if (_curAllCommPortInfoList[newNodeIndex].IsDirectConnect)
                {
                    for (int j = 0; j < _curAllCommPortInfoList[newNodeIndex].FuncCardOfCommPortList.Count; j += 1)
                    {
                        if (_curAllCommPortInfoList[newNodeIndex].FuncCardOfCommPortList[j].AddrInfo.PortName == tempNode1)
                        {
                            _curAllCommPortInfoList[newNodeIndex].FuncCardOfCommPortList[j].AddrInfo.PortName = _selectNodeCommPort;
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < _curAllCommPortInfoList[newNodeIndex].SenderAddrList.Count; j += 1)
                    {
                        for (int k = 0; k < _curAllCommPortInfoList[newNodeIndex].SenderInfoList[j].PortAddrList.Count; k += 1)
                        {
                            tempCardCnt = _curAllCommPortInfoList[newNodeIndex].SenderInfoList[j].PorInfoList[k].FuncCardList.Count;
                            for (int m = 0; m < tempCardCnt; m += 1)
                            {
                                if (_curAllCommPortInfoList[newNodeIndex].SenderInfoList[j].PorInfoList[k].FuncCardList[m].AddrInfo.PortName == tempNode1)
                                {
                                    _curAllCommPortInfoList[newNodeIndex].SenderInfoList[j].PorInfoList[k].FuncCardList[m].AddrInfo.PortName = _selectNodeCommPort;
                                }
                            }
                            // When the selected port was direct, a zero count for tempNode1 is
                            // passed before the real count under _selectNodeCommPort.
                            if (isExhangeDirect)
                            {
                                AddOperPortLoadInfo(tempNode1, (byte)_curAllCommPortInfoList[newNodeIndex].SenderAddrList[j], (byte)_curAllCommPortInfoList[newNodeIndex].SenderInfoList[j].PortAddrList[k], 0);
                            }
                            AddOperPortLoadInfo(_selectNodeCommPort, (byte)_curAllCommPortInfoList[newNodeIndex].SenderAddrList[j], (byte)_curAllCommPortInfoList[newNodeIndex].SenderInfoList[j].PortAddrList[k], tempCardCnt);
                        }
                    }
                }

                // SysData.AddrList and SysData.PowerConfigInfo are read with the same index i, so
                // they must be parallel. The else-if ensures each entry is swapped at most once
                // per pass, so a renamed entry is not turned back in the same iteration.
                for (int i = 0; i < SysData.AddrList.Count; i += 1)
                {
                    if (SysData.AddrList[i].PortName == _selectNodeCommPort)
                    {
                        // The address is read, changed and assigned back into the list, so the
                        // change is kept whether FuncCardAddrInfo is a value type or a reference
                        // type.
                        tempAddr = SysData.AddrList[i];
                        tempAddr.PortName = tempNode1;
                        SysData.AddrList[i] = tempAddr;

                        // The power entry keeps three copies of the address (its own, the
                        // custom-operation one and the notes one), and all three must follow the
                        // swap.
                        SysData.PowerConfigInfo[i].AddrInfo.PortName = tempNode1;
                        SysData.PowerConfigInfo[i].CurPLCCustomOperInfo.AddrInfo.PortName = tempNode1;
                        SysData.PowerConfigInfo[i].CurPLCNotes.AddrInfo.PortName = tempNode1;
                    }
                    else if (SysData.AddrList[i].PortName == tempNode1)
                    {
                        tempAddr = SysData.AddrList[i];
                        tempAddr.PortName = _selectNodeCommPort;
                        SysData.AddrList[i] = tempAddr;

                        SysData.PowerConfigInfo[i].AddrInfo.PortName = _selectNodeCommPort;
                        SysData.PowerConfigInfo[i].CurPLCCustomOperInfo.AddrInfo.PortName = _selectNodeCommPort;
                        SysData.PowerConfigInfo[i].CurPLCNotes.AddrInfo.PortName = _selectNodeCommPort;
                    }
                }
                // Applies the same swap to the form's address list, which the guards at the top
                // check against _curFuncCardAddr.
                for (int i = 0; i < _curAllAddrList.Count; i += 1)
                {
                    if (_curAllAddrList[i].PortName == _selectNodeCommPort)
                    {
                        tempAddr = _curAllAddrList[i];
                        tempAddr.PortName = tempNode1;
                        _curAllAddrList[i] = tempAddr;
                    }
                    else if (_curAllAddrList[i].PortName == tempNode1)
                    {
                        tempAddr = _curAllAddrList[i];
                        tempAddr.PortName = _selectNodeCommPort;
                        _curAllAddrList[i] = tempAddr;
                    }
                }

                // The tree and display are rebuilt only after every list has been renamed, so the
                // nodes show the swapped names.
                AddAllNodes();
                InitDisplay(false);
                this.UpdateAllFCStatus();

                // Both configurations are saved before the load counts are sent to the sending
                // boards.
                SaveFCConfigToFile();
                SaveSysData();
                // Sends one load count for each entry gathered during this exchange.
                for (int i = 0; i < _onePortLoadCnt.Count; i += 1)
                {
                    this.SetSendingBoardLoadCount(_onePortLoadCnt[i].PortName, _onePortLoadCnt[i].SenderAddr, _onePortLoadCnt[i].PortAddr, SyveTra.GigabitSystem.Common.CardType.FunctionCard_1, _onePortLoadCnt[i].FuncCardCnt);  // PLACEHOLDER: the count slot of the function cards on a sender port (type 1, the HUB75-class card SetSendingBoardLoadCount's notes name); no code for SendingCard in the tree
                }
            }
        }

        private void ToolStripMenuItem_ModifyCommMenu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem_ModifyCommPort_Click(null, null);
        }

        /// <summary>
        /// Menu and strip entries share the exchange handler; it never reads sender or e, so
        /// passing nulls is harmless.
        /// </summary>
        private void ToolStripMenuItem_ExchangeCommMenu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem_ExchangeCommPort_Click(null, null);
        }

        private void ToolStripMenuItem_ModifyCommStrip_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem_ModifyCommPort_Click(null, null);
        }

        private void ToolStripMenuItem_ExchangeCommStrip_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem_ExchangeCommPort_Click(null, null);
        }

        /// <summary>
        /// Expands every level of the card tree.
        /// </summary>
        private void ToolStripMenuItem_ExpendList_Click(object sender, EventArgs e)
        {
            this.treeView_AllFuncCard.ExpandAll();
        }

        /// <summary>
        /// Collapses every level of the card tree.
        /// </summary>
        private void ToolStripMenuItem_CloseList_Click(object sender, EventArgs e)
        {
            this.treeView_AllFuncCard.CollapseAll();
        }

        /// <summary>
        /// Renames the card at _curFuncCardAddr. The steps are: read its indices, show the current
        /// name in Frm_AddCommFuncCard, then write the result to the card list, the selected tree
        /// node and SysData.
        /// </summary>
        private void ToolStripMenuItem_RenameMenu_Click(object sender, EventArgs e)
        {
            if (treeView_AllFuncCard.SelectedNode == null)
            {
                return;
            }
            if (_curAllCommPortInfoList == null || !(_curAllCommPortInfoList.Count > 0))
            {
                return;
            }
            if (_curAllAddrList == null || !(_curAllAddrList.Count > 0) || !(_curAllAddrList.Contains(_curFuncCardAddr)))
            {
                return;
            }
            // The card's port must still be in the port list, or its indices could point at
            // another port.
            if (!_curAllCommPortList.Contains(_curFuncCardAddr.PortName))
            {
                return;
            }
            string tempStr = "";
            // Each index from GetIndexInfoByAddr is checked against its list length before use;
            // any index out of range ends the rename silently.
            IndexInfo curIndex = GetIndexInfoByAddr(_curFuncCardAddr);
            if (curIndex.ComIndex >= _curAllCommPortInfoList.Count)
            {
                return;
            }
            if (_curAllCommPortInfoList[curIndex.ComIndex].IsDirectConnect)
            {
                if (curIndex.FuncCardIndex >= _curAllCommPortInfoList[curIndex.ComIndex].FuncCardOfCommPortList.Count)
                {
                    return;
                }
                tempStr = _curAllCommPortInfoList[curIndex.ComIndex].FuncCardOfCommPortList[curIndex.FuncCardIndex].FuncCardName;
            }
            else
            {
                if (curIndex.SenderIndex >= _curAllCommPortInfoList[curIndex.ComIndex].SenderInfoList.Count)
                {
                    return;
                }
                if (curIndex.PortIndex >= _curAllCommPortInfoList[curIndex.ComIndex].SenderInfoList[curIndex.SenderIndex].PorInfoList.Count)
                {
                    return;
                }
                if (curIndex.FuncCardIndex >= _curAllCommPortInfoList[curIndex.ComIndex].SenderInfoList[curIndex.SenderIndex].PorInfoList[curIndex.PortIndex].FuncCardList.Count)
                {
                    return;
                }
                tempStr = _curAllCommPortInfoList[curIndex.ComIndex].SenderInfoList[curIndex.SenderIndex].PorInfoList[curIndex.PortIndex].FuncCardList[curIndex.FuncCardIndex].FuncCardName;
            }
            // An unnamed card shows its 1-based list position as the default, e.g. FuncCardIndex 0
            // shows "1".
            if (tempStr == "" || tempStr == null)
            {
                tempStr = (curIndex.FuncCardIndex + 1).ToString();
            }
            Frm_AddCommFuncCard frm = new Frm_AddCommFuncCard(false, tempStr, _curFuncCardAddr, null);
            // The dialog's duplicate check is set to this form's JustSameName.
            frm.JustSameName = null;
            frm.JustSameName = this.JustSameName;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // If the user leaves the name empty, the stored name becomes the card address plus
                // one (address 4 gives "5"). This is based on FuncCardAddr, not on the list
                // position used for the default above.
                if (frm.FCName == "")
                {
                    if (_curAllCommPortInfoList[curIndex.ComIndex].IsDirectConnect)
                    {
                        tempStr = (_curAllCommPortInfoList[curIndex.ComIndex].FuncCardOfCommPortList[curIndex.FuncCardIndex].AddrInfo.FuncCardAddr + 1).ToString();
                    }
                    else
                    {
                        tempStr = (_curAllCommPortInfoList[curIndex.ComIndex].SenderInfoList[curIndex.SenderIndex].PorInfoList[curIndex.PortIndex].FuncCardList[curIndex.FuncCardIndex].AddrInfo.FuncCardAddr + 1).ToString();
                    }
                }
                else
                {
                    tempStr = frm.FCName;
                }
                if (_curAllCommPortInfoList[curIndex.ComIndex].IsDirectConnect)
                {
                    _curAllCommPortInfoList[curIndex.ComIndex].FuncCardOfCommPortList[curIndex.FuncCardIndex].FuncCardName = tempStr;
                }
                else
                {
                    _curAllCommPortInfoList[curIndex.ComIndex].SenderInfoList[curIndex.SenderIndex].PorInfoList[curIndex.PortIndex].FuncCardList[curIndex.FuncCardIndex].FuncCardName = tempStr;
                }
                // Only the selected node's text changes; the tree is not rebuilt.
                treeView_AllFuncCard.SelectedNode.Text = tempStr;
                SaveFCConfigToFile();
                // SysData is changed and saved only when the address is present there;
                // PowerConfigInfo shares its index with AddrList.
                if (SysData.AddrList.Contains(_curFuncCardAddr))
                {
                    int i = SysData.AddrList.IndexOf(_curFuncCardAddr);
                    SysData.PowerConfigInfo[i].FuncCardName = tempStr;
                    SaveSysData();
                }
            }
        }

        private void toolStripButton_Rename_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem_RenameMenu_Click(null, null);
        }

        private void ToolStripMenuItem_Rename_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem_RenameMenu_Click(null, null);
        }

        /// <summary>
        /// Returns true when funcCardName would clash; it returns false when SysData is null or has
        /// no addresses. isAdd is true when a new card is added and false when an existing one is
        /// renamed.
        /// </summary>
        private bool JustSameName(FuncCardAddrInfo addrInfo,string funcCardName,bool isAdd)
        {
            bool result = false;
            if (SysData != null && SysData.AddrList.Count > 0)
            {
                List<FuncCardOperateInfo> list;
                // For a direct-connection port, adding is refused as soon as any power entry uses
                // that port name, whatever its card name. Renaming on such a port is never
                // reported as a clash.
                if (addrInfo.IsDirectConnectPort)
                {
                    if (isAdd)
                    {
                        List<FuncCardOperateInfo> oper = SysData.PowerConfigInfo.FindAll(f => f.AddrInfo.PortName.Equals(addrInfo.PortName));
                        if (oper != null && oper.Any())
                        {
                            result = true;
                            return result;
                        }
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // For sender ports, a clash is an entry with the same port name, sender
                    // address and port address and an exactly equal card name.
                    list = SysData.PowerConfigInfo.FindAll(f => f.AddrInfo.PortName.Equals(addrInfo.PortName) && f.AddrInfo.SenderAddr.Equals(addrInfo.SenderAddr)
                                                                && f.AddrInfo.PortAddr.Equals(addrInfo.PortAddr)
                                                                && f.FuncCardName == funcCardName && f.FuncCardName.Length == funcCardName.Length);
                }
                // When renaming, the card itself is dropped from the matches by its FuncCardAddr,
                // so keeping the same name is allowed.
                if (!isAdd)
                {
                    list = list.FindAll(f => !f.AddrInfo.FuncCardAddr.Equals(addrInfo.FuncCardAddr));
                }
                if (list != null && list.Count > 0)//存在相同名字，在树节点上直接端口卡重名无法判断
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// 判断功能卡名称和备注名称是否有相同的。有相同的返回同名的名称
        /// </summary>
        /// <param name="powerNoteInfo"></param>
        /// <returns></returns>
        private List<string> JustSameRemarkName(PowerNoteInfo powerNoteInfo)
        {
            // The result is empty when no name repeats; otherwise it holds each repeated name
            // once, in upper case.
            List<string> result = new List<string>();

            // Selects every other card: one on a different port, sender or port address, or the
            // same location with a different FuncCardAddr.
            var queryFCs = from w in SysData.PowerConfigInfo where !(w.AddrInfo.PortName.Equals(powerNoteInfo.AddrInfo.PortName)
                && w.AddrInfo.PortAddr.Equals(powerNoteInfo.AddrInfo.PortAddr) && w.AddrInfo.SenderAddr.Equals(powerNoteInfo.AddrInfo.SenderAddr))
                || !w.AddrInfo.FuncCardAddr.Equals(powerNoteInfo.AddrInfo.FuncCardAddr) select w;
            List<string> added = new List<string>(); //所有备注名称 
            List<string> helper;
            // The note's own way names are upper-cased but not trimmed, and empty ones are
            // skipped.
            foreach (var item in powerNoteInfo.WayNote)
            {
                if (!String.IsNullOrEmpty(item))
                {
                    added.Add(item.ToUpper());
                }
            }
            if (queryFCs != null && queryFCs.Any())
            {
                foreach (var fc in queryFCs.ToArray())
                {
                    if (fc.CurPLCNotes != null && fc.CurPLCNotes.WayNote != null && fc.CurPLCNotes.WayNote.Length > 0)
                    {
                        for (int i = 0; i < fc.CurPLCNotes.WayNote.Length; i++)
                        {
                            string str = String.Empty;
                            // Other cards' notes are trimmed. A blank note gets a generated label
                            // instead, so blank ways still take part in the duplicate search.
                            if (!String.IsNullOrEmpty(fc.CurPLCNotes.WayNote[i]))
                            {
                                str = fc.CurPLCNotes.WayNote[i].Trim();
                            }
                            else
                            {
                                if (fc.AddrInfo.IsDirectConnectPort)
                                {
                                    //判断同一个功能卡port_fcName已经有值
                                    str = string.Format("{0}-{1}-{2}", fc.AddrInfo.PortName, fc.FuncCardName, i + 1);
                                }
                                else
                                {
                                    // Sender and port addresses and the way number are shown
                                    // 1-based. For example, port COM3, sender 0, port 1, card A
                                    // and way index 0 give "COM3-1-2-A-1".
                                    str = string.Format("{0}-{1}-{2}-{3}-{4}", fc.AddrInfo.PortName, fc.AddrInfo.SenderAddr + 1, fc.AddrInfo.PortAddr + 1, fc.FuncCardName, i + 1);
                                }
                            }
                            added.Add(str.ToUpper());
                        }
                    }
                }
            }
            // Strings that are blank after trimming are dropped before grouping.
            helper = added.FindAll(f => !String.IsNullOrEmpty(f.Trim()));
            if (helper != null && helper.Count > 0)
            {
                // Because everything was upper-cased, names that differ only in case count as the
                // same; each repeated string is returned once.
                var rel = helper.GroupBy(i => i).Where(g => g.Count() > 1).Select(o => o.Key);

                if (rel != null && rel.Any())
                {
                    result = rel.ToList();
                }
            }
            return result;
        }

        /// <summary>
        /// NodeMouseClick fires for any mouse button, so a right-click also selects the node the
        /// context menu then acts on. The highlight is cleared and then set again on the new node
        /// before the page is refreshed.
        /// </summary>
        private void treeView_AllFuncCard_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            ClearAllNodesBackColor();
            treeView_AllFuncCard.SelectedNode = e.Node;
            SetCurSelectNodeBackColor();

            UpdateChangePage();
        }

        /// <summary>
        /// Level-0 nodes are ports. Port operations are enabled only for a level-0 node whose
        /// ImageIndex is 5 or 6, and renaming is disabled on any level-0 node.
        /// </summary>
        private void treeView_AllFuncCard_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (treeView_AllFuncCard.SelectedNode == null || treeView_AllFuncCard.SelectedNode.Level != 0)
            {
                ToolStripMenuItem_ModifyCommPort.Enabled = false;
                ToolStripMenuItem_ExchangeCommPort.Enabled = false;
                ToolStripMenuItem_CommPortOper.Enabled = false;
                toolStripDropDownButton_CommPortOper.Enabled = false;
                if (treeView_AllFuncCard.SelectedNode != null)
                {
                    // Renaming is enabled for level-3 nodes and for level-1 nodes under a direct
                    // port; the parent's Index is used directly as an index into
                    // _curAllCommPortInfoList. For a level-1 node under a sender port, neither
                    // branch runs and the rename state is left as it was.
                    if (treeView_AllFuncCard.SelectedNode.Level == 3 || (treeView_AllFuncCard.SelectedNode.Level == 1 && _curAllCommPortInfoList[treeView_AllFuncCard.SelectedNode.Parent.Index].IsDirectConnect))
                    {
                        ToolStripMenuItem_RenameMenu.Enabled = true;
                        toolStripButton_Rename.Enabled = true;
                        ToolStripMenuItem_Rename.Enabled = true;
                    }
                    else if (treeView_AllFuncCard.SelectedNode.Level == 2)
                    {
                        ToolStripMenuItem_RenameMenu.Enabled = false;
                        toolStripButton_Rename.Enabled = false;
                        ToolStripMenuItem_Rename.Enabled = false;
                    }
                }
                else
                {
                    ToolStripMenuItem_RenameMenu.Enabled = false;
                    toolStripButton_Rename.Enabled = false;
                    ToolStripMenuItem_Rename.Enabled = false;

                }
            }
            else
            {
                if (treeView_AllFuncCard.SelectedNode.ImageIndex == 5 || treeView_AllFuncCard.SelectedNode.ImageIndex == 6)
                {
                    // The node text becomes the port name that the exchange handler works on.
                    _selectNodeCommPort = treeView_AllFuncCard.SelectedNode.Text;
                    ToolStripMenuItem_ModifyCommPort.Enabled = true;
                    ToolStripMenuItem_ExchangeCommPort.Enabled = true;
                    ToolStripMenuItem_CommPortOper.Enabled = true;
                    toolStripDropDownButton_CommPortOper.Enabled = true;
                }
                else
                {
                    ToolStripMenuItem_ModifyCommPort.Enabled = false;
                    ToolStripMenuItem_ExchangeCommPort.Enabled = false;
                    ToolStripMenuItem_CommPortOper.Enabled = false;
                    toolStripDropDownButton_CommPortOper.Enabled = false;
                }
                ToolStripMenuItem_RenameMenu.Enabled = false;
                toolStripButton_Rename.Enabled = false;
                ToolStripMenuItem_Rename.Enabled = false;

            }

        }

        /// <summary>
        /// Closing is refused while a program load runs on a valid server, unless Windows is
        /// shutting down. Otherwise, unless _isClosedFrm is set, the form is only hidden so it can
        /// be shown again with its state. Only a real close saves, unhooks events, stops the custom
        /// power thread and disposes the timers.
        /// </summary>
        private void Frm_FuncCardManagement_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every closing attempt, including ones that are then cancelled or turned
            // into a hide.
            _powerOnOff?.ClearDataGridView1FocusOnHostClosing();
            if (_severIsValid && _isLoadProgram && (e.CloseReason != CloseReason.WindowsShutDown))
            {
                string warningStr = GetLangControlText("IsLoadProgram", "正在更改程序,无法关闭窗口,请耐心等待!");
                CustomMessageBox.ShowTopMostCustomMessageBox(this, warningStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                e.Cancel = true;
                return;
            }
            if (!_isClosedFrm && (e.CloseReason != CloseReason.WindowsShutDown))
            {
                e.Cancel = true;
                this.Hide();
                return;
            }
            // These flags are set before the unhooking below, so other handlers can see that the
            // form is closing.
            _frmIsLoaded = false;
            _frmIsClosed = true;
            SaveSysData();

            if (_serverProxy != null)
            {
                _serverProxy.EquipmentChangeEvent -= Server_EquipmentChangeEvent;
                _serverProxy.BroadcastBeginRequestEvent -= Server_BroadcastBeginRequestEvent;
                _serverProxy.BroadcastRecvedReplyEvent -= Server_BroadcastRecvedReplyEvent;
            }
            _powerManage.PowerTotalCtrlEvent -= PowerTotalCtrlEvent;
            _powerManage.CustomTableIsChangedEvent -= PowerCustomIsChangedEvent;
            _outDeviceConfig.CuOutDeviceIsChangedEvent -= OutDeviceConfig_SaveOutDeviceEvent;
            _powerManage.PowerPageIsChangedEvent -= PowerPageIsChangedEvent;
            _monitorInfo.ModifyPowerAndFanCntEvent -= MonitorInfo_ModifyPowerAndFanCntEvent;
            _powerManage.PowerNoteIsChangedEvent -= PowerManage_PowerNoteIsChangedEvent;
            _loadProgram.ProPathIsChangedEvent -= LoadProgram_ProPathIsChangedEvent;
            _loadProgram.ServerReplyComplete -= LoadProgram_ServerReplyComplete;
            _loadProgram.BeginLoadProgramEvent -= LoadProgram_BeginLoadProgramEvent;
            _loadProgram.CompleteLoadProgram -= LoadProgram_CompleteLoadProgram;
            StopCustomPowerThread();


            timer_Percent.Enabled = false;
            timer_Percent.Dispose();

            timer_DeleteLogAndNoticeFC.Enabled = false;
            timer_DeleteLogAndNoticeFC.Dispose();

        }

        private void Frm_FuncCardManagement_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys go to the load-program page only while it is the active page and is visible.
            if (_curOperType == OperPageType.LoadProgram && _loadProgram.Visible)
            {
                _loadProgram.LoadProgram_KeyPress(sender, e);
            }
        }

        /// <summary>
        /// The bar steps 0, 20, 40, 60, 80, 100 and then wraps to 0, so one cycle takes six ticks.
        /// </summary>
        private void timer_Percent_Tick(object sender, EventArgs e)
        {
            if (toolStripProgressBar.Value < 100)
            {
                toolStripProgressBar.Value += 20;
            }
            else
            {
                toolStripProgressBar.Value = 0;
            }
        }

        private void timer_DeleteLogAndNoticeFC_Tick(object sender, EventArgs e)
        {
            // The interval is set on each tick, so only the first tick uses the interval set
            // beforehand. Invalid logs are cleaned on every tick, but additional cards are checked
            // only on the first.
            timer_DeleteLogAndNoticeFC.Interval = StaticValueInfo.DetectInvalidLogPeriod;
            DeleteInvalidLogFiles(StaticValueInfo.OperateLogDirPath);
            if (_isFirstInDetectTimer)
            {
                _isFirstInDetectTimer = false;
                this.GetAdditionFC();
                if (_curAdditionFCInfoList.Count > 0)
                {
                    // The tree and statuses are rebuilt only when NoticeIsAddAdditionFCInfo
                    // returns true.
                    if (NoticeIsAddAdditionFCInfo())
                    {
                        this.AddAllNodes();
                        this.InitDisplay(false);
                        this.UpdateAllFCStatus();
                    }
                }
            }
        }

        private void Frm_FuncCardManagement_VisibleChanged(object sender, EventArgs e)
        {
            // Nothing is changed while a program is loading.
            if (!_isLoadProgram)
            {
                // When SaticFunction.DetectServerIsInvalid returns true, the form is enabled and
                // shows its normal title. Otherwise it is disabled, its title gets DemoStr
                // appended and every page is hidden.
                if (SaticFunction.DetectServerIsInvalid(_serverProxy))
                {
                    this.SetCurSelectNodeBackColor();
                    this.tableLayoutPanel_Main.Enabled = true;
                    this.Text = StaticValueInfo.FrmFuncCardManagementText;
                    // Card statuses are refreshed only once the form has finished loading.
                    if (_frmIsLoaded)
                    {
                        this.UpdateAllFCStatus();
                    }
                }
                else
                {
                    this.ClearAllNodesBackColor();
                    this.tableLayoutPanel_Main.Enabled = false;
                    this.Text = StaticValueInfo.FrmFuncCardManagementText + DemoStr;
                    this.VisibleAllPages(false);
                }
            }
        }

        // "温湿度"页面
        private void toolStripButton_monitor_Click(object sender, EventArgs e)
        {
            // The toolbar buttons are switched first, so they show this page as checked even if
            // the early return below leaves the displayed page as it was.
            _curOperType = OperPageType.TemperatureHumidityMonitoring;
            toolStripButton_LoadProgram.Checked = false;
            toolStripButton_PowerManage.Checked = false;
            toolStripButton_PeripheralSetting.Checked = false;
            toolStripButton_MonitorData.Checked = false;
            toolStripButton_AudioManagement.Checked = false;
            toolStripButton_monitor.Checked = true;
            
            // While the notice selection group is visible, the page swap is skipped.
            if (groupBox_SelectNotice.Visible)
            {
                return;
            }

            _powerOnOff.IsValidAddr = _isSelectedPageValid;
            IndexInfo curIndex = GetIndexInfoByAddr(_curFuncCardAddr);
            // Picks the card record for the power page the same way renaming does: straight from
            // the port list for direct connections, otherwise through the sender and port lists.
            if (_curAllCommPortInfoList[curIndex.ComIndex].IsDirectConnect)
            {
                _powerOnOff.CurCardConfigInfo = _curAllCommPortInfoList[curIndex.ComIndex].FuncCardOfCommPortList[curIndex.FuncCardIndex];
            }
            else
            {
                _powerOnOff.CurCardConfigInfo = _curAllCommPortInfoList[curIndex.ComIndex].SenderInfoList[curIndex.SenderIndex].PorInfoList[curIndex.PortIndex].FuncCardList[curIndex.FuncCardIndex];
            }

            // All other pages are hidden before _powerOnOff is shown, so only one page is visible
            // at a time.
            _loadProgram.Hide();
            _monitorInfo.Hide();
            _outDeviceConfig.Hide();
            _powerManage.Hide();
            _audioFrequency.Hide();
            _powerOnOff.Show();
        }

        /// <summary>
        /// Disposes the container of designer-created components when disposing is true, then lets
        /// the base form release its own resources.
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

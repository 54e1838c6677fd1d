/*
 * Shows the custom schedule of each power way in a grouped list and lets the user edit, copy and
 * paste it. UpdatePLCCustomInfo stores clones of the schedule and the way notes, rebuilds one list
 * group per way from the notes, then adds one row per day entry into that way's group. Edit and
 * Paste replace the stored schedule, raise CustomTableIsChangedEvent with a clone, and call
 * UpdatePLCCustomInfo again to redraw. Copy keeps a clone in a per-instance buffer, and Paste and
 * its menu item are enabled from that buffer whenever the control becomes visible.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Windows.Forms;

namespace Nova.FuncCard.UI
{
    public partial class UC_CustomPLC : UserControl
    {
        #region 变量

        /// <summary>
        /// Working schedule shown in the list; it is replaced by Edit and Paste and handed to the
        /// edit dialog.
        /// </summary>
        private PowerCustomOperInfo _powerOperInfo;

        private Frm_CustomPowerLogPreview _logOperFrm = null;
        /// <summary>
        /// Copy buffer filled by Copy and read by Paste; null means nothing has been copied in this
        /// control yet.
        /// </summary>
        private PowerCustomOperInfo _copyCustomPowerInfo = null;
        /// <summary>
        /// Way notes used for the group headers, kept across Edit and Paste so the headers survive
        /// each redraw.
        /// </summary>
        private PowerNoteInfo _powerNoteInfo = null;

        private List<PowerWayOperInfo> _conflictWayOperInfoList = new List<PowerWayOperInfo>();

        /// <summary>
        /// One group per way, indexed by way index; PLCCustomList_AddItems puts each row into
        /// _ListGroup[wayIndex], so this must be filled before any rows are added.
        /// </summary>
        private ListViewGroup[] _ListGroup = null;

        #endregion

        /// <summary>
        /// 构造
        /// </summary>
        public UC_CustomPLC(LCTServerMessageProxy serverProxy)
        {
            InitializeComponent();

            _serverProxy = serverProxy;
            // Sized to POWERCNT, matching the range check in PLCCustomList_AddItems.
            _ListGroup = new ListViewGroup[StaticValueInfo.POWERCNT];
        }

        /// <summary>
        /// 通过全局变量RuntimeParaInfo里的自定义电源信息初始化
        /// </summary>
        public void UpdatePLCCustomInfo(PowerCustomOperInfo operInf, PowerNoteInfo noteInfo)
        {
            _powerOperInfo = new PowerCustomOperInfo(operInf.AddrInfo);
            if (operInf != null)
            {
                // Stores the object returned by Clone rather than the caller's argument.
                _powerOperInfo = (PowerCustomOperInfo)operInf.Clone();
            }

            _powerNoteInfo = new PowerNoteInfo(noteInfo.AddrInfo);
            if (noteInfo != null)
            {
                _powerNoteInfo = (PowerNoteInfo)noteInfo.Clone();
            }

            // Groups are rebuilt before the rows because each row is attached to an entry of
            // _ListGroup.
            PLCCustomList_InitGroups(_powerNoteInfo);
            PLCCustomList_InitList(_powerOperInfo);
        }

        /// <summary>
        /// 使能所有控件
        /// </summary>
        /// <param name="isEnable"></param>
        private void EnableAllControl(bool isEnable)
        {
            // Only the Edit button follows address validity; Copy, Paste and log preview are left
            // as they are.
            crystalButton_Edit.Enabled = isEnable;
        }

        /// <summary>
        /// 初始化列表分组
        /// </summary>
        private void PLCCustomList_InitGroups()
        {
            listView_SpecPLCControlList.Groups.Clear();
            for (int i = 0; i < StaticValueInfo.POWERCNT; i++)
            {
                //添加组
                _ListGroup[i] = new ListViewGroup(StaticValueInfo.WayName + (i + 1).ToString());
                listView_SpecPLCControlList.Groups.Add(_ListGroup[i]);
            }
        }

        /// <summary>
        /// 初始化列表分组
        /// </summary>
        private void PLCCustomList_InitGroups(PowerNoteInfo NoteInfo)
        {
            // Clearing first means every refresh replaces the whole group set instead of adding to
            // it.
            listView_SpecPLCControlList.Groups.Clear();
            for (int i = 0; i < StaticValueInfo.POWERCNT; i++)
            {
                //添加组
                if (NoteInfo.WayNote[i] != "")
                {
                    // Ways are shown 1-based while the array is 0-based: for index 0 with note
                    // "Lobby" the header is WayName followed by "1(Lobby)", and an empty note
                    // gives WayName followed by "1".
                    _ListGroup[i] = new ListViewGroup(StaticValueInfo.WayName + (i + 1).ToString() + "(" + NoteInfo.WayNote[i] + ")");
                }
                else
                {
                    _ListGroup[i] = new ListViewGroup(StaticValueInfo.WayName + (i + 1).ToString());
                }

                listView_SpecPLCControlList.Groups.Add(_ListGroup[i]);
            }
        }

        /// <summary>
        /// 修改当前列表组名称
        /// </summary>
        /// <param name="NoteInfo"></param>
        private void PLCCustomList_UpdateGroup(PowerNoteInfo NoteInfo)
        {
            // Renames the existing headers in place without touching the rows, so _ListGroup must
            // already hold groups.
            if (NoteInfo != null)
            {
                for (int i = 0; i < StaticValueInfo.POWERCNT; i++)
                {
                    if (NoteInfo.WayNote[i] != "")
                    {
                        _ListGroup[i].Header = StaticValueInfo.WayName + (i + 1).ToString() + "(" + NoteInfo.WayNote[i] + ")";
                    }
                    else
                    {
                        _ListGroup[i].Header = StaticValueInfo.WayName + (i + 1).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 初始化自定义电源列表
        /// </summary>
        private void PLCCustomList_InitList(PowerCustomOperInfo PLCCustomInf)
        {
            // Rows are cleared first, so a second call redraws rather than appends; row order
            // follows WayOperInfList, then each way's DayOperList.
            listView_SpecPLCControlList.Items.Clear();
            foreach (var itemWay in PLCCustomInf.WayOperInfList)
            {
                foreach (var itemDay in itemWay.DayOperList)
                {
                    PLCCustomList_AddItems(itemWay.WayIndex, itemDay);
                }
            }
        }

        /// <summary>
        /// 增加列表项
        /// </summary>
        private void PLCCustomList_AddItems(int wayIndex, DayOperInfo dayOperInf)
        {
            // A way index outside 0 to POWERCNT-1 has no group, so its row is dropped without
            // notice.
            if ((wayIndex < 0) || (wayIndex >= StaticValueInfo.POWERCNT))
            {
                return;
            }

            //添加数据
            ListViewItem itemSchemeItem = new ListViewItem(new string[]
                {
                    wayIndex.ToString(),
                    StaticValueInfo.WeekDay[(int)dayOperInf.weekDay],
                    dayOperInf.dtOpenTime.ToLongTimeString(),
                    dayOperInf.dtCloseTime.ToLongTimeString(),

                }, _ListGroup[wayIndex]);
            // The first sub-item is the way index, held in the zero-width Way Index column; the
            // day text, looked up in StaticValueInfo.WeekDay by weekDay, and the open and close
            // times fill the visible columns.
            listView_SpecPLCControlList.Items.Add(itemSchemeItem);
        }

        /// <summary>
        /// 电源表编辑按钮
        /// </summary>
        private void crystalButton_Edit_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current schedule and notes; nothing here changes unless
            // it returns OK.
            Form_ConfigSchedualPLC frmPLC = new Form_ConfigSchedualPLC();
            frmPLC.UpdatePLCCustomInfo(_powerOperInfo, _powerNoteInfo);
            Frm_FuncCardManagement.AdjusterFontObj.Attach(frmPLC);
            if (frmPLC.ShowDialog() == DialogResult.OK)
            {
                _powerOperInfo = (PowerCustomOperInfo)frmPLC.PowerCustomSchedualInfo.Clone();

                if (CustomTableIsChangedEvent != null)
                {
                    PowerCustomOperInfo curPowerInfo = new PowerCustomOperInfo(_powerOperInfo.AddrInfo);
                    curPowerInfo = (PowerCustomOperInfo)_powerOperInfo.Clone();
                    // The copy sent to listeners is marked enabled; Paste does not set this flag.
                    curPowerInfo.IsEnable = true;

                    CustomTableIsChangedEvent.Invoke(curPowerInfo);
                }

                UpdatePLCCustomInfo(_powerOperInfo, _powerNoteInfo);
            }
            // Disposed whether or not OK was chosen, because closing a form shown with ShowDialog
            // does not dispose it.
            frmPLC.Dispose();
        }

        /// <summary>
        /// 复制自定义电源
        /// </summary>
        private void ToolStripMenuItem_Copy_Click(object sender, EventArgs e)
        {
            // The menu item reuses the button handler, so both paths behave the same.
            crystalButton_Copy_Click(null,null);
        }

        /// <summary>
        /// 复制自定义电源
        /// </summary>
        private void crystalButton_Copy_Click(object sender, EventArgs e)
        {
            if (_powerOperInfo == null)
            {
                _copyCustomPowerInfo = null;
            }
            else
            {
                _copyCustomPowerInfo = new PowerCustomOperInfo(_powerOperInfo.AddrInfo);
                // The buffer holds the object Clone returns, not _powerOperInfo itself, so a later
                // Edit replacing _powerOperInfo leaves the buffer as it was copied.
                _copyCustomPowerInfo = (PowerCustomOperInfo)_powerOperInfo.Clone();

                // 使能粘贴按钮
                crystalButton_Paste.Enabled = true;
                // Paste is enabled at once instead of waiting for the next VisibleChanged.
                ToolStripMenuItem_Paste.Enabled = true;

                string strCopy = Frm_FuncCardManagement.GetLangControlText("CopyOK", "复制成功!");
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strCopy, "", MessageBoxButtons.OK, MessageBoxIconType.Infomation);
            }
        }

        /// <summary>
        /// 日志预览
        /// </summary>
        private void crystalButton_LogPreview_Click(object sender, EventArgs e)
        {
            // Opened modally with the log folder and the server proxy, then disposed once it
            // closes.
            _logOperFrm = new Frm_CustomPowerLogPreview(StaticValueInfo.OperateLogDirPath, _serverProxy);
            _logOperFrm.ShowDialog();
            _logOperFrm.Dispose();
        }

        /// <summary>
        /// 粘贴自定义电源
        /// </summary>
        private void crystalButton_Paste_Click(object sender, EventArgs e)
        {
            string strPaste = Frm_FuncCardManagement.GetLangControlText("MakeSurePaste", "粘贴后当前的自定义信息将被覆盖，是否需要粘贴?");
            DialogResult dlgRt = CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strPaste, "", MessageBoxButtons.YesNo, MessageBoxIconType.Question);
            // Only an explicit No cancels; any other result goes on with the paste.
            if (dlgRt == DialogResult.No)
            {
                return;
            }

            // The current address is saved so the pasted schedule stays bound to this control's
            // address, not the address it was copied from.
            var addrInfo = _powerOperInfo.AddrInfo;

            _powerOperInfo = (PowerCustomOperInfo)_copyCustomPowerInfo.Clone();
            _powerOperInfo.AddrInfo = addrInfo;

            if (CustomTableIsChangedEvent != null)
            {
                PowerCustomOperInfo curPowerInfo = new PowerCustomOperInfo(_powerOperInfo.AddrInfo);
                curPowerInfo = (PowerCustomOperInfo)_powerOperInfo.Clone();
                // Listeners get a clone of the pasted table.
                CustomTableIsChangedEvent.Invoke(curPowerInfo);
            }

            // Redraws groups and rows from the pasted schedule.
            UpdatePLCCustomInfo(_powerOperInfo, _powerNoteInfo);
        }

        /// <summary>
        /// 粘贴自定义电源
        /// </summary>
        private void ToolStripMenuItem_Paste_Click(object sender, EventArgs e)
        {
            // Shares the button handler, including its confirmation prompt.
            crystalButton_Paste_Click(null, null);
        }

        #region 地址序号设置

        /// <summary>
        /// Setting this enables or disables the Edit button through EnableAllControl.
        /// </summary>
        public bool IsValidAddr
        {
            get { return _isValidAddr; }
            set
            {
                _isValidAddr = value;
                EnableAllControl(_isValidAddr);
            }
        }

        private LCTServerMessageProxy _serverProxy = null;
        private bool _isValidAddr = false;
        #endregion

        /// <summary>
        /// 自定义电源修改事件
        /// </summary>
        public event CustomPowerIsEdit CustomTableIsChangedEvent = null;

        private void UC_CustomPLC_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the control is shown, Paste and its menu item are enabled only if
            // something has been copied; hiding changes nothing.
            if (this.Visible)
            {
                if (_copyCustomPowerInfo == null)
                {
                    crystalButton_Paste.Enabled = false;
                    ToolStripMenuItem_Paste.Enabled = false;
                }
                else
                {
                    // 使能粘贴按钮
                    crystalButton_Paste.Enabled = true;
                    ToolStripMenuItem_Paste.Enabled = true;
                }
            }
        }
    }
}

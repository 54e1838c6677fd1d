/*
 * Reads correction coefficients from scan boards one request at a time, and provides the shared
 * base for correction screens: a progress dialog, thread-marshalling helpers and a parent-close
 * hook. ReadScannerRectCoef expands each selected rectangle into cut-map pieces, then
 * ReadOneScannerCoef sends the request for the piece at the cursor in _readCoefIndexInfo. Each
 * reply arrives in CompleteRequestDealing and RequestComplete, which store the bytes, advance the
 * cursor and send the next request. After the last piece, ParseScannerReadCoefInfo joins the
 * pieces for each rectangle and OnCompleteReadCoefs reports the list. The flags
 * _isBusyReadingCoef, _isReadingCoefComplete and _isCancel are shared by these steps and by the
 * progress dialog's exit event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Threading;

using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.Message.Client;
using SyveTra.CorrectionProtocol;
using Nova.Correct.QuickViewCorrect;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;


namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_CorrectionUIBase : UserControl
    {
        /// <summary>
        /// Raised when the progress dialog exits. If no read is running, the cancel finishes at
        /// once. Otherwise _isCancel stays set, so the next successful reply ends the read through
        /// OnCancelComplete instead of sending another request.
        /// </summary>
        protected virtual void FrmProc_ExitEvent(object sender, EventArgs e)
        {
            _isCancel = true;
            if (!_isBusyReadingCoef)
            {
                OnCancelComplete();
            }
        }

        #region properties

        public virtual ILCTServerBaseProxy ServerProxy
        {
            get => _serverProxy;
            set => _serverProxy = value;
        }
        public virtual List<ILEDDisplayInfo> LEDDisplayInfoList
        {
            get => _ledDisplayList;
            set => _ledDisplayList = value;
        }
        /// <summary>
        /// Replaces null with an empty list, so the getter never returns null after any assignment;
        /// before the first assignment the field is still null.
        /// </summary>
        public virtual List<PhysicalDisplayInfo> PhyDisplayInfoList
        {
            get => _phyDisplayInfoList;
            set
            {
                if (value == null)
                {
                    _phyDisplayInfoList = new List<PhysicalDisplayInfo>();
                }
                else
                {
                    _phyDisplayInfoList = value;
                }
            }
        }
        public virtual string SelectedPortName
        {
            get => _selectedPortName;
            set => _selectedPortName = value;
        }

        /// <summary>
        /// Write-only; the value is kept in _currentScreenIndex for derived classes.
        /// </summary>
        public virtual int CurrentScreenIndex
        {
            set => _currentScreenIndex = value;
        }

        public ScreenOperationMode ScreenOperationModeOnline
        {
            get => _screenOperationMode;
            set => _screenOperationMode = value;
        }

        #endregion properties

        #region member variables
        protected ILCTServerBaseProxy _serverProxy = null;
        protected List<ILEDDisplayInfo> _ledDisplayList = null;
        protected List<PhysicalDisplayInfo> _phyDisplayInfoList = null;
        protected string _selectedPortName = string.Empty;
        protected int _currentScreenIndex = 0;
        protected ScreenOperationMode _screenOperationMode = ScreenOperationMode.QuickMaintenanceOnline;

        /// <summary>
        /// Static, so one progress dialog is shared by every instance of this control and its
        /// subclasses; opening it from one instance closes the dialog another instance opened.
        /// </summary>
        protected static SyveTra.GigabitSystem.UI.Form_ProcessingEx _frmProc;

        private ManualResetEvent _readCoefMetux = new ManualResetEvent(false);
        /// <summary>
        /// Cursor of the next piece to read; ReadScannerRectCoef replaces it at the start, and
        /// RequestComplete advances its fields after each stored reply.
        /// </summary>
        private ReadCoefIndex _readCoefIndexInfo = new ReadCoefIndex();
        private List<ScannerReadCoefInfo> _sbCoefReadList = null;
        /// <summary>
        /// True from the first request sent until SetCompleteReadCoef runs on the UI thread.
        /// </summary>
        private bool _isBusyReadingCoef = false;
        /// <summary>
        /// False while a read sequence runs; ReadScannerRectCoef refuses to start another sequence
        /// until it is true again.
        /// </summary>
        private bool _isReadingCoefComplete = true;
        /// <summary>
        /// Set by the progress dialog's exit event and checked as each reply arrives.
        /// </summary>
        private bool _isCancel = false;

        /// <summary>
        /// Three nested indices: scan board in _sbCoefReadList, rectangle within that board, cut
        /// map within that rectangle.
        /// </summary>
        private class ReadCoefIndex
        {
            public int ScanBoardIndex;
            public int RectInSBIndex;
            public int CutMapInSbIndex;

            public ReadCoefIndex()
            {
            }
        }
        /// <summary>
        /// One selected scan board: its region info, its position in the screen and the selected
        /// rectangles inside it.
        /// </summary>
        protected class ScannerReadCoefInfo
        {
            public ScanBoardRegionInfo ScanBoardInfo;
            public Point ScanBdPosInScreen;
            public List<ScanBoardPartInfo> ScanBoardPartInfoList = new List<ScanBoardPartInfo>();
        }
        /// <summary>
        /// One selected rectangle; Coefs stays null until ParseScannerReadCoefInfo fills it with
        /// the joined bytes of its sub parts.
        /// </summary>
        protected class ScanBoardPartInfo
        {
            public Rectangle SanBoardPart;
            public byte[] Coefs;
            public List<ScanBoardSubPartInfo> ScanBoardSubPartInfoList = new List<ScanBoardSubPartInfo>();
        }
        /// <summary>
        /// One cut map of a rectangle with the bytes read for it; ParseScannerReadCoefInfo sets
        /// Coefs back to null after copying them.
        /// </summary>
        protected class ScanBoardSubPartInfo
        {
            public CutMapInfo CutMap;
            public byte[] Coefs;
        }
        public delegate void SetCompleteReadCoefDele();
        #endregion member variables

        /// <summary>
        /// 读取扫描板区域修正系数
        /// </summary>
        /// <param name="scanBoardRectList"></param>
        /// <returns></returns>
        protected bool ReadScannerRectCoef(List<ScanBoardSelectedAreaInfo> scanBoardRectList)
        {
            // Returns false and does nothing while a previous read is still running, so two
            // sequences never share the cursor and lists.
            if (!_isReadingCoefComplete)
            {
                return false;
            }
            _isCancel = false;
            _isReadingCoefComplete = false;
            // The whole tree of boards, rectangles and cut maps is built before the first request,
            // so the reply handler can walk it by index.
            _sbCoefReadList = new List<ScannerReadCoefInfo>();
            for (int i = 0; i < scanBoardRectList.Count; i++)
            {
                ScanBoardRegionInfo sbInfo = scanBoardRectList[i].ScanBoardInfo;
                ScannerReadCoefInfo readInfo = new ScannerReadCoefInfo();
                readInfo.ScanBoardInfo = sbInfo;
                readInfo.ScanBdPosInScreen = scanBoardRectList[i].SelectedSbPosInScreen;

                for (int j = 0; j < scanBoardRectList[i].SelectedRectInSB.Count; j++)
                {
                    Rectangle partRect = scanBoardRectList[i].SelectedRectInSB[j];

                    ScanBoardPartInfo partInfo = new ScanBoardPartInfo();
                    partInfo.SanBoardPart = partRect;
                    readInfo.ScanBoardPartInfoList.Add(partInfo);

                    //根据矩形区域计算读取校正系数需要的数据
                    int sbWidth = sbInfo.Width;
                    int sbHeight = sbInfo.Height;
                    List<CutMapInfo> cutMapInfoList = new List<CutMapInfo>();
                    // Splits partRect into cut maps, each with the start address and length that
                    // one read request uses; 32 is the same factor ParseScannerReadCoefInfo uses
                    // to size a rectangle's buffer.
                    CommonCaculator.CaculateCutMapAddrIndex(new Size(sbWidth, sbHeight), partRect, 32,
                        out cutMapInfoList);

                    for (int k = 0; k < cutMapInfoList.Count; k++)
                    {
                        ScanBoardSubPartInfo subPartInfo = new ScanBoardSubPartInfo();
                        subPartInfo.CutMap = cutMapInfoList[k];
                        partInfo.ScanBoardSubPartInfoList.Add(subPartInfo);
                    }
                }

                _sbCoefReadList.Add(readInfo);
            }
            // An empty selection list ends here: the complete flag is restored and no request is
            // sent.
            if (_sbCoefReadList.Count == 0)
            {
                _isReadingCoefComplete = true;
                return false;
            }
            // A fresh cursor at (0,0,0), so the first request asks for the first cut map of the
            // first rectangle of the first board.
            _readCoefIndexInfo = new ReadCoefIndex();
            ReadOneScannerCoef(_selectedPortName, _sbCoefReadList, _readCoefIndexInfo);
            return true;
        }

        /// <summary>
        /// Sends the request for the piece the cursor points at; the call returns at once and the
        /// result comes back in CompleteRequestDealing.
        /// </summary>
        private void ReadOneScannerCoef(string serPortName, List<ScannerReadCoefInfo> sbReadList, ReadCoefIndex readIndex)
        {
            int sbIndex = readIndex.ScanBoardIndex;
            int rectIndex = readIndex.RectInSBIndex;
            int cutMapIndex = readIndex.CutMapInSbIndex;

            ScannerReadCoefInfo sbReadInfo = sbReadList[sbIndex];
            ScanBoardRegionInfo ledSb = sbReadInfo.ScanBoardInfo;

            ScanBoardPartInfo partInfo = sbReadInfo.ScanBoardPartInfoList[rectIndex];
            ScanBoardSubPartInfo subPartInfo = partInfo.ScanBoardSubPartInfoList[cutMapIndex];

            SendCmdReadCoefficient(serPortName, ledSb.SenderIndex, ledSb.PortIndex, ledSb.ConnectIndex, subPartInfo.CutMap.AddrIndex,
                subPartInfo.CutMap.LineBytes);
        }



        /// <summary>
        /// Marks a read as busy, builds a read-file request tagged "ReadCoefficient" whose reply
        /// goes to CompleteRequestDealing, and hands it to the server proxy. RequestComplete
        /// recognizes the reply by that tag.
        /// </summary>
        protected virtual void SendCmdReadCoefficient(string serPortName, byte senderIndex, byte portIndex,
            ushort connectIndex, int dataStartAddr, int dataLen)
        {
            _isBusyReadingCoef = true;
            // 加载系数 命令
            PackageRequestReadFile requestCab = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadCoefficientByOffset(serPortName,
                senderIndex, portIndex, connectIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadCoefficient",
                dataStartAddr, dataLen, ConstValue.READ_COEFFICIENT_FILEPATH, null, CompleteRequestDealing);
            _serverProxy.SendRequestReadFile(requestCab);
        }

        /// <summary>
        /// Reply callback for every request built in this class. A cast or handling error is
        /// logged and, while a coefficient read is in flight, ends that read as failed or cancelled.
        /// </summary>
        protected void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Any exception thrown while handling the reply, including one from RequestComplete
            // such as a failed file read, is caught here so the sequence still finishes instead of
            // waiting for a reply that never comes.
            try
            {
                RecvedPackageRequestEventArgs arg = e;
                PackageBase request = arg.Request;
                if (request != null)
                {
                    string strTag = request.Tag;
                    RequestComplete(request.PackResult, request.CommResult,
                        (AckResults) request.AckCode, strTag, request);
                }
            }
            catch (Exception excte)
            {
                SystemLogCtrl.Error(excte.Message);
                // Ends the sequence only while a coefficient read is running: through
                // OnCancelComplete after a cancel, otherwise as a failed read.
                if (_isBusyReadingCoef)
                {
                    if (_isCancel)
                    {
                        OnCancelComplete();
                    }
                    else
                    {
                        OnCompleteReadCoefs(false, null);
                    }
                }
            }
        }

        /// <summary>
        /// Handles one reply. A failed "ReadCoefficient" reply ends the whole sequence as failed
        /// without checking _isCancel; replies with other tags are only logged.
        /// </summary>
        protected virtual void RequestComplete(PackageResults packageRes, Nova.IO.Port.CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            SystemLogCtrl.Info($"RequestComplete[{packageRes}]:{comRes},CommResults:{ackType},AckResults:{strTag}");
            if (ackType != AckResults.OK || comRes != Nova.IO.Port.CommResults.Success || packageRes != PackageResults.ok)
            {
                if (strTag == "ReadCoefficient")
                {
                    OnCompleteReadCoefs(false, null);
                }
                return;
            }

            switch (strTag)
            {
                case "ReadCoefficient":
                    // A successful reply that arrives after a cancel ends the sequence and
                    // discards the data just received.
                    if (_isCancel)
                    {
                        OnCancelComplete();
                        return;
                    }

                    string fileFullPath;
                    // The parser returns the path of the file holding this piece's bytes; the
                    // file's whole contents become the piece's coefficients.
                    bool parseRes = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseCoefficientByOffset((PackageRequestReadFile) request, out fileFullPath);
                    if (!parseRes)
                    {
                        OnCompleteReadCoefs(false, null);
                        return;
                    }

                    //从文件中读取数据
                    byte[] bufCoef;
                    using (FileStream fs = new FileStream(fileFullPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        bufCoef = new byte[fs.Length];
                        fs.Read(bufCoef, 0, (int)fs.Length);
                    }

                    //保存读取到的数据到相应的数据结构中
                    int sbIndex = _readCoefIndexInfo.ScanBoardIndex;
                    int rectIndex = _readCoefIndexInfo.RectInSBIndex;
                    int cutMapIndex = _readCoefIndexInfo.CutMapInSbIndex;

                    // The cursor still points at the piece this reply answers, because it is
                    // advanced only below, after the bytes are stored.
                    ScannerReadCoefInfo sbReadInfo = _sbCoefReadList[sbIndex];
                    ScanBoardRegionInfo ledSb = sbReadInfo.ScanBoardInfo;

                    ScanBoardPartInfo rectInfo = sbReadInfo.ScanBoardPartInfoList[rectIndex];
                    ScanBoardSubPartInfo cutMapInfo = rectInfo.ScanBoardSubPartInfoList[cutMapIndex];
                    cutMapInfo.Coefs = bufCoef;

                    //修改下一个读取索引
                    _readCoefIndexInfo.CutMapInSbIndex++;
                    // The cursor advances like an odometer: cut map first, then rectangle, then
                    // board. Example with one board whose two rectangles have 3 and 1 cut maps:
                    // (0,0,0), (0,0,1), (0,0,2), (0,1,0), then the board index becomes 1, which
                    // equals the count and ends the sequence.
                    if (_readCoefIndexInfo.CutMapInSbIndex >= rectInfo.ScanBoardSubPartInfoList.Count)
                    {
                        _readCoefIndexInfo.CutMapInSbIndex = 0;
                        _readCoefIndexInfo.RectInSBIndex++;
                        if (_readCoefIndexInfo.RectInSBIndex >= sbReadInfo.ScanBoardPartInfoList.Count)
                        {
                            _readCoefIndexInfo.RectInSBIndex = 0;
                            _readCoefIndexInfo.ScanBoardIndex++;
                            if (_readCoefIndexInfo.ScanBoardIndex >= _sbCoefReadList.Count)
                            {
                                // The pieces are joined first, so the list passed to
                                // OnCompleteReadCoefs already has each rectangle's Coefs filled.
                                ParseScannerReadCoefInfo(_sbCoefReadList);
                                OnCompleteReadCoefs(true, _sbCoefReadList);
                                _isReadingCoefComplete = true;
                                return;
                            }
                        }
                    }

                    // Not finished yet: request the piece the advanced cursor now points at.
                    ReadOneScannerCoef(_selectedPortName, _sbCoefReadList, _readCoefIndexInfo);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Hook for subclasses that receives the outcome; readCoefInfo is null on failure. An
        /// override that skips the base leaves the flags set after a failure, so later
        /// ReadScannerRectCoef calls return false.
        /// </summary>
        protected virtual void OnCompleteReadCoefs(bool readRes, List<ScannerReadCoefInfo> readCoefInfo)
        {
            SetCompleteReadCoef();
        }

        private void SetCompleteReadCoef()
        {
            // Replies can arrive on another thread, so the flag reset is marshalled onto the UI
            // thread; an Invoke failure is swallowed and leaves the flags unchanged.
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new SetCompleteReadCoefDele(SetCompleteReadCoef));
                }
                catch
                {
                }
            }
            else
            {
                _isBusyReadingCoef = false;
                _isReadingCoefComplete = true;
                _isCancel = false;
            }
        }

        /// <summary>
        /// Hook for subclasses when a cancel finishes; the base only resets the flags.
        /// </summary>
        protected virtual void OnCancelComplete()
        {
            SetCompleteReadCoef();
        }

        #region process form methods
        private delegate DialogResult SetProcCtrlTextDele(string text, bool showCancelButton);
        /// <summary>
        /// Replaces any open progress dialog with a new one and shows it modally over ParentForm,
        /// so the call blocks until the dialog closes and returns its result. A caller on another
        /// thread is blocked the same way through Invoke; an Invoke failure returns Cancel.
        /// </summary>
        protected virtual DialogResult SetProcCtrlText(string text, bool showCancelButton)
        {
            if (InvokeRequired)
            {
                try
                {
                    SetProcCtrlTextDele dele = SetProcCtrlText;
                    return (DialogResult) Invoke(dele, new object[] {text, showCancelButton});
                }
                catch
                {
                    return DialogResult.Cancel;
                }
            }
            else
            {
                if (_frmProc != null && !_frmProc.IsDisposed)
                {
                    _frmProc.Close();
                    _frmProc.Dispose();
                }

                // Each new dialog is subscribed to FrmProc_ExitEvent, so closing it cancels a
                // running read.
                _frmProc = new Form_ProcessingEx();
                _frmProc.ExitEvent += FrmProc_ExitEvent;

                _frmProc.IsShowCancelButton = showCancelButton;
                _frmProc.ProcessText = text;
                _frmProc.StartPosition = FormStartPosition.CenterParent;
                return _frmProc.ShowDialog(ParentForm);
            }
        }

        private delegate void ResetProcCtrlTextDele(string text, bool showCancelButton);
        /// <summary>
        /// Updates the text and cancel button of the dialog already shown; does nothing if none is
        /// open or it was disposed.
        /// </summary>
        protected virtual void ResetProcCtrlText(string text, bool showCancelButton)
        {
            if (InvokeRequired)
            {
                try
                {
                    ResetProcCtrlTextDele dele = ResetProcCtrlText;
                    Invoke(dele, new object[] {text, showCancelButton});
                }
                catch
                {
                }
            }
            else
            {
                if (_frmProc == null || _frmProc.IsDisposed)
                {
                    return;
                }
                _frmProc.IsShowCancelButton = showCancelButton;
                _frmProc.ProcessText = text;
            }
        }

        protected delegate void CloseProcessFormDele();
        /// <summary>
        /// Closes the current dialog, which ends the ShowDialog call that SetProcCtrlText is
        /// blocked in.
        /// </summary>
        protected virtual void CloseProcessForm()
        {
            if (InvokeRequired)
            {
                try
                {
                    CloseProcessFormDele dele = CloseProcessForm;
                    Invoke(dele);
                }
                catch
                {
                }
            }
            else
            {
                if (_frmProc != null)
                {
                    _frmProc.Close();
                }
            }
        }

        #endregion process form methods

        #region other methods
        /// <summary>
        /// For each rectangle, allocates Width*Height*32 bytes, copies the cut-map buffers into it
        /// back to back in list order, then drops each cut-map buffer. Example: a 4x2 rectangle
        /// gets 256 bytes; cut maps of 128 and 128 bytes land at offsets 0 and 128. Every cut map
        /// must already have Coefs, or reading Coefs.Length throws.
        /// </summary>
        protected void ParseScannerReadCoefInfo(List<ScannerReadCoefInfo> readCoefInfo)
        {
            for (int i = 0; i < readCoefInfo.Count; i++)
            {
                ScannerReadCoefInfo sbReadInfo = readCoefInfo[i];

                for (int j = 0; j < sbReadInfo.ScanBoardPartInfoList.Count; j++)
                {
                    ScanBoardPartInfo partInfo = sbReadInfo.ScanBoardPartInfoList[j];

                    //申请矩形区域大小的字节数组
                    int destLen = partInfo.SanBoardPart.Width * partInfo.SanBoardPart.Height * 32;
                    partInfo.Coefs = new byte[destLen];

                    int destIndex = 0;
                    for (int k = 0; k < partInfo.ScanBoardSubPartInfoList.Count; k++)
                    {
                        ScanBoardSubPartInfo subPartInfo = partInfo.ScanBoardSubPartInfoList[k];

                        int srcLen = subPartInfo.Coefs.Length;
                        Array.Copy(subPartInfo.Coefs, 0, partInfo.Coefs, destIndex, srcLen);
                        destIndex += srcLen;

                        subPartInfo.Coefs = null;
                    }
                }
            }
        }
        #endregion other methods
        
        #region thread invoke methods
        public delegate string GetLanguageStringDele(string key);

        //线程调用支持
        public delegate DialogResult ShowCustomMessageBoxDele(Form parent, string msg, string title, MessageBoxButtons buttons, MessageBoxIconType icon);
        /// <summary>
        /// Shows the message box on the UI thread; a caller on another thread blocks on Invoke and
        /// gets Cancel if Invoke fails.
        /// </summary>
        protected virtual DialogResult ShowCustomMessageBox(Form parent, string msg, string title, MessageBoxButtons buttons, MessageBoxIconType icon)
        {
            if (InvokeRequired)
            {
                try
                {
                    ShowCustomMessageBoxDele dele = ShowCustomMessageBox;
                    return (DialogResult) Invoke(dele, new object[] {parent, msg, title, buttons, icon});
                }
                catch
                {
                    return DialogResult.Cancel;
                }
            }

            return CustomMessageBox.ShowCustomMessageBox(parent, msg, title, buttons, icon);
        }

        /// <summary>
        /// Looks up a localized string on the UI thread; an Invoke failure returns an empty string.
        /// </summary>
        protected virtual string GetLanguageString(string key)
        {
            if (InvokeRequired)
            {
                try
                {
                    GetLanguageStringDele dele = GetLanguageString;
                    return (string)Invoke(dele, new object[] { key });
                }
                catch
                {
                    return "";
                }
            }
            return Frm_CorrectionConfig.GetLanguageInfo(key);
        }

        #endregion thread invoke methods

        #region events

        /// <summary>
        /// Subscribes once, at load; if the control has no parent form at that moment,
        /// OnParentFormClosed is never raised.
        /// </summary>
        private void UC_CorrectionUIBase_Load(object sender, EventArgs e)
        {
            if (ParentForm != null)
            {
                ParentForm.FormClosed += OnParentFormClosed;
            }
        }

        /// <summary>
        /// Empty hook that subclasses override to react when the hosting form closes.
        /// </summary>
        protected virtual void OnParentFormClosed(object sender, FormClosedEventArgs e)
        {
        }

        #endregion events

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        public UC_CorrectionUIBase()
        {
            InitializeComponent();
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup; its main effect here is hooking Load to UC_CorrectionUIBase_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UC_CorrectionUIBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.Name = "UC_CorrectionUIBase";
            this.Load += new System.EventHandler(this.UC_CorrectionUIBase_Load);
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code
    }
}

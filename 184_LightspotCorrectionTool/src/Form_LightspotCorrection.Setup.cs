using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Lct.Framework.Common.Log;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Correction;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;

namespace LightspotCorrectionTool
{
    /// <summary>
    /// The rest of the light-spot correction form that no file held: its controls, the state the
    /// other two files read, the constructor and the members they call.
    /// </summary>
    public partial class Form_LightspotCorrection
    {
        private delegate void NoParasDelegate();
        private delegate void RefreshProcessTextDelegate(string processText);
        private delegate void ShowProcessTextDelegate(string processText, bool isShowCancelBtn);

        #region 控件
        private DataGridView dataGridView_SelectedPoint;
        private Button button_Reset;
        private PictureBox pictureBox_Display;
        #endregion

        #region 字段
        private Form_Processing _frmProcessing;
        private ILCTServerBaseProxy _proxy;
        private CorrectionManager _coefManger;
        private string _selectedPortName = string.Empty;
        private List<ILEDDisplayInfo> _ledDisplayList;
        private List<PhysicalDisplayInfo> _phyDisplayInfoList;
        private int _iSelectScreen = -1;
        /// <summary>每个屏进入校正前的 Gamma、亮度与扫描板属性，退出时据此还原。</summary>
        private List<LastGammaBright> _lastInfoList = new List<LastGammaBright>();
        private List<byte> _lstGamma = new List<byte>();
        private bool _isSetGammaSuccessFul = true;
        private int _iCountSetGamma;
        private bool _isEditData;
        /// <summary>硬件中（数据库）的系数与正在编辑的系数：每个像素 9 个（3x3 颜色矩阵，行优先）。</summary>
        private ushort[] _coefsDB = new ushort[0];
        private ushort[] _coefsNew = new ushort[0];
        private int m_iCols;
        /// <summary>红、绿、蓝各自的系数在 3x3 矩阵中的位置（对角线）。</summary>
        private int m_iSubColorRed = 0;
        private int m_iSubColorGreen = 4;
        private int m_iSubColorBlue = 8;
        private List<Point> _lstSelectedPoint = new List<Point>();
        #endregion

        public Form_LightspotCorrection(ILCTServerBaseProxy proxy, string selectedPortName,
            List<ILEDDisplayInfo> ledDisplayList, List<PhysicalDisplayInfo> phyDisplayInfoList)
        {
            InitializeComponent();
            _proxy = proxy;
            _coefManger = proxy == null ? null : new CorrectionManager(proxy);
            _selectedPortName = selectedPortName;
            _ledDisplayList = ledDisplayList;
            _phyDisplayInfoList = phyDisplayInfoList;
            if (ledDisplayList != null)
            {
                foreach (ILEDDisplayInfo led in ledDisplayList)
                {
                    _lastInfoList.Add(new LastGammaBright());
                    _lstGamma.Add(28);
                }
                _iSelectScreen = ledDisplayList.Count > 0 ? 0 : -1;
            }
        }

        private void InitializeComponent()
        {
            this.dataGridView_SelectedPoint = new DataGridView();
            this.button_Reset = new Button();
            this.pictureBox_Display = new PictureBox();
            this.SuspendLayout();
            this.dataGridView_SelectedPoint.Name = "dataGridView_SelectedPoint";
            this.dataGridView_SelectedPoint.AllowUserToAddRows = false;
            this.dataGridView_SelectedPoint.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "select", HeaderText = "选择" });
            this.dataGridView_SelectedPoint.Columns.Add("colNo", "列");
            this.dataGridView_SelectedPoint.Columns.Add("rowNo", "行");
            this.dataGridView_SelectedPoint.Columns.Add("rCoef", "R");
            this.dataGridView_SelectedPoint.Columns.Add("gCoef", "G");
            this.dataGridView_SelectedPoint.Columns.Add("bCoef", "B");
            this.dataGridView_SelectedPoint.Dock = DockStyle.Right;
            this.dataGridView_SelectedPoint.Width = 360;
            this.button_Reset.Name = "button_Reset";
            this.button_Reset.Text = "重置";
            this.button_Reset.Dock = DockStyle.Bottom;
            this.button_Reset.Click += new EventHandler(this.button_Reset_Click);
            this.pictureBox_Display.Name = "pictureBox_Display";
            this.pictureBox_Display.Dock = DockStyle.Fill;
            this.pictureBox_Display.SizeMode = PictureBoxSizeMode.Zoom;
            this.Controls.Add(this.pictureBox_Display);
            this.Controls.Add(this.dataGridView_SelectedPoint);
            this.Controls.Add(this.button_Reset);
            this.Name = "Form_LightspotCorrection";
            this.Text = "光点校正";
            this.ClientSize = new Size(800, 500);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 打开后所选屏进入校正（处理框挡住窗口）：读回该屏的 Gamma 表、HD 模式与参数表（退出时据此还原），
        /// 读完后以 Gamma 1.0（10）、亮度 255 进入，再打开该屏网口上的硬件校正开关；红色 Gamma 表读失败则不进入。
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (_proxy == null || _iSelectScreen < 0)
            {
                return;
            }
            int screen = _iSelectScreen;
            var before = _lastInfoList[screen].ScanBdProp;
            new Thread(() =>
            {
                ShowProcessingTextDialog(this.Text, false);
                ReadGammaBright(screen);
                // 参数表最后读，它的回复换掉该屏的扫描板属性
                for (int i = 0; i < 200 && _isSetGammaSuccessFul && ReferenceEquals(before, _lastInfoList[screen].ScanBdProp); i++)
                {
                    Thread.Sleep(50);
                }
                if (_isSetGammaSuccessFul && SetGammaBright(screen, 10, true))
                {
                    setBrightCorrection();
                }
                CloseProcessingText();
            }) { IsBackground = true }.Start();
        }

        /// <summary>关闭时已进入校正的屏退出：还原读回的 Gamma（亮度由主窗体还原），智能亮度重新打开。</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (_iSelectScreen >= 0 && _lastInfoList[_iSelectScreen].IsEnterCorrenct)
            {
                SetGammaBright(_iSelectScreen, _lstGamma[_iSelectScreen], false);
                SetIsEnableSmartBright(_iSelectScreen, true);
            }
        }

        // 接口函数，主窗体更改多语言通知函数
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }

        // 接口函数，主窗体修改Font属性后通知更改字体
        public bool UpdateFont(Font windowFont)
        {
            this.Font = windowFont;
            return true;
        }

        /// <summary>
        /// 载入一块区域的系数：硬件中的系数与编辑用的副本（每个像素 9 个），cols 为每行像素数。
        /// </summary>
        public void LoadCoefs(ushort[] coefs, int cols)
        {
            _coefsDB = coefs ?? new ushort[0];
            _coefsNew = (ushort[])_coefsDB.Clone();
            m_iCols = cols;
            DrawDisplayImage(true);
        }

        /// <summary>
        /// 画出编辑中的系数：每个像素的红、绿、蓝系数按全部系数的最大值缩放为 0-255 的颜色。
        /// </summary>
        private void DrawDisplayImage(bool isRedraw)
        {
            if (m_iCols <= 0 || _coefsNew.Length < 9)
            {
                return;
            }
            int rows = _coefsNew.Length / 9 / m_iCols;
            if (rows <= 0)
            {
                return;
            }
            int max = 1;
            foreach (ushort c in _coefsNew)
            {
                max = Math.Max(max, c);
            }
            Bitmap bmp = new Bitmap(m_iCols, rows);
            for (int y = 0; y < rows; y++)
            {
                for (int x = 0; x < m_iCols; x++)
                {
                    int index = (y * m_iCols + x) * 9;
                    bmp.SetPixel(x, y, Color.FromArgb(_coefsNew[index + m_iSubColorRed] * 255 / max,
                        _coefsNew[index + m_iSubColorGreen] * 255 / max, _coefsNew[index + m_iSubColorBlue] * 255 / max));
                }
            }
            Image old = pictureBox_Display.Image;
            pictureBox_Display.Image = bmp;
            if (old != null)
            {
                old.Dispose();
            }
        }

        /// <summary>
        /// 打开或停止该屏的智能亮度调节（监控程序按串口与屏序号找到屏）。
        /// </summary>
        private void SetIsEnableSmartBright(int screenIndex, bool isEnable)
        {
            try
            {
                MonitorClient.Instance().SetIsEnableSmartBright(_selectedPortName, screenIndex, isEnable);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// 每个端口打开硬件校正开关（广播到该端口的全部接收卡）；只有最后一个端口的结果回到 CompleteRequestDealing。
        /// </summary>
        private void commonMethod_SendSetHWCorrectionSwitchStateEvent(bool isLast, string commPort, ScreenPortAddrInfo screenPort, params object[] param)
        {
            CompletePackageRequestEventHandler completeReq = isLast ? new CompletePackageRequestEventHandler(CompleteRequestDealing) : null;
            PackageRequestWriteData reqWrite = TGProtocolParser.SetCorrectionOn(commPort, screenPort.SenderIndex, screenPort.PortIndex,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetCorrectionOn", false, true, null, completeReq);
            _proxy.SendRequestWriteData(reqWrite);
        }

        /// <summary>
        /// LS9929/LS9935/LS9926/LS9930：按给定 Gamma（十倍存储）重建红、绿、蓝 Gamma 表并写入 Gamma 文件。
        /// </summary>
        private bool Change9929GammaTo1(ref ScanBoardProperty scanBdProp, byte gammaValue, string tempGammaFile)
        {
            try
            {
                if (scanBdProp == null) return false;
                if (string.IsNullOrEmpty(tempGammaFile))
                {
                    tempGammaFile = ConstValue.TEMP_GAMMA_FILE;
                }
                byte[] bg;
                GammaFileCreator.WriteGammaTable(tempGammaFile, gammaValue / 10f, true, out bg);
                if (bg == null || bg.Length == 0) return false;
                scanBdProp.GammaValue = gammaValue;
                scanBdProp.RedGammaTable = bg;
                scanBdProp.GreenGammaTable = bg;
                scanBdProp.BlueGammaTable = bg;
                return true;
            }
            catch (Exception er)
            {
                Log.LogException(er);
                return false;
            }
        }

        /// <summary>
        /// VOD5153/ICND2163：按给定 Gamma 生成芯片的 18 位 Gamma 表（256点），替换红色表并写入 Gamma 文件。
        /// </summary>
        private bool Change2163GammaTo1(ref ScanBoardProperty scanBdProp, byte gammaValue, string tempGammaFile)
        {
            try
            {
                if (scanBdProp == null) return false;
                if (string.IsNullOrEmpty(tempGammaFile))
                {
                    tempGammaFile = ConstValue.TEMP_GAMMA_FILE;
                }
                scanBdProp.GammaValue = gammaValue;
                int[] gammaData;
                if (!GammaFileCreator.Generate2163GammaTable(scanBdProp, out gammaData, false, CorrectConfig.Chip2055HDModel))
                {
                    return false;
                }
                scanBdProp.RedGammaTable = GammaTableInfo.GetGammaTableValue(gammaData);
                GammaFileCreator.WriteGammaTable(tempGammaFile, scanBdProp.RedGammaTable, true);
                return true;
            }
            catch (Exception er)
            {
                Log.LogException(er);
                return false;
            }
        }

        /// <summary>
        /// ICN2053/ICN2050 在该刷新率下的校正用 Gamma 表（256点），由芯片厂的 Gamma 库生成；小于 0 为失败。
        /// </summary>
        [DllImport("IcnGamma.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe int CalibrationGamma(int* GammaOutput, int nRefreshRate);
    }
}

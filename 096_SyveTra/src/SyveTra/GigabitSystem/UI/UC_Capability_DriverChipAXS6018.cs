/*
 * Two pieces work together here: an extension that writes a byte block to a 32-bit receiver
 * register address and blocks until a reply arrives, and a user control that edits AXS6018 gray
 * depth, clock phase and shift clock frequency. Assigning ScanBdProperty or SenderProperty calls
 * UpdateParameters, which rebuilds the phase list from DclkUnitCycle, selects the matching combo
 * items and then calls UpdateCapability. UpdateCapability recomputes brightness efficiency,
 * refresh rate and blank time through _chipInfo.ScanBdCap, raises CapValueChanged and refreshes
 * the labels. Each combo box handler writes its choice back into the shared ScanBoardProperty
 * before recomputing.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Nova.Control.ModuleCabinetControl;
using Nova.IO.Port;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Extension helpers on the server proxy for a blocking register write and for checking its
    /// reply.
    /// </summary>
    public static class RxExtendServerProxyHelper
    {
        /// <summary>
        /// 把数据发给接收卡芯片
        /// </summary>
        public static PackageBase SendExtendWriteData(this SyveTra.Message.Client.ILCTServerBaseProxy serverProxy, string selectedPortName, uint dataAddr, byte[] sixthRegData)
        {
            // Splits the 32-bit address into two 16-bit halves, e.g. 0x00123456 gives hiAddr
            // 0x0012 and loAddr 0x3456.
            ushort hiAddr = (ushort)(dataAddr >> 16);
            ushort loAddr = (ushort)dataAddr;
           
            // The event blocks this thread until the request callback runs. The callback can still
            // fire after a timeout has disposed it, so its Set call catches
            // ObjectDisposedException.
            using (System.Threading.AutoResetEvent waiteven = new AutoResetEvent(false))
            {
            // Captured by the callback; it stays null if no reply arrives.
            Nova.Message.Common.PackageBase reponse = null;


            // Addressed with the broadcast sender, port and scan board constants, and carries all
            // of sixthRegData, whose Length is read here.
            Nova.Message.Common.PackageRequestWriteData requestCommandCfg = new Nova.Message.Common.PackageRequestWriteData(selectedPortName, (byte)ProtocolEnumSendType.DirectTargetAddr,//命令配置协议
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                (byte)ProtocolEnumCascadeOper.PortBroadcast,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                hiAddr, loAddr, (byte)ProtocolEnumDataAuxiliaryOper.Normal,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegisterWrite6", false, sixthRegData, sixthRegData.Length, null, (sender, e) =>
                {
                    reponse = e.Request;
                    try
                    {
                        waiteven.Set();
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                });

            // A refused request returns null at once, without waiting.
            if (!serverProxy.SendRequestWriteData(requestCommandCfg))
            {
                return null;
            }

            // Waits at most 10000 ms. A timeout also yields null, so the caller cannot tell it
            // apart from a refused request.
            if (!waiteven.WaitOne(10000))
            {
                return null;
            }

            // A reply can still report failure; pass it to VerifyRequestPackageIsOk.
            return reponse;
            }
        }

        /// <summary>
        /// 校验请求数据是否正确
        /// </summary>
        public static bool VerifyRequestPackageIsOk(this PackageBase requestpack)
        {
            // A null package, as returned by SendExtendWriteData on refusal or timeout, counts as
            // a failure.
            if (requestpack == null)
            {
                return false;
            }
            // Success needs all three at once: PackResult ok, CommResult Ok and an ACK code.
            if (requestpack.PackResult != PackageResults.ok || requestpack.CommResult != CommResults.Ok
                   || requestpack.AckCode != (byte)ProtocolEnumAckCode.ACK)
            {
                return false;
            }

            return true;
        }
    }

    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_DriverChipAXS6018 : UC_Capability_Base, ICapabilityUserControl
	{
		#region 参数定义
        /// <summary>
        /// 芯片的Info
        /// </summary>
        private ChipAXS6018Info _chipInfo = new ChipAXS6018Info();

        /// <summary>
        /// 模组属性
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
       
        /// <summary>
        /// 箱体属性
        /// </summary>
        private SyveTra.GigabitSystem.Common.SenderProperty _senderProperty = null;


        /// <summary>
        /// 发送箱的时钟与相位,DriverType为35，36箱时需要
        /// </summary>
        private SyveTra.GigabitSystem.UI.NewChip.ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// OEM两种控制芯片模式替里时需要
        /// </summary>
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// 相位
        /// </summary>
        private int[] _phaseValue = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };

        /// <summary>
        /// 灰度级数
        /// </summary>
        private int[] _grayDeapth = new int[] { 12, 13 };
        /// <summary>
        /// 移位时钟频率
        /// </summary>
        private String[] _shiftClockFrequency = new String[] { "41.5", "27.7", "20.8", "16.6", "13.8", "11.9", "10.3" };
		#endregion

        #region properties
        /// <summary>
        /// 扫描板能力接口
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            // Returns the object that UpdateCapability recomputes.
            get
            {
                return _chipInfo.ScanBdCap;
            }            
        }

        /// <summary>
        /// 模组属性(除ChipModeType以外)
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            // Replacing the property refreshes every control from the new values and recomputes
            // the capability.
            set
            {
                _scanBdProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
            get
            {
                return _scanBdProperty;
            }
        }


        /// <summary>
        /// 箱体属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            // Supplies the FieldRate used by UpdateCapability. Nothing is computed until both this
            // and ScanBdProperty are set.
            set 
            {
                _senderProperty = value;
                UpdateParameters();
            }
        }

        /// <summary>
        /// 发送箱的时钟与相位,DriverType为35，36箱时需要
        /// </summary>
        public NewChip.ClockAndPhaseValue  ClkAndPhase
        {
            set 
            {
                _clkAndPhase = value;
            }
        }
        
        
        /// <summary>
        /// 判断参数是否合法
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid();
            }
        }
        #endregion
        
        #region 构造方法
        /// <summary>
        /// InitializeComponent must run first because it creates the combo boxes that InitializeCom
        /// binds.
        /// </summary>
        public UC_Capability_DriverChipAXS6018()
        {
            InitializeComponent();

            ChipType = ChipType.AXS6018;
            ChipLibVersion = 0;

            InitializeCom();
        }
        #endregion

        #region 初始化
        /// <summary>
        /// 初始化combox的数据源
        /// </summary>
        private void InitializeCom()
        {
            // Binding a data source can select the first item and fire its handler. At this point
            // _scanBdProperty is still null, so the save methods write nothing.
            comboBoxW_GrayDepth.DataSource = _grayDeapth;
            // frequency
            comboBox_ShiftClockFrequency.DataSource = _shiftClockFrequency;
        }

        /// <summary>
        /// 初始化相位控件的数据源
        /// </summary>
        private void InitPhaseControl()
        {
            // Fills the list with the entries "0" to DclkUnitCycle-1, e.g. six entries for a cycle
            // of 6. With no property set, the list is left as it is.
            if (_scanBdProperty != null)
            {
                // Clearing the list drops the current selection, so callers must reselect
                // afterwards.
                comboBox_Phase.Items.Clear();
                for (byte index = 0; index < _scanBdProperty.DclkUnitCycle; index++)
                {
                    comboBox_Phase.Items.Add(index.ToString());
                }
            }
        }
        #endregion

        #region ICapabilityUserControl接口实现

        /// <summary>
        ///  更新控件参数
        /// </summary>
        public virtual void UpdateParameters()
        {
            // Runs first so that the phase list matches the current cycle before
            // UpdatePhaseControl selects a phase.
            InitPhaseControl();
            if (_scanBdProperty == null)
            {
                return;
            }

            // A gray depth other than 12 or 13 leaves the combo selection unchanged. A valid one
            // fires the handler, which writes the same value back.
            int grayIndex;
            // 灰度级数
            if (tryFindIndex(_grayDeapth, _scanBdProperty.GrayDepth, out grayIndex))
            {
                comboBoxW_GrayDepth.SelectedIndex = grayIndex;
            }

            // 相位参数
            UpdatePhaseControl();       

            // frequency
            int selectedIndex = _scanBdProperty.DclkUnitCycle / 2 - 2;
            // This is the inverse of saveDCLK, e.g. a cycle of 8 gives 8/2-2 = 2, which is "20.8".
            // Integer division also maps 9 to 2. Cycles outside 4 to 17 leave the selection
            // unchanged.
            if (selectedIndex >= 0 && selectedIndex < _shiftClockFrequency.Length)
            {
                comboBox_ShiftClockFrequency.SelectedIndex = selectedIndex;
            }

            UpdateCapability();
        }

        /// <summary>
        /// 更新相位控件
        /// </summary>
        private void UpdatePhaseControl()
        {
            if (_scanBdProperty != null)
            {
                // Refills the list if a cleared or empty list would give the phase nothing to
                // match.
                if (comboBox_Phase.Items == null || comboBox_Phase.Items.Count == 0)
                {
                    InitPhaseControl();
                }
                // Selects the item by its text, which equals the phase number because items are
                // "0" to n-1.
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();

                // A phase at or beyond the cycle is flagged invalid, e.g. phase 7 with a cycle of
                // 6.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DclkPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkPhase, comboBox_Phase, true);
                }
            }
        }

        /// <summary>
        /// 确定某个索引
        /// </summary>
        private bool tryFindIndex(int[] values, int value, out int grayIndex)
        {
            // Returns the first matching index, or -1 and false when there is no match or the
            // array is empty.
            grayIndex = -1;
            if (values == null || values.Length == 0)
            {
                return false;
            }

            for(int index = 0; index < values.Length; index++)
            {
                if (values[index] == value)
                {
                    grayIndex = index;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 更新扫描板负载能力等属性
        /// </summary>
        public virtual void UpdateCapability()
        {
            // Both properties are needed. Otherwise nothing is recomputed and no event is raised.
            if ((_scanBdProperty == null)||(_senderProperty == null))
            {
                return;
            }
            _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            // Listeners are notified before the labels below are refreshed.
            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }

            // Uses one decimal place, e.g. 87.26 shows as "87.3%".
            label_BrightEcyValue.Text = _chipInfo.ScanBdCap.BrightEfficiency.ToString("f1") + "%";
            // Refresh rate and blank time appear only when the capability is the AXS6018-specific
            // type.
            ChipAXS6018ScannerCapability scanBoardCap = _chipInfo.ScanBdCap as ChipAXS6018ScannerCapability;
            if (scanBoardCap != null)
            {
                numTextBox_RefreshRate.Text = scanBoardCap.RefreshRate.ToString();
                label_BlackTimevalue.Text = scanBoardCap.BlankTime.ToString("f1");
            }
        }
      
        /// <summary>
        /// 保存的参数值 
        /// </summary>
        public void SaveParameter()
        {
            // 相位参数
            savePhase();
            // Only phase and gray depth are saved here. The clock cycle is written only when the
            // frequency selection changes.
            saveGrayDepth();
        }

        /// <summary>
        /// 灰度级数选择改变事件
        /// </summary>
        private void comboBoxW_GrayDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            saveGrayDepth();
            UpdateCapability();
        }

        /// <summary>
        /// 保存灰度参数
        /// </summary>
        private void saveGrayDepth()
        {
            if (_scanBdProperty != null)
            {
                // Skips the write when nothing is selected (index -1).
                if (comboBoxW_GrayDepth.SelectedIndex >= 0 && comboBoxW_GrayDepth.SelectedIndex < _grayDeapth.Length)
                {
                    _scanBdProperty.GrayDepth = (byte)_grayDeapth[comboBoxW_GrayDepth.SelectedIndex];
                }
            }
        }
      

        /// <summary>
        /// 相位选择改变
        /// </summary>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            savePhase();
            UpdateCapability();
        }

        /// <summary>
        /// 保存相位参数
        /// </summary>
        private void savePhase()
        {
            if (_scanBdProperty != null)
            {
                // With no selection, -1 casts to 255. That value fails the check below and is
                // flagged invalid.
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DclkPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkPhase, comboBox_Phase, true);
                }
            }
        }

        /// <summary>
        /// 移位时钟频率选择改变
        /// </summary>
        private void comboBox_ShiftClockFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            saveDCLK();
            UpdateCapability();
        }

        /// <summary>
        /// 保存DCLK参数
        /// </summary>
        private void saveDCLK()
        {
            if (_scanBdProperty != null)
            {
                // Ignores the -1 index that appears while nothing is selected.
                if (comboBox_ShiftClockFrequency.SelectedIndex >= 0 && comboBox_ShiftClockFrequency.SelectedIndex < comboBox_ShiftClockFrequency.Items.Count)
                {
                    // Index i maps to a cycle of (i+2)*2, e.g. index 2 gives 8 and index 6 gives
                    // 16.
                    _scanBdProperty.DclkUnitCycle = (byte)((comboBox_ShiftClockFrequency.SelectedIndex + 2) * 2);

                    //调整相位下拉项个数
                    int oldPhase = comboBox_Phase.SelectedIndex;
                    // The phase list is rebuilt to the new cycle length. Its old selection is
                    // lost, so it was saved first.
                    InitPhaseControl();
                    // An old phase beyond the new range clamps to the last entry, e.g. old phase 9
                    // with a new cycle of 4 selects 3. Each assignment fires the phase handler,
                    // which saves and recomputes.
                    if (oldPhase >= _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                    }
                    else
                    {
                        comboBox_Phase.SelectedIndex = oldPhase;
                    }

                    // Writes the phase that ended up selected back into the property.
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                }
            }
        }
        #endregion
    }
}

using Nova.Control;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using System.Threading;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 芯片：芯参数设置
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_HB200BExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// 当前属性类
        /// </summary>
        ChipHB200BRGBVExtendProperty _extendProperty = new ChipHB200BRGBVExtendProperty();
        /// <summary>
        /// 扫描板属性
        /// </summary>
        ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 扫描板属性数据
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                _extendProperty.CopyTo((_scanBoardProperty.ChipPropey) as ChipHB200BRGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                if (value.ChipPropey is ChipHB200BRGBVExtendProperty)
                {
                    ChipHB200BRGBVExtendProperty prop = value.ChipPropey as ChipHB200BRGBVExtendProperty;
                    _extendProperty = (ChipHB200BRGBVExtendProperty)prop.Clone();

                    _HB200B_T1H = prop.HB200B_T1H;
                    _HB200B_T0H = prop.HB200B_T0H;
                    _HB200B_T = prop.HB200B_T;
                    _workingMode = prop.WorkingMode;
                    _antiInterferenceEn = prop.AntiInterferenceEn;
                }
                _scanBoardProperty = value;
            }
        }

        ushort _HB200B_T1H;
        ushort _HB200B_T0H;
        ushort _HB200B_T;
        byte _workingMode;
        bool _antiInterferenceEn;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_HB200BExtend()
        {
            InitializeComponent();
            ChipType = ChipType.Chip_HB200B;
        }

        private void UC_HB200BExtend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            InitUI();
            UpdateUI();
            UpdateNormalUI();

            //调整窗口大小
            Size = new Size(585, this.Size.Height);
        }

        /// <summary>
        /// UI界面初始化
        /// </summary>
        void InitUI()
        {

            comboBox_ChannelOpenDetection.Items.Clear();
            comboBox_ChannelOpenDetection.Items.Add("DI0");
            comboBox_ChannelOpenDetection.Items.Add("DI1");
            comboBox_ChannelOpenDetection.SelectedIndex = 0;
        }

        /// <summary>
        /// 更新常规UI显示
        /// </summary>        
        void UpdateUI()
        {
            if (_scanBoardProperty == null)
            {
                return;
            }

            int i = _extendProperty.ChannelOpenDetection;
            if (i <= 1)
            {
                comboBox_ChannelOpenDetection.SelectedIndex = i;
            }
            else
            {
                comboBox_ChannelOpenDetection.SelectedIndex = 0;
            }
            comboBox_ChannelOpenDetection.Visible = checkBox_ChannelOpenDetectionEn.Checked;
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        public override void SaveDataParam()
        {
            GetNormalFromUI();
            ResetScanBdPropData();
            _scanBoardProperty.ChipPropey = _extendProperty as ChipBaseExtendPropey;
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipHB200BRGBVExtendProperty);
        }

        private void ResetScanBdPropData()
        {
            _extendProperty.HB200B_T1H = _HB200B_T1H;
            _extendProperty.HB200B_T0H = _HB200B_T0H;
            _extendProperty.HB200B_T = _HB200B_T;
            _extendProperty.WorkingMode = _workingMode;
            _extendProperty.AntiInterferenceEn = _antiInterferenceEn;
        }

        /// <summary>
        /// 更新参数常规UI显示
        /// </summary>
        void UpdateNormalUI()
        {
            ResetScanBdPropData();


            SetNumericUpDownControlValue(numericUpDown_RedGain, _extendProperty.RedGian);
            SetNumericUpDownControlValue(numericUpDown_GreenGain, _extendProperty.GreenGian);
            SetNumericUpDownControlValue(numericUpDown_BlueGain, _extendProperty.BlueGian);

            checkBox_ChannelOpenDetectionEn.Checked = _extendProperty.ChannelOpenDetectionEn;
            SetComBoxControlValue(comboBox_ChannelOpenDetection, _extendProperty.ChannelOpenDetection);
        }

        /// <summary>
        /// 从UI更新常规数据
        /// </summary>
        void GetNormalFromUI()
        {
            _extendProperty.RedGian = (UInt16)numericUpDown_RedGain.Value;
            _extendProperty.GreenGian = (UInt16)numericUpDown_GreenGain.Value;
            _extendProperty.BlueGian = (UInt16)numericUpDown_BlueGain.Value;

            _extendProperty.ChannelOpenDetection = (byte)comboBox_ChannelOpenDetection.SelectedIndex;
            _extendProperty.ChannelOpenDetectionEn = checkBox_ChannelOpenDetectionEn.Checked;
        }

        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string strTipInfor = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");

            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm, strTipInfor, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Warning);
            if (DialogResult.OK == result)
            {
                //恢复寄存器默认值
                _extendProperty.SetChipRegisterDefaultValue();

                ResetScanBdPropData();
                _scanBoardProperty.ChipPropey = _extendProperty as ChipBaseExtendPropey;
                _extendProperty.CopyTo((ScanBdProp.ChipPropey as ChipHB200BRGBVExtendProperty));
                UpdateNormalUI();
            }
        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }

            SaveDataParam();
            byte[] byt1 = _extendProperty.GetFirstGroupBytes();
            byte[] byt2 = _extendProperty.GetSecondGroupBytes();
            byte[] byt3 = _extendProperty.GetThirdGroupBytes();
            byte[] byt4 = _extendProperty.GetFourthGroupBytes();
            string str = "";
            if (!SendSynchronizeCmd(0x200008D, byt1))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                    str = "发送失败！";

                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            if (!SendSynchronizeCmd(0x20000EA, byt2))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                    str = "发送失败！";

                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            if (!SendSynchronizeCmd(0x2000071, byt3))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                    str = "发送失败！";

                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            if (!SendSynchronizeCmd(0x20000F5, byt4))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                    str = "发送失败！";

                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            //发送成功
            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out str))
            {
                str = "发送成功！";
            }
            CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }



        bool SendSynchronizeCmd(uint address, byte[] data)
        {
            bool isSuccess = false;
            AutoResetEvent autoEvent = new AutoResetEvent(false);
            PackageRequestWriteData req = new PackageRequestWriteData(SelectedPortName
                                                                    , 0xFE
                                                                    , SystemAddress.SENDER_BROADCAST_ADDRESS
                                                                    , 1
                                                                    , SystemAddress.PORT_BROADCAST_ADDRESS
                                                                    , SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                                                                    , (ushort)(address >> 16)
                                                                    , (ushort)(address)
                                                                    , 0
                                                                    , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                                                                    , null
                                                                    , false
                                                                    , data
                                                                    , data.Length
                                                                    , null
                                                                    , (object sender, CompletePackageRequestEventArgs obj) =>
                                                                    {
                                                                        isSuccess = false;
                                                                        if ((obj.Request.AckCode == 0 && obj.Request.CommResult == Nova.IO.Port.CommResults.OK) &&
                                                                            obj.Request.PackResult == PackageResults.ok)
                                                                        {
                                                                            isSuccess = true;
                                                                        }
                                                                        try { autoEvent.Set(); } catch (ObjectDisposedException) { }
                                                                    });
            bool resule = ServerProxy.SendRequestWriteData(req);
            if (!resule)
            {
                autoEvent.Dispose();
                return false;
            }

            if (!autoEvent.WaitOne(5 * 1000))
            {
                autoEvent.Dispose();
                return false;
            }
            autoEvent.Dispose();
            return isSuccess;
        }

        /// <summary>
        /// 打开、关闭开路检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_ChannelOpenDetectionEn_CheckedChanged(object sender, EventArgs e)
        {
            comboBox_ChannelOpenDetection.Visible = checkBox_ChannelOpenDetectionEn.Checked;
            if (checkBox_ChannelOpenDetectionEn.Checked == false)
            {
                comboBox_ChannelOpenDetection.SelectedIndex = 0;
                _extendProperty.ChannelOpenDetection = 0;
            }
        }

    }
}

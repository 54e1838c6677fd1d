using System;
using System.Collections;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 芯片能力集画面里的译码部分：显示并修改扫描卡属性的行译码方式，
    /// 修改后通过 DecodeValueChanged 通知所在的芯片画面。
    /// </summary>
    public class UC_CapabilityDecode : UC_Capability_Base
    {
        private ComboBox comboBox_DecodeType;
        private Label label_DecodeType;
        private ScanBoardProperty _scanBdProperty;
        private bool _bInitControl;

        public UC_CapabilityDecode()
        {
            label_DecodeType = new Label { Name = "label_DecodeType", Text = "Decode Type", AutoSize = true, Location = new System.Drawing.Point(3, 6) };
            comboBox_DecodeType = new ComboBox { Name = "comboBox_DecodeType", DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(110, 3), Width = 160 };
            comboBox_DecodeType.SelectedIndexChanged += ComboBox_DecodeType_SelectedIndexChanged;
            Controls.Add(label_DecodeType);
            Controls.Add(comboBox_DecodeType);
            Name = "UC_CapabilityDecode";
            Size = new System.Drawing.Size(280, 30);
        }

        /// <summary>
        /// 译码芯片类型（设计器可置空）
        /// </summary>
        public ChipType DecodeChipType { get; set; }

        /// <summary>
        /// 所在芯片是否是PWM芯片
        /// </summary>
        public bool IsPWMChip { get; set; }

        /// <summary>
        /// 时钟是否取DCLK（否则GCLK）
        /// </summary>
        public bool IsDclkOrGclk { get; set; }

        /// <summary>
        /// 译码参数改变后调用
        /// </summary>
        public DecodeValueChangedHandler DecodeValueChanged { get; set; }

        public ScanBoardProperty ScanBdProperty
        {
            get { return _scanBdProperty; }
            set { _scanBdProperty = value; }
        }

        /// <summary>
        /// 选中的译码方式是否有效
        /// </summary>
        public bool IsParametersValidate
        {
            get { return IsAllParasValid() && comboBox_DecodeType.SelectedItem != null; }
        }

        /// <summary>
        /// 重新填充可选的译码方式
        /// </summary>
        public void UpdateParamsRange()
        {
            _bInitControl = true;
            comboBox_DecodeType.Items.Clear();
            foreach (DecodeType decodeType in Enum.GetValues(typeof(DecodeType)))
            {
                if (decodeType != DecodeType.Unknow)
                {
                    comboBox_DecodeType.Items.Add(decodeType);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 根据扫描卡属性更新界面
        /// </summary>
        public void UpdateParameters()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            if (comboBox_DecodeType.Items.Count == 0)
            {
                UpdateParamsRange();
            }
            _bInitControl = true;
            comboBox_DecodeType.SelectedItem = _scanBdProperty.StandardLedModuleProp.DecType;
            _bInitControl = false;
            SetUCValid(comboBox_DecodeType.SelectedItem != null);
        }

        /// <summary>
        /// 把界面上的译码方式存回扫描卡属性
        /// </summary>
        public void SaveParameter()
        {
            if (_bInitControl || _scanBdProperty == null || comboBox_DecodeType.SelectedItem == null)
            {
                return;
            }
            _scanBdProperty.StandardLedModuleProp.DecType = (DecodeType)comboBox_DecodeType.SelectedItem;
        }

        /// <summary>
        /// 由芯片画面设定译码部分是否有效（标红提示）
        /// </summary>
        public void SetUCValid(bool isValid)
        {
            SetParametesValid(SBCapNameType.DecodeType, comboBox_DecodeType, isValid);
        }

        private void ComboBox_DecodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bInitControl)
            {
                return;
            }
            SaveParameter();
            DecodeValueChanged?.Invoke();
        }
    }
}

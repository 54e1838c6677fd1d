using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 驱动芯片电流增益控件：红、绿、蓝三路滑块按档位表（GainStepInfo）选档，
    /// 文本框以百分比显示当前档位的增益，对外读写的是档位对应的寄存器值。
    /// </summary>
    public class UC_ChipCurrentGain : UserControl
    {
        #region 属性
        /// <summary>
        /// 系统语言
        /// </summary>
        public Hashtable LanguageTable { get; set; } = null;

        /// <summary>
        /// 当前的语言文件
        /// </summary>
        public string LanguageFileName { get; set; } = string.Empty;

        /// <summary>
        /// 语言文件的名字(String.Format)
        /// </summary>
        public string ProxyLangName { get; set; } = string.Empty;

        /// <summary>
        /// 字体调整器
        /// </summary>
        public Nova.Drawing.FontAdjuster FontAdjuster { get; set; } = new Nova.Drawing.FontAdjuster();

        /// <summary>
        /// 档位与寄存器值的对应表，下次SetCurrentGain时生效
        /// </summary>
        public CurrentGainStepInfo GainStepInfo
        {
            get { return _gainStepInfo; }
            set { _gainStepInfo = value; }
        }

        /// <summary>
        /// 增益改变（滑块松开或输入百分比后），参数为三路档位对应的寄存器值
        /// </summary>
        public Action<GainInfo> GainValueChanged;
        #endregion

        private CurrentGainStepInfo _gainStepInfo;
        private string _titleName = string.Empty;
        private bool _isNeedUpdateTitle;

        private GroupBox groupBox_Gain;
        private HScrollBar[] _scrollBars = new HScrollBar[3];
        private TextBox[] _gainTextBoxes = new TextBox[3];
        private Label[] _colorLabels = new Label[3];
        private Label[] _unitLabels = new Label[3];

        public UC_ChipCurrentGain()
        {
            InitializeComponent();
        }

        #region 公共方法
        /// <summary>
        /// 按寄存器值设置三路增益：滑块移到寄存器值对应的档位（没有相等的取最接近的档位）
        /// </summary>
        public void SetCurrentGain(int redGain, int greenGain, int blueGain)
        {
            if (_gainStepInfo == null || _gainStepInfo.GainStepMapping == null || _gainStepInfo.GainStepMapping.Count == 0)
            {
                _gainStepInfo = GetDefaultGainStepInfo();
            }
            int maxStep = _gainStepInfo.GainStepMapping.Count - 1;
            int[] gains = { redGain, greenGain, blueGain };
            for (int i = 0; i < 3; i++)
            {
                _scrollBars[i].Maximum = maxStep;
                _scrollBars[i].Value = GetStepByRegistorValue(gains[i]);
                ShowGain(i);
            }
        }

        /// <summary>
        /// 获取当前三路滑块档位对应的寄存器值
        /// </summary>
        public void GetCurrentGain(out int redGain, out int greenGain, out int blueGain)
        {
            redGain = GetRegistorValue(_scrollBars[0].Value);
            greenGain = GetRegistorValue(_scrollBars[1].Value);
            blueGain = GetRegistorValue(_scrollBars[2].Value);
        }

        /// <summary>
        /// 设置标题文字（为空时恢复为语言表中的标题）
        /// </summary>
        public void SetTitleText(string title)
        {
            if (!string.IsNullOrEmpty(title))
            {
                _titleName = title;
                groupBox_Gain.Text = title;
                _isNeedUpdateTitle = true;
            }
            else
            {
                _isNeedUpdateTitle = false;
            }
        }
        #endregion

        #region 内部方法
        private int GetRegistorValue(int step)
        {
            RegistorGainMapping mapping;
            if (_gainStepInfo != null && _gainStepInfo.GainStepMapping.TryGetValue(step, out mapping))
            {
                return mapping.RegistorValue;
            }
            return step;
        }

        private int GetStepByRegistorValue(int registorValue)
        {
            int bestStep = 0;
            int bestDiff = int.MaxValue;
            foreach (KeyValuePair<int, RegistorGainMapping> pair in _gainStepInfo.GainStepMapping)
            {
                int diff = Math.Abs(pair.Value.RegistorValue - registorValue);
                if (diff < bestDiff)
                {
                    bestDiff = diff;
                    bestStep = pair.Key;
                }
            }
            return bestStep;
        }

        private void ShowGain(int index)
        {
            RegistorGainMapping mapping;
            if (_gainStepInfo != null && _gainStepInfo.GainStepMapping.TryGetValue(_scrollBars[index].Value, out mapping))
            {
                // 以百分比显示，如增益0.5显示为50.00
                _gainTextBoxes[index].Text = (mapping.CurrentGain * _displayScale).ToString("f2");
            }
        }

        /// <summary>
        /// 输入百分比后选取最接近的档位
        /// </summary>
        private void SetStepByText(int index)
        {
            float percent;
            if (_gainStepInfo == null || !float.TryParse(_gainTextBoxes[index].Text, out percent))
            {
                ShowGain(index);
                return;
            }
            float gain = percent / _displayScale;
            int bestStep = _scrollBars[index].Value;
            float bestDiff = float.MaxValue;
            foreach (KeyValuePair<int, RegistorGainMapping> pair in _gainStepInfo.GainStepMapping)
            {
                float diff = Math.Abs(pair.Value.CurrentGain - gain);
                if (diff < bestDiff)
                {
                    bestDiff = diff;
                    bestStep = pair.Key;
                }
            }
            int oldStep = _scrollBars[index].Value;
            _scrollBars[index].Value = Math.Min(bestStep, _scrollBars[index].Maximum);
            ShowGain(index);
            SyncGainSteps(index);
            if (_scrollBars[index].Value != oldStep)
            {
                OnGainValueChanged();
            }
        }

        private void OnGainValueChanged()
        {
            if (GainValueChanged != null)
            {
                int red, green, blue;
                GetCurrentGain(out red, out green, out blue);
                GainValueChanged(new GainInfo { RedGain = (ushort)red, GreenGain = (ushort)green, BlueGain = (ushort)blue });
            }
        }

        private static CurrentGainStepInfo GetDefaultGainStepInfo()
        {
            CurrentGainStepInfo stepInfo = new CurrentGainStepInfo();
            stepInfo.TotalStep = 256;
            for (int i = 0; i < 256; i++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();
                gainMapping.CurrentGain = i / 255.0f;
                gainMapping.RegistorValue = i;
                stepInfo.GainStepMapping.Add(i, gainMapping);
            }
            return stepInfo;
        }

        private void UC_ChipCurrentGain_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
        }

        private void UpdateLanguage()
        {
            if (LanguageTable == null && !string.IsNullOrEmpty(LanguageFileName))
            {
                string langFile = string.IsNullOrEmpty(ProxyLangName) ? LanguageFileName : string.Format(ProxyLangName, LanguageFileName);
                Hashtable table;
                if (MultiLanguageUtils.ReadLanguageResource(langFile, "Form_LEDScreenConfig_String", out table))
                {
                    LanguageTable = table;
                }
            }
            groupBox_Gain.Text = CustomTransform.GetLanguageStringDefault("CurrentGain", LanguageTable, groupBox_Gain.Text);
            _colorLabels[0].Text = CustomTransform.GetLanguageStringDefault("Red", LanguageTable, _colorLabels[0].Text);
            _colorLabels[1].Text = CustomTransform.GetLanguageStringDefault("Green", LanguageTable, _colorLabels[1].Text);
            _colorLabels[2].Text = CustomTransform.GetLanguageStringDefault("Blue", LanguageTable, _colorLabels[2].Text);
        }

        private void groupBox_Gain_TextChanged(object sender, EventArgs e)
        {
            // 设置了标题时，语言刷新等改动都恢复为该标题
            if (_isNeedUpdateTitle && groupBox_Gain.Text != _titleName)
            {
                groupBox_Gain.Text = _titleName;
            }
        }
        #endregion

        private void InitializeComponent()
        {
            groupBox_Gain = new GroupBox();
            groupBox_Gain.SuspendLayout();
            SuspendLayout();
            string[] colors = { "红", "绿", "蓝" };
            for (int i = 0; i < 3; i++)
            {
                int index = i;
                int y = 24 + i * 30;
                _colorLabels[i] = new Label { Name = "label_Gain" + i, Text = colors[i], AutoSize = true, Location = new Point(10, y + 2) };
                _scrollBars[i] = new HScrollBar { Name = "hScrollBar_Gain" + i, Minimum = 0, Maximum = 255, LargeChange = 1, Location = new Point(50, y), Size = new Size(250, 17) };
                _gainTextBoxes[i] = new TextBox { Name = "textBox_Gain" + i, Location = new Point(310, y - 2), Size = new Size(60, 21) };
                _unitLabels[i] = new Label { Name = "label_GainUnit" + i, Text = "%", AutoSize = true, Location = new Point(375, y + 2) };
                _scrollBars[i].Scroll += (s, e) =>
                {
                    ShowGain(index);
                    SyncGainSteps(index);
                    // 拖动时只在松开滑块时通知一次
                    if (e.Type == ScrollEventType.EndScroll)
                    {
                        OnGainValueChanged();
                    }
                };
                _gainTextBoxes[i].KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        SetStepByText(index);
                    }
                };
                _gainTextBoxes[i].Leave += (s, e) => SetStepByText(index);
                groupBox_Gain.Controls.Add(_colorLabels[i]);
                groupBox_Gain.Controls.Add(_scrollBars[i]);
                groupBox_Gain.Controls.Add(_gainTextBoxes[i]);
                groupBox_Gain.Controls.Add(_unitLabels[i]);
            }
            groupBox_Gain.Text = "电流增益";
            groupBox_Gain.Name = "groupBox_Gain";
            groupBox_Gain.Dock = DockStyle.Fill;
            groupBox_Gain.TextChanged += groupBox_Gain_TextChanged;
            Controls.Add(groupBox_Gain);
            Name = "UC_ChipCurrentGain";
            Size = new Size(400, 120);
            Load += UC_ChipCurrentGain_Load;
            groupBox_Gain.ResumeLayout(false);
            groupBox_Gain.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// 红色增益是否可调（滑块和文本框一起禁用）
        /// </summary>
        public bool RedGainEnable
        {
            get { return _scrollBars[0].Enabled; }
            set
            {
                _scrollBars[0].Enabled = value;
                _gainTextBoxes[0].Enabled = value;
            }
        }

        /// <summary>
        /// 三路增益同步调节：调一路时其他可调的路移到同一档位
        /// </summary>
        public bool IsSupportGainSynchronous { get; set; }

        private void SyncGainSteps(int index)
        {
            if (!IsSupportGainSynchronous)
            {
                return;
            }
            for (int i = 0; i < 3; i++)
            {
                if (i != index && _scrollBars[i].Enabled)
                {
                    _scrollBars[i].Value = Math.Min(_scrollBars[index].Value, _scrollBars[i].Maximum);
                    ShowGain(i);
                }
            }
        }

        /// <summary>
        /// 设置三路增益同步状态 (the CFD335B page, 170, turns it off when it loads)
        /// </summary>
        public void SetGainSynchronousStatus(bool isSynchronous)
        {
            IsSupportGainSynchronous = isSynchronous;
        }

        // 100 while the gains show as percentages; 1 once setDisplayPercentageIsUnable has turned that off.
        private float _displayScale = 100f;

        /// <summary>
        /// 不以百分比显示增益 (the ICND3069 page, 329): the boxes show and take the plain gain (0.50, not 50.00)
        /// and the % units are hidden.
        /// </summary>
        public void setDisplayPercentageIsUnable()
        {
            _displayScale = 1f;
            for (int i = 0; i < 3; i++)
            {
                if (_unitLabels[i] != null)
                {
                    _unitLabels[i].Visible = false;
                }
                ShowGain(i);
            }
        }
    }
}

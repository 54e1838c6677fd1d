using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;

namespace ComputeCommon
{
    /// <summary>
    /// 添加/编辑一个色温段的对话框 (written for the build: the tree does not hold this form; the
    /// members 176's colour-temperature page uses; it sits in 176 because it takes 176's CurChipInfo).
    /// The grid holds one row per brightness level: brightness value, R/G/B brightness (0..255) and,
    /// when the chip was read and supports gain, R/G/B gain register values. OK checks the colour
    /// temperature name (not empty, not another segment's) and the numbers, builds BrightInfoList and
    /// BrightStrInfList (shown as the page shows them) and, when adding, raises
    /// AddOneColorTempInfoEvent.
    /// </summary>
    public class Frm_AddOneColorTemp : Form
    {
        private readonly ColorTempTable _table;
        private readonly ColorTempSegment _segment;
        private readonly bool _readChipSuccAndSuppGain;
        private readonly CurChipInfo _chipInfo;
        private readonly bool _isAdd;
        private readonly TextBox _textColorTemp = new TextBox();
        private readonly DataGridView _grid = new DataGridView();

        public event AddOneColorTempInfoDelegate AddOneColorTempInfoEvent;

        public string ColorTempStr { get; private set; }
        public List<ColorTempBrightInfo> BrightInfoList { get; private set; }
        public List<OneBrightInfo> BrightStrInfList { get; private set; }

        public Frm_AddOneColorTemp(ColorTempTable table, bool readChipSuccAndSuppGain, ColorTempSegment segment,
            CurChipInfo chipInfo, int colorTempValue, bool isAdd)
        {
            _table = table;
            _segment = segment;
            _readChipSuccAndSuppGain = readChipSuccAndSuppGain;
            _chipInfo = chipInfo;
            _isAdd = isAdd;

            Text = isAdd ? "添加色温" : "编辑色温";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            SetClientSizeCore(620, 330);

            Label label = new Label();
            label.Text = "色温标识";
            label.SetBounds(10, 14, 80, 20);
            _textColorTemp.SetBounds(95, 10, 120, 22);
            _textColorTemp.Text = segment != null ? segment.ColorTempValue : colorTempValue.ToString();

            _grid.SetBounds(10, 42, 600, 240);
            _grid.AllowUserToAddRows = true;
            foreach (string head in new[] { "亮度值", "R亮度", "G亮度", "B亮度", "R增益", "G增益", "B增益" })
            {
                _grid.Columns.Add(head, head);
            }
            for (int i = 4; i < 7; i++)
            {
                _grid.Columns[i].ReadOnly = !readChipSuccAndSuppGain;
            }
            List<ColorTempBrightInfo> rows = segment != null ? segment.ColorTempBrighInfoList : null;
            if (rows == null && table != null && table.ColorTempSegmentList != null && table.ColorTempSegmentList.Count > 0)
            {
                // A new segment starts from the brightness levels of the first one.
                rows = table.ColorTempSegmentList[0].ColorTempBrighInfoList;
            }
            if (rows != null)
            {
                foreach (ColorTempBrightInfo b in rows)
                {
                    _grid.Rows.Add(b.BrightValue, b.RedBright, b.GreenBright, b.BlueBright, b.RedGain, b.GreenGain, b.BlueGain);
                }
            }

            Button ok = new Button();
            ok.Text = "确定";
            ok.SetBounds(430, 292, 85, 28);
            ok.Click += (s, e) => Confirm();
            Button cancel = new Button();
            cancel.Text = "取消";
            cancel.SetBounds(525, 292, 85, 28);
            cancel.DialogResult = DialogResult.Cancel;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { label, _textColorTemp, _grid, ok, cancel });
        }

        private void Confirm()
        {
            // A cell still being edited takes its typed value before the rows are read.
            _grid.EndEdit();
            string name = _textColorTemp.Text.Trim();
            if (name.Length == 0 || IsNameOfOtherSegment(name))
            {
                MessageBox.Show(this, "色温标识为空或已存在!");
                return;
            }
            List<ColorTempBrightInfo> infos = new List<ColorTempBrightInfo>();
            List<OneBrightInfo> strs = new List<OneBrightInfo>();
            foreach (DataGridViewRow row in _grid.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                int[] v = new int[7];
                for (int i = 0; i < 7; i++)
                {
                    object cell = row.Cells[i].Value;
                    int max = i == 0 ? StaticValue.MaxBrightValue : (i < 4 ? StaticValue.MaxBrightComponent : int.MaxValue);
                    if (!_readChipSuccAndSuppGain && i >= 4)
                    {
                        continue;
                    }
                    if (cell == null || !int.TryParse(cell.ToString(), out v[i]) || v[i] < 0 || v[i] > max)
                    {
                        MessageBox.Show(this, "第" + (row.Index + 1) + "行数据无效!");
                        return;
                    }
                }
                ColorTempBrightInfo info = new ColorTempBrightInfo();
                info.BrightValue = v[0];
                info.RedBright = (byte)v[1];
                info.GreenBright = (byte)v[2];
                info.BlueBright = (byte)v[3];
                info.RedGain = v[4];
                info.GreenGain = v[5];
                info.BlueGain = v[6];
                infos.Add(info);
                strs.Add(StaticFunction.GetClrTempStrByValue(info, GetPercent(info)));
            }
            ColorTempStr = name;
            BrightInfoList = infos;
            BrightStrInfList = strs;
            if (_isAdd && AddOneColorTempInfoEvent != null)
            {
                AddOneColorTempInfoEvent(name, infos, strs);
            }
            DialogResult = DialogResult.OK;
        }

        private bool IsNameOfOtherSegment(string name)
        {
            if (_table == null || _table.ColorTempSegmentList == null)
            {
                return false;
            }
            return _table.ColorTempSegmentList.Exists(s => s != null && s != _segment && s.ColorTempValue == name);
        }

        /// <summary>百分比 as the colour-temperature page computes them (gains 100% without a read chip)</summary>
        private OneBrightPercentInfo GetPercent(ColorTempBrightInfo info)
        {
            OneBrightPercentInfo p = new OneBrightPercentInfo();
            p.RedBrightPercent = info.RedBright * StaticValue.MaxClrTempPercent / StaticValue.MaxBrightComponent;
            p.GreenBrightPercent = info.GreenBright * StaticValue.MaxClrTempPercent / StaticValue.MaxBrightComponent;
            p.BlueBrightPercent = info.BlueBright * StaticValue.MaxClrTempPercent / StaticValue.MaxBrightComponent;
            if (!_readChipSuccAndSuppGain)
            {
                p.RedGainPercent = p.GreenGainPercent = p.BlueGainPercent = StaticValue.MaxClrTempPercent;
            }
            else if (_chipInfo.IsNewChip)
            {
                p.RedGainPercent = _chipInfo.NewChipGain.NewChipGain.GetGainPercent(info.RedGain);
                p.GreenGainPercent = _chipInfo.NewChipGain.NewChipGain.GetGainPercent(info.GreenGain);
                p.BlueGainPercent = _chipInfo.NewChipGain.NewChipGain.GetGainPercent(info.BlueGain);
            }
            else
            {
                p.RedGainPercent = StaticFunction.GetGainPercent(_chipInfo.DriverChipInfo, info.RedGain);
                p.GreenGainPercent = StaticFunction.GetGainPercent(_chipInfo.DriverChipInfo, info.GreenGain);
                p.BlueGainPercent = StaticFunction.GetGainPercent(_chipInfo.DriverChipInfo, info.BlueGain);
            }
            return p;
        }
    }
}

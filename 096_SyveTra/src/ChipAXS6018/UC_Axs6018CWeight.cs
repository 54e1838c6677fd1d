using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipAXS6018
{
    /// <summary>
    /// 栋晶芯片6018权重配置：the 14 bit weights of the chip (9 bits each, 0-511), as the RGBV
    /// extend property's WeightValueConfig holds them. Every edit by the user raises
    /// WeightValueChangeEvent; Set6018CWeight fills the boxes without raising it.
    /// </summary>
    public class UC_Axs6018CWeight : UserControl
    {
        private const int WeightCount = 14;
        private const int MaxWeight = 511;

        private readonly NumericUpDown[] _weights = new NumericUpDown[WeightCount];
        private bool _isSetting;

        /// <summary>
        /// 权重值改变
        /// </summary>
        public event EventHandler WeightValueChangeEvent;

        public UC_Axs6018CWeight()
        {
            // Two columns of seven: weights 1-7 on the left, 8-14 on the right.
            for (int i = 0; i < WeightCount; i++)
            {
                int column = i / 7;
                int row = i % 7;
                var label = new Label
                {
                    AutoSize = true,
                    Location = new Point(3 + column * 115, 6 + row * 27),
                    Text = "W" + (i + 1),
                };
                var box = new NumericUpDown
                {
                    Location = new Point(38 + column * 115, 3 + row * 27),
                    Size = new Size(70, 21),
                    Maximum = MaxWeight,
                    Name = "numericUpDown_Weight" + (i + 1),
                };
                box.ValueChanged += Weight_ValueChanged;
                _weights[i] = box;
                Controls.Add(label);
                Controls.Add(box);
            }
            Size = new Size(234, 201);
        }

        /// <summary>
        /// 设置权重（14个）；another length or null is ignored, a value above 511 shows as 511
        /// </summary>
        public void Set6018CWeight(ushort[] weights)
        {
            if (weights == null || weights.Length != WeightCount)
            {
                return;
            }
            _isSetting = true;
            try
            {
                for (int i = 0; i < WeightCount; i++)
                {
                    _weights[i].Value = Math.Min((int)weights[i], MaxWeight);
                }
            }
            finally
            {
                _isSetting = false;
            }
        }

        /// <summary>
        /// 得到权重（14个）
        /// </summary>
        public ushort[] Get6018CWeight()
        {
            ushort[] weights = new ushort[WeightCount];
            for (int i = 0; i < WeightCount; i++)
            {
                weights[i] = (ushort)_weights[i].Value;
            }
            return weights;
        }

        private void Weight_ValueChanged(object sender, EventArgs e)
        {
            if (!_isSetting && WeightValueChangeEvent != null)
            {
                WeightValueChangeEvent(this, EventArgs.Empty);
            }
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.BERDetection
{
    /// <summary>
    /// 误码状态颜色说明：四种状态的颜色块与名称，颜色同接收卡状态的着色
    /// （正常绿、读取数据失败红、存在误码黄、不支持误码检测灰）。
    /// </summary>
    public class UC_BERStateColorNotic : UserControl
    {
        private readonly Label[] _colorLabels = new Label[4];
        private readonly Label[] _nameLabels = new Label[4];
        private static readonly Color[] StateColors = { Color.Green, Color.Red, Color.Yellow, Color.Gray };

        public UC_BERStateColorNotic()
        {
            for (int i = 0; i < 4; i++)
            {
                _colorLabels[i] = new Label
                {
                    Name = "label_Color" + (i + 1),
                    BackColor = StateColors[i],
                    Location = new Point(10, 12 + i * 36),
                    Size = new Size(24, 24)
                };
                _nameLabels[i] = new Label
                {
                    Name = "label_Name" + (i + 1),
                    AutoSize = true,
                    Location = new Point(44, 17 + i * 36)
                };
                Controls.Add(_colorLabels[i]);
                Controls.Add(_nameLabels[i]);
            }
        }

        /// <summary>
        /// 正常
        /// </summary>
        public string FirstLabName
        {
            get { return _nameLabels[0].Text; }
            set { _nameLabels[0].Text = value; }
        }

        /// <summary>
        /// 读取数据失败
        /// </summary>
        public string SecondLabName
        {
            get { return _nameLabels[1].Text; }
            set { _nameLabels[1].Text = value; }
        }

        /// <summary>
        /// 存在误码
        /// </summary>
        public string ThirdLabName
        {
            get { return _nameLabels[2].Text; }
            set { _nameLabels[2].Text = value; }
        }

        /// <summary>
        /// 不支持误码检测
        /// </summary>
        public string ForthLabName
        {
            get { return _nameLabels[3].Text; }
            set { _nameLabels[3].Text = value; }
        }

        //切换语言方法
        public void UpdateLanguage(string langFileName)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFileName, this);
        }
    }
}

/*
 * Draws a strip of five equal black line segments on a picture box and labels it with brightness
 * values above and time values below. SetUIValueToFiveIntervalLine writes the five brightness
 * values and six time values into fixed labels. The segments are repainted on every Paint of the
 * picture box, whatever values are set.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_FiveIntervalLine : UserControl
    {
        #region 全局变量
        /// <summary>
        /// 多语言类
        /// </summary>
        protected Hashtable _hsTable;
        //协议串
        protected Hashtable _hsProtocalTable;

        //线的名字，线1，线2...线8
        public string LineName { get; set; }

        public string LengthOfTimeOne { get; set; }
        public string LengthOfTimeTwo { get; set; }
        public string LengthOfTimeThree { get; set; }
        public string LengthOfTimeFour { get; set; }
        public string LengthOfTimeFive { get; set; }
        public string NotWorkLengthOfTimeFive { get; set; }
        /// <summary>
        /// Number of segments drawn, each 75 pixels wide.
        /// </summary>
        private readonly int Length = 5;
        #endregion

        public UC_FiveIntervalLine()
        {
            InitializeComponent();
            // Drawing happens in the picture box's Paint handler, so the line is redrawn whenever
            // the box repaints.
            pictureBox1.Paint += new PaintEventHandler(DehumidificationStrategySet_Paint);
        }

        /// <summary>
        /// 画线（画五个时间间隔的线）
        /// </summary>
        private void DehumidificationStrategySet_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Pen p = new Pen(Color.Black, 1);
            p.StartCap = LineCap.SquareAnchor;
            p.EndCap = LineCap.SquareAnchor;

            #region 画线
            for (int i = 0; i < Length; i++)
            {
                // With i from 0 to 4 this gives segments 0–75, 75–150, …, 300–375 at y = 12, which
                // fit inside the 390-pixel-wide box.
                g.DrawLine(p, 75 * i, 12, 75 * (i + 1), 12);
            }
            #endregion

            // The pen is created on each paint, so it is released here.
            p.Dispose();
        }
        /// <summary>
        /// 将亮度和时间转到线条脚下
        /// </summary>
        public void SetUIValueToFiveIntervalLine(List<int> LightnessList, List<int> LengthOfTimeList)
        {
            // If either list is null, every label keeps its previous text.
            if (LightnessList != null && LengthOfTimeList != null)
            {
                // The brightness list needs at least five items, or indexing throws
                // ArgumentOutOfRangeException.
                this.label_ValueOfBrightness1.Text = LightnessList[0].ToString();
                this.label_ValueOfBrightness2.Text = LightnessList[1].ToString();
                this.label_ValueOfBrightness3.Text = LightnessList[2].ToString();
                this.label_ValueOfBrightness4.Text = LightnessList[3].ToString();
                this.label_ValueOfBrightness5.Text = LightnessList[4].ToString();
                // The time list needs six items, one per segment boundary, because five intervals
                // have six endpoints.
                this.label_TimePoint1.Text = LengthOfTimeList[0].ToString();
                this.label_TimePoint2.Text = LengthOfTimeList[1].ToString();
                this.label_TimePoint3.Text = LengthOfTimeList[2].ToString();
                this.label_TimePoint4.Text = LengthOfTimeList[3].ToString();
                this.label_TimePoint5.Text = LengthOfTimeList[4].ToString();
                this.label_TimePoint6.Text = LengthOfTimeList[5].ToString();
            }
        }
    }
}

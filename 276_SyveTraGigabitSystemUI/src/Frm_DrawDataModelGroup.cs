/*
 * Draws a borderless preview of one cabinet's data-group grid with a single highlighted cell.
 * Assigning DrawDataGroupInfo stores the layout and invalidates the form. Each paint then resizes
 * and moves the window from that layout, fills it black, draws red grid lines at every group width
 * and height, and fills the cell at StartXcoordinates, StartYcoordinates in white. Changing those
 * two fields alone shows only at the next repaint.
 */
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_DrawDataModelGroup : Form
    {
        public int StartXcoordinates = 0;//网格中刷成白色的控件的横坐标
        public int StartYcoordinates = 0;//网格中刷成白色的控件的纵坐标
        /// <summary>
        /// Setting it replaces the layout and queues a repaint through Invalidate.
        /// </summary>
        public DrawInfo DrawDataGroupInfo//窗体的显示信息
        {
            set
            {
                _drawGroupInfo = value;
                Invalidate();
            }
            get
            {
                return _drawGroupInfo;
            }
        }
        private Font _font = new Font("宋体", 9);
        private DrawInfo _drawGroupInfo = new DrawInfo();

        public Frm_DrawDataModelGroup()
        {
            InitializeComponent();
            this.Disposed += delegate { _font.Dispose(); };
        }

        /// <summary>
        /// Size and position come from DrawInfo inside Paint, so layout changes appear only once a
        /// repaint happens.
        /// </summary>
        private void Frm_DrawDataGroup_Paint(object sender, PaintEventArgs e)
        {
            this.Width = _drawGroupInfo.WindowWidth;
            this.Height = _drawGroupInfo.WindowHeight;
            this.Location = new Point(_drawGroupInfo.LoadX, _drawGroupInfo.LoadY);
            Graphics g = e.Graphics;
            DrawPic(g);
        }

        private void DrawPic(Graphics g)
        {
            SolidBrush solidBrushBack = new SolidBrush(Color.Black);
            Pen pen = new Pen(Color.Red);
            g.FillRectangle(solidBrushBack,
                            new Rectangle(0, 0, _drawGroupInfo.WindowWidth, _drawGroupInfo.WindowHeight));

            DrawOneCab(g, pen);
            GoNextWhiteBlock(g, StartXcoordinates, StartYcoordinates);
            pen.Dispose();
            solidBrushBack.Dispose();
        }
        //画出一个箱体
        private void DrawOneCab(Graphics g, Pen pen)
        {
            // Lines are drawn along the left and top of each column and row but not at the right
            // or bottom edge: with CabCol 4 and OneGroupWidth 32 the vertical lines fall at x = 0,
            // 32, 64 and 96.
            int CabDataGroupColCnt = _drawGroupInfo.CabCol;//一个箱体中数据组的列数
            int CabDataGroupRowCnt = _drawGroupInfo.CabRow;//一个箱体中数据组的行数
            for (int i = 0; i < CabDataGroupColCnt; i++)
            {
                g.DrawLine(pen, i * _drawGroupInfo.OneGroupWidth, 0, i * _drawGroupInfo.OneGroupWidth,
                           _drawGroupInfo.WindowHeight);
            }
            for (int j = 0; j < CabDataGroupRowCnt; j++)
            {
                g.DrawLine(pen, 0, j * _drawGroupInfo.OneGroupHeight, _drawGroupInfo.WindowWidth,
                           j * _drawGroupInfo.OneGroupHeight);
            }
        }

        /// <summary>
        /// Coordinates count groups, not pixels: with the default 32 by 8 group, cell (2, 3) fills
        /// the 32 by 8 rectangle at (64, 24).
        /// </summary>
        private void GoNextWhiteBlock(Graphics g, int xcoordinates, int ycoordinates)
        {
            SolidBrush solidBrushWhite = new SolidBrush(Color.White);
            g.FillRectangle(solidBrushWhite, xcoordinates * _drawGroupInfo.OneGroupWidth,
                              ycoordinates * _drawGroupInfo.OneGroupHeight, _drawGroupInfo.OneGroupWidth,
                              _drawGroupInfo.OneGroupHeight);
            solidBrushWhite.Dispose();
        }
    }

    /// <summary>
    /// Preview layout in pixels and counts; the defaults give a 128 by 128 window of 32 by 8 groups
    /// in one row and one column.
    /// </summary>
    public class DrawInfo
    {
        public int LoadX = 0;//箱体加载位置的横坐标
        public int LoadY = 0;//箱体加载位置的纵坐标
        public int WindowWidth = 128;//箱体加载位置的宽度
        public int WindowHeight = 128;//箱体加载位置的高度
        public int CabRow = 1;//模组的行数
        public int CabCol = 1;//模组的列数
        public int OneGroupWidth = 32;//一个控件的宽
        public int OneGroupHeight = 8;//一个控件的高
        public ModuleCascadeDiretion ModuleDiretion = ModuleCascadeDiretion.UpDown;//箱体级联方向
        public int PhysicalDataGroupNum = 1;//物理数据组的个数
        public int PhyCabRow = 1;//物理箱体的行数
        public int PhyCabCol = 1;//物理箱体的列数
    }

   
}

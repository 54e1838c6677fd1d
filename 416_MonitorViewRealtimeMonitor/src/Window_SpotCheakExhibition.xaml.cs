/*
 * Shows a spot check result in two parts. InitSpotCheakData turns a grid of per-point failure
 * flags into a grid of colours for the embedded point screen. InitSpotCheakTitle fills four text
 * blocks with the total, red, green and blue error counts. The two methods share no state, so
 * either can be called alone and in any order.
 */
using Monitor.BLL.Common;
using Monitor.View.DataConvert;
using System.Windows;
using System.Windows.Media;

namespace Monitor.View.RealtimeMonitor
{
    /// <summary>
    /// Window_SpotCheakExhibition.xaml 的交互逻辑
    /// </summary>
    public partial class Window_SpotCheakExhibition : Window
    {
        public Window_SpotCheakExhibition()
        {
            InitializeComponent();

        }

        internal void InitSpotCheakData(SpotCheakColorType[,] realPointInfos)
        {
            // A null grid returns early, so the screen keeps whatever it showed before.
            if (realPointInfos == null)
            {
                return;
            }

            //需將 realPointInfos 轉換為onePointInfo[,]
            int rows = realPointInfos.GetLength(0);
            int cols = realPointInfos.GetLength(1);
            // Rows use dimension 0 and columns dimension 1, the same layout UC_PointGridScreen
            // reads, and each point gets a new onePointInfo with only PointColors set.
            onePointInfo[,] pointInfos = new onePointInfo[rows, cols];

            for (int k = 0; k < rows; k++)
            {
                for (int i = 0; i < cols; i++)
                {
                    pointInfos[k, i] = new onePointInfo()
                    {
                        PointColors = GetPointColors(realPointInfos[k, i])
                    };
                }
            }
            // The grid control records this size for its scroll scaling before it draws.
            UC_PointGridScreen_Main.InitRealScreenData(pointInfos);
        }



        /// <summary>
        /// Starts from white and zeroes each failed channel. RedA with Green gives
        /// (0,0,255), all three give black, and no flags stay white.
        /// </summary>
        private Color GetPointColors(SpotCheakColorType spotCheakColorType)
        {
            Color color = Colors.White;
            // Each flag is tested with a mask comparison, so a combined value clears several
            // channels at once, and any other bits in the value leave the colour unchanged.
            if ((spotCheakColorType & SpotCheakColorType.RedA ) == SpotCheakColorType.RedA )
            {
                color.R =0;
            }
            if ((spotCheakColorType & SpotCheakColorType.Green) == SpotCheakColorType.Green )
            {
                color.G = 0;
            }
            if ((spotCheakColorType & SpotCheakColorType.Blue) == SpotCheakColorType.Blue )
            {
                color.B = 0;
            }
            return color;
        }

        internal void InitSpotCheakTitle(SpotCheakCount scanSpotCheakCount)
        {
            // A null count puts the same UnknownStr resource text into all four fields, so old
            // numbers are not left on screen.
            if (scanSpotCheakCount == null)
            {
                this.TextBlock_All.Text = DeviceWorkStateTypeExtend.GetResource("UnknownStr", "未知");
                this.TextBlock_R.Text = DeviceWorkStateTypeExtend.GetResource("UnknownStr", "未知");
                this.TextBlock_G.Text = DeviceWorkStateTypeExtend.GetResource("UnknownStr", "未知");
                this.TextBlock_B.Text = DeviceWorkStateTypeExtend.GetResource("UnknownStr", "未知");
                return;
            }

            // The total and the per-channel counts are written as given, and nothing here checks
            // that they agree with one another.
            this.TextBlock_All.Text = scanSpotCheakCount.TotalErrorPointCount.ToString();
            this.TextBlock_R.Text = scanSpotCheakCount.RedErrorCount.ToString();
            this.TextBlock_G.Text = scanSpotCheakCount.GreenErrorCount.ToString();
            this.TextBlock_B.Text = scanSpotCheakCount.BlueErrorCount.ToString();
        }
    }
}

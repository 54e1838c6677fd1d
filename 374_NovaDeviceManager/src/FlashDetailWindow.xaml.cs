/*
 * Shows a window that draws one equipment's flash state as a grid of cabinet cells built from its
 * FlashData and FlashTopoData byte arrays. DrawGrid runs on Loaded and picks a byte layout from
 * the connection mode stored on the shared SelectedEquipmentManager: controller and serial modes
 * use fixed 1024-byte arrays, while TCP and core modes use a 16-byte header with a length tied to
 * the cabinet count. Each cell is green when its entry in FlashData equals 5, reddish when its
 * entry in FlashTopoData equals 5, and gray otherwise, and an outer border is drawn over the whole
 * grid.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using LangStrResource;
using Nova.DeviceManager.Model;
using Singleton;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode;

namespace Nova.DeviceManager
{
    /// <summary>
    /// FlashDetailWindow.xaml 的交互逻辑
    /// </summary>
    public partial class FlashDetailWindow : Window
    {
        /// <summary>
        /// Set by the constructor; a null value makes Window_Loaded skip drawing.
        /// </summary>
        public EquipmentUIModel Equip { get; set; }

        public FlashDetailWindow(EquipmentUIModel equip)
        {
            InitializeComponent();

            Equip = equip;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Without a device there is no data to draw, so the grid stays empty.
            if (Equip == null)
            {
                return;
            }

            DrawGrid();
        }

        public void DrawGrid()
        {
            byte[] srBytes = Equip.FlashData;
            byte[] topoBytes = Equip.FlashTopoData;


            // Only the child cells are removed here; the row and column definitions are not.
            gridFlash.Children.Clear();

            // The FlashData check runs first, so a cell whose entries match in both arrays is
            // drawn with srBrush.
            Brush topoBrush = new SolidColorBrush(Color.FromRgb(0xF3, 0x95, 0x88));
            Brush srBrush = new SolidColorBrush(Color.FromRgb(0x8B, 0xD7, 0x92));

            try
            {
                // Each case reads x (row count) and y (column count) from fixed header bytes, then
                // walks the grid column by column.
                switch (NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode)
                {
                    case EquipmentConnectionMode.ControllerMode://控制器
                    case EquipmentConnectionMode.SerialPortMode:
                        // Both arrays must be exactly 1024 bytes and the first FlashData byte must
                        // be 5; otherwise nothing is drawn.
                        if (srBytes != null && srBytes.Length == 1024 && topoBytes != null && topoBytes.Length == 1024)
                        {
                            if (srBytes[0] == 5)
                            {
                                /// 第一个箱体为：X,丛左到右为第一列。Y,丛上到下为第一行。第二和第三字节作为X，Y主坐标
                                byte x = srBytes[1];
                                // srBytes[1] gives the row count x and srBytes[2] gives the column
                                // count y.
                                byte y = srBytes[2];

                                // Integer division rounds the size down to a multiple of the cell
                                // count: y = 10 gives (313 / 10) × 10 = 310, and x = 4 gives (160
                                // / 4) × 4 + 1 = 161; a zero count throws and is caught below.
                                gridFlash.Width = (313 / y) * y;
                                gridFlash.Height = (160 / x) * x + 1;

                                for (int i = 0; i < y; i++)
                                {
                                    ColumnDefinition col = new ColumnDefinition();
                                    col.Width = new GridLength(1, GridUnitType.Star); ;
                                    gridFlash.ColumnDefinitions.Add(col);
                                }

                                for (int i = 0; i < x; i++)
                                {
                                    RowDefinition row = new RowDefinition();
                                    row.Height = new GridLength(1, GridUnitType.Star);
                                    gridFlash.RowDefinitions.Add(row);
                                }

                                for (int j = 0; j < y; j++)
                                {
                                    for (int k = 0; k < x; k++)
                                    {
                                        Border border = new Border();
                                        border.BorderBrush = Brushes.Black;
                                        border.BorderThickness = new Thickness(1);
                                        border.SetValue(Grid.ColumnProperty, j);
                                        border.SetValue(Grid.RowProperty, k);
                                        gridFlash.Children.Add(border);

                                        // Cells are numbered down each column: with x = 4, column
                                        // j = 1, row k = 2 gives index 6, read at FlashData offset
                                        // 3 + 6 × 7 = 45 and FlashTopoData offset 3 + 6 × 13 = 81.
                                        int index = j * x + k;

                                        /// X, Y斜坐标不需考虑，在上位机中，出来的Bytes已经是依据X,Y斜坐标的设置，把发过来的Bytes重排序成主坐标为基数的Bytes
                                        /// 源路线+拓扑
                                        if (srBytes[3 + index * 7] == 5)
                                        {
                                            border.Background = srBrush;
                                        }
                                        else if (topoBytes[3 + index * 13] == 5)
                                        {
                                            border.Background = topoBrush;
                                        }
                                        else
                                        {
                                            border.Background = Brushes.Gray;
                                        }
                                    }
                                }

                                // This border spans all y columns and x rows, drawing the outer
                                // frame on top of the cells.
                                Border borderStripe = new Border();
                                borderStripe.BorderBrush = Brushes.Black;
                                borderStripe.BorderThickness = new Thickness(1);
                                borderStripe.SetValue(Grid.ColumnProperty, 0);
                                borderStripe.SetValue(Grid.RowProperty, 0);
                                gridFlash.Children.Add(borderStripe);
                                Grid.SetColumnSpan(borderStripe, y);
                                Grid.SetRowSpan(borderStripe, x);
                            }
                        }
                        break;
                    case EquipmentConnectionMode.TcpMode://网口
                    case EquipmentConnectionMode.CoreMode:
                        // In these modes the layout is checked at runtime: both arrays must be
                        // present and FlashData must start with 2 then 5.
                        if (srBytes == null || topoBytes == null)
                        {
                            return;
                        }

                        // Only the case where FlashData is 1024 bytes and FlashTopoData is not
                        // ends drawing here.
                        if (srBytes != null && srBytes.Length == 1024 && topoBytes != null && topoBytes.Length != 1024)
                        {
                            return;
                        }


                        if (srBytes[0] == 2 && srBytes[1] == 5)
                        {
                            /// 第一个箱体为：X,丛左到右为第一列。Y,丛上到下为第一行。第三和第四字节作为X，Y方向箱体个数
                            byte x = srBytes[2];
                            // Here the counts sit one byte later: srBytes[2] is the row count x
                            // and srBytes[3] the column count y.
                            byte y = srBytes[3];

                            gridFlash.Width = (313 / y) * y;
                            gridFlash.Height = (160 / x) * x + 1;

                            // FlashData must hold a 16-byte header plus 4 bytes per cell: x = 2
                            // and y = 3 require 16 + 6 × 4 = 40 bytes. The size set above is kept
                            // even when this check ends drawing.
                            if (srBytes.Length != 16 + y * x * 4)
                            {
                                return;
                            }

                            for (int i = 0; i < y; i++)
                            {
                                ColumnDefinition col = new ColumnDefinition();
                                col.Width = new GridLength(1, GridUnitType.Star); ;
                                gridFlash.ColumnDefinitions.Add(col);
                            }

                            for (int i = 0; i < x; i++)
                            {
                                RowDefinition row = new RowDefinition();
                                row.Height = new GridLength(1, GridUnitType.Star);
                                gridFlash.RowDefinitions.Add(row);
                            }

                            for (int j = 0; j < y; j++)
                            {
                                for (int k = 0; k < x; k++)
                                {
                                    Border border = new Border();
                                    border.BorderBrush = Brushes.Black;
                                    border.BorderThickness = new Thickness(1);
                                    border.SetValue(Grid.ColumnProperty, j);
                                    border.SetValue(Grid.RowProperty, k);
                                    gridFlash.Children.Add(border);

                                    // 主坐标算法认为，第一列是X方向箱体的集合，第一行是Y方向的箱体的集合
                                    int index = j * x + k;

                                    /// 源路线+拓扑
                                    if (srBytes[16 + index * 4] == 5)
                                    {
                                        // With x = 4, column 1 and row 2 give index 6, read at
                                        // FlashData offset 16 + 6 × 4 = 40 and FlashTopoData
                                        // offset 16 + 6 × 16 = 112.
                                        border.Background = srBrush;
                                    }
                                    else if (topoBytes[16 + index * 16] == 5)
                                    {
                                        border.Background = topoBrush;
                                    }
                                    else
                                    {
                                        border.Background = Brushes.Gray;
                                    }
                                }
                            }

                            // Same full-grid frame as in the controller case.
                            Border borderStripe = new Border();
                            borderStripe.BorderBrush = Brushes.Black;
                            borderStripe.BorderThickness = new Thickness(1);
                            borderStripe.SetValue(Grid.ColumnProperty, 0);
                            borderStripe.SetValue(Grid.RowProperty, 0);
                            gridFlash.Children.Add(borderStripe);
                            Grid.SetColumnSpan(borderStripe, y);
                            Grid.SetRowSpan(borderStripe, x);
                        }

                        break;
                    // Any other connection mode draws nothing.
                    default:
                        break;
                }
            }
            catch
            {
            }
        }

        private void WinMove_LeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Dragging starts only while the left button is pressed, which DragMove requires.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();    //实现窗口移动
            }
        }

        private void NovaButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}

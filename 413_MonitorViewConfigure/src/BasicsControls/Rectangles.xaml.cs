/*
 * Implements a draggable window where the user drags out a rectangle over a scroll viewer to
 * select items of the RectanglesViewMode held in DataContext. A left-button press calls InitDraw,
 * which records the start point and puts a zero-sized blue rectangle on the canvas. Mouse moves
 * resize the first canvas child. Releasing the button calls EndDraw, which passes every item whose
 * scaled bounds overlap the dragged box on both axes to SelectThem, then clears the canvas. The
 * drawing flag and the start point are the state these handlers share.
 */
using Monitor.BLL.Common;
using Monitor.View.DataConvert.Config;
using Monitor.View.Mode.Configure;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using UserControl = System.Windows.Controls.UserControl;
namespace Monitor.View.Configure.BasicsControls
{
    /// <summary>
    /// Interaction logic for Rectangles.xaml
    /// </summary>
    public partial class Rectangles : Window
    {
        /// <summary>
        /// True from a left-button press that starts a drag until the release that ends it; it
        /// gates resizing in ScrollViewer_MouseMove and the selection in EndDraw.
        /// </summary>
        private bool drawing = false;
        /// <summary>
        /// Drag origin in scroll viewer coordinates, set once per drag and reset to (0,0) after the
        /// selection is made.
        /// </summary>
        private Point start;
        public Rectangles()
        {
            InitializeComponent();
        }

        private void Border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove is only valid while the left button is held, so the window is moved only on
            // a left-button press on the border.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void Border_MouseUp(object sender, MouseButtonEventArgs e)
        {
        }

        private void ScrollViewer_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InitDraw(sender, e);
            UIElement element = (UIElement)e.Source;
            // Capturing the mouse on the element that raised the press keeps move and release
            // events arriving while the pointer leaves it during the drag.
            element.CaptureMouse();
        }

        private void StackPanel_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            EndDraw(sender, e);
            var element = (UIElement)e.Source;
            element.ReleaseMouseCapture();
        }

        private void ScrollViewer_MouseMove(object sender, MouseEventArgs e)
        {
            System.Windows.Controls.ScrollViewer src = (System.Windows.Controls.ScrollViewer)sender;
            if ((e.LeftButton == MouseButtonState.Pressed) && drawing)
            {


                // Always resizes the first canvas child, the rectangle added by InitDraw. The size
                // is the pointer's offset from start, clamped to zero: starting at (50,40) and
                // moving to (120,30) gives width 70 and height 0, so dragging up or left draws
                // nothing.
                Rectangle CurrentDrawing = canvas.Children[0] as Rectangle;
                double width = e.GetPosition(src).X - start.X;
                double height = e.GetPosition(src).Y - start.Y;
                CurrentDrawing.Width = width > 0 ? width : 0;
                CurrentDrawing.Height = height > 0 ? height : 0;

            }
        }

        private void InitDraw(object sender, MouseEventArgs e)
        {
            System.Windows.Controls.ScrollViewer scrollViewer = sender as System.Windows.Controls.ScrollViewer;
            if (!drawing)
            {
                drawing = true;
                start = e.GetPosition(scrollViewer);
            }
            Rectangle rect = new Rectangle
            {
                Width = 0,
                Height = 0,
                Margin = new Thickness(0, 0, 0, 0),
                Stroke = Brushes.Blue,
                StrokeThickness = 2

            };

            canvas.Children.Add(rect);
            System.Windows.Controls.Canvas.SetLeft(canvas.Children[0], start.X);
            // The new rectangle is placed at start.X horizontally and at start.Y minus the
            // viewer's ActualHeight vertically.
            System.Windows.Controls.Canvas.SetTop(canvas.Children[0], start.Y - scrollViewer.ActualHeight);
        }

        private void EndDraw(object sender, MouseEventArgs e)
        {
            if (drawing)
            {
                System.Windows.Controls.ScrollViewer scrollViewer = sender as System.Windows.Controls.ScrollViewer;
                Rectangle rect = canvas.Children[0] as Rectangle;
                var width = rect.Width;
                var height = rect.Height;
                RectanglesViewMode context = (this.DataContext as RectanglesViewMode);
                // Hit-tests each item by scaling its X and Y by Pct, while RecWidth and RecHeight
                // come already scaled from the view model. The dragged box runs from start to
                // start plus its final width and height.
                context.SelectThem(from item in context.PathList
                                   where TwoLinesSegmentIntersect(item.X * context.Pct, item.X * context.Pct + item.RecWidth, start.X, start.X + width)
                                   && TwoLinesSegmentIntersect(item.Y * context.Pct, item.Y * context.Pct + item.RecHeight, start.Y, start.Y + height)
                                   select item);
                // Resetting the flag, the origin and the canvas makes the next press start a new
                // drag, with its rectangle at index 0.
                drawing = false;
                start = new Point();
                canvas.Children.Clear();
            }
        }

        /// <summary>
        /// 判断两个线段是否重叠 1,2 一组 3,4一组 (起始点)
        /// 判断是否存在（s1, e1）和(s2,e2)有公共区间
        /// </summary>
        internal static bool TwoLinesSegmentIntersect(double s1, double e1, double s2, double e2)
        {
            //    start |___________________________*|  
            //          |_____*_______________|______|_____________|
            //                        |_________*______________________|
            //                          start                      end
            if ((s1 >= s2 && s1 <= e2) || (e1 >= s2 && e1 <= e2))
            {
                // An endpoint of the first segment inside the second means overlap. For example,
                // 10..20 against 15..30 matches because e1=20 lies in 15..30.
                return true;
            }
            else
            {
                // Reached when neither endpoint of the first segment lies in the second. They
                // still overlap if the first segment covers the second, as 0..100 does with
                // 10..20. Bounds are inclusive, so 0..10 and 10..20 count as overlapping, while
                // 0..5 against 10..20 returns false.
                return (s1 <= s2 && e1 >= e2);
            }
        }
    }
}

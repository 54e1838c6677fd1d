/*
 * Draws a horizontal bar split into colored segments, one per range from the view model, with a
 * draggable ThumbEx on each boundary between neighboring segments. When the template is applied it
 * takes the MultiSliderViewModel from its DataContext, registers itself as the view model's
 * Slider, sizes its grid and builds the rectangles and thumbs. After that, the view model calls
 * RefreshUI whenever a thumb value changes. RefreshUI resizes the existing rectangles and moves
 * the existing thumbs without rebuilding them. Each segment's width is proportional to its share
 * of the Min to Max span.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
 
namespace Monitor.View.Slider
{
    /// <summary>
    /// Interaction logic for ColorSlider.xaml
    /// </summary>
    public partial class ColorSlider : UserControl
    {

        /// <summary>
        /// Segments read from the view model. The list is replaced on each build and refresh
        /// because RangeItems creates a new list on every read.
        /// </summary>
        private List<RangeItem> rangeItems;
        /// <summary>
        /// One rectangle per segment in bar order; RefreshUI updates these by index.
        /// </summary>
        public List<Rectangle> _rectangles;
        /// <summary>
        /// One thumb per boundary, where thumb i sits between rectangles i and i+1; the same list
        /// object is handed to every thumb.
        /// </summary>
        public List<ThumbEx> _thumbExs;

        private int slideHeight;
        private MultiSliderViewModel context;

        public ColorSlider()
        {
            _rectangles = new List<Rectangle>();
            _thumbExs = new List<ThumbEx>();
            InitializeComponent();
        }
        public override void OnApplyTemplate()
        {
            // DataContext must already be a MultiSliderViewModel here; any other non-null type
            // makes the cast throw.
            context = (MultiSliderViewModel)this.DataContext;
            InitByContext();
            base.OnApplyTemplate();
        }

        private void InitByContext()
        {
            // Registering here lets the view model's thumb setters reach RefreshUI.
            context.Slider = this;
            slideHeight = context.SlideHeight;
            // The row is 22 pixels taller than the bar itself.
            SlideRow.Height = new GridLength(slideHeight + 22);
            SlideColumn.Width = new GridLength(context.MaxWidth);
            rangeItems = context.RangeItems;
            // The container background takes the first brush, the same one the first segment uses.
            RangeContainer.Background = context.BrushesColor[0];
            BuildRange();
        }

        private void BuildRange()
        {
            // One range means there are no thumb points, so there are no boundaries to drag.
            if (rangeItems.Count()==1)
            {
                BuildSingleRange();
                return;
            }

            BuildMultiRange();
        }

        private void BuildSingleRange()
        {
            RangeContainer.Children.Clear();
            var range = rangeItems.FirstOrDefault();           
            if (range != null)
            {
                // A single segment spans the whole width; ThumbContainer and the two lists are
                // left as they are on this path.
                int width = context.MaxWidth;
                Rectangle rect = new Rectangle
                {
                    Width = width,
                    Height = slideHeight,
                    Margin = new Thickness(0, 0, 0, 0),                   
                    Stroke = Brushes.Transparent,
                    StrokeThickness = 0
                };
                rect.Fill = range.Color;
               

                RangeContainer.Children.Add(rect);
                
            }
        }

        private void BuildMultiRange()
        {
            RangeContainer.Children.Clear();
            ThumbContainer.Children.Clear();
            _rectangles.Clear();
            _thumbExs.Clear();          
            foreach (var item in rangeItems)
            {
            
                // Example: Min 0, Max 100, MaxWidth 360 and a 20 to 50 segment give 30 / 100 * 360
                // = 108 pixels.
                double width = (item.To - item.From) / context.Duration * context.MaxWidth;
                Rectangle rect = new Rectangle
                {
                    Width = width,
                    Height = slideHeight,
                    Margin = new Thickness(0, 0, 0, 0),                 
                    Stroke = Brushes.Transparent,
                    StrokeThickness = 0
                };
                rect.Fill = item.Color;

                RangeContainer.Children.Add(rect);
                _rectangles.Add(rect);
            }          
            double left = 0;
            // Runs Count-1 times, once per boundary; with widths 72, 108 and 180 the running sum
            // puts the boundaries at 72 and 180.
            for (int i = 0; i < _rectangles.Count-1; i+=1)
            {

                var rectangle = _rectangles[i];
                var rectangle2 = _rectangles[i + 1]; ;
                left += rectangle.Width;
                // Each thumb is placed 5 pixels left of its boundary, so at 67 and 175 in that
                // example.
                left -= 5;

                var thumb = new ThumbEx(context, rectangle, rectangle2, i);
           
                Canvas.SetLeft(thumb, left);
                ThumbContainer.Children.Add(thumb);
                _thumbExs.Add(thumb);
                // All thumbs share one list so that a drag start can reset every thumb's z-order.
                thumb.ThumbExs = _thumbExs;
             
            }

        }

        /// <summary>
        /// Called by the view model after a thumb value changes. It indexes the existing rectangles
        /// and thumbs rather than creating new ones, so the segment count must match the last
        /// BuildMultiRange.
        /// </summary>
        public void RefreshUI()
        {
            rangeItems = context.RangeItems;
            for (int i = 0; i < rangeItems.Count; i++)
            {
                RangeItem range = rangeItems[i];

                double width = (range.To - range.From) / context.Duration * context.MaxWidth;      
                _rectangles[i].Width = width;
             
            }
            // Repositions each thumb with the same running sum and 5 pixel offset as
            // BuildMultiRange.
            double left = 0;
            for (int i = 0; i < _rectangles.Count - 1; i += 1)
            {

                var rectangle = _rectangles[i];             
                left += rectangle.Width;
                left -= 5;

                var thumb = _thumbExs[i];
                Canvas.SetLeft(thumb, left);
            }         
        }
    }
}

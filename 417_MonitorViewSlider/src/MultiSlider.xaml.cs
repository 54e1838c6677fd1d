/*
 * Draws the same kind of segmented bar from the MultiSliderViewModel in its DataContext. In
 * addition, each boundary thumb carries its boundary value as text in Tag, rounded to
 * DisplayDecimal places. When the template is applied, the control registers itself as the view
 * model's Slider and builds one rectangle per segment and one ThumbEx per boundary. Later, the
 * view model calls RefreshUI to resize rectangles, update labels and move thumbs. Thumb positions
 * come from the cumulative segment widths, shifted by an amount that depends on the label's
 * length.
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
    /// Interaction logic for MultiSlider.xaml
    /// </summary>
    public partial class MultiSlider : UserControl
    {

        private List<RangeItem> rangeItems;
        /// <summary>
        /// Rectangles in bar order; RefreshUI updates them by index, so the count must not change
        /// between builds.
        /// </summary>
        public List<Rectangle> _rectangles;
        /// <summary>
        /// Thumbs by boundary index, parallel to the gaps between rectangles.
        /// </summary>
        public List<ThumbEx> _thumbExs;

        private int slideHeight;
        private MultiSliderViewModel context;

        public MultiSlider()
        {
            _rectangles = new List<Rectangle>();
            _thumbExs = new List<ThumbEx>();
            InitializeComponent();
        }
        public override void OnApplyTemplate()
        {
            // Throws unless DataContext is a MultiSliderViewModel by the time the template is
            // applied.
            context = (MultiSliderViewModel)this.DataContext;
            InitByContext();
            base.OnApplyTemplate();
        }

        private void InitByContext()
        {
            // Lets the view model's thumb setters call back into RefreshUI.
            context.Slider = this;
            slideHeight = context.SlideHeight;
            // Leaves 22 pixels of row height beyond the bar.
            SlideRow.Height = new GridLength(slideHeight + 22);
            SlideColumn.Width = new GridLength(context.MaxWidth);           
            rangeItems = context.RangeItems;
            BuildRange();
        }

        private void BuildRange()
        {
            // A single range has no boundaries, so no thumbs are built.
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
                // That one segment fills the full width; ThumbContainer is not cleared on this
                // path.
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
            
                // Width is the segment's share of Duration scaled to MaxWidth; for example, 50 to
                // 100 out of 0 to 100 over 360 pixels is 180.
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
            // One thumb per boundary; left accumulates widths, so it ends at the right edge of
            // rectangle i.
            for (int i = 0; i < _rectangles.Count-1; i+=1)
            {

                var rectangle = _rectangles[i];
                var rectangle2 = _rectangles[i + 1]; ;
                left += rectangle.Width;
               

                var thumb = new ThumbEx(context, rectangle, rectangle2, i);
                // Tag holds the boundary value as text, and ThumbEx parses it back during a drag.
                thumb.Tag = Math.Round(rangeItems[i].To, context.DisplayDecimal).ToString();
                // Shifts the thumb 3.5 pixels left per label character and adds back 1.7 when the
                // text contains a dot. Example: left 72 with label "20" gives 72 - 7 = 65, and
                // label "20.5" gives 72 - 14 + 1.7 = 59.7.
                double thumbLeft = left - thumb.Tag.ToString().Length * 3.5 + ((thumb.Tag.ToString().Contains('.')) ? 1.7 : 0);
                Canvas.SetLeft(thumb, thumbLeft);
                ThumbContainer.Children.Add(thumb);
                _thumbExs.Add(thumb);
                // Every thumb gets the same list, which is used to reset z-order when any drag
                // starts.
                thumb.ThumbExs = _thumbExs;
             
            }

        }
        /// <summary>
        /// Called by the view model after a thumb value changes. Widths, labels and positions are
        /// recomputed from fresh RangeItems without adding or removing controls.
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
            double left = 0;
            for (int i = 0; i < _rectangles.Count - 1; i += 1)
            {

                var rectangle = _rectangles[i];              
                left += rectangle.Width;
                
                var thumb = _thumbExs[i];
                // Relabels each thumb from the stored value, replacing any text ThumbEx set while
                // dragging.
                thumb.Tag = Math.Round(rangeItems[i].To, context.DisplayDecimal).ToString();
                double thumbLeft = left - thumb.Tag.ToString().Length * 3.5 + ((thumb.Tag.ToString().Contains('.')) ? 1.7 : 0);
                Canvas.SetLeft(thumb, thumbLeft);
            }         
        }
    }
}

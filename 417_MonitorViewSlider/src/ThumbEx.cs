/*
 * Implements a draggable boundary between two neighboring segment rectangles. While dragging, it
 * resizes both rectangles in opposite directions, moves itself on the canvas and updates its Tag
 * label, keeping a running total of the pixels actually applied. When the drag ends, that total is
 * converted to value units and written to the matching thumb property of the view model. That
 * setter clamps the value and triggers a redraw, which snaps the rectangles and thumb to the
 * stored value.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Shapes;

namespace Monitor.View.Slider
{
    public class ThumbEx : Thumb
    {
        private MultiSliderViewModel viewModel;
        private Rectangle _leftRect;
        private Rectangle _rightRect;

        /// <summary>
        /// Shared list of all thumbs on the slider, used to reset z-order.
        /// </summary>
        public List<ThumbEx> ThumbExs { get; set; }

  

        /// <summary>
        /// Boundary position, 0 for the first thumb; it selects which view model property the drag
        /// updates.
        /// </summary>
        private int index;
        /// <summary>
        /// Pixels applied during the current drag, not counting rejected deltas.
        /// </summary>
        private double _appliedChange;
        public ThumbEx(MultiSliderViewModel vm,Rectangle leftRect,Rectangle rightRect,int index)
        {
            viewModel=vm;
            _leftRect = leftRect;
            _rightRect = rightRect;
            this.index = index;
            this.DragDelta += ThumbEx_DragDelta;
            this.DragStarted += ThumbEx_DragStarted;
            this.DragCompleted += ThumbEx_DragCompleted;   
        }

        private void ThumbEx_DragStarted(object sender, DragStartedEventArgs e)
        {
            ThumbExs.ForEach((ThumbEx thumb) =>
            {
                Panel.SetZIndex(thumb, 0);
            });
            // Puts the dragged thumb above the others after all of them are reset to 0.
            Panel.SetZIndex(this, 1);
            _appliedChange = 0;
        }

        public void ThumbEx_DragDelta(object sender, DragDeltaEventArgs e)
        {
            // A delta that would give either neighbor a negative width is dropped whole, so the
            // thumb does not move and the total is unchanged.
            if (_leftRect.Width + e.HorizontalChange < 0 || _rightRect.Width - e.HorizontalChange < 0)
                return;  
            _leftRect.Width += e.HorizontalChange;
            _appliedChange += e.HorizontalChange;
            _rightRect.Width += -e.HorizontalChange;
            try
            {
                // Converts pixels to value units and adds them to the parsed label. If Tag is
                // unset or not a number, the exception is swallowed and only the label update is
                // skipped.
                double addend = e.HorizontalChange * viewModel.Duration / viewModel.MaxWidth;
                double value = ClampValue(Math.Round(double.Parse(this.Tag.ToString()) + addend, viewModel.DisplayDecimal));
                this.Tag = value.ToString();
            }
            catch (Exception)
            {

            }

            double left = Canvas.GetLeft(this);
            left += e.HorizontalChange;
            Canvas.SetLeft(this, left);
        }

        private void ThumbEx_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            // Converts the applied drag in pixels to value units. With Duration 100 and MaxWidth
            // 360, a 36 pixel drag is 10.
            double addend = _appliedChange * viewModel.Duration / viewModel.MaxWidth;      
            // Indexes above 2 have no matching property, so such a drag leaves the view model
            // unchanged.
            switch (index)
            {
                case 0:
                    viewModel.ThumbFirst = ClampValue(viewModel.ThumbFirst + addend);
                    break;
                case 1:
                    viewModel.ThumbSecond = ClampValue(viewModel.ThumbSecond + addend);
                    break;
                case 2:
                    viewModel.ThumbThird = ClampValue(viewModel.ThumbThird + addend);
                    break;
            }
        }

        /// <summary>
        /// Keeps a value inside Min to Max; the gaps between neighbors are enforced afterwards by
        /// the view model setters.
        /// </summary>
        private double ClampValue(double value)
        {
            if (value < viewModel.Min)
                value = viewModel.Min;
            if (value > viewModel.Max)
                value = viewModel.Max;
            return value;
        }
    }
}

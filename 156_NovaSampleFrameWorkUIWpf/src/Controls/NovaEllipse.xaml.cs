/*
 * A UserControl that draws an ellipse with text, where tb and ellipse are elements declared in the
 * matching XAML. Each of the five dependency properties copies its new value into the matching
 * element from its change callback. No bindings are involved, so values flow one way only, from
 * the control to the elements, and only when the property actually changes. A property never set
 * keeps whatever value the XAML gives the element, because its callback never fires. Reading a
 * property back returns the value stored on the control, not the element's current value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using WpfMediaBrush = System.Windows.Media.Brush;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
	/// <summary>
	/// NovaEllipse.xaml 的交互逻辑
	/// </summary>
	public partial class NovaEllipse : UserControl
	{
		#region Text Dependency Property
		/// <summary>
		/// Declared as String, but the callback formats whatever value arrives, so the shown text
		/// always goes through String.Format.
		/// </summary>
		public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(String), typeof(NovaEllipse), new PropertyMetadata(TextPropertyChangedCallback));

		public String Text
		{
			get
			{
				return (String)GetValue(TextProperty);
			}
			set
			{
				SetValue(TextProperty, value);
			}
		}

		private static void TextPropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			NovaEllipse control = sender as NovaEllipse;

			if (control != null)
			{
				// Formatting with "{0}" turns a null value into an empty string, so tb.Text never
				// receives null.
				control.tb.Text = String.Format("{0}", e.NewValue);
			}
		}
		#endregion

		#region Fill Dependency Property
		public static readonly DependencyProperty FillProperty = DependencyProperty.Register("Fill", typeof(WpfMediaBrush), typeof(NovaEllipse), new PropertyMetadata(FillPropertyChangedCallback));

		public WpfMediaBrush Fill
		{
			get
			{
				return (WpfMediaBrush)GetValue(FillProperty);
			}
			set
			{
				SetValue(FillProperty, value);
			}
		}

		private static void FillPropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			NovaEllipse control = sender as NovaEllipse;

			if (control != null)
			{
				// The brush is handed over unchanged, and a null value leaves the ellipse with no
				// fill painted.
				control.ellipse.Fill = (WpfMediaBrush)e.NewValue;
			}
		}
		#endregion

		#region StrokeThickness Dependency Property
		public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register("StrokeThickness", typeof(double), typeof(NovaEllipse), new PropertyMetadata(StrokeThicknessPropertyChangedCallback));

		public double StrokeThickness
		{
			get
			{
				return (double)GetValue(StrokeThicknessProperty);
			}
			set
			{
				SetValue(StrokeThicknessProperty, value);
			}
		}

		private static void StrokeThicknessPropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			NovaEllipse control = sender as NovaEllipse;

			if (control != null)
			{
				// The value is unboxed straight to double, which matches the registered property
				// type.
				control.ellipse.StrokeThickness = (double)e.NewValue;
			}
		}
		#endregion

		#region Stroke Dependency Property
		public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register("Stroke", typeof(WpfMediaBrush), typeof(NovaEllipse), new PropertyMetadata(StrokePropertyChangedCallback));

		public WpfMediaBrush Stroke
		{
			get
			{
				return (WpfMediaBrush)GetValue(StrokeProperty);
			}
			set
			{
				SetValue(StrokeProperty, value);
			}
		}

		private static void StrokePropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			NovaEllipse control = sender as NovaEllipse;

			if (control != null)
			{
				// Like Fill, a null stroke brush means no outline is drawn, whatever the
				// thickness.
				control.ellipse.Stroke = (WpfMediaBrush)e.NewValue;
			}
		}
		#endregion

		#region StrokeDashArray Dependency Property
		public static readonly DependencyProperty StrokeDashArrayProperty = DependencyProperty.Register("StrokeDashArray", typeof(DoubleCollection), typeof(NovaEllipse), new PropertyMetadata(StrokeDashArrayPropertyChangedCallback));

		public DoubleCollection StrokeDashArray
		{
			get
			{
				return (DoubleCollection)GetValue(StrokeDashArrayProperty);
			}
			set
			{
				SetValue(StrokeDashArrayProperty, value);
			}
		}

		private static void StrokeDashArrayPropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			NovaEllipse control = sender as NovaEllipse;

			if (control != null)
			{
				// The collection object is assigned directly to the ellipse, with no conversion.
				control.ellipse.StrokeDashArray = (DoubleCollection)e.NewValue;
			}
		}
		#endregion

		#region Constructors & Destructors
		public NovaEllipse()
		{
			// The callbacks use ellipse and tb, which exist only once this call has loaded the
			// XAML.
			InitializeComponent();
		}
		#endregion
	}
}

/*
 * A control that shows a name and a content string, with its look taken from the default style
 * registered for this type. Both are plain properties, so changing them raises no change
 * notification.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    public class NovaPropertyField : Control
    {
        static NovaPropertyField()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NovaPropertyField), new FrameworkPropertyMetadata(typeof(NovaPropertyField)));
        }

        [Bindable(true)]
        [Category("NovaAttributes")]        
        public string PropertyName { get; set; }

        [Bindable(true)]
        [Category("NovaAttributes")]
        public string PropertyContent { get; set; }

    }
    

}

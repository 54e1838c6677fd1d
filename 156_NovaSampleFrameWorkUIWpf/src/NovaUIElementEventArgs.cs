/*
 * Event arguments that wrap a hooked UI element and the kind of hook event. GetUIElement returns
 * the element as the requested type. The derived cell type adds a DataGridCell with its column and
 * row indices, which code in this assembly sets after construction.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Nova.SampleFrameWork.UI.Wpf
{
    public class NovaUIElementEventArgs : EventArgs
    {
        private EnumHookedUIElementEventType _elementEventType;

        private UIElement _element;

        public TUIElement GetUIElement<TUIElement>() where TUIElement : UIElement
        {
            // A null element also fails this type test, so the method throws instead of returning
            // null.
            if(this._element is TUIElement)
            {
                return (TUIElement)this._element;
            }
            else
            {
                throw new InvalidCastException("无效的UI元素类型转换！");
            }
        }

        internal NovaUIElementEventArgs(UIElement element, EnumHookedUIElementEventType elementEventType)
        {
            _elementEventType = elementEventType;
            _element = element;
        }
    }

    /// <summary>
    /// DataGrid的单元格事件订阅
    /// </summary>
    public class NovaDataGridCellUIElementEventArgs : NovaUIElementEventArgs
    {
        internal NovaDataGridCellUIElementEventArgs(UIElement element, EnumHookedUIElementEventType elementEventType) : base(element, elementEventType)
        {
        }

        /// <summary>
        /// The constructor does not fill these. They stay null and 0 until assembly code assigns
        /// them.
        /// </summary>
        public DataGridCell Cell { get; internal set; }

        public int ColumnIndex { get; internal set; }

        public int RowIndex { get; internal set; }
    }
}

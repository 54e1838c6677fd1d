/*
 * Mouse event data for the square board: the position in control-grid and actual-grid coordinates,
 * the axis type, the button that changed, whether the point lies in the drawing area, and an
 * untyped payload read back through GetData.
 */
using Nova.SampleFrameWork.UI.Wpf.Components;
using System.Windows;
using System.Windows.Input;

namespace Nova.SampleFrameWork.UI.Wpf
{
    public class NovaSquareBoardMouseEventArgs
    {
        // 当未开启显示控制，或关闭轴的代理显示功能时，控件网格坐标应当与实际网格坐标一致，其它情况下，它们应当是不一致的
        // 比如，坐标轴按刻度范围进行折叠化，将影响实际网格上绘制的内容的真实坐标

        public NovaVectorInt2D ControlGridPosition { get; private set; } = NovaVectorInt2D.Zero;
        public NovaVectorInt2D ActualGridPosition { get; private set; } = NovaVectorInt2D.Zero;
        public bool IsDrawArear { get; private set; } = true;

        /// <summary>
        /// The payload is kept as object and exposed only through GetData, so callers must know its
        /// type.
        /// </summary>
        private object data;

        internal NovaSquareBoardMouseEventArgs(MouseButtonEventArgs ev,
                                               NovaVectorInt2D controlGridPos, 
                                               NovaVectorInt2D actualGridPos, object data,
                                               CanvasAxisType type, bool isDrawArear)
        {
            this.ControlGridPosition = controlGridPos;
            this.ActualGridPosition = actualGridPos;
            this.AxisType = type;
            // With no mouse event, MouseButton keeps its default enum value, which is Left.
            if (ev != null)
            {
                this.MouseButton = ev.ChangedButton;
            }
            this.data = data;
            this.IsDrawArear = isDrawArear;
        }

        public MouseButton MouseButton { get; private set; }

        public CanvasAxisType AxisType { get; private set; }

        /// <summary>
        /// Returns the payload only when it is a T, otherwise default(T). Asking for the wrong type
        /// therefore gives null or zero instead of an exception, and so does a null payload.
        /// </summary>
        public T GetData<T>() { if (data is T) return (T)data; return default(T); }

        public override string ToString()
        {
            // The three parts are joined with no separator between them.
            return $"控件网格坐标：{ControlGridPosition}" +
                   $"实际网格坐标：{ActualGridPosition}" +
                   $"携带数据类型：{data}";
        }
    }
}

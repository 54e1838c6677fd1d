using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.IrregularModule.Controller;

namespace SyveTra.GigabitSystem.UI.IrregularModule
{
    /// <summary>
    /// 模组绘制画布 (written for the build: the tree does not hold this control). The grid of
    /// LedPointBasicGrid with the two work modes of the module editor: the paint, mouse and key
    /// events of its drawing region go to the draw mode or the cut mode, whichever the context's
    /// Mode names. Without a context nothing is handed on.
    /// </summary>
    public class ModuleDrawCanvas : LedPointBasicGrid
    {
        public ModuleDrawCanvas()
        {
            WorkModeDraw = new CanvasWorkModeDraw(this);
            WorkModeCut = new CanvasWorkModeCut(this);
            ExPainted += (sender, e) => Run(mode => mode.OnPainted(sender, e));
            DisPlayRegionMouseDown += (sender, e) => Run(mode => mode.OnMouseDownEventHandler(sender, e));
            DisPlayRegionMouseMove += (sender, e) => Run(mode => mode.OnMouseMoveEventHandler(sender, e));
            DisPlayRegionMouseUp += (sender, e) => Run(mode => mode.OnMouseUpEventHandler(sender, e));
            DisPlayRegionKeyDown += (sender, e) => Run(mode => mode.OnKeyDownEventHandler(sender, e));
            DisPlayRegionKeyUp += (sender, e) => Run(mode => mode.OnKeyDownUpHandler(sender, e));
        }

        /// <summary>
        /// 编辑上下文（绘制/裁剪控制器与当前模式）
        /// </summary>
        public ModuleContext Context { get; set; }

        /// <summary>
        /// 全绘制模式
        /// </summary>
        public CanvasWorkModeDraw WorkModeDraw { get; private set; }

        /// <summary>
        /// 裁剪模式
        /// </summary>
        public CanvasWorkModeCut WorkModeCut { get; private set; }

        private void Run(System.Action<CanvasWorkModeBase> handler)
        {
            if (Context == null)
            {
                return;
            }
            handler(Context.Mode == ModuleDrawMode.FullDraw ? WorkModeDraw : WorkModeCut);
        }
    }
}

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.IrregularModule.Controller;
using SyveTra.GigabitSystem.UI.IrregularModule.Model;

namespace SyveTra.GigabitSystem.UI.IrregularModule
{
    /// <summary>
    /// 模组编辑上下文 (written for the build: the tree does not hold this class). It holds the
    /// module the editor was opened with, the draw and cut controllers and the current mode, and
    /// loads a module into either controller: its view grid is sized to the module and the
    /// module's points are imported.
    /// </summary>
    public class ModuleContext
    {
        public ModuleContext()
        {
            Mode = ModuleDrawMode.FullDraw;
            DrawController = new DrawController();
            CutController = new CutController();
        }

        /// <summary>
        /// 当前模式
        /// </summary>
        public ModuleDrawMode Mode { get; set; }

        /// <summary>
        /// 打开编辑器时的模组（副本）
        /// </summary>
        public OuterLEDModulePropertyCopyModel OuterLEDModuleProperty { get; set; }

        /// <summary>
        /// 全绘制控制器
        /// </summary>
        public DrawController DrawController { get; private set; }

        /// <summary>
        /// 裁剪控制器
        /// </summary>
        public CutController CutController { get; private set; }

        /// <summary>
        /// 把模组载入全绘制控制器；onLoad 为 true 时按模组点重建绘制数据
        /// </summary>
        public void InitDraw(LEDModuleProperty moduleProperty, bool onLoad)
        {
            DrawController.SetModuleProperty(moduleProperty);
            DrawController.Init();
            DrawController.View.Init(moduleProperty);
            LEDModuleProperty property = (LEDModuleProperty)moduleProperty.Clone();
            DrawController.ImportModule(ref property, onLoad);
        }

        /// <summary>
        /// 把模组载入裁剪控制器；onLoad 为 true 时按模组点重建裁剪数据
        /// </summary>
        public void InitCut(LEDModuleProperty moduleProperty, bool onLoad)
        {
            CutController.SetModuleProperty(moduleProperty);
            CutController.Init();
            CutController.View.Init(moduleProperty);
            LEDModuleProperty property = (LEDModuleProperty)moduleProperty.Clone();
            CutController.ImportModule(ref property, onLoad);
        }
    }
}

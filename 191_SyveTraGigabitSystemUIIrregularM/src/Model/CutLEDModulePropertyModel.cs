/*
 * Holds one LED module property object behind a plain read-write property, with no checks or
 * change notice when it is assigned.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.IrregularModule.Model
{
    public class CutLEDModulePropertyModel
    {
        /// <summary>
        /// 模组属性类
        /// </summary>
        LEDModuleProperty _moduleProperty;

        /// <summary>
        /// 模组属性
        /// </summary>
        public LEDModuleProperty ModuleProperty
        {
            get { return _moduleProperty; }
            set { _moduleProperty = value; }
        }
    }
}

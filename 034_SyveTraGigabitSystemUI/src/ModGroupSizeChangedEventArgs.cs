/*
 * Carries a module group's new size to handlers of a size-changed event; the size is set once in
 * the constructor and can only be read afterwards.
 */
using System;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 模组组大小改变的事件类
    /// </summary>
    public class ModGroupSizeChangedEventArgs : EventArgs
    {
        private Size _moduleGroupSize;

        /// <summary>
        /// 模组组大小
        /// </summary>
        public Size ModuleGroupSize
        {
            get
            {
                return _moduleGroupSize;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="moduleGroupSize">模组组大小</param>
        public ModGroupSizeChangedEventArgs(Size moduleGroupSize)
        {
            // Size is a struct, so this stores a copy and later changes to the caller's variable
            // do not reach this object.
            _moduleGroupSize = moduleGroupSize;
        }
    }
}

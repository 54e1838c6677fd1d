/*
 * Lazily created singleton that returns the base WinForms control for a decode type. When the type
 * belongs to a group, the group's main decode chip is used instead.
 */
namespace SyveTra.GigabitSystem.ChipGroupManager
{
    using SyveTra.GigabitSystem.ChipGroupManager.Define;
    using SyveTra.GigabitSystem.ChipMaker;
    using SyveTra.GigabitSystem.Common;
    using System.Windows.Forms;

    /// <summary>
    /// 解码芯片界面（UI）适配器；
    /// Canbus系列、Cabinet系列集合统一获取
    /// 兼容早期版本代码
    /// </summary>
    public class DecodeChipUIAdapter
    {
        private static DecodeChipUIAdapter _Instance;

        public static DecodeChipUIAdapter Instance
        {
            get
            {
                // The instance is created on first read, and the private constructor keeps other
                // code from creating another.
                if (_Instance == null)
                {
                    _Instance = new DecodeChipUIAdapter();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// 自动反射寻找芯片界面
        /// 仅支持标准的类构建方式：没有参数的构造函数
        /// 其中一个应用场景是：扩展属性界面（需要有无参数构造函数);
        /// Canbus系列、Cabinet系列集合统一获取
        /// 兼容早期版本代码
        /// </summary>
        /// <typeparam name="TControl"></typeparam>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public TControl ControlReflectionByChipId<TControl>(DecodeType chipType) where TControl : UserControl
        {
            var group = SpecifiedDecodeChipGroups.GetChipGroup(chipType);
            // Ungrouped types pass through unchanged, so only group members are redirected to the
            // main chip's control.
            var realChipType = group == null ? chipType : group.MainDecodeChip.DecodeChipId;
            UserControl ctrl = ChipUIMaker.GetDecodeTypeBaseControl(realChipType);
            // Casting a null control gives null, while a control that is not a TControl makes the
            // cast throw InvalidCastException.
            return (TControl)ctrl;
        }

        private DecodeChipUIAdapter()
        {

        }
    }
}

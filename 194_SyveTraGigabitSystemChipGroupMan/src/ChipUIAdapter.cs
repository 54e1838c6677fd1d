/*
 * Lazily created singleton that returns chip-specific WinForms controls. It first replaces any
 * group member with its group's main chip, so all chips in a group share the main chip's controls.
 */
namespace SyveTra.GigabitSystem.ChipGroupManager
{
    using SyveTra.GigabitSystem.ChipGroupManager.Define;
    using SyveTra.GigabitSystem.ChipMaker;
    using SyveTra.GigabitSystem.Common;
    using System.Windows.Forms;

    /// <summary>
    /// 芯片界面（UI）适配器
    /// </summary>
    public class ChipUIAdapter
    {
        private static ChipUIAdapter _Instance;

        public static ChipUIAdapter Instance
        {
            get
            {
                // The instance is created on first read of Instance, and the private constructor
                // keeps other code from creating more.
                if (_Instance == null)
                {
                    _Instance = new ChipUIAdapter();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// 自动反射寻找芯片界面
        /// 仅支持标准的类构建方式：没有参数的构造函数
        /// 其中一个应用场景是：扩展属性界面（需要有无参数构造函数);
        /// </summary>
        /// <typeparam name="TControl"></typeparam>
        /// <param name="chipType"></param>
        /// <param name="controlType"></param>
        /// <param name="chipVer"></param>
        /// <returns></returns>
        public TControl ControlReflectionByChipId<TControl>(ChipType chipType, EnumReflectChipControlTypes controlType, byte chipVer = 0)
            where TControl : UserControl
        {
            UserControl ctrl = null;
            var group = SpecifiedChipGroups.GetChipGroup(chipType);

            // A chip outside any group is used as given, while an attaching chip of a group is
            // replaced by that group's main chip type.
            var realChipType = group == null ? chipType : group.MainChip.ChipId;
            switch (controlType)
            {
                case EnumReflectChipControlTypes.ExtendProperties:
                    ctrl = ChipUIMaker.GetChipExtendUserControl(realChipType, chipVer);
                    break;
                case EnumReflectChipControlTypes.AutoSetting:
                    ctrl = ChipUIMaker.GetAutoSetStepHomeBaseControl(realChipType, chipVer);
                    break;
                case EnumReflectChipControlTypes.Capability:
                    ctrl = ChipUIMaker.GetChipCapabilityUserControl(realChipType, chipVer);
                    break;
            }
            // A control type not covered by the switch leaves ctrl null, and casting null gives
            // null. A non-null control of a different type makes the cast throw
            // InvalidCastException.
            return (TControl)ctrl;
        }

        private ChipUIAdapter()
        {

        }
    }
}

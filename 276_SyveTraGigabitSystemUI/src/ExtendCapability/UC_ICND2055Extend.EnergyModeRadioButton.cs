/*
 * A radio button nested in the energy-mode control that carries a byte mode value, plus a flag
 * that tells its handlers whether the check change came from code rather than from the user.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_ICND2055Extend : UserControl
    {
        public class EnergyModeRadioButton :RadioButton
        {
            /// <summary>
            /// Backing store for Mode, which is 0 until it is assigned.
            /// </summary>
            private byte _Mode;
            /// <summary>
            /// 获取或设置当前节能模式
            /// </summary>
            [Browsable(true)]
            [Description("能源模式")]
            [Category("自定义属性")]
            [DefaultValue("默认为显示优先")]
            public byte Mode
            {
                get { return _Mode; }
                set { _Mode = value; }
            }
            /// <summary>
            /// 是否为代码触发，是为True，否为False.
            /// </summary>
            public bool TriggerByCode
            { set; get; }
        }
    }
}

/*
 * Binds this control's one check box to the IsPowerMode flag of a chip extension property object,
 * so ticking the box writes the flag straight back.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// TLC5929芯片扩展属性配置控件
    /// </summary>
    public partial class UC_TLC5929Extend : UserControl
    {
        /// <summary>
        /// 芯片扩展属性
        /// </summary>
        public ChipTLC5929ExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            // Setting a new object after Load leaves the check box bound to the previous instance.
            set { _extendProperty = value; }
        }

        private ChipTLC5929ExtendProperty _extendProperty = new ChipTLC5929ExtendProperty();

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_TLC5929Extend()   :
            base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        private void UC_TLC5929Extend_Load(object sender, EventArgs e)
        {
            // OnPropertyChanged pushes each Checked change to IsPowerMode at once, without waiting
            // for validation.
            Binding binding = new Binding("Checked", _extendProperty, "IsPowerMode", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_Red.DataBindings.Add(binding);
        }
    }
}

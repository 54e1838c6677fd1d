using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_NoScreenInfo : UserControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_NoScreenInfo()
        {
            // The notice text is set in the designer and has no language update.
            InitializeComponent();
        }
    }
}

/*
 * User control showing one docked, centered label whose text callers replace through DisplayText.
 */
using System.Windows.Forms;


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 自身调节提示界面
    /// </summary>
    public partial class UC_StaticText : UserControl
    {
        public string DisplayText
        {
            get
            {
                return _displayText;
            }
            set
            {
                _displayText = value;
                // The getter returns the field, not the label, so before the first set it differs
                // from the designer's label text.
                label_selfCoef.Text = value;
            }
        }
        private string _displayText = "";

        /// <summary>
        /// 自身调节提示界面的构造函数
        /// </summary>
        public UC_StaticText()
        {
            InitializeComponent();
        }
    }
}

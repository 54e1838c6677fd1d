/*
 * User control whose constructor only builds the designer-defined group layout.
 */
namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ComplexLeftBatch : System.Windows.Forms.UserControl
    {
        public UC_ComplexLeftBatch()
        {
            // Must run first: it creates every child control field.
            InitializeComponent();
        }
    }
}

/*
 * Dialog that asks for a single count and returns the spinner value unchanged.
 */
using System.Windows.Forms;
using Nova.Drawing;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_ModuleCount : Form
    {
        public int Value
        {
            get { return (int)numericUpDown1.Value; }
        }

        private FontAdjuster _fontAdjuster = new FontAdjuster();
        public Frm_ModuleCount()
        {
            InitializeComponent();
        }


        public void UpdateLanguage(string fileName,System.Drawing.Font font)
        {
             MultiLanguageUtils.UpdateLanguage(fileName,this);
             FontAdjuster.UpdateCtrlFont(this, font);
            // Runs after the text and font are set, and again on every call to this method.
            _fontAdjuster.Attach(this);
        }
    }
}

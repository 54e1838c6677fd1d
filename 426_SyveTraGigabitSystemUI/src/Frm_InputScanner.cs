/*
 * Dialog that lets the user pick a sender card, port and receiving card by 1-based number, and
 * exposes each choice as a 0-based index.
 */
using System.Windows.Forms;
using Nova.Drawing;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_InputScanner : Form
    {
        public int SendIndex
        {
            // Subtracts 1 from the spinner, e.g. a displayed 1 gives index 0. The designer minimum
            // of 1 keeps the result non-negative.
            get { return (int)(numericUpDown_sendIndex.Value - 1); }
        }

        public int PortIndex
        {
            get { return (int)(numericUpDown_portIndex.Value - 1); }
        }

        public int ScannerIndex
        {
            get { return (int)(numericUpDown_scannerIndex.Value - 1); }
        }

        public Frm_InputScanner()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 更新语言项
        /// </summary>
        public void UpDateLangue(string fileNamePath, System.Drawing.Font font)
        {
            MultiLanguageUtils.UpdateLanguage(fileNamePath,this);
            FontAdjuster.UpdateCtrlFont(this, font);
        }
    }
}

/*
 * Asks which receiving card to read from by taking one-based sender, port and scan board numbers
 * from three text boxes. It stores them as zero-based public fields that the caller reads after
 * the dialog closes. Setting HWCardType re-lays the group box: for a backup card only the scan
 * board box stays visible, moved into the port box's spot. Each TextChanged handler writes its
 * field directly from the parse, so the fields follow every edit.
 */
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_LoadFromScanBoard : Frm_ScreenConfigBase
    {
        public NSCardType HWCardType
        {
            get { return _hwCardType; }
            // Every assignment re-runs the layout, so the visible inputs always match the last
            // card type set.
            set
            {
                _hwCardType = value;
                UpdateUI();
            }
        }
        NSCardType _hwCardType = NSCardType.NS_CARD;
        /// <summary>
        /// Each field starts at 0, matching the "1" its box shows at startup.
        /// </summary>
        public int SenderIndex = 0;
        public int PortIndex = 0;
        public int ScanBdIndex = 0;
        public Form_LoadFromScanBoard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The backup-card branch reuses the port label and box coordinates, and the other branch
        /// restores the designer coordinates.
        /// </summary>
        void UpdateUI()
        {
            if (_hwCardType == NSCardType.NS_BACKUP_CARD)
            {
                label_SenderIndex.Visible = false;
                label_PortIndex.Visible = false;
                numberTextBox_SenderIndex.Visible = false;
                numberTextBox_PortIndex.Visible = false;
                label_ScanBdIndex.Location = new Point(124, 22);
                numberTextBox_ScanBdIndex.Location = new Point(129, 52);
            }
            else
            {
                label_SenderIndex.Visible = true;
                label_PortIndex.Visible = true;
                numberTextBox_SenderIndex.Visible = true;
                numberTextBox_PortIndex.Visible = true;
                label_ScanBdIndex.Location = new Point(219, 22);
                numberTextBox_ScanBdIndex.Location = new Point(228, 52);
            }
        }
        private void numberTextBox_SenderIndex_TextChanged(object sender, EventArgs e)
        {
            // TryParse writes the field even on failure, leaving 0 for non-numeric text. Typing
            // "0" resets the text to "1", which raises TextChanged again and stores 0, while
            // typing "3" stores 2.
            if (int.TryParse(numberTextBox_SenderIndex.Text, out SenderIndex))
            {
                if (SenderIndex <= 0)
                {
                    numberTextBox_SenderIndex.Text = "1";
                }
                else
                {
                    SenderIndex--;
                }
            }
        }

        private void numberTextBox_PortIndex_TextChanged(object sender, EventArgs e)
        {
            if (int.TryParse(numberTextBox_PortIndex.Text, out PortIndex))
            {
                if (PortIndex <= 0)
                {
                    numberTextBox_PortIndex.Text = "1";
                }
                else
                {
                    PortIndex--;
                }
            }
        }

        private void numberTextBox_ScanBdIndex_TextChanged(object sender, EventArgs e)
        {
            if (int.TryParse(numberTextBox_ScanBdIndex.Text, out ScanBdIndex))
            {
                if (ScanBdIndex <= 0)
                {
                    numberTextBox_ScanBdIndex.Text = "1";
                }
                else
                {
                    ScanBdIndex--;
                }
            }
        }

        /// <summary>
        /// The designer gives this button DialogResult.OK, which is what closes the dialog.
        /// </summary>
        private void crystalButton_OK_Click(object sender, EventArgs e)
        {

        }

        private void Form_LoadFromScanBoard_Load(object sender, EventArgs e)
        {
            UpdateLanguage(Form_LEDScreenConfig.LanguageFileName, Form_LEDScreenConfig.ProxyLangName);
            Form_LEDScreenConfig.FontAdjuster.Attach(this);
        }
    }
}

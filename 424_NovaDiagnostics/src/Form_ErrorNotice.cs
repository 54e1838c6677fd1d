using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Diagnostics
{
    /// <summary>
    /// The error-notice dialog the main program (061) shows for an exception: the message, the
    /// software's name and version, and the mail recipients of the report. LoadLanguageResource
    /// sets the texts of the dialog's controls whose names the table holds.
    /// </summary>
    public class Form_ErrorNotice : Form
    {
        private readonly TextBox textBox_ExceptionMsg = new TextBox { Name = "textBox_ExceptionMsg", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
        private readonly Button button_OK = new Button { Name = "button_OK", Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };

        public bool bAlert { get; set; }
        public string SoftwareName { get; set; }
        public string SoftVersion { get; set; }
        public List<string> RecipientEmailList { get; } = new List<string>();
        public List<string> RecipientEmailListDeveloper { get; } = new List<string>();

        public string ExceptionMsg
        {
            get { return textBox_ExceptionMsg.Text; }
            set { textBox_ExceptionMsg.Text = value; }
        }

        public Form_ErrorNotice()
        {
            Name = "Form_ErrorNotice";
            Text = "Form_ErrorNotice";
            ClientSize = new Size(480, 300);
            Controls.Add(textBox_ExceptionMsg);
            Controls.Add(button_OK);
            AcceptButton = button_OK;
        }

        public void LoadLanguageResource(Hashtable langTable)
        {
            if (langTable == null)
            {
                return;
            }
            foreach (System.Windows.Forms.Control control in new System.Windows.Forms.Control[] { this, button_OK })
            {
                if (langTable.ContainsKey(control.Name))
                {
                    control.Text = Convert.ToString(langTable[control.Name]);
                }
            }
        }
    }
}

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 选择模组箱体库 (written for the build from its caller, 061's FormMain, which opens the chosen
    /// library before its library manager): the user names a library file (.mdb); OK is taken only
    /// with a name.
    /// </summary>
    public class Frm_SelectDataBase : Form
    {
        /// <summary>
        /// How the library is chosen.
        /// </summary>
        public enum CreateType
        {
            /// <summary>
            /// No library is open: an existing file is opened, a new name gives a new, empty library.
            /// </summary>
            Empty,
        }

        private readonly TextBox _textBoxPath = new TextBox { Location = new Point(12, 12), Width = 300, Name = "textBox_path" };

        public Frm_SelectDataBase(CreateType createType)
        {
            SelectType = createType;
            Name = "Frm_SelectDataBase";
            Text = "Database";
            ClientSize = new Size(400, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            var browse = new Button { Location = new Point(318, 10), Width = 70, Text = "...", Name = "button_browse" };
            browse.Click += (s, e) => BrowseDataBase();
            var ok = new Button { Location = new Point(232, 45), Width = 75, Text = "OK", Name = "button_ok" };
            ok.Click += (s, e) => { if (DataBaseName.Length > 0) { DialogResult = DialogResult.OK; } };
            var cancel = new Button { Location = new Point(313, 45), Width = 75, Text = "Cancel", DialogResult = DialogResult.Cancel, Name = "button_cancel" };
            Controls.AddRange(new Control[] { _textBoxPath, browse, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public CreateType SelectType { get; }

        /// <summary>
        /// The library file named, trimmed; empty when none.
        /// </summary>
        public string DataBaseName
        {
            get { return _textBoxPath.Text.Trim(); }
            set { _textBoxPath.Text = value; }
        }

        /// <summary>
        /// Open for an existing file, Create (a new, empty library) for a new name.
        /// </summary>
        public FileMode DataBaseFileMode
        {
            get { return File.Exists(DataBaseName) ? FileMode.Open : FileMode.Create; }
        }

        private void BrowseDataBase()
        {
            using (var dialog = new SaveFileDialog { Filter = "*.mdb|*.mdb", OverwritePrompt = false, FileName = DataBaseName })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    DataBaseName = dialog.FileName;
                }
            }
        }
    }
}

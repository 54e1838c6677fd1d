using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Nova.Resource.Language;
using Xunit;

namespace Tests.NovaResourceLanguage
{
    [Collection("WinForms")]
    public class MultiLanguageUtilsTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), "lang_" + Guid.NewGuid().ToString("N") + ".xml");

        public MultiLanguageUtilsTests()
        {
            File.WriteAllText(_file,
                "<Language>" +
                "<Form><Name>FrmMain</Name><Controls>" +
                "<Control name=\"FrmMain\" text=\"Main window\"/>" +
                "<Control name=\"btnOk\" text=\"OK\"/>" +
                "<Control name=\"lblInner\" text=\"Inner\"/>" +
                "<Control name=\"mnuFile\" text=\"File\"/>" +
                "<Control name=\"mnuOpen\" text=\"Open\"/>" +
                "<Control name=\"tsbSave\" text=\"Save\"/>" +
                "<Control name=\"tsiExport\" text=\"Export\"/>" +
                "<Control name=\"colName\" text=\"Name\"/>" +
                "<Control name=\"cmiCopy\" text=\"Copy\"/>" +
                "</Controls></Form>" +
                "<Form><Name>Frm'Other</Name><Controls><Control name=\"btnOk\" text=\"Other OK\"/></Controls></Form>" +
                "</Language>");
        }

        public void Dispose()
        {
            File.Delete(_file);
        }

        [Fact]
        public void UpdateLanguageTranslatesTheWholeForm()
        {
            using (Form form = new Form { Name = "FrmMain" })
            {
                Button ok = new Button { Name = "btnOk", Text = "ok" };
                Panel panel = new Panel { Name = "panel1" };
                Label inner = new Label { Name = "lblInner" };
                panel.Controls.Add(inner);
                MenuStrip menu = new MenuStrip { Name = "menu" };
                ToolStripMenuItem file = new ToolStripMenuItem { Name = "mnuFile" };
                ToolStripMenuItem open = new ToolStripMenuItem { Name = "mnuOpen" };
                file.DropDownItems.Add(open);
                file.DropDownItems.Add(new ToolStripSeparator());
                menu.Items.Add(file);
                ToolStrip tools = new ToolStrip { Name = "tools" };
                ToolStripButton save = new ToolStripButton { Name = "tsbSave" };
                ToolStripDropDownButton drop = new ToolStripDropDownButton { Name = "drop" };
                ToolStripMenuItem export = new ToolStripMenuItem { Name = "tsiExport" };
                drop.DropDownItems.Add(export);
                tools.Items.Add(save);
                tools.Items.Add(drop);
                ListView list = new ListView { Name = "list" };
                ColumnHeader col = new ColumnHeader { Tag = "colName", Text = "n" };
                ColumnHeader untagged = new ColumnHeader { Text = "keep" };
                list.Columns.Add(col);
                list.Columns.Add(untagged);
                ContextMenuStrip context = new ContextMenuStrip();
                ToolStripMenuItem copy = new ToolStripMenuItem { Name = "cmiCopy" };
                context.Items.Add(copy);
                ok.ContextMenuStrip = context;
                form.Controls.AddRange(new Control[] { ok, panel, menu, tools, list });

                MultiLanguageUtils.UpdateLanguage(_file, form);

                Assert.Equal("Main window", form.Text);
                Assert.Equal("OK", ok.Text);
                Assert.Equal("Inner", inner.Text);
                Assert.Equal("File", file.Text);
                Assert.Equal("Open", open.Text);
                Assert.Equal("Save", save.Text);
                Assert.Equal("Export", export.Text);
                Assert.Equal("Name", col.Text);
                Assert.Equal("keep", untagged.Text);
                Assert.Equal("Copy", copy.Text);
            }
        }

        [Fact]
        public void ReadLanguageResourcePicksTheNamedSectionAndRaisesTheEvent()
        {
            object sender = null;
            MultiLanguageHashtableEventHandler handler = (s, t) => sender = s;
            MultiLanguageUtils.ReadLanguageResourceFinished += handler;
            try
            {
                Assert.True(MultiLanguageUtils.ReadLanguageResource(_file, "Frm'Other", out Hashtable table));
                Assert.Equal("Other OK", table["btnok"]);
                Assert.Single(table);
                Assert.Equal("Frm'Other", sender);

                sender = null;
                Assert.False(MultiLanguageUtils.ReadLanguageResource(_file + ".none", "FrmMain", out table));
                Assert.NotNull(table);
                Assert.Empty(table);
                Assert.Null(sender);
            }
            finally
            {
                MultiLanguageUtils.ReadLanguageResourceFinished -= handler;
            }
        }

        [Fact]
        public void SectionNameMayDifferFromTheControlName()
        {
            using (Form form = new Form { Name = "FrmCopy" })
            {
                Button ok = new Button { Name = "btnOk" };
                form.Controls.Add(ok);
                MultiLanguageUtils.UpdateLanguage(_file, form, "FrmMain");
                Assert.Equal("OK", ok.Text);
            }
        }

        [Fact]
        public void AControlWithoutTextIsSkippedAndTheRestIsRead()
        {
            string file = Path.Combine(Path.GetTempPath(), "lang_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file,
                "<Language><Form><Name>FrmMain</Name><Controls>" +
                "<Control name=\"lblNoText\"/>" +
                "<Control name=\"btnOk\" text=\"OK\"/>" +
                "</Controls></Form></Language>");
            try
            {
                Assert.True(MultiLanguageUtils.ReadLanguageResource(file, "FrmMain", out Hashtable table));
                Assert.Equal("OK", table["btnok"]);
                Assert.Single(table);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}

extern alias UI275;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Nova.Control;
using Nova.GigabitController;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Test;
using UI275::SyveTra.GigabitSystem.UI;
using Tests.NovaGigabitController;
using Tests.NovaGigabitController.MainWindowsB;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    /// <summary>
    /// tool bar → correction in demo mode on a 2 x 1 screen of COM99, with the demo cards' flash files named as the
    /// program ships them: the correction window as FormMain opens it, and its coefficient page (UC_CoefManagement).
    /// </summary>
    internal static class CorrectionWindow
    {
        internal const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>Runs act on FormMain, the correction window and its coefficient page, then closes the window.</summary>
        internal static void Open(Action<FormMain, Form, UC_CoefManagement> act, params string[] shippedFlash)
        {
            // Mono's WindowsFormsSynchronizationContext posts to one control, made on the first thread of the test host
            // that made a control; a test run on another pool thread never gets those posts (a BackgroundWorker's
            // completed handler, which closes 上传系数's fetch box). While the window is open they come to this thread, the
            // program's one UI thread.
            FieldInfo posts = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
            object earlier = posts?.GetValue(null);
            using (Control thisThread = new Control())
            {
                thisThread.CreateControl();
                posts?.SetValue(null, thisThread);
                try
                {
                    OpenOnThisThread(act, shippedFlash);
                }
                finally
                {
                    posts?.SetValue(null, earlier);
                }
            }
        }

        private static void OpenOnThisThread(Action<FormMain, Form, UC_CoefManagement> act, string[] shippedFlash)
        {
            MainWindowsBTests.WithShippedFlash(() =>
            {
                using (FormMain main = new FormMain())
                {
                    Assert.NotEqual(IntPtr.Zero, main.Handle);
                    DemoScreenConfig.EnterDemo(main);
                    typeof(FormMain).GetField("_softwareFont", Flags).SetValue(main, main.Font);
                    main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM99", new List<ILEDDisplayInfo> { DemoScreenConfig.TwoByOneScreen() } } };
                    typeof(FormMain).GetField("_selectedPortName", Flags).SetValue(main, "COM99");
                    typeof(FormMain).GetMethod("toolStripButton_correction_Click", Flags).Invoke(main, new object[] { null, EventArgs.Empty });
                    Form window = DemoScreenConfig.Field<Form>(main, "_correctionFrm");
                    try
                    {
                        act(main, window, Descendants(window).OfType<UC_CoefManagement>().Single());
                    }
                    finally
                    {
                        window.Close();
                    }
                }
            }, shippedFlash);
        }

        /// <summary>
        /// As Open, act coming once the window has read the receiving cards' function list, which it reads off its
        /// thread as it opens (the list is emptied first, as the program starts, whatever an earlier test left).
        /// </summary>
        internal static void OpenOnceTheListsAreRead(Action<FormMain, Form, UC_CoefManagement> act, params string[] shippedFlash)
        {
            FieldInfo scanner = typeof(UC_CoefManagement).Assembly.GetType("SyveTra.GigabitSystem.UI.CorrectionGlobal").GetField("FunctionListScanner", BindingFlags.Static | BindingFlags.NonPublic);
            scanner.SetValue(null, Activator.CreateInstance(scanner.FieldType));
            Open((main, window, page) =>
            {
                DemoScreenConfig.Pump(() => scanner.GetValue(null) is System.Collections.IDictionary list && list.Count > 0, 400);
                act(main, window, page);
            }, shippedFlash);
        }

        /// <summary>A click on one of the coefficient page's links (the handler's name), as the user's.</summary>
        internal static void Click(UC_CoefManagement page, string linkHandler)
        {
            typeof(UC_CoefManagement).GetMethod(linkHandler, Flags).Invoke(page, new object[] { null, null });
            Application.DoEvents();
        }

        /// <summary>A started timer that closes each message box shown, as its OK would, and keeps its text in shown.</summary>
        internal static Timer AnsweringBoxes(List<string> shown)
        {
            Timer boxes = new Timer { Interval = 100 };
            boxes.Tick += (s, e) => Application.OpenForms.OfType<CustomMessageBox>().Where(b => b.Visible).ToList().ForEach(b =>
            {
                shown.Add(b.Controls.Find("lblMessage", true).Single().Text);
                b.Close();
            });
            boxes.Start();
            return boxes;
        }

        /// <summary>A V4 coefficient database in the layout 485's CorrectionV4DBOperation reads: one table, a row a name.</summary>
        internal static void WriteV4Table(string path, string table, IEnumerable<KeyValuePair<string, byte[]>> rows)
        {
            using (var connection = new SQLiteConnection("Data Source=" + path))
            {
                connection.Open();
                new SQLiteCommand("CREATE TABLE \"" + table + "\" (Name TEXT, Data BLOB)", connection).ExecuteNonQuery();
                foreach (var row in rows)
                {
                    var insert = new SQLiteCommand("INSERT INTO \"" + table + "\" (Name, Data) VALUES (@n, @d)", connection);
                    insert.Parameters.AddWithValue("@n", row.Key);
                    insert.Parameters.AddWithValue("@d", row.Value);
                    insert.ExecuteNonQuery();
                }
            }
            SQLiteConnection.ClearAllPools();
        }

        /// <summary>
        /// Scanner 200's byte address set by hand, as a user does with the demo card's file: 0x22A gives the layers the card
        /// takes and how its coefficients are packed (0x0F: uncompressed, base 0x07000000, Scanner 700).
        /// </summary>
        internal static void SetCardByte(int address, byte value)
        {
            string card = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\200");
            byte[] parameters = File.ReadAllBytes(card);
            parameters[address] = value;
            File.WriteAllBytes(card, parameters);
        }

        /// <summary>A cabinet ID block in the receiving card, where 回读箱体ID reads it (Scanner 300 at 0x680: flag 05, a GUID, the ID in UTF-16).</summary>
        internal static void PutCabinetID(string id)
        {
            byte[] block = new byte[0x680 + 81];
            for (int i = 0; i < 0x680; i++) block[i] = 0xFF;
            block[0x680] = 0x05;
            Guid.NewGuid().ToByteArray().CopyTo(block, 0x681);
            Encoding.Unicode.GetBytes(id).CopyTo(block, 0x691);
            File.WriteAllBytes(Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\300"), block);
        }

        /// <summary>浏览 of a database page with the file picked: what crystalButton_openDB_Click does after its file dialog for a V4 file.</summary>
        internal static void ImportV4(Control page, string file)
        {
            UC_CoefFromDB_New source = Descendants(page).OfType<UC_CoefFromDB_New>().Single();
            typeof(UC_CoefFromDB_New).Assembly.GetType("SyveTra.GigabitSystem.UI.CorrectionGlobal").GetField("IsV4DB", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, true);
            typeof(UC_CoefFromDB_New).GetMethod("ImportV4DB", Flags).Invoke(source, new object[] { file });
        }

        /// <summary>上传系数 once its database is imported: 下一步, card (1,1) on the layout, 下一步, 上传系数, until a box is shown.</summary>
        internal static void UploadToCardOneOne(Form window, List<string> shown)
        {
            Button next = (Button)window.Controls.Find("crystalButton_nextStep", true).Single(b => b.Parent is UC_UploadCoef);
            next.PerformClick();
            ((RadioButton)window.Controls.Find("radioButton_topology", true).Single(r => r.Visible)).Checked = true;
            RectangularGridLayout cards = Descendants(window.Controls.Find("uc_DestSelect", true).Single()).OfType<RectangularGridLayout>().Single(c => c.Visible);
            cards.AddOneSelectedGrid(cards.GridDic.Values.Single(g => g.Region.X == 0).Key);
            next.PerformClick();
            DemoScreenConfig.WaitFor(() => window.Controls.Find("uc_StartUploadCoef", true).Single().Visible, 1200);
            ((Button)window.Controls.Find("crystalButton_uploadCoef", true).Single()).PerformClick();
            DemoScreenConfig.WaitFor(() => shown.Count > 0, 2400);
        }

        /// <summary>
        /// 上传系数 → the database type typeRadio names (the page's own where null) → 浏览 with a V4 file → card (1,1): the
        /// boxes shown, with none before the upload.
        /// </summary>
        internal static List<string> UploadDatabase(Form window, UC_CoefManagement page, string file, string typeRadio = null)
        {
            List<string> shown = new List<string>();
            using (AnsweringBoxes(shown))
            {
                Click(page, "linkLabel_resendCoef_LinkClicked");
                if (typeRadio != null)
                {
                    ((RadioButton)window.Controls.Find(typeRadio, true).Single()).Checked = true;
                }
                ImportV4(window, file);
                Assert.Empty(shown);
                UploadToCardOneOne(window, shown);
            }
            return shown;
        }

        /// <summary>Mono's save or open dialog answered with file typed, then 保存 / 打开; false where form is no file dialog.</summary>
        internal static bool AnswerFileDialog(Form form, string file)
        {
            if (form.GetType().DeclaringType != typeof(CommonDialog))
            {
                return false;
            }
            FileDialog dialog = (FileDialog)form.GetType().GetField("owner", Flags).GetValue(form);
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Flags).GetValue(dialog)).Text = file;
            ((Button)typeof(FileDialog).GetField("openSaveButton", Flags).GetValue(dialog)).PerformClick();
            return true;
        }

        /// <summary>
        /// A started timer that, once seconds have passed, posts a quit message to main, on this thread: Mono's modal loop of a
        /// window disposed inside it runs on until a WM_QUIT comes, so a test fails in place of hanging. Fired tells whether it came.
        /// </summary>
        internal sealed class QuitAfter : IDisposable
        {
            private readonly Timer _timer = new Timer { Interval = 500 };

            internal QuitAfter(Form main, int seconds)
            {
                DateTime end = DateTime.Now.AddSeconds(seconds);
                _timer.Tick += (s, e) =>
                {
                    if (DateTime.Now > end && !Fired)
                    {
                        Fired = true;
                        Type msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
                        typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                            .Invoke(null, new object[] { main.Handle, Enum.ToObject(msg, 0x12), IntPtr.Zero, IntPtr.Zero });
                    }
                };
                _timer.Start();
            }

            internal bool Fired { get; private set; }

            public void Dispose() => _timer.Dispose();
        }

        internal static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}

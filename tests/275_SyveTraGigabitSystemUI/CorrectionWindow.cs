extern alias UI275;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.GigabitController;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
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
                        act(main, window, window.Controls.OfType<UC_CoefManagement>().Single());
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

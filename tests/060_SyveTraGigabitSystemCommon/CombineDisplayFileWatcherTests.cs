using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.CombineDisplayWatch
{
    public class CombineDisplayFileWatcherTests
    {
        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "CombineDisplay_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void ChangingTheDisplayFileRaisesTheChangedEventUntilStopped()
        {
            string dir = TempDir();
            string file = Path.Combine(dir, "combine.xml");
            File.WriteAllText(file, "a");
            try
            {
                CombineDisplayFileWatcher watcher = new CombineDisplayFileWatcher(null, file, Path.Combine(dir, "sn.dat"));
                ManualResetEvent changed = new ManualResetEvent(false);
                watcher.CombineDisplayFileIsChangedEvent += (s, e) => changed.Set();

                Assert.False(watcher.StartWatcher());
                File.WriteAllText(file, "changed");
                Assert.True(changed.WaitOne(10000));

                watcher.StopWatcher();
                // A change that the file watcher still hands on after the stop is ignored. (A notification of the
                // write that was past the check before the stop may still be raised on the watcher's thread.)
                Thread handedOn = Thread.CurrentThread;
                bool raised = false;
                watcher.CombineDisplayFileIsChangedEvent += (s, e) => raised |= Thread.CurrentThread == handedOn;
                typeof(CombineDisplayFileWatcher).GetMethod("FileChangedWatch_FileIsChangedEvent", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(watcher, new object[] { null, new FileSystemEventArgs(WatcherChangeTypes.Changed, dir, "combine.xml") });
                Assert.False(raised);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SnAndPortMatchesAreSavedAndLoadedBack()
        {
            string dir = TempDir();
            string file = Path.Combine(dir, "match.dat");
            try
            {
                SnAndCommPortMatchInfo info = new SnAndCommPortMatchInfo();
                info.SnAndCommPortMatchDic["COM3"] = new List<string> { "SN01", "SN02" };
                Assert.True(SnAndCommPortMatchFile.SaveMatchInfo(file, info));

                SnAndCommPortMatchInfo read;
                SnAndCommPortMatchFile.LoadMatchInfo(file, out read);
                Assert.Equal(new[] { "SN01", "SN02" }, read.SnAndCommPortMatchDic["COM3"]);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}

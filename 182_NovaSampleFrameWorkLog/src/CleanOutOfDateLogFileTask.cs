/*
 * Deletes every file in the log folder whose creation time is at least the configured number of
 * days old, once per process. SampleLogger's constructor calls Start, so the scan runs
 * synchronously on the thread that creates the first logger.
 */
using System;
using System.IO;

namespace Nova.SampleFrameWork.Log
{
    public class CleanOutOfDateLogFileTask
    {
        public static CleanOutOfDateLogFileTask Instance = new CleanOutOfDateLogFileTask();

        private bool _running = false;

        public void Start()
        {
            // The flag is never reset, so later calls do nothing even if older files appear later.
            if (_running)
            {
                return;
            }
            _running = true;

            OnTask();
        }

        private void OnTask()
        {
            var appStartupPath = LogUtils.GetAppStartupPath();
            var files = Directory.GetFiles(appStartupPath);
            foreach (string f in files)
            {
                var fi = new FileInfo(f);
                TimeSpan ts = System.DateTime.Now.Subtract(fi.CreationTime);
                // Days counts whole days only, so a file created 29 days and 23 hours ago gives 29
                // and is kept.
                if (ts.Days >= LogConstants.OutOfDateDays)
                {
                    try
                    {
                        File.Delete(f);
                    }
                    catch (IOException)
                    {
                        // A file still in use is left for a later run.
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // A read-only or protected file is left in place.
                    }
                }
            }
        }
    }
}

/*
 * Queues analytics events and uploads them in the background, and falls back to a JSON file on
 * disk when an upload fails. dataReport wraps each caller object in a ShenceDataModelBase,
 * serializes batches of at most 49 records and adds them to a bounded queue. The single instance
 * from getInstance starts two tasks. One takes batches from the queue and sends them, appending
 * failures to the backup file. The other rereads that file about once a second and resends it, and
 * both touch the file only under _lockFile.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.SystemConfig;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Point = System.Drawing.Point;

namespace SyveTra.GigabitSystem.UI
{
    public class ShenceDataReport
    {
        private static ShenceDataReport _instance = null;
        private static readonly object _lockConstruct = new object();

        /// <summary>
        /// Backup file that collects batches whose upload failed; saveDataToFile creates
        /// _tempRootPath when it is absent.
        /// </summary>
        private string _tempFilePath = Path.Combine(ConstValue.TEMP_FOLDER, "ShenceData") + @"\shencedataasyn.json";
        private string _tempRootPath = Path.Combine(ConstValue.TEMP_FOLDER, "ShenceData");

        private static readonly object _lockFile = new object();
        /// <summary>
        /// Bounded to 10000 serialized batches: Add blocks the caller when the queue is full, and
        /// Take blocks the sender task while it is empty.
        /// </summary>
        private BlockingCollection<string> _taskCollection = new BlockingCollection<string>(10000);
        private Task _sendFromQueueTask;
        private Task _sendFromBackFileTask;
        private bool _bTaskExec = true;

        public void dataReport(string key, List<object> objList)
        {
            // Milliseconds since the Unix epoch in UTC; every record of one call gets this same
            // value.
            var timeDifference = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            long timeStamp = Convert.ToInt64(timeDifference.TotalMilliseconds);

            List<object> objLists = new List<object>();
            foreach (object o in objList)
            {
                var properties = new ShenceDataModelBase
                {
                    time = timeStamp,
                    distinct_id = ShenceDataConfig.Instance().getMac(),
                    app_name = "LCT",
                    node_var = ShenceDataConfig.Instance().getNode(),
                    platform_type = "桌面软件",
                    eventItem = key,
                    type = "track",
                    properties = o
                };

                objLists.Add(properties);
            }

            if (objLists.Count == 0)
            {
                return;
            }

            // Fewer than 50 records go out as one batch, and larger lists are split below.
            if (objLists.Count < 50)
            {
                string strData = iJsonConvert.SerializeObject(objLists);
                _taskCollection.Add(strData);
            }
            else
            {
                var temp = 49;
                // Take(temp).Skip(i) yields records i to i+48, so 120 records become batches of
                // 49, 49 and 22 (indexes 0-48, 49-97, 98-119).
                for (var i = 0; i < objLists.Count; i = i + 49)
                {
                    var eventList = objLists.Take(temp).Skip(i).ToList();
                    temp = temp + 49;
                    string strData = iJsonConvert.SerializeObject(eventList);
                    _taskCollection.Add(strData);
                }
            }
        }

        public static ShenceDataReport getInstance()
        {
            // 双锁机制保证安全性
            if (_instance == null)
            {
                lock (_lockConstruct)
                {
                    if (_instance == null)
                    {
                        _instance = new ShenceDataReport();
                    }
                }
            }

            return _instance;
        }

        /// <summary>
        /// Private so that only getInstance creates the object; both worker tasks start as soon as
        /// it is built.
        /// </summary>
        private ShenceDataReport()
        {
            _sendFromQueueTask = new Task(sendDataFromQueue);
            _sendFromBackFileTask = new Task(sendDataFromFile);
            _sendFromQueueTask.Start();
            _sendFromBackFileTask.Start();
        }

        ~ShenceDataReport()
        {
            _bTaskExec = false;
        }

        /// <summary>
        /// Appends the records of a failed batch to the backup file, or creates the file with the
        /// batch when none exists.
        /// </summary>
        private void saveDataToFile(string data)
        {
            lock (_lockFile)
            {
                // Stays false when the directory had to be created, because no file can be in it
                // yet.
                bool isExitFile = false;
                if (!Directory.Exists(_tempRootPath))
                {
                    Directory.CreateDirectory(_tempRootPath);
                }
                else if (File.Exists(_tempFilePath))
                {
                    isExitFile = true;
                }

                if (isExitFile)
                {
                    var dataFromFile = ShenceHelper.ReadJsonObj(_tempFilePath);
                    // Both the file and the batch are JSON arrays, so the items are appended one
                    // by one to keep a single flat array.
                    var dataFromRport = JsonConvert.DeserializeObject<List<object>>(data);
                    if (dataFromFile != null)
                    {
                        foreach (var item in dataFromRport)
                        {
                            dataFromFile.Add(item);
                        }

                        var str = iJsonConvert.SerializeObject(dataFromFile);
                        File.WriteAllText(_tempFilePath, str);
                    }
                    else
                    {
                        // If the existing file cannot be read as a list, the batch goes back on
                        // the queue and the file is removed.
                        _taskCollection.Add(data);
                        File.Delete(_tempFilePath);
                    }
                }
                else
                {
                    File.WriteAllText(_tempFilePath, data);
                }
            }
        }

        /// <summary>
        /// Retries the backup file once per second until _bTaskExec is cleared, and holds the lock
        /// for the whole upload so that saveDataToFile cannot change the file meanwhile.
        /// </summary>
        private void sendDataFromFile()
        {
            while (_bTaskExec)
            {
                lock (_lockFile)
                {
                    if (File.Exists(_tempFilePath))
                    {
                        var data = ShenceHelper.ReadJsonObj(_tempFilePath);

                        if (data != null)
                        {
                            // Up to 50 records go out as one batch, and the file is deleted only
                            // if that send succeeds; otherwise it waits for the next pass.
                            if (data.Count <= 50)
                            {
                                if (ShenceDataSender.send(iJsonConvert.SerializeObject((data))))
                                {
                                    File.Delete(_tempFilePath);
                                }
                            }
                            else
                            {
                                // Working copy that loses each sent batch, so after a failure it
                                // holds exactly the unsent tail.
                                List<object> newdata = new List<object>();
                                foreach (var item in data)
                                {
                                    newdata.Add(item);
                                }

                                var temp = 49;
                                for (var i = 0; i < data.Count; i = i + 49)
                                {
                                    var eventList = data.Take(temp).Skip(i).ToList();
                                    temp = temp + 49;
                                    if (ShenceDataSender.send(iJsonConvert.SerializeObject((eventList))))
                                    {
                                        // Batches go out in file order, so the records just sent
                                        // are always at the front of newdata.
                                        newdata.RemoveRange(0, eventList.Count);
                                    }
                                    else
                                    {
                                        // Stops at the first failed batch, and the rest stay in
                                        // the file.
                                        break;
                                    }
                                }

                                if (newdata.Count == 0)
                                {
                                    File.Delete(_tempFilePath);
                                }
                                else
                                {
                                    File.WriteAllText(_tempFilePath, iJsonConvert.SerializeObject((newdata)));
                                }
                            }
                        }
                    }
                }

                System.Threading.Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Consumes batches added by dataReport; a failed send moves the batch to the backup file,
        /// where sendDataFromFile retries it.
        /// </summary>
        private void sendDataFromQueue()
        {
            while (!_taskCollection.IsCompleted && _bTaskExec)
            {

                var data = _taskCollection.Take();
                if (!ShenceDataSender.send(data))
                {
                    saveDataToFile(data);
                }
            }
        }
    }
}

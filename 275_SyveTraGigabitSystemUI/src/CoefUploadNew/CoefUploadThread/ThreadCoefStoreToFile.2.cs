/*
 * Collects packet lists from the splitting thread until one flagged as the group's last arrives.
 * It then interleaves the collected lists, writes the bytes to a new timestamped file and queues
 * that file's path on HttpRequest. Run processes queued items one at a time on the worker thread,
 * sleeps on WhEvent when the queue is empty and exits on a null item. The pending lists persist
 * across items until a group ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.Model;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread
{
    public class ThreadCoefStoreToFile : BaseWorkThread
    {
        /// <summary>
        /// Must be set before a group completes; each saved file is queued onto it.
        /// </summary>
        public ThreadHttpRequest HttpRequest = null;

        public Queue<QueueAgreement> _queueAgreement = new Queue<QueueAgreement>();
        private readonly object _lockerAgreement = new object();

        private readonly string SAVE_COFE_BASE_PATH = ConstValue.MYDOCUMENT_PATH + @"LCT\CorrectionCofePackage";

        /// <summary>
        /// Path of the most recently saved file, set by SaveFile and read right after it to build
        /// the HTTP task.
        /// </summary>
        private string _path = string.Empty;

        /// <summary>
        /// Each board's packet list for the group in progress.
        /// </summary>
        private List<List<byte[]>> queueAgreementList = new List<List<byte[]>>();

        private List<byte> agreementList = new List<byte>();

        #region 事件
        public event ProtocolPackageResultChangedEventHandler ProtocolPackageResultChanged;
        #endregion

        #region 事件触发
        private void OnProtocolPackageResultChanged(object sender, ProtocolPackageResultChangedEventArgs e)
        {
            if (ProtocolPackageResultChanged != null)
            {
                ProtocolPackageResultChanged(sender, e);
            }
        }
        #endregion

        #region 线程处理方法

        /// <summary>
        /// An exception from one group is logged and reported as failure, and the loop keeps
        /// running.
        /// </summary>
        protected override void Run()
        {
            while (true)
            {
                try
                {
                    QueueAgreement queueAgreement = null;
                    lock (_lockerAgreement)
                    {
                        if (_queueAgreement.Count > 0)
                        {
                            queueAgreement = _queueAgreement.Dequeue();

                            if (queueAgreement == null)
                            {
                                return;
                            }
                        }
                    }

                    if (queueAgreement != null)
                    {
                        ProtocolPackage(queueAgreement);
                    }
                    else
                    {
                        WhEvent.WaitOne();
                    }
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.Message);
                    OnProtocolPackageResultChanged(this, new ProtocolPackageResultChangedEventArgs(false));
                }
           
            }
        }

        public void EnqueueTask(QueueAgreement queueAgreement)
        {
            lock (_lockerAgreement)
            {
                _queueAgreement.Enqueue(queueAgreement);
            }

            WhEvent.Set();
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        public void Dispose()
        {
            EnqueueTask(null);
            WaitJoin();
            WhEvent.Close();
        }

        private void ProtocolPackage(QueueAgreement queueAgreement)
        {
            queueAgreementList.Add(queueAgreement.AgreementPackage);
            if (queueAgreement.IsGroupLastPackage)
            {
                // Round-robin merge: packet 0 of every board in arrival order, then packet 1, and
                // so on up to SubcontractNumberMax, skipping lists that are used up. E.g. boards
                // with 3 and 2 packets give A0 B0 A1 B1 A2.
                for (int i = 0; i < queueAgreement.SubcontractNumberMax; i++)
                {
                    for (int j = 0; j < queueAgreementList.Count; j++)
                    {
                        if (i<queueAgreementList[j].Count)
                        {
                            agreementList.AddRange(queueAgreementList[j][i]);
                        };
                    }
                }
                // Cleared before saving, so a failed save drops the group instead of merging it
                // into the next one.
                queueAgreementList.Clear();
                bool result = SaveFile(agreementList);
                agreementList.Clear();

                if (result)
                {
                    // IsLastPackage travels on to mark the last HTTP request.
                    HttpRequest.EnqueueTask(new QueueFilePath(queueAgreement.CommPort,this._path, queueAgreement.IsLastPackage));
                }
                else
                {
                    OnProtocolPackageResultChanged(this, new ProtocolPackageResultChangedEventArgs(false));
                }
            }
        }

        private bool SaveFile(List<byte> agreementList)
        {
            // Returns false without writing when the list is null or empty. On any I/O exception
            // it closes the stream, logs the error and returns false.
            FileStream fs = null;
            try
            {
                if (agreementList != null && agreementList.Count > 0)
                {
                    byte[] bytes = agreementList.ToArray();

                    // The file name has a time component down to 1/10000 s on a 24-hour clock, so
                    // only two saves at the same instant can reuse a name. Create truncates an
                    // existing file.
                    _path = string.Format($"{SAVE_COFE_BASE_PATH}\\{DateTime.Now.ToString("yyyyMMdd")}\\CorrectionCofe{ DateTime.Now.ToString("HHmmssffff")}");

                    // Creates the per-day folder under the documents path when it is missing.
                    string dictory = Path.GetDirectoryName(_path);

                    if (!Directory.Exists(dictory))
                    {
                        Directory.CreateDirectory(dictory);
                    }

                    fs = new FileStream(_path, FileMode.Create, FileAccess.Write);
                    fs.Write(bytes, 0, bytes.Length);

                    if (fs != null)
                    {
                        fs.Close();
                        fs.Dispose();
                    }

                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                if (fs!=null)
                {
                    fs.Close();
                    fs.Dispose();
                }
                SystemLogCtrl.Error(ex.Message);
                return false;
            }
         
        }
        #endregion
    }
}

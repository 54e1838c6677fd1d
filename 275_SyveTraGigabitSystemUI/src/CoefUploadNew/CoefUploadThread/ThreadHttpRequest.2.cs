/*
 * Uploads each saved coefficient file over HTTP to the host taken from its CommPort, then deletes
 * the file if configured and reports the outcome. EnqueueTask queues paths under a lock and sets
 * WhEvent. Run handles the paths one at a time on the worker thread and exits when it dequeues the
 * null that Dispose queues.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.Model;
using Nova.Lct.Framework.Common.Config;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread
{
    public class ThreadHttpRequest : BaseWorkThread
    {
        public Queue<QueueFilePath> _queueFilePath = new Queue<QueueFilePath>();
        private readonly object _lockerFilePath = new object();

        /// <summary>
        /// True when the IsDeleteTemCoefFile setting is empty or equals 1; other numeric values
        /// keep uploaded files.
        /// </summary>
        private bool _isDeleteTemFile = Config.GetSetting("IsDeleteTemCoefFile") == "" || int.Parse(Config.GetSetting("IsDeleteTemCoefFile")) == 1;

        #region 事件
        public event HttpRequestResultChangedEventHandler HttpRequestResultChanged;
        #endregion

        #region 事件触发
        private void OnHttpRequestResultChanged(object sender, HttpRequestResultChangedEventArgs e)
        {
            if (HttpRequestResultChanged != null)
            {
                HttpRequestResultChanged(sender, e);
            }
        }
        #endregion

        #region 线程处理方法
        protected override void Run()
        {
            while (true)
            {
                try
                {
                    QueueFilePath queueFilePath = null;

                    lock (_lockerFilePath)
                    {
                        if (_queueFilePath.Count > 0)
                        {
                            queueFilePath =  _queueFilePath.Dequeue();

                            if (queueFilePath == null)
                            {
                                return;
                            }
                        }
                    }

                    if (queueFilePath != null)
                    {
                        HttpRequest(queueFilePath);
                    }
                    else
                    {
                        WhEvent.WaitOne();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including one from the upload helper or the file delete, is
                    // logged and raised as failure; later paths are still processed.
                    SystemLogCtrl.Error(ex.Message);
                    OnHttpRequestResultChanged(this, new HttpRequestResultChangedEventArgs(false));
                }

            }
        }

        public void EnqueueTask(QueueFilePath queueFilePath)
        {
            lock (_lockerFilePath)
            {
                _queueFilePath.Enqueue(queueFilePath);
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

        private void HttpRequest(QueueFilePath queueFilePatht)
        {
            string commport = queueFilePatht.CommPort;
            // The host is the text before the first colon of CommPort; a CommPort without a colon
            // makes Substring throw, which Run reports as failure.
            string ipString = commport.Substring(0, commport.IndexOf(":"));
            // The upload always goes to port 80 with method upload, ignoring whatever follows the
            // colon in CommPort.
            string port = "80";
            string method = "upload";

            bool isSuccess = HttpRequestHelper.HttpRequestByFile(ipString, port, method, queueFilePatht.FilePath);

            if (isSuccess)
            {
                // A failed upload keeps its file and raises failure at once; success is raised
                // only for the request marked last.
                if (_isDeleteTemFile && File.Exists(queueFilePatht.FilePath))
                {
                    File.Delete(queueFilePatht.FilePath);
                }

                if (queueFilePatht.IsLastRequest)
                {
                    OnHttpRequestResultChanged(this, new HttpRequestResultChangedEventArgs(true));
                }
            }
            else
            {
                OnHttpRequestResultChanged(this, new HttpRequestResultChangedEventArgs(false));
            }
        }
        #endregion
    }
}

/*
 * Uploads each saved coefficient file to the device's HTTP endpoint and reports the result. Run
 * dequeues file paths under _lockerFilePath and waits on WhEvent when idle. HttpRequest takes the
 * host from CommPort, picks the port and API path by CorrectionGlobal.HttpType, and posts the file
 * through HttpRequestHelper. A success event is raised only for the request marked last, while
 * every failed request raises a failure event, so one upload can produce several failures.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.CoefUpload;
using SyveTra.GigabitSystem.UI.Model;
using Nova.Lct.Framework.Common.Config;
using Nova.Lct.Framework.Common;
using System;
using System.Collections.Generic;
using System.IO;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread
{
    public class ThreadHttpRequest : BaseWorkThread
    {
        /// <summary>
        /// 发送http请求结果改变
        /// </summary>
        public event HttpRequestResultChangedEventHandler HttpRequestResultChanged;

        #region To notify
        /// <summary>
        /// 发送http请求结果发生改变时触发
        /// </summary>
        private void OnHttpRequestResultChanged(object sender, HttpRequestResultChangedEventArgs e)
        {
            if (HttpRequestResultChanged != null)
            {
                HttpRequestResultChanged(sender, e);
            }
        }
        #endregion To notify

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
                            queueFilePath = _queueFilePath.Dequeue();
                            if (queueFilePath == null)
                            {
                                // Null from Dispose stops the worker.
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
                    SystemLogCtrl.Error(ex.Message);
                    // Any exception is logged and reported as a failed request, and the loop
                    // continues.
                    OnHttpRequestResultChanged(this, new HttpRequestResultChangedEventArgs(false));
                }
            }
        }

        /// <summary>
        /// 加入一个任务
        /// </summary>
        public void EnqueueTask(QueueFilePath queueFilePath)
        {
            lock (_lockerFilePath)
            {
                _queueFilePath.Enqueue(queueFilePath);
            }
            WhEvent.Set();
        }

        /// <summary>
        /// 释放当前资源
        /// </summary>
        public void Dispose()
        {
            // Queued files are uploaded before the null marker stops the worker.
            EnqueueTask(null);
            WaitJoin();
            WhEvent.Close();
        }

        private void HttpRequest(QueueFilePath queueFilePatht)
        {
            bool requestResult = false;
            string commPort = queueFilePatht.CommPort;

            // The host is the text before the first ':', so "X:5203" gives "X". A CommPort without
            // ':' makes Substring throw, which Run reports as a failure.
            string ip = commPort.Substring(0, commPort.IndexOf(":"));
            //CorrectionHttpType.Tu 这个是网口转换器，用的是TU
            if (CorrectionGlobal.HttpType == CorrectionHttpType.Tu)
            {
                // The Tu type goes through its own helper method, with PORT_TU and API_TU.
                requestResult = HttpRequestHelper.HttpRequestByFileForTu(ip, PORT_TU, API_TU, queueFilePatht.FilePath);
            }
            else if (CorrectionGlobal.HttpType == CorrectionHttpType.TwoInOne)
            {
                requestResult = HttpRequestHelper.HttpRequestByFile(ip, PORT_TWOINONE, API_TWOINONE, queueFilePatht.FilePath);
            }
            else if (CorrectionGlobal.HttpType == CorrectionHttpType.H)
            {
                string[] commPortsH = commPort.Split(':');
                if (commPortsH.Length < 2)
                {
                    SystemLogCtrl.Error("ThreadHttpRequest >> HttpRequest >> 通讯口拼接错误[" + commPort + "] ");
                    OnHttpRequestResultChanged(this, new HttpRequestResultChangedEventArgs(false));
                    return;
                }
                // For the H type, the part after ':' picks the upload path, so 5203 gives
                // "upload/32"; the port sent to is always PORT_H.
                string taregtAPI = GetRepertoryH(commPortsH[1]);
                requestResult = HttpRequestHelper.HttpRequestByFile(ip, PORT_H, taregtAPI, queueFilePatht.FilePath);
                SystemLogCtrl.Info($"IP：{ip}---Port：{PORT_H}---GetRepertoryHString:{taregtAPI}---queueFilePatht.FilePath：{queueFilePatht.FilePath}---HttpRequestByFile：{requestResult}");
            }
            else
            {
                // An unknown type leaves requestResult false, so it is reported as a failed
                // request below.
                SystemLogCtrl.Error("ThreadHttpRequest >> HttpRequest >> 获取http请求类型错误[" + CorrectionGlobal.HttpType.ToString() + "] ");
            }
            if (requestResult)
            {
                // The temporary file is kept when the upload fails, or when IsDeleteTemCoefFile is
                // set to anything other than 1.
                if (_isDeleteTemFile && File.Exists(queueFilePatht.FilePath))
                {
                    File.Delete(queueFilePatht.FilePath);
                }
                // Intermediate successes stay silent; only the last request signals completion.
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

        /// <summary>
        /// 获取仓储地址H
        /// </summary>
        public static string GetRepertoryH(string portH)
        {
            string result;
            // Exact string match; any port not listed falls back to plain "upload".
            switch (portH)
            {
                case "5201":
                    result = "upload/16";
                    break;
                case "5202":
                    result = "upload/20";
                    break;
                case "5203":
                    result = "upload/32";
                    break;
                case "5204":
                    result = "upload/40";
                    break;
                case "5205":
                    result = "upload/41";
                    break;
                default:
                    result = "upload";
                    break;
            }
            return result;
        }

        #region Field

        /// <summary>
        /// Ports are kept as text and passed straight to HttpRequestHelper.
        /// </summary>
        private readonly string PORT_TU = "16676";

        private readonly string API_TU = "terminal/tools/v1/file/upload";//16676端口提交地址

        private readonly string PORT_H = "80";

        private readonly string PORT_TWOINONE = "8080";

        private readonly string API_TWOINONE = "upload";

        /// <summary>
        /// 系数队列
        /// </summary>
        public Queue<QueueFilePath> _queueFilePath = new Queue<QueueFilePath>();

        private readonly object _lockerFilePath = new object();

        /// <summary>
        /// An unset or empty setting means delete; otherwise only the value 1 deletes, and a
        /// non-numeric value throws when the object is constructed.
        /// </summary>
        private bool _isDeleteTemFile = string.IsNullOrEmpty(Config.GetSetting("IsDeleteTemCoefFile")) || int.Parse(Config.GetSetting("IsDeleteTemCoefFile")) == 1;
        #endregion Field
    }
}

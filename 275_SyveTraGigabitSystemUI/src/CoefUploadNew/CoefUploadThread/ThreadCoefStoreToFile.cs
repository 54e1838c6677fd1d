/*
 * Collects the packet lists built for each card and, once a group is complete, writes them into
 * one local file. The file's path is then queued for HTTP upload. Run dequeues agreements under
 * _lockerAgreement and waits on WhEvent when idle. ProtocolPackage buffers each card's packets in
 * queueAgreementList until an agreement marked IsGroupLastPackage arrives. The group's packets are
 * then interleaved chunk by chunk across cards, written by SaveFile, and the path goes to
 * HttpRequest, which has to be assigned before a group completes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.Model;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread
{
    /// <summary>
    /// 业务: 上传系数
    /// </summary>
    public class ThreadCoefStoreToFile : BaseWorkThread
    {
        /// <summary>
        /// Http请求队列
        /// </summary>
        public ThreadHttpRequest HttpRequest = null;

        /// <summary>
        /// 线程拆包结果改变事件
        /// </summary>
        public event ProtocolPackageResultChangedEventHandler ProtocolPackageResultChanged;

        #region To notify
        /// <summary>
        /// 线程拆包结果发生改变时触发
        /// </summary>
        private void OnProtocolPackageResultChanged(object sender, ProtocolPackageResultChangedEventArgs e)
        {
            if (ProtocolPackageResultChanged != null)
            {
                ProtocolPackageResultChanged(sender, e);
            }
        }
        #endregion To notify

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
                                // Null is the stop marker from Dispose, and the worker ends here.
                                return;
                            }
                        }
                    }
                    if (queueAgreement != null)
                    {
                        //系数拆包封装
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
                    // Errors, including an unassigned HttpRequest, are logged and reported as a
                    // failed result, and the loop goes on.
                    OnProtocolPackageResultChanged(this, new ProtocolPackageResultChangedEventArgs(false));
                }
            }
        }
        /// <summary>
        /// 加入一个任务
        /// </summary>
        public void EnqueueTask(QueueAgreement queueAgreement)
        {
            lock (_lockerAgreement)
            {
                _queueAgreement.Enqueue(queueAgreement);
            }
            WhEvent.Set();
        }

        /// <summary>
        /// 释放当前资源
        /// </summary>
        public void Dispose()
        {
            // Pending agreements are handled before the null marker stops the worker.
            EnqueueTask(null);
            WaitJoin();
            WhEvent.Close();
        }

        /// <summary>
        /// 属于写入本地后，执行
        /// <para>1. 存储到本地</para>
        /// <para>2. 推送到队列中上传</para>
        /// </summary>
        /// <param name="queueAgreement"></param>
        private void ProtocolPackage(QueueAgreement queueAgreement)
        {
            //加入要存储的列表里
            queueAgreementList.Add(queueAgreement.AgreementPackage);
            // Cards before the group's last one are only buffered; nothing is written until
            // IsGroupLastPackage arrives.
            if (queueAgreement.IsGroupLastPackage)
            {
                // Interleaves by chunk index: all first chunks, then all second chunks, and so on,
                // skipping cards that have run out. For example, card A with 3 chunks and card B
                // with 2, with a maximum of 3, give A0 B0 A1 B1 A2.
                for (int j = 0; j < queueAgreement.SubcontractNumberMax; j++)
                {
                    for (int i = 0; i < queueAgreementList.Count; i++)
                    {
                        if (j < queueAgreementList[i].Count)
                        {
                            agreementList.AddRange(queueAgreementList[i][j]);
                        }
                    }
                }
                // The buffers are cleared whether or not the save works, so a failed group is not
                // carried into the next one.
                queueAgreementList.Clear();
                bool result = SaveFile(agreementList);
                agreementList.Clear();
                // Only the file path and the last-package flag go on to the HTTP thread.
                if (result)
                {
                    //加入http请求队列中

                    HttpRequest.EnqueueTask(new QueueFilePath(queueAgreement.CommPort, _path, queueAgreement.IsLastPackage));
                    //传入系数文件的路径，系数封装
                    //加载到这个系数封装请求队列中
                }
                else
                {
                    //保存文件失败
                    OnProtocolPackageResultChanged(this, new ProtocolPackageResultChangedEventArgs(false));
                }
            }
        }


        /// <summary>
        /// 本地保存文件
        /// </summary>
        private bool SaveFile(List<byte> agreementList)
        {

            FileStream fs = null;
            try
            {
                // An empty byte list writes nothing and returns false, which ProtocolPackage
                // reports as a failure.
                if (agreementList != null && agreementList.Count > 0)
                {
                    byte[] data = agreementList.ToArray();
                    // Each group gets a new path under a folder per day, named by time down to
                    // ten-thousandths of a second. _path keeps this value for ProtocolPackage, and
                    // FileMode.Create overwrites any file with the same name.
                    _path = $"{SAVE_COFE_BASE_PATH}\\{DateTime.Now.ToString("yyyyMMdd")}\\CorrectionCofe{DateTime.Now.ToString("HHmmssffff")}";
                    string dirPath = Path.GetDirectoryName(_path);
                    if (!Directory.Exists(dirPath))
                    {
                        Directory.CreateDirectory(dirPath);
                    }
                    fs = new FileStream(_path, FileMode.Create, System.IO.FileAccess.Write);
                    fs.Write(data, 0, data.Length);
                    if (fs != null)
                    {
                        fs.Close();
                        fs.Dispose();
                    }
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Closes the stream if the failure came after it was opened, for example during
                // Write.
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
                SystemLogCtrl.Error(ex.Message);
                return false;
            }
        }

        #region Field

        /// <summary>
        /// 系数存储队列
        /// </summary>
        public Queue<QueueAgreement> _queueAgreement = new Queue<QueueAgreement>();

        private readonly object _lockerAgreement = new object();

        /// <summary>
        /// 系数保存文件路径
        /// </summary>
        private readonly string SAVE_COFE_BASE_PATH = ConstValue.MYDOCUMENT_PATH + "LCT\\CorrectionCofePackage";

        /// <summary>
        /// 保存的文件路径
        /// </summary>
        private string _path = string.Empty;

        /// <summary>
        /// 系数转成字节集合
        /// </summary>
        private List<List<byte[]>> queueAgreementList = new List<List<byte[]>>();

        /// <summary>
        /// Reused buffer for the interleaved bytes of one group; it is cleared after each save.
        /// </summary>
        private List<byte> agreementList = new List<byte>();
        #endregion Field
    }
}

/*
 * Watches request packages until they either complete or run out of time. MonitorPackage
 * subscribes to a package's completion event and stores a PackageInfo stamped with the current
 * time, keyed by serial number. Completion removes the entry. DetectKeepAlive, run periodically,
 * takes out every entry past its limit, marks the package as timed out and raises its completion
 * itself. The dictionary is shared between these paths and guarded by _tableLocker.
 */
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;
using System;
using System.Collections.Generic;

namespace Nova.Monitoring.MarsMonitorDataReader
{
    /// <summary>
    /// 监控代理端的保活业务服务
    /// </summary>
    internal class ServerProxyKeepAlive
    {
        //通过请求包的序列号找到 对应的返回的Tag
        private Dictionary<uint, PackageInfo> _sendPackagetable = new Dictionary<uint, PackageInfo>();
        /// <summary>
        /// 检测会被定时器调用，需要加锁
        /// </summary>
        private object _tableLocker = new object();

        /// <summary>
        /// Each call adds another event subscription, so a package monitored twice is subscribed
        /// twice.
        /// </summary>
        public void MonitorPackage(PackageBase pack)
        {
            if (pack != null)
            {
                RegistPackageHandle(pack);//注册业务层包监控
                AddPackageToTable(pack);
            }
        }

        public void DetectKeepAlive()
        {
            
            // This check is made without taking the lock.
            if (_sendPackagetable.Count == 0) return;

            List<PackageInfo> TimeOutPackages = new List<PackageInfo>();
            
            lock (_tableLocker)
            {
                // Expired keys are collected first and removed afterwards because a Dictionary
                // cannot be modified while it is being enumerated.
                List<uint> waitRemoveTags = new List<uint>();
                foreach (var item in _sendPackagetable)
                {
                    if (VerifyPackageTimeOut(item.Value))
                    {
                        waitRemoveTags.Add(item.Key);
                    }
                }
                if (waitRemoveTags.Count > 0)
                {
                    waitRemoveTags.ForEach((t) =>
                    {
                        TimeOutPackages.Add(_sendPackagetable[t]);
                        _sendPackagetable.Remove(t);
                    });
                }
            }

            if (TimeOutPackages.Count > 0)
            {
                TimeOutPackages.ForEach((t) =>
                {
                    t.OriginalPackage.PackResult = PackageResults.timeOut;//设置超时效果
                    // Completion callbacks run outside the lock. A throwing handler is ignored, so
                    // the remaining expired packages are still completed and logged.
                    try
                    {
                        t.OriginalPackage.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(t.OriginalPackage));
                    }
                    catch
                    {
                          
                    }
                    SystemLogCtrl.Error(string.Format("设置包超时: Tag {0},流水号 {1}", t.OriginalPackage.Tag, t.OriginalPackage.SerialNum));
                        
                });
            }
        }
        /// <summary>
        /// 判断当前包是否监控超时(只要是包发出时间+超时时间<=现在时间)
        /// 则认定为超时，不需要请求包的响应包是否收到。
        /// </summary>
        /// <param name="packageinfo"></param>
        /// <returns></returns>
        private bool VerifyPackageTimeOut(PackageInfo packageinfo)
        {
            //只要是包发出时间+超时时间<=现在时间，
            //则认定为超时，不需要请求包的响应包是否收到。

            if ((DateTime.Now-packageinfo.SendTime).TotalSeconds*1000>packageinfo.TimeOutMis*30)
            {
                // Elapsed milliseconds must exceed Timeout × 30. For example, Timeout 1000 expires
                // only after more than 30000 ms, whether or not a reply has arrived.
                return true;
            }
            return false;
        }
        /// <summary>
        /// 注册请求包完成事件，完成时移除包对象
        /// </summary>
        /// <param name="pbase"></param>
        private void RegistPackageHandle(PackageBase pbase)
        {
            // The subscription is never removed in this class.
            pbase.CompleteRequestEvent += Pbase_CompleteRequestEvent;
        }
        /// <summary>
        /// 监控到请求包监控完成时，移除包对象
        /// </summary>
        private void Pbase_CompleteRequestEvent(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase origpack = e.Request;
            if (origpack != null)
            {
                uint serialnum = origpack.SerialNum;
                if (_sendPackagetable.ContainsKey(serialnum))
                {
                    // The key is checked again inside the lock because the timer may have removed
                    // it between the unlocked check and taking the lock.
                    lock (_tableLocker)
                    {
                        if (_sendPackagetable.ContainsKey(serialnum))
                        {
                            _sendPackagetable.Remove(serialnum);
                        }
                    }
                }
            }
        }
        private void AddPackageToTable(PackageBase package)
        {
            if (package != null)
            {
                uint snum = package.SerialNum;
                lock (_tableLocker)
                {
                    // Re-monitoring a serial number replaces its entry, which restarts its timeout
                    // clock.
                    if (_sendPackagetable.ContainsKey(snum))
                    {
                        _sendPackagetable[snum] = new PackageInfo(package);
                    }
                    else
                    {
                        _sendPackagetable.Add(snum, new PackageInfo(package));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Snapshot of a monitored request: the package, a unique key, the time monitoring began and
    /// the package's Timeout value.
    /// </summary>
    internal class PackageInfo
    {
        /// <summary>
        /// 原始请求包对象
        /// </summary>
        public PackageBase OriginalPackage { get; set; }
        public string Key { get; set; }
        /// <summary>
        /// 接收到包及代理发送时间
        /// </summary>
        public DateTime SendTime { get; set; }
        /// <summary>
        /// 请求包接收的超时时间
        /// </summary>
        public int TimeOutMis { get; set; }


        public PackageInfo(PackageBase pbase)
        {
            OriginalPackage = pbase;
            // A fresh GUID string per instance, so two entries never share a Key even for the same
            // package.
            Key = Guid.NewGuid().ToString();
            SendTime = DateTime.Now;
            TimeOutMis = pbase.Timeout;
        }
    }
}

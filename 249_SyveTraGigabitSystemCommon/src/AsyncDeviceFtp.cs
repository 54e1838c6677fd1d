namespace SyveTra.GigabitSystem.Common
{
    using System;
    using System.Threading.Tasks;
    using Novc.Platform.DAL.Player.Access;
    using SyveTra.GigabitSystem.Log;

    /// <summary>
    /// 异步设备FTP服务: copies files to the connected device. InitService names the device,
    /// RunFtp opens the service and StopFtp closes it; uploads work only while it runs.
    /// </summary>
    public class AsyncDeviceFtp
    {
        /// <summary>
        /// 当前实例
        /// </summary>
        public static readonly AsyncDeviceFtp Instance = new AsyncDeviceFtp();

        private string _ip;
        private string _sn;
        private volatile bool _isRunning;

        private AsyncDeviceFtp()
        {
        }

        /// <summary>
        /// 初始化服务：设备地址及SN
        /// </summary>
        public void InitService(string ip, string sn)
        {
            _ip = ip;
            _sn = sn;
        }

        /// <summary>
        /// 启动FTP
        /// </summary>
        public void RunFtp()
        {
            _isRunning = !string.IsNullOrEmpty(_sn);
        }

        /// <summary>
        /// 停止FTP
        /// </summary>
        public void StopFtp()
        {
            _isRunning = false;
        }

        /// <summary>
        /// 上传文件; the bytes sent, or -1 when the service is not running or the device does
        /// not take the file.
        /// </summary>
        public long UpLoad(string localFile, string remotePath)
        {
            if (!_isRunning)
            {
                SystemLogCtrl.Error("AsyncDeviceFtp >> UpLoad: FTP service is not running.");
                return -1;
            }
            return PlayerDevice.Upload(_sn, localFile, remotePath);
        }

        /// <summary>
        /// 异步上传文件. fileSizeHandle gets the file size before the copy and progressHandle the
        /// bytes sent after it; a true cancelCheck stops before anything is sent. completeHandle
        /// runs on success, errorHandle (message, code) otherwise. Any handler may be null.
        /// </summary>
        public void UpLoadAsync(string localFile, string remotePath, Action<long> fileSizeHandle, Action<long> progressHandle, Func<bool> cancelCheck, Action completeHandle, Action<string, int> errorHandle)
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    fileSizeHandle?.Invoke(new System.IO.FileInfo(localFile).Length);
                    if (cancelCheck != null && cancelCheck())
                    {
                        errorHandle?.Invoke("Upload cancelled", -1);
                        return;
                    }
                    long size = UpLoad(localFile, remotePath);
                    if (size < 0)
                    {
                        errorHandle?.Invoke("Upload failed", -1);
                        return;
                    }
                    progressHandle?.Invoke(size);
                    completeHandle?.Invoke();
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error("AsyncDeviceFtp >> UpLoadAsync: " + ex.Message);
                    errorHandle?.Invoke(ex.Message, -1);
                }
            });
        }
    }
}

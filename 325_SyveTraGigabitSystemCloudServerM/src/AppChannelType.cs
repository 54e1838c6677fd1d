using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 下载文件的结果
    /// </summary>
    public enum DownFileResult
    {
        /// <summary>
        /// The values are implicit (0, 1, 2), so a default DownFileResult reads as SavePathError,
        /// not Success. Reordering the members changes their numbers.
        /// </summary>
        SavePathError,
        RequestError,
        Success
    }

    /// <summary>
    /// 实现文件的获取和下载
    /// </summary>
    interface IHttpClientManager
    {
        /// <summary>
        /// 获取所有文件
        /// </summary>
        /// <param name="httprl"></param>
        /// <returns></returns>
        List<HttpFileInfo> FindAllFile(string httprl);
        /// <summary>
        /// 同步文件下载
        /// </summary>
        /// <param name="fileName">本地文件名</param>
        /// <param name="srcDirPath">源文件路径（包含文件名）</param>
        /// <param name="httpUrl">服务器路径（包含文件名）</param>
        /// <returns>是否成功</returns>
        DownFileResult DownLoadFile(string fileName, string srcDirPath, string httpUrl);
        /// <summary>
        /// 异步文件下载
        /// </summary>
        /// <param name="fileName">本地文件名</param>
        /// <param name="srcDirPath">源文件路径（包含文件名）</param>
        /// <param name="httpUrl">服务器路径（包含文件名）</param>
        /// <param name="resultCallBack">回调</param>
        /// <returns>是否成功调用下载线程</returns>
        bool DownLoadFileAsync(string fileName, string srcDirPath, string httpUrl, Action<DownFileResult> resultCallBack);
        /// <summary>
        /// 获取是否能连接成功
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        bool GetRequestStatus(string url);
        string GetQlFileName(string url);
    }
}

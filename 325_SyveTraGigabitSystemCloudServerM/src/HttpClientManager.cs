using System;
using System.Collections.Generic;
using System.IO.Compression;

namespace SyveTra.GigabitSystem.CloudServerManager
{
    interface IHttpClientManager
    {
        /// <summary>
        /// 将HTTP中的文件名称与文件的访问URL解析出来并返回
        /// </summary>
        /// <param name="httprl">HTTP中存储了文件信息的URL</param>
        /// <returns>解析后的结果</returns>
        List<HttpFileInfo> FindAllFile(string httprl);
        /// <summary>
        /// 进行文件的下载
        /// </summary>
        /// <param name="fileName">下载文件的文件名称</param>
        /// <param name="srcDirPath">本地文件夹路径</param>
        /// <param name="httpUrl">下载文件的网络路径</param>
        DownFileResult DownLoadFile(string fileName, string srcDirPath, string httpUrl);

        /// <summary>
        /// 进行文件下载的异步方法
        /// </summary>
        /// <param name="fileName">下载文件的文件名称</param>
        /// <param name="srcDirPath">本地的文件夹路径</param>
        /// <param name="httpUrl">下载文件的网络路径</param>
        /// <param name="resultCallBack">下载完成后的回调函数</param>
        bool DownLoadFileAsync(string fileName, string srcDirPath, string httpUrl, Action<DownFileResult> resultCallBack);

        /// <summary>
        /// 获取当前这个URL是否能正常访问
        /// </summary>
        /// <param name="url">想要访问的URL</param>
        /// <returns>返回当前URL是否能被正常访问</returns>
        bool GetRequestStatus(string url);

        /// <summary>
        /// 当文件在服务器中是以次为后缀时，使用文件名称+后缀的方式进行存储
        /// 当文件为正常文件时，直接返回文件名
        /// </summary>
        /// <param name="url">访问文件的地址</param>
        /// <returns>文件(包含后缀)名</returns>
        string GetQlFileName(string url);
    }

    /// <summary>
    /// The numeric values are explicit, so reordering members keeps their meaning, and the zero
    /// default reads as SavePathError, not Success.
    /// </summary>
    public enum DownFileResult
    {
        SavePathError = 0, //下载文件过程中发生了未知错误
        RequestError=1,     //下载文件过程中发生请求异常
        Success = 2, //文件下载成功
    }
}

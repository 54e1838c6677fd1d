using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using SyveTra.GigabitSystem.SystemConfig;

namespace SyveTra.GigabitSystem.CloudServerManager.Service
{
    /// <summary>
    /// rcfgx配置文件云端的请求: 树目录, 下载地址, 文件与固件下载.
    /// All traffic goes through HttpClientbase.
    /// </summary>
    public class RcfgxHttpClientV2 : HttpClientbase
    {
        private volatile bool _cancelled;

        /// <summary>
        /// 主机是否可访问
        /// </summary>
        public bool GetHostStatus(string host)
        {
            if (string.IsNullOrEmpty(host))
            {
                return false;
            }
            return !string.IsNullOrEmpty(GetHttpResponse(host));
        }

        public RcfgxResponseV2 GetRcfgxResponse(string host)
        {
            return string.IsNullOrEmpty(host) ? null : GetObjectResponse<RcfgxResponseV2>(host);
        }

        /// <summary>
        /// 新协议: 地址取自云端配置
        /// </summary>
        public RcfgxResponseV2 GetRcfgxResponseNew(CloudServerConfigNew config)
        {
            return GetRcfgxResponse(config?.CN_RcfgxAddr);
        }

        public RcfgxResponseV2 GetRcfgxResponseOptimizate(string host)
        {
            return GetRcfgxResponse(host);
        }

        public string GetFirmwareResponse(string json, CloudServerConfigNew config)
        {
            if (string.IsNullOrEmpty(config?.CN_FrimwareAddr))
            {
                return null;
            }
            return Post(config.CN_FrimwareAddr, json);
        }

        /// <summary>
        /// 按文件ID取下载地址
        /// </summary>
        public RcfgxDownloadResponseV2 GetDownloadResponse(string host, int[] fileIds, out string errMsg, out PingBossErrorCode errCode)
        {
            string result = PostHttpResponse(host, Encoding.UTF8.GetBytes(ConvertJson(fileIds)), out errMsg, out errCode);
            if (string.IsNullOrWhiteSpace(result))
            {
                return null;
            }
            return JsonConvert.DeserializeObject<RcfgxDownloadResponseV2>(result);
        }

        public DownFileResult DownLoadFile(string filepath, string url)
        {
            _cancelled = false;
            byte[] data = GetBytesResponse(url);
            if (data == null || _cancelled)
            {
                return DownFileResult.RequestError;
            }
            try
            {
                string dir = Path.GetDirectoryName(filepath);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                File.WriteAllBytes(filepath, data);
                return DownFileResult.Success;
            }
            catch (Exception)
            {
                return DownFileResult.SavePathError;
            }
        }

        public DownFileResult DownLoadFile(string fileName, string srcDirPath, string httpUrl)
        {
            return DownLoadFile(Path.Combine(srcDirPath, fileName), httpUrl);
        }

        /// <summary>
        /// 下载固件包到指定目录, 文件名取自地址
        /// </summary>
        public bool DownLoadFirmware(string zipUrl, string localFolderPath)
        {
            string name = Path.GetFileName(new Uri(zipUrl).LocalPath);
            return DownLoadFile(name, localFolderPath, zipUrl) == DownFileResult.Success;
        }

        /// <summary>
        /// 取消: 正在进行的下载结果不再保存
        /// </summary>
        public void CancleHttpRequest()
        {
            _cancelled = true;
        }
    }
}

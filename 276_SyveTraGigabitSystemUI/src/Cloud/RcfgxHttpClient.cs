using System.Collections.Generic;
using System.IO;
using SyveTra.GigabitSystem.CloudServerManager;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// rcfgx配置文件云端的请求: 主机状态, 按工厂名查类型树, 节点下的文件列表, 文件下载.
    /// All traffic goes through HttpClientbase.
    /// </summary>
    public class RcfgxHttpClient : HttpClientbase
    {
        // PLACEHOLDER: the request paths of the rcfgx host; no file in the tree names them.
        private const string FindNameLevelItemsUrl = "{0}/api/factory/{1}/levels?name={2}";
        private const string RcfgxFilesUrl = "{0}/api/factory/{1}/levels/{2}/files";

        public bool GetHostStatus(string host)
        {
            if (string.IsNullOrEmpty(host))
            {
                return false;
            }
            return !string.IsNullOrEmpty(GetHttpResponse(host));
        }

        public List<LevelItem> GetFindNameLevelItems(string host, int factoryId, string factoryName)
        {
            if (string.IsNullOrEmpty(host))
            {
                return null;
            }
            return GetObjectResponse<List<LevelItem>>(string.Format(FindNameLevelItemsUrl, host, factoryId, System.Uri.EscapeDataString(factoryName)));
        }

        public ProductResponse GetRxfgxFiles(string host, int factoryId, int levelId)
        {
            if (string.IsNullOrEmpty(host))
            {
                return null;
            }
            return GetObjectResponse<ProductResponse>(string.Format(RcfgxFilesUrl, host, factoryId, levelId));
        }

        public DownFileResult DownLoadFile(string fileName, string srcDirPath, string httpUrl)
        {
            byte[] data = GetBytesResponse(httpUrl);
            if (data == null)
            {
                return DownFileResult.RequestError;
            }
            try
            {
                File.WriteAllBytes(Path.Combine(srcDirPath, fileName), data);
                return DownFileResult.Success;
            }
            catch (IOException)
            {
                return DownFileResult.SavePathError;
            }
        }
    }
}

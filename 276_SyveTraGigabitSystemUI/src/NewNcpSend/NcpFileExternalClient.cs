/*
 * Queries a remote management service for NCP file records and their download details, then hands
 * the actual download to a separate HTTP client. Search and GetDownloadInfo each build an API path
 * and wrap it in a gateway URL through BuildGatewayUrl. They fetch the response text with an
 * inherited method and deserialize it with Json.NET into the data classes at the end of the file.
 * A download uses the downloadUrl from GetDownloadInfo, which is passed to DownloadFile together
 * with a save path. The gateway host comes from the PingBossGatewayHost app setting, or a built-in
 * default when that setting is absent.
 */
using Newtonsoft.Json;
using SyveTra.GigabitSystem.CloudServerManager;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.NewNcpSend
{
    public class NcpFileExternalClient : HttpClientbase
    {
        private const string ListApiPath = "v1/pingboss-management-service/ncp-file/external/list";
        private const string SingleApiPathFormat = "v1/pingboss-management-service/ncp-file/external/single/{0}";
        private const string DefaultGatewayHost = "https://gateway.service.example";
        public const int ReleaseVersionStatus = 1;

        public static bool IsNetworkAvailable() {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>
        /// Returns an empty list for a blank keyword or for a body that deserializes to null or has
        /// no dataList, but returns null when the response text itself is blank, so callers can
        /// tell an empty response from no matches.
        /// </summary>
        public List<NcpFileExternalItem> Search(string keyword) {
            if (string.IsNullOrWhiteSpace(keyword)) {
                return new List<NcpFileExternalItem>();
            }

            string url = BuildGatewayUrl(BuildSearchApiPath(keyword));
            string response = GetHttpResponseForPingbossDownload(url);
            if (string.IsNullOrWhiteSpace(response)) {
                return null;
            }

            NcpFileSearchResponse parsedResponse = JsonConvert.DeserializeObject<NcpFileSearchResponse>(response);
            if (parsedResponse == null || parsedResponse.dataList == null) {
                return new List<NcpFileExternalItem>();
            }

            // Example: release items with publishTime 200 and 100 come back in that order, and an
            // item with versionStatus 2 is dropped.
            return parsedResponse.dataList
                .Where(item => item.versionStatus == ReleaseVersionStatus)
                .OrderByDescending(item => item.publishTime)
                .ToList();
        }

        /// <summary>
        /// Returns null for a blank id, a blank response, or a payload without a usable
        /// downloadUrl, so any non-null result has downloadUrl set.
        /// </summary>
        public NcpFileDownloadInfo GetDownloadInfo(string fileId) {
            if (string.IsNullOrWhiteSpace(fileId)) {
                return null;
            }

            string url = BuildGatewayUrl(BuildSingleApiPath(fileId));
            string response = GetHttpResponseForPingbossDownload(url);
            if (string.IsNullOrWhiteSpace(response)) {
                return null;
            }

            NcpFileDownloadInfo downloadInfo = JsonConvert.DeserializeObject<NcpFileDownloadInfo>(response);
            if (downloadInfo == null || string.IsNullOrWhiteSpace(downloadInfo.downloadUrl)) {
                return null;
            }

            return downloadInfo;
        }

        /// <summary>
        /// Creates a new RcfgxHttpClientV2 on every call and uses none of this client's settings.
        /// </summary>
        public DownFileResult DownloadFile(string saveFilePath, string downloadUrl) {
            return new SyveTra.GigabitSystem.CloudServerManager.Service.RcfgxHttpClientV2().DownLoadFile(saveFilePath, downloadUrl);
        }

        /// <summary>
        /// The trimmed, escaped keyword fills both placeholders, so the filter matches a fileId or
        /// an orderNo equal to it; for example, "AB 1" becomes "AB%201" in both places.
        /// </summary>
        private static string BuildSearchApiPath(string keyword) {
            string encodedKeyword = Uri.EscapeDataString(keyword.Trim());
            return string.Format("{0}?filter=fileId%20eq%20{1}%20or%20orderNo%20eq%20{2}", ListApiPath, encodedKeyword, encodedKeyword);
        }

        /// <summary>
        /// Trimming and escaping keep spaces or slashes in the id from changing the path segment.
        /// </summary>
        private static string BuildSingleApiPath(string fileId) {
            return string.Format(SingleApiPathFormat, Uri.EscapeDataString(fileId.Trim()));
        }

        private static string BuildGatewayUrl(string apiPath) {
            // TrimEnd prevents a double slash when the configured host ends with '/'.
            string gatewayHost = ConfigurationManager.AppSettings["PingBossGatewayHost"] ?? DefaultGatewayHost;
            gatewayHost = gatewayHost.TrimEnd('/');
            // The API path is Base64-encoded into the calrano query value, so its own query string
            // travels inside one parameter; the gateway URL carries only that one parameter.
            return string.Format("{0}/gateway/apis?calrano={1}", gatewayHost, Convert.ToBase64String(Encoding.UTF8.GetBytes(apiPath)));
        }
    }

    public class NcpFileSearchResponse
    {
        /// <summary>
        /// Null when the field is missing from the response, which Search treats as no results.
        /// </summary>
        public List<NcpFileExternalItem> dataList { get; set; }
    }

    public class NcpFileExternalItem
    {
        public string orderNo { get; set; }
        public string cabinetModel { get; set; }
        /// <summary>
        /// Search keeps only items whose value equals ReleaseVersionStatus.
        /// </summary>
        public int versionStatus { get; set; }
        public int versionNumber { get; set; }
        public string fileId { get; set; }
        public string fileName { get; set; }
        public Manufacture manufacture { get; set; }
        public NcpManufacture ncpManufacture { get; set; }
        /// <summary>
        /// Search sorts on this value in descending order, so the largest value comes first.
        /// </summary>
        public long publishTime { get; set; }
        public string author { get; set; }
        public string publisher { get; set; }
        public List<Manufacture> shareManufacture { get; set; }
    }

    public class NcpManufacture
    {
        public string nameCn { get; set; }
        public string nameEn { get; set; }
        public int id { get; set; }
    }

    public class Manufacture
    {
        public string nameCn { get; set; }
        public string nameEn { get; set; }
        public int muid { get; set; }
    }

    public class NcpFileDownloadInfo
    {
        /// <summary>
        /// Must be non-blank for GetDownloadInfo to return this object.
        /// </summary>
        public string downloadUrl { get; set; }
        public string fileMd5 { get; set; }
        public long fileSizeBytes { get; set; }
    }
}

// Stand-in for the Aliyun OSS object-storage client (a cloud service). It never reaches a
// network: every upload is refused with HTTP 503, so callers take their failure path.
using System.Net;
using Aliyun.OSS.Model;

namespace Aliyun.OSS
{
    public class OssClient
    {
        private readonly string _endpoint;

        public OssClient(string endpoint, string accessKeyId, string accessKeySecret)
        {
            _endpoint = endpoint;
        }

        /// <summary>
        /// Uploads nothing; the result says the service is unavailable.
        /// </summary>
        public PutObjectResult PutObject(string bucketName, string key, string fileToUpload)
        {
            return new PutObjectResult { HttpStatusCode = HttpStatusCode.ServiceUnavailable };
        }
    }
}

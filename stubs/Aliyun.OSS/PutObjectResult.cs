// Part of the Aliyun OSS stand-in (a cloud service): the result of an upload that never left
// the machine.
using System.Net;

namespace Aliyun.OSS.Model
{
    public class PutObjectResult
    {
        public HttpStatusCode HttpStatusCode { get; set; }
    }
}

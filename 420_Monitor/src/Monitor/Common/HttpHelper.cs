/*
 * Resolves a possibly relative address against a base address and returns it as a Uri or a string.
 */
using System;
using System.Web;

namespace Monitor.Common
{
    public class HttpHelper
    {
        /// <summary>
        /// 将相对路径转换成绝对路径
        /// </summary>
        public static Uri CombineUri(string baseUri, string relativeOrAbsoluteUri)
        {
            Uri baseuri = new Uri(baseUri);
            Uri uri = new Uri(baseuri, relativeOrAbsoluteUri);
            return uri;
        }

        public static string CombineUriToString(string baseUri, string relativeOrAbsoluteUri)
        {
            Uri baseuri = new Uri(baseUri);
            Uri uri = new Uri(baseuri, relativeOrAbsoluteUri);
            return uri.ToString();
        }
    }
}

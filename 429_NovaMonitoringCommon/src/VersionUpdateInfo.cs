/*
 * Carries a version string, an MD5 value and a URL as a plain serializable object.
 */
using System;


namespace Nova.Monitoring.Common
{
    public class VersionUpdateInfo
    {

        /// <summary>
        /// Json.NET reads and writes each property under the upper-case key given in its attribute.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("VERSION")]
        public string Version { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("MD5")]
        public string MD5 { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("URL")]
        public string Url { get; set; }
    }
}

/*
 * Plain data classes that Newtonsoft.Json fills from the update server's replies and that carry
 * one device's identity. Frm_DownLoadFile sends CardInfoBase's product, platform and
 * platformSystem as query filters, reads a SearchPackageInfo back, and turns each chosen
 * PackageInfo into a download and then an upgrade task.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Log;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.UI
{
    public class PackageInfo
    {
        public int id { get; set; }
        public string packageName { get; set; }
        /// <summary>
        /// Frm_DownLoadFile reads characters 1–6 as three two-digit numbers and characters 9–12 as
        /// an iteration, so it needs at least 13 characters; package lists are ordered by plain
        /// string comparison of this value.
        /// </summary>
        public string packageVersion { get; set; }
        public string product { get; set; }
        public string packageDesc { get; set; }
        public string downloadAddress { get; set; }
        public string md5 { get; set; }
        /// <summary>
        /// Kept as text but parsed with long.Parse before download and upgrade, so a non-numeric
        /// value throws there.
        /// </summary>
        public string size { get; set; }
        public string platform { get; set; }
        public string platformSystem { get; set; }
        public int deviceType { get; set; }
        public string deviceModel { get; set; }
        public int offMeter { get; set; }
        public string deviceReformType { get; set; }
        public string dependency { get; set; }
        public int createTime { get; set; }
        public int updateTime { get; set; }

    }

    public class CardInfoBase
    {
        public string sn { get; set; }
        public string product { get; set; }
        public string platform { get; set; }
        public string platformSystem { get; set; }
        /// <summary>
        /// Dotted form with at least four parts whose first three parse as integers, such as
        /// "1.5.2.0300".
        /// </summary>
        public string version { get; set; }
    }

    public class SearchPackageInfo
    {
        /// <summary>
        /// A download goes ahead only when this is 200 and data holds at least one package.
        /// </summary>
        public int http_code;
        public List<PackageInfo> data;
        public List<int> status;
    }

    public class ProductInfo
    {
        public string tupid;
        public string attribute_id;
        public string attribute_type;
        public string name;
    }

    public class PlatformInfo
    {
        public string tupid;
        public string attribute_id;
        public string attribute_type;
        public string name;
    }

    public class PlatformSystem
    {
        public string tupid;
        public string attribute_id;
        public string attribute_type;
        public string name;

    }    
}

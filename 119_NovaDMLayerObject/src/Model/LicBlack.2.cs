/*
 * Data holder for a list of MAC code strings, which starts empty, together with a file type, an
 * export time and a version.
 */
using System;
using System.Collections.Generic;

namespace Nova.DMLayer.Object.Model
{
    public class LicBlack
    {
        public List<string> MacCode { get; set; } = new List<string>();
        public string FileType { get; set; }
        public DateTime ExportTime { get; set; }
        public string Version { get; set; }
    }
}

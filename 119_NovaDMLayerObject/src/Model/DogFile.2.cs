/*
 * Data holder that pairs a file GUID, an export time and a version with a dictionary of
 * Authorizing entries keyed by string.
 */
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using System;
using System.Collections.Generic;

namespace Nova.DMLayer.Object.Model
{
    public class DogFile
    {
        public string FileGUID { get; set; }

        public Dictionary<string, Authorizing> DogList { get; set; }

        public DateTime ExportTime { get; set; }

        public string DogVersion { get; set; }
    }
}

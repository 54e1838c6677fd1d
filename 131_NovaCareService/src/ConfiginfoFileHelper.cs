/*
 * Loads scan board records once from ScanBordInfo.xml in a Config folder one level above the
 * application base directory, and looks up a scan board name by module ID. The static constructor
 * fills the shared list before any member is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ScanBoardConfig;
using System.IO;

namespace Nova.Care.Service
{
    public class ConfiginfoFileHelper
    {
        static string ScanBordInfoXml = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"..\Config\ScanBordInfo.xml"));
        public static List<ScanBordInfo> ScanBordInfoModleNames { get; }
        static ConfiginfoFileHelper()
        {
            List<ScanBordInfo> scanBordInfoModleNames;
            ConfiginfoFile.ReadScanBordInfoFromFile(ScanBordInfoXml, out scanBordInfoModleNames);
            ScanBordInfoModleNames = scanBordInfoModleNames;
        }
        public string GetScanBoardName(int modelid) {
            // The first record whose ModuleID matches supplies the name. Both "no match" (null)
            // and an empty name come back as an empty string.
            string _returnvalue = ConfiginfoFileHelper.ScanBordInfoModleNames.Where(a => a.ModuleID == modelid).Select(a => a.ScanBordName).FirstOrDefault();
            return string.IsNullOrEmpty(_returnvalue)? "" : _returnvalue;
        }
    }
}

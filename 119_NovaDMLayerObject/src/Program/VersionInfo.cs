/*
 * Plain holder of version-info strings in public fields. The firmware entries carry a FileName
 * suffix, and nothing here checks their values.
 */
using System;

namespace Nova.DMLayer.Object.Program
{
    public class VersionInfo
    {
        public string Name;
        public string SenderMCUFileName;
        public string SenderFPGAFileName;
        public string SenderAnotherFPGAFileName;
        public string ScanBoardFPGAFileName;
        public string ScanBoardModel;
        public string SenderModel;
        public string ModuleMCUFileName;
        public string ScanBoardMCUFileName;
        public string ScanBoardMCUModel;
        public string ScanBoardFontLib;
    }
}

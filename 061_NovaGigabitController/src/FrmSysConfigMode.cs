using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>The result of sending a system configuration file to the hardware.</summary>
    public enum SendConfigResult
    {
        SendFailed,
        SendSuccess
    }

    /// <summary>
    /// The system-configuration window whose result FormMain reads back (ReadRxCfgxAndInitFrm,
    /// CreatePingBossDialog): the configuration it read or sent for the selected port, the files
    /// that exist in it and whether the screens of every port changed.
    /// </summary>
    public class FrmSysConfigMode : Form
    {
        public ILCTServerBaseProxy ServerProxy { get; set; }
        public SendConfigResult SendSysCfgRes { get; set; } = SendConfigResult.SendFailed;
        public string SelectedPortName { get; set; }
        public NSCardType HWCardType { get; set; }
        public SenderProperty SenderProp { get; set; }
        public ScanBoardProperty ScanBoardProp { get; set; }
        public ScanBoardProgramVersion ScanBoardInfo { get; set; }
        public GraphicsDVIPortInfo GraphicsDVIInfo { get; set; }
        public List<ILEDDisplayInfo> LEDDisplayInfo { get; set; }
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict { get; set; }
        public VersionConfig VersionConfigInfo { get; set; }
        public DirScannerPropertyGroup DirScannerPropertyGroupInfo { get; set; }
        public bool ExistSenderCfgFile { get; set; }
        public bool ExistScanCfgFile { get; set; }
        public bool ExistScreenCfgFile { get; set; }
        public List<SenderRedundancyInfo> SenderReduInfoList { get; set; }
        public List<SenderModulationInfo> SenderModulationInfoList { get; set; }
        public Dictionary<string, List<SenderRedundancyInfo>> SenderReduInfoDic { get; set; }
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic { get; set; }
        public bool IsAllCommInfoChanged { get; set; }
        public bool IsFromWeb { get; set; }
        public string NodeStr { get; set; }
        public string FilePath { get; set; }

        public FrmSysConfigMode()
        {
            Name = "FrmSysConfigMode";
            Text = "FrmSysConfigMode";
        }
    }
}

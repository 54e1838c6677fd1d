using System.Collections.Generic;
using Nova.Lct.Framework.Common.Config;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The fields of UC_MannualAdjust that no file of this part declares; names and types as 176's
    /// UC_FactroySetting (whose CLASS_NAME is "UC_MannualAdjust") declares them, the rest from their use.
    /// </summary>
    public partial class UC_MannualAdjust
    {
        private static readonly char SCANBORDADDR_SEPERATE = '-';
        private static float MaxBrightPercent = 100f;
        private static float MaxFixeledBrightValue = 255f;
        private System.ComponentModel.IContainer components = null;
        private readonly string COLORTEMP_MAPPING_FILENAME = Common.ConstValue.COMMONDATA_PATH + "\\" + "ColorTRGBMapping.bin";
        private bool _bColorTempTableSuccess = false;
        private Nova.Correct.ComputeCommon.CommonMethod _calColorTemp = new Nova.Correct.ComputeCommon.CommonMethod();
        private ChipRegistorConfigBase _chipRegistorInfo;
        private List<AddColorRestoreInfo> _colorRestoreAddInfoList = new List<AddColorRestoreInfo>();
        private string _colorRestoreFilePath = "";
        private List<ColorRestoreInfoList> _colorRestoreInfoList = new List<ColorRestoreInfoList>();
        private ColorRestoreInfo _defaultRestoreInfo;
        private List<ColorRestoreInfoList> _defaultRestoreInfoList = new List<ColorRestoreInfoList>();
        private ColorTempBrightInfo _colorTempBrightInfo = new ColorTempBrightInfo();
        private Dictionary<int, ColorTempRGBMapping> _colorTempList = new Dictionary<int, ColorTempRGBMapping>();
        private ColorTempTable _colorTempTable = new ColorTempTable();
        private ColorTempTableXml _colorTempTableFile = null;
        private string _colorTempTableFilePath = "";
        private Dictionary<string, List<ScreenPortAddrInfo>> _curAllScreenPortAddrDic;
        private Dictionary<string, List<ScreenSenderAddrInfo>> _curAllScreenSenderAddrDic;
        private Dictionary<string, List<SenderRedundancyInfo>> _curSenderRedundancyDic = null;
        private CurChipInfo _curDisplayChipInfo;
        private Form_ProfessorSetting _frmProfessor = null;
        private byte[] _gainDataBytes;
        private GammaTableType _gammaTableType = GammaTableType.GammaTable;
        private bool _isContinueWhenSomeScreenInvalid = false;
        private PhysicalDisplayInfo _physicalDisplayInfo;
        private ReadScanBoardParameters _readScanBoardParameter;
        private Dictionary<string, Dictionary<string, SenderRedundancyInfo>> _redundancyInfoDicDic;
        private object _redundancyInfoObj = new object();
        private SaveDataToHWInfo _saveDataToHWInfo;
        private ScanBoardProperty _scanBoardProp;
        private string _scrName = "";
        private Dictionary<ChipType, ChipInfo> _screenGainStepInfoDict = new Dictionary<ChipType, ChipInfo>();
        private GainInfo _sendGainInfo = new GainInfo();
        private ILCTServerBaseProxy _serverProxy = null;
        private UC_OneScr_ColorRestore_VM _viewModel = null;
        private int _displayIndex = 0;
        private GammaAdjustmentType _gammaAdjustType = GammaAdjustmentType.FixeledValue;
        private ColorTempAdjustmentType _colorTempAdjustType = ColorTempAdjustmentType.CustomValue;
        private GammaAdjustInfo _curGammaAdjustInfo = new GammaAdjustInfo();
        private object _frmDisposeObj = new object();
        private bool _frmIsDispose;
        private bool _frmIsFirstVisible = true;
        private bool _IsOpen22Bit;
        private bool _isCheckCahnged;
        private bool _isCommunicateSuccWithBT;
        private bool _isContrastStrength;
        private bool _isEnableGamutMode;
        private bool _isLoadGainValue;
        private bool _isRefreshBrightness;
        private bool _isSaveDataSuccess;
        private bool _isSetOptimizeGammaInfo;
        private bool _isSuperDrive;
        private bool _isSupportSingleGamma;
        private bool _useBrightNum;
        private bool _useMaxBright;
        private int _low_effect;
        private byte _globalBright;
        private string _screenInfoPath = "";
        private string _factroySettingFilePath = "";
        private int _selectedColorGamutIndex;
        private int _selectedColorTempIndex;
        private string _selectedColorTempValue = "";
        private int _selectedPopButtonIndex = -1;
        private string _strGlobalBright = "";
        private string _strRBright = "";
        private string _strGBright = "";
        private string _strBBright = "";
        private string _strGain = "";
        public string SelectedColorGamutValue { get; set; } = "";
    }
}

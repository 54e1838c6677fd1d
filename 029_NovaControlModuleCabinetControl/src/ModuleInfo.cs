using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Language;

namespace Nova.Control.ModuleCabinetControl
{
    /// <summary>
    /// 灯板列表中的一行：灯板库中的ID加灯板属性，供表格绑定显示
    /// </summary>
    public class ModuleInfo
    {
        private string _proxyLanName = "";
        private int _id = 0;
        private LEDModuleProperty _moduleProp = null;
        private List<string> _dataDirectStr = new List<string>();
        private List<string> _driverChipStr = new List<string>();
        private List<string> _scanStr = new List<string>();
        private List<string> _decodeStr = new List<string>();
        private List<string> _oePolarityStr = new List<string>();

        public ModuleInfo()
            : this("")
        {
        }

        public ModuleInfo(string proxyLanName)
        {
            _proxyLanName = proxyLanName;
            UpDateLanguage();
        }

        public ModuleInfo(int id, LEDModuleProperty moduleProp, string proxyLanName)
            : this(proxyLanName)
        {
            _id = id;
            _moduleProp = moduleProp;
        }

        public string ID { get { return _id.ToString(); } }
        public string Name { get { return _moduleProp.Name; } }
        public int ModulePixelCols { get { return _moduleProp.ModulePixelCols; } }
        public int ModulePixelRows { get { return _moduleProp.ModulePixelRows; } }
        public string DataDirectType { get { return EnumTextList.Text(_dataDirectStr, (int)_moduleProp.DataDirectType, _moduleProp.DataDirectType); } }
        public string DriverChipType { get { return EnumTextList.Text(_driverChipStr, (int)_moduleProp.DriverChipType, _moduleProp.DriverChipType); } }
        public string Scan { get { return EnumTextList.Text(_scanStr, (int)_moduleProp.ScanType - 1, _moduleProp.ScanType); } }
        public string DecType { get { return EnumTextList.Text(_decodeStr, (int)_moduleProp.DecType, _moduleProp.DecType); } }
        public string OEPolarity { get { return EnumTextList.Text(_oePolarityStr, (int)_moduleProp.OEPolarity, _moduleProp.OEPolarity); } }
        public int TotalPointInTable { get { return _moduleProp.TotalPointInTable; } }
        public byte DataGroup { get { return _moduleProp.DataGroup; } }
        public string ScanABCDCode { get { return EnumTextList.Join(_moduleProp.ScanABCDCode); } }
        public string RGBCode { get { return EnumTextList.Join(_moduleProp.RGBCode); } }
        public string DataGroupSequence { get { return EnumTextList.Join(_moduleProp.DataGroupSequence); } }
        public string RowsCtrlByDataGroup { get { return EnumTextList.Join(_moduleProp.RowsCtrlByDataGroup); } }

        public LEDModuleProperty ModuleProp { get { return _moduleProp; } }

        /// <summary>数据方向文本，下标为DataDirectionType的值</summary>
        public List<string> DataDirectStr { get { return _dataDirectStr; } }
        /// <summary>驱动芯片文本，下标为ChipType的值</summary>
        public List<string> DriverChipStr { get { return _driverChipStr; } }
        /// <summary>扫描类型文本，下标为ScanType的值减1</summary>
        public List<string> ScanStr { get { return _scanStr; } }
        /// <summary>译码方式文本，下标为DecodeType的值</summary>
        public List<string> DecodeStr { get { return _decodeStr; } }
        /// <summary>OE极性文本，下标为OEPolarityType的值</summary>
        public List<string> OEPolarityStr { get { return _oePolarityStr; } }

        /// <summary>
        /// 按代理语言文件重建枚举显示文本
        /// </summary>
        public void UpDateLanguage()
        {
            ProtocalLanguageParser parser = new ProtocalLanguageParser(_proxyLanName);
            _dataDirectStr = EnumTextList.Build(typeof(DataDirectionType), 0, parser);
            _driverChipStr = EnumTextList.Build(typeof(ChipType), 0, parser);
            _scanStr = EnumTextList.Build(typeof(ScanType), 1, parser);
            _decodeStr = EnumTextList.Build(typeof(DecodeType), 0, parser);
            _oePolarityStr = EnumTextList.Build(typeof(OEPolarityType), 0, parser);
        }
    }
}

/*
 * Copies a scan board's size, logical data group count and LED module driver, decode and scan
 * settings into public fields, then serializes the object to a JSON string. Until that call, the
 * fields keep the default values shown here.
 */
using SyveTra.GigabitSystem.Common;
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.Common
{
    public class CabinetBaseInfo
    {
        public int Width = 32;
        public int Height = 16;

        public ChipType DriverChipType = ChipType.Chip_MBI5264; //译码芯片型号
        public int LogicalDataGroupNum = 8;//逻辑数据组数
        public DecodeType DecType = DecodeType.Two; // 译码方式
        public ScanType ScanType = ScanType.Dynamic;//扫描方式

        public int ModulePixelCols = 16;//模块点列数  
        public int ModulePixelRows = 8;//模块点行数


        public byte DriverTypePro;//驱动独有参数//驱动芯片类型
        public byte DecodeTypePro;//译码芯片类型
        /// <summary>
        /// Overwrites every field from sbProp and its StandardLedModuleProp before serializing, so
        /// the JSON describes the passed board rather than the defaults, and this instance stays
        /// changed afterwards.
        /// </summary>
        public string GetCabinetBaseInfoJson(ScanBoardProperty sbProp)
        {
            Width = sbProp.Width;
            Height = sbProp.Height;
            LogicalDataGroupNum = sbProp.LogicalDataGroupNum;
            DriverChipType = sbProp.StandardLedModuleProp.DriverChipType;
            DriverTypePro = sbProp.StandardLedModuleProp.DriverTypePro;
            DecType = sbProp.StandardLedModuleProp.DecType;
            DecodeTypePro = sbProp.StandardLedModuleProp.DecodeTypePro;
            ScanType = sbProp.StandardLedModuleProp.ScanType;
            ModulePixelCols = sbProp.StandardLedModuleProp.ModulePixelCols;
            ModulePixelRows = sbProp.StandardLedModuleProp.ModulePixelRows;
            // Newtonsoft serializes the public fields; the two byte fields are 0 unless the
            // assignments above set them.
            return JsonConvert.SerializeObject(this);
        }


    }
}

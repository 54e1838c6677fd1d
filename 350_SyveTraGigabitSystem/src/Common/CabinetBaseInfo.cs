/*
 * Holds a cabinet's scan-board size, data-group count and LED-module chip, decode and scan
 * settings, and turns them into a JSON string. GetCabinetBaseInfoJson first overwrites all ten
 * public fields from a ScanBoardProperty and then serializes the instance.
 */
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.Common
{
    public class CabinetBaseInfo
    {
        /// <summary>
        /// 	IC型号
        /// </summary>
        public ChipType DriverChipType = ChipType.Chip_MBI5264;
        public byte DriverTypePro;
        public byte DecodeTypePro;

		/// <summary>
		/// 扫描板带载宽度值
		/// </summary>
		public int Width = 32;
		/// <summary>
		/// 扫描板带载高度值
		/// </summary>
		public int Height = 16;
		/// <summary>
		/// 逻辑上数据组总数
		/// </summary>
		public int LogicalDataGroupNum = 8;

        /// <summary>
        /// 译码方式
        /// </summary>
        public DecodeType DecType = DecodeType.DecType_2_27_LS9795_GENERALDEC;
        /// <summary>
        /// 扫描方式
        /// </summary>
        public ScanType ScanType = ScanType.ScanType_8;

        /// <summary>
        /// 逻辑上一小块屏模组的列数
        /// </summary>
        public int ModulePixelCols = 16;
        /// <summary>
        /// 逻辑上一小块屏模组的行数
        /// </summary>
        public int ModulePixelRows = 8;

        /// <summary>
        /// Mutates this instance, so it keeps the copied values after returning. sbProp and its
        /// StandardLedModuleProp must be non-null.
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

			// Json.NET serializes every public field with default settings, so the enum fields
			// come out as numbers, not names.
			return JsonConvert.SerializeObject(this);
        }
    }
}

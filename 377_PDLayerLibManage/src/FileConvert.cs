using Nova.DMLayer.Common;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Utilities;
using PDLayer.LibManage;

namespace Nova.DMLayer.Object
{
    /// <summary>
    /// 箱体文件对象与箱体库列表信息之间的转换。它用到本库的 CabinetLibInfo，所以放在库管理这一层
    /// </summary>
    public static class FileConvert
    {
        /// <summary>
        /// 由箱体文件对象得到其在箱体库列表中的信息；对象为空时返回 null
        /// </summary>
        public static CabinetLibInfo CabFileToCabinetLibInfo(ReceiverCard file)
        {
            var construction = file?.ConstData?.CabinetConstructionInfo;
            if (construction == null)
            {
                return null;
            }
            var property = construction.FilePropertySet ?? new CabinetPropertySet.CabinetFilePropertySet();
            var info = new CabinetLibInfo()
            {
                CabinetName = property.Name,
                Width = construction.Width,
                Height = construction.Height,
                FolderId = property.FolderId,
                CabinetReport = property.CabinetReportName,
                Manufacturer = property.Manufacturer,
                DriverChip = ModuleChipTypeHelper.GetChipName(new ModuleChipType(construction.ModuleDriverChipType)),
                DecodeChip = ModuleChipTypeHelper.GetDecodeTypeNameStr((ModuleDecodeType)construction.ModuleDecodeChipType, construction.ModuleDecodeTypePro),
                ScanCount = (byte)construction.ModuleScanType,
                ModifyTime = property.ModifiedTime,
                State = property.Status,
                NewState = property.NewState,
                StateInfo = property.StatusInfo,
                AmendmentNum = property.AmendmentNum,
                NCPPublishNum = property.NCPPublishNum,
            };
            if (file.Program != null)
            {
                info.ReceiveCardType = file.Program.FileModel;
                info.ProgramName = file.Program.ProgramName;
                info.Version = file.Program.Version;
                info.MCUVersion = file.Program.MCUVersion;
                info.MCUNote = file.Program.MCUNote;
                info.FPGAVersion = file.Program.FPGAVersion;
                info.FPGANote = file.Program.FPGANote;
            }
            return info;
        }

        /// <summary>
        /// JSON 文本转为对象；文本为空或不是该对象时返回默认值
        /// </summary>
        public static T ToObject<T>(string json)
        {
            return JsonUtils.ToObject<T>(json);
        }
    }
}

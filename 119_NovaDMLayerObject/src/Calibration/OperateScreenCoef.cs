/*
 * Newtonsoft.Json shapes for querying, deleting and uploading coefficients. OperateCoefInfo
 * applies one operation and one coefficient type to a list of cabinet IDs. The two upload types
 * hold a screen ID, a correction mode and DbCoefInfo entries. Each DbCoefInfo points at a file and
 * maps devices to cabinets and modules through CabinetModuleItem and DeviceCabinetList with
 * CabinetSnInfo.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Nova.DMLayer.Object.Calibration
{
    /// <summary>
    /// Unlike the export types, CoefficientType here is a single int, so each request names one
    /// type; the labels its comment gives for codes 1 and 2 differ from those on the export types.
    /// </summary>
    public class OperateCoefInfo
    {
        /// <summary>
        /// 对应cabinetID数组
        /// </summary>
        [JsonProperty("idList")]
        public List<ulong> IdList { get; set; }

        /// <summary>
        /// 操作类型1:查询，0：删除
        /// </summary>
        [JsonProperty("operateType")]
        public int OperateType { get; set; }

        /// <summary>
        /// 系数类型 0：真实系数，1：C1层系数，2：Cm层系数，3：低灰系数，4：粗调系数，5：一层边缘，6：多层边缘
        /// </summary>
        [JsonProperty("coefficientType")]
        public int CoefficientType { get; set; }
    }

    public class UploadCalibrationCoef
    {
        [JsonProperty("coefficientDBInfo")]
        public List<DbCoefInfo> CoefficientDbInfo { get; set; }

        /// <summary>
        /// 屏ID
        /// </summary>
        [JsonProperty("screenID")]
        public string ScreenId { get; set; }
        [JsonProperty("correctionMode")]
        public int CorrectionMode { get; set; }
    }

    /// <summary>
    /// Field for field identical to UploadCalibrationCoef, JSON keys included, so the same JSON
    /// deserializes into either type.
    /// </summary>
    public class FullScreenCoefficientUpload
    {
        [JsonProperty("coefficientDBInfo")]
        public List<DbCoefInfo> CoefficientDbInfo { get; set; }

        /// <summary>
        /// 屏ID
        /// </summary>
        [JsonProperty("screenID")]
        public string ScreenId { get; set; }
        [JsonProperty("correctionMode")]
        public int CorrectionMode { get; set; }
    }

    /// <summary>
    /// Holds two device-to-cabinet mappings: CabinetModules groups cabinet and module IDs by
    /// device, while IdList adds per-cabinet serial numbers.
    /// </summary>
    public class DbCoefInfo
    {
        /// <summary>
        /// 导入导出路径
        /// </summary>
        [JsonProperty("filePath")]
        public string FilePath { get; set; }

        /// <summary>
        /// 机箱号和机箱内模块号列表
        /// </summary>
        [JsonProperty("cabinetModules")]
        public List<ExportCabinetCoef.CabinetModuleItem> CabinetModules { get; set; }

        /// <summary>
        /// 系数类型数组：0真实系数，1ACc均值系数，2高灰均值系数，3低灰均值系数，4粗调系数，5边缘1层系数，5 边缘多层系数
        /// </summary>
        [JsonProperty("coefficientType")]
        public List<int> CoefficientType { get; set; }

        /// <summary>
        /// 二级驱动对应的机箱ID和机箱号列表
        /// </summary>
        [JsonProperty("idList")]
        public List<DeviceCabinetList> IdList { get; set; }
    }

    public class DeviceCabinetList
    {
        /// <summary>
        /// 二级驱动
        /// </summary>
        [JsonProperty("deviceKey")]
        public string DeviceKey { get; set; }

        [JsonProperty("cabinetInfos")]
        public List<CabinetSnInfo> CabinetInfos { get; set; }
    }

    /// <summary>
    /// Each entry links a cabinet ID and a module ID to an origin and a target serial number.
    /// </summary>
    public class CabinetSnInfo
    {
        [JsonProperty("cabinetID")]
        public long CabinetId { get; set; }

        [JsonProperty("originSN")]
        public string OriginSn { get; set; }

        [JsonProperty("moduleID")]
        public string ModuleId { get; set; }

        [JsonProperty("targetSN")]
        public string TargetSn { get; set; }
    }
}

/*
 * Newtonsoft.Json request shapes for coefficient files. ParseCoefModel describes a file to parse,
 * the objects it targets and a result flag. ExportScreenCoef exports by screen, while
 * ExportCabinetCoef exports by device, cabinet and module through nested CabinetModuleItem
 * entries. Coefficient types travel as integer codes in lists, so one request can name several
 * types.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Nova.DMLayer.Object.Calibration
{
    /// <summary>
    /// ParseResult sits in the same object as the request fields, so one instance can carry both
    /// the input and the outcome; when the key is absent it deserializes as false.
    /// </summary>
    public class ParseCoefModel
    {
        //0：屏，按二级设备；1按机箱
        [JsonProperty("correctObject")]
        public int CorrectObject { get; set; }

        /// <summary>
        /// Serial numbers of the objects chosen by CorrectObject: screens by second-level device
        /// for 0, or cabinets for 1.
        /// </summary>
        [JsonProperty("objSNList")]
        public List<string> ObjSnList { get; set; }

        /// <summary>
        /// 导出系数类型
        /// </summary>
        [JsonProperty("coefficientType")]
        public List<int> CoefficientType { get; set; }

        [JsonProperty("size")]
        public CalibrationScreenSize Size { get; set; }

        /// <summary>
        /// 多层校正层数，为0代表不是多层校正系数
        /// </summary>
        [JsonProperty("multilayerNum")]
        public int MultilayerNum { get; set; }

        /// <summary>
        /// 系数文件路径
        /// </summary>
        [JsonProperty("filePath")]
        public string FilePath { get; set; }
        [JsonProperty("parseResult")]
        public bool ParseResult { get; set; }
    }

    public class ExportScreenCoef
    {
        [JsonProperty("screenID")]
        public string ScreenId { get; set; }

        [JsonProperty("path")]
        public string Path { get; set; }

        /// <summary>
        /// 系数类型数组：0真实系数，1Cc均值系数，2高灰均值系数，3低灰均值系数，4粗调系数，5边缘1层系数，5 边缘多层系数
        /// </summary>
        [JsonProperty("coefficientType")]
        public List<int> CoefficientType { get; set; }
    }

    public class ExportCabinetCoef
    {
        /// <summary>
        /// 导入导出路径
        /// </summary>
        [JsonProperty("path")]
        public string Path { get; set; }

        /// <summary>
        /// 导出类型：导出到二级设备，导出数据协议盒子0, 导出到显示屏1，导出到机箱2
        /// </summary>
        [JsonProperty("objType")]
        public int ObjType { get; set; }

        /// <summary>
        /// 系数类型数组：0真实系数，1Cc均值系数，2高灰均值系数，3低灰均值系数，4粗调系数，5边缘1层系数，5 边缘多层系数
        /// </summary>
        [JsonProperty("coefficientType")]
        public List<int> CoefficientType { get; set; }

        /// <summary>
        /// 机箱号和机箱内模块号列表
        /// </summary>
        [JsonProperty("cabinetModules")]
        public List<CabinetModuleItem> CabinetModules { get; set; }

        /// <summary>
        /// Nested, so DbCoefInfo refers to it as ExportCabinetCoef.CabinetModuleItem; CabinetIds
        /// and ModuleIds are separate lists, and nothing here pairs a module with its cabinet.
        /// </summary>
        public class CabinetModuleItem
        {
            /// <summary>
            /// 二级驱动
            /// </summary>
            [JsonProperty("deviceKey")]
            public string DeviceKey { get; set; }

            /// <summary>
            /// 机箱ID号列表
            /// </summary>
            [JsonProperty("cabinetIDs")]
            public List<long> CabinetIds { get; set; }

            /// <summary>
            /// 模块ID列表
            /// </summary>
            [JsonProperty("moduleIDs")]
            public List<string> ModuleIds { get; set; }
        }
    }
}

/*
 * JSON-mapped cabinet configuration made of a cabinet type and a list of solutions. Each solution
 * has an id, Chinese and _En names and descriptions, a debug-effects permission, and tab items
 * with their dependencies.
 */
using Common.Public.Enums;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Common.Public.Models
{
    /// <summary>
    /// 箱体配置实体
    /// </summary>
    public class CabinetConfigModel
    {

        /// <summary>
        /// StringEnumConverter stores the enum member name instead of its number. Renaming a
        /// CabinetType member therefore stops existing JSON from loading into it.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public CabinetType CabinetType { get; set; }


        public List<CabinetSolutionConfigModel> CabinetSolution { get; set; }
    }

    /// <summary>
    /// 箱体配置下箱体方案实体
    /// </summary>
    public class CabinetSolutionConfigModel
    {
        public int CabinetSolutionTypeId { get; set; }

        public string CabinetSolutionType { get; set; }

        public string CabinetSolutionType_En { get; set; }

        public string CabinetSolutionDescription { get; set; }

        public string CabinetSolutionDescription_En { get; set; }

        /// <summary>
        /// 箱体调试中效果显示权限
        /// </summary>
        public CabDebuggEffectsPermissionsEnum CabinetSolutionDebuggEffects { get; set; }

        public List<CabinetTabItemDependency> CabinetTabItems { get; set; }
    }
}

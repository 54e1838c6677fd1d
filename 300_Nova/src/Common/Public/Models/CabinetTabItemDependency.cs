using Common.Public.Enums;
using System.Collections.Generic;

namespace Common.Public.Models
{
    /// <summary>
    /// 箱体管理中tab依赖项（A依赖B）
    /// </summary>
    public class CabinetTabItemDependency
    {
        /// <summary>
        /// 依赖项项（A）
        /// </summary>
        public CabinetTabItem CabinetTab { get; set; }

        /// <summary>
        /// A依赖集合（B）
        /// </summary>
        public List<CabinetTabItemType> TabItemsDependency { get; set; }
    }
}

using RalsaTia.Common;
using System;
using System.Collections.Generic;

namespace RalsaTia.Data
{
    /// <summary>
    /// 一种控件的生成规则：控件类型，容器或数据表格的操作方法，事件注册器，自定义属性访问器和数据绑定行为
    /// </summary>
    internal sealed class UIGenerateRuleItem
    {
        public UIGenerateRuleItem(Type genControlType, string genControlName)
        {
            GenControlType = genControlType;
            GenControlName = genControlName;
        }

        public Type GenControlType { get; }

        public string GenControlName { get; }

        public EUIRuleItemTypes RuleItemType { get; set; } = EUIRuleItemTypes.Normal;

        #region 容器
        public BetweenObjectsAction PanelAddAct { get; set; }

        public BetweenObjectsAction PanelRemAct { get; set; }

        public Action<object> PanelClearAct { get; set; }
        #endregion

        #region 数据表格
        public ParamsDelegate DataGridSetColumnHeaderAct { get; set; }

        public ParamsFunc DataGridGetColumnHeaderAct { get; set; }

        public ParamsDelegate DataGridAddRowAct { get; set; }

        public ParamsDelegate DataGridRowsClearAct { get; set; }

        public ParamsDelegate DataGridAddColumnAct { get; set; }

        public ParamsDelegate DataGridColumnsClearAct { get; set; }

        public ParamsDelegate DataGridColumnReadonlyAct { get; set; }

        public Func<object, int> DataGridRowsCountAct { get; set; }

        public Func<object, int> DataGridColumnsCountAct { get; set; }

        public ParamsDelegate DataGridColumnWidthAct { get; set; }

        public ParamsDelegate DataGridAutoColumnWidthAct { get; set; }

        /// <summary>
        /// (表格, 列, 行) → 单元格值
        /// </summary>
        public Func<object, int, int, object> DataGridGetCellValueMethod { get; set; }

        /// <summary>
        /// (表格, 列, 行, 值)
        /// </summary>
        public Action<object, int, int, object> DataGridSetCellValueMethod { get; set; }

        public Action<object, DataGridDataChangedEventHandler> AddDataChangedEventHandlerMethod { get; set; }
        #endregion

        public Action<object> PerformAction { get; set; }

        public Dictionary<string, EventRegisterItem> EventRegistersMap { get; } = new Dictionary<string, EventRegisterItem>();

        public Dictionary<string, PropertyAccessor> PropAccessorsMap { get; } = new Dictionary<string, PropertyAccessor>();

        public UIBindingBehaviourItem BindingBehaviourItem { get; set; }
    }
}

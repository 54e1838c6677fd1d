using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using System;
using System.Collections.Generic;

namespace Monitor.View.Mode
{
    /// <summary>
    /// 二级菜单的配置
    /// </summary>
    public class MenuConfig
    {
        /// <summary>
        /// 对应ABC的编号，用于与一级菜单关联
        /// </summary>
        public string Guid { get; set; }
        /// <summary>
        /// 显示在二级标题上
        /// </summary>
        public string TitleName { get; set; }
        /// <summary>
        /// 点击二级菜单需要显示的区域配置
        /// </summary>
        public List<CardInformation> CardList { get; set; }
    }

    /// <summary>
    /// One card shown when a second-level menu item is clicked.
    /// </summary>
    public class CardInformation
    {
        /// <summary>
        /// 点击二级菜单对应卡片类型
        /// </summary>
        public MainCardType CardType { get; set; }

        /// <summary>
        /// 指定屏幕地址：最大区域查看、监控日志、异常汇总需要指定
        /// </summary>
        public ScreenAddress Screen { get; set; }

        /// <summary>
        /// ‘远程监控’是否选中的条件 
        /// 编辑时这个变量是有必要的，而一级菜单的区分中，对应的二级菜单有可能会不一样，编辑时，需要把它优先进行查找，而不是根据这个Title去查找二级菜单
        /// </summary>
        public string ScreenPartTitle { get; set; } 
      
    }

    /// <summary>
    /// Carries an add, remove or edit request for a card. For Add the caller supplies ID; for
    /// Remove and Edit, ID is the selected screen's ID.
    /// </summary>
    public class OpreationCard: CardInformation
    {
        /// <summary>
        /// 模糊操作类型： 增加/移除/编辑 
        /// </summary>
        public Opreate OpreateType { get; set; }
        /// <summary>
        /// 增加时：自传递 
        /// 移除/编辑时：取左键点击选中屏幕的ID
        /// </summary>
        public string ID { get; set; } 
    }  
}

namespace Nova.SampleFrameWork.UI.Wpf
{
    /// <summary>
    /// 数据网格控件（DataGrid）中的模板列（ TemplateColumn）的类型。
    /// </summary>
    public enum EnumDefinedTemplateColumnTypes
    {
        /// <summary>
        /// LinkLabel,分别为[详情，编辑，删除]的轻量级文字链接控件布局在同一行。  
        /// </summary>
        LinkLabels_Info_Edit_Delete,

        /// <summary>
        /// LinkLabel,分别为[详情，编辑，拷贝，导出，删除]的轻量级文字链接控件布局在同一行。  
        /// </summary>
        LinkLabels_Info_Edit_Copy_Export_Delete,

        /// <summary>
        /// LinkLabel,分别为[编辑，拷贝，导出，删除]的轻量级文字链接控件布局在同一行。  
        /// </summary>
        LinkLabels_Edit_Copy_Export_Delete,

        /// <summary>
        /// LinkLabel,分别为[详情，编辑，拷贝，删除]的轻量级文字链接控件布局在同一行。    
        /// </summary>
        LinkLabels_Info_Edit_Copy_Delete,

        /// <summary>
        /// LinkLabel,分别为[升级，重置]的轻量级文字链接控件布局在同一行。    
        /// </summary>
        LinkLabels_Upgrade_Reset,

        /// <summary>
        /// LinkLabel,分别为[详情，删除]的轻量级文字链接控件布局在同一行。   
        /// </summary>
        LinkLabels_Info_Delete,

        /// <summary>
        /// LinkLabel,分别为[烧录，固化，重置]的轻量级文字链接控件布局在同一行。
        /// </summary>
        LinkLabels_BurningSeries_Reset,

        /// <summary>
        /// 用户自己定义的一个类型，将使用此类型生成一种新的模板列。
        /// </summary>
        Custom
    }
}

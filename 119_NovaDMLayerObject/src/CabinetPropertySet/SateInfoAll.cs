using System;
using System.ComponentModel;

namespace Nova.DMLayer.Object.CabinetPropertySet
{
    /// <summary>
    /// 箱体设置默认资源状态信息
    /// </summary>
    public enum SateInfoAll
    {
         ///程序
        [Description("· 未绑定程序")]
        Program,

        ///图片
        [Description("Cabinet_TipImage")]
        ImageEn,

        ///BUS序号
        [Description("· 未设置BUS序号")]            
        BUS,

        ///温度
        [Description("Cabinet_TipTemp")]
        TempEn,

        ///图片兼容性
        [Description("Cabinet_ImageNotCompatible")]
        ImageNotCompatible,

        ///智能校正MG20模块没有打开
        [Description("Cabinet_TBSMGNotOpend")]
        MG20NotOpend,
        ///导入成功（箱体包导入时写入；树中没有给出编号，排在已有各项之后）
        [Description("导入成功")]
        ImportSuccess
    }
}

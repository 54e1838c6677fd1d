using System;
using System.Windows.Controls;

namespace Common.Public.Interfaces
{
    /// <summary>
    /// The tuple returned by VerifyIsJump leaves its bool and string unnamed, so implementers and
    /// callers have to agree on what they mean.
    /// </summary>
    public interface IHaveChildPage
    {
        /// <summary>
        /// 由管理该子页面的父母页面调用。
        /// 如果是类似于“创建”的用户新建，则无需弹框提示，应该清除所有的绑定源。
        /// </summary>
        /// <param name="isClearAllBindings">是否需要清除各种绑定源。</param>
        /// <returns>事件发生后，应该跳转的目标页面。</returns>
        Tuple<bool, string, JumpPage> VerifyIsJump(bool isClearAllBindings = true);

        /// <summary>
        /// 跳转到子页面 
        /// </summary>
        Action<System.Windows.Controls.UserControl> JumpChildPage { get; set;  }

        void RevertChanges(); 
    }


    /// <summary>
    /// Values are implicit, 0 to 3, so Moudule is default(JumpPage).
    /// </summary>
    public enum JumpPage
    {
        /// <summary>
        /// 跳转到选择模块至钢网的页面
        /// </summary>
        Moudule,

        /// <summary>
        /// 跳转到选择钢网至所属机柜的页面
        /// </summary>
        Cabinet,

        /// <summary>
        /// 跳转到选择配置至下发的页面
        /// </summary>
        Publish,

        /// <summary>
        /// 跳转到上传模块图片的页面
        /// </summary>
        Screen
    }
}

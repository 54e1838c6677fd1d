/*
 * Represents a role as its RoleType plus the list of function entries that the permission manager
 * searches by function type.
 */
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using PermissionManager.Enum;

namespace PermissionManager.Model
{
    /// <summary>
    /// 角色类
    /// </summary>
    public class Role : ViewModelBase
    {

        #region prop

        private RoleType _roleName { get; set; }
        /// <summary>
        /// 角色名称，FAE，厂家，管理员
        /// </summary>
        public RoleType RoleName
        {
            get { return _roleName; }
            set
            {
                _roleName = value;
                RaisePropertyChanged("RoleName");
            }
        }

        private List<FunctionItem> _functions { get; set; }
        /// <summary>
        /// 功能集合
        /// </summary>
        public List<FunctionItem> Functions
        {
            get { return _functions; }
            set
            {
                _functions = value;
                RaisePropertyChanged("Functions");
            }
        }
        #endregion

        /// <summary>
        /// 角色构造方法
        /// </summary>
        public Role()
        {
            // Starting with an empty list means a Role made by this constructor and never given
            // functions yields no matches instead of failing on null. Assigning through the
            // property also raises a notification.
            Functions = new List<FunctionItem>();
        }
    }
}

/*
 * Holds the process-wide permission state: it decodes Base64 JSON files into role and
 * cabinet-solution lists, picks the current role from a license setting, and answers the
 * per-function enabled and hidden queries used by the converters. LoadFuncPermissionConfig must
 * run first, because it fills _roles, which SetCurrentRoleToNone, GetTempRolesString and
 * IsCurrentRoleContainsSolution rely on. The comma-separated solution ids in the
 * CabinetSolutionsLicense setting filter the General cabinet's solutions and decide whether a
 * solution is supported. CheckDogStatusAndLoadPermission reloads the current role from the file
 * and then overrides six publish and send functions according to the dongle login result. These
 * overrides live only in memory and are discarded by the next reload.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using Common.Log;
using Common.Public.Enums;
using Common.Public.Models;
using Commom.Helper;
using FrameWork.GlobalCommon.CommonApplication;
using GalaSoft.MvvmLight;
using LangStrResource;
using Newtonsoft.Json;
using Nova.SampleFrameWork.Utilities;
using PermissionManager.Enum;
using PermissionManager.Model;

namespace PermissionManager
{
    public class FuncPermissionManager : ViewModelBase
    {
        #region prop

        /// <summary>
        /// All roles decoded from the permission file. LoadFuncPermissionConfig and
        /// RefreshLicenseFucPermission replace the whole list, so FunctionItem objects held from an
        /// earlier load are no longer the ones queried.
        /// </summary>
        private List<Role> _roles { get; set; }

        private Role _currentRole { get; set; }

        /// <summary>
        /// Every assignment raises PropertyChanged, even when the same role or null is assigned.
        /// Null means no role is active, which the query methods treat as having no permission.
        /// </summary>
        public Role CurrentRole
        {
            get { return _currentRole; }
            set
            {
                _currentRole = value;
                RaisePropertyChanged("CurrentRole");
            }
        }

        //当前系列全部方案数量
        public int TempCabinetALLSolution =0;

        //是否是第一次更新配方UI状态
        public bool IsFirstUpDateConfigureUI =false;
        #endregion

        #region FuncPermissionManager singt
        /// <summary>
        /// Eagerly created single instance. The private constructor loads nothing, so roles stay
        /// null until LoadFuncPermissionConfig is called.
        /// </summary>
        public static readonly FuncPermissionManager Instance = new FuncPermissionManager();

        private FuncPermissionManager()
        {
        }
        #endregion

        #region  LoadCabinetConfig 

        /// <summary>
        /// These two fields cache only the result of the most recent cabinet solution read, and
        /// each call to either Get method overwrites them.
        /// </summary>
        private List<CabinetConfigModel> _cabinetSolutionConfig { get; set; }

        private List<CabinetSolutionConfigModel> _cabinetSolutions { get; set; }

        /// <summary>
        /// Re-reads and decodes the solution file on every call, then keeps the entry for the given
        /// cabinet type. Returns null when that type is absent from the file.
        /// </summary>
        public List<CabinetSolutionConfigModel> GetCabinetSolutionByConfig(CabinetType cabinetType)
        {
            var cabinetSolutionString = File.ReadAllText(ApplicationConstants.CabinetSolutionPath);
            cabinetSolutionString = Encoding.UTF8.GetString(Convert.FromBase64String(cabinetSolutionString));
            _cabinetSolutionConfig =
                JsonConvert.DeserializeObject<List<CabinetConfigModel>>(cabinetSolutionString);
            _cabinetSolutions = _cabinetSolutionConfig.FirstOrDefault(r => r.CabinetType == cabinetType)?.CabinetSolution;
            if (_cabinetSolutions == null)
            {
                return null;
            }
            
            // Only the General type is filtered by license. With license "3,5", solutions with ids
            // 3 and 5 remain and the rest are dropped; other types return the full configured
            // list.
            if (cabinetType == CabinetType.General)
            {
                var solutionArray = GetTempRolesString();
                _cabinetSolutions = _cabinetSolutions
                    .Where(r => solutionArray.Contains(r.CabinetSolutionTypeId.ToString())).ToList();
            }
            return _cabinetSolutions;
        }

        /// <summary>
        /// 按理只有适应于普通柜后门
        /// </summary>
        /// <param name="cabinetType"></param>
        /// <returns></returns>
        public List<CabinetSolutionConfigModel> GetCabinetALLSolutionByConfig(CabinetType cabinetType)
        {
            // Same read as above but without the license filter, so every configured solution of
            // the type is returned.
            var cabinetSolutionString = File.ReadAllText(ApplicationConstants.CabinetSolutionPath);
            cabinetSolutionString = Encoding.UTF8.GetString(Convert.FromBase64String(cabinetSolutionString));
            _cabinetSolutionConfig =
                JsonConvert.DeserializeObject<List<CabinetConfigModel>>(cabinetSolutionString);
            _cabinetSolutions = _cabinetSolutionConfig.FirstOrDefault(r => r.CabinetType == cabinetType)?.CabinetSolution;
            return _cabinetSolutions;
        }
        #endregion

        #region LoadFuncPermissionConfig

        /// <summary>
        /// 先根据本地配置加载权限，在根据许可证加载权限
        /// </summary>
        public void LoadFuncPermissionConfig()
        {
            // The file holds Base64 text that decodes to UTF-8 JSON for a list of roles.
            var roleString = File.ReadAllText(ApplicationConstants.PermissionManagerPath);
            roleString = Encoding.UTF8.GetString(Convert.FromBase64String(roleString));
            _roles = JsonConvert.DeserializeObject<List<Role>>(roleString);
            var roleType = ConfigurationHelper.Get("RoleLicense");
            // License value "1" selects FAE and "2" selects Manufacturer. "3", any other value or
            // a missing setting selects None, and Admin is never chosen here. If the file lacks
            // the selected role, CurrentRole becomes null.
            switch (roleType)
            {
                case "1":
                    CurrentRole = _roles.FirstOrDefault(R => R.RoleName == RoleType.FAE);
                    break;
                case "2":
                    CurrentRole = _roles.FirstOrDefault(R => R.RoleName == RoleType.Manufacturer);
                    break;
                case "3":
                    CurrentRole = _roles.FirstOrDefault(R => R.RoleName == RoleType.None);
                    break;
                default:
                    CurrentRole = _roles.FirstOrDefault(R => R.RoleName == RoleType.None);
                    break;
            }
        }

        /// <summary>
        /// 权限归为无/加密狗/dog中掉狗/检测到狗方案中都是方案不合法，则权限为无
        /// </summary>
        public void SetCurrentRoleToNone()
        {
            // Needs _roles from a prior load; it switches roles without re-reading the file.
            CurrentRole = _roles.FirstOrDefault(R => R.RoleName == RoleType.None);
        }

        /// <summary>
        /// 根据许可证获取可用空间Id，用于显示可用方案；
        /// </summary>
        /// <returns></returns>
        public string[] GetTempRolesString()
        {
            // Returns null before any roles are loaded, even if the license setting exists.
            if (_roles == null || _roles.Count == 0)
            {
                return null;
            }

            var cabinetSolutionsString = ConfigurationHelper.Get("CabinetSolutionsLicense");
            // A missing setting becomes "0", so only a solution with id 0 can match.
            if (cabinetSolutionsString == null)
            {
                cabinetSolutionsString = "0";
            }
            // The ids stay strings, and callers compare them with an id's ToString(). So "05"
            // would not match 5, and a space after a comma prevents a match.
            var strArray = cabinetSolutionsString.Split(',');
            return strArray;
        }

        /// <summary>
        /// 通过内置配置和许可证获取的交集来判断方案是否支持
        /// </summary>
        /// <param name="cabinetSolutionId"></param>
        /// <returns></returns>
        public bool IsCurrentRoleContainsSolution(int cabinetSolutionId)
        {
            if (_roles == null || _roles.Count == 0)
            {
                return false;
            }
            // Example: license "2,7" with id 7 gives true; id 8 gives false.
            var solutionArray = GetTempRolesString();
            if (solutionArray == null || solutionArray.Length == 0)
            {
                return false;
            }
            return solutionArray.Contains(cabinetSolutionId.ToString());
        }
        /// <summary>
        /// 获取柜子方案，调试效果权限
        /// </summary>
        /// <param name="cabinetSolutionId"></param>
        /// <param name="cabinetType"></param>
        /// <returns></returns>
        public CabDebuggEffectsPermissionsEnum GetCabinetSolutionDebugPermission(int cabinetSolutionId, CabinetType cabinetType = CabinetType.General)
        {
            // Uses the unfiltered list, so a solution's debug permission is found even when the
            // license does not include it. The file is re-read on each call.
            var cabinetSolutions = GetCabinetALLSolutionByConfig(cabinetType);
            if (cabinetSolutions == null || cabinetSolutions.Count == 0)
            {
                return CabDebuggEffectsPermissionsEnum.None;
            }

            // Returns None when the id is not configured for that cabinet type.
            return cabinetSolutions.FirstOrDefault(r => r.CabinetSolutionTypeId == cabinetSolutionId)?.CabinetSolutionDebuggEffects ?? CabDebuggEffectsPermissionsEnum.None;
        }


        /// <summary>
        /// 获取权限是否隐藏，true为隐藏
        /// </summary>
        /// <param name="funcName"></param>
        /// <returns></returns>
        public bool GetFuncPermissionIsHide(FunctionItemType funcName)
        {
            // With no role, nothing is hidden.
            if (CurrentRole == null)
            {
                return false;
            }

            // The first entry with a matching function wins, and later duplicates are ignored.
            foreach (var item in CurrentRole.Functions)
            {
                if (item.FunctionName == funcName)
                {
                    return item.IsHidden;
                }
            }
            // A missing entry is logged and treated as visible.
            LogHelper.WriteLog("FuncPermissionManager.GetFuncPermissionIsDisable", "找不到权限所匹配得功能是否隐藏，请检查权限配置");
            return false;
        }

        /// <summary>
        /// 获取权限是否可用，true为可用
        /// </summary>
        /// <param name="funcName"></param>
        /// <param name="isShowMessage"></param>
        /// <returns></returns>
        public bool GetFuncPermissionIsDisable(FunctionItemType funcName, bool isShowMessage = false)
        {
            // Returns the enabled flag, so true means the function may be used. With no role the
            // answer is false, and the warning box is shown if requested.
            if (CurrentRole == null)
            {
                if (isShowMessage)
                {
                    Controls.MessageBox.NovaMessageBox.Show(ModeBase.GetLangStrEx("不具备对应操作权限", "Permission_No"),
                        Controls.MessageBox.NovaMessageBoxImage.Warning);
                }
                return false;
            }
            foreach (var item in CurrentRole.Functions)
            {
                if (item.FunctionName == funcName)
                {
                    // The warning appears only for an entry that is found and disabled. A missing
                    // entry below returns false with only a log line and no message.
                    if (!item.IsEnabled && isShowMessage)
                    {
                        Controls.MessageBox.NovaMessageBox.Show(
                            ModeBase.GetLangStrEx("不具备对应操作权限", "Permission_No"),
                            Controls.MessageBox.NovaMessageBoxImage.Warning);
                    }
                    return item.IsEnabled;
                }
            }
            LogHelper.WriteLog("FuncPermissionManager.GetFuncPermissionIsDisable", "找不到权限所匹配得功能是否禁用，请检查权限配置");
            return false;
        }

        /// <summary>
        /// 设置权限是否显示和可用
        /// </summary>
        /// <param name="funcName"></param>
        /// <param name="isEnable"></param>
        /// <param name="isHiden"></param>
        private bool SetFuncPermissionEnableAndHiden(FunctionItemType funcName, bool isEnable = false, bool isHiden = false)
        {
            // Changes only the in-memory FunctionItem of the current role and leaves the file
            // untouched, so the next reload restores the file values. Returns false when there is
            // no role or no matching entry.
            if (CurrentRole == null)
            {
                return false;
            }
            for (int i = 0; i < CurrentRole.Functions.Count; i++)
            {
                if (CurrentRole.Functions[i].FunctionName == funcName)
                {
                    CurrentRole.Functions[i].IsEnabled = isEnable;
                    CurrentRole.Functions[i].IsHidden = isHiden;
                    return true;
                }
            }
            LogHelper.WriteLog("FuncPermissionManager.SetFuncPermissionEnable", "找不到权限所匹配得功能是否禁用，请检查权限配置");
            return false;
        }

        /// <summary>
        /// 检查狗状态，并刷新权限(切换界面需要加载)
        /// </summary>
        /// <returns></returns>
        public LoginState CheckDogStatusAndLoadPermission()
        {
            // The dongle state comes from the login call with argument 1. Its result is both the
            // return value and the switch for the overrides below.
            var checkDog = DogHelper.Login(1,out _) ? LoginState.Success : LoginState.Failed;
            var isDog = checkDog == LoginState.Success;
            // Reloading first resets the six flags to their file values, so the checks below read
            // the role's configured permission rather than an earlier override.
            RefreshLicenseFucPermission();
            var CabinetPublishRVersionR = Instance.GetFuncPermissionIsDisable(FunctionItemType.CabinetPublishRVersionR,false);
            var CabinetPublishRVersionT = Instance.GetFuncPermissionIsDisable(FunctionItemType.CabinetPublishRVersionT, false);
            var CabinetPublishTVersionT = Instance.GetFuncPermissionIsDisable(FunctionItemType.CabinetPublishTVersionT, false);
            var CabinetPublishTVersionR = Instance.GetFuncPermissionIsDisable(FunctionItemType.CabinetPublishTVersionR, false);
            var CabinetToNCP = Instance.GetFuncPermissionIsDisable(FunctionItemType.CabinetToNCP, false);
            var CabinetToCloud = Instance.GetFuncPermissionIsDisable(FunctionItemType.CabinetToCloud, false);
            // Each function is enabled when the dongle is present or the file enables it, and
            // hidden exactly when it is not enabled. Example: with no dongle and CabinetToNCP
            // disabled in the file, it becomes disabled and hidden; with a dongle it becomes
            // enabled and visible.
            var isEnable1 = isDog || CabinetPublishRVersionR;
            var isEnable2 = isDog || CabinetPublishRVersionT;
            var isEnable3 = isDog || CabinetPublishTVersionT;
            var isEnable4 = isDog || CabinetPublishTVersionR;
            var isEnabl5 = isDog || CabinetToNCP;
            var isEnabl6 = isDog || CabinetToCloud;

            Instance?.SetFuncPermissionEnableAndHiden(FunctionItemType.CabinetPublishRVersionR, isEnable1, !isEnable1);
            Instance?.SetFuncPermissionEnableAndHiden(FunctionItemType.CabinetPublishRVersionT, isEnable2, !isEnable2);
            Instance?.SetFuncPermissionEnableAndHiden(FunctionItemType.CabinetPublishTVersionT, isEnable3, !isEnable3);
            Instance?.SetFuncPermissionEnableAndHiden(FunctionItemType.CabinetPublishTVersionR, isEnable4, !isEnable4);
            Instance?.SetFuncPermissionEnableAndHiden(FunctionItemType.CabinetToNCP, isEnabl5, !isEnabl5);
            Instance?.SetFuncPermissionEnableAndHiden(FunctionItemType.CabinetToCloud, isEnabl6, !isEnabl6);
            return checkDog;
        }

        /// <summary>
        /// 刷新权限
        /// </summary>
        public void RefreshLicenseFucPermission()
        {
            // Without a current role there is nothing to refresh, and the file is not read.
            var currentRoleType = CurrentRole?.RoleName;
            if (currentRoleType == null)
            {
                return;
            }
            var roleString = File.ReadAllText(ApplicationConstants.PermissionManagerPath);
            roleString = Encoding.UTF8.GetString(Convert.FromBase64String(roleString));
            _roles = JsonConvert.DeserializeObject<List<Role>>(roleString);
            // Keeps the same role type but builds fresh FunctionItem objects, which discards
            // in-memory overrides. If the file no longer contains that role, CurrentRole becomes
            // null.
            CurrentRole = _roles.FirstOrDefault(R => R.RoleName == currentRoleType);
        }

        #endregion
    }
}

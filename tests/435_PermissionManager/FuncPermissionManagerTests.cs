using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using Common.Public.Enums;
using FrameWork.GlobalCommon.CommonApplication;
using PermissionManager;
using PermissionManager.Enum;
using Xunit;

namespace Tests.PermissionManager
{
    /// <summary>
    /// FuncPermissionManager is one instance per process, so every test of it sits in this class
    /// (xunit runs one class's tests one after another).
    /// </summary>
    public class FuncPermissionManagerTests : IDisposable
    {
        private const string Roles = @"[
 {""RoleName"":""Admin"",""Functions"":[{""FunctionName"":""CabinetSave"",""IsHidden"":false,""IsEnabled"":true},{""FunctionName"":""BackDoor"",""IsHidden"":false,""IsEnabled"":true}]},
 {""RoleName"":""Manufacturer"",""Functions"":[{""FunctionName"":""CabinetSave"",""IsHidden"":false,""IsEnabled"":true},{""FunctionName"":""BackDoor"",""IsHidden"":true,""IsEnabled"":false},
   {""FunctionName"":""CabinetToNCP"",""IsHidden"":false,""IsEnabled"":false},{""FunctionName"":""CabinetToCloud"",""IsHidden"":true,""IsEnabled"":true}]},
 {""RoleName"":""None"",""Functions"":[{""FunctionName"":""CabinetSave"",""IsHidden"":true,""IsEnabled"":false}]}]";

        private const string Solutions = @"[
 {""CabinetType"":""General"",""CabinetSolution"":[{""CabinetSolutionTypeId"":0,""CabinetSolutionDebuggEffects"":1},{""CabinetSolutionTypeId"":3,""CabinetSolutionDebuggEffects"":2},{""CabinetSolutionTypeId"":7,""CabinetSolutionDebuggEffects"":3}]},
 {""CabinetType"":""UnKnownCabinetType"",""CabinetSolution"":[{""CabinetSolutionTypeId"":5,""CabinetSolutionDebuggEffects"":1},{""CabinetSolutionTypeId"":9,""CabinetSolutionDebuggEffects"":1}]}]";

        private static readonly FuncPermissionManager Manager = FuncPermissionManager.Instance;

        public FuncPermissionManagerTests()
        {
            WriteEncoded(ApplicationConstants.PermissionManagerPath, Roles);
            WriteEncoded(ApplicationConstants.CabinetSolutionPath, Solutions);
            SetSetting("RoleLicense", null);
            SetSetting("CabinetSolutionsLicense", null);
        }

        public void Dispose()
        {
            SetSetting("RoleLicense", null);
            SetSetting("CabinetSolutionsLicense", null);
        }

        private static void WriteEncoded(string path, string json)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, Convert.ToBase64String(Encoding.UTF8.GetBytes(json)));
        }

        /// <summary>Writes the key into the running program's config file (null removes it).</summary>
        private static void SetSetting(string key, string value)
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            var config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            config.AppSettings.Settings.Remove(key);
            if (value != null)
                config.AppSettings.Settings.Add(key, value);
            config.Save(ConfigurationSaveMode.Modified);
        }

        [Fact]
        public void LicenceSettingPicksTheRoleWhoseRulesApply()
        {
            SetSetting("RoleLicense", "2");
            Manager.LoadFuncPermissionConfig();

            Assert.Equal(RoleType.Manufacturer, Manager.CurrentRole.RoleName);
            Assert.True(Manager.GetFuncPermissionIsDisable(FunctionItemType.CabinetSave));
            Assert.False(Manager.GetFuncPermissionIsDisable(FunctionItemType.BackDoor));
            Assert.True(Manager.GetFuncPermissionIsHide(FunctionItemType.BackDoor));

            Manager.SetCurrentRoleToNone();
            Assert.False(Manager.GetFuncPermissionIsDisable(FunctionItemType.CabinetSave));
            Assert.True(Manager.GetFuncPermissionIsHide(FunctionItemType.CabinetSave));
        }

        [Fact]
        public void WithoutLicenceTheRoleIsNoneNeverAdmin()
        {
            Manager.LoadFuncPermissionConfig();
            Assert.Equal(RoleType.None, Manager.CurrentRole.RoleName);
            Assert.False(Manager.GetFuncPermissionIsDisable(FunctionItemType.BackDoor));
        }

        [Fact]
        public void UnlistedFunctionOrMissingRoleIsVisibleButNotEnabled()
        {
            SetSetting("RoleLicense", "2");
            Manager.LoadFuncPermissionConfig();
            Assert.False(Manager.GetFuncPermissionIsHide(FunctionItemType.DeviceBrush));
            Assert.False(Manager.GetFuncPermissionIsDisable(FunctionItemType.DeviceBrush));

            SetSetting("RoleLicense", "1"); // the file holds no FAE role
            Manager.LoadFuncPermissionConfig();
            Assert.Null(Manager.CurrentRole);
            Assert.False(Manager.GetFuncPermissionIsHide(FunctionItemType.BackDoor));
            Assert.False(Manager.GetFuncPermissionIsDisable(FunctionItemType.CabinetSave));
        }

        [Fact]
        public void GeneralCabinetSolutionsAreNarrowedByTheLicenceList()
        {
            Manager.LoadFuncPermissionConfig();
            Assert.Equal(new[] { 0 }, Manager.GetCabinetSolutionByConfig(CabinetType.General).Select(s => s.CabinetSolutionTypeId));

            SetSetting("CabinetSolutionsLicense", "3,7");
            Assert.Equal(new[] { 3, 7 }, Manager.GetCabinetSolutionByConfig(CabinetType.General).Select(s => s.CabinetSolutionTypeId));
            Assert.True(Manager.IsCurrentRoleContainsSolution(7));
            Assert.False(Manager.IsCurrentRoleContainsSolution(0));

            Assert.Equal(new[] { 5, 9 }, Manager.GetCabinetSolutionByConfig(CabinetType.UnKnownCabinetType).Select(s => s.CabinetSolutionTypeId));
            Assert.Equal(3, Manager.GetCabinetALLSolutionByConfig(CabinetType.General).Count);
        }

        [Fact]
        public void NoTypeInFileGivesNullSolutions()
        {
            WriteEncoded(ApplicationConstants.CabinetSolutionPath, @"[{""CabinetType"":""UnKnownCabinetType"",""CabinetSolution"":[]}]");
            Manager.LoadFuncPermissionConfig();
            Assert.Null(Manager.GetCabinetSolutionByConfig(CabinetType.General));
            Assert.Equal(CabDebuggEffectsPermissionsEnum.None, Manager.GetCabinetSolutionDebugPermission(3));
        }

        [Fact]
        public void DebugPermissionIgnoresTheLicenceList()
        {
            Manager.LoadFuncPermissionConfig();
            Assert.Equal(CabDebuggEffectsPermissionsEnum.EditAllCtrlPermission, Manager.GetCabinetSolutionDebugPermission(7));
            Assert.Equal(CabDebuggEffectsPermissionsEnum.None, Manager.GetCabinetSolutionDebugPermission(4));
        }

        [Fact]
        public void WithoutDongleThePublishFeaturesFollowTheFileAndHideWhenDisabled()
        {
            SetSetting("RoleLicense", "2");
            Manager.LoadFuncPermissionConfig();

            Assert.Equal(LoginState.Failed, Manager.CheckDogStatusAndLoadPermission());
            Assert.False(Manager.GetFuncPermissionIsDisable(FunctionItemType.CabinetToNCP));
            Assert.True(Manager.GetFuncPermissionIsHide(FunctionItemType.CabinetToNCP));
            Assert.True(Manager.GetFuncPermissionIsDisable(FunctionItemType.CabinetToCloud));
            Assert.False(Manager.GetFuncPermissionIsHide(FunctionItemType.CabinetToCloud));

            // The check reloads the file, so a feature the file now enables comes back.
            WriteEncoded(ApplicationConstants.PermissionManagerPath, Roles.Replace(@"""CabinetToNCP"",""IsHidden"":false,""IsEnabled"":false", @"""CabinetToNCP"",""IsHidden"":false,""IsEnabled"":true"));
            Manager.CheckDogStatusAndLoadPermission();
            Assert.True(Manager.GetFuncPermissionIsDisable(FunctionItemType.CabinetToNCP));
            Assert.False(Manager.GetFuncPermissionIsHide(FunctionItemType.CabinetToNCP));
        }
    }
}

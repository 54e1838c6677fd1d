/*
 * Builds the auto-set, extended-property and scanboard-capability pages and wires them into the
 * shell. Each page is registered through MLUISupports.SaveOverload under its own key. Its internal
 * containers are injected by name through UIInterops.InjectContainer, and a language package bound
 * to it is created; UIInitializer then fills the injected controls. The auto-set and capability
 * pages live in static fields and are rebuilt only when missing or disposed, whereas the
 * extended-property page is rebuilt on every call.
 */
using System.Windows.Forms;

using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Common;
using SyveTra.ChipToolChainDIP;
using SyveTra.GigabitSystem.ChipToolChainML.Controls;
using RalsaTia.Common;
using RalsaTia.Shell;
using SyveTra.GigabitSystem.ChipToolChainML.Steps;

namespace SyveTra.GigabitSystem.ChipToolChainML.UIGenerator
{
    sealed class CommonUIGenerator : IUIGenerator
    {
        private int chipId;
        private string chipVersion;

        /// <summary>
        /// Static, so the pages are shared across generator instances rather than owned by one.
        /// </summary>
        private static UC_ExtendControl extendPanel = null;
        private static UC_MLAutoSet mlAutoSetPanel = null;

        /// <summary>
        /// 设置芯片实际型号与版本
        /// </summary>
        /// <param name="chipId">系列下的某个具体型号</param>
        public void SetChipVersion(int chipId, string version)
        {
            // The requested id may name one model within a series; GetActualId maps it to the id
            // actually stored, so the stored chipId can differ from the argument.
            int cid = ChipDomainChipGroups.GetActualId(chipId);
            this.chipId = cid;
            chipVersion = version;
        }

        /// <summary>
        /// /////////////自动设置界面////////////////
        /// </summary>
        /// <returns></returns>
        public UserControl GetAutoSetControl()
        {
            // A disposed control cannot be shown again. When the host has disposed the page, a
            // fresh one is built and registered again under the same key.
            if (mlAutoSetPanel == null || mlAutoSetPanel.IsDisposed)
            {
                mlAutoSetPanel = new UC_MLAutoSet();
                MLUISupports.SaveOverload("ov_AutoSet", mlAutoSetPanel);
            }
            return mlAutoSetPanel;
        }

        /// <summary>
        /// /////////////扩展属性////////////////
        /// </summary>
        /// <returns></returns>
        public UserControl GetExtendPropertyControl()
        {
            // A snapshot of the current registers is recorded before the page is built.
            MLHistories.ExtendPropertiesLastRegRecord = ChipDomainShellServices.DataAccessor.GetCurrentChipRegisters();
            // Always a new control; the static reference and the "ov_Extend" registration are
            // overwritten on every call.
            extendPanel = new UC_ExtendControl();
            MLUISupports.SaveOverload("ov_Extend", extendPanel);
            // Inject INTO UIHOST - Visibility Control
            ChipDomainShellServices.UIInterops.InjectContainer<Panel>("container_registers", ref extendPanel.panel_Expert);
            ChipDomainShellServices.UIInterops.InjectContainer<Panel>("container_extendgrid", ref extendPanel.panel_Normal);
            ChipDomainShellServices.UIInterops.InjectContainer<Panel>("container_extendopters", ref extendPanel.panel_operator);
            ChipDomainShellServices.UIInterops.InjectContainer<Panel>("container_extendcurrentgain", ref extendPanel.panel_CurrentGain);

            // Language
            MLCore.ExtendPropLangPackage = new ExtendPropLanguagePackage(extendPanel);
            MLCore.ExtendPropLangPackage.UpdateLanguage(Define.LanguageFileName, Define.ProxyLangName);            // 获取多语言文件

            // Runs after the language package is loaded, so initialization sees a panel whose
            // injected containers are already in place.
            UIInitializer.InitExtendProp();         // 扩展属性初始化

            return extendPanel;
        }


        private static UC_CapabilityControl capPanel = null;

        /// <summary>
        /// /////////////扫描板能力界面////////////////
        /// </summary>
        /// <returns></returns>
        public UserControl GetScanboardCapabilityControl()
        {
            if (capPanel == null || capPanel.IsDisposed)
            {
                capPanel = new UC_CapabilityControl();
                MLUISupports.SaveOverload("ov_Cap", capPanel);
                // 通过以下方式将控件注入服务主框架
                ChipDomainShellServices.UIInterops.InjectContainer<GroupBox>("container_capdclk", ref capPanel.groupBox_DataClock);
                ChipDomainShellServices.UIInterops.InjectContainer<GroupBox>("container_capgclk", ref capPanel.groupBox_GrayClock);
                ChipDomainShellServices.UIInterops.InjectContainer<GroupBox>("container_capparams", ref capPanel.groupBox_PerformanceParameter);
                ChipDomainShellServices.UIInterops.InjectContainer<GroupBox>("container_capabilitydecode", ref capPanel.groupBox_DecodeParams);
                //多语言
                capPanel.Load += (s, e) =>
                {
                    // Runs when the panel raises Load, which happens inside base.OnLoad and
                    // therefore before UC_CapabilityControl translates its captions with this
                    // package.
                    MLCore.CapLangPackage = new CapLanguagePackage(capPanel);
                    MLCore.CapLangPackage.UpdateLanguage(Define.LanguageFileName, Define.ProxyLangName);
                };
            }
            // Called on every request, including for a reused panel, so the controls are refreshed
            // from the model each time the page is fetched.
            UIInitializer.InitCapControl();          // 初始化一些对象                        
            return capPanel;
        }
    }
}

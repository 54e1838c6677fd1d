/*
 * Refreshes the capability and gray-scale parts of the chip UI from the shared MLCore state.
 * UpdateCapability recomputes the domain capability from the scan board property and the sender
 * field rate, and lets MLCore report any change. It then caps the refresh count and writes it
 * back. It also fills the GCLK frequency, refresh rate, bright efficiency and gray text boxes, and
 * marks the decode control valid or invalid. Update18BitUI separately rewrites the gray text box
 * so it reflects the 18-bit model. Both methods look up controls by container and control name and
 * return quietly when the control they need is not found.
 */
using System;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.UI.NewChip;


namespace SyveTra.GigabitSystem.ChipToolChainML
{
    public static class CapabilityDriverChipMethods
    {
        // 特殊化处理:需要Gray控件同时显示18bit Model属性
        static public void Update18BitUI()
        {
            var tb_GrayScale = MLCore.GetControl<TextBox>("container_capparams", "tb_GrayScale");
            if (tb_GrayScale == null)
            {
                return;
            }

            // The shown depth gets 2 added while the 18-bit model is enabled, so a depth of 16
            // shows as 18Bit.
            if (MLCore.MLScanBoardProperty != null)
            {
                // UI上Gray灰度属性单位是Bit
                tb_GrayScale.Text = MLCore.MLScanBoardProperty.GrayDepth+(MLCore.MLScanBoardProperty.Enable18BitModel?2:0) + "Bit";
            }
        }

        static public void UpdateCapability()
        {    
            ChipDomainNewCapability capability = MLCore.GetChipDomainCapability() as ChipDomainNewCapability;
            // 得到计划的理想RefNumPerVs值
            capability.UpdateParameters(MLCore.MLScanBoardProperty, MLCore.CurrentSenderProperty.FieldRate);
            // 判断是否变化通知UI更新
            MLCore.AlertCapValueChanged(capability, MLCore.CurrentSenderProperty.FieldRate);

            // RefNumPerVs is capped at 128 before it is cast to ushort and stored as the Refresh
            // property; for example, 200 becomes 128.
            MLCore.MLScanBoardProperty.RefNumPerVs = MLCore.MLScanBoardProperty.RefNumPerVs > 128 ? 128 : MLCore.MLScanBoardProperty.RefNumPerVs;    
            MLCore.SetChipPropertyValue("params_extendproperty/Refresh", (ushort)MLCore.MLScanBoardProperty.RefNumPerVs);
            
            try
            {
                // UC_CapabilityDecode控件更新
                UC_CapabilityDecode ccCtrl = MLCore.GetControl<UC_CapabilityDecode>("container_capabilitydecode", "control_CapabilityDecode");
                if (ccCtrl == null)
                {
                    return;
                }
                var tb_gclkFreq = MLCore.GetControl<TextBox>("container_capgclk", "tb_gclkFreq");
                var tb_Refresh = MLCore.GetControl<TextBox>("container_capparams", "tb_RefreshRate");
                var tb_BrightEcy = MLCore.GetControl<TextBox>("container_capparams", "tb_BrightEcyValue");
                var tb_Gray = MLCore.GetControl<TextBox>("container_capparams", "tb_GrayScale");

                // The GCLK frequency is 125 divided by the DCLK unit cycle, times P/(M*N); for
                // example, cycle 5 with P 2, M 1 and N 1 gives 25*2, shown as 50.00.
                var gclkFreq = 125.0 / MLCore.MLScanBoardProperty.DclkUnitCycle *
                               (((float)MLCore.MLScanBoardProperty.GclkFreqP) /
                                (MLCore.MLScanBoardProperty.GclkFreqM * MLCore.MLScanBoardProperty.GclkFreqN));
                tb_gclkFreq.Text = gclkFreq.ToString("f2");
                MLCore.MLScanBoardProperty.GCLKRate2055 = (float)gclkFreq;//ULint 2055发送时用了MLScanBoardProperty.GCLKRate2055 做记录对比  故额外赋值

                // This uses the capability's realized RefNumPerVs, not the capped board value,
                // times the field rate.
                var refreshRate = capability.RealRefNumPerVs * MLCore.CurrentSenderProperty.FieldRate;
                tb_Refresh.Text = refreshRate.ToString();

                // Cap_BrightEcy
                float brightEcyval = capability.BrightEfficiency >= 0 ? capability.BrightEfficiency : 0;
                // A negative efficiency is shown as 0, and 0.856 shows as 85.60%.
                tb_BrightEcy.Text = (brightEcyval * 100).ToString("f2") + "%";

                tb_Gray.Text = MLCore.MLScanBoardProperty.GrayDepth.ToString();

                if (MLCore.MLScanBoardProperty.ChipPropey is ChipDomainChipProperty)
                {
                     MLCore.SetChipPropertyValue("params_extendproperty/Refresh", (ushort)MLCore.MLScanBoardProperty.RefNumPerVs);
                }

                Console.WriteLine(string.Format("UpdateCap:MLScanBoardProperty.RefNumPerVs：{0}\r\n", MLCore.MLScanBoardProperty.RefNumPerVs));

                 // A scan with fewer than one GCLK unit marks the decode control invalid, and that
                 // control's validation result becomes MLCore.DecodeParamsValiate.
                 if (capability.TotalGclkUnitNumPerScan < 1)
                    ccCtrl.SetUCValid(false);
                else
                    ccCtrl.SetUCValid(true);
                MLCore.DecodeParamsValiate = ccCtrl.IsParametersValidate;
            }
            catch (Exception ex)
            {
                // Exceptions inside this block, including one from a text box that GetControl did
                // not find, only go to debug output.
                System.Diagnostics.Debug.WriteLine("参数计算异常" + ex.Message.ToString());
            }
        }
    }
}

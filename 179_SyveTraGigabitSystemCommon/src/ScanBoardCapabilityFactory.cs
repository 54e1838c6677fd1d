/*
 * Selects, configures and queries the scan-board capability calculator that matches an LED
 * module's driver chip. The factory maps the module's ChipType to one calculator class and calls
 * its UpdateParameters with the board property and the sender's field rate before returning it.
 * GetLightTimePerSubField then reads light time from the configured object. The 1505 and 2020
 * calculators turn field rate, clock unit cycles, refresh count and scan count into units per
 * subfield, GCLK count per refresh, gray scale and brightness efficiency, writing refresh count
 * and gray depth back into the board property. The 2117 and 2017TD calculators delegate to a fresh
 * ScannerCapability2117DoubleClock and copy its results, so their properties read zero until
 * UpdateParameters has run.
 */
namespace SyveTra.GigabitSystem.Common
{
    #region Using

    using System;


    #endregion // Using 

    /// <summary>
    /// Stateless helper: both methods are static and keep nothing between calls, so the same
    /// property objects can be passed repeatedly.
    /// </summary>
    public class ScanBoardCapabilityFactory
    {
        #region interface

        /// <summary>
        /// Returns a calculator already updated for the given board and field rate. Several chips
        /// can share one class, and any chip not tested here falls to ScanBoard5036Capability. The
        /// bool that UpdateParameters returns is not looked at, so the object comes back whether or
        /// not its update reported success.
        /// </summary>
        public static IScanBoardCapability GetScanBoardCapability(ref ScanBoardProperty scanBdProp, SenderProperty sendProp)
        {

            // Every branch below, including the final else, assigns a new object, so the value
            // returned is never null unless a constructor or update throws.
            IScanBoardCapability cap = null;
            // Only the driver chip type of the standard LED module decides the class; the sender
            // contributes just its FieldRate.
            ChipType dChip = scanBdProp.StandardLedModuleProp.DriverChipType;

            // Each branch keeps the same order: construct, store in cap, then call
            // UpdateParameters on the concrete variable so the class's own public overload is the
            // one that runs.
            if (dChip == ChipType.Chip_MBI5040)
            {
                ScannerCapability5040 ScanCap = new ScannerCapability5040();
                cap = ScanCap;
                ScanCap.UpdateParameters(scanBdProp, sendProp.FieldRate);                
            }
            else if (dChip == ChipType.Chip_IT1505)
            {
                ScannerCapability1505 Cap1505 = new ScannerCapability1505();
                cap = Cap1505;
                Cap1505.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_TLC5948A)
            {
                ScannerCapability5948A Cap5948A = new ScannerCapability5948A();
                cap = Cap5948A;
                Cap5948A.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MBI5042
                || dChip == ChipType.Chip_SM16136
                || dChip == ChipType.Chip_MY9262
                || dChip == ChipType.Chip_MBI5030
                || dChip == ChipType.Chip_RFT3630
                || dChip == ChipType.Chip_MBI5042B
                || dChip == ChipType.Chip_LS9960
                || dChip == ChipType.Chip_LS9929
                || dChip == ChipType.Chip_LS9935
                || dChip == ChipType.Chip_LS9926
                || dChip == ChipType.Chip_LS9930)
            {
                // Eleven chip types share the 5042 calculator; adding a chip to this group means
                // it gets exactly the 5042 timing math.
                ScannerCapability5042 Cap5042 = new ScannerCapability5042();
                cap = Cap5042;
                Cap5042.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MY9263)
            {
                ScannerCapabilityMY9263 CapMY9263 = new ScannerCapabilityMY9263();
                cap = CapMY9263;
                CapMY9263.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MBI5045)
            {
                ScannerCapability5045 Cap5045 = new ScannerCapability5045();
                cap = Cap5045;
                Cap5045.UpdateParameters(scanBdProp, sendProp.FieldRate);                
            }
            else if (dChip == ChipType.Chip_MBIA043)
            {
                ScannerCapabilityA043 CapA043 = new ScannerCapabilityA043();
                cap = CapA043;
                CapA043.UpdateParameters(scanBdProp, sendProp.FieldRate);
                
            }
            else if (dChip == ChipType.Chip_MBI5043)
            {
                ScannerCapability5043 Cap5043 = new ScannerCapability5043();
                cap = Cap5043;
                Cap5043.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MBI5041B || dChip == ChipType.Chip_MBI5041Q)
            {
                // Both 5041 variants map to the same 5041B calculator.
                ScannerCapability5041B Cap5041B = new ScannerCapability5041B();
                cap = Cap5041B;
                Cap5041B.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_SUM2028)
           {
               ScannerCapability2028 Cap2028 = new ScannerCapability2028();
               cap = Cap2028;
               Cap2028.UpdateParameters(scanBdProp, sendProp.FieldRate);
           }
            else if (dChip == ChipType.Chip_TLC5929)
            {
                ScannerCapability5929 Cap5929 = new ScannerCapability5929();
                cap = Cap5929;
                Cap5929.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MBI5050)
            {
                ScannerCapability5050 Cap5050 = new ScannerCapability5050();
                cap = Cap5050;
                Cap5050.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_SUM2030)
            {
                ScannerCapabilitySUM2030 CapSUM2030 = new ScannerCapabilitySUM2030();
                cap = CapSUM2030;
                CapSUM2030.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_TLC5958 || dChip == ChipType.Chip_TLC59581)
            {
                // The two TLC5958 variants share one calculator.
                ScannerCapability5958 Cap5958 = new ScannerCapability5958();
                cap = Cap5958;
                Cap5958.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MY9268)
            {
                ScannerCapabilityMY9268 CapMY9268 = new ScannerCapabilityMY9268();
                cap = CapMY9268;
                CapMY9268.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MY9266)
            {
                ScannerCapabilityMY9266 CapMY9266 = new ScannerCapabilityMY9266();
                cap = CapMY9266;
                CapMY9266.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MY9366)
            {
                ScannerCapabilityMY9366 CapMY9366 = new ScannerCapabilityMY9366();
                cap = CapMY9366;
                CapMY9366.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MY9269)
            {
                ScannerCapabilityMY9269 CapMY9269 = new ScannerCapabilityMY9269();
                cap = CapMY9269;
                CapMY9269.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MBI5051B)
            {
                ScannerCapability5051B CapMY5051B = new ScannerCapability5051B();
                cap = CapMY5051B;
                CapMY5051B.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_SCL8060)
            {
                ScannerCapabilitySCL8060 CapSCL8060 = new ScannerCapabilitySCL8060();
                cap = CapSCL8060;
                CapSCL8060.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MBI5051)
            {
                ScannerCapability5051 CapMBI5051 = new ScannerCapability5051();
                cap = CapMBI5051;
                CapMBI5051.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MBI5052)
            {
                ScannerCapability5052 CapMBI5052 = new ScannerCapability5052();
                cap = CapMBI5052;
                CapMBI5052.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_SM16158)
            {
                ScannerCapability16158 Cap16158 = new ScannerCapability16158();
                cap = Cap16158;
                Cap16158.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MBI5152)
            {
                ScannerCapability5152 CapMBI5152 = new ScannerCapability5152();
                cap = CapMBI5152;
                CapMBI5152.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MBI5151)
            {
                ScannerCapability5151 CapMBI5151 = new ScannerCapability5151();
                cap = CapMBI5151;
                CapMBI5151.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MBI5053)
            {
                ScannerCapability5053 CapMBI5053 = new ScannerCapability5053();
                cap = CapMBI5053;
                CapMBI5053.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MBI5153 || dChip == ChipType.Chip_MBI5252 || dChip == ChipType.Chip_SM16159 || dChip == ChipType.Chip_SM16169S)
            {
                // Four chip types from different families share the 5153 calculator.
                ScannerCapability5153 Cap5153 = new ScannerCapability5153();
                cap = Cap5153;
                Cap5153.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_SM16359)
            {
                ScanBoardCapability16359 Cap16359 = new ScanBoardCapability16359();
                cap = Cap16359;
                Cap16359.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MBI5253)
            {
                ScannerCapability5253 Cap5253 = new ScannerCapability5253();
                cap = Cap5253;
                Cap5253.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MBI5359)
            {
                ScannerCapability5359 Cap5359 = new ScannerCapability5359();
                cap = Cap5359;
                Cap5359.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MBI5253B)
            {
                ScannerCapability5253B Cap5253B = new ScannerCapability5253B();
                cap = Cap5253B;
                Cap5253B.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_ICN2053 || dChip == ChipType.Chip_VOD5153 || dChip == ChipType.Chip_ICND2163 || dChip == ChipType.Chip_ICN2050)
           {
               // Four chip types share the ICN2053 calculator.
               ScannerCapabilityICN2053 Cap2053 = new ScannerCapabilityICN2053();
               cap = Cap2053;
               Cap2053.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
           else if (dChip == ChipType.Chip_MBI5353)
           {
               ScannerCapability5353 Cap5353 = new ScannerCapability5353();
               cap = Cap5353;
               Cap5353.UpdateParameters(scanBdProp, sendProp.FieldRate);
           }
           else if (dChip == ChipType.Chip_MBI5354)
           {
               ScannerCapability5354 Cap5354 = new ScannerCapability5354();
               cap = Cap5354;
               Cap5354.UpdateParameters(scanBdProp, sendProp.FieldRate);
           }
           else if (dChip == ChipType.Chip_MY9348)
           {
               ScannerCapabilityMY9348 CapMY9348 = new ScannerCapabilityMY9348();
               cap = CapMY9348;
               CapMY9348.UpdateParameters(scanBdProp, sendProp.FieldRate);
           }
            else if (dChip == ChipType.Chip_MY9748)
            {
                ScannerCapabilityMY9748 CapMY9748 = new ScannerCapabilityMY9748();
                cap = CapMY9748;
                CapMY9748.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MY9373)
            {
                ScannerCapabilityMY9373 CapMY9373 = new ScannerCapabilityMY9373();
                cap = CapMY9373;
                CapMY9373.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MBI5155)
            {
                ScannerCapability5155 CapMBI5155 = new ScannerCapability5155();
                cap = CapMBI5155;
                CapMBI5155.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_SUM2032)
            {
                ScannerCapabilitySUM2032 CapSUM2032 = new ScannerCapabilitySUM2032();
                cap = CapSUM2032;
                CapSUM2032.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_SUM2033 || dChip == ChipType.Chip_SUM2130 || dChip == ChipType.Chip_SUM2131 || dChip == ChipType.Chip_SUM2035 || dChip == ChipType.Chip_SUM2135)
            {
                // Five SUM chip types share the SUM2033 calculator.
                ScannerCapabilitySUM2033 CapSUM2033 = new ScannerCapabilitySUM2033();
                cap = CapSUM2033;
                CapSUM2033.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MY9221)
            {
                ScannerCapabilityMY9221 CapMY9221 = new ScannerCapabilityMY9221();
                cap = CapMY9221;
                CapMY9221.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MY9231)
            {
                ScannerCapabilityMY9231 CapMY9231 = new ScannerCapabilityMY9231();
                cap = CapMY9231;
                CapMY9231.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_TLS3001)
            {
                ScannerCapabilityTLS3001 TLS3001Cap = new ScannerCapabilityTLS3001();
                cap = TLS3001Cap;
                TLS3001Cap.UpdateParameters(scanBdProp, sendProp.FieldRate); //兼容926
            }
            else if (dChip == ChipType.Chip_GW6205)
            {
                ScannerCapabilityGW6205 GW6205Cap = new ScannerCapabilityGW6205();
                cap = GW6205Cap;
                GW6205Cap.UpdateParameters(scanBdProp, sendProp.FieldRate); //兼容926
            }
            else if (dChip == ChipType.Chip_UCS1912)
            {
                ScannerCapabilityUCS1912 UCS1912Cap = new ScannerCapabilityUCS1912();
                cap = UCS1912Cap;
                UCS1912Cap.UpdateParameters(scanBdProp, sendProp.FieldRate); //兼容926
            }
            else if (dChip == ChipType.Chip_LD1512)
            {
                ScannerCapabilityLD1512 LD1512Cap = new ScannerCapabilityLD1512();
                cap = LD1512Cap;
                LD1512Cap.UpdateParameters(scanBdProp, sendProp.FieldRate); //兼容926
            }
            else if (dChip == ChipType.Chip_GW6202B)
            {
                ScannerCapabilityGW6202B GW6202BCap = new ScannerCapabilityGW6202B();
                cap = GW6202BCap;
                GW6202BCap.UpdateParameters(scanBdProp, sendProp.FieldRate); //兼容926
            }
            else if (dChip == ChipType.Chip_MBI6030)
            {
                ScannerCapabilityMBI6030 CapMBI6030 = new ScannerCapabilityMBI6030();
                cap = CapMBI6030;
                CapMBI6030.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MBI6023)
            {
                ScannerCapabilityMBI6023 CapMBI6023 = new ScannerCapabilityMBI6023();
                cap = CapMBI6023;
                CapMBI6023.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_RT5924)
            {
                ScanBoard5924Capability ScanCap = new ScanBoard5924Capability();
                cap = ScanCap;
                ScanCap.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }

            else if (dChip == ChipType.Chip_MY9868
                || dChip == ChipType.Chip_ICN2038
                || dChip == ChipType.Chip_MY9862)
            {
                // Chips in this group get a ScanBoard9868Capability, one of the two types for
                // which GetLightTimePerSubField also reports a subfield count per refresh.
                ScanBoard9868Capability ScanCap = new ScanBoard9868Capability();
                cap = ScanCap;
                ScanCap.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }

            else if (dChip == ChipType.Chip_MY9868A
                || dChip == ChipType.Chip_MY9862A 
                || dChip == ChipType.Chip_ICN2038A
                || dChip == ChipType.Chip_SM16207S
                || dChip == ChipType.Chip_SM16237
                || dChip == ChipType.Chip_SM16227)
            {
                // Six chip types share the 9868A calculator; GetLightTimePerSubField gives it a
                // light time but leaves its subfield count at 0.
                ScanBoard9868ACapability ScanCap = new ScanBoard9868ACapability();
                cap = ScanCap;
                ScanCap.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_ICN2038S
                || dChip == ChipType.Chip_ICND2046
                || dChip == ChipType.Chip_ICND2047
                || dChip == ChipType.Chip_FM6182)
            {
                // Four chip types share the 2038S calculator, which GetLightTimePerSubField does
                // not recognise, so its outputs stay at 0 there.
                ScanBoard2038SCapability ScanCap = new ScanBoard2038SCapability();
                cap = ScanCap;
                ScanCap.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_FM6126)
            {
                ScanBoard6126Capability ScanCap = new ScanBoard6126Capability();
                cap = ScanCap;
                ScanCap.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MY9866)
            {
                ScanBoard9866Capability ScanCap = new ScanBoard9866Capability();
                cap = ScanCap;
                ScanCap.UpdateParameters(scanBdProp, sendProp.FieldRate);   
            }
            else if (dChip == ChipType.Chip_MY9866_Common)
            {
                ScanBoard9866CommonCapability ScanCap = new ScanBoard9866CommonCapability();
                cap = ScanCap;
                ScanCap.UpdateParameters(scanBdProp, sendProp.FieldRate);  
            }
            else if (dChip == ChipType.Chip_SUM2117)
            {
                // The SUM2117 calculator wraps a double-clock calculator internally; see
                // ScannerCapability2117 below.
                ScannerCapability2117 SUMCap = new ScannerCapability2117();
                cap = SUMCap;
                SUMCap.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_SUM2017TD)
            {
                // The 2017TD calculator uses the same inner calculator as 2117 but always doubles
                // the adjusted pixel count.
                ScannerCapability2017TD SUM2117TDCap = new ScannerCapability2017TD();
                cap = SUM2117TDCap;
                SUM2117TDCap.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MBI5166 || dChip == ChipType.Chip_MBI5124A)
            {
                // Two chip types share the 5166 calculator.
                ScannerCapability5166 ScanCap = new ScannerCapability5166();
                cap = ScanCap;
                ScanCap.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MBI5124New)
            {
                ScannerCapability5124New Cap5124 = new ScannerCapability5124New();
                cap = Cap5124;
                Cap5124.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MBI5125A)
            {
                ScannerCapability5125 Cap5125 = new ScannerCapability5125();
                cap = Cap5125;
                Cap5125.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else if (dChip == ChipType.Chip_MBI5266)
            {
                ScannerCapability5266 Cap5266 = new ScannerCapability5266();
                cap = Cap5266;
                Cap5266.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            else
            {
                // Fallback for every chip type not tested above, including any enum value added
                // later without a branch; GetLightTimePerSubField recognises this type and reports
                // both its light time and subfield count.
                ScanBoard5036Capability ScanCap = new ScanBoard5036Capability();
                cap = ScanCap;
                ScanCap.UpdateParameters(scanBdProp, sendProp.FieldRate);
            }
            
            return cap;
        }

        /// <summary>
        /// Scales the capability's light time per subfield by the board's LightTimeRatio, which the
        /// division by 100 treats as a percent. Only five concrete types are recognised; for any
        /// other type, including null, both outputs stay 0 and the method still returns true. The
        /// object should come from GetScanBoardCapability, so its values are already computed.
        /// </summary>
        public static bool GetLightTimePerSubField(IScanBoardCapability scanCap, ScanBoardProperty scanBdProp, out int lightTimePerSubField, out int subFieldNumPerRef)
        {
            lightTimePerSubField = 0;
            subFieldNumPerRef = 0;    // 避免 subFieldNumPerRef 有些状况下没有赋值。

            // Example: LightTimePerSubField 1234 with LightTimeRatio 75 gives 1234 * 75 / 100f =
            // 925.5, and the int cast truncates it to 925.
            if (scanCap is ScanBoard5036Capability)
            {
                ScanBoard5036Capability CapMBI = (ScanBoard5036Capability)scanCap;
                lightTimePerSubField = (int)(CapMBI.LightTimePerSubField * scanBdProp.LightTimeRatio / 100f);
                subFieldNumPerRef = CapMBI.SubFieldNumPerRef;
            }
            else if (scanCap is ScanBoard9868Capability)
            {
                // Same scaling as the 5036 branch, and this type also supplies SubFieldNumPerRef.
                ScanBoard9868Capability Cap9868 = (ScanBoard9868Capability)scanCap;
                lightTimePerSubField = (int)(Cap9868.LightTimePerSubField * scanBdProp.LightTimeRatio / 100f);
                subFieldNumPerRef = Cap9868.SubFieldNumPerRef;
            }
            else if (scanCap is ScanBoard9868ACapability)
            {
                // Only light time is set here; subFieldNumPerRef keeps the 0 assigned at the top.
                ScanBoard9868ACapability Cap9868A = (ScanBoard9868ACapability)scanCap;
                lightTimePerSubField = (int)(Cap9868A.LightTimePerSubField * scanBdProp.LightTimeRatio / 100f);
            }
            else if (scanCap is ScannerCapability2117)
            {
                // The 2117 and 2017TD light times are values copied from their inner double-clock
                // calculator during UpdateParameters.
                ScannerCapability2117 Cap2117 = (ScannerCapability2117)scanCap;
                lightTimePerSubField = (int)(Cap2117.LightTimePerSubField * scanBdProp.LightTimeRatio / 100f);
            }
            else if (scanCap is ScannerCapability2017TD)
            {
                ScannerCapability2017TD Cap2117TD = (ScannerCapability2017TD)scanCap;
                lightTimePerSubField = (int)(Cap2117TD.LightTimePerSubField * scanBdProp.LightTimeRatio / 100f);
            }
            
            // The result is true on every path, so callers cannot use it to tell a recognised type
            // from an unrecognised one; a 0 light time is the only sign of the latter.
            return true;
        }

        #endregion //sinterface
    }

    /// <summary>
    /// 754/1505的扫描板能力工具。
    /// </summary>
    public class ScannerCapability1505 : ScannerCapability5040
    {
        /// <summary>
        /// Extra units subtracted, together with a fixed 8, from the available time in
        /// CaculateAllParameters; it starts at 0.
        /// </summary>
        int _shiftUnitNum = 0;


        /// <summary>
        /// Copies the inputs into the base-class fields, adjusts them for static scan, computes
        /// everything, and then reports gray scale. gclkUnitCycle is passed by ref but is only read
        /// here. refreshNum and grayScale are written back to the caller.
        /// </summary>
        protected override void UpdateParameters(byte dclkUnitCycle, ref byte gclkUnitCycle, ref int refreshNum, int scanCnt, float vsFreq, int blackTime, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _refreshNum = refreshNum;
            _scanCount = scanCnt;
            // Field period in milliseconds; for example, vsFreq 60 gives 16.667. vsFreq must be
            // nonzero for the later timing math to give finite values.
            _fieldPeriod = 1000f / vsFreq;
            // A scan count of 1 means static drive. It forces the blanking time to the shared 5042
            // static constant and the refresh count to 1, and writes the refresh count back to the
            // caller so the board property agrees with what was computed.
            if (_scanCount == 1)
            {
                _blackingTime = ScannerCapability5042.BLACKTIME_STATIC;
                refreshNum = _refreshNum = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }
            // The fields must all be set before CaculateAllParameters runs. Gray scale is derived
            // afterwards because it depends on the _gclkNumPerRef that the calculation produces.
            CaculateAllParameters();
            grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef(_gclkNumPerRef);
        }

        /// <summary>
        /// Maps board-property fields onto the protected overload: the module's ScanType is cast to
        /// int and used as the scan count, and BlankUnitNumPerScan is used as the blanking time.
        /// Always returns true.
        /// </summary>
        public override bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            // GCLKRate, RefNumPerVs and GrayDepth are passed by ref, which C# only allows for
            // fields or variables, so the refresh count and gray depth computed here land directly
            // in scanBdProp.
            UpdateParameters(scanBdProp.DclkUnitCycle, ref scanBdProp.GCLKRate,
                ref scanBdProp.RefNumPerVs,
                (int)scanBdProp.StandardLedModuleProp.ScanType,
                vsFreq,
                scanBdProp.BlankUnitNumPerScan,
                ref scanBdProp.GrayDepth);
            
            // This calculator always turns blank-line clearing off in the board property, whatever
            // it was before.
            scanBdProp.IsOpenClearBlankLine = false;
            return true;
        }

        /// <summary>
        /// Worked example with fieldPeriod 16.667, dclk 10, gclk 10, refresh 4, scan 16 and
        /// blanking 10. frshadT is 207083.3 and blackT is 650. Each scan takes 1057 units.
        /// (207083.3 - 650 - 8 - 30) / 1057 = 195.27, which rounds to 195, and subtracting 2 gives
        /// 193 units. GCLK count per refresh is then 193*16*10/10 = 3088, and efficiency is about
        /// 0.991.
        /// </summary>
        protected override void CaculateAllParameters()
        {
            int shiftUnitNum = _shiftUnitNum;    // 移位时间调整。
            // The field period less 0.1 is scaled by 1000 and 125 and divided by the DCLK unit
            // cycle to give the total units available in one field; dclk must be nonzero.
            float frshadT = (float)(125.0 * (_fieldPeriod - 0.1) * 1000 / _dclkUnitCycle);
            // One blanking slot per refresh of every scan line, plus one more. For example,
            // refresh 4 and scan 16 give 65 slots.
            float blackT = _blackingTime * (_refreshNum * _scanCount + 1);
            // Units taken per data unit: 16 for each of the same 65 slots plus 17, so 1057 in the
            // example.
            float dataUnitNumOneScan = 16 * (_refreshNum * _scanCount + 1) + 17;
            // Convert.ToInt32 rounds to the nearest integer, with ties going to the even value,
            // instead of truncating. For example, 195.27 becomes 195 and then 193 after the fixed
            // 2 is subtracted.
            _totalUnitNumPerSubField = (Convert.ToInt32((frshadT - blackT - (shiftUnitNum+8) - 30) / dataUnitNumOneScan)) - 2;

            // A static scan gives up a further 160 units, so the example with scan count 1 would
            // lose 160 more after its own division.
            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField -= 160;
            }
            // Integer arithmetic, so the division truncates. GCLKRate must be nonzero, because
            // integer division by zero throws. With the example values: 193*16*10/10 = 3088.
            _gclkNumPerRef = _totalUnitNumPerSubField * 16 * _dclkUnitCycle / _gclkUnitCycle;
            // Ratio of usable light time to the field period, weighted by data units against data
            // plus blanking. For example, 16.567*3088 / (16.667*(3088+10)) is about 0.991.
            _brightEfficiency = (_fieldPeriod - 0.1f) * _totalUnitNumPerSubField * 16 / (_fieldPeriod * (_totalUnitNumPerSubField * 16 + _blackingTime));
        }
    }

    /// <summary>
    /// 2017TD的扫描板能力工具。
    /// </summary>
    public class ScannerCapability2017TD : IScanBoardCapability
    {
        /// <summary>
        /// Inner calculator that does the real work; it is replaced on every UpdateParameters call.
        /// </summary>
        IScanBoardCapability _cap = null;
        int _totalUnitNumPerSubField = 0;
        int _maxLoadedPixels = 0;
        float _brightEfficiency = 0; 
        bool _isHasMinimunOE = false;
       
        int _minimumOE = 0;
        int _totalGclkUnitNumPerScan = 0;
     
        int _lightTimePerSubField = 0;
        

        int _totalLightCdfResault = 0;

        protected int _lightTimeNum2 = 0;

        /// <summary>
        /// All values below are snapshots copied from the inner calculator by the last successful
        /// UpdateParameters; before that they hold their zero or false defaults.
        /// </summary>
        public int TotalUnitNumPerSubField { get { return _totalUnitNumPerSubField; } }
        public int MaxLoadedPixels { get { return _maxLoadedPixels; } }
        public float BrightEfficiency { get { return _brightEfficiency; } }
        public bool IsHasMinimumOE { get { return _isHasMinimunOE; } }
        public int MinimumOE { get { return _minimumOE; } }
        public int TotalGclkUnitNumPerScan { get { return _totalGclkUnitNumPerScan; } }
        public int LightTimePerSubField { get { return _lightTimePerSubField; } }
        public int TotalLightCdfResault { get { return _totalLightCdfResault; } }
        /// <summary>
        /// Exposes a protected field that UpdateParameters does not touch, so its value is whatever
        /// a derived class assigns, 0 by default.
        /// </summary>
        public int LightTimeNum2 { get { return _lightTimeNum2; } }

        /// <summary>
        /// Delegates the whole calculation to a new ScannerCapability2117DoubleClock built from the
        /// same board property and field rate, then copies its results. Any changes the inner
        /// calculator makes to scanBdProperty stay in place.
        /// </summary>
        public virtual bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            bool flag = false;
            // A fresh inner object each time means no state carries over from earlier calls inside
            // the inner calculator.
            _cap = new ScannerCapability2117DoubleClock();
            flag = _cap.UpdateParameters(scanBdProperty, vsFreq);
            // On failure the method returns before copying, so the public values still show the
            // last successful update; _cap, however, already points at the failed instance.
            if (!flag)
                return false;

            _brightEfficiency = _cap.BrightEfficiency;
            _isHasMinimunOE = _cap.IsHasMinimumOE;
            // Subtracts 2 from the inner pixel count and then doubles it. For example, 258 becomes
            // 2 * 256 = 512. Unlike ScannerCapability2117, this doubling does not depend on the
            // chip's data-input setting.
            _maxLoadedPixels = 2 * (_cap.MaxLoadedPixels-2);
            _minimumOE = _cap.MinimumOE;
            _totalGclkUnitNumPerScan = _cap.TotalGclkUnitNumPerScan;
            _totalUnitNumPerSubField = _cap.TotalUnitNumPerSubField;
            _lightTimePerSubField = _cap.LightTimePerSubField;
            _totalLightCdfResault = _cap.TotalLightCdfResault;
            return true;
        }
    }

    /// <summary>
    /// 2020的扫描板能力工具。
    /// </summary>
    public class ScannerCapability2020 : ScannerCapability5042
    {
        /// <summary>
        /// Same input handling as ScannerCapability1505: it stores the inputs, forces blanking and
        /// a refresh count of 1 for static scan, computes, and then writes gray scale back.
        /// </summary>
        protected override void UpdateParameters(byte dclkUnitCycle, ref byte gclkUnitCycle, ref int refreshNum, int scanCnt, float vsFreq, int blackTime, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _refreshNum = refreshNum;
            _scanCount = scanCnt;
            _fieldPeriod = 1000f / vsFreq;
            if (_scanCount == 1)
            {
                // The static-scan blanking constant comes from ScannerCapability5042, so changing
                // it there changes this calculator too.
                _blackingTime = ScannerCapability5042.BLACKTIME_STATIC;
                refreshNum = _refreshNum = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }
            CaculateAllParameters();
            grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef(_gclkNumPerRef);
        }

        /// <summary>
        /// Maps the board property exactly as the 1505 version does, also switching off blank-line
        /// clearing, and always returns true.
        /// </summary>
        public override bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            UpdateParameters(scanBdProp.DclkUnitCycle, ref scanBdProp.GCLKRate,
                ref scanBdProp.RefNumPerVs,
                (int)scanBdProp.StandardLedModuleProp.ScanType,
                vsFreq,
                scanBdProp.BlankUnitNumPerScan,
                ref scanBdProp.GrayDepth);

            scanBdProp.IsOpenClearBlankLine = false;
            return true;
        }

        /// <summary>
        /// Same formula as ScannerCapability1505 except for the subtraction of shift units plus 8.
        /// With the 1505 example inputs, (207083.3 - 650 - 30) / 1057 = 195.28, which still rounds
        /// to 195 and gives 193 units.
        /// </summary>
        protected override void CaculateAllParameters()
        {

            float frshadT = (float)(125.0 * (_fieldPeriod - 0.1) * 1000 / _dclkUnitCycle);
            float blackT = _blackingTime * (_refreshNum * _scanCount + 1);
            float dataUnitNumOneScan = 16 * (_refreshNum * _scanCount + 1) + 17;
            // Only the fixed 30 and the blanking units are taken from the available time here, and
            // the final 2 is subtracted after rounding.
            _totalUnitNumPerSubField = (Convert.ToInt32((frshadT - blackT  - 30) / dataUnitNumOneScan)) - 2;

            if (_scanCount == 1)
            {
                // Static scan removes 160 more units, as in the 1505 calculator.
                _totalUnitNumPerSubField -= 160;
            }
            // Truncating integer division; GCLKRate must be nonzero.
            _gclkNumPerRef = _totalUnitNumPerSubField * 16 * _dclkUnitCycle / _gclkUnitCycle;
            _brightEfficiency = (_fieldPeriod - 0.1f) * _totalUnitNumPerSubField * 16 / (_fieldPeriod * (_totalUnitNumPerSubField * 16 + _blackingTime));
        }


    }

    /// <summary>
    /// 2117的扫描板能力工具。
    /// </summary>
    public class ScannerCapability2117 : IScanBoardCapability
    {
        /// <summary>
        /// Inner double-clock calculator, created anew on each update; this class only copies and
        /// adjusts its results.
        /// </summary>
        IScanBoardCapability _cap = null;
        int _totalUnitNumPerSubField = 0;
        int _maxLoadedPixels = 0;
        float _brightEfficiency = 0;
        bool _isHasMinimunOE = false;
        int _minimumOE = 0;
        int _totalGclkUnitNumPerScan = 0;
        int _lightTimePerSubField = 0;
        int _totalLightCdfResault = 0;
        protected int _lightTimeNum2 = 0;

        public int TotalUnitNumPerSubField { get { return _totalUnitNumPerSubField; } }
        public int MaxLoadedPixels { get { return _maxLoadedPixels; } }
        public float BrightEfficiency { get { return _brightEfficiency; } }
        public bool IsHasMinimumOE { get { return _isHasMinimunOE; } }
        public int MinimumOE { get { return _minimumOE; } }
        public int TotalGclkUnitNumPerScan { get { return _totalGclkUnitNumPerScan; } }
        public int LightTimePerSubField { get { return _lightTimePerSubField; } }
        public int TotalLightCdfResault { get { return _totalLightCdfResault; } }
        public int LightTimeNum2 { get { return _lightTimeNum2; } }

        /// <summary>
        /// Runs the inner double-clock calculator on the same inputs and copies its results. Only
        /// the maximum loaded pixel count is adjusted, depending on the chip's extended property.
        /// Returns false, without copying anything, if the inner update fails.
        /// </summary>
        public virtual bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            bool flag = false;
            _cap = new ScannerCapability2117DoubleClock();
            flag = _cap.UpdateParameters(scanBdProperty, vsFreq);
            if (!flag)
                return false;

            _brightEfficiency = _cap.BrightEfficiency;
            _isHasMinimunOE = _cap.IsHasMinimumOE;

            // Pixel capacity is only recomputed when ChipPropey is a ChipSUM2117ExtendProperty.
            // Otherwise _maxLoadedPixels keeps its value from an earlier call, or 0 on a first
            // call.
            if( (scanBdProperty.ChipPropey as ChipSUM2117ExtendProperty) != null )
            {
                if(( scanBdProperty.ChipPropey as ChipSUM2117ExtendProperty).SetDataInput == 0 )
                {
                    // When SetDataInput is 0, the adjusted count is doubled. For example, an inner
                    // 130 gives 2 * 128 = 256.
                    _maxLoadedPixels = 2 * (_cap.MaxLoadedPixels - 2);
                }
                else
                {
                    // For any nonzero SetDataInput, the count is only reduced by 2. For example,
                    // 130 gives 128.
                    _maxLoadedPixels = (_cap.MaxLoadedPixels - 2);
                }
            }

            // The remaining figures are copied unchanged. LightTimePerSubField is the value
            // GetLightTimePerSubField later scales by LightTimeRatio.
            _minimumOE = _cap.MinimumOE;
            _totalGclkUnitNumPerScan = _cap.TotalGclkUnitNumPerScan;
            _totalUnitNumPerSubField = _cap.TotalUnitNumPerSubField;
            _lightTimePerSubField = _cap.LightTimePerSubField;
            _totalLightCdfResault = _cap.TotalLightCdfResault;
            return true;
        }


    }

}

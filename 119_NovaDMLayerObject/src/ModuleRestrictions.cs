/*
 * Keeps one Condition for each of five module properties (driver chip, decoder, OE polarity, scan
 * type and screen driver type) and checks a module's values against them. The fluent Assignment
 * overloads fill the conditions, and IsAssignment reports whether all five are set. Test passes
 * only when every condition accepts its value, and GetDifferentInfo names in localized text each
 * condition that does not. CopyTo gives the target Condition instances built with the copy
 * constructor in place of its own.
 */
using Nova.DMLayer.Common;
using Nova.SampleFrameWork.Common;
using System.Collections.Generic;

namespace Nova.DMLayer.Object
{
    /// <summary>
    ///  常量限制定义
    /// </summary>
    public class ModuleRestrictions : IDeepCopyReferenceType<ModuleRestrictions>, IDeepCloneable<ModuleRestrictions>
    {
        /// <summary>
        /// The private setters mean only the constructor and CopyTo replace these objects; outside
        /// code changes them through Assignment and Clear.
        /// </summary>
        public Condition<ModuleChipType> DriverChipTypeCondition { get; private set; }

        public Condition<ModuleDecodeType> DecTypeCondition { get; private set; }

        public Condition<ModuleOEPolarityType> OePolarityCondition { get; private set; }

        public Condition<ModuleScanType> ScanTypeCondition { get; private set; }

        public Condition<ModuleScreenDriverType> ScreenDriverTypeCondition { get; private set; }

        public ModuleRestrictions()
        {
            DriverChipTypeCondition = new Condition<ModuleChipType>();
            DecTypeCondition = new Condition<ModuleDecodeType>();
            OePolarityCondition = new Condition<ModuleOEPolarityType>();
            ScanTypeCondition = new Condition<ModuleScanType>();
            ScreenDriverTypeCondition = new Condition<ModuleScreenDriverType>();
        }

        /// <summary>
        /// Each overload picks its condition by the enum type of the argument and returns this, so
        /// calls chain, e.g. new ModuleRestrictions().Assignment(chip).Assignment(scan).
        /// </summary>
        public ModuleRestrictions Assignment(ModuleChipType driverChipType)
        {
            DriverChipTypeCondition.Assignment(driverChipType);
            return this;
        }

        public ModuleRestrictions Assignment(ModuleDecodeType decType)
        {
            DecTypeCondition.Assignment(decType);
            return this;
        }

        public ModuleRestrictions Assignment(ModuleOEPolarityType oePolarity)
        {
            OePolarityCondition.Assignment(oePolarity);
            return this;
        }

        public ModuleRestrictions Assignment(ModuleScanType scanType)
        {
            ScanTypeCondition.Assignment(scanType);
            return this;
        }

        public ModuleRestrictions Assignment(ModuleScreenDriverType screenDriverType)
        {
            ScreenDriverTypeCondition.Assignment(screenDriverType);
            return this;
        }
        /// <summary>
        /// True only when all five conditions report IsAssignment; one unset condition makes it
        /// false.
        /// </summary>
        public bool IsAssignment()
        {
            return DriverChipTypeCondition.IsAssignment && DecTypeCondition.IsAssignment
                && OePolarityCondition.IsAssignment && ScanTypeCondition.IsAssignment && ScreenDriverTypeCondition.IsAssignment;
        }
        /// <summary>
        /// Clears all five conditions, so later Assignment calls start from nothing.
        /// </summary>
        public void Clear()
        {
            DriverChipTypeCondition.Clear();
            DecTypeCondition.Clear();
            OePolarityCondition.Clear();
            ScanTypeCondition.Clear();
            ScreenDriverTypeCondition.Clear();
        }

        /// <summary>
        /// The &amp;&amp; chain stops at the first condition that rejects its value, so the
        /// conditions after it are not tested.
        /// </summary>
        public bool Test(ModuleChipType otherDriverChipType, ModuleDecodeType otherDecType, ModuleOEPolarityType otherOePolarity,
            ModuleScanType otherScanType, ModuleScreenDriverType otherScreenDriverType)
        {
            return DriverChipTypeCondition.Test(otherDriverChipType) && DecTypeCondition.Test(otherDecType)
                && OePolarityCondition.Test(otherOePolarity) && ScanTypeCondition.Test(otherScanType) && ScreenDriverTypeCondition.Test(otherScreenDriverType);
        }

        public bool CopyTo(ModuleRestrictions obj)
        {
            if (obj == null)
            {
                return false;
            }
            var desObj = obj;

            // Every condition on the target is replaced by a new instance, so the target's
            // previous conditions are discarded.
            desObj.DriverChipTypeCondition = new Condition<ModuleChipType>(DriverChipTypeCondition);
            desObj.DecTypeCondition = new Condition<ModuleDecodeType>(DecTypeCondition);
            desObj.OePolarityCondition = new Condition<ModuleOEPolarityType>(OePolarityCondition);
            desObj.ScanTypeCondition = new Condition<ModuleScanType>(ScanTypeCondition);
            desObj.ScreenDriverTypeCondition = new Condition<ModuleScreenDriverType>(ScreenDriverTypeCondition);

            return true;
        }

        public ModuleRestrictions Clone()
        {
            var sender = new ModuleRestrictions();
            if (CopyTo(sender) == false)
            {
                return null;
            }

            return sender;
        }

        /// <summary>
        /// Each failing condition adds its localized label in a fixed order. One failure returns
        /// that label alone, several are joined with '、', and none returns an empty string.
        /// Example: failing the decoder and scan type checks gives the decoder label, '、', then the
        /// scan type label.
        /// </summary>
        public string GetDifferentInfo(ModuleChipType otherDriverChipType, ModuleDecodeType otherDecType, ModuleOEPolarityType otherOePolarity,
            ModuleScanType otherScanType, ModuleScreenDriverType otherScreenDriverType)
        {
            string differentItems = "";
            List<string> complateItemList = new List<string>();
            if (!DriverChipTypeCondition.Test(otherDriverChipType))
            {
                complateItemList.Add(LangStrResource.ModeBase.GetLangStrEx("驱动芯片", "Lib_driverChip"));
            }
            if (!DecTypeCondition.Test(otherDecType))
            {
                complateItemList.Add(LangStrResource.ModeBase.GetLangStrEx("译码芯片", "Lib_decodingChip"));
            }
            if (!OePolarityCondition.Test(otherOePolarity))
            {
                complateItemList.Add(LangStrResource.ModeBase.GetLangStrEx("OE极性", "Cabinet_OEPolarity"));
            }
            if (!ScanTypeCondition.Test(otherScanType))
            {
                complateItemList.Add(LangStrResource.ModeBase.GetLangStrEx("扫描方式", "Cabinet_ScanType"));
            }
            if (!ScreenDriverTypeCondition.Test(otherScreenDriverType))
            {
                complateItemList.Add(LangStrResource.ModeBase.GetLangStrEx("数据类型", "Cabinet_DriverType"));
            }

            if (complateItemList.Count > 0)
            {
                if (complateItemList.Count == 1)
                {
                    differentItems = complateItemList[0];
                }
                else
                {
                    // The separator is appended after every item except the last, so the result
                    // never ends with '、'.
                    for (int i = 0; i < complateItemList.Count - 1; i++)
                    {
                        differentItems = differentItems + complateItemList[i] + "、";
                    }
                    differentItems += complateItemList[complateItemList.Count - 1];
                }

                return differentItems;
            }
            else
            {
                return "";
            }
        }
    }
}

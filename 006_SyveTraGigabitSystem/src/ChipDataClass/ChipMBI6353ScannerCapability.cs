using System;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MBI6353 capability, from the chip's own table (Define.IRList): a frame is refreshed once per
    /// scramble part, so the refreshes per frame are the scramble count (placeholder: the tree
    /// gives no refresh formula for this chip), and the bright efficiency is the table's LED share
    /// for the field rate, scramble and scan count; a setting the table lacks gives 0.
    /// </summary>
    public class ChipMBI6353ScannerCapability : IScanBoardNewCapability
    {
        public int RefNumPerVs { get; private set; }

        public float BrightEfficiency { get; private set; }

        public int TotalUnitNumPerSubField => 0;

        public int MaxLoadedPixels => 0;

        public bool IsHasMinimumOE => false;

        public int MinimumOE => 0;

        public int TotalGclkUnitNumPerScan => 0;

        public int LightTimePerSubField => 0;

        public int LightTimeNum2 => 0;

        public int TotalLightCdfResault => 0;

        public int GclkNumPerRef => 0;

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            ChipMBI6353RGBVExtendProperty chip = scanBdProp?.ChipPropey as ChipMBI6353RGBVExtendProperty;
            if (chip == null)
            {
                return false;
            }
            RefNumPerVs = Math.Max((int)chip.SubField, 1);
            InputCls input = new InputCls((int)Math.Round(vsFreq), chip.SubField, chip.ScanType);
            ResultCls row = (from x in Define.IRList where x.Item1.Match(input) select x.Item2).FirstOrDefault();
            BrightEfficiency = row == null ? 0 : (float)(row.LED / 100);
            return row != null;
        }
    }
}

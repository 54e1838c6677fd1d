using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    // The total-line hint by decode type that the page's UpdateTotalNumberShow calls; it stands in
    // the tool pages' former base (276's ExtendCapability.UC_ChipExtendBase), which this page no
    // longer derives from, and is taken over from there.
    public partial class UC_LS9935BExtend
    {
        private void GetTotalNumberShowValue(DecodeType decodeType, ref LSExtendUI lsExtendUI)
        {
            lsExtendUI.IsVisible = true;
            string lineVanishingValue;
            switch (decodeType)
            {
                case DecodeType.Decode2067:
                case DecodeType.Decode2116:
                    if (!CustomTransform.GetLanguageString("LineVanishing", LanguageTable, out lineVanishingValue))
                    {
                        lineVanishingValue = "行管消影";
                    }
                    lsExtendUI.LableStr = lineVanishingValue;
                    lsExtendUI.TotalMaxValue = 23;
                    lsExtendUI.TotalMinValue = 8;
                    break;
                case DecodeType.Decode57651:
                case DecodeType.Decode1969:
                case DecodeType.Decode57651Sync:
                case DecodeType.Decode2037:
                case DecodeType.Decode5658p:
                case DecodeType.DecodeFM6363:
                case DecodeType.DecodeFM6363To57651:
                case DecodeType.Decode3038FM5868x:
                    lsExtendUI.IsVisible = false;
                    break;
                case DecodeType.Decode2116MUX3_16:
                case DecodeType.Decode2116MUX5_16:
                    if (!CustomTransform.GetLanguageString("LineVanishing", LanguageTable, out lineVanishingValue))
                    {
                        lineVanishingValue = "行管消影";
                    }
                    lsExtendUI.LableStr = lineVanishingValue;
                    lsExtendUI.TotalMaxValue = 15;
                    lsExtendUI.TotalMinValue = 0;
                    break;
                case DecodeType.DecodeFM6364:
                    lsExtendUI.TotalMaxValue = 512;
                    lsExtendUI.TotalMinValue = 1;
                    break;
            }
        }
    }
}

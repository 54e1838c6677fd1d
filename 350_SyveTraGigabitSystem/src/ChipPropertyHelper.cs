/*
 * Exposes the capabilities of a scan board's chip by casting objects to capability interfaces,
 * yielding null when one is not implemented. Static methods get a property for a chip type from
 * ChipDataMaker on every call and cast that property object itself. Instance methods hold one
 * property, set by a constructor, and cast its ChipPropey member instead.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;using SyveTra.GigabitSystem.Common;namespace SyveTra.GigabitSystem.ChipMaker
{
    public class ChipPropertyHelper
    {
        public static IChipInfo GetChipInfoFromChipType(ChipType chipType)
        {
            return GetScanBoardProperty(chipType) as IChipInfo;
        }

        public static ISupportPointDetect GetPointDetectChipFromChipType(ChipType chipType)
        {
            return GetScanBoardProperty(chipType) as ISupportPointDetect;
        }

        public static ICurrentGainChip GetCurrentGainChipFromChipType(ChipType chipType)
        {
            return GetScanBoardProperty(chipType) as ICurrentGainChip;
        }

        /// <summary>
        /// Every static getter goes through here, so each call requests a property from
        /// ChipDataMaker again.
        /// </summary>
        public static ScanBoardProperty GetScanBoardProperty(ChipType chipType)
        {
            return ChipDataMaker.GetNewScanBoardProperty(chipType);
        }

        /// <summary>
        /// Starts as an empty property so the copying constructor has a target, and so the instance
        /// getters still have an object to read when that copy is skipped.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// Replaces the empty default with the property built for the chip type.
        /// </summary>
        public ChipPropertyHelper(ChipType chipType)
        {
            _scanBoardProperty = GetScanBoardProperty(chipType);
         }
         
        public ChipPropertyHelper(ScanBoardProperty scanBoardProperty)
        {
            // Copies only when both the module and chip properties are set; otherwise the helper
            // keeps its empty default.
            if (scanBoardProperty.StandardLedModuleProp != null
                && scanBoardProperty.ChipPropey!=null)
            {
                scanBoardProperty.CopyTo(_scanBoardProperty);
            }
        }

        public IChipInfo GetChipInfoFromChipType()
        {
            // The is check runs before the as cast, so a chip lacking this interface yields null;
            // the getters below follow the same pattern.
            if (_scanBoardProperty.ChipPropey is IChipInfo)
                return _scanBoardProperty.ChipPropey as IChipInfo;
            return null;
        }

        public ISupportPointDetect GetPointDetectChipFromChipType()
        {
            if (_scanBoardProperty.ChipPropey is ISupportPointDetect)
                return _scanBoardProperty.ChipPropey as ISupportPointDetect;
            return null;
        }

        public ICurrentGainChip GetCurrentGainChipFromChipType()
        {
            if (_scanBoardProperty.ChipPropey is ICurrentGainChip)
                return _scanBoardProperty.ChipPropey as ICurrentGainChip;
            return null;
        }

        /// <summary>
        /// Register group accessors return null unless the chip implements that group's interface.
        /// </summary>
        public IFirstGroupRegistor GetFirstGroupRegistor()
        {
            if (_scanBoardProperty.ChipPropey is IFirstGroupRegistor)
                return _scanBoardProperty.ChipPropey as IFirstGroupRegistor;
            return null;
        }

        public ISecondGroupRegistor GetSecondGroupRegistor()
        {
            if (_scanBoardProperty.ChipPropey is ISecondGroupRegistor)
                return _scanBoardProperty.ChipPropey as ISecondGroupRegistor;
            return null;
        }

        /// <summary>
        /// Third group access works like the first and second groups above.
        /// </summary>
        public IThirdGroupRegistor GetThirdGroupRegistor()
        {
            if (_scanBoardProperty.ChipPropey is IThirdGroupRegistor)
                return _scanBoardProperty.ChipPropey as IThirdGroupRegistor;
            return null;
        }
    }
}

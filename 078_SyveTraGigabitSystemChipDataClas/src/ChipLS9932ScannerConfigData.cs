/*
 * Supplies LS9932 scanner configuration defaults: a fixed chip type, library version 0, and a
 * board hook that changes only DriverFucntion.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipLS9932ScannerConfigData : ChipLSScannerConfigData
    {
        #region Private Member

        private readonly ChipType _chipType = ChipType.LS9932;        

        #endregion

        public ChipLS9932ScannerConfigData()
        {}
        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// The property is passed by ref and changed in place, with DriverFucntion set to 0.
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            scanProperty.DriverFucntion = 0;
        }
    }
}

/*
 * Describes one module flash operation: which operation to run, the area it covers, a 16-bit
 * checksum and a coefficient type. Each value has a default, so a new instance with nothing set
 * asks to read the module serial number over the full screen with a checksum of zero.
 */
namespace SyveTra.Correction
{
    using System;
    using System.Drawing;
    using SyveTra.CorrectionProtocol;
    using SyveTra.GigabitSystem.Common;
    using CoefType = SyveTra.GigabitSystem.Common.CoefType;

    public class ModuleFlashOperationEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Until it is set, the operation is ReadModuleSN.
        /// </summary>
        private ModuleFlashOperation _moduleOperation = ModuleFlashOperation.ReadModuleSN;

        public ModuleFlashOperation ModuleOperation
        {
            get { return _moduleOperation; }
            set { _moduleOperation = value; }
        }

        /// <summary>
        /// The default rectangle has a width and height of 0, and both are less than or equal to 0,
        /// so an unset area means the whole screen.
        /// </summary>
        private Rectangle _area = new Rectangle();

        /// <summary>
        /// 操作区域，全屏区域情况下，高度宽度设小于等于0
        /// </summary>
        public Rectangle Area
        {
            get { return _area; }
            set { _area = value; }
        }


        /// <summary>
        /// A UInt16 limits the checksum to 0 through 65535, and it is 0 until it is set.
        /// </summary>
        private UInt16 _checkSum;

        public UInt16 CheckSum
        {
            get { return _checkSum; }
            set { _checkSum = value; }
        }

        public CoefType CoefType { get; set; }

        public ModuleFlashOperationEventArgs(ReplyPackageResult res = default(ReplyPackageResult))
            : base(res)
        {
        }
    }
}

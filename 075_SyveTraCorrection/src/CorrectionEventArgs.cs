/*
 * Defines event argument types that hand a ReplyPackageResult to the CorrectionEventArgs base
 * constructor, and most of them add settable values. Those values are not constructor parameters,
 * so whoever raises the event assigns them after construction.
 */
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace SyveTra.Correction
{
    public class CoefSolidToFlashEventArgs : CorrectionEventArgs
    {
        public CoefSolidToFlashEventArgs(ReplyPackageResult eventRes)
            : base(eventRes)
        {
        }

        /// <summary>
        /// Stays 0 unless the raiser sets it after construction.
        /// </summary>
        public int CoefModel { get; set; }
    }
     
    public class CoefEraseByFlashEventArgs : CorrectionEventArgs
    {
        public CoefEraseByFlashEventArgs(ReplyPackageResult eventRes)
            : base(eventRes)
        {
        }

        /// <summary>
        /// CoefType and FlashType both default to 0 until assigned.
        /// </summary>
        public int CoefType { get; set; }
        public int FlashType { get; set; }
    }

    public class GetModelTopologyEventArgs : CorrectionEventArgs
    {
        public GetModelTopologyEventArgs(ReplyPackageResult eventRes)
            : base(eventRes)
        {
        } 

        /// <summary>
        /// Defaults to null until assigned, so handlers may receive null.
        /// </summary>
        public string ModelTopology { get; set; }
    }
     
    /// <summary>
    /// Adds no members and carries only what the base class holds.
    /// </summary>
    public class DeviceStatusEventArgs : CorrectionEventArgs
    {
        public DeviceStatusEventArgs(ReplyPackageResult eventRes)
            : base(eventRes)
        {
        }
    }


    public class GetIsSupportModuleFlashEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Support is carried as a string, not a bool, and is null until set.
        /// </summary>
        public string isSupportStr { get; set; }
        public GetIsSupportModuleFlashEventArgs(ReplyPackageResult eventRes)
            : base(eventRes)
        {
        }

    }

    public class GetModuleTopologyInfoEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Nothing in this class parses or checks the text.
        /// </summary>
        public string resultJsonStr { get; set; }
        public GetModuleTopologyInfoEventArgs(ReplyPackageResult eventRes)
            : base(eventRes)
        {
        }

    }

    /// <summary>
    /// Has the same members as GetIsSupportModuleFlashEventArgs, but as a separate type neither can
    /// be passed where the other is expected.
    /// </summary>
    public class GetIsModuleFlashSupportEventArgs : CorrectionEventArgs
    {
        public string isSupportStr { get; set; }
        public GetIsModuleFlashSupportEventArgs(ReplyPackageResult eventRes)
            : base(eventRes)
        {
        }
    }
}

/*
 * Holds protocol tag numbers and data lengths for receiver-card requests. A read tag is its base
 * tag with the top bit added through ReadOrValue, while a write tag is the base itself.
 */
namespace Nova.SILayer.FourthGenerationNetworkLayer
{
    public class ReceiverCardTagConstants
    {
        /// <summary>
        /// Only the top bit is set here, so ORing it in leaves the low bits untouched.
        /// </summary>
        public const uint ReadOrValue = 0x80000000;
        public const uint ReceiverCardInherentPropertiesTagBase = 0;
        public const uint ReceiverCardInherentPropertiesTagRead = ReadOrValue | ReceiverCardInherentPropertiesTagBase;
        public const ushort ReceiverCardInherentPropertiesLength = 32;
        public const uint ReceiverCardPrivatePropertiesTagBase = 1;
        public const uint ReceiverCardPrivatePropertiesTagRead = ReadOrValue | ReceiverCardPrivatePropertiesTagBase;
        public const ushort ReceiverCardPrivatePropertiesLength = 128;

        public const uint CommunicationErrorCountEnableSwitchBase = 159;
        /// <summary>
        /// The write tag keeps the top bit clear: it is 159 itself, with no ReadOrValue added.
        /// </summary>
        public const uint CommunicationErrorCountEnableSwitchWrite = CommunicationErrorCountEnableSwitchBase;
        public const ushort CommunicationErrorCountEnableSwitchLength = 0x0001;

        public const uint MonitorDataBase = 0x0049;
        /// <summary>
        /// 0x0049 | 0x80000000 gives the read tag 0x80000049.
        /// </summary>
        public const uint MonitorDataRead = ReadOrValue | MonitorDataBase;

        public const ushort MonitorDataLength = 0x0400;
    }
}

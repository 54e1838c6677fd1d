/*
 * Reads, writes and parses the single gamma value byte, whose register address depends on the
 * gamma mode fixed at construction.
 */
using Nova.Equipment.Protocol.TGProtocol;

namespace Monitor.HWAccesser.Common.SmartBright
{
    public class GammaValueHW : IHWInteract
    {
        /// <summary>
        /// The setter is private, so the mode, and with it the register address, cannot change
        /// after construction.
        /// </summary>
        public GammaMode GammaMode { get; private set; }
        public byte GammaValue;
        public GammaValueHW(GammaMode gammaMode)
        {
            GammaMode = gammaMode;
        }
        public GammaValueHW(GammaMode gammaMode, byte gammaValue)
        {
            GammaMode = gammaMode;
            GammaValue = gammaValue;
        }
        public HWReadDate GetReadData()
        {
            uint address;
            int readlength;
            GetGammaAddress(out address, out readlength);
            var hWReadDate = new HWReadDate(address, (ushort)readlength);
            return hWReadDate;
        }

        public HWWriteDate GetWriteData()
        {
            uint address;
            int readlength;
            GetGammaAddress(out address, out readlength);
            // The write is always exactly one byte, GammaValue, which is 0 unless set by the
            // second constructor or by FromArray.
            byte[] WriteData = { GammaValue };
            var hWWriteDate = new HWWriteDate(address, WriteData);
            return hWWriteDate;
        }

        public bool FromArray(byte[] data)
        {
            // Rejects null and any reply that is not exactly one byte long, keeping the old value.
            if (data == null || data.Length != 1)
            {
                return false;
            }
            GammaValue = data[0];
            return true;
        }

        private void GetGammaAddress(out uint address, out int readlength)
        {
            // Every mode uses a length of one byte; only the address varies.
            readlength = 0x01;
            switch (GammaMode)
            {
                // Gamma8Bit and unlisted modes both use Sender_10bitGammaValueAddr, Gamma10Bit
                // uses GammaAddr, and Gamma12Bit uses Sender_12bitGammaValueAddr.
                case GammaMode.Gamma8Bit:
                    {
                        address = AddressMapping.Sender_10bitGammaValueAddr;
                        break;
                    }
                case GammaMode.Gamma10Bit:
                    {
                        address = AddressMapping.GammaAddr;
                        break;
                    }
                case GammaMode.Gamma12Bit:
                    {
                        address = AddressMapping.Sender_12bitGammaValueAddr;
                        break;
                    }
                default:
                    {
                        address = AddressMapping.Sender_10bitGammaValueAddr;
                        break;
                    }
            }
        }
    }
}

/*
 * Builds a fixed hardware info image in memory from a model ID instead of loading one from a file,
 * and reads that ID back through modelID.
 */
namespace Nova.IO.Communication
{
    public class HardwareInfoRegister : BaseDataRegister
    {
        public uint BaseAddr
        {
            get
            {
                return 0x0;
            }
        }

        /// <summary>
        /// Little-endian read of bytes 2 and 3, so only the low 16 bits of the constructor argument
        /// survive: 0x12345 comes back as 0x2345.
        /// </summary>
        public uint modelID
        {
            get
            {
                return (_registerData[0x02] + ((uint )_registerData[0x03] << 8)
                    );
            }
        }

        public HardwareInfoRegister(int modelID)
            : base("")
        {
            // 29 bytes in all; every byte from offset 6 on is set to 0xFF.
            _registerData = new byte[0x13 + 6 + 4];
            _registerData[0] = 0x09;
            _registerData[1] = 0x36;


            _registerData[2] = (byte)modelID;
            _registerData[3] = (byte)(modelID >> 8);
            _registerData[4] = 0x00;
            _registerData[5] = 0x01;

            for (int i = 6; i < _registerData.Length; i++)
            {
                _registerData[i] = 0xff; 
            }
        }


        public override bool WriteData(int offset, byte[] data)
        {
            // Writes through this method are always refused.
            return false;
        }
    }
}

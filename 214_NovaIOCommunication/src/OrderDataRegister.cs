/*
 * Turns writes into the order register block at 0x01000000 into commands. Once the base class
 * accepts a write, covering offset 1 raises SaveParameter and covering offset 2 raises
 * ReturnToFactory. The byte values written are not examined.
 */
using System;

namespace Nova.IO.Communication
{
    public class OrderDataRegister : BaseDataRegister
    {
        public static readonly uint BaseAddr = 0x01000000;

        public event EventHandler SaveParameter = null;
        public event EventHandler ReturnToFactory = null;

        public OrderDataRegister(string fileName)
            : base(fileName)
        {
            this._baseAddr = OrderDataRegister.BaseAddr;
        }

        public override bool WriteData(int offset, byte[] data)
        {
            bool ret = false;
            ret = base.WriteData(offset, data);
            if (ret)
            {
                int dataLength = data.Length;
                // A write at offset 0 of three bytes has lastOffset 2 and raises both events,
                // SaveParameter first.
                int lastOffset = offset + dataLength - 1;
                if (lastOffset >= 1 && offset <= 1)
                {
                    if (SaveParameter != null)
                    {
                        SaveParameter(this, new EventArgs());
                    }
                   
                }
                if (lastOffset >= 2 && offset <= 2)
                {
                    if (ReturnToFactory != null)
                    {
                        ReturnToFactory(this, new EventArgs());
                    }
                }
            }
            return ret;
        }
    }
}

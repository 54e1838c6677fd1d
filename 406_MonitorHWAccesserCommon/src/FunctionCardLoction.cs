/*
 * Identifies a function card by COM name, sender, port and function index plus the IsConnetCom
 * flag. Clone returns a new instance with all five values copied, so edits to the copy leave the
 * source alone.
 */
namespace Monitor.HWAccesser.Common
{
    public class FunctionCardLoction : System.ICloneable
    {
        public bool IsConnetCom { get; set; }
        public string Com { get; set; }
        public byte SenderIndex { get; set; }
        public byte PortIndex { get; set; }
        public ushort FunctionIndex { get; set; }

        public object Clone()
        {
            return new FunctionCardLoction()
            {
                IsConnetCom = this.IsConnetCom,
                Com = this.Com,
                FunctionIndex = this.FunctionIndex,
                PortIndex = this.PortIndex,
                SenderIndex = this.SenderIndex
            };
        }
    }
}

/*
 * Heartbeat command payload that adds a communication direction; the parameterless form leaves Id,
 * Source and Description null.
 */
using Monitor.HWAccesser.Common;
using Nova.Monitoring.Common;

namespace Monitor.BLL.Common {
    public class CommandHeartBitsWithLCT : CommandParams {

        public CommunicateDirection Direction { get; set; }

        public CommandHeartBitsWithLCT(Command command) : base(command) {


        }

        public CommandHeartBitsWithLCT() : base() {

        }
    }
}

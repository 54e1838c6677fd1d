/*
 * Generic command payload: a command code plus free command text, on top of the base identity
 * fields.
 */
using Nova.Monitoring.Common;

namespace Monitor.BLL.Common {
    public class CommonCommandParams : CommandParams {

        public CommonCommandParams(Command command) : base(command) {
        }

        /// <summary>
        /// 命令Code
        /// </summary>
        public CommandCode Code { get; set; }


        public string CommandText { get; set; }


    }
}

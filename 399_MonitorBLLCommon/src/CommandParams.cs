/*
 * Base payload for commands: it copies the identity fields from a Command and records the
 * instance's runtime type.
 */
using Monitor.HWAccesser.Common;
using Nova.Monitoring.Common;
using System;

namespace Monitor.BLL.Common {
    public class CommandParams {

        public string Id { get; set; }

        public string Source { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// WCF用于在反序列化的时候创建正确CommandParams，原本是param.GetType()，只是和通信端无关，提出来独立出一个属性
        /// </summary>
        public System.Type Type { get; private set; }

        /// <summary>
        /// command must not be null, because its fields are read without a check.
        /// </summary>
        public CommandParams(Command command) {

            Id = command.Id;
            Source = command.Source;
            Description = command.Description;
            // GetType returns the derived class, so a CommonCommandParams instance records
            // typeof(CommonCommandParams).
            Type = GetType();
        }

        public CommandParams() {

            Type = GetType();
        }

    }
}

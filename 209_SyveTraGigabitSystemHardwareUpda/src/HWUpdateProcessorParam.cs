/*
 * Holds the port name, package path, list of files not yet sent and server proxy for a hardware
 * update processor.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class HWUpdateProcessorParam : StepParamBase
    {

        public string PortName { get; set; }

        public string PackPath { get; set; }

        public List<string> UnSendFileList { get; set; }


        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy { get; set; }

    }
}

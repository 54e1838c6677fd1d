/*
 * Names the two storage package kinds, FPGA and MCU, fixed at 0 and 1.
 */
using SyveTra.GigabitSystem.Common;

using System.Xml.Serialization;
using Nova.Xml.Serialization;

namespace SyveTra.GigabitSystem.Files
{
    ///描述存储包的参数
    public enum SavePackType
    {
        FPGA = 0, 
        MCU = 1, 
    }
}

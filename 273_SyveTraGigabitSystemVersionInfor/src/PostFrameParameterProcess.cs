/*
 * Builds a PostFrameParameter for a command frame by copying the port name, the sender, port and
 * scanner addresses, and the communication result into the matching properties of a new object.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.VersionInformation
{
    public class PostFrameParameterProcess
    {
        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="comPort"> </param>
        /// <param name="sendAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanAddr"></param>
        /// <param name="res"> </param>
        /// <returns></returns>
        public static PostFrameParameter GetPostFrameParameter(string comPort, byte sendAddr, byte portAddr, ushort scanAddr, CompletedLoadProgramResult res)
        {
            // Each call returns a new instance, so changing one returned object does not affect
            // another.
            PostFrameParameter postFrameParameter = new PostFrameParameter();
            postFrameParameter.ComPort = comPort;
            postFrameParameter.SenderIndex = sendAddr;
            postFrameParameter.PortIndex = portAddr;
            postFrameParameter.ScannerIndex = scanAddr;
            postFrameParameter.CompletedLoadProgramResult = res;
            return postFrameParameter;
        }
    }
}

/*
 * Builds a PostFrameParameter in one call. Each of the five arguments is assigned to the matching
 * property, and nothing is checked.
 */
namespace SyveTra.GigabitSystem.UI
{
    public class PostFrameParameterProcess
    {
        public static PostFrameParameter GetPostFrameParameter(string comPort, byte sendAddr, byte portAddr, ushort scanAddr, CompletedLoadProgramResult res)
        {
            var postFrameParameter = new PostFrameParameter { ComPort = comPort,  SenderIndex = sendAddr, PortIndex = portAddr, ScannerIndex = scanAddr, CompletedLoadProgramResult = res };
            return postFrameParameter;
        }
    }
}

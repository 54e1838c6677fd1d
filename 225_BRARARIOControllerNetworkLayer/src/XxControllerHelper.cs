/*
 * Builds a byte array of the requested length with every byte set to 0xFF; a length of zero gives
 * an empty array.
 */
using System;

namespace BRARARIO.ControllerNetworkLayer
{
    public class XxControllerHelper
    {
        public static Byte[] MakeClearPrimaryData(int parametersLength)
        {
            Byte[] data = new Byte[parametersLength];
            for (int i = 0; i < parametersLength; i++)
            {
                data[i] = 0xFF;
            }
            return data;
        }
    }
}

using System;
using System.Runtime.InteropServices;

namespace CA410
{
    /// <summary>
    /// The native fine-gray / colour-temperature calibration library (speed-up variant), called
    /// as the engine calls it. The library is not in the tree: its file name is a PLACEHOLDER,
    /// and every call fails with DllNotFoundException where it is absent.
    /// </summary>
    public static unsafe class FineGrayDLL_SpeedUp
    {
        private const string Dll = "FineGrayDLL_SpeedUp.dll";

        [DllImport(Dll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void LLCPareCollectLUT(IntPtr ledParameters);

        [DllImport(Dll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void LLCReConstructData(IntPtr ledParameters, double* red, double* green, double* blue,
            int* addLutRed, int* addLutGreen, int* addLutBlue, ref int addLutRedSize, ref int addLutGreenSize, ref int addLutBlueSize,
            int* redIndex, int* greenIndex, int* blueIndex, ref int redLut, ref int greenLut, ref int blueLut, double judgeRGB, int lowNGrayCollectNum);

        [DllImport(Dll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void LLCTwiceConStructData(IntPtr ledParameters, int* redLut, double* red, int redSize,
            int* greenLut, double* green, int greenSize, int* blueLut, double* blue, int blueSize);

        [DllImport(Dll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Cail(IntPtr ledParameters);

        [DllImport(Dll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void ColTemComGetBindnGray(int whiteStartIndex, int* bindGray, ref int bindGraySize);

        [DllImport(Dll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void ColTemComGenerator(int bottom, int top, int* bindGray, ref int bindGraySize);

        [DllImport(Dll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void ColTemComRepair(IntPtr ledParameters, IntPtr grayLedParameters, int whiteStartIndex);

        [DllImport(Dll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void ColTemComPreColTemCom(IntPtr ledParameters, double* white, int caliNum, int* bindGray, ref int bindGraySize,
            int* firstBindGray, int firstBindGraySize, int reserved, double* whiteList, int whiteListLength, double judgeX, double judgeY, double judgeZ);

        [DllImport(Dll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void ColTemComColTemCom(IntPtr ledParameters, double judgeX, double judgeY, double judgeZ, int collectBottom, int collectTop,
            int whiteLowGrayPassTime, int whiteLowGrayNGray, int* bindGray2, int bindGraySize2, double* white, int caliNum, int* bindGray, ref int bindGraySize, double* whiteList);
    }
}

using System.Runtime.InteropServices;

namespace CA410
{
    /// <summary>
    /// The parameter block the native fine-gray calibration library works on in place. The
    /// field order and the array lengths are PLACEHOLDERS: the lengths are the ones the callers
    /// allocate; the white table's length is nowhere in the tree.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LED_parameters
    {
        public int ngrayLevel;
        public int lowmidhigh;
        public int lowngrayuniformity_r;
        public int lowngrayuniformity_g;
        public int lowngrayuniformity_b;
        public int visualrefreshrate;
        public int fieldfrequency;
        public int gammaMax;
        public int steplength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1500)]
        public int[] standerlut;
        public int standerlutsize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4096)]
        public int[] standerlutwhite;
        public int standerlutwhitesize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4500)]
        public double[] reddata;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4500)]
        public double[] greendata;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4500)]
        public double[] bluedata;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1021)]
        public double[] redlumtarget;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1021)]
        public double[] greenlumtarget;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1021)]
        public double[] bluelumtarget;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
        public int[] coefcalired22bit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
        public int[] coefcaligreen22bit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
        public int[] coefcaliblue22bit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
        public int[] coefcalired;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
        public int[] coefcaligreen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
        public int[] coefcaliblue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public int[] CaliLUTSubSecMagBits;
    }
}

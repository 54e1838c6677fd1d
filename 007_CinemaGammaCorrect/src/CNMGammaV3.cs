/*
 * Implements the gamma interface by reporting failure for every operation without any
 * communication. Reads return false with null tables, the XYZ sends return false, and writing a
 * table returns COMMUNICATION_NOT_SUPPORT.
 */
using ProtocalLibComomon;
using BRARARIO.ControllerMode.Equipment;
using System;
using System.Collections.Generic;

namespace CinemaGammaCorrect
{
    public class CNMGammaV3: ICinemaGammaCorrect
    {        
        public Tuple<bool, byte[], byte[], byte[]> Read12BitGammaOpen22bit(AbstractEquipment equipments = null)
        {
            // Callers must check Item1 before using the three arrays, which are null here.
            Tuple<bool,byte[], byte[], byte[]> readGamma = new Tuple<bool, byte[], byte[], byte[]>(false, null, null, null);
            return readGamma;
        }
        
        public bool SendXYZ12bitHDR(int x,int y,int z)
        {
            return false;
        }

        public bool SendXYZ12bitSDR(int x, int y, int z)
        {
            return false;
        }

        public ProtocalLibComomon.PackageResult Set12BitGammaOpen22bit(bool isSDR, int[] red, int[] green, int[] blue, List<AbstractEquipment> equipments = null, bool isBroadCast = false)
        {
            return PackageResult.COMMUNICATION_NOT_SUPPORT;
        }
    }    
}

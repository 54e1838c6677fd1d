/*
 * Supplies, through ChipSpecialICDataBase overrides, a chip type and two fixed hexadecimal strings
 * for RAM A and RAM B. Every property returns a constant, so the class holds no state.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16609SpecialICData : ChipSpecialICDataBase
    {
        public override ChipType ChipType
        {
            // Reports the _10486g chip type, the same value that ChipXM10486GInfo and
            // ChipXM10486GScannerConfigData return.
            get {return ChipType._10486g;}
        }
        public override String RamAStr
        {
            get
            {
                // Returned unchanged on every read. The content lives only in this literal, so
                // changing RAM A means editing it here.
                return "08008010008102040000802E0081020C018080354873E1C0000080400081020C018080594873E1C0000282100081020C008080780081030F0000808E0081020C018080954873E1C0000080A00081020C018080B94873E1C00000C6700081020C080080D00081023C018080EA4873E1C0000080F00081020C0180810B4873E1C00000811E0081020C0180812C4873E1C0000081300081020C0180814D4873E1C0000283000081020C21808161081320C10000D5500081020C0000817F0082020C";
            }
        }
        public override String RamBStr
        {
            get
            {
                // Same form as RamAStr but a different literal, also returned unchanged on every
                // read.
                return "000080100081020C0000802E0081020C018080354873E1C0000080400081020C018080594873E1C0080080600081020C000182100081020C0000808E0081020C018080954873E1C0000080A00081020C018080B94873E1C0000102700081020C080080D00081027C000080EE0081020C018080F54873E1C0000081000081020C018081194873E1C0080081200081020C000081300081020C0800814000810204000A01470081027C0000815F0082020C";
               
            }
        }
    }
}

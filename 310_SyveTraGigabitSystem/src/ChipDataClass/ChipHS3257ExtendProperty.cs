/*
 * Keeps a chip's settings as four raw 16-bit register words and exposes fields packed into the
 * first two words as properties. Each property reads or rewrites a bit range through GetBitsValue
 * and SetBitsValue. Every field property carries XmlIgnore, so only the raw words are serialized
 * to XML, and a reloaded object keeps its settings through them. Copying and cloning also move
 * only the four words, and the constructor fixes the chip type.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipHS3257ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// These are the raw register words, and the XmlIgnore properties below are views over
        /// them, so writing a property changes the matching word.
        /// </summary>
        public ushort RegFirst { get; set; }
        public ushort RegSecond { get; set; }
        public ushort RegThird { get; set; }
        public ushort RegFourth { get; set; }

        #region First reg

        [XmlIgnore]
        public byte BlankingVoltage
        {
            // Reads the field at positions 15 to 13 of the first word; three positions give a
            // value from 0 to 7, which fits the byte cast.
            get { return (byte)RegFirst.GetBitsValue(15, 13); }
            set { RegFirst = RegFirst.SetBitsValue(15, 13, value); }
        }

        [XmlIgnore]
        public byte PredriveVoltage
        {
            get { return (byte)RegFirst.GetBitsValue(12, 8); }
            set { RegFirst = RegFirst.SetBitsValue(12, 8, value); }
        }

        [XmlIgnore]
        public ushort Gain
        {
            get { return RegFirst.GetBitsValue(7, 0); }
            set { RegFirst = RegFirst.SetBitsValue(7, 0, value); }
        }

        #endregion

        #region Second reg

        /// <summary>
        /// The enable flags in the second word are inverted: a 0 bit means enabled, so setting true
        /// writes 0 and setting false writes 1.
        /// </summary>
        [XmlIgnore]
        public bool BlankingEnable
        {
            get { return (RegSecond.GetBitsValue(15, 15) == 0 ? true : false); }
            set { RegSecond = RegSecond.SetBitsValue(15, 15, (value ? (byte)0 : (byte)1)); }
        }

        [XmlIgnore]
        public bool ChargePumpEnable
        {
            get { return (RegSecond.GetBitsValue(14, 14) == 0 ? true : false); }
            set { RegSecond = RegSecond.SetBitsValue(14, 14, (value ? (byte)0 : (byte)1)); }
        }

        [XmlIgnore]
        public byte OpenTestVoltage
        {
            get { return (byte)RegSecond.GetBitsValue(13, 12); }
            set { RegSecond = RegSecond.SetBitsValue(13, 12, value); }
        }

        [XmlIgnore]
        public bool CouplingOptimizationEnable
        {
            get { return (RegSecond.GetBitsValue(11, 11) == 0 ? true : false); }
            set { RegSecond = RegSecond.SetBitsValue(11, 11, (value ? (byte)0 : (byte)1)); }
        }

        [XmlIgnore]
        public byte BlankingMode
        {
            get { return (byte)RegSecond.GetBitsValue(10, 10); }
            set { RegSecond = RegSecond.SetBitsValue(10, 10, value); }
        }

        [XmlIgnore]
        public bool PredriveEnable
        {
            get { return (RegSecond.GetBitsValue(9, 9) == 0 ? true : false); }
            set { RegSecond = RegSecond.SetBitsValue(9, 9, (value ? (byte)0 : (byte)1)); }
        }

        [XmlIgnore]
        public byte OutputSpeed
        {
            get { return (byte)RegSecond.GetBitsValue(8, 8); }
            set { RegSecond = RegSecond.SetBitsValue(8, 8, value); }
        }

        /// <summary>
        /// Positions 7 to 4 and 1 to 0 of the second word have no property here and are reachable
        /// only through RegSecond.
        /// </summary>
        [XmlIgnore]
        public byte CurrentGear
        {
            get { return (byte)RegSecond.GetBitsValue(3, 2); }
            set { RegSecond = RegSecond.SetBitsValue(3, 2,value); }
        }

        #endregion

        public ChipHS3257ExtendProperty()
        {
            // CopyTo does not copy this value, so source and target each keep the chip type set
            // here.
            base.ChipType = ChipType.EM1832A_HS3257;
        }

        public override bool IsUseNewModule { get { return true; } }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// Copies only the four raw words into another instance of this class and returns false for
        /// null or any other type; the bit-field properties follow from the copied words.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if(null == obj)
            {
                return false;
            }

            if(!(obj is ChipHS3257ExtendProperty))
            {
                return false;
            }

            ChipHS3257ExtendProperty tmp = obj as ChipHS3257ExtendProperty;

            tmp.RegFirst = this.RegFirst;
            tmp.RegSecond = this.RegSecond;
            tmp.RegThird = this.RegThird;
            tmp.RegFourth = this.RegFourth;

            return true;
        }

        public override object Clone()
        {
            // The fresh instance gets its chip type from the constructor and its registers from
            // CopyTo.
            ChipHS3257ExtendProperty tmp = new ChipHS3257ExtendProperty();

            if (this.CopyTo(tmp))
            {
                return tmp;
            }
            else
            {
                return null;
            }
        } 
    }
}

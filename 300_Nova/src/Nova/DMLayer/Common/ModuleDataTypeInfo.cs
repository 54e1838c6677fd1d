/*
 * Value object describing a module driver mode by driver type, serial colour count and dots per
 * colour, with equality and hashing over those three properties.
 */
namespace Nova.DMLayer.Common
{
    public class ModuleDataTypeInfo
    {
        public ModuleScreenDriverType ModuleDriverType { get; set; }

        public byte SerialColorNum { get; set; }

        public byte SerialDotsNumPerColor { get; set; }

        public override bool Equals(object obj)
        {
            // Null or another type returns false; an instance of a derived class can still compare
            // equal.
            if (obj is ModuleDataTypeInfo)
            {
                ModuleDataTypeInfo tempInfo =  obj as ModuleDataTypeInfo;
                if (tempInfo.ModuleDriverType == this.ModuleDriverType && tempInfo.SerialColorNum == this.SerialColorNum && tempInfo.SerialDotsNumPerColor == this.SerialDotsNumPerColor)
                {
                    return true;
                }
            }
            return false;
        }

        //重写GetHashCode
        public override int GetHashCode()
        {
            // Mixes the three values with multiply-by-397 and XOR, and unchecked lets overflow
            // wrap. Because the properties are settable, changing one after the object is used as
            // a key breaks lookups.
            unchecked
            {
                int hash = this.ModuleDriverType.GetHashCode();
                hash = (hash * 397) ^ this.SerialColorNum.GetHashCode();
                hash = (hash * 397) ^ this.SerialDotsNumPerColor.GetHashCode();
                return hash;
            }
        }

    }
}

 /*
  * Serializable extended chip property that adds nothing to its base class.
  */
 using SyveTra.GigabitSystem.Common;
using System;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class CabinetToolChipExtendProperty : ChipBaseExtendPropey	
    {
        public CabinetToolChipExtendProperty()
        {
        }
    }
}

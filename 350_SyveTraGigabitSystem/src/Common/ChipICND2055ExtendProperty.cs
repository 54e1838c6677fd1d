using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// ICND2055单色扩展属性。ICND2055与ICN2065的47个寄存器及其字段相同
    /// （ChipICND2055RegistorConfig与ChipICN2065RegistorConfig读写同样的寄存器），
    /// 所以沿用ICN2065的扩展属性，只是克隆出的对象保持ICND2055类型。
    /// </summary>
    [Serializable]
    public class ChipICND2055ExtendProperty : ChipICN2065ExtendProperty
    {
        public override object Clone()
        {
            ChipICND2055ExtendProperty newObj = new ChipICND2055ExtendProperty();
            if (!this.CopyTo(newObj))
            {
                return null;
            }
            return newObj;
        }
    }
}

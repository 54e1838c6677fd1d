/*
 * Holds three 16-bit register values for one colour channel of an MBI6033 chip setup, and reports
 * use of the new module with library version 0. Clone builds a fresh instance and fills it through
 * CopyTo, so adding a register only needs a change in CopyTo.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMBI6033ExtendProperty : ChipBaseExtendPropey
    {
        public ushort FirstReg { get; set; }
        public ushort SecondReg { get; set; }
        public ushort ThirdReg { get; set; }

        public override bool IsUseNewModule
        {
            get
            {

                return true;
            }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }
        public ChipMBI6033ExtendProperty()
        {
            ChipType = ChipType.MBI6033;
        }
        //根据重写的克隆接口实现克隆功能
        public override object Clone()
        {
            // The constructor already sets ChipType, so CopyTo only has to carry the three
            // registers.
            ChipMBI6033ExtendProperty newProp = new ChipMBI6033ExtendProperty();
            if (this.CopyTo(newProp))
            {
                return newProp;
            }
            return null;
        }
        //根据重写的复制接口实现复制功能
        public override bool CopyTo(object obj)
        {
            // A null target or one of another type returns false with nothing written, and Clone
            // then returns null.
            if (obj == null)
                return false;

            if (!(obj is ChipMBI6033ExtendProperty))
                return false;

            //进行赋值操作
            ChipMBI6033ExtendProperty dest = obj as ChipMBI6033ExtendProperty;

            dest.FirstReg = this.FirstReg;
            dest.SecondReg = this.SecondReg;
            dest.ThirdReg = this.ThirdReg;
            return true;
        }
    }
}

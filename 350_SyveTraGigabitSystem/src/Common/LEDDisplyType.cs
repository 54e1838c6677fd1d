using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// StandardType is implicitly 1, between 0 and 2; moving it changes its value.
    /// </summary>
    [Serializable]
    public enum LEDDisplyType
    {
        /// <summary>
        /// 4通道/16通道编辑时使用
        /// </summary>
        SimpleSingleType = 0,
        /// <summary>
        /// 创建 新屏标准的箱体，最简单的屏体创建类型；热点连线方式为 左上 水平
        /// </summary>
        StandardType ,
        /// <summary>
        /// 创建 新屏异形的箱体（次复杂的屏体创建类型）
        /// </summary>
        ComplexType = 2,
        /// <summary>
        /// 创建 通用异形箱体的屏体
        /// </summary>
        CommonIrregularType = 3,
        // Names the common-info accessors (125) use; each converts to and from the screen class of that type:
        // a single-row (bar) screen is the simple type, a normal screen the standard type, a fixed-point screen the complex type.
        SimpleType = SimpleSingleType,
        LEDBarScreen = SimpleSingleType,
        NatureDisplyScreen = SimpleSingleType,
        NormalScreen = StandardType,
        SpecialDisplyScreen = StandardType,
        FixedPointScreen = ComplexType,
        // Names the 1600 software-space reading (125) uses: a serial data board reads as the simple type, a
        // parallel board as the standard type, an irregular (cabinet list) screen as the common irregular type.
        NormalSerialDatBoard = SimpleSingleType,
        NormalParallelBoard = StandardType,
        IrregularScreen = CommonIrregularType,
        // Names the screen-area pickers (034) use; each tests for the screen class the code casts to:
        // simple/lamp screens are the simple class, standard/uniform/rectangular screens the standard class, the rest the complex class.
        Simple = SimpleSingleType,
        SimpleDisplay = SimpleSingleType,
        LAMP = SimpleSingleType,
        TalreRex = StandardType,
        StandardDisplay = StandardType,
        UNIFORM = StandardType,
        Complex = ComplexType,
        ComplexDisplay = ComplexType,
        COMPLEX = ComplexType,
        TYPE_COMPLEX = ComplexType,
        // Names the hardware-config accessors (025) use: the simple (matrix, single-device) screens are the simple type, the standard (module, large cabinet) screens the standard type, the panel screen the complex type; the virtual type has no code in the tree (numbered apart)
        SimpleLEDDispaly = SimpleSingleType,
        SimpleLEDDisplay = SimpleSingleType,
        SimpleScreenType = SimpleSingleType,
        SDNormal = SimpleSingleType,
        Matrix = SimpleSingleType,
        Standard = StandardType,
        StandardScreenType = StandardType,
        LargeNormal = StandardType,
        Module = StandardType,
        ComplexPanel = ComplexType,
        VirtualType = 0x2000,
        LED_Display_Standard = StandardType,
        LED_Display_Complex = ComplexType,
        // Name the monitor screen manager (398) uses
        ComplexLEDDisplay = ComplexType,
        // Display types the correction UI (275) tests for (an ARG display, a module group of 1x1 equal to the LED screen); no code in the tree (numbered apart).
        ARG = 0x4329,
        ModuleGroup_11EqualsLed = 0x432A,
    }
}

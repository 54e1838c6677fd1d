/*
 * A TLC5945 extension property, exported through MEF as a ChipBaseExtendPropey, that maps to the
 * parameter table. ToArray writes driver function 7 into byte 35 of a table of at least 350 bytes.
 * FromArray only checks the table length and the target, and reads nothing back. CopyTo and Clone
 * follow the same type-check pattern as ChipTLC5945ExtendProperty, and register defaults are left
 * empty.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System.ComponentModel.Composition;
    using SyveTra.GigabitSystem.Common;

    /// <summary>
    /// TLC5945附加属性
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipTLC5945RGBVExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 是否支持读写新的参数数据，
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {              
                return true;
            }
        }

        /// <summary>
        /// 芯片库的软件版本，基准为 0
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                // Library version 0, the base value.
                return 0;
            }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipTLC5945RGBVExtendProperty()
        {
            ChipType = ChipType.Chip_TLC5945;
        }

        /// <summary>
        /// 获取芯片附加属性
        /// </summary>
        /// <param name="scanProperty">扫描板属性类</param>
        /// <param name="data">附加属性数组</param>
        /// <returns>是否成功</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Length above 349 means at least 350 bytes; a null or shorter buffer is left
            // untouched and the result is false.
            if (null != data && data.Length > 349)
            {
                // Only this byte changes; it holds the same 7 as ChipTLC5945Info.DriverFunction.
                data[35] = 7; //参数表 350字节中第35字节
                return true;
            }

            return false;
        }

        /// <summary>
        /// 从字节数组中获取芯片属性
        /// </summary>
        /// <param name="data">附加属性数组</param>
        /// <param name="scanProperty">扫描板属性类</param>
        /// <returns>是否成功</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Accepts only a table of exactly MAX_PARAMETER_TABLE_LEN bytes; no byte is read back,
            // so scanProperty stays unchanged.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN || null == scanProperty)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// copy到某个对象
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>result</returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (!(obj is ChipTLC5945RGBVExtendProperty))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 克隆自身
        /// </summary>
        /// <returns>result</returns>
        public override object Clone()
        {
            ChipTLC5945RGBVExtendProperty info = new ChipTLC5945RGBVExtendProperty();
            // A new instance of this type passes this class's CopyTo checks, so it is returned.
            if (CopyTo(info))
            {
                return info;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 设置芯片寄存器默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
        }
    }
}

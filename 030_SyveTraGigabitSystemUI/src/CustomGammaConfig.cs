/*
 * Holds the serializable settings for one custom gamma adjustment: input and output ranges, a
 * gamma value, mode selections and the resulting per-channel 16-bit gamma arrays. Every member is
 * a plain get/set over a backing field with a default, so all range checks and array generation
 * are left to callers. Because of the Serializable attribute, the backing fields are what gets
 * persisted and restored.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 用于保存自定义gamma调节的模式
    /// </summary>
    [System.Serializable]
    public class CustomGammaConfig
    {
        /// <summary>
        /// X range defaults to 0..255, the full span of an 8-bit input level; nothing here checks
        /// that start stays below end or inside that span.
        /// </summary>
        private int _x_start = 0;
        /// <summary>
        /// x起始
        /// </summary>
        public int X_Start
        {
            get => _x_start;
            set => _x_start = value;
        }

        private int _x_end = 255;
        /// <summary>
        /// x末位
        /// </summary>
        public int X_End
        {
            get => _x_end;
            set => _x_end = value;
        }

        private int _y_start = 0;
        /// <summary>
        /// y起始
        /// </summary>
        public int Y_Start
        {
            get => _y_start;
            set => _y_start = value;
        }

        /// <summary>
        /// Y range defaults to 0..65535, the full 16-bit span that matches the 16-bit combined
        /// arrays below; as with X, no ordering or bounds check is made.
        /// </summary>
        private int _y_end = 65535;
        /// <summary>
        /// y末位
        /// </summary>
        public int Y_End
        {
            get => _y_end;
            set => _y_end = value;
        }

        private int _gammaValue = 28;
        /// <summary>
        /// gamma 值
        /// </summary>
        public int GammaValue
        {
            get => _gammaValue;
            set => _gammaValue = value;
        }

        private CustomGammaMode _customGM = CustomGammaMode.GammaA;
        /// <summary>
        /// 灰阶模式
        /// </summary>
        public CustomGammaMode CustomGM
        {
            get => _customGM;
            set => _customGM = value;
        }

        private CustomImageQualityMode _customImageQuality = CustomImageQualityMode.Soft;
        /// <summary>
        /// 画质模式
        /// </summary>
        public CustomImageQualityMode CustomImageQuality
        {
            get => _customImageQuality;
            set => _customImageQuality = value;
        }

        /// <summary>
        /// This field backs GammaBitType, while the separately named GammaTableType property holds
        /// the table kind; both carry the same summary, so go by the type of each.
        /// </summary>
        private HDEnableMode _gammaType = Common.HDEnableMode.Extend;
        /// <summary>
        /// gamma表类型
        /// </summary>
        public HDEnableMode GammaBitType
        {
            get => _gammaType;
            set => _gammaType = value;
        }

        private GammaTableType _gammaTableType = GammaTableType.GammaTable;
        /// <summary>
        /// gamma表类型
        /// </summary>
        public GammaTableType GammaTableType
        {
            get => _gammaTableType;
            set => _gammaTableType = value;
        }
        /// <summary>
        /// 叠加后16bit的组合后的gamma数据
        /// </summary>
        public int[] GammaArray
        {
            // Stays null until assigned, so readers must handle null. The setter keeps the given
            // reference, so later writes to that array show through this property.
            get => _gammaArray;
            set => _gammaArray = value;
        }
        private int[] _gammaArray = null;

        /// <summary>
        /// 叠加后16bit的组合后的接收卡绿色gamma数据
        /// </summary>
        public int[] GreenGammaArray
        {
            // Like GammaArray, this is null by default and shares the caller's array; nothing ties
            // its length to the other channels.
            get => _greenGammaArray;
            set => _greenGammaArray = value;
        }
        private int[] _greenGammaArray = null;

        /// <summary>
        /// 叠加后16bit的组合后的接收卡蓝色gamma数据
        /// </summary>
        public int[] BlueGammaArray
        {
            get => _blueGammaArray;
            set => _blueGammaArray = value;
        }
        private int[] _blueGammaArray = null;

        /// <summary>
        /// 自定义灰阶模式下，生成的校正数据是11BIT而增加位数
        /// </summary>
        private int _grayBits = 16;
        /// <summary>
        /// 自定义灰阶模式下，生成的校正数据是11BIT而增加位数
        /// </summary>
        public int GrayBits
        {
            // Defaults to 16 and is never checked against the arrays' length or value range.
            get => _grayBits;
            set => _grayBits = value;
        }

        /// <summary>
        /// 模式低效果位数
        /// </summary>
        public int LowEffect { get; set; } = 2;
    }
}

using System;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 译码方式换算为LS系列芯片库的9739模式号(0到11)；未列出的译码方式为0。
        /// </summary>
        public static int DecodeTypeToLSDecodeType(DecodeType decodeType)
        {
            switch (decodeType)
            {
                case DecodeType.DecodeType1:
                    return 0;
                case DecodeType.Decode_LS_6464_1:
                    return 1;
                case DecodeType.DecodeType10:
                    return 2;
                case DecodeType.Decode_LS_64_3:
                    return 3;
                case DecodeType.DecodeType3:
                    return 4;
                case DecodeType.DecodeType2:
                    return 5;
                case DecodeType.Decode_LS_128_memory_ZhaoJie:
                    return 6;
                case DecodeType.Decode_LS_128_64_1_ZhaoJie:
                    return 7;
                case DecodeType.Decode_LS_128_64_2_ZhaoJie:
                    return 8;
                case DecodeType.Decode_LS_128_Special:
                    return 9;
                case DecodeType.Decode_LS_128_Special2:
                    return 10;
                case DecodeType.Decode_LS_128_64_2:
                    return 11;
                default:
                    return 0;
            }
        }
    }
}

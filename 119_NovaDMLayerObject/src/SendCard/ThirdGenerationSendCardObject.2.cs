/*
 * Holds a third-generation send card's FieldRate, which the constructor sets to 60. Clone builds a
 * new instance and fills it through CopyTo, which copies FieldRate and returns false only for a
 * null target, so Clone never returns null in practice.
 */
using Nova.SampleFrameWork.Common;
using System;

namespace Nova.DMLayer.Object.SendCard
{
    /// <summary>
    /// 功能描述：第三代发送卡对象，包含刷新率属性
    /// </summary>
    public class ThirdGenerationSendCardObject: IDeepCopyReferenceType<ThirdGenerationSendCardObject>, IDeepCloneable<ThirdGenerationSendCardObject>
    {
        /// <summary>
        /// IIC_T_2 x 2（分子分母）
        /// </summary>
        public float FieldRate { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ThirdGenerationSendCardObject()
        {
            FieldRate = 60;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>ThirdGenerationSendCardObject</returns>
        public ThirdGenerationSendCardObject Clone()
        {
            ThirdGenerationSendCardObject obj = new ThirdGenerationSendCardObject();
            if (!CopyTo(obj))
            {
                return null;
            }
            return obj;
        }

        public bool CopyTo(ThirdGenerationSendCardObject obj)
        {
            if (null == obj)
            {
                return false;
            }

            // The as-cast is to the parameter's own type, so newObj is the same object as obj.
            ThirdGenerationSendCardObject newObj = obj as ThirdGenerationSendCardObject;

            newObj.FieldRate = FieldRate;

            return true;
        }
    }
}

/*
 * Wraps a single scan-board frame rate value (FieldRate) that defaults to 60, with a clone that
 * copies it into a freshly constructed object.
 */
using Nova.SampleFrameWork.Common;
using System;
using System.Collections.Generic;

namespace Nova.DMLayer.Object.SendCard
{
    /// <summary>
    /// 表示第三代卡的发送卡对象
    /// </summary>
    public class ThirdGenerationSendCardObject : IDeepCopyReferenceType<ThirdGenerationSendCardObject>
    {        
        #region 属性定义
        /// <summary>
        /// 扫描板帧率
        /// </summary>
        public float FieldRate { get; set; }

        #endregion

        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        public ThirdGenerationSendCardObject()
        {
            // Every new object starts at 60, including the fresh target inside Clone, which CopyTo
            // then overwrites with the source's rate.
            this.FieldRate = 60f;
        }
        #endregion        

        #region 拷贝方法

        /// <summary>
        /// 克隆操作
        /// </summary>
        /// <returns>返回克隆所得的对象</returns>
        public ThirdGenerationSendCardObject Clone()
        {
            ThirdGenerationSendCardObject bizInfo = new ThirdGenerationSendCardObject();

            if (!this.CopyTo(bizInfo))
                return null;

            return bizInfo;
        }

        /// <summary>
        /// 将当前信息拷贝到接收的对象中去
        /// </summary>
        /// <param name="obj">接收当前信息的对象</param>
        /// <returns>拷贝是否成功</returns>
        public bool CopyTo(ThirdGenerationSendCardObject obj)
        {
            // A null target returns false and nothing is written.
            if (obj == null)
                return false;

            ThirdGenerationSendCardObject cabinetPlanConfig = obj;

            // FieldRate is the only property, so this one assignment makes obj a full copy. For
            // example, a source at 120 gives a clone at 120, not the constructor's 60.
            cabinetPlanConfig.FieldRate = this.FieldRate;

            return true;
        }

        #endregion
    }
}
